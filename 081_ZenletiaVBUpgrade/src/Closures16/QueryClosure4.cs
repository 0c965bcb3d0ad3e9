/*
 * Matches s-expression program trees against fixed patterns and builds rewritten trees from the
 * parts it captures. The field closureid picks which of four entry patterns apply runs. Each
 * pattern is checked by a chain of small matchers that add bindings to a Frame and return either
 * that frame or KStream.theEmptyStream. When a matcher yields a stream of frames, the next step is
 * deferred through flatmap or interleave under a numbered label, which call later routes back to
 * the right method. State is shared through static caches in CompoundCache and through
 * InternalFunction.addjoinresult.
 */
namespace Zenletia.VBUpgrade.Closures16 {
    /// <summary>
    /// All matchers below share one rule: success is a Frame, itself a Flowable, holding the
    /// bindings found so far. Failure is the single KStream.theEmptyStream instance, which callers
    /// test with reference equality. The result of addBinding is always reassigned, so a caller
    /// must go on with the frame that is returned.
    /// </summary>
    [System.Serializable]
    public class QueryClosure4 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        /// <summary>
        /// Entry pattern for closureid 3. It takes exactly two arguments and binds the first to
        /// Control and the second to Stats in a fresh frame. Any other count, including none,
        /// yields theEmptyStream, which apply treats as no match. Example: args (c s) give
        /// {Control=c, Stats=s}, while (c) or (c s t) fail.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPairArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Starts from the empty PairFrame, so the result holds only what this call extracts.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame a = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Length is checked before any car is read, so a short list never gets walked past its
            // end.
            if (exp.Length() == 2) {
                a = a.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.Control, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                a = a.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.Stats, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                return a;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Runs for closureid 3 once BindPairArguments has matched. It defines ControlNameKey in
        /// env from ResolveTypeBinding and calls forceAllSolutions on the defined value, so the
        /// name is computed right here. SolveGoal builds its log entry from ControlNameKey through
        /// lookupVariable, so the define has to come before that call.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineThenSolve(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(RuleSymbols.ControlNameKey, ResolveTypeBinding(env, globals))).forceAllSolutions();
            // env now holds ControlNameKey as well as the Control and Stats bindings that apply
            // adjoined.
            return SolveGoal(env, globals);
        }
        /// <summary>
        /// Rewrites the statement list of one control. It applies the Segment value to (Control
        /// Stats), takes the head of the resulting stream, and tries two patterns in order. The
        /// first is an assignment with some other statement before it; the second is an assignment
        /// as the first statement. Only the first frame of a matching pattern is used, so one call
        /// changes at most one assignment. If neither pattern matches, Stats comes back as it was.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SolveGoal(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // a must be a SegmentAtom whose value is the two-item list (control statements). Both
            // pattern methods reject anything else with theEmptyStream.
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp a = env.lookupVariable(RuleSymbols.Segment).apply(env.lookupVariable(RuleSymbols.Control).crossCons(env.lookupVariable(RuleSymbols.Stats).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable b = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame c = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // First pattern: the second segment item is a Seq. Somewhere in its arguments there
            // must be a statement that is not of type Ewi2064Logged, followed directly by an
            // assignment to the control's property. The test relies on MatchSegmentInGoal
            // returning the exact theEmptyStream instance on failure.
            bool d = (object)(b = MatchSegmentInGoal(a, c, env, globals)) == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            if (!d) {
                // Only b.getHead() is adjoined. That is the first solution of the lazy stream from
                // InterleaveSegments, so later positions that would also match are never forced.
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)b.getHead());
                // Builds (CurrControl (Seq S0... Prev entry Assignment S1...)) and passes it to
                // AddNotUpgradedEwisScrollbarExtMode. crossAppend splices the S0 and S1 segments
                // in element by element, while crossCons adds single items, so the LogAndGetEwi
                // result lands between Prev and the assignment. LogAndGetEwi gets
                // LogMWasNotUpgraded, the cached code and message atoms, the ControlNameKey value
                // and the property atom. Example: Seq args (p q A r), with A the matching
                // assignment, give S0=(p), Prev=q, S1=(r) and the output Seq (p q entry A r).
                return env.lookupVariable(RuleSymbols.AddNotUpgradedEwisScrollbarExtMode).apply(env.lookupVariable(RuleSymbols.CurrControl).crossCons(env.lookupVariable(RuleSymbols.Seq).apply(env.lookupVariable(RuleSymbols.S0).crossAppend(env.lookupVariable(RuleSymbols.Prev).crossCons(env.lookupVariable(RuleSymbols.LogAndGetEwi).apply(env.lookupVariable(RuleSymbols.LogMWasNotUpgraded).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CompoundCache.EwiCodeAtom).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CompoundCache.EwiMessageAtom).crossCons(env.lookupVariable(RuleSymbols.ControlNameKey).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CompoundCache.PropertyNameAtom).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(RuleSymbols.Assignment).crossCons(env.lookupVariable(RuleSymbols.S1).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            } else {
                // Second pattern, tried only when the first fails. Here the assignment must be the
                // very first Seq argument, a case the first pattern cannot match because it needs
                // a Prev statement in front of the assignment.
                d = (object)(b = MatchSegmentValue(a, c, env, globals)) == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                if (!d) {
                    env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)b.getHead());
                    // Same output shape as the first branch but without S0 and Prev: (CurrControl
                    // (Seq entry Assignment S1...)). Example: Seq args (A r) give (Seq entry A r).
                    return env.lookupVariable(RuleSymbols.AddNotUpgradedEwisScrollbarExtMode).apply(env.lookupVariable(RuleSymbols.CurrControl).crossCons(env.lookupVariable(RuleSymbols.Seq).apply(env.lookupVariable(RuleSymbols.LogAndGetEwi).apply(env.lookupVariable(RuleSymbols.LogMWasNotUpgraded).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CompoundCache.EwiCodeAtom).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CompoundCache.EwiMessageAtom).crossCons(env.lookupVariable(RuleSymbols.ControlNameKey).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CompoundCache.PropertyNameAtom).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(RuleSymbols.Assignment).crossCons(env.lookupVariable(RuleSymbols.S1).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
                } else {
                    // Neither pattern matched. env is extended with the head of an empty frame,
                    // and the unchanged Stats value is returned, so the caller still gets a value.
                    b = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                    env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)b.getHead());
                    // Stats is the second argument bound in BindPairArguments, so the statements
                    // pass through as they came in.
                    return env.lookupVariable(RuleSymbols.Stats);
                }
            }
        }
        /// <summary>
        /// Entry of the second pattern. Only a SegmentAtom can match, and its segmentValue list is
        /// walked by MatchFirstElement. Any other Sexp, including a plain compound, yields
        /// theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentValue(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) {
                return MatchFirstElement(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)(object)exp).segmentValue(), cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Requires a list of exactly two items. It binds the first to CurrControl and passes the
        /// second to MatchFunctorRest. An empty list, a one-item list or a list of three or more
        /// all fail.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstElement(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            bool a = (object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            if (!a) {
                // CurrControl is bound before the deeper matchers run, because MatchSymbolThenRest
                // later compares the DotKey target with this value.
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.CurrControl, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // Once the first item is dropped, a is true when nothing remains or when more than one
            // item remains. The match goes on only when exactly one item is left.
            a = (object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !((object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
            if (!a) {
                // The single remaining item is the statement list, which must be a Seq.
                return MatchFunctorRest(exp.car, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Requires a compound whose functor is Seq. wfeFunctorCheckExpression returns it non-null
        /// in that case, and its cdr is the Seq's argument list.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorRest(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)RuleSymbols.Seq)) != null) {
                return MatchArgumentList(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Matches the first Seq argument as the assignment and defers the rest of the list. The
        /// stream from MatchExpressionHead is flatmapped under label 16, so call runs
        /// BindSegmentFromCompound on the remaining arguments for each frame it yields. An empty
        /// argument list fails at once, since the assignment has to be there.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchArgumentList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                // exp.car is the statement that must be the assignment; in this pattern nothing
                // may come before it.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable c = MatchExpressionHead(exp.car, cframe, env, globals);
                QueryClosure4 d = this;
                // Label 16 and the state {remaining Seq arguments, env, globals} must stay in step
                // with case 16 in call, which reads these three slots by index.
                int e = 16;
                object[] b = new object[3];
                b[0] = exp.cdr;
                b[1] = env;
                b[2] = globals;
                return c.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)d, e, b));
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Binds S1 to every Seq argument after the assignment. It cannot fail, so any remainder is
        /// accepted, including none.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentFromCompound(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return BindSegmentAtom(exp, exp, cframe, env, globals);
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentAtom(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // SegmentAtom(exp, nil) runs from the start of exp to the end of the list, so S1
            // stands for the whole remainder. Example: a remainder of (r s) gives S1 spanning (r
            // s), and nil gives an empty segment.
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.S1, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
        /// <summary>
        /// Matches the assignment shape, then uses label 15 to record the whole statement. Because
        /// of the flatmap, BindSingleValue runs once for each frame from MatchUnaryFunctor and gets
        /// that frame as arg in call.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchExpressionHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable a = null;
            a = MatchUnaryFunctor(exp, cframe, env, globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable c = a;
            QueryClosure4 d = this;
            int e = 15;
            object[] b = new object[3];
            b[0] = exp;
            b[1] = env;
            b[2] = globals;
            return c.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)d, e, b));
        }
        /// <summary>
        /// Binds Assignment to the whole statement rather than to a part of it, so the builder in
        /// SolveGoal puts the original assignment back unchanged after the log entry.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleValue(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.Assignment, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp));
            return cframe;
        }
        /// <summary>
        /// Requires an AssignOp compound and passes its argument list on; anything else fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchUnaryFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)RuleSymbols.AssignOp)) != null) {
                return MatchFunctorArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// The first AssignOp argument must be a DotKey access on the current control. Label 14
        /// then checks the remaining arguments with BindSingleElement. An AssignOp with no
        /// arguments fails here.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable c = MatchQueryFunctor(exp.car, cframe, env, globals);
                QueryClosure4 d = this;
                // State slot 0 holds the AssignOp arguments after the target, which is what
                // BindSingleElement checks.
                int e = 14;
                object[] b = new object[3];
                b[0] = exp.cdr;
                b[1] = env;
                b[2] = globals;
                return c.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)d, e, b));
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Accepts exactly one remaining AssignOp argument and binds it to Value, so the assignment
        /// must have one target and one value. Zero values, or two or more, yield theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleElement(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : !((object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.Value, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Requires a DotKey compound and passes its arguments to MatchSymbolThenRest.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchQueryFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)RuleSymbols.DotKey)) != null) {
                return MatchSymbolThenRest(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Checks a two-part DotKey argument list. The first item must be equalp to the value
        /// already bound to CurrControl, and exactly one item must follow, which has to match
        /// MatchRelationFunctor. Example: with CurrControl bound to c, the args (c (IdKey prop))
        /// pass (IdKey prop) on, while (d (IdKey prop)) or (c x y) fail.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSymbolThenRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // getBinding for CurrControl requires that MatchFirstElement has already bound it in
            // this frame. The check reads that binding's first value, not the environment.
            bool a = (object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !cframe.getBinding(RuleSymbols.CurrControl).firstValue().equalp(exp.car);
            if (!a) {
                exp = exp.cdr;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // Same single-remainder test as in MatchFirstElement: the access must name exactly one
            // member after the control.
            a = (object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !((object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
            if (!a) {
                return MatchRelationFunctor(exp.car, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Requires an IdKey compound and passes its arguments to MatchNilOrSingleAtom.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRelationFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)RuleSymbols.IdKey)) != null) {
                return MatchNilOrSingleAtom(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Returns the frame unchanged only for a one-item list whose item is equalp to
        /// CompoundCache.PropertyNameAtom, which ties the match to that one property. An empty
        /// list, extra items or any other name fail.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNilOrSingleAtom(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // The ternary makes an empty list count as failure before exp.cdr or exp.car is read.
            if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : (object)exp.cdr != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CompoundCache.PropertyNameAtom))) {
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Entry of the first pattern. Like MatchSegmentValue it accepts only a SegmentAtom, but
        /// its list goes to MatchBindingPair, which searches the Seq for an assignment at a later
        /// position.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentInGoal(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) {
                return MatchBindingPair(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)(object)exp).segmentValue(), cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Same shape test as MatchFirstElement: exactly two items, the first bound to CurrControl
        /// for the later equalp checks, the second passed on to MatchFunctorFirstArg.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBindingPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            bool a = (object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            if (!a) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.CurrControl, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            a = (object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !((object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
            if (!a) {
                return MatchFunctorFirstArg(exp.car, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Requires a Seq compound and passes its argument list to MatchFunctorTail.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorFirstArg(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)RuleSymbols.Seq)) != null) {
                return MatchFunctorTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Starts the position search with both the cursor and the segment start set to the whole
        /// argument list, so S0 begins empty.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return InterleaveSegments(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Searches the statement list lazily for positions where MatchInterleavedTail succeeds.
        /// exp is the cursor and iseg the fixed start, and S0 is bound to a SegmentAtom running
        /// from iseg up to the cursor, which holds the statements before Prev. Positions that fail
        /// are skipped in the loop. At the first success, the frames found there are returned
        /// interleaved with a promise that resumes the search one step further on. Example: (p q A
        /// r) fails at p, because q is not an assignment, and then at q gives S0=(p), Prev=q,
        /// Assignment=A, S1=(r).
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveSegments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // a keeps the frame without S0, so the resumed search can bind a fresh S0 for its own
            // position.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame a = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable b = null;
            // c starts empty, with start and end both at exp. It is bound once, and the loop then
            // moves its end instead of binding again.
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom c = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.S0, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)c));
            // Each pass tests one cursor position and either returns or moves the cursor one item
            // on.
            while (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                // Each try uses the frame that already holds S0, so the frames produced here carry
                // the prefix as it stands at this cursor. c is not moved after a success, because
                // the method returns.
                bool d = (object)(b = MatchInterleavedTail(exp, cframe, env, globals)) == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                if (!d) {
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable g = b;
                    QueryClosure4 h = this;
                    // Label 13 makes call resume the search at exp.cdr. Its state has five slots
                    // that case 13 reads by index: the cursor, the segment start, the frame
                    // without S0, env and globals. interleave takes a Forzable, so the rest of the
                    // search runs only when the consumer asks for more frames.
                    int i = 13;
                    object[] e = new object[5];
                    e[0] = exp;
                    e[1] = iseg;
                    // Slot 2 is the frame saved in a, so the next position does not inherit this
                    // position's S0 binding.
                    e[2] = a;
                    e[3] = env;
                    e[4] = globals;
                    return g.interleave((Zenletia.Kablok.Runtime.evaluator.streams.Forzable)new Zenletia.Kablok.Runtime.utils.GenericPromise((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)h, i, e));
                }
                // No match at this position. Moving the cursor and c's end on by one item folds
                // the current statement into S0. Example: after failing at p, S0 spans (p).
                exp = exp.cdr;
                c.setEnd(exp);
            }
            // The loop ends with exp at nil, and MatchInterleavedTail fails on an empty list, so
            // reaching this line yields theEmptyStream.
            return MatchInterleavedTail(exp, cframe, env, globals);
        }
        /// <summary>
        /// Tests one cursor position. The item at the cursor becomes Prev and must not be of type
        /// Ewi2064Logged. A following item must exist and match the assignment pattern through
        /// MatchInterleaveFunctor, and label 12 then binds the rest as S1. A cursor on the last
        /// item fails because nothing follows it.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchInterleavedTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            bool a = (object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            if (!a) {
                // CheckNotType returns the frame when the item is of type Ewi2064Logged and
                // theEmptyStream otherwise. A non-empty result here therefore means the item has
                // that type, and the position is rejected.
                a = (object)CheckNotType(exp.car, cframe, env, globals) == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                if (!a) {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                // Prev is bound only after the type test, so only an accepted statement reaches
                // the output builder.
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.Prev, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // After Prev is removed, an empty remainder means there is no assignment to match, so
            // the position fails.
            a = (object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            if (!a) {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable c = MatchInterleaveFunctor(exp.car, cframe, env, globals);
                QueryClosure4 d = this;
                // Label 12, with state {items after the assignment, env, globals}, binds S1
                // through BindRestSegment for each frame.
                int e = 12;
                object[] b = new object[3];
                b[0] = exp.cdr;
                b[1] = env;
                b[2] = globals;
                return c.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)d, e, b));
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Binds S1 from the item after the assignment to the end of the list. Like
        /// BindSegmentFromCompound, it never fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRestSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return BindSegmentFromExpression(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// SegmentAtom(exp, nil) spans exp to its end. Example: with (r s) after the assignment, S1
        /// holds r and s, which crossAppend in SolveGoal splices back as separate statements.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentFromExpression(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.S1, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
        /// <summary>
        /// Matches the item after Prev as the assignment. Label 11 then binds the whole statement
        /// to Assignment for each frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchInterleaveFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable a = null;
            a = MatchInterleaveHead(exp, cframe, env, globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable c = a;
            QueryClosure4 d = this;
            int e = 11;
            object[] b = new object[3];
            b[0] = exp;
            b[1] = env;
            b[2] = globals;
            return c.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)d, e, b));
        }
        /// <summary>
        /// Counterpart of BindSingleValue in the first pattern. Binding the whole statement lets
        /// SolveGoal put it back unchanged right after the new log entry.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.Assignment, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp));
            return cframe;
        }
        /// <summary>
        /// Requires an AssignOp compound and passes its arguments to MatchInterleaveRest.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchInterleaveHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)RuleSymbols.AssignOp)) != null) {
                return MatchInterleaveRest(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// The first AssignOp argument must be the DotKey access to CurrControl's property. Label
        /// 10 then requires exactly one more argument, bound to Value. An AssignOp with no
        /// arguments fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchInterleaveRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable c = MatchNegatedFunctor(exp.car, cframe, env, globals);
                QueryClosure4 d = this;
                int e = 10;
                object[] b = new object[3];
                b[0] = exp.cdr;
                b[1] = env;
                b[2] = globals;
                return c.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)d, e, b));
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Same rule as BindSingleElement: exactly one item, bound to Value; zero items or several
        /// fail.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleOrNil(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : !((object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.Value, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Requires a DotKey compound and passes its arguments to MatchNegatedArgs.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNegatedFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)RuleSymbols.DotKey)) != null) {
                return MatchNegatedArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Mirrors MatchSymbolThenRest. The first DotKey argument must be equalp to the CurrControl
        /// value bound by MatchBindingPair, and exactly one more argument must follow and match
        /// MatchNegatedHead.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNegatedArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            bool a = (object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !cframe.getBinding(RuleSymbols.CurrControl).firstValue().equalp(exp.car);
            if (!a) {
                exp = exp.cdr;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            a = (object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !((object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
            if (!a) {
                return MatchNegatedHead(exp.car, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Requires an IdKey compound and passes its arguments to MatchNegatedTail.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNegatedHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)RuleSymbols.IdKey)) != null) {
                return MatchNegatedTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Returns the frame unchanged only when the list holds one item equalp to
        /// CompoundCache.PropertyNameAtom; anything else fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNegatedTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : (object)exp.cdr != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CompoundCache.PropertyNameAtom))) {
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Returns the frame only when AMHelper.isType reports exp as being of type Ewi2064Logged,
        /// and theEmptyStream otherwise. MatchInterleavedTail inverts this result, so a statement
        /// of that type cannot be Prev.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckNotType(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!Zenletia.Kablok.Runtime.matcher.AMHelper.isType(RuleSymbols.Ewi2064Logged, exp, env, globals)) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return cframe;
        }
        /// <summary>
        /// Derives the control name used in the log entry. It takes the head of Control, and if
        /// that is an IdKey compound with exactly one argument, it returns that argument through
        /// the Name binding. Any other shape falls back to CompoundCache.DefaultControlName.
        /// Example: Control (IdKey n) gives n, while a plain symbol gives the default.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveTypeBinding(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp a = env.lookupVariable(RuleSymbols.Control).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable b = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame c = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!((object)(b = MatchTypeHead(a, c, env, globals)) == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)b.getHead());
                // Name is readable here only because the matched frame was adjoined on the line
                // before.
                return env.lookupVariable(RuleSymbols.Name);
            } else {
                b = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                // The default keeps DefineThenSolve from ever defining ControlNameKey without a
                // value.
                return CompoundCache.DefaultControlName;
            }
        }
        /// <summary>
        /// Requires an IdKey compound and passes its argument list to BindTypeName.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTypeHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)RuleSymbols.IdKey)) != null) {
                return BindTypeName(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Binds Name to the single IdKey argument. An empty or longer argument list fails, which
        /// sends ResolveTypeBinding to its default.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTypeName(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : !((object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.Name, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Entry pattern for closureid 2. It requires exactly one argument and matches it against
        /// the declaration pattern, starting from a fresh empty frame. No argument, or several,
        /// fail with theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRuleHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame a = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : !((object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                return MatchRuleBody(exp.car, a, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Matches the seven-field declaration. Label 8 then binds the whole declaration to SubDecl
        /// in each frame, so later steps can pass the original form on.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRuleBody(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable a = null;
            a = MatchRuleFunctor(exp, cframe, env, globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable c = a;
            QueryClosure4 d = this;
            int e = 8;
            object[] b = new object[3];
            b[0] = exp;
            b[1] = env;
            b[2] = globals;
            return c.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)d, e, b));
        }
        /// <summary>
        /// Binding SubDecl to the unchanged declaration lets ApplyRuleResult pass it to
        /// GeneralEventCorrection.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRuleHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.SubDecl, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp));
            return cframe;
        }
        /// <summary>
        /// Requires a VbSubDecl compound and passes its arguments to BindSevenRuleFields.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRuleFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)RuleSymbols.VbSubDecl)) != null) {
                return BindSevenRuleFields(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Requires exactly seven arguments and binds them in order to Modifiers, TypeKey,
        /// MethodName, Args, Imps, Body and HandlesName; any other count fails. ApplyRuleResult
        /// reads MethodName from these bindings.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSevenRuleFields(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // The length test comes first, so the seven car and cdr steps below never run off the
            // end of the list.
            if (exp.Length() == 7) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.Modifiers, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.TypeKey, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.MethodName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.Args, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.Imps, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.Body, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.HandlesName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Runs after a declaration has matched for closureid 2, with its frame adjoined to env.
        /// Three forced calls run in order before the result. First, CompNameKey is defined from
        /// ComponentNameFromEventName applied to MethodName. Next, UseRule is called on
        /// SelectiveRulesManager with the two cached selective-rule atoms and that name. Last,
        /// LogDifferentBehaviorEwi is applied to two cached atoms. The result is
        /// GeneralEventCorrection applied to SpreadEventLeaveRowParamCorrection and the SubDecl
        /// declaration.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyRuleResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(RuleSymbols.CompNameKey, env.lookupVariable(RuleSymbols.ComponentNameFromEventName).apply(env.lookupVariable(RuleSymbols.MethodName).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals))).forceAllSolutions();
            // Reads the CompNameKey defined just above, so the two statements must keep this
            // order. The returned stream is discarded, and forceAllSolutions drives it through
            // here.
            Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(RuleSymbols.UseRule, env.lookupVariable(RuleSymbols.SelectiveRulesManager)).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CompoundCache.SelectiveRuleGroupAtom).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CompoundCache.SelectiveRuleKindAtom).crossCons(env.lookupVariable(RuleSymbols.CompNameKey).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).forceAllSolutions();
            // a is looked up once and applied below to the cached argument list.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable a = env.lookupVariable(RuleSymbols.LogDifferentBehaviorEwi);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound b;
            // The two-atom argument list is built on first use and stored in the static
            // CompoundCache.DifferentBehaviorArgs, so every later call reuses that same compound
            // instance.
            if ((object)CompoundCache.DifferentBehaviorArgs != null) b = CompoundCache.DifferentBehaviorArgs; else {
                b = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CompoundCache.DifferentBehaviorFirstAtom, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CompoundCache.DifferentBehaviorSecondAtom, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
                CompoundCache.DifferentBehaviorArgs = b;
            }
            // Forced for the same reason as the UseRule call: its result is not used, only its
            // effects.
            a.apply(b, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).forceAllSolutions();
            return env.lookupVariable(RuleSymbols.GeneralEventCorrection).apply(env.lookupVariable(RuleSymbols.SpreadEventLeaveRowParamCorrection).crossCons(env.lookupVariable(RuleSymbols.SubDecl).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
        }
        /// <summary>
        /// Entry pattern for closureid 1. It takes exactly two arguments and binds the first to
        /// EventParamName and the second to Args. Other counts fail with theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRuleCallPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame a = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // A list of any other length, including an empty one, fails before any binding is
            // made.
            if (exp.Length() == 2) {
                a = a.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.EventParamName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                a = a.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.Args, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                return a;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Forwarding step for closureid 1; ResolveGoalBody does all the work.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveFirstGoal(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return ResolveGoalBody(env, globals);
        }
        /// <summary>
        /// Rewrites a seven-parameter list into seven definitions. The head of Args must be a
        /// SegmentAtom holding exactly seven VbArg compounds of three fields each. The third field
        /// of each is bound, in order, to Row, RowWasLast, RowChanged, AllCellsHaveData, NewRow,
        /// NewRowIsLast and Cancel. Only the first solution is used. On success the result is
        /// Segment applied to seven Def forms, and otherwise Segment applied to an empty list.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveGoalBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp a = env.lookupVariable(RuleSymbols.Args).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable b = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame c = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // The seven items are taken one per matcher, in a chain linked by labels 7 down to 2.
            // MatchGoalFirst insists that the seventh item is the last one, so a list of six or
            // eight fails.
            if (!((object)(b = MatchSegmentGoal(a, c, env, globals)) == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)b.getHead());
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable f = env.lookupVariable(RuleSymbols.Segment);
                // Def is looked up once for n; the later definitions look it up again each time.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable g = env.lookupVariable(RuleSymbols.Def);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable h = env.lookupVariable(RuleSymbols.Row);
                // Each IntegerP or BooleanP call takes no arguments and supplies the type part of
                // a Def.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable i = env.lookupVariable(RuleSymbols.IntegerP).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable j = env.lookupVariable(RuleSymbols.DotKey);
                // k builds (IdKey EventParamName), the object side of the member access that
                // initializes Row.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable k = env.lookupVariable(RuleSymbols.IdKey).apply(env.lookupVariable(RuleSymbols.EventParamName).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable l = env.lookupVariable(RuleSymbols.IdKey);
                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m;
                // Like the other cached argument lists, this one-item list holding RowIdAtom is
                // created on first use and kept in CompoundCache.RowIdArgs for reuse.
                if ((object)CompoundCache.RowIdArgs != null) m = CompoundCache.RowIdArgs; else {
                    m = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CompoundCache.RowIdAtom, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                    CompoundCache.RowIdArgs = m;
                }
                // n is Def(Row, IntegerP(), DotKey(IdKey(EventParamName), IdKey(RowIdAtom))). The
                // name bound from the first parameter gets an integer type and is read from a
                // member of the event parameter.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable n = g.apply(h.crossCons(i.crossCons(j.apply(k.crossCons(l.apply(m, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
                // o, p and q define RowWasLast as boolean FALSE, RowChanged as boolean TRUE and
                // AllCellsHaveData as boolean FALSE, each under the name bound from its own
                // parameter.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable o = env.lookupVariable(RuleSymbols.Def).apply(env.lookupVariable(RuleSymbols.RowWasLast).crossCons(env.lookupVariable(RuleSymbols.BooleanP).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable p = env.lookupVariable(RuleSymbols.Def).apply(env.lookupVariable(RuleSymbols.RowChanged).crossCons(env.lookupVariable(RuleSymbols.BooleanP).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.evaluator.Globals.TRUE).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable q = env.lookupVariable(RuleSymbols.Def).apply(env.lookupVariable(RuleSymbols.AllCellsHaveData).crossCons(env.lookupVariable(RuleSymbols.BooleanP).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable r = env.lookupVariable(RuleSymbols.Def);
                // NewRow here is the third field of the fifth parameter, bound by
                // BindTemplateFields.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable s = env.lookupVariable(RuleSymbols.NewRow);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable t = env.lookupVariable(RuleSymbols.IntegerP).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable u = env.lookupVariable(RuleSymbols.DotKey);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable v = env.lookupVariable(RuleSymbols.IdKey).apply(env.lookupVariable(RuleSymbols.EventParamName).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable w = env.lookupVariable(RuleSymbols.IdKey);
                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound x;
                if ((object)CompoundCache.NewRowIdArgs != null) x = CompoundCache.NewRowIdArgs; else {
                    x = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CompoundCache.NewRowIdAtom, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                    CompoundCache.NewRowIdArgs = x;
                }
                // y mirrors n for NewRow and reads the member named by NewRowIdAtom from the event
                // parameter.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable y = r.apply(s.crossCons(t.crossCons(u.apply(v.crossCons(w.apply(x, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
                // z defines NewRowIsLast as an integer set to the cached
                // CompoundCache.NewRowIsLastDefault value.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable z = env.lookupVariable(RuleSymbols.Def).apply(env.lookupVariable(RuleSymbols.NewRowIsLast).crossCons(env.lookupVariable(RuleSymbols.IntegerP).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CompoundCache.NewRowIsLastDefault).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable aa = env.lookupVariable(RuleSymbols.Def);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable ab = env.lookupVariable(RuleSymbols.Cancel);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable ac = env.lookupVariable(RuleSymbols.BooleanP).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable ad = env.lookupVariable(RuleSymbols.DotKey);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable ae = env.lookupVariable(RuleSymbols.IdKey).apply(env.lookupVariable(RuleSymbols.EventParamName).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable af = env.lookupVariable(RuleSymbols.IdKey);
                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ag;
                // The Cancel definition is built inline in the return as a boolean read from the
                // member named by CancelIdAtom on the event parameter.
                if ((object)CompoundCache.CancelIdArgs != null) ag = CompoundCache.CancelIdArgs; else {
                    ag = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CompoundCache.CancelIdAtom, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                    CompoundCache.CancelIdArgs = ag;
                }
                // The seven Defs are consed in the order Row, RowWasLast, RowChanged,
                // AllCellsHaveData, NewRow, NewRowIsLast, Cancel, matching the parameter order,
                // and Segment receives them as one list.
                return f.apply(n.crossCons(o.crossCons(p.crossCons(q.crossCons(y.crossCons(z.crossCons(aa.apply(ab.crossCons(ac.crossCons(ad.apply(ae.crossCons(af.apply(ag, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            } else {
                // No match: the result is Segment applied to an empty list, so the parameters are
                // replaced by nothing.
                b = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)b.getHead());
                return env.lookupVariable(RuleSymbols.Segment).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            }
        }
        /// <summary>
        /// Accepts only a SegmentAtom, whose value list starts the seven-step chain in
        /// MatchGoalArguments.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentGoal(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) {
                return MatchGoalArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)(object)exp).segmentValue(), cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Matches the first VbArg (Row) and defers the rest under label 7. An empty list fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchGoalArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable c = MatchJoinHead(exp.car, cframe, env, globals);
                QueryClosure4 d = this;
                int e = 7;
                object[] b = new object[3];
                b[0] = exp.cdr;
                b[1] = env;
                b[2] = globals;
                return c.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)d, e, b));
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Matches the second item (RowWasLast) and defers the rest under label 6. Each step in
        /// this chain removes one item and passes the remainder on in state[0].
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchGoalTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable c = MatchFilterHead(exp.car, cframe, env, globals);
                QueryClosure4 d = this;
                int e = 6;
                object[] b = new object[3];
                b[0] = exp.cdr;
                b[1] = env;
                b[2] = globals;
                return c.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)d, e, b));
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Third item (RowChanged); label 5 continues the chain.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchGoalList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable c = MatchQueryHead(exp.car, cframe, env, globals);
                QueryClosure4 d = this;
                int e = 5;
                object[] b = new object[3];
                b[0] = exp.cdr;
                b[1] = env;
                b[2] = globals;
                return c.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)d, e, b));
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Fourth item (AllCellsHaveData); label 4 continues the chain.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchGoalPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable c = MatchSolutionHead(exp.car, cframe, env, globals);
                QueryClosure4 d = this;
                int e = 4;
                object[] b = new object[3];
                b[0] = exp.cdr;
                b[1] = env;
                b[2] = globals;
                return c.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)d, e, b));
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Fifth item (NewRow); label 3 continues the chain.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchGoalTriple(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable c = MatchTripleTail(exp.car, cframe, env, globals);
                QueryClosure4 d = this;
                int e = 3;
                object[] b = new object[3];
                b[0] = exp.cdr;
                b[1] = env;
                b[2] = globals;
                return c.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)d, e, b));
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Sixth item (NewRowIsLast); label 2 continues with MatchGoalFirst.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchGoalQuad(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable c = MatchThreeFieldGoal(exp.car, cframe, env, globals);
                QueryClosure4 d = this;
                int e = 2;
                object[] b = new object[3];
                b[0] = exp.cdr;
                b[1] = env;
                b[2] = globals;
                return c.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)d, e, b));
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Seventh and last item. It must be the only one left, which makes the parameter list
        /// exactly seven long.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchGoalFirst(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : !((object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                return MatchGoalHead(exp.car, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Every VbArg matcher in this chain requires a VbArg compound; they differ only in the
        /// field names their binders use.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchGoalHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)RuleSymbols.VbArg)) != null) {
                return BindThreeGoalFields(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Binds the three VbArg fields to F7, CancelType and Cancel; exactly three fields are
        /// required.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindThreeGoalFields(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp.Length() == 3) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.F7, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.CancelType, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.Cancel, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchThreeFieldGoal(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)RuleSymbols.VbArg)) != null) {
                return BindResultFields(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Three fields, bound to F6, NewRowIsLastType and NewRowIsLast.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindResultFields(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp.Length() == 3) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.F6, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.NewRowIsLastType, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.NewRowIsLast, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTripleTail(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)RuleSymbols.VbArg)) != null) {
                return BindTemplateFields(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Three fields, bound to F5, NewRowType and NewRow.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTemplateFields(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp.Length() == 3) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.F5, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.NewRowType, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.NewRow, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSolutionHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)RuleSymbols.VbArg)) != null) {
                return BindSolutionFields(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Three fields, bound to F4, AllCellsHaveDataType and AllCellsHaveData.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSolutionFields(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp.Length() == 3) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.F4, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.AllCellsHaveDataType, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.AllCellsHaveData, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchQueryHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)RuleSymbols.VbArg)) != null) {
                return BindQueryFields(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Three fields, bound to F3, RowChangedType and RowChanged.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindQueryFields(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp.Length() == 3) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.F3, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.RowChangedType, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.RowChanged, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFilterHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)RuleSymbols.VbArg)) != null) {
                return BindFilterFields(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Three fields, bound to F2, RowWasLastType and RowWasLast.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFilterFields(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp.Length() == 3) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.F2, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.RowWasLastType, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.RowWasLast, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchJoinHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)RuleSymbols.VbArg)) != null) {
                return BindJoinFields(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Three fields, bound to F1, RowType and Row. Example: (VbArg a b c) binds F1=a,
        /// RowType=b, Row=c, while (VbArg a b) fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindJoinFields(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp.Length() == 3) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.F1, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.RowType, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.Row, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Entry pattern for closureid 0. It takes exactly one argument and matches the same
        /// seven-field declaration shape as closureid 2, but leads to ResolveProjection.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchProjectHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame a = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : !((object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                return MatchProjectBody(exp.car, a, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Label 0 binds SubDecl to the whole declaration for each frame that MatchProjectStep
        /// yields.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchProjectBody(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable a = null;
            a = MatchProjectStep(exp, cframe, env, globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable c = a;
            QueryClosure4 d = this;
            int e = 0;
            object[] b = new object[3];
            b[0] = exp;
            b[1] = env;
            b[2] = globals;
            return c.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)d, e, b));
        }
        /// <summary>
        /// SubDecl is the only binding ResolveProjection reads.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindProjectResult(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.SubDecl, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp));
            return cframe;
        }
        /// <summary>
        /// Requires a VbSubDecl compound and passes its arguments to BindProjectFields.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchProjectStep(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)RuleSymbols.VbSubDecl)) != null) {
                return BindProjectFields(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Same seven-field binding as BindSevenRuleFields; any count other than seven fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindProjectFields(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp.Length() == 7) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.Modifiers, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.TypeKey, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.MethodName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.Args, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.Imps, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.Body, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.HandlesName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Result for closureid 0: GeneralEventCorrection applied to
        /// SpreadEventBlockSelectedParamCorrection and SubDecl. Unlike ApplyRuleResult, it makes no
        /// other calls first.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveProjection(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(RuleSymbols.GeneralEventCorrection).apply(env.lookupVariable(RuleSymbols.SpreadEventBlockSelectedParamCorrection).crossCons(env.lookupVariable(RuleSymbols.SubDecl).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
        }
        /// <summary>
        /// Dispatcher for deferred steps. GenericInternalFunction and GenericPromise call back here
        /// with the label they were created with. For flatmap labels, arg is the frame from the
        /// previous matcher, and state holds {remainder or whole expression, env, globals}. Label
        /// 13 ignores arg and restarts the segment search. Labels 9 and 1 hold only globals and use
        /// the closure's own env. A label outside 0 to 16 returns null.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable a = null;
            switch (label) {
            case 16:
                a = BindSegmentFromCompound((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                break;
            case 15:
                a = BindSingleValue((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                break;
            case 14:
                a = BindSingleElement((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                break;
            case 13:
                // state[0] is the cursor that matched, so the search resumes at its cdr, using the
                // frame from state[2], which has no S0 yet.
                a = InterleaveSegments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
                break;
            case 12:
                a = BindRestSegment((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                break;
            case 11:
                a = BindSingleExpression((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                break;
            case 10:
                a = MatchSingleOrNil((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                break;
            case 9:
                // The frame's head is adjoined to the closure's env and stored in the static
                // InternalFunction.addjoinresult, which the next line reads back; that field is
                // shared by all users of InternalFunction.
                Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg.getHead());
                a = ApplyRuleResult(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
                break;
            case 8:
                a = BindRuleHead((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                break;
            case 7:
                a = MatchGoalTail((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                break;
            case 6:
                a = MatchGoalList((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                break;
            case 5:
                a = MatchGoalPair((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                break;
            case 4:
                a = MatchGoalTriple((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                break;
            case 3:
                a = MatchGoalQuad((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                break;
            case 2:
                a = MatchGoalFirst((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                break;
            case 1:
                // Same pattern as label 9, leading to ResolveProjection for closureid 0.
                Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg.getHead());
                a = ResolveProjection(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
                break;
            case 0:
                a = BindProjectResult((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                break;
            }
            return a;
        }
        /// <summary>
        /// Selects which of the four entry patterns apply runs: 3 rewrites a control's statements,
        /// 2 and 0 match a seven-field declaration, and 1 rewrites a seven-parameter list. getcopy
        /// carries it into copies.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// globals is accepted but not stored; only env goes to the base ClosureAtom, and cid
        /// selects the pattern.
        /// </summary>
        public QueryClosure4(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env) {
            closureid = cid;
        }
        /// <summary>
        /// Runs the pattern chosen by closureid on args. On a match, closureids 3 and 1 use the
        /// first frame. Closureids 2 and 0 also use only the first frame, unless exp is
        /// RuleSymbols.CallXOperator, in which case every frame is mapped lazily through label 9 or
        /// label 1. With no match, exp decides the outcome: CallXOperator gives theEmptyStream, any
        /// other SymbolAtom is returned as it is, and anything else throws
        /// OutOfTheLanguageException.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable a = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable b = null;
            bool d;
            object[] e;
            switch (closureid) {
            case 3:
                b = BindPairArguments(args, env, globals);
                d = (object)b == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                if (!d) {
                    // DefineThenSolve runs in env extended by the two argument bindings.
                    a = DefineThenSolve(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)b.getHead()), globals);
                }
                break;
            case 2:
                b = MatchRuleHead(args, env, globals);
                d = (object)b == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                if (!d) {
                    // Without CallXOperator only the first declaration frame is adjoined and
                    // rewritten.
                    d = (object)exp == (object)RuleSymbols.CallXOperator;
                    if (!d) {
                        a = ApplyRuleResult(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)b.getHead()), globals);
                    } else {
                        // flatmap under label 9 applies ApplyRuleResult to every frame. state
                        // carries only globals, because call uses the closure's env.
                        Zenletia.Kablok.Runtime.evaluator.streams.Flowable f = b;
                        QueryClosure4 g = this;
                        int h = 9;
                        e = new object[1];
                        e[0] = globals;
                        a = f.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)g, h, e));
                    }
                }
                break;
            case 1:
                b = BindRuleCallPair(args, env, globals);
                d = (object)b == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                if (!d) {
                    a = ResolveFirstGoal(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)b.getHead()), globals);
                }
                break;
            case 0:
                b = MatchProjectHead(args, env, globals);
                d = (object)b == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                if (!d) {
                    // Same choice as closureid 2: CallXOperator asks for every frame, otherwise
                    // only the first is used.
                    d = (object)exp == (object)RuleSymbols.CallXOperator;
                    if (!d) {
                        a = ResolveProjection(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)b.getHead()), globals);
                    } else {
                        Zenletia.Kablok.Runtime.evaluator.streams.Flowable i = b;
                        QueryClosure4 j = this;
                        int k = 1;
                        e = new object[1];
                        e[0] = globals;
                        a = i.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)j, k, e));
                    }
                }
                break;
            }
            // Runs after every case. a is replaced only when b is the empty stream, so a
            // successful match's result is never overwritten here.
            d = !((object)b == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
            if (!d) {
                d = !((object)exp == (object)RuleSymbols.CallXOperator);
                if (!d) {
                    a = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                } else {
                    // A failed match with a non-CallXOperator symbol as exp returns that symbol as
                    // the value.
                    d = !((object)exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom);
                    if (!d) {
                        a = exp;
                    } else {
                        // A failed match whose exp is neither CallXOperator nor a symbol leaves
                        // nothing to return, so the call raises OutOfTheLanguageException with
                        // exp.
                        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                    }
                }
            }
            return a;
        }
        /// <summary>
        /// Creates a fresh instance bound to env with the same closureid. globals is passed as
        /// null, which the constructor does not read.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
            return new QueryClosure4(closureid, env, null);
        }
    }
}
