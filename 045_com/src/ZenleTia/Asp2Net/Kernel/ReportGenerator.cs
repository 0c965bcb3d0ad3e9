/*
 * Turns an XML migration log into an HTML report, with a stylesheet and two expand/collapse images
 * placed beside it. ReportGenerator loads the log once into a MigrationLog, which reads settings,
 * then files with their sections of issues, then global issues, into sorted lists. GenerateReport
 * creates the output and support folders, and MigrationLog.Generate writes the page through an
 * HtmlGenerator that tracks indentation and normalizes line breaks. Each nested list type has its
 * own Generate method and error, warning and note counters, so the page is produced by walking
 * from FilesList down to each Issue. Reading must come before writing, because the title and every
 * row come from state filled while reading.
 */
namespace ZenleTia.Asp2Net.Kernel
{
	using System;

	using System.Collections;
	using System.CodeDom;
	using System.CodeDom.Compiler;
	using System.Xml;
	using System.Xml.XPath;
	using System.Text;
	using System.IO;
	using System.Globalization;
	using System.Collections.Generic;
	using System.Linq;

	/// <summary>Generates a report</summary> 
	[System.Runtime.InteropServices.ComVisible(false)]
	public class ReportGenerator
	{
		//------ Diagnostic Globals -------------------------------------------
		//
		//---------------------------------------------------------------------

		/// <summary>Enables debug info to stdout</summary>
		private static bool DEBUG = false;

		/// <summary>Encapsulates diagnostic info to stdout</summary>
		[System.Runtime.InteropServices.ComVisible(false)]
		private class Dbg
		{

			/// <summary>
			/// Guards the trace messages written while the log is parsed.
			/// </summary>
			public static bool CANREAD
			{
				get {return DEBUG;}
			}

			/// <summary>
			/// Guards the console echo of every HTML fragment that HtmlGenerator writes.
			/// </summary>
			public static bool CANWRITE
			{
				get {return DEBUG;}
			}

			public static void Write(string strMsg)
			{
				// This call is unguarded, so callers that should respect DEBUG use the WriteIf and
				// WriteLineIf forms.
				Console.Write(strMsg);
			}

			public static void WriteLine()
			{
				Dbg.WriteLine("");
			}

			public static void WriteLine(string strMsg)
			{
				// Lines end with Const.CrLf rather than the platform newline, the same as the
				// report output.
				Write(strMsg + ReportGenerator.Const.CrLf);
			}

			public static void WriteLineIf(bool f, string strMsg)
			{
				if (f)
					WriteLine(strMsg);
			}

			public static void WriteIf(bool f, string strMsg)
			{
				if (f)
					Write(strMsg);
			}

			public static void Assert(bool f, string strMsg)
			{
			}

			public static void Fail(string strMsg)
			{
				Assert(false, strMsg);
			}
		}


		/// <summary>Constants used in parsing the migration log file</summary>
		[System.Runtime.InteropServices.ComVisible(false)]
		internal class Const
		{
			// tags and attributes
			public const string MIGRATIONLOG = "Log";
			/// <summary>
			/// Element and attribute names read from log nodes: ReadIssue reads Type, Number, Level
			/// and Source, and ReadFiles reads OldPath and NewPath.
			/// </summary>
			public const string CLASS = "Class";
			public const string SECTION = "Section";
			public const string ISSUE = "Issue";
			public const string FILE_OLDPATH = "OldPath";
			public const string FILE_NEWPATH = "NewPath";
			public const string ISSUE_TYPE = "Type";
			public const string ISSUE_NUMBER = "Number";
			public const string ISSUE_SEVERITY = "Level";
			public const string ISSUE_SOURCE = "Source";
			public const string ISSUE_LINKKEYWORDPARAM = "LinkKeywordParam";		

			// XPath nodes
			public const string SELECT_LOG_ALL_SETTINGS = "/Log/Settings/Setting";
			/// <summary>
			/// Absolute XPath queries used by MigrationLog: settings and global issues sit under
			/// /Log/Settings and /Log/Globals, and files sit directly under /Log.
			/// </summary>
			public const string SELECT_LOG_ALL_FILES = "/Log/File";
			public const string SELECT_LOG_ALL_GLOBAL_ISSUES = "/Log/Globals/Issue";

			// misc
			public const string CrLf = "\r\n";

			//Option of MWiX Code HTML
			public const string HTML_CODE_SCRIPT = "<script language=\"javascript\">\r\n\tfunction outliner () {\r\n\t\toMe = window.event.srcElement\r\n\t\t//get child element\r\n\t\tvar child = document.all[event.srcElement.getAttribute(\"child\",false)];\r\n\t\t//if child element exists, expand or collapse it.\r\n\t\tif (null != child)\r\n\t\t\tchild.className = child.className == \"collapsed\" ? \"expanded\" : \"collapsed\";\r\n\t}\r\n\r\n\tfunction changepic() {\r\n\t\tuMe = window.event.srcElement;\r\n\t\tvar check = uMe.src.toLowerCase();\r\n\t\tif (check.lastIndexOf(\"conversionreport_plus.gif\") != -1)\t\t{\r\n\t\t\tuMe.src = \"" + Const.SUPPORT_DIR + "/" + Const.SUPPORT_FILE_MINUS + "\"\t\t}\r\n\t\telse\r\n\t\t{\r\n\t\t\tuMe.src = \"" + Const.SUPPORT_DIR + "/" + Const.SUPPORT_FILE_PLUS + "\"\r\n\t\t}\r\n\t}\r\n</script>\r\n";
			/// <summary>
			/// Works with the script constant above: every click in the body runs outliner, which
			/// finds the element named by the clicked element's child attribute and flips its class
			/// between collapsed and expanded. The stylesheet hides .collapsed, so this shows or
			/// hides a detail row. changepic swaps the plus and minus images in SUPPORT_DIR by
			/// searching the lowercased src for the plus file name.
			/// </summary>
			public const string HTML_CODE_BODY = "<body topmargin=\"0\" leftmargin=\"0\" rightmargin=\"0\" onclick=\"outliner();\">";

			//Variables used to generate the report
			public const string SUPPORT_NAMESPACE = "ConversionReport";						// Support file namespace
			/// <summary>
			/// These image names are used three times: to extract the embedded resources into
			/// SUPPORT_DIR, in the img tags of the page, and in the script. Renaming one means the
			/// resource and the script must still agree.
			/// </summary>
			public const string SUPPORT_FILE_MINUS = "ConversionReport_Minus.gif";			// Filename for GIfs
			public const string SUPPORT_FILE_PLUS = "ConversionReport_Plus.gif";
			/// <summary>
			/// Lowercase form of SUPPORT_FILE_PLUS. The script compares against a lowercased src,
			/// so its match ignores case.
			/// </summary>
			public const string SUPPORT_FILE_PLUS_LOWER = "conversionreport_plus.gif";
			public const string SUPPORT_FILE_CSS = "ConversionReport.css";					// Filename for the CSS for the document
			/// <summary>
			/// Created under the output folder. The stylesheet link in GenerateHeader hard-codes
			/// the same folder and CSS file names.
			/// </summary>
			public const string SUPPORT_DIR = "_ConversionReport_Files";					// Filename for the folder that will contain the report files
			/// <summary>
			/// Name of the report written directly into the output folder; for example, output
			/// folder out\ gives out\_ConversionReport.htm.
			/// </summary>
			public const string REPORT_FILE = "_ConversionReport.htm";						// HTML report file extention
		}


		//--- HTML generation ---
		//
		//-----------------------

		/// <summary>Generates html</summary>
		[System.Runtime.InteropServices.ComVisible(false)]
		private class HtmlGenerator
		{
			/// <summary>
			/// Destination writer. HtmlGenerator never closes it; MigrationLog.Generate does.
			/// </summary>
			System.IO.TextWriter m_writer;
			/// <summary>
			/// Current indentation depth, written as that many tabs at the start of each output
			/// line. Indent and Outdent calls must balance.
			/// </summary>
			int m_cIndent;
			/// <summary>
			/// True until the first text of a line is written, so the indentation is emitted once
			/// per line, just before the first fragment.
			/// </summary>
			bool m_fBeginningOfLine = true;

			public HtmlGenerator(System.IO.TextWriter writer)
			{
				m_writer = writer;
			}

			/// <summary>Increases indentation level</summary>
			public void Indent()
			{
				m_cIndent++;
			}

			/// <summary>Decreases indentation level</summary>
			public void Outdent()
			{
				// Each Outdent is meant to pair with an earlier Indent. A negative depth writes no
				// tabs.
				m_cIndent--;
				ReportGenerator.Dbg.Assert(m_cIndent >= 0, "Indent/Outdent mismatch");
			}

			/// <summary>Writes a line; equivalent to Write symantics; Adds CrLf</summary>
			public void WriteLine(string s)
			{
				// Appending CrLf and passing the text through Write normalizes the final break
				// too, so the next Write starts a new indented line.
				Write(s + ReportGenerator.Const.CrLf);
			}

			/// <summary>Writes a line; equivalent to TextWriter.Write(s); Automatically translates
			/// cr and lf to CrLf and translates following lines</summary>
			public void Write(string s)
			{
				// Splits the text at each line break, writes each piece raw and emits Const.CrLf
				// for the break, so the output uses CrLf whatever the input used. For a\r\nb\n the
				// first break is the CR at index 1; the LF right after it makes a pair that is
				// skipped as one, so a and CrLf are written. The remaining b\n then yields b and
				// another CrLf.
				while (s.Length > 0)
				{
					int cr = s.IndexOf('\r');
					int lf = s.IndexOf('\n');

					// Index of whichever of CR or LF comes first, or -1 when the text contains
					// neither.
					int iCrLf = -1;

					// find the lesser positive number, handle -1;
					if (cr >= 0)
					{
						iCrLf = cr;
					}
					if (lf >= 0)
					{
						if (cr < 0 || lf < cr)
						{
							iCrLf = lf;
						}
					}
					
					// have a cr or lf?
					if (iCrLf >= 0)
					{
						string strPart = s.Substring(0, iCrLf);

						int lengthToSkip = 1;
					
						// combine cr-lf into just one cr-lf
						if (s[iCrLf] == '\r' && lf == cr+1)
						{
							lengthToSkip = 2;
						}
					
						// Even an empty piece goes through WriteRaw, so a blank line still
						// receives its indentation tabs.
						WriteRaw(strPart);
					
						// skip the cr-lf
						s = s.Substring(iCrLf + lengthToSkip);

						WriteCrLf();
					}
					else
					{
						// Trailing text with no break stays on the current line, and the next
						// Write continues that line without indentation.
						WriteRaw(s);
						s = "";
					}
				}
			}

