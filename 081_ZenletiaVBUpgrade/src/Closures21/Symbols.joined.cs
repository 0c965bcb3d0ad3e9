// Members the rules read from Symbols that its other parts lack: joined from the same-named
// members of the sibling symbol tables (same name in a same-named class, or in another holder).
namespace Zenletia.VBUpgrade.Closures21
{
	partial class Symbols
	{
		/// <summary>
		/// AddItem is a string atom made with new, unlike the symbols below, which all come from
		/// SymbolTable.getSymbol. Being a different type, it is never the same object as one of
		/// them, so a reference comparison with a symbol fails.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AddItem = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AddItem");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Argument = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("argument");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Arguments = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("arguments");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Category = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("category");
		/// <summary>
		/// A symbol's text need not match its field name: Concat reads ":concat", ReturnValue
		/// "return-value", StartSymbol "start" and StringEquals "string=?". Renaming a field leaves
		/// that text as it is.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Concat = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":concat");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Expression = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("expression");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Message = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("message");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Prefix = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("prefix");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Report = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("report");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ReturnValue = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("return-value");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StartSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("start");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringEquals = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("string=?");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Transform = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("transform");
	}
}
