/*
 * Gathers a fixed set of symbol atoms into public static fields, each filled by one call to
 * SymbolTable.getSymbol with a literal name. Code that builds or matches s-expressions can read
 * these fields instead of looking a string up each time. The initializers run once, in the order
 * they are declared, before the class's static members are first used. The constructor does
 * nothing, so instances add nothing to this shared state.
 */
using System;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

namespace Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECEspqEpxo_drarovel
{
  /// <summary>
  /// Serialization covers instance fields only, and every field here is static, so a serialized
  /// instance carries no symbol data. On the receiving side, the atoms come from that side's own
  /// static initialization.
  /// </summary>
  [Serializable()]
  public class SymbolCatalog
  {
    /// <summary>
    /// Creating an instance does not repeat the lookups, because static initializers run once per
    /// application domain; every useful member is reached through the type name.
    /// </summary>
    public SymbolCatalog()
    {
    }
    /// <summary>
    /// The literal passed to getSymbol decides which atom is fetched, not the field name. Prefix
    /// characters such as colons, ampersands, arrows and asterisks are part of that literal and
    /// must be kept exactly, or a different name is looked up.
    /// </summary>
    public static SymbolAtom StringTypeSymbol = SymbolTable.getSymbol("&string"); // &string
    public static SymbolAtom DefineSymbol = SymbolTable.getSymbol(":def"); // :def
    public static SymbolAtom SequenceSymbol = SymbolTable.getSymbol(":seq"); // :seq
    public static SymbolAtom GenerateNewNameSymbol = SymbolTable.getSymbol("generate-new-name"); // generate-new-name
    public static SymbolAtom TmpVariableNameSymbol = SymbolTable.getSymbol("tmp-variable-name"); // tmp-variable-name
    public static SymbolAtom ItemSymbol = SymbolTable.getSymbol("item"); // item
    /// <summary>
    /// Field names reword their literals; here the literal repeats a word that the name holds once.
    /// When searching for a symbol's text, search by the string rather than the field name.
    /// </summary>
    public static SymbolAtom RubySsdbDropdownCorrectionSymbol = SymbolTable.getSymbol("rubyssdbdropdown-dropdown-correction"); // rubyssdbdropdown-dropdown-correction
    public static SymbolAtom RubyCallEventDefaultCorrectionSymbol = SymbolTable.getSymbol("rubycalleventdefault-correction"); // rubycalleventdefault-correction
    public static SymbolAtom DefaultRubyCallEventFunSymbol = SymbolTable.getSymbol("default-rubycalleventfun"); // default-rubycalleventfun
    public static SymbolAtom ApplyEventCallSymbol = SymbolTable.getSymbol(">>apply-event-call"); // >>apply-event-call
    public static SymbolAtom RubyEventCorrectionKeepArgumentsSymbol = SymbolTable.getSymbol("rubyeventcorrection-justchangetodefaultwfcarguments"); // rubyeventcorrection-justchangetodefaultwfcarguments
    public static SymbolAtom DefaultRubyEventMigrationFunSymbol = SymbolTable.getSymbol("default-rubyeventmigrationfun"); // default-rubyeventmigrationfun
    public static SymbolAtom ListSymbol = SymbolTable.getSymbol("list"); // list
    public static SymbolAtom ApplyEventDeclSymbol = SymbolTable.getSymbol(">>apply-event-decl"); // >>apply-event-decl
    public static SymbolAtom KindSymbol = SymbolTable.getSymbol("kind"); // kind
    public static SymbolAtom StandardFunOptionsSymbol = SymbolTable.getSymbol("standard-fun-options"); // standard-fun-options
    public static SymbolAtom CallMarkerSymbol = SymbolTable.getSymbol("&call"); // &call
    /// <summary>
    /// Several one-letter literals, like this one and y, z, e and x, get longer field names; the
    /// name adds no meaning beyond the one-letter string.
    /// </summary>
    public static SymbolAtom FunctionSymbol = SymbolTable.getSymbol("f"); // f
    public static SymbolAtom ParamListMarkerSymbol = SymbolTable.getSymbol("&param-list"); // &param-list
    public static SymbolAtom RowIndexExprSymbol = SymbolTable.getSymbol("row-index-expr"); // row-index-expr
    public static SymbolAtom StandardFieldOptionsSymbol = SymbolTable.getSymbol("standard-field-options"); // standard-field-options
    public static SymbolAtom NopSymbol = SymbolTable.getSymbol(":nop"); // :nop
    public static SymbolAtom ValInArraySymbol = SymbolTable.getSymbol(":valinarray"); // :valinarray
    public static SymbolAtom LongMarkerSymbol = SymbolTable.getSymbol("&long"); // &long
    public static SymbolAtom ForceTypeSymbol = SymbolTable.getSymbol("force-type"); // force-type
    public static SymbolAtom FuncallSymbol = SymbolTable.getSymbol(":funcall"); // :funcall
    /// <summary>
    /// These fields are static and not readonly, so assigning a new atom to one changes it for
    /// every reader from then on.
    /// </summary>
    public static SymbolAtom AssignSymbol = SymbolTable.getSymbol(":="); // :=
    public static SymbolAtom AndAssignMarkerSymbol = SymbolTable.getSymbol("&="); // &=
    public static SymbolAtom ZMarkerSymbol = SymbolTable.getSymbol("z"); // z
    public static SymbolAtom IdSymbol = SymbolTable.getSymbol(":id"); // :id
    public static SymbolAtom ResultArrowSymbol = SymbolTable.getSymbol("->res"); // ->res
    public static SymbolAtom DotSymbol = SymbolTable.getSymbol(":dot"); // :dot
    public static SymbolAtom DotMarkerSymbol = SymbolTable.getSymbol("&dot"); // &dot
    public static SymbolAtom YMarkerSymbol = SymbolTable.getSymbol("y"); // y
    public static SymbolAtom ExpressionSymbol = SymbolTable.getSymbol("expression"); // expression
    public static SymbolAtom LogWasNotUpgradedFuncSymbol = SymbolTable.getSymbol("log-was-not-upgraded-func"); // log-was-not-upgraded-func
    public static SymbolAtom MapColorPropSymbol = SymbolTable.getSymbol("map-color-prop"); // map-color-prop
    public static SymbolAtom EMarkerSymbol = SymbolTable.getSymbol("e"); // e
    public static SymbolAtom ConstructorSymbol = SymbolTable.getSymbol(":constructor"); // :constructor
    public static SymbolAtom TypeMarkerSymbol = SymbolTable.getSymbol("&type"); // &type
    public static SymbolAtom EPairSymbol = SymbolTable.getSymbol("epair"); // epair
    public static SymbolAtom ExtendSymbol = SymbolTable.getSymbol("extend"); // extend
    public static SymbolAtom AddSsdbGridReferencesSymbol = SymbolTable.getSymbol("add-ssdbgrid-references"); // add-ssdbgrid-references
    public static SymbolAtom SegmentSymbol = SymbolTable.getSymbol("segment"); // segment
    public static SymbolAtom CallXOperatorSymbol = SymbolTable.getSymbol("callxoperator"); // callxoperator
    public static SymbolAtom OriginalStructureSymbol = SymbolTable.getSymbol("original-structure"); // original-structure
    public static SymbolAtom FunctorSymbol = SymbolTable.getSymbol("functor"); // functor
    public static SymbolAtom RestSymbol = SymbolTable.getSymbol("rest"); // rest
    public static SymbolAtom MapSegmentSymbol = SymbolTable.getSymbol("map-segment"); // map-segment
    public static SymbolAtom NewRestSymbol = SymbolTable.getSymbol("new-rest"); // new-rest
    public static SymbolAtom XMarkerSymbol = SymbolTable.getSymbol("x"); // x
    public static SymbolAtom EvalSymbol = SymbolTable.getSymbol("eval"); // eval
    public static SymbolAtom ResultSymbol = SymbolTable.getSymbol("result"); // result
    public static SymbolAtom EvalDepthFirstSymbol = SymbolTable.getSymbol("eval-depth-first"); // eval-depth-first
    /// <summary>
    /// This literal keeps its own spelling and surrounding asterisks; editing either would make
    /// getSymbol look up a different name than the one this field now holds.
    /// </summary>
    public static SymbolAtom DeffIdentationSymbol = SymbolTable.getSymbol("*deff-identation*"); // *deff-identation*
  }
}
