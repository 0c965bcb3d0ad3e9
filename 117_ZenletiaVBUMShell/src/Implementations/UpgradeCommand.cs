using Zenletia.VBUMKernel;
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Text;
using VBUpgradeEngineLib;
using System.Threading;
using System.Diagnostics;
using System.Xml;
using System.Runtime.Remoting;
using System.IO;
using System.Reflection;
using Zenletia.VBUpgrade;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Microsoft.Win32;
using Zenletia.VBUMKernel.SolutionManagement;
using Zenletia.VBUMShell.SolutionManagement;
using Zenletia.VBUMShell.Events;
using Zenletia.VBUMKernel.Enums;
using Zenletia.VBUMShell.Interop;
using Zenletia.VBUMShell.Interfaces;
using Zenletia.VBUMShell.ViewModel;
using Microsoft.VisualBasic;

namespace Zenletia.VBUMShell.Implementations
{
    /// <summary>
    /// Provides all methods needed to test the shell.
    /// </summary>
    public class UpgradeCommand : MarshalByRefObject, IConverter
    {
        #region Private Members
        /// <summary>
        /// Min value that the fingerprint should match
        /// </summary>
        private const double minFingerprintSimilarity = 0.8;

        /// <summary>
        /// Name of the file that maps every shared file to the project that owns it.
        /// </summary>
        private const string SHARED_FILES_MASTER_PROJECTS_FILE = "SharedFilesMasterProjects.txt";
        #endregion

        #region Protected Members
        /// <summary>
        /// Holds how much output messages it has sent.
        /// </summary>
        private int messagecount;
        /// <summary>
        /// Holds the amount of errors the shell has sent.
        /// </summary>
        private int errorcount;
        /// <summary>
        /// The current iteration over the projects.
        /// </summary>
        private int iteration;
        /// <summary>
        /// Thread used to make the translation.
        /// </summary>
        private Thread workerThread;
        /// <summary>
        /// The current project being processed.
        /// </summary>
        VBUpgradeSolution upgradeSolution;

        UpgradeStep step;
        #endregion

        #region Events Definition
#if !VERSION1
        #region General Interface

        /// <summary>
        /// Delegated used by the shell to give feedback to the caller.
        /// </summary>
        public event UpgradeFeedbackEventHandler UpgradeFeedbackHandler;

        #endregion
#endif
        #endregion

        #region Static Methods
        /// <summary>
        /// Stops all the upgrade processes
        /// </summary>
        /// <param name="delete">If it is true the processes will be killed</param>
        /// <returns></returns>
        public static bool StopAllUpgradeProcess(bool delete)
        {
            try
            {
                foreach (string processName in processNames)
                    foreach (Process p in Process.GetProcessesByName(processName, Environment.MachineName))
                        try
                        {
                            if (!p.HasExited)
                            {
                                if (delete)
                                {
                                    p.Kill();
                                    if (Instance != null) Instance.SendOutputMessage(p.ProcessName + " process killed.", VBUCLoggingLevel.Information);
                                }
                                if (!p.HasExited)
                                {
                                    return false;
                                }
                            }
                        }
                        catch (Exception e)
                        {
                            if (Instance != null) Instance.SendOutputMessage("EXCEPTION stopping upgrade process " + e.Message, VBUCLoggingLevel.Errors);
                            return false;
                        }
                try
                {
                    if (newdomainForAspMigration != null && !newdomainForAspMigration.IsFinalizingForUnload())
                    {
                        ClearAspTextWriters();
                        string csFriendlyName = newdomainForAspMigration.FriendlyName;
                        AppDomain.Unload(newdomainForAspMigration);
                        Instance.SendOutputMessage(csFriendlyName + " process killed.", VBUCLoggingLevel.Information);
                        newdomainForAspMigration = null;
                    }
                }
                catch
                {
                    Logger.Instance.AddEntry(VBUCLoggingLevel.Errors, "ERROR while stopping asp migration process domain");
                }
            }
            catch (Exception) { }
            return true;
        }
        #endregion

        public static bool WasMigrationFailed = false;

        #region "Constructor"
        /// <summary>
        /// Creates the command and registers it as the current instance.
        /// </summary>
        public UpgradeCommand()
        {
            this.iteration = 0;
            this.errorcount = 0;
            this.messagecount = 0;
            _instance = this;
        }
        #endregion

        public Zenletia.VBUMShell.SolutionManagement.VBUpgradeSolution UpgradeSolution
        {
            get { return upgradeSolution; }
        }
        #region Singleton Instance
        /// <summary>
        /// The shell works as singleton. This is the container for its instance.
        /// </summary>
        private static UpgradeCommand _instance;
        /// <summary>
        /// Check if the single instance has been called.
        /// </summary>
        private static UpgradeCommand Instance
        {
            get { return UpgradeCommand._instance; }
            set { UpgradeCommand._instance = value; }
        }
        #endregion


        private static AppDomain newdomainForAspMigration = null;
        private static Assembly AspUpgradeAssembly = null;
        private static object aspMigration = null;
        private static UpgradeCommandOutTextWriter aspOutTextWriter = null;
        private static UpgradeCommandErrorTextWriter aspErrorTextWriter = null;
        private static string[] processNames = { "VBU", "VBUD", "VBCOMPANION", "VBCOMPANIOND", "ASPUPGRADE" };

        /// <summary>
        /// The main function of the shell. Receives information about the project that is being translated.
        /// </summary>
        /// <param name="solution">Solution with all the information</param>
        /// <param name="step">Step of the migration who is beeing called</param>
        [STAThread]
        public void Execute(VBUpgradeSolution upgradeSolution, UpgradeStep step)
        {
            this.upgradeSolution = upgradeSolution;
            this.step = step;
            if (CanStartMigration())
            {
                messagecount = 0;
                errorcount = 0;
                this.iteration = 0;
                try
                {
                    if (step == UpgradeStep.Assessment
                        && Assembly.GetEntryAssembly() != null
                        && Assembly.GetEntryAssembly().GetName().Name.Equals("vbucCmd", StringComparison.CurrentCultureIgnoreCase)
                    )
                    {
                        workerThread = new Thread(AssessmentFull);
                    }
                    else
                    {
                        workerThread = new Thread(UpgradeByProject);
                    }
                    workerThread.Start();
                }
                catch (Exception e)
                {
                    Console.WriteLine(e.Message);
                }
            }
        }

        private static void ClearAspTextWriters()
        {
            if (aspOutTextWriter != null)
            {
                aspOutTextWriter.Close();
                aspOutTextWriter.Dispose();
            }
            if (aspErrorTextWriter != null)
            {
                aspErrorTextWriter.Close();
                aspErrorTextWriter.Dispose();
            }
        }

        private static void ClearAllAspMigrationVariables()
        {
            AspUpgradeAssembly = null;
            aspMigration = null;
            aspOutTextWriter = null;
            aspErrorTextWriter = null;
            newdomainForAspMigration = null;
        }