			/// <summary>Writes any appropriate indents</summary>
			private void WriteIndent()
			{
				// Builds one tab per indent level: depth 2 gives two tabs, and depth zero or below
				// gives none.
				string strTemp = "";

				for (int i = 0;i <= m_cIndent-1;i++)
				{
					strTemp += "\t";
				}
				WriteRaw(strTemp);
			}

			/// <summary>Does a raw Html write without translating cr-lf to the right thing</summary>
			private void WriteRaw(string s)
			{
				ReportGenerator.Dbg.Assert(s.IndexOf('\r') < 0, "WriteRaw() must not be passed strings containing CrLf");
				ReportGenerator.Dbg.Assert(s.IndexOf('\n') < 0, "WriteRaw() must not be passed strings containing CrLf");

				// Indentation is written only before the first fragment of a line; later fragments
				// on the same line are appended directly.
				if (m_fBeginningOfLine)
				{
					m_fBeginningOfLine = false;
					WriteIndent();
				}

				// Echoes to the console only when DEBUG is set.
				ReportGenerator.Dbg.WriteIf(ReportGenerator.Dbg.CANWRITE, s);

				m_writer.Write(s);
			}

			/// <summary>Does a raw Html write of new line</summary>
			private void WriteCrLf()
			{
				// platform specific line extender
				ReportGenerator.Dbg.WriteIf(ReportGenerator.Dbg.CANWRITE, Const.CrLf);

				m_writer.Write(Const.CrLf);

				// Makes the next WriteRaw emit indentation first.
				m_fBeginningOfLine = true;
			}


			// WriteLine() overload with no arguments
			public void WriteLine()
			{
				this.WriteLine("");
			}

			/// <summary>asserts that the indent level is zero</summary>
			public void AssertIndentAtLeft()
			{
				ReportGenerator.Dbg.Assert(m_cIndent == 0, "Indent/Outdent mismatch in HtmlGenerator");
			}
		}


		//--- File list ---
		//
		//-----------------

		/// <summary>A list of settings</summary>
		[System.Runtime.InteropServices.ComVisible(false)]
		private class SettingsList : SortedList
		{

			/// <summary>spew the object to stdout (for debugging)</summary>
			public void DebugPrint()
			{
				Dbg.WriteLine("Settings:");
				for (int iFile = 0; iFile <= this.Count-1 ; iFile++)
				{
					Dbg.WriteLine("  " + this.GetKey(iFile) + " = "+ this.GetByIndex(iFile));
				}
			}

			public ClassesList rgClasses = new ClassesList();

			/// <summary>Generate a portion of the migration report</summary>
			public void Generate(ReportGenerator.HtmlGenerator html)
			{
				// Writes a heading, then one bold name and value line per setting, in key order
				// because SortedList keeps its entries sorted by key. The two Indent calls are
				// matched by two Outdent calls, so the caller's depth is unchanged.
				html.Indent();
				html.WriteLine("<H3>" + UpgradeExtensionResources.GetString("MWZ_UpgradeSettings") + "</H3>");

				//<INDENT><P><SPAN CLASS=Note>

				html.Indent();
				html.WriteLine("<p><SPAN class=\"note\">");

				for (int iFile = 0; iFile <= this.Count-1 ; iFile++)
				{
					html.Write("<b>" + this.GetKey(iFile) + ": </b> "+ this.GetByIndex(iFile));
					// A <br> follows each entry except the last, so three settings give two breaks
					// and none before the closing span.
					if (iFile != this.Count-1)
					{
						html.Write("<br>");
					}	
					html.WriteLine();
				}

				//</SPAN></P></INDENT>
				html.WriteLine("</span>");
				html.Outdent();
				html.WriteLine("</p>");

				html.Outdent();
			}
		}




		/// <summary>An file</summary>
		[System.Runtime.InteropServices.ComVisible(false)]
		private class File
		{
			/// <summary>
			/// Both paths come from the log. strOldPath is also the file's key in FilesList.
			/// </summary>
			public string strOldPath = "";
			public string strNewPath = "";
			/// <summary>
			/// Marks the pseudo-file that carries global issues. It changes the names shown, hides
			/// the status, and decides whether the detail row starts expanded.
			/// </summary>
			public bool fGlobalIssuesFile = false;
			/// <summary>
			/// ReadFiles sets this to true for every file it reads. When it is false, the status
			/// column shows the not-migrated text.
			/// </summary>
			public bool Upgraded = false;
			/// <summary>
			/// Class-level groups of sections. They are written into the detail row but are not
			/// counted in NumErrors, NumWarnings or NumNotes.
			/// </summary>
			public ClassesList rgClasses = new ClassesList();
			/// <summary>
			/// Sections of issues read from the file's Section children; all per-file counts come
			/// from these.
			/// </summary>
			public SectionsList rgSections = new SectionsList();
			private string strFileType = "";

			/// <summary>Set the file type</summary>
			public string FileType		{set{strFileType = value;}}

			/// <summary>Get the file type string for this file</summary>
			public void GetLocFileType(
				[System.Runtime.InteropServices.Out] string strSingular,
				[System.Runtime.InteropServices.Out] string strPlural)
			{
				
				if (fGlobalIssuesFile) //For globals...
				{
					strSingular = "";
					strPlural = "";
				}
			}

			/// <summary>Get the "Old" name for the file</summary>
			public string OldName
			{
				get
				{
					
					// Global issues have no original file, so the old-name column is blank.
					// Otherwise only the file-name part of the path is shown; for example,
					// dir\page.asp gives page.asp.
					if (fGlobalIssuesFile) //For globals...
					{
						return "";
					}

					return Path.GetFileName(strOldPath);
				}
			}


			/// <summary>Get the "New" name for the file</summary>
			public string NewName
			{
				get
				{				
					// For the global pseudo-file, the new-name column shows the global issues
					// section title instead of a path.
					if (fGlobalIssuesFile) //For globals...
					{
						return UpgradeExtensionResources.GetString("MWZ_GlobalIssuesSection");
					}

					return Path.GetFileName(strNewPath);
				}
			}


			/// <summary>Count the number of errors</summary>
			public int NumErrors
			{
				get
				{
					// Delegates to the section list, which sums the lazily computed totals of each
					// IssuesList.
					return this.rgSections.NumErrors;
				}
			}


			/// <summary>Count the number of Warnings</summary>
			public int NumWarnings
			{
				get
				{
					return this.rgSections.NumWarnings;
				}
			}


			/// <summary>Count the number of Notes</summary>
			public int NumNotes
			{
				get
				{
					return this.rgSections.NumNotes;
				}
			}


			/// <summary>Output the scheme into a string (for debugging)</summary>
			public void DebugPrint()
			{
				Dbg.WriteLine("  File: " + this.Name());

				this.rgClasses.DebugPrint();
			}


			/// <summary>Get the file name</summary>
			public string Name()
			{
				// Uses the old file name, which is empty for the global pseudo-file.
				return OldName;
			}


			/// <summary>Get a string represention of the object</summary>
			public override string ToString()
			{
				return Name() + " (" + this.strOldPath + ", " + this.strNewPath + ")";
			}


			/// <summary>Generate a portion of the migration report</summary>
			public void Generate(ReportGenerator.HtmlGenerator html, int iFile, ref int cUpgraded, ref int cUpgradedWithIssues, ref int cNotUpgraded)
			{
				// Element id of the detail row. The caller passes a 1-based index, so rows get
				// issue1, issue2 and so on. The image's child attribute must match this id for the
				// script to toggle the row.
				string strID = "issue" + iFile;
				string strPlusMinusImage = "";
				string LocFileTypeSingular = "";
				string LocFileTypePlural = "";

				html.WriteLine("<tr class=\"row\">");

				this.GetLocFileType(LocFileTypeSingular, LocFileTypePlural);

				string strStartExpanded = "";

				bool fOKToExpand = true;

				// Only a global pseudo-file that actually has issues starts expanded: it gets the
				// minus image and a detail row without the collapsed class. Every other file
				// starts collapsed with the plus image.
				if (fGlobalIssuesFile && (this.NumErrors+this.NumWarnings+this.NumNotes) > 0)
				{
					fOKToExpand = false;				
				}

				if (fOKToExpand)
				{
					strPlusMinusImage = "/" + Const.SUPPORT_FILE_PLUS + "\"";
				}
				else
				{					
					strPlusMinusImage = "/" + Const.SUPPORT_FILE_MINUS + "\"";
				}

				html.WriteLine(		"\t<td class=\"content\"><IMG alt=\"" + UpgradeExtensionResources.GetString("MWZ_ExpandCollapse") + "\" "
									+	"class=\"expandable\" height=\"11\" "
									+	"onclick=changepic() "
									+	"src=\"" + Const.SUPPORT_DIR + strPlusMinusImage + " width=\"9\" "
									+	"child=\"" + strID + "\">&nbsp;" + this.NewName + "</td>");
				html.WriteLine(		"\t<td class=\"content\">" + this.OldName + "</td>");

				//Status...
				html.WriteLine("\t<td class=\"content\">");
				// Status counters are tallied only for real files. For example, an upgraded file
				// with no errors, warnings or notes adds one to cUpgraded, but with a single note
				// it adds one to cUpgradedWithIssues, because notes count as issues here.
				if (fGlobalIssuesFile)	// No status for global issues file
				{
					html.Write("");
				}
				else
				{
					if (!Upgraded)
					{
						html.Write(UpgradeExtensionResources.GetString("MWZ_Status_NotMigrated"));
						cNotUpgraded++;
					}
					else
					{
						if ((rgSections.NumErrors + rgSections.NumWarnings + rgSections.NumNotes) == 0)
						{
							html.Write(UpgradeExtensionResources.GetString("MWZ_Status_Migrated"));
							cUpgraded++;
						}
						else
						{
							html.Write(UpgradeExtensionResources.GetString("MWZ_Status_MigratedWithIssues"));
							cUpgradedWithIssues++;
						}
					}
				}
				html.Write("</td>");


				// The total column is errors plus warnings and leaves out notes, so 2 errors, 3
				// warnings and 1 note show 5.
				html.WriteLine(   "\t<td class=\"content\">" + rgSections.NumErrors.ToString() + "</td>");
				html.WriteLine(   "\t<td class=\"content\">" + rgSections.NumWarnings.ToString() + "</td>");
				html.WriteLine(   "\t<td class=\"content\">" + (rgSections.NumErrors + rgSections.NumWarnings).ToString() + "</td>");

				html.WriteLine("</tr>");


				// The detail row spans seven columns and is indented one level, with classes and
				// sections nested one level deeper. Both indents are undone before the method
				// returns.
				html.Indent();
				if (fOKToExpand)
				{
					strStartExpanded = "class=\"collapsed\" ";
				}
				else
				{
					strStartExpanded = "";
				}

				html.WriteLine("<tr " + strStartExpanded + "id=\"" + strID + "\" bgcolor=\"#ffffff\"><td colspan=\"7\">");

				html.Indent();
				// Class groups are written before the file's sections, and each writes its own
				// issue table.
				this.rgClasses.Generate(html, this.OldName);
				this.rgSections.Generate(html);

				html.Outdent();
				html.WriteLine("</td></tr>");

				html.Outdent();
			}
		} // end class File




