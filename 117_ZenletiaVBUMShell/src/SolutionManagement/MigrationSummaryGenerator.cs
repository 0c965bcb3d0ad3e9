/*
 * A post-migration action with one lazily created instance. When Enabled, Execute asks the shared
 * post-upgrade view model to build the migration summary and reports success or failure as a bool.
 */
using Zenletia.VBUMKernel.SolutionManagement;
using System;

namespace Zenletia.VBUMShell.SolutionManagement
{
    public class MigrationSummaryGenerator : PostMigrationAction
    {
        static private MigrationSummaryGenerator _defInstance = null;
        const string MigrationSummaryGeneratorName = "MigrationSummaryGenerator";

        public bool Enabled { get; set; }
        public string ErrorMessage { get; set; }
        public string ExecutionMessage { get; set; }
        public string Title { get; set; }

        private MigrationSummaryGenerator(String title, bool enabled = false)
        {
            this.Title = title;
            this.Enabled = enabled;
        }

        public static MigrationSummaryGenerator DefaultInstance
        {
            get
            {
                // Starts disabled, so Execute does nothing until a caller sets Enabled.
                if (_defInstance == null)
                    _defInstance = new MigrationSummaryGenerator("Project Files Updater", false);
                return _defInstance;
            }
        }

        public bool Execute(VBUpgradeSolution upgradeSolution)
        {
            try
            {
                if (this.Enabled)
                {
                    ViewModel.ViewModelLocator.MainStatic.PostUpgradeVM.GenerateMigrationSummary();
                }
                
                return true;
            }
            catch
            {
                // Any exception thrown while building the summary is swallowed, and only this
                // false result reports it.
                return false;
            }
        }
    }
}
