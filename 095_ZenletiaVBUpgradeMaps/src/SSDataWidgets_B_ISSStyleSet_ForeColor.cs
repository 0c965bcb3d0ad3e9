/*
 * Rewrites a single expression form into a replacement expression by trying five rules in a fixed
 * order and running the action of the first rule whose pattern fits. Each pattern is a chain of
 * small matcher methods. A Check method tests a form's functor through WfeHelper, and a Match or
 * Bind method walks that form's operand list. Nested operands are joined by flatmap continuations
 * that carry the list's tail, env and globals in a state array and come back through call under a
 * numeric label. Each step yields a Frame of bindings on success or KStream.theEmptyStream on
 * failure, so one failed step empties the whole chain. RunRules adjoins the first resulting frame
 * to the environment and builds the result, and two rules also define derived names and branch on
 * IsDesignMode through ifmethod.
 */
namespace Zenletia.VBUpgrade.Maps
{
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.utils;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.VBUpgrade.Maps.ControlUpgrade;

    /// <summary>
    /// The instance plays three roles: the closure called through apply, the DelayedCallInterface
    /// target of every GenericInternalFunction it creates, and the owner of the IsDesignMode
    /// branches. The label numbers handed out at each flatmap or ifinternalfunction site must
    /// therefore stay in step with the cases in call and ifmethod.
    /// </summary>
    [System.SerializableAttribute]
    public class SSDataWidgets_B_ISSStyleSet_ForeColor : ClosureAtom
    {

        /// <summary>
        /// The environment passed here becomes this.env, the environment apply matches its
        /// arguments against.
        /// </summary>
        public SSDataWidgets_B_ISSStyleSet_ForeColor(Environment env) :
                base(env)
        {
        }

        /// <summary>
        /// Matches the argument list against the Expression pattern in the closure's own
        /// environment and passes the extended environment to RunRules, which chooses and runs a
        /// rule.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment matchEnv = null;
            // mmpat binds Expression from args. RunRules reads only the head of that binding, so
            // the first argument is the form being rewritten.
            matchEnv = MUtils.mmpat(WellKnownSymbols.Expression, args, this.env);
            return this.RunRules(matchEnv, globals);

        }

        /// <summary>
        /// The order of the tests matters because the general rules also accept the specific
        /// shapes. MatchAfterBinding takes any AmpDot form with two operands, which includes the
        /// form MatchFirstPhase looks for. MatchSecondRule takes any AmpAssign with a two-operand
        /// AmpDot target, which includes MatchTenthRule's form. Moving a general rule earlier would
        /// send the collection-item ForeColor forms to MapColorProp instead of the ValueAppearance
        /// rewrites.
        /// </summary>
        public Flowable RunRules(Environment env, Globals globals)
        {
            // getHead takes the first element bound to Expression. Every rule matcher inspects
            // this form, starting from its outermost functor.
            Sexp expr = env.lookupVariable(WellKnownSymbols.Expression).getHead();
            Flowable result = null;
            // Every rule attempt is handed this empty frame as its starting point.
            Frame cframe = PairFrame.nil;
            // Rule 1 matches an AmpDot whose first operand is an AmpCall on ((This . Component) .
            // CollectionMemberName) . ItemMemberName with exactly one AmpParamList argument
            // (Index), and whose second operand is bound as ForeColor. Only the first frame of a
            // non-empty result is used.
            if (!((result = MatchFirstPhase(expr, cframe, env, globals)) == KStream.theEmptyStream))
            {
                // Adjoining makes This, Component, Index, ForeColor and Expression visible by name
                // to RunSecondPhase and to the 127/128 branches of ifmethod.
                env = env.adjoin(((Frame)result.getHead()));
                return this.RunSecondPhase(env, globals);
            }
            else if (!((result = MatchTenthRule(expr, cframe, env, globals)) == KStream.theEmptyStream))
            {
                // Rule 2 matches an AmpAssign whose target has exactly the rule 1 shape and whose
                // single value is bound as Z. DefineResultBindings and ifmethod case 130 read Z
                // alongside the rule 1 names.
                env = env.adjoin(((Frame)result.getHead()));
                // The assignment case builds ValueAppearanceSet rather than ValueAppearanceGet,
                // and it branches through labels 130/129 instead of 128/127.
                return this.DefineResultBindings(env, globals);
            }
            else if (!((result = MatchSecondRule(expr, cframe, env, globals)) == KStream.theEmptyStream))
            {
                // Rule 3 is any AmpAssign whose target is an AmpDot with exactly two operands
                // (bound to A and B) followed by exactly one value (bound to Z). Its frame also
                // rebinds Expression to the whole assignment form.
                env = env.adjoin(((Frame)result.getHead()));
                // MapColorProp is resolved through the adjoined environment at call time, so
                // whatever that name is bound to there decides the rewrite.
                Flowable fsh_13270 = env.lookupVariable(WellKnownSymbols.MapColorProp);
                Compound cmp_13273 = default(Compound);
                // The one-element argument list (PropertyName) is built once and stored in
                // CachedForms.PropertyNameArgs. Later calls reuse that same list instead of
                // allocating a new one.
                if (!((cmp_13273 = CachedForms.PropertyNameArgs) != null))
                {
                    cmp_13273 = new Compound(((Sexp)(CachedForms.PropertyName)), (Compound)Compound.nil);
                    CachedForms.PropertyNameArgs = cmp_13273;
                }
                // This is a two-stage call. MapColorProp receives (PropertyName), and the value it
                // returns is applied to a one-element list that holds the form now bound to
                // Expression.
                return fsh_13270.apply(cmp_13273, null, globals).apply(env.lookupVariable(WellKnownSymbols.Expression).crossCons((Flowable)((Compound)Compound.nil)), null, globals);
            }
            else if (!((result = MatchAfterBinding(expr, cframe, env, globals)) == KStream.theEmptyStream))
            {
                // Rule 4 is any AmpDot with exactly two operands, bound to X and Y. It reaches the
                // same MapColorProp action as rule 3, so only the shape of the accepted form
                // differs.
                env = env.adjoin(((Frame)result.getHead()));
                Flowable fsh_13274 = env.lookupVariable(WellKnownSymbols.MapColorProp);
                Compound cmp_13277 = default(Compound);
                if (!((cmp_13277 = CachedForms.PropertyNameArgs) != null))
                {
                    cmp_13277 = new Compound(((Sexp)(CachedForms.PropertyName)), (Compound)Compound.nil);
                    CachedForms.PropertyNameArgs = cmp_13277;
                }
                // The action is the same as in rule 3: MapColorProp on (PropertyName), then the
                // result on (Expression).
                return fsh_13274.apply(cmp_13277, null, globals).apply(env.lookupVariable(WellKnownSymbols.Expression).crossCons((Flowable)((Compound)Compound.nil)), null, globals);
            }
            else if (!((result = ReturnEmptyFrame(expr, PairFrame.nil, env, globals)) == KStream.theEmptyStream))
            {
                // ReturnEmptyFrame gives back the empty frame it is passed. Adjoining it adds no
                // bindings, so BindingClosure 2 is built over the environment exactly as apply
                // produced it.
                env = env.adjoin(((Frame)result.getHead()));
                // Selector 2 is used only by this fallback. The rule branches in ifmethod build
                // selectors 0 and 1.
                return new BindingClosure(2, env, globals);
            }
            else
            {
                // Reached only if even the fallback yields the empty stream. In that case the
                // rewrite result is the empty Compound.nil.
                result = (Frame)PairFrame.nil;
                return ((Compound)Compound.nil);
            }
        }

