namespace ZenleTia.Asp2Net.Tasks
{
	using System;
	using System.IO;

	using com.pridalin.freedom.common.migration.apitask;
	using com.pridalin.freedom.common.migration.framework.api;
	using System.Collections;

    using Zenletia.VBUpgrade;
	
	using System.Text;

	/// <summary>
	/// Copies the migrated files
	/// </summary>
	public class CopyMigratedFilesTask:AbstractTask
	{
        Zenletia.VBUpgrade.IStatus status;

		public CopyMigratedFilesTask()
		{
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
            status = (Zenletia.VBUpgrade.IStatus)Kernel.Context.Instance().GetMigrationProperty("STATUS");

            //Compare file names
			ArrayList fileList1 = new ArrayList();
            // This is a working copy of the migrated files. GetMigrateFile removes each match from
            // it, so no migrated file is paired with two sources.
            fileList1.AddRange((ICollection)tResources.TaskIO.listSources("migrated-files"));


            IList files = ((IList)Kernel.Context.Instance().GetMigrationProperty(TasksConstants.PROPERTY_SOURCE_FILELIST));
            for (int i = 0; i < files.Count; i++)
            {
                Kernel.SourceFile sourceFile = (Kernel.SourceFile)files[i];
                // Only migrated page types are handled here. TYPE_OTHER entries and .htm or .html
                // files are left to the other copy task.
                if (sourceFile.FileType != Kernel.SourceFileType.TYPE_OTHER &&
                    !sourceFile.LocalPath.ToLower().EndsWith(".htm") &&
                    !sourceFile.LocalPath.ToLower().EndsWith(".html"))
                {
                    Uri migrateFile = GetMigrateFile(sourceFile, fileList1);
                    if (migrateFile != null)
                    {
                        tResources.TaskIO.setInputURL(migrateFile);
                        string localTargetPath = Kernel.Context.Instance().GetTargetFilePath(tResources.TaskIO.getInputURL().LocalPath);
                        sendEvent(new ProgressTaskEvent(this, Kernel.Context.Instance().LocManager.LoadString("TASK_INIT_COPY_OTHER_FILES", localTargetPath)));
                        CopyMigratedFile(tResources);
                        if (Kernel.Context.Instance().IncludesToModule)
                        {
                            ReplaceGlobalModules(tResources, localTargetPath);
                        }
                    }
                    else
                    {
                        //unused include file
                        Kernel.Context.Instance().Log.SetSection(Kernel.LogConstants.GLOBAL);
                        Kernel.Context.Instance().Log.Log(Kernel.Context.Instance().GetEWI(1014), sourceFile.LocalPath);
                    }
                }
            }

            // The global variables are merged into one page only when includes were turned into
            // modules. The file name extension follows the generated language.
            if (Kernel.Context.Instance().IncludesToModule)
            {
                //Fix the file with global variables.
                string migratedGlobalDims = Kernel.Context.Instance().GetMigrationProperty("TEMP_PATH")
                                                + string.Format("\\VBProject\\OutPut\\global_variables.{0}", (Kernel.Context.Instance().GeneratingCS ? "cs" : "vb"));
                if (File.Exists(migratedGlobalDims))
                {
                    string targetGlobalDims = Kernel.Context.Instance().GetMigrationProperty("OUTPUT_DIR")
                        + "\\global_variables.aspx";
                    // The copy overwrites any global_variables.aspx left by an earlier run before
                    // it is rewritten in place.
                    System.IO.File.Copy(migratedGlobalDims, targetGlobalDims, true);
                    FixGlobalDim(tResources, targetGlobalDims);
                }
            }
		}

        /// <summary>
        /// Make the file run in ASP environment
        /// </summary>
        /// <param name="tResources">The task resources</param>
        /// <param name="migratedGlobalDims">The file path</param>
        private void FixGlobalDim(TaskResources tResources, string migratedGlobalDims)
        {
            StreamReader input = tResources.TaskIO.getBufferedReader(new Uri("file://" + migratedGlobalDims.Replace("\\", "/")));
            string text = com.pridalin.freedom.util.Utils.loadString(input);
            input.Close();
            FileInfo info = new FileInfo(migratedGlobalDims);
            Uri fileURL = new Uri("file://" + info.FullName.Replace("\\", "/"));
            StreamWriter output = tResources.TaskIO.getBufferedWriter(fileURL);
            if (Kernel.Context.Instance().GeneratingCS)
            {
                // Keeps only the body of the static class. The last 4 characters are dropped on
                // the assumption that the file ends with the class and namespace closing braces
                // plus line breaks.
                int i = text.IndexOf("internal static class");
                i = text.IndexOf("{", i) + 1;
                text = text.Substring(i);
                text = text.Substring(0, text.Length - 4);
                string header = "<script language=\"C#\" runat=\"Server\">\n";
                text = header + text + "\n</script>";
            }
            else //VB
            {
                //module remove
                int i = text.IndexOf("Module ");
                // Removes the "Module" header line and everything from "End Module" on, so that
                // the module members become page script.
                i = text.IndexOf("\n", i) + 1;
                text = text.Substring(i);
                i = text.IndexOf("End Module");
                text = text.Substring(0, i);
                string header = "<script language=\"VB\" runat=\"Server\">\n";
                text = header + text + "\n</script>";
            }
            output.Write(text);
            output.Close();
            
        }

