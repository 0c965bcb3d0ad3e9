/*
 * Takes everything from FormData, including its controls; only the XML root element name,
 * designer, differs.
 */
using System.Xml.Serialization;

namespace Assessment.Report
{
    [XmlRoot("designer")]
    public class DesignerData : FormData
    {
        public DesignerData()
        {
        }
        public DesignerData(string name, string location, bool found) : base(name, location, found)
        {
        }
    }
}
