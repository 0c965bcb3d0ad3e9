/*
 * Looks up symbol atoms by fixed names once, when the class's static fields are initialized, and
 * keeps each result in a public static field that other code reads directly. The names fall into a
 * few shapes: hyphenated lowercase names, names that start with a colon, an ampersand or two
 * greater-than signs, names wrapped in asterisks, names ending in a question mark, and single
 * letters. The class has no methods and no instance state. The only ordering it needs is that type
 * initialization finishes before a field is first read, and the runtime guarantees that.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_njtd_gvodujpot1_mtq;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_njtd_gvodujpot1_mtq {
    /// <summary>
    /// Binary serialization writes instance fields only, and this class declares none. A serialized
    /// RuleSymbols therefore carries no data, and none of the static atoms below are written with
    /// it. After deserializing, code still reads the same static fields of the running process.
    /// </summary>
    [Serializable]
    public class RuleSymbols
    {
        /// <summary>
        /// The constructor does nothing, and every member below is static. Creating an instance is
        /// never needed to reach a symbol, and two instances share the same fields.
        /// </summary>
        public RuleSymbols() { }

        /// <summary>
        /// Each field is set by exactly one call to SymbolTable.getSymbol. The calls run in the
        /// textual order of these declarations during type initialization. The class has no static
        /// constructor, so the runtime may run them at any point before the first static field
        /// read. If any one call throws, the runtime wraps it in a TypeInitializationException, and
        /// every later access to any field of this type fails the same way. None of the fields is
        /// readonly, so any code can assign a new atom to one, and every later reader of that field
        /// then gets the replacement.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RegisterRuleSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("register-rule");
        /// <summary>
        /// The asterisks are part of the name string passed to getSymbol. Code that asks for
        /// "helpers" without them passes a different name. The same holds for the other
        /// asterisk-wrapped names further down.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom HelpersSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*helpers*");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetClassRefSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-class-ref");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SchSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sch");
        /// <summary>
        /// The name here is the single caret character, with no letters around it.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CaretSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("^");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ConvertAlignmentSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("convert-alignment");
        /// <summary>
        /// CSymbol, BSymbol, DSymbol and ASymbol each hold the atom for the one lowercase letter in
        /// their initializer. ZSymbol, YSymbol, SSymbol and XSymbol below follow the same pattern.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("c");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("b");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("d");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ASymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("a");
        /// <summary>
        /// The leading colon belongs to the name: the string passed is ":seq", not "seq".
        /// FuncallSymbol, AssignSymbol, ConditionalSymbol, IdKeywordSymbol and DotKeywordSymbol
        /// also keep a colon at the front.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SeqSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":seq");
        /// <summary>
        /// The trailing question mark is part of the name. "equal?" and "equal" are two different
        /// strings passed to getSymbol.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EqualSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("equal?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetDesignPropertyValueSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-design-property-value");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TextAlignStatementSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("text-align-statement");
        /// <summary>
        /// The name is the two characters colon and equals. The field name describes the text
        /// rather than spelling it.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AssignSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":=");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CheckOrTextAlignStatementSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("check-or-text-align-statement");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ZSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetIntLiteralValueSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-int-literal-value");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewValueSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-value");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AssignContentAlignmentMiddleSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("assign-content-alignment-middle");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PropertyNameSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("property-name");
        /// <summary>
        /// Another colon-led name. Asking for "funcall" passes a different string.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FuncallSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":funcall");
        /// <summary>
        /// Asterisk-wrapped like HelpersSymbol. The string passed is "*selective-rules-manager*",
        /// asterisks included.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SelectiveRulesManagerSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*selective-rules-manager*");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom UseRuleSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("use-rule");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ReturnFromContentAlignmentMiddleSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("return-from-content-alignment-middle");
        /// <summary>
        /// After "get-", the words in this string run together without hyphens, although the field
        /// name splits them with capitals. A new field must copy its string exactly, not derive it
        /// from its field name. For example, hyphenating GetRichTextBoxSelAlign at each capital
        /// would give "get-rich-text-box-sel-align", which is not the string used here.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetRichTextBoxSelAlignSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-richtextboxselalign");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LogmErrorBehaviorDifferentSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("logm-error-behavior-different");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetRichTextLibCursorSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-richtextlibcursor");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetMaskedBoxClipModeSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-maskedbox-clipmode");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetMaskedBoxPromptIncludeSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-maskedbox-promptinclude");
        /// <summary>
        /// "&amp;type-dot" is its own name. It is distinct from "&amp;type" in TypeSymbol and
        /// "&amp;dot" in DotSymbol, so matching either of those does not match this one.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeDotSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&type-dot");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetBorderStyleMaskedBoxSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-borderstyle-maskedbox");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetCursorMaskedBoxSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-cursor-maskedbox");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetImageTextRelationFromAlignmentSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-imagetextrelation-from-alignment");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetListViewCausesValidationSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-listviewcausesvalidation");
        /// <summary>
        /// These "get-mscomctllib..." names are written as one run of lowercase letters after the
        /// hyphen. The capitals in the field names exist only in C#.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetMscomctllibLvViewSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-mscomctlliblvview");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetMscomctllibSortOrderSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-mscomctllibsortorder");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetMscomctllibLabelEditSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-mscomctlliblabeledit");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetMscomctllibAppearanceConstantsSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-mscomctllibappearanceconstants");
        /// <summary>
        /// NumberPredicateSymbol holds "number?", while NumberSymbol further down holds "number".
        /// The two fields pass different strings, and swapping them changes which name is used.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NumberPredicateSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("number?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom YSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("y");
        /// <summary>
        /// Unlike the run-together names above, this string keeps hyphens between every word. Each
        /// field's string has to be read as written.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetStatusbarPanelsBevelNumberIndexSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-statusbar-panels-bevel-number-index");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetMscomctllibColumnHeaderAlignmentSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-mscomctllibcolumnheaderalignment");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetStatusbarPanelStyleSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-statusbarpanelstyle");
        /// <summary>
        /// SSymbol holds the atom for the single letter "s".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetDotRightSideSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-dot-right-side");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ValueCompSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("valuecomp");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetStatusbarPanelBevelSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-statusbarpanelbevel");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetDePromptBehaviorSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-de-prompt-behavior");
        /// <summary>
        /// "getsetattr" has no hyphen at all, not even after "get". A hyphenated form would be a
        /// different string.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetSetAttrSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("getsetattr");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OrientationExpSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("orientation-exp");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetTabAlignmentSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-tabalignment");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetIsolationLavelSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-isolationlavel");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetPropertyAttributesSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-propertyattributes");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetWindowsStateSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-windows-state");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PosSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("pos");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetStartupPositionSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-startup-position");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DragSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("drag");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetDragIdSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-dragid");
        /// <summary>
        /// NumberSymbol is "number" without the question mark. Compare NumberPredicateSymbol above
        /// and the shorter "num" in NumSymbol below.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NumberSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("number");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetSystemColorSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-system-color");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom WfcTransparentColorSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("wfc-transparent-color");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetLoggedEventTypeSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-loggedeventtype");
        /// <summary>
        /// The asterisks belong to the name "*is-design-mode*", as with the other wrapped names in
        /// this class.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsDesignModeSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*is-design-mode*");
        /// <summary>
        /// Asterisk-wrapped: the string is "*statements-control*".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StatementsControlSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*statements-control*");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RemoveCurrentStatementSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("remove-current-statement");
        /// <summary>
        /// RsGetPmeSymbol, RsGetObjectNameSymbol and RsGetObjectTypeSymbol share the "rs-get"
        /// prefix. Only the text after it tells the three names apart.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RsGetPmeSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rs-getpme");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RsGetObjectNameSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rs-getobjectname");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RsGetObjectTypeSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rs-getobjecttype");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LogmErrorControlMouseIconSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("logm-error-control-mouseicon");
        /// <summary>
        /// "log-ewi" and the two "logm-error-..." names elsewhere in this class use different
        /// prefixes: "log-" versus "logm-". The strings must keep the prefix each one has.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LogEwiSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("log-ewi");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LogWorksDiffInWfcFuncSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("log-works-diff-in-wfc-func");
        /// <summary>
        /// "num", "num-red" and "number" are three separate strings. Shortening or lengthening one
        /// of them passes a different name to getSymbol.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NumSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("num");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ReduceConstExpSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("reduce-const-exp");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NumRedSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("num-red");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetMscomctllibCursorSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-mscomctllibcursor");
        /// <summary>
        /// GetCheckStyleSymbol is hyphenated as "get-check-style". GetCheckStateSymbol further down
        /// is "getcheckstate", with no hyphens, so the two fields do not follow one pattern.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetCheckStyleSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-check-style");
        /// <summary>
        /// The arrow names "&gt;&gt;statusbar", "&gt;&gt;textbox" and "&gt;&gt;label" start with
        /// two greater-than signs. ArrowResSymbol starts with "-&gt;" instead, so the shared
        /// "Arrow" in the field names does not mean a shared prefix in the strings.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ArrowStatusbarSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(">>statusbar");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ArrowTextboxSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(">>textbox");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ParamSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("param");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ArrowLabelSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(">>label");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ControlSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("control");
        /// <summary>
        /// "get-text-alignment" keeps its hyphens, whereas GetTabAlignmentSymbol and
        /// GetToolbarAlignmentSymbol use "get-tabalignment" and "get-toolbaralignment".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetTextAlignmentSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-text-alignment");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MarkConstantSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("mark-constant");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetColumnHeaderAlignmentSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-columnheaderalignment");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetAlignSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-align");
        /// <summary>
        /// AlignSymbol holds the bare "align", distinct from "get-align" just above it and from the
        /// longer alignment names.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AlignSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("align");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetToolbarAlignmentSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-toolbaralignment");
        /// <summary>
        /// LayoutSymbol holds "layout", and GetLayoutMdiSymbol holds "get-layout-mdi". The field
        /// names follow the same pairing as AlignSymbol and GetAlignSymbol.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LayoutSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("layout");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetLayoutMdiSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-layout-mdi");
        /// <summary>
        /// BooleanPredicateSymbol and NullPredicateSymbol end in a question mark. BooleanSymbol
        /// below is the ampersand form "&amp;boolean", so each concept has two different names.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BooleanPredicateSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("boolean?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NullPredicateSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("null?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetFirstElementFromWithExpressionStackSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-first-element-from-with-expression-stack");
        /// <summary>
        /// "&amp;dot-with" is its own name, separate from "&amp;dot" in DotSymbol and ":dot" in
        /// DotKeywordSymbol.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DotWithSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&dot-with");
        /// <summary>
        /// This arrow name begins with a hyphen and a greater-than sign, unlike the "&gt;&gt;"
        /// names above.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ArrowResSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("->res");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RighttoLeftCompatibleSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("righttoleft-compatible");
        /// <summary>
        /// This field holds only the atom returned for the name "*symbol-table*". It is not the
        /// SymbolTable class that every initializer here calls.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolTableSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*symbol-table*");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetTypeSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-type");
        /// <summary>
        /// Three dot-related names sit in this class, each with a different lead character:
        /// "&amp;dot" here, ":dot" in DotKeywordSymbol and "&amp;dot-with" in DotWithSymbol.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DotSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&dot");
        /// <summary>
        /// Id1Symbol holds "id1". IdSymbol holds "&amp;id" and IdKeywordSymbol holds ":id", so the
        /// three id fields pass three different strings.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Id1Symbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("id1");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VarSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("var");
        /// <summary>
        /// RtlSymbol is the short "rtl". GetRighttoLeftSymbol and RighttoLeftCompatibleSymbol use
        /// the longer "righttoleft" run-together spelling.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RtlSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rtl");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetRighttoLeftSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-righttoleft");
        /// <summary>
        /// The pairs SelectionModeSymbol/GetSelectionModeSymbol and StateSymbol/GetCheckStateSymbol
        /// each hold a bare name next to a getter-style name. The getter strings are not always the
        /// bare name with "get-" in front: "getcheckstate" has no hyphen.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SelectionModeSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("selectionmode");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetSelectionModeSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-selectionmode");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StateSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("state");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetCheckStateSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("getcheckstate");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetStyleSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-style");
        /// <summary>
        /// The ampersand form "&amp;boolean" here is distinct from "boolean?" in
        /// BooleanPredicateSymbol.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BooleanSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&boolean");
        /// <summary>
        /// The name is colon followed by question mark, ":?", two characters.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ConditionalSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ModeSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("mode");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetAutosizeSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-autosize");
        /// <summary>
        /// "&amp;id" starts with an ampersand. ":id" in IdKeywordSymbol starts with a colon, and
        /// the two are different strings.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IdSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&id");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetTextScrollSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-text-scroll");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ValueSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("value");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetScrollPositionSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-scroll-position");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetComboStyleSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-combostyle");
        /// <summary>
        /// IntegerSymbol holds "&amp;integer", and IntegerPredicateSymbol two lines down holds
        /// "integer?". The ampersand and question-mark forms match the pattern used for boolean.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IntegerSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&integer");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetFsBorderStyleSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-fsborderstyle");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IntegerPredicateSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("integer?");
        /// <summary>
        /// GetConstValueSymbol ("get-const-value") and ConstValueSymbol ("const-value") differ only
        /// by the "get-" prefix.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetConstValueSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-const-value");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetValueFromEnumMemberSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-value-from-enum-member");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ConstValueSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("const-value");
        /// <summary>
        /// TypeSymbol holds "&amp;type", GetTypeSymbol above holds "get-type", and ForceTypeSymbol
        /// holds "force-type". Only the ampersand form is here.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&type");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ForceTypeSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("force-type");
        /// <summary>
        /// IsEnumElementSymbol ("is-enum-element?") and EnumPredicateSymbol ("enum?") both end in a
        /// question mark but are different names. IsConstSymbol and ConstPredicateSymbol follow the
        /// same pairing.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsEnumElementSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-enum-element?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EnumPredicateSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("enum?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsConstSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-const?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ConstPredicateSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("const?");
        /// <summary>
        /// Colon-led keyword forms. ":id" and ":dot" here are distinct from the ampersand forms in
        /// IdSymbol and DotSymbol.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IdKeywordSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":id");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DotKeywordSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":dot");
        /// <summary>
        /// StyleSymbol holds the bare "style". GetStyleSymbol holds "get-style", and
        /// GetBorderStyleSymbol holds "get-border-style", which is distinct from
        /// "get-borderstyle-maskedbox" and "get-fsborderstyle".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StyleSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("style");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetBorderStyleSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-border-style");
        /// <summary>
        /// SegmentSymbol and MapSegmentSymbol, and RestSymbol and NewRestSymbol, are pairs. In each
        /// pair the second name adds a prefix to the first.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SegmentSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment");
        /// <summary>
        /// "callxoperator" is one run of lowercase letters with no hyphens.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallXOperatorSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("callxoperator");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OriginalStructureSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("original-structure");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FunctorSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("functor");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RestSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rest");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MapSegmentSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("map-segment");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewRestSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-rest");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom XSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("x");
        /// <summary>
        /// EvalSymbol holds "eval", and EvalDepthFirstSymbol holds "eval-depth-first". These are
        /// separate names, and the shorter one is not a prefix match of the longer in any lookup
        /// shown here.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EvalSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ResultSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("result");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EvalDepthFirstSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval-depth-first");
        /// <summary>
        /// The string keeps its asterisks and must stay exactly as written. This is the last
        /// declaration, so its getSymbol call runs last. Moving fields changes the order of the
        /// calls but not the name any field receives.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DeffIdentationSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*deff-identation*");
    }
}
