/*
 * Event built by ReportManager.reportProgress; both data constructors pass codes 0 and 2 to Event,
 * and the shorter one passes null data.
 */
namespace com.pridalin.freedom.util.reports
{
	using System;

    [Serializable()]
    public class ProgressEvent : Event
    {
		public ProgressEvent():base()
		{
		}
		
		public ProgressEvent(System.String source, System.String mess, System.Object[] data, System.String file, long line):base(0, 2, source, mess, data, file, line)
		{
		}
		
		public ProgressEvent(System.String source, System.String mess, System.String file, float line):base(0, 2, source, mess, (System.Object[]) null, file, line)
		{
		}
	}
}
