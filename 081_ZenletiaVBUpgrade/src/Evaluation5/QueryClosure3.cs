/*
 * Closure bodies for a rule-based migration evaluator. Argument binders check the length of an
 * argument list and turn it into a frame of named bindings, or return the empty stream to signal
 * no match; body methods then read those names from the environment. EvaluateSequence2 takes an
 * object type and its contained objects, resolves the type's complete name, runs a chain of type-
 * and feature-gated steps over a working copy of the objects, and returns that copy.
 * UpdateStateList replaces shape control arrays in the copy with rebuilt entries. ProcessFrames
 * and FinishProcessing rebuild one control array, whose type is formed from a shape kind chosen as
 * rectangle or oval.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;
using System;
using MigrationSymbols = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_efdmbsbujpot_mtq.MigrationSymbols;



namespace Zenletia.VBUpgrade.Evaluation5
{
 public partial class QueryClosure3:
Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom{
        /// <summary>
        /// Binds ObjectName, ObjectType and Value, in that order, to the three elements of exp.
        /// Example: (a b c) yields ObjectName=a, ObjectType=b, Value=c. Any other length returns
        /// the empty stream, which signals no match.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable
        BindThreeArguments
        (
Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
Zenletia.Kablok.Runtime.evaluator.Globals globals
)
{
  Zenletia.Kablok.Runtime.evaluator.environments.Frame frame;
  frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
  // Checking the length first keeps the car/cdr walk below from running past the end of the list.
  if(exp.Length() == 3){
frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.ObjectName, exp.car));
exp = exp.cdr;
frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.ObjectType, exp.car));
exp = exp.cdr;
frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.Value, exp.car));
exp = exp.cdr;
return frame;
};
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable
        ApplyConditionalUpdate
        (
Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
Zenletia.Kablok.Runtime.evaluator.Globals globals
)
{
  // When ObjectType is not the VB form type, the Epair of ObjectName and Value is placed after the
  // existing CurrentFormHelpContextIds. For the form itself, the pair uses MeName instead of
  // ObjectName and goes first. Both branches rebuild the list through Segment and store it back
  // with setVariable.
  return env
.lookupVariable(MigrationSymbols.IsEqual).apply(env.lookupVariable(MigrationSymbols.ObjectType).crossCons(SExpressionAtoms.VbFormName.crossCons(Compound.nil)), null, globals).getHead() == Globals.FALSE?
  env.setVariable(MigrationSymbols.CurrentFormHelpContextIds, env.lookupVariable(MigrationSymbols.Segment).apply(env.lookupVariable(MigrationSymbols.CurrentFormHelpContextIds).crossAppend(env.lookupVariable(MigrationSymbols.Epair).apply(env.lookupVariable(MigrationSymbols.ObjectName).crossCons(env.lookupVariable(MigrationSymbols.Value).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals))
:env.setVariable(MigrationSymbols.CurrentFormHelpContextIds, env.lookupVariable(MigrationSymbols.Segment).apply(env.lookupVariable(MigrationSymbols.Epair).apply(SExpressionAtoms.MeName.crossCons(env.lookupVariable(MigrationSymbols.Value).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(MigrationSymbols.CurrentFormHelpContextIds).crossAppend(Compound.nil)), null, globals));
}
        /// <summary>
        /// Same scheme as BindThreeArguments with four names: ObjectType, Name, Objects and
        /// Properties. Lengths other than four return the empty stream. The names EvaluateSequence2
        /// reads include ObjectType and Objects.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable
        BindFourArguments
        (
Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
Zenletia.Kablok.Runtime.evaluator.Globals globals
)
{
  Zenletia.Kablok.Runtime.evaluator.environments.Frame frame;
  frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
  if(exp.Length() == 4){
frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.ObjectType, exp.car));
exp = exp.cdr;
frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.Name, exp.car));
exp = exp.cdr;
frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.Objects, exp.car));
exp = exp.cdr;
frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.Properties, exp.car));
exp = exp.cdr;
return frame;
};
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
        /// <summary>
        /// Order matters here. ObjExports and ObjectTypeCompleteName must exist before the steps
        /// that read them. Each closure definition comes before the step that needs it.
        /// UpdateStateList runs last, so it sees ObjExports after every other step.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable
        EvaluateSequence2
        (
Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
Zenletia.Kablok.Runtime.evaluator.Globals globals
)
{
  // ObjExports starts as the contained objects and is the working list the later steps may change.
  // It is also the method's result, so it has to be defined before any step runs.
  env
.defineVariable(MigrationSymbols.ObjExports, env.lookupVariable(MigrationSymbols.Objects)).forceAllSolutions()
;
  // The complete type name is computed once because every type test below compares against it.
  // Each step that follows has the form test ? action : TRUE on a FALSE check: when the test's
  // head is FALSE the step yields TRUE and does nothing, otherwise the action runs. Steps with two
  // tests nest them as a short-circuit and, so the second test runs only when the first is not
  // FALSE. forceAllSolutions makes every step run immediately and in order.
  env
.defineVariable(MigrationSymbols.ObjectTypeCompleteName, Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(MigrationSymbols.GetCompleteName, env.lookupVariable(MigrationSymbols.SymbolTable)).apply(env.lookupVariable(MigrationSymbols.ObjectType).crossCons(Compound.nil), null, globals)).forceAllSolutions()
;
  (env
.lookupVariable(MigrationSymbols.ContainedObjectsIncludeAThreedSsribbon).apply(env.lookupVariable(MigrationSymbols.Objects).crossCons(Compound.nil), null, globals).getHead() == Globals.FALSE?
  Globals.TRUE
:ProcessThreedRibbon(env,
 globals)).forceAllSolutions()
;
  (env
.lookupVariable(MigrationSymbols.IsEqual).apply(env.lookupVariable(MigrationSymbols.ObjectTypeCompleteName).crossCons(SExpressionAtoms.ActiveTabsTypeName.crossCons(Compound.nil)), null, globals).getHead() == Globals.FALSE?
  Globals.TRUE
:ProcessActiveTabs(env,
 globals)).forceAllSolutions()
;
  ((env
.lookupVariable(MigrationSymbols.IsEqual).apply(env.lookupVariable(MigrationSymbols.ObjectTypeCompleteName).crossCons(SExpressionAtoms.MsComctlStatusBarName.crossCons(Compound.nil)), null, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 22, env, globals)).getHead() == Globals.FALSE?
  Globals.FALSE
:Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(MigrationSymbols.IsFeatureOn, env.lookupVariable(MigrationSymbols.SwitchableFeatureManager)).apply(env.lookupVariable(MigrationSymbols.SwFeatureMscomctllib).crossCons(Compound.nil), null, globals)).getHead() == Globals.FALSE?
  Globals.TRUE
:ProcessStatusBar(env,
 globals)).forceAllSolutions()
;
  ((env
.lookupVariable(MigrationSymbols.IsEqual).apply(env.lookupVariable(MigrationSymbols.ObjectTypeCompleteName).crossCons(SExpressionAtoms.MsComctlToolBarName.crossCons(Compound.nil)), null, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 46, env, globals)).getHead() == Globals.FALSE?
  Globals.FALSE
:Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(MigrationSymbols.IsFeatureOn, env.lookupVariable(MigrationSymbols.SwitchableFeatureManager)).apply(env.lookupVariable(MigrationSymbols.SwFeatureMscomctllib).crossCons(Compound.nil), null, globals)).getHead() == Globals.FALSE?
  Globals.TRUE
:ProcessToolBar(env,
 globals)).forceAllSolutions()
;
  new ClauseMatcher(env, globals).forceAllSolutions()
;
  // CheckForMenuItem is bound to two closures, 11 and 12. Both bindings must come before the form
  // step below, which applies CheckForMenuItem to Objects.
  env
.defineVariable(MigrationSymbols.CheckForMenuItem, new QueryClosure3(11, env, globals)).forceAllSolutions()
;
  env
.defineVariable(MigrationSymbols.CheckForMenuItem, new QueryClosure3(12, env, globals)).forceAllSolutions()
;
  ((env
.lookupVariable(MigrationSymbols.IsEqual).apply(env.lookupVariable(MigrationSymbols.ObjectTypeCompleteName).crossCons(SExpressionAtoms.VbFormName.crossCons(Compound.nil)), null, globals).getHead() == Globals.FALSE?
  Globals.FALSE
:env
.lookupVariable(MigrationSymbols.CheckForMenuItem).apply(env.lookupVariable(MigrationSymbols.Objects).crossCons(Compound.nil), null, globals)).getHead() == Globals.FALSE?
  Globals.TRUE
:RunQuery(env,
 globals)).forceAllSolutions()
;
  (env
.lookupVariable(MigrationSymbols.IsEqual).apply(env.lookupVariable(MigrationSymbols.ObjectTypeCompleteName).crossCons(SExpressionAtoms.VirtualMainMenuName.crossCons(Compound.nil)), null, globals).getHead() == Globals.FALSE?
  Globals.TRUE
:ProcessVirtualMainMenu(env,
 globals)).forceAllSolutions()
;
  ((env
.lookupVariable(MigrationSymbols.IsEqual).apply(env.lookupVariable(MigrationSymbols.ObjectTypeCompleteName).crossCons(SExpressionAtoms.VirtualFrameName.crossCons(Compound.nil)), null, globals).getHead() == Globals.FALSE?
  Globals.FALSE
:env
.lookupVariable(MigrationSymbols.CheckForShapeItem).apply(env.lookupVariable(MigrationSymbols.Objects).crossCons(Compound.nil), null, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 65, env, globals))).getHead() == Globals.FALSE?
  Globals.TRUE
:ExecuteDelayedBody(env,
 globals)).forceAllSolutions()
;
  (env
.lookupVariable(MigrationSymbols.IsEqual).apply(env.lookupVariable(MigrationSymbols.ObjectTypeCompleteName).crossCons(SExpressionAtoms.VirtualControlArrayName.crossCons(Compound.nil)), null, globals).getHead() == Globals.FALSE?
  Globals.TRUE
:EvaluateCondition(env,
 globals)).forceAllSolutions()
;
  // GetShiftForTabControl is defined just before the SSTab step, so it is in scope when that step
  // runs.
  env
.defineVariable(MigrationSymbols.GetShiftForTabControl, new QueryClosure3(19, env, globals)).forceAllSolutions()
;
  (env
.lookupVariable(MigrationSymbols.IsEqual).apply(env.lookupVariable(MigrationSymbols.ObjectTypeCompleteName).crossCons(SExpressionAtoms.TabDlgSstabName.crossCons(Compound.nil)), null, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 102, env, globals)).getHead() == Globals.FALSE?
  Globals.TRUE
:InitializeBindings(env,
 globals)).forceAllSolutions()
;
  (env
.lookupVariable(MigrationSymbols.IsAShapeControlArrayPresent).apply(env.lookupVariable(MigrationSymbols.ObjExports).crossCons(Compound.nil), null, globals).getHead() == Globals.FALSE?
  Globals.TRUE
:UpdateStateList(env,
 globals)).forceAllSolutions()
;
// Returns ObjExports as the steps left it. This includes the shape control array rewrite when
// IsAShapeControlArrayPresent held.
return env.lookupVariable(MigrationSymbols.ObjExports);
}
        /// <summary>
        /// Worked case: ObjExports (a s b), where closure 22 maps the list to (nil s nil).
        /// Filtering gives (s), closure 23 gives (s2), and ObjExports ends as (a b s2).
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable
        UpdateStateList
        (
Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
Zenletia.Kablok.Runtime.evaluator.Globals globals
)
{
  // Starts ShapeControlArrays as an empty segment so the name exists in this env before
  // setVariable assigns it.
  env
.defineVariable(MigrationSymbols.ShapeControlArrays, env.lookupVariable(MigrationSymbols.Segment).apply(Compound.nil, null, globals)).forceAllSolutions()
;
  // Maps closure 22 over every exported object. The next step subtracts any nil entries from the
  // mapped result.
  env
.setVariable(MigrationSymbols.ShapeControlArrays, env.lookupVariable(MigrationSymbols.MapSegment).apply(new QueryClosure3(22, env, globals).crossCons(env.lookupVariable(MigrationSymbols.ObjExports).crossCons(Compound.nil)), null, globals)).forceAllSolutions()
;
  // Built on first use and kept in a static field. Compound(nil, nil) is a one-element list
  // holding nil, so Segment of it is the segment that gets subtracted below.
  if(SExpressionAtoms.CachedCompound51 == null){
    SExpressionAtoms.CachedCompound51 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Compound.nil, Compound.nil);
  }
  // SegmentMinus removes the nil entries, leaving only the items kept from the mapping.
  env
.setVariable(MigrationSymbols.ShapeControlArrays, env.lookupVariable(MigrationSymbols.SegmentMinus).apply(env.lookupVariable(MigrationSymbols.ShapeControlArrays).crossCons(env.lookupVariable(MigrationSymbols.Segment).apply(SExpressionAtoms.CachedCompound51, null, globals).crossCons(Compound.nil)), null, globals)).forceAllSolutions()
;
  // Defined empty first, like ShapeControlArrays, so setVariable has a binding to update.
  env
.defineVariable(MigrationSymbols.NewShapeControlArrays, env.lookupVariable(MigrationSymbols.Segment).apply(Compound.nil, null, globals)).forceAllSolutions()
;
  // Closure 23 is mapped over the filtered arrays to produce their replacements, one result per
  // entry.
  env
.setVariable(MigrationSymbols.NewShapeControlArrays, env.lookupVariable(MigrationSymbols.MapSegment).apply(new QueryClosure3(23, env, globals).crossCons(env.lookupVariable(MigrationSymbols.ShapeControlArrays).crossCons(Compound.nil)), null, globals)).forceAllSolutions()
;
  // The originals are removed from ObjExports before the replacements are appended. The rewritten
  // arrays therefore end up after all other objects rather than in their old positions.
  env
.setVariable(MigrationSymbols.ObjExports, env.lookupVariable(MigrationSymbols.SegmentMinus).apply(env.lookupVariable(MigrationSymbols.ObjExports).crossCons(env.lookupVariable(MigrationSymbols.ShapeControlArrays).crossCons(Compound.nil)), null, globals)).forceAllSolutions()
;
// crossAppend splices the new arrays after the remaining exports, and Segment wraps the combined
// list as the new ObjExports.
return env
.setVariable(MigrationSymbols.ObjExports, env.lookupVariable(MigrationSymbols.Segment).apply(env.lookupVariable(MigrationSymbols.ObjExports).crossAppend(env.lookupVariable(MigrationSymbols.NewShapeControlArrays).crossAppend(Compound.nil)), null, globals));
}
        /// <summary>
        /// Accepts exactly one argument. The test rejects nil and any list with a second element,
        /// then binds SpecificControlArray to the sole element. Example: (x) binds x, while () and
        /// (x y) return the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable
        BindSingleArgument3
        (
Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
Zenletia.Kablok.Runtime.evaluator.Globals globals
)
{
  Zenletia.Kablok.Runtime.evaluator.environments.Frame frame;
  frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
  if(!(exp == Compound.nil? true:exp.cdr != Compound.nil)){
frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.SpecificControlArray, exp.car));
return frame;
};
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable
        BeginProcessing
        (
Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
Zenletia.Kablok.Runtime.evaluator.Globals globals
)
{
        // Only delegates; the work is done in ProcessFrames.
        return this.ProcessFrames(env,
 globals);
}
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable
        ProcessFrames
        (
Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
Zenletia.Kablok.Runtime.evaluator.Globals globals
)
{
  Zenletia.Kablok.Runtime.parser.sexpressions.Sexp head;
  Zenletia.Kablok.Runtime.evaluator.streams.Flowable result;
  Zenletia.Kablok.Runtime.evaluator.environments.Frame frame;
  // Matching starts from the first element of SpecificControlArray and an empty frame.
  head = env.lookupVariable(MigrationSymbols.SpecificControlArray).getHead();
  frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                    // A result other than the empty stream means a match. Only its first frame is
                    // adjoined, so FinishProcessing sees the names that frame binds.
                    if((result = EvaluateConjunction(head, frame, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream){
env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead());
return FinishProcessing(env,
 globals);
};
// On no match, an empty frame is adjoined and the control array is returned unchanged.
result = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                    env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead());
return env.lookupVariable(MigrationSymbols.SpecificControlArray);
}
        /// <summary>
        /// Reached only from ProcessFrames after a match frame was adjoined. Names read here, such
        /// as ControlArrayName and ControlArrayInfoRest, resolve in an environment that includes
        /// that frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable
        FinishProcessing
        (
Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
Zenletia.Kablok.Runtime.evaluator.Globals globals
)
{
// Defaults the result to the input array; the setVariable below overwrites it with the rebuilt
// one.
env
.defineVariable(MigrationSymbols.NewSpecificControlArray, env.lookupVariable(MigrationSymbols.SpecificControlArray)).forceAllSolutions()
;
// The shape kind is Rectangle when the rectangle consistency check on ControlArrayName over
// ObjExports succeeds, and Oval otherwise. The next step runs EvaluateNotQuery only when looking
// up ShapeType in LibraryTypes through GetHashMultPair gives null.
env
.defineVariable(MigrationSymbols.ShapeType, env
.lookupVariable(MigrationSymbols.CheckForConsistencyInElementsOfTheControlArrayRectangle).apply(env.lookupVariable(MigrationSymbols.ControlArrayName).crossCons(env.lookupVariable(MigrationSymbols.ObjExports).crossCons(Compound.nil)), null, globals).getHead() == Globals.FALSE?
  (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)SExpressionAtoms.OvalShapeName
:SExpressionAtoms.RectangleShapeName).forceAllSolutions()
;
  (env
.lookupVariable(MigrationSymbols.IsNull).apply(env.lookupVariable(MigrationSymbols.GetHashMultPair).apply(env.lookupVariable(MigrationSymbols.ShapeType).crossCons(env.lookupVariable(MigrationSymbols.LibraryTypes).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals).getHead() == Globals.FALSE?
  Globals.TRUE
:EvaluateNotQuery(env,
 globals)).forceAllSolutions()
;
  // One-element list holding VirtualName, built once and cached in a static field.
  if(SExpressionAtoms.CachedCompound18 == null){
    SExpressionAtoms.CachedCompound18 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(SExpressionAtoms.VirtualName, Compound.nil);
  }
// Builds the replacement. The type joins VirtualName and the shape kind with TypeDotKeyword and
// adds ControlArraySuffix through TypeAmpersand. The object then takes ControlArrayName followed
// by the ControlArrayInfoRest entries, spliced in through crossAppend.
env
.setVariable(MigrationSymbols.NewSpecificControlArray, env
.lookupVariable(MigrationSymbols.RubyObjectAmpersand).apply(env
.lookupVariable(MigrationSymbols.TypeAmpersand).apply(SExpressionAtoms.ControlArraySuffix.crossCons(env
.lookupVariable(MigrationSymbols.TypeDotKeyword).apply(env
.lookupVariable(MigrationSymbols.IdAmpersand).apply(SExpressionAtoms.CachedCompound18, null, globals).crossCons(env
.lookupVariable(MigrationSymbols.IdAmpersand).apply(env.lookupVariable(MigrationSymbols.ShapeType).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(MigrationSymbols.ControlArrayName).crossCons(env.lookupVariable(MigrationSymbols.ControlArrayInfoRest).crossAppend(Compound.nil))), null, globals)).forceAllSolutions()
;
return env
.lookupVariable(MigrationSymbols.NewSpecificControlArray);
}
    }
}
