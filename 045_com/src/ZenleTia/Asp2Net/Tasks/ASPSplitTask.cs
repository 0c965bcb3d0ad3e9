/*
 * Splits an ASP page into server code and HTML so that each can be handled on its own. doTask
 * looks the page up in the shared source list, then Split reads the whole input into charBuffer
 * and walks it with a three-state machine (HTML, script, expression). Server code is copied to the
 * "split" stream, while each stretch of HTML is cut out by savePart, replaced in that stream by a
 * numbered tag comment, and queued in htmlPartsList. After Split returns, doTask writes that list
 * to the "html" stream, each tag followed by its text. In server states the consume helpers pass
 * strings, comments and date literals through whole and rewrite file references and dates on the
 * way. Counters, the parts list and the include stack are instance state that initSplitProcess
 * resets before each file.
 */
using System;
using System.Text;
using System.IO;
using System.Text.RegularExpressions;
using System.Collections;

using ZenleTia.Asp2Net.Kernel;
using ZenleTia.Asp2Net.Tasks;

using com.pridalin.freedom.common.migration.framework.api;
using com.pridalin.freedom.common.migration.apitask;
using com.pridalin.freedom.util;

using Zenletia.VBUpgrade;
using Utils = com.pridalin.freedom.util.Utils;
using Microsoft.Win32;

namespace ZenleTia.Asp2Net.Tasks
{
    /// <summary>
    /// Keeps all per-file parse state in fields, so one instance handles one file at a time, and
    /// doTask calls initSplitProcess before each Split.
    /// </summary>
    public class ASPSplitTask : AbstractTask
    {
        // Temp storage for include sentences that appear inside server tags.
        Stack includeTagStack = new Stack();

        // Array list containing the delimited source file parts.
        ArrayList htmlPartsList;

        // Array list containing the files that reference the current source file.
        ArrayList dependeciesList;

        /// <summary>
        /// Set when a server-side script tag opens. Only while it is true does a closing script tag
        /// switch back to HTML, so the closing tags of client scripts stay inside HTML parts.
        /// </summary>
        bool isInVBScript = false;
        /// <summary>
        /// Holds the whole input after Split has read it. The detection, consume and savePart
        /// helpers all index into this array by absolute position.
        /// </summary>
        internal char[] charBuffer;
        /// <summary>
        /// Numbers each saved HTML part. savePart takes the current value and then increments it,
        /// so the tag written to the split stream and the key stored in htmlPartsList share the
        /// same suffix.
        /// </summary>
        internal int htmlCounter = 0;
        /// <summary>
        /// Numbers server script blocks and labels their begin marker, end marker and trailing code
        /// directive. It increases only when a server script block closes.
        /// </summary>
        internal int scriptCounter = 0;
        /// <summary>
        /// True when the page's default language is VBScript or the page is not in the source list.
        /// Only then are &lt;% %&gt; blocks and server OBJECT tags recognised.
        /// </summary>
        internal bool defaultLanguageVB = false;

        /// <summary>
        /// Built once from a constant file-name pattern and matched case-insensitively. ProcessAspx
        /// uses its named groups begin, filename and end to rewrite references inside script string
        /// literals.
        /// </summary>
        private Regex rgExpAsp;

        /// <summary>
        /// Parser states for Split. Text is collected into parts only in the HTML state; the two
        /// server states copy characters straight to the split stream.
        /// </summary>
        static string HTML_STATE = "HTML";
        static string ASP_SCRIPT_STATE = "SCRIPT";
        static string ASP_EXPRESSION_STATE = "EXPRESSION";

        /// <summary>
        /// Read once from the migration context when the task is built. When set, language="c#" on
        /// a server script tag is accepted just like VBScript.
        /// </summary>
        bool generatingCS = false;

        /// <summary>
        /// dependeciesList is not created here; doTask fills it before Split runs, and
        /// AspxTagsMatchEvaluator reads it while strings are consumed.
        /// </summary>
        public ASPSplitTask()
        {
            htmlPartsList = new ArrayList();

            rgExpAsp = new Regex(TasksConstants.REGEXP_STRING_FILE_NAME, RegexOptions.IgnoreCase | RegexOptions.Compiled);

            this.generatingCS = Context.Instance().GeneratingCS;
        }

        /// <summary>
        /// Clears the counters, the parts list and the include stack so that tag numbers restart at
        /// zero for each file. isInVBScript is reset separately in doTask, just before Split.
        /// </summary>
        protected internal virtual void initSplitProcess()
        {
            htmlCounter = 0;
            scriptCounter = 0;
            htmlPartsList.Clear();
            includeTagStack.Clear();
        }

