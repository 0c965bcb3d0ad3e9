/*
 * Rewrites four shapes of matched expression into helper-call or member-access expressions, using
 * a closure atom whose closureid picks one of four rule groups. apply first requires its argument
 * list to hold exactly one element, binds that element under ExpressionSymbol and passes the
 * extended environment to a rule body. The rule body takes the head of that value and tries one or
 * two pattern matchers in order. Each matcher walks the expression with functor checks and length
 * tests, adds X, Y, Z or ParamsSymbol bindings to a frame, and returns the empty stream on a
 * mismatch; patterns with several operands chain their steps through flatmap continuations that
 * re-enter call with a numeric label. A successful match is adjoined to the environment, and the
 * output is built by applying looked-up operators to argument lists assembled with crossCons,
 * while a badly shaped argument list sends apply to its fallback.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_dpouspm_ubcmf_mtq {
    using System;
    using VbControlAtoms = Zenletia.VBUpgrade.ControlMappings.VbControlAtoms;
    /// <summary>
    /// Every matcher returns either a Frame, cast to Flowable, or KStream.theEmptyStream, and
    /// callers compare by reference against theEmptyStream, so a new matcher must return exactly
    /// that instance on failure. The numeric labels passed to GenericInternalFunction must agree
    /// with the cases in call, and the closureid values must agree with the cases in apply.
    /// </summary>
    [Serializable] public class CountedGoal : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        /// <summary>
        /// Argument binder for closureid 3: accepts exactly one argument and binds it under
        /// ExpressionSymbol in a fresh frame that starts from PairFrame.nil.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstFrame (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // The nested conditional is true only for a one-element list. For (a) the list is not
            // nil and its cdr is nil, so the inner test gives false and the outer gives true. For
            // () or (a b) the inner test gives true, so the outer gives false and the empty stream
            // is returned.
            if (((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil? true :exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) ? false : true)) {
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.ExpressionSymbol ,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
                return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)frame);
            }
            else {
                // An empty or longer argument list ends here, and apply then takes its fallback
                // path instead of a rule body.
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            
        }
        
        /// <summary>
        /// Entry point for closureid 3 once ExpressionSymbol is bound; it hands the environment
        /// straight to the clause evaluator.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateWithDefaults (Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return this.EvaluateClauses(env, globals);
        }
        
        /// <summary>
        /// Tries a read pattern first and then an assignment pattern on the bound expression. A
        /// match on the first produces a GetCurrentXName helper call, and a match on the second
        /// produces a SetCurrentXName helper call whose value is passed through
        /// TwipsToPixelsXLiteral. If neither matches, the method returns Compound.nil, not the
        /// empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateClauses (Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // The value bound by BindFirstFrame is a Flowable; its head is the expression the
            // patterns are matched against.
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp head = env.lookupVariable(SymbolAtoms.ExpressionSymbol).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable match = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame emptyFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Each matcher starts from the empty PairFrame, so bindings from one attempt never
            // leak into the next.
            bool matched = ((match = this.TryMatchLeadingClause(head, emptyFrame, env, globals))!= Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
            if (matched) {
                // The head of the match result is the frame holding X and Y. Adjoining it lets the
                // lookups below resolve XSymbol to the matched operand.
                env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)match.getHead()));
                // Applies the ScMethodCallSymbol executor, obtained from the HelpersSymbol value,
                // to ControlHelperName, GetCurrentXName and ArrowResSymbol applied to X. Y is
                // bound by the match but is not used in this output.
                return Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolAtoms.ScMethodCallSymbol, env.lookupVariable(SymbolAtoms.HelpersSymbol)).apply(VbControlAtoms.ControlHelperName.crossCons(VbControlAtoms.GetCurrentXName.crossCons(env.lookupVariable(SymbolAtoms.ArrowResSymbol).apply(env.lookupVariable(SymbolAtoms.XSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
            }
            else {
                // Reached only after the two-operand form has failed. The same head is now tested
                // as an AmpersandEqualsSymbol form whose first operand is that two-operand form
                // and whose second operand is bound to Z.
                matched = ((match = this.TryMatchElseBranch(head, emptyFrame, env, globals))!= Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
                if (matched) {
                    env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)match.getHead()));
                    // CompoundSlot70 is a static slot on VbControlAtoms. The one-element list
                    // holding TwipsToPixelsXLiteral is built on first use and reused by every
                    // later call.
                    Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound twipsArgs = VbControlAtoms.CompoundSlot70;
                    if (twipsArgs == null) {
                        twipsArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VbControlAtoms.TwipsToPixelsXLiteral, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                        VbControlAtoms.CompoundSlot70 = twipsArgs;
                    }
                    // The new value is Z, first passed through ForceTypeSymbol together with the
                    // AmpersandSingleSymbol result, then wrapped in a FuncallKeywordSymbol call
                    // whose callee is IdKeywordSymbol applied to the cached literal list. That
                    // wrapped value is passed with ArrowResSymbol applied to X into the
                    // SetCurrentXName helper call.
                    return Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolAtoms.ScMethodCallSymbol, env.lookupVariable(SymbolAtoms.HelpersSymbol)).apply(VbControlAtoms.ControlHelperName.crossCons(VbControlAtoms.SetCurrentXName.crossCons(env.lookupVariable(SymbolAtoms.ArrowResSymbol).apply(env.lookupVariable(SymbolAtoms.XSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolAtoms.FuncallKeywordSymbol).apply(env.lookupVariable(SymbolAtoms.IdKeywordSymbol).apply(twipsArgs, null, globals).crossCons(env.lookupVariable(SymbolAtoms.ForceTypeSymbol).apply(env.lookupVariable(SymbolAtoms.AmpersandSingleSymbol).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolAtoms.ZSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals);
                }
                else {
                    // The no-match result is Compound.nil, so a caller sees a nil compound and not
                    // the empty stream.
                    match = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                    return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
                }
                
            }
            
        }
        
        /// <summary>
        /// Accepts only an AmpersandEqualsSymbol form. A non-null result from the functor check
        /// counts as a match, and its cdr holds the operand list passed on.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TryMatchElseBranch (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,SymbolAtoms.AmpersandEqualsSymbol))!= null) {
                // The cast relies on the functor check returning a Compound whenever it returns
                // non-null.
                return this.ParseElseBody(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            
        }
        
        /// <summary>
        /// Matches the first operand as a two-operand AmpersandDotSymbol form, then uses flatmap to
        /// run the label-4 continuation on each resulting frame with the remaining operands. An
        /// empty operand list fails at once.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParseElseBody (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                // X and Y are bound here, and Z is bound later by BindRestBody on the frame this
                // stream yields.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream = this.TryMatchKeywordHead(exp.car, cframe, env, globals);
                CountedGoal self = this;
                // Label 4 makes call route to BindRestBody. The state array holds the operands
                // after the first, the environment and the globals, in the slot order that call
                // reads back.
                int label = 4;
                object[] state = new object[3];
                state[0] = exp.cdr; state[1] = env; state[2] = globals;
                return stream.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(self,label,state));
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            
        }
        
        /// <summary>
        /// Continuation for label 4: the operands left after the first must be exactly one
        /// expression, which is bound to Z on the frame that already holds X and Y.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRestBody (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = cframe;
            // Uses the same one-element test as BindFirstFrame: for (&= lhs v) the rest is (v), so
            // Z is bound to v, while a rest of () or (v w) yields the empty stream.
            if (((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil? true :exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) ? false : true)) {
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.ZSymbol ,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
                return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)frame);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            
        }
        
        /// <summary>
        /// Accepts only an AmpersandDotSymbol form and passes its operand list to the two-operand
        /// parser.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TryMatchKeywordHead (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,SymbolAtoms.AmpersandDotSymbol))!= null) {
                return this.ParseTwoArgumentBody(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            
        }
        
        /// <summary>
        /// Requires exactly two operands. The first is bound to X and the second to Y on the frame
        /// passed in, and that extended frame is returned.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParseTwoArgumentBody (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // For (AmpersandDotSymbol a b) the operand list (a b) has length 2, giving X = a and Y
            // = b; one operand or three operands fail.
            if ((exp.Length() == 2)) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.XSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
                // The assignments to exp only advance through the list after each binding; the
                // value after the last cdr is not read.
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.YSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
                exp = exp.cdr;
                return cframe;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            
        }
        
        /// <summary>
        /// First pattern of closureid 3: an AmpersandDotSymbol form with exactly two operands.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TryMatchLeadingClause (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,SymbolAtoms.AmpersandDotSymbol))!= null) {
                return this.ParseTwoArgumentClause(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            
        }
        
        /// <summary>
        /// Binds X and Y in the same way as ParseTwoArgumentBody, on the empty frame supplied by
        /// EvaluateClauses.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParseTwoArgumentClause (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp.Length() == 2)) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.XSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.YSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
                exp = exp.cdr;
                return cframe;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            
        }
        
        /// <summary>
        /// Argument binder for closureid 2: it uses the same one-element test and ExpressionSymbol
        /// binding as BindFirstFrame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSoleArgument (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil? true :exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) ? false : true)) {
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.ExpressionSymbol ,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
                return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)frame);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            
        }
        
        /// <summary>
        /// Entry point for closureid 2 once ExpressionSymbol is bound.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSoleBinding (Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return this.EvaluateSoleBindingBody(env, globals);
        }
        
        /// <summary>
        /// Rewrites a CausesValidationName member access on X. The read form becomes a
        /// DotKeywordSymbol access, and the assignment form becomes an AssignKeywordSymbol whose
        /// value is GetListViewCausesValidationSymbol applied to Z. If neither form matches, the
        /// method returns Compound.nil.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSoleBindingBody (Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp head = env.lookupVariable(SymbolAtoms.ExpressionSymbol).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable match = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame emptyFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // The first pattern is an AmpersandDotSymbol form with X and then an AmpersandIdSymbol
            // form that must hold exactly CausesValidationName.
            bool matched = ((match = this.TryMatchFirstClause(head, emptyFrame, env, globals))!= Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
            if (matched) {
                env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)match.getHead()));
                // CompoundSlot72 is shared with the assignment branch below; whichever branch runs
                // first builds the one-element CausesValidationName list.
                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound causesValidationArgs = VbControlAtoms.CompoundSlot72;
                if (causesValidationArgs == null) {
                    causesValidationArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VbControlAtoms.CausesValidationName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                    VbControlAtoms.CompoundSlot72 = causesValidationArgs;
                }
                // Builds DotKeywordSymbol applied to ArrowResSymbol of X and IdKeywordSymbol of
                // the cached name list, that is, a member access on X.
                return env.lookupVariable(SymbolAtoms.DotKeywordSymbol).apply(env.lookupVariable(SymbolAtoms.ArrowResSymbol).apply(env.lookupVariable(SymbolAtoms.XSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolAtoms.IdKeywordSymbol).apply(causesValidationArgs, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
            }
            else {
                // The assignment form wraps the same member pattern as the first operand of an
                // AmpersandEqualsSymbol form, and binds the second operand to Z.
                matched = ((match = this.TryMatchSoleAlternative(head, emptyFrame, env, globals))!= Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
                if (matched) {
                    env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)match.getHead()));
                    Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound causesValidationArgs = VbControlAtoms.CompoundSlot72;
                    if (causesValidationArgs == null) {
                        causesValidationArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VbControlAtoms.CausesValidationName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                        VbControlAtoms.CompoundSlot72 = causesValidationArgs;
                    }
                    // The assignment target repeats the member access built in the first branch,
                    // and the assigned value is GetListViewCausesValidationSymbol applied to Z.
                    return env.lookupVariable(SymbolAtoms.AssignKeywordSymbol).apply(env.lookupVariable(SymbolAtoms.DotKeywordSymbol).apply(env.lookupVariable(SymbolAtoms.ArrowResSymbol).apply(env.lookupVariable(SymbolAtoms.XSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolAtoms.IdKeywordSymbol).apply(causesValidationArgs, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolAtoms.GetListViewCausesValidationSymbol).apply(env.lookupVariable(SymbolAtoms.ZSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
                }
                else {
                    // As in EvaluateClauses, a failed match returns Compound.nil.
                    match = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                    return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
                }
                
            }
            
        }
        
        /// <summary>
        /// Accepts only an AmpersandEqualsSymbol form and hands its operand list to
        /// ParseSoleAlternativeChain.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TryMatchSoleAlternative (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,SymbolAtoms.AmpersandEqualsSymbol))!= null) {
                return this.ParseSoleAlternativeChain(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            
        }
        
        /// <summary>
        /// Matches the first operand against the CausesValidationName member pattern, then runs the
        /// label-3 continuation on each resulting frame with the remaining operands.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParseSoleAlternativeChain (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream = this.TryMatchSoleTest(exp.car, cframe, env, globals);
                CountedGoal self = this;
                // Label 3 makes call route to BindRestArgument, and the state slots follow the
                // same order as the other chain methods.
                int label = 3;
                object[] state = new object[3];
                state[0] = exp.cdr; state[1] = env; state[2] = globals;
                return stream.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(self,label,state));
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            
        }
        
        /// <summary>
        /// Continuation for label 3: the remaining operands must be exactly one expression, which
        /// is bound to Z.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRestArgument (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = cframe;
            if (((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil? true :exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) ? false : true)) {
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.ZSymbol ,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
                return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)frame);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            
        }
        
        /// <summary>
        /// Accepts an AmpersandDotSymbol form and passes its operands to ParseSolePair.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TryMatchSoleTest (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,SymbolAtoms.AmpersandDotSymbol))!= null) {
                return this.ParseSolePair(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            
        }
        
        /// <summary>
        /// Expects exactly two operands: the first becomes X, and the second must be an
        /// AmpersandIdSymbol form naming CausesValidationName. Unlike ParseTwoArgumentBody, it
        /// walks the list step by step instead of checking Length().
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParseSolePair (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // In this method matched first means the operand list is empty, so true is the failure
            // case.
            bool matched = (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
            if (!matched) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.XSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
                exp = exp.cdr;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // Here matched is true when the rest after X is empty or longer than one, so the test
            // is again inverted. For operands (a (AmpersandIdSymbol n)) the rest has one element,
            // and its car is checked by TryMatchSoleTail.
            matched = ((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)? true :exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
            if (!matched) {
                return this.TryMatchSoleTail(exp.car, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            
        }
        
        /// <summary>
        /// Accepts only an AmpersandIdSymbol form and checks its operand list in ValidateSoleTail.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TryMatchSoleTail (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,SymbolAtoms.AmpersandIdSymbol))!= null) {
                return this.ValidateSoleTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            
        }
        
        /// <summary>
        /// Adds no binding and returns the incoming frame unchanged when the operand list is
        /// exactly one element equal by equalp to CausesValidationName. For example,
        /// (CausesValidationName) passes, while () or (CausesValidationName extra) fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ValidateSoleTail (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)? true :(exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp(VbControlAtoms.CausesValidationName)))) {
                return cframe;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            
        }
        
        /// <summary>
        /// First pattern of closureid 2, with the same structure as TryMatchSoleTest but used
        /// directly on the bound expression.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TryMatchFirstClause (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,SymbolAtoms.AmpersandDotSymbol))!= null) {
                return this.ParseThreeArgumentClause(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            
        }
        
        /// <summary>
        /// Binds X from the first operand and requires exactly one more operand, which must be the
        /// AmpersandIdSymbol form for CausesValidationName. The inverted matched flag works as in
        /// ParseSolePair.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParseThreeArgumentClause (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            bool matched = (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
            if (!matched) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.XSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
                exp = exp.cdr;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // This is true, and so fails, when nothing follows X or more than one expression
            // follows it.
            matched = ((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)? true :exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
            if (!matched) {
                return this.TryMatchTerminalClause(exp.car, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            
        }
        
        /// <summary>
        /// Accepts only an AmpersandIdSymbol form and passes its operands on for the name check.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TryMatchTerminalClause (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,SymbolAtoms.AmpersandIdSymbol))!= null) {
                return this.ValidateTerminalClause(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            
        }
        
        /// <summary>
        /// Performs the same exact-one-name check against CausesValidationName as ValidateSoleTail,
        /// returning the frame unchanged on success.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ValidateTerminalClause (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)? true :(exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp(VbControlAtoms.CausesValidationName)))) {
                return cframe;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            
        }
        
        /// <summary>
        /// Argument binder for closureid 1: it uses the same one-element test and ExpressionSymbol
        /// binding as the other binders.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstValue (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil? true :exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) ? false : true)) {
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.ExpressionSymbol ,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
                return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)frame);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            
        }
        
        /// <summary>
        /// Entry point for closureid 1 once ExpressionSymbol is bound.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFirstClause (Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return this.EvaluateFirstClauseBody(env, globals);
        }
        
        /// <summary>
        /// This rule group has a single pattern and no assignment alternative. An
        /// AmpersandCallSymbol form is rewritten into a ClsName helper call on X.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFirstClauseBody (Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp head = env.lookupVariable(SymbolAtoms.ExpressionSymbol).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable match = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame emptyFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // The match runs through two flatmap continuations (labels 2 and 1), and only the head
            // of the resulting stream is used as the frame.
            if (((match = this.TryMatchSecondClause(head, emptyFrame, env, globals))!= Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)match.getHead()));
                // Builds the ScMethodCallSymbol helper call with ControlHelperName, ClsName and
                // ArrowResSymbol applied to X. Y and ParamsSymbol are bound by the match but are
                // not used here.
                return Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolAtoms.ScMethodCallSymbol, env.lookupVariable(SymbolAtoms.HelpersSymbol)).apply(VbControlAtoms.ControlHelperName.crossCons(VbControlAtoms.ClsName.crossCons(env.lookupVariable(SymbolAtoms.ArrowResSymbol).apply(env.lookupVariable(SymbolAtoms.XSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
            }
            else {
                // As in the other rule bodies, no match yields Compound.nil.
                match = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            }
            
        }
        
        /// <summary>
        /// Accepts only an AmpersandCallSymbol form; its operands are the callee form, a
        /// parameter-list form and a final marker.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TryMatchSecondClause (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,SymbolAtoms.AmpersandCallSymbol))!= null) {
                return this.ParseSecondClause(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            
        }
        
        /// <summary>
        /// The first operand must be a two-operand AmpersandDotSymbol form, and the label-2
        /// continuation then checks the remaining operands against each frame it yields.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParseSecondClause (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream = this.TryMatchDefinitionHead(exp.car, cframe, env, globals);
                CountedGoal self = this;
                // Label 2 makes call route to EvaluateDefinitionChain, which in turn sets label 1,
                // so one match passes through two flatmap steps.
                int label = 2;
                object[] state = new object[3];
                state[0] = exp.cdr; state[1] = env; state[2] = globals;
                return stream.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(self,label,state));
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            
        }
        
        /// <summary>
        /// Continuation for label 2: the second operand must be an AmpersandParamListSymbol form,
        /// and the label-1 continuation then checks what follows it. An empty rest fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateDefinitionChain (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream = this.TryMatchDefinitionClause(exp.car, cframe, env, globals);
                CountedGoal self = this;
                // Label 1 makes call route to ValidateDefinitionTail with the operands after the
                // parameter list.
                int label = 1;
                object[] state = new object[3];
                state[0] = exp.cdr; state[1] = env; state[2] = globals;
                return stream.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(self,label,state));
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            
        }
        
        /// <summary>
        /// The last operand must be exactly one element equal by equalp to Globals.TRUE. For a rest
        /// of (TRUE) the frame passes unchanged, while () or (TRUE x) gives the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ValidateDefinitionTail (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)? true :(exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp(Zenletia.Kablok.Runtime.evaluator.Globals.TRUE)))) {
                return cframe;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            
        }
        
        /// <summary>
        /// Accepts only an AmpersandParamListSymbol form. Its whole operand list, of any length
        /// including empty, is captured as the parameter segment.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TryMatchDefinitionClause (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,SymbolAtoms.AmpersandParamListSymbol))!= null) {
                return this.ParseDefinitionBody(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            
        }
        
        /// <summary>
        /// Passes the operand list both as the expression and as the segment argument of
        /// BindSegmentFrame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParseDefinitionBody (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return this.BindSegmentFrame(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Binds ParamsSymbol to a SegmentAtom built over the operand list. The assignment
        /// expression returns the extended frame, so this step never fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentFrame (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.ParamsSymbol ,new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
        
        /// <summary>
        /// Accepts an AmpersandDotSymbol form as the callee operand of the AmpersandCallSymbol
        /// pattern.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TryMatchDefinitionHead (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,SymbolAtoms.AmpersandDotSymbol))!= null) {
                return this.ParseTwoArgumentDefinition(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            
        }
        
        /// <summary>
        /// Same exact-two-operand rule as ParseTwoArgumentBody, binding X and Y on the frame passed
        /// in.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParseTwoArgumentDefinition (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp.Length() == 2)) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.XSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.YSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
                exp = exp.cdr;
                return cframe;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            
        }
        
        /// <summary>
        /// Argument binder for closureid 0: it uses the same one-element test and ExpressionSymbol
        /// binding as the other binders.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindDefinitionValue (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil? true :exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) ? false : true)) {
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.ExpressionSymbol ,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
                return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)frame);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            
        }
        
        /// <summary>
        /// Entry point for closureid 0 once ExpressionSymbol is bound.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateConditional (Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return this.EvaluateConditionalBody(env, globals);
        }
        
        /// <summary>
        /// Applies the same read-or-assign scheme as EvaluateSoleBindingBody, but to the
        /// BackColorName member. Its assignment value is ReturnColorValueSymbol applied to Z.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateConditionalBody (Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp head = env.lookupVariable(SymbolAtoms.ExpressionSymbol).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable match = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame emptyFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // The read pattern is an AmpersandDotSymbol form with X and then an AmpersandIdSymbol
            // form holding exactly BackColorName.
            bool matched = ((match = this.TryMatchConditionalHead(head, emptyFrame, env, globals))!= Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
            if (matched) {
                env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)match.getHead()));
                // CompoundSlot74 caches the one-element BackColorName list and is shared with the
                // assignment branch below.
                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound backColorArgs = VbControlAtoms.CompoundSlot74;
                if (backColorArgs == null) {
                    backColorArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VbControlAtoms.BackColorName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                    VbControlAtoms.CompoundSlot74 = backColorArgs;
                }
                // Produces a DotKeywordSymbol member access on ArrowResSymbol of X.
                return env.lookupVariable(SymbolAtoms.DotKeywordSymbol).apply(env.lookupVariable(SymbolAtoms.ArrowResSymbol).apply(env.lookupVariable(SymbolAtoms.XSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolAtoms.IdKeywordSymbol).apply(backColorArgs, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
            }
            else {
                // The assignment pattern puts the BackColorName member form inside an
                // AmpersandEqualsSymbol form and binds its value operand to Z through the label-0
                // continuation.
                matched = ((match = this.TryMatchConditionalAlternative(head, emptyFrame, env, globals))!= Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
                if (matched) {
                    env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)match.getHead()));
                    Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound backColorArgs = VbControlAtoms.CompoundSlot74;
                    if (backColorArgs == null) {
                        backColorArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VbControlAtoms.BackColorName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                        VbControlAtoms.CompoundSlot74 = backColorArgs;
                    }
                    // Wraps the member access in AssignKeywordSymbol, with ReturnColorValueSymbol
                    // applied to Z as the assigned value.
                    return env.lookupVariable(SymbolAtoms.AssignKeywordSymbol).apply(env.lookupVariable(SymbolAtoms.DotKeywordSymbol).apply(env.lookupVariable(SymbolAtoms.ArrowResSymbol).apply(env.lookupVariable(SymbolAtoms.XSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolAtoms.IdKeywordSymbol).apply(backColorArgs, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolAtoms.ReturnColorValueSymbol).apply(env.lookupVariable(SymbolAtoms.ZSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
                }
                else {
                    // As in the other rule bodies, no match yields Compound.nil.
                    match = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                    return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
                }
                
            }
            
        }
        
        /// <summary>
        /// Accepts only an AmpersandEqualsSymbol form for the BackColorName assignment pattern.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TryMatchConditionalAlternative (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,SymbolAtoms.AmpersandEqualsSymbol))!= null) {
                return this.ParseConditionalChain(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            
        }
        
        /// <summary>
        /// Matches the target operand against the BackColorName member pattern, then binds the
        /// single value operand through the label-0 continuation.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParseConditionalChain (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream = this.TryMatchConditionalTest(exp.car, cframe, env, globals);
                CountedGoal self = this;
                // Label 0 makes call route to BindConditionalRest.
                int label = 0;
                object[] state = new object[3];
                state[0] = exp.cdr; state[1] = env; state[2] = globals;
                return stream.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(self,label,state));
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            
        }
        
        /// <summary>
        /// Continuation for label 0: the operands after the target must be exactly one expression,
        /// which is bound to Z; an empty or longer rest fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindConditionalRest (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)? true :exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) ? false : true)) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.ZSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
                return cframe;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            
        }
        
        /// <summary>
        /// Accepts an AmpersandDotSymbol form as the assignment target.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TryMatchConditionalTest (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,SymbolAtoms.AmpersandDotSymbol))!= null) {
                return this.ParseConditionalPair(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            
        }
        
        /// <summary>
        /// Binds X from the first operand and requires exactly one more operand, the
        /// AmpersandIdSymbol form. The matched flag is inverted as in ParseSolePair.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParseConditionalPair (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            bool matched = (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
            if (!matched) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.XSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
                exp = exp.cdr;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            matched = ((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)? true :exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
            if (!matched) {
                return this.TryMatchConditionalElse(exp.car, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            
        }
        
        /// <summary>
        /// Accepts only an AmpersandIdSymbol form and checks its operands against BackColorName.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TryMatchConditionalElse (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,SymbolAtoms.AmpersandIdSymbol))!= null) {
                return this.ValidateConditionalElse(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            
        }
        
        /// <summary>
        /// Returns the frame unchanged only for an operand list of exactly one element equal by
        /// equalp to BackColorName.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ValidateConditionalElse (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)? true :(exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp(VbControlAtoms.BackColorName)))) {
                return cframe;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            
        }
        
        /// <summary>
        /// First pattern of closureid 0: a member form on X that names BackColorName.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TryMatchConditionalHead (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,SymbolAtoms.AmpersandDotSymbol))!= null) {
                return this.ParseConditionalHead(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            
        }
        
        /// <summary>
        /// Has the same structure as ParseConditionalPair: X from the first operand, then exactly
        /// one AmpersandIdSymbol form.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParseConditionalHead (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            bool matched = (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
            if (!matched) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.XSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
                exp = exp.cdr;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            matched = ((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)? true :exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
            if (!matched) {
                return this.TryMatchConditionalTail(exp.car, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            
        }
        
        /// <summary>
        /// Accepts only an AmpersandIdSymbol form for the BackColorName name check.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TryMatchConditionalTail (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,SymbolAtoms.AmpersandIdSymbol))!= null) {
                return this.ValidateConditionalTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            
        }
        
        /// <summary>
        /// Uses the same exact-one-name test against BackColorName as ValidateConditionalElse.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ValidateConditionalTail (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)? true :(exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp(VbControlAtoms.BackColorName)))) {
                return cframe;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            
        }
        
        /// <summary>
        /// Continuation dispatcher used by the GenericInternalFunction instances that flatmap
        /// invokes. arg is a frame produced by the preceding matcher, and state holds the remaining
        /// operands, the environment and the globals in that order.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call (int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            // Labels 0 to 4 are the ones set by ParseConditionalChain, EvaluateDefinitionChain,
            // ParseSecondClause, ParseSoleAlternativeChain and ParseElseBody, and each case
            // resumes that chain with the frame in arg.
            switch (label) {
                case 4: result = this.BindRestBody(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]),((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg),((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1]),((Zenletia.Kablok.Runtime.evaluator.Globals)state[2])); break;
                case 3: result = this.BindRestArgument(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]),((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg),((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1]),((Zenletia.Kablok.Runtime.evaluator.Globals)state[2])); break;
                case 2: result = this.EvaluateDefinitionChain(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]),((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg),((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1]),((Zenletia.Kablok.Runtime.evaluator.Globals)state[2])); break;
                case 1: result = this.ValidateDefinitionTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]),((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg),((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1]),((Zenletia.Kablok.Runtime.evaluator.Globals)state[2])); break;
                case 0: result = this.BindConditionalRest(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]),((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg),((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1]),((Zenletia.Kablok.Runtime.evaluator.Globals)state[2])); break;
            }
            // Returns whatever the chosen step produced: an extended frame, or the empty stream
            // when the remaining operands do not fit.
            return result;
        }
        
        /// <summary>
        /// Selects which of the four rule groups apply runs. It is set once by the constructor and
        /// carried over by getcopy.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// The closed-over environment goes to the base ClosureAtom, where apply reads it as
        /// this.env; the globals argument is not stored.
        /// </summary>
        public CountedGoal (int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : 
                base(env) {
            this.closureid = cid;
        }
        
        /// <summary>
        /// Binds the single argument according to closureid and evaluates the matching rule body in
        /// this.env extended by that binding. If the argument list is not exactly one element, the
        /// result depends on exp instead.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable frames = null;
            bool matched;
            // Each case pairs a binder with its rule body. The binder result is tested against the
            // empty stream before the body runs, so a body never sees an unbound ExpressionSymbol.
            switch (this.closureid) {
                case 3: frames = this.BindFirstFrame(args, this.env, globals);
                matched = (frames!= Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
                if (matched) {
                    // The rule body's result, which may be Compound.nil when no pattern matched,
                    // becomes the return value.
                    result = this.EvaluateWithDefaults(this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)frames.getHead())), globals);
                }; break;
                case 2: frames = this.BindSoleArgument(args, this.env, globals);
                matched = (frames!= Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
                if (matched) {
                    result = this.EvaluateSoleBinding(this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)frames.getHead())), globals);
                }; break;
                case 1: frames = this.BindFirstValue(args, this.env, globals);
                matched = (frames!= Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
                if (matched) {
                    result = this.EvaluateFirstClause(this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)frames.getHead())), globals);
                }; break;
                case 0: frames = this.BindDefinitionValue(args, this.env, globals);
                matched = (frames!= Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
                if (matched) {
                    result = this.EvaluateConditional(this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)frames.getHead())), globals);
                }; break;
            }
            // Re-tests the binder result outside the switch, so the fallback runs only when the
            // argument list had the wrong shape.
            matched = (frames != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
            if (!matched) {
                // A reference match on CallXOperatorSymbol yields the empty stream and not a
                // value.
                matched = (exp == SymbolAtoms.CallXOperatorSymbol);
                if (matched) {
                    result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else {
                    // Any other symbol passed as exp is returned as it is.
                    matched = (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom);
                    if (matched) {
                        result = exp;
                    }
                    else {
                        // Anything other than a symbol cannot be handled here, so
                        // OutOfTheLanguageException is thrown with that expression.
                        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                    }
                    
                }
                
            }
            return result;
        }
        
        /// <summary>
        /// Creates a closure with the same closureid bound to the given environment, so the copy
        /// dispatches to the same rule group; null is passed for globals, which the constructor
        /// does not store.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy (Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
            return new CountedGoal(this.closureid,env, null);
        }
        
    }
    
}
