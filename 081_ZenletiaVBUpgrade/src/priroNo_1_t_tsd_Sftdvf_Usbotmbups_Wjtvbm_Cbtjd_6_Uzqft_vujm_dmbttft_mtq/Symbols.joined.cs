// Members the rules read from Symbols that its other parts lack: joined from the same-named
// members of the sibling symbol tables (same name in a same-named class, or in another holder).
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_vujm_dmbttft_mtq
{
	partial class Symbols
	{
		/// <summary>
		/// The field names do not always match the symbol text. Evaluate looks up "eval", NullP
		/// "null?" and NumberP "number?". The text is what SymbolTable is asked for, so a change of
		/// meaning belongs in the literal, not the field name.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Argument = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("argument");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Code = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("code");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Evaluate = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Imports = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("imports");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Modules = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("modules");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NullP = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("null?");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NumberP = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("number?");
		/// <summary>
		/// Quote is a CharacterAtom holding the double-quote character, not a symbol fetched from
		/// SymbolTable.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom Quote = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('"');
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Required = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("required");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Seg = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("seg");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Word = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("word");
	}
}
