/*
 * Runs one VB6 project through a COM upgrade engine and reports the outcome to the owning
 * UpgradeCommand. The short MigrateVb6Project overload reads paths and flags by key from the
 * options bag and passes them to the full overload. The full overload stores them in fields and
 * creates a new engine. It attaches a MigrationStatus callback bound to the owner's solution and
 * the project, starts UpgradeProject, then polls once a second until the status says done or the
 * engine stops processing. Failures reported by the status object, or thrown as COM exceptions, go
 * through HandleError, which turns known HRESULTs into localized messages for the owner. The
 * options bag is built from the fields the first time it is needed and reused until
 * CleanMigrationProperties clears it, and the engine reference is released on every exit.
 */
using System;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using Zenletia.VBUMKernel.SolutionManagement;
using Zenletia.VBUMShell.Implementations;
using Zenletia.VBUMShell.SolutionManagement;
using Zenletia.VBUpgrade;
using VBUpgradeEngineLib;

namespace Zenletia.VBUMShell.Interop
{
    /// <summary>
    /// Performs the migration of a VB6 projects
    /// </summary>    
    internal class VBMigration
    {

        private System.ComponentModel.BackgroundWorker backgroudWorker;

        /// <summary>
        /// Receives every error and progress message; its UpgradeSolution also supplies the output
        /// folder for UpgradeProject and the solution given to the status object.
        /// </summary>
        private readonly UpgradeCommand owner;
        

        /// <summary>
        /// Resolves through reflection to this class's own name; it prefixes every log entry
        /// written here.
        /// </summary>
        private string className = System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name;
        /// <summary>
        /// Source of the localized texts, loaded from the VBUMShell resource set; HandleError and
        /// the crash notice look their messages up here by key.
        /// </summary>
        private Zenletia.Resources.Intefaces.IResourceManager _resources = Zenletia.Resources.ResxManager.Instance.LoadResources("VBUMShell");

        /// <summary>
        /// These fields hold arguments of the latest full MigrateVb6Project call;
        /// getMigrationProperties copies several of them into the options bag, but only at the
        /// moment it builds the bag.
        /// </summary>
        string solutionFile = "";
        string upgradeOption = "";
        string vbpProject = "";
        string sourcePath = "";
        string outProject = "";
        string outPath = "";
        string outLog = "";
        string generateCS = "";
        string vsVersion = "";

        /// <summary>
        /// Set from a COM exception's message in the full MigrateVb6Project; otherwise it keeps its
        /// previous value.
        /// </summary>
        string lastErrorMessage = string.Empty;
        public float Progress {get;set;}

        /// <summary>
        /// Exposes the engine created by the most recent full MigrateVb6Project call; null until
        /// that method has run once.
        /// </summary>
        public VBUpgradeEngineLib.IVBUpgradeEngine VBEngine {
            get { return this.vbEngine; }
        }
        public VBMigration(UpgradeCommand owner)
        {
            this.owner = owner;
        }
        /// <summary>
        /// Constructor 
        /// </summary>
        /// <param name="owner">Upgrade command executing this migration.</param>
        /// <param name="backgroudWorker">Background process that call the vb upgrade.</param>
        public VBMigration(UpgradeCommand owner, System.ComponentModel.BackgroundWorker backgroudWorker)
        {
            this.owner = owner;
            this.backgroudWorker = backgroudWorker;

        }

        /// <summary>
        /// Stops the current migration process.
        /// </summary>
        public void stop()
        {
            // Cancel reaches an engine only after a migration has created one; before that the
            // call does nothing.
            if (this.vbEngine != null)
                this.vbEngine.Cancel();
        }

        VBUpgradeEngineLib.IVBUpgradeEngine vbEngine;

        #region Error Handling

        // This is the way to get Error handling from the VB Upgrader

        private const uint E_VBU_NOT_REGISTERED = 0x8004000A;
        private const uint E_VBU_INVALIDPROJECT = 0x8004000B;
        private const uint E_VBU_ERROR_READING_FILE = 0x8004000C;
        private const uint E_VBU_INVALID_PATH_FILENAME = 0x8004000D;

