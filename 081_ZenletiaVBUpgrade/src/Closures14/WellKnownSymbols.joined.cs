// Members the rules read from WellKnownSymbols that its other parts lack: joined from the same-named
// members of the sibling symbol tables (same name in a same-named class, or in another holder).
namespace Zenletia.VBUpgrade.Closures14
{
	partial class WellKnownSymbols
	{
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ArgumentSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("x");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExpSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("exp");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FailSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("fail");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom HandlerSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("handler");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TrueAtom = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("True");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ValueSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("value");
	}
}
