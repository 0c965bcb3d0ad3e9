/*
 * Rewrites the VB or C# text of one converted ASP page or class, with the language read once from
 * the shared Context in the constructor. doTask reads the whole input and cuts out the class or
 * module body between known markers. It then walks that body line by line: it strips indentation,
 * replaces the main sub's header and closing line with begin/end tag comments, renames references
 * to the main sub, and rewrites CreateObject calls through CreateObjectMatchEvaluator. Without a
 * class marker, the tagged result is reordered so declarations come first and the main body last.
 * With a class marker, the rewritten slice is spliced back into the original text.
 */
using System;
using System.Text;
using System.Text.RegularExpressions;
using System.IO;

using com.pridalin.freedom.common.migration.apitask;
using com.pridalin.freedom.common.migration.framework.api;
using ZenleTia.Asp2Net.Kernel;
using com.pridalin.freedom.util;

namespace ZenleTia.Asp2Net.Tasks
{
    /// <summary>
    /// The regexes are built per language in the constructor. In C# mode reEndSub stays null until
    /// a main function header is seen, because its pattern depends on that header's indentation.
    /// </summary>
    public class VBPostprocessorTask : AbstractTask
    {
        /// <summary>
        /// One indent level as Unindent strips it: two spaces, or else a single tab.
        /// </summary>
        private const string INDET_SPACE = "  ";
        private const string INDET_TABS = "\t";
        private Regex reUpgradeMainFunction;
        private Regex reEndSub;
        private Regex reCreateObject;

        /// <summary>
        /// Cached from Context at construction; every later choice between C# and VB output reads
        /// this field, so an instance produces one language only.
        /// </summary>
        private bool generatingCS;

        public VBPostprocessorTask() 
        {
            generatingCS = Context.Instance().GeneratingCS;

            // The C# variant of reCreateObject adds a ';' after the shared
            // CREATEOBJECT_NET_REGEXP. Both variants end with a group taking one character other
            // than '.' or the line end, so a CreateObject result followed directly by a member
            // access is not rewritten.
            if (generatingCS)
            {
                // SUB STARTING TAG: Does not differentiate subs defined as friend or public.
                this.reUpgradeMainFunction =
                    new Regex(@"\s*public\s+void\s+" + TasksConstants.MAIN_SUB_NAME + @"\s*\(",
                    RegexOptions.Compiled | RegexOptions.IgnoreCase);

                // CUSTOM CREATE OBJECT CALLS
                this.reCreateObject =
                    new Regex(TasksConstants.CREATEOBJECT_NET_REGEXP + @";([^.]|$)", RegexOptions.IgnoreCase);
                
            }
            else
            {
                // SUB STARTING TAG: Does not differentiate subs defined as friend or public.
                this.reUpgradeMainFunction =
                    new Regex(@"\s*sub\s+" + TasksConstants.MAIN_SUB_NAME + @"\s*\(",
                    RegexOptions.Compiled | RegexOptions.IgnoreCase);

                // In VB mode the end of the main sub is found by the fixed END_SUB pattern, so it
                // is ready before any line is read.
                this.reEndSub =
                    new Regex(TasksConstants.END_SUB, RegexOptions.Compiled | RegexOptions.IgnoreCase);

                // CUSTOM CREATE OBJECT CALLS
                this.reCreateObject =
                    new Regex(TasksConstants.CREATEOBJECT_NET_REGEXP + @"([^.]|$)", RegexOptions.IgnoreCase);
            }
        }

