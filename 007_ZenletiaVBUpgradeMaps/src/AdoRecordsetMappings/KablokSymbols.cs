/*
 * Collects, as public static fields, the symbol atoms that other mapping code refers to by field
 * name. Each atom comes from passing a fixed name string to SymbolTable.getSymbol. No code here
 * reads the atoms back or combines them; the class only holds them. The runtime initializes every
 * field together, in declaration order, no later than the first read of any one of them, so
 * touching one field runs all the lookups. The instance constructor does nothing, and no field
 * belongs to an instance.
 */
using System;
 
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

namespace Zenletia.VBUpgrade.Maps.AdoRecordsetMappings {
    /// <summary>
    /// Serialization covers instance fields, and every field here is static, so a serialized
    /// instance carries none of the symbols.
    /// </summary>
    [System.Serializable]
    public class KablokSymbols {
        /// <summary>
        /// The body is empty and instances hold no state, so code reaches the symbols through the
        /// class name rather than through an object.
        /// </summary>
        public KablokSymbols() {
        }
        /// <summary>
        /// Each initializer passes its literal to getSymbol unchanged, so the string decides which
        /// symbol is fetched, not the field name. The fields are public and not readonly, so an
        /// assignment anywhere replaces the atom for every later reader.
        /// </summary>
        public static SymbolAtom RubyCallEventNoMigrate = SymbolTable.getSymbol("rubycalleventfun-no-migrate-towfc");
        public static SymbolAtom RubyEventMigrationNoMigrate = SymbolTable.getSymbol("rubyeventmigrationfun-no-migrate-towfc");
        public static SymbolAtom AdoCommonCallEventCorrection = SymbolTable.getSymbol("adocommon-callevent-correction");
        public static SymbolAtom DefaultRubyCallEvent = SymbolTable.getSymbol("default-rubycalleventfun");
        /// <summary>
        /// The leading '&gt;&gt;' is part of the name string passed to getSymbol. The same holds
        /// for the '&amp;', ':', '-&gt;' and '*' characters in later literals.
        /// </summary>
        public static SymbolAtom ApplyEventCall = SymbolTable.getSymbol(">>apply-event-call");
        public static SymbolAtom AdoCommonRecordsetEventsCorrection = SymbolTable.getSymbol("adocommon-recordset-events-correction");
        public static SymbolAtom MakeQuote = SymbolTable.getSymbol("make-quote");
        public static SymbolAtom DefaultRubyEventMigration = SymbolTable.getSymbol("default-rubyeventmigrationfun");
        public static SymbolAtom List = SymbolTable.getSymbol("list");
        public static SymbolAtom ApplyEventDecl = SymbolTable.getSymbol(">>apply-event-decl");
        public static SymbolAtom Kind = SymbolTable.getSymbol("kind");
        /// <summary>
        /// The '+' in this name is passed through as part of the literal, as it is in ScConstructor
        /// and ScClassRefStr further down.
        /// </summary>
        public static SymbolAtom ScFieldRef = SymbolTable.getSymbol("sc+field-ref");
        public static SymbolAtom NeedsExtraParam = SymbolTable.getSymbol("needs-extra-param?");
        /// <summary>
        /// The field is called Flag, but its lookup string is the single letter in the literal.
        /// Renaming the field leaves the symbol unchanged, while editing the literal fetches a
        /// different one.
        /// </summary>
        public static SymbolAtom Flag = SymbolTable.getSymbol("f");
        public static SymbolAtom IsSource = SymbolTable.getSymbol("source?");
        public static SymbolAtom IsConn = SymbolTable.getSymbol("conn?");
        public static SymbolAtom IsCursor = SymbolTable.getSymbol("cursor?");
        public static SymbolAtom IsLock = SymbolTable.getSymbol("lock?");
        public static SymbolAtom HasOptions = SymbolTable.getSymbol("options?");
        public static SymbolAtom Options = SymbolTable.getSymbol("options");
        public static SymbolAtom LockType = SymbolTable.getSymbol("locktype");
        public static SymbolAtom CursorType = SymbolTable.getSymbol("cursortype");
        public static SymbolAtom ActiveConnection = SymbolTable.getSymbol("activeconnection");
        public static SymbolAtom Source = SymbolTable.getSymbol("source");
        public static SymbolAtom VariantParam = SymbolTable.getSymbol("&variant");
        public static SymbolAtom ArrayParam = SymbolTable.getSymbol("&array");
        public static SymbolAtom Values = SymbolTable.getSymbol("values");
        public static SymbolAtom TheType = SymbolTable.getSymbol("the-type");
        public static SymbolAtom GetOnlyType = SymbolTable.getSymbol("get-only-type");
        public static SymbolAtom Obj = SymbolTable.getSymbol("obj");
        public static SymbolAtom IsStringFormat = SymbolTable.getSymbol("stringformat?");
        public static SymbolAtom IsNumRows = SymbolTable.getSymbol("numrows?");
        /// <summary>
        /// IsColDelimiter and ColDelimiter further down use two different literals, one ending in
        /// '?' and one without, so they are two separate lookups rather than one symbol. The same
        /// pairing holds for the other Is/plain pairs, such as IsNumRows with NumRows and IsStart
        /// with Start.
        /// </summary>
        public static SymbolAtom IsColDelimiter = SymbolTable.getSymbol("coldelimeter?");
        public static SymbolAtom IsRowDelimiter = SymbolTable.getSymbol("rowdelimeter?");
        public static SymbolAtom IsNullExpr = SymbolTable.getSymbol("nullexpr?");
        public static SymbolAtom NullExpr = SymbolTable.getSymbol("nullexpr");
        public static SymbolAtom RowDelimiter = SymbolTable.getSymbol("rowdelimeter");
        public static SymbolAtom ColDelimiter = SymbolTable.getSymbol("coldelimeter");
        public static SymbolAtom NumRows = SymbolTable.getSymbol("numrows");
        public static SymbolAtom StringFormat = SymbolTable.getSymbol("stringformat");
        public static SymbolAtom IsNumber = SymbolTable.getSymbol("number?");
        public static SymbolAtom GetCompleteName = SymbolTable.getSymbol("get-complete-name");
        public static SymbolAtom RowsParam = SymbolTable.getSymbol("rowsparam");
        public static SymbolAtom Val = SymbolTable.getSymbol("val");
        public static SymbolAtom IsDefault = SymbolTable.getSymbol("is-default?");
        public static SymbolAtom IsRows = SymbolTable.getSymbol("rows?");
        public static SymbolAtom IsStart = SymbolTable.getSymbol("start?");
        public static SymbolAtom IsFields = SymbolTable.getSymbol("fields?");
        public static SymbolAtom Fields = SymbolTable.getSymbol("fields");
        public static SymbolAtom Start = SymbolTable.getSymbol("start");
        public static SymbolAtom Rows = SymbolTable.getSymbol("rows");
        /// <summary>
        /// Names beginning with ':' go through the same getSymbol call as every other field; this
        /// class gives them no special handling.
        /// </summary>
        public static SymbolAtom FuncallKeyword = SymbolTable.getSymbol(":funcall");
        public static SymbolAtom Filter = SymbolTable.getSymbol("filter");
        public static SymbolAtom Params = SymbolTable.getSymbol("params");
        public static SymbolAtom NothingKeyword = SymbolTable.getSymbol(":nothing");
        public static SymbolAtom GetConstValue = SymbolTable.getSymbol("get-const-value");
        public static SymbolAtom GetValueFromEnumMember = SymbolTable.getSymbol("get-value-from-enum-member");
        public static SymbolAtom ConstValue = SymbolTable.getSymbol("const-value");
        public static SymbolAtom AssignedValue = SymbolTable.getSymbol("assigned-value");
        public static SymbolAtom IsEnumElement = SymbolTable.getSymbol("is-enum-element?");
        public static SymbolAtom IsEnum = SymbolTable.getSymbol("enum?");
        /// <summary>
        /// IsConstant and IsConstQuery look up two different strings, 'is-const?' and 'const?'.
        /// They are distinct fields, not aliases, so choose the one whose string the consuming code
        /// expects.
        /// </summary>
        public static SymbolAtom IsConstant = SymbolTable.getSymbol("is-const?");
        public static SymbolAtom IsConstQuery = SymbolTable.getSymbol("const?");
        public static SymbolAtom StandardFieldOptions = SymbolTable.getSymbol("standard-field-options");
        public static SymbolAtom Affect = SymbolTable.getSymbol("affect");
        public static SymbolAtom DefaultValueParam = SymbolTable.getSymbol("&default-value");
        public static SymbolAtom TheDot = SymbolTable.getSymbol("the-dot");
        public static SymbolAtom StatementOpt = SymbolTable.getSymbol("statement-opt");
        public static SymbolAtom ConstructorKeyword = SymbolTable.getSymbol(":constructor");
        /// <summary>
        /// From here on, single-letter literals appear among longer ones. Like every field, each
        /// stands for exactly the string in its initializer.
        /// </summary>
        public static SymbolAtom SymbolB = SymbolTable.getSymbol("b");
        public static SymbolAtom SymbolA = SymbolTable.getSymbol("a");
        public static SymbolAtom NewFieldName = SymbolTable.getSymbol("new-field-name");
        public static SymbolAtom PropertyName = SymbolTable.getSymbol("propertyname");
        public static SymbolAtom LogmErrorBehaviorDifferent = SymbolTable.getSymbol("logm-error-behavior-different");
        public static SymbolAtom LogEwi = SymbolTable.getSymbol("log-ewi");
        public static SymbolAtom Id = SymbolTable.getSymbol("id");
        public static SymbolAtom StringParam = SymbolTable.getSymbol("&string");
        /// <summary>
        /// The asterisks are part of the string looked up; the field name drops them.
        /// </summary>
        public static SymbolAtom SymbolTableSymbol = SymbolTable.getSymbol("*symbol-table*");
        /// <summary>
        /// The field is named GetTypeName but fetches 'get-type', so a search for the symbol by its
        /// string finds this field under a different name.
        /// </summary>
        public static SymbolAtom GetTypeName = SymbolTable.getSymbol("get-type");
        public static SymbolAtom IsEqual = SymbolTable.getSymbol("equal?");
        public static SymbolAtom SymbolZ = SymbolTable.getSymbol("z");
        public static SymbolAtom LogWasNotUpgraded = SymbolTable.getSymbol("log-was-not-upgraded");
        public static SymbolAtom CallKeyword = SymbolTable.getSymbol(":call");
        public static SymbolAtom CallParam = SymbolTable.getSymbol("&call");
        public static SymbolAtom SymbolS = SymbolTable.getSymbol("s");
        public static SymbolAtom ParamListParam = SymbolTable.getSymbol("&param-list");
        public static SymbolAtom Records = SymbolTable.getSymbol("records");
        public static SymbolAtom SymbolY = SymbolTable.getSymbol("y");
        public static SymbolAtom LogWasNotUpgradedFunc = SymbolTable.getSymbol("log-was-not-upgraded-func");
        public static SymbolAtom SymbolE = SymbolTable.getSymbol("e");
        public static SymbolAtom IntegerParam = SymbolTable.getSymbol("&integer");
        public static SymbolAtom ForceType = SymbolTable.getSymbol("force-type");
        /// <summary>
        /// AssignKeyword and AndAssignParam differ only in their first character, ':' versus
        /// '&amp;', and are separate lookups.
        /// </summary>
        public static SymbolAtom AssignKeyword = SymbolTable.getSymbol(":=");
        public static SymbolAtom AndAssignParam = SymbolTable.getSymbol("&=");
        public static SymbolAtom Value = SymbolTable.getSymbol("value");
        public static SymbolAtom IdParam = SymbolTable.getSymbol("&id");
        public static SymbolAtom TypeDotParam = SymbolTable.getSymbol("&type-dot");
        public static SymbolAtom IdKeyword = SymbolTable.getSymbol(":id");
        public static SymbolAtom ResArrow = SymbolTable.getSymbol("->res");
        public static SymbolAtom DotKeyword = SymbolTable.getSymbol(":dot");
        public static SymbolAtom CastKeyword = SymbolTable.getSymbol(":cast");
        public static SymbolAtom DotParam = SymbolTable.getSymbol("&dot");
        public static SymbolAtom Ref = SymbolTable.getSymbol("ref");
        public static SymbolAtom Expression = SymbolTable.getSymbol("expression");
        public static SymbolAtom ScConstructor = SymbolTable.getSymbol("sc+constructor");
        public static SymbolAtom TypeParam = SymbolTable.getSymbol("&type");
        public static SymbolAtom Helpers = SymbolTable.getSymbol("*helpers*");
        public static SymbolAtom ScClassRefStr = SymbolTable.getSymbol("sc+class-ref-str");
        public static SymbolAtom EPair = SymbolTable.getSymbol("epair");
        public static SymbolAtom Extend = SymbolTable.getSymbol("extend");
        public static SymbolAtom Segment = SymbolTable.getSymbol("segment");
        public static SymbolAtom CallXOperator = SymbolTable.getSymbol("callxoperator");
        public static SymbolAtom OriginalStructure = SymbolTable.getSymbol("original-structure");
        public static SymbolAtom Functor = SymbolTable.getSymbol("functor");
        public static SymbolAtom Rest = SymbolTable.getSymbol("rest");
        public static SymbolAtom MapSegment = SymbolTable.getSymbol("map-segment");
        public static SymbolAtom NewRest = SymbolTable.getSymbol("new-rest");
        public static SymbolAtom SymbolX = SymbolTable.getSymbol("x");
        public static SymbolAtom Eval = SymbolTable.getSymbol("eval");
        public static SymbolAtom Result = SymbolTable.getSymbol("result");
        public static SymbolAtom EvalDepthFirst = SymbolTable.getSymbol("eval-depth-first");
        /// <summary>
        /// This is the last initializer in declaration order. If any getSymbol call above throws,
        /// the runtime wraps the error in a TypeInitializationException, and the whole class, this
        /// field included, stays unusable for the rest of the application domain.
        /// </summary>
        public static SymbolAtom DeffIdentation = SymbolTable.getSymbol("*deff-identation*");
    }
}
