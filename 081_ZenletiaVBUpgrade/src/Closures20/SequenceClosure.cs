/*
 * Closure atom whose `closureid` picks one of four argument patterns. Each pattern is matched
 * against the call's argument list and yields either a frame or the empty stream. Ids 3 and 2
 * expect a zero-argument compound headed by `AmpLong`, and ids 1 and 0 expect one headed by
 * `AmpCurrency`. On a match, the frame is adjoined to the captured environment and the value bound
 * to that same symbol is applied with no arguments. When the call expression is `Callxoperator`,
 * every frame is handled through `flatmap`, whose `GenericInternalFunction` callbacks come back
 * into `call` by label. On no match, the closure returns the empty stream, returns a symbol
 * expression unchanged, or throws.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using evaluator = Zenletia.Kablok.Runtime.evaluator;

namespace Zenletia.VBUpgrade.Closures20
{
    [Serializable()]
    public class SequenceClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// Chooses the branch in `apply`; `getcopy` carries it to the copy unchanged.
        /// </summary>
        public int closureid = 0;
        
        /// <summary>
        /// `globals` is not used here; only the environment goes to the base class.
        /// </summary>
        public SequenceClosure(int cid, evaluator.environments.Environment env, Globals globals): base(env)
        {
            this.closureid = cid;
        }
        
        /// <summary>
        /// Returns the result of the matched branch, or, when matching gave the empty stream, a
        /// fallback chosen from `exp`.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable result = null;
            Flowable ev__84__85__exp = null;
            switch (this.closureid)
            {
                // Pattern (x (AmpLong)): exactly two arguments, the second a zero-argument
                // `AmpLong` form, e.g. (a (AmpLong)) matches and (a b) does not.
                case 3:
                    ev__84__85__exp = this.EvaluateSingleArgument(args, this.env, globals);
                    if ((ev__84__85__exp != KStream.theEmptyStream))
                    {
                        // Outside `Callxoperator` only the head of the match stream is used, cast
                        // to a Frame and adjoined before the lookup.
                        if ((exp != UpgradeSymbols.Callxoperator))
                        {
                            result = this.ApplyLookedUpFunction(this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(ev__84__85__exp.getHead()))), globals);
                        }
                        else
                        {
                            // Under `Callxoperator` each element of the stream is handled; label 5
                            // in `call` repeats the adjoin-and-apply step for `AmpLong`.
                            result = ev__84__85__exp.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 5, new object[] {
                                        globals}));
                        }
                    }
                    break;
                // Pattern ((AmpLong) y): the first argument is the `AmpLong` form and exactly one
                // argument follows it.
                case 2:
                    ev__84__85__exp = this.FlatMapArguments(args, this.env, globals);
                    if ((ev__84__85__exp != KStream.theEmptyStream))
                    {
                        if ((exp != UpgradeSymbols.Callxoperator))
                        {
                            result = this.ApplyLookedUpRest(this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(ev__84__85__exp.getHead()))), globals);
                        }
                        else
                        {
                            // Label 4 in `call` performs the same `AmpLong` application for each
                            // frame.
                            result = ev__84__85__exp.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 4, new object[] {
                                        globals}));
                        }
                    }
                    break;
                // Same shape as case 3, but the second argument must be an `AmpCurrency` form;
                // label 2 handles each frame.
                case 1:
                    ev__84__85__exp = this.EvaluateSingleArgumentAlt(args, this.env, globals);
                    if ((ev__84__85__exp != KStream.theEmptyStream))
                    {
                        if ((exp != UpgradeSymbols.Callxoperator))
                        {
                            result = this.ApplyLookedUpAltFunction(this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(ev__84__85__exp.getHead()))), globals);
                        }
                        else
                        {
                            result = ev__84__85__exp.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, new object[] {
                                        globals}));
                        }
                    }
                    break;
                // Same shape as case 2 with `AmpCurrency` first; label 1 handles each frame.
                case 0:
                    ev__84__85__exp = this.FlatMapFirstArgument(args, this.env, globals);
                    if ((ev__84__85__exp != KStream.theEmptyStream))
                    {
                        if ((exp != UpgradeSymbols.Callxoperator))
                        {
                            result = this.ApplyLookedUpAltRest(this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(ev__84__85__exp.getHead()))), globals);
                        }
                        else
                        {
                            result = ev__84__85__exp.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object[] {
                                        globals}));
                        }
                    }
                    break;
            }
            // A failed match is reached only through the empty-stream sentinel, compared by
            // reference.
            if ((ev__84__85__exp == KStream.theEmptyStream))
            {
                if ((exp == UpgradeSymbols.Callxoperator))
                {
                    // Under `Callxoperator` a failed match is an empty result rather than an
                    // error.
                    result = KStream.theEmptyStream;
                }
                else
                {
                    // A bare symbol is treated as self-evaluating and passed back as is.
                    if ((exp is SymbolAtom))
                    {
                        result = exp;
                    }
                    else
                    {
                        // Any other non-matching expression is rejected with the expression
                        // attached.
                        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                    }
                }
            }
            return result;
        }
        
        /// <summary>
        /// Rebinds the same branch to a new environment; `null` globals is harmless because the
        /// constructor ignores that argument.
        /// </summary>
        public override ClosureAtom getcopy(evaluator.environments.Environment env)
        {
            return new SequenceClosure(this.closureid, env, null);
        }
        
        /// <summary>
        /// Continuation entry for the `GenericInternalFunction` objects built in this class;
        /// `state` layout depends on the label.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg)
        {
            Flowable result = null;
            switch (label)
            {
                case 5:
                    // The adjoined environment is stored in a static field of `InternalFunction`
                    // before use, so it holds whatever the most recent label wrote.
                    InternalFunction.addjoinresult = this.env.adjoin(((evaluator.environments.Frame)(arg.getHead())));
                    // For labels 5, 4, 2 and 1, `state[0]` is the `Globals` passed when the
                    // callback was built in `apply`.
                    result = this.ApplyLookedUpFunction(InternalFunction.addjoinresult, ((Globals)(state[0])));
                    break;
                case 4:
                    InternalFunction.addjoinresult = this.env.adjoin(((evaluator.environments.Frame)(arg.getHead())));
                    result = this.ApplyLookedUpRest(InternalFunction.addjoinresult, ((Globals)(state[0])));
                    break;
                case 3:
                    // Labels 3 and 0 continue `FlatMapArguments` and `FlatMapFirstArgument`:
                    // `state` holds the remaining arguments, environment and globals, in that
                    // order, and `arg` is cast straight to a Frame.
                    result = this.ReturnFrameIfSingleArg(((Compound)(state[0])), ((evaluator.environments.Frame)(arg)), ((evaluator.environments.Environment)(state[1])), ((Globals)(state[2])));
                    break;
                case 2:
                    InternalFunction.addjoinresult = this.env.adjoin(((evaluator.environments.Frame)(arg.getHead())));
                    result = this.ApplyLookedUpAltFunction(InternalFunction.addjoinresult, ((Globals)(state[0])));
                    break;
                case 1:
                    InternalFunction.addjoinresult = this.env.adjoin(((evaluator.environments.Frame)(arg.getHead())));
                    result = this.ApplyLookedUpAltRest(InternalFunction.addjoinresult, ((Globals)(state[0])));
                    break;
                case 0:
                    result = this.ReturnFrameIfSingleAltArg(((Compound)(state[0])), ((evaluator.environments.Frame)(arg)), ((evaluator.environments.Environment)(state[1])), ((Globals)(state[2])));
                    break;
            }
            return result;
        }
        
        /// <summary>
        /// Skips the first argument and requires exactly one more. Trace for (a (AmpLong)): the
        /// argument list is not nil, so `exp` becomes ((AmpLong)); that has one element, so
        /// (AmpLong) is checked and the empty frame comes back.
        /// </summary>
        public Flowable EvaluateSingleArgument(Compound exp, evaluator.environments.Environment env, Globals globals)
        {
            evaluator.environments.Frame cframe__101044 = evaluator.environments.PairFrame.nil;
            // An empty argument list can never match.
            bool ev__84__85__exp = ((bool)(exp == Compound.nil));
            if ((ev__84__85__exp == false))
            {
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            // True when nothing follows the first argument or more than one argument follows it.
            ev__84__85__exp = ((bool)((exp == Compound.nil) || (exp.cdr != Compound.nil)));
            if ((ev__84__85__exp == false))
            {
                return this.CheckFunctorAndEvaluateArgs(exp.car, cframe__101044, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// A null result from `WfeHelper.wfeFunctorCheckExpression` means the expression is not the
        /// expected `AmpLong` form; otherwise the result is cast to a `Compound` and its arguments
        /// are checked.
        /// </summary>
        public Flowable CheckFunctorAndEvaluateArgs(Sexp exp, evaluator.environments.Frame cframe, evaluator.environments.Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpLong)) != null)
            {
                return this.ReturnFrameIfNoArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Succeeds only when the functor has no arguments, returning the unchanged frame itself as
        /// the Flowable result.
        /// </summary>
        public Flowable ReturnFrameIfNoArgs(Compound exp, evaluator.environments.Frame cframe, evaluator.environments.Environment env, Globals globals)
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
        /// Applies the value bound to `AmpLong` in the extended environment to an empty argument
        /// list, with a null call expression.
        /// </summary>
        public Flowable ApplyLookedUpFunction(evaluator.environments.Environment env, Globals globals)
        {
            return env.lookupVariable(UpgradeSymbols.AmpLong).apply(Compound.nil, null, globals);
        }
        
        /// <summary>
        /// Checks the first argument against the `AmpLong` form, then continues through label 3 to
        /// require exactly one trailing argument.
        /// </summary>
        public Flowable FlatMapArguments(Compound exp, evaluator.environments.Environment env, Globals globals)
        {
            evaluator.environments.Frame cframe__101036 = evaluator.environments.PairFrame.nil;
            if ((exp != Compound.nil))
            {
                Flowable ev__84__85__exp = this.CheckFunctorAndEvaluateRest(exp.car, cframe__101036, env, globals);
                // The remaining arguments, environment and globals are packed into `state` so that
                // `call` can finish the match lazily for each frame.
                return ev__84__85__exp.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, new object[] {
                            exp.cdr,
                            env,
                            globals}));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Ignores `env` and `globals`; passes `cframe` through when `exp` has exactly one element.
        /// </summary>
        public Flowable ReturnFrameIfSingleArg(Compound exp, evaluator.environments.Frame cframe, evaluator.environments.Environment env, Globals globals)
        {
            bool ev__84__85__exp = ((bool)((exp == Compound.nil) || (exp.cdr != Compound.nil)));
            if ((ev__84__85__exp == false))
            {
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Same check as `CheckFunctorAndEvaluateArgs`, used by the first-argument pattern of case
        /// 2.
        /// </summary>
        public Flowable CheckFunctorAndEvaluateRest(Sexp exp, evaluator.environments.Frame cframe, evaluator.environments.Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpLong)) != null)
            {
                return this.ReturnFrameIfNoRest(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable ReturnFrameIfNoRest(Compound exp, evaluator.environments.Frame cframe, evaluator.environments.Environment env, Globals globals)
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
        /// Same lookup and application as `ApplyLookedUpFunction`, reached from case 2 and label 4.
        /// </summary>
        public Flowable ApplyLookedUpRest(evaluator.environments.Environment env, Globals globals)
        {
            return env.lookupVariable(UpgradeSymbols.AmpLong).apply(Compound.nil, null, globals);
        }
        
        /// <summary>
        /// `AmpCurrency` counterpart of `EvaluateSingleArgument`: it skips one argument, requires
        /// exactly one more, and that one must be an `AmpCurrency` form with no arguments.
        /// </summary>
        public Flowable EvaluateSingleArgumentAlt(Compound exp, evaluator.environments.Environment env, Globals globals)
        {
            evaluator.environments.Frame cframe__101030 = evaluator.environments.PairFrame.nil;
            bool ev__84__85__exp = ((bool)(exp == Compound.nil));
            if ((ev__84__85__exp == false))
            {
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            ev__84__85__exp = ((bool)((exp == Compound.nil) || (exp.cdr != Compound.nil)));
            if ((ev__84__85__exp == false))
            {
                return this.CheckFunctorAndEvaluateAltArgs(exp.car, cframe__101030, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// A null result from `WfeHelper.wfeFunctorCheckExpression` rejects the expression;
        /// otherwise the `AmpCurrency` form must have an empty argument tail.
        /// </summary>
        public Flowable CheckFunctorAndEvaluateAltArgs(Sexp exp, evaluator.environments.Frame cframe, evaluator.environments.Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpCurrency)) != null)
            {
                return this.ReturnFrameIfNoAltArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable ReturnFrameIfNoAltArgs(Compound exp, evaluator.environments.Frame cframe, evaluator.environments.Environment env, Globals globals)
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
        
        public Flowable ApplyLookedUpAltFunction(evaluator.environments.Environment env, Globals globals)
        {
            // Applies the value bound to `AmpCurrency` to no arguments, for case 1 and label 2.
            return env.lookupVariable(UpgradeSymbols.AmpCurrency).apply(Compound.nil, null, globals);
        }
        
        /// <summary>
        /// Matches a leading `AmpCurrency` form, then continues through label 0, which requires
        /// exactly one argument after it.
        /// </summary>
        public Flowable FlatMapFirstArgument(Compound exp, evaluator.environments.Environment env, Globals globals)
        {
            evaluator.environments.Frame cframe__101024 = evaluator.environments.PairFrame.nil;
            if ((exp != Compound.nil))
            {
                Flowable ev__84__85__exp = this.CheckFunctorAndEvaluateAltRest(exp.car, cframe__101024, env, globals);
                return ev__84__85__exp.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[] {
                            exp.cdr,
                            env,
                            globals}));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Same length rule as `ReturnFrameIfSingleArg`: the remaining list must have one element
        /// for the frame to pass.
        /// </summary>
        public Flowable ReturnFrameIfSingleAltArg(Compound exp, evaluator.environments.Frame cframe, evaluator.environments.Environment env, Globals globals)
        {
            bool ev__84__85__exp = ((bool)((exp == Compound.nil) || (exp.cdr != Compound.nil)));
            if ((ev__84__85__exp == false))
            {
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Rejects anything that is not an `AmpCurrency` form; otherwise the form's tail is handed
        /// to `ReturnFrameIfNoAltRest`.
        /// </summary>
        public Flowable CheckFunctorAndEvaluateAltRest(Sexp exp, evaluator.environments.Frame cframe, evaluator.environments.Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpCurrency)) != null)
            {
                return this.ReturnFrameIfNoAltRest(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Returns the frame unchanged only when the `AmpCurrency` form has no arguments.
        /// </summary>
        public Flowable ReturnFrameIfNoAltRest(Compound exp, evaluator.environments.Frame cframe, evaluator.environments.Environment env, Globals globals)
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
        
        public Flowable ApplyLookedUpAltRest(evaluator.environments.Environment env, Globals globals)
        {
            // Reached from case 0 and label 1; same as `ApplyLookedUpAltFunction`.
            return env.lookupVariable(UpgradeSymbols.AmpCurrency).apply(Compound.nil, null, globals);
        }
    }
}
