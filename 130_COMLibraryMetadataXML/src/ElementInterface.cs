using System.Collections.Generic;
using System.Xml.Serialization;

namespace COMLibraryMetadataXML
{
    /// <summary>
    /// An interface and its members; a coclass's reference to its interface carries no members (null).
    /// </summary>
    public class ElementInterface
    {
        public ElementInterface()
        {
            // Members starts non-null. When a coclass's interface reference sets it to null,
            // XmlSerializer leaves out the members element.
            this.Members = new ElementInterfaceMembers();
        }

        [XmlAttribute(XmlTags.Name)]
        public string Name { get; set; }

        [XmlAttribute(XmlTags.LibraryName)]
        public string LibraryName { get; set; }

        [XmlElement(XmlTags.Members)]
        public ElementInterfaceMembers Members { get; set; }
    }

    public class ElementInterfaceMembers
    {
        /// <summary>
        /// All three lists start empty, so a written members element always has its methods, fields
        /// and properties elements, even when they are empty.
        /// </summary>
        public ElementInterfaceMembers()
        {
            this.Methods = new List<ElementMethod>();
            this.Fields = new List<ElementField>();
            this.Properties = new List<ElementProperty>();
        }

        [XmlArrayItem(XmlTags.MethodItem, typeof(ElementMethod))]
        [XmlArray(XmlTags.MethodList)]
        public List<ElementMethod> Methods { get; set; }

        [XmlArrayItem(XmlTags.FieldItem, typeof(ElementField))]
        [XmlArray(XmlTags.FieldList)]
        public List<ElementField> Fields { get; set; }

        [XmlArrayItem(XmlTags.PropertyItem, typeof(ElementProperty))]
        [XmlArray(XmlTags.PropertyList)]
        public List<ElementProperty> Properties { get; set; }
    }

    public class ElementCoclass
    {
        public ElementCoclass()
        {
            this.Interfaces = new List<ElementInterface>();
        }

        [XmlAttribute(XmlTags.Name)]
        public string Name { get; set; }

        [XmlAttribute(XmlTags.CoclassInterfaceLibrary)]
        public string InterfaceLibrary { get; set; }

        /// <summary>
        /// Coclass interfaces use the same "interfaces"/"interface" names as the library's root
        /// interface list.
        /// </summary>
        [XmlArrayItem(XmlTags.RootInterfaceItem, typeof(ElementInterface))]
        [XmlArray(XmlTags.RootInterfaceList)]
        public List<ElementInterface> Interfaces { get; set; }
    }
}
