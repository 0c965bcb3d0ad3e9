using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.ComponentModel;
using Zenletia.VBUMKernel;
using Zenletia.VBUpgrade;
using System.Windows.Forms;
using Zenletia.VBUMKernel.Interfaces;
using FingerprintLib;
using Zenletia.VBUMKernel.SolutionManagement.VBUCConnector;
using System.Text;
using Zenletia.VBUMKernel.SolutionManagement.VBUCConnector.Interfaces;
using System.Text.RegularExpressions;
using System.Reflection;
using Microsoft.Win32;

namespace Zenletia.VBUMKernel.SolutionManagement
{
    /// <summary>
    /// Generic class.
    /// Contains the solution declaration and methods to use for load and save solutions.
    /// A VBSolution object can be serialized to a .VBUpgradeSolution file.
    /// </summary>
    [XmlRootAttribute("VBSolution", Namespace = "", IsNullable = false)]
    public class VBSolution : INotifyPropertyChanged
    {
        /// <summary>
        ///  Occurs when a property value changes. 
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        [XmlIgnore]
        public LOCCountsAccumulated Summary
        {
            get { return summary; }
            set { summary = value; }
        }

        public void RaisePropertyChanged(string propertyName)
        {
            if ( PropertyChanged != null )
            {
                PropertyChanged(this,
                    new PropertyChangedEventArgs(propertyName));
            }
        }

        [XmlIgnore]
        public bool IsDirty { get; set; }
        public void Touch()
        {
            IsDirty = true;
        }

        [XmlIgnore]
        public bool LocChanged
        {
            get { return locChanged; }
            set { locChanged = value; }
        }

        [XmlIgnore]
        public bool AssessmentMode
        {
            get { return assessmentMode; }
            set { assessmentMode = value; }
        }

        [XmlIgnore]
        public int TotalRepeatedCodeLines
        {
            // This is the effective line count of supported VB6 files that were seen in more than
            // one project. It is valid only after AddLOCCounts has run over the projects.
            get { return Summary.SharedVB6Supported.GetEffectiveLines(); }
        }

        [XmlIgnore]
        public int TotalCodeLines
        {
            // The three summaries are added before taking effective lines. Shared lines are
            // included, so a file in two projects counts once in VB6Supported and once more in
            // SharedVB6Supported.
            get { return (Summary.VB6Supported + Summary.SharedVB6Supported + Summary.ASPLines).GetEffectiveLines(); }
        }

        /// <summary>
        /// The instance that takes references to projects and solves 
        /// which of them are internal and which of them are external.
        /// </summary>
        [XmlIgnore]
        public ReferenceSolver ReferenceSolver
        {
            get { return referenceSolver; }
            set { referenceSolver = value; }
        }

        [XmlIgnore]
        public int TotalVBCodeLines
        {
            get
            {
                // This total is computed fresh from each project's own counts. It does not use the
                // solution summary, so shared files are counted once per project that holds them.
                int res = 0;
                foreach ( TUpgradeProject project in this.Projects )
                {
                    if ( project is DRARIFENProject )
                        res += (project as DRARIFENProject).AllLOCCounts.GetEffectiveLines();
                }
                return res;
            }
        }

        [XmlIgnore]
        public int TotalASPCodeLines
        {
            get
            {
                // Like TotalVBCodeLines, this sums per project. Only TASPProject instances
                // contribute.
                int res = 0;
                foreach ( TUpgradeProject project in this.Projects )
                {
                    if ( project is TASPProject )
                        res += (project as TASPProject).AllLOCCounts.GetEffectiveLines();
                }
                return res;
            }
        }

        /// <summary>
        /// Indicates the presence of an .asp project in the solution.
        /// </summary>
        [XmlIgnore]
        public bool AspEnabled
        {
            get { return aspEnabled; }
            set { aspEnabled = value; }
        }

        /// <summary>
        /// BackgroundWorkerThread object that holds invokes several methods for reporting progress.
        /// </summary>
        [XmlIgnore]
        public BackgroundWorker WorkerThread
        {
            get { return workerThread; }
            set { workerThread = value; }
        }

        /// <summary>
        /// Returns the report of the preprocessing partner projects
        /// </summary>
        [XmlIgnore]
        public string IncludeNeededReport
        {
            get { return includeNeededReport; }
            set { includeNeededReport = value; }
        }

        /// <summary>
        /// Indicates that the IncludeNeeded process was performed for this solution
        /// </summary>
        [XmlIgnore]
        public bool IncludeNeeded
        {
            get { return includeNeeded; }
            set { includeNeeded = value; }
        }

        /// <summary>
        /// Specifies whether upgrade wizard processes was cancelled.
        /// </summary>
        [XmlIgnore]
        public bool Cancelled
        {
            get { return cancelled; }
            set { cancelled = value; }
        }

        /// <summary>
        /// Manages the list of warnings in a solution.
        /// </summary>
        [XmlIgnore]
        public WarningManager WarningManager
        {
            get { return warningManager; }
            set { warningManager = value; }
        }

        /// <summary>
        /// Responsible for the arrangement of actions done in the solution.
        /// </summary>
        [XmlIgnore]
        public Logger TheLog
        {
            get { return theLog; }
            set { theLog = value; }
        }

        /// <summary>
        /// Collection of additional folders that have to be considered to
        /// resolve a reference.
        /// </summary>
        [XmlElement()]
        public List<string> IncludeFolders
        {
            get { return includeFolders; }
            set
            {
                IsDirty = true;
                includeFolders = value;
            }
        }

        /// <summary>
        /// Collection of external references
        /// </summary>
        [XmlElement("ExternalReference")]
        public List<TExternalReference> ExternalReferences
        {
            get { return externalReferences; }
            set
            {
                IsDirty = true;
                externalReferences = value;
            }
        }

        /// <summary>
        /// Collection of projects to be upgraded
        /// </summary>
        [XmlElement(ElementName="VBProject",Type=typeof(DRARIFENProject))]
        [XmlElement(ElementName="ASPProject",Type=typeof(TASPProject))]
        public ProjectList Projects
        {
            // The list is created lazily so a solution built by the XML serializer never returns
            // null here.
            get
            {
                if ( _projects == null )
                {
                    _projects = new ProjectList();
                }
                return _projects;
            }
            // The handler is moved from the old list to the new one, so only the current list
            // raises Projects_CollectionChanged. Assigning the same instance does nothing and
            // leaves IsDirty untouched.
            set
            {
                if ( this._projects != value )
                {
                    if ( _projects != null )
                    {
                        _projects.CollectionChanged -= this.Projects_CollectionChanged;
                    }
                    IsDirty = true;

                    this._projects = value;
                    if ( _projects != null )
                    {
                        _projects.CollectionChanged += this.Projects_CollectionChanged;
                    }
                }
            }
        }

        /// <summary>
        /// Gets the projects indexed by type (.vbp or .asp) 
        /// </summary>
        /// <param name="vbProjects">.vbp projects</param>
        /// <param name="aspProjects">.asp projects</param>
        public void GetProjectsByType(ref ProjectList vbProjects, 
            ref ProjectList aspProjects)
        {
            foreach ( TUpgradeProject project in Projects )
            {
                if ( project.isAspProject() )
                    aspProjects.Add(project);
                else
                    vbProjects.Add(project);
            }
        }

        /// <summary>
        /// Indicates the presence of the asp porject in the current solution.
        /// </summary>
        public bool HasAspProject()
        {
            foreach ( TUpgradeProject upgProject in Projects )
            {
                if ( upgProject.isAspProject() )
                {
                    return true;
                }
            }
            return false;
        }

        private void Projects_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
        }
        /// <summary>
        /// Requirement to preserve a connection between an upgrade process 
        /// and a project file.
        /// </summary>
        [XmlElement("SolutionProject")]
        public TSolutionProject SolutionProject
        {
            get
            {
                return solutionProject;
            }
            set
            {
                IsDirty = true;
                solutionProject = value;
            }
        }

        /// <summary>
        /// Requirement to store information about the Global Interfaces Project
        /// </summary>
        [XmlElement("GlobalInterfacesProject")]
        public TSolutionProject GlobalInterfacesProject
        {
            get
            {
                return globalInterfacesProject;
            }
            set
            {
                IsDirty = true;
                globalInterfacesProject = value;
            }
        }

        /// <summary>
        /// Collection of shares solution files projects
        /// </summary>
        [XmlElement("VBSharedFilesProject")]
        public List<VBSharedFilesProject> SharedFilesProjects
        {
            get { return sharedFilesProject; }
            set
            {
                IsDirty = true;
                sharedFilesProject = value;
            }
        }
        /// <summary>
        /// Group of the commands done in the solution.
        /// </summary>
        [XmlElement("CommandGroup")]
        public List<TCommandGroup> CommandGroupList
        {
            get { return commandGroupList; }
            set
            {
                IsDirty = true;
                commandGroupList = value;
            }
        }

        /// <summary>
        /// Name of the solution
        /// </summary>
        [XmlAttribute()]
        public string Name
        {
            get { return name; }
            set
            {
                IsDirty = true;
                name = value;
            }
        }

        /// <summary>
        /// Path where the original vb6 solution is located.
        /// </summary>
        [XmlIgnore]
        public string SourcePath
        {
            get { return sourcePath; }
            set
            {
                // A trailing separator is always appended. Code elsewhere strips SourcePath from
                // full paths with Replace, which leaves relative paths such as "App\A.vbp" with no
                // leading separator.
                sourcePath = value;
                if ( !sourcePath.EndsWith(Path.DirectorySeparatorChar.ToString()) )
                {
                    sourcePath = sourcePath + Path.DirectorySeparatorChar;
                }
            }
        }

        /// <summary>
        /// Path to save the preprocess information folder.
        /// </summary>
        public string PreprocessPath
        {
            // This is derived from outputPath on each read and is never stored. It follows any
            // later change to OutputPath.
            get { return Path.Combine(outputPath, "PreProcessInfo"); }
        }

        /// <summary>
        /// Integration method for upgrade helpers
        /// </summary>
        [XmlAttribute()]
        public HelpersIntegrationMode HelpersIntegrationMode
        {
            get { return helpersIntegrationMode; }
            set
            {
                helpersIntegrationMode = value;                
                IsDirty = true;
                RaisePropertyChanged("HelpersIntegrationMode");
            }
        }

        /// <summary>
        /// Nuget Version for upgrade helpers
        /// </summary>
        [XmlIgnore]
        public string NugetVersion { get; set; }
        /// <summary>
        /// Namespace of the upgrade helpers
        /// </summary>
        [XmlAttribute()]
        public string HelpersNamespace
        {
            get { return helpersNamespace; }
            set
            {
                // IsDirty is set only when the value actually changes, unlike most setters here.
                if (helpersNamespace != value)
                {
                    helpersNamespace = value;
                    IsDirty = true;
                }
            }
        }

        /// <summary>
        /// Output path location where the upgraded folder is located
        /// </summary>
        [XmlAttribute()]
        public string OutputPath
        {
            // Setting OutputPath also resets SupportPath to "<output>\UpgradeSupport". To keep a
            // custom SupportPath, assign it after OutputPath, as PostLoad does.
            get { return outputPath; }
            set
            {
                IsDirty = true;
                outputPath = value;
                SupportPath = Path.Combine(outputPath, cSupportDirectoryName);
            }
        }

        /// <summary>
        /// Path to save support files.
        /// </summary>
        // Declared after OutputPath, so it is written after it and a loaded file sets it after OutputPath's setter has run.
        [XmlAttribute()]
        public string SupportPath
        {
            get { return supportPath; }
            set
            {
                IsDirty = true;
                supportPath = value;
            }
        }

        /// <summary>
        /// Phases to upgrade the solution.
        /// </summary>
        [XmlAttribute()]
        public int PhasesUpgradeOptions { get; set; }

        /// <summary>
        /// Holds the value of the last phase executed in the upgrade process..
        /// </summary>
        [XmlAttribute()]
        public int PhasesUpgrade
        {
            get; set;
        }

        /// <summary>
        /// Specifies the type of upgrade.
        /// </summary>
        [XmlAttribute()]
        public string UpgradeOption
        {
            get { return upgradeOption; }
            set
            {
                IsDirty = true;
                upgradeOption = value;
            }
        }

        [XmlIgnore]
        public int ParallelismDegree
        {
            get { return parallelismDegree; }
            set
            {
                IsDirty = true;
                parallelismDegree = value;
            }
        }

        /// <summary>
        /// Indicates if the work will be bullet parallel during the migration.
        /// </summary>
        [XmlIgnore]
        public bool IsParallelMigration
        {
            get { return isParallelMigration; }
            set
            {
                IsDirty = true;
                isParallelMigration = value;
            }
        }

        /// <summary>
        /// Specifies what information the log should have. 
        /// </summary>
        [XmlAttribute()]
        public int LoggingLevel
        {
            get { return loggingLevel; }
            set
            {
                IsDirty = true;
                loggingLevel = value;
                // Setting the level also changes the level of the shared Logger, so it affects
                // every solution in the process. The value must map to a VBUCLoggingLevel member.
                Logger.Instance.SetLoggingLevel((VBUCLoggingLevel) value);
            }
        }

        [XmlIgnore]
        public bool STOP_AFTER_AST
        {
            get { return isSTOP_AFTER_AST; }
            set { isSTOP_AFTER_AST = value; }
        }

        /// <summary>
        /// Extension of the target programming language.
        /// </summary>
        [XmlAttribute()]
        public string TargetLanguage
        {
            // The stored string is ignored on read and rebuilt from GenerateCS. It is always
            // ".csproj" or ".vbproj".
            get
            {
                targetLanguage = GenerateCS ? ".csproj" : ".vbproj";
                return targetLanguage;
            }
            set
            {
                IsDirty = true;
                // Any value other than exactly ".csproj" selects VB output, including ".CSPROJ" or
                // an empty string.
                GenerateCS = value.Equals(".csproj") ? true : false;
                targetLanguage = value;
            }
        }

        /// <summary>
        /// To determine wether the target programming language is C#.
        /// </summary>
        [XmlIgnore]
        public bool GenerateCS
        {
            get { return generateCS; }
            set
            {
                // IsDirty is set only when the value actually changes.
                if ( value != generateCS )
                {
                    IsDirty = true;
                    generateCS = value;
                }
            }
        }

        /// <summary>
        /// Version of the visual studio version to use brought up from registry.
        /// </summary>
        [XmlAttribute()]
        public VisualStudioVersion VsVersion
        {
            get { return vsVersion; }
            set
            {
                IsDirty = true;
                vsVersion = value;
            }
        }

        /// <summary>
        /// Version of .NET Framework.
        /// </summary>
        [XmlAttribute()]
        public DotNETFrameworkVersion NETFrameworkVersion
        {
            get { return _NETFrameworkVersion; }
            set
            {
                IsDirty = true;
                _NETFrameworkVersion = value;
            }
        }

        /// <summary>
        /// Useful for knowing if the the solution is being upgrade for target New .NETFramework.
        /// </summary>
        [XmlAttribute()]
        public bool newDotNETMode
        {
            // This is true only for the three listed target frameworks. DetectVisualStudioVersion
            // reads it to skip registry probing.
            get { return (_NETFrameworkVersion == DotNETFrameworkVersion.NET_6
                    || _NETFrameworkVersion == DotNETFrameworkVersion.NET_8
                    || _NETFrameworkVersion == DotNETFrameworkVersion.NET_9);
            }
        }

        /// <summary>
        /// Useful for knowing if the upgrade helpers library integration mode is nugets.
        /// </summary>
        [XmlAttribute()]
        public bool newDotNETOrNugetsMode
        {
            // This property is get-only, so XmlSerializer writes it on save and cannot set it on
            // load.
            get { return newDotNETMode
                    || helpersIntegrationMode == HelpersIntegrationMode.Nugets;
            }
        }

        /// <summary>
        /// Number of projects in .vbp file.
        /// </summary>
        [XmlIgnore]
        public int NumProjects
        {
            get { return numProjects; }
            set { numProjects = value; }
        }

        /// <summary>
        /// User defined folder depth for search loop
        /// </summary>
        [XmlAttribute()]
        public int FolderDepth
        {
            get { return folderDepth; }
            set
            {
                IsDirty = true;
                folderDepth = value;
            }
        }

        /// <summary>
        /// Name of the solution only. 	
        /// </summary>
        [XmlAttribute()]
        public string SlnName
        {
            get { return slnName; }
            set
            {
                IsDirty = true;
                slnName = value;
            }
        }

        /// <summary>
        /// Version for the solution and its projects
        /// </summary>
        [XmlAttribute()]
        public string Version
        {
            get{ return version;}
            set
            {
                IsDirty = true;
                version = value;
            }
        }

        /// <summary>
        /// Gets/sets the filenames of the files for each path that needs renaming.
        /// </summary>
        [XmlArray("FilenameClashes")]
        public List<string> FilenameClashes
        {
            get
            {
                // Names are lowercased and made distinct before grouping. The same file in two
                // projects therefore collapses to one entry, and only different extensions on the
                // same base name make a clash. For example, "Main.frm" and "main.bas" both group
                // under "main", the group has 2 members, and "main" is reported.
                var solutionClashes =
                    Projects.SelectMany(project => project.SourceFilesAll.Values)
                        .Select(file => file.Filename.ToLower())
                        .Distinct()
                        .GroupBy(filename => filename.Substring(0, filename.Length - Path.GetExtension(filename).Length));

                // Only groups with more than one member survive. The result is rebuilt on every
                // get, so a value assigned through the setter is replaced the next time the list
                // is read.
                fileNameClashes =
                    solutionClashes
                        .Where(g => g.Count() > 1)
                        .Select(g => g.Key)
                        .ToList();

                return fileNameClashes;
            }
            set
            {
                IsDirty = true;
                fileNameClashes = value;
            }
        }

        /// <summary>
        /// Initialization of the solution, when a new .vbuc is created.
        /// </summary>
        public VBSolution(string Name, string sourcePath):
            this()
        {
            this.Name = Name;
            SourcePath = sourcePath;
            Logger.Instance.SetLogLocation(SourcePath + Path.DirectorySeparatorChar);
        }

        /// <summary>
        /// Initialization of the solution, when a new .vbuc is created.
        /// </summary>
        public VBSolution(string Name, string sourcePath, IVBUCConnector connector) :
            this()
        {
            this.Name = Name;
            VBUCConnectorManager.getInstance().VBUCConnector = connector;            
            SourcePath = sourcePath;
            Logger.Instance.SetLogLocation(SourcePath + Path.DirectorySeparatorChar);
        }

        /// <summary>
        /// Initialization of the solution, when a new .vbuc is created.
        /// </summary>
        public VBSolution(string Name, string outputPath, string sourcePath) :  
            this()        
        {
            this.Name = Name;
            this.outputPath = outputPath;
            SourcePath = sourcePath;
            Logger.Instance.SetLogLocation(SourcePath + Path.DirectorySeparatorChar);
        }

        private List<TExternalReference> externalReferences = new List<TExternalReference>();

        /// <summary>
        ///  Stores a value to how many projects exists.
        /// </summary>
        private int numProjects;

        /// <summary>
        /// Projects of the solution.
        /// </summary>
        protected ProjectList _projects;

        /// <summary>
        /// The name of the solution.
        /// </summary>
        private string name = "";

        /// <summary>
        /// Path to the original vb6 solution.
        /// </summary>
        private string sourcePath = "";

        /// <summary>
        /// Path to store support files
        /// </summary>
        private string supportPath = "";

        /// <summary>
        /// Path to the location of the destination projects.
        /// </summary>
        private string outputPath = "";

        /// <summary>
        /// What programming language the solution is being migrated to.
        /// </summary>
        private string targetLanguage = "";

