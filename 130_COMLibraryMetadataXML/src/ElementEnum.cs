using System.Collections.Generic;
using System.Xml.Serialization;

namespace COMLibraryMetadataXML
{
    public class ElementEnum
    {
        public ElementEnum()
        {
            // Fields starts empty, so callers can add to it at once. An enum without fields is
            // still written with an empty fields element.
            this.Fields = new List<ElementEnumField>();
        }

        [XmlAttribute(XmlTags.Name)]
        public string Name { get; set; }

        [XmlArrayItem(XmlTags.FieldItem, typeof(ElementEnumField))]
        [XmlArray(XmlTags.FieldList)]
        public List<ElementEnumField> Fields { get; set; }
    }

    public class ElementEnumField
    {
        [XmlAttribute(XmlTags.Name)]
        public string Name { get; set; }

        [XmlAttribute(XmlTags.Value)]
        public string Value { get; set; }
    }
}