        /// <summary>
        /// License failures; like the codes above, each is matched in HandleError to a resource
        /// string with the same name as the constant.
        /// </summary>
        private const uint E_VBU_LICENSE_NOT_PRESENT = 0x8004000F;
        private const uint E_VBU_LICENSE_INVALID = 0x80040010;
        private const uint E_VBU_LICENSE_USE_INVALID = 0x80040011;
        private const uint E_VBU_LICENSE_EXPIRED_LINES = 0x80040012;
        private const uint E_VBU_LICENSE_EXPIRED_DATE = 0x80040013;
        private const uint E_VBU_LICENSE_EARLY_DATE = 0x80040014;
        private const uint E_VBU_LICENSE_PROJECT_LINES = 0x80040015;

        private const uint E_VBU_COM_FAILURE = 0x800706BF;

        #region ASP/CSharp skin
        /// <summary>
        /// These two lie in a different code range from the others but are still matched exactly in
        /// HandleError.
        /// </summary>
        private const uint E_VBU_LICENSE_NOT_ASP = 0x80004022;
        private const uint E_VBU_LICENSE_NOT_CSHARP = 0x80004023;
        #endregion

        #endregion

        /// <summary>
        /// Assigned only in the COMException handler, so calls that throw no such exception leave
        /// the previous value in place (0 at first).
        /// </summary>
        private uint lastHRESULT = 0;
        private bool lastMigrationWasSuccessful = false;

        /// <summary>
        /// Cached property bag, built on the first getMigrationProperties call and reused until
        /// CleanMigrationProperties sets it back to null.
        /// </summary>
        private VBUpgradeEngineLib.IVBUpgradePropertyBag options;

        /// <summary>
        /// Gets the last HRESULT value achieved when an error happens.
        /// </summary>
        public uint LastHRESULT
        {
            get { return lastHRESULT; }
        }
        /// <summary>
        /// Gets the last error message: including new line characters
        /// </summary>
        public string LastErrorMessage
        {
            get
            {
                return lastErrorMessage;
            }
        }
        /// <summary>
        /// Gets true if the last migration ended whith any source/project to migrate.
        /// </summary>
        public bool LastMigrationWasSuccessful
        {
            get { return lastMigrationWasSuccessful; }
        }


