/*
 * Runs the continuation steps of a logic-style evaluator, chosen by an integer label. Elsewhere a
 * GenericInternalFunction or GenericPromise is built with this closure, a label and an Object[]
 * state, and call uses the label to pick the step. The state holds values by position, and each
 * case casts them back to the types its target method expects. Most steps receive the current
 * Frame as arg and pass their stream on. Some labels build the next step themselves: flatmap for
 * per-frame follow-ups, interleave for merging alternatives, and FALSE checks for filtering.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_dpouspm_ubcmf_2_mtq
{
public partial class ClosureEvaluator:ClosureAtom
{public int closureid = 0;
/// <summary>
/// Only env is handed to the base ClosureAtom; the cases below read it back as env.
/// </summary>
public ClosureEvaluator(int cid, Environment env, Globals globals):base(env)
{
closureid=cid;
}
/// <summary>
/// The state slots must match the order in which the creating site stored them, or the casts throw
/// InvalidCastException. An unmatched label leaves result null.
/// </summary>
public override Flowable call(int label, Object[] state, Sexp arg)
{
Flowable result = null;

switch(label)
{

 case 47: 
// Every input comes from state and arg is ignored, so this step does not depend on any stream
// element.
result = ExpressionSolutions( (Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]); break;
 case 46: 
// The environment captured for step 45 is this closure's own env, not state[1]. Each frame
// produced by ExpandWithAlternatives is then expanded again by step 45.
result = ExpandWithAlternatives( (Sexp) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]).flatmap(new GenericInternalFunction(this, 45, new Object[]{(Sexp) state[0],env,(Globals) state[2]})); break;
 case 45: 
result = ExpandWithEnvironment( (Sexp) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]); break;
 case 44: 

Flowable result44 = null;

// Negation step. The candidate frame is adjoined to the saved environment before NegateGoal runs.
// An empty result drops the frame. A single-value result that is not the FALSE object keeps the
// frame, and a FALSE one drops it. A longer stream is passed through step 43, which tests each
// value and returns the frame for each non-FALSE value.
result44 = NegateGoal( (((Environment) state[0]).adjoin((Frame) arg)), (Globals) state[1]);
if(result44==KStream.theEmptyStream)
{
result = KStream.theEmptyStream;
}
else
{
if(result44.isSingletonStream())
{
if(result44!=Globals.FALSE)
{
// Returning directly skips the break and hands the unchanged frame back as the result.
return arg;
}
result = KStream.theEmptyStream;
}
else
{
return result44.flatmap(new GenericInternalFunction(this, 43, new Object[]{arg}));
}
}

break;
 case 43: 
// A filter step. Any value other than FALSE passes on the frame captured in state[0]. FALSE
// yields the empty stream, so the candidate is discarded.
if(arg!=Globals.FALSE)
{
result = (Flowable) state[0];
}
else
{
return KStream.theEmptyStream;
}

break;
 case 42: 
result = BindFrameGoal( (Sexp) arg, (Frame) state[0], (Environment) state[1], (Globals) state[2]); break;
 case 41: 

Flowable result41 = null;

// Works the same way as step 44, but runs NegateRestGoal and sends longer results to the filter at
// step 40.
result41 = NegateRestGoal( (((Environment) state[0]).adjoin((Frame) arg)), (Globals) state[1]);
if(result41==KStream.theEmptyStream)
{
result = KStream.theEmptyStream;
}
else
{
if(result41.isSingletonStream())
{
if(result41!=Globals.FALSE)
{
return arg;
}
result = KStream.theEmptyStream;
}
else
{
return result41.flatmap(new GenericInternalFunction(this, 40, new Object[]{arg}));
}
}

break;
 case 40: 
// Same FALSE filter as step 43.
if(arg!=Globals.FALSE)
{
result = (Flowable) state[0];
}
else
{
return KStream.theEmptyStream;
}

break;
 case 39: 
result = BindRestGoal( (Sexp) arg, (Frame) state[0], (Environment) state[1], (Globals) state[2]); break;
 case 38: 
// Same FALSE filter as step 43. Here state[0] is the value passed through.
if(arg!=Globals.FALSE)
{
result = (Flowable) state[0];
}
else
{
return KStream.theEmptyStream;
}

break;
 case 37: 
result = ExpandGoal( (Sexp) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]); break;
 case 36: 
result = EvaluateCompoundGoal( (Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]); break;
 case 35: 
// Labels 35 down to 27 form a chain over nine alternatives. Each step computes one alternative now
// and interleaves it with a GenericPromise for the next label. All four state slots are passed on
// unchanged, so every alternative sees the same expression, frame, environment and globals.
result = TryAlternative1( (Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]).interleave(new GenericPromise(this, 34, new Object[]{(Sexp) state[0],(Frame) state[1],(Environment) state[2],(Globals) state[3]})); break;
 case 34: 
result = TryAlternative2( (Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]).interleave(new GenericPromise(this, 33, new Object[]{(Sexp) state[0],(Frame) state[1],(Environment) state[2],(Globals) state[3]})); break;
 case 33: 
result = TryAlternative3( (Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]).interleave(new GenericPromise(this, 32, new Object[]{(Sexp) state[0],(Frame) state[1],(Environment) state[2],(Globals) state[3]})); break;
 case 32: 
result = TryAlternative4( (Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]).interleave(new GenericPromise(this, 31, new Object[]{(Sexp) state[0],(Frame) state[1],(Environment) state[2],(Globals) state[3]})); break;
 case 31: 
result = TryAlternative5( (Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]).interleave(new GenericPromise(this, 30, new Object[]{(Sexp) state[0],(Frame) state[1],(Environment) state[2],(Globals) state[3]})); break;
 case 30: 
result = TryAlternative6( (Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]).interleave(new GenericPromise(this, 29, new Object[]{(Sexp) state[0],(Frame) state[1],(Environment) state[2],(Globals) state[3]})); break;
 case 29: 
result = TryAlternative7( (Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]).interleave(new GenericPromise(this, 28, new Object[]{(Sexp) state[0],(Frame) state[1],(Environment) state[2],(Globals) state[3]})); break;
 case 28: 
result = TryAlternative8( (Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]).interleave(new GenericPromise(this, 27, new Object[]{(Sexp) state[0],(Frame) state[1],(Environment) state[2],(Globals) state[3]})); break;
 case 27: 
// End of the alternative chain; nothing is interleaved after TryAlternative9.
result = TryAlternative9( (Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]); break;
 case 26: 

// Here arg is a compound whose head is the Frame. The frame is adjoined to this closure's env, and
// the result goes into the static InternalFunction.addjoinresult before being passed on. Steps 25
// and 24 follow the same pattern, so each call overwrites that field.
InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
result = EvaluateThirdGoalInEnvironment( InternalFunction.addjoinresult, (Globals) state[0]);break;
 case 25: 

InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
result = EvaluateSecondGoalInEnvironment( InternalFunction.addjoinresult, (Globals) state[0]);break;
 case 24: 

InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
result = EvaluateGoalInEnvironment( InternalFunction.addjoinresult, (Globals) state[0]);break;
 case 23: 
result = EvaluateArgumentBody( (Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]); break;
 case 22: 
result = EvaluateArgumentHead( (Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]); break;
 case 21: 
result = EvaluateArgumentTail( (Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]); break;
 case 20: 
result = BindExpression( (Sexp) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]); break;
 case 19: 
result = EvaluateArguments( (Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]); break;
 case 18: 
result = CheckSingleTrue2( (Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]); break;
 case 17: 
result = BindHeadExpression( (Sexp) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]); break;
 case 16: 
result = EvaluateCompoundRest( (Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]); break;
 case 15: 
result = EvaluateCompoundNext( (Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]); break;
 case 14: 
result = EvaluateCompoundLast( (Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]); break;
 case 13: 
// Two compounds are carried, in state[0] and state[1]; environment and globals move to slots 2 and
// 3.
result = EvaluatePairedCompounds( (Compound) state[0], (Compound) state[1], (Frame) arg, (Environment) state[2], (Globals) state[3]); break;
 case 12: 
// The frame comes from state[1], so arg is ignored, as in step 6.
result = ExpandBranch( (Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]); break;
 case 11: 
// Same FALSE filter as step 43.
if(arg!=Globals.FALSE)
{
result = (Flowable) state[0];
}
else
{
return KStream.theEmptyStream;
}

break;
 case 10: 
result = EvaluateCompoundFirst( (Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]); break;
 case 9: 
result = EvaluateCompoundSecond( (Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]); break;
 case 8: 
result = EvaluateCompoundThird( (Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]); break;
 case 7: 
// Same slot layout as step 13: two compounds, then environment and globals.
result = EvaluateConjunction( (Compound) state[0], (Compound) state[1], (Frame) arg, (Environment) state[2], (Globals) state[3]); break;
 case 6: 
result = SelectBranch( (Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]); break;
 case 5: 
// Same FALSE filter as step 43.
if(arg!=Globals.FALSE)
{
result = (Flowable) state[0];
}
else
{
return KStream.theEmptyStream;
}

break;
 case 4: 
result = EvaluateAndTail( (Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]); break;
 case 3: 
result = CheckSingleTrue( (Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]); break;
 case 2: 
// Same layout as step 13: two compounds, the frame from arg, then environment and globals.
result = EvaluateBodyLoop( (Compound) state[0], (Compound) state[1], (Frame) arg, (Environment) state[2], (Globals) state[3]); break;
 case 1: 
result = EvaluateCompoundHead( (Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]); break;
 case 0: 
result = EvaluateSexpHead( (Sexp) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]); break;
}
// Cases that return early, the filters and negations, bypass this line.
return result;
}
}
}
