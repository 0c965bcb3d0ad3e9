using System;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.VBUpgrade.Maps
{
	/// <summary>
	/// Slots the rules of this namespace read from LispSymbols. Symbols are fetched once from the symbol table,
	/// string atoms hold their text, and Compound slots start null until their first caller builds them.
	/// </summary>
	[Serializable()]
	public class LispSymbols
	{
		public static SymbolAtom SymbolS = SymbolTable.getSymbol("s");
		public static SymbolAtom ParamList = SymbolTable.getSymbol("&param-list");
		public static SymbolAtom Expression = SymbolTable.getSymbol("expression");
		public static SymbolAtom Filter = SymbolTable.getSymbol("filter");
		public static SymbolAtom Params = SymbolTable.getSymbol("params");
		public static SymbolAtom DotParam = SymbolTable.getSymbol("&dot");
		public static SymbolAtom SymbolX = SymbolTable.getSymbol("x");
		public static SymbolAtom SymbolY = SymbolTable.getSymbol("y");
		public static SymbolAtom FuncallKeyword = SymbolTable.getSymbol(":funcall");
		public static SymbolAtom DotKeyword = SymbolTable.getSymbol(":dot");
		public static SymbolAtom ResArrow = SymbolTable.getSymbol("->res");
		public static SymbolAtom IdKeyword = SymbolTable.getSymbol(":id");
		public static SymbolAtom CallParam = SymbolTable.getSymbol("&call");
	}
}
