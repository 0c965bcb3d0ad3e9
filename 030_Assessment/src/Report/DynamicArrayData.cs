/*
 * Variable entry that adds nothing to VariableData except the dynamic-array XML root name.
 */
using System.Xml.Serialization;

namespace Assessment.Report
{
    [XmlRoot("dynamic-array")]
    public class DynamicArrayData : VariableData
    {
        public DynamicArrayData()
        {
        }
        public DynamicArrayData(string name, string type) : base(name, type)
        {
        }
    }
}
