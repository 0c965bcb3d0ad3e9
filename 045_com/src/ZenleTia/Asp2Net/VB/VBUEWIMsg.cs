using System;

using ZenleTia.Asp2Net.Kernel;

namespace ZenleTia.Asp2Net.VB
{
	/// <summary>
	/// An issue of the Visual Basic upgrade log merged into this log (Source="VBU"): its text is
	/// the log's own description, not a resource.
	/// </summary>
	public class VBUEWIMsg : EWIMsg
	{
		private String m_description;

		public VBUEWIMsg(int msgNumber, String msgIDS, ushort msgType, ushort msgSeverity, String description)
			: base(msgNumber, msgIDS, msgType, msgSeverity)
		{
			m_description = description;
		}

		public override String GetMsg(string[] strArgs)
		{
			return m_description;
		}

		public override String GetMsg()
		{
			return m_description;
		}
	}
}
