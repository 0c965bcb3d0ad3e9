// Members the rules read from Symbols that its other parts lack: joined from the same-named
// members of the sibling symbol tables (same name in a same-named class, or in another holder).
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_gpsnt_mtq
{
	partial class Symbols
	{
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ArgumentSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("x");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BodySymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("body");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":call");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MethodSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%method");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ModuleSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("module");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RestVariable = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rest-variable");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ReturnTypeSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("return-type");
	}
}
