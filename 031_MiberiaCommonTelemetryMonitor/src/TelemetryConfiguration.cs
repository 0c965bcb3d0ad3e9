using Miberia.Common.TelemetryMonitor.Interfaces;
using Miberia.Common.TelemetryMonitor.Utils;
using Miberia.Common.TelemetryMonitor.Wrappers;
using Miberia.Common.Utils.LoggerUtils;

namespace Miberia.Common.TelemetryMonitor;

/// <summary>
/// Represents the configuration for telemetry tracking.
/// </summary>
public class TelemetryConfiguration
{
    /// <summary>
    /// Used only when no custom Uploader is set.
    /// </summary>
    public IHttpClient HttpClient { get; set; }
    /// <summary>
    /// Stored here, but TelemetryClient takes its logger from a separate constructor argument.
    /// </summary>
    public ILogger Logger { get; set; }
    
    /// <summary>
    /// Gets the product name associated with the telemetry data.
    /// </summary>
    public string ProductName { get; }

    /// <summary>
    /// Gets the instrumentation key associated with the telemetry data.
    /// </summary>
    public string InstrumentationKey { get; }

    /// <summary>
    /// Gets or sets the duration of the flushing cycle.
    /// </summary>
    public TimeSpan FlushingCycleDuration { get; set; }

    /// <summary>
    /// Gets or sets the API URL for telemetry.
    /// </summary>
    public string TelemetryApiUrl { get; set; }

    /// <summary>
    /// Gets or sets the local storage path for telemetry.
    /// </summary>
    /// <remarks>
    /// If you want to use a InMemoryQueue don't set this property
    /// </remarks>
    public string? PathForLocalStorage { get; set; }

    /// <summary>
    /// Determine if the TelemetryClient must automatically track Session Started and Session Finished Telemetry Events.
    /// </summary>
    public bool RequiresTrackingSessionEvents { get; set; }

    /// <summary>
    /// Global flag to enable or disable telemetry tracking.
    /// </summary>
    /// <remarks>
    /// By default it is set to true.
    /// </remarks>
    public bool IsTelemetryEnabled { get; set; }

    /// <summary>
    /// Gets or sets the uploader responsible to submit telemetry events.
    /// </summary>
    /// <remarks>
    /// Use this when you want to use a custom uploader otherwise it will be <see cref="TelemetryUploader"/>
    /// </remarks>
    public ITelemetryUploader? Uploader  { get; set; }

    /// <summary>
    /// Initializes a new instance of the <see cref="TelemetryConfiguration"/> class.
    /// </summary>
    /// <param name="productName">The product name.</param>
    /// <param name="instrumentationKey">The instrumentation key.</param>
    /// <param name="telemetryApiUrl">The telemetry API URL.</param>
    /// <param name="pathForLocalStorage">The path for local storage. Default's value is null but when null it will use a in memory queue.</param>
    /// <param name="httpClient">The HTTP client. Default's value is a Wrapper of the Default <see cref="System.Net.Http.HttpClient"/>.</param>
    /// <param name="logger">The logger. Default's value is a <see cref="NullLogger"/></param>
    /// <param name="requiresTrackSessionEvents">Determine if the TelemetryClient must automatically track Session Started and Session Finished Telemetry Events</param>
    /// <param name="isTelemetryEnabled">Global telemetry flag. Enable or disable telemetry collection</param>
    public TelemetryConfiguration(
        string productName,
        string instrumentationKey,
        string telemetryApiUrl,
        string? pathForLocalStorage = default,
        IHttpClient? httpClient = default,
        ILogger? logger = default, bool requiresTrackSessionEvents = true, bool isTelemetryEnabled = true)
    {
        ProductName = productName;
        InstrumentationKey = instrumentationKey;
        PathForLocalStorage = pathForLocalStorage;
        // Every configuration gets its own HTTP client unless one is passed in.
        HttpClient = httpClient ?? new Wrappers.HttpClient();
        Logger = logger ?? new NullLogger();
        // Default interval of five seconds between background flushes; it is read once, when the
        // client is constructed.
        FlushingCycleDuration = TimeSpan.FromSeconds(5);
        TelemetryApiUrl = telemetryApiUrl;
        RequiresTrackingSessionEvents = requiresTrackSessionEvents;
        IsTelemetryEnabled = isTelemetryEnabled;
    }
}
