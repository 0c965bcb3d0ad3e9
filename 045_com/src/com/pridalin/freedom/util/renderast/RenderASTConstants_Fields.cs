/*
 * Holds the string tokens for a parenthesized, prefix-style rendering of syntax trees: bracket and
 * separator strings, property keys for debug output, and the functor names that label each node
 * kind. RenderASTWriter.writeOpenFunctor writes LPARENT, then a functor, then SPACE, and
 * writeCloseFunctor writes RPARENT, so an if node comes out as "(&if " followed by its children
 * and ")". Every field is static readonly rather than const, so the values are fixed when the type
 * is initialized but cannot be used as switch case labels. Code that reads the output has to
 * compare whole strings.
 */
namespace com.pridalin.freedom.util.renderast
{
    using System;

    /// <summary>
    /// A struct used only to group the fields; an instance carries no data, so use the static
    /// members directly.
    /// </summary>
    public struct RenderASTConstants_Fields
    {
        /// <summary>
        /// LPARENT and RPARENT enclose each functor application, so each opening written by
        /// RenderASTWriter needs a matching writeCloseFunctor to keep the output balanced.
        /// </summary>
        public static readonly System.String LPARENT = "(";
        public static readonly System.String RPARENT = ")";
        public static readonly System.String SPACE = " ";
        public static readonly System.String SLASH = "/";
        public static readonly System.String DOT = ".";
        /// <summary>
        /// AND and OR are bare keywords without the &amp; prefix, so they never equal a functor
        /// label below.
        /// </summary>
        public static readonly System.String AND = "and";
        public static readonly System.String OR = "or";

        /// <summary>
        /// constants for debug output
        /// </summary>
        public static readonly System.String BASE_PATH = "basepath";
        public static readonly System.String PROJECT_SOURCE_DIR = "project.sourcedir";
        /// <summary>
        /// The three debug keys use different spelling styles (lowercase, dotted, uppercase), so
        /// any lookup must use the exact value.
        /// </summary>
        public static readonly System.String SOURCE_FILE_NAME = "SOURCEFILENAME";
        /// <summary>
        /// Constants name functors
        /// </summary>
        public static readonly System.String FUNCTOR = "&";
        /// <summary>
        /// FUNCTOR ("&amp;") starts most FUNCTOR_ names, but each name below is written out in full
        /// rather than built from it, so changing FUNCTOR changes none of them.
        /// </summary>
        public static readonly System.String FUNCTOR_PERCENT = "%";
        /// <summary>
        /// TYPE_VOID is the bare type keyword; FUNCTOR_VOID further down is the prefixed node
        /// label.
        /// </summary>
        public static readonly System.String TYPE_VOID = "void";

        /// <summary>
        /// FUNCTOR_ERROR is a text prefix rather than a node label: it has no &amp; and ends in a
        /// colon and a space, so a message can be appended directly, as in "RENDER_ERROR: " + text.
        /// </summary>
        public static readonly System.String FUNCTOR_ERROR = "RENDER_ERROR: ";

        public static readonly System.String FUNCTOR_FOR = "&for";
        /// <summary>
        /// FUNCTOR_ARGS and FUNCTOR_ARG hold the same strings as FUNCTOR_PARAMETERS_DECL and
        /// FUNCTOR_SINGLE_PARAMETER_DECL, so a node written under either name cannot be told apart
        /// by its label.
        /// </summary>
        public static readonly System.String FUNCTOR_ARGS = "&args";
        public static readonly System.String FUNCTOR_ARG = "&arg";
        public static readonly System.String FUNCTOR_FORINIT = "&for-init";
        public static readonly System.String FUNCTOR_FORCOND = "&for-cond";
        public static readonly System.String FUNCTOR_FORINC = "&for-inc";

        public static readonly System.String FUNCTOR_WHILE = "&while";
        public static readonly System.String FUNCTOR_FORMAT = "&format";

