/*
 * Tests one argument expression against two shapes and, for the first that fits, builds a result
 * by applying functions looked up in the environment to the parts it bound. apply binds the
 * incoming arguments with mmpat, and EvaluateRules first tries the form headed by m4288, then the
 * two-argument form headed by z14279, and returns Compound.nil when neither fits. Each matcher
 * returns either a Frame of bindings or KStream.theEmptyStream. Multi-step matches chain through
 * flatmap callbacks that re-enter call with labels 1 and 0. On success the frame is adjoined to
 * the environment, and the stream bound to m4406 is flat-mapped through the labelled cases in
 * ifmethod.
 */
using System;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.Maps
{
	/// <summary>
	/// A closure whose apply runs a fixed set of match rules over its argument, relying on the
	/// environment captured at construction for the initial pattern match.
	/// </summary>
	[Serializable]
	public class ASPTypeLibrary_Request_ClientCertificate_Item : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// The captured environment is kept by the base class and read back as this.env in apply.
		/// </summary>
		public ASPTypeLibrary_Request_ClientCertificate_Item ( Zenletia.Kablok.Runtime.evaluator.environments.Environment env ) : base ( env ) { }
		/// <summary>
		/// mmpat matches args against the pattern variable z14265 in the captured environment, and
		/// EvaluateRules reads its bindings from the environment that call returns.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args , Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp , Zenletia.Kablok.Runtime.evaluator.Globals globals )
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env = null;
			env = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat (xxxx.z14265, args, this.env); 
			return EvaluateRules(env, globals);
		}
		
/// <summary>
/// Tries the m4288 rule first and the z14279 pair rule second, so an expression that fits both only
/// ever takes the first branch.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateRules(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
// Only the head of the value bound to z14265 is examined; any later elements of that value are
// ignored.
Zenletia.Kablok.Runtime.parser.sexpressions.Sexp dataum = env.lookupVariable(xxxx.z14265).getHead();
Zenletia.Kablok.Runtime.evaluator.streams.Flowable F = null;

