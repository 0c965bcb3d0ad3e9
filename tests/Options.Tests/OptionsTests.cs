using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Xsl;
using HelpersXML;
using Xunit;
using Zenletia.UpgradeOptions;
using Zenletia.VBUMReportGenerator;
using Zenletia.VBUpgrade;

// Until 119 (UpgradeOptionsWrapper, HelpersXMLWrapper) and 116 (ReportGenerator) build, these tests
// drive the libraries the way those callers do.
public class OptionsTests
{
    /// <summary>
    /// This is a member of the MSFlexGrid group, and FlexGuid is a library that it lists.
    /// </summary>
    const string FlexHelper = "Grids/MSFlexGrid/MSFlexGridToHelper";
    const string FlexGuid = "{5E9E78A0-531B-11CF-91F6-C2863C385E30}";

    [Fact]
    public void ChoosingInAGroupSwitchesItsPackagesAndUnknownOptionsLoadNothing()
    {
        var m = new UpgradeOptionsManager();
        m.SetOption("Standard");
        // Choosing C1 inside the group turns off the helper alternative. Asking any member of the
        // group then reports the C1 choice.
        m.SetOptionSelected("Grids/MSFlexGrid/MSFlexGridToC1");
        Assert.False(m.IsFeatureActive(FlexHelper));
        Assert.Equal("Grids/MSFlexGrid/MSFlexGridToC1", m.GetOptionSelected(FlexHelper));
        // The active maps follow the choice: the chosen feature's package is in and the
        // alternative's is out.
        Assert.Contains("073_ZenletiaVBUpgradeMaps", m.GetActiveMaps());
        Assert.DoesNotContain("074_ZenletiaVBUpgradeMaps", m.GetActiveMaps());
        // The helper feature keeps its library list while it is inactive.
        Assert.Contains(FlexGuid, m.UpgradeOptionsList[FlexHelper].Library.Select(l => l.GUID));

        // COM interop keeps the ADODB reference: its package is off, so the reference is not removed.
        m.SetOptionSelected("DataAccess/ADODB/COMInterop");
        Assert.False(m.ShouldRemoveReference("005_ZenletiaVBUpgradeMaps"));

        // An unknown option gives an empty name and leaves Standard as the current option.
        Assert.Equal("", m.ReloadOption("NoSuchOption"));
        Assert.Equal("Standard", m.GetCurrentUpgradeOption());

        string file = Path.Combine(Path.GetTempPath(), "OptionsTestsMine.option");
        // The reloaded option is named after the file without its extension, not after its Name
        // attribute: OptionsTestsMine.option gives "OptionsTestsMine".
        File.WriteAllText(file, "<UpgradeOption Name=\"Mine\"><Feature ID=\"SharedProjects\" /></UpgradeOption>");
        Assert.Equal("OptionsTestsMine", m.ReloadOption(file));
        Assert.True(m.IsFeatureActive("SharedProjects"));
        // SharedProjects names no map package, so nothing is active.
        Assert.Empty(m.GetActiveMaps());
    }

    [Fact]
    public void HelpersCatalogueGivesClassesAndProjects()
    {
        // The log is passed as the assertion message, so a failed catalogue load shows why.
        var h = new HelpersXMLManager(null);
        Assert.True(h.isOK, h.Log);
        Assert.Equal("UpgradeHelpers.DB.DbConnectionHelper", h.Classes["DbConnectionHelper"].FullName);
        Assert.Equal("UpgradeHelpers.CWUIControls", h.Classes["CWGraph"].Project);
        Assert.Contains("UpgradeHelpers.Helpers", h.Projects["UpgradeHelpers.CWUIControls"].References);
        Assert.Equal("111_UpgradeHelpersCWUIControls.dll", h.Projects["UpgradeHelpers.CWUIControls"].BinaryFile);

        // A missing file does not throw: isOK is false and Classes stays empty.
        var missing = new HelpersXMLManager("/nonexistent/HelpersXML.xml");
        Assert.False(missing.isOK);
        Assert.Empty(missing.Classes);
    }

