using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml;
using Zenletia.VBUMKernel.SolutionManagement;
using Zenletia.VBUpgrade;
using Microsoft.Win32;

namespace Zenletia.VBUMShell.SolutionManagement
{
    /// <summary>
    /// Builds a .sln file that includes all the upgraded projects.
    /// </summary>
    public class GenerateSLN
    {
        /// <summary>
        /// Key is a project path relative to the solution folder; value marks an ASP project.
        /// </summary>
        public Dictionary<String, bool> projPaths = new Dictionary<string, bool>();
        public String solutionPath = String.Empty;
        public bool createFolders;
        public int levelDepth;

        private String formatVersion
        {
            get { return _formatVersion; }
            set { _formatVersion = value; }
        }
        private StreamWriter slnFile;
        private List<UpgradedProjectInfo> upgradedProjectsInfo = new List<UpgradedProjectInfo>();
        private List<UpgradedProjectInfo> newSolutionFolders = new List<UpgradedProjectInfo>();
        private Boolean generateCS;
        private String targetTypeGuid = "";
        private String folderTypeGuid = "";
        private String versionFullName = "";
        private Zenletia.VBUMKernel.SolutionManagement.VisualStudioVersion vsVersion;
        private String _formatVersion = "";
        private Boolean isExpress;
        private bool setTypeGuids = false;
        private VisualStudioVersion lastVsVersion = VisualStudioVersion.VS2015;
        private bool lastGeneratedCS = false;

        public GenerateSLN() { }

        /// <summary>
        /// Clears the collected projects and folders so each solution build starts empty; the type
        /// GUID cache is kept.
        /// </summary>
        public void SetGeneralParameters(String slnPath, Dictionary<string, bool> projPaths, bool generateCS, VisualStudioVersion vsVersion)
        {
            solutionPath = slnPath;
            this.projPaths = projPaths;
            this.generateCS = generateCS;
            this.vsVersion = vsVersion;
            this.upgradedProjectsInfo.Clear();
            this.newSolutionFolders.Clear();
        }

        /// <summary>
        /// Stores the Visual Studio version (2010, 2011, 2012, 2013, 2015, 2017 or 2019) 
        /// being used to upgrade the VBP application. Also stores the project guid type for c# o Visual Basic projects.
        /// </summary>
        public void RetrieveRegistryTypeGuids()
        {
            // On the first call, take the current language so the check below does not reset for
            // no reason.
            if (!setTypeGuids)
            {
                lastGeneratedCS = generateCS;
            }

            // The cached GUIDs are rebuilt when the VS version or the language changed since they
            // were last set.
            if ((this.lastVsVersion != vsVersion) || (lastGeneratedCS != generateCS))
            {
                setTypeGuids = false;
                lastGeneratedCS = generateCS;
                targetTypeGuid = folderTypeGuid = String.Empty;
            }
            if (setTypeGuids)
            {
                return;
            }
            setTypeGuids = true;

            folderTypeGuid = "{2150E333-8FDC-42a3-9474-1A3956D46DE8}";

            // Chosen from generateCS; each project's own type GUID is set later from its file
            // extension.
            targetTypeGuid = generateCS ? "{FAE04EC0-301F-11d3-BF4B-00C04F79EFBC}" : "{F184B08F-C81C-45f6-A57F-5ABD9991F28F}";
            // An empty key path makes the split below yield a single element, so the version comes
            // only from the switch.
            SetVersionFullName("");

            Logger.Instance.AddEntry(VBUCLoggingLevel.Debug, string.Format("Set Version fullname = [{0}], formatversion = [{1}] and vsversion =[{2}]", versionFullName, formatVersion, vsVersion));
        }

