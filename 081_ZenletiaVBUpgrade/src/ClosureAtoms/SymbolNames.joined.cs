// Members the rules read from SymbolNames that its other parts lack: joined from the same-named
// members of the sibling symbol tables (same name in a same-named class, or in another holder).
namespace Zenletia.VBUpgrade.ClosureAtoms
{
	partial class SymbolNames
	{
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ArgumentSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("x");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ConditionSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("condition");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExecuteSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":execute");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FailSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("fail");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ValueVariable = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval-depth-first");
	}
}
