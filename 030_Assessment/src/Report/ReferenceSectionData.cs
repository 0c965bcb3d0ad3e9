using System.Xml.Serialization;

namespace Assessment.Report
{
    /// <summary>
    /// This class handles the information stored about the libraries of the project.
    /// </summary>

    [XmlRoot("references")]
    public class ReferenceSectionData : MemberData
    {
        /// <summary>
        /// A collection of references.
        /// </summary>

        private MemberDataCollection projectLibraries;

        /// <summary>
        /// A collection of methods.
        /// </summary>

        private MemberDataCollection projectMethods;

        /// <summary>
        /// Initializes a new instance of the ReferenceSectionData class.
        /// </summary>
        
        public ReferenceSectionData()
        {
            // Both collections are created up front so callers can add to them without null
            // checks; projectMethods has no public property, so it never reaches the XML output.
            this.projectMethods = new MemberDataCollection();
            this.projectLibraries = new MemberDataCollection();
        }

        /// <summary>
        /// Initializes a new instance of the ReferenceSectionData class.
        /// </summary>
        
        public ReferenceSectionData(string name) : base(name)
        {
            this.projectMethods = new MemberDataCollection();
            this.projectLibraries = new MemberDataCollection();
        }

        /// <summary>
        /// Gets or sets a collection of library references.
        /// </summary>

        [XmlArray("libraries")]
        [XmlArrayItem(typeof(LibraryData), ElementName = "library")]
        public MemberDataCollection Libraries
        {
            // Items are serialized as library elements typed LibraryData, so only LibraryData
            // entries fit this mapping.
            get
            {
                return this.projectLibraries;
            }

            set
            {
                this.projectLibraries = value;
            }
        }

    }
}
