// Members the rules read from ClosureCache that its other parts lack: joined from the same-named
// members of the sibling symbol tables (same name in a same-named class, or in another holder).
namespace Zenletia.VBUpgrade.Closures13
{
	partial class ClosureCache
	{
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RestArgs = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rest-args");
	}
}
