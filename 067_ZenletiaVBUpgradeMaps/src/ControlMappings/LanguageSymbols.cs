/*
 * Holds a fixed set of parser symbol atoms as public static fields, each obtained by passing a
 * literal name to SymbolTable.getSymbol. The field initializers run in declaration order before
 * any field is first read, so each lookup happens once per class initialization rather than on
 * every access. Other code reads these fields to get the atom for a name without repeating the
 * string or the lookup call. The class has no instance members and no methods. In every field, a
 * name that starts with an ampersand, a colon or is wrapped in asterisks shows up as a Token,
 * Keyword or Global part of the field name.
 */
using System;

namespace Zenletia.VBUpgrade.Maps.ControlMappings
{
	/// <summary>
	/// Serialization covers only instance state, and the class declares no instance fields, so a
	/// serialized instance carries none of these atoms; callers read the static fields directly.
	/// </summary>
	[Serializable]
	public class LanguageSymbols
	{
		/// <summary>
		/// Every field here is public, static and not readonly, so assigning to one anywhere
		/// replaces the atom that all later readers of that field see. The string literal is the
		/// only input to each lookup, so changing any character of it makes the field refer to a
		/// differently named symbol.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ControlResSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("control-res");
		/// <summary>
		/// The lookup name is a single lower-case letter; the field name is that letter upper-cased
		/// with Symbol appended, and the same pattern is used for f, z, y, e and x below.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s");
		/// <summary>
		/// The ampersand is part of the looked-up name and must be kept; such names go in fields
		/// ending in TokenSymbol, so &amp;paren becomes ParenTokenSymbol.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ParenTokenSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&paren");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IndexSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("index");
		/// <summary>
		/// Hyphenated names become PascalCase field names word by word, so
		/// generate-collection-reference-mapping-function-with-item maps to this long field name
		/// with nothing dropped.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GenerateCollectionReferenceMappingFunctionWithItemSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("generate-collection-reference-mapping-function-with-item");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IntegerTokenSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&integer");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StandardSubOptionsSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("standard-sub-options");
		/// <summary>
		/// Distinct from LogWasNotUpgradedFuncSymbol further down, whose lookup name adds a -func
		/// suffix; the two atoms come from different strings.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LogWasNotUpgradedSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("log-was-not-upgraded");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("f");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ParamsSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("params");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ForceTypeSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("force-type");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TextValueSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("text-value");
		/// <summary>
		/// Both rules combine here: the ampersand gives the Token part and default-value gives
		/// DefaultValue, which yields DefaultValueTokenSymbol.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DefaultValueTokenSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&default-value");
		/// <summary>
		/// In this group the lookup strings run several words together without hyphens, such as
		/// rubycalleventdefault-correction, while the field names insert word breaks. Copy the
		/// string from an existing field rather than rebuilding it from the field name.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RubyCallEventDefaultCorrectionSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubycalleventdefault-correction");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DefaultRubyCallEventFunSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("default-rubycalleventfun");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RubyEventCorrectionJustChangeToDefaultWfcArgumentsSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubyeventcorrection-justchangetodefaultwfcarguments");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DefaultRubyEventMigrationFunSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("default-rubyeventmigrationfun");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RubyCallEventFunNoMigrateToWfcSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubycalleventfun-no-migrate-towfc");
		/// <summary>
		/// The leading &gt;&gt; is part of the looked-up name but, unlike an ampersand or colon, is
		/// not reflected in the field name. ApplyEventDeclSymbol follows the same form.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ApplyEventCallSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(">>apply-event-call");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RubyEventMigrationFunNoMigrateToWfcSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubyeventmigrationfun-no-migrate-towfc");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ListSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("list");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ApplyEventDeclSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(">>apply-event-decl");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom KindSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("kind");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallTokenSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&call");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ParamListTokenSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&param-list");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringTokenSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&string");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LongTokenSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&long");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StandardFunOptionsSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("standard-fun-options");
		/// <summary>
		/// The lookup string writes mscomctllibcursor as one word, while the field name splits it
		/// as MSComctlLibCursor.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetMSComctlLibCursorSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-mscomctllibcursor");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ToResCursorSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("to-res-cursor");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OtherSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("other");
		/// <summary>
		/// A leading colon is kept in the lookup name, and such names go in fields ending in
		/// KeywordSymbol: :funcall becomes FuncallKeywordSymbol.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FuncallKeywordSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":funcall");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ParamKeywordSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":param");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewKeywordSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":new");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ValueSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("value");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VarSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("var");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MapControlPictureSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("map-control-picture");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StmtSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("stmt");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ZSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z");
		/// <summary>
		/// The field name describes the characters := instead of spelling them out. The colon still
		/// places it among the Keyword fields.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AssignKeywordSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":=");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeDotTokenSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&type-dot");
		/// <summary>
		/// Names wrapped in asterisks are stored in fields ending in GlobalSymbol, with the
		/// asterisks dropped from the field name but kept in the lookup string.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolTableGlobalSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*symbol-table*");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetTypeSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-type");
		/// <summary>
		/// The trailing question mark is part of the lookup name but is dropped from the field
		/// name.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeInheritsSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("type-inherits?");
		/// <summary>
		/// &amp;= and the := above differ only in their prefix character, so they look up two
		/// different names and are held in separate fields.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EqualsTokenSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&=");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ControlSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("control");
		/// <summary>
		/// IdTokenSymbol and IdKeywordSymbol share the base word id; only the &amp; or : prefix
		/// separates the two lookup names.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IdTokenSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&id");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IdKeywordSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":id");
		/// <summary>
		/// The lookup name is -&gt;res, while the nearby ToResCursorSymbol looks up to-res-cursor.
		/// The field names alone do not show which spelling each uses.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ToResSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("->res");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DotKeywordSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":dot");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom HelpersGlobalSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*helpers*");
		/// <summary>
		/// The plus sign inside sc+method-call is dropped from the field name, which is built as Sc
		/// plus MethodCall.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ScMethodCallSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sc+method-call");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DotTokenSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&dot");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom YSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("y");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExpressionSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("expression");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StandardFieldOptionsSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("standard-field-options");
		/// <summary>
		/// Differs from LogWasNotUpgradedSymbol above only by the -func suffix in its lookup
		/// string.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LogWasNotUpgradedFuncSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("log-was-not-upgraded-func");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ESymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("e");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ConstructorKeywordSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":constructor");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeTokenSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&type");
		/// <summary>
		/// The lookup name epair is one word; the field name capitalizes it as EPair.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EPairSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("epair");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExtendSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("extend");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SegmentSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment");
		/// <summary>
		/// callxoperator is one word in the lookup string, while the field name splits it as
		/// CallXOperator.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallXOperatorSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("callxoperator");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OriginalStructureSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("original-structure");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FunctorSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("functor");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RestSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rest");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MapSegmentSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("map-segment");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewRestSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-rest");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom XSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("x");
		/// <summary>
		/// eval and eval-depth-first below are separate lookup names, so EvalSymbol and
		/// EvalDepthFirstSymbol hold different atoms.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EvalSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ResultSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("result");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EvalDepthFirstSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval-depth-first");
		/// <summary>
		/// The field name follows the spelling of the lookup string. The string, not the field
		/// name, decides which symbol is retrieved, so editing only one of them breaks the match.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DeffIdentationGlobalSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*deff-identation*");
	}
}
