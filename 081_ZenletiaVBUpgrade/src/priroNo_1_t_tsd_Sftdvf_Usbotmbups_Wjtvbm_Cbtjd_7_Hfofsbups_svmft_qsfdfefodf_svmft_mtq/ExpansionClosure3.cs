/*
 * Rewrites an argument list by searching it for one element that passes the well-formed-expression
 * check and is a compound whose head is the concat, add or subtract operator symbol, either bare
 * or inside a typed expression. A match binds S1 to the elements before that element, Func2 to its
 * head, S3 to the head's arguments and S2 to the elements after it. The search yields a lazy
 * stream of frames: split positions are tried left to right, later positions are deferred in
 * GenericPromise objects, and nested steps chain through flatmap with GenericInternalFunction
 * objects. Both kinds of object carry an integer label and a state array and route back into call,
 * which dispatches on the label. There are four copies of the chain, picked in apply by closureid
 * 3, 2, 1 or 0; they differ only in their label ranges and in the operator that the ApplyRules
 * step looks up for the outer application (CastAsOperator, CastOperator, PreDecrementOperator,
 * PreIncrementOperator).
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_svmft_qsfdfefodf_svmft_mtq
{

    /// <summary>
    /// One instance serves one variant, chosen by closureid, and keeps the environment handed to
    /// its ClosureAtom base; apply and the per-frame labels in call adjoin matched frames to that
    /// env before building a result.
    /// </summary>
    [System.Serializable]
    public class ExpansionClosure3 : ClosureAtom
    {
        /// <summary>
        /// Entry point for closureid 3: the search starts at the first element with an empty
        /// PairFrame, so S1 begins as the empty segment from exp up to exp.
        /// </summary>
        public Flowable ExpandPrimary(Compound exp, Environment env, Globals globals)
        {
            Frame bindings = PairFrame.nil;
            return ExpandLoopPrimary(exp, exp, bindings, env, globals);
        }

        /// <summary>
        /// Tries each position of the list as the matching element and returns at the first
        /// position that yields any frames. iseg stays the start of the whole list while exp is the
        /// candidate position. Frames from this position come first; a GenericPromise with label 26
        /// resumes the search at exp.cdr using the frame saved before S1 was bound.
        /// </summary>
        public Flowable ExpandLoopPrimary(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame localframe;
            Flowable newsols;
            SegmentAtom segment;

            // localframe is the frame without S1, so the deferred resumption binds its own new
            // segment instead of stacking a second S1 on top of this one.
            localframe = cframe;
            newsols = null;
            // The segment spans from the list start up to the current position; the same object
            // sits in the frame, so moving its end further down widens S1 without a new binding.
            segment = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(Symbols.S1, segment));
            while (exp != Compound.nil)
            {
                // Example: for (a b E c) where only E matches, the attempts at a and b return the
                // empty stream, the segment end moves to E, and the attempt at E returns frames
                // with S1 covering (a b).
                if ((newsols = ExpandListPrimary(exp, cframe, env, globals)) != KStream.theEmptyStream)
                {
                    // interleave mixes these frames with those of later positions, which are only
                    // computed when the promise reaches call under label 26; the state order exp,
                    // iseg, localframe, env, globals is what case 26 unpacks.
                    return newsols.interleave(new GenericPromise(this, 26, new object[] { exp, iseg, localframe, env, globals }));
                }
                exp = exp.cdr;
                // Keeps S1 in step with exp, so after this line S1 covers every element skipped so
                // far.
                segment.setEnd(exp);
            }
            // Reached only once exp is nil, so this call returns the empty stream; an empty args
            // list, or one with no matching element, therefore yields no frames.
            return ExpandListPrimary(exp, cframe, env, globals);
        }

        /// <summary>
        /// Matches the single element exp.car; for each frame it produces, label 25 then binds S2
        /// to the elements after it.
        /// </summary>
        public Flowable ExpandListPrimary(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                // The state array carries exp.cdr, env and globals in that order, matching how
                // case 25 in call unpacks it.
                return ExpandCheckedPrimary(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 25, new object[] { exp.cdr, env, globals }));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Continuation for label 25: the frame produced by the previous stage arrives as cframe.
        /// exp is passed as both segment start and iseg, and BindRestPrimary does not read iseg.
        /// </summary>
        public Flowable ExpandWithFramePrimary(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindRestPrimary(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Binds S2 to the segment from exp to the end of the list and returns the extended frame
        /// as the Flowable result, one frame per incoming frame.
        /// </summary>
        public Flowable BindRestPrimary(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(Symbols.S2, new SegmentAtom(exp, Compound.nil)));
        }

        /// <summary>
        /// Only an element accepted by WfeHelper.wfeCheckExpression is examined further; a null
        /// result ends this branch with the empty stream. The value the check returns, not the
        /// original element, is cast to Compound and split into head and arguments.
        /// </summary>
        public Flowable ExpandCheckedPrimary(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeCheckExpression(exp)) != null)
            {
                return ExpandEachPrimary((Compound)exp, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Splits a compound into head and arguments: the head must pass the operator test, then
        /// label 24 binds S3 to exp.cdr. An empty compound gives no frames.
        /// </summary>
        public Flowable ExpandEachPrimary(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                return ExpandHeadPrimary(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 24, new object[] { exp.cdr, env, globals }));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Continuation for label 24; it only forwards to the binding step, with iseg unused there
        /// as in BindRestPrimary.
        /// </summary>
        public Flowable ExpandTailPrimary(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindTailPrimary(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Binds S3 to everything after the head, for example (x y) when the matched element is (op
        /// x y).
        /// </summary>
        public Flowable BindTailPrimary(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(Symbols.S3, new SegmentAtom(exp, Compound.nil)));
        }

        /// <summary>
        /// Runs the operator test on the head and, through label 23, binds Func2 to that same head
        /// for each frame that passes; state[0] here is the head, not the whole compound.
        /// </summary>
        public Flowable ExpandHeadPrimary(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Flowable bindings1;

            bindings1 = ExpandHeadPromisePrimary(exp, cframe, env, globals);
            return bindings1.flatmap(new GenericInternalFunction(this, 23, new object[] { exp, env, globals }));
        }

        /// <summary>
        /// Func2 holds the head as found, so a typed-expression wrapper stays around the operator
        /// symbol and is what ApplyRulesPrimary later looks up and applies.
        /// </summary>
        public Flowable BindItemPrimary(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(Symbols.Func2, exp));

            return cframe;
        }

        /// <summary>
        /// Tries the three accepted head symbols as alternatives: Concat here, Add through label
        /// 22, and Subtract through label 21 chained from inside that step. Each test returns
        /// cframe or the empty stream, so only a head equal to one of them contributes a frame.
        /// </summary>
        public Flowable ExpandHeadPromisePrimary(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Frame localframe = cframe;
            Flowable newsols = null;

            newsols = RequireMarkerThreePrimary(exp, cframe, env, globals);
            return newsols.interleave(new GenericPromise(this, 22, new object[] { exp, localframe, env, globals }));
        }

        /// <summary>
        /// Accepts SubtractOperator bare or as the expression inside a typed expression; &amp;&amp;
        /// binds tighter than ||, and short-circuiting means getExpression runs only when
        /// typedExpressionp is true.
        /// </summary>
        public Flowable RequireMarkerOnePrimary(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.equalp(Symbols.SubtractOperator) || exp.typedExpressionp() && exp.getExpression().equalp(Symbols.SubtractOperator))
            {
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Same test as RequireMarkerOnePrimary, for AddOperator; reached only through label 22.
        /// </summary>
        public Flowable RequireMarkerTwoPrimary(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.equalp(Symbols.AddOperator) || exp.typedExpressionp() && exp.getExpression().equalp(Symbols.AddOperator))
            {
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Same test for ConcatOperator; this is the first alternative tried for every head.
        /// </summary>
        public Flowable RequireMarkerThreePrimary(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.equalp(Symbols.ConcatOperator) || exp.typedExpressionp() && exp.getExpression().equalp(Symbols.ConcatOperator))
            {
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Builds the rewritten form from the bindings in env: the S3 segment goes to the Func2
        /// value, that result is wrapped as a one-element list and given to the ParenOperator
        /// value, the outcome is consed onto the S2 segment, S1 is appended in front, and the whole
        /// list goes to the CastAsOperator value. With S1=(a b), Func2=op, S3=(x y), S2=(c) this is
        /// in effect CastAs over (a b Paren(op(x y)) c).
        /// </summary>
        public Flowable ApplyRulesPrimary(Environment env, Globals globals)
        {
            return env.lookupVariable(Symbols.CastAsOperator).apply(
                env.lookupVariable(Symbols.S1).crossAppend(
                    env.lookupVariable(Symbols.ParenOperator).apply(
                        env.lookupVariable(Symbols.Func2).apply(env.lookupVariable(Symbols.S3).crossAppend(Compound.nil), null, globals).crossCons(Compound.nil),
                        null, globals).crossCons(env.lookupVariable(Symbols.S2).crossAppend(Compound.nil))),
                null, globals);
        }

        /// <summary>
        /// Entry point for closureid 2; the chain below mirrors the first variant step for step,
        /// using labels 20 down to 14.
        /// </summary>
        public Flowable ExpandSecondary(Compound exp, Environment env, Globals globals)
        {
            Frame bindings = PairFrame.nil;
            return ExpandLoopSecondary(exp, exp, bindings, env, globals);
        }

        /// <summary>
        /// Split search for the second variant; frames from the current position come first and
        /// later positions resume through label 19.
        /// </summary>
        public Flowable ExpandLoopSecondary(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame localframe;
            Flowable newsols;
            SegmentAtom segment;

            localframe = cframe;
            newsols = null;
            // S1 again starts empty at the candidate position and is widened in place as positions
            // are skipped.
            segment = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(Symbols.S1, segment));
            while (exp != Compound.nil)
            {
                if ((newsols = ExpandListSecondary(exp, cframe, env, globals)) != KStream.theEmptyStream)
                {
                    // The five-item state must keep exp first, because case 19 resumes the search
                    // from its cdr.
                    return newsols.interleave(new GenericPromise(this, 19, new object[] { exp, iseg, localframe, env, globals }));
                }
                exp = exp.cdr;
                // Widens S1 over the element just rejected before trying the next position.
                segment.setEnd(exp);
            }
            // exp is nil here, so this returns the empty stream and ends the search for this
            // branch.
            return ExpandListSecondary(exp, cframe, env, globals);
        }

        /// <summary>
        /// Matches exp.car and defers binding S2 to label 18 with exp.cdr in state[0].
        /// </summary>
        public Flowable ExpandListSecondary(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                return ExpandCheckedSecondary(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 18, new object[] { exp.cdr, env, globals }));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Label 18 continuation; the incoming frame gains S2 for the remaining outer elements.
        /// </summary>
        public Flowable ExpandWithFrameSecondary(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindRestSecondary(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// S2 runs from exp to the end of the list; iseg is not read.
        /// </summary>
        public Flowable BindRestSecondary(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(Symbols.S2, new SegmentAtom(exp, Compound.nil)));
        }

        /// <summary>
        /// Elements rejected by the well-formed-expression check yield no frames; the accepted
        /// value is cast to Compound for splitting.
        /// </summary>
        public Flowable ExpandCheckedSecondary(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeCheckExpression(exp)) != null)
            {
                return ExpandEachSecondary((Compound)exp, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Head test first, then label 17 binds S3 to the arguments; an empty compound ends the
        /// branch.
        /// </summary>
        public Flowable ExpandEachSecondary(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                return ExpandHeadSecondary(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 17, new object[] { exp.cdr, env, globals }));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Label 17 continuation; forwards the arguments and the incoming frame to the binding
        /// step.
        /// </summary>
        public Flowable ExpandTailSecondary(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindTailSecondary(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// S3 runs from the first argument to the end of the matched compound.
        /// </summary>
        public Flowable BindTailSecondary(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(Symbols.S3, new SegmentAtom(exp, Compound.nil)));
        }

        /// <summary>
        /// After a marker test passes, label 16 binds Func2 to the same head.
        /// </summary>
        public Flowable ExpandHeadSecondary(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Flowable bindings1;

            bindings1 = ExpandHeadPromiseSecondary(exp, cframe, env, globals);
            return bindings1.flatmap(new GenericInternalFunction(this, 16, new object[] { exp, env, globals }));
        }

        /// <summary>
        /// Binds Func2 to the head exactly as it appears, wrapper included.
        /// </summary>
        public Flowable BindItemSecondary(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(Symbols.Func2, exp));

            return cframe;
        }

        /// <summary>
        /// Concat is tested here; Add and Subtract follow lazily through labels 15 and 14.
        /// </summary>
        public Flowable ExpandHeadPromiseSecondary(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Frame localframe = cframe;
            Flowable newsols = null;

            newsols = RequireMarkerThreeSecondary(exp, cframe, env, globals);
            return newsols.interleave(new GenericPromise(this, 15, new object[] { exp, localframe, env, globals }));
        }

        /// <summary>
        /// Subtract test for the second variant, bare or typed; reached through label 14.
        /// </summary>
        public Flowable RequireMarkerOneSecondary(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.equalp(Symbols.SubtractOperator) || exp.typedExpressionp() && exp.getExpression().equalp(Symbols.SubtractOperator))
            {
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Add test for the second variant; reached through label 15.
        /// </summary>
        public Flowable RequireMarkerTwoSecondary(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.equalp(Symbols.AddOperator) || exp.typedExpressionp() && exp.getExpression().equalp(Symbols.AddOperator))
            {
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Concat test for the second variant, tried first.
        /// </summary>
        public Flowable RequireMarkerThreeSecondary(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.equalp(Symbols.ConcatOperator) || exp.typedExpressionp() && exp.getExpression().equalp(Symbols.ConcatOperator))
            {
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Same construction as ApplyRulesPrimary, except that the outer operator is the value
        /// bound to CastOperator.
        /// </summary>
        public Flowable ApplyRulesSecondary(Environment env, Globals globals)
        {
            return env.lookupVariable(Symbols.CastOperator).apply(
                env.lookupVariable(Symbols.S1).crossAppend(
                    env.lookupVariable(Symbols.ParenOperator).apply(
                        env.lookupVariable(Symbols.Func2).apply(env.lookupVariable(Symbols.S3).crossAppend(Compound.nil), null, globals).crossCons(Compound.nil),
                        null, globals).crossCons(env.lookupVariable(Symbols.S2).crossAppend(Compound.nil))),
                null, globals);
        }

        /// <summary>
        /// Entry point for closureid 1, starting from an empty frame; this copy uses labels 13 down
        /// to 7.
        /// </summary>
        public Flowable ExpandTertiary(Compound exp, Environment env, Globals globals)
        {
            Frame bindings = PairFrame.nil;
            return ExpandLoopTertiary(exp, exp, bindings, env, globals);
        }

        /// <summary>
        /// Split search for the third variant; later positions resume through label 12 with the
        /// frame saved before S1.
        /// </summary>
        public Flowable ExpandLoopTertiary(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame localframe;
            Flowable newsols;
            SegmentAtom segment;

            localframe = cframe;
            newsols = null;
            // Same shared segment as in the other copies: the frame keeps this object, and setEnd
            // below widens it in place.
            segment = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(Symbols.S1, segment));
            while (exp != Compound.nil)
            {
                if ((newsols = ExpandListTertiary(exp, cframe, env, globals)) != KStream.theEmptyStream)
                {
                    // Frames from this position come first; the promise holds exp so case 12 can
                    // continue one element further on.
                    return newsols.interleave(new GenericPromise(this, 12, new object[] { exp, iseg, localframe, env, globals }));
                }
                exp = exp.cdr;
                // Extends S1 over the skipped element.
                segment.setEnd(exp);
            }
            // Only reached with exp nil, giving the empty stream.
            return ExpandListTertiary(exp, cframe, env, globals);
        }

        /// <summary>
        /// Matches exp.car, then label 11 binds S2 to the outer rest.
        /// </summary>
        public Flowable ExpandListTertiary(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                return ExpandCheckedTertiary(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 11, new object[] { exp.cdr, env, globals }));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Label 11 continuation; adds S2 to each incoming frame.
        /// </summary>
        public Flowable ExpandWithFrameTertiary(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindRestTertiary(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// S2 covers exp through the end of the list.
        /// </summary>
        public Flowable BindRestTertiary(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(Symbols.S2, new SegmentAtom(exp, Compound.nil)));
        }

        /// <summary>
        /// Non-null results of the well-formed-expression check are cast to Compound; null ends the
        /// branch with no frames.
        /// </summary>
        public Flowable ExpandCheckedTertiary(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeCheckExpression(exp)) != null)
            {
                return ExpandEachTertiary((Compound)exp, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Label 10 binds S3 once the head passes; an empty compound yields nothing.
        /// </summary>
        public Flowable ExpandEachTertiary(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                return ExpandHeadTertiary(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 10, new object[] { exp.cdr, env, globals }));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Label 10 continuation for the third variant.
        /// </summary>
        public Flowable ExpandTailTertiary(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindTailTertiary(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// S3 covers every argument after the head.
        /// </summary>
        public Flowable BindTailTertiary(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(Symbols.S3, new SegmentAtom(exp, Compound.nil)));
        }

        /// <summary>
        /// Label 9 binds Func2 to the head after a marker test succeeds.
        /// </summary>
        public Flowable ExpandHeadTertiary(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Flowable bindings1;

            bindings1 = ExpandHeadPromiseTertiary(exp, cframe, env, globals);
            return bindings1.flatmap(new GenericInternalFunction(this, 9, new object[] { exp, env, globals }));
        }

        /// <summary>
        /// Func2 keeps the head as it appears, wrapper included.
        /// </summary>
        public Flowable BindItemTertiary(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(Symbols.Func2, exp));

            return cframe;
        }

        /// <summary>
        /// Concat first, with Add and Subtract deferred through labels 8 and 7.
        /// </summary>
        public Flowable ExpandHeadPromiseTertiary(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Frame localframe = cframe;
            Flowable newsols = null;

            newsols = RequireMarkerThreeTertiary(exp, cframe, env, globals);
            return newsols.interleave(new GenericPromise(this, 8, new object[] { exp, localframe, env, globals }));
        }

        /// <summary>
        /// Subtract test for the third variant; reached through label 7.
        /// </summary>
        public Flowable RequireMarkerOneTertiary(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.equalp(Symbols.SubtractOperator) || exp.typedExpressionp() && exp.getExpression().equalp(Symbols.SubtractOperator))
            {
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Add test for the third variant; reached through label 8.
        /// </summary>
        public Flowable RequireMarkerTwoTertiary(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.equalp(Symbols.AddOperator) || exp.typedExpressionp() && exp.getExpression().equalp(Symbols.AddOperator))
            {
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Concat test for the third variant, tried first.
        /// </summary>
        public Flowable RequireMarkerThreeTertiary(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.equalp(Symbols.ConcatOperator) || exp.typedExpressionp() && exp.getExpression().equalp(Symbols.ConcatOperator))
            {
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Same construction as ApplyRulesPrimary, with the value of PreDecrementOperator applied
        /// to the rebuilt list.
        /// </summary>
        public Flowable ApplyRulesTertiary(Environment env, Globals globals)
        {
            return env.lookupVariable(Symbols.PreDecrementOperator).apply(
                env.lookupVariable(Symbols.S1).crossAppend(
                    env.lookupVariable(Symbols.ParenOperator).apply(
                        env.lookupVariable(Symbols.Func2).apply(env.lookupVariable(Symbols.S3).crossAppend(Compound.nil), null, globals).crossCons(Compound.nil),
                        null, globals).crossCons(env.lookupVariable(Symbols.S2).crossAppend(Compound.nil))),
                null, globals);
        }

        /// <summary>
        /// Entry point for closureid 0; this copy uses labels 6 down to 0.
        /// </summary>
        public Flowable ExpandQuaternary(Compound exp, Environment env, Globals globals)
        {
            Frame bindings = PairFrame.nil;
            return ExpandLoopQuaternary(exp, exp, bindings, env, globals);
        }

        /// <summary>
        /// Split search for the fourth variant; later positions resume through label 5.
        /// </summary>
        public Flowable ExpandLoopQuaternary(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame localframe;
            Flowable newsols;
            SegmentAtom segment;

            localframe = cframe;
            newsols = null;
            // The same segment object is bound in the frame and widened below as positions are
            // skipped.
            segment = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(Symbols.S1, segment));
            while (exp != Compound.nil)
            {
                if ((newsols = ExpandListQuaternary(exp, cframe, env, globals)) != KStream.theEmptyStream)
                {
                    // case 5 resumes one element past exp, using the saved frame without S1.
                    return newsols.interleave(new GenericPromise(this, 5, new object[] { exp, iseg, localframe, env, globals }));
                }
                exp = exp.cdr;
                // S1 now covers every element before the next candidate.
                segment.setEnd(exp);
            }
            // exp is nil here, so this yields the empty stream.
            return ExpandListQuaternary(exp, cframe, env, globals);
        }

        /// <summary>
        /// Matches exp.car; label 4 later binds S2 to exp.cdr.
        /// </summary>
        public Flowable ExpandListQuaternary(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                return ExpandCheckedQuaternary(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 4, new object[] { exp.cdr, env, globals }));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Label 4 continuation; binds S2 on each incoming frame.
        /// </summary>
        public Flowable ExpandWithFrameQuaternary(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindRestQuaternary(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// S2 spans from exp to the end of the list; iseg is not read.
        /// </summary>
        public Flowable BindRestQuaternary(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(Symbols.S2, new SegmentAtom(exp, Compound.nil)));
        }

        /// <summary>
        /// Only a non-null result of the check is split further, after a cast to Compound.
        /// </summary>
        public Flowable ExpandCheckedQuaternary(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeCheckExpression(exp)) != null)
            {
                return ExpandEachQuaternary((Compound)exp, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Label 3 binds S3 once the head passes; an empty compound gives no frames.
        /// </summary>
        public Flowable ExpandEachQuaternary(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                return ExpandHeadQuaternary(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 3, new object[] { exp.cdr, env, globals }));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Label 3 continuation for the fourth variant.
        /// </summary>
        public Flowable ExpandTailQuaternary(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindTailQuaternary(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// S3 covers the arguments after the head.
        /// </summary>
        public Flowable BindTailQuaternary(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(Symbols.S3, new SegmentAtom(exp, Compound.nil)));
        }

        /// <summary>
        /// Label 2 binds Func2 to the head for each frame that passes a marker test.
        /// </summary>
        public Flowable ExpandHeadQuaternary(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Flowable bindings1;

            bindings1 = ExpandHeadPromiseQuaternary(exp, cframe, env, globals);
            return bindings1.flatmap(new GenericInternalFunction(this, 2, new object[] { exp, env, globals }));
        }

        /// <summary>
        /// Func2 keeps the head exactly as matched.
        /// </summary>
        public Flowable BindItemQuaternary(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(Symbols.Func2, exp));

            return cframe;
        }

        /// <summary>
        /// Concat first, then Add through label 1 and Subtract through label 0.
        /// </summary>
        public Flowable ExpandHeadPromiseQuaternary(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Frame localframe = cframe;
            Flowable newsols = null;

            newsols = RequireMarkerThreeQuaternary(exp, cframe, env, globals);
            return newsols.interleave(new GenericPromise(this, 1, new object[] { exp, localframe, env, globals }));
        }

        /// <summary>
        /// Subtract test for the fourth variant; reached through label 0.
        /// </summary>
        public Flowable RequireMarkerOneQuaternary(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.equalp(Symbols.SubtractOperator) || exp.typedExpressionp() && exp.getExpression().equalp(Symbols.SubtractOperator))
            {
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Add test for the fourth variant; reached through label 1.
        /// </summary>
        public Flowable RequireMarkerTwoQuaternary(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.equalp(Symbols.AddOperator) || exp.typedExpressionp() && exp.getExpression().equalp(Symbols.AddOperator))
            {
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Concat test for the fourth variant, tried first.
        /// </summary>
        public Flowable RequireMarkerThreeQuaternary(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.equalp(Symbols.ConcatOperator) || exp.typedExpressionp() && exp.getExpression().equalp(Symbols.ConcatOperator))
            {
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Same construction as ApplyRulesPrimary, with the value of PreIncrementOperator as the
        /// outer operator.
        /// </summary>
        public Flowable ApplyRulesQuaternary(Environment env, Globals globals)
        {
            return env.lookupVariable(Symbols.PreIncrementOperator).apply(
                env.lookupVariable(Symbols.S1).crossAppend(
                    env.lookupVariable(Symbols.ParenOperator).apply(
                        env.lookupVariable(Symbols.Func2).apply(env.lookupVariable(Symbols.S3).crossAppend(Compound.nil), null, globals).crossCons(Compound.nil),
                        null, globals).crossCons(env.lookupVariable(Symbols.S2).crossAppend(Compound.nil))),
                null, globals);
        }

        /// <summary>
        /// Each GenericPromise or GenericInternalFunction created above comes back here with its
        /// label and state. Labels fall into four blocks of seven, 27-21, 20-14, 13-7 and 6-0, one
        /// per variant; inside a block the offset picks the step: +6 build a result for one frame,
        /// +5 resume the split search, +4 bind S2, +3 bind S3, +2 bind Func2, +1 test Add and defer
        /// Subtract, +0 test Subtract. For flatmap stages arg is the previous frame; promise labels
        /// do not read arg. An unknown label returns null.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg)
        {
            Flowable result = null;
            Flowable next;

            switch (label)
            {
                case 27:
                    // Runs once per frame when apply got CallXOperator: the head of arg is
                    // adjoined to this closure's env and a result is built from it. The adjoined
                    // environment passes through the static InternalFunction.addjoinresult field
                    // and is read back at once.
                    InternalFunction.addjoinresult = env.adjoin((Frame)(object)arg.getHead());
                    result = ApplyRulesPrimary(InternalFunction.addjoinresult, (Globals)state[0]);
                    break;
                case 26:
                    // Resumes the split search one element past the position that already gave
                    // frames, with the saved frame that has no S1.
                    result = ExpandLoopPrimary(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                    break;
                case 25:
                    // state[0] is the outer list after the matched element, so S2 covers the rest
                    // of the arguments.
                    result = ExpandWithFramePrimary((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 24:
                    // state[0] is the matched compound's arguments, which become S3.
                    result = ExpandTailPrimary((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 23:
                    // state[0] is the head that passed the operator test, and it becomes Func2.
                    result = BindItemPrimary((Sexp)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 22:
                    // Second alternative: Add is tested now and Subtract is deferred under label
                    // 21, with the same four state items copied into a new array.
                    next = RequireMarkerTwoPrimary((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
                    result = next.interleave(new GenericPromise(this, 21, new object[] { state[0], state[1], state[2], state[3] }));
                    break;
                case 21:
                    // Last alternative for the head, with nothing deferred after it.
                    result = RequireMarkerOnePrimary((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
                    break;
                case 20:
                    // From here the blocks repeat the same seven steps for the second, third and
                    // fourth variants, each calling its own copy of the methods.
                    InternalFunction.addjoinresult = env.adjoin((Frame)(object)arg.getHead());
                    result = ApplyRulesSecondary(InternalFunction.addjoinresult, (Globals)state[0]);
                    break;
                case 19:
                    result = ExpandLoopSecondary(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                    break;
                case 18:
                    result = ExpandWithFrameSecondary((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 17:
                    result = ExpandTailSecondary((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 16:
                    result = BindItemSecondary((Sexp)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 15:
                    next = RequireMarkerTwoSecondary((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
                    result = next.interleave(new GenericPromise(this, 14, new object[] { state[0], state[1], state[2], state[3] }));
                    break;
                case 14:
                    result = RequireMarkerOneSecondary((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
                    break;
                case 13:
                    // Per-frame result for the third variant, built through ApplyRulesTertiary.
                    InternalFunction.addjoinresult = env.adjoin((Frame)(object)arg.getHead());
                    result = ApplyRulesTertiary(InternalFunction.addjoinresult, (Globals)state[0]);
                    break;
                case 12:
                    result = ExpandLoopTertiary(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                    break;
                case 11:
                    result = ExpandWithFrameTertiary((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 10:
                    result = ExpandTailTertiary((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 9:
                    result = BindItemTertiary((Sexp)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 8:
                    next = RequireMarkerTwoTertiary((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
                    result = next.interleave(new GenericPromise(this, 7, new object[] { state[0], state[1], state[2], state[3] }));
                    break;
                case 7:
                    result = RequireMarkerOneTertiary((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
                    break;
                case 6:
                    // Per-frame result for the fourth variant, built through ApplyRulesQuaternary.
                    InternalFunction.addjoinresult = env.adjoin((Frame)(object)arg.getHead());
                    result = ApplyRulesQuaternary(InternalFunction.addjoinresult, (Globals)state[0]);
                    break;
                case 5:
                    result = ExpandLoopQuaternary(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                    break;
                case 4:
                    result = ExpandWithFrameQuaternary((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 3:
                    result = ExpandTailQuaternary((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 2:
                    result = BindItemQuaternary((Sexp)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 1:
                    next = RequireMarkerTwoQuaternary((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
                    result = next.interleave(new GenericPromise(this, 0, new object[] { state[0], state[1], state[2], state[3] }));
                    break;
                case 0:
                    result = RequireMarkerOneQuaternary((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
                    break;
            }
            // null when the label matched no case.
            return result;
        }

        /// <summary>
        /// Picks the variant in apply: 3, 2, 1 and 0 select the first, second, third and fourth
        /// copies. getcopy carries it over.
        /// </summary>
        public int closureid = 0;

		/// <summary>
		/// Stores the variant id; globals is not kept, and env goes to the base class, where apply
		/// and call read it.
		/// </summary>
		public ExpansionClosure3(int cid, Environment env, Globals globals) : base(env)
		{
			closureid = cid;
		}

		/// <summary>
		/// Matches args with the variant picked by closureid. If a frame exists and exp is not
		/// CallXOperator, only the first frame is adjoined and expanded; with CallXOperator every
		/// frame is expanded lazily through the variant's result label (27, 20, 13 or 6). With no
		/// frame, CallXOperator gives the empty stream, a SymbolAtom exp is returned unchanged, and
		/// any other exp raises OutOfTheLanguageException.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
            Flowable bindings = null;

			switch (closureid)
			{
				case 3:
                    bindings = ExpandPrimary(args, env, globals);
                    // The empty-stream test compares references against KStream.theEmptyStream,
                    // the same object every search step returns on failure.
                    if (bindings != KStream.theEmptyStream)
                    {
                        // exp acts as a mode switch: the CallXOperator symbol asks for every
                        // rewrite, anything else for a single one.
                        if (exp != Symbols.CallXOperator)
                        {
                            // getHead takes the first frame only, which comes from the leftmost
                            // position that produced frames.
                            result = ApplyRulesPrimary(env.adjoin((Frame)(object)bindings.getHead()), globals);
                        }
                        else
                        {
                            // Each frame reaches call under label 27, which adjoins it and builds
                            // its own rewritten form.
                            result = bindings.flatmap(new GenericInternalFunction(this, 27, new object[] { globals }));
                        }
                    }
                    break;
				case 2:
                    bindings = ExpandSecondary(args, env, globals);
                    if (bindings != KStream.theEmptyStream)
                    {
                        if (exp != Symbols.CallXOperator)
                        {
                            result = ApplyRulesSecondary(env.adjoin((Frame)(object)bindings.getHead()), globals);
                        }
                        else
                        {
                            result = bindings.flatmap(new GenericInternalFunction(this, 20, new object[] { globals }));
                        }
                    }
                    break;
				case 1:
                    bindings = ExpandTertiary(args, env, globals);
                    if (bindings != KStream.theEmptyStream)
                    {
                        if (exp != Symbols.CallXOperator)
                        {
                            result = ApplyRulesTertiary(env.adjoin((Frame)(object)bindings.getHead()), globals);
                        }
                        else
                        {
                            result = bindings.flatmap(new GenericInternalFunction(this, 13, new object[] { globals }));
                        }
                    }
                    break;
				case 0:
                    bindings = ExpandQuaternary(args, env, globals);
                    if (bindings != KStream.theEmptyStream)
                    {
                        if (exp != Symbols.CallXOperator)
                        {
                            result = ApplyRulesQuaternary(env.adjoin((Frame)(object)bindings.getHead()), globals);
                        }
                        else
                        {
                            result = bindings.flatmap(new GenericInternalFunction(this, 6, new object[] { globals }));
                        }
                    }
                    break;
			}
            // Skipped when closureid is outside 0 to 3: no case ran, bindings stays null, and
            // apply returns null.
            if (bindings == KStream.theEmptyStream)
            {
                if (exp == Symbols.CallXOperator)
                {
                    // In all-rewrites mode a failed match is simply no results rather than an
                    // error.
                    result = KStream.theEmptyStream;
                }
                else if (exp is SymbolAtom)
                {
                    // A bare symbol that did not match is handed back as it is.
                    result = exp;
                }
                else
                {
                    // Any other exp that did not match is rejected with an exception that carries
                    // it.
                    throw new OutOfTheLanguageException(exp);
                }
            }
            return result;
		}

		/// <summary>
		/// Copies the closure onto another environment with the same variant id; the constructor
		/// does not use the null globals.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
            return new ExpansionClosure3(closureid, env, null);
		}
	}
}
