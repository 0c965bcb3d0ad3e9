// Members the rules read from CompoundCache that its other parts lack: joined from the same-named
// members of the sibling symbol tables (same name in a same-named class, or in another holder).
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_svmft_usbotgpsnbujpot0_mtq
{
	partial class CompoundCache
	{
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ArgumentSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("x");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EmptyLiteral = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FirstKeyword = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("first");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IdSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":id");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MethodKeyword = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Method");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SecondKeyword = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("second");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Separator = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom UserTypeSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%user-type");
	}
}
