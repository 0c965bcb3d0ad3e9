/*
 * Implements four rewrite rules in one closure object: apply picks a rule by closureid, binds the
 * single incoming argument as Expression, and the rule body pattern-matches that expression
 * against nested functor forms, collecting bindings into a Frame. Matching runs through chains of
 * Match, Expand and Bind methods, and where a later argument can only be matched after an earlier
 * one, the chain continues through flatmap with a GenericInternalFunction whose label call routes
 * back to the next step. Once a frame is produced, the body adjoins it to the environment and
 * builds the output by applying operators looked up in env. Failed matches yield the empty stream,
 * which apply turns into a fallback result or an exception.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_8_mtq {
    /// <summary>
    /// One class serves four rule entry points (closureid 0 to 3) and nine continuation labels (0
    /// to 8). Every matching step returns either a Frame, passed around typed as a Flowable, or
    /// KStream.theEmptyStream as the failure marker. Callers test for failure only by reference
    /// comparison with theEmptyStream, so any new step must return exactly that object on a
    /// mismatch.
    /// </summary>
    [System.Serializable]
    public class QueryClosure2 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        /// <summary>
        /// Entry binding for rule 3. It accepts the argument list only when it has exactly one
        /// element, and binds that element under LispSymbols.Expression in a fresh frame. For
        /// example, [E] yields a frame holding Expression=E, while [] or [E, F] yield the empty
        /// stream, and apply then uses its fallback path.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // The frame starts from PairFrame.nil, so the only binding this rule body can see from
            // its arguments is Expression. The first test guards the cdr access in the second: an
            // empty list is rejected before exp.cdr is read.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame aux_f = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;			if((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {

// addBinding's result is assigned back to aux_f, as it is everywhere else in this class. Any new
// binding step must keep that reassignment, because only the returned frame is carried forward.
aux_f = aux_f.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.Expression, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car)));
return aux_f;} else {
                    // The empty stream is the failure signal that apply checks for. Returning
                    // anything else here, even an empty frame, would make apply run the rule body
                    // with no Expression bound.
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; 
                }
        }

        
        /// <summary>
        /// Runs the body of rule 3 once apply has adjoined the Expression frame to the closure's
        /// environment.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessSingleBinding(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return EvaluateBody(env, globals);
                    
        }
    
        /// <summary>
        /// Matches the bound Expression against a CallAmp form and, on success, hands the extended
        /// environment to DefineRuleResults. Only the first solution of the match stream is used,
        /// because getHead takes a single frame. On a mismatch it returns Compound.nil rather than
        /// the empty stream, so apply sees a non-empty aux_u and passes Compound.nil through as the
        /// rule's result.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            
            // getHead is applied to the lookup result, so a value bound as a stream contributes
            // only its first element as the expression to match.
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(LispSymbols.Expression).getHead();
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable aux_u=null; 
                    Zenletia.Kablok.Runtime.evaluator.environments.Frame aux_f = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil; 
                    
                    
                    // The matcher is given a fresh empty frame, so bindings from a previous rule,
                    // which reuse names such as X and Y, cannot leak into this match.
                    if((aux_u = MatchFunctorArguments(exp, aux_f, env, globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                            // The frame is adjoined onto env before the body runs, and every later
                            // lookupVariable call relies on that, for X, X1, Y1, Color and
                            // IsColor. The cast assumes the head of a successful match stream is a
                            // Frame, which holds because every Bind step in this chain returns a
                            // frame.
                            env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)aux_u.getHead());
                            return  DefineRuleResults(env, globals);
                    }else{
                        // On a mismatch the rule yields the empty list instead of failing. Because
                        // the check in apply looks only at the argument-binding result, this value
                        // reaches the caller unchanged.
                        aux_u=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                        return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil; 
                    }
                    
        }
        
        /// <summary>
        /// Builds the output for rule 3 in three ordered steps. It first defines GraphicsVar, then
        /// DrawingInstrument, in the environment adjoined by EvaluateBody, and then returns an
        /// expression that looks both of them up. Reordering the two defineVariable calls after the
        /// return expression, or dropping forceAllSolutions, would leave those lookups reading
        /// values that have not been defined or forced yet.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineRuleResults(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            
                    // GraphicsVar gets the result of applying the GetNewVarName operator to a
                    // one-element cached list. The `??` assignment builds that list on first use
                    // and stores it in CachedLists, so later calls reuse the same Compound
                    // instance. forceAllSolutions evaluates the definition immediately rather than
                    // lazily.
                    env.defineVariable(
                        LispSymbols.GraphicsVar,
                        env.lookupVariable(LispSymbols.GetNewVarName)
                            .apply(
                                (CachedLists.z1233233 ?? (CachedLists.z1233233 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(CachedLists.m233232, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
                                , null, globals))
                        .forceAllSolutions();
                    
                    // DrawingInstrument is the NewKeyword operator applied to a two-element list:
                    // a ConstructorKeyword form and a ParamKeyword form. The ParamKeyword argument
                    // depends on IsColor. If IsColor is anything other than Globals.FALSE, the
                    // argument is ForceType over a TypeAmp form and the bound Color. Otherwise it
                    // is an IdKeyword form over a cached list. IsColor is always bound by
                    // ProcessAlternatives, so this lookup has a value on every path that reaches
                    // here.
                    env.defineVariable(
                        LispSymbols.DrawingInstrument,
                        env.lookupVariable(LispSymbols.NewKeyword)
                            .apply(
                                env.lookupVariable(LispSymbols.ConstructorKeyword)
                                    .apply(
                                        (CachedLists.z1233269 ?? (CachedLists.z1233269 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(CachedLists.m233268, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
                                        , null, globals)
                                    .crossCons(
                                        env.lookupVariable(LispSymbols.ParamKeyword)
                                            .apply(
                                                (env.lookupVariable(LispSymbols.IsColor).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ?
                                                    env.lookupVariable(LispSymbols.ForceType)
                                                        .apply(
                                                            env.lookupVariable(LispSymbols.TypeAmp)
                                                                .apply(
                                                                    (CachedLists.m233248 ?? (CachedLists.m233248 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(CachedLists.z1233247, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
                                                                    , null, globals)
                                                                .crossCons(
                                                                    env.lookupVariable(LispSymbols.Color)
                                                                        .crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
                                                            , null, globals) :
                                                    env.lookupVariable(LispSymbols.IdKeyword)
                                                        .apply(
                                                            (CachedLists.z1232639 ?? (CachedLists.z1232639 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(CachedLists.m232638, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
                                                            , null, globals))
                                                .crossCons(
                                                    Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                                                , null, globals)
                                            .crossCons(
                                                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
                                , null, globals))
                        .forceAllSolutions();
                    
                    // The result is UsingKeyword applied to two parts. The first is a DefKeyword
                    // form declaring GraphicsVar with a ConstructorKeyword form and a Funcall of a
                    // Dot over ResArrow(X) and a cached identifier. The second is a SeqKeyword
                    // form whose Funcall applies a Dot of GraphicsVar and a cached identifier to
                    // DrawingInstrument, followed by a Segment of two coordinate calls and then
                    // two copies of CachedLists.m232580 added by crossAppend. The GenerateCSharp
                    // flag decides the Segment's shape. When it is not FALSE, each coordinate is a
                    // Funcall over ForceType(IntegerAmp, X1 or Y1). When it is FALSE, each such
                    // Funcall is further wrapped in CastKeyword with an IntegerKeyword form.
                    return env.lookupVariable(LispSymbols.UsingKeyword)
                        .apply(
                            env.lookupVariable(LispSymbols.DefKeyword)
                                .apply(
                                    env.lookupVariable(LispSymbols.GraphicsVar)
                                        .crossCons(
                                            env.lookupVariable(LispSymbols.ConstructorKeyword)
                                                .apply(
                                                    (CachedLists.m233274 ?? (CachedLists.m233274 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(CachedLists.z1233273, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
                                                    , null, globals)
                                                .crossCons(
                                                    env.lookupVariable(LispSymbols.FuncallKeyword)
                                                        .apply(
                                                            env.lookupVariable(LispSymbols.DotKeyword)
                                                                .apply(
                                                                    env.lookupVariable(LispSymbols.ResArrow)
                                                                        .apply(
                                                                            env.lookupVariable(LispSymbols.X)
                                                                                .crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                                                                            , null, globals)
                                                                        .crossCons(
                                                                            env.lookupVariable(LispSymbols.IdKeyword)
                                                                                .apply(
                                                                                    (CachedLists.m233276 ?? (CachedLists.m233276 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(CachedLists.z1233275, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
                                                                                    , null, globals)
                                                                                .crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
                                                                    , null, globals)
                                                                .crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                                                            , null, globals)
                                                        .crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
                                    , null, globals)
                                .crossCons(
                                    env.lookupVariable(LispSymbols.SeqKeyword)
                                        .apply(
                                            env.lookupVariable(LispSymbols.FuncallKeyword)
                                                .apply(
                                                    env.lookupVariable(LispSymbols.DotKeyword)
                                                        .apply(
                                                            env.lookupVariable(LispSymbols.IdKeyword)
                                                                .apply(
                                                                    env.lookupVariable(LispSymbols.GraphicsVar)
                                                                        .crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                                                                    , null, globals)
                                                                .crossCons(
                                                                    env.lookupVariable(LispSymbols.IdKeyword)
                                                                        .apply(
                                                                            (CachedLists.m233554 ?? (CachedLists.m233554 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(CachedLists.z1233267, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
                                                                            , null, globals)
                                                                        .crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
                                                            , null, globals)
                                                        .crossCons(
                                                            env.lookupVariable(LispSymbols.DrawingInstrument)
                                                                .crossCons(
                                                                    (env.lookupVariable(LispSymbols.GenerateCSharp).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ?
                                                                        env.lookupVariable(LispSymbols.Segment)
                                                                            .apply(
                                                                                env.lookupVariable(LispSymbols.FuncallKeyword)
                                                                                    .apply(
                                                                                        env.lookupVariable(LispSymbols.IdKeyword)
                                                                                            .apply(
                                                                                                (CachedLists.z1232633 ?? (CachedLists.z1232633 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(CachedLists.m232632, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
                                                                                                , null, globals)
                                                                                            .crossCons(
                                                                                                env.lookupVariable(LispSymbols.ForceType)
                                                                                                    .apply(
                                                                                                        env.lookupVariable(LispSymbols.IntegerAmp)
                                                                                                            .apply(
                                                                                                                (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil
                                                                                                                , null, globals)
                                                                                                            .crossCons(
                                                                                                                env.lookupVariable(LispSymbols.X1)
                                                                                                                    .crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
                                                                                                        , null, globals)
                                                                                                    .crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
                                                                                        , null, globals)
                                                                                    .crossCons(
                                                                                        env.lookupVariable(LispSymbols.FuncallKeyword)
                                                                                            .apply(
                                                                                                env.lookupVariable(LispSymbols.IdKeyword)
                                                                                                    .apply(
                                                                                                        (CachedLists.z1232637 ?? (CachedLists.z1232637 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(CachedLists.m232636, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
                                                                                                        , null, globals)
                                                                                                    .crossCons(
                                                                                                        env.lookupVariable(LispSymbols.ForceType)
                                                                                                            .apply(
                                                                                                                env.lookupVariable(LispSymbols.IntegerAmp)
                                                                                                                    .apply(
                                                                                                                        (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil
                                                                                                                        , null, globals)
                                                                                                                    .crossCons(
                                                                                                                        env.lookupVariable(LispSymbols.Y1)
                                                                                                                            .crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
                                                                                                                , null, globals)
                                                                                                            .crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
                                                                                                , null, globals)
                                                                                            .crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
                                                                                , null, globals) :
                                                                        env.lookupVariable(LispSymbols.Segment)
                                                                            .apply(
                                                                                env.lookupVariable(LispSymbols.CastKeyword)
                                                                                    .apply(
                                                                                        env.lookupVariable(LispSymbols.FuncallKeyword)
                                                                                            .apply(
                                                                                                env.lookupVariable(LispSymbols.IdKeyword)
                                                                                                    .apply(
                                                                                                        (CachedLists.z1232633 ?? (CachedLists.z1232633 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(CachedLists.m232632, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
                                                                                                        , null, globals)
                                                                                                    .crossCons(
                                                                                                        env.lookupVariable(LispSymbols.ForceType)
                                                                                                            .apply(
                                                                                                                env.lookupVariable(LispSymbols.IntegerAmp)
                                                                                                                    .apply(
                                                                                                                        (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil
                                                                                                                        , null, globals)
                                                                                                                    .crossCons(
                                                                                                                        env.lookupVariable(LispSymbols.X1)
                                                                                                                            .crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
                                                                                                                , null, globals)
                                                                                                            .crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
                                                                                                , null, globals)
                                                                                            .crossCons(
                                                                                                env.lookupVariable(LispSymbols.IntegerKeyword)
                                                                                                    .apply(
                                                                                                        (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil
                                                                                                        , null, globals)
                                                                                                    .crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
                                                                                        , null, globals)
                                                                                    .crossCons(
                                                                                        env.lookupVariable(LispSymbols.CastKeyword)
                                                                                            .apply(
                                                                                                env.lookupVariable(LispSymbols.FuncallKeyword)
                                                                                                    .apply(
                                                                                                        env.lookupVariable(LispSymbols.IdKeyword)
                                                                                                            .apply(
                                                                                                                (CachedLists.z1232637 ?? (CachedLists.z1232637 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(CachedLists.m232636, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
                                                                                                                , null, globals)
                                                                                                            .crossCons(
                                                                                                                env.lookupVariable(LispSymbols.ForceType)
                                                                                                                    .apply(
                                                                                                                        env.lookupVariable(LispSymbols.IntegerAmp)
                                                                                                                            .apply(
                                                                                                                                (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil
                                                                                                                                , null, globals)
                                                                                                                            .crossCons(
                                                                                                                                env.lookupVariable(LispSymbols.Y1)
                                                                                                                                    .crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
                                                                                                                        , null, globals)
                                                                                                                    .crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
                                                                                                        , null, globals)
                                                                                                    .crossCons(
                                                                                                        env.lookupVariable(LispSymbols.IntegerKeyword)
                                                                                                            .apply(
                                                                                                                (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil
                                                                                                                , null, globals)
                                                                                                            .crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
                                                                                                , null, globals)
                                                                                            .crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
                                                                                , null, globals))
                                                                    .crossAppend(
                                                                        CachedLists.m232580
                                                                            .crossCons(
                                                                                CachedLists.m232580
                                                                                    .crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))
                                                    , null, globals)
                                                .crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                                            , null, globals)
                                        .crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
                            , null, globals);
        }
        
        /// <summary>
        /// First step of the rule 3 match. The expression must be a form headed by
        /// LispSymbols.CallAmp. A non-null result from wfeFunctorCheckExpression is treated as the
        /// matched compound, and its cdr, the call's arguments, goes to ExpandArguments. Any other
        /// shape yields the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorArguments(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if(((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp), (LispSymbols.CallAmp))) != null)) {

// exp was reassigned by the check in the if condition, so the cast and the cdr read here apply to
// the value returned by wfeFunctorCheckExpression, not to the original parameter.
return ExpandArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);} else {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; 
                }
        }
        
        /// <summary>
        /// Matches the first call argument with MatchFifthFunctor, which must be a DotAmp form of
        /// two elements binding X and Y. The matching of the remaining arguments is deferred
        /// through flatmap to label 8. A call with no arguments fails immediately. Example: args
        /// [D, P, f] match D first, then continue at ExpandSecondArguments with [P, f].
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {

// The state array is laid out as [remaining arguments, env, globals], the order in which call
// unpacks state[0], state[1] and state[2]. The frame built so far is not stored in the array. It
// arrives as the flatmap element and becomes the arg parameter of call. The label 8 here must stay
// in step with case 8 in call.
return MatchFifthFunctor(exp.car, cframe, env, globals).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 8, new object[] {exp.cdr, env, 
                    			 		  	globals})); } else {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; 
                }
        }
        
        /// <summary>
        /// Continuation for label 8. It receives the frame holding X and Y as cframe, and requires
        /// a second call argument headed by ParamListAmp. What follows the second argument is
        /// passed on to label 7, which captures it as the Flags segment. With no second argument,
        /// the rule fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandSecondArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {

// Label 7 here must match case 7 in call, which routes the leftover arguments to BindSegmentFrame.
return MatchSecondFunctor(exp.car, cframe, env, globals).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 7, new object[] {exp.cdr, env, 
                    			 		  				globals})); } else {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; 
                }
        }
        
        /// <summary>
        /// Continuation for label 7. It binds every call argument after the second one as a single
        /// segment. Nothing is matched, so it cannot fail. An empty remainder binds an empty
        /// segment.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return AddSegmentBinding(exp, exp, cframe, env, globals);
                    
        }
    
        /// <summary>
        /// Wraps the remaining list in a SegmentAtom and binds it as Flags, then returns the
        /// extended frame. For the arguments [D, P, f, g], Flags holds the segment [f, g]. The iseg
        /// parameter is passed in but not read.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddSegmentBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.Flags, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
        }
        
        /// <summary>
        /// Requires the second call argument to be a ParamListAmp form and continues with its
        /// contents. The head symbol is removed by taking cdr, so ExpandThirdArguments sees only
        /// the list's elements.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSecondFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if(((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp), (LispSymbols.ParamListAmp))) != null)) {

return ExpandThirdArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);} else {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; 
                }
        }
        
        /// <summary>
        /// Matches the first element of the parameter list as a PointAmp point, binding X1 and Y1,
        /// and defers the rest of the list to label 6, which handles the optional element and the
        /// tail. An empty parameter list fails, so a ParamListAmp form must hold at least the
        /// point.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandThirdArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {

return MatchFourthFunctor(exp.car, cframe, env, globals).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 6, new object[] {exp.cdr, env, 
                    			 		  				globals})); } else {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; 
                }
        }
        
        /// <summary>
        /// Continuation for label 6. It only forwards to ProcessAlternatives with the
        /// parameter-list elements that follow the point.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessThirdForm(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return ProcessAlternatives(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Produces alternative frames for an optional leading element. If the list is empty, only
        /// the branch with IsColor bound to FALSE exists. Otherwise two branches are built. In the
        /// first, Color is bound to the first element, IsColor to TRUE and Rest to the remaining
        /// elements. In the second, IsColor is FALSE and Rest is the whole list. For [c, d], the
        /// frames are {Color=c, IsColor=TRUE, Rest=[d]} and {IsColor=FALSE, Rest=[c, d]}.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessAlternatives(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable aux_u;
                    if(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil == exp) {

// Prepending Globals.FALSE builds a list whose car becomes IsColor and whose cdr becomes Rest.
// Here that cdr is the empty list, so Rest is an empty segment.
return BindRemainingArgs(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE, exp), cframe, env, globals) ; }
                    // BindCarFrame always returns a frame, so the test below always takes the
                    // two-branch path when the list is non-empty.
                    aux_u = BindCarFrame(exp.car, cframe, env, globals);
                    if(aux_u != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {

// The TRUE branch is the receiver of interleave and the FALSE branch is its argument. Both
// branches start from cframe, but only the TRUE branch uses the frame that already holds Color.
// EvaluateBody reads only the head of the resulting stream.
return BindRemainingArgs(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Zenletia.Kablok.Runtime.evaluator.Globals.TRUE, exp.cdr), (Zenletia.Kablok.Runtime.evaluator.environments.Frame) aux_u, env, globals).interleave((Zenletia.Kablok.Runtime.evaluator.streams.Forzable)BindRemainingArgs(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE, exp), cframe, env, globals)); 
                    } else {
                        // Reached only if BindCarFrame returned the empty stream. The element is
                        // then not taken as Color, and the whole list becomes Rest.
                        return BindRemainingArgs(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE, exp), cframe, env, globals); 
                    }
 
        }
        
        /// <summary>
        /// Binds the given element as Color without checking its shape, so any element accepted
        /// here becomes a colour candidate.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindCarFrame(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.Color, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp));
                            return cframe;
        }
        
        /// <summary>
        /// Reads a flag-prefixed list built by ProcessAlternatives. Its car is bound as IsColor and
        /// its cdr goes on to BindSegmentTail as Rest. An empty list fails, but ProcessAlternatives
        /// always passes a Compound with a flag as car.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRemainingArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {

                            // IsColor holds Globals.TRUE or Globals.FALSE here, and
                            // DefineRuleResults compares it by reference with Globals.FALSE.
                            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.IsColor, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
                            exp = exp.cdr; 
                    }
                    else {
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; 
                    }
                    
                    
                    // exp has already been advanced past the flag, so Rest excludes it. For (TRUE
                    // d), Rest is the segment [d].
                    return BindSegmentTail(exp, exp, cframe, env, globals);
                    
        }
        
        /// <summary>
        /// Wraps the list in a SegmentAtom bound as Rest and returns the frame, which becomes one
        /// solution of ProcessAlternatives. The iseg parameter is not read.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.Rest, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
        }
        
        /// <summary>
        /// Requires the first parameter-list element to be a PointAmp form, and passes that form's
        /// arguments to BindTwoArguments.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFourthFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if(((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp), (LispSymbols.PointAmp))) != null)) {

                                                return BindTwoArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);} else {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; 
                }
        }
        
        /// <summary>
        /// Binds X1 and Y1 to exactly two arguments. Length must be exactly 2, so [a] or [a, b, c]
        /// fail. For [a, b], the frame gains X1=a and Y1=b, and DefineRuleResults reads both as
        /// coordinates.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTwoArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // The length check makes the two car reads below safe, since both cells are known to
            // exist.
            if(exp.Length() == 2) {

                					cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.X1, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
                					exp=exp.cdr;
                					cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.Y1, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
                					exp=exp.cdr;
                					return cframe; } else {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; 
                }
        }
        
        /// <summary>
        /// Requires the first call argument to be a DotAmp form and passes its arguments to
        /// BindTwoCallArgs.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFifthFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if(((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp), (LispSymbols.DotAmp))) != null)) {

                return BindTwoCallArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);} else {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; 
                }
        }
        
        /// <summary>
        /// Binds X and Y to exactly two arguments. For DotAmp(o, m), X=o and Y=m, and
        /// DefineRuleResults uses X inside ResArrow. Any other argument count fails the whole rule
        /// 3 match.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTwoCallArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if(exp.Length() == 2) {

                				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.X, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
                				exp=exp.cdr;
                				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.Y, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
                				exp=exp.cdr;
                				return cframe; } else {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; 
                }
        }
        
        /// <summary>
        /// Entry binding for rule 2. It has the same shape as the rule 3 entry: exactly one
        /// argument, bound as Expression in a fresh frame, and otherwise the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                            Zenletia.Kablok.Runtime.evaluator.environments.Frame aux_f = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;			if((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {

aux_f = aux_f.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.Expression, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car)));
return aux_f;} else {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; 
                }
        }
        
        /// <summary>
        /// Runs the body of rule 2 with the Expression frame already adjoined by apply.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessFirstBinding(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return EvaluateFirstBody(env, globals);
                    
        }
    
        /// <summary>
        /// Matches the Expression and then picks between two outputs. It applies IsEqual to a
        /// cached value and to the name that GetCompleteNameSafe resolves for Menu. If the head of
        /// that result is Globals.FALSE, the output is MigratePopup over Menu followed by
        /// RestParams. Otherwise the output is LogWasNotUpgraded over a cached value and
        /// TheExpression. A mismatch returns Compound.nil.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFirstBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                    

                    Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp=env.lookupVariable(LispSymbols.Expression).getHead();
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable aux_u=null; 
                    Zenletia.Kablok.Runtime.evaluator.environments.Frame aux_f = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil; 
                    // The match starts from an empty frame. Its first successful frame holds X1,
                    // Y1, Menu, RestParams, T and TheExpression.
                    if((aux_u=ExpandFirstArguments( exp, aux_f, env, globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream){
                            env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)aux_u.getHead());
                            // The name lookup passes LispSymbols.GetCompleteNameSafe and the
                            // SymbolTable binding to MUtils.the_sexecuting, and the value that
                            // returns is applied to the one-element list (Menu). Only the head of
                            // the IsEqual result is compared with Globals.FALSE, so a result
                            // stream with several values is decided by its first value.
                            return  env.lookupVariable(LispSymbols.IsEqual).apply(CachedLists.z1233521
				                           .crossCons(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(LispSymbols.GetCompleteNameSafe, env.lookupVariable(LispSymbols.SymbolTable))
				                				      .apply(env.lookupVariable(LispSymbols.Menu).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)
				                   						.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).getHead()==Zenletia.Kablok.Runtime.evaluator.Globals.FALSE?
				             env.lookupVariable(LispSymbols.MigratePopup).apply(env.lookupVariable(LispSymbols.Menu).crossCons(env.lookupVariable(LispSymbols.RestParams)
				             				  .crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
				             				  	, null, globals):
				             env.lookupVariable(LispSymbols.LogWasNotUpgraded).apply(CachedLists.m233520.crossCons(env.lookupVariable(LispSymbols.TheExpression).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
				             				  	, null, globals)
				             				  	;
                            }else{
							aux_u=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
							return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil; 
							}

							
                    }
        
                /// <summary>
                /// Runs MatchFirstFunctor and then, through label 5, adds the original, unsplit
                /// expression to each resulting frame as TheExpression. Unlike the other Expand
                /// methods it does not test for nil, because it matches the whole expression rather
                /// than an argument list.
                /// </summary>
                public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandFirstArguments(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable aux_formulaInter = null;
						
						aux_formulaInter = MatchFirstFunctor(exp, cframe, env, globals);
						// state[0] here is the full expression, not a list of remaining arguments.
						// Case 5 in call therefore casts it to Sexp rather than Compound.
						return aux_formulaInter.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 5, new object[] {exp, env, 
			  		 globals}));
                        
                        }
        
        /// <summary>
        /// Continuation for label 5. It binds the whole matched expression as TheExpression so that
        /// the LogWasNotUpgraded branch can report it.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {

						cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.TheExpression, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp));
                        return cframe;                   
                    
        }
        /// <summary>
        /// Requires a CallAmp form for rule 2 and passes its arguments to ExpandQueryArguments.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if(((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp), (LispSymbols.CallAmp))) != null)) {

return ExpandQueryArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);} else {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; 
                }
        }
        
        /// <summary>
        /// Matches the first call argument with MatchAssertFunctor, a DotAmp pair binding X1 and
        /// Y1, and defers the rest to label 4. A call with no arguments fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandQueryArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {

return MatchAssertFunctor(exp.car, cframe, env, globals).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 4, new object[] {exp.cdr, env, 
 		  				globals})); } else {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; 
                }
        }
        
        /// <summary>
        /// Continuation for label 4. It requires a second argument headed by ParamListAmp, which
        /// binds Menu and RestParams, and defers the arguments after it to label 3. If the call has
        /// only one argument, rule 2 fails here.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandPredicateArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {

return MatchPredicateFunctor(exp.car, cframe, env, globals).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, new object[] {exp.cdr, env, 
                    			 		  				globals})); } else {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; 
                }
        }
        
        /// <summary>
        /// Continuation for label 3. It binds every argument after the second as the segment T, and
        /// cannot fail.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandPredicateCompound(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return BindSegmentQuery(exp, exp, cframe, env, globals);
                    
        }
    
        /// <summary>
        /// Wraps the remaining arguments in a SegmentAtom bound as T. For the arguments [D, P, u,
        /// v], T is the segment [u, v]. The iseg parameter is not read.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentQuery(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.T, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
        }
        
        /// <summary>
        /// Requires the second call argument to be a ParamListAmp form and passes its elements to
        /// BindPredicateArgs.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPredicateFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if(((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp), (LispSymbols.ParamListAmp))) != null)) {

return BindPredicateArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);} else {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; 
                }
        }
        
        /// <summary>
        /// Binds the first parameter-list element as Menu and the rest as the segment RestParams.
        /// An empty list fails. For [m, a, b], Menu=m and RestParams=[a, b].
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPredicateArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {

                            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.Menu, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
                            exp = exp.cdr; 
                    }
                    else {
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; 
                    }
                    
                    
                    return BindPredicateSegment(exp, exp, cframe, env, globals);
                    
        }
        /// <summary>
        /// The RestParams segment is spliced after Menu when EvaluateFirstBody builds the
        /// MigratePopup argument list. The iseg parameter is not read.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPredicateSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.RestParams, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
        }
        
        /// <summary>
        /// Requires the first call argument of rule 2 to be a DotAmp form and passes its arguments
        /// to BindAssertArgs.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAssertFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if(((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp), (LispSymbols.DotAmp))) != null)) {

return BindAssertArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);} else {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; 
                }
        }
        
        /// <summary>
        /// Binds X1 and Y1 to exactly two arguments and fails on any other count. This check alone
        /// can reject a rule 2 input even though the body never looks up X1 or Y1.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindAssertArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if(exp.Length() == 2) {

                					cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.X1, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
                					exp=exp.cdr;
                					cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.Y1, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
                					exp=exp.cdr;
                					return cframe; } else {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; 
                }
        }
        
        /// <summary>
        /// Entry binding for rule 1. It accepts exactly one argument and binds it as Expression in
        /// a fresh frame. Otherwise it returns the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleCallArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                            Zenletia.Kablok.Runtime.evaluator.environments.Frame aux_f = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;			if((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {

aux_f = aux_f.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.Expression, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car)));
return aux_f;} else {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; 
                }
        }
        
        /// <summary>
        /// Runs the body of rule 1 with the Expression frame already adjoined by apply.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessRuleBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return ProcessRuleBodyAlternative(env, globals);
                    
        }
    
        /// <summary>
        /// Tries two patterns in order. The first is a DotAmp form whose second part is an IdAmp
        /// form holding one cached value, which leads to ProcessDefaultQuery. The second is an
        /// AssignAmp form whose target is such a DotAmp form, which leads to the conjunction or
        /// disjunction output. The order matters only for readability, because the two head symbols
        /// differ. If neither matches, the body returns Compound.nil.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessRuleBodyAlternative(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                    
                    Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(LispSymbols.Expression).getHead();
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable aux_u=null; 
                    Zenletia.Kablok.Runtime.evaluator.environments.Frame aux_f = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil; 
                    

                    
                    
// Each attempt gets the same empty aux_f. A partial match from the first pattern therefore
// contributes no bindings to the second.
if((aux_u = MatchDefaultFunctor(exp, aux_f, env, globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                            env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)aux_u.getHead());
                            
                            // Only X is bound on this path, and ProcessDefaultQuery reads nothing
                            // else from the frame.
                            return  ProcessDefaultQuery(env, globals);

                    }else if((aux_u = MatchLeftFunctor(exp, aux_f, env, globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                            // On this path the frame holds Id and Y, which both output builders
                            // read.
                            env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)aux_u.getHead());
                            
                            // The choice depends on IsDesignMode. When it is exactly
                            // Globals.FALSE, ProcessConjunction runs. Any other value, including
                            // TRUE, runs ProcessDisjunction.
                            return env.lookupVariable(LispSymbols.IsDesignMode).getHead()==Zenletia.Kablok.Runtime.evaluator.Globals.FALSE?  
                            		ProcessConjunction(env, globals):
                            		ProcessDisjunction(env, globals);
    

                    }else{
                        // Neither pattern matched. Compound.nil flows back through apply as the
                        // result, because apply treats the argument binding as the only failure
                        // signal.
                        aux_u=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                        return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil; 
                    }
                    
                    
        }
        /// <summary>
        /// First logs through LogEwi with LogmErrorBehaviorDifferent and a cached value, forcing
        /// all solutions so the log call runs before the output is built. It then returns
        /// AssignKeyword with two parts. The target is a Dot of ResArrow(Id) and a cached
        /// identifier. The value is a Funcall with three arguments: an identifier, an inner Funcall
        /// over a Dot of two cached identifiers applied to StringAppend of the resolved goal name
        /// and a cached value, and a final identifier.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessDisjunction(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                    
                    // forceAllSolutions is needed because apply may return a lazy stream. Without
                    // it, the log call might never be evaluated, since its result is discarded.
                    env.lookupVariable(LispSymbols.LogEwi).apply(env.lookupVariable(LispSymbols.LogmErrorBehaviorDifferent).crossCons(CachedLists.z1233169.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).forceAllSolutions();
                    // ResolveGoalName is called while this tree is built, so an Id that is neither
                    // an IdAmp nor a MeAmp form throws from inside the expression.
                    return env.lookupVariable(LispSymbols.AssignKeyword)
				                   .apply(env.lookupVariable(LispSymbols.DotKeyword)
				                  			 .apply(env.lookupVariable(LispSymbols.ResArrow)
				                  					 .apply(env.lookupVariable(LispSymbols.Id)
				                  							.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				                  							, null, globals)
				                  				   	 .crossCons(env.lookupVariable(LispSymbols.IdKeyword)
				                  				   	 	.apply((CachedLists.z1233465 ?? (CachedLists.z1233465 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(CachedLists.m233464, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals)
				                  				 		.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				                  				 	)
				                  			, null, globals
				                  			)
				                  		.crossCons(env.lookupVariable(LispSymbols.FuncallKeyword)
				                   				.apply(env.lookupVariable(LispSymbols.IdKeyword)
				                  					.apply((CachedLists.m233476 ?? (CachedLists.m233476 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(CachedLists.z1233475, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals)
				                  					.crossCons(env.lookupVariable(LispSymbols.FuncallKeyword)
				                  						.apply(env.lookupVariable(LispSymbols.DotKeyword)
				                  							.apply(env.lookupVariable(LispSymbols.IdKeyword)
				                  								.apply((CachedLists.m233478 ?? (CachedLists.m233478 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(CachedLists.z1233477, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals)
				                  								.crossCons(env.lookupVariable(LispSymbols.IdKeyword)
				                  									.apply((CachedLists.m233480 ?? (CachedLists.m233480 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(CachedLists.z1233479, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals)
				                  									.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
				                  							, null, globals)
				                  							.crossCons(env.lookupVariable(LispSymbols.StringAppend)
				                  								.apply(ResolveGoalName(env, globals).crossCons(CachedLists.m233490.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)
				                  								.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
				                  						, null, globals)
				                  						.crossCons(env.lookupVariable(LispSymbols.IdKeyword)
				                  							.apply((CachedLists.m233492 ?? (CachedLists.m233492 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(CachedLists.z1233491, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals)
				                  							.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
				                  			, null, globals)
				                  			.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
				                  , null, globals);
        }
        
        /// <summary>
        /// Chooses the name used in ProcessDisjunction from the bound Id. An IdAmp form with one
        /// element yields that element through Name. A MeAmp form with no elements yields the
        /// CurrentModuleName binding. Any other shape throws OutOfTheLanguageException. The matches
        /// extend a local copy of env, so the Name binding does not reach the caller.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveGoalName(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                    
                    
                    Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(LispSymbols.Id).getHead();
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable aux_u=null; 
                    Zenletia.Kablok.Runtime.evaluator.environments.Frame aux_f = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil; 
                    

                    
                    
// The IdAmp form is tried first. An Id such as IdAmp(n) binds Name=n, and the method returns the
// lookup of Name, which gives n.
if((aux_u = MatchSingleArgForm(exp, aux_f, env, globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                            env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)aux_u.getHead());
                            
                            // The value returned is the Flowable from the lookup, which the caller
                            // places directly into the StringAppend argument list.
                            return  env.lookupVariable(LispSymbols.Name);

                    }else if((aux_u = MatchElseForm(exp, aux_f, env, globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                            // The frame from the MeAmp match carries no bindings. The adjoin only
                            // keeps the two branches alike.
                            env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)aux_u.getHead());
                            
                            // CurrentModuleName must be bound somewhere in the closure's
                            // environment chain, because nothing in this class defines it.
                            return  env.lookupVariable(LispSymbols.CurrentModuleName);
                    }else{
                        // A throw rather than a failed stream, so an unexpected Id shape aborts
                        // the whole transformation instead of falling back in apply.
                        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(CachedLists.m232740);
                    }
                    
                    
        }
        /// <summary>
        /// Accepts only a MeAmp form. The form's argument list goes to ReturnEmptyFrame, which
        /// requires it to be empty.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchElseForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if(((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp), (LispSymbols.MeAmp))) != null)) {

return ReturnEmptyFrame(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);} else {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; 
                }
        }
        
        /// <summary>
        /// Succeeds with the frame unchanged when the list is empty and fails otherwise. MeAmp(x),
        /// for example, is rejected, and ResolveGoalName then throws.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnEmptyFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {

						return cframe;} else {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; 
                }
        }
        
        /// <summary>
        /// Accepts an IdAmp form and passes its arguments to BindSingleValue.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleArgForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if(((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp), (LispSymbols.IdAmp))) != null)) {

					return BindSingleValue(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);} else {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; 
                }
        }
        
        /// <summary>
        /// Binds Name to the only argument. An empty list or a list of two or more elements fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleValue(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {

						cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.Name, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
						return cframe;} else {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; 
                }
                
        }
                /// <summary>
                /// Logs in the same way as ProcessDisjunction, then returns AssignKeyword. The
                /// target is the same Dot of ResArrow(Id) and a cached identifier. The value is
                /// ForceType over a TypeAmp form and Y. The cached TypeAmp argument is the same
                /// z1233169 value that the IdAmp check in CheckEmptyFrame compares against.
                /// </summary>
                public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessConjunction(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                    
                    // Forced before the return so the log entry is produced even if the caller
                    // never enumerates the returned stream.
                    env.lookupVariable(LispSymbols.LogEwi).apply(env.lookupVariable(LispSymbols.LogmErrorBehaviorDifferent).crossCons(CachedLists.z1233169.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).forceAllSolutions();
                    
                    // The lookups of Id and Y here depend on the frame built by MatchLeftFunctor
                    // and BindLeftVariable having been adjoined beforehand.
                    return env.lookupVariable(LispSymbols.AssignKeyword)
				                   .apply(env.lookupVariable(LispSymbols.DotKeyword)
				                  			 .apply(env.lookupVariable(LispSymbols.ResArrow)
				                  					 .apply(env.lookupVariable(LispSymbols.Id)
				                  							.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				                  							, null, globals)
				                  				   	 .crossCons(env.lookupVariable(LispSymbols.IdKeyword)
				                  				   	 	.apply((CachedLists.z1233465 ?? (CachedLists.z1233465 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(CachedLists.m233464, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals)
				                  				 		.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				                  				 	)
				                  			, null, globals
				                  			)
				                  		.crossCons(env.lookupVariable(LispSymbols.ForceType)
				                   				.apply(env.lookupVariable(LispSymbols.TypeAmp)
				                  					.apply((CachedLists.m233170 ?? (CachedLists.m233170 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(CachedLists.z1233169, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals)
				                  					.crossCons(env.lookupVariable(LispSymbols.Y)
				                  						.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
				                  							
				                  			, null, globals)
				                  			.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
				                  , null, globals);
                    
        }
                /// <summary>
                /// Requires an AssignAmp form for the second pattern of rule 1 and passes its
                /// arguments to ExpandLeftArguments.
                /// </summary>
                public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLeftFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if(((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp), (LispSymbols.AssignAmp))) != null)) {

return ExpandLeftArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);} else {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; 
                }
        }
        
        /// <summary>
        /// Matches the assignment target with MatchRightFunctor and defers the remaining arguments
        /// to label 2, which expects exactly one value. An AssignAmp form with no arguments fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandLeftArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {

return MatchRightFunctor(exp.car, cframe, env, globals).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, new object[] {exp.cdr, env, 
                    			 		  				globals})); } else {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; 
                }
        }
        /// <summary>
        /// Continuation for label 2. It binds Y to the assigned value and succeeds only if exactly
        /// one argument follows the target. For AssignAmp(T, v), Y=v. For AssignAmp(T) or
        /// AssignAmp(T, v, w), the whole pattern fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindLeftVariable(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {

							cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.Y, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
							return cframe;} else {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; 
                }
        }
        
        /// <summary>
        /// Requires the assignment target to be a DotAmp form and passes its arguments to
        /// BindSlotArguments.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRightFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if(((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp), (LispSymbols.DotAmp))) != null)) {

return BindSlotArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);} else {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; 
                }
        }
        /// <summary>
        /// Binds Id to the object part of the Dot. It then requires exactly one more element, which
        /// must pass MatchSlotFunctor. For DotAmp(o, IdAmp(k)), where k equals the cached value,
        /// Id=o. DotAmp(o) or DotAmp(o, p, q) fail.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSlotArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {

						cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.Id, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
						exp=exp.cdr; } else {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; 
                }
                
                 // exp has already been advanced past the object part, so this tests that the Dot
                 // held exactly two elements.
                 if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {

                
                return MatchSlotFunctor(exp.car, cframe, env, globals);} else {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; 
                }
                
        }
        /// <summary>
        /// Requires the member part to be an IdAmp form and passes its arguments to
        /// CheckEmptyFrame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSlotFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if(((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp), (LispSymbols.IdAmp))) != null)) {

return CheckEmptyFrame(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);} else {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; 
                }
        }
        /// <summary>
        /// Succeeds only for a single argument that is equalp to CachedLists.z1233169, and leaves
        /// the frame unchanged. The name does not describe the test, which compares a value rather
        /// than checking for emptiness. Any other member identifier makes the assignment pattern
        /// fail.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckEmptyFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(CachedLists.z1233169)) {

						return cframe;} else {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; 
                }
        }
                /// <summary>
                /// Logs as the other rule 1 outputs do, then returns only the Dot of ResArrow(X)
                /// and the cached identifier z1233465. This is the same Dot expression that
                /// ProcessConjunction and ProcessDisjunction use as an assignment target, here
                /// built from X instead of Id.
                /// </summary>
                public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessDefaultQuery(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                    
                    env.lookupVariable(LispSymbols.LogEwi).apply(env.lookupVariable(LispSymbols.LogmErrorBehaviorDifferent).crossCons(CachedLists.z1233169.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).forceAllSolutions();
                    
                    return env.lookupVariable(LispSymbols.DotKeyword)
				                  			 .apply(env.lookupVariable(LispSymbols.ResArrow)
				                  					 .apply(env.lookupVariable(LispSymbols.X)
				                  							.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				                  							, null, globals)
				                  				   	 .crossCons(env.lookupVariable(LispSymbols.IdKeyword)
				                  				   	 	.apply((CachedLists.z1233465 ?? (CachedLists.z1233465 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(CachedLists.m233464, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals)
				                  				 		.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				                  				 	)
				                  			, null, globals
				                  			);
                    
        }
        /// <summary>
        /// First pattern of rule 1. It requires a DotAmp form and passes its arguments to
        /// BindDefaultArguments.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDefaultFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if(((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp), (LispSymbols.DotAmp))) != null)) {

return BindDefaultArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);} else {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; 
                }
        }
        /// <summary>
        /// Binds X to the first Dot element and requires exactly one more element, an IdAmp form
        /// holding the cached value. This mirrors BindSlotArguments but binds X instead of Id.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindDefaultArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {

				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.X, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp=exp.cdr; } else {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; 
                }
                
                 if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {

                
                return MatchDefaultArgument(exp.car, cframe, env, globals);} else {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; 
                }
                
        }
        /// <summary>
        /// Requires the member part to be an IdAmp form and passes its arguments to
        /// CheckDefaultArgument.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDefaultArgument(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if(((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp), (LispSymbols.IdAmp))) != null)) {

return CheckDefaultArgument(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);} else {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; 
                }
        }
        /// <summary>
        /// The same exact-value test as CheckEmptyFrame: one argument, equalp to
        /// CachedLists.z1233169, with the frame returned unchanged on success.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckDefaultArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(CachedLists.z1233169)) {

								return cframe;} else {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; 
                }
        }
        /// <summary>
        /// Entry binding for rule 0. It accepts exactly one argument and binds it as Expression in
        /// a fresh frame. Otherwise it returns the empty stream so that apply falls back.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleExpression(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                
                
            
        
                            Zenletia.Kablok.Runtime.evaluator.environments.Frame aux_f = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;			if(exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {

aux_f = aux_f.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.Expression, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car)));
return aux_f;} else {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; 
                }
    
    
        
        }
        /// <summary>
        /// Runs the body of rule 0 with the Expression frame already adjoined by apply.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessInitialQuery(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                    
                    return ProcessInitialRule(env, globals);
                        
                        }
        
        /// <summary>
        /// Matches a CallAmp form whose first argument is a DotAmp pair (X, Y) and whose second is
        /// a ParamListAmp form with one element (Index). It returns ValInArrayKeyword applied to
        /// ResArrow(X) and ResArrow(Index). A mismatch returns Compound.nil.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessInitialRule(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                    
                    Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(LispSymbols.Expression).getHead();
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable aux_u=null; 
                    Zenletia.Kablok.Runtime.evaluator.environments.Frame aux_f = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil; 
                    if((aux_u=MatchInitialFunctor( exp, aux_f, env, globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream){
                            env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)aux_u.getHead());
                            // Only X and Index are read. Y and the trailing segment S are bound by
                            // the match but do not appear in the output.
                            return  env.lookupVariable(LispSymbols.ValInArrayKeyword).apply(env.lookupVariable(LispSymbols.ResArrow).apply(env.lookupVariable(LispSymbols.X).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)
				                           .crossCons(env.lookupVariable(LispSymbols.ResArrow).apply(env.lookupVariable(LispSymbols.Index).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)
				                          .crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
				                          , null, globals);
                            }else{
							aux_u=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
							return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil; 
							}

							
                    }
        
                /// <summary>
                /// Requires a CallAmp form for rule 0 and passes its arguments to
                /// ExpandInitialArguments.
                /// </summary>
                public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchInitialFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if(((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp), (LispSymbols.CallAmp))) != null)) {

return ExpandInitialArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);} else {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; 
                }
        }
        
        /// <summary>
        /// Matches the first call argument as a DotAmp pair and defers the rest to label 1. A call
        /// with no arguments fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandInitialArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {

return MatchInitialPattern(exp.car, cframe, env, globals).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object[] {exp.cdr, env, 
                    			 		  				globals})); } else {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; 
                }
        }
        
        /// <summary>
        /// Continuation for label 1. It requires a second argument that is a ParamListAmp form, and
        /// defers the arguments after it to label 0. A call such as CallAmp(D) therefore fails
        /// here.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandRootArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {

return MatchRootFunctor(exp.car, cframe, env, globals).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[] {exp.cdr, env, 
                    			 		  				globals})); } else {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; 
                }
        }
        /// <summary>
        /// Continuation for label 0. It binds all arguments after the second as the segment S and
        /// cannot fail.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRootSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return AddRootSegment(exp, exp, cframe, env, globals);
                    
        }
    
        /// <summary>
        /// Wraps the remaining arguments in a SegmentAtom bound as S. For [D, P, z], S=[z]. The
        /// iseg parameter is not read.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddRootSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.S, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
        }
        
        /// <summary>
        /// Requires a ParamListAmp form and passes its elements to BindRootVariable.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRootFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if(((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp), (LispSymbols.ParamListAmp))) != null)) {

return BindRootVariable(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);} else {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; 
                }
        }
        
        /// <summary>
        /// Binds Index to the only parameter-list element. An empty list or a list of two or more
        /// elements fails the rule.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRootVariable(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                
                            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.Index, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
                            return cframe;
                    }else{ 
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; 
                    }
        }
        
        /// <summary>
        /// Requires the first call argument of rule 0 to be a DotAmp form and passes its arguments
        /// to BindRootPair.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchInitialPattern(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if(((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp), (LispSymbols.DotAmp))) != null)) {

return BindRootPair(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);} else {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; 
                }
        }
        
        /// <summary>
        /// Binds X and Y to exactly two Dot arguments. Any other count fails. For DotAmp(a, i), X=a
        /// and Y=i.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRootPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if(exp.Length() == 2) {

                					cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.X, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
                					exp=exp.cdr;
                					cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.Y, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
                					exp=exp.cdr;
                					return cframe; } else {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; 
                }
        }
        
        /// <summary>
        /// Dispatch target for every GenericInternalFunction created in this class. The label
        /// selects the continuation, state supplies the remaining input, env and globals, and arg
        /// is the frame produced by the preceding match step. The labels must stay in step with the
        /// integers passed at each flatmap site: 8, 7, 6, 5, 4, 3, 2, 1 and 0. An unknown label
        /// returns null.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            // Every case casts arg to Frame. This holds because each preceding step emits frames,
            // never other values, as stream elements.
            switch (label) {
                case 8:
                    result = ExpandSecondArguments((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
                    break;
                case 7:
                    result = BindSegmentFrame((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
                    break;
                case 6:
                    result = ProcessThirdForm((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
                    break;
                case 5:
                    result = BindFirstExpression((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
                    break;
                case 4:
                    result = ExpandPredicateArguments((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
                    break;
                case 3:
                    result = ExpandPredicateCompound((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
                    break;
                case 2:
                    result = BindLeftVariable((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
                    break;
                case 1:
                    result = ExpandRootArguments((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
                    break;
                case 0:
                    result = BindRootSegment((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
                    break;
            }
            return result;
        }
        
        /// <summary>
        /// Selects which of the four rules apply runs: 3, 2, 1 or 0. It is set once by the
        /// constructor and carried over by getcopy.
        /// </summary>
        public int closureid = 0;
        
        /// <summary>
        /// Only the environment reaches the base class. The globals argument is not stored, so each
        /// method receives globals again through its own parameters.
        /// </summary>
        public QueryClosure2(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env) {
            closureid = cid;
        }
        
        /// <summary>
        /// Runs the rule chosen by closureid. Each rule first binds its single argument as
        /// Expression, then runs its body in env extended with that frame. If the argument binding
        /// fails, the result depends on exp. It is the empty stream when exp is CallXOperator, exp
        /// itself when it is any other SymbolAtom, and an OutOfTheLanguageException otherwise. A
        /// body that fails to match returns Compound.nil, not this fallback.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable aux_u = null;
            // aux_u records only whether the argument binding succeeded. The body's own match
            // result is kept inside the body, so the fallback below reacts to the wrong number of
            // arguments and never to a body mismatch.
            switch (closureid) {
                case 3:
                    aux_u = BindSingleArgument(args, env, globals);
                    if (aux_u != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                        result = ProcessSingleBinding(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) aux_u.getHead()), globals);
                    }
                    break;
                case 2:
                    aux_u = BindFirstArgument(args, env, globals);
                    if (aux_u != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                        result = ProcessFirstBinding(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) aux_u.getHead()), globals);
                    }
                    break;
                case 1:
                    aux_u = BindSingleCallArgument(args, env, globals);
                    if (aux_u != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                        result = ProcessRuleBody(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) aux_u.getHead()), globals);
                    }
                    break;
                case 0:
                    aux_u = BindSingleExpression(args, env, globals);
                    if (aux_u != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                        result = ProcessInitialQuery(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) aux_u.getHead()), globals);
                    }
                    break;
            }
            // With a closureid outside 0 to 3, aux_u stays null, this test is false, and the
            // method returns null.
            if (aux_u == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                // A reference comparison: only the exact CallXOperator object takes this branch.
                if (exp == LispSymbols.CallXOperator) {
                    result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                } else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) {
                    // A symbol is passed back unchanged, so a closure called with a bare symbol as
                    // exp returns that symbol instead of a result stream.
                    result = exp;
                } else {
                    // Any exp that is neither CallXOperator nor a symbol, including null, raises
                    // the exception with exp as its payload.
                    throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                }
            }
            return result;
        }
        
        /// <summary>
        /// Rebinds the same rule to another environment. Null is passed for globals because the
        /// constructor discards that argument anyway.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
            return new QueryClosure2(closureid, env, null);
        }
        
    }
}
