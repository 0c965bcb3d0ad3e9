/*
 * Implements a closure whose apply picks one of several argument shapes by closureid, binds the
 * arguments into a frame, and evaluates a body in the closure's environment extended by that
 * frame, returning a lazy Flowable stream. The main clause takes three arguments. It searches the
 * second, a segment, for an element that is either an Assign form or a CallMarker form whose
 * pattern names the bound ControlName, trying each position in turn and interleaving the
 * alternatives. Continuations are GenericInternalFunction and GenericPromise objects built with
 * this object, a numeric label and a state array, and call maps each label to the next matching
 * step. The two nested matchers check a (Dot (This) (Id name)) shape against ControlName. When the
 * chosen clause binds nothing, apply returns the empty stream, returns the symbol it was applied
 * to, or throws.
 */
using System;

using System.Runtime;

using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.exceptions;


using Sexp = Zenletia.Kablok.Runtime.parser.sexpressions.Sexp;
using SymbolAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom;
using SegmentAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom;
using Compound = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound;

using Globals = Zenletia.Kablok.Runtime.evaluator.Globals;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Frame = Zenletia.Kablok.Runtime.evaluator.environments.Frame;
using PairFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame;
using Binding = Zenletia.Kablok.Runtime.evaluator.environments.Binding;

using Flowable = Zenletia.Kablok.Runtime.evaluator.streams.Flowable;
using Forzable = Zenletia.Kablok.Runtime.evaluator.streams.Forzable;
using KStream = Zenletia.Kablok.Runtime.evaluator.streams.KStream;
using InternalFunction = Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction;

using ClosureAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom;

