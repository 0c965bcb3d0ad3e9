/*
 * Standalone event stamped with a fresh GUID string and the UTC creation time. The int constructor
 * marks it a Metric and the object constructor marks it a Log; tags start empty and Urgent starts
 * false.
 */
namespace Miberia.Common.TelemetryMonitor.Models;

public class TelemetryOOBEvent
{
    const string Log = "Log";
    const string Metric = "Metric";

    public TelemetryOOBEvent(string name, int metricValue)
    {
        Name = name;
        UUID = Guid.NewGuid().ToString();
        CreatedOn = DateTime.UtcNow;
        Type = Metric;
        Value = metricValue;
    }

    /// <summary>
    /// An int argument binds to the Metric constructor instead, so this one takes every other kind
    /// of value.
    /// </summary>
    public TelemetryOOBEvent(string name, object value)
    {
        Name = name;
        UUID = Guid.NewGuid().ToString();
        CreatedOn = DateTime.UtcNow;
        Type = Log;
        Value = value;
    }

    public string Name { get; set; }
    public string UUID { get; set; }
    public DateTime CreatedOn { get; set; }
    public string Type { get; set; } = Log;
    public object Value { get; set; }
    public Dictionary<String, String> Tags { get; set; } = new();
    public bool Urgent { get; set; } = false;
}