        /// <summary>
        /// Executes the VB Migration
        /// </summary>
        /// <param name="project">Upgrade operation data</param>
        /// <returns>if true then command succeeded</returns>
        public bool MigrateVb6Project(TUpgradeProject project, string VBP_PROJECT_FULL_PATH, string OUT_PROJECT, string OUT_PATH, string SOLUTION_FILE, string UPGRADE_OPTION, bool B_GENERATECS, string VS_VERSION, string VBULOG)
        {
            Boolean succeded = false;

            string methodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            try
            {
                Logger.Instance.AddEntry(VBUCLoggingLevel.INFORMATIVE, string.Format("{0}.{1} ----> BEGIN", className, methodName), new object[0]);
                // A fresh COM engine on every call; the finally block releases it whatever the
                // outcome.
                vbEngine = new VBUpgradeEngineLib.VBUpgradeEngineClass();

                // Stored before getMigrationProperties runs, so a bag built for the first time
                // here picks these values up; a bag cached earlier keeps its old ones. OUT_PROJECT
                // is not stored and goes straight to UpgradeProject.
                solutionFile = SOLUTION_FILE;
                upgradeOption = UPGRADE_OPTION;
                vbpProject = VBP_PROJECT_FULL_PATH;
                outPath = OUT_PATH;
                // Kept as the text TRUE or FALSE, the same form flags take in the options bag.
                generateCS = (B_GENERATECS) ? "TRUE" : "FALSE";
                vsVersion = VS_VERSION;
                outLog = VBULOG;

                //Prepare the Progress Notification events

                MigrationStatus status = (MigrationStatus)getMigrationStatus(project.Path);
                // getMigrationStatus always builds a MigrationStatus, so the cast above holds. The
                // same object is handed to the engine as its callback and is polled below for the
                // done and failed flags.
                VBUpgradeEngineLib.IVBUpgradeStatus callback = status;

                var o = status;
                // The status object is tied to the owner's solution and to this project before the
                // engine can report through it.
                o.SetSolution(owner.UpgradeSolution);
                o.SetProject(project);

                IVBUpgradePropertyBag opts = getMigrationProperties();

                //Start Migration 
                try
                {
                    Logger.Instance.AddEntry(VBUCLoggingLevel.INFORMATIVE, string.Format("{0}.{1} ----> BEGIN vbEngine.UpgradeProject(...)", className, methodName), new object[0]);
                    // Starts the upgrade. The loop below waits for completion, so the engine may
                    // still be working when this call returns.
                    vbEngine.UpgradeProject(vbpProject,
                                            OUT_PROJECT,
                                            outPath,
                                            solutionFile,
                                            owner.UpgradeSolution.OutputPath,
                                            opts, callback, outLog);
                    Logger.Instance.AddEntry(VBUCLoggingLevel.INFORMATIVE, string.Format("{0}.{1} ----> END vbEngine.UpgradeProject(...)", className, methodName), new object[0]);


                    //Report
                    Logger.Instance.AddEntry(VBUCLoggingLevel.INFORMATIVE, string.Format("{0}.{1} ----> Starting VB migration..", className, methodName), new object[0]);
                    // Waits in one-second steps until the status reports completion or
                    // IsProcessing returns 0; whichever comes first ends the wait.
                    while (!o.MigrationDone && vbEngine.IsProcessing() != 0)
                    {
                        System.Threading.Thread.Sleep(1000);
                    }

                    // Three outcomes. Done without failure succeeds. A reported failure goes to
                    // HandleError with the status's own code and reason. An engine that stopped
                    // without marking done fails, and no message is sent.
                    if (o.MigrationDone && !o.MigrationFailed)
                    {
                        succeded = true;
                    }
                    else if (o.MigrationFailed)
                    {
                        HandleError(o.FailureCode, o.FailedReason);
                        succeded = false;
                    }
                    else
                    {
                        succeded = false;
                    }


                    //Log End Time
                    Logger.Instance.AddEntry(VBUCLoggingLevel.INFORMATIVE, string.Format("{0}.{1} ----> END", className, methodName), new object[0]);
                    return succeded;
                }
                catch (COMException e)
                {
                    // Only this handler writes the HRESULT, the message and the success flag that
                    // the public properties expose.
                    lastMigrationWasSuccessful = false;
                    Logger.Instance.AddEntry(VBUCLoggingLevel.ERROR, string.Format("{0}.{1} ----> ERROR", className, methodName), new object[0]);


                    Logger.Instance.AddEntry(e);
                    // The signed ErrorCode is reinterpreted as uint so HandleError can match it
                    // against the constants; for example -2147221494 becomes 0x8004000A.
                    lastHRESULT = (uint)e.ErrorCode;

                    // The code and reason are also recorded on the status object, so anything
                    // reading it sees the same failure as this class.
                    o.SetFailureCode(lastHRESULT);


                    lastErrorMessage = e.Message;
                    o.FailedReason = lastErrorMessage;

                    // Both the crash notice and the error text embed the signed ErrorCode, while
                    // SendErrorMessage receives the code cast back to int.
                    o.NotifyCrash(lastHRESULT, string.Format(_resources.LoadString("VbucInterrupted"), e.ErrorCode), "");
                    HandleError(lastHRESULT,
                        string.Format(_resources.LoadString("VbucInterrupted2"), e.ErrorCode, e.Message));

                    return false;
                }
            }
            catch (Exception e)
            {
                // Reached by failures outside the inner try, such as creating the engine or
                // building the options. Because hr 0 matches no constant, HandleError sends the
                // ErrorOccured text.
                Logger.Instance.AddEntry(VBUCLoggingLevel.ERROR, string.Format("{0}.{1} ----> ERROR", className, methodName), new object[0]);
                Logger.Instance.AddEntry(e);               
                HandleError(0, string.Format(
                        _resources.LoadString("ErrorOccured"),
                            e.Message));
                return false;
            }
            finally
            {
                // Runs on every return path. ReleaseComObject decrements the runtime wrapper's
                // reference count and returns the count that remains, which is logged.
                if (vbEngine != null && Marshal.IsComObject(vbEngine))
                {
                    
                    // Release com ownership.
                    int referenceCount = Marshal.ReleaseComObject(vbEngine);
                    Logger.Instance.AddEntry(VBUCLoggingLevel.DEBUG, string.Format("Release COMObject (VBU.exe) result for project: {0}, is: {1}", this.vbpProject, referenceCount), new object[0]);
                }
            }


        }

