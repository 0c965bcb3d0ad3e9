using System.Globalization;
using System.Windows.Forms;
using System.Xml;
using Xunit;
using Zenletia.LocalizedUI;
using Zenletia.Resources;
using Zenletia.Resources.Intefaces;
using Zenletia.StringResources;

namespace Resources.Tests
{
    // The callers (115, 116, 117, 118, 119, 024, 045) do not compile yet, so the sets are loaded
    // the way they load them: ResxManager.Instance.LoadResources(name) / LoadGlobalResources().
    public class ResourcesTests
    {
        /// <summary>
        /// Each row names a set and a key that it must contain.
        /// </summary>
        [Theory]
        [InlineData("VBUMShell", "E_VBU_LICENSE_NOT_PRESENT")]   // 117 VBMigration, 118 ExceptionManager
        [InlineData("Asp2NetStrings", "IDS_EWITYPE_ERROR")]       // 045 EWIType
        [InlineData("CoreIds", "IDS_LICENSE_INVALID")]            // 045 MigrationManager
        [InlineData("ConversionReport", "MWZ_GlobalIssuesSection")] // 045/029 report
        [InlineData("CustomMapsFormDefault", "PluginName")]       // 024 plugin Name
        [InlineData("Default", "StartLoadingRuleAssemblies")]     // 119 global set
        public void EachSetLoadsItsStrings(string set, string key)
        {
            // The culture is fixed, so the lookup does not depend on the machine's UI culture.
            ResxManager.Instance.Culture = new CultureInfo("en-US");
            string text = ResxManager.Instance.LoadResources(set).LoadString(key);
            Assert.False(string.IsNullOrEmpty(text));
        }

        [Fact]
        public void GlobalSetAndDesignerClassesShareTheDefaultStrings()
        {
            IResourceManager global = ResxManager.Instance.LoadGlobalResources();
            // The global set and the generated Default class must give the same text for a key.
            Assert.Equal(Default.Error, global.LoadString("Error"));
            Assert.False(string.IsNullOrEmpty(Commands.SolutionUpgraded));
            Assert.Equal(VBUMShell.E_VBU_LICENSE_INVALID, ResxManager.Instance.LoadResources("VBUMShell").LoadString("E_VBU_LICENSE_INVALID"));
        }

        [Fact]
        public void FormatStringIsFilled()
        {
            // 115 Program: throw new Exception(Resources.LoadString("OptionTwice", "/upgradeOption"));
            string text = ResxManager.Instance.LoadGlobalResources().LoadString("OptionTwice", "/upgradeOption");
            // The argument replaces the placeholder, so no "{0}" is left over.
            Assert.Contains("/upgradeOption", text);
            Assert.DoesNotContain("{0}", text);
            // 045 ASPRebuildTask fills a pattern with capture groups and compiles it.
            string pattern = ResxManager.Instance.LoadResources("Asp2NetStrings").LoadString("EWI_1020_REGEXP", "(?<type>.*?)", "(?<lib>.*?)");
            Assert.Equal("Form", new System.Text.RegularExpressions.Regex(pattern).Match("UPGRADE_ISSUE: Form object VB was not upgraded.").Groups["type"].Value);
        }

        [Fact]
        public void MissingKeyAndSetGiveNull()
        {
            // GlobalStringDefs and PromptClass test the loaded set against null; 029 turns a
            // failed lookup into null.
            IResourceManager global = ResxManager.Instance.LoadGlobalResources();
            // A missing key gives null even when format arguments are passed.
            Assert.Null(global.LoadString("NoSuchKey"));
            Assert.Null(global.LoadString("NoSuchKey", "x"));
            // An unknown set gives null rather than throwing.
            Assert.Null(ResxManager.Instance.LoadResources("NoSuchSet"));
        }

        [Fact]
        public void ConfigurationFileIsXml()
        {
            // VBUpgradeSolution.GenerateConfigFile parses GlobalStringDefs.CONFIGURATIONFILE.
            foreach (string set in new[] { "ResourceLib", "ResourceLibDE" })
                new XmlDocument().LoadXml(ResxManager.Instance.LoadResources(set).LoadString("CONFIGURATIONFILE"));
        }

        /// <summary>
        /// The property exposes the form's protected global set to the test.
        /// </summary>
        private class Dialog : LocalizedUserForm
        {
            public IResourceManager Global { get { return _globalResx; } }
            /// <summary>
            /// Resources are loaded in the constructor, before the form is shown.
            /// </summary>
            public Dialog() { LoadUIResources(); Controls.Add(new ResxContainerControl()); }
        }

        [Fact]
        public void LocalizedDialogIsCreated()
        {
            using (Dialog dialog = new Dialog())
            {
                // Show creates the handle and runs Load, which the localized form needs before its
                // strings are read.
                dialog.Show();
                Assert.NotNull(Default.FolderClosed16Icon);   // frmGenerateSln's image list
                Assert.Equal(Default.Error, dialog.Global.LoadString("Error"));
                dialog.Close();
            }
        }
    }
}
