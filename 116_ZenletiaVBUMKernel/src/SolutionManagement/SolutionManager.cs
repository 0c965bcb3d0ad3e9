using Zenletia.VBUMKernel.Events;
using Zenletia.VBUMKernel.SolutionManagement.VBUCConnector;

namespace Zenletia.VBUMKernel.SolutionManagement
{
    public enum AssessmentStep
    {
        None, FullAssessment, LightInspectingSource, LightReportCreation, LightEnd
    }

    public enum HelpersIntegrationMode
    {
        Binary,
        SourceCode,
        Nugets
    }

    /// <summary>
    /// AutoDetect is the first member and so the default value of 0.
    /// </summary>
    public enum DotNETFrameworkVersion
    {
        AutoDetect,
        NET_Framework_47,
        NET_Framework_472,
        NET_Framework_48,
        NET_6,
        NET_8,
        NET_9
    }

    public delegate void LogEntryAddedEventHandler(object sender, LogEntryEventArgs e);
}
