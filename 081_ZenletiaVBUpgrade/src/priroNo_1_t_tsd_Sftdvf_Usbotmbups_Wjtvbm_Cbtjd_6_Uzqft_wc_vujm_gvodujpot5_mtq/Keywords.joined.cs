// Members the rules read from Keywords that its other parts lack: joined from the same-named
// members of the sibling symbol tables (same name in a same-named class, or in another holder).
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq
{
	partial class Keywords
	{
		/// <summary>
		/// Symbol keywords are fetched from the symbol table, while each string keyword below is
		/// built with new. Every StringAtom here is therefore its own object, so a reference
		/// comparison with an equal string built elsewhere never succeeds; the matchers compare
		/// with equalp.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallKeyword = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":call");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CloseKeyword = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Close");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ConditionalKeyword = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":?");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ElseKeyword = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("else");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EmptyKeyword = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":empty");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EndKeyword = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("End");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FirstKeyword = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("first");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MethodKeyword = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Method");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SecondKeyword = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("second");
		/// <summary>
		/// These fields are public static and not readonly, so an assignment anywhere changes what
		/// every rule reads from then on, Separator and Suffix included.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Separator = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Suffix = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("suffix");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ThirdKeyword = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("third");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TrueKeyword = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("True");
	}
}
