/*
 * Backs the screen shown after an upgrade. GenerateMigrationSummary starts a background worker
 * that builds a migration report from the main view model's solution, and the view binds to
 * visibility flags and text fields derived from that report. Two flags, generatingSummary and
 * errorLoadingSummary, together with whether a report exists, decide which of the pending, error,
 * summary and ASP-only panels is shown. Every change to the report goes through the
 * MigrationSummary setter, which raises notifications for all dependent properties. The four
 * commands open a web page, the report, the solution or the output folder through the shell, and
 * show a message box if that fails.
 */
using System.Windows;
using GalaSoft.MvvmLight.Command;
using Zenletia.VBUMShell.SolutionManagement;
using Zenletia.VBUMKernel.SolutionManagement;
using Zenletia.StringResources;
using System.ComponentModel;
using System;
using System.Threading;
using System.Diagnostics;
using System.Windows.Forms;
using MessageBox = System.Windows.Forms.MessageBox;

namespace Zenletia.VBUMShell.ViewModel
{
    public class PostUpgradeViewModel : ViewModelBase
    {
        private MainViewModel mainReference;
        private MigrationReportInformation migrationSummary;
        /// <summary>
        /// Set when report generation throws; while it is set, the error panel is visible and the
        /// summary panels are collapsed.
        /// </summary>
        private bool errorLoadingSummary;
        /// <summary>
        /// True from the start of generation until the worker completes; drives the pending panel.
        /// </summary>
        private bool generatingSummary;

        /// <summary>
        /// Captured when the view model is constructed, so Select posts its work back to the thread
        /// that created this object.
        /// </summary>
        private readonly SynchronizationContext syncContext = SynchronizationContext.Current;

        BackgroundWorker worker = new System.ComponentModel.BackgroundWorker();

        public PostUpgradeViewModel()
        {
            MigrateToWebCommand = new RelayCommand<PostUpgradeViewModel>((x) => { MigrateToWeb(x); });
            ViewMigrationReportCommand = new RelayCommand<PostUpgradeViewModel>((x) => { ViewMigrationReport(x); });
            OpenMigratedSolutionCommand = new RelayCommand<PostUpgradeViewModel>((x) => { OpenMigratedSolution(x); });
            OpenInFileExplorerCommand = new RelayCommand<PostUpgradeViewModel>((x) => { OpenInFileExplorer(x); });

            worker.DoWork += new DoWorkEventHandler(this.Worker_DoWork);
            worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.Worker_RunWorkerCompleted);
        }

