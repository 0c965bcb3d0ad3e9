/*
 * A non-exception telemetry event: a name, a sequence number and string attributes, stamped with
 * the local clock time when it is constructed, and IsException returns false.
 */
namespace Miberia.Common.TelemetryMonitor.Models
{
	public class Event : Interfaces.IEvent
	{
		public Event(string name, long sequenceNumber, Dictionary<string, string> attributes)
		{
			Name = name;
			Timestamp = DateTime.Now;
			SequenceNumber = sequenceNumber;
			Attributes = attributes;
		}

		public string Name { get; set; }
		public DateTime Timestamp { get; set; }
		public long SequenceNumber { get; set; }
		public Dictionary<string, string> Attributes { get; set; }

		public bool IsException()
		{
			return false;
		}
	}
}
