// Members the rules read from VbSymbolTable that its other parts lack: joined from the same-named
// members of the sibling symbol tables (same name in a same-named class, or in another holder).
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_wcgvo_gjmf_mtq
{
	partial class VbSymbolTable
	{
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MissingName = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Missing");
	}
}
