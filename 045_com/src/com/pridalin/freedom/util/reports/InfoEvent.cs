/*
 * Information event with id PROGRESS and type INFORMATION, built with or without extra data; START
 * and END are public string constants.
 */
namespace com.pridalin.freedom.util.reports
{
	using System;
	
	[Serializable]
	public class InfoEvent:Event
	{
		public const System.String START = "START";
		public const System.String END = "END";
		
		public InfoEvent()
		{
		}
		public InfoEvent(System.String source, System.String mess, System.String file, long line):base(Event.PROGRESS, Event.INFORMATION, source, mess, null, file, line)
		{
		}
		public InfoEvent(System.String source, System.String mess, System.Object[] data, System.String file, long line):base(Event.PROGRESS, Event.INFORMATION, source, mess, data, file, line)
		{
		}
	}
}
