/*
 * Turns migration task events into user messages. The constructor publishes the manager in Context
 * under "TaskEventManager". init then stores the "run-task" task and the system, and registers one
 * shared RunTaskListener: failures from that task, progress from the system. addListener relies on
 * those stored references, so it works only after init. RunTaskListener reports a failure as a
 * localized line naming the original file when the task had an input URL. Progress is shown as its
 * full text in verbose mode, or otherwise as one dot on the current line.
 */
using System;
using com.pridalin.freedom.common.migration.apitask;
using com.pridalin.freedom.common.migration.framework.api;
using com.pridalin.freedom.common.migration.framework.api.events;
using com.pridalin.xml;

namespace ZenleTia.Asp2Net.Kernel
{
	/// <summary>
	/// Manager used to capture the failed tasks and the progress events
	/// </summary>
	public class TaskEventManager : Manager
	{
		Task				runTask;
        MigrationSystem		migrationSystem;
		/// <summary>
		/// One listener instance per manager, registered for both event types in init.
		/// </summary>
		RunTaskListener		listener = new RunTaskListener();
		
		public TaskEventManager()
		{
			Context.Instance().AddMigrationProperty("TaskEventManager", this);
		}

		///////////////////////////////////////////////////////////////////////
		// Manager related methods
		///////////////////////////////////////////////////////////////////////

		/**
		 * Initialize the Manager listedness to events
		 * 
		 * @param	mSystem		Reference to the MigrationSystem
		 * @param	xmlManager	Configuration data for this Manager
		 * @param	config		User Configuration data
		 */
		public void init(MigrationSystem mSystem, XMLElement xmlManager, XMLElement config)
		{
		
			runTask = mSystem.getTask("run-task");
			migrationSystem = mSystem;
			// Type.GetType with a name that has no assembly part searches only the calling
			// assembly and the core library. If the event type lives elsewhere, it yields null.
			runTask.addListener(listener, Type.GetType("com.pridalin.freedom.common.migration.apitask.FailedTaskEvent"));
			mSystem.addTaskListener(listener, Type.GetType("com.pridalin.freedom.common.migration.apitask.ProgressTaskEvent"));
		}

		/**
		 * Closes this Manager and releases all associated resources.
		 */
		public void close()
		{
			
		}

        /// <summary>
        /// Gives an outside listener failure and progress events from "run-task", plus progress
        /// events from the system. It needs runTask and migrationSystem, which init sets.
        /// </summary>
        public void addListener(TaskListener listener)
        {
            runTask.addListener(listener, Type.GetType("com.pridalin.freedom.common.migration.apitask.FailedTaskEvent"));
            runTask.addListener(listener, Type.GetType("com.pridalin.freedom.common.migration.apitask.ProgressTaskEvent"));
            migrationSystem.addTaskListener(listener, Type.GetType("com.pridalin.freedom.common.migration.apitask.ProgressTaskEvent"));

        }
	}



	class RunTaskListener : TaskListener
	{
		public void processEvent(TaskEvent e)
		{
            // Failures are tested first. A progress event with a null Message is ignored.
            if (Type.GetType("com.pridalin.freedom.common.migration.apitask.FailedTaskEvent").IsInstanceOfType(e))
			{
				FailedTaskEvent		fte = (FailedTaskEvent)e;
                System.Uri mainInput =  fte.TResources.TaskIO.getInputURL();
                string theMessage = "";
                // With an input URL, the message names the original file, found by Context from
                // the local path. Without one, it carries only the task's "description" option,
                // which is "" when absent.
                if (mainInput != null) {
                    string description = fte.TResources.Options.getOption("description","");
                    string originalFilePath = Context.Instance().GetOriginalFilePath(mainInput.LocalPath);
                    theMessage = Context.Instance().LocManager.LoadString("TASK_FAILED_FILE_TASK",new object[]{ originalFilePath, description});
                } else {
                    string description = fte.TResources.Options.getOption("description","");
                    theMessage = Context.Instance().LocManager.LoadString("TASK_FAILED_TASK", new object[]{ description });
                }
                Context.Instance().Message.message(theMessage);
			}
            else if (e.Message != null && Type.GetType("com.pridalin.freedom.common.migration.apitask.ProgressTaskEvent").IsInstanceOfType(e))
            {
                // In non-verbose mode each progress event adds a single ".", so a run of ten
                // progress events shows "..........".
                if (Context.IsInVerboseMode())
                {
                    Context.Instance().Message.VerboseMessage(e.Message);
                }
                else
                {
                    Context.Instance().Message.SameLineMessage(".");
                }
            }

        }
	}
}
