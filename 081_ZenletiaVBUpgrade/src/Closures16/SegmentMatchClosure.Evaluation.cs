/*
 * Matches rule expressions against nested functor forms and returns each match as a lazy stream of
 * frames. Returning the current frame means one solution, and KStream.theEmptyStream means no
 * match. Each Evaluate step checks one functor with WfeHelper.wfeFunctorCheckExpression and passes
 * the argument list to the next step, so a failure at any level becomes the empty stream. Clause
 * lists are walked with flatmap and alternatives are joined with interleave; both resume through
 * numbered delayed calls on this closure that carry the remaining list, env and globals. The
 * segment step binds CurrControl and S0 into the frame, and the bound-predicate and bound-rule
 * steps compare their key against CurrControl, while ExecuteQuery builds its result from
 * environment variables.
 */
using System;

using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser;




namespace Zenletia.VBUpgrade.Closures16 {
public partial class SegmentMatchClosure:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
/// <summary>
/// Succeeds only for a form whose functor is RuleSymbols.AssignOp. wfeFunctorCheckExpression gives
/// null otherwise; its non-null result is a Compound whose cdr, the argument list, goes to
/// ConjoinClauses.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateAnd(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
if((exp=WfeHelper.wfeFunctorCheckExpression(exp,(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)RuleSymbols.AssignOp))!=null)
return ConjoinClauses(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
else
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}

/// <summary>
/// Matches the first element with EvaluateNotForm, and flatmap hands each frame that match yields
/// to delayed call 54 together with the rest of the list. An empty list gives the empty stream, so
/// an AssignOp form with no arguments does not match.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ConjoinClauses(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
if(!(exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
{
// The number 54 selects which continuation this closure runs. The captured array holds exp.cdr,
// env and globals, while the frame comes from each element of the stream.
return EvaluateNotForm(exp.car,cframe,env,globals).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this,54,new object[]{exp.cdr,env,globals})));
}
else
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}

/// <summary>
/// Accepts only a one-element list; nil and lists of two or more elements give the empty stream.
/// For (x), it matches x through InterleaveFirstClause.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateDisjunction(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
if(!(exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil||!(exp.cdr==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
return InterleaveFirstClause(exp.car,cframe,env,globals);
else
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}

/// <summary>
/// Tests exp as the literal Globals.TRUE and interleaves that result with delayed call 53, which
/// gets exp and the frame as it was on entry.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveFirstClause(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
// Saved on entry so that the delayed alternative is given the incoming frame.
Zenletia.Kablok.Runtime.evaluator.environments.Frame nframe_r9=cframe;
Zenletia.Kablok.Runtime.evaluator.streams.Flowable ret_dbl_r9=null;
ret_dbl_r9=MatchTrueLiteral(exp,cframe,env,globals);
// The GenericPromise is forced only when interleave needs the second stream, so call 53 runs
// lazily.
return ret_dbl_r9.interleave((Zenletia.Kablok.Runtime.evaluator.streams.Forzable)(new Zenletia.Kablok.Runtime.utils.GenericPromise((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this,53,new object[]{exp,nframe_r9,env,globals})));
}

/// <summary>
/// Matches only a value equalp to Globals.FALSE. On success the frame itself is returned unchanged
/// as the one-solution stream, and no binding is added.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFalseLiteral(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
if(!exp.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
return cframe;
}

/// <summary>
/// Same test as MatchFalseLiteral, against Globals.TRUE.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTrueLiteral(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
if(!exp.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.evaluator.Globals.TRUE))
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
return cframe;
}

/// <summary>
/// Succeeds only for a form headed by RuleSymbols.DotKey and hands its arguments to
/// EvaluateBoundPredicate.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateNotForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
if((exp=WfeHelper.wfeFunctorCheckExpression(exp,(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)RuleSymbols.DotKey))!=null)
return EvaluateBoundPredicate(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
else
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}

