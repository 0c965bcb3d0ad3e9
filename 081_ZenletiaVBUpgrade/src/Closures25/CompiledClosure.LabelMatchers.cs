/*
 * Matches parsed s-expression lists against label, goto, property, property-set and seq forms.
 * Each match produces a stream of frames, one per way the pattern fits, or the shared empty stream
 * on failure. Functor checks strip a marker head and pass the argument list on. Sequence matchers
 * match the first element, then flatmap a continuation over the tail. Segment matchers bind a
 * SegmentAtom to a segment symbol and widen it one element at a time until the remainder matches,
 * keeping the frame from before that binding for a deferred promise that resumes the search.
 */
using System;
using System.Runtime.CompilerServices;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.VBUpgrade.Closures25
{
    public partial class CompiledClosure : ClosureAtom
    {
        /// <summary>
        /// The head must match as a label form, and each frame it yields goes to a continuation
        /// carrying the tail, env and globals. A nil list gives the empty stream, so an empty list
        /// never matches here.
        /// </summary>
        public Flowable MatchLabelSequence(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return exp != Compound.nil ? MatchLabel2(exp.car, cframe, env, globals).flatmap((InternalFunction)new GenericInternalFunction(this, 47, new object[]{exp.cdr, env, globals})) : KStream.theEmptyStream;
        }
        /// <summary>
        /// Binds S4 to the whole list without inspecting any element, so there is no mismatch path
        /// and one frame results.
        /// </summary>
        public Flowable MatchRestAsS4(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindS4Segment(exp, exp, cframe, env, globals);
        }
        public Flowable BindS4Segment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            // The segment runs from exp to nil, so for (a b) S4 covers both a and b.
            return cframe = cframe.addBinding(new Binding(SymbolRegistry.S4, new SegmentAtom(exp, Compound.nil)));
        }
        public Flowable MatchLabel2(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // A null result from the functor check means exp is not a label form. Otherwise the
            // cdr of the returned compound is the argument list.
            return (exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.LabelMarker)) != null ? MatchLabelArguments(((Compound)exp).cdr, cframe, env, globals) : KStream.theEmptyStream;
        }
        public Flowable MatchLabelArguments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Succeeds only when there is exactly one argument and it is equalp to the first value
            // bound to XSymbol in the frame. No arguments, or two or more, give the empty stream.
            // A match adds no binding; for example (label L1) matches when XSymbol's first value
            // is L1.
            return exp == Compound.nil || exp.cdr != Compound.nil || !cframe.getBinding(SymbolRegistry.XSymbol).firstValue().equalp(exp.car) ? KStream.theEmptyStream : cframe;
        }
        public Flowable MatchGoto2(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return (exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.GotoMarker)) != null ? MatchGotoArguments(((Compound)exp).cdr, cframe, env, globals) : KStream.theEmptyStream;
        }
        public Flowable MatchGotoArguments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Exactly one argument is required. It is bound to XSymbol, which MatchLabelArguments
            // compares label arguments against.
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                // The cast throws InvalidCastException if the argument is not a Flowable.
                cframe = cframe.addBinding(new Binding(SymbolRegistry.XSymbol, (Flowable)exp.car));
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        public Flowable MatchProperty(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return (exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.PropertyMarker)) != null ? MatchPropertyArguments(((Compound)exp).cdr, cframe, env, globals) : KStream.theEmptyStream;
        }
        public Flowable MatchPropertyArguments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // The property arguments are treated as a segment search starting with an empty S0.
            return MatchS0Segment(exp, exp, cframe, env, globals);
        }
        public Flowable MatchS0Segment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            // Keeps the frame without the S0 binding so the deferred alternative can start from
            // it.
            Frame frame = cframe;
            Flowable base_0 = null;
            // The segment starts empty, since start iseg and end exp are the same list at first.
            SegmentAtom sgmnt = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(SymbolRegistry.S0, sgmnt));
            while (exp != Compound.nil)
            {
                // The first split whose remainder matches returns at once. Its frames are
                // interleaved with a promise holding the current position, segment start and
                // original frame, so longer segments are tried lazily rather than in this loop.
                if ((base_0 = MatchPropertyItemSequence(exp, cframe, env, globals)) != KStream.theEmptyStream)
                {
                    return base_0.interleave(new GenericPromise(this, 46, new object[]{exp, iseg, frame, env, globals}));
                }
                exp = exp.cdr;
                // sgmnt is the same object already bound to S0, so moving its end widens that
                // binding for the next try. For (a b c), after one step S0 covers (a) and matching
                // resumes at (b c).
                sgmnt.setEnd(exp);
            }
            // exp is nil here, and MatchPropertyItemSequence returns the empty stream for nil, so
            // the search ends without a match.
            return MatchPropertyItemSequence(exp, cframe, env, globals);
        }
        public Flowable MatchPropertyItemSequence(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Matches the head as a property item and flatmaps a continuation carrying the tail
            // over each resulting frame. A nil list yields the empty stream.
            return exp != Compound.nil ? MatchPropertyItem(exp.car, cframe, env, globals).flatmap((InternalFunction)new GenericInternalFunction(this, 45, new object[]{exp.cdr, env, globals})) : KStream.theEmptyStream;
        }
        public Flowable MatchPropSetList(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return MatchS5Segment(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Uses the same widening search as MatchS0Segment, binding S5 and matching property-set
        /// sequences on the remainder. Its final call on nil also yields the empty stream.
        /// </summary>
        public Flowable MatchS5Segment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame frame = cframe;
            Flowable base_0 = null;
            SegmentAtom sgmnt = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(SymbolRegistry.S5, sgmnt));
            while (exp != Compound.nil)
            {
                if ((base_0 = MatchPropSetSequence(exp, cframe, env, globals)) != KStream.theEmptyStream)
                {
                    return base_0.interleave(new GenericPromise(this, 44, new object[]{exp, iseg, frame, env, globals}));
                }
                exp = exp.cdr;
                sgmnt.setEnd(exp);
            }
            return MatchPropSetSequence(exp, cframe, env, globals);
        }
        public Flowable MatchPropSetSequence(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // The head must be a property-set form, and the continuation carries the tail.
            return exp != Compound.nil ? MatchPropSet2(exp.car, cframe, env, globals).flatmap((InternalFunction)new GenericInternalFunction(this, 43, new object[]{exp.cdr, env, globals})) : KStream.theEmptyStream;
        }
        public Flowable MatchRestAsS10(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindS10Segment(exp, exp, cframe, env, globals);
        }
        public Flowable BindS10Segment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            // S10 covers the entire list from exp to nil, so this step cannot fail.
            return cframe = cframe.addBinding(new Binding(SymbolRegistry.S10, new SegmentAtom(exp, Compound.nil)));
        }
        public Flowable MatchPropSet2(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // A null result from the functor check means exp is not a property-set form.
            return (exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.PropSetMarker)) != null ? MatchPropSetArguments(((Compound)exp).cdr, cframe, env, globals) : KStream.theEmptyStream;
        }
        public Flowable MatchPropSetArguments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return MatchS6Segment(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Uses the same widening search, binding S6. The remainder must be a single seq form, so
        /// S6 takes every element before the last one that can match.
        /// </summary>
        public Flowable MatchS6Segment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame frame = cframe;
            Flowable base_0 = null;
            SegmentAtom sgmnt = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(SymbolRegistry.S6, sgmnt));
            while (exp != Compound.nil)
            {
                if ((base_0 = MatchSingleSeq2(exp, cframe, env, globals)) != KStream.theEmptyStream)
                {
                    return base_0.interleave(new GenericPromise(this, 42, new object[]{exp, iseg, frame, env, globals}));
                }
                exp = exp.cdr;
                sgmnt.setEnd(exp);
            }
            return MatchSingleSeq2(exp, cframe, env, globals);
        }
        public Flowable MatchSingleSeq2(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Requires exactly one element: the empty list and lists of two or more give the empty
            // stream.
            return exp == Compound.nil || exp.cdr != Compound.nil ? KStream.theEmptyStream : MatchSeq(exp.car, cframe, env, globals);
        }
        public Flowable MatchSeq(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // A null result from the functor check means exp is not a seq form.
            return (exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.SeqMarker)) != null ? MatchSeqArguments(((Compound)exp).cdr, cframe, env, globals) : KStream.theEmptyStream;
        }
        public Flowable MatchSeqArguments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return MatchS7Segment(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Uses the same widening search, binding S7 and matching seq items on the remainder. The
        /// promise keeps the frame without S7.
        /// </summary>
        public Flowable MatchS7Segment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame frame = cframe;
            Flowable base_0 = null;
            SegmentAtom sgmnt = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(SymbolRegistry.S7, sgmnt));
            while (exp != Compound.nil)
            {
                if ((base_0 = MatchSeqItemSequence(exp, cframe, env, globals)) != KStream.theEmptyStream)
                {
                    return base_0.interleave(new GenericPromise(this, 41, new object[]{exp, iseg, frame, env, globals}));
                }
                exp = exp.cdr;
                sgmnt.setEnd(exp);
            }
            return MatchSeqItemSequence(exp, cframe, env, globals);
        }
        public Flowable MatchSeqItemSequence(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Matches the head as a seq item and flatmaps a continuation carrying the tail. Nil
            // yields the empty stream.
            return exp != Compound.nil ? MatchSeqItem(exp.car, cframe, env, globals).flatmap((InternalFunction)new GenericInternalFunction(this, 40, new object[]{exp.cdr, env, globals})) : KStream.theEmptyStream;
        }
        public Flowable MatchS8List(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return MatchS8Segment(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Uses the same widening search, binding S8 and trying trailing-label sequences on each
        /// remainder.
        /// </summary>
        public Flowable MatchS8Segment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame frame = cframe;
            Flowable base_0 = null;
            SegmentAtom sgmnt = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(SymbolRegistry.S8, sgmnt));
            while (exp != Compound.nil)
            {
                if ((base_0 = MatchTrailingLabelSequence(exp, cframe, env, globals)) != KStream.theEmptyStream)
                {
                    return base_0.interleave(new GenericPromise(this, 39, new object[]{exp, iseg, frame, env, globals}));
                }
                exp = exp.cdr;
                sgmnt.setEnd(exp);
            }
            return MatchTrailingLabelSequence(exp, cframe, env, globals);
        }
        public Flowable MatchTrailingLabelSequence(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // The head must match as a trailing label, and each frame goes to a continuation
            // carrying the tail. Nil yields the empty stream.
            return exp != Compound.nil ? MatchTrailingLabel(exp.car, cframe, env, globals).flatmap((InternalFunction)new GenericInternalFunction(this, 38, new object[]{exp.cdr, env, globals})) : KStream.theEmptyStream;
        }
        public Flowable MatchRestAsS9(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindS9Segment(exp, exp, cframe, env, globals);
        }
        public Flowable BindS9Segment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            // S9 covers the entire list from exp to nil, so one frame results.
            return cframe = cframe.addBinding(new Binding(SymbolRegistry.S9, new SegmentAtom(exp, Compound.nil)));
        }
        public Flowable MatchTrailingLabel(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // Uses the same label-marker check as MatchLabel2, but the arguments go to
            // MatchTrailingLabelArguments instead of the XSymbol comparison.
            return (exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.LabelMarker)) != null ? MatchTrailingLabelArguments(((Compound)exp).cdr, cframe, env, globals) : KStream.theEmptyStream;
        }
    }
}
