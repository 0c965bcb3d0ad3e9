using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace TyperCorrector
{
	public partial class TypeCorrectionRule: ClosureAtom
	{
        /// <summary>
        /// Adds no logic of its own: it forwards all four arguments to EvaluateRestOperands, so it
        /// succeeds exactly when exp is a bare AmpInteger form with no operands.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateAlternate(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return this
            .EvaluateRestOperands(exp, cframe, env, globals);
        }
        /// <summary>
        /// Matches exp against a form headed by AmpLong that carries no operands. For example,
        /// (AmpLong) yields cframe unchanged, while (AmpLong x) or any other head yields the empty
        /// stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateOperandsChecked(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The helper's result replaces exp, and a non-null result is treated as a Compound
            // whose cdr is the operand list. Null means the head is not AmpLong.
            if (((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpLong)) != null))
            {
                return this
                .CheckEmptyOperands(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                // Failure is signalled by the shared empty-stream object, which callers compare by
                // reference.
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Succeeds only when the operand list is the Compound.nil singleton. The frame passes
        /// through with no new bindings, because a bare functor has nothing to bind.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckEmptyOperands(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Same shape as EvaluateOperandsChecked but for the AmpInteger head. (AmpInteger) matches,
        /// and (AmpInteger 1) does not.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateRestOperands(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // A non-null result is cast to Compound so its cdr can be checked for emptiness.
            if (((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpInteger)) != null))
            {
                return this
                .CheckEmptyRest(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Reference comparison with Compound.nil; any remaining operand, even one, makes the match
        /// fail.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckEmptyRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Same shape as the AmpLong and AmpInteger matchers, for a bare AmpByte form with no
        /// operands.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateTailOperands(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpByte)) != null))
            {
                return this
                .CheckEmptyTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Returns cframe for an empty operand list and the empty stream otherwise, mirroring
        /// CheckEmptyOperands and CheckEmptyRest.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckEmptyTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Handles a condition value that must already be a constant. A symbolic value throws, any
        /// constant other than Globals.FALSE is returned as is, and FALSE triggers the type-based
        /// follow-up below.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateNegatedCondition(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // A symbolic argument cannot be decided here, so evaluation stops with an
            // UnknownErrorException rather than guessing a branch.
            if (arg.symbolicP())
            {
                throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
            }
            // The comparison is by reference against the Globals.FALSE object, so only that exact
            // object takes this branch.
            if (arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
            {
                // If TestHasSolution reports FALSE, solutions is FALSE itself. Otherwise
                // ParentTypeToSpecific is applied to a two-element list: the value of SymbName,
                // and the result of applying SegmentFirst to a one-element list holding
                // SolvedArgs. crossCons builds these lists from the right, ending with
                // Compound.nil.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable solutions = this
                .TestHasSolution(env, globals).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : env.lookupVariable(SymbolCatalog.ParentTypeToSpecific).apply(env.lookupVariable(SymbolCatalog.SymbName).crossCons(env.lookupVariable(SymbolCatalog.SegmentFirst).apply(env.lookupVariable(SymbolCatalog.SolvedArgs).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
                // Whichever stream was chosen, including the FALSE value, is flatmapped through
                // the GenericInternalFunction with index 22, which carries env and globals.
                return solutions.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 22, env, globals));
            }
            else
            {
                // A non-FALSE constant passes through untouched, so only a false condition leads
                // to further work.
                return arg;
            }
        }
        /// <summary>
        /// Takes the head of T's value and reports Globals.TRUE when MatchTypedExpression succeeds
        /// on it from an empty PairFrame, and Globals.FALSE otherwise.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TestHasSolution(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp pair1 = env.lookupVariable(SymbolCatalog.T).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            // Only emptiness matters here. The frame returned by a successful match is discarded,
            // and the outcome is reduced to a boolean constant.
            if ((Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream != (result = this
            .MatchTypedExpression(pair1, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals))))
            {
                return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
            }
        }
        /// <summary>
        /// Succeeds, returning cframe unchanged, exactly when AMHelper.isType says expr is of type
        /// ParentType in this environment. No bindings are added either way.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTypedExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!Zenletia.Kablok.Runtime.matcher.AMHelper.isType(SymbolCatalog.ParentType, expr, env, globals))
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return cframe;
        }
        /// <summary>
        /// Same guard pattern as EvaluateNegatedCondition. A symbolic arg throws, and a non-FALSE
        /// constant is returned.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateAssertion(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (arg.symbolicP())
            {
                // Symbolic conditions are rejected before any environment lookup happens.
                throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
            }
            if (arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
            {
                // On FALSE, IsParentOf is applied to T's whole value, not just its head, and to
                // SegmentFirst of the one-element list holding SolvedArgs. The result is
                // flatmapped through the GenericInternalFunction with index 21. No pre-test runs
                // here, unlike the negated variants.
                return env.lookupVariable(SymbolCatalog.IsParentOf).apply(env.lookupVariable(SymbolCatalog.T).crossCons(env.lookupVariable(SymbolCatalog.SegmentFirst).apply(env.lookupVariable(SymbolCatalog.SolvedArgs).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 21, env, globals));
            }
            else
            {
                return arg;
            }
        }
        /// <summary>
        /// Mirrors EvaluateNegatedCondition, but gates on TestHasAnySolution and calls
        /// IsConvertedToSpecificOrInconsistentArray.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateNegatedAssertion(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (arg.symbolicP())
            {
                throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
            }
            if (arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
            {
                // If the AmpArray test fails, the FALSE value itself becomes the stream. Otherwise
                // the function is applied to T's value and SegmentFirst of the list holding
                // SolvedArgs.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable solutions = this
                .TestHasAnySolution(env, globals).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : env.lookupVariable(SymbolCatalog.IsConvertedToSpecificOrInconsistentArray).apply(env.lookupVariable(SymbolCatalog.T).crossCons(env.lookupVariable(SymbolCatalog.SegmentFirst).apply(env.lookupVariable(SymbolCatalog.SolvedArgs).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
                // The chosen stream, FALSE included, is flatmapped through the
                // GenericInternalFunction with index 20.
                return solutions.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 20, env, globals));
            }
            else
            {
                return arg;
            }
        }
        /// <summary>
        /// Reduces MatchFunctorExpression on the head of T's value to a boolean. TRUE means that
        /// head is an AmpArray form with exactly one operand.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TestHasAnySolution(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp pair1 = env.lookupVariable(SymbolCatalog.T).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            // The match starts from the empty PairFrame, so nothing bound elsewhere can affect it.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame here = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if ((Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream != (result = this
            .MatchFunctorExpression(pair1, here, env, globals))))
            {
                return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
            }
        }
        /// <summary>
        /// Matches an AmpArray-headed form and passes its operands to CheckSingleOperand. For
        /// example, (AmpArray x) succeeds, while (AmpArray) and (AmpArray x y) fail.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpArray)) != null))
            {
                return this
                .CheckSingleOperand(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Succeeds only for a list of exactly one element: not nil, and its cdr is nil. The frame
        /// is returned without binding that element.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckSingleOperand(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
            {
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Guards against symbolic input in the same way as the assertion methods. Both remaining
        /// branches hand back the same object, so any constant argument comes back unchanged.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceConstantArgument(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (arg.symbolicP())
            {
                // Same exception and message as the other constant-only guards, so callers see one
                // failure shape for every symbolic condition.
                throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
            }
            if (arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
            {
                return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
            }
            else
            {
                return arg;
            }
        }
        /// <summary>
        /// Applies Asp with no arguments. Unless its head is FALSE, IsByVal is set to the
        /// TRUE/FALSE outcome of RunPatternSearch. When Asp gives FALSE the conditional just yields
        /// TRUE, and nothing is assigned. Each resulting stream is forced in place with
        /// forceAllSolutions.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunWithSolutions(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            (env.lookupVariable(SymbolCatalog.Asp).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.TRUE : env.setVariable(SymbolCatalog.IsByVal, this
            .RunPatternSearch(env, globals))).forceAllSolutions();
            // IsATypeChanged is set to TRUE on every call, regardless of the Asp outcome, and
            // forced before the final call below.
            env.setVariable(SymbolCatalog.IsATypeChanged, Zenletia.Kablok.Runtime.evaluator.Globals.TRUE).forceAllSolutions();
            // The result of the whole method is GetAstType applied to SymbName's value and
            // SegmentFirst of the list holding SolvedArgs. This is the same argument list that
            // EvaluateNegatedCondition builds for ParentTypeToSpecific.
            return env.lookupVariable(SymbolCatalog.GetAstType).apply(env.lookupVariable(SymbolCatalog.SymbName).crossCons(env.lookupVariable(SymbolCatalog.SegmentFirst).apply(env.lookupVariable(SymbolCatalog.SolvedArgs).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
        }
        /// <summary>
        /// Builds a value by applying Pair to two arguments. The first is Epair applied to the
        /// values of Cn and I; the second is P's value. It takes the head of that result and runs
        /// MatchSequenceExpression on it from an empty frame. Any successful match gives TRUE, and
        /// none gives FALSE.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunPatternSearch(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Only the head of Pair's result stream is matched, so any later elements are ignored.
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp pair1 = env.lookupVariable(SymbolCatalog.Pair).apply(env.lookupVariable(SymbolCatalog.Epair).apply(env.lookupVariable(SymbolCatalog.Cn).crossCons(env.lookupVariable(SymbolCatalog.I).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.P).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame here = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // As in the other Test* helpers, the returned frame is not kept, only whether it was
            // the empty stream.
            if ((Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream != (result = this
            .MatchSequenceExpression(pair1, here, env, globals))))
            {
                return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
            }
        }
        /// <summary>
        /// Requires a Pair-headed form and hands its whole operand list, of any length, to
        /// MatchSequenceOperands.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSequenceExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.Pair)) != null))
            {
                return this
                .MatchSequenceOperands(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Matches the first operand with EvaluateFunctorArgument, which binds C and N. Each
        /// resulting frame is flatmapped into the GenericInternalFunction with index 19, which also
        /// carries the remaining operands (exp.cdr). An empty operand list fails at once.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSequenceOperands(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                return this
                .EvaluateFunctorArgument(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 19, exp.cdr, env, globals));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Accepts exactly one operand and matches it with EvaluateFunctorOperand. Zero operands,
        /// or two or more, yield the empty stream without looking at them.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSingleOperand(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
            {
                return this
                .EvaluateFunctorOperand(exp.car, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Requires an Epair-headed form and checks its operands with EvaluateBindingForm against
        /// the incoming frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFunctorOperand(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.Epair)) != null))
            {
                return this
                .EvaluateBindingForm(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Expects cframe to already bind C. The first operand must be equalp to C's first value;
        /// then exactly one operand must remain, and it is bound to S. For example, with C bound to
        /// a: (a b) binds S to b; (x b) fails when x is not equalp a; (a) and (a b c) fail on
        /// arity.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateBindingForm(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Checking for nil first keeps exp.car from being read on an empty list. getBinding is
            // called on the frame, so C must be bound there for this to work.
            if (((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && cframe.getBinding(SymbolCatalog.C).firstValue().equalp(exp.car)))
            {
                // Drops the matched first operand so that the arity check below sees only what
                // follows it.
                exp = exp.cdr;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // Exactly one operand must be left. This is the value that AddMatchBinding binds to S.
            if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                return this
                .ApplyMatchResult(this
                .AddMatchBinding(exp.car, cframe, env, globals), env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Takes the frame from a binding step and keeps it only if SegmentIncludes, evaluated with
        /// that frame adjoined to env, does not reject it. An empty input short-circuits to the
        /// empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyMatchResult(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmp;
            if ((matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else
            {
                // The cast assumes a non-empty match result is a Frame. adjoin puts its bindings,
                // such as S, in reach of the lookups done by ExtendEnvironmentFrame.
                tmp = this
                .ExtendEnvironmentFrame(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult), globals);
                if ((tmp == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
                {
                    tmp = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else
                {
                    // A singleton result is decided at once: the FALSE object rejects the match,
                    // and any other single value accepts it and returns the original frame.
                    if ((tmp.isSingletonStream()))
                    {
                        // The comparison is by reference against Globals.FALSE, so only that exact
                        // object counts as rejection.
                        if ((tmp != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
                        {
                            tmp = matchresult;
                        }
                        else
                        {
                            tmp = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                        }
                    }
                    else
                    {
                        // A stream of several results is not decided here. It is flatmapped
                        // through the GenericInternalFunction with index 18, which carries the
                        // match frame.
                        tmp = tmp.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 18, matchresult));
                    }
                }
                return tmp;
            }
        }
        /// <summary>
        /// Applies SegmentIncludes to the values of N and S, looked up in env. ApplyMatchResult
        /// calls it with the match frame adjoined, so S there is the one bound by AddMatchBinding.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExtendEnvironmentFrame(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.lookupVariable(SymbolCatalog.SegmentIncludes).apply(env.lookupVariable(SymbolCatalog.N).crossCons(env.lookupVariable(SymbolCatalog.S).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
        }
        /// <summary>
        /// Binds S to exp in cframe and returns the frame that addBinding produces, which always
        /// counts as a successful match. It never fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddMatchBinding(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.S, exp));
            return cframe;
        }
        /// <summary>
        /// Requires an Epair-headed form and passes its operands to BindTwoOperands2, which fills
        /// in C and N.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFunctorArgument(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.Epair)) != null))
            {
                return this
                .BindTwoOperands2(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Accepts exactly two operands, binding C to the first and N to the second. For example,
        /// (x y) gives C=x and N=y, while one or three operands give the empty stream and no
        /// bindings.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTwoOperands2(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The length check comes first, so the car and cdr reads below can rely on both
            // elements being present.
            if ((exp.Length() == 2))
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.C, exp.car));
                // Steps to the second element, so that N is bound to it rather than to the first
                // one again.
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.N, exp.car));
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Reduces EvaluateInterleaved, run on the head of T's value from an empty PairFrame, to
        /// Globals.TRUE when it returns anything but the empty stream, and to Globals.FALSE
        /// otherwise.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunWithAllSolutions(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp pair1 = env.lookupVariable(SymbolCatalog.T).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame here = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // The stream from EvaluateInterleaved is only compared with the empty stream; its
            // contents are not used.
            if ((Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream != (result = this
            .EvaluateInterleaved(pair1, here, env, globals))))
            {
                return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
            }
        }
    }
    
}