        /// <summary>
        /// Returns without writing anything for a listed source that is a VB file, and for an
        /// include file when includes are not turned into modules. Otherwise the split stream
        /// receives the code and the html stream the parts table, which can only be written after
        /// Split has filled htmlPartsList.
        /// </summary>
        public override void doTask(MigrationSystem mSystem, TaskResources tResources)
        {
            TaskIO tIO = tResources.TaskIO;

            // localPath is the working copy. The two lookups map it back to the original file's
            // relative path, used for the progress message, and to its full path, used for the
            // source-file lookup.
            string localPath = tResources.TaskIO.getInputURL().LocalPath;
            string relativePath = Context.Instance().GetOriginalRelativeFilePath(localPath);
            string loadedSolutionFilePath = Context.Instance().GetOriginalFilePath(localPath);

            sendEvent(new ProgressTaskEvent(this, Context.Instance().LocManager.LoadString("TASK_INIT_ASP_SPLIT", new object[] { relativePath })));

            this.initSplitProcess();

            ArrayList sourcesList = (ArrayList)Context.Instance().GetMigrationProperty(TasksConstants.PROPERTY_SOURCE_FILELIST);
            // A temporary SourceFile built from the original path serves as the search key for
            // IndexOf in the shared list.
            int sourceIndex = sourcesList.IndexOf(new SourceFile(Context.Instance().GetOriginalFilePath(tIO.getInputURL().LocalPath)));
            if (sourceIndex >= 0)
            {
                SourceFile source = (SourceFile)sourcesList[sourceIndex];
                if (source.isVBFile() || (!Context.Instance().IncludesToModule && source.UsedAsIncludeFile))
                {
                    // If we are processing a VB file, we don't have to do aanything in the split phase.
                    return;
                }
                // The default language decides whether <% %> syntax is parsed in Split. A page
                // with another default language keeps those blocks inside its HTML parts.
                defaultLanguageVB = (source.DefaultLanguage == SourceFile.LANGUAGE_VBSCRIPT);
            }
            else
            {
                // A page missing from the source list is treated as VBScript by default.
                defaultLanguageVB = true;
            }

            // A page registered as a VB file is copied to the split stream unchanged, and no HTML
            // parts are recorded for it.
            if (IsPureVBScript(tIO.getInputURL()))
            {
                Utils.copy(tIO.getInputStream(), tIO.getOutputStream("split"), true);
            }
            else
            {
                // The referencing files collected here become the known-file list that
                // AspxTagsMatchEvaluator checks before it logs an unknown reference. Without a
                // source object, the page itself is the only entry.
                SourceFile tempSourceFile = Context.Instance().GetSourceFileObject(loadedSolutionFilePath);
                if (tempSourceFile != null)
                {
                    this.dependeciesList = ReferencesUpdaterTask.GetReferencingFiles(tempSourceFile);
                }
                else
                {
                    this.dependeciesList = new ArrayList();
                    this.dependeciesList.Add(loadedSolutionFilePath);
                }

                // The split stream receives script code with tag comments in place of the HTML.
                // Both streams are closed once Split returns.
                StreamWriter out1 = tIO.getBufferedWriter("split");
                StreamReader inp = tIO.getBufferedReader();

                isInVBScript = false;

                Split(inp, out1);
                inp.Close();
                out1.Close();
            }

            // The parts table is written even after a plain copy; in that case htmlPartsList was
            // cleared by initSplitProcess, so the html stream receives no text.
            StreamWriter visitor = tIO.getBufferedWriter("html");
            storeHtmlPartsTable(visitor);
            visitor.Close();
        }

        /// <summary>
        /// Checks if the source file (asp or aspx) is a pure VBScript file. That means that the source VBScript file is a function library.
        /// </summary>
        public static bool IsPureVBScript(Uri source)
        {
            // A page that is not in the source list is reported as not being a VB file.
            ArrayList sourcesList = (ArrayList)Context.Instance().GetMigrationProperty(TasksConstants.PROPERTY_SOURCE_FILELIST);
            int sourceIndex = sourcesList.IndexOf(new SourceFile(Context.Instance().GetOriginalFilePath(source.LocalPath)));
            if (sourceIndex >= 0)
            {
                SourceFile sourceFile = (SourceFile)sourcesList[sourceIndex];
                return sourceFile.isVBFile();
            }
            return false;
        }

