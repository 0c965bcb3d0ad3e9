namespace Miberia.Common.TelemetryMonitor.TelemetryProcessor;

public enum ItemStatus
{
    /// <summary>
    /// The item is in the queue but hasn't been processed yet.
    /// </summary>
    StatusPending = 0,

    /// <summary>
    /// The item has been sent and accepted.
    /// </summary>
    StatusSent = 1,

    /// <summary>
    /// The item wasn't sent because an unrecoverable error has occurred.
    /// The item will be discarded.
    /// </summary>
    StatusNotSent = 2,

    /// <summary>
    /// The item was sent and the next step is to determine the outcome.
    /// This status was introduced to prevent sending the same item twice in a parallel processing scenario.
    /// </summary>
    StatusSending = 3,
}
