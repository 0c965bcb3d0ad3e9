// Slots the rules read from SymbolCatalog that no part of it declares, declared as its neighbours are:
// a member another table declares under the same name takes that value; other symbols and string
// atoms take their own names, Compound caches start null.
partial class SymbolCatalog
{
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AlternativeQuerySymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("alternative-query-symbol");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallArgumentsVariable = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("call-arguments-variable");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallFunctor = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("call-functor");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallTargetVariable = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("call-target-variable");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FirstArgumentVariable = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("first-argument-variable");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IdentifierFunctor = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("identifier-functor");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MemberAccessFunctor = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("member-access-functor");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MemberOwnerVariable = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("member-owner-variable");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom QueryFunctor = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("query-functor");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RestSegmentVariable = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rest-segment-variable");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SecondArgumentVariable = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("second-argument-variable");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ThirdArgumentVariable = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("third-argument-variable");
}
