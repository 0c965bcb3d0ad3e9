/*
 * Implements a closure whose body is chosen by closureid. apply checks the argument list against a
 * fixed shape and builds a frame of bindings from it. It adjoins that frame to the captured
 * environment and runs the matching body. Ids 0, 1 and 2 take exactly one argument and id 3 takes
 * exactly eight; a shape that fails is reported by returning KStream.theEmptyStream, compared by
 * reference. Id 1 also splits its argument into a head and a SegmentAtom holding the rest, and
 * uses flatmap callbacks that come back through call with labels 0 and 1. Its body builds a new
 * id-2 closure, so one closure hands work to another.
 */
using System;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_tubufnfout4_mtq {

/// <summary>
/// Closure atom from the Kablok runtime. The captured environment is passed to the ClosureAtom base
/// and used as env throughout, and closureid is the only state this class adds.
/// </summary>
[Serializable]
public class QueryClosure: Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
{
/// <summary>
/// Selects the body in apply: 0, 1, 2 or 3. Any other value leaves match null, skips every branch,
/// and apply returns null.
/// </summary>
public int closureid = 0;

/// <summary>
/// The globals argument is not kept. Every method that needs it receives globals again as a
/// parameter.
/// </summary>
public QueryClosure (int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env) {
this.closureid = cid;
}

#region Lambda definitions

/// <summary>
/// Matches id 3's argument list. Example: a list of 7 or 9 elements fails the Length check and
/// returns the empty stream. A list of 8 binds its elements in order to the eight symbols below.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildEightArgumentFrame (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{Zenletia.Kablok.Runtime.evaluator.environments.Frame stepframe39698 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
// Exactly eight elements are needed, because the eight car/cdr steps below do not check for nil.
if(exp.Length() == 8)
{stepframe39698 = stepframe39698.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.z112415,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
exp = exp.cdr;
// Each step binds the current car and then moves exp down one cell, so the order of the bindings
// follows the order of the arguments.
stepframe39698 = stepframe39698.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.m12416,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
exp = exp.cdr;
stepframe39698 = stepframe39698.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.z112407,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
exp = exp.cdr;
stepframe39698 = stepframe39698.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.m12408,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
exp = exp.cdr;
stepframe39698 = stepframe39698.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.z112409,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
exp = exp.cdr;
stepframe39698 = stepframe39698.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.m12410,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
exp = exp.cdr;
stepframe39698 = stepframe39698.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.z112411,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
exp = exp.cdr;
stepframe39698 = stepframe39698.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.m12412,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
exp = exp.cdr;
// The frame itself is the result. apply reads it back through getHead() and adjoins it to the
// environment.
return stepframe39698;
}
else
{
// Reference-equal to the value apply tests for, which makes apply fall into its no-match handling.
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}}

/// <summary>
/// Body of id 3, run with the eight-argument frame adjoined. It calls the function bound to z112401
/// once. The argument list has two elements: the first is headFunction applied to headList. The
/// second is z112405's function applied to a six-element list, built by applying m12406's function
/// to each of six of the bound arguments.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyJoin (Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{var joinFunction = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(env.lookupVariable(SymbolNames.z112401)));
var headFunction = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(env.lookupVariable(SymbolNames.m12402)));
Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound headList;
// headList is built on the first call and cached in the static AtomConstants.m12404. Later calls
// and other instances reuse the same one-element list of AtomConstants.z112403.
if((object)AtomConstants.m12404 != null)
{headList = AtomConstants.m12404;
}
else
{
headList = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(AtomConstants.z112403)),((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
AtomConstants.m12404 = headList;
}
// Each crossCons puts one element in front of the list built so far, and the last link is
// Compound.nil. Every inner apply passes null as its exp argument, as the other calls in this
// class do.
return joinFunction.apply(
headFunction.apply(headList,null,globals).crossCons(
((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(env.lookupVariable(SymbolNames.z112405))).apply(
((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(env.lookupVariable(SymbolNames.m12406))).apply(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(env.lookupVariable(SymbolNames.z112407))).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),null,globals).crossCons(
((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(env.lookupVariable(SymbolNames.m12406))).apply(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(env.lookupVariable(SymbolNames.m12408))).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),null,globals).crossCons(
((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(env.lookupVariable(SymbolNames.m12406))).apply(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(env.lookupVariable(SymbolNames.z112409))).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),null,globals).crossCons(
((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(env.lookupVariable(SymbolNames.m12406))).apply(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(env.lookupVariable(SymbolNames.m12410))).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),null,globals).crossCons(
((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(env.lookupVariable(SymbolNames.m12406))).apply(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(env.lookupVariable(SymbolNames.z112411))).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),null,globals).crossCons(
((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(env.lookupVariable(SymbolNames.m12406))).apply(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(env.lookupVariable(SymbolNames.m12412))).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),null,globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))))),null,globals)
.crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))),null,globals);
}

