// Members the rules read from CachedValues that its other parts lack: joined from the same-named
// members of the sibling symbol tables (same name in a same-named class, or in another holder).
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_efdmbsbujpot_mtq
{
	partial class CachedValues
	{
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DefaultValue = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("default-value");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EmptyName = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("");
	}
}
