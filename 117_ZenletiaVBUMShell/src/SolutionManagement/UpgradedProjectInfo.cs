using Zenletia.VBUMKernel.SolutionManagement;
using Zenletia.VBUpgrade;
using System;

namespace Zenletia.VBUMShell.SolutionManagement
{
    /// <summary>
    /// Class containing data of upgraded medium or big enterprise apps, has the informations we need to create solution and related objects
    /// </summary>
    public class UpgradedProjectInfo
    {
        /// <summary>
        /// Record for one project or solution folder to be written into the .sln; folders reuse the
        /// same fields with the folder type GUID.
        /// </summary>
        public bool isAsp;
        public String path = String.Empty;
        public String guid = String.Empty;
        public String typeGuid = String.Empty;
        public String projectName = String.Empty;
        public String parentFolderGuid = String.Empty;
        public string platform;
    }
}
