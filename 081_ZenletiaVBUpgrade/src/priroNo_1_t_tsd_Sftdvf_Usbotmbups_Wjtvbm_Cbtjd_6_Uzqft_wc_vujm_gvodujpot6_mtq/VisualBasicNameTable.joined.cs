// Members the rules read from VisualBasicNameTable that its other parts lack: joined from the same-named
// members of the sibling symbol tables (same name in a same-named class, or in another holder).
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot6_mtq
{
	partial class VisualBasicNameTable
	{
		/// <summary>
		/// The type keywords are looked up with a leading colon; the same word without the colon
		/// would be a different name.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BooleanKeyword = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":boolean");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ByteKeyword = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":byte");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CollectionType = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("collection-type");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CurrencyKeyword = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":currency");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DateKeyword = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":date");
		/// <summary>
		/// DotCharacter, InitialValue and the three string atoms below are built with new, so each
		/// is its own instance. A reference comparison with an equal atom made elsewhere is false;
		/// compare them with equalp, as the matchers in this program do.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom DotCharacter = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('.');
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DoubleKeyword = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":double");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom InitialValue = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(-1);
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IntegerKeyword = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":integer");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LongKeyword = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":long");
		/// <summary>
		/// MeKeyword, XMemberName and YMemberName are string atoms, not symbols, so they never
		/// match a symbol of the same spelling by reference.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MeKeyword = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Me");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ObjectKeyword = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":object");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SingleKeyword = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":single");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringKeyword = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":string");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VariantKeyword = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":variant");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom XMemberName = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("X");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom YMemberName = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Y");
	}
}
