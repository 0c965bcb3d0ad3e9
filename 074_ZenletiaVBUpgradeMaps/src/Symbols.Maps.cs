using System;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.VBUpgrade.Maps
{
	/// <summary>
	/// Slots the rules of this namespace read from Symbols. Symbols are fetched once from the symbol table,
	/// string atoms hold their text, and Compound slots start null until their first caller builds them.
	/// </summary>
	[Serializable()]
	public class Symbols
	{
		public static SymbolAtom m968 = SymbolTable.getSymbol("e");
		public static SymbolAtom z1969 = SymbolTable.getSymbol("standard-field-options");
		public static SymbolAtom z1817 = SymbolTable.getSymbol("kind");
		public static SymbolAtom z1823 = SymbolTable.getSymbol("list");
		public static SymbolAtom z1825 = SymbolTable.getSymbol("rubyeventcorrection-justchangetodefaultwfcarguments");
		public static SymbolAtom z1829 = SymbolTable.getSymbol("default-rubycalleventfun");
		public static SymbolAtom m828 = SymbolTable.getSymbol(">>apply-event-call");
		public static SymbolAtom m822 = SymbolTable.getSymbol(">>apply-event-decl");
		public static SymbolAtom z1961 = SymbolTable.getSymbol("rubyeventvalidate-correction");
		public static SymbolAtom z1161 = SymbolTable.getSymbol("sc+field-ref");
		public static SymbolAtom m152 = SymbolTable.getSymbol("*helpers*");
		public static SymbolAtom m122 = SymbolTable.getSymbol("x");
		public static SymbolAtom z1149 = SymbolTable.getSymbol("extend");
		public static SymbolAtom m150 = SymbolTable.getSymbol("epair");
		public static SymbolAtom z1151 = SymbolTable.getSymbol("sc+class-ref-str");
		public static SymbolAtom z1155 = SymbolTable.getSymbol("&type");
		public static SymbolAtom z1157 = SymbolTable.getSymbol(":constructor");
	}
}
