using System.Xml.Serialization;

namespace Assessment.Report
{
    /// <summary>
    /// This class handles VB 6 IDE data about a .vbp WebClass file.
    /// </summary>

    [XmlRoot("webclass")]
    public class WebClassData : DesignerData
    {
        /// <summary>
        /// Initializes a new instance of the WebClassData class.
        /// </summary>
        
        public WebClassData()
        {
            // Nothing to be done.
        }

        /// <summary>
        /// Initializes a new instance of the WebClassData class.
        /// </summary>
        
        public WebClassData(string name, string location, bool found) : base(name, location, found)
        {
            // Nothing to be done.
        }
    }
}
