/*
 * Extends SupportedFileData with the controls on a form. Both constructors create an empty
 * ControlDataCollection, so controls are added through Controls.
 */
using System.Xml.Serialization;

namespace Assessment.Report
{
    [XmlRoot("form")]
    public class FormData : SupportedFileData
    {
        private ControlDataCollection fileControls;

        public FormData()
        {
            this.fileControls = new ControlDataCollection();
        }

        public FormData(string name, string location, bool found) : base(name, location, found)
        {
            this.fileControls = new ControlDataCollection();
        }

        /// <summary>
        /// Serialized as a controls element containing one control element per item.
        /// </summary>
        [XmlArray("controls")]
        [XmlArrayItem(typeof(ControlData), ElementName = "control")]
        public ControlDataCollection Controls
        {
            get
            {
                return this.fileControls;
            }
            set
            {
                this.fileControls = value;
            }
        }
    }
}