        /// <summary>
        /// Reads all input first because the detectors look several characters ahead and savePart
        /// cuts parts by absolute index. Cases are tested in a fixed order. In server states,
        /// strings, comments and date literals come first, so a %&gt; inside a string does not end
        /// the block. Then come %&gt;, expression and block openers, server OBJECT tags, server
        /// script open and close tags, and finally plain characters.
        /// </summary>
        public virtual void Split(StreamReader inStream, StreamWriter outStream)
        {
            StringBuilder buff = new StringBuilder();
            // The 8192-character array is only a read buffer; after the read loop, charBuffer is
            // replaced by the whole text.
            charBuffer = new char[8192];

            // Directives collected as server script blocks close. They are written after the last
            // HTML fragment, at the end of the output.
            ArrayList respCodeDirectives = new ArrayList();

            while ( inStream.Peek() != -1 )
            {
                int charRead = inStream.Read(charBuffer, 0, charBuffer.Length);
                buff.Append(charBuffer, 0, charRead);
            }
            charBuffer = buff.ToString().ToCharArray();
            string state = HTML_STATE;
            // inAString, strStart and sliceString follow a quote in HTML text. includeInString,
            // includeInStringIndex and includeInStringValue carry text to be inserted into the
            // next saved part when expressions occur while inAString is set.
            bool inAString = false;
            int strStart = -1;
            bool includeInString = false;
            int includeInStringIndex = -1;
            string includeInStringValue = string.Empty;
            // start is the index where the current HTML stretch begins, or -1 while inside server
            // code.
            int i = 0, start = 0;
            char sliceString = '\0';
            for(i = 0; i < charBuffer.Length; ++ i)
            {
                if (isASPState(state) && charBuffer[i] == '"')
                {
                    // consumeString returns the index of the terminating quote or newline, so
                    // continue lets the loop's increment step past it.
                    i = consumeString(i, outStream);
                    continue;
                }

                // A single quote, or a case-insensitive rem followed by whitespace, starts a
                // VBScript comment.
                if (isASPState(state) && (charBuffer[i] == '\'' || isRemComment(charBuffer, i)))
                {
                    i = consumeLineComment(i, outStream);
                    continue;
                }

                // Literals between # signs are handed to consumeLiteralDate, which re-emits them
                // in the current culture's short format.
                if (isASPState(state) && charBuffer[i] == '#')
                {
                    i = consumeLiteralDate(i, outStream); // Literal date
                    continue;
                }

                // A closing %> ends either server state. start is set to the %, so the next HTML
                // part begins with the %> delimiter itself, and i++ skips the >.
                if (charBuffer[i] == '%' && i + 1 < charBuffer.Length && charBuffer[i + 1] == '>' && state != HTML_STATE)
                {
                    // An expression block gets a support comment appended to its code before the
                    // state changes.
                    if (state == ASP_EXPRESSION_STATE)
                        outStream.Write(" " + TasksConstants.FormatComment(TasksConstants.PRIDALIN_SUPPORT_EXPRESSION_COMMENT));

                    // When inAString and includeInString are both set, the position right after %>
                    // is remembered, so that the next saved part receives includeInStringValue (a
                    // space, &, a space and a quote) at that point.
                    if (inAString && includeInString)
                    {
                        includeInStringIndex = i + 2;
                        includeInStringValue = " & \"";
                    }

                    state = HTML_STATE;
                    start = i;
                    i++;
                    continue;
                }

                // Expressions are tested before plain blocks because <%= also satisfies
                // isBeginSimpleScript.
                if (defaultLanguageVB && this.isScriptExpression(charBuffer, i) && state == HTML_STATE)
                {
                    state = ASP_EXPRESSION_STATE;

                    // i moves to the =, so the saved part runs through <%=, and the code stream
                    // then receives the support expression function followed by the expression
                    // text.
                    i = consumeUntil(charBuffer, i, '=');
                    string sFragment = string.Empty; 
                    // strStart != i - 3 checks that the quote is not directly before <%=. For
                    // example, with the quote at 10 and <%= at 11 to 13, i is 13 and i - 3 is 10,
                    // so this branch and the next are skipped.
                    if (inAString && includeInStringIndex >= 0 && strStart != (i - 3))
                    {
                        // Two insertions: the pending text at includeInStringIndex, and a quote
                        // followed by & at the < of the tag. They are listed in ascending order
                        // because savePart inserts from the last entry backwards.
                        sFragment = savePart(start, i + 1, "", new int[2] { includeInStringIndex, i - 2 },
                            new string[2] { includeInStringValue, "\" & " });
                        includeInStringIndex = -1;
                        includeInString = true;
                        includeInStringValue = string.Empty;
                    }
                    else if (inAString && strStart != (i - 3))
                    {
                        // A single insertion at the < of the tag: the same quote character as
                        // sliceString, followed by &.
                        sFragment = savePart(start, i + 1, "", new int[] { i - 2 }, new string[] {
                            (sliceString.ToString() + " & ") });
                        includeInString = true;
                    }
                    else
                    { 
                        // The ref overload applies any pending includeInStringValue and resets
                        // includeInStringIndex to -1.
                        sFragment = savePart(start, i + 1, "", ref includeInStringIndex,
                                includeInStringValue);
                        includeInString = false;
                    }

                    // The split stream receives the tag comment on its own line, in place of the
                    // HTML that was cut out.
                    outStream.Write("\n" + sFragment);

                    outStream.Write(TasksConstants.PRIDALIN_SUPPORT_EXPRESSION_FUNCTION + " ");
                    // start = -1 means no HTML is collected until the next %> sets it again.
                    start = -1;
                }
                else if (defaultLanguageVB && this.isBeginSimpleScript(charBuffer, i) && state == HTML_STATE)
                {
                    // A plain <% block. The saved part includes the <%, and i++ skips the %, so
                    // script text starts right after it. Page directives starting with <%@ fail
                    // this test and stay in the HTML part.
                    state = ASP_SCRIPT_STATE;
                    string sFragment = savePart(start, i + 2, "", ref includeInStringIndex,
                        includeInStringValue);

                    outStream.Write("\n" + sFragment);
                    start = -1;
                    i++;
                }
                else if (defaultLanguageVB && !isASPState(state) && IsObjectTagOnServer(charBuffer, i, outStream))
                {
                    i = consumeUntil(charBuffer, i, '>');
                }
                else if (isVBScriptOnServer(charBuffer, i) && state == HTML_STATE)
                {
                    // The opening tag, through its >, is saved with the declaration tag and
                    // scriptCounter appended, and a begin marker with the same number starts the
                    // script code. Unlike the <% cases, this test does not depend on
                    // defaultLanguageVB.
                    state = ASP_SCRIPT_STATE;
                    i = consumeUntil(charBuffer, i, '>');
                    string sDelimitedPart = savePart(start, i + 1, 
                        TasksConstants.FormatVBComment(TasksConstants.HTML_SCRIPT_DECL_TAG) + scriptCounter + "\n",
                        ref includeInStringIndex, includeInStringValue);

                    outStream.Write("\n" + sDelimitedPart);
                    outStream.Write(TasksConstants.FormatVBComment(TasksConstants.BEGIN_SCRIPT_ATSERVER) + scriptCounter + "\n");
                    start = -1;
                    this.isInVBScript = true;
                } 
                else if (isEndVBScriptOnServer(charBuffer, i) && this.isInVBScript)
                {
                    // The closing tag becomes its own HTML part, from its < through its >, and is
                    // written after the end marker for the block.
                    state = HTML_STATE;
                    start = i;
                    i = consumeUntil(charBuffer, i, '>');

                    // Writing the end marker before the closing tag's fragment tag leaves the
                    // script code between a begin marker and an end marker with matching numbers.
                    outStream.Write(TasksConstants.FormatVBComment(TasksConstants.END_SCRIPT_ATSERVER) + scriptCounter + "\n");

                    string sFragment = savePart(start, i + 1, "", ref includeInStringIndex,
                        includeInStringValue);

                    // When the include stack is not empty, its top entry brackets the code
                    // directive with begin and end include tags.
                    if (this.includeTagStack.Count > 0)
                    {
                        respCodeDirectives.Add(TasksConstants.FormatVBComment(TasksConstants.INCLUDE_BEGIN_TAG) + this.includeTagStack.Peek().ToString());
                    }
                    // The HTML_SCRIPT_CODE_TAG directive with the block number is queued rather
                    // than written, so all such directives follow the final HTML fragment.
                    respCodeDirectives.Add(TasksConstants.FormatComment(TasksConstants.HTML_SCRIPT_CODE_TAG) + scriptCounter);
                    if (this.includeTagStack.Count > 0)
                    {
                        respCodeDirectives.Add(TasksConstants.FormatVBComment(TasksConstants.INCLUDE_END_TAG) + this.includeTagStack.Peek().ToString());
                    }
                    outStream.Write("\n" + sFragment);
                    start = i + 1;
                    scriptCounter++;
                    this.isInVBScript = false;
                    continue;
                }
                else if (state != HTML_STATE)
                {//In script
                    // In script and expression states, each remaining character is copied one at a
                    // time to the split stream.
                    outStream.Write(charBuffer, i, 1);
                    continue;
                }
                else if (state == HTML_STATE)
                {//IN HTML
                    // Toggles inAString when the current character is a quote equal to
                    // sliceString, and records strStart when it turns true. Other HTML characters
                    // are skipped here and cut out later by savePart.
                    if ((charBuffer[i] == 0 || charBuffer[i] == sliceString) &&
                        (charBuffer[i] == '"' || charBuffer[i] == '\''))
                    {
                        sliceString = charBuffer[i];
                        inAString = !inAString;
                        if (inAString)
                            strStart = i;
                    }

                    continue;
                }
            }
            // Trailing HTML from start to the end of the buffer is saved as the last part. When
            // the file ends inside server code, start is -1 and no further part is saved. The
            // queued directives are written in either case.
            int len = i - start;
            if (len > 0 && start >= 0)
            {
                outStream.Flush();
                
                string  sLastFragment = savePart(start, i, "", ref includeInStringIndex,
                    includeInStringValue);
                outStream.Write("\n" + sLastFragment);

                foreach (string respCodeDirective in respCodeDirectives)
                {
                    outStream.Write("\n" + respCodeDirective);
                }
            }
            else
            {
                foreach (string respCodeDirective in respCodeDirectives)
                {
                    outStream.Write("\n" + respCodeDirective);
                }
            }
        }

