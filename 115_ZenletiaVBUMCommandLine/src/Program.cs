/*
 * Runs a command-line upgrade of a source directory or a saved .vbcsln solution file. Main sets
 * the culture and checks activation, then ProcessPrompt checks the account and license.
 * ParseCommandLine and ReadOptions turn the arguments into option fields, which
 * CreateOrLoadSolution then applies to a VBUpgradeSolution before saving it, so parsing must
 * finish before the solution is configured. ProcessCommand starts the converter, and
 * converter_UpgradeFeedbackHandler prints and logs each event. That handler also starts Upgrade
 * after PreProcess in full or default phase, and writes the solution-level files when Upgrade
 * ends.
 */
using System;
using Zenletia.VBUMKernel;    
using Zenletia.VBUMKernel.SolutionManagement;
using Zenletia.VBUMShell.SolutionManagement;
using Zenletia.VBUMShell.Implementations;
using Zenletia.VBUMShell.Interfaces;
using Zenletia.VBUMShell.Events;
using Zenletia.VBUpgrade;
using System.IO;
using System.Globalization;
using System.Threading;
using System.Text.RegularExpressions;
using Zenletia.Resources;
using Zenletia.Resources.Intefaces;
using Zenletia.VBUMShell;

namespace Zenletia.VBUMCommandLine
{    
    /// <summary>
    /// Holds the option state for one run. Main creates a single instance and drives it through
    /// ProcessPrompt, so every field starts at its default value in each process.
    /// </summary>
    class PromptClass
    {
        #region members

        /// <summary>
        /// The UpgradeSolutionClass that is generated when the command line is processed
        /// </summary>
        private VBUpgradeSolution gVBUpgradeSolution;
        /// <summary>
        /// The Converter component to convert the vb source code into C# or VB.NET
        /// </summary> 
        private IConverter converter;

        /// <summary>
        /// Output folder from /out, stored with a trailing directory separator. When empty, the
        /// solution's own OutputPath is used, or SourcePath plus UpgradeOutput when that is empty
        /// too.
        /// </summary>
        private string optionOutput = "";
        /// <summary>
        /// Either "vb" or "cs" once /target has been read; empty leaves the language of a loaded
        /// solution unchanged.
        /// </summary>
        private string optionTarget = "";
        /// <summary>
        /// One of "2017", "2019" or "2022", or empty. setDefaultOptions fills in "2019" when NuGet
        /// helpers are chosen without a version.
        /// </summary>
        private string optionVsVersion = "";
        /// <summary>
        /// Stays Default unless /netframework is given or setDefaultOptions derives a value from
        /// the /vsversion option.
        /// </summary>
        private DotNETFrameworkVersion  optionNETFramework = DotNETFrameworkVersion.Default;

        /// <summary>
        /// Key of the upgrade option set given by /upgradeoption. A file path given there is first
        /// mapped to its key.
        /// </summary>
        private string upgradeOption = "";

        /// <summary>
        /// The three typer flags exclude each other: ReadOptions throws when a second one appears.
        /// When none is set, the projects' typer settings are left as they are.
        /// </summary>
        private bool optionTyper = false;
        private bool optionNoTyper = false;
        private bool optionLocalTyper = false;
        private bool optionIncludeNeeded = false;
        /// <summary>
        /// Selects which steps ProcessCommand starts. defaultPhase also serves as the "not given
        /// yet" marker in the duplicate check for /phase.
        /// </summary>
        private UpgradePhase optionPhase = UpgradePhase.defaultPhase;
        /// <summary>
        /// Folder, relative to the source path, that limits the upgrade; empty includes all
        /// projects.
        /// </summary>
        private string optionFolder = "";
        /// <summary>
        /// True when the first argument is a solution file. It is set before ReadOptions runs, so
        /// the /phase case can refuse "solution" for it.
        /// </summary>
        private bool fromSolution = false;
        
        /// <summary>
        /// Null means no helpers flag was given. setDefaultOptions fills it from /target, and
        /// CreateOrLoadSolution falls back to GenerateCS for a new solution.
        /// </summary>
        private HelpersIntegrationMode? optionHelpersMode = null;
        /// <summary>
        /// Version captured from a -version= argument after /nugetshelpers; null keeps whatever the
        /// solution already holds.
        /// </summary>
        private string nugetVersion = null;
        private bool optionIgnoreWarnings = false;
        /// <summary>
        /// -1 runs sequentially. 0, or any value of 2 and above, turns parallel migration on; the
        /// /parallel case shows how each value arises.
        /// </summary>
        private int parallelismDegree = -1;
        /// <summary>
        /// Level copied into the solution at the end of setup. /log replaces it and applies it to
        /// the Logger at once.
        /// </summary>
        private VBUCLoggingLevel logLevel = VBUCLoggingLevel.DEBUG;
        /// <summary>
        /// Sum of the seconds reported by UpgradeTime events; ProcessCommand resets it to zero
        /// before each run.
        /// </summary>
        private System.TimeSpan elapsedTime;

        /// <summary>
        /// Filled by reference during license validation; gates both /target cs and the /target
        /// lines in the help text.
        /// </summary>
        private bool cSharpEnabled = false;
        private bool aspEnabled = false;
        /// <summary>
        /// Set only by the /stop_after_ast flag and passed to the solution unchanged.
        /// </summary>
        private bool STOP_AFTER_AST = false;
        private static IResourceManager _globalResx;
        /// <summary>
        /// Loads the resources lazily on first read. If loading fails the field stays null, so the
        /// getter returns null and the next read tries again.
        /// </summary>
        public static IResourceManager Resources
        {
            get
            {
                if (_globalResx == null)
                {
                    InitializeResources();
                }
                return _globalResx;
            }
            set
            {
                _globalResx = value;
            }
        }

        /// <summary>
        /// Values chosen by /phase: full, upgrade, preprocess, solution and assessment map to
        /// members 1 to 5, and leaving /phase out keeps defaultPhase.
        /// </summary>
        private enum UpgradePhase
        {
            defaultPhase = 0,
            fullUpgrade = 1,
            onlyUpgrade = 2,
            onlyPreProcess = 3,
            onlySolution = 4,
            onlyAssessment = 5
        }

        #endregion members

        #region constructors

        /// <summary>
        /// Creates a new PromptClass with all the upgrade options
        /// </summary>
        public PromptClass()
        {
            
        }

        /// <summary>
        /// Sets the resource culture from the user settings before loading, so strings come back in
        /// the configured UI language. Any exception is printed and reported as false instead of
        /// being rethrown.
        /// </summary>
        static bool InitializeResources()
        {
            bool result = false;

            try
            {
                var userSettings = Zenletia.VBUpgrade.UserSettings.Instance;
                var ResourceManager = Zenletia.Resources.ResxManager.Instance;
                ResourceManager.Culture = new CultureInfo(userSettings.UiCulture);
                _globalResx = ResourceManager.LoadGlobalResources();
                result = _globalResx != null;
            }
            catch (Exception e)
            {                
                Console.WriteLine(e.Message);
                result = false;
            }
            return result;
        }


        #endregion constructors
     
        #region static methods

