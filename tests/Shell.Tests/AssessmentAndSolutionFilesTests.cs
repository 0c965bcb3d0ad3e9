using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Xml.Linq;
using Xunit;
using Zenletia.VBUMKernel.Enums;
using Zenletia.VBUMKernel.SolutionManagement;
using Zenletia.VBUMShell.Events;
using Zenletia.VBUMShell.Implementations;
using Zenletia.VBUMShell.SolutionManagement;

namespace Shell.Tests
{
    public class AssessmentAndSolutionFilesTests
    {
        [Fact]
        public void FullAssessmentWritesItsReports()
        {
            string src;
            // The helper also returns the source folder through src.
            var solution = UpgradeCommandTests.LoadTwoProjects(out src);
            var command = new UpgradeCommand();
            var exit = new ManualResetEvent(false);
            // The Exit feedback marks the end of the step; the wait below blocks on it.
            command.UpgradeFeedbackHandler += (s, e) => { if (e.Type == UpgradeFeedbackEventTypes.Exit) exit.Set(); };
            // As the assessment window runs it: InitAssessment, Execute(Assessment) (no licence
            // gate for this step), then the full pass on the same command.
            solution.InitAssessment(false);
            command.Execute(solution, UpgradeStep.Assessment);
            // The 60-second cap makes a stuck step fail rather than hang the run.
            Assert.True(exit.WaitOne(60000));
            // The full pass reuses the command after the assessment step has finished.
            var data = command.DoAssessmentFullProcessProject();

            Assert.True(data.HasValue);
            string dir = Path.Combine(solution.OutputPath, "Assessment");
            Assert.Equal(dir, data.Value.AssessmentPath);
            Assert.Contains("P1", File.ReadAllText(Path.Combine(dir, "AssessmentReport.xml")));
            Assert.True(File.Exists(Path.Combine(dir, "SolutionStructureReport.xml")));
            // The zip is named after the solution ("Sln") and placed in the output folder.
            Assert.Equal(Path.Combine(solution.OutputPath, "Sln_AssessmentFiles.zip"), data.Value.FullZipFilename);
        }
    
        [Fact]
        public void SolutionFilesAreGeneratedAfterTheUpgrade()
        {
            string src;
            // Both projects share Common.bas.
            var solution = UpgradeCommandTests.LoadTwoProjects(out src, "Module=Common; ../Common.bas\r\n");
            // The trailing separator matters because a later path is built by string concatenation
            // of OutputPath and the project's path.
            solution.OutputPath += Path.DirectorySeparatorChar;
            // The temp folders must exist before the support file is written into
            // PreProcessInfo/SolutionFiles.
            solution.CreateSolutionTmpDir();
            // A file the engine leaves for the solution-wide support project.
            string tmp = Path.Combine(solution.OutputPath, "PreProcessInfo", "SolutionFiles");
            File.WriteAllText(Path.Combine(tmp, "SupportModule.cs"), "class SupportModule { }");
            // The upgrade runs first, because the solution files are generated from its results.
            UpgradeCommandTests.UpgradeBehindGates(new UpgradeCommand(), solution);

            solution.GenerateSolutionProjectFile();
            solution.GenerateShareProjectFile();
            bool config = solution.GenerateConfigFile();
            Assert.True(solution.GenerateSlnFiles());

            string upgraded = Path.Combine(solution.OutputPath, "Upgraded");
            // The project file name is "SlnSupport" followed by the target language's extension.
            string support = File.ReadAllText(Path.Combine(upgraded, "SlnSupport", "SlnSupport" + solution.TargetLanguage));
            Assert.Contains("SupportModule.cs", support);
            string sln = File.ReadAllText(Directory.GetFiles(upgraded, "P1.sln", SearchOption.AllDirectories)[0]);
            Assert.Contains("SlnSupport", sln);
            // The Standard profile turns on neither SharedProjects nor any of the ADODB/RDO/DAO
            // features an App.config needs.
            Assert.False(config);
            Assert.False(File.Exists(Path.Combine(solution.OutputPath, "App.config")));
            // The shared Common.bas gives exactly one shared-files project. With SharedProjects
            // off, its project file is never written.
            var shared = solution.SharedFilesProjects.Single();
            Assert.False(File.Exists(solution.OutputPath + shared.OutputPath + shared.ProjectName));
        }

        [Fact]
        public void ASecondSameNamedProjectInAFolderGetsItsOwnSolutionFolder()
        {
            // A random folder per run keeps leftovers from earlier runs from colliding.
            string dir = Path.Combine(Path.GetTempPath(), "shelltests_" + Path.GetRandomFileName());
            var projects = new Dictionary<string, bool>();
            // Three projects in folder "grp": A, then two named B.
            foreach (string key in new[] { "A/A.csproj", "B1/B.csproj", "B2/B.csproj" })
            {
                string path = Path.Combine(dir, "grp", key);
                Directory.CreateDirectory(Path.GetDirectoryName(path));
                // Each project gets a fresh braced, upper-case GUID so the solution entries
                // differ.
                File.WriteAllText(path, "<Project><PropertyGroup><ProjectGuid>{" + Guid.NewGuid().ToString().ToUpper() + "}</ProjectGuid></PropertyGroup></Project>");
                projects.Add(Path.Combine("grp", key), false);
            }
            string sln = Path.Combine(dir, "All.sln");
            var generator = new GenerateSLN();
            generator.SetGeneralParameters(sln, projects, true, VisualStudioVersion.VS2022);

            // The second project named B in "grp" is placed in a solution folder called
            // "DuplicateName1".
            generator.GenerateSolutionFile(true, 1, true);

            Assert.Contains("\"DuplicateName1\"", File.ReadAllText(sln));
        }

        [Fact]
        public void HelperProjectsKeepTheirMainPropertyGroup()
        {
            string output = Path.Combine(Path.GetTempPath(), "shelltests_" + Path.GetRandomFileName());
            string project = Path.Combine(output, "UpgradeSupport", "Helpers", "Helpers.csproj");
            Directory.CreateDirectory(Path.GetDirectoryName(project));
            // As the step leaves it after a first run: the NoWarn set is in the main group.
            File.WriteAllText(project, "<Project Sdk=\"Microsoft.NET.Sdk\"><PropertyGroup><TargetFramework>net8.0-windows</TargetFramework><NoWarn>1701;1702;WFO1000</NoWarn></PropertyGroup></Project>");
            var solution = new VBUpgradeSolution { OutputPath = output };

            // Running the step again on an already modified project must leave exactly one
            // TargetFramework with its value unchanged.
            Assert.True(new HelpersProjectsModification("Helpers").Execute(solution));

            Assert.Equal("net8.0-windows", (string)XDocument.Load(project).Descendants("TargetFramework").Single());
        }
}
}
