// Slots the rules read from Atoms that no part of it declares, declared as its neighbours are:
// a member another table declares under the same name takes that value; other symbols and string
// atoms take their own names, Compound caches start null.
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_DpqzBssbz_mtq
{
	partial class Atoms
	{
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m194062 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("m194062");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m194304 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("m194304");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1194051 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("z1194051");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1194059 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("z1194059");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1194305 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("z1194305");
	}
}