		/// <summary>Summary information for a group of files</summary>
		[System.Runtime.InteropServices.ComVisible(false)]
		private class FileSummary
		{
			/// <summary>
			/// Keeps the list itself, so each total reflects the list's contents when the property
			/// is read.
			/// </summary>
			public FileSummary(FilesList rgFiles)
			{
				this.m_rgFiles = rgFiles;
			}

			/// <summary>counts up the total number of errors</summary>
			public int TotalErrors
			{
				get
				{
					// Sums each file's section errors and then adds the global issues, which also
					// appear in their own row. For example, files with 1 and 2 errors plus 3
					// global errors give 6.
					int cErrors = 0;

					for (int iFile=0;iFile <= m_rgFiles.Count-1 ; iFile++)
					{
						File file = (File) m_rgFiles.GetByIndex(iFile);
						cErrors += file.NumErrors;
					}
					cErrors += m_rgFiles.GlobalIssues.NumErrors;
					
					return cErrors;
				}
			}

			/// <summary>Counts the total number of warnings</summary>
			public int TotalWarnings
			{
				get
				{
					int cWarnings = 0;

					for (int iFile=0; iFile <= m_rgFiles.Count-1 ; iFile++)
					{
						File file = (File) m_rgFiles.GetByIndex(iFile);
						cWarnings += file.NumWarnings;
					}
					cWarnings += m_rgFiles.GlobalIssues.NumWarnings;

					return cWarnings;
				}
			}
			

			/// <summary>Counts the number of files</summary>
			public int FileCount
			{
				get
				{
					// Counts only the entries of FilesList; the global issues list is not an entry
					// and is not included.
					int cFiles = m_rgFiles.Count;

					return cFiles;
				}
			}

			/// <summary>Returns a string descibing the number of file types</summary>
			public string FileTypeSummary
			{
				get 
				{
					// Groups files by the plural type string that GetLocFileType handles and joins
					// type: count pairs with <br>. Hashtable enumeration order is unspecified, so
					// the order of the pairs is not fixed.
					Hashtable rgFileTypes = new Hashtable();
			
					// count file types
					for (int iFile = 0; iFile <= m_rgFiles.Count-1; iFile++)
					{
						File file = (File) m_rgFiles.GetByIndex(iFile);
						string strSingular = "";
						string strPlural = "";
						
						file.GetLocFileType(strSingular, strPlural);

						if (rgFileTypes.Contains(strPlural))
						{
							rgFileTypes[strPlural] = (int) rgFileTypes[strPlural] + 1;
						}
						else
						{
							rgFileTypes[strPlural] = 1;
						}
					}

					// compose summary string
					string strSummary = "";
					System.Collections.IDictionaryEnumerator enu = rgFileTypes.GetEnumerator();
					while (enu.MoveNext())
					{
						if (strSummary != "")
						{
							strSummary += "<br>";
						}
						strSummary += enu.Key + ": " + enu.Value;
					}

					return strSummary;
				}
			}

			/// <summary>Generate a portion of the migration report</summary>
			public void Generate(ReportGenerator.HtmlGenerator html, int cUpgraded, int cUpgradedWithIssues, int cNotUpgraded)
			{
				// Opens the footer row and writes six cells that mirror the columns: file count,
				// two blanks, errors, warnings and their sum. The row is left open;
				// FilesList.Generate closes it with </tr> after this call.
				html.WriteLine("<tr valign=\"top\">");

				html.WriteLine("\t<td class=\"foot\">" + UpgradeExtensionResources.GetString("MWZ_Files1", this.FileCount.ToString()) + "</td>");
				html.WriteLine("\t<td class=\"foot\">&nbsp;</td>");			
				html.WriteLine("\t<td class=\"foot\"></td>"); // intentionally blank
				html.WriteLine("\t<td class=\"foot\">" + this.TotalErrors.ToString() + "</td>");
				html.WriteLine("\t<td class=\"foot\">" + this.TotalWarnings.ToString() + "</td>");
				// Errors plus warnings, matching the per-file total column.
				html.WriteLine("\t<td class=\"foot\">" + (this.TotalErrors + this.TotalWarnings).ToString() + "</td>");
			}

			private FilesList m_rgFiles;
		} // end class FileSummary




		/// <summary>A list of files</summary>
		[System.Runtime.InteropServices.ComVisible(false)]
		private class FilesList : SortedList
		{
			/// <summary>
			/// Holds issues from /Log/Globals and also Issue elements placed directly under a File.
			/// The empty section name makes IssuesList.Generate show the global issues heading.
			/// </summary>
			public IssuesList GlobalIssues;
			public FilesList()
			{
				this.GlobalIssues = new IssuesList("");
			}

			/// <summary>spew the object to stdout (for debugging)</summary>
			public void DebugPrint()
			{
				Dbg.WriteLine("Files:");
				for (int iFile = 0; iFile <= this.Count-1; iFile++)
				{
					((File) this.GetByIndex(iFile)).DebugPrint();
				}
			}

			/// <summary>Generate the global issues files</summary>
			public void GenerateGlobals(HtmlGenerator html)
			{
			
				// The global block is written only when the list has counted issues. A list
				// holding only global notes counts zero for all three kinds and writes nothing,
				// because CountIssues skips that type.
				if (this.GlobalIssues.Count > 0 && (this.GlobalIssues.NumErrors + this.GlobalIssues.NumWarnings + this.GlobalIssues.NumNotes) > 0)
				{
					string strPlusMinusImage = "/" + Const.SUPPORT_FILE_PLUS + "\"";
					string strID = "Globals";
				
					html.WriteLine(		"\t<td class=\"content\"><IMG alt=\"" + UpgradeExtensionResources.GetString("MWZ_ExpandCollapse") + "\" "
										+	"class=\"expandable\" height=\"11\" "
										+	"onclick=changepic() "
										+	"src=\"" + Const.SUPPORT_DIR + strPlusMinusImage + " width=\"9\" "
										+	"child=\"" + strID + "\">&nbsp;" + UpgradeExtensionResources.GetString("MWZ_GlobalIssuesSection") + "</td>");
					html.WriteLine(		"\t<td class=\"content\"></td>");
					html.WriteLine(		"\t<td class=\"content\"></td>");
					html.WriteLine(		"\t<td class=\"content\">" + this.GlobalIssues.NumErrors.ToString() + "</td>");
					html.WriteLine(		"\t<td class=\"content\">" + this.GlobalIssues.NumWarnings.ToString() + "</td>");
					html.WriteLine(		"\t<td class=\"content\">" + (this.GlobalIssues.NumErrors + this.GlobalIssues.NumWarnings).ToString() + "</td>");
					html.WriteLine("</tr>");

					html.Indent();
					// Reuses the variable for the row attributes. The global detail row always
					// starts collapsed and is toggled through the id Globals.
					strPlusMinusImage = "class=\"collapsed\" ";

					html.WriteLine("<tr " + strPlusMinusImage + "id=\"" + strID + "\" bgcolor=\"#ffffff\"><td colspan=\"7\">");

					// The global issues get their own issue table around IssuesList.Generate,
					// which writes only rows.
					html.WriteLine("<table width=\"97%\" border=\"1\" bordercolor=\"#dcdcdc\" rules=\"cols\" class=\"issuetable\">");

					html.Indent();
					this.GlobalIssues.Generate(html);
					html.Outdent();
					html.WriteLine("</table>");
					html.WriteLine("</td></tr>");

					html.Outdent();
				}

			}

			/// <summary>Generate a portion of the migration report</summary>
			public void Generate(HtmlGenerator html)
			{
				// Writes the section heading and table header, then the optional global row, then
				// one row pair per file in key order (sorted by old path), then the footer totals.
				// The status counters are passed by ref through each File.Generate and then handed
				// to the summary.
				html.WriteLine();
				html.WriteLine("<h2>" + UpgradeExtensionResources.GetString("MWZ_ListProjFiles") + "</h2>");
				
				html.WriteLine("<table cellpadding=\"2\" cellspacing=\"0\" width=\"98%\" border=\"1\" bordercolor=\"white\" class=\"infotable\"></TR>");
				html.WriteLine("\t<tr>");
				html.WriteLine(		"\t\t<td nowrap class=\"header\">" + UpgradeExtensionResources.GetString("MWZ_NewFileName") + "</td>");
				html.WriteLine(		"\t\t<td nowrap class=\"header\">" + UpgradeExtensionResources.GetString("MWZ_OrigFileName") + "</td>");
				html.WriteLine(		"\t\t<td nowrap class=\"header\">" + UpgradeExtensionResources.GetString("MWZ_Status") + "</td>");
				html.WriteLine(		"\t\t<td nowrap class=\"header\">" + UpgradeExtensionResources.GetString("MWZ_Errors") + "</td>");
				html.WriteLine(		"\t\t<td nowrap class=\"header\">" + UpgradeExtensionResources.GetString("MWZ_Warnings") + "</td>");
				html.WriteLine(		"\t\t<td nowrap class=\"header\">" + UpgradeExtensionResources.GetString("MWZ_TotalIssues") + "</td>");
				html.WriteLine("\t</tr>");

				int cUpgraded = 0;
				int cUpgradedWithIssues = 0;
				int cNotUpgraded = 0;

				// Generate Global Issues


				this.GenerateGlobals(html);

				// generate contained files
				for (int iFile=0;iFile <= this.Count-1 ; iFile++)
				{
					ReportGenerator.File file = (ReportGenerator.File) this.GetByIndex(iFile);
					// The index is passed 1-based, so detail ids start at issue1. The global row
					// uses the separate id Globals, so the two never collide.
					file.Generate(html, iFile+1, ref cUpgraded, ref cUpgradedWithIssues, ref cNotUpgraded);
				}

				// generate file summary
				FileSummary summary = new FileSummary(this);
				summary.Generate(html, cUpgraded, cUpgradedWithIssues, cNotUpgraded);
				// Closes the footer row opened by FileSummary.Generate.
				html.WriteLine("</tr>");

				html.WriteLine("</table>");
			}
		} // end class FilesList


