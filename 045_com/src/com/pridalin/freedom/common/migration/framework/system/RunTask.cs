/*
 * Runs one task from the system's task definitions, using a configuration made by merging that
 * definition with the run element's own attributes and io. The task runs once, or once per input
 * the IO manager yields, and a DefaultParentTaskIO listens to every task IO to collect the URLs it
 * reports. When all runs succeed, the run element's children execute with that collector as their
 * parent IO, so they can reach the task's outputs, and it is cleared afterwards. stop forwards to
 * the task currently running.
 */
using System;
namespace com.pridalin.freedom.common.migration.framework.system
{
	
	using XMLStandardNames = com.pridalin.xml.XMLStandardNames;
    using XMLElement = com.pridalin.xml.XMLElement;
    using XMLUtilities = com.pridalin.xml.XMLUtilities;
    using DefaultParentTaskIO = com.pridalin.freedom.common.migration.framework.io.DefaultParentTaskIO;
    using Task = com.pridalin.freedom.common.migration.apitask.Task;
    using NestedRuntimeException = com.pridalin.freedom.util.NestedRuntimeException;
    using AbstractTask = com.pridalin.freedom.common.migration.apitask.AbstractTask;
    using ProgressTaskEvent = com.pridalin.freedom.common.migration.apitask.ProgressTaskEvent;
    using FailedTaskEvent = com.pridalin.freedom.common.migration.apitask.FailedTaskEvent;
    using MigrationSystem = com.pridalin.freedom.common.migration.framework.api.MigrationSystem;
    using ParentTaskIO = com.pridalin.freedom.common.migration.framework.api.ParentTaskIO;
    using RunInfo = com.pridalin.freedom.common.migration.framework.api.RunInfo;
    using TaskIO = com.pridalin.freedom.common.migration.framework.api.TaskIO;
    using TaskResources = com.pridalin.freedom.common.migration.framework.api.TaskResources;
	
	public class RunTask:AbstractTask
	{
		/// <summary>
		/// Last task handed to a run, kept so stop can reach it.
		/// </summary>
		private Task currentTask = null;
		
		override public void  doTask(MigrationSystem mSystem, TaskResources tResources)
		{
			// Cleared at each call so stop does not reach the task of an earlier run.
			currentTask = null;
			
			DefaultParentTaskIO taskIOListener = new DefaultParentTaskIO();
			// Children run only when executeTask returns true: the task was enabled, no stop was
			// requested, and no run ended with the XML_SKIP error policy.
			if (executeTask(mSystem, tResources, taskIOListener))
			{
				mSystem.MigrationRuntime.execChildren(tResources.TaskConfiguration, tResources.PhaseInfo, taskIOListener);
				taskIOListener.clear();
			}
		}

		override public void  stop()
		{
			base.stop();
			if (currentTask != null)
			{
				currentTask.stop();
			}
			System.Diagnostics.Trace.WriteLine("Va a parar");
		}
		