        #region Save Delimited File Parts
        /// <summary>
        ///Stores one part of the splited file, returns the corresponding tag.
        /// </summary>
        protected internal virtual string savePart(int start, int currentIndex, string scriptAtServerTag, ref int includeInString, string strIncludeInString)
        {

            // A pending insertion is applied once through the array overload and then cleared
            // through the ref parameter, so it never reaches a second part.
            if (includeInString >= 0)
            {
                string result = savePart(start, currentIndex, scriptAtServerTag, new int[1] { includeInString },
                                         new string[1] { strIncludeInString });
                includeInString = -1;
                return result;
            }

            string tag;
            string staticTag;
            string part = "";

            // Both candidate tags use the same number; which one is stored depends on whether the
            // part contains a script tag.
            int current = htmlCounter++;
            tag = TasksConstants.FormatVBComment(TasksConstants.ASP_HTML_TAG)
                + current + "\n";
            staticTag = TasksConstants.FormatVBComment(TasksConstants.ASP_HTML_STATIC_TAG)
                + current + "\n";


            // Text is cut only when start lies inside the buffer, and covers start up to but not
            // including currentIndex.
            if (start < this.charBuffer.Length)
            {
                part += new string(this.charBuffer, start, currentIndex - start);
            }

            part += scriptAtServerTag;

            // A part is tagged dynamic when it still contains an opening script tag after external
            // src script elements are stripped, and static otherwise. For example, "<p>hi</p>"
            // gets staticTag, while "<script>x</script>" gets tag.
            bool hasScriptTag = Regex.IsMatch(this.RemoveTempScriptSrc(part), @"<[\s]*SCRIPT(\s|>)+", RegexOptions.IgnoreCase);
            object tagObj = hasScriptTag ? tag : staticTag;
            System.Collections.DictionaryEntry entry = new System.Collections.DictionaryEntry(tagObj, part);

            // The key is the chosen tag and the value is the text; storeHtmlPartsTable writes them
            // later in insertion order.
            this.htmlPartsList.Add(entry);
            if (!hasScriptTag)
                return staticTag;

            return tag;
        }

        /// <summary>
        ///Stores one part of the splited file, returns the correspondign tag.
        /// </summary>
        protected internal virtual string savePart(int start, int currentIndex, string scriptAtServerTag, int[] includeInIndexes, string[] strIncludeInIndexes)
        {
            string part = "";

            int current = htmlCounter++;
            string tag = TasksConstants.FormatVBComment(TasksConstants.ASP_HTML_TAG)
                + current + "\n";
            string staticTag = TasksConstants.FormatVBComment(TasksConstants.ASP_HTML_STATIC_TAG)
                + current + "\n";

            if (start < this.charBuffer.Length)
            {
                part += new string(this.charBuffer, start, currentIndex - start);
            }


            // Positions are absolute buffer indexes, made relative to start. Inserting from the
            // last entry backwards keeps the earlier offsets valid. For example, with start 100
            // and indexes {105, 120}, text goes in at offset 20 first, then at offset 5. An offset
            // at or past the end of the part is skipped.
            for (int iIndex = includeInIndexes.Length - 1; iIndex >= 0; iIndex--)
            {
                if ((includeInIndexes[iIndex] - start) < part.Length)
                    part = part.Insert(includeInIndexes[iIndex] - start, strIncludeInIndexes[iIndex]);
            }

            part += scriptAtServerTag;

            bool hasScriptTag = Regex.IsMatch(this.RemoveTempScriptSrc(part), @"<[\s]*SCRIPT(\s|>)+", RegexOptions.IgnoreCase);
            object tagObj = hasScriptTag ? tag : staticTag;
            System.Collections.DictionaryEntry entry = new System.Collections.DictionaryEntry(tagObj, part);

            this.htmlPartsList.Add(entry);
            if (!hasScriptTag)
                return staticTag;

            return tag;
        }