        /// <summary>
        /// Maps a known HRESULT to the localized message whose resource key equals the constant's
        /// name, and sends it to the owner with the code cast to int. defaultMessage is used only
        /// for codes not listed, including 0.
        /// </summary>
        private void HandleError(uint hr, string defaultMessage)
        {
            //Determine exit code
            switch (hr)
            {
                case E_VBU_NOT_REGISTERED:
                    owner.SendErrorMessage((int)hr,
                                            _resources.LoadString("E_VBU_NOT_REGISTERED")
                                                );
                    break;
                case E_VBU_INVALIDPROJECT:
                    owner.SendErrorMessage((int)hr,
                                            _resources.LoadString("E_VBU_INVALIDPROJECT")
                                            );
                    break;
                case E_VBU_ERROR_READING_FILE:
                    owner.SendErrorMessage((int)hr,
                                            _resources.LoadString("E_VBU_ERROR_READING_FILE")
                                            );
                    break;
                case E_VBU_INVALID_PATH_FILENAME:
                    owner.SendErrorMessage((int)hr,
                                            _resources.LoadString("E_VBU_INVALID_PATH_FILENAME")
                                            );
                    break;
                case E_VBU_LICENSE_NOT_PRESENT:
                    owner.SendErrorMessage((int)hr,
                                            _resources.LoadString("E_VBU_LICENSE_NOT_PRESENT")
                                            );
                    break;
                case E_VBU_LICENSE_INVALID:
                    owner.SendErrorMessage((int)hr,
                                            _resources.LoadString("E_VBU_LICENSE_INVALID")
                                            );
                    break;                
                case E_VBU_LICENSE_USE_INVALID:
                    owner.SendErrorMessage((int)hr,
                                            _resources.LoadString("E_VBU_LICENSE_USE_INVALID")
                                            );
                    break;
                case E_VBU_LICENSE_EXPIRED_LINES:
                    owner.SendErrorMessage((int)hr,
                                            _resources.LoadString("E_VBU_LICENSE_EXPIRED_LINES")
                                            );
                    break;
                case E_VBU_LICENSE_EXPIRED_DATE:
                    owner.SendErrorMessage((int)hr,
                                            _resources.LoadString("E_VBU_LICENSE_EXPIRED_DATE")
                                            );
                    break;
                case E_VBU_LICENSE_EARLY_DATE:
                    owner.SendErrorMessage((int)hr,
                                            _resources.LoadString("E_VBU_LICENSE_EARLY_DATE")
                                            );
                    break;
                case E_VBU_LICENSE_PROJECT_LINES:
                    //"Lines of code in project exceed allowed limit";
                    owner.SendErrorMessage((int)hr,
                                            _resources.LoadString("E_VBU_LICENSE_PROJECT_LINES")
                                            );
                    break;


                case E_VBU_LICENSE_NOT_ASP:
                    owner.SendErrorMessage((int)hr,
                                            _resources.LoadString("E_VBU_LICENSE_NOT_ASP")
                                            );
                    break;
                case E_VBU_LICENSE_NOT_CSHARP:
                    owner.SendErrorMessage((int)hr,
                                            _resources.LoadString("E_VBU_LICENSE_NOT_CSHARP")
                                            );
                    break;

                case E_VBU_COM_FAILURE:
                    owner.SendErrorMessage((int)hr,
                    _resources.LoadString("E_VBU_COM_FAILURE")
                        );

                    break;



                // Covers 0 from the general catch and any other code reported by the engine or by
                // COM.
                default:
                    owner.SendErrorMessage((int)hr,
                                            defaultMessage
                                            );
                    break;


            }
        }

