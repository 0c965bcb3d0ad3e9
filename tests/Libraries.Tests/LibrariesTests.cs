using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;
using Assessment;
using Assessment.Report;
using FingerprintLib;
using Graphs;
using Miberia.Mapping.Utils;
using Xunit;
using Zenletia.VBUpgrade;
using Zenletia.VBUpgrade.Typing.Entities;
using Zenletia.VBUpgrade.Typing.Parsing;

namespace Libraries.Tests
{
    public class LibrariesTests
    {
        static string TempDir()
        {
            string dir = Path.Combine(Path.GetTempPath(), "vbuc-lib-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        /// <summary>
        /// Builds a one-project fingerprint in which file i is named "File{i}.bas" and weighs
        /// fileLines[i]; Solution(100, 200) gives File0.bas = 100 and File1.bas = 200.
        /// </summary>
        static Fingerprint Solution(params int[] fileLines)
        {
            var fp = new Fingerprint();
            fp.AddProfile(new Profile("Project1", fileLines.Select((n, i) => Tuple.Create("File" + i + ".bas", (double)n))));
            return fp;
        }

        [Fact]
        public void FingerprintsOfTwoSolutionsCompareSameChangedAndDifferent()
        {
            var baseline = Solution(100, 200, 300, 400);
            string file = Path.Combine(TempDir(), "vbuc.fgp");
            baseline.SerializeToFile(file);
            // The comparisons below run against the deserialized copy, so they also check the file
            // round trip.
            var stored = Fingerprint.DeserializeFromFile(file);

            // CompareTo gives one tuple per profile, and Item3 is the score; identical files must
            // score 1.0.
            double same = Solution(100, 200, 300, 400).CompareTo(stored).Single().Item3;
            double changed = Solution(100, 200, 300, 330).CompareTo(stored).Single().Item3;
            // A different file count and very different sizes must score below a single changed
            // file.
            double different = Solution(5000, 10, 7, 9000, 1, 2, 3).CompareTo(stored).Single().Item3;
            Assert.Equal(1.0, same, 6);
            Assert.True(changed < same && changed > different, changed + " " + different);
            Assert.True(different < 0.8);
            Assert.True(Solution(1).MatchesBaseline(stored));
            Assert.False(Solution(1).MatchesBaseline(null));
        }

        [Fact]
        public void GraphReachesNodesFromAStartAndCollapsesACycle()
        {
            var g = new Graph("deps");
            // B and C form a cycle, and D only points into A.
            g.AddEdge("A", "B");
            g.AddEdge("B", "C");
            g.AddEdge("C", "B");
            g.AddEdge("D", "A");
            Assert.Equal(new[] { "A", "B", "C" }, g.GetReachable("A").OrderBy(n => n));
            // With the third argument true, the result also takes in nodes that lead to B (A and
            // D), not just those B leads to.
            Assert.Equal(new[] { "A", "B", "C", "D" }, g.GetReachable("B", new List<string>(), true).OrderBy(n => n));

            // Afterwards B and C share one CycleNode, while A, which is on no cycle, has no
            // containing node.
            g.CollapseCylces();
            GNode cycle = g.GetNode("B").ContainingNode;
            Assert.IsType<CycleNode>(cycle);
            Assert.Same(cycle, g.GetNode("C").ContainingNode);
            Assert.Null(g.GetNode("A").ContainingNode);
            // An unknown start node throws instead of yielding an empty set.
            Assert.Throws<KeyNotFoundException>(() => g.GetReachable("X"));
        }

        [Fact]
        public void VBTypeStringsParseIntoArrayRoutineAndSimpleTypes()
        {
            var array = Assert.IsType<VBArrayType>(VBTypeParser.ParseType("Array(Integer)"));
            Assert.Equal(new VBSimpleType("Integer"), array.InnerType);
            var routine = Assert.IsType<VBRoutineType>(VBTypeParser.ParseType("(String, Array(Long)) -> VB.Form"));
            Assert.Equal(2, routine.ParamTypes.Length);
            Assert.Equal(new VBSimpleType("VB.Form"), routine.ReturnType);
            Assert.IsType<VBSimpleType>(VBTypeParser.ParseType("Variant"));
            // Each of these must be rejected: two types side by side, a broken arrow, and a
            // trailing type character.
            Assert.Throws<VBInvalidTypeException>(() => VBTypeParser.ParseType("Integer Long"));
            Assert.Throws<VBInvalidTypeException>(() => VBTypeParser.ParseType("(Integer) - Long"));
            Assert.Throws<VBInvalidTypeException>(() => VBTypeParser.ParseType("Integer$"));
        }

        [Fact]
        public void ElementIdentifiersAreClassifiedFromTheCsvAndItsLocations()
        {
            string csv = Path.Combine(TempDir(), "maps.csv");
            File.WriteAllLines(csv, new[] {
                "Source Element,Location,Count,Classification,Target",
                "VB.Form,Design,3,Mapped,System.Windows.Forms.Form",
                "MSComctlLib.ListView,Somewhere,1,Not Mapped,NoMap",
                "Lib.Cls.Run,Logic,2,Mapped,Go | Stop" });
            var dict = new ClassificationsDictionary(csv);

            // The count passed in (7) is reported, not the CSV's 3.
            var form = dict.GetMapDescription(new ElementIdentifier("VB.Form", LocationType.Design), 7);
            Assert.Equal(MapClassification.Mapped, form.Classification);
            Assert.Equal(7, form.Count);
            Assert.Equal(MapClassification.NotMapped, dict.GetMapDescription(new ElementIdentifier("MSComctlLib.ListView", LocationType.General), 0).Classification);
            // A Target holding " | " is split into several targets.
            Assert.Equal(new[] { "Go", "Stop" }, dict.GetMapDescription(new ElementIdentifier("Lib.Cls.Run", LocationType.Logical), 0).Targets);
            // A member of a mapped intrinsic class is mapped through its class.
            Assert.Equal(new[] { "System.Windows.Forms.Form.Caption" },
                dict.GetMapDescription(new ElementIdentifier("VB.Form.Caption", LocationType.Design), 0).Targets);
            // A name absent from the CSV is NotIncluded, which is distinct from NotMapped.
            Assert.Equal(MapClassification.NotIncluded, dict.GetMapDescription(new ElementIdentifier("Other.X", LocationType.Logical), 0).Classification);

            Assert.Equal(MapClassification.NotMapped, MapClassificationUtils.GetClassificationFromTarget("<NotMap>"));
            Assert.Equal("Partial Mapped", MapClassificationUtils.EnumToName(MapClassification.PartialMapped));
            Assert.True(ClassificationsDictionary.IsIntrinsicLibrary("VBA.Strings.Left"));
            Assert.False(ClassificationsDictionary.IsIntrinsicLibrary("vbx.Foo"));

            // A row with too few columns must make the constructor throw; Assert.Throws needs the
            // exact type Exception, not a subclass.
            File.AppendAllText(csv, "Bad,Row\n");
            Assert.Throws<Exception>(() => new ClassificationsDictionary(csv));
        }

        [Fact]
        public void AssessmentReportDataIsFilledAndWritten()
        {
            var manager = new AssessmentManager();
            manager.Init();
            manager.SetVersion("10.1");
            manager.AddProject("Project1", "/src/Project1.vbp", "Exe");
            manager.AddLibraryToProject("VBA", "msvbvm60.dll", "Visual Basic For Applications", "6.0", true);
            manager.AddModule("Module1", "Module1.bas", "module", true, "/src/Project1.vbp", 0, 2, 10, 1);
            manager.AddVariable("subname", "DoWork");
            manager.NotifyMemberInfo("Module1", "SubDeclarationStatementVisitor", "/src/Project1.vbp");

            // Only the temp folder exists, so SaveXMLReport must create the Assessment subfolder
            // itself.
            string file = Path.Combine(TempDir(), "Assessment", "AssessmentReport.xml");
            manager.SaveXMLReport(file);
            var xml = new XmlDocument();
            xml.Load(file);
            Assert.Equal("10.1", xml.DocumentElement.GetAttribute("version"));
            Assert.Contains("DoWork", xml.OuterXml);
            Assert.Contains("Module1.bas", xml.OuterXml);
            Assert.Contains("msvbvm60.dll", xml.OuterXml);
            // An attribute that was never set reads as -1.
            Assert.Equal(-1, manager.GetIntAttribute("missing"));
        }

        [Fact]
        public void AssessmentVisitorsSkipAnUnknownProjectAndCountACallOnce()
        {
            var manager = new AssessmentManager();
            manager.Init();
            // Declarations with a library type while the current project is not in the report.
            AssessmentReport.Instance.CurrentProjectName = "/src/Unknown.vbp";
            new ComVariableDeclarationStatementVisitor { VariableName = "rs", VariableType = "ADODB.Recordset" }.Visit();
            new DynamicArrayDeclarationStatementVisitor { VariableName = "rs", VariableType = "ADODB.Recordset" }.Visit();
            new ArrayDeclarationStatementVisitor { VariableName = "rs", VariableType = "ADODB.Recordset" }.Visit();
            new FunctionDeclarationStatementVisitor { FunctionName = "Open", ReturnType = "ADODB.Recordset" }.Visit();
            new PropertyDeclarationStatementVisitor { PropertyName = "Data", PropertyType = "ADODB.Recordset" }.Visit();
            new VariableDeclarationStatementVisitor { VariableName = "rs", VariableType = "ADODB.Recordset" }.Visit();

            // A call to a function of Module1, made from Module2, with a form resource file listed between them.
            manager.AddProject("Project1", "/src/Project1.vbp", "Exe");
            manager.AddModule("Module1", "Module1.bas", "module", true, "/src/Project1.vbp", 0, 0, 1, 0);
            // The resource entry sits between the declaring module and the calling one.
            manager.AddModule("Form1.frx", "Form1.frx", "resource", true, "/src/Project1.vbp", 0, 0, 0, 0);
            manager.AddModule("Module2", "Module2.bas", "module", true, "/src/Project1.vbp", 0, 0, 1, 0);
            AssessmentReport.Instance.CurrentModuleName = "Module1";
            new FunctionDeclarationStatementVisitor { FunctionName = "Total", ReturnType = "Long" }.Visit();
            AssessmentReport.Instance.CurrentModuleName = "Module2";
            // The call is made outside any member.
            AssessmentReport.Instance.CurrentMemberName = null;
            // With an empty ModuleName, the callee is found by its name alone.
            new FunctionInvocationExpressionVisitor { FunctionName = "Total", ModuleName = "" }.Visit();

            var library = (LibraryData)AssessmentReport.Instance.Data.Projects["/src/Project1.vbp"].Libraries["Project1"];
            var called = (ReferencedMemberData)((LibraryMemberData)library.Members["Module1"]).Members["Total"];
            Assert.Equal(1, ((ReferenceData)called.References["Module2"]).CodeUses);

            // Only Module1 may appear, so neither the caller, the resource nor the earlier
            // declarations may add members.
            string[] keys = new string[library.Members.Count];
            library.Members.Keys.CopyTo(keys, 0);
            Assert.Equal(new[] { "Module1" }, keys);
        }

        [Fact]
        public void AnArrayTypeWithoutItsElementTypeAndAnIndexedGridNameAreHandled()
        {
            Assert.Throws<VBInvalidTypeException>(() => VBTypeParser.ParseType("Array"));
            Assert.Equal("TrueOleDBGrid80.Split.RecordSelectors", MappingFilter.Filter("TrueOleDBGrid80.TDBGrid.Splits(0)._SavedRecordSelectors"));
        }

        [Fact]
        public void UserSettingsAreLoadedChangedSavedAndReadBack()
        {
            string dir = TempDir();
            // These process-wide variables redirect both settings locations into the temp folder
            // and are not restored afterwards.
            Environment.SetEnvironmentVariable("ALLUSERSPROFILE", Path.Combine(dir, "all"));
            Environment.SetEnvironmentVariable("APPDATA", Path.Combine(dir, "user"));
            // The constructor is not public, hence nonPublic: true.
            var settings = (UserSettings)Activator.CreateInstance(typeof(UserSettings), true);
            Assert.Equal("en-US", settings.UiCulture);
            Assert.Equal("true", settings.TelemetriaActive);

            settings.UiCulture = "es-ES";
            settings.TelemetriaActive = "false";
            settings.WindowState = 1;
            Assert.True(settings.Save());

            // A second instance must read back what Save wrote, and GUIMode, never set, keeps
            // "normal".
            var again = (UserSettings)Activator.CreateInstance(typeof(UserSettings), true);
            Assert.Equal("es-ES", again.UiCulture);
            Assert.Equal("false", again.TelemetriaActive);
            Assert.Equal(1, again.WindowState);
            Assert.Equal("normal", again.GUIMode);
        }
    }
}