        /// <summary>
        /// Builds the replacement for one reCreateObject match. The assignment target comes from
        /// the 'before' group, or, when the match contains '=', from everything before the first
        /// '='. The type is checked and possibly normalised by Context.isValidType, which
        /// overwrites it through its out parameter. Example: a C# match starting 'obj ' and
        /// containing '=' with a valid type T yields 'obj = new T();'.
        /// </summary>
        public string CreateObjectMatchEvaluator(Match m)
        {
            string before = m.Groups["before"].Value;
            int index = m.Value.IndexOf("=");
            if (index >= 0)
            {
                // the whole line starts with the variable assignment
                before = m.Value.Substring(0, index);
            }

            // evaluate match variable and type.
            string var = m.Groups[TasksConstants.COBJECT_REGEXP_VAR_GROUP].Value.Trim();
            string type = m.Groups[TasksConstants.COBJECT_REGEXP_TYPE_GROUP].Value.Trim();

            // Unknown types are left as they were: the whole matched text is returned with an EWI
            // 1016 comment line, built from the type name, placed before it.
            if (!Context.Instance().isValidType(type, out type))
            {
                string comment = TasksConstants.CommentMark + Context.Instance().GetEWIForCode(1016, new string[] {type}) + "\n";
                return comment + m.Value;
            }

            // The C# form closes the statement with its own semicolon; the VB form has none.
            if (generatingCS)
            {
                return before + "= new " + type + "();";
            }
            else
            {
                return before + "= New " + type;
            }
        }

