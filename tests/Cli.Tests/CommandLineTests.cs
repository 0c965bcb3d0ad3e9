using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Threading;
using Xunit;
using Zenletia.StringResources;
using Zenletia.UpgradeOptions;
using Zenletia.VBUMKernel.Enums;
using Zenletia.VBUMKernel.SolutionManagement;
using Zenletia.VBUMShell.Events;
using Zenletia.VBUMShell.Implementations;
using Zenletia.VBUMShell.SolutionManagement;

namespace Cli.Tests
{
    public class CommandLineTests
    {
        /// <summary>
        /// Every field and method reached by reflection below is a private instance member.
        /// </summary>
        const BindingFlags Flags = BindingFlags.NonPublic | BindingFlags.Instance;

        /// <summary>ProcessCommand, then waits for the upgrade thread it started.</summary>
        static UpgradeCommand ProcessCommand(Prompt p)
        {
            // ProcessCommand starts the upgrade on workerThread and returns. Joining it makes the
            // asserts see the finished run; a null thread means nothing was started. The 60 s
            // limit fails the test rather than hanging it.
            return p.Capture(() =>
            {
                p.Call("ProcessCommand");
                var command = p.Field<UpgradeCommand>("converter");
                var worker = (Thread)typeof(UpgradeCommand).GetField("workerThread", Flags).GetValue(command);
                if (worker != null) Assert.True(worker.Join(60000));
                return command;
            });
        }

        [Fact]
        public void WithoutALicenceVbucCmdPrintsTheRefusalAndExits()
        {
            // The real vbucCmd executable runs under mono, found through its loaded assembly. The
            // quotes keep paths with spaces as single arguments.
            string exe = Assembly.Load("vbucCmd").Location;
            var info = new ProcessStartInfo("mono", "\"" + exe + "\" \"" + Prompt.TwoProjects() + "\" Sln")
            { UseShellExecute = false, RedirectStandardOutput = true };
            using (var process = Process.Start(info))
            {
                // All output is read before WaitForExit, so a full redirected pipe cannot stall
                // the child process.
                string output = process.StandardOutput.ReadToEnd();
                Assert.True(process.WaitForExit(60000));
                // Exact equality: the two refusal lines, each ending in "\n", and nothing else may
                // be printed.
                Assert.Equal(CmdLineStrings.NoLicenseFileWasFound + "\n" + CmdLineStrings.PleaseContactSupportZenletiaComToObtainAValidLicense + "\n", output);
            }
        }

        [Fact]
        public void HelpAndEachOptionErrorPrintTheHelp()
        {
            var help = new Prompt();
            Assert.False(help.Parse("/?"));
            Assert.Contains(string.Format(Default.CmdDisplay1, "VbucCmd"), help.Output.ToString());
            Assert.Contains(string.Format(Default.CmdDisplay17, "/phase"), help.Output.ToString());

            string src = Prompt.TwoProjects();
            // Each case pairs the arguments added after a valid source and solution name with the
            // message expected for them.
            var cases = new[]
            {
                new[] { "/bogus", Default.ErrorParsingOption + " (arg. \"/bogus\" not valid." },
                new[] { "/out o1 /out o2", string.Format(Default.OptionTwice, "/out") },
                new[] { "/target java", string.Format(Default.CmdLineException, "/target") },
                new[] { "/target cs", Default.LicenseVBOnly },
                new[] { "/vsversion 2015", string.Format(Default.ParamOnlyAccepts, "/vsversion", "\"2017\", \"2019\" and \"2022\"") },
                new[] { "/netframework 3.5", string.Format(Default.ParamOnlyAccepts, "/netframework", "\"4.7\", \"4.7.2\", \"4.8\", \"net6\", \"net8\" and \"net9\"") },
                new[] { "/vsversion 2017 /netframework 4.8", string.Format(Default.FrameworkIncompatibleOptions, "2017", "4.8") },
                new[] { "/vsversion 2019 /netframework net8", string.Format(Default.FrameworkIncompatibleOptions, "2019", ".NET 8") },
                new[] { "/vsversion 2022 /netframework net6 /binaryhelpers", Default.NewDotNETIncompatibleOptions },
                new[] { "/vsversion 2022 /netframework 4.7 /nugetshelpers", Default.NugetsIncompatibleOptions },
            };
            foreach (var c in cases)
            {
                var p = new Prompt();
                // Splitting on spaces relies on the source path holding none. The case text is the
                // assert message, so a failure names the case.
                Assert.False(p.Parse((src + " Sln " + c[0]).Split(' ')), c[0]);
                // Each failed parse prints its message, a blank line, then the full usage.
                Assert.Contains(c[1] + Environment.NewLine + "\n" + Environment.NewLine + Default.Usage, p.Output.ToString());
            }
        }

