using System;
using System.IO;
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
        /// J22: CommandLineMain's engine arguments, then what MigrationManager.setupMigration does after its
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
    }
}
