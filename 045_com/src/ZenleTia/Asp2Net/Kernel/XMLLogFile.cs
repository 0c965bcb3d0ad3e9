/*
 * Keeps the migration log as an in-memory XML document and rewrites the whole file after each
 * change. The Log root holds Settings, one File per original path with named Section children, and
 * Globals for global-type issues. Callers set a position with SetFileSection and, optionally,
 * SetSection, and then Log places each issue there, skipping duplicates.
 */
using System;
using System.IO;
using System.Collections;
using System.Xml;
using System.Xml.XPath;
using System.Xml.Xsl;
using com.pridalin.freedom.common.migration.framework.api;
using ZenleTia.Asp2Net.VB;

namespace ZenleTia.Asp2Net.Kernel
{
	public class XMLLogFile : LogFile
	{
		private XmlDocument m_logDoc;
		private XmlNode m_logSettings;
		private	String m_strFileName;
		private String m_strCurOldPath;
		private String m_strCurNewPath;
		private String m_strCurClass;
		private String m_strCurSection;

		private static String _logName;
		private const String DEFAULT_LOG_FILE_NAME = "log.xml";

		/// <summary>
		/// Writes the empty log at once, so the file exists even if nothing is logged.
		/// </summary>
		protected XMLLogFile(String strFileName)
		{
			m_logDoc = new XmlDocument();
			m_logDoc.LoadXml("<?xml version='1.0' ?> <Log> </Log>");
			m_logSettings = m_logDoc.CreateNode(XmlNodeType.Element, "Settings", "");
			((XmlElement)m_logDoc.DocumentElement).AppendChild(m_logSettings);

			m_strFileName = strFileName;
			m_strCurOldPath = "";
			m_strCurNewPath = "";
			m_strCurSection = "";
			
			Save();
		}

		/// <summary>
		/// The Source attribute is VBU for VBUEWIMsg and ASP otherwise; the text is the plain
		/// message, which containsEWI later compares against.
		/// </summary>
		private XmlNode CreateIssueNode(EWIMsg EWI, String[] strArgs)
		{
			XmlNode issueNode = m_logDoc.CreateNode(XmlNodeType.Element, "Issue", "");
			XmlAttribute attType = m_logDoc.CreateAttribute("Type");
			attType.Value = EWIType.GetAsTag(EWI.Type);
			issueNode.Attributes.Append(attType);

			XmlAttribute attNumber = m_logDoc.CreateAttribute("Number");
			attNumber.Value = EWI.Number.ToString();
			issueNode.Attributes.Append(attNumber);

			XmlAttribute attLevel = m_logDoc.CreateAttribute("Level");
			attLevel.Value = EWI.Severity.ToString();
			issueNode.Attributes.Append(attLevel);

      XmlAttribute attSource = m_logDoc.CreateAttribute("Source");
      if (EWI is VBUEWIMsg)
            attSource.Value = "VBU";
      else
            attSource.Value = "ASP";
      issueNode.Attributes.Append(attSource);		

			issueNode.InnerText  = EWI.GetMsg(strArgs);

			return issueNode;;
		}

		/// <summary>
		/// XPath has no escape character, so the value is wrapped in single quotes, or in double
		/// quotes if it contains a single one, or built with concat if it has both. For example,
		/// It's "x" becomes concat('It', "'", 's "x"').
		/// </summary>
		private static String XPathLiteral(String value)
		{
			if (value == null)
				value = "";
			if (value.IndexOf('\'') < 0)
				return "'" + value + "'";
			if (value.IndexOf('"') < 0)
				return "\"" + value + "\"";
			return "concat('" + value.Replace("'", "', \"'\", '") + "')";
		}

