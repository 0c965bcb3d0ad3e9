/*
 * Implements a set of query closures for the Kablok runtime, and closureid picks the behaviour. Id
 * 1 checks that the head of its first argument is a segment holding an element accepted as an
 * OptParam form; if so it builds a New call from Array, Curly and a MapSegment call that takes a
 * fresh id-2 closure. Id 2 maps its first argument to a ParamName or to an Id fallback, id 3
 * returns its first argument, and id 0 calls Segment with no arguments. Matching runs through
 * chains of helpers that add bindings to PairFrames and return a frame, a stream of frames or
 * theEmptyStream for failure. When a step can produce several frames, the remaining work goes to
 * flatmap or interleave with this closure, a label and a state array, and call sends that label
 * back to the right helper.
 */
using System;
using Zenletia.Kablok;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Runtime = Zenletia.Kablok.Runtime;
using streams = Zenletia.Kablok.Runtime.evaluator.streams;
using compounds = Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using atoms = Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using exceptions = Zenletia.Kablok.Runtime.exceptions;
using matcher = Zenletia.Kablok.Runtime.matcher;
using ReflectionConstants = Zenletia.VBUpgrade.ReflectionHelper.ReflectionConstants;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_sfgmfdujpo_ifmqfs_mtq
{
[Serializable]
public class QueryClosure : ClosureAtom
{
 /// <summary>
 /// Selects which matcher and body apply runs (ids 0 to 3 are handled); getcopy carries it into
 /// copies.
 /// </summary>
 public int closureid = 0;

 /// <summary>
 /// Globals is accepted but not stored; only the environment, passed to the ClosureAtom base, and
 /// the id are kept.
 /// </summary>
 public QueryClosure(int cid,Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env){ closureid = cid; }
 /// <summary>
 /// Runs the matcher chosen by closureid against args and, on success, evaluates the body in env
 /// extended with the match frame. exp is only used on failure and, for id 1, to choose between one
 /// result and a stream of results.
 /// </summary>
 public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args,Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
 {
  Zenletia.Kablok.Runtime.evaluator.streams.Flowable result=null;
  Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult=null;
  switch (closureid)
  {
   // Id 2: binds Param to the first argument, then resolves it through EvaluateAssertion.
   case 2: matchresult=ExtractSingleBinding(args,env,globals);
   if (matchresult!=streams.KStream.theEmptyStream)
    result=EvaluateAssertion(env.adjoin((Frame)matchresult.getHead()),globals);
   break;
   // Id 3: binds Stat and reads it straight back, so the first argument is returned unchanged.
   case 3: matchresult=BindSingleVariable(args,env,globals);
   if (matchresult!=streams.KStream.theEmptyStream)
    result=LookupBoundValue(env.adjoin((Frame)matchresult.getHead()),globals);
   break;
   // Id 1: the match succeeds only when TestSatisfiable finds an OptParam form in the first
   // argument.
   case 1: matchresult=MatchPatternOnce(args,env,globals);
   if (!(matchresult==streams.KStream.theEmptyStream))
      {
      // Outside CallXOperator only the first frame is used; under CallXOperator every frame in the
      // match stream gets its own result through label 6.
      if (exp!=ReflectionHelperSymbols.CallXOperator)
       result=ApplyJoinRules(env.adjoin((Frame)matchresult.getHead()),globals);
      else
       result=matchresult.flatmap(new GenericInternalFunction(
       this, 6, new object[] { globals }));
      }
   break;
   // Id 0: the matcher binds nothing, so the body only sees env.
   case 0: matchresult=ExtractEmptyFrame(args,env,globals);
   if (matchresult!=streams.KStream.theEmptyStream)
    result=ApplyEmptyRule(env.adjoin((Frame)matchresult.getHead()),globals);
   break;
  }
  // Failure handling for the cases above: under CallXOperator a failed match yields no results, a
  // symbol exp is returned as it is, and any other exp raises OutOfTheLanguageException.
  if (matchresult==streams.KStream.theEmptyStream)
  {
   if (exp==ReflectionHelperSymbols.CallXOperator)
    result=streams.KStream.theEmptyStream;
   else if (exp is atoms.SymbolAtom)
    result=exp;
   else
    throw new exceptions.OutOfTheLanguageException(exp);
  }
  return result;
 }

 /// <summary>
 /// Continuation dispatcher for GenericInternalFunction and GenericPromise. label selects the step,
 /// state holds the captured arguments in the order the creating helper packed them, and arg is the
 /// stream element, usually a Frame.
 /// </summary>
 public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
 {
  Zenletia.Kablok.Runtime.evaluator.streams.Flowable result=null;
  switch (label)
  {
   case 6:
    // The extended environment is written to the static InternalFunction.addjoinresult before use,
    // so every label-6 call overwrites that shared value.
    streams.InternalFunction.addjoinresult=env.adjoin((Frame)arg.getHead());
    result=ApplyJoinRules(streams.InternalFunction.addjoinresult,(Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
    break;
   case 5:
    // Filter step for ExtendMatchResult: any answer other than FALSE replays the match frame saved
    // in state[0].
    if (!(arg==Globals.FALSE))
     result=(streams.Flowable)state[0];
    else
     return streams.KStream.theEmptyStream;
    break;
   case 4:
    // Resumes the segment search one element further on, from the frame without S1; this is how
    // interleave reaches the next split lazily.
    result=MatchSegmentSequence(((compounds.Compound)state[0]).cdr,(compounds.Compound)state[1],(Frame)state[2],(Runtime.evaluator.environments.Environment)state[3],(Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
    break;
   case 3:
    // After an OptParam element has matched, binds S2 to every element after it.
    result=MatchSegmentFromFrame((compounds.Compound)state[0],(Frame)arg,(Runtime.evaluator.environments.Environment)state[1],(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
    break;
   case 2:
    // Continues the IsByval prefix scan for one of several frames produced by an item match.
    result=MatchOutcomeSequence((compounds.Compound)state[0],(compounds.Compound)state[1],(Frame)arg,(Runtime.evaluator.environments.Environment)state[2],(Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
    break;
   case 1:
    // After the IdMarker head has matched, binds Value from the elements that follow it.
    result=BindOutcomeVariable((compounds.Compound)state[0],(Frame)arg,(Runtime.evaluator.environments.Environment)state[1],(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
    break;
   case 0:
    // Binds Param to the matched IdMarker element itself, in the frame produced by
    // MatchHeadFunctor.
    result=BindHeadVariable((Runtime.parser.sexpressions.Sexp)state[0],(Frame)arg,(Runtime.evaluator.environments.Environment)state[1],(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
    break;
  }
  return result;
 }

 /// <summary>
 /// The copy keeps closureid, so it behaves the same in the new environment; globals is passed as
 /// null because the constructor ignores it.
 /// </summary>
 public override atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
 {
  return new QueryClosure(closureid,env,null);
 }

 /// <summary>
 /// Needs args with at least two cells and binds Stat to the first: (a b) gives Stat=a, while (a)
 /// or () fails with theEmptyStream.
 /// </summary>
 public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleVariable(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
 {
        PairFrame resultframe = PairFrame.nil;
 if (!(exp==compounds.Compound.nil||exp.cdr==compounds.Compound.nil))
 {
            resultframe=resultframe.addBinding(new Binding(ReflectionHelperSymbols.Stat,(streams.Flowable)exp.car));

         return resultframe; 
 }
 return streams.KStream.theEmptyStream;
 }

 public Zenletia.Kablok.Runtime.evaluator.streams.Flowable LookupBoundValue(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
 {
 return env.lookupVariable(ReflectionHelperSymbols.Stat);
 }

 /// <summary>
 /// Binds Params to the first argument, then keeps that frame only if TestSatisfiable answers TRUE.
 /// The same two-cell rule as the other entry matchers applies.
 /// </summary>
 public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPatternOnce(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
 {
        PairFrame resultframe = PairFrame.nil;
 if (!(exp==compounds.Compound.nil||exp.cdr==compounds.Compound.nil))
 {
 return ExtendMatchResult(AddPatternBinding(exp.car,resultframe,env,globals),env,globals);
 }
 return streams.KStream.theEmptyStream;
 }

 /// <summary>
 /// matchresult here is the single frame built by AddPatternBinding, so it is cast to Frame
 /// directly instead of through getHead.
 /// </summary>
 public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExtendMatchResult(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult,Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
 {
 if (matchresult==streams.KStream.theEmptyStream) return streams.KStream.theEmptyStream;
 
 Zenletia.Kablok.Runtime.evaluator.streams.Flowable addjoinresult = null;

 addjoinresult =EvaluateRemainingGoals(env.adjoin((Frame)matchresult),globals);

 if (addjoinresult==streams.KStream.theEmptyStream) 
 {
     addjoinresult = streams.KStream.theEmptyStream;
 }else  if (addjoinresult.isSingletonStream()) {
        if (!(addjoinresult==Globals.FALSE)) {
            addjoinresult = matchresult;
        } else {
            addjoinresult = streams.KStream.theEmptyStream;
        }
    } else {
        // For a multi-valued answer, label 5 checks each element and replays the original frame
        // for each non-FALSE one.
        addjoinresult = addjoinresult.flatmap(new GenericInternalFunction(
       this, 5, new object[] { matchresult }));
    }
    return addjoinresult;
 }

 public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateRemainingGoals(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
 {
 return TestSatisfiable(env,globals);
 }

 public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddPatternBinding(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
 {
 cframe=cframe.addBinding(new Binding(ReflectionHelperSymbols.Params,(streams.Flowable)exp));

 return cframe; 
 }

 /// <summary>
 /// Searches the segment at the head of Params for an OptParam form. It returns TRUE on the first
 /// split that matches and FALSE otherwise; the bindings made during the search are dropped.
 /// </summary>
 public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TestSatisfiable(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
 {
 Runtime.parser.sexpressions.Sexp exp=env.lookupVariable(ReflectionHelperSymbols.Params).getHead();
    Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult=null;
    Runtime.evaluator.environments.Frame cframe = PairFrame.nil;

 if ((matchresult=MatchSegmentElement(exp,cframe,env,globals))!=streams.KStream.theEmptyStream) return Globals.TRUE;
 
 matchresult=PairFrame.nil;
 return Globals.FALSE;
 }

 /// <summary>
 /// Only SegmentAtom values can match; any other value fails at once.
 /// </summary>
 public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentElement(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
 {
 if (exp is atoms.SegmentAtom)
    return MatchSegmentValue(((atoms.SegmentAtom)exp).segmentValue(),cframe,env,globals);
 return streams.KStream.theEmptyStream;
 }

 public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentValue(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
 {
        return MatchSegmentSequence(exp,exp,cframe,env,globals);
 }

 /// <summary>
 /// Tries each split of the list as S1 (from iseg up to exp), then an OptParam element, then the
 /// tail S2, starting with an empty S1. For example, with (x F z), where only F is an OptParam
 /// form, S1 is empty first and x fails; S1 then grows to (x), F matches, and S2 becomes (z).
 /// </summary>
 public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
 {
    Runtime.evaluator.environments.Frame iframe = cframe;    
    Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult=null;
    // iframe keeps the incoming frame without S1, so the label-4 promise restarts from a frame
    // that has no stale S1.
    atoms.SegmentAtom isegvar = new atoms.SegmentAtom(iseg,exp);
    cframe=cframe.addBinding(new Binding(ReflectionHelperSymbols.S1,(streams.Flowable)isegvar));

    for(;exp!=compounds.Compound.nil;) {
        matchresult=MatchRemainingPatterns(exp,cframe,env,globals);
        if (matchresult!=streams.KStream.theEmptyStream) {
            // Returns the first successful split now and defers the later splits through a label-4
            // promise that interleave forces afterwards.
            return matchresult.interleave(new GenericPromise(
       this, 4, new object[] { exp,iseg,iframe,env,globals }));
        }
        exp=exp.cdr;
        // setEnd is called on the atom already bound to S1 instead of adding a new binding.
        isegvar.setEnd(exp);
    }
    // Reached with exp nil, so this returns theEmptyStream: an S1 covering the whole list leaves
    // no element for the OptParam form.
    return MatchRemainingPatterns(exp,cframe,env,globals);
}

 /// <summary>
 /// Matches exp.car as an OptParam form; label 3 then binds S2 to exp.cdr in each resulting frame.
 /// </summary>
 public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRemainingPatterns(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
 {
        if (exp!=compounds.Compound.nil)
 return MatchFunctorCall(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(
       this, 3, new object[] { exp.cdr,env,globals }));
 return streams.KStream.theEmptyStream;
 }

 public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentFromFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
 {
        return BindSegmentTail(exp,exp,cframe,env,globals);
 }

 /// <summary>
 /// S2 is the segment from exp to the end of the list; iseg is not used here.
 /// </summary>
 public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
 {
 return cframe=cframe.addBinding(new Binding(ReflectionHelperSymbols.S2,(streams.Flowable)new atoms.SegmentAtom(exp,compounds.Compound.nil)));
 }

 /// <summary>
 /// Succeeds only when the helper returns non-null for exp and OptParam; the cdr of what it
 /// returns, the form's arguments, is matched next.
 /// </summary>
 public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorCall(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
 {
 if ((exp = matcher.WfeHelper.wfeFunctorCheckExpression(exp,ReflectionHelperSymbols.OptParam)) != null )
 return MatchFunctorArguments(((compounds.Compound)exp).cdr,cframe,env,globals);
 return streams.KStream.theEmptyStream;
 }
 public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
 {
        return BindFunctorSegment(exp,exp,cframe,env,globals);
 }

 /// <summary>
 /// Binds P to all arguments as one segment, so this step never fails, even with no arguments.
 /// </summary>
 public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFunctorSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
 {
 return cframe=cframe.addBinding(new Binding(ReflectionHelperSymbols.P,(streams.Flowable)new atoms.SegmentAtom(exp,compounds.Compound.nil)));
 }

 /// <summary>
 /// Builds the id-1 result: New is called with Array applied to (Dimensions(), String()) and with
 /// Curly applied to what MapSegment returns for a fresh id-2 closure and the Params value. Every
 /// function is found through lookupVariable, so env must define all of these names; crossCons and
 /// crossAppend build the argument lists.
 /// </summary>
 public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyJoinRules(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
 {
 return env.lookupVariable(ReflectionHelperSymbols.NewKeyword).apply(env.lookupVariable(ReflectionHelperSymbols.ArrayKeyword).apply(env.lookupVariable(ReflectionHelperSymbols.DimensionsKeyword).apply(compounds.Compound.nil,null,globals).crossCons(env.lookupVariable(ReflectionHelperSymbols.StringKeyword).apply(compounds.Compound.nil,null,globals).crossCons(compounds.Compound.nil)),null,globals).crossCons(env.lookupVariable(ReflectionHelperSymbols.CurlyKeyword).apply(env.lookupVariable(ReflectionHelperSymbols.MapSegment).apply(new QueryClosure(2,env,globals).crossCons(env.lookupVariable(ReflectionHelperSymbols.Params).crossCons(compounds.Compound.nil)),null,globals).crossAppend(compounds.Compound.nil),null,globals).crossCons(compounds.Compound.nil)),null,globals);
 }

 /// <summary>
 /// Entry matcher for id 2; it keeps the same two-cell rule but binds Param.
 /// </summary>
 public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExtractSingleBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
 {
      PairFrame resultframe = PairFrame.nil;
 if (!(exp==compounds.Compound.nil||exp.cdr==compounds.Compound.nil))
 {
            resultframe=resultframe.addBinding(new Binding(ReflectionHelperSymbols.Param,(streams.Flowable)exp.car));

         return resultframe; 
 }
 return streams.KStream.theEmptyStream;
 }

 public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateAssertion(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
 {
 return EvaluateQueryOutcome(env,globals);
 }

 /// <summary>
 /// Returns the ParamName bound by a successful outcome match on the head of Param. If that match
 /// fails, it applies Id to a one-element compound built from
 /// ReflectionConstants.SystemStringEmpty.
 /// </summary>
 public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateQueryOutcome(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
 {
 Runtime.parser.sexpressions.Sexp exp=env.lookupVariable(ReflectionHelperSymbols.Param).getHead();
    Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult=null;
    Runtime.evaluator.environments.Frame cframe = PairFrame.nil;

 if ((matchresult=MatchOutcomeElement(exp,cframe,env,globals))!=streams.KStream.theEmptyStream)
 {
     env=env.adjoin((Frame)matchresult.getHead());
 return env.lookupVariable(ReflectionHelperSymbols.ParamName);
 }
 matchresult=PairFrame.nil;
 env=env.adjoin((Frame)matchresult.getHead());
 // The compound is built on the first fallback and kept in ReflectionConstants.CachedCompoundF, so
 // later calls reuse the same object.
 return env.lookupVariable(ReflectionHelperSymbols.IdKeyword).apply(ReflectionConstants.CachedCompoundF==null?ReflectionConstants.CachedCompoundF=new Runtime.parser.sexpressions.compounds.Compound(ReflectionConstants.SystemStringEmpty,compounds.Compound.nil):ReflectionConstants.CachedCompoundF,null, globals);
 }

 /// <summary>
 /// The element must be an OptParam form; MatchOutcomeSequence then scans its arguments.
 /// </summary>
 public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOutcomeElement(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
 {
 if ((exp = matcher.WfeHelper.wfeFunctorCheckExpression(exp,ReflectionHelperSymbols.OptParam)) != null )
 return MatchOutcomeArguments(((compounds.Compound)exp).cdr,cframe,env,globals);
 return streams.KStream.theEmptyStream;
 }
 public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOutcomeArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
 {
        return MatchOutcomeSequence(exp,exp,cframe,env,globals);
 }

 /// <summary>
 /// Greedily takes the leading arguments that are ByvalMarker forms without arguments into the
 /// IsByval segment, then requires the rest to begin with an IdMarker form. No other split is
 /// tried: the first element that does not match ends the prefix.
 /// </summary>
 public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOutcomeSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
 {
    Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult=null;
    Runtime.evaluator.environments.Frame iframe = cframe;    
    atoms.SegmentAtom isegvar = new atoms.SegmentAtom(iseg,exp);
    // Only cframe receives IsByval; iframe follows the frames returned by the item matches.
    cframe=cframe.addBinding(new Binding(ReflectionHelperSymbols.IsByval,(streams.Flowable)isegvar));
    for(;exp!=compounds.Compound.nil;) {
        // Each item is tested against iframe; on success exp moves past the item, and setEnd then
        // widens IsByval to cover it.
        if ((matchresult=MatchOutcomeItem(exp.car,iframe,env,globals))!=streams.KStream.theEmptyStream) {
            exp=exp.cdr;
            if (matchresult.isSingletonStream()) {
            iframe = (Frame)matchresult.getHead();
            } else {
               // With several frames, label 2 restarts the scan from the advanced exp for each
               // frame and keeps iseg, so IsByval still starts at the first argument.
               return matchresult.flatmap(new GenericInternalFunction(
       this, 2, new object[] { exp,iseg,env,globals }));
            }
        } else {
            // The first element that is not a ByvalMarker form starts the rest, which is matched
            // with IsByval bound.
            return MatchOutcomeRest(exp,cframe,env,globals);
        }
        isegvar.setEnd(exp);
    }
    // Reached when every argument was a ByvalMarker form; exp is nil, so the match fails.
    return MatchOutcomeRest(exp,cframe,env,globals);
}

 public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOutcomeItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
 {
        return MatchRuleFunctor(exp,cframe,env,globals);
 }

 /// <summary>
 /// exp.car must match as an IdMarker form; label 1 then binds Value from exp.cdr.
 /// </summary>
 public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOutcomeRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
 {
        if (exp!=compounds.Compound.nil)
 return MatchHeadPattern(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(
       this, 1, new object[] { exp.cdr,env,globals }));
 return streams.KStream.theEmptyStream;
 }

 /// <summary>
 /// Needs at least two elements after the head and binds Value to the first: after head h, (h v w)
 /// gives Value=v, while (h v) fails.
 /// </summary>
 public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindOutcomeVariable(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
 {
 if (!(exp==compounds.Compound.nil||exp.cdr==compounds.Compound.nil))
 {
            cframe=cframe.addBinding(new Binding(ReflectionHelperSymbols.Value,(streams.Flowable)exp.car));

         return cframe; 
 }
 return streams.KStream.theEmptyStream;
 }

 /// <summary>
 /// Two-step head match: MatchHeadFunctor binds ParamName, then label 0 binds Param to the element
 /// in each resulting frame.
 /// </summary>
 public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchHeadPattern(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
 {
    Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult=null;
 matchresult=MatchHeadFunctor(exp,cframe,env,globals);
 return matchresult.flatmap(new GenericInternalFunction(
       this, 0, new object[] { exp,env,globals }));
 }

 public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindHeadVariable(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
 {
 cframe=cframe.addBinding(new Binding(ReflectionHelperSymbols.Param,(streams.Flowable)exp));

 return cframe; 
 }

 /// <summary>
 /// Succeeds only for an IdMarker form that passes BindHeadArguments.
 /// </summary>
 public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchHeadFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
 {
 if ((exp = matcher.WfeHelper.wfeFunctorCheckExpression(exp,ReflectionHelperSymbols.IdMarker)) != null )
 return BindHeadArguments(((compounds.Compound)exp).cdr,cframe,env,globals);
 return streams.KStream.theEmptyStream;
 }
 /// <summary>
 /// Binds ParamName to the first argument: arguments (n t) give ParamName=n, while a single
 /// argument fails.
 /// </summary>
 public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindHeadArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
 {
 if (!(exp==compounds.Compound.nil||exp.cdr==compounds.Compound.nil))
 {
            cframe=cframe.addBinding(new Binding(ReflectionHelperSymbols.ParamName,(streams.Flowable)exp.car));

         return cframe; 
 }
 return streams.KStream.theEmptyStream;
 }
 /// <summary>
 /// Accepts a ByvalMarker form only when it has no arguments, as CheckRuleTail requires.
 /// </summary>
 public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRuleFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
 {
 if ((exp = matcher.WfeHelper.wfeFunctorCheckExpression(exp,ReflectionHelperSymbols.ByvalMarker)) != null )
 return CheckRuleTail(((compounds.Compound)exp).cdr,cframe,env,globals);
 return streams.KStream.theEmptyStream;
 }
 /// <summary>
 /// Returns the frame unchanged when no arguments remain; otherwise the match fails.
 /// </summary>
 public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckRuleTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
 {
 if (exp==compounds.Compound.nil) return cframe;
 return streams.KStream.theEmptyStream;
 }

 /// <summary>
 /// Id 0 only checks that args has at least two cells and binds nothing.
 /// </summary>
 public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExtractEmptyFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
 {
        PairFrame resultframe = PairFrame.nil;
 if (!(exp==compounds.Compound.nil||exp.cdr==compounds.Compound.nil))
 {
         return resultframe; 
 }
 return streams.KStream.theEmptyStream;
 }

 /// <summary>
 /// Body of id 0: calls the Segment function from env with an empty argument list.
 /// </summary>
 public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyEmptyRule(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
 {
 return env.lookupVariable(ReflectionHelperSymbols.Segment).apply(compounds.Compound.nil,null,globals);
 }

}
}
