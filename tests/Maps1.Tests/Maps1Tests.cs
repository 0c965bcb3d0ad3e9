using Xunit;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.VBUpgrade;

namespace Maps1.Tests
{
    public class Maps1Tests
    {
        // Lookup: with the Standard option active, MapManager registers each package of this area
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

        // When no clause matches, a non-symbol expression comes back as it stands; only an
        // unknown symbol is out of the language (ConditionalClosure, 007).
        [Fact]
        public void ConditionalClosureReturnsANonSymbolExpressionWhenNoClauseMatches()
        {
            if (Globals.actualglobals == null) new Globals().reinitializeKablok();
            Globals globals = Globals.actualglobals;
            string dll = System.IO.Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "Maps", "007_ZenletiaVBUpgradeMaps.dll");
            System.Type type = System.Reflection.Assembly.LoadFrom(dll).GetType("Zenletia.VBUpgrade.Maps.ConditionalClosure");
            var closure = (ClosureAtom)System.Activator.CreateInstance(type, 1, globals.THE_USER_ENVIRONMENT, globals);
            var exp = new StringAtom("x");

            Assert.Same(exp, closure.apply(new Compound(new StringAtom("a"), Compound.nil), exp, globals));
        }

        // In the Replace map, the elements after the wrapped call must be zero-argument
        // &default-value forms; any other element makes the match fail.
        [Fact]
        public void ReplaceMapRejectsTrailingElementsThatAreNotDefaultValueForms()
        {
            if (Globals.actualglobals == null) new Globals().reinitializeKablok();
            Globals globals = Globals.actualglobals;
            UpgradeOptionsWrapper.Instance().SetOption("Standard");
            MapManager.LoadVBMapsAssembly();
            Atom map = MapManager.GetMap("VBScript.Global.GlobalObj.Replace");
            var loop = map.GetType().GetMethod("z12799");
            System.Func<Sexp, object> tail = e => loop.Invoke(map, new object[] {
                new Compound(e, Compound.nil), new Compound(e, Compound.nil), PairFrame.nil, globals.THE_USER_ENVIRONMENT, globals });

            Assert.Same(KStream.theEmptyStream, tail(new StringAtom("x")));
            Assert.Same(PairFrame.nil, tail(new Compound(SymbolTable.getSymbol("&default-value"), Compound.nil)));
        }

        // Err.Number = 0 on a call form becomes Err().Clear(): the :dot form gets the :funcall of
        // Err and the Clear id as its two operands (output builder 268 of ErrObj.Number, its forms
        // built by the runtime's form markers).
        [Fact]
        public void ErrNumberSetToZeroOnACallBecomesClearOnTheFuncallOfErr()
        {
            if (Globals.actualglobals == null) new Globals().reinitializeKablok();
            UpgradeOptionsWrapper.Instance().SetOption("Standard");
            MapManager.LoadVBMapsAssembly();
            var map = (ClosureAtom)MapManager.GetMap("VBScript.Global.ErrObj.Number");
            var env = new Environment();
            foreach (string form in new[] { ":call", ":dot", ":funcall", ":id" })
                env.defineVariable(SymbolTable.getSymbol(form), (Flowable)System.Activator.CreateInstance(typeof(Globals).Assembly.GetType("Zenletia.Kablok.Runtime.evaluator.FormMarker"), SymbolTable.getSymbol(form)));

            Assert.Equal("(:call (:dot (:funcall (:id \"Err\")) (:id \"Clear\")))", map.ifmethod(268, env, Globals.actualglobals).ToString());
        }
    }
}