/// <summary>
/// Expects (key clause), where key must be equalp to the first value bound to
/// RuleSymbols.CurrControl in the frame and exactly one clause follows it. With CurrControl bound
/// to k, (k c) goes on to match c, while (j c), (k) and (k c d) all fail. CurrControl must already
/// be bound in cframe, as BindSegmentHead does, because the binding is read without a check.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateBoundPredicate(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
// The nil test comes first, and || short-circuits, so exp.car is never read on an empty list.
if(!(exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil||!cframe.getBinding(RuleSymbols.CurrControl).firstValue().equalp(exp.car)))
exp=exp.cdr;
else
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
// After the key is dropped, the remainder must hold exactly one element.
if(!(exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil||!(exp.cdr==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
return EvaluateSingleClause(exp.car,cframe,env,globals);
else
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}

/// <summary>
/// Succeeds only for a form headed by RuleSymbols.IdKey and checks its arguments with
/// MatchEmptyMarker.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSingleClause(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
if((exp=WfeHelper.wfeFunctorCheckExpression(exp,(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)RuleSymbols.IdKey))!=null)
return MatchEmptyMarker(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
else
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}

/// <summary>
/// Returns the frame unchanged only when the argument list has exactly one element and that element
/// is equalp to CompoundCache.z1257361. An empty list, extra elements or any other value give the
/// empty stream.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEmptyMarker(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
if(!(exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil||exp.cdr!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil||!exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CompoundCache.z1257361)))
return cframe;
else
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}

/// <summary>
/// Matches exp through EvaluateAssertionBody and passes each resulting frame to delayed call 52,
/// together with the whole original exp, env and globals.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateQuery(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
return EvaluateAssertionBody(exp,cframe,env,globals).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this,52,new object[]{exp,env,globals})));
}

/// <summary>
/// Binds RuleSymbols.Assignment to exp and returns the extended frame as the one-solution stream.
/// exp must also be a Flowable, or the cast throws InvalidCastException.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFrameValue(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.Assignment,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp));
return cframe;
}

/// <summary>
/// Applies the same AssignOp functor check as EvaluateAnd, but sends the arguments to
/// ConjoinAssertions.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateAssertionBody(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
if((exp=WfeHelper.wfeFunctorCheckExpression(exp,(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)RuleSymbols.AssignOp))!=null)
return ConjoinAssertions(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
else
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}

/// <summary>
/// Walks the list the same way as ConjoinClauses, using EvaluateRuleBody on the first element and
/// delayed call 51 on each of its frames with the rest of the list. An empty list gives no match.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ConjoinAssertions(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
if(!(exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
{
return EvaluateRuleBody(exp.car,cframe,env,globals).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this,51,new object[]{exp.cdr,env,globals})));
}
else
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}

