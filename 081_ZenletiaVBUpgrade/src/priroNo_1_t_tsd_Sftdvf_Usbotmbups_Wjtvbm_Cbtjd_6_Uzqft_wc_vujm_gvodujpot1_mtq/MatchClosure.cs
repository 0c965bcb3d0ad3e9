/*
 * A closure whose apply picks one of three pattern matchers by closureid, each taking a
 * one-element argument list, building a binding frame and then evaluating a body in the closure's
 * environment extended by that frame. Id 0 accepts a form that WfeHelper approves for DotKeyword,
 * whose first part passes an IsAForm type test and whose second is an IdKeyword form holding only
 * DefInstanceName; it then formats Frm. Id 1 binds a segment to Items and maps a fresh id-2
 * closure over it through MapSegment, and id 2 formats its one argument. Results with many frames
 * continue through flatmap callbacks that re-enter call with a numeric label and a state array.
 * When nothing matches, a Callxoperator caller gets an empty stream, a symbol comes back
 * unchanged, and anything else throws OutOfTheLanguageException.
 */
using scg = Zenletia.Kablok.Runtime.evaluator.streams;
using sce = Zenletia.Kablok.Runtime.evaluator.environments;
using scev = Zenletia.Kablok.Runtime.evaluator;
using scs = Zenletia.Kablok.Runtime.parser.sexpressions;
using scc = Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using sca = Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using scu = Zenletia.Kablok.Runtime.utils;
using scx = Zenletia.Kablok.Runtime.matcher;
using scerr = Zenletia.Kablok.Runtime.exceptions;
using KnownNameAtoms = Zenletia.VBUpgrade.TypeUtilFunctions.KnownNameAtoms;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot1_mtq
{

    [System.Serializable]
    public class MatchClosure : sca.ClosureAtom
    {
        /// <summary>
        /// Selects the branch taken in apply: 0, 1 or 2; ApplyWithArgs creates id-2 instances.
        /// </summary>
        public int closureid = 0;

        /// <summary>
        /// The globals argument is not stored; only env reaches the base closure.
        /// </summary>
        public MatchClosure(int cid, sce.Environment env, scev.Globals globals)
            :
            base(env)
        {
            closureid = cid;
        }

        public scg.Flowable
        EvalHead
             (scc.Compound exp, sce.Environment env, scev.Globals globals)
        {
            sce.Frame cframe = sce.PairFrame.nil;

            // True only for a list of exactly one element: (x) goes on, while () and (x y) both
            // give the empty stream.
            if (!(exp == scc.Compound.nil || exp.cdr != scc.Compound.nil))
            {
                return EvalSegmentAtom(exp.car, cframe, env, globals);
            }
            else
            {
                return scg.KStream.theEmptyStream;
            }
        }

        public scg.Flowable EvalSegmentAtom
             (scs.Sexp exp, sce.Frame cframe, sce.Environment env, scev.Globals globals)
        {
            if (exp is sca.SegmentAtom)
            {
                // Only a SegmentAtom is accepted; its segmentValue list is what gets bound.
                return EvalSegmentList(((sca.SegmentAtom)exp).segmentValue(), cframe, env, globals);
            }
            else
            {
                return scg.KStream.theEmptyStream;
            }
        }

        public scg.Flowable
        EvalSegmentList
             (scc.Compound exp, sce.Frame cframe, sce.Environment env, scev.Globals globals)
        {
            return BindSegment(exp, exp, cframe, env, globals);
        }

        public scg.Flowable
        BindSegment
             (scc.Compound exp, scc.Compound iseg, sce.Frame cframe, sce.Environment env, scev.Globals globals)
        {
            // The segment list is wrapped in a new SegmentAtom with a nil second part, and the
            // frame itself is returned as the match result.
            cframe = cframe.addBinding(new sce.Binding(SymbolAtoms.Items, (scg.Flowable)new sca.SegmentAtom(exp, (scc.Compound)scc.Compound.nil)));
            return cframe;
        }

        public scg.Flowable
        ApplyWithArgs
             (sce.Environment env, scev.Globals globals)
        {
            // MapSegment receives the list (closure Items) and a null exp; the new id-2 closure
            // shares this env, so each mapped item is formatted by ApplyLookupResult.
            return env.lookupVariable(SymbolAtoms.MapSegment)
                .apply(new MatchClosure(2, env, globals)
                    .crossCons(env.lookupVariable(SymbolAtoms.Items)
                        .crossCons((scg.Flowable)scc.Compound.nil)), (scg.Flowable)null, globals);
        }

        public scg.Flowable
        BindFirstItem
             (scc.Compound exp, sce.Environment env, scev.Globals globals)
        {
            sce.Frame cframe = sce.PairFrame.nil;

            if (!(exp == scc.Compound.nil || exp.cdr != scc.Compound.nil))
            {
                // Binds Item to the single argument itself, with no further test.
                cframe = cframe.addBinding(new sce.Binding(SymbolAtoms.Item, (scg.Flowable)exp.car));
                return cframe;
            }
            else
            {
                return scg.KStream.theEmptyStream;
            }
        }

        public scg.Flowable
        ApplyLookupResult
             (sce.Environment env, scev.Globals globals)
        {
            // Calls FormatExpr with the one-element list (Item).
            return env.lookupVariable(SymbolAtoms.FormatExpr)
                .apply(env.lookupVariable(SymbolAtoms.Item)
                    .crossCons((scg.Flowable)scc.Compound.nil), (scg.Flowable)null, globals);
        }

        public scg.Flowable
        EvalFirstItem
             (scc.Compound exp, sce.Environment env, scev.Globals globals)
        {
            sce.Frame cframe = sce.PairFrame.nil;

            if (!(exp == scc.Compound.nil || exp.cdr != scc.Compound.nil))
            {
                // The same one-element rule as EvalHead; the element must then be a DotKeyword
                // form.
                return EvalWfeFunctor(exp.car, cframe, env, globals);
            }
            else
            {
                return scg.KStream.theEmptyStream;
            }
        }

        public scg.Flowable
        EvalWfeFunctor
             (scs.Sexp exp, sce.Frame cframe, sce.Environment env, scev.Globals globals)
        {
            // wfeFunctorCheckExpression returns null on mismatch; otherwise exp is replaced by its
            // result, which is cast to Compound and its cdr is matched.
            if ((exp = scx.WfeHelper.wfeFunctorCheckExpression(exp, (scs.Sexp)SymbolAtoms.DotKeyword)) != null)
            {
                return FlatMapRest(((scc.Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return scg.KStream.theEmptyStream;
            }
        }

        public scg.Flowable
        FlatMapRest
             (scc.Compound exp, sce.Frame cframe, sce.Environment env, scev.Globals globals)
        {
            if (!(exp == scc.Compound.nil))
            {
                // Binds the first part to Frm and keeps the frame only if the type test in
                // ResolveMatch accepts it.
                scg.Flowable restbindings = ResolveMatch(BindMatchInput(exp.car, cframe, env, globals), env, globals);

                // Each surviving frame reaches call with label 1 and state {rest, env, globals},
                // where the rest must still match the IdKeyword form.
                return restbindings.flatmap((scg.InternalFunction)new scu.GenericInternalFunction((scu.DelayedCallInterface)this, 1, new object[] { exp.cdr, env, globals }));
            }
            else
            {
                return scg.KStream.theEmptyStream;
            }
        }

        public scg.Flowable
        EvalCarOfList
             (scc.Compound exp, sce.Frame cframe, sce.Environment env, scev.Globals globals)
        {
            // The rest must be exactly one element, so the Dot form holds exactly two parts after
            // the check.
            if (!(exp == scc.Compound.nil || exp.cdr != scc.Compound.nil))
            {
                return EvalFunctorTail(exp.car, cframe, env, globals);
            }
            else
            {
                return scg.KStream.theEmptyStream;
            }
        }

        public scg.Flowable
        EvalFunctorTail
             (scs.Sexp exp, sce.Frame cframe, sce.Environment env, scev.Globals globals)
        {
            // Same functor check as EvalWfeFunctor, but for IdKeyword.
            if ((exp = scx.WfeHelper.wfeFunctorCheckExpression(exp, (scs.Sexp)SymbolAtoms.IdKeyword)) != null)
            {
                return MatchSingleLiteral(((scc.Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return scg.KStream.theEmptyStream;
            }
        }

        public scg.Flowable
        MatchSingleLiteral
             (scc.Compound exp, sce.Frame cframe, sce.Environment env, scev.Globals globals)
        {
            // Succeeds only for a one-element list whose element is equalp to DefInstanceName; the
            // frame passes through unchanged.
            if (!(
                exp == scc.Compound.nil ||
                exp.cdr != scc.Compound.nil ||
                !exp.car.equalp((scs.Sexp)KnownNameAtoms.DefInstanceName)
                ))
            {
                return cframe;
            }
            else
            {
                return scg.KStream.theEmptyStream;
            }
        }

        public scg.Flowable
        ResolveMatch
             (scg.Flowable matchresult, sce.Environment env, scev.Globals globals)
        {
            scg.Flowable retresult;

            // Reference comparison with the shared empty stream; no matcher call is made for a
            // failed bind.
            if (matchresult == scg.KStream.theEmptyStream)
            {
                return scg.KStream.theEmptyStream;
            }

            // The matcher runs with the candidate frame adjoined so Frm resolves to the bound
            // part.
            retresult = ExecuteMatcher(env.adjoin((sce.Frame)(object)matchresult), globals);

            if (retresult == scg.KStream.theEmptyStream)
            {
                retresult = scg.KStream.theEmptyStream;
            }
            else if (retresult.isSingletonStream())
            {
                // A single result rejects the frame only when it is the Globals.FALSE object
                // itself; any other value accepts it.
                if ((object)retresult != (object)scev.Globals.FALSE)
                {
                    retresult = matchresult;
                }
                else
                {
                    retresult = scg.KStream.theEmptyStream;
                }
            }
            else
            {
                // Several results: label 0 yields matchresult once per non-FALSE result, so one
                // frame may be repeated.
                retresult = retresult.flatmap((scg.InternalFunction)new scu.GenericInternalFunction((scu.DelayedCallInterface)this, 0, new object[] { matchresult }));
            }
            return retresult;
        }

        public scg.Flowable
        ExecuteMatcher
             (sce.Environment env, scev.Globals globals)
        {
            // Evaluated inside out: GetExprFromRes applied to Frm, then GetType run through
            // MUtils.the_sexecuting with SymbolTable, then IsAForm on that type.
            return env.lookupVariable(SymbolAtoms.IsAForm)
                .apply(scx.MUtils.the_sexecuting(SymbolAtoms.GetType, env.lookupVariable(SymbolAtoms.SymbolTable))
                    .apply(env.lookupVariable(SymbolAtoms.GetExprFromRes)
                        .apply(env.lookupVariable(SymbolAtoms.Frm)
                            .crossCons((scg.Flowable)scc.Compound.nil), (scg.Flowable)null, globals)
                        .crossCons((scg.Flowable)scc.Compound.nil), (scg.Flowable)null, globals)
                    .crossCons((scg.Flowable)scc.Compound.nil), (scg.Flowable)null, globals);
        }

        public scg.Flowable
        BindMatchInput
             (scs.Sexp exp, sce.Frame cframe, sce.Environment env, scev.Globals globals)
        {
            // Binds Frm to the raw part, before any type test.
            cframe = cframe.addBinding(new sce.Binding(SymbolAtoms.Frm, (scg.Flowable)exp));
            return cframe;
        }

        public scg.Flowable
        ApplyCarBinding
             (sce.Environment env, scev.Globals globals)
        {
            // Same as ApplyLookupResult but formats Frm.
            return env.lookupVariable(SymbolAtoms.FormatExpr)
                .apply(env.lookupVariable(SymbolAtoms.Frm)
                    .crossCons((scg.Flowable)scc.Compound.nil), (scg.Flowable)null, globals);
        }

        override public scg.Flowable
call
(
            int label,
            object[] state,
            scs.Sexp arg
        )
        {
            scg.Flowable retstream = null;

            switch (label)
            {
                case 3:
                    // Labels 3 and 2 extend the closure's own env field, not the caller's, and
                    // pass through the static InternalFunction.addjoinresult before use.
                    scg.InternalFunction.addjoinresult = env.adjoin((sce.Frame)(object)arg.getHead());
                    retstream = ApplyWithArgs(scg.InternalFunction.addjoinresult, (scev.Globals)state[0]);
                    break;

                case 2:
                    scg.InternalFunction.addjoinresult = env.adjoin((sce.Frame)(object)arg.getHead());
                    retstream = ApplyCarBinding(scg.InternalFunction.addjoinresult, (scev.Globals)state[0]);
                    break;

                case 1:
                    // Label 1 receives each filtered frame as arg and checks the remaining list
                    // against it.
                    retstream = EvalCarOfList((scc.Compound)state[0], (sce.Frame)(object)arg, (sce.Environment)state[1], (scev.Globals)state[2]);
                    break;

                case 0:
                    // Label 0 keeps the stored frame for every matcher result that is not the
                    // FALSE object.
                    if ((object)arg != (object)scev.Globals.FALSE)
                    {
                        retstream = (scg.Flowable)state[0];
                    }
                    else
                    {
                        return scg.KStream.theEmptyStream;
                    }
                    break;
            }
            return retstream;
        }

        override public scg.Flowable
apply
(
            scc.Compound args,
            scg.Flowable exp,
            scev.Globals globals
        )
        {
            scg.Flowable result = null;
            scg.Flowable bindings = null;

            // For an id outside 0 to 2, bindings stays null and apply returns null.
            switch (closureid)
            {
                case 2:
                    bindings = BindFirstItem(args, env, globals);
                    if (bindings != scg.KStream.theEmptyStream)
                    {
                        result = ApplyLookupResult(env.adjoin((sce.Frame)(object)bindings.getHead()), globals);
                    }
                    break;

                case 1:
                    bindings = EvalHead(args, env, globals);
                    if (bindings != scg.KStream.theEmptyStream)
                    {
                        // Callers other than Callxoperator get one result from the first frame
                        // only; Callxoperator gets results for every frame through flatmap.
                        if ((object)exp != (object)SymbolAtoms.Callxoperator)
                        {
                            result = ApplyWithArgs(env.adjoin((sce.Frame)(object)bindings.getHead()), globals);
                        }
                        else
                        {
                            // Label 3 repeats ApplyWithArgs for each frame, with globals carried
                            // in the state array.
                            result = bindings.flatmap((scg.InternalFunction)new scu.GenericInternalFunction((scu.DelayedCallInterface)this, 3, new object[] { globals }));
                        }
                    }
                    break;

                case 0:
                    bindings = EvalFirstItem(args, env, globals);
                    if (bindings != scg.KStream.theEmptyStream)
                    {
                        if ((object)exp != (object)SymbolAtoms.Callxoperator)
                        {
                            result = ApplyCarBinding(env.adjoin((sce.Frame)(object)bindings.getHead()), globals);
                        }
                        else
                        {
                            // Label 2 repeats ApplyCarBinding for each frame.
                            result = bindings.flatmap((scg.InternalFunction)new scu.GenericInternalFunction((scu.DelayedCallInterface)this, 2, new object[] { globals }));
                        }
                    }
                    break;
            }

            // Fallback when the chosen matcher rejected its arguments.
            if (bindings == scg.KStream.theEmptyStream)
            {
                if ((object)exp == (object)SymbolAtoms.Callxoperator)
                {
                    result = scg.KStream.theEmptyStream;
                }
                else if (exp is sca.SymbolAtom)
                {
                    // A symbol argument expression is returned as is instead of being rewritten.
                    result = exp;
                }
                else
                {
                    throw new scerr.OutOfTheLanguageException(exp);
                }
            }
            return result;
        }

        override public sca.ClosureAtom
getcopy(sce.Environment env)
        {
            // A copy keeps closureid but binds the new env; globals is passed as null because the
            // constructor ignores it.
            return new MatchClosure(closureid, env, null);
        }
    }            // class MatchClosure
}
