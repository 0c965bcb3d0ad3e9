/*
 * Tracks a source file's upgrade progress as a number from 0 to 101. Each phase owns a Start/End
 * range: parse 1–9, typing 10–29, analysis 30–39, phase one 40–49, phase two 50–69, post-upgrade
 * 70–89 and print 90–100. Failed is 101, and each result alias is pinned to the value where its
 * phase ends.
 */
using Zenletia.VBUMKernel.Interfaces;
using System.Xml.Serialization;
using Zenletia.VBUMKernel.SolutionManagement.VBUCConnector;

namespace Zenletia.VBUMKernel.SolutionManagement
{
    public enum SourceStatus
    {
        /// <summary>
        /// NotUpgraded is 0, so pending and skipped results equal the progress of a file never
        /// touched.
        /// </summary>
        NotUpgraded,
        StartParse = 1,
        EndParse = 9,
        StartTyping = 10,
        EndTyping = 29,
        StartAnalysis = 30,
        EndAnalysis = 39,
        StartPhase1 = 40,
        EndPhase1 = 49,
        StartPhase2 = 50,
        EndPhase2 = 69,
        StartPostUpgrade = 70,
        EndPostUpgrade = 89,
        StartPrint = 90,
        EndPrint = 100,
        /// <summary>
        /// Failed lies just above EndPrint (100), so a test such as status &gt;= EndPrint also
        /// matches Failed; compare with Failed directly when the two must differ.
        /// </summary>
        Failed = 101,
        // Result states the shell sets from the engine codes, as the progress each one ends at.
        [System.Xml.Serialization.XmlIgnore] Pending = NotUpgraded,
        [System.Xml.Serialization.XmlIgnore] NOT_PROCESSED = NotUpgraded,
        [System.Xml.Serialization.XmlIgnore] PreprocessSkipped = NotUpgraded,
        [System.Xml.Serialization.XmlIgnore] UpgradeSkipped = NotUpgraded,
        [System.Xml.Serialization.XmlIgnore] ConversionSkip = NotUpgraded,
        [System.Xml.Serialization.XmlIgnore] Preprocessed = EndAnalysis,
        [System.Xml.Serialization.XmlIgnore] PreprocessedWithWarnings = EndAnalysis,
        [System.Xml.Serialization.XmlIgnore] Converted = EndPostUpgrade,
        [System.Xml.Serialization.XmlIgnore] ConvertedWithWarnings = EndPostUpgrade,
        [System.Xml.Serialization.XmlIgnore] Generated = EndPrint,
        [System.Xml.Serialization.XmlIgnore] Upgraded = EndPrint,
        [System.Xml.Serialization.XmlIgnore] UpgradedWithWarnings = EndPrint,
        [System.Xml.Serialization.XmlIgnore] COMPLETED = EndPrint,
        [System.Xml.Serialization.XmlIgnore] PreprocessFail = Failed,
        [System.Xml.Serialization.XmlIgnore] UpgradeFail = Failed,
        [System.Xml.Serialization.XmlIgnore] ConversionFail = Failed,
        [System.Xml.Serialization.XmlIgnore] GenerationFail = Failed,
        [System.Xml.Serialization.XmlIgnore] UpgradeUnknown = Failed,
        [System.Xml.Serialization.XmlIgnore] FAILED = Failed,
    }
}
