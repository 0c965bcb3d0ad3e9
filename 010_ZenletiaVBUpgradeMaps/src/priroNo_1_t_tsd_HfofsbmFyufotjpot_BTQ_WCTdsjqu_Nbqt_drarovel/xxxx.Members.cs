using System;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel
{
	/// <summary>
	/// Members the rules read from this table that no part of it declared: symbols and strings spelled
	/// from their names, Compound caches starting null like their neighbours.
	/// </summary>
	public partial class xxxx
	{
		/// <summary>
		/// Each field holds the symbol for its hyphenated string, not for the field name. Lookups
		/// find values by that symbol, so editing a string retargets every use of the field, while
		/// renaming a field changes nothing when the code runs.
		/// </summary>
		public static SymbolAtom appendFunction = SymbolTable.getSymbol("append-function");
		public static SymbolAtom argumentFunction = SymbolTable.getSymbol("argument-function");
		public static SymbolAtom callFunctor = SymbolTable.getSymbol("call-functor");
		public static SymbolAtom characterVariable = SymbolTable.getSymbol("character-variable");
		public static SymbolAtom combineFunction = SymbolTable.getSymbol("combine-function");
		public static SymbolAtom contextFunction = SymbolTable.getSymbol("context-function");
		public static SymbolAtom convertFunction = SymbolTable.getSymbol("convert-function");
		public static SymbolAtom emptyCallFunctor = SymbolTable.getSymbol("empty-call-functor");
		public static SymbolAtom executingSymbol = SymbolTable.getSymbol("executing-symbol");
		public static SymbolAtom executingVariable = SymbolTable.getSymbol("executing-variable");
		public static SymbolAtom firstArgumentVariable = SymbolTable.getSymbol("first-argument-variable");
		public static SymbolAtom guardVariable = SymbolTable.getSymbol("guard-variable");
		public static SymbolAtom innerFunction = SymbolTable.getSymbol("inner-function");
		public static SymbolAtom inputVariable = SymbolTable.getSymbol("input-variable");
		public static SymbolAtom lengthFunction = SymbolTable.getSymbol("length-function");
		public static SymbolAtom listFunction = SymbolTable.getSymbol("list-function");
		public static SymbolAtom literalFunction = SymbolTable.getSymbol("literal-function");
		public static SymbolAtom middleFunction = SymbolTable.getSymbol("middle-function");
		public static SymbolAtom outerFunction = SymbolTable.getSymbol("outer-function");
		public static SymbolAtom quoteFunction = SymbolTable.getSymbol("quote-function");
		public static SymbolAtom restArgumentsVariable = SymbolTable.getSymbol("rest-arguments-variable");
		public static SymbolAtom secondArgumentVariable = SymbolTable.getSymbol("second-argument-variable");
		public static SymbolAtom symbolFunction = SymbolTable.getSymbol("symbol-function");
		public static SymbolAtom thirdArgumentVariable = SymbolTable.getSymbol("third-argument-variable");
		public static SymbolAtom typedFunctor = SymbolTable.getSymbol("typed-functor");
	}
}
