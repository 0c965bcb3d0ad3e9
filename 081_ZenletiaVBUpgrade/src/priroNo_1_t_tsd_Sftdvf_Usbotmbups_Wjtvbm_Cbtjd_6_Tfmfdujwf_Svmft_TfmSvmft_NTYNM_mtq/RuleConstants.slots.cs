// Slots the rules read from RuleConstants that no part of it declares, declared as its neighbours are:
// a member another table declares under the same name takes that value; other symbols and string
// atoms take their own names, Compound caches start null.
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_NTYNM_mtq
{
	partial class RuleConstants
	{
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StartMarker = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("StartMarker");
	}
}
