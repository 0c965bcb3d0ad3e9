/*
 * Exposes a fixed set of symbol atoms as public static fields, each obtained by passing a literal
 * name to SymbolTable.getSymbol. Code elsewhere reads these fields instead of calling the lookup
 * with a string each time, so the spelling of every name lives in one place. The class holds no
 * instance state and defines no methods. All its behaviour lies in the field initializers, which
 * run in the order written, top to bottom, before any field is first read.
 */
using System;
namespace Zenletia.VBUpgrade.Maps.Symbols
{
	/// <summary>
	/// Runtime serializers write instance fields only, and every field here is static, so a
	/// serialized instance carries none of these symbols.
	/// </summary>
	[Serializable]
	public class C1TabSymbols
	{
		/// <summary>
		/// Each field's value comes only from the string passed to getSymbol, and the field name is
		/// just a handle. Renaming a field changes what callers compile against but not the symbol
		/// looked up. Editing the string changes which symbol every reader gets. All strings here
		/// are lowercase, while the field names are PascalCase.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RubyCallEventAssignParamsAsProperties = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubycallevent-assignparamsasproperties");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DefaultRubyCallEventFun = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("default-rubycalleventfun");
		/// <summary>
		/// The "&gt;&gt;" prefix is part of the text handed to getSymbol, and the field name drops
		/// it. ApplyEventCall and ApplyEventDecl ("&gt;&gt;apply-event-decl") are the two fields
		/// built this way.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ApplyEventCall = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(">>apply-event-call");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RubyEventCorrectionActions = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubyeventcorrection-actions");
		/// <summary>
		/// Every name beginning with a colon is kept in a field ending in Keyword, such as ":cast"
		/// in CastKeyword and ":=" in AssignKeyword. The suffix tells a reader that the string
		/// carries the leading colon.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CastKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":cast");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":call");
		/// <summary>
		/// IntegerKeyword uses ":integer" while IntegerPattern further down uses "&amp;integer".
		/// The two strings differ, so picking the wrong field passes a different name to getSymbol.
		/// The same split exists for call, id, dot and the assignment sign.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IntegerKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":integer");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DefKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":def");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RubyEventCorrectionAddStatements = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubyeventcorrection-addstatements");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DefaultRubyEventMigrationFun = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("default-rubyeventmigrationfun");
		/// <summary>
		/// Plain lowercase words with no prefix, such as "list", "kind" and "index", are held in
		/// fields named by the capitalised word.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom List = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("list");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ApplyEventDecl = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(">>apply-event-decl");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Kind = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("kind");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SegmentRef = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment-ref");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetDesignPropertyValue = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-design-property-value");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ControlParam = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("controlparam");
		/// <summary>
		/// Strings written without separators gain capital letters only in the field name, so
		/// ":valinarray" becomes ValInArrayKeyword. The string passed to the lookup stays exactly
		/// as written.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ValInArrayKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":valinarray");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LogDifferentBehaviorEwi = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("log-different-behavior-ewi");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Index = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("index");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CurlyKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":curly");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DimensionsKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":dimensions");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ArrayKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":array");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":new");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SeqKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":seq");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TabName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("tab-name");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom S1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s1");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom S2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s2");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ControlTabs = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("control-tabs");
		/// <summary>
		/// A trailing question mark in the string is spelled as a P suffix in the field name, so
		/// "equal?" is held by EqualP.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EqualP = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("equal?");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Control = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("control");
		/// <summary>
		/// Names wrapped in asterisks are kept in fields ending in Global, with the asterisks left
		/// inside the string. So "*c1sizerlib-c1tab-tabs*" is the exact text looked up.
		/// DeffIdentationGlobal at the end follows the same rule.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom C1SizerLibC1TabTabsGlobal = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*c1sizerlib-c1tab-tabs*");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ThisKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":this");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AddInitializeComponentObject = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("add-initializecomponent-object");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringAppend = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("string-append");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetNewVarName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-new-var-name");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewTabName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-tab-name");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TabProps = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("tab-props");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TabsToAdd = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("tabs-to-add");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SplitString = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("split-string");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Tabs = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("tabs");
		/// <summary>
		/// This holds "this" without the colon and is a separate field from ThisKeyword, which
		/// holds ":this".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom This = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("this");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ControlName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("control-name");
		/// <summary>
		/// Every name beginning with an ampersand is kept in a field ending in Pattern, such as
		/// "&amp;long" in LongPattern and "&amp;param-list" in ParamListPattern.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LongPattern = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&long");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom F = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("f");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Picture = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("picture");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Position = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("position");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Caption = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("caption");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FuncallKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":funcall");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallPattern = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&call");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ParamListPattern = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&param-list");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Param1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("param1");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Param2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("param2");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DefaultValuePattern = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&default-value");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MapColorProp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("map-color-prop");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom E = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("e");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BooleanPattern = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&boolean");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IntegerPattern = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&integer");
		/// <summary>
		/// Names with several hyphenated words map each word to a capitalised part of the field
		/// name. Here "log-was-not-upgraded" becomes LogWasNotUpgraded, and the hyphens stay only
		/// in the string.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LogWasNotUpgraded = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("log-was-not-upgraded");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetIntLiteralValue = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-int-literal-value");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Expr = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("expr");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IdPattern = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&id");
		/// <summary>
		/// A leading caret is spelled as an Operator suffix, so "^and" is held by AndOperator. It
		/// is the only name in this class that starts with a caret.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AndOperator = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("^and");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringPattern = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&string");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ForceType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("force-type");
		/// <summary>
		/// AssignKeyword (":=") and AssignPattern ("&amp;=") differ only in their first character.
		/// In calling code, the field suffix is what tells them apart.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AssignKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":=");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AssignPattern = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&=");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Value = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("value");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IdKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":id");
		/// <summary>
		/// ToRes holds "-&gt;res". The arrow is written as To in the field name, and the string
		/// keeps it verbatim.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ToRes = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("->res");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DotKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":dot");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DotPattern = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&dot");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MemberName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("membername");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Instance = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("instance");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StandardNoMap = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("standard-no-map");
		/// <summary>
		/// DashDashExpr holds "--expr", with the two hyphens spelled out in the field name. It is
		/// separate from Expr, which holds "expr".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DashDashExpr = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("--expr");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ConstructorKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":constructor");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypePattern = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&type");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EPair = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("epair");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Extend = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("extend");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Segment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment");
		/// <summary>
		/// CallXOperator ends in Operator, but its string "callxoperator" has no caret. So the
		/// suffix alone does not show whether a string carries a prefix, and the literal is what
		/// counts.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallXOperator = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("callxoperator");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OriginalStructure = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("original-structure");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Functor = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("functor");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Rest = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rest");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MapSegment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("map-segment");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewRest = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-rest");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom X = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("x");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Eval = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Result = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("result");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EvalDepthFirst = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval-depth-first");
		/// <summary>
		/// Being static and not readonly, each field is shared across the whole program and can be
		/// assigned from outside the class. After such an assignment, every later read of that
		/// field sees the new atom rather than the one looked up here.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DeffIdentationGlobal = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*deff-identation*");
	}
}
