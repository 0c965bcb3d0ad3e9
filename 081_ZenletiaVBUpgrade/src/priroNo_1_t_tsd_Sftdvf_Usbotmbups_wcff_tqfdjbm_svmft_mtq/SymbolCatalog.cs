/*
 * Gathers, as public static fields, the symbol atoms that other code refers to by name. Each atom
 * is fetched once from SymbolTable.getSymbol with a fixed string when the class is first
 * initialized. Nothing beyond that lookup is computed here, so the class body is a flat list of
 * string-to-atom bindings. Callers read a field such as SymbolCatalog.AmpDim instead of repeating
 * the literal "&dim". Because every field is static, one set of atoms is shared by all users, and
 * no instance or setup call is needed before reading any of them.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser;
using System;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_wcff_tqfdjbm_svmft_mtq
{
    /// <summary>
    /// Serialization stores only instance fields, and this class has none. A serialized instance
    /// therefore carries no symbols, and the atoms are fetched again by name when the type
    /// initializes in the reading process.
    /// </summary>
    [System.Serializable]
    public class SymbolCatalog
    {
        /// <summary>
        /// The constructor has nothing to set, because all state is static. An instance is never
        /// needed to reach the atoms: code reads them through the type name.
        /// </summary>
        public SymbolCatalog()
        {
        }

        #region Symbols

        /// <summary>
        /// The field initializers run in textual order as part of the type's initialization, which
        /// happens before the first read of a static field. The class has no static constructor, so
        /// the runtime may run them earlier than that. If getSymbol throws for any string,
        /// initialization of the whole type fails, and later reads of any field throw
        /// TypeInitializationException. This field is a separate lookup from
        /// VbDimWithInitialization further down, because its string has the extra "-noevents"
        /// suffix.
        /// </summary>
        public static SymbolAtom VbDimWithInitializationNoEvents = SymbolTable.getSymbol("vb-dim-with-initialization-noevents");

        public static SymbolAtom VarType = SymbolTable.getSymbol("var-type");

        public static SymbolAtom FirstDef = SymbolTable.getSymbol("first-def");

        /// <summary>
        /// A leading colon in the string becomes a Keyword suffix on the field name, so ":seq" maps
        /// to SeqKeyword. ":this", ":base", ":def" and ":id" follow the same pattern.
        /// ":vb+redim-array" does not, and keeps the name VbPlusRedimArray. ":seq", "&amp;seq" and
        /// "%seq" are three different strings, so they get three separate fields: SeqKeyword,
        /// AmpSeq and PercentSeq.
        /// </summary>
        public static SymbolAtom SeqKeyword = SymbolTable.getSymbol(":seq");

        /// <summary>
        /// In the field name, the hyphens are dropped and the '+' is spelled out as nothing. For
        /// example, "sw-feature+xarrayobject" becomes SwFeatureXArrayObject, and
        /// "sw-feature+msxml2" becomes SwFeatureMsxml2.
        /// </summary>
        public static SymbolAtom SwFeatureXArrayObject = SymbolTable.getSymbol("sw-feature+xarrayobject");

        public static SymbolAtom ArrayName = SymbolTable.getSymbol("array-name");

        public static SymbolAtom TheType = SymbolTable.getSymbol("the-type");

        public static SymbolAtom Renames = SymbolTable.getSymbol("renames");

        /// <summary>
        /// A leading '&amp;' in the string is written Amp in the field name, and each hyphenated
        /// word is capitalized. For example, "&amp;dim-new" becomes AmpDimNew.
        /// </summary>
        public static SymbolAtom AmpDimNew = SymbolTable.getSymbol("&dim-new");

        /// <summary>
        /// The digits on both sides of the hyphen are joined in the field name. For example,
        /// "dim3-1" becomes Dim31 and "dim2-3" becomes Dim23. The dim fields therefore cover dim1-1
        /// to dim1-3, dim2-1 to dim2-3, and dim3-1.
        /// </summary>
        public static SymbolAtom Dim31 = SymbolTable.getSymbol("dim3-1");

        public static SymbolAtom OtherBounds = SymbolTable.getSymbol("other-bounds");

        /// <summary>
        /// The four "&amp;cc-" strings each get their own field: if, elsif, else and end-if. They
        /// are declared in the reverse of that order.
        /// </summary>
        public static SymbolAtom AmpCcEndIf = SymbolTable.getSymbol("&cc-end-if");

        public static SymbolAtom AmpCcElse = SymbolTable.getSymbol("&cc-else");

        public static SymbolAtom AmpCcElsif = SymbolTable.getSymbol("&cc-elsif");

        public static SymbolAtom AmpCcIf = SymbolTable.getSymbol("&cc-if");

        public static SymbolAtom AName = SymbolTable.getSymbol("a-name");

        public static SymbolAtom Dim22 = SymbolTable.getSymbol("dim2-2");

        public static SymbolAtom AmpArrayInconsistentDimensions = SymbolTable.getSymbol("&array-inconsistent-dimensions");

        /// <summary>
        /// Here a trailing '?' becomes a Predicate suffix, so "string?" maps to StringPredicate,
        /// and "type?", "stat?", "dot?", "null?", "equal?" and "segment?" follow suit. Other
        /// question-mark strings drop it instead, for example "valid-change-init?" becomes
        /// ValidChangeInit.
        /// </summary>
        public static SymbolAtom StringPredicate = SymbolTable.getSymbol("string?");

        public static SymbolAtom S3 = SymbolTable.getSymbol("s3");

        public static SymbolAtom Dim23 = SymbolTable.getSymbol("dim2-3");

        /// <summary>
        /// This field holds the atom for the one-letter string "s". S1, S2, S3 and Ss are each
        /// fetched from their own distinct strings.
        /// </summary>
        public static SymbolAtom S = SymbolTable.getSymbol("s");

        public static SymbolAtom TheDef = SymbolTable.getSymbol("the-def");

        public static SymbolAtom Dim12 = SymbolTable.getSymbol("dim1-2");

        public static SymbolAtom Bounds = SymbolTable.getSymbol("bounds");

        public static SymbolAtom Name = SymbolTable.getSymbol("name");

        public static SymbolAtom InnerType = SymbolTable.getSymbol("inner-type");

        public static SymbolAtom Redim = SymbolTable.getSymbol("redim");

        public static SymbolAtom Dim21 = SymbolTable.getSymbol("dim2-1");

        public static SymbolAtom VbDeclaration = SymbolTable.getSymbol("vb-declaration");

        public static SymbolAtom Dim13 = SymbolTable.getSymbol("dim1-3");

        public static SymbolAtom Dim11 = SymbolTable.getSymbol("dim1-1");

        public static SymbolAtom AmpDoWhile = SymbolTable.getSymbol("&do-while");

        public static SymbolAtom VbCommentStatement = SymbolTable.getSymbol("vb-comment-statement");

        public static SymbolAtom VbBlankStatement = SymbolTable.getSymbol("vb-blank-statement");

        public static SymbolAtom AmpParen = SymbolTable.getSymbol("&paren");

        public static SymbolAtom AmpNot = SymbolTable.getSymbol("&not");

        public static SymbolAtom AmpIs = SymbolTable.getSymbol("&is");

        public static SymbolAtom SwFeatureMsxml2 = SymbolTable.getSymbol("sw-feature+msxml2");

        /// <summary>
        /// Asterisks around the string are dropped from the field name, so
        /// "*switchable-feature-manager*" becomes SwitchableFeatureManager, and "*break-hash*"
        /// becomes BreakHash.
        /// </summary>
        public static SymbolAtom SwitchableFeatureManager = SymbolTable.getSymbol("*switchable-feature-manager*");

        /// <summary>
        /// This string keeps its '?' in the field name as an Is prefix rather than a Predicate
        /// suffix.
        /// </summary>
        public static SymbolAtom IsFeatureOn = SymbolTable.getSymbol("is-feature-on?");

        public static SymbolAtom AmpWhile = SymbolTable.getSymbol("&while");

        public static SymbolAtom W = SymbolTable.getSymbol("w");

        public static SymbolAtom AmpDo = SymbolTable.getSymbol("&do");

        public static SymbolAtom D = SymbolTable.getSymbol("d");

        public static SymbolAtom AmpDoUntil = SymbolTable.getSymbol("&do-until");

        public static SymbolAtom U = SymbolTable.getSymbol("u");

        public static SymbolAtom Loop = SymbolTable.getSymbol("loop");

        public static SymbolAtom LoopStat2 = SymbolTable.getSymbol("loop-stat2");

        public static SymbolAtom LoopStat1 = SymbolTable.getSymbol("loop-stat1");

        public static SymbolAtom OutLoop2 = SymbolTable.getSymbol("out-loop2");

        public static SymbolAtom Elem = SymbolTable.getSymbol("elem");

        /// <summary>
        /// The string starts with two ampersands, so the field name repeats Amp twice. It is a
        /// different string from any name with a single '&amp;'.
        /// </summary>
        public static SymbolAtom AmpAmpXmlEnumerator = SymbolTable.getSymbol("&&xml-enumerator");

        public static SymbolAtom X1 = SymbolTable.getSymbol("x1");

        public static SymbolAtom X2 = SymbolTable.getSymbol("x2");

        public static SymbolAtom AmpCallExplicit = SymbolTable.getSymbol("&call-explicit");

        public static SymbolAtom AmpCall = SymbolTable.getSymbol("&call");

        public static SymbolAtom StatPredicate = SymbolTable.getSymbol("stat?");

        public static SymbolAtom AmpParamList = SymbolTable.getSymbol("&param-list");

        public static SymbolAtom Nodelist = SymbolTable.getSymbol("nodelist");

        public static SymbolAtom OutLoop1 = SymbolTable.getSymbol("out-loop1");

        public static SymbolAtom AmpStatic = SymbolTable.getSymbol("&static");

        /// <summary>
        /// The trailing '?' of "segment-includes?" is dropped in the field name, which leaves
        /// SegmentIncludes.
        /// </summary>
        public static SymbolAtom SegmentIncludes = SymbolTable.getSymbol("segment-includes?");

        public static SymbolAtom VbDirective = SymbolTable.getSymbol("vb-directive");

        public static SymbolAtom GosubRest1 = SymbolTable.getSymbol("gosub-rest1");

        public static SymbolAtom Dl = SymbolTable.getSymbol("dl");

        public static SymbolAtom Drest = SymbolTable.getSymbol("drest");

        public static SymbolAtom Dname = SymbolTable.getSymbol("dname");

        public static SymbolAtom AmpRedim = SymbolTable.getSymbol("&redim");

        public static SymbolAtom R = SymbolTable.getSymbol("r");

        public static SymbolAtom VbGotoStatement = SymbolTable.getSymbol("vb-goto-statement");

        public static SymbolAtom AmpGosub = SymbolTable.getSymbol("&gosub");

        public static SymbolAtom GosubRest2 = SymbolTable.getSymbol("gosub-rest2");

        /// <summary>
        /// "&amp;=", "%=" and "equal?" are three distinct strings, held by AmpEquals, PercentEquals
        /// and EqualPredicate.
        /// </summary>
        public static SymbolAtom AmpEquals = SymbolTable.getSymbol("&=");

        public static SymbolAtom AmpLineRem = SymbolTable.getSymbol("&line-rem");

        public static SymbolAtom ValidChangeInit = SymbolTable.getSymbol("valid-change-init?");

        public static SymbolAtom VbModifier = SymbolTable.getSymbol("vb-modifier");

        public static SymbolAtom AmpRemtyper = SymbolTable.getSymbol("&remtyper");

        public static SymbolAtom P = SymbolTable.getSymbol("p");

        public static SymbolAtom GetName = SymbolTable.getSymbol("get-name");

        public static SymbolAtom AmpSeq = SymbolTable.getSymbol("&seq");

        public static SymbolAtom Sub = SymbolTable.getSymbol("sub");

        public static SymbolAtom Ss = SymbolTable.getSymbol("ss");

        /// <summary>
        /// The string "type?" maps here. Related but separate lookups are "type" (TypeSymbol),
        /// "the-type" (TheType), "&amp;type" (AmpType) and "&amp;type-dot" (AmpTypeDot).
        /// </summary>
        public static SymbolAtom TypePredicate = SymbolTable.getSymbol("type?");

        public static SymbolAtom Decl = SymbolTable.getSymbol("decl");

        public static SymbolAtom SetInitializationValue = SymbolTable.getSymbol("set-initialization-value");

        /// <summary>
        /// The '?' of "empty-segment?" is dropped in the field name.
        /// </summary>
        public static SymbolAtom EmptySegment = SymbolTable.getSymbol("empty-segment?");

        public static SymbolAtom Comm = SymbolTable.getSymbol("comm");

        public static SymbolAtom OtherDims2 = SymbolTable.getSymbol("other-dims2");

        public static SymbolAtom OtherDims1 = SymbolTable.getSymbol("other-dims1");

        public static SymbolAtom Mods = SymbolTable.getSymbol("mods");

        public static SymbolAtom AmpDimList = SymbolTable.getSymbol("&dim-list");

        public static SymbolAtom Remtypers = SymbolTable.getSymbol("remtypers");

        public static SymbolAtom TheOtherDims = SymbolTable.getSymbol("the-other-dims");

        public static SymbolAtom AmpSubDecl = SymbolTable.getSymbol("&sub-decl");

        public static SymbolAtom AmpType = SymbolTable.getSymbol("&type");

        public static SymbolAtom AmpTypeDot = SymbolTable.getSymbol("&type-dot");

        public static SymbolAtom AmpNew = SymbolTable.getSymbol("&new");

        public static SymbolAtom Decltype = SymbolTable.getSymbol("decltype");

        public static SymbolAtom Value = SymbolTable.getSymbol("value");

        public static SymbolAtom CheckCollection = SymbolTable.getSymbol("check-collection");

        public static SymbolAtom ThisKeyword = SymbolTable.getSymbol(":this");

        public static SymbolAtom BaseKeyword = SymbolTable.getSymbol(":base");

        public static SymbolAtom UserctrlChangeToMybase = SymbolTable.getSymbol("userctrl-change-to-mybase");

        public static SymbolAtom AmpMe = SymbolTable.getSymbol("&me");

        public static SymbolAtom InitValueResult = SymbolTable.getSymbol("init-value-result");

        public static SymbolAtom UserctrlChangeToThis = SymbolTable.getSymbol("userctrl-change-to-this");

        public static SymbolAtom AmpSet = SymbolTable.getSymbol("&set");

        public static SymbolAtom AmpNothing = SymbolTable.getSymbol("&nothing");

        public static SymbolAtom StringDowncase = SymbolTable.getSymbol("string-downcase");

        public static SymbolAtom TheName = SymbolTable.getSymbol("the-name");

        public static SymbolAtom S2 = SymbolTable.getSymbol("s2");

        public static SymbolAtom S1 = SymbolTable.getSymbol("s1");

        public static SymbolAtom CodeBetween = SymbolTable.getSymbol("code-between");

        public static SymbolAtom RemoveSetNothing = SymbolTable.getSymbol("remove-set-nothing");

        /// <summary>
        /// A leading '%' is written Percent in the field name. For example, "%do" becomes PercentDo
        /// and "%fix-break" becomes PercentFixBreak. Each '%' string is looked up separately from
        /// any '&amp;' string with the same tail, so "%do" and "&amp;do" give PercentDo and AmpDo.
        /// </summary>
        public static SymbolAtom PercentDo = SymbolTable.getSymbol("%do");

        public static SymbolAtom LoopAtts2 = SymbolTable.getSymbol("loop-atts2");

        public static SymbolAtom LoopAtts1 = SymbolTable.getSymbol("loop-atts1");

        public static SymbolAtom PercentTry = SymbolTable.getSymbol("%try");

        public static SymbolAtom PercentLooped = SymbolTable.getSymbol("%looped");

        public static SymbolAtom SegmentPredicate = SymbolTable.getSymbol("segment?");

        public static SymbolAtom DiscardLoops = SymbolTable.getSymbol("discard-loops");

        public static SymbolAtom Assign = SymbolTable.getSymbol("assign");

        public static SymbolAtom PercentSeq = SymbolTable.getSymbol("%seq");

        public static SymbolAtom Stat1 = SymbolTable.getSymbol("stat1");

        public static SymbolAtom Stat2 = SymbolTable.getSymbol("stat2");

        public static SymbolAtom PercentFixBreak = SymbolTable.getSymbol("%fix-break");

        public static SymbolAtom BreakHash = SymbolTable.getSymbol("*break-hash*");

        public static SymbolAtom I = SymbolTable.getSymbol("i");

        public static SymbolAtom Gethash = SymbolTable.getSymbol("gethash");

        public static SymbolAtom PercentInitValue = SymbolTable.getSymbol("%init-value");

        public static SymbolAtom PercentVar = SymbolTable.getSymbol("%var");

        public static SymbolAtom PercentVariable = SymbolTable.getSymbol("%variable");

        public static SymbolAtom Code1 = SymbolTable.getSymbol("code1");

        public static SymbolAtom Structure = SymbolTable.getSymbol("structure");

        public static SymbolAtom Code2 = SymbolTable.getSymbol("code2");

        public static SymbolAtom DiscardAssigns = SymbolTable.getSymbol("discard-assigns");

        public static SymbolAtom PercentEquals = SymbolTable.getSymbol("%=");

        public static SymbolAtom EqualPredicate = SymbolTable.getSymbol("equal?");

        public static SymbolAtom Expr = SymbolTable.getSymbol("expr");

        public static SymbolAtom Id = SymbolTable.getSymbol("id");

        public static SymbolAtom PercentDot = SymbolTable.getSymbol("%dot");

        public static SymbolAtom DotPredicate = SymbolTable.getSymbol("dot?");

        public static SymbolAtom PercentNop = SymbolTable.getSymbol("%nop");

        public static SymbolAtom PercentId = SymbolTable.getSymbol("%id");

        public static SymbolAtom IsVariable = SymbolTable.getSymbol("is-variable?");

        /// <summary>
        /// The field name follows the string's spelling letter for letter, so searching for the
        /// field name also finds the literal.
        /// </summary>
        public static SymbolAtom InitialVariableExpresion = SymbolTable.getSymbol("initial-variable-expresion");

        /// <summary>
        /// "%var-used-in-code?" and "var-used-in-code?" are separate strings. The first is held
        /// here and the second by VarUsedInCode below, and both drop the '?' in their field names.
        /// </summary>
        public static SymbolAtom PercentVarUsedInCode = SymbolTable.getSymbol("%var-used-in-code?");

        public static SymbolAtom AmpDot = SymbolTable.getSymbol("&dot");

        /// <summary>
        /// The one-character string "^" is named after the character itself.
        /// </summary>
        public static SymbolAtom Caret = SymbolTable.getSymbol("^");

        public static SymbolAtom GetLeftSide = SymbolTable.getSymbol("get-left-side");

        /// <summary>
        /// The '?' here becomes an Is prefix, as in IsFeatureOn and IsVariable.
        /// </summary>
        public static SymbolAtom IsModule = SymbolTable.getSymbol("is-module?");

        public static SymbolAtom Left = SymbolTable.getSymbol("left");

        /// <summary>
        /// Unlike the other asterisk names, this field's name does not mirror its string
        /// "*symbol-table*".
        /// </summary>
        public static SymbolAtom GlobalSymbolTable = SymbolTable.getSymbol("*symbol-table*");

        public static SymbolAtom GetCompleteNameSafe = SymbolTable.getSymbol("get-complete-name-safe");

        public static SymbolAtom CompleteName = SymbolTable.getSymbol("complete-name");

        public static SymbolAtom AmpId = SymbolTable.getSymbol("&id");

        public static SymbolAtom NullPredicate = SymbolTable.getSymbol("null?");

        public static SymbolAtom VbConstantExpression = SymbolTable.getSymbol("vb-constant-expression");

        public static SymbolAtom DefKeyword = SymbolTable.getSymbol(":def");

        public static SymbolAtom RConstantExpression = SymbolTable.getSymbol("r-constant-expression");

        public static SymbolAtom TypeSymbol = SymbolTable.getSymbol("type");

        /// <summary>
        /// The string keeps its leading colon, but the field has no Keyword suffix. Its '+' is
        /// spelled Plus in the field name.
        /// </summary>
        public static SymbolAtom VbPlusRedimArray = SymbolTable.getSymbol(":vb+redim-array");

        public static SymbolAtom Pres = SymbolTable.getSymbol("pres");

        public static SymbolAtom IdKeyword = SymbolTable.getSymbol(":id");

        public static SymbolAtom RPreserve = SymbolTable.getSymbol("r-preserve");

        public static SymbolAtom Sch = SymbolTable.getSymbol("sch");

        public static SymbolAtom InitValue = SymbolTable.getSymbol("init-value");

        /// <summary>
        /// This is the plain string, without the "-noevents" suffix used by
        /// VbDimWithInitializationNoEvents.
        /// </summary>
        public static SymbolAtom VbDimWithInitialization = SymbolTable.getSymbol("vb-dim-with-initialization");

        public static SymbolAtom Dim = SymbolTable.getSymbol("dim");

        public static SymbolAtom Code = SymbolTable.getSymbol("code");

        public static SymbolAtom VarName = SymbolTable.getSymbol("var-name");

        public static SymbolAtom VarUsedInCode = SymbolTable.getSymbol("var-used-in-code?");

        public static SymbolAtom AmpWithEvents = SymbolTable.getSymbol("&with-events");

        public static SymbolAtom AmpDimArray = SymbolTable.getSymbol("&dim-array");

        /// <summary>
        /// "&amp;dim", "&amp;dim-array", "&amp;dim-list" and "&amp;dim-new" are four separate
        /// strings, each held in its own Amp field.
        /// </summary>
        public static SymbolAtom AmpDim = SymbolTable.getSymbol("&dim");

        public static SymbolAtom Segment = SymbolTable.getSymbol("segment");

        public static SymbolAtom CallxOperator = SymbolTable.getSymbol("callxoperator");

        public static SymbolAtom OriginalStructure = SymbolTable.getSymbol("original-structure");

        public static SymbolAtom Functor = SymbolTable.getSymbol("functor");

        public static SymbolAtom Rest = SymbolTable.getSymbol("rest");

        public static SymbolAtom MapSegment = SymbolTable.getSymbol("map-segment");

        public static SymbolAtom NewRest = SymbolTable.getSymbol("new-rest");

        public static SymbolAtom X = SymbolTable.getSymbol("x");

        public static SymbolAtom Eval = SymbolTable.getSymbol("eval");

        public static SymbolAtom Result = SymbolTable.getSymbol("result");

        public static SymbolAtom EvalDepthFirst = SymbolTable.getSymbol("eval-depth-first");

        /// <summary>
        /// This is the last initializer in textual order. The field name mirrors the string's
        /// spelling with the asterisks dropped.
        /// </summary>
        public static SymbolAtom DeffIdentation = SymbolTable.getSymbol("*deff-identation*");

        #endregion
    }
}
