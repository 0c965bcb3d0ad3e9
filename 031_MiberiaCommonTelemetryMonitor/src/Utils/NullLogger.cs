/*
 * Implements ILogger with methods that do nothing, for use where a logger is required but no
 * output is wanted; LogFilePath is empty and LogEventOcurred is never raised.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using Miberia.Common.Utils.LoggerUtils;

namespace Miberia.Common.TelemetryMonitor.Utils;

[ExcludeFromCodeCoverage]
public class NullLogger : ILogger
{
    bool disposedValue;

    public string LogFilePath => string.Empty;

    public event LogEventOcurredHandler? LogEventOcurred;

    public void CopyLogFile(string path) { }

    public void LogCritical(string message, string? details = null) { }

    public void LogCritical(Exception exception, string? details = null) { }

    public void LogDebug(string message, string? details = null) { }

    public void LogDebug(Exception exception, string? details = null) { }

    public void LogError(string message, string? details = null) { }

    public void LogError(Exception exception, string? details = null) { }

    public void LogInfo(string message, string? details = null) { }

    public void LogInfo(Exception exception, string? details = null) { }

    public void LogWarning(string message, string? details = null) { }

    public void LogWarning(Exception exception, string? details = null) { }

    /// <summary>
    /// This only marks the instance disposed, since there are no resources to release.
    /// </summary>
    protected virtual void Dispose(bool disposing)
    {
        if(!disposedValue)
        {
            disposedValue = true;
        }
    }

    public void Dispose()
    {
        // Do not change this code. Put cleanup code in 'Dispose(bool disposing)' method.
        Dispose(disposing: true);
        // No finalizer is declared here, so this only matters for subclasses that add one.
        GC.SuppressFinalize(this);
    }
}
