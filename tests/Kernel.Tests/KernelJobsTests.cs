using System;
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

        protected override XmlSerializer GetXmlSerializer() { return new XmlSerializer(typeof(SavedSolution)); }

        public static SavedSolution LoadFile(string fileName)
        {
            if (!XSLTUtils.ConvertToLatestVersion(fileName)) return null;
            var result = Load(new XmlSerializer(typeof(SavedSolution)), fileName, true, typeof(SavedSolution)) as SavedSolution;
            if (result != null) result.PostLoad(fileName, true);
            return result;
        }
    }

    public class KernelJobsTests : IDisposable
    {
        // Outside vbucCmd the kernel shows its reference balloon in a tray icon: close it while the display is up.
        public void Dispose()
        {
            if (VBSolution.notify != null) VBSolution.notify.Dispose();
            VBSolution.notify = null;
        }

        private static T Project<T>(VBSolution s, string name) where T : TUpgradeProject
        {
            return s.Projects.OfType<T>().Single(p => p.Name == name);
        }

        private static VBSolution LoadFolder(VB6Folder folder, VBSolution s)
        {
            s.LoadManager(folder.Root);
            s.UpdateWarnings(false);
            return s;
        }

        // J9
        [Fact]
        public void LoadingAFolderFindsProjectsCountsLinesResolvesReferencesAndWarns()
        {
            using (var folder = new VB6Folder())
            {
                VBSolution s = LoadFolder(folder, new VBSolution("Sol", folder.Root));
                Assert.Equal(new[] { "ProjA", "ProjB" }, s.Projects.Select(p => p.Name).OrderBy(n => n));
                DRARIFENProject a = Project<DRARIFENProject>(s, "ProjA");
                LOCCounts module = a.SourceFilesAll.Single(f => f.Key.EndsWith("Module1.bas")).Value.LineCounts;
                LOCCounts form = a.SourceFilesAll.Single(f => f.Key.EndsWith("Form1.frm")).Value.LineCounts;
                Assert.Equal(new[] { 5, 1, 1, 0 }, new[] { module.VB6Code, module.Comments, module.Blanks, module.VB6Design });
                Assert.Equal(new[] { 4, 7 }, new[] { form.VB6Code, form.VB6Design });
                Assert.Equal(24, a.AllLOCCounts.GetEffectiveLines());
                Assert.Equal(31, s.TotalCodeLines);

                var resolved = a.References.OfType<TResolvedReference>().ToList();
                Assert.True(resolved.Single(r => r.AbsolutePath.EndsWith("ProjB.dll")).Internal);
                Assert.False(resolved.Single(r => r.AbsolutePath.EndsWith("stdole2.tlb")).Internal);
                Assert.Contains(s.ExternalReferences, r => r.Guid == "{00020430-0000-0000-C000-000000000046}");

                var warnings = s.WarningManager.TheWarnings;
                Assert.Contains(warnings, w => w.WarningName == Warning.warningNames.missingFile && w.Project == "ProjB/ProjB.vbp");
                Assert.Contains(warnings, w => w.WarningName == Warning.warningNames.componentNotFound && w.WarningDescription.Contains("stdole2.tlb"));
            }
        }

        // J10
        [Fact]
        public void SavedSolutionLoadsBackEqualAndAReferenceChangeIsUndoneAndRedone()
        {
            using (var folder = new VB6Folder())
            {
                var s = (SavedSolution)LoadFolder(folder, new SavedSolution("Sol", folder.Root));
                string file = Path.Combine(folder.Root, "Sol.VBCSln");
                Assert.True(s.Save(file), s.SaveErrorMsg);
                // A file of an older version is converted (backup kept) before it is validated and read.
                File.WriteAllText(file, File.ReadAllText(file).Replace("Version=\"10.0\"", "Version=\"2.1\""), System.Text.Encoding.Unicode);

                SavedSolution loaded = SavedSolution.LoadFile(file);
                Assert.NotNull(loaded);
                Assert.True(File.Exists(Path.Combine(folder.Root, "oldVersion_Sol.VBCSln")));
                Assert.Equal("10.0", loaded.Version);
                Assert.Equal(s.Projects.Select(p => p.Path + p.Name + p.TotalCodeLines), loaded.Projects.Select(p => p.Path + p.Name + p.TotalCodeLines));
                Assert.Equal(s.ExternalReferences.Select(r => r.Guid), loaded.ExternalReferences.Select(r => r.Guid));

                DRARIFENProject a = Project<DRARIFENProject>(loaded, "ProjA");
                IReference com = a.References.OfType<TResolvedReference>().Single(r => !r.Internal);
                TUser.Instance.NewCommandGroup("Remove OLE Automation", true);
                TUser.Instance.Compute(ActionType.removeReferenceFromProject, com, a.Path);
                Assert.DoesNotContain(com, a.References);
                Assert.True(TUser.Instance.Undo());
                Assert.Contains(com, a.References);
                Assert.True(TUser.Instance.Redo());
                Assert.DoesNotContain(com, a.References);
            }
        }

        // J11
        [Fact]
        public void LightAssessmentWritesTheReportSet()
        {
            using (var folder = new VB6Folder())
            {
                string output = Path.Combine(folder.Root, "Output");
                VBSolution s = LoadFolder(folder, new VBSolution("Sol", output, folder.Root));
                s.GenerateLineCounterReports(null);
                string assessment = Path.Combine(output, ReportGenerator.AssessmentDirectoryName);
                var files = Directory.GetFiles(assessment, "*", SearchOption.AllDirectories).Select(f => f.Substring(assessment.Length + 1)).ToList();
                Assert.Empty(new[] { "References.xml", "External_References", "VBFiles.xml", "VBProjects.xml", "ASPFiles.xml", "APISignatures.xml",
                    "DesignControls.xml", "Dependency_Report", "PotentialDuplicatedFileGroupReport", "Summary", "vbuc.fgp",
                    "HTMLReports/Summary.html", "HTMLReports/VBFiles.html", "HTMLReports/References.html" }
                    .Where(name => !files.Contains(name.Replace('/', Path.DirectorySeparatorChar))));
                Assert.Contains("Module1.bas", File.ReadAllText(Path.Combine(assessment, "VBFiles.xml")));
            }
        }

        // J15
        [Fact]
        public void CodeReviewPluginsFromPluginsFolderMendHelpFileAndRecordCreateObject()
        {
            using (var folder = new VB6Folder())
            {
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
    }
}
