using Xunit;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.VBUpgrade;

namespace Maps2.Tests
{
    public class Maps2Tests
    {
        // Lookup: with the Standard option active, MapManager registers each package of this area that the
        // option activates, and GetMap finds the package's class; a package the option leaves off answers NOMAP.
        [Theory]
        [InlineData("ActiveToolBars.ISSToolBar", "043_ZenletiaVBUpgrade")]
        [InlineData("XArrayDBObject.XTYPE.XTYPE_STRINGCASESENSITIVE", "049_ZenletiaVBUpgradeMaps")]
        [InlineData("NortaNia.ObjectContext.EnableCommit", "053_ZenletiaVBUpgradeMaps")]
        [InlineData("Crystal.CrystalReport.Connect", "056_ZenletiaVBUpgradeMaps")]
        [InlineData("FPSpread.vaSpread.DataColConfig", "058_ZenletiaVBUpgradeMaps")]
        [InlineData("MAPI.Session", "063_ZenletiaVBUpgradeMaps")]
        [InlineData("MSComCtl2.DayConstants.mvwWednesday", "066_ZenletiaVBUpgradeMaps")]
        [InlineData("MSComctlLib.PanelStyleConstants.sbrScrl", "067_ZenletiaVBUpgradeMaps")]
        [InlineData("MSComDlg.~Library~", "068_ZenletiaVBUpgradeMaps")]
        [InlineData("MSDataGridLib.DataGrid.ErrorText", "069_ZenletiaVBUpgradeMaps")]
        [InlineData("MSDBGrid.Columns", "072_ZenletiaVBUpgradeMaps")]
        [InlineData("MsMask.MaskedBox.AboutBox", "075_ZenletiaVBUpgradeMaps")]
        [InlineData("MSMQ.MSMQQueue.Reset", "076_ZenletiaVBUpgradeMaps")]
        [InlineData("ValmeRia.ListBox2.Appearance", "077_ZenletiaVBUpgradeMaps")]
        [InlineData("MSXML2.FreeThreadedDOMDocument.baseName", "078_ZenletiaVBUpgradeMaps")]
        [InlineData("Access.AcCloseSave.acSaveNo", "065_ZenletiaVBUpgradeMaps")]
        [InlineData("_PRIDALIN_VSFlexGrid.AppearanceSettings.flexFlat", "044_ZenletiaVBUpgradeMaps")]
        [InlineData("MSFlexGridLib.AlignmentSettings.flexAlignCenterBottom", "074_ZenletiaVBUpgradeMaps")]
        [InlineData("MSFlexGridLib.AllowUserResizeSettings.flexResizeBoth", null)]
        [InlineData("NoSuchLib.NoClass.NoMember", null)]
        public void StandardOptionRegistersPackagesAndGetMapFindsTheirClasses(string name, string assembly)
        {
            // Globals are initialised once per process, and the option must be set before the maps
            // are loaded.
            if (Globals.actualglobals == null) new Globals().reinitializeKablok();
            UpgradeOptionsWrapper.Instance().SetOption("Standard");
            MapManager.LoadVBMapsAssembly();

            Atom map = MapManager.GetMap(name);

            // A member of a library that otherwise has a package can still answer NOMAP, as the
            // MSFlexGridLib rows show.
            if (assembly == null)
                Assert.Equal("NOMAP", ((StringAtom)map).ToString().Trim('"'));
            else
                Assert.Equal(assembly, map.GetType().Assembly.GetName().Name);
        }

        // Apply: an event map given the event form it maps names the right .NET event and delegate
        // (058 ColWidthChange's call form, 067 PanelClick's declaration form).
        [Theory]
        [InlineData("FPSpread.vaSpread.ColWidthChange", ">>apply-event-call", "('default-rubycalleventfun '\"ColumnWidthChanged\" 'rubycalleventdefault-correction)")]
        [InlineData("MSComctlLib.StatusBar.PanelClick", ">>apply-event-decl", "('default-rubyeventmigrationfun '\"PanelClick\" '\"System.Windows.Forms.StatusBarPanelClickEventArgs\" '\"System.Windows.Forms.StatusBarPanelClickEventHandler\" 'rubyeventstatusbarpanelclick-correction)")]
        public void EventMapGivesTheEventAndDelegateOfItsForm(string name, string form, string mapping)
        {
            if (Globals.actualglobals == null) new Globals().reinitializeKablok();
            UpgradeOptionsWrapper.Instance().SetOption("Standard");
            MapManager.LoadVBMapsAssembly();

            // The event form is passed as a one-element list of its symbol, with a null second
            // argument.
            var result = MapManager.GetMap(name).apply(Compound.list(SymbolTable.getSymbol(form)), null, Globals.actualglobals);

            // The result is compared by its printed form, so quoting and argument order both
            // matter.
            Assert.Equal(mapping, result.ToString());
        }
    }
}
