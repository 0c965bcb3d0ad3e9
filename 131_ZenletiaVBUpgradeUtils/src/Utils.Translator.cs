using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.VBUpgrade
{
    /// <summary>
    /// What the translator rules (081) read from the upgrade solution file (the XML whose root is
    /// VBUpgradeSolution, as 117 writes it) and the state they share while a solution is upgraded:
    /// OCX state properties, and closures run one at a time.
    /// </summary>
    public partial class Utils
    {
        private static readonly object syncLock = new object();
        private static string loadedSolutionFile;
        private static XmlDocument solutionXml;
        private static XmlNodeList ppInfoProjects;
        private static int ppInfoIndex;

        /// <summary>Controls recorded for the OCX state generator since the last reset of the generation.</summary>
        private static List<OcxStateElement> ocxStateElements = new List<OcxStateElement>();
        private static OcxStateElement currentOcxStateElement;

        /// <summary>One control for the OCX state generator: its form file, name, ProgID type, OCX and properties.</summary>
        private class OcxStateElement
        {
            public string File;
            public string Name;
            public string Type;
            public string Dll;
            public Dictionary<string, string> Props = new Dictionary<string, string>();
        }

        /// <summary>The folder of the upgrade solution file, ending in a separator; empty when it does not exist.</summary>
        public static string GetUpgradeSolutionPath(string solutionName, string projectPath, string projectName)
        {
            if (string.IsNullOrEmpty(solutionName) || !File.Exists(Normalize(solutionName)))
                return string.Empty;
            return Path.GetDirectoryName(Path.GetFullPath(Normalize(solutionName))) + Sep;
        }

        /// <summary>True when the project's Settings/BinaryProps has Active="True" (exactly).</summary>
        public static bool IsBinaryPropsActive(string solutionName, string projectPath, string projectName)
        {
            XmlNode binaryProps = ProjectNode(solutionName, projectPath)?.SelectSingleNode("Settings/BinaryProps");
            return binaryProps != null && AttributeOf(binaryProps, "Active") == "True";
        }

        /// <summary>
        /// The BinaryProps files of the project, resolved against the solution folder and joined
        /// with commas, as load-vb-user-object-injections-str splits them; empty when there are none.
        /// </summary>
        public static string GetBinaryPropsFilesKablok(string solutionName, string projectPath, string projectName)
        {
            XmlNode project = ProjectNode(solutionName, projectPath);
            if (project == null)
                return string.Empty;
            string folder = GetUpgradeSolutionPath(solutionName, projectPath, projectName);
            return string.Join(",", project.SelectNodes("Settings/BinaryProps/File").Cast<XmlNode>()
                .Select(file => BuildAbsolutePath(folder, AttributeOf(file, "Path"))));
        }

        /// <summary>
        /// The pairs of the solution's UserHint for the feature, as the Kablok text
        /// "(segment (epair "name" "value")...)"; "(segment )" when there are none.
        /// </summary>
        public static string GetUserHints(string solutionName, string projectPath, string projectName, string hintName)
        {
            StringBuilder hints = new StringBuilder("(segment ");
            XmlDocument xml = SolutionXml(solutionName);
            if (xml != null)
            {
                foreach (XmlNode hint in xml.SelectNodes("VBUpgradeSolution/UserHint"))
                {
                    if (AttributeOf(hint, "FeatureName") != hintName)
                        continue;
                    foreach (XmlNode pair in hint.SelectNodes("Pair"))
                        hints.Append("(epair \"").Append(AttributeOf(pair, "Name")).Append("\" \"").Append(AttributeOf(pair, "Value")).Append("\")");
                }
            }
            return hints.Append(')').ToString();
        }

        /// <summary>The PreProcessPath of the solution's first VB project; empty when there is none.</summary>
        public static string FindFirstPPInfoProjectPath(string solName)
        {
            XmlDocument xml = SolutionXml(solName);
            ppInfoProjects = xml == null ? null : xml.SelectNodes("VBUpgradeSolution/VBUpgradeProject");
            ppInfoIndex = 0;
            return FindNextPPInfoProjectPath();
        }

        /// <summary>The PreProcessPath of the next VB project; empty after the last one.</summary>
        public static string FindNextPPInfoProjectPath()
        {
            string path = string.Empty;
            if (ppInfoProjects != null && ppInfoIndex < ppInfoProjects.Count)
                path = AttributeOf(ppInfoProjects[ppInfoIndex], "PreProcessPath");
            ppInfoIndex++;
            return path;
        }

        /// <summary>Forgets the OCX state properties collected for the previous upgrade.</summary>
        public static void ResetOcxStateGeneration()
        {
            ocxStateElements = new List<OcxStateElement>();
            currentOcxStateElement = null;
        }

        /// <summary>Starts the properties of the next control of the file being translated.</summary>
        public static void ResetOcxStateProps()
        {
            currentOcxStateElement = null;
        }

        /// <summary>Saves one OCX state property of the current control (a repeated key keeps the last value).</summary>
        public static void SaveOcxStateProp(string key, string value)
        {
            if (currentOcxStateElement == null)
            {
                currentOcxStateElement = new OcxStateElement { File = getCurrentFileName() };
            }
            currentOcxStateElement.Props[key] = value ?? "";
        }

        /// <summary>
        /// Completes the current control (the one whose properties were saved last) with its name, its
        /// ProgID type, the OCX that type is registered in and its form file (the name the file path
        /// table gives the current file; the current file's name when empty), and starts the next
        /// control. False, and the control is dropped, when the type is registered in no OCX. The source
        /// project directory is not needed for this.
        /// </summary>
        public static bool SaveOcxStateData(string name, string type, string sourceProjectDirectory, string fileName)
        {
            OcxStateElement element = currentOcxStateElement ?? new OcxStateElement { File = getCurrentFileName() };
            currentOcxStateElement = null;
            element.Dll = RegistryUtils.GetServerPathFromProgId(type);
            if (string.IsNullOrEmpty(name) || string.IsNullOrEmpty(element.Dll))
                return false;
            element.Name = name;
            element.Type = type;
            if (!string.IsNullOrEmpty(fileName))
                element.File = fileName;
            ocxStateElements.Add(element);
            return true;
        }

        /// <summary>
        /// Writes the collected controls as props.xml (root/ax name type dll file/prop name value, the
        /// layout the OCX state generator reads) in the OCX state work folder; false when there
        /// was nothing to write or it could not be written.
        /// </summary>
        public static bool GenerateOcxStates()
        {
            if (ocxStateElements.Count == 0)
                return false;
            try
            {
                Directory.CreateDirectory(OcxStatesPath);
                XmlDocument doc = new XmlDocument();
                XmlElement root = doc.CreateElement("root");
                doc.AppendChild(root);
                foreach (OcxStateElement element in ocxStateElements)
                {
                    XmlElement ax = doc.CreateElement("ax");
                    ax.SetAttribute("name", element.Name);
                    ax.SetAttribute("type", element.Type);
                    ax.SetAttribute("dll", element.Dll);
                    ax.SetAttribute("file", Path.GetFileNameWithoutExtension(element.File ?? ""));
                    foreach (KeyValuePair<string, string> prop in element.Props)
                    {
                        XmlElement p = doc.CreateElement("prop");
                        p.SetAttribute("name", prop.Key);
                        p.SetAttribute("value", prop.Value);
                        ax.AppendChild(p);
                    }
                    root.AppendChild(ax);
                }
                doc.Save(Path.Combine(OcxStatesPath, "props.xml"));
                return true;
            }
            catch (Exception e)
            {
                LogMessage("Error generating OcxStates: " + e.Message, 1001);
                return false;
            }
        }

        /// <summary>Folder where the OCX state properties are written for the generator.</summary>
        public static string OcxStatesPath
        {
            get { return Path.Combine(Path.GetTempPath(), "VBUCOcxStates"); }
        }

        /// <summary>A saved .pv file gets Windows line endings, as the VB files it stands for.</summary>
        public static void PrepareFile(string fileName)
        {
            if (string.IsNullOrEmpty(fileName) || !File.Exists(Normalize(fileName)))
                return;
            string path = Normalize(fileName);
            File.WriteAllText(path, string.Join("\r\n", ReadLines(path)), Encoding.Default);
        }

        /// <summary>Drops trailing blanks of each line and runs of blank lines; Windows line endings.</summary>
        public static void PrettyPrintFile(string fileName)
        {
            if (string.IsNullOrEmpty(fileName) || !File.Exists(Normalize(fileName)))
                return;
            string path = Normalize(fileName);
            List<string> lines = new List<string>();
            foreach (string line in ReadLines(path).Select(l => l.TrimEnd()))
            {
                if (line.Length == 0 && (lines.Count == 0 || lines[lines.Count - 1].Length == 0))
                    continue;
                lines.Add(line);
            }
            File.WriteAllText(path, string.Join("\r\n", lines), Encoding.Default);
        }

        /// <summary>Applies a Kablok closure to no arguments and forces all its solutions, one caller at a time.</summary>
        public static void ExecuteSynchronized(Sexp closure)
        {
            lock (syncLock)
            {
                closure.apply(Compound.nil, null, Globals.actualglobals).forceAllSolutions();
            }
        }

        private static string[] ReadLines(string path)
        {
            return File.ReadAllText(path, Encoding.Default).Replace("\r\n", "\n").Split('\n');
        }

        /// <summary>The solution file, loaded once for as long as the same file is asked for.</summary>
        private static XmlDocument SolutionXml(string solutionName)
        {
            if (string.IsNullOrEmpty(solutionName) || !File.Exists(Normalize(solutionName)))
                return null;
            string file = Path.GetFullPath(Normalize(solutionName));
            if (file != loadedSolutionFile)
            {
                XmlDocument xml = new XmlDocument();
                xml.XmlResolver = null;
                xml.Load(file);
                solutionXml = xml;
                loadedSolutionFile = file;
            }
            return solutionXml;
        }

        /// <summary>
        /// The VBUpgradeProject whose Path is the project path relative to the solution folder,
        /// else the ASPUpgradeProject named after the project file.
        /// </summary>
        private static XmlNode ProjectNode(string solutionName, string projectPath)
        {
            XmlDocument xml = SolutionXml(solutionName);
            if (xml == null || projectPath == null)
                return null;
            string relative = Normalize(projectPath).Replace(Path.GetDirectoryName(loadedSolutionFile) + Sep, "");
            foreach (XmlNode project in xml.SelectNodes("VBUpgradeSolution/VBUpgradeProject"))
            {
                if (Normalize(AttributeOf(project, "Path")) == relative)
                    return project;
            }
            string name = Path.GetFileNameWithoutExtension(Normalize(projectPath));
            return xml.SelectNodes("VBUpgradeSolution/ASPUpgradeProject").Cast<XmlNode>().FirstOrDefault(p => AttributeOf(p, "Name") == name);
        }

        private static string AttributeOf(XmlNode node, string name)
        {
            XmlAttribute attribute = node.Attributes[name];
            return attribute == null ? "" : attribute.Value;
        }
    }
}
