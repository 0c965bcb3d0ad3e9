using System;

namespace com.pridalin.freedom.common.migration.apitask
{
    /// <summary>Something that happens in the context of a task.  In every event there is the source that raises the event and a message with more event info.  </summary>	
    public abstract class TaskEvent
	{
        /// <summary>
        /// The object that raised the event; it is not checked for null.
        /// </summary>
        public virtual System.Object Source
		{
			get
			{
				return source;
			}
			
		}
		public virtual System.String Message
		{
			get
			{
				return message;
			}
			
		}
		private System.Object source;
		private System.String message;
		
		/// <summary>
		/// Both values are fixed at construction and are never changed afterwards.
		/// </summary>
		public TaskEvent(System.Object source, System.String message)
		{
			this.source = source;
			this.message = message;
		}
	}
}
