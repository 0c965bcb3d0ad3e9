/*
 * Receives status callbacks from the upgrade engine for one project migration and passes them on.
 * Most go to the owning VBMigration as MigrationProgressEvent objects; file and member
 * notifications go to the solution. Every progress and log callback blocks while the migration is
 * paused. The completion and cancellation callbacks set the done and failed flags, which callers
 * read back through properties. A per-file check compares effective line counts with license
 * limits to decide whether a file may be migrated. SetSolution and SetProject must be called
 * first, because the file, member and assessment notifications do nothing while either is null.
 */
using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Zenletia.VBUMKernel.SolutionManagement;
using Zenletia.VBUMShell.SolutionManagement;
using VBUpgradeEngineLib;

namespace Zenletia.VBUMShell.Interop
{
    public class MigrationStatus : MarshalByRefObject, VBUpgradeEngineLib.IVBUpgradeStatus
    {
        private String failedReason = "";
        private bool done = false;
        private VBUpgradeSolution solution;
        private TUpgradeProject project;

        public string FailedReason
        {
            get { return failedReason; }
            set { failedReason = value; }
        }

        private String lastMsg = "";

        private String[] VB_MESSAGES = {
            "parsing",
            "loading user type library",
            "pre-processing",
            "typing",
            "updating",
            "writing"
        };

        /// <summary>
        /// Prefixed to every message logged through LogMessage, so each log line names the project
        /// it came from.
        /// </summary>
        public string relativeProjectPath;
        private bool isPaused;
        private bool migrationFailed;
        private uint failureCode;
        private VBMigration owner;

        /// <summary>
        /// failedReason starts as an empty string and migrationFailed as false until a completion
        /// or cancellation callback arrives.
        /// </summary>
        internal MigrationStatus(VBMigration newOwner)
        {
            owner = newOwner;
            done = false;
            isPaused = false;
            failureCode = 0;
        }

        public void SetPause(bool state)
        {
            isPaused = state;
        }

        public void SetSolution(VBUpgradeSolution pSolution)
        {
            solution = pSolution;
        }

        public void SetProject(TUpgradeProject pProject)
        {
            project = pProject;
        }

        /// <summary>
        /// Blocks the calling engine thread, checking once a second, until SetPause(false) is
        /// called from another thread. Every progress and log callback therefore stalls for the
        /// whole pause.
        /// </summary>
        private void VerifyPause()
        {
            while (isPaused)
            {
                Thread.Sleep(1000);
            }
        }

        [System.Runtime.InteropServices.DispId(1)]
        public void UpdateTotalProgress(float percentProgress)
        {
            VerifyPause();
            // The PROGRESS event carries a null message. The percentage travels only through
            // owner.Progress, which is set before the event is sent.
            owner.Progress = percentProgress;
            owner.sendEvent(new MigrationProgressEvent(owner, null, VBUCLoggingLevel.PROGRESS));
        }

        [System.Runtime.InteropServices.DispId(3)]
        public void LogMessage(string statusMessage, int level)
        {
            VerifyPause();
            // The int level is cast straight to VBUCLoggingLevel. Example: with
            // relativeProjectPath "App\App.vbp" and message "writing", the text is a tab,
            // "App\App.vbp", a tab and "=> writing".
            owner.sendEvent(new MigrationProgressEvent(owner, String.Format("\t{0}\t=> {1}", relativeProjectPath, statusMessage), (VBUCLoggingLevel)level));
            this.lastMsg = statusMessage;
        }

        [System.Runtime.InteropServices.DispId(4)]
        public void UpgradeComplete(string xmlReport, string VBNetOutputProjectFilename)
        {
            migrationFailed = false;
            done = true;
        }

        [System.Runtime.InteropServices.DispId(5)]
        public void UpgradeCancelled(String reason)
        {
            this.failedReason = reason;
            // The reason is logged at level 1002 before the flags are set, so MigrationDone
            // becomes true only after that log event has been sent.
            LogMessage(reason, 1002);
            migrationFailed = true;
            done = true;
        }

        public void PrintToScreen(String toPrint)
        {
        }

        public bool MigrationDone
        {
            get { return done; }
        }

        public bool MigrationFailed
        {
            get { return migrationFailed; }
        }

        public uint FailureCode
        {
            get { return failureCode; }
        }

        public void Log(String StatusMessage)
        {
        }

        public void NotifyFileProgress(String sourceFile, String targetFile, int status)
        {
            if (solution != null && project != null)
                solution.NotifyFileProgress(project, sourceFile, targetFile, status);
        }

        public void NotifyMemberInfo(String sourceFile, String type)
        {
            if (solution != null && project != null)
                solution.NotifyMemberInfo(sourceFile, type, project.Path);
        }

        public void AddAssessmentVar(String key, String value)
        {
            if (solution != null && project != null)
                solution.AddAssessmentVar(key, value);
        }

        public void NotifyCrash(uint errorCode, string message, string crashFile)
        {
            // With a solution, the crash is recorded against the current project, which may still
            // be null. Without a solution, the message is shown in a message box instead.
            if (solution != null)
                solution.AddCrashInformation(project, (int)errorCode, message, crashFile);
            else
                MessageBox.Show(message, "Upgrade Error Ocurred");
        }

        public void SetFailureCode(uint code)
        {
            failureCode = code;
        }

        public uint GetFailureCode()
        {
            return failureCode;
        }
        /// <summary>
        /// Returns 1 to allow a file and 0 to refuse it. A file not found in SourceFilesSupported
        /// is logged and still allowed.
        /// </summary>
        public int LicenseAllowToMigrateThisFile(string sourceFile)
        {
            int result = 1;
            if (this.project.SourceFilesSupported.ContainsKey(sourceFile))
            {
                SourceFileBasic currentSourceFile = this.project.SourceFilesSupported[sourceFile];
                int previousEffectiveLOCCount = currentSourceFile.LineCounts.GetEffectiveLines();
                // Effective lines are counted before and after the file is re-inspected. The
                // license limits are checked against the count taken after inspection.
                currentSourceFile.InspectSourceCode(this.project);
                int effectivePostLOCCount = currentSourceFile.LineCounts.GetEffectiveLines();
                // Example: 120 effective lines before inspection and 118 after gives 2, which is
                // logged as an inconsistent count.
                var regenerationLines = previousEffectiveLOCCount - effectivePostLOCCount;
                if (regenerationLines != 0)
                {
                    LogMessage("Inconsistent LOC(" + regenerationLines.ToString() + ") during migration process on : " + sourceFile, 1002);
                }
                // -1 is infinite
                bool isInsideRemainingLOCs = LicenseDetails.Instance.RemainingLines == -1 || effectivePostLOCCount <= LicenseDetails.Instance.RemainingLines;
                bool isInsideMaxLocPerSolution = LicenseDetails.Instance.MaxLinesPerSolution == -1 || effectivePostLOCCount <= LicenseDetails.Instance.MaxLinesPerSolution;
                // Example: with RemainingLines 500 and MaxLinesPerSolution -1, a 600-line file is
                // refused (0) and a 400-line file is allowed (1).
                result = (isInsideRemainingLOCs && isInsideMaxLocPerSolution) ? 1 : 0;
            }
            else
            {
                LogMessage("File is not found " + sourceFile, 1001);
            }
            return result;
        }
    }
}
