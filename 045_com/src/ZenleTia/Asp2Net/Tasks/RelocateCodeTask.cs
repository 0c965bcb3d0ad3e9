/*
 * Splits one preprocessed ASP script stream into three buckets and writes them out in a fixed
 * layout. analyzeInput reads the input line by line and classifies each line with a small state
 * machine held in currentState. It hands each line to relocateLine, which appends Dim and Const
 * lines to declCode, collects procedure and class bodies in SubDecl until they end and then moves
 * them to SubCode, and appends everything else to mainCode. Comment-only lines wait in
 * AccumulatedComments and are placed in front of the next relocated line. Include and
 * server-script markers drive includesStack, scriptId and isInsideScript, which GetBeginTags and
 * GetEndTags use to re-wrap each chunk. doTask runs analyzeInput before generateOutput, which
 * writes the buckets out.
 */
using System;
using System.Collections.Generic; 
using System.IO;
using com.pridalin.freedom.common.migration.apitask;
using com.pridalin.freedom.common.migration.framework.api;
using System.Text.RegularExpressions;
using ZenleTia.Asp2Net.Kernel;

namespace ZenleTia.Asp2Net.Tasks{
    public class RelocateCodeTask:AbstractTask
    {
        bool debugOn = false;
        bool fullDebug = false;

        public const string END_MODULE_TAG = "{0}#END_MODULE_TAG#";


        /// <summary>
        /// State values. currentState is an object compared by reference, so it must only ever be
        /// assigned these constants.
        /// </summary>
        private const string DIM_STATE = "DIM";
        private const string SUB_STATE = "SUB";
        private const string CLS_STATE = "CLASS";
        private const string ENDCLS_STATE = "ENDCLASS";
        private const string ENDSUB_STATE = "ENDSUB";
        private const string CODE_STATE = "CODE";
        private const string NOCODE = "NOCODE";

        private object currentState;
        private string declCode;
        private string initDeclCode;

        private string SubCode;
        private string mainCode;
	
        private string AccumulatedComments;
        private string scriptId;

        private string SubDecl;

        /// <summary>
        /// Names of the includes being read, with the innermost on top. Whether the stack is empty
        /// decides whether chunks get include markers.
        /// </summary>
        System.Collections.Stack includesStack;
        bool isInsideScript;
        bool inLineContinuation = false;

        Regex reDim;
        Regex reConst;
        Regex reSub;
        Regex reEndSub;
        Regex reFunc;
        Regex reEndFunc;
        Regex reType;
        Regex reEndType;
        Regex reNoCode;
        Regex reHtmlMark;
        Regex reHtmlStaticMark;
        Regex reClass;
        Regex reEndClass;
        Regex reBlanks;

        Regex reEndScriptString;
        Regex reEndScriptComm;

        string comment;
        string commentWithSpace;

        SourceFile includedSource;

        private Boolean generatingCS;

        public RelocateCodeTask():base()
        {
            this.reDim = new Regex(TasksConstants.DIM_REGEXP, RegexOptions.IgnoreCase);
            this.reConst = new Regex(TasksConstants.CONST_REGEXP, RegexOptions.IgnoreCase);
            this.reSub = new Regex(TasksConstants.SUB_REGEXP, RegexOptions.IgnoreCase);

            this.reEndSub = new Regex(
                TasksConstants.ENDSUB_REGEXP,
                RegexOptions.IgnoreCase | RegexOptions.Singleline);

            this.reFunc = new Regex(TasksConstants.FUNC_REGEXP, RegexOptions.IgnoreCase);
            this.reEndFunc = new Regex(TasksConstants.ENDFUNC_REGEXP, RegexOptions.IgnoreCase);
            this.reType = new Regex(TasksConstants.TYPE_REGEXP, RegexOptions.IgnoreCase);
            this.reEndType = new Regex(TasksConstants.ENDTYPE_REGEXP, RegexOptions.IgnoreCase);
            this.reNoCode = new Regex(TasksConstants.NOCODE_REGEXP, RegexOptions.IgnoreCase);
            this.reHtmlMark = new Regex(TasksConstants.FormatComment( TasksConstants.HTML_MARK_REGEXP), RegexOptions.IgnoreCase);
            this.reHtmlStaticMark = new Regex(TasksConstants.FormatComment(TasksConstants.HTML_STATIC_MARK_REGEXP), RegexOptions.IgnoreCase);
            this.reClass = new Regex(TasksConstants.CLASS_REGEXP, RegexOptions.IgnoreCase);
            this.reEndClass = new Regex(TasksConstants.ENDCLASS_REGEXP, RegexOptions.IgnoreCase);
            this.reBlanks = new Regex(TasksConstants.BLANKLINE_REGEXP, RegexOptions.IgnoreCase);

            includesStack = new System.Collections.Stack();

            // '</Script>' string patters
            this.reEndScriptString = new Regex("\\\"[\\d\\D]*?(?<tag></script>)[\\d\\D]*\"", RegexOptions.IgnoreCase);
            // Matches a VB comment line whose text, after the apostrophe, starts with </script>.
            this.reEndScriptComm = new Regex(@"^\s*'\s*?(?<tag></script>)", RegexOptions.IgnoreCase);

            // comment is the support comment passed through FormatComment. commentWithSpace
            // formats it with an apostrophe and is the line ending that makes relocateLine append
            // :Render.
            generatingCS = Context.Instance().GeneratingCS;
            comment = TasksConstants.FormatComment(TasksConstants.PRIDALIN_SUPPORT_EXPRESSION_COMMENT);
            commentWithSpace = String.Format(TasksConstants.PRIDALIN_SUPPORT_EXPRESSION_COMMENT, "'");
        }