        /// <summary>
        /// The entry point of the aplication
        /// </summary>
        /// <param name="args"></param>
        static void Main(string[] args)
        {

            // The UI culture is set on the main thread before any resource string is printed, so
            // console messages follow the user's configured language.
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(Zenletia.VBUpgrade.UserSettings.Instance.UiCulture);

            // Ctrl+C asks every running upgrade to stop and prints a notice. The handler leaves
            // e.Cancel false, so the process still ends after the handler returns.
            Console.CancelKeyPress += new ConsoleCancelEventHandler(delegate(object sender, ConsoleCancelEventArgs e)
                {
                    UpgradeCommand.StopAllUpgradeProcess(true);
                    Console.WriteLine(StringResources.Default.ProcessAbortedByUser);
                });

            bool initValues = false;

            try
            {
                // The run only continues when this returns true. An exception is printed with its
                // message, and the program then ends without doing anything else.
                initValues = Global.ProtectedCode();
            }
            catch (Exception ex)
            {
                Console.WriteLine(StringResources.Default.ProblemActivationVBUC + ex.Message);
            }

            if (initValues)
            {
                PromptClass p = new PromptClass();
                p.ProcessPrompt(args);
            }
        }
        #endregion static methods

        #region methods

        #region public
        /// <summary>
        /// Create the upgrade solution using the given arguments
        /// </summary>
        /// <param name="args"></param>
        private void ProcessPrompt(string[] args)
        {
            // Order matters here. The license check fills cSharpEnabled and aspEnabled by
            // reference, and ReadOptions and ShowHelp read both, so it must run before
            // ParseCommandLine.
            try
            {
                //Start by checking if the user is running with a guest account
                if (Utils.IsGuestUser())
                {
                    Console.WriteLine(string.Format(StringResources.Default.GuestAccountUser, Utils.GetUserName()));
                    return;
                }

                //Validate license
                if (!LicenseDetails.Instance.ValidateLicenseInfo(true, ref this.cSharpEnabled, ref this.aspEnabled))
                { 
                    return;
                }

                #region logic for the upgrade prompt

                // Selects the "Standard" option set first, so a later /upgradeoption replaces it
                // and a run without that option still has a set in effect.
                UpgradeOptionsWrapper.Instance().SetOption("Standard");

                // A false result comes after help, license text or a parse error has already been
                // printed, so nothing more is reported here.
                if (!ParseCommandLine(args))
                    return;

                // Checked only after parsing succeeds, so help and /license still work while
                // another instance is running.
                if (Utils.UpgradeManagerActive())
                {
                    Console.WriteLine(String.Format(StringResources.Default.AnotherInstanceRunning, GlobalStringDefs.PRODUCTNAME));
                    return;
                }

                // args[0] is either a source directory or a .vbcsln file. GetFullPath turns either
                // one into an absolute path for CreateOrLoadSolution.
                if (CreateOrLoadSolution(Path.GetFullPath(args[0])))
                {
                    ProcessCommand();
                }
                else
                {
                    Console.WriteLine(StringResources.Default.ProblemsSolutionFile);
                }

                #endregion logic for the upgrade prompt
            }
            catch (Exception e)
            {
                // Any failure here is logged, printed to the console and reported in the exit code.
                Logger.Instance.AddEntry(VBUCLoggingLevel.CRITICAL, "Exception in ProcessPrompt: " + e.Message);                
                Console.WriteLine(e.Message);
                // A non-zero exit code lets a calling script detect the failure.
                Environment.ExitCode = 1;
            }
        }

        #endregion public

        #region private
        /// <summary>
        /// Parse the different command line arguments and sets upgrade options accordingly
        /// </summary>
        /// <param name="args"></param>
        /// <returns>True if the parameters allows wizzard to create the upgradeSolution, otherwise returns false</returns>
        private bool ParseCommandLine(string[] args)
        {
            try
            {
                // The banner prints first on every run, even before the help shown for an empty
                // argument list.
                ShowCopyright();

                if (args.Length == 0)
                {
                    ShowHelp();
                    return false;
                }

                // Lowercased so the .vbcsln and keyword comparisons ignore case; for example
                // "Legacy.VBCSln" takes the solution-file branch.
                string arg = args[0].ToLower();

                // Anything other than a solution file, /? or /license is taken as a source
                // directory followed by a solution name.
                if (!arg.EndsWith(".vbcsln") && !arg.Equals("/?") && !arg.Equals("/license"))
                {
                    string start = Path.GetFullPath(args[0]);
                    if (!Directory.Exists(start))
                        throw new Exception(StringResources.Default.SourceDirectoryNotFound);

                    //Create the VBUpgrade Solution
                    this.gVBUpgradeSolution = new VBUpgradeSolution("", start);
                    Logger.Instance.LogEntryAddedHandler += new LogEntryAddedEventHandler(ShowStatusFeedback);
                    // The solution name must contain no dot, since it later becomes the file name
                    // with ".VBCSln" appended. A name such as "App.v2" is rejected with help.
                    if (Path.GetFileName(args[1]).Contains("."))
                    {
                        Console.WriteLine(StringResources.Default.SolutionNameCannotContain);
                        ShowHelp();
                        return false;
                    }

                    // Each character of the name is checked with Utils.InvalidChar. The first bad
                    // one prints the message and help, and the run stops.
                    foreach (char i in args[1].ToCharArray())
                    {
                        if (Utils.InvalidChar(i))
                        {
                            Console.WriteLine(string.Format(StringResources.Default.IsInvalidSolutionName, args[1]));
                            ShowHelp();
                            return false;
                        }
                    }

                    this.gVBUpgradeSolution.Name = args[1];

                    // Options start at index 2 here and at index 1 for a solution file, because
                    // those forms take two and one positional arguments.
                    ReadOptions(args, 2);
                }
                else if (arg.EndsWith(".vbcsln"))
                {
                    // Set before ReadOptions because the /phase case reads it.
                    fromSolution = true;
                    ReadOptions(args, 1);
                }
                else
                {
                    if (args[0].Equals("/?"))
                    {
                        ShowHelp();
                        return false;
                    }
                    else if (arg.Equals("/license"))
                    {
                        Console.WriteLine(LicenseDetails.Instance.Description());
                        return false;
                    }
                }
            }
            catch (Exception ex)
            {
                // Every parsing exception lands here, including those thrown by ReadOptions and
                // VerifyMigrationOptions. The message, a blank line and the help are printed, and
                // the run stops.
                Console.WriteLine(ex.Message);
                Console.WriteLine("\n");
                ShowHelp();
                return false;
            }

            return true;
        }

