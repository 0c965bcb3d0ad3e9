/*
 * Progress event with PROGRESS as both id and type, built with or without extra data; unlike the
 * other event types it has no parameterless constructor.
 */
namespace com.pridalin.freedom.util.reports
{
	using System;
	
	[Serializable]
	public class ProgressEvent:Event
	{
		
		
		public ProgressEvent(System.String source, System.String mess, System.String file, long line):base(Event.PROGRESS, Event.PROGRESS, source, mess, null, file, line)
		{
		}
		public ProgressEvent(System.String source, System.String mess, System.Object[] data, System.String file, long line):base(Event.PROGRESS, Event.PROGRESS, source, mess, data, file, line)
		{
		}
	}
}
