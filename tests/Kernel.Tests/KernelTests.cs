using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using Xunit;
using Zenletia.VBUMKernel;
using Zenletia.VBUMKernel.Interfaces;
using Zenletia.VBUMKernel.SolutionBackwardCompatibility;
using Zenletia.VBUMKernel.SolutionManagement;

namespace Kernel.Tests
{
    /// <summary>
    /// An upgrade solution as the shell's subclass saves and loads it: root VBUpgradeSolution,
    /// validated against the kernel's schema, converted first when written by an older version.
    /// </summary>
    [XmlRoot("VBUpgradeSolution")]
    public class SavedSolution : VBSolution
    {
        public SavedSolution() { }
        public SavedSolution(string name, string sourcePath) : base(name, sourcePath) { }

        /// <summary>
        /// Serializes with the derived type, so the root element is VBUpgradeSolution.
        /// </summary>
        protected override XmlSerializer GetXmlSerializer() { return new XmlSerializer(typeof(SavedSolution)); }

        public static SavedSolution LoadFile(string fileName)
        {
            // If conversion to the current version fails, no load is tried and the result is null.
            if (!XSLTUtils.ConvertToLatestVersion(fileName)) return null;
            var result = Load(new XmlSerializer(typeof(SavedSolution)), fileName, true, typeof(SavedSolution)) as SavedSolution;
            // PostLoad runs only on a solution that loaded.
            if (result != null) result.PostLoad(fileName, true);
            return result;
        }
    }

    public class KernelTests : IDisposable
    {
        // Outside vbucCmd the kernel shows its reference balloon in a tray icon: close it while the display is up.
        public void Dispose()
        {
            if (VBSolution.notify != null) VBSolution.notify.Dispose();
            VBSolution.notify = null;
        }

        private static T Project<T>(VBSolution s, string name) where T : TUpgradeProject
        {
            // Single throws when no project, or more than one, has the name.
            return s.Projects.OfType<T>().Single(p => p.Name == name);
        }

        private static VBSolution LoadFolder(VB6Folder folder, VBSolution s)
        {
            s.LoadManager(folder.Root);
            // Warnings are computed after loading, so they can be asserted.
            s.UpdateWarnings(false);
            return s;
        }

        [Fact]
        public void LoadingAFolderFindsProjectsCountsLinesResolvesReferencesAndWarns()
        {
            using (var folder = new VB6Folder())
            {
                VBSolution s = LoadFolder(folder, new VBSolution("Sol", folder.Root));
                // Sorted because the load order of projects is not asserted.
                Assert.Equal(new[] { "ProjA", "ProjB" }, s.Projects.Select(p => p.Name).OrderBy(n => n));
                DRARIFENProject a = Project<DRARIFENProject>(s, "ProjA");
                LOCCounts module = a.SourceFilesAll.Single(f => f.Key.EndsWith("Module1.bas")).Value.LineCounts;
                LOCCounts form = a.SourceFilesAll.Single(f => f.Key.EndsWith("Form1.frm")).Value.LineCounts;
                Assert.Equal(new[] { 5, 1, 1, 0 }, new[] { module.VB6Code, module.Comments, module.Blanks, module.VB6Design });
                Assert.Equal(new[] { 4, 7 }, new[] { form.VB6Code, form.VB6Design });
                Assert.Equal(24, a.AllLOCCounts.GetEffectiveLines());
                Assert.Equal(31, s.TotalCodeLines);

                var resolved = a.References.OfType<TResolvedReference>().ToList();
                // ProjB.dll comes from a project in the solution, so it is internal; stdole2.tlb
                // is not.
                Assert.True(resolved.Single(r => r.AbsolutePath.EndsWith("ProjB.dll")).Internal);
                Assert.False(resolved.Single(r => r.AbsolutePath.EndsWith("stdole2.tlb")).Internal);
                Assert.Contains(s.ExternalReferences, r => r.Guid == "{00020430-0000-0000-C000-000000000046}");

                var warnings = s.WarningManager.TheWarnings;
                // Warnings record the project path relative to the root, with '/'.
                Assert.Contains(warnings, w => w.WarningName == Warning.warningNames.missingFile && w.Project == "ProjB/ProjB.vbp");
                Assert.Contains(warnings, w => w.WarningName == Warning.warningNames.componentNotFound && w.WarningDescription.Contains("stdole2.tlb"));
            }
        }