        [Fact]
        public void NewSolutionIsSavedAsVBCSlnAndLoadsAgain()
        {
            string src = Prompt.TwoProjects();
            var create = new Prompt();
            Assert.True(create.ParseAndCreate(src, "Sln", "/phase", "solution"));
            // The new solution is saved in the source folder as <name>.VBCSln.
            string file = Path.Combine(src, "Sln.VBCSln");
            Assert.Contains(string.Format(Default.SolutionSavedAs, file), create.Output.ToString());

            var load = new Prompt();
            // An option given when the saved file is loaded is applied to the loaded solution.
            Assert.True(load.ParseAndCreate(file, "/vsversion", "2019"));
            var solution = load.Field<VBUpgradeSolution>("gVBUpgradeSolution");
            Assert.Equal("Sln", solution.Name);
            Assert.Equal(2, solution.Projects.Count);
            Assert.Equal(VisualStudioVersion.VisualStudio2019, solution.VsVersion);
            // OutputPath may end with a separator, so it is trimmed before comparing.
            Assert.Equal(Path.Combine(src, "UpgradeOutput"), solution.OutputPath.TrimEnd(Path.DirectorySeparatorChar));
        }

        [Fact]
        public void AssessmentPhaseWritesTheAssessmentReports()
        {
            string src = Prompt.TwoProjects();
            var p = new Prompt();
            Assert.True(p.ParseAndCreate(src, "Sln", "/phase", "assessment"));
            // Assessment passes CanStartMigration and ProcessProject's licence gate; Execute runs the full
            // assessment on its thread when vbucCmd is the entry assembly (here the test runner is).
            string cwd = Directory.GetCurrentDirectory(), here = Directory.CreateDirectory(Path.Combine(src, "cwd")).FullName;
            // Assessment runs with an empty folder as current directory, so the check below proves
            // it writes nothing relative to it. The current directory is process-wide, so finally
            // restores it.
            Directory.SetCurrentDirectory(here);
            try
            {
                var command = ProcessCommand(p);
                p.Capture(() => typeof(UpgradeCommand).GetMethod("AssessmentFull", Flags).Invoke(command, null));
            }
            finally { Directory.SetCurrentDirectory(cwd); }
            Assert.Empty(Directory.GetFileSystemEntries(here));

            string output = p.Output.ToString(), dir = Path.Combine(src, "UpgradeOutput", "Assessment");
            Assert.Contains(CmdLineStrings.ENDOFASSESSMENT, output);
            Assert.True(File.Exists(Path.Combine(dir, "VBProjects.xml")));
            Assert.True(File.Exists(Path.Combine(dir, "AssessmentReport.xml")));
            Assert.True(File.Exists(Path.Combine(dir, "SolutionStructureReport.xml")));
        }