#endregion

#region New matcher definitions

/// <summary>
/// Matcher for id 1. Exactly one argument is accepted: for (a), exp is not nil and exp.cdr is nil,
/// so a is passed on with an empty frame. An empty list, or a list of two or more, returns the
/// empty stream.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSingleElement (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env/*the environment the closure uses to run*/, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
Zenletia.Kablok.Runtime.evaluator.environments.Frame frame39700 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
{
return EvaluateAndFlatten(exp.car,frame39700,env,globals);
}
else
{
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}}

/// <summary>
/// Runs the head/rest split on exp. It then flatmaps every resulting frame through call label 0,
/// which adds one more binding holding exp.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateAndFlatten (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
result = CheckAndProcessExpression(exp,cframe,env,globals);
var solution = result ;
var modifiedcall = this;
var extractController = 0;
// Carries the arguments to call label 0, in this order: the exp given here, env, globals. call
// casts them back by position, so the order must match. exp is this method's own parameter and is
// not affected by the reassignment inside CheckAndProcessExpression.
object[] state_39702 = new object[3];
state_39702[0] = exp;
state_39702[1] = env;
state_39702[2] = globals;
// GenericInternalFunction routes each element of the stream back to this instance's call, with
// label 0 and this state.
return solution.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(modifiedcall,extractController,state_39702));
}

/// <summary>
/// Callback for label 0. It binds m12390 to the whole expression in the frame produced by the
/// split, so the body can reach both the parts and the whole.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFrameValue (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.m12390,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp))));
return cframe;
}

/// <summary>
/// wfeCheckExpression may return a different expression, which replaces exp. A null return rejects
/// the expression and gives the empty stream. A non-null return is cast to Compound, so a non-null
/// value that is not a Compound would throw.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckAndProcessExpression (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env/*the environment the closure uses to run*/, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{//This is the new wfe matcher
if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp)) != null)
{
return BindHeadAndRest((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp, cframe, env, globals);
}
else
{
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}}

/// <summary>
/// Binds z112383 to the first element of the checked expression, then passes the remaining cells
/// on. A nil expression gives the empty stream. Example: (f x y) binds z112383 to f and passes on
/// (x y).
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindHeadAndRest (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
{
cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.z112383,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
exp = exp.cdr;
}
else
{
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
// The rest is passed as both exp and iseg. BindSegment reads only exp.
return BindSegment(exp,exp,cframe,env,globals);
}

/// <summary>
/// Binds m12382 to a SegmentAtom built from the rest and Compound.nil. For (f x y) the segment
/// holds (x y), which is empty when the expression has one element. The frame is returned as the
/// result.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegment (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env/*the environment the closure uses to run*/, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
//Ok, now we have to make the fresh frame.
return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.m12382,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))));
}

#endregion

#region New streampart definitions


/// <summary>
/// Body of id 1. It runs after the head/rest frame is adjoined, so z112383 and m12382 can be looked
/// up. First it defines z112377 as m12378 applied to a fresh id-2 closure and the segment. Then it
/// defines z112371 as m12372 applied to the head and env.optimize(), and applies that result to
/// z112377's value. The order matters because the second definition reads z112377.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunJoinDefinitions (Zenletia.Kablok.Runtime.evaluator.environments.Environment env/*the environment the closure uses to run*/, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(SymbolNames.z112377,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(env.lookupVariable(SymbolNames.m12378))).apply(
((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new QueryClosure(2,env,globals)))
.crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(env.lookupVariable(SymbolNames.m12382))).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))
,null,globals)))).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(SymbolNames.z112371,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(env.lookupVariable(SymbolNames.m12372))).apply(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(env.lookupVariable(SymbolNames.z112383))).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.optimize()))).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))),null,globals).apply(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(env.lookupVariable(SymbolNames.z112377))).crossAppend(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),null,globals)))).forceAllSolutions();
// forceAllSolutions has already been called on both definitions, so this lookup returns the value
// just defined.
return env.lookupVariable(SymbolNames.z112371);
}

