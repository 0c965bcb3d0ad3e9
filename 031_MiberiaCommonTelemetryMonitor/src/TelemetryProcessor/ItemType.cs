/*
 * Marks a telemetry item as a normal event or an exception.
 */
namespace Miberia.Common.TelemetryMonitor.TelemetryProcessor;

public enum ItemType
{
    EventTypeNormal = 1,
    EventTypeException = 2,
}
