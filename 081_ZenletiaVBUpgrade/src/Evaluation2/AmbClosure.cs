/*
 * Implements four pattern-matching rules, selected by closureid, that each take a one-element
 * argument list, match it against a nested functor pattern, and compute a name from the bindings.
 * Matching builds frames of variable bindings as Flowable values, and an empty stream means no
 * match. Continuations are numbered labels: each GenericInternalFunction or GenericPromise carries
 * a label and a state array, and the label names the case of call that continues the work with
 * that state and the streamed element. apply runs the chosen match, then either evaluates the rule
 * body in the environment extended with the first frame or, when invoked with CallXOperator,
 * flat-maps the body over every frame.
 */
namespace Zenletia.VBUpgrade.Evaluation2
{
    /// <summary>
    /// Marked serializable, so instances can be serialized with their closureid field and whatever
    /// the base ClosureAtom holds.
    /// </summary>
    [System.Serializable()]
    public class AmbClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// Entry matcher for closure id 3. The match starts from the empty PairFrame, so the
        /// resulting frame holds only the bindings this rule makes. A failure comes back as the
        /// empty stream, which apply treats as no match.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSingle(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

            // The negated test reads "not (empty list or more than one element)", so only a
            // single-element list proceeds. For the list (a b) the cdr is non-nil and the method
            // returns the empty stream.
            if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
            {
                return EvaluateThenBind(exp.car, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }

        }

        /// <summary>
        /// Matches the single argument against the AmpStaticCall pattern. For each frame produced,
        /// continuation label 14 (BindResult) adds a binding of Exp. The state array captures the
        /// argument as given, before MatchFunctor narrows its own local copy, so Exp holds the
        /// complete call form rather than only its operand list.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateThenBind(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult = null;

