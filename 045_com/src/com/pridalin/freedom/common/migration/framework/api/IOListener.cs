/*
 * Callback for IOEvent notifications, registered on a TaskIO through addIOListener.
 */
using com.pridalin.freedom.common.migration.framework.api.events;

namespace com.pridalin.freedom.common.migration.framework.api
{
	public interface IOListener
	{
		void processIOEvent(IOEvent ioEvent);
	}
}
