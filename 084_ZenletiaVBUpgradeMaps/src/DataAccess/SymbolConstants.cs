/*
 * Collects symbol atoms for the maps in this namespace as public static fields, each fetched by
 * name from SymbolTable.getSymbol. All lookups happen once, when the class is first initialized.
 * The names mix symbols with a leading colon, markers with a leading ampersand, names wrapped in
 * asterisks, and plain words and single letters. Callers read these fields instead of looking the
 * names up again, so they all share whatever atom the table returned at initialization. The class
 * holds no instance state.
 */
using System;
using System.Security.Permissions;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
namespace Zenletia.VBUpgrade.Maps.DataAccess {
	/// <summary>
	/// No instance fields exist, so serializing an instance carries no data.
	/// </summary>
	[Serializable()]
	public class SymbolConstants {
		public SymbolConstants() {
		}
		
		/// <summary>
		/// Lookups run in declaration order during type initialization; if getSymbol throws, the
		/// type fails to initialize and every later use of this class fails too.
		/// </summary>
		public static SymbolAtom StandardFunOptions = SymbolTable.getSymbol("standard-fun-options");
		
		public static SymbolAtom SqlStat = SymbolTable.getSymbol("sqlstat");
		
		public static SymbolAtom CursorName = SymbolTable.getSymbol("cursorname");
		
		/// <summary>
		/// The string passed is an operator spelling, so callers use the field name instead of
		/// writing the symbol text themselves.
		/// </summary>
		public static SymbolAtom Assign = SymbolTable.getSymbol(":=");
		
		public static SymbolAtom NewOp = SymbolTable.getSymbol(":new");
		
		public static SymbolAtom ScConstructor = SymbolTable.getSymbol("sc+constructor");
		
		public static SymbolAtom DefOp = SymbolTable.getSymbol(":def");
		
		public static SymbolAtom SeqOp = SymbolTable.getSymbol(":seq");
		
		/// <summary>
		/// Asterisk-wrapped names are looked up with the asterisks included, since the string
		/// passed is the whole symbol name.
		/// </summary>
		public static SymbolAtom StatementsControl = SymbolTable.getSymbol("*statements-control*");
		
		public static SymbolAtom AddPreStats = SymbolTable.getSymbol("add-pre-stats");
		
		public static SymbolAtom GenerateNewName = SymbolTable.getSymbol("generate-new-name");
		
		public static SymbolAtom TempParamRef = SymbolTable.getSymbol("temp-param-ref");
		
		public static SymbolAtom ResX = SymbolTable.getSymbol("res-x");
		
		/// <summary>
		/// Single-letter symbols such as s, e, f, y and x are kept under field names that repeat
		/// the letter.
		/// </summary>
		public static SymbolAtom SymbolS = SymbolTable.getSymbol("s");
		
		public static SymbolAtom SqlStmt = SymbolTable.getSymbol("sqlstmt");
		
		public static SymbolAtom Options = SymbolTable.getSymbol("options");
		
		/// <summary>
		/// Ampersand names are passed whole, with the ampersand as part of the name.
		/// </summary>
		public static SymbolAtom AmpersandId = SymbolTable.getSymbol("&id");
		
		public static SymbolAtom TypeDot = SymbolTable.getSymbol("&type-dot");
		
		public static SymbolAtom StandardFieldOptions = SymbolTable.getSymbol("standard-field-options");
		
		public static SymbolAtom SymbolE = SymbolTable.getSymbol("e");
		
		public static SymbolAtom IdOp = SymbolTable.getSymbol(":id");
		
		public static SymbolAtom DotOp = SymbolTable.getSymbol(":dot");
		
		public static SymbolAtom FuncallOp = SymbolTable.getSymbol(":funcall");
		
		public static SymbolAtom Helpers = SymbolTable.getSymbol("*helpers*");
		
		public static SymbolAtom ScMethodCall = SymbolTable.getSymbol("sc+method-call");
		
		/// <summary>
		/// Looked up exactly as written, arrow included.
		/// </summary>
		public static SymbolAtom ResultArrow = SymbolTable.getSymbol("->res");
		
		public static SymbolAtom TheInstanceTrans = SymbolTable.getSymbol("the-instance-trans");
		
		public static SymbolAtom CallMarker = SymbolTable.getSymbol("&call");
		
		public static SymbolAtom SymbolF = SymbolTable.getSymbol("f");
		
		public static SymbolAtom ParamList = SymbolTable.getSymbol("&param-list");
		
		public static SymbolAtom DotMarker = SymbolTable.getSymbol("&dot");
		
		public static SymbolAtom SymbolY = SymbolTable.getSymbol("y");
		
		public static SymbolAtom Expression = SymbolTable.getSymbol("expression");
		
		public static SymbolAtom ConstructorOp = SymbolTable.getSymbol(":constructor");
		
		public static SymbolAtom TypeMarker = SymbolTable.getSymbol("&type");
		
		public static SymbolAtom Epair = SymbolTable.getSymbol("epair");
		
		public static SymbolAtom Extend = SymbolTable.getSymbol("extend");
		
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
		/// The symbol name is passed exactly as written here, asterisks included; the field name
		/// does not have to match it.
		/// </summary>
		public static SymbolAtom DeffIndentation = SymbolTable.getSymbol("*deff-identation*");
	}
}
