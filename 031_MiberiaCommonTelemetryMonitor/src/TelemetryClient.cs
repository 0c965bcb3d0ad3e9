using Miberia.Common.TelemetryMonitor.Interfaces;
using Miberia.Common.TelemetryMonitor.Models;
using Miberia.Common.TelemetryMonitor.Queues;
using Miberia.Common.TelemetryMonitor.TelemetryProcessor;
using Miberia.Common.TelemetryMonitor.Utils;
using Miberia.Common.Utils.LoggerUtils;
using Newtonsoft.Json;

namespace Miberia.Common.TelemetryMonitor;

/// <summary>
/// Provides methods for tracking telemetry data within Miberia tools.
/// </summary>
public sealed class TelemetryClient : ITelemetryClient
{
    private readonly string sessionId;
    private readonly TelemetryConfiguration config;
    private readonly ITelemetryQueue queue;
    private readonly ILogger logger;
    private readonly object autoFlushThreadLockObject = new object();
    private readonly BackgroundThread autoFlushThread;

    /// <summary>
    /// Copied once from the configuration, so changing the configuration after construction does
    /// not affect session events.
    /// </summary>
    private readonly bool requiresTrackSessionEvents;

    private bool hasAutoFlushStarted;
    private long sequenceNumber;
    private bool isDisposed;


    /// <summary>
    /// Guards against tracking "Session Finished" twice when CloseSession is called before
    /// DisposeAsync.
    /// </summary>
    private bool sessionClosedEventHasBeenTracked;

    /// <summary>
    /// Both tracking and flushing stop once telemetry is disabled or the client is disposed; queued
    /// items are then neither added nor processed.
    /// </summary>
    private bool ShouldTrackAndFlushEvents => IsTelemetryEnabled && !isDisposed;

    private bool isTelemetryEnabled = true;
    public bool IsTelemetryEnabled
    {
        get => isTelemetryEnabled;
        set
        {
            isTelemetryEnabled = value;
            if (isTelemetryEnabled is false)
            {
                logger.LogWarning("[Telemetry Monitor] Telemetry has been disabled.", null);
            }
        }
    }


    /// <summary>
    /// Initializes a new instance of the <see cref="TelemetryClient"/> class.
    /// </summary>
    /// <param name="sessionId">The session identifier to use in the new <see cref="TelemetryClient"/> instance.</param>
    /// <param name="config">The configuration to use.</param>
    /// <param name="logger">Used for logging errors in the Telemetry Monitor. If null, no errors are logged.</param>
    /// <param name="initialEventAttributes">The initial event attributes to track in the start session event.</param>
    public TelemetryClient(
        Guid sessionId,
        TelemetryConfiguration config,
        ILogger? logger = null,
        Dictionary<string, string>? initialEventAttributes = null)
        : this(sessionId.ToString(), config, logger, initialEventAttributes) { }


    /// <summary>
    /// Initializes a new instance of the <see cref="TelemetryClient"/> class.
    /// </summary>
    /// <param name="sessionId">The session identifier to use in the new <see cref="TelemetryClient"/> instance.</param>
    /// <param name="config">The configuration to use.</param>
    /// <param name="logger">Used for logging errors in the Telemetry Monitor. If null, no errors are logged.</param>
    public TelemetryClient(
        string sessionId,
        TelemetryConfiguration config,
        ILogger? logger = null,
        Dictionary<string, string>? initialEventAttributes = null) : this(sessionId, config,
        CreateDefaultQueue(config, logger ?? CreateDefaultLogger()), logger, initialEventAttributes) { }


