/*
 * Builds a catalog of symbol atoms so that rule code can name a symbol through a static field
 * instead of spelling its text at each use. Each public static field is set once, during static
 * initialization of the class, to whatever SymbolTable.getSymbol returns for a fixed lower-case
 * string. The initializers run in the order they are written. None of them reads another field of
 * this class, so no value passes from one entry to the next. The class keeps no instance state, so
 * callers read the fields through the type name, as in SymbolCatalog.PercentParam.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_dpef_jnqspwfnfout_mtq {
    /// <summary>
    /// Serialization covers instance fields only. Every field here is static, so a serialized
    /// SymbolCatalog instance carries no data, and deserializing one does not touch the shared
    /// atoms.
    /// </summary>
    [System.Serializable]
    public class SymbolCatalog {
        /// <summary>
        /// The constructor sets nothing. The atoms live in static fields that all instances share,
        /// so creating an instance is never needed to reach them.
        /// </summary>
        public SymbolCatalog() {
        }
        /// <summary>
        /// Static field initializers run in textual order when the type is initialized. If any
        /// getSymbol call here throws, the runtime wraps the exception in a
        /// TypeInitializationException. Every later access to any field of this class then throws
        /// again, so a single bad entry makes the whole catalog unusable for the rest of the
        /// process.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CiNumericType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ci-numeric-type");
        /// <summary>
        /// Hyphens in the symbol text are dropped and each segment is capitalized, so
        /// "ci-numeric-or-id" becomes CiNumericOrId. The "ci-" prefix stays in the name as Ci, as
        /// in every Ci... field of the catalog.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CiNumericOrId = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ci-numeric-or-id");
        /// <summary>
        /// Every field is public static but not readonly. An assignment from any code therefore
        /// replaces the atom for all readers, while a reader that copied the old value into a local
        /// keeps the old one.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CiNumericIntegerType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ci-numeric-integer-type");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TheExpression = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("the-expression");
        /// <summary>
        /// A digit in a field name is part of the symbol text, so Exp1 is "exp1" and Exp2 is
        /// "exp2". The same holds for Op1 and Op2, FunctionId1 and FunctionId2, Arg1 to Arg4, P1 to
        /// P3, S1 and S2, and Symbolic1 and Symbolic2.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Exp1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("exp1");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Exp2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("exp2");
        /// <summary>
        /// Holds the atom for the plain word "mapping". The several CiMappings... fields further
        /// down are separate lookups and do not derive from this one.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Mapping = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("mapping");
        /// <summary>
        /// A trailing Q in a field name stands for a trailing question mark in the text, here
        /// "support-typing-assessment?". SymbolQ, NullQ, EqQ, EqualQ, NumberQ, TypeExtendsQ,
        /// BeforeQ, IsFeatureOnQ and the other ...Q fields follow the same rule.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SupportTypingAssessmentQ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("support-typing-assessment?");
        /// <summary>
        /// A field name does not always show where hyphens fall. CheckParameterUsageStats maps to
        /// the single word "checkparameterusagestats". When matching rule text, go by the string
        /// literal rather than by rebuilding it from the capitals.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CheckParameterUsageStats = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("checkparameterusagestats");
        /// <summary>
        /// Holds "the-call". TheExpression, TheType and TheCall keep the "the-" segment as The,
        /// while TheDefaultValue below maps to the unhyphenated "thedefaultvalue".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TheCall = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("the-call");
        /// <summary>
        /// Holds "fix-optional-default-values". The plural s belongs to the symbol text, so this
        /// atom is distinct from any singular spelling.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FixOptionalDefaultValues = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("fix-optional-default-values");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RelocateArguments = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("relocate-arguments");
        /// <summary>
        /// A leading colon is spelled Colon, so ":this" becomes ColonThis. PercentThis ("%this")
        /// further down is a different atom.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ColonThis = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":this");
        /// <summary>
        /// A leading ampersand is spelled Amp, so "&amp;pretranslated" becomes AmpPretranslated.
        /// AmpPretranslatedExp ("&amp;pretranslated-exp") further down is a separate lookup with a
        /// longer text.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpPretranslated = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&pretranslated");
        /// <summary>
        /// AmpException, AmpCatch and AmpTry hold "&amp;exception", "&amp;catch" and "&amp;try".
        /// ColonExceptionInstance and ColonThrow further down carry a colon prefix and are separate
        /// atoms.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpException = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&exception");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpCatch = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&catch");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpTry = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&try");
        /// <summary>
        /// Star marks asterisks on both sides of the text, here "*current-module-name*". The lone
        /// "*" is the field named Star. ListStar has only a trailing asterisk. These spellings give
        /// three different shapes of name.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StarCurrentModuleName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*current-module-name*");
        /// <summary>
        /// Holds "*extender-manager*", another starred name in the same style as
        /// StarCurrentModuleName, StarCodeStats, StarHelpers and StarSymbolTable.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StarExtenderManager = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*extender-manager*");
        /// <summary>
        /// Holds "add-extra-init-code". AddImport and AddPreStats further down share the "add-"
        /// segment but are separate lookups.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AddExtraInitCode = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("add-extra-init-code");
        /// <summary>
        /// A leading percent sign is spelled Percent. Several bare words carry more than one prefix
        /// form, and each form is its own atom: "%param" and ":param"; "%new" and ":new"; "%id",
        /// ":id", "&amp;id" and "id"; "%dot", ":dot", "&amp;dot" and "dot". Matching code must read
        /// the field whose literal it expects.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PercentParam = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%param");
        /// <summary>
        /// Holds "%user-type". VbUserType ("vb-user-type") further down is a different atom despite
        /// the shared "user-type" segment.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PercentUserType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%user-type");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PercentNew = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%new");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PercentId = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%id");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PercentThis = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%this");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PercentDot = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%dot");
        /// <summary>
        /// Operator characters inside a name are spelled out: "+" as Plus and "=" as Eq. So "%+="
        /// becomes PercentPlusEq.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PercentPlusEq = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%+=");
        /// <summary>
        /// Holds "new-event-handler". EventType further down is "event-type", a separate atom.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewEventHandler = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-event-handler");
        /// <summary>
        /// Holds "new-arg-list". AmpArgList ("&amp;arg-list") and AmpParamList ("&amp;param-list")
        /// further down are separate atoms.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewArgList = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-arg-list");
        /// <summary>
        /// Holds "remove-statement-end". End ("end") and RemoveStatementInitialize are separate
        /// lookups, so renaming one text does not affect the others.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RemoveStatementEnd = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("remove-statement-end");
        /// <summary>
        /// The field capitalizes GetLoginInfo, but the text is the single segment "getlogininfo"
        /// after "remove-statement-". Capitals here mark no hyphens.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RemoveStatementGetLoginInfo = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("remove-statement-getlogininfo");
        /// <summary>
        /// The names from here through the next two fields carry a customer suffix, so they appear
        /// only in that customer's rules. StarCyneroCustomerRules below is the matching "*...*"
        /// name.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RemoveSecurityQuestionStatementsCynero = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("remove-security-question-statements-cynero");
        /// <summary>
        /// Holds "replace-array-structure-initialization-statements-cynero". The field name drops
        /// only the hyphens, so its length matches the text segment for segment.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ReplaceArrayStructureInitializationStatementsCynero = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("replace-array-structure-initialization-statements-cynero");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RemoveInitfspStatementCynero = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("remove-initfsp-statement-cynero");
        /// <summary>
        /// Holds "&amp;nop".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpNop = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&nop");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Sch = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sch");
        /// <summary>
        /// A text that is a single punctuation mark gets a word for a name: "^" is Caret, "=" is
        /// Eq, "&lt;" is Lt, "&gt;" is Gt, "*" is Star, "-" is Minus and "+" is Plus.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Caret = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("^");
        /// <summary>
        /// Holds "remove-statement-initialize", the third of the "remove-statement-" entries.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RemoveStatementInitialize = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("remove-statement-initialize");
        /// <summary>
        /// LinesToDelete and SpecialCodeLines hold "lines-to-delete" and "special-code-lines". They
        /// are ordinary hyphenated words with no prefix character.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LinesToDelete = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("lines-to-delete");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SpecialCodeLines = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("special-code-lines");
        /// <summary>
        /// Holds "new-form-load-body". FormLoadBody ("form-load-body") a few entries down is a
        /// separate atom, and the two names differ only by the "new-" segment.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewFormLoadBody = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-form-load-body");
        /// <summary>
        /// Holds "ci-process-candidate". CiIsCandidateQ ("ci-is-candidate?") further down is a
        /// separate lookup.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CiProcessCandidate = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ci-process-candidate");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolQ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("symbol?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StarCyneroCustomerRules = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*cynero-customer-rules*");
        /// <summary>
        /// AmpSubDecl and AmpSeq hold "&amp;sub-decl" and "&amp;seq". ColonSeq (":seq") further
        /// down is a different atom for the same bare word.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpSubDecl = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&sub-decl");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpSeq = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&seq");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FormLoadBody = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("form-load-body");
        /// <summary>
        /// Holds "&amp;arg-list". It is distinct from NewArgList ("new-arg-list") above.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpArgList = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&arg-list");
        /// <summary>
        /// AmpVoid and AmpPrivate hold "&amp;void" and "&amp;private".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpVoid = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&void");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpPrivate = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&private");
        /// <summary>
        /// Op1 and Op2 pair with FunctionId1 and FunctionId2 by their digit suffix. FunctionId,
        /// with no digit, is a third separate atom ("function-id").
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Op1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("op1");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FunctionId1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("function-id1");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Op2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("op2");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FunctionId2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("function-id2");
        /// <summary>
        /// Holds the atom for "c". Other short entries, namely R, L, Y, D, S, P, X, Cn, Ms and Rs,
        /// likewise hold their own lower-case text and nothing more.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom C = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("c");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FunctionId = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("function-id");
        /// <summary>
        /// Holds "right-side". LeftSide ("left-side"), Left ("left") and GetLeftSide
        /// ("get-left-side") further down are separate atoms.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RightSide = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("right-side");
        /// <summary>
        /// Holds "&amp;dot-with", a different text from AmpDot ("&amp;dot"). Code that matches on
        /// AmpDot will not match this atom.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpDotWith = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&dot-with");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Dot = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("dot");
        /// <summary>
        /// Holds "vb-user-type". VbStringType and VbNumericType further down follow the same "vb-"
        /// pattern.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbUserType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb-user-type");
        /// <summary>
        /// Holds the single word "gethash". The capital H in the field name marks no hyphen.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetHash = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("gethash");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CiIsCandidateQ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ci-is-candidate?");
        /// <summary>
        /// Holds "complete-name". GetCompleteName ("get-complete-name") further down is a separate
        /// atom.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CompleteName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("complete-name");
        /// <summary>
        /// Holds "check-end-dollar". The word "dollar" is part of the text itself, not a rendering
        /// of a "$" character.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CheckEndDollar = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("check-end-dollar");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Values = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("values");
        /// <summary>
        /// Holds ":bit-or", which has a hyphen. CiMsgboxBitor ("ci-msgbox-bitor") a few entries
        /// down spells "bitor" without one. The capital O in ColonBitOr is therefore the only sign
        /// of the difference.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ColonBitOr = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":bit-or");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SegmentLength = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment-length");
        /// <summary>
        /// "=" is Eq. The related forms are each separate atoms: "&amp;=" is AmpEq, ":=" is
        /// ColonEq, "eq?" is EqQ, "equal?" is EqualQ, "&amp;==" is AmpEqEq and ":==" is ColonEqEq.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Eq = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("=");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CiMsgboxBitor = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ci-msgbox-bitor");
        /// <summary>
        /// AmpOr and AmpPlus hold "&amp;or" and "&amp;+". In these names the Plus after the prefix
        /// renders the "+" character.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpOr = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&or");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpPlus = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&+");
        /// <summary>
        /// An arrow "-&gt;" inside a text is rendered To, so "ci-msgbox-other-&gt;res" becomes
        /// CiMsgboxOtherToRes. When the arrow starts the text, as in "-&gt;res", the field is named
        /// ArrowRes instead.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CiMsgboxOtherToRes = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ci-msgbox-other->res");
        /// <summary>
        /// The words msgbox, defbutton, icon and button each have three entries: the bare word, a
        /// "ci-msgbox-" form and a "ci-msgbox-...-&gt;res" form. Each is its own getSymbol call, so
        /// editing one text leaves the other two unchanged.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CiMsgboxMsgbox = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ci-msgbox-msgbox");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CiMsgboxDefbutton = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ci-msgbox-defbutton");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CiMsgboxIcon = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ci-msgbox-icon");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CiMsgboxButton = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ci-msgbox-button");
        /// <summary>
        /// Holds "ci-msgbox-msgbox-&gt;res", the -&gt;res form of CiMsgboxMsgbox. It is set apart
        /// from that entry only by the To rendering of the arrow.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CiMsgboxMsgboxToRes = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ci-msgbox-msgbox->res");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CiMsgboxDefbuttonToRes = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ci-msgbox-defbutton->res");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CiMsgboxIconToRes = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ci-msgbox-icon->res");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CiMsgboxButtonToRes = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ci-msgbox-button->res");
        /// <summary>
        /// Holds "cons-segment". Cons ("cons") and Segment ("segment") further down are separate
        /// atoms, not parts of this one.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ConsSegment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("cons-segment");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Left = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("left");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Msgbox = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("msgbox");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Defbutton = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("defbutton");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Icon = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("icon");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Button = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("button");
        /// <summary>
        /// Holds "get-left-side". It is distinct from LeftSide and Left.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetLeftSide = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-left-side");
        /// <summary>
        /// Holds "a-style". Style ("style"), CiMsgboxStyle ("ci-msgbox-style") and
        /// CiMsgboxProcessStyle ("ci-msgbox-process-style") further down are all separate atoms.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AStyle = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("a-style");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Cn = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("cn");
        /// <summary>
        /// Holds "supported-native?". The Q suffix renders the trailing question mark.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SupportedNativeQ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("supported-native?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CiMsgboxProcessStyle = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ci-msgbox-process-style");
        /// <summary>
        /// Holds "&amp;iif".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpIif = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&iif");
        /// <summary>
        /// Holds the bare word "end". It is not the tail of RemoveStatementEnd, which is its own
        /// lookup.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom End = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("end");
        /// <summary>
        /// Holds "get-default-value". AmpDefaultValue ("&amp;default-value") and TheDefaultValue
        /// ("thedefaultvalue") further down are separate atoms with similar names.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetDefaultValue = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-default-value");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpPretranslatedExp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&pretranslated-exp");
        /// <summary>
        /// Holds "ci-switch-to-?2". Here the question mark sits in the middle of the text and is
        /// simply dropped from the field name, with no Q. CiSwitchTo further down is
        /// "ci-switch-to-?".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CiSwitchTo2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ci-switch-to-?2");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Lt = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("<");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Star = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*");
        /// <summary>
        /// Symbolic, Symbolic1 and Symbolic2 are declared out of numeric order, with Res between
        /// them. Since no initializer reads another field, the order has no effect on their values.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Symbolic = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("symbolic");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Res = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("res");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Symbolic2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("symbolic2");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Symbolic1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("symbolic1");
        /// <summary>
        /// Minus and Plus hold "-" and "+". PlusColon ("+:") and MinusColon ("-:") put Colon after
        /// the operator word because the colon follows the sign. ColonPlus (":+") and ColonMinus
        /// (":-") further down put it first.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Minus = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("-");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Plus = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("+");
        /// <summary>
        /// Holds "+:". The word order in the name mirrors the character order, so this entry is not
        /// ColonPlus.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PlusColon = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("+:");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MinusColon = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("-:");
        /// <summary>
        /// Holds "other". The only msgbox entry built on this word is CiMsgboxOtherToRes.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Other = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("other");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom R = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("r");
        /// <summary>
        /// Holds ":paren".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ColonParen = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":paren");
        /// <summary>
        /// CiArithRules and CiArith hold "ci-arith-rules" and "ci-arith", two separate atoms.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CiArithRules = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ci-arith-rules");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CiArith = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ci-arith");
        /// <summary>
        /// AmpPrint, AmpNewLine and AmpPrintItem hold "&amp;print", "&amp;new-line" and
        /// "&amp;print-item". Item ("item") is a separate bare word.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpPrint = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&print");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpNewLine = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&new-line");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpPrintItem = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&print-item");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Item = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("item");
        /// <summary>
        /// AmpLineInp and AmpInput hold "&amp;line-inp" and "&amp;input". The shortened "inp" is
        /// kept exactly as in the text.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpLineInp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&line-inp");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpInput = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&input");
        /// <summary>
        /// Var and Type hold "var" and "type". Type is distinct from AmpType ("&amp;type"), TheType
        /// ("the-type") and GetType ("get-type").
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Var = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("var");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Type = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("type");
        /// <summary>
        /// AmpOpen and AmpClose hold "&amp;open" and "&amp;close". The mode entries around them are
        /// separate lookups.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpOpen = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&open");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RExpression = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("r-expression");
        /// <summary>
        /// Holds "&amp;had-sharp". The word "sharp" is part of the text, not a rendering of a "#"
        /// character.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpHadSharp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&had-sharp");
        /// <summary>
        /// AmpModeSeqOut ("&amp;mode-seq-out") and AmpModeSeqIn ("&amp;mode-seq-in") differ only in
        /// the last segment. Mode is the bare "mode".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpModeSeqOut = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&mode-seq-out");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Name = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("name");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpModeSeqIn = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&mode-seq-in");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Mode = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("mode");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpClose = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&close");
        /// <summary>
        /// Fixnum and Number hold "fixnum" and "number". NumberQ ("number?") and NumberToString
        /// ("number-&gt;string") are separate atoms.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Fixnum = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("fixnum");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Number = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("number");
        /// <summary>
        /// Holds "number-&gt;string". As with CiMsgboxOtherToRes, the arrow becomes To.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NumberToString = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("number->string");
        /// <summary>
        /// Holds "string-append". The bare "string" is the field StringValue further down.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringAppend = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("string-append");
        /// <summary>
        /// Holds "ci-mappings-for-io-functions". CiMappingsForProperties, CiMappingsForAmpEqEq and
        /// CiMappingsForAmpLtGt share the "ci-mappings-for-" stem.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CiMappingsForIoFunctions = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ci-mappings-for-io-functions");
        /// <summary>
        /// Holds "log-const-not-upgraded-func". The "log-" and "logm-" entries in this catalog are
        /// separate atoms with distinct prefixes.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LogConstNotUpgradedFunc = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("log-const-not-upgraded-func");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CiMappingsForProperties = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ci-mappings-for-properties");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpEqEq = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&==");
        /// <summary>
        /// Punctuation in the middle of a text is spelled the same way as at its start. So
        /// "ci-mappings-for-&amp;==" becomes CiMappingsForAmpEqEq, which pairs with the AmpEqEq
        /// field ("&amp;==") just above.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CiMappingsForAmpEqEq = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ci-mappings-for-&==");
        /// <summary>
        /// Holds ":&lt;&gt;". AmpLtGt ("&amp;&lt;&gt;") is the ampersand form, and
        /// CiMappingsForAmpLtGt builds on it.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ColonLtGt = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":<>");
        /// <summary>
        /// Holds "rgb". P3, P2 and P1 follow in descending order, and each holds its own text.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Rgb = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rgb");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom P3 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("p3");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom P2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("p2");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom P1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("p1");
        /// <summary>
        /// Holds ":not".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ColonNot = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":not");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpLtGt = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&<>");
        /// <summary>
        /// Holds "type-extends?".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeExtendsQ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("type-extends?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Y = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("y");
        /// <summary>
        /// Holds "ci-mappings-for-&amp;&lt;&gt;", spelled with Amp, Lt and Gt in that order.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CiMappingsForAmpLtGt = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ci-mappings-for-&<>");
        /// <summary>
        /// Holds "ci-mapped-types". CiMappedFunctions ("ci-mapped-functions") further down is a
        /// separate atom.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CiMappedTypes = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ci-mapped-types");
        /// <summary>
        /// Holds "ci-switch-to-?". The trailing question mark does not produce a Q here, unlike the
        /// ...Q fields. So the field name alone does not show the "?".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CiSwitchTo = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ci-switch-to-?");
        /// <summary>
        /// Condition and Val hold "condition" and "val".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Condition = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("condition");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Val = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("val");
        /// <summary>
        /// Holds "&amp;call-explicit". AmpCall ("&amp;call") and ColonCall (":call") further down
        /// are separate atoms.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpCallExplicit = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&call-explicit");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom L = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("l");
        /// <summary>
        /// Holds "logm-use-arguments-for-parameters". The "logm-" prefix is kept as Logm, as in
        /// LogmFunctionNotSupported.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LogmUseArgumentsForParameters = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("logm-use-arguments-for-parameters");
        /// <summary>
        /// Holds ":=". It is distinct from AmpEq ("&amp;=") and from Eq ("=").
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ColonEq = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":=");
        /// <summary>
        /// Holds the single word "startinfo". Wstyle ("wstyle") is likewise one unhyphenated word.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StartInfo = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("startinfo");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Wstyle = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("wstyle");
        /// <summary>
        /// ColonInteger (":integer") and AmpInteger ("&amp;integer") further down are different
        /// atoms for the same word. ColonCast holds ":cast".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ColonInteger = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":integer");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ColonCast = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":cast");
        /// <summary>
        /// Setting and Col hold "setting" and "col".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Setting = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("setting");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Col = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("col");
        /// <summary>
        /// Holds "log-different-behavior-ewi". LogEwi ("log-ewi") further down shares only the
        /// outer segments.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LogDifferentBehaviorEwi = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("log-different-behavior-ewi");
        /// <summary>
        /// AmpCoerce, AmpDblValue and AmpSngValue hold "&amp;coerce", "&amp;dbl-value" and
        /// "&amp;sng-value". Each keeps its shortened segment as written.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpCoerce = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&coerce");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpDblValue = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&dbl-value");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpSngValue = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&sng-value");
        /// <summary>
        /// Holds "len".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Len = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("len");
        /// <summary>
        /// Holds "force-types", with a plural s. ForceType ("force-type"), ForceTypeExtMethod
        /// ("force-type-ext-method") and ForceToScalar ("force-to-scalar") further down are each
        /// separate atoms.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ForceTypes = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("force-types");
        /// <summary>
        /// Holds the single word "thedefaultvalue". It differs from GetDefaultValue and
        /// AmpDefaultValue in both prefix and hyphenation.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TheDefaultValue = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("thedefaultvalue");
        /// <summary>
        /// A "+" inside a text becomes Plus, so "sc+method-call" becomes ScPlusMethodCall.
        /// ScPlusClassRefStr, ScPlusFunCall and ScPlusExtensionMethodCall follow the same pattern.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ScPlusMethodCall = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sc+method-call");
        /// <summary>
        /// Key, Section and Appname hold "key", "section" and "appname". Appname is one
        /// unhyphenated word.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Key = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("key");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Section = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("section");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Appname = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("appname");
        /// <summary>
        /// Rettype and Filenum hold "rettype" and "filenum". Each is one word with no hyphen.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Rettype = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rettype");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Filenum = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("filenum");
        /// <summary>
        /// Factor, Period, Life, Salvage and Cost hold the bare words of the same spelling. Each is
        /// its own lookup.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Factor = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("factor");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Period = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("period");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Life = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("life");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Salvage = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("salvage");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Cost = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("cost");
        /// <summary>
        /// Holds ":concat".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ColonConcat = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":concat");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom D = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("d");
        /// <summary>
        /// AddImport holds "add-import". Drv and Path hold "drv" and "path".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AddImport = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("add-import");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Drv = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("drv");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Path = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("path");
        /// <summary>
        /// StarCodeStats holds "*code-stats*". IncStatCounter holds the single word
        /// "incstatcounter", whose capitals mark no hyphens.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StarCodeStats = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*code-stats*");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IncStatCounter = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("incstatcounter");
        /// <summary>
        /// Asp holds "asp". ColonSeq holds ":seq", which is distinct from AmpSeq ("&amp;seq").
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Asp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("asp");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ColonSeq = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":seq");
        /// <summary>
        /// LogmFunctionNotSupported and LogEwi hold "logm-function-not-supported" and "log-ewi".
        /// The one-letter difference in prefix makes them separate atoms.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LogmFunctionNotSupported = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("logm-function-not-supported");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LogEwi = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("log-ewi");
        /// <summary>
        /// NullQ holds "null?". ColonRem holds ":rem".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NullQ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("null?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ColonRem = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":rem");
        /// <summary>
        /// CiMsgboxStyle ("ci-msgbox-style") and CiMsgboxToNativeQ ("ci-msgbox-to-native?") join
        /// the msgbox family. In the second, To comes from the hyphenated word "to", not from an
        /// arrow.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CiMsgboxStyle = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ci-msgbox-style");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CiMsgboxToNativeQ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ci-msgbox-to-native?");
        /// <summary>
        /// Style and Title hold "style" and "title".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Style = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("style");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Title = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("title");
        /// <summary>
        /// Holds "sw-feature+webguitest". The "+" becomes Plus as in the sc+ entries, and
        /// "webguitest" is one word. SwFeaturePlusCollectionSpecMaps and
        /// SwFeaturePlusCollectionToNative follow the same stem.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SwFeaturePlusWebguitest = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sw-feature+webguitest");
        /// <summary>
        /// Holds "sc+class-ref-str".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ScPlusClassRefStr = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sc+class-ref-str");
        /// <summary>
        /// Prompt, Firstday and Firstweek hold "prompt", "firstday" and "firstweek". The last two
        /// are unhyphenated.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Prompt = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("prompt");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Firstday = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("firstday");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Firstweek = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("firstweek");
        /// <summary>
        /// Getproject holds "getproject". CrsprojectinfoGetoption holds "crsprojectinfo-getoption",
        /// with only one hyphen between its two run-together words.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Getproject = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("getproject");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CrsprojectinfoGetoption = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("crsprojectinfo-getoption");
        /// <summary>
        /// Holds "sc+fun-call". Format holds "format", which is separate from FormatResult and
        /// FormatString.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ScPlusFunCall = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sc+fun-call");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Format = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("format");
        /// <summary>
        /// The new modifier makes this static field hide the inherited object.GetType method for
        /// member lookup through SymbolCatalog. The field holds "get-type". To get an instance's
        /// runtime type, call GetType through a reference typed as object.
        /// </summary>
        public static new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-type");
        /// <summary>
        /// SetIsOutParam holds "set-is-out-param". TmpDateVarParam ("tmp-date-var-param") and
        /// TmpDateVar ("tmp-date-var") differ only by the last segment.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SetIsOutParam = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("set-is-out-param");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TmpDateVarParam = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("tmp-date-var-param");
        /// <summary>
        /// ColonDate (":date") and ColonDef (":def") are colon-prefixed. AmpDate ("&amp;date")
        /// further down is the ampersand form of the same word.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ColonDate = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":date");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ColonDef = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":def");
        /// <summary>
        /// Holds "get-new-var-name".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetNewVarName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-new-var-name");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TmpDateVar = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("tmp-date-var");
        /// <summary>
        /// DowncaseAll holds "downcase-all". S1, Letters, Ms and S2 hold "s1", "letters", "ms" and
        /// "s2".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DowncaseAll = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("downcase-all");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom S1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s1");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Letters = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("letters");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Ms = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ms");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom S2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s2");
        /// <summary>
        /// Cons and Simplify hold "cons" and "simplify". SimplifyArithmeticExpression further down
        /// is a separate atom.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Cons = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("cons");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Simplify = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("simplify");
        /// <summary>
        /// Holds the bare word "string" under the name StringValue. The field name is not a direct
        /// rendering of the text, so search by the literal when looking for the "string" atom.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringValue = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("string");
        /// <summary>
        /// FormatResult and FormatString hold "format-result" and "format-string".
        /// CiFormatStringChar and CiFormatNumeric are separate "ci-" atoms.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FormatResult = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("format-result");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpDate = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&date");
        /// <summary>
        /// Holds "comp-char".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CompChar = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("comp-char");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FormatString = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("format-string");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CiFormatStringChar = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ci-format-string-char");
        /// <summary>
        /// ValueString holds "value-string". CiFormatNumeric holds "ci-format-numeric".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ValueString = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("value-string");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CiFormatNumeric = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ci-format-numeric");
        /// <summary>
        /// Holds "force-to-scalar". Here To is the hyphenated word "to".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ForceToScalar = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("force-to-scalar");
        /// <summary>
        /// P holds "p" and Arg holds "arg". P is separate from P1 to P3, and Arg is separate from
        /// Args and Arg1 to Arg4.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom P = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("p");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Arg = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("arg");
        /// <summary>
        /// EventType holds "event-type". ColonFuncall holds ":funcall", with "funcall" as one word.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EventType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("event-type");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ColonFuncall = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":funcall");
        /// <summary>
        /// LogBuff holds "log-buff". Args holds "args", the plural of Arg.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LogBuff = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("log-buff");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Args = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("args");
        /// <summary>
        /// Holds ":+", with the colon before the sign. This is the reverse of PlusColon ("+:").
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ColonPlus = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":+");
        /// <summary>
        /// Holds "force-type-ext-method". StarHelpers holds "*helpers*".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ForceTypeExtMethod = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("force-type-ext-method");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StarHelpers = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*helpers*");
        /// <summary>
        /// Holds "sc+extension-method-call".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ScPlusExtensionMethodCall = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sc+extension-method-call");
        /// <summary>
        /// VbStringType holds "vb-string-type". GetOnlyType holds "get-only-type".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbStringType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb-string-type");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetOnlyType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-only-type");
        /// <summary>
        /// Holds "getindex" as one word.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Getindex = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("getindex");
        /// <summary>
        /// BeforeAfterRef holds "before-after-ref" and BeforeQ holds "before?". They are separate
        /// atoms despite the shared first word.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BeforeAfterRef = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("before-after-ref");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BeforeQ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("before?");
        /// <summary>
        /// EmptySegmentQ holds "empty-segment?" and SegmentFirst holds "segment-first". Segment and
        /// MapSegment are other separate atoms.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EmptySegmentQ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("empty-segment?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SegmentFirst = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment-first");
        /// <summary>
        /// Arg4, Arg3 and Arg4Opt hold "arg4", "arg3" and "arg4-opt". Arg4Opt is not derived from
        /// Arg4.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Arg4 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("arg4");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Arg3 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("arg3");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Arg4Opt = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("arg4-opt");
        /// <summary>
        /// Holds "log-fun-not-supported-in-wfc-func".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LogFunNotSupportedInWfcFunc = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("log-fun-not-supported-in-wfc-func");
        /// <summary>
        /// ColonParam (":param") and ColonNew (":new") are the colon forms of the words also
        /// present with a percent prefix, PercentParam and PercentNew.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ColonParam = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":param");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ColonNew = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":new");
        /// <summary>
        /// ColonExceptionInstance holds ":exception-instance" and ColonThrow holds ":throw". Both
        /// are distinct from AmpException.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ColonExceptionInstance = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":exception-instance");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ColonThrow = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":throw");
        /// <summary>
        /// StarStatementsControl holds "*statements-control*". AddPreStats holds "add-pre-stats".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StarStatementsControl = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*statements-control*");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AddPreStats = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("add-pre-stats");
        /// <summary>
        /// ColonMinus holds ":-". It differs from MinusColon ("-:") only by character order.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ColonMinus = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":-");
        /// <summary>
        /// Holds "simplify-arithmetic-expression".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SimplifyArithmeticExpression = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("simplify-arithmetic-expression");
        /// <summary>
        /// Arg2 holds "arg2". VbNumericType holds "vb-numeric-type".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Arg2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("arg2");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbNumericType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb-numeric-type");
        /// <summary>
        /// StarGenerateCsharp holds "*generate-csharp*". ColonNothing holds ":nothing".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StarGenerateCsharp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*generate-csharp*");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ColonNothing = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":nothing");
        /// <summary>
        /// ColonDot, ColonCall, AmpCall, AmpParamList and AmpDot are the prefixed forms listed
        /// beside PercentDot and AmpCallExplicit. Arg1 sits among them with the text "arg1".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ColonDot = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":dot");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ColonCall = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":call");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpCall = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&call");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpParamList = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&param-list");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Arg1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("arg1");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpDot = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&dot");
        /// <summary>
        /// AmpString holds "&amp;string", which differs from StringValue ("string"). ArgTargetType
        /// holds "arg-target-type".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpString = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&string");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ArgTargetType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("arg-target-type");
        /// <summary>
        /// Holds "sw-feature+collection-spec-maps". SpecialCollectionMapsQ holds
        /// "special-collection-maps?".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SwFeaturePlusCollectionSpecMaps = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sw-feature+collection-spec-maps");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SpecialCollectionMapsQ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("special-collection-maps?");
        /// <summary>
        /// InnerCollectionKeyType and InnerCollectionType hold "inner-collection-key-type" and
        /// "inner-collection-type". AmpVariant ("&amp;variant") sits between them.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom InnerCollectionKeyType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("inner-collection-key-type");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpVariant = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&variant");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom InnerCollectionType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("inner-collection-type");
        /// <summary>
        /// Expr holds "expr". GetCollectionType and CollectionType hold "get-collection-type" and
        /// "collection-type".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Expr = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("expr");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetCollectionType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-collection-type");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CollectionType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("collection-type");
        /// <summary>
        /// Holds "list*". A trailing asterisk alone becomes a Star suffix, while asterisks on both
        /// sides make a Star prefix, as in StarHelpers.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ListStar = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("list*");
        /// <summary>
        /// HashTableEqual holds "hash-table-equal". CiMappedFunctions holds "ci-mapped-functions".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom HashTableEqual = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("hash-table-equal");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CiMappedFunctions = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ci-mapped-functions");
        /// <summary>
        /// SwFeaturePlusCollectionToNative holds "sw-feature+collection-to-native".
        /// StarSwitchableFeatureManager holds "*switchable-feature-manager*". IsFeatureOnQ holds
        /// "is-feature-on?".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SwFeaturePlusCollectionToNative = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sw-feature+collection-to-native");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StarSwitchableFeatureManager = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*switchable-feature-manager*");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsFeatureOnQ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-feature-on?");
        /// <summary>
        /// Params holds "params". ArrowRes holds "-&gt;res", where the leading arrow becomes Arrow
        /// rather than To.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Params = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("params");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ArrowRes = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("->res");
        /// <summary>
        /// ColonConstructor holds ":constructor". Id holds the bare "id".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ColonConstructor = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":constructor");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Id = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("id");
        /// <summary>
        /// Holds "ci-add-full-runtime-qualification". CiNeedsFullRuntimeQualificationQ further down
        /// is the "?" form with a different verb segment.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CiAddFullRuntimeQualification = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ci-add-full-runtime-qualification");
        /// <summary>
        /// AmpType and TheType hold "&amp;type" and "the-type".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&type");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TheType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("the-type");
        /// <summary>
        /// Holds the starred text "*symbol-table*". It is an atom in the catalog, not the
        /// SymbolTable class that every initializer here calls.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StarSymbolTable = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*symbol-table*");
        /// <summary>
        /// GetCompleteName holds "get-complete-name". CiNeedsFullRuntimeQualificationQ holds
        /// "ci-needs-full-runtime-qualification?".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetCompleteName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-complete-name");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CiNeedsFullRuntimeQualificationQ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ci-needs-full-runtime-qualification?");
        /// <summary>
        /// AmpId holds "&amp;id". AmpByte, AmpInteger, AmpLong, AmpCurrency and AmpSingle hold the
        /// "&amp;" forms of their words.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpId = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&id");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpByte = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&byte");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpInteger = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&integer");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpLong = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&long");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpCurrency = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&currency");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpSingle = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&single");
        /// <summary>
        /// CiIsValidDateStringQ holds "ci-is-valid-date-string?". Rs and S hold "rs" and "s".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CiIsValidDateStringQ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ci-is-valid-date-string?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Rs = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rs");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom S = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s");
        /// <summary>
        /// Holds "get-right-side-of-current-assignment". RightSide ("right-side") is a separate
        /// atom.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetRightSideOfCurrentAssignment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-right-side-of-current-assignment");
        /// <summary>
        /// AmpSet holds "&amp;set". AmpEq holds "&amp;=", and EqQ holds "eq?".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpSet = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&set");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpEq = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&=");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EqQ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eq?");
        /// <summary>
        /// LeftSide holds "left-side". StarCurrentStatement holds "*current-statement*".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LeftSide = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("left-side");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StarCurrentStatement = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*current-statement*");
        /// <summary>
        /// Holds "is-used-in-assignment-left-side?". EqualQ and NumberQ follow as other "?" names.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsUsedInAssignmentLeftSideQ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-used-in-assignment-left-side?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EqualQ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("equal?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NumberQ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("number?");
        /// <summary>
        /// Gt holds "&gt;". ColonId holds ":id". Due holds "due".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Gt = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(">");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ColonId = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":id");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Due = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("due");
        /// <summary>
        /// ColonEqEq holds ":==" and ColonQ holds ":?". ColonQ is the only ...Q field whose whole
        /// text after the colon is the question mark.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ColonEqEq = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":==");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ColonQ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":?");
        /// <summary>
        /// Holds the single word "convertduetoduedate". The capital To here marks neither an arrow
        /// nor a hyphen, unlike CiMsgboxOtherToRes.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ConvertDueToDueDate = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("convertduetoduedate");
        /// <summary>
        /// AmpDefaultValue holds "&amp;default-value". AmpDouble holds "&amp;double". ForceType
        /// holds "force-type", singular.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpDefaultValue = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&default-value");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpDouble = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&double");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ForceType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("force-type");
        /// <summary>
        /// Holds the single word "converttodoubleorzero". The capitals mark no hyphens or arrows.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ConvertToDoubleOrZero = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("converttodoubleorzero");
        /// <summary>
        /// StarApplyCodeImprovements holds "*apply-code-improvements*". Segment holds "segment".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StarApplyCodeImprovements = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*apply-code-improvements*");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Segment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment");
        /// <summary>
        /// CallxOperator holds "callxoperator" as one word. OriginalStructure holds
        /// "original-structure".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallxOperator = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("callxoperator");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OriginalStructure = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("original-structure");
        /// <summary>
        /// Functor, Rest, MapSegment and NewRest hold "functor", "rest", "map-segment" and
        /// "new-rest". X holds "x".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Functor = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("functor");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Rest = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rest");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MapSegment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("map-segment");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewRest = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-rest");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom X = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("x");
        /// <summary>
        /// Eval and Result hold "eval" and "result". EvalDepthFirst ("eval-depth-first") is a
        /// separate atom.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Eval = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Result = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("result");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EvalDepthFirst = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval-depth-first");
        /// <summary>
        /// The field name follows the literal letter for letter. The symbol text is
        /// "*deff-identation*", and rule text must use that exact spelling to refer to this atom.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StarDeffIdentation = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*deff-identation*");
    }
}
