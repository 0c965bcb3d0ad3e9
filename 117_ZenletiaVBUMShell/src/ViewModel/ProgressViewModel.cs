/*
 * Runs the assessment, preprocess and upgrade steps on the open solution from WPF commands, and
 * turns the converter's feedback events into status text, log entries, telemetry and an overall
 * progress percentage. Each command sets FullUpgrade and calls StartProcess. StartProcess checks
 * the solution, decides which projects take part, asks the user about problems on the UI thread,
 * resets the progress counters and hands the solution to the UpgradeCommand converter through
 * CallConvertion. The converter reports back through converter_UpgradeFeedbackHandler: in a full
 * upgrade, the Exit of the Preprocess step starts the Upgrade step, and the Exit of the Upgrade
 * step generates the output files, saves the solution and reports the end. Per-project progress
 * arrives through PropertyChanged handlers attached with AddSelectionChange. It is summed into
 * Progress only while SolutionVM.UpgradingSolution is true, and that same flag also disables the
 * commands.
 */
#pragma warning disable 0
using System;
using System.Windows;
using System.Windows.Input;
using System.Windows.Controls;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Threading;

using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Command;
using GalaSoft.MvvmLight.Messaging;
using Zenletia.VBUMShell.Implementations;
using Zenletia.VBUMShell.SolutionManagement;
using Zenletia.VBUMKernel.SolutionManagement;
using Zenletia.VBUMKernel.Enums;
using Zenletia.VBUMKernel;
using Zenletia.VBUMShell.Events;

namespace Zenletia.VBUMShell.ViewModel
{
	public class ProgressViewModel : ViewModelBase
	{
		#region Declarations and setup

		/// <summary>
		/// Owner of the solution, phases and post-upgrade view models; nearly every method reads
		/// the current solution and its project list through this reference.
		/// </summary>
		private MainViewModel mainReference;
		/// <summary>
		/// Captured in the constructor so that code running on a worker thread can show dialogs
		/// through Invoke; it is the dispatcher of whichever thread builds this object.
		/// </summary>
		private Dispatcher uiDispatcher;

		/// <summary>
		/// Counters behind Progress: how many projects a step must handle, how many have reached
		/// 100, and the running sum of percentage points reported for that step. InitProgressValues
		/// zeroes all six before each run.
		/// </summary>
		private float _selectionCountToPreprocess;
		private float _selectionPreprocessed;
		private float _preprocessProgress;

		private float _selectionCountToUpgrade;
		private float _selectionUpgraded;
		private float _upgradeProgress;

		/// <summary>
		/// Raw overall percentage shared by UpdateOverrAllProgress and the Progress property; the
		/// getter rounds it to two decimals.
		/// </summary>
		private float _progress;

        /// <summary>
        /// One converter serves every run of this view model; its feedback event is subscribed in
        /// the constructor and removed in Cleanup.
        /// </summary>
        private UpgradeCommand converter = new UpgradeCommand();

        /// <summary>
        /// Static, so the parsing-error event in Instrumentation_Crash is sent at most once per
        /// process, whatever the number of view models or runs.
        /// </summary>
        private static bool parsingErrorsReported = false;

        private const string MUTEX_PROGRESS_NAME = "MUTEX_PROGRESS_NAME";
        private static Mutex _mutexProgress = null;
        /// <summary>
        /// Lock that guards the overall progress sum. The getter first opens an existing mutex with
        /// this name and creates an unowned one only when opening throws. Because the mutex is
        /// named, every user of the same name shares the lock.
        /// </summary>
        private static Mutex MutexProgress
        {
            get
            {
                if (_mutexProgress == null)
                {
                    try
                    {
                        _mutexProgress = Mutex.OpenExisting(MUTEX_PROGRESS_NAME);
                    }
                    catch
                    {
                        _mutexProgress = new Mutex(false, MUTEX_PROGRESS_NAME);
                    }
                }
                return _mutexProgress;
            }
        }
        #endregion

        #region Helpers

        /// <summary>
        /// Collects the reasons the solution cannot be processed (missing files, unresolved
        /// references, and for non-assessment steps unconfirmed upgrade options) into one message.
        /// When nothing is wrong it returns true at once; otherwise the user decides on the UI
        /// thread.
        /// </summary>
        private bool VerifySolutionAnalyzableStatus(bool advancedMode, UpgradeStep step)
		{
            // The extra "continue anyway" button is offered only in advanced mode or for an
            // assessment; for any other case a single error blocks the run.
            bool continueAnyway = advancedMode || step == UpgradeStep.Assessment;
            string strInfo = "";
            string strError = String.Empty;

            // 0.0 Missing files
            if (!mainReference.SolutionVM.Solution.AllFilesFound(false))
                strError += Zenletia.StringResources.Commands.SolutionHasMissingFiles + "\r\n";

            // 0.1 Unresolved references
            if (!mainReference.PhasesVM.ReferencesPhase.ReferencesResolved())
                strError += Zenletia.StringResources.Commands.SolutionHasUnresolvedReferences + "\r\n";

            // 0.2 Incomplete UpgradeOptions (for Preprocess and Upgrade steps)
            if (step != UpgradeStep.Assessment && mainReference.PhasesVM.UpgradeOptionsPhase.CurrentState != HintNotification.Ok)
                strError += Zenletia.StringResources.Commands.UpgradeOptionsNotConfirmed;

            // Any text here means at least one check failed; the strings are joined with line
            // breaks to form the dialog body.
            if (!String.IsNullOrEmpty(strError))
            {
                strInfo = Zenletia.StringResources.Commands.CurrentSolutionCannotBeProcessed;
                string strCaption = Zenletia.StringResources.Commands.Error + " - " + Zenletia.StringResources.Commands.IncompleteSteps;
                string strContent = strError;
                string strQuestion = "";
                bool result = false;

                // Invoke blocks the calling thread until the dialogs close, so result is already
                // set when it is returned below.
                uiDispatcher.Invoke(new Action(() =>
                {
                    // When continueAnyway is false the extra button text is null, so only the
                    // normal dismissal path is left and the method returns false.
                    if (MessageBoxExtra.Show(strInfo, strCaption, strContent, strQuestion, continueAnyway ? Zenletia.StringResources.Commands.ContinueAnyway : null) == MessageBoxExtra.Result.ExtraButton)
                    {
                        // A second yes/no warning must confirm the extra button; No is the
                        // default, and only an explicit Yes lets the run go on.
                        MessageBoxResult warningResult = MessageBox.Show(Zenletia.StringResources.Commands.ContinuingMayResultInErrors,
                                                                        Zenletia.StringResources.Commands.Warning,
                                                                        MessageBoxButton.YesNo,
                                                                        MessageBoxImage.Exclamation,
                                                                        MessageBoxResult.No);
                        result = (warningResult == MessageBoxResult.Yes);
                    }
                    else
                    {
                        result = false;
                    }
                }));

                    return result;
            }

            return true;

        }
        #endregion

