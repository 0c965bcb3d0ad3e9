using System.Collections.Generic;
using System.Xml.Serialization;

namespace COMLibraryMetadataXML
{
    /// <summary>
    /// A type reference: Kind is "vartype", "record" or "enum"; arrays are VT_ARRAY with their item type.
    /// </summary>
    public class ElementType
    {
        [XmlAttribute(XmlTags.Kind)]
        public string Kind { get; set; }

        [XmlAttribute(XmlTags.LibraryName)]
        public string Library { get; set; }

        [XmlAttribute(XmlTags.Name)]
        public string Name { get; set; }

        /// <summary>
        /// ArrayItemType is set only for arrays. When it is null, XmlSerializer writes no
        /// array_item_type element.
        /// </summary>
        [XmlElement(XmlTags.ArrayItemType)]
        public ElementType ArrayItemType { get; set; }
    }

    public class ElementField
    {
        [XmlAttribute(XmlTags.Name)]
        public string Name { get; set; }

        /// <summary>
        /// A null Type writes no type element.
        /// </summary>
        [XmlElement(XmlTags.Type)]
        public ElementType Type { get; set; }
    }

    public class ElementProperty
    {
        public ElementProperty()
        {
            this.Parameters = new List<ElementParameter>();
        }

        [XmlAttribute(XmlTags.Name)]
        public string Name { get; set; }

        [XmlElement(XmlTags.Type)]
        public ElementType Type { get; set; }

        [XmlArrayItem(XmlTags.ParameterItem, typeof(ElementParameter))]
        [XmlArray(XmlTags.ParameterList)]
        public List<ElementParameter> Parameters { get; set; }
    }

    public class ElementMethod
    {
        public ElementMethod()
        {
            // Parameters starts empty, so every method has a parameters element, even one with no
            // parameters.
            this.Parameters = new List<ElementParameter>();
        }

        [XmlAttribute(XmlTags.Name)]
        public string Name { get; set; }

        [XmlArrayItem(XmlTags.ParameterItem, typeof(ElementParameter))]
        [XmlArray(XmlTags.ParameterList)]
        public List<ElementParameter> Parameters { get; set; }

        [XmlElement(XmlTags.Type)]
        public ElementType Type { get; set; }
    }

    public class ElementParameter
    {
        [XmlAttribute(XmlTags.Name)]
        public string Name { get; set; }

        /// <summary>
        /// IsOptional and Flags.IsOpt are separate attributes. As bools they are always written as
        /// "true" or "false", never left out.
        /// </summary>
        [XmlAttribute(XmlTags.ParameterIsOptional)]
        public bool IsOptional { get; set; }

        [XmlElement(XmlTags.Type)]
        public ElementType Type { get; set; }

        /// <summary>
        /// A null Flags writes no flags element. When it is set, all four flag attributes are
        /// written.
        /// </summary>
        [XmlElement(XmlTags.ParameterFlags)]
        public ElementParameterFlags Flags { get; set; }
    }

    public class ElementParameterFlags
    {
        [XmlAttribute(XmlTags.FlagIn)]
        public bool IsIn { get; set; }

        [XmlAttribute(XmlTags.FlagOut)]
        public bool IsOut { get; set; }

        [XmlAttribute(XmlTags.FlagOpt)]
        public bool IsOpt { get; set; }

        [XmlAttribute(XmlTags.FlagRetVal)]
        public bool IsRetVal { get; set; }
    }
}
