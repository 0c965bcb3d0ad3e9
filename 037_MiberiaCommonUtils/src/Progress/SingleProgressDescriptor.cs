/*
 * A leaf progress descriptor set directly by its owner. Every UpdateState overload funnels into
 * Update and passes null for the parts to leave unchanged. Update clamps the percentage to 0–1 and
 * forces it to 1 on Completed. ProgressChanged is raised after every call, even when nothing
 * changed.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Miberia.Common.Utils.Progress
{
    public class SingleProgressDescriptor : ISingleProgressDescriptor
    {
        public event ProgressChangedEventHandler ProgressChanged;

        public SingleProgressDescriptor(string title)
        {
            CurrentAction = string.Empty;
            Title = title;
            Status = ProgressStatus.NotStarted;
            this.Percentage = 0;
        }

        public string Title { get; }

        public float Percentage { get; private set; }

        public ProgressStatus Status { get; private set; }

        public string CurrentAction { get; private set; }

        /// <summary>
        /// A leaf has no children.
        /// </summary>
        public IEnumerable<IProgressDescriptor> SubProgressDescriptors => Enumerable.Empty<IProgressDescriptor>();

        public void UpdateState(float percentage)
        {
            this.Update(percentage, null, null);
        }

        public void UpdateState(string currentAction)
        {
            this.Update(null, currentAction, null);
        }

        public void UpdateState(ProgressStatus status)
        {
            this.Update(null, null, status);
        }

        public void UpdateState(float percentage, string currentAction)
        {
            this.Update(percentage, currentAction, null);
        }

        public void UpdateState(float percentage, ProgressStatus status)
        {
            this.Update(percentage, null, status);
        }

        public void UpdateState(string currentAction, ProgressStatus status)
        {
            this.Update(null, currentAction, status);
        }

        public void UpdateState(float percentage, string currentAction, ProgressStatus status)
        {
            this.Update(percentage, currentAction, status);
        }

        /// <summary>
        /// Null means "leave as is", so a null currentAction cannot clear the action.
        /// </summary>
        private void Update(float? percentage, string currentAction, ProgressStatus? status)
        {
            if (percentage != null)
            {
                // Example: 1.5 becomes 1, and -0.2 becomes 0.
                this.Percentage = Math.Max(Math.Min(percentage.Value, 1), 0);
            }

            if (currentAction != null)
            {
                this.CurrentAction = currentAction;
            }

            if (status != null)
            {
                this.Status = status.Value;
                // Completed overrides a percentage given in the same call, so UpdateState(0.5f,
                // Completed) leaves 1.
                if (status == ProgressStatus.Completed)
                {
                    this.Percentage = 1;
                }
            }

            // Raised unconditionally, so a compound parent recomputes after each call.
            this.ProgressChanged?.Invoke(this, new ProgressChangedEventArgs(this));
        }
    }
}
