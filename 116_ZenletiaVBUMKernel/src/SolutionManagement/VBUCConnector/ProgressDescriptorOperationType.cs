/*
 * Names seven progress updates; ReportToProgressDescriptor takes a percentage, an action and a
 * status with every one.
 */
namespace Zenletia.VBUMKernel.SolutionManagement.VBUCConnector
{
    public enum ProgressDescriptorOperationType
    {
        UpdateStatePercentage,
        UpdateStateCurrentAction,
        UpdateStateWithStatus,
        UpdateStatePercentageAndAction,
        UpdateStatePercentageAndStatus,
        UpdateStateActionAndStatus,
        UpdateState
    }
}