        public static readonly System.String FUNCTOR_ARRAY_DIM = "&dim";
        public static readonly System.String FUNCTOR_ARRAY_REF = "&array-ref";
        public static readonly System.String FUNCTOR_ARRAY_ELEMENTS = "&array-elements";
        public static readonly System.String FUNCTOR_BOOLEAN_CONST = "&boolean-const";
        public static readonly System.String FUNCTOR_CAST = "&cast";
        public static readonly System.String FUNCTOR_CONDITION = "&condition";
        public static readonly System.String FUNCTOR_CTOR_INIT = "&ctor-init";
        public static readonly System.String FUNCTOR_CATCH = "&catch";

        /// <summary>
        /// "&amp;default-value" and "&amp;default" differ only by a suffix, so a prefix match on
        /// "&amp;default" would accept both.
        /// </summary>
        public static readonly System.String FUNCTOR_DEFAULT_VALUE = "&default-value";
        public static readonly System.String FUNCTOR_DEFAULT = "&default";

        public static readonly System.String FUNCTOR_HANDLER_SEQ = "&handler-seq";

        public static readonly System.String FUNCTOR_ELLIPSIS = "&ellipsis";
        /// <summary>
        /// Operator functors are the operator text after the &amp; prefix, and "&amp;=" is also a
        /// prefix of "&amp;==". Compare whole strings, never prefixes.
        /// </summary>
        public static readonly System.String FUNCTOR_EQUAL = "&==";
        public static readonly System.String FUNCTOR_EXTENDS = "&extends";

        public static readonly System.String FUNCTOR_IMPLEMENTS = "&implements";
        public static readonly System.String FUNCTOR_ASSIGN = "&=";
        public static readonly System.String FUNCTOR_NOT_EQUAL = "&!=";
        /// <summary>
        /// Unary operators use word names (&amp;not, &amp;negative, &amp;positive, &amp;tilde)
        /// rather than symbols, which keeps them distinct from the binary &amp;- and &amp;+.
        /// </summary>
        public static readonly System.String FUNCTOR_NOT = "&not";
        public static readonly System.String FUNCTOR_NEGATIVE = "&negative";
        public static readonly System.String FUNCTOR_POSITIVE = "&positive";
        public static readonly System.String FUNCTOR_TILDE = "&tilde";
        /// <summary>
        /// Increment and decrement carry a pre or pos suffix to separate ++x from x++; for example,
        /// ++x is labelled "&amp;++pre".
        /// </summary>
        public static readonly System.String FUNCTOR_INCPRE = "&++pre";
        public static readonly System.String FUNCTOR_INCPOS = "&++pos";
        public static readonly System.String FUNCTOR_DECPRE = "&--pre";
        public static readonly System.String FUNCTOR_DECPOS = "&--pos";
        public static readonly System.String FUNCTOR_MULTIPLY = "&*";
        public static readonly System.String FUNCTOR_MULTIPLY_ASSIGN = "&*=";
        public static readonly System.String FUNCTOR_DIVISION = "&/";
        /// <summary>
        /// Unlike the other arithmetic labels, remainder is spelled out as "&amp;remainder" rather
        /// than written with its operator symbol.
        /// </summary>
        public static readonly System.String FUNCTOR_REMAINDER = "&remainder";
        public static readonly System.String FUNCTOR_ADDITION = "&+";
        public static readonly System.String FUNCTOR_ADDITION_ASSIGN = "&+=";
        public static readonly System.String FUNCTOR_SUBSTRACTION = "&-";

        public static readonly System.String FUNCTOR_FUNC_DECL = "&func-decl";
        public static readonly System.String FUNCTOR_LESS_THAN = "&<";
        public static readonly System.String FUNCTOR_LESS_THAN_EQUAL = "&<=";
        public static readonly System.String FUNCTOR_GENERATED_POSITION = "&generated-position";
        public static readonly System.String FUNCTOR_GREATER_THAN = "&>";
        public static readonly System.String FUNCTOR_GREATER_THAN_EQUAL = "&>=";

