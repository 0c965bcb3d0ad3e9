/*
 * Fetches a SymbolAtom for each rule name through SymbolTable.getSymbol and keeps each one in a
 * public static field, so rule code refers to the same atom through the field. Each lookup runs
 * once, as the class's static fields initialize in declaration order before any of them is first
 * read. If one lookup throws, the runtime raises a TypeInitializationException, and every later
 * access to any field of this class fails the same way. The fields are not readonly, so an
 * assignment anywhere replaces the atom for all later readers.
 */
using System;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_TusjohCvjmefs_mtq
{
	/// <summary>
	/// Serialization covers instance state only, and every field here is static, so serializing an
	/// instance carries none of these symbols.
	/// </summary>
	[Serializable]
	public class RuleSymbols
	{

		/// <summary>
		/// Each field's string is its exact lookup key. Renaming a field changes nothing at run
		/// time, while editing the text fetches a different symbol.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RegisterRuleSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("register-rule");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AndAssignSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&=");
		/// <summary>
		/// The key mixes an underscore with hyphens and must stay spelled exactly this way, because
		/// the lookup uses the string and not the field name.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom UseStringBuilderRuleOnSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("use_string_builder-rule-on?");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CurrentFunctionRefSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("current-function-ref");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SelectiveRulesManagerSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*selective-rules-manager*");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom UseRuleSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("use-rule");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsLocalVarSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-local-var?");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RefKeywordSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ref");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ResultArrowSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("->res");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringKeywordSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("string");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SchSendAsParameterSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sch-send-as-parameter");
		/// <summary>
		/// Params1Symbol and Params2Symbol differ only in a trailing digit, as do the Arg1/Arg2,
		/// S1/S2 and Expr1/Expr2 pairs and Param1 to Param3 further down. Swapping one for its
		/// neighbour fetches a different symbol with no compile-time error.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Params1Symbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("params1");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Params2Symbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("params2");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SchLineInputSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sch-line-input");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbLineInputSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb+line-inp");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FileKeywordSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("file");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SchMidAssignSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sch-mid=");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbMidAssignSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb+mid=");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RestMidAssignSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rest-mid=");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SchArgumentSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sch-argument");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Arg1Symbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("arg1");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Arg2Symbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("arg2");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbArgOptionalSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb-arg-optional");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbArgSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb-arg");
		/// <summary>
		/// Colon-prefixed keys are separate entries from unprefixed ones. ":for" and ":for-each"
		/// are two distinct keys, even though one key is the start of the other.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ForEachSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":for-each");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DoSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":do");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom WhileSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":while");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ForSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":for");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FinalResultSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("final-result");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SegmentFirstSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment-first");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsEmptySegmentSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("empty-segment?");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SeqSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":seq");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ResultantDeclSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("resultant-decl");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SchDeclarationSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sch-declaration");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DefListSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":def-list");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ModsSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("mods");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DefSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":def");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom InitValSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("init-val");
		/// <summary>
		/// This key differs from StringKeywordSymbol's "string" and AmpStringSymbol's "&amp;string"
		/// only in its first character, so the three are fetched with three different keys and are
		/// not interchangeable.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringTagSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":string");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TheVarNameSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("the-var-name");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ResultWithDeclarationChangesSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("result-with-declaration-changes");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom S2Symbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s2");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SchConcatSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sch-concat");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom S1Symbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s1");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SchIteratorSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sch-iterator");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ResultWithMarkedAppendSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("result-with-marked-append");
		/// <summary>
		/// This hyphenated key differs from the underscore spelling in UseStringBuilderRuleOnSymbol
		/// and from the spaced StringAtom text in LiteralConstants. The last of these is a string
		/// atom, not a symbol, so none of the three can stand in for another.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom UseStringBuilderSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("use-string-builder");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringBuilderChangeDotsSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("string-builder-change-dots");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SchInvocationSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sch-invocation");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringBuilderChangeInvocationsSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("string-builder-change-invocations");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ParamTagSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":param");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ConstructorTagSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":constructor");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewTagSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":new");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SchAssignmentSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sch-assignment");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringBuilderFixAssignmentsSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("string-builder-fix-assignments");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FuncallTagSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":funcall");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DotTagSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":dot");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallTagSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":call");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringBuilderUnmarkSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("string-builder-unmark");
		/// <summary>
		/// The key ":=" is distinct from "&amp;=" in AndAssignSymbol and from the "Assign"
		/// StringAtom in LiteralConstants, which is a different kind of atom.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AssignTagSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":=");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ValueKeywordSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("value");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SpecialMarkTagSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":special-mark");
		/// <summary>
		/// The bare key "sch" is a separate lookup from every key that begins with "sch-", such as
		/// sch-concat or sch-invocation.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SchSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sch");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CaretTagSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("^");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CodeKeywordSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("code");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringBuilderMarkAppendsSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("string-builder-mark-appends");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ParamsKeywordSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("params");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Param1Symbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("param1");
		/// <summary>
		/// Param3Symbol is declared before Param2Symbol. The only effect is the order in which
		/// their lookups run during initialization.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Param3Symbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("param3");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Param2Symbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("param2");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ConcatWithoutLeftmostSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("concat-without-leftmost-expression");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AddConcatSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&+");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpStringSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&string");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolTableRefSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*symbol-table*");
		/// <summary>
		/// Despite "Tag" in its field name, this key has no leading colon, unlike ParamTagSymbol or
		/// DotTagSymbol. Code that expects a colon-prefixed tag cannot rely on the field name here.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetTypeTagSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-type");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsEqualSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("equal?");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Expr2Symbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("expr2");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Expr1Symbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("expr1");
		/// <summary>
		/// IdTagSymbol and AmpIdSymbol share a word but differ in their first character, as do the
		/// :paren/&amp;paren and :concat/&amp;concat pairs that follow, so each pair is two
		/// separate symbols.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IdTagSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":id");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpIdSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&id");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ParenTagSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":paren");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpParenSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&paren");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ConcatTagSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":concat");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpConcatSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&concat");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExprKeywordSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("expr");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VarNameSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("var-name");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsConcatToAppendPatternSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-concat-to-append-pattern?");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SegmentKeywordSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallXOperatorSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("callxoperator");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OriginalStructureSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("original-structure");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FunctorSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("functor");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RestKeywordSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rest");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MapSegmentSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("map-segment");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewRestSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-rest");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom XKeywordSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("x");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EvalKeywordSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval");
		/// <summary>
		/// This SymbolAtom has the same text as LiteralConstants.ResultText, but that field is a
		/// StringAtom, so the two are different kinds of atom.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ResultKeywordSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("result");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EvalDepthFirstSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval-depth-first");
		/// <summary>
		/// The field name and the key text are spelled differently, and only the string decides
		/// which symbol is fetched, so the key must be kept as written.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DeffIndentationSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*deff-identation*");
	}
}
