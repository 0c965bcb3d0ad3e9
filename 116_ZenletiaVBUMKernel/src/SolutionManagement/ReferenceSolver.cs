/*
 * Turns the references of every project into ProcessedReference entries and then into reference
 * lists for the solution and for each project. AddReference resolves each entry and follows a
 * static dependency map, so some references bring in more references. GroupReferences must run
 * before SetSolutionExternalReferences, because that method reads only the groups.
 * resolveMissingReferences replaces entries in the shared references list once libraries have been
 * fetched. It also uses a tray balloon stored in the static VBSolution.notify, which lives across
 * calls.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Miberia.VBUC.DLLFinder;
using System.Windows.Forms;
using System.Drawing;
using Miberia.VBUC.DLLExtractor;
using System.Diagnostics;
using Ionic.Zip;
using Zenletia.VBUMKernel.Interfaces;

namespace Zenletia.VBUMKernel.SolutionManagement
{
    public class ReferenceSolver
    {
        private const string warningTitle = "VBUC Warning";
        private const string infoTitle = "VBUC Notification";

        /// <summary>
        /// Besides being the balloon text, missingText also shows that the partial-result message
        /// has already been set, so resolveMissingReferences does not set it again.
        /// </summary>
        private const string warningText = "No missing reference could be automatically resolved.";
        private const string successText = "All missing references have been automatically resolved.";
        private const string missingText = "Some references have been automatically resolved.";

        private VBSolution _solution;
        private ReferenceGroups referenceGroup;
        /// <summary>
        /// Entries from all projects are appended with no duplicate check, and
        /// resolveMissingReferences is the only method that removes entries.
        /// </summary>
        private List<ProcessedReference> references = new List<ProcessedReference>();

        /// <summary>
        /// Maps a reference GUID to one more external reference that must come with it. Because the
        /// map is static, every project that gets a dependency shares the same TExternalReference
        /// instance.
        /// </summary>
        private static Dictionary<string, TExternalReference> dependencies = new Dictionary<string, TExternalReference>()
        {
            { "{6B7E6392-850A-101B-AFC0-4210102A8DA7}", new TExternalReference("{831FDD16-0C5C-11D2-A9FC-0000F8754DA1}", "object") { FriendlyName = "Microsoft Windows Common Controls 6.0 (SP6)", AbsolutePath = "MSCOMCTL.OCX", MajorVersion = "2", MinorVersion = "0"}},
        };

        /// <summary>
        /// The groups start empty and stay empty until GroupReferences fills them.
        /// </summary>
        public ReferenceSolver(VBSolution solution)
        {
            _solution = solution;
            referenceGroup = new ReferenceGroups();
        }

        /// <summary>
        /// Returns the live list, not a copy. Assigning a new list changes what grouping and
        /// printing see from then on.
        /// </summary>
        public List<ProcessedReference> ProcessedReferenceList
        {
            get
            { return references; }
            set
            { references = value; }
        }


        /// <summary>
        /// Dictionary keys are unique, so at most one pair matches, and the match is an ordinal,
        /// case-sensitive string comparison. The dependency goes into project.References before
        /// AddReference is called on it. Because of that order, the check on the next line stops a
        /// dependency from being added again when its own dependencies are followed.
        /// </summary>
        private void AddDependencies(TUpgradeProject project, ProcessedReference processedRef)
        {
            foreach (var pair in dependencies.Where((p) => p.Key == processedRef.Guid))
            {
                if (!project.References.Where((r) => r is TExternalReference).Any((r) => ((TExternalReference)r).Guid == pair.Value.Guid))
                {
                    project.References.Add(pair.Value);
                    AddReference(project, pair.Value);
                }
            }
        }

        /// <summary>
        /// Wraps the reference, runs its Solver, appends it, and then follows the dependency map,
        /// which can call back into this method.
        /// </summary>
        public void AddReference(TUpgradeProject project, IReference reference)
        {
            var ref1 = new ProcessedReference(this._solution, project, reference);
            ref1.Solver();
            references.Add(ref1);
            AddDependencies(project, ref1);
        }
        /// <summary>
        /// Runs checkIsInternal on every processed reference for each DRARIFENProject, including
        /// references that belong to other projects. The cost therefore grows with projects times
        /// references.
        /// </summary>
        public void CheckInternals()
        {
            foreach (TUpgradeProject project in _solution.Projects)
            {
                if (project is DRARIFENProject)
                {
                    foreach (ProcessedReference pref in references)
                    {
                        pref.checkIsInternal(project);
                    }
                }
            }
        }
        /// <summary>
        /// Writes two comma-separated dumps to the temp folder and replaces any earlier files. The
        /// first uses ProcessedReference's own header and rows, and the second uses fixed columns.
        /// Any exception is swallowed, so this method never interrupts its caller.
        /// </summary>
        public void PrintReferences()
        {
            try
            {
                var path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), @"ReferenceSolver1.txt");
                if (File.Exists(path)) File.Delete(path);
                TextWriter tw = File.CreateText(path);
                tw.WriteLine( string.Join(",", ProcessedReference.GetInfoHearder()));
                foreach (ProcessedReference pref in references)
                {
                    tw.WriteLine(string.Join(",", pref.GetInfo()));
                }
                tw.Close();

                path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), @"ReferenceSolver2.txt");
                if (File.Exists(path)) File.Delete(path);
                tw = File.CreateText(path);
                tw.WriteLine("Status,FriendlyName,Guid,MajorVersion,MinorVersion,Path,ParentProject.Name,ParentProject.Path");
                foreach (ProcessedReference pref in references)
                {
                    // Commas are removed from the friendly name so that it stays in a single
                    // column.
                    string[] row = { pref.Status.ToString(),
                     pref.FriendlyName.Replace(",",""),
                     pref.Guid,
                     pref.MajorVersion,
                     pref.MinorVersion,
                     pref.Path,
                     pref.ParentProject.Name,
                     pref.ParentProject.Path };
                    tw.WriteLine(string.Join(",", row ));
                }
                tw.Close();
                
            }
            catch(Exception ex)
            {
            }
        }
        /// <summary>
        /// Must run before SetSolutionExternalReferences and GroupPrinter, because both read only
        /// referenceGroup.
        /// </summary>
        public void GroupReferences()
        {
            
            foreach(ProcessedReference preference in references)
            {
                referenceGroup.Add(preference);             
            }            
        }
        public void GroupPrinter()
        {
            this.referenceGroup.Print();
        }

        /// <summary>
        /// Rebuilds the solution's external references from scratch, with one entry per group,
        /// taken from the group's Resolved reference. Internal references are skipped.
        /// </summary>
        public void SetSolutionExternalReferences()
        {
            _solution.ExternalReferences.Clear();
            foreach (ReferenceGroup group in referenceGroup.Groups)
            {
                ProcessedReference pref = group.Resolved;
                if (!pref.IsInternal)
                {
                    TExternalReference extRef = new TExternalReference();
                    TResolvedReference resolved = group.Reference as TResolvedReference;
                    extRef.AbsolutePath = pref.Path;
                    extRef.FriendlyName = pref.FriendlyName;
                    extRef.Guid = pref.Guid;
                    extRef.LicenseOK = true;
                    extRef.MajorVersion = pref.MajorVersion;
                    extRef.MinorVersion = pref.MinorVersion;
                    // The RefType comes from the group's reference only when that reference is a
                    // TResolvedReference with a non-null RefType. In every other case it is
                    // "reference".
                    extRef.RefType = resolved != null && resolved.RefType != null ? resolved.RefType : "reference";

                    TLBinfo refinfo = null;
                    // If the DLL lookup throws, refinfo stays null and the reference is treated as
                    // unmanaged.
                    try
                    {
                       refinfo = CheckIsManagedTLB(extRef.AbsolutePath);
                    }
                    catch (Exception e)
                    {
                    }

                    if (refinfo != null)
                    {
                        // Managed references get their XML data extracted into
                        // PreprocessPath\ManagedTLB. If extraction throws, IsManaged goes back to
                        // false, but ManagedDLL stays set.
                        try
                        {
                            extRef.IsManaged = true;
                            extRef.ManagedDLL = refinfo.DLLPath;
                            DLLExtractor dllExtractor = new DLLExtractor();
                            string outPath = _solution.PreprocessPath + @"\" + "ManagedTLB";
                            extRef.XMLPath = dllExtractor.ExtractXMLData(extRef.ManagedDLL, extRef.AbsolutePath, extRef.Guid, outPath);
                        }
                        catch
                        {
                            extRef.IsManaged = false;
                        }
                    }
                    _solution.ExternalReferences.Add(extRef);
                }
            }
            
        }
        
        /// <summary>
        /// Replaces each project's list with one reference per distinct Group, built by that
        /// group's GetReferenceFull. GroupBy keeps the order in which each group first appears.
        /// </summary>
        public void SetProjectReferences()
        {
            foreach (TUpgradeProject project in _solution.Projects)
            {
                project.References = project.References.GroupBy( r=>r.Group).Select(g=> g.First().Group.GetReferenceFull(project)).ToList();
            }
        }

        /// <summary>
        /// Returns whatever DLLFinder reports for the type library path, or null when it finds
        /// nothing.
        /// </summary>
        private TLBinfo CheckIsManagedTLB(string pTLBPath)
        {
            var dllfinder = new DLLFinder();
            TLBinfo tlbInfo = dllfinder.GetDLLPath(pTLBPath);
            if (tlbInfo != null)
            {
                return tlbInfo;
            }

            return null;
        }

        /// <summary>
        /// Returns true only when type library info exists for the GUID and a file named Name
        /// exists in that info's AbsolutePath. If Name is a rooted path, as it can be in the call
        /// from resolveMissingReferences, Path.Combine returns Name unchanged, so the check becomes
        /// whether that file exists.
        /// </summary>
        internal bool isResolvedByRegistry(string Guid, string Name, string MajorVersion, string MinorVersion)
        {
            TExternalReference Libref = ProcessedReference.GetReferenceInfoFromTypeLibGuid(Guid, Name, MajorVersion, MinorVersion, "");
            if (Libref != null && File.Exists(Path.Combine(Libref.AbsolutePath, Name)))
            {
                return true;
            }
            return false;
        }

        internal void resolveMissingReferences(TUpgradeProject project, List<TExternalReference> listTExtRef)
        {
            // The returned list holds the file names of libraries that were just added. It is
            // compared against each reference's file name below.
            List<string> listLibrariesAdded = ProcessedReference.SolveMissingRef();
            
            // The icon is created only once and shared through the static field. Later calls
            // therefore update the same balloon instead of creating a new one.
            if (IsGUI() && VBSolution.notify == null)
            {
                VBSolution.notify = new NotifyIcon();
                VBSolution.notify.Visible = true;
                VBSolution.notify.BalloonTipTitle = string.Empty;
                VBSolution.notify.BalloonTipText = string.Empty;
                VBSolution.notify.BalloonTipIcon = ToolTipIcon.None;
                // After the balloon is shown, a 4500 ms WinForms timer stops itself, then hides
                // and disposes the icon and sets VBSolution.notify to null. The next call then
                // creates a new icon.
                VBSolution.notify.BalloonTipShown += (object sender, EventArgs e) =>
                {
                    Timer time = new Timer();
                    time.Interval = 4500;
                    time.Tick += (object timerSender, EventArgs timerE) =>
                    {
                        time.Stop();
                        if (VBSolution.notify != null)
                        {
                            var balloon = (NotifyIcon)sender;
                            balloon.Visible = false;
                            balloon.Dispose();
                            VBSolution.notify.Dispose();
                            VBSolution.notify = null;
                        }
                    };
                    time.Start();
                };
            }
            
            // This counts both the references fixed from the added list and those whose file still
            // does not exist. For example, if two libraries were added and both matched, and one
            // other file is absent, the count is 3. Since 3 is more than 2, the partial message is
            // chosen.
            var missingReferences = 0;
            if (listLibrariesAdded.Count > 0)
            {
                foreach (TExternalReference eref in listTExtRef)
                {
                    // The match uses only the file name and is case-sensitive, so the directory
                    // part of AbsolutePath is ignored.
                    if (listLibrariesAdded.Contains(Path.GetFileName(eref.AbsolutePath)))
                    {
                        missingReferences += 1;
                        ProcessedReference newRef = new ProcessedReference(_solution, project, eref);
                        // Any earlier entry with the same friendly name and GUID in the same
                        // project is dropped, so the list keeps one entry for this reference.
                        references.RemoveAll( Iref => Iref.FriendlyName == newRef.FriendlyName  && Iref.Guid == newRef.Guid && Iref.ParentProject == project);
                        newRef.setPathResolved();
                        newRef.Solver();
                        references.Add(newRef);
                        AddDependencies(project,newRef);
                        try
                        {
                            // The registration result only changes which message is logged.
                            // Exceptions are caught, so one library that fails does not stop the
                            // loop.
                            if (Register.fullRegisterTypeLib(newRef.Path, newRef.Guid, string.Format("{0}.{1}", newRef.MajorVersion, newRef.MinorVersion)))
                            {
                                Logger.Instance.AddEntry(VBUCLoggingLevel.INFO, "{0} {1} reference automatically resolved but it won't work at runtime.", eref.FriendlyName, eref.Version);
                            }
                            else
                            {
                                Logger.Instance.AddEntry(VBUCLoggingLevel.INFO, "{0} {1} reference found but it could not be registered.", eref.FriendlyName, eref.Version);
                            }
                        }
                        catch(Exception e)
                        {
                            Logger.Instance.AddEntry( VBUCLoggingLevel.INFO, "{0} {1} reference threw an exception ({2}).", eref.FriendlyName, eref.Version, e.Message);
                        }
                    }
                    else
                    {
                        if (!File.Exists(eref.AbsolutePath)) 
                        {
                            missingReferences += 1;
                            Logger.Instance.AddEntry(VBUCLoggingLevel.INFO, "{0} {1} reference could not be automatically resolve.", eref.FriendlyName, eref.Version);
                        }
                    }
                }

                if (VBSolution.notify != null)
                {
                    // The partial message replaces any text except itself. The success message is
                    // set only if no balloon message has been chosen yet, so it never overrides a
                    // warning or a partial result.
                    if (listLibrariesAdded.Count < missingReferences && VBSolution.notify.BalloonTipText != missingText)
                    {
                        VBSolution.notify.Icon = SystemIcons.Information;
                        VBSolution.notify.BalloonTipTitle = infoTitle;
                        VBSolution.notify.BalloonTipText = missingText;
                        VBSolution.notify.BalloonTipIcon = ToolTipIcon.Info;
                    }
                    else if (VBSolution.notify.BalloonTipIcon == ToolTipIcon.None)
                    { 
                        VBSolution.notify.Icon = SystemIcons.Information;
                        VBSolution.notify.BalloonTipTitle = infoTitle;
                        VBSolution.notify.BalloonTipText = successText;
                        VBSolution.notify.BalloonTipIcon = ToolTipIcon.Info;
                    }

                }
            }
            else if (VBSolution.notify != null && VBSolution.notify.BalloonTipIcon == ToolTipIcon.None && listTExtRef.Any((eref)=> 
            !File.Exists(eref.AbsolutePath) && 
            !File.Exists(ReferenceTLBManager.Instance.GetReference(eref.Guid)) &&
            !isResolvedByRegistry(eref.Guid,eref.AbsolutePath,eref.MajorVersion, eref.MinorVersion)))
            {
                VBSolution.notify.Icon = SystemIcons.Warning;
                VBSolution.notify.BalloonTipTitle = warningTitle;
                VBSolution.notify.BalloonTipText = warningText;
                VBSolution.notify.BalloonTipIcon = ToolTipIcon.Warning;
            }
            
        }

        /// <summary>
        /// Any process whose name contains "vbuccmd" is treated as non-GUI, in any letter case. If
        /// reading the process name throws, the result is also false.
        /// </summary>
        private bool IsGUI()
        {
            try
            {
                return !Process.GetCurrentProcess().ProcessName.ToLowerInvariant().Contains("vbuccmd");
            }
            catch { }
                
            return false;
        }
    }
}
