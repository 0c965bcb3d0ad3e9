namespace ZenleTia.Asp2Net.Tasks
{
	using System;
	using System.IO;
	
	using com.pridalin.freedom.util;
	using com.pridalin.freedom.common.migration.apitask;
	using com.pridalin.freedom.common.migration.framework.api;
	using System.Collections;

	/// <summary>
	/// Copies files present in the input directory that aren't VB files.
	/// </summary>
	public class CopyOtherFilesTask:AbstractTask
	{
		private string outDir;

		private IEnumerator axTypes;      

		public CopyOtherFilesTask()
		{
			// Lower-cased because every path comparison in this task runs on lower-cased names.
			outDir = ((string)Kernel.Context.Instance().GetMigrationProperty("OUTPUT_DIR")).ToLower();
			// A single enumerator is kept for the whole task and reset before each scan.
			axTypes = ((Hashtable)Kernel.Context.Instance().GetMigrationProperty("AX_TYPES_TABLE")).Values.GetEnumerator();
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
			string fName = tResources.TaskIO.getInputURL().LocalPath.ToLower();
            ArrayList sourceFiles = (ArrayList)Kernel.Context.Instance().GetMigrationProperty(TasksConstants.PROPERTY_SOURCE_FILELIST);


            Kernel.SourceFile file = new Kernel.SourceFile(fName);

          //Skips the file if it comes from a project or if it has already been added to the list,
          // otherwise it is not an upgraded file and is simply copied
            if (!(sourceFiles.Contains(file) || isUpgradedFile(fName, outDir) || fName.EndsWith(".html") || fName.EndsWith(".htm") || isAxType(fName) || isHidden(fName) || isInternalFile(fName)))
			{
                sendEvent(new ProgressTaskEvent(this, Kernel.Context.Instance().LocManager.LoadString("TASK_INIT_COPY_OTHER_FILES", Kernel.Context.Instance().GetOriginalRelativeFilePath(tResources.TaskIO.getInputURL().LocalPath))));
				string localTargetPath = tResources.TaskIO.getOutputURL("target").LocalPath;

				try
				{
					// The last parameter indicates to the copy method to get & set the permissions of the input file
					// in the output file. This means that if the input file is readOnly the output file will also be readOnly.
					com.pridalin.freedom.util.Utils.copy(tResources.TaskIO.getInputStream(), tResources.TaskIO.getOutputStream("target"), true);
				}
				catch(Exception)
                {
                    Kernel.Context.Instance().Message.message(Kernel.Context.Instance().LocManager.LoadString("TASK_COPY_OTHER_FILES_ERROR", fName));
				}
			}
			
			// Marks this folders as included in tha list of source files.
			if (!sourceFiles.Contains(file) && !fName.StartsWith(outDir))
			{
				sourceFiles.Add(new Kernel.SourceFile(fName, Kernel.SourceFileType.TYPE_OTHER));
			}
		}

		/*
		 * Indicates whether the file is an ax object (they must not be copied)
		 */

		private bool isAxType(string fName)
		{
            axTypes.Reset();
            while (axTypes.MoveNext())
            {
                Kernel.ActiveXType axType = (Kernel.ActiveXType)axTypes.Current;
                if (axType.file.ToLower().Equals(fName.ToLower()))
                {
                    return true;
                }
            }
			return false;
		}

		/*
		 * Indicates whether a file is hidden (so it is ignored when copying folders)
		 */
		private bool isHidden(string fName)
		{
			FileInfo fInfo = new FileInfo(fName);

			// This reads attributes from the file system, so the file must exist.
			return (fInfo.Attributes & FileAttributes.Hidden) == FileAttributes.Hidden;
		}


		/*
		 * Indicates whether a file contains information used internally by the magration process (vbcsln)
		 */
		private bool isInternalFile(string fName)
		{
			return fName.EndsWith(".vbcsln");
		}


		/*
		 * Indicates whether a file is an upgraded file
		 */
		private bool isUpgradedFile(string fName, string trgDir)
		{
			bool result = fName.StartsWith(trgDir);
			if(!result && trgDir.EndsWith("\\upgraded"))
			{
				result = fName.StartsWith(trgDir.Substring(0, trgDir.LastIndexOf("\\upgraded")) + "\\upgradesupport");
			}
			return result;
		}

	}
}