        [Fact]
        public void UpgradeIsRefusedWithoutALicenceAndTheStepsAfterAnUpgradeWriteTheProjects()
        {
            string src = Prompt.TwoProjects();
            // The Standard option with shared projects and global interfaces; no /out.
            string option = Path.Combine(src, "Shared.option");
            // The two features go in just before the closing tag of the Standard option.
            File.WriteAllText(option, File.ReadAllText(Path.Combine(UpgradeOptionsManager.ProductOptionsFolder, "Standard.option"))
                .Replace("</UpgradeOption>", "<Feature ID=\"SharedProjects\" /><Feature ID=\"CodeConversion/GlobalInterfaces/GlobalInterfacesOn\" /></UpgradeOption>"));
            var p = new Prompt();
            Assert.True(p.ParseAndCreate(src, "Sln", "/phase", "upgrade", "/upgradeoption", option, "/vsversion", "2022", "/netframework", "net8"));
            var command = ProcessCommand(p);
            var solution = p.Field<VBUpgradeSolution>("gVBUpgradeSolution");
            string upgraded = Path.Combine(src, "UpgradeOutput", "Upgraded");
            // With no licence the upgrade is refused, so the engine writes no project file.
            Assert.False(File.Exists(Path.Combine(upgraded, "P1", "P1" + solution.TargetLanguage)));

            // Behind the gates: what ProcessProject does for each project after LicenseValid (the
            // engine, then the status file), then the feedback handler at the end of the upgrade.
            // Files of the solution-wide support code and of the global interfaces, and each project's
            // copy of the shared module, where the engine leaves them.
            File.WriteAllText(Path.Combine(solution.CreateSolutionTmpDir(), "Support.bas"), "Attribute VB_Name = \"Support\"\r\n");
            File.WriteAllText(Path.Combine(solution.CreateGlobalInterfacesTmpDir(), "I.pv"), "");
            string shared = Path.Combine(upgraded, Path.GetFileNameWithoutExtension(solution.SharedFilesProjects.Single().ProjectName), "Common.cs");
            Directory.CreateDirectory(Path.GetDirectoryName(shared));
            File.WriteAllLines(shared + ".P1", new[] { "class Common {", "int a = 1;", "}" });
            File.WriteAllLines(shared + ".P2", new[] { "class Common {", "int a = 2;", "}" });
            foreach (var project in solution.Projects)
            {
                // ExecuteInternal is called directly for each project, with null as its second
                // argument, and must report success.
                Assert.True(p.Capture(() => (bool)typeof(UpgradeCommand).GetMethod("ExecuteInternal", Flags).Invoke(command, new object[] { project, null })));
                new StatusFile(StatusFile.phase.upgrade, project, solution.WarningManager.GetWarningsOfProject(project.Path),
                    Path.Combine(solution.OutputPath, project.OutputPath) + Path.GetFileNameWithoutExtension(project.Path) + solution.TargetLanguage,
                    false, solution.VsVersion.ToVersionStandard(), solution.GenerateCS ? TargetLanguage.CSharp : TargetLanguage.VisualBasic);
            }
            // An Exit event for the Upgrade step sends the handler down its end-of-upgrade path.
            p.Call("converter_UpgradeFeedbackHandler", command, new UpgradeFeedbackEventArgs("", VBUCLoggingLevel.Information, "", UpgradeFeedbackEventTypes.Exit, 0, UpgradeStep.Upgrade));
            // What UpgradeByProject does after the handler.
            solution.GenerateMainSlnFile(-1, solution.Name);
            solution.ExecutePostMigrationSteps();

            string output = p.Output.ToString();
            Assert.Contains(Default.GeneratingSLN, output);
            Assert.True(File.Exists(Path.Combine(upgraded, "P1", "P1.sln")));
            Assert.Contains("SlnSupport", File.ReadAllText(Path.Combine(upgraded, "P2", "P2.sln")));
            Assert.True(File.Exists(Path.Combine(upgraded, "SlnSupport", "SlnSupport" + solution.TargetLanguage)));
            Assert.True(File.Exists(Path.Combine(solution.OutputPath, "App.config")));
            Assert.Contains("#if P1", File.ReadAllLines(shared));
            Assert.Single(Directory.GetFiles(src, "Factory.cs", SearchOption.AllDirectories), f => f.StartsWith(upgraded));
            foreach (string sln in Directory.GetFiles(upgraded, "*.sln", SearchOption.AllDirectories))
                foreach (Match m in Regex.Matches(File.ReadAllText(sln), "\"([^\"]*proj)\""))
                    Assert.True(File.Exists(Path.Combine(Path.GetDirectoryName(sln), m.Groups[1].Value)), sln + ": " + m.Groups[1].Value);
            // ProjectFiles_Updater (for .NET 8) turned the engine's project file into an SDK-style one.
            Assert.Contains("Sdk=", File.ReadAllText(Path.Combine(upgraded, "P1", "P1" + solution.TargetLanguage)));
        }

