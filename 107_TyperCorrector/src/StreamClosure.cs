/*
 * Implements four procedures of a Lisp-like runtime in one serializable closure, and closureid
 * picks which one apply runs. Each procedure first matches its argument list through a chain of
 * Match and Bind methods. Each step returns either a Frame of bindings or KStream.theEmptyStream
 * for no match. The procedure then runs a body in the closure's environment extended with that
 * frame, and the body looks up and calls other runtime procedures by symbol. When a step yields
 * several frames, work resumes through GenericInternalFunction continuations that call back into
 * call with a numeric label and a saved state array, so each label and state layout must agree
 * between the creating flatmap and call.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace TyperCorrector
{
    /// <summary>
    /// Closure ids 0 to 3 each pair one argument matcher with one body; matchers return frames
    /// directly as Flowables.
    /// </summary>
    [Serializable]
	public class StreamClosure : ClosureAtom {
		 /// <summary>
		 /// Argument matcher for closure 3: the list must hold exactly one element, and that
		 /// element must be an empty SegmentAtom. On success it returns PairFrame.nil, since
		 /// nothing is bound; any other shape, including no arguments or two, yields the empty
		 /// stream.
		 /// </summary>
		 public Flowable MatchEmptyTail(Compound exp, Environment env, Globals globals) {
		   Frame frame = PairFrame.nil;
		   // The double negation reads as exp is non-nil and exp.cdr is nil, that is, a
		   // one-element list.
		   if (!((exp == Compound.nil) || !(exp.cdr == Compound.nil)))
		   {
		       // A non-segment or a non-empty segment rejects the call; only an empty segment
		       // falls through to the final return of frame.
		       if (!(exp.car is SegmentAtom) || !(((SegmentAtom) exp.car).isEmpty()))
		       {
		           return KStream.theEmptyStream;
		       } else {
		       }
		   } else {
           return KStream.theEmptyStream;
		 
		   } return frame;
		 }
/// <summary>
/// Body of closure 3: once MatchEmptyTail succeeds the answer is FALSE regardless of the bindings.
/// </summary>
public Flowable ReturnFalse(Environment env, Globals globals) {
  return Globals.FALSE;
}
/// <summary>
/// Matcher for closure 2: the first argument must be a non-empty segment (binding T1 and Rest) and
/// the remaining list exactly one element (binding S). Example: args ([a b c] x) give T1=a, Rest=[b
/// c], S=x; args ([] x) fail in MatchSequenceStart.
/// </summary>
public Flowable MatchFirstThen(Compound exp, Environment env, Globals globals) {
  Frame frame = PairFrame.nil;
  if (exp != Compound.nil) { 
		Flowable flowable = MatchSegmentValue(exp.car, frame, env, globals);
    // The tail check runs as continuation label 6 on each frame the first step yields; the state
    // order exp.cdr, env, globals is what call case 6 casts.
    return flowable.flatmap(new GenericInternalFunction(this, 6, new object[] { exp.cdr, env, globals })); }
    else { return KStream.theEmptyStream; }
}
/// <summary>
/// Extends the incoming frame, so T1 and Rest stay bound alongside S; an empty tail or one with two
/// or more elements fails.
/// </summary>
public Flowable BindSingleElement(Compound exp, Frame cframe, Environment env, Globals globals) 
 {
           if (!((exp == Compound.nil) || !(exp.cdr == Compound.nil)))
          { cframe = cframe.addBinding(new Binding(SymbolCatalog.S, exp.car)); 
            return cframe;
          } else { return KStream.theEmptyStream; }
 }
/// <summary>
/// A non-segment value fails; a segment is unwrapped to its element list.
/// </summary>
public Flowable MatchSegmentValue(Sexp exp, Frame cframe, Environment env, Globals globals) {
  if (exp is SegmentAtom) { return MatchSequenceStart(((SegmentAtom) exp).segmentValue(), cframe, env, globals); } else {
     return KStream.theEmptyStream; 
  }
}
/// <summary>
/// Binds T1 to the first element and passes on the rest; an empty segment fails here, which is what
/// forces the segment argument to be non-empty.
/// </summary>
public Flowable MatchSequenceStart(Compound exp, Frame cframe, Environment env, Globals globals) 
 {
   if (exp != Compound.nil)
   { cframe = cframe.addBinding(new Binding(SymbolCatalog.T1, exp.car)); exp = exp.cdr; } else { return KStream.theEmptyStream; }
   return BindRemainingSegment(exp, exp, cframe,env,globals);
 }
/// <summary>
/// Wraps whatever list is left, possibly nil, in a new SegmentAtom bound to Rest; for a one-element
/// segment Rest is an empty segment. The iseg argument is not read.
/// </summary>
public Flowable BindRemainingSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
   return cframe = cframe.addBinding(new Binding(SymbolCatalog.Rest, new SegmentAtom(exp, Compound.nil)));
}
/// <summary>
/// Body of closure 2. FirstElem is T1 after DeepDeref. NewRes is the KeywordEmpty result when
/// FirstElem is an array form, otherwise ConsSegment(T1, S). If NewRes equals the KeywordEmpty
/// value, the result is Segment(NewRes) and Rest is not examined. Otherwise a non-empty Rest goes
/// with NewRes to RemoveArraysTypes, and an empty Rest returns SegmentReverse(NewRes). Example: T1
/// not an array form and Rest empty gives SegmentReverse applied to ConsSegment(T1, S).
/// </summary>
public Flowable EvaluateNotMatch(Environment env, Globals globals) {
  ((Sexp) env.defineVariable(SymbolCatalog.FirstElem, env.lookupVariable(SymbolCatalog.DeepDeref).apply(env.lookupVariable(SymbolCatalog.T1).crossCons(Compound.nil), (Flowable) null, globals))).forceAllSolutions();
  ((Sexp) env.defineVariable(SymbolCatalog.NewRes, (TestMatchSucceeds(env, globals).getHead() == Globals.FALSE) ? env.lookupVariable(SymbolCatalog.ConsSegment).apply(env.lookupVariable(SymbolCatalog.T1).crossCons(env.lookupVariable(SymbolCatalog.S).crossCons(Compound.nil)), (Flowable) null, globals) : env.lookupVariable(SymbolCatalog.KeywordEmpty).apply(Compound.nil, (Flowable) null, globals))).forceAllSolutions();
  Flowable re;
  // re is FALSE exactly when NewRes equals a fresh KeywordEmpty result, so the branch below tests
  // whether NewRes is empty.
  if (env.lookupVariable(SymbolCatalog.IsEqual).apply(env.lookupVariable(SymbolCatalog.KeywordEmpty).apply(Compound.nil, (Flowable) null, globals).crossCons(env.lookupVariable(SymbolCatalog.NewRes).crossCons(Compound.nil)), (Flowable) null, globals).getHead() != Globals.FALSE)
            re = Globals.FALSE;
        else
            re = Globals.TRUE;
  if (re.getHead() == Globals.FALSE) {
    return env.lookupVariable(SymbolCatalog.Segment).apply(env.lookupVariable(SymbolCatalog.NewRes).crossCons(Compound.nil), (Flowable) null, globals);
  } else {
    // IsEmptySegment answering FALSE means Rest still has elements to process.
    if (env.lookupVariable(SymbolCatalog.IsEmptySegment).apply(env.lookupVariable(SymbolCatalog.Rest).crossCons(Compound.nil), (Flowable) null, globals).getHead() == Globals.FALSE) {
    return env.lookupVariable(SymbolCatalog.RemoveArraysTypes).apply(env.lookupVariable(SymbolCatalog.Rest).crossCons(env.lookupVariable(SymbolCatalog.NewRes).crossCons(Compound.nil)), (Flowable) null, globals); }
    else { return env.lookupVariable(SymbolCatalog.SegmentReverse).apply(env.lookupVariable(SymbolCatalog.NewRes).crossCons(Compound.nil), (Flowable) null, globals); } 
  }

}
/// <summary>
/// Answers TRUE when FirstElem's head is a functor form headed by KeywordArray, with any arguments,
/// because the per-element check accepts everything; any other value gives FALSE. Only whether the
/// match produced something is used, and the frame is dropped.
/// </summary>
public Flowable TestMatchSucceeds(Environment env, Globals globals) {
    Sexp seg = env.lookupVariable(SymbolCatalog.FirstElem).getHead();
    Flowable flowable = null;
    Frame frame = PairFrame.nil;
    if ((flowable = MatchFunctorArguments(seg, frame, env, globals)) != KStream.theEmptyStream) {
            return Globals.TRUE;
        } else {
            flowable = PairFrame.nil;
            return Globals.FALSE; }

}
/// <summary>
/// wfeFunctorCheckExpression returns null when the expression is not a form with the given functor;
/// on success its cdr, the argument list, is walked.
/// </summary>
public Flowable MatchFunctorArguments(Sexp exp, Frame cframe, Environment env, Globals globals) {
    if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) SymbolCatalog.KeywordArray)) != null) { return MatchArgumentList(((Compound) exp).cdr, cframe, env, globals); }
        else { return KStream.theEmptyStream; }
}
public Flowable MatchArgumentList(Compound exp, Frame cframe, Environment env, Globals globals) {
    return MatchEachElement(exp, exp, cframe, env, globals);
}
/// <summary>
/// Walks the list with the per-element check, threading the frame forward while each check yields a
/// single frame. If a check yields several frames, the loop stops and resumes through label 5 once
/// per frame with the remaining tail, so exp has already advanced past the current element when the
/// continuation is built. A failed check reaches FinishIfExhausted with a non-nil list, giving the
/// empty stream; an empty list succeeds at once.
/// </summary>
public Flowable MatchEachElement(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
    Flowable flowable = null;
    Frame frame = cframe;
    while (exp != Compound.nil) { if ((flowable = PassThroughFrame(exp.car, frame, env, globals)) == KStream.theEmptyStream) {
        return FinishIfExhausted(exp, cframe, env, globals);
        } else { exp = exp.cdr; if (flowable.isSingletonStream()) { frame = (Frame) flowable.getHead(); } else {
     return flowable.flatmap(new GenericInternalFunction(this, 5, new object[] { exp, iseg, env, globals }));
      } } } return FinishIfExhausted(exp, cframe, env, globals); 
}
/// <summary>
/// Accepts any element, so only the list shape matters for the KeywordArray test.
/// </summary>
public Flowable PassThroughFrame(Sexp exp, Frame cframe, Environment env, Globals globals) {
  return cframe;
}
/// <summary>
/// nil means every element was consumed, which is the only success case.
/// </summary>
public Flowable FinishIfExhausted(Compound exp, Frame cframe, Environment env, Globals globals) {
    if (exp == Compound.nil) {
        return cframe;
    } else {
        return KStream.theEmptyStream;
    }
}
/// <summary>
/// Matcher for closure 1: exactly two arguments, bound in order to SymbName and S; any other count
/// fails before anything is bound.
/// </summary>
public Flowable BindPairOfArguments(Compound exp, Environment env, Globals globals) {
  Frame cframe = PairFrame.nil;
  if (exp.Length() == 2) { cframe = cframe.addBinding(new Binding(SymbolCatalog.SymbName, exp.car)); exp = exp.cdr; cframe = cframe.addBinding(new Binding(SymbolCatalog.S, exp.car)); exp = exp.cdr; return cframe;
  } else { return KStream.theEmptyStream; }
}
/// <summary>
/// Body of closure 1, a chain of tests on S. When IsAllTypeCategory holds for TcatObject, the
/// result is GetCommonAncestor(S). Otherwise, when S is an array or control array, it is
/// GetControlArray(S). Otherwise, if CategoryConflict answers true, the code passes a test of
/// Globals.TRUE's head and reaches ResolveAlternative; if it answers false, ResolveVariableBinding
/// runs. Each test is a full procedure call, and later ones run only when earlier ones fail.
/// </summary>
public Flowable EvaluateConditional(Environment env, Globals globals) {
  return (env.lookupVariable(SymbolCatalog.IsAllTypeCategory).apply(((Sexp) SymbolCatalog.TcatObject).crossCons(env.lookupVariable(SymbolCatalog.S).crossCons(Compound.nil)), (Flowable) null, globals).getHead() != Globals.FALSE) ? env.lookupVariable(SymbolCatalog.GetCommonAncestor).apply(env.lookupVariable(SymbolCatalog.S).crossCons(Compound.nil), (Flowable) null, globals) : (env.lookupVariable(SymbolCatalog.IsArrayOrControlArray).apply(env.lookupVariable(SymbolCatalog.S).crossCons(Compound.nil), (Flowable) null, globals).getHead() != Globals.FALSE) ? env.lookupVariable(SymbolCatalog.GetControlArray).apply(env.lookupVariable(SymbolCatalog.S).crossCons(Compound.nil), (Flowable) null, globals) : (env.lookupVariable(SymbolCatalog.CategoryConflict).apply(env.lookupVariable(SymbolCatalog.S).crossCons(Compound.nil), (Flowable) null, globals).getHead() != Globals.FALSE ? Globals.FALSE : Globals.TRUE).getHead() == Globals.FALSE ? (((Sexp) Globals.TRUE).getHead() == Globals.FALSE ? Globals.FALSE : ResolveAlternative(env, globals)) : ResolveVariableBinding(env, globals);
}
/// <summary>
/// Defines A as Latice(S) and B as A, then overwrites B with Burbuja(A). An empty B is returned as
/// is; a non-empty B goes through GetAllSameStrength, then SegmentReverse, then
/// ResolveSameStrength.
/// </summary>
public Flowable ResolveVariableBinding(Environment env, Globals globals) {
  ((Sexp) env.defineVariable(SymbolCatalog.A, env.lookupVariable(SymbolCatalog.Latice).apply(env.lookupVariable(SymbolCatalog.S).crossCons(Compound.nil), (Flowable) null, globals))).forceAllSolutions();
  ((Sexp) env.defineVariable(SymbolCatalog.B, env.lookupVariable(SymbolCatalog.A))).forceAllSolutions();
  // setVariable replaces the binding B received on the previous line, and forceAllSolutions forces
  // the resulting stream here.
  env.setVariable(SymbolCatalog.B, env.lookupVariable(SymbolCatalog.Burbuja).apply(env.lookupVariable(SymbolCatalog.A).crossCons(Compound.nil), (Flowable) null, globals)).forceAllSolutions();
  // The TRUE/FALSE flip means an empty B produces FALSE, which selects B itself as the result.
  return ((env.lookupVariable(SymbolCatalog.IsEmptySegment).apply(env.lookupVariable(SymbolCatalog.B).crossCons(Compound.nil), (Flowable) null, globals).getHead() != Globals.FALSE) ? Globals.FALSE : Globals.TRUE).getHead() == Globals.FALSE ? env.lookupVariable(SymbolCatalog.B) : env.lookupVariable(SymbolCatalog.ResolveSameStrength).apply(env.lookupVariable(SymbolCatalog.SegmentReverse).apply(env.lookupVariable(SymbolCatalog.GetAllSameStrength).apply(env.lookupVariable(SymbolCatalog.B).crossCons(Compound.nil), (Flowable) null, globals).crossCons(Compound.nil), (Flowable) null, globals).crossCons(Compound.nil), (Flowable) null, globals);
}
/// <summary>
/// Defines TheLatice as Latice applied to ResolveColorTypes(S). If TheLatice is not a segment whose
/// elements all pass the scalar-object type check, the result is KeywordUnresolved(); otherwise
/// EvaluateAlternativeBranch decides.
/// </summary>
public Flowable ResolveAlternative(Environment env, Globals globals) {
  ((Sexp) env.defineVariable(SymbolCatalog.TheLatice, env.lookupVariable(SymbolCatalog.Latice).apply(env.lookupVariable(SymbolCatalog.ResolveColorTypes).apply(env.lookupVariable(SymbolCatalog.S).crossCons(Compound.nil), (Flowable) null, globals).crossCons(Compound.nil), (Flowable) null, globals))).forceAllSolutions();
  return (TestSegmentMatch(env, globals).getHead() == Globals.FALSE) ? env.lookupVariable(SymbolCatalog.KeywordUnresolved).apply(Compound.nil, (Flowable) null, globals) : EvaluateAlternativeBranch(env, globals);
}
/// <summary>
/// An empty segment passes, since the loop has nothing to reject; a non-segment head fails.
/// </summary>
public Flowable TestSegmentMatch(Environment env, Globals globals) {
    Sexp seg = env.lookupVariable(SymbolCatalog.TheLatice).getHead();
    Flowable flowable = null;
    Frame frame = PairFrame.nil;
    if ((flowable = MatchSegmentAtom(seg, frame, env, globals)) != KStream.theEmptyStream) {
            return Globals.TRUE;
        } else {
            flowable = PairFrame.nil;
            return Globals.FALSE; }
}
public Flowable MatchSegmentAtom(Sexp exp, Frame cframe, Environment env, Globals globals) {
  if (exp is SegmentAtom) { return MatchSegmentElements(((SegmentAtom) exp).segmentValue(), cframe, env, globals); } else {
     return KStream.theEmptyStream; 
  }
}
public Flowable MatchSegmentElements(Compound exp, Frame cframe, Environment env, Globals globals) {
    return MatchSegmentLoop(exp, exp, cframe, env, globals);
}
/// <summary>
/// Same walk as MatchEachElement, with the scalar-object type check and continuation label 4.
/// </summary>
public Flowable MatchSegmentLoop(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
    Flowable flowable = null;
    Frame frame = cframe;
    while (exp != Compound.nil) { if ((flowable = CheckElementType(exp.car, frame, env, globals)) == KStream.theEmptyStream) {
        return FinishSegmentMatch(exp, cframe, env, globals);
        } else { exp = exp.cdr; if (flowable.isSingletonStream()) { frame = (Frame) flowable.getHead(); } else {
     return flowable.flatmap(new GenericInternalFunction(this, 4, new object[] { exp, iseg, env, globals }));
      } } } return FinishSegmentMatch(exp, cframe, env, globals); }
/// <summary>
/// AMHelper.isType against CorrectorTypeScalarObjectTypes; the frame is returned unchanged, so this
/// step only filters.
/// </summary>
public Flowable CheckElementType(Sexp exp, Frame cframe, Environment env, Globals globals) {
    if (!(AMHelper.isType(SymbolCatalog.CorrectorTypeScalarObjectTypes, exp, env, globals))) {
    return KStream.theEmptyStream;
    } else { return cframe; }
}
public Flowable FinishSegmentMatch(Compound exp, Frame cframe, Environment env, Globals globals) {
    if (exp == Compound.nil) {
        return cframe;
    } else {
        return KStream.theEmptyStream;
    }
}
/// <summary>
/// re is TRUE when SymbName differs from ComAtomTable.EmptyString. Only then, and only if every
/// TheLatice element passes the without-default-property check, is a name built from SymbolWord,
/// DotSeparator and SymbName mapped by TyperBindingNameToOriginalCompleteNameImpl, wrapped by
/// AddObjectScalar and evaluated in ParentEnv, purely for its effect. The return value then depends
/// on IsCompatibleDefPropClassTypeWithScalarType(TheLatice).
/// </summary>
public Flowable EvaluateAlternativeBranch(Environment env, Globals globals) {
  Flowable re;
  if (env.lookupVariable(SymbolCatalog.IsEqual).apply(env.lookupVariable(SymbolCatalog.SymbName).crossCons(((Sexp) ComAtomTable.EmptyString).crossCons(Compound.nil)), (Flowable) null, globals).getHead() != Globals.FALSE)
            re = Globals.FALSE;
        else
            re = Globals.TRUE;
  ((re.getHead() == Globals.FALSE ? Globals.FALSE : EvaluateGuard(env, globals)).getHead() == Globals.FALSE ? Globals.TRUE : env.lookupVariable(SymbolCatalog.Eval).apply(env.lookupVariable(SymbolCatalog.AddObjectScalar).apply(env.lookupVariable(SymbolCatalog.TyperBindingNameToOriginalCompleteNameImpl).apply(env.lookupVariable(SymbolCatalog.StringAppend).apply(env.lookupVariable(SymbolCatalog.SymbolWord).crossCons(((Sexp) ComAtomTable.DotSeparator).crossCons(env.lookupVariable(SymbolCatalog.SymbName).crossCons(Compound.nil))), (Flowable) null, globals).crossCons(env.lookupVariable(SymbolCatalog.ParentEnv).crossCons(Compound.nil)), (Flowable) null, globals).crossCons(Compound.nil), (Flowable) null, globals).crossCons(env.lookupVariable(SymbolCatalog.ParentEnv).crossCons(Compound.nil)), (Flowable) null, globals)).forceAllSolutions();
  // A false compatibility answer gives KeywordUnresolved(); a true one gives ResolveMultiType of
  // SymbName and TheLatice with the TcatScalar category removed.
  return env.lookupVariable(SymbolCatalog.IsCompatibleDefPropClassTypeWithScalarType).apply(env.lookupVariable(SymbolCatalog.TheLatice).crossCons(Compound.nil), (Flowable) null, globals).getHead() == Globals.FALSE ? env.lookupVariable(SymbolCatalog.KeywordUnresolved).apply(Compound.nil, (Flowable) null, globals) : env.lookupVariable(SymbolCatalog.ResolveMultiType).apply(env.lookupVariable(SymbolCatalog.SymbName).crossCons(env.lookupVariable(SymbolCatalog.RemoveTheCategory).apply(((Sexp) SymbolCatalog.TcatScalar).crossCons(env.lookupVariable(SymbolCatalog.TheLatice).crossCons(Compound.nil)), (Flowable) null, globals).crossCons(Compound.nil)), (Flowable) null, globals);
}
/// <summary>
/// Same as TestSegmentMatch but uses the CorrectorTypeWithoutDefaultProperty check; an empty
/// segment passes.
/// </summary>
public Flowable EvaluateGuard(Environment env, Globals globals) {
    Sexp seg = env.lookupVariable(SymbolCatalog.TheLatice).getHead();
    Flowable flowable = null;
    Frame frame = PairFrame.nil;
    if ((flowable = MatchGuardedSegment(seg, frame, env, globals)) != KStream.theEmptyStream) {
            return Globals.TRUE;
        } else {
            flowable = PairFrame.nil;
            return Globals.FALSE; }
}
public Flowable MatchGuardedSegment(Sexp exp, Frame cframe, Environment env, Globals globals) {
  if (exp is SegmentAtom) { return MatchGuardedElements(((SegmentAtom) exp).segmentValue(), cframe, env, globals); } else {
     return KStream.theEmptyStream; 
  }
}
public Flowable MatchGuardedElements(Compound exp, Frame cframe, Environment env, Globals globals) {
    return MatchGuardedLoop(exp, exp, cframe, env, globals);
}
/// <summary>
/// Same walk again, resumed through continuation label 3 when a check yields several frames.
/// </summary>
public Flowable MatchGuardedLoop(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
    Flowable flowable = null;
    Frame frame = cframe;
    while (exp != Compound.nil) { if ((flowable = CheckGuardType(exp.car, frame, env, globals)) == KStream.theEmptyStream) {
        return FinishGuardedMatch(exp, cframe, env, globals);
        } else { exp = exp.cdr; if (flowable.isSingletonStream()) { frame = (Frame) flowable.getHead(); } else {
     return flowable.flatmap(new GenericInternalFunction(this, 3, new object[] { exp, iseg, env, globals }));
      } } } return FinishGuardedMatch(exp, cframe, env, globals); }
public Flowable CheckGuardType(Sexp exp, Frame cframe, Environment env, Globals globals) {
    if (!(AMHelper.isType(SymbolCatalog.CorrectorTypeWithoutDefaultProperty, exp, env, globals))) {
    return KStream.theEmptyStream;
    } else { return cframe; }
}
public Flowable FinishGuardedMatch(Compound exp, Frame cframe, Environment env, Globals globals) {
    if (exp == Compound.nil) {
        return cframe;
    } else {
        return KStream.theEmptyStream;
    }
}
/// <summary>
/// Matcher for closure 0: exactly two arguments. The first is bound to Type1, and the second must
/// be a KeywordArrow form, which is then bound whole to Type2. Example: args (t f), where f is a
/// KeywordArrow form, bind Type1=t and Type2=f; a second argument that is not such a form fails.
/// </summary>
public Flowable MatchPairedArguments(Compound exp, Environment env, Globals globals) {
  Frame cframe = PairFrame.nil;
  if (exp != Compound.nil) { cframe = cframe.addBinding(new Binding(SymbolCatalog.Type1, exp.car));
    exp = exp.cdr; } else { return KStream.theEmptyStream; }
  // After the first element is consumed, exactly one more must remain.
  if (!((exp == Compound.nil) || !(exp.cdr == Compound.nil)))
		   {
           return MatchTailWithStream(exp.car, cframe,env,globals);
		   } else {
           return KStream.theEmptyStream;
		 
		   }
}
/// <summary>
/// The form check runs first, and its frames reach BindExpression through label 1. That step
/// receives the original exp from state, so Type2 holds the whole form rather than its arguments.
/// </summary>
public Flowable MatchTailWithStream(Sexp exp, Frame cframe, Environment env, Globals globals) {
  Flowable flowable = null;
  flowable = MatchFunctorCheck(exp, cframe, env, globals);
  return flowable.flatmap(new GenericInternalFunction(this, 1, new object[] { exp, env, globals }));
}
public Flowable BindExpression(Sexp exp, Frame cframe, Environment env, Globals globals) {
   cframe = cframe.addBinding(new Binding(SymbolCatalog.Type2, exp));
    return cframe;
}
public Flowable MatchFunctorCheck(Sexp exp, Frame cframe, Environment env, Globals globals) {
    if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) SymbolCatalog.KeywordArrow)) != null) { return MatchFunctorTail(((Compound) exp).cdr, cframe, env, globals); }
        else { return KStream.theEmptyStream; }
}
public Flowable MatchFunctorTail(Compound exp, Frame cframe, Environment env, Globals globals) {
    return MatchFunctorLoop(exp, exp, cframe, env, globals);
}
/// <summary>
/// Resumed through continuation label 0; PassThroughElement accepts every argument, so any arrow
/// form with any arguments matches.
/// </summary>
public Flowable MatchFunctorLoop(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
    Flowable flowable = null;
    Frame frame = cframe;
    while (exp != Compound.nil) { if ((flowable = PassThroughElement(exp.car, frame, env, globals)) == KStream.theEmptyStream) {
        return FinishFunctorMatch(exp, cframe, env, globals);
        } else { exp = exp.cdr; if (flowable.isSingletonStream()) { frame = (Frame) flowable.getHead(); } else {
     return flowable.flatmap(new GenericInternalFunction(this, 0, new object[] { exp, iseg, env, globals }));
      } } } return FinishFunctorMatch(exp, cframe, env, globals);
}
public Flowable PassThroughElement(Sexp exp, Frame cframe, Environment env, Globals globals) {
  return cframe;
}
public Flowable FinishFunctorMatch(Compound exp, Frame cframe, Environment env, Globals globals) {
    if (exp == Compound.nil) {
        return cframe;
    } else {
        return KStream.theEmptyStream;
    }
}
/// <summary>
/// Body of closure 0: calls IsCompatibleScalarTypes with Type1 and the value MUtils.the_sexecuting
/// builds from Obj and Type2.
/// </summary>
public Flowable EvaluateSexecutingBinding(Environment env, Globals globals) {
return env.lookupVariable(SymbolCatalog.IsCompatibleScalarTypes).apply(env.lookupVariable(SymbolCatalog.Type1).crossCons(MUtils.the_sexecuting(SymbolCatalog.Obj, env.lookupVariable(SymbolCatalog.Type2)).crossCons(Compound.nil)), (Flowable) null, globals);
 }public override Flowable call(int label, object[] state, Sexp arg) {Flowable retval = null;switch(label) {case 7:
InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
    // Label 7, created by closure 2 under CallXOperator, runs EvaluateNotMatch in this closure's
    // env extended with the head frame of arg; state[0] is globals. The extended env passes
    // through the static InternalFunction.addjoinresult, which is shared by every writer of that
    // field.
    retval = EvaluateNotMatch(InternalFunction.addjoinresult, (Globals) state[0]);
    break;
// Labels 6, 5, 4, 3, 1 and 0 resume a matcher or bind step. State entries are cast in the order
// the creating flatmap stored them, so both sides must change together.
case 6:
    retval = BindSingleElement((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
    break;
case 5:
    retval = MatchEachElement((Compound) state[0], (Compound) state[1], (Frame) arg, (Environment) state[2], (Globals) state[3]);
    break;
case 4:
    retval = MatchSegmentLoop((Compound) state[0], (Compound) state[1], (Frame) arg, (Environment) state[2], (Globals) state[3]);
    break;
case 3:
    retval = MatchGuardedLoop((Compound) state[0], (Compound) state[1], (Frame) arg, (Environment) state[2], (Globals) state[3]);
    break;
case 2:
    // Label 2 does for closure 0 what label 7 does for closure 2, running
    // EvaluateSexecutingBinding per frame.
    InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
    retval = EvaluateSexecutingBinding(InternalFunction.addjoinresult, (Globals) state[0]);
    break;
case 1:
    retval = BindExpression((Sexp) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
    break;
case 0:
    retval = MatchFunctorLoop((Compound) state[0], (Compound) state[1], (Frame) arg, (Environment) state[2], (Globals) state[3]);
    break;
}return retval;}  
/// <summary>
/// Selects which matcher and body apply runs, 0 to 3; getcopy carries it to the copy.
/// </summary>
public int closureid = 0;
		/// <summary>
		/// Only cid and env are kept; the globals argument is not stored.
		/// </summary>
		public StreamClosure(int cid, Environment env, Globals globals) : base(env) {
			closureid = cid;
		}
		/// <summary>
		/// Runs the matcher for closureid on args, then the body in env adjoined with the first
		/// frame. For closures 2 and 0, when exp is SymbolCatalog.CallXOperator, the body instead
		/// runs through flatmap over every matched frame. On no match, CallXOperator gets the empty
		/// stream, a SymbolAtom exp is returned itself, and anything else raises
		/// OutOfTheLanguageException. A closureid outside 0 to 3 leaves temp and flowable null, so
		/// null is returned.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)	{
		  	Flowable flowable = null;
			Flowable temp = null;
            switch (closureid) {
                case 3:
                temp=MatchEmptyTail(args, env, globals);
                if (temp != KStream.theEmptyStream) {
                    flowable= ReturnFalse(env.adjoin((Frame) temp.getHead()), globals); }
                break;
                case 2:
                temp=MatchFirstThen(args, env, globals);
    			if (temp != KStream.theEmptyStream) {
        			if (exp != SymbolCatalog.CallXOperator) {
          			 flowable =EvaluateNotMatch(env.adjoin((Frame) temp.getHead()), globals);
        			} else {
          			flowable = temp.flatmap(new GenericInternalFunction(this, 7, new object[] { globals }));
        			}
      			}
                break;
                case 1:
                temp=BindPairOfArguments(args, env, globals);
                if (temp != KStream.theEmptyStream) {
                    flowable= EvaluateConditional(env.adjoin((Frame) temp.getHead()), globals); }
                break;
                case 0:
                temp=MatchPairedArguments(args, env, globals);
			    if (temp != KStream.theEmptyStream) {
                    if (exp != SymbolCatalog.CallXOperator) {
                        flowable= EvaluateSexecutingBinding(env.adjoin((Frame) temp.getHead()), globals);
			        } else {
                        flowable = temp.flatmap(new GenericInternalFunction(this, 2, new object[] { globals }));
             	    } }
		        break;
                 }
			 if (temp == KStream.theEmptyStream) {
					  if (exp == SymbolCatalog.CallXOperator) {
						return KStream.theEmptyStream;
						}
					 if (exp is SymbolAtom) return (Flowable) exp;
					 else throw new OutOfTheLanguageException(exp);
				  }
			 return flowable;}
     /// <summary>
     /// Rebinds the same procedure to another environment; the null globals does not matter,
     /// because the constructor does not keep it.
     /// </summary>
     public override ClosureAtom getcopy(Environment env) {
			return new StreamClosure(closureid, env, null);
		}
	}
} 
