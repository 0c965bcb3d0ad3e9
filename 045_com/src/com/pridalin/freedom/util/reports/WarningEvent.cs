/*
 * The warning Event that ReportManager.reportWarning sends; both leading base codes are
 * Event.WARNING, and ToString returns only the message id.
 */
namespace com.pridalin.freedom.util.reports
{
	using System;
	
    [Serializable()]
    public class WarningEvent : Event
    {
        public WarningEvent()
            : base()
		{
		}
		
        public WarningEvent(System.String source, System.String mess, System.Object[] data, System.String file, long line)
            : base(Event.WARNING, Event.WARNING, source, mess, data, file, line)
        {
		}
		
		public override System.String ToString()
		{
			return MessageId;
		}
	}
}
