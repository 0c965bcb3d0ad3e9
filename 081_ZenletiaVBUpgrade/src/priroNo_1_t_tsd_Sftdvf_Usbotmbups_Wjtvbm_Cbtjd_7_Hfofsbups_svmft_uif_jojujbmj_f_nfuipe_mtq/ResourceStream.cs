/*
 * Implements a closure whose closureid selects one of four list rewrites, each built as a matcher
 * that yields lazy streams of binding frames before evaluating a result expression in the
 * closure's environment extended by one of those frames. Ids 3 and 2 take one segment argument and
 * scan its elements for an Epair form whose first argument is a CommentLine form (id 3) or a
 * CommentOpen form (id 2), followed by exactly one more argument. Each match binds S1 to the
 * elements before it and S2 to those after it, and the result rebuilds the list from S1 and S2
 * through Segment and CleanProperties. Id 1 returns its single argument unchanged, and id 0 passes
 * its single argument through GetPropString2, SegmentFlatten and StringAppend. Matcher steps are
 * chained through flatmap and interleave callbacks that re-enter call with a label and a state
 * array, so each label's state layout must match what its creator stores.
 */
#pragma warning disable 1591, 1587, 1574, 0219, 0414

#region Using directives

using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

#endregion

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_svmft_uif_jojujbmj_f_nfuipe_mtq
{
    /// <summary>
    /// Beyond the base class's environment, an instance holds only its closure id, so getcopy can
    /// recreate an equivalent closure for another environment.
    /// </summary>
    [System.Serializable()]
    public class ResourceStream : ClosureAtom
    {
        #region Implementation details

        /// <summary>
        /// Entry matcher for id 3, starting from an empty frame; zero or several arguments give the
        /// empty stream, which apply treats as no match.
        /// </summary>
        public Flowable EvaluateSingle(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            if ((exp != Compound.nil) && (exp.cdr == Compound.nil))
            {
                return EvaluateOperand(exp.car, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        public Flowable EvaluateOperand(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // Only a SegmentAtom argument is scanned; any other value yields no match.
            if (exp is SegmentAtom)
            {
                return ExpandCompound(((SegmentAtom)exp).segmentValue(), cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        public Flowable ExpandCompound(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Starts the scan with the whole list as both the current position and the fixed start
            // iseg from which every S1 prefix is measured.
            return InterleaveSegments(exp, exp, cframe, env, globals);
        }

        public Flowable InterleaveSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            // bframe keeps the frame from before S1 is added, so a resumed scan binds a fresh S1
            // instead of stacking on top of this one.
            Frame bframe = cframe;
            Flowable seg_iterator = null;
            // The segment runs from iseg to the current position; for (a b c) with the match at b,
            // the end is (b c), so S1 covers a.
            SegmentAtom seg = new SegmentAtom(iseg, exp);
            // The binding holds seg itself, so the setEnd calls below change what S1 means inside
            // cframe without binding it again.
            cframe = cframe.addBinding(new Binding(SymbolCatalog.S1, seg));
            while (exp != Compound.nil)
            {
                // At the first position that yields matches, those results are returned lazily,
                // interleaved with a promise (label 6) that resumes the scan one element further
                // on; later positions are examined only when the consumer demands them.
                if ((seg_iterator = FlatMapElements(exp, cframe, env, globals)) != KStream.theEmptyStream)
                {
                    return seg_iterator.interleave(new GenericPromise(this, 6, new object[] { exp, iseg, bframe, env, globals }));
                }
                // No match at this element: advance, and widen the S1 prefix so it also covers the
                // skipped element.
                exp = exp.cdr;
                seg.setEnd(exp);
            }
            // exp is nil at this point, so this yields the empty stream, meaning no element of the
            // list matched.
            return FlatMapElements(exp, cframe, env, globals);
        }

        public Flowable FlatMapElements(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                // Matches the current element, then, for every frame that produces, label 5 binds
                // S2 to the elements after it.
                return ApplyFunctor(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 5, new object[] { exp.cdr, env, globals }));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        public Flowable BindSegment(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindSegmentTail(exp, exp, cframe, env, globals);
        }

        public Flowable BindSegmentTail(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            // Binds S2 to the suffix from exp to the end of the list and returns the extended
            // frame itself as the single result.
            return cframe = cframe.addBinding(new Binding(SymbolCatalog.S2, new SegmentAtom(exp, Compound.nil)));
        }

        public Flowable ApplyFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // wfeFunctorCheckExpression gives back the expression when it is an Epair form and
            // null otherwise; the functor's argument list is matched next.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.Epair)) != null)
            {
                return ApplyFunctorArgs(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        public Flowable ApplyFunctorArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                // The first argument must be a CommentLine form; for each frame that produces,
                // label 4 checks the remaining arguments.
                return CheckFunctorArgs(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 4, new object[] { exp.cdr, env, globals }));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        public Flowable BindFirstArgument(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Exactly one argument must remain after the CommentLine form and is bound to Index;
            // none or more than one rejects the element.
            if ((exp != Compound.nil) && (exp.cdr == Compound.nil))
            {
                cframe = cframe.addBinding(new Binding(SymbolCatalog.Index, exp.car));
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        public Flowable CheckFunctorArgs(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.CommentLine)) != null)
            {
                // The CommentLine form's own arguments, any number including none, go to Rest.
                return EvaluateRestArgs(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        public Flowable EvaluateRestArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindRestSegment(exp, exp, cframe, env, globals);
        }

        public Flowable BindRestSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            // Rest takes everything after the CommentLine head, so this step cannot fail once the
            // head is recognised.
            return cframe = cframe.addBinding(new Binding(SymbolCatalog.Rest, new SegmentAtom(exp, Compound.nil)));
        }

        public Flowable BuildResultPipeline(Environment env, Globals globals)
        {
            // Splices S1 and then S2 into one argument list for Segment, so the matched element is
            // left out: (a b c) matched at b gives Segment applied to a and c, whose result
            // becomes the only argument of CleanProperties. Index and Rest are bound but not read
            // here.
            return env.lookupVariable(SymbolCatalog.CleanProperties).apply(env.lookupVariable(SymbolCatalog.Segment).apply(env.lookupVariable(SymbolCatalog.S1).crossAppend(env.lookupVariable(SymbolCatalog.S2).crossAppend(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals);
        }

        /// <summary>
        /// Mirror of the id 3 chain for id 2, using labels 0 to 3 and a CommentOpen head in place
        /// of CommentLine; frames and the result are built the same way.
        /// </summary>
        public Flowable EvaluateHead(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            if ((exp != Compound.nil) && (exp.cdr == Compound.nil))
            {
                return EvaluateHeadOperand(exp.car, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        public Flowable EvaluateHeadOperand(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp is SegmentAtom)
            {
                return ExpandHeadSegment(((SegmentAtom)exp).segmentValue(), cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        public Flowable ExpandHeadSegment(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return InterleaveHeadSegments(exp, exp, cframe, env, globals);
        }

        public Flowable InterleaveHeadSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            // Saved for the promise, as in the id 3 scan, so a resumed scan binds a fresh S1.
            Frame bframe = cframe;
            Flowable seg_iterator = null;
            SegmentAtom seg = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(SymbolCatalog.S1, seg));
            while (exp != Compound.nil)
            {
                if ((seg_iterator = FlatMapHead(exp, cframe, env, globals)) != KStream.theEmptyStream)
                {
                    // Label 2 resumes this scan after the matched element when the consumer needs
                    // more results.
                    return seg_iterator.interleave(new GenericPromise(this, 2, new object[] { exp, iseg, bframe, env, globals }));
                }
                exp = exp.cdr;
                seg.setEnd(exp);
            }
            // exp is nil here, so no element matched and the empty stream results.
            return FlatMapHead(exp, cframe, env, globals);
        }

        public Flowable FlatMapHead(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                // Label 1 binds S2 to the elements following the matched one.
                return ApplyHeadFunctor(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 1, new object[] { exp.cdr, env, globals }));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        public Flowable ExpandHeadCompound(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Reached through label 1 with the elements after the matched one, which become S2.
            return BindHeadSegment(exp, exp, cframe, env, globals);
        }

        public Flowable BindHeadSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(SymbolCatalog.S2, new SegmentAtom(exp, Compound.nil)));
        }

        public Flowable ApplyHeadFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.Epair)) != null)
            {
                return ApplyHeadFunctorArgs(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        public Flowable ApplyHeadFunctorArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                // Label 0 then requires exactly one argument after the CommentOpen form.
                return CheckTailFunctor(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 0, new object[] { exp.cdr, env, globals }));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        public Flowable BindHeadFirstArgument(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp != Compound.nil) && (exp.cdr == Compound.nil))
            {
                cframe = cframe.addBinding(new Binding(SymbolCatalog.Index, exp.car));
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        public Flowable CheckTailFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // Only a CommentOpen form is accepted as the first functor argument here; its contents
            // go to Rest unconditionally.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.CommentOpen)) != null)
            {
                return EvaluateTailArgs(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        public Flowable EvaluateTailArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindTailSegment(exp, exp, cframe, env, globals);
        }

        public Flowable BindTailSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(SymbolCatalog.Rest, new SegmentAtom(exp, Compound.nil)));
        }

        public Flowable BuildTailPipeline(Environment env, Globals globals)
        {
            // Same construction as BuildResultPipeline: S1 and S2 are spliced together as the
            // arguments of Segment, and the result is cleaned by CleanProperties.
            return env.lookupVariable(SymbolCatalog.CleanProperties).apply(env.lookupVariable(SymbolCatalog.Segment).apply(env.lookupVariable(SymbolCatalog.S1).crossAppend(env.lookupVariable(SymbolCatalog.S2).crossAppend(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals);
        }

        /// <summary>
        /// Id 1 binds its one argument to S; LookupCarValue reads it back, so the closure returns
        /// the argument unchanged.
        /// </summary>
        public Flowable BindCarValue(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            if ((exp != Compound.nil) && (exp.cdr == Compound.nil))
            {
                cframe = cframe.addBinding(new Binding(SymbolCatalog.S, exp.car));
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        public Flowable LookupCarValue(Environment env, Globals globals)
        {
            return env.lookupVariable(SymbolCatalog.S);
        }

        /// <summary>
        /// Id 0 binds its one argument to X for BuildFinalPipeline; any other argument count means
        /// no match.
        /// </summary>
        public Flowable BindFirstElement(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            if ((exp != Compound.nil) && (exp.cdr == Compound.nil))
            {
                cframe = cframe.addBinding(new Binding(SymbolCatalog.X, exp.car));
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        public Flowable BuildFinalPipeline(Environment env, Globals globals)
        {
            // GetPropString2 receives X as its only argument, SegmentFlatten receives that result,
            // and the flattened list is spliced by crossAppend so each element becomes a separate
            // argument of StringAppend.
            return env.lookupVariable(SymbolCatalog.StringAppend).apply(env.lookupVariable(SymbolCatalog.SegmentFlatten).apply(env.lookupVariable(SymbolCatalog.GetPropString2).apply(env.lookupVariable(SymbolCatalog.X).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossAppend(Compound.nil), null, globals);
        }

        /// <summary>
        /// Dispatches the flatmap and promise callbacks created above: labels 4 to 7 serve id 3,
        /// and labels 0 to 3 serve id 2. For the flatmap labels, arg is the frame from the previous
        /// step, while the promise labels 6 and 2 ignore arg and rebuild the scan from state. An
        /// unknown label returns null.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg)
        {
            Flowable res = null;
            switch (label)
            {
                case 7:
                {
                    // Used when every result is wanted: the frame at the head of arg is adjoined
                    // to the closure's own environment, stored in InternalFunction.addjoinresult,
                    // and the result pipeline is evaluated there.
                    InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                    return BuildResultPipeline(InternalFunction.addjoinresult, (Globals)state[0]);
                }
                case 6:
                {
                    // Resumes at the element after the one that matched, with the original start
                    // and the frame saved before S1 was bound.
                    return InterleaveSegments(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                }
                case 5:
                {
                    return BindSegment((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                }
                case 4:
                {
                    return BindFirstArgument((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                }
                case 3:
                {
                    InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                    return BuildTailPipeline(InternalFunction.addjoinresult, (Globals)state[0]);
                }
                case 2:
                {
                    return InterleaveHeadSegments(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                }
                case 1:
                {
                    return ExpandHeadCompound((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                }
                case 0:
                {
                    return BindHeadFirstArgument((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                }
            }
            return res;
        }

        #endregion

        /// <summary>
        /// Selects which behaviour apply runs; only the constructor sets it.
        /// </summary>
        public int closureid = 0;

        /// <summary>
        /// globals is accepted but not stored; only the environment and id are kept.
        /// </summary>
        public ResourceStream(int cid, Environment env, Globals globals)
            : base(env)
        {
            closureid = cid;
        }

        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable res = null;
            Flowable ls = null;
            switch (closureid)
            {
                case 3:
                {
                    ls = EvaluateSingle(args, env, globals);
                    if (ls != KStream.theEmptyStream)
                    {
                        // Unless the caller asks for all results through CallXOperator, only the
                        // first match is used: its frame extends the environment in which the
                        // result is evaluated.
                        if (exp != SymbolCatalog.CallXOperator)
                        {
                            res = BuildResultPipeline(env.adjoin((Frame)ls.getHead()), globals);
                        }
                        else
                        {
                            // With CallXOperator, every match is mapped lazily through label 7,
                            // giving a stream of results instead of one value.
                            return ls.flatmap(new GenericInternalFunction(this, 7, new object[] { globals }));
                        }
                    }
                    break;
                }
                case 2:
                {
                    ls = EvaluateHead(args, env, globals);
                    if (ls != KStream.theEmptyStream)
                    {
                        if (exp != SymbolCatalog.CallXOperator)
                        {
                            // Same first-match rule as id 3, with label 3 handling the all-results
                            // case.
                            res = BuildTailPipeline(env.adjoin((Frame)ls.getHead()), globals);
                        }
                        else
                        {
                            return ls.flatmap(new GenericInternalFunction(this, 3, new object[] { globals }));
                        }
                    }
                    break;
                }
                case 1:
                {
                    ls = BindCarValue(args, env, globals);
                    if (ls != KStream.theEmptyStream)
                    {
                        // The frame holds only S, so the lookup returns the argument that was
                        // passed in.
                        res = LookupCarValue(env.adjoin((Frame)ls.getHead()), globals);
                    }
                    break;
                }
                case 0:
                {
                    ls = BindFirstElement(args, env, globals);
                    if (ls != KStream.theEmptyStream)
                    {
                        res = BuildFinalPipeline(env.adjoin((Frame)ls.getHead()), globals);
                    }
                    break;
                }
            }
            // Fallback when nothing matched: CallXOperator gets the empty stream, a symbol exp is
            // returned as is, and any other exp raises OutOfTheLanguageException. An id outside 0
            // to 3 leaves ls null, skips this branch and returns null.
            if (ls == KStream.theEmptyStream)
            {
                if (exp == SymbolCatalog.CallXOperator)
                {
                    res = KStream.theEmptyStream;
                }
                else if (exp is SymbolAtom)
                {
                    res = exp;
                }
                else
                {
                    throw new OutOfTheLanguageException(exp);
                }
            }
            return res;
        }

        public override ClosureAtom getcopy(Environment env)
        {
            // Passing null for globals is harmless because the constructor does not use it; the
            // copy keeps the id and so behaves the same in the new environment.
            return new ResourceStream(closureid, env, null);
        }
    }
}
