using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml;

namespace HelpersXML
{
    /// <summary>
    /// Reads the helpers catalogue: the support (upgrade helper) projects, with their path,
    /// project GUID, binary file and project references, and the helper classes each holds, by
    /// the short name the upgrade rules ask for.
    /// </summary>
    public class HelpersXMLManager
    {
        /// <summary>Name of the catalogue shipped beside this assembly.</summary>
        public const string DefaultFileName = "HelpersXML.xml";

        private readonly StringBuilder log = new StringBuilder();

        public Dictionary<string, ClassInfo> Classes { get; private set; }

        public Dictionary<string, ProjectInfo> Projects { get; private set; }

        /// <summary>False when the catalogue could not be read.</summary>
        public bool isOK { get; private set; }

        /// <summary>What happened while reading the catalogue.</summary>
        public string Log
        {
            get { return log.ToString(); }
        }

        /// <summary>
        /// Reads the catalogue at <paramref name="fileName"/>, or the one beside this assembly
        /// when it is null.
        /// </summary>
        public HelpersXMLManager(string fileName)
        {
            Classes = new Dictionary<string, ClassInfo>();
            Projects = new Dictionary<string, ProjectInfo>();
            if (fileName == null)
                fileName = Path.Combine(Path.GetDirectoryName(new Uri(typeof(HelpersXMLManager).Assembly.CodeBase).LocalPath), DefaultFileName);
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.Load(fileName);
                foreach (XmlElement prj in doc.SelectNodes("/Helpers/Project"))
                {
                    ProjectInfo info = new ProjectInfo
                    {
                        Id = prj.GetAttribute("Id"),
                        Path = prj.GetAttribute("Path"),
                        Guid = prj.GetAttribute("Guid"),
                        BinaryFile = prj.GetAttribute("BinaryFile")
                    };
                    foreach (XmlElement reference in prj.SelectNodes("Reference"))
                        info.References.Add(reference.InnerText.Trim());
                    if (Projects.ContainsKey(info.Id))
                        log.AppendLine("Duplicated project " + info.Id + " ignored.");
                    else
                        Projects.Add(info.Id, info);

                    foreach (XmlElement cls in prj.SelectNodes("Class"))
                    {
                        string name = cls.GetAttribute("Name");
                        if (Classes.ContainsKey(name))
                        {
                            log.AppendLine("Duplicated class " + name + " in " + info.Id + " ignored.");
                            continue;
                        }
                        Classes.Add(name, new ClassInfo { Name = name, FullName = cls.GetAttribute("FullName"), Project = info.Id });
                    }
                }
                log.AppendLine(string.Format("{0} projects and {1} classes read from {2}.", Projects.Count, Classes.Count, fileName));
                isOK = true;
            }
            catch (Exception e)
            {
                log.AppendLine("Error reading " + fileName + ": " + e.Message);
                isOK = false;
            }
        }
    }

    /// <summary>A helper class: its full name and the id of the project that holds it.</summary>
    public class ClassInfo
    {
        public string Name { get; set; }
        public string FullName { get; set; }
        public string Project { get; set; }
    }

    /// <summary>A support project: where it is, its project GUID, its binary and the projects it references.</summary>
    public class ProjectInfo
    {
        public ProjectInfo()
        {
            References = new List<string>();
        }

        public string Id { get; set; }
        public string Path { get; set; }
        public string Guid { get; set; }
        public string BinaryFile { get; set; }
        public List<string> References { get; set; }
    }
}
