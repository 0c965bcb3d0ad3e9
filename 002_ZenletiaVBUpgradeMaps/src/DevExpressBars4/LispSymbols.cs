/*
 * Interned symbol atoms are kept in public static fields, one per Lisp name, so that map closures
 * can look up, bind and set variables without calling `SymbolTable.getSymbol` again. The fields
 * are not readonly, so any code can reassign them.
 */
using System;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

namespace Zenletia.VBUpgrade.Maps.DevExpressBars4
{
	[Serializable]
	public class LispSymbols
	{
		public static SymbolAtom SeqKeyword = SymbolTable.getSymbol(":seq");
		public static SymbolAtom GetRescueInstanceName = SymbolTable.getSymbol("get-rescue-instance-name");
		/// <summary>
		/// This is the global tool-name list that the design-instance closure reads, extends and
		/// writes back with `setVariable`.
		/// </summary>
		public static SymbolAtom CurrentToolNames = SymbolTable.getSymbol("*current-activebar-tool-names*");
		/// <summary>
		/// This is the parameter name that the design-instance closure binds its single argument
		/// to.
		/// </summary>
		public static SymbolAtom Item = SymbolTable.getSymbol("item");
		public static SymbolAtom ConstructorKeyword = SymbolTable.getSymbol(":constructor");
		/// <summary>
		/// The ComboboxTool closure looks this up twice and calls both results.
		/// </summary>
		public static SymbolAtom EPair = SymbolTable.getSymbol("epair");
		public static SymbolAtom Extend = SymbolTable.getSymbol("extend");
		/// <summary>
		/// This is the parameter name that the ComboboxTool closure binds its single argument to.
		/// </summary>
		public static SymbolAtom Type = SymbolTable.getSymbol("type");
		public static SymbolAtom Segment = SymbolTable.getSymbol("segment");
		public static SymbolAtom CallXOperator = SymbolTable.getSymbol("callxoperator");
		public static SymbolAtom OriginalStructure = SymbolTable.getSymbol("original-structure");
		public static SymbolAtom Functor = SymbolTable.getSymbol("functor");
		public static SymbolAtom Rest = SymbolTable.getSymbol("rest");
		public static SymbolAtom MapSegment = SymbolTable.getSymbol("map-segment");
		public static SymbolAtom NewRest = SymbolTable.getSymbol("new-rest");
		public static SymbolAtom XVariable = SymbolTable.getSymbol("x");
		public static SymbolAtom Eval = SymbolTable.getSymbol("eval");
		public static SymbolAtom Result = SymbolTable.getSymbol("result");
		public static SymbolAtom EvalDepthFirst = SymbolTable.getSymbol("eval-depth-first");
		/// <summary>
		/// Lookups with this symbol match only the exact name string given here.
		/// </summary>
		public static SymbolAtom DeffIndentation = SymbolTable.getSymbol("*deff-identation*");
	}
}
