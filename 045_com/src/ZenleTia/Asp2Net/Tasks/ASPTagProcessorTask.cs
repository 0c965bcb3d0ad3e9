/*
 * Rewrites the page directives of a migrated ASP file into one merged Page directive. The
 * constructor compiles the directive pattern and builds the list of allowed names. doTask reads
 * the whole input and runs every directive match through ASPTagMatchEvaluator. The evaluator
 * collects allowed name=value pairs into newPageDirectives and returns the text that replaces the
 * match. doTask then writes the merged directive ahead of the rewritten text. Files with no source
 * record, or used as include files, are copied unchanged.
 */
namespace ZenleTia.Asp2Net.Tasks
{
	using System;
	using System.IO;
	using System.Text;
	using System.Text.RegularExpressions;
	using System.Collections;
	using com.pridalin.freedom.common.migration.apitask;
	using com.pridalin.freedom.common.migration.framework.api;  
	using com.pridalin.freedom.util;

	using Zenletia.VBUpgrade;


	/// <summary>
	/// Processes the page directives of ASP files, keeping the ones supported by the
	/// migrated page and marking the others with a warning
	/// </summary>
	public class ASPTagProcessorTask:AbstractTask
	{
        /// <summary>
        /// IsValidDirective lowercases the name before looking it up, so every entry here must be
        /// lowercase.
        /// </summary>
        readonly static string[] VALID_DIRECTIVES_ARRAY = new string[] {"codepage", "enablesessionstate", "language", "lcid", "transaction" };

		private bool debugOn = false;

        Regex rePageDirective;
        /// <summary>
        /// Holds the name=value pairs gathered for the current file; each pair is appended with a
        /// leading space so it can follow "&lt;%@ Page" directly.
        /// </summary>
        StringBuilder newPageDirectives;
        ArrayList validDirectives;
        /// <summary>
        /// Set once the first directive match has been processed, so that only that match
        /// contributes pairs; later matches get a warning instead.
        /// </summary>
        bool pageDirectiveFound;

        public ASPTagProcessorTask()
        {
            rePageDirective = new Regex(TasksConstants.ASP_PAGE_DIRECTIVE_REGEXP, System.Text.RegularExpressions.RegexOptions.IgnoreCase | System.Text.RegularExpressions.RegexOptions.Multiline);
            validDirectives = new ArrayList();
            for (int i = 0; i < VALID_DIRECTIVES_ARRAY.Length; i++)
            {
                validDirectives.Add(VALID_DIRECTIVES_ARRAY[i]);
            }
        }


		/// <summary>
		/// Executes the task
		/// </summary>
		/// <param name="mSystem">
		/// The migration system being used, provides access to input / output into the 
		/// overall system and other system services or resources
		/// </param>
		/// <param name="tResources">
		/// The specific task resources being used by this task, provides access to environment
		/// resources that the task requests from the current migration system, such as 
		/// temporary file names and temporary output streams for use by later tasks"/>
		/// </param>
		/// <exception cref="ProcessorException">
		/// If a processor erorr occurs
		/// </exception>
		public override void doTask(MigrationSystem mSystem, TaskResources tResources)
		{
			this.debugOn = tResources.RunInfo.DebugLow;
            string originalFilePath = Kernel.Context.Instance().GetOriginalFilePath(tResources.TaskIO.getInputURL().LocalPath);
            Kernel.SourceFile osf = Kernel.Context.Instance().GetSourceFileObject(originalFilePath);
            if (osf != null && !osf.UsedAsIncludeFile)
            {
                string relativeFileName = Kernel.Context.Instance().GetOriginalRelativeFilePath(originalFilePath);
                sendEvent(new ProgressTaskEvent(this, Kernel.Context.Instance().LocManager.LoadString("TASK_INIT_ASP_TAG_PROCESSOR", relativeFileName)));


                Kernel.Context.Instance().Log.SetFileSection(originalFilePath);
                Kernel.Context.Instance().Log.SetSection(Kernel.LogConstants.STATIC_BLOCK);

                // These fields outlive a call, so they are reset per file; otherwise pairs from
                // the previous file would be emitted again.
                newPageDirectives = new StringBuilder();
                pageDirectiveFound = false;
                Stream input = tResources.TaskIO.getInputStream();
                string text = com.pridalin.freedom.util.Utils.loadString(input);
                input.Close();

                // Replace calls the evaluator once per match in document order, so
                // pageDirectiveFound flips on the first match. A first match whose names are all
                // allowed is replaced by an empty string.
                text = rePageDirective.Replace(text, new MatchEvaluator(ASPTagMatchEvaluator));

                // This attribute is added even when the file had no directive, so a Page directive
                // can be emitted for such files.
                if (osf.OptionExplicitFound)
                {
                    newPageDirectives.Append(" explicit=\"true\"");
                }

                Stream output = tResources.TaskIO.getOutputStream("target");
                // When no pairs were collected, no warning header or Page directive is written and
                // only the rewritten text is output.
                if (newPageDirectives.Length > 0)
                {
                    string comment = TasksConstants.FormatVBComment(TasksConstants.ASP_PAGE_HTML_TAG) + "\n";
                    string newDirectives = "<%@ Page" + newPageDirectives.ToString() + " %>\n";
                    byte[] toAdd = SupportClass.ToByteArray(comment+newDirectives);
                    output.Write(toAdd, 0, toAdd.Length);
                }
                byte[] bytes = SupportClass.ToByteArray(text.ToString());

                output.Write(bytes, 0, bytes.Length);
                output.Close();
            }
            else
            {
                // Reached when the file has no source record or is used as an include file.
                if (tResources.RunInfo.debugLow())
                    Console.Out.WriteLine("Ignoring: " + tResources.TaskIO.InputName);
                Stream output = tResources.TaskIO.getOutputStream("target");
                Stream input = tResources.TaskIO.getInputStream();
                com.pridalin.freedom.util.Utils.copy(input, output, true);
            }

		}
        
