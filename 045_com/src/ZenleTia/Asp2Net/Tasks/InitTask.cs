/*
 * Prepares the shared migration Context before the other tasks use it. doTask has ContextBuilder
 * load input paths and options into migration properties, start either an XML log or a null log,
 * and index the EWI messages by number. It then copies some of those properties into log settings,
 * and stores the source files not also listed as targets, plus the known-site list, as further
 * properties. SetWorkingPath changes the "work-dir" variable of the system configuration.
 */
using System;
using System.Collections;
using System.IO;
using com.pridalin.freedom.common.migration.apitask;
using com.pridalin.freedom.common.migration.framework.api;
using com.pridalin.xml;
using ZenleTia.Asp2Net.Kernel;

namespace ZenleTia.Asp2Net.Tasks
{

	public class InitTask : AbstractTask
	{
		/// <summary>
		/// Implementation of the ITask's doTask
		/// </summary>
		public override void doTask(MigrationSystem mSystem, TaskResources tResources)
		{
			// InitContext must run first because it sets the LOGFILE, PROJECT_NAME, OUTPUT_DIR and
			// PROJECT_PATH properties read below.
			Context context = ContextBuilder.InitContext(Context.Instance(), mSystem, tResources);
			context.Message = MessageManagerFactory.getMessageManager();
			sendEvent(new ProgressTaskEvent(this, Context.Instance().LocManager.LoadString("TASK_INIT_MESSAGE")));
			
			context.Log.LogSetting("LogFile", Context.Instance().GetMigrationProperty("LOGFILE").ToString());
			context.Log.LogSetting("ProjectName", Context.Instance().GetMigrationProperty("PROJECT_NAME").ToString());
			context.Log.LogSetting("OutputDir", Context.Instance().GetMigrationProperty("OUTPUT_DIR").ToString());
			context.Log.LogSetting("ProjectPath", Context.Instance().GetMigrationProperty("PROJECT_PATH").ToString());
			
			Uri[] source_files = tResources.TaskIO.listSources("source-files");
			Uri[] target_files = tResources.TaskIO.listSources("target-files");
			
			//'sources' will be used to store the original input file list.
			ArrayList sources = new ArrayList(source_files.Length);
		
			//targetFiles will contain all the output filenames.
			ArrayList targetFiles = new ArrayList(target_files);
			
			//Retrieve, as a directory, the migration work directory.
			DirectoryInfo migrationWorkDirectory = new DirectoryInfo((string) Context.Instance().GetMigrationProperty("OUTPUT_DIR"));
			bool DebugHigh = tResources.RunInfo.DebugHigh;
			for (int i = 0; i < source_files.Length; i++)
			{
				string original_file = source_files[i].LocalPath;
				// A source URI that also appears among the targets is left out; ArrayList.Contains
				// compares the Uri values with Equals.
				if (! targetFiles.Contains(source_files[i]))
				{
					SourceFile source = new SourceFile(original_file);
					sources.Add(source);
				}
			}
			//Store in the Execution Context the list of source-files being used.
			context.AddMigrationProperty(TasksConstants.PROPERTY_SOURCE_FILELIST, sources);
			context.AddMigrationProperty(TasksConstants.PROPERTY_KNOWN_SITES_LIST, ReferencesUpdaterTask.LoadSiteList(tResources));
		}
		
		/// <summary>
		/// Set the working path for be used by the migration system (it changes the "work-dir" variable value)
		/// </summary>
		private void SetWorkingPath(MigrationSystem mSystem, string folderPath)
		{
			// Builds a configuration holding one variable element named work-dir with folderPath
			// as its value, and passes it to XMLUtilities.applyVariables together with the system
			// configuration.
			XMLElement system_configuration = mSystem.SystemConfiguration;
			XMLElement configuration = new XMLElement(); // Define 'work_path' variable
			XMLElement var = new XMLElement(XMLStandardNames.XML_VAR);
			var.setAtribute(XMLStandardNames.XML_NAME, "work-dir");
			var.setAtribute(XMLStandardNames.XML_VALUE, folderPath);
			configuration.addChild(var);
			// Apply the changes
			XMLUtilities.applyVariables(system_configuration, configuration);
		}

		internal class ContextBuilder
		{
			public static Context InitContext(Context context, MigrationSystem mSystem, TaskResources tResources)
			{
				// Properties are loaded before the log is chosen because GENERATE_LOG and LOGFILE
				// come from them; the bool cast holds since loadProperties stores the result of
				// Boolean.Parse.
				loadProperties(context, tResources);

				if ((bool) context.GetMigrationProperty("GENERATE_LOG"))
				{
					LogFile.initLog(XMLLogFile.CreateLog(context.GetMigrationProperty("LOGFILE").ToString()));
				}
				else
				{
					LogFile.initLog(new NullLogFile());
				}

				context.EWIList = ContextBuilder.LoadEWIs(new Asp2NetEWIDefinition().EWIs);

				return context;
			}

