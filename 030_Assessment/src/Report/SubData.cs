using System.Xml.Serialization;

namespace Assessment.Report
{
    /// <summary>
    /// This class handles the information stored about a VB 6 sub declaration.
    /// </summary>

    [XmlRoot("sub")]
    public class SubData : CodeMemberData
    {
        /// <summary>
        /// Initializes a new instance of the SubData class.
        /// </summary>

        public SubData()
        {

        }

        /// <summary>
        /// Initializes a new instance of the SubData class.
        /// </summary>

        public SubData(string name) : base(name)
        {

        }
    }
}
