/*
 * Describes a member of a control or object. Its kind attribute decides how the ampersand output
 * renders it, and each repeated value element becomes one string in Values, in document order.
 * Nested members come from the base class, so objects form a tree.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace ExtractedDesignInfoFeeder.Model.PropertyValuesReport
{
    public class ElementMember : ElementProperty
    {
        private ElementMember()
        {
            this.Values = new List<string>();
        }

        [XmlAttribute(XmlTags.MemberElementKind)]
        public MemberKind Kind { get; set; }

        [XmlElement(XmlTags.MemberElementValue)]
        public List<string> Values { get; set; }


        public enum MemberKind
        {
            [XmlEnum(Name = XmlTags.MemberElementKindPrimitive)]
            Primitive,

            [XmlEnum(Name = XmlTags.MemberElementKindEnum)]
            Enum,

            [XmlEnum(Name = XmlTags.MemberElementKindClass)]
            Class,

            [XmlEnum(Name = XmlTags.MemberElementKindInterface)]
            Interface
        }
    }
}
