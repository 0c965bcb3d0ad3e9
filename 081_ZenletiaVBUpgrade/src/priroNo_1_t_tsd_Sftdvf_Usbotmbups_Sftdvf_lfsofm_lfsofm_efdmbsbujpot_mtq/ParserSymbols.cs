/*
 * Holds a fixed set of symbol atoms, one per public static field, each obtained by passing a
 * literal string to SymbolTable.getSymbol from the Kablok runtime parser. The atoms are computed
 * once, in the order the fields are written, when the runtime initializes the type, and can then
 * be read through the class name with no instance. The class has no instance state: its
 * constructor is empty and every field is static, so an instance exposes nothing beyond what the
 * type already exposes. Many strings come in pairs such as ":cc-if" and ":cc-if->", where the
 * second adds a trailing "->" to the first; others carry a leading colon, surrounding asterisks, a
 * trailing question mark or an "r-" or "set-" prefix as part of the text itself.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_efdmbsbujpot_mtq {
    /// <summary>
    /// The Serializable attribute lets instances go through runtime serialization, but that
    /// mechanism writes instance fields only. This class declares none, so a serialized instance
    /// carries no data, and the static atoms below are neither written nor restored by it.
    /// </summary>
    [global::System.Serializable()]
    public class ParserSymbols {
        /// <summary>
        /// The constructor assigns nothing, and the atoms do not depend on it. With no static
        /// constructor declared, the runtime runs the field initializers at some point no later
        /// than the first read of any static field of this class; creating an instance does not by
        /// itself trigger that work.
        /// </summary>
        public ParserSymbols() {
        }
        /// <summary>
        /// Static field initializers run one after another in the order they are written, so this
        /// getSymbol call is the first one made and the call for the last field is the last. If any
        /// call throws, the runtime wraps the error in a TypeInitializationException. From then on,
        /// every access to any field of this class fails the same way, not just the field whose
        /// string caused the failure.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RNumericOrEnumType = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("r-numeric-or-enum-type");
        /// <summary>
        /// The fields are not readonly. An assignment from anywhere replaces the atom that every
        /// later reader sees, and the literal string written here then no longer describes what the
        /// field holds.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RMethodDeclaration = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("r-method-declaration");
        /// <summary>
        /// The string passed, not the C# field name, is what getSymbol receives. Field names are
        /// only C# spellings of these texts, so renaming a field leaves its atom unchanged, while
        /// editing the literal changes the atom for every reader.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RFileDefinition = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("r-file-definition");
        /// <summary>
        /// This starts the first plain/arrow pair: ":cc-else" and then the same text with "-&gt;"
        /// appended. The two literals are separate strings, so each field comes from its own
        /// getSymbol call, and editing one literal does not change its partner.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CcElse = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":cc-else");
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CcElseArrow = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":cc-else->");
        /// <summary>
        /// The ":cc-" stems are declared in the order else, end-if, else-if, if, each as a plain
        /// form followed by its arrow form. Initialization order follows this textual order, not
        /// the order in which a conditional block reads in source text.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CcEndIf = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":cc-end-if");
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CcEndIfArrow = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":cc-end-if->");
        /// <summary>
        /// ":cc-else-if" begins with the same characters as ":cc-else" but is a longer, distinct
        /// string, so CcElse and CcElseIf come from different texts.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CcElseIf = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":cc-else-if");
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CcElseIfArrow = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":cc-else-if->");
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CcIf = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":cc-if");
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CcIfArrow = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":cc-if->");
        /// <summary>
        /// Unlike its neighbours, "cond" has no leading colon. Strings without the colon, such as
        /// "value", "params" and "clone", are mixed in among the keyword pairs rather than gathered
        /// in a separate block.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Cond = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("cond");
        /// <summary>
        /// ":cc-const" and its arrow form are separated from the other ":cc-" pairs by "cond", but
        /// they follow the same plain-then-arrow shape.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CcConst = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":cc-const");
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CcConstArrow = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":cc-const->");
        /// <summary>
        /// "value" here, "val" in Val and "v" in VSymbol are three distinct texts passed to three
        /// separate calls. Picking the wrong field of the three would compile without error,
        /// because all of them are SymbolAtom.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Value = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("value");
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RDirective = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("r-directive");
        /// <summary>
        /// ":param" and ":param-&gt;" form a pair. "params" in Params, "param?" in IsParam and
        /// "parametros" in Parametros are further, different texts, so these five fields come from
        /// five separate strings.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Param = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":param");
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ParamArrow = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":param->");
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Params = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("params");
        /// <summary>
        /// "new-constructor" carries no colon and has no arrow form. It is a different text from
        /// ":constructor", ":generic-constructor" and ":constructor-dot", which all appear in this
        /// class with arrow partners.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewConstructor = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-constructor");
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Clone = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("clone");
        /// <summary>
        /// Three texts concern an original type: "orig-type" here, "set-original-type" and
        /// "original-type". Only this first one uses the shorter "orig-" stem, so OrigType and
        /// OriginalType hold atoms for different strings.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OrigType = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("orig-type");
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SetOriginalType = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("set-original-type");
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OriginalType = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("original-type");
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("v");
        /// <summary>
        /// "set-cut-namespace" differs from the text of CutNamespace only by the "set-" prefix. The
        /// same prefix scheme links SetSwitchType to SwitchType, SetIsAStruct to IsAStruct,
        /// SetIsNullable to IsNullable and SetIncVarSize to IncVarSize.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SetCutNamespace = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("set-cut-namespace");
        /// <summary>
        /// ":constructor-dot" and its arrow form make up the first of three constructor stems that
        /// have arrow partners; the other two are ":generic-constructor" and ":constructor". Their
        /// declarations are spread apart, not grouped.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ConstructorDot = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":constructor-dot");
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ConstructorDotArrow = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":constructor-dot->");
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SetIsInDot = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("set-is-in-dot");
        /// <summary>
        /// Strings wrapped in asterisks, such as "*format-expression*", "*inc-var-size*",
        /// "*symbol-table*" and "*current-module-name*", go to getSymbol exactly as written,
        /// asterisks included. The field names drop the asterisks, so a field name alone does not
        /// show whether its text has them.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FormatExpression = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*format-expression*");
        /// <summary>
        /// "get-expr-res" and the nearby "left-side" and "right-side-name" are plain hyphenated
        /// texts with no colon and no arrow form.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetExprRes = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-expr-res");
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LeftSide = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("left-side");
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Id = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("id");
        /// <summary>
        /// ":id" also begins ":id-method-&gt;" in IdMethodArrow and ":id-variable-&gt;" in
        /// IdVariableArrow. Those two stems appear here only in their arrow forms, with no plain
        /// ":id-method" or ":id-variable" field.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IdKeyword = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":id");
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RightSideName = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("right-side-name");
        /// <summary>
        /// ":generic-constructor" and its arrow form come next, followed by "generic-types", which
        /// has no colon and so belongs to a different string family.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GenericConstructor = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":generic-constructor");
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GenericConstructorArrow = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":generic-constructor->");
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GenericTypes = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("generic-types");
        /// <summary>
        /// ":constructor" is the shortest constructor stem. It is a prefix of ":constructor-dot"
        /// but a separate text, so Constructor and ConstructorDot never come from the same string.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Constructor = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":constructor");
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ConstructorArrow = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":constructor->");
        /// <summary>
        /// Strings ending in "?" keep the question mark in the text passed to getSymbol. Here the
        /// field name takes an "Is" prefix instead, as do IsAStruct, IsParam and IsNullable.
        /// NullableLong, NullableInteger, NullableBoolean and Equal show that not every "?" text is
        /// named this way.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsCurrentMigrationToNewNetPlatform = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("current-migration-to-new-net-platform?");
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetNewNetPlatformName = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-new-net-platform-name");
        /// <summary>
        /// "new-user-type" and, further on, "user-type" are two different texts: the field without
        /// the "New" prefix maps to the string without "new-".
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewUserType = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-user-type");
        /// <summary>
        /// "set-is-a-struct?" keeps both the "set-" prefix and the trailing "?". It therefore
        /// differs from "is-a-struct?" in IsAStruct only by those leading characters.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SetIsAStruct = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("set-is-a-struct?");
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsAStruct = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-a-struct?");
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CutNamespace = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("cut-namespace");
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsParam = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("param?");
        /// <summary>
        /// Strings that begin with "r-" keep that prefix in the text, and their field names turn it
        /// into a leading capital R, as in RConstructorParam, RCaseRange, RIdentifier and
        /// RExpression.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RConstructorParam = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("r-constructor-param");
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom UserType = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("user-type");
        /// <summary>
        /// ":case-range-op" and ":case-range" each have an arrow partner. The shorter text is a
        /// prefix of the longer one, but they are separate strings and separate calls.
        /// "r-case-range" in RCaseRange is a third, unrelated text.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CaseRangeOp = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":case-range-op");
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CaseRangeOpArrow = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":case-range-op->");
        /// <summary>
        /// The text passed is "lim", while the field is named Limit. A search for the field name in
        /// symbol text will not find this string.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Limit = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("lim");
        /// <summary>
        /// The text here is "op", not the field name Operator. The same gap between field name and
        /// text holds for Value and "value" versus Val and "val".
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Operator = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("op");
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CaseRange = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":case-range");
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CaseRangeArrow = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":case-range->");
        /// <summary>
        /// "set-switch-type" and "switch-type" differ only by the "set-" prefix. The two fields are
        /// declared next to each other, the prefixed one first.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SetSwitchType = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("set-switch-type");
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SwitchType = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("switch-type");
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RCaseRange = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("r-case-range");
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RIdentifier = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("r-identifier");
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RNumber = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("r-number");
        /// <summary>
        /// ":empty-range" and ":range" are separate stems, each with its own arrow form. The plain
        /// ":range" is declared after the ":empty-range" pair.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EmptyRange = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":empty-range");
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EmptyRangeArrow = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":empty-range->");
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Range = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":range");
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RangeArrow = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":range->");
        /// <summary>
        /// "end" and "init" carry no colon and have no arrow partner among these fields.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom End = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("end");
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Init = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("init");
        /// <summary>
        /// ":dimensions" and its arrow form differ from "r-dimensions" in RDimensions, which comes
        /// later with the "r-" prefix and no colon.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Dimensions = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":dimensions");
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DimensionsArrow = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":dimensions->");
        /// <summary>
        /// "parametros" is a text of its own. It is not derived from "params" or ":param", and each
        /// of the three fields gets its own atom.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Parametros = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("parametros");
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RRangeExpression = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("r-range-expression");
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RObjectExpression = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("r-object-expression");
        /// <summary>
        /// The ":array" pair follows the plain/arrow shape, with the plain field named
        /// ArrayKeyword. The following "a-dim" and "a-type" texts have no colon.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ArrayKeyword = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":array");
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ArrayArrow = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":array->");
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ADim = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("a-dim");
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AType = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("a-type");
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RDimensions = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("r-dimensions");
        /// <summary>
        /// The "@" is part of the text, so ":void@" and ":void" are distinct stems, each with its
        /// own arrow form. VoidAt and VoidKeyword never share a string.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VoidAt = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":void@");
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VoidAtArrow = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":void@->");
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VoidKeyword = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":void");
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VoidArrow = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":void->");
        /// <summary>
        /// ":string" is paired with ":string-&gt;". The plain field is named StringKeyword, which
        /// keeps its C# name apart from the string type.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringKeyword = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":string");
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringArrow = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":string->");
        /// <summary>
        /// ":ulong" and its arrow form are one of several numeric stems declared here with arrow
        /// partners; the others are long, smallint, double, double-value, uinteger, uint32 and
        /// integer.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ULong = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":ulong");
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ULongArrow = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":ulong->");
        /// <summary>
        /// For this stem the nullable text ":long?" comes first and ":long-&gt;" second. The plain
        /// ":long" is declared much later as LongKeyword, so all three long texts exist but are not
        /// adjacent.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NullableLong = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":long?");
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LongArrow = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":long->");
        /// <summary>
        /// ":smallint" and ":smallint-&gt;" form a straightforward plain/arrow pair.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SmallInt = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":smallint");
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SmallIntArrow = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":smallint->");
        /// <summary>
        /// ":double-value" has its own arrow form, and the next field, DoubleArrow, holds
        /// ":double-&gt;", the arrow for the shorter ":double" stem. The plain ":double" is
        /// declared later as DoubleKeyword. DoubleValueArrow and DoubleArrow are easy to mix up,
        /// and swapping them would still compile.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DoubleValue = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":double-value");
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DoubleValueArrow = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":double-value->");
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DoubleArrow = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":double->");
        /// <summary>
        /// ":uinteger" and ":uint32" are separate stems, each with an arrow form. Neither is a
        /// prefix of the other, so there is no overlap between the four texts.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom UInteger = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":uinteger");
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom UIntegerArrow = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":uinteger->");
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom UInt32 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":uint32");
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom UInt32Arrow = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":uint32->");
        /// <summary>
        /// As with long, the nullable ":integer?" and the arrow ":integer-&gt;" are declared
        /// together, while the plain ":integer" comes later as IntegerKeyword.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NullableInteger = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":integer?");
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IntegerArrow = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":integer->");
        /// <summary>
        /// Three texts share the "inc-var-size" stem: "set-inc-var-size", "*inc-var-size*" with
        /// asterisks, and the bare "inc-var-size". IncVarSizeGlobal holds the asterisk form and
        /// IncVarSize the bare one.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SetIncVarSize = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("set-inc-var-size");
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IncVarSizeGlobal = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*inc-var-size*");
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IncVarSize = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("inc-var-size");
        /// <summary>
        /// ":char" and its arrow form make a plain pair with no nullable variant declared.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CharKeyword = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":char");
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CharArrow = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":char->");
        /// <summary>
        /// ":boolean" is the only numeric-or-scalar stem here whose plain, nullable "?" and arrow
        /// texts are declared together in that order.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BooleanKeyword = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":boolean");
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NullableBoolean = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":boolean?");
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BooleanArrow = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":boolean->");
        /// <summary>
        /// "get-accessor" and "val" carry no colon and no arrow partner.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetAccessor = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-accessor");
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Val = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("val");
        /// <summary>
        /// "set-is-nullable?" and "is-nullable?" differ only by the "set-" prefix, and both keep
        /// the "?".
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SetIsNullable = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("set-is-nullable?");
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsNullable = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-nullable?");
        /// <summary>
        /// ":args" and ":args-&gt;" are a plain/arrow pair. "arguments", "r-arguments" and "args?"
        /// are three further texts built around the same word, each with its own field and call.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Args = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":args");
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ArgsArrow = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":args->");
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Arguments = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("arguments");
        /// <summary>
        /// ":-&gt;" is itself an arrow text, and ":-&gt;-&gt;" appends another "-&gt;" to it. This
        /// follows the same plain/arrow scheme as the other pairs even though the stem is the
        /// arrow.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Arrow = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":->");
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ArrowArrow = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":->->");
        /// <summary>
        /// "types" and "ret-type" are plain texts. "types" differs from "types-list" and
        /// "r-types-list", which are declared later.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Types = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("types");
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RetType = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ret-type");
        /// <summary>
        /// ":enum-decl" and ":type-decl" each have an arrow form. "assigns" sits between the two
        /// pairs without a colon.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EnumDecl = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":enum-decl");
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EnumDeclArrow = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":enum-decl->");
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Assigns = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("assigns");
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeDecl = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":type-decl");
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeDeclArrow = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":type-decl->");
        /// <summary>
        /// The "&amp;" is part of the text, so "&amp;type" is a different string from "type" in
        /// TypeSymbol and "r-type" in RType.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpersandType = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&type");
        /// <summary>
        /// The text "*symbol-table*" is only a string passed to SymbolTable.getSymbol. This field
        /// holds the resulting atom, not the SymbolTable class on which the call is made.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolTableGlobal = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*symbol-table*");
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetCompleteNameSafe = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-complete-name-safe");
        /// <summary>
        /// "is-native-type?" keeps the trailing "?", and the field name turns it into an "Is"
        /// prefix, as with IsEnum.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsNativeType = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-native-type?");
        /// <summary>
        /// "attributes", "attrs" and ":attribute-list" are three distinct texts. Only the last has
        /// a colon, and none of them has an arrow form here.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Attributes = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("attributes");
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeName = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("type-name");
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Elements = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("elements");
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AttributeList = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":attribute-list");
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Attrs = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("attrs");
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IdMethodArrow = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":id-method->");
        /// <summary>
        /// The text "*is-migrating-a-webclass?*" has both the asterisks and a "?" inside them. The
        /// field name drops the asterisks and the "a-", so the name cannot be turned back into the
        /// text directly.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsMigratingWebClass = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*is-migrating-a-webclass?*");
        /// <summary>
        /// "equal?" ends in "?", but its field is named Equal without an "Is" prefix.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Equal = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("equal?");
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom WcNameInUrl = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*wc-nameinurl*");
        /// <summary>
        /// "*current-module-name*" and "*current-sub-name*" in CurrentSubName both keep their
        /// asterisks. They differ from the colon-prefixed ":module-name" and the bare
        /// "module-name".
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CurrentModuleName = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*current-module-name*");
        /// <summary>
        /// "string-append" has no colon. It is one more plain hyphenated text mixed in with the
        /// asterisk-wrapped ones around it.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringAppend = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("string-append");
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IdsUpgradingMsg = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ids-upgrading-msg");
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RsUpdateStatus = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rs-update-status");
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CurrentSubName = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*current-sub-name*");
        /// <summary>
        /// "byref-list", "body?" and "r-statement" are three unrelated texts declared next to each
        /// other. "body?" follows the "?" convention with an Is-prefixed field name.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ByrefList = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("byref-list");
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsBody = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("body?");
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RStatement = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("r-statement");
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RArguments = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("r-arguments");
        /// <summary>
        /// "args?" keeps the "?", and its field IsArgs is separate from Args, which holds ":args".
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsArgs = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("args?");
        /// <summary>
        /// "r-types-list" and "types-list" differ only by the "r-" prefix and are declared side by
        /// side.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RTypesList = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("r-types-list");
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypesList = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("types-list");
        /// <summary>
        /// ":with-events" and its arrow form come next, followed by "var-name" and
        /// ":id-variable-&gt;", which has only the arrow form.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom WithEvents = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":with-events");
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom WithEventsArrow = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":with-events->");
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VarName = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("var-name");
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IdVariableArrow = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":id-variable->");
        /// <summary>
        /// "fixed-string?" and "init-value?" both use the "?" suffix. "init-value" without it is
        /// declared a few fields later as InitValue, so IsInitValue and InitValue hold atoms for
        /// different texts.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsFixedString = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("fixed-string?");
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsInitValue = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("init-value?");
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RModifier = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("r-modifier");
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RExpression = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("r-expression");
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom InitValue = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("init-value");
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RSpecialModifier = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("r-special-modifier");
        /// <summary>
        /// ":declare" and its arrow form are followed by "sub-header", "lib-name" and "alias",
        /// which have no colon.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Declare = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":declare");
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DeclareArrow = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":declare->");
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SubHeader = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sub-header");
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LibName = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("lib-name");
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Alias = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("alias");
        /// <summary>
        /// ":seq-&gt;" has no plain ":seq" field. ":def-list-&gt;" is declared before its plain
        /// form ":def-list", the reverse of the plain-then-arrow order used for most pairs.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SeqArrow = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":seq->");
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DefListArrow = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":def-list->");
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Decls = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("decls");
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Modifiers = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("modifiers");
        /// <summary>
        /// ":def-list" comes after "decls" and "modifiers". ":def" follows it and is a shorter,
        /// separate text.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DefList = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":def-list");
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Def = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":def");
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Ident = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ident");
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom S0 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s0");
        /// <summary>
        /// "r-type" and "tipo" are distinct texts with no colon. Neither is related by prefix to
        /// "type" in TypeSymbol or "&amp;type" in AmpersandType.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RType = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("r-type");
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Tipo = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("tipo");
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RVariableDeclaration = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("r-variable-declaration");
        /// <summary>
        /// ":record" and its arrow form are paired here, and "declarations" follows as a plain
        /// text.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RecordKeyword = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":record");
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RecordArrow = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":record->");
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Declarations = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("declarations");
        /// <summary>
        /// The module texts come in two spellings: colon-prefixed keyword pairs such as
        /// ":module-include", ":module-name", ":module-header" and ":module", and bare texts such
        /// as "module-name", "module-header" and "module-declarations". Each spelling has its own
        /// field.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ModuleInclude = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":module-include");
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ModuleIncludeArrow = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":module-include->");
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Imports = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("imports");
        /// <summary>
        /// ModuleName holds ":module-name" with the colon, and ModuleNameText holds "module-name"
        /// without it. Using one in place of the other compiles without complaint, since both are
        /// SymbolAtom, but it hands the caller a different atom.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ModuleName = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":module-name");
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ModuleNameArrow = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":module-name->");
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RLiteral = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("r-literal");
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Name = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("name");
        /// <summary>
        /// The same split applies here: ModuleHeader holds ":module-header" and ModuleHeaderText
        /// holds the bare "module-header".
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ModuleHeader = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":module-header");
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ModuleHeaderArrow = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":module-header->");
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RModuleImport = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("r-module-import");
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Import = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("import");
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RModuleName = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("r-module-name");
        /// <summary>
        /// "module-name" without the colon is distinct from ":module-name" in ModuleName and
        /// "r-module-name" in RModuleName.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ModuleNameText = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("module-name");
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ModuleKeyword = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":module");
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ModuleArrow = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":module->");
        /// <summary>
        /// "res-to" is a plain text placed between the ":module" pair and the bare "module-header".
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ResTo = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("res-to");
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ModuleHeaderText = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("module-header");
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ModuleDeclarations = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("module-declarations");
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RModuleDeclaration = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("r-module-declaration");
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RModuleHeader = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("r-module-header");
        /// <summary>
        /// Both the "-&gt;" in the middle and the "&amp;" at the end belong to the single text
        /// "rescue-&gt;&amp;". It is not an arrow form of some "rescue" stem.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RescueArrowAmp = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rescue->&");
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsEnum = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-enum?");
        /// <summary>
        /// "is-enum?" and "r-constructor-type" are unrelated texts declared together. IsEnum
        /// follows the "?" naming convention.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RConstructorType = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("r-constructor-type");
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("type");
        /// <summary>
        /// "r-numeric-type" differs from "r-numeric-or-enum-type", the text of the first field in
        /// the class, so RNumericType and RNumericOrEnumType are separate atoms.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RNumericType = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("r-numeric-type");
        /// <summary>
        /// These seven plain numeric keywords are declared together without arrow partners beside
        /// them. Of the seven, only double, long and integer have arrow forms in this class,
        /// declared earlier as DoubleArrow, LongArrow and IntegerArrow.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DoubleKeyword = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":double");
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SingleKeyword = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":single");
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DecimalKeyword = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":decimal");
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CurrencyKeyword = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":currency");
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LongKeyword = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":long");
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IntegerKeyword = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":integer");
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ByteKeyword = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":byte");
        /// <summary>
        /// "segment" and "map-segment" are separate texts; the second is declared a few fields
        /// later.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Segment = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment");
        /// <summary>
        /// "callxoperator" is written in lowercase with no hyphens, and the field name
        /// CallXOperator splits it into capitalised words that do not appear in the text.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallXOperator = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("callxoperator");
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OriginalStructure = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("original-structure");
        /// <summary>
        /// "functor", "rest" and "new-rest" are plain texts. Rest and NewRest differ by the "new-"
        /// prefix.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Functor = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("functor");
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Rest = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rest");
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MapSegment = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("map-segment");
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewRest = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-rest");
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom XSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("x");
        /// <summary>
        /// "eval", "result" and "eval-depth-first" are plain texts. "eval" is a prefix of
        /// "eval-depth-first" but a separate string.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Eval = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval");
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Result = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("result");
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EvalDepthFirst = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval-depth-first");
        /// <summary>
        /// This is the last initializer, so its getSymbol call is the final one made during type
        /// initialization. The text keeps the spelling used in the field name, asterisks included.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DeffIdentation = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*deff-identation*");
    }
}
