using System;
using System.Xml;
using System.Xml.Serialization;

namespace Assessment.Report
{
    /// <summary>
    /// This class handles the information stored about a VB 6 variable declaration.
    /// </summary>

    [XmlRoot("variable")]
    public class VariableData : MemberData
    {
        /// <summary>
        /// Variable type.
        /// </summary>

        private string varType;

        /// <summary>
        /// Initializes a new instance of the VariableData class.
        /// </summary>

        public VariableData()
        {
            // The parameterless constructor is used by XmlSerializer, so the type starts as an
            // empty string rather than null.
            this.varType = string.Empty;
        }

        /// <summary>
        /// Initializes a new instance of the VariableData class.
        /// </summary>

        public VariableData(string name, string type) : base(name)
        {
            // The type is stored exactly as given, without any check for null or empty.
            this.varType = type;
        }

        /// <summary>
        /// Gets or sets the type of the variable.
        /// </summary>

        [XmlAttribute("type")]
        public string Type
        {
            get
            {
                return this.varType;
            }
            set
            {
                this.varType = value;
            }
        }
    }
}
