using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Xunit;
using Zenletia.VBUMKernel.Enums;
using Zenletia.VBUMShell;
using Zenletia.VBUMShell.Events;
using Zenletia.VBUMShell.Implementations;
using Zenletia.VBUMShell.SolutionManagement;

namespace Shell.Tests
{
    public class UpgradeCommandTests
    {
        /// <summary>A folder with two small VB6 projects, loaded as an upgrade solution.</summary>
        internal static VBUpgradeSolution LoadTwoProjects(out string src, string extraLine = "")
        {
            src = Path.Combine(Path.GetTempPath(), "shelltests_" + Path.GetRandomFileName());
            Directory.CreateDirectory(Path.Combine(src, "P1"));
            Directory.CreateDirectory(Path.Combine(src, "P2"));
            // extraLine goes before Name= in both .vbp files, so a caller can add the same setting
            // to both projects.
            File.WriteAllText(Path.Combine(src, "P1", "P1.vbp"), "Type=Exe\r\nModule=Module1; Module1.bas\r\n" + extraLine + "Name=\"P1\"\r\nExeName32=\"P1.exe\"\r\n");
            File.WriteAllText(Path.Combine(src, "P1", "Module1.bas"), "Attribute VB_Name = \"Module1\"\r\nPublic Sub Main()\r\n    MsgBox \"one\"\r\nEnd Sub\r\n");
            File.WriteAllText(Path.Combine(src, "P2", "P2.vbp"), "Type=OleDll\r\nClass=Class1; Class1.cls\r\n" + extraLine + "Name=\"P2\"\r\nExeName32=\"P2.dll\"\r\n");
            File.WriteAllText(Path.Combine(src, "P2", "Class1.cls"), "VERSION 1.0 CLASS\r\nAttribute VB_Name = \"Class1\"\r\nPublic Function Two() As Integer\r\n    Two = 2\r\nEnd Function\r\n");
            File.WriteAllText(Path.Combine(src, "Common.bas"), "Attribute VB_Name = \"Common\"\r\n");
            var solution = new VBUpgradeSolution("Sln", src);
            solution.LoadManager(src);
            solution.OutputPath = Path.Combine(src, "UpgradeOutput");
            solution.IncludeAllProjects();
            return solution;
        }

        static List<UpgradeFeedbackEventArgs> Listen(UpgradeCommand command)
        {
            var events = new List<UpgradeFeedbackEventArgs>();
            // Adds are locked so that events raised from more than one thread cannot corrupt the
            // list.
            command.UpgradeFeedbackHandler += (s, e) => { lock (events) events.Add(e); };
            return events;
        }

        /// <summary>
        /// The licence gates stay in force (see LicenceTests): the run starts behind them, where
        /// ProcessProject hands each project to ExecuteInternal, and writes the status file
        /// ProcessProject writes after it.
        /// </summary>
        internal static void UpgradeBehindGates(UpgradeCommand command, VBUpgradeSolution solution)
        {
            // These private members are reached by reflection, so renaming upgradeSolution, step
            // or ExecuteInternal breaks this helper at run time, not at compile time.
            var flags = BindingFlags.NonPublic | BindingFlags.Instance;
            typeof(UpgradeCommand).GetField("upgradeSolution", flags).SetValue(command, solution);
            typeof(UpgradeCommand).GetField("step", flags).SetValue(command, UpgradeStep.MigrateCode);
            foreach (var project in solution.Projects)
            {
                // ExecuteInternal gets the project and null, and it must return true for every
                // project.
                Assert.True((bool)typeof(UpgradeCommand).GetMethod("ExecuteInternal", flags).Invoke(command, new object[] { project, null }));
                // The status file path is the solution output path joined with the project output
                // path, then the .vbp name without extension, then the target language.
                new StatusFile(StatusFile.phase.upgrade, project, solution.WarningManager.GetWarningsOfProject(project.Path),
                    Path.Combine(solution.OutputPath, project.OutputPath) + Path.GetFileNameWithoutExtension(project.Path) + solution.TargetLanguage,
                    false, solution.VsVersion.ToVersionStandard(), solution.GenerateCS ? TargetLanguage.CSharp : TargetLanguage.VisualBasic);
            }
        }

        [Fact]
        public void UpgradeRunsEachProjectThroughTheEngine()
        {
            string src;
            var solution = LoadTwoProjects(out src);
            var command = new UpgradeCommand();
            var events = Listen(command);
            UpgradeBehindGates(command, solution);
            typeof(UpgradeCommand).GetMethod("GenerateGeneralStatusFile", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(command, null);
            solution.GenerateMainSlnFile(-1, "Sln");

            Assert.Contains(events, e => e.Type == UpgradeFeedbackEventTypes.Output && e.Message.Contains("Module1.bas"));
            Assert.Contains(events, e => e.Type == UpgradeFeedbackEventTypes.Output && e.Message.Contains("Class1.cls"));
            string upgraded = Path.Combine(solution.OutputPath, "Upgraded");
            Assert.True(File.Exists(Path.Combine(upgraded, "VBUC.migrationstatus")));
            Assert.True(File.Exists(Path.Combine(upgraded, "Sln.sln")));
        }
    }
}