/// <summary>
/// Matcher for id 2. For a one-element list (a) it returns a fresh frame binding z112373 to a. Any
/// other length gives the empty stream.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleElement (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env/*the environment the closure uses to run*/, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
Zenletia.Kablok.Runtime.evaluator.environments.Frame frame39706 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
{
frame39706 = frame39706.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.z112373,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
return frame39706;
}
else
{
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}}

/// <summary>
/// Body of id 2. It applies the function bound to m12368 to a one-element list holding the value of
/// z112373.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SelectAllElements (Zenletia.Kablok.Runtime.evaluator.environments.Environment env/*the environment the closure uses to run*/, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(env.lookupVariable(SymbolNames.m12368))).apply(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(env.lookupVariable(SymbolNames.z112373))).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),null,globals);
}


/// <summary>
/// Matcher for id 0. It has the same shape and binding as BindSingleElement.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstElement (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env/*the environment the closure uses to run*/, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
Zenletia.Kablok.Runtime.evaluator.environments.Frame frame39714 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
{
frame39714 = frame39714.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.z112373,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
return frame39714;
}
else
{
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}}

/// <summary>
/// Body of id 0. It defines z112371 from m12372 applied to the argument and env.optimize(), forces
/// all solutions, and returns the value just defined.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunSelectDefinition (Zenletia.Kablok.Runtime.evaluator.environments.Environment env/*the environment the closure uses to run*/, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(SymbolNames.z112371,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(env.lookupVariable(SymbolNames.m12372))).apply(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(env.lookupVariable(SymbolNames.z112373))).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.optimize()))).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))),null,globals)))).forceAllSolutions();
return env.lookupVariable(SymbolNames.z112371);
}

#endregion

#region Call


/// <summary>
/// Entry point for the flatmap callbacks: label 0 comes from EvaluateAndFlatten and label 1 from
/// apply's id-1 branch. Any other label returns null.
/// </summary>
public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
{
Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
switch (label)
{
case(1):
// Label 1 adjoins the head of each solution to the captured env. The result is stored in the
// static InternalFunction.addjoinresult, which other code can see, and is then read back.
Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg.getHead())));
result = RunJoinDefinitions(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult,((Zenletia.Kablok.Runtime.evaluator.Globals)(state[0])));
break;
case(0):
result = BindFrameValue(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0])),((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)),((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])),((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
break;
}
return result;
}
#endregion


/// <summary>
/// First runs the matcher for closureid, then the body in the captured env extended by the match
/// frame. The no-match handling below depends on the exp argument.
/// </summary>
public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
Zenletia.Kablok.Runtime.evaluator.streams.Flowable match = null;
switch(this.closureid)
{
case(2):
match = BindSingleElement(args,env/*the environment the closure uses to run*/,globals);
// Only the first frame, match.getHead(), is used. Any further solutions in the match are not used
// in this branch.
if(match != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
{result = SelectAllElements(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(match.getHead())),globals);
}
break;
case(3):
match = BuildEightArgumentFrame(args,env,globals);
if(match != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
{result = ApplyJoin(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(match.getHead())),globals);
}
break;
case(1):
match = EvaluateSingleElement(args,env,globals);
if(match != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
{
// exp is compared by reference. Any value other than SymbolNames.z112395 runs the body once, on
// the first frame only.
if(exp != SymbolNames.z112395)
{result = RunJoinDefinitions(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(match.getHead())),globals);
}
else
{
var solution = match ;
var modifiedcall = this;
// When exp is z112395, every solution of the match is flatmapped through call label 1, so the body
// runs once for each frame.
var extractController = 1;
object[] state_39708 = new object[1];
state_39708[0] = globals;
result = solution.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(modifiedcall,extractController,state_39708));
}
}
break;
case(0):match = BindFirstElement(args,env,globals);
if(match != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
{result = RunSelectDefinition(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(match.getHead())),globals);
}
break;
}
// No match. The result now depends on exp: z112395 gives the empty stream, and otherwise exp is
// handed back or rejected.
if(match == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
{
if(exp == SymbolNames.z112395)
{
result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
else
{
// A symbol given as exp is returned unchanged as the result of a failed match.
if(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
{
result = exp ;
}
else
{
// Thrown for any other non-symbol exp, including null, because the is test fails on null.
throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
}
}
}
// null is returned only for a closureid outside 0 to 3.
return result;
}

/// <summary>
/// Makes a closure with the same body id over another environment. globals is passed as null, which
/// the constructor does not store.
/// </summary>
public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env/*the environment the closure uses to run*/)
{return(new QueryClosure(this.closureid,env/*the environment the closure uses to run*/,null));}
}}
