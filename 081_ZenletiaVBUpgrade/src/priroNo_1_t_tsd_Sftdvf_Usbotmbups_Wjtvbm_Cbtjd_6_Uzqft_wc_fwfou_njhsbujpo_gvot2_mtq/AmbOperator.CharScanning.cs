/*
 * Matches parsed expression shapes against a frame of bindings and returns a stream of frames,
 * where the empty stream means no match. Each chain first checks a form's functor (Dot, Call, Id
 * or Funcall) with WfeHelper, then its argument count, and binds Item to the first argument of a
 * Dot form. A string argument is split at an underscore into a prefix bound as ComName and an
 * underscore-free tail bound as EvenName. Further split points and multi-frame results are handed
 * to numbered continuations on this object through interleave and flatmap. The Params binders
 * record the remaining argument list as a segment running to nil.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot2_mtq
{
    public partial class AmbOperator : ClosureAtom
    {
        /// <summary>
        /// Binds Params to the segment from exp to the end of the list; iseg is not read.
        /// </summary>
        public Flowable BindSegmentFrame2(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(Symbols.Params, new SegmentAtom(exp, Compound.nil)));
        }
        /// <summary>
        /// Accepts only a form whose functor is DotSymbol and passes its argument list on; any
        /// other expression gives the empty stream.
        /// </summary>
        public Flowable MatchHeadThenRest(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.DotSymbol)) != null)
            {
                return BindFirstThenMatch(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Needs exactly two arguments. The first is bound as Item before the rest is counted, and
        /// the second must be a string.
        /// </summary>
        public Flowable BindFirstThenMatch(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            bool a = exp == Compound.nil;
            if (!a)
            {
                cframe = cframe.addBinding(new Binding(Symbols.Item, exp.car));
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            // True unless exactly one element is left, so (Dot x) and (Dot x y z) both fail here.
            a = exp == Compound.nil || !(exp.cdr == Compound.nil);
            if (!a)
            {
                return MatchStringChars(exp.car, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        public Flowable MatchStringChars(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp is StringAtom)
            {
                // The string becomes a list of character atoms so the split scan can walk it cell
                // by cell.
                return MatchCharSequence(((StringAtom)exp).toCharList(), cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        public Flowable MatchCharSequence(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return InterleaveMatches(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Tries each position in the character list as the split point. ComName is bound to seg,
        /// which starts at iseg and whose end follows exp, so at a given position it covers the
        /// characters before it.
        /// </summary>
        public Flowable InterleaveMatches(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame curframe = cframe;
            Flowable stream = null;
            SegmentAtom seg = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(Symbols.ComName, seg));
            while (exp != Compound.nil)
            {
                // For the characters a_b_c, positions a and b fail because they are not
                // underscores. The first underscore fails because its tail b_c holds another
                // underscore. The second succeeds, with ComName covering a_b and EvenName covering
                // c.
                if ((stream = SkipLiteralThenMatch(exp, cframe, env, globals)) != KStream.theEmptyStream)
                {
                    // On the first success the frames are interleaved with a deferred
                    // continuation. It carries this position, the start and curframe, which is the
                    // frame before ComName was bound, so later split points come from it.
                    return stream.interleave(new GenericPromise(this, 30, new object[] { exp, iseg, curframe, env, globals }));
                }
                exp = exp.cdr;
                seg.setEnd(exp);
            }
            // exp is nil here, so this always gives the empty stream because no position matched.
            return SkipLiteralThenMatch(exp, cframe, env, globals);
        }
        public Flowable SkipLiteralThenMatch(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Succeeds only when the current character is an underscore; that character is skipped
            // and the tail after it is walked.
            if (!(exp == Compound.nil || !exp.car.equalp(CachedConstants.CharAtomUnderscore)))
            {
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            return FlatMatchSequence(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Walks the tail after the underscore and binds EvenName to a segment from its start whose
        /// end advances as characters are accepted. The match succeeds only if the tail holds no
        /// further underscore.
        /// </summary>
        public Flowable FlatMatchSequence(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Flowable stream = null;
            Frame curframe = cframe;
            SegmentAtom seg = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(Symbols.EvenName, seg));
            while (exp != Compound.nil)
            {
                // Each character is tested against curframe, which lacks the EvenName binding. A
                // non-underscore passes that frame through, and an underscore gives the empty
                // stream.
                if ((stream = ContinueIfLiteral(exp.car, curframe, env, globals)) != KStream.theEmptyStream)
                {
                    exp = exp.cdr;
                    // A single-frame result becomes the new curframe and the loop goes on. A
                    // larger stream goes to a continuation with the remaining tail, the start and
                    // the environment.
                    if (stream.isSingletonStream())
                    {
                        curframe = (Frame)stream.getHead();
                    }
                    else
                    {
                        return stream.flatmap(new GenericInternalFunction(this, 29, new object[] { exp, iseg, env, globals }));
                    }
                }
                else
                {
                    // Reached only on an underscore, where exp is not nil, so the result is the
                    // empty stream.
                    return FinishIfExhausted(exp, cframe, env, globals);
                }
                seg.setEnd(exp);
            }
            // At the end of the list, the frame with EvenName bound is the single result.
            return FinishIfExhausted(exp, cframe, env, globals);
        }
        /// <summary>
        /// Inverts MatchLiteralMarker, so the frame comes back for any character except the
        /// underscore.
        /// </summary>
        public Flowable ContinueIfLiteral(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (MatchLiteralMarker(exp, cframe, env, globals) != KStream.theEmptyStream)
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }
        public Flowable FinishIfExhausted(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp == Compound.nil)
            {
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        public Flowable MatchLiteralMarker(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // Compares by equalp against the cached underscore character atom.
            if (!exp.equalp(CachedConstants.CharAtomUnderscore))
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }
        /// <summary>
        /// Accepts a CallSymbol form and hands its argument list on.
        /// </summary>
        public Flowable MatchTailOfPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.CallSymbol)) != null)
            {
                return MatchFirstThenRest(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        public Flowable MatchFirstThenRest(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                // The first argument runs through the Dot chain. Each resulting frame is passed to
                // a continuation together with the remaining arguments and the environment.
                return MatchHeadedBody(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 28, new object[] { exp.cdr, env, globals }));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Params covers the whole argument list handed in; iseg is passed along but not read.
        /// </summary>
        public Flowable BindTailSegmentEntry(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindTailSegment(exp, exp, cframe, env, globals);
        }
        public Flowable BindTailSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(Symbols.Params, new SegmentAtom(exp, Compound.nil)));
        }
        /// <summary>
        /// Same Dot check as MatchHeadThenRest, except the second argument must be an Id form that
        /// wraps one string.
        /// </summary>
        public Flowable MatchHeadedBody(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.DotSymbol)) != null)
            {
                return BindHeadAndMatch(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Binds Item to the first argument, then requires exactly one more argument.
        /// </summary>
        public Flowable BindHeadAndMatch(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            bool a = exp == Compound.nil;
            if (!a)
            {
                cframe = cframe.addBinding(new Binding(Symbols.Item, exp.car));
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            // True unless exactly one element is left after Item was taken.
            a = exp == Compound.nil || !(exp.cdr == Compound.nil);
            if (!a)
            {
                return MatchKeyedTail(exp.car, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Requires the IdSymbol functor with exactly one argument, and that argument must be a
        /// string.
        /// </summary>
        public Flowable MatchKeyedTail(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.IdSymbol)) != null)
            {
                return MatchSingleElement2(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        public Flowable MatchSingleElement2(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!(exp == Compound.nil || !(exp.cdr == Compound.nil)))
            {
                return MatchStringElement2(exp.car, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        public Flowable MatchStringElement2(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp is StringAtom)
            {
                // Converts the string to character atoms for the same underscore split that
                // MatchStringChars starts.
                return MatchCharacters(((StringAtom)exp).toCharList(), cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        public Flowable MatchCharacters(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return ScanCharacterSequence(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Same split scan as InterleaveMatches, but with its own continuations. ComName again
        /// covers the characters before the chosen underscore, and the deferred continuation gets
        /// the frame without ComName.
        /// </summary>
        public Flowable ScanCharacterSequence(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame curframe = cframe;
            Flowable stream = null;
            SegmentAtom seg = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(Symbols.ComName, seg));
            while (exp != Compound.nil)
            {
                if ((stream = SkipMarkerThenScan(exp, cframe, env, globals)) != KStream.theEmptyStream)
                {
                    return stream.interleave(new GenericPromise(this, 27, new object[] { exp, iseg, curframe, env, globals }));
                }
                exp = exp.cdr;
                seg.setEnd(exp);
            }
            // The list is exhausted here, so SkipMarkerThenScan sees nil and yields the empty
            // stream.
            return SkipMarkerThenScan(exp, cframe, env, globals);
        }
        public Flowable SkipMarkerThenScan(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Proceeds only on an underscore, which is dropped before the tail is scanned.
            if (!(exp == Compound.nil || !exp.car.equalp(CachedConstants.CharAtomUnderscore)))
            {
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            return ScanMarkedSequence(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Tail walk matching FlatMatchSequence: EvenName grows over accepted characters, and any
        /// later underscore ends the match with no result.
        /// </summary>
        public Flowable ScanMarkedSequence(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Flowable stream = null;
            Frame curframe = cframe;
            SegmentAtom seg = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(Symbols.EvenName, seg));
            while (exp != Compound.nil)
            {
                // Tests the character against curframe, the frame before EvenName was bound.
                if ((stream = ContinueIfNoMarker(exp.car, curframe, env, globals)) != KStream.theEmptyStream)
                {
                    exp = exp.cdr;
                    if (stream.isSingletonStream())
                    {
                        curframe = (Frame)stream.getHead();
                    }
                    else
                    {
                        // A stream with more than one frame is finished by a continuation given
                        // the remaining tail, the start and the environment.
                        return stream.flatmap(new GenericInternalFunction(this, 26, new object[] { exp, iseg, env, globals }));
                    }
                }
                else
                {
                    // exp still points at the offending underscore, so this returns the empty
                    // stream.
                    return FinishMarkedScan(exp, cframe, env, globals);
                }
                seg.setEnd(exp);
            }
            // A nil tail returns cframe, the frame carrying the EvenName binding.
            return FinishMarkedScan(exp, cframe, env, globals);
        }
        /// <summary>
        /// Gives the frame for any character other than the underscore, and the empty stream for
        /// the underscore.
        /// </summary>
        public Flowable ContinueIfNoMarker(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (MatchExpectedMarker(exp, cframe, env, globals) != KStream.theEmptyStream)
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }
        public Flowable FinishMarkedScan(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp == Compound.nil)
            {
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        public Flowable MatchExpectedMarker(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!exp.equalp(CachedConstants.CharAtomUnderscore))
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }
        /// <summary>
        /// Accepts a FuncallSymbol form with at least one argument.
        /// </summary>
        public Flowable MatchOpeningForm(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.FuncallSymbol)) != null)
            {
                return MatchOpeningSequence(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        public Flowable MatchOpeningSequence(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                // The first argument goes to EvaluateTail, and its frames flow with the remaining
                // arguments into a continuation.
                return EvaluateTail(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 25, new object[] { exp.cdr, env, globals }));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Binds Params to the argument list handed in, as BindTailSegmentEntry does.
        /// </summary>
        public Flowable BindOpeningSegment(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindOpeningFrame(exp, exp, cframe, env, globals);
        }
        public Flowable BindOpeningFrame(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(Symbols.Params, new SegmentAtom(exp, Compound.nil)));
        }
    }
}
