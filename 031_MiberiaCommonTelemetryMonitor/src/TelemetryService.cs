/*
 * Forwards telemetry to an ITelemetryClient by wrapping each name and payload in a
 * TelemetryOOBEvent that carries tags, then handing it to the client's object overload of
 * TrackEvent. Exceptions are sent under the event name "Error", with the exception's type name as
 * the inner event name. Flush and dispose calls pass straight through to the client.
 */
using Miberia.Common.TelemetryMonitor.Interfaces;
using Miberia.Common.TelemetryMonitor.Models;
using System.Threading.Tasks;

namespace Miberia.Common.TelemetryMonitor;

public class TelemetryService : ITelemetryService
{
    private readonly ITelemetryClient telemetryClient;

    public TelemetryService(string sessionId, ITelemetryClient telemetryClient, Dictionary<string, string> commonTags)
    {
        CommonTags = commonTags;
        this.telemetryClient = telemetryClient;
        // The caller's dictionary is kept and changed in place, and any SessionId entry already in
        // it is overwritten.
        CommonTags["SessionId"] = sessionId;
    }

    public bool IsTelemetryEnabled { get; set; }

    public Dictionary<string, string> CommonTags { get; }
    
    public void TrackEvent(string name, Dictionary<string, string> attributes) =>
        telemetryClient.TrackEvent(name, new TelemetryOOBEvent(name, attributes) { Tags = CommonTags });

    public void TrackEvent(string name, object data) =>
        telemetryClient.TrackEvent(name, new TelemetryOOBEvent(name, data) { Tags = CommonTags });

    /// <summary>
    /// The attributes dictionary is nested inside the anonymous object next to the message and
    /// stack trace, rather than merged into the tags.
    /// </summary>
    public void TrackException(Exception exception, Dictionary<string, string> attributes) =>
        telemetryClient.TrackEvent("Error",
            new TelemetryOOBEvent(exception.GetType().Name,
                new { exception.Message, exception.StackTrace, attributes })
                { Tags = CommonTags });

    public void TrackException(Exception exception, object data) =>
        telemetryClient.TrackEvent("Error",
            new TelemetryOOBEvent(exception.GetType().Name, data) { Tags = CommonTags });

    public void Flush() => telemetryClient.Flush();
    public Task FlushAsync() => telemetryClient.FlushAsync();

    public void TrackEvent(string name, object data, Dictionary<string, string> tags) =>
    telemetryClient.TrackEvent(name, new TelemetryOOBEvent(name, data) { Tags = MergeTags(tags) });

    public void TrackException(Exception exception, object data, Dictionary<string, string> tags) =>
        telemetryClient.TrackEvent("Error", new TelemetryOOBEvent(exception.GetType().Name, new { exception.Message, exception.StackTrace }) { Tags = MergeTags(tags) });

    public void TrackMetric(string name, int value, Dictionary<string, string> tags) =>
        telemetryClient.TrackEvent(name, new TelemetryOOBEvent(name, value) { Tags = MergeTags(tags) });

    public ValueTask DisposeAsync() => telemetryClient.DisposeAsync();

    public void Dispose() => telemetryClient.Dispose();

    /// <summary>
    /// Common tags win when keys clash: common {SessionId:a, X:1} with tags {X:2, Y:3} gives
    /// {SessionId:a, X:1, Y:3}. A new dictionary is returned, so CommonTags itself is left
    /// untouched.
    /// </summary>
    private Dictionary<string, string> MergeTags(Dictionary<string, string> tags)
    {
        var mergedDictionary = CommonTags.Concat(tags.Where(t => !CommonTags.Keys.Contains(t.Key)))
                          .ToDictionary(t => t.Key, t => t.Value);

        return mergedDictionary;
    }
}
