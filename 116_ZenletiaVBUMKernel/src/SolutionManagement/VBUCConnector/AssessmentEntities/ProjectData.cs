/*
 * Field bag for one project record sent to the assessment model, with every value as a string.
 */
using Zenletia.VBUMKernel.SolutionManagement.VBUCConnector.Interfaces;
using System.Xml.Serialization;

namespace Zenletia.VBUMKernel.SolutionManagement.VBUCConnector.AssessmentEntities
{
    public class ProjectData
    {
        public string path;
        public string name;
        public string projectKind;
        public string supported;
        public string processed;
    }
}
