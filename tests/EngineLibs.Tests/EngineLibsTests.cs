using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Xunit;
using Zenletia.VBUC;
using Zenletia.VBUpgrade;

namespace EngineLibs.Tests
{
    public class EngineLibsTests
    {
        static string TempDir()
        {
            // A Guid per folder keeps tests that run in parallel apart; the folders are not
            // deleted.
            string dir = Path.Combine(Path.GetTempPath(), "vbuc-englibs-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        [Fact]
        public void SharedFileCopiesOfTwoProjectsMergeIntoOneFileWithABlockPerProject()
        {
            string dir = TempDir();
            // The suffix after the file name is the project name, and it becomes the #If
            // condition.
            var a = new FileInfo(Path.Combine(dir, "Shared.vb.ProjA"));
            var b = new FileInfo(Path.Combine(dir, "Shared.vb.ProjB"));
            File.WriteAllLines(a.FullName, new[] { "Module Shared", "Sub A()", "End Sub", "End Module" });
            File.WriteAllLines(b.FullName, new[] { "Module Shared", "Sub B()", "End Sub", "End Module" });
            string output = Path.Combine(dir, "Shared.vb");

            new SharedFilesMerger().Merge(new[] { a, b }, output, false);

            string[] merged = File.ReadAllLines(output);
            // Lines common to both copies appear once. The differing run becomes #If ProjA,
            // #ElseIf ProjB, #End If. The upgrade note is filtered out here and checked below.
            Assert.Equal(new[] { "Module Shared", "#If ProjA Then", "Sub A()", "#ElseIf ProjB Then", "Sub B()", "#End If", "End Sub", "End Module" },
                merged.Where(l => !l.StartsWith("'UPGRADE_NOTE: (1707)")).ToArray());
            // The note sits right after the first common line, before the conditional block.
            Assert.StartsWith("'UPGRADE_NOTE: (1707)", merged[1]);
            // After a successful merge both per-project copies are deleted.
            Assert.False(a.Exists || File.Exists(b.FullName));
        }

        [Fact]
        public void DependencyGraphPropagatesMarksToDependentsAndReportsTheRest()
        {
            var graph = DependencyGraph.CreateInstance("Params");
            graph.RegisterElement("Foo.a");
            graph.RegisterElement("Foo.d");
            graph.AddDependency("Foo.a", "Foo.b");
            graph.AddDependency("Foo.b", "Foo.c");
            // Marking is case-insensitive and spreads to dependents: c marks b, and b marks a.
            // Names come back lower-cased.
            graph.MarkElement("FOO.C");
            graph.ProcessResults();

            var marked = new System.Collections.Generic.List<string>();
            // An empty string ends the list of marked elements.
            for (string e = graph.GetNextMarkedElement(); e != ""; e = graph.GetNextMarkedElement())
                marked.Add(e);
            // The order of marked elements is not fixed, so they are sorted.
            Assert.Equal(new[] { "foo.a", "foo.b", "foo.c" }, marked.OrderBy(x => x));

            // WriteReport appends the file name straight to the folder, so the trailing slash is
            // needed.
            string dir = TempDir() + "/";
            graph.WriteReport(dir, "P1");
            // foo.d is registered but never marked, so it is the only entry in the ByVal list.
            Assert.Equal(new[] { "(segment", "  \"foo.d\"", ")" }, File.ReadAllLines(dir + "ByRefReport-P1-ByValList.txt"));
            Assert.True(File.Exists(dir + "ByRefReport-P1-Nodes.txt") && File.Exists(dir + "ByRefReport-P1-Topological.txt"));
        }

        [Fact]
        public void CustomMapsAnswerFromALoadedCustomMapFile()
        {
            string file = Path.Combine(TempDir(), "MyMaps.xml");
            File.WriteAllText(file,
                "<CustomMaps>" +
                "<CustomMap SourceName='Module1.OldFunc' VB6Project='Proj1' MapType='Member' ReferenceAction='Modify' NewReferenceName='NewFunc'" +
                " DeclarationAction='Modify' NewDeclarationName='NewFunc' TargetReturn='Integer' Visibility='Public'/>" +
                "<CustomMap SourceName='OldClass' VB6Project='' MapType='Type' ReferenceAction='Modify' NewReferenceName='NewNs.NewClass'/>" +
                "<CustomMap SourceName='DeadForm' VB6Project='Proj1' MapType='Type' DeclarationAction='Remove'/>" +
                "</CustomMaps>");

            Assert.True(CustomMaps.InitializeCustomMapsFile(file));

            // Project and member names match regardless of case. A map given for Proj1 does not
            // apply to Proj2.
            Assert.Equal("(bag \"MEMBER\" \"NewFunc\")", CustomMaps.GetMapForReference("proj1", "module1.oldfunc"));
            Assert.Null(CustomMaps.GetMapForReference("Proj2", "Module1.OldFunc"));
            Assert.Equal("(bag \"NewFunc\" \"Integer\" \"Public\")", CustomMaps.GetMapForDeclaration("Proj1", "Module1.OldFunc"));
            // An empty VB6Project makes the map apply to any project.
            Assert.Equal("NewNs.NewClass", CustomMaps.GetMapForType("AnyProject", "OldClass"));
            Assert.True(CustomMaps.ShouldRemoveFile("Proj1", "DeadForm"));
            // A type map without a Remove action does not remove the file.
            Assert.False(CustomMaps.ShouldRemoveFile("Proj1", "OldClass"));
        }

        [Fact]
        public void LicenceMissingOrNotSignedByTheVendorIsRefused()
        {
            // The file that LicenseValidator.ValidateLicense(out code) reads; there is none on a test machine.
            Assert.False(File.Exists(new FileInfo(Utils.GetAllUsersVbucAppDataPath() + "License\\").Directory + "\\VBUC.lic"));

            // vbucCmd's licence check (LicenseDetails): Instance and CheckValidation, then Restart and CheckValidity.
            var validator = LicenseValidator.Instance;
            validator.CheckValidation();
            validator.Restart();
            Assert.False(validator.CheckValidity(out int code, true));
            Assert.Equal((int)LicenseErrors.LicenseNotPresent, code);

            // A licence file that the vendor did not sign: bytes that are no signed licence.
            var bytes = new byte[1024];
            // A fixed seed makes the same 1024 bytes on every run.
            new Random(7).NextBytes(bytes);
            string licence = Path.Combine(TempDir(), "VBUC.lic");
            File.WriteAllBytes(licence, bytes);

            Assert.Equal((int)LicenseErrors.LicenseInvalid, validator.TouchAndVerifyLicense(licence));
            Assert.False(validator.ValidateLicense(licence, out code));
            // After an unsigned file has been verified, CheckValidity reports LicenseInvalid
            // instead of LicenseNotPresent.
            Assert.False(validator.CheckValidity(out code, true));
            Assert.Equal((int)LicenseErrors.LicenseInvalid, code);
        }

        [Fact]
        public void StandardUpgradeOptionGivesItsFeaturesPackagesFilesAndGuids()
        {
            var options = UpgradeOptionsWrapper.Instance();
            Assert.Equal("Standard", options.SetOption("Standard"));
            // An unknown option returns "" and leaves the current option as it was.
            Assert.Equal("", options.SetOption("NoSuchOption"));
            Assert.Equal("Standard", options.GetCurrentUpgradeOption());

            Assert.True(options.IsFeatureEnabled("DataAccess/ADODB/ADODB"));
            Assert.False(options.IsFeatureEnabled("ASP/ASP/IncludesToModule"));
            Assert.Contains("005_ZenletiaVBUpgradeMaps", options.GetActiveMaps());
            Assert.Contains("011_ZenletiaVBUpgradeExtensibilityRu", options.GetActiveRules());
            Assert.DoesNotContain("073_ZenletiaVBUpgradeMaps", options.GetActiveMaps());
            Assert.Equal(new[] { "005_ZenletiaVBUpgradeMaps.dll" }, options.GetBinaryFiles("005_ZenletiaVBUpgradeMaps"));
            Assert.Contains("{00000200-0000-0010-8000-00AA006D2EA4}", options.GetGuids("005_ZenletiaVBUpgradeMaps"));
            Assert.True(options.ShouldRemoveReference("005_ZenletiaVBUpgradeMaps"));
        }

        [Fact]
        public void HelpersCatalogueGivesAHelperClassItsProjectAndReferences()
        {
            var helpers = HelpersXMLWrapper.Instance();
            Assert.True(helpers.isOK(), helpers.Log());
            Assert.Equal("UpgradeHelpers.CWUIControls.CWGraph", HelpersXMLWrapper.GetFullClassName("CWGraph"));
            Assert.Equal("", HelpersXMLWrapper.GetFullClassName("NoSuchHelper"));

            string project = HelpersXMLWrapper.GetProjectFromClass("CWGraph", false);
            Assert.Equal("UpgradeHelpers.CWUIControls", project);
            Assert.Equal("111_UpgradeHelpersCWUIControls.dll", helpers.GetProjectBinaryFile(project));
            Assert.StartsWith("{", helpers.GetProjectGuid(project));

            var references = new System.Collections.Generic.List<string>();
            // The count limit stops the loop if the reference iterator never reports its end.
            for (helpers.SetProjectReferencesInit(project); helpers.IsThereAReferenceForProject(project) && references.Count < 10; )
                references.Add(helpers.GetNextProjectReference(project));
            Assert.Equal(new[] { "UpgradeHelpers.Helpers" }, references);
        }

        [Fact]
        public void SharedFileCopiesThatDifferAtTheirEndMerge()
        {
            string dir = TempDir();
            // The final lines differ; then one copy is the other plus a trailing line.
            var cases = new[]
            {
                new[] { new[] { "Module Shared", "Sub A()" }, new[] { "Module Shared", "Sub B()" } },
                new[] { new[] { "Module Shared", "End Module" }, new[] { "Module Shared", "End Module", "Sub C()" } },
            };
            var expected = new[]
            {
                new[] { "Module Shared", "#If ProjA Then", "Sub A()", "#ElseIf ProjB Then", "Sub B()", "#End If" },
                new[] { "Module Shared", "End Module", "#If ProjB Then", "Sub C()", "#End If" },
            };
            for (int i = 0; i < cases.Length; i++)
            {
                var a = new FileInfo(Path.Combine(dir, i + ".vb.ProjA"));
                var b = new FileInfo(Path.Combine(dir, i + ".vb.ProjB"));
                File.WriteAllLines(a.FullName, cases[i][0]);
                File.WriteAllLines(b.FullName, cases[i][1]);
                string output = Path.Combine(dir, i + ".vb");

                // The merge runs on a task with a 30 s wait, so a merge that never ends fails the
                // test rather than hanging it.
                Task merge = Task.Run(() => new SharedFilesMerger().Merge(new[] { a, b }, output, false));
                Assert.True(merge.Wait(30000), "merge " + i + " did not end");

                Assert.Equal(expected[i], File.ReadAllLines(output).Where(l => !l.StartsWith("'UPGRADE_NOTE: (1707)")).ToArray());
            }
        }

        [Fact]
        public void SharedFileCopiesStayWhenTheMergedFileCannotBeWritten()
        {
            string dir = TempDir();
            var a = new FileInfo(Path.Combine(dir, "Shared.vb.ProjA"));
            var b = new FileInfo(Path.Combine(dir, "Shared.vb.ProjB"));
            File.WriteAllLines(a.FullName, new[] { "Module Shared", "Sub A()", "End Sub", "End Module" });
            File.WriteAllLines(b.FullName, new[] { "Module Shared", "Sub B()", "End Sub", "End Module" });

            // The output folder does not exist, so writing fails with an IOException, and the
            // copies must remain.
            Assert.ThrowsAny<IOException>(() => new SharedFilesMerger().Merge(new[] { a, b }, Path.Combine(dir, "NoSuchFolder", "Shared.vb"), false));
            Assert.True(File.Exists(a.FullName) && File.Exists(b.FullName));
        }

        [Fact]
        public void CustomMapTypeDeclarationRuleIsFoundAfterAMemberLookupOfTheSameName()
        {
            string file = Path.Combine(TempDir(), "TypeDecl.xml");
            File.WriteAllText(file,
                "<CustomMaps>" +
                "<CustomMap SourceName='OldDeclType' VB6Project='' MapType='Type' DeclarationAction='Modify' NewDeclarationName='NewDeclType' Visibility='Public'/>" +
                "</CustomMaps>");
            Assert.True(CustomMaps.InitializeCustomMapsFile(file));

            // A Type map is not returned by the declaration lookup for members. The
            // type-declaration lookup that follows must still find it.
            Assert.Null(CustomMaps.GetMapForDeclaration("Proj1", "OldDeclType"));
            Assert.Equal("(bag \"NewDeclType\" (:public-modifier) )", CustomMaps.GetMapForTypeDecl("Proj1", "OldDeclType"));
        }
    }
}
