/*
 * Rewrites one call shape by pattern matching on its first argument. apply binds the incoming
 * arguments into a new environment, then matchRule tries two alternative patterns in turn. The
 * match helpers return frames (or the empty stream for no match) and chain through flatmap, which
 * calls back into call with a numeric label. The first rule is evaluated once per solution of an
 * inner call. A match on the second pattern builds its result directly. If neither pattern
 * matches, the result is Compound.nil.
 */
using System;
  using Zenletia.Kablok.Runtime.utils;
  using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.exceptions;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

using __ctx__ = Zenletia.VBUpgrade.Maps.xxxx;
using __lits__ = Zenletia.VBUpgrade.Maps.xxxxx;
namespace Zenletia.VBUpgrade.Maps
{
[Serializable()]
public class ASPTypeLibrary_IRequestCollections_Key : ClosureAtom

{
public ASPTypeLibrary_IRequestCollections_Key(Environment env) : base(env)
 {}


public override Flowable apply(Compound args, Flowable exp, Globals globals)
{
Environment aux_1 = null;
  // MUtils.mmpat binds the raw argument list to __ctx__.z14265, so matchRule must read the
  // arguments back from this environment rather than from args.
  aux_1 = MUtils.mmpat(__ctx__.z14265 , args, env);

return this.matchRule(aux_1, globals);
}


public Flowable matchRule(Environment env, Globals globals)
{
// Only the first element of the bound argument list is inspected by either pattern.
Sexp aux_c_l = env.lookupVariable(__ctx__.z14265).getHead();
Flowable aux_ans_1 = null;
Frame aux_f = PairFrame.nil;
  aux_ans_1 = this.matchFirstPattern(aux_c_l, aux_f, env, globals);
// The empty stream is the no-match signal; anything else is a stream whose head is the binding
// frame.
if(aux_ans_1 != KStream.theEmptyStream)
{
  env = env.adjoin((Frame)aux_ans_1.getHead());
  return this.evaluateFirstRule(env, globals);
}
else
{
  aux_ans_1 = this.matchSecondPattern(aux_c_l, aux_f, env, globals);
  if(aux_ans_1 != KStream.theEmptyStream)
  {
    env = env.adjoin((Frame)aux_ans_1.getHead());
    // Builds the result by calling z14311 on a list. The list holds the m4312 result over
    // z14301(z14303) and the cached literal, then the m4404 result over z14739() and m4732, then
    // the elements of z14301(z14731), spliced in by crossAppend.
    return env.lookupVariable(__ctx__.z14311).apply(env.lookupVariable(
__ctx__.m4312).apply(env.lookupVariable(__ctx__.z14301).apply(env.lookupVariable(
__ctx__.z14303).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(
__ctx__.z14313).apply(__lits__.z14471 ==
null ? ((__lits__.z14471 = new Compound( __lits__.m4470, Compound.nil)))
: __lits__.z14471 , null, globals).crossCons(Compound.nil)),
 null, globals).crossCons(env.lookupVariable(
__ctx__.m4404).apply(env.lookupVariable(
__ctx__.z14739).apply(Compound.nil,
 null, globals).crossCons(env.lookupVariable(
__ctx__.m4732).crossCons(Compound.nil)),
 null, globals).crossCons(env.lookupVariable(
__ctx__.z14301).apply(env.lookupVariable(
__ctx__.z14731).crossCons(Compound.nil),
 null, globals).crossAppend(Compound.nil))),
 null, globals);
  }
else
{
// Neither pattern matched, so the call yields an empty list instead of failing.
return Compound.nil;
}
}
}


public Flowable matchSecondPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
{
// Requires functor m4288. Its arguments, not the functor, go on to matchSecondPatternArgs.
if((exp = WfeHelper.wfeFunctorCheckExpression(exp, __ctx__.m4288)) != null)
  return this.matchSecondPatternArgs(((Compound)exp).cdr, cframe, env, globals);
return KStream.theEmptyStream;
}


public Flowable matchSecondPatternArgs(Compound exp, Frame cframe, Environment env, Globals globals)
{
if(exp!= Compound.nil)
  return this.matchInnerPattern(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 2, new Object[]{exp.cdr, env, globals}));
return KStream.theEmptyStream;
}


public Flowable matchRestPattern(Compound exp, Frame cframe, Environment env, Globals globals)
{
if(exp!= Compound.nil)
  return this.matchRestItem(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 1, new Object[]{exp.cdr, env, globals}));
return KStream.theEmptyStream;
}


