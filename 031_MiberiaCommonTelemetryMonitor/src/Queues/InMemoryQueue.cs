using Miberia.Common.TelemetryMonitor.Interfaces;
using Miberia.Common.TelemetryMonitor.TelemetryProcessor;
using Miberia.Common.Utils.LoggerUtils;
using System.Collections.Concurrent;

namespace Miberia.Common.TelemetryMonitor.Queues
{
    /// <summary>
    /// In-memory queue implementation
    /// </summary>
    public sealed class InMemoryQueue : ITelemetryQueue
    {
        /// <summary>
        /// Owned by this queue: DisposeAsync disposes it, so callers must not keep using it
        /// afterwards.
        /// </summary>
        private readonly ITelemetryUploader uploader;
        private readonly ConcurrentQueue<TelemetryDataItem<IEvent>> internalQueue;
        private readonly ILogger logger;
        /// <summary>
        /// Once true it never resets, so shutdown permanently stops both enqueueing and processing.
        /// </summary>
        private bool isDisposed;

        /// <summary>
        /// Determines if it should continue to enqueue or not
        /// </summary>
        private bool ShouldContinueToEnqueue { get => !isDisposed; }

        /// <summary>
        /// Determines if it should continue to process or not
        /// </summary>
        private bool ShouldContinueToProcess { get => !isDisposed; }

        /// <summary>
        /// Initializes an instance of the internal queue
        /// </summary>
        /// <param name="uploader">Internal uploader registered</param>
        public InMemoryQueue(ITelemetryUploader uploader,
                             ILogger logger)
        {
            this.uploader = uploader;
            this.logger = logger;

            internalQueue = new ConcurrentQueue<TelemetryDataItem<IEvent>>();
            // The queue starts empty; ProcessCurrentQueue on an empty queue returns without
            // calling the uploader.
            isDisposed = false;
        }

        /// <summary>
        /// Adds an item to the queue
        /// </summary>
        /// <param name="item">Item to add</param>
        /// <returns></returns>
        public Task AddItem(TelemetryDataItem<IEvent> item)
        {
            // If it should not continue to enqueue, stop execution
            if (!ShouldContinueToEnqueue)
            {
                // After disposal, new items are silently discarded and the call still completes
                // successfully.
                return Task.CompletedTask;
            }

            // Add the item to the queue
            internalQueue.Enqueue(item);

            return Task.CompletedTask;
        }

        /// <summary>
        /// Adds multiples items to the queue
        /// </summary>
        /// <param name="items">Items to add</param>
        /// <returns></returns>
        private async Task AddItems(IEnumerable<TelemetryDataItem<IEvent>> items)
        {
            // If it should not continue to enqueue, stop execution
            if (!ShouldContinueToEnqueue)
            {
                return;
            }

            // Check which event to enqueue
            foreach (TelemetryDataItem<IEvent> item in items)
            {
                await AddItem(item);
            }
        }

        /// <summary>
        /// Tries to process the internal queue
        /// </summary>
        public async Task ProcessCurrentQueue()
        {
            // If the queue should stop processing, stop execution
            if (!ShouldContinueToProcess)
            {
                return;
            }

            // Get all the items from queue
            List<TelemetryDataItem<IEvent>> items = [];
            // Drains only what can be dequeued now; items enqueued by other threads during the
            // loop may join this batch or wait for the next call.
            while (internalQueue.TryDequeue(out TelemetryDataItem<IEvent>? item))
            {
                items.Add(item);
            }

            // Check if there's anything to process
            if (!items.Any()) return;

            // Upload the items using the uploader
            IEnumerable<TelemetryUploadResult> results = await uploader.UploadItems(items);

            // Once all the results are gotten
            foreach (TelemetryUploadResult res in results)
            {
                // A failed result hands back the items to retry; they go through AddItems, so
                // after disposal they are dropped rather than re-queued.
                bool isSuccess = res.TryRead(out string? error, out IEnumerable<TelemetryDataItem<IEvent>>? failedItems);

                // Check if the given result is not a success
                if (!isSuccess)
                {
                    // The message text ends in a literal "$" before the error, since this is plain
                    // concatenation, not interpolation.
                    logger.LogError("An error occurred while uploading a batch of telemetry events: $" + error);

                    // Enqueue the failed items
                    await AddItems(failedItems);
                }
            }
        }

        /// <summary>
        /// Responsible for disposing the queue gracefully
        /// </summary>
        public async ValueTask DisposeAsync()
        {
            if (!isDisposed)
            {
                // The flag is set before awaiting the uploader so that a second DisposeAsync call
                // skips disposing it again.
                isDisposed = true;

                // Once the queue is disposed, dispose the uploader
                await uploader.DisposeAsync();
            }
        }
    }
}
