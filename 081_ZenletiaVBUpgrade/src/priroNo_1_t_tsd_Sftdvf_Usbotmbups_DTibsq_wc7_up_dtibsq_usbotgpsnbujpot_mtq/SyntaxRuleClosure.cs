/*
 * Implements four rewrite rules of a source-to-source transformation in one closure, with
 * closureid choosing the rule. Each rule first matches its argument list against a pattern, which
 * builds a Frame of bindings or returns the empty stream. It then evaluates a rule body in the
 * closure environment adjoined with that frame. Pattern steps are chained through flatmap,
 * interleave and promises that re-enter via call with a numeric label and a captured state array,
 * so labels and state layouts must stay in step with the call switch. When no pattern matches,
 * apply yields nothing, returns the expression or throws, depending on the exp it was passed.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_DTibsq_wc7_up_dtibsq_usbotgpsnbujpot_mtq {
/// <summary>
/// Dispatches on closureid in apply and on continuation labels in call; both switches, and every
/// GenericInternalFunction and GenericPromise that feeds them, must agree on label numbers and on
/// the order of the state array.
/// </summary>
[Serializable]
public class SyntaxRuleClosure : ClosureAtom {
    /// <summary>
    /// Rule 3 pattern entry: binds MethodName to the first argument and keeps the frame only if the
    /// StringP test accepts it. The remaining arguments then continue through label 7, whose state
    /// is {rest, env, globals}, with each surviving frame arriving as arg.
    /// </summary>
    public Flowable MatchSequenceHead (Compound exp, Environment env, Globals globals) {
        Frame cframe = PairFrame.nil;
        if (exp != Compound.nil) {
            return ResolveMatchResult(BindMatchedExpression(exp.car, cframe, env, globals), env, globals).flatmap((InternalFunction)new GenericInternalFunction(this,7, new object[]{exp.cdr, env, globals}));
        }
        else {
            return KStream.theEmptyStream;
        }
    }
    
    /// <summary>
    /// Binds ProcessedVars to the next argument, then requires the argument after it to be a
    /// segment; whatever follows that segment goes on to label 6. Running out of arguments at
    /// either step yields the empty stream.
    /// </summary>
    public Flowable BindPatternList (Compound exp, Frame cframe, Environment env, Globals globals) {
        if (exp != Compound.nil) {
            cframe = cframe.addBinding(new Binding(TransformationSymbols.ProcessedVars, exp.car));
            exp = exp.cdr;
        }
        else {
            return KStream.theEmptyStream;
        }
        if (exp != Compound.nil) {
            return MatchSegmentElement(exp.car, cframe, env, globals).flatmap((InternalFunction)new GenericInternalFunction(this,6, new object[]{exp.cdr, env, globals}));
        }
        else {
            return KStream.theEmptyStream;
        }
    }
    
    /// <summary>
    /// Succeeds only when exactly one argument is left, which becomes Body, so rule 3 accepts
    /// exactly four arguments overall.
    /// </summary>
    public Flowable BindSingleElement (Compound exp, Frame cframe, Environment env, Globals globals) {
        if (!((exp == Compound.nil) || (exp.cdr != Compound.nil))) {
            cframe = cframe.addBinding(new Binding(TransformationSymbols.Body, exp.car));
            return cframe;
        }
        else {
            return KStream.theEmptyStream;
        }
    }
    
    /// <summary>
    /// Only a SegmentAtom is accepted; its contents are matched as a list, and anything else fails.
    /// </summary>
    public Flowable MatchSegmentElement (Sexp exp, Frame cframe, Environment env, Globals globals) {
        if (exp is SegmentAtom) {
            return MatchElementList(((Sexp)exp).segmentValue(), cframe, env, globals);
        }
        else {
            return KStream.theEmptyStream;
        }
    }
    
    /// <summary>
    /// The first segment element must be a Variable form; the elements after it are handed to label
    /// 5 and bound as RestVariables.
    /// </summary>
    public Flowable MatchElementList (Compound exp, Frame cframe, Environment env, Globals globals) {
        if (exp != Compound.nil) {
            return MatchFunctorArguments(exp.car, cframe, env, globals).flatmap((InternalFunction)new GenericInternalFunction(this,5, new object[]{exp.cdr, env, globals}));
        }
        else {
            return KStream.theEmptyStream;
        }
    }
    
    public Flowable MatchSegmentPattern (Compound exp, Frame cframe, Environment env, Globals globals) {
        return BindSegmentAtom(exp, exp, cframe, env, globals);
    }
    
    /// <summary>
    /// RestVariables gets every element from exp to the end of the list, possibly none, so this
    /// step never fails; iseg is not read.
    /// </summary>
    public Flowable BindSegmentAtom (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
        cframe = cframe.addBinding(new Binding(TransformationSymbols.RestVariables, new SegmentAtom(exp, Compound.nil)));
        return cframe;
    }
    
    /// <summary>
    /// Accepts only an expression that wfeFunctorCheckExpression recognises with the Variable
    /// functor; the cdr of that form, its arguments, is matched next.
    /// </summary>
    public Flowable MatchFunctorArguments (Sexp exp, Frame cframe, Environment env, Globals globals) {
        if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, TransformationSymbols.Variable)) != null) return MatchArgumentList(((Compound)exp).cdr, cframe, env, globals);
        return KStream.theEmptyStream;
    }
    
    /// <summary>
    /// The first argument of the Variable form must be a Var form; the remaining arguments go
    /// through label 4 to be split into RestVars and a final TypeKeyword.
    /// </summary>
    public Flowable MatchArgumentList (Compound exp, Frame cframe, Environment env, Globals globals) {
        if (exp != Compound.nil) {
            return MatchFunctorTail(exp.car, cframe, env, globals).flatmap((InternalFunction)new GenericInternalFunction(this,4, new object[]{exp.cdr, env, globals}));
        }
        else {
            return KStream.theEmptyStream;
        }
    }
    
    public Flowable MatchSegmentRest (Compound exp, Frame cframe, Environment env, Globals globals) {
        return InterleaveSegmentMatches(exp, exp, cframe, env, globals);
    }
    
    /// <summary>
    /// Splits exp into a leading segment bound to RestVars and a last element bound to TypeKeyword.
    /// BindLastElement succeeds only on a one-element tail, so for (a b t) it fails on (a b t) and
    /// on (b t), then succeeds with RestVars = (a b) and TypeKeyword = t. An empty list yields the
    /// empty stream.
    /// </summary>
    public Flowable InterleaveSegmentMatches (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
        Frame initFrame = cframe;
        Flowable cframestream = null;
        // endofseg is the object held by the RestVars binding, and its end is moved in place, so
        // RestVars covers exactly the elements skipped when the frame is returned.
        SegmentAtom endofseg = new SegmentAtom(iseg, exp);
        cframe = cframe.addBinding(new Binding(TransformationSymbols.RestVars, endofseg));
        while (exp != Compound.nil)
        {
            if ((cframestream = BindLastElement(exp, cframe, env, globals)) != KStream.theEmptyStream)
            {
                // The promise, label 3, resumes the search one element further on from the
                // unmodified initFrame, so any later split gets its own RestVars binding rather
                // than sharing this one.
                return cframestream.interleave(new GenericPromise(this,3, new object[]{exp, iseg, initFrame, env, globals}));
            }
            exp = exp.cdr;
            endofseg.setEnd(exp);
        }
        // Only reached with exp nil, where BindLastElement fails, so an exhausted loop gives the
        // empty stream.
        return BindLastElement(exp, cframe, env, globals);
    }
    
    /// <summary>
    /// Accepts exactly one remaining element as TypeKeyword; an empty or longer list fails.
    /// </summary>
    public Flowable BindLastElement (Compound exp, Frame cframe, Environment env, Globals globals) {
        if (!((exp == Compound.nil) || (exp.cdr != Compound.nil))) {
            cframe = cframe.addBinding(new Binding(TransformationSymbols.TypeKeyword, exp.car));
            return cframe;
        }
        else {
            return KStream.theEmptyStream;
        }
    }
    
    /// <summary>
    /// Same check as MatchFunctorArguments but for the Var functor; the arguments of the Var form
    /// are then matched by MatchTailElements.
    /// </summary>
    public Flowable MatchFunctorTail (Sexp exp, Frame cframe, Environment env, Globals globals) {
        if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, TransformationSymbols.Var)) != null) return MatchTailElements(((Compound)exp).cdr, cframe, env, globals);
        return KStream.theEmptyStream;
    }
    
    /// <summary>
    /// The first Var argument is required and becomes OldVarName; the rest are split into a run of
    /// RString-typed elements and a remainder.
    /// </summary>
    public Flowable MatchTailElements (Compound exp, Frame cframe, Environment env, Globals globals) {
        if (exp != Compound.nil) {
            cframe = cframe.addBinding(new Binding(TransformationSymbols.OldVarName, exp.car));
            exp = exp.cdr;
        }
        else {
            return KStream.theEmptyStream;
        }
        return MatchRepeatedElements(exp, exp, cframe, env, globals);
    }
    
    /// <summary>
    /// Greedily consumes leading elements that pass MatchesPatternType, binds them as RestVarNames,
    /// and binds whatever follows as InitValueP. For (n1 n2 v), with n1 and n2 of type RString and
    /// v not, RestVarNames = (n1 n2) and InitValueP = (v). If every element passes, InitValueP is
    /// empty.
    /// </summary>
    public Flowable MatchRepeatedElements (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
        Flowable matchresult = null;
        Frame initFrame = cframe;
        SegmentAtom endofseg = new SegmentAtom(iseg, exp);
        cframe = cframe.addBinding(new Binding(TransformationSymbols.RestVarNames, endofseg));
        while (exp != Compound.nil)
        {
            // A passing element returns initFrame, not cframe, so the RestVarNames binding lives
            // only on cframe, which the final InitValueP step extends.
            if ((matchresult = MatchesPatternType(exp.car, initFrame, env, globals)) != KStream.theEmptyStream)
            {
                exp = exp.cdr;
                // A single result lets the loop continue in place. Several results fork through
                // label 2, which resumes the scan at the next element with a fresh RestVarNames
                // segment that still starts at iseg.
                if (matchresult.isSingletonStream())
                {
                    initFrame = (Frame)matchresult.getHead();
                }
                else
                {
                    return matchresult.flatmap((InternalFunction)new GenericInternalFunction(this,2, new object[]{exp, iseg, env, globals}));
                }
            }
            else
            {
                // The first failing element ends the run. endofseg's end already points at that
                // element, so RestVarNames covers only the passing prefix, and InitValueP takes
                // the failing element and everything after it.
                return MatchPatternRest(exp, cframe, env, globals);
            }
            endofseg.setEnd(exp);
        }
        return MatchPatternRest(exp, cframe, env, globals);
    }
    
    /// <summary>
    /// Passes the frame through unchanged when the element is of type RString in env, and otherwise
    /// fails; it adds no binding.
    /// </summary>
    public Flowable MatchesPatternType (Sexp exp, Frame cframe, Environment env, Globals globals) {
        if (!AMHelper.isType(TransformationSymbols.RString, exp, env, globals))
        {
            return KStream.theEmptyStream;
        }
        return cframe;
    }
    
    public Flowable MatchPatternRest (Compound exp, Frame cframe, Environment env, Globals globals) {
        return BindRemainingSegment(exp, exp, cframe, env, globals);
    }
    
    /// <summary>
    /// InitValueP gets the segment from exp to the end, possibly empty; iseg is not read.
    /// </summary>
    public Flowable BindRemainingSegment (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
        cframe = cframe.addBinding(new Binding(TransformationSymbols.InitValueP, new SegmentAtom(exp, Compound.nil)));
        return cframe;
    }
    
    /// <summary>
    /// Filters a one-frame match by the StringP predicate on MethodName. An empty input or an empty
    /// predicate result fails. A single result is compared directly to Globals.FALSE. Several
    /// results are checked one by one through label 1, which repeats the frame for each result that
    /// is not FALSE.
    /// </summary>
    public Flowable ResolveMatchResult (Flowable matchresult, Environment env, Globals globals) {
        Flowable asonline = null;
        if (matchresult == KStream.theEmptyStream)
        {
            return KStream.theEmptyStream;
        }
        asonline = ApplyMatchCombinator(env.adjoin((Frame)matchresult), globals);
        if (asonline == KStream.theEmptyStream)
        {
            return KStream.theEmptyStream;
        }
        if (asonline.isSingletonStream())
        {
            if (asonline != Globals.FALSE)
            {
                return matchresult;
            }
            return KStream.theEmptyStream;
        }
        return asonline.flatmap((InternalFunction)new GenericInternalFunction(this,1, new object[]{matchresult}));
    }
    
    /// <summary>
    /// Calls StringP with a one-element argument list holding MethodName, both looked up in the
    /// adjoined environment.
    /// </summary>
    public Flowable ApplyMatchCombinator (Environment env, Globals globals) {
        Flowable matchfunc = env.lookupVariable(TransformationSymbols.StringP);
        Flowable bindings = env.lookupVariable(TransformationSymbols.MethodName);
        return matchfunc.apply(bindings.crossCons(Compound.nil), null, globals);
    }
    
    /// <summary>
    /// Starts the rule 3 frame; MethodName is the only binding that StringP needs.
    /// </summary>
    public Flowable BindMatchedExpression (Sexp exp, Frame cframe, Environment env, Globals globals) {
        cframe = cframe.addBinding(new Binding(TransformationSymbols.MethodName, exp));
        return cframe;
    }
    
    /// <summary>
    /// Rule 3 body. NewVarName is StringAppend of OldVarName, the UnderscoreString atom and
    /// MethodName. Each define and set is followed by forceAllSolutions before the next statement
    /// reads the variable.
    /// </summary>
    public Flowable InstallSyntaxBindings (Environment env, Globals globals) {
        ((Sexp)env.defineVariable(TransformationSymbols.NewVarName, env.lookupVariable(TransformationSymbols.StringAppend).apply(env.lookupVariable(TransformationSymbols.OldVarName).crossCons(((Sexp)KnownAtoms.UnderscoreString).crossCons(env.lookupVariable(TransformationSymbols.MethodName).crossCons(Compound.nil))), null, globals))).forceAllSolutions();
        ((Sexp)env.defineVariable(TransformationSymbols.NewBody, env.lookupVariable(TransformationSymbols.Body))).forceAllSolutions();
        // NewBody is rewritten twice, in order: first by ChangeVarUsages, then by
        // ChangeVarUsagesBackWhenDot on that output, both given OldVarName and NewVarName.
        env.setVariable(TransformationSymbols.NewBody, env.lookupVariable(TransformationSymbols.ChangeVarUsages).apply(env.lookupVariable(TransformationSymbols.OldVarName).crossCons(env.lookupVariable(TransformationSymbols.NewVarName).crossCons(env.lookupVariable(TransformationSymbols.NewBody).crossCons(Compound.nil))), null, globals)).forceAllSolutions();
        env.setVariable(TransformationSymbols.NewBody, env.lookupVariable(TransformationSymbols.ChangeVarUsagesBackWhenDot).apply(env.lookupVariable(TransformationSymbols.OldVarName).crossCons(env.lookupVariable(TransformationSymbols.NewVarName).crossCons(env.lookupVariable(TransformationSymbols.NewBody).crossCons(Compound.nil))), null, globals)).forceAllSolutions();
        Flowable re = env.lookupVariable(TransformationSymbols.ChangeNamesOfStaticVars);
        Flowable binding = env.lookupVariable(TransformationSymbols.MethodName);
        // inner is Segment applied to ProcessedVars followed by one new Variable form, which holds
        // a Var form of NewVarName and the InitValueP elements, followed by TypeKeyword.
        Flowable inner = env.lookupVariable(TransformationSymbols.Segment).apply(env.lookupVariable(TransformationSymbols.ProcessedVars).crossAppend(env.lookupVariable(TransformationSymbols.Variable).apply(env.lookupVariable(TransformationSymbols.Var).apply(env.lookupVariable(TransformationSymbols.NewVarName).crossCons(env.lookupVariable(TransformationSymbols.InitValueP).crossAppend(Compound.nil)), null, globals).crossCons(env.lookupVariable(TransformationSymbols.TypeKeyword).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals);
        Flowable combiner = env.lookupVariable(TransformationSymbols.Segment);
        // Despite its name, onfailure is TRUE when RestVarNames is not empty and FALSE when it is
        // empty.
        Flowable onfailure = env.lookupVariable(TransformationSymbols.EmptySegmentP).apply(env.lookupVariable(TransformationSymbols.RestVarNames).crossCons(Compound.nil) , null, globals).getHead() != Globals.FALSE ? Globals.FALSE : Globals.TRUE;
        // When RestVarNames is not empty, onsuccess is a Variable form of a Var over the
        // RestVarNames and InitValueP elements, followed by RestVars and TypeKeyword. Otherwise,
        // if RestVars is not empty, it is a Variable form of RestVars and TypeKeyword. The last
        // branch falls back to Compound.nil, guarded by the head of Globals.TRUE.
        Flowable onsuccess = onfailure.getHead() != Globals.FALSE ? env.lookupVariable(TransformationSymbols.Variable).apply(env.lookupVariable(TransformationSymbols.Var).apply(env.lookupVariable(TransformationSymbols.RestVarNames).crossAppend(env.lookupVariable(TransformationSymbols.InitValueP).crossAppend(Compound.nil)), null, globals).crossCons(env.lookupVariable(TransformationSymbols.RestVars).crossAppend(env.lookupVariable(TransformationSymbols.TypeKeyword).crossCons(Compound.nil))), null, globals) : ((Flowable)(env.lookupVariable(TransformationSymbols.EmptySegmentP).apply(env.lookupVariable(TransformationSymbols.RestVars).crossCons(Compound.nil) , null, globals).getHead() != Globals.FALSE ? Globals.FALSE : Globals.TRUE)).getHead() != Globals.FALSE ? env.lookupVariable(TransformationSymbols.Variable).apply(env.lookupVariable(TransformationSymbols.RestVars).crossAppend(env.lookupVariable(TransformationSymbols.TypeKeyword).crossCons(Compound.nil)), null, globals) : Globals.TRUE.getHead() != Globals.FALSE ? (Flowable)Compound.nil : Globals.FALSE;
        // Returns ChangeNamesOfStaticVars applied to MethodName, inner, Segment of onsuccess
        // followed by RestVariables, and NewBody.
        return re.apply(binding.crossCons(inner.crossCons(combiner.apply(onsuccess.crossAppend(env.lookupVariable(TransformationSymbols.RestVariables).crossAppend(Compound.nil)), null, globals).crossCons(env.lookupVariable(TransformationSymbols.NewBody).crossCons(Compound.nil)))), null, globals);
    }
    
    /// <summary>
    /// Rule 2 pattern: takes exactly four arguments, binding MethodName, ProcessedVars and Body.
    /// The third argument must be an empty segment, and any other shape yields the empty stream.
    /// </summary>
    public Flowable ParseFourPartForm (Compound exp, Environment env, Globals globals) {
        Frame cframe = PairFrame.nil;
        if (exp.Length() == 4)
        {
            cframe = cframe.addBinding(new Binding(TransformationSymbols.MethodName, exp.car));
            exp = exp.cdr;
            cframe = cframe.addBinding(new Binding(TransformationSymbols.ProcessedVars, exp.car));
            exp = exp.cdr;
            // The empty branch is the success path; a non-segment or a non-empty segment falls to
            // the else branch and fails.
            if ((exp.car is SegmentAtom) && (((SegmentAtom)exp.car).isEmpty()))
            {
            }
            else
            {
                return KStream.theEmptyStream;
            }
            exp = exp.cdr;
            cframe = cframe.addBinding(new Binding(TransformationSymbols.Body, exp.car));
            exp = exp.cdr;
            return cframe;
        }
        else
        {
            return KStream.theEmptyStream;
        }
    }
    
    /// <summary>
    /// Rule 2 body: Epair applied to ProcessedVars and Body.
    /// </summary>
    public Flowable BuildTemplateCall (Environment env, Globals globals) {
        return env.lookupVariable(TransformationSymbols.Epair).apply(env.lookupVariable(TransformationSymbols.ProcessedVars).crossCons(env.lookupVariable(TransformationSymbols.Body).crossCons(Compound.nil)), null, globals);
    }
    
    /// <summary>
    /// Rule 1 pattern: binds OldName and NewName, then requires exactly one more argument. That
    /// argument is matched by MatchSchArgs with a LiteralMatcher, and its frames pass through a
    /// SchMatcherInternalFunction under the Sch symbol.
    /// </summary>
    public Flowable MatchSyntaxForm (Compound exp, Environment env, Globals globals) {
        Frame cframe = PairFrame.nil;
        if (exp != Compound.nil) {
            cframe = cframe.addBinding(new Binding(TransformationSymbols.OldName, exp.car));
            exp = exp.cdr;
        }
        else {
            return KStream.theEmptyStream;
        }
        if (exp != Compound.nil) {
            cframe = cframe.addBinding(new Binding(TransformationSymbols.NewName, exp.car));
            exp = exp.cdr;
        }
        else {
            return KStream.theEmptyStream;
        }
        if (!((exp == Compound.nil) || (exp.cdr != Compound.nil)))
        {
            // LiteralMatcher reads OldName from the frame, so OldName has to be bound before this
            // call.
            return new MatchSchArgs().apply(new SchMatcherFuncList(new LiteralMatcher(env), null), exp.car, cframe, env, globals).flatmap((InternalFunction)new SchMatcherInternalFunction(TransformationSymbols.Sch, new SchMatcherFuncList(new LiteralMatcher(env), null), exp.car, env));
        }
        else
        {
            return KStream.theEmptyStream;
        }
    }
    
    /// <summary>
    /// Rule 1 body: Caret applied to the Sch value and to the result of Id on NewName.
    /// </summary>
    public Flowable SubstituteAndMatch (Environment env, Globals globals) {
        Flowable result = env.lookupVariable(TransformationSymbols.Sch);
        Flowable proc = env.lookupVariable(TransformationSymbols.Id).apply(env.lookupVariable(TransformationSymbols.NewName).crossCons(Compound.nil), null, globals).crossCons(Compound.nil);
        return env.lookupVariable(TransformationSymbols.Caret).apply(result.crossCons(proc), null, globals);
    }
    
    /// <summary>
    /// Rule 0 pattern: exactly three arguments, bound to OldName, NewName and Code.
    /// </summary>
    public Flowable ParseThreePartForm (Compound exp, Environment env, Globals globals) {
        Frame cframe = PairFrame.nil;
        if (exp.Length() == 3)
        {
            cframe = cframe.addBinding(new Binding(TransformationSymbols.OldName, exp.car));
            exp = exp.cdr;
            cframe = cframe.addBinding(new Binding(TransformationSymbols.NewName, exp.car));
            exp = exp.cdr;
            cframe = cframe.addBinding(new Binding(TransformationSymbols.Code, exp.car));
            exp = exp.cdr;
            return cframe;
        }
        else
        {
            return KStream.theEmptyStream;
        }
    }
    
    /// <summary>
    /// Rule 0 body returns Code unchanged; OldName and NewName are bound but not read.
    /// </summary>
    public Flowable LookupResultBinding (Environment env, Globals globals) {
        return env.lookupVariable(TransformationSymbols.Code);
    }
    
    /// <summary>
    /// Selects which rule apply runs; getcopy passes it on to the copy.
    /// </summary>
    public int closureid = 0;
    /// <summary>
    /// The globals argument is not stored; apply and call each receive globals on their own.
    /// </summary>
    public SyntaxRuleClosure(int cid, Environment env, Globals globals) : base(env) { this.closureid = cid; }
    /// <summary>
    /// Resumes a pattern or body step. label picks the step, state holds the values captured when
    /// the continuation was built, and arg is the value fed in, usually a Frame from the previous
    /// step.
    /// </summary>
    public override Flowable call(int label, Object[] state, Sexp arg) {
        Flowable v = null;
        switch(label) {
            // Labels 8 and 0 run a rule body for one frame. The adjoined environment passes
            // through the static InternalFunction.addjoinresult, which each such call overwrites.
            case 8: InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead()); v =  InstallSyntaxBindings(InternalFunction.addjoinresult, (Globals)state[0]); break;
            case 7: v =  BindPatternList((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]); break;
            case 6: v =  BindSingleElement((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]); break;
            case 5: v =  MatchSegmentPattern((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]); break;
            case 4: v =  MatchSegmentRest((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]); break;
            // Label 3 ignores arg, advances the saved tail by one element and resumes from the
            // saved initial frame.
            case 3: v =  InterleaveSegmentMatches(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]); break;
            case 2: v =  MatchRepeatedElements((Compound)state[0], (Compound)state[1], (Frame)arg, (Environment)state[2], (Globals)state[3]); break;
            // Label 1 returns the saved frame when the predicate result is not FALSE, and the
            // empty stream otherwise.
            case 1: if (arg != Globals.FALSE) { v=  (Flowable)(state[0]); } else { return KStream.theEmptyStream; } break;
            case 0: InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead()); v =  SubstituteAndMatch(InternalFunction.addjoinresult, (Globals)state[0]); break;
        }
        return v;
    }
    
    /// <summary>
    /// Matches args with the rule selected by closureid and evaluates its body. Under
    /// CallXOperator, rules 3 and 1 run their body for every matching frame; with any other exp
    /// they use only the first frame. Rules 2 and 0 always use the first frame.
    /// </summary>
    public override Flowable apply(Compound args, Flowable exp, Globals globals) {
        Flowable cframestream = null;
        Flowable result = null;
        switch(closureid) {
            case 3: cframestream = MatchSequenceHead(args, env, globals); if (cframestream != KStream.theEmptyStream) { if (exp != TransformationSymbols.CallXOperator) { result =  InstallSyntaxBindings(env.adjoin((Frame)cframestream.getHead()), globals); } else { result = cframestream.flatmap((InternalFunction)new GenericInternalFunction(this,8, new object[]{globals})); } } break;
            case 2: cframestream = ParseFourPartForm(args, env, globals); if (cframestream != KStream.theEmptyStream) { result =  BuildTemplateCall(env.adjoin((Frame)cframestream.getHead()), globals); } break;
            case 1: cframestream = MatchSyntaxForm(args, env, globals); if (cframestream != KStream.theEmptyStream) { if (exp != TransformationSymbols.CallXOperator) { result =  SubstituteAndMatch(env.adjoin((Frame)cframestream.getHead()), globals); } else { result = cframestream.flatmap((InternalFunction)new GenericInternalFunction(this,0, new object[]{globals})); } } break;
            case 0: cframestream = ParseThreePartForm(args, env, globals); if (cframestream != KStream.theEmptyStream) { result =  LookupResultBinding(env.adjoin((Frame)cframestream.getHead()), globals); } break;
        }
        // When nothing matches, CallXOperator gives the empty stream, a symbol exp is returned
        // unchanged, and any other exp raises OutOfTheLanguageException.
        if (cframestream == KStream.theEmptyStream) {
            if (exp == TransformationSymbols.CallXOperator) {
                result =  KStream.theEmptyStream;
            }
            else if (!(exp is SymbolAtom)) {
                throw new OutOfTheLanguageException(exp);
            }
            else {
                result =  exp;
            }
        }
        return result;
    }
    /// <summary>
    /// The copy keeps closureid but is bound to the given environment.
    /// </summary>
    public override ClosureAtom getcopy (Environment env) { return new SyntaxRuleClosure(closureid, env, null); }
#region Matchers used by SyntaxRuleClosure
    /// <summary>
    /// Matches an (Id x) form whose x is equalp to the OldName already bound in the frame, and
    /// returns the frame unchanged on success.
    /// </summary>
    [Serializable()]
    public class LiteralMatcher : SchMatcherFunc {
        private Environment env = null;
        public LiteralMatcher(Environment e) { env = e;}
        public Flowable MatchLiteralSymbol (Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, TransformationSymbols.Id)) != null) return MatchLiteralTail(((Compound)exp).cdr, cframe, env, globals);
            return KStream.theEmptyStream;
        }
        
        public Flowable MatchLiteralTail (Compound exp, Frame cframe, Environment env, Globals globals) {
            // Succeeds only when exactly one argument follows Id and that argument is equalp to
            // the first value of the OldName binding.
            if (!((exp == Compound.nil) || (exp.cdr != Compound.nil) || !cframe.getBinding(TransformationSymbols.OldName).firstValue().equalp(exp.car)))
            {
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        
        public override Flowable match(Sexp exp, Frame cframe, Environment env, Globals globals) {
            return MatchLiteralSymbol(exp, cframe, env, globals);
        }
    }
#endregion
}
}
