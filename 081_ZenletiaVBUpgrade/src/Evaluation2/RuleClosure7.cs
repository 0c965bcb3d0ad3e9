/*
 * Implements a family of evaluator closures selected by closureid, plus two continuation labels
 * that run through call. Id 1 is the main path: it checks a single expression, binds its head as
 * Functor and its tail as a Rest segment, and ExecuteQuery then passes the id-2 closure, which
 * hands one argument to EvalDepthFirst, to MapSegment over Rest. ExecuteQuery finally applies the
 * evaluated functor to the mapped arguments. Id 0 evaluates a single argument with the optimized
 * environment, and id 3 accepts one argument and returns FALSE. When a pattern fails, the result
 * falls back on exp: the call operator gives an empty stream, a symbol is returned as is, and
 * anything else raises OutOfTheLanguageException.
 */
namespace Zenletia.VBUpgrade.Evaluation2
{
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.exceptions;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.utils;
    using System;
    using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

    [Serializable]
    public class RuleClosure7 : ClosureAtom
    {
        /// <summary>
        /// Read by apply to pick one of ids 0 to 3. call dispatches separately on its own label.
        /// </summary>
        public int @closureid = 0;

        public RuleClosure7(int cid, Environment @env, Globals @globals) : base(@env)
        { this.@closureid = cid; }

        /// <summary>
        /// Accepts only a one-element list but binds nothing, returning the empty frame. The id-3
        /// path ignores the argument's value.
        /// </summary>
        public Flowable CheckSingleArgument(Compound @exp, Environment @env, Globals @globals)
        {
            Frame @rulePattern = PairFrame.nil;
            // Preconditions
            if ((((Sexp)@exp) == Compound.nil || ((Sexp)@exp.cdr) != Compound.nil) == false)
                return rulePattern;
            // End
            return KStream.theEmptyStream;
        }

        public Flowable ReturnFalse(Environment @env, Globals @globals)
        {
            return Globals.FALSE;
        }

        /// <summary>
        /// For a one-element list, hands the sole expression to EvaluateAndFlatMap, starting from
        /// an empty frame. Any other shape gives the empty stream, which apply treats as no match.
        /// </summary>
        public Flowable EvaluateFirstArgument(Compound @exp, Environment @env, Globals @globals)
        {
            Frame @rulePattern = PairFrame.nil;
            // Preconditions
            if ((((Sexp)@exp) == Compound.nil || ((Sexp)@exp.cdr) != Compound.nil) == false)
                return EvaluateAndFlatMap(exp.car, rulePattern, env, globals);
            // End
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Each frame produced by CheckAndEvaluate goes through call label 0, which adds
        /// OriginalStructure. The state holds this method's exp parameter, so the binding keeps the
        /// expression as received, not the value returned by the well-formedness check.
        /// </summary>
        public Flowable EvaluateAndFlatMap(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Flowable auxCFWD;
            auxCFWD = CheckAndEvaluate(exp, cframe, env, globals);
            return auxCFWD.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, (int)0, (object[])new object[] {
				exp, env, globals }));
        }

