/*
 * Base for reference kinds; its ReferenceGroup is excluded from XML serialization.
 */
using Zenletia.VBUMKernel.SolutionManagement;

namespace Zenletia.VBUMKernel.Interfaces
{
    public class IReference
    {
        public IReference() { }
        [System.Xml.Serialization.XmlIgnore]
        public ReferenceGroup Group { get; set; }
    }
}
