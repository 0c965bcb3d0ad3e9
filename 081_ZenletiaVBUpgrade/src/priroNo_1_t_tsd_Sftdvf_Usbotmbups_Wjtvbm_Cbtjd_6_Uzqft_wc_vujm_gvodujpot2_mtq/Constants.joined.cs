// Members the rules read from Constants that its other parts lack: joined from the same-named
// members of the sibling symbol tables (same name in a same-named class, or in another holder).
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot2_mtq
{
	partial class Constants
	{
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CastKeyword = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":cast");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EmptyName = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EmptyString = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Separator = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".");
	}
}
