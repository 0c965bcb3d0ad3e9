/*
 * Carries one assessment progress report (message, log level and current step) and counts the
 * light and full assessment steps from the prefixes of the AssessmentStep enum names.
 */
using System.Linq;
namespace Zenletia.VBUMKernel.SolutionManagement
{
    public struct AssessmentProgressState
    {
        public string Message { get; set; }
        public VBUCLoggingLevel LogLevel { get; set; }
        public AssessmentStep CurrentAssessmentStep { get; set; }

        public static int CountLightSteps()
        {
            // Counts AssessmentStep names that begin with "Light", ignoring case, then subtracts
            // one; with three such names the result is 2. CountFullSteps does the same for "Full"
            // but does not subtract.
            return System.Enum.GetNames(typeof(AssessmentStep)).Count(item => item.IndexOf("Light", System.StringComparison.InvariantCultureIgnoreCase) == 0) - 1;
        }

        public static int CountFullSteps()
        {
            return System.Enum.GetNames(typeof(AssessmentStep)).Count(item => item.IndexOf("Full", System.StringComparison.InvariantCultureIgnoreCase) == 0);
        }
    }
}