        /// <summary>
        /// Ignores expr and returns cframe unchanged. RunRules passes PairFrame.nil here, so this
        /// serves as the match-anything case.
        /// </summary>
        public Flowable ReturnEmptyFrame(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }

        /// <summary>
        /// Matches the form with CheckFunctorCall. Each resulting frame then goes through label 13
        /// (BindPatternExpr), which receives the original exp from state[0]. The state array is the
        /// only way the continuation gets exp, env and globals.
        /// </summary>
        public Flowable MatchAfterBinding(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Flowable fsh_13285 = null;
            fsh_13285 = CheckFunctorCall(exp, cframe, env, globals);
            Flowable fsh_13286 = fsh_13285;
            SSDataWidgets_B_ISSStyleSet_ForeColor fsh_13288 = this;
            // Label 13 must equal the case in call that invokes BindPatternExpr.
            int mi_13290 = 13;
            object[] varstate_13290 = new System.Object[3];
            varstate_13290[0] = exp;
            varstate_13290[1] = env;
            varstate_13290[2] = globals;
            return fsh_13286.flatmap(((InternalFunction)(new GenericInternalFunction(((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)(fsh_13288)), mi_13290, varstate_13290))));
        }

        /// <summary>
        /// Runs last in rule 4, so Expression is bound to the whole form only after both operands
        /// have matched.
        /// </summary>
        public Flowable BindPatternExpr(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = (Frame)(cframe.addBinding(new Binding(WellKnownSymbols.Expression, ((Flowable)exp))));
            return (Frame)cframe;
        }

