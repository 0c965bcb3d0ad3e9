/*
 * Represents one EWI message, holding its number, resource id, type flags and severity. Its text
 * is loaded from the shared resource manager and filled with the caller's arguments.
 */
using System;
using System.Resources;
using Zenletia.Resources.Intefaces;


namespace ZenleTia.Asp2Net.Kernel
{
	public class EWIMsg
	{
		/// <summary>
		/// Assigned when the type is first used, so CommandLineMain.AspResources must already be
		/// set by then.
		/// </summary>
		static readonly IResourceManager LocManager = CommandLineMain.AspResources;
		public EWIMsg(int msgNumber, String msgIDS, ushort msgType, ushort msgSeverity)
		{
			m_msgNumber	= msgNumber;
			m_msgIDS	= msgIDS;
			m_msgType	= msgType;
			m_msgSeverity = msgSeverity;
		}

		private int		m_msgNumber;
		private String	m_msgIDS;
		private ushort	m_msgType;
		private ushort  m_msgSeverity;

		public String	IDS			{ get { return m_msgIDS; } }
		public int		Number		{ get { return m_msgNumber; } }
		public ushort	Type		{ get { return m_msgType; } }
		public ushort Severity	{ get { return m_msgSeverity; } }

		public virtual String GetMsg(string[] strArgs)
		{
			return LocManager.LoadString(m_msgIDS, strArgs);
		}

		public virtual String GetMsg()
		{			
			return LocManager.LoadString(m_msgIDS);
		}

		/* This function includes the EWI Type and EWI Number
		 * before the EWI message inself.
		 */
		public String GetMsgForCode(string[] strArgs)
		{
			// IDS_EWI receives the type token, the formatted message and the number as its three
			// arguments.
			return LocManager.LoadString("IDS_EWI", EWIType.GetAsToken(m_msgType), LocManager.LoadString(m_msgIDS, strArgs), m_msgNumber.ToString());
		}

		public String GetMsgForCode()
		{
			return LocManager.LoadString("IDS_EWI", EWIType.GetAsToken(m_msgType), LocManager.LoadString(m_msgIDS), m_msgNumber.ToString());
		}
	}
}
