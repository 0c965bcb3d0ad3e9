/*
 * Describes an externally declared method: its name, the library it comes from and its parameters.
 * Both constructors create an empty parameter collection, and XML serialization writes the library
 * as an attribute and the parameters as a nested element.
 */
using System.Xml.Serialization;

namespace Assessment.Report
{
    [XmlRoot("externalmethod")]
    public class ExternalMethodData : MemberData
    {
        private string memberLibrary;
        private VariableDataCollection memberParameters;

        public ExternalMethodData()
        {
            this.memberLibrary = string.Empty;
            this.memberParameters = new VariableDataCollection();
        }

        public ExternalMethodData(string name, string library) : base(name)
        {
            this.memberLibrary = string.Empty;
            // The library argument replaces the empty default just set, so a null argument stays
            // null.
            this.memberLibrary = library;
            this.memberParameters = new VariableDataCollection();
        }

        [XmlAttribute("library")]
        public string Library
        {
            get
            {
                return this.memberLibrary;
            }
            set
            {
                this.memberLibrary = value;
            }
        }

        /// <summary>
        /// Items are serialized as parameter elements typed ParameterData, even though the property
        /// is declared as VariableDataCollection.
        /// </summary>
        [XmlArray("parameters")]
        [XmlArrayItem(typeof(ParameterData), ElementName = "parameter")]
        public VariableDataCollection Parameters
        {
            get
            {
                return this.memberParameters;
            }
            set
            {
                this.memberParameters = value;
            }
        }
    }
}
