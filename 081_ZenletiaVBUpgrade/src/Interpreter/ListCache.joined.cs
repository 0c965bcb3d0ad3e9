// Members the rules read from ListCache that its other parts lack: joined from the same-named
// members of the sibling symbol tables (same name in a same-named class, or in another holder).
namespace Zenletia.VBUpgrade.Interpreter
{
	partial class ListCache
	{
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IdSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":id");
	}
}
