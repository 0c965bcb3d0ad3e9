/*
 * Event for a failed Task, carrying the task as its source, the fixed message "Task Failed" and
 * the TaskResources it ran with.
 */
using System;

namespace com.pridalin.freedom.common.migration.apitask
{
    /// <summary>This event is sends when a task fails</summary>
    public class FailedTaskEvent:TaskEvent
	{
        public Task SourceTask
		{
			get
			{
				// The cast always succeeds, because the constructor accepts only a Task as the
				// source.
				return (Task) Source;
			}
			
		}
		public com.pridalin.freedom.common.migration.framework.api.TaskResources TResources
		{
			get
			{
				return tResources;
			}
			
		}
		
		private com.pridalin.freedom.common.migration.framework.api.TaskResources tResources;
		
		public FailedTaskEvent(Task task, com.pridalin.freedom.common.migration.framework.api.TaskResources tResources):base(task, "Task Failed")
		{
			this.tResources = tResources;
		}

		public override System.String ToString()
		{
			// Reads the input name through TResources.TaskIO, so both must be non-null whenever
			// the event is printed.
			return "Task " + SourceTask.Name + " failed with " + TResources.TaskIO.InputName;
		}
	}
}
