/*
 * Creates the named symbol atoms that splitter migration rule code uses, each obtained once
 * through SymbolTable.getSymbol during static initialization of the class. The text passed to
 * getSymbol decides which symbol a field holds, and the field name does not. Several fields carry
 * text that differs from their names, and several share a stem that has different prefixes, so a
 * maintainer should search rule source by the exact text.
 */
using System;

using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
namespace Zenletia.VBUpgrade.ExtensibilityRules {
	/// <summary>
	/// Serializing an instance carries no data, because every field is static.
	/// </summary>
	[Serializable]
	public class SplitterSymbols {
		/// <summary>
		/// Initializers run in declaration order before first use, so an exception from getSymbol
		/// surfaces as a TypeInitializationException on the first access to any field. The
		/// asterisk-wrapped text follows the Lisp naming style for dynamic variables.
		/// </summary>
		public static SymbolAtom CommandLineArgs = SymbolTable.getSymbol("*command-line-arguments*");
		/// <summary>
		/// CallSymbol, ParamSymbol, ThisSymbol, DotSymbol and IdSymbol share a percent prefix.
		/// IdSymbol, IdKeyword and IdRef come from three different texts: %id, :id and &amp;id.
		/// </summary>
		public static SymbolAtom CallSymbol = SymbolTable.getSymbol("%call");
		public static SymbolAtom ParamSymbol = SymbolTable.getSymbol("%param");
		public static SymbolAtom ThisSymbol = SymbolTable.getSymbol("%this");
		public static SymbolAtom DotSymbol = SymbolTable.getSymbol("%dot");
		public static SymbolAtom IdSymbol = SymbolTable.getSymbol("%id");
		public static SymbolAtom PreProcessProperties = SymbolTable.getSymbol("pre-process-properties");
		/// <summary>
		/// The text here is "ret", so a search for the field name or for "return" will not find it.
		/// </summary>
		public static SymbolAtom ReturnSymbol = SymbolTable.getSymbol("ret");
		public static SymbolAtom MigrateAndSort = SymbolTable.getSymbol("migrate-and-sort");
		public static SymbolAtom VariableListSymbol = SymbolTable.getSymbol("%variable-list");
		/// <summary>
		/// This text is a single letter, and Part1 through Part5 hold that letter followed by a
		/// digit, declared out of numeric order.
		/// </summary>
		public static SymbolAtom StatementSymbol = SymbolTable.getSymbol("s");
		public static SymbolAtom VariableSymbol = SymbolTable.getSymbol("%variable");
		public static SymbolAtom VarName = SymbolTable.getSymbol("var-name");
		public static SymbolAtom RemoveSplitterPanelDecls = SymbolTable.getSymbol("remove-splitter-panel-decls");
		/// <summary>
		/// This asterisk-wrapped text is separate from the plain migrate-and-sort symbol above,
		/// even though the stems match.
		/// </summary>
		public static SymbolAtom SplitterMigrateAndSortFlag = SymbolTable.getSymbol("*sssplitter-migrate-and-sort-flag*");
		public static SymbolAtom UserTypeSymbol = SymbolTable.getSymbol("%user-type");
		public static SymbolAtom InsertInitializationStatement = SymbolTable.getSymbol("insert-initialization-statement");
		/// <summary>
		/// This lowercase symbol is a SymbolAtom, unlike PanesText in SplitterLiterals, which is a
		/// StringAtom with a capitalized spelling.
		/// </summary>
		public static SymbolAtom PanesName = SymbolTable.getSymbol("panes");
		public static SymbolAtom Main2Name = SymbolTable.getSymbol("main2");
		public static SymbolAtom SplitterName = SymbolTable.getSymbol("splitter");
		public static SymbolAtom Main1Name = SymbolTable.getSymbol("main1");
		/// <summary>
		/// The numbered pane, index and props symbols are scattered, and their order here matters
		/// only for initialization order.
		/// </summary>
		public static SymbolAtom PaneProps3 = SymbolTable.getSymbol("pane-props3");
		public static SymbolAtom Index3 = SymbolTable.getSymbol("index3");
		public static SymbolAtom NewSplit = SymbolTable.getSymbol("new-split");
		public static SymbolAtom GetNewVarName = SymbolTable.getSymbol("get-new-var-name");
		public static SymbolAtom NewSplitName = SymbolTable.getSymbol("new-split-name");
		public static SymbolAtom PanesType = SymbolTable.getSymbol("panes-type");
		public static SymbolAtom PaneProps2 = SymbolTable.getSymbol("pane-props2");
		public static SymbolAtom Index2 = SymbolTable.getSymbol("index2");
		public static SymbolAtom Index1 = SymbolTable.getSymbol("index1");
		public static SymbolAtom SplitterPanels = SymbolTable.getSymbol("splitter-panels");
		public static SymbolAtom PaneProps1 = SymbolTable.getSymbol("pane-props1");
		/// <summary>
		/// IsHorizontalSplitPredicate differs from this text only by a trailing question mark,
		/// which makes it a separate symbol text.
		/// </summary>
		public static SymbolAtom IsHorizontalSplit = SymbolTable.getSymbol("is-horizontal-split");
		public static SymbolAtom BeginPropertySymbol = SymbolTable.getSymbol("&begin-property");
		public static SymbolAtom GetCompleteName = SymbolTable.getSymbol("get-complete-name");
		/// <summary>
		/// EqualPredicate holds "equal?", while EqualsSymbol further down holds "=", and these are
		/// two different texts.
		/// </summary>
		public static SymbolAtom EqualPredicate = SymbolTable.getSymbol("equal?");
		public static SymbolAtom Props2 = SymbolTable.getSymbol("props2");
		public static SymbolAtom Props1 = SymbolTable.getSymbol("props1");
		public static SymbolAtom TypeSymbol = SymbolTable.getSymbol("type");
		public static SymbolAtom NewSplitter = SymbolTable.getSymbol("new-splitter");
		/// <summary>
		/// This text and RemoveSplitterControls contain the lowercase stem "sssplitter", but
		/// SplitterName and RemoveSplitterPanelDecls contain only "splitter". Renaming a field
		/// leaves its text unchanged.
		/// </summary>
		public static SymbolAtom ProcessSplitterPanels = SymbolTable.getSymbol("process-sssplitter-panels");
		public static SymbolAtom SplitSymbol = SymbolTable.getSymbol("split");
		public static SymbolAtom Panel3 = SymbolTable.getSymbol("panel3");
		public static SymbolAtom Name2 = SymbolTable.getSymbol("name2");
		public static SymbolAtom Part4 = SymbolTable.getSymbol("s4");
		public static SymbolAtom Part5 = SymbolTable.getSymbol("s5");
		/// <summary>
		/// Flag1 and Flag2 are distinct from Flags1 and Flags2, which are declared later, because
		/// the texts differ by one letter.
		/// </summary>
		public static SymbolAtom Flag2 = SymbolTable.getSymbol("flag2");
		public static SymbolAtom Flag1 = SymbolTable.getSymbol("flag1");
		public static SymbolAtom Panel1 = SymbolTable.getSymbol("panel1");
		public static SymbolAtom Panel2 = SymbolTable.getSymbol("panel2");
		public static SymbolAtom Part3 = SymbolTable.getSymbol("s3");
		public static SymbolAtom CtrlSymbol = SymbolTable.getSymbol("ctrl");
		public static SymbolAtom CreateSplitterPanels = SymbolTable.getSymbol("create-splitter-panels");
		/// <summary>
		/// These colon-prefixed texts are kept separate from the percent-prefixed %id and %dot
		/// symbols.
		/// </summary>
		public static SymbolAtom IdKeyword = SymbolTable.getSymbol(":id");
		public static SymbolAtom DotKeyword = SymbolTable.getSymbol(":dot");
		public static SymbolAtom PretranslatedExp = SymbolTable.getSymbol("&pretranslated-exp");
		public static SymbolAtom Props = SymbolTable.getSymbol("props");
		public static SymbolAtom Put = SymbolTable.getSymbol("put");
		public static SymbolAtom CurrentModuleName = SymbolTable.getSymbol("*current-module-name*");
		public static SymbolAtom SymbolTableName = SymbolTable.getSymbol("*symbol-table*");
		/// <summary>
		/// GetTypeSymbol holds "get-type", and TypeSymbol holds "type".
		/// </summary>
		public static SymbolAtom GetTypeSymbol = SymbolTable.getSymbol("get-type");
		public static SymbolAtom Definition = SymbolTable.getSymbol("definition");
		public static SymbolAtom IdRef = SymbolTable.getSymbol("&id");
		public static SymbolAtom TypeDotRef = SymbolTable.getSymbol("&type-dot");
		public static SymbolAtom PanelType = SymbolTable.getSymbol("panel-type");
		public static SymbolAtom Index = SymbolTable.getSymbol("index");
		public static SymbolAtom NumberToString = SymbolTable.getSymbol("number->string");
		public static SymbolAtom Name = SymbolTable.getSymbol("name");
		public static SymbolAtom StringAppend = SymbolTable.getSymbol("string-append");
		public static SymbolAtom PanelName = SymbolTable.getSymbol("panel-name");
		public static SymbolAtom CreatePanel = SymbolTable.getSymbol("create-panel");
		/// <summary>
		/// This text is one of several with an ampersand prefix, along with &amp;begin-property,
		/// &amp;pretranslated-exp, &amp;id, &amp;type-dot and &amp;vb-prop.
		/// </summary>
		public static SymbolAtom RubyObject = SymbolTable.getSymbol("&ruby-object");
		public static SymbolAtom Part2 = SymbolTable.getSymbol("s2");
		public static SymbolAtom Part1 = SymbolTable.getSymbol("s1");
		public static SymbolAtom RemoveSplitterControls = SymbolTable.getSymbol("remove-sssplitter-controls");
		/// <summary>
		/// Operand1 through Operand4 hold p1 through p4, declared out of order.
		/// </summary>
		public static SymbolAtom Operand3 = SymbolTable.getSymbol("p3");
		public static SymbolAtom Operand4 = SymbolTable.getSymbol("p4");
		public static SymbolAtom Flags2 = SymbolTable.getSymbol("flags2");
		/// <summary>
		/// Round, PlusSymbol, EqualsSymbol, NumberToString and StringAppend carry texts that match
		/// standard Scheme procedure names.
		/// </summary>
		public static SymbolAtom Round = SymbolTable.getSymbol("round");
		public static SymbolAtom PlusSymbol = SymbolTable.getSymbol("+");
		public static SymbolAtom EqualsSymbol = SymbolTable.getSymbol("=");
		public static SymbolAtom SplitterWidth = SymbolTable.getSymbol("splitter-width");
		public static SymbolAtom Operand1 = SymbolTable.getSymbol("p1");
		public static SymbolAtom Operand2 = SymbolTable.getSymbol("p2");
		public static SymbolAtom VbPropRef = SymbolTable.getSymbol("&vb-prop");
		public static SymbolAtom PaneWidth = SymbolTable.getSymbol("pane-width");
		public static SymbolAtom Flags1 = SymbolTable.getSymbol("flags1");
		public static SymbolAtom YSymbol = SymbolTable.getSymbol("y");
		public static SymbolAtom IsHorizontalSplitPredicate = SymbolTable.getSymbol("is-horizontal-split?");
		public static SymbolAtom Segment = SymbolTable.getSymbol("segment");
		public static SymbolAtom CallXOperator = SymbolTable.getSymbol("callxoperator");
		public static SymbolAtom OriginalStructure = SymbolTable.getSymbol("original-structure");
		public static SymbolAtom Functor = SymbolTable.getSymbol("functor");
		public static SymbolAtom Rest = SymbolTable.getSymbol("rest");
		public static SymbolAtom MapSegment = SymbolTable.getSymbol("map-segment");
		public static SymbolAtom NewRest = SymbolTable.getSymbol("new-rest");
		public static SymbolAtom XSymbol = SymbolTable.getSymbol("x");
		/// <summary>
		/// Eval and EvalDepthFirst are separate texts, so they cannot be swapped for one another.
		/// </summary>
		public static SymbolAtom Eval = SymbolTable.getSymbol("eval");
		public static SymbolAtom Result = SymbolTable.getSymbol("result");
		public static SymbolAtom EvalDepthFirst = SymbolTable.getSymbol("eval-depth-first");
		/// <summary>
		/// This text is spelled exactly as written and does not match the field name, so look it up
		/// by that spelling.
		/// </summary>
		public static SymbolAtom DefIndentation = SymbolTable.getSymbol("*deff-identation*");
	}
}
