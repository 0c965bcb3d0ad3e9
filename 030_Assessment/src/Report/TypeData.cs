using System.Xml.Serialization;

namespace Assessment.Report
{
    /// <summary>
    /// This class handles the information stored about a VB 6 type declaration.
    /// </summary>

    [XmlRoot("type")]
    public class TypeData : MemberData
    {
        /// <summary>
        /// A collection of type members.
        /// </summary>

        private VariableDataCollection typeMembers;

        /// <summary>
        /// Initializes a new instance of the TypeData class.
        /// </summary>

        public TypeData()
        {
            // Initializes the variables.

            this.typeMembers = new VariableDataCollection();
        }

        /// <summary>
        /// Initializes a new instance of the TypeData class.
        /// </summary>

        public TypeData(string name) : base(name)
        {
            // Initializes the variables.

            this.typeMembers = new VariableDataCollection();
        }

        /// <summary>
        /// Gets or sets a collection of members for this VB 6 type declaration.
        /// </summary>

        [XmlArray("members")]
        [XmlArrayItem(typeof(VariableData), ElementName = "variable")]
        public VariableDataCollection Members
        {
            // Only VariableData items are mapped, written as variable elements under members.
            get
            {
                return this.typeMembers;
            }
            set
            {
                this.typeMembers = value;
            }
        }

    }
}
