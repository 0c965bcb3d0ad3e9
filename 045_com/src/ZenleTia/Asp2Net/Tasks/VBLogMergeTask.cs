/*
 * Merges upgrade-tool log files into this migration's log. Each "vbu-log" source is loaded as a
 * VBULog, and its global, per-file and per-section issues are filtered and re-logged under the
 * matching source and target files. A single global EWI is added at the end. Numbers in the
 * renamed list are re-logged as this tool's own EWI of that number, with a name taken from the
 * description; numbers in the ignored list are dropped; all others are wrapped in VBUEWIMsg. Each
 * Log call is filed under the file and section set last, so SetFileSection and SetSection must
 * come before the issues they own.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using com.pridalin.freedom.common.migration.apitask;
using com.pridalin.freedom.common.migration.framework.api;
using ZenleTia.Asp2Net.Kernel;
using ZenleTia.Asp2Net.VB;

namespace ZenleTia.Asp2Net.Tasks
{
	public class VBLogMergeTask: AbstractTask
	{
		private VBULog vbuLog;
		private String outLog = "";
		/// <summary>
		/// Issues with these numbers are logged through Context.GetEWI with a mapped name argument
		/// instead of the upgrade tool's text.
		/// </summary>
		private int[] renamedEWINumbers = new int[] {4003, 4, 6, 102, 103, 206};
		/// <summary>
		/// Issues with these numbers are dropped; both arrays are copied into ArrayLists in the
		/// constructor, where Contains compares boxed ints by value.
		/// </summary>
		private int[] ignoredEWINumbers = new int[] {7, 104, 101, 4001, 4002, 4004, 4005, 4007, 9002};
		private ArrayList renamedEWIs;
		private ArrayList ignoredEWIs;

		/// <summary>
		/// Read once when the task is constructed, so VB6_MODULES_MAP must be set before then; keys
		/// are the log's old paths and values are target file names.
		/// </summary>
		private Hashtable modulesNameMap = (Hashtable)Context.Instance().GetMigrationProperty("VB6_MODULES_MAP");
		private static readonly Zenletia.Resources.Intefaces.IResourceManager LocManager = CommandLineMain.AspResources;

		public VBLogMergeTask()
		{
			renamedEWIs = new ArrayList();
			ignoredEWIs = new ArrayList();
			renamedEWIs.AddRange(renamedEWINumbers);
			ignoredEWIs.AddRange(ignoredEWINumbers);
		}

		

		public override void doTask(MigrationSystem mSystem, TaskResources tResources)
		{
			sendEvent(new ProgressTaskEvent(this, Context.Instance().LocManager.LoadString("TASK_INIT_ASP_LOG_MERGE")));
			// When logging is turned off, the task ends here before any source is read.
			if (!(bool)ZenleTia.Asp2Net.Kernel.Context.Instance().GetMigrationProperty("GENERATE_LOG"))
			{
				if (tResources.RunInfo.DebugHigh) Context.Instance().Message.message("VBU Log Merge not executed because of /NoLog option");
				return;
			}

			Uri[] sources = tResources.TaskIO.listSources("vbu-log");

			for (int i = 0; i < sources.Length; i++)
			{
				// Kept in a field so processVBULog can name the current file in its debug message.
				this.outLog = sources[i].LocalPath;
				try
				{
					vbuLog = new VBULog(this.outLog);
					vbuLog.load();
				}
				catch
				{
					// A load failure ends the whole task: later sources are not merged and
					// AddGlobalASPEwis is not reached.
					return;
				}
				processVBULog(vbuLog, tResources);
			}
			// Runs once after all sources, so the global EWI is logged only once per run.
			AddGlobalASPEwis();
		}

		private void processVBULog(VBULog vbuLog, TaskResources tResources)
		{
			if (tResources.RunInfo.DebugHigh)
				Context.Instance().Message.message("Merging VBU log file: " + outLog);

			// Global Issues
			IEnumerator enumLogIssues = vbuLog.GlobalIssues.GetEnumerator();
			while (enumLogIssues.MoveNext())
			{
				UpgradeIssue es = (UpgradeIssue)enumLogIssues.Current;
				// Global and file-level numbers go through Int32.Parse, so each must be numeric;
				// only the section loop below tolerates non-numeric numbers.
				if (this.renamedEWIs.Contains(Int32.Parse(es.Number))) 
				{
					EWIMsg ewimsg = Context.Instance().GetEWI(Int32.Parse(es.Number));
					// The description is searched for a known module path or the main sub name; if
					// none is found, the argument array is null.
					Context.Instance().Log.Log(ewimsg, getMappedNameFromDescriptionString(es.Description));
				}
				else if (!this.ignoredEWIs.Contains(Int32.Parse(es.Number)))
				{
					Context.Instance().Log.Log(new VBUEWIMsg(Int32.Parse(es.Number), es.Number,
						EWITypeFromString(es.Type), SeverityFromString(es.Severity), es.Description), null);
				}
			}    

			// File Issues
			IEnumerator files = vbuLog.Files.GetEnumerator();
			while (files.MoveNext())
			{
				UpgradeFile uf = (UpgradeFile)files.Current;
				// Old paths with no mapping get no file section, so all their file and section
				// issues are skipped.
				String targetFileName = (String)modulesNameMap[uf.OldPath];
				if (targetFileName == null || targetFileName == "")
				{
					if (tResources.RunInfo.DebugHigh)
						Context.Instance().Message.message(
							"Skipping VBU log merge for file: " + uf.OldPath); 
					continue;
				}
				// For a .cls class module whose old path holds "____", the part before the last
				// "____" plus "_vbscript.cls" is mapped instead, e.g. "page____Cart.cls" is looked
				// up as "page_vbscript.cls"; if that lookup fails, the file is skipped.
				if (uf.FileType.Equals("Class Module") && uf.OldPath.EndsWith(".cls") && (uf.OldPath.LastIndexOf("____") != -1))
				{
					//if the file is an asp_class, rename to the correct name
					targetFileName = uf.OldPath.Substring(0, uf.OldPath.LastIndexOf("____")) + "_vbscript.cls";
					targetFileName = (String)modulesNameMap[targetFileName];
					if (targetFileName == null || targetFileName == "")
					{
						continue;
					}
				}
				// Every issue logged until the next SetFileSection goes under this source and
				// target pair.
				Context.Instance().Log.SetFileSection(getSourceFileName(targetFileName), getTargetFileName(targetFileName));
				if (tResources.RunInfo.DebugHigh)
					Context.Instance().Message.message(
						"Merging log for file: " + getSourceFileName(targetFileName) + ", " + getTargetFileName(targetFileName));
				
				// File Issues
				IEnumerator enum2LogIssues = uf.Issues.GetEnumerator();
				while (enum2LogIssues.MoveNext())
				{
					UpgradeIssue es = (UpgradeIssue)enum2LogIssues.Current;
					if (this.renamedEWIs.Contains(Int32.Parse(es.Number))) 
					{
						EWIMsg ewimsg = Context.Instance().GetEWI(Int32.Parse(es.Number));
						Context.Instance().Log.Log(ewimsg, getMappedNameFromDescriptionString(es.Description));
					}
					else if (!this.ignoredEWIs.Contains(Int32.Parse(es.Number)))
					{
						Context.Instance().Log.Log(new VBUEWIMsg(Int32.Parse(es.Number), es.Number,
							EWITypeFromString(es.Type), SeverityFromString(es.Severity), es.Description), null);
					}
				}    

				IEnumerator enumSec = uf.Sections.GetEnumerator();
				while (enumSec.MoveNext())
				{
					UpgradeSection sec = (UpgradeSection)enumSec.Current;
					// Section names are all the same. we can't handle them as separated entities
					if (sec.Name.Equals(TasksConstants.MAIN_SUB_NAME))
					{
						Context.Instance().Log.SetSection(LogConstants.STATIC_BLOCK);
					}
					else
					{
						Context.Instance().Log.SetSection(sec.Name);
					}
					//Section Issues
					IEnumerator enumSecLog = sec.Issues.GetEnumerator();
					while (enumSecLog.MoveNext())
					{
						UpgradeIssue es = (UpgradeIssue)enumSecLog.Current;
						// parseEWINumber gives -1 for a non-numeric number, and -1 is in neither
						// list, so such issues fall through without an exception; the Int32.Parse
						// on the next line only runs for numbers already in the renamed list.
						if (this.renamedEWIs.Contains(parseEWINumber(es.Number))) 
						{
							EWIMsg ewimsg = Context.Instance().GetEWI(Int32.Parse(es.Number));
							Context.Instance().Log.Log(ewimsg, getMappedNameFromDescriptionString(es.Description));
						}
						else if (!this.ignoredEWIs.Contains(parseEWINumber(es.Number)))
						{
							// kEs stays -1 when parsing fails, so non-numeric issues are skipped
							// instead of logged.
							int kEs = -1;
							try
							{
								kEs = Int32.Parse(es.Number);
							}
							catch (Exception){}
							if (kEs != -1)
							Context.Instance().Log.Log(new VBUEWIMsg(Int32.Parse(es.Number), es.Number,
								EWITypeFromString(es.Type), SeverityFromString(es.Severity), es.Description), null);
						}
					}
				}
			}
		}

		/// <summary>
		/// Returns -1 when the text is not an int, e.g. for "1a" or null.
		/// </summary>
		private static int parseEWINumber(string number)
		{
			int value;
			return Int32.TryParse(number, out value) ? value : -1;
		}

		/// <summary>
		/// Switches to the global section first, so this EWI is not filed under the last file or
		/// section merged.
		/// </summary>
		private void AddGlobalASPEwis()
		{
			Context.Instance().Log.SetSection(LogConstants.GLOBAL);
			Context.Instance().Log.Log(Context.Instance().GetEWI(1015), new string[0]);
		}


		/// <summary>
		/// Returns the original source file name from the projects temporal 
		/// directory to the pointing one (in that temporal directory).
		/// </summary>
		/// <param name="fileName"></param>
		/// <returns></returns>
		private static String getSourceFileName(String fileName)
		{
			return Context.Instance().GetOriginalFilePath(fileName);		
		}

		/// <summary>
		/// Returns the target (migrated) file name path from the 
		/// original file in the studied project
		/// </summary>
		/// <param name="fileName"></param>
		/// <returns></returns>
		private static String getTargetFileName(String fileName)
		{
			return Context.Instance().GetTargetFilePath(fileName);
		}


		/// <summary>
		/// Compares the lower-cased text against localized type names in order; the first match
		/// wins, and anything unmatched, including an empty string, gives 65535.
		/// </summary>
		private ushort EWITypeFromString(string type)
		{
			//EWI_ERROR : 'Error
			if (type.ToLower().Equals(LocManager.LoadString("IDS_EWITYPE_ERROR").ToLower())) 
				return (ushort)EWIType.EWI_ERROR;
			//EWI_DESIGN : 'Design Issue,
			else if (type.ToLower().Equals(LocManager.LoadString("IDS_EWITYPE_DESIGN").ToLower())) 
				return (ushort)EWIType.EWI_DESIGN;
			//EWI_COMPILE : 'Compile Issue,
			else if (type.ToLower().Equals(LocManager.LoadString("IDS_EWITYPE_COMPILE").ToLower())) 
				return (ushort)EWIType.EWI_COMPILE;
			//EWI_RUNTIME : 'Runtime Issue,
			else if (type.ToLower().Equals(LocManager.LoadString("IDS_EWITYPE_RUNTIME").ToLower())) 
				return (ushort)EWIType.EWI_RUNTIME;
			//EWI_TODO : 'To Do
			else if (type.ToLower().Equals(LocManager.LoadString("IDS_EWITYPE_TODO").ToLower())) 
				return (ushort)EWIType.EWI_TODO;
			//EWI_NOTE : 'Note,
			else if (type.ToLower().Equals(LocManager.LoadString("IDS_EWITYPE_NOTE").ToLower())) 
				return (ushort)EWIType.EWI_NOTE;
			//EWI_GWARNING : 'Global Warning,
			else if (type.ToLower().Equals(LocManager.LoadString("IDS_EWITYPE_GWARNING").ToLower())) 
				return (ushort)EWIType.EWI_GWARNING;
			//EWI_GNOTE : 'Global Note,
			else if (type.ToLower().Equals(LocManager.LoadString("IDS_EWITYPE_GNOTE").ToLower())) 
				return (ushort)EWIType.EWI_GNOTE;
			//EWI_GERROR : 'Global Error,
			else if (type.ToLower().Equals(LocManager.LoadString("IDS_EWITYPE_GERROR").ToLower())) 
				return (ushort)EWIType.EWI_GERROR;
			//EWI_UNKNOWN : 'Unknown
			else
				return 65535;
		}

		//severity int description string methods
		private ushort SeverityFromString(string severity)
		{
			// The argument is not read, so every merged issue gets severity 1.
			return 1;
		}

		/// <summary>
		/// Dedicated method to check this one expression in this very
		/// method occurrences and replace it... WARNING!!!!
		/// </summary>
		/// <param name="theString"></param>
		/// <returns></returns>
		private string[] getMappedNameFromDescriptionString(string theString)
		{
			// Splits on spaces, commas and newlines and checks each token in turn. The first token
			// that maps to a module file returns that file's name, and a token equal to
			// MAIN_SUB_NAME returns the localized display name; null means no token matched.
			SupportClass.Tokenizer strTokenizer = new SupportClass.Tokenizer(theString, " ,\n");
			while (strTokenizer.HasMoreTokens())
			{
				string tok = strTokenizer.NextToken();
				string mappedFile = "";
				if ((mappedFile = getSourceFileName2(tok)) != null)
					return new string[] {mappedFile};
				else if (tok.Equals(TasksConstants.MAIN_SUB_NAME))
					return new string[] {Context.Instance().LocManager.LoadString("MAIN_SUB_NAME_LOG_MAPPED_NAME")};
			}
			return null;
		}

		/// <summary>
		/// Dedicated method to check this one expression in this very
		/// method occurrences and replace it... WARNING!!!!
		/// If the log description was a full path of file names, it wouldn't needed.
		/// </summary>
		/// <param name="theString"></param>
		/// <returns></returns>
		private string getSourceFileName2(string theString)
		{
			Hashtable modulesMap = (Hashtable)Context.Instance().GetMigrationProperty("VB6_MODULES_MAP");
			IEnumerator files = modulesMap.Keys.GetEnumerator();
			while (files.MoveNext())
			{
				string fileName = (string)files.Current;
				// Both sides become full paths, with relative ones resolved against the current
				// directory. A key matches when its path starts with the token's path, e.g. token
				// "C:\p\Mod1" matches key "C:\p\Mod1.bas". If several keys match, the first in
				// Hashtable order wins, and that order is not fixed.
				if (new FileInfo(fileName).FullName.StartsWith(new FileInfo(theString).FullName))
				{
					// The mapped target name is made a full path and passed to getSourceFileName,
					// so the result is the original source path.
					return getSourceFileName(new FileInfo((string)modulesMap[fileName]).FullName);
				}
			}
			return null;
		}
	}
}
