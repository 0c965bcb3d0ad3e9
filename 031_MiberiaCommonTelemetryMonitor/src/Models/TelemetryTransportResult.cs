namespace Miberia.Common.TelemetryMonitor.Models;

public sealed class TelemetryTransportResult
{
    public bool Success { get; }
    public string? Error { get; }

    /// <summary>
    /// Indices into the submitted events that were NOT accepted.
    /// Null means all events were accepted (or the whole batch failed without per-event detail).
    /// </summary>
    public IReadOnlyList<int>? FailedIndices { get; }

    private TelemetryTransportResult(bool success, string? error, IReadOnlyList<int>? failedIndices)
    {
        Success = success;
        Error = error;
        FailedIndices = failedIndices;
    }

    /// <summary>
    /// Success always carries no error and null indices, so a null FailedIndices on a failed result
    /// means the whole batch failed.
    /// </summary>
    public static TelemetryTransportResult Ok() => new(true, null, null);

    public static TelemetryTransportResult Fail(string error) => new(false, error, null);

    /// <summary>
    /// Indices refer to positions in the list passed to SendAsync, so callers must keep that order
    /// to map failures back.
    /// </summary>
    public static TelemetryTransportResult PartialFail(string error, IReadOnlyList<int> failedIndices)
        => new(false, error, failedIndices);
}
