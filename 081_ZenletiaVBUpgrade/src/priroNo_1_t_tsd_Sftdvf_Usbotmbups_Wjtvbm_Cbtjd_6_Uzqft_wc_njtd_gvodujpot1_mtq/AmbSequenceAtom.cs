/*
 * Rewrites the value bound to the num symbol into a result expression by trying a fixed, ordered
 * list of pattern clauses. RunQuery reduces num against the MsComctlLibPanelStyleConstants table
 * and stores the result under NumRedSymbol. EvaluateClauses3 then matches the head of that value
 * against eight alternatives in turn, and the first one with a nonempty stream wins. Each winning
 * alternative produces an Id call on one constant. When nothing matches, constant inputs go
 * through GetConstValue and GetStatusbarPanelStyle, and anything else becomes a ForceType call.
 * Everything reads and writes the shared env, so RunQuery's definition must exist before
 * EvaluateClauses3 looks it up.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_njtd_gvodujpot1_mtq {
    using System;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.utils;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    
    
    public partial class AmbSequenceAtom : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        
        /// <summary>
        /// Builds the argument frame for a call whose argument list must hold exactly one element,
        /// binding that element to NumSymbol in a frame that starts empty. For example, exp = (x)
        /// yields a frame with NumSymbol bound to x. Both exp = () and exp = (x y) return the empty
        /// stream, which callers treat as a failed match. The returned frame is used as a Flowable,
        /// so success and failure share one return type.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CreateArgumentFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Starts from the empty pair frame so the only binding in the result is the one added
            // below.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame kanren_conde_constraint_lambda_cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            {
                // The short-circuit order matters: exp.cdr is read only after exp is known to be
                // non-nil.
                if (((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                            && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                    kanren_conde_constraint_lambda_cframe = kanren_conde_constraint_lambda_cframe
                        .addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.NumSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                }
                else {
                    // A wrong arity gives the empty stream rather than an exception, so the caller
                    // can compare the result against theEmptyStream.
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                // Reached only when the binding was added above, because the else branch has
                // already returned.
                return kanren_conde_constraint_lambda_cframe;
            }
        }
        
        /// <summary>
        /// Entry point once the argument frame is in env. It applies the procedure bound to
        /// ReduceConstExpSymbol to the two-element list (num, MsComctlLibPanelStyleConstants) and
        /// defines the result as NumRedSymbol. forceAllSolutions makes the definition happen now
        /// rather than lazily. This matters because EvaluateClauses3 looks NumRedSymbol up right
        /// away.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunQuery(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env
                        .defineVariable(RuleSymbols.NumRedSymbol, env.lookupVariable(RuleSymbols.ReduceConstExpSymbol).apply(env.lookupVariable(RuleSymbols.NumSymbol).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(VbConstantMappings.MsComctlLibPanelStyleConstants)).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals))))
                        .forceAllSolutions();
            // Must follow the definition above, since the clause dispatch reads NumRedSymbol from
            // the same env.
            return EvaluateClauses3(env, globals);
        }
        
        /// <summary>
        /// Ordered disjunction over the reduced value: each alternative is tried only when every
        /// earlier one returned theEmptyStream, so the order fixes which result wins when patterns
        /// overlap. A winning alternative's first answer is adjoined to env, then the procedure
        /// bound to IdSymbol is applied to a one-element list holding that alternative's constant.
        /// When all eight fail, the code falls back to a test on whether num is constant.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateClauses3(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Only the first element of the NumRedSymbol value is matched. Any further answers
            // from the reduction are ignored here.
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp kanren_conde_disjunction_exp = env
                    .lookupVariable(RuleSymbols.NumRedSymbol).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable kanren_conde_disjunction_head = null;
            // Every alternative receives this same empty starting frame, so a failed attempt
            // leaves nothing behind for the next one.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame kanren_conde_disjunction_frame0 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // The assignment inside the condition keeps the stream so its head frame can be
            // adjoined. Only getHead is used, so later answers from the stream are never consumed.
            if ((Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream != (kanren_conde_disjunction_head = z160597(kanren_conde_disjunction_exp, kanren_conde_disjunction_frame0, env, globals)))) {
                env = env
                        .adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(kanren_conde_disjunction_head.getHead())));
                // The one-element argument list is built on first use and cached in a static field
                // through ??=, so later calls reuse the same Compound instance. The same caching
                // pattern is used for every CompoundRule field in this method.
                return env
                            .lookupVariable(RuleSymbols.IdSymbol)
                            .apply((VbConstantMappings.CompoundRule77 ?? (VbConstantMappings.CompoundRule77 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VbConstantMappings.ToolStripItemDisplayStyleImageAndText, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
            }
            else {
                // Second alternative, reached only when z160597 produced no answer. A match leads
                // to an Id call on SbrCaps.
                if ((Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream != (kanren_conde_disjunction_head = m60606(kanren_conde_disjunction_exp, kanren_conde_disjunction_frame0, env, globals)))) {
                    env = env
                            .adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(kanren_conde_disjunction_head.getHead())));
                    return env
                                .lookupVariable(RuleSymbols.IdSymbol)
                                .apply((VbConstantMappings.CompoundRule76 ?? (VbConstantMappings.CompoundRule76 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VbConstantMappings.SbrCaps, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
                }
                else {
                    // Third alternative. A match leads to an Id call on SbrNum.
                    if ((Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream != (kanren_conde_disjunction_head = m60614(kanren_conde_disjunction_exp, kanren_conde_disjunction_frame0, env, globals)))) {
                        env = env
                                .adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(kanren_conde_disjunction_head.getHead())));
                        return env
                                    .lookupVariable(RuleSymbols.IdSymbol)
                                    .apply((VbConstantMappings.CompoundRule75 ?? (VbConstantMappings.CompoundRule75 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VbConstantMappings.SbrNum, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
                    }
                    else {
                        // Fourth alternative. A match leads to an Id call on SbrIns.
                        if ((Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream != (kanren_conde_disjunction_head = m60622(kanren_conde_disjunction_exp, kanren_conde_disjunction_frame0, env, globals)))) {
                            env = env
                                    .adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(kanren_conde_disjunction_head.getHead())));
                            return env
                                        .lookupVariable(RuleSymbols.IdSymbol)
                                        .apply((VbConstantMappings.CompoundRule74 ?? (VbConstantMappings.CompoundRule74 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VbConstantMappings.SbrIns, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
                        }
                        else {
                            // Fifth alternative. It matches FourValue, or whatever the deferred
                            // branch of InterleaveNegation accepts, and leads to SbrScrl.
                            if ((Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream != (kanren_conde_disjunction_head = InterleaveNegation(kanren_conde_disjunction_exp, kanren_conde_disjunction_frame0, env, globals)))) {
                                env = env
                                        .adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(kanren_conde_disjunction_head.getHead())));
                                return env
                                            .lookupVariable(RuleSymbols.IdSymbol)
                                            .apply((VbConstantMappings.CompoundRule73 ?? (VbConstantMappings.CompoundRule73 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VbConstantMappings.SbrScrl, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
                            }
                            else {
                                // Sixth alternative. It matches FiveValue or (Id SbrTime), and in
                                // both cases the result is Id applied to SbrTime, so an input
                                // already in that form maps to the same output.
                                if ((Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream != (kanren_conde_disjunction_head = InterleaveFactClause(kanren_conde_disjunction_exp, kanren_conde_disjunction_frame0, env, globals)))) {
                                    env = env
                                            .adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(kanren_conde_disjunction_head.getHead())));
                                    return env
                                                .lookupVariable(RuleSymbols.IdSymbol)
                                                .apply((VbConstantMappings.CompoundRule72 ?? (VbConstantMappings.CompoundRule72 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VbConstantMappings.SbrTime, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
                                }
                                else {
                                    // Seventh alternative. It matches SixValue or (Id SbrDate) and
                                    // yields Id applied to SbrDate.
                                    if ((Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream != (kanren_conde_disjunction_head = InterleaveRuleBody(kanren_conde_disjunction_exp, kanren_conde_disjunction_frame0, env, globals)))) {
                                        env = env
                                                .adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(kanren_conde_disjunction_head.getHead())));
                                        return env
                                                    .lookupVariable(RuleSymbols.IdSymbol)
                                                    .apply((VbConstantMappings.CompoundRule71 ?? (VbConstantMappings.CompoundRule71 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VbConstantMappings.SbrDate, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
                                    }
                                    else {
                                        // Eighth and last pattern alternative. It matches
                                        // SevenValue or (Id SbrKana) and yields Id applied to
                                        // SbrKana.
                                        if ((Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream != (kanren_conde_disjunction_head = InterleaveAssertion(kanren_conde_disjunction_exp, kanren_conde_disjunction_frame0, env, globals)))) {
                                            env = env
                                                    .adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(kanren_conde_disjunction_head.getHead())));
                                            return env
                                                        .lookupVariable(RuleSymbols.IdSymbol)
                                                        .apply((VbConstantMappings.CompoundRule70 ?? (VbConstantMappings.CompoundRule70 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VbConstantMappings.SbrKana, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
                                        }
                                        else {
                                            // No alternative matched. The head of the empty pair
                                            // frame is still adjoined, so the code below runs with
                                            // one more frame on env, just as in the matched
                                            // branches.
                                            kanren_conde_disjunction_head = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                                            env = env
                                                    .adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(kanren_conde_disjunction_head.getHead())));
                                            // Any value other than Globals.FALSE counts as true,
                                            // so a nil or other non-FALSE result from IsConst
                                            // takes the constant path.
                                            if ((env.lookupVariable(RuleSymbols.IsConstSymbol)
                                                        .apply(env.lookupVariable(RuleSymbols.NumSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)
                                                        .getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) {
                                                // Constant inputs are resolved to their value before
                                                // a style is chosen.
                                                return EvaluateNegatedQuery(env, globals);
                                            }
                                            else {
                                                // Non-constant inputs are not resolved here. The
                                                // result is ForceType applied to
                                                // (Type(PanelStyleConstants), num), which wraps num
                                                // with the type derived from PanelStyleConstants.
                                                // EvaluateNegatedQuery ends with the same
                                                // expression, and it shares the cached
                                                // CompoundRule69.
                                                return env
                                                            .lookupVariable(RuleSymbols.ForceTypeSymbol)
                                                            .apply(env.lookupVariable(RuleSymbols.TypeSymbol)
                                                                        .apply((VbConstantMappings.CompoundRule69 ?? (VbConstantMappings.CompoundRule69 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VbConstantMappings.PanelStyleConstants, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals)
                                                                        .crossCons(env.lookupVariable(RuleSymbols.NumSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Handles a num that IsConst accepted. It defines ConstValueSymbol as GetConstValue(num)
        /// and forces it at once, so the lookups below see it. If the value satisfies
        /// IntegerPredicate, the result is GetStatusbarPanelStyle applied to that value. Otherwise
        /// it falls back to the same ForceType expression as EvaluateClauses3, built from the
        /// original num and not from the resolved value.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateNegatedQuery(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env
                        .defineVariable(RuleSymbols.ConstValueSymbol, env.lookupVariable(RuleSymbols.GetConstValueSymbol).apply(env.lookupVariable(RuleSymbols.NumSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals))))
                        .forceAllSolutions();
            // As elsewhere, only an exact Globals.FALSE result counts as failure of the integer
            // test.
            if ((env.lookupVariable(RuleSymbols.IntegerPredicateSymbol)
                        .apply(env.lookupVariable(RuleSymbols.ConstValueSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)
                        .getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) {
                // The resolved constant value is passed here, not num itself.
                return env
                            .lookupVariable(RuleSymbols.GetStatusbarPanelStyleSymbol)
                            .apply(env.lookupVariable(RuleSymbols.ConstValueSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
            }
            else {
                // The non-integer case uses num, so a constant with a non-integer value is wrapped
                // the same way as a non-constant input.
                return env
                            .lookupVariable(RuleSymbols.ForceTypeSymbol)
                            .apply(env.lookupVariable(RuleSymbols.TypeSymbol)
                                        .apply((VbConstantMappings.CompoundRule69 ?? (VbConstantMappings.CompoundRule69 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VbConstantMappings.PanelStyleConstants, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals)
                                        .crossCons(env.lookupVariable(RuleSymbols.NumSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
            }
        }
        
        /// <summary>
        /// One pattern alternative built as an interleave of two streams. The first stream accepts
        /// the bare keyword SevenValue. The second is a GenericPromise tagged 45 that carries the
        /// same exp, frame, env and globals, so its work is deferred and, when evaluated, sees the
        /// original input unchanged.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveAssertion(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame kanren_conde_constraint_lambda_cframe = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable keywordStream = null;
            // Returns either cframe or theEmptyStream, which lets interleave treat a keyword hit
            // as a stream with one answer.
            keywordStream = MatchAssertionKeyword(exp, cframe, env, globals);
            // The frame is copied into a local and then captured in the promise's argument array,
            // so the deferred branch starts from the caller's frame.
            return keywordStream
                    .interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 45, new System.Object[] {
                                exp, kanren_conde_constraint_lambda_cframe, env, globals}));
        }
        
        /// <summary>
        /// Second branch of the assertion alternative. It only forwards to CheckAssertionForm with
        /// the same four arguments.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckAssertion(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return CheckAssertionForm(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Succeeds only when exp is structurally equal, by equalp, to SevenValue. It returns the
        /// frame unchanged because a keyword match binds nothing.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAssertionKeyword(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            {
                // equalp compares structure rather than reference, so a separately built copy of
                // SevenValue also matches.
                if ((false == exp.equalp(VbConstantMappings.SevenValue))) {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                return cframe;
            }
        }
        
        /// <summary>
        /// Accepts an expression whose functor is IdSymbol and then checks its argument list. A
        /// null result from wfeFunctorCheckExpression means the functor did not match. Otherwise
        /// the returned value, not the original exp, is cast to Compound and its cdr, the argument
        /// list, is validated.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckAssertionForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // exp is reassigned here, so the cast below depends on wfeFunctorCheckExpression
            // returning a Compound when it returns anything.
            if ((null != (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.IdSymbol)))) {
                return ValidateAssertionArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Requires the argument list to be exactly (SbrKana). For example, (SbrKana) returns
        /// cframe, while (), (SbrKana x) and (SbrDate) each return theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ValidateAssertionArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            {
                // The || chain short-circuits, so cdr and car are read only for a non-nil list,
                // and car is compared only once the length is known to be one.
                if ((((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                            || ((exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                            || (false == exp.car.equalp(VbConstantMappings.SbrKana)))))) {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                return cframe;
            }
        }
        
        /// <summary>
        /// Rule alternative, with the same shape as InterleaveAssertion. It interleaves a match on
        /// the bare keyword SixValue with a deferred GenericPromise tagged 44 that carries the
        /// original four arguments.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveRuleBody(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame kanren_conde_constraint_lambda_cframe = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable keywordStream = null;
            keywordStream = MatchRuleKeyword(exp, cframe, env, globals);
            return keywordStream
                    .interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 44, new System.Object[] {
                                exp, kanren_conde_constraint_lambda_cframe, env, globals}));
        }
        
        /// <summary>
        /// Deferred side of the rule alternative. It forwards to CheckRuleForm unchanged.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckRuleBody(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return CheckRuleForm(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Succeeds, returning cframe with no new bindings, only when exp equalp SixValue.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRuleKeyword(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            {
                if ((false == exp.equalp(VbConstantMappings.SixValue))) {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                return cframe;
            }
        }
        
        /// <summary>
        /// Same functor test as CheckAssertionForm. The argument list of an IdSymbol form is passed
        /// on to ValidateRuleArgs, and any other form yields theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckRuleForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((null != (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.IdSymbol)))) {
                return ValidateRuleArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Accepts only the one-element argument list (SbrDate). An empty list, an extra argument
        /// or a different element gives theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ValidateRuleArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            {
                if ((((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                            || ((exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                            || (false == exp.car.equalp(VbConstantMappings.SbrDate)))))) {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                return cframe;
            }
        }
        
        /// <summary>
        /// Fact alternative, with the same shape as the other Interleave methods. It interleaves a
        /// match on FiveValue with a deferred GenericPromise tagged 43 that carries the original
        /// four arguments.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveFactClause(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame kanren_conde_constraint_lambda_cframe = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable keywordStream = null;
            keywordStream = MatchFactKeyword(exp, cframe, env, globals);
            return keywordStream
                    .interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 43, new System.Object[] {
                                exp, kanren_conde_constraint_lambda_cframe, env, globals}));
        }
        
        /// <summary>
        /// Deferred side of the fact alternative. It forwards to CheckFactForm unchanged.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckFactClause(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return CheckFactForm(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Succeeds, returning cframe unchanged, only when exp equalp FiveValue.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFactKeyword(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            {
                if ((false == exp.equalp(VbConstantMappings.FiveValue))) {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                return cframe;
            }
        }
        
        /// <summary>
        /// Requires an IdSymbol functor and then hands the argument list to ValidateFactArgs. Any
        /// other shape gives theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckFactForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((null != (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.IdSymbol)))) {
                return ValidateFactArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Accepts only the argument list (SbrTime). For example, (SbrTime) returns cframe, while
        /// () and (SbrTime SbrTime) each return theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ValidateFactArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            {
                if ((((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                            || ((exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                            || (false == exp.car.equalp(VbConstantMappings.SbrTime)))))) {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                return cframe;
            }
        }
        
        /// <summary>
        /// Negation alternative. It interleaves a match on FourValue with a deferred GenericPromise
        /// tagged 42 that carries the original four arguments.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveNegation(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame kanren_conde_constraint_lambda_cframe = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable keywordStream = null;
            keywordStream = MatchNegationKeyword(exp, cframe, env, globals);
            return keywordStream
                    .interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 42, new System.Object[] {
                                exp, kanren_conde_constraint_lambda_cframe, env, globals}));
        }
        
        /// <summary>
        /// Deferred side of the negation alternative. Unlike the other Check methods, it forwards
        /// to z160629 rather than to a local form check.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckNegation(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return z160629(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Succeeds, returning cframe unchanged, only when exp equalp FourValue.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNegationKeyword(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            {
                if ((false == exp.equalp(VbConstantMappings.FourValue))) {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                return cframe;
            }
        }
    }
}
