using Zenletia.VBUMKernel.Interfaces;
using System.Xml.Serialization;
using Zenletia.VBUMKernel.SolutionManagement.VBUCConnector;

namespace Zenletia.VBUMKernel.SolutionManagement
{
    /// <summary>
    /// Values mark progress percentages. Each phase spans a range, for example parse 1 to 9 and
    /// print 90 to 100. Failed is 101, which is outside the progress range.
    /// </summary>
    public enum SourceStatus
    {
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
        Failed = 101
    }
}
