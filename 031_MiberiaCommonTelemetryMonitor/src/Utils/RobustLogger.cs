/*
 * Wraps another ILogger so that logging never throws. Each call is forwarded to the inner logger,
 * any exception it raises is discarded, and calls after Dispose are ignored. Events raised by the
 * inner logger are re-raised from this instance.
 */
using System;
using Miberia.Common.Utils.LoggerUtils;

namespace Miberia.Common.TelemetryMonitor.Utils;

public sealed class RobustLogger : ILogger
{
    readonly ILogger internalLogger;
    bool disposed;

    public RobustLogger(ILogger internalLogger)
    {
        this.internalLogger = internalLogger;

        // The handler passes the original sender through, so subscribers see the inner logger as
        // the sender. It stays attached to the inner logger after disposal.
        this.internalLogger.LogEventOcurred +=
            (sender, args) => LogEventOcurred?.Invoke(sender, args);
    }

    /// <summary>
    /// The inner logger is disposed once, and later calls return at once.
    /// </summary>
    public void Dispose()
    {
        if(disposed)
        {
            return;
        }

        disposed = true;

        internalLogger.Dispose();
    }

    public void LogDebug(string message, string? details = null)
    {
        TryWithInternalLogger(logger => logger.LogDebug(message, details));
    }

    public void LogDebug(Exception exception, string? details = null)
    {
        TryWithInternalLogger(logger => logger.LogDebug(exception, details));
    }

    public void LogInfo(string message, string? details = null)
    {
        TryWithInternalLogger(logger => logger.LogInfo(message, details));
    }

    public void LogInfo(Exception exception, string? details = null)
    {
        TryWithInternalLogger(logger => logger.LogInfo(exception, details));
    }

    public void LogWarning(string message, string? details = null)
    {
        TryWithInternalLogger(logger => logger.LogWarning(message, details));
    }

    public void LogWarning(Exception exception, string? details = null)
    {
        TryWithInternalLogger(logger => logger.LogWarning(exception, details));
    }

    public void LogError(string message, string? details = null)
    {
        TryWithInternalLogger(logger => logger.LogError(message, details));
    }

    public void LogError(Exception exception, string? details = null)
    {
        TryWithInternalLogger(logger => logger.LogError(exception, details));
    }

    public void LogCritical(string message, string? details = null)
    {
        TryWithInternalLogger(logger => logger.LogCritical(message, details));
    }

    public void LogCritical(Exception exception, string? details = null)
    {
        TryWithInternalLogger(logger => logger.LogCritical(exception, details));
    }

    public void CopyLogFile(string path)
    {
        TryWithInternalLogger(logger => logger.CopyLogFile(path));
    }

    /// <summary>
    /// This property is not routed through the guard. It reads the inner logger even after
    /// disposal, and its exceptions reach the caller.
    /// </summary>
    public string LogFilePath => internalLogger.LogFilePath;

    public event LogEventOcurredHandler? LogEventOcurred;

    /// <summary>
    /// Every logging method funnels through here, and the empty catch discards all exceptions from
    /// the inner logger.
    /// </summary>
    void TryWithInternalLogger(Action<ILogger> action)
    {
        if(disposed)
        {
            return;
        }

        try
        {
            action(internalLogger);
        }
        catch { }
    }
}
