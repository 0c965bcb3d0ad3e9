// Members the rules read from CachedConstants that its other parts lack: joined from the same-named
// members of the sibling symbol tables (same name in a same-named class, or in another holder).
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_PoFsspsUpUszDbudiBewbodfe_mtq
{
	partial class CachedConstants
	{
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallTarget = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":call->");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ExceptionTypeName = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Exception");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MemberName = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("member-name");
	}
}