        #region Commands
        /// <summary>
        /// Step of the current run. StartProcess sets it, and InitProgressValues and
        /// DoInstrumentationStart read it afterwards.
        /// </summary>
        private UpgradeStep _processAction = UpgradeStep.Default;

        public ProgressViewModel(MainViewModel mainReference)
		{
			this.mainReference = mainReference;

            // Dispatcher.CurrentDispatcher belongs to the calling thread, so the object must be
            // built on the UI thread for the later Invoke calls to reach the windows.
            this.uiDispatcher = Dispatcher.CurrentDispatcher;


            // Every command's CanExecute requires an open solution that is not being processed;
            // the commands that work on selected projects also need at least one selection.
            Assess = new RelayCommand(
                () =>
                {
                    AssessSolution();
                },
                () => { return SolutionOpenedPassive(); });

            UpgradeAll = new RelayCommand(
                () =>
                {
                    UpgradeSolution();
                },
                () => { return SolutionOpenedPassive(); });



            UpgradeProjects = new RelayCommand(
                () =>
                {
                    UpgradeSelectedProjects();
                },
                () => { return SolutionOpenedPassive() && mainReference.SolutionVM.SelectionCount > 0; });


            PreprocessAll = new RelayCommand(PreprocessSolution,
                    () => { return SolutionOpenedPassive(); });

            PreprocessProjects = new RelayCommand(PreprocessSelectedProjects,
                    () => { return SolutionOpenedPassive() && mainReference.SolutionVM.SelectionCount > 0; });

            // CanExecute calls OpenVisualStudioSolution with openSlnFile false, which only checks
            // that the generated .sln exists, without opening it or showing messages; Execute
            // passes true.
            OpenVsSolution = new RelayCommand<ProjectViewModel>((project) =>
            {
                OpenVisualStudioSolution(project, true);
            },
                        (project) => { return SolutionOpenedPassive() && OpenVisualStudioSolution(project, false); });

            // Routes every converter event (exit, error, output, phase change, elapsed time,
            // license) to converter_UpgradeFeedbackHandler.
            converter.UpgradeFeedbackHandler += new UpgradeFeedbackEventHandler(converter_UpgradeFeedbackHandler);
        }

        public void RemoveSelectionChange(ProjectViewModel newPrj)
        {
            // Detaches the progress listener so that this project's later changes no longer reach
            // the counters.
            if (newPrj != null)
                newPrj.PropertyChanged -= OnProjectVMPropertyChanged;

        }
        public void AddSelectionChange(ProjectViewModel newPrj)
        {
            if (newPrj != null)
            {
                // Removing before adding keeps the handler attached once, even when this is called
                // again for the same project.
                newPrj.PropertyChanged -= OnProjectVMPropertyChanged;
                newPrj.PropertyChanged += OnProjectVMPropertyChanged;
            }
        }

        void OnProjectVMPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            ProjectViewModel prjVM = sender as ProjectViewModel;
            // Outside a run, progress changes are ignored, so resetting project values between
            // runs does not disturb the counters.
            if (mainReference.SolutionVM.UpgradingSolution)
                switch (e.PropertyName)
                {
                    case "PreprocessProgress":
                        // Both old and new values are passed so that only the change is added to
                        // the running sum.
                        SetPreprocessProgressValue(prjVM.OldPreprocessProgress, prjVM.PreprocessProgress);
                        break;
                    case "UpgradeProgress":
                        SetUpgradeProgressValue(prjVM.OldUpgradeProgress, prjVM.UpgradeProgress);
                        break;

                }

        }

        /// <summary>
        /// True when a solution is open and no step is running; shared by all command CanExecute
        /// checks.
        /// </summary>
        private bool SolutionOpenedPassive()
        {
            return mainReference.SolutionVM.SolutionOpened &&
                  !mainReference.SolutionVM.UpgradingSolution;
        }

        /// <summary>
        /// Saves the solution if needed, checks the license and starts the converter for one step.
        /// StartProcess calls it for the first step; the feedback handler calls it again for the
        /// chained Upgrade step.
        /// </summary>
        public void CallConvertion(UpgradeStep step, bool saveSolutionFile)
        {

            bool noCanceledSave = true;

            //Save the solution progress.
            if (String.IsNullOrEmpty(mainReference.SolutionVM.Solution.Name))
                noCanceledSave = mainReference.SolutionVM.SaveSolutionAs(string.Empty);
            else if (saveSolutionFile)
                mainReference.SolutionVM.SaveDisplayedSolution(mainReference.SolutionVM.Solution.GetSolutionSavePath());
            // Because && binds tighter than ||, Preprocess and Upgrade need a valid license, while
            // Assessment skips the license check. Any other step, such as Default, takes the else
            // branch and is reported as a license failure.
            if ((step.Equals(UpgradeStep.Preprocess) || step.Equals(UpgradeStep.Upgrade)) && LicenseDetails.Instance.ValidateLicensing(mainReference.SolutionVM.Solution, FullUpgrade, step)
                || step.Equals(UpgradeStep.Assessment))
            {
                if (noCanceledSave)
                {
                    converter.Execute(mainReference.SolutionVM.Solution, step);
                }
                else
                {
                    // A canceled save ends the run here; clearing UpgradingSolution re-enables the
                    // commands, since no Exit event will arrive.
                    mainReference.SolutionVM.UpgradingSolution = false;
                }
            }
            else
            {
                // Sends a failure event to telemetry and ends the run the same way as a canceled
                // save.
                TelemetriaProxy.Instance.ReportEvent("Migration Failed", new Dictionary<string, string>() { { "Message", "License is not valid" } });

                mainReference.SolutionVM.UpgradingSolution = false;
            }

        }


        public override void Cleanup()
        {
            // Removing a new delegate for the same method and target detaches the handler added in
            // the constructor, because delegate equality compares method and target.
            converter.UpgradeFeedbackHandler -= new UpgradeFeedbackEventHandler(converter_UpgradeFeedbackHandler);
            base.Cleanup();
        }
        #endregion


        #region Assess command
        public RelayCommand Assess { get; private set; }

        /// <summary>
        /// Assessment runs through a dialog service that owns the progress view. When the injector
        /// returns no service, the command does nothing.
        /// </summary>
        private void AssessSolution()
        {
            // Cleared so that a later Preprocess Exit event is not taken as the first half of a
            // full upgrade.
            this.FullUpgrade = false;


            IAssessmentDialogService dialogService = WindowsServiceInjector.Instance.getAssessmentDialogService();

            if (dialogService != null)
            {
                this.mainReference.ProgressVM.Activate();
                dialogService.CurrentViewModel(this);
                dialogService.ShowDialog();
            }
        }
        #endregion


        /// <summary>
        /// Total run time. StartProcess resets it to zero, and it grows with each TimeSpan feedback
        /// event.
        /// </summary>
        public TimeSpan ElapsedTime
        {
            get { return _elapsedTime; }
            set { _elapsedTime = value; }
        }