        /// <summary>
        /// Sets the format version for the solution file depending on whether it is Visual Basic or C#
        /// </summary>
        private void SetVersionFullName(string keyPath)
        {
            String[] subkeys = keyPath.Split(@"\".ToCharArray());
            String lang = "";
            String strVersion = "";
            // The first condition is always true; the check really requires at least three path
            // parts and VS2010.
            if ((subkeys.Length > (subkeys.Length - 2) && (subkeys.Length - 2) > 0) && (vsVersion == VisualStudioVersion.VS2010))
            {
                strVersion = subkeys[subkeys.Length - 2];
            }

            if (strVersion.Length == 0)
            {
                switch (vsVersion)
                {
                    case VisualStudioVersion.VS2017:
                        strVersion = "15.0";
                        this.lastVsVersion = VisualStudioVersion.VS2017;
                        formatVersion = "12.00";
                        lang = "15";
                        break;
                    case VisualStudioVersion.VS2019:
                        strVersion = "15.0";
                        this.lastVsVersion = VisualStudioVersion.VS2019;
                        formatVersion = "12.00";
                        lang = "16";
                        break;
                    case VisualStudioVersion.VS2022:
                        strVersion = "15.0";
                        this.lastVsVersion = VisualStudioVersion.VS2022;
                        formatVersion = "12.00";
                        lang = "17";
                        break;
                    // Versions without a case of their own, VS2010 and VS2015 included, are
                    // written as VS2022 headers.
                    default:
                        strVersion = "15.0";
                        this.lastVsVersion = VisualStudioVersion.VS2022;
                        formatVersion = "12.00";
                        lang = "17";
                        break;
                }
                // Example: VS2019 gives the header line "# Visual Studio 16".
                versionFullName = "Visual Studio " + lang;

            }
        }

        /// <summary>
        /// This method opens each uploaded project and parses all the information needed in order
        /// to generate the .sln file with all the uploaded projects included in it.  If the projects are asp-net the
        /// false argument is going to be passed to the parse project method.
        /// 
        /// The combination of the StartProject element, the platform & the guid for the debug/release configurations needs to be unique.
        /// </summary>
        public bool GenerateSolutionFile(bool makeFolders, int folderDepth, bool isNewDotNETMigration)
        {
            if (this.projPaths.Count == 0)
            {
                return false;
            }
            this.RetrieveRegistryTypeGuids();
            int parsedProjects = 0;

            this.createFolders = makeFolders;
            // A depth of zero turns folders off, unless duplicate names turn them back on below.
            if (folderDepth == 0)
            {
                this.createFolders = false;
            }
            this.levelDepth = folderDepth;

            // Duplicate project names force solution folders so the names can be told apart in the
            // solution.
            if (this.DuplicateProjectNames() && !this.createFolders)
            {
                this.createFolders = true;
            }
            // isExpress is never set in this class, so this branch runs only if it is changed
            // elsewhere.
            if (isExpress && createFolders)
            {
                Logger.Instance.AddEntry(VBUCLoggingLevel.Warning, "Visual Studio Express editions don't support Solution Folders, .sln generated may not be correct if some of the projects have the same name.");
                this.createFolders = false;
            }

            foreach (var key in this.projPaths.Keys)
            {
                UpgradedProjectInfo project = new UpgradedProjectInfo();
                project.path = Utils.BuildRelativePath(solutionPath, key);
                // string project full path
                string proj = Path.Combine(new FileInfo(solutionPath).Directory.FullName, key);
                // A missing file still gets an entry, with empty GUID and name that are filled in
                // with dummy values later.
                if (File.Exists(proj))
                {
                    try
                    {
                        parsedProjects++;
                        XmlDocument projFile = new XmlDocument();
                        // A null resolver stops loading any external DTDs or entities named in the
                        // project file.
                        projFile.XmlResolver = null;
                        projFile.Load(proj);
                        XmlElement root = projFile.DocumentElement; //Project tag, contains propertiesGroup and itemGroups elements.
                        //
                        // We need to convert into current XML instance without namespaces, otherwise XPath doesn't work as expected. 
                        //
                        XmlDocument docWitoutNamespaces = new XmlDocument();
                        string ns = "xmlns=\"" + root.NamespaceURI + "\"";
                        // Removes the default namespace so the unprefixed XPath below matches;
                        // elements under another namespace are still not found.
                        String projNoNamespaces = "<Project>" + root.InnerXml.Replace(ns, string.Empty) + "</Project>";
                        docWitoutNamespaces.LoadXml(projNoNamespaces);
                        //
                        // 
                        XmlNode pgNode = docWitoutNamespaces.SelectSingleNode("Project/PropertyGroup/ProjectGuid"); //search for projectguid in propertyGroup
                        if (pgNode != null)
                            project.guid = pgNode.InnerText;
                        //We avoid the use of the global var ProjectName because some projects will have the wrong name
                        //for this we need the name of the actual path vbproj or vcproj
                        project.projectName = Path.GetFileNameWithoutExtension(key);
                        // The name comes from the file name, since a ProjectName property inside
                        // the file may be wrong.
                        project.isAsp = projPaths[key];
                        XmlNode platformNode = docWitoutNamespaces.SelectSingleNode("Project/PropertyGroup/Platform"); // search for Platform in PropertyGroup
                        if (platformNode != null)
                            project.platform = platformNode.InnerText.Replace("AnyCPU", "Any CPU");
                        else
                            project.platform = "x86";
                    }
                    catch (Exception e1)
                    {
                        Logger.Instance.AddEntry(VBUCLoggingLevel.Error, "Error with project '{0}': {1}", key, e1.Message);
                    }
                }
                // Decided by extension only: anything other than .csproj is treated as a VB
                // project.
                project.typeGuid = (key.ToLower().EndsWith(".csproj")) ? "{FAE04EC0-301F-11d3-BF4B-00C04F79EFBC}" : "{F184B08F-C81C-45f6-A57F-5ABD9991F28F}";
                this.upgradedProjectsInfo.Add(project);
            }
            // When no listed project exists on disk, no .sln is written.
            if (parsedProjects > 0)
            {
                if (createFolders)
                {
                    this.CreateFoldersForProjects();
                }
                string slnDir = Path.GetDirectoryName(this.solutionPath);
                if (!Directory.Exists(slnDir))
                {
                    Directory.CreateDirectory(slnDir);
                }
                if (File.Exists(this.solutionPath))
                {
                    // Deleted first because the writer below opens in append mode.
                    File.Delete(this.solutionPath);
                }
                this.slnFile = new StreamWriter(this.solutionPath, true, Encoding.Default);
                // Must run before writing so no project line has an empty GUID or name.
                bool status = this.FillMissingInfoWithDummyInfo();
                this.WriteSlnFile(isNewDotNETMigration);
                // Returns false when dummy data had to be filled in, although the file was still
                // written.
                return !status;
            }
            else
            {
                Logger.Instance.AddEntry(VBUCLoggingLevel.Warning, "None of the projects included in the main .Sln file existed.  Sln file was not created.");
            }
            return false;
        }

        /// <summary>
        /// This method takes the list of projects that were extracted from the source sln file, and
        /// creates a folder tree structure based on the folders that those user controls would have existed
        /// in.
        /// </summary>
        private void CreateFoldersForProjects()
        {
            // Assigns each project a chain of solution folders built from its relative path, up to
            // levelDepth levels deep.
            try
            {
                String duplicatedProject = "DuplicateName";
                int dpIdx = 1;
                //Dictionary to hold the guid of the Solution Folder as Key and list of project names in the folder
                Dictionary<string, Guid> projFolders = new Dictionary<string, Guid>();
                Dictionary<string, List<string>> folderProjectNames = new Dictionary<string, List<string>>();

                int templvl = levelDepth;
                foreach (UpgradedProjectInfo proj in upgradedProjectsInfo)
                {
                    String[] folders = GetValidSplit(proj.path);
                    String currFolderGuid = string.Empty;
                    //Resetting
                    templvl = levelDepth;
                    // An out-of-range depth is cut to the path length minus one, so the project
                    // file's name is never made into a folder; example: a\b\p.vbproj gives depth
                    // 2.
                    if (templvl > folders.Length || templvl <= 0)
                    {
                        // If the number of folders is smaller than maximum depth requested, we use the maximum 
                        // folder level possible.
                        if (folders.Length > 1)
                        {
                            templvl = folders.Length - 1;
                        }
                        else
                        {
                            templvl = 1;
                        }
                        //Temporal observer
                        Logger.Instance.AddEntry(VBUCLoggingLevel.Debug, "Folder depth changed to " + templvl);
                    }
                    // We do not count the root folder in the depth formula.
                    for (int depth = 1; depth <= templvl && templvl <= folders.Length; depth++)
                    {
                        ///Avoid exceptions of GetFolderLevel with a Zero length vector.
                        if (folders.Length != 0)
                        {
                            String tempPath = GetFolderLevel(depth, folders);
                            if (!string.IsNullOrEmpty(tempPath))
                            {
                                if (!projFolders.ContainsKey(tempPath))
                                {
                                    Guid folderGuid = Guid.NewGuid();
                                    UpgradedProjectInfo upInfo = new UpgradedProjectInfo();
                                    upInfo.guid = "{" + folderGuid.ToString().ToUpper() + "}";
                                    String[] builtPath = tempPath.Split(new char[] { Path.DirectorySeparatorChar });
                                    // tempPath ends with a separator, so the second-to-last split
                                    // entry is the deepest folder name; example: "a\b\" gives "b".
                                    upInfo.path = builtPath[builtPath.Length - 2];
                                    upInfo.projectName = builtPath[builtPath.Length - 2];
                                    upInfo.typeGuid = this.folderTypeGuid;
                                    // The outer folder made in the previous round becomes this
                                    // folder's parent.
                                    upInfo.parentFolderGuid = !string.IsNullOrEmpty(currFolderGuid) ? "{" + currFolderGuid + "}" : string.Empty;
                                    currFolderGuid = folderGuid.ToString().ToUpper();
                                    newSolutionFolders.Add(upInfo);
                                    projFolders.Add(tempPath, folderGuid);
                                }
                                else
                                    currFolderGuid = projFolders[tempPath].ToString().ToUpper();
                            }
                        }
                    }
                    if (folderProjectNames.ContainsKey(currFolderGuid))
                    {
                        // A same-named project in a folder gets its own "DuplicateName" subfolder,
                        // numbered across the whole solution.
                        if (folderProjectNames[currFolderGuid].Contains(proj.projectName))
                        {
                            // If folder already contains a project with the same name, a duplicated
                            // folder gets created with a suffixed name.
                            Guid folderGuid = Guid.NewGuid();
                            UpgradedProjectInfo upInfo = new UpgradedProjectInfo();
                            upInfo.guid = "{" + folderGuid.ToString().ToUpper() + "}";
                            upInfo.path = duplicatedProject + dpIdx.ToString();
                            if (!string.IsNullOrEmpty(proj.projectName))
                            {
                                upInfo.projectName = duplicatedProject + dpIdx.ToString();
                            }
                            else
                            {
                                upInfo.projectName = "MissingInfo" + dpIdx.ToString();
                            }
                            upInfo.typeGuid = this.folderTypeGuid;
                            upInfo.parentFolderGuid = "{" + currFolderGuid + "}";
                            newSolutionFolders.Add(upInfo);
                            dpIdx++;
                            currFolderGuid = folderGuid.ToString().ToUpper();
                        }
                        else
                        {
                            folderProjectNames[currFolderGuid].Add(proj.projectName);
                        }
                    }
                    else
                    {
                        // The first project of each folder starts that folder's list of names.
                        folderProjectNames.Add(currFolderGuid, new List<string>());
                        folderProjectNames[currFolderGuid].Add(proj.projectName);
                    }
                    // Projects with no folder stay at the solution root.
                    proj.parentFolderGuid = !string.IsNullOrEmpty(currFolderGuid) ? "{" + currFolderGuid + "}" : string.Empty;
                }
            }
            catch (Exception e)
            {
                Logger.Instance.AddEntry(VBUCLoggingLevel.Error, "Exception writing sln file. (" + e.Message + ")");
                Logger.Instance.AddEntry(e);
            }
        }

        /// <summary>
        /// This method examines the project name for each project and determines if a solution folder
        /// structure will have to be built for the solution
        /// </summary>
        /// <returns>True if name duplicity.</returns>
        private bool DuplicateProjectNames()
        {
            Dictionary<string, int> projNameOcurrence = new Dictionary<string, int>();
            string projectName = string.Empty;
            foreach (String proj in projPaths.Keys)
            {
                projectName = Path.GetFileNameWithoutExtension(proj);
                if (!projNameOcurrence.ContainsKey(projectName))
                {
                    projNameOcurrence.Add(projectName, 1);
                }
                else
                {
                    projNameOcurrence[projectName]++;
                    Logger.Instance.AddEntry(VBUCLoggingLevel.Warning, "More than one project with name: " + projectName + ". Create folders activated.");
                    // Returns on the first repeated name without counting the rest.
                    return true;
                }
            }
            projNameOcurrence.Clear();
            return false;
        }

        /// <summary>
        /// This method takes the full path to a c# project and returns an array which breaks the path down to its different folder levels
        /// for example: a\valid\sln\path.cs results in a String Array of "a","valid","sln" and "path"
        /// </summary>
        public static String[] GetValidSplit(String path)
        {
            List<String> t = new List<String>();
            String[] split = path.Split(new char[] { Path.DirectorySeparatorChar });
            for (int i = 0; i < split.Length; i++)
            {
                // ".." parts are dropped, so "..\x\y.vbproj" splits into "x" and "y.vbproj".
                if (!split[i].Equals(".."))
                    t.Add(split[i]);
            }
            return t.ToArray();
        }

        /// <summary>
        /// This method examines a path based on the number of depths you wish to recreate the structure for and the parts of the path in question.
        /// </summary>
        private String GetFolderLevel(int level, String[] folders)
        {
            String ret = String.Empty;
            // A level beyond the array length gives an empty string.
            if (level <= folders.Length)
            {
                for (int i = 0; i < level; i++)
                {
                    // Example: level 2 of ["a","b","p.vbproj"] gives "a\b\".
                    ret += folders[i] + Path.DirectorySeparatorChar;
                }
            }
            return ret;
        }

        /// <summary>
        /// Examines our list of upgraded project infos, if it finds a value missing we just put a dummy
        /// value in it.  This is done this way since we don't have a single loop up method through the directory
        /// structure for the projects or through the source code.  We are guaranteed to have a path, so we can check
        /// the project file for name & guid, but in an application that has been cleanly upgraded these would
        /// both be valid!
        /// 
        /// It returns true if any project info is missing.
        /// </summary>
        public bool FillMissingInfoWithDummyInfo()
        {
            bool retFlag = false;
            foreach (UpgradedProjectInfo proj in upgradedProjectsInfo)
            {
                // We need to check for missing values in the project properties, the idea is to fill with dummy info, the blanks is a bad thing for the solution file generation. 
                if (string.IsNullOrEmpty(proj.guid))
                {
                    // Random GUID, so it changes every time the solution is generated.
                    proj.guid = "{" + Guid.NewGuid().ToString().ToUpper() + "}";
                    Logger.Instance.AddEntry(VBUCLoggingLevel.Info, "MissingInfo: Dummy Guid was created for " + proj.path);
                    retFlag = true;
                }
                if (string.IsNullOrEmpty(proj.projectName))
                {
                    // projectName is already set from the file name during parsing, so this only
                    // runs when that gave an empty name.
                    proj.projectName = Path.GetFileNameWithoutExtension(proj.path);
                    Logger.Instance.AddEntry(VBUCLoggingLevel.Info, "MissingInfo: missing project name in " + proj.path);
                    retFlag = true;
                }
            }
            return retFlag;
        }

        /// <summary>
        /// Uses the info in our upgraded project list to appropriately write the Solution File for your application!
        /// </summary>
        public void WriteSlnFile(bool isNewDotNETMigration)
        {
            //we use x86 by default, we need to set it to use "Any CPU".
            var platform = isNewDotNETMigration ? "Any CPU" : "x86";
            String tab = "\t";
            this.slnFile.WriteLine("Microsoft Visual Studio Solution File, Format Version " + this.formatVersion);
            this.slnFile.WriteLine("# " + this.versionFullName);

            //We write the project definitions indepently of the platform used. 
            foreach (UpgradedProjectInfo proj in upgradedProjectsInfo)
            {
                //the project name is not always equal to the name of the .vbproj or .csproj (it depends)
                var projectName = proj.projectName;
                var projectPath = proj.path;
                this.slnFile.WriteLine("Project(\"" + proj.typeGuid + "\") = \"" + projectName + "\", \"" + projectPath + "\", \"" + proj.guid + "\"");
                this.slnFile.WriteLine("EndProject");
            }
            // Folders are written only when there is more than one project, matching the
            // NestedProjects section below.
            if (this.upgradedProjectsInfo.Count > 1 && createFolders)
            {
                foreach (UpgradedProjectInfo folder in this.newSolutionFolders)
                {
                    this.slnFile.WriteLine("Project(\"" + folder.typeGuid + "\") = \"" + folder.projectName + "\", \"" + folder.path + "\", \"" + folder.guid + "\"");
                    // Folder entries never set isAsp, so this block is not reached through
                    // CreateFoldersForProjects.
                    if (folder.isAsp)
                    {
                        this.slnFile.WriteLine(tab + "ProjectSection(WebsiteProperties) = preProject");
                        this.slnFile.WriteLine(tab + tab + "Debug.AspNetCompiler.Debug = \"True\"");
                        this.slnFile.WriteLine(tab + tab + "Release.AspNetCompiler.Debug = \"False\"");
                        this.slnFile.WriteLine(tab + "EndProjectSection");
                    }
                    this.slnFile.WriteLine("EndProject");
                }
            }

            this.slnFile.WriteLine("Global");
            this.slnFile.WriteLine(tab + "GlobalSection(SolutionConfigurationPlatforms) = preSolution");
            // Mixed Platforms configurations are listed as well, each mapping to the chosen
            // platform.
            this.slnFile.WriteLine(tab + tab + "Debug|Mixed Platforms = Debug|Mixed Platforms");
            this.slnFile.WriteLine(tab + tab + $"Debug|{platform} = Debug|{platform}");
            this.slnFile.WriteLine(tab + tab + "Release|Mixed Platforms = Release|Mixed Platforms");
            this.slnFile.WriteLine(tab + tab + $"Release|{platform} = Release|{platform}");
            this.slnFile.WriteLine(tab + "EndGlobalSection");
            this.slnFile.WriteLine(tab + "GlobalSection(ProjectConfigurationPlatforms) = postSolution");


            foreach (UpgradedProjectInfo proj in this.upgradedProjectsInfo)
            {
                // Every project gets the same eight lines, so the GUIDs must be unique or entries
                // clash.
                this.slnFile.WriteLine($"{tab}{tab}{proj.guid}.Debug|Mixed Platforms.ActiveCfg = Debug|{platform}");
                this.slnFile.WriteLine($"{tab}{tab}{proj.guid}.Debug|Mixed Platforms.Build.0 = Debug|{platform}");
                this.slnFile.WriteLine($"{tab}{tab}{proj.guid}.Debug|{platform}.ActiveCfg = Debug|{platform}");
                this.slnFile.WriteLine($"{tab}{tab}{proj.guid}.Debug|{platform}.Build.0 = Debug|{platform}");
                this.slnFile.WriteLine($"{tab}{tab}{proj.guid}.Release|Mixed Platforms.ActiveCfg = Release|{platform}");
                this.slnFile.WriteLine($"{tab}{tab}{proj.guid}.Release|Mixed Platforms.Build.0 = Release|{platform}");
                this.slnFile.WriteLine($"{tab}{tab}{proj.guid}.Release|{platform}.ActiveCfg = Release|{platform}");
                this.slnFile.WriteLine($"{tab}{tab}{proj.guid}.Release|{platform}.Build.0 = Release|{platform}");
            }

            this.slnFile.WriteLine(tab + "EndGlobalSection");
            this.slnFile.WriteLine(tab + "GlobalSection(SolutionProperties) = preSolution");
            this.slnFile.WriteLine(tab + tab + "HideSolutionNode = FALSE");
            this.slnFile.WriteLine(tab + "EndGlobalSection");
            // Must use the same condition as the folder Project entries above, or nesting would
            // point at folders that were not written.
            if (this.upgradedProjectsInfo.Count > 1 && this.createFolders)
            {
                this.slnFile.WriteLine(tab + "GlobalSection(NestedProjects) = preSolution");
                foreach (UpgradedProjectInfo folder in this.newSolutionFolders)
                {
                    if (!string.IsNullOrEmpty(folder.parentFolderGuid))
                    {
                        this.slnFile.WriteLine(tab + tab + folder.guid + " = " + folder.parentFolderGuid);
                    }
                }
                foreach (UpgradedProjectInfo proj in this.upgradedProjectsInfo)
                {
                    if (!string.IsNullOrEmpty(proj.parentFolderGuid))
                    {
                        this.slnFile.WriteLine(tab + tab + proj.guid + " = " + proj.parentFolderGuid);
                    }
                }
                this.slnFile.WriteLine(tab + "EndGlobalSection");
            }
            this.slnFile.WriteLine("EndGlobal");

            this.slnFile.Flush();
            // Closing releases the file; the writer is opened again on the next
            // GenerateSolutionFile call.
            this.slnFile.Close();
        }
    }
}
