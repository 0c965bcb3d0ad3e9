/*
 * A telemetry event that wraps an exception with a sequence number and string attributes; its
 * timestamp is the local clock time at construction, and IsException returns true.
 */
namespace Miberia.Common.TelemetryMonitor.Models
{
	public class ExceptionEvent : Interfaces.IEvent
	{
		public ExceptionEvent(Exception exception, long sequenceNumber, Dictionary<string, string> attributes)
		{
			Exception = exception;
			Timestamp = DateTime.Now;
			SequenceNumber = sequenceNumber;
			Attributes = attributes;
		}

		public Exception Exception { get; set; }
		public DateTime Timestamp { get; set; }
		public long SequenceNumber { get; set; }
		public Dictionary<string, string> Attributes { get; set; }

		public bool IsException()
		{
			return true;
		}
	}
}
