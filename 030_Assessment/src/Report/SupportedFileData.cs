using System.Xml.Serialization;


namespace Assessment.Report
{
    /// <summary>
    /// This class handles VB 6 IDE data about a .vbp supported file.
    /// </summary>

    [XmlRoot("supported")]
    public class SupportedFileData : FileData
    {
        /// <summary>
        /// A collection of file members.
        /// </summary>

        private MemberDataCollection fileMembers;

        /// <summary>
        /// A collection of file metrics.
        /// </summary>

        private MemberDataCollection fileMetrics;

        /// <summary>
        /// Initializes a new instance of the SupportedFileData class.
        /// </summary>

        public SupportedFileData()
        {
            // Initializes the variables.

            this.fileMetrics = new MemberDataCollection();
            // Both collections exist from construction, so AddModule can add metrics straight
            // after creating the file.
            this.fileMembers = new MemberDataCollection();
        }

        /// <summary>
        /// Initializes a new instance of the SupportedFileData class.
        /// </summary>

        public SupportedFileData(string name, string location, bool found) : base(name, location, found)
        {
            // Initializes the variables.

            this.fileMetrics = new MemberDataCollection();
            this.fileMembers = new MemberDataCollection();
        }

        /// <summary>
        /// Gets or sets a collection of metrics for this file.
        /// </summary>

        [XmlArray("metrics")]
        [
           XmlArrayItem(typeof(MetricData), ElementName = "metric")
        ]       
        public MemberDataCollection Metrics
        {
            // Each metric is written as a metric element typed MetricData.
            get
            {
                return this.fileMetrics;
            }
            set
            {
                this.fileMetrics = value;
            }
        }
        
        /// <summary>
        /// Gets or sets a collection of members for this file.
        /// </summary>

        [XmlArray("members")]
        [
            XmlArrayItem(typeof(MemberData), ElementName = "member"),
            XmlArrayItem(typeof(ArrayData), ElementName = "array"),
            XmlArrayItem(typeof(SubData), ElementName = "sub"),
            XmlArrayItem(typeof(EventData), ElementName = "event"),
            XmlArrayItem(typeof(TypeData), ElementName = "type"),
            XmlArrayItem(typeof(ImplementsData), ElementName = "implements"),
            XmlArrayItem(typeof(EnumData), ElementName = "enum"),
            XmlArrayItem(typeof(ExternalMethodData), ElementName = "externalmethod"),
            XmlArrayItem(typeof(FunctionData), ElementName = "function"),
            XmlArrayItem(typeof(PropertyData), ElementName = "property"),
            XmlArrayItem(typeof(VariableData), ElementName = "variable")
        ]        
        public MemberDataCollection Members
        {
            // The XmlArrayItem list maps each member subtype to its own element name, so a subtype
            // missing from the list fails serialization of this file.
            get
            {
                return this.fileMembers;
            }
            set
            {
                this.fileMembers = value;
            }
        }
    }
}
