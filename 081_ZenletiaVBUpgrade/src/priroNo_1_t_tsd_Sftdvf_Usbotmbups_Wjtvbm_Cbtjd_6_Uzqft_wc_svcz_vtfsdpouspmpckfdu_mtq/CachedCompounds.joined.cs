// Members the rules read from CachedCompounds that its other parts lack: joined from the same-named
// members of the sibling symbol tables (same name in a same-named class, or in another holder).
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_svcz_vtfsdpouspmpckfdu_mtq
{
	partial class CachedCompounds
	{
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ParameterName = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Parameter");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SegmentKeyword = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment");
	}
}