        /// <summary>
        /// Reads the whole input into the buckets, then writes them to the "relocated-file" output.
        /// generateOutput closes the writer, and the reader is closed here afterwards.
        /// </summary>
        public override void doTask(MigrationSystem mSystem, TaskResources tResources)
        {
              Context.Instance().Log.SetFileSection(tResources);
              debugOn = tResources.RunInfo.DebugLow;
              fullDebug = tResources.RunInfo.DebugHigh;
              string filename = Context.Instance().GetOriginalRelativeFilePath(tResources.TaskIO.getInputURL().LocalPath);

              sendEvent(new ProgressTaskEvent(
                  this,
                  Context.Instance().LocManager.LoadString("TASK_INIT_ASP_RELOCATE", filename)));

              StreamReader streamIn = tResources.TaskIO.getBufferedReader();
              this.analyzeInput(streamIn);
              this.generateOutput(tResources.TaskIO.getBufferedWriter("relocated-file"));
              streamIn.Close();

        }

        /// <summary>
        /// All buckets, flags and the include stack are reset first, so nothing carries over from
        /// an earlier input.
        /// </summary>
        private void analyzeInput(StreamReader reader)
        {
            currentState = CODE_STATE;
            declCode = "";
            SubCode = "";
            mainCode = "";
            initDeclCode = "";

            AccumulatedComments = "";
            string line = null;
            isInsideScript = false;
            inLineContinuation = false;
            SubDecl = "";
            includesStack.Clear();

            while ((line = reader.ReadLine()) != null)
            {
                line = FixEndScripts(line);

                if (inLineContinuation)
                {
                    relocateLine(line, true);
                    inLineContinuation = false;
                }

                
                // Identify the beginning of declarations
                if (currentState != CLS_STATE && currentState != SUB_STATE
                    && (this.reDim.IsMatch(line) 
                        || this.reConst.IsMatch(line)))
                {
                    // Dim and Const start the declaration state unless a procedure or class is
                    // open. relocateLine returns to CODE after one line, so each declaration line
                    // is filed on its own.
                    this.currentState = DIM_STATE;
                }
                else if (currentState != CLS_STATE
                    && (this.reSub.IsMatch(line) 
                        || this.reFunc.IsMatch(line) 
                        || this.reType.IsMatch(line)))
                {
                    // delegate everything to other code

                    this.currentState = SUB_STATE;
                }
                else if (this.reClass.IsMatch(line))
                {
                    // Once in CLS_STATE, the Dim, Sub and End Sub tests above are all skipped, so
                    // only End Class leaves the class.
                    this.currentState = CLS_STATE;
                }
                else if (this.reEndClass.IsMatch(line))
                {
                    this.currentState = ENDCLS_STATE;

                }
                else if (currentState != CLS_STATE)
                    if (this.reEndSub.IsMatch(line) 
                        || this.reEndFunc.IsMatch(line) 
                        || this.reEndType.IsMatch(line))
                    {
                        // End Sub, End Function and End Type are ignored inside a class, so
                        // procedures in a class stay part of the class body until End Class.
                        this.currentState = ENDSUB_STATE;
                    }

                // The marker tests below use the raw line and only the first matching branch runs.
                // The state chosen above decides where relocateLine files the line.
                if (line.IndexOf(TasksConstants.FormatComment(TasksConstants.INCLUDE_BEGIN_TAG)) >= 0)
                {
                    relocateLine(line, true);
                    // The begin marker is relocated before the push, so the marker line itself is
                    // handled in the enclosing scope.
                    includesStack.Push(this.extractIncFilename(line));
                }
                else if (line.IndexOf(TasksConstants.FormatComment(TasksConstants.INCLUDE_END_TAG)) >= 0)
                {
                    if (this.isInsideInclude())
                    {
                        // After the pop, includedSource points at the enclosing include, or is
                        // null at top level. The end marker is then relocated in that outer scope.
                        includesStack.Pop();
                        includedSource = this.isInsideInclude()
                            ? Context.Instance().GetSourceFileObject((string)includesStack.Peek())
                            : null;
                    }
                    relocateLine(line, true);
                }
                else if (line.IndexOf(TasksConstants.FormatVBComment(TasksConstants.BEGIN_SCRIPT_ATSERVER)) >= 0)
                {
                    // Only the text before the marker is kept. It is relocated before
                    // isInsideScript is set, so it gets no script tags; scriptId is the text after
                    // the line's first ':'.
                    string newLine = line.Substring(0, line.IndexOf(TasksConstants.FormatVBComment(TasksConstants.BEGIN_SCRIPT_ATSERVER)));
                    relocateLine(newLine, true);
                    scriptId = this.extractScriptId(line);
                    isInsideScript = true;
                }
                else if (line.IndexOf(TasksConstants.FormatVBComment(TasksConstants.END_SCRIPT_ATSERVER)) >= 0)
                {
                    // Text before the end marker is relocated while still inside the script, so it
                    // is still tagged with the script id.
                    string newLine = line.Substring(0, line.IndexOf(TasksConstants.FormatVBComment(TasksConstants.END_SCRIPT_ATSERVER)));
                    relocateLine(newLine, true);
                    isInsideScript = false;
                    scriptId = null;
                }
                else if (this.currentState != CLS_STATE && this.reNoCode.IsMatch(line) 
                    && !this.reHtmlMark.IsMatch(line) && !this.reHtmlStaticMark.IsMatch(line))
                {
                    // Comment-only lines outside a class are held back unless they carry an HTML
                    // mark, and they are emitted in front of the next relocated line.
                    AccumulatedComments += line + "\n";
                }
                else
                {
                    relocateLine(line, true);
                }
            }

            // A procedure or class still open at end of input is closed by forcing its end state
            // and relocating an empty line, which moves SubDecl into SubCode.
            if (currentState == SUB_STATE)
            {
                currentState = ENDSUB_STATE;
                relocateLine("", true);
            }
            else if(currentState == CLS_STATE)
            {
                currentState = ENDCLS_STATE;
                relocateLine("", true);
            }
            //All the remaining comments should go to new file
            if (this.AccumulatedComments.Length > 0)
            {
                // Pending comments are flushed with an empty line in whatever state is current,
                // normally CODE, so they usually land in mainCode.
                this.relocateLine("", true);
            }

        }