        /// <summary>
        /// Asks WPF, asynchronously on the UI thread, to re-query every command's CanExecute so the
        /// buttons reflect the cleared UpgradingSolution flag; nothing happens while no View is
        /// attached.
        /// </summary>
        public void Focus()
        {
            if (View != null)
                uiDispatcher.BeginInvoke(DispatcherPriority.Normal, new ThreadStart(() =>
                {
                    CommandManager.InvalidateRequerySuggested();
                }));
        }

        #region Helper methods

        /// <summary>
        /// Marks every project for inclusion. The solution returns the list of unavailable ones,
        /// and the user may stop the run when that list is shown.
        /// </summary>
        protected bool IncludeAllProjectsAndMakeVisible()
        {
            StringBuilder unavailable = new StringBuilder();
            unavailable = mainReference.SolutionVM.Solution.IncludeAllProjects();



            return ShowUnavailableDialog(unavailable);
        }



        /// <summary>
        /// Adds the absolute change in one project's preprocess percentage to the step total. For
        /// example, a project going from 40 to 65 adds 25 points, and reaching exactly 100 also
        /// counts it as done.
        /// </summary>
        internal void SetPreprocessProgressValue(float oldValue, float newValue)
        {

            _preprocessProgress += Math.Abs(newValue - oldValue);

            // Exact float equality: a project counts as finished only when it reports 100 itself.
            if (newValue == 100)
            {
                _selectionPreprocessed++;
            }
            UpdateOverrAllProgress();

        }

        internal void SetUpgradeProgressValue(float oldValue, float newValue)
        {
            // Same accumulation as for preprocessing, applied to the upgrade total that
            // UpdateOverrAllProgress adds in.
            _upgradeProgress += Math.Abs(newValue - oldValue);

            if (newValue == 100)
            {
                _selectionUpgraded++;
            }
            UpdateOverrAllProgress();

        }
        /// <summary>
        /// Turns the summed points into a percentage of all work. Each counted project is worth 100
        /// points, so with 2 projects to preprocess and 3 to upgrade, 250 accumulated points gives
        /// 250*100/(5*100) = 50.
        /// </summary>
        internal void UpdateOverrAllProgress()
        {
            // The wait and release bracket the read-compute-store of _progress, so concurrent
            // callers do not interleave their updates.
            MutexProgress.WaitOne();
            _progress = _preprocessProgress + _upgradeProgress;

            _progress = (_progress * 100) / ((_selectionCountToPreprocess + _selectionCountToUpgrade) * 100);

            Progress = (float)Math.Round(_progress, 2);

            MutexProgress.ReleaseMutex();
        }

        private TimeSpan _elapsedTime;

        protected const string ProgressPropertyName = "Progress";

        /// <summary>
        /// The getter rounds to two decimals; the setter stores the value and raises the change
        /// notification the view binds to.
        /// </summary>
        public float Progress
        {
            get
            {
                return (float)Math.Round(_progress, 2);
            }
            set
            {
                _progress = value;
                RaisePropertyChanged(ProgressPropertyName);
            }
        }



        public RelayCommand PreprocessAll { get; private set; }
        /// <summary>
        /// Preprocess only, for every project in the solution; FullUpgrade false stops the Exit
        /// handler from chaining the Upgrade step.
        /// </summary>
        private void PreprocessSolution()
        {
            this.FullUpgrade = false;

            StartProcess(UpgradeStep.Preprocess, true);
        }
        public RelayCommand PreprocessProjects { get; private set; }
        /// <summary>
        /// Preprocess only, for the selected projects in the grid.
        /// </summary>
        private void PreprocessSelectedProjects()
        {
            this.FullUpgrade = false;

            StartProcess(UpgradeStep.Preprocess, false);
        }

        /// <summary>
        /// Zeroes the counters and works out how many projects each step will handle, from the
        /// inclusion flags that StartProcess has just set. It relies on _processAction and
        /// FullUpgrade being set before the call.
        /// </summary>
        private void InitProgressValues(UpgradeStep step)
        {
            //First we take away the selection count to iterate correctly.
            _selectionCountToPreprocess = 0;
            _selectionPreprocessed = 0;
            _preprocessProgress = 0;

            _selectionCountToUpgrade = 0;
            _selectionUpgraded = 0;
            _upgradeProgress = 0;

            Progress = 0;

            foreach (ProjectViewModel project in mainReference.SolutionVM.Projects)
            {
                //work only with selected.
                project.FullModeUpgrade = FullUpgrade;
                if (project.Project.IncludeInUpgrade)
                {
                    //reset both status.
                    project.Status = ItemStatus.Outdated;

                    // Projects count toward the upgrade total only in a full upgrade or an Upgrade
                    // run. For example, 3 included projects, 2 of them DRARIFENProject, in a full
                    // upgrade give 3 to upgrade and 2 to preprocess, so 500 points in all.
                    if (FullUpgrade || _processAction == UpgradeStep.Upgrade)
                    {
                        // The previous status file in the output folder is removed, so the project
                        // starts this run as not yet upgraded.
                        project.Project.DeletePreviousStatusFile(mainReference.SolutionVM.Solution.OutputPath);
                        project.Status = ItemStatus.Outdated;
                        _selectionCountToUpgrade++;
                    }

                    // Only DRARIFENProject instances take part in preprocessing, so other project types
                    // add to the upgrade total only.
                    if (project.Project is DRARIFENProject)
                        _selectionCountToPreprocess++;
                }
                else
                {
                    // An excluded project is still preprocessed when it is a DRARIFENProject marked for
                    // preprocessing and either needed projects are being included or it is
                    // selected; otherwise both flags are cleared so it is skipped entirely.
                    if (project.Project is DRARIFENProject && project.Project.PreProcess)
                    {
                        if (mainReference.SolutionVM.Solution.IncludeNeeded || project.IsSelected)
                            _selectionCountToPreprocess++;
                        else
                        {
                            project.Project.IncludeInUpgrade = false;
                            project.Project.PreProcess = false;
                        }


                    }

                }

                // Selection is cleared for every project, included or not, once the counts are
                // taken.
                project.IsSelected = false;
            }
        }

        /// <summary>
        /// Shows the dialog for unavailable project files that are being ignored or that will be attempted to be included
        /// </summary>
        /// <param name="unavailable">The actual files</param>
        /// <returns> True if the steps should continue, </returns>
        private bool ShowUnavailableDialog(StringBuilder unavailable)
        {
            bool showStepsVisibility = true;

            // No dialog is shown when the list is empty or no message box service is registered,
            // and the run goes on.
            if (unavailable != null && unavailable.Length > 0 && Services.MessageBoxService != null)
            {
                uiDispatcher.Invoke(new Action(() =>
                    {
                        // Only a No answer stops the run; Yes and Cancel both let it continue.
                        if (Services.MessageBoxService.Show(Zenletia.StringResources.Default.UnavailableProjectsNotBeUpgraded + unavailable.ToString() + Zenletia.StringResources.Default.DoYouWishToContinue,
                                                         Zenletia.StringResources.Default.ProjectsNotFound,
                                                         MessageBoxButton.YesNoCancel,
                                                         MessageBoxImage.Asterisk) == MessageBoxResult.No)
                        {
                            showStepsVisibility = false;
                        }


                    }));

            }

            return showStepsVisibility;
        }
        #endregion