        /// <summary>
        /// Builds the solution from the parsed options: a .vbcsln is loaded, while a directory is
        /// scanned into projects. The command-line fields then override its settings, the solution
        /// is saved under SourcePath, and the run-only settings are copied last. Returns false when
        /// no projects are found, the load gives null, or the /folder value does not exist.
        /// </summary>
        private bool CreateOrLoadSolution(String commandSource)
        {

            if (fromSolution)
            {
                gVBUpgradeSolution = VBUpgradeSolution.LoadFile(commandSource, true);
                Logger.Instance.LogEntryAddedHandler += new LogEntryAddedEventHandler(ShowStatusFeedback);
            }
            else
            {
                Console.Out.WriteLine(StringResources.Default.StartingAt + commandSource);
                Console.Out.WriteLine(StringResources.Default.GettingProjectsInformation);
                gVBUpgradeSolution.AspEnabled = this.aspEnabled;
                // Scans SourcePath for projects; finding none ends the run with a message a few
                // lines below.
                this.gVBUpgradeSolution.LoadManager(this.gVBUpgradeSolution.SourcePath);
                gVBUpgradeSolution.UpgradeOption = this.upgradeOption;

                if (this.gVBUpgradeSolution.Projects.Count > 0)
                {
                    Console.Out.WriteLine(string.Format(StringResources.Default.InfoRetrievedFor, this.gVBUpgradeSolution.Projects.Count));
                }
                else
                {
                    Console.Out.WriteLine(StringResources.Default.NoProjectsDirectory);
                    Console.Out.WriteLine(StringResources.Default.PendingTasks);
                    return false;
                }
            }

            // Covers the solution-file branch, where LoadFile can give null.
            if (this.gVBUpgradeSolution == null)
            {
                Console.WriteLine(StringResources.Default.SolutionFileNotLoaded);
                Logger.Instance.AddEntry(VBUCLoggingLevel.CRITICAL, "Solution file could not be loaded.");
                return false;
            }

            //Set options that are the same in Set and Load Mode
            if (!String.IsNullOrEmpty(this.optionOutput))
            {
                // /out takes precedence over the loaded value; a relative path resolves against
                // the current directory.
                this.gVBUpgradeSolution.OutputPath = Path.GetFullPath(this.optionOutput);
            }
            else if (string.IsNullOrEmpty(this.gVBUpgradeSolution.OutputPath))
            {
                // Default output folder: with SourcePath C:\src the result is
                // C:\src\UpgradeOutput\ with a trailing separator.
                this.gVBUpgradeSolution.OutputPath = Path.Combine(this.gVBUpgradeSolution.SourcePath, "UpgradeOutput") + Path.DirectorySeparatorChar;
            }

            if (!String.IsNullOrEmpty(this.optionTarget))
            {
                // C# output is chosen only when the license allows it; any other target value
                // selects VB project output.
                if (this.optionTarget.Equals("cs", StringComparison.OrdinalIgnoreCase) && cSharpEnabled)
                {
                    this.gVBUpgradeSolution.GenerateCS = true;
                    this.gVBUpgradeSolution.TargetLanguage = ".csproj";
                }
                else
                {
                    this.gVBUpgradeSolution.GenerateCS = false;
                    this.gVBUpgradeSolution.TargetLanguage = ".vbproj";
                }
            }

            if (!String.IsNullOrEmpty(this.optionVsVersion))
            {
                switch (this.optionVsVersion)
                {
                    case "2017":
                        this.gVBUpgradeSolution.VsVersion = VisualStudioVersion.VisualStudio2017;
                        break;
                    case "2019":
                        this.gVBUpgradeSolution.VsVersion = VisualStudioVersion.VisualStudio2019;
                        break;
                    case "2022":
                        this.gVBUpgradeSolution.VsVersion = VisualStudioVersion.VisualStudio2022;
                        break;
                    default:
                        this.gVBUpgradeSolution.VsVersion = VisualStudioVersion.Default;
                        break;
                }
            }

            // When no framework was chosen or derived during parsing, the framework follows the
            // solution's VsVersion. For a loaded solution that version may come from the file
            // itself.
            this.gVBUpgradeSolution.NETFrameworkVersion = optionNETFramework == DotNETFrameworkVersion.Default 
                ? VBUpgradeSolution.GetTargetFrameworkBasedOnVsVersion(this.gVBUpgradeSolution.VsVersion) 
                : optionNETFramework;

            // An explicit helper mode takes precedence. Without one, a loaded solution keeps its
            // stored mode, while a new one gets source-code helpers for C# and binary helpers for
            // VB.
            if (this.optionHelpersMode != null)
            {
                this.gVBUpgradeSolution.HelpersIntegrationMode = this.optionHelpersMode.Value;
                // nugetVersion is set only when a matching -version= argument followed
                // /nugetshelpers.
                if (nugetVersion != null)
                {
                    this.gVBUpgradeSolution.NugetVersion = nugetVersion;
                }
            }
            else
            {
                if (!this.fromSolution)
                    this.gVBUpgradeSolution.HelpersIntegrationMode = this.gVBUpgradeSolution.GenerateCS ? HelpersIntegrationMode.SourceCodeHelpers : HelpersIntegrationMode.BinaryHelpers;
            }

            if (!String.IsNullOrEmpty(this.optionFolder)){
                // The folder is resolved against SourcePath, and a trailing separator is added
                // before it is passed on; for example "modules" becomes "modules\".
                if (Directory.Exists(Path.Combine(this.gVBUpgradeSolution.SourcePath, this.optionFolder))){
                    if (!optionFolder.EndsWith(Path.DirectorySeparatorChar.ToString()))
                    {
                        this.optionFolder = this.optionFolder + Path.DirectorySeparatorChar.ToString();
                    }
                    this.gVBUpgradeSolution.IncludeFolderInUpgrade(optionFolder, true);
                }
                else
                {
                    ShowHelp();
                    Console.WriteLine(string.Format(StringResources.Default.FolderValueNotValid, "/folder"));
                    return false;
                }
            }
            else
            {
                this.gVBUpgradeSolution.IncludeAllProjects();
            }

            // With /includeNeeded the needed projects are added to preprocessing. Without it, any
            // existing preprocess information is reused.
            if (optionIncludeNeeded)
            {
                this.gVBUpgradeSolution.IncludeNeeded = this.optionIncludeNeeded;
                if (!this.gVBUpgradeSolution.IncludeNeededProjectsToPreprocess())
                {
                    Logger.Instance.AddEntry(VBUCLoggingLevel.VERBOSE, "No other projects were added to preprocess phase as a part of /includeNeeded");
                }
            }
            else
            {
                this.gVBUpgradeSolution.IncludeNeeded = false;
                this.gVBUpgradeSolution.ReuseExistingPreprocessInfo();
            }

            // Each flag sets both per-project settings, so the result does not depend on what the
            // solution held before. /notyper turns NoTyper on, /localtyper turns LocalTyping on,
            // and /typer turns both off.
            if ((this.optionLocalTyper) || (this.optionNoTyper) || (this.optionTyper))
            {
                if (this.optionNoTyper)
                {
                    foreach (TUpgradeProject item in this.gVBUpgradeSolution.Projects)
                    {
                        item.NoTyper = true;
                        item.LocalTyping = false;

                    }
                }
                else
                {
                    if (this.optionLocalTyper)
                    {
                        foreach (TUpgradeProject item in this.gVBUpgradeSolution.Projects)
                        {
                            item.NoTyper = false;
                            item.LocalTyping = true;

                        }
                    }
                    else
                    {
                        foreach (TUpgradeProject item in this.gVBUpgradeSolution.Projects)
                        {
                            item.NoTyper = false;
                            item.LocalTyping = false;

                        }
                    }
                }
            }

            // Ignoring warnings replaces the whole list with one IgnoredWarnings entry per
            // project, so a solution with three projects ends up with three entries.
            if (optionIgnoreWarnings)
            {
                Logger.Instance.AddEntry(VBUCLoggingLevel.VERBOSE, "Option Ignore warnings is active");
                this.gVBUpgradeSolution.WarningManager.TheWarnings.Clear();
                foreach (TUpgradeProject project in this.gVBUpgradeSolution.Projects)
                {
                    this.gVBUpgradeSolution.WarningManager.TheWarnings
                        .Add(new Warning(project.Path,
                            Warning.warningNames.IgnoredWarnings,
                            StringResources.Default.IgnoreWarningsIsActive));
                }
            }
            else
            {
                // Otherwise the warnings are recalculated and, when any exist, printed and logged
                // at INFORMATION level.
                this.gVBUpgradeSolution.UpdateWarnings(true);
                if (this.gVBUpgradeSolution.WarningManager.TheWarnings.Count > 0)
                {
                    string warnings = string.Format(StringResources.Default.ActiveWarnings1, this.gVBUpgradeSolution.WarningManager.getWarningsString());
                    this.ProcessUpgradeFeedback(VBUCLoggingLevel.INFORMATION, warnings);
                }
            }

            // A new solution already received this value during scanning; this assignment also
            // carries it to a loaded solution.
            if (this.upgradeOption.Length > 0)
            {
                this.gVBUpgradeSolution.UpgradeOption = this.upgradeOption;

            }

            //Persist changes into the solution file if posible
            string solutionFile = Path.Combine(this.gVBUpgradeSolution.SourcePath, this.gVBUpgradeSolution.Name) + ".VBCSln";

            // The path is SourcePath joined with the name plus ".VBCSln"; for name Demo in C:\src
            // it is C:\src\Demo.VBCSln. A failed save prints the error, but the run still
            // continues.
            if (this.gVBUpgradeSolution.Save(solutionFile))
            {
                Console.WriteLine(string.Format(StringResources.Default.SolutionSavedAs, solutionFile));
            }
            else
            {
                Console.WriteLine(this.gVBUpgradeSolution.SaveErrorMsg);
                Console.WriteLine(StringResources.Default.SolutionCouldNotSaved);
            }

            // These settings are assigned after Save is called. Parallel migration is on for any
            // degree other than -1, so /parallel alone, which gives degree 0, enables it.
            this.gVBUpgradeSolution.ParallelismDegree = this.parallelismDegree;
            this.gVBUpgradeSolution.IsParallelMigration = (this.parallelismDegree != -1);
            this.gVBUpgradeSolution.LoggingLevel = (int)logLevel;
            this.gVBUpgradeSolution.STOP_AFTER_AST = this.STOP_AFTER_AST;
            return true;
        }

