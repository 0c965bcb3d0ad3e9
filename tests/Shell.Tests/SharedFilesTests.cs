using System.IO;
using System.Linq;
using Xunit;
using Zenletia.VBUMShell.SolutionManagement;

namespace Shell.Tests
{
    public class SharedFilesTests
    {
        [Fact]
        public void CopiesOfASharedFileAreMergedPerProject()
        {
            string src = Path.Combine(Path.GetTempPath(), "shelltests_" + Path.GetRandomFileName());
            foreach (string p in new[] { "P1", "P2" })
            {
                Directory.CreateDirectory(Path.Combine(src, p));
                // Both projects list the same ../Common.bas, which makes it a shared file. That is
                // why SharedFilesProjects and SharedFiles each hold exactly one entry; Single
                // throws otherwise.
                File.WriteAllText(Path.Combine(src, p, p + ".vbp"), "Type=Exe\r\nModule=Common; ../Common.bas\r\nName=\"" + p + "\"\r\n");
            }
            File.WriteAllText(Path.Combine(src, "Common.bas"), "Attribute VB_Name = \"Common\"\r\nPublic Sub A()\r\nEnd Sub\r\n");
            var solution = new VBUpgradeSolution("Sln", src);
            solution.LoadManager(src);
            solution.OutputPath = Path.Combine(src, "UpgradeOutput") + Path.DirectorySeparatorChar;
            var shared = solution.SharedFilesProjects.Single();
            string dir = solution.OutputPath + shared.OutputPath;
            string merged = Path.Combine(dir, Path.GetDirectoryName(shared.SharedFiles.Single().FileName), Path.GetFileNameWithoutExtension(shared.SharedFiles.Single().FileName) + ".cs");
            Directory.CreateDirectory(Path.GetDirectoryName(merged));
            // The per-project copies are the merged path plus ".P1" and ".P2". They differ in one
            // line, so the merge has to emit "#if P1" and "#elif P2" branches.
            File.WriteAllLines(merged + ".P1", new[] { "class Common {", "int a = 1;", "}" });
            File.WriteAllLines(merged + ".P2", new[] { "class Common {", "int a = 2;", "}" });

            solution.GenerateCS = true;
            solution.MergeSharedFiles();

            string[] lines = File.ReadAllLines(merged);
            Assert.Contains("#if P1", lines);
            Assert.Contains("#elif P2", lines);
            // After merging, the per-project copies are gone.
            Assert.False(File.Exists(merged + ".P1"));
        }
    }
}
