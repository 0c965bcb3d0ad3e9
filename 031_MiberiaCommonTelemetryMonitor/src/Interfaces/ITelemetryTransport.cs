using Miberia.Common.TelemetryMonitor.Models;

namespace Miberia.Common.TelemetryMonitor.Interfaces;

/// <summary>
/// Abstraction over the transport used to deliver a batch of pre-transformed
/// telemetry events out-of-process. Events arrive as <see cref="TelemetryEventEnvelope"/>.
/// </summary>
public interface ITelemetryTransport : IAsyncDisposable
{
    /// <summary>
    /// Implementations report whether they can send; for a connection-based transport this depends
    /// on whether it is configured.
    /// </summary>
    bool IsReady { get; }

    /// <summary>
    /// A batch can fail as a whole or partly; partial failures name the rejected positions in this
    /// list.
    /// </summary>
    Task<TelemetryTransportResult> SendAsync(IReadOnlyList<TelemetryEventEnvelope> events);
}
