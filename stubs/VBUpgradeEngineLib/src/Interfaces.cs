// Stand-in for the COM type library "VBUpgradeEngineLib" of the native upgrade engine VBU.exe.
// These are the engine's interfaces as the shell (117 Interop) uses them: the engine, the property
// bag the shell fills, the status callback the shell implements, and the error log of the bag.
namespace VBUpgradeEngineLib
{
    /// <summary>Error log handed to IVBUpgradePropertyBag.Read (the shell passes none).</summary>
    public interface IErrorLog
    {
    }

    /// <summary>Options of one upgrade run, read by the engine by name.</summary>
    public interface IVBUpgradePropertyBag
    {
        void Read(string propertyName, ref object value, IErrorLog log);
        void Write(string propertyName, ref object value);
    }

    /// <summary>Callback through which the engine reports a run.</summary>
    public interface IVBUpgradeStatus
    {
        [System.Runtime.InteropServices.DispId(1)]
        void UpdateTotalProgress(float percentProgress);
        [System.Runtime.InteropServices.DispId(3)]
        void LogMessage(string statusMessage, int level);
        [System.Runtime.InteropServices.DispId(4)]
        void UpgradeComplete(string xmlReport, string VBNetOutputProjectFilename);
        [System.Runtime.InteropServices.DispId(5)]
        void UpgradeCancelled(string reason);
        void PrintToScreen(string toPrint);
        void Log(string StatusMessage);
        void NotifyFileProgress(string sourceFile, string targetFile, int status);
        void NotifyMemberInfo(string sourceFile, string type);
        void AddAssessmentVar(string key, string value);
        void NotifyCrash(uint errorCode, string message, string crashFile);
        void SetFailureCode(uint code);
        uint GetFailureCode();
        int LicenseAllowToMigrateThisFile(string sourceFile);
    }

    /// <summary>The engine: upgrades one VB6 project per call.</summary>
    public interface IVBUpgradeEngine
    {
        void UpgradeProject(string vbpProject, string outProject, string outPath, string solutionFile,
            string solutionOutputPath, IVBUpgradePropertyBag options, IVBUpgradeStatus status, string logFile);
        void Cancel();
        int IsProcessing();
    }
}
