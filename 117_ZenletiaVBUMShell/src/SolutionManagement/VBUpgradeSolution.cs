/*
 * Extends VBSolution with the upgrade run: it loads the solution XML with the upgrade project
 * types, writes MSBuild shared-project files for shared, solution-level and global-interface code,
 * writes per-project and main .sln files, and runs the post-migration actions.
 * GenerateSolutionProjectFile and GenerateGlobalInterfacesProjectFile read the temporary folders
 * made by CreateSolutionTmpDir and CreateGlobalInterfacesTmpDir, and set flags that
 * GenerateSlnFiles reads later. WriteSharedProject writes each shared project in one pass, and its
 * reference writers share addedRefs so that entries from references.txt already written are
 * skipped. The class also collects assessment data and crash messages, and stores help-file paths
 * in user hints with their backslashes doubled.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Diagnostics;
using System.IO;
using System.ComponentModel;
using System.Xml;
using System.Reflection;
using System.Xml.Serialization;
using Zenletia.VBUpgrade;
using Zenletia.VBUMKernel.SolutionManagement;
using System.Data; 
using Zenletia.VBUMKernel.Interfaces;
using Assessment.Report;
using Zenletia.VBUMKernel.SolutionBackwardCompatibility;
using System.Windows.Forms;


namespace Zenletia.VBUMShell.SolutionManagement
{
    /// <summary>
    /// A solution whose projects deserialize as DRARIFENUpgradeProject or TASPUpgradeProject (see
    /// GetVBProject, GetASPProject and GetXmlSerializerUpgradeSolution), with the generation and
    /// reporting steps of an upgrade run.
    /// </summary>
    public class VBUpgradeSolution : VBSolution
    {
        /// <summary>
        /// Created by the two-argument constructor, or lazily by the Notifier getter when the
        /// parameterless constructor used during deserialization left it null.
        /// </summary>
        private StatusNotifier notifier = null;

        /// <summary>
        /// Kept in memory only; XmlIgnore leaves it out of the saved solution file.
        /// </summary>
        [XmlIgnore]
        public BindingList<SourceFileBasic> SelectedSourceFiles
        {
            get { return selectedSourceFiles; }
            set { selectedSourceFiles = value;}
        }

        [XmlIgnore]
        public AssessmentManager AssessmentManager
        {
            get { return assessmentManager; }
            set { assessmentManager = value; }
        }

        [XmlIgnore]
        public ErrorManager ErrorManager
        {
            get { return this.errorManager; }
            set { this.errorManager = value; }
        }

        /// <summary>
        /// One assessment collector per solution; InitAssessment resets it through Init before
        /// projects and libraries are added.
        /// </summary>
        private AssessmentManager assessmentManager = new AssessmentManager();
        /// <summary>
        /// Reused for every .sln written; SetGeneralParameters is called before each
        /// GenerateSolutionFile so that no parameters carry over from an earlier call.
        /// </summary>
        private GenerateSLN solutionGenerator = new GenerateSLN();
        /// <summary>
        /// Serialized through the UserHints property; LoadUserHints reads it after load and
        /// AddOrReplaceHelpUserHint rebuilds its HelpFile entry.
        /// </summary>
        private List<UserHint> userHints = new List<UserHint>();
        private ErrorManager errorManager = new ErrorManager();
        /// <summary>
        /// Bound list of source files held for the current session; XmlIgnore on its property keeps
        /// it out of the file.
        /// </summary>
        private BindingList<SourceFileBasic> selectedSourceFiles = new BindingList<SourceFileBasic>();


        /// <summary>
        /// Lazy getter: it never returns null, because a solution built by the parameterless
        /// constructor gets its notifier on first access.
        /// </summary>
        [XmlIgnore]
        public StatusNotifier Notifier
        {
            get 
            {
                if (notifier == null)
                    notifier = new StatusNotifier(this);

                return notifier; 
            }
        }

        /// <summary>
        /// The solution is run for assessment only; the upgrade command then skips its line checks.
        /// Nothing in the product sets it.
        /// </summary>
        [XmlIgnore]
        public bool AssessmentMode { get; set; }

        /// <summary>
        /// XmlElement on a list makes each hint a repeated UserHint element directly under the
        /// solution element, with no wrapping collection element.
        /// </summary>
        [XmlElement("UserHint")]
        public List<UserHint> UserHints
        {
            get { return userHints; }
            set { userHints = value; }
        }

        /// <summary>
        /// Example: SourcePath "C:\Src" and Name "Billing" give "C:\Src\Billing.VBCSln". The
        /// reference-reload calls below pass this path.
        /// </summary>
        [XmlIgnore]
        public string SolutionPath
        {
            get { return Path.Combine(SourcePath, Name + ".VBCSln"); }
        }

        /// <summary>
        /// The actions run in this order in ExecutePostMigrationSteps. They are shared
        /// DefaultInstance objects, so the Enabled flags set by EnableDisablePostMigrationActions
        /// affect every solution in the process.
        /// </summary>
        private List<PostMigrationAction> postMigrationsActions = new List<PostMigrationAction>
        {
            NewDotNETFilesRenamer.DefaultInstance,
            HelpersProjectsModification.DefaultInstance,
            ProjectFilesUpdater.DefaultInstance,
            Extensibility_Post_Migration_Executer.DefaultInstance,
            MigrationSummaryGenerator.DefaultInstance,
        };      

        /// <summary>
        /// Reference names already written into a shared project. writeMandatoryRefs fills it and
        /// writeProjectReferences reads it to skip duplicates. Nothing shown clears it, so it grows
        /// across all shared projects written by this instance.
        /// </summary>
        private List<string> addedRefs = new List<string>();

        /// <summary>
        /// Crash text that has no project to attach to. UpgradeHasCrashed tests only this builder,
        /// so fatal errors routed to errorManager do not set it.
        /// </summary>
        private StringBuilder crashMessages = new StringBuilder();
        /// <summary>
        /// Used as a set of full paths of files that took part in a crash; the int value is always
        /// 0 and is never read.
        /// </summary>
        private Dictionary<string, int> crashFiles = new Dictionary<string,int>();

        #region Additional Directories
        /// <summary>
        /// Path for the temporary directory of the solution
        /// </summary>
        private string solutionTempDir = string.Empty;
        /// <summary>
        /// Path for the temporary directory containing all the GlobalInterfaces files
        /// </summary>
        private string globalInterfacesTempDir = string.Empty;

        #endregion Additional Directories

        /// <summary>
        /// Result is true for the Win32Windows platform, for Win32NT with a major version below 6,
        /// or for any version 6.0. Examples: 5.1 on Win32NT gives true, 6.0 gives true, 6.1 and
        /// 10.0 give false.
        /// </summary>
        public static bool IsWindowsVistaOrPrevious()
        {
            OperatingSystem os = Environment.OSVersion;

            //Windows 2000 => Win32NT	       5.0	     Win2K         Windows
            //Windows XP => Win32NT	           5.1	     WinXP         Windows

            //Windows Server 2003 => Win32NT   5.2	     Win2003       Windows
            //Windows Vista => Win32NT	       6.0	     WinVista      Windows
            //Windows Server 2008 => Win32NT   6.0	     Win2008       Windows

            //Windows 7 => Win32NT	           6.1	     WinSeven      Windows
            //Windows Server 2008 R2 => Win32NT 6.1	  Win2008R2     Windows 
            //Windows 8 => Win32NT	           6.2	     WinEight      Windows
            //Windows 8.1 => Win32NT	       6.3	     WinEightOne   Windows

            //Windows 10 => Win32NT	          10.0	     WinTen        Windows

            return
                os.Platform == PlatformID.Win32Windows ||    // Win9x
                (os.Platform == PlatformID.Win32NT &&        // NT 
                os.Version.Major < 6 || ((os.Version.Major == 6) && (os.Version.Minor == 0)));        //  - Windows XP - Windows 2003 Server - Windows Vista
        }
        /// <summary>
        /// Parameterless constructor for XmlSerializer, which needs one to build the object during
        /// LoadFile. The notifier is left to the lazy Notifier getter.
        /// </summary>
        public VBUpgradeSolution()
            :base()
        { }
        public VBUpgradeSolution(string name, string sourcePath)
            :base(name, sourcePath)
        {
            this.notifier = new StatusNotifier(this);
        }
        /// <summary>
        /// Maps the enum to the framework text used in generated project files. Classic frameworks
        /// come back as bare numbers and the newer ones as target-framework monikers. Any other
        /// value returns "", and writeProjectProperties then falls back to 4.5.2.
        /// </summary>
        public static string GetNETFrameworkForProjectFile(DotNETFrameworkVersion frameworkVersion)
        {
            switch (frameworkVersion)
            {
                case DotNETFrameworkVersion.Framework47: return "4.7";
                case DotNETFrameworkVersion.Framework472: return "4.7.2";
                case DotNETFrameworkVersion.Framework48: return "4.8";
                case DotNETFrameworkVersion.Framework60: return "net6.0-windows";
                case DotNETFrameworkVersion.Framework80: return "net8.0-windows";
                case DotNETFrameworkVersion.Framework90: return "net9.0-windows";
                default: return "";
            }
        }

        #region Generators
        /// <summary>
        /// Checks if all files were found or not
        /// </summary>
        /// <param name="recheck">if set to <c>true</c> the check will be done again.</param>
        /// <returns></returns>
        public bool AllFilesFound(bool recheck = false)
        {
            // With recheck set, the missing-file scan runs again for each project before its own
            // result is read.
            bool result = true;
            foreach(TUpgradeProject prj in Projects)
            {
                if (recheck)
                    CheckForMissingSourceFiles(prj);
                bool r = prj.AllFilesFound();
                // The non-short-circuit &= keeps the loop going after the first failure, so every
                // project is asked and, with recheck, rescanned.
                result &= r;
            }
            return result;
        }
        /// <summary>
        /// Joins each project's non-empty missing-file text, adding "\n" after each. An empty
        /// result means no project reported anything.
        /// </summary>
        public string GetMissingFileInformation()
        {
            var result = string.Empty;
            foreach (TUpgradeProject prj in Projects)
            {
                var res = string.Empty;
                res = prj.GetMissingFileInformation();
                if (res.Length > 0)
                {
                    result = result + res + "\n";
                }
            }
            return result;
        }
        /// <summary>
        /// Generates the solution project file.
        /// It contains all the shared configuration files
        /// </summary>
        public void GenerateSolutionProjectFile()
        {

            // True only when the folder exists and holds at least one file at any depth. If
            // CreateSolutionTmpDir was never called the path is empty, Directory.Exists returns
            // false, and no project is generated. GenerateSlnFiles reads this flag later, so this
            // method must run first for the solution project to appear in the per-project .sln
            // files.
            generateSolutionPrj = Directory.Exists(solutionTempDir) && Directory.GetFiles(solutionTempDir, "*", SearchOption.AllDirectories).Length > 0;

            if (generateSolutionPrj)
            {
                // The project file takes the target-language extension, and its output folder sits
                // under Upgraded in a folder named after SolutionProject.
                VBUMKernel.SolutionManagement.VBSharedFilesProject slnprj = new VBUMKernel.SolutionManagement.VBSharedFilesProject(SolutionProject.Name + (GenerateCS ? ".csproj" : ".vbproj"), @"\Upgraded\" + SolutionProject.Name + @"\");
                // Reuses the GUID stored for SolutionProject, so the written project file and the
                // .sln entries that refer to it agree.
                slnprj.ProjectGuid = new Guid(SolutionProject.Guid);

                foreach (var file in Directory.GetFiles(solutionTempDir, "*", SearchOption.AllDirectories))
                {
                    // solutionTempDir ends with a separator (see CreateSolutionTmpDir), so cutting
                    // its length leaves a relative path. Example: "...\SolutionFiles\Sub\A.bas"
                    // becomes "Sub\A.bas".
                    slnprj.SharedFiles.Add(new VBUMKernel.SolutionManagement.VBSharedFile(file.Substring(solutionTempDir.Length)));
                }

                WriteSharedProject(slnprj, VsVersion);
            }         
        }

        /// <summary>
        /// Generates the GlobalInterfaces project file.
        /// </summary>
        public void GenerateGlobalInterfacesProjectFile()
        {
            // With the GlobalInterfaces feature off, the method does nothing and
            // generateGlobalInterfacesPrj keeps its earlier value.
            if (UpgradeOptionsWrapper.Instance().IsFeatureEnabled("CodeConversion/GlobalInterfaces/GlobalInterfacesOn"))
            {

                // Same test as for the solution project: the folder must exist and contain files.
                // The result is also read by GenerateSlnFiles.
                generateGlobalInterfacesPrj = Directory.Exists(globalInterfacesTempDir)
                                            && Directory.GetFiles(globalInterfacesTempDir, "*", SearchOption.AllDirectories).Length > 0;

                if (generateGlobalInterfacesPrj)
                {
                    VBUMKernel.SolutionManagement.VBSharedFilesProject prj 
                        = new VBUMKernel.SolutionManagement.VBSharedFilesProject(
                            GlobalInterfacesProject.Name + (GenerateCS ? ".csproj" : ".vbproj"),
                            @"\Upgraded\" + GlobalInterfacesProject.Name + @"\");

                    prj.ProjectGuid = new Guid(GlobalInterfacesProject.Guid);

                    string factoryFileName = @".\Factory.cs";
                    // Leading separators are trimmed from the project's output path because
                    // Path.Combine drops everything before a rooted part. Without the trim, the
                    // factory file would land at the drive root instead of under OutputPath.
                    string factoryFilePath = Path.Combine(OutputPath, prj.OutputPath.TrimStart('\\', Path.DirectorySeparatorChar), factoryFileName);
                    WriteGlobalInterfacesFactoryFile(factoryFilePath);
                    // The factory file is added under its own relative name, so the shared project
                    // compiles it next to the files copied from the temp folder.
                    prj.SharedFiles.Add(new VBUMKernel.SolutionManagement.VBSharedFile(factoryFileName));

                    // Only files ending in .pv, in any letter case, become shared entries. Other
                    // files in the folder only count toward the existence test above.
                    var pvFileNames = Directory.GetFiles(globalInterfacesTempDir, "*.*", SearchOption.AllDirectories)
                        .Where(f => f.EndsWith(".pv", StringComparison.OrdinalIgnoreCase));
                    foreach (var pvfile in pvFileNames)
                    {
                        prj.SharedFiles.Add(new VBUMKernel.SolutionManagement.VBSharedFile(pvfile.Substring(globalInterfacesTempDir.Length)));
                    }
                    WriteSharedProject(prj, VsVersion);
                }
            }
        }

        /// <summary>
        /// Copies the embedded resource whose name ends in ".GlobalInterfacesFactory.cs" to
        /// outputFilePath as UTF-8. Single throws if there is no such resource or more than one.
        /// </summary>
        private void WriteGlobalInterfacesFactoryFile(string outputFilePath)
        {
            Assembly assembly = Assembly.GetExecutingAssembly();
            string resourceName = assembly.GetManifestResourceNames().Single(str => str.EndsWith(".GlobalInterfacesFactory.cs"));
            string fileContents = string.Empty;
            using (Stream stream = assembly.GetManifestResourceStream(resourceName))
            using (StreamReader reader = new StreamReader(stream))
            {
                fileContents = reader.ReadToEnd();
            }
            // The project output folder may not exist yet, because WriteSharedProject creates it
            // only later.
            Directory.CreateDirectory(Path.GetDirectoryName(outputFilePath));
            File.WriteAllText(outputFilePath, fileContents, Encoding.UTF8);
        }

        /// <summary>
        /// Generates the share project file.
        /// </summary>
        public void GenerateShareProjectFile()
        {
            // The version is read once and passed to every shared project written in the loop.
            VisualStudioVersion vsversion = this.VsVersion;
            // Writing is gated on the SharedProjects feature; when it is off, no shared project
            // files are produced at all.
            if (UpgradeOptionsWrapper.Instance().IsFeatureEnabled("SharedProjects"))
            {
                foreach (VBUMKernel.SolutionManagement.VBSharedFilesProject newprj in SharedFilesProjects)
                {
                    WriteSharedProject(newprj, vsversion);
                }
            }
        }

        /// <summary>
        /// Folds the per-project copies of every shared file ("Module1.vb.Project1", "Module1.vb.Project2"
        /// in the shared project's output folder) into the one file the shared project includes,
        /// through SharedFilesMerger.
        /// </summary>
        public void MergeSharedFiles()
        {
            // Merged targets use the language being generated, not the extension of the VB6
            // source.
            string extension = (GenerateCS) ? ".cs" : ".vb";
            foreach (VBUMKernel.SolutionManagement.VBSharedFilesProject prj in SharedFilesProjects)
            {
                string dir = OutputPath + prj.OutputPath;
                foreach (VBUMKernel.SolutionManagement.VBSharedFile shared in prj.SharedFiles)
                {
                    // Example: shared "Common\Main.frm" in output dir D gives baseName
                    // D\Common\Main, target D\Common\Main.vb, and also D\Common\Main.Designer.vb
                    // because forms and user controls have a designer file.
                    string baseName = Path.Combine(dir, Path.GetDirectoryName(shared.FileName), Path.GetFileNameWithoutExtension(shared.FileName));
                    string fileExt = Path.GetExtension(shared.FileName);
                    var targets = new List<string> { baseName + extension };
                    // The ordinal comparison is case-sensitive, so only the lowercase extensions
                    // .frm and .ctl add a designer target.
                    if (fileExt.Equals(".frm") || fileExt.Equals(".ctl"))
                        targets.Add(baseName + ".Designer" + extension);
                    foreach (string target in targets)
                    {
                        var folder = new DirectoryInfo(Path.GetDirectoryName(target));
                        // A target whose folder was never created has no copies to merge and is
                        // skipped.
                        if (!folder.Exists)
                            continue;
                        string prefix = Path.GetFileName(target) + ".";
                        // Files named like "Main.vb.Project1" are picked up. The length filter
                        // drops a name equal to the bare prefix, and ordering by name gives the
                        // merger a fixed input order.
                        FileInfo[] copies = folder.GetFiles(prefix + "*").Where(f => f.Name.Length > prefix.Length).OrderBy(f => f.Name).ToArray();
                        if (copies.Length > 0)
                        {
                            new SharedFilesMerger().Merge(copies, target, GenerateCS);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Writes the project file in a fixed order: properties, references, compile items,
        /// references from references.txt, then the build targets. writeMandatoryRefs must run
        /// before writeProjectReferences, because it fills addedRefs, which the latter uses to skip
        /// duplicates.
        /// </summary>
        protected void WriteSharedProject(VBUMKernel.SolutionManagement.VBSharedFilesProject prj, VisualStudioVersion vsversion)
        {
            // Plain string concatenation: prj.OutputPath starts with a separator, as in the
            // "\Upgraded\Name\" paths built above, so Path.Combine would discard OutputPath.
            string dir = OutputPath + prj.OutputPath;
            if (!Directory.Exists(dir))
                Directory.CreateDirectory(dir);

            XmlWriterSettings xwriterSettings = new XmlWriterSettings();
            xwriterSettings.Indent = true;
            xwriterSettings.CloseOutput = true;
            xwriterSettings.OmitXmlDeclaration = false;

            XmlWriter writer = XmlWriter.Create(Path.Combine(dir, prj.ProjectName), xwriterSettings);
            writer.WriteStartDocument();
            // The MSBuild 2003 namespace applies to the Project element and, through XmlWriter's
            // default-namespace handling, to the unprefixed child elements written below.
            writer.WriteStartElement("Project", @"http://schemas.microsoft.com/developer/msbuild/2003");
            writer.WriteAttributeString("DefaultTargets", "Build");

            // All three listed Visual Studio versions get ToolsVersion 15.0; any other version
            // writes no ToolsVersion attribute.
            if (vsversion == VisualStudioVersion.VS12)
            {
                writer.WriteAttributeString("ToolsVersion", "15.0");
            }
            else if (vsversion == VisualStudioVersion.VS14)
            {
                writer.WriteAttributeString("ToolsVersion", "15.0");
            }
            else if (vsversion == VisualStudioVersion.VS15)
            {
                writer.WriteAttributeString("ToolsVersion", "15.0");
            }

            writeProjectProperties(writer, prj);
            writeMandatoryRefs(writer, prj);
            writeShareFileIncludes(writer, prj, dir);
            writeProjectReferences(writer, prj);
            writeTargetInformation(writer);

            writer.WriteEndElement(); //Project
            writer.WriteEndDocument();
            writer.Flush();
            writer.Close();
        }

        #endregion

        /// <summary>
        /// Loads the given file with Xml serializer. The XmlElements defined here are used as a workaround to avoid changing the
        /// type of the collections in VBSolution. 
        /// </summary>
        /// <param name="fileName"></param>
        /// <param name="recountProjectFiles"></param>
        /// <returns></returns>
        public static VBUpgradeSolution LoadFile(string fileName, bool recountProjectFiles)
        {
            // The file is first rewritten to the current format. If that conversion reports
            // failure, nothing is deserialized and null is returned.
            if (XSLTUtils.ConvertToLatestVersion(fileName))
            {
                var result =  Load(
                    GetXmlSerializerUpgradeSolution(),
                    fileName, recountProjectFiles, typeof(VBUpgradeSolution)) as VBUpgradeSolution;
                if (result != null)
                {
                    // Post-load steps run in this order: the base PostLoad, then the upgrade
                    // options (a process-wide setting), then the help-file hints, which need the
                    // loaded projects to resolve paths.
                    result.PostLoad(fileName, recountProjectFiles);
                    LoadUpgradeOption(result);
                    LoadUserHints(result);
                    return result;
                }
            }
            return null;

        }

        /// <summary>
        /// Factory used by the base class so that VB projects it creates are the upgrade variant,
        /// with a link back to this solution.
        /// </summary>
        protected override DRARIFENProject GetVBProject()
        {
            return new DRARIFENUpgradeProject() { Solution = this};
        }

        /// <summary>
        /// Same as GetVBProject, for ASP projects.
        /// </summary>
        protected override TASPProject GetASPProject()
        {
            return new TASPUpgradeProject() { Solution = this };
        }

        /// <summary>
        /// Writes the project target information.
        /// </summary>
        /// <param name="writer">The writer.</param>
        private void writeTargetInformation(XmlWriter writer)
        {
            // The language targets import follows GenerateCS: VisualBasic targets for VB output,
            // CSharp targets otherwise.
            writer.WriteStartElement("Import");
            writer.WriteAttributeString("Project", @"$(MSBuildBinPath)\" + ((!GenerateCS) ? @"Microsoft.VisualBasic.targets" : @"Microsoft.CSharp.targets"));
            writer.WriteEndElement();//Import

            // BeforeBuild and AfterBuild are written empty, as hooks that can be filled in the
            // generated project.
            writer.WriteStartElement("Target");
            writer.WriteAttributeString("Name", "BeforeBuild");
            writer.WriteEndElement();//Target

            writer.WriteStartElement("Target");
            writer.WriteAttributeString("Name", "AfterBuild");
            writer.WriteEndElement();//Target
        }

        /// <summary>
        /// Writes the project reference.
        /// </summary>
        /// <param name="writer">The writer.</param>
        /// <param name="newprj">The prj.</param>
        private void writeProjectReferences(XmlWriter writer, VBUMKernel.SolutionManagement.VBSharedFilesProject newprj)
        {
            // Keyed by Include value, so the same library listed twice in references.txt is
            // written once; the first node found wins.
            Dictionary<string, XmlNode> HintReferences = new Dictionary<string, XmlNode>();
            bool bParseReferencesPath = true;
            XmlDocument doc = new XmlDocument();
            // With no resolver, loading the references file never fetches external DTDs or
            // entities.
            doc.XmlResolver = null;
            try
            {
                string referencesFile = Path.Combine(OutputPath, "PreProcessInfo", "references.txt");
                doc.Load(referencesFile);
                // Entries are the children of the document's first node. Each entry becomes a copy
                // in the shared project unless it lacks Include, is already among the names in
                // addedRefs, or is a ProjectReference.
                foreach (XmlNode node in doc.FirstChild.ChildNodes)
                {
                    XmlAttribute attIncLib = node.Attributes["Include"];
                    if (attIncLib != null && !ContainsCaseInsensitive(addedRefs, attIncLib.Value) && !node.Name.Equals("ProjectReference"))
                    {
                        if (!HintReferences.ContainsKey(attIncLib.Value))
                        {
                            HintReferences.Add(attIncLib.Value, node);
                        }
                    }
                }
            }
            catch
            {
                bParseReferencesPath = false;
            }
            if (bParseReferencesPath)
            {

                writer.WriteStartElement("ItemGroup");//ItemGroup
                foreach (XmlNode xmlnode in HintReferences.Values)
                {
                    // Each kept node is copied as is: its element name, every attribute by local
                    // name, and each child as a text-only element (child markup is reduced to
                    // InnerText).
                    writer.WriteStartElement(xmlnode.Name);
                    foreach (XmlAttribute attr in xmlnode.Attributes)
                    {
                        writer.WriteAttributeString(attr.LocalName, attr.Value);//Attributes
                    }
                    foreach (XmlNode child in xmlnode.ChildNodes)
                    {
                        writer.WriteElementString(child.Name, child.InnerText);
                    }
                    writer.WriteEndElement();//ProjectReference
                }

                writer.WriteEndElement();//ItemGroup
            }
        }

        /// <summary>
        /// Substring match, not equality. Example: with list ["System.Data"], find "system" returns
        /// true, and so does "Data". A find of "" matches any non-empty list.
        /// </summary>
        private bool ContainsCaseInsensitive(List<string> list, string find)
        {
            return list.FindAll(s => s.IndexOf(find, StringComparison.OrdinalIgnoreCase) >= 0).Count > 0;
        }

        /// <summary>
        /// Writes the default share files included in the project.
        /// </summary>
        /// <param name="newprj">The newprj.</param>
        /// <param name="writer">The writer.</param>
        /// <param name="outDir">The out dir.</param>
        private void writeShareFileIncludes(XmlWriter writer, VBUMKernel.SolutionManagement.VBSharedFilesProject newprj, string outDir)
        {
            // Compile items name the generated files, so VB6 extensions such as .bas or .frm are
            // replaced by the output-language extension.
            string extension = (GenerateCS) ? ".cs" : ".vb";
            writer.WriteStartElement("ItemGroup");//ItemGroup
            foreach (VBUMKernel.SolutionManagement.VBSharedFile include in newprj.SharedFiles)
            {
                // Directory part with a trailing separator, or "" for a file in the project root.
                // Example: "Forms\Main.frm" gives "Forms\".
                string relativePath = Path.GetDirectoryName(include.FileName) + ((!String.IsNullOrEmpty(Path.GetDirectoryName(include.FileName))) ? Path.DirectorySeparatorChar.ToString() : "");
                string filenameWithoutExt = Path.GetFileNameWithoutExtension(include.FileName);
                String fileExt = Path.GetExtension(include.FileName);
                // Forms and user controls get a designer item first. Example: "Forms\Main.frm"
                // with C# output writes Include "Forms\Main.Designer.cs" DependentUpon "Main.cs".
                if (fileExt.Equals(".frm") || fileExt.Equals(".ctl"))
                {
                    writer.WriteStartElement("Compile");
                    writer.WriteAttributeString("Include", relativePath + filenameWithoutExt + ".Designer" + extension);//Attributes
                    writer.WriteElementString("DependentUpon", filenameWithoutExt + extension);
                    writer.WriteEndElement();//Compile
                }

                writer.WriteStartElement("Compile");
                writer.WriteAttributeString("Include", relativePath + filenameWithoutExt + extension);//Attributes
                if (fileExt.Equals(".frm") || fileExt.Equals(".ctl"))
                {
                    // .frm gives SubType Form and .ctl gives UserControl; every other file is
                    // plain Code.
                    writer.WriteElementString("SubType", (fileExt.Equals(".frm")) ? @"Form" : @"UserControl");
                }
                else
                {
                    writer.WriteElementString("SubType", @"Code");
                }
                writer.WriteEndElement();//Compile
            }
            writer.WriteEndElement();//ItemGroup
        }
        /// <summary>
        /// Writes the mandatory references.
        /// </summary>
        /// <param name="writer">The writer.</param>
        /// <param name="newprj">The prj.</param>
        private void writeMandatoryRefs(XmlWriter writer, VBUMKernel.SolutionManagement.VBSharedFilesProject newprj)
        {
            // Framework assemblies every shared project references. They go into addedRefs first,
            // so references.txt entries naming them are not written again.
            string[] cRef = new string[]{
                    "System",
                    "System.Data",
                    "System.Drawing",
                    "System.Windows.Forms",
                    "System.Xml",
            };
            addedRefs.AddRange(cRef);
            writer.WriteStartElement("ItemGroup");//ItemGroup
            Dictionary<string, string> referencedProjects;
            if (!String.IsNullOrEmpty(SupportPath) && Directory.Exists(SupportPath))
            {
                // Each DLL in SupportPath becomes a Reference with a HintPath two folders up into
                // UpgradeSupport. The last four characters (".dll") are cut from the name for
                // Include.
                foreach (string f in Directory.GetFiles(SupportPath, "*.dll"))
                {
                    string shortName = f.Substring(f.LastIndexOf('\\') + 1);
                    string refName = shortName.Substring(0, shortName.Length - 4);

                    writer.WriteStartElement("Reference");
                    writer.WriteAttributeString("Include", refName);
                    writer.WriteElementString("SpecificVerion", "False");
                    writer.WriteElementString("HintPath", "..\\..\\UpgradeSupport\\" + shortName);
                    writer.WriteEndElement();//Reference
                    addedRefs.Add(refName);
                }
            }
            foreach (string r in cRef)
            {
                writer.WriteStartElement("Reference");
                writer.WriteAttributeString("Include", r);
                writer.WriteEndElement();//Reference
            }

            // Support references are reloaded from the solution file each time, so the set
            // reflects the current solution before it is read below.
            Utils.ReloadSolutionReferences(SolutionPath, OutputPath);
            referencedProjects = Utils.GetAllSupportReferences();
            if (referencedProjects != null && referencedProjects.Count > 0)
            {
                foreach (string sFile in referencedProjects.Keys)
                {
                    // Keys are support project paths under OutputPath\Upgraded. The
                    // ProjectReference path is made relative to this shared project's folder, and
                    // the dictionary value is written as its Project element.
                    string fullPath = Path.GetFullPath(Path.Combine(OutputPath + @"\Upgraded", sFile));
                    string relativePath = Utils.BuildRelativePath(OutputPath + newprj.OutputPath, fullPath);
                    writer.WriteStartElement("ProjectReference");
                    writer.WriteAttributeString("Include", relativePath);//Attributes
                    writer.WriteElementString("Project", referencedProjects[sFile]);
                    writer.WriteElementString("Name", Path.GetFileNameWithoutExtension(sFile));
                    writer.WriteEndElement();//ProjectReference
                }
            }
            // Only projects whose file name ends in Support.csproj or Support.vbproj reference the
            // GlobalInterfaces project, and only when that feature is on.
            if (UpgradeOptionsWrapper.Instance().IsFeatureEnabled("CodeConversion/GlobalInterfaces/GlobalInterfacesOn"))
                if (newprj.ProjectName.EndsWith("Support.csproj") || newprj.ProjectName.EndsWith("Support.vbproj"))
                {
                    string fullPath = Path.Combine(OutputPath, @"Upgraded\" + GlobalInterfacesProject.Name + @"\" + GlobalInterfacesProject.Name + TargetLanguage);
                    string relativePath = Utils.BuildRelativePath(OutputPath + newprj.OutputPath, fullPath);
                    writer.WriteStartElement("ProjectReference");
                    writer.WriteAttributeString("Include", relativePath);//Attributes
                    writer.WriteElementString("Project", GlobalInterfacesProject.Guid);
                    writer.WriteElementString("Name", GlobalInterfacesProject.Name);
                    writer.WriteEndElement();//ProjectReference
                }
            // System.Core is written last and added to addedRefs, so it is also filtered out of
            // the references.txt entries.
            writer.WriteStartElement("Reference");
            writer.WriteAttributeString("Include", "System.Core");
            writer.WriteEndElement();//Reference
            addedRefs.Add("System.Core");
            writer.WriteEndElement();//ItemGroup
        }

        /// <summary>
        /// Writes three PropertyGroups: defaults (Debug, x86, identity and framework), then
        /// Debug|x86 and Release|x86 build settings.
        /// </summary>
        private void writeProjectProperties(XmlWriter writer, VBUMKernel.SolutionManagement.VBSharedFilesProject newprj)
        {
            VisualStudioVersion vsversion = this.VsVersion;

            writer.WriteStartElement("PropertyGroup");//PropertyGroup
            writer.WriteStartElement("Configuration");
            writer.WriteAttributeString("Condition", " '$(Configuration)' == '' ");
            writer.WriteString("Debug");
            writer.WriteEndElement();//Configuration
            writer.WriteStartElement("Platform");
            writer.WriteAttributeString("Condition", " '$(Platform)' == '' ");
            writer.WriteString("x86");
            writer.WriteEndElement();//Platform

            string prodVersion = "";
            // Example: Framework48 gives "4.8", which becomes "v4.8". A version with no mapping
            // gives "", replaced by 4.5.2 and written as "v4.5.2".
            string framework = GetNETFrameworkForProjectFile(NETFrameworkVersion);
            if (string.IsNullOrWhiteSpace(framework))
            {
                //Default minimum framework.
                framework = "4.5.2";
            }
            framework = "v" + framework;
            writer.WriteElementString("ProductVersion", prodVersion);
            writer.WriteElementString("SchemaVersion", "2.0");
            // The GUID is written uppercase in braces, the form project files use for ProjectGuid.
            writer.WriteElementString("ProjectGuid", "{" + newprj.ProjectGuid.ToString().ToUpper() + "}");
            writer.WriteElementString("OutputType", "Library");
            // Assembly name and root namespace both come from the project file name. Example:
            // "Billing.vbproj" gives "Billing".
            writer.WriteElementString("AssemblyName", Path.GetFileNameWithoutExtension(newprj.ProjectName));
            writer.WriteElementString("RootNamespace", Path.GetFileNameWithoutExtension(newprj.ProjectName));
            writer.WriteElementString("MyType", @"Windows");
            writer.WriteElementString("TargetFrameworkVersion", framework);
            writer.WriteEndElement();//PropertyGroup
            writer.WriteStartElement("PropertyGroup");//PropertyGroup
            writer.WriteAttributeString("Condition", " '$(Configuration)|$(Platform)' == 'Debug|x86' ");
            writer.WriteElementString("DebugSymbols", @"True");
            writer.WriteElementString("DebugType", @"full");
            writer.WriteElementString("DefineDebug", @"True");
            writer.WriteElementString("DefineTrace", @"True");
            writer.WriteElementString("OutputPath", @"bin\Debug\");
            writer.WriteEndElement();//PropertyGroup
            writer.WriteStartElement("PropertyGroup");//PropertyGroup
            writer.WriteAttributeString("Condition", " '$(Configuration)|$(Platform)' == 'Release|x86' ");
            writer.WriteElementString("DebugType", @"pdbonly");
            writer.WriteElementString("DefineDebug", @"false");
            writer.WriteElementString("DefineTrace", @"True");
            writer.WriteElementString("Optimize", @"True");
            writer.WriteElementString("OutputPath", @"bin\Release\");
            writer.WriteEndElement();//PropertyGroup
        }

        /// <summary>
        /// Notifies the member info.
        /// </summary>
        /// <param name="sourceFile"></param>
        /// <param name="type">User Control,Forms or Program</param>
        /// <param name="project">The fullpath</param>
        public void NotifyMemberInfo(string sourceFile, string type, string project) 
        {
            //Checking if current project is the same it was when upgrade was calling notify member info 
            AssessmentManager.CheckCurrentProjectCorrect(SourcePath, project);
            // "registermodule" (any letter case) records a whole module with its line counts. Any
            // other type is passed on to the assessment manager as member information.
            if (type.Equals("registermodule", StringComparison.OrdinalIgnoreCase))
            {
                // Here project is looked up as given. The other branch below joins it to
                // SourcePath first.
                TUpgradeProject prj = Projects.GetProjectFromPath(project);
                if (prj != null)
                {
                    // A file not listed among the project's supported files, or with a null entry,
                    // is silently not recorded.
                    if (prj.SourceFilesSupported.ContainsKey(sourceFile))
                    {
                        SourceFileBasic source = prj.SourceFilesSupported[sourceFile];
                        if (source != null)
                            AssessmentManager.AddModule(
                                AssessmentManager.GetAttribute("name"),
                                sourceFile,
                                AssessmentManager.GetAttribute("type"),
                                File.Exists(sourceFile),
                                project,
                                source.LineCounts.VB6Design,
                                source.LineCounts.Blanks,
                                source.LineCounts.VB6Code,
                                source.LineCounts.Comments
                            );
                    }
                }
            }
            else
            {
                // The project path is made absolute against SourcePath before it is handed on.
                AssessmentManager.NotifyMemberInfo(sourceFile, type, Path.Combine(SourcePath, project));
            }

        }

        public void AddAssessmentVar(string key, string value)
        {
            AssessmentManager.AddVariable(key, value);
        }

        /// <summary>
        /// Prepares a fresh assessment. Line-count reports are generated, crash data is cleared,
        /// the manager is reset, and then every included VB project with its libraries is
        /// registered. ASP projects and projects excluded from the upgrade are left out.
        /// </summary>
        public void InitAssessment(bool isConsole)
        {
            string sReportPath = "";
            try
            {
                GenerateLineCounterReports();
                ClearCrashInformation();
                //Instantiates a new solution AssessmentManager
                assessmentManager.Init();
                //Setting the version in the report.
                assessmentManager.SetVersion(GlobalStringDefs.PRODUCTNAME);
                foreach (TUpgradeProject prj in Projects)
                {
                    if (prj is DRARIFENProject && prj.IncludeInUpgrade)
                    {
                        // Libraries added in the loop below belong to this project, so AddProject
                        // must come before them.
                        assessmentManager.AddProject(prj.Name, Path.Combine(SourcePath, prj.Path), prj.Type);
                        
                        foreach (IReference r in prj.References)
                        {
                            TResolvedReference resolved = r as TResolvedReference;
                            if (resolved != null)
                            {
                                // Internal references point to projects of this solution and are
                                // not listed as libraries.
                                if (!resolved.Internal)
                                {
                                    TExternalReference ext = GetResolvedExternalRef(resolved);
                                    if (ext != null)
                                    {
                                        // For resolved external references, the last argument says
                                        // whether the library file exists on disk now.
                                        assessmentManager.AddLibraryToProject(ext.CompleteName, ext.AbsolutePath, ext.FriendlyName, ext.MajorVersion + "." + ext.MinorVersion, File.Exists(ext.AbsolutePath));
                                    }
                                }
                            }
                            else
                            {
                                TExternalReference extr = r as TExternalReference;
                                if (extr != null)
                                {
                                    // An unresolved reference uses its trimmed CompleteName, or
                                    // when that is empty, its FriendlyName without extension.
                                    // Example: FriendlyName "MSCOMCTL.OCX" gives "MSCOMCTL". Its
                                    // existence flag is always false.
                                    assessmentManager.AddLibraryToProject(string.IsNullOrEmpty(extr.CompleteName) ? Path.GetFileNameWithoutExtension(extr.FriendlyName.Trim()) : extr.CompleteName.Trim(), extr.AbsolutePath, extr.FriendlyName.Trim(), extr.MajorVersion + "." + extr.MinorVersion, false);
                                }
                            }
                        }
                    }
                }
                // Reached only when nothing above threw. After an exception Cancelled keeps its
                // previous value.
                Cancelled = false;
            }
            catch (Exception ex)
            {
                // sReportPath is still "" here; the data items are attached so the logged entry
                // carries them.
                ex.Data.Add("SummaryPath", sReportPath);
                ex.Data.Add("isConsole", isConsole);
                Logger.Instance.AddEntry(ex);
            }
        }

        /// <summary>
        /// Empties both crash stores, recreating them if they were null, so a new run starts with
        /// UpgradeHasCrashed false.
        /// </summary>
        public void ClearCrashInformation()
        {
            if (crashMessages != null) { crashMessages.Remove(0, crashMessages.Length); } else { crashMessages = new StringBuilder(); }
            if (crashFiles != null) { crashFiles.Clear(); } else { crashFiles = new Dictionary<string, int>(); }
        }

        public bool UpgradeHasCrashed
        {
            get { return (crashMessages != null && crashMessages.Length > 0); }
        }

        /// <summary>
        /// The file list is appended to crashMessages itself, so each later call without
        /// ClearCrashInformation adds the header and file names again. With no crash messages,
        /// crashed files alone are not reported and "" is returned.
        /// </summary>
        public string CollectCrashInformation()
        {
            if (UpgradeHasCrashed)
            {
                if (crashFiles.Count > 0)
                {
                    crashMessages.AppendLine("Detailed error in file(s):");

                    foreach (string sFile in crashFiles.Keys)
                    {
                        crashMessages.AppendLine(sFile);
                    }
                }
                return crashMessages.ToString();
            }
            else
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Messages with a project go to the error manager as fatal errors. Only messages without a
        /// project land in crashMessages, and only those make UpgradeHasCrashed true. Always
        /// returns true.
        /// </summary>
        public bool AddCrashInformation(TUpgradeProject project, int errorCode, string message, string crashFilename)
        {
            if (project != null)
                errorManager.AddFatalError(project, errorCode, message);
            else
                crashMessages.AppendLine(message);

            Logger.Instance.AddEntry(VBUCLoggingLevel.VBUC_ERROR, "[CRASH] " + message);

            // Only where WPF is: the command line under Mono can't load the view models.
            if (Type.GetType("System.Windows.Application, PresentationFramework, Version=4.0.0.0, Culture=neutral, PublicKeyToken=31bf3856ad364e35") != null)
                InstrumentationCrash(message);

            // A crash file counts only if it exists. It is keyed by its full path, so the same
            // file reported twice is listed once.
            if (!string.IsNullOrEmpty(crashFilename))
            {
                FileInfo info = new FileInfo(crashFilename);
                if (info.Exists)
                {
                    if (!crashFiles.ContainsKey(info.FullName)) { crashFiles.Add(info.FullName, 0); }
                }
            }
            return true;
        }

        /// <summary>
        /// Reports the crash to the GUI's telemetry. In its own method: the view models hold WPF types, which
        /// load only when this is called.
        /// </summary>
        private static void InstrumentationCrash(string message)
        {
            Zenletia.VBUMShell.ViewModel.ProgressViewModel.Instrumentation_Crash(message);
        }

        /// <summary>
        /// Shows the collected crash text in the console or a message box and logs it. It returns
        /// false, doing nothing, when there was no crash.
        /// </summary>
        public bool ShowCrashInformation(bool isConsole)
        {
            if (UpgradeHasCrashed)
            {
                string CrashMessage = CollectCrashInformation();
                string[] lines = CrashMessage.Split('\n');
                string message = string.Empty;
                // Short reports are shown in full. Example: 3 messages, the header and 2 files
                // split into about 7 lines and are shown in full; at 20 lines or more only a
                // pointer to the log is shown.
                if (lines.Length < 20)
                {
                    message = "Errors occurred during upgrade.\n\n" + CrashMessage;
                }
                else
                {
                    message = "Errors occurred during upgrade.\n\n" + "Details can be found on the log file.";
                }
                if (isConsole)
                {
                    Console.WriteLine(message);
                }
                else
                {
                    MessageBox.Show(message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                Logger.Instance.AddEntry(VBUCLoggingLevel.VBUC_ERROR, message);
                return true;
            }
            return false;
        }

        /// <summary>
        /// The project must be a DRARIFENProject; the cast throws for any other type, which is why
        /// callers skip ASP projects first.
        /// </summary>
        private string GetProjectNameMap(TUpgradeProject project)
        {
            // Default name is the project file name without extension. Example: "Src\Billing.vbp"
            // gives "Billing".
            string temp = Path.GetFileNameWithoutExtension(project.Path); ;
            string exeName = ((DRARIFENProject)project).ExeName;

            if (exeName.Length > 0)
            {
                // A path-qualified exe name is cut to its file name. Example: "bin\Billing.exe"
                // becomes "Billing.exe".
                if (exeName.IndexOf('\\') > 0)
                {
                    exeName = exeName.Substring(exeName.LastIndexOf('\\') + 1);
                }
                string exeNameMap = Utils.GetAssemblyExeName32Map(exeName);
                // Only when the mapping returns a different name is that name used, without its
                // last extension.
                if (exeName != exeNameMap)
                {
                    temp = exeNameMap.Substring(0, exeNameMap.LastIndexOf('.'));
                }
            }
            return temp;
        }

        #region Public Methods

        /// <summary>
        /// Writes the solution-wide .sln at OutputPath\Upgraded\&lt;slnName&gt;.sln, or
        /// Solution.sln when no name is given. It lists every VB project, the support projects and,
        /// when their files exist, the solution and GlobalInterfaces projects. Any exception is
        /// logged and no file is written.
        /// </summary>
        public void GenerateMainSlnFile(int folderDepth, string slnName)
        {
            try
            {
                Dictionary<string, bool> referencedProjects = new Dictionary<string, bool>();

                string outputPath = OutputPath;
                // The trailing separator is needed because the name is appended by concatenation,
                // not with Path.Combine.
                if (!outputPath.EndsWith("\\")) { outputPath = outputPath + Path.DirectorySeparatorChar; }
                outputPath = outputPath + Path.Combine("Upgraded", ((!String.IsNullOrEmpty(slnName)) ? slnName : "Solution")) + ".sln";

                foreach (TUpgradeProject proj in Projects)
                {
                    // ASP projects are skipped here, so the bool stored for each project added
                    // below is always false.
                    if (proj is TASPProject) { continue; }

                    string temp = GetProjectNameMap(proj);
                    // Dictionary.Add throws on a duplicate path. Two projects mapping to the same
                    // output file end up in the catch below and no main .sln is written.
                    referencedProjects.Add(Path.Combine(OutputPath, Path.Combine(proj.OutputPath, temp + TargetLanguage)), proj is TASPProject);
                }

                Utils.ReloadSolutionReferences(SolutionPath, OutputPath);
                Dictionary<string, string> supportReferences = Utils.GetAllSupportReferences();

                if (supportReferences != null && supportReferences.Count > 0)
                {
                    foreach (string sFile in supportReferences.Keys)
                    {
                        referencedProjects.Add(sFile, false);
                    }
                }

                string slnPath = Path.Combine(OutputPath, "Upgraded", SolutionProject.Name, SolutionProject.Name + TargetLanguage);
                // Solution-level and GlobalInterfaces projects are added only if their project
                // files were really written. The ContainsKey check avoids a duplicate-key
                // exception.
                if (File.Exists(slnPath) && !referencedProjects.ContainsKey(slnPath))
                    referencedProjects.Add(slnPath, false);

                string gifPath = Path.Combine(OutputPath, "Upgraded", GlobalInterfacesProject.Name, GlobalInterfacesProject.Name + TargetLanguage);
                if (File.Exists(gifPath) && !referencedProjects.ContainsKey(gifPath))
                    referencedProjects.Add(gifPath, false);

                solutionGenerator.SetGeneralParameters(outputPath, referencedProjects, GenerateCS, VsVersion);
                // true marks the main solution. folderDepth and the new-.NET/NuGet mode are passed
                // to the generator.
                if (solutionGenerator.GenerateSolutionFile(true, folderDepth, newDotNETOrNugetsMode))
                {
                    Logger.Instance.AddEntry(VBUCLoggingLevel.VBUC_VERBOSE, "Writing main solution file: " + outputPath);
                }
                else
                {
                    Logger.Instance.AddEntry(VBUCLoggingLevel.VBUC_VERBOSE, "Warnings writing " + outputPath);
                }
            }
            catch (Exception eSolutionError)
            {
                Logger.Instance.AddEntry(VBUCLoggingLevel.VBUC_ERROR, "Exception writing sln file " + eSolutionError.Message);
                Logger.Instance.AddEntry(eSolutionError);
            }
        }

        /// <summary>
        /// Sets which shared post-migration actions run. The project updater runs in new .NET mode
        /// or with FULL helper integration. The renamer and the helpers-project change run only in
        /// new .NET mode with INTERFACE integration. The extensibility executer is always off.
        /// MigrationSummaryGenerator is not touched, so it keeps its own Enabled value.
        /// </summary>
        private void EnableDisablePostMigrationActions()
        {
            //Project updater is enabled if the new .NET mode is selected or if helpers integration is on full mode.
            ProjectFilesUpdater.DefaultInstance.Enabled =
                    newDotNETMode || HelpersIntegrationMode == HelpersIntegrationMode.FULL;
            NewDotNETFilesRenamer.DefaultInstance.Enabled = newDotNETMode && HelpersIntegrationMode == Zenletia.VBUMKernel.SolutionManagement.HelpersIntegrationMode.INTERFACE;
            HelpersProjectsModification.DefaultInstance.Enabled = newDotNETMode && HelpersIntegrationMode == Zenletia.VBUMKernel.SolutionManagement.HelpersIntegrationMode.INTERFACE;
            Extensibility_Post_Migration_Executer.DefaultInstance.Enabled = false;
        }

        public void ExecutePostMigrationSteps()
        {
            //Converts all generated solution files to UTF8
            foreach (string slnfile in new string[] { "*.sln" }
                   .SelectMany(f => Directory.EnumerateFiles(Path.Combine(OutputPath, "Upgraded"), f, SearchOption.AllDirectories)))
            {
                // Each .sln under OutputPath\Upgraded, at any depth, is read in the system default
                // code page and written back as UTF-8. EnumerateFiles throws if the Upgraded
                // folder does not exist.
                string fileText = File.ReadAllText(slnfile, Encoding.Default);
                File.WriteAllText(slnfile, fileText, Encoding.UTF8);
            }

            // Flags must be set just before the loop, because the actions are shared instances
            // whose flags another solution may have changed.
            EnableDisablePostMigrationActions();
            Logger.Instance.AddEntry(VBUCLoggingLevel.VBUC_VERBOSE, "Executing post-migration actions");
            foreach (PostMigrationAction action in this.postMigrationsActions)
            {
                if (action.Enabled)
                {
                    Logger.Instance.AddEntry(VBUCLoggingLevel.VBUC_VERBOSE, string.Format("Post-migration action: {0}", action.Title));
                    // A failed action is logged and the loop goes on with the next one. Failures
                    // are not returned to the caller.
                    if (action.Execute(this))
                    {
                        Logger.Instance.AddEntry(VBUCLoggingLevel.VBUC_VERBOSE, action.ExecutionMessage);
                        Logger.Instance.AddEntry(VBUCLoggingLevel.VBUC_VERBOSE, "Action executed successfully");
                    }
                    else
                    {
                        Logger.Instance.AddEntry(VBUCLoggingLevel.VBUC_ERROR, string.Format("Action failed due to: {0}", action.ErrorMessage));
                    }
                }
            }
        }

        public bool GenerateSlnFiles()
        {
            // Same as the overload with the upgrade progress reset.
            return GenerateSlnFiles(true);
        }

        /// <summary>
        /// Writes one .sln per included project, listing the project, its references, the solution
        /// and GlobalInterfaces projects when their flags are set, and the project's support
        /// projects. Returns true if at least one .sln was written. A failure on one project is
        /// logged and the rest are still tried.
        /// </summary>
        public bool GenerateSlnFiles(bool resetUpgProgress)
        {
            bool result = false;
            foreach (TUpgradeProject proj in Projects)
            {
                if (!proj.IncludeInUpgrade) { continue; }

                Dictionary<string, bool> referencedProjects = new Dictionary<string, bool>();
                // Example: proj.Path "Src\Billing.vbp" names the file "Billing.sln" in the
                // project's output folder.
                string slnFile = Path.Combine(OutputPath, proj.OutputPath) + Path.GetFileNameWithoutExtension(proj.Path) + ".sln";

                // Projects that do not count as upgraded leave the dictionary empty, and the
                // empty-check below then skips writing the .sln.
                if (proj.Upgraded(OutputPath, GenerateCS, resetUpgProgress))
                {
                    referencedProjects = AddProjectAndReferences(proj, referencedProjects);

                    // These flags are set only by GenerateSolutionProjectFile and
                    // GenerateGlobalInterfacesProjectFile, so those must have run for the extra
                    // projects to be listed.
                    if (generateSolutionPrj)
                    {
                        referencedProjects.Add(Path.Combine(OutputPath, @"Upgraded\" + SolutionProject.Name + @"\" + SolutionProject.Name + this.TargetLanguage), false);
                    }
                    if (generateGlobalInterfacesPrj)
                    {
                        referencedProjects.Add(Path.Combine(OutputPath, @"Upgraded\" + GlobalInterfacesProject.Name + @"\" + GlobalInterfacesProject.Name + this.TargetLanguage), false);
                    }

                    Utils.ReloadSolutionReferences(SolutionPath, OutputPath);
                    List<string> supportReferences = Utils.GetSupportReferences(Path.Combine(SourcePath, proj.Path));
                    if (supportReferences != null && supportReferences.Count > 0)
                    {
                        foreach (string sFile in supportReferences)
                        {
                            // Add throws if a support path is already in the dictionary. That
                            // exception is not inside the try below, so it leaves the method.
                            referencedProjects.Add(sFile, false);
                        }
                    }
                }

                try
                {
                    if (referencedProjects.Count > 0)
                    {
                        solutionGenerator.SetGeneralParameters(slnFile, referencedProjects, GenerateCS, VsVersion);
                        // false marks a per-project solution, and -1 is passed as the folder
                        // depth, unlike the main .sln.
                        if (solutionGenerator.GenerateSolutionFile(false, -1, this.newDotNETOrNugetsMode))
                        {
                            Logger.Instance.AddEntry(VBUCLoggingLevel.VBUC_VERBOSE, "Writing solution file: " + slnFile);
                        }
                        else
                        {
                            Logger.Instance.AddEntry(VBUCLoggingLevel.VBUC_VERBOSE, "Warnings writing " + slnFile);
                        }
                        result = true;
                    }
                    else
                    {
                        Logger.Instance.AddEntry(VBUCLoggingLevel.VBUC_VERBOSE, $"Avoided to create an empty .sln file because the upgraded project was not found.");
                    }
                }
                catch (Exception exc)
                {
                    Logger.Instance.AddEntry(VBUCLoggingLevel.VBUC_ERROR, $"Exception writing sln file for project { proj.Path }.\r\n{ exc.Message }");
                    Logger.Instance.AddEntry(exc);
                }
            }
            return result;
        }

        public bool GenerateConfigFile()
        {
            bool result = false;
            // App.config is written only when one of the shared ADODB, RDO or DAO data-access
            // features is on; otherwise the result is false.
            if (UpgradeOptionsWrapper.Instance().IsFeatureEnabled("DataAccess/ADODB/ADODBCOMMON")
                || UpgradeOptionsWrapper.Instance().IsFeatureEnabled("DataAccess/RDO/RDOCommon")
                || UpgradeOptionsWrapper.Instance().IsFeatureEnabled("DataAccess/DAO/DAOCOMMON"))
            {
                try
                {
                    string configurationText = GlobalStringDefs.CONFIGURATIONFILE;

                    XmlDocument xmlDocument = new XmlDocument();
                    // Parsing the stored configuration text checks it is valid XML before it is
                    // saved. A parse or write error is logged and false is returned.
                    xmlDocument.LoadXml(configurationText);

                    xmlDocument.Save(Path.Combine(OutputPath, "App.config"));
                    result = true;
                }
                catch (Exception exc)
                {
                    Logger.Instance.AddEntry(Zenletia.VBUMKernel.SolutionManagement.VBUCLoggingLevel.VBUC_ERROR, "Exception generating configuration file.(" + exc.Message + ")");
                }
            }

            return result;
        }

        public string CreateSolutionTmpDir()
        {
            // The path ends with a separator. GenerateSolutionProjectFile relies on this when it
            // cuts this prefix off the file paths to make them relative.
            solutionTempDir = Path.Combine(OutputPath, "PreProcessInfo", "SolutionFiles") + Path.DirectorySeparatorChar;
            if (!Directory.Exists(solutionTempDir))
            {
                Directory.CreateDirectory(solutionTempDir);
            }

            return this.solutionTempDir;
        }

        public void DeleteSolutionTmpDir()
        {
            try
            {
                // The folder is removed only when it holds no files at any depth, so shared files
                // still to be used are never deleted. The recursive delete then clears any empty
                // subfolders.
                if (!string.IsNullOrEmpty(solutionTempDir) && Directory.Exists(solutionTempDir) && Directory.GetFiles(solutionTempDir, "*", SearchOption.AllDirectories).Length == 0)
                {
                    Directory.Delete(solutionTempDir, true);
                }
            }
            catch (Exception e)
            {
                Logger.Instance.AddEntry(VBUCLoggingLevel.VBUC_ERROR, string.Format("Error in {0} \"solutionTempDir\" : \"{1}\";\r\n\"Exception\" : \"{2}\";", "DeleteSolutionTmpDir", solutionTempDir, e.Message));
                Logger.Instance.AddEntry(e);
            }
        }

        public string CreateGlobalInterfacesTmpDir()
        {
            // Same layout as the solution temp folder, with a trailing separator that
            // GenerateGlobalInterfacesProjectFile relies on when it makes .pv paths relative.
            globalInterfacesTempDir = Path.Combine(OutputPath, "PreProcessInfo", "GlobalInterfacesFiles") + Path.DirectorySeparatorChar;
            if (!Directory.Exists(globalInterfacesTempDir))
            {
                Directory.CreateDirectory(globalInterfacesTempDir);
            }

            return this.globalInterfacesTempDir;
        }

        public void DeleteGlobalInterfacesTmpDir()
        {
            try
            {
                // Deleted only when it exists and holds no files at any depth; errors are logged,
                // not thrown.
                if (!string.IsNullOrEmpty(globalInterfacesTempDir) && Directory.Exists(globalInterfacesTempDir) && Directory.GetFiles(globalInterfacesTempDir, "*", SearchOption.AllDirectories).Length == 0)
                {
                    Directory.Delete(globalInterfacesTempDir, true);
                }
            }
            catch (Exception e)
            {
                Logger.Instance.AddEntry(VBUCLoggingLevel.VBUC_ERROR, string.Format("Error in {0} \"globalInterfacesTempDir\" : \"{1}\";\r\n\"Exception\" : \"{2}\";", "DeleteGlobalInterfacesTmpDir", globalInterfacesTempDir, e.Message));
                Logger.Instance.AddEntry(e);
            }
        }

        #endregion

        /// <summary>
        /// Feature name of the user hint that stores help-file paths; it is compared
        /// case-insensitively.
        /// </summary>
        private const string HELP_FILE = "HelpFile";
        /// <summary>
        /// Set by GenerateSolutionProjectFile and read by GenerateSlnFiles; false until the former
        /// finds files.
        /// </summary>
        private bool generateSolutionPrj = false;
        /// <summary>
        /// Set by GenerateGlobalInterfacesProjectFile and read by GenerateSlnFiles.
        /// </summary>
        private bool generateGlobalInterfacesPrj = false;

        /// <summary>
        /// Reverses the backslash doubling of FixForKablok when help paths are read back. Example:
        /// stored "C:\\Help\\app.hlp" becomes "C:\Help\app.hlp" and is set as the HelpFile of the
        /// VB project named by the pair. Pairs naming no VB project are ignored.
        /// </summary>
        private static void LoadUserHints(VBUpgradeSolution solution)
        {
            var helpFileHint = solution.userHints.Find(hint => string.Compare(hint.FeatureName, HELP_FILE, true) == 0);
            if (helpFileHint != null)
            {
                foreach (var hintPair in helpFileHint.Pairs)
                {
                    if (solution.Projects.GetProjectFromPath(hintPair.Name) is DRARIFENProject project)
                    {
                        if (!string.IsNullOrEmpty(hintPair.Value) &&
                            (hintPair.Value.IndexOf(@"\\") != -1))
                        {
                            // The pair's own value is changed in place, so the in-memory hint also
                            // holds single backslashes after loading.
                            hintPair.Value = hintPair.Value.Replace(@"\\", @"\");
                        }
                        project.HelpFile = hintPair.Value;
                    }
                }
            }
        }

        /// <summary>
        /// A relative option path that exists is made absolute against the current directory. The
        /// value is then passed to the shared options wrapper either way, so the last loaded
        /// solution sets the options for the whole process.
        /// </summary>
        private static void LoadUpgradeOption(VBUpgradeSolution solution)
        {
            if (File.Exists(solution.UpgradeOption))
            {
                solution.UpgradeOption = Path.GetFullPath(solution.UpgradeOption);
            }
            UpgradeOptionsWrapper.Instance().SetOption(solution.UpgradeOption);
        }


        /// <summary>
        /// Rebuilds the single HelpFile hint from the current projects: it reuses the first
        /// matching hint or creates one, clears its pairs, adds one pair per VB project with a
        /// usable help file, and removes the hint again if no pair was added.
        /// </summary>
        public void AddOrReplaceHelpUserHint()
        {
            UserHint helpUserHint = null;
            foreach (UserHint hint in UserHints)
            {
                if (string.Compare(hint.FeatureName, HELP_FILE, true) == 0)
                {
                    helpUserHint = hint;
                    break;
                }
            }
            if (helpUserHint == null)
            {
                helpUserHint = new UserHint();
                helpUserHint.FeatureName = HELP_FILE;
                UserHints.Add(helpUserHint);
            }
            helpUserHint.Pairs.Clear();
            foreach (TUpgradeProject project in Projects)
            {
                if (project is DRARIFENProject vbProj)
                {
                    string helpFileValue = CheckHelpFileValue(vbProj.HelpFile);
                    if (helpFileValue != null)
                    {
                        HintPair hintPair = new HintPair();
                        hintPair.Name = vbProj.Path;
                        // Backslashes are doubled for storage; LoadUserHints halves them again
                        // when the solution is read back.
                        hintPair.Value = FixForKablok(helpFileValue);
                        helpUserHint.Pairs.Add(hintPair);
                    }
                }
            }
            if (helpUserHint.Pairs.Count == 0)
            {
                UserHints.Remove(helpUserHint);
            }
        }

        /// <summary>
        /// null and "-empty-" (any letter case) mean no help file and give null. Every other value,
        /// "" included, is kept.
        /// </summary>
        private string CheckHelpFileValue(string helpFile)
        {
            if ((helpFile == null) ||
                (string.Compare(helpFile, "-empty-", true) == 0))
            {
                return null;
            }
            return helpFile;
        }

        /// <summary>
        /// Single backslashes are doubled only when the value has no double backslash yet, so a
        /// value already stored in doubled form is left as is. Example: "C:\Help\a.hlp" becomes
        /// "C:\\Help\\a.hlp".
        /// </summary>
        private string FixForKablok(string helpFileNameValue)
        {
            if (!string.IsNullOrEmpty(helpFileNameValue) && helpFileNameValue.IndexOf(@"\\") == -1)
            {
                helpFileNameValue = helpFileNameValue.Replace(@"\", @"\\");
            }
            return helpFileNameValue;
        }

        public override void IsComponentRegistered(DRARIFENProject vbProj)
        {
            /*
               Input:
                    a dcom or ocx object
               Results:
                    as of now, we are tracking across the following in our assessment reports:
                        * the effiency of type library on the porject level - -Is registered in project path true or false, 
                        * it determines whether this dcom or ocx object is currently registered somewhere else on this machine - isRegisteredInAnotherPath true or false
            */
            if (!string.IsNullOrEmpty(vbProj.ReferenceGuid)) 
            {
               // The project is first assumed registered at its own path; the checks below clear
               // this flag when the registry disagrees.
               vbProj.IsRegisteredInProjectPath = true;
               vbProj.IsRegisteredInAnotherPath = false;
               // Looks up the type library under HKEY_CLASSES_ROOT\TypeLib by the project's GUID.
               // No key means it is not registered: one warning is counted and the method returns.
               Microsoft.Win32.RegistryKey refKey = PridalinReg.OpenRead(Microsoft.Win32.Registry.ClassesRoot, "TypeLib\\" + vbProj.ReferenceGuid);

                //The path at which desired binary is located
               string localTypeLibPath = Path.Combine(SourcePath, vbProj.ExeName);

               if (refKey == null)
                {
                    Logger.Instance.AddEntry(VBUCLoggingLevel.VBUC_WARNING, "Binary file from " + vbProj.Path + " is not registered.");
                    vbProj.IsRegisteredInProjectPath = false; 
                    vbProj.NumWarnings += 1;
                    return;
                }

               // Tries the subkey for the project's own version first; if that is missing, it
               // takes the last name in the list GetSubKeyNames returns.
               Microsoft.Win32.RegistryKey refVersionKey = PridalinReg.OpenRead(refKey, vbProj.Version);
                if (refVersionKey == null) //Fix having to do with the best match for the typelib versionning
                {
                    //Fallback to most recent version of the typelib found in the system
                    string bestMatchVersion = refKey.GetSubKeyNames()[refKey.GetSubKeyNames().GetUpperBound(0)];
                    refVersionKey = PridalinReg.OpenRead(refKey, bestMatchVersion);
                }

                if (refVersionKey != null)
               {
                   // The default value of the 0\win32 subkey holds the registered binary path. It
                   // is compared case-insensitively with SourcePath joined to the project's
                   // ExeName.
                   Microsoft.Win32.RegistryKey refVersionWin32Key = PridalinReg.OpenRead(refVersionKey, "0\\win32");
                   if (refVersionWin32Key != null)
                   {
                       var localPath = refVersionWin32Key != null ? (string)refVersionWin32Key.GetValue("") : "";
                       
                       // A mismatch marks the binary as registered in another path and adds one
                       // warning. A match keeps the flags set at the start.
                       if (!localTypeLibPath.ToLower().Equals(localPath.ToLower(), StringComparison.OrdinalIgnoreCase))
                       {
                           Logger.Instance.AddEntry(VBUCLoggingLevel.VBUC_WARNING, "Binary file from " + vbProj.Path + " is registered in another path.(registry path: " + localPath + ")");
                           vbProj.IsRegisteredInProjectPath = false;
                           vbProj.IsRegisteredInAnotherPath = true;
                           vbProj.NumWarnings += 1;
                       }
                       refVersionWin32Key.Close();
                   }
                   refVersionKey.Close();
               }


            }
        }

        /// <summary>
        /// Points the VB project at a located binary. It records the change as user commands,
        /// replaces the old reference GUID with the binary's GUID when they differ, and moves other
        /// projects' references to that binary over to internal references to this project.
        /// </summary>
        public void SetBinaryName(DRARIFENProject projVB, string binaryPath)
        {
            string path = "";
            // A path under SourcePath is stored relative by removing the SourcePath text. For the
            // GUID lookup it is joined back to SourcePath.
            if (binaryPath.Contains(SourcePath))
            {
                path = binaryPath.Replace(SourcePath, "");
            }
            else
            {
                path = binaryPath;
            }

            string guid = GetBinaryInfo.GetGuidFromBinary((Path.IsPathRooted(path)) ? path : Path.Combine(SourcePath, path), "");
            // Opens a command group, so the commands computed below are grouped under "Locate
            // binary file".
            TUser.Instance.NewCommandGroup("Locate binary file", true);
            TUser.Instance.Compute(ActionType.OverrideCommandBinary, projVB.ExeName + ";" + path, projVB.Path);

            if (guid != projVB.ReferenceGuid)
            {
                TUser.Instance.Compute(ActionType.OverrideReferenceGuid, projVB.ReferenceGuid + ";" + guid, projVB.Path);
            }

            TExternalReference projExtRef = GetResolvedExternalRef(projVB.ReferenceGuid);
            if (projExtRef != null)
            {
                foreach (TUpgradeProject project in Projects)
                {
                    TResolvedReference extRef = project.GetResolvedRef(projVB.ReferenceGuid, project.References); //Find ref with old guid (ex. to MSCOMCTL.OCX)
                    TResolvedReference vbRef = project.GetResolvedRef(projVB.Path, project.References);           //Find ref with path guid if exist

                    // A project that references the binary only as an external component gets that
                    // reference turned into an internal reference to projVB.
                    if (extRef != null && vbRef == null)
                    {
                        Logger.Instance.AddEntry(VBUCLoggingLevel.VBUC_VERBOSE, "Automatically setting reference:  " + extRef.RefId + " as internal.");
                        TUser.Instance.Compute(ActionType.ReferenceMakeInternal, extRef.RefId + ";" + projVB.Path, project.Path);
                    }
                    else if (extRef != null && vbRef != null)
                    {
                        foreach (TDynamicReference dr in extRef.DynamicReferences)
                        {
                            TUser.Instance.Compute(ActionType.AddDynamicReference, dr, project.Path, vbRef.RefId);

                            Logger.Instance.AddEntry(VBUCLoggingLevel.VBUC_VERBOSE, "Automatically copying dynamic reference to existing internal reference.");
                        }

                        TUser.Instance.Compute(ActionType.RemoveReference, extRef, project.Path);
                        Logger.Instance.AddEntry(VBUCLoggingLevel.VBUC_VERBOSE, "Automatically removing reference " + extRef + " from " + project.Path);
                    }
                }

                // Finally the external reference is removed from projVB itself when
                // CanExternalRefBeRemoved allows it.
                if (CanExternalRefBeRemoved(projVB.ReferenceGuid))
                {
                    TUser.Instance.Compute(ActionType.RemoveReference, projExtRef, projVB.Path);
                    Logger.Instance.AddEntry(VBUCLoggingLevel.VBUC_VERBOSE, "Automatically removing reference " + projExtRef.Guid + " from " + projVB.Path);
                }
            }
        }

        /// <summary>
        /// Calls Upgraded for every project, and Preprocessed for VB projects, against the current
        /// output path and language. Their return values are discarded.
        /// </summary>
        public override void RefreshStatusOfProjects()
        {
            foreach (TUpgradeProject proj in Projects)
            {
                proj.Upgraded(OutputPath, this.GenerateCS);
                if (proj is DRARIFENProject)
                {
                    (proj as DRARIFENProject).Preprocessed(OutputPath, this.GenerateCS);
                }
            }
        }

        public void NotifyFileProgress(TUpgradeProject proj, string sourceFile, string targetFile, int status)
        {
            // An empty file name leaves the notifier's current file unchanged and is still passed
            // on to the project.
            if (!string.IsNullOrEmpty(sourceFile))
                this.Notifier.SourceFile = sourceFile;

            // Progress is passed on by concrete project type; any other type only logs an error.
            if (proj is DRARIFENUpgradeProject)
                (proj as DRARIFENUpgradeProject).NotifyFileProgress(sourceFile, targetFile, status);
            else if (proj is TASPUpgradeProject)
                (proj as TASPUpgradeProject).NotifyFileProgress(sourceFile, targetFile, status);
            else
                Zenletia.VBUMKernel.SolutionManagement.Logger.Instance.AddEntry(Zenletia.VBUMKernel.SolutionManagement.VBUCLoggingLevel.VBUC_ERROR, "NotifyFileProgress could not be done");
        }

        /// <summary>
        /// Lists the preprocess and upgrade status files of VB upgrade projects that exist on disk,
        /// in project order, preprocess file first.
        /// </summary>
        public List<string> GetStatusFileList()
        {
            List<string> result = new List<string>();
            foreach (TUpgradeProject p in Projects)
            {
                if (p is DRARIFENUpgradeProject)
                {
                    DRARIFENUpgradeProject proj = p as DRARIFENUpgradeProject;
                    if (proj != null)
                    {
                        string pStatus = proj.GetPreprocessStatusFilePath(OutputPath);
                        if (File.Exists(pStatus))
                            result.Add(pStatus);
                        string uStatus = proj.GetUpgradeStatusFilePath(OutputPath);
                        if (File.Exists(uStatus))
                            result.Add(uStatus);
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Example: VS12 gives Framework47; VS14, VS15 and any other version give Framework48.
        /// </summary>
        public static DotNETFrameworkVersion GetTargetFrameworkBasedOnVsVersion(VisualStudioVersion currentVisualStudioVersion)
        {
            switch (currentVisualStudioVersion)
            {
                case VisualStudioVersion.VS12:
                    {
                        return DotNETFrameworkVersion.Framework47;
                    }
                case VisualStudioVersion.VS14:
                case VisualStudioVersion.VS15:
                    {
                        return DotNETFrameworkVersion.Framework48;
                    }
                default:
                    {
                        return DotNETFrameworkVersion.Framework48;
                    }
            }
        }

        /// <summary>
        /// Overrides the Projects member declared on VBSolution so that VBUpgradeProject and
        /// ASPUpgradeProject elements deserialize as the upgrade project types; other element names
        /// there are not mapped. A new serializer is built on each call.
        /// </summary>
        private static XmlSerializer GetXmlSerializerUpgradeSolution()
        {
            XmlElementAttribute xmlElementVBProjectAttribute = new XmlElementAttribute("VBUpgradeProject", typeof(DRARIFENUpgradeProject));
            XmlElementAttribute xmlElementASPProjectAttribute = new XmlElementAttribute("ASPUpgradeProject", typeof(TASPUpgradeProject));
            XmlAttributes attributes = new XmlAttributes();
            attributes.XmlElements.Add(xmlElementVBProjectAttribute);
            attributes.XmlElements.Add(xmlElementASPProjectAttribute);
            XmlAttributeOverrides xmlAttributeOverrides = new XmlAttributeOverrides();
            xmlAttributeOverrides.Add(typeof(VBSolution), "Projects", attributes);
            return new XmlSerializer(typeof(VBUpgradeSolution), xmlAttributeOverrides);
        }

        /// <summary>
        /// Save and load go through the same overrides, so a saved solution reads back with the
        /// same project types.
        /// </summary>
        protected override XmlSerializer GetXmlSerializer()
        {
            return GetXmlSerializerUpgradeSolution();
        }

        /// <summary>
        /// Reads the Version attribute on the root VBUpgradeSolution element. An empty version or
        /// "10.0" continues at once. Any other version asks the user, and only a Yes continues. A
        /// missing file gives false.
        /// </summary>
        public static bool ContinueProcess(string fileName)
        {
            if (File.Exists(fileName))
            {
                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                doc.Load(fileName);
                XmlNode slnNode = doc.SelectSingleNode(nameof(VBUpgradeSolution));
                string version = slnNode.Attributes["Version"].Value;

                //If the solution is being opened from an older version (2.x)
                if (!string.IsNullOrEmpty(version) && version != "10.0")
                {
                    var result = MessageBox.Show("This version of the VBUC uses a new upgrade solution format.\r\n\r\nYour solution can be automatically updated. However, you might need to verify the references information and it might require resolving some of them again.\r\n\r\nDo you want to continue with automatic conversion?", "Warning!", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                    if (result == DialogResult.Yes)
                    {
                        return true;
                    }
                }
                else
                {
                    return true;
                }
            }
            return false;
        }
    }
}
