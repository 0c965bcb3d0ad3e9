/*
 * Holds one ASP file path, serialized as the FilePath attribute of its XML element.
 */
using System.Xml.Serialization;

namespace Zenletia.VBUMKernel.SolutionManagement
{
    public class TASPFile
    {
        private string filePath ="";

        [XmlAttribute]
        public string FilePath
        {
            get { return filePath; }
            set { filePath = value; }
        }
    }
}
