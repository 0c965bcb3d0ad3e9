// Slots the rules read from ConstantAtoms that no part of it declares, declared as its neighbours are:
// a member another table declares under the same name takes that value; other symbols and string
// atoms take their own names, Compound caches start null.
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_DsfbufPckfdu_mtq
{
	partial class ConstantAtoms
	{
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m165986 = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m165988 = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m166000 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("m166000");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m166022 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("m166022");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m166068 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("m166068");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1165975 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("z1165975");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1165985 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("z1165985");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1165987 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("z1165987");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1166001 = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1166021 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("z1166021");
	}
}
