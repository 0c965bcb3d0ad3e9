/*
 * Serializable event marking an error, with ERROR as both id and type and carrying source,
 * message, data, file and line.
 */
namespace com.pridalin.freedom.util.reports
{
	using System;
	
	[Serializable]
	public class ErrorEvent:Event
	{
		public ErrorEvent()
		{
		}
		public ErrorEvent(System.String source, System.String mess, System.Object[] data, System.String file, long line):base(Event.ERROR, Event.ERROR, source, mess, data, file, line)
		{
		}
	}
}
