using Zenletia.VBUMKernel.Enums;
using Zenletia.VBUMKernel.SolutionManagement;
using Zenletia.VBUpgrade;
using System;
namespace Zenletia.VBUMShell.SolutionManagement
{
    /// <summary>
    /// Status callback, held by reference across AppDomain boundaries, that forwards progress to
    /// the solution for the current project.
    /// </summary>
    public class StatusNotifier : MarshalByRefObject, IStatus
    {
        private VBUpgradeSolution upgradeSolution;
        private TUpgradeProject project;
        private string sourceFile = string.Empty;

        public StatusNotifier(VBUpgradeSolution solution)
        {
            this.upgradeSolution = solution;
        }
        /// <summary>
        /// Switching project clears SourceFile, so a file name from the previous project cannot
        /// carry over.
        /// </summary>
        public void SetProject(TUpgradeProject prj)
        {
            this.project = prj;
            this.SourceFile = string.Empty;
        }
        public TUpgradeProject Project { get { return project; } }

        #region IStatus Members

        public string SourceFile
        {
            get
            {
                return this.sourceFile;
            }
            set
            {
                this.sourceFile = value;
            }
        }

        public void NotifyFileProgress(string sourceFile, string targetFile, int status)
        {
            // Notifications that arrive before SetProject, or with no solution, are dropped
            // silently.
            if (this.upgradeSolution != null && this.project != null)
            {
                this.upgradeSolution.NotifyFileProgress(this.project, sourceFile, targetFile, status);
            }
        }

        public void NotifyMemberInfo(string sourceFile, string type)
        {
            if (this.upgradeSolution != null && this.project != null)
            {
                this.upgradeSolution.NotifyMemberInfo(sourceFile, type, this.project.Path);
            }
        }

        public void AddAssessmentVar(string key, string value)
        {
            if (this.upgradeSolution != null && this.project != null)
            {
                this.upgradeSolution.AddAssessmentVar(key, value);
            }
        }
        /// <summary>
        /// Returning null gives the remoting proxy an unlimited lease, so the object is not
        /// collected while the remote side still holds it.
        /// </summary>
        public override Object InitializeLifetimeService()
        {
            return null;
        }
        #endregion

        #region "IStatus Members"
        /// <summary>
        /// This event was added to manage the solutionUpgradeFinished event because in some scenarios, 
        /// the event was not thrown. When that occurs, the file progress generated during the upgrade process,
        /// are not persisted to the solutionStatus.xml file, and when the migrated solution is opended again on  the VBUC shell,
        /// it appears as not migrated and not preprocessed, so it needs to be migrated again and preprocessed as well.
        /// The event is fired at the end of the upgrade (update.xamlCS file)
        /// </summary>
        public void UpgradeComplete(String xmlReport, String NetOutputProjectFilename)
        {
            if (project != null)
            {
                // The target is recorded from the solution setting at completion time, not from
                // the project.
                project.LastUpgradedTarget = upgradeSolution.GenerateCS ? TargetLanguage.CSharp : TargetLanguage.VBNet;
                project.LastUpgradedVSVersion = Zenletia.VBUMKernel.Enums.VersionConverter.ToVersionStandard(upgradeSolution.VsVersion);
                project.UpgradeDone = true;
            }
        }
        /// <summary>
        /// Only clears the done flag. Progress values are left as they are.
        /// </summary>
        public void UpgradeCancelled(String reason)
        {
            if (project != null)
            {
                project.UpgradeDone = false;
            }
        }
        #endregion

        public bool LicenseAllowToMigrateThisFile(string sourceFile)
        {
            throw new NotSupportedException();
        }
    }
}
