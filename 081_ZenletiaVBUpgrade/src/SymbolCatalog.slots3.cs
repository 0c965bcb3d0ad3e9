// Slots the rules read from SymbolCatalog that no part of it declares, declared as its neighbours are:
// a member another table declares under the same name takes that value; other symbols and string
// atoms take their own names, Compound caches start null.
namespace Zenletia.VBUpgrade
{
	partial class SymbolCatalog
	{
		/// <summary>
		/// The global:: qualification pins each type and the getSymbol call to the runtime's parser
		/// namespace, so a type named SymbolTable or SymbolAtom declared under Zenletia.VBUpgrade
		/// cannot capture these initializers.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpUnresolvedType = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&unresolved-type");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DotnetType = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("dotnet-type");
		/// <summary>
		/// "get-str2" is its own lookup string and is unrelated to the "get-str" held by
		/// Symbols.GetStrAtom.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetStr2 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-str2");
		/// <summary>
		/// The "%" prefix belongs to each of these names. "%string" and "%user-type" are the same
		/// strings that Symbols.PercentStringAtom and Symbols.PercentUserTypeAtom look up.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PercentBoolean = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%boolean");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PercentDate = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%date");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PercentObject = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%object");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PercentString = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%string");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PercentUserType = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%user-type");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SetIsType = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("set-is-type");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SetType = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("set-type");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbBooleanType = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb-boolean-type");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbDateType = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb-date-type");
	}
}
