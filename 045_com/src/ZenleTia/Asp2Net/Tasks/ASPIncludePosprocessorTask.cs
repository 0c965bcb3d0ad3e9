/*
 * Reads a migrated page from the task input, strips include marker blocks and sub-declaration
 * marker lines, and writes the text to the "target-file" output. doTask sends a progress event
 * naming the file by its original relative path, loads the whole input into one string, runs
 * cleanIncludes and writes the result. cleanIncludes applies three regex passes in a fixed order:
 * markers wrapped in server tags, then bare markers, then sub-declaration lines. Both marker
 * passes delete the begin marker, the file name, the enclosed code and the end marker together.
 */
using System.Collections;
using System.IO;
using com.pridalin.freedom.common.migration.framework.api;
using com.pridalin.freedom.common.migration.apitask;
using com.pridalin.freedom.util;
using System.Text.RegularExpressions;

namespace ZenleTia.Asp2Net.Tasks
{
    public class ASPIncludePosprocessorTask : AbstractTask
    {
		public ASPIncludePosprocessorTask()
		{        
		}

        public override void doTask(MigrationSystem mSystem, TaskResources tResources)
        {
			string inputURI = tResources.TaskIO.getInputURL().LocalPath;
			string relativeFileName = Kernel.Context.Instance().GetOriginalRelativeFilePath(inputURI);

			sendEvent(new ProgressTaskEvent(this, Kernel.Context.Instance().LocManager.LoadString("TASK_INIT_INCLUDE_POSPROCESSOR", new object[] { relativeFileName })));

			StreamReader input = tResources.TaskIO.getBufferedReader();
			string content = Utils.loadString(input);
			// The whole input is already held in content, so the reader can be closed before the
			// output writer is opened.
			input.Close();

			content = cleanIncludes(content);

			bool isVBLang = true;
			bool isVBFile = false;

			ArrayList fileList = (ArrayList) Kernel.Context.Instance().GetMigrationProperty(TasksConstants.PROPERTY_SOURCE_FILELIST);
			int fileIndex = fileList.IndexOf(new Kernel.SourceFile(Kernel.Context.Instance().GetOriginalFilePath(tResources.TaskIO.getInputURL().LocalPath)));
			if (fileIndex >= 0)
			{
				Kernel.SourceFile file = (Kernel.SourceFile)fileList[fileIndex];
				isVBFile = file.isVBFile();
				isVBLang = file.DefaultLanguage == Kernel.SourceFile.LANGUAGE_VBSCRIPT;
			}

			StreamWriter output = tResources.TaskIO.getBufferedWriter(tResources.TaskIO.getOutputURL("target-file"));
			output.Write(content);
			output.Close();
        }

		private string cleanIncludesWithServerTags(string content)
		{
			string regExp = TasksConstants.FormatComment("\\s" + 
				TasksConstants.HTML_INCLUDE_BEGIN_TAG_FOR_REGEXP + 
				@"(?<file>[\d\D]*?)\|%>(?<code>[\d\D]*?)<%" + TasksConstants.INCLUDE_END_TAG_FOR_REGEXP + 
				@"\k<file>\|%>\s"
			);

			Regex replacer = new Regex(regExp, RegexOptions.Multiline);
			content = replacer.Replace(content, string.Empty);

			return content;
		}

		private string cleanIncludesWithoutServerTags(string content)
		{
			// This is the same shape as the server-tag pattern, but without the %> and <% around
			// the code part.
			string regExp = TasksConstants.FormatComment("\\s" + 
				TasksConstants.INCLUDE_BEGIN_TAG_FOR_REGEXP + 
				@"(?<file>[\d\D]*?)\|(?<code>[\d\D]*?)" + TasksConstants.INCLUDE_END_TAG_FOR_REGEXP + 
				@"\k<file>\|\s"
			);

			Regex replacer = new Regex(regExp, RegexOptions.Multiline);
			content = replacer.Replace(content, string.Empty);
			return content;
		}

		private string cleanIncludesSubDeclTags(string content)
		{
			string cleaner;
			bool csLang = Kernel.Context.Instance().GeneratingCS;
			// The comment prefix of the marker line follows the language being generated: // for
			// C#, ' otherwise. The marker and its line feed are removed together, so no blank line
			// is left behind.
			if (csLang)
			{
				cleaner = @"//@Pridalin_Sub_Include_Decl#\n";
			}
			else
			{
				cleaner = @"'@Pridalin_Sub_Include_Decl#\n";
			}

			Regex replacer = new Regex(cleaner, RegexOptions.Multiline);
			content = replacer.Replace(content, string.Empty);
			return content;
		}

        private string cleanIncludes(string content)
        {
			content = cleanIncludesWithServerTags(content);
			content = cleanIncludesWithoutServerTags(content);
			content = cleanIncludesSubDeclTags(content);
			return content;
        }
    }
}
