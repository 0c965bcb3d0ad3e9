using System.Xml.Serialization;

namespace Assessment.Report
{
    /// <summary>
    /// A single control property, written as a "property" element with type and value attributes.
    /// </summary>
    [XmlRoot("property")]
    public class ControlPropertyData : MemberData
    {
        private PropertyType controlPropertyType;
        private string propertyValue;

        public ControlPropertyData()
        {
            // Defaults to empty so that Value can be read before it is assigned.
            this.propertyValue = string.Empty;
        }

        public ControlPropertyData(string name, PropertyType type, string value) : base(name)
        {
            this.propertyValue = string.Empty;
            this.controlPropertyType = type;
            // A null argument is stored as given and is returned as null by the Value getter.
            this.propertyValue = value;
        }

        [XmlAttribute("type")]
        public PropertyType Type
        {
            get
            {
                return this.controlPropertyType;
            }
            set
            {
                this.controlPropertyType = value;
            }
        }

        [XmlAttribute("value")]
        public string Value
        {
            get
            {
                // Returns null when the stored value is null.
                return this.propertyValue;
            }
            set
            {
                this.propertyValue = value;
            }
        }
    }
}
