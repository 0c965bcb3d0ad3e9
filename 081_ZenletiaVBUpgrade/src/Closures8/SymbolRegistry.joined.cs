// Members the rules read from SymbolRegistry that its other parts lack: joined from the same-named
// members of the sibling symbol tables (same name in a same-named class, or in another holder).
namespace Zenletia.VBUpgrade.Closures8
{
	partial class SymbolRegistry
	{
		/// <summary>
		/// ArgumentSymbol and FirstVarSymbol both come from getSymbol("x"). Reference comparisons
		/// treat them as one symbol only if getSymbol returns the same instance for a repeated
		/// name.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ArgumentSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("x");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ArgumentsSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("arguments");
		/// <summary>
		/// These fields are not readonly, so an assignment replaces the symbol for every later
		/// reader.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ContextSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("c");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FailSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("fail");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FirstVarSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("x");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MemberNameSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("membername");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NameSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("name");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RegisterSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("r");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SecondVarSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("y");
	}
}