		/// <summary>
		/// Debug output here follows the enclosing resources' RunInfo, while the enabled check and
		/// the new resources use the RunInfo built from the merged configuration.
		/// </summary>
		private bool executeTask(MigrationSystem mSystem, TaskResources tResources, DefaultParentTaskIO taskIOListener)
		{
			
			ParentTaskIO currentParentIO = tResources.TaskIO.ParentTaskIO;
			
			XMLElement taskCfg = getConfiguration(mSystem, tResources);
			
			RunInfo runInfo = mSystem.MigrationRuntime.createRunInfo(taskCfg);
			
			if (runInfo.TaskEnabled && !mustStop)
			{
				if (tResources.RunInfo.debugLow())
				{
					System.Console.Out.WriteLine();
					System.Console.Out.WriteLine(tResources.RunInfo.Description);
				}
				
				// getTask returns the one cached instance for this name, so every input run reuses
				// the same object.
				Task task = mSystem.getTask(taskCfg.getAttributeRequired(XMLStandardNames.XML_NAME));
				
				XMLElement ioConfig = taskCfg.getChildByName(XMLStandardNames.XML_IO);
				
				// One progress event is sent per call, before any run.
				sendEvent(new ProgressTaskEvent(task, null));
				
				if (mSystem.IOManager.hasInput(ioConfig))
				{
					System.Collections.IEnumerator i = mSystem.IOManager.getInputIterator(currentParentIO, ioConfig);
					
					// The probe consumes the first element, so Reset rewinds before the real loop.
					if (tResources.RunInfo.DebugLow && !(i.MoveNext()))
					{
						System.Console.Out.WriteLine("[RunTask.executeTask] Warnnig 0 inputs for " + ioConfig.getPath());
					}
					i.Reset();
					
					while (i.MoveNext())
					{
						TaskIO tIO = (TaskIO) i.Current;
						
						tIO.addIOListener(taskIOListener);
						
						// Each input gets its own resources with its own TaskIO, sharing the
						// merged configuration, RunInfo and PhaseInfo.
						TaskResources tResources_test = mSystem.createTaskResources(taskCfg, tIO, runInfo, tResources.PhaseInfo);
						
						currentTask = task;
						
						// A false result ends the loop, leaving later inputs unprocessed and the
						// children unrun.
						if (!executeTask(tResources, taskCfg, task, mSystem, tResources_test))
						{
							return false;
						}
					}
				}
				else
				{
					// Without inputs the task runs once; tIO may be null and is then passed on as
					// null.
					TaskIO tIO = mSystem.IOManager.getTaskIO(currentParentIO, ioConfig);
					
					if (tIO != null)
					{
						tIO.addIOListener(taskIOListener);
					}
					
					TaskResources tResources_test = mSystem.createTaskResources(taskCfg, tIO, runInfo, tResources.PhaseInfo);
					
					currentTask = task;
					
					if (!executeTask(tResources, taskCfg, task, mSystem, tResources_test))
					{
						return false;
					}
				}{
					return true;}

			}
			return false;
		}
		
		/// <summary>
		/// The run element's name attribute selects the definition; getTaskConfiguration throws if
		/// none exists.
		/// </summary>
		private XMLElement getConfiguration(MigrationSystem mSystem, TaskResources tResources)
		{
			XMLElement runCfg = tResources.TaskConfiguration;
            
			System.String taskName = runCfg.getAttributeRequired(XMLStandardNames.XML_NAME);
			
			XMLElement taskCfg = mSystem.getTaskConfiguration(taskName);
			return mixElements(taskCfg, runCfg);
		}
		
		/// <summary>
		/// The definition is cloned so merging never changes the stored definition shared by later
		/// runs. IO is merged separately, adjusted by the run options, and put in place of the
		/// clone's io child after the general merge of the run element into the clone.
		/// </summary>
		private XMLElement mixElements(XMLElement taskCfg, XMLElement runCfg)
		{
			// Mezclar Task and Run Configurartion
			XMLElement mTaskCfg = (XMLElement) ((System.ICloneable) taskCfg).Clone();
			
			XMLElement taskIOConfig = mTaskCfg.getChildByName(XMLStandardNames.XML_IO);
			XMLElement runIOConfig = runCfg.getChildByName(XMLStandardNames.XML_IO);
			
			XMLElement mixedConfig = mixIO(runIOConfig, taskIOConfig);
			
			mixedConfig = setupIOFromOptions(runCfg, mixedConfig);
			
			XMLUtilities.mixElements(runCfg, mTaskCfg);
			
			mTaskCfg.removeChild(XMLStandardNames.XML_IO);
			if (mixedConfig != null)
				mTaskCfg.addChild(mixedConfig);
			
			return mTaskCfg;
		}
		
