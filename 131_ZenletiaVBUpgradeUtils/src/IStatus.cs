namespace Zenletia.VBUpgrade
{
    /// <summary>
    /// Status callback an upgrade engine reports through (the shell's StatusNotifier; the ASP
    /// engine receives it across AppDomains): the file being upgraded, each file's progress, member
    /// and assessment information, the end of the run and the licence check of each file.
    /// </summary>
    public interface IStatus
    {
        string SourceFile { get; set; }

        void NotifyFileProgress(string sourceFile, string targetFile, int status);

        void NotifyMemberInfo(string sourceFile, string type);

        void AddAssessmentVar(string key, string value);

        void UpgradeComplete(string xmlReport, string NetOutputProjectFilename);

        void UpgradeCancelled(string reason);

        bool LicenseAllowToMigrateThisFile(string sourceFile);
    }
}