    [Fact]
    public void SpreadsheetReportIsWrittenAndTransformedToHtml()
    {
        string dir = Path.Combine(Path.GetTempPath(), "OptionsTestsReport");
        string xml = Path.Combine(dir, "VBFiles.xml");
        // The width attributes are written raw, one per column, in column order.
        var report = new XMLSpreadsheetReport(xml, "VB6 Files", new[] { "ss:Width=\"175\"", "ss:Width=\"40\"" })
            .Append(new List<string> { ExcelExportUtils.GetHeaderRow("Lines") })
            .AddTable(new[] { "File", "Code" })
            .AddTableRows(new List<string[]> { new[] { "a.frm", "12" } })
            .AddTableLastRow(new[] { "Totals:", "12" })
            .Append(new List<string> { ExcelExportUtils.GetBoldRow("Total lines: ", 12, " (code)") });
        // AddRow with an int writes the cell as ss:Type Number, as the check on the Projects sheet
        // expects.
        report.NewWorksheet("Projects", null).AddRow("VB6 Projects:", 1);
        Assert.True(report.SaveReport());

        var doc = new XmlDocument();
        doc.Load(xml);
        var ns = new XmlNamespaceManager(doc.NameTable);
        ns.AddNamespace("ss", "urn:schemas-microsoft-com:office:spreadsheet");
        Assert.Equal(2, doc.SelectNodes("//ss:Worksheet", ns).Count);
        Assert.Equal("Number", doc.SelectSingleNode("//ss:Worksheet[@ss:Name='Projects']//ss:Data[.='1']/@ss:Type", ns).Value);

        var xslt = new XslCompiledTransform();
        // CodeBase gives the folder the test assembly was loaded from, where the stylesheet sits.
        // Location can point at a shadow copy that lacks it.
        xslt.Load(Path.Combine(Path.GetDirectoryName(new System.Uri(typeof(OptionsTests).Assembly.CodeBase).LocalPath), "XMLSpreadsheet.xslt"));
        var args = new XsltArgumentList();
        args.AddParam("excelPath", "", "../VBFiles.xml");
        args.AddParam("name", "", "VBFiles");
        string html = Path.Combine(dir, "VBFiles.html");
        using (var w = XmlWriter.Create(html, xslt.OutputSettings))
            xslt.Transform(xml, args, w);
        string page = File.ReadAllText(html);
        Assert.Contains("<th>File</th>", page);
        Assert.Contains("a.frm", page);

        var summary = new HTMLReport(Path.Combine(dir, "HTMLReports", "Summary.html"), "Summary Report");
        summary.AddListHeader("Projects");
        summary.AddListItem(new HTMLElementExtended { Value = "Total: 1", Style = "font-weight:800;" });
        summary.EndList();
        summary.Save();
        // The style files are copied after Save. The excel.gif checked below comes only from this
        // copy.
        HTMLExportUtils.CopyStyleFilesToFolder(Path.Combine(dir, "HTMLReports"));
        Assert.Contains("<li style=\"font-weight:800;\">Total: 1</li>", File.ReadAllText(summary.ReportPath));
        Assert.True(File.Exists(Path.Combine(dir, "HTMLReports", "css", "images", "excel.gif")));
    }

    [Fact]
    public void UtilsPathsAndFiles()
    {
        // A relative path from a file starts at its folder, and a trailing separator marks a
        // folder: from /src/sol/ to /src/out gives ../out.
        Assert.Equal(Path.Combine("sub", "a.frm"), Utils.BuildRelativePath("/src/proj.vbp", "/src/sub/a.frm"));
        Assert.Equal(Path.Combine("..", "out"), Utils.BuildRelativePath("/src/sol/", "/src/out"));
        // A backslash-separated relative path is joined to the file's folder with '/'.
        Assert.Equal("/src/sub/a.frm", Utils.BuildAbsolutePath("/src/proj.vbp", "sub\\a.frm"));
        string bitness;
        // The surrounding quotes and the trailing segment are stripped. That segment is returned
        // through the out argument.
        Assert.Equal("C:\\Windows\\MSCOMCTL.OCX", Utils.FixFileNamePath("\"C:\\Windows\\MSCOMCTL.OCX\\2\"", out bitness));
        Assert.Equal("2", bitness);
        Assert.True(Utils.InvalidChar(':') && !Utils.InvalidChar('a'));

        string asp = Path.Combine(Utils.GetMigratorPath(), "AspUpgradeEngine.dll");
        // The install path stays empty until AspUpgradeEngine.dll exists in the migrator folder.
        // The empty file is deleted in finally, so other tests still see none.
        Assert.Equal("", Utils.AspInstallPath());
        File.WriteAllText(asp, "");
        try { Assert.Equal(asp, Utils.AspInstallPath()); }
        finally { File.Delete(asp); }

        Assert.StartsWith("131_ZenletiaVBUpgradeUtils,", NativeMethods.GetManagedTlbInfoFromBinary(typeof(Utils).Assembly.Location));
        // A file that is not a managed binary yields an empty string rather than an exception.
        Assert.Equal("", NativeMethods.GetManagedTlbInfoFromBinary(asp));
        var memory = new NativeMethods.MEMORYSTATUS();
        NativeMethods.Memory.GlobalMemoryStatus(ref memory);
        Assert.True(memory.dwAvailPhys > 0);

        string zip = Path.Combine(Path.GetTempPath(), "OptionsTests.zip");
        // The entry is stored under the given folder name. Single also proves that only one file
        // was added.
        Assert.True(Utils.CreateZipFile(zip, new List<string> { typeof(Utils).Assembly.Location }, "VBUC-Support-Files", "c", true));
        using (var z = Ionic.Zip.ZipFile.Read(zip))
            Assert.Equal("VBUC-Support-Files/131_ZenletiaVBUpgradeUtils.dll", z.Entries.Single().FileName);
    }
}
