/*
 * Turns queued telemetry items into per-session batches and sends them over the injected
 * IHttpClient one batch at a time, normal batches first and exception batches after. Each batch
 * yields one result, and a failed send returns its events rebuilt as items. Items with an
 * unrecognised type or payload are collected into one extra failure result. The uploader disposes
 * the HTTP client it was given.
 */
using Miberia.Common.TelemetryMonitor.Interfaces;
using Miberia.Common.TelemetryMonitor.Models;
using Miberia.Common.TelemetryMonitor.TelemetryProcessor;

namespace Miberia.Common.TelemetryMonitor;

public sealed class TelemetryUploader : ITelemetryUploader
{
    private readonly IHttpClient httpClient;
    private readonly string telemetryApiUrl;
    private bool isDisposed;

    public TelemetryUploader(IHttpClient httpClient, string telemetryApiUrl)
    {
        this.httpClient = httpClient;
        this.telemetryApiUrl = telemetryApiUrl;
        this.isDisposed = false;
    }

    public async Task<List<TelemetryUploadResult>> UploadItems(IEnumerable<TelemetryDataItem<IEvent>> items)
    {
        var preparedBatches = PrepareBatches(items);

        var results = new List<TelemetryUploadResult>();

        foreach (var normalBatch in preparedBatches.NormalBatches)
        {
            results.Add(await UploadBatch(normalBatch));
        }

        foreach (var exceptionBatch in preparedBatches.ExceptionBatches)
        {
            results.Add(await UploadBatch(exceptionBatch));
        }

        if (preparedBatches.NonProcessableItems.Any())
        {
            var nonProcessableItemsMessage = $"There are {preparedBatches.NonProcessableItems.Count} events that cannot be processed.";

            results.Add(TelemetryUploadResult.Failure(nonProcessableItemsMessage, preparedBatches.NonProcessableItems));
        }

        return results;
    }

    private static TelemetryBatches PrepareBatches(IEnumerable<TelemetryDataItem<IEvent>> items)
    {
        var preparedBatches = new TelemetryBatches();

        var groupsBySessionGuid = items.GroupBy(item => item.SessionId);
        foreach (var group in groupsBySessionGuid)
        {
            // A session id that is not a GUID makes Guid.Parse throw, and neither PrepareBatches
            // nor UploadItems catches it, so the whole call fails.
            var sessionGuid = Guid.Parse(group.Key);
            // Grouping is by session id only, so the product name and instrumentation key come
            // from the group's first item, and the other items' values are not compared.
            var productName = group.First().ProductName;
            var instrumentationKey = group.First().InstrumentationKey;

            var eventBatch = new EventBatch(sessionGuid, productName, instrumentationKey);
            var exceptionEventBatch = new ExceptionEventBatch(sessionGuid, productName, instrumentationKey);

            foreach (var item in group)
            {
                switch (item.EventType)
                {
                    // The when clauses require the payload type to match the declared EventType;
                    // on a mismatch the item falls to default and is reported as non-processable.
                    case ItemType.EventTypeNormal when item.TelemetryData is Event eventData:
                        {
                            // continue moves on to the next item once the event fits. When the
                            // batch refuses the event, the batch is stored and the event starts a
                            // fresh one, so a single session can produce several batches.
                            if (eventBatch.TryAddEvent(eventData)) continue;

                            preparedBatches.NormalBatches.Add(eventBatch);

                            eventBatch = new EventBatch(sessionGuid, productName, instrumentationKey);
                            eventBatch.TryAddEvent(eventData);

                            break;
                        }
                    case ItemType.EventTypeException when item.TelemetryData is ExceptionEvent exceptionEventData:
                        {
                            if (exceptionEventBatch.TryAddEvent(exceptionEventData)) continue;

                            preparedBatches.ExceptionBatches.Add(exceptionEventBatch);

                            exceptionEventBatch = new ExceptionEventBatch(sessionGuid, productName, instrumentationKey);
                            exceptionEventBatch.TryAddEvent(exceptionEventData);

                            break;
                        }
                    default:
                        preparedBatches.NonProcessableItems.Add(item);
                        break;
                }
            }

            // Partial batches left after the loop are stored only if they hold events, so a
            // session with no exceptions produces no empty exception batch.
            if (eventBatch.Events.Any()) preparedBatches.NormalBatches.Add(eventBatch);
            if (exceptionEventBatch.Events.Any()) preparedBatches.ExceptionBatches.Add(exceptionEventBatch);
        }

        return preparedBatches;
    }


    /// <summary>
    /// The overload is chosen by the loop variable's static type. Any exception from the send
    /// becomes a failure result, so later batches are still attempted.
    /// </summary>
    private async Task<TelemetryUploadResult> UploadBatch(EventBatch batch)
    {
        try
        {
            await httpClient.SendEventBatch(telemetryApiUrl, batch);
            return TelemetryUploadResult.Success();
        }
        catch (Exception e)
        {
            return TelemetryUploadResult.Failure(e.Message, ExtractItemsFromBatch(batch));
        }
    }

    /// <summary>
    /// Rebuilt items use the GUID's standard string form as the session id, and the Select is lazy,
    /// so the items are created again each time the result is enumerated.
    /// </summary>
    private static IEnumerable<TelemetryDataItem<IEvent>> ExtractItemsFromBatch<T>(ITelemetryBatch<T> batchOfEvents)
        where T : IEvent
    {
        return batchOfEvents.Events
            .Select(@event => new TelemetryDataItem<IEvent>(@event, batchOfEvents.ProductName,
                batchOfEvents.SessionGuid.ToString(), batchOfEvents.InstrumentationKey));
    }

    private async Task<TelemetryUploadResult> UploadBatch(ExceptionEventBatch batch)
    {
        try
        {
            await httpClient.SendExceptionEventBatch(telemetryApiUrl, batch);
            return TelemetryUploadResult.Success();
        }
        catch (Exception e)
        {
            return TelemetryUploadResult.Failure(e.Message, ExtractItemsFromBatch(batch));
        }
    }

    /// <summary>
    /// The flag makes repeated disposal do nothing, so the HTTP client is disposed only on the
    /// first call.
    /// </summary>
    public async ValueTask DisposeAsync()
    {
        if (isDisposed == false)
        {
            isDisposed = true;
            await httpClient.DisposeAsync();
        }
    }
}