        /// <summary>
        /// Replace the global modules for invocations to the global dims asp file
        /// </summary>
        /// <param name="tResources">The task resources</param>
        /// <param name="fileName">the input file path</param>
        private void ReplaceGlobalModules(TaskResources tResources, string fileName)
        {
            StreamReader input = tResources.TaskIO.getBufferedReader(new Uri("file://" + fileName.Replace("\\","/")));
            string text = com.pridalin.freedom.util.Utils.loadString(input);
            input.Close();
            foreach (string globalModule in Kernel.Context.Instance().GetGlobalModules())
            {
                // Removes the "Module." qualifier so that calls resolve to the global variables
                // page. For example, "Globals.Count" becomes "Count".
                text = text.Replace(globalModule + ".", "");
            }
            FileInfo info = new FileInfo(fileName);
            Uri fileURL = new Uri("file://" + info.FullName.Replace("\\", "/"));

            StreamWriter output = tResources.TaskIO.getBufferedWriter(fileURL);
            output.Write(text);
            output.Close();
        }

		/*
		 * Obtains the migrated file from the list that corresponds the name of the 
		 * specified source file. It also removes the file from the list of migrated
		 * files.
		 */
		private Uri GetMigrateFile(Kernel.SourceFile sourceFile, IList list)
		{
			// Paths are matched case-insensitively against the original path of each migrated
			// file.
			string fileName = sourceFile.LocalPath.ToLower();
			for(int i = 0; i < list.Count; i++)
			{
				Uri file = (Uri)list[i];

                string origPath = Kernel.Context.Instance().GetOriginalFilePath(file.LocalPath);
                if (fileName.Equals(origPath.ToLower()))
                {
					list.RemoveAt(i);
					return file;
				}
			}

			return null;
		}


		/*
		 * Copies the content of the input file to the output file adapting path information 
		 * if necessary
		 */
		private void CopyMigratedFile(TaskResources tResources)
		{
            string outputPath = "";
			try
			{
				Uri outputFile = tResources.TaskIO.getOutputURL("same");

                // An .asp or .asa page gets an x appended in the same case as its last letter. For
                // example, "Default.ASP" becomes "Default.ASPX" and "a.asa" becomes "a.asax".
                if (outputFile.AbsolutePath.ToLower().EndsWith(".asp") || outputFile.AbsolutePath.ToLower().EndsWith(".asa"))
                {
                    outputPath = new FileInfo(outputFile.LocalPath).Name;
                    if (char.IsUpper(outputPath[outputPath.Length - 1])) outputPath += "X";
                    else outputPath += "x";
                    CopyFile(tResources.TaskIO.getInputStream(), tResources.TaskIO.getNamedOutputStream("same", outputPath));
                }
                else
                {
                    string originalFile = Kernel.Context.Instance().GetOriginalFilePath(tResources.TaskIO.getInputURL().LocalPath);
                    string projectPath = (string)Kernel.Context.Instance().GetMigrationProperty("PROJECT_PATH");
                    string outputDir = (string)Kernel.Context.Instance().GetMigrationProperty("OUTPUT_DIR");
                    // Other files keep their location relative to the project root under the
                    // output directory.
                    string relativeFilePath = Utils.BuildRelativePath(projectPath + "\\", originalFile);
                    outputPath = System.IO.Path.Combine(outputDir, relativeFilePath); 
                    outputPath = new FileInfo(outputPath).FullName;
                    CopyFile(tResources.TaskIO.getInputStream(), tResources.TaskIO.getOutputStream(new Uri(outputPath)));
                }
                if (status != null)
                {
                    string targetLayoutFileName = tResources.TaskIO.getInputURL().LocalPath;
                    string sourceLayoutFileName = tResources.TaskIO.getNamedOutputURL("same", outputPath).LocalPath;
                    string origPath = Kernel.Context.Instance().GetOriginalFilePath(targetLayoutFileName);
                    status.NotifyFileProgress(origPath, sourceLayoutFileName, (int)Kernel.TotalProgressWeight.MigratingOtherFiles);
                }
			}
			catch(Exception)
			{
				// Errors are only reported, so the task goes on with the remaining files.
				Kernel.Context.Instance().Message.message("Couldn't create file '" + outputPath);
			}
		}

		public void CopyFile(Stream input, Stream output)
		{
			// Copying line by line normalizes line endings, and a final newline is always added.
			StreamReader streamSrc1 = new StreamReader(input, System.Text.Encoding.Default);
			StreamWriter streamDest1 = new StreamWriter(output, System.Text.Encoding.Default);
			string text;

			while((text = streamSrc1.ReadLine()) != null)
			{
				streamDest1.WriteLine(text);
			}

			streamDest1.Close();
			streamSrc1.Close();
		}

	}
}
