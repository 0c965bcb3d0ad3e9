/*
 * Sends batches of normal events or exception events to a telemetry API URL given on each call.
 */
using Miberia.Common.TelemetryMonitor.Models;

namespace Miberia.Common.TelemetryMonitor.Interfaces;

public interface IHttpClient : IAsyncDisposable
{
    Task SendEventBatch(string telemetryApiUrl, ITelemetryBatch<Event> batchOfEvents);
    Task SendExceptionEventBatch(string telemetryApiUrl, ITelemetryBatch<ExceptionEvent> batchOfExceptions);
}