		/// <summary>An issue</summary>
		[System.Runtime.InteropServices.ComVisible(false)]
		private class Issue : System.IComparable
		{
			/// <summary>
			/// Raw Type attribute. Its lowercase form selects the display label, the sort rank and
			/// which counter the issue adds to.
			/// </summary>
			public string strType = "";
			public string strNumber = "";
			/// <summary>
			/// Level attribute, shown in the severity column and used as the second sort key.
			/// </summary>
			public string strSeverity = "";
			public string strObjectType = "";
			public string strObjectName = "";
			public string strPME = "";
			public string strDescription = "";
			public string strSection = "";
			public string strSource = "";
			public string strLinkKeywordParam = "";
			/// <summary>
			/// Position the issue got when read: the list's Count just before adding. Within one
			/// list every issue gets a different value, which makes this the final tie-breaker in
			/// CompareTo.
			/// </summary>
			public int nIssue;

			/// <summary>Get the Friendly Version of the object type</summary>
			public string FriendlyType
			{
				// Maps the type to a display label regardless of case, so Compile and COMPILE give
				// the same label. A plain error type is shown with the compile-error label, and
				// any unknown type gets the unknown label.
				get
				{
					//Output localized version of the "Type"....
					switch (strType.ToLower())
					{
						case "design":
							return UpgradeExtensionResources.GetString("MWZ_IssueType_DesignError");
						case "compile":
							return UpgradeExtensionResources.GetString("MWZ_IssueType_CompileError");
						case "runtime":
							return UpgradeExtensionResources.GetString("MWZ_IssueType_RuntimeWarning");
						case "global error":
							return UpgradeExtensionResources.GetString("MWZ_IssueType_GlobalError");
						case "global warning":
							return UpgradeExtensionResources.GetString("MWZ_IssueType_GlobalWarning");
						case "global note":
							return UpgradeExtensionResources.GetString("MWZ_IssueType_GlobalNote");
						case "note":
							return UpgradeExtensionResources.GetString("MWZ_IssueType_Note");
						case "todo":
							return UpgradeExtensionResources.GetString("MWZ_IssueType_ToDo");
						case "error":
							Dbg.Assert(false, "Unexpected issue type: " + this.strType);
							return UpgradeExtensionResources.GetString("MWZ_IssueType_CompileError");
						default:
							Dbg.Assert(false, "Unexpected issue type: " + this.strType);
							return UpgradeExtensionResources.GetString("MWZ_IssueType_Unknown");
					}
				}
			}


			/// <summary>Get the severity as a string that sorts properly</summary>
			protected int SeverityAsSortableNumber
			{
				get
				{
					switch (this.strType.ToLower())
					{						
						case "global error":
						case "globalerror":
							return 0;
						case "global warning":
						case "globalwarning":
							return 1;
						case "todo":
							return 2;
						case "error":
							return 3;
						case "compile":
							return 4;
						case "design":
							return 5;
						case "runtime":
							return 6;
						case "global note":
						case "globalnote":
							return 7;
						case "note":
							return 8;
						default:
							Dbg.Assert(false, "Unexpected issue type: " + this.strType);
							return 100;
					}
				}
			}


			// Debugging Aides

			/// <summary>Spew the object as a string (for debugging)</summary>
			public void DebugPrint()
			{
				Dbg.WriteLine("Issue: " + this.ToString());
			}

			/// <summary>Get the object as a string</summary>
			public override string ToString()
			{
				return this.strType + "/" + this.strSection + "/" + this.strNumber + "/" + this.strDescription;
			}


			// System.IComparable Members
			/// <summary>Compares the object with the specified object</summary>
			/// <param name="o">Object to compare with</param>
			/// <returns>-1 if less than, 0 if equal, and 1 if greater than</returns>
			public int CompareTo(Object o)
			{
				// Orders by type rank, then severity text, section and number using
				// String.Compare, then by read position nIssue. For example, a Compile issue (rank
				// 4) sorts before a Runtime issue (rank 6) whatever their severities. Two Runtime
				// issues with equal severity, section and number sort by nIssue. The method never
				// returns 0, so IssuesList, a SortedList keyed by the issue itself, never sees two
				// issues as the same key.
				if (o is Issue)	
				{
					Issue issue2 = (Issue) o;				
					int b;

					int n1 = this.SeverityAsSortableNumber;
					int n2 = issue2.SeverityAsSortableNumber;

					if (n1 < n2)
					{
						return -1;
					}
					else if (n1 > n2)
					{
						return 1;
					}
				
					// String.Compare is culture-sensitive and orders null before any string.
					b = String.Compare(this.strSeverity, issue2.strSeverity);
					if (b != 0)
					{
						return b;
					}

					b = String.Compare(this.strSection, issue2.strSection);
					if (b != 0)
					{
						return b;
					}
					b = String.Compare(this.strNumber, issue2.strNumber);
					if (b != 0)
					{
						return b;
					}					

					if (this.nIssue < issue2.nIssue)
					{
						return -1;
					}
					else if (this.nIssue > issue2.nIssue)
					{
						return 1;
					}

					// Reached only when every key, including nIssue, ties; returning 1 keeps the
					// result nonzero.
					Dbg.Assert(false, "Can't differentiate between two different Issues");
					return 1;
				}
				else
				{
					// Any argument that is not an Issue is ordered before this issue.
					Dbg.Assert(false, "IComparable - wrong types");
					return 1;
				}
			} // end CompareTo()

			// generate a column
			private void GenerateIssueCol(HtmlGenerator html, string strColValue, int xWidth, string strExtraAttributes)
			{
				// Writes one table cell on the current line. A negative width leaves out the width
				// attribute, and null or empty extra attributes are left out too, which the
				// shorter overloads rely on.
				html.Write("<td ");
				if (xWidth >= 0)
				{
					html.Write("width=\"" + xWidth.ToString() + "\" ");
				}
				html.Write("class=\"issuecontent\"");

				if (strExtraAttributes != null && strExtraAttributes.Length > 0)
				{
					html.Write(" " + strExtraAttributes);
				}

				html.Write(">");
				html.Write(strColValue);
				html.Write("</td>");
			}

			private void GenerateIssueCol(HtmlGenerator html, string strColValue, string strExtraAttributes)
			{
				GenerateIssueCol(html, strColValue, -1, strExtraAttributes);	
			}

			private void GenerateIssueCol(HtmlGenerator html, string strColValue, int xWidth)
			{
				GenerateIssueCol(html, strColValue, xWidth, null);
			}

			private void GenerateIssueCol(HtmlGenerator html, string strColValue)
			{
				GenerateIssueCol(html, strColValue, -1, null);	
			}

			/// <summary>Generate a portion of the migration report</summary>
			public void Generate(HtmlGenerator html, int iIssue)
			{
				// The description is shown as plain text unless the issue number has exactly four
				// characters. Then it becomes a link whose address is made by formatting
				// TasksConstants.LINK_WWW with the number. For example, number 1234 is linked and
				// number 12 is not.
				string strLinkKeywordParam = this.strDescription;

				string sectionName; //Name of the Section from the thread data...

				if(this.strNumber.Length == 4)
				{
					string pathRoot = "";
					try
					{
						string fullDirPath = System.IO.Path.GetDirectoryName( System.Reflection.Assembly.GetExecutingAssembly().GetName().CodeBase);
						pathRoot = fullDirPath.Replace( "file:\\" , "" );
					}
					catch (Exception)
					{ }

					strLinkKeywordParam = "<a href=\"" + String.Format(ZenleTia.Asp2Net.Tasks.TasksConstants.LINK_WWW , this.strNumber) +  "\">" + this.strDescription + "</a>" ;

				}

				// Writes one row of four cells: position in the list, type label, severity and
				// description. These match the four header cells written by IssuesList.Generate.
				html.Write("<tr>");
				// iIssue is the zero-based index in sorted order, so the first row shows 1.
				GenerateIssueCol(html, (iIssue+1).ToString(), 10);

				if (this.strSection != null && this.strSection.Length > 0)
				{
					sectionName = this.strSection;
				}
				else
				{
					sectionName = "";
				}

				GenerateIssueCol(html, this.FriendlyType, "width=\"15%\"");
				GenerateIssueCol(html, this.strSeverity , "width=\"5%\"");
				GenerateIssueCol(html,strLinkKeywordParam);

				html.WriteLine("</tr>");
			}
		} // end class Issue




		/// <summary>A list of issues</summary>
		[System.Runtime.InteropServices.ComVisible(false)]
		private class IssuesList : SortedList
		{
			/// <summary>
			/// Cached counts, filled by CountIssues on the first read of any Num property.
			/// </summary>
			private int m_cErrors;
			private int m_cWarnings;
			private int m_cNotes;
			/// <summary>
			/// Once set, the counts are never recomputed, so issues added after the first Num read
			/// are missing from the totals.
			/// </summary>
			private bool m_fIssuesCounted;
			private string m_sectionName = "";

