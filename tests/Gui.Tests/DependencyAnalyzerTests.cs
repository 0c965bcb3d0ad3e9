using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using DependencyAlanysis;
using Zenletia.VBUMKernel;
using Zenletia.VBUMKernel.Interfaces;
using Zenletia.VBUMKernel.SolutionManagement;
using Zenletia.VBUMKernel.Types;

namespace Gui.Tests
{
    public class DependencyAnalyzerTests : IDisposable
    {
        readonly string root = Path.Combine(Path.GetTempPath(), "gui-tests-" + Guid.NewGuid().ToString("N"));

        /// <summary>Main (exe) references Lib and OLE Automation; Orphan is referenced by nobody.</summary>
        VBSolution LoadThreeProjects()
        {
            Write("Main/Main.vbp", "Type=Exe",
                @"Reference=*\G{00020430-0000-0000-C000-000000000046}#2.0#0#C:\Windows\System32\stdole2.tlb#OLE Automation",
                @"Reference=*\A..\Lib\Lib.vbp", "Module=Module1; Module1.bas", "Name=\"Main\"", "ExeName32=\"Main.exe\"");
            Write("Main/Module1.bas", "Attribute VB_Name = \"Module1\"", "Public Sub Main()", "    MsgBox \"main\"", "End Sub");
            foreach (string name in new[] { "Lib", "Orphan" })
            {
                Write(name + "/" + name + ".vbp", "Type=OleDll", "Class=Class1; Class1.cls", "Name=\"" + name + "\"", "ExeName32=\"" + name + ".dll\"");
                Write(name + "/Class1.cls", "VERSION 1.0 CLASS", "Attribute VB_Name = \"Class1\"", "Public Function Two() As Integer", "    Two = 2", "End Function");
            }
            string output = Path.Combine(root, "Output");
            Directory.CreateDirectory(output);
            var solution = new VBSolution("Sol", output, root + Path.DirectorySeparatorChar);
            solution.LoadManager(root + Path.DirectorySeparatorChar);
            return solution;
        }

        void Write(string relative, params string[] lines)
        {
            string path = Path.Combine(root, relative);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllText(path, string.Join("\r\n", lines) + "\r\n");
        }

        static T Field<T>(object form, string name)
        {
            return (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        public void Dispose()
        {
            if (VBSolution.notify != null) VBSolution.notify.Dispose();
            VBSolution.notify = null;
            try { Directory.Delete(root, true); } catch (IOException) { }
        }

        [Fact]
        public void PluginFromPluginsFolderAnalyzesReachabilityWritesGraphCsvsAndFiltersTheSolution()
        {
            IPlugin plugin = Global.Plugins.AvailablePlugins.Cast<AvailablePlugin>().Select(p => p.Instance)
                .Single(p => p.GetType().FullName == "ZenleTia.VBCompanion.DependencyAnalyzerPlugin");
            Assert.Equal("Dependency Analyzer", plugin.Name);
            Assert.IsAssignableFrom<IVisualPlugin>(plugin);

            VBSolution solution = LoadThreeProjects();
            string main = solution.Projects.Single(p => p.Name == "Main").Path;
            string lib = solution.Projects.Single(p => p.Name == "Lib").Path;
            string orphan = solution.Projects.Single(p => p.Name == "Orphan").Path;
            using (var form = new AnalyzerForm(solution))
            {
                form.Show();
                ListBox entryPoints = Field<ListBox>(form, "entryPoints");
                Assert.Equal(new[] { lib, main, orphan }, entryPoints.Items.Cast<string>());
                entryPoints.SetSelected(entryPoints.Items.IndexOf(main), true);
                Field<Button>(form, "analizeButton").PerformClick();

                string report = File.ReadAllText(Path.Combine(solution.OutputPath, "DependencyAnalysis.txt"));
                // Main (4 effective lines) + Lib (5); the component counts 0.
                Assert.Contains("Reachable from " + main + " (9)", report);
                Assert.Contains("\t" + lib + " (", report);
                Assert.Contains("{OLE Automation", report);
                Assert.DoesNotContain(orphan, report);
                Assert.Equal(report.Replace("\r", "").Trim(), Field<RichTextBox>(form, "analyzerResultsTextBox").Text.Replace("\r", "").Trim());
                Assert.Contains(orphan, File.ReadAllText(Path.Combine(solution.OutputPath, "GraphVertices.csv")));
                string edges = File.ReadAllText(Path.Combine(solution.OutputPath, "GraphEdges.csv"));
                Assert.Contains(main, edges);
                Assert.Contains(lib, edges);

                // The filtered run removes what no selected entry point reaches.
                Field<Button>(form, "filterSolution").PerformClick();
                Assert.Equal(new[] { lib, main }, solution.Projects.Select(p => p.Path).OrderBy(p => p));
                form.Close();
            }
        }

        [Fact]
        public void AnalysisWritesIntoTheFolderTypedInTheOutputBox()
        {
            VBSolution solution = LoadThreeProjects();
            string typed = Path.Combine(root, "Typed");
            Directory.CreateDirectory(typed);
            using (var form = new AnalyzerForm(solution))
            {
                form.Show();
                Field<TextBox>(form, "outFileName").Text = typed;
                Field<Button>(form, "analizeButton").PerformClick();
                Assert.True(File.Exists(Path.Combine(typed, "DependencyAnalysis.txt")));
                Assert.True(File.Exists(Path.Combine(typed, "GraphEdges.csv")));
                Assert.False(File.Exists(Path.Combine(solution.OutputPath, "DependencyAnalysis.txt")));
                form.Close();
            }
        }

        [Fact]
        public void ShowTablesBeforeAnyAnalysisReportsTheMissingTable()
        {
            using (var form = new AnalyzerForm(LoadThreeProjects()))
            using (var timer = new Timer { Interval = 200 })
            {
                form.Show();
                int closed = 0;
                // Closes the message box the click shows (Process.Start throws here: no program opens the missing table).
                timer.Tick += (s, e) => { foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f != form).ToList()) { f.Close(); closed++; } if (closed > 0) timer.Stop(); };
                timer.Start();
                Field<Button>(form, "showTablesButton").PerformClick();
                Assert.True(closed > 0);
                form.Close();
            }
        }
    }
}
