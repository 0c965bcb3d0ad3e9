using System.Xml.Serialization;

namespace Assessment.Report
{
    /// <summary>
    /// This class handles the information stored about a library sub.
    /// </summary>

    [XmlRoot("method")]
    public class ReferencedMethodData : ReferencedMemberData
    {
        /// <summary>
        /// Initializes a new instance of the ReferencedMethodData class.
        /// </summary>

        public ReferencedMethodData()
        {
            // Nothing to be done.
        }

        /// <summary>
        /// Initializes a new instance of the ReferencedMethodData class.
        /// </summary>

        public ReferencedMethodData(string name) : base(name)
        {
            // Nothing to be done.
        }
    }
}
