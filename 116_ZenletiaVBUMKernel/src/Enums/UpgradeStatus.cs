/*
 * Declares three enums. In each one, a run of core members is followed by alias members that reuse
 * a core value, so Enum.Parse accepts every alias spelling but yields the core value. Several
 * names share one value, so ToString or Enum.GetName on that value may return any of those names.
 * Compare values, not name strings. The aliases are marked XmlIgnore.
 */
namespace Zenletia.VBUMKernel.Enums
{
    public enum TargetLanguage
    {
        CSharp, VisualBasic,
        [System.Xml.Serialization.XmlIgnore] VBNet = VisualBasic,
    }

    public enum ItemStatus
    {
        /// <summary>
        /// NotStarted is 0, so a default ItemStatus reads as not started.
        /// </summary>
        NotStarted,
        FailedPreprocess,
        FailedUpgrade,
        OnProcess,
        FinishedPreprocess,
        FinishedUpgrade,
        // Names the shell uses for the same states.
        [System.Xml.Serialization.XmlIgnore] Pending = NotStarted,
        [System.Xml.Serialization.XmlIgnore] Outdated = NotStarted,
        [System.Xml.Serialization.XmlIgnore] InProgress = OnProcess,
        [System.Xml.Serialization.XmlIgnore] Completed = FinishedPreprocess,
        [System.Xml.Serialization.XmlIgnore] Error = FailedPreprocess,
        [System.Xml.Serialization.XmlIgnore] Succeeded = FinishedUpgrade,
        [System.Xml.Serialization.XmlIgnore] Upgraded = FinishedUpgrade,
        [System.Xml.Serialization.XmlIgnore] Failed = FailedUpgrade,
    }

    public enum UpgradeStep
    {
        Preprocess,
        Upgrade,
        Assess,
        None,
        // Names the shell and the command line use. All and Default mean no single step.
        [System.Xml.Serialization.XmlIgnore] PreProcess = Preprocess,
        [System.Xml.Serialization.XmlIgnore] preprocess = Preprocess,
        [System.Xml.Serialization.XmlIgnore] PreUpgrade = Preprocess,
        [System.Xml.Serialization.XmlIgnore] MigrateCode = Upgrade,
        [System.Xml.Serialization.XmlIgnore] upgrade = Upgrade,
        [System.Xml.Serialization.XmlIgnore] Assessment = Assess,
        [System.Xml.Serialization.XmlIgnore] ASSESSMENT = Assess,
        [System.Xml.Serialization.XmlIgnore] All = None,
        [System.Xml.Serialization.XmlIgnore] Default = None,
    }
}
