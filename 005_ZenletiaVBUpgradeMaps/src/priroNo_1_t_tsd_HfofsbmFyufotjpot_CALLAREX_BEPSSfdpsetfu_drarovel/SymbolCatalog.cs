/*
 * Looks up a fixed set of symbol names once through SymbolTable.getSymbol and keeps each returned
 * SymbolAtom in a public static field, so other code can refer to the atom through the field
 * instead of by its string. All the fields are static and are set when the type is initialized, in
 * declaration order. Instances carry no data of their own. Each initializer is independent of the
 * others, so no field relies on another being set first.
 */
using System;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
namespace Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_CALLAREX_BEPSSfdpsetfu_drarovel
{
    /// <summary>
    ///This class represents a map of some file.
    ///This maps are defined to store cached results.
    ///</summary>
    [Serializable()] 
    public class SymbolCatalog
    {

        /// <summary>
        /// The constructor does no work. Every field is static, so constructing or serializing an
        /// instance has no effect on the shared atoms.
        /// </summary>
        public SymbolCatalog()
        {
        }
        /// <summary>
        /// Cached Results.
        /// </summary>											 
        public static SymbolAtom OtherExp = SymbolTable.getSymbol("other-exp");
        /// <summary>
        /// Names starting with a colon, such as ":def", ":param" and ":new", are passed to
        /// getSymbol exactly as written, colon included, so they are different lookup strings from
        /// the bare names further down.
        /// </summary>
        public static SymbolAtom Def = SymbolTable.getSymbol(":def");
        public static SymbolAtom Param = SymbolTable.getSymbol(":param");
        public static SymbolAtom New = SymbolTable.getSymbol(":new");
        /// <summary>
        /// Names wrapped in asterisks, like "*statements-control*" and "*symbol-table*", keep the
        /// asterisks in the lookup string; dropping them would look up a different name.
        /// </summary>
        public static SymbolAtom StatementsControl = SymbolTable.getSymbol("*statements-control*");
        public static SymbolAtom AddPostStats = SymbolTable.getSymbol("add-post-stats");
        /// <summary>
        /// Naming this field SymbolTable would hide the SymbolTable type inside this class, and
        /// every SymbolTable.getSymbol call here would then resolve against a SymbolAtom field
        /// instead.
        /// </summary>
        public static SymbolAtom SymbolTableVar = SymbolTable.getSymbol("*symbol-table*");
        public static SymbolAtom GetCompleteName = SymbolTable.getSymbol("get-complete-name");
        public static SymbolAtom TheType = SymbolTable.getSymbol("the-type");
        public static SymbolAtom GetOnlyType = SymbolTable.getSymbol("get-only-type");
        public static SymbolAtom EqualP = SymbolTable.getSymbol("equal?");
        public static SymbolAtom Obj = SymbolTable.getSymbol("obj");
        public static SymbolAtom Nop = SymbolTable.getSymbol(":nop");
        public static SymbolAtom TypeDot = SymbolTable.getSymbol("&type-dot");
        public static SymbolAtom Call = SymbolTable.getSymbol(":call");
        public static SymbolAtom Cast = SymbolTable.getSymbol(":cast");
        /// <summary>
        /// The one-letter lookup strings "s", "x", "y", "z" and "e" are held in fields whose names
        /// start with Symbol.
        /// </summary>
        public static SymbolAtom SymbolS = SymbolTable.getSymbol("s");
        public static SymbolAtom AmpId = SymbolTable.getSymbol("&id");
        public static SymbolAtom LogmRecordsetDefaultRowPosition = SymbolTable.getSymbol("logm-recordset-default-row-position");
        public static SymbolAtom Keys = SymbolTable.getSymbol("keys");
        public static SymbolAtom NullP = SymbolTable.getSymbol("null?");
        public static SymbolAtom Nothing = SymbolTable.getSymbol(":nothing");
        public static SymbolAtom Funcall = SymbolTable.getSymbol(":funcall");
        public static SymbolAtom Query = SymbolTable.getSymbol(":?");
        public static SymbolAtom KeyArrow = SymbolTable.getSymbol("key->");
        public static SymbolAtom FieldsArrow = SymbolTable.getSymbol("fields->");
        public static SymbolAtom GetextdbNullable = SymbolTable.getSymbol("getextdbnullable");
        public static SymbolAtom IsNullableP = SymbolTable.getSymbol("is-nullable?");
        public static SymbolAtom AmpCall = SymbolTable.getSymbol("&call");
        public static SymbolAtom AmpParamList = SymbolTable.getSymbol("&param-list");
        public static SymbolAtom Key = SymbolTable.getSymbol("key");
        public static SymbolAtom FieldsObj = SymbolTable.getSymbol("fields-obj");
        public static SymbolAtom ValInArray = SymbolTable.getSymbol(":valinarray");
        public static SymbolAtom EqEq = SymbolTable.getSymbol(":==");
        public static SymbolAtom IsUsedInAssignmentLeftSideP = SymbolTable.getSymbol("is-used-in-assignment-left-side?");
        /// <summary>
        /// Here the lookup string does not match the field name letter for letter, and the same
        /// holds for DeffIdentation at the end. When tracing where a symbol is used, search by the
        /// quoted string rather than the field name.
        /// </summary>
        public static SymbolAtom LogmWasNotUpgraded = SymbolTable.getSymbol("logm-was-notupgrated");
        public static SymbolAtom LogEwi = SymbolTable.getSymbol("log-ewi");
        public static SymbolAtom TheDot = SymbolTable.getSymbol("the-dot");
        public static SymbolAtom Id = SymbolTable.getSymbol("id");
        /// <summary>
        /// Id and IdKeyword, like TheDot, DotKeyword and AmpDot, use lookup strings that differ
        /// only in prefix ("id" and ":id"; "the-dot", ":dot" and "&amp;dot"), so each string must
        /// stay with its own field.
        /// </summary>
        public static SymbolAtom IdKeyword = SymbolTable.getSymbol(":id");
        public static SymbolAtom ResArrow = SymbolTable.getSymbol("->res");
        public static SymbolAtom DotKeyword = SymbolTable.getSymbol(":dot");
        /// <summary>
        /// Assign looks up ":=", while EqEq above looks up ":==" and AmpAssign below looks up
        /// "&amp;=". Only the string passed to getSymbol decides which atom each field holds.
        /// </summary>
        public static SymbolAtom Assign = SymbolTable.getSymbol(":=");
        public static SymbolAtom LogWasNotUpgraded = SymbolTable.getSymbol("log-was-not-upgraded");
        public static SymbolAtom AmpAssign = SymbolTable.getSymbol("&=");
        public static SymbolAtom SymbolZ = SymbolTable.getSymbol("z");
        public static SymbolAtom AmpDot = SymbolTable.getSymbol("&dot");
        public static SymbolAtom SymbolY = SymbolTable.getSymbol("y");
        public static SymbolAtom Expression = SymbolTable.getSymbol("expression");
        /// <summary>
        /// LogWasNotUpgradedFunc and LogWasNotUpgraded differ only by the "-func" suffix in their
        /// lookup strings.
        /// </summary>
        public static SymbolAtom LogWasNotUpgradedFunc = SymbolTable.getSymbol("log-was-not-upgraded-func");
        public static SymbolAtom SymbolE = SymbolTable.getSymbol("e");
        public static SymbolAtom Constructor = SymbolTable.getSymbol(":constructor");
        public static SymbolAtom AmpType = SymbolTable.getSymbol("&type");
        public static SymbolAtom Epair = SymbolTable.getSymbol("epair");
        public static SymbolAtom Extend = SymbolTable.getSymbol("extend");
        public static SymbolAtom Segment = SymbolTable.getSymbol("segment");
        public static SymbolAtom CallxOperator = SymbolTable.getSymbol("callxoperator");
        public static SymbolAtom OriginalStructure = SymbolTable.getSymbol("original-structure");
        public static SymbolAtom Functor = SymbolTable.getSymbol("functor");
        public static SymbolAtom Rest = SymbolTable.getSymbol("rest");
        public static SymbolAtom MapSegment = SymbolTable.getSymbol("map-segment");
        public static SymbolAtom NewRest = SymbolTable.getSymbol("new-rest");
        public static SymbolAtom SymbolX = SymbolTable.getSymbol("x");
        /// <summary>
        /// These fields are public static and not readonly, so any code can assign a different atom
        /// to one, and every later reader of that field sees the new value.
        /// </summary>
        public static SymbolAtom Eval = SymbolTable.getSymbol("eval");
        public static SymbolAtom Result = SymbolTable.getSymbol("result");
        public static SymbolAtom EvalDepthFirst = SymbolTable.getSymbol("eval-depth-first");
        /// <summary>
        /// DeffIdentation is the last initializer to run. Like the others it reads no earlier
        /// field, so the fields can be reordered without changing their values.
        /// </summary>
        public static SymbolAtom DeffIdentation = SymbolTable.getSymbol("*deff-identation*");
    }
}
