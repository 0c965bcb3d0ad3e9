using System;
using System.IO;
using com.pridalin.freedom.common.migration.framework.io;
using com.pridalin.xml;
using Xunit;

namespace Asp.Tests
{
    /// <summary>The migration framework the ASP job runs through: its io manager and its XML.</summary>
    public class FrameworkTests
    {
        [Fact]
        public void AFileInAFolderWhoseNameHasASpaceExists()
        {
            // The folder name holds spaces, so the Uri built from the path carries escaped spaces;
            // exists must still find the file and the folder. The Guid keeps runs from sharing a
            // folder.
            string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "vbuc asp " + Guid.NewGuid().ToString("N"))).FullName;
            string page = Path.Combine(dir, "default.asp");
            File.WriteAllText(page, "<html></html>");
            Assert.True(new IOManagerFiles().exists(new Uri(page)));
            Assert.True(new IOManagerFiles().exists(new Uri(dir)));
            Directory.Delete(dir, true);
        }

        [Fact]
        public void AnElementWhoseTextHasLessThanAndAmpersandIsSavedAndLoadedBack()
        {
            XMLElement root = new XMLElement("config");
            // The text holds "<" and "&", which must be escaped on save and restored on load to
            // come back unchanged.
            root.addChild(new XMLElement("condition", "a < b & c"));
            MemoryStream saved = new MemoryStream();
            XMLUtilities.saveXML(root, saved);
            XMLElement loaded = XMLUtilities.loadXML(new MemoryStream(saved.ToArray()));
            // Trim allows whitespace around the loaded text; only the characters themselves are
            // checked.
            Assert.Equal("a < b & c", loaded.getChildByName("condition").Value.Trim());
        }

        [Fact]
        public void SelectingANameThatIsNoChildOfTheRootGivesNothing()
        {
            XMLElement root = new XMLElement("config");
            root.addChild(new XMLElement("tasks"));
            // select looks only at the root's direct children, so an absent name gives an empty
            // result, not null.
            Assert.Empty(XMLUtilities.select("variables", root));
            Assert.Single(XMLUtilities.select("tasks", root));
        }
    }
}