			/// <summary>
			/// Section name shown in the heading. An empty name switches the heading to the global
			/// issues text.
			/// </summary>
			public IssuesList(string s)
			{
				this.m_sectionName = s;
			}

			public string SectionName
			{
				get {return this.m_sectionName;}
			}

			public int NumErrors
			{
				get
				{
					if (this.m_fIssuesCounted == false)
						CountIssues();

					return this.m_cErrors;
				}
			}

			public int NumWarnings
			{
				get
				{
					if (this.m_fIssuesCounted == false)
						CountIssues();

					return this.m_cWarnings;
				}
			}

			public int NumNotes
			{
				get
				{
					if (this.m_fIssuesCounted == false)
						CountIssues();

					return this.m_cNotes;
				}
			}

			/// <summary>iterate over all of the issues and populate member field variables</summary>
			private void CountIssues()
			{
				// Sets the flag and resets the counters first, then adds each issue to at most one
				// counter by its lowercase type. For example, Compile, Runtime, Note and Global
				// Note give 1 error, 1 warning and 1 note; the global note adds nothing.
				this.m_fIssuesCounted = true;
				this.m_cErrors = 0;
				this.m_cWarnings = 0;
				this.m_cNotes = 0;

				for (int iIssue=0;iIssue <= this.Count-1 ; iIssue++)
				{
					Issue issue = (Issue) this.GetByIndex(iIssue);
					string strIssueType = issue.strType.ToLower();

					switch (strIssueType)
					{
						// Global notes are read and listed but never counted.
						case "global note":
							break;
						case "design":
						case "compile":
						case "todo":
						case "error":
						case "global error":
							m_cErrors++;
							break;
						case "runtime":						
						case "global warning":
							m_cWarnings++;
							break;
						case "note":
							m_cNotes++;
							break;
						// Unknown types are not counted at all.
						default:
							Dbg.Assert(false, "Unexpected issue type: " + strIssueType);
							break;
					}
				}
			}

			/// <summary>Output the object as a string (for debugging)</summary>
			public void DebugPrint()
			{
				Dbg.WriteLine("    Issues:");
				for (int iIssue = 0; iIssue <= this.Count-1; iIssue++)
				{
					Dbg.WriteLine("    " + this.GetByIndex(iIssue) + " (" + this.GetKey(iIssue) + ")");
				}
			}

			// generate a header column
			private void GenerateIssueHdr(HtmlGenerator html, string strColValue, int xWidth, string strExtraAttributes)
			{
				// Same shape as Issue.GenerateIssueCol, but uses the header cell class.
				html.Write("<td ");
				if (xWidth >= 0)
				{
					html.Write("width= \"" + xWidth.ToString() + "\"  ");
				}

				html.Write("class=\"issuehdr\"");

				if (strExtraAttributes != null && strExtraAttributes.Length > 0)
				{
					html.Write(" " + strExtraAttributes);
				}

				html.Write(">");
				html.Write(strColValue);
				html.Write("</td>");
			}

			private void GenerateIssueHdr(HtmlGenerator html, string strColValue)
			{
				GenerateIssueHdr(html, strColValue, -1, null);	
			}

			private void GenerateIssueHdr(HtmlGenerator html, string strColValue, int xWidth)
			{
				GenerateIssueHdr(html, strColValue, xWidth, null);
			}

			private void GenerateIssueHdr(HtmlGenerator html, string strColValue, string strExtraAttributes)
			{
				GenerateIssueHdr(html, strColValue, -1, strExtraAttributes);	
			}

			/// <summary>Generate a portion of the migration report</summary>
			public void Generate(HtmlGenerator html)
			{
				// Generate section header
				html.Write("<tr><td colspan=\"4\" class=\"content\">");
				// Writes a heading row, then a nested issue table. When the counted total is zero
				// only a None row is written, so a list that holds nothing but global notes shows
				// None even though it has entries.
				if (this.m_sectionName != null && this.m_sectionName != "")
				{
					html.Write(UpgradeExtensionResources.GetString("MWZ_UpgradeIssuesForFile1" , this.m_sectionName));
				}
				else
				{
					html.Write(UpgradeExtensionResources.GetString("MWZ_GlobalIssues"));
				}
				html.WriteLine("</td></tr>");

				// Generate section contents
				html.WriteLine("<tr><td class=\"issuecontent\"><table width=\"97%\" border=\"1\" bordercolor=\"#dcdcdc\" rules=\"cols\" class=\"issuetable\">");
				// This Indent is matched by the Outdent after the if/else; the issue rows add one
				// more matched pair.
				html.Indent();

				if (this.NumWarnings + this.NumErrors + this.NumNotes == 0)
				{
					html.WriteLine("<tr><td class=\"issuenone\">" + UpgradeExtensionResources.GetString("MWZ_None") + "</td></tr>");
				}
				else
				{
					// Generate header for list of issues
					html.Write("<tr>");
					GenerateIssueHdr(html,UpgradeExtensionResources.GetString("MWZ_IssueHdr_Number" , "with=15%"));
					GenerateIssueHdr(html,UpgradeExtensionResources.GetString("MWZ_IssueHdr_Type" , "with=15%"));
					GenerateIssueHdr(html,UpgradeExtensionResources.GetString("MWZ_IssueHdr_Severity" , "with=15%"));
					GenerateIssueHdr(html,UpgradeExtensionResources.GetString("MWZ_IssueHdr_Description"));
					html.WriteLine("</tr>");

					// Now generate actual issues in a table
					html.Indent();
					// Issues come out in CompareTo order because the SortedList keeps its keys
					// sorted.
					for (int iIssue=0;iIssue <= this.Count-1 ; iIssue++)
					{
						Issue issue = (Issue) this.GetByIndex(iIssue);
						issue.Generate(html, iIssue);
					}
					html.Outdent();
				}

				html.Outdent();
				html.WriteLine("</table></td></tr>");
			}
		} // end class IssuesList

		
		/// <summary>A list of sections</summary>
		[System.Runtime.InteropServices.ComVisible(false)]
		private class SectionsList : ArrayList
		{
			/// <summary>
			/// Sums the cached counts of each contained IssuesList. Every entry must be an
			/// IssuesList, or the cast throws InvalidCastException.
			/// </summary>
			public int NumErrors
			{
				get
				{
					int cIssues = 0;

					for (int i = 0; i <= this.Count-1 ; i++)
					{
						IssuesList issuesList = (IssuesList)this[i];
						cIssues += issuesList.NumErrors;
					}

					return cIssues;
				}
			}

			public int NumWarnings
			{
				get
				{
					int cIssues = 0;

					for (int i = 0; i <= this.Count-1 ; i++)
					{
						IssuesList issuesList = (IssuesList)this[i];
						cIssues += issuesList.NumWarnings;
					}

					return cIssues;
				}
			}

			public int NumNotes
			{
				get
				{
					int cIssues = 0;

					for (int i = 0; i <= this.Count-1 ; i++)
					{
						IssuesList issuesList = (IssuesList)this[i];
						cIssues += issuesList.NumNotes;
					}

					return cIssues;
				}
			}

			/// <summary>Generate a portion of the migration report</summary>
			public void Generate(HtmlGenerator html)
			{
				// All sections of a file share this one issue table, and each IssuesList adds its
				// own heading and nested table rows.
				html.WriteLine("<table width=\"97%\" border=\"1\" bordercolor=\"#dcdcdc\" rules=\"cols\" class=\"issuetable\">");
				for (int i = 0; i <= this.Count-1 ; i++)
				{
					IssuesList issuesList = (IssuesList)this[i];
					issuesList.Generate(html);
				}

				html.WriteLine("</table>");
			}
		} // end class SectionsList


		/// <summary>A list of classes</summary>
		[System.Runtime.InteropServices.ComVisible(false)]
		private class ClassesList : ArrayList
		{
			/// <summary>
			/// Each entry is a SectionsList, as built by ReadClass; this sums their section totals.
			/// </summary>
			public int NumErrors
			{
				get
				{
					int cIssues = 0;

					for (int i = 0; i <= this.Count-1 ; i++)
					{
						SectionsList section = (SectionsList)this[i];
						cIssues += section.NumErrors;
					}

					return cIssues;
				}
			}

			public int NumWarnings
			{
				get
				{
					int cIssues = 0;

					for (int i = 0; i <= this.Count-1 ; i++)
					{
						SectionsList section = (SectionsList)this[i];
						cIssues += section.NumWarnings;
					}

					return cIssues;
				}
			}


			public int NumNotes
			{
				get
				{
					int cIssues = 0;

					for (int i = 0; i <= this.Count-1 ; i++)
					{
						SectionsList section = (SectionsList)this[i];
						cIssues += section.NumNotes;
					}

					return cIssues;
				}
			}


			/// <summary>Output the object into a string (for debugging)</summary>
			public void DebugPrint()
			{
			}


			/// <summary>Generate a portion of the migration report</summary>
			public void Generate(HtmlGenerator html, string strFileName)
			{
				// Writes one issue table per class group; an empty list writes nothing.
				for (int i = 0; i <= this.Count-1 ; i++)
				{
					SectionsList section = (SectionsList) this[i];

					section.Generate(html);
				}
			}
		} // end class ClassesList


		
		//--- Migration Log ---
		//
		//---------------------

		/// <summary>An migration log file</summary>
		[System.Runtime.InteropServices.ComVisible(false)]
		private class MigrationLog
		{
			/// <summary>
			/// Filled by ReadSettings and written near the end of the page.
			/// </summary>
			public SettingsList rgSettings = new SettingsList();
			/// <summary>
			/// Filled by ReadFiles and ReadGlobalIssues; it also owns the global issues list.
			/// </summary>
			public FilesList rgFiles = new FilesList();

			/// <summary>
			/// Set by ReadSettings from the ProjectName setting and used in the page title and
			/// heading, so reading must come before Generate. If the setting is absent it stays
			/// null.
			/// </summary>
			private string m_strProjectFileName;

