/*
 * Records the outcome of an upload. Success carries nothing, while Failure carries an error
 * message and the items that were not uploaded. The private constructor means the two factory
 * methods are the only way to build one, and the state never changes afterwards.
 */
using System.Diagnostics.CodeAnalysis;
using Miberia.Common.TelemetryMonitor.TelemetryProcessor;

namespace Miberia.Common.TelemetryMonitor.Interfaces;

public class TelemetryUploadResult
{
    readonly bool ok;
    readonly string? internalError;
    readonly IEnumerable<TelemetryDataItem<IEvent>>? internalItemsThatWereNotUploaded;

    TelemetryUploadResult(bool ok, string? error = null, IEnumerable<TelemetryDataItem<IEvent>>? itemsThatWereNotUploaded = null)
    {
        this.ok = ok;
        this.internalError = error;
        this.internalItemsThatWereNotUploaded = itemsThatWereNotUploaded;
    }

    /// <summary>
    /// Returns true with both outputs null on success; on failure returns false and hands back
    /// exactly the error and items given to Failure.
    /// </summary>
    public bool TryRead([MaybeNullWhen(true)] out string error, [MaybeNullWhen(true)] out IEnumerable<TelemetryDataItem<IEvent>> eventsThatWereNotUploaded)
    {
        if (ok)
        {
            error = null;
            eventsThatWereNotUploaded = null;
            return true;
        }
        else
        {
            error = internalError;
            eventsThatWereNotUploaded = internalItemsThatWereNotUploaded;
            return false;
        }
    }

    public static TelemetryUploadResult Success()
    {
        return new TelemetryUploadResult(true);
    }

    public static TelemetryUploadResult Failure(string error, IEnumerable<TelemetryDataItem<IEvent>> events)
    {
        return new TelemetryUploadResult(false, error, events);
    }
}
