/*
 * Rewrites an argument list by scanning it from left to right for an element that is a list headed
 * by the BitOrOperator symbol, either bare or as a typed expression, and then rebuilding the list
 * around that element. Four method families share one search shape: All, Choice, Star and Ordered,
 * chosen by closureid in apply. A From method walks the list and keeps the elements passed so far
 * as the prefix S1. Each hit yields a frame that also binds Func2 to the element's head, S3 to its
 * operands and S2 to the elements after it. Further hits come lazily through numbered
 * GenericPromise and GenericInternalFunction callbacks that re-enter the closure through call, and
 * each family's Resolve method applies its own operator to S1, a ParenOperator call built from
 * Func2 and S3, and S2.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_svmft_qsfdfefodf_svmft_mtq
{
    /// <summary>
    /// The callback labels handled in call come in threes per family: 9 to 11 for All, 6 to 8 for
    /// Choice, 3 to 5 for Star and 0 to 2 for Ordered. Within each family the three are, in order,
    /// continue-after-element, resume-search and resolve.
    /// </summary>
    [Serializable()]
    public class MatchClosure2 : ClosureAtom
    {
        /// <summary>
        /// Starts the All search with the whole list as both the cursor and the start of the
        /// prefix, so S1 begins empty. The empty PairFrame.nil carries no outside bindings into the
        /// match.
        /// </summary>
        public Flowable MatchAllSequence(Compound exp, Environment env, Globals globals)
        {
            Frame emptyFrame;
            emptyFrame = PairFrame.nil;
            return MatchAllSequenceFrom(exp, exp, emptyFrame, env, globals);
        }
        /// <summary>
        /// Scans exp for the first position whose element matches. seg runs from iseg to the cursor
        /// and is bound as S1 once, before the loop; setEnd mutates that same object, so S1 grows
        /// with each failed step without a new binding. For example, with iseg = (a b (op f x) c),
        /// where op is the BitOrOperator symbol and only the third element matches, the loop fails
        /// at a and b, leaving S1 = (a b), and the hit yields S2 = (c).
        /// </summary>
        public Flowable MatchAllSequenceFrom(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame initialFrame = cframe;
            Flowable stream = null;
            SegmentAtom seg = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(Symbols.S1, seg));
            while (exp != Compound.nil)
            {
                // A non-empty stream means the element at the cursor matched. Returning here stops
                // any further setEnd on seg, so the frames already produced keep their prefix.
                if ((stream = MatchAllElements(exp, cframe, env, globals)) != KStream.theEmptyStream)
                {
                    // Label 10 resumes the search in call from state[0].cdr, one element past this
                    // hit. initialFrame, not cframe, is captured so the resumed search binds a
                    // fresh S1 segment instead of reusing this one.
                    return stream.interleave(new GenericPromise(this, 10, new object[] { exp, iseg, initialFrame, env, globals }));
                }
                exp = exp.cdr;
                seg.setEnd(exp);
            }
            // Reached only when every element failed; exp is nil here, so this yields the empty
            // stream.
            return MatchAllElements(exp, cframe, env, globals);
        }
        /// <summary>
        /// Tries only the car of exp. The flatmap hands each resulting frame to label 9 together
        /// with exp.cdr, which becomes S2; an empty exp yields the empty stream.
        /// </summary>
        public Flowable MatchAllElements(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                return MatchAllElement(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 9, new object[] { exp.cdr, env, globals }));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Reached through label 9 with the frame from one element match; exp is the part of the
        /// list after that element.
        /// </summary>
        public Flowable ContinueAllElements(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindAllSegment(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Binds S2 to the tail from exp to the end of the list and returns the extended frame
        /// itself as the result. iseg is not read.
        /// </summary>
        public Flowable BindAllSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(Symbols.S2, new SegmentAtom(exp, Compound.nil)));
        }
        /// <summary>
        /// Elements rejected by wfeCheckExpression, which returns null for them, cannot match. An
        /// accepted value is cast to Compound, so the cast succeeds only if it is a list.
        /// </summary>
        public Flowable MatchAllElement(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeCheckExpression(exp)) != null)
            {
                return MatchAllHead((Compound)exp, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Accepts only a non-empty list whose head is the BitOrOperator symbol or a typed
        /// expression wrapping it. Func2 is bound to the head as written, wrapper included, and the
        /// operands after it go on to become S3; for (op f x), S3 is (f x).
        /// </summary>
        public Flowable MatchAllHead(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                if (!(exp.car.equalp(Symbols.BitOrOperator) || ((exp.car.typedExpressionp() && exp.car.getExpression().equalp(Symbols.BitOrOperator)))))
                {
                    return KStream.theEmptyStream;
                }
                cframe = cframe.addBinding(new Binding(Symbols.Func2, exp.car));
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            return BindAllHead(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Binds S3 to the operands from exp to the end and returns the frame as the match result;
        /// iseg is not read.
        /// </summary>
        public Flowable BindAllHead(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(Symbols.S3, new SegmentAtom(exp, Compound.nil)));
        }
        /// <summary>
        /// Builds the replacement from a match frame adjoined into env, which must bind S1, S2, S3
        /// and Func2. Func2 is applied to the S3 elements, and that result, consed onto the empty
        /// list, is passed to ParenOperator. The ParenOperator result is consed in front of the S2
        /// elements, S1 is appended before them, and ShiftLeftOperator is applied to the whole.
        /// With S1 = (a b), S3 = (f x) and S2 = (c), the arguments are a, b, the ParenOperator
        /// result, then c.
        /// </summary>
        public Flowable ResolveAllMatches(Environment env, Globals globals)
        {
            return env.lookupVariable(Symbols.ShiftLeftOperator).apply(env.lookupVariable(Symbols.S1).crossAppend(env.lookupVariable(Symbols.ParenOperator).apply(env.lookupVariable(Symbols.Func2).apply(env.lookupVariable(Symbols.S3).crossAppend(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(Symbols.S2).crossAppend(Compound.nil))), null, globals);
        }
        /// <summary>
        /// Same start as MatchAllSequence, for the Choice family.
        /// </summary>
        public Flowable MatchChoice(Compound exp, Environment env, Globals globals)
        {
            Frame emptyFrame = PairFrame.nil;
            return MatchChoiceFrom(exp, exp, emptyFrame, env, globals);
        }
        /// <summary>
        /// Same scan as MatchAllSequenceFrom; here the resume promise uses label 7, which restarts
        /// one element past the hit with a fresh S1 built from initialFrame.
        /// </summary>
        public Flowable MatchChoiceFrom(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame initialFrame = cframe;
            Flowable stream = null;
            SegmentAtom seg = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(Symbols.S1, seg));
            while (exp != Compound.nil)
            {
                if ((stream = MatchChoiceElements(exp, cframe, env, globals)) != KStream.theEmptyStream)
                {
                    return stream.interleave(new GenericPromise(this, 7, new object[] { exp, iseg, initialFrame, env, globals }));
                }
                exp = exp.cdr;
                seg.setEnd(exp);
            }
            return MatchChoiceElements(exp, cframe, env, globals);
        }
        /// <summary>
        /// Flatmaps the frames for the first element into label 6, passing the rest of the list,
        /// which becomes S2.
        /// </summary>
        public Flowable MatchChoiceElements(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                return MatchChoiceElement(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 6, new object[] { exp.cdr, env, globals }));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        public Flowable ContinueChoice(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindChoiceSegment(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Binds S2 to the remaining tail and returns the frame; iseg is not read.
        /// </summary>
        public Flowable BindChoiceSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(Symbols.S2, new SegmentAtom(exp, Compound.nil)));
        }
        public Flowable MatchChoiceElement(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeCheckExpression(exp)) != null)
            {
                return MatchChoiceHead((Compound)exp, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Same head test as MatchAllHead: anything but a BitOrOperator head, bare or typed, ends
        /// this branch with the empty stream.
        /// </summary>
        public Flowable MatchChoiceHead(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                if (!(exp.car.equalp(Symbols.BitOrOperator) || ((exp.car.typedExpressionp() && exp.car.getExpression().equalp(Symbols.BitOrOperator)))))
                {
                    return KStream.theEmptyStream;
                }
                cframe = cframe.addBinding(new Binding(Symbols.Func2, exp.car));
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            return BindChoiceHead(exp, exp, cframe, env, globals);
        }
        public Flowable BindChoiceHead(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(Symbols.S3, new SegmentAtom(exp, Compound.nil)));
        }
        /// <summary>
        /// Same rebuilding as ResolveAllMatches, but TypeOfIsOperator is applied to the result.
        /// </summary>
        public Flowable ResolveChoiceMatches(Environment env, Globals globals)
        {
            return env.lookupVariable(Symbols.TypeOfIsOperator).apply(env.lookupVariable(Symbols.S1).crossAppend(env.lookupVariable(Symbols.ParenOperator).apply(env.lookupVariable(Symbols.Func2).apply(env.lookupVariable(Symbols.S3).crossAppend(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(Symbols.S2).crossAppend(Compound.nil))), null, globals);
        }
        /// <summary>
        /// Same start as MatchAllSequence, for the Star family.
        /// </summary>
        public Flowable MatchStar(Compound exp, Environment env, Globals globals)
        {
            Frame emptyFrame;
            emptyFrame = PairFrame.nil;
            return MatchStarFrom(exp, exp, emptyFrame, env, globals);
        }
        /// <summary>
        /// Same scan as MatchAllSequenceFrom; the resume promise uses label 4.
        /// </summary>
        public Flowable MatchStarFrom(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame initialFrame = cframe;
            Flowable stream = null;
            SegmentAtom seg = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(Symbols.S1, seg));
            while (exp != Compound.nil)
            {
                if ((stream = MatchStarElements(exp, cframe, env, globals)) != KStream.theEmptyStream)
                {
                    return stream.interleave(new GenericPromise(this, 4, new object[] { exp, iseg, initialFrame, env, globals }));
                }
                exp = exp.cdr;
                seg.setEnd(exp);
            }
            return MatchStarElements(exp, cframe, env, globals);
        }
        /// <summary>
        /// Flatmaps the frames for the first element into label 3 with the rest of the list, the
        /// future S2.
        /// </summary>
        public Flowable MatchStarElements(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                return MatchStarElement(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 3, new object[] { exp.cdr, env, globals }));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        public Flowable ContinueStar(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindStarSegment(exp, exp, cframe, env, globals);
        }
        public Flowable BindStarSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(Symbols.S2, new SegmentAtom(exp, Compound.nil)));
        }
        public Flowable MatchStarElement(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeCheckExpression(exp)) != null)
            {
                return MatchStarHead((Compound)exp, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Same head test and Func2 and S3 bindings as MatchAllHead.
        /// </summary>
        public Flowable MatchStarHead(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                if (!(exp.car.equalp(Symbols.BitOrOperator) || ((exp.car.typedExpressionp() && exp.car.getExpression().equalp(Symbols.BitOrOperator)))))
                {
                    return KStream.theEmptyStream;
                }
                cframe = cframe.addBinding(new Binding(Symbols.Func2, exp.car));
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            return BindStarHead(exp, exp, cframe, env, globals);
        }
        public Flowable BindStarHead(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(Symbols.S3, new SegmentAtom(exp, Compound.nil)));
        }
        /// <summary>
        /// Same rebuilding as ResolveAllMatches, with IsOperator as the outer operator.
        /// </summary>
        public Flowable ResolveStarMatches(Environment env, Globals globals)
        {
            return env.lookupVariable(Symbols.IsOperator).apply(env.lookupVariable(Symbols.S1).crossAppend(env.lookupVariable(Symbols.ParenOperator).apply(env.lookupVariable(Symbols.Func2).apply(env.lookupVariable(Symbols.S3).crossAppend(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(Symbols.S2).crossAppend(Compound.nil))), null, globals);
        }
        /// <summary>
        /// Same start as MatchAllSequence, for the Ordered family.
        /// </summary>
        public Flowable MatchOrdered(Compound exp, Environment env, Globals globals)
        {
            Frame emptyFrame;
            emptyFrame = PairFrame.nil;
            return MatchOrderedFrom(exp, exp, emptyFrame, env, globals);
        }
        /// <summary>
        /// Same scan as MatchAllSequenceFrom; the resume promise uses label 1.
        /// </summary>
        public Flowable MatchOrderedFrom(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame initialFrame = cframe;
            Flowable stream = null;
            SegmentAtom seg = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(Symbols.S1, seg));
            while (exp != Compound.nil)
            {
                if ((stream = MatchOrderedElements(exp, cframe, env, globals)) != KStream.theEmptyStream)
                {
                    return stream.interleave(new GenericPromise(this, 1, new object[] { exp, iseg, initialFrame, env, globals }));
                }
                exp = exp.cdr;
                seg.setEnd(exp);
            }
            return MatchOrderedElements(exp, cframe, env, globals);
        }
        /// <summary>
        /// Flatmaps the frames for the first element into label 0 with the rest of the list, the
        /// future S2.
        /// </summary>
        public Flowable MatchOrderedElements(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                return MatchOrderedElement(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 0, new object[] { exp.cdr, env, globals }));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        public Flowable ContinueOrdered(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindOrderedSegment(exp, exp, cframe, env, globals);
        }
        public Flowable BindOrderedSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(Symbols.S2, new SegmentAtom(exp, Compound.nil)));
        }
        public Flowable MatchOrderedElement(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeCheckExpression(exp)) != null)
            {
                return MatchOrderedHead((Compound)exp, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Same head test and bindings as MatchAllHead.
        /// </summary>
        public Flowable MatchOrderedHead(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                if (!(exp.car.equalp(Symbols.BitOrOperator) || ((exp.car.typedExpressionp() && exp.car.getExpression().equalp(Symbols.BitOrOperator)))))
                {
                    return KStream.theEmptyStream;
                }
                cframe = cframe.addBinding(new Binding(Symbols.Func2, exp.car));
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            return BindOrderedHead(exp, exp, cframe, env, globals);
        }
        public Flowable BindOrderedHead(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(Symbols.S3, new SegmentAtom(exp, Compound.nil)));
        }
        /// <summary>
        /// Same rebuilding as ResolveAllMatches, with GreaterOrEqualOperator as the outer operator.
        /// </summary>
        public Flowable ResolveOrderedMatches(Environment env, Globals globals)
        {
            return env.lookupVariable(Symbols.GreaterOrEqualOperator).apply(env.lookupVariable(Symbols.S1).crossAppend(env.lookupVariable(Symbols.ParenOperator).apply(env.lookupVariable(Symbols.Func2).apply(env.lookupVariable(Symbols.S3).crossAppend(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(Symbols.S2).crossAppend(Compound.nil))), null, globals);
        }
        /// <summary>
        /// Dispatches the numbered callbacks created by the match and apply methods. state holds
        /// what the creating site captured, and arg is the value the stream hands in; a label with
        /// no case leaves res null.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg)
        {
            Flowable res = null;
            switch (label)
            {

                // Resolve label: the head of arg is taken as a match frame and adjoined to this
                // closure's env. The result is stored in the static
                // InternalFunction.addjoinresult, overwritten on every such call, and then read by
                // the family's Resolve method.
                case 11:
                    InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                    {
                        res = ResolveAllMatches(InternalFunction.addjoinresult, (Globals)state[0]);
                    }
                    break;
                // Resume label: state holds exp, iseg, initialFrame, env and globals in the order
                // MatchAllSequenceFrom captured them, and the search restarts one element past the
                // previous hit.
                case 10:
                    {
                        res = MatchAllSequenceFrom(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                    }
                    break;
                // Continue label: arg is the frame from one element match, and state[0] is the
                // list after that element.
                case 9:
                    {
                        res = ContinueAllElements((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    }
                    break;
                // Choice counterparts of labels 11, 10 and 9 follow, then Star (5 to 3) and
                // Ordered (2 to 0), each with the same state layout.
                case 8:
                    InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                    {
                        res = ResolveChoiceMatches(InternalFunction.addjoinresult, (Globals)state[0]);
                    }
                    break;
                case 7:
                    {
                        res = MatchChoiceFrom(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                    }
                    break;
                case 6:
                    {
                        res = ContinueChoice((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    }
                    break;
                case 5:
                    InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                    {
                        res = ResolveStarMatches(InternalFunction.addjoinresult, (Globals)state[0]);
                    }
                    break;
                case 4:
                    {
                        res = MatchStarFrom(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                    }
                    break;
                case 3:
                    {
                        res = ContinueStar((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    }
                    break;
                case 2:
                    InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                    {
                        res = ResolveOrderedMatches(InternalFunction.addjoinresult, (Globals)state[0]);
                    }
                    break;
                case 1:
                    {
                        res = MatchOrderedFrom(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                    }
                    break;
                case 0:
                    {
                        res = ContinueOrdered((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    }
                    break;
            }
            return res;
        }
        /// <summary>
        /// Selects the family in apply: 3 is All, 2 Choice, 1 Star and 0 Ordered.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// globals is not stored; only the id and the environment given to the base constructor are
        /// kept.
        /// </summary>
        public MatchClosure2(int cid, Environment env, Globals globals) : base(env)
        {
            closureid = cid;
        }
        /// <summary>
        /// Runs the family selected by closureid on args. When a match exists and exp is not the
        /// CallXOperator symbol, only the first match frame is resolved. With CallXOperator, every
        /// match is resolved lazily through the family's resolve label; an id outside 0 to 3 runs
        /// no case and leaves res null.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable res = null;
            Flowable stream = null;
            switch (closureid)
            {
                case 3:
                    stream = MatchAllSequence(args, env, globals);
                    if (stream != KStream.theEmptyStream)
                    {
                        if (exp != Symbols.CallXOperator)
                        {
                            res = ResolveAllMatches(env.adjoin((Frame)stream.getHead()), globals);
                        }
                        else
                        {
                            res = stream.flatmap(new GenericInternalFunction(this, 11, new object[] { globals }));
                        }
                    }
                    break;
                case 2:
                    stream = MatchChoice(args, env, globals);
                    if (stream != KStream.theEmptyStream)
                    {
                        if (exp != Symbols.CallXOperator)
                        {
                            res = ResolveChoiceMatches(env.adjoin((Frame)stream.getHead()), globals);
                        }
                        else
                        {
                            res = stream.flatmap(new GenericInternalFunction(this, 8, new object[] { globals }));
                        }
                    }
                    break;
                case 1:
                    stream = MatchStar(args, env, globals);
                    if (stream != KStream.theEmptyStream)
                    {
                        if (exp != Symbols.CallXOperator)
                        {
                            res = ResolveStarMatches(env.adjoin((Frame)stream.getHead()), globals);
                        }
                        else
                        {
                            res = stream.flatmap(new GenericInternalFunction(this, 5, new object[] { globals }));
                        }
                    }
                    break;
                case 0:
                    stream = MatchOrdered(args, env, globals);
                    if (stream != KStream.theEmptyStream)
                    {
                        if (exp != Symbols.CallXOperator)
                        {
                            res = ResolveOrderedMatches(env.adjoin((Frame)stream.getHead()), globals);
                        }
                        else
                        {
                            res = stream.flatmap(new GenericInternalFunction(this, 2, new object[] { globals }));
                        }
                    }
                    break;
            }
            // With no match, the result depends on exp. Under CallXOperator the empty stream is
            // returned, a symbol exp is returned unchanged, and any other exp raises
            // OutOfTheLanguageException.
            if (stream == KStream.theEmptyStream)
            {
                if (exp == Symbols.CallXOperator)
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
        /// <summary>
        /// Rebinds to another environment while keeping closureid; null is passed for globals,
        /// which the constructor does not store.
        /// </summary>
        public override ClosureAtom getcopy(Environment env)
        {
            return new MatchClosure2(closureid, env, null);
        }
    }
}