        public static readonly System.String FUNCTOR_MEMBER_DECL = "&member-decl";
        /// <summary>
        /// The constant is named DECL_LIST, but its value is "&amp;members"; when tracing output,
        /// search for the value rather than the name.
        /// </summary>
        public static readonly System.String FUNCTOR_MEMBER_DECL_LIST = "&members";
        public static readonly System.String FUNCTOR_MEMBER = "&member";
        public static readonly System.String FUNCTOR_MEM_INIT = "&mem-init";

        public static readonly System.String FUNCTOR_NIL = "&nil";
        public static readonly System.String FUNCTOR_NOP = "&nop";

        public static readonly System.String FUNCTOR_PARAMETERS_DECL = "&args";
        public static readonly System.String FUNCTOR_POSITION = "&position";
        public static readonly System.String FUNCTOR_SCOPE_ID = "&scope-id";

        public static readonly System.String FUNCTOR_SEQUENCE = "&seq";
        public static readonly System.String FUNCTOR_SEMICOLON = "&semicolon";
        public static readonly System.String FUNCTOR_SINGLE_PARAMETER_DECL = "&arg";
        public static readonly System.String FUNCTOR_SUBROUTINE = "&subroutine";

        /// <summary>
        /// FUNCTOR_TYPE and FUNCTOR_TYPE_REF are both "&amp;type-ref", and FUNCTOR_TYPE_NAME and
        /// FUNCTOR_TYPE_NAMES differ only by a trailing s.
        /// </summary>
        public static readonly System.String FUNCTOR_TYPE = "&type-ref";
        public static readonly System.String FUNCTOR_TYPE_REF = "&type-ref";
        public static readonly System.String FUNCTOR_TYPE_NAME = "&typename";
        public static readonly System.String FUNCTOR_TYPE_NAMES = "&typenames";
        /// <summary>
        /// These two labels are camel case ("&amp;typeIdentifier", "&amp;typeDefinition") while
        /// most labels are hyphenated lowercase; C# string equality is case-sensitive, so the case
        /// must match exactly.
        /// </summary>
        public static readonly System.String FUNCTOR_TYPE_IDENTIFIER = "&typeIdentifier";
        public static readonly System.String FUNCTOR_TYPE_DEFINITION = "&typeDefinition";
        public static readonly System.String FUNCTOR_TRY = "&try";

        public static readonly System.String FUNCTOR_VARIABLE_DECL = "&var-decl";
        /// <summary>
        /// FUNCTOR_VAR and FUNCTOR_VARIABLE share one label, as do FUNCTOR_VARS and
        /// FUNCTOR_VARIABLES; &amp;var-decl is separate. FUNCTOR_ID below also shares "&amp;id"
        /// with FUNCTOR_NAME.
        /// </summary>
        public static readonly System.String FUNCTOR_VAR = "&var";
        public static readonly System.String FUNCTOR_VARIABLE = "&var";
        public static readonly System.String FUNCTOR_VARS = "&vars";
        public static readonly System.String FUNCTOR_VARIABLES = "&vars";
        public static readonly System.String FUNCTOR_ID = "&id";
        public static readonly System.String FUNCTOR_BLOCK = "&block";
        public static readonly System.String FUNCTOR_INDICATOR = "&indicator";
        public static readonly System.String FUNCTOR_IF = "&if";
        public static readonly System.String FUNCTOR_ELSE = "&else";
        public static readonly System.String FUNCTOR_CHOOSE_CASE = "&chooseCase";
        public static readonly System.String FUNCTOR_CASE = "&case";
        public static readonly System.String FUNCTOR_LABEL = "&label ";
        public static readonly System.String FUNCTOR_UNIT = "&unit";
        public static readonly System.String FUNCTOR_UNSUPPORTED = "&unsupported";
        public static readonly System.String FUNCTOR_CALL = "&call";
        public static readonly System.String FUNCTOR_PARAM = "&param";
        public static readonly System.String FUNCTOR_MODIFIER = "&modifier";
        public static readonly System.String FUNCTOR_MODIFIERS = "&modifiers";
        public static readonly System.String FUNCTOR_FORWARD = "&forward";