        #region OpenVs command
        public RelayCommand<ProjectViewModel> OpenVsSolution { get; private set; }

        /// <summary>
        /// Builds the expected solution file as solution output path, then project output path,
        /// then project name plus ".sln"; for example "out", "App" and "App" give out\App\App.sln.
        /// It returns true only when that file exists.
        /// </summary>
        private bool OpenVisualStudioSolution(ProjectViewModel project, bool openSlnFile)
        {
            bool folderExists = false;

            if (project != null)
            {
                if (Directory.Exists(mainReference.SolutionVM.Solution.OutputPath))
                {
                    string file = Path.Combine(mainReference.SolutionVM.Solution.OutputPath, project.Project.OutputPath);
                    file = Path.Combine(file, project.Name) + ".sln";

                    if (File.Exists(file))
                    {
                        // Process.Start on a file path opens it with the program the shell
                        // associates with .sln files.
                        if (openSlnFile)
                            Process.Start(file);

                        folderExists = true;
                    }
                    else
                    {
                        // Error messages are shown only when actually opening, so the CanExecute
                        // probe stays silent.
                        if (openSlnFile && Services.MessageBoxService != null)
                            Services.MessageBoxService.Show(String.Format(Zenletia.StringResources.Default.FileNotFound_SelectValid, file),
                                    Zenletia.StringResources.Default.FileNotFound,
                                    MessageBoxButton.OK,
                                    MessageBoxImage.Error);
                    }
                }
                else if (openSlnFile && Services.MessageBoxService != null)
                    Services.MessageBoxService.Show(Zenletia.StringResources.Default.ContainingFolderNotExist,
                                            Zenletia.StringResources.Default.FolderNotFound,
                                            MessageBoxButton.OK,
                                            MessageBoxImage.Error);
            }


            return folderExists;
        }
        #endregion

        #region UpgradeProjects command
        public RelayCommand UpgradeProjects { get; private set; }
        /// <summary>
        /// A full upgrade of the selected projects. It starts with Preprocess, and the Upgrade step
        /// is chained from the Preprocess Exit event.
        /// </summary>
        private void UpgradeSelectedProjects()
        {
            // FullUpgrade true also makes InitProgressValues count the included projects toward
            // the upgrade total.
            this.FullUpgrade = true;

            StartProcess(UpgradeStep.Preprocess, false);
        }
        #endregion

        #region UpgradeAll command
        public RelayCommand UpgradeAll { get; private set; }

        /// <summary>
        /// A full upgrade of every project, chained from Preprocess in the same way as
        /// UpgradeSelectedProjects.
        /// </summary>
        private void UpgradeSolution()
        {
            this.FullUpgrade = true;

            StartProcess(UpgradeStep.Preprocess, true);
        }
        #endregion

        /// <summary>
        /// Checks that the output folders can be written, then lists the included projects whose
        /// output folder already holds files and asks whether to overwrite them. It returns false
        /// on a permission failure or on any answer but Yes.
        /// </summary>
        private bool OverwriteOutputFolders(UpgradeStep step)
        {
            if (!CheckDirectoriesWritePermissions(mainReference.SolutionVM.Solution, step))
                return false;

            MessageBoxPlus.Result res = MessageBoxPlus.Result.Yes;
            StringBuilder overwrite = new StringBuilder();
            string outputProjectPath;

            foreach (ProjectViewModel prj in mainReference.SolutionVM.Projects)
            {
                if (prj.Project.IncludeInUpgrade)
                {
                    outputProjectPath = "";
                    // Only relative project output paths are checked; a project with a rooted
                    // output path is never listed.
                    if (!Path.IsPathRooted(prj.OutputPath))
                    {
                        outputProjectPath = Path.Combine(mainReference.SolutionVM.Solution.OutputPath, prj.OutputPath);
                        // Only files directly inside the folder count, so a folder holding just
                        // subfolders is not reported as non-empty.
                        if (Directory.Exists(outputProjectPath) && Directory.GetFiles(outputProjectPath).Length != 0)
                        {
                            // A project without a path is listed by name; otherwise its path is
                            // listed.
                            if (string.IsNullOrEmpty(prj.Path) && !string.IsNullOrEmpty(prj.Name))
                            {
                                overwrite.AppendLine(prj.Name);
                            }
                            else
                            {
                                overwrite.AppendLine(prj.Path);
                            }
                        }
                    }
                }
            }
            // When nothing is listed, no dialog appears and res keeps its initial Yes.
            if (overwrite.Length > 0)

            {
                var msgPlus = mainReference.GetService<IMessageBoxPlusService>();
                uiDispatcher.Invoke(new Action(() =>
                {
                    res = msgPlus.Show(Zenletia.StringResources.Default.ProjectsOutputFolderNotEmpty,
                                       Zenletia.StringResources.Default.OverwriteOutputFolders,
                                       overwrite.ToString(),
                                       Zenletia.StringResources.Default.DoYouWishToContinue, false, false);

                }));
            }
            return (res == MessageBoxPlus.Result.Yes);
        }
        /// <summary>
        /// Checks if there are write permissions for Preprocess, Upgrade and Support directories
        /// </summary>
        /// <param name="upgradeSolution">Solution upgrade associated</param>
        /// <param name="step">Step that will use the directories</param>
        /// <returns>A value indicating whether or not there are write permissions for required directories</returns>
        private bool CheckDirectoriesWritePermissions(VBUpgradeSolution upgradeSolution, UpgradeStep step)
        {
            bool hasPermissions = CheckDirectoryWritePermissions(upgradeSolution.OutputPath);

            if (step == UpgradeStep.Assessment)
            {
                hasPermissions &= CheckDirectoryWritePermissions(Path.Combine(upgradeSolution.OutputPath, "Assessment"));
            }
            else
            {
                hasPermissions &= CheckDirectoryWritePermissions(Path.Combine(upgradeSolution.OutputPath, "Upgraded"));
                hasPermissions &= CheckDirectoryWritePermissions(upgradeSolution.PreprocessPath);
            }

            hasPermissions &= CheckDirectoryWritePermissions(upgradeSolution.SupportPath);

            return hasPermissions;
        }

