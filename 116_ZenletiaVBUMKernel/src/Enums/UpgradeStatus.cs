namespace Zenletia.VBUMKernel.Enums
{
    public enum TargetLanguage
    {
        CSharp, VisualBasic
    }

    public enum ItemStatus
    {
        NotStarted,
        FailedPreprocess,
        FailedUpgrade,
        OnProcess,
        FinishedPreprocess,
        FinishedUpgrade
    }

    /// <summary>
    /// None means no step is active.
    /// </summary>
    public enum UpgradeStep
    {
        Preprocess,
        Upgrade,
        Assess,
        None
    }
}
