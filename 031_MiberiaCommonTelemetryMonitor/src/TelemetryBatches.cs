/*
 * Output of TelemetryUploader.PrepareBatches: normal-event batches, exception-event batches, and
 * items matching neither, which are returned as one failure instead of being sent.
 */
using Miberia.Common.TelemetryMonitor.Interfaces;
using Miberia.Common.TelemetryMonitor.Models;
using Miberia.Common.TelemetryMonitor.TelemetryProcessor;

namespace Miberia.Common.TelemetryMonitor;

public class TelemetryBatches
{
    public List<EventBatch> NormalBatches { get; } = new List<EventBatch>();
    public List<ExceptionEventBatch> ExceptionBatches { get; } = new List<ExceptionEventBatch>();
    public List<TelemetryDataItem<IEvent>> NonProcessableItems { get; } = new List<TelemetryDataItem<IEvent>>();
}