        string ASPTagMatchEvaluator(Match m)
        {
            string result = "";

            Group nameGroup = m.Groups["name"];
            Group valGroup = m.Groups["value"];
            Group origDect = m.Groups["property"];

            bool hasInvalidDirectives = false;
            string invalidDirectives = "";

            // The three groups are read by the same index, which relies on the pattern capturing
            // them in step. For example, with LANGUAGE="VBScript" Foo=1, LANGUAGE is kept and
            // mapped. Foo=1 is written back after a warning, between the init and end groups.
            if (!pageDirectiveFound)
            {
                for (int i = 0; i < nameGroup.Captures.Count; i++)
                {
                    string name = nameGroup.Captures[i].Value;
                    string val = valGroup.Captures[i].Value;
                    if (IsValidDirective(name))
                    {
                        newPageDirectives.Append(" " + MapPageDirective(name, val));
                    }
                    else
                    {
                        invalidDirectives += " " + origDect.Captures[i].Value;
                        hasInvalidDirectives = true;
                    }
                }
                pageDirectiveFound = true;
            }
            else
            {
                // A later directive is kept intact and preceded by the same warning comment.
                // Because hasInvalidDirectives stays false here, no second copy is appended below.
                Kernel.EWIMsg ewi = Kernel.Context.Instance().GetEWI(1013);
                Kernel.Context.Instance().Log.Log(ewi);
                result = "<%'" + ewi.GetMsgForCode() + "%>\n" + m.Value;
                
            }

            if (hasInvalidDirectives)
            {
                Kernel.EWIMsg ewi = Kernel.Context.Instance().GetEWI(1013);
                Kernel.Context.Instance().Log.Log(ewi);
                // result is appended to rather than assigned, since the first-match branch leaves
                // it empty.
                result += "<%'" + ewi.GetMsgForCode() + "%>\n" + m.Groups["init"].Value + invalidDirectives + m.Groups["end"].Value;
            }

            return result;
        }

        private bool IsValidDirective(string name)
        {
            return validDirectives.Contains(name.ToLower());
        }

        private static string MapPageDirective(string name, string val)
        {
            // For example, Language='vbscript' becomes Language="C#" when generating C#, and
            // Language="VB" otherwise. Any other pair passes through with its original quoting.
            if (name.ToLower().Equals("language") && RemoveQuotes(val).ToLower().Equals("vbscript"))
            {
                string newVal = Kernel.Context.Instance().GeneratingCS ? "\"C#\"" : "\"VB\"";
                return name + "=" + newVal;
            }
            return name + "=" + val;
        }

        private static string RemoveQuotes(string text)
        {
            string result = text;
            if (text != null)
            {
                // Only one matching pair of double or single quotes is stripped; text with
                // mismatched quotes is returned unchanged.
                if ((text.StartsWith("\"") && text.EndsWith("\"")) || (text.StartsWith("'") && text.EndsWith("'")))
                {
                    result = text.Substring(0, text.Length - 1);
                    result = result.Substring(1);
                }
            }
            return result;
        }
	}
}