		/// <summary>
		/// from-parent-task wins when both attributes are set; either one replaces any existing
		/// run-task-input child of io, creating io when there was none. Example:
		/// from-parent-task="x" yields a run-task-input with source "x" and from "Parent Task
		/// Output".
		/// </summary>
		private XMLElement setupIOFromOptions(XMLElement runCfg, XMLElement io)
		{
			if (runCfg.getAttribute("from-parent-task") != null || runCfg.getAttribute("run-task-input") != null)
			{
				if (io == null)
				{
					io = new XMLElement(XMLStandardNames.XML_IO);
				}
				
				io.removeChild(XMLStandardNames.XML_RUN_TASK_INPUT);
				
				XMLElement runTaskInput = new XMLElement(XMLStandardNames.XML_RUN_TASK_INPUT);
				if (runCfg.getAttribute("from-parent-task") != null)
				{
					runTaskInput.setAtribute(XMLStandardNames.XML_SOURCE, runCfg.getAttribute("from-parent-task"));
					runTaskInput.setAtribute(XMLStandardNames.XML_FROM, "Parent Task Output");
				}
				else
				{
					runTaskInput.setAtribute(XMLStandardNames.XML_SOURCE, runCfg.getAttribute("run-task-input"));
				}
				
				io.addChild(runTaskInput);
			}
			
			return io;
		}
		
		/// <summary>
		/// Starts from a copy of the task io; each named run child removes the task child with the
		/// same name, then all run children are copied in. Example: task io holds a and b, run io
		/// holds a, so the result holds b and the run's a. Nameless run children replace nothing.
		/// </summary>
		private XMLElement mixIO(XMLElement runIO, XMLElement taskIO)
		{
			if (runIO == null)
			{
				return taskIO;
			}
			if (taskIO == null)
			{
				return runIO;
			}
			XMLElement mixedIO = (XMLElement) ((System.ICloneable) taskIO).Clone();
			
			System.Collections.IEnumerator childrens = runIO.ChildrenIterator;
			while (childrens.MoveNext())
			{
				XMLElement xmlElem = (XMLElement) childrens.Current;
				System.String name = xmlElem.getAttribute(XMLStandardNames.XML_NAME);
				if (name != null)
				{
                    XMLElement other = mixedIO.getChildByAttr(XMLStandardNames.XML_NAME, name);
                    if (other != null)
                    {
                        mixedIO.remove(other);
                    }
				}
			}

            mixedIO.copyChildren(runIO);
			
			return mixedIO;
		}
		
		/// <summary>
		/// Returns true on success or under the XML_CONTINUE policy and false under XML_SKIP;
		/// XML_THROW, the default, rethrows the original exception, and any other value wraps it in
		/// NestedRuntimeException.
		/// </summary>
		private bool executeTask(TaskResources runTaskResources, XMLElement runConfig, Task task, MigrationSystem mSystem, TaskResources tResources_test)
		{
			try
			{
				if (runTaskResources.RunInfo.DebugLow)
				{
					System.Console.Out.WriteLine("[RunTask] executing " + runConfig.getAttribute(XMLStandardNames.XML_NAME));
					if (runTaskResources.RunInfo.DebugMedium)
					{
						XMLUtilities.saveXML(runConfig, System.Console.OpenStandardOutput());
					}
					
					if (tResources_test.TaskIO != null && tResources_test.TaskIO.getInputURL() != null)
					{
						System.Console.Out.WriteLine("    run-task-input: " + tResources_test.TaskIO.getInputURL().ToString());
					}
				}
				
				task.doTask(mSystem, tResources_test);
			}
			catch (System.Exception e)
			{
				
				System.String onError = runConfig.getAttribute(XMLStandardNames.XML_ON_ERROR, XMLStandardNames.XML_THROW);
                
				// Flushes pending console output before the error is handled.
				System.Console.Out.Flush();
                

				if (onError.Equals(XMLStandardNames.XML_THROW))
				{
					throw;
				}
                
				if (onError.Equals(XMLStandardNames.XML_CONTINUE))
				{
					// The failure is reported and the caller moves on to the next input.
					sendEvent(new FailedTaskEvent(task, tResources_test));
				}
				else if (onError.Equals(XMLStandardNames.XML_SKIP))
				{
					sendEvent(new FailedTaskEvent(task, tResources_test));
					return false;
				}
				else
				{
					throw new NestedRuntimeException(e);
				}
			}
			return true;
		}
	}
}
