/*
 * Contract for a named migration task. It runs through doTask with the system and its resources,
 * can be stopped, and sends events to listeners registered per event type.
 */
using System;
using com.pridalin.freedom.common.migration.framework.api;
using com.pridalin.xml;

namespace com.pridalin.freedom.common.migration.apitask
{
	public interface Task
	{

		String Name
		{
			get;

		}


		XMLElement XMLDocumentation
		{
			get;

		}



		void addListener(TaskListener listener, Type eventClass);

		void removeListener(TaskListener listener, Type eventClass);

		void sendEvent(TaskEvent taskEvent);

		void doTask(MigrationSystem mSystem, TaskResources tResources);

		void stop();
	}
}
