/*
 * Holds a fixed set of symbol atoms, each fetched by name from SymbolTable.getSymbol when the
 * class's static fields are initialized, so mapping rules can refer to them through named fields
 * instead of repeating the lookup strings. The fields are public, static and not readonly, so
 * every reference reads whatever atom the field currently holds.
 */
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
namespace Zenletia.VBUpgrade.Maps.LispSymbols
{
	/// <summary>
	/// Predefined symbols shared by the mapping rules.
	/// </summary>
	[System.Serializable()]
	public class SymbolNames
	{
		/// <summary>
		/// Instances carry no state of their own, since every member below is static and can be
		/// used without constructing an object.
		/// </summary>
		public SymbolNames()
		{
		}
		/// <summary>
		/// Static field initializers run in the order written, once, when the type is first
		/// initialized.
		/// </summary>
		public static SymbolAtom VarTransaction = SymbolTable.getSymbol("vartransaction");
		public static SymbolAtom InitNew = SymbolTable.getSymbol("initnew");
		public static SymbolAtom Remove = SymbolTable.getSymbol("rm");
		public static SymbolAtom TypeCheck = SymbolTable.getSymbol("tc");
		public static SymbolAtom Commit = SymbolTable.getSymbol("commit");
		public static SymbolAtom Async = SymbolTable.getSymbol("async");
		public static SymbolAtom Retaining = SymbolTable.getSymbol("retaining");
		/// <summary>
		/// Each string is passed as the key exactly as written, including prefix characters such as
		/// ':', '&amp;', '-&gt;' or '--'.
		/// </summary>
		public static SymbolAtom Id = SymbolTable.getSymbol(":id");
		public static SymbolAtom Result = SymbolTable.getSymbol("->res");
		public static SymbolAtom Dot = SymbolTable.getSymbol(":dot");
		public static SymbolAtom FunCall = SymbolTable.getSymbol(":funcall");
		public static SymbolAtom AmpCall = SymbolTable.getSymbol("&call");
		public static SymbolAtom FunctionMarker = SymbolTable.getSymbol("f");
		public static SymbolAtom ParamList = SymbolTable.getSymbol("&param-list");
		public static SymbolAtom AmpDot = SymbolTable.getSymbol("&dot");
		public static SymbolAtom Abort = SymbolTable.getSymbol("abort");
		public static SymbolAtom Instance = SymbolTable.getSymbol("instance");
		public static SymbolAtom StandardNoMap = SymbolTable.getSymbol("standard-no-map");
		public static SymbolAtom Expr = SymbolTable.getSymbol("--expr");
		public static SymbolAtom Constructor = SymbolTable.getSymbol(":constructor");
		public static SymbolAtom EPair = SymbolTable.getSymbol("epair");
		public static SymbolAtom Extend = SymbolTable.getSymbol("extend");
		public static SymbolAtom Segment = SymbolTable.getSymbol("segment");
		public static SymbolAtom CallXOperator = SymbolTable.getSymbol("callxoperator");
		public static SymbolAtom OriginalStructure = SymbolTable.getSymbol("original-structure");
		public static SymbolAtom Functor = SymbolTable.getSymbol("functor");
		public static SymbolAtom Rest = SymbolTable.getSymbol("rest");
		public static SymbolAtom MapSegment = SymbolTable.getSymbol("map-segment");
		public static SymbolAtom NewRest = SymbolTable.getSymbol("new-rest");
		public static SymbolAtom XSymbol = SymbolTable.getSymbol("x");
		public static SymbolAtom Eval = SymbolTable.getSymbol("eval");
		/// <summary>
		/// This field is distinct from Result, which is looked up with "-&gt;res" rather than
		/// "result".
		/// </summary>
		public static SymbolAtom ResultSymbol = SymbolTable.getSymbol("result");
		public static SymbolAtom EvalDepthFirst = SymbolTable.getSymbol("eval-depth-first");
		/// <summary>
		/// The surrounding asterisks are part of the lookup string, not formatting.
		/// </summary>
		public static SymbolAtom DeffIdentation = SymbolTable.getSymbol("*deff-identation*");
	}
}
