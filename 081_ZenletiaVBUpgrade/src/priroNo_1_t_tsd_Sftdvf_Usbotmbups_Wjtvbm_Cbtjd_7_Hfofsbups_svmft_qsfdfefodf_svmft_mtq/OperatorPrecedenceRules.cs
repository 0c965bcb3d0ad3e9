/*
 * Rewrites an argument list by finding one element whose head is OrOperator or OrElseOperator,
 * wrapping that element in a ParenOperator call, and handing the whole list to one of four
 * operators: DotOperator, BitNotOperator, CastAsOperator or CastOperator, chosen by closureid.
 * apply runs the chosen family's Match method. That method tries every split of the list into a
 * prefix S1, one operator element (its head bound as Func2 and its tail as S3) and a suffix S2,
 * and yields binding frames. The search is chained through continuations. interleave gets a
 * GenericPromise for the alternatives not yet tried, and flatmap gets a GenericInternalFunction
 * for each binding step. Each carries a numeric label that call maps back to the next method, with
 * a state array of captured values. BuildResult then reads S1, Func2, S3 and S2 from the closure's
 * environment adjoined with a matching frame, and failure anywhere is signalled by returning the
 * shared KStream.theEmptyStream.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_svmft_qsfdfefodf_svmft_mtq
{
    /// <summary>
    /// One code body serves four rules: closureid picks which family apply runs, and env, from
    /// ClosureAtom, is the environment that results are built in. Every label passed to
    /// GenericPromise or GenericInternalFunction below must equal the case number in call that
    /// continues that step.
    /// </summary>
    [Serializable()]
    public class OperatorPrecedenceRules : ClosureAtom
    {
        /// <summary>
        /// Entry point of the Dot rule. It starts from the empty frame PairFrame.nil and passes the
        /// list twice: once as the scan position and once as the fixed start of the S1 prefix.
        /// </summary>
        public Flowable DotMatch(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            // Matching starts with no bindings, so S1, S2, S3 and Func2 are all added by the steps
            // below.
            Frame cframe = PairFrame.nil;
		return this.DotMatchSegments(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Tries each position of exp as the place of the operator element, with iseg fixed as the
        /// start of S1. At the first position that yields frames, it returns them interleaved with
        /// a continuation that resumes the scan one element later. If no position yields frames, it
        /// returns the empty stream.
        /// </summary>
        public Flowable DotMatchSegments(Compound exp, Compound iseg, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
// The frame is saved before S1 is bound, so the resumed scan (call label 22) starts from the
// caller's frame and binds its own S1 rather than adding a second S1 binding.
Frame RuleMethod1_cframe = cframe;
Flowable RuleMethod1_seqres_cons_stream_arg = null;
// The prefix segment runs from iseg up to exp. On the first call iseg and exp are the same cell,
// so S1 starts empty; on a resumed call it already covers everything before the new exp.
SegmentAtom RuleMethod1_seqres = new SegmentAtom(iseg, exp);
// S1 is bound once here and never rebound inside the loop; each skipped position only calls setEnd
// on RuleMethod1_seqres.
cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S1, RuleMethod1_seqres));
            // Example: for (x (Or a b) y), suppose wfeCheckExpression gives null for x and gives
            // (Or a b) back. Then the first pass fails at x, and the second pass matches with S1
            // covering x.
            while (!(exp == Compound.nil))
            {
                // A match is detected by reference inequality with the shared empty stream, so
                // every failing path must return exactly KStream.theEmptyStream.
                if (((RuleMethod1_seqres_cons_stream_arg = this.DotMatchSequence(exp,cframe,env,globals)) != (Flowable)KStream.theEmptyStream))
                {
                    Flowable RuleMethod1_seqres_cons_stream_arg_tmp = RuleMethod1_seqres_cons_stream_arg;
                    // Captures the current position, the prefix start and the pre-S1 frame.
                    // call(22) uses them to rerun this method from exp.cdr, so later positions are
                    // still searched after this one has matched.
                    GenericPromise RuleMethod1_seqres_cons_stream_arg_DP = new Zenletia.Kablok.Runtime.utils.GenericPromise( this, 22, new object[] { exp, iseg, RuleMethod1_cframe, env, globals });
                    // Results from this position are merged with the deferred later positions
                    // through interleave, not concatenated.
                    return RuleMethod1_seqres_cons_stream_arg_tmp.interleave(RuleMethod1_seqres_cons_stream_arg_DP);
                }
                // No match here, so the element at exp becomes part of the prefix. The cast
                // assumes that every tail of the list is itself a Compound.
                exp = (Compound)exp.cdr;
                // Moves the end of the S1 segment past the element that just failed.
                RuleMethod1_seqres.setEnd(exp);
            }
            // Reached only when exp is nil, and DotMatchSequence returns the empty stream for nil.
            // So an empty list, or one with no operator element, yields no frames.
            return this.DotMatchSequence(exp, cframe, env, globals);
        }
        /// <summary>
        /// Checks that the element at exp is an operator expression. For each frame that produces,
        /// it binds S2 to everything after that element (label 21). nil gives the empty stream.
        /// </summary>
        public Flowable DotMatchSequence(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            if ((exp != Compound.nil))
            {
                Flowable RuleMethod4_seqres_car_cons_stream_arg = null;
                // Each frame coming out of this call already holds Func2 and S3.
                RuleMethod4_seqres_car_cons_stream_arg = this.DotCheckExpression(exp.car, cframe, env, globals);

                Flowable RuleMethod4_seqres_car_cons_stream_arg_tmp = RuleMethod4_seqres_car_cons_stream_arg;
                // Carries exp.cdr, the suffix after the matched element, into call(21), which
                // binds it as S2 on each incoming frame.
                GenericInternalFunction RuleMethod4_seqres_car_cons_stream_arg_IF = new Zenletia.Kablok.Runtime.utils.GenericInternalFunction( this, 21, new object[] { exp.cdr, env, globals });
                return RuleMethod4_seqres_car_cons_stream_arg_tmp.flatmap(RuleMethod4_seqres_car_cons_stream_arg_IF);
            }
            // Only reached from the final call in DotMatchSegments, once the list is used up.
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Binds S2 to the suffix by passing exp as both arguments; the segment variant does not
        /// read iseg.
        /// </summary>
        public Flowable DotBindS2(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
		return this.DotBindS2Segment(exp, exp, cframe, env, globals);
        }
        public Flowable DotBindS2Segment(Compound exp, Compound iseg, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            // The segment spans from exp to the end of the list (Compound.nil), and the extended
            // frame is returned as the single result. Example: in (x (Or a b) y), S2 covers (y);
            // when the operator element is last, S2 is an empty segment.
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S2, new SegmentAtom(exp, Compound.nil)));
        }
        /// <summary>
        /// Accepts the element only when WfeHelper.wfeCheckExpression returns non-null. Operands
        /// are then matched on the value it returns, not on the original element.
        /// </summary>
        public Flowable DotCheckExpression(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            if (null != (exp = WfeHelper.wfeCheckExpression(exp)))
            {
                // The cast assumes that wfeCheckExpression returns a Compound for any element it
                // accepts.
                return this.DotMatchOperands((Compound)exp, cframe, env, globals);
            }
            // A rejected element ends the match at this position, so DotMatchSegments moves on to
            // the next one.
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Matches the head of the checked expression as the operator. For each resulting frame it
        /// binds S3 to the tail (label 20). An empty compound yields nothing, while (Or) alone
        /// still matches with an empty S3.
        /// </summary>
        public Flowable DotMatchOperands(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
        if ((exp != Compound.nil))
            {
                Flowable RuleMethod7_seqres_car_cons_stream_arg = null;
                // exp.car is the operator position; for (Or a b) it is the Or symbol.
                RuleMethod7_seqres_car_cons_stream_arg = this.DotMatchOperand(exp.car, cframe, env, globals);

                Flowable RuleMethod7_seqres_car_cons_stream_arg_tmp = RuleMethod7_seqres_car_cons_stream_arg;
                // Passes the operand tail, (a b) in the example, to call(20), which binds it as
                // S3.
                GenericInternalFunction RuleMethod7_seqres_car_cons_stream_arg_IF = new Zenletia.Kablok.Runtime.utils.GenericInternalFunction( this, 20, new object[] { exp.cdr, env, globals });
                return RuleMethod7_seqres_car_cons_stream_arg_tmp.flatmap(RuleMethod7_seqres_car_cons_stream_arg_IF);
            }
            // Keeps an empty compound from ever being taken as an operator expression.
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Binds S3 to the operand tail. As in DotBindS2, the copy of exp passed as iseg is not
        /// read.
        /// </summary>
        public Flowable DotBindS3(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
		return this.DotBindS3Segment(exp, exp, cframe, env, globals);
        }
        public Flowable DotBindS3Segment(Compound exp, Compound iseg, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S3, new SegmentAtom(exp, Compound.nil)));
        }
        /// <summary>
        /// Tests the head against OrOperator and then OrElseOperator. For each frame that matches,
        /// it binds Func2 to the head itself (label 19), so BuildResult reapplies whichever
        /// operator was found.
        /// </summary>
        public Flowable DotMatchOperand(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            Flowable RuleMethod8_seqres_car_cons_stream_arg = null;
            RuleMethod8_seqres_car_cons_stream_arg = this.DotMatchOrAlternatives(exp, cframe, env, globals);

            Flowable RuleMethod8_seqres_car_cons_stream_arg_tmp = RuleMethod8_seqres_car_cons_stream_arg;
            // exp here is the head element. Passing it to call(19) binds that exact value as
            // Func2, so a typed expression is bound whole rather than unwrapped by getExpression.
            GenericInternalFunction RuleMethod8_seqres_car_cons_stream_arg_IF = new Zenletia.Kablok.Runtime.utils.GenericInternalFunction( this, 19, new object[] { exp, env, globals });
            return RuleMethod8_seqres_car_cons_stream_arg_tmp.flatmap(RuleMethod8_seqres_car_cons_stream_arg_IF);
        }
        /// <summary>
        /// Adds Func2 and returns the extended frame as the one result; the env and globals
        /// parameters are not read.
        /// </summary>
        public Flowable DotBindFunc2(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Func2, exp));
            return cframe;
        }
        /// <summary>
        /// Offers the two operator alternatives. OrOperator is tested now; OrElseOperator is tested
        /// through a promise (label 18) that interleave merges with the first result.
        /// </summary>
        public Flowable DotMatchOrAlternatives(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
// This unchanged frame becomes state[1] of the OrElse promise, which call(18) passes back to
// DotMatchOrElse.
Frame RuleMethod10_cframe = cframe;
Flowable RuleMethod10_seqres_car_cons_stream_arg = null;

            RuleMethod10_seqres_car_cons_stream_arg = this.DotMatchOr(exp,cframe,env,globals);

            Flowable RuleMethod10_seqres_car_cons_stream_arg_tmp = RuleMethod10_seqres_car_cons_stream_arg;
            // exp is the operator head, not the whole element, so the OrElse test in call(18)
            // looks at the same value as DotMatchOr.
            GenericPromise RuleMethod10_seqres_car_cons_stream_arg_DP = new Zenletia.Kablok.Runtime.utils.GenericPromise( this, 18, new object[] { exp, RuleMethod10_cframe, env, globals });
            return RuleMethod10_seqres_car_cons_stream_arg_tmp.interleave(RuleMethod10_seqres_car_cons_stream_arg_DP);
        }
        /// <summary>
        /// Succeeds, returning the frame unchanged, when exp is OrElseOperator itself or a typed
        /// expression whose inner expression is OrElseOperator. Otherwise it returns the empty
        /// stream.
        /// </summary>
        public Flowable DotMatchOrElse(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            // The && makes getExpression run only after typedExpressionp is true.
            if (!(exp.equalp(Symbols.OrElseOperator) ||
                        (exp.typedExpressionp() && exp.getExpression().equalp(Symbols.OrElseOperator))))
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }
        /// <summary>
        /// Same test as DotMatchOrElse, but for OrOperator; this is the alternative computed first
        /// in DotMatchOrAlternatives.
        /// </summary>
        public Flowable DotMatchOr(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            if (!(exp.equalp(Symbols.OrOperator) ||
                        (exp.typedExpressionp() && exp.getExpression().equalp(Symbols.OrOperator))))
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }
        /// <summary>
        /// Builds the rewritten call from the variables in env, an environment that apply or
        /// call(23) makes by adjoining a matching frame. Func2 is applied to S3 and wrapped in a
        /// one-element list, which ParenOperator is applied to. That result is consed onto S2, S1
        /// is appended in front, and DotOperator is applied to the whole. Example: S1=(x),
        /// Func2=Or, S3=(a b), S2=(y) gives DotOperator over (x, Paren(Or(a b)), y).
        /// </summary>
        public Flowable DotBuildResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            // Each nested apply gets null as its second argument. If the callee is a closure of
            // this class, that picks the first-match path and makes a failed match throw
            // OutOfTheLanguageException.
            return env.lookupVariable(Symbols.DotOperator).apply(
                env.lookupVariable(Symbols.S1).crossAppend(
                    env.lookupVariable(Symbols.ParenOperator).apply(
                        env.lookupVariable(Symbols.Func2).apply(
                            env.lookupVariable(Symbols.S3).crossAppend(
                                (Flowable)Compound.nil), null, globals).crossCons(
                                    (Flowable)Compound.nil), null, globals).crossCons(
                                        env.lookupVariable(Symbols.S2).crossAppend((Flowable)Compound.nil))), null, globals);
        }
        /// <summary>
        /// Entry point of the BitNot rule. The search is identical to DotMatch and uses
        /// continuation labels 12 to 17; only the outer operator chosen in BitNotBuildResult
        /// differs.
        /// </summary>
        public Flowable BitNotMatch(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
		return this.BitNotMatchSegments(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Label 16 resumes this scan one element past a position that matched, starting again from
        /// the frame saved before S1 was bound.
        /// </summary>
        public Flowable BitNotMatchSegments(Compound exp, Compound iseg, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
Frame RuleMethod1_cframe = cframe;
Flowable RuleMethod1_seqres_cons_stream_arg = null;
SegmentAtom RuleMethod1_seqres = new SegmentAtom(iseg, exp);
cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S1, RuleMethod1_seqres));
            while (!(exp == Compound.nil))
            {
                // Any non-empty stream from BitNotMatchSequence stops the loop. That includes the
                // interleaved OrElse promise, even if it later yields nothing.
                if (((RuleMethod1_seqres_cons_stream_arg = this.BitNotMatchSequence(exp,cframe,env,globals)) != (Flowable)KStream.theEmptyStream))
                {
                    Flowable RuleMethod1_seqres_cons_stream_arg_tmp = RuleMethod1_seqres_cons_stream_arg;
                    // The state order here (position, prefix start, frame, env, globals) must
                    // match the casts in case 16 of call.
                    GenericPromise RuleMethod1_seqres_cons_stream_arg_DP = new Zenletia.Kablok.Runtime.utils.GenericPromise( this, 16, new object[] { exp, iseg, RuleMethod1_cframe, env, globals });
                    return RuleMethod1_seqres_cons_stream_arg_tmp.interleave(RuleMethod1_seqres_cons_stream_arg_DP);
                }
                exp = (Compound)exp.cdr;
                RuleMethod1_seqres.setEnd(exp);
            }
            return this.BitNotMatchSequence(exp, cframe, env, globals);
        }
        /// <summary>
        /// Binds S2 through label 15 after the element at exp passes the operator checks.
        /// </summary>
        public Flowable BitNotMatchSequence(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            if ((exp != Compound.nil))
            {
                Flowable RuleMethod4_seqres_car_cons_stream_arg = null;
                RuleMethod4_seqres_car_cons_stream_arg = this.BitNotCheckExpression(exp.car, cframe, env, globals);

                Flowable RuleMethod4_seqres_car_cons_stream_arg_tmp = RuleMethod4_seqres_car_cons_stream_arg;
                // exp.cdr is the suffix; for an operator element that is last in the list it is
                // Compound.nil, giving an empty S2.
                GenericInternalFunction RuleMethod4_seqres_car_cons_stream_arg_IF = new Zenletia.Kablok.Runtime.utils.GenericInternalFunction( this, 15, new object[] { exp.cdr, env, globals });
                return RuleMethod4_seqres_car_cons_stream_arg_tmp.flatmap(RuleMethod4_seqres_car_cons_stream_arg_IF);
            }
            return KStream.theEmptyStream;
        }
        public Flowable BitNotBindS2(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
		return this.BitNotBindS2Segment(exp, exp, cframe, env, globals);
        }
        public Flowable BitNotBindS2Segment(Compound exp, Compound iseg, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            // The segment runs to Compound.nil, so S2 always reaches the end of the argument list.
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S2, new SegmentAtom(exp, Compound.nil)));
        }
        /// <summary>
        /// Uses the value returned by wfeCheckExpression, not the raw element, as the expression
        /// whose head is tested.
        /// </summary>
        public Flowable BitNotCheckExpression(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            if (null != (exp = WfeHelper.wfeCheckExpression(exp)))
            {
                return this.BitNotMatchOperands((Compound)exp, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Label 14 binds S3 to the operand tail once the head has matched.
        /// </summary>
        public Flowable BitNotMatchOperands(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
        if ((exp != Compound.nil))
            {
                Flowable RuleMethod7_seqres_car_cons_stream_arg = null;
                RuleMethod7_seqres_car_cons_stream_arg = this.BitNotMatchOperand(exp.car, cframe, env, globals);

                Flowable RuleMethod7_seqres_car_cons_stream_arg_tmp = RuleMethod7_seqres_car_cons_stream_arg;
                GenericInternalFunction RuleMethod7_seqres_car_cons_stream_arg_IF = new Zenletia.Kablok.Runtime.utils.GenericInternalFunction( this, 14, new object[] { exp.cdr, env, globals });
                return RuleMethod7_seqres_car_cons_stream_arg_tmp.flatmap(RuleMethod7_seqres_car_cons_stream_arg_IF);
            }
            return KStream.theEmptyStream;
        }
        public Flowable BitNotBindS3(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
		return this.BitNotBindS3Segment(exp, exp, cframe, env, globals);
        }
        public Flowable BitNotBindS3Segment(Compound exp, Compound iseg, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S3, new SegmentAtom(exp, Compound.nil)));
        }
        /// <summary>
        /// Label 13 binds Func2 to the matched head, keeping a typed head as it is.
        /// </summary>
        public Flowable BitNotMatchOperand(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            Flowable RuleMethod8_seqres_car_cons_stream_arg = null;
            RuleMethod8_seqres_car_cons_stream_arg = this.BitNotMatchOrAlternatives(exp, cframe, env, globals);

            Flowable RuleMethod8_seqres_car_cons_stream_arg_tmp = RuleMethod8_seqres_car_cons_stream_arg;
            GenericInternalFunction RuleMethod8_seqres_car_cons_stream_arg_IF = new Zenletia.Kablok.Runtime.utils.GenericInternalFunction( this, 13, new object[] { exp, env, globals });
            return RuleMethod8_seqres_car_cons_stream_arg_tmp.flatmap(RuleMethod8_seqres_car_cons_stream_arg_IF);
        }
        public Flowable BitNotBindFunc2(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            // The frame returned here is the value that flows into the S3 step through flatmap.
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Func2, exp));
            return cframe;
        }
        /// <summary>
        /// OrOperator is tested first; OrElseOperator follows through the label 12 promise.
        /// </summary>
        public Flowable BitNotMatchOrAlternatives(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
Frame RuleMethod10_cframe = cframe;
Flowable RuleMethod10_seqres_car_cons_stream_arg = null;

            RuleMethod10_seqres_car_cons_stream_arg = this.BitNotMatchOr(exp,cframe,env,globals);

            Flowable RuleMethod10_seqres_car_cons_stream_arg_tmp = RuleMethod10_seqres_car_cons_stream_arg;
            GenericPromise RuleMethod10_seqres_car_cons_stream_arg_DP = new Zenletia.Kablok.Runtime.utils.GenericPromise( this, 12, new object[] { exp, RuleMethod10_cframe, env, globals });
            return RuleMethod10_seqres_car_cons_stream_arg_tmp.interleave(RuleMethod10_seqres_car_cons_stream_arg_DP);
        }
        public Flowable BitNotMatchOrElse(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            // Accepts OrElseOperator, either bare or as the inner expression of a typed
            // expression.
            if (!(exp.equalp(Symbols.OrElseOperator) ||
                        (exp.typedExpressionp() && exp.getExpression().equalp(Symbols.OrElseOperator))))
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }
        public Flowable BitNotMatchOr(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            // Accepts OrOperator, either bare or typed; any other head gives the empty stream.
            if (!(exp.equalp(Symbols.OrOperator) ||
                        (exp.typedExpressionp() && exp.getExpression().equalp(Symbols.OrOperator))))
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }
        /// <summary>
        /// Same layout as DotBuildResult, but the outer call is BitNotOperator applied to S1, then
        /// the parenthesised Func2 call over S3, then S2.
        /// </summary>
        public Flowable BitNotBuildResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            return env.lookupVariable(Symbols.BitNotOperator).apply(
                env.lookupVariable(Symbols.S1).crossAppend(
                    env.lookupVariable(Symbols.ParenOperator).apply(
                        env.lookupVariable(Symbols.Func2).apply(
                            env.lookupVariable(Symbols.S3).crossAppend(
                                (Flowable)Compound.nil), null, globals).crossCons(
                                    (Flowable)Compound.nil), null, globals).crossCons(
                                        env.lookupVariable(Symbols.S2).crossAppend((Flowable)Compound.nil))), null, globals);
        }
        /// <summary>
        /// Entry point of the CastAs rule. It starts from the empty frame, and its continuation
        /// labels are 6 to 11.
        /// </summary>
        public Flowable CastAsMatch(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
		return this.CastAsMatchSegments(exp, exp, cframe, env, globals);
        }
        public Flowable CastAsMatchSegments(Compound exp, Compound iseg, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
Frame RuleMethod1_cframe = cframe;
Flowable RuleMethod1_seqres_cons_stream_arg = null;
SegmentAtom RuleMethod1_seqres = new SegmentAtom(iseg, exp);
cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S1, RuleMethod1_seqres));
            // If the very first element matches, S1 stays empty. Example: ((OrElse c) y) yields S1
            // empty, Func2 OrElse, S3 (c), S2 (y), assuming wfeCheckExpression gives (OrElse c)
            // back.
            while (!(exp == Compound.nil))
            {
                if (((RuleMethod1_seqres_cons_stream_arg = this.CastAsMatchSequence(exp,cframe,env,globals)) != (Flowable)KStream.theEmptyStream))
                {
                    Flowable RuleMethod1_seqres_cons_stream_arg_tmp = RuleMethod1_seqres_cons_stream_arg;
                    // Label 10 continues the scan from exp.cdr with the original frame saved in
                    // RuleMethod1_cframe.
                    GenericPromise RuleMethod1_seqres_cons_stream_arg_DP = new Zenletia.Kablok.Runtime.utils.GenericPromise( this, 10, new object[] { exp, iseg, RuleMethod1_cframe, env, globals });
                    return RuleMethod1_seqres_cons_stream_arg_tmp.interleave(RuleMethod1_seqres_cons_stream_arg_DP);
                }
                // The prefix grows one element per failed position, so for a list of n elements at
                // most n calls to CastAsMatchSequence are made here before the final one with nil.
                exp = (Compound)exp.cdr;
                RuleMethod1_seqres.setEnd(exp);
            }
            // exp is nil at this point, so this call returns the empty stream.
            return this.CastAsMatchSequence(exp, cframe, env, globals);
        }
        /// <summary>
        /// Label 9 attaches S2 to each frame that the element check produced.
        /// </summary>
        public Flowable CastAsMatchSequence(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            if ((exp != Compound.nil))
            {
                Flowable RuleMethod4_seqres_car_cons_stream_arg = null;
                RuleMethod4_seqres_car_cons_stream_arg = this.CastAsCheckExpression(exp.car, cframe, env, globals);

                Flowable RuleMethod4_seqres_car_cons_stream_arg_tmp = RuleMethod4_seqres_car_cons_stream_arg;
                GenericInternalFunction RuleMethod4_seqres_car_cons_stream_arg_IF = new Zenletia.Kablok.Runtime.utils.GenericInternalFunction( this, 9, new object[] { exp.cdr, env, globals });
                return RuleMethod4_seqres_car_cons_stream_arg_tmp.flatmap(RuleMethod4_seqres_car_cons_stream_arg_IF);
            }
            return KStream.theEmptyStream;
        }
        public Flowable CastAsBindS2(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
		return this.CastAsBindS2Segment(exp, exp, cframe, env, globals);
        }
        public Flowable CastAsBindS2Segment(Compound exp, Compound iseg, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S2, new SegmentAtom(exp, Compound.nil)));
        }
        /// <summary>
        /// An element for which wfeCheckExpression returns null cannot be the operator element.
        /// </summary>
        public Flowable CastAsCheckExpression(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            if (null != (exp = WfeHelper.wfeCheckExpression(exp)))
            {
                return this.CastAsMatchOperands((Compound)exp, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Label 8 attaches S3; the head is checked by CastAsMatchOperand first.
        /// </summary>
        public Flowable CastAsMatchOperands(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
        if ((exp != Compound.nil))
            {
                Flowable RuleMethod7_seqres_car_cons_stream_arg = null;
                RuleMethod7_seqres_car_cons_stream_arg = this.CastAsMatchOperand(exp.car, cframe, env, globals);

                Flowable RuleMethod7_seqres_car_cons_stream_arg_tmp = RuleMethod7_seqres_car_cons_stream_arg;
                GenericInternalFunction RuleMethod7_seqres_car_cons_stream_arg_IF = new Zenletia.Kablok.Runtime.utils.GenericInternalFunction( this, 8, new object[] { exp.cdr, env, globals });
                return RuleMethod7_seqres_car_cons_stream_arg_tmp.flatmap(RuleMethod7_seqres_car_cons_stream_arg_IF);
            }
            return KStream.theEmptyStream;
        }
        public Flowable CastAsBindS3(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
		return this.CastAsBindS3Segment(exp, exp, cframe, env, globals);
        }
        public Flowable CastAsBindS3Segment(Compound exp, Compound iseg, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S3, new SegmentAtom(exp, Compound.nil)));
        }
        /// <summary>
        /// Label 7 attaches Func2 to each frame returned by the Or/OrElse alternatives.
        /// </summary>
        public Flowable CastAsMatchOperand(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            Flowable RuleMethod8_seqres_car_cons_stream_arg = null;
            RuleMethod8_seqres_car_cons_stream_arg = this.CastAsMatchOrAlternatives(exp, cframe, env, globals);

            Flowable RuleMethod8_seqres_car_cons_stream_arg_tmp = RuleMethod8_seqres_car_cons_stream_arg;
            GenericInternalFunction RuleMethod8_seqres_car_cons_stream_arg_IF = new Zenletia.Kablok.Runtime.utils.GenericInternalFunction( this, 7, new object[] { exp, env, globals });
            return RuleMethod8_seqres_car_cons_stream_arg_tmp.flatmap(RuleMethod8_seqres_car_cons_stream_arg_IF);
        }
        public Flowable CastAsBindFunc2(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Func2, exp));
            return cframe;
        }
        /// <summary>
        /// Label 6 defers the OrElseOperator test with the frame as it was on entry.
        /// </summary>
        public Flowable CastAsMatchOrAlternatives(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
Frame RuleMethod10_cframe = cframe;
Flowable RuleMethod10_seqres_car_cons_stream_arg = null;

            RuleMethod10_seqres_car_cons_stream_arg = this.CastAsMatchOr(exp,cframe,env,globals);

            Flowable RuleMethod10_seqres_car_cons_stream_arg_tmp = RuleMethod10_seqres_car_cons_stream_arg;
            GenericPromise RuleMethod10_seqres_car_cons_stream_arg_DP = new Zenletia.Kablok.Runtime.utils.GenericPromise( this, 6, new object[] { exp, RuleMethod10_cframe, env, globals });
            return RuleMethod10_seqres_car_cons_stream_arg_tmp.interleave(RuleMethod10_seqres_car_cons_stream_arg_DP);
        }
        /// <summary>
        /// Succeeds with the unchanged frame for a bare or typed OrElseOperator.
        /// </summary>
        public Flowable CastAsMatchOrElse(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            if (!(exp.equalp(Symbols.OrElseOperator) ||
                        (exp.typedExpressionp() && exp.getExpression().equalp(Symbols.OrElseOperator))))
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }
        /// <summary>
        /// Succeeds with the unchanged frame for a bare or typed OrOperator.
        /// </summary>
        public Flowable CastAsMatchOr(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            if (!(exp.equalp(Symbols.OrOperator) ||
                        (exp.typedExpressionp() && exp.getExpression().equalp(Symbols.OrOperator))))
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }
        /// <summary>
        /// Builds CastAsOperator over S1, the parenthesised Func2 call over S3, and S2, all taken
        /// from the adjoined environment.
        /// </summary>
        public Flowable CastAsBuildResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            return env.lookupVariable(Symbols.CastAsOperator).apply(
                env.lookupVariable(Symbols.S1).crossAppend(
                    env.lookupVariable(Symbols.ParenOperator).apply(
                        env.lookupVariable(Symbols.Func2).apply(
                            env.lookupVariable(Symbols.S3).crossAppend(
                                (Flowable)Compound.nil), null, globals).crossCons(
                                    (Flowable)Compound.nil), null, globals).crossCons(
                                        env.lookupVariable(Symbols.S2).crossAppend((Flowable)Compound.nil))), null, globals);
        }
        /// <summary>
        /// Entry point of the Cast rule, using continuation labels 0 to 5.
        /// </summary>
        public Flowable CastMatch(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
		return this.CastMatchSegments(exp, exp, cframe, env, globals);
        }
        public Flowable CastMatchSegments(Compound exp, Compound iseg, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
Frame RuleMethod1_cframe = cframe;
Flowable RuleMethod1_seqres_cons_stream_arg = null;
SegmentAtom RuleMethod1_seqres = new SegmentAtom(iseg, exp);
cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S1, RuleMethod1_seqres));
            // Example: on (y), if y gives no frames, the loop runs once, setEnd makes S1 cover y,
            // and the final CastMatchSequence(nil) returns the empty stream.
            while (!(exp == Compound.nil))
            {
                if (((RuleMethod1_seqres_cons_stream_arg = this.CastMatchSequence(exp,cframe,env,globals)) != (Flowable)KStream.theEmptyStream))
                {
                    Flowable RuleMethod1_seqres_cons_stream_arg_tmp = RuleMethod1_seqres_cons_stream_arg;
                    // Label 4 resumes the scan at the next position of the same list.
                    GenericPromise RuleMethod1_seqres_cons_stream_arg_DP = new Zenletia.Kablok.Runtime.utils.GenericPromise( this, 4, new object[] { exp, iseg, RuleMethod1_cframe, env, globals });
                    return RuleMethod1_seqres_cons_stream_arg_tmp.interleave(RuleMethod1_seqres_cons_stream_arg_DP);
                }
                exp = (Compound)exp.cdr;
                RuleMethod1_seqres.setEnd(exp);
            }
            return this.CastMatchSequence(exp, cframe, env, globals);
        }
        /// <summary>
        /// Label 3 binds the suffix after the operator element as S2.
        /// </summary>
        public Flowable CastMatchSequence(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            if ((exp != Compound.nil))
            {
                Flowable RuleMethod4_seqres_car_cons_stream_arg = null;
                RuleMethod4_seqres_car_cons_stream_arg = this.CastCheckExpression(exp.car, cframe, env, globals);

                Flowable RuleMethod4_seqres_car_cons_stream_arg_tmp = RuleMethod4_seqres_car_cons_stream_arg;
                GenericInternalFunction RuleMethod4_seqres_car_cons_stream_arg_IF = new Zenletia.Kablok.Runtime.utils.GenericInternalFunction( this, 3, new object[] { exp.cdr, env, globals });
                return RuleMethod4_seqres_car_cons_stream_arg_tmp.flatmap(RuleMethod4_seqres_car_cons_stream_arg_IF);
            }
            return KStream.theEmptyStream;
        }
        public Flowable CastBindS2(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
		return this.CastBindS2Segment(exp, exp, cframe, env, globals);
        }
        public Flowable CastBindS2Segment(Compound exp, Compound iseg, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S2, new SegmentAtom(exp, Compound.nil)));
        }
        /// <summary>
        /// The operator element must pass wfeCheckExpression and be non-empty before its head is
        /// tested.
        /// </summary>
        public Flowable CastCheckExpression(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            if (null != (exp = WfeHelper.wfeCheckExpression(exp)))
            {
                return this.CastMatchOperands((Compound)exp, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Example: for a checked (OrElse c), this tests OrElse as the head and then binds S3 to
        /// (c) through label 2.
        /// </summary>
        public Flowable CastMatchOperands(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
        if ((exp != Compound.nil))
            {
                Flowable RuleMethod7_seqres_car_cons_stream_arg = null;
                RuleMethod7_seqres_car_cons_stream_arg = this.CastMatchOperand(exp.car, cframe, env, globals);

                Flowable RuleMethod7_seqres_car_cons_stream_arg_tmp = RuleMethod7_seqres_car_cons_stream_arg;
                GenericInternalFunction RuleMethod7_seqres_car_cons_stream_arg_IF = new Zenletia.Kablok.Runtime.utils.GenericInternalFunction( this, 2, new object[] { exp.cdr, env, globals });
                return RuleMethod7_seqres_car_cons_stream_arg_tmp.flatmap(RuleMethod7_seqres_car_cons_stream_arg_IF);
            }
            return KStream.theEmptyStream;
        }
        public Flowable CastBindS3(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
		return this.CastBindS3Segment(exp, exp, cframe, env, globals);
        }
        public Flowable CastBindS3Segment(Compound exp, Compound iseg, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S3, new SegmentAtom(exp, Compound.nil)));
        }
        /// <summary>
        /// Label 1 binds Func2 to the head once one of the alternatives has produced a frame.
        /// </summary>
        public Flowable CastMatchOperand(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            Flowable RuleMethod8_seqres_car_cons_stream_arg = null;
            RuleMethod8_seqres_car_cons_stream_arg = this.CastMatchOrAlternatives(exp, cframe, env, globals);

            Flowable RuleMethod8_seqres_car_cons_stream_arg_tmp = RuleMethod8_seqres_car_cons_stream_arg;
            GenericInternalFunction RuleMethod8_seqres_car_cons_stream_arg_IF = new Zenletia.Kablok.Runtime.utils.GenericInternalFunction( this, 1, new object[] { exp, env, globals });
            return RuleMethod8_seqres_car_cons_stream_arg_tmp.flatmap(RuleMethod8_seqres_car_cons_stream_arg_IF);
        }
        public Flowable CastBindFunc2(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Func2, exp));
            return cframe;
        }
        /// <summary>
        /// Label 0 is the deferred OrElseOperator alternative for the Cast rule.
        /// </summary>
        public Flowable CastMatchOrAlternatives(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
Frame RuleMethod10_cframe = cframe;
Flowable RuleMethod10_seqres_car_cons_stream_arg = null;

            RuleMethod10_seqres_car_cons_stream_arg = this.CastMatchOr(exp,cframe,env,globals);

            Flowable RuleMethod10_seqres_car_cons_stream_arg_tmp = RuleMethod10_seqres_car_cons_stream_arg;
            GenericPromise RuleMethod10_seqres_car_cons_stream_arg_DP = new Zenletia.Kablok.Runtime.utils.GenericPromise( this, 0, new object[] { exp, RuleMethod10_cframe, env, globals });
            return RuleMethod10_seqres_car_cons_stream_arg_tmp.interleave(RuleMethod10_seqres_car_cons_stream_arg_DP);
        }
        /// <summary>
        /// Called only through call(0), with the frame saved in CastMatchOrAlternatives.
        /// </summary>
        public Flowable CastMatchOrElse(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            if (!(exp.equalp(Symbols.OrElseOperator) ||
                        (exp.typedExpressionp() && exp.getExpression().equalp(Symbols.OrElseOperator))))
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }
        /// <summary>
        /// The first alternative of the Cast rule: matches OrOperator, bare or typed.
        /// </summary>
        public Flowable CastMatchOr(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            if (!(exp.equalp(Symbols.OrOperator) ||
                        (exp.typedExpressionp() && exp.getExpression().equalp(Symbols.OrOperator))))
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }
        /// <summary>
        /// Builds CastOperator over S1, then the parenthesised Func2 call over S3, then S2.
        /// </summary>
        public Flowable CastBuildResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            return env.lookupVariable(Symbols.CastOperator).apply(
                env.lookupVariable(Symbols.S1).crossAppend(
                    env.lookupVariable(Symbols.ParenOperator).apply(
                        env.lookupVariable(Symbols.Func2).apply(
                            env.lookupVariable(Symbols.S3).crossAppend(
                                (Flowable)Compound.nil), null, globals).crossCons(
                                    (Flowable)Compound.nil), null, globals).crossCons(
                                        env.lookupVariable(Symbols.S2).crossAppend((Flowable)Compound.nil))), null, globals);
        }
        /// <summary>
        /// Continuation dispatcher for every GenericPromise and GenericInternalFunction made above.
        /// label picks the step, state holds the values captured when the continuation was built,
        /// and arg is the value that flatmap feeds in. Labels come in blocks of six: Cast 0–5,
        /// CastAs 6–11, BitNot 12–17, Dot 18–23. Within a block, from low to high, they are the
        /// OrElse alternative, Func2, S3, S2, resume scan and build result.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg)
        {
    // Stays null for a label outside 0–23.
    Flowable _ = null;
    switch(label)
    {
    // Build step of the all-results path. arg is one item from the bindings stream; its head is
    // taken as the frame and adjoined to the closure's env.
    case 23:
    	// The static InternalFunction.addjoinresult is written here and read back on the next
    	// statement.
    	InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());

    	_ = DotBuildResult((Zenletia.Kablok.Runtime.evaluator.environments.Environment) InternalFunction.addjoinresult, (Globals) state[0]); 
    	break; 
    // Resume steps ignore arg. They take the saved position from state[0] and move to its cdr
    // before rescanning with the saved prefix start and frame.
    case 22:
    	_ = DotMatchSegments((Compound) ((Compound)state[0]).cdr, (Compound) state[1], (Frame) state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3], (Globals) state[4]); 
    	break; 
    case 21:
    	// flatmap steps take the incoming frame from arg, and the list or element captured in
    	// state[0].
    	_ = DotBindS2((Compound) state[0], (Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Globals) state[2]); 
    	break; 
    case 20:
    	_ = DotBindS3((Compound) state[0], (Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Globals) state[2]); 
    	break; 
    case 19:
    	_ = DotBindFunc2((Sexp) state[0], (Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Globals) state[2]); 
    	break; 
    // Promise steps ignore arg and use the frame captured in state[1].
    case 18:
    	_ = DotMatchOrElse((Sexp) state[0], (Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Globals) state[3]); 
    	break; 
    // BitNot block, with the same layout as the Dot block 18–23.
    case 17:
    	InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());

    	_ = BitNotBuildResult((Zenletia.Kablok.Runtime.evaluator.environments.Environment) InternalFunction.addjoinresult, (Globals) state[0]); 
    	break; 
    case 16:
    	_ = BitNotMatchSegments((Compound) ((Compound)state[0]).cdr, (Compound) state[1], (Frame) state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3], (Globals) state[4]); 
    	break; 
    case 15:
    	_ = BitNotBindS2((Compound) state[0], (Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Globals) state[2]); 
    	break; 
    case 14:
    	_ = BitNotBindS3((Compound) state[0], (Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Globals) state[2]); 
    	break; 
    case 13:
    	_ = BitNotBindFunc2((Sexp) state[0], (Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Globals) state[2]); 
    	break; 
    case 12:
    	_ = BitNotMatchOrElse((Sexp) state[0], (Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Globals) state[3]); 
    	break; 
    // CastAs block, with the same layout.
    case 11:
    	InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());

    	_ = CastAsBuildResult((Zenletia.Kablok.Runtime.evaluator.environments.Environment) InternalFunction.addjoinresult, (Globals) state[0]); 
    	break; 
    case 10:
    	_ = CastAsMatchSegments((Compound) ((Compound)state[0]).cdr, (Compound) state[1], (Frame) state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3], (Globals) state[4]); 
    	break; 
    case 9:
    	_ = CastAsBindS2((Compound) state[0], (Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Globals) state[2]); 
    	break; 
    case 8:
    	_ = CastAsBindS3((Compound) state[0], (Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Globals) state[2]); 
    	break; 
    case 7:
    	_ = CastAsBindFunc2((Sexp) state[0], (Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Globals) state[2]); 
    	break; 
    case 6:
    	_ = CastAsMatchOrElse((Sexp) state[0], (Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Globals) state[3]); 
    	break; 
    // Cast block, with the same layout.
    case 5:
    	InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());

    	_ = CastBuildResult((Zenletia.Kablok.Runtime.evaluator.environments.Environment) InternalFunction.addjoinresult, (Globals) state[0]); 
    	break; 
    case 4:
    	_ = CastMatchSegments((Compound) ((Compound)state[0]).cdr, (Compound) state[1], (Frame) state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3], (Globals) state[4]); 
    	break; 
    case 3:
    	_ = CastBindS2((Compound) state[0], (Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Globals) state[2]); 
    	break; 
    case 2:
    	_ = CastBindS3((Compound) state[0], (Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Globals) state[2]); 
    	break; 
    case 1:
    	_ = CastBindFunc2((Sexp) state[0], (Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Globals) state[2]); 
    	break; 
    case 0:
    	// OrElse alternative of the Cast rule; state[1] is the frame saved in
    	// CastMatchOrAlternatives.
    	_ = CastMatchOrElse((Sexp) state[0], (Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Globals) state[3]); 
    	break; 
    }
    return _;
        }
        /// <summary>
        /// Selects the rule family in apply (3 Dot, 2 BitNot, 1 CastAs, 0 Cast). It is set once by
        /// the constructor and carried over by getcopy.
        /// </summary>
        public Int32 closureid = 0;
        /// <summary>
        /// globals is accepted but not stored; env goes to ClosureAtom and becomes the environment
        /// that BuildResult extends.
        /// </summary>
        public OperatorPrecedenceRules(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Globals globals) :
            base(env)
        {
            closureid = cid;
        }

        /// <summary>
        /// Matches args against the selected rule and returns the rewritten expression. exp is
        /// compared by reference as a mode flag: CallXOperator asks for a stream of results over
        /// every match, and anything else asks for one result from the first match. When nothing
        /// matches, CallXOperator gets the empty stream, a SymbolAtom is returned unchanged, and
        /// any other value raises OutOfTheLanguageException.
        /// </summary>
        public override
        Flowable
        apply(Compound args,
              Flowable exp,
              Globals globals)
        {
            Flowable res = null;
            Flowable bindings = null;
            switch (this.closureid)
            {
            case 3:
                bindings = DotMatch(args, this.env, globals);
                if (bindings != KStream.theEmptyStream)
                {
                    // Single-result path: only the head of the bindings stream is adjoined and
                    // built, so other splits and alternatives are not used.
                    if (exp != Symbols.CallXOperator)
                    {
                        res = DotBuildResult(this.env.adjoin((Frame) bindings.getHead()), globals);
                    }
                    else
                    {
                        // All-results path: each item in bindings is turned into a result by
                        // call(23), with globals captured as state[0].
                        Flowable RuleMethod1_seqres_flatmap = bindings.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction( this, 23, new object[] { globals }));
                    res = RuleMethod1_seqres_flatmap;
                    }
                }break;
            // BitNot rule; its all-results build step is label 17.
            case 2:
                bindings = BitNotMatch(args, this.env, globals);
                if (bindings != KStream.theEmptyStream)
                {
                    if (exp != Symbols.CallXOperator)
                    {
                        res = BitNotBuildResult(this.env.adjoin((Frame) bindings.getHead()), globals);
                    }
                    else
                    {
                        Flowable RuleMethod1_seqres_flatmap = bindings.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction( this, 17, new object[] { globals }));
                    res = RuleMethod1_seqres_flatmap;
                    }
                }break;
            // CastAs rule; its all-results build step is label 11.
            case 1:
                bindings = CastAsMatch(args, this.env, globals);
                if (bindings != KStream.theEmptyStream)
                {
                    if (exp != Symbols.CallXOperator)
                    {
                        res = CastAsBuildResult(this.env.adjoin((Frame) bindings.getHead()), globals);
                    }
                    else
                    {
                        Flowable RuleMethod1_seqres_flatmap = bindings.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction( this, 11, new object[] { globals }));
                    res = RuleMethod1_seqres_flatmap;
                    }
                }break;
            // Cast rule; its all-results build step is label 5.
            case 0:
                bindings = CastMatch(args, this.env, globals);
                if (bindings != KStream.theEmptyStream)
                {
                    if (exp != Symbols.CallXOperator)
                    {
                        res = CastBuildResult(this.env.adjoin((Frame) bindings.getHead()), globals);
                    }
                    else
                    {
                        Flowable RuleMethod1_seqres_flatmap = bindings.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction( this, 5, new object[] { globals }));
                    res = RuleMethod1_seqres_flatmap;
                    }
                }break;
            }

            // A failed match is known only by reference equality with the empty-stream singleton.
            if (bindings == KStream.theEmptyStream)
            {
                // In CallXOperator mode, no match means an empty result stream rather than an
                // error.
                if (exp == Symbols.CallXOperator)
                {
                    res = KStream.theEmptyStream;
                }
                else
                    if (exp is SymbolAtom)
                   {
                       // A symbol given as exp is returned unchanged when nothing matches.
                       res = exp;
                   }
                   else
                   {
                       // Any other value of exp, including null, is reported through
                       // OutOfTheLanguageException.
                       throw new OutOfTheLanguageException(exp);
                   }
            }
            return res;
        }

        /// <summary>
        /// Makes a copy bound to another environment with the same rule family. globals is passed
        /// as null because the constructor never reads it.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
        {
            return new OperatorPrecedenceRules(this.closureid, env, null);
        }
        
    }   
}