        // VB6 keywords used as variable names
        private string RenameVB6Keywords(string line)
        {
            // Regex.Split with a capturing pattern keeps the matched string literals in the
            // result, so even indexes hold code outside quotes and odd indexes hold literals left
            // untouched. attribute is always renamed, but instr only when no '(' follows: "x =
            // InStr" becomes "x = InStr_Renamed", while "InStr(a, b)" is unchanged. $1 keeps the
            // original casing.
            Regex rename_attribute = new Regex(@"\b(attribute)\b", RegexOptions.IgnoreCase);
            Regex rename_instr = new Regex(@"\b(instr)\b(?=[ \t]*([^ \t(]|\Z))", RegexOptions.IgnoreCase);
            Regex non_string = new Regex(@"(""[^""\\]*(?:\\.[^""\\]*)*"")");            
            string[] tokens = non_string.Split(line);
            string new_line = "";
            for (int i = 0; i < tokens.Length; i++)
            {
                if (i % 2 == 0)
                {
                    tokens[i] = rename_attribute.Replace(tokens[i], "$1_Renamed");
                    tokens[i] = rename_instr.Replace(tokens[i], "$1_Renamed");
                }
                new_line += tokens[i];
            }
            return new_line;
        }

        
        /// <summary>
        /// When includeComments is true, the pending comments are handed over and cleared; when it
        /// is false, they stay pending and none are added. Every line goes through the keyword
        /// renaming first.
        /// </summary>
        private void relocateLine(string line, bool includeComments)
        {
            string comments = this.AccumulatedComments;

            if (includeComments)
            {
                this.AccumulatedComments = "";
            }
            else
            {
                comments = "";
            }

            // VB6 keywords used as variable names
            line = RenameVB6Keywords(line);

            if (currentState == DIM_STATE)
            {
                string content = line;

                // With IncludesToModule on, the declaration stays here only as a VB comment line,
                // and the renamed line is registered through AddGlobalDim.
                if(Context.Instance().IncludesToModule)
                {
                    this.declCode += GetBeginTags(currentState, TasksConstants.FormatComment(TasksConstants.ASP_SCRIPT_DECL_TAG),scriptId);

                    this.declCode += comments + "'" + content + " '--- moved to global variables module\n";

                    this.declCode += GetEndTags(currentState, TasksConstants.FormatComment(TasksConstants.ASP_SCRIPT_DECL_TAG), scriptId);
                    currentState = CODE_STATE;

                    Context.Instance().AddGlobalDim(line);
                }
                else
                {
                    this.declCode += GetBeginTags(currentState, TasksConstants.FormatComment(TasksConstants.ASP_SCRIPT_DECL_TAG),scriptId);

                    this.declCode += comments + content + "\n";
                    
                    this.declCode += GetEndTags(currentState, TasksConstants.FormatComment(TasksConstants.ASP_SCRIPT_DECL_TAG), scriptId);
                    currentState = CODE_STATE;
                }

            }
            else if (currentState == SUB_STATE || currentState == CLS_STATE)
            {
                // Procedure and class lines that carry an HTML mark or end with the support
                // comment get :Render appended as a second statement.
                if(this.reHtmlMark.IsMatch(line) || this.reHtmlStaticMark.IsMatch(line) || line.EndsWith(commentWithSpace))
                {
                    this.SubDecl += comments + line + ":Render\n";
                }
                else
                {
                    this.SubDecl += comments + line + "\n";
                }
            }
            else if (currentState == ENDSUB_STATE || currentState == ENDCLS_STATE)
            {
                // The closing line completes SubDecl. The whole block is wrapped once in
                // declaration tags, with include markers when inside an include, and moved to
                // SubCode.
                this.SubDecl += comments + line + "\n";
                this.SubCode += GetBeginTags(currentState, TasksConstants.FormatComment(TasksConstants.ASP_SCRIPT_DECL_TAG), scriptId);
                this.SubCode += SubDecl;
                this.SubCode += GetEndTags(currentState, TasksConstants.FormatComment(TasksConstants.ASP_SCRIPT_DECL_TAG), scriptId);
                this.currentState = CODE_STATE;

                this.SubDecl = "";
            }
            else if (currentState == CODE_STATE)
            {
                // Main code lines are wrapped one at a time, with script tags but never with
                // include markers, because useIncludes is false.
                this.mainCode += GetBeginTags(currentState, TasksConstants.FormatComment(TasksConstants.ASP_SCRIPT_CODE_TAG), scriptId,false);
                this.mainCode += comments + line + "\n";
                this.mainCode += GetEndTags(currentState, TasksConstants.FormatComment(TasksConstants.ASP_SCRIPT_CODE_TAG), scriptId,false);
                // A non-blank line that does not start with an apostrophe marks the current
                // include as having statements.
                if (this.isInsideInclude() && this.includedSource != null && 
                    !line.Trim().Equals("") && !line.Trim().StartsWith("'"))
                {
                    this.includedSource.HasStatements = true;
                }
            }
        }