    /// <summary>
    /// Initializes a new instance of the <see cref="TelemetryClient"/> class.
    /// </summary>
    /// <param name="sessionId">The session identifier to use in the new <see cref="TelemetryClient"/> instance.</param>
    /// <param name="config">The configuration to use.</param>
    /// <param name="queue">The queue to use.</param>
    /// <param name="logger">Used for logging errors in the Telemetry Monitor. If null, no errors are logged.</param>
    /// <param name="initialEventAttributes">The initial event attributes to track in the start session event.</param>
    public TelemetryClient(
        string sessionId,
        TelemetryConfiguration config,
        ITelemetryQueue queue,
        ILogger? logger = null,
        Dictionary<string, string>? initialEventAttributes = null)
    {
        // Every log call goes through RobustLogger; with no logger given, a NullLogger is wrapped
        // instead.
        this.logger = new RobustLogger(logger ?? CreateDefaultLogger());

        requiresTrackSessionEvents = config.RequiresTrackingSessionEvents;
        // Assigned through the property so a disabled configuration logs its warning, which needs
        // the logger set just above.
        IsTelemetryEnabled = config.IsTelemetryEnabled;
        this.sessionId = sessionId;
        this.queue = queue;
        this.config = config;
        // The flushing thread is created here but only started by the first tracked item, so a
        // client that never tracks anything never flushes in the background.
        autoFlushThread = new BackgroundThread(async cancellationToken => await FlushAsync().WaitAsync(cancellationToken), true, config.FlushingCycleDuration);
        hasAutoFlushStarted = false;
        sequenceNumber = 0;
        isDisposed = false;

        // Runs last because TrackEvent needs the queue, configuration and session id already
        // assigned.
        StartSession(initialEventAttributes);
    }

    private void StartSession(Dictionary<string, string>? initialEventAttributes)
    {
        if (requiresTrackSessionEvents)
        {
            if (initialEventAttributes == null)
            {
                initialEventAttributes = new Dictionary<string, string>();
            }

            // Takes sequence number 0 when session events are required and telemetry is enabled.
            TrackEvent("Session Started", initialEventAttributes);
        }

    }

    /// <summary>
    /// Tracks the session finished event in Telemetry Monitor. Usually triggered when the tool is disposed.
    /// </summary>
    public void CloseSession()
    {
        // Blocks the caller until the final flush completes.
        CloseSessionAsync().Wait();
    }

    /// <summary>
    /// Tracks the session finished event asynchronously in Telemetry Monitor. Usually triggered when the tool is disposed.
    /// </summary>
    public async Task CloseSessionAsync()
    {
        // Without session events required, this call only flushes.
        if (requiresTrackSessionEvents && !sessionClosedEventHasBeenTracked)
        {
            TrackEvent("Session Finished", new Dictionary<string, string>());
            sessionClosedEventHasBeenTracked = true;
        }

        // We need to flush it manually because FlushAsync() only process events from the local queue
        // When a new Session Started event is triggered is possible that happenning before we can send the Session Finished event
        // This can cause that our SessionFinished event being processed in another Session so it will be shown as a dropped session
        await FlushAsync();
    }

    private static ITelemetryQueue CreateDefaultQueue(TelemetryConfiguration config, ILogger logger)
    {
        IHttpClient client = config.HttpClient;
        ITelemetryUploader uploader = config.Uploader ?? new TelemetryUploader(client, config.TelemetryApiUrl);

        // A null or empty path selects the in-memory queue.
        if (string.IsNullOrEmpty(config.PathForLocalStorage))
        {
            return new InMemoryQueue(uploader, logger);
        }

        // If the database queue cannot be created, the error is logged and events fall back to
        // memory, so construction does not fail because of local storage.
        try
        {
            return new SqliteQueue(uploader, config.PathForLocalStorage, logger, config.InstrumentationKey);
        }
        catch (Exception ex)
        {
            logger.LogError(ex, "[Telemetry Monitor] An error occurred while creating the telemetry client's queue.");
            return new InMemoryQueue(uploader, logger);
        }
    }

    private static ILogger CreateDefaultLogger() => new NullLogger();


