/*
 * Read-only view of an event: sequence, time, attributes, exception flag.
 */
namespace Miberia.Common.TelemetryMonitor.Interfaces;

public interface IEvent
{
    long SequenceNumber { get; }
    DateTime Timestamp { get; }
    Dictionary<string, string> Attributes { get; }
    bool IsException();
}
