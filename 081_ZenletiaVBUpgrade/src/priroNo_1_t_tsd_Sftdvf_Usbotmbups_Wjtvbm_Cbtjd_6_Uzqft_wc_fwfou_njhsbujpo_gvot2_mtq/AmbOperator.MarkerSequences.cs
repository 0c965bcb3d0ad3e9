/*
 * Matches a nested call form against a string whose characters split at an underscore, and answers
 * with a stream of frames. EvaluateFunctor accepts a form checked against CallSymbol, and
 * EvaluateHead takes its first argument. EvaluateCall and EvaluateSingleArgument require that
 * argument to be an IdSymbol form with exactly one StringAtom argument, which EvaluateString turns
 * into a character list. EvaluateInterleaved tries each position as the split point and binds the
 * prefix under ComName, while EvaluateRest and EvaluateEach consume the underscore and bind the
 * rest under EvenName only if it holds no further underscore. Each step signals failure by
 * returning KStream.theEmptyStream, which callers test by reference, and signals success by
 * returning a Frame.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot2_mtq
{
    using Zenletia.Kablok.Runtime;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.parser;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.utils;
    using System;
    public partial class AmbOperator : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// Succeeds only if no element from exp to the end of the list is the underscore character
        /// atom. It then returns the frame with EvenName bound to the segment from iseg to the end;
        /// it has the same shape as EvaluateEach but resumes through continuation 3.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable intermediateResult = null;
            // Marker tests run against this frame, which lacks the EvenName binding, while the
            // frame finally returned is the rebound cframe.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame angelicFrame = cframe;
            // The segment starts at iseg and ends at exp, and setEnd mutates it as elements are
            // consumed, so the binding added below always covers exactly the elements passed so
            // far.
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom sa_1199502 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp);
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot2_mtq.Symbols.EvenName, sa_1199502));
            while (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                // RequireMarker yields a frame for a non-underscore element and the empty stream
                // for an underscore.
                if ((intermediateResult = RequireMarker(exp.car, angelicFrame, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    exp = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp.cdr;
                    // With a single frame the loop keeps going in place; otherwise each frame of
                    // the stream resumes matching from the advanced exp through continuation 3.
                    if (intermediateResult.isSingletonStream())
                    {
                        angelicFrame = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)intermediateResult.getHead());
                    }
                    else
                    {
                        return intermediateResult.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, new object[] {exp, iseg, env, globals}));
                    }
                }
                else
                {
                    // exp is non-nil here, so EndOfSegment returns the empty stream: an underscore
                    // anywhere in the list fails the whole sequence.
                    return EndOfSegment(exp, cframe, env, globals);
                }
                // exp has already been advanced, so the segment now ends just past the element
                // that was accepted.
                sa_1199502.setEnd((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp);
            }
            // The loop ended because exp is nil, so EndOfSegment returns cframe with the EvenName
            // segment running to the end of the list.
            return EndOfSegment(exp, cframe, env, globals);
        }
        /// <summary>
        /// Negates HasMarker: returns the empty stream when exp is the underscore atom and the
        /// unchanged frame otherwise.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RequireMarker(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!(HasMarker(exp, cframe, env, globals) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return cframe;
        }
        /// <summary>
        /// Succeeds only when the list is exhausted, so an early stop leaves a non-nil exp and
        /// fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EndOfSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return cframe;
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Returns the frame when exp equals the cached underscore character atom under equalp, and
        /// the empty stream otherwise.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable HasMarker(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!exp.equalp(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot2_mtq.CachedConstants.CharAtomUnderscore))
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return cframe;
        }
        /// <summary>
        /// Only when the check against CallSymbol yields a non-null expression is the result
        /// treated as a Compound, and its arguments, the cdr, are passed on. Any other form gives
        /// the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot2_mtq.Symbols.CallSymbol)) != null)
            {
                return EvaluateHead(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// An empty argument list fails. Otherwise the first argument must match EvaluateCall, and
        /// each frame it yields goes through continuation 2 together with the remaining arguments.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                return EvaluateCall(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, new object[] {exp.cdr, env, globals}));
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Binds Params to the segment covering all of exp.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return BindSegmentFrame(exp, exp, cframe, env, globals);
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The segment ends at nil, so Params covers every element from exp to the end of the
            // list; the result is the extended frame itself.
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot2_mtq.Symbols.Params, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
        /// <summary>
        /// Accepts a form checked against IdSymbol and hands its argument list on for the
        /// single-argument test.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateCall(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot2_mtq.Symbols.IdSymbol)) != null)
            {
                return EvaluateSingleArgument(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSingleArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Exactly one argument is allowed: for (s) exp.cdr is nil and s is evaluated, while
            // for () or (s t) the empty stream is returned.
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                return EvaluateString(exp.car, cframe, env, globals);
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Only a StringAtom argument is matched; its characters are split into a list so that the
        /// underscore search can walk them.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateString(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)
            {
                return EvaluateCharList(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)exp).toCharList(), cframe, env, globals);
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// The character list serves both as the current position and as the start of the ComName
        /// segment.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateCharList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return EvaluateInterleaved(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Tries each character position as the split point. For "ab_cd_ef", the first underscore
        /// fails because "cd_ef" still holds an underscore. The second succeeds with ComName bound
        /// to "ab_cd" and EvenName bound to "ef".
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateInterleaved(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Kept free of the ComName binding so that the deferred search below can start again
            // from the original frame.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame angelicFrame = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable intermediateResult = null;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom sa_1200411 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp);
            // The ComName segment is empty at first and grows through setEnd by one character per
            // failed split point.
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot2_mtq.Symbols.ComName, sa_1200411));
            while (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                // EvaluateRest succeeds only if exp starts with an underscore and everything after
                // it is underscore-free.
                if ((intermediateResult = EvaluateRest(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    // The frames found here are returned first, and interleave merges them with
                    // the promise, which carries this position, the segment start and the frame
                    // without ComName so that later results are built lazily.
                    return intermediateResult.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 1, new object[] {exp, iseg, angelicFrame, env, globals}));
                }
                // No split at this position, so the loop moves one character on and widens the
                // prefix by that character.
                exp = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp.cdr;
                sa_1200411.setEnd((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp);
            }
            // exp is nil here, so EvaluateRest returns the empty stream: a string with no usable
            // underscore yields no frames.
            return EvaluateRest(exp, cframe, env, globals);
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Proceeds only when the current element is the underscore atom; that underscore is
            // skipped, so it belongs to neither the ComName nor the EvenName segment.
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot2_mtq.CachedConstants.CharAtomUnderscore)))
            {
                exp = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp.cdr;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return EvaluateEach(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Requires every remaining character to differ from the underscore and returns the frame
        /// with EvenName bound to the segment from iseg to the end of the list. An underscore, or a
        /// list ending early, gives the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateEach(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable intermediateResult = null;
            // Marker tests see this frame, without EvenName; the frame returned at the end is the
            // rebound cframe.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame angelicFrame = cframe;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom sa_1200517 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp);
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot2_mtq.Symbols.EvenName, sa_1200517));
            while (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                // ExpectMarker accepts any element except the underscore atom.
                if ((intermediateResult = ExpectMarker(exp.car, angelicFrame, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    exp = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp.cdr;
                    // A single frame replaces the test frame for the next character; any other
                    // stream is flattened by resuming from the advanced exp through continuation
                    // 0.
                    if (intermediateResult.isSingletonStream())
                    {
                        angelicFrame = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)intermediateResult.getHead());
                    }
                    else
                    {
                        return intermediateResult.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[] {exp, iseg, env, globals}));
                    }
                }
                else
                {
                    // Reached with exp non-nil, so the result is the empty stream and this split
                    // point is rejected.
                    return EndOfSequence(exp, cframe, env, globals);
                }
                // Extends the EvenName segment past the character just accepted, so the binding in
                // cframe stays current.
                sa_1200517.setEnd((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp);
            }
            // All characters were accepted and exp is nil, so cframe with the full EvenName
            // segment is returned.
            return EndOfSequence(exp, cframe, env, globals);
        }
        /// <summary>
        /// Inverts IsMarker, which makes the underscore atom the one element that fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpectMarker(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!(IsMarker(exp, cframe, env, globals) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return cframe;
        }
        /// <summary>
        /// Returns the frame only at the end of the list, turning any leftover elements into
        /// failure.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EndOfSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return cframe;
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Compares with the cached underscore character atom using equalp and returns the frame on
        /// a match, or the empty stream otherwise.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable IsMarker(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!exp.equalp(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot2_mtq.CachedConstants.CharAtomUnderscore))
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return cframe;
        }
    }
}
