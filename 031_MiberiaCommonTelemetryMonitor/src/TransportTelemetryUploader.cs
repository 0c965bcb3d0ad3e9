/*
 * Adapts queued telemetry items to a transport. UploadItems turns each item into a
 * TelemetryEventEnvelope through MapToEnvelope, sends the whole batch in one SendAsync call, and
 * maps the transport's outcome back to upload results that name the failed items. The transport is
 * given at construction and is disposed together with the uploader.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Miberia.Common.TelemetryMonitor.Interfaces;
using Miberia.Common.TelemetryMonitor.Models;
using Miberia.Common.TelemetryMonitor.TelemetryProcessor;

namespace Miberia.Common.TelemetryMonitor;

public sealed class TransportTelemetryUploader : ITelemetryUploader
{
    readonly ITelemetryTransport _transport;

    public TransportTelemetryUploader(ITelemetryTransport transport)
    {
        _transport = transport ?? throw new System.ArgumentNullException(nameof(transport));
    }

    public async Task<List<TelemetryUploadResult>> UploadItems(IEnumerable<TelemetryDataItem<IEvent>> items)
    {
        // The items are materialized once so the failure paths can return the exact items and look
        // them up by position.
        List<TelemetryDataItem<IEvent>> itemList = items.ToList();

        if(itemList.Count == 0)
        {
            // An empty batch reports success without contacting the transport.
            return [TelemetryUploadResult.Success()];
        }

        if(!_transport.IsReady)
        {
            // When the transport is not ready, the whole batch comes back as a failure, so the
            // caller still holds every item.
            return [TelemetryUploadResult.Failure("Transport not ready", itemList)];
        }

        List<TelemetryEventEnvelope> envelopes = itemList.Select(MapToEnvelope).ToList();
        TelemetryTransportResult result = await _transport.SendAsync(envelopes);

        if(result.Success)
        {
            return [TelemetryUploadResult.Success()];
        }

        // No index list means the transport failed the batch as a whole, so every item is reported
        // failed.
        if(result.FailedIndices == null)
        {
            return [TelemetryUploadResult.Failure(result.Error, itemList)];
        }

        // Indices refer to positions in the envelopes list, which match itemList one to one, and
        // the set drops repeats. For example, five items with failed indices [1, 3, 3] give a
        // failure for items 1 and 3, alongside a success entry for the rest.
        HashSet<int> distinctIndexes = new HashSet<int>(result.FailedIndices);
        IEnumerable<TelemetryDataItem<IEvent>> failedItems = distinctIndexes.Select(i => itemList[i]);

        return [TelemetryUploadResult.Success(), TelemetryUploadResult.Failure(result.Error, failedItems)];
    }

    /// <summary>
    /// The event's attributes are copied into a new dictionary so the exception fields added below
    /// do not change the event itself. The name defaults to the event's runtime type name.
    /// Exception events use the exception's short type name and also carry its full type name,
    /// message and stack trace, while plain events use their own Name.
    /// </summary>
    internal static TelemetryEventEnvelope MapToEnvelope(TelemetryDataItem<IEvent> item)
    {
        IEvent telemetry = item.TelemetryData;
        Dictionary<string, string> attributes = new Dictionary<string, string>(telemetry.Attributes);

        string eventName = telemetry.GetType().Name;

        if(telemetry is ExceptionEvent exceptionEvent)
        {
            eventName = exceptionEvent.Exception.GetType().Name;
            attributes["ExceptionType"] = exceptionEvent.Exception.GetType().FullName ?? eventName;
            attributes["ExceptionMessage"] = exceptionEvent.Exception.Message;
            attributes["StackTrace"] = exceptionEvent.Exception.StackTrace ?? string.Empty;
        }
        else if(telemetry is Event plainEvent)
        {
            eventName = plainEvent.Name;
        }

        return new TelemetryEventEnvelope(
            eventName: eventName,
            timestamp: new System.DateTimeOffset(telemetry.Timestamp),
            sequenceNumber: telemetry.SequenceNumber,
            sessionId: item.SessionId,
            productName: item.ProductName,
            isException: telemetry.IsException(),
            attributes: attributes
        );
    }

    /// <summary>
    /// Disposing the uploader disposes the transport it was given.
    /// </summary>
    public System.Threading.Tasks.ValueTask DisposeAsync()
    {
        return _transport.DisposeAsync();
    }
}