		private XmlNode CreateCurSectionNode(ushort type)
		{
			XmlNode sectionNode;

			// EWI_TODO (0x10) masked with 0x1C0 gives 0 and goes to a file section, while
			// EWI_GNOTE (0x80) goes to Globals.
			if ((type & (EWIType.EWI_GERROR | EWIType.EWI_GWARNING | EWIType.EWI_GNOTE))==0)
			{
				XmlNode fileNode = null;
				// Reuses the first File with this OldPath; NewPath is set only when that element
				// is created.
				XmlNodeList fileNodes = m_logDoc.DocumentElement.SelectNodes("/Log/File[@OldPath=" + XPathLiteral(m_strCurOldPath) + "]");
				if (fileNodes.Count == 0)
				{
					fileNode = m_logDoc.CreateNode(XmlNodeType.Element, "File", "");

					XmlAttribute attOldPath = m_logDoc.CreateAttribute("OldPath");
					attOldPath.Value = m_strCurOldPath;
					fileNode.Attributes.Append(attOldPath);

					XmlAttribute attNewPath = m_logDoc.CreateAttribute("NewPath");
					attNewPath.Value = m_strCurNewPath;
					fileNode.Attributes.Append(attNewPath);

					m_logDoc.DocumentElement.AppendChild(fileNode);
				}
				else
				{
					fileNode = fileNodes.Item(0);
				}

				sectionNode = null;
				
				// The expression is absolute, so it matches by OldPath and exact section name,
				// including an empty name.
				XmlNodeList sectionNodes = fileNode.SelectNodes("/Log/File[@OldPath=" + XPathLiteral(m_strCurOldPath) + "]/Section[@Name=" + XPathLiteral(m_strCurSection) + "]");
				if (sectionNodes.Count == 0)
				{
					sectionNode = m_logDoc.CreateNode(XmlNodeType.Element, "Section", "");

					XmlAttribute attName = m_logDoc.CreateAttribute("Name");
					attName.Value = m_strCurSection;
					sectionNode.Attributes.Append(attName);

					fileNode.AppendChild(sectionNode);
				}
				else
				{
					sectionNode = sectionNodes.Item(0);
				}
			}
			else
			{
				XmlNode globalsNode = null;
				XmlNodeList globalsNodes = m_logDoc.DocumentElement.SelectNodes("/Log/Globals");
				if (globalsNodes.Count == 0)
				{
					globalsNode = m_logDoc.CreateNode(XmlNodeType.Element, "Globals", "");
					m_logDoc.DocumentElement.AppendChild(globalsNode);
				}
				else
					globalsNode = globalsNodes.Item(0);

				sectionNode = globalsNode;
			}

			return sectionNode;
		}

		/// <summary>
		/// Always returns the formatted message. EWI_NOTE issues are written only if IsLoggueable
		/// accepts their number, while global notes are always written. A new issue is added only
		/// when no issue with the same number and text exists in that section, and each addition
		/// saves the file.
		/// </summary>
		public override String Log(EWIMsg EWI, params String[] strArgs)
		{
			String strMessage = EWI.GetMsg(strArgs);
			if (EWI.Type == EWIType.EWI_NOTE && !IsLoggueable(EWI.Number))
				return strMessage;

			//Log the message
			XmlNode curSectionNode = CreateCurSectionNode(EWI.Type);

			if (!containsEWI(curSectionNode, EWI.Number,strMessage))
			{
				XmlNode issueNode  = CreateIssueNode(EWI, strArgs);
				curSectionNode.AppendChild(issueNode);
				Save();
			}

			return strMessage;
		}
		// This method only checks if the message already is in the log.
		// It checks the number of EWI and its message
		private bool containsEWI(XmlNode sectionNode, int ewi_number, String message)
		{
			bool found = false;
			XmlNodeList listEWI = sectionNode.SelectNodes("descendant::Issue[@Number='" + ewi_number.ToString() + "']");
			foreach (XmlNode ewi in listEWI)
			{
				if (ewi.InnerText == message)
				{
					found = true;
					break;
				}
			}
			return found;
		}

		/// <summary>
		/// Writes nothing.
		/// </summary>
		public override String Log(int MsgNum, String[] strArgs) {return "";}

