using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Security.Principal;
using HelpersXML;
using Ionic.Zip;

namespace Zenletia.VBUpgrade
{
    /// <summary>
    /// Shared helpers of the product: paths of the installed product and of the all-users data
    /// folder, relative and absolute paths, support (helper) project references, state shared
    /// with the translation engine, and small checks used by the command line and the GUI.
    /// </summary>
    public partial class Utils
    {
        /// <summary>Windows forbids these characters in file and solution names.</summary>
        private static readonly char[] invalidNameChars = { '"', '<', '>', '|', ':', '*', '?', '\\', '/' };

        /// <summary>Files the product loads by name from its folder.</summary>
        private static readonly string[] essentialFiles = { "VBUpgrade.Engine.dll", "VBUpgrade.Utils.dll", "Zenletia.Kablok.Runtime.dll", "Typer.dll", "TyperCorrector.dll", "Preprocess.dll", Path.Combine("Maps", "ASPMappings.dll") };

        /// <summary>Assemblies holding the COM classes the native engine creates.</summary>
        private static readonly string[] comServers = { "VBUpgrade.Engine.dll", "VBUpgrade.Utils.dll" };

        private static string currentFileName = "";
        private static Dictionary<string, string> supportReferences = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        /// <summary>Set by the design-info feeder while it builds the text of an element upgraded to ActiveX.</summary>
        public static bool CurrentElementIsToActivex { get; set; }

        /// <summary>Folder of the extractor files of the project being upgraded.</summary>
        public static string ExtractorFilesDir { get; set; }

        /// <summary>Folder of the extractor reports of the project being upgraded.</summary>
        public static string ExtractorReportDir { get; set; }

        /// <summary>Folder of the temporary support code written during an upgrade.</summary>
        public static string TempSupportCodePath
        {
            get { return Path.Combine(Path.GetTempPath(), "VBUCSupportCode"); }
        }

        /// <summary>
        /// Writes an engine log message; the level is the engine's (1001 error, 1002 warning,
        /// 1004 detail).
        /// </summary>
        public static void LogMessage(string msg, int level)
        {
            Trace.WriteLine(string.Format("[{0}] {1}", level, msg));
        }

        public static void setCurrentFileName(string fileName)
        {
            currentFileName = fileName ?? "";
        }

        /// <summary>The VB6 file the engine is translating.</summary>
        public static string getCurrentFileName()
        {
            return currentFileName;
        }

