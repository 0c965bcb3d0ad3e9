namespace Miberia.Common.Utils.Progress
{
    /// <summary>
    /// Progress descriptor that can be updated; each overload changes only the values it is given.
    /// </summary>
    public interface ISingleProgressDescriptor : IProgressDescriptor
    {
        /// <summary>
        /// Updates the progress percentage.
        /// </summary>
        void UpdateState(float percentage);

        /// <summary>
        /// Updates the current action message.
        /// </summary>
        void UpdateState(string currentAction);

        /// <summary>
        /// Updates the progress status.
        /// </summary>
        void UpdateState(ProgressStatus status);

        /// <summary>
        /// Updates both the progress percentage and current action message.
        /// </summary>
        void UpdateState(float percentage, string currentAction);

        /// <summary>
        /// Updates both the progress percentage and status.
        /// </summary>
        void UpdateState(float percentage, ProgressStatus status);

        /// <summary>
        /// Updates both the current action message and status.
        /// </summary>
        void UpdateState(string currentAction, ProgressStatus status);

        /// <summary>
        /// Updates the progress percentage, status and current action message.
        /// </summary>
        void UpdateState(float percentage, string currentAction, ProgressStatus status);
    }
}
