namespace Miberia.Common.Utils.Progress
{
    /// <summary>
    /// Describes the progress of an operation, which may contain nested child operations.
    /// </summary>
    public interface IProgressDescriptor
    {
        event ProgressChangedEventHandler? ProgressChanged;

        /// <summary>
        /// Gets a value indicating the title of the progress.
        /// </summary>
        string Title { get; }

        /// <summary>
        /// Gets a value indicating the percentage of the completed work.
        /// </summary>
        float Percentage { get; }

        /// <summary>
        /// Gets a value indicating an overall operation status.
        /// </summary>
        ProgressStatus Status { get; }

        /// <summary>
        /// Gets a value indicating the description of the currently executed operation.
        /// </summary>
        string CurrentAction { get; }

        /// <summary>
        /// Gets the descriptors children.
        /// </summary>
        IEnumerable<IProgressDescriptor> SubProgressDescriptors { get; }
    }
}
