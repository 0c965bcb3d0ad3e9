/*
 * Implements four pattern-matching closures, chosen by closureid, that each match an argument list
 * against a fixed shape, bind pattern variables into a Frame, and evaluate a body in the closure's
 * environment extended by that frame. apply drives each case: a matcher method returns either a
 * frame or KStream.theEmptyStream, and a body method then looks up functions such as IsFromUserP,
 * StringP or EqualP in the extended environment and applies them. Where a match can give several
 * frames, the work is deferred through GenericInternalFunction and GenericPromise objects. These
 * call back into call with a numeric label and a captured state array, so the labels in call and
 * the state layouts built here must stay in step.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;



namespace Zenletia.VBUpgrade.Evaluation2
{
        /// <summary>
        /// Closure whose behaviour is fixed by closureid; each id pairs one matcher chain with one
        /// body, and unmatched arguments fall through to the shared failure handling at the end of
        /// apply.
        /// </summary>
        [Serializable]
        public class MatchClosure : ClosureAtom
        {
            /// <summary>
            /// Selects the case in apply: 3 and 2 test IsFromUserP on a bound value, 1 yields
            /// FALSE, and 0 compares a module name; any other id leaves mresult null, so apply
            /// returns null.
            /// </summary>
            public int closureid = 0;
            
            
            /// <summary>
            /// The globals argument is not kept; only the environment reaches the base ClosureAtom,
            /// and apply later reads it as this.env.
            /// </summary>
            public MatchClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
                : 
                    base(env)
            {
        this.closureid = cid;
            }

            /// <summary>
            /// Entry matcher for case 3, starting from an empty PairFrame: it accepts exactly one
            /// argument, so for args (x) it tests x, while () or (x y) give the empty stream.
            /// </summary>
            public Flowable EvaluateSingle(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
            {
        Frame cframe = PairFrame.nil;
        if ((exp != Compound.nil) && (exp.cdr == Compound.nil))
        {
            return EvaluateFunctorBody(exp.car, cframe, env, globals);
        }
        return KStream.theEmptyStream;
            }

            /// <summary>
            /// Requires exp to be a functor expression headed by SymbolCatalog.AmpFunType; the
            /// checked form returned by WfeHelper replaces exp, and its argument list (the cdr)
            /// goes on to be bound.
            /// </summary>
            public Flowable EvaluateFunctorBody(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
            {
        if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolCatalog.AmpFunType)) != null)
        {
            return BindFirstArgument(((Compound)exp).cdr, cframe, env, globals);
        }
        return KStream.theEmptyStream;
            }

            /// <summary>
            /// Binds TypeSymbol to the first functor argument and passes the remainder on, so for
            /// arguments (t a b) TypeSymbol gets t and Rest gets the segment (a b); a functor with
            /// no arguments fails the match.
            /// </summary>
            public Flowable BindFirstArgument(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
            {
        if (exp == Compound.nil)
        {
            return KStream.theEmptyStream;
        }
        cframe = cframe.addBinding(new Binding(SymbolCatalog.TypeSymbol, (Flowable)exp.car));
        exp = exp.cdr;
        return BindRestSegment(exp, exp, cframe, env, globals);
            }

            /// <summary>
            /// Binds Rest to a SegmentAtom over the remaining list, which may be nil, and returns
            /// the extended frame itself as the single match result.
            /// </summary>
            public Flowable BindRestSegment(Compound exp, Compound iseg, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
            {
        return cframe = cframe.addBinding(new Binding(SymbolCatalog.Rest, (Flowable)new SegmentAtom(exp, Compound.nil)));
            }

            /// <summary>
            /// Body of case 3: applies the IsFromUserP function to a one-element list holding the
            /// TypeSymbol value, reading both from an environment that already contains the match
            /// frame.
            /// </summary>
            public Flowable ApplyCollected(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
            {
        return env.lookupVariable(SymbolCatalog.IsFromUserP).apply(env.lookupVariable(SymbolCatalog.TypeSymbol).crossCons((Flowable)Compound.nil), (Flowable)null, globals);
            }

            /// <summary>
            /// Entry matcher for case 2, with the same exactly-one-argument rule as EvaluateSingle
            /// but a general well-formedness check instead of a fixed functor.
            /// </summary>
            public Flowable EvaluateHead(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
            {
        Frame cframe = PairFrame.nil;
        if ((exp != Compound.nil) && (exp.cdr == Compound.nil))
        {
            return CheckAndEvaluate(exp.car, cframe, env, globals);
        }
        return KStream.theEmptyStream;
            }

            /// <summary>
            /// Continues only when WfeHelper.wfeCheckExpression accepts the expression, then treats
            /// the accepted form as a list whose head is matched against two alternative symbols.
            /// </summary>
            public Flowable CheckAndEvaluate(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
            {
        if ((exp = WfeHelper.wfeCheckExpression(exp)) != null)
        {
            return EvaluateAndFlatMap((Compound)exp, cframe, env, globals);
        }
        return KStream.theEmptyStream;
            }

            /// <summary>
            /// Matches the head of exp against its alternatives, then continues every resulting
            /// frame through call label 2 with the tail; an empty list fails at once.
            /// </summary>
            public Flowable EvaluateAndFlatMap(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
            {
        if (exp == Compound.nil)
        {
            return KStream.theEmptyStream;
        }
        Flowable matches = InterleaveWithPromise(exp.car, cframe, env, globals);
        // The state order exp.cdr, env, globals must match the casts in call label 2.
        return matches.flatmap(new GenericInternalFunction(this, 2, new object[] { exp.cdr, env, globals }));
            }

            /// <summary>
            /// Binds Ref to the first element after the head and Rest to what follows, so for
            /// (AmpCall r x) Ref gets r and Rest gets (x); a head with nothing after it fails.
            /// </summary>
            public Flowable BindSecondArgument(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
            {
        if (exp == Compound.nil)
        {
            return KStream.theEmptyStream;
        }
        cframe = cframe.addBinding(new Binding(SymbolCatalog.Ref, (Flowable)exp.car));
        exp = exp.cdr;
        return BindTail(exp, exp, cframe, env, globals);
            }

            /// <summary>
            /// Same Rest binding as BindRestSegment, used on the case 2 path.
            /// </summary>
            public Flowable BindTail(Compound exp, Compound iseg, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
            {
        return cframe = cframe.addBinding(new Binding(SymbolCatalog.Rest, (Flowable)new SegmentAtom(exp, Compound.nil)));
            }

            /// <summary>
            /// Yields frames for the head symbol AmpCall first and, interleaved lazily through
            /// GenericPromise label 1, frames for AmpValInArray; startframe captures the incoming
            /// frame so the deferred alternative starts from the same bindings.
            /// </summary>
            public Flowable InterleaveWithPromise(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
            {
        Frame startframe = cframe;
        Flowable matches = MatchSymbolB(exp, cframe, env, globals);
        return matches.interleave(new GenericPromise(this, 1, new object[] { exp, startframe, env, globals }));
            }

            /// <summary>
            /// Alternative reached via call label 1: succeeds with the unchanged frame when exp is
            /// AmpValInArray itself or a typed expression wrapping it, and adds no bindings.
            /// </summary>
            public Flowable MatchSymbolA(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
            {
        if (exp.equalp((Sexp)SymbolCatalog.AmpValInArray) || (exp.typedExpressionp() && exp.getExpression().equalp((Sexp)SymbolCatalog.AmpValInArray)))
        {
            return cframe;
        }
        return KStream.theEmptyStream;
            }

            /// <summary>
            /// First alternative, the same test as MatchSymbolA but for AmpCall.
            /// </summary>
            public Flowable MatchSymbolB(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
            {
        if (exp.equalp((Sexp)SymbolCatalog.AmpCall) || (exp.typedExpressionp() && exp.getExpression().equalp((Sexp)SymbolCatalog.AmpCall)))
        {
            return cframe;
        }
        return KStream.theEmptyStream;
            }

            /// <summary>
            /// Body of case 2: applies IsFromUserP to a one-element list holding the value bound to
            /// Ref.
            /// </summary>
            public Flowable ApplyWithSecond(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
            {
        return env.lookupVariable(SymbolCatalog.IsFromUserP).apply(env.lookupVariable(SymbolCatalog.Ref).crossCons((Flowable)Compound.nil), (Flowable)null, globals);
            }

            /// <summary>
            /// Matcher for case 1: a single argument is bound to Unexpected whatever its value; any
            /// other argument count fails.
            /// </summary>
            public Flowable BindSingleArgument(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
            {
        Frame cframe = PairFrame.nil;
        if ((exp != Compound.nil) && (exp.cdr == Compound.nil))
        {
            cframe = cframe.addBinding(new Binding(SymbolCatalog.Unexpected, (Flowable)exp.car));
            return cframe;
        }
        return KStream.theEmptyStream;
            }

            /// <summary>
            /// Body of case 1 ignores its bindings and yields the FALSE constant.
            /// </summary>
            public Flowable ReturnFalse(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
            {
        return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
            }

            /// <summary>
            /// Matcher for case 0: accepts exactly one argument, and only when AMHelper.isType
            /// confirms it is of type Vb6Ref, then binds it to Ref; both failures return the empty
            /// stream.
            /// </summary>
            public Flowable BindIfNotType(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
            {
        Frame cframe = PairFrame.nil;
        if ((exp == Compound.nil) || (exp.cdr != Compound.nil))
        {
            return KStream.theEmptyStream;
        }
        if (!AMHelper.isType(SymbolCatalog.Vb6Ref, exp.car, env, globals))
        {
            return KStream.theEmptyStream;
        }
        cframe = cframe.addBinding(new Binding(SymbolCatalog.Ref, (Flowable)exp.car));
        return cframe;
            }

            /// <summary>
            /// Body of case 0, delegating unchanged.
            /// </summary>
            public Flowable EvaluateTrigger(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
            {
        return EvaluateBody(env, globals);
            }

            /// <summary>
            /// Finds the module of the Ref value through the GetModule function taken from the
            /// global symbol table, keeping only the head of its result. If StringP does not yield
            /// FALSE for that module, the answer is EqualP applied to the module and
            /// CurrentModuleName. Otherwise a module that is a ToLocal functor with no arguments
            /// gives TRUE, and anything else gives FALSE.
            /// </summary>
            public Flowable EvaluateBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
            {
        Sexp module = MUtils.the_sexecuting(SymbolCatalog.GetModule, env.lookupVariable(SymbolCatalog.GlobalSymbolTable)).apply(env.lookupVariable(SymbolCatalog.Ref).crossCons((Flowable)Compound.nil), (Flowable)null, globals).getHead();
        Frame cframe = PairFrame.nil;
        // The Module binding is made in a fresh frame and kept only when ResolveMatchResult
        // accepts it.
        Flowable mresult = ResolveMatchResult(AddCallBinding(module, cframe, env, globals), env, globals);
        if (mresult != KStream.theEmptyStream)
        {
            // Only the first frame of a multi-frame result is used.
            env = env.adjoin((Frame)mresult.getHead());
            return env.lookupVariable(SymbolCatalog.EqualP).apply(env.lookupVariable(SymbolCatalog.Module).crossCons(env.lookupVariable(SymbolCatalog.CurrentModuleName).crossCons((Flowable)Compound.nil)), (Flowable)null, globals);
        }
        if (CheckFunctorTail(module, cframe, env, globals) != KStream.theEmptyStream)
        {
            return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
        }
        return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
            }

            /// <summary>
            /// Tests for a ToLocal functor; its argument list must then be nil for a match.
            /// </summary>
            public Flowable CheckFunctorTail(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
            {
        if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolCatalog.ToLocal)) != null)
        {
            return ReturnFrameIfNil(((Compound)exp).cdr, cframe, env, globals);
        }
        return KStream.theEmptyStream;
            }

            /// <summary>
            /// Succeeds with the frame unchanged only for an empty list.
            /// </summary>
            public Flowable ReturnFrameIfNil(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
            {
        if (exp == Compound.nil)
        {
            return cframe;
        }
        return KStream.theEmptyStream;
            }

            /// <summary>
            /// Guards a candidate frame by evaluating StringP with the frame in scope. An empty
            /// result or a single FALSE rejects it, and any other single value keeps it. A
            /// multi-valued result is flat-mapped through call label 0, which yields the frame once
            /// for each non-FALSE value.
            /// </summary>
            public Flowable ResolveMatchResult(Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
            {
        if (matchresult == KStream.theEmptyStream)
        {
            return KStream.theEmptyStream;
        }
        Flowable result = ApplyResolver(env.adjoin((Frame)matchresult), globals);
        if (result == KStream.theEmptyStream)
        {
            return KStream.theEmptyStream;
        }
        if (result.isSingletonStream())
        {
            if (result == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
            {
                return KStream.theEmptyStream;
            }
            return matchresult;
        }
        return result.flatmap(new GenericInternalFunction(this, 0, new object[] { matchresult }));
            }

            /// <summary>
            /// Applies StringP to a one-element list holding the Module value.
            /// </summary>
            public Flowable ApplyResolver(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
            {
        return env.lookupVariable(SymbolCatalog.StringP).apply(env.lookupVariable(SymbolCatalog.Module).crossCons((Flowable)Compound.nil), (Flowable)null, globals);
            }

            /// <summary>
            /// Binds Module to exp; this step never fails and returns the extended frame.
            /// </summary>
            public Flowable AddCallBinding(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
            {
        cframe = cframe.addBinding(new Binding(SymbolCatalog.Module, (Flowable)exp));
        return cframe;
            }

            /// <summary>
            /// Continuation dispatcher for the deferred steps created in this class: label selects
            /// the step, state is the array captured when the step was built, and arg is the
            /// current stream element. Labels 4 and 3 store the adjoined environment in the static
            /// InternalFunction.addjoinresult before using it; an unknown label returns null.
            /// </summary>
            public override Flowable call(int label, object[] state, Sexp arg)
            {
        Flowable result = null;
        switch (label)
        {
            case (4): {
                // Labels 4 and 3 are built in apply with state { globals } and extend this.env
                // with the head of the incoming frame.
                InternalFunction.addjoinresult = this.env.adjoin((Frame)arg.getHead());
                result = ApplyCollected(InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
                break;
            }
            case (3): {
                InternalFunction.addjoinresult = this.env.adjoin((Frame)arg.getHead());
                result = ApplyWithSecond(InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
                break;
            }
            case (2): {
                // State { tail, env, globals } comes from EvaluateAndFlatMap; arg is one frame
                // produced by the head-symbol match.
                result = BindSecondArgument((Compound)state[0], (Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                break;
            }
            case (1): {
                // State { exp, startframe, env, globals } comes from InterleaveWithPromise; arg is
                // not read here.
                result = MatchSymbolA((Sexp)state[0], (Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
                break;
            }
            case (0): {
                // Filter step for ResolveMatchResult: a FALSE value drops the candidate, and any
                // other value yields the frame saved in state[0].
                if (arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
                {
                    return KStream.theEmptyStream;
                }
                result = (Flowable)state[0];
                break;
            }
        }
        return result;
            }
            
            /// <summary>
            /// Runs the matcher for closureid and, on a match, the body in this.env extended by the
            /// first match frame. When exp is SymbolCatalog.CallXOperator, cases 3 and 2 instead
            /// flat-map every match frame through call labels 4 and 3, giving a stream of results
            /// rather than one.
            /// </summary>
            public override Flowable apply(Compound args, Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
            {
        
        Flowable result = null;
        Flowable mresult = null;
        switch (this.closureid)
        {
            case (3): {
                mresult = EvaluateSingle(args, this.env, globals);
                if ((mresult != KStream.theEmptyStream))
                {
                    if (exp != SymbolCatalog.CallXOperator)
                    {
                        result = ApplyCollected(this.env.adjoin((Frame)mresult.getHead()), globals);
                    }
                    else
                    {
                        result = mresult.flatmap(new GenericInternalFunction(this, 4, new object[] { globals }));
                    }
                }
                break;
            }
            case (2): {
                mresult = EvaluateHead(args, this.env, globals);
                if ((mresult != KStream.theEmptyStream))
                {
                    if (exp != SymbolCatalog.CallXOperator)
                    {
                        result = ApplyWithSecond(this.env.adjoin((Frame)mresult.getHead()), globals);
                    }
                    else
                    {
                        result = mresult.flatmap(new GenericInternalFunction(this, 3, new object[] { globals }));
                    }
                }
                break;
            }
            case (1): {
                mresult = BindSingleArgument(args, this.env, globals);
                if ((mresult != KStream.theEmptyStream))
                {
                    result = ReturnFalse(this.env.adjoin((Frame)mresult.getHead()), globals);
                }
                break;
            }
            case (0): {
                mresult = BindIfNotType(args, this.env, globals);
                if ((mresult != KStream.theEmptyStream))
                {
                    result = EvaluateTrigger(this.env.adjoin((Frame)mresult.getHead()), globals);
                }
                break;
            }
        }
        // On no match, a CallXOperator caller gets the empty stream, a symbol exp is returned as
        // is, and anything else raises OutOfTheLanguageException carrying exp.
        if ((mresult == KStream.theEmptyStream))
        {
            if ((exp == SymbolCatalog.CallXOperator))
            {
                return KStream.theEmptyStream;
            }
            else if ((exp is SymbolAtom))
            {
                return exp;
            }
            else
            {
                throw new OutOfTheLanguageException(exp);
            }
        }
        return result;
            }

            /// <summary>
            /// Copies keep closureid but take the given environment; globals is passed as null,
            /// which the constructor ignores.
            /// </summary>
            public override ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
            {
        return new MatchClosure(this.closureid, env, null);
            }
        }
    
}
