/*
 * Top-level migration container. init takes the system XML, and tasks, managers and task
 * configurations are then looked up by name. createTaskResources bundles configuration, IO, run
 * and phase info for a task. addTaskListener registers a listener for one event type, as
 * TaskEventManager does for progress events.
 */
using System;
using com.pridalin.freedom.common.migration.apitask;
using com.pridalin.xml;

namespace com.pridalin.freedom.common.migration.framework.api
{
	public interface MigrationSystem
	{
		IOManager IOManager
		{
			get;

		}
		XMLElement SystemConfiguration
		{
			get;

		}
		MigrationRuntime MigrationRuntime
		{
			get;

		}


		void init(XMLElement system);


		void close();

		Task getTask(String taskName);

		Manager getManager(String name);

		XMLElement getTaskConfiguration(String taskName);

		TaskResources createTaskResources(XMLElement taskCfg, TaskIO taskIO, RunInfo runInfo, PhaseInfo phaseInfo);

		void addTaskListener(TaskListener listener, Type eventClass);
	}
}
