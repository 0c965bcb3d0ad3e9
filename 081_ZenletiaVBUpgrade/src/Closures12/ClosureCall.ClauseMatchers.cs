/*
 * Inspects the expression at the head of the FixedCtrlArray variable and, from its shape, picks
 * the control-array name to return. EvaluateClauses tries a fixed series of matchers in order.
 * Each matcher walks nested DotType, DotWith and IdType functor forms through small helpers that
 * peel off one argument at a time and record captured parts as bindings in a frame. A matcher
 * signals failure by returning the KStream.theEmptyStream singleton. The first matcher that does
 * not fail has its frame adjoined to the environment, and some branches then compute and store a
 * Container value before returning the CtrlArrayName binding. If nothing matches,
 * VbFunctionMap.ControlArrayMarker is returned.
 */
namespace Zenletia.VBUpgrade.Closures12
{
    using global::Zenletia.Kablok.Runtime.evaluator;
    using global::Zenletia.Kablok.Runtime.evaluator.environments;
    using global::Zenletia.Kablok.Runtime.evaluator.streams;
    using global::Zenletia.Kablok.Runtime.matcher;
    using global::Zenletia.Kablok.Runtime.parser.sexpressions;
    using global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using global::Zenletia.Kablok.Runtime.utils;
    public partial class ClosureCall : ClosureAtom
    {
        /// <summary>
        /// The order of the branches sets precedence. MatchAssertHead, MatchGoalHead,
        /// MatchRuleClause and MatchTermClause all accept a DotType form, so a DotType expression
        /// reaches a later branch only when every earlier one returned the empty stream.
        /// </summary>
        public  Flowable EvaluateClauses(Environment env, Globals globals)
        {
            // The head of the FixedCtrlArray value is the single expression that every matcher
            // below inspects.
            Sexp exp = env.lookupVariable(SymbolCatalog.FixedCtrlArray).getHead();
            Flowable matched = null;
            // Matchers start from the empty frame and add bindings as they capture parts of the
            // expression.
            Frame cframe = PairFrame.nil;
            // Failure is the theEmptyStream singleton, and the casts to object make each test a
            // plain reference comparison with no overloaded equality involved.
            if ((object)(matched = MatchNameClause(exp, cframe, env, globals)) != (object)KStream.theEmptyStream)
            {
                // The head of the match result is used as a frame and adjoined, so the lookups
                // that follow see the bindings made by the matcher.
                env = env.adjoin((Frame)matched.getHead());
                // This branch returns the bound name directly and computes no Container value.
                return env.lookupVariable(SymbolCatalog.CtrlArrayName);
            }
            else if ((object)(matched = MatchAssertHead(exp, cframe, env, globals)) != (object)KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)matched.getHead());
                // Container is computed and stored here before the CtrlArrayName binding is
                // returned.
                return RecordAssertSolutions(env, globals);
            }
            else if ((object)(matched = MatchGoalHead(exp, cframe, env, globals)) != (object)KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)matched.getHead());
                return RecordGoalSolutions(env, globals);
            }
            else if ((object)(matched = MatchRuleClause(exp, cframe, env, globals)) != (object)KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)matched.getHead());
                // Like the first branch, this one returns the bound name without touching
                // Container.
                return env.lookupVariable(SymbolCatalog.CtrlArrayName);
            }
            else if ((object)(matched = MatchTermClause(exp, cframe, env, globals)) != (object)KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)matched.getHead());
                // The term form also binds Cont, and RecordTermSolutions reads that binding.
                return RecordTermSolutions(env, globals);
            }
            else if ((object)(matched = MatchFinalClause(exp, cframe, env, globals)) != (object)KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)matched.getHead());
                return RecordAllSolutions(env, globals);
            }
            else
            {
                // This branch is reached only when all six matchers returned the empty stream.
                matched = PairFrame.nil;
                return VbFunctionMap.ControlArrayMarker;
            }
        }
        /// <summary>
        /// Applies the GetFirstElementFromWithStack value with an empty argument list, then wraps
        /// that result by crossCons onto the empty list. ArrowRes is applied to that wrapped list
        /// and the outcome is stored in Container. All solutions of what setVariable returns are
        /// then forced, and the CtrlArrayName bound by the matched clause is returned.
        /// RecordGoalSolutions performs the same steps.
        /// </summary>
        public Flowable RecordAllSolutions(Environment env, Globals globals)
        {
            env.setVariable(SymbolCatalog.Container, env.lookupVariable(SymbolCatalog.ArrowRes).apply(env.lookupVariable(SymbolCatalog.GetFirstElementFromWithStack).apply(Compound.nil, null, globals).crossCons(Compound.nil), null, globals)).forceAllSolutions();
            return env.lookupVariable(SymbolCatalog.CtrlArrayName);
        }
        /// <summary>
        /// Accepts a DotWith form with exactly one argument, which must itself be an IdType form of
        /// one argument. For example, (DotWith (IdType x)) yields a frame binding CtrlArrayName to
        /// x.
        /// </summary>
        public Flowable MatchFinalClause(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // A non-null check result is treated as a Compound whose cdr is the argument list.
            if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolCatalog.DotWith)) != null)
            {
                return ParseFinalClauseHead(((Compound)(object)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        public Flowable ParseFinalClauseHead(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Exactly one argument is required: the list must be non-empty with a nil tail, so
            // zero arguments or two or more arguments fail.
            if ((object)exp != (object)Compound.nil && (object)exp.cdr == (object)Compound.nil)
            {
                return MatchBindingClause(exp.car, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        public Flowable MatchBindingClause(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolCatalog.IdType)) != null)
            {
                return BindSingleTerm(((Compound)(object)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// This tail step is shared by several patterns. Given exactly one argument, it binds
        /// CtrlArrayName to that argument and returns the extended frame as the success value.
        /// </summary>
        public Flowable BindSingleTerm(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((object)exp != (object)Compound.nil && (object)exp.cdr == (object)Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(SymbolCatalog.CtrlArrayName, (Flowable)exp.car));
                // The frame itself is the success result; EvaluateClauses reads it back through
                // getHead.
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Follows the same steps as RecordAllSolutions, except that ArrowRes is applied to the
        /// Cont value from the environment rather than to the result of
        /// GetFirstElementFromWithStack.
        /// </summary>
        public Flowable RecordTermSolutions(Environment env, Globals globals)
        {
            env.setVariable(SymbolCatalog.Container, env.lookupVariable(SymbolCatalog.ArrowRes).apply(env.lookupVariable(SymbolCatalog.Cont).crossCons(Compound.nil), null, globals)).forceAllSolutions();
            return env.lookupVariable(SymbolCatalog.CtrlArrayName);
        }
        /// <summary>
        /// Accepts a DotType form with exactly two arguments, the second of which is an IdType form
        /// of one argument. For (DotType a (IdType b)), the frame binds Cont to a and CtrlArrayName
        /// to b.
        /// </summary>
        public Flowable MatchTermClause(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolCatalog.DotType)) != null)
            {
                return BindFirstTerm(((Compound)(object)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        public Flowable BindFirstTerm(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // The first argument can be any expression, and it is bound to Cont without
            // inspection. An empty argument list fails.
            if (exp != Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(SymbolCatalog.Cont, (Flowable)exp.car));
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            // After the first argument is consumed, exactly one argument must remain.
            if ((object)exp != (object)Compound.nil && (object)exp.cdr == (object)Compound.nil)
            {
                return MatchSecondTerm(exp.car, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        public Flowable MatchSecondTerm(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolCatalog.IdType)) != null)
            {
                return BindSecondTerm(((Compound)(object)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        public Flowable BindSecondTerm(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((object)exp != (object)Compound.nil && (object)exp.cdr == (object)Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(SymbolCatalog.CtrlArrayName, (Flowable)exp.car));
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Accepts a DotType form whose first argument is an IdType form of one argument, which
        /// binds CtrlArrayName. The remaining arguments are passed on through a flatmap
        /// continuation.
        /// </summary>
        public Flowable MatchRuleClause(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolCatalog.DotType)) != null)
            {
                return FlatMapRuleBody(((Compound)(object)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        public Flowable FlatMapRuleBody(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                // The first argument is matched here. flatmap then continues from that result
                // using the GenericInternalFunction built below, which carries this instance, the
                // number 10 and the remaining arguments together with env and globals.
                Flowable fl__type9 = MatchGoalClause(exp.car, cframe, env, globals);
                ClosureCall o__type16 = this;
                int n__type10 = 10;
                object[] p__type7 = new object[3] { exp.cdr, env, globals };
                return fl__type9.flatmap(new GenericInternalFunction(o__type16, n__type10, p__type7));
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Accepts a list of exactly one element that is an IdType form whose single argument
        /// equals VbFunctionMap.ItemName. On success the incoming frame is returned unchanged, for
        /// example with (IdType ItemName).
        /// </summary>
        public Flowable ValidateRuleClause(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((object)exp != (object)Compound.nil && (object)exp.cdr == (object)Compound.nil)
            {
                return MatchRuleHead(exp.car, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        public Flowable MatchRuleHead(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolCatalog.IdType)) != null)
            {
                return CheckEmptyRuleTail(((Compound)(object)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        public Flowable CheckEmptyRuleTail(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // All three conditions must hold, and no binding is added on success.
            if ((object)exp != (object)Compound.nil && (object)exp.cdr == (object)Compound.nil && exp.car.equalp((Sexp)VbFunctionMap.ItemName))
            {
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Matches an IdType form of one argument and binds CtrlArrayName to that argument; it
        /// serves as the first argument of the rule form.
        /// </summary>
        public Flowable MatchGoalClause(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolCatalog.IdType)) != null)
            {
                return BindGoalTerm(((Compound)(object)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        public Flowable BindGoalTerm(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((object)exp != (object)Compound.nil && (object)exp.cdr == (object)Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(SymbolCatalog.CtrlArrayName, (Flowable)exp.car));
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Performs the same steps as RecordAllSolutions, storing the result in Container and
        /// returning CtrlArrayName.
        /// </summary>
        public Flowable RecordGoalSolutions(Environment env, Globals globals)
        {
            env.setVariable(SymbolCatalog.Container, env.lookupVariable(SymbolCatalog.ArrowRes).apply(env.lookupVariable(SymbolCatalog.GetFirstElementFromWithStack).apply(Compound.nil, null, globals).crossCons(Compound.nil), null, globals)).forceAllSolutions();
            return env.lookupVariable(SymbolCatalog.CtrlArrayName);
        }
        /// <summary>
        /// Accepts a DotType form whose first argument is a DotWith form wrapping a single IdType
        /// form of one argument, as checked by MatchQueryGoal. The remaining arguments go to the
        /// flatmap continuation. For example, a first argument of (DotWith (IdType x)) binds
        /// CtrlArrayName to x.
        /// </summary>
        public Flowable MatchGoalHead(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolCatalog.DotType)) != null)
            {
                return FlatMapGoalBody(((Compound)(object)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        public Flowable FlatMapGoalBody(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                // Uses the same continuation pattern as FlatMapRuleBody, with the number 9 in
                // place of 10.
                Flowable fl__type8 = MatchQueryGoal(exp.car, cframe, env, globals);
                ClosureCall o__type15 = this;
                int n__type9 = 9;
                object[] p__type6 = new object[3] { exp.cdr, env, globals };
                return fl__type8.flatmap(new GenericInternalFunction(o__type15, n__type9, p__type6));
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Performs the same check as ValidateRuleClause: exactly one remaining IdType form whose
        /// argument equals VbFunctionMap.ItemName, returning the frame unchanged.
        /// </summary>
        public Flowable ValidateQueryClause(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((object)exp != (object)Compound.nil && (object)exp.cdr == (object)Compound.nil)
            {
                return MatchQueryHead(exp.car, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        public Flowable MatchQueryHead(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolCatalog.IdType)) != null)
            {
                return CheckEmptyQueryTail(((Compound)(object)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        public Flowable CheckEmptyQueryTail(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((object)exp != (object)Compound.nil && (object)exp.cdr == (object)Compound.nil && exp.car.equalp((Sexp)VbFunctionMap.ItemName))
            {
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Accepts (DotWith (IdType x)) and binds CtrlArrayName to x, by way of ValidateQueryGoal,
        /// MatchAssertClause and BindAssertTerm.
        /// </summary>
        public Flowable MatchQueryGoal(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolCatalog.DotWith)) != null)
            {
                return ValidateQueryGoal(((Compound)(object)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        public Flowable ValidateQueryGoal(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // The DotWith form must carry exactly one argument; otherwise the match fails.
            if ((object)exp != (object)Compound.nil && (object)exp.cdr == (object)Compound.nil)
            {
                return MatchAssertClause(exp.car, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        public Flowable MatchAssertClause(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolCatalog.IdType)) != null)
            {
                return BindAssertTerm(((Compound)(object)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Binds CtrlArrayName only when exactly one argument is present; any other count yields
        /// the empty stream.
        /// </summary>
        public Flowable BindAssertTerm(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((object)exp != (object)Compound.nil && (object)exp.cdr == (object)Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(SymbolCatalog.CtrlArrayName, (Flowable)exp.car));
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Performs the same steps as RecordTermSolutions: ArrowRes is applied to the one-element
        /// list built from Cont, and the outcome is stored in Container. Cont is read from the
        /// environment, so it must be bound there for the lookup to succeed.
        /// </summary>
        public Flowable RecordAssertSolutions(Environment env, Globals globals)
        {
            env.setVariable(SymbolCatalog.Container, env.lookupVariable(SymbolCatalog.ArrowRes).apply(env.lookupVariable(SymbolCatalog.Cont).crossCons(Compound.nil), null, globals)).forceAllSolutions();
            return env.lookupVariable(SymbolCatalog.CtrlArrayName);
        }
        /// <summary>
        /// Accepts a DotType form with at least one argument. The first argument is passed to
        /// MatchAssertBody, and the remaining ones go into the continuation.
        /// </summary>
        public Flowable MatchAssertHead(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolCatalog.DotType)) != null)
            {
                return FlatMapAssertBody(((Compound)(object)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        public Flowable FlatMapAssertBody(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                // Uses the same continuation pattern as the other flatmap helpers, here with the
                // number 8.
                Flowable fl__type7 = MatchAssertBody(exp.car, cframe, env, globals);
                ClosureCall o__type14 = this;
                int n__type8 = 8;
                object[] p__type5 = new object[3] { exp.cdr, env, globals };
                return fl__type7.flatmap(new GenericInternalFunction(o__type14, n__type8, p__type5));
            }
            return KStream.theEmptyStream;
        }
    }
}
