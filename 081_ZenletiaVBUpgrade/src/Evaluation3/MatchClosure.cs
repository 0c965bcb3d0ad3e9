/*
 * Accepts a call with exactly one argument when that argument passes the functor check for
 * WithoutMap and nothing follows its first element, then runs a goal chosen from environment
 * variables. apply (closure id 0) runs ExtractGoals → CheckFunctor → CheckTailEmpty, which yields
 * a frame or the empty stream. A non-empty result is adjoined to the closure environment and
 * passed to ApplyTopGoal: directly for the first frame, or through call label 0 for every frame
 * when exp is CallXOperator. ApplyTopGoal either applies ThisKeyword at once or tries
 * MatchWithSchema, whose schema match uses the nested FunctorTailMatcher and SymbolBinder. When
 * the argument does not match, apply returns a symbol unchanged or throws.
 */
using System;

namespace Zenletia.VBUpgrade.Evaluation3
{
    /// <summary>
    /// The environment passed to the base constructor is the env field that apply and call read.
    /// closureid selects the clause, and only id 0 is handled.
    /// </summary>
    [Serializable]
    public class MatchClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// The condition is true only when exp is non-nil and its cdr is nil, so (a) checks a,
        /// while nil or (a b) give the empty stream. The frame starts as PairFrame.nil, and nothing
        /// in this chain adds a binding to it.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExtractGoals(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (!(exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))
            {
                return CheckFunctor(exp.car, cframe, env, globals);
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// A null from wfeFunctorCheckExpression against WithoutMap gives the empty stream. exp is
        /// reassigned to the helper's result, so the Compound cast and the cdr read apply to that
        /// returned value, not to the original argument.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Zenletia.VBUpgrade.Evaluation3.WellKnownSymbols.WithoutMap)) != null))
            {
                return CheckTailEmpty(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Succeeds only when nothing follows the first element of the accepted compound. It then
        /// returns the frame itself, which callers read back through getHead; any remaining element
        /// gives the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckTailEmpty(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return cframe;
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Picks the goal from IsMigratingWebclass. Only a head equal to Globals.FALSE applies
        /// ThisKeyword's value to an empty argument list with a null expression; every other head
        /// value goes to MatchWithSchema.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyTopGoal(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (env.lookupVariable(Zenletia.VBUpgrade.Evaluation3.WellKnownSymbols.IsMigratingWebclass).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
            {
                return env.lookupVariable(Zenletia.VBUpgrade.Evaluation3.WellKnownSymbols.ThisKeyword).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
            }
            return MatchWithSchema(env, globals);
        }

        /// <summary>
        /// Takes the head of CurrentExpression as the pattern and tries three outcomes in order: a
        /// schema match, then the Else binding, then an exception.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchWithSchema(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp pattern = env.lookupVariable(Zenletia.VBUpgrade.Evaluation3.WellKnownSymbols.CurrentExpression).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmpres = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // The same two-matcher list, FunctorTailMatcher then SymbolBinder, both built over
            // this env, is given to MatchSchArgs and to the SchMatcherInternalFunction flatmapped
            // over its output under the Sch symbol. The two lists are built separately, so an edit
            // to one must be made to the other. Only the first resulting frame is used.
            if ((tmpres = new Zenletia.Kablok.Runtime.matcher.MatchSchArgs().apply(new Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList(new Zenletia.VBUpgrade.Evaluation3.MatchClosure.FunctorTailMatcher(env), new Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList(new Zenletia.VBUpgrade.Evaluation3.MatchClosure.SymbolBinder(env), null)), pattern, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.matcher.SchMatcherInternalFunction(Zenletia.VBUpgrade.Evaluation3.WellKnownSymbols.Sch, new Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList(new Zenletia.VBUpgrade.Evaluation3.MatchClosure.FunctorTailMatcher(env), new Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList(new Zenletia.VBUpgrade.Evaluation3.MatchClosure.SymbolBinder(env), null)), pattern, env))) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                // Reassigning the parameter env makes the frame's bindings visible to the
                // ThisKeyword lookup. It does not change the closure's own env field.
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(tmpres.getHead()));
                return env.lookupVariable(Zenletia.VBUpgrade.Evaluation3.WellKnownSymbols.ThisKeyword).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
            }
            else
            {
                // BindExpression binds Else to the whole pattern in a fresh frame. That frame is
                // adjoined, and IdKeyword is then applied to a one-element list holding
                // WebClassName.
                if ((tmpres = BindExpression(pattern, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(tmpres.getHead()));
                    // PlaceholderCompound01 is built on first use and reused afterwards, because
                    // ?? assigns only while it is still null.
                    return env.lookupVariable(Zenletia.VBUpgrade.Evaluation3.WellKnownSymbols.IdKeyword).apply(Zenletia.VBUpgrade.Evaluation3.VbNameTable.PlaceholderCompound01 ?? (Zenletia.VBUpgrade.Evaluation3.VbNameTable.PlaceholderCompound01 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Zenletia.VBUpgrade.Evaluation3.VbNameTable.WebClassName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
                }
                else
                {
                    // Reached only when BindExpression yields the empty stream. The exception
                    // carries MatchCaseName.
                    throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(Zenletia.VBUpgrade.Evaluation3.VbNameTable.MatchCaseName);
                }
            }
        }

        /// <summary>
        /// Binds Else to the whole expression and returns the resulting frame as the Flowable that
        /// MatchWithSchema adjoins before applying IdKeyword.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.Evaluation3.WellKnownSymbols.Else, expr));
            return cframe;
        }

        /// <summary>
        /// Continuation for the GenericInternalFunction(this, 0, { globals }) built in apply. Each
        /// stream element's head is cast to a Frame and adjoined to the closure's env, and state[0]
        /// must be the Globals. Any label other than 0 returns null.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable rs = null;
            switch (label)
            {
                case 0:
                    // The adjoined environment passes through the static
                    // InternalFunction.addjoinresult, which is shared by every user of that type,
                    // and is read on the next line. The read must therefore stay directly after
                    // the write.
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg.getHead()));
                    rs = ApplyTopGoal(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
                    break;
            }
            return rs;
        }

