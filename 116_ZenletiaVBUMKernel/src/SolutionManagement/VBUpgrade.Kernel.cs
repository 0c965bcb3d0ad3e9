/*
 * Keeps the set of projects to be migrated and registers COM binaries produced by the conversion.
 * Register tries regsvr32 on a binary first and falls back to loading its type library with
 * registration through oleaut32. fullRegisterTypeLib also walks each coclass of a library and
 * writes its CLSID entries under the WOW6432Node branch of HKLM. ProjectList is an observable
 * collection that mirrors its items in a path-keyed cache, orders them with a depth-first
 * topological sort over internal project references, and hands them out one by one in that order
 * through GetNextProjectInOrder. It also rebuilds exe and GUID lookup maps on demand and sums line
 * counts across VB6 and ASP projects. TopologicalSort has to run before GetNextProjectInOrder, and
 * UpdateCaches before exesAndProjects or guidsAndProjects are read.
 */
namespace Zenletia.VBUMKernel.SolutionManagement
{
    using System;
    using System.Collections.Generic;
    using System.IO;

    using System.Runtime.InteropServices;

    using Zenletia.VBUpgrade;
    using Zenletia.Resources;
    using Zenletia.Resources.Intefaces;

    using Zenletia.VBUMKernel.Events;
    using Zenletia.VBUMKernel.Interfaces;
    using Zenletia.VBUMKernel.Enums;
    using System.Collections.ObjectModel;
    using System.Windows.Forms;
    using System.Runtime.InteropServices.ComTypes;
    using Microsoft.Win32;

    /// <summary>
    /// This class is needed to register a component in order that the runtime .NET allow use it normally in VS2010.
    /// Also the Visual Studio (and VBUpgrade) uses this class when the user register a component.
    /// </summary>
    public class Register
    {
        /// <summary>
        /// Mirrors the REGKIND values of oleaut32 and is passed straight through to LoadTypeLibEx,
        /// so the numeric values must stay 0, 1 and 2.
        /// </summary>
        private enum RegKind
        {
            RegKind_Default = 0,
            RegKind_Register = 1,
            RegKind_None = 2
        }

        /// <summary>
        /// Relative to HKLM. registerCoclass opens this key for writing but never creates it, so if
        /// the key is absent no coclass entry gets written.
        /// </summary>
        private const string SoftwareClassesWOW6432NodeCLSID = @"SOFTWARE\Classes\WOW6432Node\CLSID";

