using System.Collections.Generic;
using System.IO;
using System.Xml;

namespace Zenletia.UpgradeOptions
{
    /// <summary>
    /// Reads and writes the upgrade-option files: the feature catalogue (Features.xml) and the
    /// option files (&lt;Name&gt;.option), which name the features an option turns on.
    /// </summary>
    public class XMLReader
    {
        public const string UpgradeOptionsExt = ".option";
        public const string FeaturesFileName = "Features.xml";

        /// <summary>
        /// The packages and features of the catalogue, in file order. Each element gives its
        /// attributes (ID; Type = Maps | Rules for a &lt;Package&gt;, Feature for a &lt;Feature&gt;;
        /// Binary = file names separated by ';'; RemoveReference; Activates = package IDs separated
        /// by ';'; ...) and its &lt;Library GUID Name/&gt;, &lt;AlternativeDocumentation
        /// Description/&gt; and &lt;AltCodeSamples&gt;&lt;AltCodeSample type&gt;text&lt;/AltCodeSample&gt;&lt;/AltCodeSamples&gt;.
        /// </summary>
        public static List<MigrationOption> ReadFeatures(string fileName)
        {
            List<MigrationOption> features = new List<MigrationOption>();
            XmlDocument doc = new XmlDocument();
            doc.Load(fileName);
            foreach (XmlElement element in doc.SelectNodes("/Features/Package | /Features/Feature"))
                features.Add(ReadFeature(element));
            return features;
        }

        public static MigrationOption ReadFeature(XmlElement element)
        {
            MigrationOption option = new MigrationOption();
            List<object> values = new List<object>();
            foreach (XmlAttribute attribute in element.Attributes)
            {
                option.Properties.Columns.Add(attribute.Name, typeof(string));
                values.Add(attribute.Value);
            }
            option.Properties.AddRow(values.ToArray());
            foreach (XmlElement library in element.SelectNodes("Library"))
                option.Library.AddRow(library.GetAttribute("GUID"), library.GetAttribute("Name"));
            foreach (XmlElement doc in element.SelectNodes("AlternativeDocumentation"))
                option.AlternativeDocumentation.AddRow(doc.GetAttribute("Description"));
            int id = 0;
            foreach (XmlElement samples in element.SelectNodes("AltCodeSamples"))
            {
                option.AltCodeSamples.AddRow(id.ToString());
                foreach (XmlElement sample in samples.SelectNodes("AltCodeSample"))
                    option.AltCodeSample.AddRow(sample.GetAttribute("type"), sample.InnerText, id.ToString());
                id++;
            }
            return option;
        }

        /// <summary>The option name (Name attribute, else the file name) and the features it turns on.</summary>
        public static List<string> ReadOption(string fileName, out string name)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(fileName);
            XmlElement root = doc.DocumentElement;
            name = root.GetAttribute("Name");
            if (string.IsNullOrEmpty(name))
                name = Path.GetFileNameWithoutExtension(fileName);
            List<string> active = new List<string>();
            foreach (XmlElement feature in root.SelectNodes("Feature"))
                active.Add(feature.GetAttribute("ID"));
            return active;
        }

        public static void WriteOption(string fileName, string name, IEnumerable<string> active)
        {
            string dir = Path.GetDirectoryName(fileName);
            if (!Directory.Exists(dir))
                Directory.CreateDirectory(dir);
            XmlWriterSettings settings = new XmlWriterSettings { Indent = true };
            using (XmlWriter writer = XmlWriter.Create(fileName, settings))
            {
                writer.WriteStartElement("UpgradeOption");
                writer.WriteAttributeString("Name", name);
                foreach (string id in active)
                {
                    writer.WriteStartElement("Feature");
                    writer.WriteAttributeString("ID", id);
                    writer.WriteEndElement();
                }
                writer.WriteEndElement();
            }
        }
    }
}
