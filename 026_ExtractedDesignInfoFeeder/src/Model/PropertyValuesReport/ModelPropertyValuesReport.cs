/*
 * Root of the properties values report XML, holding the project name and file path attributes and
 * the list of designers. The parameterless constructor is the one XmlSerializer uses and sets
 * Designers to an empty list. The other constructor fills both attributes directly.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace ExtractedDesignInfoFeeder.Model.PropertyValuesReport
{
    [XmlRoot(XmlTags.Root)]
    public class ModelPropertyValuesReport
    {
        private ModelPropertyValuesReport(string projectName, string projectFilePath)
        {
            this.ProjectName = projectName;
            this.ProjectFilePath = projectFilePath;

            this.Designers = new List<ElementDesigner>();
        }

        private ModelPropertyValuesReport()
        {
            this.ProjectName = null;
            this.ProjectFilePath = null;

            this.Designers = new List<ElementDesigner>();
        }


        [XmlAttribute(XmlTags.RootProjectName)]
        public string ProjectName { get; set; }

        [XmlAttribute(XmlTags.RootProjectFilePath)]
        public string ProjectFilePath { get; set; }


        [XmlArrayItem(XmlTags.RootDesignerItem, typeof(ElementDesigner))]
        [XmlArray(XmlTags.RootDesignerList)]
        public List<ElementDesigner> Designers { get; set; }
    }
}
