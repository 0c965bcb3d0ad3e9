/*
 * Fans out I/O events to every registered IOListener in the order they were added. An event object
 * is created only when at least one listener is registered, so the notify methods cost almost
 * nothing without listeners.
 */
using System;
using System.Collections;
using com.pridalin.freedom.common.migration.framework.api;
using com.pridalin.freedom.common.migration.framework.api.events;

namespace com.pridalin.freedom.common.migration.framework.io
{

	public class IOEventMulticaster
	{
		private IList listeners;
		
		public IOEventMulticaster() 
        {
			InitBlock();
		}
		
		private void  InitBlock()
        {
			listeners = new ArrayList();
		}
		
		public virtual void  addIOListener(IOListener ioListener)
        {
			// Duplicates are allowed. A listener added twice receives each event twice.
			listeners.Add(ioListener);
		}
		
		public virtual void  removeIOListener(IOListener ioListener)
        {
			// Removes only the first matching registration.
			listeners.Remove(ioListener);
		}

		public virtual void inputURLRequested(object source, string ioName, Uri inputURL)
        {
			if (listeners.Count > 0)
            {
				fireIOEvent(new IOEvent(source, ioName, inputURL, "io input url request"));
			}
		}
		
		public virtual void  outputURLRequested(object source, string ioName, Uri outputURL)
        {
			if (listeners.Count > 0)
            {
				fireIOEvent(new IOEvent(source, ioName, outputURL, "io output url request"));
			}
		}

		private void  fireIOEvent(IOEvent ioEvent)
        {
			// Count is re-read on each pass, so a listener that removes itself during dispatch can
			// cause the next listener to be skipped.
			for (int i = 0; i < listeners.Count; i++)
            {
				((IOListener) listeners[i]).processIOEvent(ioEvent);
			}
		}
	}
}