        /// <summary>
        /// Method that performs the migration of a project.
        /// </summary>
        /// <param name="project">Project to be translated.</param>
        private bool ExecuteInternal(TUpgradeProject project, BackgroundWorker backgroundWorker = null)
        {
            var result = false;
            var currentMethodName = MethodBase.GetCurrentMethod().Name;
            Logger.Instance.AddEntry(VBUCLoggingLevel.Information, string.Format("{0} ----> BEGIN", currentMethodName));
            var vbmigration = new VBMigration(this, backgroundWorker);
            project.CurrentStep = this.step;
            var IsVBMigration = false; /* default to ASP migration */
            if (project is DRARIFENProject) IsVBMigration = true;
            Dictionary<string, string> usedoptions = new Dictionary<string, string>();

            if (IsVBMigration)
            {
                PrepareCommandVB(vbmigration, ((DRARIFENProject)project), usedoptions);
                try
                {
                    ReportMigrationOptions(usedoptions);
                    result = vbmigration.MigrateVb6Project(project);
                }
                catch (Exception e)
                {
                    Logger.Instance.AddEntry(VBUCLoggingLevel.Errors, string.Format("{0} ----> ERROR", currentMethodName));
                    Logger.Instance.AddEntry(e);
                    result = false;
                }
            }
            else
            {
                ResolveEventHandler AspResolveAssemblyHandler = new ResolveEventHandler(CurrentDomain_AssemblyResolve);
                try
                {
                    AppDomain.CurrentDomain.AssemblyResolve += AspResolveAssemblyHandler;

                    //	Generate the command element for ASP
                    string[] commandASP = PrepareCommandASP(((TASPProject)project), usedoptions);

                    aspOutTextWriter = new UpgradeCommandOutTextWriter(this);

                    aspErrorTextWriter = new UpgradeCommandErrorTextWriter(this);

                    string FullPathOfAspUpgradeEngine = Utils.AspInstallPath();

                    if (AspUpgradeAssembly == null)
                        AspUpgradeAssembly = Assembly.LoadFrom(FullPathOfAspUpgradeEngine);

                    Type theAspClassType = AspUpgradeAssembly.GetType("ZenleTia.Asp2Net.CommandLineMain");

                    newdomainForAspMigration = AppDomain.CreateDomain("AspUpgrade",
                        AppDomain.CurrentDomain.Evidence,
                        AppDomain.CurrentDomain.BaseDirectory,
                        AppDomain.CurrentDomain.RelativeSearchPath,
                        AppDomain.CurrentDomain.ShadowCopyFiles);
                    ReportMigrationOptions(usedoptions);
                    aspMigration = newdomainForAspMigration.CreateInstanceFromAndUnwrap(
                        FullPathOfAspUpgradeEngine, theAspClassType.FullName);

                    if (aspMigration == null)
                    {
                        SendOutputMessage(StringResources.CmdLineStrings.WrongASPInstallation, VBUCLoggingLevel.Errors);
                    }
                    else
                    {

                        //  Redirect output
                        aspMigration.GetType().InvokeMember("SetOut", BindingFlags.InvokeMethod | BindingFlags.Public | BindingFlags.Instance, null, aspMigration, new object[] { aspOutTextWriter });
                        aspMigration.GetType().InvokeMember("SetError", BindingFlags.InvokeMethod | BindingFlags.Public | BindingFlags.Instance, null, aspMigration, new object[] { aspErrorTextWriter });

                        aspMigration.GetType().InvokeMember("SetStatus", BindingFlags.InvokeMethod | BindingFlags.Public | BindingFlags.Instance, null, aspMigration, new object[] { upgradeSolution.Notifier });

                        //	Execution of the ASP Migration
                        aspMigration.GetType().InvokeMember("AspMain", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, aspMigration, new object[] { commandASP });
                    }
                    aspMigration = null;
                    result = true;
                }
                catch (Exception e)
                {
                    if (!upgradeSolution.Cancelled)
                    {
                        SendOutputMessage(
                            StringResources.CmdLineStrings.ERROR + e.Message,
                            VBUCLoggingLevel.Errors
                        );
                    }
                    Logger.Instance.AddEntry(VBUCLoggingLevel.Errors, string.Format("{0} ----> ERROR(2)", currentMethodName));
                    Logger.Instance.AddEntry(e);
                    result = false;
                }
                finally
                {
                    ClearAspTextWriters();
                    if (newdomainForAspMigration != null)
                    {
                        AppDomain.Unload(newdomainForAspMigration);
                    }
                    if (AspResolveAssemblyHandler != null)
                    {
                        AppDomain.CurrentDomain.AssemblyResolve -= AspResolveAssemblyHandler;
                    }
                    ClearAllAspMigrationVariables();
                }
            }

            Logger.Instance.AddEntry(VBUCLoggingLevel.Information, string.Format("{0} ----> END", currentMethodName));
            return result;
        }

        private Assembly CurrentDomain_AssemblyResolve(object sender, ResolveEventArgs args)
        {
            try
            {
                if (args.Name == "AspUpgradeEngine" || args.Name.StartsWith("AspUpgradeEngine,"))
                {
                    if (AspUpgradeAssembly == null)
                        AspUpgradeAssembly = Assembly.LoadFrom(Utils.AspInstallPath());
                }
                else
                {
                    return null;
                }
            }
            catch (Exception ex)
            {
                onFeedback("Error during ASPMigration" + ex.Message, VBUCLoggingLevel.Errors, UpgradeFeedbackEventTypes.Output, messagecount++);
            }
            return AspUpgradeAssembly;
        }

        private void ReportMigrationOptions(Dictionary<string, string> usedoptions)
        {
            onFeedback(String.Empty, VBUCLoggingLevel.Information, UpgradeFeedbackEventTypes.Output, messagecount++);
            if (step.Equals(UpgradeStep.Assessment))
                onFeedback(StringResources.CmdLineStrings.ASSESSMENTOPTIONS, VBUCLoggingLevel.Information, UpgradeFeedbackEventTypes.Output, messagecount++);
            else
                onFeedback(StringResources.CmdLineStrings.MIGRATIONOPTIONS, VBUCLoggingLevel.Information, UpgradeFeedbackEventTypes.Output, messagecount++);
            onFeedback(StringResources.CmdLineStrings.LINE, VBUCLoggingLevel.Information, UpgradeFeedbackEventTypes.Output, messagecount++);
            foreach (var key in usedoptions.Keys)
            {
                String optionname = "";
                switch (key)
                {
                    case "LocalTyping": optionname = StringResources.CmdLineStrings.LocalTyping; break;
                    case "OutputDir": optionname = StringResources.CmdLineStrings.OutputDir; break;
                    case "PreProcess": optionname = StringResources.CmdLineStrings.PreProcess; break;
                    case "InputDirectory": optionname = StringResources.CmdLineStrings.InputDirectory; break;
                    case "Verbose": optionname = StringResources.CmdLineStrings.Verbose; break;
                    case "ForceOverwrite": optionname = StringResources.CmdLineStrings.ForceOverwrite; break;
                    case "OutputDirectory": optionname = StringResources.CmdLineStrings.OutputDir; break;
                    case "ProjectName": optionname = StringResources.CmdLineStrings.ProjectName; break;
                    case "SolutionFile": optionname = StringResources.CmdLineStrings.SolutionFile; break;
                    case "VsVersion": optionname = StringResources.CmdLineStrings.VsVersion; break;
                    case "NETFrameworkVersion": optionname = StringResources.CmdLineStrings.NETFrameworkVersion; break;
                    case "ProjectFile": optionname = StringResources.CmdLineStrings.ProjectFile; break;
                    case "ProjectLocation": optionname = StringResources.CmdLineStrings.ProjectLocation; break;
                    case "NoTyper": optionname = StringResources.CmdLineStrings.NoTyper; break;
                    case "GenerateProject": optionname = StringResources.CmdLineStrings.GenerateProject; break;
                    case "GenerateCS": optionname = StringResources.CmdLineStrings.GenerateCS; break;
                    case "UpgradeOption": optionname = StringResources.CmdLineStrings.UpgradeOption; break;
                    case "LoggingLevel": optionname = StringResources.CmdLineStrings.LoggingLevel; break;
                    case "STOP_AFTER_AST": optionname = StringResources.CmdLineStrings.STOP_AFTER_AST; break;

                    default: optionname = "[[NotLocalized,Check][" + key + "]]]"; break;
                }

                onFeedback(optionname + ": " + usedoptions[key], VBUCLoggingLevel.Information, UpgradeFeedbackEventTypes.Output, messagecount++);

            }
            onFeedback(StringResources.CmdLineStrings.LINE, VBUCLoggingLevel.Information, UpgradeFeedbackEventTypes.Output, messagecount++);
        }



        /// <summary>
        /// This methods makes sure that nothing else will run until the previous upgrade is finished.
        /// This is made in order to not colapse with other upgrade precess
        /// </summary>
        private void CheckPreviousUpgradeFinished()
        {
            foreach (var name in processNames)
                foreach (Process process in Process.GetProcessesByName(name, Environment.MachineName))
                    try
                    {
                        if (!process.HasExited)
                        {
                            process.Kill();
                        }
                    }
                    catch (Exception e)
                    {
                        onFeedback(e.Message, VBUCLoggingLevel.Errors, UpgradeFeedbackEventTypes.Error, errorcount++);
                    }

        }

