/*
 * Immutable carrier for one transformed telemetry event. The constructor stores the name, offset
 * timestamp, sequence number, session id, product, exception flag and attributes, and only getters
 * expose them. The attributes dictionary is kept as the same reference, so changes made through
 * any other reference to it remain visible here.
 */
namespace Miberia.Common.TelemetryMonitor.Models;

/// <summary>
/// Wire-ready envelope for a telemetry event, holding the transformed data that is
/// handed to a transport.
/// </summary>
public sealed class TelemetryEventEnvelope
{
    public TelemetryEventEnvelope(
        string eventName,
        DateTimeOffset timestamp,
        long sequenceNumber,
        string sessionId,
        string productName,
        bool isException,
        IReadOnlyDictionary<string, string> attributes)
    {
        EventName = eventName;
        Timestamp = timestamp;
        SequenceNumber = sequenceNumber;
        SessionId = sessionId;
        ProductName = productName;
        IsException = isException;
        Attributes = attributes;
    }

    public string EventName { get; }
    public DateTimeOffset Timestamp { get; }
    public long SequenceNumber { get; }
    public string SessionId { get; }
    public string ProductName { get; }
    public bool IsException { get; }
    public IReadOnlyDictionary<string, string> Attributes { get; }
}
