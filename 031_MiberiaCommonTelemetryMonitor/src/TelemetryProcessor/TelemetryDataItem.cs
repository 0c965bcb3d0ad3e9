/*
 * Holds one telemetry event for the queue, together with the product, session and instrumentation
 * key it is sent under, plus the retry, status and identity fields used while it waits.
 */
using System;
using Miberia.Common.TelemetryMonitor.Interfaces;

namespace Miberia.Common.TelemetryMonitor.TelemetryProcessor;

public class TelemetryDataItem<T> where T : IEvent
{
    public int Id { get; set; }
    public int CurrentRetries { get; set; }
    public T TelemetryData { get; set; }
    public ItemStatus Status { get; set; }
    public ItemType EventType { get; set; }
    public string ProductName { get; set; }
    public string SessionId { get; set; }
    public string InstrumentationKey { get; set; }
    /// <summary>
    /// Each new instance gets a fresh GUID string, and the setter lets callers replace it.
    /// </summary>
    public string Uuid { get; set; } = Guid.NewGuid().ToString();

    public TelemetryDataItem(T telemetryData, string productName, string sessionId) : this(telemetryData,
                                                                                           productName,
                                                                                           sessionId,
                                                                                           string.Empty) { }

    /// <summary>
    /// Id, CurrentRetries and Status are not set here, so they start at 0 and the enum default.
    /// </summary>
    public TelemetryDataItem(T telemetryData, string productName, string sessionId,
                             string instrumentationKey)
    {
        TelemetryData = telemetryData;
        // EventType is derived once from the event, so assigning TelemetryData later does not
        // update it.
        EventType = TelemetryData.IsException() ? ItemType.EventTypeException : ItemType.EventTypeNormal;
        ProductName = productName;
        SessionId = sessionId;
        InstrumentationKey = instrumentationKey;
    }
}
