/*
 * Runs configuration elements as tasks: each element's name selects a task from the migration
 * system, and its enabled, debug and description attributes become a RunInfo. The task also
 * receives resources built with a fresh task IO chained to the parent's. execChildren runs an
 * element's children in order and checks the stop flag between them, and stop also forwards to the
 * task last started. init must store the system before exec is used; close drops it.
 */
namespace com.pridalin.freedom.common.migration.framework.system
{
	using XMLElement = com.pridalin.xml.XMLElement;
	using com.pridalin.freedom.common.migration.framework.api;
	using Task = com.pridalin.freedom.common.migration.apitask.Task;
	using com.pridalin.freedom.common.migration.framework.io;
	using System.Collections;
	
	public class DefMRuntime : MigrationRuntime, Manager
	{
		virtual public RunInfo createRunInfo(XMLElement element)
		{
			// Missing attributes default to enabled true, debug 0 and an empty description.
			return new RunInfo(element.getAttribute(com.pridalin.xml.XMLStandardNames.XML_ENABLED, true), element.getAttribute(com.pridalin.xml.XMLStandardNames.XML_DEBUG, 0), element.getAttribute(com.pridalin.xml.XMLStandardNames.XML_DESCRIPTION, ""));
		}
		
		virtual public void exec(XMLElement element)
		{
			exec(element, null, null);
		}

		virtual public void exec(XMLElement element, PhaseInfo phaseInfo)
		{
			exec(element, phaseInfo, null);
		}


		virtual public void exec(XMLElement element, PhaseInfo phaseInfo, ParentTaskIO parentTaskIO)
		{
			// Each exec clears the flag, so a stop requested before this call is forgotten. A stop
			// raised while task resources are being built still keeps the task from starting.
			isStopping = false;

			// get the task we need to execute
			Task task = mSystem.getTask(element.Name);
			// An element whose name matches no task is skipped without error.
			if (task != null)
			{
				RunInfo runInfo = createRunInfo(element);
				DefaultTaskIO taskIO = new DefaultTaskIO();
				taskIO.init(null, null, null, parentTaskIO);
				TaskResources taskResources = mSystem.createTaskResources(element, taskIO, runInfo, phaseInfo);

				if (!isStopping)
				{
					curretTask = task;
					
					task.doTask(mSystem, taskResources);
				}
			}
		}
		
		virtual public void  execChildren(XMLElement element, PhaseInfo phaseInfo, ParentTaskIO parentTaskIO)
		{
			IEnumerator childrenIt = element.ChildrenIterator;

			while (childrenIt.MoveNext() && !isStopping)
			{
				XMLElement child = (XMLElement) childrenIt.Current;
				exec(child, phaseInfo, parentTaskIO);
			}
		}
		
		private MigrationSystem mSystem;
		
		public void  stop()
		{
			if (!isStopping)
			{
				isStopping = true;
				// A stop before any task has started only sets the flag.
				if (curretTask != null)
					curretTask.stop();
			}
		}
		
		private bool isStopping = false;
		private Task curretTask = null;
		
		virtual public void  init(MigrationSystem mSystem, XMLElement xmlManager, XMLElement config)
		{
			this.mSystem = mSystem;
		}
		virtual public void  close()
		{
			mSystem = null;
		}
	}
}
