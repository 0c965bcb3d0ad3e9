/*
 * Runs the file operation named by the "operation" option. "delete", "copy" and "move" work on
 * paths through the migration system's IOManager. "exit" ends the process with the "value" option
 * as exit code, which defaults to 1. Delete can prompt on the console for each entry, and an "all"
 * answer carries over from the source list to the target list. An unknown or missing operation
 * does nothing.
 */
using System;
using com.pridalin.freedom.common.migration;
using com.pridalin.freedom.common.migration.framework.api;
using com.pridalin.freedom.common.migration.apitask;
using com.pridalin.freedom.common.migration.tasks;

namespace com.pridalin.freedom.common.migration.tasks
{
	
	public class IOUtilsTask:AbstractTask
	{
		
		public override void  doTask(MigrationSystem mSystem, TaskResources tResources)
		{
			if (tResources.Options.getOption("operation", "").Equals("delete"))
			{
				// Deleting is skipped when the user settings' GUI mode is "expert".
				if (!Zenletia.VBUpgrade.UserSettings.Instance.GUIMode.Equals("expert"))
				{
					delete(mSystem, tResources);
				}
			}
			else if (tResources.Options.getOption("operation", "").Equals("copy"))
			{
				copy(mSystem, tResources);
			}
			else if (tResources.Options.getOption("operation", "").Equals("move"))
			{
				move(mSystem, tResources);
			}
			else if (tResources.Options.getOption("operation", "").Equals("exit"))
			{
				System.Environment.Exit(tResources.Options.getOption("value", 1));
			}
		}
		
		/// <summary>
		/// Copies first, then deletes only the first URI resolved from the source option, without
		/// prompting. If the source resolves to no URI, the indexing below throws.
		/// </summary>
		private void  move(MigrationSystem mSystem, TaskResources tResources)
		{
			// First the copy
			copy(mSystem, tResources);
			
			// Second the delete
			System.String source = tResources.Options.getOption("source", null);
			System.Uri[] urls = mSystem.IOManager.getSources(source);
			System.Uri[] sources = new System.Uri[1];
			sources[0] = urls[0];
			delete(mSystem, sources, false);
		}
		
		private void  copy(MigrationSystem mSystem, TaskResources tResources)
		{
			// append defaults to false. The IOManager receives the source and target option
			// strings as they are, unresolved.
			bool append = tResources.Options.isOption("append", false);
			System.String source = tResources.Options.getOption("source", null);
			System.String target = tResources.Options.getOption("target", null);
			mSystem.IOManager.copy(source, target, append);
		}
		
		private void  delete(MigrationSystem mSystem, TaskResources tResources)
		{
			System.String source = tResources.Options.getOption("source", null);
			// Sources are handled before targets. The confirmation flag returned from the source
			// pass is passed into the target pass, so one "a" answer stops prompting for both
			// lists.
			bool askConfirmation = tResources.Options.isOption("ask-confirmation", false);
			if (source != null)
			{
				askConfirmation = delete(mSystem, mSystem.IOManager.getSources(source), askConfirmation);
			}
			System.String target = tResources.Options.getOption("target", null);
			if (target != null)
			{
				askConfirmation = delete(mSystem, mSystem.IOManager.getTargets(target), askConfirmation);
			}
		}
		
		private bool delete(MigrationSystem mSystem, System.Uri[] sources, bool askConfirmation)
		{
			
			for (int i = 0; i < sources.Length; i++)
			{
				// Answers are case-insensitive. "y" deletes this entry, "a" deletes it and turns
				// off further prompts, and any other answer keeps the entry.
				if (askConfirmation)
				{
					System.Console.Out.Write("Delete " + sources[i] + "? [(y)es | (n)o | (a)ll] : ");
					System.String option = System.Console.In.ReadLine();
					if (option.ToLower().Equals("y"))
					{
						mSystem.IOManager.delete(sources[i]);
					}
					else if (option.ToLower().Equals("a"))
					{
						askConfirmation = false;
						mSystem.IOManager.delete(sources[i]);
					}
				}
				else
				{
					mSystem.IOManager.delete(sources[i]);
				}
			}
			return askConfirmation;
		}
		[STAThread]
		public static void  Main(System.String[] args)
		{
			IOUtilsTask task = new IOUtilsTask();
		}
	}
}
