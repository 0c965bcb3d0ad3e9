/*
 * Collects, for each processed file, the lower-cased names of the .NET declarations before its
 * first procedure. It merges them into a table keyed by each file listed for that module in the
 * include-dependencies property. The constructor publishes this table as the
 * PROPERTY_MODULE_DECLARATIONS migration property, so it grows across doTask calls.
 * DuplicatedVarsRemoverTask reads it when it meets include blocks.
 */
using System;
using System.IO;
using System.Collections;
using System.Text.RegularExpressions;
using com.pridalin.freedom.common.migration.apitask;
using com.pridalin.freedom.common.migration.framework.api;
using ZenleTia.Asp2Net.Kernel;

using System.Collections.Generic;

namespace ZenleTia.Asp2Net.Tasks
{
	public class ModuleVarsInfoTask : AbstractTask
	{
		private Regex reDimNet;
		private Regex reOpenProc;

		private Hashtable		moduleVarsTable = new Hashtable();

		public ModuleVarsInfoTask()
		{
			reDimNet = new Regex(TasksConstants.DIM_NET_REGEXP, RegexOptions.IgnoreCase);
			reOpenProc = new Regex(TasksConstants.BEGIN_PROC_REGEXP, RegexOptions.IgnoreCase);
			
			Context.Instance().AddMigrationProperty(TasksConstants.PROPERTY_MODULE_DECLARATIONS, moduleVarsTable);
		}


		
		/// <summary>
		/// Implementation of the ITask's doTask
		/// </summary>
		public override void doTask(MigrationSystem mSystem, TaskResources tResources)
		{
			string originalPath = tResources.TaskIO.getInputURL().LocalPath;

			string file = Context.Instance().GetOriginalRelativeFilePath(tResources.TaskIO.getInputURL().LocalPath);
			sendEvent(new ProgressTaskEvent(this, Context.Instance().LocManager.LoadString("TASK_MODULE_VARIABLES", file)));
			originalPath = Context.Instance().GetOriginalFilePath(originalPath);
			ArrayList dim = CollectModuleDeclarations(mSystem, tResources);
			MergeModuleDeclarations(originalPath, dim);
		}

		public ArrayList CollectModuleDeclarations(MigrationSystem mSystem, TaskResources tResources)
		{
			ArrayList			dims = new ArrayList();

			System.IO.StreamReader reader = tResources.TaskIO.getBufferedReader();				
			
			string line = null;
			
			try
			{
				while((line = reader.ReadLine()) != null)
				{
					Match match = reDimNet.Match(line);
					if (match.Success)
					{
						string varName = match.Groups["name"].Value.Trim().ToLower();					
						dims.Add(varName);
					}
					else
					{
						// Stops at the first procedure start, so only declarations ahead of it
						// count.
						match = reOpenProc.Match(line);
						if (match.Success)
						{
							break;
						}
					}
				}
			} 
			catch (Exception)
			{
			}

			reader.Close();

			return dims;
		}

		/// <summary>
		/// Appends dims to the list of every file listed for this module, creating the list on
		/// first use. If modules a and b both list inc, with names [x, y] and [y, z], inc ends with
		/// [x, y, z].
		/// </summary>
		private void MergeModuleDeclarations(string module, ArrayList dims)
		{
			Hashtable includesList = (Hashtable)Context.Instance().GetMigrationProperty(TasksConstants.PROPERTY_INCLUDE_DEPENDENCIES_FILELIST);
			IList fileDependencies = (IList)includesList[module.ToLower()];
			
			if (fileDependencies != null)
			{
				IEnumerator files = fileDependencies.GetEnumerator();
				while (files.MoveNext())
				{
					string depModule = files.Current.ToString().ToLower();
					ArrayList dependenciesList = (ArrayList)moduleVarsTable[depModule];
					if (dependenciesList == null)
					{
						dependenciesList = new ArrayList();
						moduleVarsTable.Add(depModule, dependenciesList);
					}
					this.MergeDeclarations(dependenciesList, dims);
				}
			}
		}

		/// <summary>
		/// Adds the items of newDecls not already present, keeping their order and comparing them
		/// as strings.
		/// </summary>
		private void MergeDeclarations(IList declarations, IList newDecls)
		{
			IEnumerator en = newDecls.GetEnumerator();
			while (en.MoveNext())
			{
				string item = en.Current.ToString();
				if (!declarations.Contains(item))
				{
					declarations.Add(item);
				}
			}
		}
	}
}