        /// <summary>
        /// Clears the cached bag so the next getMigrationProperties call rebuilds it from the
        /// current field values.
        /// </summary>
        internal void CleanMigrationProperties()
        {
            
            options = null;
        }
        /// <summary>
        /// Builds the engine options once and returns the same bag until it is cleared. The values
        /// come from fixed settings, the current thread culture, this process, the PATH variable,
        /// user settings and the fields as they stood when the bag was built.
        /// </summary>
        internal VBUpgradeEngineLib.IVBUpgradePropertyBag getMigrationProperties()
        {
            string methodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            Logger.Instance.AddEntry(VBUCLoggingLevel.DEBUG, string.Format("{0}.{1} ----> BEGIN", className, methodName), new object[0]);

            if (options == null)
            {
                options = new MigrationOptions();

                // Most settings below are fixed strings; LocaleID and PROCESS are ints.
                object CallerType = "Console";
                options.Write("CallerType", ref CallerType);

                object Verbose = "TRUE";
                options.Write("Verbose", ref Verbose);

                object MigrateProjectTo = "";
                options.Write("MigrateProjectTo", ref MigrateProjectTo);
                object GenerateProject = "TRUE";
                options.Write("GenerateProject", ref GenerateProject);
                // LCID of the current thread's culture; for example, en-US gives 1033.
                object LocaleID = System.Threading.Thread.CurrentThread.CurrentCulture.LCID;
                options.Write("LocaleID", ref LocaleID);
                object SourceLang = "Visual Basic";
                options.Write("SourceLang", ref SourceLang);
                object TargetLang = "VB7";
                options.Write("TargetLang", ref TargetLang);
                object VsVersion = this.vsVersion;
                options.Write("VsVersion", ref VsVersion);
                object GenerateInterfaces = "FALSE";
                options.Write("GenerateInterfaces", ref GenerateInterfaces);

                object TimeStamp = "FALSE";
                options.Write("TimeStamp", ref TimeStamp);

                object projectName = this.vbpProject.Clone();
                options.Write("ProjectName", ref projectName);
                object projectLocation = this.sourcePath.Clone();
                options.Write("ProjectLocation", ref projectLocation);
                object outputName = this.outProject.Clone();
                options.Write("OutputName", ref outputName);
                object outputDir = this.outPath.Clone();
                options.Write("OutputDir", ref outputDir);

                object noTyper = "FALSE";
                options.Write("NoTyper", ref noTyper);

                object aspactive = "TRUE";
                options.Write("ASPActive", ref aspactive);

                // Solution File Path.
                object solutionFile = this.solutionFile.Clone();
                options.Write("SolutionFile", ref solutionFile);

                //Send the current process way to VBU
                try
                {
                    System.Diagnostics.Process proc = System.Diagnostics.Process.GetCurrentProcess();
                    object processID = -1;
                    if (proc != null)
                    {
                        processID = proc.Id;
                    }
                    options.Write("PROCESS", ref processID);
                }
                catch
                {
                }

                // Adds the correct environment variables to grab .NET dll's and the compilers.
                object env_p = System.Environment.GetEnvironmentVariable("PATH");
                options.Write("PATH", ref env_p);

                // Upgrade Option
                object upgradeOpt = this.upgradeOption;
                options.Write("UpgradeOption", ref upgradeOpt);

                // GUI Mode
                object GUImode = UserSettings.Instance.GUIMode;
                options.Write("GUImode", ref GUImode);


            }

            
            
            // The cast holds because this class only ever assigns the bag a new MigrationOptions.
            Logger.Instance.AddEntry(VBUCLoggingLevel.DEBUG, string.Format("{0}.{1} ----> options = ", className, methodName), ((MigrationOptions)options).ToList());
            Logger.Instance.AddEntry(VBUCLoggingLevel.DEBUG, string.Format("{0}.{1} ----> END", className, methodName), new object[0]);

            return options;
        }
        /// <summary>
        /// The relative path is set on the status only when it is non-empty; in both cases the
        /// status holds this instance.
        /// </summary>
        private VBUpgradeEngineLib.IVBUpgradeStatus getMigrationStatus(string relativeProjectPath="")
        {
            return (string.IsNullOrEmpty(relativeProjectPath))
                ? new MigrationStatus(this)
                : new MigrationStatus(this) { relativeProjectPath = relativeProjectPath };
        }

