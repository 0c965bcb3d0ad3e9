/*
 * Describes one designer in the report by its library, type, name and file path attributes, plus
 * the controls listed in it. The parameterless constructor starts Controls empty, so a designer
 * element without a controls list still gives a list that GetElementControl can loop over.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace ExtractedDesignInfoFeeder.Model.PropertyValuesReport
{
    public class ElementDesigner
    {
        private ElementDesigner()
        {
            this.LibraryName = null;
            this.TypeName = null;
            this.Name = null;
            this.FilePath = null;

            this.Controls = new List<ElementControl>();
        }

        [XmlAttribute(XmlTags.DesignerElementLibraryName)]
        public string LibraryName { get; set; }

        [XmlAttribute(XmlTags.DesignerElementTypeName)]
        public string TypeName { get; set; }

        [XmlAttribute(XmlTags.DesignerElementName)]
        public string Name { get; set; }

        [XmlAttribute(XmlTags.DesignerElementFilePath)]
        public string FilePath { get; set; }


        [XmlArrayItem(XmlTags.DesignerElementControlItem, typeof(ElementControl))]
        [XmlArray(XmlTags.DesignerElementControlList)]
        public List<ElementControl> Controls { get; set; }
    }
}
