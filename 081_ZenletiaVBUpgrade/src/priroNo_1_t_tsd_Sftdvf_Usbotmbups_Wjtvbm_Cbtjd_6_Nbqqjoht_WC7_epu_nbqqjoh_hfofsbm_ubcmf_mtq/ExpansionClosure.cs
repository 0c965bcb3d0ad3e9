namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_mtq {
    using System;
    using VbRuntimeNames = Zenletia.VBUpgrade.Mappings.VbRuntimeNames;
    
    
    /// <summary>
    /// Closure whose closureid picks one of two rewrites of a single expression. Id 1 passes Y2 and
    /// AxisY, and id 0 passes X2 and AxisX. Each accepts either a DotType form with two operands,
    /// or an AmpersandEqualsMarker form whose first operand is such a DotType form followed by
    /// exactly one more element. The pieces go to a mapping function looked up in the environment.
    /// </summary>
    [System.SerializableAttribute()]
    public class ExpansionClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        
        /// <summary>
        /// Precondition for expanding: args must hold exactly one element, which is bound to
        /// Expression in a fresh frame. An empty list, or one with two or more elements, yields
        /// theEmptyStream, and apply treats that as no match.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindHeadSymbol(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame temp_frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                temp_frame = temp_frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Expression, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                return temp_frame;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandWithHead(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return ExpandFirstForm(env, globals);
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandFirstForm(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Expression was bound by BindHeadSymbol, and getHead takes the bound expression out
            // of it.
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(SymbolCatalog.Expression).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable cframe = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame temp_frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // The DotType form is tried before the AmpersandEqualsMarker form. If both matchers
            // ever accepted the same expression, the DotType rewrite would win.
            if ((cframe = CheckPairFunctor(exp, temp_frame, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(cframe.getHead())));
                // Example: (DotType a b) binds X=a and Y=b, so the function receives (a b Y2 v),
                // where v is AxisY's value in the environment.
                return env.lookupVariable(SymbolCatalog.PowerpacksMapDotCoordProperty).apply(env.lookupVariable(SymbolCatalog.SymbolX).crossCons(env.lookupVariable(SymbolCatalog.SymbolY).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(VbRuntimeNames.Y2)).crossCons(env.lookupVariable(SymbolCatalog.AxisY).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals);
            }
            else {
                if ((cframe = CheckFunctorThenBind(exp, temp_frame, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                    env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(cframe.getHead())));
                    // Example: (AmpersandEqualsMarker (DotType a b) c) binds X=a, Y=b and Z=c, so
                    // the function receives (a b c Y2 v), where v is AxisY's value.
                    return env.lookupVariable(SymbolCatalog.PowerpacksMapDotCoordFuncCallProperty).apply(env.lookupVariable(SymbolCatalog.SymbolX).crossCons(env.lookupVariable(SymbolCatalog.SymbolY).crossCons(env.lookupVariable(SymbolCatalog.SymbolZ).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(VbRuntimeNames.Y2)).crossCons(env.lookupVariable(SymbolCatalog.AxisY).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), null, globals);
                }
                else {
                    // When neither form matches, the result is Compound.nil rather than
                    // theEmptyStream. apply returns it unchanged because the frame from
                    // BindHeadSymbol was not empty, so apply's symbol/exception fallback does not
                    // run.
                    cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                    return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
                }
            }
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckFunctorThenBind(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // A null result counts as no match. Otherwise the returned value is cast to Compound,
            // and its cdr is the operand list.
            if (((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpersandEqualsMarker)) != null)) {
                return ExpandEachBinding(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// The first operand must be a DotType pair. Each frame it yields goes, together with the
        /// remaining operands, to AddBodyBinding through flatmap. An empty operand list yields
        /// theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandEachBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                // Label 1 and the state order (rest, env, globals) must match case 1 in call,
                // which reads them back by position.
                return CheckBindingFunctor(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object[] {
                            exp.cdr,
                            env,
                            globals}));
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// What follows the DotType pair must be exactly one element, bound to SymbolZ on top of
        /// the X and Y bindings. No element, or two or more, gives theEmptyStream, so
        /// (AmpersandEqualsMarker (DotType a b) c d) is rejected.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddBodyBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolZ, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                return cframe;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckBindingFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Same DotType test as CheckPairFunctor, but applied to the first operand of an
            // AmpersandEqualsMarker form rather than to the whole expression.
            if (((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.DotType)) != null)) {
                return BindTwoBindingPairs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTwoBindingPairs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Exactly two operands are required. (DotType a) and (DotType a b c) both give
            // theEmptyStream. The length is checked before either car is read.
            if ((exp.Length() == 2)) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolX, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolY, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
                return cframe;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Tests the whole expression for the DotType functor; this is the first alternative
        /// ExpandFirstForm tries.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckPairFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.DotType)) != null)) {
                return BindTwoPairsFromList(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTwoPairsFromList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp.Length() == 2)) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolX, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolY, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
                return cframe;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Same one-element precondition as BindHeadSymbol, used when closureid is 0.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindHeadSymbolAlt(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame temp_frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                temp_frame = temp_frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Expression, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                return temp_frame;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandWithHeadAlt(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return ExpandSecondForm(env, globals);
        }
        
        /// <summary>
        /// Mirror of ExpandFirstForm with X2 and AxisX in place of Y2 and AxisY. Keep the two in
        /// step when changing either.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandSecondForm(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(SymbolCatalog.Expression).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable cframe = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame temp_frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // As in ExpandFirstForm, the DotType form is tried first, then the
            // AmpersandEqualsMarker form.
            if ((cframe = CheckSecondBindingFunctor(exp, temp_frame, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(cframe.getHead())));
                // Example: (DotType a b) gives the function (a b X2 v), where v is AxisX's value
                // in the environment.
                return env.lookupVariable(SymbolCatalog.PowerpacksMapDotCoordProperty).apply(env.lookupVariable(SymbolCatalog.SymbolX).crossCons(env.lookupVariable(SymbolCatalog.SymbolY).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(VbRuntimeNames.X2)).crossCons(env.lookupVariable(SymbolCatalog.AxisX).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals);
            }
            else {
                if ((cframe = CheckSecondFunctor(exp, temp_frame, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                    env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(cframe.getHead())));
                    // Example: (AmpersandEqualsMarker (DotType a b) c) gives the function (a b c
                    // X2 v), where v is AxisX's value.
                    return env.lookupVariable(SymbolCatalog.PowerpacksMapDotCoordFuncCallProperty).apply(env.lookupVariable(SymbolCatalog.SymbolX).crossCons(env.lookupVariable(SymbolCatalog.SymbolY).crossCons(env.lookupVariable(SymbolCatalog.SymbolZ).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(VbRuntimeNames.X2)).crossCons(env.lookupVariable(SymbolCatalog.AxisX).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), null, globals);
                }
                else {
                    // No match yields Compound.nil, not theEmptyStream, exactly as in
                    // ExpandFirstForm.
                    cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                    return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
                }
            }
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckSecondFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpersandEqualsMarker)) != null)) {
                return ExpandEachSecondBinding(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandEachSecondBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                // Label 0 must match case 0 in call, which reads the state array (rest, env,
                // globals) by position.
                return CheckSecondPairFunctor(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[] {
                            exp.cdr,
                            env,
                            globals}));
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Same exactly-one-element rule as AddBodyBinding, reached through call label 0.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddSecondBodyBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolZ, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                return cframe;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckSecondPairFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.DotType)) != null)) {
                return BindSecondTwoPairs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSecondTwoPairs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Exactly two operands are required; otherwise the result is theEmptyStream.
            if ((exp.Length() == 2)) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolX, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolY, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
                return cframe;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckSecondBindingFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.DotType)) != null)) {
                return BindSecondBindingPairs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSecondBindingPairs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp.Length() == 2)) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolX, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolY, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
                return cframe;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Continuation entry for flatmap. arg is the frame produced by the pair matcher, and state
        /// holds the remaining operands, env and globals in that order. Labels 1 and 0 belong to
        /// the first and second forms. Any other label leaves the result null.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            switch (label) {
                case 1:
                    result = AddBodyBinding(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                    break;
                case 0:
                    result = AddSecondBodyBinding(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                    break;
            }
            return result;
        }
        
        #line hidden
        public int closureid = 0;
        
        /// <summary>
        /// Only env (through base) and cid are kept; globals is not stored.
        /// </summary>
        public ExpansionClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : 
                base(env) {
            closureid = cid;
        }
        
        /// <summary>
        /// args is the argument list to expand. exp matters only when args is not a one-element
        /// list.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable _frame = null;
            // Only closureid values 1 and 0 are handled here.
            switch (closureid) {
                case 1:
                    _frame = BindHeadSymbol(args, this.env, globals);
                    if ((_frame != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                        // The frame binding Expression is adjoined to the closure's own
                        // environment, not the caller's.
                        result = ExpandWithHead(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(_frame.getHead()))), globals);
                    }
                    break;
                case 0:
                    _frame = BindHeadSymbolAlt(args, this.env, globals);
                    if ((_frame != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                        result = ExpandWithHeadAlt(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(_frame.getHead()))), globals);
                    }
                    break;
            }
            // Fallback when args is not a one-element list. CallXOperator yields theEmptyStream,
            // any other symbol atom is returned unchanged, and anything else raises
            // OutOfTheLanguageException.
            if ((_frame == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                if ((exp == SymbolCatalog.CallXOperator)) {
                    result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else {
                    if ((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)) {
                        result = exp;
                    }
                    else {
                        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                    }
                }
            }
            return result;
        }
        
        /// <summary>
        /// closureid is carried over and the copy is bound to the given env. Passing null for
        /// globals is harmless because the constructor does not keep it.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
            return new ExpansionClosure(this.closureid, env, null);
        }
    }
}