        /// <summary>
        /// Only inside a procedure or server script. A &lt;/script&gt; in a string becomes &lt;/"
        /// &amp; "Script&gt;, so Response.Write "&lt;/script&gt;" turns into Response.Write "&lt;/"
        /// &amp; "Script&gt;"; after a leading comment apostrophe it becomes &lt;/ Script&gt;.
        /// Replace changes every occurrence that has the casing of the first match.
        /// </summary>
        private string FixEndScripts(string line)
        {
            string newLine = line;
            if (this.currentState == SUB_STATE || isInsideScript)
            {
                if (this.reEndScriptString.IsMatch(newLine))
                {
                    Match matches = reEndScriptString.Match(line);
                    newLine = newLine.Replace(matches.Groups["tag"].Value, "</\" & \"Script>");
                }
                if (this.reEndScriptComm.IsMatch(newLine))
                {
                    Match matches = reEndScriptComm.Match(line);
                    newLine = newLine.Replace(matches.Groups["tag"].Value, "</ Script>");
                }
            }
            return newLine;
        }


        private String GetBeginTags(object state, String scriptTypeTag, String index)
        {
            return GetBeginTags(state, scriptTypeTag, index, true);
        }

        /// <summary>
        /// Emits the include marker first, carrying the innermost include name and a trailing '|',
        /// then the script marker with the script id. The script marker appears only inside a
        /// server script: for code chunks, for anything outside includes, and for declaration
        /// chunks in an include whose source is not a VB file.
        /// </summary>
        private String GetBeginTags(object state, String scriptTypeTag, String index, bool useIncludes)
        {
            String gen = "";

            SourceFile sourceInc = null;
            if (this.isInsideInclude())
                sourceInc = Context.Instance().GetSourceFileObject((string)includesStack.Peek());

            if (this.isInsideInclude() & useIncludes)
            {
                gen += "\n" + TasksConstants.FormatComment(TasksConstants.INCLUDE_BEGIN_TAG) + includesStack.Peek() + "|\n";
            }

            if (this.isInsideScript)
            {

                if ((this.isInsideInclude() && scriptTypeTag.Equals(TasksConstants.FormatComment(TasksConstants.ASP_SCRIPT_DECL_TAG)) &&
                   (sourceInc != null && !sourceInc.isVBFile()))
                   || scriptTypeTag.Equals(TasksConstants.FormatComment(TasksConstants.ASP_SCRIPT_CODE_TAG)) ||
                   !this.isInsideInclude())
                {
                    gen += "\n" + scriptTypeTag + TasksConstants.FormatVBComment(TasksConstants.BEGIN_SCRIPT_ATSERVER) + index + "\n";
                }
            }
            return gen;
        }

