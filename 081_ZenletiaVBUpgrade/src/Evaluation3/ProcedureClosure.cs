/*
 * Provides three closure clauses chosen by closureid, each following one pattern: match the single
 * argument into a frame of bindings, adjoin that frame to the closure environment, then run a
 * goal. Id 1 binds the argument's head to Functor, its tail to Rest and the argument itself to
 * OriginalStructure. ApplyAndCollect then maps Rest through MapSegment with a new id 2 closure,
 * evaluates Functor and applies the result to the mapped values. Id 2 passes its argument to
 * EvalDepthFirst, and id 0 evaluates it with Eval against the optimized environment. When the
 * argument does not match, apply returns a symbol unchanged or throws.
 */
using System;

namespace Zenletia.VBUpgrade.Evaluation3
{
    /// <summary>
    /// The environment given to the base constructor is the env field read by apply, call and the
    /// goal methods. closureid picks one of ids 0, 1 or 2.
    /// </summary>
    [Serializable]
    public class ProcedureClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// The condition holds only for a non-nil list whose cdr is nil, so nil or two or more
        /// arguments give the empty stream. The single argument is passed on with an empty starting
        /// frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateForms(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (!(exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))
            {
                return EvaluateExpression(exp.car, cframe, env, globals);
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// The continuation stores the original exp, env and globals in its state array in that
        /// order, because call label 0 reads them back by index. OriginalStructure is therefore
        /// bound to the argument as received, not to the value wfeCheckExpression returns, even
        /// though CheckAndEvaluate reassigns its own exp.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable rs = null;
            rs = CheckAndEvaluate(exp, cframe, env, globals);
            return rs.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[] { exp, env, globals }));
        }

        /// <summary>
        /// Adds OriginalStructure to each frame produced by CheckAndEvaluate and returns it. It is
        /// reached only through call label 0.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindArgument(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.Evaluation3.WellKnownSymbols.OriginalStructure, exp));
            return cframe;
        }

        /// <summary>
        /// A null from wfeCheckExpression rejects the argument and gives the empty stream. A
        /// non-null result is cast to Compound and split into head and tail.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckAndEvaluate(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp)) != null))
            {
                return BindFirstAndRest((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp, cframe, env, globals);
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Example: for (f a b), Functor is bound to f and exp moves to (a b) before BindSegment.
        /// An empty compound gives the empty stream instead.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstAndRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.Evaluation3.WellKnownSymbols.Functor, exp.car));
                exp = exp.cdr;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return BindSegment(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Binds Rest to a SegmentAtom built from the tail and nil, then returns the frame. For (f)
        /// the tail is nil, so Rest wraps an empty list.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.Evaluation3.WellKnownSymbols.Rest, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }

        /// <summary>
        /// Expects Functor and Rest in env. NewRest is defined first, from MapSegment applied to
        /// (closure Rest), where closure is a new id 2 ProcedureClosure over this env. Result is
        /// defined next: Eval is applied to (Functor optimized-env), and what it returns is applied
        /// to NewRest crossAppended with nil. The order matters because the second definition looks
        /// up NewRest. Each defined value is forced with forceAllSolutions before the next step.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyAndCollect(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Zenletia.VBUpgrade.Evaluation3.WellKnownSymbols.NewRest, env.lookupVariable(Zenletia.VBUpgrade.Evaluation3.WellKnownSymbols.MapSegment).apply(new Zenletia.VBUpgrade.Evaluation3.ProcedureClosure(2, env, globals).crossCons(env.lookupVariable(Zenletia.VBUpgrade.Evaluation3.WellKnownSymbols.Rest).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Zenletia.VBUpgrade.Evaluation3.WellKnownSymbols.Result, env.lookupVariable(Zenletia.VBUpgrade.Evaluation3.WellKnownSymbols.Eval).apply(env.lookupVariable(Zenletia.VBUpgrade.Evaluation3.WellKnownSymbols.Functor).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.optimize()).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).apply(env.lookupVariable(Zenletia.VBUpgrade.Evaluation3.WellKnownSymbols.NewRest).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals))).forceAllSolutions();
            // Result is read back from the environment, not taken from the defineVariable return
            // value.
            return env.lookupVariable(Zenletia.VBUpgrade.Evaluation3.WellKnownSymbols.Result);
        }

        /// <summary>
        /// Used by clause id 2. It accepts exactly one argument and binds it to XSymbol in a fresh
        /// frame: (a) binds a, while nil or (a b) give the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (!(exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.Evaluation3.WellKnownSymbols.XSymbol, exp.car));
                return cframe;
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Applies EvalDepthFirst to a one-element list holding XSymbol's value. The id 2 closure
        /// that ApplyAndCollect hands to MapSegment therefore sends its single argument through
        /// this goal.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyHeadGoal(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.lookupVariable(Zenletia.VBUpgrade.Evaluation3.WellKnownSymbols.EvalDepthFirst).apply(env.lookupVariable(Zenletia.VBUpgrade.Evaluation3.WellKnownSymbols.XSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
        }

        /// <summary>
        /// Uses the same one-argument check and XSymbol binding as MatchHead; this one serves
        /// clause id 0.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchHeadForm(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (!(exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.Evaluation3.WellKnownSymbols.XSymbol, exp.car));
                return cframe;
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Applies Eval to (X optimized-env), defines Result from it, forces it with
        /// forceAllSolutions and returns Result as looked up from the environment. Unlike
        /// ApplyAndCollect, no second application follows the Eval call.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyOptimized(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Zenletia.VBUpgrade.Evaluation3.WellKnownSymbols.Result, env.lookupVariable(Zenletia.VBUpgrade.Evaluation3.WellKnownSymbols.Eval).apply(env.lookupVariable(Zenletia.VBUpgrade.Evaluation3.WellKnownSymbols.XSymbol).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.optimize()).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals))).forceAllSolutions();
            return env.lookupVariable(Zenletia.VBUpgrade.Evaluation3.WellKnownSymbols.Result);
        }

        /// <summary>
        /// Continuation dispatcher for GenericInternalFunction. Label 1 is clause 1's CallXOperator
        /// path: it expects state { globals } and adjoins the head of arg as a Frame. Label 0 comes
        /// from EvaluateExpression: it expects state { exp, env, globals } and casts arg itself,
        /// not its head, to a Frame. Other labels return null.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable rs = null;
            switch (label)
            {
                case 1:
                    // The adjoined environment passes through the static
                    // InternalFunction.addjoinresult, which is shared by every user of that type,
                    // and is read on the next line. The write and the read must stay together.
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
                    rs = ApplyAndCollect(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
                    break;
                case 0:
                    rs = BindArgument((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
            }
            return rs;
        }


        /// <summary>
        /// Selects the clause apply runs (0, 1 or 2); getcopy carries it over to the copy.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// Only env reaches the base class; globals is not kept.
        /// </summary>
        public ProcedureClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
            : base(env)
        { this.closureid = cid; }

        /// <summary>
        /// Clauses 0 and 2 always continue with the first frame only, while clause 1 also checks
        /// for CallXOperator. An unknown id leaves _tempRes null, skips the fallback and returns
        /// null.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable _tempRes = null;
            switch (closureid)
            {
                case 2:
                    _tempRes = MatchHead(args, env, globals);
                    if (_tempRes != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        res = ApplyHeadGoal(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(_tempRes.getHead())), globals);
                    }
                    break;
                case 1:
                    _tempRes = EvaluateForms(args, env, globals);
                    if (_tempRes != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        // Without CallXOperator, only the first frame is adjoined and
                        // ApplyAndCollect runs once. With it, every frame goes through call label
                        // 1, so each solution is collected separately.
                        if (exp != Zenletia.VBUpgrade.Evaluation3.WellKnownSymbols.CallXOperator)
                        {
                            res = ApplyAndCollect(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(_tempRes.getHead())), globals);
                        }
                        else
                        {
                            res = _tempRes.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object[] { globals }));
                        }
                    }
                    break;
                case 0:
                    _tempRes = MatchHeadForm(args, env, globals);
                    if (_tempRes != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        res = ApplyOptimized(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(_tempRes.getHead())), globals);
                    }
                    break;
            }
            // Fallback for a failed match: the empty stream under CallXOperator, the symbol itself
            // when exp is a SymbolAtom, and otherwise OutOfTheLanguageException carrying exp.
            if (_tempRes == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                if (exp == Zenletia.VBUpgrade.Evaluation3.WellKnownSymbols.CallXOperator)
                {
                    res = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else
                {
                    if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
                    {
                        res = exp;
                    }
                    else
                    {
                        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                    }
                }
            }
            return res;
        }

        /// <summary>
        /// Builds a closure with the same id over a new environment, passing null for globals.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
        {
            return new ProcedureClosure(this.closureid, env, null);
        }

    }
}
