using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

namespace COMLibraryMetadataXML
{
    /// <summary>
    /// Root of the metadata XML written for a managed COM library: its enums, interfaces and coclasses.
    /// </summary>
    [XmlRoot(XmlTags.Root)]
    public class ModelCOMLibraryMetadata
    {
        public ModelCOMLibraryMetadata()
        {
            // Attributes left null are not written on the root element.
            this.LibraryName = null;
            this.LibraryFilePath = null;
            this.LibraryGUID = null;

            this.Enums = new List<ElementEnum>();
            this.Interfaces = new List<ElementInterface>();
            this.CoClasses = new List<ElementCoclass>();
        }

        [XmlAttribute(XmlTags.RootLibraryName)]
        public string LibraryName { get; set; }

        [XmlAttribute(XmlTags.RootLibraryFilePath)]
        public string LibraryFilePath { get; set; }

        [XmlAttribute(XmlTags.RootLibraryGUID)]
        public string LibraryGUID { get; set; }

        [XmlArrayItem(XmlTags.RootEnumItem, typeof(ElementEnum))]
        [XmlArray(XmlTags.RootEnumList)]
        public List<ElementEnum> Enums { get; set; }

        [XmlArrayItem(XmlTags.RootInterfaceItem, typeof(ElementInterface))]
        [XmlArray(XmlTags.RootInterfaceList)]
        public List<ElementInterface> Interfaces { get; set; }

        [XmlArrayItem(XmlTags.RootCoclassItem, typeof(ElementCoclass))]
        [XmlArray(XmlTags.RootCoclassList)]
        public List<ElementCoclass> CoClasses { get; set; }

        /// <summary>
        /// Serializes the library to the given file, replacing it, in the given encoding.
        /// </summary>
        public void Write(string path, Encoding encoding)
        {
            // XmlSerializer caches the serializer built by this constructor overload, so later
            // Write calls reuse it.
            XmlSerializer serializer = new XmlSerializer(typeof(ModelCOMLibraryMetadata));
            XmlWriterSettings settings = new XmlWriterSettings();
            // The XmlWriter names this encoding in the XML declaration. Encoding.UTF8 also writes
            // a byte order mark.
            settings.Encoding = encoding;
            settings.Indent = true;
            // FileMode.Create empties an existing file first. If serializing throws, the file
            // keeps whatever was written up to then.
            using (FileStream stream = new FileStream(path, FileMode.Create))
            using (XmlWriter writer = XmlWriter.Create(stream, settings))
            {
                // The writer is disposed before the stream, so its buffer is flushed while the
                // stream is still open.
                serializer.Serialize(writer, this);
            }
        }
    }
}
