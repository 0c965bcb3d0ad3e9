// Stand-in for the namespace Snowflake.SnowConvert.Contracts.Telemetry of the telemetry monitor maker's
// internal contracts package (not on NuGet). It is not that package: it holds only the three types 031's
// TelemetryEventDescriptor implements and raises, written from that caller.
using System;
using System.Collections.Generic;

namespace Snowflake.SnowConvert.Contracts.Telemetry
{
    /// <summary>A telemetry state (message and properties) that raises TelemetryTriggered when updated.</summary>
    public interface ITelemetryEventDescriptor
    {
        event TelemetryTriggeredEventHandler TelemetryTriggered;

        string Message { get; set; }

        Dictionary<string, string> Properties { get; set; }

        void UpdateState(string message, Dictionary<string, string> properties);

        void UpdateState(string message);
    }

    public delegate void TelemetryTriggeredEventHandler(object sender, TelemetryTriggeredEventArgs e);

    /// <summary>Carries the descriptor whose state was updated.</summary>
    public class TelemetryTriggeredEventArgs : EventArgs
    {
        public TelemetryTriggeredEventArgs(ITelemetryEventDescriptor descriptor)
        {
            Descriptor = descriptor;
        }

        public ITelemetryEventDescriptor Descriptor { get; }
    }
}
