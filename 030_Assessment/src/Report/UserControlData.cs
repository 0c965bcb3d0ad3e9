using System.Xml.Serialization;

namespace Assessment.Report
{
    /// <summary>
    /// This class handles VB 6 IDE data about a .vbp User Control file.
    /// </summary>

    [XmlRoot("usercontrol")]
    public class UserControlData : FormData
    {
        /// <summary>
        /// Initializes a new instance of the UserControlData class.
        /// </summary>

        public UserControlData()
        {
            // Nothing to be done.
        }

        /// <summary>
        /// Initializes a new instance of the UserControlData class.
        /// </summary>

        public UserControlData(string name, string location, bool found) : base (name, location, found)
        {
            // Nothing to be done.
        }
    }
}