		/// <summary>
		/// Every existing Setting must carry Name and Value attributes. A new Setting is appended
		/// only when none matches, the file is saved, and the method always returns true.
		/// </summary>
		public override bool LogSetting(String strName, String strValue)
		{
			bool changed = false;
			IEnumerator e = m_logSettings.GetEnumerator();
			e.Reset();
			while (e.MoveNext())
			{
				XmlNode Setting  = (XmlNode) e.Current;
				XmlAttribute attName = (XmlAttribute)Setting.Attributes.GetNamedItem("Name");
				// This assigns the new value to the Value attribute, so the setting keeps its
				// name.
				if (attName.Value == strName)
				{
					((XmlAttribute)Setting.Attributes.GetNamedItem("Value")).Value = strValue;
					changed = true;
				}
			}
			
			if (!changed)
			{
				XmlNode settingNode = m_logDoc.CreateNode(XmlNodeType.Element, "Setting", "");
					XmlAttribute attName = m_logDoc.CreateAttribute("Name");
					attName.Value = strName;
					settingNode.Attributes.Append(attName);
					XmlAttribute attValue = m_logDoc.CreateAttribute("Value");
					attValue.Value = strValue;
					settingNode.Attributes.Append(attValue);
				m_logSettings.AppendChild(settingNode);
			}
			Save();

			return true;
		}

		/// <summary>
		/// Clearing the section sends later issues to this file's unnamed section until SetSection
		/// is called.
		/// </summary>
		public override bool SetFileSection(String strOldPath, String strNewPath)
		{
			m_strCurOldPath = strOldPath;
			m_strCurNewPath = strNewPath;
			m_strCurClass = "";
			m_strCurSection = "";
			
			return true;
		}

		public override bool SetFileSection(TaskResources tr)
		{
      // The task's input path serves twice, mapped back to the original file as OldPath and
      // forward to the target as NewPath.
      string orig_path = Context.Instance().GetOriginalFilePath(tr.TaskIO.getInputURL().LocalPath);
      string interm_path = Context.Instance().GetTargetFilePath(tr.TaskIO.getInputURL().LocalPath);

      return SetFileSection(orig_path,interm_path);
		}

    public override bool SetFileSection(String strOldPath)
    {
      String strNewPath = Context.Instance().GetTargetFilePath(strOldPath);
      return SetFileSection(strOldPath, strNewPath);
    }

		/// <summary>
		/// Placement uses only the file and section, so the class name does not change where issues
		/// go.
		/// </summary>
		public override bool SetClassSection(String strClassName)
		{
			m_strCurClass = strClassName;
			m_strCurSection = "";
			
			return true;
		}

		public override bool SetSection(String strSectionName)
		{
			m_strCurSection = strSectionName;

			return true;
		}

		/// <summary>
		/// A relative file name resolves against the current directory.
		/// </summary>
		public override bool Save()
		{
			FileInfo logFile = new FileInfo(m_strFileName);
			if(!logFile.Directory.Exists)
				logFile.Directory.Create();

			m_logDoc.Save(m_strFileName);
			return true;
		}

		/// <summary>
		/// A null or empty name falls back to log.xml, and each call replaces the shared instance
		/// with a freshly written log.
		/// </summary>
		public static LogFile CreateLog(String fileName)
		{
			if (fileName != null && fileName != "")
				_logName = fileName;
			else
				_logName = DEFAULT_LOG_FILE_NAME;
			instance = new XMLLogFile(_logName);
			return instance;
		}
	}
	
/// <summary>
/// Each access loads the localized section name through the shared Context's resource manager.
/// </summary>
public class LogConstants
{
    private static string DECLARATIONS_TAG = "LOG_DECLARATIONS";
    private static string STATIC_BLOCK_TAG = "LOG_STATIC_BLOCK";
    private static string GLOBAL_TAG = "LOG_GLOBAL";
    public static String DECLARATIONS
    {
        get
        {
            return Context.Instance().LocManager.LoadString(DECLARATIONS_TAG);
        }
    }

    public static String STATIC_BLOCK
    {
        get
        {
            return Context.Instance().LocManager.LoadString(STATIC_BLOCK_TAG);
        }
    }

    public static String GLOBAL
    {
        get
        {
            return Context.Instance().LocManager.LoadString(GLOBAL_TAG);
        }
    }
}

}
