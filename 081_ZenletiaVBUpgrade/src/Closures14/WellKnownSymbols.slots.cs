// Slots the rules read from WellKnownSymbols that no part of it declares, declared as its neighbours are:
// a member another table declares under the same name takes that value; other symbols and string
// atoms take their own names, Compound caches start null.
namespace Zenletia.VBUpgrade.Closures14
{
	partial class WellKnownSymbols
	{
		/// <summary>
		/// The string passed to getSymbol decides the symbol, not the field name. Renaming
		/// BoundArgument keeps "bound-argument", but editing the string changes which binding every
		/// lookup through this field finds. C# runs static initializers in text order within one
		/// part, while the order across the parts of a partial class is unspecified. So no
		/// initializer here may read a field declared in another part.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BoundArgument = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("bound-argument");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallerNameSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("caller-name-symbol");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallerSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("caller-symbol");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CurrentContextSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("current-context-symbol");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DefineConstant = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("define-constant");
		/// <summary>
		/// EmitWarningProcedure, WarningProcedure and WarningFunctionSymbol pass three different
		/// strings, so they name three separate symbols. Using one in place of another reads a
		/// different binding.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EmitWarningProcedure = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("emit-warning-procedure");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EmptyStreamSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("empty-stream-symbol");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExecutingMatcher = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("executing-matcher");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExecutingSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("executing-symbol");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExecutorName = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("executor-name");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExecutorVariable = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("executor-variable");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FirstArgVariable = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("first-arg-variable");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MapSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("map-symbol");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MapToProcedure = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("map-to-procedure");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MappingModule = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("mapping-module");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MatchContextSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("match-context-symbol");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MatchVariable = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("match-variable");
		/// <summary>
		/// NoMatch and NoMatchSymbol differ only by the "-symbol" suffix in their strings. They are
		/// still two names, and swapping one for the other changes what a rule reads.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NoMatch = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("no-match");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NoMatchSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("no-match-symbol");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ShortcutRuleFunction = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("shortcut-rule-function");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymsSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("syms-symbol");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom WarningFunctionSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("warning-function-symbol");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom WarningIdSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("warning-id-symbol");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom WarningProcedure = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("warning-procedure");
		/// <summary>
		/// These slots take their own member names as symbol names, as the header states. The
		/// string has to keep matching the field name character for character. The fields are
		/// assignable, so a reader gets whatever symbol the field holds at that moment.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m220732 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m220732");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m220734 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m220734");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m221674 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m221674");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1220597 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1220597");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1220619 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1220619");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1220731 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1220731");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1220733 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1220733");
	}
}