        public static readonly System.String FUNCTOR_DO = "&do";
        public static readonly System.String FUNCTOR_DOT = "&dot";

        public static readonly System.String FUNCTOR_ANCESTOR = "&ancestor";
        public static readonly System.String FUNCTOR_ON_IMPLEMENTATION = "&onInplementation";

        public static readonly System.String FUNCTOR_TYPE_QUALIFIER = "&typeQualifier";
        public static readonly System.String FUNCTOR_RETURN = "&return";
        public static readonly System.String FUNCTOR_CREATE = "&create";

        public static readonly System.String FUNCTOR_PARENTHESIS = "&parenthesis";
        public static readonly System.String FUNCTOR_BRACKETS = "&brackets";
        public static readonly System.String FUNCTOR_BRACES = "&braces";
        public static readonly System.String FUNCTOR_NUMERIC_CONST = "&numeric-const";
        public static readonly System.String FUNCTOR_CHARACTER_CONST = "&char-const";
        public static readonly System.String FUNCTOR_STRING_CONST = "&string-const";

        public static readonly System.String FUNCTOR_PROPERTY = "&property";
        public static readonly System.String FUNCTOR_SPECIFIER = "&specifier";
        public static readonly System.String FUNCTOR_SWITCH = "&switch";

        /// <summary>
        /// FUNCTOR_COMMENT_SIMPLE is "&amp;//", the line-comment marker after the prefix, and is a
        /// separate label from &amp;comment.
        /// </summary>
        public static readonly System.String FUNCTOR_COMMENT_SIMPLE = "&//";
        public static readonly System.String FUNCTOR_COMMENT = "&comment";

        public static readonly System.String FUNCTOR_CONTINUE = "&continue";
        public static readonly System.String FUNCTOR_BREAK = "&break";
        public static readonly System.String FUNCTOR_NAME = "&id";
        /// <summary>
        /// FUNCTOR_AND is "&amp;" followed by "&amp;&amp;", three ampersands in all, while
        /// FUNCTOR_OR spells its operator as "pipepipe"; both differ from the bare AND and OR
        /// keywords at the top.
        /// </summary>
        public static readonly System.String FUNCTOR_AND = "&&&";
        public static readonly System.String FUNCTOR_OR = "&pipepipe";
        public static readonly System.String FUNCTOR_CLASS = "&class";
        public static readonly System.String FUNCTOR_MODULE = "&module";
        public static readonly System.String FUNCTOR_PACKAGE = "&package";
        public static readonly System.String FUNCTOR_PUBLIC = "&public";
        public static readonly System.String FUNCTOR_IMPORT = "&import";
        public static readonly System.String FUNCTOR_IMPORTS = "&imports";
        public static readonly System.String FUNCTOR_VOID = "&void";
        public static readonly System.String FUNCTOR_VALUES = "&values";
        public static readonly System.String FUNCTOR_USER_TYPE = "&user-type";
        public static readonly System.String FUNCTOR_IS_TYPE = "&istype?";
        public static readonly System.String FUNCTOR_SCOPE = "&scope";
        public static readonly System.String FUNCTOR_NEWTYPE_IDENTIFIER = "&newtype-id";
        public static readonly System.String FUNCTOR_NEW = "&new";
        public static readonly System.String FUNCTOR_THROWS = "&throws";
        public static readonly System.String FUNCTOR_THROW_SPEC = "&throw-spec";
        public static readonly System.String FUNCTOR_INIT_VALUE = "&init-value";
        /// <summary>
        /// FUNCTOR_BASE_CLAUSE repeats the "&amp;extends" value of FUNCTOR_EXTENDS, so base clauses
        /// and extends nodes share one label, while base specifiers get "&amp;base-class".
        /// </summary>
        public static readonly System.String FUNCTOR_BASE_CLAUSE = "&extends";
        public static readonly System.String FUNCTOR_BASE_SPECIFIER = "&base-class";
    }
}