        /// <summary>
        /// Checks write permission for a directory
        /// </summary>
        /// <param name="folder">Directory</param>
        /// <returns>A value indicating whether that directory has write permissions</returns>
        private bool CheckDirectoryWritePermissions(string folder)
        {
            DirectoryInfo dirInfo = new DirectoryInfo(folder);

            // A directory that does not exist yet counts as writable, since there is nothing to
            // check.
            if (!dirInfo.Exists)
                return true;

            bool hasPermissions = true;
            string errorMessage = "";

            try
            {
                // The ACL is read only to see whether reading it throws; any exception marks the
                // folder as not writable and keeps its message.
                Directory.GetAccessControl(folder).GetAccessRules(true, true, typeof(System.Security.Principal.SecurityIdentifier));
            }
            catch (Exception exc)
            {
                errorMessage = exc.Message;
                hasPermissions = false;
            }

            if (hasPermissions)
            {
                // Second test: scans the ACL rules for the current Windows identity, as
                // CheckWriteAccess does.
                if (!CheckWriteAccess(System.Security.Principal.WindowsIdentity.GetCurrent(), dirInfo))
                {
                    errorMessage = string.Format(Zenletia.StringResources.Default.AccessDenied, folder);
                    hasPermissions = false;
                }

                if (hasPermissions)
                {
                    try
                    {
                        // Final test: creates, writes and deletes a file named "access" in the
                        // folder, catching cases the ACL scan misses.
                        string tempfilename = Path.Combine(folder, "access");
                        using (FileStream fs = new FileStream(tempfilename, FileMode.Create))
                        {
                            using (TextWriter tw = new StreamWriter(fs))
                            {
                                tw.WriteLine("Access File");
                            }
                        }
                        File.Delete(tempfilename);
                    }
                    catch (UnauthorizedAccessException ex)
                    {

                        hasPermissions = false;
                        errorMessage = ex.Message;
                    }
                }
            }

            // The error is shown on the UI thread with the folder and the reason from whichever
            // test failed first.
            if (!hasPermissions && Services.MessageBoxService != null)
            {
                uiDispatcher.Invoke(new Action(() =>
                {
                    Services.MessageBoxService.Show(string.Format(Zenletia.StringResources.Default.ProblemsWritingDirectory, folder, errorMessage),
                                       Zenletia.StringResources.Default.Error,
                                       MessageBoxButton.OK,
                                       MessageBoxImage.Error);
                }));

            }
            return hasPermissions;
        }

        /// <summary>
        /// Decides write access from the directory's explicit and inherited rules that apply to the
        /// user's own SID or to a group the user belongs to. It returns true only when some
        /// matching Allow rule grants all Write bits and no matching Deny rule denies them.
        /// </summary>
        private bool CheckWriteAccess(System.Security.Principal.WindowsIdentity user, DirectoryInfo directory)
        {
            System.Security.Principal.WindowsPrincipal principal = new System.Security.Principal.WindowsPrincipal(user);

            System.Security.AccessControl.AuthorizationRuleCollection rules = directory.GetAccessControl().GetAccessRules(true, true, typeof(System.Security.Principal.SecurityIdentifier));

            bool hasAccess = false;
            bool denyAccess = false;

            foreach (System.Security.AccessControl.FileSystemAccessRule rule in rules.Cast<System.Security.AccessControl.FileSystemAccessRule>())
            {
                if (user.User == rule.IdentityReference || principal.IsInRole((System.Security.Principal.SecurityIdentifier)rule.IdentityReference))
                {
                    if (rule.AccessControlType == System.Security.AccessControl.AccessControlType.Deny)
                    {
                        // All bits of the composite Write right must be present for a rule to
                        // count; a rule covering only some of them is ignored.
                        if ((rule.FileSystemRights & System.Security.AccessControl.FileSystemRights.Write) == System.Security.AccessControl.FileSystemRights.Write)
                        {
                            denyAccess = true;
                            // The first matching Deny ends the scan, since no Allow can outweigh
                            // it.
                            break;
                        }
                    }
                    else if (rule.AccessControlType == System.Security.AccessControl.AccessControlType.Allow)
                    {
                        if ((rule.FileSystemRights & System.Security.AccessControl.FileSystemRights.Write) == System.Security.AccessControl.FileSystemRights.Write)
                        {
                            hasAccess = true;
                        }
                    }
                }
            }

            return hasAccess && !denyAccess;
        }

        #region Instrumentation

        /// <summary>
        /// Sends a "Migration Started" telemetry event with the license state and the run figures,
        /// each turned into a string.
        /// </summary>
        public static void Instrumentation_Start(string Action, int Projects, int LOC, int LOCRemaining, string Target, string VSVersion, string HelpersIntegration, string RAM)
        {
            Dictionary<string, string> myDict = new Dictionary<string, string>();
            myDict.Add("LicenseStatus", VBUMShell.ViewModel.LicenseViewModel.Instance.LicenseCurrentState.ToString());
            myDict.Add("Action", Action);
            myDict.Add("Projects", Projects.ToString());
            myDict.Add("LOC", LOC.ToString());
            myDict.Add("LOCRemaining", LOCRemaining.ToString());
            myDict.Add("Target", Target);
            myDict.Add("VSVersion", VSVersion);
            myDict.Add("HelpersIntegration", HelpersIntegration);
            myDict.Add("RAM", RAM);

            TelemetriaProxy.Instance.ReportEvent("Migration Started", myDict);
        }

        /// <summary>
        /// Gathers the figures for Instrumentation_Start. LOC sums the effective line counts of
        /// included projects, and loc counts those projects; loc is the value sent as Projects.
        /// </summary>
        public void DoInstrumentationStart()
        {
            int LOC = 0;
            int loc = 0;
            Zenletia.VBUMKernel.Enums.UpgradeStep step;

            foreach (TUpgradeProject p in mainReference.SolutionVM.Solution.Projects)
            {
                if (p.IncludeInUpgrade)
                {
                    LOC += p.AllLOCCounts.GetEffectiveLines();
                    loc++;
                }
            }

            step = _processAction; 
            // A Preprocess run that begins a full upgrade is reported as Upgrade, because the
            // whole run includes both steps.
            if (_processAction == Zenletia.VBUMKernel.Enums.UpgradeStep.Preprocess && FullUpgrade)
                step = Zenletia.VBUMKernel.Enums.UpgradeStep.Upgrade; 

            Zenletia.VBUpgrade.NativeMethods.MEMORYSTATUS stat = new Zenletia.VBUpgrade.NativeMethods.MEMORYSTATUS();
            Zenletia.VBUpgrade.NativeMethods.Memory.GlobalMemoryStatus(ref stat);
            // Integer division by 1048576 (2^20) with "Mb" appended; for example 3221225472
            // becomes "3072Mb".
            var phisicalMem = (stat.dwAvailPhys / 1048576) + "Mb";


            Instrumentation_Start(step.ToString(),
                                 loc,
                                 LOC,
                                 LicenseDetails.Instance.RemainingLines,
                                 mainReference.SolutionVM.Solution.TargetLanguage,
                                 mainReference.SolutionVM.CurrentVisualStudioVersion.ToString(),
                                 mainReference.SolutionVM.CurrentHelpersMode.ToString(),
                                 phisicalMem
                                 );
        }

