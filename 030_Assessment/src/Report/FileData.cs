/*
 * Records a file named in the report, with its location and whether it was found, both written as
 * XML attributes.
 */
using System.Xml.Serialization;

namespace Assessment.Report
{
    [XmlRoot("file")]
    public class FileData : MemberData
    {
        private bool fileFound;
        private string fileLocation;

        public FileData()
        {
            this.fileLocation = string.Empty;
            // A file built by the parameterless constructor, as XmlSerializer builds it, counts as
            // found until a found attribute says otherwise.
            this.fileFound = true;
        }

        public FileData(string name, string location, bool found) : base(name)
        {
            this.fileLocation = string.Empty;
            this.fileFound = true;
            // The arguments overwrite the defaults just set, so a null location stays null.
            this.fileLocation = location;
            this.fileFound = found;
        }

        [XmlAttribute("location")]
        public string Location
        {
            get
            {
                return this.fileLocation;
            }
            set
            {
                this.fileLocation = value;
            }
        }

        [XmlAttribute("found")]
        public bool Found
        {
            get
            {
                return this.fileFound;
            }
            set
            {
                this.fileFound = value;
            }
        }
    }
}
