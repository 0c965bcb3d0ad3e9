// Stand-in for the telemetry collector library (TeleCollector.Collector) that the kernel opens a session with;
// that library is not in the repository. It sends nothing (the events go out through VBUC.Telemetry.VBUCTelemetryClass):
// it writes each event of the session to the trace listeners and flushes them when the session closes.
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;

namespace TeleCollector
{
	public class Collector
	{
		public Collector()
		{
			Trace.WriteLine("Telemetria session started", "TeleCollector");
		}

		public void ReportEvent(string eventName, Dictionary<string, string> attributes)
		{
			string text = attributes == null ? string.Empty : string.Join("; ", attributes.Select(a => a.Key + "=" + a.Value));
			Trace.WriteLine(eventName + " " + text, "TeleCollector");
		}

		/// <summary>
		/// Writing is synchronous, so nothing is left to wait for: the timeout is not needed.
		/// </summary>
		public void CloseSession(int millisecondsTimeout)
		{
			Trace.WriteLine("Telemetria session closed", "TeleCollector");
			Trace.Flush();
		}
	}
}