        /// <summary>
        /// Forwards a progress event's message and level to the owner's output.
        /// </summary>
        internal void sendEvent(MigrationProgressEvent theEvent)
        {
            owner.SendOutputMessage(theEvent.Message, theEvent.Level);
        }

        /// <summary>
        /// Executes the VB Migration
        /// </summary>
        /// <param name="project">Upgrade operation data</param>
        /// <returns>if true then command succeeded</returns>
        internal bool MigrateVb6Project(TUpgradeProject project)
        {
            bool executedSuccessful = false;


            string methodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            Logger.Instance.AddEntry(VBUCLoggingLevel.INFORMATIVE, string.Format("{0}.{1} ----> BEGIN", className, methodName), new object[0]);

            // All inputs below are read from the options bag by key, not taken as parameters.
            IVBUpgradePropertyBag opts = getMigrationProperties();

            // Prepare all the prerequisite parameter data:

            object projectName = string.Empty;
            object projectLocation = string.Empty;
            opts.Read("ProjectName", ref projectName, null);
            opts.Read("ProjectLocation", ref projectLocation, null);
            // Joins location and name with the platform separator; for example, C:\src and App.vbp
            // give C:\src\App.vbp on Windows. A null name adds nothing after the separator.
            string VBPROjectFullPath = (projectLocation as string) + Path.DirectorySeparatorChar + (projectName != null ? projectName.ToString() : null);

            object outputName = "";

            object outputDir = string.Empty;
            opts.Read("OutputDir", ref outputDir, null);

            object solutionFile = string.Empty;
            opts.Read("SolutionFile", ref solutionFile, null);

            object upgradeOption = string.Empty;
            opts.Read("UpgradeOption", ref upgradeOption, null);

            object VsVersion = string.Empty;
            opts.Read("VsVersion", ref VsVersion, null);


            // GenerateCS parameter indicates if C# files shourl be generated or not.
            // Genertate VB.NET files defaultly
            object exportCS = "FALSE";
            opts.Read("GenerateCS", ref exportCS, null);
            bool toGenerateCS = false;
            // Only a string equal to TRUE, in any case, turns C# generation on; null, other text
            // or a non-string value keeps it off.
            if (exportCS != null && exportCS is string && ((string)exportCS).Equals("TRUE", StringComparison.CurrentCultureIgnoreCase))
            {
                toGenerateCS = true;
            }

            object logfile = string.Empty;
            opts.Read("LogFile", ref logfile, null);
                       

            Logger.Instance.AddEntry(VBUCLoggingLevel.INFORMATIVE, string.Format("{0}.{1} ----> BEGIN", className, methodName), new object[0]);

            // Each "as string" yields null for a value that is not a string.
            executedSuccessful = MigrateVb6Project(project,
                VBPROjectFullPath,
                outputName as string,
                outputDir as string,
                solutionFile as string,
                upgradeOption as string,
                toGenerateCS,
                VsVersion as string,
                logfile as string);

            Logger.Instance.AddEntry(VBUCLoggingLevel.DEBUG, string.Format("{0}.{1} ----> MigrateVb6Project(..., ...) Return={2}", className, methodName, executedSuccessful), new object[0]);


            Logger.Instance.AddEntry(VBUCLoggingLevel.INFORMATIVE, string.Format("{0}.{1} ----> END", className, methodName, executedSuccessful), new object[0]);
            return executedSuccessful;
        }
    }
}
