/*
 * Extends the telemetry client with shared common tags, tag-carrying event and exception
 * overloads, and named integer metrics.
 */
namespace Miberia.Common.TelemetryMonitor.Interfaces;

public interface ITelemetryService : ITelemetryClient
{
    Dictionary<string, string> CommonTags { get; }

    void TrackEvent(string name, object data, Dictionary<string, string> tags);
    void TrackException(Exception exception, object data, Dictionary<string, string> tags);
    void TrackMetric(string name, int value, Dictionary<string, string> tags);
}
