/*
 * Rebuilds one migrated ASP page as an ASP.NET page in VB or C#. It loads a table of HTML
 * fragments keyed by marker lines and reads the converted code. A chain of string passes then puts
 * fragments back at their markers and moves script-block code to its HTML-side markers. They also
 * insert class bodies read from sibling files, cut include-file code out into separate outputs,
 * prepend import and page directives, and turn localized warning patterns into comments. doTask
 * must run first, because it sets the task IO, the source-file object and the fragment and include
 * tables that most passes read. The keepMarkup option picks one of two pipelines that share
 * helpers but order them differently.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using com.pridalin.freedom.common.migration.framework.api;
using com.pridalin.freedom.common.migration.apitask;
using System.IO;
using com.pridalin.freedom.util;
using System.Text.RegularExpressions;
using ZenleTia.Asp2Net.Kernel;
using Zenletia.VBUpgrade;
using Utils = com.pridalin.freedom.util.Utils;
using System.Linq;
using System.Reflection;
using Microsoft.Win32;

namespace ZenleTia.Asp2Net.Tasks
{
    /// <summary>
    /// Per-file task. The constructor fixes the target language, the markup option and the warning
    /// patterns once. Each doTask call then rebuilds the file named by its task IO. Most helpers
    /// are string-in, string-out passes, and their order matters because later passes look for
    /// markers and tags left by earlier ones.
    /// </summary>
    public class ASPRebuildTask : com.pridalin.freedom.common.migration.apitask.AbstractTask
    {
        /**Constants for C#*/
        private static readonly string csharpFunctionExpression= @"((?:(?:private|public)\s+)(?:\w+\S+)(?:.+\(.*\){?))";
        /// <summary>
        /// In VB mode only Sub headers with a parenthesised list match, so a Function header is not
        /// picked up. The C# pattern asks for private or public, a type word and a parenthesised
        /// list, with an optional opening brace.
        /// </summary>
        private static readonly string vbFunctionExpression = @"(?:Sub\s+)(?:\w+\s*)(?:\(.*\))";
        /**Constant for scriptlest used to contain functions*/
        private static readonly string scriptExpression = @"(?:<script.*>).*(?:</script>)";
        /**Constants for variable declaration expressions*/
        private static readonly string csharpDeclarationExpression = @"(?:[\s][\w|\.]+(?:\[[\s|,]*\])?[\s]*){2}(?:(?:=.+)?;)";
        /// <summary>
        /// Matches a VB declaration such as Dim total As Integer = 0 or Dim names() As String: Dim,
        /// a name with optional parentheses, As, a dotted type name and an optional initializer
        /// running to the end of the line.
        /// </summary>
        private static readonly string vbDeclarationExpression = @"(?:Dim\s+)(?:\w+(?:\(.*\))?\s+)As\s+[\w|\.]+\s*(?:=.+)?";

        /// <summary>
        /// Lazy match from &lt; plus a word to the nearest &gt;, so each match is one tag; used to
        /// tell whether a declaration's text sits inside an HTML tag.
        /// </summary>
        private static readonly string HTMLTag = @"(?:<)[\w]+.*?(?:>)";
        /// <summary>
        /// Lazy match of a single server block from &lt;% to the nearest %&gt;; callers add
        /// Singleline so a block may span lines.
        /// </summary>
        private static readonly string MarkupExpression = @"(?:<%).*?(?:%>)";

        /// <summary>
        /// Include-file code found outside the declaration region, keyed by lowercased file name.
        /// Repeated blocks for one key are appended in order, and each entry becomes one .rebuilt
        /// output.
        /// </summary>
        private Hashtable includeFiles;
        /// <summary>
        /// Include-file code found inside the declaration marks. MergeIncludeFiles wraps it and
        /// puts it in front of the matching includeFiles entry before saving.
        /// </summary>
        private Hashtable includeFilesScript;
        /// <summary>
        /// Set by doTask. Later passes use it to derive sibling paths (.vbmigrated and class files)
        /// from the input URL and to reach the original source.
        /// </summary>
        private TaskIO taskIO;
        /// <summary>
        /// Source-file record for the page being rebuilt, looked up in doTask. RelocateTagedCode
        /// reads whether it is a VB file and whether it is used as an include file.
        /// </summary>
        private SourceFile fileObject;
        /// <summary>
        /// Picks the header pattern for the target language on each read, so FixOpenMarkups follows
        /// the language chosen in the constructor.
        /// </summary>
        private string functionExpression
        {
            get
            {
                return generatingCS ? csharpFunctionExpression:vbFunctionExpression;
            }
        }        
        /// <summary>
        /// Same switch as functionExpression, for the declaration pattern used by
        /// correctVariableDeclarationExpression.
        /// </summary>
        private string declarationExpression
        {
            get
            {
                return generatingCS ? csharpDeclarationExpression : vbDeclarationExpression;
            }
        }
       
        /// <summary>
        /// Maps each marker line, trailing newline included, to the HTML text that followed it in
        /// the html-parts input. Lookups must append that newline, because a marker is found only
        /// by its exact text.
        /// </summary>
        private Hashtable htmlPartsTable = new Hashtable();        
        /// <summary>
        /// Built once from localized strings in the constructor and applied by FixEWIs to the
        /// finished page.
        /// </summary>
        private Regex reEWI1020;
        private Regex reEWI1021;
        private Regex reEWI1022;
        private Regex reEWI1023;
        /// <summary>
        /// Holds C# or VB. It goes verbatim into the Page directive and into the script tags built
        /// from HTML_BEGIN_SCRIPT.
        /// </summary>
        private string targetLanguage;
        private bool generatingCS;
        /// <summary>
        /// True when the MaintainMarkup feature is on. It selects processCodeMarkup over
        /// processCode and changes how script code, include files and render text are emitted.
        /// </summary>
        private bool keepMarkup;
        /// <summary>
        /// ASP_TAGS leaves the relocation table empty, so RelocateTagedCode only rewrites the class
        /// markers. HTML_TAGS also pulls tagged script blocks out and puts their code back at the
        /// HTML-side markers.
        /// </summary>
        private enum TAG_TYPE
        {
            ASP_TAGS,
            HTML_TAGS
        }
        /**
         * Array for searching for ASP's Global Object in ASP-Embedded Code to append its object's qualifiers accordingly.
         */
        public static readonly string[] GLOBALOBJ_WORDS = { "response", "server", "request", "application", "session" };
        /**
        * Array That defines characters to append before each object qualifier found.
        * Remember they follow the single position styled order as the object words above.
        */
        public static readonly string[] GLOBALOBJ_PREFFIX = {  
	                                         "HttpContext.Current.",// + "response"
	                                         "HttpContext.Current.",	// +  "server" 
	                                         "HttpContext.Current.",	// +  "request"
	                                         "HttpContext.Current.",	// +  "application"
	                                         "HttpContext.Current."	// +  "session"
                                          };

        /// <summary>
        /// Compiles the four warning patterns and reads the language and markup settings from the
        /// shared context, once per task instance.
        /// </summary>
        public ASPRebuildTask()
        {
            // The 1020 pattern is formatted with the named groups type and lib, and the 1022
            // pattern with name, so the evaluators in FixEWIs can read those pieces from each hit.
            // All four patterns match without regard to case.
            reEWI1020 = new Regex(Context.Instance().LocManager.LoadString("EWI_1020_REGEXP",
                        "(?<type>.*?)", "(?<lib>.*?)"), RegexOptions.IgnoreCase);
            reEWI1021 = new Regex(Context.Instance().LocManager.LoadString("EWI_1021_REGEXP"), RegexOptions.IgnoreCase);
            reEWI1022 = new Regex(Context.Instance().LocManager.LoadString("EWI_1022_REGEXP",
                        "(?<name>.*?)"), RegexOptions.IgnoreCase);
            reEWI1023 = new Regex(Context.Instance().LocManager.LoadString("EWI_1023_REGEXP"), RegexOptions.IgnoreCase);
            // The language is fixed here for the life of the task; every pass that chooses between
            // C# and VB syntax reads generatingCS.
            generatingCS = Context.Instance().GeneratingCS;
            targetLanguage = generatingCS ? "C#" : "VB";
            string options = (string)Context.Instance().GetMigrationProperty("UPGRADE_OPTION");
            // The options string is loaded into the shared wrapper before the feature query below,
            // which reads the loaded rules.
            UpgradeOptionsWrapper.Instance().Reload(options);
            UpgradeOptionsWrapper.Instance().GetActiveRules();
            keepMarkup = UpgradeOptionsWrapper.Instance().IsFeatureEnabled("ASP/ASPMarkup/MaintainMarkup");
        } 

        /**
	     * doTask: Method that contain the implemnetation for the task.
	     *
	     */
        public override void doTask(MigrationSystem mSystem, TaskResources tResources)
        {
            // Adds DoResolve to assembly resolution for the current domain. Each doTask call adds
            // one more subscription of the same handler.
            System.AppDomain.CurrentDomain.AssemblyResolve += new ResolveEventHandler(DoResolve);
            this.taskIO = tResources.TaskIO;
            // The log section and the progress message use the original file's path rather than
            // the task's working copy.
            string inputFile = Context.Instance().GetOriginalFilePath(tResources.TaskIO.getInputURL().LocalPath);
            Context.Instance().Log.SetFileSection(inputFile);
            Context.Instance().Log.SetSection(LogConstants.STATIC_BLOCK);
            string originalFile = Context.Instance().GetOriginalRelativeFilePath(tResources.TaskIO.getInputURL().LocalPath);
            sendEvent(new ProgressTaskEvent(this, Context.Instance().LocManager.LoadString("TASK_INIT_ASP_REBUILD", originalFile)));
            // Both include tables start empty for each file, so include code collected from one
            // page is never saved with the next.
            includeFilesScript = new Hashtable();
            includeFiles = new Hashtable();
            // Must be set before rebuilding, since RelocateTagedCode and GetImportList read this
            // object.
            this.fileObject = Context.Instance().GetSourceFileObject(inputFile);
            this.htmlPartsTable.Clear();
            // The fragment table has to be filled before rebuildFile, because the marker evaluator
            // looks every marker number up there.
            loadHtmlParts(taskIO.getBufferedReader(taskIO.getInputURL("html-parts")), tResources.RunInfo.debugLow());
            StreamWriter resultFile = taskIO.getBufferedWriter("rebuilt-file");
            rebuildFile(taskIO, resultFile, inputFile, tResources);
            resultFile.Close();
        }

        /**
	     * loadHtmlParts: load the .html-parts task generated file
	     * This file contains the HTML fragment code picked up by the .html-parts Task
	     * All the HTML-Embedded code is alredy tagged with the ---%>HTML-PART-+tag+</--.
	     * These Html-parts are splitted from.
	     */
        private void loadHtmlParts(StreamReader inStream, bool isDebugOn)
        {
            // Splits the html-parts text into pieces. Each piece starts at a dynamic or static
            // HTML marker line and runs up to the next marker of either kind or to the end of the
            // text. The marker line, newline included, is the key and the text after it is the
            // value. Example with marker prefixes A and B: A7, newline, <p>x</p>, newline, B8,
            // newline, <hr> gives key A7 with value <p>x</p> plus newline, and key B8 with value
            // <hr>. The loop stops once neither marker kind is left.
            int cnt = 0;
            int htmlBegin = 0;
            int staticHtmlBegin = 0;
            string codeopen;
            string code = Utils.loadString(inStream);
            while (cnt >= 0)
            {
                // Both marker kinds are searched on each pass. The earlier of the two found
                // positions is taken, and -1 for both ends the loop.
                staticHtmlBegin = code.IndexOf(TasksConstants.FormatVBComment(TasksConstants.ASP_HTML_STATIC_TAG));
                htmlBegin = code.IndexOf(TasksConstants.FormatVBComment(TasksConstants.ASP_HTML_TAG));
                if (htmlBegin >= 0)
                {
                    if ((staticHtmlBegin < 0) || (htmlBegin < staticHtmlBegin))
                        cnt = htmlBegin;
                    else
                        cnt = staticHtmlBegin;
                }
                else
                    cnt = staticHtmlBegin;
                if (cnt >= 0)
                {
                    // The key length comes from the first newline in the whole remaining buffer,
                    // so the key is exactly the marker line when the marker starts the buffer.
                    // After each pass the buffer does start at the next marker, because the
                    // previous part is cut right up to it.
                    codeopen = code.Substring(cnt, code.IndexOf("\n") + 1);
                    cnt += codeopen.Length;
                    code = code.Substring(cnt);
                    string htmlPart;
                    // endIndexOf returns the text length when a marker kind is absent, so each
                    // candidate runs to the next marker of its own kind or to the end. The shorter
                    // candidate stops at the nearest marker. Example: the next static marker at 40
                    // and the next dynamic marker at 12 give a 12-character part.
                    string staticHtmlTag = code.Substring(0, endIndexOf(code, TasksConstants.FormatVBComment(TasksConstants.ASP_HTML_STATIC_TAG)));
                    string htmlTag = code.Substring(0, endIndexOf(code, TasksConstants.FormatVBComment(TasksConstants.ASP_HTML_TAG)));
                    if ((staticHtmlTag.Length < htmlTag.Length))
                        htmlPart = staticHtmlTag;
                    else
                        htmlPart = htmlTag;
                    // Dropping the part leaves the buffer starting at the next marker, which keeps
                    // the key computation exact on the following pass.
                    code = code.Substring(htmlPart.Length);
                    // A repeated marker line keeps only its last part.
                    if (htmlPartsTable.ContainsKey(codeopen))
                        htmlPartsTable.Remove(codeopen);
                    htmlPartsTable.Add(codeopen, htmlPart);
                }
            }
            inStream.Close();
        }

        /**
	     * rebuildFile: This is the file that contains the actual logic for putting together all pieces
	     * The file (.vb) previously converted by the File classifier.
	     */
        public virtual void rebuildFile(TaskIO taskIO, StreamWriter outStream, string fileName, TaskResources tResources)
        {
            // Reads the whole converted code from the task's default input before any pass runs.
            StreamReader inStream = taskIO.getBufferedReader();
            string code = Utils.loadString(inStream);
            inStream.Close();
            
            // The two pipelines are alternatives; each returns the full page text that the warning
            // pass and the writer take.
            code =  keepMarkup ? processCodeMarkup(code, fileName, tResources) 
                               : processCode(code, fileName, tResources);
            
            // Warning patterns are replaced last, after every other pass has settled the page
            // text.
            code = FixEWIs(code);
            outStream.Write(code);

        }
        /**
         * processCode: the real rebuilt code is contained here.
         * this is the final step in the rebuilding procesor process.
         * this method is used for later changes, and can be checked for proper code generation
         */
        private string processCodeMarkup(string code, string fileName, TaskResources tResources)
        {
            // Markup-keeping pipeline. It rewrites class markers, unwraps support calls, restores
            // HTML fragments, repairs server-block openers and closers, extracts include files,
            // moves script code and places classes. A second unwrap-and-restore round then handles
            // text brought in by relocation. It ends with declarations, imports, the Page
            // directive and a realignment against the original file.
            Regex replacementRegexp = new Regex(@"\n?[ \f\r\t\v]*" + TasksConstants.FormatComment(TasksConstants.ASP_HTML_REGEXP_TAG) +
               @"(?<number>\d+)(?<render>:Render)?" + (generatingCS ? @"[ ]?[\n;]" : @"\n"), RegexOptions.IgnoreCase | RegexOptions.Multiline);
            // The pattern takes an optional newline and horizontal space, the HTML marker comment,
            // its number and an optional :Render flag. In VB a newline follows; in C# an optional
            // space and then a newline or semicolon. Example: a marker followed by 12:Render and a
            // newline yields number 12 with render set, and the whole match, indent included, is
            // swapped for fragment 12.
            MatchEvaluator evaluator = new MatchEvaluator(this.HTMLMarksMatchEvaluator);//Repaces VB-HTML_TAG for real tag
            string resultCode = code;

            //Removes the Markup Marks inside of the markup tags to avoid repeatitons
            resultCode = removeInnecesaryMarkupMarksAndTags(resultCode);
            
            // With ASP_TAGS no blocks are pulled out; this call only turns the begin and end class
            // markers into class syntax.
            resultCode = RelocateTagedCode(resultCode, TAG_TYPE.ASP_TAGS);

            // Support calls are unwrapped before marker replacement, so markers carried in the
            // code after each call are in plain form when the marker regex runs.
            resultCode = RemoveTemporarySupportFunctions(resultCode);
            // Each marker hit becomes its stored fragment through HTMLMarksMatchEvaluator.
            resultCode = replacementRegexp.Replace(resultCode, evaluator);

            
            // The first open-markup pass also checks function headers outside script-declaration
            // blocks. It then closes blocks that are still open before HTML lines.
            resultCode = FixOpenMarkups(resultCode, true);//STEP 1.5 LOOK For and tag not included inside markup             
            // Include blocks are cut out here and, unless includes go to modules, written as
            // separate files right away.
            resultCode = generateIncludedFiles(resultCode, tResources);
            // Merges server blocks that the previous passes left side by side.
            resultCode = unifyNearMarkup(resultCode);
            // Meta tags declaring a unicode charset are switched to UTF-8 before expression tags
            // are reworked.
            resultCode = CorrectMetaTagHTTPEquivCharset(resultCode);
            // Expression blocks holding statements become statement blocks that write out their
            // last expression.
            resultCode = CorrectExpressionTags(resultCode);            

            // Script blocks are now pulled out, and their code is put at the matching HTML-side
            // markers. The fragments restored above supply those markers.
            resultCode = RelocateTagedCode(resultCode, TAG_TYPE.HTML_TAGS);

            // Class bodies read from sibling files replace their markers, and the import text of
            // the last class file read is prepended.
            resultCode = PlaceClasses(resultCode);
            //STEP 4 Place the temporary function in web's code            
            resultCode = RemoveTemporarySupportFunctions(resultCode);
           
            // Second marker restore, for markers that arrived with relocated script code or class
            // bodies.
            resultCode = replacementRegexp.Replace(resultCode, evaluator);

            // Also prepends <% to the whole text; the open-markup pass right after closes that
            // block before the first HTML line.
            resultCode = correctVariableDeclarationExpression(resultCode, false);
            // Second open-markup pass, without the function-header check.
            resultCode = FixOpenMarkups(resultCode, false);//STEP 1.5 LOOK For and tag not included inside markup

            // Moves a comment that opens an expression block into a block of its own.
            resultCode = CleanScriptletExpressions(resultCode);
            resultCode = unifyNearMarkup(resultCode);
            //STEP 6 Clean spaces and uninesessary open markup
            resultCode = SaveImportListforConfig(resultCode, GetImportList(taskIO.getInputURL().LocalPath.Substring(0,
                                        taskIO.getInputURL().LocalPath.LastIndexOf(".")) + ".vbmigrated"), tResources);
            // Drops empty server blocks, leftover declaration markers and empty script tags
            // created by the passes above.
            resultCode = removeEmptyTags(resultCode);
            //STEP 7 Include tags in missed places
            if (htmlPartsTable.ContainsKey(TasksConstants.FormatVBComment(TasksConstants.ASP_PAGE_HTML_TAG) + "\n"))
            {
                // A stored page-directive fragment goes at the very top, ahead of the imports.
                string tagHtmlDirective = (string)htmlPartsTable[TasksConstants.FormatVBComment(TasksConstants.ASP_PAGE_HTML_TAG) + "\n"];
                resultCode = tagHtmlDirective + resultCode;
            }
            // Adds a Page directive only when the text lacks one and holds a code line.
            resultCode = IncludePageTag(resultCode); 
            // Passing an empty name makes the realignment read the page's own original source.
            resultCode = CorrectSpacesAndIncludesLocation(resultCode, "");//STEP 8 corrects Instertes spaces to beauty code            
            return resultCode;
        }

        /// <summary>
        /// Opens a server block right after the page directives, or at the very start when there
        /// are none. The pattern is greedy and Singleline, so a single match runs from the first
        /// &lt;%@ to the last %&gt; in the text, and the opener lands after that last %&gt;.
        /// </summary>
        private string firtsOpenMarkup (string code)
        {
            Regex tagSearcher = new Regex(@"(<%@.+%>)", RegexOptions.Singleline | RegexOptions.IgnoreCase);
            MatchCollection directives = tagSearcher.Matches(code);
            if (directives.Count == 0)
            {
                code = code.Insert(0, "\n<%\n");
            }
            else
            {
                code = code.Insert(directives[directives.Count - 1].Index + directives[directives.Count - 1].Length, "\n<%\n");
            }
            return code;
        }

        /// <summary>
        /// Joins a server block to the next one when only whitespace separates them, replacing the
        /// %&gt; ... &lt;% gap with one newline. A gap preceded by a double quote is left alone,
        /// and so is one followed by =, which keeps expression blocks separate. Example: x = 1
        /// %&gt;, newline, &lt;% y = 2 becomes x = 1, newline, y = 2.
        /// </summary>
        private string unifyNearMarkup(string resultCode)
        {
            string pattern = @"(?<!"")" +
                             @"(?:%>\s*<%)(?:\s*<%)?(?!=)";                            

            Regex markupDirective = new Regex(pattern, RegexOptions.Singleline | RegexOptions.IgnoreCase);
            resultCode = markupDirective.Replace(resultCode, "\n");
            return resultCode;
        }
        /// <summary>
        /// Prepends a Page directive for the target language when none is present and the text has
        /// real code. Real code is the first line that is not blank, not inside a JScript script
        /// block, does not start with // or a single quote, and is not a bare &lt;% or %&gt;. A
        /// page made only of comments, markers or JScript gets no directive.
        /// </summary>
        private string IncludePageTag(string resultCode)
        {
            // Singleline with a greedy .* means any <%@ page language = followed somewhere later
            // by %> counts as already present.
            Regex tagSearcher = new Regex(@"(<%@\s*page\s*language\s*=\s*""?.*""?.*%>)"
                                        , RegexOptions.Singleline | RegexOptions.IgnoreCase);
            if (!tagSearcher.Match(resultCode).Success)
            {
                StringReader sr = new StringReader(resultCode);
                string line = null;

                // This file contains code written in JScript.
                bool writtenInJScript = false;

                while ((line = sr.ReadLine()) != null)
                {
                    // Ignore blank lines.
                    if (line.Trim().Length != 0)
                    {
                        // File starts with the code block <script language = "jscript" runat="server">, skipping this.
                        if (!writtenInJScript && line.ToLower().Contains("language=jscript"))
                        {
                            // A line containing language=jscript, lowercased and without spaces
                            // around the equals sign, starts a block whose lines are skipped until
                            // a line containing </script>.
                            writtenInJScript = true;
                            continue;
                        }
                        else
                        {
                            // End of code block.
                            if (line.Contains("</script>"))
                            {
                                writtenInJScript = false;
                                continue;
                            }

                            // No JScript code, so evaluating if the line contains code.
                            if (!writtenInJScript && !line.StartsWith("//") && !line.StartsWith("'") && line != "<%" && line != "%>")
                            {
                                // The directive always goes to position 0, not before the line
                                // found; that line only proves the text has code.
                                resultCode = resultCode.Insert(0, "<%@ Page Language =\"" + targetLanguage + "\"%>\n");
                                break;
                            }
                        }
                    }
                }
            }
            return resultCode;
        }

        /**
         * removeInnecesaryMarkupMarksAndTags
         * 
         * Removes a suplied regexp pattern, deleting whitespaces and adding NL.
        */
        private string removeInnecesaryMarkupMarksAndTags(string resultCode)
        {
            // Case-sensitive and greedy to the last > on the line, so the whole DOCTYPE tag is
            // removed.
            Regex removeDoctype = new Regex(@"<!DOCTYPE .*>");

            // Only the first fragment containing DOCTYPE is edited. The break right after the
            // write matters: changing a Hashtable entry invalidates its enumerator, and another
            // MoveNext would throw.
            foreach (DictionaryEntry de in htmlPartsTable)
            {
                if (((string)de.Value).Contains("DOCTYPE"))
                {
                    htmlPartsTable[de.Key] = removeDoctype.Replace((string)de.Value, "");
                    break;
                }
            }

            // The formatted declaration begin and end marks, and the script code tag numbered 0,
            // are removed outright.
            resultCode = resultCode.Replace(TasksConstants.FormatComment(TasksConstants.DECLARATION_END_MARK), "");
            resultCode = resultCode.Replace(TasksConstants.FormatComment(TasksConstants.DECLARATION_BEGIN_MARK), "");
            resultCode = resultCode.Replace(TasksConstants.FormatComment(TasksConstants.HTML_SCRIPT_CODE_TAG) + "0", "");
            return resultCode;
        }

        /// <summary>
        /// Checks each declaration matching the language's pattern against the script blocks and
        /// &lt;% %&gt; blocks of the text. A declaration whose text appears in some block but which
        /// lies before the first block is removed. With secondTime false, as in the call from
        /// processCodeMarkup, the other branch only looks for a target block and changes nothing.
        /// The result always gets &lt;% and a newline in front.
        /// </summary>
        private string correctVariableDeclarationExpression(string resultCode, bool secondTime)
        {
            string code = resultCode;
            List<Match> markups = new List<Match>();
            // Blocks are collected from the text as it was on entry, and removals below do not
            // refresh these positions.
            Regex regexp = new Regex(scriptExpression, RegexOptions.Singleline | RegexOptions.IgnoreCase);
            Match matches = regexp.Match(code);

            addMatchesToList(markups, matches);

            regexp = new Regex(MarkupExpression, RegexOptions.Singleline | RegexOptions.IgnoreCase);
            matches = regexp.Match(code);

            addMatchesToList(markups, matches);

            List<Match> tags = new List<Match>();
            addMatchesToList(tags, new Regex(HTMLTag, RegexOptions.Singleline | RegexOptions.IgnoreCase).Match(resultCode));
            
            regexp = new Regex(declarationExpression);
            matches = regexp.Match(code);
            while (matches.Success)
            {
                // A declaration counts as inside a block when its matched text occurs anywhere in
                // a block's text, not by position.
                if (markups.Where(match => match.Value.Contains(matches.Value)).Count() == 0)
                {
                    Match prev = null;
                    // The text before any > is checked against the HTML tags. When no tag holds
                    // it, the first script block containing the declared name is searched for. The
                    // name is the second word of the match: for Dim total As Integer it is total.
                    if (tags.FirstOrDefault(match => match.Value.Contains(matches.Value.Split('>')[0])) == null)
                    {
                        prev = markups.FirstOrDefault(match => match.Value.Contains("script") && 
                                               match.Value.Contains(new Regex(@"[\w]+").Match(matches.Value).NextMatch().Value));
                    }
                    if (prev == null && secondTime)
                    {                        
                        // In the second-time branch the target is the first <% block containing
                        // the second space-separated token. The declaration is copied just after
                        // that block's <% and then removed from where it was.
                        prev = markups.FirstOrDefault(match => match.Value.Contains("<%") && 
                                               match.Value.Contains(matches.Value.Split(' ')[1]));                        
                     
                        code = code.Insert(prev.Index + prev.Value.IndexOf('<') + 2, "\n " + matches.Value);
                        code = code.Remove(matches.Index, matches.Value.Length);

                    }
                   
                }
                else if (markups.Where(match => match.Index < matches.Index).Count() == 0)
                {
                    // Reached when the declaration's text also appears inside some block but no
                    // block starts before it.
                    code = code.Remove(matches.Index, matches.Value.Length);
                }
                
                matches = matches.NextMatch();
            }
            return "<%\n" + code;
        }

        /// <summary>
        /// Follows the NextMatch chain from the given match and adds each successful match in
        /// order; an unsuccessful start adds nothing.
        /// </summary>
        private void addMatchesToList(List<Match> matchList, Match matches)
        {
            while (matches.Success)
            {
                matchList.Add(matches);
                matches = matches.NextMatch();
            }               
        }

        /** processCode: the real rebuilt code is contained here.
         * this is the final step in the rebuilding procesor process.
         * this method is used for later changes, and can be checked for proper code generation
         */
        private string processCode(string code, string fileName, TaskResources tResources)
        {
            // Pipeline used when markup is not kept. It uses the same marker regex and first
            // passes as the markup pipeline, then does empty-tag cleanup, include extraction and
            // conversion of the declaration region into script tags. Unlike processCodeMarkup, it
            // adds no Page directive and does no realignment against the original file.
            Regex replacementRegexp = new Regex(@"\n?[ \f\r\t\v]*" + TasksConstants.FormatComment(TasksConstants.ASP_HTML_REGEXP_TAG) +
                @"(?<number>\d+)(?<render>:Render)?" + (generatingCS ? @"[ ]?[\n;]" : @"\n"), RegexOptions.IgnoreCase | RegexOptions.Multiline);
            MatchEvaluator evaluator = new MatchEvaluator(this.HTMLMarksMatchEvaluator);//Repaces VB-HTML_TAG for real tag
            string resultCode = code;
            resultCode = RelocateTagedCode(resultCode, TAG_TYPE.ASP_TAGS);
            resultCode = RemoveTemporarySupportFunctions(resultCode);
            resultCode = replacementRegexp.Replace(resultCode, evaluator);
            //STEP 2 Reorder Expression Tags
            resultCode = CorrectMetaTagHTTPEquivCharset(resultCode);
            resultCode = CorrectExpressionTags(resultCode);

            //STEP 3 Relocated HTML TAGS            
            resultCode = RelocateTagedCode(resultCode, TAG_TYPE.HTML_TAGS);

            resultCode = PlaceClasses(resultCode);
            //STEP 4 Place the temporary function in web's code            
            resultCode = RemoveTemporarySupportFunctions(resultCode);
            // Second restore, for markers brought in by relocation and class placement.
            resultCode = replacementRegexp.Replace(resultCode, evaluator);
            resultCode = removeEmptyTags(resultCode);
            resultCode = CleanScriptletExpressions(resultCode);
            resultCode= generateIncludedFiles(resultCode, tResources);
            // Runs after include extraction, which uses the declaration marks to decide which
            // include code is script-side; this pass replaces those marks.
            resultCode = PlaceDeclarationIntoScriptTags(resultCode);
            //STEP 6 Clean spaces and uninesessary open markup
            resultCode = SaveImportListforConfig(resultCode, GetImportList(taskIO.getInputURL().LocalPath.Substring(0,
                                        taskIO.getInputURL().LocalPath.LastIndexOf(".")) + ".vbmigrated"), tResources);

            
            // STEP 7 Include tags in missed places
            if (htmlPartsTable.ContainsKey(TasksConstants.FormatVBComment(TasksConstants.ASP_PAGE_HTML_TAG) + "\n"))
            {
                string tagHtmlDirective = (string)htmlPartsTable[TasksConstants.FormatVBComment(TasksConstants.ASP_PAGE_HTML_TAG) + "\n"];
                resultCode = tagHtmlDirective + resultCode;
            }
            return resultCode;
        }

        /// <summary>
        /// Walks the rebuilt text and the original source line by line together, keeping the
        /// original's blank-line layout and putting include directives back where they stood.
        /// Original include lines are first written as // comments and queued. When the rebuilt
        /// text reaches an include line, that line replaces the oldest queued comment.
        /// </summary>
        private string CorrectSpacesAndIncludesLocation(string code, string fileName = "")
        {
            string filePath;
            // An empty name means the page's own original file; MarkupVBFileCode passes an include
            // file's name instead.
            if (fileName != string.Empty)
            {
                filePath = fileName;
            }
            else
            {
                filePath = Context.Instance().GetOriginalFilePath(taskIO.getInputURL().LocalPath);
            }
            
            FileInfo cs = new FileInfo(filePath);
            StreamReader fileReader = cs.OpenText();
            StringBuilder comparedCode = new StringBuilder("");
            List<string> listComment = new List<string>();
            StringReader sr = new StringReader(code);
            Regex includeRegexp = new Regex(@"<.*#include.*>", RegexOptions.IgnoreCase);
            Regex emptyCodeRegexp = new Regex(@"^\s*$");
            Regex containsCommentLine = new Regex(@"^\s*//.*$");
            // The alternation splits at the bar: a line starting with {, or a line ending with }
            // or }%>. Example: a line holding only { and the line x = 1; } both match.
            Regex blockCloseRegexp = new Regex(@"^\s*{|}(?:%>)?\s*$");
            Regex markupTagsRegexp = new Regex(@"^\s*<%.*$");

            string compareLine = sr.ReadLine();
            string originalLine = fileReader.ReadLine();
            while (compareLine != null)
            {
                //is commented line and it isn't commented in originalFile Line
                while (originalLine != null && includeRegexp.IsMatch(originalLine))
                {
                    // Every include directive met in the original is written as a commented line
                    // and queued before the current rebuilt line is placed.
                    comparedCode.AppendLine("//" + originalLine);
                    listComment.Add("//" + originalLine);
                    originalLine = fileReader.ReadLine();
                }
                if (originalLine != null)
                {
                    // An original <% line with no <% in the current rebuilt line is skipped
                    // without writing anything.
                    if (markupTagsRegexp.IsMatch(originalLine) && !markupTagsRegexp.IsMatch(compareLine))
                    {
                        originalLine = fileReader.ReadLine();
                        continue;
                    }
                    // A blank rebuilt line against a non-blank original line is dropped.
                    if (emptyCodeRegexp.IsMatch(compareLine)
                        && !emptyCodeRegexp.IsMatch(originalLine))
                    {
                        compareLine = sr.ReadLine();
                        continue;
                    }
                    // A code line against a blank original line is written without advancing the
                    // original. The original blank is then matched against a later rebuilt line
                    // and stays in the layout.
                    if (!emptyCodeRegexp.IsMatch(compareLine)
                        && !includeRegexp.IsMatch(compareLine)
                        && emptyCodeRegexp.IsMatch(originalLine))
                    {
                        comparedCode.AppendLine(compareLine);
                        compareLine = sr.ReadLine();
                        continue;
                    }
                }
                if (!includeRegexp.IsMatch(compareLine))
                {                    
                    if (originalLine == null)
                    {
                        // Once the original is exhausted, empty rebuilt lines are dropped and the
                        // rest are copied.
                        if (compareLine != string.Empty)
                        {
                            comparedCode.AppendLine(compareLine);
                        }
                    }
                    else
                    {
                        comparedCode.AppendLine(compareLine);
                    }
                    // A rebuilt brace line advances the original only when the original line is
                    // also a brace line; any other rebuilt line always advances it.
                    if (!blockCloseRegexp.IsMatch(compareLine))
                    {
                    originalLine = fileReader.ReadLine();
                }
                    else if (originalLine != null && blockCloseRegexp.IsMatch(originalLine))
                    {
                        originalLine = fileReader.ReadLine();
                    }
                }
                else
                {
                    // StringBuilder.Replace swaps every occurrence of the queued comment text. The
                    // queue is taken in order, so the first include in the rebuilt text takes the
                    // place of the first one in the original.
                    comparedCode.Replace(listComment[0], compareLine);
                    listComment.RemoveAt(0);
                }
                compareLine = sr.ReadLine();
            }

            return comparedCode.ToString();
        }

        /**
        * Generates proper opening markup tags for later work
        * 
        * Check all code and then define there if there were opened markup as <%
        */
        private string FixOpenMarkups(string resultCode, bool processMethods)
        {
            // Works in two passes. With processMethods, function headers outside the
            // script-declaration blocks may get a <% before them. Then every line is scanned while
            // an open server block is tracked, and %> is written before a line that starts with <
            // or contains <% while a block is open. Example: the lines <%, x = 1 and <p>hi</p>
            // come out as <%, x = 1, %> and <p>hi</p>.
            string code = resultCode;
            if (processMethods)
            {
                // Same shape as the GetInTagCode pattern: the end marker must carry the begin
                // marker's number.
                string scriptPattern = @"(?:\s?" + TasksConstants.FormatComment(TasksConstants.ASP_SCRIPT_DECL_TAG) + TasksConstants.FormatVBComment(TasksConstants.BEGIN_SCRIPT_ATSERVER) + @"(?<tagnum>\d+).)(?<code>.*?)(?:\s?" + TasksConstants.FormatComment(TasksConstants.ASP_SCRIPT_DECL_TAG) + TasksConstants.FormatVBComment(TasksConstants.END_SCRIPT_ATSERVER) + @"(?:\1).)";
                Regex scriptRegexp = new Regex(scriptPattern, RegexOptions.Singleline | RegexOptions.IgnoreCase);
                Match scripts = scriptRegexp.Match(code);
                
                List<Match> scriptList = new List<Match>();
                addMatchesToList(scriptList, scripts);


                Regex regexp = new Regex(functionExpression);
                Match matches = regexp.Match(code);
                List<Match> functionList = new List<Match>();
                addMatchesToList(functionList, matches);

                // Headers are handled from last to first, so each insertion comes after every
                // header still to be visited and their indexes stay valid.
                functionList.Reverse();
                int indexOf = 0;
                foreach (Match matchElement in functionList)
                {
                    //Correct wrongly placed html function
                    if (scriptList.FirstOrDefault(script => script.Value.Contains(matchElement.Value)) == null)
                    {
                      
                        indexOf = matchElement.Index;
                        // Finds the nearest <% before the header; when there is none, the start of
                        // the text is used.
                        int prevMarkupOpen = code.Substring(0, indexOf).LastIndexOf("<%");
                        
                        if (prevMarkupOpen < 0)
                       
                        {
                            prevMarkupOpen = 0;
                        }

                        string prevMarkup = code.Substring(prevMarkupOpen, indexOf - prevMarkupOpen);

                        if (prevMarkup.LastIndexOf("<%") != -1)
                        {
                            if (prevMarkup.LastIndexOf("<%") > prevMarkup.LastIndexOf("<%"))
                            {
                                code = code.Insert(matchElement.Index, "<%\n");
                            }
                        }
                        else
                        {
                            // No opener exists anywhere before the header, so one goes right in
                            // front of it.
                            code = code.Insert(matchElement.Index, "<%\n");
                        }
                    }
                }
            }

            StringReader sr = new StringReader(code);
            StringBuilder newCode = new StringBuilder("");
            bool markupOn = false;
            string line = string.Empty;

            while ((line = sr.ReadLine()) != null)
            {
                // A line whose first non-blank character is < counts as an HTML line.
                Match htmlTagLine = new Regex(@"^\s*((?!"".+"")<.+)$").Match(line);
                bool htmlTagOn = line.Contains("<%");

                if (htmlTagOn || htmlTagLine.Success)
                {

                    // A <% starts tracking when nothing is open, even if the same line also closes
                    // the block.
                    if (!markupOn & htmlTagOn)
                    {
                        markupOn = true;
                    }
                    else if (markupOn)
                    {
                        // An HTML line ends tracking after the closer is written. A <% in mid-line
                        // keeps tracking on, because a new block starts there.
                        if (htmlTagLine.Success)
                        {
                            markupOn = false;
                        }

                        newCode.Append("%>\n");
                    }
                }
                // Any %> on the line ends tracking, so a block opened and closed on one line
                // leaves nothing open.
                if (line.Contains("%>"))
                {
                    markupOn = false;
                }
                newCode.AppendLine(line);
            }

            if (markupOn) // in case the last piece of code finishes without markup closing.
            {
                newCode.Append("%>\n");
            }
            return newCode.ToString();
        }
        /**
         * GetInTagCode: Delete the specified tags and links them with varible's existing code
         * this methods saves the meaty-meat of the final output code. which is then linked to their opening tags.
         */
        private string GetInTagCode(string code, string tagBegin, string tagEnd, string replaceTag, Hashtable table)
        {
            // The pattern is an optional blank, the begin marker, a number and one separator
            // character, then the code, taken lazily. After that come an optional blank, the end
            // marker, the same number and one character. Example: begin marker 7, x = 1, end
            // marker 7 captures tagnum 7 and code x = 1. Each such block is cut from the text, and
            // its code is appended to the table under replaceTag plus number plus newline.
            string scriptPattern = @"(?:\s?" + tagBegin + @"(?<tagnum>\d+).)(?<code>.*?)(?:\s?" + tagEnd + @"(?:\1).)";
            Regex scriptRegexp = new Regex(scriptPattern, RegexOptions.Singleline | RegexOptions.IgnoreCase);
            // The back-reference refers to tagnum: the pattern has no unnamed groups, and .NET
            // numbers named groups after unnamed ones.
            MatchCollection scripts = scriptRegexp.Matches(code);
            string resultCode = scriptRegexp.Replace(code, "");
            IEnumerator scriptsIterator = scripts.GetEnumerator();
            // When no tagged blocks exist, bare replaceTag-plus-number lines are stripped so that
            // no marker is left without code.
            if (scripts.Count == 0)
            { //for cases where the HTML has code w/out backup pointers.
                Regex currentRegexp = new Regex(replaceTag + @"\d+\r?\n", RegexOptions.Singleline | RegexOptions.IgnoreCase);
                resultCode = currentRegexp.Replace(resultCode, "");
            }

            while (scriptsIterator.MoveNext())
            {
                Match currentScript = (Match)scriptsIterator.Current;
                string key = replaceTag + currentScript.Groups["tagnum"].Value + "\n";
                StringBuilder val;
                // Blocks sharing a number accumulate in one StringBuilder, in order of appearance.
                if ((val = (StringBuilder)table[key]) == null)
                {
                    val = new StringBuilder();
                    table.Add(key, val);
                }
                val.Append(currentScript.Groups["code"].Value);
                // In markup mode the key is put back at the offset where the block began in the
                // input text, unless the key is already present. RelocateTagedCode later replaces
                // it with the collected code.
                if (keepMarkup && !resultCode.Contains(key.Trim())) // Place where we moved tagged code
                    resultCode = resultCode.Insert(currentScript.Index, key); // we insert tag.
            }

            return resultCode;
        }

        /**
         * RelocateTagedCode: Logic for places every partgaments we have found back in the code
         * This is the "real" place where all eveything becomes alive again.
         */
        private string RelocateTagedCode(string code, TAG_TYPE type)
        {            
            // Declaration blocks are keyed by the VB-commented script declaration tag and code
            // blocks by the commented script code tag. Both go into one table, and each key in the
            // text is then replaced by its collected code, with empty code just removing the key.
            // Finally the begin and end class markers become class syntax.
            Hashtable tagTable = new Hashtable();
            string resultCode = code;
            if (type == TAG_TYPE.HTML_TAGS)
            {
                resultCode = GetInTagCode(resultCode, TasksConstants.FormatComment(TasksConstants.ASP_SCRIPT_DECL_TAG)
                                                      + TasksConstants.FormatVBComment(TasksConstants.BEGIN_SCRIPT_ATSERVER),
                                                        TasksConstants.FormatComment(TasksConstants.ASP_SCRIPT_DECL_TAG)
                                                      + TasksConstants.FormatVBComment(TasksConstants.END_SCRIPT_ATSERVER),
                                                        TasksConstants.FormatVBComment(TasksConstants.HTML_SCRIPT_DECL_TAG), tagTable);
                resultCode = GetInTagCode(resultCode, TasksConstants.FormatComment(TasksConstants.ASP_SCRIPT_CODE_TAG)
                                                      + TasksConstants.FormatVBComment(TasksConstants.BEGIN_SCRIPT_ATSERVER),
                                                        TasksConstants.FormatComment(TasksConstants.ASP_SCRIPT_CODE_TAG)
                                                      + TasksConstants.FormatVBComment(TasksConstants.END_SCRIPT_ATSERVER),
                                                        TasksConstants.FormatComment(TasksConstants.HTML_SCRIPT_CODE_TAG), tagTable);
            }
            IEnumerator tagsIterator = tagTable.GetEnumerator();
            while (tagsIterator.MoveNext())
            {//The actual date of the code is put back into both places in order to restore both opening and closing tags.
                DictionaryEntry dictEntry = (DictionaryEntry)tagsIterator.Current;
                if (dictEntry.Value.ToString().Trim().Length == 0) //if no code is retrieved just remove the tag. No "<script>" is left orphan.
                    resultCode = resultCode.Replace(dictEntry.Key.ToString(), "");
                else
                    if (dictEntry.Key.ToString().StartsWith(TasksConstants.FormatComment(TasksConstants.HTML_SCRIPT_CODE_TAG)))//It this sentence will validate if we are copying  script  code.
                    if (!Context.Instance().IncludesToModule && fileObject.UsedAsIncludeFile)
                    {//file contains code not convertible to VB. at this point we must ensure a EWI-777 Sentence should be placed.
                        // Code from a page used as an include file, when includes are not made
                        // into modules, is prefixed with the 1010 warning, which is also logged.
                        // Non-VB files get the result inside a new server block.
                        string ewi777 = ZenleTia.Asp2Net.Kernel.Context.Instance().GetEWIForCode(1010, null);
                        ZenleTia.Asp2Net.Kernel.Context.Instance().Log.Log(Context.Instance().GetEWI(1010));
                        if (!fileObject.isVBFile())
                            resultCode = resultCode.Replace(dictEntry.Key.ToString(), "\n<%\n'" + ewi777 + "\n" + dictEntry.Value.ToString() + "%>\n");
                        else
                            resultCode = resultCode.Replace(dictEntry.Key.ToString(), "\n'" + ewi777 + "\n" +
                                                                    dictEntry.Value.ToString() + "\n");
                    }
                    else
                        if (!fileObject.isVBFile() && !keepMarkup)
                        resultCode = resultCode.Replace(dictEntry.Key.ToString(), "\n<%\n" + dictEntry.Value.ToString() + "%>\n");
                    else
                        resultCode = resultCode.Replace(dictEntry.Key.ToString(), "\n" + dictEntry.Value.ToString() + "\n");
                else 
                {
                    // Declaration code replaces its key directly. In markup mode the trimmed key
                    // is matched, so the newline inserted with it by GetInTagCode stays.
                    string valueToReplaceWith = dictEntry.Value.ToString();
                    resultCode = resultCode.Replace(keepMarkup ? dictEntry.Key.ToString().Trim() : dictEntry.Key.ToString(),
                                                    valueToReplaceWith);
                }
            }
            // C# gets class before the name and a closing brace for the end; VB gets Class and End
            // Class.
            if (generatingCS)
            {
                resultCode = resultCode.Replace(TasksConstants.FormatComment(TasksConstants.BEGIN_CLASS), @"class "); 
                resultCode = resultCode.Replace(TasksConstants.FormatComment(TasksConstants.END_CLASS), @"}");
            }
            else
            {
                resultCode = resultCode.Replace(TasksConstants.FormatComment(TasksConstants.BEGIN_CLASS), "Class ");
                resultCode = resultCode.Replace(TasksConstants.FormatComment(TasksConstants.END_CLASS), "End Class ");
            }
            return resultCode;
        }

        private string PlaceDeclarationIntoScriptTags(string code)
        {

            // Each region between the raw declaration begin and end marks becomes a server script
            // tag in the target language. With Singleline, the trailing .? captures the one
            // character after the end mark so it survives the replacement.
            string scriptPattern = @"(?:" + TasksConstants.DECLARATION_BEGIN_MARK + @")(?<code>\s.*?)" + @"(?:" + TasksConstants.DECLARATION_END_MARK + @")(?<newline>.?)";
            Regex scriptRegexp = new Regex(scriptPattern, RegexOptions.Singleline | RegexOptions.IgnoreCase);
            string resultCode = code;

            resultCode = scriptRegexp.Replace(code, new MatchEvaluator(ReplaceDeclarations));
            
            // Unchanged output means no region was replaced. In that case a C# page with no
            // page-directive fragment and no recognised script tag gets an empty C# script tag at
            // the top.
            if (resultCode.Equals(code) && targetLanguage.Equals("C#") && !htmlPartsTable.ContainsKey(TasksConstants.FormatVBComment(TasksConstants.ASP_PAGE_HTML_TAG) + "\n")
                && !HasScriptTag(resultCode))
            {
                resultCode = AddCSScriptTag(code);
            }
            return resultCode;
        }

        /// <summary>
        /// Evaluator for one declaration region. Blank code removes the region and its marks
        /// without a warning. Otherwise the code is wrapped in a script tag for the target
        /// language, the 1007 warning is logged, and the captured following character is put back.
        /// </summary>
        private string ReplaceDeclarations(Match match)
        {
            string tmp = match.Groups["code"].Value;
            if (tmp.Trim().Length == 0)
            {
                return "";
            }
            ZenleTia.Asp2Net.Kernel.EWIMsg ewi = Context.Instance().GetEWI(1007);
            ZenleTia.Asp2Net.Kernel.Context.Instance().Log.Log(ewi);
            return string.Format(TasksConstants.HTML_BEGIN_SCRIPT, targetLanguage) + match.Groups["code"].Value + TasksConstants.HTML_END_SCRIPT + match.Groups["newline"].Value;
        }

        /// <summary>
        /// Puts an empty script tag for the target language, and a newline, before the code.
        /// </summary>
        private string AddCSScriptTag(string code)
        {
            string resultCode = string.Empty;
            resultCode = string.Format(TasksConstants.HTML_BEGIN_SCRIPT, targetLanguage) + TasksConstants.HTML_END_SCRIPT + "\n" + code;
            return resultCode;
        }
        
        /// <summary>
        /// Reports whether the first script element with attributes declares JScript, VBScript or
        /// C#. The element is ignored when the text before it on its line holds an odd number of
        /// double quotes, since that places it inside a string literal. Example: x = "&lt;script
        /// ... has one quote before the tag, so the result is false.
        /// </summary>
        private bool HasScriptTag (string sourceCode)
        {
            bool hasScript = false;
            string scriptPattern = @"(?<tag><\s*SCRIPT(\s+.+?\s*=\s*[""|']?.+?[""|']?)+?\s*>)(?<code>[\d\D]*?)(?<endtag></SCRIPT>)";
            Regex scriptTagRegexp = new Regex(scriptPattern, RegexOptions.IgnoreCase| RegexOptions.Multiline);

            string scriptNamePattern = @"<\s*SCRIPT\s+[\d\D]*?(language\s*=\s*([^\s]*?))(>|\s[\d\D]*?>)";
            Regex scriptNameRegexp = new Regex(scriptNamePattern, RegexOptions.IgnoreCase | RegexOptions.Multiline);

            if (scriptTagRegexp.IsMatch(sourceCode))
            {
                string scriptTag = ">" + scriptTagRegexp.Match(sourceCode).Groups["code"].Value + "</SCRIPT>";
                string prevCode = sourceCode.Substring(0, sourceCode.IndexOf(scriptTag, StringComparison.CurrentCultureIgnoreCase));
                prevCode = prevCode.Substring(prevCode.LastIndexOf('\n') + 1);
                // Split returns one more piece than there are quote characters, so Length - 1 is
                // the quote count.
                int firstQuotationMarksIdx = prevCode.Split('"').Length - 1;
                if (firstQuotationMarksIdx % 2 == 0)
                {
                    string scriptTagCode = scriptTagRegexp.Match(sourceCode).Groups["tag"].Value;
                    if (scriptNameRegexp.Match(scriptTagCode).Success)
                    {
                        // Group 2 is the language value up to whitespace or >, quotes included:
                        // language=JScript gives JScript, while language="C#" gives "C#" with its
                        // quotes, hence the quoted comparison.
                        string name = scriptNameRegexp.Match(scriptTagCode).Groups[2].Value;
                        hasScript = name.ToUpper().Equals("JSCRIPT") ||
                            name.ToUpper().Equals("VBSCRIPT") || name.ToUpper().Equals(@"""C#""");
                    }
                }
            }
            return hasScript;
        }

        private int endIndexOf(string text, string pattern)
        {
            // Returns the pattern's position, or the text length when it is absent, so a Substring
            // up to it takes the rest of the text.
            int result = text.IndexOf(pattern);
            if (result < 0)
            {
                result = text.Length;
            }

            return result;
        }       

        /**
         * flushPart
         * 
         * This is the logic that actually puts all firnal code together
         */
        public virtual void flushPart(string tag, System.Text.StringBuilder buffer)
        {
            // Appends the fragment stored under the exact marker key; an unknown key leaves the
            // buffer unchanged.
            string str = (string)htmlPartsTable[tag];
            if (str != null)
            {
                buffer.Append(str);
            }
        }

        /**
        * RemoveTemporarySupportFunctions:
        * 
        * This will remove all function support for those cases where we couldn't implment 
        * a direct migration. each one will produce at leas one support function that will then
        * be removed in the last stage.
        */
        private string RemoveTemporarySupportFunctions(string code)
        {
            // Unwraps calls to the support expression function, each followed on its line by the
            // support comment and an optional :Render flag. The additionalcode group runs to the
            // end of the text, so one match swallows everything after the first call and each
            // Replace handles only that call. The loop repeats until none remain, while the
            // evaluator puts the tail back.
            MatchEvaluator evaluator = new MatchEvaluator(ExpressionsSupportMatchEvaluator);
            // C# comments may have one space after //; VB uses a single quote.
            string commentSign = generatingCS ? @"//\s?" : "'";
            string pattern = @"[ \t]*" + TasksConstants.PRIDALIN_SUPPORT_EXPRESSION_FUNCTION + @"\s*\(\s*(?<exp>.*?)\s*\)\s*" + (generatingCS ? @";\s*" : "")
                + @"" + string.Format(TasksConstants.PRIDALIN_SUPPORT_EXPRESSION_COMMENT, commentSign) + @"(?<render>:Render)?(?<additionalcode>(.|[\n\r])*)";
            Regex regexp = new Regex(pattern, RegexOptions.Multiline | RegexOptions.IgnoreCase);
            string resultCode = code;
            while (regexp.IsMatch(resultCode))
            {
                resultCode = regexp.Replace(resultCode, evaluator);
            }
            // Then whole lines carrying the support line-removal marker are deleted, together with
            // the newlines around them.
            Regex pattern2 = new Regex(@"\n?^.*?'''@Support::\<Line\sTo\sRemove\>@.*?(\n|$)", RegexOptions.IgnoreCase | RegexOptions.Multiline);
            resultCode = pattern2.Replace(resultCode, "");
            return resultCode;
        }

        public string ExpressionsSupportMatchEvaluator(Match m)
        {
            // Returns the call's argument as code, followed by the rest of the text. With :Render
            // the argument becomes write code. Otherwise an enclosing Response.Write is stripped,
            // keeping what its outer parentheses hold: Response.Write(a & b) gives a & b.
            string exp = m.Groups["exp"].Value;
            if (m.Groups["render"].Value.Length > 0)
            {
                exp = keepMarkup ? ConvertRenderMarkupText(exp, true) : ConvertRenderText(exp, true);
            }
            else
            {
                string ret_expr = @"Response\.Write\((.+)\)";
                Regex replace = new Regex(ret_expr);
                if (replace.IsMatch(exp))
                {
                    exp = replace.Replace(exp, replace.Match(exp).Result("$1"));
                }
            }

            string code = m.Groups["additionalcode"].Value;
            string additionalCode = string.Empty;
            string tag = TasksConstants.FormatComment(TasksConstants.ASP_HTML_TAG);
            string tagStatic = TasksConstants.FormatComment(TasksConstants.ASP_HTML_STATIC_TAG);
            // The tail is split at its first HTML marker, and code before that marker is set apart
            // from the expression by a block boundary.
            int idxOfTag = code.IndexOf(tag);
            int idxOfTagStatic = code.IndexOf(tagStatic);



            int indexOf;
            // Picks the dynamic marker when it exists and comes first, else the static one.
            // Example: dynamic at 10 and static at 40 gives 10; static at 5 and dynamic at 30
            // gives 5.
            if ((idxOfTag < idxOfTagStatic) && (idxOfTag >= 0))
            {
                indexOf = idxOfTag;
            }
            else
            {
                indexOf = idxOfTagStatic;
            }

            if (indexOf >= 0)
            {
                additionalCode = code.Substring(0, indexOf);
            }

            if (additionalCode.Trim().Length > 0)
            {
                // Closes the current block after the expression and opens a new one for the code
                // that preceded the marker; the marker and everything after it follow.
                exp = exp + "%>\n<% " + additionalCode + code.Substring(indexOf, code.Length - indexOf);
            }
            else
            {
                // With only blanks before the marker, or no marker, the tail is appended
                // unchanged.
                exp += code;
            }

            return exp;
        }
        /**HTMLMarksMatchEvaluator:
         * 
         * This is a call back to reconstruct all previously tagged markers in the 
         * converted code.
         */
        public string HTMLMarksMatchEvaluator(System.Text.RegularExpressions.Match m)
        {
            // Looks the fragment up by the dynamic marker key and number, falling back to the
            // static key with the same number.
            string s = (string)htmlPartsTable[TasksConstants.FormatVBComment(TasksConstants.ASP_HTML_TAG) + m.Groups["number"].Value + "\n"];
            if (string.IsNullOrEmpty(s))
            {
                s = (string)htmlPartsTable[TasksConstants.FormatVBComment(TasksConstants.ASP_HTML_STATIC_TAG) + m.Groups["number"].Value + "\n"];
                //For whathever reason the tag has been missed. but no problem we have the tag stored as static here.
            }
            // A :Render flag turns the fragment into write code instead of raw HTML.
            if (m.Groups["render"].Value.Length > 0)
            {
                //WE HAVE A :RENDER TAG
                s = keepMarkup ? ConvertRenderMarkupText(s, false) : ConvertRenderText(s, false);
            }
            if (generatingCS)
            {
                // In C#, script tags whose language is "vb" have the value replaced with C#.
                Regex scriptLanguageRegexp = new Regex(@"(?<prevscript><script.*language\s*=\s*"")vb""", RegexOptions.IgnoreCase | RegexOptions.Compiled);                
                s = scriptLanguageRegexp.Replace(s, @"${prevscript}C#""");

            }            
            return s;
        }

        private string ConvertRenderMarkupText(string text, bool isExpression)
        {
            // Markup-mode counterpart of ConvertRenderText, where the text stays HTML. The header
            // pattern wants whitespace inside empty parentheses, as in void Page_Load( ), and such
            // a line gets <% in front. Other lines keep their newline unless they end with <%=, so
            // the expression opener joins the next line. Expression text is joined with no
            // newlines.
            Regex functionRegexp = new Regex(@"(public|private)?(\s)+(\S)*\((\s)+\)(\S)*", RegexOptions.Singleline);
            StringReader sr = new StringReader(text);
            StringBuilder builder = new StringBuilder("");
            string line = null;

            while ((line = sr.ReadLine()) != null)
            {
                if (!isExpression)
                {
                    if (functionRegexp.IsMatch(line))
                    {
                        builder.Append("<% " + line);
                    }
                    else
                    {
                        builder.Append(line);

                        if (!line.EndsWith("<%="))
                        {
                            builder.Append("\n");
                        }
                    }
                }
                else
                {
                    builder.Append(line);
                }
            }

            return builder.ToString();
        }

        /**ConvertRenderText:
         * 
         * Conver an above-default html marker to instruction
         */
        private string ConvertRenderText(string text, bool isExpression)
        {
            // Turns an HTML fragment into one Response.Write call. A leading %> is stripped along
            // with a following & and quote. A trailing <% or <%= is stripped along with a
            // quote-and-ampersand before it.
            Regex incompleteMarkupRegexp = new Regex(".*?<%\\s*=?$", RegexOptions.Singleline);
            Regex staticTagScriptRegexp = new Regex(@"(?<first>.*?</\s*)(?<second>script\s*>.*)", RegexOptions.IgnoreCase | RegexOptions.Singleline);
            //We have to remove '%>' at the beginnig of the code and '<%' at the end
            if (text.StartsWith("%>"))
            {
                text = text.Substring(2);

                if (text.StartsWith(" & \""))
                {
                    text = text.Substring(4);
                }
            }
            if (incompleteMarkupRegexp.IsMatch(text))
            {
                text = text.Substring(0, text.LastIndexOf("<"));
                
                if (text.EndsWith("\" & "))
                {
                    text = text.Substring(0, text.Length - 4);
                }
            }
            
            StringReader sr = new StringReader(text);
            StringBuilder builder = new StringBuilder("\n");
            string line = null;
            int idx = 0;

            while ((line = sr.ReadLine()) != null)
            {
                idx++;
                if (!isExpression)
                {
                    // For HTML text, backslashes are doubled in C#; the VB call replaces a
                    // backslash with itself and leaves it as is.
                    line = Utils.replaceString(line,"\\" , generatingCS ? "\\\\" : "\\");
                    // Quotes become backslash-quote in C# and a doubled quote in VB.
                    line = Utils.replaceString(line, "\"", generatingCS ? "\\\"" : "\"\"");
                    // A closing script tag is split into two concatenated literals, so the emitted
                    // literal never holds the whole closing tag: </script> becomes </" + "script>.
                    if (staticTagScriptRegexp.IsMatch(line))
                    {
                        line = staticTagScriptRegexp.Replace(line, "${first}\"" + (generatingCS ? "+" : "&") + " \"${second}");
                    }

                    // Every line but the last also gets a newline literal concatenated to it: a
                    // backslash-n literal in C#, & vbCrLf with a line continuation in VB.
                    line = "\"" + line + "\"";
                    if (sr.Peek() >=  0)
                        line += generatingCS ? " + \"\\n\"" : " & vbCrLf _";                    
                }

                // Worked C# example: the lines <p> and <br> give Response.Write("<p>" + "\n" on
                // one line and + "<br>"); on the next. Empty text has no lines, so the result is
                // just two newlines and no call.
                if (idx == 1)
                {
                    builder.Append("Response.Write(" + line);
                }
                else
                {
                    builder.Append(Environment.NewLine + (generatingCS ? " + " : " & ") + line);
                }

                if (sr.Peek() == -1)
                {
                    builder.Append(")" + (generatingCS ? ";" : "") + "\n");
                }
            }

            builder.Append("\n");
            return builder.ToString();
        }

        /**
         * removeEmptyTags
         * 
         * Method to remove all useless markuping
         */
        private string removeEmptyTags(string code)
        {

            // Removes empty <% %> blocks with one blank on each side, numbered script declaration
            // markers, and script elements with nothing between their open and close tags. The
            // script pattern accepts only attribute values made of letters, plus # in C#. A tag
            // like <script runat=server language=C#></script> matches, while one with a dotted
            // value does not.
            Regex emptyMarkupTag = new Regex(@"(\s?<%\s*%>\s?)");
            Regex emptyTagsRegexp = new Regex(@"(\s?<\s*?script(?:\s*(?<props>[a-z-]+)\s*=\s*[""|']?[a-z" + (generatingCS ? "#" : "") + @"]+[""|']?)*\s*>\s*<\s*?/script\s*?>\s?)"
                                              , RegexOptions.IgnoreCase);
            Regex codeToDelete = new Regex(@"(\s?" + TasksConstants.FormatVBComment(TasksConstants.HTML_SCRIPT_DECL_TAG) + @"\d+\s?)"
                                            , RegexOptions.IgnoreCase);
            string resultCode;
            resultCode = emptyMarkupTag.Replace(code, "");
            resultCode = codeToDelete.Replace(resultCode, "");
            // Each empty script match goes to RemoveEmptyScriptsMatchEvaluator, which keeps tags
            // that name a src attribute.
            resultCode = emptyTagsRegexp.Replace(resultCode, new MatchEvaluator(RemoveEmptyScriptsMatchEvaluator));





            return resultCode;
        }

        private string RemoveEmptyScriptsMatchEvaluator(Match m)
        {
            // Returns the element unchanged if any captured attribute name is src; otherwise the
            // element is dropped.
            for (int idx = 0; idx < m.Groups["props"].Captures.Count; idx++)
            {
                if (m.Groups["props"].Captures[idx].Value.Trim().Equals("src"))
                    return m.Value;
            }
            return "";
        }

        /** CorrectExpressionTags
        * 
        * Replace all expression tags to leave them in imperative way
        */
        private string CorrectExpressionTags(string code)
        {
            // Rewrites an expression block that starts with statements ending in a semicolon,
            // optionally with // comment lines, into a statement block that writes out its last
            // semicolon-free part. Example: <%= int a = 1; newline a %> becomes <%  int a = 1;
            // newline Response.Write( a ); %>.
            Regex expressionTagRegexp = new Regex(@"<%=(?<prevCode>(((\/\/.+\n)*.+;[\n\t ])+)+)(?<expr>[^;%]*)%>");
            string resultCode = expressionTagRegexp.Replace(code, "<% ${prevCode}Response.Write(${expr}); %>");
            // Then a literal joined to an expression block on both sides, "a" & <%=x%> & "b",
            // becomes "a<%=x%>b". The loop repeats until no such join is left.
            Regex expressionWithConcatRegexp = new Regex(@"""(?<prevCode>.*)"" & <%=(?<expTag>.*)%> & ""(?<endCode>.*)""");

            while(expressionWithConcatRegexp.IsMatch(resultCode))
            {
                //Remove the & <%= %> & markups for an inline expression tag
                resultCode = expressionWithConcatRegexp.Replace(resultCode, @"""${prevCode}<%=${expTag}%>${endCode}""");
            }

            return resultCode;
        }

        /** CorrectMetaTagHTTPEquivCharset
         * 
         * Replace the unicode charset of http-equiv meta tags with UTF-8
         */
        private string CorrectMetaTagHTTPEquivCharset(string code)
        {
            // Case-insensitive through the inline (?i). Only the word unicode after charset= in a
            // meta http-equiv tag is replaced; the rest of the tag is kept through the two groups.
            Regex metaTagRegexp = new Regex(@"(?i)(?<metaTag>\<meta http-equiv=""[\w|-]+"" content="".*? charset=)unicode(?<metaTagClose>"".*)");
            return metaTagRegexp.Replace(code, "${metaTag}UTF-8${metaTagClose}");
        }

        /**
         *  PlaceClasses
         *
         *  Method that place the corresponding code into the specified class that was stored in a different
         *  file during the class detection section of the code.
         */
        private string PlaceClasses(string code)
        {
            string resultCode = code;
            string netimportList = string.Empty;
            // Each class-original marker names a class whose body was stored in a sibling file. A
            // missing or unreadable file is ignored, and its marker stays in the text.
            string scriptPattern = @"(?:" + TasksConstants.FormatComment(TasksConstants.CLASS_ORIGINAL) + @"(?<classname>[^\s]+))";
            Regex classRegexp = new Regex(scriptPattern, RegexOptions.IgnoreCase);
            // The body runs lazily from the begin-class marker to the end-class marker or to a
            // line holding only End Class, so the first end found wins.
            string classPattern = @"(?:" + TasksConstants.FormatComment(TasksConstants.BEGIN_CLASS)
                + @"\s*(?<code>[\d\D]*?)\s*(?:" + TasksConstants.FormatComment(TasksConstants.END_CLASS) + @"|(?:^\s*end\s+Class$)))";
            Regex classCodeRegexp = new Regex(classPattern, RegexOptions.IgnoreCase | RegexOptions.Multiline);            

            MatchCollection classMatches = classRegexp.Matches(code);
            IEnumerator classIterator = classMatches.GetEnumerator();
            
            if (classMatches.Count > 0)
            {
                while (classIterator.MoveNext())
                {
                    Match aClass = (Match)classIterator.Current;
                    string className = aClass.Groups["classname"].Value;
                    // The sibling path is the input path without its last extension, then an
                    // underscore, the class separator, the class name and .vbmigrated. Example:
                    // input dir/page.tmp and class Cart give dir/page_, then the separator, then
                    // Cart.vbmigrated.
                    string filafilepath = taskIO.getInputURL().LocalPath.Substring(0, taskIO.getInputURL().LocalPath.LastIndexOf("."))
                                        + "_" + TasksConstants.CLASS_SEPARATOR + className + ".vbmigrated";
                    string temp = "";

                    // Each successful read overwrites netimportList, so only the import text of
                    // the last class file read is prepended to the result.
                    try
                    {
                        Stream stream = File.OpenRead(filafilepath);
                        temp = Utils.loadString(stream);
                        stream.Close();
                        netimportList = Utils.GetNetImportList(filafilepath, false);
                    }
                    catch (Exception)
                    {
                    }

                    if (!temp.Equals("")) //Avoid cases for when there were no code to be stored
                    {
                        //Retrieves the main code of the class
                        Match codeMatch = classCodeRegexp.Match(temp);
                        temp = codeMatch.Groups["code"].Value;
                        // In C# the marker plus name, at a word boundary, becomes class Name with
                        // the body in braces. In VB the body first goes through processClassCode
                        // and is wrapped in Class ... End Class.
                        if (generatingCS)
                        {
                            //Replaces the original class declaration with the new one
                            resultCode = Regex.Replace(resultCode, TasksConstants.FormatComment(TasksConstants.CLASS_ORIGINAL)
                                + className + @"\b", "class " + className + "\n{\n\t" + temp + "\n}", RegexOptions.Multiline);
                        }
                        else
                        {
                            temp = processClassCode(temp);
                            resultCode = resultCode = Regex.Replace(resultCode, TasksConstants.FormatComment(TasksConstants.CLASS_ORIGINAL)
                                + className + @"\b", "Class " + className + "\n" + temp + "\nEnd Class", RegexOptions.Multiline);
                        }
                    }
                }
            }

            return netimportList + resultCode;
        }

        /**
         * This method is EXCLUSIVE for VB code.
         * Takes the entire VB code as a parameter to perform 
         * basic replacements and corrections VB code has yet
         * several manual corrections that you will need to do yourself.
         */
        private string processClassCode(string classCode)
        {
            // Scans VB class code one character at a time. String, comment and # literals are
            // copied whole, and procedure keywords set or clear isFunctionDefinition. A Dim met
            // while the flag is clear gets Public in front, and other positions go to verifyWords
            // for the global-object rewrite. Keyword hits only set flags; the keyword's characters
            // are still copied one per step.
            bool isFunctionDefinition = false;
            string finalString = "";
            char[] charBuffer = classCode.ToCharArray();

            for (int i = 0; i < charBuffer.Length; i++)
            {
                // The consume helpers return the index of the literal's last character, and the
                // loop's ++ then moves past it.
                if (charBuffer[i] == '"')
                {
                    i = consumeString(i, classCode, charBuffer, ref finalString);
                }
                else if (charBuffer[i] == '\'')
                {
                    i = consumeLineComment(i, classCode, charBuffer, ref finalString);
                }
                else if (charBuffer[i] == '#')
                {
                    i = consumeLiteralDate(i, classCode, charBuffer, ref finalString);
                }
                else
                {
                    if (validateAgainstWord(charBuffer, i, "sub")
                        || validateAgainstWord(charBuffer, i, "function"))
                    {
                        isFunctionDefinition = true;
                        finalString += charBuffer[i].ToString();
                    }
                    else if (validateAgainstWord(charBuffer, i, "end sub")
                          || validateAgainstWord(charBuffer, i, "end function"))
                    {
                        isFunctionDefinition = false;
                        finalString += charBuffer[i].ToString();
                    }
                    else if (validateAgainstWord(charBuffer, i, "property"))
                    {
                        isFunctionDefinition = true;
                        finalString += charBuffer[i].ToString();
                    }
                    else if (validateAgainstWord(charBuffer, i, "end property"))
                    {
                        isFunctionDefinition = false;
                        finalString += charBuffer[i].ToString();
                    }
                    else if (!isFunctionDefinition && validateAgainstWord(charBuffer, i, "dim"))
                        finalString += "Public " + charBuffer[i].ToString();
                    else
                    {//Verify occurrencies in classcode for property names that start with lower case.
                        // verifyWords may move i to the end of a whole word through its ref
                        // parameter.
                        verifyWords(charBuffer, ref i, ref finalString);
                    }
                }
            }

            return finalString;
        }

        private void verifyWords(char[] charBuffer, ref int currArrayIdx, ref string finalString)
        {
            // Tries each global object word at the current position. On a hit, the prefix and the
            // word with a capital first letter go out, so session becomes
            // HttpContext.Current.Session, and the index moves to the word's last character.
            for (int j = 0; j < GLOBALOBJ_WORDS.Length; j++)
            {
                if (validateAgainstWord(charBuffer, currArrayIdx, GLOBALOBJ_WORDS[j]))
                {
                    currArrayIdx += processWordType(GLOBALOBJ_WORDS[j], ref finalString, GLOBALOBJ_PREFFIX[j]);
                    return; //Found
                }
            }
            finalString += charBuffer[currArrayIdx].ToString();
        }

        private int processWordType(string word, ref string outString, string preffix)
        {
            outString += preffix + word.Substring(0, 1).ToUpper() + word.Substring(1);
            // Returns Length - 1 because the caller's loop adds the final step.
            return word.Length - 1;
        }

        private bool validateAgainstWord(char[] charBuffer, int i, string wordToCompare)
        {
            // Case-insensitive prefix test. The buffer is lowered, so wordToCompare must be
            // lowercase, and a two-word keyword such as end sub needs exactly one space. The
            // character after the word must exist and be neither a letter, a digit nor an
            // underscore: Dim x passes, Dim_x and Dimension fail, and a word that ends the buffer
            // never matches.
            char[] wordBuffer = wordToCompare.ToCharArray();
            int startIdx = i;
            bool ret = true;

            for (int j = 0; j < wordBuffer.Length; j++)
            {
                if (startIdx < charBuffer.Length)
                {
                    if (!Char.ToLower(charBuffer[startIdx]).Equals(wordBuffer[j]))
                    {
                        ret = false;
                        break;
                    }
                }
                startIdx++;

            }
            //To ensure validation is not possibly over a different word,
            //then we are going to evaluate if the next charater from
            //the last validated char is a character.
            //If validated then enter.
            if (ret && startIdx < charBuffer.Length
                    && !charBuffer[startIdx].Equals('_')
                    && !Char.IsLetterOrDigit(charBuffer[startIdx]))
                return ret;
            return false;
        }
        /**
        *	This methods assumes that current position[classcode] is a DOUBLE QUOTE '"'
        */
        private int consumeString(int i, string classCode, char[] charBuffer, ref string outString)
        {//Consume the string
            // Copies from the opening quote to the closing quote or the end of the line. A doubled
            // quote ahead is jumped over: in "a""b", at a the next two characters are quotes, so
            // the index moves onto the second one and the loop continues at b, reaching the real
            // closing quote.
            int endQuoteIndex = i + 1;
            for (;
                endQuoteIndex < charBuffer.Length
                && (charBuffer[endQuoteIndex] != '"') && (charBuffer[endQuoteIndex] != '\n');
                endQuoteIndex++)
            {
                    if (endQuoteIndex + 2 < charBuffer.Length && charBuffer[endQuoteIndex + 1] == '"' && charBuffer[endQuoteIndex + 2] == '"')
                    {
                        //We have found a ""x""[Special vbdos syntax just wanted to check a restriction of the language]
                        endQuoteIndex += 2;
                        continue;
                    }
            }

            // At the end of the buffer the index is clamped to the last character, so the
            // Substring stays in range.
            if (endQuoteIndex >= charBuffer.Length)
                endQuoteIndex = charBuffer.Length - 1;
            outString += classCode.Substring(i, (endQuoteIndex - i) + 1);
            return endQuoteIndex;
        }
        /**
        *	This methods assumes that current position[classcode] is a DOUBLE QUOTE '#'
        */
        private int consumeLiteralDate(int i, string classCode, char[] charBuffer, ref string outString)
        {//Consume the string
            // Same scan for a # literal: it copies up to the next # or newline, clamped at the
            // buffer end.
            int endQuoteIndex = i + 1;
            for (;
                endQuoteIndex < charBuffer.Length
                && (charBuffer[endQuoteIndex] != '#') && (charBuffer[endQuoteIndex] != '\n');
                endQuoteIndex++)
            {
            }
            if (endQuoteIndex >= charBuffer.Length)
                endQuoteIndex = charBuffer.Length - 1;
            outString += classCode.Substring(i, (endQuoteIndex - i) + 1);
            return endQuoteIndex;
        }

        /** 
        * This method consumes all chars that are inside a '(single quote) line comment
        */
        private int consumeLineComment(int i, string classCode, char[] charBuffer, ref string outString)
        {
            // Copies from the quote through the newline that ends the comment, or to the end of
            // the buffer.
            int chainedCommentEndIndex = i;

            for (;
                chainedCommentEndIndex < charBuffer.Length
                && (charBuffer[chainedCommentEndIndex] != '\n');
                chainedCommentEndIndex++)
            {
                //Comment syntax simple verification.
            }

            if (chainedCommentEndIndex >= charBuffer.Length)
                chainedCommentEndIndex = charBuffer.Length - 1;
            outString += classCode.Substring(i, (chainedCommentEndIndex - i + 1));
            return chainedCommentEndIndex;
        }

        private string CleanScriptletExpressions(string code)
        {
            string resultCode = code;
            // An expression block whose content starts with a single-quote comment is split: the
            // comment gets its own block, and the expression opener moves to the next line.
            // Example: <%= 'note, newline, x %> becomes <%'note%>, newline, <%=  x %>.
            Regex @string = new Regex(@"(?<tag><%\s*=\s*)(?<ewi>'.*?)[\r]?[\n]", RegexOptions.IgnoreCase);
            resultCode = @string.Replace(code, "<%${ewi}%>\n${tag}");
            return resultCode;
        }

        /// <summary>
        /// Handles only requests whose assembly name starts with the utilities name checked below.
        /// The install directory is read from a machine-wide registry key, and the DLL is loaded
        /// from there if the file exists. Returning null lets resolution fail normally.
        /// </summary>
        private Assembly DoResolve(object sender, ResolveEventArgs args)
        {
            if (args.Name.ToLower().StartsWith("vbupgrade.utils"))
            {
                RegistryKey root =
          PridalinReg.OpenRead(
            Registry.LocalMachine,
            @"Software\PriviVan\VBCompanion");

                if (root != null)
                {
                    string installDir = (string)root.GetValue("InstallDir");
                    root.Close();

                    string path = Path.Combine(installDir, @"VBUpgrade.Utils.dll");

                    if (File.Exists(path))
                        return Assembly.LoadFile(path);
                }
            }
            return null;
        }

        /// <summary>
        /// In C# the list starts with the .NET imports read from the given file. Each import of the
        /// page's source file not ignored by Utils.IgnoreLibrary then adds an Import Namespace
        /// directive line.
        /// </summary>
        public string GetImportList(string fileName)
        {
            string importList = generatingCS ? Utils.GetNetImportList(fileName, false) : "";
            for (int i = 0; i < fileObject.ImportList.Count; ++i)
            {
                string imp = (string)fileObject.ImportList[i];
                bool found = false;
                if (!Utils.IgnoreLibrary(imp) && !found)
                {
                    importList = importList + "<%@ Import Namespace=\"" + fileObject.ImportList[i] +
                      "\" %>\n";
                }
            }
            return importList;
        }

        /// <summary>
        /// In C#, the .NET import list of the page's .vbmigrated sibling is appended to the imports
        /// file named by the imports-file-name option. The old content is read and rewritten with
        /// the new list after it, so repeated runs add repeated lines. The given import directives
        /// are prepended to the code in both languages.
        /// </summary>
        public string SaveImportListforConfig(string code, string importList, TaskResources tResources)
        {
            string netimportList = Utils.GetNetImportList(taskIO.getInputURL().LocalPath.Substring(0,
                                        taskIO.getInputURL().LocalPath.LastIndexOf(".")) + ".vbmigrated", true);

            if (generatingCS)
            {
                string impFile = tResources.Options.getOption("imports-file-name", "importsFile.imp");
                string data = "";
                if (File.Exists(impFile))
                {
                    data = System.IO.File.ReadAllText(impFile);
                }

                StreamWriter sw = System.IO.File.CreateText(impFile);
                sw.WriteLine(data);
                sw.WriteLine(netimportList);
                sw.Close();
            }
             
            return importList + code;
        }

        /// <summary>
        /// 1012 markers are resolved first, then include blocks are cut out. The files are saved at
        /// once unless includes are turned into modules, in which case the collected code is only
        /// removed from the page.
        /// </summary>
        private string generateIncludedFiles(string code, TaskResources tResources)
        {

            code = processEwi1012Mark(code);

            string includeRemovedCode = collectIncludeFiles(code);
            if (!Context.Instance().IncludesToModule)//always that works with a WebForm files must be saved
                SaveCollectedFiles(this.includeFiles, tResources);

            return includeRemovedCode;
        }

        /// <summary>
        /// Replacement for every include block match, so the block is deleted.
        /// </summary>
        private string IncludesRemoverMatchEvaluator(Match m)
        {
            return string.Empty;
        }

        /// <summary>
        /// Cuts include blocks out of the text in two forms, plain and wrapped in %&gt; ... &lt;%.
        /// The begin and end tags must name the same file through the file back-reference. Each
        /// block's code is filed under the lowercased file name. Nested includes inside it are
        /// collected first by the recursive call, under their own names, and removed from the outer
        /// code.
        /// </summary>
        private string collectIncludeFiles(string code)
        {
            // only one of the two forms must match, to avoid duplicate markup.
            string[] includePatterns = {
									   TasksConstants.FormatComment(@"\s"+TasksConstants.INCLUDE_BEGIN_TAG_FOR_REGEXP+@"(?<file>[\d\D]*?)\|\s?(?<code>[\d\D]*?)"+TasksConstants.INCLUDE_END_TAG_FOR_REGEXP+@"\k<file>\|\s?"),
									   TasksConstants.FormatComment(@"\s"+TasksConstants.HTML_INCLUDE_BEGIN_TAG_FOR_REGEXP+@"(?<file>[\d\D]*?)\|\s*%>\s?(?<code>[\d\D]*?)<%\s*"+TasksConstants.INCLUDE_END_TAG_FOR_REGEXP+@"\k<file>\|\s*%>\s?")
								   };
            Regex includeRegexp;
            string resultCode = code;

            for (int i = 0; i < includePatterns.Length; i++)
            {
                includeRegexp = new Regex(includePatterns[i], RegexOptions.IgnoreCase | RegexOptions.Multiline);
                MatchCollection includes = includeRegexp.Matches(resultCode);
                IEnumerator includesIterator = includes.GetEnumerator();

                // These are the declaration-region bounds for this pass. A block strictly between
                // them that does not start with Response.Write counts as script-side code. When
                // the end mark is absent, the test fails and the block goes to includeFiles.
                int idxCodeOpen = resultCode.IndexOf(TasksConstants.DECLARATION_BEGIN_MARK);
                int idxCodeClose = resultCode.IndexOf(TasksConstants.DECLARATION_END_MARK);

                if (includes.Count > 0)
                {
                    while (includesIterator.MoveNext())
                    {
                        Match currentFile = (Match)includesIterator.Current;
                        string key = currentFile.Groups["file"].Value.ToLower();
                        string val = currentFile.Groups["code"].Value;
                        val = collectIncludeFiles(val);//Recursive call - for nested											           
                        if (!val.TrimStart().StartsWith( @"Response.Write" ) && (currentFile.Index > idxCodeOpen) && (currentFile.Index < idxCodeClose))
                        {
                            // Repeated blocks for one file are appended in order of appearance.
                            if (includeFilesScript.ContainsKey(key))
                            {
                                string temp = (string)includeFilesScript[key];
                                includeFilesScript.Remove(key);
                                includeFilesScript.Add(key, temp + val);
                            }
                            else
                            {
                                includeFilesScript.Add(key, val);
                            }
                        }
                        else
                        {
                            
                                if (includeFiles.ContainsKey(key))
                                {
                                    string temp = (string)includeFiles[key];
                                    includeFiles.Remove(key);
                                    includeFiles.Add(key, temp + val);
                                }
                                else
                                {
                                    includeFiles.Add(key, val);
                                }
                            
                        }
                    }
                    // Every matched block is then removed from the text with an empty replacement.
                    resultCode = includeRegexp.Replace(resultCode, new MatchEvaluator(IncludesRemoverMatchEvaluator));
                }
            }
            return resultCode;
        }

        /**
         * Function that generates the corresponding ewi message for 1012
         */
        public string Ewi1012MatchEvaluator(Match m)
        {
            // Replaces one 1012 marker. A blank name, a file unknown to the context, or a file
            // without statements yields nothing. A file with statements yields a server-block
            // comment holding the 1012 warning, which is also logged.
            string file = m.Groups["file"].Value;
            if (file.Equals(""))
            {
                return string.Empty;
            }
            SourceFile sourceFile = Context.Instance().GetSourceFileObject(file);
            if (sourceFile != null)
            {
                if (sourceFile.HasStatements)
                {
                    Context.Instance().Log.Log(Context.Instance().GetEWI(1012));
                    return "<%  '" + ZenleTia.Asp2Net.Kernel.Context.Instance().GetEWIForCode(1012, null) + "  %>\n";
                }
                else
                {
                    return string.Empty;
                }
            }
            else
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Runs Ewi1012MatchEvaluator over every 1012 include marker; text without one is returned
        /// as is.
        /// </summary>
        private string processEwi1012Mark(string code)
        {
            string resultCode = code;
            // The pattern text goes through FormatComment before compiling. The file group takes
            // everything up to the # before the closing %>.
            string includedTagSyntax = @"\<%\s*{0}\$\$EWI_1012:(?<file>[\d\D]*?)\#\s*%\>\s?";
            Regex ewi1012Regexp = new Regex(TasksConstants.FormatComment(includedTagSyntax), RegexOptions.IgnoreCase);
            if (ewi1012Regexp.IsMatch(code))
            {
                resultCode = ewi1012Regexp.Replace(code, new MatchEvaluator(Ewi1012MatchEvaluator));
            }

            return resultCode;
        }

        private void SaveCollectedFiles(Hashtable collectedInfo, TaskResources tResources)
        {
            // Script-side code is merged in first, so each file is written once with both parts.
            // Each include is written under the inter-folder output as its original relative path
            // plus .rebuilt.
            MergeIncludeFiles();
            IDictionaryEnumerator into = collectedInfo.GetEnumerator();
            while (into.MoveNext())
            {
                // An exception skips only the current include. For example, a name with no
                // source-file object fails on the isVBFile call, and that file is not written.
                try
                {
                    string file = into.Key.ToString();
                    // Keys were lowercased during collection; this restores the path's original
                    // casing from the source list.
                    file = GetCorrectOriginalName(file);
                    SourceFile includedFileObject = Context.Instance().GetSourceFileObject(file);
                    string code = into.Value.ToString();
                    // Without markup, VB include code loses the <% %> pairs that wrap whole lines.
                    // With markup, it goes through MarkupVBFileCode instead.
                    if (includedFileObject.isVBFile() && !keepMarkup)
                    {
                        code = processVBFileCode(code);
                    }

                    if (keepMarkup)
                    {
                        code = MarkupVBFileCode(code, tResources, file);
                    }
                    string path = Context.Instance().GetOriginalRelativeFilePath(file);
                    System.Uri outStreamLocation = tResources.TaskIO.getNamedOutputURL("inter-folder", path + ".rebuilt");
                    TextWriter writer = tResources.TaskIO.getBufferedWriter(outStreamLocation);
                    writer.Write(code);
                    writer.Close();
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Markup pipeline for an include file. It opens a block after the directives, closes
        /// blocks before HTML lines, merges adjacent blocks and drops empty tags. It turns the
        /// sub-include declaration marker into a carriage return, adds a Page directive when code
        /// exists, and realigns blank lines and includes against that include file's original
        /// source.
        /// </summary>
        private string MarkupVBFileCode (string code, TaskResources tResources, string fileName)
        {
            string resultCode = code;
            resultCode = firtsOpenMarkup(resultCode);
            resultCode = FixOpenMarkups(resultCode, false);
            resultCode = unifyNearMarkup(resultCode);
            resultCode = removeEmptyTags(resultCode);
            resultCode = resultCode.Replace("//@Pridalin_Sub_Include_Decl#", "\r");
            resultCode = IncludePageTag(resultCode);
            resultCode = CorrectSpacesAndIncludesLocation(resultCode, fileName);
            return resultCode;
        }

        /// <summary>
        /// Compares case-insensitively against every file in the migration's source list and
        /// returns the first match's path as stored. With no list or no match, the given name comes
        /// back.
        /// </summary>
        private string GetCorrectOriginalName(string file)
        {
            object oSourceFileInformationList = Context.Instance().GetMigrationProperty(TasksConstants.PROPERTY_SOURCE_FILELIST);
            if (oSourceFileInformationList != null)
            {
                IEnumerator it = ((ArrayList)oSourceFileInformationList).GetEnumerator();
                while (it.MoveNext())
                {
                    SourceFile file1 = ((SourceFile)it.Current);
                    if (file1.LocalPath.ToLower().Equals(file.ToLower()))
                    {
                        return file1.LocalPath;
                    }
                }
            }
            return file;
        }
        /// <summary>
        /// For each script-side entry, non-blank code of a known non-VB file is wrapped in a script
        /// tag for the target language. The result is put in front of any page-side code for the
        /// same key. A failure skips only that entry.
        /// </summary>
        private void MergeIncludeFiles()
        {
            IDictionaryEnumerator into = includeFilesScript.GetEnumerator();
            while (into.MoveNext())
            {
                try
                {
                    string file = into.Key.ToString();                   
                    string code = into.Value.ToString();
                    SourceFile includedFileObject = Context.Instance().GetSourceFileObject(file);

                    if ((!code.Trim().Equals("")) && (includedFileObject != null) && (!includedFileObject.isVBFile()))
                    {
                        code = string.Format(TasksConstants.HTML_BEGIN_SCRIPT, targetLanguage) + code + TasksConstants.HTML_END_SCRIPT + "\n";
                    }

                    if (includeFiles.ContainsKey(file))
                    {
                        string temp = (string)includeFiles[file];
                        includeFiles.Remove(file);
                        includeFiles.Add(file, code + temp);
                    }
                    else
                    {
                        includeFiles.Add(file, code);
                    }
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Keeps only the text between &lt;% and %&gt; from a processVBFileCode match.
        /// </summary>
        public string CleanRenderTagsMatchEvaluator(Match m)
        {
            return m.Groups["content"].Value;
        }

        /// <summary>
        /// Removes the markup tags around the lines of the code of a VB file.
        /// </summary>
        /// <param name="code"></param>
        /// <returns></returns>
        private string processVBFileCode(string code)
        {
            string resultCode = code;
            // Multiline anchors make a block match only when <% starts its line and %> ends its
            // line, blanks aside, and the lazy content stops at the first %>. The surrounding
            // blanks, newlines included, are dropped with the tags. Example: a line <% x = 1 %>
            // becomes x = 1 with its spaces, while a = <%= b %> in mid-line is kept.
            Regex reVBRenderTag = new Regex(@"^\s*<%(?<content>[\d\D]*?)%>\s*$", RegexOptions.IgnoreCase | RegexOptions.Multiline);
            if (reVBRenderTag.IsMatch(code))
            {
                resultCode = reVBRenderTag.Replace(code, new MatchEvaluator(CleanRenderTagsMatchEvaluator));
            }

            return resultCode;
        }

        /// <summary>
        /// Each localized pattern is replaced in turn. Every hit is logged and becomes the warning
        /// text for code, prefixed with a single quote.
        /// </summary>
        private string FixEWIs(string code)
        {
            string resultCode = reEWI1020.Replace(code, new MatchEvaluator(EWI1020MatchEvaluator));
            resultCode = reEWI1021.Replace(resultCode, new MatchEvaluator(EWI1021MatchEvaluator));
            resultCode = reEWI1022.Replace(resultCode, new MatchEvaluator(EWI1022MatchEvaluator));
            resultCode = reEWI1023.Replace(resultCode, new MatchEvaluator(EWI1023MatchEvaluator));
            return resultCode;
        }

        private string EWI1020MatchEvaluator(Match match)
        {
            EWIMsg ewi = Context.Instance().GetEWI(1020);
            // The type and lib groups fill the message for both the log entry and the emitted
            // comment.
            string[] values = { match.Groups["type"].Value, match.Groups["lib"].Value };
            Context.Instance().Log.Log(ewi, values);
            return "'" + ewi.GetMsgForCode(values);

        }

        private string EWI1021MatchEvaluator(Match match)
        {
            EWIMsg ewi = Context.Instance().GetEWI(1021);
            Context.Instance().Log.Log(ewi);
            return "'" + ewi.GetMsgForCode();

        }

        private string EWI1022MatchEvaluator(Match match)
        {
            EWIMsg ewi = Context.Instance().GetEWI(1022);
            string[] values = { match.Groups["name"].Value };
            Context.Instance().Log.Log(ewi, values);
            return "'" + ewi.GetMsgForCode(values);

        }

        private string EWI1023MatchEvaluator(Match match)
        {
            EWIMsg ewi = Context.Instance().GetEWI(1023);
            Context.Instance().Log.Log(ewi);
            return "'" + ewi.GetMsgForCode();

        }
    }
}