        [Fact]
        public void SavedSolutionLoadsBackEqualAndAReferenceChangeIsUndoneAndRedone()
        {
            using (var folder = new VB6Folder())
            {
                var s = (SavedSolution)LoadFolder(folder, new SavedSolution("Sol", folder.Root));
                string file = Path.Combine(folder.Root, "Sol.VBCSln");
                // The save error message is shown if Save fails.
                Assert.True(s.Save(file), s.SaveErrorMsg);
                // A file of an older version is converted (backup kept) before it is validated and read.
                File.WriteAllText(file, File.ReadAllText(file).Replace("Version=\"10.0\"", "Version=\"2.1\""), System.Text.Encoding.Unicode);

                SavedSolution loaded = SavedSolution.LoadFile(file);
                Assert.NotNull(loaded);
                // The converted file's backup is kept with an "oldVersion_" prefix.
                Assert.True(File.Exists(Path.Combine(folder.Root, "oldVersion_Sol.VBCSln")));
                Assert.Equal("10.0", loaded.Version);
                Assert.Equal(s.Projects.Select(p => p.Path + p.Name + p.TotalCodeLines), loaded.Projects.Select(p => p.Path + p.Name + p.TotalCodeLines));
                Assert.Equal(s.ExternalReferences.Select(r => r.Guid), loaded.ExternalReferences.Select(r => r.Guid));

                DRARIFENProject a = Project<DRARIFENProject>(loaded, "ProjA");
                IReference com = a.References.OfType<TResolvedReference>().Single(r => !r.Internal);
                // The group is opened before Compute so that one Undo reverses the removal.
                TUser.Instance.NewCommandGroup("Remove OLE Automation", true);
                TUser.Instance.Compute(ActionType.removeReferenceFromProject, com, a.Path);
                Assert.DoesNotContain(com, a.References);
                Assert.True(TUser.Instance.Undo());
                Assert.Contains(com, a.References);
                Assert.True(TUser.Instance.Redo());
                Assert.DoesNotContain(com, a.References);
            }
        }

        [Fact]
        public void LightAssessmentWritesTheReportSet()
        {
            using (var folder = new VB6Folder())
            {
                string output = Path.Combine(folder.Root, "Output");
                VBSolution s = LoadFolder(folder, new VBSolution("Sol", output, folder.Root));
                s.GenerateLineCounterReports(null);
                string assessment = Path.Combine(output, ReportGenerator.AssessmentDirectoryName);
                // Keeps paths relative to the assessment folder.
                var files = Directory.GetFiles(assessment, "*", SearchOption.AllDirectories).Select(f => f.Substring(assessment.Length + 1)).ToList();
                // Lists expected report entries that are missing; none may be.
                Assert.Empty(new[] { "References.xml", "External_References", "VBFiles.xml", "VBProjects.xml", "ASPFiles.xml", "APISignatures.xml",
                    "DesignControls.xml", "Dependency_Report", "PotentialDuplicatedFileGroupReport", "Summary", "vbuc.fgp",
                    "HTMLReports/Summary.html", "HTMLReports/VBFiles.html", "HTMLReports/References.html" }
                    .Where(name => !files.Contains(name.Replace('/', Path.DirectorySeparatorChar))));
                Assert.Contains("Module1.bas", File.ReadAllText(Path.Combine(assessment, "VBFiles.xml")));
            }
        }

        [Fact]
        public void CodeReviewPluginsFromPluginsFolderMendHelpFileAndRecordCreateObject()
        {
            using (var folder = new VB6Folder())
            {
                // Exactly two code plugins are found in the plugins folder.
                Assert.Equal(new[] { "CreateObject", "HelpFilePlugin" }, Global.Plugins.CodePlugins.Select(p => p.Name).OrderBy(n => n));
                VBSolution s = LoadFolder(folder, new VBSolution("Sol", folder.Root));
                DRARIFENProject a = Project<DRARIFENProject>(s, "ProjA");
                TDynamicReference created = a.References.OfType<TDynamicReference>().Single();
                Assert.Equal(new[] { "Some.Class", "ProjA/Module1.bas", "6", "27" },
                    new[] { created.ClassId, created.SourceFile.Replace('\\', '/'), created.LineNumber, created.ColumnNumber });
                // ProjA's empty HelpFile setting is used by Form1 and mended; ProjB never uses it.
                Assert.Equal("", a.HelpFile);
                Assert.Equal(TUpgradeProject.EMPTY_HELPFILE, Project<DRARIFENProject>(s, "ProjB").HelpFile);
            }
        }