			static void loadProperties(Context c, TaskResources tResources)
			{
				bool DebugHigh = tResources.RunInfo.DebugHigh;

				//Integration Properties Load.
				c.AddMigrationProperty("LOGFILE", tResources.TaskIO.getInputURL("logfile").LocalPath);
				// Boolean.Parse accepts only true or false, in any case, and throws
				// FormatException for any other option value; the same holds for VERBOSE,
				// GENERATE_CS and NOTYPER.
				c.AddMigrationProperty("GENERATE_LOG", Boolean.Parse(tResources.Options.getOption("generate-log", "True")));

				c.AddMigrationProperty("OUTPUT_DIR", tResources.TaskIO.getInputURL("target").LocalPath);
				
				c.AddMigrationProperty("PROJECT_PATH", tResources.TaskIO.getInputURL("source").LocalPath); // Working Directory
				String work_dir = tResources.TaskIO.getInputURL("work-dir").LocalPath; 
				c.AddMigrationProperty("TEMP_PATH", work_dir); // TempFiles Directory

				// Uses DEFAULT_EWI_LEVEL when the option is not given.
				int EWI_level = tResources.Options.getOption(TasksConstants.OPTION_EWI_LEVEL, DefaultConstants.DEFAULT_EWI_LEVEL);
				c.AddMigrationProperty("EWI_LEVEL", EWI_level);

				//Web server root directory
				String wwwroot = GetWWWRootDir();
				//Migration Web Path 
				String webLocation = GetWebLocation();

				c.AddMigrationProperty("WWW_ROOT_DIR", wwwroot);
				c.AddMigrationProperty("WEB_LOCATION", webLocation);

				//Option Properties Load
				//Project name
				string projectName = tResources.Options.getOption(TasksConstants.OPTION_PROJECT_NAME, "");
				c.AddMigrationProperty("PROJECT_NAME", projectName);

				//Verbose output
				c.AddMigrationProperty("VERBOSE", Boolean.Parse(tResources.Options.getOption("verbose", "False")));

				//Asp.Net CS
				string generateCS = tResources.Options.getOption("generatecs", "False");
				c.AddMigrationProperty("GENERATE_CS", Boolean.Parse(generateCS));

				string noTyper = tResources.Options.getOption("notyper", "False");
				// NOTYPER is set only when the option is non-empty and not the literal text
				// ${notyper}; otherwise the property stays unset rather than false.
				if (noTyper != null && noTyper.Length > 0 && !noTyper.Equals(@"${notyper}"))
				{
					c.AddMigrationProperty("NOTYPER", Boolean.Parse(noTyper));
				}

				//Solution File
				string solutionFile = tResources.Options.getOption("solutionfile", "");
				c.AddMigrationProperty("SOLUTION_FILE", solutionFile);

				string upgradeOptions = tResources.Options.getOption("upgradeoption", "");
				c.AddMigrationProperty("UPGRADE_OPTION", upgradeOptions);

				if (DebugHigh)
				{
					IEnumerator enumerator = c.Properties.GetEnumerator();
					while (enumerator.MoveNext())
					{
						DictionaryEntry entry = (DictionaryEntry) enumerator.Current;
					}
				}
			}

			/// <summary>
			/// Builds a list sorted by message number. When two messages share a number, the first
			/// in the array is kept and later ones are skipped, so numbers 10, 20, 10 give two
			/// entries.
			/// </summary>
			private static SortedList LoadEWIs(EWIMsg[] EWIArray)
			{

				SortedList temp_Msgs = new SortedList(EWIArray.Length);

				for (int index = EWIArray.GetLowerBound(0);
					index <= EWIArray.GetUpperBound(0);
					index++)
				{

					int mslog_index = temp_Msgs.IndexOfKey(EWIArray[index].Number);

					if (mslog_index < 0)
						temp_Msgs.Add(EWIArray[index].Number, EWIArray[index]);
					else
					{
						EWIMsg exist_msg = (EWIMsg) temp_Msgs.GetByIndex(mslog_index);
					}

				}

				return temp_Msgs;
			}
		
			/// <summary>
			/// Always returns the same fixed local address.
			/// </summary>
			private static string GetWebLocation()
			{
				string webLocation = "http://localhost";

				return webLocation;
			}

			/// <summary>
			/// Reads the PathWWWRoot value under HKLM\SOFTWARE\Microsoft\InetStp through
			/// PridalinReg.OpenRead. A missing key or any exception gives an empty string, while a
			/// missing value gives null because RegistryKey.GetValue returns null.
			/// </summary>
			private static string GetWWWRootDir()
			{

				string system_32_value = "";
				try
				{
					
					using (Microsoft.Win32.RegistryKey system_32 = Zenletia.VBUpgrade.PridalinReg.OpenRead (
							   Microsoft.Win32.Registry.LocalMachine,
							   @"SOFTWARE\Microsoft\InetStp"))
					{
						if (system_32 != null)
						{
							system_32_value = (string) system_32.GetValue("PathWWWRoot");
						}
					}
                    
				}
				catch
				{
					
				}

				return system_32_value;
			}

		} // Context Builder
	} // InitTask
} // Namespace