        /// <summary>
        /// Reports the end of a run. A canceled run is sent as an interruption marked "User
        /// Cancelled", a successful one as "Migration Ended", and a failed, uncanceled one sends
        /// nothing here.
        /// </summary>
        public static void Instrumentation_Finished(int locRemaining, string memory, string preProcessProgress, string upgradeProgress, bool canceled, bool migrationFailed)
        {
            if (canceled)
            {
                Instrumentation_Stopped(locRemaining, "User Cancelled", memory, preProcessProgress, upgradeProgress);
            }
            else
            {
                if (!migrationFailed)
                {
                    Dictionary<string, string> myDict = new Dictionary<string, string>();
                    myDict.Add("LOCRemaining", locRemaining.ToString());
                    myDict.Add("RAM", memory);
                    myDict.Add("PreProcessProgress", preProcessProgress);
                    myDict.Add("UpgradeProgress", upgradeProgress);
                    TelemetriaProxy.Instance.ReportEvent("Migration Ended", myDict);
                }
            }
            // The static failure flag is reset after every report, so the next run starts clear.
            UpgradeCommand.WasMigrationFailed = false;
        }

        /// <summary>
        /// Sends a "Migration Interrupted" event with the remaining lines, memory and progress
        /// sums.
        /// </summary>
        public static void Instrumentation_Stopped(int locRemaining, string message, string memory, string preProcessProgress, string upgradeProgress)
        {
            Dictionary<string, string> myDict = new Dictionary<string, string>();
            myDict.Add("LOCRemaining", locRemaining.ToString());
            myDict.Add("RAM", memory);
            myDict.Add("PreProcessProgress", preProcessProgress);
            myDict.Add("UpgradeProgress", upgradeProgress);
            TelemetriaProxy.Instance.ReportEvent("Migration Interrupted", myDict);
        }

        /// <summary>
        /// Sends an exception event. The parser's "couldn't be parsed" message is reworded and sent
        /// only once per process; any other message is sent every time.
        /// </summary>
        public static void Instrumentation_Crash(string Message)
        {
            if (Message == "The preceding line couldn't be parsed.")
            {
                if (parsingErrorsReported)
                    return;
                parsingErrorsReported = true;
                Message = "Parsing errors found in the original software system.";
            }
             TelemetriaProxy.Instance.ReportEvent("Migration Exception", new Dictionary<string, string>() { { "Message", Message } });
        }

        #endregion

        /// <summary>
        /// Passes the optional worker to the converter and returns its assessment data.
        /// </summary>
        public AssessmentData? DoAssessmentFullProcessProject(System.ComponentModel.BackgroundWorker backgroundWorker = null)
        {
            return converter.DoAssessmentFullProcessProject(backgroundWorker);
        }

        /// <summary>
        /// Asks the solution view model to stop, then clears the cancel feedback text.
        /// </summary>
        public void StopUpgrade()
        {
            if (mainReference.SolutionVM != null)
            {
                mainReference.SolutionVM.StopUpgrade();
                mainReference.SolutionVM.ProcessCancelFeedback("");
            }
        }

        public void CleanStatusText()
        {
            if (mainReference.SolutionVM != null)
            {
                mainReference.SolutionVM.ProcessCancelFeedback("");
            }
        }
        /// <summary>
        /// Entry point shared by all commands and the assessment dialog. It checks the solution,
        /// marks the projects to process, asks the user about unavailable projects, needed projects
        /// and non-empty output folders, and only then resets the counters and starts the
        /// converter. Any refusal leaves UpgradingSolution false, so no run is left half started.
        /// </summary>
        public void StartProcess(UpgradeStep step, bool includeAllProjects, BackgroundWorker backgroundWorker = null)
        {
            if ((step != Zenletia.VBUMKernel.Enums.UpgradeStep.Assessment) ||
                (step != Zenletia.VBUMKernel.Enums.UpgradeStep.Default))
            {
                mainReference.SendToTelemetryCustomMaps();
            }

            mainReference.PostUpgradeVM.ClearMigrationSummary();

            // When the user stops at the solution check, a caller's background worker is asked to
            // cancel as well.
            if (!VerifySolutionAnalyzableStatus(mainReference.AdvancedMode, step))
            {
                if (backgroundWorker != null)
                    backgroundWorker.CancelAsync();
                return;
            }

            _processAction = step;

            // The worker is attached to the solution so its cancellation can be checked below and
            // during processing.
            if (backgroundWorker != null)
                mainReference.SolutionVM.Solution.WorkerThread = backgroundWorker;



            mainReference.SolutionVM.Solution.RecountProjectFiles();
            mainReference.SolutionVM.Solution.RefreshStatusOfProjects();

            // A cancel requested during the recount and refresh ends the call before any dialog is
            // shown.
            if (mainReference.SolutionVM.Solution.WorkerThread != null && mainReference.SolutionVM.Solution.WorkerThread.CancellationPending)
            {
                return;
            }

            bool showStepsVisibility = includeAllProjects ? IncludeAllProjectsAndMakeVisible() : IncludeSelectedProjectsInGrid();

            // &= is evaluated in full, so the needed-projects question is asked even after an
            // earlier refusal, but a Cancel there still ends the run.
            if (step != UpgradeStep.Assessment)
                showStepsVisibility &= CheckIfProjectsNeedToBeIncluded();

            // && short-circuits, so the permission and overwrite checks run only when the earlier
            // answers allow the run.
            if (showStepsVisibility && OverwriteOutputFolders(step))
            {
                // Runs after the inclusion flags are set, because the counts it takes depend on
                // them.
                InitProgressValues(_processAction);

                mainReference.SolutionVM.Solution.Cancelled = false;

                // Setting this disables the commands and lets project progress changes reach the
                // counters.
                mainReference.SolutionVM.UpgradingSolution = true;
                ElapsedTime = TimeSpan.FromSeconds(0);

                DoInstrumentationStart();

                if (step != UpgradeStep.Assessment)
                {
                    CallConvertion(step, true);
                }
                else
                {
                    // Clear directory and previous crash information
                    mainReference.SolutionVM.Solution.ClearCrashInformation();
                    // An assessment clears the previous crash information and prepares the
                    // assessment before the converter starts.
                    mainReference.SolutionVM.Solution.InitAssessment(false);
                    CallConvertion(UpgradeStep.Assessment, true);
                }
            }
            else
                mainReference.SolutionVM.UpgradingSolution = false;
        }

        /// <summary>
        /// Includes and marks for preprocessing exactly the selected projects, clearing both flags
        /// on every other project, then reports the selected ones that are unavailable.
        /// </summary>
        private bool IncludeSelectedProjectsInGrid()
        {
            StringBuilder unavailable = new StringBuilder();

            foreach (ProjectViewModel prj in mainReference.SolutionVM.Projects)
            {
                if (prj.IsSelected)
                {
                    if (!prj.Project.Available)
                        unavailable.AppendLine(prj.Path);

                    prj.Project.IncludeInUpgrade = true;
                    prj.Project.PreProcess = true;
                }
                else
                {
                    prj.Project.IncludeInUpgrade = false;
                    prj.Project.PreProcess = false;
                }
            }


            return ShowUnavailableDialog(unavailable);
        }

