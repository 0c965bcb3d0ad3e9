/*
 * Uploads a set of telemetry items and returns a list of upload results.
 */
using Miberia.Common.TelemetryMonitor.TelemetryProcessor;

namespace Miberia.Common.TelemetryMonitor.Interfaces;

public interface ITelemetryUploader: IAsyncDisposable
{
    Task<List<TelemetryUploadResult>> UploadItems(IEnumerable<TelemetryDataItem<IEvent>> items);
}