            matchresult = MatchFunctor(exp, cframe, env, globals);
            return matchresult.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, (int)14, new object[] { exp, env, globals }));
        }

        /// <summary>
        /// Extends the frame with Exp and returns the extended frame directly as the Flowable
        /// result. A frame is itself a Flowable, so no wrapping stream is needed.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindResult(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Exp, exp));
            return cframe;
        }

        /// <summary>
        /// wfeFunctorCheckExpression returns null when the expression is not headed by the given
        /// functor. On success the checked expression is cast to Compound and its cdr, the operand
        /// list, goes to BindPairArgs. The assignment inside the condition replaces only the local
        /// exp.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpStaticCall)) == null))
            {
                return BindPairArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Requires exactly two operands. For operands (a b) the frame gains Item=a and Id=b. Any
        /// other length returns the empty stream, so the whole rule fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPairArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Item, exp.car));
                // Advancing exp makes the next car the second operand.
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Id, exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Body of rule 3, run in an environment that already contains the matched frame. crossCons
        /// builds the argument list from right to left: Id onto nil, then Item onto that. AmpDot is
        /// applied to (Item Id), and GetCompleteName is then applied to a one-element list holding
        /// that dotted result.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildAppliedList(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.lookupVariable(SymbolCatalog.GetCompleteName).apply(env.lookupVariable(SymbolCatalog.AmpDot).apply(env.lookupVariable(SymbolCatalog.Item).crossCons(env.lookupVariable(SymbolCatalog.Id).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
        }

        /// <summary>
        /// Entry matcher for closure id 2. It uses the same single-element rule as EvaluateSingle,
        /// and the element must be an AmpDotWith form.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateOperands(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

            // Same shape test as in EvaluateSingle: nil, or a list with a second element, gives
            // the empty stream.
            if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
            {
                return MatchOperandFunctor(exp.car, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Checks the AmpDotWith functor and hands its operand list to ProcessOperand. A
        /// non-matching head gives the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOperandFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpDotWith)) == null))
            {
                return ProcessOperand(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Takes exactly one operand, binds it as RightSide, and then filters the frame through the
        /// guard in ResolveMatch. With zero operands, or with two or more, the rule fails before
        /// the guard runs.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessOperand(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
            {
                // AddPatternBinding runs first, so the guard can see RightSide in the environment
                // it is evaluated in.
                return ResolveMatch(AddPatternBinding(exp.car, cframe, env, globals), env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }

        }

        /// <summary>
        /// Applies the guard of rule 2 to a candidate frame. An empty candidate short-circuits.
        /// Otherwise TestNotFalse runs in env extended with the candidate: a non-FALSE single value
        /// keeps the candidate, and FALSE drops it. When the guard yields a stream with more than
        /// one element, each element is checked through continuation label 12, which passes the
        /// candidate through for every non-FALSE value.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveMatch(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable Return4 = null;
            if ((matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            Return4 = null;
            // The cast to Frame relies on AddPatternBinding returning a frame rather than a
            // general stream.
            Return4 = TestNotFalse(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult), globals);
            if ((Return4 == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
            {
                Return4 = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else if (Return4.isSingletonStream())
            {
                // The comparison is by reference against the shared Globals.FALSE object, so only
                // that exact instance counts as false.
                if ((Return4 != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
                {
                    Return4 = matchresult;
                }
                else
                {
                    Return4 = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
            else
            {
                // The multi-valued case keeps the candidate once per non-FALSE guard value, so a
                // candidate can appear more than once in the result.
                Return4 = Return4.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, (int)12, new object[] { matchresult }));
            }
            return Return4;
        }

        /// <summary>
        /// Negates EmptySegmentP applied to the current WithExpressionStack. A non-FALSE head gives
        /// FALSE, and a FALSE head gives TRUE, so the guard passes only when the predicate returns
        /// FALSE. Only the head of EmptySegmentP's result is inspected, so any later values of a
        /// multi-valued result have no effect.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TestNotFalse(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return ((env.lookupVariable(SymbolCatalog.EmptySegmentP).apply(env.lookupVariable(SymbolCatalog.WithExpressionStack).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) ? Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : Zenletia.Kablok.Runtime.evaluator.Globals.TRUE);
        }

        /// <summary>
        /// Binds RightSide to the single AmpDotWith operand. Both the guard and the body read it
        /// back by that name.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddPatternBinding(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.RightSide, exp));
            return cframe;
        }

        /// <summary>
        /// Body of rule 2. It calls GetFirstElementFromWithExpressionStack with no arguments and
        /// pairs that value with RightSide. It applies AmpDot to the pair and then applies the
        /// callable that MUtils.the_sexecuting returns for GetCompleteName and the
        /// GlobalSymbolTable value to the dotted result.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildSexecutingCall(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.GetCompleteName, env.lookupVariable(SymbolCatalog.GlobalSymbolTable)).apply(env.lookupVariable(SymbolCatalog.AmpDot).apply(env.lookupVariable(SymbolCatalog.GetFirstElementFromWithExpressionStack).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolCatalog.RightSide).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
        }

        /// <summary>
        /// Entry matcher for closure id 1. It takes one element, which must be an AmpDot form whose
        /// first operand passes a type test.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFirstArg(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

            // Same single-element test as the other entry matchers.
            if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
            {
                return MatchFirstFunctor(exp.car, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Checks the AmpDot functor and passes its operand list to CheckTypedPair.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpDot)) == null))
            {
                return CheckTypedPair(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Requires exactly two operands. The first is not bound: it only has to satisfy
        /// AMHelper.isType for Vb6RefToCurrentProject in the caller's environment, otherwise the
        /// rule fails. The second operand is bound to Id.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckTypedPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp.Length() == 2)
            {
                // The type test runs before any binding, so a rejected first operand leaves
                // nothing behind.
                if (!Zenletia.Kablok.Runtime.matcher.AMHelper.isType(SymbolCatalog.Vb6RefToCurrentProject, exp.car, env, globals))
                {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Id, exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }

        }

        /// <summary>
        /// Body of rule 1. It applies GetCompleteName to the one-element list (Id), so the
        /// type-checked first operand does not reach the result.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyLookupList(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.lookupVariable(SymbolCatalog.GetCompleteName).apply(env.lookupVariable(SymbolCatalog.Id).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
        }

        /// <summary>
        /// Entry matcher for closure id 0, the longest chain in the class. The single element is
        /// bound whole as FullDot. It must then be an AmpDot form with exactly two AmpId subforms:
        /// the first holds one of three atoms and passes CheckTrueGuard, and the second supplies
        /// IdName.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSecond(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

            // Same single-element test; zero elements, or more than one, fail here.
            if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
            {
                return BindSecondArg(exp.car, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Binds FullDot before any structural check, so FullDot holds the argument even if later
        /// steps reject it. A rejection discards the whole frame, so the binding does not outlive a
        /// failed match. Continuation label 9 runs DelegateToStep on each frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSecondArg(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult = null;

            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.FullDot, exp));
            matchresult = cframe;
            return matchresult.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, (int)9, new object[] { exp, env, globals }));
        }

        /// <summary>
        /// Forwards to MatchStepFunctor and serves as the target of continuation label 9.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DelegateToStep(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return MatchStepFunctor(exp, cframe, env, globals);
        }

        /// <summary>
        /// Checks the AmpDot functor and passes the operand list, together with the frame that
        /// already holds FullDot, to EvaluateSequence.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchStepFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpDot)) == null))
            {
                return EvaluateSequence(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Matches the first operand and then the rest, in sequence. The first operand goes through
        /// DelegateEvaluate, which binds Library and LibraryInfo. Each resulting frame is filtered
        /// by CheckTrueGuard through label 6, and survivors continue through label 8 to
        /// EvaluateRest on the remaining operands. An empty operand list returns the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                // The guard is chained before the rest match, so it sees Library and LibraryInfo
                // but not yet IdName or Id. CheckTrueGuard reads neither of those, so this order
                // drops rejected frames before the second operand is examined.
                return DelegateEvaluate(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, (int)6, new object[] { env, globals })).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, (int)8, new object[] { exp.cdr, env, globals }));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// After the first operand, exactly one operand must remain. For (AmpDot x y z) the
        /// remainder (y z) has a non-nil cdr, so the match fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
            {
                return EvaluateWithStream(exp.car, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Matches the last operand as an AmpId form that binds IdName, then binds Id to that whole
        /// operand through label 7.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateWithStream(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult = null;

            matchresult = MatchSequenceFunctor(exp, cframe, env, globals);
            return matchresult.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, (int)7, new object[] { exp, env, globals }));
        }

        /// <summary>
        /// Id receives the complete AmpId form, while IdName holds only its inner operand.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSequenceValue(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Id, exp));
            return cframe;
        }

        /// <summary>
        /// Checks the AmpId functor on the last operand and passes its operand list to
        /// BindSingleValue.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSequenceFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpId)) == null))
            {
                return BindSingleValue(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Accepts exactly one inner operand and binds it to IdName. (AmpId) and (AmpId a b) both
        /// fail.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleValue(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.IdName, exp.car));
            return cframe;
        }

        /// <summary>
        /// Guard for rule 0, evaluated in an environment that holds the frame. It uses EqualP to
        /// compare AmpId applied to CurrentModuleName with Library, then negates the head of that
        /// result. If the two are equal, the guard yields FALSE at once. Only when they differ does
        /// ProbeSuccess run, so the LibraryInfo probe is skipped for a Library equal to the current
        /// module's AmpId form.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckTrueGuard(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return ((env.lookupVariable(SymbolCatalog.EqualP).apply(env.lookupVariable(SymbolCatalog.AmpId).apply(env.lookupVariable(SymbolCatalog.CurrentModuleName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.Library).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) ? Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : Zenletia.Kablok.Runtime.evaluator.Globals.TRUE).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : ProbeSuccess(env, globals);
        }

        /// <summary>
        /// Forwards to EvaluateNested, which matches the first AmpDot operand.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DelegateEvaluate(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return EvaluateNested(exp, cframe, env, globals);
        }

        /// <summary>
        /// Returns TRUE when the head of LibraryInfo is a ToMultipleHashtable form, and FALSE
        /// otherwise. Once the functor matches, BindSegment returns an extended frame, so the
        /// functor check decides the outcome. The frame built for this test is not kept.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProbeSuccess(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Only the head of LibraryInfo is probed, even if GetType produced several values for
            // it.
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp qexp = env.lookupVariable(SymbolCatalog.LibraryInfo).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!((matchresult = MatchProbeFunctor(qexp, cframe, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
            {
                return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
            }
            matchresult = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
        }

        /// <summary>
        /// Functor check for the ToMultipleHashtable probe. A non-matching head gives the empty
        /// stream, which ProbeSuccess turns into FALSE.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchProbeFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ToMultipleHashtable)) == null))
            {
                return EvaluateProbeBody(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Passes the operand list to BindSegment both as the list to bind and as the segment
        /// start.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateProbeBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return BindSegment(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Wraps the entire operand list in a SegmentAtom that runs from exp to nil and binds it to
        /// Flags. The extended frame is both assigned and returned.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Flags, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }

        /// <summary>
        /// Produces alternative frames for the first operand with EvaluateInterleaved. For each
        /// frame it binds Library to that operand (label 4), then computes LibraryInfo (label 3,
        /// then label 2 inside ExecuteGoal).
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateNested(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult = null;

            matchresult = EvaluateInterleaved(exp, cframe, env, globals);
            return matchresult.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, (int)4, new object[] { exp, env, globals }));
        }

        /// <summary>
        /// Target of label 3. ExecuteGoal reads Library from the frame, so exp is not passed on.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DelegateRunTail(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return ExecuteGoal(cframe, env, globals);
        }

        /// <summary>
        /// Library receives the whole first operand, such as the AmpId form, not the atom inside
        /// it. This matches the shape CheckTrueGuard builds by applying AmpId to CurrentModuleName.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTerm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Library, exp));
            return cframe;
        }

        /// <summary>
        /// Applies the GetType callable obtained from GlobalSymbolTable to Library, applies it
        /// again to that result, and binds each resulting value as LibraryInfo through label 2. A
        /// result stream with several values yields several frames, one per value.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExecuteGoal(Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Adjoining makes Library visible to the lookups below. Label 2 extends the frame
            // itself, not this extended environment.
            env = env.adjoin(cframe);
            return Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.GetType, env.lookupVariable(SymbolCatalog.GlobalSymbolTable)).apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.GetType, env.lookupVariable(SymbolCatalog.GlobalSymbolTable)).apply(env.lookupVariable(SymbolCatalog.Library).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, (int)2, new object[] { cframe, env, globals }));
        }

        /// <summary>
        /// Binds one GetType result as LibraryInfo. ProbeSuccess later reads its head.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.LibraryInfo, exp));
            return cframe;
        }

        /// <summary>
        /// Tries three alternatives for the first operand and merges their frames with interleave.
        /// The VbAtom form is tried now. Promise label 1 supplies the VbaAtom form, which in turn
        /// interleaves promise label 0 for the VbRunAtom form. xtempcframe keeps the incoming
        /// frame, so every alternative starts from the same bindings.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateInterleaved(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame xtempcframe = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable lhsexpanded = null;
            lhsexpanded = MatchAssertionFunctor(exp, cframe, env, globals);
            return lhsexpanded.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, (int)1, new object[] { exp, xtempcframe, env, globals }));
        }

        /// <summary>
        /// Target of promise label 0, the last alternative in the chain.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DelegateFirstStep(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return MatchNilFunctor(exp, cframe, env, globals);
        }

        /// <summary>
        /// Target of promise label 1, the middle alternative.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DelegateSecondStep(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return MatchIdentityFunctor(exp, cframe, env, globals);
        }

        /// <summary>
        /// Alternative for an AmpId form whose operand equals VbRunAtom.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNilFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpId)) == null))
            {
                return CheckNilReturn(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Accepts only a single operand that equals VbRunAtom by equalp, and returns the frame
        /// unchanged, so this alternative adds no bindings.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckNilReturn(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The clauses are checked left to right: an empty list, or extra operands, fail before
            // equalp is called on car.
            if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.car.equalp(WellKnownAtoms.VbRunAtom) == false)))
            {
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Alternative for an AmpId form whose operand equals VbaAtom.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchIdentityFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpId)) == null))
            {
                return CheckIdentityStep(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Accepts only a single operand equal to VbaAtom and returns the frame unchanged.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckIdentityStep(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.car.equalp(WellKnownAtoms.VbaAtom) == false)))
            {
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// First alternative, for an AmpId form whose operand equals VbAtom.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAssertionFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpId)) == null))
            {
                return CheckAssertionStep(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }

        }

        /// <summary>
        /// Accepts only a single operand equal to VbAtom and returns the frame unchanged, so
        /// Library is bound afterwards by BindTerm.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckAssertionStep(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.car.equalp(WellKnownAtoms.VbAtom) == false)))
            {
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Body of rule 0. It first defines Module as GetModuleSafe applied to (AmpId IdName), with
        /// all solutions forced. If GetLeftSide of Module equals the value MUtils.the_sexecuting
        /// yields for IdName on Library, the result is StringAppend of Module, DotStringAtom and
        /// IdName. Otherwise ForceDefinition resolves the name through a fresh LibraryInfo.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunDefinition(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Module must be defined before the next statement, because the comparison and the
            // StringAppend branch both look it up. forceAllSolutions evaluates the whole result
            // stream at this point.
            env.defineVariable(SymbolCatalog.Module, env.lookupVariable(SymbolCatalog.GetModuleSafe).apply(env.lookupVariable(SymbolCatalog.AmpId).apply(env.lookupVariable(SymbolCatalog.IdName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)).forceAllSolutions();
            // Worked cases: when EqualP gives a non-FALSE head, the negation is FALSE, its head is
            // FALSE, and the StringAppend branch runs. When EqualP gives FALSE, the negation is
            // TRUE and ForceDefinition runs.
            return ((env.lookupVariable(SymbolCatalog.EqualP).apply(env.lookupVariable(SymbolCatalog.GetLeftSide).apply(env.lookupVariable(SymbolCatalog.Module).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.IdName, env.lookupVariable(SymbolCatalog.Library)).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) ? Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : Zenletia.Kablok.Runtime.evaluator.Globals.TRUE).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? env.lookupVariable(SymbolCatalog.StringAppend).apply(env.lookupVariable(SymbolCatalog.Module).crossCons(WellKnownAtoms.DotStringAtom.crossCons(env.lookupVariable(SymbolCatalog.IdName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals) : ForceDefinition(env, globals);
        }

        /// <summary>
        /// Recomputes LibraryInfo with the same double GetType chain that ExecuteGoal uses, defines
        /// it in env with all solutions forced, and then resolves the qualified name.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ForceDefinition(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Defining LibraryInfo here makes ResolveDefinition's lookup see this value in env.
            env.defineVariable(SymbolCatalog.LibraryInfo, Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.GetType, env.lookupVariable(SymbolCatalog.GlobalSymbolTable)).apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.GetType, env.lookupVariable(SymbolCatalog.GlobalSymbolTable)).apply(env.lookupVariable(SymbolCatalog.Library).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)).forceAllSolutions();
            return ResolveDefinition(env, globals);
        }

        /// <summary>
        /// Calls GetBag through MUtils.the_sexecuting on LibraryInfo with the arguments IdName and
        /// FALSE, and takes the head of the result. If that head is a Bag form with exactly two
        /// operands, the result is StringAppend of its first operand (ModuleNameKey), DotStringAtom
        /// and IdName. Any other head yields UnresolvedAtom.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveDefinition(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp qexp = Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.GetBag, env.lookupVariable(SymbolCatalog.LibraryInfo)).apply(env.lookupVariable(SymbolCatalog.IdName).crossCons(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!((matchresult = MatchResolveFunctor(qexp, cframe, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
            {
                // Only the first match frame is used. It is adjoined so that ModuleNameKey can be
                // looked up for the StringAppend.
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult.getHead());
                return env.lookupVariable(SymbolCatalog.StringAppend).apply(env.lookupVariable(SymbolCatalog.ModuleNameKey).crossCons(WellKnownAtoms.DotStringAtom.crossCons(env.lookupVariable(SymbolCatalog.IdName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
            }
            matchresult = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            return WellKnownAtoms.UnresolvedAtom;
        }

        /// <summary>
        /// Functor check for the Bag form returned by GetBag.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchResolveFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.Bag)) == null))
            {
                return BindResolvedPair(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Requires exactly two operands, binds the first to ModuleNameKey and does not bind the
        /// second.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindResolvedPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.ModuleNameKey, exp.car));
                exp = exp.cdr;
                exp = exp.cdr;
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Dispatches continuations by label. For the flatmap labels, arg is the streamed element,
        /// usually a frame. Promise labels 0 and 1 take everything from state. Each case casts
        /// state in the same order its creator stored it, so changing a state array means changing
        /// the matching case too.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable Return = null;
            switch (label)
            {
                // Labels 15, 13, 11 and 10 form the CallXOperator path of apply. state[0] holds
                // globals, and the body runs in the closure's environment extended with the head
                // of the streamed frame. InternalFunction.addjoinresult holds that environment
                // between the two statements.
                case 15:
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
                    Return = BuildAppliedList(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
                    break;
                // Label 14: arg is a frame from MatchFunctor, and state is exp, env, globals as
                // saved by EvaluateThenBind.
                case 14:
                    Return = BindResult((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                // Label 13: body of rule 2 for one frame.
                case 13:
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
                    Return = BuildSexecutingCall(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
                    break;
                // Labels 12 and 5 keep the saved frame in state[0] for every guard value that is
                // not the FALSE instance, and drop it otherwise.
                case 12:
                    if ((arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
                    {
                        Return = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
                    }
                    else
                    {
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                    break;
                // Label 11: body of rule 1 for one frame.
                case 11:
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
                    Return = ApplyLookupList(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
                    break;
                // Label 10: body of rule 0 for one frame, including the definitions RunDefinition
                // makes in the extended environment.
                case 10:
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
                    Return = RunDefinition(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
                    break;
                // Label 9: continues rule 0 once FullDot is bound. state[0] is the original
                // argument.
                case 9:
                    Return = DelegateToStep((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                // Label 8: matches the operands after the first. state[0] is the remaining list
                // that EvaluateSequence saved.
                case 8:
                    Return = EvaluateRest((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                // Label 7: binds Id once IdName is bound. state[0] is the whole last operand.
                case 7:
                    Return = BindSequenceValue((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                // Label 6 runs CheckTrueGuard on the frame and mirrors ResolveMatch. state holds
                // env and globals, and arg is the frame. A single non-FALSE value keeps the frame,
                // while a multi-valued guard is filtered value by value through label 5.
                case 6:
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
                    result = CheckTrueGuard(((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0]).adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg), (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
                    if ((result == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
                    {
                        Return = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                    else if (result.isSingletonStream())
                    {
                        if ((result != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
                        {
                            return arg;
                        }
                        Return = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                    else
                    {
                        return result.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, (int)5, new object[] { arg }));
                    }
                    break;
                case 5:
                    if ((arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
                    {
                        Return = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
                    }
                    else
                    {
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                    break;
                // Label 4: binds Library, then chains label 3 to compute LibraryInfo on the
                // extended frame.
                case 4:
                    Return = BindTerm((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, (int)3, new object[] { (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], env, (Zenletia.Kablok.Runtime.evaluator.Globals)state[2] }));
                    break;
                // Label 3: runs ExecuteGoal on the frame that now contains Library.
                case 3:
                    Return = DelegateRunTail((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                // Label 2: arg is one GetType result and state[0] is the frame to extend, the
                // reverse of most labels.
                case 2:
                    Return = BindHead(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                // Label 1: the VbaAtom alternative, interleaved with a promise for label 0. That
                // promise reuses the same state, so every alternative starts from the frame saved
                // in EvaluateInterleaved.
                case 1:
                    Return = DelegateSecondStep((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, (int)0, new object[] { (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3] }));
                    break;
                // Label 0: the VbRunAtom alternative, the end of the chain.
                case 0:
                    Return = DelegateFirstStep((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
                    break;
            }
            return Return;
        }

        /// <summary>
        /// Selects the rule apply runs: 3 matches AmpStaticCall, 2 matches AmpDotWith, 1 matches a
        /// type-checked AmpDot, and 0 matches an AmpDot of two AmpId forms. getcopy carries it over
        /// to copies.
        /// </summary>
        public int closureid = (int)0;

        /// <summary>
        /// The environment goes to the base ClosureAtom, and the matchers and bodies later read it
        /// as env.
        /// </summary>
        public AmbClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
        {
            closureid = cid;
        }

        /// <summary>
        /// Runs the rule chosen by closureid on args. A failed match is the empty stream: under
        /// CallXOperator that empty stream is returned, a SymbolAtom exp is returned unchanged, and
        /// any other exp raises OutOfTheLanguageException. On a match without CallXOperator only
        /// the first frame is used. With CallXOperator every frame runs the body through label 15,
        /// 13, 11 or 10.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable Return3 = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            switch (closureid)
            {
                // Rule 3. The three cases below have the same shape and differ only in the
                // matcher, the body and the continuation label.
                case 3:
                    result = EvaluateSingle(args, env, globals);
                    if ((result != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
                    {
                        if ((exp != SymbolCatalog.CallXOperator))
                        {
                            // Non-CallXOperator path: only the head frame is used, so any other
                            // alternative matches are not evaluated.
                            Return3 = BuildAppliedList(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead()), globals);
                        }
                        else
                        {
                            // CallXOperator path: the body is flat-mapped over every frame, and
                            // globals travels in the state array.
                            Return3 = result.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, (int)15, new object[] { globals }));
                        }
                    }
                    break;
                case 2:
                    result = EvaluateOperands(args, env, globals);
                    if ((result != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
                    {
                        if ((exp != SymbolCatalog.CallXOperator))
                        {
                            Return3 = BuildSexecutingCall(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead()), globals);
                        }
                        else
                        {
                            Return3 = result.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, (int)13, new object[] { globals }));
                        }
                    }
                    break;
                case 1:
                    result = EvaluateFirstArg(args, env, globals);
                    if ((result != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
                    {
                        if ((exp != SymbolCatalog.CallXOperator))
                        {
                            Return3 = ApplyLookupList(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead()), globals);
                        }
                        else
                        {
                            Return3 = result.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, (int)11, new object[] { globals }));
                        }
                    }
                    break;
                case 0:
                    result = EvaluateSecond(args, env, globals);
                    if ((result != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
                    {
                        if ((exp != SymbolCatalog.CallXOperator))
                        {
                            Return3 = RunDefinition(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead()), globals);
                        }
                        else
                        {
                            Return3 = result.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, (int)10, new object[] { globals }));
                        }
                    }
                    break;
            }
            // Checked after the switch, so all four rules share one failure policy.
            if ((result == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
            {
                if ((exp == SymbolCatalog.CallXOperator))
                {
                    Return3 = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else if ((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom))
                {
                    Return3 = exp;
                }
                else
                {
                    throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                }
            }
            return Return3;
        }

        /// <summary>
        /// Makes a closure with the same rule id bound to the given environment. The constructor
        /// does not store its globals argument, so passing null changes nothing in the copy.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
        {
            return new AmbClosure(closureid, env, null);
        }
    }
}