// Both attempts start from the same empty PairFrame.nil, so no partial bindings from a failed
// first attempt carry into the second.
Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
// Success is detected by reference comparison against theEmptyStream, which is the single failure
// value every matcher here returns.
if ((F = MatchItemCall(dataum, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)  {
// The first frame of the match result is adjoined, making z14391, m4392, m4276 and m4400 visible
// to the lookups in ifmethod cases 315 and 316.
env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)F.getHead());
// Labels 316 and 315 are handed, with the extended environment, to the ifinternalfunction that is
// flat-mapped over the stream bound to m4406; ifmethod is where those labels run.
return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(xxxx.m4406).flatmap ((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.ifinternalfunction (316, 315, this, env, globals)); 
}
else  {
if ((F = MatchPairCall(dataum, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)  {
env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)F.getHead());
// For the pair rule the bindings are z14247 and z14407, and labels 318 and 317 select the matching
// ifmethod cases.
return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(xxxx.m4406).flatmap ((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.ifinternalfunction (318, 317, this, env, globals)); 
}
else  {
F = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
// When no rule fits, the result is Compound.nil cast to Flowable rather than theEmptyStream.
return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
}
}
}

/// <summary>
/// Requires the expression to be headed by the functor z14279 and passes its argument list, the cdr
/// after the functor, on for binding.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPairCall(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
if ((exp =(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, xxxx.z14279)) != null)
   {
return BindPairArguments((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
}
else  {
return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}

/// <summary>
/// Accepts exactly two arguments. For example, (z14279 a b) gives the argument list (a b), binding
/// z14247 to a and z14407 to b, while (a) or (a b c) yield theEmptyStream.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPairArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
if ((exp).Length() == 2)
 {
cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(xxxx.z14247,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
exp = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp.cdr;
cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(xxxx.z14407,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
exp = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp.cdr;
return cframe;
}
else  {
return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}

/// <summary>
/// Requires the functor m4288; its arguments are then matched element by element, first through
/// MatchFirstArgument and then through the label 1 and label 0 continuations.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchItemCall(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
if ((exp =(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, xxxx.m4288)) != null)
   {
return MatchItemArguments((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
}
else  {
return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}

/// <summary>
/// An empty argument list fails. Otherwise the first argument is matched, and every frame it
/// produces is passed with the remaining list, env and globals to call under label 1.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchItemArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
 {
 // The state array order {rest, env, globals} is what call unpacks as state[0], state[1] and
 // state[2], so the two must stay in step.
 return MatchFirstArgument(exp.car, cframe, env, globals)
 .flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1,  new object[] {exp.cdr, env, globals}));
}
else  {
return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}

/// <summary>
/// Needs at least a second argument; with none the whole m4288 match fails. A matched frame
/// continues to call under label 0 with the list after the second argument.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRemainingArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
 {
 return MatchSingleValue(exp.car, cframe, env, globals)
 .flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0,  new object[] {exp.cdr, env, globals}));
}
else  {
return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}

/// <summary>
/// Binds whatever is left of the argument list as a segment; the second BindSegment parameter
/// simply repeats the first.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRestSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
return BindSegment(exp, exp, cframe, env, globals);
}

public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
// Binds m4400 to a SegmentAtom over the remaining items. For (m4288 (z14279 a b) (z14285 c) d e)
// the segment covers (d e); with no extra items it covers Compound.nil, and the match still
// succeeds.
cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(xxxx.m4400,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
return cframe;
}

/// <summary>
/// Requires the functor z14285 and binds its argument list through BindSingleValue.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleValue(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
if ((exp =(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, xxxx.z14285)) != null)
   {
return BindSingleValue((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
}
else  {
return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}

public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleValue(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
// The condition passes only for a list of exactly one element: a non-nil list whose cdr is nil.
if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
 {
// The single argument is bound to m4276; for (z14285 c), m4276 is c.
cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(xxxx.m4276,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
return cframe;
}
else  {
return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}

/// <summary>
/// Uses the same functor z14279 as MatchPairCall but binds different names, so rule 1's bindings
/// never collide with the pair rule's.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstArgument(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
if ((exp =(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, xxxx.z14279)) != null)
   {
return BindFirstArgumentPair((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
}
else  {
return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}

public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstArgumentPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
// Exactly two arguments: for (z14279 a b), z14391 is bound to a and m4392 to b; any other count
// yields theEmptyStream.
if ((exp).Length() == 2)
 {
cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(xxxx.z14391,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
exp = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp.cdr;
cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(xxxx.m4392,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
exp = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp.cdr;
return cframe;
}
else  {
return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}
		/// <summary>
		/// Continuation entry for the GenericInternalFunction callbacks: arg is the frame built so
		/// far, and state carries the remaining list, env and globals. Labels other than 0 and 1
		/// return null.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call (int label, System.Object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable F = null;
			switch (label) {
				case 1:
					// Label 1 follows a matched first argument, so state[0] holds the list
					// starting at the second argument.
					F = MatchRemainingArguments((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],  (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
				break;
				case 0:
					// Label 0 follows a matched second argument, so state[0] holds the items after
					// it.
					F = BindRestSegment((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],  (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
				break;
			}
			return F;
		}

		/// <summary>
		/// Builds results for the labels passed from EvaluateRules. Every apply is given null for
		/// its expression argument, and each argument list is formed by crossCons onto
		/// Compound.nil.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable ifmethod (int label, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable F = null;
			switch (label) {
				// Pair rule: applies m4312 to a two-item list, where the first item is z14301
				// applied to z14247 and the second is z14313 applied to the cached one-element
				// list holding xxxxx.z11067. The list is created on first use, stored in
				// xxxxx.z14403, and reused afterwards.
				case 317:
					F = ((env.lookupVariable(xxxx.m4312)).apply ( 
		((env.lookupVariable(xxxx.z14301)).apply ((env.lookupVariable(xxxx.z14247)).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null,  globals)).crossCons(
				((env.lookupVariable(xxxx.z14313)).apply ((xxxxx.z14403 != null) ? xxxxx.z14403 : (xxxxx.z14403 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(xxxxx.z11067, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) , null,  globals)).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
				 , null,  globals)) ; 
				break;
				// Pair rule, other label: only z14301 applied to z14247; z14407 is bound but not
				// read here.
				case 318:
					F = ((env.lookupVariable(xxxx.z14301)).apply ((env.lookupVariable(xxxx.z14247)).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null,  globals)) ; 
				break;
				// Item rule: like 316, but the first item passed to z14307 is first wrapped, as in
				// case 317, by m4312 applied to z14301 of z14391 and z14313 of the cached list.
				case 315:
					F = ((env.lookupVariable(xxxx.z14307)).apply (((env.lookupVariable(xxxx.m4312)).apply ( 
		((env.lookupVariable(xxxx.z14301)).apply ((env.lookupVariable(xxxx.z14391)).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null,  globals)).crossCons(
				((env.lookupVariable(xxxx.z14313)).apply ((xxxxx.z14403 != null) ? xxxxx.z14403 : (xxxxx.z14403 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(xxxxx.z11067, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) , null,  globals)).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
				 , null,  globals)).crossCons(
				((env.lookupVariable(xxxx.z14301)).apply ((env.lookupVariable(xxxx.m4276)).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null,  globals)).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
				 , null,  globals)) ; 
				break;
				// Item rule: applies z14307 to the list of z14301 of z14391 and z14301 of m4276;
				// m4392 and m4400 are bound but not read by either item case.
				case 316:
					F = ((env.lookupVariable(xxxx.z14307)).apply ( 
		((env.lookupVariable(xxxx.z14301)).apply ((env.lookupVariable(xxxx.z14391)).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null,  globals)).crossCons(
				((env.lookupVariable(xxxx.z14301)).apply ((env.lookupVariable(xxxx.m4276)).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null,  globals)).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
				 , null,  globals)) ; 
				break;
			}
			return F;
		}

	}
}
