/*
 * Declares the assessment step, the helpers integration mode and the target .NET version, plus a
 * log delegate taking LogEntryEventArgs. The XmlIgnore members are aliases that share a core
 * member's value. Parsing therefore accepts every spelling, while turning a value back into a name
 * may give any name on that value.
 */
using Zenletia.VBUMKernel.Events;
using Zenletia.VBUMKernel.SolutionManagement.VBUCConnector;

namespace Zenletia.VBUMKernel.SolutionManagement
{
    /// <summary>
    /// Values run None 0 and FullAssessment 1, then the light steps 2, 3 and 4 in declaration
    /// order.
    /// </summary>
    public enum AssessmentStep
    {
        None, FullAssessment, LightInspectingSource, LightReportCreation, LightEnd,
        // Names the shell uses for the same steps.
        [System.Xml.Serialization.XmlIgnore] Analysing = LightInspectingSource,
        [System.Xml.Serialization.XmlIgnore] ConvertingVBasic6 = LightReportCreation,
        [System.Xml.Serialization.XmlIgnore] GeneratingHTML = LightEnd,
        [System.Xml.Serialization.XmlIgnore] ConversionStarted = FullAssessment,
        [System.Xml.Serialization.XmlIgnore] AnalyzingProject = FullAssessment,
    }

    /// <summary>
    /// Binary is 0, so an unset mode reads as Binary. Wpf is given 3 explicitly, the value after
    /// Nugets (2), and has no XmlIgnore, so it is a member in its own right, not an alias.
    /// </summary>
    public enum HelpersIntegrationMode
    {
        Binary,
        SourceCode,
        Nugets,
        // Names the shell and the command line use. FULL (helpers as packages) and INTERFACE (helper projects in the solution) are taken from what their callers enable.
        [System.Xml.Serialization.XmlIgnore] BinaryHelpers = Binary,
        [System.Xml.Serialization.XmlIgnore] SourceCodeHelpers = SourceCode,
        [System.Xml.Serialization.XmlIgnore] NugetsHelpers = Nugets,
        [System.Xml.Serialization.XmlIgnore] NuGet = Nugets,
        [System.Xml.Serialization.XmlIgnore] FULL = Nugets,
        [System.Xml.Serialization.XmlIgnore] INTERFACE = SourceCode,
        // A WPF helpers mode the kernel does not offer; nothing sets it.
        Wpf = 3,
    }

    /// <summary>
    /// AutoDetect is 0, so an unset version reads as auto-detect. The core members take 0 to 6 in
    /// declaration order, so inserting one mid-list renumbers every later member wherever values
    /// are kept as numbers.
    /// </summary>
    public enum DotNETFrameworkVersion
    {
        AutoDetect,
        NET_Framework_47,
        NET_Framework_472,
        NET_Framework_48,
        NET_6,
        NET_8,
        NET_9,
        // Names the shell and the command line use. Default, Unknown and None mean not chosen; Net_5 is the first .NET (not Framework) target.
        [System.Xml.Serialization.XmlIgnore] Default = AutoDetect,
        [System.Xml.Serialization.XmlIgnore] Unknown = AutoDetect,
        [System.Xml.Serialization.XmlIgnore] None = AutoDetect,
        [System.Xml.Serialization.XmlIgnore] Net4_7 = NET_Framework_47,
        [System.Xml.Serialization.XmlIgnore] Framework47 = NET_Framework_47,
        [System.Xml.Serialization.XmlIgnore] DotNETFramework47 = NET_Framework_47,
        [System.Xml.Serialization.XmlIgnore] NETFramework47 = NET_Framework_47,
        [System.Xml.Serialization.XmlIgnore] NET47 = NET_Framework_47,
        [System.Xml.Serialization.XmlIgnore] Net4_7_2 = NET_Framework_472,
        [System.Xml.Serialization.XmlIgnore] Framework472 = NET_Framework_472,
        [System.Xml.Serialization.XmlIgnore] DotNETFramework472 = NET_Framework_472,
        [System.Xml.Serialization.XmlIgnore] NETFramework472 = NET_Framework_472,
        [System.Xml.Serialization.XmlIgnore] NET472 = NET_Framework_472,
        [System.Xml.Serialization.XmlIgnore] Net4_8 = NET_Framework_48,
        [System.Xml.Serialization.XmlIgnore] Framework48 = NET_Framework_48,
        [System.Xml.Serialization.XmlIgnore] DotNETFramework48 = NET_Framework_48,
        [System.Xml.Serialization.XmlIgnore] NETFramework48 = NET_Framework_48,
        [System.Xml.Serialization.XmlIgnore] NET48 = NET_Framework_48,
        /// <summary>
        /// There is no separate .NET 5 value; parsing Net_5 yields NET_6.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore] Net_5 = NET_6,
        [System.Xml.Serialization.XmlIgnore] Net6 = NET_6,
        [System.Xml.Serialization.XmlIgnore] Framework60 = NET_6,
        [System.Xml.Serialization.XmlIgnore] DotNET6 = NET_6,
        [System.Xml.Serialization.XmlIgnore] NET6 = NET_6,
        [System.Xml.Serialization.XmlIgnore] Net8 = NET_8,
        [System.Xml.Serialization.XmlIgnore] Framework80 = NET_8,
        [System.Xml.Serialization.XmlIgnore] DotNET8 = NET_8,
        [System.Xml.Serialization.XmlIgnore] NET8 = NET_8,
        [System.Xml.Serialization.XmlIgnore] Net9 = NET_9,
        [System.Xml.Serialization.XmlIgnore] Framework90 = NET_9,
        [System.Xml.Serialization.XmlIgnore] DotNET9 = NET_9,
        [System.Xml.Serialization.XmlIgnore] NET9 = NET_9,
    }

    /// <summary>
    /// Has the same signature as LogEntryEventHandler, but the two are distinct delegate types: a
    /// method group converts to either, while an instance of one cannot be assigned to the other.
    /// </summary>
    public delegate void LogEntryAddedEventHandler(object sender, LogEntryEventArgs e);
}
