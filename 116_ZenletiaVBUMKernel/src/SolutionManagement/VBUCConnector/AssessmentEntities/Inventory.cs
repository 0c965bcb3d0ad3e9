/*
 * Inventory header record: a name plus extra field names, each written as a name element.
 */
using Zenletia.VBUMKernel.SolutionManagement.VBUCConnector.Interfaces;
using System.Xml.Serialization;

namespace Zenletia.VBUMKernel.SolutionManagement.VBUCConnector.AssessmentEntities
{
    public class Inventory
    {
        public string inventoryName;
        [XmlArrayItem("name")]
        public string[] additionalFieldsNames;
    }
}
