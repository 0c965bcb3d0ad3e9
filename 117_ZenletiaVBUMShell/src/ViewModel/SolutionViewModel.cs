/*
 * Runs the shell's solution workspace: it opens, creates, saves and closes an upgrade solution,
 * mirrors the solution's project models into ProjectViewModel collections, and exposes commands
 * whose CanExecute checks mostly depend on SolutionOpenedPassive. Long jobs (line recount, warning
 * update, reference analysis, folder tree build, new-solution scan, cancellation) each run on
 * their own BackgroundWorker, and four of them hand themselves to Solution.WorkerThread while they
 * run. Progress and status go through small helpers that forward to MainViewModel.
 * SetMainReference must run on the UI thread before anything else, because it supplies both the
 * main view model and the dispatcher used to marshal collection events and dialogs. The Current*
 * selection properties cascade: target language resets the framework, Visual Studio version
 * rebuilds the framework choices, and framework rebuilds the helper modes, while loadingSolution
 * keeps those setters from writing back during OpenSolution.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows;
using System.Windows.Threading;
using Zenletia.VBUMKernel.Enums;
using Zenletia.VBUMKernel.Interfaces;
using Zenletia.VBUMKernel.SolutionManagement;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Command;
using VBUpgradeSolution = Zenletia.VBUMShell.SolutionManagement.VBUpgradeSolution;

namespace Zenletia.VBUMShell.ViewModel
{
	public partial class SolutionViewModel : ViewModelBase
	{
		/// <summary>
		/// Set once by SetMainReference. Every progress and status helper checks it for null, so
		/// calls made before that have no effect.
		/// </summary>
		private MainViewModel mainReference;
		/// <summary>
		/// Captured in SetMainReference. Handlers compare it with Dispatcher.CurrentDispatcher to
		/// decide whether they must re-run themselves on the UI thread.
		/// </summary>
		private Dispatcher uiDispatcher;
		private VBUpgrade.UserSettings userSettings;
		/// <summary>
		/// Amount added to the progress value by each SetProgressStepUp. ResetProgress computes it
		/// as (maximum - minimum) / steps.
		/// </summary>
		private float _progressStep;
		private VBUpgradeSolution _solution;
		public const string SolutionNamePropertyName = "SolutionName";
		public const string UpgradingSolutionPropertyName = "UpgradingSolution";
		private bool _upgradingSolution;
		/// <summary>
		/// True while OpenSolution copies settings out of a loaded solution. The helpers-mode,
		/// Visual Studio and framework setters and LoadNetFrameworkVersions test it so they do not
		/// write those values back.
		/// </summary>
		private bool loadingSolution;
		public const string SolutionOpenedPropertyName = "SolutionOpened";
		private bool _solutionOpened;
		public const string ShowAllUpgradeOptionsPropertyName = "ShowAllUpgradeOptions";
		public const string ShowUpgradeOptionsInUsePropertyName = "ShowUpgradeOptionsInUse";
		public const string SolutionPathPropertyName = "SolutionPath";
		/// <summary>
		/// Root of the folder tree. It is built off the UI thread by
		/// backgroundWorkerPopulateFolderTree_DoWork and wrapped in a MainFolderViewModel when that
		/// worker completes.
		/// </summary>
		private IODirectory directoryRoot;
		public const string FolderRootPropertyName = "FolderRoot";
		private MainFolderViewModel _folderRoot;
		/// <summary>
		/// Counts calls to SuccededStoppingUpgrade and, together with ready, carries state from one
		/// call to the next.
		/// </summary>
		private int numTry;
		/// <summary>
		/// Last answer of SuccededStoppingUpgrade. It is kept between calls rather than recomputed
		/// from scratch.
		/// </summary>
		private bool ready;
		private const string ProjectsPropertyName = "Projects";
		private ObservableCollection<ProjectViewModel> _projects;
		public const string CurrentTargetLanguagePropertyName = "CurrentTargetLanguage";
		private TargetLanguage _currentTargetLanguage;
		public const string CurrentHelpersModePropertyName = "CurrentHelpersMode";
		private HelpersIntegrationMode _currentHelpersMode;
		public const string CurrentLoggingLevelPropertyName = "CurrentLoggingLevel";
		private VBUCLoggingLevel _currentLoggingLevel;
		public const string CurrentVisualStudioVersionPropertyName = "CurrentVisualStudioVersion";
		private VisualStudioVersion _currentVSVersion;
		public const string CurrentNETFrameworkPropertyName = "CurrentNETFrameworkVersion";
		private DotNETFrameworkVersion _currentNETFrameworkVersion;

		/// <summary>
		/// The option descriptors are created once and re-added whenever a list is rebuilt, so each
		/// reload puts the same instances back into the bound collections.
		/// </summary>
		private readonly NETFrameworkVersionInfo dotNETFramework47 = new NETFrameworkVersionInfo() { NETFrameworkVersion = DotNETFrameworkVersion.NETFramework47, ImageSource = "Resources/Microsoft-NET-Framework-45-32x32.png" };
		private readonly NETFrameworkVersionInfo dotNETFramework472 = new NETFrameworkVersionInfo() { NETFrameworkVersion = DotNETFrameworkVersion.NETFramework472, ImageSource = "Resources/Microsoft-NET-Framework-45-32x32.png" };
		private readonly NETFrameworkVersionInfo dotNETFramework48 = new NETFrameworkVersionInfo() { NETFrameworkVersion = DotNETFrameworkVersion.NETFramework48, ImageSource = "Resources/Microsoft-NET-Framework-45-32x32.png" };
		private readonly NETFrameworkVersionInfo dotNET6 = new NETFrameworkVersionInfo() { NETFrameworkVersion = DotNETFrameworkVersion.NET6, ImageSource = "Resources/Microsoft-NET-32x32.png" };
		private readonly NETFrameworkVersionInfo dotNET8 = new NETFrameworkVersionInfo() { NETFrameworkVersion = DotNETFrameworkVersion.NET8, ImageSource = "Resources/Microsoft-NET-32x32.png" };
		private readonly NETFrameworkVersionInfo dotNET9 = new NETFrameworkVersionInfo() { NETFrameworkVersion = DotNETFrameworkVersion.NET9, ImageSource = "Resources/Microsoft-NET-32x32.png" };
		/// <summary>
		/// Helper-mode descriptors. LoadHelpersIntegrationModes chooses which of these three are
		/// offered for the current framework.
		/// </summary>
		private readonly HelpersIntegrationModeInfo helpersSourceCode = new HelpersIntegrationModeInfo() { Name = StringResources.Commands.SourceCode, HelpersMode = HelpersIntegrationMode.SourceCode, ImageSource = "Resources/SourceCode32x32.png" };
		private readonly HelpersIntegrationModeInfo helpersBinary = new HelpersIntegrationModeInfo() { Name = StringResources.Commands.Binary, HelpersMode = HelpersIntegrationMode.Binary, ImageSource = "Resources/BinarySimple32x32.png" };
		private readonly HelpersIntegrationModeInfo helpersNugets = new HelpersIntegrationModeInfo() { Name = StringResources.Commands.Nugets, HelpersMode = HelpersIntegrationMode.Nugets, ImageSource = "Resources/Nugets32x32.png" };
		/// <summary>
		/// Visual Studio descriptors. LoadVisualStudioVersions adds them only once.
		/// </summary>
		private readonly VisualStudioVersionInfo visualStudio2017 = new VisualStudioVersionInfo() { Name = "2017", VisualStudioVersion = VisualStudioVersion.VS2017, ImageSource = "Resources/VS2017-32x32.png" };
		private readonly VisualStudioVersionInfo visualStudio2019 = new VisualStudioVersionInfo() { Name = "2019", VisualStudioVersion = VisualStudioVersion.VS2019, ImageSource = "Resources/VS2019-32x32.png" };
		private readonly VisualStudioVersionInfo visualStudio2022 = new VisualStudioVersionInfo() { Name = "2022", VisualStudioVersion = VisualStudioVersion.VS2022, ImageSource = "Resources/VS2019-32x32.png" };
		private readonly TargetLanguageInfo languageCsharp = new TargetLanguageInfo() { Name = "CSharp", TargetLanguage = TargetLanguage.CSharp, ImageSource = "Resources/VSProjectCSCodefile16.png" };
		private readonly TargetLanguageInfo languageVisualBasic = new TargetLanguageInfo() { Name = "Visual Basic", TargetLanguage = TargetLanguage.VisualBasic, ImageSource = "Resources/VSProjectVBCodefile16.png" };
		/// <summary>
		/// Logging-level descriptors. LoggingLevels is filled with them in the constructor and is
		/// not rebuilt anywhere in this class.
		/// </summary>
		private readonly LoggingLevelInfo logLevelDebug = new LoggingLevelInfo() { Name = "Debug", ToolTip = "Logs detailed output, including warnings and errors.", Level = VBUCLoggingLevel.Debug };
		private readonly LoggingLevelInfo logLevelInfo = new LoggingLevelInfo() { Name = "Info", ToolTip = "Logs basic output, including warnings and errors.", Level = VBUCLoggingLevel.Info };
		private readonly LoggingLevelInfo logLevelWarning = new LoggingLevelInfo() { Name = "Warning", ToolTip = "Logs warnings and errors.", Level = VBUCLoggingLevel.Warning };
		private readonly LoggingLevelInfo logLevelError = new LoggingLevelInfo() { Name = "Error", ToolTip = "Logs only errors.", Level = VBUCLoggingLevel.Error };

		private string _solutionName = string.Empty;
		/// <summary>
		/// Each job has its own BackgroundWorker. A BackgroundWorker refuses RunWorkerAsync while
		/// it is still busy, so the same job cannot overlap itself.
		/// </summary>
		private BackgroundWorker backgroundWorkerRecountLines = new BackgroundWorker();
		private BackgroundWorker backgroundWorkerUpdateWarnings = new BackgroundWorker();
		private BackgroundWorker backgroundWorkerCancel = new BackgroundWorker();
		private BackgroundWorker backgroundWorkerAnalyzeReferences = new BackgroundWorker();
		private BackgroundWorker backgroundWorkerPopulateFolderTree = new BackgroundWorker();
		private BackgroundWorker backgroundWorkerNew = new BackgroundWorker();
		private bool _showAllUpgradeOptions = true;
		private string _solutionPath = string.Empty;
		private System.Timers.Timer timer1 = new System.Timers.Timer();
		/// <summary>
		/// Column last passed to SortProjectsBy. It becomes empty after the same column is chosen
		/// twice in a row, and Direction reads it.
		/// </summary>
		private string _last_ordered_by = "";

		/// <summary>
		/// Registers commands and worker handlers before any command can fire. It then fills the
		/// target language, helper mode and logging lists and picks C#, source-code helpers and
		/// Debug as defaults. Because SetMainReference has not run yet, the SetProgressVisible call
		/// here does nothing.
		/// </summary>
		public SolutionViewModel()
		{
			userSettings = VBUpgrade.UserSettings.Instance;
			_solutionOpened = false;
			RegisterCommands();
			RegisterWorkers();
			SetProgressVisible(true);
			VisualStudioVersions = new ObservableCollection<VisualStudioVersionInfo>();
			NETFrameworkVersions = new ObservableCollection<NETFrameworkVersionInfo>();
			TargetLanguages = new ObservableCollection<TargetLanguageInfo>();
			TargetLanguages.Add(languageCsharp);
			TargetLanguages.Add(languageVisualBasic);
			HelpersIntegrationModes = new ObservableCollection<HelpersIntegrationModeInfo>();
			HelpersIntegrationModes.Add(helpersSourceCode);
			HelpersIntegrationModes.Add(helpersBinary);
			HelpersIntegrationModes.Add(helpersNugets);
			LoggingLevels = new ObservableCollection<LoggingLevelInfo>();
			LoggingLevels.Add(logLevelDebug);
			LoggingLevels.Add(logLevelInfo);
			LoggingLevels.Add(logLevelWarning);
			LoggingLevels.Add(logLevelError);
			CurrentTargetLanguage = TargetLanguage.CSharp;
			CurrentHelpersMode = HelpersIntegrationMode.SourceCode;
			CurrentLoggingLevel = VBUCLoggingLevel.Debug;
		}

		/// <summary>
		/// Must be called on the UI thread. The dispatcher captured here is the one later used to
		/// marshal project-collection events, AddToRecentFiles, StopUpgrade's dialogs and Focus.
		/// </summary>
		public void SetMainReference(MainViewModel main)
		{
			mainReference = main;
			uiDispatcher = Dispatcher.CurrentDispatcher;
		}

		/// <summary>
		/// The Set* helpers from here down forward to MainViewModel and do nothing while
		/// mainReference is null.
		/// </summary>
		public void SetStatusText(string text)
		{
			if (mainReference != null)
			{
				mainReference.StatusText = text;
			}
		}

		public void SetStatusTextVisibility(bool value)
		{
			if (mainReference != null)
			{
				mainReference.StatusTextVisibility = value;
			}
		}

		public void SetProgressVisible(bool value)
		{
			if (mainReference != null)
			{
				mainReference.ProgressVisible = value;
			}
		}

		private void SetProgressValue(float value)
		{
			if (mainReference != null)
			{
				mainReference.ProgressValue = value;
			}
		}

		private void SetProgressMinimum(float value)
		{
			if (mainReference != null)
			{
				mainReference.ProgressMinimum = value;
			}
		}

		private void SetProgressMaximum(float value)
		{
			if (mainReference != null)
			{
				mainReference.ProgressMaximum = value;
			}
		}

		/// <summary>
		/// Rescales the bar and starts it at the minimum. Example: ResetProgress(0, 1000, 500)
		/// gives a step of (1000 - 0) / 500 = 2, so 500 calls to SetProgressStepUp fill the bar.
		/// While mainReference is null nothing happens, and the step is not updated either.
		/// </summary>
		public void ResetProgress(float minimum, float maximum, float steps)
		{
			if (mainReference != null)
			{
				SetProgressMinimum(minimum);
				SetProgressMaximum(maximum);
				_progressStep = (maximum - minimum) / steps;
				SetProgressValue(minimum);
				SetProgressVisible(true);
			}
		}

		private void SetProgressStep(float value)
		{
			_progressStep = value;
		}

		/// <summary>
		/// Adds _progressStep to the value MainViewModel currently holds. Both the start value and
		/// the step size therefore come from the last ResetProgress. Worker ProgressChanged
		/// handlers call it.
		/// </summary>
		public void SetProgressStepUp()
		{
			if (mainReference != null)
			{
				SetProgressValue(mainReference.ProgressValue + _progressStep);
			}
		}

		/// <summary>
		/// Swapping the solution moves the CollectionChanged and CollectionCleared subscriptions
		/// from the old project list to the new one, so only the current solution's list drives the
		/// Projects view models. Assigning null just detaches the old list.
		/// </summary>
		public VBUpgradeSolution Solution
		{
			get { return _solution; }
			set
			{
				if (_solution != null)
				{
					_solution.Projects.CollectionChanged -= ProjectModels_CollectionChanged;
					_solution.Projects.CollectionCleared -= ProjectModels_CollectionCleared;
				}
				_solution = value;
				if (_solution != null)
				{
					_solution.Projects.CollectionChanged += ProjectModels_CollectionChanged;
					_solution.Projects.CollectionCleared += ProjectModels_CollectionCleared;
				}
				RaisePropertyChanged("Solution");
			}
		}

		public RelayCommand<string> Open { get; private set; }
		public RelayCommand Close { get; private set; }
		public RelayCommand New { get; private set; }
		public RelayCommand Stop { get; private set; }
		public RelayCommand Save { get; private set; }
		public RelayCommand AnalyzeReferences { get; private set; }
		public RelayCommand EditProperties { get; private set; }
		public RelayCommand AddProject { get; private set; }
		public RelayCommand AddVB6Project { get; private set; }
		public RelayCommand AddAspProject { get; private set; }
		public RelayCommand RemoveProject { get; private set; }
		public RelayCommand<string> SaveAs { get; private set; }
		public RelayCommand OpenSourceProject { get; private set; }
		public RelayCommand<RoutedPropertyChangedEventArgs<object>> SelectedFolderChangedCommand { get; private set; }
		public RelayCommand<string> SortBy { get; private set; }
		public RelayCommand SetTypeInferenceFullScopeDefault { get; private set; }
		public RelayCommand SetTypeInferenceFullScope { get; private set; }
		public RelayCommand SetTypeInferenceLocalScope { get; private set; }
		public RelayCommand SetTypeInferenceDisabled { get; private set; }
		public RelayCommand OpenPreprocessPath { get; private set; }
		public RelayCommand OpenOutputPath { get; private set; }
		public RelayCommand OpenUpgradeReport { get; private set; }
		public RelayCommand OpenUpgradeLog { get; private set; }
		public RelayCommand<TargetLanguageInfo> SetTargetLanguageCommand { get; private set; }
		public RelayCommand<VisualStudioVersionInfo> SetVSInfoCommand { get; private set; }
		public RelayCommand<HelpersIntegrationModeInfo> SetHelpersModeCommand { get; private set; }
		public RelayCommand<LoggingLevelInfo> SetLoggingLevelCommand { get; private set; }
		public RelayCommand<NETFrameworkVersionInfo> SetTargetFrameworkModeCommand { get; private set; }
		public RelayCommand<RecentFile> OpenRecentFileCommand { get; private set; }
		public RelayCommand GenerateMainSlnFile { get; private set; }

		/// <summary>
		/// Also raises SolutionWindowTitle, because that title is derived from this name.
		/// </summary>
		public string SolutionName
		{
			get { return _solutionName; }
			set
			{
				if (_solutionName == value)
				{
					return;
				}
				_solutionName = value;
				RaisePropertyChanged(SolutionNamePropertyName);
				RaisePropertyChanged("SolutionWindowTitle");
			}
		}

		/// <summary>
		/// Example: the name "Billing" gives "Billing - " followed by the Windows Forms product
		/// name. An empty name gives the product name alone.
		/// </summary>
		public string SolutionWindowTitle
		{
			get
			{
				if (SolutionName.Length > 0)
				{
					return SolutionName + " - " + System.Windows.Forms.Application.ProductName;
				}
				return System.Windows.Forms.Application.ProductName;
			}
		}

		public ObservableCollection<VisualStudioVersionInfo> VisualStudioVersions { get; set; }
		public ObservableCollection<TargetLanguageInfo> TargetLanguages { get; set; }
		public ObservableCollection<NETFrameworkVersionInfo> NETFrameworkVersions { get; set; }
		public ObservableCollection<HelpersIntegrationModeInfo> HelpersIntegrationModes { get; set; }
		public ObservableCollection<LoggingLevelInfo> LoggingLevels { get; set; }

		/// <summary>
		/// The three Visual Studio entries are added only while the list is empty, so repeated
		/// calls do not duplicate them. The current version is then taken from the open solution,
		/// which cascades into the framework list through the CurrentVisualStudioVersion setter.
		/// </summary>
		public void LoadVisualStudioVersions()
		{
			if (VisualStudioVersions.Count == 0)
			{
				VisualStudioVersions.Add(visualStudio2017);
				VisualStudioVersions.Add(visualStudio2019);
				VisualStudioVersions.Add(visualStudio2022);
			}
			if (Solution != null)
			{
				CurrentVisualStudioVersion = Solution.VsVersion;
			}
		}

		/// <summary>
		/// Rebuilds the framework choices for the current Visual Studio version. VS2017 offers 4.7
		/// only and defaults to it. VS2019 offers 4.7, 4.7.2 and 4.8 and defaults to 4.8. VS2022
		/// adds .NET 6, 8 and 9 and defaults to .NET 6. Any other version leaves the list empty,
		/// with 4.8 as the default.
		/// </summary>
		public void LoadNetFrameworkVersions()
		{
			NETFrameworkVersions.Clear();
			DotNETFrameworkVersion defaultVersion = DotNETFrameworkVersion.NETFramework48;
			switch (CurrentVisualStudioVersion)
			{
				case VisualStudioVersion.VS2017:
					NETFrameworkVersions.Add(dotNETFramework47);
					defaultVersion = DotNETFrameworkVersion.NETFramework47;
					break;
				case VisualStudioVersion.VS2019:
				case VisualStudioVersion.VS2022:
					NETFrameworkVersions.Add(dotNETFramework47);
					NETFrameworkVersions.Add(dotNETFramework472);
					NETFrameworkVersions.Add(dotNETFramework48);
					if (CurrentVisualStudioVersion == VisualStudioVersion.VS2022)
					{
						NETFrameworkVersions.Add(dotNET6);
						NETFrameworkVersions.Add(dotNET8);
						NETFrameworkVersions.Add(dotNET9);
						defaultVersion = DotNETFrameworkVersion.NET6;
					}
					else
					{
						defaultVersion = DotNETFrameworkVersion.NETFramework48;
					}
					break;
			}
			// The solution's stored framework wins when it is known and differs from the current
			// choice. Otherwise the default is applied, except during OpenSolution, where
			// loadingSolution keeps the current value.
			if (Solution != null && CurrentNETFrameworkVersion != Solution.NETFrameworkVersion && Solution.NETFrameworkVersion != DotNETFrameworkVersion.Unknown)
			{
				CurrentNETFrameworkVersion = Solution.NETFrameworkVersion;
			}
			else if (!loadingSolution)
			{
				CurrentNETFrameworkVersion = defaultVersion;
			}
			// Raised even when the value did not change, so bound selectors re-sync with the
			// freshly rebuilt list.
			RaisePropertyChanged(CurrentNETFrameworkPropertyName);
		}

		/// <summary>
		/// Rebuilds the helper choices for the current framework. 4.7 offers source code and
		/// binary, 4.7.2 and 4.8 offer all three, and .NET 6, 8 and 9 offer source code and NuGet.
		/// An Unknown framework leaves the list empty and the mode untouched.
		/// </summary>
		public void LoadHelpersIntegrationModes()
		{
			HelpersIntegrationModes.Clear();
			switch (_currentNETFrameworkVersion)
			{
				case DotNETFrameworkVersion.NETFramework47:
					HelpersIntegrationModes.Add(helpersSourceCode);
					HelpersIntegrationModes.Add(helpersBinary);
					// 4.7 has no NuGet entry, so a NuGet selection falls back to source code. The
					// early return skips the notification at the end because the setter has
					// already raised it.
					if (CurrentHelpersMode == HelpersIntegrationMode.Nugets)
					{
						CurrentHelpersMode = HelpersIntegrationMode.SourceCode;
						return;
					}
					break;
				case DotNETFrameworkVersion.NETFramework472:
				case DotNETFrameworkVersion.NETFramework48:
					HelpersIntegrationModes.Add(helpersSourceCode);
					HelpersIntegrationModes.Add(helpersBinary);
					HelpersIntegrationModes.Add(helpersNugets);
					if (CurrentHelpersMode == HelpersIntegrationMode.Nugets)
					{
						CurrentHelpersMode = HelpersIntegrationMode.SourceCode;
					}
					break;
				case DotNETFrameworkVersion.NET6:
				case DotNETFrameworkVersion.NET8:
				case DotNETFrameworkVersion.NET9:
					HelpersIntegrationModes.Add(helpersSourceCode);
					HelpersIntegrationModes.Add(helpersNugets);
					// For the .NET targets the mode is always reset to source code, whatever was
					// chosen before.
					CurrentHelpersMode = HelpersIntegrationMode.SourceCode;
					break;
			}
			RaisePropertyChanged(CurrentHelpersModePropertyName);
		}

		/// <summary>
		/// Restores the fixed two-language list and re-raises CurrentTargetLanguage so a bound
		/// selector finds its item again.
		/// </summary>
		public void LoadTargetLanguages()
		{
			TargetLanguages.Clear();
			TargetLanguages.Add(languageCsharp);
			TargetLanguages.Add(languageVisualBasic);
			RaisePropertyChanged(CurrentTargetLanguagePropertyName);
		}

		/// <summary>
		/// Wires each worker once, from the constructor. The ProgressChanged handlers advance the
		/// shared progress bar; for the references worker, the report's UserState string also
		/// becomes the status text.
		/// </summary>
		private void RegisterWorkers()
		{
			backgroundWorkerRecountLines.WorkerReportsProgress = true;
			backgroundWorkerRecountLines.ProgressChanged += (s, e) => SetProgressStepUp();
			backgroundWorkerRecountLines.DoWork += backgroundWorkerRecountLines_DoWork;
			backgroundWorkerRecountLines.RunWorkerCompleted += backgroundWorkerRecountLines_RunWorkerCompleted;

			backgroundWorkerUpdateWarnings.WorkerReportsProgress = true;
			backgroundWorkerUpdateWarnings.ProgressChanged += (s, e) => SetProgressStepUp();
			backgroundWorkerUpdateWarnings.DoWork += backgroundWorkerUpdateWarnings_DoWork;
			backgroundWorkerUpdateWarnings.RunWorkerCompleted += backgroundWorkerUpdateWarnings_RunWorkerCompleted;

			backgroundWorkerCancel.WorkerReportsProgress = true;
			backgroundWorkerCancel.ProgressChanged += backgroundWorkerCancel_ProgressChanged;
			backgroundWorkerCancel.DoWork += backgroundWorkerCancel_DoWork;
			backgroundWorkerCancel.RunWorkerCompleted += backgroundWorkerCancel_RunWorkerCompleted;

			backgroundWorkerAnalyzeReferences.WorkerReportsProgress = true;
			backgroundWorkerAnalyzeReferences.DoWork += backgroundWorkerAnalyzeReferences_DoWork;
			backgroundWorkerAnalyzeReferences.RunWorkerCompleted += backgroundWorkerAnalyzeReferences_RunWorkerCompleted;
			backgroundWorkerAnalyzeReferences.ProgressChanged += (s, e) =>
			{
				SetProgressStepUp();
				SetStatusText(e.UserState as string);
			};

			// The folder tree job reports no progress. Only its completion handler publishes the
			// result.
			backgroundWorkerPopulateFolderTree.WorkerReportsProgress = false;
			backgroundWorkerPopulateFolderTree.DoWork += backgroundWorkerPopulateFolderTree_DoWork;
			backgroundWorkerPopulateFolderTree.RunWorkerCompleted += backgroundWorkerPopulateFolderTree_RunWorkerCompleted;

			backgroundWorkerNew.WorkerReportsProgress = true;
			backgroundWorkerNew.DoWork += backgroundWorkerNew_DoWork;
			backgroundWorkerNew.RunWorkerCompleted += backgroundWorkerNew_RunWorkerCompleted;
		}

		/// <summary>
		/// Feeds SolutionOpenedPassive and the Stop command's CanExecute.
		/// </summary>
		public bool UpgradingSolution
		{
			get { return _upgradingSolution; }
			set
			{
				if (_upgradingSolution == value)
				{
					return;
				}
				_upgradingSolution = value;
				RaisePropertyChanged(UpgradingSolutionPropertyName);
			}
		}

		public bool SolutionOpened
		{
			get { return _solutionOpened; }
			set
			{
				if (_solutionOpened == value)
				{
					return;
				}
				_solutionOpened = value;
				RaisePropertyChanged(SolutionOpenedPropertyName);
			}
		}

		/// <summary>
		/// Also raises ShowUpgradeOptionsInUse, which is the negation of this value, so both
		/// bindings stay consistent.
		/// </summary>
		public bool ShowAllUpgradeOptions
		{
			get { return _showAllUpgradeOptions; }
			set
			{
				if (_showAllUpgradeOptions == value)
				{
					return;
				}
				_showAllUpgradeOptions = value;
				RaisePropertyChanged(ShowAllUpgradeOptionsPropertyName);
				RaisePropertyChanged(ShowUpgradeOptionsInUsePropertyName);
			}
		}

		/// <summary>
		/// Writing true here sets ShowAllUpgradeOptions to false, and writing false sets it to
		/// true.
		/// </summary>
		public bool ShowUpgradeOptionsInUse
		{
			get { return !ShowAllUpgradeOptions; }
			set { ShowAllUpgradeOptions = !value; }
		}

		public string SolutionPath
		{
			get { return _solutionPath; }
			set
			{
				if (_solutionPath == value)
				{
					return;
				}
				_solutionPath = value;
				RaisePropertyChanged(SolutionPathPropertyName);
			}
		}

		/// <summary>
		/// Open and New are allowed whenever no upgrade is running, even with no solution open.
		/// Stop needs an open solution with an upgrade running. Nearly everything else is gated on
		/// SolutionOpenedPassive, and the per-project actions also need at least one selected
		/// project.
		/// </summary>
		private void RegisterCommands()
		{
			Open = new RelayCommand<string>(x => OpenSolution(x), x => !UpgradingSolution);
			Close = new RelayCommand(() => CloseSolution(), () => SolutionOpenedPassive);
			New = new RelayCommand(() => NewSolution(), () => !UpgradingSolution);
			Stop = new RelayCommand(() => StopUpgrade(), () => SolutionOpened && UpgradingSolution);
			Save = new RelayCommand(() => SaveSolution(), () => SolutionOpenedPassive);
			SaveAs = new RelayCommand<string>(x => SaveSolutionAs(x), x => SolutionOpenedPassive);
			AnalyzeReferences = new RelayCommand(() => AnalyzeReferencesSolution(), () => SolutionOpenedPassive);
			EditProperties = new RelayCommand(() => EditPropertiesSolution(), () => SolutionOpenedPassive);
			AddProject = new RelayCommand(() => AddVB6ProjectToSolution(), () => SolutionOpenedPassive);
			AddAspProject = new RelayCommand(() => AddAspProjectToSolution(), () => SolutionOpenedPassive);
			AddVB6Project = new RelayCommand(() => AddVB6ProjectToSolution(), () => SolutionOpenedPassive);
			RemoveProject = new RelayCommand(() => RemoveSelectedProjectsFromSolution(), () => SolutionOpenedPassive && SelectionCount > 0);
			OpenSourceProject = new RelayCommand(() => OpenSourceProjectOfSolution(), () => SolutionOpenedPassive && SelectionCount > 0);
			SelectedFolderChangedCommand = new RelayCommand<RoutedPropertyChangedEventArgs<object>>(args => SelectedFolderChanged(args));
			SortBy = new RelayCommand<string>(x => SortProjectsBy(x), x => SolutionOpenedPassive);
			SetTypeInferenceFullScopeDefault = new RelayCommand(() => SetTypeInferenceFullScopeToProjects(), () => SolutionOpenedPassive);
			SetTypeInferenceFullScope = new RelayCommand(() => SetTypeInferenceFullScopeToProjects(), () => SolutionOpenedPassive);
			SetTypeInferenceLocalScope = new RelayCommand(() => SetTypeInferenceLocalScopeToProjects(), () => SolutionOpenedPassive);
			SetTypeInferenceDisabled = new RelayCommand(() => SetTypeInferenceDisabledToProjects(), () => SolutionOpenedPassive);
			// The output and preprocess folder commands also need the folder to exist on disk, so
			// their CanExecute touches the file system each time commands are re-queried.
			OpenPreprocessPath = new RelayCommand(() => OpenDir(Solution.PreprocessPath),
				() => SolutionOpenedPassive && Solution != null && Directory.Exists(Solution.PreprocessPath));
			OpenOutputPath = new RelayCommand(() => OpenDir(Solution.OutputPath),
				() => SolutionOpenedPassive && Solution != null && Directory.Exists(Solution.OutputPath));
			OpenUpgradeReport = new RelayCommand(() => OpenUpgradeReports(), () => EnableUpgradeReportCmd());
			// The log command is enabled only when the logger's file exists.
			OpenUpgradeLog = new RelayCommand(() => Logger.Instance.OpenLogInWindow(),
				() => SolutionOpenedPassive && File.Exists(Logger.Instance.GetLogLocation()));
			// The selector commands only assign the Current* properties. Each setter then carries
			// the value into the solution and cascades to the dependent lists.
			SetTargetLanguageCommand = new RelayCommand<TargetLanguageInfo>(lan => CurrentTargetLanguage = lan.TargetLanguage, x => SolutionOpenedPassive);
			SetHelpersModeCommand = new RelayCommand<HelpersIntegrationModeInfo>(mode => CurrentHelpersMode = mode.HelpersMode, x => SolutionOpenedPassive);
			SetVSInfoCommand = new RelayCommand<VisualStudioVersionInfo>(vsver => CurrentVisualStudioVersion = vsver.VisualStudioVersion, x => SolutionOpenedPassive);
			SetLoggingLevelCommand = new RelayCommand<LoggingLevelInfo>(lvl => CurrentLoggingLevel = lvl.Level, x => SolutionOpenedPassive);
			SetTargetFrameworkModeCommand = new RelayCommand<NETFrameworkVersionInfo>(targetFramework => CurrentNETFrameworkVersion = targetFramework.NETFrameworkVersion, x => SolutionOpenedPassive);
			RegisterComponent = new RelayCommand<ProjectViewModel>(itemRef => RegisterBinary(itemRef));
			OpenVB6Project = new RelayCommand<ProjectViewModel>(itemRef => OpenVb6Project(itemRef));
			GenerateMainSlnFile = new RelayCommand(() => CreateMainSlnFile(), () => SolutionOpenedPassive);
		}

		/// <summary>
		/// An existing file is opened through the Open command of the locator's solution view
		/// model. A missing file triggers a Yes/No prompt, and Yes removes it from the
		/// recent-solutions list.
		/// </summary>
		private void OpenRecentFile(RecentFile file)
		{
			if (File.Exists(file.FullPath))
			{
				ViewModelLocator.MainStatic.SolutionVM.Open.Execute(file.FullPath);
				return;
			}
			if (MessageBox.Show(string.Format("The file {0} does not exist. Do you want to remove from the Recent List Solutions?", file.FullPath),
				"File does not exist", MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
			{
				ViewModelLocator.MainStatic.RecentSolutionFiles.Remove(file.FullPath);
			}
		}

		/// <summary>
		/// True only when the solution is idle, something is selected, and at least one selected
		/// project already has its report on disk. The report path is Solution.OutputPath plus the
		/// project's OutputPath plus either "_ConversionReport.htm" for a TASPProject or the
		/// project file name followed by "_UpgradeReport.htm". Example: "Billing.vbp" gives
		/// "Billing_UpgradeReport.htm".
		/// </summary>
		private bool EnableUpgradeReportCmd()
		{
			bool enabled = SolutionOpenedPassive && SelectionCount > 0;
			if (enabled)
			{
				enabled = false;
				string reportPath = string.Empty;
				foreach (ProjectViewModel project in Projects)
				{
					if (project.IsSelected)
					{
						reportPath = Path.Combine(Solution.OutputPath, project.OutputPath);
						if (project.Project is TASPProject)
						{
							reportPath = Path.Combine(reportPath, "_ConversionReport.htm");
						}
						else
						{
							reportPath = Path.Combine(reportPath, Path.GetFileNameWithoutExtension(project.Path) + "_UpgradeReport.htm");
						}
						if (File.Exists(reportPath))
						{
							enabled = true;
							// One existing report is enough, so the scan stops at the first.
							break;
						}
					}
				}
			}
			return enabled;
		}

		/// <summary>
		/// Hands the folder to the shell through Process.Start. Any exception is caught and
		/// discarded, so a failed launch shows nothing.
		/// </summary>
		private void OpenDir(string path)
		{
			try
			{
				Process.Start(path);
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Uses the same path rule as EnableUpgradeReportCmd for every selected project. Each
		/// existing report is opened with its associated program, a launch failure is logged, and
		/// each missing report produces its own message box.
		/// </summary>
		private void OpenUpgradeReports()
		{
			string reportPath = string.Empty;
			foreach (ProjectViewModel project in Projects)
			{
				if (project.IsSelected)
				{
					reportPath = Path.Combine(Solution.OutputPath, project.OutputPath);
					if (project.Project is TASPProject)
					{
						reportPath = Path.Combine(reportPath, "_ConversionReport.htm");
					}
					else
					{
						reportPath = Path.Combine(reportPath, Path.GetFileNameWithoutExtension(project.Path) + "_UpgradeReport.htm");
					}
					if (File.Exists(reportPath))
					{
						try
						{
							Process.Start(reportPath);
						}
						catch (Exception ex)
						{
							Logger.Instance.AddEntry(VBUCLoggingLevel.Exception, "EXCEPTION: could not open upgrade report (" + ex.Message + ")");
						}
						continue;
					}
					Services.MessageBoxService.Show(StringResources.Default.UpgradeReportNotExist_AutoCreation, StringResources.Default.ReportNotFound, MessageBoxButton.OK, MessageBoxImage.Exclamation);
				}
			}
		}

		/// <summary>
		/// The usual command guard: a solution is open and no upgrade is in progress.
		/// </summary>
		public bool SolutionOpenedPassive
		{
			get { return SolutionOpened && !UpgradingSolution; }
		}

		/// <summary>
		/// These three helpers set one TypeInference value on every project view model. Each change
		/// marks the solution dirty through OnProjectTypeInferenceChange.
		/// </summary>
		private void SetTypeInferenceFullScopeToProjects()
		{
			foreach (ProjectViewModel project in _projects)
			{
				project.TypeInference = TypeInferenceEnum.FullScope;
			}
		}

		private void SetTypeInferenceLocalScopeToProjects()
		{
			foreach (ProjectViewModel project in _projects)
			{
				project.TypeInference = TypeInferenceEnum.LocalScope;
			}
		}

		private void SetTypeInferenceDisabledToProjects()
		{
			foreach (ProjectViewModel project in _projects)
			{
				project.TypeInference = TypeInferenceEnum.Disabled;
			}
		}

		/// <summary>
		/// Reports the missing-files result to the open-solution phase and hands the user's saved
		/// command list to the solution. It then starts reference analysis with auto-resolve on
		/// and, alongside it, the folder tree rebuild. RunWorkerAsync throws when either worker is
		/// still busy; that exception lands in the catch below and is only logged.
		/// </summary>
		private void AnalyzeReferencesSolution()
		{
			try
			{
				if (Solution != null)
				{
					if (!Solution.AllFilesFound(true))
					{
						mainReference.PhasesVM.OpenSolutionPhase.OpenSolutionFailed();
						string message = StringResources.Commands.CurrentSolutionCannotBeProcessed;
						string caption = StringResources.Commands.Error + " - " + StringResources.Commands.MissingFiles;
						string details = Solution.GetMissingFileInformation();
						string extra = "";
						MessageBoxExtra.Show(message, caption, details, extra, null);
					}
					else
					{
						mainReference.PhasesVM.OpenSolutionPhase.OpenSolutionSucceeded();
					}
					Solution.CommandGroupList = TUser.Instance.GetSaveCommandList();
					backgroundWorkerAnalyzeReferences.RunWorkerAsync(true);
					Solution.RefreshStatusOfProjects();
					backgroundWorkerPopulateFolderTree.RunWorkerAsync();
				}
			}
			catch (Exception ex)
			{
				Logger.Instance.AddEntry(VBUCLoggingLevel.Exception, "Exception analyzing solution: " + ex.Message);
			}
		}

		/// <summary>
		/// Runs off the UI thread. It sizes the bar to 500 steps of 2 on a 0–1000 scale and hands
		/// this worker to Solution.WorkerThread. It then refreshes with the passed flag, clears all
		/// selections, orders the projects topologically, recomputes warnings and reloads the
		/// upgrade options list.
		/// </summary>
		private void backgroundWorkerAnalyzeReferences_DoWork(object sender, DoWorkEventArgs e)
		{
			SetStatusTextVisibility(true);
			ResetProgress(0f, 1000f, 500f);
			Solution.WorkerThread = backgroundWorkerAnalyzeReferences;
			// The argument is the boolean given to RunWorkerAsync, read back through its string
			// form, for example "True".
			bool autoResolve = Convert.ToBoolean(e.Argument.ToString());
			Solution.Refresh(autoResolve);
			foreach (ProjectViewModel project in mainReference.SolutionVM.Projects)
			{
				project.IsSelected = false;
			}
			// A null project list only adds an alert to the log, and the rest of the job still
			// runs.
			if (Solution.Projects != null)
			{
				Solution.Projects.TopologicalSort();
			}
			else
			{
				Logger.Instance.AddEntry(VBUCLoggingLevel.Alert, "ProjectList is null, topological sort was not made");
			}
			Solution.UpdateWarnings(true);
			mainReference.UpgradeOptionsVM.FeatureSummaryVM.LoadUpgradeOptionsList(mainReference.SolutionVM.ShowAllUpgradeOptions);
		}

		/// <summary>
		/// Raised after DoWork ends, including when DoWork threw. It checks the line count against
		/// the license, releases WorkerThread, hides status and progress, re-evaluates the
		/// references phase and refreshes project status.
		/// </summary>
		private void backgroundWorkerAnalyzeReferences_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			CheckValidMaxLinesPerSolution();
			Solution.WorkerThread = null;
			SetStatusText(string.Empty);
			SetProgressVisible(false);
			SetStatusTextVisibility(false);
			mainReference.PhasesVM.ReferencesPhase.ConfirmResolutionOfReferences();
			Solution.RefreshStatusOfProjects();
		}

		/// <summary>
		/// Builds a tree of the folders that hold projects, under a root named after the source
		/// folder. Example: the project path "Apps\Billing\Billing.vbp" gives the segments "Apps"
		/// and "Billing"; "Apps" is created under the root and "Billing" under it. Existing nodes
		/// are found by name, so projects that share folders share nodes.
		/// </summary>
		private void backgroundWorkerPopulateFolderTree_DoWork(object sender, DoWorkEventArgs e)
		{
			directoryRoot = new IODirectory();
			directoryRoot.Name = Path.GetDirectoryName(Solution.SourcePath);
			foreach (TUpgradeProject project in Solution.Projects)
			{
				if (string.IsNullOrEmpty(project.Path))
				{
					continue;
				}
				string projectDirectory = Path.GetDirectoryName(project.Path);
				// A path with no directory part, such as "Billing.vbp", is used whole as the
				// folder.
				if (string.IsNullOrEmpty(projectDirectory) && !string.IsNullOrEmpty(project.Path))
				{
					projectDirectory = project.Path;
				}
				if (string.IsNullOrEmpty(projectDirectory))
				{
					continue;
				}
				List<string> folders = new List<string>(projectDirectory.Split(Path.DirectorySeparatorChar));
				if (folders.Count > 0)
				{
					string currentPath = "";
					IODirectory parent = directoryRoot;
					foreach (string folder in folders)
					{
						// currentPath accumulates the segments, each followed by a separator, for
						// example "Apps\" and then "Apps\Billing\".
						currentPath = currentPath + folder + Path.DirectorySeparatorChar;
						IODirectory child = parent.Directories.Find(d => d.Name == folder);
						if (child == null)
						{
							child = new IODirectory();
							child.Name = currentPath;
							string name = currentPath;
							try
							{
								string separator = Path.DirectorySeparatorChar.ToString();
								// Drops the trailing separator and keeps only the last segment.
								// Example: "Apps\Billing\" becomes "Apps\Billing", whose last
								// separator is at index 4, and Substring(5, 12 - 1 - 4) yields
								// "Billing". The node name therefore matches the segment that Find
								// compares against above.
								if (name.EndsWith(separator))
								{
									name = name.Remove(name.Length - 1);
									if (name.Contains(separator))
									{
										int index = name.LastIndexOf(Path.DirectorySeparatorChar);
										if (index + 1 < name.Length)
										{
											name = name.Substring(index + 1, name.Length - 1 - index);
										}
									}
								}
							}
							catch
							{
							}
							child.Name = name;
							parent.Directories.Add(child);
						}
						if (parent != null)
						{
							parent = child;
						}
					}
				}
			}
		}

		/// <summary>
		/// BackgroundWorker raises this on the thread that started the worker, which is the UI
		/// thread when it was started from there. The tree view model is created and published
		/// here, and the first top-level folder is expanded.
		/// </summary>
		private void backgroundWorkerPopulateFolderTree_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			FolderRoot = new MainFolderViewModel(directoryRoot);
			if (FolderRoot.FirstDirectories.Count > 0)
			{
				FolderRoot.FirstDirectories[0].IsExpanded = true;
			}
		}

		public MainFolderViewModel FolderRoot
		{
			get { return _folderRoot; }
			set
			{
				if (_folderRoot == value)
				{
					return;
				}
				_folderRoot = value;
				RaisePropertyChanged(FolderRootPropertyName);
			}
		}

		/// <summary>
		/// Prefills the shared new/edit dialog from the solution, and on OK writes back the source
		/// folder, name and include folders. The output path changes only when the dialog value is
		/// non-empty and differs ignoring case; project status is then refreshed. Warnings are
		/// rebuilt whenever the dialog reports changed include folders.
		/// </summary>
		private void EditPropertiesSolution()
		{
			if (Solution != null)
			{
				INewSolutionDialogService dialog = mainReference.GetService<INewSolutionDialogService>();
				if (dialog == null)
				{
					return;
				}
				dialog.SourceFolder = Solution.SourcePath;
				dialog.SolutionName = Solution.Name;
				dialog.IncludeFolderList = Solution.IncludeFolders;
				dialog.OutputPath = Solution.OutputPath;
				if (dialog.Show() == true)
				{
					Solution.SourcePath = dialog.SourceFolder;
					Solution.Name = dialog.SolutionName;
					SolutionName = Solution.Name;
					Solution.IncludeFolders = dialog.IncludeFolderList;
					if (!Solution.OutputPath.Equals(dialog.OutputPath, StringComparison.OrdinalIgnoreCase) && !string.IsNullOrEmpty(dialog.OutputPath))
					{
						Solution.OutputPath = dialog.OutputPath;
						Solution.RefreshStatusOfProjects();
					}
				}
				if (dialog.IncludeFoldersChanged)
				{
					UpdateWarnings(true);
				}
			}
		}

		/// <summary>
		/// Asks for a .vbp file. The file must lie under SourcePath (a case-insensitive containment
		/// test) and must not already be in the solution. The addition goes through TUser as a new
		/// command group, using the path relative to SourcePath. Returns false for a rejected file
		/// and true otherwise, including when the dialog is cancelled.
		/// </summary>
		private bool AddVB6ProjectToSolution()
		{
			IFileOpenDialogService dialog = mainReference.GetService<IFileOpenDialogService>();
			if (dialog == null)
			{
				return false;
			}
			dialog.Title = StringResources.Default.SelectTheVB6Project;
			dialog.Filter = StringResources.Default.VbpFileFilter;
			if (dialog.ShowDialog() == true)
			{
				string fileName = dialog.FileResult;
				if (fileName.IndexOf(Solution.SourcePath, StringComparison.OrdinalIgnoreCase) < 0)
				{
					Services.MessageBoxService.Show(string.Format(StringResources.Default.VbpPath_ProjectPath, fileName, Solution.SourcePath),
						StringResources.Default.ProjectNotInSourcePath, MessageBoxButton.OK, MessageBoxImage.Hand);
					return false;
				}
				// Example: SourcePath "D:\Src\" and the file "D:\Src\Apps\Billing.vbp" give
				// "Apps\Billing.vbp".
				string relativePath = fileName.Replace(Solution.SourcePath, "");
				if (Solution.Projects.GetProjectFromPath(relativePath) != null)
				{
					Services.MessageBoxService.Show(StringResources.Default.ProjectAlreadyExistsInSolution, StringResources.Default.DuplicateProject, MessageBoxButton.OK, MessageBoxImage.Hand);
					return false;
				}
				TUser.Instance.NewCommandGroup(StringResources.Commands.AddVb6Project, false);
				TUser.Instance.Compute(ActionType.AddProject, relativePath, relativePath);
			}
			// The license line limit is rechecked after every dialog outcome that is not a
			// rejection.
			CheckValidMaxLinesPerSolution();
			return true;
		}

		/// <summary>
		/// Asks for a folder under SourcePath, starting the browser there when it exists. The
		/// folder is refused if it lies inside an existing ASP project or has no .asp file anywhere
		/// beneath it. Otherwise it is added through TUser as a new command group, using its
		/// relative path.
		/// </summary>
		private bool AddAspProjectToSolution()
		{
			IFolderBrowserDialogService dialog = mainReference.GetService<IFolderBrowserDialogService>();
			if (dialog == null)
			{
				return false;
			}
			dialog.ShowNewFolderButton = false;
			dialog.Description = StringResources.Default.AspProject_RootSelection;
			if (Directory.Exists(Solution.SourcePath))
			{
				dialog.SelectedPath = Solution.SourcePath;
			}
			if (dialog.ShowDialog() == true)
			{
				string selectedPath = dialog.SelectedPath;
				if (selectedPath.IndexOf(Solution.SourcePath, StringComparison.OrdinalIgnoreCase) < 0)
				{
					Services.MessageBoxService.Show(string.Format(StringResources.Default.VbpPath_ProjectPath, selectedPath, Solution.SourcePath),
						StringResources.Default.ProjectNotInSourcePath, MessageBoxButton.OK, MessageBoxImage.Hand);
					return false;
				}
				string relativePath = selectedPath.Replace(Solution.SourcePath, "");
				foreach (TUpgradeProject project in Solution.Projects)
				{
					// Containment is a case-insensitive prefix match on the relative path. For
					// example, an existing ASP project at "Web" blocks "web\Admin".
					if (project is TASPProject && relativePath.Length >= project.Path.Length
						&& project.Path.ToLower() == relativePath.Substring(0, project.Path.Length).ToLower())
					{
						Services.MessageBoxService.Show(string.Format(StringResources.Default.AspProject_FolderAlreadyIncluded, relativePath, project.Path),
							StringResources.Default.AddingSubfolderOfExistingProject, MessageBoxButton.OK, MessageBoxImage.Exclamation);
						return false;
					}
				}
				DirectoryInfo directory = new DirectoryInfo(selectedPath);
				if (directory.GetFiles("*.asp", SearchOption.AllDirectories).Length == 0)
				{
					Services.MessageBoxService.Show(StringResources.Default.NoAspFilesFound_SelectValidFolder, StringResources.Default.NoAspFilesFound, MessageBoxButton.OK, MessageBoxImage.Exclamation);
					return false;
				}
				TUser.Instance.NewCommandGroup(StringResources.Commands.AddAspProject, false);
				TUser.Instance.Compute(ActionType.AddProject, relativePath, relativePath);
			}
			CheckValidMaxLinesPerSolution();
			return true;
		}

		/// <summary>
		/// Collects the projects that are selected and also visible under the current folder
		/// filter, so hidden selections are left alone. All removals share one TUser command group,
		/// named singular or plural by count.
		/// </summary>
		private void RemoveSelectedProjectsFromSolution()
		{
			try
			{
				List<string> paths = new List<string>();
				foreach (ProjectViewModel project in Projects)
				{
					if (project.IsSelected && project.IsVisible)
					{
						paths.Add(project.Path);
					}
				}
				TUser.Instance.NewCommandGroup(paths.Count > 1 ? StringResources.Default.RemoveProjects : StringResources.Default.RemoveProject, false);
				foreach (string path in paths)
				{
					TUser.Instance.Compute(ActionType.RemoveProject, path, "Solution");
				}
				// An empty group is discarded. Otherwise the commands recorded for each removed
				// project are dropped, the license line count is rechecked, projects are re-sorted
				// topologically and shared files are reorganized. The folder tree is rebuilt in
				// either case.
				if (TUser.Instance.CurrentCommandGroup.Commands.Count == 0)
				{
					TUser.Instance.RemoveCurrentCommandGroup();
				}
				else
				{
					foreach (ICommand command in TUser.Instance.CurrentCommandGroup.Commands)
					{
						if (command is TSolutionCommand && command.Action == ActionType.RemoveProject)
						{
							TUser.Instance.RemoveCommandsOfProject(command.Info);
						}
					}
					CheckValidMaxLinesPerSolution();
					Solution.Projects.TopologicalSort();
					Solution.OrganizeSharedFiles();
				}
				backgroundWorkerPopulateFolderTree.RunWorkerAsync();
			}
			catch (Exception ex)
			{
				Logger.Instance.AddEntry(VBUCLoggingLevel.Exception, "Error removing selected project: " + ex.Message);
			}
		}

		/// <summary>
		/// Opens Explorer for each visible selected project. The project path combined with
		/// SourcePath is tried as a folder first and then its parent, which covers paths that point
		/// at a project file. A single message is shown at the end if any folder was missing.
		/// </summary>
		private void OpenSourceProjectOfSolution()
		{
			if (Solution != null)
			{
				bool folderMissing = false;
				foreach (ProjectViewModel project in Projects)
				{
					if (project.IsSelected && project.IsVisible)
					{
						string folder = Path.Combine(Solution.SourcePath, project.Path);
						if (!Directory.Exists(folder))
						{
							folder = Path.GetDirectoryName(folder);
						}
						if (Directory.Exists(folder))
						{
							Process.Start("explorer.exe", folder);
						}
						else
						{
							folderMissing = true;
						}
					}
				}
				if (folderMissing)
				{
					Services.MessageBoxService.Show(StringResources.Default.ContainingFolderNotExist, StringResources.Default.FolderNotFound, MessageBoxButton.OK, MessageBoxImage.Hand);
				}
			}
		}

		/// <summary>
		/// Filters the project grid by the chosen tree node. Choosing a node with no parent shows
		/// every project. Otherwise a relative path is rebuilt from the node's ancestors, leaving
		/// out the parentless top node, and a project stays visible when its path starts with that
		/// path, ignoring case. Example: top, "Apps", "Billing" yields "Apps\Billing".
		/// </summary>
		private void SelectedFolderChanged(RoutedPropertyChangedEventArgs<object> args)
		{
			if (Solution != null && args.NewValue != null)
			{
				// The tree's items must be DirectoryViewModel instances; any other type throws
				// InvalidCastException here.
				DirectoryViewModel selected = (DirectoryViewModel)args.NewValue;
				if (selected.Parent == null)
				{
					foreach (ProjectViewModel project in Projects)
					{
						project.IsVisible = true;
					}
				}
				else
				{
					string folderPath = selected.Name;
					for (DirectoryViewModel parent = selected.Parent; parent != null; parent = parent.Parent)
					{
						if (parent.Parent != null)
						{
							folderPath = Path.Combine(parent.Name, folderPath);
						}
					}
					foreach (ProjectViewModel project in Projects)
					{
						project.IsVisible = project.Path.StartsWith(folderPath, StringComparison.InvariantCultureIgnoreCase);
					}
				}
			}
		}

		/// <summary>
		/// A named solution is saved in place to SolutionPath. An unnamed one goes through
		/// SaveSolutionAs with an empty name, which prompts for a name. A successful save is
		/// announced in the status bar and the log.
		/// </summary>
		private bool SaveSolution()
		{
			bool saved = false;
			string path = "";
			if (Solution != null)
			{
				if (!string.IsNullOrEmpty(Solution.Name))
				{
					path = Solution.SolutionPath;
					saved = SaveDisplayedSolution(path);
				}
				else
				{
					saved = SaveSolutionAs("");
				}
			}
			if (saved)
			{
				SetStatusTextVisibility(true);
				SetStatusText(string.Format(StringResources.Default.Saved, path));
				Logger.Instance.AddEntry(VBUCLoggingLevel.Message, "Solution " + path + " saved.");
			}
			return saved;
		}

		/// <summary>
		/// Reached on the UI thread through SaveDisplayedSolution, because it changes the
		/// recent-files list.
		/// </summary>
		private void AddToRecentFiles()
		{
			RecentFilesViewModel.Instance.AddRecentSolution(Solution.SolutionPath);
		}

		/// <summary>
		/// The solution takes its name from the target file, so "Billing.VBCSln" names it
		/// "Billing". Before writing, the current upgrade option and the two phase states are
		/// copied in as integers so a later OpenSolution can restore them. On success the source
		/// folder, recent list and user settings are updated; on failure the solution's own error
		/// text is shown.
		/// </summary>
		public bool SaveDisplayedSolution(string targetPath)
		{
			bool saved = false;
			string name = Path.GetFileNameWithoutExtension(targetPath);
			if (Solution != null)
			{
				Solution.Name = name;
				SolutionName = Solution.Name;
				Solution.UpgradeOption = mainReference.UpgradeOptionsVM.CurrentUpgradeOption;
				Solution.PhasesUpgrade = (int)mainReference.PhasesVM.UpgradePhase.CurrentState;
				Solution.PhasesUpgradeOptions = (int)mainReference.PhasesVM.UpgradeOptionsPhase.CurrentState;
				if (Solution.Save(targetPath))
				{
					userSettings.LastOpenSolutionDir = Solution.SourcePath;
					// Marshals to the UI thread when called from another thread. Invoke waits
					// until the recent list has been updated.
					if (Dispatcher.CurrentDispatcher != uiDispatcher)
					{
						uiDispatcher.Invoke(new Action(AddToRecentFiles));
					}
					else
					{
						AddToRecentFiles();
					}
					userSettings.Save();
					saved = true;
				}
				else
				{
					Services.MessageBoxService.Show(Solution.SaveErrorMsg, StringResources.Default.SaveError, MessageBoxButton.OK, MessageBoxImage.Hand);
				}
			}
			return saved;
		}

		public bool SaveSolutionAs(string filename)
		{
			string path = string.Empty;
			if (!string.IsNullOrEmpty(filename))
			{
				path = filename;
			}
			try
			{
				if (Solution == null)
				{
					Services.MessageBoxService.Show(StringResources.Default.NotUpgradePrjOpenedOrCreated, StringResources.Default.Error, MessageBoxButton.OK, MessageBoxImage.Hand);
					return false;
				}
				if (string.IsNullOrEmpty(path))
				{
					IInputDialogService input = mainReference.GetService<IInputDialogService>();
					if (input != null)
					{
						if (input.ShowDialog(StringResources.Default.EnterSolutionName, StringResources.Default.SaveAs_WithDots) == true)
						{
							Solution.Name = input.Value;
							SolutionName = Solution.Name;
							path = Path.Combine(Solution.SourcePath, Solution.Name);
						}
						else
						{
							return false;
						}
					}
				}
				path = Path.Combine(Solution.SourcePath, Solution.Name);
				// Adds the extension when it is missing, so "Billing" becomes "Billing.VBCSln".
				// The comparison is case-sensitive.
				if (!path.EndsWith(".VBCSln"))
				{
					path += ".VBCSln";
				}
				// When the file already exists, the user confirms. Yes saves. No restarts Save As
				// with an empty name so another name can be entered, and that repeats until a
				// save, a failed save or a cancelled prompt.
				MessageBoxResult answer = MessageBoxResult.Yes;
				if (File.Exists(path))
				{
					answer = Services.MessageBoxService.Show(path + StringResources.Default.AlreadyExists, StringResources.Default.SaveAs, MessageBoxButton.YesNo, MessageBoxImage.Exclamation);
				}
				if (answer == MessageBoxResult.Yes || answer == MessageBoxResult.OK)
				{
					if (Solution.Save(path))
					{
						SetStatusText(string.Format(StringResources.Default.SaveAs_Solution, path));
						return true;
					}
					Services.MessageBoxService.Show(Solution.SaveErrorMsg, StringResources.Default.SaveError, MessageBoxButton.OK, MessageBoxImage.Hand);
					return false;
				}
				return SaveSolutionAs(string.Empty);
			}
			catch (Exception ex)
			{
				Logger.Instance.AddEntry(VBUCLoggingLevel.Exception, "Exception trying to save.  " + ex.Message);
				Services.MessageBoxService.Show(string.Format(StringResources.Default.ErrorSavingSolution, ex.Message), StringResources.Default.SolutionNotSaved, MessageBoxButton.OK, MessageBoxImage.Hand);
				return false;
			}
		}

		/// <summary>
		/// Returns whether the caller may discard the current solution. With no solution, or a
		/// clean one, it returns true. For a dirty one: Yes saves and returns the save result, No
		/// returns true without saving, and Cancel or closing the box returns false.
		/// </summary>
		public bool SaveCurrentSolution()
		{
			if (Solution != null && Solution.IsDirty)
			{
				MessageBoxResult answer = Services.MessageBoxService.Show(
					string.Format(StringResources.Default.SaveChangesTo, (!string.IsNullOrEmpty(Solution.Name) ? Solution.Name : StringResources.Default.Untitled) + ".VBCSln?"),
					StringResources.Default.Save, MessageBoxButton.YesNoCancel, MessageBoxImage.Question);
				if (answer == MessageBoxResult.Yes)
				{
					return SaveSolution();
				}
				if (answer == MessageBoxResult.No)
				{
					return true;
				}
				return false;
			}
			return true;
		}

		/// <summary>
		/// Closes the current solution first and stops if the user cancels. After the dialog, the
		/// bar is sized from the number of .vbp files under the source folder: 10 files give 10 * 3
		/// + 4 = 34 steps of 100000 / 34, about 2941 each. The solution is created with an empty
		/// name, registered with TUser, filled from the dialog and given the default language,
		/// helpers and logging level; the scan then continues on backgroundWorkerNew.
		/// </summary>
		private void NewSolution()
		{
			if (!CloseSolution())
			{
				return;
			}
			mainReference.ProgressVM.Progress = 0f;
			INewSolutionDialogService dialog = mainReference.GetService<INewSolutionDialogService>();
			if (dialog == null)
			{
				return;
			}
			dialog.ExistingSolution = false;
			if (dialog.Show() == true)
			{
				try
				{
					SetStatusText(StringResources.Default.CreatingNewUpgradeSolution);
					ResetProgress(0f, 1000f, 1000f);
					DirectoryInfo sourceDirectory = new DirectoryInfo(dialog.SourceFolder);
					int projectFileCount = sourceDirectory.GetFiles("*.vbp", SearchOption.AllDirectories).Length;
					ResetProgress(0f, 100000f, projectFileCount * 3 + 4);
					// Assigning Solution subscribes to its project list before the scan starts, so
					// projects the worker adds flow into Projects through
					// ProjectModels_CollectionChanged.
					Solution = new VBUpgradeSolution("", dialog.SourceFolder);
					TUser.Instance.Initialize(Solution);
					Solution.OutputPath = dialog.OutputPath;
					Solution.IncludeFolders = dialog.IncludeFolderList;
					Solution.Name = dialog.SolutionName;
					SolutionName = Solution.Name;
					Solution.AspEnabled = LicenseDetails.Instance.ASPEnabled;
					CurrentTargetLanguage = TargetLanguage.CSharp;
					CurrentVisualStudioVersion = Solution.VsVersion;
					CurrentNETFrameworkVersion = VBUpgradeSolution.GetTargetFrameworkBasedOnVsVersion(CurrentVisualStudioVersion);
					CurrentHelpersMode = HelpersIntegrationMode.SourceCode;
					Solution.HelpersIntegrationMode = HelpersIntegrationMode.SourceCode;
					Solution.LoggingLevel = (int)VBUCLoggingLevel.Debug;
					// Projects is reset before the worker runs, so no view models from an earlier
					// solution remain.
					if (Projects == null)
					{
						Projects = new ObservableCollection<ProjectViewModel>();
					}
					else
					{
						Projects.Clear();
					}
					backgroundWorkerNew.RunWorkerAsync(dialog.SourceFolder);
					mainReference.RefreshAfterLoadingSolution();
				}
				catch (Exception ex)
				{
					// Any failure during setup is logged, shown, reported to telemetry as failed,
					// and the partly built solution is cleared.
					Logger.Instance.AddEntry(VBUCLoggingLevel.Exception, "Exception creating new solution " + ex.Message);
					Services.MessageBoxService.Show(string.Format(StringResources.Default.ErrorCreatingNewUpgradeSolution, ex.Message), StringResources.Default.ErrorCreatingUpgradeSolution, MessageBoxButton.OK, MessageBoxImage.Hand);
					ClearSolution();
					SetProgressVisible(false);
					TelemetriaProxy.Instance.ReportEvent("Solution New", GetOpenSolutionStatus("Failed"));
				}
			}
		}

		/// <summary>
		/// Runs synchronously on the UI thread through Invoke, so it can be called from any thread
		/// once SetMainReference has run. On confirmation it flags the solution as cancelled, asks
		/// the upgrade command to stop all processes, and asks whether to delete incomplete phase
		/// output. It then clears UpgradingSolution, which re-enables the passive commands.
		/// </summary>
		public void StopUpgrade()
		{
			uiDispatcher.Invoke(new Action(() =>
			{
				MessageBoxResult answer = Services.MessageBoxService.Show(StringResources.Default.CancelActiveProcess, StringResources.Default.ConfirmCancel, MessageBoxButton.YesNo, MessageBoxImage.Question);
				if (answer == MessageBoxResult.Yes)
				{
					Solution.Cancelled = true;
					Implementations.UpgradeCommand.StopAllUpgradeProcess(true);
					answer = Services.MessageBoxService.Show(StringResources.Default.DeleteUncompletePhasesDirectory, StringResources.Default.ConfirmDelete, MessageBoxButton.YesNo, MessageBoxImage.Question);
					SuccededStoppingUpgrade(answer == MessageBoxResult.Yes);
					UpgradingSolution = false;
					mainReference.ProgressVM.Progress = 0f;
					VBUpgrade.NativeMethods.MEMORYSTATUS memoryStatus = default(VBUpgrade.NativeMethods.MEMORYSTATUS);
					VBUpgrade.NativeMethods.Memory.GlobalMemoryStatus(ref memoryStatus);
				}
			}));
		}

		/// <summary>
		/// Combines two checks. ready turns true when the upgrade processes report stopped before
		/// the 150th try, and turns false again when directory cleanup fails during the first two
		/// tries. From the 150th try on, an error box is shown and ready is forced true. Example: a
		/// first call where stopping succeeds but a folder cannot be deleted gives numTry 1 and
		/// returns false.
		/// </summary>
		private bool SuccededStoppingUpgrade(bool deleteDirs)
		{
			numTry++;
			if (Implementations.UpgradeCommand.StopAllUpgradeProcess(false) && numTry < 150)
			{
				ready = true;
			}
			if (!DeleteDirectories(deleteDirs) && numTry < 3)
			{
				ready = false;
			}
			if (numTry >= 150)
			{
				Services.MessageBoxService.Show(StringResources.Default.StopProcess, StringResources.Default.ErrorCancelling, MessageBoxButton.OK, MessageBoxImage.Hand);
				ready = true;
			}
			return ready;
		}

		/// <summary>
		/// With deleteDirs false nothing is touched and true is returned. Otherwise, for projects
		/// included in the upgrade, the output folder is removed only while upgrade progress is
		/// below 100, and a DRARIFENProject preprocess folder only while preprocess progress is
		/// below 100. A successful removal resets that progress to 0 and clears its done flag.
		/// Returns false if any removal failed.
		/// </summary>
		private bool DeleteDirectories(bool deleteDirs)
		{
			bool allDeleted = true;
			if (deleteDirs)
			{
				foreach (TUpgradeProject project in Solution.Projects)
				{
					if (project.IncludeInUpgrade)
					{
						string outputDirectory = Path.Combine(Solution.OutputPath, project.OutputPath);
						if (Directory.Exists(outputDirectory) && project.UpgradeProgress < 100f)
						{
							if (DeleteDirectory(outputDirectory, "output"))
							{
								project.UpgradeProgress = 0f;
								project.UpgradeDone = false;
							}
							else
							{
								allDeleted = false;
							}
						}
						DRARIFENProject vbProject = project as DRARIFENProject;
						if (vbProject != null && project.PreprocessProgress < 100f)
						{
							string preprocessDirectory = Path.Combine(Solution.OutputPath, vbProject.PreProcessPath);
							if (DeleteDirectory(preprocessDirectory, "preprocess"))
							{
								project.PreprocessProgress = 0f;
								project.PreprocessDone = false;
							}
							else
							{
								allDeleted = false;
							}
						}
					}
				}
			}
			return allDeleted;
		}

		/// <summary>
		/// Deletes files one by one first and notes any that fail or survive. Only when none remain
		/// is the folder tree removed recursively. A final existence check decides the result, and
		/// a folder that was never there counts as deleted. folderName only labels the status
		/// messages.
		/// </summary>
		private bool DeleteDirectory(string directory, string folderName)
		{
			bool filesRemaining = false;
			if (Directory.Exists(directory))
			{
				foreach (string file in Directory.GetFiles(directory, "*.*", SearchOption.AllDirectories))
				{
					try
					{
						File.Delete(file);
						if (File.Exists(file))
						{
							filesRemaining = true;
						}
					}
					catch (Exception ex)
					{
						ProcessCancelFeedback(ex.Message);
						filesRemaining = true;
					}
				}
				if (!filesRemaining)
				{
					try
					{
						Directory.Delete(directory, true);
						ProcessCancelFeedback(string.Format(StringResources.Default.DirectoryDeleted, folderName, directory));
					}
					catch (Exception ex)
					{
						ProcessCancelFeedback(string.Format(StringResources.Default.ErrorsDeletingDirectory, folderName, directory));
						ProcessCancelFeedback(ex.Message);
						return false;
					}
				}
				if (Directory.Exists(directory))
				{
					ProcessCancelFeedback(StringResources.Default.FailedDeletingDirectory);
					return false;
				}
				return true;
			}
			return true;
		}

		/// <summary>
		/// Cancellation feedback goes only to the status bar.
		/// </summary>
		public void ProcessCancelFeedback(string message)
		{
			SetStatusText(message);
		}

		private void StopAllUpgradeProcess()
		{
			backgroundWorkerCancel.RunWorkerAsync();
		}

		/// <summary>
		/// Calls SuccededStoppingUpgrade(false), which never deletes folders, and reports success
		/// through the status bar.
		/// </summary>
		private void backgroundWorkerCancel_DoWork(object sender, DoWorkEventArgs e)
		{
			if (!SuccededStoppingUpgrade(false))
			{
				timer1.Start();
				return;
			}
			ProcessCancelFeedback(StringResources.Commands.ActiveProcessStopped);
		}

		private void backgroundWorkerCancel_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
		}

		/// <summary>
		/// Messages sent through this worker's progress reports go to the log, not the status bar.
		/// </summary>
		private void backgroundWorkerCancel_ProgressChanged(object sender, ProgressChangedEventArgs e)
		{
			string message = e.UserState as string;
			if (!string.IsNullOrEmpty(message))
			{
				Logger.Instance.AddEntry(VBUCLoggingLevel.Message, message);
			}
		}

		/// <summary>
		/// After the bound collection first exists, the setter never replaces it: it clears it and
		/// copies the new items in. The same items are mirrored into ReferencesVM.Projects, so both
		/// views list one set of ProjectViewModel objects. Assigning null empties Projects and,
		/// when ReferencesVM already has a list, that list too.
		/// </summary>
		public ObservableCollection<ProjectViewModel> Projects
		{
			get { return _projects; }
			private set
			{
				if (_projects == value)
				{
					return;
				}
				if (_projects == null)
				{
					_projects = new ObservableCollection<ProjectViewModel>();
				}
				_projects.Clear();
				if (value != null)
				{
					foreach (ProjectViewModel project in value)
					{
						_projects.Add(project);
					}
				}
				RaisePropertyChanged(ProjectsPropertyName);
				if (_projects != null)
				{
					if (mainReference.ReferencesVM.Projects == null)
					{
						mainReference.ReferencesVM.Projects = new ObservableCollection<ProjectViewModel>(value);
					}
					mainReference.ReferencesVM.Projects.Clear();
					if (value != null)
					{
						foreach (ProjectViewModel project in value)
						{
							mainReference.ReferencesVM.Projects.Add(project);
						}
					}
					_projects.CollectionChanged += Projects_CollectionChanged;
				}
			}
		}

		/// <summary>
		/// True when no column is remembered, which is the state after the same column has been
		/// sorted twice in a row.
		/// </summary>
		public bool Direction
		{
			get { return _last_ordered_by == ""; }
		}

		/// <summary>
		/// Toggles per column. Choosing "Name" when nothing is remembered passes true and remembers
		/// "Name". Choosing "Name" again passes false and forgets it. Choosing a different column
		/// always passes true.
		/// </summary>
		private void SortProjectsBy(string prop)
		{
			Solution.Projects.SortByColumn(prop, _last_ordered_by != prop);
			_last_ordered_by = _last_ordered_by == prop ? "" : prop;
		}

		/// <summary>
		/// Keeps Projects in step with the solution's model list. Events raised on worker threads
		/// are first re-raised synchronously on the UI thread. Each added TUpgradeProject gets a
		/// new ProjectViewModel, wired for type-inference changes and selection tracking. Each
		/// removed one is looked up by model reference and unwired. Both directions call
		/// Solution.Touch.
		/// </summary>
		private void ProjectModels_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
		{
			if (Dispatcher.CurrentDispatcher != uiDispatcher)
			{
				uiDispatcher.Invoke(new NotifyCollectionChangedEventHandler(ProjectModels_CollectionChanged), sender, e);
				return;
			}
			if (e.NewItems != null && e.NewItems.Count != 0)
			{
				ProjectViewModel projectViewModel = null;
				foreach (object item in e.NewItems)
				{
					projectViewModel = new ProjectViewModel((TUpgradeProject)item);
					projectViewModel.PropertyChanged += OnProjectTypeInferenceChange;
					mainReference.ProgressVM.AddSelectionChange(projectViewModel);
					Projects.Add(projectViewModel);
					Solution.Touch();
				}
			}
			if (e.OldItems != null && e.OldItems.Count != 0)
			{
				ProjectViewModel projectViewModel = null;
				foreach (TUpgradeProject project in e.OldItems)
				{
					projectViewModel = GetProject(project);
					if (project != null)
					{
						Solution.Touch();
						projectViewModel.PropertyChanged -= OnProjectTypeInferenceChange;
						Projects.Remove(projectViewModel);
					}
				}
			}
		}

		/// <summary>
		/// Only TypeInference edits mark the solution dirty; other project property changes do not.
		/// </summary>
		private void OnProjectTypeInferenceChange(object sender, PropertyChangedEventArgs e)
		{
			if (e.PropertyName == "TypeInference")
			{
				Solution.IsDirty = true;
			}
		}

		/// <summary>
		/// Clear on an ObservableCollection raises a Reset event without OldItems, so
		/// Projects_CollectionChanged has nothing to unwire. This handler therefore unhooks and
		/// unregisters every view model itself before clearing. Like the add/remove handler, it
		/// runs on the UI thread.
		/// </summary>
		private void ProjectModels_CollectionCleared()
		{
			if (Dispatcher.CurrentDispatcher != uiDispatcher)
			{
				uiDispatcher.Invoke(new Action(ProjectModels_CollectionCleared));
				return;
			}
			foreach (ProjectViewModel project in Projects)
			{
				project.PropertyChanged -= OnProjectTypeInferenceChange;
				mainReference.ProgressVM.RemoveSelectionChange(project);
			}
			Projects.Clear();
		}

		/// <summary>
		/// Linear search by reference equality on the wrapped model. Returns null when no view
		/// model wraps it.
		/// </summary>
		private ProjectViewModel GetProject(TUpgradeProject prj)
		{
			ProjectViewModel result = null;
			foreach (ProjectViewModel project in Projects)
			{
				if (project.Project == prj)
				{
					result = project;
					break;
				}
			}
			return result;
		}

		/// <summary>
		/// Runs on the UI thread during OpenSolution and moves the bar from 20 to 75 across the
		/// projects. With 5 projects each adds 55 / 5 = 11, giving 31, 42, 53, 64 and 75, and
		/// DoEvents lets the bar repaint. The full list is built first and then copied into
		/// Projects.
		/// </summary>
		private void GetProjectsFromSolution()
		{
			List<ProjectViewModel> projectViewModels = new List<ProjectViewModel>();
			ProjectViewModel projectViewModel = null;
			float progress = 20f;
			float progressStep = 55f / Solution.Projects.Count;
			foreach (TUpgradeProject project in Solution.Projects)
			{
				projectViewModel = new ProjectViewModel(project);
				projectViewModel.PropertyChanged += OnProjectTypeInferenceChange;
				mainReference.ProgressVM.AddSelectionChange(projectViewModel);
				projectViewModels.Add(projectViewModel);
				progress += progressStep;
				SetProgressValue(progress);
				System.Windows.Forms.Application.DoEvents();
			}
			if (Projects == null)
			{
				Projects = new ObservableCollection<ProjectViewModel>(projectViewModels);
			}
			Projects.Clear();
			foreach (ProjectViewModel item in projectViewModels)
			{
				Projects.Add(item);
			}
		}

		/// <summary>
		/// Wires added view models and unwires removed ones, for changes made directly on Projects.
		/// </summary>
		private void Projects_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
		{
			if (e.NewItems != null && e.NewItems.Count != 0)
			{
				foreach (ProjectViewModel project in e.NewItems)
				{
					project.PropertyChanged += OnProjectTypeInferenceChange;
					mainReference.ProgressVM.AddSelectionChange(project);
				}
			}
			if (e.OldItems != null && e.OldItems.Count != 0)
			{
				foreach (ProjectViewModel project in e.OldItems)
				{
					project.PropertyChanged -= OnProjectTypeInferenceChange;
					mainReference.ProgressVM.RemoveSelectionChange(project);
				}
			}
		}

		/// <summary>
		/// Recounted on every read and 0 when Projects is null. Several CanExecute checks use it,
		/// so it runs whenever commands are re-queried.
		/// </summary>
		public int SelectionCount
		{
			get
			{
				int count = 0;
				if (Projects == null)
				{
					return count;
				}
				foreach (ProjectViewModel project in Projects)
				{
					if (project.IsSelected)
					{
						count++;
					}
				}
				return count;
			}
		}

		/// <summary>
		/// Closes the current solution, stopping if the user cancels. It then uses the given file
		/// or, when that is empty or missing, an open dialog. Settings and the recent list are
		/// updated before loading. Loading happens only when ContinueProcess approves: a refusal
		/// skips the error message, while an approved load that yields no solution shows one.
		/// Telemetry records the outcome at the end.
		/// </summary>
		private void OpenSolution(string filename)
		{
			if (!CloseSolution())
			{
				return;
			}
			mainReference.ProgressVM.Progress = 0f;
			string path = filename;
			if (string.IsNullOrEmpty(path) || !File.Exists(path))
			{
				IFileOpenDialogService dialog = mainReference.GetService<IFileOpenDialogService>();
				if (dialog != null)
				{
					dialog.Filter = StringResources.Commands.FilterOpenFileDialog;
					dialog.Title = StringResources.Commands.OpenExistingSolution;
					dialog.InitialDirectory = userSettings.LastOpenSolutionDir;
					dialog.RestoreDirectory = true;
					if (dialog.ShowDialog() == true)
					{
						path = dialog.FileResult;
					}
				}
			}
			if (string.IsNullOrEmpty(path) || !File.Exists(path))
			{
				return;
			}
			string status = "None";
			try
			{
				bool loaded = false;
				bool continued = true;
				userSettings.LastOpenSolutionDir = Path.GetDirectoryName(path);
				RecentFilesViewModel.Instance.AddRecentSolution(path);
				userSettings.Save();
				// The bar is reset to a 0–100 scale. The load then marks 20, 75 after the project
				// view models, and 100.
				ResetProgress(0f, 1f, 1f);
				SetStatusText(StringResources.Default.LoadingSolutionFile);
				SetProgressVisible(true);
				ResetProgress(0f, 100f, 100f);
				System.Windows.Forms.Application.DoEvents();
				if (VBUpgradeSolution.ContinueProcess(path))
				{
					loaded = true;
					Solution = VBUpgradeSolution.LoadFile(path, true);
				}
				else
				{
					continued = false;
				}
				SetProgressValue(20f);
				System.Windows.Forms.Application.DoEvents();
				if (Solution != null)
				{
					// The loading flag stops the Current* setters below from writing UI values
					// back into the solution and marking it changed. It is cleared on the
					// success path and in the exception handler.
					loadingSolution = true;
					SolutionOpened = true;
					mainReference.PhasesVM.SetPhasesView();
					// Missing files block processing: the open-solution phase is marked failed and
					// the details are listed. Only a freshly loaded, complete solution is
					// refreshed with auto-resolve.
					if (!Solution.AllFilesFound(true))
					{
						mainReference.PhasesVM.OpenSolutionPhase.OpenSolutionFailed();
						string message = StringResources.Commands.CurrentSolutionCannotBeProcessed;
						string caption = StringResources.Commands.Error + " - " + StringResources.Commands.MissingFiles;
						string details = Solution.GetMissingFileInformation();
						string extra = "";
						MessageBoxExtra.Show(message, caption, details, extra, null);
					}
					else
					{
						mainReference.PhasesVM.OpenSolutionPhase.OpenSolutionSucceeded();
						if (loaded)
						{
							Solution.Refresh(true);
						}
					}
					mainReference.UpgradeOptionsVM.FeatureSummaryVM.Confirmed = false;
					Activate();
					Focus();
					SolutionName = Solution.Name;
					// Without a C# license, the solution and the view are both forced to Visual
					// Basic.
					if (LicenseDetails.Instance.CSharpEnabled)
					{
						CurrentTargetLanguage = Solution.GenerateCS ? TargetLanguage.CSharp : TargetLanguage.VisualBasic;
					}
					else
					{
						Solution.TargetLanguage = TargetLanguage.VisualBasic.ToString();
						CurrentTargetLanguage = TargetLanguage.VisualBasic;
					}
					// The Visual Studio, framework and helper setters see loadingSolution set
					// here, so they update lists and selections without writing back into the
					// solution. An Unknown stored framework is replaced by the default for the
					// Visual Studio version.
					CurrentVisualStudioVersion = Solution.VsVersion;
					CurrentNETFrameworkVersion = Solution.NETFrameworkVersion;
					if (Solution.NETFrameworkVersion == DotNETFrameworkVersion.Unknown)
					{
						CurrentNETFrameworkVersion = VBUpgradeSolution.GetTargetFrameworkBasedOnVsVersion(CurrentVisualStudioVersion);
					}
					CurrentHelpersMode = Solution.HelpersIntegrationMode;
					CurrentLoggingLevel = (VBUCLoggingLevel)Solution.LoggingLevel;
					mainReference.RefreshAfterLoadingSolution();
					mainReference.UpgradeOptionsVM.CurrentUpgradeOption = Solution.UpgradeOption;
					SetStatusText(StringResources.Default.DisplaySolution);
					DisplaySolution();
					// The folder tree worker was started by DisplaySolution just above. The line
					// recount then runs on its own worker while the rest of the load finishes
					// here.
					GetProjectsFromSolution();
					SetProgressValue(75f);
					System.Windows.Forms.Application.DoEvents();
					SetStatusText(StringResources.Default.UpdatingLineCount);
					backgroundWorkerRecountLines.RunWorkerAsync();
					// IsDirty is cleared after all the selection setters have run, so loading a
					// solution by itself does not trigger a save prompt on close.
					Solution.IsDirty = false;
					mainReference.PhasesVM.ReferencesPhase.ConfirmResolutionOfReferences();
					// The stored phase values are compared with 3 to restore the upgrade and
					// options confirmations, and for the upgrade phase also to regenerate the
					// migration summary.
					mainReference.PhasesVM.ConfirmUpgrade(3 == Solution.PhasesUpgrade);
					mainReference.UpgradeOptionsVM.LoadDefaultUpgradeOptions();
					mainReference.UpgradeOptionsVM.SetCurrentOption(Solution.UpgradeOption, true);
					mainReference.UpgradeOptionsVM.FeatureSummaryVM.Confirmed = 3 == Solution.PhasesUpgradeOptions;
					if (3 == Solution.PhasesUpgrade)
					{
						mainReference.PostUpgradeVM.GenerateMigrationSummary();
					}
					SetProgressValue(100f);
					System.Windows.Forms.Application.DoEvents();
					status = "Success";
					loadingSolution = false;
				}
				else
				{
					if (continued)
					{
						ErrorLoadingSolution("Error loading the solution file : " + path);
					}
					ResetProgress(0f, 1f, 1f);
					SetStatusText(string.Empty);
					SetProgressVisible(false);
					System.Windows.Forms.Application.DoEvents();
					status = "Failed";
				}
			}
			catch (Exception ex)
			{
				// The exception is recorded in telemetry and shown to the user, and the
				// partly loaded solution is cleared.
				loadingSolution = false;
				status = "Exception: " + ex.Message;
				ErrorLoadingSolution(ex);
				ClearSolution();
			}
			TelemetriaProxy.Instance.ReportEvent("Solution Open", GetOpenSolutionStatus(status));
		}

		/// <summary>
		/// Builds string key/value pairs for telemetry. Message and Stage are added only when
		/// non-empty. The remaining flags are "True" or "False", and the references flag is false
		/// whenever no solution is loaded.
		/// </summary>
		internal Dictionary<string, string> GetSolutionStatus(string stageName = null, string message = null)
		{
			Dictionary<string, string> status = new Dictionary<string, string>();
			if (!string.IsNullOrEmpty(message))
			{
				status.Add("Message", message);
			}
			if (!string.IsNullOrEmpty(stageName))
			{
				status.Add("Stage", stageName);
			}
			status.Add("SolutionLoaded", (Solution != null).ToString());
			status.Add("AllFilesFound", (Solution != null && Solution.AllFilesFound(false)).ToString());
			status.Add("RefsResolved", (Solution != null && mainReference.PhasesVM.ReferencesPhase.ReferencesResolved()).ToString());
			status.Add("OptionsAccepted", (mainReference.PhasesVM.UpgradeOptionsPhase.CurrentState == HintNotification.Ok).ToString());
			return status;
		}

		/// <summary>
		/// Adds the project count under "Projects" and the summed TotalLines under "LOC" when a
		/// project list exists.
		/// </summary>
		private Dictionary<string, string> GetOpenSolutionStatus(string message)
		{
			Dictionary<string, string> status = GetSolutionStatus(null, message);
			if (mainReference.SolutionVM.Projects != null)
			{
				status.Add(ProjectsPropertyName, mainReference.SolutionVM.Projects.Count().ToString());
				status.Add("LOC", mainReference.SolutionVM.Projects.Sum(p => p.TotalLines).ToString());
			}
			return status;
		}

		/// <summary>
		/// Only starts the folder tree worker; the tree appears when that worker completes.
		/// </summary>
		private void DisplaySolution()
		{
			backgroundWorkerPopulateFolderTree.RunWorkerAsync();
		}

		/// <summary>
		/// Counts one step for each DRARIFENProject that needs preprocessing (included in the
		/// upgrade in a multi-project solution, or whenever the solution needs includes), plus one
		/// per included project on a full migration. The bar runs from 0 to twice the count in as
		/// many steps, so each step adds 1. Example: three such projects on a full migration give 6
		/// steps and a maximum of 12.
		/// </summary>
		private void SetProgressBarSteps(bool fullMigration)
		{
			int steps = 0;
			mainReference.ProgressVM.ElapsedTime = default(TimeSpan);
			foreach (TUpgradeProject project in Solution.Projects)
			{
				if (project is DRARIFENProject)
				{
					if (project.PreProcess && project.IncludeInUpgrade && Solution.Projects.Count > 1)
					{
						steps++;
					}
					else if (project.PreProcess && Solution.IncludeNeeded)
					{
						steps++;
					}
				}
				if (project.IncludeInUpgrade & fullMigration)
				{
					steps++;
				}
			}
			ResetProgress(0f, steps * 2, steps * 2);
			SetProgressVisible(true);
		}

		/// <summary>
		/// Returns true when nothing is open or the user allowed discarding; false means the caller
		/// must abort. After a close, the startup view, the confirmations, the option list and the
		/// migration summary are reset and telemetry is sent.
		/// </summary>
		private bool CloseSolution()
		{
			if (SolutionOpened)
			{
				if (SaveCurrentSolution())
				{
					ClearSolution();
					mainReference.PhasesVM.SetStartupView();
					mainReference.UpgradeOptionsVM.FeatureSummaryVM.Confirmed = false;
					mainReference.SolutionVM.Activate();
					mainReference.UpgradeOptionsVM.FeatureSummaryVM.LoadUpgradeOptionsList(true);
					mainReference.PostUpgradeVM.ClearMigrationSummary();
					TelemetriaProxy.Instance.ReportEvent("Solution Close", null);
					return true;
				}
				return false;
			}
			return true;
		}

		/// <summary>
		/// Cleans up the progress view model before the base cleanup, so mainReference must be set
		/// by then.
		/// </summary>
		public override void Cleanup()
		{
			mainReference.ProgressVM.Cleanup();
			base.Cleanup();
		}

		/// <summary>
		/// A change records GenerateCS in the solution, resets the framework to Unknown, and
		/// rebuilds the framework choices so a valid one is picked again. Outside a load, the reset
		/// also clears the solution's stored framework, so the default for the Visual Studio
		/// version wins; for example, switching language under VS2022 yields .NET 6. During
		/// OpenSolution the stored framework survives and is restored.
		/// </summary>
		public TargetLanguage CurrentTargetLanguage
		{
			get { return _currentTargetLanguage; }
			set
			{
				if (_currentTargetLanguage != value)
				{
					_currentTargetLanguage = value;
					if (Solution != null)
					{
						Solution.GenerateCS = _currentTargetLanguage == TargetLanguage.CSharp;
					}
					RaisePropertyChanged(CurrentTargetLanguagePropertyName);
					CurrentNETFrameworkVersion = DotNETFrameworkVersion.Unknown;
					LoadNetFrameworkVersions();
					mainReference.RefreshUpgradeOptions();
				}
			}
		}

		/// <summary>
		/// The solution is updated only outside a load. Warning messages are refreshed only when
		/// NuGet is entered or left: Binary to NuGets refreshes them, Binary to SourceCode does
		/// not.
		/// </summary>
		public HelpersIntegrationMode CurrentHelpersMode
		{
			get { return _currentHelpersMode; }
			set
			{
				if (_currentHelpersMode != value)
				{
					bool nugetsChanged = _currentHelpersMode == HelpersIntegrationMode.Nugets || value == HelpersIntegrationMode.Nugets;
					_currentHelpersMode = value;
					if (Solution != null && !loadingSolution)
					{
						Solution.HelpersIntegrationMode = value;
						if (mainReference != null && nugetsChanged)
						{
							mainReference.RefreshWarningMessages();
						}
					}
					RaisePropertyChanged(CurrentHelpersModePropertyName);
				}
			}
		}

		/// <summary>
		/// There is no equality check and no loadingSolution test, so every assignment writes the
		/// solution and raises the notification.
		/// </summary>
		public VBUCLoggingLevel CurrentLoggingLevel
		{
			get { return _currentLoggingLevel; }
			set
			{
				_currentLoggingLevel = value;
				if (Solution != null)
				{
					Solution.LoggingLevel = (int)value;
				}
				RaisePropertyChanged(CurrentLoggingLevelPropertyName);
			}
		}

		/// <summary>
		/// Outside a load, the solution stores VS2017, VS2019, or VS2022 for any other value. The
		/// framework list is then rebuilt, which can change the framework and therefore the helper
		/// modes, before warnings and upgrade options are refreshed.
		/// </summary>
		public VisualStudioVersion CurrentVisualStudioVersion
		{
			get { return _currentVSVersion; }
			set
			{
				if (_currentVSVersion != value)
				{
					_currentVSVersion = value;
					if (Solution != null && !loadingSolution)
					{
						switch (_currentVSVersion)
						{
							case VisualStudioVersion.VS2017:
								Solution.VsVersion = VisualStudioVersion.VS2017;
								break;
							case VisualStudioVersion.VS2019:
								Solution.VsVersion = VisualStudioVersion.VS2019;
								break;
							default:
								Solution.VsVersion = VisualStudioVersion.VS2022;
								break;
						}
					}
					LoadNetFrameworkVersions();
					RaisePropertyChanged(CurrentVisualStudioVersionPropertyName);
					mainReference.RefreshWarningMessages();
					mainReference.RefreshUpgradeOptions();
				}
			}
		}

		/// <summary>
		/// A changed value refreshes upgrade options and rebuilds the helper modes. The solution is
		/// synced separately: whenever no load is running and the solution's copy differs, even if
		/// the view model already held the value.
		/// </summary>
		public DotNETFrameworkVersion CurrentNETFrameworkVersion
		{
			get { return _currentNETFrameworkVersion; }
			set
			{
				if (_currentNETFrameworkVersion != value)
				{
					_currentNETFrameworkVersion = value;
					if (mainReference != null)
					{
						mainReference.RefreshUpgradeOptions();
					}
					LoadHelpersIntegrationModes();
					RaisePropertyChanged(CurrentNETFrameworkPropertyName);
				}
				if (Solution != null && !loadingSolution && Solution.NETFrameworkVersion != value)
				{
					Solution.NETFrameworkVersion = _currentNETFrameworkVersion;
				}
			}
		}

		/// <summary>
		/// Queued with BeginInvoke so keyboard focus moves after the current UI work finishes.
		/// Skipped when no view is attached.
		/// </summary>
		public void Focus()
		{
			if (View != null)
			{
				uiDispatcher.BeginInvoke(DispatcherPriority.Normal, new ThreadStart(() =>
				{
					View.Focus();
					System.Windows.Input.Keyboard.Focus(View);
				}));
			}
		}

		public System.Windows.Controls.UserControl View { get; set; }

		/// <summary>
		/// Reports the inner exception's message when there is one, and the exception's own message
		/// otherwise.
		/// </summary>
		private void ErrorLoadingSolution(Exception ex)
		{
			string message = ex.InnerException != null ? ex.InnerException.Message : ex.Message;
			ErrorLoadingSolution(message);
		}

		/// <summary>
		/// Clears the status and progress, logs, shows the error and drops the solution. Setting
		/// Solution to null also detaches its project-list events.
		/// </summary>
		private void ErrorLoadingSolution(string message)
		{
			SetStatusText(string.Empty);
			SetProgressVisible(false);
			Logger.Instance.AddEntry(VBUCLoggingLevel.Exception, message);
			Services.MessageBoxService.Show(string.Format(StringResources.Default.ErrorLoadingSolution_CheckFormat, message), StringResources.Default.ErrorLoadingSolution, MessageBoxButton.OK, MessageBoxImage.Hand);
			Solution = null;
		}

		/// <summary>
		/// Counts lines on a worker. Any failure goes through ErrorLoadingSolution, which nulls
		/// Solution so the completion handler clears the view.
		/// </summary>
		private void backgroundWorkerRecountLines_DoWork(object sender, DoWorkEventArgs e)
		{
			try
			{
				Solution.WorkerThread = backgroundWorkerRecountLines;
				Solution.RecountProjectFiles();
			}
			catch (Exception ex)
			{
				ErrorLoadingSolution(ex);
			}
		}

		/// <summary>
		/// Steps the bar once, releases WorkerThread, rechecks the license limits, starts the
		/// warnings update and refreshes project status. The bar is hidden in every case.
		/// </summary>
		private void backgroundWorkerRecountLines_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			try
			{
				SetProgressStepUp();
				if (Solution == null)
				{
					ClearSolution();
					return;
				}
				Solution.WorkerThread = null;
				CheckValidMaxLinesPerSolution();
				// Solution was checked above, so this check always passes here.
				if (Solution != null)
				{
					UpdateWarnings(true);
				}
				Solution.RefreshStatusOfProjects();
			}
			catch (Exception ex)
			{
				ErrorLoadingSolution(ex);
			}
			finally
			{
				SetProgressVisible(false);
			}
		}

		/// <summary>
		/// Runs the new-solution scan off the UI thread: LoadManager on the source folder, then the
		/// upgrade options list and warnings, each bracketed by log entries, and success telemetry
		/// at the end. Projects added by the scan reach the view through
		/// ProjectModels_CollectionChanged, which marshals to the UI thread.
		/// </summary>
		private void backgroundWorkerNew_DoWork(object sender, DoWorkEventArgs e)
		{
			Solution.WorkerThread = backgroundWorkerNew;
			Solution.LoadManager(Solution.SourcePath);
			Logger.Instance.AddEntry(VBUCLoggingLevel.Message, "LoadUpgradeOptionsList Started");
			mainReference.UpgradeOptionsVM.FeatureSummaryVM.LoadUpgradeOptionsList(false);
			Logger.Instance.AddEntry(VBUCLoggingLevel.Message, "LoadUpgradeOptionsList Finished");
			Logger.Instance.AddEntry(VBUCLoggingLevel.Message, "UpdateWarnings Started");
			Solution.UpdateWarnings(true);
			Logger.Instance.AddEntry(VBUCLoggingLevel.Message, "UpdateWarnings Finished");
			TelemetriaProxy.Instance.ReportEvent("Solution New", GetOpenSolutionStatus("Success"));
		}

		/// <summary>
		/// An empty scan result means the source folder had no projects: the user is told and the
		/// half-made solution is cleared. Otherwise the tree is built, the project count is shown,
		/// the solution is marked opened, and the missing-files result is recorded on the
		/// open-solution phase.
		/// </summary>
		private void backgroundWorkerNew_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			CheckValidMaxLinesPerSolution();
			Solution.WorkerThread = null;
			SetStatusText(string.Empty);
			if (Solution.Projects.Count > 0)
			{
				DisplaySolution();
				SetStatusText(string.Format(StringResources.Default.ProjectsFound, Solution.Projects.Count));
				SolutionOpened = true;
				Activate();
				if (!Solution.AllFilesFound(false))
				{
					mainReference.PhasesVM.OpenSolutionPhase.OpenSolutionFailed();
					string message = StringResources.Commands.CurrentSolutionCannotBeProcessed;
					string caption = StringResources.Commands.Error + " - " + StringResources.Commands.MissingFiles;
					string details = Solution.GetMissingFileInformation();
					string extra = "";
					MessageBoxExtra.Show(message, caption, details, extra, null);
				}
				else
				{
					mainReference.PhasesVM.OpenSolutionPhase.OpenSolutionSucceeded();
				}
				mainReference.PhasesVM.ReferencesPhase.ConfirmResolutionOfReferences();
				Focus();
			}
			else
			{
				Services.MessageBoxService.Show(StringResources.Default.ProjectsNotFound_SelectSourceFolder, StringResources.Default.ProjectsNotFound, MessageBoxButton.OK, MessageBoxImage.Exclamation);
				ClearSolution();
			}
			SetProgressVisible(false);
		}

		/// <summary>
		/// Projects is emptied and Solution set to null, which detaches its events, before the
		/// language and helper resets. Those resets therefore touch no solution. The log is closed,
		/// TUser cleared, the folder tree dropped and progress reset.
		/// </summary>
		private void ClearSolution()
		{
			Projects = null;
			SolutionOpened = false;
			SolutionName = string.Empty;
			Solution = null;
			CurrentTargetLanguage = TargetLanguage.CSharp;
			CurrentHelpersMode = HelpersIntegrationMode.SourceCode;
			Logger.Instance.CloseLog();
			TUser.Instance.Clear();
			FolderRoot = null;
			mainReference.ProgressVM.Progress = 0f;
		}

		private void DetectHigherVisualStudioVersion()
		{
			VisualStudioVersion current = CurrentVisualStudioVersion;
			CurrentVisualStudioVersion = VersionConverter.ToVersionStandard(current);
		}

		/// <summary>
		/// Clears LocChanged and then refreshes the license; if that refresh fails, only the
		/// license status is refreshed. Otherwise the countable lines, total minus repeated (120000
		/// - 20000 = 100000), are checked against the license limit, and essential files are
		/// checked when that passes. The license status is refreshed at the end in either case.
		/// </summary>
		private void CheckValidMaxLinesPerSolution()
		{
			Solution.LocChanged = false;
			if (!LicenseDetails.Instance.Refresh())
			{
				LicenseDetails.Instance.RefreshStatus(true);
				return;
			}
			if (LicenseDetails.Instance.ValidMaxLinesPerSolution(Solution.TotalCodeLines - Solution.TotalRepeatedCodeLines) && LicenseDetails.Instance.Refresh())
			{
				VBUpgrade.Utils.EssentialFilesFound();
			}
			LicenseDetails.Instance.RefreshStatus(true);
		}

		/// <summary>
		/// Starts the warnings worker with the auto-resolve flag. A RunWorkerAsync failure, such as
		/// the worker still being busy, is only logged.
		/// </summary>
		private void UpdateWarnings(bool autoResolveWarnings)
		{
			try
			{
				SetStatusText(StringResources.Default.UpdatingUpgradeSolutionWarnings);
				SetProgressVisible(true);
				SetStatusText(StringResources.Default.UpdatingReferences);
				backgroundWorkerUpdateWarnings.RunWorkerAsync(autoResolveWarnings);
			}
			catch (Exception ex)
			{
				Logger.Instance.AddEntry(VBUCLoggingLevel.Exception, "EXCEPTION updating warnings: " + ex.Message);
			}
		}

		/// <summary>
		/// The flag arrives as the RunWorkerAsync argument and is parsed from its string form; an
		/// empty string leaves it false.
		/// </summary>
		private void backgroundWorkerUpdateWarnings_DoWork(object sender, DoWorkEventArgs e)
		{
			Solution.WorkerThread = backgroundWorkerUpdateWarnings;
			bool autoResolve = false;
			if (!string.IsNullOrEmpty(e.Argument.ToString()))
			{
				autoResolve = Convert.ToBoolean(e.Argument.ToString());
			}
			ResetProgress(0f, 0f, 1000f);
			Solution.UpdateWarnings(autoResolve);
		}

		/// <summary>
		/// The bar is hidden even if releasing the worker or logging throws.
		/// </summary>
		private void backgroundWorkerUpdateWarnings_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			try
			{
				Solution.WorkerThread = null;
				Logger.Instance.AddEntry(VBUCLoggingLevel.Message, "Updating warnings done...");
				SetStatusText(string.Empty);
			}
			finally
			{
				SetProgressVisible(false);
			}
		}

		/// <summary>
		/// Offers the main .sln dialog only when some VB project has finished upgrading; otherwise
		/// an error box explains why.
		/// </summary>
		internal void CreateMainSlnFile()
		{
			if (AtLeastOneProjectIsUpgraded(false))
			{
				if (AtLeastOneVBProject(false))
				{
					GenerateSlnForPaths(GetOutputPathList());
					return;
				}
				Services.MessageBoxService.Show(StringResources.Default.SlnError_AspProjects, StringResources.Default.AspProjectsNotValid, MessageBoxButton.OK, MessageBoxImage.Hand);
				return;
			}
			Services.MessageBoxService.Show(StringResources.Default.SlnError_NoUpgradedProjects, StringResources.Default.InvalidProjectSelection, MessageBoxButton.OK, MessageBoxImage.Hand);
		}

		/// <summary>
		/// With selectedLinesOnly it looks only at selected projects for which isUpgradeProject
		/// holds; otherwise at any project for which isVbProject holds. Progress must be exactly
		/// 100 in both cases, and null entries are skipped.
		/// </summary>
		public bool AtLeastOneProjectIsUpgraded(bool selectedLinesOnly)
		{
			if (selectedLinesOnly)
			{
				foreach (ProjectViewModel project in Projects)
				{
					if (project != null && project.IsSelected && project.Project.isUpgradeProject() && project.UpgradeProgress == 100f)
					{
						return true;
					}
				}
			}
			else
			{
				foreach (ProjectViewModel project in Projects)
				{
					if (project != null && project.Project.isVbProject() && project.UpgradeProgress == 100f)
					{
						return true;
					}
				}
			}
			return false;
		}

		/// <summary>
		/// Same selection rule as above, but without the progress test: only the project type
		/// matters.
		/// </summary>
		private bool AtLeastOneVBProject(bool selectedLinesOnly)
		{
			if (selectedLinesOnly)
			{
				foreach (ProjectViewModel project in Projects)
				{
					if (project != null && project.IsSelected && project.Project.isVbProject())
					{
						return true;
					}
				}
			}
			else
			{
				foreach (ProjectViewModel project in Projects)
				{
					if (project != null && project.Project.isVbProject())
					{
						return true;
					}
				}
			}
			return false;
		}

		/// <summary>
		/// Prefills the dialog with SlnName, falling back to the solution name, plus folder depth,
		/// output base and Visual Studio version. On OK it generates the file only if the project
		/// list reports an upgraded project for the current language and version, and optionally
		/// opens the .sln under OutputPath\Upgraded. If the folder depth or name changed, the
		/// solution is saved through the Save command.
		/// </summary>
		public void GenerateSlnForPaths(List<string> outputPaths)
		{
			bool changed = false;
			IFrmGenerateSlnDialogService dialog = mainReference.GetService<IFrmGenerateSlnDialogService>();
			dialog.OutputPathList = outputPaths;
			dialog.SolutionName = string.IsNullOrEmpty(Solution.SlnName) ? Solution.Name : Solution.SlnName;
			dialog.FolderDepth = Solution.FolderDepth;
			dialog.OutputBasePath = Solution.OutputPath;
			dialog.VsVersion = Solution.VsVersion;
			if (dialog.Show() == true)
			{
				SetStatusText(StringResources.Default.GeneratingMainSlnFile);
				if (Solution.Projects.AtLeastOneProjectIsUpgraded(CurrentTargetLanguage, CurrentVisualStudioVersion))
				{
					Solution.GenerateMainSlnFile(dialog.FolderDepth, dialog.SolutionName);
					if (dialog.AutoOpen)
					{
						try
						{
							string slnPath = Path.Combine(Path.Combine(Solution.OutputPath, "Upgraded"), dialog.SolutionName + ".sln");
							if (File.Exists(slnPath))
							{
								Process.Start(slnPath);
							}
						}
						catch (Exception ex)
						{
							Logger.Instance.AddEntry(VBUCLoggingLevel.Exception, "Exception opening sln file. " + ex.Message);
						}
					}
					SetStatusText(StringResources.Default.GeneratingMainSlnFile_Done);
					Logger.Instance.AddEntry(VBUCLoggingLevel.Message, "Main .sln file was created");
				}
				else
				{
					Logger.Instance.AddEntry(VBUCLoggingLevel.Alert, StringResources.Default.SlnFileNotCreated_NoPrjUpgraded);
					Services.MessageBoxService.Show(StringResources.Default.SlnFileNotCreated_NoPrjUpgraded, StringResources.Default.NoUpgradedProjectsAvailable, MessageBoxButton.OK, MessageBoxImage.Exclamation);
				}
				if (!Solution.FolderDepth.Equals(dialog.FolderDepth))
				{
					Solution.FolderDepth = dialog.FolderDepth;
					changed = true;
				}
				if (!Solution.SlnName.Equals(dialog.SolutionName))
				{
					Solution.SlnName = dialog.SolutionName;
					changed = true;
				}
				if (changed)
				{
					Save.Execute(null);
				}
			}
		}

		/// <summary>
		/// Returns one entry per VB project: its output path joined with the project file name and
		/// the solution's TargetLanguage text. Example: "Billing" and "Billing.vbp" with
		/// "VisualBasic" give "Billing\BillingVisualBasic".
		/// </summary>
		public List<string> GetOutputPathList()
		{
			List<string> outputPaths = new List<string>();
			foreach (ProjectViewModel project in Projects)
			{
				if (project.Project.isVbProject())
				{
					outputPaths.Add(Path.Combine(project.Project.OutputPath, Path.GetFileNameWithoutExtension(project.Project.Path) + Solution.TargetLanguage));
				}
			}
			return outputPaths;
		}

		public RelayCommand<ProjectViewModel> RegisterComponent { get; private set; }

		/// <summary>
		/// Only DRARIFENProject items qualify; other projects return None without a prompt. The
		/// binary path is SourcePath plus ExeName. Yes registers it, No is returned as Ignore, and
		/// Cancel comes back unchanged.
		/// </summary>
		public System.Windows.Forms.DialogResult RegisterBinary(ProjectViewModel selPrj)
		{
			System.Windows.Forms.DialogResult result = System.Windows.Forms.DialogResult.None;
			DRARIFENProject vbProject = selPrj.Project as DRARIFENProject;
			if (vbProject != null)
			{
				string binaryPath = Path.Combine(selPrj.Project.SourcePath, vbProject.ExeName);
				result = (System.Windows.Forms.DialogResult)mainReference.GetService<IMessageBoxDialogService>().Show(
					string.Format(StringResources.Default.RegisterBinaryFile, binaryPath), StringResources.Default.ConfirmAction,
					MessageBoxButton.YesNoCancel, MessageBoxImage.Question);
				if (result == System.Windows.Forms.DialogResult.Yes)
				{
					Register.RegisterBinary(binaryPath);
				}
				else if (result == System.Windows.Forms.DialogResult.No)
				{
					result = System.Windows.Forms.DialogResult.Ignore;
				}
			}
			return result;
		}

		public RelayCommand<ProjectViewModel> OpenVB6Project { get; private set; }

		/// <summary>
		/// Builds the project file path from the source folder and ProjectLocation, then opens it
		/// with its associated program.
		/// </summary>
		public void OpenVb6Project(ProjectViewModel selPrj)
		{
			string projectFilePath = Path.Combine(selPrj.Project.SourcePath, selPrj.ProjectLocation);
			OpenVb6ProjectFile(projectFilePath);
		}

		/// <summary>
		/// Launch failures are shown to the user and logged instead of propagating.
		/// </summary>
		public void OpenVb6ProjectFile(string prjFilePath)
		{
			try
			{
				Process.Start(prjFilePath);
			}
			catch (Exception ex)
			{
				Services.MessageBoxService.Show(ex.Message, string.Empty, MessageBoxButton.OK, MessageBoxImage.Hand);
				Logger.Instance.AddEntry(VBUCLoggingLevel.Exception, "EXCEPTION in OpenVb6ProjectFile " + ex.Message);
			}
		}
	}
}
