// Members the rules read from VbConstantMappings that its other parts lack: joined from the same-named
// members of the sibling symbol tables (same name in a same-named class, or in another holder).
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_njtd_gvodujpot1_mtq
{
	partial class VbConstantMappings
	{
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SystemNamespace = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System");
	}
}