			/// <summary>Read settings, files and global issues from a log file</summary>
			public void ReadFromLogfile(string strLogFile)
			{
				// DTDs are ignored and no resolver is set, so no external DTDs or entities are
				// fetched while the log loads.
				XmlReaderSettings settings = new XmlReaderSettings();
				settings.DtdProcessing = DtdProcessing.Ignore;
				settings.XmlResolver = null;

				XPathDocument doc;
				using (XmlReader reader = XmlReader.Create(strLogFile, settings))
				{
					// The whole log is loaded into an XPathDocument before the reader is disposed,
					// and the navigator works on that in-memory copy.
					doc = new XPathDocument(reader);
				}
				IXPathNavigable node = (IXPathNavigable) doc;
				XPathNavigator navigator = node.CreateNavigator();

				// Reads settings, then files, then global issues. The project name is known before
				// any page text is written, and global issues join the list that file-level Issue
				// elements have already filled.
				ReadSettings(navigator);
				ReadFiles(navigator);
				ReadGlobalIssues(navigator);
			}

			private void ReadGlobalIssues(XPathNavigator navigator)
			{
				Dbg.WriteLineIf(Dbg.CANREAD, "Reading Global issues...");

				// Each Issue under /Log/Globals goes into FilesList.GlobalIssues.
				XPathNodeIterator rgNodes =
					navigator.Select(Const.SELECT_LOG_ALL_GLOBAL_ISSUES);
				while (rgNodes.MoveNext())
				{
					ReadIssue(rgNodes.Current, this.rgFiles.GlobalIssues);
				}
			}

			/// <summary>Read all member nodes and collect information</summary>
			private void ReadFiles(XPathNavigator navigator)
			{
				Dbg.WriteLineIf(Dbg.CANREAD, "Reading Files");

				XPathNodeIterator rgNodes =
					navigator.Select(Const.SELECT_LOG_ALL_FILES);
				while (rgNodes.MoveNext())
				{
					// get file node
					XPathNavigator fileNav = rgNodes.Current;

					// Every file read is marked as upgraded. A File whose OldPath is empty is
					// dropped together with all its children.
					File file = new File();

					// populate file members
					file.strOldPath = this.ExpectAttribute(fileNav, Const.FILE_OLDPATH);
					file.strNewPath = this.ExpectAttribute(fileNav, Const.FILE_NEWPATH);
					file.Upgraded = true;
					Dbg.WriteLineIf(Dbg.CANREAD, "File OldPath=" + file.strOldPath + ", NewPath=" + file.strNewPath);
					if (file.strOldPath != "")
					{
						// Files are keyed by OldPath, so a second File with the same OldPath makes
						// SortedList.Add throw ArgumentException, which escapes through
						// GenerateReport.
						this.rgFiles.Add(file.strOldPath, file);

						// populate file child members and sections within child
						XPathNodeIterator rgChildNodes = fileNav.SelectChildren(XPathNodeType.All);
						while (rgChildNodes.MoveNext())  
						{
							// Section children become IssuesLists of this file. Issue children go
							// to the global issues list, not to the file. Anything else is passed
							// to BadLog and skipped.
							switch (rgChildNodes.Current.Name)
							{
								case Const.SECTION:
									ReadSection(rgChildNodes.Current, file.rgSections);
									break;
								case Const.ISSUE:
									ReadIssue(rgChildNodes.Current, this.rgFiles.GlobalIssues);
									break;
								default:
									BadLog("Expected <Section> or <Issue> on node " + FormatNode(navigator));
									break;
							}
						}
					}
				}
			} // end ReadFiles()


			private void ReadSection(XPathNavigator navigator, SectionsList rgSection)
			{
				// Reads every child node as an issue into a new IssuesList named by the Name
				// attribute. The list is appended to the given SectionsList only after all
				// children are read.
				string strSection = ExpectAttribute(navigator, "Name");

				Dbg.WriteLineIf(Dbg.CANREAD, "Reading Section: " + strSection + "...");

				IssuesList rgIssues = new IssuesList(strSection);

				// Read children
				XPathNodeIterator rgChildNodes = navigator.SelectChildren(XPathNodeType.All);
				while (rgChildNodes.MoveNext())
				{
					ReadIssue(rgChildNodes.Current, rgIssues);
				}
				rgSection.Add(rgIssues);
			}
			
			/// <summary>Populate the Property list</summary>
			private void ReadClass(XPathNavigator navigator, File file)
			{
				// Builds one SectionsList from the class's Section children and appends it to
				// file.rgClasses. Other children are passed to BadLog and skipped.
				string strClassName = ExpectAttribute(navigator, "Name");

				Dbg.WriteLineIf(Dbg.CANREAD, "Reading Class: " + strClassName + "...");

				SectionsList rgCl = new SectionsList();

				// Read children
				XPathNodeIterator rgChildNodes = navigator.SelectChildren(XPathNodeType.All);
				while (rgChildNodes.MoveNext())
				{
					string strNodeType = rgChildNodes.Current.Name;

					if (strNodeType == Const.SECTION)
					{
						ReadSection(rgChildNodes.Current, rgCl);
					}
					else
					{
						BadLog("Expected <Section> on node " + FormatNode(navigator));
					}
				}

				file.rgClasses.Add(rgCl);
			}

			/// <summary>Read the issue attributes and add the issue to the passed-in list</summary>		
			private void ReadIssue(XPathNavigator navigator, IssuesList rgIssues)
			{			
				Dbg.WriteLineIf(Dbg.CANREAD, "Reading Issue: " + navigator.GetAttribute(Const.ISSUE_NUMBER, ""));

				// read the currently-pointed-to item
				Issue issue = new Issue();
				// Missing attributes come back from ExpectAttribute as empty strings, so the issue
				// is still built.
				issue.strType = ExpectAttribute(navigator, Const.ISSUE_TYPE);
				issue.strNumber = ExpectAttribute(navigator, Const.ISSUE_NUMBER);
				issue.strSeverity = ExpectAttribute(navigator, Const.ISSUE_SEVERITY);
				issue.strSource = ExpectAttribute(navigator, Const.ISSUE_SOURCE);
				// Taking the count before adding gives each issue in this list its own read
				// position for CompareTo.
				issue.nIssue = rgIssues.Count;
				// The node's value is its text content, used as the description.
				issue.strDescription = navigator.Value;

				if (Dbg.CANREAD)
					issue.DebugPrint();

				// A failed parse or any exception from the loggable check leaves loggable false.
				bool loggable=false;
				try
				{
					loggable = ZenleTia.Asp2Net.Kernel.LogFile.IsLoggueable(Int32.Parse(issue.strNumber));
				}
				catch {}
				// Issues whose type is exactly Note, case-sensitive, are kept only when loggable;
				// every other type is always kept. For example, a Note with number abc fails to
				// parse and is dropped, while a type spelled note in lowercase is kept. The issue
				// is its own key, ordered by CompareTo.
				if (!issue.strType.Equals("Note") || loggable)
					rgIssues.Add(issue, issue); 
			}

			/// <summary>Read all settings and populate the Settings object</summary>
			private void ReadSettings(XPathNavigator navigator)
			{
				Dbg.WriteLineIf(Dbg.CANREAD, "Reading settings....");

				XPathNodeIterator rgNodes =
					navigator.Select(Const.SELECT_LOG_ALL_SETTINGS);
				while (rgNodes.MoveNext())
				{
					XPathNavigator swNav = rgNodes.Current;

					// GetAttribute returns an empty string when the attribute is absent, and the
					// checks below treat that as missing.
					string strName = swNav.GetAttribute("Name", "");
					string strValue = swNav.GetAttribute("Value", "");
					Dbg.WriteLineIf(Dbg.CANREAD, "... Name=" + strName + ", Value=" + strValue);

					// Get the project name (save away for use later)
					if (strName == "ProjectName" && strValue != "")
					{
						m_strProjectFileName = strValue;
					}

					// Empty names or values and the TimeStamp setting are not shown. A repeated
					// name makes SortedList.Add throw ArgumentException.
					if (strName != "" && strValue != "" && strName != "TimeStamp")
					{
						this.rgSettings.Add(strName, strValue);
					}
				} // end while()

				// Add virtual directory to upgrade settings
				if ((string)Context.Instance().GetMigrationProperty("VIRTUALDIR") != "")
				{
					// The virtual directory entry is keyed by a localized label and shows
					// WEB_LOCATION and VIRTUALDIR joined with a slash; for example, location site
					// and directory app give site/app.
					this.rgSettings.Add(UpgradeExtensionResources.GetString("MWZ_VirtualWebDirectory") , (string)Context.Instance().GetMigrationProperty("WEB_LOCATION") + "/" + (string)Context.Instance().GetMigrationProperty("VIRTUALDIR"));
				}
			}

			/// <summary>spew the object to stdout (for debugging)</summary>
			public void DebugPrint()
			{
				this.rgSettings.DebugPrint();
				this.rgFiles.DebugPrint();

				Dbg.WriteLine("  Global issues:");
				this.rgFiles.GlobalIssues.DebugPrint();
			}

			/// <summary>Assert that the log file was poorly formed</summary>
			private void BadLog(string strMsg)
			{
				// Reports through Dbg.Fail; the caller keeps reading after it returns.
				Dbg.Fail("Logfile is corrupt or contains format errors: " + strMsg);
			}

			/// <summary>Expect that the currently-pointed-to node contains the indicated
			/// attribute; If not found, fails diagnostically</summary>
			private string ExpectAttribute(XPathNavigator navigator, string strAttribute)
			{
				// Returns the value even when it is empty, after reporting the missing attribute,
				// so parsing goes on with an empty string.
				string strValue  = navigator.GetAttribute(strAttribute, "");
				if (strValue == "")
				{
					BadLog("Could not find attribute " + strAttribute + " on node " + FormatNode(navigator));
				}
				return strValue;
			}

			/// <summary>Formats a node for diagnostic display</summary>
			private string FormatNode(XPathNavigator navigator)
			{
				string strValue = "";

				// Produces the node name in quotes followed by its text value in parentheses, for
				// example "Issue"(text).
				if (navigator.Value != null)
				{
					strValue = "(" + navigator.Value + ")";
				}
				else
				{
					strValue = "";
				}

				return "\"" + navigator.Name + "\"" + strValue;
			}

