/*
 * Discards all logging, with every member doing nothing; the Log methods return an empty string
 * and the others report false.
 */
using System;
using com.pridalin.freedom.common.migration.framework.api;

namespace ZenleTia.Asp2Net.Kernel
{
	public class NullLogFile : LogFile
	{
		public NullLogFile(){}
	
		/// <summary>
		/// XMLLogFile.Log returns the message text, but callers get no text back from this one.
		/// </summary>
		public override string Log(EWIMsg EWI, params string[] strArgs) {return "";}
		public override string Log(int MsgNum, string[] strArgs) {return "";}
		public override bool LogSetting(String strName, String strValue)
		{return false;}
		public override bool SetFileSection(String strOldPath, String strNewPath)
		{return false;}
		public override bool SetFileSection(TaskResources tr)
		{return false;}
    public override bool SetFileSection(String strOldPath)
    { return false; }
		public override bool SetClassSection(String strClassName)
		{return false;}
		public override bool SetSection(String strSectionName)
		{return false;}
		public override bool Save(){return false;}
	}
}
