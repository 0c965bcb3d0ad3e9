// Members the rules read from CompoundCache that its other parts lack: joined from the same-named
// members of the sibling symbol tables (same name in a same-named class, or in another holder).
namespace Zenletia.VBUpgrade.Closures22
{
	partial class CompoundCache
	{
		/// <summary>
		/// This is a string atom whose text is the qualified name of the Visual Basic CompareMethod
		/// type. It is not a symbol looked up in SymbolTable.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CompareMethodName = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.VisualBasic.CompareMethod");
		/// <summary>
		/// Equality has two distinct symbols, ":==" here and "=" below, and they are not
		/// interchangeable. Prefixes also differ between neighbours: LessSymbol is "%&lt;" and
		/// IsSymbol "%is", while GreaterSymbol is a bare "&gt;".
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EqualOperator = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":==");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EqualsSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("=");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GreaterSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(">");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%is");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom KeywordSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("keyword");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LessSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%<");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NotEqualOperator = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":<>");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ObjectTypeValue = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("objecttype");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Value = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("value");
	}
}