/// <summary>
/// Accepts only a one-element list and binds RuleSymbols.Value to that element, which must cast to
/// Flowable.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstOperand(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
if(!(exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil||!(exp.cdr==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
{
cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.Value,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
return cframe;
}
else
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}

/// <summary>
/// Checks for a DotKey form and sends its arguments to EvaluateBoundRule.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateRuleBody(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
if((exp=WfeHelper.wfeFunctorCheckExpression(exp,(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)RuleSymbols.DotKey))!=null)
return EvaluateBoundRule(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
else
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}

/// <summary>
/// Follows the same key-then-one-clause rule as EvaluateBoundPredicate: the first argument must
/// equal the CurrControl value, and the single clause after it goes to InterleaveRuleBody.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateBoundRule(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
if(!(exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil||!cframe.getBinding(RuleSymbols.CurrControl).firstValue().equalp(exp.car)))
exp=exp.cdr;
else
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
if(!(exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil||!(exp.cdr==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
return InterleaveRuleBody(exp.car,cframe,env,globals);
else
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}

/// <summary>
/// Matches exp with EvaluateRuleHead and interleaves that stream with delayed call 50, which gets
/// exp and the frame saved on entry.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveRuleBody(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
Zenletia.Kablok.Runtime.evaluator.environments.Frame nframe_r9=cframe;
Zenletia.Kablok.Runtime.evaluator.streams.Flowable ret_dbl_r9=null;
ret_dbl_r9=EvaluateRuleHead(exp,cframe,env,globals);
return ret_dbl_r9.interleave((Zenletia.Kablok.Runtime.evaluator.streams.Forzable)(new Zenletia.Kablok.Runtime.utils.GenericPromise((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this,50,new object[]{exp,nframe_r9,env,globals})));
}

/// <summary>
/// Delegates unchanged to EvaluateDefinedRule.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateNamedRule(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
return EvaluateDefinedRule(exp,cframe,env,globals);
}

/// <summary>
/// Checks for an IdKey form and passes its argument list to MatchDefinedRuleMarker.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateDefinedRule(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
if((exp=WfeHelper.wfeFunctorCheckExpression(exp,(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)RuleSymbols.IdKey))!=null)
return MatchDefinedRuleMarker(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
else
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}

/// <summary>
/// Matches only a one-element argument list equalp to CompoundCache.z1257667; anything else gives
/// no match.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDefinedRuleMarker(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
if(!(exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil||exp.cdr!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil||!exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CompoundCache.z1257667)))
return cframe;
else
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}

/// <summary>
/// Checks for an IdKey form, like EvaluateDefinedRule, but tests the argument against a different
/// cached value through MatchRuleHeadMarker.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateRuleHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
if((exp=WfeHelper.wfeFunctorCheckExpression(exp,(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)RuleSymbols.IdKey))!=null)
return MatchRuleHeadMarker(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
else
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}

/// <summary>
/// Applies the same one-element test, against CompoundCache.m257664.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRuleHeadMarker(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
if(!(exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil||exp.cdr!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil||!exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CompoundCache.m257664)))
return cframe;
else
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}

