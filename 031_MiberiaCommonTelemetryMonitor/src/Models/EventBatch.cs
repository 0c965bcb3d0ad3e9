/*
 * Gathers events for one session, product and instrumentation key into a batch capped near 5 MB.
 * Size is estimated by summing the character lengths of each event's attribute keys and values, so
 * names and timestamps are not counted.
 */
namespace Miberia.Common.TelemetryMonitor.Models
{
	public class EventBatch(Guid sessionGuid, string productName, string instrumentationKey) : ITelemetryBatch<Event>
	{
		private const long MaxSizeInBytes = 1024 * 1024 * 5; // 5MB

		private long approximateSizeInBytes = 0;

		public Guid SessionGuid { get; set; } = sessionGuid;
		public string ProductName { get; set; } = productName;
		public string InstrumentationKey { get; set; } = instrumentationKey;
		public List<Event> Events { get; set; } = [];

		public bool TryAddEvent(Event nextEvent)
		{
			var nextEventApproximateSizeInBytes = CalculateApproximateSizeInBytes(nextEvent);
			// The first event is always accepted, even if it is over the cap. Example: at
			// 5,242,000 counted, an event of 500 fits (5,242,500 ≤ 5,242,880), but one of 1,000 is
			// rejected and the batch is left unchanged.
			if (Events.Any() && nextEventApproximateSizeInBytes + this.approximateSizeInBytes > MaxSizeInBytes)
			{
				return false;
			}

			this.approximateSizeInBytes += nextEventApproximateSizeInBytes;
			Events.Add(nextEvent);
			return true;
		}

		private static long CalculateApproximateSizeInBytes(Event @event)
		{
			long approximateSize = 0;
			foreach (var attribute in @event.Attributes)
			{
				if (attribute.Key is not null) { approximateSize += attribute.Key.Length; }
				if (attribute.Value is not null) { approximateSize += attribute.Value.Length; }
			}
			return approximateSize;
		}
	}
}