        /// <summary>
        /// Starts the conversion for all the projects in the vbUpgradeSolution.
        /// </summary>
        private void ProcessCommand()
        {
            // The license line limit is checked against lines not counted as repeats; for example,
            // 10000 total lines with 2000 repeated checks 8000.
            if (LicenseDetails.Instance.ValidMaxLinesPerSolution(this.gVBUpgradeSolution.TotalCodeLines - gVBUpgradeSolution.TotalRepeatedCodeLines))
            {
                gVBUpgradeSolution.ClearCrashInformation();
                // Resets the accumulated time before the first UpgradeTime event arrives.
                elapsedTime = new TimeSpan();
                this.converter = new UpgradeCommand();
                // The handler must be attached before Execute, because it receives the Step events
                // that chain PreProcess into Upgrade.
                this.converter.UpgradeFeedbackHandler += converter_UpgradeFeedbackHandler;

                // With no /phase, several projects go through PreProcess and then through Upgrade
                // via the handler, while a single project goes straight to Upgrade. /phase full
                // always starts with PreProcess. onlySolution matches no branch, so no Execute
                // call is made.
                if (optionPhase == UpgradePhase.defaultPhase)
                {
                    if (gVBUpgradeSolution.Projects.Count > 1)
                    {
                        this.converter.Execute(this.gVBUpgradeSolution, Zenletia.VBUMKernel.Enums.UpgradeStep.PreProcess);
                    }
                    else
                    {
                        this.converter.Execute(this.gVBUpgradeSolution, Zenletia.VBUMKernel.Enums.UpgradeStep.Upgrade);
                    }
                }
                else if (optionPhase == UpgradePhase.onlyPreProcess || optionPhase == UpgradePhase.fullUpgrade)
                {
                    this.converter.Execute(this.gVBUpgradeSolution, Zenletia.VBUMKernel.Enums.UpgradeStep.PreProcess);
                }
                else if (optionPhase == UpgradePhase.onlyUpgrade)
                {
                    this.converter.Execute(this.gVBUpgradeSolution, Zenletia.VBUMKernel.Enums.UpgradeStep.Upgrade);
                }
                else if (optionPhase == UpgradePhase.onlyAssessment)
                {
                    // Assessment state is initialised before the Assessment step starts.
                    gVBUpgradeSolution.InitAssessment(true);
                    this.converter.Execute(this.gVBUpgradeSolution, Zenletia.VBUMKernel.Enums.UpgradeStep.Assessment);
                }
            }
            else
            {
                Console.WriteLine(StringResources.Default.MaximumLinesExceeded);
            }
        }
        /// <summary>
        /// Null or empty feedback is dropped; anything else goes both to the console and to the
        /// Logger at the given level.
        /// </summary>
        void ProcessUpgradeFeedback(VBUCLoggingLevel level, string feedback)
        {
            if (!String.IsNullOrEmpty(feedback))
            {
                Console.Out.WriteLine(feedback);
                Logger.Instance.AddEntry(level, feedback);
            }
        }
        /// <summary>
        /// This function receives feedback from the converter and displays it to the console
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void converter_UpgradeFeedbackHandler(object sender, UpgradeFeedbackEventArgs e)
        {
            // Event types not listed below are ignored.
            switch (e.Type)
            {

                case UpgradeFeedbackEventTypes.Step:
                    ProcessUpgradeFeedback(e.Level, "+++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++ ");
                    
                    // In full or default phase, the end of PreProcess starts Upgrade on the same
                    // converter and solution. The break skips the end-of-run output, which comes
                    // later with the Upgrade step.
                    if ((this.optionPhase == UpgradePhase.fullUpgrade) || (this.optionPhase == UpgradePhase.defaultPhase))
                    {
                        if (e.Step == Zenletia.VBUMKernel.Enums.UpgradeStep.PreProcess)
                        {
                            //Now continue with the Upgrade step
                            this.converter.Execute(this.gVBUpgradeSolution, Zenletia.VBUMKernel.Enums.UpgradeStep.Upgrade);
                            break;
                        }
                    }

                    // At the end of Upgrade the solution-level files are written only when the run
                    // was not cancelled; temporary support code is removed in either case.
                    if (e.Step == Zenletia.VBUMKernel.Enums.UpgradeStep.Upgrade)
                    {
                        if (!gVBUpgradeSolution.Cancelled)
                        {
                            gVBUpgradeSolution.GenerateSolutionProjectFile();
                            gVBUpgradeSolution.MergeSharedFiles();
                            gVBUpgradeSolution.GenerateGlobalInterfacesProjectFile();
                            gVBUpgradeSolution.GenerateShareProjectFile();
                            // GenerateConfigFile and GenerateSlnFiles report whether they produced
                            // output, and a message is printed only when they did.
                            if(gVBUpgradeSolution.GenerateConfigFile())
                            {
                                ProcessUpgradeFeedback(e.Level, StringResources.Default.GeneratingConfiguration);
                            }

                            if (this.gVBUpgradeSolution.GenerateSlnFiles())
                            {
                                ProcessUpgradeFeedback(e.Level, StringResources.Default.GeneratingSLN);
                            }
                            
                            ProcessUpgradeFeedback(e.Level, StringResources.Default.UpgradeEnded);

                            // Crash details are printed only when ShowCrashInformation returns
                            // true.
                            if (gVBUpgradeSolution.ShowCrashInformation(true))
                            {
                                ProcessUpgradeFeedback(e.Level, gVBUpgradeSolution.CollectCrashInformation());
                            }
                        }
                        Utils.RemoveTempSupportCode();
                    }
                    else if (e.Step == Zenletia.VBUMKernel.Enums.UpgradeStep.PreProcess)
                    {
                        // Reached only when PreProcess ended without starting Upgrade, as with
                        // /phase preprocess, so the total time is printed here instead.
                        ProcessUpgradeFeedback(e.Level, string.Format(StringResources.Default.TotalElapsed, elapsedTime.ToString()));

                        ProcessUpgradeFeedback(e.Level, StringResources.Default.UpgradeEnded);

                        if (gVBUpgradeSolution.ShowCrashInformation(true))
                        {
                            ProcessUpgradeFeedback(e.Level, gVBUpgradeSolution.CollectCrashInformation());
                        }
                    }
                    // An ended Assessment step reaches neither branch above and prints only the
                    // separator line.
                    break;
                case UpgradeFeedbackEventTypes.XmlLoadError:
                    // Both lines are skipped when the event carries no message.
                    if (!string.IsNullOrEmpty(e.Message))
                    {
                        ProcessUpgradeFeedback(e.Level, string.Format(StringResources.Default.ErrorProcessingProject, e.ProjectName));
                        ProcessUpgradeFeedback(e.Level, e.Message + "\n");
                    }
                    break;
                case UpgradeFeedbackEventTypes.Success:
                    // When Count is zero, a header is printed before the message: the current date
                    // and time, the project name for the step, and a separator.
                    if (e.Count == 0)
                    {
                        ProcessUpgradeFeedback(e.Level, DateTime.Now.ToLongDateString() + " " + DateTime.Now.ToLongTimeString());
                        if (e.Step.Equals(Zenletia.VBUMKernel.Enums.UpgradeStep.PreProcess))
                        {
                            ProcessUpgradeFeedback(e.Level, string.Format(StringResources.Default.PreprocessingProject, e.ProjectName));
                        }
                        else if (e.Step.Equals(Zenletia.VBUMKernel.Enums.UpgradeStep.Upgrade))
                        {
                            ProcessUpgradeFeedback(e.Level, string.Format(StringResources.Default.UpgradingProject, e.ProjectName));
                        }
                        else if (e.Step.Equals(Zenletia.VBUMKernel.Enums.UpgradeStep.Assessment))
                        {
                            ProcessUpgradeFeedback(e.Level, string.Format(StringResources.Default.AsessmentProject, e.ProjectName));
                        }
                        ProcessUpgradeFeedback(e.Level, "+++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++");
                    }
                    ProcessUpgradeFeedback(e.Level, e.Message);
                    break;

                case UpgradeFeedbackEventTypes.UpgradeTime:
                    // e.Message carries seconds as text, parsed with the current culture; "12.5"
                    // added to a zero total prints as 00:00:12.5000000.
                    elapsedTime = elapsedTime.Add(TimeSpan.FromSeconds(Convert.ToDouble(e.Message)));
                    ProcessUpgradeFeedback(e.Level, string.Format(StringResources.Default.TotalElapsed, elapsedTime.ToString()));
                    break;
            }
        }

