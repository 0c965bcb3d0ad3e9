/*
 * Gives callers three reporting channels (logger, progress descriptor and assessment model), each
 * picking its operation from an enum and returning a bool.
 */
namespace Zenletia.VBUMKernel.SolutionManagement.VBUCConnector.Interfaces
{
    public interface IVBUCConnector
    {
        bool ReportToLogger(LoggerOperationType type, object data, string details = null);
        bool ReportToProgressDescriptor(ProgressDescriptorOperationType type, float progressPercentage, string progressAction, string progressStatus);
        bool ReportToAssessmentModel(AssessmentModelOperationType type, object data);
    }
}
