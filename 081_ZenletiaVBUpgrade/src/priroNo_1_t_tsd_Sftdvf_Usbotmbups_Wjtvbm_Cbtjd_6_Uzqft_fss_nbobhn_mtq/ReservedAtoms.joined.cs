// Members the rules read from ReservedAtoms that its other parts lack: joined from the same-named
// members of the sibling symbol tables (same name in a same-named class, or in another holder).
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_fss_nbobhn_mtq
{
	partial class ReservedAtoms
	{
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DefaultValue = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("default-value");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MeName = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Me");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TrueAtom = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("True");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UnknownName = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Unknown");
	}
}
