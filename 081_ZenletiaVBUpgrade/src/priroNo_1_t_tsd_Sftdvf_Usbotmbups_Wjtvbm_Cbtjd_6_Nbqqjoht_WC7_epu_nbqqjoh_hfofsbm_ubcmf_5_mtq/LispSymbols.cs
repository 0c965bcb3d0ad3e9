/*
 * Holds, as public static fields of one class, the SymbolAtom values that SymbolTable.getSymbol
 * returns for a fixed set of name strings, so other code can use a field in place of the string.
 * Every field is set by a static initializer, and C# runs these once, in the order written, before
 * the class is first used. There are no methods and no instance state.
 */
using System;

using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_5_mtq
{
	/// <summary>
	/// Instances carry no data, because every member is static and the runtime's serialization
	/// covers only instance fields.
	/// </summary>
	[Serializable()]
	public class LispSymbols
	{
		
		/// <summary>
		/// The fields are public and not readonly, so any code can replace one. Every later reader
		/// of that field then sees the replacement instead of the value this initializer stored.
		/// </summary>
		public static SymbolAtom SymbolS = SymbolTable.getSymbol("s");
		public static SymbolAtom IndexSymbol = SymbolTable.getSymbol("index");
		/// <summary>
		/// Names beginning with an ampersand, here and in the id and dot markers below, are passed
		/// to getSymbol with the ampersand included.
		/// </summary>
		public static SymbolAtom CallMarker = SymbolTable.getSymbol("&call");
		public static SymbolAtom ParamListMarker = SymbolTable.getSymbol("&param-list");
		public static SymbolAtom IdMarker = SymbolTable.getSymbol("&id");
		public static SymbolAtom GetImeModeValue = SymbolTable.getSymbol("get-imemodevalue");
		public static SymbolAtom ImeModeValue = SymbolTable.getSymbol("imemodevalue");
		/// <summary>
		/// The leading colon is part of the name string, so ":and" and ":def" are different strings
		/// from "and" and "def".
		/// </summary>
		public static SymbolAtom ValInArray = SymbolTable.getSymbol(":valinarray");
		public static SymbolAtom NotEqualOp = SymbolTable.getSymbol(":<>");
		public static SymbolAtom GreaterOp = SymbolTable.getSymbol(":>");
		public static SymbolAtom AndOp = SymbolTable.getSymbol(":and");
		public static SymbolAtom ConstructorKeyword = SymbolTable.getSymbol(":constructor");
		public static SymbolAtom DimensionsKeyword = SymbolTable.getSymbol(":dimensions");
		public static SymbolAtom ArrayKeyword = SymbolTable.getSymbol(":array");
		public static SymbolAtom DefKeyword = SymbolTable.getSymbol(":def");
		public static SymbolAtom DefListKeyword = SymbolTable.getSymbol(":def-list");
		/// <summary>
		/// Names wrapped in asterisks keep both asterisks in the string given to getSymbol.
		/// </summary>
		public static SymbolAtom StatementsControl = SymbolTable.getSymbol("*statements-control*");
		public static SymbolAtom AddPreStats = SymbolTable.getSymbol("add-pre-stats");
		public static SymbolAtom GetNewVarName = SymbolTable.getSymbol("get-new-var-name");
		public static SymbolAtom VarName = SymbolTable.getSymbol("var-name");
		public static SymbolAtom FixHelpFileName = SymbolTable.getSymbol("fixhelpfilename");
		public static SymbolAtom CurrentProjectUsesHelp = SymbolTable.getSymbol("*current-project-uses-help*");
		public static SymbolAtom AddHelpSupport = SymbolTable.getSymbol("add-help-support");
		/// <summary>
		/// The trailing question mark is part of the name string.
		/// </summary>
		public static SymbolAtom CurrentMigrationToNewNetPlatform = SymbolTable.getSymbol("current-migration-to-new-net-platform?");
		public static SymbolAtom LogWasNotUpgradedFunc = SymbolTable.getSymbol("log-was-not-upgraded-func");
		public static SymbolAtom ExprSymbol = SymbolTable.getSymbol("expr");
		public static SymbolAtom NetFrameworkVersion = SymbolTable.getSymbol("*net-framework-version*");
		public static SymbolAtom EqualPredicate = SymbolTable.getSymbol("equal?");
		public static SymbolAtom Helpers = SymbolTable.getSymbol("*helpers*");
		public static SymbolAtom ScFunCall = SymbolTable.getSymbol("sc+fun-call");
		public static SymbolAtom CallKeyword = SymbolTable.getSymbol(":call");
		/// <summary>
		/// Names made of operator characters such as "&gt;&gt;", "-&gt;" and ":=" are handed to
		/// getSymbol unchanged, like every other name here.
		/// </summary>
		public static SymbolAtom WithoutMap = SymbolTable.getSymbol(">>without-map");
		public static SymbolAtom ResArrow = SymbolTable.getSymbol("->res");
		public static SymbolAtom AssignOp = SymbolTable.getSymbol(":=");
		public static SymbolAtom LogWasNotUpgraded = SymbolTable.getSymbol("log-was-not-upgraded");
		public static SymbolAtom AndAssignMarker = SymbolTable.getSymbol("&=");
		public static SymbolAtom SymbolZ = SymbolTable.getSymbol("z");
		public static SymbolAtom IdKeyword = SymbolTable.getSymbol(":id");
		public static SymbolAtom FuncallKeyword = SymbolTable.getSymbol(":funcall");
		public static SymbolAtom DotKeyword = SymbolTable.getSymbol(":dot");
		public static SymbolAtom DotMarker = SymbolTable.getSymbol("&dot");
		public static SymbolAtom SymbolY = SymbolTable.getSymbol("y");
		public static SymbolAtom Expression = SymbolTable.getSymbol("expression");
		public static SymbolAtom ListStar = SymbolTable.getSymbol("list*");
		public static SymbolAtom MapsTable = SymbolTable.getSymbol("*maps-table*");
		public static SymbolAtom IncludeValuesInTable = SymbolTable.getSymbol("include-values-in-table");
		public static SymbolAtom Segment = SymbolTable.getSymbol("segment");
		public static SymbolAtom CallXOperator = SymbolTable.getSymbol("callxoperator");
		public static SymbolAtom OriginalStructure = SymbolTable.getSymbol("original-structure");
		public static SymbolAtom Functor = SymbolTable.getSymbol("functor");
		public static SymbolAtom Rest = SymbolTable.getSymbol("rest");
		public static SymbolAtom MapSegment = SymbolTable.getSymbol("map-segment");
		public static SymbolAtom NewRest = SymbolTable.getSymbol("new-rest");
		public static SymbolAtom SymbolX = SymbolTable.getSymbol("x");
		public static SymbolAtom Eval = SymbolTable.getSymbol("eval");
		public static SymbolAtom Result = SymbolTable.getSymbol("result");
		public static SymbolAtom EvalDepthFirst = SymbolTable.getSymbol("eval-depth-first");
		/// <summary>
		/// This is the last initializer to run. If any getSymbol call above throws, the class fails
		/// to initialize, and each later access to any field throws TypeInitializationException.
		/// </summary>
		public static SymbolAtom DeffIdentation = SymbolTable.getSymbol("*deff-identation*");
	}
}
