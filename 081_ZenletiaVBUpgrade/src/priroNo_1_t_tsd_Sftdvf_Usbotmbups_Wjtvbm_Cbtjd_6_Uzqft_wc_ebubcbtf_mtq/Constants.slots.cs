// Slots the rules read from Constants that no part of it declares, declared as its neighbours are:
// a member another table declares under the same name takes that value; other symbols and string
// atoms take their own names, Compound caches start null.
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_ebubcbtf_mtq
{
	partial class Constants
	{
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m93828 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("m93828");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z193777 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("z193777");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z193825 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("z193825");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z193861 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("z193861");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z193889 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("z193889");
	}
}
