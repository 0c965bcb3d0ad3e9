/*
 * Data holders that pair a project with the reference to be changed and the target to set it to:
 * another project's path for SetRefToInternal, or an external reference for SetRefToExternal.
 */
using Zenletia.VBUMKernel.Interfaces;

namespace Zenletia.VBUMKernel.SolutionManagement
{
    public class SetRef
    {
        public TUpgradeProject project;

        /// <summary>
        /// Reference that will be setted
        /// </summary>
        public IReference initialReference;

        /// <summary>
        /// Leaves both fields null; each subclass constructor assigns them.
        /// </summary>
        public SetRef()
        {
        }
    }

    public class SetRefToInternal : SetRef
    {
        public string refProjPath = "";

        public SetRefToInternal(TUpgradeProject proj, IReference iRef, string projPath)
        {
            this.project = proj;
            this.initialReference = iRef;
            this.refProjPath = projPath;
        }
    }

    public class SetRefToExternal : SetRef
    {
        public TExternalReference extRefSet;

        public SetRefToExternal(TUpgradeProject proj, IReference iRef, TExternalReference externalReference)
        {
            this.project = proj;
            this.initialReference = iRef;
            this.extRefSet = externalReference;
        }
    }
}