        #region Static fingerprint
        /// <summary>
        /// Check that the fingerprint for the solution matches the license one
        /// </summary>
        /// <param name="currentFingerprint"></param>
        /// <param name="licenseFingerprint"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        private bool FingerPrintMatches(FingerprintLib.Fingerprint currentFingerprint, FingerprintLib.Fingerprint licenseFingerprint, ref string errorMessage)
        {
            Func<Tuple<FingerprintLib.Profile, FingerprintLib.Profile, double>, string> TupleToString = t => string.Format("({0} - {1} at {2:f2})  ", t.Item1.Name, t.Item2.Name, t.Item3);
            Logger.Instance.AddEntry(VBUCLoggingLevel.Information, "Fingerprint Comparison Result:");

            if (currentFingerprint == null)
                errorMessage = "The current fingerprint is null!";
            if (licenseFingerprint == null)
                errorMessage = "The license fingerprint is null!";
            else
            {
                //Compare current fingerprint to license fingerprint
                var Result = currentFingerprint.CompareTo(licenseFingerprint);
                var Match = Result.Where(t => t.Item3 >= minFingerprintSimilarity);
                var NoMatch = Result.Where(t => t.Item3 < minFingerprintSimilarity);
                Logger.Instance.AddEntry(VBUCLoggingLevel.Information, "Matching Projects: " + Match.Select(t => TupleToString(t)).Aggregate("", (x, y) => x + y));
                Logger.Instance.AddEntry(VBUCLoggingLevel.Information, "Failed Projects: " + NoMatch.Select(t => TupleToString(t)).Aggregate("", (x, y) => x + y));
                if (NoMatch.Count() == 0)
                    return true;
                errorMessage = StringResources.CmdLineStrings.SoftwareSystemIdentityDoesntMatch;
                if (!(
                    step.Equals(UpgradeStep.Preprocess) && FullUpgrade()
                    )
                )
                {
                    new ViewModel.WindowsDialogServices.LegacyForms.frmLicenseWarningFingerPrint()
                    {
                        warningReason = LicenseWizardReason.LicenseFingerPrintMismatch,
                        sFingerPrintDetails = string.Format(
                        "{0} projects out of {1} in the current solution didn't match the fingerprint: {2}",
                        NoMatch.Count(),
                        Result.Count(),
                        NoMatch.Select(t => t.Item1.Name)
                            .Aggregate("", (x, y) => x + ",\r\n    " + y).Substring(1))
                    }.ShowDialog();
                    TelemetriaProxy.Instance.ReportEvent(
                        "Migration Failed",
                        new Dictionary<string, string> { { "Message", "License is not valid" } }
                    );
                    WasMigrationFailed = true;
                    LicenseDetails.Instance.ShowActivation();
                }
            }
            return false;
        }
        #endregion

        /// <summary>
        /// Whether the GUI runs a full upgrade. Read in its own method: the view models hold WPF types,
        /// which load only when this is called, so the command line runs where WPF is absent.
        /// </summary>
        private static bool FullUpgrade()
        {
            return ViewModelLocator.MainStatic.ProgressVM.FullUpgrade;
        }

