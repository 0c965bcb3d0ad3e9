// Members the rules read from CachedCompounds that its other parts lack: joined from the same-named
// members of the sibling symbol tables (same name in a same-named class, or in another holder).
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_fyqsfttjpot_mtq
{
	partial class CachedCompounds
	{
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MemberAtom = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MEMBER");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeTag = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("t");
	}
}