public Flowable matchTrailingSegment(Compound exp, Frame cframe, Environment env, Globals globals)
{
return this.bindTrailingSegment(exp, exp, cframe, env, globals);
}


public Flowable bindTrailingSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
{
  // A Frame serves as the single-solution stream. Every argument after the rest item is bound
  // unmatched as a segment.
  return cframe= cframe.addBinding(new Binding(__ctx__.m4736, new SegmentAtom( exp, Compound.nil)));
}


public Flowable matchRestItem(Sexp exp, Frame cframe, Environment env, Globals globals)
{
if((exp = WfeHelper.wfeFunctorCheckExpression(exp, __ctx__.z14285)) != null)
  return this.bindRestItemArgs(((Compound)exp).cdr, cframe, env, globals);
return KStream.theEmptyStream;
}


public Flowable bindRestItemArgs(Compound exp, Frame cframe, Environment env, Globals globals)
{
// The z14285 item needs at least one argument. Its first argument is bound alone to m4732, and the
// others go to the z14731 segment.
if(exp!= Compound.nil)
{
  cframe= cframe.addBinding(new Binding(__ctx__.m4732, exp.car));
  exp = exp.cdr;
}
else
  return KStream.theEmptyStream;
return this.bindRestItemSegment(exp, exp, cframe, env, globals);
}


public Flowable bindRestItemSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
{
  return cframe= cframe.addBinding(new Binding(__ctx__.z14731, new SegmentAtom( exp, Compound.nil)));
}


public Flowable matchInnerPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
{
if((exp = WfeHelper.wfeFunctorCheckExpression(exp, __ctx__.z14279)) != null)
  return this.bindInnerPatternArgs(((Compound)exp).cdr, cframe, env, globals);
return KStream.theEmptyStream;
}


public Flowable bindInnerPatternArgs(Compound exp, Frame cframe, Environment env, Globals globals)
{
// Requires exactly two arguments. For example, z14279(a, b) binds z14303 to a and z14693 to b,
// while one or three arguments give no match.
if(exp.Length()==
  2)
{
  cframe= cframe.addBinding(new Binding(__ctx__.z14303, exp.car));
  exp = exp.cdr;

  cframe= cframe.addBinding(new Binding(__ctx__.z14693, exp.car));
  exp = exp.cdr;
  return
   cframe;
}
return KStream.theEmptyStream;
}


public Flowable evaluateFirstRule(Environment env, Globals globals)
{
// Each solution of m4472(z14247) is wrapped as a one-element list, so bindFirstRuleStream can
// check its shape.
Flowable aux_streams = env.lookupVariable(__ctx__.m4472).apply(env.lookupVariable(
__ctx__.z14247).crossCons(Compound.nil),
 null, globals).crossCons(Compound.nil);
Flowable aux_pl_1= this.bindFirstRuleStream((Compound)aux_streams.getHead(), env, globals);
// A first solution that is not a one-element list is treated as outside the supported language and
// aborts the rewrite.
if(KStream.theEmptyStream== aux_pl_1)
  throw
   new OutOfTheLanguageException(__lits__.z14473);
// A single solution is evaluated directly. Otherwise every solution is bound and evaluated lazily
// through call label 0.
if(aux_streams.isSingletonStream())
  return this.evaluateFirstRuleBody(env.adjoin((Frame)aux_pl_1.getHead()), globals);
else
  return aux_streams.flatmap(new GenericInternalFunction(this, 0, new Object[]{env, globals}));
}


