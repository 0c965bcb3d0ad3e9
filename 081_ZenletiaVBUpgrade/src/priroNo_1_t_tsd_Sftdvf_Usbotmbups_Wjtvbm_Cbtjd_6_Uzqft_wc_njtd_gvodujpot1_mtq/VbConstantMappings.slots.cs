// Slots the rules read from VbConstantMappings that no part of it declares, declared as its neighbours are:
// a member another table declares under the same name takes that value; other symbols and string
// atoms take their own names, Compound caches start null.
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_njtd_gvodujpot1_mtq
{
	partial class VbConstantMappings
	{
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RootNamespace = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RootNamespace");
	}
}
