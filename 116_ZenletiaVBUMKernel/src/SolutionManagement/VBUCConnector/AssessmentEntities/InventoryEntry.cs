/*
 * One inventory row: the inventory name as a name attribute, element, project and file ids, a
 * count and extra values.
 */
using Zenletia.VBUMKernel.SolutionManagement.VBUCConnector.Interfaces;
using System.Xml.Serialization;

namespace Zenletia.VBUMKernel.SolutionManagement.VBUCConnector.AssessmentEntities
{
    public class InventoryEntry
    {
        [XmlAttribute(AttributeName = "name")]
        public string inventoryName;
        public string element;
        public string projectId;
        public string fileId;
        public int count;
        public string[] additionalFieldsValues;
    }
}
