// Members the rules read from Symbols that its other parts lack: joined from the same-named
// members of the sibling symbol tables (same name in a same-named class, or in another holder).
partial class Symbols
{
	/// <summary>
	/// The spec leaves the order of static initializers across partial declarations of one class
	/// unspecified, so no field here should count on a field in another part of Symbols being set
	/// first. None of these fields is readonly, so any assignment replaces the atom for every later
	/// reader.
	/// </summary>
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AddOperator = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%+");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BitAndOperator = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%bitand");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BitOrOperator = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%bitor");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BitXorOperator = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%bitxor");
	/// <summary>
	/// UpgradeSymbols.CallXOperator passes the same "callxoperator" text through a separate
	/// getSymbol call.
	/// </summary>
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallXOperatorSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("callxoperator");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ConcatOperator = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%concat");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EqualsOperator = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%==");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EvalSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Func2 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("func2");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NumberPredicateSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("number?");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ParenOperator = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%paren");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PostDecrementOperator = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%pos--");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PostIncrementOperator = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%pos++");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ShiftRightOperator = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%>>");
	/// <summary>
	/// This text starts with a colon, unlike the percent-prefixed operators around it.
	/// UpgradeSymbols.SubtractOperator passes the same ":-" text.
	/// </summary>
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SubtractOperator = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":-");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom XSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("x");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom XorOperator = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%xor");
}
