// Members the rules read from ClassSymbols that its other parts lack: joined from the same-named
// members of the sibling symbol tables (same name in a same-named class, or in another holder).
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_joufsgbdft_nbobhfs_mtq
{
	partial class ClassSymbols
	{
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DefaultValue = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("default-value");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DotSeparator = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MemberSeparator = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MissingName = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Missing");
	}
}
