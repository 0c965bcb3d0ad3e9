/*
 * Batch contract: session, product and key identify the batch; TryAddEvent reports whether an
 * event fit.
 */
namespace Miberia.Common.TelemetryMonitor.Models;

public interface ITelemetryBatch<TEventType>
{
    Guid SessionGuid { get; set; }
    string ProductName { get; set; }
    string InstrumentationKey { get; set; }
    List<TEventType> Events { get; set; }

    bool TryAddEvent(TEventType nextEvent);
}