public Flowable evaluateFirstRuleBody(Environment env, Globals globals)
{
Flowable answer = null;
// These three calls run only for their effects. forceAllSolutions makes each one complete in this
// order before the result is built.
env.lookupVariable(__ctx__.m4462).apply(env.lookupVariable(
__ctx__.z14463).apply(env.lookupVariable(
__ctx__.m4464).apply(env.lookupVariable(
__ctx__.z14461).crossCons(Compound.nil),
 null, globals).crossCons(Compound.nil),
 null, globals).crossCons(Compound.nil),
 null, globals).forceAllSolutions();
env.lookupVariable(__ctx__.z14465).apply(env.lookupVariable(
__ctx__.m4466).crossCons(__lits__.m4414 .crossCons(Compound.nil)),
 null, globals).forceAllSolutions();
// The literal list is built on first use and then reused from the shared __lits__ field.
env.lookupVariable(__ctx__.m4462).apply(__lits__.z14467 ==
null ? ((__lits__.z14467 = new Compound( __lits__.z12705, Compound.nil)))
: __lits__.z14467 , null, globals).forceAllSolutions();
return answer= env.lookupVariable(
__ctx__.m4312).apply(env.lookupVariable(
__ctx__.z14301).apply(env.lookupVariable(
__ctx__.z14247).crossCons(Compound.nil),
 null, globals).crossCons(env.lookupVariable(
__ctx__.z14313).apply(__lits__.z14471 ==
null ? ((__lits__.z14471 = new Compound( __lits__.m4470, Compound.nil)))
: __lits__.z14471 , null, globals).crossCons(Compound.nil)),
 null, globals);
}


public Flowable bindFirstRuleStream(Compound exp, Environment env, Globals globals)
{
Frame aux_f = PairFrame.nil;
// Accepts only a one-element list. Both nil and lists of two or more elements give the empty
// stream.
if(!(exp== Compound.nil ||
exp.cdr!= Compound.nil))
{
  aux_f = aux_f.addBinding(new Binding(__ctx__.z14461, exp.car));
  return aux_f;
}
return KStream.theEmptyStream;
}


public Flowable matchFirstPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
{
if((exp = WfeHelper.wfeFunctorCheckExpression(exp, __ctx__.z14279)) != null)
  return this.bindFirstPatternArgs(((Compound)exp).cdr, cframe, env, globals);
return KStream.theEmptyStream;
}


/// <summary>
/// Same two-argument shape as the inner pattern, but the arguments are bound to z14247 and z14407
/// for the first rule.
/// </summary>
public Flowable bindFirstPatternArgs(Compound exp, Frame cframe, Environment env, Globals globals)
{
if(exp.Length()==
  2)
{
  cframe= cframe.addBinding(new Binding(__ctx__.z14247, exp.car));
  exp = exp.cdr;

  cframe= cframe.addBinding(new Binding(__ctx__.z14407, exp.car));
  exp = exp.cdr;
  return
   cframe;
}
return KStream.theEmptyStream;
}


/// <summary>
/// Continuation for flatmap. In labels 1 and 2, arg is the frame built so far. In label 0, arg is
/// one wrapped solution from evaluateFirstRule. Any other label returns null.
/// </summary>
public override Flowable call(int label, Object[] state, Sexp arg)
{
Flowable answer = null;
switch(label)
{
  case 2:
  answer= this.matchRestPattern(
    (Compound)state[0], (Frame)arg, (Environment)state[1],
    (Globals)state[2]);
  break;

  case 1:
  answer= this.matchTrailingSegment(
    (Compound)state[0], (Frame)arg, (Environment)state[1],
    (Globals)state[2]);
  break;

  case 0:
  answer= this.evaluateFirstRuleBody(((Environment)state[0]).adjoin(
    (Frame)this.bindFirstRuleStream(
    (Compound)arg, (Environment)state[0], (Globals)state[1]).getHead()),
    (Globals)state[1]);
  break;

}
return answer;
}

}
}
