/*
 * Fetches each symbol name the closures in this namespace use from SymbolTable.getSymbol and keeps
 * the atoms in static fields. The lookups run when the class is first initialized.
 * MapSegmentClosure uses these atoms in three ways: as binding names in its frames, as variable
 * names looked up to reach runtime functions such as eval, format and map-segment, and as a marker
 * compared against the caller's exp.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.VBUpgrade.Closures19 {
	[Serializable()]
	public class Symbols {
		/// <summary>
		/// Positional names param1 to param10, plus s0 and s1. The fields are not declared in
		/// numeric order, and nothing shown depends on that order.
		/// </summary>
		public static SymbolAtom Param10 = SymbolTable.getSymbol("param10");
		public static SymbolAtom Param9 = SymbolTable.getSymbol("param9");
		public static SymbolAtom Param8 = SymbolTable.getSymbol("param8");
		public static SymbolAtom Param7 = SymbolTable.getSymbol("param7");
		public static SymbolAtom Param6 = SymbolTable.getSymbol("param6");
		public static SymbolAtom Param5 = SymbolTable.getSymbol("param5");
		public static SymbolAtom Param4 = SymbolTable.getSymbol("param4");
		public static SymbolAtom Param3 = SymbolTable.getSymbol("param3");
		public static SymbolAtom Param2 = SymbolTable.getSymbol("param2");
		public static SymbolAtom Slot1 = SymbolTable.getSymbol("s1");
		public static SymbolAtom Param1 = SymbolTable.getSymbol("param1");
		public static SymbolAtom Slot0 = SymbolTable.getSymbol("s0");
		/// <summary>
		/// string, string-append, number?, get-string-from-num and the migration-log names are
		/// fetched here as well. Their getSymbol calls run during the same static initialization as
		/// the others.
		/// </summary>
		public static SymbolAtom StringSymbol = SymbolTable.getSymbol("string");
		public static SymbolAtom StringAppend = SymbolTable.getSymbol("string-append");
		public static SymbolAtom Ewi = SymbolTable.getSymbol("ewi");
		public static SymbolAtom NumberPredicate = SymbolTable.getSymbol("number?");
		public static SymbolAtom MigrationLogVariable = SymbolTable.getSymbol("*rs-migration-log*");
		public static SymbolAtom GetLogMessageForKablok = SymbolTable.getSymbol("crsmigrationlog-getlogmessageforkablok");
		public static SymbolAtom Num = SymbolTable.getSymbol("num");
		public static SymbolAtom GetStringFromNum = SymbolTable.getSymbol("get-string-from-num");
		/// <summary>
		/// symbol?, symbol-&gt;string and format are looked up and applied by EvaluateBody: symbol?
		/// picks the branch, and the other two build the not-found message.
		/// </summary>
		public static SymbolAtom SymbolPredicate = SymbolTable.getSymbol("symbol?");
		public static SymbolAtom SymbolToString = SymbolTable.getSymbol("symbol->string");
		public static SymbolAtom Format = SymbolTable.getSymbol("format");
		/// <summary>
		/// params, id, functor, rest, original-structure, new-rest, x and result are the keys
		/// MapSegmentClosure binds in frames or defines in the environment. It reads them back with
		/// lookupVariable.
		/// </summary>
		public static SymbolAtom Params = SymbolTable.getSymbol("params");
		public static SymbolAtom IdSymbol = SymbolTable.getSymbol("id");
		public static SymbolAtom SetParamOnEwi = SymbolTable.getSymbol("set-param-on-ewi");
		public static SymbolAtom GetStringRes = SymbolTable.getSymbol("get-string-res");
		public static SymbolAtom SegmentSymbol = SymbolTable.getSymbol("segment");
		/// <summary>
		/// apply compares exp with this atom by reference. It therefore matches only when the
		/// caller passes the same atom SymbolTable returns for callxoperator.
		/// </summary>
		public static SymbolAtom CallxOperator = SymbolTable.getSymbol("callxoperator");
		public static SymbolAtom OriginalStructure = SymbolTable.getSymbol("original-structure");
		public static SymbolAtom Functor = SymbolTable.getSymbol("functor");
		public static SymbolAtom Rest = SymbolTable.getSymbol("rest");
		/// <summary>
		/// map-segment, eval and eval-depth-first are looked up as functions by DefineNewRest,
		/// DefineEvalResult and EvalDepthFirstCall. eval is applied with the optimized environment
		/// as its second argument.
		/// </summary>
		public static SymbolAtom MapSegment = SymbolTable.getSymbol("map-segment");
		public static SymbolAtom NewRest = SymbolTable.getSymbol("new-rest");
		public static SymbolAtom XSymbol = SymbolTable.getSymbol("x");
		public static SymbolAtom Eval = SymbolTable.getSymbol("eval");
		public static SymbolAtom Result = SymbolTable.getSymbol("result");
		public static SymbolAtom EvalDepthFirst = SymbolTable.getSymbol("eval-depth-first");
		public static SymbolAtom DeffIdentation = SymbolTable.getSymbol("*deff-identation*");
	}
}