        /// <summary>
        /// Selects which clause apply runs; getcopy carries it over to the copy.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// Only env reaches the base class; globals is not kept.
        /// </summary>
        public MatchClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
            : base(env)
        { this.closureid = cid; }

        /// <summary>
        /// For id 0, a failed ExtractGoals leads to the fallback below. With any other id, _tempRes
        /// stays null, neither branch runs, and null is returned.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable _tempRes = null;
            switch (closureid)
            {
                case 0:
                    _tempRes = ExtractGoals(args, env, globals);
                    if (_tempRes != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        // Without CallXOperator, only the first frame is used and ApplyTopGoal
                        // runs at once. With CallXOperator, every frame is routed through call
                        // label 0, so each solution gets its own ApplyTopGoal.
                        if (exp != Zenletia.VBUpgrade.Evaluation3.WellKnownSymbols.CallXOperator)
                        {
                            res = ApplyTopGoal(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(_tempRes.getHead())), globals);
                        }
                        else
                        {
                            res = _tempRes.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[] { globals }));
                        }
                    }
                    break;
            }
            // Fallback when the argument did not match. Under CallXOperator the result is the
            // empty stream, a SymbolAtom exp is returned as itself, and anything else raises
            // OutOfTheLanguageException carrying exp.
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
        /// Rebinds the same clause to a new environment and passes null for globals, which the
        /// constructor does not store.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
        {
            return new MatchClosure(this.closureid, env, null);
        }

        /// <summary>
        /// Matcher that binds Expr to the expression it is given and returns the extended frame.
        /// Its own code never returns the empty stream.
        /// </summary>
        [Serializable]
        public class SymbolBinder : Zenletia.Kablok.Runtime.matcher.SchMatcherFunc
        {
            private Zenletia.Kablok.Runtime.evaluator.environments.Environment env = null;

            public SymbolBinder(Zenletia.Kablok.Runtime.evaluator.environments.Environment e)
            { env = e; }

            public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.Evaluation3.WellKnownSymbols.Expr, exp));
                return cframe;
            }
        }

        /// <summary>
        /// Matcher that succeeds only when the expression passes the functor check against AmpMe
        /// and nothing follows its first element. On success the frame comes back unchanged;
        /// otherwise the result is the empty stream. match delegates to MatchFunctor.
        /// </summary>
        [Serializable]
        public class FunctorTailMatcher : Zenletia.Kablok.Runtime.matcher.SchMatcherFunc
        {
            private Zenletia.Kablok.Runtime.evaluator.environments.Environment env = null;

            public FunctorTailMatcher(Zenletia.Kablok.Runtime.evaluator.environments.Environment e)
            { env = e; }

            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
            {
                if (((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Zenletia.VBUpgrade.Evaluation3.WellKnownSymbols.AmpMe)) != null))
                {
                    return MatchEmptyTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
                }
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }

            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEmptyTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
            {
                if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                {
                    return cframe;
                }
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }

            public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
            {
                return MatchFunctor(exp, cframe, env, globals);
            }
        }
    }
}
