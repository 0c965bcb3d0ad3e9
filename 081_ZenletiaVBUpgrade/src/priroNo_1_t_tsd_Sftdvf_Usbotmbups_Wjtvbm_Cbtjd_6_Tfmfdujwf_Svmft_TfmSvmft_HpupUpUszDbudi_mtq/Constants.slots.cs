// Slots the rules read from Constants that no part of it declares, declared as its neighbours are:
// a member another table declares under the same name takes that value; other symbols and string
// atoms take their own names, Compound caches start null.
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_HpupUpUszDbudi_mtq
{
	partial class Constants
	{
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m208092 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("m208092");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m208096 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("m208096");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m208250 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("m208250");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m208300 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("m208300");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m208522 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("m208522");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m208588 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("m208588");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1208093 = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1208111 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("z1208111");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1208299 = null;
	}
}