        /// <summary>
        /// Removes runs from &lt;SCRIPT followed by whitespace, through SRC=, to &lt;/SCRIPT&gt;,
        /// so that external scripts alone do not mark a part as dynamic. The pattern is greedy and,
        /// without Singleline, stays within one line; the loop repeats until nothing matches.
        /// </summary>
        private string RemoveTempScriptSrc(string htmlStr)
        {
            while (Regex.IsMatch(htmlStr, @"<SCRIPT\s+.*SRC\s*=.*</SCRIPT>", RegexOptions.IgnoreCase))
                htmlStr = Regex.Replace(htmlStr, @"<SCRIPT\s+.*SRC\s*=.*</SCRIPT>", "", RegexOptions.IgnoreCase);

            return htmlStr;
        }

        /// <summary>
        /// Each entry is written as its tag, which ends in a newline, followed by the part text, in
        /// the order savePart stored them.
        /// </summary>
        private void storeHtmlPartsTable(StreamWriter writer)
        {
            IEnumerator it = this.htmlPartsList.GetEnumerator();
            while (it.MoveNext())
            {
                var part = (string)((System.Collections.DictionaryEntry)it.Current).Key;
                var restPart = (string)((System.Collections.DictionaryEntry)it.Current).Value;
                writer.Write(part);
                writer.Write(restPart);
            }
        }

        /// <summary>
        /// Compares by string equality against the two server state names; any other value,
        /// including HTML, is not a server state.
        /// </summary>
        private bool isASPState(string state)
        {
            return state.Equals(ASP_SCRIPT_STATE) || state.Equals(ASP_EXPRESSION_STATE);
        }

        /// <summary>
        /// Matches a case-insensitive rem followed by whitespace. A fourth character must exist, so
        /// rem at the very end of the buffer is not treated as a comment.
        /// </summary>
        private bool isRemComment(char[] buff, int index)
        {
            if (index + 3 < buff.Length &&
                char.ToLower(buff[index]) == 'r' &&
                char.ToLower(buff[index + 1]) == 'e' &&
                char.ToLower(buff[index + 2]) == 'm' &&
                char.IsWhiteSpace(buff[index + 3])
                )
            {
                return true;
            }
            return false;
        }

        #endregion

        #region Delimit extension code sections
        /// <summary>
        /// Check if the block is a valid expression (output) script sentence
        /// </summary>
        /// <param name="buff">Buffer containing the file</param>
        /// <param name="index">Start index</param>
        /// <returns>True if it is a valid expression tag on server, false otherwise.</returns> 
        private bool isScriptExpression(char[] buff, int index)
        {
            // Accepts <% followed by optional whitespace and then =, so <% = x counts as an
            // expression. Split passes charBuffer as buff, so both names refer to the same array.
            int i = index;

            //We check for "<%="

            if (this.charBuffer[i] != '<' || this.charBuffer[i + 1] != '%')
                return false;

            i = i + 2;

            i = consumeWhiteSpaces(buff, i);

            if (this.charBuffer[i] != '=')
                return false;
            return true;
        }

        /// <summary>
        /// Check if the block begins a server script block that is not a directive
        /// </summary>
        /// <param name="buff">Buffer containing the file</param>
        /// <param name="index">Start index</param>
        /// <returns>True if it is a server script block, false otherwise.</returns> 
        private bool isBeginSimpleScript(char[] buff, int index)
        {
            // Any <% whose first non-space character is not @ qualifies.
            int i = index;

            //We check for "<%" that is not "<%@"
            if (this.charBuffer[i] != '<' || this.charBuffer[i + 1] != '%')
                return false;

            i = i + 2;
            i = this.consumeWhiteSpaces(buff, i);

            if (this.charBuffer[i] == '@')
                return false;
            return true;
        }

