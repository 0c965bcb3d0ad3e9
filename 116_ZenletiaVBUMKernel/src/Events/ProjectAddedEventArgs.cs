/*
 * Wraps the TUpgradeProject that was added, so handlers of the delegate below can read it; the
 * project is fixed at construction.
 */
using Zenletia.VBUMKernel.SolutionManagement;

namespace Zenletia.VBUMKernel.Events
{
    public class VBProjectAddedEventArgs
    {
        private TUpgradeProject project;

        public TUpgradeProject Project
        {
            get { return project; }
        }

        public VBProjectAddedEventArgs(TUpgradeProject project)
        {
            this.project = project;
        }
    }

    public delegate void ProjectAddedEventHandler(object sender, VBProjectAddedEventArgs e);
}
