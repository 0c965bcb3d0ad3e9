/*
 * Sends a batch by emitting envelopes one by one through SnowflakeDriverActivityEmitter on a
 * single connection, collecting the index and reason of each failure. It then folds them into an
 * Ok, Fail or PartialFail result. The work is synchronous, and the returned task is already
 * complete.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Miberia.Common.TelemetryMonitor.Interfaces;
using Miberia.Common.TelemetryMonitor.Models;

namespace Miberia.Common.TelemetryMonitor.Transports;

/// <summary>
/// <see cref="ITelemetryTransport"/> that emits each envelope as a Snowflake driver activity span
/// via <see cref="SnowflakeDriverActivityEmitter"/>.
/// </summary>
public sealed class SnowflakeDriverTransport : ITelemetryTransport
{
    readonly ISnowflakeTelemetryConnection _connection;

    public SnowflakeDriverTransport(ISnowflakeTelemetryConnection connection)
    {
        if (connection is null) throw new ArgumentNullException(nameof(connection));
        _connection = connection;
    }

    /// <summary>
    /// Readiness is just whether the connection is configured, and it is checked again on every
    /// send.
    /// </summary>
    public bool IsReady => _connection.IsConfigured;

    public Task<TelemetryTransportResult> SendAsync(IReadOnlyList<TelemetryEventEnvelope> events)
    {
        if(events.Count == 0)
        {
            return Task.FromResult(TelemetryTransportResult.Ok());
        }

        if(!IsReady)
        {
            return Task.FromResult(TelemetryTransportResult.Fail("Snowflake telemetry connection is not configured"));
        }

        List<int> failedIndices = new List<int>();
        List<string> driverFailureReasons = new List<string>();

        // A failed envelope does not stop the loop, so later ones are still tried.
        for(int i = 0; i < events.Count; i++)
        {
            if(!SnowflakeDriverActivityEmitter.TryEmitEnvelope(_connection, events[i], out string failureReason))
            {
                failedIndices.Add(i);
                driverFailureReasons.Add(failureReason);
            }
        }

        if(failedIndices.Count == 0)
        {
            return Task.FromResult(TelemetryTransportResult.Ok());
        }

        // Repeated reasons are merged. For example, three events where 0 and 2 fail with the same
        // reason give "Failed to emit 2 of 3 ...: reason" with indices [0, 2].
        string driverError = string.Join("; ", driverFailureReasons.Distinct());

        // When all fail, no indices are returned, which the uploader treats as failure of the
        // whole batch.
        if(failedIndices.Count == events.Count)
        {
            return Task.FromResult(TelemetryTransportResult.Fail(
                                       $"Failed to emit {failedIndices.Count} telemetry event(s) via Snowflake driver: {driverError}"));
        }

        return Task.FromResult(TelemetryTransportResult.PartialFail(
                                   $"Failed to emit {failedIndices.Count} of {events.Count} telemetry events via Snowflake driver: {driverError}",
                                   failedIndices));
    }

    /// <summary>
    /// Nothing is released here, because the connection is supplied by the caller and is not
    /// disposed.
    /// </summary>
    public ValueTask DisposeAsync()
    {
        return default;
    }
}