        /// <summary>
        /// Continuation for label 0: returns the frame extended with OriginalStructure bound to the
        /// expression.
        /// </summary>
        public Flowable BindExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // Generating Binding
            cframe = cframe.addBinding(new Binding(SymbolCatalog.OriginalStructure, (Flowable)exp));
            return cframe;
        }

        /// <summary>
        /// A null from wfeCheckExpression rejects the expression and yields the empty stream.
        /// Otherwise the checked result is taken apart as a compound.
        /// </summary>
        public Flowable CheckAndEvaluate(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // Business Code
            if ((exp = WfeHelper.wfeCheckExpression(exp)) != null)
                return BindHeadAndRest((Compound)(object)exp, cframe, env, globals);
            // End
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// For (f a b), binds Functor to f and moves exp on to (a b). An empty list fails with the
        /// empty stream.
        /// </summary>
        public Flowable BindHeadAndRest(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(SymbolCatalog.Functor, (Flowable)exp.car));
                exp = exp.cdr;
            }
            else
                return KStream.theEmptyStream;
            return BindSegment(exp, exp, cframe, env, globals);
        }

		/// <summary>
		/// Wraps the whole remaining list, from exp to its end, as the Rest segment; for (a b),
		/// Rest covers both a and b.
		/// </summary>
		public Flowable BindSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(SymbolCatalog.Rest, (Flowable)new SegmentAtom(exp, (Compound)Compound.nil)));
        }

        /// <summary>
        /// Runs two forced steps whose order matters, because the second reads NewRest. First,
        /// MapSegment is applied to a fresh id-2 closure and Rest, and its result is stored as
        /// NewRest. Then Eval is applied to Functor and the optimized environment, and the
        /// resulting value is applied to NewRest as its argument list; the outcome is stored and
        /// returned as Result.
        /// </summary>
        public Flowable ExecuteQuery(Environment env, Globals globals)
        {
            ((Sexp)env.defineVariable(SymbolCatalog.NewRest, env.lookupVariable(SymbolCatalog.MapSegment).apply(new RuleClosure7(2, env, globals).crossCons(env.lookupVariable(SymbolCatalog.Rest).crossCons((Flowable)Compound.nil)), (Flowable)null, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolCatalog.Result, env.lookupVariable(SymbolCatalog.Eval).apply(env.lookupVariable(SymbolCatalog.Functor).crossCons(((Sexp)env.optimize()).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).apply(env.lookupVariable(SymbolCatalog.NewRest).crossAppend((Flowable)Compound.nil), (Flowable)null, globals))).forceAllSolutions();
            return env.lookupVariable(SymbolCatalog.Result);
        }

        public Flowable BindFirstArgument(Compound exp, Environment env, Globals globals)
        {
            Frame rulePattern = PairFrame.nil;
            // Preconditions
            if ((((Sexp)exp) == Compound.nil || ((Sexp)exp.cdr) != Compound.nil) == false)
            {
                rulePattern = rulePattern.addBinding(new Binding(SymbolCatalog.X, (Flowable)exp.car));
                return rulePattern;
            }
            // End
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Evaluates the single bound argument X through EvalDepthFirst. This is the id-2 closure
        /// body that ExecuteQuery passes to MapSegment.
        /// </summary>
        public Flowable ApplyWithArgument(Environment env, Globals globals)
        {
            return env.lookupVariable(SymbolCatalog.EvalDepthFirst).apply(env.lookupVariable(SymbolCatalog.X).crossCons((Flowable)Compound.nil), (Flowable)null, globals);
        }

        public Flowable ExtractFirstBinding(Compound exp, Environment env, Globals globals)
        {
            Frame rulePattern = PairFrame.nil;
            // Preconditions
            if ((((Sexp)exp) == Compound.nil || ((Sexp)exp.cdr) != Compound.nil) == false)
            {
                rulePattern = rulePattern.addBinding(new Binding(SymbolCatalog.X, (Flowable)exp.car));
                return rulePattern;
            }
            // End
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Stores in Result the value of Eval applied to X and the optimized environment, forcing
        /// all solutions before reading it back.
        /// </summary>
        public Flowable OptimizeAndStore(Environment env, Globals globals)
        {
            ((Sexp)env.defineVariable(SymbolCatalog.Result, env.lookupVariable(SymbolCatalog.Eval).apply(env.lookupVariable(SymbolCatalog.X).crossCons(((Sexp)env.optimize()).crossCons((Flowable)Compound.nil)), (Flowable)null, globals))).forceAllSolutions();
            return env.lookupVariable(SymbolCatalog.Result);
        }

        /// <summary>
        /// Continuations for GenericInternalFunction. Label 0 comes from EvaluateAndFlatMap with
        /// state [exp, env, globals], and label 1 comes from the id-1 path in apply with state
        /// [globals].
        /// </summary>
        public override Flowable call(int @label, object[] @state, Sexp @arg)
        {
            Flowable @rdnsm = null;
            switch (label)
            {
                case 1:
                    // The adjoined environment is written to the shared static
                    // InternalFunction.addjoinresult before ExecuteQuery runs on it.
                    InternalFunction.addjoinresult = env.adjoin((Frame)(object)arg.getHead());
                    @rdnsm = ExecuteQuery(InternalFunction.addjoinresult, (Globals)state[0]);
                break;
                case 0:
                    @rdnsm = BindExpression((Sexp)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
                break;
            }
            return @rdnsm;
        }

        public override Flowable apply(Compound @args, Flowable exp, Globals @globals)
        {
            Flowable @pfcki = null;
            Flowable @suspsw = null;
            bool @ktyvsn;
            switch (@closureid)
            {
                case 0:
                    @suspsw = ExtractFirstBinding(@args, env, @globals);
                    @ktyvsn = @suspsw == KStream.theEmptyStream;
                    if (! @ktyvsn)
                    {
                        @pfcki = OptimizeAndStore(env.adjoin((Frame)(object)@suspsw.getHead()), @globals);
                    }
                break;
                case 1:
                    @suspsw = EvaluateFirstArgument(@args, env, @globals);
                    @ktyvsn = @suspsw == KStream.theEmptyStream;
                    if (! @ktyvsn)
                    {
                        // When exp is the call operator, every frame in the stream is run through
                        // ExecuteQuery by way of label 1. Otherwise only the head frame is used,
                        // directly.
                        @ktyvsn = exp == SymbolCatalog.CallXOperator;
                        if (! @ktyvsn)
                        {
                            @pfcki = ExecuteQuery(env.adjoin((Frame)(object)@suspsw.getHead()), @globals);
                        }
                        else
                        {
                            @pfcki = @suspsw.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, (int)1, new object[] {
								@globals }));
                        }
                    }
                break;
                case 2:
                    @suspsw = BindFirstArgument(@args, env, @globals);
                    @ktyvsn = @suspsw == KStream.theEmptyStream;
                    if (! @ktyvsn)
                    {
                        @pfcki = ApplyWithArgument(env.adjoin((Frame)(object)@suspsw.getHead()), @globals);
                    }
                break;
                case 3:
                    @suspsw = CheckSingleArgument(@args, env, @globals);
                    @ktyvsn = @suspsw == KStream.theEmptyStream;
                    if (! @ktyvsn)
                    {
                        @pfcki = ReturnFalse(env.adjoin((Frame)(object)@suspsw.getHead()), @globals);
                    }
                break;
            }
            // The fallback depends only on whether the pattern matched. For an id outside 0 to 3,
            // suspsw stays null, the fallback is skipped and null is returned.
            @ktyvsn = ! (@suspsw == KStream.theEmptyStream);
            if (! @ktyvsn)
            {
				 if (exp == SymbolCatalog.CallXOperator)
                {
                    @pfcki = KStream.theEmptyStream;
                }
                else if (exp is SymbolAtom)
                {
                    @pfcki = exp;
                }
                else
                {
                    throw new OutOfTheLanguageException(exp);
                }
            }
            return @pfcki;
        }

        public override ClosureAtom getcopy(Environment @env)
        {
            // The copy keeps the id and takes the new environment. globals is passed as null
            // because the constructor does not keep it.
            return new RuleClosure7(this.@closureid, @env, null);
        }
    }
}