        /// <summary>
        /// When the solution finds projects that must also be preprocessed, the user chooses on the
        /// UI thread. Yes sets IncludeNeeded (which InitProgressValues reads), No clears it, and
        /// Cancel stops the run.
        /// </summary>
        private bool CheckIfProjectsNeedToBeIncluded()
        {
            bool showStepsVisibility = true;
            if (mainReference.SolutionVM.Solution.IncludeNeededProjectsToPreprocess())
            {
                uiDispatcher.Invoke(new Action(() =>
                    {
                        var result = WindowsServiceInjector.Instance.getMessageBoxPlusService().Show(Zenletia.StringResources.Default.IncludePrjs_MoreToIncBySelection,
                                                        Zenletia.StringResources.Default.IncludePrjs_MoreToInclude,
                                                        mainReference.SolutionVM.Solution.IncludeNeededReport,
                                                        Zenletia.StringResources.Default.IncludePrjs_PreprocessPhase, false, true);

                        if (result == MessageBoxPlus.Result.Yes)
                            mainReference.SolutionVM.Solution.IncludeNeeded = true;
                        else if (result == MessageBoxPlus.Result.No)
                            mainReference.SolutionVM.Solution.IncludeNeeded = false;
                        else if (result == MessageBoxPlus.Result.Cancel)
                            showStepsVisibility = false;

                        // The log records "YES" only for Yes; No and Cancel are both logged as
                        // "NO".
                        Logger.Instance.AddEntry(VBUCLoggingLevel.Cli, "Include needed projects in preprocess "
                                                                        + (result == MessageBoxPlus.Result.Yes ? "YES" : "NO"));
                    }));
            }
            return showStepsVisibility;
        }

        private bool fullUpgrade = false;
        /// <summary>
        /// True for the two upgrade commands, false for assessment and preprocess-only runs. It
        /// decides whether Preprocess chains into Upgrade and whether projects count toward the
        /// upgrade total.
        /// </summary>
        public bool FullUpgrade
        {
            get { return fullUpgrade; }
            set { fullUpgrade = value; }
        }