/// <summary>
/// Defines FinalAssignment as the current Assignment value and forces it fully. When the head of
/// ExtModeValue is not Globals.FALSE, FinalAssignment is replaced by AssignOp applied to (LeftSide,
/// IdKey applied to the cached list). The result is TranslateSpreadScrollbarExtMode applied to
/// (Control, Seq applied to S0 ++ (FinalAssignment) ++ S1 ++ segment ++ S2).
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExecuteQuery(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(RuleSymbols.FinalAssignment,env.lookupVariable(RuleSymbols.Assignment))).forceAllSolutions();
// Holds the result of the mode branch only so that it can be forced. In the FALSE case it is
// Globals.TRUE, and no variable is changed.
Zenletia.Kablok.Runtime.evaluator.streams.Flowable ctplgr_r1717;
// The (object) casts make this a reference comparison, so only the Globals.FALSE instance itself
// counts as false. The one-element list z1257755 holding m257754 is built on first use and stored
// back into CompoundCache for later calls.
if((object)env.lookupVariable(RuleSymbols.ExtModeValue).getHead()!=(object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
ctplgr_r1717=env.setVariable(RuleSymbols.FinalAssignment,env.lookupVariable(RuleSymbols.AssignOp).apply(env.lookupVariable(RuleSymbols.LeftSide).crossCons(env.lookupVariable(RuleSymbols.IdKey).apply((CompoundCache.z1257755!=null?CompoundCache.z1257755:(CompoundCache.z1257755=new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CompoundCache.m257754,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals));
else
ctplgr_r1717=Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
// Forces the stream returned by setVariable fully before FinalAssignment is read on the next line.
ctplgr_r1717.forceAllSolutions();
// crossCons puts one element in front and crossAppend puts a whole list in front, and the chain
// ends in Compound.nil. The segment part is Segment applied to no arguments when the head of
// ExtModeValue is FALSE, and to the one-element list (ExtModeAssignment) otherwise; the same
// reference test picks the branch.
return env.lookupVariable(RuleSymbols.TranslateSpreadScrollbarExtMode).apply(env.lookupVariable(RuleSymbols.Control).crossCons(env.lookupVariable(RuleSymbols.Seq).apply(env.lookupVariable(RuleSymbols.S0).crossAppend(env.lookupVariable(RuleSymbols.FinalAssignment).crossCons(env.lookupVariable(RuleSymbols.S1).crossAppend(((object)env.lookupVariable(RuleSymbols.ExtModeValue).getHead()==Zenletia.Kablok.Runtime.evaluator.Globals.FALSE?env.lookupVariable(RuleSymbols.Segment).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals):env.lookupVariable(RuleSymbols.Segment).apply(env.lookupVariable(RuleSymbols.ExtModeAssignment).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals)).crossAppend(env.lookupVariable(RuleSymbols.S2).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals);
}

/// <summary>
/// Succeeds only for a SegmentAtom and matches its segmentValue() list with BindSegmentHead; any
/// other expression gives no match.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSegment(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
if(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)
return BindSegmentHead(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)exp).segmentValue(),cframe,env,globals);
else
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}

/// <summary>
/// Expects the two-element list (control form). It binds the first element to
/// RuleSymbols.CurrControl, the value that EvaluateBoundPredicate and EvaluateBoundRule compare
/// their key against, and matches the second element with EvaluateSegmentTail. (k (Seq ...)) binds
/// CurrControl to k, while an empty list, (k) or (k a b) fails.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
if(!(exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
{
// The binding is made before the shape check below; if that check fails, the extended frame is
// dropped with the empty stream.
cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.CurrControl,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
exp=exp.cdr;
}
else
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
if(!(exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil||!(exp.cdr==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
return EvaluateSegmentTail(exp.car,cframe,env,globals);
else
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}

/// <summary>
/// Checks for a Seq form and sends its arguments to EvaluateSegmentRest.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSegmentTail(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
if((exp=WfeHelper.wfeFunctorCheckExpression(exp,(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)RuleSymbols.Seq))!=null)
return EvaluateSegmentRest(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
else
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}

/// <summary>
/// Starts the split search with both the segment start and the scan position at the head of the
/// list.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSegmentRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
return InterleaveSegment(exp,exp,cframe,env,globals);
}

/// <summary>
/// Tries each split point of the list that starts at iseg. S0 is bound to a SegmentAtom whose end
/// follows the scan position exp, and z1257739 is tried on each suffix. On the first non-empty
/// result, that stream is interleaved with delayed call 49, which gets the current suffix, iseg and
/// the frame from before S0 was bound. For (a b c), the attempts pair S0 ending at (a b c), (b c),
/// (c) and nil with those suffixes in turn.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
// Saved before S0 is added, so delayed call 49 is handed the frame without this call's S0 binding.
Zenletia.Kablok.Runtime.evaluator.environments.Frame nframe_r9=cframe;
Zenletia.Kablok.Runtime.evaluator.streams.Flowable ret_dbl_r9=null;
Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom nvalue_r10=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg,exp);
// The same SegmentAtom object is bound here and later moved by setEnd. The frame passed to
// z1257739 therefore sees S0 ending at the current position without being rebound.
cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.S0,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)nvalue_r10));
while(!(exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
{
// Any result other than theEmptyStream stops the scan here, and the remaining split points are
// left to the promise.
if((ret_dbl_r9=z1257739(exp,cframe,env,globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
return ret_dbl_r9.interleave((Zenletia.Kablok.Runtime.evaluator.streams.Forzable)(new Zenletia.Kablok.Runtime.utils.GenericPromise((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this,49,new object[]{exp,iseg,nframe_r9,env,globals})));
// On failure the scan moves one element right, and the end of S0 moves with it to cover the
// skipped element.
exp=exp.cdr;
nvalue_r10.setEnd(exp);
}
// After the loop exp is nil and S0 spans the whole list, so this last attempt is returned as is,
// with no further alternative. For an empty list the loop never runs, and this is the only
// attempt.
return z1257739(exp,cframe,env,globals);
}
}
}