        /// <summary>
        /// Sets the upgrade options as read from the command line
        /// </summary>
        /// <param name="args"></param>
        private void ReadOptions(string[] args, int init)
        {
            // i advances past each option and again past any value the option takes. Value-taking
            // cases read args[i++], and optional ones step back with i-- when the next argument is
            // not their value.
            int i = init;
            while (i < args.Length)
            {

                // Option names are lowercased, so /OUT and /out reach the same case; values are
                // lowercased only where a case does so itself.
                string param = args[i++].ToLower();
                switch (param)
                {
                    case "/out":
                        // Most options may appear only once: a non-empty or already set field
                        // means the option was given before, and an exception is thrown.
                        if (!String.IsNullOrEmpty(this.optionOutput))
                            throw new Exception(string.Format(StringResources.Default.OptionTwice, "/out"));

                        this.optionOutput = args[i++];

                        foreach (char i3 in this.optionOutput.ToCharArray())
                        {
                            // Backslash and colon are let through even if InvalidChar rejects
                            // them, so a drive-qualified path such as C:\out passes.
                            if ((i3 != '\\') && (i3 != ':') && Utils.InvalidChar(i3))
                            {
                                throw new Exception(string.Format(StringResources.Default.InvalidCharsMsgPath, "Out folder path " + this.optionOutput));
                            }
                        }
                        // A trailing separator is appended only when missing: with a backslash
                        // separator "out" becomes "out\", while "out\" stays unchanged.
                        this.optionOutput = this.optionOutput + ((this.optionOutput.EndsWith(Path.DirectorySeparatorChar.ToString())) ? "" : Path.DirectorySeparatorChar.ToString());

                        break;

                    case "/target":
                        if (!String.IsNullOrEmpty(this.optionTarget))
                            throw new Exception(string.Format(StringResources.Default.OptionTwice, "/target"));

                        // The value is lowercased, so "CS" counts as "cs". C# output needs the
                        // license flag; otherwise LicenseVBOnly is thrown.
                        string nomTarget = args[i++].ToLower();

                        if (nomTarget.Equals("vb"))
                        {
                            this.optionTarget = "vb";
                        }
                        else if (nomTarget.Equals("cs"))
                        {
                            if (cSharpEnabled)
                            {
                                this.optionTarget = "cs";
                            }
                            else
                            {
                                throw new Exception(StringResources.Default.LicenseVBOnly);
                            }
                        }
                        else
                        {
                            throw new Exception(string.Format(StringResources.Default.CmdLineException, "/target"));
                        }

                        break;

                    case "/vsversion":

                        if (!String.IsNullOrEmpty(this.optionVsVersion))
                            throw new Exception(string.Format(StringResources.Default.OptionTwice, "/vsversion"));

                        string versionNumber = args[i++];
                        // Matched exactly, so only "2017", "2019" or "2022" are accepted and
                        // anything else throws with the list.
                        switch (versionNumber)
                        {
                            case "2017":
                                this.optionVsVersion = "2017";
                                break;
                            case "2019":
                                this.optionVsVersion = "2019";
                                break;
                            case "2022":
                                this.optionVsVersion = "2022";
                                break;
                            default:
                                throw new Exception(
                                    string.Format(StringResources.Default.ParamOnlyAccepts, "/vsversion", string.Format("{0}, {1} and {2}",
                                        "\"2017\"",
                                        "\"2019\"",
                                        "\"2022\""))
                                    );
                        }
                        break;

                    case "/netframework":
                        // The value is lowercased, so "NET8" matches "net8".
                        string netFrameworkVersi = args[i++].ToLower();
                        switch(netFrameworkVersi)
                        {
                            case "4.7":
                                this.optionNETFramework = DotNETFrameworkVersion.Net4_7;
                                break;
                            case "4.7.2":
                                this.optionNETFramework = DotNETFrameworkVersion.Net4_7_2;
                                break;
                            case "4.8":
                                this.optionNETFramework = DotNETFrameworkVersion.Net4_8;
                                break;
                            case "net6":
                                this.optionNETFramework = DotNETFrameworkVersion.Net6;
                                break;
                            case "net8":
                                this.optionNETFramework = DotNETFrameworkVersion.Net8;
                                break;
                            case "net9":
                                this.optionNETFramework = DotNETFrameworkVersion.Net9;
                                break;
                            default:
                                throw new Exception(
                                    string.Format(StringResources.Default.ParamOnlyAccepts, "/netframework", string.Format("{0}, {1}, {2}, {3}, {4} and {5}",
                                        "\"4.7\"",
                                        "\"4.7.2\"",
                                        "\"4.8\"",
                                        "\"net6\"",
                                        "\"net8\"",
                                        "\"net9\""))
                                    );
  
                        }
                        break;
                    case "/phase":
                        // defaultPhase marks "not given", so any second /phase throws.
                        if (this.optionPhase != UpgradePhase.defaultPhase)
                            throw new Exception(string.Format(StringResources.Default.OptionTwice, "/phase"));
                        
                        string nomPhase = args[i++].ToLower();
                        if (nomPhase.Equals("solution"))
                        {
                            // The solution-only phase is refused when a .vbcsln file was given,
                            // and accepted only for the source-directory form.
                            if (this.fromSolution)
                            {
                                throw new Exception(string.Format(StringResources.Default.CannotExecute, "\"only-generate-solution\""));
                            }
                            else
                            {
                                this.optionPhase = UpgradePhase.onlySolution;
                            }
                        }
                        else if (nomPhase.Equals("preprocess"))
                        {
                            this.optionPhase = UpgradePhase.onlyPreProcess;
                        }
                        else if (nomPhase.Equals("upgrade"))
                        {
                            this.optionPhase = UpgradePhase.onlyUpgrade;
                        }
                        else if (nomPhase.Equals("full"))
                        {
                            this.optionPhase = UpgradePhase.fullUpgrade;
                        }
                        else if (nomPhase.Equals("assessment"))
                        {
                            this.optionPhase = UpgradePhase.onlyAssessment;
                        }
                        else
                        {
                            throw new Exception(string.Format(StringResources.Default.CmdLineException, "/phase"));
                        }

                        break;

                    case "/upgradeoption":
                        // In the developer edition /upgradeoption is handled as an unknown option,
                        // which throws.
                        if (Global.IsDeveloperEdition)
                        {
                            UnknownOption(param);
                            break;
                        }


                        string option = args[i++];

                        if (!String.IsNullOrEmpty(this.upgradeOption))
                            throw new Exception(Resources.LoadString("OptionTwice", "/upgradeOption"));

                        // A value containing the path-list separator or the directory separator is
                        // treated as a file path, which must exist and is mapped to its option
                        // key. Any other value is used as a key directly.
                        if(option.IndexOf(Path.PathSeparator)!= -1 || option.IndexOf(Path.DirectorySeparatorChar) != -1)
                        {
                            if(File.Exists(option))
                            {
                                option = UpgradeOptionsWrapper.Instance().FindKeyOfFile(option);
                            }
                            else
                            {
                                throw new Exception(string.Format(StringResources.Default.UpgradeOptionNotFound_Param, option));
                            }
                            
                        }

                        this.upgradeOption = option;
                        // Applied to the shared options wrapper at once, replacing the "Standard"
                        // set chosen before parsing.
                        UpgradeOptionsWrapper.Instance().SetOption(this.upgradeOption);
                        break;

                    case "/typer":
                        if (this.optionTyper)
                            throw new Exception(string.Format(StringResources.Default.OptionTwice, "/typer"));

                        // Excludes /notyper and /localtyper, whichever order they come in; the
                        // same check appears in their cases.
                        if (this.optionNoTyper || optionLocalTyper)
                            throw new Exception("Options /typer /notyper and /localTyper are exclusive");

                        this.optionTyper = true;
                        break;

                    case "/notyper":
                        if (this.optionNoTyper)
                            throw new Exception(string.Format(StringResources.Default.OptionTwice, "/noTyper"));

                        if (this.optionTyper || this.optionLocalTyper)
                            throw new Exception("Options /typer /notyper and /localTyper are exclusive");

                        this.optionNoTyper = true;
                        break;
                    case "/localtyper":
                        if (this.optionLocalTyper)
                            throw new Exception(string.Format(StringResources.Default.OptionTwice, "/localTyper"));

                        if (this.optionNoTyper || this.optionTyper)
                            throw new Exception("Options /typer /notyper and /localTyper are exclusive");

                        this.optionLocalTyper = true;
                        break;

                    case "/folder":
                        if (!String.IsNullOrEmpty(this.optionFolder))
                            throw new Exception(string.Format(StringResources.Default.OptionTwice, "/folder"));
                        this.optionFolder = args[i++];
                        break;

                    case "/includeneeded":
                        if (this.optionIncludeNeeded)
                            throw new Exception(string.Format(StringResources.Default.OptionTwice, "/includeNeeded"));
                        this.optionIncludeNeeded = true;
                        break;

                    case "/ignorewarnings":
                        if (this.optionIgnoreWarnings)
                            throw new Exception(string.Format(StringResources.Default.OptionTwice, "/ignoreWarnings"));

                        this.optionIgnoreWarnings = true;
                        break;

                    // The helper flags may be repeated without error; the last one given wins.
                    case "/binaryhelpers":
                        this.optionHelpersMode = HelpersIntegrationMode.BinaryHelpers;
                        break;

                    case "/sourcecodehelpers":
                        this.optionHelpersMode = HelpersIntegrationMode.SourceCodeHelpers;
                        break;

                    case "/nugetshelpers":
                        this.optionHelpersMode = HelpersIntegrationMode.NugetsHelpers;
                        // The optional next argument is tried against the -version= pattern, so
                        // "-version=1.2.3" captures "1.2.3". An argument that does not match is
                        // handed back for the next loop pass.
                        if (i < args.Length)
                        {
                            Regex version = new Regex(@"\-version\=((\w|\.|\-)+)");
                            var match = version.Match(args[i++]);
                            if (match.Success)
                            {
                                this.nugetVersion = match.Groups[1].Value;
                            }
                            else
                            {
                                i--;
                            }
                        }

                        break;

                    // Degree 0 means parallel without a count. A following number of 2 or more is
                    // kept, 0 or 1 gives -1, which turns parallel off, and a non-number is handed
                    // back as the next option.
                    case "/parallel":
                        this.parallelismDegree = 0;

                        if (i < args.Length)
                        {
                            if (int.TryParse(args[i++], out this.parallelismDegree))
                            {
                                if (this.parallelismDegree < 2)
                                    this.parallelismDegree = -1;
                            }
                            else
                            {
                                i--; 
                                this.parallelismDegree = 0;
                            }
                        }

                        break;
                    case "/stop_after_ast":
                        this.STOP_AFTER_AST = true;
                        break;
                    case "/log":
                        if (i < args.Length)
                        {
                            string arg = args[i++].ToLower();
                            // Any prefix of a level name selects that level, checked in the order
                            // error, warning, info, debug; "w" gives WARNING and "inf" gives
                            // INFORMATION.
                            if ("error".StartsWith(arg))
                                logLevel = VBUCLoggingLevel.ERROR;
                            else if ("warning".StartsWith(arg))
                                logLevel = VBUCLoggingLevel.WARNING;
                            else if ("info".StartsWith(arg))
                                logLevel = VBUCLoggingLevel.INFORMATION;
                            else if ("debug".StartsWith(arg))
                                logLevel = VBUCLoggingLevel.DEBUG;
                            else
                                throw new Exception(StringResources.Default.ErrorParsingLogLevel);

                            // Applied to the Logger immediately, so later messages already follow
                            // the new level. /log as the last argument changes nothing.
                            Logger.Instance.SetLoggingLevel(logLevel);
                        }
                        break;
                    default:
                        // Any unlisted argument throws through UnknownOption and ends parsing.
                        UnknownOption(param);
                        break;
                }

                #region Additional checks for some options
                // Runs after every option, so the notice appears whichever of /phase upgrade and
                // /includeNeeded comes first.
                if (this.optionPhase == UpgradePhase.onlyUpgrade)
                {
                    if (Convert.ToBoolean(this.optionIncludeNeeded)) {
                        System.Console.WriteLine(string.Format(StringResources.Default.WillHaveNoEffect, "/includeNeeded"));
                    }
                }
                #endregion
            }
            //Check if integration options are set up correctly
            VerifyMigrationOptions();
        }