        private string GetEndTags(object state, string scriptTypeTag, string index)
        {
            return GetEndTags(state, scriptTypeTag, index, true);
        }

        /// <summary>
        /// Emits in the reverse order of GetBeginTags, script end and then include end, so the
        /// markers nest around the chunk.
        /// </summary>
        private string GetEndTags(object state, string scriptTypeTag, string index, bool useInclude)
        {
            string gen = "";
            SourceFile sourceInc = null;

            if (this.isInsideInclude())
                sourceInc = Context.Instance().GetSourceFileObject((string)includesStack.Peek());

            if (this.isInsideScript)
            {
                if ((this.isInsideInclude() && scriptTypeTag.Equals(TasksConstants.FormatComment(TasksConstants.ASP_SCRIPT_DECL_TAG)) &&
                    (sourceInc != null && !sourceInc.isVBFile()))
                    || scriptTypeTag.Equals(TasksConstants.FormatComment(TasksConstants.ASP_SCRIPT_CODE_TAG)) ||
                    !this.isInsideInclude())
                {
                    gen += "\n" + scriptTypeTag + TasksConstants.FormatComment(TasksConstants.END_SCRIPT_ATSERVER) + index + "\n";
                }
            }

            if (this.isInsideInclude() & useInclude)
            {
                gen += "\n" + TasksConstants.FormatComment(TasksConstants.INCLUDE_END_TAG) + includesStack.Peek() + "|\n";
            }

            return gen;
        }

        /// <summary>
        /// Writes the declarations, then the main code between BEGIN_SUB and END_SUB, then the
        /// procedures and classes, then the end-of-module marker, and closes the writer.
        /// </summary>
        private void generateOutput(StreamWriter writer)
        {
            writer.Write(this.declCode + "\n");

            writer.Write(TasksConstants.BEGIN_SUB + "\n");
            writer.Write("\n" + TasksConstants.FormatComment(TasksConstants.BEGIN_CODE_TAG) + "\n");
            writer.Write(this.initDeclCode);

            writer.Write(this.mainCode);
            writer.Write("\n" + TasksConstants.END_SUB + "\n");
            writer.Write(this.SubCode);
            writer.Write(TasksConstants.FormatComment(END_MODULE_TAG) + "\n");
            writer.Close();
        }

        /// <summary>
        /// Without a ':' IndexOf gives -1, so the whole line is returned.
        /// </summary>
        private String extractScriptId(String line)
        {
            return line.Substring(line.IndexOf(":") + 1);
        }

        private String extractIncFilename(String line)
        {
            // Takes the text from character 6 up to the last '|'. The line needs a '|' at index 6
            // or later, otherwise the length is negative and Substring throws. It also sets
            // includedSource to the new innermost include.
            String filename = line.Substring(6, line.LastIndexOf("|") - 6);
            includedSource = Context.Instance().GetSourceFileObject(filename);
            return filename;
        }

        private Boolean isInsideInclude()
        {
            return includesStack.Count > 0;
        }
    }
}