			/// <summary>Generate the HTML</summary>
			private void GenerateHeader(HtmlGenerator html)
			{
				// Leaves two indent levels open, inside html and inside body, after the summary
				// paragraph; GenerateTrailer removes both.
				html.WriteLine("<html>");

				html.Indent();
				html.WriteLine("<head>");

				html.Indent();
				html.WriteLine("<META HTTP-EQUIV=\"Content-Type\" content=\"text/html; charset=utf-8\">");
				// Relative path into the support folder that GenerateReport creates next to the
				// report file.
				html.WriteLine("<link rel=\"stylesheet\" href=\"_ConversionReport_Files\\ConversionReport.css\">");
				html.WriteLine("<title>" + UpgradeExtensionResources.GetString("MWZ_HTML_Title1", m_strProjectFileName) + "</title>");
				html.WriteLine();
				// The script constant contains line breaks; Write splits them, so each script line
				// is indented at the current level.
				html.WriteLine(Const.HTML_CODE_SCRIPT);

				html.Outdent();
				html.WriteLine("</head>");

				html.WriteLine(Const.HTML_CODE_BODY);

				html.Indent();
				html.WriteLine("<h1>" + UpgradeExtensionResources.GetString("MWZ_HTML_H1_1", m_strProjectFileName) + "</h1>");
				html.WriteLine();

				html.WriteLine("<p><span class=\"note\">");

				// Generation time in the current culture's short date and time pattern, format g.
				html.WriteLine("<b>" + UpgradeExtensionResources.GetString("MWZ_Summary_Time") + "  </b>" + (DateTime.Now).ToString("g", System.Globalization.CultureInfo.CurrentCulture) + "<br>");
				html.WriteLine("</span></p>");
			}

			/// <summary>Generate information on where to go for help</summary>
			private void GenerateTroubleshootingLink(HtmlGenerator html)
			{
				// Opens and closes a help paragraph that stays empty; the Indent and Outdent
				// balance.
				html.WriteLine("<p class=\"help\">");
				html.Indent();

				html.Outdent();
				html.WriteLine("</p>");
			}

			/// <summary>Generate settings information</summary>
			private void GenerateSettings(HtmlGenerator html)
			{
				// Adds one indent level around the settings block, on top of the two levels
				// SettingsList adds internally.
				html.Indent();
				rgSettings.Generate(html);
				html.Outdent();
			}

			/// <summary>Generate a portion of the upgrade report</summary>
			private void GenerateTrailer(HtmlGenerator html)
			{
				// These two Outdents undo the two levels opened by GenerateHeader, so
				// AssertIndentAtLeft in Generate sees depth zero.
				html.Outdent();
				html.WriteLine("</body>");
				html.Outdent();
				html.WriteLine("</html>");
			}

			/// <summary>Generate a portion of the upgrade report</summary>
			public void Generate(string strFileName)
			{
				// Any existing report is deleted, and the file is written anew as UTF-8 with a
				// byte order mark, because UTF8Encoding(true) emits the three-byte preamble.
				if (System.IO.File.Exists(strFileName))
				{
					System.IO.File.Delete(strFileName);
				}

				System.IO.TextWriter writer = new System.IO.StreamWriter(strFileName, false, new UTF8Encoding(true));

				UTF8Encoding encoding = writer.Encoding as UTF8Encoding;
				if (encoding != null)
				{
					Dbg.Assert(encoding.GetPreamble().Length == 3, "UTF-8 encoding should have a preamble");
				}
				else
				{
					Dbg.Fail("Default for the textwriter should be UTF-8");
				}

				Dbg.Assert(writer.Encoding.EncodingName == "Unicode (UTF-8)",
					"Default for the textwriter should be UTF-8");

				HtmlGenerator html = new HtmlGenerator(writer);
				// The order matters: header, file table, help paragraph, settings, then trailer.
				// The writer is closed last, which flushes all output.
				GenerateHeader(html);

				rgFiles.Generate(html);
				GenerateTroubleshootingLink(html);

				GenerateSettings(html);
				GenerateTrailer(html);

				html.AssertIndentAtLeft();

				writer.Close();
			}

		} // end class MigrationLog

		/// <summary>
		/// Path of the XML log, fixed at construction.
		/// </summary>
		private string m_strLogFile;


		/// <summary>
		/// Parsed log, loaded on first use by ReadLogFile and dropped by Clear.
		/// </summary>
		private MigrationLog m_log = null;

		public ReportGenerator(string strLogFile)
		{
			m_strLogFile = strLogFile;
		}

		/// <summary>Add trailing backslash if needed</summary>
		public static string AddTrailingBackslash(string strPath)
		{
			// Appends a backslash only when it is missing: out becomes out\ and out\ is unchanged.
			// An empty string throws IndexOutOfRangeException, because the last character is read
			// without a length check.
			if (strPath[strPath.Length-1] != '\\')
			{
				strPath = strPath + "\\";
			}
			return strPath;
		}

		/// <summary>Calculate migrtion log file name from the project file name</summary>
		public static string LogFileFromProjectFile(string strProjectFile)
		{
			// Path.ChangeExtension replaces or adds the extension, so site.proj gives site.log and
			// site also gives site.log.
			return System.IO.Path.ChangeExtension(strProjectFile, "log");
		}

		/// <summary>Read the migration log</summary>
		private void ReadLogFile()
		{
			// The log is parsed only once per instance; call Clear to force a reread on the next
			// report.
			if (m_log == null)
			{
				MigrationLog log = new MigrationLog();
				log.ReadFromLogfile(m_strLogFile);
				// Assigned only after reading succeeds, so a failed read leaves m_log null and the
				// next call tries again.
				m_log = log;
			}
		}

		private void ExtractGIFFile(string strNamespace, string strFileName, string strSupportFileDest)
		{
			try //To extract needed files out of resources
			{
				//Extract the files to the project location...
				System.Reflection.Assembly assem = typeof(ReportGenerator).Assembly;
				// Looks up the image as an embedded resource named by the namespace prefix plus
				// the file name, and writes it into the support folder, replacing any existing
				// file.
				System.IO.Stream astrm = assem.GetManifestResourceStream("ZenleTia.Asp2Net.Kernel." + strFileName);
				System.IO.FileStream fstrm = new System.IO.FileStream(strSupportFileDest + strFileName, System.IO.FileMode.Create);

				// now copy the resource into our destination file
				com.pridalin.freedom.util.Utils.copy(astrm, fstrm, true);

				astrm.Close();
				fstrm.Close();

			}
			catch (System.Exception exc)
			{
				// Failures are swallowed and traced only when DEBUG is on, so a missing image
				// leaves the report without it rather than stopping generation.
				Dbg.WriteLineIf(Dbg.CANREAD, "Unable to copy file: " + strFileName +
					"\nException: " + exc.Message + "\n" + exc.StackTrace);
			}

		} // end ExtractGIFFile()


