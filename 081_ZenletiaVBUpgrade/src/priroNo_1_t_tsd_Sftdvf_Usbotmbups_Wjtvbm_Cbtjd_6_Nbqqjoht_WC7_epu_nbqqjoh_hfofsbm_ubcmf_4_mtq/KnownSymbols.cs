/*
 * Holds a fixed set of symbol atoms, each fetched once by its exact text from
 * SymbolTable.getSymbol when the KnownSymbols type is first initialized, so that C# code can refer
 * to these Lisp names through static fields instead of passing strings at each use. The static
 * field initializers run top to bottom, one getSymbol call per field, before any field is first
 * read. Every field is public, static and not readonly, so any code can replace an atom at run
 * time, and every later reader then sees the replacement. The class has no methods and no instance
 * fields. The Serializable attribute therefore carries no data for these atoms, because
 * serialization covers instance fields and static fields are not part of an instance.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_4_mtq
{
    using System;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser;
    using Zenletia.Kablok.Runtime.parser.sexpressions;

    /// <lisp>
    /// (published params :integer :cast evaltwipstopixels new-value :this is-a-prop-with-get belong-activex-skeleton?
    /// current-migration-to-new-net-platform? *generate-csharp* force-arg-types
    /// logm-error-behavior-different func-name is-ref-to? ref &default-value
    /// map-tag-property standard-field-options the-dot is-type-complete-name-to-activex? &string
    /// standard-sub-options log-was-not-upgraded-func ids-property get-string-res
    /// logm-pme-upgraded-diffname-new-behavior prop-sup-activex-unless-spec axis-x
    /// *current-project-uses-help* :call add-help-support log-was-not-upgraded
    /// convert-basic-bound-property-to-pixel expr axis-y get-scalemode coord-pixel
    /// coord-conv &boolean log-was-not-upgraded-on-activex-stub
    /// get-listviewcausesvalidation value *is-design-mode* *statements-control*
    /// remove-current-statement rs-getpme rs-getobjectname rs-getobjecttype
    /// logm-error-control-mouseicon log-ewi null? enum-map external-map
    /// get-complete-name get-most-left &id &type-dot extend-enum-name internal-map
    /// &fun-type s &type name type-name rs-setpme rs-setobjectname rs-setpmetype
    /// *symbol-table* get-type *format-expression* get-expr rs-setobjecttype res-x
    /// z log-was-not-upgraded-on-activex get-align :=
    /// &= mode y removeparenthesissimple &integer force-type :-
    /// simplify-arithmetic-expression :id ->res :dot :funcall &call &param-list index
    /// &dot expression list* *maps-table* include-values-in-table segment
    /// callxoperator original-structure functor rest map-segment new-rest x eval
    /// result eval-depth-first *deff-identation*)
    /// </lisp>
    [Serializable]
    public class KnownSymbols
    {
        /// <summary>
        /// Field names follow the symbol text. A leading colon becomes a Keyword suffix and a
        /// leading ampersand becomes a Marker suffix. Hyphenated words become PascalCase, so
        /// :integer is IntegerKeyword and &amp;string is StringMarker. The doc comment above lists
        /// the same names in the same order as these fields. Adding, removing or renaming a field
        /// leaves the two out of step unless both change.
        /// </summary>
        static public SymbolAtom Params = SymbolTable.getSymbol("params");
        /// <summary>
        /// :integer here and &amp;integer further down (IntegerMarker) are different strings,
        /// fetched by separate lookups.
        /// </summary>
        static public SymbolAtom IntegerKeyword = SymbolTable.getSymbol(":integer");
        static public SymbolAtom CastKeyword = SymbolTable.getSymbol(":cast");
        static public SymbolAtom EvalTwipsToPixels = SymbolTable.getSymbol("evaltwipstopixels");
        static public SymbolAtom NewValue = SymbolTable.getSymbol("new-value");
        static public SymbolAtom ThisKeyword = SymbolTable.getSymbol(":this");
        static public SymbolAtom IsAPropWithGet = SymbolTable.getSymbol("is-a-prop-with-get");
        /// <summary>
        /// The trailing question mark is part of the looked-up text but is dropped from the field
        /// name. The string passed here, not the field name, decides which atom is returned. The
        /// same holds for is-ref-to? and the other names ending in a question mark.
        /// </summary>
        static public SymbolAtom BelongActivexSkeleton = SymbolTable.getSymbol("belong-activex-skeleton?");
        static public SymbolAtom CurrentMigrationToNewNetPlatform = SymbolTable.getSymbol("current-migration-to-new-net-platform?");
        /// <summary>
        /// Names wrapped in asterisks are looked up with the asterisks included, while the field
        /// name drops them. CurrentProjectUsesHelp, IsDesignMode, StatementsControl,
        /// FormatExpression, MapsTable and DeffIdentation follow the same pattern.
        /// </summary>
        static public SymbolAtom GenerateCSharp = SymbolTable.getSymbol("*generate-csharp*");
        static public SymbolAtom ForceArgTypes = SymbolTable.getSymbol("force-arg-types");
        static public SymbolAtom LogmErrorBehaviorDifferent = SymbolTable.getSymbol("logm-error-behavior-different");
        static public SymbolAtom FuncName = SymbolTable.getSymbol("func-name");
        static public SymbolAtom IsRefTo = SymbolTable.getSymbol("is-ref-to?");
        static public SymbolAtom Ref = SymbolTable.getSymbol("ref");
        /// <summary>
        /// Marker fields hold the ampersand-prefixed names. Each one is a separate lookup from the
        /// keyword or plain name with the same word, as with &amp;id and :id, or &amp;dot, :dot and
        /// the-dot.
        /// </summary>
        static public SymbolAtom DefaultValueMarker = SymbolTable.getSymbol("&default-value");
        static public SymbolAtom MapTagProperty = SymbolTable.getSymbol("map-tag-property");
        static public SymbolAtom StandardFieldOptions = SymbolTable.getSymbol("standard-field-options");
        static public SymbolAtom TheDot = SymbolTable.getSymbol("the-dot");
        static public SymbolAtom IsTypeCompleteNameToActivex = SymbolTable.getSymbol("is-type-complete-name-to-activex?");
        static public SymbolAtom StringMarker = SymbolTable.getSymbol("&string");
        static public SymbolAtom StandardSubOptions = SymbolTable.getSymbol("standard-sub-options");
        static public SymbolAtom LogWasNotUpgradedFunc = SymbolTable.getSymbol("log-was-not-upgraded-func");
        static public SymbolAtom IdsProperty = SymbolTable.getSymbol("ids-property");
        static public SymbolAtom GetStringRes = SymbolTable.getSymbol("get-string-res");
        static public SymbolAtom LogmPmeUpgradedDiffnameNewBehavior = SymbolTable.getSymbol("logm-pme-upgraded-diffname-new-behavior");
        static public SymbolAtom PropSupActivexUnlessSpec = SymbolTable.getSymbol("prop-sup-activex-unless-spec");
        static public SymbolAtom AxisX = SymbolTable.getSymbol("axis-x");
        static public SymbolAtom CurrentProjectUsesHelp = SymbolTable.getSymbol("*current-project-uses-help*");
        static public SymbolAtom CallKeyword = SymbolTable.getSymbol(":call");
        static public SymbolAtom AddHelpSupport = SymbolTable.getSymbol("add-help-support");
        static public SymbolAtom LogWasNotUpgraded = SymbolTable.getSymbol("log-was-not-upgraded");
        static public SymbolAtom ConvertBasicBoundPropertyToPixel = SymbolTable.getSymbol("convert-basic-bound-property-to-pixel");
        static public SymbolAtom Expr = SymbolTable.getSymbol("expr");
        static public SymbolAtom AxisY = SymbolTable.getSymbol("axis-y");
        static public SymbolAtom GetScaleMode = SymbolTable.getSymbol("get-scalemode");
        static public SymbolAtom CoordPixel = SymbolTable.getSymbol("coord-pixel");
        static public SymbolAtom CoordConv = SymbolTable.getSymbol("coord-conv");
        static public SymbolAtom BooleanMarker = SymbolTable.getSymbol("&boolean");
        static public SymbolAtom LogWasNotUpgradedOnActivexStub = SymbolTable.getSymbol("log-was-not-upgraded-on-activex-stub");
        static public SymbolAtom GetListViewCausesValidation = SymbolTable.getSymbol("get-listviewcausesvalidation");
        static public SymbolAtom Value = SymbolTable.getSymbol("value");
        static public SymbolAtom IsDesignMode = SymbolTable.getSymbol("*is-design-mode*");
        static public SymbolAtom StatementsControl = SymbolTable.getSymbol("*statements-control*");
        static public SymbolAtom RemoveCurrentStatement = SymbolTable.getSymbol("remove-current-statement");
        /// <summary>
        /// The rs-get fields here and the rs-set fields further down come in get and set pairs by
        /// name. Each pair uses two distinct strings and two lookups.
        /// </summary>
        static public SymbolAtom RsGetPme = SymbolTable.getSymbol("rs-getpme");
        static public SymbolAtom RsGetObjectName = SymbolTable.getSymbol("rs-getobjectname");
        static public SymbolAtom RsGetObjectType = SymbolTable.getSymbol("rs-getobjecttype");
        static public SymbolAtom LogmErrorControlMouseIcon = SymbolTable.getSymbol("logm-error-control-mouseicon");
        static public SymbolAtom LogEwi = SymbolTable.getSymbol("log-ewi");
        /// <summary>
        /// IsNull holds the atom named null? and performs no C# null check itself. Comparing this
        /// field with null only tests whether the field currently holds an atom.
        /// </summary>
        static public SymbolAtom IsNull = SymbolTable.getSymbol("null?");
        static public SymbolAtom EnumMap = SymbolTable.getSymbol("enum-map");
        static public SymbolAtom ExternalMap = SymbolTable.getSymbol("external-map");
        static public SymbolAtom GetCompleteName = SymbolTable.getSymbol("get-complete-name");
        static public SymbolAtom GetMostLeft = SymbolTable.getSymbol("get-most-left");
        static public SymbolAtom IdMarker = SymbolTable.getSymbol("&id");
        static public SymbolAtom TypeDotMarker = SymbolTable.getSymbol("&type-dot");
        static public SymbolAtom ExtendEnumName = SymbolTable.getSymbol("extend-enum-name");
        static public SymbolAtom InternalMap = SymbolTable.getSymbol("internal-map");
        static public SymbolAtom FunTypeMarker = SymbolTable.getSymbol("&fun-type");
        /// <summary>
        /// Single-letter names such as s, z, y and x each map to a field named by the same letter
        /// in upper case.
        /// </summary>
        static public SymbolAtom S = SymbolTable.getSymbol("s");
        static public SymbolAtom TypeMarker = SymbolTable.getSymbol("&type");
        static public SymbolAtom Name = SymbolTable.getSymbol("name");
        static public SymbolAtom TypeName = SymbolTable.getSymbol("type-name");
        static public SymbolAtom RsSetPme = SymbolTable.getSymbol("rs-setpme");
        static public SymbolAtom RsSetObjectName = SymbolTable.getSymbol("rs-setobjectname");
        static public SymbolAtom RsSetPmeType = SymbolTable.getSymbol("rs-setpmetype");
        /// <summary>
        /// SymbolTableName holds the atom whose text is *symbol-table*. It is one atom obtained
        /// from SymbolTable, not the SymbolTable class that supplies every atom here.
        /// </summary>
        static public SymbolAtom SymbolTableName = SymbolTable.getSymbol("*symbol-table*");
        /// <summary>
        /// ReadType holds get-type and does not follow the Get prefix used by GetExpr and GetAlign,
        /// so a search for GetType will not find it. A static field named GetType would hide the
        /// GetType method that every class inherits from object.
        /// </summary>
        static public SymbolAtom ReadType = SymbolTable.getSymbol("get-type");
        static public SymbolAtom FormatExpression = SymbolTable.getSymbol("*format-expression*");
        static public SymbolAtom GetExpr = SymbolTable.getSymbol("get-expr");
        static public SymbolAtom RsSetObjectType = SymbolTable.getSymbol("rs-setobjecttype");
        static public SymbolAtom ResX = SymbolTable.getSymbol("res-x");
        static public SymbolAtom Z = SymbolTable.getSymbol("z");
        static public SymbolAtom LogWasNotUpgradedOnActivex = SymbolTable.getSymbol("log-was-not-upgraded-on-activex");
        static public SymbolAtom GetAlign = SymbolTable.getSymbol("get-align");
        /// <summary>
        /// := and &amp;= differ only in their first character. They become AssignKeyword and
        /// AssignMarker through two separate lookups.
        /// </summary>
        static public SymbolAtom AssignKeyword = SymbolTable.getSymbol(":=");
        static public SymbolAtom AssignMarker = SymbolTable.getSymbol("&=");
        static public SymbolAtom Mode = SymbolTable.getSymbol("mode");
        static public SymbolAtom Y = SymbolTable.getSymbol("y");
        static public SymbolAtom RemoveParenthesisSimple = SymbolTable.getSymbol("removeparenthesissimple");
        static public SymbolAtom IntegerMarker = SymbolTable.getSymbol("&integer");
        static public SymbolAtom ForceType = SymbolTable.getSymbol("force-type");
        /// <summary>
        /// :- contains no word, so its field name describes the hyphen as Minus rather than copying
        /// any text.
        /// </summary>
        static public SymbolAtom MinusKeyword = SymbolTable.getSymbol(":-");
        static public SymbolAtom SimplifyArithmeticExpression = SymbolTable.getSymbol("simplify-arithmetic-expression");
        static public SymbolAtom IdKeyword = SymbolTable.getSymbol(":id");
        /// <summary>
        /// ArrowRes holds -&gt;res. The arrow is spelled out in the field name because a hyphen and
        /// a greater-than sign cannot appear in a C# identifier.
        /// </summary>
        static public SymbolAtom ArrowRes = SymbolTable.getSymbol("->res");
        static public SymbolAtom DotKeyword = SymbolTable.getSymbol(":dot");
        static public SymbolAtom FuncallKeyword = SymbolTable.getSymbol(":funcall");
        static public SymbolAtom CallMarker = SymbolTable.getSymbol("&call");
        static public SymbolAtom ParamListMarker = SymbolTable.getSymbol("&param-list");
        static public SymbolAtom Index = SymbolTable.getSymbol("index");
        static public SymbolAtom DotMarker = SymbolTable.getSymbol("&dot");
        static public SymbolAtom Expression = SymbolTable.getSymbol("expression");
        /// <summary>
        /// ListStar holds list*. Its single trailing asterisk is spelled out as Star, unlike the
        /// paired asterisks of *maps-table* on the next line, which are dropped.
        /// </summary>
        static public SymbolAtom ListStar = SymbolTable.getSymbol("list*");
        static public SymbolAtom MapsTable = SymbolTable.getSymbol("*maps-table*");
        static public SymbolAtom IncludeValuesInTable = SymbolTable.getSymbol("include-values-in-table");
        static public SymbolAtom Segment = SymbolTable.getSymbol("segment");
        /// <summary>
        /// CallXOperator keeps the run-together text callxoperator as written. The capitals in the
        /// field name do not change the string that is looked up.
        /// </summary>
        static public SymbolAtom CallXOperator = SymbolTable.getSymbol("callxoperator");
        static public SymbolAtom OriginalStructure = SymbolTable.getSymbol("original-structure");
        static public SymbolAtom Functor = SymbolTable.getSymbol("functor");
        static public SymbolAtom Rest = SymbolTable.getSymbol("rest");
        static public SymbolAtom MapSegment = SymbolTable.getSymbol("map-segment");
        static public SymbolAtom NewRest = SymbolTable.getSymbol("new-rest");
        static public SymbolAtom X = SymbolTable.getSymbol("x");
        static public SymbolAtom Eval = SymbolTable.getSymbol("eval");
        static public SymbolAtom Result = SymbolTable.getSymbol("result");
        static public SymbolAtom EvalDepthFirst = SymbolTable.getSymbol("eval-depth-first");
        /// <summary>
        /// DeffIdentation uses the same spelling as the string *deff-identation*. Changing the
        /// string in any way, even its spelling, looks up a different name. Renaming the field
        /// changes nothing at run time but breaks every reference to it.
        /// </summary>
        static public SymbolAtom DeffIdentation = SymbolTable.getSymbol("*deff-identation*");
    }
}
