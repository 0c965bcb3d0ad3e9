using System.Xml;
using System.Xml.Serialization;

namespace Assessment.Report
{
    /// <summary>
    /// This class handles the information stored about a library member.
    /// </summary>

    [XmlRoot("member")]
    public class ReferencedMemberData : MemberData
    {

        /// <summary>
        /// A collection of members in the library.
        /// </summary>

        private MemberDataCollection memberReferences;

        /// <summary>
        /// Member kind.<p />
        /// Can be "Function", "Sub", "Property", etc.
        /// </summary>

        private string kind = "NA";

        /// <summary>
        /// Initializes a new instance of the ReferencedMemberData class.
        /// </summary>

        public ReferencedMemberData()
        {
            // Initializes the values.

            memberReferences = new MemberDataCollection();
        }

        /// <summary>
        /// Initializes a new instance of the ReferencedMemberData class.
        /// </summary>
        /// 
        /// <param name="name">Member name.</param>

        public ReferencedMemberData(string name) : base(name)
        {
            // Initializes the values.

            memberReferences = new MemberDataCollection();
        }

        /// <summary>
        /// Initializes a new instance of the ReferencedMemberData class.
        /// </summary>
        /// 
        /// <param name="name">Member name.</param>
        /// <param name="kind">Member kind.</param>
        
        public ReferencedMemberData(string name, string kind) : this(name)
        {
            // The kind passed here replaces the "NA" default; a null kind is stored as null, and
            // XmlSerializer then omits the kind attribute.
            this.kind = kind;
        }

        /// <summary>
        /// Gets or sets the type of the member.<p />
        /// Can be "Function", "Sub", "Property", etc.
        /// </summary>
        
        [XmlAttribute("kind")]
        public string Kind
        {
            get
            {
                return this.kind;
            }
            set
            {
                this.kind = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the references of the member.
        /// </summary>

        [XmlArray("references")]
        [XmlArrayItem(typeof(ReferenceData), ElementName = "reference")]
        public MemberDataCollection References
        {
            // The constructors always create this collection, so it is never null unless a caller
            // assigns null through the setter.
            get
            {
                return this.memberReferences;
            }

            // XmlSerializer writes each item as a reference element typed ReferenceData, so items
            // of another type in this collection cannot be serialized under this mapping.
            set
            {
                this.memberReferences = value;
            }
        }
    }
}
