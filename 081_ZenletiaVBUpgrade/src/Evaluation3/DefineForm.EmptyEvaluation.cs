/*
 * Matches s-expression patterns against a frame of bindings and turns the outcome into a stream
 * result or a boolean. Each matcher takes an expression and a frame and returns either that frame,
 * possibly with new bindings, or KStream.theEmptyStream. A failure anywhere in a chain ends with
 * the empty stream, so one pattern is split across several small methods that each check one
 * layer. EvaluateIsTruthy and EvaluatePredicateTrue run such a chain from an empty PairFrame and
 * reduce it to Globals.TRUE or Globals.FALSE. The Interleave* and ExpandAndFlatten methods join
 * alternative match streams through GenericPromise and GenericInternalFunction continuations that
 * capture the expression, environment and globals.
 */
using System;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser;

namespace Zenletia.VBUpgrade.Evaluation3
{
    public partial class DefineForm : ClosureAtom
    {
        /// <summary>
        /// Entry of the chain that accepts an AmpDotWith form whose single argument is an AmpId
        /// form holding only VbNameTable.TooltipTextKey; on success the frame comes back unchanged.
        /// </summary>
        public Flowable EvaluateFirstBranch(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // The assignment reuses exp, so after a successful check exp is the value returned by
            // the functor check, not the caller's original expression.
            if ((exp = (WfeHelper.wfeFunctorCheckExpression(exp, WellKnownSymbols.AmpDotWith))) != null)
            {
                // The cast assumes a non-null check result is a Compound; its cdr is the list
                // after the head.
                return EvaluateSingleBranch((((Compound)exp).cdr), cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Succeeds only for a one-element list: nil fails, and so does any list whose cdr is not
        /// nil.
        /// </summary>
        public Flowable EvaluateSingleBranch(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Worked case: (x) gives exp non-nil and cdr nil, so the negated condition is true and
            // x is passed on; () or (x y) both go to the empty stream.
            if (!(exp == Compound.nil ? true : !(exp.cdr == Compound.nil)))
            {
                return EvaluateSecondBranch((exp.car), cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Second layer of the AmpDotWith chain: the single argument must itself be an AmpId form.
        /// </summary>
        public Flowable EvaluateSecondBranch(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = (WfeHelper.wfeFunctorCheckExpression(exp, WellKnownSymbols.AmpId))) != null)
            {
                return ResolveEmptyFrame((((Compound)exp).cdr), cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Accepts exactly one element that is equalp to VbNameTable.TooltipTextKey. For
        /// (TooltipTextKey) the frame is returned; for (TooltipTextKey y) the non-nil cdr fails the
        /// match, as does any other single value.
        /// </summary>
        public Flowable ResolveEmptyFrame(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!(exp == Compound.nil ? true : (exp.cdr != Compound.nil || !exp.car.equalp(VbNameTable.TooltipTextKey))))
            {
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Entry of the chain for an AmpDot form with two arguments: any first value, then an AmpId
        /// form holding only VbNameTable.TooltipTextKey.
        /// </summary>
        public Flowable EvaluateThirdBranch(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = (WfeHelper.wfeFunctorCheckExpression(exp, WellKnownSymbols.AmpDot))) != null)
            {
                return BindArgumentAndContinue((((Compound)exp).cdr), cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Binds the first argument before the rest is checked, so the extended frame reaches
        /// ResolveTailFrame only when the whole pattern fits.
        /// </summary>
        public Flowable BindArgumentAndContinue(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            bool a;
            a = (exp == Compound.nil);
            if (!a)
            {
                // Whatever the first element is gets bound to WellKnownSymbols.Left; it is cast to
                // Flowable with no check on its type.
                cframe = (cframe.addBinding(new Binding(WellKnownSymbols.Left, (Flowable)exp.car)));
                exp = (exp.cdr);
            }
            else
            {
                return KStream.theEmptyStream;
            }

            // After the first element is consumed exactly one element must remain: for (a b) the
            // remainder (b) passes; for (a) or (a b c) the match fails.
            a = (exp == Compound.nil || !(exp.cdr == Compound.nil));
            if (!a)
            {
                return EvaluateTailExpression((exp.car), cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Same AmpId check as EvaluateSecondBranch, but it continues with the frame that already
        /// carries the Left binding.
        /// </summary>
        public Flowable EvaluateTailExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = (WfeHelper.wfeFunctorCheckExpression(exp, WellKnownSymbols.AmpId))) != null)
            {
                return ResolveTailFrame((((Compound)exp).cdr), cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Same rule as ResolveEmptyFrame, so a success returns the frame with Left bound.
        /// </summary>
        public Flowable ResolveTailFrame(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!(exp == Compound.nil ? true : (exp.cdr != Compound.nil || !exp.car.equalp(VbNameTable.TooltipTextKey))))
            {
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// A frame-level check that passes only when the expression is nil.
        /// </summary>
        public Flowable ValidateEmptyArguments(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            if (!(expr == Compound.nil))
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }

        /// <summary>
        /// Tests whether the head of the FunctorType variable is an AmpFunType form with exactly
        /// two arguments, returning Globals.TRUE when the match stream is not empty.
        /// </summary>
        public Flowable EvaluateIsTruthy(Environment env, Globals globals)
        {
            Sexp lexp;
            Flowable otmp;
            Frame cframe;
            // Only the head of the looked-up value is matched; getHead is applied to the
            // variable's stored value.
            lexp = (env.lookupVariable(WellKnownSymbols.FunctorType).getHead());
            otmp = null;
            // Matching starts from an empty frame, so the result depends only on the shape of the
            // looked-up expression.
            cframe = PairFrame.nil;
            // Any non-empty result counts as a match; the frame's bindings are not used.
            if (!(((otmp = EvaluateMatchedForm(lexp, cframe, env, globals)) == KStream.theEmptyStream)))
            {
                return Globals.TRUE;
            }
            otmp = PairFrame.nil;
            return Globals.FALSE;
        }

        /// <summary>
        /// Accepts an AmpFunType form and checks its argument count.
        /// </summary>
        public Flowable EvaluateMatchedForm(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = (WfeHelper.wfeFunctorCheckExpression(exp, WellKnownSymbols.AmpFunType))) != null)
            {
                return CheckTwoArguments((((Compound)exp).cdr), cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Success depends only on the argument count: (a b) has length 2 and returns the frame,
        /// while (a) or (a b c) fail. Nothing is bound.
        /// </summary>
        public Flowable CheckTwoArguments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp.Length() == 2))
            {
                exp = (exp.cdr);
                exp = (exp.cdr);
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Tests whether the head of the FunctionRef variable is an AmpId form with exactly one
        /// argument, returning Globals.TRUE or Globals.FALSE.
        /// </summary>
        public Flowable EvaluatePredicateTrue(Environment env, Globals globals)
        {
            Sexp lexp;
            Flowable otmp;
            Frame cframe;
            lexp = (env.lookupVariable(WellKnownSymbols.FunctionRef).getHead());
            otmp = null;
            cframe = PairFrame.nil;
            if (!(((otmp = EvaluatePredicateForm(lexp, cframe, env, globals)) == KStream.theEmptyStream)))
            {
                return Globals.TRUE;
            }
            otmp = PairFrame.nil;
            return Globals.FALSE;
        }

        /// <summary>
        /// Accepts an AmpId form of any content; the argument count is checked next.
        /// </summary>
        public Flowable EvaluatePredicateForm(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = (WfeHelper.wfeFunctorCheckExpression(exp, WellKnownSymbols.AmpId))) != null)
            {
                return ResolveSingleArgumentFrame((((Compound)exp).cdr), cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// A one-element list of any value passes, with no value comparison, unlike
        /// ResolveEmptyFrame.
        /// </summary>
        public Flowable ResolveSingleArgumentFrame(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!(exp == Compound.nil ? true : !(exp.cdr == Compound.nil)))
            {
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Produces the interleaved match stream for exp and runs every frame in it through a
        /// continuation that captures exp, env and globals.
        /// </summary>
        public Flowable ExpandAndFlatten(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Flowable flowable;
            flowable = InterleaveWithPromise2(exp, cframe, env, globals);
            // flatmap applies the continuation to each frame and joins the streams it returns into
            // one stream.
            return flowable.flatmap((InternalFunction)new GenericInternalFunction(this, 24, new object[] { exp, env, globals }));
        }

        /// <summary>
        /// Returns the frame extended with WellKnownSymbols.FunctorType bound to the whole
        /// expression.
        /// </summary>
        public Flowable BindVariableFrame(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = (cframe.addBinding(new Binding(WellKnownSymbols.FunctorType, (Flowable)exp)));
            return cframe;
        }

        /// <summary>
        /// Merges the stream from EvaluateFirstOperand with a second alternative that is handed
        /// over as a promise instead of being computed here.
        /// </summary>
        public Flowable InterleaveWithPromise2(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Frame env2;
            Flowable flowable;
            // The promise captures the incoming frame, so the alternative starts from the same
            // bindings as the first branch and not from any frame that branch produced.
            env2 = (cframe);
            flowable = EvaluateFirstOperand(exp, cframe, env, globals);
            return flowable.interleave((Forzable)new GenericPromise(this, 23, new object[] { exp, env2, env, globals }));
        }

        /// <summary>
        /// Returns the frame extended with WellKnownSymbols.TypeSymbol bound to the whole
        /// expression.
        /// </summary>
        public Flowable BindSecondVariable(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = (cframe.addBinding(new Binding(WellKnownSymbols.TypeSymbol, (Flowable)exp)));
            return cframe;
        }

        /// <summary>
        /// Accepts an AmpFunType form whose two arguments are a type value and an empty segment.
        /// </summary>
        public Flowable EvaluateFirstOperand(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = (WfeHelper.wfeFunctorCheckExpression(exp, WellKnownSymbols.AmpFunType))) != null)
            {
                return BindOperandFrame((((Compound)exp).cdr), cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Checks the length before reading any element, so the car and cdr accesses below are only
        /// made on a two-element list.
        /// </summary>
        public Flowable BindOperandFrame(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            bool a;
            a = (!(exp.Length() == 2));
            if (!a)
            {
                // The first argument is bound to WellKnownSymbols.TypeSymbol before the second is
                // checked; if that check fails, the extended frame is dropped together with the
                // empty-stream result.
                cframe = (cframe.addBinding(new Binding(WellKnownSymbols.TypeSymbol, (Flowable)exp.car)));
                exp = exp.cdr;
                // The second argument must be a SegmentAtom and also empty; a non-segment value or
                // a non-empty segment fails the match.
                a = ((exp.car is SegmentAtom) && ((SegmentAtom)exp.car).isEmpty());
                if (!a)
                {
                    return KStream.theEmptyStream;
                }
                else
                {
                    exp = (exp.cdr);
                    return cframe;
                }
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Returns Globals.FALSE when IsEqual reports a match and Globals.TRUE otherwise, so it is
        /// the negation of an equality test.
        /// </summary>
        public Flowable EvaluateNegatedCheck(Environment env, Globals globals)
        {
            Flowable c;
            // Builds the list (n, CurrentSubName value). Here n comes from applying the
            // MUtils.the_sexecuting result for GetCompleteNameSub and the SymbolTableName value to
            // a one-element list holding the FunctionRef value. IsEqual is applied to that list,
            // and the head of its result is compared against Globals.FALSE.
            if (((env.lookupVariable(WellKnownSymbols.IsEqual).apply(MUtils.the_sexecuting(WellKnownSymbols.GetCompleteNameSub, env.lookupVariable(WellKnownSymbols.SymbolTableName)).apply(env.lookupVariable(WellKnownSymbols.FunctionRef).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(WellKnownSymbols.CurrentSubName).crossCons(Compound.nil)), null, globals).getHead()) != Globals.FALSE))
            {
                Flowable a;
                a = Globals.FALSE;
                c = a;
            }
            else
            c = Globals.TRUE;
            return c;
        }

        /// <summary>
        /// Delegates directly to InterleaveFormResult.
        /// </summary>
        public Flowable EvaluateFormDelegate(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return InterleaveFormResult(exp, cframe, env, globals);
        }

        /// <summary>
        /// Interleaves the matches of MatchSplicePattern with a promised alternative that starts
        /// again from the same frame.
        /// </summary>
        public Flowable InterleaveFormResult(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Frame env2;
            Flowable flowable;
            env2 = (cframe);
            flowable = MatchSplicePattern(exp, cframe, env, globals);
            return flowable.interleave((Forzable)new GenericPromise(this, 20, new object[] { exp, env2, env, globals }));
        }

        /// <summary>
        /// Delegates directly to EvaluateBodyForm.
        /// </summary>
        public Flowable EvaluateFormDispatch(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return EvaluateBodyForm(exp, cframe, env, globals);
        }

        /// <summary>
        /// Delegates directly to MatchQuotedPattern.
        /// </summary>
        public Flowable EvaluateNestedForm(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return MatchQuotedPattern(exp, cframe, env, globals);
        }

        /// <summary>
        /// Accepts an AmpFunType form and passes its argument list on as a sequence.
        /// </summary>
        public Flowable EvaluateBodyForm(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = (WfeHelper.wfeFunctorCheckExpression(exp, WellKnownSymbols.AmpFunType))) != null)
            {
                return EvaluateBodySequence((((Compound)exp).cdr), cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Matches the first element with InterleaveBodyResult, then hands each resulting frame to
        /// a continuation that captures the remaining elements.
        /// </summary>
        public Flowable EvaluateBodySequence(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!(exp == Compound.nil))
            {
                Flowable flowable;
                flowable = InterleaveBodyResult((exp.car), cframe, env, globals);
                // exp.cdr is captured here so the rest of the list is handled frame by frame after
                // the first element has matched.
                return flowable.flatmap((InternalFunction)new GenericInternalFunction(this, 18, new object[] { exp.cdr, env, globals }));
            }
            else
            {
                // An empty sequence yields no frames, so an AmpFunType form with no arguments
                // never matches.
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Passes only for a one-element list whose element is an empty SegmentAtom, for example a
        /// list holding one empty segment. Any other single value, or a list of another length,
        /// fails.
        /// </summary>
        public Flowable CheckEmptySegment(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            bool a;
            // The length check runs first, so exp.car is only read on a one-element list.
            a = (exp == Compound.nil || !(exp.cdr == Compound.nil));
            if (!a)
            {
                a = ((exp.car is SegmentAtom) && ((SegmentAtom)exp.car).isEmpty());
                if (!a)
                {
                    return KStream.theEmptyStream;
                }
                else
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Interleaves the AmpObject match of exp with a promised alternative that captures exp and
        /// the incoming frame.
        /// </summary>
        public Flowable InterleaveBodyResult(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Frame env2;
            Flowable flowable;
            env2 = (cframe);
            flowable = EvaluateLeadingForm(exp, cframe, env, globals);
            return flowable.interleave((Forzable)new GenericPromise(this, 17, new object[] { exp, env2, env, globals }));
        }

        /// <summary>
        /// Delegates directly to EvaluateArgumentForm.
        /// </summary>
        public Flowable EvaluateSequenceForm(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return EvaluateArgumentForm(exp, cframe, env, globals);
        }

        /// <summary>
        /// Accepts an AmpVariant form only when it has no arguments.
        /// </summary>
        public Flowable EvaluateArgumentForm(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = (WfeHelper.wfeFunctorCheckExpression(exp, WellKnownSymbols.AmpVariant))) != null)
            {
                return ResolveEmptyArgumentList((((Compound)exp).cdr), cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Passes only on an empty argument list; the frame is returned without new bindings.
        /// </summary>
        public Flowable ResolveEmptyArgumentList(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp == Compound.nil))
            {
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Accepts an AmpObject form only when it has no arguments; it is the first alternative
        /// tried by InterleaveBodyResult.
        /// </summary>
        public Flowable EvaluateLeadingForm(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = (WfeHelper.wfeFunctorCheckExpression(exp, WellKnownSymbols.AmpObject))) != null)
            {
                return ResolveEmptyTail((((Compound)exp).cdr), cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Same rule as ResolveEmptyArgumentList: only nil passes, and the frame comes back
        /// unchanged.
        /// </summary>
        public Flowable ResolveEmptyTail(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp == Compound.nil))
            {
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
    }
}
