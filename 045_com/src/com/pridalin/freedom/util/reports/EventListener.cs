/*
 * Callback that receives report Event objects, one per call.
 */
namespace com.pridalin.freedom.util.reports
{
	public interface EventListener
	{
		void  processEvent(Event reportEvent);
	}
}
