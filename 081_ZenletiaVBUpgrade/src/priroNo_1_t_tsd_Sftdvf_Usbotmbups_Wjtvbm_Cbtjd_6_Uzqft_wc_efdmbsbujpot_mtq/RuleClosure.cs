/*
 * Rewrites expressions through closures of one class that are told apart by an integer id. Each id
 * pairs a binder with a body: the binder matches the argument list and yields a frame or the empty
 * stream, and the body runs in the environment extended by that frame. Id 1 splits a well-formed
 * compound into functor and rest, evaluates each rest element through id 2, and then applies the
 * evaluated functor to the results. Id 3 maps id 4 over a segment, and id 4 rewrites an
 * optional-argument form. Deferred steps run through call, keyed by a label and a state array.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator;
#pragma warning disable 109

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_efdmbsbujpot_mtq

{
    /// <summary>
    /// A closure atom whose behavior is chosen by closureid; it keeps the environment given to the
    /// base constructor and runs its bodies in extensions of it.
    /// </summary>
    [Serializable]
    public class RuleClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        #region "public methods"
        #region "Externals access methods"
        /// <summary>
        /// Accepts only a one-element argument list: (a) yields a frame binding Args to a, while an
        /// empty list or a longer list yields the empty stream, which apply treats as no match.
        /// </summary>
        public Flowable BindFirstArgument(Compound exp, Environment env, Globals globals)
        {
            Frame ret = PairFrame.nil;
            if (!((exp == Compound.nil) || (!(exp.cdr == Compound.nil))))
            {
                ret = ret.addBinding(new Binding(MigrationSymbols.Args, (Flowable) exp.car));
                return ret;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Applies MapSegment to a fresh id-4 closure over this environment and the bound Args, so
        /// each element of the segment goes through SolveGoal's optional-argument rewrite.
        /// </summary>
        public Flowable ApplyOnArguments(Environment env, Globals globals)
        {
            return (env.lookupVariable(MigrationSymbols.MapSegment).apply(new RuleClosure(4, env, globals).crossCons(env.lookupVariable(MigrationSymbols.Args).crossCons(Compound.nil)), null, globals));
        }

        /// <summary>
        /// Same one-element check as BindFirstArgument, binding Arg instead of Args for the id-4
        /// body.
        /// </summary>
        public Flowable BindLeftOperand(Compound exp, Environment env, Globals globals)
        {
            Frame ret = PairFrame.nil;
            if (!((exp == Compound.nil) || (!(exp.cdr == Compound.nil))))
            {
                ret = ret.addBinding(new Binding(MigrationSymbols.Arg, (Flowable) exp.car));
                return ret;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        public Flowable SolveGoal(Environment env, Globals globals)
        {
            return SolveSubgoals(env, globals);
        }

        /// <summary>
        /// Takes the head of Arg's value and tries the optional-argument pattern on it. On a match
        /// the first solution frame is adjoined and VbArgKey is applied to (TRUE Type ArgName), so
        /// trailing elements bound to HasDefaultValue are left out of the result; without a match
        /// Arg is returned as it was.
        /// </summary>
        public Flowable SolveSubgoals(Environment env, Globals globals)
        {
            Sexp exp = env.lookupVariable(MigrationSymbols.Arg).getHead();
            Flowable solutions = null;
            Frame cframe = PairFrame.nil;
            // The assignment inside the condition keeps the match result for the adjoin below;
            // only its first frame is used.
            if (!((solutions = MatchFunctor(exp, cframe, env, globals)) == KStream.theEmptyStream))
            {
                env = env.adjoin((Frame) (solutions.getHead()));
                return (env.lookupVariable(MigrationSymbols.VbArgKey).apply(((Sexp) Globals.TRUE).crossCons(env.lookupVariable(MigrationSymbols.Type).crossCons(env.lookupVariable(MigrationSymbols.ArgName).crossCons(Compound.nil))), null, globals));
            }
            else
            {
                solutions = PairFrame.nil;
                env = env.adjoin((Frame) (solutions.getHead()));
                return env.lookupVariable(MigrationSymbols.Arg);
            }
        }

        /// <summary>
        /// Proceeds only when WfeHelper accepts the expression with VbArgOptionalKey as its
        /// functor; the elements after the functor are then bound by BindArguments.
        /// </summary>
        public Flowable MatchFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!((exp = WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.VbArgOptionalKey)) == null))
            {
                return this.BindArguments(((Compound) exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Walks the list element by element: the first must be equalp to TRUE, the second becomes
        /// Type, the third ArgName, and whatever follows becomes HasDefaultValue. For (TRUE Integer
        /// x 5) this binds Type=Integer, ArgName=x and HasDefaultValue to the segment (5); a list
        /// shorter than three elements, or one not starting with TRUE, yields the empty stream.
        /// </summary>
        public Flowable BindArguments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            bool d;
            d = (!((exp == Compound.nil) || (!exp.car.equalp(Globals.TRUE))));
            if (d)
            {
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            // d is true when the list has run out, so the binding happens only while an element
            // remains.
            d = !(!(exp == Compound.nil));
            if (!d)
            {
                cframe = cframe.addBinding(new Binding(MigrationSymbols.Type, (Flowable) exp.car));
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            d = !(!(exp == Compound.nil));
            if (!d)
            {
                cframe = cframe.addBinding(new Binding(MigrationSymbols.ArgName, (Flowable) exp.car));
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            return (BindRemainingArgs(exp, exp, cframe, env, globals));
        }

        /// <summary>
        /// Binds HasDefaultValue to a segment over the remaining list, which may be empty, and
        /// returns the extended frame as the single solution.
        /// </summary>
        public Flowable BindRemainingArgs(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return (cframe = cframe.addBinding(new Binding(MigrationSymbols.HasDefaultValue, (Flowable) new SegmentAtom(exp, Compound.nil))));
        }

        /// <summary>
        /// Same one-element check as the other binders, but the sole argument goes on to
        /// ExpandSolutions instead of being bound directly.
        /// </summary>
        public Flowable ExpandFirstArgument(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            if (!((exp == Compound.nil) || (!(exp.cdr == Compound.nil))))
            {
                return ExpandSolutions(exp.car, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Splits the expression into Functor and Rest, then flatmaps each resulting frame through
        /// call with label 0, which adds OriginalStructure; the state order exp, env, globals must
        /// match what call reads.
        /// </summary>
        public Flowable ExpandSolutions(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Flowable solutions = null;
            solutions = CheckExpression(exp, cframe, env, globals);
            return (solutions.flatmap(((InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this, 0, new object[] { exp, env, globals }))));
        }

        public Flowable AddResultBinding(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(MigrationSymbols.OriginalStructure, (Flowable) exp));
            return cframe;
        }

        /// <summary>
        /// WfeHelper decides whether the expression is well formed; an accepted value is cast to
        /// Compound, and a rejection gives the empty stream.
        /// </summary>
        public Flowable CheckExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!((exp = WfeHelper.wfeCheckExpression(exp)) == null))
            {
                return this.BindGoalHead(((Compound) exp), cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// An empty compound yields no solution; otherwise the first element is bound as Functor
        /// and the remainder goes to BindGoalRest.
        /// </summary>
        public Flowable BindGoalHead(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!(exp == Compound.nil))
            {
                cframe = cframe.addBinding(new Binding(MigrationSymbols.Functor, (Flowable) exp.car));
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            return (this.BindGoalRest(exp, exp, cframe, env, globals));
        }

        /// <summary>
        /// Rest is bound to a segment over everything after the functor, possibly empty, so a bare
        /// (f) still matches.
        /// </summary>
        public Flowable BindGoalRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return (cframe = cframe.addBinding(new Binding(MigrationSymbols.Rest, (Flowable) new SegmentAtom(exp, Compound.nil))));
        }

        /// <summary>
        /// Runs two forced steps. First, NewRest is set to MapSegment of an id-2 closure over Rest,
        /// which evaluates each element depth-first. Second, Result is set to Functor evaluated in
        /// the optimized environment and then applied to NewRest's elements. Forcing all solutions
        /// after each define means later lookups see fully computed values, and NewRest must be
        /// defined before the second step reads it.
        /// </summary>
        public Flowable InitializeRules(Environment env, Globals globals)
        {
            ((Sexp) env.defineVariable(MigrationSymbols.NewRest, env.lookupVariable(MigrationSymbols.MapSegment).apply(new RuleClosure(2, env, globals).crossCons(env.lookupVariable(MigrationSymbols.Rest).crossCons(Compound.nil)), null, globals))).forceAllSolutions();
            ((Sexp) env.defineVariable(MigrationSymbols.Result, env.lookupVariable(MigrationSymbols.Eval).apply(env.lookupVariable(MigrationSymbols.Functor).crossCons(((Sexp) env.optimize()).crossCons(Compound.nil)), null, globals).apply(env.lookupVariable(MigrationSymbols.NewRest).crossAppend(Compound.nil), null, globals))).forceAllSolutions();
            return env.lookupVariable(MigrationSymbols.Result);
        }

        /// <summary>
        /// Binds X to the sole argument for the id-2 body; other list lengths give no match.
        /// </summary>
        public Flowable BindRuleTerm(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            if (!((exp == Compound.nil) || (!(exp.cdr == Compound.nil))))
            {
                cframe = cframe.addBinding(new Binding(MigrationSymbols.X, (Flowable) exp.car));
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Hands the whole term to EvalDepthFirst as its only argument.
        /// </summary>
        public Flowable ApplyRuleTerms(Environment env, Globals globals)
        {
            return (env.lookupVariable(MigrationSymbols.EvalDepthFirst).apply(env.lookupVariable(MigrationSymbols.X).crossCons(Compound.nil), null, globals));
        }

        /// <summary>
        /// Same one-element binding of X, used by the id-0 body.
        /// </summary>
        public Flowable BindCandidateTerm(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            if (!((exp == Compound.nil) || (!(exp.cdr == Compound.nil))))
            {
                cframe = cframe.addBinding(new Binding(MigrationSymbols.X, (Flowable) exp.car));
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Evaluates X against the optimized environment, forces all solutions into Result and
        /// returns Result's value.
        /// </summary>
        public Flowable PrepareCandidate(Environment env, Globals globals)
        {
            ((Sexp) env.defineVariable(MigrationSymbols.Result, env.lookupVariable(MigrationSymbols.Eval).apply(env.lookupVariable(MigrationSymbols.X).crossCons(((Sexp) env.optimize()).crossCons(Compound.nil)), null, globals))).forceAllSolutions();
            return env.lookupVariable(MigrationSymbols.Result);
        }
        #endregion // Externals access methods
        #endregion // public methods

        /// <summary>
        /// Selects the branch taken in apply and is carried over by getcopy; apply handles ids 0 to
        /// 4.
        /// </summary>
        public int closureid = 0;
        public RuleClosure(int cid, Environment env, Globals globals) : 
                base(env)
        {
            closureid = cid;
        }

        #region "apply"
        /// <summary>
        /// Each case runs its binder first and, when that yields a frame, runs the body in the
        /// environment adjoined with the first frame. The second argument acts as a mode marker:
        /// Callxoperator changes both id 1's behavior and the no-match result.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable respclau = null;
            Flowable solutions = null;
            switch (closureid)
            {

                // Id 4 handles one element of a segment mapped by id 3.
                case 4:
                    if (!((solutions = BindLeftOperand(args, env, globals)) == KStream.theEmptyStream))
                    {
                        respclau = SolveGoal(env.adjoin((Frame)(solutions.getHead())), globals);
                    }
                    break;

                case 2:
                    if (!((solutions = BindRuleTerm(args, env, globals)) == KStream.theEmptyStream))
                    {
                        respclau = ApplyRuleTerms(env.adjoin((Frame)(solutions.getHead())), globals);
                    }
                    break;

                case 3:
                    if (!((solutions = BindFirstArgument(args, env, globals)) == KStream.theEmptyStream))
                    {
                        respclau = ApplyOnArguments(env.adjoin((Frame)(solutions.getHead())), globals);
                    }
                    break;

                // In the default mode id 1 uses only the first solution; with Callxoperator every
                // solution frame goes through call label 1, so each gets its own InitializeRules
                // run.
                case 1:
                    if (!((solutions = ExpandFirstArgument(args, env, globals)) == KStream.theEmptyStream))
                    {
                        if (!(exp == MigrationSymbols.Callxoperator))
                        {
                            respclau = InitializeRules(env.adjoin((Frame)(solutions.getHead())), globals);
                        }
                        else
                        {
                            respclau = solutions.flatmap(((InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this, 1, new object[] { globals })));
                        }
                    }
                    break;

                case 0:
                    if (!((solutions = BindCandidateTerm(args, env, globals)) == KStream.theEmptyStream))
                    {
                        respclau = PrepareCandidate(env.adjoin((Frame)(solutions.getHead())), globals);
                    }
                    break;

            }

            // No-match handling: under Callxoperator a failure is an empty stream; otherwise a
            // symbol passed as exp becomes the result, and any other value, null included, raises
            // OutOfTheLanguageException.
            if (solutions == KStream.theEmptyStream)
            {
                if (exp == MigrationSymbols.Callxoperator)
                {
                    respclau = KStream.theEmptyStream;
                }
                else
                {
                    if (exp is SymbolAtom)
                    {
                        respclau = exp;
                    }
                    else
                    {
                        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(((Sexp) (exp)));
                    }
                }
            }
            return respclau;
        }
        #endregion // apply
        /// <summary>
        /// The copy keeps closureid but takes the new environment; the constructor ignores globals,
        /// so passing null changes nothing here.
        /// </summary>
        public override ClosureAtom getcopy(Environment env)
        {
            {
                return new RuleClosure(this.closureid, env, null);
            }

        }

        #region "Stream Support"
        /// <summary>
        /// Runs deferred steps for flatmap. Label 0 comes from ExpandSolutions with state (exp,
        /// env, globals) and receives a frame. Label 1 comes from apply's id-1 Callxoperator branch
        /// with state (globals) and receives a value whose head is a frame.
        /// </summary>
        public override Flowable call(int label, Object[] state, Sexp arg)
        {
            Flowable solutions = null;
            switch (label)
            {
                case 1:
                    // The adjoined environment is stored in a static field on InternalFunction
                    // before use, so that field holds the most recent adjoin from any caller.
                    InternalFunction.addjoinresult = env.adjoin((Frame)(arg.getHead()));
                    solutions = InitializeRules(InternalFunction.addjoinresult, (Globals) state[0]);
                    break;
                case 0:
                    // The frame here already holds Functor and Rest; OriginalStructure is added to
                    // it as the solution.
                    solutions = AddResultBinding((Sexp) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
                    break;
            }

            return solutions;
        }
        #endregion //"Stream Support"
    }

}
