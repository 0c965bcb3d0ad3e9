using System.Data.Common;

namespace Miberia.Common.TelemetryMonitor;

/// <summary>
/// The asynchronous members this library calls that net48 lacks, with the behaviour of their
/// newer-.NET defaults: dispose and commit run synchronously, WaitAsync stops waiting (not the task)
/// when the token is cancelled.
/// </summary>
internal static class Net48AsyncExtensions
{
    public static ValueTask DisposeAsync(this IDisposable disposable)
    {
        disposable.Dispose();
        return default;
    }

    public static Task CommitAsync(this DbTransaction transaction)
    {
        transaction.Commit();
        return Task.CompletedTask;
    }

    public static async Task WaitAsync(this Task task, CancellationToken cancellationToken)
    {
        var cancelled = new TaskCompletionSource<bool>();
        using (cancellationToken.Register(() => cancelled.TrySetCanceled(cancellationToken)))
        {
            await (await Task.WhenAny(task, cancelled.Task).ConfigureAwait(false)).ConfigureAwait(false);
        }
    }
}
