/*
 * Picks the ReportToLogger operation; most levels have an Exception variant, but LogInfo has none.
 */
namespace Zenletia.VBUMKernel.SolutionManagement.VBUCConnector
{
    public enum LoggerOperationType
    {
        LogCritical,
        LogCriticalException,
        LogError,
        LogErrorException,
        LogWarning,
        LogWarningException,
        LogInfo,
        LogDebug,
        LogDebugException,
    }
}
