// Stand-in for MigrationFacility of the Project2015To2017.Migrate2019.Library package (not that library):
// it reads every legacy project of the given solutions or project files, applies the transformations in
// order and writes each back as an SDK-style project file.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using Microsoft.Extensions.Logging;
using Project2015To2017.Analysis;
using Project2015To2017.Definition;
using Project2015To2017.Transforms;
using Project2015To2017.Writing;

namespace Project2015To2017.Migrate2019.Library
{
    public class MigrationFacility
    {
        static readonly Regex SolutionProjectLine = new Regex(@"^Project\(""[^""]*""\)\s*=\s*""[^""]*""\s*,\s*""([^""]*\.(csproj|vbproj))""", RegexOptions.Multiline);

        private readonly ILogger logger;

        public MigrationFacility(ILogger logger)
        {
            this.logger = logger;
        }

        public void ExecuteMigrate(IReadOnlyCollection<string> items, ITransformationSet transformationSet, ConversionOptions conversionOptions, ProjectWriteOptions writeOptions, AnalysisOptions analysisOptions)
        {
            IReadOnlyCollection<ITransformation> transformations = transformationSet.Transformations(logger, conversionOptions);
            foreach (string projectFile in items.SelectMany(ProjectFiles))
            {
                Project project = Read(projectFile);
                if (project == null)
                    continue;
                if (!conversionOptions.ForceOnUnsupportedProjects && project.PropertyGroups.Any(g => g.Element(project.XmlNamespace + "ProjectTypeGuids") != null))
                {
                    logger.LogWarning("Skipping {0}: its project type is not supported", projectFile);
                    continue;
                }
                foreach (ITransformation transformation in transformations)
                    transformation.Transform(project);
                Write(project, writeOptions);
                logger.LogInformation("Converted {0}", projectFile);
            }
        }

        private static IEnumerable<string> ProjectFiles(string item)
        {
            if (!string.Equals(Path.GetExtension(item), ".sln", StringComparison.OrdinalIgnoreCase))
                return new[] { item };
            string directory = Path.GetDirectoryName(Path.GetFullPath(item));
            return SolutionProjectLine.Matches(File.ReadAllText(item)).Cast<Match>()
                .Select(m => Path.Combine(directory, m.Groups[1].Value.Replace('\\', Path.DirectorySeparatorChar)))
                .ToList();
        }

        /// <summary>
        /// Null for an SDK-style project, which needs no migration.
        /// </summary>
        private Project Read(string projectFile)
        {
            XDocument document = XDocument.Load(projectFile);
            XElement root = document.Root;
            if (root.Attribute("Sdk") != null)
            {
                logger.LogInformation("{0} is already an SDK-style project", projectFile);
                return null;
            }
            XNamespace ns = root.Name.Namespace;
            Project project = new Project();
            project.FilePath = new FileInfo(projectFile);
            project.ProjectDocument = document;
            project.XmlNamespace = ns;
            project.PropertyGroups = root.Elements(ns + "PropertyGroup").ToList();
            project.ItemGroups = root.Elements(ns + "ItemGroup").ToList();
            project.Imports = root.Elements(ns + "Import").ToList();

            string version = project.PropertyGroups.Select(g => (string)g.Element(ns + "TargetFrameworkVersion")).FirstOrDefault(v => v != null);
            project.TargetFrameworks = version == null ? new List<string>() : new List<string> { "net" + version.TrimStart('v').Replace(".", "") };

            project.AssemblyReferences = project.ItemGroups.Elements(ns + "Reference").Select(e => new AssemblyReference
            {
                Include = ((string)e.Attribute("Include")).Split(',')[0].Trim(),
                HintPath = (string)e.Element(ns + "HintPath"),
                DefinitionElement = e
            }).ToList();
            project.PackageReferences = project.ItemGroups.Elements(ns + "PackageReference").Select(e => new PackageReference
            {
                Id = (string)e.Attribute("Include"),
                Version = (string)e.Attribute("Version") ?? (string)e.Element(ns + "Version"),
                DefinitionElement = e
            }).ToList();
            return project;
        }

        private static void Write(Project project, ProjectWriteOptions writeOptions)
        {
            XNamespace ns = project.XmlNamespace;
            XElement root = project.ProjectDocument.Root;

            foreach (XElement import in root.Elements(ns + "Import").Where(i => !project.Imports.Contains(i)).ToList())
                import.Remove();
            foreach (XElement group in project.ItemGroups.Where(g => g.Parent == null))
                root.Add(group);

            XElement newItems = new XElement(ns + "ItemGroup");
            foreach (AssemblyReference reference in project.AssemblyReferences.Where(r => r.DefinitionElement == null || r.DefinitionElement.Parent == null))
                newItems.Add(new XElement(ns + "Reference", new XAttribute("Include", reference.Include),
                    reference.HintPath == null ? null : new XElement(ns + "HintPath", reference.HintPath)));
            foreach (PackageReference package in project.PackageReferences.Where(p => p.DefinitionElement == null || p.DefinitionElement.Parent == null))
                newItems.Add(new XElement(ns + "PackageReference", new XAttribute("Include", package.Id), new XAttribute("Version", package.Version)));
            if (newItems.HasElements)
                root.Add(newItems);

            foreach (XElement group in root.Elements().Where(g => (g.Name.LocalName == "ItemGroup" || g.Name.LocalName == "PropertyGroup") && !g.HasElements).ToList())
                group.Remove();

            // SDK-style files carry no MSBuild namespace and no tools version.
            foreach (XElement element in root.DescendantsAndSelf())
                element.Name = element.Name.LocalName;
            root.Attributes().Where(a => a.IsNamespaceDeclaration || a.Name == "ToolsVersion" || a.Name == "DefaultTargets").Remove();
            root.SetAttributeValue("Sdk", project.ProjectSdk);

            string path = project.FilePath.FullName;
            if (writeOptions.MakeBackups)
                File.Copy(path, path + ".old", true);
            new XDocument(root).Save(path);
        }
    }
}
