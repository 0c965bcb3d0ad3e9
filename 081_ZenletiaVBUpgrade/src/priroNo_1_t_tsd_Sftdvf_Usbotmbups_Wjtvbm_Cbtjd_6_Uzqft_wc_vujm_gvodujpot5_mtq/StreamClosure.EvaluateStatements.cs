/*
 * Matches s-expressions against a frame of bindings and returns a stream of frames. A Frame stands
 * in for a one-frame result, and KStream.theEmptyStream means no match. Each method checks one
 * shape (a functor symbol through WfeHelper.wfeFunctorCheckExpression, a list of exactly one
 * element, or a keyword) and hands the inner part to the next method, adding bindings for m49676,
 * m50510 or z150605 along the way. A list with several elements is matched head-first: the head is
 * matched here, and each resulting frame goes with the tail to a numbered GenericInternalFunction
 * through flatmap. Keyword alternatives are merged with interleave and a numbered GenericPromise.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq
{
    public partial class StreamClosure : ClosureAtom
    {
        /// <summary>
        /// Accepts only a compound whose functor is m49768 and matches its argument list as a
        /// sequence; any other expression yields the empty stream.
        /// </summary>
        public Flowable EvaluateStatements(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // The check returns the expression when its functor matches and null otherwise;
            // assigning it back to exp lets the cast below use the checked value.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.m49768)) != null)
            {
                return EvaluateStatementList(((Compound)exp).cdr, cframe, env, globals);
            }

            return KStream.theEmptyStream;
        }

        /// <summary>
        /// An empty list fails rather than succeeding with no frames matched, so at least one
        /// element is required.
        /// </summary>
        public Flowable EvaluateStatementList(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!Object.ReferenceEquals(exp, Compound.nil))
            {
                Flowable a = null;
                a = EvaluateHeadForm(exp.car, cframe, env, globals);
                Flowable b = a;
                // flatmap runs internal function 45 once per frame from the head, passing the
                // remaining list, env and globals, so two head matches give two separate
                // continuations over the same tail.
                return b.flatmap(new GenericInternalFunction(this, 45, new object[] { exp.cdr, env, globals }));
            }

            return KStream.theEmptyStream;
        }

        /// <summary>
        /// The test holds only when exp is not nil and its cdr is nil, so exactly one element is
        /// allowed. Example: (a) goes on with a; () and (a b) give the empty stream.
        /// </summary>
        public Flowable EvaluateOptionalTail(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!(Object.ReferenceEquals(exp, Compound.nil) || !(exp.cdr == Compound.nil)))
            {
                return EvaluateTailForm(exp.car, cframe, env, globals);
            }

            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Accepts a z149749 compound and passes its argument list to BindEmptyFrame.
        /// </summary>
        public Flowable EvaluateTailForm(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.z149749)) != null)
            {
                return BindEmptyFrame(((Compound)exp).cdr, cframe, env, globals);
            }

            return KStream.theEmptyStream;
        }

        /// <summary>
        /// The one-element test and an equalp check against keyword z150599 must all pass; the
        /// incoming frame is then returned unchanged, with no binding added.
        /// </summary>
        public Flowable BindEmptyFrame(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!(Object.ReferenceEquals(exp, Compound.nil) || !(exp.cdr == Compound.nil) || !exp.car.equalp(Keywords.z150599)))
            {
                return cframe;
            }

            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Accepts an m49768 compound and passes its argument list to AddFirstBinding.
        /// </summary>
        public Flowable EvaluateHeadForm(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.m49768)) != null)
            {
                return AddFirstBinding(((Compound)exp).cdr, cframe, env, globals);
            }

            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Needs exactly two arguments: the first is bound to m49676 without any check, and the
        /// second must pass EvaluateSecondForm. Example: (x y) binds m49676 to x and goes on with
        /// y; (x) and (x y z) bind and then fail.
        /// </summary>
        public Flowable AddFirstBinding(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            bool a = Object.ReferenceEquals(exp, Compound.nil);
            if (!a)
            {
                // The binding is made before the length check, but on failure the empty stream is
                // returned, so the extended frame is dropped.
                cframe = cframe.addBinding(new Binding(SymbolCatalog.m49676, exp.car));
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }

            // After one element has been consumed, the rest must hold exactly one more.
            a = Object.ReferenceEquals(exp, Compound.nil) || !(exp.cdr == Compound.nil);
            if (!a)
            {
                return EvaluateSecondForm(exp.car, cframe, env, globals);
            }

            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Requires functor z149749 with exactly one argument, which then goes to
        /// ApplyDeferredHead.
        /// </summary>
        public Flowable EvaluateSecondForm(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.z149749)) != null)
            {
                return EvaluateSingleArgument(((Compound)exp).cdr, cframe, env, globals);
            }

            return KStream.theEmptyStream;
        }

        public Flowable EvaluateSingleArgument(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!(Object.ReferenceEquals(exp, Compound.nil) || !(exp.cdr == Compound.nil)))
            {
                return ApplyDeferredHead(exp.car, cframe, env, globals);
            }

            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Builds the alternatives from InterleaveFrameResult, then runs internal function 44 on
        /// each resulting frame with the same exp, env and globals.
        /// </summary>
        public Flowable ApplyDeferredHead(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Flowable a = null;
            a = InterleaveFrameResult(exp, cframe, env, globals);
            Flowable b = a;
            return b.flatmap(new GenericInternalFunction(this, 44, new object[] { exp, env, globals }));
        }

        /// <summary>
        /// Binds m50510 to the whole expression and returns the extended frame as the single
        /// result; there is no failure case.
        /// </summary>
        public Flowable AddPlainBinding(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(SymbolCatalog.m50510, exp));
            return cframe;
        }

        /// <summary>
        /// The immediate z150589 keyword test is interleaved with the frames that promise 43
        /// supplies on demand. a holds the incoming frame for that promise.
        /// </summary>
        public Flowable InterleaveFrameResult(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Frame a = cframe;

            Flowable b = null;
            b = MatchSecondKeyword2(exp, cframe, env, globals);
            Flowable c = b;
            return c.interleave(new GenericPromise(this, 43, new object[] { exp, a, env, globals }));
        }

        /// <summary>
        /// The frame is returned unchanged when exp equalp m50590; otherwise the result is the
        /// empty stream.
        /// </summary>
        public Flowable MatchFirstKeyword2(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!exp.equalp(Keywords.m50590))
            {
                return KStream.theEmptyStream;
            }

            return cframe;
        }

        /// <summary>
        /// Same test against z150589; it is the immediate branch of InterleaveFrameResult.
        /// </summary>
        public Flowable MatchSecondKeyword2(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!exp.equalp(Keywords.z150589))
            {
                return KStream.theEmptyStream;
            }

            return cframe;
        }

        /// <summary>
        /// Accepts an m49768 compound and matches its arguments through EvaluateRestChain.
        /// </summary>
        public Flowable EvaluateAfterSecondFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.m49768)) != null)
            {
                return EvaluateRestChain(((Compound)exp).cdr, cframe, env, globals);
            }

            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Same head-first scheme as EvaluateStatementList: the first element goes through
        /// EvaluateFunctorThird, and internal function 42 handles the rest per frame. An empty list
        /// fails.
        /// </summary>
        public Flowable EvaluateRestChain(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!(Object.ReferenceEquals(exp, Compound.nil)))
            {
                Flowable a = null;
                a = EvaluateFunctorThird(exp.car, cframe, env, globals);
                Flowable b = a;
                return b.flatmap(new GenericInternalFunction(this, 42, new object[] { exp.cdr, env, globals }));
            }

            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Only a one-element list passes, and its element goes to EvaluateFunctorFourth.
        /// </summary>
        public Flowable EvaluateSingleSecond(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!(Object.ReferenceEquals(exp, Compound.nil) || !(exp.cdr == Compound.nil)))
            {
                return EvaluateFunctorFourth(exp.car, cframe, env, globals);
            }

            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Requires functor z149749 and passes the argument list to MatchThirdKeyword.
        /// </summary>
        public Flowable EvaluateFunctorFourth(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.z149749)) != null)
            {
                return MatchThirdKeyword(((Compound)exp).cdr, cframe, env, globals);
            }

            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Succeeds only when the sole argument equalp keyword m50778, returning the frame
        /// unchanged.
        /// </summary>
        public Flowable MatchThirdKeyword(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!(Object.ReferenceEquals(exp, Compound.nil) || !(exp.cdr == Compound.nil) || !exp.car.equalp(Keywords.m50778)))
            {
                return cframe;
            }

            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Requires functor z149757; its arguments are matched head-first by EvaluateRestThird.
        /// </summary>
        public Flowable EvaluateFunctorThird(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.z149757)) != null)
            {
                return EvaluateRestThird(((Compound)exp).cdr, cframe, env, globals);
            }

            return KStream.theEmptyStream;
        }

        /// <summary>
        /// The first element goes through EvaluateSixthForm, and each resulting frame continues
        /// through internal function 41 with the rest. An empty list fails.
        /// </summary>
        public Flowable EvaluateRestThird(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!(Object.ReferenceEquals(exp, Compound.nil)))
            {
                Flowable a = null;
                a = EvaluateSixthForm(exp.car, cframe, env, globals);
                Flowable b = a;
                return b.flatmap(new GenericInternalFunction(this, 41, new object[] { exp.cdr, env, globals }));
            }

            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Only a one-element list passes, and its element goes to EvaluateFunctorFifth.
        /// </summary>
        public Flowable EvaluateSingleThird(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!(Object.ReferenceEquals(exp, Compound.nil) || !(exp.cdr == Compound.nil)))
            {
                return EvaluateFunctorFifth(exp.car, cframe, env, globals);
            }

            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Accepts an m50608 compound; its whole argument list, of any length, is then bound as one
        /// segment.
        /// </summary>
        public Flowable EvaluateFunctorFifth(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.m50608)) != null)
            {
                return EvaluateSegmentTail(((Compound)exp).cdr, cframe, env, globals);
            }

            return KStream.theEmptyStream;
        }

        public Flowable EvaluateSegmentTail(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // The same list is passed as both exp and iseg; the segment is built from exp.
            return BindSegmentAtom(exp, exp, cframe, env, globals);
        }

        public Flowable BindSegmentAtom(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            // Binds z150605 to a SegmentAtom built from the argument list and Compound.nil, and
            // returns the extended frame. No shape is checked, so an empty argument list also
            // matches.
            return cframe = cframe.addBinding(new Binding(SymbolCatalog.z150605, new SegmentAtom(exp, Compound.nil)));
        }

        /// <summary>
        /// Accepts an m49768 compound and passes its argument list to BindHeadAndContinue.
        /// </summary>
        public Flowable EvaluateSixthForm(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.m49768)) != null)
            {
                return BindHeadAndContinue(((Compound)exp).cdr, cframe, env, globals);
            }

            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Same two-argument rule as AddFirstBinding: the first argument is bound to m49676, and
        /// the second must pass EvaluateSeventhForm. Any other count fails after the binding.
        /// </summary>
        public Flowable BindHeadAndContinue(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            bool a = Object.ReferenceEquals(exp, Compound.nil);
            if (!a)
            {
                cframe = cframe.addBinding(new Binding(SymbolCatalog.m49676, exp.car));
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }

            a = Object.ReferenceEquals(exp, Compound.nil) || !(exp.cdr == Compound.nil);
            if (!a)
            {
                return EvaluateSeventhForm(exp.car, cframe, env, globals);
            }

            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Requires functor z149749 and passes the argument list to EvaluateSingleSeventh.
        /// </summary>
        public Flowable EvaluateSeventhForm(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.z149749)) != null)
            {
                return EvaluateSingleSeventh(((Compound)exp).cdr, cframe, env, globals);
            }

            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Only a single argument passes, and it goes to ApplyDeferredSeventh.
        /// </summary>
        public Flowable EvaluateSingleSeventh(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!(Object.ReferenceEquals(exp, Compound.nil) || !(exp.cdr == Compound.nil)))
            {
                return ApplyDeferredSeventh(exp.car, cframe, env, globals);
            }

            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Builds alternatives from InterleaveSeventhFrame, then runs internal function 40 on each
        /// frame with the same exp, env and globals.
        /// </summary>
        public Flowable ApplyDeferredSeventh(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Flowable a = null;
            a = InterleaveSeventhFrame(exp, cframe, env, globals);
            Flowable b = a;
            return b.flatmap(new GenericInternalFunction(this, 40, new object[] { exp, env, globals }));
        }

        /// <summary>
        /// Binds m50510 to the whole expression and returns the extended frame; there is no failure
        /// case.
        /// </summary>
        public Flowable AddSecondBinding(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(SymbolCatalog.m50510, exp));
            return cframe;
        }

        /// <summary>
        /// The immediate z150589 keyword test is interleaved with promise 39, which receives the
        /// incoming frame held in a.
        /// </summary>
        public Flowable InterleaveSeventhFrame(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Frame a = cframe;

            Flowable b = null;
            b = MatchFifthKeyword(exp, cframe, env, globals);
            Flowable c = b;
            return c.interleave(new GenericPromise(this, 39, new object[] { exp, a, env, globals }));
        }

        /// <summary>
        /// Returns the frame unchanged when exp equalp m50590, and the empty stream otherwise.
        /// </summary>
        public Flowable MatchFourthKeyword(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!exp.equalp(Keywords.m50590))
            {
                return KStream.theEmptyStream;
            }

            return cframe;
        }

        /// <summary>
        /// Same test against z150589; it is the immediate branch of InterleaveSeventhFrame.
        /// </summary>
        public Flowable MatchFifthKeyword(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!exp.equalp(Keywords.z150589))
            {
                return KStream.theEmptyStream;
            }

            return cframe;
        }
    }
}
