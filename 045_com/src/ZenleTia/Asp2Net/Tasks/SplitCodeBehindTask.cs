/*
 * Moves the server script block of each generated page into a separate C# code-behind file. For
 * every file in the "generated-files" source list, it finds the block between a start-tag line and
 * the first end-tag line. It writes the block's lines, indented, into a partial page class in a
 * file named after the page plus ".cs". It then rewrites the page as a Page directive pointing at
 * that class, followed by the lines outside the block.
 */
using System;
using System.Collections.Generic;
using System.Text;
using com.pridalin.freedom.common.migration.apitask;
using com.pridalin.freedom.common.migration.framework.api;
using ZenleTia;
using System.IO;

namespace ZenleTia.Asp2Net.Tasks
{
    public class SplitCodeBehindTask : AbstractTask
    {
        /// <summary>
        /// Placeholders: {0} is the target language, {1} the code-behind file name and {2} the
        /// class name.
        /// </summary>
        private const string ReferenceTag = "<%@ Page Language=\"{0}\" AutoEventWireup=\"true\" CodeFile=\"{1}\" Inherits=\"{2}\" %>";

        private Boolean generatingCS;
        private string targetLanguage;
        private string startTag;
        private string tab = "    ";

        public SplitCodeBehindTask()
            : base()
        {
            generatingCS = ZenleTia.Asp2Net.Kernel.Context.Instance().GeneratingCS;
            // startTag is built once from the language, and lines are compared with it exactly,
            // with no trimming.
            targetLanguage = generatingCS ? "C#" : "VB";
            startTag = String.Format(Tasks.TasksConstants.HTML_BEGIN_SCRIPT, targetLanguage);
        }
        public override void doTask(MigrationSystem mSystem, TaskResources tResources)
        {
            // The whole task is skipped unless the code-behind feature option is on and C# is generated.
            if (!generatingCS || !Zenletia.VBUpgrade.UpgradeOptionsWrapper.Instance().IsFeatureEnabled(
                "ASP/ASPCodeBehind/ASPCodeBehindOn"))
                return;
            System.Collections.ArrayList allFiles = new System.Collections.ArrayList();
            allFiles.AddRange(
                tResources.TaskIO.listSources("generated-files"));
            foreach (Uri uri in allFiles)
            {
                // process this file
                string[] lines = System.IO.File.ReadAllLines(uri.LocalPath);
                int scriptStart = -1;
                int scriptEnd = -1;
                // Each start tag overwrites scriptStart and the loop stops at the first end tag,
                // so the block begins at the last start tag before that end tag.
                for(int i=0; i<lines.Length; i++)
                {
                    string line = lines[i];
                    if (startTag.Equals(line))
                    {
                        scriptStart = i;
                    }
                    else if (TasksConstants.HTML_END_SCRIPT.Equals(line))
                    {
                        scriptEnd = i;
                        break;
                    }
                }
                // A file with no start tag before its first end tag is left unchanged.
                if (scriptStart >= 0 && scriptEnd > scriptStart)
                {
                    // create the files
                    string newCodeBehind = uri.LocalPath + ".cs";
                    StringBuilder newCode = new StringBuilder();
                    string className = new FileInfo(uri.LocalPath).Name;
                    // Prefixes '_', upper-cases the first letter and drops the last five
                    // characters. "default.aspx" (12 characters) gives Substring(1, 6) = "efault"
                    // and so "_Default". A name shorter than six characters makes the length
                    // negative and Substring throws.
                    className = "_" + className.Substring(0, 1).ToUpper() + className.Substring(1, className.Length - 6);
                    AddPageClassStart(className, newCode);
                    // Only the lines strictly between the two tags become the class body; the tag
                    // lines themselves are dropped.
                    for (int i = scriptStart+1; i < scriptEnd; i++)
                    {
                        newCode.Append(this.tab);
                        newCode.AppendLine(lines[i]);
                    }
                    AddPageClassEnd(newCode);
                    File.WriteAllText(newCodeBehind, newCode.ToString());

                    newCode = new StringBuilder();
                    newCode.AppendLine(String.Format(
                        ReferenceTag, this.targetLanguage, 
                        new FileInfo(newCodeBehind).Name, className));
                    // The page keeps every line before and after the block, with the directive
                    // placed first.
                    for (int i = 0; i < scriptStart; i++)
                    {
                        newCode.AppendLine(lines[i]);
                    }
                    for (int i = scriptEnd+1; i < lines.Length; i++)
                    {
                        newCode.AppendLine(lines[i]);
                    }
                    File.WriteAllText(uri.LocalPath, newCode.ToString());
                }
            }
        }

        /// <summary>
        /// Writes the usings, the class header and an empty Page_Load. The caller then appends the
        /// body, and AddPageClassEnd closes the class brace.
        /// </summary>
        private void AddPageClassStart(String pageName, StringBuilder b)
        {
            b.AppendLine("using System;");
            b.AppendLine("using System.Collections.Generic;");
            b.AppendLine("using System.Linq;");
            b.AppendLine("using System.Web;");
            b.AppendLine();
            
            b.AppendLine(String.Format("public partial class {0} : System.Web.UI.Page", pageName));
            b.AppendLine("{");
            b.Append(this.tab);
            b.AppendLine("protected void Page_Load(object sender, EventArgs e)");
            b.Append(this.tab);
            b.AppendLine("{");
            b.AppendLine();
            b.Append(this.tab);
            b.AppendLine("}");
        }

        private void AddPageClassEnd(StringBuilder b)
        {
            b.AppendLine("}");
        }
    }
}