using WfeHelper = Zenletia.Kablok.Runtime.matcher.WfeHelper;
using SchMatcherInternalFunction = Zenletia.Kablok.Runtime.matcher.SchMatcherInternalFunction;
using SchMatcherFuncList = Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList;
using SchMatcherFunc = Zenletia.Kablok.Runtime.matcher.SchMatcherFunc;
using MatchSchArgs = Zenletia.Kablok.Runtime.matcher.MatchSchArgs;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_svmft_uif_jojujbmj_f_nfuipe_mtq {
[Serializable]
public class FormStream : ClosureAtom {
/// <summary>
/// Selects the clause in apply: 0 and 1 take three arguments (0 binds them as given, 1 also
/// searches the segment), 2 takes two and 3 takes one. Any other value matches no case in apply.
/// </summary>
public int closureid = 0;
/// <summary>
/// The globals argument is not stored. The environment goes to the ClosureAtom base, where apply
/// and call read it as env.
/// </summary>
public FormStream(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals) : base (env){
    
    closureid = cid;
}
/// <summary>
/// Succeeds only for a list of exactly one argument, such as (x); nil or (x y) give the empty
/// stream. The argument is not bound, so the result is the empty frame PairFrame.nil, which apply
/// adjoins as a frame with no bindings.
/// </summary>
public Flowable MatchAtMostOneArg (Compound exp, Environment env, Globals globals) {
    Frame frame = PairFrame.nil;
    if(exp != Compound.nil && exp.cdr == Compound.nil){
        
        return frame;
    }
    else {
        return KStream.theEmptyStream;
    }
}
/// <summary>
/// Applies the closure bound to Segment to a one-element list holding TokenTable.EmptyAtom. That
/// list is built on the first call and kept in the static TokenTable.CompoundCache02, so later
/// calls pass the same instance.
/// </summary>
public Flowable ApplyWithEmptyArgs (Environment env, Globals globals) {
    Flowable temp = env.lookupVariable(SymbolCatalog.Segment);
    Compound sym0;
    if(TokenTable.CompoundCache02 != null)
        sym0 = TokenTable.CompoundCache02;
    else {
        sym0 = new Compound(
            (Sexp)TokenTable.EmptyAtom, 
                (Compound)Compound.nil);
        TokenTable.CompoundCache02 = sym0;
    }
    return temp.apply(sym0, null, globals);
}
/// <summary>
/// Requires a list of length exactly two; binds the first element to ControlName and the second to
/// Properties in a fresh frame.
/// </summary>
public Flowable BindTwoArguments (Compound exp, Environment env, Globals globals) {
    Frame frame = PairFrame.nil;
    if(exp.Length() == 2){
        
        frame = frame.addBinding(new Binding(SymbolCatalog.ControlName, (Flowable) exp.car));
        exp = (Compound)exp.cdr;
        frame = frame.addBinding(new Binding(SymbolCatalog.Properties, (Flowable) exp.car));
        exp = (Compound)exp.cdr;
        return frame;
    }
    else {
        return KStream.theEmptyStream;
    }
}
/// <summary>
/// Runs a three-stage pipeline in the adjoined environment. GetPropertiesForThisControl is applied
/// to (ControlName Properties 0), its result is passed as the only argument to OrderProperties, and
/// that result as the only argument to RemoveStatementCounter.
/// </summary>
public Flowable ExpandTwoArgumentCall (Environment env, Globals globals) {
    Flowable temp_remove = env.lookupVariable(SymbolCatalog.RemoveStatementCounter);
    Flowable temp_order = env.lookupVariable(SymbolCatalog.OrderProperties);
    Flowable temp_properties = env.lookupVariable(SymbolCatalog.GetPropertiesForThisControl);
    Flowable crosscons_exp = env.lookupVariable(SymbolCatalog.ControlName).crossCons(env.lookupVariable(SymbolCatalog.Properties).crossCons(((Sexp)TokenTable.ZeroAtom).crossCons((Flowable)Compound.nil)));
    Flowable temp_found = temp_properties.apply(crosscons_exp, null, globals);
    Flowable temp_ordered = temp_order.apply(temp_found.crossCons((Flowable)Compound.nil), null, globals);
    return temp_remove.apply(temp_ordered.crossCons((Flowable)Compound.nil), null, globals);
}
/// <summary>
/// Binds the first argument to ControlName, then requires the second to be a SegmentAtom and
/// searches it. Each resulting frame goes through label 6 to BindSingleValue, which needs exactly
/// one argument left and binds it to Counter. So (name seg n) yields one frame per match, while
/// (name), (name seg) or (name seg n m) yield the empty stream.
/// </summary>
public Flowable BindFirstAndEvaluateRest (Compound exp, Environment env, Globals globals) {
    Frame frame = PairFrame.nil;
    if(exp != Compound.nil){
        
        frame = frame.addBinding(new Binding(SymbolCatalog.ControlName, (Flowable) exp.car));
        exp = exp.cdr;
    }
    else {
        return KStream.theEmptyStream;
    }
    if(exp != Compound.nil){
        
        Flowable temp = EvaluateSegment(exp.car, frame, env, globals);
        // The state order (remaining arguments, env, globals) must match how call unpacks label 6.
        InternalFunction tempIF = new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 6, new object[]{ exp.cdr, env, globals});
        return temp.flatmap(tempIF);
    }
    else {
        return KStream.theEmptyStream;
    }
}
/// <summary>
/// Extends the frame produced by the search, so ControlName, S1, PropSet, S2 and the matched form's
/// bindings stay visible next to Counter.
/// </summary>
public Flowable BindSingleValue (Compound exp, Frame cframe, Environment env, Globals globals) {
    if(exp != Compound.nil && exp.cdr == Compound.nil){
        
        cframe = cframe.addBinding(new Binding(SymbolCatalog.Counter, (Flowable) exp.car));
        return cframe;
    }
    else {
        return KStream.theEmptyStream;
    }
}
/// <summary>
/// A second argument that is not a SegmentAtom, such as a plain list, produces no frames.
/// </summary>
public Flowable EvaluateSegment (Sexp exp, Frame cframe, Environment env, Globals globals) {
    if(exp is SegmentAtom){
        
        return ExpandSegment(((SegmentAtom)exp).segmentValue(), cframe, env, globals);
    }
    else {
        return KStream.theEmptyStream;
    }
}
/// <summary>
/// Starts with the cursor and the segment start both at the first element, so the first prefix
/// tried is empty.
/// </summary>
public Flowable ExpandSegment (Compound exp, Frame cframe, Environment env, Globals globals) {
    return InterleaveSegmentEvaluation(exp, exp, cframe, env, globals);
}
/// <summary>
/// Lazily tries each element as the matched one. S1 is bound to a SegmentAtom from iseg up to the
/// cursor exp. Because that same object is already in the frame, setEnd widens S1 as the cursor
/// moves past elements that produced nothing. For (a b c), a is tried first with S1 = (); if a
/// fails, S1 becomes (a) and b is tried. At the first position with results, those results are
/// interleaved with a label 5 promise that resumes one element further on.
/// </summary>
public Flowable InterleaveSegmentEvaluation (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
    Frame savedframe = cframe;
    Flowable temp = null;
    SegmentAtom segment = new SegmentAtom(iseg, exp);
    cframe = cframe.addBinding(new Binding(SymbolCatalog.S1, (Flowable) segment));
    while(exp != Compound.nil){
        
        temp = EvaluateSequence(exp, cframe, env, globals);
        if(temp != KStream.theEmptyStream){
            
            // savedframe is the frame before S1 was added, so the resumed search builds a fresh
            // SegmentAtom instead of reusing this one.
            Forzable promise = new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 5, new object[]{ exp, iseg, savedframe, env, globals});
            return temp.interleave(promise);
        }
        exp = exp.cdr;
        segment.setEnd(exp);
    }
    // Reached only when no position produced results. With exp now nil, EvaluateSequence returns
    // the empty stream.
    return EvaluateSequence(exp, cframe, env, globals);
}
/// <summary>
/// Matches the element at the cursor through EvaluateThenContinue, then uses label 4 to bind the
/// elements after it to S2. An empty remainder gives the empty stream.
/// </summary>
public Flowable EvaluateSequence (Compound exp, Frame cframe, Environment env, Globals globals) {
    if(exp != Compound.nil){
        
        Flowable temp = EvaluateThenContinue(exp.car, cframe, env, globals);
        InternalFunction tempIF = new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 4, new object[]{ exp.cdr, env, globals});
        return temp.flatmap(tempIF);
    }
    else {
        return KStream.theEmptyStream;
    }
}
public Flowable BindWholeSegment (Compound exp, Frame cframe, Environment env, Globals globals) {
    return BindRestSegment(exp, exp, cframe, env, globals);
}
/// <summary>
/// iseg is not read. S2 runs from exp to the end of the list: for (a b c) with a matched, S2 is (b
/// c).
/// </summary>
public Flowable BindRestSegment (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
    cframe = cframe.addBinding(new Binding(SymbolCatalog.S2, (Flowable) new SegmentAtom(exp, (Compound)Compound.nil)));
    return cframe;
}
/// <summary>
/// Each frame from matching the element is passed to label 3, which binds the element itself to
/// PropSet.
/// </summary>
public Flowable EvaluateThenContinue (Sexp exp, Frame cframe, Environment env, Globals globals) {
    Flowable temp = InterleaveExpression(exp, cframe, env, globals);
    InternalFunction tempIF = new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, new object[]{ exp, env, globals});
    return temp.flatmap(tempIF);
}
public Flowable BindExpression (Sexp exp, Frame cframe, Environment env, Globals globals) {
    cframe = cframe.addBinding(new Binding(SymbolCatalog.PropSet, (Flowable) exp));
    return cframe;
}
/// <summary>
/// Offers two alternative shapes for the element. Assign forms are tried at once, CallMarker forms
/// are deferred in a label 2 promise, and interleave merges both streams.
/// </summary>
public Flowable InterleaveExpression (Sexp exp, Frame cframe, Environment env, Globals globals) {
    Frame savedframe = cframe;
    Flowable temp = CheckSpecialFormThenMatch(exp, cframe, env, globals);
    // The promise keeps the frame from before the Assign attempt, so the CallMarker branch starts
    // from the same bindings.
    Forzable promise = new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 2, new object[]{ exp, savedframe, env, globals});
    return temp.interleave(promise);
}
public Flowable DispatchWfeExpression (Sexp exp, Frame cframe, Environment env, Globals globals) {
    return CheckFunctorThenBody(exp, cframe, env, globals);
}
/// <summary>
/// wfeFunctorCheckExpression yields null when the check against CallMarker fails; otherwise the cdr
/// of its result holds the form's arguments.
/// </summary>
public Flowable CheckFunctorThenBody (Sexp exp, Frame cframe, Environment env, Globals globals) {
    exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolCatalog.CallMarker);
    if(exp != null){
        
        return MatchArgumentsThenEvaluate(((Compound)exp).cdr, cframe, env, globals);
    }
    else {
        return KStream.theEmptyStream;
    }
}
/// <summary>
/// The first argument is matched by MatchSchArgs with a BindingMatcher, which needs it to name the
/// bound ControlName. Each matched frame then passes through a SchMatcherInternalFunction tagged
/// Sch2. Label 1 binds the remaining arguments, however many, to Args.
/// </summary>
public Flowable MatchArgumentsThenEvaluate (Compound exp, Frame cframe, Environment env, Globals globals) {
    if(exp != Compound.nil){
        
        Flowable temp_matched = new MatchSchArgs().apply(new SchMatcherFuncList(new BindingMatcher(env), null), exp.car, cframe, env, globals);
        Flowable temp = temp_matched.flatmap(new SchMatcherInternalFunction(SymbolCatalog.Sch2, new SchMatcherFuncList(new BindingMatcher(env), null), exp.car, env));
        InternalFunction tempIF = new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object[]{ exp.cdr, env, globals});
        return temp.flatmap(tempIF);
    }
    else {
        return KStream.theEmptyStream;
    }
}
public Flowable BindTailSegmentEntry (Compound exp, Frame cframe, Environment env, Globals globals) {
    return BindTailSegment(exp, exp, cframe, env, globals);
}
/// <summary>
/// iseg is not read. Args covers every argument after the first, including none, so this step
/// cannot fail.
/// </summary>
public Flowable BindTailSegment (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
    cframe = cframe.addBinding(new Binding(SymbolCatalog.Args, (Flowable) new SegmentAtom(exp, (Compound)Compound.nil)));
    return cframe;
}
public Flowable CheckSpecialFormThenMatch (Sexp exp, Frame cframe, Environment env, Globals globals) {
    // The same null-on-failure check as the CallMarker branch, this time against Assign.
    exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolCatalog.Assign);
    if(exp != null){
        
        return MatchAndEvaluateArguments(((Compound)exp).cdr, cframe, env, globals);
    }
    else {
        return KStream.theEmptyStream;
    }
}
/// <summary>
/// Mirrors MatchArgumentsThenEvaluate but uses ExpressionMatcher and Sch1, and label 0 requires
/// exactly one further argument, bound to Value. For example, (Assign target v) binds Value to v,
/// while (Assign target) or (Assign target v w) yields nothing.
/// </summary>
public Flowable MatchAndEvaluateArguments (Compound exp, Frame cframe, Environment env, Globals globals) {
    if(exp != Compound.nil){
        
        Flowable temp_matched = new MatchSchArgs().apply(new SchMatcherFuncList(new ExpressionMatcher(env), null), exp.car, cframe, env, globals);
        Flowable temp = temp_matched.flatmap(new SchMatcherInternalFunction(SymbolCatalog.Sch1, new SchMatcherFuncList(new ExpressionMatcher(env), null), exp.car, env));
        InternalFunction tempIF = new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[]{ exp.cdr, env, globals});
        return temp.flatmap(tempIF);
    }
    else {
        return KStream.theEmptyStream;
    }
}
public Flowable BindSingleArgument (Compound exp, Frame cframe, Environment env, Globals globals) {
    if(exp != Compound.nil && exp.cdr == Compound.nil){
        
        cframe = cframe.addBinding(new Binding(SymbolCatalog.Value, (Flowable) exp.car));
        return cframe;
    }
    else {
        return KStream.theEmptyStream;
    }
}
/// <summary>
/// Builds the result for one match in the adjoined environment. Epair is applied to (PropSet
/// Counter). Segment is applied to S1 and S2 joined with crossAppend, which is the searched segment
/// without the matched element. Plus computes Counter + 1. GetPropertiesForThisControl is then
/// applied to (ControlName joined next). For example, with S1 = (a), PropSet = b, S2 = (c) and
/// Counter 2, that call receives (a c) and 3. The final Segment call gets the pair followed by that
/// result, joined with crossAppend.
/// </summary>
public Flowable ExpandDerivedForm (Environment env, Globals globals) {
    Flowable temp_segment = env.lookupVariable(SymbolCatalog.Segment);
    Flowable temp_pair = env.lookupVariable(SymbolCatalog.Epair).apply(
        env.lookupVariable(SymbolCatalog.PropSet).crossCons(env.lookupVariable(SymbolCatalog.Counter).crossCons((Flowable)Compound.nil)), 
        null, globals);
    Flowable temp_properties = env.lookupVariable(SymbolCatalog.GetPropertiesForThisControl);
    Flowable temp_name = env.lookupVariable(SymbolCatalog.ControlName);
    Flowable temp_joined = env.lookupVariable(SymbolCatalog.Segment).apply(
        env.lookupVariable(SymbolCatalog.S1).crossAppend(env.lookupVariable(SymbolCatalog.S2).crossAppend((Flowable)Compound.nil)), 
        null, globals);
    Flowable temp_next = env.lookupVariable(SymbolCatalog.Plus).apply(
        env.lookupVariable(SymbolCatalog.Counter).crossCons(((Sexp)TokenTable.OneAtom).crossCons((Flowable)Compound.nil)), 
        null, globals);
    Flowable temp_found = temp_properties.apply(
        temp_name.crossCons(temp_joined.crossCons(temp_next.crossCons((Flowable)Compound.nil))), 
        null, globals);
    return temp_segment.apply(temp_pair.crossCons(temp_found.crossAppend((Flowable)Compound.nil)), null, globals);
}
/// <summary>
/// Checks only the length; the three values are bound as given to ControlName, Properties and
/// Counter.
/// </summary>
public Flowable BindThreeArguments (Compound exp, Environment env, Globals globals) {
    Frame frame = PairFrame.nil;
    if(exp.Length() == 3){
        
        frame = frame.addBinding(new Binding(SymbolCatalog.ControlName, (Flowable) exp.car));
        exp = (Compound)exp.cdr;
        frame = frame.addBinding(new Binding(SymbolCatalog.Properties, (Flowable) exp.car));
        exp = (Compound)exp.cdr;
        frame = frame.addBinding(new Binding(SymbolCatalog.Counter, (Flowable) exp.car));
        exp = (Compound)exp.cdr;
        return frame;
    }
    else {
        return KStream.theEmptyStream;
    }
}
public Flowable ApplyEmptyArguments (Environment env, Globals globals) {
    // Segment is applied to the empty list, so the bound arguments are not passed on.
    return env.lookupVariable(SymbolCatalog.Segment).apply((Compound)Compound.nil, null, globals);
}