        /// <summary>
        /// Type of upgrade.
        /// It is an enumeration, same can be found under Common.
        /// </summary>
        private string upgradeOption = "";
        protected const bool OUTPUTRELATIVE = true;

        /// <summary>
        /// Stores the degree of parallelism.
        /// </summary>
        private int parallelismDegree;

        /// <summary>
        /// Tells whether the migration task will be parallel bullet.
        /// </summary>
        private bool isParallelMigration = true;
        private bool generateCS = true;
        public const string cDefaultOutputPathName = "UpgradeOutput";
        public const string cSupportDirectoryName = "UpgradeSupport";

        private bool locChanged = false;

        /// <summary>
        /// Specifies whether the solution is in assessment mode.
        /// </summary>
        private bool assessmentMode = false;

        /// <summary>
        /// Regular expression to evaluate a string to form number+dot+number.
        /// </summary>
        private Regex intVersion = new Regex(@"^[0-9]+[.][0-9]+$", RegexOptions.Compiled);
        private TSolutionProject solutionProject;
        private TSolutionProject globalInterfacesProject;

        /// <summary>
        /// Manages the warnings registered in a solution.
        /// </summary>
        private WarningManager warningManager = new WarningManager();

        /// <summary>
        /// Controls the collection of shared files projects in a solution.
        /// </summary>
        private List<VBSharedFilesProject> sharedFilesProject = new List<VBSharedFilesProject>();

        /// <summary>
        /// Stores the information about the partners that had to be preprocessed.
        /// </summary>
        private string includeNeededReport = "";

        /// <summary>
        /// Implemented to customize search folder level.
        /// </summary>
        private int folderDepth = 1;

        /// <summary>
        /// Stores the commands called during the upgrade process.
        /// </summary>
        private List<TCommandGroup> commandGroupList = new List<TCommandGroup>();

        /// <summary>
        /// Version of the solution.
        /// </summary>
        private string version = "10.0";

        /// <summary>
        /// Stores the paths where useful references can appear.
        /// </summary>
        private List<string> includeFolders = new List<string>();

        /// <summary>
        /// Stores files with the same name.
        /// </summary>
        private List<string> fileNameClashes = new List<string>();

        /// <summary>
        /// Stores the name the same name given to the .VBCSln file.
        /// </summary>
        private string slnName = "";

        /// <summary>
        /// Stores the Visual Studio version
        /// </summary>
        private static VisualStudioVersion vsVersion;

        /// <summary>
        /// Stores the .NET Framework version
        /// </summary>
        private static DotNETFrameworkVersion _NETFrameworkVersion;

        /// <summary>
        /// Helpers integration mode
        /// </summary>
        private HelpersIntegrationMode helpersIntegrationMode;
        /// <summary>
        /// Default Helpers Namespace
        /// </summary>
        private string helpersNamespace = "UpgradeHelpers";
        /// <summary>
        /// Stores whether .asp project is present in the solution.
        /// </summary>
        private bool aspEnabled;
        //Collection of key reference to value source file
        private Dictionary<string, List<string>> cacheIncludeFiles = new Dictionary<string, List<string>>();

        private ReferenceSolver referenceSolver;

        /// <summary>
        /// Icon in the notification area of the taskbar that is displayed when the application is minimized.
        /// </summary>
        [XmlIgnore]
        public static NotifyIcon notify;

        /// <summary>
        /// Stores the information to log in a solution.
        /// </summary>
        private Logger theLog;
        private bool cancelled = false;

        /// <summary>
        /// BackgroundWorker object that invokes methods for reporting progress.
        /// </summary>
        private BackgroundWorker workerThread;

        /// <summary>
        /// Tells wheter the process IncludeNeeded happened.
        /// </summary>
        private bool includeNeeded = false;

        /// <summary>
        /// Level of the information written to the log.
        /// </summary>
        private int loggingLevel;

        /// <summary>
        /// Indicates if a .vbproj is not generated but an .ast one
        /// </summary>
        private bool isSTOP_AFTER_AST = false;

        /// <summary>
        /// Files already counted while accumulating the line counts.
        /// </summary>
        private HashSet<string> processedSharedFiles;
        private LOCCountsAccumulated summary;
        /// <summary>
        /// path for vswhere
        /// </summary>
        private const string VSWHERE_EXE_PATH = @"C:\Program Files (x86)\Microsoft Visual Studio\Installer\vswhere.exe";


        /// <summary>
        /// Common methodology to hold the VsVersion 
        /// </summary>
        /// <returns></returns>
        private VisualStudioVersion DetectVisualStudioVersion()
        {
            // Detection tries, in order: the new-.NET shortcut, the SxS\VS7 registry values,
            // project keys under several registry roots, then vswhere. If none yields a version,
            // it falls back to VS 2022.
            VisualStudioVersion resultVersion = VisualStudioVersion.CouldNotDetect;

            // This mapping is based on the latest MSDN documentation
            Dictionary<string, VisualStudioVersion> visualStudioVersionMapping = new Dictionary<string, VisualStudioVersion>() {
                { "17.0", VisualStudioVersion.VisualStudio2022 },
                { "16.0", VisualStudioVersion.VisualStudio2019 },
                { "15.0", VisualStudioVersion.VisualStudio2017 }
            };

            var registryPairs = new List<Tuple<RegistryKey, string>>();
            var myfound = false;

            // New .NET targets always use VS 2022, and no registry or process lookup is done.
            if (newDotNETMode)
            {
                resultVersion = VisualStudioVersion.VisualStudio2022;
            }
            else
            {
                // Version Detection Approach: From registry
                if (resultVersion == VisualStudioVersion.CouldNotDetect)
                {
                    registryPairs.Clear();
                    registryPairs.Add(new Tuple<RegistryKey, string>(
                        Registry.LocalMachine, @"SOFTWARE\Wow6432Node\Microsoft\VisualStudio\SxS\VS7"));

                    // Version Detection Approach: Pre-Populated Defaults
                    foreach (var registryPair in registryPairs)
                    {
                        object value = null;
                        // First check to see if the root exists
                        if (PridalinReg.OpenRead(registryPair.Item1, registryPair.Item2) != null)
                        {
                            // Check for all mapped version to identify selected one
                            foreach (var map in visualStudioVersionMapping)
                            {
                                try
                                {
                                    // GetValue returns null when the value name is absent under
                                    // the key. The first mapped version present wins, and the
                                    // dictionary lists 17.0 first.
                                    if (Microsoft.Win32.Registry.GetValue(
                                        registryPair.Item1.ToString() + "\\" + registryPair.Item2, map.Key, value) != null)
                                    {
                                        resultVersion = map.Value;
                                        myfound = true;
                                        break;
                                    }
                                }
                                catch
                                {
                                }
                            }
                            if (myfound)
                                break;
                        }
                    }
                }

                // Version Detection Approach: Hunt and Peck
                if (resultVersion == VisualStudioVersion.CouldNotDetect)
                {
                    // First reset the list of registry pairs
                    registryPairs.Clear();

                    registryPairs.Add(new Tuple<RegistryKey, string>(
                        Registry.LocalMachine, @"SOFTWARE\Wow6432Node\Microsoft\VisualStudio"));
                    registryPairs.Add(new Tuple<RegistryKey, string>(
                        Registry.CurrentUser, @"SOFTWARE\Microsoft\VisualStudio"));
                    registryPairs.Add(new Tuple<RegistryKey, string>(
                        Registry.LocalMachine, @"SOFTWARE\Microsoft\VisualStudio"));
                    registryPairs.Add(new Tuple<RegistryKey, string>(
                        Registry.LocalMachine, @"SOFTWARE\Microsoft\VCSExpress"));
                    registryPairs.Add(new Tuple<RegistryKey, string>(
                        Registry.LocalMachine, @"SOFTWARE\Microsoft\VBExpress"));
                    registryPairs.Add(new Tuple<RegistryKey, string>(
                        Registry.LocalMachine, @"SOFTWARE\Wow6432Node\Microsoft\VCSExpress"));
                    registryPairs.Add(new Tuple<RegistryKey, string>(
                        Registry.LocalMachine, @"SOFTWARE\Wow6432Node\Microsoft\VBExpress"));

                    foreach (var registryPair in registryPairs)
                    {
                        RegistryKey root = PridalinReg.OpenRead(registryPair.Item1, registryPair.Item2);
                        if (root != null)
                        {
                            foreach (var map in visualStudioVersionMapping)
                            {
                                // A version counts as installed if either "<ver>\Projects" or
                                // "<ver>_Config\Projects" exists under one of the roots. Roots are
                                // tried in list order, and the first match stops the search.
                                if (PridalinReg.OpenRead(root, string.Format(@"{0}\Projects", map.Key)) != null ||
                                    PridalinReg.OpenRead(root, string.Format(@"{0}_Config\Projects", map.Key)) != null)
                                {
                                    resultVersion = map.Value;
                                    myfound = true;
                                    break;
                                }
                            }
                            if (myfound)
                                break;
                        }
                    }
                }

                // Try to detect through VSWhere        
                switch (resultVersion)
                {
                    case VisualStudioVersion.VisualStudio2017:
                    case VisualStudioVersion.VisualStudio2019:
                    case VisualStudioVersion.VisualStudio2022:
                        break;
                    default:
                        try
                        {

                            var args = new System.Diagnostics.ProcessStartInfo();
                            if (System.IO.File.Exists(VSWHERE_EXE_PATH))
                            {
                                args.FileName = VSWHERE_EXE_PATH;
                                args.CreateNoWindow = true;
                                args.WindowStyle = System.Diagnostics.ProcessWindowStyle.Hidden;
                                // "catalog_productLineVersion" yields a year string such as
                                // "2019", which GetVisualStudioVersionFromString maps.
                                args.Arguments = @"-latest -property ""catalog_productLineVersion""";
                                args.UseShellExecute = false;
                                args.RedirectStandardOutput = true;
                                var p2 = System.Diagnostics.Process.Start(args);
                                // This blocks until vswhere exits. Only the first output line is
                                // read.
                                p2.WaitForExit();
                                var output = p2.StandardOutput.ReadLine().ToString();
                                VisualStudioVersion version = VisualStudioVersion.AutoDetect;
                                if (!string.IsNullOrEmpty(output))
                                {
                                    version = GetVisualStudioVersionFromString(output);
                                    if (version != VisualStudioVersion.CouldNotDetect)
                                        resultVersion = version;
                                }
                            }
                        }
                        catch { }
                        break;
                }

                // Default to VS 2022 if nothing was detected
                if (resultVersion == VisualStudioVersion.CouldNotDetect)
                {
                    resultVersion = VisualStudioVersion.VisualStudio2022;
                }
            }
            return resultVersion;
        }

        /// <summary>
        /// Converts a string value into a VisualStudioVersion
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static VisualStudioVersion GetVisualStudioVersionFromString(string value)
        {
            // Only the exact strings "2017", "2019" and "2022" map. Surrounding whitespace or any
            // other year gives CouldNotDetect.
            switch (value)
            {
                case "2017":
                    return VisualStudioVersion.VisualStudio2017;
                case "2019":
                    return VisualStudioVersion.VisualStudio2019;
                case "2022":
                    return VisualStudioVersion.VisualStudio2022;
                default:
                    return VisualStudioVersion.CouldNotDetect;
            }
        }

        /// <summary>
        /// Initializer. Default values.
        /// </summary>
        public VBSolution()
        {
            // vsVersion and _NETFrameworkVersion are static. Each new VBSolution re-runs detection
            // and overwrites the value for every existing instance. Detection runs here before a
            // deserialized NETFrameworkVersion is applied, so newDotNETMode reflects whatever
            // static value was already set.
            vsVersion = DetectVisualStudioVersion();
            Projects = new ProjectList();
            this.summary = new LOCCountsAccumulated();
            // Filenames are compared without regard to case. "C:\Src\Mod1.bas" and
            // "c:\src\mod1.bas" count as one file, so the second sighting goes to the shared
            // totals.
            this.processedSharedFiles = new HashSet<string>(StringComparer.InvariantCultureIgnoreCase);
            NugetVersion = Zenletia.VBUpgrade.UserSettings.Instance.HelpersNugetVersion;

            /// consider to receive log level from somewhere out of the solution class
            /// at this time this initialization sets a default level from the begining
            /// of an upgrade operation, when this log level is no longer being needed
            /// get ready to receive the "preferred log level" from command line or 
            /// any other reliable source.
            this.LoggingLevel = 1004;
        }

        /// <summary>
        /// Reset the summary of lines counted
        /// </summary>
        public void ResetLineCounts()
        {
            // The summary and the set of seen files must be cleared together. Clearing only the
            // summary would send every file to the Shared buckets on the next pass.
            summary.Reset();
            processedSharedFiles.Clear();
        }

        /// <summary>
        /// Adds the line counts of a file to the summary of the solution.
        /// </summary>
        public void AddLOCCounts( SourceFileBasic file )
        {
            bool isDuplicate = false;

            // First add this to the total and sub-total by file type
            if ( file.SourceTypeDetail == SourceTypeEnum.ASP_AspFile )
            {
                // We put this here beause ASP files can not share code, nothing else counts
                summary.ASPLines = summary.ASPLines + file.LineCounts;
            }
            else if ( !processedSharedFiles.Contains(file.Filename) )
            {
                //first time we encounter this file in the evaluated process 
                processedSharedFiles.Add(file.Filename);

                if ( file.Supported == true )
                {
                    //process tracking of lines with source code granted to be AST processed 
                    summary.VB6Supported = summary.VB6Supported + file.LineCounts;
                }
                else
                {
                    //process tracking of lines with source code unsupported by the AST tool 
                    summary.VB6Unsupported = summary.VB6Unsupported + file.LineCounts;
                }
            }
            else
            {
                // The file was already counted, so it is shared by more than one project
                isDuplicate = true;
                if ( file.Supported == true )
                {
                    //process tracking of duplicated source lines supported by AST
                    summary.SharedVB6Supported = summary.SharedVB6Supported + file.LineCounts;
                }
                else
                {
                    //process accumulator of duplicated source lines unsupported by AST
                    summary.SharedVB6Unsupported = summary.SharedVB6Unsupported + file.LineCounts;
                }
            }//end encounterments of shared files

            //add the lines to the sub-totals by file type
            if ( !summary.FileTypeSummaryList.ContainsKey(file.SourceTypeDetail) )
            {
                //in these cases code lines is only the file lines
                summary.FileTypeSummaryList.Add(file.SourceTypeDetail, file.LineCounts.Clone());
            }
            else
            {
                // Repeats of a type already present are left out, so per-type totals count each
                // shared file once.
                if ( !isDuplicate )
                {
                    //only in these first other cases we need to sum the code lines..
                    summary.FileTypeSummaryList[file.SourceTypeDetail] =
                        summary.FileTypeSummaryList[file.SourceTypeDetail] + file.LineCounts;
                }   //end condition for is duplicated code lines, do nothig, don't count
            }
        }

        /// <summary>
        /// Method to restore paths from persistence.
        /// </summary>
        /// <param name="fileName">Path of the serialized file.</param>
        protected void PostLoad(string fileName, bool recountProjectFiles)
        {
            // The source code path will be the path of the persistence file
            SourcePath = Path.GetDirectoryName(fileName) + Path.DirectorySeparatorChar;

            // The paths might need to be builded if they are defined relative to the solution
            string storedSupportPath = SupportPath;
            OutputPath = Utils.BuildAbsolutePath(fileName, OutputPath);
            SupportPath = Utils.BuildAbsolutePath(fileName, storedSupportPath);


            // The project file will only have the name, but now we need to build the
            // accurate source code and path. We iterate over the list and recount for each of them
            foreach ( TUpgradeProject projItem in Projects )
            {
                // Deserialized projects carry no back-reference or source root, so both are set
                // before anything reads their paths.
                projItem.Solution = this;
                projItem.SourcePath = SourcePath;
            }

            // projects are loaded from an xml with relative paths
            MakeIncludePathsAbsolute();
            Projects.TopologicalSort();

            foreach ( TCommandGroup group in CommandGroupList )
            {
                //When we are opening because it is alive forever
                group.Save = true;
            }

            TUser.Instance.Initialize(this);

            Logger.Instance.SetLogLocation(SourcePath);

            // When the recount is skipped, line totals stay at their reset state until a later
            // recount or refresh.
            if ( recountProjectFiles )
            {
                RecountProjectFiles();
            }
            RefreshStatusOfProjects();
        }

        /// <summary>
        /// Reads the VBCSln xml and deserializes it.
        /// </summary>
        /// <param name="xs">Deserializes the information that is stored in a XML document.</param>
        /// <param name="fileName">The path where the vbuc has been saved.</param>
        /// <param name="recountProjectFiles">Specifies if the solution has to be initialized.</param>
        /// <returns>Solution solution to return or null.</returns>
        protected static object Load(XmlSerializer xs, string fileName, bool recountProjectFiles, Type type)
        {
            object projectUpgraded;

