/*
 * Rewrites one expression form by trying five clauses in a fixed order. Each clause is a chain of
 * matchers that adds variable bindings to a Frame, returns KStream.theEmptyStream on failure, and
 * carries on through flatmap with a GenericInternalFunction whose numeric label call dispatches
 * back into this class. The clauses are, in order: the indexed read, an &assign whose target is
 * that read, any &assign to a two-operand &dot, any two-operand &dot, and a catch-all. The two
 * indexed clauses define derived names in the environment and then branch on IsDesignMode through
 * ifmethod, which yields either a SelectorClosure or a rebuilt &dot or &assign form. The other two
 * hand the whole expression to MapColorProp together with the cached BackColorName list.
 */
namespace Zenletia.VBUpgrade.Maps  {
    using Zenletia.Kablok.Runtime;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.utils;
    using Zenletia.VBUpgrade.Maps.ControlUpgrade;
    /// <summary>
    /// A closure atom that keeps the Environment it was built with. apply extends that environment
    /// with the incoming expression; call and ifmethod are the re-entry points used by the
    /// GenericInternalFunction and ifinternalfunction continuations created in its methods.
    /// </summary>
    [System.Serializable()]public class SSDataWidgets_B_ISSStyleSet_BackColor : ClosureAtom  {
        /// <summary>
        /// The Environment given here is kept by the base class as this.env. apply uses it as the
        /// parent scope for the Expression binding, so names such as MapColorProp, AmpDot and
        /// IsDesignMode are looked up through it.
        /// </summary>
        public SSDataWidgets_B_ISSStyleSet_BackColor(Environment env) : base(env) {
        }
        /// <summary>
        /// The exp parameter is not consulted; only args matter. MUtils.mmpat binds args to the
        /// Expression variable, producing an environment under this.env, and EvaluateClauses then
        /// tries the clauses against it.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals) {
            Environment env = null;
            env = MUtils.mmpat(WellKnownSymbols.Expression, args, this.env);
            return EvaluateClauses(env, globals);
        }
        /// <summary>
        /// Tries each clause in turn and runs the first one whose matcher stream is not the empty
        /// stream. Order is essential because the shapes overlap. The indexed read is itself a
        /// two-operand &amp;dot, and the indexed &amp;assign is itself an &amp;assign to a
        /// two-operand &amp;dot. Putting the generic clauses first would therefore send indexed
        /// forms to MapColorProp instead of the design-mode rewrite.
        /// </summary>
        public Flowable EvaluateClauses(Environment env, Globals globals) {
            // Expression holds the argument list bound in apply; its head is the single form to
            // translate.
            Sexp x = env.lookupVariable(WellKnownSymbols.Expression).getHead();
            Flowable resultStream = null;
            // Every clause starts matching from the empty frame, so bindings from a failed clause
            // never leak into the next attempt.
            Frame cframe = PairFrame.nil;
            
            // Read form: (&dot (&call (&dot (&dot (&dot This Component) (&id CollectionIdName))
            // (&id ItemIdName)) (&paramlist Index)) BackColor).
            if ((object)(resultStream = EvaluateHead(x, cframe, env, globals)) != (object)KStream.theEmptyStream) {
                // Only the first frame of the solution stream is used; any further solutions are
                // ignored. Adjoining it makes This, Component, Index, BackColor and Expression
                // visible to RunIfBranch.
                env = env.adjoin((Frame)resultStream.getHead());
                // RunIfBranch relies on This, Component and Index having been bound by the match
                // just adjoined.
                return RunIfBranch(env, globals);
            }
            else if ((object)(resultStream = FlatmapHeadClause(x, cframe, env, globals)) != (object)KStream.theEmptyStream) {
                env = env.adjoin((Frame)resultStream.getHead());
                return DefineAndRunClauses(env, globals);
            }
            else if ((object)(resultStream = MatchSecondClause(x, cframe, env, globals)) != (object)KStream.theEmptyStream) {
                env = env.adjoin((Frame)resultStream.getHead());
                Flowable mapColorProp = env.lookupVariable(WellKnownSymbols.MapColorProp);
                Compound list;
                // The one-element list (BackColorName) is built on first use and stored in
                // CachedForms.BackColorNameList. Later calls from any branch reuse that same
                // Compound instead of allocating a new one.
                if ((object)CachedForms.BackColorNameList != null) {
                    list = CachedForms.BackColorNameList;
                }
                else {
                    list = new Compound((Sexp)CachedForms.BackColorName, (Compound)Compound.nil);
                    CachedForms.BackColorNameList = list;
                }
                // Two-step application: MapColorProp is first applied to (BackColorName), and the
                // Flowable it returns is then applied to a one-element list holding the whole
                // matched expression, which the clause rebound as Expression.
                return mapColorProp.apply(list, null, globals).apply(env.lookupVariable(WellKnownSymbols.Expression).crossCons((Flowable)Compound.nil), null, globals);
            }
            else if ((object)(resultStream = MatchAndBindExpression(x, cframe, env, globals)) != (object)KStream.theEmptyStream) {
                env = env.adjoin((Frame)resultStream.getHead());
                Flowable mapColorProp = env.lookupVariable(WellKnownSymbols.MapColorProp);
                Compound list;
                if ((object)CachedForms.BackColorNameList != null) {
                    list = CachedForms.BackColorNameList;
                }
                else {
                    list = new Compound((Sexp)CachedForms.BackColorName, (Compound)Compound.nil);
                    CachedForms.BackColorNameList = list;
                }
                // Same two-step MapColorProp call as the &assign clause; here Expression is the
                // matched &dot form.
                return mapColorProp.apply(list, null, globals).apply(env.lookupVariable(WellKnownSymbols.Expression).crossCons((Flowable)Compound.nil), null, globals);
            }
            else if ((object)(resultStream = PassFrame(x, PairFrame.nil, env, globals)) != (object)KStream.theEmptyStream) {
                env = env.adjoin((Frame)resultStream.getHead());
                // Nothing was bound by the catch-all, so the SelectorClosure receives the
                // environment from apply with only Expression added.
                return new SelectorClosure(2, env, globals);
            }
            else {
                // Reached only if the catch-all frame is itself the empty-stream object; the
                // result is then the empty compound.
                return Compound.nil;
            }
        }
        /// <summary>
        /// Ignores expr and returns cframe as is; with PairFrame.nil as input it yields an empty
        /// set of bindings.
        /// </summary>
        public Flowable PassFrame(Sexp expr, Frame cframe, Environment env, Globals globals) {
            return cframe;
        }
        /// <summary>
        /// Matches a two-operand &amp;dot, then the label 13 continuation (BindExpression) records
        /// the whole form as Expression in each resulting frame.
        /// </summary>
        public Flowable MatchAndBindExpression(Sexp exp, Frame cframe, Environment env, Globals globals) {
            Flowable resultStream = null;
            resultStream = MatchOperands(exp, cframe, env, globals);
            return resultStream.flatmap(new GenericInternalFunction(this, 13, new object[]{exp, env, globals}));
        }
        /// <summary>
        /// Reached through call label 13. Binds the full matched form, not just its operands, so
        /// the MapColorProp handler receives the original expression.
        /// </summary>
        public Flowable BindExpression(Sexp exp, Frame cframe, Environment env, Globals globals) {
            cframe = cframe.addBinding(new Binding(WellKnownSymbols.Expression, (Flowable)exp));
            return cframe;
        }
        /// <summary>
        /// WfeHelper.wfeFunctorCheckExpression returns null unless exp has the &amp;dot functor; on
        /// success its cdr is the operand list.
        /// </summary>
        public Flowable MatchOperands(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)WellKnownSymbols.AmpDot)) != null) {
                return BindTwoOperands(((Compound)exp).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Requires exactly two operands; for (&amp;dot a b) it binds X to a and Y to b, while
        /// (&amp;dot a) or (&amp;dot a b c) yields the empty stream.
        /// </summary>
        public Flowable BindTwoOperands(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp.Length() == 2) {
                cframe = cframe.addBinding(new Binding(WellKnownSymbols.X, (Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(WellKnownSymbols.Y, (Flowable)exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Matches (&amp;assign (&amp;dot A B) Z); the label 12 continuation (BindOperand) then
        /// binds the whole form as Expression.
        /// </summary>
        public Flowable MatchSecondClause(Sexp exp, Frame cframe, Environment env, Globals globals) {
            Flowable resultStream = null;
            resultStream = MatchTailOperand(exp, cframe, env, globals);
            return resultStream.flatmap(new GenericInternalFunction(this, 12, new object[]{exp, env, globals}));
        }
        /// <summary>
        /// Reached through call label 12, after A, B and Z are already in cframe.
        /// </summary>
        public Flowable BindOperand(Sexp exp, Frame cframe, Environment env, Globals globals) {
            cframe = cframe.addBinding(new Binding(WellKnownSymbols.Expression, (Flowable)exp));
            return cframe;
        }
        /// <summary>
        /// Entry check for the &amp;assign functor; the operand list is passed on to
        /// MatchRestOperands.
        /// </summary>
        public Flowable MatchTailOperand(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)WellKnownSymbols.AmpAssign)) != null) {
                return MatchRestOperands(((Compound)exp).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// The first operand must be a two-operand &amp;dot. The rest is checked by the label 11
        /// continuation in each frame produced. An &amp;assign with no operands fails at once.
        /// </summary>
        public Flowable MatchRestOperands(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((object)exp != (object)Compound.nil) {
                Flowable resultStream = MatchOperandHead(exp.car, cframe, env, globals);
                return resultStream.flatmap(new GenericInternalFunction(this, 11, new object[]{exp.cdr, env, globals}));
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Reached through call label 11. The remainder after the target must be exactly one
        /// element, the assigned value, bound as Z; zero or two or more remaining operands fail the
        /// clause.
        /// </summary>
        public Flowable BindSingleOperand(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((object)exp != (object)Compound.nil && (object)exp.cdr == (object)Compound.nil) {
                cframe = cframe.addBinding(new Binding(WellKnownSymbols.Z, (Flowable)exp.car));
                return cframe;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Checks that the &amp;assign target is a &amp;dot form before its operands are bound.
        /// </summary>
        public Flowable MatchOperandHead(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)WellKnownSymbols.AmpDot)) != null) {
                return BindOperandPair(((Compound)exp).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Exactly two operands are required; the object part is bound as A and the member part as
        /// B.
        /// </summary>
        public Flowable BindOperandPair(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp.Length() == 2) {
                cframe = cframe.addBinding(new Binding(WellKnownSymbols.A, (Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(WellKnownSymbols.B, (Flowable)exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Runs for the indexed &amp;assign. The definitions must happen in this order:
        /// ValueAppearanceSet reads FinalComponentName, and ifmethod label 126 reads
        /// ValueAppearanceSet. forceAllSolutions forces each result as it is defined.
        /// </summary>
        public Flowable DefineAndRunClauses(Environment env, Globals globals) {
            ((Sexp)env.defineVariable(WellKnownSymbols.ComponentRef,
                env.lookupVariable(WellKnownSymbols.AmpDot).apply(
                    env.lookupVariable(WellKnownSymbols.This).crossCons(env.lookupVariable(WellKnownSymbols.Component).crossCons((Flowable)Compound.nil)),
                    null, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(WellKnownSymbols.FinalComponentName,
                env.lookupVariable(WellKnownSymbols.AstToString).apply(
                    env.lookupVariable(WellKnownSymbols.ToRes).apply(env.lookupVariable(WellKnownSymbols.Component).crossCons((Flowable)Compound.nil), null, globals).crossCons((Flowable)Compound.nil),
                    null, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(WellKnownSymbols.ValueAppearanceSet,
                env.lookupVariable(WellKnownSymbols.StringAppend).apply(
                    env.lookupVariable(WellKnownSymbols.FinalComponentName).crossCons(((Sexp)CachedForms.NameSeparator).crossCons(
                        env.lookupVariable(WellKnownSymbols.NumberToString).apply(
                            env.lookupVariable(WellKnownSymbols.Plus).apply(
                                env.lookupVariable(WellKnownSymbols.Index).crossCons(((Sexp)CachedForms.IndexOffset).crossCons((Flowable)Compound.nil)),
                                null, globals).crossCons((Flowable)Compound.nil),
                            null, globals).crossCons((Flowable)Compound.nil))),
                    null, globals))).forceAllSolutions();
            // IsDesignMode is flatmapped into an ifinternalfunction that re-enters ifmethod with
            // label 126 or 125 according to its value.
            return env.lookupVariable(WellKnownSymbols.IsDesignMode).flatmap(new ifinternalfunction(126, 125, this, env, globals));
        }
        /// <summary>
        /// Matches the indexed &amp;assign; the label 10 continuation (BindHeadClause) then binds
        /// the whole form as Expression.
        /// </summary>
        public Flowable FlatmapHeadClause(Sexp exp, Frame cframe, Environment env, Globals globals) {
            Flowable resultStream = null;
            resultStream = MatchHeadClause(exp, cframe, env, globals);
            return resultStream.flatmap(new GenericInternalFunction(this, 10, new object[]{exp, env, globals}));
        }
        /// <summary>
        /// Reached through call label 10, once This, Component, Index, BackColor and Z have all
        /// been bound.
        /// </summary>
        public Flowable BindHeadClause(Sexp exp, Frame cframe, Environment env, Globals globals) {
            cframe = cframe.addBinding(new Binding(WellKnownSymbols.Expression, (Flowable)exp));
            return cframe;
        }
        /// <summary>
        /// The outer functor must be &amp;assign; its operands go to MatchClauseList.
        /// </summary>
        public Flowable MatchHeadClause(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)WellKnownSymbols.AmpAssign)) != null) {
                return MatchClauseList(((Compound)exp).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// The first operand, the assignment target, must be the indexed read; the label 9
        /// continuation checks what follows it. An empty operand list fails.
        /// </summary>
        public Flowable MatchClauseList(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((object)exp != (object)Compound.nil) {
                Flowable resultStream = MatchClauseHead(exp.car, cframe, env, globals);
                return resultStream.flatmap(new GenericInternalFunction(this, 9, new object[]{exp.cdr, env, globals}));
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Reached through call label 9. Exactly one value must follow the target; it is bound as
        /// Z.
        /// </summary>
        public Flowable FlatmapClauseList(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((object)exp != (object)Compound.nil && (object)exp.cdr == (object)Compound.nil) {
                cframe = cframe.addBinding(new Binding(WellKnownSymbols.Z, (Flowable)exp.car));
                return cframe;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// The target must be a &amp;dot whose operands are checked by MatchClauseTail.
        /// </summary>
        public Flowable MatchClauseHead(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)WellKnownSymbols.AmpDot)) != null) {
                return MatchClauseTail(((Compound)exp).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// The first &amp;dot operand must be an &amp;call; the label 8 continuation then takes the
        /// member that follows.
        /// </summary>
        public Flowable MatchClauseTail(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((object)exp != (object)Compound.nil) {
                Flowable resultStream = MatchClauseRest(exp.car, cframe, env, globals);
                return resultStream.flatmap(new GenericInternalFunction(this, 8, new object[]{exp.cdr, env, globals}));
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Reached through call label 8. The member operand is bound as BackColor whatever it is;
        /// it is not compared with a fixed name. A missing or extra operand fails.
        /// </summary>
        public Flowable BindLastClause(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((object)exp != (object)Compound.nil && (object)exp.cdr == (object)Compound.nil) {
                cframe = cframe.addBinding(new Binding(WellKnownSymbols.BackColor, (Flowable)exp.car));
                return cframe;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// The &amp;call functor marks the indexed access; its operands go to
        /// MatchRemainingClauses.
        /// </summary>
        public Flowable MatchClauseRest(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)WellKnownSymbols.AmpCall)) != null) {
                return MatchRemainingClauses(((Compound)exp).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// The callee must be a nested &amp;dot; the label 7 continuation then checks the argument
        /// list after it.
        /// </summary>
        public Flowable MatchRemainingClauses(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((object)exp != (object)Compound.nil) {
                Flowable resultStream = MatchOptionalClause(exp.car, cframe, env, globals);
                return resultStream.flatmap(new GenericInternalFunction(this, 7, new object[]{exp.cdr, env, globals}));
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Reached through call label 7. The &amp;call must carry exactly one operand after its
        /// callee, the &amp;paramlist.
        /// </summary>
        public Flowable BindClauseWhenSingle(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((object)exp != (object)Compound.nil && (object)exp.cdr == (object)Compound.nil) {
                return MatchSingleClause(exp.car, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// The &amp;call argument must be a &amp;paramlist form.
        /// </summary>
        public Flowable MatchSingleClause(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)WellKnownSymbols.AmpParamList)) != null) {
                return BindSingleClause(((Compound)exp).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Exactly one index is accepted and bound as Index; (&amp;paramlist i j) fails here, and
        /// that form can then match only the generic &amp;assign clause.
        /// </summary>
        public Flowable BindSingleClause(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((object)exp != (object)Compound.nil && (object)exp.cdr == (object)Compound.nil) {
                cframe = cframe.addBinding(new Binding(WellKnownSymbols.Index, (Flowable)exp.car));
                return cframe;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// The callee must be a &amp;dot whose operands MatchOptionalClauses walks.
        /// </summary>
        public Flowable MatchOptionalClause(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)WellKnownSymbols.AmpDot)) != null) {
                return MatchOptionalClauses(((Compound)exp).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// The first callee operand must itself be a &amp;dot; the label 6 continuation checks the
        /// member that follows.
        /// </summary>
        public Flowable MatchOptionalClauses(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((object)exp != (object)Compound.nil) {
                Flowable resultStream = MatchElseClause(exp.car, cframe, env, globals);
                return resultStream.flatmap(new GenericInternalFunction(this, 6, new object[]{exp.cdr, env, globals}));
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Reached through call label 6. Exactly one operand must follow, checked by
        /// MatchFinalClause.
        /// </summary>
        public Flowable BindFinalClause(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((object)exp != (object)Compound.nil && (object)exp.cdr == (object)Compound.nil) {
                return MatchFinalClause(exp.car, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// That operand must be an &amp;id form.
        /// </summary>
        public Flowable MatchFinalClause(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)WellKnownSymbols.AmpId)) != null) {
                return BindElseClause(((Compound)exp).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// The &amp;id must hold exactly one element equal, by equalp, to CachedForms.ItemIdName.
        /// It adds no binding, so the frame passes through as it was.
        /// </summary>
        public Flowable BindElseClause(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((object)exp != (object)Compound.nil && (object)exp.cdr == (object)Compound.nil && exp.car.equalp((Sexp)CachedForms.ItemIdName)) {
                return cframe;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// The innermost object part must again be a &amp;dot.
        /// </summary>
        public Flowable MatchElseClause(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)WellKnownSymbols.AmpDot)) != null) {
                return MatchElseTail(((Compound)exp).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Its first operand must be the two-operand &amp;dot bound by BindElsePair; the label 5
        /// continuation checks the &amp;id that follows.
        /// </summary>
        public Flowable MatchElseTail(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((object)exp != (object)Compound.nil) {
                Flowable resultStream = MatchElseBody(exp.car, cframe, env, globals);
                return resultStream.flatmap(new GenericInternalFunction(this, 5, new object[]{exp.cdr, env, globals}));
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Reached through call label 5. Exactly one operand must follow the inner &amp;dot.
        /// </summary>
        public Flowable BindElseWhenSingle(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((object)exp != (object)Compound.nil && (object)exp.cdr == (object)Compound.nil) {
                return MatchElseHead(exp.car, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// That operand must be an &amp;id form.
        /// </summary>
        public Flowable MatchElseHead(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)WellKnownSymbols.AmpId)) != null) {
                return BindElseKeyword(((Compound)exp).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// The &amp;id must hold exactly CachedForms.CollectionIdName, compared by equalp; no
        /// binding is added.
        /// </summary>
        public Flowable BindElseKeyword(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((object)exp != (object)Compound.nil && (object)exp.cdr == (object)Compound.nil && exp.car.equalp((Sexp)CachedForms.CollectionIdName)) {
                return cframe;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// The deepest operand must be a &amp;dot with its own two operands.
        /// </summary>
        public Flowable MatchElseBody(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)WellKnownSymbols.AmpDot)) != null) {
                return BindElsePair(((Compound)exp).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Binds the first operand as This and the second as Component; anything but exactly two
        /// operands fails the whole indexed &amp;assign match.
        /// </summary>
        public Flowable BindElsePair(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp.Length() == 2) {
                cframe = cframe.addBinding(new Binding(WellKnownSymbols.This, (Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(WellKnownSymbols.Component, (Flowable)exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Runs for the indexed read. It mirrors DefineAndRunClauses but defines ValueAppearanceGet
        /// rather than ValueAppearanceSet. FinalComponentName must be defined before the string is
        /// built. For example, with Index bound to 2, the defined text is FinalComponentName, then
        /// NameSeparator, then the number text of 2 plus IndexOffset.
        /// </summary>
        public Flowable RunIfBranch(Environment env, Globals globals) {
            ((Sexp)env.defineVariable(WellKnownSymbols.ComponentRef,
                env.lookupVariable(WellKnownSymbols.AmpDot).apply(
                    env.lookupVariable(WellKnownSymbols.This).crossCons(env.lookupVariable(WellKnownSymbols.Component).crossCons((Flowable)Compound.nil)),
                    null, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(WellKnownSymbols.FinalComponentName,
                env.lookupVariable(WellKnownSymbols.AstToString).apply(
                    env.lookupVariable(WellKnownSymbols.ToRes).apply(env.lookupVariable(WellKnownSymbols.Component).crossCons((Flowable)Compound.nil), null, globals).crossCons((Flowable)Compound.nil),
                    null, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(WellKnownSymbols.ValueAppearanceGet,
                env.lookupVariable(WellKnownSymbols.StringAppend).apply(
                    env.lookupVariable(WellKnownSymbols.FinalComponentName).crossCons(((Sexp)CachedForms.NameSeparator).crossCons(
                        env.lookupVariable(WellKnownSymbols.NumberToString).apply(
                            env.lookupVariable(WellKnownSymbols.Plus).apply(
                                env.lookupVariable(WellKnownSymbols.Index).crossCons(((Sexp)CachedForms.IndexOffset).crossCons((Flowable)Compound.nil)),
                                null, globals).crossCons((Flowable)Compound.nil),
                            null, globals).crossCons((Flowable)Compound.nil))),
                    null, globals))).forceAllSolutions();
            // Branches on IsDesignMode into ifmethod label 124 or 123.
            return env.lookupVariable(WellKnownSymbols.IsDesignMode).flatmap(new ifinternalfunction(124, 123, this, env, globals));
        }
        /// <summary>
        /// Matches the indexed read; the label 4 continuation (BindHeadExpression) then binds the
        /// whole form as Expression.
        /// </summary>
        public Flowable EvaluateHead(Sexp exp, Frame cframe, Environment env, Globals globals) {
            Flowable resultStream = null;
            resultStream = MatchHeadFunctor(exp, cframe, env, globals);
            return resultStream.flatmap(new GenericInternalFunction(this, 4, new object[]{exp, env, globals}));
        }
        /// <summary>
        /// Reached through call label 4, after This, Component, Index and BackColor are bound.
        /// </summary>
        public Flowable BindHeadExpression(Sexp exp, Frame cframe, Environment env, Globals globals) {
            cframe = cframe.addBinding(new Binding(WellKnownSymbols.Expression, (Flowable)exp));
            return cframe;
        }
        /// <summary>
        /// The outer functor must be &amp;dot; its operand list goes to MatchHeadArgs.
        /// </summary>
        public Flowable MatchHeadFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)WellKnownSymbols.AmpDot)) != null) {
                return MatchHeadArgs(((Compound)exp).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// The first operand must be the &amp;call; the label 3 continuation handles the member
        /// that follows it.
        /// </summary>
        public Flowable MatchHeadArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((object)exp != (object)Compound.nil) {
                Flowable resultStream = MatchArgFunctor(exp.car, cframe, env, globals);
                return resultStream.flatmap(new GenericInternalFunction(this, 3, new object[]{exp.cdr, env, globals}));
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Reached through call label 3. Exactly one member operand must follow; it is bound as
        /// BackColor without any comparison to a fixed name.
        /// </summary>
        public Flowable BindSingleArg(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((object)exp != (object)Compound.nil && (object)exp.cdr == (object)Compound.nil) {
                cframe = cframe.addBinding(new Binding(WellKnownSymbols.BackColor, (Flowable)exp.car));
                return cframe;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Checks the &amp;call functor of the indexed access.
        /// </summary>
        public Flowable MatchArgFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)WellKnownSymbols.AmpCall)) != null) {
                return MatchArgList(((Compound)exp).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// The callee must be a &amp;dot; the label 2 continuation checks the single argument after
        /// it.
        /// </summary>
        public Flowable MatchArgList(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((object)exp != (object)Compound.nil) {
                Flowable resultStream = MatchArgHead(exp.car, cframe, env, globals);
                return resultStream.flatmap(new GenericInternalFunction(this, 2, new object[]{exp.cdr, env, globals}));
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Reached through call label 2. Exactly one argument must follow the callee; it is passed
        /// to MatchFirstArgHead.
        /// </summary>
        public Flowable MatchFirstArg(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((object)exp != (object)Compound.nil && (object)exp.cdr == (object)Compound.nil) {
                return MatchFirstArgHead(exp.car, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// The single argument must be a &amp;paramlist form.
        /// </summary>
        public Flowable MatchFirstArgHead(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)WellKnownSymbols.AmpParamList)) != null) {
                return BindFirstArg(((Compound)exp).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Exactly one index is accepted and bound as Index; a multi-index read falls through to
        /// the generic &amp;dot clause.
        /// </summary>
        public Flowable BindFirstArg(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((object)exp != (object)Compound.nil && (object)exp.cdr == (object)Compound.nil) {
                cframe = cframe.addBinding(new Binding(WellKnownSymbols.Index, (Flowable)exp.car));
                return cframe;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// The callee must be a &amp;dot; MatchArgTail checks its parts.
        /// </summary>
        public Flowable MatchArgHead(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)WellKnownSymbols.AmpDot)) != null) {
                return MatchArgTail(((Compound)exp).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// The first part must be a &amp;dot; the label 1 continuation checks the &amp;id that
        /// follows it.
        /// </summary>
        public Flowable MatchArgTail(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((object)exp != (object)Compound.nil) {
                Flowable resultStream = MatchArgFunctorTail(exp.car, cframe, env, globals);
                return resultStream.flatmap(new GenericInternalFunction(this, 1, new object[]{exp.cdr, env, globals}));
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Reached through call label 1. Exactly one operand must follow; it is passed to
        /// MatchSingleArgHead.
        /// </summary>
        public Flowable BindArgsSingle(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((object)exp != (object)Compound.nil && (object)exp.cdr == (object)Compound.nil) {
                return MatchSingleArgHead(exp.car, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// That operand must be an &amp;id form.
        /// </summary>
        public Flowable MatchSingleArgHead(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)WellKnownSymbols.AmpId)) != null) {
                return MatchSingleArgBody(((Compound)exp).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// The &amp;id must hold exactly CachedForms.ItemIdName by equalp; the frame is returned
        /// unchanged on success.
        /// </summary>
        public Flowable MatchSingleArgBody(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((object)exp != (object)Compound.nil && (object)exp.cdr == (object)Compound.nil && exp.car.equalp((Sexp)CachedForms.ItemIdName)) {
                return cframe;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// The innermost object part must be a &amp;dot.
        /// </summary>
        public Flowable MatchArgFunctorTail(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)WellKnownSymbols.AmpDot)) != null) {
                return MatchArgRest(((Compound)exp).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Its first operand is bound by MatchArgValue; the label 0 continuation checks the &amp;id
        /// that follows.
        /// </summary>
        public Flowable MatchArgRest(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((object)exp != (object)Compound.nil) {
                Flowable resultStream = MatchArgValue(exp.car, cframe, env, globals);
                return resultStream.flatmap(new GenericInternalFunction(this, 0, new object[]{exp.cdr, env, globals}));
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Reached through call label 0. Exactly one operand must follow the inner &amp;dot.
        /// </summary>
        public Flowable MatchArgsList(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((object)exp != (object)Compound.nil && (object)exp.cdr == (object)Compound.nil) {
                return BindArgsHead(exp.car, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// That operand must be an &amp;id form.
        /// </summary>
        public Flowable BindArgsHead(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)WellKnownSymbols.AmpId)) != null) {
                return BindArgsKeyword(((Compound)exp).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// The &amp;id must hold exactly CachedForms.CollectionIdName; no binding is added.
        /// </summary>
        public Flowable BindArgsKeyword(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((object)exp != (object)Compound.nil && (object)exp.cdr == (object)Compound.nil && exp.car.equalp((Sexp)CachedForms.CollectionIdName)) {
                return cframe;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// The deepest operand must be a two-operand &amp;dot.
        /// </summary>
        public Flowable MatchArgValue(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)WellKnownSymbols.AmpDot)) != null) {
                return BindArgPair(((Compound)exp).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Binds This and Component from the two operands; this is the first binding made for the
        /// indexed read, and later steps add to this frame.
        /// </summary>
        public Flowable BindArgPair(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp.Length() == 2) {
                cframe = cframe.addBinding(new Binding(WellKnownSymbols.This, (Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(WellKnownSymbols.Component, (Flowable)exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Continuation entry for the GenericInternalFunction objects created above. state holds
        /// what was captured at creation: the remaining form or operand list, then env and globals.
        /// arg is the Frame produced by the previous match step, so each label resumes a chain with
        /// the bindings gathered so far.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg) {
            Flowable resultStream = null;
            // Labels 0 to 4 resume the indexed-read chain, 5 to 10 the indexed-assign chain, 11
            // and 12 the generic &assign, and 13 the generic &dot.
            switch (label) {
            case 13:
                resultStream = BindExpression((Sexp)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                break;
            case 12:
                resultStream = BindOperand((Sexp)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                break;
            case 11:
                resultStream = BindSingleOperand((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                break;
            case 10:
                resultStream = BindHeadClause((Sexp)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                break;
            case 9:
                resultStream = FlatmapClauseList((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                break;
            case 8:
                resultStream = BindLastClause((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                break;
            case 7:
                resultStream = BindClauseWhenSingle((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                break;
            case 6:
                resultStream = BindFinalClause((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                break;
            case 5:
                resultStream = BindElseWhenSingle((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                break;
            case 4:
                resultStream = BindHeadExpression((Sexp)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                break;
            case 3:
                resultStream = BindSingleArg((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                break;
            case 2:
                resultStream = MatchFirstArg((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                break;
            case 1:
                resultStream = BindArgsSingle((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                break;
            case 0:
                resultStream = MatchArgsList((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                break;
            }
            // A label not listed above leaves resultStream null, and null is returned.
            return resultStream;
        }
        /// <summary>
        /// Branch targets for the ifinternalfunction continuations created after IsDesignMode is
        /// looked up. 125 and 126 come from DefineAndRunClauses; 123 and 124 come from RunIfBranch.
        /// </summary>
        public override Flowable ifmethod(int label, Environment env, Globals globals) {
            Flowable resultStream = null;
            switch (label) {
            // Indexed assignment, IsDesignMode branch labelled 125: the result is a
            // SelectorClosure with selector 1 over the adjoined environment.
            case 125:
                resultStream = new SelectorClosure(1, env, globals);
                break;
            // Indexed assignment, branch 126: builds (assign (dot (dot (ToRes This) (id
            // ValueAppearanceSet)) (id BackColorName)) (FromOleColor Z)), using the keyword
            // functions bound as AssignKeyword, DotKeyword and IdKeyword.
            case 126: {
                Flowable assign = env.lookupVariable(WellKnownSymbols.AssignKeyword);
                Flowable dot = env.lookupVariable(WellKnownSymbols.DotKeyword);
                Flowable target = env.lookupVariable(WellKnownSymbols.DotKeyword).apply(
                    env.lookupVariable(WellKnownSymbols.ToRes).apply(env.lookupVariable(WellKnownSymbols.This).crossCons((Flowable)Compound.nil), null, globals).crossCons(
                        env.lookupVariable(WellKnownSymbols.IdKeyword).apply(env.lookupVariable(WellKnownSymbols.ValueAppearanceSet).crossCons((Flowable)Compound.nil), null, globals).crossCons((Flowable)Compound.nil)),
                    null, globals);
                Flowable idKeyword = env.lookupVariable(WellKnownSymbols.IdKeyword);
                Compound list;
                // Same lazily built one-element list as in EvaluateClauses, shared with every
                // other branch.
                if ((object)CachedForms.BackColorNameList != null) {
                    list = CachedForms.BackColorNameList;
                }
                else {
                    list = new Compound((Sexp)CachedForms.BackColorName, (Compound)Compound.nil);
                    CachedForms.BackColorNameList = list;
                }
                // The assigned value is the matched Z passed through FromOleColor, and the target
                // is the BackColorName member of the ValueAppearanceSet member of ToRes applied to
                // This.
                resultStream = assign.apply(
                    dot.apply(target.crossCons(idKeyword.apply(list, null, globals).crossCons((Flowable)Compound.nil)), null, globals).crossCons(
                        env.lookupVariable(WellKnownSymbols.FromOleColor).apply(env.lookupVariable(WellKnownSymbols.Z).crossCons((Flowable)Compound.nil), null, globals).crossCons((Flowable)Compound.nil)),
                    null, globals);
                break;
            }
            // Indexed read, IsDesignMode branch labelled 123: the result is a SelectorClosure with
            // selector 0.
            case 123:
                resultStream = new SelectorClosure(0, env, globals);
                break;
            // Indexed read, branch 124: builds (dot (dot (ToRes This) (id ValueAppearanceGet)) (id
            // BackColorName)), the read counterpart of label 126 with no assignment.
            case 124: {
                Flowable dot = env.lookupVariable(WellKnownSymbols.DotKeyword);
                Flowable target = env.lookupVariable(WellKnownSymbols.DotKeyword).apply(
                    env.lookupVariable(WellKnownSymbols.ToRes).apply(env.lookupVariable(WellKnownSymbols.This).crossCons((Flowable)Compound.nil), null, globals).crossCons(
                        env.lookupVariable(WellKnownSymbols.IdKeyword).apply(env.lookupVariable(WellKnownSymbols.ValueAppearanceGet).crossCons((Flowable)Compound.nil), null, globals).crossCons((Flowable)Compound.nil)),
                    null, globals);
                Flowable idKeyword = env.lookupVariable(WellKnownSymbols.IdKeyword);
                Compound list;
                if ((object)CachedForms.BackColorNameList != null) {
                    list = CachedForms.BackColorNameList;
                }
                else {
                    list = new Compound((Sexp)CachedForms.BackColorName, (Compound)Compound.nil);
                    CachedForms.BackColorNameList = list;
                }
                // Applies DotKeyword to the ValueAppearanceGet target and the &id of
                // BackColorName.
                resultStream = dot.apply(target.crossCons(idKeyword.apply(list, null, globals).crossCons((Flowable)Compound.nil)), null, globals);
                break;
            }
            }
            // Labels other than 123 to 126 return null.
            return resultStream;
        }
    }
}
