// Slots the rules read from RuleSymbols that no part of it declares, declared as its neighbours are:
// a member another table declares under the same name takes that value; other symbols and string
// atoms take their own names, Compound caches start null.
namespace Zenletia.VBUpgrade.FileInitialization
{
	partial class RuleSymbols
	{
		/// <summary>
		/// Static initializers in this part run in the order written, but their order relative to
		/// other parts of the partial class is not defined. No field here may rely on a field
		/// declared in another part already being set.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BuiltinsEntryName = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("builtins-entry-name");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ConstantName = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("constant-name");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExecutingName = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("executing-name");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExecutorName = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("executor-name");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom HelperRuleName = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("helper-rule-name");
		/// <summary>
		/// From here on each symbol name is exactly the field's own name, so renaming one of these
		/// fields without also changing its string leaves the two out of step.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m255402 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m255402");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m255404 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m255404");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m255408 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m255408");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m255414 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m255414");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m255416 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m255416");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m255420 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m255420");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m255422 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m255422");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m255424 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m255424");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m255464 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m255464");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m255466 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m255466");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m255520 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m255520");
		/// <summary>
		/// The z fields follow the same rule as the m fields above: field name and symbol name are
		/// the same text. A rename has to change both places.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1255403 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1255403");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1255411 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1255411");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1255413 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1255413");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1255415 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1255415");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1255417 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1255417");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1255421 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1255421");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1255423 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1255423");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1255465 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1255465");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1255467 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1255467");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1255521 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1255521");
	}
}
