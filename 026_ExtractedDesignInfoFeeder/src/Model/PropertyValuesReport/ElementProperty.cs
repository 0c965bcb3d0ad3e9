/*
 * Shared base for controls and members, holding library, type and name attributes and a members
 * list whose items are ElementMember. This gives the recursive tree the feeder walks. Members
 * starts empty, so an element without a members list yields an empty list.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace ExtractedDesignInfoFeeder.Model.PropertyValuesReport
{
    public class ElementProperty
    {
        protected ElementProperty()
        {
            this.LibraryName = null;
            this.TypeName = null;
            this.Name = null;

            this.Members = new List<ElementMember>();
        }

        [XmlAttribute(XmlTags.PropertyElementLibraryName)]
        public string LibraryName { get; set; }

        [XmlAttribute(XmlTags.PropertyElementTypeName)]
        public string TypeName { get; set; }

        [XmlAttribute(XmlTags.PropertyElementName)]
        public string Name { get; set; }

        [XmlArrayItem(XmlTags.PropertyElementMemberItem, typeof(ElementMember))]
        [XmlArray(XmlTags.PropertyElementMemberList)]
        public List<ElementMember> Members { get; set; }
    }
}