        /// <summary>
        /// Gives the short label used in incompatibility messages; Default and any unlisted value
        /// map to an empty string.
        /// </summary>
        public string DotNETFrameworkVersionToShortString(DotNETFrameworkVersion value)
        {
            switch (value)
            {
                case DotNETFrameworkVersion.Net4_7:
                    return "4.7";
                case DotNETFrameworkVersion.Net4_7_2:
                    return "4.7.2";
                case DotNETFrameworkVersion.Net4_8:
                    return "4.8";
                case DotNETFrameworkVersion.Net6:
                    return ".NET 6";
                case DotNETFrameworkVersion.Net8:
                    return ".NET 8";
                case DotNETFrameworkVersion.Net9:
                    return ".NET 9";
                default: 
                    return string.Empty;
            }
        }

        /// <summary>
        /// Runs once all options are read. Defaults are filled first, then the /vsversion and
        /// framework pair is checked, then the helper mode against the framework. Any mismatch
        /// throws, and ParseCommandLine reports it with help.
        /// </summary>
        private void VerifyMigrationOptions()
        {
            this.setDefaultOptions();
            // An empty version matches no case and skips this table. 2017 allows only 4.7, 2019
            // allows 4.7, 4.7.2 and 4.8, and 2022 allows all six values.
            switch (this.optionVsVersion)
            {
                case "2017":
                    if (optionNETFramework != DotNETFrameworkVersion.Net4_7)
                    {
                        throw new Exception(string.Format(StringResources.Default.FrameworkIncompatibleOptions, this.optionVsVersion, this.DotNETFrameworkVersionToShortString(this.optionNETFramework)));
                    }
                    break;
                case "2019":
                    if (optionNETFramework != DotNETFrameworkVersion.Net4_7 && optionNETFramework != DotNETFrameworkVersion.Net4_7_2 && optionNETFramework != DotNETFrameworkVersion.Net4_8)
                    {
                        throw new Exception(string.Format(StringResources.Default.FrameworkIncompatibleOptions, this.optionVsVersion, this.DotNETFrameworkVersionToShortString(this.optionNETFramework)));
                    }
                    break;
                case "2022":
                    if (optionNETFramework != DotNETFrameworkVersion.Net4_7
                        && optionNETFramework != DotNETFrameworkVersion.Net4_7_2
                        && optionNETFramework != DotNETFrameworkVersion.Net4_8
                        && optionNETFramework != DotNETFrameworkVersion.Net6
                        && optionNETFramework != DotNETFrameworkVersion.Net8
                        && optionNETFramework != DotNETFrameworkVersion.Net9)
                    {
                        throw new Exception(string.Format(StringResources.Default.FrameworkIncompatibleOptions, this.optionVsVersion, this.DotNETFrameworkVersionToShortString(this.optionNETFramework)));
                    }
                    break;
            }
            // Binary helpers are refused for net6, net8 and net9, whether the framework was given
            // or derived.
            if (optionNETFramework == DotNETFrameworkVersion.Net6 && this.optionHelpersMode == HelpersIntegrationMode.BinaryHelpers)
            {
                throw new Exception(StringResources.Default.NewDotNETIncompatibleOptions);
            }

            if (optionNETFramework == DotNETFrameworkVersion.Net8 && this.optionHelpersMode == HelpersIntegrationMode.BinaryHelpers)
            {
                throw new Exception(StringResources.Default.NewDotNETIncompatibleOptions);
            }

            if (optionNETFramework == DotNETFrameworkVersion.Net9 && this.optionHelpersMode == HelpersIntegrationMode.BinaryHelpers)
            {
                throw new Exception(StringResources.Default.NewDotNETIncompatibleOptions);
            }

            // NuGet helpers need version 2019 or 2022, and a framework of 4.7.2, 4.8, net6, net8
            // or net9. For example, /vsversion 2017 with /nugetshelpers is always refused.
            if (this.optionHelpersMode == HelpersIntegrationMode.NugetsHelpers
                && ((!optionVsVersion.Equals("2019", StringComparison.OrdinalIgnoreCase) && !optionVsVersion.Equals("2022", StringComparison.OrdinalIgnoreCase)) ||
                    (optionNETFramework != DotNETFrameworkVersion.Net6 && optionNETFramework != DotNETFrameworkVersion.Net8 && optionNETFramework != DotNETFrameworkVersion.Net9 && optionNETFramework != DotNETFrameworkVersion.Net4_7_2 && optionNETFramework != DotNETFrameworkVersion.Net4_8)))
            {
                throw new Exception(StringResources.Default.NugetsIncompatibleOptions);
            }
        }