            //If the .vbuvg file doesn't exist
            if ( !System.IO.File.Exists(fileName) )
            {
                MessageBox.Show(fileName + " does not exist, please select a valid file.", "File Not Found", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }

            fileName = System.IO.Path.GetFullPath(fileName);

            //if the .vbuvg file is set to read only, don't let the user load it.
            //to avoid manual modifications.
            var fileAttributes = new FileInfo(fileName);
            // A read-only solution file is refused outright rather than opened for viewing.
            if ( (fileAttributes.Attributes & System.IO.FileAttributes.ReadOnly) == System.IO.FileAttributes.ReadOnly )
            {
                MessageBox.Show(Zenletia.StringResources.Default.ReadOnlySolution, Zenletia.StringResources.Default.ReadOnlySolutionCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }

            XmlSchema schema = XmlSchema.Read(Assembly.GetExecutingAssembly().GetManifestResourceStream(
                "Zenletia.VBUMKernel.SolutionManagement.VBUpgradeSolution.xsd"), null);

            //To validate that he referenced .vbuvg file has the correct format of a upgraded solution.
            var settings = new XmlReaderSettings();
            // The embedded schema is added only for subclasses of VBSolution. Plain VBSolution
            // files are read with schema validation switched on but no schema added.
            if ( !type.Equals(typeof(VBSolution)) )
            {
                // It will be needed to send an empty xsd schema to the asp project to avoid the error
                // of duplicates
                settings.Schemas.Add(schema);
            }
            // The handler turns validation errors into exceptions. These surface inside
            // Deserialize, are caught below, and yield null. Validation warnings are ignored.
            settings.ValidationEventHandler += new ValidationEventHandler(settings_ValidationEventHandler);
            settings.ValidationType = ValidationType.Schema;
            using ( XmlReader reader = XmlReader.Create(fileName, settings) )
            {
                try
                {
                    //Serialize object from .vbuvg file.
                    projectUpgraded = xs.Deserialize(reader);
                }
                catch ( Exception exc )
                {
                    projectUpgraded = null;
                    Logger.Instance.AddEntry(VBUCLoggingLevel.GUI_ERROR, "Error deserializing .VBCSln file: " + exc.Message);
                }

                // Artefact Solution and Reference for always having an internal project
                if ( projectUpgraded != null )
                {
                    InitSolutionProject((VBSolution)projectUpgraded);
                    InitGlobalInterfacesProject((VBSolution)projectUpgraded);
                }

                return projectUpgraded;
            }
        }

        public virtual void RefreshStatusOfProjects()
        {
        }

        private static void settings_ValidationEventHandler(object sender, ValidationEventArgs e)
        {
            // Only errors throw. Warnings pass silently.
            if ( e.Severity == System.Xml.Schema.XmlSeverityType.Error )
                throw new Exception(e.Message);
        }

        [XmlIgnore]
        public string SaveErrorMsg { get; private set; }

        /// <summary>
        /// Persists the information about the solution.
        /// </summary>
        public bool Save(string fileName)
        {
            // Save the absolute paths and then restore them after we write the file
            bool saved = false;
            string absoluteOutput = OutputPath;
            string absoluteSupport = SupportPath;

            SaveErrorMsg = string.Empty;
            try
            {
                //Overwrites the CommandGroupList.
                CommandGroupList = TUser.Instance.GetSaveCommandList();

                // assign the correct targetlanguage to the projects with potential empty targetlanguage
                Projects.SetGenerateCSInProjs(TargetLanguage);

                // Make the paths relative since we are saving this into the upgrade solution file
                OutputPath = Utils.BuildRelativePath(fileName, OutputPath);
                // OutputPath's setter has just rewritten SupportPath from the relative output
                // path. This line recomputes SupportPath from the absolute value captured earlier.
                SupportPath = Utils.BuildRelativePath(fileName, absoluteSupport);

                // Make the include path relative
                MakeIncludePathsRelative();

                // Only one shared files project is permitted, for several scenarios
                // is easy to generate more than one, and save the solution with more than one
                // leaving it in an unstable state that makes the project fail when doing the
                // load of the solution, as this project has no supports in any asp xsd.
                if ( SharedFilesProjects.Count == 1 )
                {
                    string extension = GenerateCS ? ".csproj" : ".vbproj";
                    TargetLanguage = extension;
                    SharedFilesProjects[0].ProjectName = string.IsNullOrEmpty(name)
                        ? "" : name + "Shares" + extension;
                    SharedFilesProjects[0].OutputPath = Path.Combine("Upgraded", name + "Shares" + Path.DirectorySeparatorChar);
                }

                // The file is written as UTF-16 with 4-space indentation. Any existing file is
                // overwritten.
                using ( var stream = new XmlTextWriter(fileName, System.Text.Encoding.Unicode) )
                {
                    var ns = new XmlSerializerNamespaces();
                    // The empty prefix mapping stops the serializer from adding xsi and xsd
                    // namespace declarations to the root.
                    ns.Add("", "");
                    XmlSerializer xs = GetXmlSerializer();
                    if ( xs != null )
                    {
                        stream.Indentation = 4;
                        stream.Formatting = System.Xml.Formatting.Indented;
                        xs.Serialize(stream, this, ns);
                        stream.Flush();
                    }
                    else
                    {
                        Logger.Instance.AddEntry(VBUCLoggingLevel.GUI_ERROR, "Error serializing .VBCSln. XmlSerializer not initialized.");
                        throw new Exception(Zenletia.StringResources.Default.ErrorOccurredSavingSolution);
                    }
                }

                // The lines-of-code report is produced while OutputPath and SupportPath are still
                // relative.
                var report = new ReportGenerator(this);
                report.GenerateLinesOfCodeReport();

                // Set this back to absolute for the import process
                OutputPath = absoluteOutput;
                SupportPath = absoluteSupport;
                MakeIncludePathsAbsolute();

                IsDirty = false;
                saved = true;
            }
            catch ( Exception exc )
            {
                Logger.Instance.AddEntry(VBUCLoggingLevel.GUI_ERROR, "Exception saving .VBCSln " + exc.Message);
                saved = false;
                OutputPath = absoluteOutput;
                SupportPath = absoluteSupport;
                MakeIncludePathsAbsolute();
                SaveErrorMsg = exc.Message;
            }

            return saved;
        }

        private static XmlSerializer GetXmlSerializerVBSolution()
        {
           return (new XmlSerializer(typeof(VBSolution)));
        }

        /// <summary>
        /// Subclasses override this so the serializer matches their concrete type.
        /// </summary>
        protected virtual XmlSerializer GetXmlSerializer()
        {
            return (GetXmlSerializerVBSolution());
        }

        /// <summary>
        /// Desolves full paths of the include folders making them relative.
        /// </summary>
        protected void MakeIncludePathsRelative()
        {
            for ( int i = 0; i < IncludeFolders.Count; i++ )
            {
                // SourcePath always ends with a separator. An include folder equal to it becomes
                // ".", and one beneath it loses the prefix. For example, with SourcePath
                // "C:\src\", "C:\src\lib" becomes "lib". Folders outside SourcePath stay absolute.
                if ( IncludeFolders[i].Equals(SourcePath, StringComparison.OrdinalIgnoreCase) )
                {
                    IncludeFolders[i] = ".";
                }
                else if ( IncludeFolders[i].StartsWith(SourcePath, StringComparison.OrdinalIgnoreCase) )
                {
                    IncludeFolders[i] = IncludeFolders[i].Replace(SourcePath, "");
                }
            }
        }

        /// <summary>
        /// Creates full path of the additional folders found.
        /// </summary>
        protected void MakeIncludePathsAbsolute()
        {
            for ( int i = 0; i < IncludeFolders.Count; i++ )
            {
                // This is the inverse of MakeIncludePathsRelative: "." becomes SourcePath, and
                // "lib" becomes "C:\src\lib". Rooted paths are left unchanged.
                if ( IncludeFolders[i].Equals(".", StringComparison.OrdinalIgnoreCase) )
                {
                    IncludeFolders[i] = SourcePath;
                }
                else if ( !Path.IsPathRooted(IncludeFolders[i]) )
                {
                    IncludeFolders[i] = Path.Combine(SourcePath, IncludeFolders[i]);
                }
            }
        }

        /// <summary>
        /// Organize the files shared by different projects, so they can be counted for metrics.
        /// </summary>
        public void OrganizeSharedFiles()
        {
            // refrescar mapa de archivos compartidos
            SharedFilesProjects.Clear();
            Dictionary<string, List<SourceFileBasic>> AllFiles = GetAllFiles();

            // Create a new upgrade project that will be later included in the output solution
            VBSharedFilesProject sharedFilesUpgradeProject = new VBSharedFilesProject();

            string extension = GenerateCS ? ".csproj" : ".vbproj";
            sharedFilesUpgradeProject.ProjectGuid = Guid.NewGuid();
            sharedFilesUpgradeProject.ProjectName = string.IsNullOrEmpty(name)
                ? "" : name + "Shares" + extension;
            // The folder name is "<name>Shares" followed by a separator. It matches the name that
            // Save reassigns.
            sharedFilesUpgradeProject.OutputPath = Path.Combine("Upgraded", name + "Shares" + Path.DirectorySeparatorChar);

            foreach ( KeyValuePair<string, List<SourceFileBasic>> entry in AllFiles )
            {
                //si existe mas de un archivo con el mismo nombre
                if ( entry.Value.Count > 1 )
                {
                    int locCount = 0;
                    List<string> auxiliarList = new List<string>();
                    //inicializacion del algoritmo de progress report
                    int pairCount = entry.Value.Count();
                    // Progress is integer percent of files handled within this filename group. For
                    // 3 files it is 33, 66, 100. An empty group never reaches the lambda, so there
                    // is no division by zero.
                    foreach ( var item in entry.Value.Select((srcFile, index) =>
                                                new
                                                {
                                                    srcFile = srcFile,
                                                    progress = 100 * (index + 1) / pairCount
                                                }) )
                    {
                        SourceFileBasic file = item.srcFile;
                        if ( !auxiliarList.Contains(file.ProjectLocation) )
                        {
                            auxiliarList.Add(file.ProjectLocation);
                        }
                        // locCount is overwritten on each pass, so the shared file records the
                        // effective lines of the last copy in the list.
                        locCount = file.LineCounts.GetEffectiveLines();

                        ReportProgress("Organize Shared Files ...", item.progress);
                    }
                    //Si existe mas de un proyecto que use el mismo archivo lo almaceno como archivo compartido
                    if ( auxiliarList.Count > 1 )
                    {
                        if ( SharedFilesProjects.Count == 0 )
                        {
                            SharedFilesProjects.Add(sharedFilesUpgradeProject);
                        }
                        // The stored key has the SourcePath prefix removed, giving a path relative
                        // to the solution root.
                        sharedFilesUpgradeProject.SharedFiles.Add(new VBSharedFile(entry.Key.Replace(SourcePath, ""), auxiliarList, locCount));
                    }
                }
            }
        }

        /// <summary>
        /// Collection of all source files in this solution
        /// </summary>
        /// <returns></returns>
        private Dictionary<string, List<SourceFileBasic>> GetAllFiles()
        {
            // Files are keyed by full filename, ignoring case. Each list holds every distinct
            // SourceFileBasic instance that points at that file.
            Dictionary<string, List<SourceFileBasic>> auxAllFiles =
                new Dictionary<string, List<SourceFileBasic>>(StringComparer.InvariantCultureIgnoreCase);
            List<SourceFileBasic> bins = null;

            foreach ( TUpgradeProject proj in Projects )
            {
                foreach ( SourceFileBasic file in proj.SourceFilesAll.Values )
                {
                    if ( auxAllFiles.ContainsKey(file.Filename) )
                    {
                        bins = auxAllFiles[file.Filename];
                        // Contains uses SourceFileBasic's equality. The same object reached twice
                        // is stored once.
                        if ( !bins.Contains(file) )
                        {
                            bins.Add(file);
                        }
                    }
                    else
                    {
                        bins = new List<SourceFileBasic>();
                        bins.Add(file);
                        auxAllFiles.Add(file.Filename, bins);
                    }
                }
            }

            return auxAllFiles;
        }

        /// <summary>
        /// Looks for if the Guid is already added in the solution
        /// </summary>
        /// <param name="newGuid"></param>
        /// <returns></returns>
        public TExternalReference AddedToExtRefs(string newGuid)
        {
            foreach ( TExternalReference extRef in this.ExternalReferences )
            {
                // GUIDs are compared ignoring case. Braces and other formatting must match
                // exactly.
                if ( newGuid.ToUpperInvariant().Equals(extRef.Guid.ToUpperInvariant()) )
                    return extRef;
            }
            return null;
        }

        /// <summary>
        /// Determines whether the referenced guid is a project in this solution.
        /// </summary>
        public bool ReferenceExistsInProjects(string newGuid)
        {
            // Only DRARIFENProject instances are checked. ASP projects are skipped.
            foreach ( DRARIFENProject project in this.Projects.OfType<DRARIFENProject>() )
            {
                if ( newGuid.ToUpperInvariant().Equals(project.ReferenceGuid.ToUpperInvariant()) )
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Method that looks for the reference "Guid" in the external references.
        /// </summary>
        /// <param name="newGuid"></param>
        /// <returns></returns>
        public TExternalReference GetResolvedExternalRef(string newGuid)
        {
            foreach ( TExternalReference extRef in this.ExternalReferences )
            {
                if ( newGuid.ToUpperInvariant().Equals(extRef.Guid.ToUpperInvariant()) )
                    return extRef;
            }
            return null;
        }

        /// <summary>
        /// Gets the Resolved External Reference from VBSolution indexed by reference
        /// </summary>
        /// <param name="reference"></param>
        /// <returns></returns>
        public TExternalReference GetResolvedExternalRef(TResolvedReference reference)
        {
            foreach ( TExternalReference extRef in this.ExternalReferences )
            {
                // A match requires the same GUID, ignoring case, and the same major and minor
                // version strings. The string overload ignores versions.
                if ( reference.RefId.ToUpperInvariant().Equals(extRef.Guid.ToUpperInvariant()) &&
                    reference.MajorVersion == extRef.MajorVersion && reference.MinorVersion == extRef.MinorVersion )
                    return extRef;
            }
            return null;
        }

        /// <summary>
        /// Gets all the info necessary to create a resolved reference internal.
        /// </summary>
        /// <param name="internalRef"></param>
        /// <param name="refId"></param>
        /// <param name="refType"></param>
        /// <param name="absolutePath"></param>
        /// <param name="friendlyName"></param>
        /// <param name="majorVersion"></param>
        /// <param name="minorVersion"></param>
        /// <returns></returns>
        public TResolvedReference GetNewResolvedReference(bool internalRef, string refId,
            string refType, string absolutePath, string friendlyName, string majorVersion, string minorVersion)
        {
            TResolvedReference resolvedReferenc = new TResolvedReference()
            {
                Internal = internalRef,
                RefId = refId,
                FriendlyName = friendlyName,
                MajorVersion = majorVersion,
                MinorVersion = minorVersion,
                DynamicReferences = new List<TDynamicReference>(),
                RefType = refType,
                AbsolutePath = absolutePath
            };

            return resolvedReferenc;
        }

        /// <summary>
        /// Method to solve the references from each project.
        /// </summary>
        public void ResolveAllProjectReferences()
        {
            try
            {
                // Restart the Dictionaries that are being by ReferenceTLBManager
                ReferenceTLBManagerForMissingReferencesFromService.Instance.CleanReferences();
                referenceSolver = new ReferenceSolver(this);
                Logger.Instance.AddEntry(VBUCLoggingLevel.GUI_INFO, "Creating Internal References...");


                // Progress is (index+1)*100/count. For 4 projects it is 25, 50, 75, 100.
                int projectsCount = Projects.Count();
                foreach ( var item in Projects.Select((upgproject, index) =>
                    new
                    {
                        upgproject = upgproject,
                        progress = 100 * (index + 1) / projectsCount
                    }))
                {   
                    TUpgradeProject project = item.upgproject;
                    ReportProgress("Creating Internal References...", item.progress);


                    // evaluar todas las referencias en todos los proyectos del solution
                    foreach ( IReference currentReference in project.References.ToList() )
                    {
                        this.referenceSolver.AddReference(project, currentReference);
                    }

                    // Added 2018-06-25 to include missing references for this specific solution project
                    this.referenceSolver.resolveMissingReferences(project,
                        project.References.Where(uref => uref is TExternalReference).Select(TEref => TEref as TExternalReference).ToList());
                }


                // The UI must be available to accept commands by interruption
                Notify();

                // Then verify that the is any book missed and put it in the right place..
                this.referenceSolver.CheckInternals();

                Logger.Instance.AddEntry(VBUCLoggingLevel.GUI_INFO, "Resolving project references...");
                this.referenceSolver.GroupReferences();
                this.referenceSolver.SetSolutionExternalReferences();
                this.referenceSolver.SetProjectReferences();
                Logger.Instance.AddEntry(VBUCLoggingLevel.GUI_INFO, "Resolving project references finished OK...");

            }
            catch ( Exception e )
            {
                Logger.Instance.AddEntry(e);
                Console.WriteLine(e.Message);
            }

        }


        /// <summary>
        /// Parses the external reference componennt given its type
        /// </summary>
        /// <param name="extRef"></param>
        /// <returns></returns>
        private string GetComponentName(TExternalReference extRef)
        {
            string msg = string.Empty;

            if ( !String.IsNullOrWhiteSpace(extRef.AbsolutePath) )
            {
                msg = extRef.AbsolutePath;
            }
            else if ( !String.IsNullOrWhiteSpace(extRef.FriendlyName) )
            {
                msg = extRef.FriendlyName;
            }

            return msg.Trim();
        }

        /// <summary>
        /// Loads the asp and vb projects for this solution.
        /// </summary>
        public void LoadManager(string SourcePath)
        {
            // Starting a load clears any earlier request to stop report generation.
            this.lightAssessmentProcessCancellationHasBeenRequested = false;
            DateTime startTime = System.DateTime.Now;

            Logger.Instance.AddEntry(VBUCLoggingLevel.GUI_INFO, "");
            Logger.Instance.AddEntry(VBUCLoggingLevel.GUI_INFO, "*******************************************************");
            Logger.Instance.AddEntry(VBUCLoggingLevel.GUI_INFO, "Start: " + startTime.ToString());

            this.SourcePath = SourcePath;

            Logger.Instance.AddEntry(VBUCLoggingLevel.GUI_INFO, "Finding VB projects...");
            LoadVBProjectFiles(this.SourcePath);

            // ASP folders are scanned for a plain VBSolution every time. Subclasses scan only when
            // an ASP install path exists and AspEnabled is set.
            if ( !string.IsNullOrEmpty(Utils.AspInstallPath()) && this.AspEnabled ||
                this.GetType().Equals(typeof(VBSolution)) )
            {
                Logger.Instance.AddEntry(VBUCLoggingLevel.GUI_INFO, "Finding ASP projects...");
                LoadASPProjects(this.SourcePath);
            }

            Logger.Instance.AddEntry(VBUCLoggingLevel.GUI_INFO, "Resolving project references...");
            ResolveAllProjectReferences();
            // Projects are sorted by dependency first and then by the Order column, so Order takes
            // the final position. Shared files are organized after references are resolved.
            Projects.TopologicalSort();
            Projects.SortByColumn("Order", true);
            OrganizeSharedFiles();
            InitSolutionProject(this);
            InitGlobalInterfacesProject(this);

            DateTime stopTime = System.DateTime.Now;
            Logger.Instance.AddEntry(VBUCLoggingLevel.GUI_INFO, "End: " + stopTime.ToString());
            Logger.Instance.AddEntry(VBUCLoggingLevel.GUI_INFO, "Total load manager time: " + stopTime.Subtract(startTime).ToString());
            Logger.Instance.AddEntry(VBUCLoggingLevel.GUI_INFO, "");
        }
        /// <summary>
        /// Method to ensure the existence of a TSolutionProject
        /// </summary>
        /// <param name="solution"></param>
        /// <returns></returns>
        static void InitSolutionProject(VBSolution solution)
        {
            if ( solution != null )
            {
                if ( solution.SolutionProject == null )
                {
                    solution.SolutionProject = new TSolutionProject();
                }

                // Blank names are filled with "<solution name>Support". An existing name or GUID
                // is never replaced.
                if ( string.IsNullOrWhiteSpace(solution.SolutionProject.Name) )
                {
                    solution.SolutionProject.Name = String.Concat(solution.Name, "Support");
                }

                if ( string.IsNullOrWhiteSpace(solution.SolutionProject.Guid) )
                {
                    // GUIDs are stored in braces and uppercase, for example "{1A2B...}".
                    solution.SolutionProject.Guid = "{" + Guid.NewGuid().ToString().ToUpper() + "}";
                }
            }
        }

        /// <summary>
        /// Method to ensure the existence of a Global Interfaces project
        /// </summary>
        /// <param name="solution"></param>
        /// <returns></returns>
        static void InitGlobalInterfacesProject(VBSolution solution)
        {
            if (solution != null)
            {
                if (solution.GlobalInterfacesProject == null)
                {
                    solution.GlobalInterfacesProject = new TSolutionProject();
                }

                if (string.IsNullOrWhiteSpace(solution.GlobalInterfacesProject.Name))
                {
                    // Blank names are filled with "<solution name>GlobalInterfaces". An existing
                    // name or GUID is never replaced.
                    solution.GlobalInterfacesProject.Name = String.Concat(solution.Name, "GlobalInterfaces");
                }

                if (string.IsNullOrWhiteSpace(solution.GlobalInterfacesProject.Guid))
                {
                    solution.GlobalInterfacesProject.Guid = "{" + Guid.NewGuid().ToString().ToUpper() + "}";
                }
            }
        }
        

        /// <summary>
        /// Loads the ASP projects found in the folders under the given path.
        /// </summary>
        /// <param name="SourcePath"></param>
        public void LoadASPProjects(string SourcePath)
        {

            List<string> Extensions = new List<string>();
            Extensions.Add("*.asp");

            // Review if this could be subject of optimization
            // Try (1) using IEquatable<DirectoryInfo>, testing single-loop (2) Exclude this control to outer scope, it might not be usefull on this case
            Dictionary<string, string> directoryProcessed = new Dictionary<string, string>();

            DirectoryInfo solutionFolder = new DirectoryInfo(SourcePath);

            DirectoryInfo[] allDirs = new DirectoryInfo[solutionFolder.GetDirectories("*.*", SearchOption.AllDirectories).Length + 1];
            allDirs[0] = new DirectoryInfo(SourcePath);
            // The directory tree is enumerated twice, so a folder created between the two calls
            // can shift the copy.
            solutionFolder.GetDirectories("*.*", SearchOption.AllDirectories).CopyTo(allDirs, 1);

            int allDirsCount = allDirs.Count();



            // Folders are visited in array order with integer percent progress, for example 50 and
            // 100 for two folders.
            foreach ( var item in allDirs.Select((directoryInfo, index) =>
                         new
                         {
                             directoryInfo = directoryInfo,
                             progress = 100 * (index + 1) / allDirsCount
                         }) )
            {
                // analizar directorios
                DirectoryInfo dInfo = item.directoryInfo;
                // This verification might be done better (1) using Extensions, (2) splitting only the base's directory tree, (3) using a multi-threaded or parallel approach
                if ( !directoryProcessed.ContainsKey(dInfo.FullName) )
                {
                    try
                    {
                        directoryProcessed.Add(dInfo.FullName, "");

                        // Detect ASP project dependency
                        if ( dInfo.GetFiles("*.asp", SearchOption.TopDirectoryOnly).Length > 0
                                && AddAspProject(dInfo, directoryProcessed) )
                        {
                            ReportProgress("Loading ASP Root folder:" + dInfo.FullName, item.progress);
                            numProjects = numProjects + 1;
                        }
                    }
                    catch ( Exception exc )
                    {
                        Logger.Instance.AddEntry(VBUCLoggingLevel.GUI_ERROR, "EXCEPTION in loadASPProjects : " + exc.Message);
                    }
                }
            }
        }

        /// <summary>
        /// Adds an Asp project to VBSolution
        /// </summary>
        /// <param name="dInfo"></param>
        /// <returns></returns>
        private bool AddAspProject(DirectoryInfo dInfo,
            Dictionary<string, string> directoryProcessed)
        {
            // The project path is the folder path relative to SourcePath. The root folder itself
            // gives "".
            string path = dInfo.FullName.ToString().Replace(SourcePath, "");

            TUpgradeProject aspProject = Projects.GetProjectFromPath(path);
            // A folder already present as an ASP project is rejected, and the duplicate is logged
            // as a warning.
            if ( aspProject != null && aspProject is TASPProject )
            {
                Logger.Instance.AddEntry(VBUCLoggingLevel.GUI_WARNING,
                    "ASPProject " + path + " already exists in upgrade solution.");
                return false;
            }

            Logger.Instance.AddEntry(VBUCLoggingLevel.GUI_INFO, "Loading ASP Root folder:" + dInfo.FullName);
            TASPProject proj = GetASPProject();
            proj.SourcePath = SourcePath;
            proj.Path = path;
            proj.Name = dInfo.Name;
            // For example, "Web\Shop" outputs to "Upgraded\Web\Shop\".
            proj.OutputPath = Path.Combine("Upgraded", proj.Path) + Path.DirectorySeparatorChar;
            proj.IncludeInUpgrade = true;
            proj.PreProcess = false;

            bool hasFiles = proj.AddSourceFilesSupported(dInfo, directoryProcessed);
            Logger.Instance.AddEntry(VBUCLoggingLevel.GUI_INFO, "   Inspecting ASP source code files");

            // Folders whose scan finds no supported files are dropped without being added.
            if ( hasFiles )
            {
                proj.InspectSourceCodeFiles();
                Projects.Add(proj);
                RaisePropertyChanged("TotalCodeLines");
                return true;
            }
            proj = null;
            return false;
        }

        /// <summary>
        /// Returns a list of the current solution projects allowed to be processed.
        /// </summary>
        /// <returns></returns>
        private List<string> GetManualProjectFilter()
        {
            // A missing ManualProjectFilter.txt returns null, meaning no filtering. An existing
            // but empty file returns an empty list, and every .vbp is then skipped.
            string filterLocation = Path.Combine(SourcePath, "ManualProjectFilter.txt");
            List<string> retVal = null;

            if ( System.IO.File.Exists(filterLocation) )
            {
                retVal = new List<string>();
                using ( StreamReader sr = new StreamReader(filterLocation) )
                {
                    string projLocation = "";
                    while ( !sr.EndOfStream )
                    {
                        projLocation = sr.ReadLine().Trim();
                        // Lines not already starting with SourcePath are taken as relative to it.
                        // A blank line becomes SourcePath itself.
                        if ( !projLocation.StartsWith(SourcePath) )
                        {
                            projLocation = Path.Combine(SourcePath, projLocation);
                        }
                        retVal.Add(projLocation);
                    }
                }
            }

            return retVal;
        }

        /// <summary>
        /// Loads the vb projects when calling this method.
        /// </summary>
        /// <param name="SourcePath">The path where the vb project are located.</param>
        public void LoadVBProjectFiles(string SourcePath)
        {
            DirectoryInfo dInfo = new DirectoryInfo(SourcePath);

            FileInfo[] fInfo = dInfo.GetFiles("*.vbp", SearchOption.AllDirectories);
            // numProjects is set to the number of .vbp files found, before any filter or failure,
            // and replaces the earlier count.
            numProjects = fInfo.Length;

            List<string> manualProjectFilter = GetManualProjectFilter();
            int fInfoCount = fInfo.Count();
            foreach ( var item in fInfo.Select((fileInfo, index) =>
                        new
                        {
                            fileInfo = fileInfo,
                            progress = 100 * (index + 1) / fInfoCount
                        }) )
            {

                try
                {
                    FileInfo fInfoProject = item.fileInfo;
                    // Filter entries are compared with full paths ignoring case. Anything not
                    // listed is reported as ignored and is never added.
                    if ( manualProjectFilter != null &&
                        !manualProjectFilter.Contains(fInfoProject.FullName, StringComparer.OrdinalIgnoreCase) )
                    {
                        ReportProgress(fInfoProject.FullName + " ignored by manual project filter...", item.progress);
                    }
                    else
                    {
                        // GetFiles("*.vbp") can also match longer extensions such as ".vbpx", so
                        // the suffix is checked again before loading.
                        if ( fInfoProject.FullName.ToLower().EndsWith(".vbp") )
                        {
                            try
                            {
                                Logger.Instance.AddEntry(VBUCLoggingLevel.GUI_INFO, "Loading: " + fInfoProject.FullName);
                                AddVbProject(fInfoProject.FullName);
                            }
                            catch ( Exception exc )
                            {
                                Logger.Instance.AddEntry(VBUCLoggingLevel.GUI_ERROR, "EXCEPTION in loadVBProjects " + exc.Message);
                            }
                        }
                        ReportProgress(fInfoProject.FullName + " added...", item.progress);
                    }
                }
                catch ( Exception e )
                {
                    Logger.Instance.AddEntry(VBUCLoggingLevel.GUI_ERROR, "Exception loading project " + e.Message);
                }
            }

            // Preprocess paths are adjusted only after all projects are known, because the
            // decision depends on how many projects share a folder.
            ResolvePaths();
        }

        /// <summary>
        /// This method is responsible of adding a specific vb project.
        /// </summary>
        /// <param name="projectPath">Location of the project (.vbp) to add in the upgrade solution.</param>
        /// <returns>True if the project is added.</returns>
        public bool AddVbProject(string projectPath)
        {
            bool success;

            try
            {
                if ( System.IO.File.Exists(projectPath) )
                {
                    string path = projectPath.Replace(SourcePath, "");
                    // Projects are matched by path relative to SourcePath. Adding the same .vbp
                    // twice returns false and logs a warning.
                    if ( Projects.GetProjectFromPath(path) != null )
                    {
                        Logger.Instance.AddEntry(VBUCLoggingLevel.GUI_WARNING, "Project " + path + " already exists in upgrade solution");
                        return false;
                    }
                    else
                    {
                        FileInfo fInfo = new FileInfo(projectPath);
                        DRARIFENProject proj = GetVBProject();
                        proj.SourcePath = SourcePath;
                        proj.Path = fInfo.FullName.Replace(SourcePath, "");
                        proj.IncludeInUpgrade = true;

                        Logger.Instance.AddEntry(VBUCLoggingLevel.GUI_INFO, "   Inspecting project file...");
                        // Project file inspection must come first, because the source-file
                        // inspection, output paths and ExeName below depend on what it reads.
                        proj.InspectProjectFile();

                        Logger.Instance.AddEntry(VBUCLoggingLevel.GUI_INFO, "   Inspecting source code files...");
                        proj.InspectSourceCodeFiles();
                        proj.DateModified = fInfo.LastWriteTimeUtc;

                        // Output and preprocess paths mirror the .vbp folder. For example,
                        // "App\A.vbp" gets "Upgraded\App\" and "PreProcessInfo\App\". ResolvePaths
                        // may refine the preprocess path later.
                        proj.OutputPath = Path.Combine("Upgraded", Path.GetDirectoryName(proj.Path)) + Path.DirectorySeparatorChar;
                        proj.PreProcessPath = Path.Combine("PreProcessInfo", Path.GetDirectoryName(proj.Path)) + Path.DirectorySeparatorChar;

                        // A relative ExeName is resolved against the solution source root, not the
                        // project folder.
                        proj.ReferenceGuid = GetBinaryInfo.GetGuidFromBinary(
                            (Path.IsPathRooted(proj.ExeName) ? proj.ExeName : Path.Combine(this.sourcePath,proj.ExeName)), 
                            "");
                        

                        proj.GenerateTargetGuid();

                        Projects.Add(proj);

                        IsDirty = true;
                        RaisePropertyChanged("TotalCodeLines");
                        return true;
                    }
                }
                else
                {
                    return false;
                }
            }
            catch ( Exception exc )
            {
                Logger.Instance.AddEntry(VBUCLoggingLevel.GUI_ERROR, "Exception adding project " + projectPath + " " + exc.Message);
                success = false;
            }
            // success is assigned only in the catch. Every non-throwing path returns directly.
            return success;
        }

        /// <summary>
        ///  To instance a List of ASP Projects.
        /// </summary>
        /// <returns></returns>
        protected virtual TASPProject GetASPProject()
        {
            return new TASPProject()
            {
                Solution = this
            };
        }

        /// <summary>
        /// To instance a List of VB Projects.
        /// </summary>
        /// <returns></returns>
        protected virtual DRARIFENProject GetVBProject()
        {
            return new DRARIFENProject()
            {
                Solution = this
            };
        }

        public bool ReAddProject(string projectPath)
        {
            try
            {
                // projectPath is relative to SourcePath. A folder is re-added as an ASP project
                // and a file as a VB project.
                string absolutePath = Path.Combine(SourcePath, projectPath);

                bool result = false;
                if ( Directory.Exists(absolutePath) )
                {
                    DirectoryInfo dInfo = new DirectoryInfo(absolutePath);
                    if ( dInfo != null )
                    {
                        // A fresh dictionary means no folder counts as already processed.
                        result = AddAspProject(dInfo, new Dictionary<string, string>());
                    }
                }
                else if ( File.Exists(absolutePath) )
                {
                    result = AddVbProject(absolutePath);
                }

                // After a re-add the solution is brought back in order: paths, references, a
                // forced refresh, then the dependency sort.
                if ( result )
                {
                    ResolvePaths();
                    Logger.Instance.AddEntry(VBUCLoggingLevel.GUI_INFO, "Resolving project references...");
                    ResolveAllProjectReferences();
                    Logger.Instance.AddEntry(VBUCLoggingLevel.GUI_INFO, "Refreshing projects...");
                    Refresh(true);
                    Logger.Instance.AddEntry(VBUCLoggingLevel.GUI_INFO, "Topological sort...");
                    Projects.TopologicalSort();
                    return true;
                }
            }
            catch ( Exception e )
            {
                Logger.Instance.AddEntry(VBUCLoggingLevel.GUI_ERROR, "Exception re adding project to solution. " + e.Message);
            }
            return false;
        }

        /// <summary>
        /// Analyses the paths of each VB project, so that if a project is repeated,
        /// it creates a subfolder to store the project.    
        /// </summary>
        public void ResolvePaths()
        {
            try
            {
                Dictionary<string, List<string>> projectFolders = new Dictionary<string, List<string>>();
                string localDir = "";

                ///CREATE N NUMBER OF PATHS WITH N NUMBER OF VBP, EVALUATION OCCURS IN SUBSEQUENT IF
                foreach ( TUpgradeProject proj in Projects ) // EXAMINE EACH PROJECT IN PROJECTS COLLECTION
                {
                    // Projects are grouped by their relative directory. For example, "App\A.vbp"
                    // and "App\B.vbp" both land under "App".
                    localDir = Path.GetDirectoryName(proj.Path);// GET DIRECTORY PATH OF THE CURRENT PROJECT
                    // WITH THIS ACTION WE GET CLEANED PATH
                    if ( !projectFolders.ContainsKey(localDir) )
                    {
                        // IF THE PATH OF THIS SOURCE IS NOT IN THE FOLDERS PROCESSED, ADD A NEW LIST OF STRING INDEXED UNDER "LOCALDIR" OF THIS SOURCE
                        projectFolders.Add(localDir, new List<string>());
                    }
                    if ( projectFolders.ContainsKey(localDir) )
                    {
                        // ADD THE PROJECT PATH TO THE LIST OF ITS FOLDER
                        projectFolders[localDir].Add(proj.Path);
                    }
                }
                // recheck this for physical existence of the files        

                foreach ( TUpgradeProject item in Projects )
                {
                    if ( item is DRARIFENProject ) // EXAMINE IF THE PROJECT IS BASE TYPE TVBPROJECT
                    {
                        DRARIFENProject project = (DRARIFENProject)item;
                        localDir = Path.GetDirectoryName(project.Path);

                        // THEN, EXAMINE IF THE PROJECT FOLDER HOLDS MORE THAN ONE PROJECT
                        // OR IF ANY OF ITS FILES IS IN A FOLDER OF ANOTHER *.VBP FILE,        
                        // THAT IS CHECKED BY CALLING THE PROJECTFILEINSUBFOLDERHASVBP
                        // THEN OVERRIDE THE PREPROCESS PATH SAME AS OUTPUT BUT WITHOUT LONG EXTENSION
                        if ( projectFolders.ContainsKey(localDir) &&
                            projectFolders[localDir].Count > 1 || ProjectFileInSubfolderHasVbp(item, projectFolders) )
                        {
                            // The project's file name is added to the path so projects in one
                            // folder do not share preprocess output. For example, "App\A.vbp" gets
                            // "PreProcessInfo\App\A\".
                            string cleanPath = Path.Combine(Path.GetDirectoryName(project.Path),
                                Path.GetFileNameWithoutExtension(project.Path));
                            project.PreProcessPath = Path.Combine("PreProcessInfo", cleanPath) + Path.DirectorySeparatorChar;
                        }
                    }
                }// END OF VERIFICATION EACH ONE AS A VB PROJECT TYPE
            }
            catch ( Exception e )
            {
                Logger.Instance.AddEntry(VBUCLoggingLevel.GUI_ERROR, "Exception resolving project paths. " + e.Message);
            }
        }

        /// <summary>
        /// Examines whether the path has more than one *.vbp project file
        /// </summary>
        /// <param name="project"></param>
        /// <param name="projectFolders"></param>
        /// <returns></returns>
        public bool ProjectFileInSubfolderHasVbp(TUpgradeProject project,
            Dictionary<string, List<string>> projectFolders)
        {
            foreach ( SourceFileBasic file in project.SourceFilesSupported.Values )
            {
                // Files outside SourcePath are never considered.
                if ( file.Filename.StartsWith(SourcePath) )
                {
                    string localDir = file.Filename.Replace(SourcePath, "");
                    // localDir is the file's folder relative to SourcePath. A file in the root has
                    // no separator and is skipped.
                    int index = localDir.LastIndexOf(Path.DirectorySeparatorChar);
                    if ( index != -1 )
                    {
                        localDir = localDir.Substring(0, index);
                        if ( projectFolders.ContainsKey(localDir) )
                        {
                            // A file in its own project's folder counts only if that folder holds
                            // another project. A file in a folder that holds only other projects
                            // counts at once.
                            if ( projectFolders[localDir].Contains(project.Path) )
                            {
                                if ( projectFolders[localDir].Count > 1 )
                                {
                                    return true;
                                }
                            }
                            else
                                return true;
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Finds if external references are available as internal.
        /// </summary>
        private void SolveExternalToInternal()
        {
            foreach ( TUpgradeProject proj in Projects )
            {
                foreach ( IReference iRef in proj.References )
                {
                    if ( iRef is TResolvedReference && !(((TResolvedReference)iRef).Internal) )
                    {
                        TResolvedReference resRef = ((TResolvedReference)iRef);
                        // The check is by RefId against the solution's GUID-to-project map. A
                        // match flips the reference to internal in place.
                        if ( Projects.guidsAndProjects.ContainsKey(resRef.RefId) )
                        {
                            resRef.Internal = true;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Updates the warnings in the solution differently depending on what parameter is passed.
        /// </summary>
        /// <param name="autoResolve"></param>
        public void UpdateWarnings(bool autoResolve)
        {
            try
            {
                // List change events are off during the rebuild so bound views do not refresh once
                // per warning. They are turned back on after sorting.
                WarningManager.TheWarnings.RaiseListChangedEvents = false;
                WarningManager.ResetWarnings();

                // The caches are rebuilt before any check, because GetIncludeMatches reads
                // exesAndProjects and cacheIncludeFiles.
                Projects.UpdateCaches();
                UpdateIncludeFilesCache();

                foreach ( TUpgradeProject proj in Projects )
                {
                    proj.NumWarnings = 0;
                }


                int projectsCount = Projects.Count();
                foreach ( var item in Projects.Select((project, index) =>
                            new
                            {
                                project = project,
                                progress = 100 * (index + 1) / projectsCount
                            }) )
                {
                    TUpgradeProject project = item.project;
                    Logger.Instance.AddEntry(VBUCLoggingLevel.GUI_INFO, "  Updating warnings of " + project.Path);


                    ReportProgress("Updating warnings of " + project.Path, item.progress);
                    Logger.Instance.AddEntry(VBUCLoggingLevel.GUI_INFO, "    AddMissingProjectWarnings ");
                    AddMissingProjectWarnings(project);
                    Logger.Instance.AddEntry(VBUCLoggingLevel.GUI_INFO, "    AddBinaryFileWarnings ");
                    AddBinaryFileWarnings(project);
                    Logger.Instance.AddEntry(VBUCLoggingLevel.GUI_INFO, "    AddReferenceWarnings ");
                    AddReferenceWarnings(project);
                    Logger.Instance.AddEntry(VBUCLoggingLevel.GUI_INFO, "    CheckOutputPathsAreEmpty ");
                    CheckOutputPathsAreEmpty(project);
                    Logger.Instance.AddEntry(VBUCLoggingLevel.GUI_INFO, "    CheckVersionNumberConsistency ");
                    CheckVersionNumberConsistency(project);
                    Logger.Instance.AddEntry(VBUCLoggingLevel.GUI_INFO, "    CheckForMissingSourceFiles ");
                    CheckForMissingSourceFiles(project);
                }

                // by the way check unresolved references that might be internal instead of external.
                SolveExternalToInternal();

                // Ignore rules are applied before auto-resolve and sorting, so ignored warnings
                // are not auto-resolved.
                TUser.Instance.ApplyIgnoreWarnings();

                if ( autoResolve )
                {
                    Logger.Instance.AddEntry(VBUCLoggingLevel.GUI_INFO, "  Auto resolving warnings...");
                    ReportProgress("Auto resolving warnings...", 100);
                    AutoResolveWarnings();
                }
                else
                {
                    Logger.Instance.AddEntry(VBUCLoggingLevel.GUI_INFO, "  Warnings updated...");
                    ReportProgress("Warnings updated...", 100);
                }
                WarningManager.SortTheWarnings(null);
                WarningManager.TheWarnings.RaiseListChangedEvents = true;

                // Count one warning for each project it applies to
                int count = 0;
                foreach ( Warning warning in WarningManager.TheWarnings )
                {
                    // A warning's Project can hold several paths separated by ";". It counts once
                    // per path. For example, "A.vbp;B.vbp" counts 2.
                    foreach ( string projName in new List<string>(warning.Project.Split(";".ToCharArray())) )
                    {
                        count++;
                    }
                }
                Logger.Instance.AddEntry(VBUCLoggingLevel.GUI_INFO, "Total warning count is " + count.ToString());
            }
            catch ( Exception e )
            {
                Logger.Instance.AddEntry(VBUCLoggingLevel.GUI_ERROR, "Exception updating warnings. " + e.Message);
            }
        }

        /// <summary>
        /// Checks if binary file warnings appear again or not.
        /// </summary>
        /// <param name="proj"></param>
        private void AddBinaryFileWarnings(TUpgradeProject proj)
        {
            bool found = false;

            if ( proj is DRARIFENProject )
            {
                DRARIFENProject vbProj = (DRARIFENProject)proj;

                // Only VB projects with an ExeName are checked. ASP projects never get binary
                // warnings.
                if ( !string.IsNullOrEmpty(vbProj.ExeName) )
                {
                    /// For solution projects
                    string verifyPath = Path.IsPathRooted(vbProj.ExeName)
                        ? vbProj.ExeName : Path.Combine(SourcePath, vbProj.ExeName);
                    if ( File.Exists(verifyPath) )
                    {
                        // A GUID is read from the binary only when none is stored yet. An existing
                        // ReferenceGuid is kept even if the binary changed.
                        if ( string.IsNullOrEmpty(vbProj.ReferenceGuid) )
                        {
                            vbProj.ReferenceGuid = GetBinaryInfo.GetGuidFromBinary(
                                (Path.IsPathRooted(vbProj.ExeName) ? vbProj.ExeName : Path.Combine(this.sourcePath, vbProj.ExeName)),
                                "");
                        }
                        found = true;
                    }

                    /// .ReferenceGuid comparision for empty and stablish warning
                    if ( string.IsNullOrEmpty(vbProj.ReferenceGuid) && ProjectReferencedInternally(proj) )
                    {
                        if ( !found )
                        {
                            AddMissingBinaryWarning(proj, verifyPath);
                        }
                        else
                        {
                            Warning warning = new Warning(proj.Path, Warning.warningNames.refGuidEmpty, verifyPath);
                            warning.SuggestionId = 7;
                            warning.SuggestionInfo = verifyPath;
                            warning.IncludeMatches = GetIncludeMatches(verifyPath, warning.Project);
                            WarningManager.TheWarnings.Add(warning);
                            proj.NumWarnings++;
                        }
                    }
                    if ( found )
                        IsComponentRegistered(vbProj);
                }
            } // if the project in the solution also has an ExeName
        }

        /// <summary>
        /// Since this pre-creation test is now being done by OverrideRegistration Step, this is no longer needed.
        /// </summary>
        /// <param name="vbProj"></param>
        public virtual void IsComponentRegistered(DRARIFENProject vbProj)
        {
        }

        /// <summary>
        /// Checks if there are projects whose location cannot be found
        /// </summary>
        /// <param name="proj"></param>
        private void AddMissingProjectWarnings(TUpgradeProject proj)
        {
            // VB projects must exist as a file and ASP projects as a folder. This only sets
            // Available and adds no warning.
            string fileName = Path.Combine(SourcePath, proj.Path);
            if ( proj is DRARIFENProject )
            {
                if ( !File.Exists(fileName) )
                {
                    proj.Available = false;
                }
                else
                {
                    proj.Available = true;
                }
            }
            else if ( proj is TASPProject )
            {
                if ( !Directory.Exists(fileName) )
                {
                    proj.Available = false;
                }
                else
                {
                    proj.Available = true;
                }
            }
        }

        /// <summary>
        /// Automatically resolves some warnings that appear first.
        /// </summary>
        public void AutoResolveWarnings()
        {
            bool resolved = false;
            //first auto-resolve the missing references without a binary location..            
            for ( int i = 0; i < WarningManager.TheWarnings.Count; i++ )
            {
                Warning warning = WarningManager.TheWarnings[i];
                if ( warning != null )
                {
                    resolved = false;

                    if ( warning.WarningName == Warning.warningNames.unResExtRef && warning.WarningRef is TExternalReference )
                    {
                        TExternalReference extRef = (TExternalReference)warning.WarningRef;
                        foreach ( string file in warning.IncludeMatches )
                        {
                            // Include matches that are .vbp files are skipped here. Only binaries
                            // can resolve an external reference automatically.
                            if ( !file.ToLower().EndsWith(".vbp") )
                            {
                                TExternalReference foundExtRef = GetBinaryInfo.TryToGetBinaryInfo(file, "");

                                // A binary resolves the warning only if its GUID matches exactly,
                                // case included.
                                if ( foundExtRef != null && foundExtRef.Guid.Equals(extRef.Guid) )
                                {
                                    Logger.Instance.AddEntry(VBUCLoggingLevel.GUI_INFO, "Autoresolve:" + foundExtRef.Guid + " solved automatically to " + foundExtRef.AbsolutePath);
                                    resolved = ResolveReferenceToExternal(foundExtRef.Guid, foundExtRef);

                                    if ( resolved )
                                    {
                                        // Project Guid Is Registered might be changed if more partner projects are added as included.
                                        string projectPath = warning.Project;
                                        // Only the first project of a multi-project warning is
                                        // checked for registration.
                                        if ( projectPath.Contains(";") )
                                        {
                                            projectPath = projectPath.Substring(0, projectPath.IndexOf(";"));
                                        }
                                        TUpgradeProject projPath = Projects.GetProjectFromPath(projectPath);
                                        TResolvedReference existingRef = projPath != null
                                            ? projPath.GetResolvedRef(foundExtRef.Guid, projPath.References) : null;

                                        if ( projPath != null && existingRef != null )
                                        {
                                            IsReferenceRegistered(projPath.Path, existingRef);
                                        }
                                    } // for resolved
                                } // current found reference is equals to existing warning reference
                            } // only resolve to non .vbp projects
                        } // examine include girectories       
                    }// solving references management

                    if ( resolved )
                    {
                        WarningManager.TheWarnings.Remove(warning);
                        // The index steps back after removal so the warning that moved into slot i
                        // is not skipped.
                        i--;
                    }
                } // for warnings existing
            } // for warnings allocated as an attribute
        } // auto resolve warnings

        /// <summary>
        /// Notifies upon time of execution, also used to check whether a cancellation was requested.
        /// </summary>
        /// <param name="action"></param>
        private void ReportProgress(string action)
        {
            if ( WorkerThread != null )
            {
                // A progress of -1 tells listeners there is no percentage, only a message.
                // DoEvents keeps the UI responsive when this runs on the UI thread.
                WorkerThread.ReportProgress(-1, action);
                Application.DoEvents();
            }
        }

        private void ReportProgress(string action, int progress, AssessmentStep currentStep = AssessmentStep.None)
        {
            AssessmentProgressState currentState = new AssessmentProgressState()
            {
                Message = action,
                CurrentAssessmentStep = currentStep
            };
            if ( WorkerThread != null )
            {
                WorkerThread.ReportProgress(progress, currentState);
                Application.DoEvents();
            }
        }

        /// <summary>
        /// Updates the warnings of a project
        /// </summary>
        /// <param name="proj"></param>
        public void UpdateWarnings(TUpgradeProject proj)
        {
            try
            {
                //Remove all current warnings with the same path name as the project passed in.
                int i = 0;
                while ( i < WarningManager.TheWarnings.Count )
                {
                    // Only warnings whose Project equals this path exactly are removed. Combined
                    // "A;B" warnings stay.
                    if ( WarningManager.TheWarnings[i].Project == proj.Path )
                    {
                        WarningManager.TheWarnings.RemoveAt(i);
                    }
                    else
                        i++;
                }

                proj.NumWarnings = 0;

                Projects.UpdateCaches();
                AddBinaryFileWarnings(proj);
                AddReferenceWarnings(proj);
                CheckOutputPathsAreEmpty(proj);
                CheckVersionNumberConsistency(proj);

                // An empty OutputPath adds one to the count without adding a warning object.
                if ( string.IsNullOrEmpty(OutputPath) )
                {
                    proj.NumWarnings++;
                }

                TUser.Instance.ApplyIgnoreWarnings();
            }
            catch ( Exception e )
            {
                Logger.Instance.AddEntry(VBUCLoggingLevel.GUI_ERROR, "Exception updating warnings. " + e.Message);
            }
        }

        /// <summary>
        /// Checks if the source code file exists.
        /// </summary>
        /// <param name="proj"></param>
        public void CheckForMissingSourceFiles(TUpgradeProject proj)
        {
            try
            {
                // Look for missing files
                foreach ( SourceFileBasic sFile in proj.SourceFilesSupported.Values )
                {
                    if ( !File.Exists(sFile.Filename) )
                    {
                        sFile.Missing = true;
                    }
                    else
                    {
                        sFile.Missing = false;
                    }

                    if ( sFile.Missing )
                    {
                        Warning warning = new Warning(proj.Path, Warning.warningNames.missingFile, sFile.Filename);
                        warning.SuggestionId = 11;
                        warning.SuggestionInfo = sFile.Filename;
                        WarningManager.Add(warning);
                        proj.NumWarnings++;
                    }
                }
            }
            catch ( Exception e )
            {
                Logger.Instance.AddEntry(VBUCLoggingLevel.GUI_ERROR, "Error checking for missing files " + e.Message);
            }
        }

        /// <summary>
        /// Checks if reference is licensed.
        /// </summary>
        /// <param name="proj"></param>
        private void CheckExternalRefsLicensed(TUpgradeProject proj)
        {
            // Progress is percent of this project's references. An empty list never reaches the
            // lambda, so there is no division by zero.
            int referencesCount = proj.References.Count();                        
            foreach ( var item in proj.References.Select((iRef, index) =>
                        new
                        {
                            iRef = iRef,
                            progress = 100 * (index + 1) / referencesCount
                        }) )
            {
                IReference iRef = item.iRef;
                // Verify whether licenses are OK    
                if ( iRef is TResolvedReference && !(iRef as TResolvedReference).Internal )
                {
                    TExternalReference eRef = GetResolvedExternalRef(iRef as TResolvedReference);
                    if ( eRef != null )
                    {                        
                        ReportProgress("Waiting for " + Path.GetFileName(eRef.AbsolutePath) +
                            " to return the license information.(delay depends on the component)", item.progress);

                        // Once a license check passes, LicenseOK is set and later calls skip the
                        // component.
                        if ( !eRef.LicenseOK )
                        {
                            if ( !GetBinaryInfo.ValidLicenseForComponent(eRef.AbsolutePath) )
                            {
                                Warning warning = new Warning(proj.Path, Warning.warningNames.licenseNotFound, eRef.AbsolutePath);
                                warning.SuggestionId = 10;
                                warning.SuggestionInfo = eRef.AbsolutePath;
                                WarningManager.TheWarnings.Add(warning);
                                proj.NumWarnings++;
                            }
                            else
                            {
                                eRef.LicenseOK = true;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Verifies that the Guid doesn't conflict with the solution.
        /// </summary>
        /// <param name="proj"></param>
        private void CheckVersionNumberConsistency(TUpgradeProject proj)
        {
            try
            {
                if ( proj is DRARIFENProject )
                {
                    DRARIFENProject vbProj = proj as DRARIFENProject;
                    // ExeName is always combined with SourcePath. Path.Combine returns a rooted
                    // ExeName unchanged.
                    string fileName = Path.Combine(SourcePath, vbProj.ExeName);
                    if ( File.Exists(fileName) )
                    {
                        string majVersion = GetBinaryInfo.GetMajorVersionFromBinary(fileName);
                        string minVersion = GetBinaryInfo.GetMinorVersionFromBinary(fileName);
                        // Versions read from the binary overwrite the project's versions whenever
                        // they differ and are non-empty.
                        if ( !majVersion.Equals(vbProj.MajorVersion) && !string.IsNullOrEmpty(majVersion) )
                        {
                            Logger.Instance.AddEntry(VBUCLoggingLevel.GUI_WARNING, "Major Version from project (" + vbProj.Path +
                                ")was overwritten with the version from the binary.(" + majVersion + ")");
                            vbProj.MajorVersion = majVersion;
                        }
                        if ( !minVersion.Equals(vbProj.MinorVersion) && !string.IsNullOrEmpty(minVersion) )
                        {
                            Logger.Instance.AddEntry(VBUCLoggingLevel.GUI_WARNING, "Minor Version from project (" + vbProj.Path +
                                ")was overwritten with the version from the binary.(" + minVersion + ")");
                            vbProj.MinorVersion = minVersion;
                        }
                    }
                }
            }
            catch ( Exception e )
            {
                Logger.Instance.AddEntry(VBUCLoggingLevel.GUI_ERROR, "Exception checking version number consistency. " + e.Message);
            }
        }

        /// <summary>
        /// Reviews if a project is already referenced in the solution
        /// </summary>
        /// <param name="proj"></param>
        /// <returns></returns>
        private bool ProjectReferencedInternally(TUpgradeProject proj)
        {
            // Empty ExeName not found in the solution warning

            bool referenced = false;
            // Check if the project is referenced in the solution, in case it is adding a warning will help
            foreach ( TUpgradeProject p in Projects )
            {
                if ( proj.Path != p.Path )
                {
                    foreach ( IReference iRef in p.References )
                    {
                        if ( iRef is TResolvedReference )
                        {
                            TResolvedReference resRef = iRef as TResolvedReference;
                            // Internal references carry the referenced project's path as RefId.
                            // The comparison is exact and case-sensitive.
                            if ( resRef.Internal && resRef.RefId.Equals(proj.Path) )
                            {
                                referenced = true;
                                break;
                            }
                        }
                    }
                    if ( referenced )
                        break;
                }
            }
            return referenced;
        }

        /// <summary>
        /// Checks if a reference is registered.
        /// </summary>
        /// <param name="projPath">Project</param>
        /// <param name="iRef"></param>
        private void IsReferenceRegistered(string projPath, IReference iRef)
        {
            TResolvedReference resRef = iRef as TResolvedReference;
            if ( resRef != null )
            {
                string guid = resRef.RefId;
                // A type library counts as registered when HKEY_CLASSES_ROOT\TypeLib\<guid>
                // exists. The version subkey is not checked.
                string regTypeLibPath = "TypeLib\\" + guid;
                if ( PridalinReg.OpenRead(Registry.ClassesRoot, regTypeLibPath) == null )
                {
                    TExternalReference extRef = GetResolvedExternalRef(resRef);
                    // A warning is raised only for references known to the solution's external
                    // list.
                    if ( extRef != null )
                    {
                        Logger.Instance.AddEntry(VBUCLoggingLevel.GUI_WARNING, "Resolved reference to " + resRef.RefId + " in " + projPath + " is not registered.");
                        Warning warning = new Warning(projPath, Warning.warningNames.needRegSvr32, String.Format(Zenletia.StringResources.Default.ReferencedBinaryNotRegistered, extRef.AbsolutePath));
                        warning.WarningRef = extRef;
                        warning.SuggestionId = 9;
                        warning.SuggestionInfo = extRef.AbsolutePath;
                        WarningManager.Add(warning);

                        TUpgradeProject proj = Projects.GetProjectFromPath(projPath);
                        if ( proj != null )
                        {
                            proj.NumWarnings++;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Creates a Warning for a missing binary
        /// </summary>
        /// <param name="proj"></param>
        /// <param name="verifyPath"></param>
        private void AddMissingBinaryWarning(TUpgradeProject proj, string verifyPath)
        {
            Warning warning = new Warning(proj.Path, Warning.warningNames.componentNotFound, verifyPath);
            warning.SuggestionId = 5;
            warning.SuggestionInfo = verifyPath;
            warning.IncludeMatches = GetIncludeMatches(verifyPath, proj.Path);
            WarningManager.Add(warning);
            proj.NumWarnings++;
        }

        /// <summary>
        /// Gets the matches found during the process.
        /// </summary>
        /// <param name="verifyPath"></param>
        /// <param name="exclude"></param>
        /// <returns></returns>
        private List<string> GetIncludeMatches(string verifyPath, string exclude)
        {
            List<string> result = new List<string>();

            // Matches are keyed by lowercase file name only, so a binary found in any include
            // folder under that name is offered.
            string key = Path.GetFileName(verifyPath).ToLower();
            // The owning project is offered unless it is the project the warning belongs to.
            if ( Projects.exesAndProjects.ContainsKey(key) && !string.IsNullOrEmpty(key) &&
                !Projects.exesAndProjects[key].Equals(exclude, StringComparison.InvariantCultureIgnoreCase) )
            {
                result.Add(Projects.exesAndProjects[key]);
            }

            if ( !string.IsNullOrEmpty(verifyPath) && cacheIncludeFiles.ContainsKey(key) )
            {
                foreach ( string file in cacheIncludeFiles[key] )
                {
                    result.Add(file);
                }
            }
            return result;
        }

        /// <summary>
        /// Updates the Include file cache
        /// </summary>
        private void UpdateIncludeFilesCache()
        {
            try
            {
                // The cache is rebuilt from scratch. A missing include folder throws, which stops
                // the scan of all later folders and leaves the cache partial.
                cacheIncludeFiles.Clear();
                List<FileInfo> includeFiles = new List<FileInfo>();
                foreach ( string incl in IncludeFolders )
                {
                    DirectoryInfo dir = new DirectoryInfo(incl);
                    // Four separate scans are needed because GetFiles accepts only one pattern.
                    includeFiles.AddRange(dir.GetFiles("*.dll", SearchOption.AllDirectories));
                    includeFiles.AddRange(dir.GetFiles("*.tlb", SearchOption.AllDirectories));
                    includeFiles.AddRange(dir.GetFiles("*.exe", SearchOption.AllDirectories));
                    includeFiles.AddRange(dir.GetFiles("*.ocx", SearchOption.AllDirectories));

                    foreach ( FileInfo fileInfo in includeFiles )
                    {
                        string fileKey = fileInfo.Name.ToLower();
                        if ( !cacheIncludeFiles.ContainsKey(fileKey) )
                        {
                            cacheIncludeFiles.Add(fileKey, new List<string>());
                        }
                        if ( cacheIncludeFiles.ContainsKey(fileKey) )
                        {
                            cacheIncludeFiles[fileKey].Add(fileInfo.FullName);
                        }
                    }
                    // The list is cleared per folder. Files in folders that overlap are still
                    // added once per folder that contains them.
                    includeFiles.Clear();
                }
            }
            catch ( Exception e )
            {
                Logger.Instance.AddEntry(VBUCLoggingLevel.GUI_ERROR, "Error updating include file cache. " + e.Message);
            }
        }

        /// <summary>
        /// A search to find if the output folders aren't empty.
        /// </summary>
        /// <param name="proj"></param>
        private void CheckOutputPathsAreEmpty(TUpgradeProject proj)
        {
            try
            {
                bool isVbProj = proj is DRARIFENProject;
                if ( !string.IsNullOrEmpty(OutputPath) )
                {
                    // Check output directory
                    DirectoryInfo dInfo = new DirectoryInfo(Path.Combine(OutputPath, proj.OutputPath));
                    // A non-empty output folder is flagged only before the project has been
                    // upgraded. Once UpgradeDone is set, files there are expected.
                    if ( dInfo.Exists && !proj.UpgradeDone &&
                        dInfo.GetFiles("*.*", SearchOption.AllDirectories).Length != 0 )
                    {
                        if ( isVbProj )
                        {
                            Warning warning = new Warning(proj.Path, Warning.warningNames.outNotEmptyVB, dInfo.FullName);
                            warning.SuggestionId = 3;
                            warning.SuggestionInfo = dInfo.FullName;
                            WarningManager.TheWarnings.Add(warning);
                        }
                        else
                        {
                            Warning warning = new Warning(proj.Path, Warning.warningNames.outNotEmptyASP, dInfo.FullName);
                            warning.SuggestionId = 3;
                            warning.SuggestionInfo = dInfo.FullName;
                            WarningManager.TheWarnings.Add(warning);
                        }

                        proj.NumWarnings++;
                    }


                    if ( isVbProj )
                    {
                        // Check preprocess path directory
                        string preprocessPath = Path.Combine(OutputPath, ((DRARIFENProject)proj).PreProcessPath);
                        DirectoryInfo dInfoPreprocess = new DirectoryInfo(preprocessPath);
                        // The same rule applies to preprocess output: it is flagged only while
                        // PreprocessDone is false.
                        if ( dInfoPreprocess.Exists &&
                            !proj.PreprocessDone &&
                            dInfoPreprocess.GetFiles("*.*", SearchOption.AllDirectories).Length != 0 )
                        {
                            Warning warning = new Warning(proj.Path, Warning.warningNames.prePathNotEmpty, dInfoPreprocess.FullName);
                            warning.SuggestionId = 3;
                            warning.SuggestionInfo = dInfoPreprocess.FullName;
                            WarningManager.TheWarnings.Add(warning);

                            proj.NumWarnings++;
                        }
                    }
                }
            }
            catch ( Exception e )
            {
                Logger.Instance.AddEntry(VBUCLoggingLevel.GUI_ERROR, "Exception checking that output paths are empty. " + e.Message);
            }
        }

        /// <summary>
        /// Examines reference warnings
        /// </summary>
        /// <param name="proj"></param>
        private void AddReferenceWarnings(TUpgradeProject proj)
        {
            try
            {
                foreach ( IReference iRef in proj.References )
                {
                    try
                    {
                        // Any TExternalReference still on a project is treated as unresolved and
                        // always gets a warning.
                        if ( iRef is TExternalReference )
                        {
                            TExternalReference extRef = iRef as TExternalReference;
                            Warning warning = new Warning(proj.Path, Warning.warningNames.unResExtRef, extRef);
                            warning.SuggestionId = 8;
                            warning.SuggestionInfo = extRef.Guid;
                            // With no AbsolutePath, the trimmed FriendlyName is used as the file
                            // name to search for.
                            if ( !string.IsNullOrEmpty((iRef as TExternalReference).AbsolutePath) )
                            {
                                warning.IncludeMatches = GetIncludeMatches((iRef as TExternalReference).AbsolutePath, warning.Project);
                            }
                            else
                            {
                                warning.IncludeMatches = GetIncludeMatches((iRef as TExternalReference).FriendlyName.Trim(), warning.Project);
                            }

                            WarningManager.Add(warning);
                            proj.NumWarnings++;
                        }
                        else if ( iRef is TDynamicReference )
                        {
                            TDynamicReference dynRef = iRef as TDynamicReference;
                            Warning warning = new Warning(proj.Path, Warning.warningNames.unResDynRef, dynRef);
                            warning.SuggestionId = 8;
                            warning.SuggestionInfo = dynRef.ClassId;
                            WarningManager.Add(warning);
                            proj.NumWarnings++;
                        }
                        else if ( iRef is TResolvedReference )
                        {
                            TResolvedReference resRef = ((TResolvedReference)iRef);
                            if ( resRef.Internal )
                            {
                                TUpgradeProject refProj = Projects.GetProjectFromPath(resRef.RefId);
                                if ( refProj is DRARIFENProject &&
                                    !ReferencedComponentFoundAndRegistered(((DRARIFENProject)refProj).ExeName, proj.Path, resRef) )
                                {
                                    proj.NumWarnings++;
                                }
                            }
                            else
                            {
                                TExternalReference extRef = GetResolvedExternalRef(resRef);
                                if ( extRef != null )
                                {
                                    if ( !ReferencedComponentFoundAndRegistered(extRef.AbsolutePath, proj.Path, resRef) )
                                    {
                                        proj.NumWarnings++;
                                    }

                                    // Resolved ref project list
                                    string extRefFile = Path.GetFileName(extRef.AbsolutePath);
                                    // exesAndProjects is keyed by lowercase names, so this lookup
                                    // matches only when the binary's name is already lowercase.
                                    if ( Projects.exesAndProjects.ContainsKey(extRefFile) &&
                                        !(Projects.exesAndProjects[extRefFile].Equals(proj.Path, StringComparison.InvariantCultureIgnoreCase)))
                                    {
                                        TResolvedReference projRef = proj.GetResolvedRef(extRef.Guid, proj.References);
                                        if ( projRef != null )
                                        {
                                            Warning warning = new Warning(proj.Path,
                                                Warning.warningNames.resRefMoreThanOneMatch, projRef);
                                            warning.Info = extRefFile;
                                            warning.SuggestionId = 2;
                                            warning.SuggestionInfo = Projects.exesAndProjects[extRefFile];
                                            WarningManager.Add(warning);
                                            proj.NumWarnings++;
                                        }
                                    }
                                }//if the referenced component is registred.
                            }
                        }
                    }
                    catch ( Exception e )
                    {
                        Logger.Instance.AddEntry(VBUCLoggingLevel.GUI_ERROR, "Exception " + e.Message + " adding reference warning.");
                    }
                }
            }
            catch ( Exception e )
            {
                Logger.Instance.AddEntry(VBUCLoggingLevel.GUI_ERROR, "Exception adding reference related warnings. " + e.Message);
            }
        }

        /// <summary>
        /// Examines if a component constains a reference and
        /// if the component needs to be registred.
        /// </summary>
        /// <param name="refBinaryName"></param>
        /// <param name="projPath"></param>
        /// <param name="resRef"></param>
        /// <returns></returns>
        private bool ReferencedComponentFoundAndRegistered(string refBinaryName, string projPath, TResolvedReference resRef)
        {
            string verifyPath = "";

            if ( Path.IsPathRooted(refBinaryName) )
            {
                verifyPath = refBinaryName;
            }
            else
            {
                verifyPath = System.IO.Path.Combine(SourcePath, refBinaryName);
            }

            // For projects only having AbsolutePath=es y GUID and guids not found because of wrong .frm or .cls information 
            if ( string.IsNullOrEmpty(Path.GetExtension(verifyPath)) )
            {
                string[] dirPath = verifyPath.Split(Path.DirectorySeparatorChar);
                verifyPath = "";
                for ( int i = 0; i < dirPath.Length - 1; i++ )
                {
                    verifyPath = verifyPath + dirPath[i] + (i < dirPath.Length - 2 ? Path.DirectorySeparatorChar.ToString() : "");
                }
            }

            // Registration is checked only when the file exists. A missing file gives a single
            // componentNotFound warning.
            if ( !File.Exists(verifyPath) )
            {
                Warning warning = new Warning(projPath, Warning.warningNames.componentNotFound, verifyPath);
                warning.SuggestionId = 6;
                warning.SuggestionInfo = verifyPath;
                warning.WarningRef = resRef;
                warning.IncludeMatches = GetIncludeMatches(verifyPath, warning.Project);
                WarningManager.Add(warning);
                return false;
            }
            else
            {
                IsReferenceRegistered(projPath, resRef);
            }

            return true;
        }

        /// <summary>
        /// Includes a specific folder to work with.
        /// </summary>
        /// <param name="folderName">DirectoryInfo.GetDirectories(string)</param>
        /// <param name="exclusive">True if is done by a Search</param>
        public void IncludeFolderInUpgrade(string folderName, bool exclusive)
        {
            if ( folderName.StartsWith(SourcePath, StringComparison.OrdinalIgnoreCase) )
            {
                //Replaced folderName from source path.
                folderName = folderName.Replace(SourcePath, "");
            }

            foreach ( TUpgradeProject proj in Projects )
            {
                //Only this folder and projects inside can be preprocessed.
                if ( proj.Path.StartsWith(folderName, StringComparison.CurrentCultureIgnoreCase) )
                {
                    proj.IncludeInUpgrade = true;
                    proj.PreProcess = true;
                }
                else if ( exclusive )
                {
                    proj.IncludeInUpgrade = false;
                    proj.PreProcess = false;
                }
            }
        }

        /// <summary>
        /// Used as default when upgrade solution is upgraded.
        /// </summary>
        /// <returns></returns>
        public bool IncludeNeededProjectsToPreprocess()
        {
            bool includedSomeoneElse = false;
            includeNeededReport = "";

            // Finished preprocess output is reused first, so those projects are not pulled back in
            // below.
            ReuseExistingPreprocessInfo();

            foreach ( TUpgradeProject proj in Projects )
            {
                foreach ( IReference iRef in proj.References )
                {
                    if ( iRef is TResolvedReference )
                    {
                        //Evaluates Dependencies
                        TResolvedReference tResolvedRef = (iRef as TResolvedReference);

                        //if the project in question is a project to upgrade
                        if ( proj.IncludeInUpgrade )
                        {
                            //References another project that is a project to upgrade
                            if ( tResolvedRef.Internal && Projects.GetProjectFromPath(tResolvedRef.RefId) != null &&
                                    !Projects.GetProjectFromPath(tResolvedRef.RefId).PreProcess )
                            {
                                TUpgradeProject proj2 = Projects.GetProjectFromPath(tResolvedRef.RefId);
                                // Projects can share a GUID; one already preprocessed is skipped so it is not preprocessed twice
                                if ( ((DRARIFENProject)proj2).Preprocessed(OutputPath, GenerateCS) )
                                {
                                    Logger.Instance.AddEntry(VBUCLoggingLevel.GUI_DEBUG, proj.Name + "(included) references " + tResolvedRef.RefId +
                                        "(already preprocessed).");
                                    continue;
                                }
                                proj2.PreProcess = true;
                                Logger.Instance.AddEntry(VBUCLoggingLevel.GUI_DEBUG, proj2.Path + " added to preprocess in includeNeeded.");
                                includedSomeoneElse = true;
                                includeNeededReport += proj.Name + "(included) references " + tResolvedRef.RefId + "(not included).\n";
                            }
                        }
                        else
                        {
                            // An excluded VB project that an included project depends on is marked
                            // for preprocessing, unless it is already preprocessed.
                            if ( tResolvedRef.Internal && Projects.GetProjectFromPath(tResolvedRef.RefId) != null &&
                                    Projects.GetProjectFromPath(tResolvedRef.RefId).IncludeInUpgrade && proj is DRARIFENProject)
                            {
                                if ( ((DRARIFENProject)proj).Preprocessed(OutputPath, GenerateCS) )
                                {
                                    Logger.Instance.AddEntry(VBUCLoggingLevel.GUI_DEBUG, "(already preprocessed) references " + tResolvedRef.RefId + "(included)");
                                    continue;
                                }
                                proj.PreProcess = true;
                                includedSomeoneElse = true;
                                Logger.Instance.AddEntry(VBUCLoggingLevel.GUI_DEBUG, proj.Path + " added to preprocess in includeNeeded.");
                                includeNeededReport += proj.Name + "(not included) references " + tResolvedRef.RefId + "(included).\n";
                            }
                        }
                    }
                }
            }

            if ( includedSomeoneElse )
            {
                Logger.Instance.AddEntry(VBUCLoggingLevel.GUI_INFO, "Include needed projects to preprocess:\n" + includeNeededReport);
            }

            return includedSomeoneElse;
        }

        /// <summary>
        /// Use Existing preprocess info if one already exists.
        /// </summary>
        public void ReuseExistingPreprocessInfo()
        {
            foreach ( TUpgradeProject proj in Projects )
            {
                //checks if the project path is a VB project (.vbp)
                DRARIFENProject vbProj = proj as DRARIFENProject;
                // Reuse needs existing output in OutputPath for the chosen language and a recorded
                // progress of 100.
                if ( vbProj != null && vbProj.PreProcess &&
                    vbProj.Preprocessed(OutputPath, GenerateCS) && vbProj.PreprocessProgress == 100 )
                {
                    proj.PreProcess = false;
                    Logger.Instance.AddEntry(VBUCLoggingLevel.GUI_DEBUG, "Existing preprocess info from " + proj.Path + " will be reused.");
                }
            }
        }

        /// <summary>
        /// Marks all of the projects to be included in the upgrade.
        /// </summary>
        public StringBuilder IncludeAllProjects()
        {
            StringBuilder retVal = new StringBuilder();
            // Activate all of the projects
            foreach ( TUpgradeProject item in Projects )
            {
                if ( !item.Available )
                {
                    retVal.AppendLine(item.Path);
                }

                item.IncludeInUpgrade = true;

                // Asp files that might me migrated as C#
                if ( item is TASPProject )
                    ((TASPProject)item).PreProcess = false;
                else
                    ((DRARIFENProject)item).PreProcess = true;
            }

            // This returns null when every project is available. Otherwise it returns the list of
            // unavailable paths, one per line.
            return retVal.Length > 0 ? retVal : null;
        }

        public DialogResult SolveUsingSuggestion(Warning warning, bool multiple)
        {
            try
            {
                if ( warning.WarningName == Warning.warningNames.resRefMoreThanOneMatch )
                {
                    if ( warning.WarningRef != null && warning.WarningRef is TResolvedReference )
                    {
                        // Set all projects
                        bool result = false;
                        string guid = (warning.WarningRef as TResolvedReference).RefId;
                        // resRefsMoreThanOneMatch groups warnings by GUID. Accepting once rewrites
                        // every project in the group.
                        if ( this.WarningManager.resRefsMoreThanOneMatch.ContainsKey(guid) )
                        {
                            string message = warning.Project.Replace(";", "\n\r");
                            string replaceWithRef = warning.SuggestionInfo;

                            if ( warning.WarningRef != null && warning.WarningRef is TResolvedReference )
                            {
                                TExternalReference extRef = GetResolvedExternalRef(warning.WarningRef as TResolvedReference);
                                if ( extRef != null )
                                {
                                    string question = string.Format(Zenletia.StringResources.Default.ProjectsResolvedRefToInternalRef,
                                        Path.GetFileName(extRef.AbsolutePath), replaceWithRef);

                                    MessageBoxPlus.Result dr = MessageBoxPlus.Show(question,
                                        Zenletia.StringResources.Default.ConfirmAction, message,
                                        Zenletia.StringResources.Default.ApplyChanges, false, true);

                                    // No maps to Ignore and Cancel maps to Cancel. Any other
                                    // answer applies the changes.
                                    if ( dr == MessageBoxPlus.Result.No )
                                    {
                                        return DialogResult.Ignore;
                                    }
                                    else if ( dr == MessageBoxPlus.Result.Cancel )
                                    {
                                        return DialogResult.Cancel;
                                    }
                                }
                            }

                            foreach ( Warning warn in this.WarningManager.resRefsMoreThanOneMatch[guid] )
                            {
                                string referencedProject = warn.Project;
                                if ( referencedProject.Contains(";") )
                                {
                                    // Only the first path of a multi-project warning decides
                                    // whether the warning applies.
                                    referencedProject = referencedProject.Substring(0, referencedProject.IndexOf(";"));
                                }
                                if ( Projects.GetProjectFromPath(referencedProject) != null &&
                                   warn.WarningRef is TResolvedReference )
                                {
                                    TResolvedReference resref = warn.WarningRef as TResolvedReference;
                                    string suggestInfo = warn.SuggestionInfo;
                                    string projectPath = warn.Project;
                                    bool partial = SetResRefToInternal(projectPath, resref, suggestInfo);
                                    if ( partial )
                                    {
                                        WarningManager.TheWarnings.Remove(warn);
                                        if ( !result )
                                            result = true;
                                    }
                                }
                            }
                        }
                        // Yes means at least one project was switched. No means none were.
                        if ( result )
                        {
                            return DialogResult.Yes;
                        }
                        else
                        {
                            return DialogResult.No;
                        }
                    }// END OF WARNING WARNINGREF IS A TRESOURCEREFERENCE)
                }
                else if ( warning.SuggestionId == 3 )
                {
                    string dirToClean = warning.SuggestionInfo;
                    if ( Directory.Exists(dirToClean) )
                    {
                        DialogResult dr = MessageBox.Show(string.Format(Zenletia.StringResources.Default.FolderDeleting, dirToClean),
                            Zenletia.StringResources.Default.ConfirmDelete, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                        if ( dr == DialogResult.Yes )
                        {
                            try
                            {
                                Directory.Delete(dirToClean, true);
                                WarningManager.TheWarnings.Remove(warning);
                                return DialogResult.Yes;
                            }
                            catch ( System.Exception e )
                            {
                                MessageBox.Show(string.Format(Zenletia.StringResources.Default.CannotDeleteDirectory,
                                    warning.SuggestionInfo), Zenletia.StringResources.Default.CannotDeleteDirectoryCaption,
                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                                Logger.Instance.AddEntry(VBUCLoggingLevel.GUI_ERROR, "EXCEPTION: " + e.Message);
                            }
                        }
                        else if ( dr == DialogResult.No )
                        {
                            return DialogResult.Ignore;
                        }
                        else if ( dr == DialogResult.Cancel )
                        {
                            return DialogResult.Cancel;
                        }
                    }
                }
                else if ( warning.SuggestionId == 9 )
                {
                    string binaryPath = warning.SuggestionInfo;
                    DialogResult dr = MessageBox.Show(string.Format(Zenletia.StringResources.Default.RegisterBinaryFile, binaryPath),
                        Zenletia.StringResources.Default.ConfirmAction,
                        MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                    if ( dr == DialogResult.Yes )
                    {
                        if ( RegisterBinary(binaryPath) )
                        {
                            WarningManager.TheWarnings.Remove(warning);
                        }
                    }
                    else if ( dr == DialogResult.No )
                    {
                        return DialogResult.Ignore;
                    }
                    // Yes is returned even when registration fails. The warning stays in that
                    // case.
                    return dr;
                }
                else if ( warning.SuggestionId == 10 )
                {
                    MessageBox.Show(string.Format(Zenletia.StringResources.Default.ComponentLicenseProblem,
                        Path.GetFileName(warning.SuggestionInfo)), Zenletia.StringResources.Default.ComponentLicenseProblemCaption,
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            catch ( Exception e )
            {
                Logger.Instance.AddEntry(VBUCLoggingLevel.GUI_ERROR, "Exception solving using suggestion.(" + e.Message + ")");
            }
            return DialogResult.No;
        }

        /// <summary>
        /// Registra un binario usando la herramienta regsvr32.
        /// </summary>
        /// <param name="binaryPath">Ruta del binario a registrar.</param>
        /// <returns>True si se registró con éxito.</returns>
        public bool RegisterBinary(string binaryPath)
        {
            return Register.RegisterBinary(binaryPath);
        }

        /// <summary>
        /// Tries to find if a reference is internal by changing from external.
        /// </summary>
        /// <param name="projectPath"></param>
        /// <param name="removeGuid"></param>
        /// <param name="refProjectPath"></param>
        /// <returns></returns>
        public bool SetResRefToInternal(string projectPath, TResolvedReference removeGuid, string refProjectPath)
        {
            // The service might return an internal project as the components to register, this verification is to avoid
            // other mistakes by completely preventing to create an internal reference initially although is registered as
            // part of the solutions dependency
            if (projectPath.Equals(refProjectPath, StringComparison.OrdinalIgnoreCase))
            {
                Logger.Instance.AddEntry(VBUCLoggingLevel.GUI_WARNING, "A project cannot have an internal reference to itself.  Avoiding circular reference error with " + projectPath);
                return false;
            }

            // A new undoable command group is opened before the project is looked up, so a missing
            // project or reference leaves it in place.
            TUser.Instance.NewCommandGroup("Set Reference to Internal",true);
            //The ending of the project path string is ";" and cause encountering project to not exist.
            if ( projectPath.Contains(";") )
                projectPath = projectPath.Substring(0, projectPath.IndexOf(";"));

            TUpgradeProject proj = Projects.GetProjectFromPath(projectPath);
            TExternalReference extRef = GetResolvedExternalRef(removeGuid);

            if(proj != null && extRef != null)
            {
                string refType = extRef.RefType;
                string absPath = extRef.AbsolutePath;
                string friendlyN = extRef.FriendlyName;
                string majorV = extRef.MajorVersion;
                string minorV = extRef.MinorVersion;

                TResolvedReference existRef = proj.GetResolvedRef(removeGuid, proj.References);
                TResolvedReference newRef = proj.GetResolvedRef(refProjectPath, proj.References);
                //logically evaluated
                if ( existRef != null )
                {
                    TUser.Instance.Compute(ActionType.removeReferenceFromProject, existRef, proj.Path);
                    if ( CanExternalRefBeRemoved(removeGuid) )
                    {
                        TUser.Instance.Compute(ActionType.removeReferenceFromSolution, extRef, proj.Path);
                    }
                    if ( newRef == null )
                    {
                        newRef = GetNewResolvedReference(true, refProjectPath, refType,
                            absPath, friendlyN, majorV, minorV);
                        TUser.Instance.Compute(ActionType.addReferenceToProject, newRef, proj.Path);
                    }
                    // Found it(open a new partner project TVBP), now changes..
                    if ( newRef != null && existRef != null )
                    {
                        // If reference if resolved add the dynamic info to the resolved
                        // reference and not the external anymore.
                        foreach ( TDynamicReference dynRef in existRef.DynamicReferences )
                        {
                            TUser.Instance.Compute(ActionType.addDynamicRefToResRef, dynRef, proj.Path, refProjectPath);
                        }
                    }
                }
            }
            else
            {
                MessageBox.Show(string.Format(Zenletia.StringResources.Default.CircularProjectReference,
                    refProjectPath, refProjectPath),
                    Zenletia.StringResources.Default.InvalidProject,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Gets the name of the project map .
        /// </summary>
        /// <param name="project"></param>
        /// <returns></returns>
        private string GetProjectNameMap(TUpgradeProject project)
        {
            string resultName = Path.GetFileNameWithoutExtension(project.Path);
            DRARIFENProject vbp = project as DRARIFENProject;
            if ( vbp != null )
            {
                // Try to look for mapping of the exe name
                string exeName = vbp.ExeName;
                // The folder part is stripped before mapping, so "bin\Comp.dll" maps "Comp.dll".
                // The mapped name then loses its extension.
                if ( exeName.Length > 0 )
                {
                    if ( exeName.IndexOfAny(new[] { '\\', Path.DirectorySeparatorChar }) > 0 )
                    {
                        exeName = exeName.Substring(exeName.LastIndexOfAny(new[] { '\\', Path.DirectorySeparatorChar }) + 1);
                    }

                    string tempName = Utils.GetAssemblyExeName32Map(exeName);
                    resultName = tempName.Substring(0, tempName.LastIndexOf('.'));
                }
            }
            return resultName;
        }

        /// <summary>
        /// Checks if the added projects in a particular project were added in the current solution.
        /// </summary>
        /// <param name="project">Project to check.</param>
        /// <param name="addedProjects"></param>
        /// <returns></returns>
        public Dictionary<string, bool> AddProjectAndReferences(TUpgradeProject project, Dictionary<string, bool> addedProjects)
        {
            // The return value is discarded here. The project's own path name is used instead of
            // the mapped one.
            GetProjectNameMap(project);
            string projectPath = Path.Combine(OutputPath, Path.Combine(project.OutputPath, Path.GetFileNameWithoutExtension(project.Path) + TargetLanguage));

            // The key is the full target project path. A project already present is not visited
            // again, which also stops recursion on reference cycles.
            if ( !addedProjects.ContainsKey(projectPath) )
            {
                addedProjects.Add(projectPath, project is TASPProject);
            }

            foreach ( IReference iRef in project.References )
            {
                if ( iRef is TResolvedReference )
                {
                    TResolvedReference resRef = iRef as TResolvedReference;
                    if ( resRef.Internal )
                    {
                        // A project reached through a reference uses the mapped binary name, while
                        // the root uses its .vbp name.
                        TUpgradeProject proj = Projects.GetProjectFromPath(resRef.RefId);
                        string projectMap = GetProjectNameMap(proj);
                        string refPath = Path.Combine(OutputPath, Path.Combine(proj.OutputPath, projectMap + TargetLanguage));
                        if ( !addedProjects.ContainsKey(refPath) )
                        {
                            addedProjects.Add(refPath, proj is TASPProject);
                            addedProjects = AddProjectAndReferences(proj, addedProjects);
                        }
                    }
                }
            }
            return addedProjects;
        }


        /// <summary>
        /// Manually change a reference to internal.
        /// </summary>
        /// <param name="project"></param>
        /// <param name="initialReference"></param>
        /// <param name="projectPath"></param>
        /// <returns></returns>
        public bool SetUnresolvedRefToInternal(TUpgradeProject project, IReference initialReference, string projectPath)
        {
            try
            {
                TResolvedReference newRef = project.GetResolvedRef(projectPath, project.References);
                if ( newRef == null )
                {
                    newRef = new TResolvedReference();
                    newRef.Internal = true;
                    newRef.RefId = projectPath;
                    if ( initialReference is TExternalReference )
                    {
                        newRef.FriendlyName = (initialReference as TExternalReference).FriendlyName;
                        newRef.MajorVersion = (initialReference as TExternalReference).MajorVersion;
                        newRef.MinorVersion = (initialReference as TExternalReference).MinorVersion;
                    }
                    TUser.Instance.Compute(ActionType.addReferenceToProject, newRef, project.Path);
                }
                if ( initialReference is TDynamicReference ) // stablish internal dynamic reference
                {
                    Logger.Instance.AddEntry(VBUCLoggingLevel.GUI_DEBUG, (initialReference as TDynamicReference).GetTreeNodeInfo() + " being manually set.");
                    // A dynamic reference marks the type createobject, which is merged by
                    // SetRefType.
                    newRef.RefType = SetRefType(newRef.RefType, "createobject");
                    TUser.Instance.Compute(ActionType.addDynamicRefToResRef, initialReference as TDynamicReference,
                                             project.Path, newRef.RefId);
                    TUser.Instance.Compute(ActionType.removeReferenceFromProject, initialReference, project.Path);
                }
                else if ( initialReference is TExternalReference ) // stablish internal reference
                {
                    Logger.Instance.AddEntry(VBUCLoggingLevel.GUI_DEBUG, (initialReference as TExternalReference).GetTreeNodeInfo() + " being manually set.");
                    TExternalReference set = initialReference as TExternalReference;
                    //if reference has no RefType, it has none or both.
                    newRef.RefType = SetRefType(newRef.RefType, set.RefType);
                    TUser.Instance.Compute(ActionType.removeReferenceFromProject, initialReference, project.Path);
                    // initialReference is a TExternalReference here, so it is checked by its GUID.
                    if ( CanExternalRefBeRemoved(set.Guid) )
                    {
                        TUser.Instance.Compute(ActionType.removeReferenceFromSolution, initialReference as TExternalReference, project.Path);
                    }
                }
                Logger.Instance.AddEntry(VBUCLoggingLevel.GUI_INFO, "  Set to " + newRef.RefId);

                return true;
            }
            catch ( Exception e )
            {
                Logger.Instance.AddEntry(VBUCLoggingLevel.GUI_ERROR, "Exception setting reference manually to another project. " + e.Message);
            }
            return false;
        }
        /// <summary>
        /// Commanding SetUnresolvedRefToExternal.
        /// </summary>
        /// <param name="project"></param>
        /// <param name="initialReference"></param>
        /// <param name="extRef"></param>
        /// <returns></returns>
        public bool SetUnresolvedRefToExternal(TUpgradeProject project, IReference initialReference, TExternalReference extRef)
        {
            try
            {
                TResolvedReference newRef = project.GetResolvedRef(extRef.Guid, project.References);
                if ( newRef == null )
                {
                    newRef = new TResolvedReference();
                    newRef.Internal = false;
                    newRef.RefId = extRef.Guid;
                    if ( initialReference is TExternalReference )
                    {
                        newRef.FriendlyName = ((initialReference as TExternalReference)).FriendlyName;
                        newRef.MajorVersion = ((initialReference as TExternalReference)).MajorVersion;
                        newRef.MinorVersion = ((initialReference as TExternalReference)).MinorVersion;
                    }
                    TUser.Instance.Compute(ActionType.addReferenceToProject, newRef, project.Path);
                }

                if ( initialReference is TDynamicReference ) // Si la referencia es dinámica
                {
                    Logger.Instance.AddEntry(VBUCLoggingLevel.GUI_DEBUG, (initialReference as TDynamicReference).GetTreeNodeInfo() + " being manually set.");
                    newRef.RefType = SetRefType(newRef.RefType, "createobject");
                    // The external reference is added to the solution list only once per GUID.
                    if ( AddedToExtRefs(extRef.Guid) == null )
                    {
                        TUser.Instance.Compute(ActionType.addReferenceToSolution, extRef, project.Path);
                    }
                    TUser.Instance.Compute(ActionType.addDynamicRefToResRef, initialReference as TDynamicReference,
                        project.Path, newRef.RefId);
                    TUser.Instance.Compute(ActionType.removeReferenceFromProject, initialReference, project.Path);
                }
                else if ( initialReference is TExternalReference ) // Si la referencia no es dinámica
                {
                    Logger.Instance.AddEntry(VBUCLoggingLevel.GUI_DEBUG, (initialReference as TExternalReference).GetTreeNodeInfo() + " being manually set.");
                    TExternalReference set = initialReference as TExternalReference;
                    newRef.RefType = SetRefType(newRef.RefType, set.RefType);
                    if ( AddedToExtRefs(extRef.Guid) == null )
                    {
                        TUser.Instance.Compute(ActionType.addReferenceToSolution, extRef, project.Path);
                    }
                    TUser.Instance.Compute(ActionType.removeReferenceFromProject, set, project.Path);
                }
                Logger.Instance.AddEntry(VBUCLoggingLevel.GUI_INFO, "  Set to " + extRef.Guid);

                return true;
            }
            catch ( Exception e )
            {
                Logger.Instance.AddEntry(VBUCLoggingLevel.GUI_ERROR, "Exception setting reference manually to external reference. " + e.Message);
            }
            return false;
        }

        /// <summary>
        /// Establishes a new reference type.
        /// </summary>
        /// <param name="existingRefType"></param>
        /// <param name="referenceType"></param>
        /// <returns></returns>
        private string SetRefType(string existingRefType, string referenceType)
        {
            // Merge rule: with no existing type, take the new one. A createobject merge clears the
            // type to "". Any other mix gives "mixed".
            if ( string.IsNullOrEmpty(existingRefType) )
            {
                return referenceType;
            }
            if ( referenceType.Equals("createobject",
                                    StringComparison.InvariantCultureIgnoreCase) )
            {
                // again it has all types
                return "";
            }
            return "mixed";
        }

        /// <summary>
        /// Checks if a external reference can be removed.
        /// </summary>
        /// <param name="guid"></param>
        /// <returns></returns>
        public bool CanExternalRefBeRemoved(string guid)
        {
            // In case the reference is not in the Solution resolved external references
            // there is no need to check if other projects are referencing this reference
            // this is interpreted as a reference can only be removed.
            if ( this.GetResolvedExternalRef(guid) != null )
            {
                foreach ( TUpgradeProject proj in Projects )
                {
                    foreach ( IReference iRef in proj.References )
                    {
                        if ( iRef is TResolvedReference && (iRef as TResolvedReference).RefId.Equals(guid) )
                        {
                            return false;
                        }
                    }
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// Checks if a external reference can be removed.
        /// </summary>
        /// <param name="reference"></param>
        /// <returns></returns>
        public bool CanExternalRefBeRemoved(TResolvedReference reference)
        {
            // In case the reference is not in the Solution resolved external references
            // there is no need to check if other projects are referencing this reference
            // this is interpreted as a reference can only be removed.
            if ( this.GetResolvedExternalRef(reference) != null )
            {
                foreach ( TUpgradeProject proj in Projects )
                {
                    foreach ( IReference iRef in proj.References )
                    {
                        if ( iRef is TResolvedReference && (iRef as TResolvedReference).Equals(reference) )
                        {
                            return false;
                        }
                    }
                }
                return true;
            }
            return false;
        }


        /// <summary>
        /// Method that runs in the background looking for the references. Called when upgrade is opened.
        /// </summary>
        public void Refresh(bool forced)
        {
            try
            {
                // reset the LOCCounts before moveing the chart to the ASPProject class
                this.ResetLineCounts();

                int projectsCount = Projects.Count();
                foreach ( var item in Projects.Select((project, index) =>
                            new
                            {
                                project = project,
                                progress = 100 * (index + 1) / projectsCount
                            }) )
                {
                    TUpgradeProject proj = item.project;

                    // For selected projects the source file dictionaries are rebuilt
                    // with their previous contents.
                    if ( proj.IsSelected )
                    {
                        System.Collections.Generic.Dictionary<string, SourceFileBasic> savers = 
                            new System.Collections.Generic.Dictionary<string, SourceFileBasic>(proj.SourceFilesSupported);
                        if ( proj.SourceFilesSupported == null )
                            proj.SourceFilesSupported = new ObservableDictionary<string, SourceFileBasic>();
                        proj.SourceFilesSupported.Clear();
                        foreach ( var insaver in savers )
                            proj.SourceFilesSupported.Add(insaver.Key, insaver.Value);
                        var loggers = proj.SourceFilesUnsupported;
                        proj.SourceFilesUnsupported = new ObservableDictionary<string, SourceFileBasic>(loggers);
                    }

                    RefreshProject(forced, proj, item.progress);
                }

                ResolveAllProjectReferences();
                OrganizeSharedFiles();

                // Saved user commands are replayed only after a forced refresh, because that
                // refresh rebuilt references from the files.
                if ( forced )
                {
                    TUser.Instance.ApplyAllCommands();
                }


                Touch();
                RaisePropertyChanged("TotalCodeLines");
            }
            catch ( Exception e )
            {
                Logger.Instance.AddEntry(VBUCLoggingLevel.GUI_ERROR, "Exception refreshing: " + e.Message);
            }
        }

        /// <summary>
        /// Method to recount all lines again.
        /// </summary>
        public void RecountProjectFiles()
        {
            try
            {
                Logger.Instance.AddEntry(VBUCLoggingLevel.GUI_INFO, "   Recount lines of code of projects.");

                // reset the loc counts in the VBSolution class
                ResetLineCounts();

                int projectsCount = Projects.Count();
                foreach ( var item in Projects.Select((project, index) =>
                                            new
                                            {
                                                project = project,
                                                progress = 100 * (index + 1) / projectsCount
                                            }) )
                {
                    TUpgradeProject proj = item.project;
                    // Cancellation is checked once per project, before it is touched. Projects
                    // already recounted keep their new counts.
                    if ( WorkerThread != null && WorkerThread.CancellationPending )
                    {
                        Cancelled = true;
                        return;
                    }
                    ReportProgress("Inspecting source code files of " + proj.Path, item.progress, AssessmentStep.LightInspectingSource);
                    // Code review is off during inspection and back on after it. An exception
                    // skips the re-enable.
                    Global.Plugins.CodeReviewEnabled = false;

                    proj.SourceFilesUnsupported.Clear();
                    proj.SourceFilesSupported.Clear();

                    //for .vbp projects
                    if ( proj is DRARIFENProject )
                    {
                        ((DRARIFENProject)proj).GetFilesFromProjectFile();
                    }
                    proj.InspectSourceCodeFiles();
                    Global.Plugins.CodeReviewEnabled = true;
                }

                RaisePropertyChanged("TotalCodeLines");
                
            }
            catch ( Exception e )
            {
                Logger.Instance.AddEntry(VBUCLoggingLevel.GUI_ERROR, "Exception inspecting files: " + e.Message);
            }
        }

        /// <summary>
        /// Refreshed project upon a thread.
        /// </summary>
        /// <param name="forced"></param>
        /// <param name="proj"></param>
        /// <param name="progress"></param>
        public void RefreshProject(bool forced, TUpgradeProject proj, int progress)
        {
            try
            {
                // A VB project that is not forced is refreshed only when its files are newer than
                // the recorded date.
                if ( !forced && proj is DRARIFENProject )
                {
                    forced = ((DRARIFENProject)proj).NewerVersion(SourcePath);
                }

                if ( forced ) //if the project is not yet registred by being shown, it will be forced.
                {
                    ReportProgress("Refreshing project: " + proj.Path, progress);
                    //Ensures to have the latest info, reseting dictionaries.
                    Logger.Instance.AddEntry(VBUCLoggingLevel.GUI_INFO, "Refreshing project: " + proj.Path);
                    // References and file lists are cleared so inspection rebuilds them from disk.
                    // References are resolved again by the caller.
                    proj.References.Clear();
                    proj.SourceFilesSupported.Clear();
                    proj.SourceFilesUnsupported.Clear();
                    proj.NumWarnings = 0;

                    if ( proj is DRARIFENProject )
                    {
                        Logger.Instance.AddEntry(VBUCLoggingLevel.GUI_INFO, "   inspecting project file refresh...");
                        ((DRARIFENProject)proj).InspectProjectFile();
                    }
                    else if ( proj is TASPProject )
                    {
                        string path = System.IO.Path.Combine(SourcePath, ((TASPProject)proj).Path);
                        if ( Directory.Exists(path) )
                        {
                            ((TASPProject)proj).AspFiles.Clear();
                            DirectoryInfo dInfo = new DirectoryInfo(path);
                            ((TASPProject)proj).AddSourceFiles(dInfo);
                        }
                    }

                    Logger.Instance.AddEntry(VBUCLoggingLevel.GUI_INFO, "   inspecting source code files refresh...");
                    proj.InspectSourceCodeFiles();

                    if ( proj is DRARIFENProject )
                    {
                        string exeguid = GetBinaryInfo.GetGuidFromBinary(
                            (Path.IsPathRooted(((DRARIFENProject)proj).ExeName) ? ((DRARIFENProject)proj).ExeName : Path.Combine(this.sourcePath, ((DRARIFENProject)proj).ExeName)),
                            "");
                        ((DRARIFENProject)proj).ReferenceGuid = exeguid;
                    }

                    Logger.Instance.AddEntry(VBUCLoggingLevel.GUI_INFO, "Resolving project references from project " + proj.Path);
                }
                else
                {
                    Logger.Instance.AddEntry(VBUCLoggingLevel.GUI_INFO, "Resolving project references from project " + proj.Path);
                }
            }
            catch ( Exception e )
            {
                Logger.Instance.AddEntry(VBUCLoggingLevel.GUI_ERROR, "Exception refreshing project " + proj.Path + ". " + e.Message);
            }
        }

        //ASP REMOVE
        public bool RemoveProject(string projPath, bool forceRemoval)
        {
            TUpgradeProject proj = Projects.GetProjectFromPath(projPath);
            if ( proj == null )
            {
                return false;
            }

            bool okToRemove = true;
            bool removed = false;
            //is there an internal project referencing the project being removed?
            if ( !forceRemoval )
            {
                foreach ( TUpgradeProject proj2 in Projects )
                {
                    if ( proj2 != proj )
                    {
                        foreach ( IReference iRef in proj2.References )
                        {
                            if ( iRef is TResolvedReference && (iRef as TResolvedReference).Internal &&
                                (iRef as TResolvedReference).RefId.Equals(proj.Path) )
                            {
                                MessageBox.Show(String.Format(Zenletia.StringResources.Default.ProjectCanNotRemoved,
                                    proj.Path, proj2.Path),
                                    Zenletia.StringResources.Default.CannotRemoveProject,
                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                                okToRemove = false;
                                break;
                            }
                        }
                        if ( !okToRemove )
                        {
                            break;
                        }
                    }
                }
            }

            if ( okToRemove && Projects.Count > 0 )
            {
                Logger.Instance.AddEntry(VBUCLoggingLevel.GUI_INFO, "Remove project " + proj.Path);
                Projects.Remove(proj);
                removed = true;
                IsDirty = true;

                //at this point, if no other project is referencing the removed project's external references, they must be removed from the external references.
                foreach ( IReference iRef in proj.References )
                {
                    if ( iRef is TResolvedReference && !(iRef as TResolvedReference).Internal &&
                        CanExternalRefBeRemoved(iRef as TResolvedReference) )
                    {
                        TExternalReference extRef = GetResolvedExternalRef(iRef as TResolvedReference);
                        if ( extRef != null )
                        {
                            this.ExternalReferences.Remove(extRef);
                        }
                    }
                }
            }

            // Lines are recounted even when nothing was removed.
            RecountProjectFiles();
            return removed;
        }

        /// <summary>
        /// Changes the binary of an existing resolved external reference.
        /// </summary>
        /// <param name="existingRefId">Id of external reference to change.</param>
        /// <param name="newLocation">New location of the existing reference.</param>
        /// <returns>True if the external reference was sucessfully changed.</returns>
        public bool SetResRefToAnotherBinary(string existingRefId, string newLocation)
        {
            // Extract all of the info that is needed from the reference that was specified

            TExternalReference origExtRef = GetResolvedExternalRef(existingRefId);

            TExternalReference newBinExtRef = GetBinaryInfo.TryToGetBinaryInfo(newLocation, "");
            if ( newBinExtRef != null )
            {
                // A new binary is accepted only if its GUID matches exactly. Path, version and
                // name are then copied over.
                if ( newBinExtRef.Guid.Equals(origExtRef.Guid) )
                {
                    string oldPath = origExtRef.AbsolutePath;
                    origExtRef.Guid = newBinExtRef.Guid;
                    origExtRef.AbsolutePath = newBinExtRef.AbsolutePath;
                    origExtRef.MajorVersion = newBinExtRef.MajorVersion;
                    origExtRef.MinorVersion = newBinExtRef.MinorVersion;
                    origExtRef.FriendlyName = newBinExtRef.FriendlyName;

                    Logger.Instance.AddEntry(VBUCLoggingLevel.GUI_WARNING, 
                        "The path of the resolved reference was changed from " + oldPath + " to " + newBinExtRef.AbsolutePath);

                    return true;
                }
                else
                {
                    string errorMsg = "The GUID of " + newLocation + " differs from the existing resolved reference. (" + existingRefId + ") so the resolved reference cannot be changed.";
                    MessageBox.Show(errorMsg, "Invalid File", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    Logger.Instance.AddEntry(VBUCLoggingLevel.GUI_WARNING, errorMsg);
                }
            }
            else
            {
                string errorMsg = "The necessary information could not be found in " + newLocation + ". It will still be set to that absolute path.";
                // When the binary cannot be read, the path is still changed, but the method
                // returns false.
                origExtRef.AbsolutePath = newLocation;
                Logger.Instance.AddEntry(VBUCLoggingLevel.GUI_WARNING, errorMsg);
            }
            return false;
        }

        /// <summary>
        /// Sets a reference to external.
        /// </summary>
        /// <param name="refId"></param>
        /// <param name="extRef"></param>
        /// <returns></returns>
        public bool ResolveReferenceToExternal(string refId, TExternalReference extRef)
        {
            if ( extRef == null || String.IsNullOrEmpty(refId) )
            {
                Logger.Instance.AddEntry(VBUCLoggingLevel.GUI_ERROR, "Invalid parameters to resolve external reference");
                return false;
            }


            TUser.Instance.NewCommandGroup("Set reference to external", true);
            // Look for all of the projects that have the missing reference, and replace them with the found
            List<Warning> WarningsFound = GetWarningList(refId);

            if ( WarningsFound.Count > 0 )
            {
                int countChanges = 0;
                foreach ( Warning warning in WarningsFound )
                {
                    try
                    {
                        string hostPath = warning.Project.Split(";".ToCharArray())[0];
                        TUpgradeProject aProj = Projects.GetProjectFromPath(hostPath);
                        bool changed = SetUnresolvedRefToExternal(aProj, warning.WarningRef, extRef);

                        // Solution upgrade items might have no changes at all to avoid unnecessary warnings
                        if ( changed )
                        {
                            aProj.NumWarnings--;
                            countChanges++;
                        }
                    }
                    catch ( Exception )
                    {
                        Logger.Instance.AddEntry(VBUCLoggingLevel.GUI_ERROR, "Exception resolving external reference: " + refId + " to " + extRef.Guid);
                        return false;
                    }

                }

                // At the moment all changes has been done, so the group of unresolved reference is cleaned
                if ( countChanges == WarningsFound.Count )
                {
                    WarningsFound.Clear();
                    WarningManager.unresolvedExternalRefs.Remove(refId);
                }
            }

            // An empty command group is removed so undo does not list a step that did nothing.
            if ( TUser.Instance.CurrentCommandGroup.Commands.Count == 0 )
            {
                TUser.Instance.RemoveCurrentCommandGroup();
            }
            return true;
        }
        /// <summary>
        /// Sets a reference to internal.
        /// </summary>
        /// <param name="warning"></param>
        /// <param name="initialReference"></param>
        /// <param name="internalRefPath"></param>
        /// <returns></returns>
        public bool ResolveReferenceToInternal(Warning warning, IReference initialReference, string internalRefPath)
        {
            // A reference that is neither external nor dynamic makes this line throw a
            // NullReferenceException.
            string refId = initialReference is TExternalReference ?
                            (initialReference as TExternalReference).Guid :
                            (initialReference as TDynamicReference).ClassId;

            if ( string.IsNullOrEmpty(internalRefPath) || string.IsNullOrEmpty(refId) )
            {
                Logger.Instance.AddEntry(VBUCLoggingLevel.GUI_ERROR, "Invalid parameters to resolve reference to internal");
                return false;
            }

            TUser.Instance.NewCommandGroup("Set reference to internal", true);
            // Look for all of the projects that have the missing reference, and replace them with the found
            List<Warning> WarningsFound = GetWarningList(refId);

            // Well this method expects it to be already in the list
            if ( !WarningsFound.Contains(warning) )
            {
                WarningsFound.Add(warning);
            }


            foreach ( Warning warn in WarningsFound )
            {
                try
                {
                    string hostPath = warn.Project.Split(";".ToCharArray())[0];
                    TUpgradeProject aProj = Projects.GetProjectFromPath(hostPath);
                    bool changed = SetUnresolvedRefToInternal(aProj, warn.WarningRef, internalRefPath);
                    if ( changed )
                    {
                        aProj.NumWarnings--;
                    }
                }
                catch ( Exception e )
                {
                    Logger.Instance.AddEntry(VBUCLoggingLevel.GUI_ERROR, "Exception resolving reference: " + refId + " to " + internalRefPath + "(" + e.Message + ")");
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Gets a list of warnings from unresolved references that are external or dynamic
        /// </summary>
        /// <param name="refId">RefId of the unresolved reference.</param>
        /// <returns></returns>
        private List<Warning> GetWarningList(string refId)
        {
            List<Warning> WarningsFound = new List<Warning>();

            // Si la referencia es externa
            if ( WarningManager.unresolvedExternalRefs.ContainsKey(refId) )
            {
                WarningsFound = WarningManager.unresolvedExternalRefs[refId];
            }
            // Si la referencia es dinámica.
            else if ( WarningManager.unresolvedDynamicRefs.ContainsKey(refId) )
            {
                WarningsFound = WarningManager.unresolvedDynamicRefs[refId];
            }

            if ( WarningsFound.Count == 0 )
            {
                Logger.Instance.AddEntry(VBUCLoggingLevel.GUI_ERROR, "Error, no unresolved references to " + refId + " were found.");
            }

            return WarningsFound;
        }

        /// <summary>
        /// Marks that no project is for upgrade yet.
        /// </summary>
        public void ExcludeAllProjects()
        {
            foreach ( TUpgradeProject proj in Projects )
            {
                proj.IncludeInUpgrade = false;

                if ( proj is DRARIFENProject )
                {
                    ((DRARIFENProject)proj).PreProcess = false;
                }
                else if ( proj is TASPProject )
                {
                    ((TASPProject)proj).PreProcess = false;
                }
            }
        }

        /// <summary>
        /// Finds references to internal.
        /// </summary>
        /// <param name="theReference"></param>
        /// <param name="vbpReference"></param>
        /// <returns></returns>
        public bool SetGuidReferencesToInternal(TResolvedReference theReference, string vbpReference)
        {
            try
            {
                List<string> ProjectsToChange = new List<string>();
                foreach ( TUpgradeProject project in Projects )
                {
                    foreach ( IReference iRef in project.References )
                    {
                        TResolvedReference someRef = iRef as TResolvedReference;
                        if ( someRef != null && someRef.Equals(theReference) )
                        {
                            if ( !project.Path.Equals(vbpReference, StringComparison.OrdinalIgnoreCase) )
                            {
                                ProjectsToChange.Add(project.Path);
                                break;
                            }
                            else
                            {
                                return false;
                            }
                        }
                    }
                }
                // Changes are applied only after scanning, because SetResRefToInternal changes the
                // reference lists being walked. If the target project holds the reference, the
                // method returns false and nothing changes.
                foreach ( string projectPath in ProjectsToChange )
                {
                    SetResRefToInternal(projectPath, theReference, vbpReference);
                }
            }
            catch ( Exception e )
            {
                Logger.Instance.AddEntry(VBUCLoggingLevel.GUI_ERROR, "Exception changing reference to internal " + e.Message);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Referenced file (.vbuvg) in where the information is going to be save.
        /// </summary>
        /// <returns></returns>
        public string GetSolutionSavePath()
        {
            return Path.Combine(SourcePath, this.Name + ".VBCSln");
        }

        private class FileInfoComparer : IComparer<FileInfo>
        {
            #region IComparer<FileInfo> Members

            public int Compare(FileInfo x, FileInfo y)
            {
                return x.FullName.CompareTo(y.FullName);
            }

            #endregion
        }

        /// <summary>
        /// Assigns the delegate that is going to be in use.
        /// </summary>
        /// <param name="sender">SerializationEventHandler f</param>
        /// <param name="e">Validation Event Arguments</param>
        public delegate void SerializationEventHandler(object sender, ValidationEventArgs e);

        /// <summary>
        /// Represents a fingerprint in the solution.
        /// </summary>
        /// <returns></returns>
        public FingerprintLib.Fingerprint GetFingerprint()
        {
            FingerprintLib.Fingerprint retVal = new FingerprintLib.Fingerprint();
            foreach ( TUpgradeProject project in this.Projects )
            {
                // Create the profile
                IEnumerable<Tuple<string, double>> locCounts = project.SourceFilesSupported.Values.
                    Select(f => new Tuple<string, double>(Utils.GetSimpleFileName(f.Filename), f.LineCounts.GetEffectiveLines()));
                retVal.AddProfile(new FingerprintLib.Profile(project.Name, locCounts));
            }
            return retVal;
        }

        public string GenerateLineCounterReports()
        {
            return GenerateLineCounterReports(this.WorkerThread);
        }

        public string GenerateLineCounterReports(BackgroundWorker worker)
        {
            int subIndex;
            int currentStep, nextStep;
            int subSteps;

            string transcript = string.Empty;
            var report = new ReportGenerator(this);
            try
            {
                // Progress moves in 13 equal integer steps. Part 1 gives 100*1/13 = 7, and part 12
                // gives 92.
                int stepsCount = 13;
                int progressPerStep = 100;
                int currentPart = 1;

                // Cancellation is checked between reports. A stop returns the transcript so far,
                // which is empty before the summary step.
                if (this.lightAssessmentProcessCancellationHasBeenRequested)
                {
                    return transcript;
                }

                ReportWorkerProgress(worker, progressPerStep * currentPart / stepsCount, "Reference Report...", AssessmentStep.LightReportCreation);
                report.GenerateReferenceReport();
                currentPart++;

                if (this.lightAssessmentProcessCancellationHasBeenRequested)
                {
                    return transcript;
                }
                ReportWorkerProgress(worker, progressPerStep * currentPart / stepsCount, "Lines of Code VB Reports...", AssessmentStep.LightReportCreation);
                report.GetFileProjectLineOfCodeReportVb();
                currentPart++;

                if (this.lightAssessmentProcessCancellationHasBeenRequested)
                {
                    return transcript;
                }
                ReportWorkerProgress(worker, progressPerStep * currentPart / stepsCount, "Lines of Code ASP Reports...", AssessmentStep.LightReportCreation);
                report.GetFileProjectLineOfCodeReportAsp();
                currentPart++;

                if (this.lightAssessmentProcessCancellationHasBeenRequested)
                {
                    return transcript;
                }
                ReportWorkerProgress(worker, progressPerStep * currentPart / stepsCount, "Lines of Code Reports by Project also API...", AssessmentStep.LightReportCreation);
                report.GenerateFileApiSignatureReport();
                currentPart++;

                if (this.lightAssessmentProcessCancellationHasBeenRequested)
                {
                    return transcript;
                }
                ReportWorkerProgress(worker, progressPerStep * currentPart / stepsCount, "Lines of Design Controls Summary and Detail...", AssessmentStep.LightReportCreation);
                report.GenerateDesignControlsSummaryReport();
                currentPart++;

                if (this.lightAssessmentProcessCancellationHasBeenRequested)
                {
                    return transcript;
                }
                ReportWorkerProgress(worker, progressPerStep * currentPart / stepsCount, "Lines of Generate Dependency Report...", AssessmentStep.LightReportCreation);
                report.GenerateDependencyReport();
                currentPart++;

                if (this.lightAssessmentProcessCancellationHasBeenRequested)
                {
                    return transcript;
                }
                ReportWorkerProgress(worker, progressPerStep * currentPart / stepsCount, "Lines of Code ASP by File...", AssessmentStep.LightReportCreation);
                report.GenerateLineOfCodeAsp();
                currentPart++;

                if (this.lightAssessmentProcessCancellationHasBeenRequested)
                {
                    return transcript;
                }
                ReportWorkerProgress(worker, progressPerStep * currentPart / stepsCount, "Lines of Code VB by File...", AssessmentStep.LightReportCreation);
                report.GenerateLineOfCodeVb();
                currentPart++;

                if (this.lightAssessmentProcessCancellationHasBeenRequested)
                {
                    return transcript;
                }
                ReportWorkerProgress(worker, progressPerStep * currentPart / stepsCount, "Potential Duplicated Files Reports VB...", AssessmentStep.LightReportCreation);
                report.GeneratePotentialDuplicatedFilesReports();
                currentPart++;

                if (this.lightAssessmentProcessCancellationHasBeenRequested)
                {
                    return transcript;
                }
                ReportWorkerProgress(worker, progressPerStep * currentPart / stepsCount, "Generating XML Summary" , AssessmentStep.LightReportCreation);
                report.GenerateXMLSummary();
                currentPart++;

                if (this.lightAssessmentProcessCancellationHasBeenRequested)
                {
                    return transcript;
                }
                ReportWorkerProgress(worker, progressPerStep * currentPart / stepsCount, "Generating Summary Report...", AssessmentStep.LightReportCreation);
                transcript = report.GenerateSummaryReport();
                currentPart++;

                if (this.lightAssessmentProcessCancellationHasBeenRequested)
                {
                    return transcript;
                }
                ReportWorkerProgress(worker, progressPerStep * currentPart / stepsCount, "Generating Fingerprint...", AssessmentStep.LightReportCreation);
                FingerprintLib.Fingerprint fp = this.GetFingerprint();
                // The fingerprint file is written to the assessment folder under OutputPath before
                // it is sent.
                fp.SerializeToFile(Path.Combine(outputPath, ReportGenerator.AssessmentDirectoryName, "vbuc.fgp"));

                // Collect the fingerprint of the inspected solution to the VBUC Server
                try
                {
                    Zenletia.VBUMKernel.SolutionManagement.VBUCConnector.VBUCConnectorManager.getInstance().AddFingerprint(fp);
                }
                catch ( Exception exc )
                {
                    Logger.Instance.AddEntry(exc);
                }

                // With currentPart 12, currentStep is 92 and nextStep is 100.
                currentStep = progressPerStep * currentPart / stepsCount;
                nextStep = progressPerStep * (currentPart + 1) / stepsCount;

                subSteps = report.ReportCreated(true).Count();
                subIndex = 0;

                if (this.lightAssessmentProcessCancellationHasBeenRequested)
                {
                    return transcript;
                }
                // Each HTML transform moves progress toward nextStep. With 4 reports it goes 94,
                // 96, 98, 100.
                report.DoTransformToHtml((string message) =>
                                {
                                    ReportWorkerProgress(worker, currentStep + (++subIndex * (nextStep - currentStep) / subSteps),
                                        message, AssessmentStep.LightReportCreation);
                                });


                if (this.lightAssessmentProcessCancellationHasBeenRequested)
                {
                    return transcript;
                }
                report.CopyStyleFilesToFolder();
                ReportWorkerProgress(worker, 100, transcript, AssessmentStep.LightEnd);
            }
            catch ( Exception e )
            {
                string currentUnit = System.Reflection.MethodBase.GetCurrentMethod().Name;
                Logger.Instance.AddEntry(VBUCLoggingLevel.GUI_ERROR, "--EXCEPTION-- CurrentMethod -> {0}", currentUnit);
                Logger.Instance.AddEntry(e);
            }
            return transcript;
        }

        private void ReportWorkerProgress(BackgroundWorker worker, int progress, AssessmentProgressState currentState)
        {
            string currentUnit = System.Reflection.MethodBase.GetCurrentMethod().Name;
            Logger.Instance.AddEntry(currentState.LogLevel, "CurrentMethod -> ({0}) Progress -> ({1}) Message -> ({2}, {3}) ",
                currentUnit, progress, currentState.Message, currentState.CurrentAssessmentStep.ToString());
            try
            {
                if ( worker != null )
                {
                    worker.ReportProgress(progress, currentState);
                    Application.DoEvents();
                }
            }
            catch ( Exception exc )
            {
                Logger.Instance.AddEntry(VBUCLoggingLevel.ERROR, "--EXCEPTION-- CurrentMethod -> ({0})", currentUnit);
                Logger.Instance.AddEntry(exc);
            }
        }

        public void ReportWorkerProgress(BackgroundWorker worker, int progress, string message, 
            AssessmentStep currentAssessmentStep = AssessmentStep.None)
        {
            ReportWorkerProgress(worker, progress, new AssessmentProgressState()
            {
                Message = message,
                CurrentAssessmentStep = currentAssessmentStep,
                LogLevel = VBUCLoggingLevel.INFO
            });            
            // The connector receives progress as a fraction. For example, 46 is sent as 0.46.
            VBUCConnectorManager.getInstance().GenerateUpdateState(progress/100f, message, "InProgress");
        }

        /// <summary>
        /// This only sets a flag. Report generation stops at its next check, not in the middle of a
        /// report.
        /// </summary>
        public void RequestAssessmentProcessStop()
        {
            this.lightAssessmentProcessCancellationHasBeenRequested = true;
        }

        /// <summary>
        /// Shows the window.
        /// </summary>
        public static void Notify()
        {
            if ( VBSolution.notify != null && VBSolution.notify.BalloonTipIcon != ToolTipIcon.None )
            {
                // The balloon is shown for 5000 ms, and only when an icon kind is set.
                VBSolution.notify.ShowBalloonTip(5000);
            }
        }


        private bool lightAssessmentProcessCancellationHasBeenRequested;
    } // end class
} // end namespace
