/*
 * Queues telemetry items and processes whatever is currently queued when asked.
 */
using Miberia.Common.TelemetryMonitor.TelemetryProcessor;

namespace Miberia.Common.TelemetryMonitor.Interfaces;


public interface ITelemetryQueue : IAsyncDisposable
{
    Task AddItem(TelemetryDataItem<IEvent> item);
    Task ProcessCurrentQueue();
}
