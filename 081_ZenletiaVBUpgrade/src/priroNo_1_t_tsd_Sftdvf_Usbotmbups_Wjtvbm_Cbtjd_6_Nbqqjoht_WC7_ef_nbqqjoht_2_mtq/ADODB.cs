/*
 * Holds two sets of shared constants for the ADODB mapping code. ClosureSymbols fetches named
 * symbols from the Kablok runtime's SymbolTable, and CachedLists builds StringAtom keys for
 * connection and command properties plus one Compound slot per property. All of these are public
 * static fields with initializers, so each is set once, in textual order, when its class is
 * initialized, and no method call is needed to prepare them. The Compound slots start as null, so
 * code that reads them must cope with null until something assigns them. Neither class holds
 * instance state.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_ef_nbqqjoht_2_mtq {

[System.Serializable]
public partial class ClosureSymbols {
/// <summary>
/// The constructor does nothing. Every member below is static, so an instance adds no data, and the
/// Serializable attribute has no instance fields to write out.
/// </summary>
public ClosureSymbols() {
}
/// <summary>
/// Each symbol is looked up by its exact text through SymbolTable.getSymbol when ClosureSymbols is
/// first initialized, so changing a string here changes which symbol the field refers to. The
/// fields are not readonly, so any code with access can replace them.
/// </summary>
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsDesignModeSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*is-design-mode*");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NopSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":nop");
/// <summary>
/// AssignSymbol and AmpersandAssignSymbol are a pair whose texts differ only in the leading
/// character, ":=" against "&amp;=". DotSymbol and AmpersandDotSymbol below follow the same
/// colon-versus-ampersand pattern with ":dot" and "&amp;dot".
/// </summary>
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AssignSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":=");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpersandAssignSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&=");
/// <summary>
/// The single-letter symbols z, y and x are plain lowercase names, unlike the colon-prefixed
/// entries such as ":nop" and ":id".
/// </summary>
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ZSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IdSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":id");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ToResultSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("->res");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DotSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":dot");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpersandDotSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&dot");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom YSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("y");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExpressionSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("expression");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ListStarSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("list*");
/// <summary>
/// Names wrapped in asterisks, here "*maps-table*" and elsewhere "*is-design-mode*" and
/// "*deff-identation*", keep the asterisks as part of the looked-up text.
/// </summary>
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MapsTableSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*maps-table*");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IncludeValuesInTableSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("include-values-in-table");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SegmentSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallXOperatorSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("callxoperator");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OriginalStructureSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("original-structure");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FunctorSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("functor");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RestSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rest");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MapSegmentSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("map-segment");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewRestSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-rest");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom XSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("x");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EvalSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ResultSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("result");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EvalDepthFirstSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval-depth-first");
/// <summary>
/// The text "*deff-identation*" is spelled exactly as it is looked up. Changing its spelling here
/// alone would make the field resolve to a different symbol.
/// </summary>
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DeffIdentationSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*deff-identation*");
}

[System.Serializable]
public partial class CachedLists {
/// <summary>
/// Like ClosureSymbols, this constructor is empty, and instances carry no state of their own.
/// </summary>
public CachedLists() {
}
/// <summary>
/// The five keys from here through ConnectionConnDispIdKey put the "ADODB.Connection." prefix in
/// front of a connection property name. Each of the same five names appears again further down,
/// once bare and once under a "~virtual._vDEConnection." prefix.
/// </summary>
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ConnectionIsSqlKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ADODB.Connection.IsSQL");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ConnectionSeparatorCharKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ADODB.Connection.SeparatorChar");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ConnectionQuoteCharKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ADODB.Connection.QuoteChar");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ConnectionExpandedKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ADODB.Connection.Expanded");
/// <summary>
/// The suffix is "ConnDispID" with a capital D, matching ConnDispIdProperty and
/// VirtualConnectionConnDispId, while the command counterpart CommDispId ends in a lowercase d.
/// Keep each spelling as it is wherever these strings are compared.
/// </summary>
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ConnectionConnDispIdKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ADODB.Connection.ConnDispID");
/// <summary>
/// From here the command properties come in pairs: a bare property name followed by the same name
/// under the "~virtual._vDECommand." prefix. For example, "GrandTotal" pairs with
/// "~virtual._vDECommand.GrandTotal".
/// </summary>
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CommandCursorLocationProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CommandCursorLocation");
/// <summary>
/// Every StringAtom field is a separate object built with new during type initialization, not
/// obtained through SymbolTable.getSymbol as the symbols in ClosureSymbols are.
/// </summary>
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VirtualCommandCursorLocation = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("~virtual._vDECommand.CommandCursorLocation");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VirtualCommandGrandTotalExpanded = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("~virtual._vDECommand.GrandTotalExpanded");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GrandTotalProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GrandTotal");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VirtualCommandGrandTotal = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("~virtual._vDECommand.GrandTotal");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AggregateCountProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AggregateCount");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VirtualCommandAggregateCount = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("~virtual._vDECommand.AggregateCount");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RelationCountProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RelationCount");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VirtualCommandRelationCount = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("~virtual._vDECommand.RelationCount");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ParamCountProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ParamCount");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VirtualCommandParamCount = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("~virtual._vDECommand.ParamCount");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NumGroupsProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NumGroups");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VirtualCommandNumGroups = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("~virtual._vDECommand.NumGroups");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NumFieldsProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NumFields");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VirtualCommandNumFields = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("~virtual._vDECommand.NumFields");
/// <summary>
/// VirtualCommandExpanded has no command-specific bare name. The bare "Expanded" is
/// ExpandedProperty in the connection group, which also pairs with VirtualConnectionExpanded.
/// </summary>
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VirtualCommandExpanded = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("~virtual._vDECommand.Expanded");
/// <summary>
/// The bare name starts with a lowercase letter, "dbObjectType", unlike the other property names,
/// and the virtual form keeps that casing.
/// </summary>
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbObjectTypeProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("dbObjectType");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VirtualCommandDbObjectType = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("~virtual._vDECommand.dbObjectType");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ActiveConnectionNameProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ActiveConnectionName");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VirtualCommandActiveConnectionName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("~virtual._vDECommand.ActiveConnectionName");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RsDispIdProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RsDispId");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VirtualCommandRsDispId = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("~virtual._vDECommand.RsDispId");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CommDispIdProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CommDispId");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VirtualCommandCommDispId = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("~virtual._vDECommand.CommDispId");
/// <summary>
/// The connection group starts here and uses the same pairing, a bare name followed by its
/// "~virtual._vDEConnection." form. It covers IsSQL, SeparatorChar, QuoteChar, Expanded and
/// ConnDispID.
/// </summary>
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IsSqlProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("IsSQL");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VirtualConnectionIsSql = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("~virtual._vDEConnection.IsSQL");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SeparatorCharProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SeparatorChar");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VirtualConnectionSeparatorChar = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("~virtual._vDEConnection.SeparatorChar");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom QuoteCharProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("QuoteChar");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VirtualConnectionQuoteChar = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("~virtual._vDEConnection.QuoteChar");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ExpandedProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Expanded");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VirtualConnectionExpanded = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("~virtual._vDEConnection.Expanded");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ConnDispIdProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ConnDispID");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VirtualConnectionConnDispId = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("~virtual._vDEConnection.ConnDispID");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EmptyString = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("");
/// <summary>
/// Sixteen Compound fields follow, one for each bare property name above. The first eleven are the
/// command properties from CommandCursorLocation to CommDispId, and the last five are the
/// connection properties from IsSQL to ConnDispID. Each begins as null, so a reader has to test for
/// null before use.
/// </summary>
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CommandCursorLocationList = null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GrandTotalList = null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AggregateCountList = null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound RelationCountList = null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ParamCountList = null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound NumGroupsList = null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound NumFieldsList = null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound DbObjectTypeList = null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ActiveConnectionNameList = null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound RsDispIdList = null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CommDispIdList = null;
/// <summary>
/// IsSqlList opens the connection part of the Compound slots, in the same order as the connection
/// StringAtoms earlier in the class.
/// </summary>
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound IsSqlList = null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound SeparatorCharList = null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound QuoteCharList = null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ExpandedList = null;
/// <summary>
/// ConnDispIdList is the last slot. A new property that follows the same pattern needs its bare and
/// virtual StringAtoms plus a matching Compound field here.
/// </summary>
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ConnDispIdList = null;
}
}