		private void CreateCSSFile(string strFileName, string strSupportFileDest)
		{
			// The stylesheet is rewritten each time as UTF-8 with a byte order mark.
			// AddTrailingBackslash lets the caller pass the folder with or without its final
			// backslash.
			System.IO.TextWriter writer = new System.IO.StreamWriter(AddTrailingBackslash(strSupportFileDest) + strFileName, false, new UTF8Encoding(true));

			UTF8Encoding encoding = writer.Encoding as UTF8Encoding;
			if (encoding != null)
			{
				Dbg.Assert(encoding.GetPreamble().Length == 3, "UTF-8 encoding should have a preamble");
			}
			else
			{
				Dbg.Fail("Default for the textwriter should be UTF-8");
			}

			// Font families and sizes come from resource strings, while the rest is fixed. The
			// .collapsed rule hides elements, which the page script relies on to hide detail rows.
			// The .content, .issuecontent, .issuehdr, .foot and .infotable rules style the tables
			// written by the list classes.
			string s =	"BODY\r\n"
						+ "{\r\n"
						+ "	BACKGROUND-COLOR: white;\r\n"
						+ "	FONT-FAMILY: " + UpgradeExtensionResources.GetString("MWZ_CSS_Body_FontFamily") + ";\r\n"
						+ "	FONT-SIZE: " + UpgradeExtensionResources.GetString("MWZ_CSS_Body_FontSize") + ";\r\n"
						+ "	MARGIN-LEFT: 0px;\r\n"
						+ "	MARGIN-TOP: 0px\r\n"
						+ "}\r\n"
						+ "P\r\n"
						+ "{\r\n"
						+ "	FONT-FAMILY: " + UpgradeExtensionResources.GetString("MWZ_CSS_P_FontFamily") + ";\r\n"
						+ "	FONT-SIZE: " + UpgradeExtensionResources.GetString("MWZ_CSS_P_FontSize") + ";\r\n"
						+ "	LINE-HEIGHT: 12pt;\r\n"
						+ "	MARGIN-BOTTOM: 0px;\r\n"
						+ "	MARGIN-LEFT: 10px;\r\n"
						+ "	MARGIN-TOP: 10px\r\n"
						+ "}\r\n"
						+ ".note\r\n"
						+ "{\r\n"
						+ "	BACKGROUND-COLOR:  #ffffff;\r\n"
						+ "	COLOR: #336699;\r\n"
						+ "	FONT-FAMILY: " + UpgradeExtensionResources.GetString("MWZ_CSS_Note_FontFamily") + ";\r\n"
						+ "	FONT-SIZE: " + UpgradeExtensionResources.GetString("MWZ_CSS_Note_FontSize") + ";\r\n"
						+ "	LINE-HEIGHT: 12pt;\r\n"
						+ "	MARGIN-BOTTOM: 0px;\r\n"
						+ "	MARGIN-LEFT: 0px;\r\n"
						+ "	MARGIN-TOP: 0px;\r\n"
						+ "	PADDING-RIGHT: 10px\r\n"
						+ "}\r\n"
						+ ".infotable\r\n"
						+ "{\r\n"
						+ "	BACKGROUND-COLOR: #f0f0e0;\r\n"
						+ "	BORDER-BOTTOM: #ffffff 0px solid;\r\n"
						+ "	BORDER-COLLAPSE: collapse;\r\n"
						+ "	BORDER-LEFT: #ffffff 0px solid;\r\n"
						+ "	BORDER-RIGHT: #ffffff 0px solid;\r\n"
						+ "	BORDER-TOP: #ffffff 0px solid;\r\n"
						+ "	FONT-SIZE: 70%;\r\n"
						+ "	MARGIN-LEFT: 10px\r\n"
						+ "}\r\n"
						+ ".issuetable\r\n"
						+ "{\r\n"
						+ "	BACKGROUND-COLOR: #ffffe8;\r\n"
						+ "	BORDER-COLLAPSE: collapse;\r\n"
						+ "	COLOR: #000000;\r\n"
						+ "	FONT-SIZE: 100%;\r\n"
						+ "	MARGIN-BOTTOM: 10px;\r\n"
						+ "	MARGIN-LEFT: 13px;\r\n"
						+ "	MARGIN-TOP: 0px\r\n"
						+ "}\r\n"
						+ ".issuetitle\r\n"
						+ "{\r\n"
						+ "	BACKGROUND-COLOR: #ffffff;\r\n"
						+ "	BORDER-BOTTOM: #dcdcdc 1px solid;\r\n"
						+ "	BORDER-TOP: #dcdcdc 1px;\r\n"
						+ "	COLOR: #003366;\r\n"
						+ "	FONT-WEIGHT: normal\r\n"
						+ "}\r\n"
						+ ".header\r\n"
						+ "{\r\n"
						+ "	BACKGROUND-COLOR: #cecf9c;\r\n"
						+ "	BORDER-BOTTOM: #ffffff 1px solid;\r\n"
						+ "	BORDER-LEFT: #ffffff 1px solid;\r\n"
						+ "	BORDER-RIGHT: #ffffff 1px solid;\r\n"
						+ "	BORDER-TOP: #ffffff 1px solid;\r\n"
						+ "	COLOR: #000000;\r\n"
						+ "	FONT-WEIGHT: bold\r\n"
						+ "}\r\n"
						+ ".issuehdr\r\n"
						+ "{\r\n"
						+ "	BACKGROUND-COLOR: #E0EBF5;\r\n"
						+ "	BORDER-BOTTOM: #dcdcdc 1px solid;\r\n"
						+ "	BORDER-TOP: #dcdcdc 1px solid;\r\n"
						+ "	COLOR: #000000;\r\n"
						+ "	FONT-WEIGHT: normal\r\n"
						+ "}\r\n"
						+ ".issuenone\r\n"
						+ "{\r\n"
						+ "	BACKGROUND-COLOR: #ffffff;\r\n"
						+ "	BORDER-BOTTOM: 0px;\r\n"
						+ "	BORDER-LEFT: 0px;\r\n"
						+ "	BORDER-RIGHT: 0px;\r\n"
						+ "	BORDER-TOP: 0px;\r\n"
						+ "	COLOR: #000000;\r\n"
						+ "	FONT-WEIGHT: normal\r\n"
						+ "}\r\n"
						+ ".content\r\n"
						+ "{\r\n"
						+ "	BACKGROUND-COLOR: #e7e7ce;\r\n"
						+ "	BORDER-BOTTOM: #ffffff 1px solid;\r\n"
						+ "	BORDER-LEFT: #ffffff 1px solid;\r\n"
						+ "	BORDER-RIGHT: #ffffff 1px solid;\r\n"
						+ "	BORDER-TOP: #ffffff 1px solid;\r\n"
						+ "	PADDING-LEFT: 3px\r\n"
						+ "}\r\n"
						+ ".issuecontent\r\n"
						+ "{\r\n"
						+ "	BACKGROUND-COLOR: #ffffff;\r\n"
						+ "	BORDER-BOTTOM: #dcdcdc 1px solid;\r\n"
						+ "	BORDER-TOP: #dcdcdc 1px solid;\r\n"
						+ "	PADDING-LEFT: 3px\r\n"
						+ "}\r\n"
						+ "A:link\r\n"
						+ "{\r\n"
						+ "	COLOR: #cc6633;\r\n"
						+ "	TEXT-DECORATION: underline\r\n"
						+ "}\r\n"
						+ "A:visited\r\n"
						+ "{\r\n" 
						+ "	COLOR: #cc6633;\r\n"
						+ "}\r\n"
						+ "A:active\r\n"
						+ "{\r\n" 
						+ "	COLOR: #cc6633;\r\n"
						+ "}\r\n"
						+ "A:hover\r\n"
						+ "{\r\n"
						+ "	COLOR: #cc3300;\r\n"
						+ "	TEXT-DECORATION: underline\r\n"
						+ "}\r\n"
						+ "H1\r\n"
						+ "{\r\n"
						+ "	BACKGROUND-COLOR: #003366;\r\n"
						+ "	BORDER-BOTTOM: #336699 6px solid;\r\n"
						+ "	COLOR: #ffffff;\r\n"
						+ "	FONT-SIZE: 130%;\r\n"
						+ "	FONT-WEIGHT: normal;\r\n"
						+ "	MARGIN: 0em 0em 0em -20px;\r\n"
						+ "	PADDING-BOTTOM: 8px;\r\n"
						+ "	PADDING-LEFT: 30px;\r\n"
						+ "	PADDING-TOP: 16px\r\n"
						+ "}\r\n"
						+ "H2\r\n"
						+ "{\r\n"
						+ "	COLOR: #000000;\r\n"
						+ "	FONT-SIZE: 80%;\r\n"
						+ "	FONT-WEIGHT: bold;\r\n"
						+ "	MARGIN-BOTTOM: 3px;\r\n"
						+ "	MARGIN-LEFT: 10px;\r\n"
						+ "	MARGIN-TOP: 20px;\r\n"
						+ "	PADDING-LEFT: 0px\r\n"
						+ "}\r\n"
						+ "H3\r\n"
						+ "{\r\n"
						+ "	COLOR: #000000;\r\n"
						+ "	FONT-SIZE: 80%;\r\n"
						+ "	FONT-WEIGHT: bold;\r\n"
						+ "	MARGIN-BOTTOM: -5px;\r\n"
						+ "	MARGIN-LEFT: 10px;\r\n"
						+ "	MARGIN-TOP: 20px\r\n"
						+ "}\r\n"
						+ "H4\r\n"
						+ "{\r\n"
						+ "	COLOR: #000000;\r\n"
						+ "	FONT-SIZE: 70%;\r\n"
						+ "	FONT-WEIGHT: bold;\r\n"
						+ "	MARGIN-BOTTOM: 0px;\r\n"
						+ "	MARGIN-TOP: 15px;\r\n"
						+ "	PADDING-BOTTOM: 0px\r\n"
						+ "}\r\n"
						+ "UL\r\n"
						+ "{\r\n"
						+ "	COLOR: #000000;\r\n"
						+ "	FONT-SIZE: 70%;\r\n"
						+ "	LIST-STYLE: square;\r\n"
						+ "	MARGIN-BOTTOM: 0pt;\r\n"
						+ "	MARGIN-TOP: 0pt\r\n"
						+ "}\r\n"
						+ "OL\r\n"
						+ "{\r\n"
						+ "	COLOR: #000000;\r\n"
						+ "	FONT-SIZE: 70%;\r\n"
						+ "	LIST-STYLE: square;\r\n"
						+ "	MARGIN-BOTTOM: 0pt;\r\n"
						+ "	MARGIN-TOP: 0pt\r\n"
						+ "}\r\n"
						+ "LI\r\n"
						+ "{\r\n"
						+ "	LIST-STYLE: square;\r\n"
						+ "	MARGIN-LEFT: 0px\r\n"
						+ "}\r\n"
						+ ".expandable\r\n"
						+ "{\r\n"
						+ "	CURSOR: hand\r\n"
						+ "}\r\n"
						+ ".expanded\r\n"
						+ "{\r\n"
						+ "	color: black\r\n"
						+ "}\r\n"
						+ ".collapsed\r\n"
						+ "{\r\n"
						+ "	DISPLAY: none\r\n"
						+ "}\r\n"
						+ ".foot\r\n"
						+ "{\r\n"
						+ "BACKGROUND-COLOR: #ffffff;\r\n"
						+ "BORDER-BOTTOM: #cecf9c 1px solid;\r\n"
						+ "BORDER-TOP: #cecf9c 2px solid\r\n"
						+ "}\r\n"
						+ ".settings\r\n"
						+ "{\r\n"
						+ "MARGIN-LEFT: 25PX;\r\n"
						+ "}\r\n"
						+ ".help\r\n"
						+ "{\r\n"
						+ "TEXT-ALIGN: right;\r\n"
						+ "margin-right: 10px;\r\n"
						+ "}\r\n";
						

			writer.Write(s);

			writer.Close();
		} // end CreateCSSFile


		/// <summary>Generate the report from the migration log</summary>
		public void GenerateReport(string strPath, string strSupportFilesSrc)
		{
			try
			{
				// Reading first means an unreadable log throws before any folder or file is
				// created.
				this.ReadLogFile();

				strPath = AddTrailingBackslash(strPath);
				// Support files go into a subfolder of the output path, matching the relative
				// links in the page.
				string strSupportFileDest = strPath + Const.SUPPORT_DIR + "\\";

				// CreateDirectory also creates any missing parent folders.
				if (!Directory.Exists(strPath))
				{
					Directory.CreateDirectory(strPath);
				}

				if (!Directory.Exists(strSupportFileDest))
				{
					Directory.CreateDirectory(strSupportFileDest);
				}

				// The report is written before the stylesheet and images. The page refers to them
				// only by relative path, so this order does not change its content.
				m_log.Generate(strPath + Const.REPORT_FILE);

				CreateCSSFile(Const.SUPPORT_FILE_CSS, strSupportFileDest);

				// images go into the support files directory
				ExtractGIFFile(Const.SUPPORT_NAMESPACE, Const.SUPPORT_FILE_MINUS, strSupportFileDest);
				ExtractGIFFile(Const.SUPPORT_NAMESPACE, Const.SUPPORT_FILE_PLUS , strSupportFileDest);

			}
			catch (System.Exception)
			{
				throw;
			}
		}

		/// <summary>Clear out the log file</summary> 
		public void Clear()
		{
			// The next GenerateReport or DebugPrint rereads the log from m_strLogFile.
			m_log = null;
		}


		/// <summary>For debugging...</summary>
		public void DebugPrint()
		{
			// Loads the log if needed, then prints settings, files and global issues.
			// Dbg.WriteLine is unguarded, so this prints even while DEBUG is false.
			this.ReadLogFile();
			Dbg.WriteLine("");
			m_log.DebugPrint();
			Dbg.WriteLine("");
		}

	} // end ReportGenerator

}
