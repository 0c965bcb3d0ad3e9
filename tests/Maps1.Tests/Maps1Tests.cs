using Xunit;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.VBUpgrade;

namespace Maps1.Tests
{
    public class Maps1Tests
    {
        // J4, lookup half: with the Standard option active, MapManager registers each package of this area
        // (ASPMappings always, the others as the option activates them) and GetMap finds the package's class.
        [Theory]
        [InlineData("ASPTypeLibrary.Session.Value", "ASPMappings")]
        [InlineData("VBScript.Global.VbMsgBoxResult.vbAbort", "ASPMappings")]
        [InlineData("CSTextLib.sicrEdit", "017_ZenletiaVBUpgradeMaps")]
        [InlineData("CSTextLib.sitmEdit", "018_ZenletiaVBUpgradeMaps")]
        [InlineData("CWUIControlsLib.CWGraph.AnnotationChange", "020_ZenletiaVBUpgradeMaps")]
        [InlineData("DAO.TableDefs.Name", "023_ZenletiaVBUpgradeMaps")]
        [InlineData("MemoLib.ScrollBarsConstants.HorizontalFixed", "032_ZenletiaVBUpgradeMaps")]
        [InlineData("LpLib.__Library__", "040_ZenletiaVBUpgradeMaps")]
        [InlineData("AccusoftISISXpress7.ISISXpress.Scanned", "001_ZenletiaVBUpgradeMaps")]
        [InlineData("ActiveBar2Library.Band.Refresh", "002_ZenletiaVBUpgradeMaps")]
        // 007 (ADODBCOMMON) is a feature the Standard option leaves off: its maps are not registered.
        [InlineData("ADODB.Command.State", null)]
        [InlineData("COMSVCSLib.IObjectConstructString", "014_ZenletiaVBUpgradeMaps")]
        [InlineData("CRAXDRT.CRPaperOrientation", "015_ZenletiaVBUpgradeMaps")]
        [InlineData("DAO.Groups.Count", "022_ZenletiaVBUpgradeMaps")]
        [InlineData("SSDataWidgets_B.SSDBCombo.CloseUp", "025_ZenletiaVBUpgradeMaps")]
        [InlineData("MSDataListLib.DataCombo.BoundText", "027_ZenletiaVBUpgradeMaps")]
        [InlineData("MSACAL.__Library__", "039_ZenletiaVBUpgradeMaps")]
        [InlineData("Vb.Printer.CurrentX", "041_ZenletiaVBUpgradeMaps")]
        [InlineData("ADODB.Parameters.Append", "005_ZenletiaVBUpgradeMaps")]
        [InlineData("NoSuchLib.NoClass.NoMember", null)]
        public void StandardOptionRegistersPackagesAndGetMapFindsTheirClasses(string name, string assembly)
        {
            if (Globals.actualglobals == null) new Globals().reinitializeKablok();
            UpgradeOptionsWrapper.Instance().SetOption("Standard");
            MapManager.LoadVBMapsAssembly();

            Atom map = MapManager.GetMap(name);

            if (assembly == null)
                Assert.Equal("NOMAP", ((StringAtom)map).ToString().Trim('"'));
            else
            {
                Assert.Equal("Zenletia.VBUpgrade.Maps." + name.Replace(".", "_"), map.GetType().FullName);
                Assert.Equal(assembly, map.GetType().Assembly.GetName().Name);
            }
        }
    }
}
