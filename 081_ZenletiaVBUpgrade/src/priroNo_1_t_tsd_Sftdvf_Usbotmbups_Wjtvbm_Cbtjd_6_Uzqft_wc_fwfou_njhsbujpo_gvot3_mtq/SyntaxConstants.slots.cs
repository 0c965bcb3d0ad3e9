// Slots the rules read from SyntaxConstants that no part of it declares, declared as its neighbours are:
// a member another table declares under the same name takes that value; other symbols and string
// atoms take their own names, Compound caches start null.
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot3_mtq
{
	partial class SyntaxConstants
	{
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Marker = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Marker");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SeparatorChar = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SeparatorChar");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m137794 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("m137794");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m137970 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("m137970");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1137971 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("z1137971");
	}
}
