// Stand-in for the project model of the Project2015To2017.Migrate2019.Library package (not that library):
// a legacy project file read into the members ProjectFiles_Updater's transformations use.
using System.Collections.Generic;
using System.IO;
using System.Xml.Linq;

namespace Project2015To2017.Definition
{
    public class Project
    {
        public FileInfo FilePath { get; set; }
        public XDocument ProjectDocument { get; set; }
        public XNamespace XmlNamespace { get; set; }
        public string ProjectName { get { return Path.GetFileNameWithoutExtension(FilePath.Name); } }

        /// <summary>
        /// The Sdk attribute written on the converted project's root.
        /// </summary>
        public string ProjectSdk { get; set; }
        public IReadOnlyList<string> TargetFrameworks { get; set; }

        public IReadOnlyList<XElement> PropertyGroups { get; set; }
        /// <summary>
        /// Groups added here that are not yet in the document are appended when the project is written.
        /// </summary>
        public List<XElement> ItemGroups { get; set; }
        /// <summary>
        /// Imports of the document that are missing from this list are dropped when the project is written.
        /// </summary>
        public IReadOnlyList<XElement> Imports { get; set; }

        /// <summary>
        /// References without a definition element in the document are written as new items.
        /// </summary>
        public IReadOnlyList<AssemblyReference> AssemblyReferences { get; set; }
        public IReadOnlyList<PackageReference> PackageReferences { get; set; }
    }

    public class AssemblyReference
    {
        public string Include { get; set; }
        public string HintPath { get; set; }
        public XElement DefinitionElement { get; set; }
    }

    public class PackageReference
    {
        public string Id { get; set; }
        public string Version { get; set; }
        internal XElement DefinitionElement { get; set; }
    }
}
