/*
 * Sets up a toolbar rule module for the Kablok runtime by binding a few symbols in a
 * caller-supplied Environment and then applying whatever that environment binds to segment.
 * ToolbarExtension.initialize first calls evaluateForms, which binds *deff-identation* and
 * eval-depth-first and applies segment, and only after that binds :wfc-object and &ruby-object.
 * ToolbarSymbols resolves each symbol name once into a static field, so both methods bind and look
 * up through the same SymbolAtom objects. TypeConstants holds shared string and integer atoms
 * naming toolbar, menu, picture and tool strip types. The Environment passed in is changed in
 * place, and one Globals object is passed to every flowable created.
 */
using Zenletia.VBUpgrade;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.ExtensibilityRules.priroNo_1_t_tsd_HfofsbmFyufotjpot_BdujwfUppmCbstSvmft_TTUppm_mtq
{
/// <summary>
/// Declares no fields of its own; every binding it makes lives in the Environment handed to its
/// methods.
/// </summary>
[System.Serializable()]
public class ToolbarExtension : FileBase
{
/// <summary>
/// Each step forces its result with forceAllSolutions before the next one starts, which fixes the
/// order. Because evaluateForms already applies segment, code run by segment during this call does
/// not yet see the :wfc-object and &amp;ruby-object bindings made below.
/// </summary>
public int initialize( Environment env, Globals globals)
{
// :wfc-object gets a ModeFlowable built with 3, and &ruby-object is defined twice, with
// RubyObjectFlowable 0 and then 1. Each defineVariable result is cast to Sexp so it can be forced.
// Which of the two &ruby-object values the symbol holds afterwards is decided by defineVariable.
evaluateForms(env, globals).forceAllSolutions();
((Sexp)env.defineVariable(ToolbarSymbols.WfcObjectKeyword, (Flowable) new ModeFlowable(3, env, globals))).forceAllSolutions();
((Sexp)env.defineVariable(ToolbarSymbols.RubyObjectKeyword, (Flowable) new RubyObjectFlowable(0 , env, globals))).forceAllSolutions();
((Sexp)env.defineVariable(ToolbarSymbols.RubyObjectKeyword, (Flowable) new RubyObjectFlowable(1 , env, globals))).forceAllSolutions();
// Returns the constant 1 once every step above has finished; the Flowable returned by
// evaluateForms is forced and then dropped.
return 1;
}

/// <summary>
/// Forces Compound.nil many times over. Among those calls it binds *deff-identation* to the shared
/// empty string atom and binds eval-depth-first twice, to ModeFlowable 0 and then 1, the same
/// pattern used for &amp;ruby-object. Its result comes from segment, not from any of the defines.
/// </summary>
public Flowable evaluateForms( Environment env, Globals globals)
{
((Sexp)Compound.nil).forceAllSolutions();
((Sexp)Compound.nil).forceAllSolutions();
((Sexp)Compound.nil).forceAllSolutions();
((Sexp)Compound.nil).forceAllSolutions();
((Sexp)Compound.nil).forceAllSolutions();
((Sexp)Compound.nil).forceAllSolutions();
((Sexp)Compound.nil).forceAllSolutions();
((Sexp)Compound.nil).forceAllSolutions();
((Sexp)Compound.nil).forceAllSolutions();
((Sexp)Compound.nil).forceAllSolutions();
((Sexp)Compound.nil).forceAllSolutions();
((Sexp)Compound.nil).forceAllSolutions();
((Sexp)Compound.nil).forceAllSolutions();
((Sexp)Compound.nil).forceAllSolutions();
((Sexp)Compound.nil).forceAllSolutions();
((Sexp)Compound.nil).forceAllSolutions();
((Sexp)Compound.nil).forceAllSolutions();
((Sexp)Compound.nil).forceAllSolutions();
((Sexp)Compound.nil).forceAllSolutions();
((Sexp)Compound.nil).forceAllSolutions();
((Sexp)Compound.nil).forceAllSolutions();
((Sexp)Compound.nil).forceAllSolutions();
((Sexp)Compound.nil).forceAllSolutions();
((Sexp)Compound.nil).forceAllSolutions();
((Sexp)Compound.nil).forceAllSolutions();
((Sexp)Compound.nil).forceAllSolutions();
((Sexp)Compound.nil).forceAllSolutions();
((Sexp)Compound.nil).forceAllSolutions();
((Sexp)Compound.nil).forceAllSolutions();
((Sexp)Compound.nil).forceAllSolutions();
((Sexp)Compound.nil).forceAllSolutions();
((Sexp)Compound.nil).forceAllSolutions();
((Sexp)Compound.nil).forceAllSolutions();
((Sexp)Compound.nil).forceAllSolutions();
((Sexp)Compound.nil).forceAllSolutions();
((Sexp)Compound.nil).forceAllSolutions();
((Sexp)Compound.nil).forceAllSolutions();
((Sexp)Compound.nil).forceAllSolutions();
((Sexp)Compound.nil).forceAllSolutions();
((Sexp)Compound.nil).forceAllSolutions();
((Sexp)Compound.nil).forceAllSolutions();
((Sexp)Compound.nil).forceAllSolutions();
((Sexp)Compound.nil).forceAllSolutions();
((Sexp)Compound.nil).forceAllSolutions();
((Sexp)Compound.nil).forceAllSolutions();
((Sexp)Compound.nil).forceAllSolutions();
((Sexp)env.defineVariable(ToolbarSymbols.DeffIdentation, (Flowable) TypeConstants.EmptyString)).forceAllSolutions();
((Sexp)Compound.nil).forceAllSolutions();
((Sexp)env.defineVariable(ToolbarSymbols.EvalDepthFirst, (Flowable) new ModeFlowable(0, env, globals))).forceAllSolutions();
((Sexp)env.defineVariable(ToolbarSymbols.EvalDepthFirst, (Flowable) new ModeFlowable(1, env, globals))).forceAllSolutions();
((Sexp)Compound.nil).forceAllSolutions();    ((Sexp)Compound.nil).forceAllSolutions();    ((Sexp)Compound.nil).forceAllSolutions();    ((Sexp)Compound.nil).forceAllSolutions();    ((Sexp)Compound.nil).forceAllSolutions();    ((Sexp)Compound.nil).forceAllSolutions();
// segment is looked up at call time rather than captured, so whichever binding env resolves for it
// at this moment is the one applied. Compound.nil is passed as the argument list and null as the
// second argument.
return env.lookupVariable(ToolbarSymbols.Segment).apply((Compound)Compound.nil, (Flowable)null, globals);
}
}

/// <summary>
/// Each field calls SymbolTable.getSymbol once, during static initialization of the class, and
/// keeps the returned atom for callers to bind and look up with.
/// </summary>
[System.Serializable()]
public class ToolbarSymbols
{
/// <summary>
/// Prefixes such as &amp; and : are part of the names passed to getSymbol and are kept as written.
/// </summary>
public static SymbolAtom VbPropKeyword = SymbolTable.getSymbol("&vb-prop");
public static SymbolAtom PropRest = SymbolTable.getSymbol("prop-rest");
public static SymbolAtom Menu2 = SymbolTable.getSymbol("menu-2");
public static SymbolAtom Tools2 = SymbolTable.getSymbol("tools-2");
public static SymbolAtom ToolProps2 = SymbolTable.getSymbol("tool-props-2");
public static SymbolAtom ToolProps1 = SymbolTable.getSymbol("tool-props-1");
public static SymbolAtom Tools1 = SymbolTable.getSymbol("tools-1");
public static SymbolAtom ToolCollectionName = SymbolTable.getSymbol("tool-collection-name");
public static SymbolAtom ToolCollectionType = SymbolTable.getSymbol("tool-collection-type");
public static SymbolAtom Menu1 = SymbolTable.getSymbol("menu-1");
public static SymbolAtom IsNull = SymbolTable.getSymbol("null?");
public static SymbolAtom CurrentModuleName = SymbolTable.getSymbol("*current-module-name*");
public static SymbolAtom ToolName = SymbolTable.getSymbol("tool-name");
public static SymbolAtom CurrentClassDefinition = SymbolTable.getSymbol("*current-class-definition*");
public static SymbolAtom Put = SymbolTable.getSymbol("put");
public static SymbolAtom TypeSymbol = SymbolTable.getSymbol("type");
public static SymbolAtom UpdatedType = SymbolTable.getSymbol("updated-type");
public static SymbolAtom ToolTypeValue = SymbolTable.getSymbol("tool-type-value");
public static SymbolAtom GetIntLiteralValue = SymbolTable.getSymbol("get-int-literal-value");
public static SymbolAtom NewType = SymbolTable.getSymbol("new-type");
public static SymbolAtom PictureType = SymbolTable.getSymbol("picture-type");
public static SymbolAtom GlobalSymbolTable = SymbolTable.getSymbol("*symbol-table*");
public static SymbolAtom GetCompleteNameSafe = SymbolTable.getSymbol("get-complete-name-safe");
public static SymbolAtom IsEqual = SymbolTable.getSymbol("equal?");
public static SymbolAtom TypeKeyword = SymbolTable.getSymbol("&type");
public static SymbolAtom S2 = SymbolTable.getSymbol("s2");
public static SymbolAtom S1 = SymbolTable.getSymbol("s1");
public static SymbolAtom ToolbarName = SymbolTable.getSymbol("toolbar-name");
public static SymbolAtom ToolbarType = SymbolTable.getSymbol("toolbar-type");
/// <summary>
/// Bound twice in initialize, with RubyObjectFlowable 0 and then 1.
/// </summary>
public static SymbolAtom RubyObjectKeyword = SymbolTable.getSymbol("&ruby-object");
public static SymbolAtom ToolStripDropDownName = SymbolTable.getSymbol("toolstripdropdown-name");
public static SymbolAtom ToolStripDropDownDataBindings = SymbolTable.getSymbol("toolstripdropdown-data-bindings");
public static SymbolAtom ToolStripDropDownRest = SymbolTable.getSymbol("toolstripdropdown-rest");
public static SymbolAtom ToolStripDropDownType = SymbolTable.getSymbol("toolstripdropdown-type");
public static SymbolAtom ConstructorKeyword = SymbolTable.getSymbol(":constructor");
public static SymbolAtom ToolStripDropDownButtonRest = SymbolTable.getSymbol("toolstripdropdownbutton-rest");
public static SymbolAtom ToolStripDropDownButtonProps = SymbolTable.getSymbol("toolstripdropdownbutton-props");
public static SymbolAtom ToolStripDropDownProps = SymbolTable.getSymbol("toolstripdropdown-props");
public static SymbolAtom ToolStripDropDownButtonDataBindings = SymbolTable.getSymbol("toolstripdropdownbutton-data-bindings");
public static SymbolAtom ToolStripDropDownButtonName = SymbolTable.getSymbol("toolstripdropdownbutton-name");
public static SymbolAtom ToolStripDropDownButtonType = SymbolTable.getSymbol("toolstripdropdownbutton-type");
public static SymbolAtom IsActiveX = SymbolTable.getSymbol("is-activex?");
/// <summary>
/// Bound in initialize only after evaluateForms has returned.
/// </summary>
public static SymbolAtom WfcObjectKeyword = SymbolTable.getSymbol(":wfc-object");
/// <summary>
/// Looked up rather than defined in this file; applying its binding produces the value
/// evaluateForms returns.
/// </summary>
public static SymbolAtom Segment = SymbolTable.getSymbol("segment");
public static SymbolAtom CallXOperator = SymbolTable.getSymbol("callxoperator");
public static SymbolAtom OriginalStructure = SymbolTable.getSymbol("original-structure");
public static SymbolAtom Functor = SymbolTable.getSymbol("functor");
public static SymbolAtom Rest = SymbolTable.getSymbol("rest");
public static SymbolAtom MapSegment = SymbolTable.getSymbol("map-segment");
public static SymbolAtom NewRest = SymbolTable.getSymbol("new-rest");
public static SymbolAtom X = SymbolTable.getSymbol("x");
public static SymbolAtom Eval = SymbolTable.getSymbol("eval");
public static SymbolAtom Result = SymbolTable.getSymbol("result");
/// <summary>
/// Bound twice in evaluateForms, with ModeFlowable 0 and then 1.
/// </summary>
public static SymbolAtom EvalDepthFirst = SymbolTable.getSymbol("eval-depth-first");
/// <summary>
/// Bound to TypeConstants.EmptyString in evaluateForms; the name is used as spelled.
/// </summary>
public static SymbolAtom DeffIdentation = SymbolTable.getSymbol("*deff-identation*");
}

/// <summary>
/// Atoms are built once, when the class is first used, and shared through public static fields.
/// </summary>
[System.Serializable()]
public class TypeConstants
{
public static StringAtom TypeProperty = new StringAtom("Type");
/// <summary>
/// ISSToolsCollection appears both with and without its ActiveToolBars prefix, so either form is
/// available for matching.
/// </summary>
public static StringAtom ToolsCollectionFullName = new StringAtom("ActiveToolBars.ISSToolsCollection");
public static StringAtom ToolsCollectionName = new StringAtom("ISSToolsCollection");
/// <summary>
/// The Compound fields ListConstant1 through ListConstant7 are declared null and nothing in this
/// file assigns them, so any reader of them must handle null.
/// </summary>
public static Compound ListConstant1 = null;
public static Compound ListConstant2 = null;
/// <summary>
/// The fakeType_ strings give seven labels: separator, label, text box, combo box, drop down, menu
/// item and button.
/// </summary>
public static StringAtom FakeTypeSeparator = new StringAtom("fakeType_Separator");
/// <summary>
/// Integer atoms for zero through eight are built from long literals, giving one shared instance
/// per value.
/// </summary>
public static IntegerAtom Eight = new IntegerAtom(8L);
public static IntegerAtom Seven = new IntegerAtom(7L);
public static StringAtom FakeTypeLabel = new StringAtom("fakeType_Label");
public static IntegerAtom Six = new IntegerAtom(6L);
public static StringAtom FakeTypeTextBox = new StringAtom("fakeType_TextBox");
public static IntegerAtom Five = new IntegerAtom(5L);
public static StringAtom FakeTypeComboBox = new StringAtom("fakeType_ComboBox");
public static IntegerAtom Four = new IntegerAtom(4L);
public static StringAtom FakeTypeDropDown = new StringAtom("fakeType_DropDown");
public static IntegerAtom Three = new IntegerAtom(3L);
public static IntegerAtom Two = new IntegerAtom(2L);
/// <summary>
/// ISSMenu is kept only in its full ActiveToolBars form, unlike ISSTool and ISSToolsCollection.
/// </summary>
public static StringAtom MenuFullName = new StringAtom("ActiveToolBars.ISSMenu");
public static StringAtom FakeTypeMenuItem = new StringAtom("fakeType_MenuItem");
public static StringAtom FakeTypeButton = new StringAtom("fakeType_Button");
public static IntegerAtom One = new IntegerAtom(1L);
public static IntegerAtom Zero = new IntegerAtom(0L);
public static Compound ListConstant3 = null;
/// <summary>
/// The picture type is kept both as the qualified StdType.Picture and as the bare Picture.
/// </summary>
public static StringAtom StdPictureTypeName = new StringAtom("StdType.Picture");
public static StringAtom PictureName = new StringAtom("Picture");
public static Compound ListConstant4 = null;
public static Compound ListConstant5 = null;
public static Compound ListConstant6 = null;
public static Compound ListConstant7 = null;
/// <summary>
/// The ISSTool pair follows the same full-name and short-name split as the tools collection names.
/// </summary>
public static StringAtom ToolFullName = new StringAtom("ActiveToolBars.ISSTool");
public static StringAtom ToolTypeName = new StringAtom("ISSTool");
/// <summary>
/// The System.Windows.Forms tool strip types are given only by their fully qualified names.
/// </summary>
public static StringAtom ToolStripDropDownTypeName = new StringAtom("System.Windows.Forms.ToolStripDropDown");
public static StringAtom ToolStripMenuItemTypeName = new StringAtom("System.Windows.Forms.ToolStripMenuItem");
public static StringAtom ToolStripDropDownButtonTypeName = new StringAtom("System.Windows.Forms.ToolStripDropDownButton");
/// <summary>
/// Serves as the starting value of *deff-identation*, bound in evaluateForms.
/// </summary>
public static StringAtom EmptyString = new StringAtom("");
}
}
