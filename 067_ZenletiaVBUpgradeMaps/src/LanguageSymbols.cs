/*
 * Holds, as static fields, the symbol atoms that map code such as MSComctlLib_IPanels_Item uses as
 * names when it binds or looks up values in Kablok environments. Each field gets its atom from
 * SymbolTable.getSymbol with a fixed name string when the type is first initialized, in the order
 * written, rather than at each use. The status bar panel item mapping, for example, binds its
 * argument under ESymbol and reads GenerateCollectionReferenceMappingFunction and SegmentSymbol
 * through these fields.
 */
using System;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
namespace Zenletia.VBUpgrade.Maps{
/// <summary>
/// Every member is static, so serializing an instance writes none of these atoms; each process gets
/// them from its own type initialization.
/// </summary>
[Serializable ]public class LanguageSymbols{
/// <summary>
/// The empty constructor adds nothing; all fields are reached through the type name, so no instance
/// is needed to use them.
/// </summary>
public LanguageSymbols() {
}
/// <summary>
/// The leading '&amp;' is part of the name string, as in MeMarker, VariantMarker and TypeDotMarker,
/// so changing or dropping it changes the string handed to getSymbol.
/// </summary>
public static SymbolAtom IntegerTypeSymbol = SymbolTable.getSymbol("&integer");
/// <summary>
/// Read as a variable by MSComctlLib_IPanels_Item.apply, which calls whatever is bound to it with
/// the segment function's result and then applies the function that comes back to the bound
/// argument.
/// </summary>
public static SymbolAtom GenerateCollectionReferenceMappingFunction = SymbolTable.getSymbol("generate-collection-reference-mapping-function");
public static SymbolAtom StandardSubOptions = SymbolTable.getSymbol("standard-sub-options");
public static SymbolAtom AddInsertDefaultArg = SymbolTable.getSymbol("add-insert-default-arg");
public static SymbolAtom AddInsertDefaultCtrl = SymbolTable.getSymbol("add-insert-default-ctrl");
public static SymbolAtom AddInsertMap = SymbolTable.getSymbol("add-insert-map");
public static SymbolAtom ConvertBasicBoundPropertyToPixel = SymbolTable.getSymbol("convert-basic-bound-property-to-pixel");
public static SymbolAtom ExprSymbol = SymbolTable.getSymbol("expr");
public static SymbolAtom AxisX = SymbolTable.getSymbol("axis-x");
public static SymbolAtom GetScaleMode = SymbolTable.getSymbol("get-scalemode");
public static SymbolAtom CoordPixel = SymbolTable.getSymbol("coord-pixel");
public static SymbolAtom CoordConv = SymbolTable.getSymbol("coord-conv");
public static SymbolAtom MappingPredicate = SymbolTable.getSymbol("mapping?");
public static SymbolAtom GetStatusBarPanelStyle = SymbolTable.getSymbol("get-statusbarpanelstyle");
public static SymbolAtom PanelStyle = SymbolTable.getSymbol("panelstyle");
/// <summary>
/// Keyword-style names keep their leading colon inside the string, so ':nop' and 'nop' are
/// different name strings; the same holds for the operator keywords ':==', ':?' and ':='.
/// </summary>
public static SymbolAtom NopKeyword = SymbolTable.getSymbol(":nop");
public static SymbolAtom LogWasNotUpgraded = SymbolTable.getSymbol("log-was-not-upgraded");
public static SymbolAtom IsDesignModeVariable = SymbolTable.getSymbol("*is-design-mode*");
public static SymbolAtom CurrentModuleNameVariable = SymbolTable.getSymbol("*current-module-name*");
public static SymbolAtom ExpSymbol = SymbolTable.getSymbol("exp");
public static SymbolAtom MeMarker = SymbolTable.getSymbol("&me");
public static SymbolAtom NameSymbol = SymbolTable.getSymbol("name");
public static SymbolAtom StringAppend = SymbolTable.getSymbol("string-append");
public static SymbolAtom GetDefaultPropsToScalar = SymbolTable.getSymbol("get-default-props-to-scalar");
public static SymbolAtom IdSymbol = SymbolTable.getSymbol("id");
public static SymbolAtom BooleanKeyword = SymbolTable.getSymbol(":boolean");
public static SymbolAtom EqualityKeyword = SymbolTable.getSymbol(":==");
public static SymbolAtom ConditionalKeyword = SymbolTable.getSymbol(":?");
public static SymbolAtom SeqKeyword = SymbolTable.getSymbol(":seq");
public static SymbolAtom GetIntLiteralValue = SymbolTable.getSymbol("get-int-literal-value");
public static SymbolAtom LogmErrorBehaviorDifferent = SymbolTable.getSymbol("logm-error-behavior-different");
public static SymbolAtom LogEwi = SymbolTable.getSymbol("log-ewi");
public static SymbolAtom RsSetObjectType = SymbolTable.getSymbol("rs-setobjecttype");
public static SymbolAtom RsSetPmeType = SymbolTable.getSymbol("rs-setpmetype");
public static SymbolAtom GetDesignPropertyValue = SymbolTable.getSymbol("get-design-property-value");
/// <summary>
/// The trailing '?' belongs to the name string, as it does for MappingPredicate.
/// </summary>
public static SymbolAtom NullPredicate = SymbolTable.getSymbol("null?");
public static SymbolAtom ThisKeyword = SymbolTable.getSymbol(":this");
public static SymbolAtom ItemSymbol = SymbolTable.getSymbol("item");
public static SymbolAtom GetStatusBarPanelBevel = SymbolTable.getSymbol("get-statusbarpanelbevel");
public static SymbolAtom VariantMarker = SymbolTable.getSymbol("&variant");
public static SymbolAtom IdMarker = SymbolTable.getSymbol("&id");
public static SymbolAtom TypeDotMarker = SymbolTable.getSymbol("&type-dot");
public static SymbolAtom RubyCallEventMouseUpDownMoveCorrection = SymbolTable.getSymbol("rubycalleventmouseup&down&move-correction");
public static SymbolAtom RubyHandlersCorrectionToIncludeContainedObjects = SymbolTable.getSymbol("rubyhandlerscorrectiontoincludecontainedobjects");
public static SymbolAtom RubyEventMouseUpDownMoveCorrection = SymbolTable.getSymbol("rubyeventmouseup&down&move-correction");
public static SymbolAtom RubyCallEventStatusBarPanelDblClickCorrection = SymbolTable.getSymbol("rubycalleventstatusbarpaneldblclick-correction");
public static SymbolAtom RubyEventStatusBarPanelDblClickCorrection = SymbolTable.getSymbol("rubyeventstatusbarpaneldblclick-correction");
public static SymbolAtom RubyCallEventStatusBarPanelClickCorrection = SymbolTable.getSymbol("rubycalleventstatusbarpanelclick-correction");
public static SymbolAtom RubyEventStatusBarPanelClickCorrection = SymbolTable.getSymbol("rubyeventstatusbarpanelclick-correction");
public static SymbolAtom RubyCallEventDefaultCorrection = SymbolTable.getSymbol("rubycalleventdefault-correction");
public static SymbolAtom DefaultRubyCallEventFun = SymbolTable.getSymbol("default-rubycalleventfun");
/// <summary>
/// The '&gt;&gt;' prefix is kept in the string, as in ApplyEventDeclKeyword; the two names differ
/// only in their last word.
/// </summary>
public static SymbolAtom ApplyEventCallKeyword = SymbolTable.getSymbol(">>apply-event-call");
public static SymbolAtom RubyEventCorrectionJustChangeToDefaultWfcArguments = SymbolTable.getSymbol("rubyeventcorrection-justchangetodefaultwfcarguments");
public static SymbolAtom DefaultRubyEventMigrationFun = SymbolTable.getSymbol("default-rubyeventmigrationfun");
public static SymbolAtom ListSymbol = SymbolTable.getSymbol("list");
public static SymbolAtom ApplyEventDeclKeyword = SymbolTable.getSymbol(">>apply-event-decl");
public static SymbolAtom KindSymbol = SymbolTable.getSymbol("kind");
public static SymbolAtom ForceType = SymbolTable.getSymbol("force-type");
public static SymbolAtom StringMarker = SymbolTable.getSymbol("&string");
public static SymbolAtom BooleanMarker = SymbolTable.getSymbol("&boolean");
public static SymbolAtom StandardFieldOptions = SymbolTable.getSymbol("standard-field-options");
public static SymbolAtom AssignKeyword = SymbolTable.getSymbol(":=");
public static SymbolAtom GetMscomctllibCursor = SymbolTable.getSymbol("get-mscomctllibcursor");
public static SymbolAtom ToResCursor = SymbolTable.getSymbol("to-res-cursor");
/// <summary>
/// AssignMarker ('&amp;=') and AssignKeyword (':=') differ only in their first character, so
/// swapping one field for the other hands a different name to getSymbol.
/// </summary>
public static SymbolAtom AssignMarker = SymbolTable.getSymbol("&=");
public static SymbolAtom ZSymbol = SymbolTable.getSymbol("z");
public static SymbolAtom YSymbol = SymbolTable.getSymbol("y");
public static SymbolAtom IdKeyword = SymbolTable.getSymbol(":id");
public static SymbolAtom ResArrow = SymbolTable.getSymbol("->res");
public static SymbolAtom DotKeyword = SymbolTable.getSymbol(":dot");
public static SymbolAtom FuncallKeyword = SymbolTable.getSymbol(":funcall");
public static SymbolAtom DotMarker = SymbolTable.getSymbol("&dot");
public static SymbolAtom ExpressionSymbol = SymbolTable.getSymbol("expression");
public static SymbolAtom LogWasNotUpgradedFunc = SymbolTable.getSymbol("log-was-not-upgraded-func");
/// <summary>
/// MSComctlLib_IPanels_Item binds its single argument under this atom and reads it back under the
/// same atom, so the binding and the lookup stay in step as long as both go through this field.
/// </summary>
public static SymbolAtom ESymbol = SymbolTable.getSymbol("e");
public static SymbolAtom ConstructorKeyword = SymbolTable.getSymbol(":constructor");
public static SymbolAtom TypeMarker = SymbolTable.getSymbol("&type");
public static SymbolAtom EpairSymbol = SymbolTable.getSymbol("epair");
public static SymbolAtom ExtendSymbol = SymbolTable.getSymbol("extend");
/// <summary>
/// Looked up by MSComctlLib_IPanels_Item and applied to a pattern made of Globals.TRUE followed by
/// CachedPatterns.SegmentPatternSymbol.
/// </summary>
public static SymbolAtom SegmentSymbol = SymbolTable.getSymbol("segment");
public static SymbolAtom CallXOperator = SymbolTable.getSymbol("callxoperator");
public static SymbolAtom OriginalStructure = SymbolTable.getSymbol("original-structure");
public static SymbolAtom FunctorSymbol = SymbolTable.getSymbol("functor");
public static SymbolAtom RestSymbol = SymbolTable.getSymbol("rest");
public static SymbolAtom MapSegment = SymbolTable.getSymbol("map-segment");
public static SymbolAtom NewRest = SymbolTable.getSymbol("new-rest");
public static SymbolAtom XSymbol = SymbolTable.getSymbol("x");
public static SymbolAtom EvalSymbol = SymbolTable.getSymbol("eval");
public static SymbolAtom ResultSymbol = SymbolTable.getSymbol("result");
public static SymbolAtom EvalDepthFirst = SymbolTable.getSymbol("eval-depth-first");
/// <summary>
/// Static initializers run in the order written, so a new initializer that reads another field sees
/// it set only if that field is declared above it; a field declared below would still be null.
/// </summary>
public static SymbolAtom DeffIdentationVariable = SymbolTable.getSymbol("*deff-identation*");
 }}
