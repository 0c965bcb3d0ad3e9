// Slots the rules read from SyntaxConstants that no part of it declares, declared as its neighbours are:
// a member another table declares under the same name takes that value; other symbols and string
// atoms take their own names, Compound caches start null.
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot3_mtq
{
	partial class SyntaxConstants
	{
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DelimiterChar = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DelimiterChar");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Marker = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Marker");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SeparatorChar = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SeparatorChar");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom _lit_marker = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("_lit_marker");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound _lit_marker_list = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom _lit_separator = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("_lit_separator");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m137794 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("m137794");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m137970 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("m137970");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m138112 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("m138112");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m138364 = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m138534 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("m138534");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m138538 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("m138538");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1137971 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("z1137971");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1138055 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("z1138055");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1138111 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("z1138111");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1138113 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("z1138113");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1138115 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("z1138115");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1138365 = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1138539 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("z1138539");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1138543 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("z1138543");
	}
}
