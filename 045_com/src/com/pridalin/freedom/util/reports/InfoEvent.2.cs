/*
 * Informational Event built by ReportManager.reportInfo; its constructor passes codes 0 and 0 and
 * null data to Event.
 */
namespace com.pridalin.freedom.util.reports
{
	using System;

    [Serializable()]
    public class InfoEvent : Event
    {
		public InfoEvent():base()
		{
		}
		
		public InfoEvent(System.String source, System.String mess, System.String file, float line):base(0, 0, source, mess, (System.Object[]) null, file, line)
		{
		}
	}
}