        [Fact]
        public void AProjectTheEngineFailsOnGivesTheEnginesMessage()
        {
            // Each run gets its own source folder, so no earlier solution file is picked up.
            string src = Path.Combine(Path.GetTempPath(), "clitests_" + Path.GetRandomFileName());
            Directory.CreateDirectory(src);
            // The module line names a file that does not exist, so the engine fails reading it.
            File.WriteAllText(Path.Combine(src, "P3.vbp"), "Type=Exe\r\nModule=Gone; Gone.bas\r\nName=\"P3\"\r\n");
            var p = new Prompt();
            Assert.True(p.ParseAndCreate(src, "Sln", "/phase", "upgrade"));
            var command = ProcessCommand(p);
            var solution = p.Field<VBUpgradeSolution>("gVBUpgradeSolution");

            Assert.False(p.Capture(() => (bool)typeof(UpgradeCommand).GetMethod("ExecuteInternal", Flags).Invoke(command, new object[] { solution.Projects[0], null })));
            Assert.Contains(VBUMShell.E_VBU_ERROR_READING_FILE, p.Output.ToString());
            // The failure is recorded exactly once in the solution's error list.
            Assert.Single(solution.ErrorManager.Errors);
        }

        [Fact]
        public void PreprocessPhaseStopsAndFullPhaseChainsTheUpgrade()
        {
            foreach (string phase in new[] { "preprocess", "full" })
            {
                var p = new Prompt();
                Assert.True(p.ParseAndCreate(Prompt.TwoProjects(), "Sln", "/phase", phase));
                var command = ProcessCommand(p);
                // The refused preprocess ends with Exit; for "full" the handler then starts the upgrade.
                Assert.Equal(phase == "full" ? UpgradeStep.Upgrade : UpgradeStep.Preprocess, typeof(UpgradeCommand).GetField("step", Flags).GetValue(command));
                // The zero elapsed-time line appears only in the preprocess run; the full run goes
                // on to the upgrade.
                Assert.Equal(phase == "preprocess", p.Output.ToString().Contains(string.Format(Default.TotalElapsed, "00:00:00")));
                Assert.Contains(Default.UpgradeEnded, p.Output.ToString());
            }
        }

        [Fact]
        public void NugetsHelpersAloneTakeVisualStudio2019AndItsFramework()
        {
            var p = new Prompt();
            // On failure the assert shows the printed output.
            Assert.True(p.ParseAndCreate(Prompt.TwoProjects(), "Sln", "/nugetshelpers"), p.Output.ToString());
            Assert.Contains(Default.NugetsSelectedButNoVSSpecified, p.Output.ToString());
            var solution = p.Field<VBUpgradeSolution>("gVBUpgradeSolution");
            Assert.Equal(VisualStudioVersion.VisualStudio2019, solution.VsVersion);
            // Without /vsversion, /nugetshelpers takes VS 2019 and .NET Framework 4.8.
            Assert.Equal(DotNETFrameworkVersion.Net4_8, solution.NETFrameworkVersion);
            Assert.Equal(HelpersIntegrationMode.NugetsHelpers, solution.HelpersIntegrationMode);
        }
    }
}