        /// <summary>
        /// Checks for an OBJECT tag running at server and writes the declaration of the object variable
        /// </summary>
        /// <param name="buff">Buffer containing the file</param>
        /// <param name="index">Start index</param>
        /// <param name="outStream">Stream to write transformed tag</param>
        /// <returns>True if it is an object tag on server, false otherwise.</returns>
        private bool IsObjectTagOnServer(char[] buff, int index, StreamWriter outStream)
        {
            // Matches <, then object case-insensitively, then at least one whitespace character,
            // so a tag like <objectx fails.
            if (buff[index++] != '<')
                return false;
            if (!matchString(buff, index, "object"))
                return false;
            index = index + "object".Length;
            // Objects must have a space after the tag name
            if (!Char.IsWhiteSpace(buff[index++]))
                return false;

            index = this.consumeWhiteSpaces(buff, index);

            // The attribute text runs up to the next >, is trimmed, and loses the trailing / of a
            // self-closing tag.
            int endIndex = consumeUntil(buff, index, '>');
            string properties = new string(buff, index, endIndex - index).Trim();

            if (properties.EndsWith("/"))
                properties = properties.Substring(0, properties.Length - 1);

            int consumedIndex = 0;

            ScriptProperty objProp = null;
            bool runAtServer = false;
            string id = null;
            string progId = null;

            // Walks the attributes with ConsumeProperty until no = remains. A runat value other
            // than server rejects the tag at once, and a classid is resolved through the registry
            // into progId.
            do
            {
                objProp = this.ConsumeProperty(properties, consumedIndex);
                if (objProp != null)
                {
                    consumedIndex = consumedIndex + objProp.Lenght;
                    if (objProp.Name.ToLower().Equals("runat"))
                    {
                        if (!objProp.Value.ToLower().Equals("server"))
                            return false;
                        else
                            runAtServer = true;
                    }
                    else if (objProp.Name.ToLower().Equals("id"))
                        id = objProp.Value;
                    else if (objProp.Name.ToLower().Equals("progid"))
                        progId = objProp.Value;
                    else if (objProp.Name.ToLower().Equals("classid"))
                        progId = ASPSplitTask.GetTypeFromObjectClsId(objProp.Value);
                }
            } while (objProp != null);

            // Declarations are written only for server objects that have an id. With a ProgID the
            // output is Dim plus Set ... = CreateObject; without one it is Dim ... As Object. Each
            // line carries a support comment marking it for removal.
            if (!runAtServer)
                return false;

            if (id != null)
            {
                outStream.WriteLine();
                if (progId != null)
                {
                    outStream.WriteLine("Dim " + id + " " + TasksConstants.PRIDALIN_SUPPORT_LINE_TO_REMOVE_COMMENT);
                    outStream.WriteLine();
                    outStream.WriteLine("Set " + id + " = CreateObject(\"" + progId + "\") " + TasksConstants.PRIDALIN_SUPPORT_LINE_TO_REMOVE_COMMENT);
                }
                else
                {
                    outStream.WriteLine("Dim " + id + " As Object" + TasksConstants.PRIDALIN_SUPPORT_LINE_TO_REMOVE_COMMENT);
                }
            }

            // Returns true only if the attribute scan ended on a >.
            index = endIndex;

            index = this.consumeWhiteSpaces(buff, index);

            if (buff[index++] != '>')
                return false;

            return true;
        }

        /// <summary>
        /// Drops everything up to and including the first colon, wraps the rest in braces under
        /// CLSID in HKEY_CLASSES_ROOT, and returns the key's default value. It returns null when
        /// OpenRead gives no key.
        /// </summary>
        public static string GetTypeFromObjectClsId(string clsid)
        {
            string progId = null;
            if (clsid.IndexOf(":") >= 0)
                clsid = clsid.Remove(0, clsid.IndexOf(":") + 1);
            string keyPath = @"CLSID\{" + clsid + @"}";

            RegistryKey regKey = Zenletia.VBUpgrade.PridalinReg.OpenRead(Registry.ClassesRoot, keyPath);
            if (regKey != null)
            {
                progId = regKey.GetValue("").ToString();
                regKey.Close();
            }
            return progId;
        }


        /// <summary>
        /// Check if the block have the start tag of <script language = vbscript runat= server or language = c# runat= server>
        /// </summary>
        /// <param name="buff">Buffer containing the file</param>
        /// <param name="index">Start index</param>
        /// <returns>True if it is a valid script tag on server, false otherwise.</returns> 
        private bool isVBScriptOnServer(char[] buff, int index)
        {
            // Uses the same tag-name and whitespace rules as the OBJECT check, here for script.
            if (buff[index++] != '<')
                return false;
            if (!matchString(buff, index, "script"))
                return false;
            index = index + "script".Length;
            // Scripts must have a space after the tag name
            if (!Char.IsWhiteSpace(buff[index++]))
                return false;

            index = this.consumeWhiteSpaces(buff, index);

            int endIndex = consumeUntil(buff, index, '>');
            string properties = new string(buff, index, endIndex - index);

            if (properties.EndsWith("/"))
                properties = properties.Substring(0, properties.Length - 1);
            
            int consumedIndex = 0;

            ScriptProperty scriptProp = null;
            bool runAtServer = false;
            bool vbScript = false;

            // The tag counts only with both runat=server and a VBScript language: vb or vbscript,
            // or c# when generatingCS is set. A src attribute stops the scan and rejects the tag,
            // so external server scripts stay in HTML.
            do
            {
                scriptProp = this.ConsumeProperty(properties, consumedIndex);
                if (scriptProp != null)
                {
                    consumedIndex = consumedIndex + scriptProp.Lenght;
                    string lower = scriptProp.Value.ToLower();
                    if (scriptProp.Name.ToLower().Equals("runat"))
                    {
                        if (lower.Equals("server"))
                            runAtServer = true;
                    }
                    else if (scriptProp.Name.ToLower().Equals("language"))
                    {
                        if (lower.Equals("vbscript") || lower.Equals("vb"))
                            vbScript = true;
                        else if (this.generatingCS && lower.Equals("c#"))
                            vbScript = true;
                    }
                    else if (scriptProp.Name.ToLower().Equals("src"))
                    { //avoid split include to differents files
                        vbScript = false;
                        runAtServer = false;
                        break;
                    }
                }
            } while (scriptProp != null);

            if (!(runAtServer && vbScript))
                return false;

            index = endIndex;

            index = this.consumeWhiteSpaces(buff, index);

            if (buff[index++] != '>')
                return false;

            return true;
        }
        /// <summary>
        /// Reads one name=value pair starting at index. The name is the trimmed text before the
        /// first =, and the value is the following run of non-space characters with quotes
        /// stripped, so a quoted value containing spaces is cut at its first space. Returns null
        /// when no = is left.
        /// </summary>
        private ScriptProperty ConsumeProperty(string properties, int index)
        {
            string props = properties.Substring(index);

            int indexEq = props.IndexOf("=");
            if (indexEq < 0)
                return null;

            string value = props.Substring(indexEq + 1).Trim();

            ScriptProperty prop = new ScriptProperty();
            prop.Name = props.Substring(0, indexEq).Trim();
            int length = 0;
            while (length < value.Length && !char.IsWhiteSpace(value[length]))
            {
                length++;
            }
            prop.Value = unquote(value.Substring(0, length).Trim());
            // Lenght is the total length, minus what follows the = once leading spaces are
            // removed, plus the value's length. For runat="server" language=vbscript at index 0,
            // this is 32 - 26 + 8 = 14, which lands on the space before language.
            prop.Lenght = props.Length - props.Substring(indexEq + 1).TrimStart().Length + length;

            return prop;
        }
        /// <summary>
        /// Strips at most one leading and one trailing quote, single or double, each checked
        /// independently, so mismatched quotes are stripped as well.
        /// </summary>
        private string unquote(string text)
        {
            string innerText = text;
            if (text.Length > 0)
            {
                if (text[0] == '"' || text[0] == '\'')
                {
                    innerText = text.Substring(1);
                }
            }

            if (innerText.Length > 0)
            {
                if (innerText[innerText.Length - 1] == '"' || innerText[innerText.Length - 1] == '\'')
                {
                    innerText = innerText.Substring(0, innerText.Length - 1);
                }
            }
            return innerText;
        }
        /// <summary>
        /// Check if the block is the end tag of a script block
        /// </summary>
        /// <param name="buff">Buffer containing the file</param>
        /// <param name="index">Start index</param>
        /// <returns>True if it is a script end tag, false otherwise.</returns> 
        private bool isEndVBScriptOnServer(char[] buff, int index)
        {
            // Matches </script, optional whitespace and then >, case-insensitively. Attributes, or
            // a space before script, make the match fail.
            if (buff[index++] != '<')
                return false;
            if (buff[index++] != '/')
                return false;
            if (!matchString(buff, index, "script"))
                return false;
            index = index + "script".Length;
            index = this.consumeWhiteSpaces(buff, index);
            if (buff[index++] != '>')
                return false;
            return true;
        }
        #endregion

