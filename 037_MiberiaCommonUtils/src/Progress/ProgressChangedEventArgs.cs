/*
 * Event data that carries the descriptor whose progress changed.
 */
namespace Miberia.Common.Utils.Progress
{
    public class ProgressChangedEventArgs : System.EventArgs
    {
        public ProgressChangedEventArgs(IProgressDescriptor progress)
        {
            this.Progress = progress;
        }

        public IProgressDescriptor Progress { get; }
    }
}
