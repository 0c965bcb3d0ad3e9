using System;
using System.IO;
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
    }
}