        private bool CanStartMigration()
        {
            var errorMessage = default(String);
            if (step.Equals(UpgradeStep.Assessment))
                return true;
            if (!LicenseDetails.Instance.ValidMaxLinesPerSolution(
                upgradeSolution.TotalCodeLines - upgradeSolution.TotalRepeatedCodeLines
            ))
            {
                SendErrorMessage(0, StringResources.CmdLineStrings.MaximumLinesPerSolutionExceeded, UpgradeFeedbackEventTypes.Exit);
                return false;
            }
            if (LicenseDetails.Instance.NeedsFingerprint && !FingerPrintMatches(upgradeSolution.GetFingerprint(), LicenseDetails.Instance.Fingerprint, ref errorMessage))
            {
                //Fingerprints are not the same
                SendErrorMessage(0, errorMessage, UpgradeFeedbackEventTypes.Exit);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Checks that the license still has remaining lines and days.
        /// </summary>
        private bool LicenseValid()
        {
            if (LicenseDetails.Instance.RemainingLines <= 0 && !LicenseDetails.Instance.UnlimitedLinesEnabled)
            {
                Instance.SendErrorMessage(0, StringResources.CmdLineStrings.LicenseFileNoRemainingLines, UpgradeFeedbackEventTypes.License);
                return false;
            }
            if (LicenseDetails.Instance.RemainingDays < 0)
            {
                Instance.SendErrorMessage(0, StringResources.CmdLineStrings.LicenseFileNoRemainingDays, UpgradeFeedbackEventTypes.License);
                return false;
            }
            return true;
        }

        private void AssessmentFull()
        {
            DoAssessmentFullProcessProject();
            onFeedback(
                String.Empty,
                VBUCLoggingLevel.Information,
                UpgradeFeedbackEventTypes.Output,
                messagecount++
            );
            onFeedback(
                StringResources.CmdLineStrings.ENDOFASSESSMENT,
                VBUCLoggingLevel.Information,
                UpgradeFeedbackEventTypes.Output,
                messagecount++
            );
            onFeedback(
                String.Empty,
                VBUCLoggingLevel.Information,
                UpgradeFeedbackEventTypes.Output,
                messagecount++
            );
        }

        private List<TUpgradeProject> GetProjectsToUpgrade(ProjectList vbProjects)
        {
            var result = new List<TUpgradeProject>();
            foreach (var project in vbProjects)
            {
                if (project.IncludeInUpgrade)
                {
                    result.Add(project);
                }
            }
            return result;
        }

        private List<TUpgradeProject> SortProjectsForParallelForEach(ProjectList vbProjects, int numThreads)
        {
            var alist = GetProjectsToUpgrade(vbProjects);
            var orderedProjects = alist.OrderByDescending(p => p.AllLOCCounts.GetEffectiveLines()).ToList();
            var orderedSubmittedList = new List<List<TUpgradeProject>>();
            var result = new List<TUpgradeProject>();
            numThreads = Math.Min(alist.Count, numThreads);
            for (int i = 0; i < numThreads; i++)
            {
                orderedSubmittedList.Add(new List<TUpgradeProject>());
            }


            for (var i = 0; i < orderedProjects.Count; i++)
            {
                orderedSubmittedList[i % numThreads].Add(orderedProjects[i]);
            }
            foreach (var sublist in orderedSubmittedList)
            {
                foreach (var item in sublist)
                {
                    result.Add(item);
                }
            }

            return result;
        }
        /// <summary>
        /// Perform the upgrade.
        /// </summary>
        private void UpgradeByProject()
        {
            try
            {
                var currentMethodName = MethodBase.GetCurrentMethod().Name;
                var startDate = DateTime.Now;
                //Cleanup from previous upgrade
                upgradeSolution.CreateSolutionTmpDir();
                upgradeSolution.CreateGlobalInterfacesTmpDir();
                WriteMasterProjectsFile();
                if (step == UpgradeStep.MigrateCode)
                {
                    var totalLines = 0;
                    foreach (var project in upgradeSolution.Projects)
                    {
                        if (project.IncludeInUpgrade)
                        {
                            totalLines += project.AllLOCCounts.GetEffectiveLines();
                        }
                    }
                    if (
                        LicenseDetails.Instance.RemainingLines != -1 && LicenseDetails.Instance.RemainingLines < totalLines
                        && !upgradeSolution.AssessmentMode
                    )
                    {
                        throw new LicenseException(StringResources.CmdLineStrings.NotEnoughLinesRemainingToPerformUpgrade);
                    }
                }
                //Cleanup out of date MigrationInterop folders
                if (!Zenletia.VBUpgrade.UserSettings.Instance.GUIMode.Equals("expert"))
                {
                    DirectoryInfo tempDir = new DirectoryInfo(Path.GetTempPath());
                    DirectoryInfo[] vbuDirs = tempDir.GetDirectories("_vbu*", System.IO.SearchOption.TopDirectoryOnly);
                    foreach (DirectoryInfo vbuDir in vbuDirs)
                    {
                        if (vbuDir.Name.Length > 4)
                        {
                            int result = 0;
                            if (int.TryParse(vbuDir.Name.Substring("_vbu".Length), out result))
                            {
                                //only delete folder numerical name
                                try
                                {
                                    // Exception - Directory not empty : When sharedfiles are generated using
                                    // multiples threads.  
                                    vbuDir.Delete(true);
                                }
                                catch { }
                            }
                        }
                    }
                }

                ProjectList vbProjects = new ProjectList();
                ProjectList aspProjects = new ProjectList();

                try
                {
                    if (step == UpgradeStep.MigrateCode)
                    {
                        upgradeSolution.GetProjectsByType(ref vbProjects, ref aspProjects);

                        var parallelOptions = new System.Threading.Tasks.ParallelOptions();
                        if (!upgradeSolution.IsParallelMigration)
                        {
                            parallelOptions.MaxDegreeOfParallelism = 1;
                        }
                        else if (upgradeSolution.ParallelismDegree == 0)
                        {
                            // Cores
                            int CPUCount = Environment.ProcessorCount;
                            //Memory
                            int RAMInGB = (int)(new Microsoft.VisualBasic.Devices.ComputerInfo().AvailablePhysicalMemory / 1024 / 1024 / 1024);
                            int RAMMaxThreads = 1 + Math.Max(1, Math.Min(CPUCount + 1, RAMInGB));
                            parallelOptions.MaxDegreeOfParallelism = RAMMaxThreads;
                        }
                        else
                        {
                            parallelOptions.MaxDegreeOfParallelism = upgradeSolution.ParallelismDegree;
                        }

                        var index = 0;
                        if (vbProjects.Count > 0)
                        {
                            // Projects are split in contiguous ranges, one range per thread.
                            var orderedProjects = SortProjectsForParallelForEach(vbProjects, parallelOptions.MaxDegreeOfParallelism);

                            if (orderedProjects.Count > 0)
                            {
                                var rangeSize = (int)Math.Ceiling(((double)orderedProjects.Count) / parallelOptions.MaxDegreeOfParallelism);

                                System.Threading.Tasks.Parallel.ForEach(
                                    System.Collections.Concurrent.Partitioner.Create(0, orderedProjects.Count, rangeSize),
                                    parallelOptions, range =>
                                    {
                                        for (int i = range.Item1; i < range.Item2; i++)
                                            ProcessProject(orderedProjects[i], step, index++);
                                    });
                            }
                        }

                        index = 0;
                        foreach (var project in aspProjects)
                        {
                            ProcessProject(project, step, index);
                            index++;
                        }
                    }
                    else
                    {
                        if (step != UpgradeStep.Assessment)
                        {
                            int index = 0;
                            foreach (var project in upgradeSolution.Projects.OrderBy(p => p.Order))
                            {
                                ProcessProject(project, step, index);
                                index++;
                            }
                        }
                    }
                }
                catch (Exception e)
                {
                    Console.WriteLine(e.Message);
                    Logger.Instance.AddEntry(VBUCLoggingLevel.Errors, e.Message);
                    Logger.Instance.AddEntry(e);
                }
                if (step != UpgradeStep.Assessment && step == UpgradeStep.MigrateCode)
                {
                    GenerateGeneralStatusFile();
                }
                DateTime endDate = DateTime.Now;
                TimeSpan wholeProcessTime = endDate.Subtract(startDate);
                onFeedback(
                    Math.Round(wholeProcessTime.TotalSeconds).ToString(),
                    VBUCLoggingLevel.Information,
                    UpgradeFeedbackEventTypes.TimeConsumed,
                    messagecount++
                );

                onFeedback(
                    "",
                    VBUCLoggingLevel.Information,
                    UpgradeFeedbackEventTypes.Exit,
                    0
                );

                upgradeSolution.DeleteSolutionTmpDir();
                upgradeSolution.DeleteGlobalInterfacesTmpDir();
                upgradeSolution.GenerateMainSlnFile(
                                    -1
                                    , string.IsNullOrEmpty(upgradeSolution.SlnName)
                                    ? upgradeSolution.Name : upgradeSolution.SlnName
                );

                if (vbProjects.Count > 0 || upgradeSolution.TotalASPCodeLines > 0)
                {
                    if (step == UpgradeStep.MigrateCode)
                    {
                        ImproveGeneratedCode();
                        // Executes External Tools
                        upgradeSolution.ExecutePostMigrationSteps();
                    }
                }
            }
            catch (Exception ex)
            {
                if (ex is LicenseException)
                {
                    onFeedback(ex.Message, VBUCLoggingLevel.Errors, UpgradeFeedbackEventTypes.License, 0);
                }
                else
                {
                    onFeedback(ex.Message, VBUCLoggingLevel.Errors, UpgradeFeedbackEventTypes.Error, 0);
                }
                onFeedback(String.Empty, VBUCLoggingLevel.Errors, UpgradeFeedbackEventTypes.Exit, 0);
            }
        }

        private bool DoesProjectReferenceUpgradeSupportProject(XmlDocument UpgradedProjectFileDocument)
        {
            var result = false;
            try
            {
                var projectReferences = UpgradedProjectFileDocument.GetElementsByTagName("ProjectReference");
                if (projectReferences != null && projectReferences.Count > 0)
                {
                    foreach (XmlNode node in projectReferences)
                    {
                        if (node != null && (XmlElement)node != null &&
                            ((XmlElement)node).GetElementsByTagName("Name") != null &&
                            ((XmlElement)node).GetElementsByTagName("Name").Count > 0 &&
                            !String.IsNullOrEmpty(((XmlElement)node).GetElementsByTagName("Name")[0].InnerText) &&
                            this.upgradeSolution.SolutionProject.Name.Equals(((XmlElement)node).GetElementsByTagName("Name")[0].InnerText))
                        {
                            result = true;
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
            return result;
        }

        private enum ImproveProjectFilesGeneratedCode_ItemsToCopy
        {
            ProjectReference = 0,
            Reference = 1
        }

        private void ImproveProjectFilesGeneratedCode_InformationFromUpgradeSupportProjectToUpgradedProjects(
            ImproveProjectFilesGeneratedCode_ItemsToCopy itemsToCopyFromProjectFile)
        {
            var nodeName = String.Empty;

            switch (itemsToCopyFromProjectFile)
            {
                case ImproveProjectFilesGeneratedCode_ItemsToCopy.ProjectReference:
                    nodeName = "ProjectReference";
                    break;
                case ImproveProjectFilesGeneratedCode_ItemsToCopy.Reference:
                    nodeName = "Reference";
                    break;
                default:
                    break;
            }

            try
            {
                var infoLog = "Processing \"" + nodeName + "\" references. Starting ...";
                Console.WriteLine(infoLog);
                Logger.Instance.AddEntry(VBUCLoggingLevel.Information, infoLog);

                // Working path is always solution's output path
                var temporalOutputPath = Path.Combine(upgradeSolution.OutputPath, "Upgraded");

                var projectPath = Path.Combine(upgradeSolution.OutputPath, "Upgraded", upgradeSolution.SolutionProject.Name);

                var extes = "*" + upgradeSolution.TargetLanguage;
                if (Directory.Exists(projectPath))
                {
                    var files = Directory.GetFiles(projectPath, extes, SearchOption.AllDirectories);
                    if (files.Length > 0)
                    {
                        projectPath = files[0];
                    }

                    if (File.Exists(projectPath))
                    {
                        var migrationProjectItemsCopy = new XmlDocument();
                        migrationProjectItemsCopy.XmlResolver = null;
                        migrationProjectItemsCopy.Load(projectPath);

                        var migrationProjectItemsCopyContents = migrationProjectItemsCopy.GetElementsByTagName(nodeName);

                        if (migrationProjectItemsCopyContents != null && migrationProjectItemsCopyContents.Count > 0)
                        {
                            if (Directory.Exists(temporalOutputPath))
                            {
                                var projectFiles = Directory.GetFiles(temporalOutputPath, extes, SearchOption.AllDirectories);
                                if (projectFiles.Length > 0)
                                {
                                    foreach (var file in projectFiles)
                                    {
                                        var upgradeSupportProjectReferencesToAdd =
                                            new List<XmlNode>();

                                        if (File.Exists(file) && !file.Equals(projectPath))
                                        {
                                            var temporalProjectItemsCopy = new XmlDocument();
                                            temporalProjectItemsCopy.XmlResolver = null;
                                            temporalProjectItemsCopy.Load(file);

                                            var temporalProjectItemsCopyContents = temporalProjectItemsCopy.GetElementsByTagName(nodeName);

                                            if (temporalProjectItemsCopyContents != null &&
                                                temporalProjectItemsCopyContents.Count > 0 &&
                                                DoesProjectReferenceUpgradeSupportProject(temporalProjectItemsCopy))
                                            {
                                                try
                                                {
                                                    infoLog = "Processing : " + file + ". Starting ...";
                                                    Console.WriteLine(infoLog);
                                                    Logger.Instance.AddEntry(VBUCLoggingLevel.Information, infoLog);

                                                    foreach (XmlNode node in migrationProjectItemsCopyContents)
                                                    {
                                                        switch (itemsToCopyFromProjectFile)
                                                        {
                                                            case ImproveProjectFilesGeneratedCode_ItemsToCopy.ProjectReference:
                                                                if (node != null && (XmlElement)node != null &&
                                                                    ((XmlElement)node).GetElementsByTagName("Name") != null &&
                                                                    ((XmlElement)node).GetElementsByTagName("Name").Count > 0 &&
                                                                    !String.IsNullOrEmpty(((XmlElement)node).GetElementsByTagName("Name")[0].InnerText))
                                                                {
                                                                    var referenceName = ((XmlElement)node).GetElementsByTagName("Name")[0].InnerText;
                                                                    bool Exists2 = false;
                                                                    foreach (XmlNode node2 in temporalProjectItemsCopyContents)
                                                                    {
                                                                        if (node2 != null && (XmlElement)node2 != null &&
                                                                            ((XmlElement)node2).GetElementsByTagName("Name") != null &&
                                                                            ((XmlElement)node2).GetElementsByTagName("Name").Count > 0 &&
                                                                            !String.IsNullOrEmpty(((XmlElement)node2).GetElementsByTagName("Name")[0].InnerText))
                                                                        {
                                                                            var referenceName2 = ((XmlElement)node2).GetElementsByTagName("Name")[0].InnerText;
                                                                            if (referenceName == referenceName2)
                                                                            {
                                                                                Exists2 = true;
                                                                                break;
                                                                            }
                                                                        }
                                                                    }
                                                                    if (!Exists2)
                                                                    {
                                                                        upgradeSupportProjectReferencesToAdd.Add(node);
                                                                    }
                                                                }
                                                                break;
                                                            case ImproveProjectFilesGeneratedCode_ItemsToCopy.Reference:
                                                                if (node != null && (XmlElement)node != null &&
                                                                    ((XmlElement)node).Attributes != null &&
                                                                    ((XmlElement)node).Attributes.Count > 0 &&
                                                                    !String.IsNullOrEmpty(((XmlElement)node).Attributes[0].InnerText))
                                                                {
                                                                    var referenceName = ((XmlElement)node).Attributes[0].InnerText;
                                                                    bool Exists2 = false;
                                                                    foreach (XmlNode node2 in temporalProjectItemsCopyContents)
                                                                    {
                                                                        if (node2 != null && (XmlElement)node2 != null &&
                                                                            ((XmlElement)node2).Attributes != null &&
                                                                            ((XmlElement)node2).Attributes.Count > 0 &&
                                                                            !String.IsNullOrEmpty(((XmlElement)node2).Attributes[0].InnerText))
                                                                        {
                                                                            var referenceName2 = ((XmlElement)node2).Attributes[0].InnerText;
                                                                            if (referenceName == referenceName2)
                                                                            {
                                                                                Exists2 = true;
                                                                                break;
                                                                            }
                                                                        }
                                                                    }
                                                                    if (!Exists2)
                                                                    {
                                                                        upgradeSupportProjectReferencesToAdd.Add(node);
                                                                    }
                                                                }
                                                                break;
                                                            default:
                                                                break;
                                                        }
                                                    }

                                                    if (upgradeSupportProjectReferencesToAdd.Count > 0)
                                                    {
                                                        foreach (XmlNode projectReferenceNode in upgradeSupportProjectReferencesToAdd)
                                                        {
                                                            var theProjectReferenceImported = temporalProjectItemsCopy.ImportNode(projectReferenceNode, true);
                                                            temporalProjectItemsCopyContents[0].ParentNode.AppendChild(theProjectReferenceImported);
                                                        }
                                                        temporalProjectItemsCopy.Save(file);
                                                    }

                                                    infoLog = "Processing : " + file + ". Done ...";
                                                    Console.WriteLine(infoLog);
                                                    Logger.Instance.AddEntry(VBUCLoggingLevel.Information, infoLog);
                                                }
                                                catch (Exception)
                                                {
                                                    infoLog = "Error Processing : " + file;
                                                    Console.WriteLine(infoLog);
                                                    Logger.Instance.AddEntry(VBUCLoggingLevel.Information, infoLog);
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }

                }

                return;
            }
            catch (Exception ex)
            {
                var infoLog = "Processing \"" + nodeName + "\" references. Error: " + ex.Message;
                Console.WriteLine(infoLog);
                Logger.Instance.AddEntry(VBUCLoggingLevel.Information, infoLog);
                return;
            }
            finally
            {
                var infoLog = "Processing \"" + nodeName + "\" references. Done.";
                Console.WriteLine(infoLog);
                Logger.Instance.AddEntry(VBUCLoggingLevel.Information, infoLog);
            }
        }

        public void ImproveGeneratedCode()
        {
            try
            {
                var infoLog = "Upgrade Support project file dependencies broadcast to referencing projects. Starting ...";
                Console.WriteLine(infoLog);
                Logger.Instance.AddEntry(VBUCLoggingLevel.Information, infoLog);

                ImproveProjectFilesGeneratedCode_InformationFromUpgradeSupportProjectToUpgradedProjects(
                    ImproveProjectFilesGeneratedCode_ItemsToCopy.ProjectReference);

                ImproveProjectFilesGeneratedCode_InformationFromUpgradeSupportProjectToUpgradedProjects(
                    ImproveProjectFilesGeneratedCode_ItemsToCopy.Reference);

                infoLog = "Upgrade Support project file dependencies broadcast to referencing projects. Done.";
                Console.WriteLine(infoLog);
                Logger.Instance.AddEntry(VBUCLoggingLevel.Information, infoLog);

            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                Logger.Instance.AddEntry(VBUCLoggingLevel.Errors, ex.Message);
                Logger.Instance.AddEntry(ex);
            }
        }

        /// <summary>
        /// Process a project that has been selected by the whole process described in the interface though the
        /// UpgradeProject method.
        /// </summary>
        /// <param name="project"></param>
        public void ProcessProject(TUpgradeProject project, UpgradeStep currentStep = UpgradeStep.All, int index = -1)
        {
            var currentMethodName = MethodBase.GetCurrentMethod().Name;
            if (currentStep != UpgradeStep.All)
            {
                step = currentStep;
            }
            Logger.Instance.AddEntry(VBUCLoggingLevel.Information, string.Format("{0} ----> BEGIN", currentMethodName));
            try
            {
                if (!LicenseValid() && !upgradeSolution.AssessmentMode && step != UpgradeStep.Assessment)
                {
                    upgradeSolution.Cancelled = true;
                }
                if (!upgradeSolution.Cancelled)
                {
                    if (project.IncludeInUpgrade || (project is DRARIFENProject
                        && (project as DRARIFENProject).PreProcess && step.Equals(UpgradeStep.Preprocess)))
                    {
                        project.PreprocessDone = false;
                        project.UpgradeDone = false;
                        if (step == UpgradeStep.Preprocess && project.IncludeInUpgrade
                            && (project.PreprocessProgress < 100f || !FullUpgrade()))
                        {
                            project.PreprocessProgress = 0f;
                            project.PreProcess = true;
                        }
                        else if (step == UpgradeStep.MigrateCode && project.IncludeInUpgrade && project.UpgradeProgress < 100)
                        {
                            project.UpgradeProgress = 0f;
                        }

                        project.IsSelected = true;
                        upgradeSolution.Notifier.SetProject(project);
                        project.CurrentStep = step;
                        //Prepare each sourcefile for progress reporting
                        foreach (var sourceFile in project.SourceFilesSupported.Values)
                        {
                            if (project.CurrentStep == UpgradeStep.Preprocess && project.PreProcess)
                            {
                                sourceFile.PreprocessStatus = SourceStatus.Pending;
                            }
                            else if (project.CurrentStep == UpgradeStep.MigrateCode && project.IncludeInUpgrade)
                            {
                                sourceFile.UpgradeStatus = SourceStatus.Pending;
                            }
                        }
                        if (project is DRARIFENProject)
                        {
                            if (
                                (step == UpgradeStep.Preprocess && project.PreProcess && project.IncludeInUpgrade)
                                || (step == UpgradeStep.MigrateCode && project.IncludeInUpgrade)
                                || (step == UpgradeStep.Assessment && project.IncludeInUpgrade)
                                || (step == UpgradeStep.Preprocess && project.PreProcess
                                    && upgradeSolution.IncludeNeeded)
                            )
                            {
                                onFeedbackPath(
                                    project.Path,
                                    UpgradeFeedbackEventTypes.PhaseChange,
                                    messagecount++
                                );
                                var isMigrtionSucess = true;
                                if (project.SourceFilesSupported.Count > 0)
                                {

                                    Logger.Instance.AddEntry(VBUCLoggingLevel.VerboseDebug, string.Format("{0} step {1} ----> ExecuteInternal(...)", currentMethodName, step.ToString()));
                                    // send first message.
                                    isMigrtionSucess = ExecuteInternal(project);
                                    Logger.Instance.AddEntry(VBUCLoggingLevel.VerboseDebug, string.Format("{0} ----> ExecuteInternal(...) Result={1}", currentMethodName, isMigrtionSucess));
                                }
                                else if (step == UpgradeStep.Preprocess)
                                {
                                    project.PreprocessProgress = 100;
                                }
                                else if (step == UpgradeStep.MigrateCode)
                                {
                                    project.UpgradeProgress = 100;
                                }
                                if (!upgradeSolution.Cancelled)
                                {
                                    if (step == UpgradeStep.Preprocess && isMigrtionSucess)
                                    {
                                        var tvbproject = project as DRARIFENProject;
                                        var terminalPath = Path.Combine(upgradeSolution.OutputPath, tvbproject.PreProcessPath);
                                        new StatusFile(Zenletia.VBUMShell.SolutionManagement.StatusFile.phase.preprocess
                                               , project
                                               , upgradeSolution.WarningManager.GetWarningsOfProject(project.Path)
                                               , terminalPath + Path.GetFileNameWithoutExtension(project.Path) + upgradeSolution.TargetLanguage
                                               , false
                                               , upgradeSolution.VsVersion.ToVersionStandard()
                                               , upgradeSolution.GenerateCS ? TargetLanguage.CSharp : TargetLanguage.VisualBasic
                                           );
                                        onFeedbackPath(
                                            project.Path,
                                            UpgradeFeedbackEventTypes.PhaseChange,
                                            messagecount++
                                        );

                                    }
                                    else if (step == UpgradeStep.MigrateCode && isMigrtionSucess)
                                    {
                                        var terminalPath = Path.Combine(upgradeSolution.OutputPath, project.OutputPath);
                                        new StatusFile(Zenletia.VBUMShell.SolutionManagement.StatusFile.phase.upgrade
                                               , project
                                               , upgradeSolution.WarningManager.GetWarningsOfProject(project.Path)
                                               , terminalPath + Path.GetFileNameWithoutExtension(project.Path) + upgradeSolution.TargetLanguage
                                               , false
                                               , upgradeSolution.VsVersion.ToVersionStandard()
                                               , upgradeSolution.GenerateCS ? TargetLanguage.CSharp : TargetLanguage.VisualBasic
                                           );
                                        onFeedbackPath(
                                            project.Path,
                                            UpgradeFeedbackEventTypes.PhaseChange,
                                            messagecount++
                                           );
                                    }
                                }
                            }
                            else if (step == UpgradeStep.Preprocess
                                && project.IncludeInUpgrade
                            )
                            {
                                project.OldPreprocessProgress = 0;
                            }
                            else if (step == UpgradeStep.MigrateCode
                                && project.IncludeInUpgrade
                            )
                            {
                                project.OldUpgradeProgress = 0;
                            }
                            if (index != -1)
                            {
                                iteration = index;
                            }
                            else
                            {
                                iteration++;
                            }

                            if (step == UpgradeStep.Preprocess)
                            {
                                project.PreprocessDone = true;
                                Logger.Instance.AddEntry(VBUCLoggingLevel.VerboseDebug, "Preprocess done for project: " + project.Path);
                            }
                            else if (step == UpgradeStep.MigrateCode)
                            {
                                project.UpgradeDone = true;
                                project.LastUpgradedTarget = upgradeSolution.GenerateCS ? TargetLanguage.CSharp :
                                    TargetLanguage.VisualBasic;
                                project.LastUpgradedVSVersion = upgradeSolution.VsVersion.ToVersionStandard();
                                Logger.Instance.AddEntry(VBUCLoggingLevel.VerboseDebug, "Upgrade done for project: " + project.Path);
                                if (project.UpgradeProgress < 100 && project.IncludeInUpgrade)
                                {
                                    TelemetriaProxy.Instance.ReportEvent(
                                        "Migration Failed",
                                        new Dictionary<string, string> { { "Message", "Process Failed" } }
                                    );
                                }
                            }
                        }
                        else if (project is TASPProject && step == UpgradeStep.MigrateCode && project.IncludeInUpgrade)
                        {
                            project.DeletePreviousStatusFile(upgradeSolution.OutputPath);
                            //IF HAS NO SOURCE FILES WE SKIP UPGRADE, THIS PROJECT IS EMPTY
                            if (project.SourceFilesSupported.Count > 0)
                            {
                                Logger.Instance.AddEntry(VBUCLoggingLevel.VerboseDebug, string.Format("{0} step {1} ----> ExecuteInternal(...)", currentMethodName, step.ToString()));
                                // send first message.
                                ExecuteInternal(project);
                                Logger.Instance.AddEntry(VBUCLoggingLevel.VerboseDebug, string.Format("{0} ----> ExecuteInternal(...) OK", currentMethodName));
                            }
                            else if (step == UpgradeStep.Preprocess)
                            {
                                project.PreprocessProgress = 100;
                            }
                            else if (step == UpgradeStep.MigrateCode)
                            {
                                project.UpgradeProgress = 100;
                            }

                            if (step == UpgradeStep.MigrateCode && !upgradeSolution.Cancelled)
                            {
                                var finalPath = Path.Combine(upgradeSolution.OutputPath, project.OutputPath);
                                if (project.UpgradeDone)
                                {
                                    new StatusFile(Zenletia.VBUMShell.SolutionManagement.StatusFile.phase.upgrade
                                               , project
                                               , upgradeSolution.WarningManager.GetWarningsOfProject(project.Path)
                                               , finalPath + Path.GetFileNameWithoutExtension(project.Path) + upgradeSolution.TargetLanguage
                                               , true
                                               , upgradeSolution.VsVersion.ToVersionStandard()
                                               , upgradeSolution.GenerateCS ? TargetLanguage.CSharp : TargetLanguage.VisualBasic
                                          );
                                }
                                onFeedbackPath(
                                    project.Path,
                                    UpgradeFeedbackEventTypes.PhaseChange,
                                    messagecount++
                                );
                            }
                            else if (step == UpgradeStep.Preprocess && project.IncludeInUpgrade)
                            {
                                project.OldPreprocessProgress = 0;
                            }
                            else if (step == UpgradeStep.MigrateCode && project.IncludeInUpgrade)
                            {
                                project.OldUpgradeProgress = 0;
                            }
                            if (index != -1)
                            {
                                iteration = index;
                            }
                            else
                            {
                                iteration++;
                            }
                            if (step == UpgradeStep.Preprocess)
                            {
                                project.PreprocessDone = true;
                                Logger.Instance.AddEntry(VBUCLoggingLevel.VerboseDebug, "Preprocess done for ASP project: " + project.Path);
                            }
                            else if (step == UpgradeStep.MigrateCode)
                            {
                                project.UpgradeDone = true;
                                project.LastUpgradedTarget = upgradeSolution.GenerateCS ? TargetLanguage.CSharp : TargetLanguage.VisualBasic;
                                project.LastUpgradedVSVersion = upgradeSolution.VsVersion.ToVersionStandard();
                                Logger.Instance.AddEntry(VBUCLoggingLevel.VerboseDebug, "Upgrade done for ASP project: " + project.Path);
                                if (project.UpgradeProgress < 100 && project.IncludeInUpgrade)
                                {
                                    TelemetriaProxy.Instance.ReportEvent(
                                        "Migration Failed",
                                        new Dictionary<string, string> { { "Message", "Process Failed" } }
                                    );
                                }
                            }
                            
                        }
                    }
                    project.IsSelected = false;
                    Logger.Instance.AddEntry(VBUCLoggingLevel.VerboseDebug, "Done processing project");
                }
                else
                {
                    upgradeSolution.Projects.ResetProjectIndex();
                    throw new Exception("Operation was cancelled");
                }
            }
            catch (Exception e)
            {
                Logger.Instance.AddEntry(VBUCLoggingLevel.Errors, "-Exception ConvertThread Begin-");
                onFeedback(e.Message, VBUCLoggingLevel.Errors, UpgradeFeedbackEventTypes.Error, 0);
                Logger.Instance.AddEntry(VBUCLoggingLevel.Errors, "-Exception ConvertThread End-");
            }

        }

        // assessmentData contains the path of folders where reports are stored
        public AssessmentData? DoAssessmentFullProcessProject(BackgroundWorker backgroundWorker = null)
        {
            AssessmentData? assessmentData = null;
            if (upgradeSolution != null && upgradeSolution.Projects != null)
            {
                var projects = upgradeSolution.Projects.OrderBy(p => p.Order);
                var state = new AssessmentProgressState { CurrentAssessmentStep = AssessmentStep.AnalyzingProject };
                const int maxProgress = 95;
                foreach (var value in projects.Select((project, index) => new { project, progress = (maxProgress * (index + 1)) / projects.Count(), index }))
                {
                    var project = value.project;
                    state.Message = "Processing project: " + project.Name;

                    if (backgroundWorker != null) backgroundWorker.ReportProgress(value.progress, state);
                    ProcessProject(project, UpgradeStep.Assessment, value.index);
                }

                assessmentData = CreateAssessmentFullFiles();
                if (backgroundWorker != null) backgroundWorker.ReportProgress(100, state);
            }
            return assessmentData;
        }

        public AssessmentData? CreateAssessmentFullFiles()
        {
            var OutputDir = System.IO.Path.Combine(upgradeSolution.OutputPath, "Assessment");
            var strSolutionStructure = CreateSolutionStructureReport(OutputDir);
            var strAssesmentReport = CreateAssessmentReport(OutputDir);

            if (!File.Exists(strAssesmentReport)
                    || !File.Exists(strSolutionStructure)
                )
            {
                return null;
            }
            else
            {
                string zipFile = Path.Combine(upgradeSolution.OutputPath, upgradeSolution.Name + "_AssessmentFiles.zip");
                return new AssessmentData(OutputDir, zipFile);
            }
        }

        private string CreateSolutionStructureReport(string targetPath)
        {
            var reportGenerator = new ReportGenerator(this.upgradeSolution);
            return reportGenerator.GenerateSolutionStructureReport(upgradeSolution.AssessmentManager.AssessmentReportData);
        }

        /// <summary>
        /// Writes a general status file for the whole solution with rich info.
        /// </summary>
        private void GenerateGeneralStatusFile()
        {
            try
            {
                var targetFileName = System.IO.Path.Combine(this.upgradeSolution.OutputPath,
                    "Upgraded", "VBUC.migrationstatus");
                if (System.IO.File.Exists(targetFileName))
                {
                    System.IO.File.Delete(targetFileName);
                }

                XmlDocument doc = new XmlDocument();
                XmlNode root = doc.CreateElement("MigrationStatus");
                doc.AppendChild(root);

                var tempDateElement = doc.CreateElement("Date");
                tempDateElement.InnerText = DateTime.Now.ToString("G",
                    System.Globalization.CultureInfo.CreateSpecificCulture("en-us"));
                root.AppendChild(tempDateElement);
                var thisProductVersion = System.Diagnostics.FileVersionInfo.GetVersionInfo(System.Reflection.Assembly.GetExecutingAssembly().Location).ProductVersion;
                tempDateElement = doc.CreateElement("VBUC_Version");
                tempDateElement.InnerText = thisProductVersion;
                root.AppendChild(tempDateElement);
                var thisProductTargetLanguage = upgradeSolution.GenerateCS ? TargetLanguage.CSharp.ToString() :
                    TargetLanguage.VisualBasic.ToString();
                tempDateElement = doc.CreateElement("TargetLanguage");
                tempDateElement.InnerText = thisProductTargetLanguage;
                root.AppendChild(tempDateElement);
                var thisProductVsVersion = upgradeSolution.VsVersion.ToVersionStandard().ToString();
                tempDateElement = doc.CreateElement("VSVersion");
                tempDateElement.InnerText = thisProductVsVersion;
                root.AppendChild(tempDateElement);
                UpgradeOptionsWrapper.Instance().Reload(upgradeSolution.UpgradeOption);
                var thisProductUpgradeOptions = String.Join(",", UpgradeOptionsWrapper.Instance().GetAllOptions().ToArray());
                tempDateElement = doc.CreateElement("UpgradeOptions");
                tempDateElement.InnerText = thisProductUpgradeOptions;
                root.AppendChild(tempDateElement);

                var tempProjectListElement = doc.CreateElement("Projects");
                root.AppendChild(tempProjectListElement);

                foreach (var project in upgradeSolution.Projects)
                {
                    if (project.IncludeInUpgrade)
                    {
                        tempDateElement = doc.CreateElement("Project");
                        var path = project.OutputPath + Path.GetFileNameWithoutExtension(project.Path) +
                            upgradeSolution.TargetLanguage;
                        if (path.StartsWith("Upgraded\\"))
                        {
                            path = path.Substring("Upgraded\\".Length);
                        }
                        var tempAttribute = doc.CreateAttribute("Path");
                        tempAttribute.Value = path;
                        tempDateElement.Attributes.Append(tempAttribute);
                        var theVB6DesignLinesCount = 0;
                        if (project is DRARIFENProject)
                        {
                            theVB6DesignLinesCount = ((DRARIFENProject)project).AllLOCCounts.VB6Design;
                        }
                        else if (project is TASPProject)
                        {
                            theVB6DesignLinesCount = ((TASPProject)project).AllLOCCounts.HTMLCode;
                        }
                        tempAttribute = doc.CreateAttribute("VB6DesignLines");
                        tempAttribute.Value = theVB6DesignLinesCount.ToString();
                        tempDateElement.Attributes.Append(tempAttribute);
                        var theVB6CodeLinesCount = 0;
                        if (project is DRARIFENProject)
                        {
                            theVB6CodeLinesCount = ((DRARIFENProject)project).AllLOCCounts.VB6Code;
                        }
                        else if (project is TASPProject)
                        {
                            theVB6CodeLinesCount = ((TASPProject)project).AllLOCCounts.GetEffectiveLines();
                        }
                        tempAttribute = doc.CreateAttribute("VB6CodeLines");
                        tempAttribute.Value = theVB6CodeLinesCount.ToString();
                        tempDateElement.Attributes.Append(tempAttribute);
                        tempProjectListElement.AppendChild(tempDateElement);
                    }
                }
                doc.Save(targetFileName);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Created the assessment report for the solution.
        /// </summary>
        private string CreateAssessmentReport(string targetPath)
        {
            var assessmentFilename = string.Empty;

            try
            {
                // Filename always the same for dependant vbuc
                var fileName = Path.Combine(targetPath, "AssessmentReport.xml");
                onFeedback(
                    StringResources.CmdLineStrings.WritingAssessmentReportTo + fileName,
                    VBUCLoggingLevel.Information,
                    UpgradeFeedbackEventTypes.Output,
                    messagecount++
                );
                upgradeSolution.AssessmentManager.SaveXMLReport(fileName);
                onFeedback(
                    StringResources.CmdLineStrings.AssessmentReportWritten,
                    VBUCLoggingLevel.Information,
                    UpgradeFeedbackEventTypes.Output,
                    messagecount++
                );

                assessmentFilename = fileName;
            }
            catch (Exception exception)
            {
                onFeedback(
                    exception.Message,
                    VBUCLoggingLevel.Errors,
                    UpgradeFeedbackEventTypes.Error,
                    0
                );
            }

            return assessmentFilename;
        }

        private void process_Exited(object sender, EventArgs e)
        {
            messagecount = 0;
            errorcount = 0;
        }

        internal void SendErrorMessage(int errorCode, string message, UpgradeFeedbackEventTypes feedbackType)
        {
            if (String.IsNullOrEmpty(message))
            {
                message = "Unexpected error found---2.";
                if (errorCode != 0)
                    message += " Error: " + errorCode;
            }

            onFeedback(
                message,
                VBUCLoggingLevel.Errors,
                feedbackType,
                errorcount++
            );
        }

        internal void SendErrorMessage(int errorCode, string message)
        {
            SendErrorMessage(errorCode, message, UpgradeFeedbackEventTypes.Error);
        }

        internal void SendOutputMessage(string message, VBUCLoggingLevel level)
        {
            if (message == null)
                return;

            onFeedback(
                message,
                level,
                UpgradeFeedbackEventTypes.Output,
                messagecount++
            );
        }
        #region Command Generation Methods

        /// <summary>
        /// Generates UpgradeConsoleLib parameters from the upgradeSolution settings
        /// </summary>
        /// <param name="vbmigration"></param>
        /// <param name="project"></param>
        private void PrepareCommandVB(
            VBMigration vbmigration,
            DRARIFENProject project,
            Dictionary<string, string> doptions
        )
        {
            doptions.Clear();
            object oEnabled = "TRUE";
            object oDisabled = "FALSE";
            vbmigration.CleanMigrationProperties();
            VBUpgradeEngineLib.IVBUpgradePropertyBag writebag = vbmigration.getMigrationProperties();

            var fileInfo = new FileInfo(Path.Combine(upgradeSolution.SourcePath, project.Path));
            doptions.Add("ProjectFile", fileInfo.FullName);

            object projectLocation = fileInfo.DirectoryName;
            doptions.Add("ProjectLocation", projectLocation.ToString());
            writebag.Write("ProjectLocation", ref projectLocation);

            object projectName = fileInfo.Name;
            writebag.Write("ProjectName", ref projectName);
            doptions.Add("ProjectName", projectName.ToString());
            string OutputDir = "";
            var slnTarget = Path.Combine(upgradeSolution.SourcePath, upgradeSolution.Name) + ".VBCSln";
            if (step == UpgradeStep.Preprocess)
            {
                OutputDir = System.IO.Path.Combine(upgradeSolution.OutputPath, project.PreProcessPath);
                writebag.Write("PreProcess", ref oEnabled);
                doptions.Add("PreProcess", "TRUE");
            }
            else if (step == UpgradeStep.MigrateCode)
            {
                writebag.Write("PreProcess", ref oDisabled);
                doptions.Add("PreProcess", "FALSE");
                OutputDir = System.IO.Path.Combine(upgradeSolution.OutputPath, project.OutputPath);
            }
            else if (step == UpgradeStep.Assessment)
            {
                writebag.Write("AssessmentActive", ref oEnabled);
                doptions.Add("AssessmentActive", "TRUE");
            }

            object outputDir = (OutputDir.EndsWith(Path.DirectorySeparatorChar.ToString()) ? OutputDir.Remove(OutputDir.Length - 1) : OutputDir).Clone();
            writebag.Write("OutputDir", ref outputDir);
            doptions.Add("OutputDir", outputDir.ToString());

            object solutionTmpDir = upgradeSolution.CreateSolutionTmpDir();
            writebag.Write("SolutionTmpDir", ref solutionTmpDir);

            object globalInterfacesTmpDir = upgradeSolution.CreateGlobalInterfacesTmpDir();
            writebag.Write("GlobalInterfacesTmpDir", ref globalInterfacesTmpDir);

            var localTyping = false;
            var noTyping = false;
            if (Convert.ToBoolean(project.LocalTyping))
                localTyping = true;
            else if (Convert.ToBoolean(project.NoTyper))
                noTyping = true;

            if (localTyping)
            {
                writebag.Write("LocalTyping", ref oEnabled);
                doptions.Add("LocalTyping", "TRUE");
            }
            else
            {
                writebag.Write("LocalTyping", ref oDisabled);
                doptions.Add("LocalTyping", "FALSE");
            }

            if (noTyping)
            {
                writebag.Write("NoTyper", ref oEnabled);
                doptions.Add("NoTyper", "TRUE");
            }
            else
            {
                writebag.Write("NoTyper", ref oDisabled);
                doptions.Add("NoTyper", "FALSE");
            }

            object asp = "FALSE";
            writebag.Write("ASPActive", ref asp);

            if (step == UpgradeStep.Preprocess)
            {
                object generateproject = "FALSE";
                writebag.Write("GenerateProject", ref generateproject);
                doptions.Add("GenerateProject", "FALSE");
            }
            else
            {
                object generateproject = "TRUE";
                writebag.Write("GenerateProject", ref generateproject);
                doptions.Add("GenerateProject", "TRUE");
            }

            if (upgradeSolution.GenerateCS)
            {
                object language = "TRUE".Clone();
                writebag.Write("GenerateCS", ref language);
                doptions.Add("GenerateCS", "TRUE");
            }
            else
            {
                object language = "FALSE".Clone();
                writebag.Write("GenerateCS", ref language);
            }

            object VsVersion = UpgradeSolution.VsVersion.ToString();
            writebag.Write("VsVersion", ref VsVersion);
            doptions.Add("VsVersion", VsVersion.ToString());

            object netVersion = UpgradeSolution.NETFrameworkVersion.ToString();
            writebag.Write("NETFrameworkVersion", ref netVersion);
            doptions.Add("NETFrameworkVersion", netVersion.ToString());

            object slnTargets = slnTarget.Clone();
            writebag.Write("SolutionFile", ref slnTargets);
            doptions.Add("SolutionFile", slnTargets.ToString());

            var upgradeOption = upgradeSolution.UpgradeOption;
            if (!string.IsNullOrEmpty(upgradeOption))
            {
                object theOption = upgradeOption.Clone();
                writebag.Write("UpgradeOption", ref theOption);
                doptions.Add("UpgradeOption", theOption.ToString());
            }

            var stopAfterAST = upgradeSolution.STOP_AFTER_AST.ToString();
            if (!string.IsNullOrEmpty(stopAfterAST))
            {
                object theOption = stopAfterAST.Clone();
                writebag.Write("STOP_AFTER_AST", ref theOption);
                doptions.Add("STOP_AFTER_AST", theOption.ToString());
            }

            object loggingLevel = upgradeSolution.LoggingLevel;
            writebag.Write("LoggingLevel", ref loggingLevel);
            doptions.Add("LoggingLevel", loggingLevel.ToString());
        }

        private void WriteMasterProjectsFile()
        {
            StringBuilder fileContent = new StringBuilder();
            HashSet<string> projects = new HashSet<string>();

            foreach (TUpgradeProject project in upgradeSolution.Projects)
            {
                if (project.IncludeInUpgrade)
                {
                    projects.Add(project.Path);
                }
            }

            foreach (VBSharedFilesProject sharedFilesProject in UpgradeSolution.SharedFilesProjects)
            {
                foreach (VBSharedFile sharedFile in sharedFilesProject.SharedFiles)
                {                    
                    for (int i = sharedFile.SourceProjects.Count - 1; i > -1; i--)
                    {
                        if (projects.Contains(sharedFile.SourceProjects[i]))
                        {
                            fileContent.AppendFormat("{0};{1}\n", sharedFile.FileName, sharedFile.SourceProjects[i]);
                            break;
                        }
                    }
                }
            }

            File.WriteAllText(Path.GetTempPath() + SHARED_FILES_MASTER_PROJECTS_FILE, fileContent.ToString());
        }
        /// <summary>
        /// Generates UpgradeConsoleLib parameters from the upgradeSolution settings
        /// </summary>
        /// <param name="vbmigration"></param>
        /// <param name="project"></param>
        private string[] PrepareCommandASP(TASPProject project, Dictionary<string, string> options)
        {
            List<string> commandASP = new List<string>();
            options.Clear();
            var OutputDir = System.IO.Path.Combine(upgradeSolution.OutputPath, project.OutputPath);
            var inputDir = System.IO.Path.Combine(upgradeSolution.SourcePath, project.Path);

            // If the path ends with a slash, remove it
            if (inputDir.EndsWith(Path.DirectorySeparatorChar.ToString())) inputDir = inputDir.Remove(inputDir.Length - 1);

            commandASP.Add(inputDir);
            options.Add("InputDirectory", inputDir);
            commandASP.Add("/Out");

            OutputDir = OutputDir.Remove(OutputDir.Length - 1);
            commandASP.Add(OutputDir);
            options.Add("OutputDirectory", OutputDir);

            if (project.VerboseOutput)
            {
                commandASP.Add("/Verbose");
                options.Add("Verbose", "TRUE");
            }
            commandASP.Add("/ForceOverwrite");
            options.Add("ForceOverwrite", "TRUE");

            commandASP.Add("/ProjectName");
            commandASP.Add(project.Name);
            options.Add("ProjectName", project.Name);
            if (upgradeSolution.GenerateCS)
            {
                options.Add("GenerateCS", "TRUE");
                commandASP.Add("/GenerateCS");
            }
            if (project.NoTyper)
            {
                commandASP.Add("/NoTyper");
            }
            commandASP.Add("/solutionfile");
            var SolutionFile = Path.Combine(upgradeSolution.SourcePath, upgradeSolution.Name + ".VBCSln");
            commandASP.Add(SolutionFile);
            options.Add("SolutionFile", SolutionFile);

            commandASP.Add("/upgradeoption");
            commandASP.Add(upgradeSolution.UpgradeOption);
            options.Add("UpgradeOption", upgradeSolution.UpgradeOption);

            var suffix = "ASP/ASP/IncludesToModule";
            if (Zenletia.VBUpgrade.UpgradeOptionsWrapper.Instance().IsFeatureEnabled(suffix))
            {
                commandASP.Add("/includesToModule");
            }

            return commandASP.ToArray();
        }

        #endregion

        /// <summary>
        /// Method to send feather to the external application.
        /// </summary>
        /// <param name="type">IMigrationShell.IMigrationShell.UpgradeFeedbackEventArgs.UpgradeFeedbackEventTypes</param>
        /// <param name="msg">Message to be send.</param>
        /// <param name="messagecount"></param>
        private void onFeedback(String msg, VBUCLoggingLevel level, UpgradeFeedbackEventTypes type, int messagecount,
            string projectPath = "")
        {
            try
            {
                if (UpgradeFeedbackHandler != null)
                    UpgradeFeedbackHandler(
                        this,
                        new UpgradeFeedbackEventArgs(
                            msg,
                            level,
                            projectPath,
                            type,
                            messagecount,
                            this.step
                        )
                    );
            }
            catch (Exception ex)
            {
                Logger.Instance.AddEntry(VBUCLoggingLevel.Errors, "Feedback exception " + ex.Message);
            }
        }
        /// <summary>
        /// Method to send feather to the external application.
        /// </summary>
        /// <param name="type">IMigrationShell.IMigrationShell.UpgradeFeedbackEventArgs.UpgradeFeedbackEventTypes</param>
        /// <param name="msg"></param>
        /// <param name="projectPath"></param>
        private void onFeedbackPath(String msg, UpgradeFeedbackEventTypes type, int messagecount)
        {
            try
            {
                if (UpgradeFeedbackHandler != null)
                    UpgradeFeedbackHandler(
                        this,
                        new UpgradeFeedbackEventArgs(
                            msg,
                            VBUCLoggingLevel.Information,
                            msg,
                            type,
                            messagecount,
                            this.step
                        )
                    );
            }
            catch (Exception ex)
            {
                Logger.Instance.AddEntry(VBUCLoggingLevel.Errors, "Feedback exception " + ex.Message);
            }
        }

        private static string getBasePath()
        {
            return Utils.GetAllUsersVbucAppDataPath().Replace("file:///", "") + @"\UpgradeOptions\";
        }
    }
}