    /// <summary>
    /// Tracks the occurrence of a custom event.
    /// </summary>
    /// <param name="name">The name of the custom event.</param>
    /// <param name="attributes">Properties associated with the custom event.</param>
    public void TrackEvent(string name, Dictionary<string, string> attributes)
    {
        // Tracking never throws to the caller; failures are only logged.
        try
        {
            if (!ShouldTrackAndFlushEvents) return;

            // The sequence number is incremented without a lock, so concurrent calls can receive
            // duplicate numbers.
            TrackItem(new TelemetryDataItem<IEvent>(
                new Event(name, sequenceNumber++, attributes), config.ProductName, sessionId,
                config.InstrumentationKey));
        }
        catch (Exception ex)
        {
            logger.LogError(ex, $"[Telemetry Monitor] An exception was thrown while trying to track event '{name}'");
        }
    }

    /// <summary>
    /// Tracks the occurrence of a custom event, serializing the provided data into a single payload attribute.
    /// </summary>
    /// <param name="name">The name of the custom event.</param>
    /// <param name="data">Custom data to serialize and associate with the event.</param>
    public void TrackEvent(string name, object data)
    {
        // The whole object is serialized to JSON and stored under the single key "payload".
        TrackEvent(name, new Dictionary<string, string>
        {
            {"payload", JsonConvert.SerializeObject(data)}
        });
    }

    /// <summary>
    /// Tracks the occurrence of an exception.
    /// </summary>
    /// <param name="exception">The thrown exception.</param>
    /// <param name="data">Custom data associated with the event.</param>
    public void TrackException(Exception exception, object data)
    {
        TrackException(exception, new Dictionary<string, string>
        {
            {"payload", JsonConvert.SerializeObject(data)}
        });
    }

    /// <summary>
    /// Tracks the occurrence of an exception.
    /// </summary>
    /// <param name="exception">The thrown exception.</param>
    /// <param name="attributes">Custom dictionary associated with the event.</param>
    public void TrackException(Exception exception, Dictionary<string, string> attributes)
    {
        try
        {
            if (!ShouldTrackAndFlushEvents) return;

            TrackItem(new TelemetryDataItem<IEvent>(
                new ExceptionEvent(exception, sequenceNumber++, attributes), config.ProductName, sessionId,
                config.InstrumentationKey));
        }
        catch (Exception ex)
        {
            logger.LogError(ex, $"[Telemetry Monitor] An exception was thrown while trying to track an exception event '{exception.Message}'");
        }
    }

    private void TrackItem(TelemetryDataItem<IEvent> item)
    {
        queue.AddItem(item);
        // Runs after every add; the lock makes sure the background thread is started only once.
        StartAutoFlushIfNecessary();
    }

    private void StartAutoFlushIfNecessary()
    {
        lock (autoFlushThreadLockObject)
        {
            if (hasAutoFlushStarted) return;

            autoFlushThread.Start();
            hasAutoFlushStarted = true;
        }
    }

    /// <summary>
    /// Synchronously flushes telemetry items.
    /// </summary>
    public void Flush()
    {
        // Wait until the asynchronous process finishes.
        FlushAsync().Wait();
    }

    public async Task FlushAsync()
    {
        // Returns without processing when disabled or disposed, so items still queued at that
        // point stay unsent.
        if (!ShouldTrackAndFlushEvents) return;

        try
        {
            await queue.ProcessCurrentQueue();
        }
        catch (OperationCanceledException)
        {
            // It is normal to receive this exception. Just ignore it.
        }
    }

    public async ValueTask DisposeAsync()
    {
        // A second call does nothing; the flag is only set after the session has been closed.
        if (isDisposed) return;

        // Must run before isDisposed is set, since once it is set, tracking and flushing return
        // immediately and the final event would be dropped.
        await CloseSessionAsync();
        isDisposed = true;
        // The flushing thread is stopped before the queue is disposed, so no cycle touches a
        // disposed queue.
        await autoFlushThread.DisposeAsync();
        await queue.DisposeAsync();
        logger.Dispose();
    }

    public void Dispose()
    {
        // Blocks on the asynchronous dispose; the caller's thread waits for the final flush.
        DisposeAsync().AsTask().GetAwaiter().GetResult();
    }
}
