using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Reflection;
using com.pridalin.freedom.common.migration.framework;
using com.pridalin.freedom.common.migration.framework.system;
using com.pridalin.freedom.util.argumentshelper;
using Xunit;
using ZenleTia.Asp2Net;
using Zenletia.StringResources;

namespace Asp.Tests
{
    public class AspUpgradeTests
    {
        static string TempDir()
        {
            string dir = Path.Combine(Path.GetTempPath(), "vbuc-asp-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        /// <summary>Runs AspMain as the shell does (SetOut, SetError, AspMain) and gives what it printed.</summary>
        static string[] Run(params string[] args)
        {
            TextWriter oldOut = Console.Out, oldErr = Console.Error;
            StringWriter stdout = new StringWriter(), stderr = new StringWriter();
            try
            {
                CommandLineMain main = new CommandLineMain();
                main.SetOut(stdout);
                main.SetError(stderr);
                main.AspMain(args);
            }
            finally
            {
                Console.SetOut(oldOut);
                Console.SetError(oldErr);
            }
            return new[] { stdout.ToString(), stderr.ToString() };
        }

        /// <summary>Migrates the site into the "out" folder beside it through the pipeline (see ASiteWithSubfoldersIsMigratedThroughThePipeline); gives the output folder.</summary>
        static string Migrate(string site)
        {
            string outDir = Path.Combine(Path.GetDirectoryName(site), "out");
            BindingFlags any = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Static | BindingFlags.Instance;
            AppArgManager argManager = new AppArgManager();
            argManager.addArguments((AppArgument[])typeof(CommandLineMain).GetField("ARGUMENTS", any).GetValue(null));
            argManager.processArgs(new[] { "/out", outDir, "/forceoverwrite", "/projectname", "Site" }, false, true);
            string[] args = (string[])typeof(CommandLineMain).GetMethod("GetMigrationParameters", any).Invoke(null, new object[] { argManager, site });
            MigrationManager manager = new MigrationManager();
            var system = (com.pridalin.xml.XMLElement)typeof(MigrationManager).GetMethod("loadConfiguration", any).Invoke(manager, new object[] { args });
            DefMSystem mSystem = new DefMSystem();
            mSystem.init(system);
            typeof(MigrationManager).GetField("mSystem", any).SetValue(manager, mSystem);
            typeof(MigrationManager).GetField("execution", any).SetValue(manager, system.getChildByNameRequired("execution"));
            manager.doMigration(args);
            Directory.Delete(Array.Find(args, a => a.StartsWith("-workdir=")).Substring(9), true);
            return outDir;
        }

        [Fact]
        public void AMissingSourceFolderIsRefusedAndWithoutALicenceTheMigrationIsRefused()
        {
            string dir = TempDir();
            string[] missing = Run(Path.Combine(dir, "nosuchsite"), "/Out", Path.Combine(dir, "out"));
            Assert.Contains(Asp2NetStrings.IDS_CMDLINE_INVALID_SOURCE_ERROR, missing[0]);
            Assert.False(Directory.Exists(Path.Combine(dir, "out")));

            string site = Directory.CreateDirectory(Path.Combine(dir, "site")).FullName;
            File.WriteAllText(Path.Combine(site, "default.asp"), "<html><body><%= Now %></body></html>");
            string[] refused = Run(site, "/Out", Path.Combine(dir, "out"), "/ForceOverwrite", "/NoLogo", "/ProjectName", "Site");
            Assert.Equal(CoreIds.IDS_LICENSE_NOT_PRESENT, refused[1].Trim());
            Assert.False(File.Exists(Path.Combine(dir, "Out", "default.aspx")));
        }

        /// <summary>
        /// CommandLineMain's engine arguments, then what MigrationManager.setupMigration does after its
        /// licence check (loadConfiguration, DefMSystem.init, the execution element), then doMigration.
        /// </summary>
        [Fact]
        public void ASiteWithSubfoldersIsMigratedThroughThePipeline()
        {
            string dir = TempDir(), site = Directory.CreateDirectory(Path.Combine(dir, "site")).FullName, outDir = Path.Combine(dir, "out");
            File.WriteAllText(Path.Combine(site, "default.asp"), "<%@ Language=VBScript %>\r\n<!--#include file=\"inc/util.asp\"-->\r\n<html><body>\r\n<%\r\nDim msg\r\nmsg = Greet(\"World\")\r\n%>\r\n<p><%= msg %></p><a href=\"admin/report.asp\">Report</a>\r\n</body></html>\r\n");
            Directory.CreateDirectory(Path.Combine(site, "admin"));
            File.WriteAllText(Path.Combine(site, "admin", "report.asp"), "<%@ Language=VBScript %>\r\n<!--#include file=\"../inc/util.asp\"-->\r\n<p><%= Greet(\"Admin\") %></p><a href=\"../default.asp\">Home</a>\r\n");
            Directory.CreateDirectory(Path.Combine(site, "inc"));
            File.WriteAllText(Path.Combine(site, "inc", "util.asp"), "<%\r\nFunction Greet(name)\r\n  Greet = \"Hello \" & name\r\nEnd Function\r\n%>\r\n");

            Migrate(site);

            // The VBScript reaches the pages as the preprocessor leaves it: no task here runs the VB6 upgrade engine.
            string page = File.ReadAllText(Path.Combine(outDir, "default.aspx"));
            Assert.Contains("<%@ Page Language=\"VB\" %>", page);
            Assert.Contains("<!-- #INCLUDE FILE=\"inc/util.aspx\" -->", page);
            Assert.Contains("msg = Greet(\"World\")", page);
            Assert.Contains("<p><%=", page);
            Assert.Contains("href=\"admin/report.aspx\"", page);
            string report = File.ReadAllText(Path.Combine(outDir, "admin", "report.aspx"));
            Assert.Contains("<!-- #INCLUDE FILE=\"../inc/util.aspx\" -->", report);
            Assert.Contains("href=\"../default.aspx\"", report);
            Assert.DoesNotContain("@Html#Mark", page + report);
            Assert.Contains("Function Greet(name)", File.ReadAllText(Path.Combine(outDir, "inc", "util.aspx")));
            Assert.Contains("<compilation defaultLanguage=\"vb\"", File.ReadAllText(Path.Combine(outDir, "web.config")));
            Assert.True(File.Exists(Path.Combine(outDir, "_ConversionReport.htm")) && File.Exists(Path.Combine(outDir, "Site.log")));
            Directory.Delete(dir, true);
        }

        [Fact]
        public void TheDebugAndConfigOptionsAreAcceptedAfterTheSourceFolder()
        {
            string dir = TempDir(), site = Directory.CreateDirectory(Path.Combine(dir, "site")).FullName;
            File.WriteAllText(Path.Combine(site, "default.asp"), "<html><body><%= Now %></body></html>");
            string[] refused = Run(site, "/Out", Path.Combine(dir, "out"), "/NoLogo", "/Debug", "/Config", "config.migration.xml");
            Assert.Equal(CoreIds.IDS_LICENSE_NOT_PRESENT, refused[1].Trim());
            Directory.Delete(dir, true);
        }

        /// <summary>Plain VBScript reaches the page whole: comments, duplicate procedures, long lines, an apostrophe in the text.</summary>
        [Fact]
        public void PlainPageCodeIsKeptWhole()
        {
            string dir = TempDir(), site = Directory.CreateDirectory(Path.Combine(dir, "site")).FullName;
            string longLine = "too = " + string.Join(" + ", Enumerable.Range(0, 120).Select(i => "value" + i.ToString("000")));
            File.WriteAllText(Path.Combine(site, "default.asp"), "<%@ Language=VBScript %>\r\n<html><body>\r\n<p>Don't miss <%= a %></p>\r\n"
                + "<%\r\nDim a\r\na = 1 <!-- first comment -->\r\n%>\r\n<p>mid</p>\r\n<%\r\nDim b\r\nb = 2 <!-- second comment -->\r\n%>\r\n"
                + "<%\r\nFunction Foo()\r\n  Foo = 1\r\nEnd Function\r\nFunction Foo()\r\n  Foo = 2\r\nEnd Function\r\nDim too\r\n" + longLine + "\r\n%>\r\n</body></html>\r\n");
            string page = File.ReadAllText(Path.Combine(Migrate(site), "default.aspx"));
            Assert.Contains("b = 2 ' second comment", page);
            Assert.DoesNotContain("comment -->", page);
            Assert.Contains("<p>Don't miss <%=", page);
            Assert.Single(Regex.Matches(page, @"^Function Foo\(\)", RegexOptions.Multiline));
            for (int i = 0; i < 120; i++)
                Assert.Contains("value" + i.ToString("000"), page);
            Directory.Delete(dir, true);
        }

        /// <summary>With the code-behind feature on and VB output, the VB script stays in the page (no C# class for it).</summary>
        [Fact]
        public void WithVBOutputNoCSharpCodeBehindIsWritten()
        {
            string dir = TempDir(), site = Directory.CreateDirectory(Path.Combine(dir, "site")).FullName;
            File.WriteAllText(Path.Combine(site, "default.asp"), "<html><body>\r\n<%\r\nDim x\r\nx = 1\r\n%>\r\n<p><%= x %></p>\r\n</body></html>\r\n");
            string on = Path.Combine(dir, "CodeBehind.option"), none = Path.Combine(dir, "None.option");
            File.WriteAllText(on, "<UpgradeOption Name=\"CodeBehind\"><Feature ID=\"ASP/ASPCodeBehind/ASPCodeBehindOn\" /></UpgradeOption>");
            File.WriteAllText(none, "<UpgradeOption Name=\"None\" />");
            string outDir;
            try
            {
                Zenletia.VBUpgrade.UpgradeOptionsWrapper.Instance().SetOption(on);
                outDir = Migrate(site);
            }
            finally
            {
                Zenletia.VBUpgrade.UpgradeOptionsWrapper.Instance().SetOption(none);
            }
            Assert.False(File.Exists(Path.Combine(outDir, "default.aspx.cs")));
            Assert.Contains("Dim x", File.ReadAllText(Path.Combine(outDir, "default.aspx")));
            Directory.Delete(dir, true);
        }

        /// <summary>A field descriptor keeps its fill and highlight values apart.</summary>
        [Fact]
        public void FieldDescriptorKeepsFillAndHighlight()
        {
            var descriptor = new com.pridalin.freedom.common.structures.map.FieldDescriptor();
            Assert.Equal("N", descriptor.getAttribute(com.pridalin.freedom.common.structures.apis.AttributeNames_Fields.FILL));
            Assert.Equal("HOHILITE", descriptor.getAttribute(com.pridalin.freedom.common.structures.apis.AttributeNames_Fields.HILITE));
        }
    }
}
