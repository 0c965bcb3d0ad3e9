namespace Miberia.Common.Utils.Progress
{
    /// <summary>
    /// Indicates an overall operation status.
    /// </summary>
    public enum ProgressStatus
    {
        /// <summary>
        /// The operation has not started yet.
        /// </summary>
        NotStarted,

        /// <summary>
        /// The operation is performed.
        /// </summary>
        InProgress,

        /// <summary>
        /// The operation has completed successfully.
        /// </summary>
        Completed,

        /// <summary>
        /// The operation has failed.
        /// </summary>
        Failed
    }

    /// <summary>
    /// Signature for the ProgressChanged event of progress descriptors.
    /// </summary>
    public delegate void ProgressChangedEventHandler(object sender, ProgressChangedEventArgs e);
}
