/*
 * Collects exception events for one session and product into a batch capped by an approximate
 * size. TryAddEvent adds each event's estimate to a running total and returns false, leaving the
 * batch unchanged, once the total would pass 5 MB.
 */
namespace Miberia.Common.TelemetryMonitor.Models;

public class ExceptionEventBatch : ITelemetryBatch<ExceptionEvent>
{
    const long MaxSizeInBytes = 5 * 1024 * 1024; // 5 MB
    long approximateSizeInBytes;

    public ExceptionEventBatch(Guid sessionGuid, string productName, string instrumentationKey)
    {
        this.SessionGuid = sessionGuid;
        this.ProductName = productName;
        this.InstrumentationKey = instrumentationKey;
        this.Events = [];
        approximateSizeInBytes = 0;
    }

    public Guid SessionGuid { get; set; }
    public string ProductName { get; set; }
    public string InstrumentationKey { get; set; }
    public List<ExceptionEvent> Events { get; set; }

    public bool TryAddEvent(ExceptionEvent nextEvent)
    {
        long calculatedApproximateSizeInBytes = CalculateApproximateSizeInBytes(nextEvent);

        // The first event is always accepted, even if it alone exceeds the cap. Example: with
        // 5,242,000 counted, an event of 1,000 gives 5,243,000, which is over 5,242,880, so it is
        // rejected.
        if (this.Events.Any() && (calculatedApproximateSizeInBytes + approximateSizeInBytes) > MaxSizeInBytes)
        {
            return false;
        }

        approximateSizeInBytes += calculatedApproximateSizeInBytes;
        this.Events.Add(nextEvent);

        return true;
    }

    /// <summary>
    /// Counts characters, not encoded bytes: the exception message length plus each attribute key
    /// and value length, with a null exception or null value adding zero.
    /// </summary>
    private static long CalculateApproximateSizeInBytes(ExceptionEvent @event)
    {
        long approximateSizeInBytes = @event.Exception is null ? 0 : @event.Exception.Message.Length;

        foreach (var kvp in @event.Attributes)
        {
            if (kvp.Key is not null)
            {
                approximateSizeInBytes += kvp.Key.Length;
            }

            if (kvp.Value is not null)
            {
                approximateSizeInBytes += kvp.Value.Length;
            }
        }

        return approximateSizeInBytes;
    }
}
