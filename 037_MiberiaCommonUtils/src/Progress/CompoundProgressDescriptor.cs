/*
 * Combines weighted child progress descriptors into one. Each child's ProgressChanged is
 * subscribed at construction. On any child change, the parent recomputes the weighted percentage
 * and the overall status, copies that child's CurrentAction and raises its own ProgressChanged.
 * Children are added only through the constructor.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Miberia.Common.Utils.Progress
{
    public class CompoundProgressDescriptor : IProgressDescriptor
    {
        private readonly List<SubProgressDescriptor> subProgressDescriptors = new List<SubProgressDescriptor>();

        public event ProgressChangedEventHandler ProgressChanged;

        public CompoundProgressDescriptor(string title, IEnumerable<SubProgressDescriptor> subProgressDescriptors = null)
        {
            CurrentAction = string.Empty;
            Title = title;
            Status = ProgressStatus.NotStarted;
            AddSubProgressObjectRange(subProgressDescriptors);
        }

        public string Title { get; }

        public float Percentage { get; private set; }

        public ProgressStatus Status { get; private set; }

        public string CurrentAction { get; private set; }

        public IEnumerable<IProgressDescriptor> SubProgressDescriptors =>
            this.subProgressDescriptors.Select(x => x.Progress);

        private void AddSubProgressObjectRange(IEnumerable<SubProgressDescriptor> subProgressObjects)
        {
            if (subProgressObjects != null)
            {
                foreach (SubProgressDescriptor progressObject in subProgressObjects)
                {
                    this.AddSubProgressObject(progressObject);
                }
            }
        }

        private void AddSubProgressObject(SubProgressDescriptor subProgress)
        {
            this.subProgressDescriptors.Add(subProgress);
            // The subscription is never removed, so each child keeps a reference to this parent.
            subProgress.Progress.ProgressChanged += this.OnSubProgressChanged;
        }

        private void OnSubProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Percentage is computed before Status, so CalculatePercentage sees the status from
            // the previous event.
            this.Percentage = this.CalculatePercentage();
            this.Status = this.CalculateStatus();
            // CurrentAction follows whichever child reported last.
            this.CurrentAction = e.Progress.CurrentAction;
            this.ProgressChanged?.Invoke(this, new ProgressChangedEventArgs(this));
        }

        private float CalculatePercentage()
        {
            // Because of the order above, the fixed value 1 applies only once an earlier event has
            // already set Completed.
            if (this.Status == ProgressStatus.Completed)
            {
                return 1;
            }
            
            // Example: weights 1 and 3 with percentages 1.0 and 0.2 give (1 + 0.6) / 4 = 0.4.
            // All-zero weights give NaN, which the clamp passes through.
            float weightedSum = this.subProgressDescriptors.Sum(p => p.Weight * p.Progress.Percentage);
            float totalWeight = this.subProgressDescriptors.Sum(p => p.Weight);

            return Math.Max(Math.Min(weightedSum / totalWeight, 1), 0);
        }

        private ProgressStatus CalculateStatus()
        {
            // Checked in order: all NotStarted, then all Completed, then all finished with at
            // least one Failed. Anything else, including a mix of NotStarted and Completed, is
            // InProgress.
            if (this.subProgressDescriptors.All(s => s.Progress.Status == ProgressStatus.NotStarted))
            {
                return ProgressStatus.NotStarted;
            }

            if (this.subProgressDescriptors.All(s => s.Progress.Status == ProgressStatus.Completed))
            {
                return ProgressStatus.Completed;
            }

            if (this.subProgressDescriptors.All(s => s.Progress.Status == ProgressStatus.Failed ||
                                                     s.Progress.Status == ProgressStatus.Completed))
            {
                return ProgressStatus.Failed;
            }

            return ProgressStatus.InProgress;
        }
    }
}
