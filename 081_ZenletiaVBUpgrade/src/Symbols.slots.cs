// Slots the rules read from Symbols that no part of it declares, declared as its neighbours are:
// a member another table declares under the same name takes that value; other symbols and string
// atoms take their own names, Compound caches start null.
partial class Symbols
{
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CeilingSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ceiling-symbol");
}