        /// <summary>
        /// Fills gaps between related options so VerifyMigrationOptions checks complete pairs. A
        /// framework is derived when only /vsversion was given, and the helper mode follows /target
        /// when no helpers flag was given. NuGet helpers without a version default to 2019, with
        /// the framework derived from it if none was given.
        /// </summary>
        private void setDefaultOptions()
        {
            if (this.optionNETFramework == DotNETFrameworkVersion.Default && !string.IsNullOrEmpty(this.optionVsVersion))
            {
                this.optionNETFramework = VBUpgradeSolution.GetTargetFrameworkBasedOnVsVersion(VBSolution.GetVisualStudioVersionFromString(this.optionVsVersion));
            }

            if (this.optionHelpersMode == null && this.optionTarget.Equals("vb", StringComparison.OrdinalIgnoreCase))
                this.optionHelpersMode = HelpersIntegrationMode.BinaryHelpers;

            if (this.optionHelpersMode == null && this.optionTarget.Equals("cs", StringComparison.OrdinalIgnoreCase))
                this.optionHelpersMode = HelpersIntegrationMode.SourceCodeHelpers;

            if (string.IsNullOrEmpty(this.optionVsVersion) && this.optionHelpersMode == HelpersIntegrationMode.NugetsHelpers){
                Console.WriteLine(StringResources.Default.NugetsSelectedButNoVSSpecified);
                this.optionVsVersion = "2019";
                if (this.optionNETFramework == DotNETFrameworkVersion.Default)
                    this.optionNETFramework = VBUpgradeSolution.GetTargetFrameworkBasedOnVsVersion(VBSolution.GetVisualStudioVersionFromString(this.optionVsVersion));
            }
        }

