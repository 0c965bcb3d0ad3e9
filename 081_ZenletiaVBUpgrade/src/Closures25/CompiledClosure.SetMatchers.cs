/*
 * Matches s-expression patterns for label, goto, property-set and property-get forms against a
 * frame of bindings. A match yields the frame, an extended frame or a stream of frames, and no
 * match yields the empty stream. Each top-level matcher checks the head of the form with
 * wfeFunctorCheckExpression and hands the argument list to an Args method, which may pass it on to
 * a Segment method. Segment methods bind a SegmentAtom under one of the S symbols and walk the
 * list, trying the next sub-pattern at each split point and interleaving a GenericPromise with the
 * first results found. Label and goto arguments are compared against the first value bound to
 * XSymbol in the frame.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using System;
using static Zenletia.Kablok.Runtime.matcher.WfeHelper;

namespace Zenletia.VBUpgrade.Closures25
{
    public partial class CompiledClosure : ClosureAtom
    {
        /// <summary>
        /// Returns the empty stream unless exp is a form headed by LabelMarker; otherwise the
        /// argument list after the head decides the match.
        /// </summary>
        public Flowable MatchLabel(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            var matched = wfeFunctorCheckExpression(exp, SymbolRegistry.LabelMarker);
            if(matched != null)
            {
                return MatchLabelArgs(((Compound) matched).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Succeeds with the unchanged frame only when there is exactly one argument and it is
        /// equalp to the first value bound to XSymbol. For example, (label L) matches when that
        /// value is L, while (label) and (label L M) do not. Because || short-circuits, the binding
        /// is read only after the one-argument check passes.
        /// </summary>
        public Flowable MatchLabelArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if(!(exp == Compound.nil || exp.cdr != Compound.nil || !cframe.getBinding(SymbolRegistry.XSymbol).firstValue().equalp(exp.car)))
            {
                return cframe ;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Same shape as MatchLabel, but for forms headed by GotoMarker.
        /// </summary>
        public Flowable MatchGoto(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            var matched = wfeFunctorCheckExpression(exp, SymbolRegistry.GotoMarker);
            if(matched != null)
            {
                return MatchGotoArgs(((Compound) matched).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Same one-argument XSymbol test as MatchLabelArgs, applied to goto arguments.
        /// </summary>
        public Flowable MatchGotoArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if(!(exp == Compound.nil || exp.cdr != Compound.nil || !cframe.getBinding(SymbolRegistry.XSymbol).firstValue().equalp(exp.car)))
            {
                return cframe ;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        public Flowable MatchPropSet(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            var matched = wfeFunctorCheckExpression(exp, SymbolRegistry.PropSetMarker);
            if(matched != null)
            {
                return MatchPropSetArgs(((Compound) matched).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Passes the list as both the current cell and the segment start, so the segment begins
        /// and ends at the first argument.
        /// </summary>
        public Flowable MatchPropSetArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return MatchPropSetSegment(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Tries each split of the argument list. seg runs from iseg to the current cell and is
        /// bound under S5, and MatchPropSetLast is tried on the rest. For (a b (seq ...)) the tries
        /// are at (a b (seq ...)), then (b (seq ...)), then ((seq ...)). Only the last try has a
        /// single element left, so S5 ends up covering a and b.
        /// </summary>
        public Flowable MatchPropSetSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            // Keeps the frame from before the S5 binding for the promise, since cframe is rebound
            // on the next lines.
            Frame nn_cframe = cframe;
            Flowable retval = null;
            SegmentAtom seg = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(SymbolRegistry.S5, seg));
            while(exp != Compound.nil)
            {
                if((retval = MatchPropSetLast(exp, cframe, env, globals)) != KStream.theEmptyStream)
                {
                    // The first split that yields results stops the loop. Those results are
                    // interleaved with a promise numbered 9 that carries this position, the
                    // segment start and the frame without S5.
                    return retval.interleave(new GenericPromise(this, 9, new object[] { exp, iseg, nn_cframe, env, globals }));
                }
                exp = exp.cdr;
                // seg is the object passed to the binding; setEnd moves its end to the new current
                // cell.
                seg.setEnd(exp);
            }
            // exp is nil here, and MatchPropSetLast returns the empty stream for nil, so reaching
            // this line means no match.
            return MatchPropSetLast(exp, cframe, env, globals);
        }
        /// <summary>
        /// Accepts only a list with exactly one element left, and matches that element as a seq
        /// form.
        /// </summary>
        public Flowable MatchPropSetLast(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if(exp != Compound.nil && exp.cdr == Compound.nil)
            {
                return MatchPropSetSeq(exp.car, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Seq-form check on the property-set path; its arguments go on to a segment walk bound
        /// under S6.
        /// </summary>
        public Flowable MatchPropSetSeq(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            var matched = wfeFunctorCheckExpression(exp, SymbolRegistry.SeqMarker);
            if(matched != null)
            {
                return MatchPropSetSeqArgs(((Compound) matched).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        public Flowable MatchPropSetSeqArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return MatchPropSetSeqSegment(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Same split walk as MatchPropSetSegment, but it binds S6, tries MatchPropSetSeqGoto at
        /// each cell and interleaves a promise numbered 8.
        /// </summary>
        public Flowable MatchPropSetSeqSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame nn_cframe = cframe;
            Flowable retval = null;
            SegmentAtom seg = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(SymbolRegistry.S6, seg));
            while(exp != Compound.nil)
            {
                if((retval = MatchPropSetSeqGoto(exp, cframe, env, globals)) != KStream.theEmptyStream)
                {
                    return retval.interleave(new GenericPromise(this, 8, new object[] { exp, iseg, nn_cframe, env, globals }));
                }
                exp = exp.cdr;
                seg.setEnd(exp);
            }
            // exp is nil here, and MatchPropSetSeqGoto returns the empty stream for nil.
            return MatchPropSetSeqGoto(exp, cframe, env, globals);
        }
        /// <summary>
        /// Matches the current element as a nested goto. For each frame that yields, internal
        /// function number 7 is applied with the rest of the list, and flatmap joins the results
        /// into one stream.
        /// </summary>
        public Flowable MatchPropSetSeqGoto(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if(exp != Compound.nil)
            {
                Flowable matches = MatchNestedGoto(exp.car, cframe, env, globals);
                return matches.flatmap(new GenericInternalFunction(this, 7, new object[] { exp.cdr, env, globals }));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Starts the S7 segment at the head of the list.
        /// </summary>
        public Flowable MatchLabelRest(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return MatchLabelRestSegment(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Split walk that binds S7, tries MatchLabelRestItem at each cell and interleaves a
        /// promise numbered 6 with the first results.
        /// </summary>
        public Flowable MatchLabelRestSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame nn_cframe = cframe;
            Flowable retval = null;
            SegmentAtom seg = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(SymbolRegistry.S7, seg));
            while(exp != Compound.nil)
            {
                if((retval = MatchLabelRestItem(exp, cframe, env, globals)) != KStream.theEmptyStream)
                {
                    return retval.interleave(new GenericPromise(this, 6, new object[] { exp, iseg, nn_cframe, env, globals }));
                }
                exp = exp.cdr;
                seg.setEnd(exp);
            }
            return MatchLabelRestItem(exp, cframe, env, globals);
        }
        /// <summary>
        /// Like MatchPropSetSeqGoto, but it matches a nested label and continues with internal
        /// function number 5.
        /// </summary>
        public Flowable MatchLabelRestItem(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if(exp != Compound.nil)
            {
                Flowable matches = MatchNestedLabel(exp.car, cframe, env, globals);
                return matches.flatmap(new GenericInternalFunction(this, 5, new object[] { exp.cdr, env, globals }));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Starts the S8 binding at the given cell.
        /// </summary>
        public Flowable BindTail(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindTailSegment(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Binds S8 to a segment from exp to the end of the list and returns the extended frame as
        /// the single result; this path has no empty-stream branch.
        /// </summary>
        public Flowable BindTailSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(SymbolRegistry.S8, (Flowable) new SegmentAtom(exp, Compound.nil)));
        }
        /// <summary>
        /// Same test as MatchLabel; this copy is the one called from MatchLabelRestItem.
        /// </summary>
        public Flowable MatchNestedLabel(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            var matched = wfeFunctorCheckExpression(exp, SymbolRegistry.LabelMarker);
            if(matched != null)
            {
                return MatchNestedLabelArgs(((Compound) matched).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Same one-argument XSymbol comparison as MatchLabelArgs.
        /// </summary>
        public Flowable MatchNestedLabelArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if(!(exp == Compound.nil || exp.cdr != Compound.nil || !cframe.getBinding(SymbolRegistry.XSymbol).firstValue().equalp(exp.car)))
            {
                return cframe ;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Same test as MatchGoto; this copy is the one called from MatchPropSetSeqGoto.
        /// </summary>
        public Flowable MatchNestedGoto(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            var matched = wfeFunctorCheckExpression(exp, SymbolRegistry.GotoMarker);
            if(matched != null)
            {
                return MatchNestedGotoArgs(((Compound) matched).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Same one-argument XSymbol comparison as MatchGotoArgs.
        /// </summary>
        public Flowable MatchNestedGotoArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if(!(exp == Compound.nil || exp.cdr != Compound.nil || !cframe.getBinding(SymbolRegistry.XSymbol).firstValue().equalp(exp.car)))
            {
                return cframe ;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Property-get path: the form must be headed by PropGetMarker, and its arguments are split
        /// under S1 with a final seq form.
        /// </summary>
        public Flowable MatchPropGet(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            var matched = wfeFunctorCheckExpression(exp, SymbolRegistry.PropGetMarker);
            if(matched != null)
            {
                return MatchPropGetArgs(((Compound) matched).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        public Flowable MatchPropGetArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return MatchPropGetSegment(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Split walk that binds S1. Only the split leaving one element can pass MatchPropGetLast,
        /// so S1 covers every argument but the last. It interleaves a promise numbered 4.
        /// </summary>
        public Flowable MatchPropGetSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame nn_cframe = cframe;
            Flowable retval = null;
            SegmentAtom seg = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(SymbolRegistry.S1, seg));
            while(exp != Compound.nil)
            {
                if((retval = MatchPropGetLast(exp, cframe, env, globals)) != KStream.theEmptyStream)
                {
                    return retval.interleave(new GenericPromise(this, 4, new object[] { exp, iseg, nn_cframe, env, globals }));
                }
                exp = exp.cdr;
                seg.setEnd(exp);
            }
            // exp is nil here, and MatchPropGetLast returns the empty stream for nil.
            return MatchPropGetLast(exp, cframe, env, globals);
        }
        /// <summary>
        /// Exactly one element must remain, and it must be a seq form.
        /// </summary>
        public Flowable MatchPropGetLast(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if(exp != Compound.nil && exp.cdr == Compound.nil)
            {
                return MatchPropGetSeq(exp.car, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Seq-form check on the property-get path; its arguments go on to a segment walk bound
        /// under S2.
        /// </summary>
        public Flowable MatchPropGetSeq(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            var matched = wfeFunctorCheckExpression(exp, SymbolRegistry.SeqMarker);
            if(matched != null)
            {
                return MatchPropGetSeqArgs(((Compound) matched).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        public Flowable MatchPropGetSeqArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return MatchPropGetSeqSegment(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Split walk that binds S2, tries MatchPropGetSeqForm at each cell and interleaves a
        /// promise numbered 3.
        /// </summary>
        public Flowable MatchPropGetSeqSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame nn_cframe = cframe;
            Flowable retval = null;
            SegmentAtom seg = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(SymbolRegistry.S2, seg));
            while(exp != Compound.nil)
            {
                if((retval = MatchPropGetSeqForm(exp, cframe, env, globals)) != KStream.theEmptyStream)
                {
                    return retval.interleave(new GenericPromise(this, 3, new object[] { exp, iseg, nn_cframe, env, globals }));
                }
                exp = exp.cdr;
                seg.setEnd(exp);
            }
            return MatchPropGetSeqForm(exp, cframe, env, globals);
        }
        /// <summary>
        /// Solves the current element with SolveSpecialForm. For each resulting frame, internal
        /// function number 2 continues with the rest of the list.
        /// </summary>
        public Flowable MatchPropGetSeqForm(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if(exp != Compound.nil)
            {
                Flowable matches = SolveSpecialForm(exp.car, cframe, env, globals);
                return matches.flatmap(new GenericInternalFunction(this, 2, new object[] { exp.cdr, env, globals }));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Passes the list as both the current cell and the segment start, so SolveBody begins with
        /// a segment at the head.
        /// </summary>
        public Flowable SolveBodyFromStart(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return SolveBody(exp, exp, cframe, env, globals);
        }
    }
}
