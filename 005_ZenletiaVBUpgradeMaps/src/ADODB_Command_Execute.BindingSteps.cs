/*
 * Matches a pair built from the bound expression and the current statement against s-expression
 * patterns, then produces either a replacement form or a not-upgraded log call. Each matcher takes
 * a piece of the pattern and a frame. It returns either the frame extended with new bindings, as
 * the single match, or the empty stream when nothing matches, so a failure propagates simply by
 * returning empty. List matchers check the first element, then pass each resulting frame and the
 * tail of the list through a numbered delayed call on this instance. ExecuteMainRule tries its
 * rules in order, adjoins the first match's frame to the environment, and builds its result from
 * the variables that frame bound.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
namespace Zenletia.VBUpgrade.Maps
{
    public partial class ADODB_Command_Execute : ClosureAtom
    {

        /// <summary>
        /// Walks a non-empty list. It matches the first element with MatchFunctorArgs and, for each
        /// frame that yields, hands the tail, env and globals to delayed call 14 on this instance.
        /// An empty list yields no frames, so the list needs at least one element.
        /// </summary>
        public Flowable EvaluateThenRest(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!((Object) exp == (Object) Compound.nil))
            {
                Flowable matches = this.MatchFunctorArgs(exp.car, cframe, env, globals);
                return matches.flatmap(new GenericInternalFunction(((DelayedCallInterface) this), 14, new object[] { exp.cdr, env, globals }));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Succeeds only on a one-element list, binding ReservedSymbols.Y to that element. An empty
        /// or longer list yields the empty stream.
        /// </summary>
        public Flowable BindSingleArgument(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (((Object) exp == (Object) Compound.nil || !((Object) exp.cdr == (Object) Compound.nil)))
            {
                
            }
            else
            {
                cframe = cframe.addBinding(new Binding(ReservedSymbols.Y, exp.car));
                return cframe;
            }

            return KStream.theEmptyStream;
        }

        /// <summary>
        /// wfeFunctorCheckExpression returns null when exp is not headed by the given functor.
        /// Otherwise its result is read as a compound whose cdr is the argument list, and every
        /// Match method below uses the same shape.
        /// </summary>
        public Flowable MatchFunctorArgs(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = ((Sexp) WfeHelper.wfeFunctorCheckExpression(exp, ReservedSymbols.AmpWithJoker))) != null)
            {
                return RequireAtMostOne(((Compound) exp).cdr, cframe, env, globals);
            }
            else
            {
                
            }

            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Succeeds only on exactly one argument: nil fails, and two or more fail. The single
        /// argument is not bound, and the frame passes through unchanged.
        /// </summary>
        public Flowable RequireAtMostOne(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (((Object) exp == (Object) Compound.nil || !((Object) exp.cdr == (Object) Compound.nil)))
            {
                
            }
            else
            {
                
                return cframe;
            }

            return KStream.theEmptyStream;
        }

        /// <summary>
        /// With BindTwoArguments, MatchSingleFunctor and CheckEqualsBinding, this accepts an EPair
        /// form whose second argument is an AmpCallExplicit form wrapping a value equalp to the
        /// first. For example, (EPair a (AmpCallExplicit a)) matches with Statement = a, while
        /// (EPair a (AmpCallExplicit b)) fails in CheckEqualsBinding.
        /// </summary>
        public Flowable MatchNestedFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = ((Sexp) WfeHelper.wfeFunctorCheckExpression(exp, ReservedSymbols.EPair))) != null)
            {
                return BindTwoArguments(((Compound) exp).cdr, cframe, env, globals);
            }
            else
            {
                
            }

            return KStream.theEmptyStream;
        }

        public Flowable BindTwoArguments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Statement is bound before the rest of the list is checked, so CheckEqualsBinding can
            // compare against it later.
            if (!((Object) exp == (Object) Compound.nil))
            {
                cframe = cframe.addBinding(new Binding(ReservedSymbols.Statement, exp.car));
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }

            // Requires exactly one element after the first, which makes a two-element argument
            // list overall.
            if (!((Object) exp == (Object) Compound.nil || !((Object) exp.cdr == (Object) Compound.nil)))
            {
                return MatchSingleFunctor(exp.car, cframe, env, globals);
            }
            else
            {
                
            }

            return KStream.theEmptyStream;
        }

        public Flowable MatchSingleFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = ((Sexp) WfeHelper.wfeFunctorCheckExpression(exp, ReservedSymbols.AmpCallExplicit))) != null)
            {
                return CheckEqualsBinding(((Compound) exp).cdr, cframe, env, globals);
            }
            else
            {
                
            }

            return KStream.theEmptyStream;
        }

        public Flowable CheckEqualsBinding(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // The order of the || tests matters. nil is checked before exp.cdr is read, and the
            // Statement lookup runs only once the list is known to hold one element. Statement
            // must already be bound, which BindTwoArguments ensures on this path.
            if (((Object) exp == (Object) Compound.nil|| (Object) exp.cdr != (Object) Compound.nil|| !cframe.getBinding(ReservedSymbols.Statement).firstValue().equalp(exp.car)))
            {
                
            }
            else
            {
                
                return cframe;
            }

            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Accepts an EPair form with two arguments that are equalp, binding Statement to the
        /// first. For example, (EPair a a) yields the frame with Statement = a, while (EPair a b)
        /// and (EPair a) yield nothing.
        /// </summary>
        public Flowable MatchPairFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = ((Sexp) WfeHelper.wfeFunctorCheckExpression(exp, ReservedSymbols.EPair))) != null)
            {
                return BindAndCompareTwo(((Compound) exp).cdr, cframe, env, globals);
            }
            else
            {
                
            }

            return KStream.theEmptyStream;
        }

        public Flowable BindAndCompareTwo(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp.Length() == 2))
            {
                cframe = cframe.addBinding(new Binding(ReservedSymbols.Statement, exp.car));
                exp = exp.cdr;
                if (!cframe.getBinding(ReservedSymbols.Statement).firstValue().equalp(exp.car))
                {
                    return KStream.theEmptyStream;
                }
                else
                {
                    exp = exp.cdr;
                    return cframe;
                }
            }
            else
            {
                
            }

            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Matches exp against the AmpCall pattern. For each resulting frame, it calls delayed call
        /// 13 with the original exp, still headed by its functor.
        /// </summary>
        public Flowable ProcessWithContinuation(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Flowable matches = null;
            matches = MatchCallFunctor2(exp, cframe, env, globals);
            return matches.flatmap(new GenericInternalFunction(((DelayedCallInterface) this), 13, new object[] { exp, env, globals }));
        }

        /// <summary>
        /// Binds TheExpression to the whole expression and returns the frame as the only match.
        /// </summary>
        public Flowable AddSexpBinding(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(ReservedSymbols.TheExpression, exp));
            return cframe;
        }

        public Flowable MatchCallFunctor2(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = ((Sexp) WfeHelper.wfeFunctorCheckExpression(exp, ReservedSymbols.AmpCall))) != null)
            {
                return EvaluateEachArgument(((Compound) exp).cdr, cframe, env, globals);
            }
            else
            {
                
            }

            return KStream.theEmptyStream;
        }

        /// <summary>
        /// For a non-empty list, matches the first element as an AmpDot form and passes the tail on
        /// through delayed call 12. An empty argument list fails.
        /// </summary>
        public Flowable EvaluateEachArgument(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (((Object) exp == (Object) Compound.nil))
            {
                
            }
            else
            {
                Flowable matches = this.MatchEvaluateFunctor(exp.car, cframe, env, globals);
                return matches.flatmap(new GenericInternalFunction(((DelayedCallInterface) this), 12, new object[] { exp.cdr, env, globals }));
            }

            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Walks the list the same way as EvaluateEachArgument, but the first element must be an
        /// AmpParamList form and the tail goes to delayed call 11.
        /// </summary>
        public Flowable EvaluateArgumentList(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (((Object) exp == (Object) Compound.nil))
            {
                
            }
            else
            {
                Flowable matches = this.MatchSegmentFunctor(exp.car, cframe, env, globals);
                return matches.flatmap(new GenericInternalFunction(((DelayedCallInterface) this), 11, new object[] { exp.cdr, env, globals }));
            }

            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Binds Flags to a segment over the whole list, whatever its length, nil included, so this
        /// step never fails.
        /// </summary>
        public Flowable BindWholeSegment(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return this.AddSegmentBinding(exp, exp, cframe, env, globals);
        }

        public Flowable AddSegmentBinding(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(ReservedSymbols.Flags, new SegmentAtom(exp, Compound.nil)));
        }

        public Flowable MatchSegmentFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = ((Sexp) WfeHelper.wfeFunctorCheckExpression(exp, ReservedSymbols.AmpParamList))) != null)
            {
                return BindSegmentFromList(((Compound) exp).cdr, cframe, env, globals);
            }
            else
            {
                
            }

            return KStream.theEmptyStream;
        }

        public Flowable BindSegmentFromList(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return AddSegmentBindingAlt(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Binds TheParams to a segment spanning the AmpParamList arguments. Like
        /// AddSegmentBinding, it always succeeds.
        /// </summary>
        public Flowable AddSegmentBindingAlt(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(ReservedSymbols.TheParams, new SegmentAtom(exp, Compound.nil)));
        }

        public Flowable MatchEvaluateFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = ((Sexp) WfeHelper.wfeFunctorCheckExpression(exp, ReservedSymbols.AmpDot))) != null)
            {
                return BindTwoSegments(((Compound) exp).cdr, cframe, env, globals);
            }
            else
            {
                
            }

            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Accepts exactly two arguments, binding the first to ReservedSymbols.X and the second to
        /// ReservedSymbols.Y. For example, (AmpDot a b) binds X = a and Y = b, while (AmpDot a)
        /// fails the length test.
        /// </summary>
        public Flowable BindTwoSegments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp.Length() == 2))
            {
                cframe = cframe.addBinding(new Binding(ReservedSymbols.X, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(ReservedSymbols.Y, exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else
            {
                
            }

            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Builds the subject by calling the function bound to EPair with the values of
        /// TheExpression and CurrentStatement, then takes the first result. The rules below are
        /// tried in order, and only the first frame of a successful match is used.
        /// </summary>
        public Flowable ExecuteMainRule(Environment env, Globals globals)
        {
            Sexp subject = env.lookupVariable(ReservedSymbols.EPair).apply(env.lookupVariable(ReservedSymbols.TheExpression).crossCons(env.lookupVariable(ReservedSymbols.CurrentStatement).crossCons(Compound.nil)), null, globals).getHead();
            Flowable frames = null;
            Frame emptyFrame = PairFrame.nil;
            // First rule: on a match, the result is a funcall of a dot form that joins ArrowRes
            // applied to the bound X with the identity of a one-element list holding
            // AdoMappings.ExecuteNonQueryCall.
            if ((frames = MatchInterleaved(subject, emptyFrame, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame) frames.getHead());
                // The one-element list is built on first use and kept in a static field on
                // AdoMappings, so later calls reuse the same list.
                if ((Object) AdoMappings.ExecuteNonQueryCallList == null)
                {
                    AdoMappings.ExecuteNonQueryCallList = new Compound(AdoMappings.ExecuteNonQueryCall, Compound.nil);
                }
                return env.lookupVariable(ReservedSymbols.FuncallKeyword).apply(env.lookupVariable(ReservedSymbols.DotKeyword).apply(env.lookupVariable(ReservedSymbols.ArrowRes).apply(env.lookupVariable(ReservedSymbols.X).crossCons(Compound.nil), null, globals).crossCons( env.lookupVariable(ReservedSymbols.IdKeyword).apply(AdoMappings.ExecuteNonQueryCallList, null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals);
            }
            else
            {
                
            }

            // Second rule: reached only when the first rule fails. On a match, the environment
            // extended with its frame is handed to ForceAndFinish.
            if ((frames = EvaluateWithPromise(subject, emptyFrame, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame) frames.getHead());
                return ForceAndFinish(env, globals);
            }
            else
            {
                
            }

            // Fallback when neither rule matches: adjoins the head of PairFrame.nil and logs that
            // the call was not upgraded, passing a segment built from the cached ExecuteMethodName
            // list.
            frames = PairFrame.nil;
            env = env.adjoin((Frame) frames.getHead());
            if ((Object) AdoMappings.ExecuteMethodNameList == null)
            {
                AdoMappings.ExecuteMethodNameList = new Compound(AdoMappings.ExecuteMethodName, Compound.nil);
            }
            return env.lookupVariable(ReservedSymbols.LogWasNotUpgradedFunc).apply(env.lookupVariable(ReservedSymbols.Segment).apply(AdoMappings.ExecuteMethodNameList, null, globals).crossCons(Compound.nil), null, globals);
        }

        public Flowable ForceAndFinish(Environment env, Globals globals)
        {
            // Forces every solution of Evaluate first, discarding the results, and only then runs
            // RemoveCurrentStatement. That call is built on the value bound to StatementsControl,
            // applied with no arguments and forced, so the removal happens before returning.
            Evaluate(env, globals).forceAllSolutions();
            MUtils.the_sexecuting(ReservedSymbols.RemoveCurrentStatement, env.lookupVariable(ReservedSymbols.StatementsControl)).apply(Compound.nil, null, globals).forceAllSolutions();
            if ((Object) AdoMappings.NadaPlaceholderList == null)
            {
                AdoMappings.NadaPlaceholderList = new Compound(AdoMappings.NadaPlaceholder, Compound.nil);
            }
            // Returns the identity function applied to the cached one-element NadaPlaceholder list
            // as the rule's result.
            return env.lookupVariable(ReservedSymbols.IdKeyword).apply(AdoMappings.NadaPlaceholderList, null, globals);
        }
    }
}
