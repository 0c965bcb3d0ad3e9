// Slots the rules read from VbSymbolTable that no part of it declares, declared as its neighbours are:
// a member another table declares under the same name takes that value; other symbols and string
// atoms take their own names, Compound caches start null.
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_wcgvo_gjmf_mtq
{
	partial class VbSymbolTable
	{
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EmptyList = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("EmptyList");
	}
}
