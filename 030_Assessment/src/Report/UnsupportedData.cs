using System.Xml.Serialization;

namespace Assessment.Report
{
    /// <summary>
    /// This class handles VB 6 IDE data about a .vbp unsupported file.
    /// </summary>

    [XmlRoot("unsupported")]
    public class UnsupportedData : FileData
    {
        /// <summary>
        /// Initializes a new instance of the UnsupportedData class.
        /// </summary>

        public UnsupportedData()
        {
            // Nothing to be done.
        }

        /// <summary>
        /// Initializes a new instance of the UnsupportedData class.
        /// </summary>

        public UnsupportedData(string name, string location, bool found) : base(name, location, found)
        {
            // Nothing to be done.
        }
    }
}