/// <summary>
/// Continuation entry point, with each label mapped to the step it resumes. Flatmap labels (0, 1,
/// 3, 4, 6, 7) receive the current frame as arg. Promise labels 2 and 5 ignore arg and take all
/// their inputs from state. An unlisted label returns null.
/// </summary>
public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call (int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
    Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
    switch(label){
        case 0: {
            result = BindSingleArgument((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
            break;
        }
        case 1: {
            result = BindTailSegmentEntry((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
            break;
        }
        case 2: {
            result = DispatchWfeExpression((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
            break;
        }
        case 3: {
            result = BindExpression((Sexp)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
            break;
        }
        case 4: {
            result = BindWholeSegment((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
            break;
        }
        case 5: {
            // Resumes the segment search one element past the position that has just produced
            // results.
            result = this.InterleaveSegmentEvaluation(((Compound)state[0]).cdr, 
                (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
            break;
        }
        case 6: {
            result = BindSingleValue((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
            break;
        }
        case 7: {
            // Adjoins the frame to this closure's own captured env, not to an environment carried
            // in state. The result is written to the static InternalFunction.addjoinresult before
            // being read back, so that field holds the environment of the most recently expanded
            // frame.
            Zenletia.Kablok.Runtime.evaluator.environments.Environment adjoin_environment_1575  = 
                env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead()));
            InternalFunction.addjoinresult = adjoin_environment_1575;
            result = ExpandDerivedForm(InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
            break;
        }
        
    }
    return result;
}
/// <summary>
/// For the clause chosen by closureid, binds args into a frame and on success runs the clause body
/// in env adjoined with the head frame. exp is compared with CallXOperator: that decides how many
/// frames clause 1 uses and what happens when binding fails.
/// </summary>
public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
    Zenletia.Kablok.Runtime.evaluator.streams.Flowable newstream = null;
    Zenletia.Kablok.Runtime.evaluator.streams.Flowable temp = null;
    switch(closureid){
        case 0: {
            temp = BindThreeArguments(args, env, globals);
            if (temp != KStream.theEmptyStream) { // non-deterministic if
                newstream = ApplyEmptyArguments(env.adjoin(((Frame)temp.getHead())), globals);
            }// end non-deterministic if
            break;
        }
        case 1: {
            temp = BindFirstAndEvaluateRest(args, env, globals);
            if (temp != KStream.theEmptyStream) { // non-deterministic if
                // Under CallXOperator every frame from the segment search is expanded through
                // label 7 and the results are flattened into one stream. Otherwise only the first
                // frame is expanded.
                if(exp == SymbolCatalog.CallXOperator){
                    Flowable temp_1367953531 = temp;
                    InternalFunction tempIF = new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 7, new object[]{ globals});
                    newstream = temp_1367953531.flatmap(tempIF);
                } else {
                    newstream = ExpandDerivedForm(env.adjoin(((Frame)temp.getHead())), globals);
                }
            }// end non-deterministic if
            break;
        }
        case 2: {
            temp = BindTwoArguments(args, env, globals);
            if (temp != KStream.theEmptyStream) { // non-deterministic if
                newstream = ExpandTwoArgumentCall(env.adjoin(((Frame)temp.getHead())), globals);
            }// end non-deterministic if
            break;
        }
        case 3: {
            temp = MatchAtMostOneArg(args, env, globals);
            if (temp != KStream.theEmptyStream) { // non-deterministic if
                newstream = ApplyWithEmptyArgs(env.adjoin(((Frame)temp.getHead())), globals);
            }// end non-deterministic if
            break;
        }
        
    }//end switch
    
    // if fails
    if (temp == KStream.theEmptyStream){
        // When the binder produced the empty stream, CallXOperator gives the empty stream, a
        // SymbolAtom is returned unchanged, and any other exp raises OutOfTheLanguageException.
        if(exp == SymbolCatalog.CallXOperator) {
            newstream = KStream.theEmptyStream;
        } else if(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) {
            newstream = exp;
        } else {
            throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
        }
    }
    
    return newstream;
}
/// <summary>
/// Binds the same clause to another environment. globals is passed as null, which the constructor
/// does not read.
/// </summary>
public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
    return new FormStream(closureid, env, null);
}

/// <summary>
/// Succeeds when the expression passes the Dot check and its arguments are a This form with no
/// arguments followed by exactly one Id form, and the Id argument is equalp to ControlName's value
/// in the frame. On success the frame comes back unchanged, so no bindings are added.
/// </summary>
[Serializable]
public class BindingMatcher : SchMatcherFunc {
    private Environment env = null;
    public BindingMatcher(Environment e) {
        env = e;
    }
    public Flowable CheckBindingFunctor (Sexp exp, Frame cframe, Environment env, Globals globals) {
        exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolCatalog.Dot);
        if(exp != null){
            
            return MatchBindingList(((Compound)exp).cdr, cframe, env, globals);
        }
        else {
            return KStream.theEmptyStream;
        }
    }
    /// <summary>
    /// The first argument must be a This form. Label 0 then checks that exactly one Id form
    /// follows.
    /// </summary>
    public Flowable MatchBindingList (Compound exp, Frame cframe, Environment env, Globals globals) {
        if(exp != Compound.nil){
            
            Flowable temp = CheckBindingEnd(exp.car, cframe, env, globals);
            InternalFunction tempIF = new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[]{ exp.cdr, env, globals});
            return temp.flatmap(tempIF);
        }
        else {
            return KStream.theEmptyStream;
        }
    }
    /// <summary>
    /// Fails unless exactly one argument remains after the This form.
    /// </summary>
    public Flowable MatchSingleBinding (Compound exp, Frame cframe, Environment env, Globals globals) {
        if(exp != Compound.nil && exp.cdr == Compound.nil){
            
            return MatchWrappedBinding(exp.car, cframe, env, globals);
        }
        else {
            return KStream.theEmptyStream;
        }
    }
    public Flowable MatchWrappedBinding (Sexp exp, Frame cframe, Environment env, Globals globals) {
        exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolCatalog.Id);
        if(exp != null){
            
            return MatchBoundValue(((Compound)exp).cdr, cframe, env, globals);
        }
        else {
            return KStream.theEmptyStream;
        }
    }
    /// <summary>
    /// Compares by equalp against the first value bound to ControlName in cframe, the frame built
    /// earlier by BindFirstAndEvaluateRest.
    /// </summary>
    public Flowable MatchBoundValue (Compound exp, Frame cframe, Environment env, Globals globals) {
        if(exp != Compound.nil && 
            exp.cdr == Compound.nil && 
            cframe.getBinding(SymbolCatalog.ControlName).firstValue().equalp(exp.car)){
            
            return cframe;
        }
        else {
            return KStream.theEmptyStream;
        }
    }
    public Flowable CheckBindingEnd (Sexp exp, Frame cframe, Environment env, Globals globals) {
        exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolCatalog.This);
        if(exp != null){
            
            return MatchBindingEnd(((Compound)exp).cdr, cframe, env, globals);
        }
        else {
            return KStream.theEmptyStream;
        }
    }
    /// <summary>
    /// The This form must have no arguments; (This x) fails.
    /// </summary>
    public Flowable MatchBindingEnd (Compound exp, Frame cframe, Environment env, Globals globals) {
        if(exp == Compound.nil){
            
            return cframe;
        }
        else {
            return KStream.theEmptyStream;
        }
    }
    /// <summary>
    /// Only label 0 is used, resuming after the This form with the remaining arguments.
    /// </summary>
    public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call (int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
        switch(label){
            case 0: {
                result = MatchSingleBinding((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                break;
            }
        }
        return result;
    }
    /// <summary>
    /// Called by MatchSchArgs and SchMatcherInternalFunction with the pattern argument of the
    /// surrounding form.
    /// </summary>
    public override Flowable match (Sexp exp, Frame cframe, Environment env, Globals globals) {
        return CheckBindingFunctor(exp, cframe, env, globals);
    }
}

/// <summary>
/// Applies the same Dot/This/Id check as BindingMatcher, with identical steps. It is used by the
/// Assign branch, while BindingMatcher serves the CallMarker branch.
/// </summary>
[Serializable]
public class ExpressionMatcher : SchMatcherFunc {
    private Environment env = null;
    public ExpressionMatcher(Environment e) {
        env = e;
    }
    public Flowable CheckExpressionFunctor (Sexp exp, Frame cframe, Environment env, Globals globals) {
        exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolCatalog.Dot);
        if(exp != null){
            
            return MatchExpressionList(((Compound)exp).cdr, cframe, env, globals);
        }
        else {
            return KStream.theEmptyStream;
        }
    }
    public Flowable MatchExpressionList (Compound exp, Frame cframe, Environment env, Globals globals) {
        if(exp != Compound.nil){
            
            Flowable temp = CheckExpressionEnd(exp.car, cframe, env, globals);
            InternalFunction tempIF = new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[]{ exp.cdr, env, globals});
            return temp.flatmap(tempIF);
        }
        else {
            return KStream.theEmptyStream;
        }
    }
    public Flowable MatchSingleExpression (Compound exp, Frame cframe, Environment env, Globals globals) {
        if(exp != Compound.nil && exp.cdr == Compound.nil){
            
            return MatchWrappedExpression(exp.car, cframe, env, globals);
        }
        else {
            return KStream.theEmptyStream;
        }
    }
    public Flowable MatchWrappedExpression (Sexp exp, Frame cframe, Environment env, Globals globals) {
        exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolCatalog.Id);
        if(exp != null){
            
            return MatchExpressionBinding(((Compound)exp).cdr, cframe, env, globals);
        }
        else {
            return KStream.theEmptyStream;
        }
    }
    /// <summary>
    /// As in BindingMatcher, succeeds only for a single Id argument equalp to ControlName's bound
    /// value.
    /// </summary>
    public Flowable MatchExpressionBinding (Compound exp, Frame cframe, Environment env, Globals globals) {
        if(exp != Compound.nil && 
            exp.cdr == Compound.nil && 
            cframe.getBinding(SymbolCatalog.ControlName).firstValue().equalp(exp.car)){
            
            return cframe;
        }
        else {
            return KStream.theEmptyStream;
        }
    }
    public Flowable CheckExpressionEnd (Sexp exp, Frame cframe, Environment env, Globals globals) {
        exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolCatalog.This);
        if(exp != null){
            
            return MatchExpressionEnd(((Compound)exp).cdr, cframe, env, globals);
        }
        else {
            return KStream.theEmptyStream;
        }
    }
    public Flowable MatchExpressionEnd (Compound exp, Frame cframe, Environment env, Globals globals) {
        if(exp == Compound.nil){
            
            return cframe;
        }
        else {
            return KStream.theEmptyStream;
        }
    }
    /// <summary>
    /// Only label 0 is used, continuing with the arguments after the This form.
    /// </summary>
    public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call (int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
        switch(label){
            case 0: {
                result = MatchSingleExpression((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                break;
            }
        }
        return result;
    }
    public override Flowable match (Sexp exp, Frame cframe, Environment env, Globals globals) {
        return CheckExpressionFunctor(exp, cframe, env, globals);
    }
}
}




}
