/*
 * Pairs one IReference with the project that declares it. Major, Minor and FriendlyName are set
 * only by the five-argument constructor; otherwise they stay null until assigned. Reference and
 * Project are fixed at construction. IsCreateObject is true exactly when the reference is a
 * TDynamicReference.
 */
using Zenletia.VBUMKernel.Interfaces;

namespace Zenletia.VBUMKernel.SolutionManagement.References
{
    public class ReferenceModel
    {
        public IReference Reference { get; private set; }
        public TUpgradeProject Project { get; private set; }

        public string Major { set; get; }
        public string Minor { set; get; }
        public string FriendlyName { set; get; }

        public ReferenceModel(IReference reference, TUpgradeProject project)
        {
            this.Reference = reference;
            this.Project = project;
        }
        public ReferenceModel(IReference reference, string friendlyName, string major, string minor, TUpgradeProject project)
        {
            this.Reference = reference;
            this.FriendlyName = friendlyName;
            this.Major = major;
            this.Minor = minor;
            this.Project = project;
        }

        public bool IsCreateObject
        {
            get
            {
                return (this.Reference is TDynamicReference);
            }
        }
    }
}