        /// <summary>
        /// Always throws, so the caller never continues past it; the offending argument is appended
        /// to the message when one is given.
        /// </summary>
        private static void UnknownOption(string parameter)
        {
            string mensajeError = StringResources.Default.ErrorParsingOption;

            if (!String.IsNullOrEmpty(parameter))
            {
                mensajeError += " (arg. \"" + parameter + "\" not valid.";
            }

            throw new Exception(mensajeError);
        }

        private void ShowStatusFeedback(object sender, Zenletia.VBUMKernel.Events.LogEntryEventArgs e)
        {
            
        }

        /// <summary>
        /// Displays help for the console application
        /// </summary>
        private void ShowHelp()
        {
            Console.WriteLine(StringResources.Default.Usage);
            Console.WriteLine();
            Console.WriteLine(string.Format(StringResources.Default.CmdDisplay1, "VbucCmd"));
            Console.WriteLine();
            Console.WriteLine(StringResources.Default.CmdDisplay2);
            Console.WriteLine(StringResources.Default.CmdDisplay3);
            Console.WriteLine();
            Console.WriteLine(string.Format(StringResources.Default.CmdDisplay4, "VbucCmd"));
            Console.WriteLine();
            Console.WriteLine(StringResources.Default.CmdDisplay5);
            Console.WriteLine();
            Console.WriteLine(StringResources.Default.Options);
            Console.WriteLine();
            Console.WriteLine(string.Format(StringResources.Default.CmdDisplay6, "/?", "VbucCmd"));
            Console.WriteLine(string.Format(StringResources.Default.CmdDisplay7, "/license"));
            Console.WriteLine(string.Format(StringResources.Default.CmdDisplay8, "/out"));
            Console.WriteLine(StringResources.Default.CmdDisplay9);
            // The /target lines appear only for a C# license, matching the check in the /target
            // case.
            if (cSharpEnabled)
            {
                Console.WriteLine(string.Format(StringResources.Default.CmdDisplay10, "/target"));
                Console.WriteLine(StringResources.Default.CmdDisplay11);
            }
            Console.WriteLine(string.Format(StringResources.Default.CmdUpgradeOption1, "/upgradeoption"));
            Console.WriteLine(string.Format(StringResources.Default.CmdUpgradeOption2));
            
            // This WriteLine overload formats the option name into the resource string itself.
            Console.WriteLine(StringResources.Default.CmdDisplay12, "/vsversion");
            Console.WriteLine(StringResources.Default.FrameworkOptions, "/netframework");
            Console.WriteLine(string.Format(StringResources.Default.CmdDisplay13, "/folder"));
            Console.WriteLine(StringResources.Default.CmdDisplay14);
            Console.WriteLine(string.Format(StringResources.Default.CmdDisplay15, "/includeNeeded"));
            Console.WriteLine(string.Format(StringResources.Default.CmdDisplay16, "/ignoreWarnings"));
            Console.WriteLine(string.Format(StringResources.Default.CmdDisplay17, "/phase"));
            Console.WriteLine(StringResources.Default.CmdDisplay18);
            Console.WriteLine(StringResources.Default.CmdDisplay19);
            Console.WriteLine(string.Format(StringResources.Default.CmdDisplay20, "solution"));
            Console.WriteLine(string.Format(StringResources.Default.CmdDisplay21, "preprocess"));
            Console.WriteLine(string.Format(StringResources.Default.CmdDisplay22, "upgrade"));
            Console.WriteLine(string.Format("       {0}       - Execute both preprocess and upgrade phases", "full"));
            Console.WriteLine(string.Format(StringResources.Default.CmdDisplay23, "assessment"));
            Console.WriteLine(StringResources.Default.CmdDisplay24);
            Console.WriteLine(string.Format(StringResources.Default.CmdDisplay25, "/typer"));
            Console.WriteLine(string.Format(StringResources.Default.CmdDisplay26, "/noTyper"));
            Console.WriteLine(string.Format(StringResources.Default.CmdDisplay27, "/localTyper"));
            Console.WriteLine(StringResources.Default.CmdHelpersTitle);
            Console.WriteLine(string.Format(StringResources.Default.CmdBinaryHelpers, "/binaryHelpers", "\t\t"));
            Console.WriteLine(string.Format(StringResources.Default.CmdSourceCodeHelpers, "/sourceCodeHelpers", "\t\t"));
            Console.WriteLine(string.Format(StringResources.Default.CmdNugetsHelpers, "/nugetsHelpers [-version=8.x.x]"));
            Console.WriteLine();
            Console.WriteLine(string.Format(StringResources.Default.CmdDisplay29, "/parallel"));
            Console.WriteLine(StringResources.Default.CmdDisplay30);
            Console.WriteLine(StringResources.Default.CmdDisplay31);
            Console.WriteLine();
            Console.WriteLine(string.Format(StringResources.Default.CmdDisplay32, "/log"));
            Console.WriteLine(StringResources.Default.CmdDisplay33);
            Console.WriteLine(StringResources.Default.CmdDisplay34);             
        }

        /// <summary>
        /// Displays copyrights for the console application
        /// </summary>
        private static void ShowCopyright()
        {
            // Printed at the start of every ParseCommandLine call, before any argument is checked.
            Console.WriteLine(GlobalStringDefs.PRODUCTNAME);
            Console.WriteLine("Version " + Utils.GetVersionTag());
            Console.WriteLine(GlobalStringDefs.COPYRIGHTINFO);
            Console.WriteLine(GlobalStringDefs.MSCOPYRIGHTINFO);
            Console.WriteLine();
        }

        #endregion private
        #endregion methods
    }
}