        public static bool IsGuestUser()
        {
            try
            {
                return WindowsIdentity.GetCurrent().IsGuest;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public static string GetUserName()
        {
            return Environment.UserName;
        }

        /// <summary>True when another instance of the command line or the GUI is running.</summary>
        public static bool UpgradeManagerActive()
        {
            int current = Process.GetCurrentProcess().Id;
            foreach (string name in new[] { "vbucCmd", "VBUC" })
            {
                foreach (Process p in Process.GetProcessesByName(name))
                {
                    if (p.Id != current)
                        return true;
                }
            }
            return false;
        }

        public static bool InvalidChar(char c)
        {
            return c < ' ' || invalidNameChars.Contains(c);
        }

        public static string GetVersionTag()
        {
            Assembly asm = typeof(Utils).Assembly;
            var info = (AssemblyInformationalVersionAttribute)Attribute.GetCustomAttribute(asm, typeof(AssemblyInformationalVersionAttribute));
            return info != null ? info.InformationalVersion : asm.GetName().Version.ToString();
        }

        public static void RemoveTempSupportCode()
        {
            if (Directory.Exists(TempSupportCodePath))
                Directory.Delete(TempSupportCodePath, true);
        }

        /// <summary>Folder of the installed product (this assembly's folder).</summary>
        public static string GetMigratorPath()
        {
            return Path.GetDirectoryName(new Uri(typeof(Utils).Assembly.CodeBase).LocalPath);
        }

        /// <summary>Full path of the ASP upgrade engine in the product folder; empty when it is not installed.</summary>
        public static string AspInstallPath()
        {
            string path = Path.Combine(GetMigratorPath(), "AspUpgradeEngine.dll");
            return File.Exists(path) ? path : "";
        }

        /// <summary>
        /// The all-users data folder of the product (licence, upgrade options, custom maps),
        /// ending in a separator.
        /// </summary>
        public static string GetAllUsersVbucAppDataPath()
        {
            return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "VBUC") + Path.DirectorySeparatorChar;
        }

        /// <summary>
        /// Path of <paramref name="path"/> relative to the folder of <paramref name="baseFile"/>
        /// (the base itself when it ends in a separator or is a folder). A path on another root,
        /// or a relative one, is returned unchanged.
        /// </summary>
        public static string BuildRelativePath(string baseFile, string path)
        {
            if (string.IsNullOrEmpty(baseFile) || string.IsNullOrEmpty(path) || !Path.IsPathRooted(path))
                return path;
            string baseDir = BaseFolder(baseFile);
            Uri baseUri = new Uri(baseDir.EndsWith(Sep) ? baseDir : baseDir + Sep);
            Uri target = new Uri(Normalize(path));
            if (baseUri.Scheme != target.Scheme || !string.Equals(baseUri.Host, target.Host, StringComparison.OrdinalIgnoreCase))
                return path;
            Uri rel = baseUri.MakeRelativeUri(target);
            if (rel.IsAbsoluteUri)
                return path;
            return Uri.UnescapeDataString(rel.ToString()).Replace('/', Path.DirectorySeparatorChar);
        }

        /// <summary>
        /// Resolves <paramref name="rel"/> against the folder of <paramref name="baseFile"/>; a
        /// rooted path is only normalised.
        /// </summary>
        public static string BuildAbsolutePath(string baseFile, string rel)
        {
            if (string.IsNullOrEmpty(rel))
                return rel;
            string p = Normalize(rel);
            if (Path.IsPathRooted(p))
                return Path.GetFullPath(p);
            if (string.IsNullOrEmpty(baseFile))
                return Path.GetFullPath(p);
            return Path.GetFullPath(Path.Combine(BaseFolder(baseFile), p));
        }

        /// <summary>
        /// Splits a registered type-library path such as "C:\Windows\System32\x.dll\2" into the
        /// file path and its resource index (returned in <paramref name="bitness"/>), and drops
        /// surrounding quotes and blanks.
        /// </summary>
        public static string FixFileNamePath(string path, out string bitness)
        {
            bitness = string.Empty;
            if (string.IsNullOrEmpty(path))
                return path ?? string.Empty;
            string p = path.Trim().Trim('"').Trim();
            int slash = p.LastIndexOfAny(new[] { '\\', '/' });
            if (slash > 0 && slash < p.Length - 1)
            {
                string last = p.Substring(slash + 1);
                string head = p.Substring(0, slash);
                if (last.All(char.IsDigit) && Path.HasExtension(head))
                {
                    bitness = last;
                    p = head;
                }
            }
            return p;
        }

        /// <summary>
        /// For a file under the system folder that a 32-bit install keeps in the 32-bit system
        /// folder instead, returns that path; otherwise an empty string.
        /// </summary>
        public static string FixSystemPaths(string path)
        {
            if (string.IsNullOrEmpty(path))
                return string.Empty;
            string system = Environment.GetFolderPath(Environment.SpecialFolder.System);
            string systemX86 = Environment.GetFolderPath(Environment.SpecialFolder.SystemX86);
            if (string.IsNullOrEmpty(system) || string.IsNullOrEmpty(systemX86) || string.Equals(system, systemX86, StringComparison.OrdinalIgnoreCase))
                return string.Empty;
            string p = Normalize(path);
            if (p.StartsWith(system + Sep, StringComparison.OrdinalIgnoreCase) && !File.Exists(p))
            {
                string other = systemX86 + p.Substring(system.Length);
                if (File.Exists(other))
                    return other;
            }
            return string.Empty;
        }

        /// <summary>
        /// Maps an ExeName32 to the assembly name given for it in AssemblyExeName32Map.csv in the
        /// product folder (header line, then "exename,assembly" rows, compared ignoring case).
        /// </summary>
        public static string GetAssemblyExeName32Map(string exeName)
        {
            string value = exeName;
            string mapFile = Path.Combine(GetMigratorPath(), "AssemblyExeName32Map.csv");
            if (File.Exists(mapFile))
            {
                foreach (string line in File.ReadAllLines(mapFile).Skip(1))
                {
                    string[] fields = line.Split(',');
                    if (fields.Length >= 2 && string.Equals(fields[0].Trim(), exeName, StringComparison.OrdinalIgnoreCase))
                    {
                        value = fields[1].Trim();
                        break;
                    }
                }
            }
            return value;
        }

        public static string GetSimpleFileName(string fileName)
        {
            if (string.IsNullOrEmpty(fileName))
                return fileName;
            return fileName.Substring(fileName.LastIndexOfAny(new[] { '\\', '/' }) + 1);
        }

        /// <summary>
        /// True when the reference names a support project of the helpers catalogue (shipped as
        /// source and added to the upgraded solution) rather than a runtime assembly.
        /// </summary>
        public static bool IsSupportReference(string reference)
        {
            if (string.IsNullOrEmpty(reference))
                return false;
            return Helpers().Projects.ContainsKey(reference);
        }

        /// <summary>
        /// Finds the support projects written under the output folder (project files named after
        /// a project of the helpers catalogue) and keeps them with their project GUIDs.
        /// </summary>
        public static void ReloadSolutionReferences(string slnPath, string outPath)
        {
            supportReferences = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            if (string.IsNullOrEmpty(outPath) || !Directory.Exists(outPath))
                return;
            Dictionary<string, ProjectInfo> projects = Helpers().Projects;
            foreach (string file in Directory.GetFiles(outPath, "*.*proj", SearchOption.AllDirectories))
            {
                string ext = Path.GetExtension(file).ToLowerInvariant();
                string id = Path.GetFileNameWithoutExtension(file);
                if ((ext == ".csproj" || ext == ".vbproj") && projects.ContainsKey(id))
                    supportReferences[file] = projects[id].Guid;
            }
        }

        /// <summary>Support project file → project GUID, as found by the last reload.</summary>
        public static Dictionary<string, string> GetAllSupportReferences()
        {
            return new Dictionary<string, string>(supportReferences, StringComparer.OrdinalIgnoreCase);
        }

        /// <summary>Support project files the upgraded project refers to (those found by the last reload).</summary>
        public static List<string> GetSupportReferences(string vbpPath)
        {
            return supportReferences.Keys.ToList();
        }

        /// <summary>Checks that the files the product loads by name are in its folder.</summary>
        public static void EssentialFilesFound()
        {
            foreach (string file in essentialFiles)
            {
                string path = Path.Combine(GetMigratorPath(), file);
                if (!File.Exists(path))
                    throw new FileNotFoundException("Essential file not found: " + path, path);
            }
        }

        /// <summary>Registers the engine's COM classes of the product folder.</summary>
        public static void SetUp()
        {
            var registration = new RegistrationServices();
            foreach (string file in comServers)
            {
                string path = Path.Combine(GetMigratorPath(), file);
                if (File.Exists(path))
                    registration.RegisterAssembly(Assembly.LoadFrom(path), AssemblyRegistrationFlags.SetCodeBase);
            }
        }

        /// <summary>
        /// Assembly attributes of a custom map assembly: attribute name without "Attribute" →
        /// its first argument, plus "name" and "version".
        /// </summary>
        public static Dictionary<string, string> GetDllMetadata(string dll)
        {
            var result = new Dictionary<string, string>();
            Assembly asm = Assembly.LoadFrom(dll);
            result["name"] = asm.GetName().Name;
            result["version"] = asm.GetName().Version.ToString();
            foreach (CustomAttributeData data in asm.GetCustomAttributesData())
            {
                if (data.ConstructorArguments.Count == 0)
                    continue;
                string key = data.AttributeType.Name;
                if (key.EndsWith("Attribute"))
                    key = key.Substring(0, key.Length - "Attribute".Length);
                result[key] = Convert.ToString(data.ConstructorArguments[0].Value);
            }
            return result;
        }

        /// <summary>
        /// Writes the existing files of the list into a zip under <paramref name="folder"/>, with
        /// the comment given; an existing zip is replaced when <paramref name="overwrite"/> is set.
        /// </summary>
        public static bool CreateZipFile(string zipFile, List<string> files, string folder, string comment, bool overwrite)
        {
            try
            {
                if (File.Exists(zipFile))
                {
                    if (!overwrite)
                        return false;
                    File.Delete(zipFile);
                }
                using (ZipFile zip = new ZipFile())
                {
                    zip.Comment = comment;
                    foreach (string file in files.Distinct())
                    {
                        if (File.Exists(file))
                            zip.AddFile(file, folder);
                    }
                    zip.Save(zipFile);
                }
                return true;
            }
            catch (Exception e)
            {
                LogMessage("Error creating " + zipFile + ": " + e.Message, 1001);
                return false;
            }
        }

        private static HelpersXMLManager helpers;

        private static HelpersXMLManager Helpers()
        {
            if (helpers == null)
                helpers = new HelpersXMLManager(null);
            return helpers;
        }

        private static string Sep
        {
            get { return Path.DirectorySeparatorChar.ToString(); }
        }

        /// <summary>Paths written on Windows use backslashes; they are read with this system's separator.</summary>
        private static string Normalize(string path)
        {
            return Path.DirectorySeparatorChar == '\\' ? path : path.Replace('\\', Path.DirectorySeparatorChar);
        }

        private static string BaseFolder(string baseFile)
        {
            string b = Normalize(baseFile);
            if (b.EndsWith(Sep) || Directory.Exists(b))
                return b.TrimEnd(Path.DirectorySeparatorChar).Length == 0 ? b : b.TrimEnd(Path.DirectorySeparatorChar);
            return Path.GetDirectoryName(b);
        }
    }
}
