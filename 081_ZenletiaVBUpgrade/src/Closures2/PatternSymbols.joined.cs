// Members the rules read from PatternSymbols that its other parts lack: joined from the same-named
// members of the sibling symbol tables (same name in a same-named class, or in another holder).
namespace Zenletia.VBUpgrade.Closures2
{
	partial class PatternSymbols
	{
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MarkerSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m");
	}
}
