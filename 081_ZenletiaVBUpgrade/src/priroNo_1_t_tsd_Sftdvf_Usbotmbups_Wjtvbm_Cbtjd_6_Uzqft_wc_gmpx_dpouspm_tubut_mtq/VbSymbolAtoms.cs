/*
 * Builds a fixed set of SymbolAtom values, one for each literal text, by calling
 * SymbolTable.getSymbol and storing each result in a public static field of VbSymbolAtoms. All 559
 * field initializers run once, in textual order from ErrHandlingStat to DeffIdentation. They run
 * when the runtime initializes the type, which happens no later than the first read of any of
 * these fields. No initializer reads another field, so the declaration order fixes only the order
 * of the getSymbol calls, not any stored value. The instance side of the class holds nothing, and
 * every reader shares the single static copy of each field.
 */
#pragma warning disable 108
using System.Linq;
#pragma warning restore 108

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_gmpx_dpouspm_tubut_mtq {
    /// <summary>
    /// The Serializable attribute concerns instances only. Static fields are not written by
    /// instance serialization, and the class declares no instance fields. A serialized
    /// VbSymbolAtoms therefore carries none of these atoms, and deserializing one neither sets nor
    /// replaces any static field in the receiving process.
    /// </summary>
    [System.Serializable]
    public class VbSymbolAtoms {
        /// <summary>
        /// The constructor body is empty: building an instance creates no atom and changes none,
        /// and the instance exposes nothing of its own, because the atoms belong to the type.
        /// </summary>
        public VbSymbolAtoms () {
        }
        /// <summary>
        /// getSymbol is called here first. If it throws for this text or any later one, the runtime
        /// wraps the exception in a TypeInitializationException and the type stays uninitialized.
        /// Every later attempt to read any field of VbSymbolAtoms then throws again for the life of
        /// the application domain, so one failing text blocks all 559 fields, not only its own.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ErrHandlingStat = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb-err-handling-stat");
        /// <summary>
        /// These fields are public, static and not readonly, so an assignment anywhere replaces the
        /// atom that every later reader of that field sees, with no lock and no notice. A field
        /// stays paired with the text in its initializer only as long as nothing assigns it
        /// afterward.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IfCondition = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb-if-condition");
        /// <summary>
        /// RangeCase holds "vb-range-case", with the words in a different order from the field
        /// name. Range holds "range", CaseRangeOperator holds ":case-range" and CaseRangeOpOperator
        /// holds ":case-range-op". These are four separate strings handed to getSymbol, so pick a
        /// field by its text, not by how its name reads.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RangeCase = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb-range-case");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SelectCase = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb-select-case");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PredefinedStatement = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb-predefined-statement");
        /// <summary>
        /// The texts spell one word three ways. "elseif" appears here and in
        /// "convert-type-name-cases-to-elseif", "elsif" in "convert-switch-to-elsif?" and
        /// "is-typename-switch-convertible-to-elsif?", and "else-if" in ":else-if", "rest-else-if"
        /// and "else-if-segment". getSymbol receives each spelling exactly as written, so a
        /// neighbor's spelling is no guide to the text a field holds.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ConvertCasesToElseif = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("convert-cases-to-elseif");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Range = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("range");
        /// <summary>
        /// Exp2 is declared before Exp1, so "exp2" is requested before "exp1". The same descending
        /// order appears for Cond2 and Cond1, Expr2 and Expr1, Lim2 and Lim1, Lim2Type and
        /// Lim1Type, Comments2 and Comments1, and Rest2 and Rest1, while Exps1 and Exps2 run
        /// ascending. No initializer depends on another, so reordering any pair changes only the
        /// sequence of getSymbol calls.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Exp2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("exp2");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Exp1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("exp1");
        /// <summary>
        /// AndOperator holds ":and" and AndMarker, further down, holds "&amp;and". OrOperator holds
        /// ":or" and has no ampersand counterpart among these fields. Texts with a leading colon
        /// sit in fields ending in Operator and texts with a leading ampersand in fields ending in
        /// Marker. The exceptions are noted where they occur, so the suffix is otherwise a guide to
        /// the text's first character.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AndOperator = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":and");
        /// <summary>
        /// The comparison texts come in three forms. ":&gt;", ":&gt;=", ":&lt;&gt;", ":&lt;",
        /// ":&lt;=" and ":==" sit in Operator fields, "&amp;&gt;=", "&amp;&lt;=", "&amp;==" and
        /// "&amp;=" sit in Marker fields, and the bare "&gt;" sits in GreaterSymbol. Only the first
        /// character separates ":&gt;=" in GreaterOrEqualOperator from "&amp;&gt;=" in
        /// GreaterOrEqualMarker, so the field suffix is what keeps the two apart.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GreaterThanOperator = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":>");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GreaterOrEqualOperator = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":>=");
        /// <summary>
        /// NotEqualOperator holds the three-character text ":&lt;&gt;". None of these fields holds
        /// "&amp;&lt;&gt;", and the text shares nothing with ":not" in NotOperator, so a search for
        /// the word "not" does not find this field.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NotEqualOperator = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":<>");
        /// <summary>
        /// The field names here keep the spelling of their texts, as in "translate-comparations",
        /// "analize-expr", ":infinit", "vb6-possitive-numeric-expression" and "*deff-identation*".
        /// Editing the letters of any of these texts makes getSymbol receive a different string
        /// from the one requested now.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TranslateComparations = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("translate-comparations");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SwitchConditionsToIfCondition = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("switch-conditions-to-if-condition");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExprType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("expr-type");
        /// <summary>
        /// TargetFrameworkAtLeast shortens its text, "target-framework-greater-than-or-equal-to?",
        /// and drops the question mark. ConvertSwitchToElsif ("convert-switch-to-elsif?") and
        /// TypeSwitch ("type-switch?") drop the question mark the same way, so search these fields
        /// by text rather than by name.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TargetFrameworkAtLeast = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("target-framework-greater-than-or-equal-to?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Exps1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("exps1");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Exps2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("exps2");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RConstantExpression = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("r-constant-expression");
        /// <summary>
        /// FormatExpression holds "*format-&amp;expression*", with the ampersand inside the
        /// asterisks rather than in front. LogAndGetEwi holds "log-&amp;-get-ewi", with the
        /// ampersand standing alone between hyphens. Neither field ends in Marker, and neither text
        /// starts with an ampersand.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FormatExpression = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*format-&expression*");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetExprFromRes = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-expr-from-res");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ForVisualStudio2017OrSuperior = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*forvisualstudio2017orsuperior*");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OtherExp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("other-exp");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OtherCase = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("other-case");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom UnreachableCases = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("unreachable-cases");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ResStatement = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("res-statement");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetTypeNameCompareExp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-type-name-compare-exp");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom UnexpectedCase = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("unexpected-case");
        /// <summary>
        /// The texts disagree on splitting this word. It is "typename" in "typename-param",
        /// "find-param-for-typename", "convert-typename-switch-to-if", "is-vba-typename-pattern?"
        /// and "valid-typename-cases?", but "type-name" in "convert-type-name-cases-to-elseif",
        /// "get-type-name-compare-exp", "type-name" and "type-name-ref". The field names track the
        /// split only through letter case, as in ConvertTypeNameCasesToElseif versus
        /// ConvertTypenameSwitchToIf.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypenameParam = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("typename-param");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ConvertTypeNameCasesToElseif = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("convert-type-name-cases-to-elseif");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RestConds = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rest-conds");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Cond2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("cond2");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Cond1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("cond1");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OrOperator = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":or");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ReportErrorToConsole = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("report-error-to-console");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OpName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("op-name");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CompareExp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("compare-exp");
        /// <summary>
        /// IsTypeOperator holds ":is-type", with a hyphen. IsTypeMarker holds "&amp;istype", and
        /// "case-istype-and-boolean?" and "get-expression-when-istype-case" also run the two words
        /// together. TypeofIs holds "%typeof-is", with a percent sign, so this group uses colon,
        /// ampersand, percent sign and no prefix at all.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsTypeOperator = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":is-type");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SwitchTypenameConditionsToIfCondition = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("switch-typename-conditions-to-if-condition");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Expr2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("expr2");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeofIs = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%typeof-is");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Expr1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("expr1");
        /// <summary>
        /// PercentDefault, PercentCase and PercentElse hold "%default", "%case" and "%else". The
        /// same words also appear as "&amp;default" and "&amp;case" in DefaultMarker and
        /// CaseMarker, as ":case" and ":else" in CaseOperator and ElseOperator, and bare as "case"
        /// and "else" in CaseSymbol and ElseSymbol. Only the leading character separates these
        /// texts, so none can stand in for another.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PercentDefault = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%default");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PercentCase = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%case");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PercentElse = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%else");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Seq = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("seq");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OriginalExp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("original-exp");
        /// <summary>
        /// TypeSwitch2 holds "type-switch2?", with the digit placed before the question mark.
        /// TypeSwitch holds "type-switch?", so the two texts differ by that one character.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeSwitch2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("type-switch2?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeSwitch = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("type-switch?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsVbaTypenamePattern = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-vba-typename-pattern?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CaseIsVal = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("case-is-val");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ValidTypenameCases = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("valid-typename-cases?");
        /// <summary>
        /// VbScalarType holds "vb-scalar-type" and VbNumericType holds "vb-numeric-type", while the
        /// predicate IsVbNumericType holds "is-vb-numeric-type?". GetNextNumtype holds
        /// "get-next-numtype", with "numtype" written as one word, unlike the hyphenated
        /// "numeric-type" in "highest-numeric-type".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbScalarType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb-scalar-type");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SwitchType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("switch-type");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Cases = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("cases");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsVbNumericType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-vb-numeric-type?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Lim2Type = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("lim2-type");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Lim1Type = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("lim1-type");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CaseExpr = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("case-expr");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ResultCaseType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("result-case-type");
        /// <summary>
        /// CaseSymbol holds the bare text "case". Several fields whose text is a plain word carry a
        /// Symbol suffix, such as CaseSymbol, IdSymbol, IndexSymbol, LabelSymbol and StringSymbol.
        /// Others do not, such as Range, Seq, Mode and Parent, so the suffix is not a reliable sign
        /// of an unprefixed text.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CaseSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("case");
        /// <summary>
        /// UnresolvedType holds "&amp;unresolved-type", which starts with an ampersand although the
        /// field name has no Marker suffix. It is the only field in this class whose text begins
        /// with an ampersand without that suffix.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom UnresolvedType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&unresolved-type");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CasesType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("cases-type");
        /// <summary>
        /// The switch texts take five forms: "&amp;switch" here, ":switch" in SwitchOperator,
        /// "switch-type" in SwitchType, "*switch-type*" in SwitchTypeGlobal and "*switch-expr*" in
        /// SwitchExpr. SwitchType and SwitchTypeGlobal share their words and differ only in the
        /// surrounding asterisks, so they request different strings.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SwitchMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&switch");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsTypenameSwitchConvertibleToElsif = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-typename-switch-convertible-to-elsif?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FindParamForTypename = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("find-param-for-typename");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ConvertTypenameSwitchToIf = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("convert-typename-switch-to-if");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ConvertSwitchToElsif = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("convert-switch-to-elsif?");
        /// <summary>
        /// IsSecondaryEffectsExpression holds "is-a-secondary-effects-expression?", which includes
        /// an "a" that the field name leaves out. The related texts "*inhibit-secondary-effects*"
        /// in InhibitSecondaryEffects and "ignore-secondary-effects?" in IgnoreSecondaryEffects
        /// spell the shared words the same way but differ in their surrounding marks.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsSecondaryEffectsExpression = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-a-secondary-effects-expression?");
        /// <summary>
        /// SwitchVarName holds "switchvarname", run together with no hyphens. By contrast
        /// "switch-type", "switch-result" and "switch-conditions-to-if-condition" are hyphenated,
        /// and getSymbol is given this text unhyphenated.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SwitchVarName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("switchvarname");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ConvertSwitchToIf = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("convert-switch-to-if");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SwitchOperator = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":switch");
        /// <summary>
        /// SwitchResult holds "switch-result" and UpgradedPreStats holds "upgraded-pre-stats". The
        /// "pre-stats" words also occur in "pre-stats", "add-pre-stats" and
        /// "add-pre-stats-to-bottom", each a separate text.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SwitchResult = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("switch-result");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom UpgradedPreStats = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("upgraded-pre-stats");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom InnerExprs = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("inner-exprs");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DetermineSwitchType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("determine-switch-type");
        /// <summary>
        /// IdSymbol holds "id", IdOperator holds ":id" and IdMarker holds "&amp;id", so the same
        /// two letters appear with three different leading characters. "id-name", "ident",
        /// "vb-identifier" and "get-id-info" are further separate texts built on those letters.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IdSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("id");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewExp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-exp");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetExpressionWhenIsTypeCase = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-expression-when-istype-case");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CaseIsTypeAndBoolean = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("case-istype-and-boolean?");
        /// <summary>
        /// StmtSymbol holds "stmt". The word for a statement appears in several forms across these
        /// fields: "stmt", "stmt-code", "next-stmt", "stat", "stats", "a-stat", "statement",
        /// "statements", "*statements-control*", "statements-converted" and "statement-to-convert".
        /// Each is its own string.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StmtSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("stmt");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ProcessStmt = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("process-stmt");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbDirective = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb-directive");
        /// <summary>
        /// VbCommentStatement holds "vb-comment-statement", and RCommentStatement, declared much
        /// later, holds "r-comment-statement". Comments, Comments1 and Comments2 hold "comments",
        /// "comments1" and "comments2", and ElseComment holds "else-comment".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbCommentStatement = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb-comment-statement");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Comments2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("comments2");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AStat = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("a-stat");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Comments1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("comments1");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Comments = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("comments");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ReorganizeInnerExprs = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("reorganize-inner-exprs");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TheExpr = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("the-expr");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TestExpression = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("test-expression");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PreStats = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("pre-stats");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RestCases = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rest-cases");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FirstCase = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("first-case");
        /// <summary>
        /// ElseOperator holds ":else", while ElseSymbol holds "else" and PercentElse holds "%else".
        /// DefaultMarker and CaseMarker hold "&amp;default" and "&amp;case", the ampersand forms of
        /// words that also appear with a percent sign.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ElseOperator = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":else");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DefaultMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&default");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CaseMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&case");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbNumericType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb-numeric-type");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetNextNumtype = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-next-numtype");
        /// <summary>
        /// Three texts share the "sw-feature+" prefix: "sw-feature+mscomctllib" here,
        /// "sw-feature+on-error-to-try-catch" in SwFeatureOnErrorToTryCatch and
        /// "sw-feature+collection-to-native" in SwFeatureCollectionToNative. Their field names drop
        /// the plus sign, which cannot appear in a C# identifier. "*switchable-feature-manager*"
        /// and "is-feature-on?" are separate texts in the same group of words.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SwFeatureMscomctllib = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sw-feature+mscomctllib");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetLastLeftSide = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-last-left-side");
        /// <summary>
        /// IndexSymbol holds "index" and Ctr holds "ctr". GetCollectionKey holds
        /// "get-collection-key" and Exps holds "exps", which differs from "exps1" and "exps2" only
        /// by the missing digit.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IndexSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("index");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Ctr = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ctr");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetCollectionKey = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-collection-key");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Exps = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("exps");
        /// <summary>
        /// CaseOperator holds ":case", the fourth form of this word after "%case", "&amp;case" and
        /// "case". CaseIsMarker ("&amp;case-is") and CaseToMarker ("&amp;case-to") extend the
        /// ampersand form with a hyphenated word, and CaseIsVal holds "case-is-val", which has no
        /// prefix.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CaseOperator = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":case");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TheCtrl = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("the-ctrl");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Expressions = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("expressions");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CaseToMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&case-to");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SetSwitchType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("set-switch-type");
        /// <summary>
        /// ForceTypes holds "force-types" and ForceType, declared much later, holds "force-type".
        /// The two texts differ only by the final "s", as do the field names. ForceLine holds
        /// "force-line".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ForceTypes = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("force-types");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CaseRangeOperator = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":case-range");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom HighestNumericType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("highest-numeric-type");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Lim2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("lim2");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Lim1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("lim1");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CaseIsMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&case-is");
        /// <summary>
        /// YSymbol holds the one-character text "y". XSymbol, CSymbol, FSymbol, TSymbol and SSymbol
        /// likewise hold "x", "c", "f", "t" and "s". The Symbol suffix belongs to the C# name only
        /// and is not part of the text.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom YSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("y");
        /// <summary>
        /// StringToSymbol holds "string-&gt;symbol". Arrows in texts become "To" in field names, as
        /// with NumberToString ("number-&gt;string"), CompleteNameToTypeDot
        /// ("complete-name-&gt;type-dot") and ToResArrow ("-&gt;res"). VbTypeToObject holds
        /// "vb-type-to-object", with the word "to" written out, so it is not an arrow text.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringToSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("string->symbol");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CaseRangeOpOperator = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":case-range-op");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-type");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SetType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("set-type");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Lim = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("lim");
        /// <summary>
        /// Texts wrapped in asterisks include "*switch-expr*" here, "*scope-info-manager*",
        /// "*current-sub*" and "*symbol-table*". C# identifiers cannot contain asterisks, so no
        /// field name can show them, and only the text tells these fields apart from the unwrapped
        /// words.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SwitchExpr = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*switch-expr*");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SwitchTypeGlobal = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*switch-type*");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RMultilineStatement = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("r-multiline-statement");
        /// <summary>
        /// RestStatement holds "reststatement", RestElseIfList holds "restelseif" and RestCode
        /// holds "restcode", each run together. RestElseIf holds "rest-else-if", RestCases holds
        /// "rest-cases" and RestConds holds "rest-conds", each hyphenated. RestElseIf and
        /// RestElseIfList hold the same letters and differ only in hyphens.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RestStatement = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("reststatement");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RestElseIf = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rest-else-if");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MessagesAndRest = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("messages-and-rest");
        /// <summary>
        /// ProcessIfConditionMigrationSpecialScenarios holds
        /// "process-if-condition-migration-for-special-scenarios", and CheckMessagesOnElseIfSegment
        /// holds "check-for-messages-on-else-if-segment". Both field names leave out the word "for"
        /// that their texts contain.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ProcessIfConditionMigrationSpecialScenarios = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("process-if-condition-migration-for-special-scenarios");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IfConditionMigration = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("if-condition-migration");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RStatement = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("r-statement");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CheckMessagesOnElseIfSegment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("check-for-messages-on-else-if-segment");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AppendSegment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("append-segment");
        /// <summary>
        /// CondMigOperator holds ":cond-mig", a shortened form of the words in
        /// "if-condition-migration" in IfConditionMigration. The shortened and full forms are
        /// different strings and share no prefix.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CondMigOperator = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":cond-mig");
        /// <summary>
        /// Mode holds "mode", AffectedExp holds "affectedexp" run together, and CondsPrev holds
        /// "condsprev", also run together. Conds holds "conds", which differs from "cond" in
        /// CondSymbol by one letter.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Mode = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("mode");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AffectedExp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("affectedexp");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CondsPrev = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("condsprev");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Conds = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("conds");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Case1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("case1");
        /// <summary>
        /// ExecuteOperator holds ":execute", and ExecCall holds "execcall" as one word with no
        /// colon. Args holds "args".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExecuteOperator = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":execute");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExecCall = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("execcall");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Args = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("args");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RestElseIfList = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("restelseif");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RestCode = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("restcode");
        /// <summary>
        /// TheEwi holds "the-ewi". The same last word appears in "log-&amp;-get-ewi",
        /// "log-different-behavior-ewi" and "*enable-log-ewis*", each written differently around
        /// it.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TheEwi = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("the-ewi");
        /// <summary>
        /// MessageParams holds "message-params", with "message" in the singular. The plural appears
        /// in "messages", "messages1", "messages-and-rest" and "split-messages-and-rest".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MessageParams = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("message-params");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SplitMessagesAndRest = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("split-messages-and-rest");
        /// <summary>
        /// LineRemMarker holds "&amp;line-rem" and RemMarker, declared later, holds "&amp;rem".
        /// LineIfMarker ("&amp;line-if") and IsLineIf ("line-if?") share the "line-" prefix, while
        /// LineSymbol holds "line".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LineRemMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&line-rem");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom R1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("r1");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ElseComment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("else-comment");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Messages1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("messages1");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Condition1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("condition1");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Statement1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("statement1");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Rest2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rest2");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Rest1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rest1");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AddPreStats = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("add-pre-stats");
        /// <summary>
        /// The if texts appear as "&amp;if" here, ":if" in IfOperator, "&amp;line-if" in
        /// LineIfMarker and "vb-if-condition" in IfCondition. CondMarker holds "&amp;cond" and
        /// CondSymbol holds "cond".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IfMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&if");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ElseStat = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("else-stat");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ProcessElseifList = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("process-elseif-list");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Tmp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("tmp");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PartialElseIfSegment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("partial-else-if-segment");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ElseIfSegment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("else-if-segment");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FirstStatement = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("first-statement");
        /// <summary>
        /// PlusSymbol holds "+", PlusOperator holds ":+" and PlusMarker holds "&amp;+", so the plus
        /// sign appears with three prefixes. MinusOperator holds only ":-", and CaretOperator holds
        /// "^" with no colon despite its Operator suffix.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PlusSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("+");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NumberSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("number");
        /// <summary>
        /// CountStatement holds "count-statement" and CountSymbol, declared later, holds "count".
        /// NumberSymbol holds "number", a separate text from the "number" inside
        /// "number-&gt;string".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CountStatement = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("count-statement");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsLineIf = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("line-if?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ElseIfPairs = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("else-if-pairs");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LineIfMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&line-if");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CondMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&cond");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ElseIfOperator = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":else-if");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExpressionSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("expression");
        /// <summary>
        /// The resume and on-error texts come as pairs. ":resume-next" and ":resume" sit in
        /// Operator fields, "&amp;resume-next" and "&amp;resume" in Marker fields, and
        /// "&amp;on-error-resume-next", "&amp;on-error-goto" and "&amp;on-error-goto-zero" in
        /// Marker fields. The operator side of the last two uses a ":vb+" prefix, as in
        /// ":vb+on-error-resume-next" and ":vb+on-error-goto".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ResumeNextOperator = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":resume-next");
        /// <summary>
        /// NewLabel holds "new-label". The label word also appears as "label" in LabelSymbol,
        /// "&amp;label" in LabelMarker and "vb-label" in VbLabel, each a separate text.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewLabel = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-label");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ResumeOperator = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":resume");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OnErrorResumeNextMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&on-error-resume-next");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbOnErrorResumeNextOperator = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb+on-error-resume-next");
        /// <summary>
        /// IsNumeral holds "numeral?", and IsNull, IsEqual, IsString, IsLineIf and IsEmptySegment
        /// also hold texts ending in "?" with no "is-" prefix. Some "is-" texts do not end in "?",
        /// such as "is-user-type" and "is-keywordinconflict-incontext". A field's Is prefix
        /// therefore predicts neither part of its text.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsNumeral = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("numeral?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NumberToString = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("number->string");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SwFeatureOnErrorToTryCatch = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sw-feature+on-error-to-try-catch");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OnErrorGotoZeroMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&on-error-goto-zero");
        /// <summary>
        /// Five texts carry the ":vb+" prefix: ":vb+on-error-resume-next", ":vb+on-error-goto",
        /// ":vb+goto", ":vb+gosub" and ":vb+is". Their field names all start with Vb and end in
        /// Operator, and they drop the plus sign.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbOnErrorGotoOperator = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb+on-error-goto");
        /// <summary>
        /// VbLabel, VbResumeStatement and VbGotoStatement hold "vb-label", "vb-resume-statement"
        /// and "vb-goto-statement", with a plain "vb-" prefix and no colon or plus. They are
        /// distinct from the ":vb+" operator texts above and below.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbLabel = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb-label");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbResumeStatement = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb-resume-statement");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbGotoStatement = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb-goto-statement");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ResumeNextMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&resume-next");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ResumeMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&resume");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OnErrorGotoMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&on-error-goto");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LabelSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("label");
        /// <summary>
        /// GotoMarker holds "&amp;goto" and VbGotoOperator, next to it, holds ":vb+goto". The
        /// marker and the operator differ in prefix, so neither text is the other with one
        /// character changed.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GotoMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&goto");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbGotoOperator = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb+goto");
        /// <summary>
        /// UseRuleInScope holds "use-rule-in-scope", and UseRule, declared far below, holds
        /// "use-rule". Parent, SecondSeqScope, GetFirstScope and FirstSeqScope hold "parent",
        /// "second-seq-scope", "get-first-scope" and "first-seq-scope". "*scope-info-manager*" in
        /// ScopeInfoManager is the only one of these wrapped in asterisks.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom UseRuleInScope = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("use-rule-in-scope");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Parent = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("parent");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SecondSeqScope = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("second-seq-scope");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ScopeInfoManager = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*scope-info-manager*");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetFirstScope = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-first-scope");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FirstSeqScope = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("first-seq-scope");
        /// <summary>
        /// ReturnMarker holds "&amp;return" and ReturnOperator holds ":return".
        /// GenerateNotSupportedStatementRes sits between them, so the marker and operator are not
        /// adjacent here.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ReturnMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&return");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GenerateNotSupportedStatementRes = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("generate-not-supported-statement-res");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ReturnOperator = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":return");
        /// <summary>
        /// LogDifferentBehaviorEwi holds "log-different-behavior-ewi".
        /// LogmErrorHandlingStatNotHandled and LogmGosubWarning hold texts starting with "logm-",
        /// which differs from the "log-" prefix by one letter.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LogDifferentBehaviorEwi = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("log-different-behavior-ewi");
        /// <summary>
        /// GosubMarker holds "&amp;gosub" and VbGosubOperator holds ":vb+gosub", a pair in the same
        /// shape as the goto pair.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GosubMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&gosub");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbGosubOperator = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb+gosub");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LogmErrorHandlingStatNotHandled = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("logm-error-handling-stat-not-handled");
        /// <summary>
        /// NopOperator holds ":nop". NothingOperator holds ":nothing" and NothingMarker holds
        /// "&amp;nothing", declared far apart, so the nothing pair is not adjacent.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NopOperator = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":nop");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LogmGosubWarning = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("logm-gosub-warning");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LogAndGetEwi = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("log-&-get-ewi");
        /// <summary>
        /// IsKeywordInConflictInContext holds "is-keywordinconflict-incontext", which has no
        /// trailing "?" and runs several words together. RsGetRenamedIdentifier holds
        /// "rs-getrenamedidentifier", also run together after the first hyphen.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsKeywordInConflictInContext = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-keywordinconflict-incontext");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RsGetRenamedIdentifier = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rs-getrenamedidentifier");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewLine = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-line");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LabelMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&label");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LineSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("line");
        /// <summary>
        /// StopMarker holds "&amp;stop" and StopOperator holds ":stop". The exit texts that follow
        /// use the same shape: "&amp;exit-sub" with ":exit-sub", "&amp;exit-function" with
        /// ":exit-function", and "&amp;exit-do" with ":exit-do".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StopMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&stop");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StopOperator = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":stop");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExitSubMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&exit-sub");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExitSubOperator = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":exit-sub");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExitFunctionMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&exit-function");
        /// <summary>
        /// SetReturnType holds "set-return-type" and sits between ExitFunctionMarker and
        /// ExitFunctionOperator, splitting that pair.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SetReturnType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("set-return-type");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExitFunctionOperator = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":exit-function");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExitDoMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&exit-do");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExitDoOperator = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":exit-do");
        /// <summary>
        /// ExitForMarker holds "&amp;exit-for", but its partner ExitForOperator (":exit-for") is
        /// declared much further down. It is the only exit pair whose marker and operator are not
        /// adjacent.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExitForMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&exit-for");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ForceLine = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("force-line");
        /// <summary>
        /// InhibitSecondaryEffects holds "*inhibit-secondary-effects*", wrapped in asterisks. Res
        /// holds "res" and Seg holds "seg". IsInDot holds "is-in-dot?".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom InhibitSecondaryEffects = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*inhibit-secondary-effects*");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsInDot = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-in-dot?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Res = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("res");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Seg = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("seg");
        /// <summary>
        /// The texts spell this loop word two ways. It is "foreach" in
        /// "is-current-foreach-element?", "*converting-foreach-id*", "set-foreach-info",
        /// "foreach-info", "removed-stat-for-foreach" and "is-being-transformed-to-foreach?". It is
        /// "for-each" in "&amp;for-each", ":for-each" and "is-direct-for-each?". Field names write
        /// ForEach or Foreach without matching the split.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsCurrentForeachElement = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-current-foreach-element?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ConvertingForeachId = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*converting-foreach-id*");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ForEachMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&for-each");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetDotCompleteName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-dot-complete-name");
        /// <summary>
        /// IsControlArray holds "is-controlarray?", run together, while ReplaceControlArrayVar
        /// holds "replace-control-array-var", hyphenated. NewCtrlArray holds "new-ctrl-array" and
        /// CtrlArray holds "ctrl-array", with a shortened first word.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsControlArray = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-controlarray?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbIsOperator = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb+is");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NotOperator = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":not");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IfOperator = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":if");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MinusOperator = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":-");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Ret = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ret");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TempStatement = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("temp-statement");
        /// <summary>
        /// ArrayType holds "array-type" and ArrType, declared later, holds "arr-type". The two
        /// texts share the word "type" but differ in the first word, as do TheArray ("the-array"),
        /// Arr ("arr") and ArrayUsedAsExp ("array-used-as-exp").
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ArrayType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("array-type");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TempElement = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("temp-element");
        /// <summary>
        /// Type words with an ampersand appear as "&amp;integer" here, "&amp;string",
        /// "&amp;variant", "&amp;boolean", "&amp;char", "&amp;type" and "&amp;&amp;numeric".
        /// ":integer" in IntegerOperator is the only colon form among them.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IntegerMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&integer");
        /// <summary>
        /// Anything holds "anything". TempStatement and TempElement hold "temp-statement" and
        /// "temp-element", and TempType, NewTempType and AddDimToTempVar hold further "temp" texts
        /// declared later.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Anything = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("anything");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExitForOperator = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":exit-for");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StatementsConverted = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("statements-converted");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RemMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&rem");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbIdentifier = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb-identifier");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Ident = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ident");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StatementToConvert = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("statement-to-convert");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NothingOperator = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":nothing");
        /// <summary>
        /// Eight neighboring fields hold texts built on "old-iterator-var" and "new-iterator-var".
        /// These are "-clean", "-initialization", "-dot", "-declaration-dot", "-declaration", the
        /// bare "new-iterator-var", "-name" and "-type". NewIteratorVarDeclaration and
        /// NewIteratorVarDeclarationDot differ only by the "-dot" ending.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OldIteratorVarClean = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("old-iterator-var-clean");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OldIteratorVarInitialization = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("old-iterator-var-initialization");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewIteratorVarDot = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-iterator-var-dot");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewIteratorVarDeclarationDot = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-iterator-var-declaration-dot");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewIteratorVarDeclaration = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-iterator-var-declaration");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewIteratorVar = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-iterator-var");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewIteratorVarName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-iterator-var-name");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewIteratorVarType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-iterator-var-type");
        /// <summary>
        /// Epair holds "epair" as one word. CurrentForeachElements holds
        /// "*current-foreach-elements*", and IteratorTypeIsDifferent holds
        /// "iterator-type-is-different?", a predicate text whose "is" sits in the middle rather
        /// than at the front.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Epair = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("epair");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CurrentForeachElements = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*current-foreach-elements*");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IteratorTypeIsDifferent = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("iterator-type-is-different?");
        /// <summary>
        /// ParamArrayMarker holds "&amp;param-array" and ParamListMarker, declared much later,
        /// holds "&amp;param-list". IsRefParam and IsOutParam hold "is-ref-param?" and
        /// "is-out-param?".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ParamArrayMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&param-array");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IdName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("id-name");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RemoveVarFromLocalScope = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("remove-var-from-local-scope");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom InnerCollectionType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("inner-collection-type");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ReduceTypeDots = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("reduce-type-dots");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetOnlyType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-only-type");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewTempType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-temp-type");
        /// <summary>
        /// GetDefaultPropForCall holds "get-default-prop-for-call" and DefaultPropForCallResult
        /// holds "default-prop-for-call-result". GetDefaultPropsToScalar holds
        /// "get-default-props-to-scalar", with "props" in the plural, so the three texts do not
        /// share one stem.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetDefaultPropForCall = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-default-prop-for-call");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DefaultPropForCallResult = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("default-prop-for-call-result");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetDefaultPropsToScalar = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-default-props-to-scalar");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TempType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("temp-type");
        /// <summary>
        /// ElementTypeChanged holds "element-type-changed?" and ElementType holds "element-type".
        /// ElementSymbol, Elem, NewElement and TempElement hold "element", "elem", "new-element"
        /// and "temp-element". "elem" and "element" are separate texts.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ElementTypeChanged = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("element-type-changed?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GrpType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("grp-type");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ElementType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("element-type");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewGroup = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-group");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewElement = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-element");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetModule = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-module");
        /// <summary>
        /// FormSymbol holds "form" and NameSymbol holds "name". IsMigratingAForm holds
        /// "*is-migrating-a-form?*", the only text in this class that has both the surrounding
        /// asterisks and a "?".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FormSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("form");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NameSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("name");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsMigratingAForm = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*is-migrating-a-form?*");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Obj = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("obj");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PropName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("prop-name");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&type");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SetCharacterType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("set-character-type");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SwFeatureCollectionToNative = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sw-feature+collection-to-native");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SwitchableFeatureManager = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*switchable-feature-manager*");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsFeatureOn = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-feature-on?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsAncestor = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-ancestor?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetDotLeftSide = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-dot-left-side");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsActivex = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-activex?");
        /// <summary>
        /// DotOperator holds ":dot" and DotMarker holds "&amp;dot", with TGroup ("t-group") between
        /// them. GetDotLeftSide, GetDotCompleteName and IsInDot hold "get-dot-left-side",
        /// "get-dot-complete-name" and "is-in-dot?", each a separate text.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DotOperator = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":dot");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TGroup = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("t-group");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DotMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&dot");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbTypeToObject = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb-type-to-object");
        /// <summary>
        /// ConstructorOperator holds ":constructor" and CastOperator holds ":cast".
        /// ApplyReflectionHelperUseCasting holds "apply-reflection-helper-use-casting", where the
        /// casting word has no colon.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ConstructorOperator = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":constructor");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CastOperator = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":cast");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ApplyReflectionHelperUseCasting = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("apply-reflection-helper-use-casting");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ResGroup = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("res-group");
        /// <summary>
        /// AvoidCutNamespaces holds "*avoid-cut-namespaces*", wrapped in asterisks.
        /// TmpAvoidCutNamespaces holds "tmp-avoid-cut-namespaces" with no asterisks, so the inner
        /// words match but the texts differ in more than the prefix.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AvoidCutNamespaces = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*avoid-cut-namespaces*");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TmpAvoidCutNamespaces = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("tmp-avoid-cut-namespaces");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ConvertCollection = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("convert-collection");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Asp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("asp");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsUserType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-user-type");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetInnerType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-inner-type");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GroupType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("group-type");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsAspSpecialCase = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-asp-special-case?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewVar = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-var");
        /// <summary>
        /// OrigVar holds "orig-var", with a shortened first word. OriginalExp and OriginalStructure
        /// hold "original-exp" and "original-structure" in full, so "orig" and "original" are not
        /// interchangeable here.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OrigVar = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("orig-var");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ReplaceControlArrayVar = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("replace-control-array-var");
        /// <summary>
        /// CallOperator holds ":call", FuncallOperator holds ":funcall" and CallMarker holds
        /// "&amp;call". CallXOperator holds "callxoperator" with no colon, despite its suffix.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallOperator = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":call");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsRefParam = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-ref-param?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsOutParam = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-out-param?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom S0 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s0");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FuncName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("func-name");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FuncallOperator = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":funcall");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewItem = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-item");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ElemFound = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("elemfound");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CloneInfo = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("clone-info");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewCtrlArray = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-ctrl-array");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CtrlArray = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ctrl-array");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ChangeElemRef = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("change-elem-ref");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ElementSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("element");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GroupSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("group");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CurrentForeachGroupTypeName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*current-foreach-group-type-name*");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FixedStep = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("fixed-step");
        /// <summary>
        /// IsAEnum holds "is-a-enum?" and IsEnum holds "is-enum?", two texts differing only by
        /// "a-". IsStruct and IsStructOrEnum hold "is-a-struct?" and "is-a-struct-or-enum?" and
        /// drop the "A" from their names. IsAEnum and IsARealProperty keep it.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsAEnum = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-a-enum?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsEnum = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-enum?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SetForeachInfo = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("set-foreach-info");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ForEachOperator = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":for-each");
        /// <summary>
        /// CharMarker holds "&amp;char". StrCharIdResult, StrIdResult, StrId, StrCharId, Strc and
        /// StrSymbol hold "strcharidresult", "stridresult", "strid", "strcharid", "strc" and "str".
        /// These texts run their parts together without hyphens, so they can be told apart only
        /// character by character.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CharMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&char");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StrCharIdResult = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("strcharidresult");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StrIdResult = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("stridresult");
        /// <summary>
        /// ForOperator holds ":for" and ForMarker, declared much later, holds "&amp;for". FixedStep
        /// ("fixed-step") is declared before FixedEnd ("fixed-end") and FixedStart ("fixed-start").
        /// Step, End, Init, Ini and Start hold "step", "end", "init", "ini" and "start". "init" and
        /// "ini" differ by one letter.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ForOperator = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":for");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ResUpdate = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("res-update");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ResCondition = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("res-condition");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ResCounter = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("res-counter");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FixedEnd = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("fixed-end");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FixedStart = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("fixed-start");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&string");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsDirectForEach = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-direct-for-each?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsStructOrEnum = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-a-struct-or-enum?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NothingMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&nothing");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ChangeArrayItem = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("change-array-item");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Self = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("self");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CurrentSub = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*current-sub*");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsStruct = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-a-struct?");
        /// <summary>
        /// IsVarAssigned holds "is-var-asigned?", whose middle word is spelled differently from the
        /// field name. getSymbol receives the text exactly as written here, not the field name's
        /// spelling.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsVarAssigned = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-var-asigned?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbNamesReference = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb-names-reference");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GenerateNewName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("generate-new-name");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ItemName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("item-name");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RemovedStatForeach = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("removed-stat-for-foreach");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SeqStatement = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("seq-statement");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ResTypeFromArray = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("res-type-from-array");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsBeingTransformedToForeach = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-being-transformed-to-foreach?");
        /// <summary>
        /// ArrayMarker holds "&amp;array" and DimArrayMarker holds "&amp;dim-array". The dimension
        /// texts "&amp;dim", "&amp;dim-list" and "&amp;dim-array" share the "&amp;dim" prefix,
        /// while "&amp;redim" in RedimMarker has no hyphen.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ArrayMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&array");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom R = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("r");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ArrType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("arr-type");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Arr = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("arr");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Bag = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("bag");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeFromArray = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("type-from-array");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SelectiveRulesManager = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*selective-rules-manager*");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom UseRule = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("use-rule");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GreaterSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(">");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SegmentLength = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment-length");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NxtFor = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("nxt-for");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ForeachInfo = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("foreach-info");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("c");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ReplaceWithEmptySeq = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("replace-with-empty-seq");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Others = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("others");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("string");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Cont = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("cont");
        /// <summary>
        /// CharConstantOperator holds ":char-constant". VarSymbol holds "var", ValInArrayOperator
        /// holds ":valinarray", run together, and EqualOperator holds ":==".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CharConstantOperator = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":char-constant");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VarSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("var");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ValInArrayOperator = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":valinarray");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EqualOperator = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":==");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ChName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ch-name");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Code = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("code");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FixCharRef = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("fix-char-ref");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RemoveMidUses = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("remove-mid-uses");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VarUsedInCode = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("var-used-in-code?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Strc = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("strc");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CountSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("count");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StrSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("str");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom UsedOnlyMid = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("used-only-mid?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StrId = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("strid");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StrCharId = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("strcharid");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AnyCounter = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("anycounter");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TheArray = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("the-array");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ArrayUsedAsExp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("array-used-as-exp");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Sch = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sch");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CounterNotUsed = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("counter-not-used?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Ini = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ini");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ForMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&for");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SegmentRest = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment-rest");
        /// <summary>
        /// IsEmptySegment holds "empty-segment?", with no "is-" at the front. SegmentFirst,
        /// SegmentRest, SegmentLength, SegmentReverse, SegmentSymbol, MapSegment, IterSegment and
        /// AppendSegment hold "segment" texts with the word at the front, at the end or alone.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsEmptySegment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("empty-segment?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SegmentFirst = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment-first");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Nxt = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("nxt");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom InnerFor = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("inner-for");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExpSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("exp");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Elem = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("elem");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AnalizeExpr = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("analize-expr");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DimArrayMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&dim-array");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Idx = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("idx");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb-type");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RedimMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&redim");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("f");
        /// <summary>
        /// NewVarMarker holds "&amp;new-var" and NewVar, declared earlier, holds "new-var". The two
        /// differ only by the ampersand. NewVarDecl, NewVarName and GetNewVarName hold longer texts
        /// built on the same words.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewVarMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&new-var");
        /// <summary>
        /// RenamesToMarker holds "&amp;renames-to", which ends in "-to" and is not an arrow text.
        /// GetIdInfo holds "get-id-info".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RenamesToMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&renames-to");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetIdInfo = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-id-info");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsNull = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("null?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("t");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VariantMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&variant");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("type");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NotifyVariable = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("notify-variable");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetRedims = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-redims");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SegmentReverse = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment-reverse");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NextStmt = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("next-stmt");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Start = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("start");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Next = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("next");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NextName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("next-name");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbConstantExpression = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb-constant-expression");
        /// <summary>
        /// StatementsControl holds "*statements-control*", wrapped in asterisks.
        /// AddPreStatsToBottom holds "add-pre-stats-to-bottom", which extends "add-pre-stats" in
        /// AddPreStats.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StatementsControl = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*statements-control*");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AddPreStatsToBottom = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("add-pre-stats-to-bottom");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Stats = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("stats");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IgnoreSecondaryEffects = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ignore-secondary-effects?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Stat = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("stat");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RCommentStatement = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("r-comment-statement");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ProcessStatement = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("process-statement");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NotifyDeclaredVar = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("notify-declared-var");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Value = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("value");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Typestr = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("typestr");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExtractBasicForValue = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("extract-basic-for-value");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IdOperator = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":id");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom S2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s2");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Val = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("val");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom S1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s1");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VarType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("var-type");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VarName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("var-name");
        /// <summary>
        /// DefOperator holds ":def" and DefListOperator holds ":def-list". AddDimToTempVar, which
        /// follows, holds "add-dim-to-temp-var".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DefOperator = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":def");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DefListOperator = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":def-list");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AddDimToTempVar = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("add-dim-to-temp-var");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PlusMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&+");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ConvertForUpdate = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("convert-for-update");
        /// <summary>
        /// NumericMarker holds "&amp;&amp;numeric", which begins with two ampersands rather than
        /// one. Removing either ampersand gives getSymbol a different string.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NumericMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&&numeric");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LessThanOperator = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":<");
        /// <summary>
        /// QuestionOperator holds ":?", a two-character text that starts with a colon and ends with
        /// the same "?" that closes the predicate texts.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom QuestionOperator = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LessOrEqualMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&<=");
        /// <summary>
        /// Vb6PossitiveNumericExpression and Vb6NegativeNumericExpression hold
        /// "vb6-possitive-numeric-expression" and "vb6-negative-numeric-expression". The
        /// "&amp;&lt;=" and "&amp;&gt;=" marker fields sit between and around them, so neither pair
        /// of related fields is adjacent.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Vb6PossitiveNumericExpression = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb6-possitive-numeric-expression");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GreaterOrEqualMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&>=");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Vb6NegativeNumericExpression = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb6-negative-numeric-expression");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CounterType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("counter-type");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ConvertForCondition = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("convert-for-condition");
        /// <summary>
        /// GenerateCSharp holds "*generate-csharp*", wrapped in asterisks, with "csharp" written as
        /// one lowercase word.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GenerateCSharp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*generate-csharp*");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PlusOperator = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":+");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LessOrEqualOperator = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":<=");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Step = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("step");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom End = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("end");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Init = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("init");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IntegerOperator = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":integer");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Counter = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("counter");
        /// <summary>
        /// ForElemOperator holds ":for-elem" and ForControlOperator holds ":for-control".
        /// CreateForControl holds "create-for-control", with no colon. AssignOperator (":=") sits
        /// between the first two.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ForElemOperator = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":for-elem");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AssignOperator = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":=");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ForControlOperator = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":for-control");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CreateForControl = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("create-for-control");
        /// <summary>
        /// UsingMarker and UsingOperator hold "&amp;using" and ":using", and WhileMarker and
        /// WhileOperator hold "&amp;while" and ":while". Each is an adjacent marker and operator
        /// pair that differs only in the leading character.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom UsingMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&using");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom UsingOperator = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":using");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Statements = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("statements");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Declaration = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("declaration");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom WhileMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&while");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom WhileOperator = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":while");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StatementSequence = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("statement-sequence");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Messages = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("messages");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbDoConditionStatement = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb-do-condition-statement");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TranslatedStatement = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("translated-statement");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbDoCondition = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb-do-condition");
        /// <summary>
        /// The do texts are "&amp;do" and ":do", "&amp;do-until" and ":do-until", and
        /// "&amp;do-while" and ":do-while". InfinitOperator (":infinit") sits inside the first
        /// pair, and BooleanMarker ("&amp;boolean") sits inside the last.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DoMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&do");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom InfinitOperator = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":infinit");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DoOperator = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":do");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DoUntilMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&do-until");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DoUntilOperator = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":do-until");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DoWhileMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&do-while");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BooleanMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&boolean");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DoWhileOperator = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":do-while");
        /// <summary>
        /// ToRes holds "to-res" and ToResArrow, declared later, holds "-&gt;res". The two texts end
        /// in the same word but begin differently.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ToRes = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("to-res");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TranslatedCondition = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("translated-condition");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PartialResult = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("partial-result");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Jprint = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("jprint");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Lprint = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("lprint");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetStr = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-str");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CondSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("cond");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ElseSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("else");
        /// <summary>
        /// PretranslatedMarker holds "&amp;pretranslated" and PretranslatedExpMarker, declared
        /// later, holds "&amp;pretranslated-exp".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PretranslatedMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&pretranslated");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StmtCode = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("stmt-code");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ElseRes = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("else-res");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EnableLogEwis = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*enable-log-ewis*");
        /// <summary>
        /// SeqOperator holds ":seq", SeqMarker holds "&amp;seq" and Seq holds "seq", three texts
        /// that differ only in the leading character. SeqStatement holds "seq-statement" and
        /// StatementSequence holds "statement-sequence", with the full word.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SeqOperator = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":seq");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Msg = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("msg");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom UpgradeTodoOperator = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":upgrade-todo");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ElseCode = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("else-code");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ToResArrow = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("->res");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DoPutElseCode = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("do-put-else-code");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AndMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&and");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Conditions = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("conditions");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IterSegment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("iter-segment");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Sch2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sch2");
        /// <summary>
        /// SetMarker holds "&amp;set" and EqualsMarker holds "&amp;=". AssignOperator holds ":="
        /// and EqualOperator holds ":==", so the ampersand and colon forms of "=" and "==" are four
        /// separate texts.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SetMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&set");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EqualsMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&=");
        /// <summary>
        /// A static field named GetType hides the GetType method inherited from object for name
        /// lookups through VbSymbolAtoms. Inside this class, or through the class name, GetType
        /// binds to this field. Calling GetType() on a value typed as object still reaches the
        /// runtime method.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-type");
        /// <summary>
        /// TypeInherits holds "type-inherits?", a predicate text whose field has no Is prefix.
        /// ExprSymbol holds "expr", which differs from "exp" in ExpSymbol and "expression" in
        /// ExpressionSymbol.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeInherits = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("type-inherits?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExprSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("expr");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CompleteNameToTypeDot = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("complete-name->type-dot");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EqualsEqualsMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&==");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsString = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("string?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("type-name");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&call");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ParamListMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&param-list");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsLiteral = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-literal?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsRefTo = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-ref-to?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeNameRef = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("type-name-ref");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsTypeMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&istype");
        /// <summary>
        /// GetCompleteName holds "get-complete-name", GetCompleteNameSafe holds
        /// "get-complete-name-safe" and GetDotCompleteName holds "get-dot-complete-name".
        /// IsARealProperty holds "is-a-real-property?".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetCompleteName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-complete-name");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsARealProperty = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-a-real-property?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IdMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&id");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Sch1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sch1");
        /// <summary>
        /// CaretOperator holds "^", a single character with no colon despite the Operator suffix.
        /// DimListMarker holds "&amp;dim-list".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CaretOperator = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("^");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DimListMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&dim-list");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SeqMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&seq");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ForceType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("force-type");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PretranslatedExpMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&pretranslated-exp");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SetInitializationValue = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("set-initialization-value");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DimMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&dim");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewVarDecl = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-var-decl");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("a-type");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetNewVarName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-new-var-name");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewVarName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-var-name");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsEqual = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("equal?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Ref = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ref");
        /// <summary>
        /// Inside this class the simple name SymbolTable binds to this field, because members of
        /// the class are searched before namespaces. For that reason every initializer spells out
        /// the type's full name to reach getSymbol. A shortened SymbolTable.getSymbol call placed
        /// in this class would look up getSymbol on the SymbolAtom held here.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolTable = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*symbol-table*");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetCompleteNameSafe = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-complete-name-safe");
        /// <summary>
        /// GetRightSide holds "get-right-side". It contrasts with "get-dot-left-side" and
        /// "get-last-left-side", not "get-dot-right-side". StringAppend holds "string-append".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetRightSide = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-right-side");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringAppend = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("string-append");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-name");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ConditionSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("condition");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StatementName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("statement");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetTypedStatement = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-typed-statement");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SegmentSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment");
        /// <summary>
        /// CallXOperator holds "callxoperator", one lowercase word with no colon. The Operator
        /// suffix therefore does not mean a leading colon here.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallXOperator = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("callxoperator");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OriginalStructure = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("original-structure");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Functor = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("functor");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RestSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rest");
        /// <summary>
        /// MapSegment holds "map-segment", NewRest holds "new-rest" and RestSymbol, declared above,
        /// holds "rest".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MapSegment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("map-segment");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewRest = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-rest");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom XSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("x");
        /// <summary>
        /// Eval holds "eval" and EvalDepthFirst holds "eval-depth-first", with Result ("result")
        /// declared between them.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Eval = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Result = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("result");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EvalDepthFirst = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval-depth-first");
        /// <summary>
        /// DeffIdentation holds "*deff-identation*" and is the last initializer. Once it has
        /// returned, all 559 fields hold the atoms their initializers requested, and the type is
        /// initialized.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DeffIdentation = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*deff-identation*");
    }
}
