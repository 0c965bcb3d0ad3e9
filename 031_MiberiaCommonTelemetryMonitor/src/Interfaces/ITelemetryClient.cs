/*
 * Tracking surface: record events or exceptions with attribute dictionaries or arbitrary data
 * objects, flush synchronously or asynchronously, and switch telemetry on or off.
 */
namespace Miberia.Common.TelemetryMonitor.Interfaces;

public interface ITelemetryClient : IAsyncDisposable, IDisposable
{
    void TrackEvent(string name, Dictionary<string, string> attributes);
    void TrackEvent(string name, object data);
    void TrackException(Exception exception, Dictionary<string, string> attributes);
    void TrackException(Exception exception, object data);
    void Flush();
    Task FlushAsync();
    bool IsTelemetryEnabled { get; set; }
    
}