        #region Consume Methods

        /// <summary>
        /// Copies a VBScript string literal from the opening quote at i. It collects characters
        /// until a quote or newline, keeping doubled quotes, and sends the text through
        /// ProcessAspx, which puts the surrounding quotes back. It returns the index of the
        /// terminator, or the last index when the buffer ends.
        /// </summary>
        private int consumeString(int i, StreamWriter outStream)
        {
            int index = i + 1;
            StringBuilder strBuf = new StringBuilder();
            while (index < charBuffer.Length && (charBuffer[index] != '"' && charBuffer[index] != '\n'))
            {
                strBuf.Append(charBuffer[index]);
                // When the next two characters are both quotes, they are appended together and
                // skipped, so in "a""b" the escaped quote does not end the literal.
                if (index + 2 < charBuffer.Length && charBuffer[index + 1] == '"' && charBuffer[index + 2] == '"')
                {
                    strBuf.Append("\"\"");
                    index += 2;
                }
                index++;
            }

            if (index >= charBuffer.Length)
            {
                // Unterminated string at the end of the buffer.
                index = charBuffer.Length - 1;
            }

            outStream.Write(ProcessAspx(strBuf.ToString()));
            return index;
        }

        /// <summary>
        /// Logs an EWI with the name and its mapped form when a local file name is not among the
        /// dependency list. Local names, and URLs that match a known site, are replaced by the
        /// mapped name between the begin and end groups; other URLs are returned unchanged.
        /// </summary>
        public string AspxTagsMatchEvaluator(Match m)
        {
            string filename = m.Groups["filename"].Value;
            
            if (!ReferencesUpdaterTask.IsURIPath(filename) && !ReferencesUpdaterTask.IsAKnownFile(filename, dependeciesList))
            {
                Context.Instance().Log.Log(Context.Instance().GetEWI(1018),
                                    new string[] { filename, ReferencesUpdaterTask.mapFileName(filename) });
            }

            if (!ReferencesUpdaterTask.IsURIPath(filename) ||
                (ReferencesUpdaterTask.IsURIPath(filename) &&
                 ReferencesUpdaterTask.MatchKnowSite(filename)))
            {
                return m.Groups["begin"].Value + ReferencesUpdaterTask.mapFileName(filename) + m.Groups["end"].Value;
            }
            else
                return m.Value;
        }

        /// <summary>
        /// Rewrites file references in the literal's text and wraps the result in double quotes;
        /// text without a match is only quoted.
        /// </summary>
        private string ProcessAspx(string inStr)
        {
            string outStr = inStr;

            if (rgExpAsp.IsMatch(inStr))
            {
                //Replaces the .asp extensions in the string parameter in the tasks constructor
                outStr = rgExpAsp.Replace(inStr, this.AspxTagsMatchEvaluator);
            }

            return "\"" + outStr + "\"";
        }

