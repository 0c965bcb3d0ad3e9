/*
 * Callback for task events, registered per event type on tasks or the system.
 */
namespace com.pridalin.freedom.common.migration.apitask
{
	public interface TaskListener
	{
		void processEvent(TaskEvent taskEvent);
	}
}
