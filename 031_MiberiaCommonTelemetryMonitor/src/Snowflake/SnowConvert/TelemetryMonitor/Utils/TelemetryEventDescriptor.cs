/*
 * Holds a message and a string property map, and raises TelemetryTriggered every time UpdateState
 * runs, passing itself in the event args so subscribers read the new state from the sender.
 */
using Snowflake.SnowConvert.Contracts.Telemetry;

namespace Snowflake.SnowConvert.TelemetryMonitor.Utils
{
    public class TelemetryEventDescriptor : ITelemetryEventDescriptor
    {
        public TelemetryEventDescriptor()
        {
            Properties = new Dictionary<string, string>();
            Message = string.Empty;
        }

        public event TelemetryTriggeredEventHandler? TelemetryTriggered;

        public string Message { get; set; }

        public Dictionary<string, string> Properties { get; set; }

        public void UpdateState(string message, Dictionary<string, string> properties)
        {
            Update(message, properties);
        }

        public void UpdateState(string message)
        {
            Update(message, null);
        }

        /// <summary>
        /// A null argument keeps the current value, so the one-argument UpdateState leaves
        /// Properties as they were; the event still fires in that case.
        /// </summary>
        private void Update(string? message, Dictionary<string, string>? properties)
        {
            if (message != null) Message = message;

            if (properties != null) Properties = properties;
                        
            TelemetryTriggered?.Invoke(this, new TelemetryTriggeredEventArgs(this));
        }
    }
}
