/*
 * Holds the settings of one run: whether the task is enabled, a numeric debug level and a
 * description. The debug level can be queried either through properties or through methods of the
 * same name, and the two give identical answers.
 */
namespace com.pridalin.freedom.common.migration.framework.api
{
	public class RunInfo
	{
		private const int DEBUG_OFF = 0;
		private const int DEBUG_LOW = 1;
		private const int DEBUG_MEDIUM = 2;
		private const int DEBUG_HIGH = 3;

        /// <summary>
        /// Levels are cumulative. For example, 2 makes DebugLow and DebugMedium true but DebugHigh
        /// false. A negative value makes every debug check false, including DebugOff.
        /// </summary>
        private int debugEnabled;

		private bool taskEnabled;
		private string description;
		
        public virtual bool DebugOff
		{
			get
			{
				// This is the only check that tests equality; the others test for the level or
				// higher.
				return debugEnabled == DEBUG_OFF;
			}
		}
		
        public virtual bool DebugLow
		{
			get
			{
				return debugEnabled >= DEBUG_LOW;
			}
		}
		
        public virtual bool DebugMedium
		{
			get
			{
				return debugEnabled >= DEBUG_MEDIUM;
			}
		}
		
        public virtual bool DebugHigh
		{
			get
			{
				return debugEnabled >= DEBUG_HIGH;
			}
		}
		
        public virtual bool TaskEnabled
		{
			get
			{
				return taskEnabled;
			}
		}
		
        public virtual string Description
		{
			get
			{
				return description;
			}
		}
		
        public RunInfo(bool taskEnabled, int debugEnabled, string description)
		{
			this.taskEnabled = taskEnabled;
			this.debugEnabled = debugEnabled;
			this.description = description;
		}
		
        public virtual bool debugOff()
		{
			return debugEnabled == DEBUG_OFF;
		}
		
        public virtual bool debugLow()
		{
			return debugEnabled >= DEBUG_LOW;
		}
		
        public virtual bool debugMedium()
		{
			return debugEnabled >= DEBUG_MEDIUM;
		}
		
        public virtual bool debugHigh()
		{
			return debugEnabled >= DEBUG_HIGH;
		}
	}
}
