/*
 * Implements pattern-matching and condition steps for a stream-based logic evaluator. Each matcher
 * takes an expression and a Frame of bindings, and returns either that frame, possibly extended by
 * one Binding, or KStream.theEmptyStream to signal failure. Later work is chained with flatmap or
 * interleave through GenericInternalFunction and GenericPromise objects, which carry this
 * instance, a small integer index and the captured arguments. Other methods read and write
 * variables in the Environment, so they rely on frames produced by the binders having been
 * adjoined to it. Conditions must reduce to constants, and a symbolic value raises
 * UnknownErrorException.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.Evaluation3
{
    public partial class DefineForm : ClosureAtom
    {
        /// <summary>
        /// Succeeds only for an AmpOptional form with no arguments. On a match, exp becomes the
        /// matched compound, whose cdr is the argument list passed to ReturnFrameIfNil. For
        /// example, a bare AmpOptional form yields cframe unchanged, while one with any argument
        /// yields the empty stream.
        /// </summary>
        public Flowable EvaluateWithFrame(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if((exp = WfeHelper.wfeFunctorCheckExpression(exp, WellKnownSymbols.AmpOptional)) != null)
            {
                return ReturnFrameIfNil(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        
        
        public Flowable ReturnFrameIfNil(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if(exp == Compound.nil)
            {
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        
        
        /// <summary>
        /// A symbolic value cannot be decided at this point, so it is rejected. Otherwise the
        /// constant itself is the result: FALSE comes back as Globals.FALSE and any other constant
        /// is returned unchanged.
        /// </summary>
        public Flowable ReduceConditionConstant(Sexp arg, Environment env, Globals globals)
        {
            if(arg.symbolicP())
            {
                throw new UnknownErrorException("Condition not reducible to constant");
            }
            if(arg != Globals.FALSE)
            {
                return arg;
            }
            return Globals.FALSE;
        }
        
        
        public Flowable ResolveAndForceSolutions(Environment env, Globals globals)
        {
            Flowable condition;
            // Works as a short-circuit AND. The flag is true only when GenerateCsharp is non-false
            // and IsToActivex, applied to the one-element list of NewFunctorReference, is
            // non-false. In that case the flag is whatever HasByrefParameters returns for the same
            // list, and HasByrefParameters is not called otherwise.
            if(env.lookupVariable(WellKnownSymbols.GenerateCsharp).getHead() != Globals.FALSE)
            {
                condition = env.lookupVariable(WellKnownSymbols.IsToActivex).apply(env.lookupVariable(WellKnownSymbols.NewFunctorReference).crossCons((Flowable)Compound.nil), null, globals).getHead() == Globals.FALSE
                                ? (Flowable)Globals.FALSE
                                : env.lookupVariable(WellKnownSymbols.HasByrefParameters).apply(env.lookupVariable(WellKnownSymbols.NewFunctorReference).crossCons((Flowable)Compound.nil), null, globals);
            }
            else
            {
                condition = Globals.FALSE;
            }
            // Exactly one of DefPropCut or AddGetValue is set to TRUE. The stream returned by
            // setVariable is forced here rather than returned.
            if(condition.getHead() == Globals.FALSE)
            {
                env.setVariable(WellKnownSymbols.DefPropCut, (Flowable)Globals.TRUE).forceAllSolutions();
            }
            else
            {
                env.setVariable(WellKnownSymbols.AddGetValue, (Flowable)Globals.TRUE).forceAllSolutions();
            }
            // The result is the current LeftSide value whichever flag was set, so LeftSide must
            // already be bound in env.
            return env.lookupVariable(WellKnownSymbols.LeftSide);
        }
        
        
        /// <summary>
        /// Each frame produced by InterleaveWithPromise is passed to internal function 30, which
        /// also receives the same exp, env and globals.
        /// </summary>
        public Flowable EvaluateAndFlatMap(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Flowable matchresult = null;
            matchresult = InterleaveWithPromise(exp, cframe, env, globals);
            Flowable tmpIf1 = matchresult;
            return tmpIf1.flatmap(new GenericInternalFunction(this, 30, new Object[]
                                                                       {
                                                                       exp, env,
                                                                       globals
                                                                       }));
        }
        
        
        /// <summary>
        /// addBinding's result is returned as the new frame. Only the local parameter is
        /// reassigned, so the caller's frame variable is unchanged.
        /// </summary>
        public Flowable AddFrameBinding(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(WellKnownSymbols.AType, exp));
            return cframe;
        }
        
        
        /// <summary>
        /// The first source of solutions is the type check, which yields cframe only when exp is a
        /// VbUserType. Its results are interleaved with those of promise 29, which receives the
        /// same expression and the incoming frame.
        /// </summary>
        public Flowable InterleaveWithPromise(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Frame tmpContextVar = cframe;
            Flowable matchresult = null;
            matchresult = CheckTypeMatch(exp, cframe, env, globals);
            Flowable tmpIf = matchresult;
            return tmpIf.interleave(new GenericPromise(this, 29, new Object[]
                                                                        {
                                                                        exp,
                                                                        tmpContextVar, env,
                                                                        globals
                                                                        }));
        }
        
        
        public Flowable ForwardEvaluation(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return ParseTypedPair(exp, cframe, env, globals);
        }
        
        
        public Flowable CheckTypeMatch(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if(!AMHelper.isType(WellKnownSymbols.VbUserType, exp, env, globals))
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }
        
        
        public Flowable ParseTypedPair(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if((exp = WfeHelper.wfeFunctorCheckExpression(exp, WellKnownSymbols.AmpFunType)) != null)
            {
                return MatchTypedPair(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        
        
        /// <summary>
        /// Requires exactly two arguments, and only the first is checked to be a VbUserType. For
        /// example, two arguments with a user-type first yield cframe, while one or three arguments
        /// yield the empty stream.
        /// </summary>
        public Flowable MatchTypedPair(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if(exp.Length() == 2)
            {
                if(!AMHelper.isType(WellKnownSymbols.VbUserType, exp.car, env, globals))
                {
                    return KStream.theEmptyStream;
                }
                exp = exp.cdr;
                exp = exp.cdr;
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        
        
        public Flowable DispatchSequenceForm(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if((exp = WfeHelper.wfeFunctorCheckExpression(exp, WellKnownSymbols.AmpDot)) != null)
            {
                return EvaluateSequence(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        
        
        /// <summary>
        /// An empty list fails. Otherwise the first element is bound as LeftSide and filtered
        /// through ProcessMatchResult. Each surviving frame then goes to internal function 28,
        /// along with the rest of the list, so later elements are handled there.
        /// </summary>
        public Flowable EvaluateSequence(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if(exp != Compound.nil)
            {
                Flowable tmpIf1 = ProcessMatchResult(BindGoal(exp.car, cframe, env,
                                           globals), env, globals);
                return tmpIf1.flatmap(new GenericInternalFunction(this, 28,
                                                                  new Object[]
                                                                  { exp.cdr, env, globals }));
            }
            return KStream.theEmptyStream;
        }
        
        
        public Flowable ExpectSingleArgument(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // The test passes only for a list of exactly one element. A one-element list goes on,
            // while an empty list or a list of two or more elements yields the empty stream.
            if(!(exp == Compound.nil ||exp.cdr != Compound.nil))
            {
                return DispatchSingleArgument(exp.car, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        
        
        public Flowable DispatchSingleArgument(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // Accepts only an AmpId form. Its argument list then goes to BindSingleArgument.
            if((exp = WfeHelper.wfeFunctorCheckExpression(exp, WellKnownSymbols.AmpId)) != null)
            {
                return BindSingleArgument(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        
        
        public Flowable BindSingleArgument(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // The same one-element rule applies here. The sole argument is bound as DefPropName.
            if(!(exp == Compound.nil ||exp.cdr != Compound.nil))
            {
                cframe = cframe.addBinding(new Binding(WellKnownSymbols.DefPropName, exp.car));
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        
        
        /// <summary>
        /// Acts as a filter on a binding result. An empty result stays empty. A non-empty result
        /// must be a Frame, because it is adjoined onto env before CheckHeadNotFalse is evaluated
        /// in that extended environment.
        /// </summary>
        public Flowable ProcessMatchResult(Flowable matchresult, Environment env, Globals globals)
        {
            if(matchresult == KStream.theEmptyStream)
            {
                return KStream.theEmptyStream;
            }
            Flowable tmpVar = null;
            tmpVar = CheckHeadNotFalse(env.adjoin((Frame)matchresult), globals);
            if(tmpVar == KStream.theEmptyStream)
            {
                return KStream.theEmptyStream;
            }
            // A single-valued check is compared directly with FALSE. FALSE drops the frame, and
            // any other value keeps the original matchresult.
            if(tmpVar.isSingletonStream())
            {
                if(tmpVar != Globals.FALSE)
                {
                    return matchresult;
                }
                return KStream.theEmptyStream;
            }
            else
            {
                // A check with several values is handled by internal function 27, which receives
                // the original frame for each value.
                return tmpVar.flatmap(new GenericInternalFunction(this,
                                                                        27,
                                                                        new Object[]
                                                                        { matchresult }));
            }
        }
        
        
        public Flowable CheckHeadNotFalse(Environment env, Globals globals)
        {
            Flowable condition;
            // Inverts MigratingDatabaseExpression: a non-false value gives FALSE, and FALSE gives
            // TRUE. The boolean is then handed to internal function 26 together with env.
            if(env.lookupVariable(WellKnownSymbols.MigratingDatabaseExpression).getHead() != Globals.FALSE)
            {
                condition = Globals.FALSE;
            }
            else
            {
                condition = Globals.TRUE;
            }
            return condition.flatmap(new GenericInternalFunction(this, 26,
                                                                 new Object[]
                                                                 { env, globals }));
        }
        
        
        public Flowable BindGoal(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(WellKnownSymbols.LeftSide, exp));
            return cframe;
        }
        
        
        /// <summary>
        /// Non-false constants pass through unchanged. FALSE triggers a second test, and symbolic
        /// values throw as in ReduceConditionConstant.
        /// </summary>
        public Flowable EvaluateNegation(Sexp arg, Environment env, Globals globals)
        {
            if(arg.symbolicP())
            {
                throw new UnknownErrorException("Condition not reducible to constant");
            }
            if(arg == Globals.FALSE)
            {
                Flowable tmpIf1;
                // Computes the negation of IsEqual applied to LeftSide and FunctionRef. For
                // example, if the two are equal, IsEqual is non-false, so FALSE goes to internal
                // function 25; if they differ, TRUE goes instead.
                if(env.lookupVariable(WellKnownSymbols.IsEqual).apply(env.lookupVariable(WellKnownSymbols.LeftSide).crossCons(env.lookupVariable(WellKnownSymbols.FunctionRef).crossCons((Flowable)Compound.nil)), null, globals).getHead() != Globals.FALSE)
                {
                    tmpIf1 = Globals.FALSE;
                }
                else
                {
                    tmpIf1 = Globals.TRUE;
                }
                return tmpIf1.flatmap(new GenericInternalFunction(this, 25,
                                                                  new Object[]
                                                                  { env, globals
                                                                  }));
            }
            return arg;
        }
        
        
        /// <summary>
        /// Symbolic input throws. Any constant, FALSE included, is returned as is.
        /// </summary>
        public Flowable ReduceConstantNegation(Sexp arg, Environment env, Globals globals)
        {
            if(arg.symbolicP())
            {
                throw new UnknownErrorException("Condition not reducible to constant");
            }
            if(arg == Globals.FALSE)
            {
                return Globals.FALSE;
            }
            return arg;
        }
        
        
        public Flowable UpdateAssertedFacts(Environment env, Globals globals)
        {
            // Exps is first rewritten by FixOptionalDefaultValues, applied to NewFunctorReference
            // and the current Exps, and this assignment is forced before the checks below read
            // anything.
            env.setVariable(WellKnownSymbols.Exps, env.lookupVariable(WellKnownSymbols.FixOptionalDefaultValues).apply(env.lookupVariable(WellKnownSymbols.NewFunctorReference).crossCons(env.lookupVariable(WellKnownSymbols.Exps).crossCons((Flowable)Compound.nil)), null, globals)).forceAllSolutions();
            // The by-ref rewrite applies only when IsUsercontrolEventCall on NewFunctorReference
            // and IsIndexer, which is called with no arguments, both return FALSE. Otherwise the
            // method just reports TRUE.
            if(env.lookupVariable(WellKnownSymbols.IsUsercontrolEventCall).apply(env.lookupVariable(WellKnownSymbols.NewFunctorReference).crossCons((Flowable)Compound.nil), null, globals).getHead() == Globals.FALSE
               && env.lookupVariable(WellKnownSymbols.IsIndexer).apply((Compound)Compound.nil, null, globals).getHead() == Globals.FALSE)
            {
                // ApplyFixByRef receives NewFunctorReference, the already rewritten Exps and FALSE
                // as a third argument. The stream from setVariable is returned here without being
                // forced.
                return env.setVariable(WellKnownSymbols.Exps, env.lookupVariable(WellKnownSymbols.ApplyFixByRef).apply(env.lookupVariable(WellKnownSymbols.NewFunctorReference).crossCons(env.lookupVariable(WellKnownSymbols.Exps).crossCons(Globals.FALSE.crossCons((Flowable)Compound.nil))), null, globals));
            }
            return Globals.TRUE;
        }
        
        
        public Flowable BindQueryExpression(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(WellKnownSymbols.NewFunctorReference,
                                                   expr));
            return cframe;
        }
        
        
        /// <summary>
        /// The head of FunctionRef is matched against an empty frame, first by EvaluateThirdBranch
        /// and then by EvaluateFirstBranch. Only the first branch that yields solutions is used,
        /// and only its first frame is adjoined to env. If neither branch matches, the result is
        /// nil.
        /// </summary>
        public Flowable ExecuteQuery(Environment env, Globals globals)
        {
            Sexp ruleExpression = env.lookupVariable(WellKnownSymbols.FunctionRef).getHead();
            Flowable matchresult = null;
            Frame frame = PairFrame.nil;
            if((matchresult = EvaluateThirdBranch(ruleExpression, frame, env, globals))
                  != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)matchresult.getHead());
                // The one-element argument list holding ToolTipTextKey is built on first use and
                // stored in VbNameTable, so later calls reuse the same compound.
                Compound arguments = VbNameTable.PlaceholderCompound14 ?? (VbNameTable.PlaceholderCompound14 = new Compound((Sexp)VbNameTable.ToolTipTextKey, (Compound)Compound.nil));
                // LogWasNotUpgradedFunc applied to the arguments yields a function. That function
                // is then applied to a one-element list holding AmpDot of the Left variable and
                // AmpId of the same arguments.
                return env.lookupVariable(WellKnownSymbols.LogWasNotUpgradedFunc).apply(arguments, null, globals)
                          .apply(env.lookupVariable(WellKnownSymbols.AmpDot).apply(env.lookupVariable(WellKnownSymbols.Left)
                                     .crossCons(env.lookupVariable(WellKnownSymbols.AmpId).apply(arguments, null, globals)
                                                    .crossCons((Flowable)Compound.nil)), null, globals)
                                     .crossCons((Flowable)Compound.nil), null, globals);
            }
            if((matchresult = EvaluateFirstBranch(ruleExpression, frame, env, globals))
                  != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)matchresult.getHead());
                Compound arguments = VbNameTable.PlaceholderCompound14 ?? (VbNameTable.PlaceholderCompound14 = new Compound((Sexp)VbNameTable.ToolTipTextKey, (Compound)Compound.nil));
                // Same construction as the first branch, except that the receiver inside AmpDot
                // comes from calling GetFirstElementFromWithExpressionStack with no arguments, not
                // from the Left variable.
                return env.lookupVariable(WellKnownSymbols.LogWasNotUpgradedFunc).apply(arguments, null, globals)
                          .apply(env.lookupVariable(WellKnownSymbols.AmpDot).apply(env.lookupVariable(WellKnownSymbols.GetFirstElementFromWithExpressionStack).apply((Compound)Compound.nil, null, globals)
                                     .crossCons(env.lookupVariable(WellKnownSymbols.AmpId).apply(arguments, null, globals)
                                                    .crossCons((Flowable)Compound.nil)), null, globals)
                                     .crossCons((Flowable)Compound.nil), null, globals);
            }
            return Compound.nil;
        }
    }
}
