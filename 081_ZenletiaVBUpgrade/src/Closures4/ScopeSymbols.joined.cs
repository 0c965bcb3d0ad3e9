// Members the rules read from ScopeSymbols that its other parts lack: joined from the same-named
// members of the sibling symbol tables (same name in a same-named class, or in another holder).
namespace Zenletia.VBUpgrade.Closures4
{
	partial class ScopeSymbols
	{
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FailSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("fail");
	}
}