        /// <summary>
        /// Handles each converter event by type. Exit events finish or chain steps; Error and
        /// Output events write framed log lines and status text; PhaseChange, TimeSpan and License
        /// events update the progress bar, the elapsed time and the license state.
        /// </summary>
        private void converter_UpgradeFeedbackHandler(object sender, UpgradeFeedbackEventArgs e)
        {
            Zenletia.VBUpgrade.NativeMethods.MEMORYSTATUS stat = new Zenletia.VBUpgrade.NativeMethods.MEMORYSTATUS();
            Zenletia.VBUpgrade.NativeMethods.Memory.GlobalMemoryStatus(ref stat);
            // Available memory is taken on every event so the telemetry sent for exits and errors
            // carries the current figure.
            var phisicalMem = (stat.dwAvailPhys / 1048576) + "Mb";

            switch (e.Type)
            {
                case UpgradeFeedbackEventTypes.Exit:
                    mainReference.SolutionVM.Solution.Notifier.SourceFile = string.Empty;
                    // The first half of a full upgrade has ended without cancellation, so the
                    // Upgrade step starts without saving the solution file again.
                    if (FullUpgrade && e.Step == UpgradeStep.Preprocess && !mainReference.SolutionVM.Solution.Cancelled)
                        CallConvertion(Zenletia.VBUMKernel.Enums.UpgradeStep.Upgrade, false);
                    else if (e.Step == Zenletia.VBUMKernel.Enums.UpgradeStep.Upgrade)
                    {
                        if (!mainReference.SolutionVM.Solution.Cancelled)
                        {
                            // Output files are generated only for an uncanceled upgrade, in this
                            // order: solution project, global interfaces project, shared project,
                            // config and .sln files.
                            mainReference.SolutionVM.Solution.GenerateSolutionProjectFile();
                            mainReference.SolutionVM.Solution.GenerateGlobalInterfacesProjectFile();
                            mainReference.SolutionVM.Solution.GenerateShareProjectFile();
                            if (mainReference.SolutionVM.Solution.GenerateConfigFile())
                                ProcessUpgradeFeedback(e.Level, Zenletia.StringResources.Default.GeneratingConfiguration);

                            if (mainReference.SolutionVM.Solution.GenerateSlnFiles(false))
                                ProcessUpgradeFeedback(e.Level, Zenletia.StringResources.Default.GeneratingSLN);

                            ProcessUpgradeFeedback(e.Level, String.Format(Zenletia.StringResources.Default.TotalElapsed, ElapsedTime.ToString()));

                            ProcessUpgradeFeedback(e.Level, Zenletia.StringResources.Default.UpgradeEnded);
                        }
                        mainReference.SolutionVM.SetProgressVisible(false);
                        mainReference.SolutionVM.SetStatusText(String.Format(Zenletia.StringResources.Default.TotalElapsed, ElapsedTime.ToString()));

                        // we show the information directly on the grid, instead of showing it inmediately on a message box.
                        if (mainReference.SolutionVM.Solution.ShowCrashInformation(false))
                            ProcessUpgradeFeedback(e.Level, mainReference.SolutionVM.Solution.CollectCrashInformation());

                        // Every project in the grid must have the Upgraded status, including
                        // projects outside this run, for the summary to be enabled and the
                        // post-upgrade view selected.
                        bool allprojectsUpgraded = true;
                        mainReference.SolutionVM.UpgradingSolution = false;

                        foreach (ProjectViewModel prj in mainReference.SolutionVM.Projects)
                        {
                            allprojectsUpgraded &= (prj.Status == ItemStatus.Upgraded);
                        }


                        if (allprojectsUpgraded)
                        {
                            MigrationSummaryGenerator.DefaultInstance.Enabled = true;
                            mainReference.PostUpgradeVM.Select();
                        }

                        // The phase result and the saved solution reflect the outcome even when
                        // some projects failed.
                        mainReference.PhasesVM.ConfirmUpgrade(allprojectsUpgraded);
                        mainReference.SolutionVM.SaveDisplayedSolution(mainReference.SolutionVM.Solution.GetSolutionSavePath());

                        Zenletia.VBUpgrade.Utils.RemoveTempSupportCode();
                        Instrumentation_Finished(LicenseDetails.Instance.RemainingLines, phisicalMem, _preprocessProgress.ToString(), _upgradeProgress.ToString(), mainReference.SolutionVM.Solution.Cancelled, UpgradeCommand.WasMigrationFailed);

                        Focus();

                    }
                    else if (e.Step == Zenletia.VBUMKernel.Enums.UpgradeStep.Preprocess && !FullUpgrade)
                    {
                        ProcessUpgradeFeedback(e.Level, String.Format(Zenletia.StringResources.Default.TotalElapsed, ElapsedTime.ToString()));
                        ProcessUpgradeFeedback(e.Level, Zenletia.StringResources.Default.PreprocessEnded);
                        mainReference.SolutionVM.SetStatusText("");
                        mainReference.SolutionVM.SetProgressVisible(false);
                        // we show the information directly on the grid, instead of showing it inmediately on a message box.
                        if (mainReference.SolutionVM.Solution.ShowCrashInformation(false))
                            ProcessUpgradeFeedback(e.Level, mainReference.SolutionVM.Solution.CollectCrashInformation());

                        mainReference.SolutionVM.UpgradingSolution = false;

                        Instrumentation_Finished(LicenseDetails.Instance.RemainingLines, phisicalMem, _preprocessProgress.ToString(), _upgradeProgress.ToString(), mainReference.SolutionVM.Solution.Cancelled, UpgradeCommand.WasMigrationFailed);

                        Focus();
                    }
                    else if (e.Step == Zenletia.VBUMKernel.Enums.UpgradeStep.Assessment)
                    {
                        mainReference.SolutionVM.UpgradingSolution = false;

                        Focus();

                    } 

                    // A message carried by the Exit event replaces any status text set above.
                    if (!string.IsNullOrEmpty(e.Message))
                    {
                        mainReference.SolutionVM.SetStatusText(e.Message);
                    }

                    break;
                case UpgradeFeedbackEventTypes.Error:
                    // Unless the run was canceled, the error is written as a block framed by
                    // "#########" lines, with the project name and message length. Telemetry gets
                    // an interruption either way.
                    if (!string.IsNullOrEmpty(e.Message))
                    {
                        string message = e.Message;

                        if (!mainReference.SolutionVM.Solution.Cancelled)
                        {
                            ProcessUpgradeFeedback(e.Level, string.Empty);
                            ProcessUpgradeFeedback(e.Level, "######### " + String.Format(Zenletia.StringResources.Default.ErrorProcessingProject, e.ProjectName));
                            ProcessUpgradeFeedback(e.Level, message);
                            ProcessUpgradeFeedback(e.Level, "ErrorLength: " + message.Length);
                            ProcessUpgradeFeedback(e.Level, "#########");
                            mainReference.SolutionVM.SetStatusText(message);
                        }

                        Instrumentation_Stopped(LicenseDetails.Instance.RemainingLines, message, phisicalMem, _preprocessProgress.ToString(), _upgradeProgress.ToString());
                    }
                    else
                    {
                        Instrumentation_Stopped(LicenseDetails.Instance.RemainingLines, "Unknown Error", phisicalMem, _preprocessProgress.ToString(), _upgradeProgress.ToString());
                    }
                    break;
                case UpgradeFeedbackEventTypes.Output:
                    // The first output of a run starts with a blank gap, the current date and
                    // time, and a separator line.
                    if (e.Count == 0)
                    {
                        ProcessUpgradeFeedback(e.Level, "\n\n");
                        ProcessUpgradeFeedback(e.Level, DateTime.Now.ToLongDateString() + " " + DateTime.Now.ToLongTimeString());
                        ProcessUpgradeFeedback(e.Level, "+++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++ ");
                        ProcessUpgradeFeedback(e.Level, "\n");
                    }
                    ProcessUpgradeFeedback(e.Level, e.Message);

                    // The status bar is rebuilt only when the notifier's current project reports
                    // changed progress; the project path is shown, or its name when it has no
                    // path.
                    if (mainReference.SolutionVM.Solution.Notifier.Project != null && mainReference.SolutionVM.Solution.Notifier.Project.ProgressChanged)
                    {
                        string prj = mainReference.SolutionVM.Solution.Notifier.Project.Path;
                        if (string.IsNullOrEmpty(prj))
                        {
                            prj = mainReference.SolutionVM.Solution.Notifier.Project.Name;
                        }
                        string progressByTask = string.Empty;
                        string progressBarMsg = string.Empty;
                        TUpgradeProject prjCore = mainReference.SolutionVM.Solution.Notifier.Project;

                        if (e.Step.Equals(UpgradeStep.Preprocess) && prjCore is DRARIFENProject)
                        {
                            // The task number shown is the one in progress, so with 1 of 3 done
                            // the arguments are 2 and 3; once all are done it shows 3 and 3 rather
                            // than 4.
                            if (_selectionPreprocessed == _selectionCountToPreprocess)
                                progressByTask = String.Format(Zenletia.StringResources.Default.TaskStatusBarMsg, _selectionPreprocessed, _selectionCountToPreprocess);
                            else
                                progressByTask = String.Format(Zenletia.StringResources.Default.TaskStatusBarMsg, _selectionPreprocessed + 1, _selectionCountToPreprocess);

                            string progress = String.Format("{0:0}", prjCore.PreprocessProgress);
                            progressBarMsg = String.Format(Zenletia.StringResources.Default.PreprocessingStatusBarMsg, prj, progress, progressByTask);
                        }
                        else if (e.Step.Equals(UpgradeStep.Upgrade))
                        {
                            if (_selectionUpgraded == _selectionCountToUpgrade)
                                progressByTask = String.Format(Zenletia.StringResources.Default.TaskStatusBarMsg, _selectionUpgraded, _selectionCountToUpgrade);
                            else
                                progressByTask = String.Format(Zenletia.StringResources.Default.TaskStatusBarMsg, _selectionUpgraded + 1, _selectionCountToUpgrade);

                            string progress = String.Format("{0:0}", prjCore.UpgradeProgress);
                            progressBarMsg = String.Format(Zenletia.StringResources.Default.UpgradingStatusBarMsg, prj, progress, progressByTask);
                        }
                        else if (e.Step.Equals(UpgradeStep.Assessment))
                        {
                            progressBarMsg = String.Format(Zenletia.StringResources.Default.AssessmentStatusBarMsg, prj);
                        }

                        mainReference.SolutionVM.SetStatusText(progressBarMsg);
                        // Cleared so the same progress is not reformatted on every following
                        // output line.
                        prjCore.ProgressChanged = false;
                    }
                    break;
                case UpgradeFeedbackEventTypes.PhaseChange:
                    if (!string.IsNullOrEmpty(e.Message))
                    {
                        // Any phase change that carries a message moves the progress bar one step.
                        mainReference.SolutionVM.SetProgressStepUp();
                    }
                    break;
                case UpgradeFeedbackEventTypes.TimeSpan:
                    // The message holds seconds as text, parsed with the current culture and added
                    // to the elapsed time; text that is not a number throws here.
                    ElapsedTime = ElapsedTime.Add(TimeSpan.FromSeconds(Convert.ToDouble(e.Message)));
                    break;
                case UpgradeFeedbackEventTypes.License:
                    LicenseDetails.Instance.RefreshStatus(false);
                    break;
            }
        }

        /// <summary>
        /// Process feedback for log files and related components
        /// </summary>
        /// <param name="feedback">Message</param>
        private void ProcessUpgradeFeedback(VBUCLoggingLevel level, string feedback)
        {
            mainReference.SolutionVM.SetStatusText(feedback);
            Logger.Instance.AddEntry(level, feedback);
        }

        /// <summary>
        /// Focus does nothing until a view is assigned.
        /// </summary>
        public UserControl View { get; set; }
    }
}