        /// <summary>
        /// Reads from the # at i to the next # or newline, and returns the index where reading
        /// stopped.
        /// </summary>
        private int consumeLiteralDate(int i, StreamWriter outStream)
        {
            int index = i + 1;
            StringBuilder strBuf = new StringBuilder();
            while (index < charBuffer.Length && (charBuffer[index] != '#' && charBuffer[index] != '\n'))
            {
                strBuf.Append(charBuffer[index]);
                index++;
            }

            if (index >= charBuffer.Length)
            {
                // Unterminated date literal at the end of the buffer.
                index = charBuffer.Length - 1;
            }

            // Process the date to take of the regional settings.
            string literalStr = strBuf.ToString();
            try
            {
                DateTime dt = System.DateTime.Parse(literalStr);
                // A /, - or . after the first character, or else a comma, keeps the date in short
                // form, plus the short time when a colon is present. A colon alone keeps only the
                // time. Parsed text with none of these characters is written back as read.
                if (literalStr.IndexOf("/") > 0 || literalStr.IndexOf("-") > 0 || literalStr.IndexOf(".") > 0)
                {
                    if (literalStr.IndexOf(":") > 0)
                        literalStr = dt.ToShortDateString() + " " + dt.ToShortTimeString();
                    else
                        literalStr = dt.ToShortDateString();
                }
                else if (literalStr.IndexOf(",") > 0)
                {
                    if (literalStr.IndexOf(":") > 0)
                        literalStr = dt.ToShortDateString() + " " + dt.ToShortTimeString();
                    else
                        literalStr = dt.ToShortDateString();

                }
                else if (literalStr.IndexOf(":") > 0)
                {
                    literalStr = dt.ToShortTimeString();
                }
                literalStr = "#" + literalStr + "#";

                outStream.Write(literalStr);
            }
            catch (Exception)
            {
                // Text that DateTime.Parse rejects is written back unchanged between # signs.
                outStream.Write("#" + literalStr + "#");
            }

            return index;
        }



        /// <summary>
        /// Consumes a Comment line from the source.
        /// </summary>
        /// <param name="i">Index where the line begins.</param>
        /// <param name="outStream">The stream where the process generate output.</param>
        /// <returns>The index where the comment ends.</returns>
        private int consumeLineComment(int i, StreamWriter outStream)
        {
            // Scans from the comment start to the newline, stopping early before a %> so that
            // Split still sees the closing delimiter. When the newline is reached, it is written
            // and its index returned.
            int index = i;
            bool beginInclude = false;
            while (index < charBuffer.Length && charBuffer[index] != '\n')
            {
                // The character runs #$<$# and #$>$# just after the scanned position mark the
                // begin and end of an include. A begin records text to push at the end of the
                // scan; an end pops the stack if it is not empty.
                if (charBuffer.Length > index + 5 &&
                    charBuffer[index + 1] == '#' &&
                    charBuffer[index + 2] == '$' &&
                    charBuffer[index + 3] == '<' &&
                    charBuffer[index + 4] == '$' &&
                    charBuffer[index + 5] == '#')
                {
                    beginInclude = true;
                }
                else if (charBuffer.Length > index + 5 &&
                    charBuffer[index + 1] == '#' &&
                    charBuffer[index + 2] == '$' &&
                    charBuffer[index + 3] == '>' &&
                    charBuffer[index + 4] == '$' &&
                    charBuffer[index + 5] == '#' &&
                    this.includeTagStack.Count > 0)
                {
                    //there is an end include in this line, pop it.
                    this.includeTagStack.Pop();
                }

                if (charBuffer.Length > index + 2 &&
                    //end tag of server tag
                    charBuffer[index + 1] == '%' &&
                    charBuffer[index + 2] == '>')
                {
                    break;
                }
                index++;
            }

            if (beginInclude)
            {
                // The pushed text starts INCLUDE_END_TAG.Length characters after the comment start
                // and runs through the last scanned character.
                int startIndex = i + TasksConstants.INCLUDE_END_TAG.Length;
                //adding the begin include
                string include = new string(charBuffer, startIndex, index - startIndex + 1);
                this.includeTagStack.Push(include);
            }

            // Writes through index inclusive when it lies inside the buffer, otherwise up to the
            // end of the buffer.
            if (index < charBuffer.Length)
                outStream.Write(charBuffer, i, index - i + 1);
            else
                outStream.Write(charBuffer, i, index - i);

            return index;
        }

        /// <summary>
        /// Returns the index of the first c at or after index, or buff.Length if c does not occur.
        /// </summary>
        private int consumeUntil(char[] buff, int index, char c)
        {
            while (index < buff.Length && buff[index] != c)
            {
                index++;
            }
            return index;
        }
        /// <summary>
        /// Returns the first non-whitespace index at or after index, or buff.Length if there is
        /// none.
        /// </summary>
        private int consumeWhiteSpaces(char[] buff, int index)
        {
            while (index < buff.Length && char.IsWhiteSpace(buff[index]))
            {
                index++;
            }
            return index;
        }

        /// <summary>
        /// Checks if a pattern matches the strings (ignores casing).
        /// </summary>
        /// <param name="pattern">Pattern to check if matches othe string.</param>
        /// <param name="buff">Char[] buffer where start the string to check.</param>
        /// <param name="index">Start the check index</param>
        /// <returns>True if the pattern matches the string, false otherwise.</returns>
        public static bool matchString(char[] buff, int index, string pattern)
        {
            // Compares pattern case-insensitively against buff from index. It returns false when
            // the buffer ends before the whole pattern has been compared.
            int i = 0;
            while (index < buff.Length && i < pattern.Length)
            {
                if (char.ToLower(buff[index]) != char.ToLower(pattern[i]))
                {
                    return false;
                }
                i++;
                index++;
            }
            return i == pattern.Length;
        }
        #endregion
    }

    /// <summary>
    /// One attribute read by ConsumeProperty: its name, its unquoted value, and Lenght, the number
    /// of characters consumed from the position where reading began.
    /// </summary>
    class ScriptProperty
    {
        private string name;
        private string propertyValue;
        private int lenght;

        public string Name
        {
            get { return name; }
            set { name = value; }
        }
        public string Value
        {
            get { return propertyValue; }
            set { propertyValue = value; }
        }
        public int Lenght
        {
            get { return lenght; }
            set { lenght = value; }
        }

    }
}