        // A log moved to a folder that is missing goes on in the temp folder
        [Fact]
        public void LogMovedToAFolderThatIsMissingGoesOnInTheTempFolder()
        {
            using (var folder = new VB6Folder())
            {
                Logger.Instance.SetLogLocation(folder.Root);
                // The second location does not exist, so the log moves to the temp folder.
                Logger.Instance.SetLogLocation(Path.Combine(folder.Root, "Missing"));
                string entry = "Entry " + Guid.NewGuid().ToString("N");
                Logger.Instance.AddEntry(VBUCLoggingLevel.INFO, entry);
                string log = Logger.Instance.GetLogLocation();
                // The log is closed before its file is read.
                Logger.Instance.CloseLog();
                // GetTempPath ends with a separator, so one is appended to the directory name
                // before comparing.
                Assert.Equal(Path.GetTempPath(), Path.GetDirectoryName(log) + Path.DirectorySeparatorChar);
                Assert.Contains(entry, File.ReadAllText(log));
            }
        }

        // A shared file none of whose projects is loaded
        [Fact]
        public void SharedFileOfProjectsNoLongerInTheSolutionKeepsTheLightAssessment()
        {
            using (var folder = new VB6Folder())
            {
                string output = Path.Combine(folder.Root, "Output");
                VBSolution s = LoadFolder(folder, new VBSolution("Sol", output, folder.Root));
                var shared = new VBSharedFilesProject();
                // The shared file names two projects that are not in the solution.
                shared.SharedFiles.Add(new VBSharedFile("Old/Common.bas", new List<string> { "Old/OldA.vbp", "Old/OldB.vbp" }, 0));
                s.SharedFilesProjects.Add(shared);
                s.GenerateLineCounterReports(null);
                Assert.Contains("Module1.bas", File.ReadAllText(Path.Combine(output, ReportGenerator.AssessmentDirectoryName, "VBFiles.xml")));
            }
        }

        [Fact]
        public void AFileWhoseUpgradeFailedReadsAsFailedUpgrade()
        {
            var file = new SourceFileBasic("Module1.bas", SourceTypeFromVBProject.Module, null);
            file.PreprocessStatus = SourceStatus.EndAnalysis;
            file.UpgradeStatus = SourceStatus.Failed;
            // Preprocessing finished but the upgrade failed, so the status is FailedUpgrade.
            Assert.Equal(Zenletia.VBUMKernel.Enums.ItemStatus.FailedUpgrade, file.Status);
        }

        [Fact]
        public void AfterSaveDropsUnsavedGroupsOrAnEmptyGroupIsRemovedOneUndoUndoesTheGroupBefore()
        {
            // A fresh TUser keeps command groups of other tests out.
            TUser.Instance = new TUser();
            TUser.Instance.NewCommandGroup("Forced define group", false);
            TUser.Instance.NewCommandGroup("Locate binary file", true);
            // Only groups created with true are listed for saving.
            Assert.Equal(new[] { "Locate binary file" }, TUser.Instance.GetSaveCommandList().Select(g => g.Description));
            // The empty "Locate binary file" group is undone, leaving no undo and that group as
            // the next redo.
            Assert.True(TUser.Instance.Undo());
            Assert.Equal("", TUser.Instance.GetNextUndoDescription());
            Assert.Equal("Locate binary file", TUser.Instance.GetNextRedoDescription());

            TUser.Instance.NewCommandGroup("Set reference to internal", true);
            TUser.Instance.NewCommandGroup("Set reference to external", true);
            // The current group ("external") is removed, so the next Undo undoes "internal".
            TUser.Instance.RemoveCurrentCommandGroup();
            Assert.True(TUser.Instance.Undo());
            Assert.Equal("", TUser.Instance.GetNextUndoDescription());
            Assert.Equal("Set reference to internal", TUser.Instance.GetNextRedoDescription());
        }

        [Fact]
        public void AForcedRefreshAfterEveryChangeIsUndoneReplaysNone()
        {
            using (var folder = new VB6Folder())
            {
                // A fresh TUser, so the forced refresh has no older groups to replay.
                TUser.Instance = new TUser();
                var s = (SavedSolution)LoadFolder(folder, new SavedSolution("Sol", folder.Root));
                string file = Path.Combine(folder.Root, "Sol.VBCSln");
                Assert.True(s.Save(file), s.SaveErrorMsg);
                SavedSolution loaded = SavedSolution.LoadFile(file);
                DRARIFENProject a = Project<DRARIFENProject>(loaded, "ProjA");
                TUser.Instance.NewCommandGroup("Remove OLE Automation", true);
                TUser.Instance.Compute(ActionType.removeReferenceFromProject, a.References.OfType<TResolvedReference>().Single(r => !r.Internal), a.Path);
                Assert.True(TUser.Instance.Undo());
                // After the undo a forced refresh replays nothing, so the external reference is
                // still there.
                loaded.Refresh(true);
                Assert.Contains(a.References.OfType<TResolvedReference>(), r => !r.Internal);
            }
        }