        /// <summary>
        /// wfeFunctorCheckExpression returns null when exp's functor is not AmpDot. Otherwise its
        /// return value is treated as a Compound, and its cdr (the operand list) is matched.
        /// </summary>
        public Flowable CheckFunctorCall(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!((exp = WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp)(WellKnownSymbols.AmpDot)))) == null))
            {
                return this.BindPairArgs((((Compound)(exp))).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Requires exactly two operands. For example, (AmpDot p q) binds X to p and Y to q. With
        /// one or three operands the match yields the empty stream and rule 4 fails.
        /// </summary>
        public Flowable BindPairArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.Length() == 2)
            {
                cframe = (Frame)(cframe.addBinding(new Binding(WellKnownSymbols.X, ((Flowable)exp.car))));
                exp = (Compound)exp.cdr;
                cframe = (Frame)(cframe.addBinding(new Binding(WellKnownSymbols.Y, ((Flowable)exp.car))));
                exp = (Compound)exp.cdr;
                return (Frame)cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Matches with CheckFunctorTail, then passes each frame through label 12 (BindSingleExpr)
        /// with the whole form kept in state[0].
        /// </summary>
        public Flowable MatchSecondRule(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Flowable fsh_13287 = null;
            fsh_13287 = CheckFunctorTail(exp, cframe, env, globals);
            Flowable fsh_13289 = fsh_13287;
            SSDataWidgets_B_ISSStyleSet_ForeColor fsh_13291 = this;
            // Label 12 must equal the case in call that invokes BindSingleExpr.
            int mi_13293 = 12;
            object[] varstate_13293 = new System.Object[3];
            varstate_13293[0] = exp;
            varstate_13293[1] = env;
            varstate_13293[2] = globals;
            return fsh_13289.flatmap(((InternalFunction)(new GenericInternalFunction(((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)(fsh_13291)), mi_13293, varstate_13293))));
        }

        /// <summary>
        /// Binds Expression to the whole assignment form, which rule 3's action later reads after
        /// the frame is adjoined.
        /// </summary>
        public Flowable BindSingleExpr(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = (Frame)(cframe.addBinding(new Binding(WellKnownSymbols.Expression, ((Flowable)exp))));
            return (Frame)cframe;
        }

        /// <summary>
        /// Accepts only an AmpAssign form. A null result from the functor check means any other
        /// functor, and the rule fails.
        /// </summary>
        public Flowable CheckFunctorTail(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!((exp = WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp)(WellKnownSymbols.AmpAssign)))) == null))
            {
                return this.MatchArgList((((Compound)(exp))).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// An empty operand list fails at once. Otherwise the first operand must be a two-operand
        /// AmpDot (MatchHeadOperand), and the remaining operands go to label 11 (BindSingleton) for
        /// the value.
        /// </summary>
        public Flowable MatchArgList(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!((object)exp == (object)(Compound)Compound.nil))
            {
                Flowable fsh_13294 = MatchHeadOperand(exp.car, cframe, env, globals);
                SSDataWidgets_B_ISSStyleSet_ForeColor fsh_13296 = this;
                int mi_13298 = 11;
                object[] varstate_13298 = new System.Object[3];
                // state[0] holds the operand tail, not the whole form. This is why case 11 in call
                // casts it to Compound.
                varstate_13298[0] = exp.cdr;
                varstate_13298[1] = env;
                varstate_13298[2] = globals;
                return fsh_13294.flatmap(((InternalFunction)(new GenericInternalFunction(((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)(fsh_13296)), mi_13298, varstate_13298))));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Succeeds only when the tail has exactly one element. For (v) the test reads !(false ||
        /// false), so Z is bound to v. For Compound.nil or (v w) one side of the or is true and the
        /// empty stream is returned.
        /// </summary>
        public Flowable BindSingleton(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!((object)exp == (object)(Compound)Compound.nil || !((object)exp.cdr == (object)(Compound)Compound.nil)))
            {
                cframe = (Frame)(cframe.addBinding(new Binding(WellKnownSymbols.Z, ((Flowable)exp.car))));
                return (Frame)cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }

        }

        /// <summary>
        /// The assignment target must be an AmpDot form. Its operands then go to BindTwoOperands.
        /// </summary>
        public Flowable MatchHeadOperand(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!((exp = WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp)(WellKnownSymbols.AmpDot)))) == null))
            {
                return this.BindTwoOperands((((Compound)(exp))).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// The target must have exactly two operands, bound in order to A and B. For example,
        /// (AmpDot p q) gives A = p and B = q.
        /// </summary>
        public Flowable BindTwoOperands(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.Length() == 2)
            {
                cframe = (Frame)(cframe.addBinding(new Binding(WellKnownSymbols.A, ((Flowable)exp.car))));
                exp = (Compound)exp.cdr;
                cframe = (Frame)(cframe.addBinding(new Binding(WellKnownSymbols.B, ((Flowable)exp.car))));
                exp = (Compound)exp.cdr;
                return (Frame)cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }

        }

        /// <summary>
        /// Each defineVariable result is forced with forceAllSolutions before the next line runs,
        /// so FinalComponentName exists when ValueAppearanceSet is computed. ValueAppearanceSet is
        /// FinalComponentName, then CachedForms.IndexSeparator, then the text of Index plus
        /// CachedForms.IndexOffset. For example, with Index 2 and an IndexOffset of 1 the trailing
        /// text would be 3. The steps match RunSecondPhase except for the variable name.
        /// </summary>
        public Flowable DefineResultBindings(Environment env, Globals globals)
        {
            ((Sexp)env.defineVariable(WellKnownSymbols.ComponentRef, env.lookupVariable(WellKnownSymbols.AmpDot).apply(env.lookupVariable(WellKnownSymbols.This).crossCons(env.lookupVariable(WellKnownSymbols.Component).crossCons(((Flowable)(Compound)Compound.nil))), null, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(WellKnownSymbols.FinalComponentName, env.lookupVariable(WellKnownSymbols.AstToString).apply(env.lookupVariable(WellKnownSymbols.ToRes).apply(env.lookupVariable(WellKnownSymbols.Component).crossCons(((Flowable)(Compound)Compound.nil)), null, globals).crossCons(((Flowable)(Compound)Compound.nil)), null, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(WellKnownSymbols.ValueAppearanceSet, env.lookupVariable(WellKnownSymbols.StringAppend).apply(env.lookupVariable(WellKnownSymbols.FinalComponentName).crossCons(((Sexp)CachedForms.IndexSeparator).crossCons(env.lookupVariable(WellKnownSymbols.NumberToString).apply(env.lookupVariable(WellKnownSymbols.Plus).apply(env.lookupVariable(WellKnownSymbols.Index).crossCons(((Sexp)CachedForms.IndexOffset).crossCons(((Flowable)(Compound)Compound.nil))), null, globals).crossCons(((Flowable)(Compound)Compound.nil)), null, globals).crossCons(((Flowable)(Compound)Compound.nil)))), null, globals))).forceAllSolutions();
            // The IsDesignMode value is flatmapped through an ifinternalfunction that calls
            // ifmethod with label 130 or 129. Label 130 builds the assignment expression, and
            // label 129 builds BindingClosure 1.
            return env.lookupVariable(WellKnownSymbols.IsDesignMode).flatmap(((InternalFunction)(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(130, 129, this, env, globals))));
        }

        /// <summary>
        /// This is the outermost step of rule 2. CheckOperandCall leads through CheckItemCall,
        /// CheckAtomCall, CheckTermCall and CheckSymbolCall down to BindSubPair. The tails are then
        /// finished inner-first by labels 5 to 9, and label 10 binds the whole form as Expression.
        /// </summary>
        public Flowable MatchTenthRule(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Flowable fsh_13299 = null;
            fsh_13299 = CheckOperandCall(exp, cframe, env, globals);
            Flowable fsh_13300 = fsh_13299;
            SSDataWidgets_B_ISSStyleSet_ForeColor fsh_13302 = this;
            // Label 10 must equal the case in call that invokes BindOperand.
            int mi_13304 = 10;
            object[] varstate_13304 = new System.Object[3];
            varstate_13304[0] = exp;
            varstate_13304[1] = env;
            varstate_13304[2] = globals;
            return fsh_13300.flatmap(((InternalFunction)(new GenericInternalFunction(((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)(fsh_13302)), mi_13304, varstate_13304))));
        }

        /// <summary>
        /// This is the last step of rule 2. It runs only once Z and all the inner names are bound.
        /// </summary>
        public Flowable BindOperand(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = (Frame)(cframe.addBinding(new Binding(WellKnownSymbols.Expression, ((Flowable)exp))));
            return (Frame)cframe;
        }

        /// <summary>
        /// Only an AmpAssign form starts rule 2. Its operand list goes to MatchOperandList.
        /// </summary>
        public Flowable CheckOperandCall(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!((exp = WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp)(WellKnownSymbols.AmpAssign)))) == null))
            {
                return this.MatchOperandList((((Compound)(exp))).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// The first operand (the assignment target) must pass CheckItemCall. The remaining
        /// operands are carried to label 9 (BindUnaryTerm), which requires exactly one value.
        /// </summary>
        public Flowable MatchOperandList(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!((object)exp == (object)(Compound)Compound.nil))
            {
                Flowable fsh_13305 = CheckItemCall(exp.car, cframe, env, globals);
                SSDataWidgets_B_ISSStyleSet_ForeColor fsh_13307 = this;
                int mi_13309 = 9;
                object[] varstate_13309 = new System.Object[3];
                varstate_13309[0] = exp.cdr;
                varstate_13309[1] = env;
                varstate_13309[2] = globals;
                return fsh_13305.flatmap(((InternalFunction)(new GenericInternalFunction(((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)(fsh_13307)), mi_13309, varstate_13309))));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Applies the same single-element test as BindSingleton. With a tail of (v), Z is bound to
        /// v, and any other length fails rule 2.
        /// </summary>
        public Flowable BindUnaryTerm(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!((object)exp == (object)(Compound)Compound.nil || !((object)exp.cdr == (object)(Compound)Compound.nil)))
            {
                cframe = (Frame)(cframe.addBinding(new Binding(WellKnownSymbols.Z, ((Flowable)exp.car))));
                return (Frame)cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }

        }

        /// <summary>
        /// The target must be an AmpDot form. Its operands go to MatchItemList.
        /// </summary>
        public Flowable CheckItemCall(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!((exp = WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp)(WellKnownSymbols.AmpDot)))) == null))
            {
                return this.MatchItemList((((Compound)(exp))).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// The first operand of the target must be an AmpCall (CheckAtomCall). The remaining
        /// operands go to label 8 (BindFirstAtom), which binds the member that follows the call.
        /// </summary>
        public Flowable MatchItemList(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!((object)exp == (object)(Compound)Compound.nil))
            {
                Flowable fsh_13310 = CheckAtomCall(exp.car, cframe, env, globals);
                SSDataWidgets_B_ISSStyleSet_ForeColor fsh_13312 = this;
                int mi_13314 = 8;
                object[] varstate_13314 = new System.Object[3];
                varstate_13314[0] = exp.cdr;
                varstate_13314[1] = env;
                varstate_13314[2] = globals;
                return fsh_13310.flatmap(((InternalFunction)(new GenericInternalFunction(((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)(fsh_13312)), mi_13314, varstate_13314))));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Binds the only remaining operand as ForeColor. Whatever stands in that position is
        /// bound, and it is not compared with any name here.
        /// </summary>
        public Flowable BindFirstAtom(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!((object)exp == (object)(Compound)Compound.nil || !((object)exp.cdr == (object)(Compound)Compound.nil)))
            {
                cframe = (Frame)(cframe.addBinding(new Binding(WellKnownSymbols.ForeColor, ((Flowable)exp.car))));
                return (Frame)cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }

        }

        /// <summary>
        /// Requires an AmpCall functor. The call's callee and arguments go to MatchAtomList.
        /// </summary>
        public Flowable CheckAtomCall(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!((exp = WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp)(WellKnownSymbols.AmpCall)))) == null))
            {
                return this.MatchAtomList((((Compound)(exp))).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// The callee (first element) must pass CheckTermCall. The argument tail is carried to
        /// label 7 (MatchListHead).
        /// </summary>
        public Flowable MatchAtomList(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!((object)exp == (object)(Compound)Compound.nil))
            {
                Flowable fsh_13315 = CheckTermCall(exp.car, cframe, env, globals);
                SSDataWidgets_B_ISSStyleSet_ForeColor fsh_13317 = this;
                int mi_13319 = 7;
                object[] varstate_13319 = new System.Object[3];
                varstate_13319[0] = exp.cdr;
                varstate_13319[1] = env;
                varstate_13319[2] = globals;
                return fsh_13315.flatmap(((InternalFunction)(new GenericInternalFunction(((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)(fsh_13317)), mi_13319, varstate_13319))));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// The call must have exactly one argument, and that argument must be an AmpParamList form
        /// checked by CheckListItem.
        /// </summary>
        public Flowable MatchListHead(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!((object)exp == (object)(Compound)Compound.nil || !((object)exp.cdr == (object)(Compound)Compound.nil)))
            {
                return CheckListItem(exp.car, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// A null from the functor check, meaning the argument is not an AmpParamList, ends the
        /// match with the empty stream.
        /// </summary>
        public Flowable CheckListItem(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!((exp = WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp)(WellKnownSymbols.AmpParamList)))) == null))
            {
                return this.BindListTail((((Compound)(exp))).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// The parameter list must hold exactly one element, which is bound as Index. For example,
        /// (AmpParamList 2) gives Index = 2, while an empty list or two indices fail the rule.
        /// </summary>
        public Flowable BindListTail(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!((object)exp == (object)(Compound)Compound.nil || !((object)exp.cdr == (object)(Compound)Compound.nil)))
            {
                cframe = (Frame)(cframe.addBinding(new Binding(WellKnownSymbols.Index, ((Flowable)exp.car))));
                return (Frame)cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }

        }

        /// <summary>
        /// The callee must be an AmpDot form. Its operands go to MatchTermList.
        /// </summary>
        public Flowable CheckTermCall(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!((exp = WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp)(WellKnownSymbols.AmpDot)))) == null))
            {
                return this.MatchTermList((((Compound)(exp))).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// The callee's first operand must pass CheckSymbolCall. Its tail goes to label 6
        /// (MatchFirstTerm) for the member name.
        /// </summary>
        public Flowable MatchTermList(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!((object)exp == (object)(Compound)Compound.nil))
            {
                Flowable fsh_13320 = CheckSymbolCall(exp.car, cframe, env, globals);
                SSDataWidgets_B_ISSStyleSet_ForeColor fsh_13322 = this;
                int mi_13324 = 6;
                object[] varstate_13324 = new System.Object[3];
                varstate_13324[0] = exp.cdr;
                varstate_13324[1] = env;
                varstate_13324[2] = globals;
                return fsh_13320.flatmap(((InternalFunction)(new GenericInternalFunction(((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)(fsh_13322)), mi_13324, varstate_13324))));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// The callee must have exactly one trailing operand, and it must be an AmpId form.
        /// </summary>
        public Flowable MatchFirstTerm(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!((object)exp == (object)(Compound)Compound.nil || !((object)exp.cdr == (object)(Compound)Compound.nil)))
            {
                return CheckNestedTerm(exp.car, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Requires an AmpId functor. Its contents are compared with ItemMemberName by
        /// BindIfEmptyAtom.
        /// </summary>
        public Flowable CheckNestedTerm(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!((exp = WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp)(WellKnownSymbols.AmpId)))) == null))
            {
                return this.BindIfEmptyAtom((((Compound)(exp))).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Despite its name, this binds nothing. It succeeds, returning the frame unchanged, only
        /// for a one-element list whose element is equalp to CachedForms.ItemMemberName. Any other
        /// element or length gives the empty stream.
        /// </summary>
        public Flowable BindIfEmptyAtom(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!((object)exp == (object)(Compound)Compound.nil || !((object)exp.cdr == (object)(Compound)Compound.nil) || !exp.car.equalp(((Sexp)CachedForms.ItemMemberName))))
            {
                return (Frame)cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }

        }

        /// <summary>
        /// Requires an AmpDot functor. Its operands go to MatchSymbolList.
        /// </summary>
        public Flowable CheckSymbolCall(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!((exp = WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp)(WellKnownSymbols.AmpDot)))) == null))
            {
                return this.MatchSymbolList((((Compound)(exp))).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// The first operand must pass CheckSubCall. The tail goes to label 5 (MatchSymbolHead),
        /// which checks the collection member name.
        /// </summary>
        public Flowable MatchSymbolList(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!((object)exp == (object)(Compound)Compound.nil))
            {
                Flowable fsh_13325 = CheckSubCall(exp.car, cframe, env, globals);
                SSDataWidgets_B_ISSStyleSet_ForeColor fsh_13327 = this;
                int mi_13329 = 5;
                object[] varstate_13329 = new System.Object[3];
                varstate_13329[0] = exp.cdr;
                varstate_13329[1] = env;
                varstate_13329[2] = globals;
                return fsh_13325.flatmap(((InternalFunction)(new GenericInternalFunction(((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)(fsh_13327)), mi_13329, varstate_13329))));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Exactly one trailing operand is allowed, and it must be an AmpId form checked by
        /// CheckPairCall.
        /// </summary>
        public Flowable MatchSymbolHead(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!((object)exp == (object)(Compound)Compound.nil || !((object)exp.cdr == (object)(Compound)Compound.nil)))
            {
                return CheckPairCall(exp.car, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Requires an AmpId functor. The identifier is compared with CollectionMemberName by
        /// BindPairTail.
        /// </summary>
        public Flowable CheckPairCall(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!((exp = WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp)(WellKnownSymbols.AmpId)))) == null))
            {
                return this.BindPairTail((((Compound)(exp))).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Adds no bindings. It succeeds only for a single element equalp to
        /// CachedForms.CollectionMemberName, which constrains the path between Component and the
        /// item access.
        /// </summary>
        public Flowable BindPairTail(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!((object)exp == (object)(Compound)Compound.nil || !((object)exp.cdr == (object)(Compound)Compound.nil) || !exp.car.equalp(((Sexp)CachedForms.CollectionMemberName))))
            {
                return (Frame)cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }

        }

        /// <summary>
        /// This is the innermost AmpDot of rule 2. Its operands go to BindSubPair.
        /// </summary>
        public Flowable CheckSubCall(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!((exp = WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp)(WellKnownSymbols.AmpDot)))) == null))
            {
                return this.BindSubPair((((Compound)(exp))).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Requires exactly two operands, bound in order to This and Component. These are the first
        /// bindings rule 2 adds, because every tail continuation runs after this innermost match.
        /// </summary>
        public Flowable BindSubPair(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.Length() == 2)
            {
                cframe = (Frame)(cframe.addBinding(new Binding(WellKnownSymbols.This, ((Flowable)exp.car))));
                exp = (Compound)exp.cdr;
                cframe = (Frame)(cframe.addBinding(new Binding(WellKnownSymbols.Component, ((Flowable)exp.car))));
                exp = (Compound)exp.cdr;
                return (Frame)cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Defines ComponentRef as AmpDot applied to This and Component. FinalComponentName is
        /// AstToString of ToRes(Component). ValueAppearanceGet is FinalComponentName,
        /// CachedForms.IndexSeparator and the text of Index plus CachedForms.IndexOffset joined by
        /// StringAppend. Each definition is forced before the next reads it, so the order of the
        /// lines must hold.
        /// </summary>
        public Flowable RunSecondPhase(Environment env, Globals globals)
        {
            ((Sexp)env.defineVariable(WellKnownSymbols.ComponentRef, env.lookupVariable(WellKnownSymbols.AmpDot).apply(env.lookupVariable(WellKnownSymbols.This).crossCons(env.lookupVariable(WellKnownSymbols.Component).crossCons(((Flowable)(Compound)Compound.nil))), null, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(WellKnownSymbols.FinalComponentName, env.lookupVariable(WellKnownSymbols.AstToString).apply(env.lookupVariable(WellKnownSymbols.ToRes).apply(env.lookupVariable(WellKnownSymbols.Component).crossCons(((Flowable)(Compound)Compound.nil)), null, globals).crossCons(((Flowable)(Compound)Compound.nil)), null, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(WellKnownSymbols.ValueAppearanceGet, env.lookupVariable(WellKnownSymbols.StringAppend).apply(env.lookupVariable(WellKnownSymbols.FinalComponentName).crossCons(((Sexp)CachedForms.IndexSeparator).crossCons(env.lookupVariable(WellKnownSymbols.NumberToString).apply(env.lookupVariable(WellKnownSymbols.Plus).apply(env.lookupVariable(WellKnownSymbols.Index).crossCons(((Sexp)CachedForms.IndexOffset).crossCons(((Flowable)(Compound)Compound.nil))), null, globals).crossCons(((Flowable)(Compound)Compound.nil)), null, globals).crossCons(((Flowable)(Compound)Compound.nil)))), null, globals))).forceAllSolutions();
            // The IsDesignMode value is flatmapped through an ifinternalfunction that calls
            // ifmethod with label 128 or 127. Label 128 builds the read expression, and label 127
            // builds BindingClosure 0.
            return env.lookupVariable(WellKnownSymbols.IsDesignMode).flatmap(((InternalFunction)(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(128, 127, this, env, globals))));
        }

        /// <summary>
        /// This is the outermost step of rule 1. The chain CheckPhaseCall, CheckPhaseItem,
        /// CheckPhaseArg, CheckPhaseCondition and CheckPhaseExpr reaches BindPhaseExpr. Labels 0 to
        /// 3 then finish the tails inner-first, and label 4 binds Expression.
        /// </summary>
        public Flowable MatchFirstPhase(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Flowable fsh_13330 = null;
            fsh_13330 = CheckPhaseCall(exp, cframe, env, globals);
            Flowable fsh_13331 = fsh_13330;
            SSDataWidgets_B_ISSStyleSet_ForeColor fsh_13333 = this;
            // Label 4 must equal the case in call that invokes BindPhaseForm.
            int mi_13335 = 4;
            object[] varstate_13335 = new System.Object[3];
            varstate_13335[0] = exp;
            varstate_13335[1] = env;
            varstate_13335[2] = globals;
            return fsh_13331.flatmap(((InternalFunction)(new GenericInternalFunction(((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)(fsh_13333)), mi_13335, varstate_13335))));
        }

        /// <summary>
        /// Binds Expression to the whole rule 1 form. It runs last, after ForeColor has been bound.
        /// </summary>
        public Flowable BindPhaseForm(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = (Frame)(cframe.addBinding(new Binding(WellKnownSymbols.Expression, ((Flowable)exp))));
            return (Frame)cframe;
        }

        /// <summary>
        /// Rule 1 starts only from an AmpDot form. Its operands go to MatchPhaseList.
        /// </summary>
        public Flowable CheckPhaseCall(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!((exp = WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp)(WellKnownSymbols.AmpDot)))) == null))
            {
                return this.MatchPhaseList((((Compound)(exp))).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// The first operand must be an AmpCall (CheckPhaseItem). The remaining operands go to
        /// label 3 (BindPhaseAtom) for the member after the call.
        /// </summary>
        public Flowable MatchPhaseList(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!((object)exp == (object)(Compound)Compound.nil))
            {
                Flowable fsh_13336 = CheckPhaseItem(exp.car, cframe, env, globals);
                SSDataWidgets_B_ISSStyleSet_ForeColor fsh_13338 = this;
                int mi_13340 = 3;
                object[] varstate_13340 = new System.Object[3];
                varstate_13340[0] = exp.cdr;
                varstate_13340[1] = env;
                varstate_13340[2] = globals;
                return fsh_13336.flatmap(((InternalFunction)(new GenericInternalFunction(((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)(fsh_13338)), mi_13340, varstate_13340))));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Requires exactly one operand after the call, which is bound as ForeColor whatever it is.
        /// </summary>
        public Flowable BindPhaseAtom(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!((object)exp == (object)(Compound)Compound.nil || !((object)exp.cdr == (object)(Compound)Compound.nil)))
            {
                cframe = (Frame)(cframe.addBinding(new Binding(WellKnownSymbols.ForeColor, ((Flowable)exp.car))));
                return (Frame)cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }

        }

        /// <summary>
        /// Requires an AmpCall functor. The callee and arguments go to MatchPhaseTail.
        /// </summary>
        public Flowable CheckPhaseItem(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!((exp = WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp)(WellKnownSymbols.AmpCall)))) == null))
            {
                return this.MatchPhaseTail((((Compound)(exp))).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// The callee must pass CheckPhaseArg. The argument tail goes to label 2 (MatchPhaseHead),
        /// which extracts Index.
        /// </summary>
        public Flowable MatchPhaseTail(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!((object)exp == (object)(Compound)Compound.nil))
            {
                Flowable fsh_13341 = CheckPhaseArg(exp.car, cframe, env, globals);
                SSDataWidgets_B_ISSStyleSet_ForeColor fsh_13343 = this;
                int mi_13345 = 2;
                object[] varstate_13345 = new System.Object[3];
                varstate_13345[0] = exp.cdr;
                varstate_13345[1] = env;
                varstate_13345[2] = globals;
                return fsh_13341.flatmap(((InternalFunction)(new GenericInternalFunction(((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)(fsh_13343)), mi_13345, varstate_13345))));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// The call must have exactly one argument, and it must be an AmpParamList form.
        /// </summary>
        public Flowable MatchPhaseHead(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!((object)exp == (object)(Compound)Compound.nil || !((object)exp.cdr == (object)(Compound)Compound.nil)))
            {
                return CheckPhaseOperand(exp.car, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Requires an AmpParamList functor. Its single element becomes Index in BindPhaseOperand.
        /// </summary>
        public Flowable CheckPhaseOperand(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!((exp = WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp)(WellKnownSymbols.AmpParamList)))) == null))
            {
                return this.BindPhaseOperand((((Compound)(exp))).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Binds Index from a one-element list. For example, (AmpParamList 0) gives Index = 0,
        /// while an empty list or more than one element fails.
        /// </summary>
        public Flowable BindPhaseOperand(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!((object)exp == (object)(Compound)Compound.nil || !((object)exp.cdr == (object)(Compound)Compound.nil)))
            {
                cframe = (Frame)(cframe.addBinding(new Binding(WellKnownSymbols.Index, ((Flowable)exp.car))));
                return (Frame)cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }

        }

        /// <summary>
        /// Requires an AmpDot callee. Its operands go to MatchPhaseArgs.
        /// </summary>
        public Flowable CheckPhaseArg(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!((exp = WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp)(WellKnownSymbols.AmpDot)))) == null))
            {
                return this.MatchPhaseArgs((((Compound)(exp))).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// The first operand must pass CheckPhaseCondition. The tail goes to label 1
        /// (MatchPhaseFirst), which checks ItemMemberName.
        /// </summary>
        public Flowable MatchPhaseArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!((object)exp == (object)(Compound)Compound.nil))
            {
                Flowable fsh_13346 = CheckPhaseCondition(exp.car, cframe, env, globals);
                SSDataWidgets_B_ISSStyleSet_ForeColor fsh_13348 = this;
                int mi_13350 = 1;
                object[] varstate_13350 = new System.Object[3];
                varstate_13350[0] = exp.cdr;
                varstate_13350[1] = env;
                varstate_13350[2] = globals;
                return fsh_13346.flatmap(((InternalFunction)(new GenericInternalFunction(((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)(fsh_13348)), mi_13350, varstate_13350))));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Exactly one trailing operand is allowed, and it must be an AmpId form.
        /// </summary>
        public Flowable MatchPhaseFirst(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!((object)exp == (object)(Compound)Compound.nil || !((object)exp.cdr == (object)(Compound)Compound.nil)))
            {
                return CheckPhaseValue(exp.car, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Requires an AmpId functor. BindPhaseValue compares its contents with ItemMemberName.
        /// </summary>
        public Flowable CheckPhaseValue(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!((exp = WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp)(WellKnownSymbols.AmpId)))) == null))
            {
                return this.BindPhaseValue((((Compound)(exp))).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Adds no bindings. It passes the frame through only for a single element equalp to
        /// CachedForms.ItemMemberName.
        /// </summary>
        public Flowable BindPhaseValue(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!((object)exp == (object)(Compound)Compound.nil || !((object)exp.cdr == (object)(Compound)Compound.nil) || !exp.car.equalp(((Sexp)CachedForms.ItemMemberName))))
            {
                return (Frame)cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }

        }

        /// <summary>
        /// Requires an AmpDot functor. Its operands go to MatchPhaseConditions.
        /// </summary>
        public Flowable CheckPhaseCondition(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!((exp = WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp)(WellKnownSymbols.AmpDot)))) == null))
            {
                return this.MatchPhaseConditions((((Compound)(exp))).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// The first operand must pass CheckPhaseExpr, the innermost AmpDot. The tail goes to label
        /// 0 (MatchPhaseBody) for the collection name.
        /// </summary>
        public Flowable MatchPhaseConditions(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!((object)exp == (object)(Compound)Compound.nil))
            {
                Flowable fsh_13351 = CheckPhaseExpr(exp.car, cframe, env, globals);
                SSDataWidgets_B_ISSStyleSet_ForeColor fsh_13353 = this;
                int mi_13355 = 0;
                object[] varstate_13355 = new System.Object[3];
                varstate_13355[0] = exp.cdr;
                varstate_13355[1] = env;
                varstate_13355[2] = globals;
                return fsh_13351.flatmap(((InternalFunction)(new GenericInternalFunction(((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)(fsh_13353)), mi_13355, varstate_13355))));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Exactly one trailing operand is allowed, and it must be an AmpId form.
        /// </summary>
        public Flowable MatchPhaseBody(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!((object)exp == (object)(Compound)Compound.nil || !((object)exp.cdr == (object)(Compound)Compound.nil)))
            {
                return CheckPhaseBody(exp.car, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Requires an AmpId functor. BindPhaseBody compares the identifier with
        /// CollectionMemberName.
        /// </summary>
        public Flowable CheckPhaseBody(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!((exp = WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp)(WellKnownSymbols.AmpId)))) == null))
            {
                return this.BindPhaseBody((((Compound)(exp))).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Adds no bindings. It succeeds only for a single element equalp to
        /// CachedForms.CollectionMemberName.
        /// </summary>
        public Flowable BindPhaseBody(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!((object)exp == (object)(Compound)Compound.nil || !((object)exp.cdr == (object)(Compound)Compound.nil) || !exp.car.equalp(((Sexp)CachedForms.CollectionMemberName))))
            {
                return (Frame)cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }

        }

        /// <summary>
        /// This is the innermost AmpDot of rule 1. Its operands go to BindPhaseExpr.
        /// </summary>
        public Flowable CheckPhaseExpr(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!((exp = WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp)(WellKnownSymbols.AmpDot)))) == null))
            {
                return this.BindPhaseExpr((((Compound)(exp))).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Binds This and Component from exactly two operands. Every later step of rule 1 extends
        /// the frame returned here.
        /// </summary>
        public Flowable BindPhaseExpr(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.Length() == 2)
            {
                cframe = (Frame)(cframe.addBinding(new Binding(WellKnownSymbols.This, ((Flowable)exp.car))));
                exp = (Compound)exp.cdr;
                cframe = (Frame)(cframe.addBinding(new Binding(WellKnownSymbols.Component, ((Flowable)exp.car))));
                exp = (Compound)exp.cdr;
                return (Frame)cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Continuation dispatcher for the flatmap chains. arg is the frame produced by the
        /// previous step, state[1] and state[2] are env and globals, and state[0] is either the
        /// whole form (labels 4, 10, 12, 13, cast to Sexp) or an operand tail (the other labels,
        /// cast to Compound).
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg)
        {
            Flowable fsh_13356 = null;
            switch (label)
            {

                case 13:
                    fsh_13356 = BindPatternExpr(((Sexp)state[0]), ((Frame)arg), ((Environment)state[1]), ((Globals)state[2]));
                    break;

                case 12:
                    fsh_13356 = BindSingleExpr(((Sexp)state[0]), ((Frame)arg), ((Environment)state[1]), ((Globals)state[2]));
                    break;

                case 11:
                    fsh_13356 = BindSingleton(((Compound)state[0]), ((Frame)arg), ((Environment)state[1]), ((Globals)state[2]));
                    break;

                case 10:
                    fsh_13356 = BindOperand(((Sexp)state[0]), ((Frame)arg), ((Environment)state[1]), ((Globals)state[2]));
                    break;

                case 9:
                    fsh_13356 = BindUnaryTerm(((Compound)state[0]), ((Frame)arg), ((Environment)state[1]), ((Globals)state[2]));
                    break;

                case 8:
                    fsh_13356 = BindFirstAtom(((Compound)state[0]), ((Frame)arg), ((Environment)state[1]), ((Globals)state[2]));
                    break;

                case 7:
                    fsh_13356 = MatchListHead(((Compound)state[0]), ((Frame)arg), ((Environment)state[1]), ((Globals)state[2]));
                    break;

                case 6:
                    fsh_13356 = MatchFirstTerm(((Compound)state[0]), ((Frame)arg), ((Environment)state[1]), ((Globals)state[2]));
                    break;

                case 5:
                    fsh_13356 = MatchSymbolHead(((Compound)state[0]), ((Frame)arg), ((Environment)state[1]), ((Globals)state[2]));
                    break;

                case 4:
                    fsh_13356 = BindPhaseForm(((Sexp)state[0]), ((Frame)arg), ((Environment)state[1]), ((Globals)state[2]));
                    break;

                case 3:
                    fsh_13356 = BindPhaseAtom(((Compound)state[0]), ((Frame)arg), ((Environment)state[1]), ((Globals)state[2]));
                    break;

                case 2:
                    fsh_13356 = MatchPhaseHead(((Compound)state[0]), ((Frame)arg), ((Environment)state[1]), ((Globals)state[2]));
                    break;

                case 1:
                    fsh_13356 = MatchPhaseFirst(((Compound)state[0]), ((Frame)arg), ((Environment)state[1]), ((Globals)state[2]));
                    break;

                case 0:
                    fsh_13356 = MatchPhaseBody(((Compound)state[0]), ((Frame)arg), ((Environment)state[1]), ((Globals)state[2]));
                    break;

            }
            // A label with no case leaves the result null.
            return fsh_13356;
        }

        /// <summary>
        /// Receives the label that ifinternalfunction selected from the IsDesignMode value. Labels
        /// 129 and 130 come from DefineResultBindings, and 127 and 128 come from RunSecondPhase.
        /// </summary>
        public override Flowable ifmethod(int label, Environment env, Globals globals)
        {
            Flowable fsh_13357 = null;
            switch (label)
            {

                case 129:
                    // Builds BindingClosure 1 over the adjoined environment, with Z and the rule 1
                    // names still bound.
                    fsh_13357 = new BindingClosure(1, env, globals);
                    break;

                case 130:
                    // fsh_13358 (AssignKeyword) and fsh_13359 (DotKeyword) are looked up first, so
                    // the outermost constructors come from the current environment.
                    Flowable fsh_13358 = env.lookupVariable(WellKnownSymbols.AssignKeyword);
                    Flowable fsh_13359 = env.lookupVariable(WellKnownSymbols.DotKeyword);
                    // Builds the inner target: DotKeyword applied to ToRes(This) and
                    // IdKeyword(ValueAppearanceSet).
                    Flowable fsh_13361 = env.lookupVariable(WellKnownSymbols.DotKeyword).apply(env.lookupVariable(WellKnownSymbols.ToRes).apply(env.lookupVariable(WellKnownSymbols.This).crossCons(((Flowable)(Compound)Compound.nil)), null, globals).crossCons(env.lookupVariable(WellKnownSymbols.IdKeyword).apply(env.lookupVariable(WellKnownSymbols.ValueAppearanceSet).crossCons(((Flowable)(Compound)Compound.nil)), null, globals).crossCons(((Flowable)(Compound)Compound.nil))), null, globals);
                    Flowable fsh_13362 = env.lookupVariable(WellKnownSymbols.IdKeyword);
                    Compound cmp_13365 = default(Compound);
                    if (!((cmp_13365 = CachedForms.PropertyNameArgs) != null))
                    {
                        cmp_13365 = new Compound(((Sexp)(CachedForms.PropertyName)), (Compound)Compound.nil);
                        CachedForms.PropertyNameArgs = cmp_13365;
                    }
                    // Builds AssignKeyword of two parts. The first is DotKeyword(inner target,
                    // IdKeyword(PropertyName)). The second is FromOleColor applied to Z, so the
                    // assigned value goes through FromOleColor first.
                    fsh_13357 = fsh_13358.apply(fsh_13359.apply(fsh_13361.crossCons(fsh_13362.apply(cmp_13365, null, globals).crossCons(((Flowable)(Compound)Compound.nil))), null, globals).crossCons(env.lookupVariable(WellKnownSymbols.FromOleColor).apply(env.lookupVariable(WellKnownSymbols.Z).crossCons(((Flowable)(Compound)Compound.nil)), null, globals).crossCons(((Flowable)(Compound)Compound.nil))), null, globals);
                    break;

                case 127:
                    // Builds BindingClosure 0 over the adjoined environment for the read case.
                    fsh_13357 = new BindingClosure(0, env, globals);
                    break;

                case 128:
                    Flowable fsh_13363 = env.lookupVariable(WellKnownSymbols.DotKeyword);
                    // Builds DotKeyword applied to ToRes(This) and IdKeyword(ValueAppearanceGet).
                    // This is the same shape as case 130 but uses the Get name.
                    Flowable fsh_13364 = env.lookupVariable(WellKnownSymbols.DotKeyword).apply(env.lookupVariable(WellKnownSymbols.ToRes).apply(env.lookupVariable(WellKnownSymbols.This).crossCons(((Flowable)(Compound)Compound.nil)), null, globals).crossCons(env.lookupVariable(WellKnownSymbols.IdKeyword).apply(env.lookupVariable(WellKnownSymbols.ValueAppearanceGet).crossCons(((Flowable)(Compound)Compound.nil)), null, globals).crossCons(((Flowable)(Compound)Compound.nil))), null, globals);
                    Flowable fsh_13366 = env.lookupVariable(WellKnownSymbols.IdKeyword);
                    Compound cmp_13369 = default(Compound);
                    if (!((cmp_13369 = CachedForms.PropertyNameArgs) != null))
                    {
                        cmp_13369 = new Compound(((Sexp)(CachedForms.PropertyName)), (Compound)Compound.nil);
                        CachedForms.PropertyNameArgs = cmp_13369;
                    }
                    // The result is DotKeyword of the case 128 inner expression and
                    // IdKeyword(PropertyName), with no assignment around it.
                    fsh_13357 = fsh_13363.apply(fsh_13364.crossCons(fsh_13366.apply(cmp_13369, null, globals).crossCons(((Flowable)(Compound)Compound.nil))), null, globals);
                    break;

            }
            // For a label with no case, null is returned.
            return fsh_13357;
        }
    }
}
