/*
 * Runs an async action on a dedicated background thread, once or repeatedly with a pause between
 * runs, and stops it on DisposeAsync. The thread blocks on the action's task. Terminate cancels
 * the shared token, signals terminateEvent to cut any pause short, then polls for the thread to
 * end before interrupting it. Nothing runs until Start launches the thread.
 */
using System;
using System.Threading;
using System.Threading.Tasks;

namespace Miberia.Common.TelemetryMonitor.Utils;

public sealed class BackgroundThread : IAsyncDisposable
{
    /// <summary>
    /// This is the grace period for the thread to finish after cancellation: 25 polls of 200 ms.
    /// </summary>
    const int MillisecondsBeforeForcefulTermination = 5000;

    readonly Thread actualThread;
    readonly ManualResetEvent terminateEvent = new ManualResetEvent(false);
    readonly CancellationTokenSource cancellationTokenSource = new CancellationTokenSource();

    readonly Func<CancellationToken, Task>? asyncAction;

    readonly bool executeManyTimes;
    readonly TimeSpan delayBetweenExecutions;

    bool disposedValue;

    /// <summary>
    /// Initializes a new instance of the class <see cref="BackgroundThread" />
    /// </summary>
    public BackgroundThread(Func<CancellationToken, Task> asyncAction, bool executeManyTimes,
                            TimeSpan delayBetweenExecutions)
    {
        this.asyncAction = asyncAction;
        this.executeManyTimes = executeManyTimes;
        this.delayBetweenExecutions = delayBetweenExecutions;

        CancellationToken cancellationToken = cancellationTokenSource.Token;

        actualThread = new Thread(() =>
        {
            try
            {
                // Wait throws OperationCanceledException once the token is cancelled, even if the
                // action is still running, and AggregateException if the action faults; both end
                // the thread quietly.
                PerformAction().Wait(cancellationToken);
            }
            catch (OperationCanceledException) { }
            catch (AggregateException) { }
        });
        // A background thread, so that it does not keep the process alive once its work is done.
        actualThread.IsBackground = true;
    }

    /// <summary>
    /// Start the background thread.
    /// </summary>
    public void Start()
    {
        actualThread.Start();
    }

    /// <summary>
    /// Invoke the action at most once on each "interval".
    /// </summary>
    async Task PerformAction()
    {
        // The action runs at least once. It repeats only while not disposed and while
        // executeManyTimes is set. WaitOne returns true as soon as terminateEvent is signalled,
        // which ends the loop, so the pause is measured from the end of one run to the start of
        // the next.
        do
        {
            await asyncAction!.Invoke(cancellationTokenSource.Token);
        }
        while(!disposedValue && executeManyTimes && !terminateEvent.WaitOne(delayBetweenExecutions));
    }

    async Task Terminate()
    {
        // This covers a thread that was never started or has already finished.
        if(!actualThread.IsAlive)
        {
            return;
        }

        // Cancellation comes first so the running action sees the token, then the event is
        // signalled to wake a pending pause.
        cancellationTokenSource.Cancel();

        bool wasAbleToTerminate = terminateEvent.Set();

        for(int millisecondsPassed = 0;
            wasAbleToTerminate && millisecondsPassed < MillisecondsBeforeForcefulTermination;
            millisecondsPassed += 200)
        {
            if(!actualThread.IsAlive)
            {
                return;
            }

            await Task.Delay(200);
        }

        try
        {
            // As a last resort, the thread is interrupted if it is blocked in a wait or sleep.
            actualThread.Interrupt();
        }
        catch(ThreadInterruptedException) { }
    }

    /// <summary>
    /// Dispose the background thread.
    /// </summary>
    public async ValueTask DisposeAsync()
    {
        if(disposedValue)
        {
            return;
        }

        // The flag is set before terminating so the loop condition stops further runs.
        disposedValue = true;

        await Terminate();
    }
}