        private void Worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Runs after DoWork whether it succeeded or failed, ending the pending state and
            // refreshing the panels that depend on it.
            generatingSummary = false;
            RaisePropertyChanged("SummaryVisibility");
            RaisePropertyChanged("ErrorVisibility");
            RaisePropertyChanged("PendingVisibility");
            RaisePropertyChanged("AspOnlyVisibility");
        }

        private void Worker_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                // Runs on the worker thread and reads the solution through mainReference, so
                // SetMainReference has to be called before GenerateMigrationSummary.
                MigrationSummary = MigrationReportInformation.GenerateReport(mainReference.SolutionVM.Projects, mainReference.SolutionVM.SolutionName);
            }
            catch (Exception ex)
            {
                // The error flag is set before the summary is nulled so that the notifications
                // raised by the setter already see the error state.
                errorLoadingSummary = true;
                MigrationSummary = null;
                Logger.Instance.AddEntry(VBUCLoggingLevel.EXCEPTION, "Error generating Migration Summary: " + ex.Message);
            }
        }

        public void SetMainReference(MainViewModel vm)
        {
            mainReference = vm;
        }

		private MigrationReportInformation MigrationSummary
		{
			get
			{
					return migrationSummary;
			}
			set
			{
					// Every property derived from the report is notified here. A new summary-based
					// property needs its name added to this list, or the view will not refresh it.
					migrationSummary = value;
					this.RaisePropertyChanged("SummaryVisibility");
					this.RaisePropertyChanged("ErrorVisibility");
					this.RaisePropertyChanged("PendingVisibility");
					this.RaisePropertyChanged("AspOnlyVisibility");
					this.RaisePropertyChanged("FileCount");
					this.RaisePropertyChanged("MigratedFileCount");
					this.RaisePropertyChanged("MigrationStartTime");
					this.RaisePropertyChanged("OutputTitle");
					this.RaisePropertyChanged("OutputField");
					this.RaisePropertyChanged("MigratedElementNameTitle");
					this.RaisePropertyChanged("MigratedElementNameField");
					this.RaisePropertyChanged("LogVisibility");
					this.RaisePropertyChanged("LogFile");
					this.RaisePropertyChanged("AspFound");
			}
		}

        /// <summary>
        /// Returns the view to an empty state: afterwards none of the summary, error, pending or
        /// ASP-only panels is visible and every text field reads as an empty string.
        /// </summary>
        public void ClearMigrationSummary()
        {
            errorLoadingSummary = false;
            generatingSummary = false;
            MigrationSummary = null;
        }

     public void GenerateMigrationSummary()
        {
            // Flags are set and notified before the worker starts so the pending panel appears at
            // once. BackgroundWorker throws InvalidOperationException if a previous run is still
            // busy.
            generatingSummary = true;
            errorLoadingSummary = false;
            RaisePropertyChanged("SummaryVisibility");
            RaisePropertyChanged("ErrorVisibility");
            RaisePropertyChanged("PendingVisibility");
            RaisePropertyChanged("AspOnlyVisibility");
            worker.RunWorkerAsync();
        }

    public void Select()
    {
      // Activate is posted rather than called, so it runs later on the captured context instead of
      // inline in the caller.
      this.syncContext.Post((x) => { this.Activate(); }, null);
    }

        #region Visibility Properties

        public Visibility SummaryVisibility
        {
            get 
            {
                // Collapsed whenever there is no report yet, a run is in progress or the last run
                // failed.
                if (MigrationSummary == null || generatingSummary || errorLoadingSummary) 
                {
                    return Visibility.Collapsed; 
                }

                // A single-project report that found ASP content shows the ASP-only panel instead,
                // so SummaryVisibility and AspOnlyVisibility are never visible together.
                if (!MigrationSummary.IsMultipleProject && MigrationSummary.AspFound)
                {
                    return Visibility.Collapsed;
                }

                return Visibility.Visible; 
            }
        }

        public Visibility ErrorVisibility
        { 
            get 
            {
                if(errorLoadingSummary)
                {
                    return Visibility.Visible;
                }
                else
                {
                    return Visibility.Collapsed;
                }
                 
            } 
        }

        public Visibility PendingVisibility 
        { 
            get 
            {
                // An error takes precedence, so the pending and error panels are never shown
                // together.
                if (generatingSummary && !errorLoadingSummary)
                {
                    return Visibility.Visible;
                }
                else
                {
                    return Visibility.Collapsed;
                }  
            } 
        }


        public Visibility AspOnlyVisibility
        {
            get
            {
                if (MigrationSummary == null || generatingSummary || errorLoadingSummary)
                {
                    return Visibility.Collapsed;
                }

                if (!MigrationSummary.IsMultipleProject && MigrationSummary.AspFound)
                {
                    return Visibility.Visible;
                }

                return Visibility.Collapsed;
            }
        }

        #endregion

        #region Commands

        #region MigrateToWeb
        public RelayCommand<PostUpgradeViewModel> MigrateToWebCommand { get; private set; }

        public void MigrateToWeb(PostUpgradeViewModel model)
        {
            try
            {
                // The link opens through the shell's default handler; any exception from
                // Process.Start is caught and reported in a message box instead of propagating.
                System.Diagnostics.Process.Start("https://www.vendor.example/products/app-migrations/webmap/");
            }
            catch
            {
                MessageBox.Show("There was an error opening the hyperlink.", "Error");
            }
        }

        #endregion

        #region ViewMigrationReport
        public RelayCommand<PostUpgradeViewModel> ViewMigrationReportCommand { get; private set; }

        public void ViewMigrationReport(PostUpgradeViewModel model)
        {
            try
            {
                // Opens the report file with its associated program. When no report is loaded, the
                // null access is caught and the same message is shown.
                System.Diagnostics.Process.Start(migrationSummary.UpgradeReport);
            }
            catch
            {
                MessageBox.Show("There was an error opening the migration report.", "Error");
            }

        }

        #endregion

        #region OpenMigratedSolution
        public RelayCommand<PostUpgradeViewModel> OpenMigratedSolutionCommand { get; private set; }

        public void OpenMigratedSolution(PostUpgradeViewModel model)
        {
            try
            {
                // Relies on the shell to pick the program registered for the solution file type.
                System.Diagnostics.Process.Start(migrationSummary.SolutionFile);
            }
            catch
            {
                MessageBox.Show("There was an error opening the solution file.", "Error");
            }

        }

        #endregion

        #region OpenInFileExplorer
        public RelayCommand<PostUpgradeViewModel> OpenInFileExplorerCommand { get; private set; }

        public void OpenInFileExplorer(PostUpgradeViewModel model)
        {
            try
            {
                // Starting a folder path through the shell opens that folder in the file explorer.
                System.Diagnostics.Process.Start(migrationSummary.OutputPath);
            }
            catch
            {
                MessageBox.Show("There was an error opening the path in the output file explorer.", "Error");
            }

        }

        #endregion

        #endregion

        #region Individual Components

        /// <summary>
        /// The text fields return an empty string while no report is loaded, so bindings never
        /// receive null.
        /// </summary>
        public string FileCount { get { return migrationSummary == null ? "" : migrationSummary.FilesCount; } }

        public string MigratedFileCount { get { return migrationSummary == null ? "" : migrationSummary.FilesMigratedCount; } }

        public string MigrationStartTime { get { return migrationSummary == null ? "" : migrationSummary.StartTime; } }

        public string OutputTitle 
        { 
            get 
            {
                    if (migrationSummary == null)
                    {
                        return "";
                    }
                    else 
                    {
                      // A multi-project report labels this field Projects and shows the project
                      // count; a single-project report shows the output name.
                      return migrationSummary.IsMultipleProject ? 
                          "Projects" 
                          : "Output Name"; 
                    }
                
            } 
        }

        public string OutputField
        {
            get
            {
                if (migrationSummary == null)
                {
                    return "";
                }
                else
                {
                    return migrationSummary.IsMultipleProject ?
                        migrationSummary.ProjectCount
                        : migrationSummary.OutputName;
                }

            }
        }

        public string MigratedElementNameTitle
        {
            get
            {
                if (migrationSummary == null)
                {
                    return "";
                }
                else
                {
                    // As with the output field, the label and value switch between solution and
                    // project depending on whether the report covers several projects.
                    return migrationSummary.IsMultipleProject ?
                        "Solution Name"
                        : "Project Name";
                }

            }
        }

        public string MigratedElementNameField
        {
            get
            {
                if (migrationSummary == null)
                {
                    return "";
                }
                else
                {
                    return migrationSummary.IsMultipleProject ?
                        migrationSummary.SolutionName
                        : migrationSummary.ProjectName;
                }

            }
        }

        public Visibility LogVisibility
        {
            get
            {
                if (migrationSummary != null)
                {
                    // Hidden rather than Collapsed keeps the log row's space in the layout. The
                    // log file is shown only for single-project reports.
                    return (migrationSummary.IsMultipleProject) ?
                         Visibility.Hidden
                        : Visibility.Visible;
                }
                else
                {
                    return Visibility.Hidden;
                }

            }
        }

        public string LogFile { get { return migrationSummary == null ? "" : migrationSummary.LogFileName; } }

        public Visibility AspFound 
        { 
            get 
            {
                if (migrationSummary != null)
                {
                    // Returns a visibility rather than a flag: Visible only when the loaded report
                    // found ASP content, and Hidden otherwise.
                    return (!migrationSummary.AspFound) ?
                        Visibility.Hidden
                       : Visibility.Visible;
                }
                else
                {
                    return Visibility.Hidden;
                }
            } 
        }
        #endregion

    }
}
