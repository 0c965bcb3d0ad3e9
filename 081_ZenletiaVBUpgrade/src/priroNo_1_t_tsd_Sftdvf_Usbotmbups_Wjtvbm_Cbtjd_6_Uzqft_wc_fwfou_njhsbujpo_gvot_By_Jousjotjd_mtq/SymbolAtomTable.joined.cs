// Members the rules read from SymbolAtomTable that its other parts lack: joined from the same-named
// members of the sibling symbol tables (same name in a same-named class, or in another holder).
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot_By_Jousjotjd_mtq
{
	partial class SymbolAtomTable
	{
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedListF = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CancelMember = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Cancel");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EmptyText = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom EqualsChar = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('=');
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EventArgsTypeName = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.EventArgs");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MemberSeparator = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Separator = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".");
	}
}
