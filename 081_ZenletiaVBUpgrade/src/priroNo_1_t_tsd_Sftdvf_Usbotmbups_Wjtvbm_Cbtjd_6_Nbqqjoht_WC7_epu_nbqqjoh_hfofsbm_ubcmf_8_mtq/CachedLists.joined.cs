// Members the rules read from CachedLists that its other parts lack: joined from the same-named
// members of the sibling symbol tables (same name in a same-named class, or in another holder).
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_8_mtq
{
	partial class CachedLists
	{
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DotAtom = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MemberAtom = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MEMBER");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MemberName = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("member-name");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MethodAtom = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("method");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ObjectNameSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("object-name");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeName = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("type-name");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TypeNameAtom = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TypeName");
	}
}