        /// <summary>
        /// Reads the whole input and chooses class mode (a BEGIN_CLASS comment marker found after
        /// position 0) or page mode. Class mode writes to the named stream 'fixed-classes' under
        /// the original relative path plus '.vbmigrated'. Page mode writes to the 'fixed' writer.
        /// </summary>
        public override void doTask(MigrationSystem mSystem, TaskResources tResources)
        {
            // setup
            const int NO_PAGE_FLAG = 0;
            const int VALID_PAGE_FLAG = 1;
            int htmlState;
            int pageValidState = VALID_PAGE_FLAG;
            string input = "";
            string output = "";
            string cls;
            StreamWriter outputCSharp;
            string outputPath = Context.Instance().GetOriginalRelativeFilePath(tResources.TaskIO.getInputURL().LocalPath);
            this.sendEvent(new ProgressTaskEvent(this, Context.Instance().LocManager.LoadString("TASK_INIT_VB_POSTPROCESSOR", new object[] { outputPath })));

            StreamReader reader = tResources.TaskIO.getBufferedReader();
            // input keeps the full text so class mode can later splice the processed slice back
            // into it with input.Replace.
            input = cls = Utils.loadString(reader);
            reader.Close();
            if (cls.IndexOf(TasksConstants.FormatComment(TasksConstants.BEGIN_CLASS)) > 0) // has Fix
            {
                outputCSharp = new StreamWriter(tResources.TaskIO.getNamedOutputStream("fixed-classes", outputPath + ".vbmigrated"), System.Text.Encoding.Default);
                int begin = cls.IndexOf(TasksConstants.FormatComment(TasksConstants.BEGIN_CLASS));
                // Starts just after the line holding the BEGIN_CLASS marker, so the marker line
                // itself is not processed.
                begin += cls.Substring(begin).IndexOf("\n") + 1;
                int end;
                // C# keeps the END_CLASS marker inside the slice, ending right after it. VB stops
                // one character before the last 'End Class', leaving that line out.
                if (generatingCS)
                {
                    string mark = TasksConstants.FormatComment(TasksConstants.END_CLASS);
                    end = cls.IndexOf(mark) + mark.Length;
                }
                else
                {
                    end = cls.LastIndexOf("End Class") - 1;
                }
                cls = cls.Substring(begin, end - begin);
                // Class mode skips main-function tagging in the loop and the reordering in the
                // evaluation below.
                htmlState = NO_PAGE_FLAG;
            }
            else //there's no Fix
            {
                outputCSharp = tResources.TaskIO.getBufferedWriter("fixed");

                if (generatingCS)
                {
                    // Skips the line holding 'class ' and the line after it, and ends one
                    // character before the last END_MODULE_TAG comment. When no 'class ' is
                    // present, cls stays the whole text.
                    int begin = cls.IndexOf("class ");
                    if (begin >= 0)
                    {
                        begin += cls.Substring(begin).IndexOf("\n") + 1;
                        begin += cls.Substring(begin).IndexOf("\n") + 1;
                        int end = cls.LastIndexOf(TasksConstants.FormatComment("{0}#END_MODULE_TAG#")) - 1;
                        cls = cls.Substring(begin, end - begin);
                    }
                }
                else
                {
                    // Skips only the 'Class ' line. Without a class, the slice starts at the
                    // newline ending the first line that begins with 'Module '.
                    int begin = cls.IndexOf("Class ");
                    if (begin >= 0)
                    {
                        begin += cls.Substring(begin).IndexOf("\n") + 1;
                        int end = cls.LastIndexOf(TasksConstants.FormatComment("{0}#END_MODULE_TAG#")) - 1;
                        cls = cls.Substring(begin, end - begin);
                    }
                    else
                    {
                        begin = cls.IndexOf("\nModule ");
                        if (begin >= 0)
                        {
                            begin = cls.IndexOf("\n", begin + 1);
                            int end = cls.LastIndexOf(TasksConstants.FormatComment("{0}#END_MODULE_TAG#")) - 1;
                            cls = cls.Substring(begin, end - begin);
                        }
                    }
                }


                htmlState = VALID_PAGE_FLAG;
            }
            
            // iterate the lines of the source
            StringReader lineReader = new StringReader(cls);
            string currentLine = "";
            string line = "";
            // inMain is set by the main header line and cleared by a reEndSub match.
            // skiptMainFunctionBegining drops exactly one line: the one right after a C# main
            // header.
            bool inMain = false;
            bool skiptMainFunctionBegining = false;

            string originalLine = string.Empty;

            while ((line = lineReader.ReadLine()) != null)
            {
                originalLine = line;
                if (generatingCS) {
                    line = Unindent(line);
                }
                if (htmlState == VALID_PAGE_FLAG)
                {
                    // Page-mode lines lose one more indent level, and lines inside the main body
                    // another, so in C# page mode a line can lose up to three levels. Each call
                    // strips at most one.
                    line = Unindent(line);
                    if (inMain) line = Unindent(line);
                    #region IsInMain
                    // Header and end detection use originalLine, before any indentation was
                    // stripped, because the C# end pattern is anchored to the header's exact
                    // indentation.
                    if (reUpgradeMainFunction.IsMatch(originalLine))
                    {
                        if (generatingCS)
                        {
                            // Example: a header line starting with a tab, two spaces and 'public'
                            // gives prefix tab-space-space, escaped to '\t[ ][ ]' plus '\}'.
                            // reEndSub then matches only a line starting with a tab, two spaces
                            // and '}'.
                            string regexPrefix = originalLine.Substring(0, originalLine.IndexOf("public"));
                            regexPrefix = regexPrefix.Replace("\t", @"\t");
                            regexPrefix = regexPrefix.Replace(" ", @"[ ]");
                            regexPrefix = regexPrefix + @"\}";
                            reEndSub = new Regex(@"^" + regexPrefix, RegexOptions.Compiled);
                            skiptMainFunctionBegining = true;
                        }
                        inMain = true;
                        // The header line is replaced by the BEGIN_MAIN_FUNCTION_TAG comment,
                        // which the evaluation step later searches for.
                        currentLine += TasksConstants.FormatComment(TasksConstants.BEGIN_MAIN_FUNCTION_TAG) + "\n";
                        continue;
                    }
                    // The null check matters in C# mode, where reEndSub exists only after a header
                    // was seen. The closing line is replaced by the END_MAIN_FUNCTION_TAG comment.
                    if ((inMain == true) && (reEndSub != null) && (reEndSub.IsMatch(originalLine)))
                    {
                        inMain = false;
                        currentLine += TasksConstants.FormatComment(TasksConstants.END_MAIN_FUNCTION_TAG) + "\n";
                        continue;
                    }
                    // Replace Main function-calls references
                    if (line.IndexOf(TasksConstants.MAIN_SUB_NAME) >= 0) {
                        // Any other line containing the main sub name, such as a call to it, gets
                        // the name replaced by the localised mapped name. The match is a plain
                        // substring test.
                        string mapped = Context.Instance().LocManager.LoadString("MAIN_SUB_NAME_LOG_MAPPED_NAME");
                        line = Utils.replaceString(line, TasksConstants.MAIN_SUB_NAME, mapped);
                    }
                    #endregion
                }
                // Lines ending with the support-line removal comment are kept out of CreateObject
                // rewriting. Both the check and the replacement act on the unindented line, not
                // originalLine.
                if (
                    !line.Trim().EndsWith(TasksConstants.PRIDALIN_SUPPORT_LINE_TO_REMOVE_COMMENT) && 
                    reCreateObject.IsMatch(line))
                {
                    MatchEvaluator me = new MatchEvaluator(this.CreateObjectMatchEvaluator);
                    line = reCreateObject.Replace(line, me);
                }
                // Consumes the flag set by a C# main header, so only the single line right after
                // the header is left out.
                if (skiptMainFunctionBegining)
                {
                    skiptMainFunctionBegining = false;
                }
                else
                {
                    currentLine += line + "\n";
                }
            }
            output = currentLine;

            #region EVALUATE
            string converted = "";
            // Page mode reorders the output. The text before the begin tag, the part between the
            // begin tag and BEGIN_CODE_TAG, and the text after the end tag become declarations.
            // The body between BEGIN_CODE_TAG and the end tag goes last. The slicing expects all
            // three tags in output, with the code tag after the begin tag.
            if (htmlState == VALID_PAGE_FLAG) // replace on main body
            {
                string strBeginPrefix = TasksConstants.FormatComment(TasksConstants.BEGIN_MAIN_FUNCTION_TAG);
                string strEndPrefix = TasksConstants.FormatComment(TasksConstants.END_MAIN_FUNCTION_TAG);
                string strInitPrefix = TasksConstants.FormatComment(TasksConstants.BEGIN_CODE_TAG);
                int mainBegin = output.IndexOf(strBeginPrefix),
                     mainEnd = output.IndexOf(strEndPrefix),
                     codeBegin = output.IndexOf(strInitPrefix);
                // Example: begin tag at 10 with length 8 and code tag at 30 give a header start of
                // 19 (past the tag and its newline) and length 30-1-10-8-1 = 10, stopping before
                // the newline at 29.
                int lenHeader = codeBegin - 1 - mainBegin - strBeginPrefix.Length - 1;
                string header = output.Substring(mainBegin + strBeginPrefix.Length + 1, lenHeader);
                string startFileLines = output.Substring(0, mainBegin);
                codeBegin += strInitPrefix.Length + 1;
                string mainFunctionBody = output.Substring(codeBegin, mainEnd - codeBegin);
                string restOfFileLines = output.Substring(mainEnd + strEndPrefix.Length + 1);
                // The header comes first, with its leading whitespace removed, followed by what
                // preceded and what followed the main function.
                string outsideFunctions = header.TrimStart() + startFileLines + restOfFileLines;

                if (outsideFunctions.Trim().Length > 0)
                {
                    // Pure VBScript input gets the declarations unwrapped; other input gets them
                    // framed by DECLARATION_BEGIN_MARK and DECLARATION_END_MARK lines.
                    // Whitespace-only declarations are dropped.
                    if (ASPSplitTask.IsPureVBScript(tResources.TaskIO.getInputURL()))
                        converted = outsideFunctions;
                    else
                        converted = TasksConstants.DECLARATION_BEGIN_MARK + "\n" + outsideFunctions + "\n" + TasksConstants.DECLARATION_END_MARK + "\n";
                }
                converted += mainFunctionBody;
            }
            else
            {
                // Class mode replaces only the extracted slice, so text before and after it in the
                // input is written unchanged.
                converted = input.Replace(cls, output);
            }
            outputCSharp.Write(converted);
            outputCSharp.Close();
            #endregion
        }


        /// <summary>
        /// Removes one leading indent level: two spaces if present, otherwise one tab. A line
        /// starting with a single space is returned unchanged.
        /// </summary>
        private static string Unindent(string line)
        {
            string retLine = line;
            if (retLine.StartsWith(INDET_SPACE))
            {
                retLine = line.Substring(INDET_SPACE.Length);
            }
            else if (retLine.StartsWith(INDET_TABS))
            {
                retLine = line.Substring(INDET_TABS.Length);
            }

            return retLine;
        }
    }

}
