/*
 * Declares the log that EWIs and settings are written to, reached through a static Instance that
 * stays null until initLog or XMLLogFile.CreateLog sets it.
 */
using System;
using com.pridalin.freedom.common.migration.framework.api;

namespace ZenleTia.Asp2Net.Kernel
{
	public abstract class LogFile
	{
		public static LogFile Instance
		{
			get{return instance;}
		}

		public static void initLog(LogFile logInstance)
		{
			instance = logInstance;
		}

		protected static LogFile instance;

		public abstract String Log(EWIMsg EWI, params String[] strArgs);
		public abstract String Log(int MsgNum, String[] strArgs);
		public abstract bool LogSetting(String strName, String strValue);
		public abstract bool SetFileSection(String strOldPath, String strNewPath);
		public abstract bool SetFileSection(TaskResources tr);
    public abstract bool SetFileSection(String strOldPath);
		public abstract bool SetClassSection(String strClassName);
		public abstract bool SetSection(String strSectionName);
		public abstract bool Save();

		/// <summary>
		/// Lists the note numbers worth logging; XMLLogFile.Log skips EWI_NOTE messages whose
		/// number is absent, such as 1001 or 1006.
		/// </summary>
		public static bool IsLoggueable(int EWINum)
		{
			int[]	piNums ={1002, 1003, 1004,
							 1005, 
							 1008, 
							 1010,
							 1012,
							 1013,
							 1014,
							 1015,
							 1018
			};

			foreach (int num in piNums)
				if(num == EWINum)
					return true;

			return false;
		}
	}
}
