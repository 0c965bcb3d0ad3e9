using System.Collections;
using System.Drawing;
using System.IO;
using System.Resources;
using System.Windows.Forms;
using Xunit;
using Zenletia.VisualBasic.UpgradeExtensions;

namespace Shell.Tests
{
    public class ResUtilTests
    {
        /// <summary>
        /// Each call makes a fresh random folder under the temp path, so tests never see each
        /// other's files.
        /// </summary>
        static string NewDir()
        {
            string dir = Path.Combine(Path.GetTempPath(), "shelltests_" + Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            return dir;
        }

        [Fact]
        public void FormStringsAndImageAreWrittenToResx()
        {
            string dir = NewDir();
            string gif = Path.Combine(dir, "pic.gif");
            using (var bmp = new Bitmap(4, 3))
                bmp.Save(gif, System.Drawing.Imaging.ImageFormat.Gif);
            string resx = Path.Combine(dir, "Form1.resx");

            var util = new ResUtil();
            util.Init(resx);
            util.AddStringRes("Label1.Text", "Hello");
            util.AddMetafile("Picture1.Image", gif);
            util.Close("4.0.0.0");

            // Entries are copied out so the reader can be disposed before the assertions run.
            var values = new Hashtable();
            using (var reader = new ResXResourceReader(resx))
                foreach (DictionaryEntry e in reader)
                    values[e.Key] = e.Value;
            Assert.Equal("Hello", values["Label1.Text"]);
            Assert.Equal(new Size(4, 3), ((Image)values["Picture1.Image"]).Size);
            Assert.Contains("Version=4.0.0.0", File.ReadAllText(resx));
        }

        [Fact]
        public void UpgradeReportIsGeneratedFromMigrationLog()
        {
            string dir = NewDir();
            File.WriteAllText(Path.Combine(dir, "Project1.log"),
                "<UpgradeLog><Settings><Setting Name=\"ProjectName\" Value=\"Project1\"/></Settings>" +
                "<File OldPath=\"Form1.frm\" NewPath=\"Form1.vb\" FileType=\"Form\" Upgraded=\"True\">" +
                "<Section Name=\"Label1\"><Issue Type=\"Runtime\" Number=\"2065\" Qty=\"1\" ObjectType=\"Label\" ObjectName=\"Label1\" PME=\"Caption\">Property Caption was upgraded.</Issue></Section>" +
                "</File></UpgradeLog>");
            // The project has an Include element with nothing in it, and the report's file name
            // must appear in the project file after the report is generated.
            File.WriteAllText(Path.Combine(dir, "Project1.vbproj"), "<VisualStudioProject>\r\n<Files>\r\n<Include>\r\n</Include>\r\n</Files>\r\n</VisualStudioProject>\r\n");

            new ResUtil().GenerateReport(dir, "Project1.log", "Project1.vbproj");

            string html = File.ReadAllText(Path.Combine(dir, "Project1_UpgradeReport.htm"));
            Assert.Contains("Form1.frm", html);
            Assert.Contains("Property Caption was upgraded.", html);
            Assert.True(File.Exists(Path.Combine(dir, "_UpgradeReport_Files", "UpgradeReport_Plus.gif")));
            Assert.True(File.Exists(Path.Combine(dir, "_UpgradeReport_Files", "UpgradeReport.css")));
            Assert.Contains("Project1_UpgradeReport.htm", File.ReadAllText(Path.Combine(dir, "Project1.vbproj")));
        }

        [Fact]
        public void CSharpProjectResourcesGetTheCSharpGenerator()
        {
            string dir = NewDir();
            string proj = Path.Combine(dir, "P.csproj");
            using (var resx = new ResXResourceWriter(Path.Combine(dir, "MyResources_P.resx")))
                resx.AddResource("S1", "One");
            File.WriteAllText(proj, "<?xml version=\"1.0\" encoding=\"utf-8\"?>\r\n<Project xmlns=\"http://schemas.microsoft.com/developer/msbuild/2003\">" +
                "<ItemGroup><EmbeddedResource Include=\"MyResources_P.resx\" /></ItemGroup></Project>");
            var util = new ResUtil();
            // TargetLanguage is set before UpgradeIsComplete, and the resx listed as an
            // EmbeddedResource must then get the C# ResXFileCodeGenerator.
            util.TargetLanguage = "CS";
            util.UpgradeIsComplete(proj, proj, false, "10.0");
            Assert.Contains("<Generator>ResXFileCodeGenerator</Generator>", File.ReadAllText(proj));
        }

        [Fact]
        public void SolutionProjectWithoutPreProcessPathIsFound()
        {
            string dir = NewDir();
            string sln = Path.Combine(dir, "Sln.VBUCsln");
            File.WriteAllText(sln, "<VBUpgradeSolution OutputPath=\"Out\" SupportPath=\"Support\">" +
                "<VBUpgradeProject Path=\"P1" + Path.DirectorySeparatorChar + "P1.vbp\" OutputPath=\"P1\" /></VBUpgradeSolution>");
            // The solution has no PreProcessPath attribute, and outPath ends in a separator under
            // Out/Other rather than Out/P1. Init must still find the project from its .vbp path.
            string outPath = Path.Combine(dir, "Out", "Other") + Path.DirectorySeparatorChar;
            Assert.True(new ResUtil().XmlSolution_Init(sln, Path.Combine(dir, "P1", "P1.vbp"), "P1", outPath));
        }
    }
}
