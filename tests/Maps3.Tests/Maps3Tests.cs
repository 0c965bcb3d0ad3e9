using System;
using System.IO;
using Xunit;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.VBUpgrade;

namespace Maps3.Tests
{
    public class Maps3Tests
    {
        // Lookup: with the Standard option active, MapManager registers each maps-3 package that holds
        // map classes, and GetMap("<Lib>.<Class>.<Member>") returns that package's class; an unknown name is NOMAP.
        // Packages the Standard option leaves to an alternative feature are turned on beside it (maps load once).
        [Fact]
        public void StandardOptionRegistersPackagesAndGetMapFindsTheirClasses()
        {
            // The Kablok runtime is reset before any option or map is loaded, so this lookup
            // starts from fresh evaluator state.
            new Globals().reinitializeKablok();
            string standard = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "UpgradeOptions", "Standard.option"));
            string option = Path.Combine(Path.GetTempPath(), "Maps3.option");
            // The extra Feature goes just before the closing tag, which keeps the file well
            // formed. It is written to the temp folder, so the shipped Standard.option is never
            // changed.
            File.WriteAllText(option, standard.Replace("</UpgradeOption>",
                "<Feature ID=\"Sheridan/SSDataWidgets_B/SSDataWidgets_B_to_C1\" /></UpgradeOption>"));
            // The option is set before the maps assembly loads. Maps load once, so a later option
            // change would not alter which packages are registered.
            UpgradeOptionsWrapper.Instance().SetOption(option);
            MapManager.LoadVBMapsAssembly();

            // Each row pairs a lookup name with the assembly expected to define its class. A null
            // marks a name with no map.
            var cases = new[,] {
                { "OracleInProcServer.OraParameters", "084_ZenletiaVBUpgradeMaps" },
                { "VBRUN.DrawStyleConstants.vbInvisible", "085_ZenletiaVBUpgradeMaps" },
                { "RDO.rdoColumns.Refresh", "086_ZenletiaVBUpgradeMaps" },
                { "SSCalendarWidgets_A.SSYear", "094_ZenletiaVBUpgradeMaps" },
                { "SSDesignerWidgetsTabs.CTab.BackColor", "099_ZenletiaVBUpgradeMaps" },
                { "Threed.Constants_MousePointer.ssCustom", "102_ZenletiaVBUpgradeMaps" },
                { "VsOcxLib.AlignSettings.asRight", "121_ZenletiaVBUpgradeMaps" },
                { "VSPrinter8Lib.OrientationSettings.orLandscape", "122_ZenletiaVBUpgradeMaps" },
                { "XArrayObject.XArray.ReDim", "123_ZenletiaVBUpgradeMaps" },
                { "RichTextLib.RichTextBox.Span", "087_ZenletiaVBUpgradeMaps" },
                { "SHDocVw.WebBrowser.DownloadBegin", "090_ZenletiaVBUpgradeMaps" },
                { "Listbar.ISSGroup", "100_ZenletiaVBUpgradeMaps" },
                { "_PRIDALIN_TrueDBGrid.TDBGrid.AfterUpdate", "105_ZenletiaVBUpgradeMaps" },
                { "Scripting.Dictionary.Add", "088_ZenletiaVBUpgradeMaps" },
                { "SSDataWidgets_B.ISSStyleSets", "097_ZenletiaVBUpgradeMaps" },
                { "SSSplitter.SSSplitter.Resize", "101_ZenletiaVBUpgradeMaps" },
                { "NoSuchLib.NoClass.NoMember", null },
            };
            for (int i = 0; i < cases.GetLength(0); i++)
            {
                Atom map = MapManager.GetMap(cases[i, 0]);
                // The NOMAP atom's text comes back quoted, so the quotes are trimmed before
                // comparing.
                if (cases[i, 1] == null)
                    Assert.Equal("NOMAP", ((StringAtom)map).ToString().Trim('"'));
                else
                {
                    // The class name is the lookup name with dots turned to underscores, e.g.
                    // "Scripting.Dictionary.Add" gives
                    // Zenletia.VBUpgrade.Maps.Scripting_Dictionary_Add.
                    Assert.Equal("Zenletia.VBUpgrade.Maps." + cases[i, 0].Replace(".", "_"), map.GetType().FullName);
                    Assert.Equal(cases[i, 1], map.GetType().Assembly.GetName().Name);
                }
            }
        }
    }
}
