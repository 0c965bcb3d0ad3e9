/*
 * Gathers, as public static fields, a fixed set of symbol atoms, each obtained by passing its name
 * text to SymbolTable.getSymbol. The class holds no instance state: callers read the fields
 * directly through the type, so no object and no call order is needed beyond the type's own
 * initialization. Every lookup happens in a static field initializer, and those initializers run
 * before any of these fields is first read. Field names recast the symbol text as C# identifiers:
 * a trailing question mark usually becomes an Is or Has prefix, a leading ampersand becomes Amp,
 * and a leading colon either becomes a Keyword suffix or is dropped.
 */
using System;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

namespace Zenletia.VBUpgrade.Maps.priroNo_2_t_tsd_HfofsbmFyufotjpot_BEPDPNNPOT_BEPS_SfdpseTfu_drarovel 
{
/// <summary>
/// Serializing an instance writes no data, because every field declared here is static and static
/// fields are not part of serialized state.
/// </summary>
[System.SerializableAttribute()]
public class LispSymbols {
	/// <summary>
	/// The constructor does nothing, since the symbols are reached through the type rather than
	/// through an instance.
	/// </summary>
	public LispSymbols()
	{
	}
	/// <summary>
	/// Each initializer calls SymbolTable.getSymbol once, in declaration order. If any call throws,
	/// the type fails to initialize, and every later access to any field of this class throws
	/// TypeInitializationException. The fields are not readonly, so an assignment anywhere would
	/// change the atom every reader sees.
	/// </summary>
	public static SymbolAtom ScFieldRef = SymbolTable.getSymbol("sc+field-ref");
	public static SymbolAtom NeedsExtraParam = SymbolTable.getSymbol("needs-extra-param?");
	public static SymbolAtom Val = SymbolTable.getSymbol("val");
	public static SymbolAtom IsDefault = SymbolTable.getSymbol("is-default?");
	/// <summary>
	/// SymbolF, SymbolE, SymbolS, SymbolZ, SymbolY and SymbolX hold one-letter symbol names, and
	/// the Symbol prefix gives each a usable field name.
	/// </summary>
	public static SymbolAtom SymbolF = SymbolTable.getSymbol("f");
	public static SymbolAtom IsSource = SymbolTable.getSymbol("source?");
	public static SymbolAtom IsConn = SymbolTable.getSymbol("conn?");
	public static SymbolAtom IsCursor = SymbolTable.getSymbol("cursor?");
	public static SymbolAtom IsLock = SymbolTable.getSymbol("lock?");
	public static SymbolAtom HasOptions = SymbolTable.getSymbol("options?");
	public static SymbolAtom Options = SymbolTable.getSymbol("options");
	public static SymbolAtom LockType = SymbolTable.getSymbol("locktype");
	public static SymbolAtom CursorType = SymbolTable.getSymbol("cursortype");
	public static SymbolAtom ActiveConnection = SymbolTable.getSymbol("activeconnection");
	public static SymbolAtom Source = SymbolTable.getSymbol("source");
	public static SymbolAtom Nothing = SymbolTable.getSymbol(":nothing");
	public static SymbolAtom Values = SymbolTable.getSymbol("values");
	public static SymbolAtom Fields = SymbolTable.getSymbol("fields");
	public static SymbolAtom GetCompleteName = SymbolTable.getSymbol("get-complete-name");
	public static SymbolAtom TheType = SymbolTable.getSymbol("the-type");
	public static SymbolAtom AmpType = SymbolTable.getSymbol("&type");
	public static SymbolAtom GetOnlyType = SymbolTable.getSymbol("get-only-type");
	public static SymbolAtom Obj = SymbolTable.getSymbol("obj");
	public static SymbolAtom Param3 = SymbolTable.getSymbol("param3");
	public static SymbolAtom Param2 = SymbolTable.getSymbol("param2");
	public static SymbolAtom AmpInteger = SymbolTable.getSymbol("&integer");
	public static SymbolAtom Param = SymbolTable.getSymbol("param");
	public static SymbolAtom Instance = SymbolTable.getSymbol("instance");
	public static SymbolAtom Funcall = SymbolTable.getSymbol(":funcall");
	public static SymbolAtom Filter = SymbolTable.getSymbol("filter");
	public static SymbolAtom Params = SymbolTable.getSymbol("params");
	public static SymbolAtom StandardFieldOptions = SymbolTable.getSymbol("standard-field-options");
	public static SymbolAtom AmpId = SymbolTable.getSymbol("&id");
	public static SymbolAtom AmpTypeDot = SymbolTable.getSymbol("&type-dot");
	public static SymbolAtom ForceType = SymbolTable.getSymbol("force-type");
	public static SymbolAtom LogWasNotUpgradedFunc = SymbolTable.getSymbol("log-was-not-upgraded-func");
	public static SymbolAtom Affect = SymbolTable.getSymbol("affect");
	public static SymbolAtom AmpDefaultValue = SymbolTable.getSymbol("&default-value");
	public static SymbolAtom AmpParamList = SymbolTable.getSymbol("&param-list");
	public static SymbolAtom LogWasNotUpgraded = SymbolTable.getSymbol("log-was-not-upgraded");
	public static SymbolAtom LogWorksDiffInWfcFunc = SymbolTable.getSymbol("log-works-diff-in-wfc-func");
	public static SymbolAtom SymbolE = SymbolTable.getSymbol("e");
	public static SymbolAtom AmpString = SymbolTable.getSymbol("&string");
	/// <summary>
	/// SymbolTableVar, Helpers and DeffIdentation wrap their text in asterisks, the Lisp naming
	/// convention for global variables. The Var suffix keeps this field from sharing the name of
	/// the SymbolTable class that every initializer calls.
	/// </summary>
	public static SymbolAtom SymbolTableVar = SymbolTable.getSymbol("*symbol-table*");
	/// <summary>
	/// A static field named GetType would hide the inherited object.GetType method, so this field
	/// carries a Symbol suffix instead of matching its text.
	/// </summary>
	public static SymbolAtom GetTypeSymbol = SymbolTable.getSymbol("get-type");
	public static SymbolAtom IsEqual = SymbolTable.getSymbol("equal?");
	public static SymbolAtom Call = SymbolTable.getSymbol(":call");
	public static SymbolAtom AmpCall = SymbolTable.getSymbol("&call");
	public static SymbolAtom SymbolS = SymbolTable.getSymbol("s");
	public static SymbolAtom TheDot = SymbolTable.getSymbol("the-dot");
	/// <summary>
	/// Id, IdKeyword and AmpId hold three different texts (id, :id and &amp;id), so code matching
	/// one form will not match the others.
	/// </summary>
	public static SymbolAtom Id = SymbolTable.getSymbol("id");
	public static SymbolAtom IdKeyword = SymbolTable.getSymbol(":id");
	public static SymbolAtom ToRes = SymbolTable.getSymbol("->res");
	public static SymbolAtom Dot = SymbolTable.getSymbol(":dot");
	/// <summary>
	/// Assign holds the colon form := and AmpAssign the ampersand form &amp;=. The same colon and
	/// ampersand pairing appears in Call with AmpCall and in Dot with AmpDot.
	/// </summary>
	public static SymbolAtom Assign = SymbolTable.getSymbol(":=");
	public static SymbolAtom AmpAssign = SymbolTable.getSymbol("&=");
	public static SymbolAtom SymbolZ = SymbolTable.getSymbol("z");
	public static SymbolAtom AmpDot = SymbolTable.getSymbol("&dot");
	public static SymbolAtom SymbolY = SymbolTable.getSymbol("y");
	public static SymbolAtom Expression = SymbolTable.getSymbol("expression");
	public static SymbolAtom ParamKeyword = SymbolTable.getSymbol(":param");
	public static SymbolAtom NewKeyword = SymbolTable.getSymbol(":new");
	public static SymbolAtom ScConstructor = SymbolTable.getSymbol("sc+constructor");
	public static SymbolAtom Helpers = SymbolTable.getSymbol("*helpers*");
	public static SymbolAtom ScClassRefStr = SymbolTable.getSymbol("sc+class-ref-str");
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
	public static SymbolAtom DeffIdentation = SymbolTable.getSymbol("*deff-identation*");
	}
}