        /// <summary>
        /// With PreserveSig set to false, a failing HRESULT is thrown as an exception rather than
        /// returned, which is why callers wrap this call in try/catch. On success typeLib receives
        /// the loaded library object.
        /// </summary>
        [DllImport("oleaut32.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode, PreserveSig = false)]
        private static extern void LoadTypeLibEx(string strTypeLibName, Register.RegKind regKind, [MarshalAs(UnmanagedType.Interface)]  out object typeLib);

        /// <summary>
        /// fullRegisterTypeLib goes on to write coclass entries only when this call returns zero.
        /// </summary>
        [DllImport("oleaut32.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode, PreserveSig = false)]
        private static extern int RegisterTypeLib(ITypeLib2 ptlib, string FullPath, string szHelpDir);

        /// <summary>
        /// Use regsvr32. Also marshallize the component.
        /// </summary>
        /// <param name="binaryPath">The path to the binary which should be registered</param>
        /// <returns>true if the process execute regsvr32 correctly, otherwise false</returns>
        public static bool RegisterBinary(string binaryPath)
        {
            // Stays false unless regsvr32 ends with exit code 0. The second try block reads it to
            // decide whether the LoadTypeLibEx fallback is needed.
            bool success = false;
            try
            {
                // Loaded up front because the message box shown when regsvr32 cannot be started is
                // its only user.
                IResourceManager rm = ResxManager.Instance.LoadGlobalResources();
                System.Diagnostics.Process proc = new System.Diagnostics.Process();
                // Resolved through the system search path, since no directory is given. The
                // arguments quote the path and add /s, so C:\My Dir\a.ocx becomes "C:\My
                // Dir\a.ocx" /s.
                proc.StartInfo.FileName = "regsvr32";
                //It is needed because paths with spaces would not be properly recognize.
                proc.StartInfo.Arguments = "\"" + binaryPath + "\" /s";

                // Start returns false when no new process was started. The user then sees an error
                // dialog, and the fallback below still runs because success is still false.
                if (!proc.Start())
                {
                    MessageBox.Show(rm.LoadString("CannotRunRegsvr32", proc.ExitCode.ToString()), rm.LoadString("Error"), MessageBoxButtons.OK,
                                    MessageBoxIcon.Error);
                    Logger.Instance.AddEntry(VBUCLoggingLevel.GUI_ERROR, "Error: Cannot run regsvr32 " + proc.ExitCode);
                }
                else
                {

                    // Waits at most one second. If regsvr32 has not exited by then, reading
                    // ExitCode throws, the catch below logs it, and the type-library fallback
                    // takes over with success still false.
                    proc.WaitForExit(1000);
                    // Exit code 0 is regsvr32's success signal. Because /s suppresses regsvr32's
                    // own dialogs, the result is known only through this code and the log.
                    if (proc.ExitCode == 0)
                    {
                        Logger.Instance.AddEntry(VBUCLoggingLevel.GUI_INFO, "Regsvr32 success registering " + binaryPath);
                        success = true;
                    }
                    else
                    {
                        Logger.Instance.AddEntry(VBUCLoggingLevel.GUI_ERROR, "Regsvr32 failed registering " + binaryPath);
                    }
                }
            }
            catch (Exception exc)
            {
                // Any failure in the regsvr32 attempt, such as regsvr32 not being found or the
                // timeout above, ends here without rethrowing so the second attempt can run.
                Logger.Instance.AddEntry(VBUCLoggingLevel.GUI_ERROR, "Error registering component using regsvr32" + binaryPath +
                    ". (" + exc.Message + ")");
            }

            //If you use regsvr32 to register the binaryPath, it will be also marshallized by regasm
            //If you use the LoadTypeLibEx method, it will only be registered.

            try
            {
                // The fallback runs only after regsvr32 failed for any reason; a successful
                // regsvr32 run skips it entirely.
                if (!success)
                {
                    Logger.Instance.AddEntry(VBUCLoggingLevel.GUI_INFO, "Second try to register binary path " + binaryPath);
                    // RegisterLoadTypeLibEx catches its own exceptions and reports failure as
                    // false.
                    success = RegisterLoadTypeLibEx(binaryPath);
                    if (success)
                    {
                        Logger.Instance.AddEntry(VBUCLoggingLevel.GUI_INFO, "Success registering using LoadTypeLibEx");
                    } 
                    else
                    {
                        Logger.Instance.AddEntry(VBUCLoggingLevel.GUI_ERROR, "Error registering using LoadTypeLibEx");
                    }
                }
            }
            catch (Exception exc)
            {
                Logger.Instance.AddEntry(VBUCLoggingLevel.GUI_ERROR, "Exception registering component LoadTypeLibEx " + binaryPath +
                    ". (" + exc.Message + ")");
            }

            // True when either regsvr32 or the LoadTypeLibEx fallback succeeded.
            return success;
        }

        /// <summary>
        /// This method register the reference only in the TypeLib dependencies information.
        /// It should do the full registering, but in that method the CLSID values are written in 
        /// SOFTWARE\Classes\CLSID  - WRONG IN 64-bit
        /// SOFTWARE\Classes\WOW6432Node\CLSID - THE RIGHT IN 64-bit
        /// so that component won't be register correctly and with the path to the new dll!
        /// </summary>
        /// <param name="binaryPath">The path to the binary to be register</param>
        /// <returns>true if the method execute register process correctly, otherwise false</returns>
        public static bool RegisterLoadTypeLibEx(string binaryPath)
        {
            try
            {
                object typeLib;
                // RegKind_Register asks oleaut32 to register the library while loading it, so one
                // call both loads and registers. A failure arrives as an exception because of
                // PreserveSig = false.
                LoadTypeLibEx(binaryPath, Register.RegKind.RegKind_Register, out typeLib);
                // A non-null library object is taken as success; the object itself is not used
                // further.
                if (typeLib != null)
                {
                    return true;
                }
                
            }
            catch (Exception exc)
            {
                Logger.Instance.AddEntry(VBUCLoggingLevel.GUI_ERROR, "Exception with RegKind_Register " + exc.Message);
            }

            // Reached both when the call threw and when it returned no object.
            return false;
        }

        /// <summary>
        /// Register in the OS a new reference in place of the VB6 reference.
        /// </summary>
        /// <param name="Path">The path of the new dll resulting of the reference converion</param>
        /// <param name="TlbGuid">The GUID of the type library</param>
        /// <param name="libraryName">The name of the type library</param>
        /// <param name="typeLibGuid">The GUID of the coclass</param>
        /// <param name="coClassName">The name of the coclass</param>
        /// <param name="version">The version of the type library</param>
        private static void registerCoclass(string Path,  string TlbGuid, string libraryName,
           string typeLibGuid, string coClassName, string version)
        {
            // Every failure inside, including lacking write access to HKLM, is logged and
            // swallowed, so the caller gets no signal that a coclass was skipped.
            try
            {

                // On a 64-bit OS the 64-bit view is opened explicitly, so the WOW6432Node path
                // below is addressed literally instead of being redirected by the registry view of
                // the current process.
                RegistryKey localmachine;
                //The view depends on the option compiling (Any CPU, x86, x64). But in X64 systems the cliens are in WOW6432Node by default.
                if (Environment.Is64BitOperatingSystem)
                {
                    localmachine = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry64);
                }
                else
                {
                    // On a 32-bit OS the default view is used with the same subkey path.
                    localmachine = Registry.LocalMachine;
                }
                //We need to write the value in the WOW6432Node in any case.

                RegistryKey rk_clsid = localmachine.OpenSubKey(SoftwareClassesWOW6432NodeCLSID, true);
                // OpenSubKey returns null when the key does not exist, and nothing is created or
                // written in that case.
                if (rk_clsid == null)
                {
                    Logger.Instance.AddEntry(VBUCLoggingLevel.WARNING,
                        "[Missing Reference] {0} key not found.", SoftwareClassesWOW6432NodeCLSID);
                    return;
                }

                // Register coclass GUID under the hive key "CLSID"
                RegistryKey rk_typeLibGuid = rk_clsid.CreateSubKey(string.Format("{{{0}}}", typeLibGuid), RegistryKeyPermissionCheck.ReadWriteSubTree);
                // The GUID is wrapped in braces to form the key name, so typeLibGuid "abc" gives
                // the key {abc}. CreateSubKey opens the key if it already exists, so registering
                // again overwrites values rather than failing.
                if (rk_typeLibGuid == null)
                {
                    Logger.Instance.AddEntry(VBUCLoggingLevel.WARNING, "[Missing Reference] Failed to create {0}\\{{{1}}} subkey.",
                        SoftwareClassesWOW6432NodeCLSID, typeLibGuid);
                    return;
                }
                // The empty name sets the key's default value, here the coclass name. Every subkey
                // below stores its data the same way.
                rk_typeLibGuid.SetValue("", coClassName);
                

                // Register coclass InProcServer32
                RegistryKey rk_inProcServer32 = PridalinReg.CreateSubKey(rk_typeLibGuid, "InprocServer32");
                // Each subkey is written only when the helper returned a key. A missing one does
                // not stop the others, so the entries below can end up partly written.
                if (rk_inProcServer32 != null)
                {
                    // InprocServer32 points at the converted binary passed in as Path.
                    rk_inProcServer32.SetValue("", Path);
                    rk_inProcServer32.Close();
                }

                // Register coclass ToolBoxBitmap32
                RegistryKey rk_ToolBoxBitmap32 = PridalinReg.CreateSubKey(rk_typeLibGuid, "ToolboxBitmap32");
                if (rk_ToolBoxBitmap32 != null)
                {
                    // ToolboxBitmap32 gets the same binary path as InprocServer32.
                    rk_ToolBoxBitmap32.SetValue("", Path);
                    rk_ToolBoxBitmap32.Close();
                }
                // Register coclass TypeLib
                RegistryKey rk_typeLib = PridalinReg.CreateSubKey(rk_typeLibGuid, "TypeLib");
                if (rk_typeLib != null)
                {
                    // TlbGuid is stored as given, without the brace wrapping applied to the CLSID
                    // key name.
                    rk_typeLib.SetValue("", TlbGuid);
                    rk_typeLib.Close();
                }

                // Register coclass ProgID
                RegistryKey rk_progID = PridalinReg.CreateSubKey(rk_typeLibGuid, "ProgID");
                if (rk_progID != null)
                {
                    // The ProgID is the library name, a dot and the coclass name, so libraryName
                    // MyLib and coClassName MyCtl give MyLib.MyCtl.
                    rk_progID.SetValue("", string.Format("{0}.{1}", libraryName, coClassName));
                    rk_progID.Close();
                }

                // Register coclass Version
                RegistryKey rk_version = PridalinReg.CreateSubKey(rk_typeLibGuid, "Version");
                if (rk_version != null)
                {
                    // version is stored unchanged as the default value.
                    rk_version.SetValue("", version);
                    rk_version.Close();
                }

                // Register coclass Control
                RegistryKey rk_control = PridalinReg.CreateSubKey(rk_typeLibGuid, "Control");
                // The Control key carries no value; only its presence is written.
                if (rk_control != null)
                {
                    rk_control.Close();
                }

                // Close the handles to the registry keys
                rk_typeLibGuid.Close();
                // rk_clsid was opened with write access and is closed last, after the coclass key.
                rk_clsid.Close();
                
            }
            catch (Exception e)
            {
                // Logged through the exception overload, so a caller such as fullRegisterTypeLib
                // carries on with the next coclass.
                Logger.Instance.AddEntry(e);
            }
        }

        /// <summary>
        /// Loads and registers the type library at binaryPath, then writes the registry entries of
        /// every coclass it contains through registerCoclass. guid is written as the TypeLib value
        /// of each coclass and version as its Version value. Returns true once RegisterTypeLib
        /// yields zero, even if some coclass entries failed, because registerCoclass logs and
        /// swallows its errors. Returns false when no library object was produced or
        /// RegisterTypeLib returned nonzero. Exceptions from the interop calls are not caught here
        /// and reach the caller.
        /// </summary>
        public static bool fullRegisterTypeLib(string binaryPath, string guid, string version)
        {
            object typeLib;
            LoadTypeLibEx(binaryPath, Register.RegKind.RegKind_Register, out typeLib);
            if (typeLib != null)
            {
                // The cast uses as, and the calls below assume the loaded object implements
                // ITypeLib2.
                ITypeLib2 ptlib2 = typeLib as ITypeLib2;
                int lcid;
                string docString, helpFile, helpDir, helpContext, helpFileTmp;
                int index;
                // Index -1 asks for the documentation of the library itself. The first out value
                // is the library name, which is kept in helpFileTmp and later used as the ProgID
                // prefix.
                ptlib2.GetDocumentation(-1, out helpFileTmp, out docString,
                    out lcid, out helpFile);
                IntPtr pTLibAttr;
                ptlib2.GetLibAttr(out pTLibAttr);
                // Registers the library again with an explicit path; only a zero result lets the
                // coclass loop run.
                if (RegisterTypeLib(typeLib as ITypeLib2, binaryPath, null) == 0)
                {

                    ITypeInfo objTypeInfo;
                    System.Runtime.InteropServices.ComTypes.TYPEKIND tKIND;
                    ITypeComp comp;

                    // GetTypeInfoCount is evaluated again on each pass. Every type in the library
                    // is checked, but only coclasses are registered.
                    for (index = 0; index < ptlib2.GetTypeInfoCount(); index++)
                    {
                        ptlib2.GetTypeInfoType(index, out tKIND);
                        ptlib2.GetTypeComp(out comp);
                        // Interfaces, enums, modules and other type kinds are skipped.
                        if (tKIND == System.Runtime.InteropServices.ComTypes.TYPEKIND.TKIND_COCLASS)
                        {
                            // For a type index the first out value is the type's name, so
                            // docString ends up holding the coclass name and helpContext holds the
                            // doc string.
                            ptlib2.GetDocumentation(index, out docString, out helpContext,
                                out lcid, out helpDir);
                            ptlib2.GetTypeInfo(index, out objTypeInfo);
                            IntPtr lpTypeAttr;
                            objTypeInfo.GetTypeAttr(out lpTypeAttr);
                            System.Runtime.InteropServices.ComTypes.TYPEATTR typeAtt;
                            // TYPEATTR is copied out of unmanaged memory to read the coclass GUID.
                            typeAtt = (System.Runtime.InteropServices.ComTypes.TYPEATTR)System.Runtime.InteropServices.Marshal.PtrToStructure(lpTypeAttr,
                                typeof(System.Runtime.InteropServices.ComTypes.TYPEATTR));

                            // Guid.ToString() gives the plain hyphenated form without braces,
                            // which registerCoclass then wraps. The coclass GUID goes to the
                            // parameter named typeLibGuid, and the caller's guid becomes the
                            // TypeLib value.
                            registerCoclass(binaryPath, guid, helpFileTmp, typeAtt.guid.ToString(), docString, version);

                        }
                    }
                }
                else return false;
                // Reached after the loop, whatever registerCoclass may have logged.
                return true;
            }
            return false;
        }
    }

    /// <summary>
    /// Holds one file's entry in a group of possibly duplicated files: the group number, its
    /// effective and potentially duplicated line counts, and the file name. The constructor copies
    /// its four arguments into the matching public fields in order.
    /// </summary>
    public struct PotentialDuplicatedFileGroup
    {
        public int group;
        public int effectiveLines;
        public int potentialDuplicatedLines;
        public string filename;

        public PotentialDuplicatedFileGroup(int group, int efectiveLinesOfCode, int potentialDuplicateLines, string fileName)
        {
            this.group = group;
            this.effectiveLines = efectiveLinesOfCode;
            this.potentialDuplicatedLines = potentialDuplicateLines;
            this.filename = fileName;
        }
    }

    #region ProjectList

    /// <summary>
    /// Compose a list of objects that represents the projects to be migrated
    /// Extends the ObservableCollection because this Collection is binding to the Form
    /// </summary> 
    public class ProjectList : ObservableCollection<TUpgradeProject>
    {
        /// <summary>
        /// Raised by Add, and so by AddRange and SortByColumn, with the added project. AddInternal
        /// does not raise it.
        /// </summary>
        public event ProjectAddedEventHandler ProjectAddedHandler;
        /// <summary>
        /// The Order value GetNextProjectInOrder looks for next. It starts at 0 and returns to 0
        /// when no project has that order.
        /// </summary>
        private int projectIndex;
        /// <summary>
        /// The last Order handed out. The value -1 means none yet, so the first increment in
        /// TopologicalSort yields 0.
        /// </summary>
        public int orderCount = -1;
        /// <summary>
        /// Maps project Path to project for GetProjectFromPath. When two projects share a path, the
        /// first one added keeps the entry.
        /// </summary>
        public Dictionary<string, TUpgradeProject> cacheProjects = new Dictionary<string, TUpgradeProject>();
        /// <summary>
        /// Maps the lower-cased exe file name to the project path; filled by UpdateCaches.
        /// </summary>
        public Dictionary<string, string> exesAndProjects = new Dictionary<string, string>();
        /// <summary>
        /// Maps the reference GUID to the project path; rebuilt by UpdateCaches.
        /// </summary>
        public Dictionary<string, string> guidsAndProjects = new Dictionary<string, string>();

        public ProjectList() : base() { }

        /// <summary>
        /// The base constructor copies the items without going through this class's Add, so
        /// cacheProjects starts empty and no ProjectAddedHandler event fires.
        /// </summary>
        public ProjectList(ProjectList list)
            : base(list) { }

        /// <summary>
        /// Raised after every clear, including the one SortByColumn performs before re-adding the
        /// projects.
        /// </summary>
        public event Action CollectionCleared;
        #region ICollection and IEnumerable implementation
        /// <summary>
        /// Adds the project to the list and raises the ProjectAddedHandler event.
        /// </summary>
        /// <param name="project">The project we want to add.</param>
        public void Add(TUpgradeProject project)
        {
            // Add hides the base method rather than overriding it, so adding through a
            // Collection<TUpgradeProject> or IList reference bypasses both the cache and the
            // event.
            AddInternal(project);
            RaiseEvent(project);
        }

        /// <summary>
        /// Add a new project to the list but doesn't raises any event.
        /// </summary>
        /// <param name="project">The project we want to add.</param>
        private void AddInternal(TUpgradeProject project)
        {
            // The list itself accepts duplicates; only the cache ignores a second project with the
            // same Path.
            base.Add(project);
            if (!cacheProjects.ContainsKey(project.Path))
            {
                cacheProjects.Add(project.Path, project);
            }
        }

        /// <summary>
        /// Each project goes through Add, so one event is raised per project.
        /// </summary>
        public void AddRange(IEnumerable<TUpgradeProject> projects)
        {
            foreach (TUpgradeProject proj in projects)
            {
                Add(proj);
            }
        }

        /// <summary>
        /// Also hides the base Remove. The cache entry keyed by the project's Path is dropped along
        /// with the list item.
        /// </summary>
        public new void Remove(TUpgradeProject project)
        {
            base.Remove(project);
            if (cacheProjects.ContainsKey(project.Path))
            {
                cacheProjects.Remove(project.Path);
            }
        }

        private void RaiseEvent(TUpgradeProject project)
        {
            // Checked so that adding a project with no subscribers does not throw.
            if (ProjectAddedHandler != null)
            {
                ProjectAddedHandler(this, new VBProjectAddedEventArgs(project));
            }
        }

        /// <summary>
        /// Works depth first. Each unvisited project is visited in list order and receives its
        /// Order only after all its internal references have theirs. Example: for the list [A, B],
        /// where A has an internal resolved reference whose RefId is B's path, A is marked, B is
        /// visited and gets 0, then A gets 1.
        /// </summary>
        public void TopologicalSort()
        {
            // Perform a topological sort to the project list (Refernecing projects should appear after)

            this.orderCount = -1;

            // Used as a set of visited paths; every value is the empty string. Its capacity is the
            // project count.
            Dictionary<string, string> processed = new Dictionary<string, string>(Count);

            try
            {
                // Mark all unicited projects
                foreach (TUpgradeProject proj in this)
                {
                    // Projects already reached through another project's references are skipped,
                    // so each receives a single Order.
                    if (!processed.ContainsKey(proj.Path))
                    {
                        this.ProcessVBProject(processed, proj);
                    }
                }
            }
            catch (Exception exc)
            {
                // A failed visit lands here, such as a RefId that GetProjectFromPath cannot find,
                // in which case ProcessVBProject receives null and throws on its Path.
                Logger.Instance.AddEntry(VBUCLoggingLevel.GUI_ERROR, "Exception in topological sort:\n" + exc.Message);
                // Ensures processing the rest of the projects
                foreach (TUpgradeProject proj in this)
                {
                    // Mark single project
                    if (!processed.ContainsKey(proj.Path))
                    {
                        // Projects not reached before the failure get the next numbers in list
                        // order, after those already assigned.
                        processed.Add(proj.Path, "");
                        this.orderCount++;
                        proj.Order = this.orderCount;
                    }
                }
            }
        }

        /// <summary>
        /// The recursive step of TopologicalSort. The project is marked before its references are
        /// followed, so a reference cycle stops at the marked project instead of recursing forever.
        /// For A and B referencing each other, visiting A marks A and visits B, B finds A marked, B
        /// gets 0 and then A gets 1.
        /// </summary>
        private void ProcessVBProject(Dictionary<string, string> processed, TUpgradeProject proj)
        {
            // Mark the current project
            processed.Add(proj.Path, "");
            // Mark all refered projects
            foreach (IReference Ref in proj.References)
            {
                // An exact type match, so subclasses of TResolvedReference are not followed.
                if (Ref.GetType().Equals(typeof(TResolvedReference)))
                {
                    TResolvedReference res = (TResolvedReference)Ref;
                    // Only internal references with a RefId are followed. RefId is looked up among
                    // the processed paths and in the path cache, so it holds a project path here.
                    if (res.Internal && !string.IsNullOrEmpty(res.RefId) && !processed.ContainsKey(res.RefId))
                    {
                        // Find the refered project
                        ProcessVBProject(processed, GetProjectFromPath(res.RefId));
                    }
                }
            }


            // Reset project order
            this.orderCount++;
            // Post-order numbering: a project gets its number after all the projects it
            // references.
            proj.Order = this.orderCount;
        }

        #endregion

        /// <summary>
        /// Returns null when no project with that path is in the cache.
        /// </summary>
        public TUpgradeProject GetProjectFromPath(string path)
        {
            // The EMPTY_ASP marker is turned into the empty string before the lookup, matching a
            // project whose Path is empty.
            if (path.Equals(TUpgradeProject.EMPTY_ASP)) { path = string.Empty; }
            if (cacheProjects.ContainsKey(path))
            {
                return cacheProjects[path];
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// True only if some project finished an upgrade whose last target language and Visual
        /// Studio version both match the current ones. An upgrade for another target does not
        /// count.
        /// </summary>
        public bool AtLeastOneProjectIsUpgraded(TargetLanguage currentLang, VisualStudioVersion currentVSVersion)
        {
            foreach (TUpgradeProject proj in this)
            {
                if (proj.UpgradeDone)
                {
                    if (proj.LastUpgradedTarget == currentLang && proj.LastUpgradedVSVersion == currentVSVersion)
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Finds the path of the VB project whose output binary is targetExeName, or returns the
        /// empty string if none matches. Projects are tried in list order and the first match wins.
        /// </summary>
        public string GetVbpOfExe(string targetExeName, TUpgradeProject currentPrj)
        {
            string searchedVbp = string.Empty;

            foreach (TUpgradeProject proj in this)
            {
                // Looking in the VBs
                if (proj is DRARIFENProject)
                {
                    DRARIFENProject vbProj = proj as DRARIFENProject;
                    // First test: the full path built from SourcePath and ExeName equals the
                    // target, ignoring case.
                    if (targetExeName.Equals(Path.Combine(vbProj.SourcePath, vbProj.ExeName), StringComparison.InvariantCultureIgnoreCase))
                    {
                        searchedVbp = vbProj.Path;
                        break;
                    }
                    else if (currentPrj != null && (object)currentPrj != (object)vbProj)
                    {
                        // If the project path is not declared, then use the exe name for dll detection
                        if (!string.IsNullOrWhiteSpace(vbProj.ExeName))
                        {
                            // Reached only when currentPrj is given and is not this candidate; the
                            // object casts compare references. The target and the declared ExeName
                            // are each split into a trimmed directory and file name. When the
                            // target has a directory but ExeName has none, neither branch below
                            // matches.
                            var targetPrj = Path.GetDirectoryName(targetExeName).Trim();
                            var targetExe = Path.GetFileName(targetExeName).Trim();
                            var searchPrj = Path.GetDirectoryName(vbProj.ExeName).Trim();
                            var searchExe = Path.GetFileName(vbProj.ExeName).Trim();
                            if (!string.IsNullOrWhiteSpace(targetPrj) && !string.IsNullOrWhiteSpace(searchPrj))
                            {
                                // The directory test is a case-insensitive suffix test on the
                                // string. Example: target C:\src\bin\App.exe and ExeName
                                // bin\App.exe give C:\src\bin, which ends with bin, and equal file
                                // names, so it matches.
                                if (targetPrj.EndsWith(searchPrj, StringComparison.InvariantCultureIgnoreCase) &&
                                    targetExe.Equals(searchExe, StringComparison.InvariantCultureIgnoreCase))
                                {
                                    searchedVbp = vbProj.Path;
                                    break;
                                }
                            }
                            else if (string.IsNullOrWhiteSpace(targetPrj) && targetExe.Equals(searchExe, StringComparison.InvariantCultureIgnoreCase))
                            {
                                // When the target has no directory part, a matching file name is
                                // enough, whatever directory ExeName declares.
                                searchedVbp = vbProj.Path;
                                break;
                            }
                        }
                    }
                }
            }

            return searchedVbp;
        }

        /// <summary>
        /// Returns the Path of the first VB project whose SourcePath combined with Path equals
        /// targetVbpName, or the empty string. Unlike GetVbpOfExe, the comparison is ordinal and
        /// case-sensitive. If Path is already rooted, Path.Combine returns it as is.
        /// </summary>
        public string SearchVbp(string targetVbpName)
        {
            foreach (TUpgradeProject proj in this)
            {
                // Looking in the VBs
                if (proj is DRARIFENProject)
                {
                    DRARIFENProject vbProj = proj as DRARIFENProject;
                    if (targetVbpName.Equals(Path.Combine(vbProj.SourcePath, vbProj.Path)))
                    {
                        return vbProj.Path;
                    }
                }
            }
            return "";
        }

        /// <summary>
        /// Sort the List of TUpgradeProjects base of the specified column and sort method (ascending or descending)
        /// </summary>
        /// <param name="colName"></param>
        /// <param name="ascending"></param>
        /// <returns></returns>
        public bool SortByColumn(string colName, bool ascending)
        {
            // Sorting a copy leaves the collection intact when colName is unknown, because the
            // method returns false before touching it.
            List<TUpgradeProject> tmp = new List<TUpgradeProject>();
            tmp.AddRange(this);

            switch (colName)
            {
                // The case labels are the column names the caller passes. Each picks an ascending
                // or descending comparison from TUpgradeProject.
                case "Order":
                    {
                        if (ascending)
                            tmp.Sort(TUpgradeProject.OrderASC);
                        else
                            tmp.Sort(TUpgradeProject.OrderDESC);
                        break;
                    }
                case "Type":
                    {
                        if (ascending)
                            tmp.Sort(TUpgradeProject.TypeASC);
                        else
                            tmp.Sort(TUpgradeProject.TypeDESC);
                        break;
                    }
                case "Name":
                    {
                        if (ascending)
                            tmp.Sort(TUpgradeProject.NameASC);
                        else
                            tmp.Sort(TUpgradeProject.NameDESC);
                        break;
                    }
                case "ProjectLocation":
                    {
                        if (ascending)
                            tmp.Sort(TUpgradeProject.PathASC);
                        else
                            tmp.Sort(TUpgradeProject.PathDESC);
                        break;
                    }
                case "NumWarnings":
                    {
                        if (ascending)
                            tmp.Sort(TUpgradeProject.NumWarningsASC);
                        else
                            tmp.Sort(TUpgradeProject.NumWarningsDESC);
                        break;
                    }
                case "TotalCodeLines":
                    {
                        if (ascending)
                            tmp.Sort(TUpgradeProject.NumLinesASC);
                        else
                            tmp.Sort(TUpgradeProject.NumLinesDESC);
                        break;
                    }
                case "Preprocessed":
                    {
                        if (ascending)
                            tmp.Sort(TUpgradeProject.PreprocessedASC);
                        else
                            tmp.Sort(TUpgradeProject.PreprocessedDESC);
                        break;
                    }
                case "Upgraded":
                    {
                        if (ascending)
                            tmp.Sort(TUpgradeProject.UpgradedASC);
                        else
                            tmp.Sort(TUpgradeProject.UpgradedDESC);
                        break;
                    }
                case "TypeInference":
                    {
                        if (ascending)
                            tmp.Sort(TUpgradeProject.TypingASC);
                        else
                            tmp.Sort(TUpgradeProject.TypingDESC);
                        break;
                    }
                case "ExeName":
                    {
                        if (ascending)
                            tmp.Sort(TUpgradeProject.BinaryASC);
                        else
                            tmp.Sort(TUpgradeProject.BinaryDESC);
                        break;
                    }
                case "OutputPath":
                    {
                        if (ascending)
                            tmp.Sort(TUpgradeProject.OutputPathASC);
                        else
                            tmp.Sort(TUpgradeProject.OutputPathDESC);
                        break;
                    }
                case "PreProcessPath":
                    {
                        if (ascending)
                            tmp.Sort(TUpgradeProject.PreprocessPathASC);
                        else
                            tmp.Sort(TUpgradeProject.PreprocessPathDESC);
                        break;
                    }
                case "ReferenceGuid":
                    {
                        if (ascending)
                            tmp.Sort(TUpgradeProject.ReferenceGuidASC);
                        else
                            tmp.Sort(TUpgradeProject.ReferenceGuidDESC);
                        break;
                    }
                case "HelpFile":
                    {
                        if (ascending)
                            tmp.Sort(TUpgradeProject.HelpFileASC);
                        else
                            tmp.Sort(TUpgradeProject.HelpFileDESC);
                        break;
                    }
                default:
                    return false;
            }
            // Clear raises CollectionCleared, and re-adding through Add raises ProjectAddedHandler
            // once per project. ClearItems leaves cacheProjects untouched, so AddInternal finds
            // every path already cached and the cache stays as it was.
            this.Clear();
            foreach (TUpgradeProject vbupgrade in tmp)
            {
                this.Add(vbupgrade);
            }

            return true;
        }

        /// <summary>
        /// Runs for every Clear call, after the base collection has emptied and raised its own
        /// change notification.
        /// </summary>
        protected override void ClearItems()
        {
            base.ClearItems();
            if (CollectionCleared != null)
            {
                CollectionCleared();
            }
        }

        #region IUpgradeUnitList implementation

        /// <summary>
        /// Enumerate the Projects loaded
        /// </summary>
        /// <returns></returns>
        public TUpgradeProject GetNextProjectInOrder()
        {
            // Searches linearly for the project whose Order equals projectIndex. With orders 0, 1
            // and 2, successive calls return those three projects, then null, and the index is
            // back at 0 so the next call starts again with order 0. Orders must run from 0 without
            // gaps, as TopologicalSort assigns them, or enumeration stops at the first gap.
            TUpgradeProject selectedProject = null;
            foreach (TUpgradeProject project in this)
            {
                if (project.Order == this.projectIndex)
                {
                    selectedProject = project;
                    break;
                }
            }

            if (selectedProject != null)
                this.projectIndex++;
            else
                this.ResetProjectIndex();

            return selectedProject;
        }

        /// <summary>
        /// Resets the Projects enumerator 
        /// </summary>
        public void ResetProjectIndex()
        {
            // resetea el index del enumerador de Projects			
            this.projectIndex = 0;
        }

        #endregion

        /// <summary>
        /// True when any project other than proj holds a resolved reference whose RefId equals
        /// guid, compared ordinally and case-sensitively. Unlike ProcessVBProject, the is test here
        /// also accepts subclasses of TResolvedReference.
        /// </summary>
        public bool OtherProjectsReferenceGuid(TUpgradeProject proj, string guid)
        {
            foreach (TUpgradeProject originalProj in this)
            {
                // Runs for all projects but itself
                if (!originalProj.Equals(proj))
                {
                    foreach (IReference tvbref in originalProj.References)
                    {
                        if (tvbref is TResolvedReference
                            && (tvbref as TResolvedReference).RefId.Equals(guid))
                        {
                            return true;
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Builds one expected project file path per VB project, in list order. Example: OutputPath
        /// C:\out, Path C:\src\App.vbp and targetLanguage .csproj give C:\out\App.csproj.
        /// </summary>
        public List<string> GetOutputPathList(string targetLanguage)
        {
            List<string> outputPaths = new List<string>();

            foreach (TUpgradeProject proj in this)
            {
                if (proj is DRARIFENProject)
                {
                    // Add the project's output path
                    outputPaths.Add(Path.Combine(proj.OutputPath, Path.GetFileNameWithoutExtension(proj.Path) + targetLanguage));
                }
            }

            return outputPaths;
        }

        /// <summary>
        /// Applies to every project, not only VB ones. The match on .csproj is exact and
        /// case-sensitive, so any other value, including .CSPROJ, sets GenerateCS to false.
        /// </summary>
        public void SetGenerateCSInProjs(string targetLanguage)
        {
            foreach (TUpgradeProject proj in this)
            {
                if (targetLanguage.Equals(".csproj"))
                {
                    proj.GenerateCS = true;
                }
                else
                {
                    proj.GenerateCS = false;
                }
            }
        }

        #region ExesAndProjects

        /// <summary>
        /// Rebuilds exesAndProjects and guidsAndProjects from scratch on each call, so they reflect
        /// the list as of the last call.
        /// </summary>
        public void UpdateCaches()
        {
            // Fill the Dictionary for exes and projects with the generated list
            this.exesAndProjects.Clear();
            foreach (TUpgradeProject proj in this)
            {
                if (proj is DRARIFENProject)
                {
                    // Keys are the lower-cased file name without its directory, so ExeName
                    // Bin\App.EXE gives app.exe. When two projects produce the same exe name, the
                    // earlier one in the list keeps the entry.
                    string filename = Path.GetFileName((proj as DRARIFENProject).ExeName.ToLower());
                    if (!string.IsNullOrEmpty(filename) && !exesAndProjects.ContainsKey(filename))
                    {
                        this.exesAndProjects.Add(filename, proj.Path);
                    }
                }
            }

            // Fill the Dictionary for guids and projects with the generated list
            this.guidsAndProjects.Clear();
            foreach (TUpgradeProject proj in this)
            {
                if (proj is DRARIFENProject)
                {
                    // GUIDs are used as keys as given, with no case folding. Projects with no GUID
                    // are skipped, and for duplicates the first project is kept.
                    string guid = (proj as DRARIFENProject).ReferenceGuid;
                    if (!string.IsNullOrEmpty(guid) && !guidsAndProjects.ContainsKey(guid))
                    {
                        this.guidsAndProjects.Add(guid, proj.Path);
                    }
                }
            }
        }

        #endregion ExesAndProjects

        #region ListStatistics

        /// <summary>
        /// Returns the amount VB6 projects in the solution
        /// </summary>
        /// <returns></returns>
        public int GetVb6ProjectCount()
        {
            // Counts only DRARIFENProject items; ASP projects are counted by GetAspProjectCount.
            int projectCount = 0;

            // Find the VB6 project(s)
            foreach (TUpgradeProject proj in this)
            {
                if (proj is DRARIFENProject)
                {
                    projectCount++;
                }
            }

            return projectCount;
        }

        public int GetAspProjectCount()
        {
            int projectCount = 0;

            // Find the ASP project(s)
            foreach (TUpgradeProject proj in this)
            {
                if (proj is TASPProject)
                {
                    projectCount++;
                }
            }

            return projectCount;
        }

        /// <summary>
        /// Collects the file names from each VB project's unsupported-file map, in list order. A
        /// name found in several projects appears more than once.
        /// </summary>
        public List<string> GetUnsupportedFiles()
        {

            // Find the VB6 project(s)

            List<string> filesUnsupported = new List<string>();

            foreach (TUpgradeProject proj in this)
            {
                DRARIFENProject projvb = proj as DRARIFENProject;
                if (projvb != null)
                {
                    foreach (SourceFileBasic file in projvb.SourceFilesUnsupported.Values)
                    {
                        filesUnsupported.Add(file.Filename);
                    }

                }
            }
            return filesUnsupported;
        }


        /// <summary>
        /// Returns the amount of lines of code corresponding to VB6 code in the whole solution
        /// </summary>
        /// <returns></returns>
        public int VB6CodeLines
        {
            // Recomputed on every read by summing the VB6Code count of each VB project; an empty
            // list gives 0.
            get
            {
                int codeLines = 0;

                // Find the VB6 project(s)
                foreach (TUpgradeProject proj in this)
                {
                    DRARIFENProject vbproj = proj as DRARIFENProject;
                    if (vbproj != null)
                    {
                        codeLines += vbproj.AllLOCCounts.VB6Code;
                    }
                }

                return codeLines;
            }
        }


        /// <summary>
        /// Returns the amount of lines of code corresponding to VB6 designer code in the whole solution
        /// </summary>
        /// <returns></returns>
        public int VB6DesignLines
        {
            // The same summation over VB6Design, again skipping non-VB projects.
            get
            {
                int designLines = 0;

                // Find the VB6 project(s)
                foreach (TUpgradeProject proj in this)
                {
                    DRARIFENProject vbproj = proj as DRARIFENProject;
                    if (vbproj != null)
                    {
                        designLines += vbproj.AllLOCCounts.VB6Design;
                    }
                }

                return designLines;
            }
        }

        /// <summary>
        /// Returns the amount of blank lines detected in the whole solution
        /// </summary>
        /// <returns></returns>
        public int VB6BlankLines
        {
            // Sums Blanks over VB projects only; ASP blank lines are reported by ASPBlankLines.
            get
            {
                int blankLines = 0;
                foreach (TUpgradeProject proj in this)
                {
                    DRARIFENProject vbproj = proj as DRARIFENProject;
                    if (vbproj != null)
                    {
                        blankLines += vbproj.AllLOCCounts.Blanks;
                    }
                }

                return blankLines;
            }
        }

        /// <summary>
        /// Returns the amount of comment lines detected in the whole solution
        /// </summary>
        /// <returns></returns>
        public int VB6CommentLines
        {
            get
            {
                int commentLines = 0;
                foreach (TUpgradeProject proj in this)
                {
                    // The type test selects VB projects, but the count is read through the base
                    // AllLOCCounts.
                    if (proj is DRARIFENProject)
                    {
                        commentLines += proj.AllLOCCounts.Comments;
                    }
                }

                return commentLines;
            }
        }

        public int ASPCodeLines
        {
            get
            {
                int codeLines = 0;
                foreach (TUpgradeProject proj in this)
                {
                    if (proj is TASPProject)
                    {
                        // ASP code lines come from GetEffectiveLines rather than a single stored
                        // count.
                        codeLines += proj.AllLOCCounts.GetEffectiveLines();
                    }
                }

                return codeLines;
            }
        }

        public int ASPBlankLines
        {
            get
            {
                int blankLines = 0;

                foreach (TUpgradeProject proj in this)
                {
                    TASPProject aspproj = proj as TASPProject;
                    if (aspproj != null)
                    {
                        blankLines += aspproj.AllLOCCounts.Blanks;
                    }
                }

                return blankLines;
            }
        }

        public int ASPCommentLines
        {
            get
            {
                int commentLines = 0;

                foreach (TUpgradeProject proj in this)
                {
                    TASPProject aspproj = proj as TASPProject;
                    if (aspproj != null)
                    {
                        commentLines += aspproj.AllLOCCounts.Comments;
                    }
                }

                return commentLines;
            }
        }

        public int ASPHTMLLines
        {
            get
            {
                // Sums the HTML line count of ASP projects only.
                int htmlCodeLines = 0;

                foreach (TUpgradeProject proj in this)
                {
                    TASPProject aspproj = proj as TASPProject;
                    if (aspproj != null)
                    {
                        htmlCodeLines += aspproj.AllLOCCounts.HTMLCode;
                    }
                }

                return htmlCodeLines;
            }
        }

        public int ASPJavascriptLines
        {
            get
            {
                int jsCodeLines = 0;

                foreach (TUpgradeProject proj in this)
                {
                    TASPProject aspproj = proj as TASPProject;
                    if (aspproj != null)
                    {
                        jsCodeLines += aspproj.AllLOCCounts.JavaScript;
                    }
                }

                return jsCodeLines;
            }
        }

        /// <summary>
        /// Returns the number of .frx files of the first VB project in the list only, because it
        /// returns from inside the loop; later VB projects are not counted. The extension test
        /// ignores case, so Form1.FRX counts.
        /// </summary>
        public int GetFrxCount()
        {
            foreach (TUpgradeProject proj in this)
            {
                if (proj is DRARIFENProject)
                {
                    return (proj as DRARIFENProject).ResourceFiles.FindAll(
                        delegate(FileInfo p)
                        {
                            return p.Extension.Equals(".frx", StringComparison.OrdinalIgnoreCase);
                        }).Count;
                }
            }
            return 0;
        }

        /// <summary>
        /// Works like GetFrxCount but for .res files, again limited to the first VB project in the
        /// list.
        /// </summary>
        public int GetResourceCount()
        {
            foreach (TUpgradeProject proj in this)
            {
                if (proj is DRARIFENProject)
                {
                    return (proj as DRARIFENProject).ResourceFiles.FindAll(
                        delegate(FileInfo p)
                        {
                            return p.Extension.Equals(".res", StringComparison.OrdinalIgnoreCase);
                        }).Count;
                }
            }
            return 0;
        }

        #endregion ListStatistics
    }
    #endregion
}