        [Fact]
        public void AReferenceWarningMergedForTwoProjectsIsAWarningOfEach()
        {
            var manager = new WarningManager();
            var missing = new TExternalReference("{00000000-0000-0000-0000-000000000001}", "tlb");
            manager.Add(new Warning("ProjA/ProjA.vbp", Warning.warningNames.unResExtRef, missing));
            manager.Add(new Warning("ProjB/ProjB.vbp", Warning.warningNames.unResExtRef, missing));
            // The same unresolved reference warned for two projects becomes one warning, with the
            // projects joined by ';'.
            Assert.Equal("ProjA/ProjA.vbp;ProjB/ProjB.vbp", manager.TheWarnings.Single().Project);
            // Each project still finds the merged warning as its own.
            Assert.Single(manager.GetWarningsOfProject("ProjA/ProjA.vbp"));
            Assert.Single(manager.GetWarningsOfProject("ProjB/ProjB.vbp"));
        }

        // VBSolution.ReferenceExistsInProjects: a solution holding an ASP site answers the check.
        [Fact]
        public void ReferenceCheckPassesOverAnAspSite()
        {
            using (var folder = new VB6Folder())
            {
                // A folder holding an .asp page is loaded as an ASP project.
                Directory.CreateDirectory(Path.Combine(folder.Root, "Site"));
                File.WriteAllText(Path.Combine(folder.Root, "Site", "default.asp"), "<% Response.Write \"Hello\" %>\r\n");
                VBSolution s = LoadFolder(folder, new VBSolution("Sol", folder.Root));
                Assert.Single(s.Projects.OfType<TASPProject>());
                Assert.False(s.ReferenceExistsInProjects("{11111111-2222-3333-4444-555555555555}"));
            }
        }

        // VBSolution.SetUnresolvedRefToExternal: a CreateObject reference is set to an external component.
        [Fact]
        public void DynamicReferenceIsSetToAnExternalComponent()
        {
            using (var folder = new VB6Folder())
            {
                VBSolution s = LoadFolder(folder, new VBSolution("Sol", folder.Root));
                // TUser is set up for this solution before any command group is made.
                TUser.Instance.Initialize(s);
                DRARIFENProject a = Project<DRARIFENProject>(s, "ProjA");
                TDynamicReference created = a.References.OfType<TDynamicReference>().Single();
                var component = new TExternalReference { Guid = "{11111111-2222-3333-4444-555555555555}", FriendlyName = "Some Library", MajorVersion = "1", MinorVersion = "0" };

                TUser.Instance.NewCommandGroup("Set reference", true);
                // The dynamic reference leaves the project's list and joins the resolved reference
                // whose RefId is the component's GUID.
                Assert.True(s.SetUnresolvedRefToExternal(a, created, component));
                Assert.DoesNotContain(created, a.References);
                Assert.Contains(created, a.References.OfType<TResolvedReference>().Single(r => r.RefId == component.Guid).DynamicReferences);
            }
        }

        // VBSolution.Save: a save that fails leaves the solution's paths absolute.
        [Fact]
        public void FailedSaveKeepsTheAbsoluteOutputPath()
        {
            using (var folder = new VB6Folder())
            {
                var s = (SavedSolution)LoadFolder(folder, new SavedSolution("Sol", folder.Root));
                string output = Path.Combine(folder.Root, "Output");
                s.OutputPath = output;
                // Saving into a folder that does not exist fails.
                Assert.False(s.Save(Path.Combine(folder.Root, "NoSuchFolder", "Sol.VBCSln")));
                Assert.Equal(output, s.OutputPath);
                // The support path stays derived from the absolute output path.
                Assert.Equal(Path.Combine(output, "UpgradeSupport"), s.SupportPath);
            }
        }

        // VBSolution.PostLoad and Save: a custom support path survives a save and a load.
        [Fact]
        public void CustomSupportPathIsSavedAndLoadedBack()
        {
            using (var folder = new VB6Folder())
            {
                var s = (SavedSolution)LoadFolder(folder, new SavedSolution("Sol", folder.Root));
                s.OutputPath = Path.Combine(folder.Root, "Output");
                string support = Path.Combine(folder.Root, "Support");
                s.SupportPath = support;
                string file = Path.Combine(folder.Root, "Sol.VBCSln");
                Assert.True(s.Save(file), s.SaveErrorMsg);
                Assert.Equal(support, s.SupportPath);

                SavedSolution loaded = SavedSolution.LoadFile(file);
                Assert.Equal(support, loaded.SupportPath);
            }
        }
    }
}
