using System;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

namespace Zenletia.VBUpgrade.Maps
{
	/// <summary>
	/// Symbols the rules of this package look up in their environment, interned once through
	/// SymbolTable.getSymbol when the class is first used.
	/// </summary>
	[Serializable]
	public class MapSymbols
	{
		/// <summary>
		/// Field names and symbol texts differ, e.g. AlternateFunctor holds "alternate-functor" and
		/// ArgumentSymbol holds "argument". Rules match on the text, so a field can be renamed but
		/// its string must stay as the rules spell it. Each text here is distinct, so no two fields
		/// share a symbol.
		/// </summary>
		public static SymbolAtom AlternateFunctor = SymbolTable.getSymbol("alternate-functor");
		public static SymbolAtom ArgsPattern = SymbolTable.getSymbol("args-pattern");
		public static SymbolAtom ArgumentSymbol = SymbolTable.getSymbol("argument");
		public static SymbolAtom AssignFn = SymbolTable.getSymbol("assign-fn");
		public static SymbolAtom CombineSymbol = SymbolTable.getSymbol("combine");
		public static SymbolAtom ControlVar = SymbolTable.getSymbol("control-var");
		public static SymbolAtom DateTypeFn = SymbolTable.getSymbol("date-type-fn");
		public static SymbolAtom DateVar = SymbolTable.getSymbol("date-var");
		public static SymbolAtom EvaluateFn = SymbolTable.getSymbol("evaluate-fn");
		public static SymbolAtom IdentifierFn = SymbolTable.getSymbol("identifier-fn");
		public static SymbolAtom IntrinsicSymbol = SymbolTable.getSymbol("intrinsic");
		public static SymbolAtom LiteralFn = SymbolTable.getSymbol("literal-fn");
		public static SymbolAtom MemberAccessFn = SymbolTable.getSymbol("member-access-fn");
		public static SymbolAtom PairFunctor = SymbolTable.getSymbol("pair-functor");
		public static SymbolAtom PairSymbol = SymbolTable.getSymbol("pair");
		public static SymbolAtom TranslateFn = SymbolTable.getSymbol("translate-fn");
		public static SymbolAtom TypeCheckFn = SymbolTable.getSymbol("type-check-fn");
		public static SymbolAtom TypeMapSymbol = SymbolTable.getSymbol("type-map");
		/// <summary>
		/// Like the rest, this field is not readonly: replacing the atom changes it for every rule
		/// that reads the field later.
		/// </summary>
		public static SymbolAtom ValueVar = SymbolTable.getSymbol("value-var");
	}
}
