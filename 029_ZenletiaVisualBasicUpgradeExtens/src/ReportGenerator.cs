/*
 * Turns an XML upgrade log into an HTML upgrade report with a support folder holding two GIF
 * images and a CSS stylesheet, and can also insert a reference to that report into a project file.
 * ReportGenerator parses the log into a MigrationLog the first time it is needed. The MigrationLog
 * holds a SettingsList and a FilesList of File entries, plus one extra File for global issues, and
 * each File carries an IssuesList of sorted Issue objects. Generation walks the same tree from the
 * top down: MigrationLog writes the page header, FilesList writes one row per file with a
 * collapsible nested issue table, FileSummary adds a totals row, and SettingsList writes the
 * settings table. All HTML goes through a single HtmlGenerator, whose indent level must be back at
 * zero when the page ends.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Net;
using System.Runtime.InteropServices;
using System.Text;
using System.Xml;
using System.Xml.XPath;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace Zenletia.VisualBasic.UpgradeExtensions
{
    [ComVisible(false)]
    internal class ReportGenerator
    {
        /// <summary>
        /// Path of the XML upgrade log, stored by the constructor and read only when the log is
        /// first parsed.
        /// </summary>
        private string m_strLogFile;

        /// <summary>
        /// Parsed log, null until ReadLogFile succeeds; GenerateReport depends on it being filled.
        /// </summary>
        private MigrationLog m_log;

        /// <summary>
        /// Only stores the path; the log file is neither opened nor checked here, so a bad path
        /// surfaces later in GenerateReport.
        /// </summary>
        public ReportGenerator(string strLogFile)
        {
            m_strLogFile = strLogFile;
        }

        #region Read log file

        /// <summary>
        /// Parses the log at most once per instance. The new log is built in a local and assigned
        /// only after ReadFromLogfile returns, so if parsing throws, m_log stays null and the next
        /// call tries the read again instead of keeping a half-filled log.
        /// </summary>
        private void ReadLogFile()
        {
            if (m_log == null)
            {
                var newLog = new MigrationLog();
                newLog.ReadFromLogfile(m_strLogFile);
                m_log = newLog;
            }
        }
        #endregion

        /// <summary>
        /// Saves a resource bitmap into the support folder in GIF format under the given name,
        /// replacing any existing file of that name.
        /// </summary>
        private void CopyGIFFile(Bitmap img, string strFileName, string strSupportFileDest)
        {
            img.Save(Path.Combine(strSupportFileDest, strFileName), ImageFormat.Gif);
        }

        /// <summary>
        /// Writes the report stylesheet into the support folder, overwriting any earlier copy. The
        /// class names it defines (note, infotable, issuetable, issuehdr, issuecontent, header,
        /// content, foot, collapsed, expanded and others) are the ones the HTML generators and the
        /// inline script use, so renaming a class here means changing those writers too.
        /// </summary>
        private void CreateCSSFile(string strFileName, string strSupportFileDest)
        {
            var currentPath = Path.Combine(strSupportFileDest, strFileName);
            // UTF8Encoding(true) makes the writer emit the three-byte UTF-8 byte order mark at the
            // start of the file; the checks below only confirm that setup.
            TextWriter writer = new StreamWriter(currentPath, false, new UTF8Encoding(true));
            if (writer.Encoding is UTF8Encoding)
            {
                Dbg.Assert(((UTF8Encoding)writer.Encoding).GetPreamble().Length == 3, "UTF-8 encoding should have a preamble");
            }
            else
            {
                Dbg.Fail("Default for the textwriter should be UTF-8");
            }

            // Built from several verbatim string pieces; the font family and size values for BODY,
            // P, .note, .header and .content come from resources and are inserted as they are,
            // without escaping.
            var strStyle =
                @"BODY
{
	BACKGROUND-COLOR: white;
	FONT-FAMILY: " + UpgradeExtensionResources.GetString("MWZ_CSS_Body_FontFamily") + @";
	FONT-SIZE: " + UpgradeExtensionResources.GetString("MWZ_CSS_Body_FontSize") + @";
	MARGIN-LEFT: 0px;
	MARGIN-TOP: 0px
}
P
{
	FONT-FAMILY: " + UpgradeExtensionResources.GetString("MWZ_CSS_P_FontFamily") + @";
	FONT-SIZE: " + UpgradeExtensionResources.GetString("MWZ_CSS_P_FontSize") + @";
	LINE-HEIGHT: 12pt;
	MARGIN-BOTTOM: 0px;
	MARGIN-LEFT: 10px;
	MARGIN-TOP: 10px
}
.note
{
	BACKGROUND-COLOR:  #ffffff;
	COLOR: #336699;
	FONT-FAMILY: " + UpgradeExtensionResources.GetString("MWZ_CSS_Note_FontFamily") + @";
	FONT-SIZE: " + UpgradeExtensionResources.GetString("MWZ_CSS_Note_FontSize") + @";
	MARGIN-BOTTOM: 0px;
	MARGIN-LEFT: 0px;
	MARGIN-TOP: 0px;
	PADDING-RIGHT: 10px
}
.infotable
";
            // The infotable rules style the file list table that FilesList.Generate writes, and
            // .issuetable styles each nested per-file issue table.
            strStyle = strStyle + @"{
	BACKGROUND-COLOR: #f0f0e0;
	BORDER-BOTTOM: #ffffff 0px solid;
	BORDER-COLLAPSE: collapse;
	BORDER-LEFT: #ffffff 0px solid;
	BORDER-RIGHT: #ffffff 0px solid;
	BORDER-TOP: #ffffff 0px solid;
	FONT-SIZE: 70%;
	MARGIN-LEFT: 10px
}
.issuetable
{
	BACKGROUND-COLOR: #ffffe8;
	BORDER-COLLAPSE: collapse;
	COLOR: #000000;
	FONT-SIZE: 100%;
	MARGIN-BOTTOM: 10px;
	MARGIN-LEFT: 13px;
	MARGIN-TOP: 0px
}
.issuetitle
{
	BACKGROUND-COLOR: #ffffff;
	BORDER-BOTTOM: #dcdcdc 1px solid;
	BORDER-TOP: #dcdcdc 1px;
	COLOR: #003366;
	FONT-WEIGHT: normal
}
.header
{
	BACKGROUND-COLOR: #cecf9c;
	BORDER-BOTTOM: #ffffff 1px solid;
	BORDER-LEFT: #ffffff 1px solid;
	BORDER-RIGHT: #ffffff 1px solid;
	BORDER-TOP: #ffffff 1px solid;
	COLOR: #000000;
	FONT-FAMILY: " + UpgradeExtensionResources.GetString("MWZ_CSS_Header_FontFamily") + @";
	FONT-SIZE: " + UpgradeExtensionResources.GetString("MWZ_CSS_Header_FontSize") + @";
	FONT-WEIGHT: bold
}
.issuehdr
{
	BACKGROUND-COLOR: #E0EBF5;
	BORDER-BOTTOM: #dcdcdc 1px solid;
	BORDER-TOP: #dcdcdc 1px solid;
	COLOR: #000000;
	FONT-WEIGHT: normal
}
.issuenone
";
            // .issuenone styles the single row IssuesList writes when a file has no counted errors
            // or warnings.
            strStyle = strStyle + @"{
	BACKGROUND-COLOR: #ffffff;
	BORDER-BOTTOM: 0px;
	BORDER-LEFT: 0px;
	BORDER-RIGHT: 0px;
	BORDER-TOP: 0px;
	COLOR: #000000;
	FONT-WEIGHT: normal
}
.content
{
	BACKGROUND-COLOR: #e7e7ce;
	BORDER-BOTTOM: #ffffff 1px solid;
	BORDER-LEFT: #ffffff 1px solid;
	BORDER-RIGHT: #ffffff 1px solid;
	BORDER-TOP: #ffffff 1px solid;
	PADDING-LEFT: 3px;
	FONT-FAMILY: " + UpgradeExtensionResources.GetString("MWZ_CSS_Content_FontFamily") + @";
	FONT-SIZE: " + UpgradeExtensionResources.GetString("MWZ_CSS_Content_FontSize") + @";
}
.issuecontent
{
	BACKGROUND-COLOR: #ffffff;
	BORDER-BOTTOM: #dcdcdc 1px solid;
	BORDER-TOP: #dcdcdc 1px solid;
	PADDING-LEFT: 3px
}
A:link
{
	COLOR: #cc6633;
	TEXT-DECORATION: underline
}
A:visited
{
	COLOR: #cc6633;
}
A:active
{
	COLOR: #cc6633;
}
";
            // .collapsed uses DISPLAY none to hide a file's issue row; the inline script switches
            // that row's class between collapsed and expanded when the row is clicked.
            strStyle += @"A:hover
{
	COLOR: #cc3300;
	TEXT-DECORATION: underline
}
H1
{
	BACKGROUND-COLOR: #003366;
	BORDER-BOTTOM: #336699 6px solid;
	COLOR: #ffffff;
	FONT-SIZE: 130%;
	FONT-WEIGHT: normal;
	MARGIN: 0em 0em 0em -20px;
	PADDING-BOTTOM: 8px;
	PADDING-LEFT: 30px;
	PADDING-TOP: 16px
}
H2
{
	COLOR: #000000;
	FONT-SIZE: 80%;
	FONT-WEIGHT: bold;
	MARGIN-BOTTOM: 3px;
	MARGIN-LEFT: 10px;
	MARGIN-TOP: 20px;
	PADDING-LEFT: 0px
}
H3
{
	COLOR: #000000;
	FONT-SIZE: 80%;
	FONT-WEIGHT: bold;
	MARGIN-BOTTOM: -5px;
	MARGIN-LEFT: 10px;
	MARGIN-TOP: 20px
}
H4
{
	COLOR: #000000;
	FONT-SIZE: 70%;
	FONT-WEIGHT: bold;
	MARGIN-BOTTOM: 0px;
	MARGIN-TOP: 15px;
	PADDING-BOTTOM: 0px
}
UL
{
	COLOR: #000000;
	FONT-SIZE: 70%;
	LIST-STYLE: square;
	MARGIN-BOTTOM: 0pt;
	MARGIN-TOP: 0pt
}
OL
{
	COLOR: #000000;
	FONT-SIZE: 70%;
	LIST-STYLE: square;
	MARGIN-BOTTOM: 0pt;
	MARGIN-TOP: 0pt
}
LI
{
	LIST-STYLE: square;
	MARGIN-LEFT: 0px
}
.expandable
{
	CURSOR: hand
}
.expanded
{
	color: black
}
.collapsed
{
	DISPLAY: none
}
.foot
{
BACKGROUND-COLOR: #ffffff;
BORDER-BOTTOM: #cecf9c 1px solid;
BORDER-TOP: #cecf9c 2px solid
}
.settings
{
MARGIN-LEFT: 25PX;
}
.help
{
TEXT-ALIGN: right;
margin-right: 10px;
}
";
            // Closing the writer flushes the stylesheet text to disk; nothing is written until
            // this point.
            writer.Write(strStyle);
            writer.Close();
        }

        /// <summary>
        /// Parses the log if needed, makes sure the output folder and its support folder exist,
        /// writes the report page, then writes the two GIFs and the CSS file into the support
        /// folder. For example, a project named Project1.vbproj produces Project1_UpgradeReport.htm
        /// in strPath. The support folder name is fixed because the page links to its files by
        /// relative paths.
        /// </summary>
        internal void GenerateReport(string strPath, string strSupportFilesSrc, string VBNetProjectFileName)
        {
            // Prepare all the data structures for logfile parsing
            ReadLogFile();

            // Do some path manipulation
            var strSupportFileDest = Path.Combine(strPath, Const.SUPPORT_DIR);
            // Relative paths are resolved against the current directory so later directory and
            // file calls use absolute paths; the support folder path was combined earlier from the
            // relative form, which resolves to the same location.
            if (!Path.IsPathRooted(strPath))
            {
                strPath = Path.GetFullPath(strPath);
            }
            if (!Path.IsPathRooted(strSupportFilesSrc))
            {
                strSupportFilesSrc = Path.GetFullPath(strSupportFilesSrc);
            }

            // Make sure the output paths exist
            if (!Directory.Exists(strPath))
            {
                // Directory.CreateDirectory also creates any missing parent folders.
                Directory.CreateDirectory(strPath);
            }
            if (!Directory.Exists(strSupportFileDest))
            {
                Directory.CreateDirectory(strSupportFileDest);
            }

            // Generate the report file
            m_log.Generate(Path.Combine(strPath, Path.GetFileNameWithoutExtension(VBNetProjectFileName) + "_UpgradeReport.htm"));

            // Copy the Gif files I need to generate the report file

            CopyGIFFile(My.Resources.UpgradeReport_Minus, Const.SUPPORT_FILE_MINUS, strSupportFileDest);
            // The plus and minus images are saved under the exact names the inline script and
            // File.Generate put in image src attributes, so those names must stay in step.
            CopyGIFFile(My.Resources.UpgradeReport_Plus, Const.SUPPORT_FILE_PLUS, strSupportFileDest);
            // Create the CSS file I need to generate the report file
            CreateCSSFile(Const.SUPPORT_FILE_CSS, strSupportFileDest);
        }

        /// <summary>
        /// Adds the report file (_UpgradeReport.htm) as an include file for the
        /// project file (e.g. Project1.vbproj) and saves it
        /// </summary>
        internal void AddReportToProjectFile(string strProjectFile)
        {
            // Copies the project file line by line into a temporary file, adding the report node
            // on the first matching line it finds, and replaces the original only if a node was
            // added. Matching ignores surrounding whitespace and case because each line is trimmed
            // and upper-cased before it is compared.
            string strLine;

            // Open the project file for input and output
            var reader = new StreamReader(strProjectFile, Encoding.Default, true);
            // The new content goes to a sibling file with a .$new suffix first, so the original
            // project file stays untouched until the whole copy has been written.
            var strNewProjectFile = strProjectFile + ".$new";
            var writer = new StreamWriter(strNewProjectFile, false, Encoding.Default);
            var fReportAdded = false;
            var fInFilesSection = false;
            // For example, Project1.vbproj gives Project1_UpgradeReport.htm, which then replaces
            // the generic report file name inside the File node template.
            var strReportFile = Path.GetFileNameWithoutExtension(strProjectFile) + Const.REPORT_FILE;
            var strReportNode = Const.VBPROJ_FILE_NODE_REPORTFILE.Replace(Const.REPORT_FILE, strReportFile);

            strLine = reader.ReadLine();
            while (strLine != null)
            {
                // Once the node has been added, every later line is copied unchanged without
                // further checks, so at most one insertion happens.
                if (!fReportAdded)
                {
                    var strTrimmedLine = strLine.Trim().ToUpper(CultureInfo.InvariantCulture);
                    // Include markers are honoured only after a Files opening line has been seen.
                    if (!fInFilesSection && strTrimmedLine == "<FILES>")
                    {
                        fInFilesSection = true;
                    }
                    else if (fInFilesSection && strTrimmedLine == "<INCLUDE/>")
                    {
                        // For an empty self-closing Include line, a full Include block holding the
                        // report node is written ahead of that line.
                        writer.WriteLine(Const.VBPROJ_FILE_INCLUDE_START);
                        writer.WriteLine(strReportNode);
                        fReportAdded = true;
                        writer.WriteLine(Const.VBPROJ_FILE_INCLUDE_END);
                    }
                    else if (fInFilesSection && strTrimmedLine == "</FILES>")
                    {
                        // Reaching the end of the Files section without an Include line leaves the
                        // section, so Include lines outside Files are not matched.
                        Dbg.Assert(false, "Couldn't find <Files><Include> section in project file " + strProjectFile);
                        fInFilesSection = false;
                    }
                    else if (fInFilesSection && strTrimmedLine == "</INCLUDE>")
                    {
                        // For a closing Include tag, the report node is written just before it,
                        // making the report the last entry in the existing Include list.
                        writer.WriteLine(strReportNode);
                        fReportAdded = true;
                    }
                }
                writer.WriteLine(strLine);
                strLine = reader.ReadLine();
            }
            writer.Close();
            reader.Close();

            // If no insertion point was found, the temporary file is removed and the project file
            // is left as it was.
            if (!fReportAdded)
            {
                System.IO.File.Delete(strNewProjectFile);
                return;
            }
            // Overwrites the original with the rewritten copy, then removes the temporary file.
            System.IO.File.Copy(strNewProjectFile, strProjectFile, true);
            System.IO.File.Delete(strNewProjectFile);
        }

        // Temporary manual testing routine
        private void Clear()
        {
            m_log = null;
        }

        // Temporary manual testing routine
        private void DebugPrint()
        {
            ReadLogFile();
            Dbg.WriteLine("");
            m_log.DebugPrint();
            Dbg.WriteLine("");
        }

        #region Private classes

        /// <summary>
        /// Debug stuff
        /// </summary>

        [ComVisible(false)]
        private sealed class Dbg
        {
            /// <summary>
            /// Both flags are constant false, so every WriteIf and WriteLineIf guarded by them, and
            /// the issue DebugPrint during reading, is skipped.
            /// </summary>
            public static bool CANREAD { get { return false; } }
            public static bool CANWRITE { get { return false; } }

            public static void Write(string strMsg)
            {
            }

            public static void WriteLine(string strMsg)
            {
                // Appends CR LF and forwards to Write, whose body is empty, so debug output
                // produces nothing.
                Write(strMsg + "\r\n");
            }

            public static void WriteLineIf(bool f, string strMsg)
            {
                if (f) WriteLine(strMsg);
            }

            public static void WriteIf(bool f, string strMsg)
            {
                if (f) Write(strMsg);
            }

            /// <summary>
            /// The body is empty, so every Assert and Fail call in this file returns normally;
            /// callers always go on to their fallback values rather than stopping.
            /// </summary>
            public static void Assert(bool f, string strMsg)
            {
            }

            /// <summary>
            /// Same as a failed Assert; used where a branch reports a problem and then continues
            /// with a default.
            /// </summary>
            public static void Fail(string strMsg)
            {
                Assert(false, strMsg);
            }

            private Dbg()
            {
            }
        }

        /// <summary>
        /// General constants
        /// </summary>

        [ComVisible(false)]
        private sealed class Const
        {
            #region XML reading constants

            // <UpgradeLog>
            public const string MIGRATIONLOG = "UpgradeLog";

            // Sections
            public const string SECTION = "Section";

            // Issues
            public const string ISSUE = "Issue";

            // Files
            public const string FILE_OLDPATH = "OldPath";

            /// <summary>
            /// Attribute names read from each File element of the log; OldPath doubles as the key
            /// of the sorted file list.
            /// </summary>
            public const string FILE_NEWPATH = "NewPath";

            public const string FILE_FILETYPE = "FileType";

            /// <summary>
            /// The log value must be exactly the text True for the file to count as upgraded; any
            /// other text, including a different casing, counts as not upgraded.
            /// </summary>
            public const string FILE_UPGRADED = "Upgraded";

            // Issue attributes
            public const string ISSUE_TYPE = "Type";

            public const string ISSUE_NUMBER = "Number";

            public const string ISSUE_OBJECTTYPE = "ObjectType";

            public const string ISSUE_OBJECTNAME = "ObjectName";

            public const string ISSUE_PME = "PME";

            /// <summary>
            /// Qty holds the issue count as text; IssuesList parses it as a number when totalling
            /// errors and warnings.
            /// </summary>
            public const string ISSUE_QTY = "Qty";

            // XPath notation for selecting stuff
            public const string SELECT_LOG_ALL_SETTINGS = "/UpgradeLog/Settings/Setting";

            /// <summary>
            /// Selects only File elements that sit directly under the root UpgradeLog element.
            /// </summary>
            public const string SELECT_LOG_ALL_FILES = "/UpgradeLog/File";

            /// <summary>
            /// Selects Issue elements directly under the root; these become global issues rather
            /// than belonging to a file.
            /// </summary>
            public const string SELECT_LOG_ALL_GLOBAL_ISSUES = "/UpgradeLog/Issue";

            public const string SELECT_VBPROJ_FILES_INCLUDE = "/VisualStudioProject/VisualBasic/Files/Include";

            #endregion XML reading constants

            #region Text manipulation constants

            /// <summary>
            /// Template for the File node inserted into a project file; AddReportToProjectFile
            /// replaces the generic report name inside it with the project-specific one. Its line
            /// breaks are CR LF and its indentation is fixed spaces.
            /// </summary>
            public const string VBPROJ_FILE_NODE_REPORTFILE = "                <File\r\n                    RelPath = \"_UpgradeReport.htm\"\r\n                    BuildAction = \"None\"\r\n                    SubType = \"Preview\"\r\n                />";

            /// <summary>
            /// Tabs give the indentation used when a full Include block is written in place of an
            /// empty one.
            /// </summary>
            public const string VBPROJ_FILE_INCLUDE_START = "\t\t\t<Include>";

            public const string VBPROJ_FILE_INCLUDE_END = "\t\t\t</Include>";

            public const string CrLf = "\r\n";

            /// <summary>
            /// Inline script written into the page head. outliner toggles the class of the element
            /// whose id matches the clicked element's child attribute between collapsed and
            /// expanded. changepic swaps the clicked image between the plus and minus GIFs,
            /// deciding by whether the lower-cased src contains the lower-cased plus file name.
            /// </summary>
            public const string HTML_CODE_SCRIPT = "<script language=\"javascript\">\r\n" +
                                                         "\tfunction outliner () {\r\n" +
                                                         "\t\toMe = window.event.srcElement\r\n" +
                                                         "\t\t//get child element\r\n" +
                                                         "\t\tvar child = document.all[event.srcElement.getAttribute(\"child\",false)];\r\n" +
                                                         "\t\t//if child element exists, expand or collapse it.\r\n" +
                                                         "\t\tif (null != child)\r\n" +
                                                         "\t\t\tchild.className = child.className == \"collapsed\" ? \"expanded\" : \"collapsed\";\r\n" +
                                                         "\t}\r\n" +
                                                         "\r\n" +
                                                         "\tfunction changepic() {\r\n" +
                                                         "\t\tuMe = window.event.srcElement;\r\n" +
                                                         "\t\tvar check = uMe.src.toLowerCase();\r\n" +
                                                         "\t\tif (check.lastIndexOf(\"upgradereport_plus.gif\") != -1)\r\n" +
                                                         "\t\t{\r\n" +
                                                         "\t\t\tuMe.src = \"_UpgradeReport_Files/UpgradeReport_Minus.gif\"\r\n" +
                                                         "\t\t}\r\n" +
                                                         "\t\telse\r\n" +
                                                         "\t\t{\r\n" +
                                                         "\t\t\tuMe.src = \"_UpgradeReport_Files/UpgradeReport_Plus.gif\"\r\n" +
                                                         "\t\t}\r\n" +

                                                         "\t}\r\n" +
                                                         "</script>\r\n";

            /// <summary>
            /// The body-level onclick calls outliner for every click on the page; it only acts when
            /// the clicked element has a child attribute naming an existing element.
            /// </summary>
            public const string HTML_CODE_BODY = "<body topmargin=\"0\" leftmargin=\"0\" rightmargin=\"0\" onclick=\"outliner();\">";
            #endregion Text manipulation constants

            public const string TROUBLESHOOTING_URL = "a16bd8ca-916d-4cd3-821c-417999d3cb97";

            public const string SUPPORT_FILE_MINUS = "UpgradeReport_Minus.gif";

            public const string SUPPORT_FILE_PLUS = "UpgradeReport_Plus.gif";

            /// <summary>
            /// Must equal the lower-cased plus file name, because the script compares against the
            /// lower-cased image src; HtmlGenerator's constructor checks this pairing.
            /// </summary>
            public const string SUPPORT_FILE_PLUS_LOWER = "upgradereport_plus.gif";

            public const string SUPPORT_FILE_CSS = "UpgradeReport.css";

            public const string SUPPORT_DIR = "_UpgradeReport_Files";

            public const string REPORT_FILE = "_UpgradeReport.htm";

            private Const()
            {
            }
        }

        /// <summary>
        /// General methods that have to do with help
        /// </summary>
        private static class HelpUtil
        {
            /// <summary>
            /// Format string whose placeholder receives an issue number to form the help link for
            /// that issue's description.
            /// </summary>
            public const string LINK_WWW = "https://docs.vendor.example/vbuc/ewis#{0}";

            /// <summary>
            /// Cached help base URL; null and empty both mean not fetched yet.
            /// </summary>
            private static string s_strHelpBaseUrl;

            #region Methods

            /// <summary>
            /// Returns the cached base URL, asking ResUtil for it whenever the cache is null or
            /// empty. An empty result is cached as empty, so the next call asks again.
            /// </summary>
            public static string GetVBUpgradeHelpLink()
            {
                if (s_strHelpBaseUrl == null)
                {
                    s_strHelpBaseUrl = "";
                }
                if (s_strHelpBaseUrl == "")
                {
                    var resUtil = new ResUtil();
                    s_strHelpBaseUrl = resUtil.GetHelpBaseURL();
                }
                return s_strHelpBaseUrl;
            }
            #endregion Methods
        }

        /// <summary>
        /// Summary description for HtmlGenerator.
        /// </summary>

        [ComVisible(false)]
        private sealed class HtmlGenerator
        {
            #region Variables

            /// <summary>
            /// Destination of all output; the generator writes to it but does not close it, so the
            /// owner closes it.
            /// </summary>
            private TextWriter m_writer;

            /// <summary>
            /// Current nesting depth; each level becomes one tab at the start of a line.
            /// </summary>
            private int m_cIndent;

            /// <summary>
            /// True right after a line break, so the indentation is written lazily just before the
            /// first text of the next line; a line that never receives text gets no indentation.
            /// </summary>
            private bool m_fBeginningOfLine;
            #endregion Variables

            #region Constructors


            public HtmlGenerator(TextWriter writer)
            {
                m_cIndent = 0;
                m_fBeginningOfLine = true;
                m_writer = writer;
                Dbg.Assert(Const.SUPPORT_FILE_PLUS_LOWER == Const.SUPPORT_FILE_PLUS.ToLower(CultureInfo.CurrentCulture), "Bad SUPPORT_FILE_PLUS_LOWER constant");
            }
            #endregion Constructors

            #region Members

            /// <summary>
            /// Affects only lines started after this call, since indentation is written at the
            /// first text of a line. Indent and Outdent calls must pair so the page ends at depth
            /// zero.
            /// </summary>
            public void Indent()
            {
                ++m_cIndent;
            }

            /// <summary>
            /// Going below zero is not prevented; a negative depth writes no tabs because
            /// WriteIndent's loop does not run.
            /// </summary>
            public void Outdent()
            {
                --m_cIndent;
                Dbg.Assert(m_cIndent >= 0, "Indent/Outdent mismatch");
            }

            /// <summary>
            /// WriteLine of an empty string still passes through WriteRaw with empty text, so the
            /// blank line receives the current indentation tabs before its CR LF.
            /// </summary>
            public void WriteLine(string s)
            {
                Write(s + Const.CrLf);
            }

            /// <summary>
            /// Splits the text at each line break, writing the text before it through WriteRaw and
            /// the break itself as CR LF. A CR immediately followed by LF counts as one break,
            /// while a lone CR or a lone LF each count as one. For example, Write of a, CR LF, b
            /// writes a, a CR LF, then b indented on the new line; a, LF, CR, b yields two breaks
            /// because the LF comes first and the remaining CR is alone. An empty string writes
            /// nothing.
            /// </summary>
            public void Write(string s)
            {
                while (s.Length > 0)
                {
                    var idxCr = s.IndexOf(ControlChars.Cr);
                    var idxLf = s.IndexOf(ControlChars.Lf);
                    var idxCrLf = -1;

                    if (idxCr >= 0) idxCrLf = idxCr;
                    // Picks whichever of CR and LF occurs first; -1 on both means there is no line
                    // break left in the text.
                    if (idxLf >= 0) if ((idxCr < 0) || (idxLf < idxCr)) idxCrLf = idxLf;

                    if (idxCrLf >= 0)
                    {
                        var strBeforeCrLf = s.Substring(0, idxCrLf);
                        var lenCrLf = 1;
                        // The two-character step applies only when the first break is a CR
                        // directly followed by the first LF.
                        if ((s[idxCrLf] == ControlChars.Cr) && (idxLf == idxCr + 1))
                            lenCrLf = 2;

                        WriteRaw(strBeforeCrLf);
                        s = s.Substring(idxCrLf + lenCrLf);
                        WriteCrLf();
                    }
                    else
                    {
                        WriteRaw(s);
                        s = "";
                    }
                }
            }

            #endregion Members

            #region Privates

            /// <summary>
            /// Builds one tab per indent level; a depth of zero or below yields an empty string.
            /// </summary>
            private void WriteIndent()
            {
                var strIndent = "";
                for (var i = 0; i <= m_cIndent - 1; i++) strIndent += "\t";
                WriteRaw(strIndent);
            }

            /// <summary>
            /// Takes text without line breaks and writes the pending indentation first if a new
            /// line has just started.
            /// </summary>
            private void WriteRaw(string s)
            {
                Dbg.Assert(s.IndexOf(ControlChars.Cr) < 0, "WriteRaw() must not be passed strings containing CrLf");
                Dbg.Assert(s.IndexOf(ControlChars.Lf) < 0, "WriteRaw() must not be passed strings containing CrLf");

                if (m_fBeginningOfLine)
                {
                    m_fBeginningOfLine = false;
                    WriteIndent();
                }

                Dbg.WriteIf(Dbg.CANWRITE, s);
                m_writer.Write(s);
            }

            /// <summary>
            /// Always emits CR LF, whatever line-break style the input used, and marks the next
            /// text as the start of a line.
            /// </summary>
            private void WriteCrLf()
            {
                Dbg.WriteIf(Dbg.CANWRITE, Const.CrLf);
                m_writer.Write(Const.CrLf);
                m_fBeginningOfLine = true;
            }

            public void WriteLine()
            {
                WriteLine("");
            }

            /// <summary>
            /// Called after the whole page is written to check that every Indent was matched by an
            /// Outdent.
            /// </summary>
            public void AssertIndentAtLeft()
            {
                Dbg.Assert(m_cIndent == 0, "Indent/Outdent mismatch in HtmlGenerator");
            }
            #endregion Privates
        }

        /// <summary>
        /// Summary description for SettingsList
        /// </summary>

        [ComVisible(false)]
        private sealed class SettingsList : SortedList
        {
            #region Constructors

            /// <summary>
            /// SortedList keeps settings ordered by name using the default comparer, so the
            /// settings table is alphabetical rather than in log order.
            /// </summary>
            public SettingsList()
            {
            }
            #endregion Constructors

            #region Members

            public void DebugPrint()
            {
                Dbg.WriteLine("Settings:");
                for (var i = 0; i <= Count - 1; i++) Dbg.WriteLine("  " + GetKey(i) + " = " + GetByIndex(i));
            }

            /// <summary>
            /// Writes the upgrade settings as a table with one row per setting. The known keys
            /// MigrateProjectTo, LogFile, OutputDir, OutputName and ProjectPath, plus ProjectName,
            /// get labels from resources, and some rows get an id attribute. Unknown keys are shown
            /// under their own HTML-encoded name. Values are HTML-encoded, but resource labels are
            /// inserted as they are.
            /// </summary>
            public void Generate(HtmlGenerator html)
            {
                object value = null;
                var strProjectType = "";

                // Three Indent calls here are matched by the three Outdent calls after the loop,
                // keeping the generator's depth balanced.
                html.Indent();
                html.WriteLine("<p>");
                html.Indent();
                html.WriteLine("<table class = \"note\">");
                html.Indent();
                html.WriteLine("<tr><td nowrap><b>" +
                               UpgradeExtensionResources.GetString("MWZ_UpgradeSettings") + "</b></td></tr>");

                for (var i = 0; i <= Count - 1; i++)
                {
                    // The GenerateInterfacesForClasses setting is skipped entirely, in any letter
                    // case, and gets no row.
                    if (string.Compare(Convert.ToString(GetKey(i)), "GenerateInterfacesForClasses", true, CultureInfo.InvariantCulture) != 0)
                    {
                        var strKey = Convert.ToString(GetKey(i));
                        var strIDCode = "";
                        var strKeyName = "Unknown";
                        var strValue = "Unknown";


                        if (string.Compare(strKey, "MigrateProjectTo", true, CultureInfo.InvariantCulture) == 0)
                        {
                            // unfortunately this value is now represented as a string (instead
                            // of an integer).  Humor older logs
                            value = GetByIndex(i);
                            // The project type may be stored as text or as a number. Text is
                            // compared without regard to case with WinExe and Library; a number is
                            // mapped as 0 to the exe label and 1 to the library label. For
                            // example, the value 1 or library both give the library label, while 2
                            // or Console give the unknown label.
                            if (!Versioned.IsNumeric(value))
                            {
                                if (string.Compare(Convert.ToString(value), "WinExe", true, CultureInfo.InvariantCulture) == 0)
                                    strProjectType = UpgradeExtensionResources.GetString("MWZ_ProjecTypeWinExe");
                                else if (string.Compare(Convert.ToString(value), "Library", true, CultureInfo.InvariantCulture) == 0)
                                    strProjectType = UpgradeExtensionResources.GetString("MWZ_ProjecTypeLibrary");
                                else
                                    strProjectType = UpgradeExtensionResources.GetString("MWZ_ProjecTypeUnknown");
                            }
                            else
                            {
                                switch (Conversions.ToInteger(value))
                                {
                                    case 0:
                                        strProjectType = UpgradeExtensionResources.GetString("MWZ_ProjecTypeWinExe");
                                        break;
                                    case 1:
                                        strProjectType = UpgradeExtensionResources.GetString("MWZ_ProjecTypeLibrary");
                                        break;
                                    default:
                                        strProjectType = UpgradeExtensionResources.GetString("MWZ_ProjecTypeUnknown");
                                        break;
                                }
                            }

                            strKeyName = UpgradeExtensionResources.GetString("MWZ_MigrateProjectTo");
                            strValue = strProjectType;
                        }
                        else if (string.Compare(strKey, "LogFile", true, CultureInfo.InvariantCulture) == 0)
                        {
                            strKeyName = UpgradeExtensionResources.GetString("MWZ_Key_LogFile");
                            strIDCode = "id=\"logFile\"";
                            strValue = Convert.ToString(GetByIndex(i));
                        }
                        else if (string.Compare(strKey, "OutputDir", true, CultureInfo.InvariantCulture) == 0)
                        {
                            strKeyName = UpgradeExtensionResources.GetString("MWZ_Key_OutputDir");
                            strValue = Convert.ToString(GetByIndex(i));
                        }
                        else if (string.Compare(strKey, "OutputName", true, CultureInfo.InvariantCulture) == 0)
                        {
                            strKeyName = UpgradeExtensionResources.GetString("MWZ_Key_OutputName");
                            strIDCode = "id=\"outputName\"";
                            strValue = Convert.ToString(GetByIndex(i));
                        }
                        else if (string.Compare(strKey, "ProjectName", true, CultureInfo.InvariantCulture) == 0)
                        {
                            strKeyName = UpgradeExtensionResources.GetString("MWZ_Key_ProjectName");
                            strIDCode = "id=\"projectName\"";
                            strValue = Convert.ToString(GetByIndex(i));
                        }
                        else if (string.Compare(strKey, "ProjectPath", true, CultureInfo.InvariantCulture) == 0)
                        {
                            strKeyName = UpgradeExtensionResources.GetString("MWZ_Key_ProjectPath");
                            strValue = Convert.ToString(GetByIndex(i));
                        }
                        else
                        {
                            strKeyName = WebUtility.HtmlEncode(strKey);
                            strValue = Convert.ToString(GetByIndex(i));
                        }


                        // strIDCode is empty for most keys, which leaves an extra space inside the
                        // tr tag.
                        html.WriteLine("<tr " + strIDCode + "><td nowrap><b>" + strKeyName + ":</b> " + WebUtility.HtmlEncode(strValue) + "</td></tr>");
                    }
                }
                html.Outdent();
                html.WriteLine("</table>");
                html.Outdent();
                html.WriteLine("</p>");
                html.Outdent();
            }
            #endregion Members
        }

        /// <summary>
        /// Summary description for File
        /// </summary>

        [ComVisible(false)]
        private sealed class File
        {
            #region Variables

            /// <summary>
            /// Marks the one synthetic entry that collects global issues; it changes the displayed
            /// names, drops the file type and leaves the status cell empty.
            /// </summary>
            public bool fGlobalIssuesFile;

            /// <summary>
            /// Full original path from the log; only its file name part is shown in the report.
            /// </summary>
            public string strOldPath;

            public string strNewPath;

            public bool Upgraded;

            /// <summary>
            /// Raw file type text from the log, mapped to resource labels by GetLocFileType.
            /// </summary>
            private string strFileType;

            /// <summary>
            /// Issues recorded under this file's sections, sorted by Issue.CompareTo.
            /// </summary>
            public IssuesList rgIssues;

            #endregion Variables
            #region Constructors

            public File()
            {
                fGlobalIssuesFile = false;
                strOldPath = "";
                strNewPath = "";
                Upgraded = false;
                rgIssues = new IssuesList();
                strFileType = "";
            }
            #endregion Constructors

            #region Members

            public string FileType
            {
                set
                {
                    strFileType = value;
                }
            }

            /// <summary>
            /// Returns the singular and plural resource labels for the file type. The global file
            /// gets two empty strings; an empty type gets the unknown labels. The plural resource
            /// name is the singular name plus Plural, so Form maps to MWZ_Form and MWZ_FormPlural.
            /// An unrecognised type falls back to the unknown labels.
            /// </summary>
            public void GetLocFileType(out string strSingular, out string strPlural)
            {
                if (fGlobalIssuesFile)
                {
                    strSingular = "";
                    strPlural = "";
                    return;
                }

                if (strFileType == null || strFileType.Length == 0)
                {
                    strSingular = UpgradeExtensionResources.GetString("MWZ_FileType_Unknown");
                    strPlural = UpgradeExtensionResources.GetString("MWZ_FileType_Unknowns");
                    return;
                }

                string FileType;
                string strResIDOfFileType;
                switch (strFileType)
                {
                    case "Form":
                        FileType = "MWZ_Form";
                        break;
                    case "MDI Form":
                        FileType = "MWZ_MDIForm";
                        break;
                    case "Module":
                        FileType = "MWZ_Module";
                        break;
                    case "Class Module":
                        FileType = "MWZ_ClassModule";
                        break;
                    case "User Control":
                        FileType = "MWZ_UserControl";
                        break;
                    case "Property Page":
                        FileType = "MWZ_PropertyPage";
                        break;
                    case "User Document":
                        FileType = "MWZ_UserDocument";
                        break;
                    case "ActiveX Designer":
                        FileType = "MWZ_ActiveXDesigner";
                        break;

                    // these are recognized, but not used as file types (thouh they may be an Issue FileType)
                    case "Resource File":
                        FileType = "MWZ_ResourceFile";
                        break;
                    case "Related Document":
                        FileType = "MWZ_RelatedDocument";
                        break;
                    case "NotIdentified":
                        FileType = "MWZ_FileType_Unknown";
                        break;
                    default:
                        Dbg.Fail("Unexpected file type: " + strFileType);
                        FileType = "MWZ_FileType_Unknown";
                        break;
                }

                strResIDOfFileType = FileType + "Plural";
                strSingular = UpgradeExtensionResources.GetString(FileType);
                strPlural = UpgradeExtensionResources.GetString(strResIDOfFileType);
                Dbg.Assert((strSingular != null) && (strSingular.Length > 0),
                    "Couldn't find resource for file type: " + FileType);
                Dbg.Assert((strPlural != null) && (strPlural.Length > 0),
                    "Couldn't find resource for file type: " + strResIDOfFileType);
            }

            /// <summary>
            /// The file name of the old path, or empty for the global entry; IssuesList.Generate
            /// uses an empty name to choose the global title.
            /// </summary>
            public string OldName
            {
                get
                {
                    string result;
                    if (fGlobalIssuesFile)
                    {
                        result = "";
                    }
                    else
                    {
                        result = Path.GetFileName(strOldPath);
                    }
                    return result;
                }
            }

            /// <summary>
            /// The global entry shows a resource section title in place of a file name.
            /// </summary>
            public string NewName
            {
                get
                {
                    string result;
                    if (fGlobalIssuesFile)
                    {
                        result = UpgradeExtensionResources.GetString("MWZ_GlobalIssuesSection");
                    }
                    else
                    {
                        result = Path.GetFileName(strNewPath);
                    }
                    return result;
                }
            }

            /// <summary>
            /// Counts come from the issue list, which tallies them once and then caches them.
            /// </summary>
            public int NumErrors
            {
                get
                {
                    return rgIssues.NumErrors;
                }
            }

            public int NumWarnings
            {
                get
                {
                    return rgIssues.NumWarnings;
                }
            }

            public void DebugPrint()
            {
                Dbg.WriteLine("  File: " + Name());
                rgIssues.DebugPrint();
            }

            /// <summary>
            /// Identifies the file by its old file name; the global entry therefore has an empty
            /// name.
            /// </summary>
            public string Name()
            {
                return OldName;
            }

            public override string ToString()
            {
                return Name() + " (" + strOldPath + ", " + strNewPath + ")";
            }

            /// <summary>
            /// Writes two table rows: a summary row with names, type, status and counts, and a
            /// hidden or shown row holding the file's issue table. iFile makes the ids unique, for
            /// example issue0 for the global entry and issue3 for the third file. The ref counters
            /// are increased by one per file according to its status, and the global entry
            /// increases none of them.
            /// </summary>
            public void Generate(HtmlGenerator html, int iFile, ref int cUpgraded, ref int cUpgradedWithIssues, ref int cNotUpgraded)
            {
                html.WriteLine("<tr class=\"row\">");

                var issueID = "issue" + Convert.ToString(iFile);

                var strFileType = "";
                var strFileSerialNumberType = "";

                string strExpCollapseGifFile;
                GetLocFileType(out strFileType, out strFileSerialNumberType);

                // Every row starts collapsed except the global entry when it has at least one
                // counted error or warning, which starts expanded with the minus image.
                var collapsedOldVersion = true;
                if (fGlobalIssuesFile && NumErrors + NumWarnings > 0) collapsedOldVersion = false;

                if (collapsedOldVersion)
                {
                    // The closing quote of the src attribute is part of this string, which is why
                    // the width text that follows begins without one.
                    strExpCollapseGifFile = "/UpgradeReport_Plus.gif\"";
                }
                else
                {
                    strExpCollapseGifFile = "/UpgradeReport_Minus.gif\"";
                }


                // The image's child attribute holds the same id as the issue row below, which is
                // how the page script finds the row to show or hide on click.
                html.WriteLine("	<td class=\"content\"><IMG alt=\"" +
                               UpgradeExtensionResources.GetString("MWZ_ExpandCollapse") + "\" class=\"expandable\" height=\"11\"onclick=changepic() src=\"" +
                               Const.SUPPORT_DIR + strExpCollapseGifFile + " width=\"9\" child=\"" + issueID + "\">&nbsp;" + WebUtility.HtmlEncode(NewName) +
                               "</td>");

                html.WriteLine("	<td class=\"content\">" + WebUtility.HtmlEncode(OldName) + "</td>");

                html.WriteLine("	<td class=\"content\">" + strFileType + "</td>");

                html.WriteLine("	<td class=\"content\">");
                // Status order: not upgraded wins first, then upgraded with zero counted errors
                // and warnings, otherwise upgraded with issues. Issues that add nothing to either
                // count, such as global notes, leave a file counted as cleanly upgraded.
                if (fGlobalIssuesFile)
                    html.Write("");
                else if (!Upgraded)
                {
                    html.Write(UpgradeExtensionResources.GetString("MWZ_Status_NotMigrated"));
                    cNotUpgraded = cNotUpgraded + 1;
                }
                else if (NumErrors + NumWarnings == 0)
                {
                    html.Write(UpgradeExtensionResources.GetString("MWZ_Status_Migrated"));
                    cUpgraded = cUpgraded + 1;
                }
                else
                {
                    html.Write(UpgradeExtensionResources.GetString("MWZ_Status_MigratedWithIssues"));
                    cUpgradedWithIssues = cUpgradedWithIssues + 1;
                }
                html.Write("</td>");

                html.WriteLine("	<td class=\"content\">" + Convert.ToString(rgIssues.NumErrors) + "</td>");

                html.WriteLine("	<td class=\"content\">" + Convert.ToString(rgIssues.NumWarnings) + "</td>");

                html.WriteLine("	<td class=\"content\">" + Convert.ToString(rgIssues.NumErrors + rgIssues.NumWarnings) + "</td>");

                html.WriteLine("</tr>");

                html.Indent();

                // The same variable now holds the class attribute for the issue row: collapsed
                // rows get class collapsed so the stylesheet hides them.
                if (collapsedOldVersion)
                {
                    strExpCollapseGifFile = "class=\"collapsed\" ";
                }
                else
                {
                    strExpCollapseGifFile = "";
                }

                html.WriteLine("<tr " + strExpCollapseGifFile + "id=\"" + issueID + "\" bgcolor=\"#ffffff\"><td colspan=\"8\">");
                html.Indent();
                // Passing OldName means the global entry, whose OldName is empty, gets the global
                // issues title.
                rgIssues.Generate(html, OldName);
                html.Outdent();
                html.WriteLine("</td></tr>");

                html.Outdent();
            }
            #endregion Members

        }

        /// <summary>
        /// Summary description for FileSummary
        /// </summary>

        [ComVisible(false)]
        private sealed class FileSummary
        {
            #region Variables

            /// <summary>
            /// Shares the caller's file list; the totals are computed from it on each property
            /// read, not stored.
            /// </summary>
            private FilesList m_rgFiles;

            #endregion Variables
            #region Constructors

            public FileSummary(FilesList rgFiles)
            {
                m_rgFiles = rgFiles;
            }
            #endregion Constructors

            #region Members

            /// <summary>
            /// Adds the error counts of every listed file and then of the global entry, which is
            /// not among the list's items. For example, files with 2 and 1 errors and 4 global
            /// errors give 7.
            /// </summary>
            public int TotalErrors
            {
                get
                {
                    var c = 0;
                    for (var i = 0; i <= m_rgFiles.Count - 1; i++)
                    {
                        var f = (File)m_rgFiles.GetByIndex(i);
                        c = c + f.NumErrors;
                    }
                    c = c + m_rgFiles.fileGlobal.NumErrors;
                    return c;
                }
            }

            public int TotalWarnings
            {
                get
                {
                    var c = 0;
                    for (var i = 0; i <= m_rgFiles.Count - 1; i++)
                    {
                        var f = (File)m_rgFiles.GetByIndex(i);
                        c = c + f.NumWarnings;
                    }
                    c = c + m_rgFiles.fileGlobal.NumWarnings;
                    return c;
                }
            }

            /// <summary>
            /// Counts only real files; the global entry is kept outside the list and so is not
            /// included.
            /// </summary>
            public int FileCount
            {
                get
                {
                    return m_rgFiles.Count;
                }
            }

            /// <summary>
            /// Groups files by their plural type label and counts them, joining the entries with br
            /// tags, for example two forms and one module give the forms label with 2 and the
            /// modules label with 1. Entries come out in Hashtable enumeration order, not in file
            /// order.
            /// </summary>
            public string FileTypeSummary
            {
                get
                {
                    object objFileTypes = new Hashtable();

                    for (var i = 0; i <= m_rgFiles.Count - 1; i++)
                    {
                        var f = (File)m_rgFiles.GetByIndex(i);
                        string strSingular;
                        string strPlural;
                        f.GetLocFileType(out strSingular, out strPlural);
                        if (((Hashtable)objFileTypes).Contains(strPlural))
                        {
                            ((Hashtable)objFileTypes)[strPlural] = Convert.ToInt32(((Hashtable)objFileTypes)[strPlural]) + 1;
                        }
                        else
                        {
                            ((Hashtable)objFileTypes)[strPlural] = 1;
                        }
                    }

                    var strSuppFileTypes = "";
                    var numTypeEnum = ((Hashtable)objFileTypes).GetEnumerator();
                    while (numTypeEnum.MoveNext())
                    {
                        if (strSuppFileTypes != "") strSuppFileTypes += "<br>";
                        strSuppFileTypes = strSuppFileTypes + Convert.ToString(numTypeEnum.Key) + ": " + Convert.ToString(numTypeEnum.Value);
                    }
                    return strSuppFileTypes;
                }
            }

            /// <summary>
            /// Writes the footer row of the file table. The migrated figure adds files upgraded
            /// cleanly and with issues, and the not-migrated figure comes from the counters that
            /// File.Generate filled. The totals include global issues.
            /// </summary>
            public void Generate(HtmlGenerator html, int cUpgraded, int cUpgradedWithIssues, int cNotUpgraded)
            {
                html.WriteLine("<tr valign=\"top\">");

                html.WriteLine("	<td class=\"foot\" id=\"fileCount\">" +
                               UpgradeExtensionResources.GetString("MWZ_Files1", Convert.ToString(FileCount)) + "</td>");

                html.WriteLine("	<td class=\"foot\">&nbsp;</td>");

                html.WriteLine("	<td class=\"foot\">" + FileTypeSummary + "</td>");

                html.WriteLine("	<td class=\"foot\"id=\"filesMigrated\">");
                html.WriteLine(UpgradeExtensionResources.GetString("MWZ_Status_Summary_Migrated1",
                    (cUpgraded + cUpgradedWithIssues).ToString(NumberFormatInfo.CurrentInfo)) + "<BR>");
                html.WriteLine(UpgradeExtensionResources.GetString("MWZ_Status_Summary_NotMigrated1",
                    cNotUpgraded.ToString(NumberFormatInfo.CurrentInfo)));
                html.WriteLine("</td>");

                html.WriteLine("	<td class=\"foot\">" + Convert.ToString(TotalErrors) + "</td>");

                html.WriteLine("	<td class=\"foot\">" + Convert.ToString(TotalWarnings) + "</td>");

                html.WriteLine("	<td class=\"foot\">" + Convert.ToString(TotalErrors + TotalWarnings) + "</td>");

                html.WriteLine("</tr>");
            }
            #endregion Members
        }

        /// <summary>
        /// Summary description for FilesList
        /// </summary>

        [ComVisible(false)]
        private sealed class FilesList : SortedList
        {
            #region Variables

            /// <summary>
            /// Global-issues entry kept as a field rather than an item, so it never takes part in
            /// the key ordering and is always written first.
            /// </summary>
            public File fileGlobal;
            #endregion Variables

            #region Constructors

            /// <summary>
            /// Items are keyed by old path; adding a second file with the same key makes SortedList
            /// throw.
            /// </summary>
            public FilesList()
            {
                fileGlobal = new File();
                fileGlobal.fGlobalIssuesFile = true;
            }
            #endregion Constructors

            #region Members

            public void DebugPrint()
            {
                Dbg.WriteLine("Files:");
                for (var i = 0; i <= Count - 1; i++) ((File)GetByIndex(i)).DebugPrint();
            }

            /// <summary>
            /// Writes the file table: a header row of seven columns, the global entry as issue0,
            /// each file numbered from 1 in key order, then the summary footer. The status counters
            /// start at zero here and are filled by each File.Generate before FileSummary reads
            /// them, so the footer must come last.
            /// </summary>
            public void Generate(HtmlGenerator html)
            {
                html.WriteLine();
                html.WriteLine("<h2>" + UpgradeExtensionResources.GetString("MWZ_ListProjFiles") + "</h2>");

                html.WriteLine("<table cellpadding=\"2\" cellspacing=\"0\" width=\"98%\" border=\"1\"bordercolor=\"white\" class=\"infotable\">");
                html.WriteLine("	<tr>");
                html.WriteLine("		<td nowrap class=\"header\">" +
                               UpgradeExtensionResources.GetString("MWZ_NewFileName") + "</td>");
                html.WriteLine("		<td nowrap class=\"header\">" +
                               UpgradeExtensionResources.GetString("MWZ_OrigFileName") + "</td>");
                html.WriteLine("		<td nowrap class=\"header\">" + UpgradeExtensionResources.GetString("MWZ_FileType") +
                               "</td>");
                html.WriteLine("		<td nowrap class=\"header\">" +
                               UpgradeExtensionResources.GetString("MWZ_Status") + "</td>");
                html.WriteLine("		<td nowrap class=\"header\">" +
                               UpgradeExtensionResources.GetString("MWZ_Errors") + "</td>");
                html.WriteLine("		<td nowrap class=\"header\">" +
                               UpgradeExtensionResources.GetString("MWZ_Warnings") + "</td>");
                html.WriteLine("		<td nowrap class=\"header\">" +
                               UpgradeExtensionResources.GetString("MWZ_TotalIssues") + "</td>");
                html.WriteLine("	</tr>");

                var cUpgraded = 0;
                var cUpgradedWithIssues = 0;
                var cNotUpgraded = 0;
                fileGlobal.Generate(html, 0, ref cUpgraded, ref cUpgradedWithIssues, ref cNotUpgraded);
                for (var i = 0; i <= Count - 1; i++)
                    ((File)GetByIndex(i)).Generate(html, i + 1, ref cUpgraded, ref cUpgradedWithIssues, ref cNotUpgraded);
                var summary = new FileSummary(this);
                summary.Generate(html, cUpgraded, cUpgradedWithIssues, cNotUpgraded);

                html.WriteLine("</table>");
            }
            #endregion Members
        }

        /// <summary>
        /// Summary description for Issue
        /// </summary>

        [ComVisible(false)]
        private sealed class Issue : IComparable
        {
            #region Variables

            /// <summary>
            /// Issue kind from the log, which drives the label, the sort order and whether the
            /// quantity counts as an error, a warning or neither.
            /// </summary>
            public string strType;

            public string strNumber;

            public string strObjectType;

            public string strObjectName;

            public string strPME;

            /// <summary>
            /// Text content of the Issue element, shown as the link text of the help link.
            /// </summary>
            public string strDescription;

            public string strQty;

            /// <summary>
            /// Name of the enclosing Section element, or null for issues read as global.
            /// </summary>
            public string strSection;

            /// <summary>
            /// Set from the owning list's count at read time, so within one list it increases with
            /// reading order and breaks ties between otherwise equal issues.
            /// </summary>
            public int nIssue; // Used just to guarantee a unique sorting order

            private string strHelpLink;
            #endregion Variables

            #region Constructors

            public Issue()
            {
                strType = "";
                strNumber = "";
                strObjectType = "";
                strObjectName = "";
                strPME = "";
                strDescription = "";
                strQty = "";
                strSection = "";
                strHelpLink = "";
            }
            #endregion Constructors

            #region Members

            /// <summary>
            /// Gets the user-friendly statement of the issue type (as opposed to the programmatic type)
            /// </summary>
            public string FriendlyType
            {
                // Maps the type to a resource label. Runtime issues get the warning label, the
                // type Error is shown with the compile-error label, and any other unknown type
                // gets the unknown label.
                get
                {
                    string result;
                    switch (strType)
                    {
                        case "Design":
                            result = UpgradeExtensionResources.GetString("MWZ_IssueType_DesignError");
                            break;
                        case "Compile":
                            result = UpgradeExtensionResources.GetString("MWZ_IssueType_CompileError");
                            break;
                        case "Runtime":
                            result = UpgradeExtensionResources.GetString("MWZ_IssueType_RuntimeWarning");
                            break;
                        case "Global Error":
                            result = UpgradeExtensionResources.GetString("MWZ_IssueType_GlobalError");
                            break;
                        case "Global Warning":
                            result = UpgradeExtensionResources.GetString("MWZ_IssueType_GlobalWarning");
                            break;
                        case "Global Note":
                            result = UpgradeExtensionResources.GetString("MWZ_IssueType_GlobalNote");
                            break;
                        case "ToDo":
                            result = UpgradeExtensionResources.GetString("MWZ_IssueType_ToDo");
                            break;
                        case "Error":
                            Dbg.Assert(false, "Unexpected issue type: " + strType);
                            result = UpgradeExtensionResources.GetString("MWZ_IssueType_CompileError");
                            break;
                        default:
                            Dbg.Assert(false, "Unexpected issue type: " + strType);
                            result = UpgradeExtensionResources.GetString("MWZ_IssueType_Unknown");
                            break;
                    }
                    return result;
                }
            }

            private int SeverityAsSortableNumber
            {
                get
                {
                    int result;
                    switch (strType)
                    {
                        case "Global Error":
                            result = 0;
                            break;
                        case "Global Warning":
                            result = 1;
                            break;
                        case "ToDo":
                            result = 2;
                            break;
                        case "Error":
                            result = 3;
                            break;
                        case "Compile":
                            result = 4;
                            break;
                        case "Design":
                            result = 5;
                            break;
                        case "Runtime":
                            result = 6;
                            break;
                        case "Global Note":
                            result = 7;
                            break;
                        default:
                            Dbg.Assert(false, "Unexpected issue type: " + strType);
                            result = 100;
                            break;
                    }
                    return result;
                }
            }


            public void DebugPrint()
            {
                Dbg.WriteLine("Issue: " + ToString());
            }

            public override string ToString()
            {
                return (strType + "/" +
                        strSection + "/" +
                        strNumber + "/" +
                        strObjectType + "/" +
                        strObjectName + "/" +
                        strPME + "/" +
                        strDescription + "/" +
                        strQty);
            }

            /// <summary>
            /// Orders issues by severity rank, then by section, object type, object name, property
            /// and issue number, each compared as text without regard to case, and finally by
            /// reading order. It never returns 0: equal reading orders and non-Issue arguments give
            /// 1. The issue list uses the issue itself as its key, so this ordering also decides
            /// the row order in the report.
            /// </summary>
            public int CompareTo(object o)
            {
                int result;
                if (o is Issue)
                {
                    var issue = (Issue)o;
                    int c;

                    // sort first by severity
                    if (SeverityAsSortableNumber < issue.SeverityAsSortableNumber)
                        result = -1;
                    else if (SeverityAsSortableNumber > issue.SeverityAsSortableNumber)
                        result = 1;
                    else
                    {
                        // sort next by section
                        c = string.Compare(strSection, issue.strSection, true, CultureInfo.InvariantCulture);
                        // A null section compares lower than any text, so sectionless issues come
                        // before sectioned ones of the same severity.
                        if (c != 0)
                        {
                            result = c;
                        }
                        else
                        {
                            // sort next by object type
                            c = string.Compare(strObjectType, issue.strObjectType, true, CultureInfo.InvariantCulture);
                            if (c != 0)
                            {
                                result = c;
                            }
                            else
                            {
                                // sort next by object name
                                c = string.Compare(strObjectName, issue.strObjectName, true, CultureInfo.InvariantCulture);
                                if (c != 0)
                                {
                                    result = c;
                                }
                                else
                                {
                                    // sort next by PME
                                    c = string.Compare(strPME, issue.strPME, true, CultureInfo.InvariantCulture);
                                    if (c != 0)
                                    {
                                        result = c;
                                    }
                                    else
                                    {
                                        // sort next by issue number
                                        c = string.Compare(strNumber, issue.strNumber, true, CultureInfo.InvariantCulture);
                                        if (c != 0)
                                        {
                                            result = c;
                                        }
                                        else
                                        {
                                            // sort next by order
                                            if (nIssue < issue.nIssue)
                                            {
                                                result = -1;
                                            }
                                            else
                                            {
                                                if (nIssue > issue.nIssue)
                                                {
                                                    result = 1;
                                                }
                                                else
                                                {
                                                    Dbg.Assert(false, "Can't differentiate between two different Issues");
                                                    result = 1;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                else
                {
                    Dbg.Assert(false, "IComparable - wrong types");
                    result = 1;
                }
                return result;
            }

            /// <summary>
            /// Writes one data cell. A width of -1 or less leaves out the width attribute, and the
            /// extra attributes are added only when non-empty. The value is written as given, so
            /// callers encode any text from the log before passing it.
            /// </summary>
            private void GenerateIssueCol(HtmlGenerator html, string strColValue, int xWidth, string strExtraAttributes)
            {
                html.Write("<td ");
                if (xWidth >= 0)
                    html.Write("width=\"" + Convert.ToString(xWidth) + "\" ");
                html.Write("class=\"issuecontent\"");
                if (strExtraAttributes != null && strExtraAttributes.Length > 0)
                    html.Write(" " + strExtraAttributes);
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

            /// <summary>
            /// Writes one issue row of eight cells. iIssue is zero-based and is shown plus one, so
            /// the first issue is numbered 1. The description becomes a link formed by putting the
            /// issue number into the help link format; if building it throws, the exception is
            /// recorded and cleared and the plain encoded description stays.
            /// </summary>
            public void Generate(HtmlGenerator html, int iIssue)
            {
                var strDescriptionURL = WebUtility.HtmlEncode(strDescription);
                try
                {
                    strDescriptionURL = "<a href='" + WebUtility.HtmlEncode(string.Format(HelpUtil.LINK_WWW, strNumber)) + "'>" + WebUtility.HtmlEncode(strDescription) + "</a>";
                }
                catch (Exception e)
                {
                    ProjectData.SetProjectError(e);
                    ProjectData.ClearProjectError();
                }

                html.Write("<tr>");

                // Width 10 matches the number column header that IssuesList writes.
                GenerateIssueCol(html, (iIssue + 1).ToString(NumberFormatInfo.CurrentInfo), 10);

                string strTemp;
                // Global issues carry a null section, which gives an empty location cell.
                if (strSection != null && strSection.Length > 0)
                    strTemp = WebUtility.HtmlEncode(strSection);
                else
                    strTemp = "";
                GenerateIssueCol(html, FriendlyType, "nowrap");
                GenerateIssueCol(html, strTemp);
                GenerateIssueCol(html, WebUtility.HtmlEncode(strObjectType));
                GenerateIssueCol(html, WebUtility.HtmlEncode(strObjectName));
                GenerateIssueCol(html, WebUtility.HtmlEncode(strPME));
                GenerateIssueCol(html, strDescriptionURL);
                GenerateIssueCol(html, WebUtility.HtmlEncode(strQty));

                html.WriteLine("</tr>");
            }
            #endregion Members
        }

        /// <summary>
        /// Summary description for IssuesList
        /// </summary>

        [ComVisible(false)]
        private sealed class IssuesList : SortedList
        {
            #region Variables

            /// <summary>
            /// Cached totals, filled by CountIssues the first time NumErrors or NumWarnings is
            /// read.
            /// </summary>
            private int m_cErrors;

            private int m_cWarnings;

            /// <summary>
            /// Once set, the cached totals are returned as they are, so issues added after the
            /// first read are not counted.
            /// </summary>
            private bool m_fIssuesCounted;
            #endregion Variables

            #region Constructors

            public IssuesList()
            {
                m_cErrors = 0;
                m_cWarnings = 0;
                m_fIssuesCounted = false;
            }
            #endregion Constructors

            #region Members

            public int NumErrors
            {
                get
                {
                    if (!m_fIssuesCounted)
                        CountIssues();
                    return m_cErrors;
                }
            }

            public int NumWarnings
            {
                get
                {
                    if (!m_fIssuesCounted)
                        CountIssues();
                    return m_cWarnings;
                }
            }

            private void CountIssues()
            {
                // The flag is set before the loop, so the totals are rebuilt from zero only once.
                m_fIssuesCounted = true;
                m_cErrors = 0;
                m_cWarnings = 0;
                for (var i = 0; i <= Count - 1; i++)
                {
                    var strQty = ((Issue)GetByIndex(i)).strQty;

                    switch (((Issue)GetByIndex(i)).strType)
                    {
                        case "Design":
                            // Each sum is rounded back to an integer, so a fractional Qty such as
                            // 1.5 is rounded into the total.
                            m_cErrors = (int)Math.Round(m_cErrors + Convert.ToDouble(strQty));
                            break;
                        case "Compile":
                            m_cErrors = (int)Math.Round(m_cErrors + Convert.ToDouble(strQty));
                            break;
                        case "Runtime":
                            m_cWarnings = (int)Math.Round(m_cWarnings + Convert.ToDouble(strQty));
                            break;
                        case "Global Error":
                            m_cErrors = (int)Math.Round(m_cErrors + Convert.ToDouble(strQty));
                            break;
                        case "Global Warning":
                            m_cWarnings = (int)Math.Round(m_cWarnings + Convert.ToDouble(strQty));
                            break;
                        case "Global Note":
                            break;
                        case "ToDo":
                            m_cErrors = (int)Math.Round(m_cErrors + Convert.ToDouble(strQty));
                            break;
                        case "Error":
                            m_cErrors = (int)Math.Round(m_cErrors + Convert.ToDouble(strQty));
                            break;
                        default:
                            Dbg.Assert(false, "Unexpected issue type: " + ((Issue)GetByIndex(i)).strType);
                            break;
                    }
                }
            }

            public void DebugPrint()
            {
                Dbg.WriteLine("    Issues:");
                for (var i = 0; i <= Count - 1; i++)
                    Dbg.WriteLine("    " + GetByIndex(i) + " (" + GetKey(i) + ")");
            }

            /// <summary>
            /// Same cell layout as the issue data cells but with the issuehdr class; a negative
            /// width leaves out the width attribute.
            /// </summary>
            private void GenerateIssueHdr(HtmlGenerator html, string strColValue, int xWidth, string strExtraAttributes)
            {
                html.Write("<td ");
                if (xWidth >= 0)
                    html.Write("width=\"" + Convert.ToString(xWidth) + "\" ");
                html.Write("class=\"issuehdr\"");
                if (strExtraAttributes != null && strExtraAttributes.Length > 0)
                    html.Write(" " + strExtraAttributes);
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

            /// <summary>
            /// Writes the nested issue table for one file: a title row, then either a none row or a
            /// header row followed by every issue in sorted order. The choice depends on the
            /// counted errors and warnings, not on the number of issues, so a list holding only
            /// global notes, or only zero quantities, shows the none row.
            /// </summary>
            public void Generate(HtmlGenerator html, string strFileName)
            {
                html.WriteLine("<table width=\"97%\" border=\"1\" bordercolor=\"#dcdcdc\" rules=\"cols\" class=\"issuetable\">");
                html.Write("<tr><td colspan=\"8\" class=\"issuetitle\">");
                // An empty or null name means the global entry, which gets the global title
                // instead of the per-file one.
                if (strFileName != null && strFileName != "")
                {
                    html.Write(UpgradeExtensionResources.GetString("MWZ_UpgradeIssuesForFile1", WebUtility.HtmlEncode(strFileName)));
                }
                else
                {
                    html.Write(UpgradeExtensionResources.GetString("MWZ_GlobalIssues"));
                }
                html.Write("</td></tr>");

                if (NumWarnings + NumErrors == 0)
                {
                    html.WriteLine("<tr><td class=\"issuenone\">" +
                                   UpgradeExtensionResources.GetString("MWZ_None") + "</td></tr>");
                }
                else
                {
                    html.Write("<tr>");

                    // The eight headers match the eight cells Issue.Generate writes and the
                    // colspan of 8 used in the title row.
                    GenerateIssueHdr(html, UpgradeExtensionResources.GetString("MWZ_IssueHdr_Number"), 10);
                    GenerateIssueHdr(html, UpgradeExtensionResources.GetString("MWZ_IssueHdr_Severity"), "nowrap");
                    GenerateIssueHdr(html, UpgradeExtensionResources.GetString("MWZ_IssueHdr_Location"));
                    GenerateIssueHdr(html, UpgradeExtensionResources.GetString("MWZ_IssueHdr_ObjectType"));
                    GenerateIssueHdr(html, UpgradeExtensionResources.GetString("MWZ_IssueHdr_ObjectName"));
                    GenerateIssueHdr(html, UpgradeExtensionResources.GetString("MWZ_IssueHdr_Property"));
                    GenerateIssueHdr(html, UpgradeExtensionResources.GetString("MWZ_IssueHdr_Description"));
                    GenerateIssueHdr(html, UpgradeExtensionResources.GetString("MWZ_IssueHdr_Qty"));

                    html.WriteLine("</tr>");
                    html.Indent();

                    for (var i = 0; i <= Count - 1; i++)
                        ((Issue)GetByIndex(i)).Generate(html, i);

                    html.Outdent();
                }
                html.WriteLine("</table>");
            }
            #endregion Members
        }

        /// <summary>
        /// Summary description for MigrationLog
        /// </summary>

        [ComVisible(false)]
        private sealed class MigrationLog
        {
            #region Variables

            /// <summary>
            /// Settings read from the log, keyed by setting name.
            /// </summary>
            private SettingsList rgSettings;

            private FilesList rgFiles;

            /// <summary>
            /// Set from the log file name with its extension replaced by .vbp, and shown in the
            /// page title and heading.
            /// </summary>
            private string m_strProjectFileName;

            private string m_strProjectFilePath;
            #endregion Variables

            #region Constructors

            public MigrationLog()
            {
                rgSettings = new SettingsList();
                rgFiles = new FilesList();
            }
            #endregion Constructors

            #region Members

            /// <summary>
            /// Loads the whole log into an XPathDocument, with DTD content ignored and no external
            /// resolver, then fills settings, files and global issues in that order. The project
            /// name comes from the log path: for example, C:\logs\Proj.log gives the path C:\logs\
            /// and the name Proj.vbp. A log name without an extension is kept as it is, with no
            /// .vbp added.
            /// </summary>
            public void ReadFromLogfile(string strLogFile)
            {
                var settings = new XmlReaderSettings();
                settings.DtdProcessing = DtdProcessing.Ignore;
                settings.XmlResolver = null;
                XPathDocument document;
                using (var reader = XmlReader.Create(strLogFile, settings))
                {
                    document = new XPathDocument(reader);
                }
                var navigator = document.CreateNavigator();

                // Strip out the full path stuff
                m_strProjectFileName = Path.GetFileName(strLogFile);
                m_strProjectFilePath = strLogFile.Substring(0, strLogFile.Length - m_strProjectFileName.Length);

                // Get the extension
                var strExt = Path.GetExtension(strLogFile);
                if (strExt.Length > 0)
                {
                    m_strProjectFileName = m_strProjectFileName.Substring(0, m_strProjectFileName.Length - strExt.Length);
                    m_strProjectFileName = m_strProjectFileName + ".vbp";
                }

                ReadSettings(navigator);
                ReadFiles(navigator);
                ReadGlobalIssues(navigator);
            }

            /// <summary>
            /// Reads global (non-file-specific) issues from an XML log.  These go into the fileGlobal item within
            /// the MigrationLog itself.
            /// </summary>
            private void ReadGlobalIssues(XPathNavigator navigator)
            {
                // Global issues are added to the global entry after the files, so their reading
                // order continues after any issues placed there while reading files.
                Dbg.WriteLineIf(Dbg.CANREAD, "Reading Global issues...");

                var iteratorIssue = navigator.Select(Const.SELECT_LOG_ALL_GLOBAL_ISSUES);
                while (iteratorIssue.MoveNext())
                {
                    ReadIssue(iteratorIssue.Current, rgFiles.fileGlobal, null);
                }
            }

            /// <summary>
            /// Builds one File per File element, and every element also produces a File object.
            /// Only files with a non-empty OldPath are added to the list and have their children
            /// read; a duplicate OldPath makes the sorted list throw. Section children hold the
            /// file's issues, while Issue children directly under a File go to the global entry.
            /// </summary>
            private void ReadFiles(XPathNavigator navigator)
            {
                Dbg.WriteLineIf(Dbg.CANREAD, "Reading Files");
                var iteratorFile = navigator.Select(Const.SELECT_LOG_ALL_FILES);

                while (iteratorFile.MoveNext())
                {
                    var nFile = iteratorFile.Current;

                    var file = new File();

                    file.strOldPath = ExpectAttribute(nFile, Const.FILE_OLDPATH);
                    file.strNewPath = ExpectAttribute(nFile, Const.FILE_NEWPATH);
                    var strFileType = ExpectAttribute(nFile, Const.FILE_FILETYPE);
                    // A missing attribute only reports through BadLog and leaves an empty string,
                    // so reading continues with defaults.
                    file.Upgraded = ExpectAttribute(nFile, Const.FILE_UPGRADED) == "True";

                    file.FileType = strFileType;

                    Dbg.WriteLineIf(Dbg.CANREAD, "File OldPath=" + file.strOldPath + ", NewPath=" + file.strNewPath + ", FileType=" + strFileType);

                    if (file.strOldPath != "")
                    {
                        rgFiles.Add(file.strOldPath, file);

                        // Read the issues that are inside this file
                        var iteratorSection = nFile.SelectChildren(XPathNodeType.All);
                        while (iteratorSection.MoveNext())
                        {
                            var strNodeType = iteratorSection.Current.Name;
                            if (strNodeType == Const.SECTION)
                            {
                                ReadSection(iteratorSection.Current, file);
                            }
                            else if (strNodeType == Const.ISSUE)
                            {
                                ReadIssue(iteratorSection.Current, rgFiles.fileGlobal, null);
                            }
                            else
                            {
                                BadLog("Expected <Section> or <Issue> on node " + FormatNode(navigator));
                            }
                        }
                    }
                }
            }

            /// <summary>
            /// Every child node of a Section is read as an issue of the given file, and the section
            /// name is stored on each one for sorting and display.
            /// </summary>
            private void ReadSection(XPathNavigator navigator, File file)
            {
                var strSectionName = ExpectAttribute(navigator, "Name");

                Dbg.WriteLineIf(Dbg.CANREAD, "Reading Section: " + strSectionName + "...");
                var iteratorSection = navigator.SelectChildren(XPathNodeType.All);
                while (iteratorSection.MoveNext())
                {
                    ReadIssue(iteratorSection.Current, file, strSectionName);
                }
            }

            /// <summary>
            /// Builds an Issue from the node's attributes and text. Type and Number are expected
            /// and reported when missing; the other attributes default to empty. The reading order
            /// is taken from the target list's count before adding, so it grows by one for each
            /// issue actually added.
            /// </summary>
            private void ReadIssue(XPathNavigator navigator, File file, string strSection)
            {
                Dbg.WriteLineIf(Dbg.CANREAD, "Reading Issue: " + navigator.GetAttribute("Number", ""));
                var issue = new Issue();

                issue.strType = ExpectAttribute(navigator, Const.ISSUE_TYPE);
                issue.strNumber = ExpectAttribute(navigator, Const.ISSUE_NUMBER);
                issue.strObjectType = navigator.GetAttribute(Const.ISSUE_OBJECTTYPE, "");
                issue.strObjectName = navigator.GetAttribute(Const.ISSUE_OBJECTNAME, "");
                issue.strPME = navigator.GetAttribute(Const.ISSUE_PME, "");
                issue.strQty = navigator.GetAttribute(Const.ISSUE_QTY, "");

                issue.strSection = strSection;
                issue.nIssue = file.rgIssues.Count;
                issue.strDescription = navigator.Value;

                if (Dbg.CANREAD)
                    issue.DebugPrint();

                // Issues of type Note are read but not stored, so they never appear in the report
                // and do not move the reading order on.
                if (issue.strType != "Note")
                    file.rgIssues.Add(issue, issue);
            }

            #region Reading logfiles

            /// <summary>
            /// Reads each Setting element's Name and Value. A setting missing either one is
            /// reported and skipped, and a repeated name makes the sorted list throw.
            /// </summary>
            private void ReadSettings(XPathNavigator navigator)
            {
                Dbg.WriteLineIf(Dbg.CANREAD, "Reading settings....");
                var iter = navigator.Select(Const.SELECT_LOG_ALL_SETTINGS);
                while (iter.MoveNext())
                {
                    var nAttr = iter.Current;
                    var strSettingName = nAttr.GetAttribute("Name", "");
                    var strSettingValue = nAttr.GetAttribute("Value", "");
                    Dbg.WriteLineIf(Dbg.CANREAD, "... Name=" + strSettingName + ", Value=" + strSettingValue);
                    if (strSettingName != "" && strSettingValue != "")
                        rgSettings.Add(strSettingName, strSettingValue);
                    else
                        BadLog("<Setting> tag does not contain both Name and Value attributes - Value=\"" + strSettingValue +
                               "\", Name=\"" + strSettingName + "\"");
                }
            }

            /// <summary>
            /// Dump everything to Debug output
            /// </summary>
            public void DebugPrint()
            {
                rgSettings.DebugPrint();
                rgFiles.DebugPrint();

                Dbg.WriteLine("  Global issues:");
                rgFiles.fileGlobal.rgIssues.DebugPrint();
            }

            #endregion

            #endregion Members

            #region Error processing

            /// <summary>
            /// Reports a malformed log through Dbg.Fail and returns, so parsing carries on past the
            /// bad node.
            /// </summary>
            private void BadLog(string strMsg)
            {
                Dbg.Fail("Logfile is corrupt or contains format errors: " + strMsg);
            }

            /// <summary>
            /// GetAttribute returns an empty string for a missing attribute; that empty string is
            /// returned after the report, so callers keep empty values.
            /// </summary>
            private string ExpectAttribute(XPathNavigator navigator, string strAttribute)
            {
                var str = navigator.GetAttribute(strAttribute, "");
                if (str == "")
                {
                    BadLog("Could not find attribute " + strAttribute + " on node " + FormatNode(navigator));
                }
                return str;
            }

            /// <summary>
            /// Formats a node as its quoted name followed by its text value in parentheses, for use
            /// in log error messages.
            /// </summary>
            private string FormatNode(XPathNavigator navigator)
            {
                var strValue = "";
                if (navigator.Value != null)
                    strValue = "(" + navigator.Value + ")";
                else
                    strValue = "";

                return ("\"" + navigator.Name + "\"" + strValue);
            }

            #endregion Error processing

            #region Generating reports

            /// <summary>
            /// Writes the page head (charset meta tag, stylesheet link into the support folder,
            /// title and script) and opens the body with the heading and a generation timestamp in
            /// the current culture's general short format. It leaves the html and body levels
            /// indented; GenerateTrailer removes both.
            /// </summary>
            private void GenerateHeader(HtmlGenerator html)
            {
                html.WriteLine("<html>");
                html.Indent();
                html.WriteLine("<head>");
                html.Indent();
                html.WriteLine("<META HTTP-EQUIV=\"Content-Type\" content=\"text/html; charset=utf-8\">");
                html.WriteLine("<link rel=\"stylesheet\" href=\"" + Const.SUPPORT_DIR + "\\" + Const.SUPPORT_FILE_CSS + "\">");

                // Title
                html.WriteLine("<title>" + UpgradeExtensionResources.GetString("MWZ_HTML_Title1", WebUtility.HtmlEncode(m_strProjectFileName)) + "</title>");
                html.WriteLine();

                // Codigo JavaScript
                html.WriteLine(Const.HTML_CODE_SCRIPT);

                html.Outdent();
                html.WriteLine("</head>");

                // Inicio del BODY
                html.WriteLine(Const.HTML_CODE_BODY);
                html.Indent();

                // Encabezado
                html.WriteLine("<h1>" + UpgradeExtensionResources.GetString("MWZ_HTML_H1_1", WebUtility.HtmlEncode(m_strProjectFileName)) + "</h1>");
                html.WriteLine();

                html.WriteLine("<p><span class=\"note\" id=\"startTime\">");
                html.WriteLine("<b>" + UpgradeExtensionResources.GetString("MWZ_Summary_Time") + "  </b>" + System.DateTime.Now.ToString("g", CultureInfo.CurrentCulture) + "<br>");
                html.WriteLine("</span></p>");
            }

            /// <summary>
            /// Writes an empty paragraph styled with the help class.
            /// </summary>
            private void GenerateTroubleshootingLink(HtmlGenerator html)
            {
                html.WriteLine("<p class=\"help\">");
                html.Indent();
                html.Outdent();
                html.WriteLine("</p>");
            }

            /// <summary>
            /// Adds one more indent level around the settings table, on top of the levels
            /// SettingsList adds itself.
            /// </summary>
            private void GenerateSettings(HtmlGenerator html)
            {
                html.Indent();
                rgSettings.Generate(html);
                html.Outdent();
            }

            /// <summary>
            /// Removes the two indent levels opened in GenerateHeader and closes the body and html
            /// elements, bringing the depth back to zero for the final check.
            /// </summary>
            private void GenerateTrailer(HtmlGenerator html)
            {
                html.Outdent();
                html.WriteLine("</body>");
                html.Outdent();
                html.WriteLine("</html>");
            }

            /// <summary>
            /// Replaces any existing report file and writes the whole page as UTF-8 with a byte
            /// order mark. The order is header, file table, help paragraph, settings and trailer,
            /// and the indent depth must be zero at the end. The writer is closed here, which
            /// flushes the page to disk.
            /// </summary>
            public void Generate(string strFileName)
            {
                if (System.IO.File.Exists(strFileName))
                {
                    System.IO.File.Delete(strFileName);
                }

                TextWriter writer = new StreamWriter(strFileName, false, new UTF8Encoding(true));
                if (writer.Encoding is UTF8Encoding)
                {
                    Dbg.Assert(((UTF8Encoding)writer.Encoding).GetPreamble().Length == 3, "UTF-8 encoding should have a preamble");
                }
                else
                {
                    Dbg.Fail("Default for the textwriter should be UTF-8");
                }
                // EncodingName is the display name of the encoding, used here only as an extra
                // check of the chosen encoding.
                Dbg.Assert(writer.Encoding.EncodingName == "Unicode (UTF-8)", "Default for the textwriter should be UTF-8");

                var html = new HtmlGenerator(writer);
                GenerateHeader(html);
                rgFiles.Generate(html);
                GenerateTroubleshootingLink(html);
                GenerateSettings(html);
                GenerateTrailer(html);
                html.AssertIndentAtLeft();

                writer.Close();
            }
            #endregion Generating reports
        }
        #endregion
    }
}
