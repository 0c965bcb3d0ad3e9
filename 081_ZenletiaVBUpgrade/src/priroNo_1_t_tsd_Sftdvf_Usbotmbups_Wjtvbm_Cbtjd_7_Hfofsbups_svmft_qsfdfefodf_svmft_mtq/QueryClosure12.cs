/*
 * Rewrites an argument list by finding an element that is a list headed by CastOperator or
 * CastAsOperator (bare or inside a typed expression), splitting the list around it, and rebuilding
 * the list with that element wrapped in a ParenOperator call under an outer operator chosen by
 * closureid. apply starts the search, which runs down a chain of methods; each ends in a flatmap
 * or interleave whose continuation is a GenericInternalFunction or GenericPromise holding this
 * closure, a label and an object[] of arguments. When the stream runs that continuation it calls
 * back into call, which dispatches on the label. The search builds Frames that bind S1 to the
 * prefix, Func2 to the operator, S3 to its arguments and S2 to the suffix. The Build methods read
 * those names from env adjoined with such a frame. The four variants match method for method and
 * differ only in their label block and their outer operator.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_svmft_qsfdfefodf_svmft_mtq
{
    using System;

    /// <summary>
    /// Instances are marked for standard .NET serialization; closureid is the only field declared
    /// here, so it is the only added state that gets serialized alongside the base class.
    /// </summary>
    [Serializable]
    public class QueryClosure12 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
        /// <summary>
        /// Selects the variant that apply runs: 3 uses BitOrOperator with labels 18-23, 2 uses
        /// AndAlsoOperator with 12-17, 1 uses AndOperator with 6-11, and 0 uses OrElseOperator with
        /// 0-5. Any other value matches no case in apply, so argvalue and result both stay null and
        /// apply returns null.
        /// </summary>
        public int closureid = 0;

        /// <summary>
        /// Only env is handed to the base class, and cid fixes the variant for the life of the
        /// instance; getcopy uses this constructor to bind the same variant to a different
        /// environment.
        /// </summary>
        public QueryClosure12(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
            : base(env)
        {

            closureid = cid;
        }
        #region TheClosure
        /// <summary>
        /// Continuation entry point. Every GenericInternalFunction and GenericPromise built in this
        /// class comes back here with its label, its state array and, for flatmap continuations,
        /// the value the stream hands over as arg. Each case casts the state slots in exactly the
        /// order the creating site packed them, so a change to the array at a creation site needs
        /// the matching change in its case. A label outside 0-23 falls through the switch and
        /// returns null.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
        {
            // Stays null for a label that no case handles.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            switch (label)
            {
                // Reached from apply's CallXOperator branch, once per value that flatmap delivers.
                // The head of arg is taken as the match frame and layered onto this closure's env,
                // just as apply's other branch does with the head of the whole stream. The
                // adjoined environment passes through the static InternalFunction.addjoinresult,
                // which is written on the line just before it is read.
                case 23:
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
                    // state[0] is the Globals that apply packed as the only slot.
                    result = BuildCrossProductStream(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals)state[0]));
                    break;
                // Promise created by JoinSegmentFrames after a split position produced matches.
                // state holds the position that matched, the list start, the frame from before S1
                // was bound, env and globals. The .cdr here moves one element past the saved
                // position, so the resumed search tries the next split with a fresh S1 segment.
                // Example: if the match was at (q r), the retry starts at (r).
                case 22:
                    result = JoinSegmentFrames(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2]), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[4]));
                    break;
                // flatmap continuation after the candidate element matched: arg is a frame holding
                // S1, Func2 and S3, and state[0] is the list after the matched element.
                // StartPairJoin binds that remainder as S2.
                case 21:
                    result = StartPairJoin((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                // flatmap continuation after the head of the candidate list matched: arg is the
                // frame, and state[0] is the candidate's tail, which StartTermBinding binds as S3.
                case 20:
                    result = StartTermBinding((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                // flatmap continuation after the head test: state[0] is the head expression
                // itself, recorded under Func2 in the frame arg.
                case 19:
                    result = BindSingleAtom(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]), (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[2]));
                    break;
                // Promise alternative to the CastOperator test. Unlike the flatmap cases, the
                // frame comes from state[1], not from arg, so state has four slots here. It is the
                // frame saved before the first test, so the CastAsOperator test starts from the
                // same bindings.
                case 18:
                    result = MatchLeadingKeyword(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[3]));
                    break;
                // AndAlsoOperator variant, built the same way as the group above: 17 adjoins a
                // frame and rebuilds, 16 resumes the split search, 15 binds S2, 14 binds S3, 13
                // binds Func2 and 12 tests CastAsOperator.
                case 17:
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
                    result = BuildCrossProductStreamSecond(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals)state[0]));
                    break;
                // Case 16 also advances the saved position with cdr before resuming, and restarts
                // from the frame that lacks the S1 binding.
                case 16:
                    result = JoinSegmentFramesSecond(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2]), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[4]));
                    break;
                case 15:
                    result = StartPairJoinSecond((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                case 14:
                    result = StartTermBindingSecond((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                // Case 13 receives the head from state[0] rather than from arg, so Func2 is bound
                // to the head itself, including any typed wrapper.
                case 13:
                    result = BindSingleAtomSecond((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[2]));
                    break;
                case 12:
                    result = MatchLeadingKeywordSecond(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[3]));
                    break;
                // AndOperator variant: label 11 adjoins and rebuilds with
                // BuildCrossProductStreamThird, and labels 10 down to 6 repeat the resume, S2, S3,
                // Func2 and CastAsOperator steps.
                case 11:
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
                    result = BuildCrossProductStreamThird(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals)state[0]));
                    break;
                case 10:
                    result = JoinSegmentFramesThird(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2]), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[4]));
                    break;
                case 9:
                    result = StartPairJoinThird((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                case 8:
                    result = StartTermBindingThird((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                case 7:
                    result = BindSingleAtomThird(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]), (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[2]));
                    break;
                case 6:
                    result = MatchLeadingKeywordThird(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[3]));
                    break;
                // OrElseOperator variant, the lowest block: 5 adjoins and rebuilds with
                // BuildCrossProductStreamFourth, 4 resumes, 3 binds S2, 2 binds S3, 1 binds Func2
                // and 0 tests CastAsOperator.
                case 5:
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
                    result = BuildCrossProductStreamFourth(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals)state[0]));
                    break;
                case 4:
                    result = JoinSegmentFramesFourth(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2]), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[4]));
                    break;
                case 3:
                    result = StartPairJoinFourth((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                case 2:
                    result = StartTermBindingFourth((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                case 1:
                    result = BindSingleAtomFourth(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]), (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[2]));
                    break;
                case 0:
                    result = MatchLeadingKeywordFourth(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[3]));
                    break;
            }
            // null when the label matched no case; otherwise the stream or frame that the chosen
            // step produced.
            return result;
        }

        /// <summary>
        /// Main entry: args is the list to search and exp selects the mode. The closureid variant
        /// first produces the stream of match frames. If there is at least one match and exp is not
        /// CallXOperator, only the first frame is used and one rewritten result comes back. With
        /// CallXOperator, every frame is rewritten through flatmap. With no match, CallXOperator
        /// gives the empty stream, a SymbolAtom exp is returned unchanged, and any other exp throws
        /// OutOfTheLanguageException.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(
                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args,
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp,
                Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable argvalue = null;
            object[] state = null;
            // Each branch pairs one variant's Start method with the Build method and adjoin label
            // of the same variant; mixing them across variants would read the wrong operator or
            // reach the wrong call case.
            switch (closureid)
            {
                // closureid 3: the BitOrOperator variant.
                case 3:
                    argvalue = StartSegmentJoin(args, env, globals);
                    // Emptiness is tested by reference against the shared KStream.theEmptyStream
                    // instance, which every method here returns to mean no match.
                    if (argvalue != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        // Outside CallXOperator mode only the first match frame is read, so a
                        // single rewrite comes back even when several split positions would match.
                        if (exp != Symbols.CallXOperator)
                        {
                            // The frame is layered over the closure's env, so that the lookups of
                            // S1, S2, S3 and Func2 inside the Build method resolve to this match.
                            result = BuildCrossProductStream(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)argvalue.getHead()), globals);
                        }
                        else
                        {
                            // flatmap calls back through case 23 for each value, with globals as
                            // the only state slot; the rewritten streams are combined into result.
                            result = argvalue.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 23,
                                    new object[] { globals }));
                        }
                    }
                    break;
                // closureid 2: same flow as above, with the AndAlsoOperator methods and adjoin
                // label 17.
                case 2:
                    argvalue = StartSegmentJoinSecond(args, env, globals);
                    if (argvalue != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        if (exp != Symbols.CallXOperator)
                        {
                            result = BuildCrossProductStreamSecond(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)argvalue.getHead()), globals);
                        }
                        else
                        {
                            result = argvalue.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 17,
                                    new object[] { globals }));
                        }
                    }
                    break;
                // closureid 1: the AndOperator methods, with adjoin label 11 for the CallXOperator
                // branch.
                case 1:
                    argvalue = StartSegmentJoinThird(args, env, globals);
                    if (argvalue != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        if (exp != Symbols.CallXOperator)
                        {
                            result = BuildCrossProductStreamThird(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)argvalue.getHead()), globals);
                        }
                        else
                        {
                            result = argvalue.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 11,
                                    new object[] { globals }));
                        }
                    }
                    break;
                // closureid 0: the OrElseOperator methods, with adjoin label 5 for the
                // CallXOperator branch.
                case 0:
                    argvalue = StartSegmentJoinFourth(args, env, globals);
                    if (argvalue != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        if (exp != Symbols.CallXOperator)
                        {
                            result = BuildCrossProductStreamFourth(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)argvalue.getHead()), globals);
                        }
                        else
                        {
                            result = argvalue.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 5,
                                    new object[] { globals }));
                        }
                    }
                    break;
            }
            // Checked after the switch for every variant. If closureid matched no case, argvalue
            // is still null, not the empty stream, so this block is skipped and null is returned.
            if (argvalue == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                // In CallXOperator mode, no match is a normal outcome: the caller gets an empty
                // result stream.
                if (exp == Symbols.CallXOperator)
                {
                    result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
                {
                    // A symbol with no match is handed back as its own result.
                    result = exp;
                }
                else
                {
                    // Any other non-matching exp is reported as outside the supported language,
                    // and the exception carries exp.
                    throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                }
            }
            return result;

        }
        #endregion


        /// <summary>
        /// Starts the split search from an empty PairFrame.nil, with the prefix start iseg equal to
        /// exp, so the first split tried has an empty S1 segment.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable StartSegmentJoin(
                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
                Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
                Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cbodyframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            return (JoinSegmentFrames(exp, exp, cbodyframe, env, globals));
        }

        /// <summary>
        /// Tries each position of exp, left to right, as the matched element. cpframe keeps the
        /// incoming frame so that the resume promise can bind S1 afresh. cseghead is the segment of
        /// iseg that ends at exp, bound as S1. At the first position that yields matches, those
        /// matches are interleaved with a promise (label 22) that resumes the search from the next
        /// position, so further splits are produced only when the stream asks for them.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable JoinSegmentFrames(
                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,
                Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
                Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
                Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Saved before S1 is added; case 22 restarts from this frame, so each retry adds
            // exactly one S1 binding rather than stacking them.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cpframe = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable cvalue = null;
            // The segment starts at iseg and ends at exp; at the first call both are the same
            // list, so the segment is empty.
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom cseghead =
                    new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(
                    new Zenletia.Kablok.Runtime.evaluator.environments.Binding(
                        Symbols.S1,
                        ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)cseghead)));
            // Example with exp = (p q r), where only q matches: S1 spans nothing and p is tried
            // and fails; exp becomes (q r) and S1 widens to (p); q matches, and its frames are
            // returned interleaved with a later search from (r).
            while (exp != (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                // Fails when the element at exp does not match, which is signalled by getting back
                // the very theEmptyStream instance.
                if ((cvalue = JoinRemainingTerms(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    // Returns before setEnd runs, so the segment in the returned frames keeps its
                    // current end. The promise saves exp itself; case 22 applies cdr when it is
                    // forced.
                    return cvalue.interleave(
                            new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 22,
                            new object[] { exp, iseg, cpframe, env, globals }));
                }
                // Reached only after a failed try, so no frame that is handed out sees the segment
                // move. The frame still holds the same SegmentAtom object, so setEnd widens the S1
                // binding in place without a new addBinding.
                exp = exp.cdr;
                cseghead.setEnd(exp);
            }

            // exp is nil here, so JoinRemainingTerms returns theEmptyStream. A list with no
            // matching element, including an empty args list that skips the loop, yields no
            // frames.
            return JoinRemainingTerms(exp, cframe, env, globals);

        }

        /// <summary>
        /// Tests exp.car as the matched element, using the frame that already binds S1. Each frame
        /// that comes out is extended by label 21, which binds S2 to exp.cdr. A nil exp produces
        /// the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable JoinRemainingTerms(
                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
                Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
                Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
                Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {

            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return EvaluateCheckedTerm(exp.car, cframe, env, globals).flatmap(
                        new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 21,
                        new object[] { exp.cdr, env, globals }));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }

        }
        /// <summary>
        /// Continuation target for label 21: binds the rest of the outer list as S2.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable StartPairJoin(
                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
                Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
                Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
                Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return (BindPairSegment(exp, exp, cframe, env, globals));
        }

        /// <summary>
        /// S2 is the segment from exp to Compound.nil, which is the whole remainder after the
        /// matched element. The extended frame is returned directly as the Flowable result of this
        /// flatmap step.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPairSegment(
                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,
                Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
                Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
                Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {

            return (cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S2,
                    new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
        }

        /// <summary>
        /// wfeCheckExpression screens the candidate element, and a null result rejects it with the
        /// empty stream. A non-null result is cast to Compound, so the code expects that only
        /// list-shaped candidates pass the screen; the cast throws otherwise.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateCheckedTerm(
                Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,
                Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
                Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
                Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {

            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp)) != null)
            {
                return EvaluateTermList((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Splits the candidate list into its head, tested as the operator, and its tail, bound as
        /// S3 by label 20. An empty candidate list (Compound.nil) cannot match and yields the empty
        /// stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateTermList(
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
            Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
            Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {

            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return EvaluateTermFlow(exp.car, cframe, env, globals).flatmap(
                        new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 20,
                        new object[] { exp.cdr, env, globals }));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }

        }

        /// <summary>
        /// Continuation target for label 20: binds the candidate's tail as S3.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable StartTermBinding(
                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
                Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
                Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
                Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return BindTailSegment(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// S3 runs from the list after the head to its end, so it holds the operator's arguments.
        /// Example: for (C t x), S3 is (t x).
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTailSegment(
                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,
                Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
                Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
                Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return (cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S3,
                    new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
        }

        /// <summary>
        /// Tests the head, and for each frame where it matched either operator, label 19 records
        /// the head itself under Func2. A typed wrapper is kept, because exp is stored unchanged
        /// rather than its inner expression.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateTermFlow(
                Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,
                Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
                Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
                Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return EvaluateWithPromise(exp, cframe, env, globals).flatmap(
                    new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 19,
                    new object[] { exp, env, globals }));
        }

        /// <summary>
        /// The head Sexp is cast to Flowable so it can be stored in a Binding; the extended frame
        /// is the single result of this step.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleAtom(
                Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,
                Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
                Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
                Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Func2, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp));
            return cframe;
        }

        /// <summary>
        /// Tries CastOperator first. The CastAsOperator test is the alternative, reached through
        /// promise label 18, and it receives cpframe, the same frame, so both tests begin from
        /// identical bindings. interleave merges the outcomes of the two tests into one stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateWithPromise(
                Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,
                Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
                Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
                Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cpframe = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable cvalue = null;
            cvalue = MatchLeadingSymbol(exp, cframe, env, globals);
            return cvalue.interleave(
                    new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 18,
                    new object[] { exp, cpframe, env, globals }));
        }

        /// <summary>
        /// Accepts exp when it is equalp to CastAsOperator, or when it is a typed expression whose
        /// inner expression is. On a match cframe passes through unchanged; otherwise the result is
        /// the empty stream. The &amp;&amp; means getExpression is called only after
        /// typedExpressionp holds.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLeadingKeyword(
                Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,
                Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
                Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
                Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {

            if (!(exp.equalp(Symbols.CastAsOperator) ||
                (exp.typedExpressionp() && exp.getExpression().equalp(Symbols.CastAsOperator))))
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return cframe;
        }

        /// <summary>
        /// Same test as MatchLeadingKeyword, but against CastOperator. It is the first of the two
        /// head tests that EvaluateWithPromise runs.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLeadingSymbol(
                Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,
                Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
                Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
                Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {

            if (!(exp.equalp(Symbols.CastOperator) || (
                    exp.typedExpressionp() && exp.getExpression().equalp(Symbols.CastOperator))))
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return cframe;
        }

        /// <summary>
        /// The parameter env here is the adjoined environment passed in, and it shadows the
        /// closure's field. The expression is evaluated inside out. S3 crossAppend nil gives the
        /// argument list, and Func2 applied to it rebuilds the call. crossCons onto nil makes that
        /// call a one-element list for ParenOperator. That result is crossCons'd onto S2
        /// crossAppend nil, S1 is crossAppend'ed in front, and the whole list goes to
        /// BitOrOperator. Every apply gets null for exp and the caller's globals. For single values
        /// S1=(p), Func2=C, S3=(t x), S2=(r), the argument is (p P r), where P is ParenOperator
        /// applied to the one-element list holding C applied to (t x).
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildCrossProductStream(
                Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
                Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.lookupVariable(Symbols.BitOrOperator).
                    apply(env.lookupVariable(Symbols.S1).crossAppend(
                        env.lookupVariable(Symbols.ParenOperator).
                        apply(
                            env.lookupVariable(Symbols.Func2).
                            apply(
                                env.lookupVariable(Symbols.S3).crossAppend(
                                    (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),
                                (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,
                                globals).
                            crossCons(
                                (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),
                            (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,
                            globals).
                        crossCons(
                            env.lookupVariable(Symbols.S2).crossAppend(
                            (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
                        ), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
        }

        /// <summary>
        /// Entry for closureid 2. The search is the same as StartSegmentJoin, but its continuations
        /// carry labels 12-17, so results come back through the AndAlsoOperator cases of call.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable StartSegmentJoinSecond(
                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
                Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
                Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cbodyframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            return (JoinSegmentFramesSecond(exp, exp, cbodyframe, env, globals));
        }

        /// <summary>
        /// Split loop for the AndAlsoOperator variant. The resume promise is label 16, with the
        /// same five-slot state layout of position, list start, frame without S1, env and globals.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable JoinSegmentFramesSecond(
                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,
                Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
                Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
                Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The frame without S1, which case 16 restarts from.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cpframe = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable cvalue = null;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom cseghead =
                    new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(
                    new Zenletia.Kablok.Runtime.evaluator.environments.Binding(
                        Symbols.S1,
                        ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)cseghead)));
            // As in JoinSegmentFrames, each failed position widens S1 by one element through
            // setEnd before the next position is tried.
            while (exp != (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                if ((cvalue = JoinRemainingTermsSecond(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    // Matches at this position are merged with the deferred search that case 16
                    // resumes from exp.cdr.
                    return cvalue.interleave(
                            new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 16,
                            new object[] { exp, iseg, cpframe, env, globals }));
                }
                exp = exp.cdr;
                cseghead.setEnd(exp);
            }

            // exp is nil at this point, so the result is theEmptyStream.
            return JoinRemainingTermsSecond(exp, cframe, env, globals);

        }

        /// <summary>
        /// Tests exp.car as the matched element; label 15 then binds exp.cdr as S2 in each
        /// resulting frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable JoinRemainingTermsSecond(
                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
                Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
                Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
                Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {

            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return EvaluateCheckedTermSecond(exp.car, cframe, env, globals).flatmap(
                        new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 15,
                        new object[] { exp.cdr, env, globals }));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }

        }
        /// <summary>
        /// Target of label 15; binds the remainder after the matched element as S2.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable StartPairJoinSecond(
                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
                Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
                Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
                Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return (BindPairSegmentSecond(exp, exp, cframe, env, globals));
        }

        /// <summary>
        /// S2 spans from exp to the end of the outer list.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPairSegmentSecond(
                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,
                Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
                Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
                Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {

            return (cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S2,
                    new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
        }

        /// <summary>
        /// Screens the candidate with wfeCheckExpression, then expects a Compound; a null screen
        /// result rejects the element.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateCheckedTermSecond(
                Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,
                Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
                Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
                Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {

            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp)) != null)
            {
                return EvaluateTermListSecond((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Head of the candidate is tested as the operator, and label 14 binds the tail as S3; an
        /// empty candidate yields no frames.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateTermListSecond(
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
            Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
            Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {

            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return EvaluateTermFlowSecond(exp.car, cframe, env, globals).flatmap(
                        new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 14,
                        new object[] { exp.cdr, env, globals }));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }

        }

        /// <summary>
        /// Target of label 14; binds the candidate's tail as S3.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable StartTermBindingSecond(
                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
                Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
                Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
                Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return BindTailSegmentSecond(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// S3 spans the operator's arguments, up to the end of the candidate list.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTailSegmentSecond(
                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,
                Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
                Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
                Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return (cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S3,
                    new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
        }

        /// <summary>
        /// Runs the two head tests, and label 13 records the matching head under Func2.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateTermFlowSecond(
                Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,
                Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
                Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
                Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return EvaluateWithPromiseSecond(exp, cframe, env, globals).flatmap(
                    new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 13,
                    new object[] { exp, env, globals }));
        }

        /// <summary>
        /// The head is stored as-is, typed wrapper included, under Func2.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleAtomSecond(
                Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,
                Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
                Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
                Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Func2, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp));
            return cframe;
        }

        /// <summary>
        /// CastOperator is tested first, and CastAsOperator follows through promise label 12 with
        /// the same saved frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateWithPromiseSecond(
                Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,
                Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
                Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
                Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cpframe = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable cvalue = null;
            cvalue = MatchLeadingSymbolSecond(exp, cframe, env, globals);
            return cvalue.interleave(
                    new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 12,
                    new object[] { exp, cpframe, env, globals }));
        }

        /// <summary>
        /// CastAsOperator test for this variant; the frame passes through unchanged on a match.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLeadingKeywordSecond(
                Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,
                Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
                Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
                Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {

            if (!(exp.equalp(Symbols.CastAsOperator) ||
                (exp.typedExpressionp() && exp.getExpression().equalp(Symbols.CastAsOperator))))
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return cframe;
        }

        /// <summary>
        /// CastOperator test for this variant, which accepts a bare symbol or a typed expression
        /// around it.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLeadingSymbolSecond(
                Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,
                Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
                Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
                Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {

            if (!(exp.equalp(Symbols.CastOperator) || (
                    exp.typedExpressionp() && exp.getExpression().equalp(Symbols.CastOperator))))
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return cframe;
        }

        /// <summary>
        /// Same rebuild as BuildCrossProductStream, with AndAlsoOperator as the outer operator. env
        /// is the adjoined environment from apply or case 17.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildCrossProductStreamSecond(
                Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
                Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.lookupVariable(Symbols.AndAlsoOperator).
                    apply(env.lookupVariable(Symbols.S1).crossAppend(
                        env.lookupVariable(Symbols.ParenOperator).
                        apply(
                            env.lookupVariable(Symbols.Func2).
                            apply(
                                env.lookupVariable(Symbols.S3).crossAppend(
                                    (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),
                                (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,
                                globals).
                            crossCons(
                                (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),
                            (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,
                            globals).
                        crossCons(
                            env.lookupVariable(Symbols.S2).crossAppend(
                            (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
                        ), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
        }

        /// <summary>
        /// Entry for closureid 1. It begins with an empty frame and an empty prefix; its
        /// continuations use labels 6-11.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable StartSegmentJoinThird(
                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
                Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
                Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cbodyframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            return (JoinSegmentFramesThird(exp, exp, cbodyframe, env, globals));
        }

        /// <summary>
        /// Split loop for the AndOperator variant; label 10 is the resume promise and receives the
        /// frame that lacks S1.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable JoinSegmentFramesThird(
                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,
                Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
                Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
                Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Kept so that case 10 can rebuild S1 from the start of the list without the previous
            // S1 binding.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cpframe = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable cvalue = null;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom cseghead =
                    new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(
                    new Zenletia.Kablok.Runtime.evaluator.environments.Binding(
                        Symbols.S1,
                        ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)cseghead)));
            // Walks the positions in order; each failure advances exp and moves the S1 segment's
            // end to match.
            while (exp != (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                if ((cvalue = JoinRemainingTermsThird(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    // Returns as soon as one position yields matches; the remaining positions are
                    // searched only when the promise is forced.
                    return cvalue.interleave(
                            new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 10,
                            new object[] { exp, iseg, cpframe, env, globals }));
                }
                exp = exp.cdr;
                cseghead.setEnd(exp);
            }

            // With exp nil, this is theEmptyStream.
            return JoinRemainingTermsThird(exp, cframe, env, globals);

        }

        /// <summary>
        /// Matches the element at exp.car; label 9 then binds the following elements as S2.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable JoinRemainingTermsThird(
                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
                Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
                Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
                Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {

            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return EvaluateCheckedTermThird(exp.car, cframe, env, globals).flatmap(
                        new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 9,
                        new object[] { exp.cdr, env, globals }));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }

        }
        /// <summary>
        /// Target of label 9; S2 is bound from the list after the matched element.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable StartPairJoinThird(
                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
                Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
                Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
                Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return (BindPairSegmentThird(exp, exp, cframe, env, globals));
        }

        /// <summary>
        /// The segment runs from exp to Compound.nil.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPairSegmentThird(
                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,
                Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
                Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
                Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {

            return (cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S2,
                    new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
        }

        /// <summary>
        /// A null from wfeCheckExpression rejects the candidate; any other result is treated as a
        /// Compound.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateCheckedTermThird(
                Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,
                Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
                Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
                Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {

            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp)) != null)
            {
                return EvaluateTermListThird((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Splits the candidate into head and tail; label 8 binds the tail as S3.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateTermListThird(
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
            Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
            Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {

            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return EvaluateTermFlowThird(exp.car, cframe, env, globals).flatmap(
                        new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 8,
                        new object[] { exp.cdr, env, globals }));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }

        }

        /// <summary>
        /// Target of label 8.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable StartTermBindingThird(
                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
                Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
                Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
                Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return BindTailSegmentThird(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Binds S3 to the arguments following the operator head.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTailSegmentThird(
                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,
                Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
                Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
                Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return (cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S3,
                    new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
        }

        /// <summary>
        /// Head tests, then label 7 binds the head under Func2.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateTermFlowThird(
                Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,
                Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
                Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
                Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return EvaluateWithPromiseThird(exp, cframe, env, globals).flatmap(
                    new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 7,
                    new object[] { exp, env, globals }));
        }

        /// <summary>
        /// Func2 receives the head unchanged.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleAtomThird(
                Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,
                Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
                Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
                Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Func2, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp));
            return cframe;
        }

        /// <summary>
        /// Tests CastOperator, with CastAsOperator as the alternative through label 6 and the same
        /// frame cpframe.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateWithPromiseThird(
                Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,
                Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
                Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
                Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cpframe = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable cvalue = null;
            cvalue = MatchLeadingSymbolThird(exp, cframe, env, globals);
            return cvalue.interleave(
                    new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 6,
                    new object[] { exp, cpframe, env, globals }));
        }

        /// <summary>
        /// CastAsOperator acceptance for the AndOperator variant.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLeadingKeywordThird(
                Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,
                Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
                Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
                Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {

            if (!(exp.equalp(Symbols.CastAsOperator) ||
                (exp.typedExpressionp() && exp.getExpression().equalp(Symbols.CastAsOperator))))
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return cframe;
        }

        /// <summary>
        /// CastOperator acceptance for the AndOperator variant.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLeadingSymbolThird(
                Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,
                Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
                Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
                Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {

            if (!(exp.equalp(Symbols.CastOperator) || (
                    exp.typedExpressionp() && exp.getExpression().equalp(Symbols.CastOperator))))
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return cframe;
        }

        /// <summary>
        /// Same rebuild with AndOperator as the outer operator; the names are read from the
        /// environment adjoined in apply or case 11.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildCrossProductStreamThird(
                Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
                Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.lookupVariable(Symbols.AndOperator).
                    apply(env.lookupVariable(Symbols.S1).crossAppend(
                        env.lookupVariable(Symbols.ParenOperator).
                        apply(
                            env.lookupVariable(Symbols.Func2).
                            apply(
                                env.lookupVariable(Symbols.S3).crossAppend(
                                    (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),
                                (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,
                                globals).
                            crossCons(
                                (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),
                            (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,
                            globals).
                        crossCons(
                            env.lookupVariable(Symbols.S2).crossAppend(
                            (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
                        ), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
        }

        /// <summary>
        /// Entry for closureid 0, the OrElseOperator variant, which uses labels 0-5.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable StartSegmentJoinFourth(
                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
                Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
                Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cbodyframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            return (JoinSegmentFramesFourth(exp, exp, cbodyframe, env, globals));
        }

        /// <summary>
        /// Split loop for the OrElseOperator variant; the resume promise is label 4.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable JoinSegmentFramesFourth(
                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,
                Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
                Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
                Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Frame before S1, saved for case 4.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cpframe = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable cvalue = null;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom cseghead =
                    new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(
                    new Zenletia.Kablok.Runtime.evaluator.environments.Binding(
                        Symbols.S1,
                        ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)cseghead)));
            // Each failed position advances exp by one and moves the S1 end to the new position.
            while (exp != (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                if ((cvalue = JoinRemainingTermsFourth(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    // Matches here are interleaved with the deferred search that case 4 starts
                    // from exp.cdr.
                    return cvalue.interleave(
                            new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 4,
                            new object[] { exp, iseg, cpframe, env, globals }));
                }
                exp = exp.cdr;
                cseghead.setEnd(exp);
            }

            // exp is nil, so this gives theEmptyStream.
            return JoinRemainingTermsFourth(exp, cframe, env, globals);

        }

        /// <summary>
        /// Tests exp.car as the matched element; label 3 binds exp.cdr as S2.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable JoinRemainingTermsFourth(
                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
                Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
                Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
                Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {

            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return EvaluateCheckedTermFourth(exp.car, cframe, env, globals).flatmap(
                        new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3,
                        new object[] { exp.cdr, env, globals }));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }

        }
        /// <summary>
        /// Target of label 3.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable StartPairJoinFourth(
                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
                Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
                Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
                Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return (BindPairSegmentFourth(exp, exp, cframe, env, globals));
        }

        /// <summary>
        /// S2 spans the rest of the outer list after the matched element.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPairSegmentFourth(
                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,
                Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
                Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
                Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {

            return (cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S2,
                    new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
        }

        /// <summary>
        /// Rejects the candidate when wfeCheckExpression returns null; otherwise it is cast to
        /// Compound and its parts are tested.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateCheckedTermFourth(
                Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,
                Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
                Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
                Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {

            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp)) != null)
            {
                return EvaluateTermListFourth((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Head is tested as the operator; label 2 binds the tail as S3, and an empty candidate
        /// gives no frames.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateTermListFourth(
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
            Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
            Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {

            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return EvaluateTermFlowFourth(exp.car, cframe, env, globals).flatmap(
                        new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2,
                        new object[] { exp.cdr, env, globals }));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }

        }

        /// <summary>
        /// Target of label 2.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable StartTermBindingFourth(
                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
                Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
                Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
                Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return BindTailSegmentFourth(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// S3 spans the operator's arguments.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTailSegmentFourth(
                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,
                Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
                Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
                Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return (cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S3,
                    new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
        }

        /// <summary>
        /// Runs the head tests, and label 1 binds the head under Func2.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateTermFlowFourth(
                Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,
                Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
                Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
                Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return EvaluateWithPromiseFourth(exp, cframe, env, globals).flatmap(
                    new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1,
                    new object[] { exp, env, globals }));
        }

        /// <summary>
        /// Stores the head, typed wrapper included, under Func2.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleAtomFourth(
                Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,
                Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
                Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
                Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Func2, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp));
            return cframe;
        }

        /// <summary>
        /// Tests CastOperator first; label 0 is the CastAsOperator alternative with the same frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateWithPromiseFourth(
                Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,
                Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
                Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
                Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cpframe = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable cvalue = null;
            cvalue = MatchLeadingSymbolFourth(exp, cframe, env, globals);
            return cvalue.interleave(
                    new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 0,
                    new object[] { exp, cpframe, env, globals }));
        }

        /// <summary>
        /// CastAsOperator acceptance for the OrElseOperator variant; it is reached through case 0.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLeadingKeywordFourth(
                Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,
                Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
                Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
                Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {

            if (!(exp.equalp(Symbols.CastAsOperator) ||
                (exp.typedExpressionp() && exp.getExpression().equalp(Symbols.CastAsOperator))))
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return cframe;
        }

        /// <summary>
        /// CastOperator acceptance for the OrElseOperator variant.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLeadingSymbolFourth(
                Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,
                Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
                Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
                Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {

            if (!(exp.equalp(Symbols.CastOperator) || (
                    exp.typedExpressionp() && exp.getExpression().equalp(Symbols.CastOperator))))
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return cframe;
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildCrossProductStreamFourth(
                Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
                Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Same rebuild with OrElseOperator as the outer operator; env is the environment
            // adjoined in apply or case 5.
            return env.lookupVariable(Symbols.OrElseOperator).
                    apply(env.lookupVariable(Symbols.S1).crossAppend(
                        env.lookupVariable(Symbols.ParenOperator).
                        apply(
                            env.lookupVariable(Symbols.Func2).
                            apply(
                                env.lookupVariable(Symbols.S3).crossAppend(
                                    (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),
                                (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,
                                globals).
                            crossCons(
                                (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),
                            (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,
                            globals).
                        crossCons(
                            env.lookupVariable(Symbols.S2).crossAppend(
                            (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
                        ), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
        }

        /// <summary>
        /// Makes a copy bound to another environment that keeps the same variant through closureid.
        /// globals is passed as null, and the constructor does not read it.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(
                Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
        {
            return new QueryClosure12(closureid, env, null);
        }


    }
}
