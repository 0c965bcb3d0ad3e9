// Slots the rules read from SymbolCatalog that no part of it declares, declared as its neighbours are:
// a member another table declares under the same name takes that value; other symbols and string
// atoms take their own names, Compound caches start null.
partial class SymbolCatalog
{
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallFunctor = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("call-functor");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IdentifierFunctor = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("identifier-functor");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MemberAccessFunctor = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("member-access-functor");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RestSegmentVariable = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rest-segment-variable");
}
