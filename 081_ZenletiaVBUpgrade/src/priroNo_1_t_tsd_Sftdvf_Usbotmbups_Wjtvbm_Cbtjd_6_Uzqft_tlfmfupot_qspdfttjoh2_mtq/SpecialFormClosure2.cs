/*
 * Four argument-matching bodies share this one closure class, and apply picks one by closureid.
 * Ids 3 and 1 take a single method-info operand, expand it into seven interpreter variables and
 * pass them to SkeletonEvalPropSet or SkeletonEvalPropLet. Id 2 works on those seven values
 * already bound, and id 0 works on the first six of them. In each case a Bind method first turns
 * the argument list into a Frame, apply adjoins that frame to the captured environment, and the
 * matching Run method defines and updates variables there in a fixed order, forcing each effect
 * before a later step reads it. The call method routes flatmap callbacks back into three Reduce
 * methods, which chain PropertiesTable queries so that the first non-FALSE answer wins.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_tlfmfupot_qspdfttjoh2_mtq {
    /// <summary>
    /// A ClosureAtom whose behaviour is chosen entirely by closureid. Besides the base class's
    /// environment, closureid is its only state; all working values live in interpreter
    /// environments. The instance is cast to DelayedCallInterface and handed to
    /// GenericInternalFunction together with a numeric label, and call, overridden below, maps
    /// those same labels 0, 1 and 2 to the three Reduce methods. Two instances with the same id and
    /// environment therefore behave alike.
    /// </summary>
    [System.Serializable()]
    public class SpecialFormClosure2 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        /// <summary>
        /// Matches an argument list of exactly one element and binds CurrentMethod to that element
        /// in a fresh frame. The frame itself is returned as the Flowable result; apply later takes
        /// its head and casts it back to Frame. Any other shape yields KStream.theEmptyStream,
        /// which apply treats as a failed match. Example: args (m) gives a frame with CurrentMethod
        /// = m, while args () or (m n) give the empty stream. env and globals are not read here.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleOperand(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // True only for a non-empty list whose cdr is nil, that is, exactly one element. The
            // nil test comes first and short-circuits, so exp.cdr is never read on the empty list.
            if (!(ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || !ReferenceEquals(exp.cdr, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_tlfmfupot_qspdfttjoh2_mtq.SymbolCatalog.CurrentMethod, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                return frame;
            }
            else {
                // Signals no match. apply compares the result by reference against this exact
                // instance, so returning any other empty stream would not be recognised as a
                // failure.
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Runs in the environment that apply extended with the CurrentMethod binding. It turns
        /// that one method-info value into seven interpreter variables and hands them to
        /// SkeletonEvalPropSet in the order IsRenames, IsDefault, Modifiers, TypeKeyword,
        /// NameKeyword, Params, LastParam, which is the same positional order that
        /// BindSevenArguments reads. Every define is forced on the spot because later steps look
        /// the variables up by symbol. Moving a step above the one that defines what it reads would
        /// make it read the variable before it is defined here.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunOperandSequence(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_tlfmfupot_qspdfttjoh2_mtq.SymbolCatalog.IsRenames, env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_tlfmfupot_qspdfttjoh2_mtq.SymbolCatalog.CMethodInfoGetRename).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_tlfmfupot_qspdfttjoh2_mtq.SymbolCatalog.CurrentMethod).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), null, globals)))).forceAllSolutions();
            // Computes IsExtender. CMethodInfoIsExtender is applied to CurrentMethod, and its
            // result is compared with FalseLiteral through IsEqual. If they are equal the flag
            // becomes FALSE, otherwise TRUE, so any value other than FalseLiteral counts as set.
            // The environment and symbol are captured in locals first and used for the define
            // after the branch.
            Zenletia.Kablok.Runtime.evaluator.environments.Environment extenderEnv = env;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom extenderSymbol = priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_tlfmfupot_qspdfttjoh2_mtq.SymbolCatalog.IsExtender;
            // A staging slot for FALSE that feeds both extenderValue and, further down,
            // defaultValue.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable falseResult;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable extenderValue;
            // IsEqual returns a stream, and its head is compared by reference with Globals.FALSE.
            // Truth tests on call results throughout this class work this way: any head other than
            // that exact FALSE object counts as true.
            if (!ReferenceEquals(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_tlfmfupot_qspdfttjoh2_mtq.SymbolCatalog.IsEqual).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_tlfmfupot_qspdfttjoh2_mtq.SymbolCatalog.CMethodInfoIsExtender).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_tlfmfupot_qspdfttjoh2_mtq.SymbolCatalog.CurrentMethod).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), null, globals).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_tlfmfupot_qspdfttjoh2_mtq.CachedConstants.FalseLiteral)).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))), null, globals).getHead(), ((object)(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)))) {
                falseResult = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
                extenderValue = falseResult;
            }
            else {
                // Reached when IsEqual reported a difference, that is, when the method-info flag
                // is not FalseLiteral.
                extenderValue = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
            }
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(extenderEnv.defineVariable(extenderSymbol, extenderValue))).forceAllSolutions();
            (ReferenceEquals(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_tlfmfupot_qspdfttjoh2_mtq.SymbolCatalog.IsExtender).getHead(), ((object)(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))) ? ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.evaluator.Globals.TRUE)) : ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(env.setVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_tlfmfupot_qspdfttjoh2_mtq.SymbolCatalog.IsRenames, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_tlfmfupot_qspdfttjoh2_mtq.CachedConstants.ExtenderRenameValue)))))).forceAllSolutions();
            // At this point IsExtender is defined. When it is true, the conditional just above has
            // already overwritten IsRenames with ExtenderRenameValue through setVariable, so the
            // value from CMethodInfoGetRename survives only for non-extenders. IsDefault is
            // computed next with the same FalseLiteral comparison, this time applied to
            // CMethodInfoIsDefault of CurrentMethod.
            Zenletia.Kablok.Runtime.evaluator.environments.Environment defaultEnv = env;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom defaultSymbol = priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_tlfmfupot_qspdfttjoh2_mtq.SymbolCatalog.IsDefault;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable defaultValue;
            // Same inversion as for the extender flag: a result equal to FalseLiteral makes
            // IsDefault FALSE, and anything else makes it TRUE.
            if (!ReferenceEquals(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_tlfmfupot_qspdfttjoh2_mtq.SymbolCatalog.IsEqual).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_tlfmfupot_qspdfttjoh2_mtq.SymbolCatalog.CMethodInfoIsDefault).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_tlfmfupot_qspdfttjoh2_mtq.SymbolCatalog.CurrentMethod).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), null, globals).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_tlfmfupot_qspdfttjoh2_mtq.CachedConstants.FalseLiteral)).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))), null, globals).getHead(), ((object)(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)))) {
                falseResult = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
                defaultValue = falseResult;
            }
            else {
                defaultValue = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
            }
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(defaultEnv.defineVariable(defaultSymbol, defaultValue))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_tlfmfupot_qspdfttjoh2_mtq.SymbolCatalog.Modifiers, env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_tlfmfupot_qspdfttjoh2_mtq.SymbolCatalog.Segment).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_tlfmfupot_qspdfttjoh2_mtq.SymbolCatalog.PublicMarker).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), null, globals)))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_tlfmfupot_qspdfttjoh2_mtq.SymbolCatalog.TypeKeyword, env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_tlfmfupot_qspdfttjoh2_mtq.SymbolCatalog.CElemDescKType).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_tlfmfupot_qspdfttjoh2_mtq.SymbolCatalog.CMethodInfoGetRetType).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_tlfmfupot_qspdfttjoh2_mtq.SymbolCatalog.CurrentMethod).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), null, globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), null, globals)))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_tlfmfupot_qspdfttjoh2_mtq.SymbolCatalog.NameKeyword, env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_tlfmfupot_qspdfttjoh2_mtq.SymbolCatalog.CMethodInfoGetName).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_tlfmfupot_qspdfttjoh2_mtq.SymbolCatalog.CurrentMethod).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), null, globals)))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_tlfmfupot_qspdfttjoh2_mtq.SymbolCatalog.Params, env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_tlfmfupot_qspdfttjoh2_mtq.SymbolCatalog.BuildArgs).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_tlfmfupot_qspdfttjoh2_mtq.SymbolCatalog.CurrentMethod).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), null, globals)))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_tlfmfupot_qspdfttjoh2_mtq.SymbolCatalog.LastParam, env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_tlfmfupot_qspdfttjoh2_mtq.SymbolCatalog.GetLastParam).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_tlfmfupot_qspdfttjoh2_mtq.SymbolCatalog.Params).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), null, globals)))).forceAllSolutions();
            // The lines above set Modifiers to Segment of a one-element list holding
            // PublicMarker(), TypeKeyword to CElemDescKType of CMethodInfoGetRetType, NameKeyword
            // to CMethodInfoGetName, Params to BuildArgs, and LastParam to GetLastParam of that
            // full list. Only now is Params cut down with GetWithoutLastParam. The order matters,
            // because trimming first would make LastParam come from the shortened list. Example:
            // if BuildArgs yields (a b c), LastParam is taken from (a b c) and Params becomes
            // whatever GetWithoutLastParam returns for (a b c).
            env.setVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_tlfmfupot_qspdfttjoh2_mtq.SymbolCatalog.Params, env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_tlfmfupot_qspdfttjoh2_mtq.SymbolCatalog.GetWithoutLastParam).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_tlfmfupot_qspdfttjoh2_mtq.SymbolCatalog.Params).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), null, globals)).forceAllSolutions();
            // The seven arguments are read back from the variables just defined, and the
            // SkeletonEvalPropSet result is returned without forcing, so its evaluation is left to
            // whoever consumes apply's result.
            return env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_tlfmfupot_qspdfttjoh2_mtq.SymbolCatalog.SkeletonEvalPropSet).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_tlfmfupot_qspdfttjoh2_mtq.SymbolCatalog.IsRenames).crossCons(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_tlfmfupot_qspdfttjoh2_mtq.SymbolCatalog.IsDefault).crossCons(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_tlfmfupot_qspdfttjoh2_mtq.SymbolCatalog.Modifiers).crossCons(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_tlfmfupot_qspdfttjoh2_mtq.SymbolCatalog.TypeKeyword).crossCons(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_tlfmfupot_qspdfttjoh2_mtq.SymbolCatalog.NameKeyword).crossCons(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_tlfmfupot_qspdfttjoh2_mtq.SymbolCatalog.Params).crossCons(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_tlfmfupot_qspdfttjoh2_mtq.SymbolCatalog.LastParam).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))))))))), null, globals);
        }

        /// <summary>
        /// Matches only lists whose Length() is 7 and binds them positionally to IsRenames,
        /// IsDefault, Modifiers, TypeKeyword, NameKeyword, Params and LastParam, walking the list
        /// with car and cdr. This is the order in which both single-operand Run methods build their
        /// outgoing lists, so reordering the bindings would change which value each variable
        /// receives. A list of 6 or 8 elements gives the empty stream, and apply then falls back to
        /// its symbol or error handling.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSevenArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Length is checked once up front, so every car and cdr step below is guaranteed a
            // cell and needs no per-step nil test.
            if ((exp.Length() == 7)) {
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_tlfmfupot_qspdfttjoh2_mtq.SymbolCatalog.IsRenames, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_tlfmfupot_qspdfttjoh2_mtq.SymbolCatalog.IsDefault, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_tlfmfupot_qspdfttjoh2_mtq.SymbolCatalog.Modifiers, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_tlfmfupot_qspdfttjoh2_mtq.SymbolCatalog.TypeKeyword, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_tlfmfupot_qspdfttjoh2_mtq.SymbolCatalog.NameKeyword, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_tlfmfupot_qspdfttjoh2_mtq.SymbolCatalog.Params, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
                // LastParam is the seventh element. The six-argument form has no such slot, which
                // is why RunSixArgumentSequence takes its type from TypeKeyword directly.
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_tlfmfupot_qspdfttjoh2_mtq.SymbolCatalog.LastParam, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
                return frame;
            }
            else {
                // Same failure signal as in the other Bind methods, recognised by reference
                // identity in apply.
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Processes one property described by the seven bound values. It derives NewType and the
        /// module-qualified CompleteName, and marks CompleteName in PropertiesTable: with-let
        /// always, value-by-ref and default when their conditions hold. It computes ParamByRef,
        /// reports the property to AddActiveXPropertyRenaming and SkeletonEvalCommonPropertyPart,
        /// and finally registers symbol-table entries through RunTraceStep unless ModuleTmpTable
        /// already yields a non-null entry for the name. Every PutPropCharac call keys on
        /// CompleteName, so CompleteName must be defined before the first of them.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunSevenArgumentSequence(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_tlfmfupot_qspdfttjoh2_mtq.SymbolCatalog.NewType, env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_tlfmfupot_qspdfttjoh2_mtq.SymbolCatalog.VerifyWebClassException).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_tlfmfupot_qspdfttjoh2_mtq.SymbolCatalog.CurrentModuleName).crossCons(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_tlfmfupot_qspdfttjoh2_mtq.SymbolCatalog.NameKeyword).crossCons(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_tlfmfupot_qspdfttjoh2_mtq.SymbolCatalog.TypeKeyword, env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_tlfmfupot_qspdfttjoh2_mtq.SymbolCatalog.LastParam)).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))))), null, globals)))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_tlfmfupot_qspdfttjoh2_mtq.SymbolCatalog.CompleteName, env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_tlfmfupot_qspdfttjoh2_mtq.SymbolCatalog.StringAppend).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_tlfmfupot_qspdfttjoh2_mtq.SymbolCatalog.CurrentModuleName).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_tlfmfupot_qspdfttjoh2_mtq.CachedConstants.NameSeparator)).crossCons(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_tlfmfupot_qspdfttjoh2_mtq.SymbolCatalog.NameKeyword).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))))), null, globals)))).forceAllSolutions();
            // NewType, defined above, is what VerifyWebClassException returns for
            // CurrentModuleName, NameKeyword and the value MUtils.the_sexecuting produces for
            // TypeKeyword and LastParam. CompleteName is StringAppend of CurrentModuleName,
            // NameSeparator and NameKeyword. Example: module M and name P give M, then
            // NameSeparator, then P as the key. This call marks that key with IsPropWithLet and
            // has no condition attached.
            env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_tlfmfupot_qspdfttjoh2_mtq.SymbolCatalog.PutPropCharac).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_tlfmfupot_qspdfttjoh2_mtq.SymbolCatalog.PropertiesTable).crossCons(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_tlfmfupot_qspdfttjoh2_mtq.SymbolCatalog.CompleteName).crossCons(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_tlfmfupot_qspdfttjoh2_mtq.SymbolCatalog.IsPropWithLet).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))))), null, globals).forceAllSolutions();
            // ParamByRef is TRUE only when three tests pass, in this order. First, LastParam
            // matches the ArgMarker pattern through MatchesPattern. Second, Params is an empty
            // segment according to IsEmptySegment. Third, the IsByVal selection of LastParam is an
            // empty segment as well. Any failed test leaves FALSE. Example: with one parameter
            // still in Params the value is FALSE even if LastParam matches; with Params empty, it
            // is whatever IsEmptySegment returns for the IsByVal part.
            Zenletia.Kablok.Runtime.evaluator.environments.Environment byRefEnv = env;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom byRefSymbol = priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_tlfmfupot_qspdfttjoh2_mtq.SymbolCatalog.ParamByRef;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable byRefValue;
            // MatchesPattern is evaluated first, so neither IsEmptySegment call happens when
            // LastParam fails the pattern.
            if (!ReferenceEquals(MatchesPattern(env, globals).getHead(), ((object)(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)))) {
                // The conditional operator returns FALSE as soon as Params is not empty. The
                // IsByVal check, whose result becomes ParamByRef directly, therefore runs only
                // when Params is empty.
                byRefValue = ReferenceEquals(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_tlfmfupot_qspdfttjoh2_mtq.SymbolCatalog.IsEmptySegment).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_tlfmfupot_qspdfttjoh2_mtq.SymbolCatalog.Params).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), null, globals).getHead(), ((object)(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))) ? ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) : env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_tlfmfupot_qspdfttjoh2_mtq.SymbolCatalog.IsEmptySegment).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_tlfmfupot_qspdfttjoh2_mtq.SymbolCatalog.IsByVal, env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_tlfmfupot_qspdfttjoh2_mtq.SymbolCatalog.LastParam)).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), null, globals);
            }
            else {
                byRefValue = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
            }
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(byRefEnv.defineVariable(byRefSymbol, byRefValue))).forceAllSolutions();
            // valueByRef is TRUE only when ParamByRef holds and IsFromUserLibrary, applied to the
            // one-element list (UserLibraryKey), returns FALSE. A true ParamByRef combined with a
            // non-FALSE IsFromUserLibrary answer therefore gets no IsPropValueByRef mark.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable valueByRef;
            if (!ReferenceEquals(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_tlfmfupot_qspdfttjoh2_mtq.SymbolCatalog.ParamByRef).getHead(), ((object)(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)))) {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable isFromUserLibrary = env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_tlfmfupot_qspdfttjoh2_mtq.SymbolCatalog.IsFromUserLibrary);
                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound userLibraryArgs;
                // UserLibraryArgs is a static cache in CachedConstants. The first call builds the
                // list (UserLibraryKey) and stores it, and later calls reuse that same Compound
                // instead of allocating a new one.
                if (((object)(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_tlfmfupot_qspdfttjoh2_mtq.CachedConstants.UserLibraryArgs)) != null) {
                    userLibraryArgs = priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_tlfmfupot_qspdfttjoh2_mtq.CachedConstants.UserLibraryArgs;
                }
                else {
                    userLibraryArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_tlfmfupot_qspdfttjoh2_mtq.CachedConstants.UserLibraryKey)), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
                    priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_tlfmfupot_qspdfttjoh2_mtq.CachedConstants.UserLibraryArgs = userLibraryArgs;
                }
                // The answer is inverted: a non-FALSE head from IsFromUserLibrary gives FALSE
                // here, and FALSE gives TRUE.
                if (!ReferenceEquals(isFromUserLibrary.apply(userLibraryArgs, null, globals).getHead(), ((object)(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)))) {
                    valueByRef = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
                }
                else {
                    valueByRef = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
                }
            }
            else {
                // ParamByRef is FALSE, so IsFromUserLibrary is not consulted at all.
                valueByRef = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
            }
            (ReferenceEquals(valueByRef.getHead(), ((object)(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))) ? ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.evaluator.Globals.TRUE)) : env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_tlfmfupot_qspdfttjoh2_mtq.SymbolCatalog.PutPropCharac).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_tlfmfupot_qspdfttjoh2_mtq.SymbolCatalog.PropertiesTable).crossCons(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_tlfmfupot_qspdfttjoh2_mtq.SymbolCatalog.CompleteName).crossCons(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_tlfmfupot_qspdfttjoh2_mtq.SymbolCatalog.IsPropValueByRef).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))))), null, globals)).forceAllSolutions();
            // The renaming function and the ParamByRef flag are looked up before hasParams is
            // computed. AddActiveXPropertyRenaming then receives (ParamByRef, hasParams,
            // NameKeyword), which uses the short name rather than CompleteName.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable renamingFunction = env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_tlfmfupot_qspdfttjoh2_mtq.SymbolCatalog.AddActiveXPropertyRenaming);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable byRefFlag = env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_tlfmfupot_qspdfttjoh2_mtq.SymbolCatalog.ParamByRef);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable hasParams;
            // hasParams is the inverse of the empty-segment test. Example: an empty Params makes
            // IsEmptySegment return a non-FALSE head, so hasParams is FALSE; one or more remaining
            // parameters give TRUE.
            if (!ReferenceEquals(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_tlfmfupot_qspdfttjoh2_mtq.SymbolCatalog.IsEmptySegment).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_tlfmfupot_qspdfttjoh2_mtq.SymbolCatalog.Params).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), null, globals).getHead(), ((object)(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)))) {
                hasParams = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
            }
            else {
                hasParams = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
            }
            // The renaming call's stream is forced here, so its effect has happened before
            // SkeletonEvalCommonPropertyPart runs.
            renamingFunction.apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(byRefFlag.crossCons(hasParams.crossCons(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_tlfmfupot_qspdfttjoh2_mtq.SymbolCatalog.NameKeyword).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))))), null, globals).forceAllSolutions();
            // SkeletonEvalCommonPropertyPart receives nine values: IsRenames, NameKeyword,
            // NewType, CompleteName, Modifiers, IsDefault, the SevenArgPropertyPart constant,
            // Params and LastParam. The call in RunSixArgumentSequence differs only in having
            // SixArgPropertyPart in the seventh position and no trailing LastParam.
            env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_tlfmfupot_qspdfttjoh2_mtq.SymbolCatalog.SkeletonEvalCommonPropertyPart).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_tlfmfupot_qspdfttjoh2_mtq.SymbolCatalog.IsRenames).crossCons(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_tlfmfupot_qspdfttjoh2_mtq.SymbolCatalog.NameKeyword).crossCons(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_tlfmfupot_qspdfttjoh2_mtq.SymbolCatalog.NewType).crossCons(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_tlfmfupot_qspdfttjoh2_mtq.SymbolCatalog.CompleteName).crossCons(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_tlfmfupot_qspdfttjoh2_mtq.SymbolCatalog.Modifiers).crossCons(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_tlfmfupot_qspdfttjoh2_mtq.SymbolCatalog.IsDefault).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_tlfmfupot_qspdfttjoh2_mtq.CachedConstants.SevenArgPropertyPart)).crossCons(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_tlfmfupot_qspdfttjoh2_mtq.SymbolCatalog.Params).crossCons(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_tlfmfupot_qspdfttjoh2_mtq.SymbolCatalog.LastParam).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))))))))))), null, globals).forceAllSolutions();
            (ReferenceEquals(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_tlfmfupot_qspdfttjoh2_mtq.SymbolCatalog.IsDefault).getHead(), ((object)(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))) ? ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.evaluator.Globals.TRUE)) : env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_tlfmfupot_qspdfttjoh2_mtq.SymbolCatalog.PutPropCharac).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_tlfmfupot_qspdfttjoh2_mtq.SymbolCatalog.PropertiesTable).crossCons(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_tlfmfupot_qspdfttjoh2_mtq.SymbolCatalog.CompleteName).crossCons(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_tlfmfupot_qspdfttjoh2_mtq.SymbolCatalog.IsPropDefault).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))))), null, globals)).forceAllSolutions();
            // Just before this line, IsPropDefault is added for CompleteName only when IsDefault
            // is true. The return value then depends on ModuleTmpTable: its GetKeyword accessor is
            // applied to (NameKeyword, FALSE), and IsNull tests the result. If IsNull gives FALSE,
            // meaning the lookup produced a non-null value, the method returns TRUE and skips
            // registration; otherwise RunTraceStep adds the symbol-table entries. Note that this
            // lookup uses NameKeyword, not CompleteName.
            return ReferenceEquals(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_tlfmfupot_qspdfttjoh2_mtq.SymbolCatalog.IsNull).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_tlfmfupot_qspdfttjoh2_mtq.SymbolCatalog.GetKeyword, env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_tlfmfupot_qspdfttjoh2_mtq.SymbolCatalog.ModuleTmpTable)).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_tlfmfupot_qspdfttjoh2_mtq.SymbolCatalog.NameKeyword).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))), null, globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), null, globals).getHead(), ((object)(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))) ? ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.evaluator.Globals.TRUE)) : RunTraceStep(env, globals);
        }

        /// <summary>
        /// Registers two entries through the AddGlobalVar accessor of SymbolTableMap. Both end with
        /// Modifiers, TRUE and PublicMarker(), and both carry a FunTypeMarker whose first part is
        /// the TypeKeyword selection of LastParam. The first entry is forced here and uses
        /// NameKeyword joined with NameSuffix and a segment of Params followed by LastParam. The
        /// second is returned unforced and uses plain NameKeyword with Params alone. Example:
        /// Params (a) and LastParam v give the suffixed name with segment (a v) and the plain name
        /// with segment (a).
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunTraceStep(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // crossAppend places the one-element list holding LastParam after the elements of
            // Params, so the suffixed entry describes the full parameter list, including the last
            // one.
            Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_tlfmfupot_qspdfttjoh2_mtq.SymbolCatalog.AddGlobalVar, env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_tlfmfupot_qspdfttjoh2_mtq.SymbolCatalog.SymbolTableMap)).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_tlfmfupot_qspdfttjoh2_mtq.SymbolCatalog.StringAppend).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_tlfmfupot_qspdfttjoh2_mtq.SymbolCatalog.NameKeyword).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_tlfmfupot_qspdfttjoh2_mtq.CachedConstants.NameSuffix)).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))), null, globals).crossCons(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_tlfmfupot_qspdfttjoh2_mtq.SymbolCatalog.FunTypeMarker).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_tlfmfupot_qspdfttjoh2_mtq.SymbolCatalog.TypeKeyword, env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_tlfmfupot_qspdfttjoh2_mtq.SymbolCatalog.LastParam)).crossCons(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_tlfmfupot_qspdfttjoh2_mtq.SymbolCatalog.Segment).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_tlfmfupot_qspdfttjoh2_mtq.SymbolCatalog.Params).crossAppend(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_tlfmfupot_qspdfttjoh2_mtq.SymbolCatalog.LastParam).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))), null, globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))), null, globals).crossCons(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_tlfmfupot_qspdfttjoh2_mtq.SymbolCatalog.Modifiers).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.evaluator.Globals.TRUE)).crossCons(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_tlfmfupot_qspdfttjoh2_mtq.SymbolCatalog.PublicMarker).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))))))), null, globals).forceAllSolutions();
            // Here Params is appended with nil, which adds no element, so this entry's segment
            // leaves out LastParam.
            return Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_tlfmfupot_qspdfttjoh2_mtq.SymbolCatalog.AddGlobalVar, env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_tlfmfupot_qspdfttjoh2_mtq.SymbolCatalog.SymbolTableMap)).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_tlfmfupot_qspdfttjoh2_mtq.SymbolCatalog.NameKeyword).crossCons(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_tlfmfupot_qspdfttjoh2_mtq.SymbolCatalog.FunTypeMarker).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_tlfmfupot_qspdfttjoh2_mtq.SymbolCatalog.TypeKeyword, env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_tlfmfupot_qspdfttjoh2_mtq.SymbolCatalog.LastParam)).crossCons(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_tlfmfupot_qspdfttjoh2_mtq.SymbolCatalog.Segment).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_tlfmfupot_qspdfttjoh2_mtq.SymbolCatalog.Params).crossAppend(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), null, globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))), null, globals).crossCons(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_tlfmfupot_qspdfttjoh2_mtq.SymbolCatalog.Modifiers).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.evaluator.Globals.TRUE)).crossCons(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_tlfmfupot_qspdfttjoh2_mtq.SymbolCatalog.PublicMarker).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))))))), null, globals);
        }

        /// <summary>
        /// Tests the head of LastParam against the ArgMarker functor pattern and reports TRUE or
        /// FALSE. The bindings built along the way are discarded, since only whether they exist
        /// matters. Because BindSegment never fails, the answer depends solely on whether
        /// wfeFunctorCheckExpression returns a non-null value.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchesPattern(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // getHead takes the first value of the LastParam stream, and only that single value is
            // examined.
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp lastParam = env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_tlfmfupot_qspdfttjoh2_mtq.SymbolCatalog.LastParam).getHead();
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable bindings = MatchPatternBody(lastParam, frame, env, globals);
            // The comparison is by reference with the one shared empty stream, the same convention
            // the Bind methods use to signal failure.
            if (!ReferenceEquals(bindings, Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
            }
        }

        /// <summary>
        /// wfeFunctorCheckExpression is given the expression and ArgMarker. A null result means no
        /// match and yields the empty stream. A non-null result is cast to Compound, and its cdr,
        /// everything after the first element, is matched as the body.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPatternBody(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_tlfmfupot_qspdfttjoh2_mtq.SymbolCatalog.ArgMarker)));
            if (((object)(exp)) != null) {
                return MatchBody(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)((object)(exp))).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Passes the body both as the list to bind and as iseg, so the whole body is matched as
        /// one segment.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return BindSegment(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Binds SlotS to a SegmentAtom built from the entire remaining list, with nil as its
        /// second part, and returns the extended frame. There is no failure path: any list,
        /// including nil, produces a binding, so a match depends only on the functor check before
        /// it. Example: a body (x y) binds SlotS to a segment over (x y).
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_tlfmfupot_qspdfttjoh2_mtq.SymbolCatalog.SlotS, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))));
            return cframe;
        }

        /// <summary>
        /// The same single-element match as BindSingleOperand, used by closure id 1 instead of 3.
        /// Args (m) bind CurrentMethod to m, and anything else gives the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindOperand(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!(ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || !ReferenceEquals(exp.cdr, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_tlfmfupot_qspdfttjoh2_mtq.SymbolCatalog.CurrentMethod, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                return frame;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Mirrors RunOperandSequence step for step: rename, extender override of IsRenames,
        /// default flag, modifiers, return type, name, parameter list, last parameter and trimming.
        /// The only difference is that the seven values go to SkeletonEvalPropLet instead of
        /// SkeletonEvalPropSet, in the same positional order that BindSevenArguments reads.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunSingleOperandSequence(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_tlfmfupot_qspdfttjoh2_mtq.SymbolCatalog.IsRenames, env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_tlfmfupot_qspdfttjoh2_mtq.SymbolCatalog.CMethodInfoGetRename).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_tlfmfupot_qspdfttjoh2_mtq.SymbolCatalog.CurrentMethod).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), null, globals)))).forceAllSolutions();
            // IsExtender is FALSE when the CMethodInfoIsExtender result equals FalseLiteral, and
            // TRUE otherwise. When it is TRUE, the conditional after the define replaces IsRenames
            // with ExtenderRenameValue.
            Zenletia.Kablok.Runtime.evaluator.environments.Environment extenderEnv = env;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom extenderSymbol = priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_tlfmfupot_qspdfttjoh2_mtq.SymbolCatalog.IsExtender;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable extenderValue;
            if (!ReferenceEquals(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_tlfmfupot_qspdfttjoh2_mtq.SymbolCatalog.IsEqual).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_tlfmfupot_qspdfttjoh2_mtq.SymbolCatalog.CMethodInfoIsExtender).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_tlfmfupot_qspdfttjoh2_mtq.SymbolCatalog.CurrentMethod).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), null, globals).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_tlfmfupot_qspdfttjoh2_mtq.CachedConstants.FalseLiteral)).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))), null, globals).getHead(), ((object)(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)))) {
                extenderValue = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
            }
            else {
                extenderValue = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
            }
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(extenderEnv.defineVariable(extenderSymbol, extenderValue))).forceAllSolutions();
            (ReferenceEquals(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_tlfmfupot_qspdfttjoh2_mtq.SymbolCatalog.IsExtender).getHead(), ((object)(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))) ? ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.evaluator.Globals.TRUE)) : ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(env.setVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_tlfmfupot_qspdfttjoh2_mtq.SymbolCatalog.IsRenames, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_tlfmfupot_qspdfttjoh2_mtq.CachedConstants.ExtenderRenameValue)))))).forceAllSolutions();
            // IsDefault uses the same comparison, applied to CMethodInfoIsDefault. Modifiers,
            // TypeKeyword, NameKeyword, Params and LastParam are then defined exactly as in
            // RunOperandSequence.
            Zenletia.Kablok.Runtime.evaluator.environments.Environment defaultEnv = env;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom defaultSymbol = priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_tlfmfupot_qspdfttjoh2_mtq.SymbolCatalog.IsDefault;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable defaultValue;
            if (!ReferenceEquals(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_tlfmfupot_qspdfttjoh2_mtq.SymbolCatalog.IsEqual).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_tlfmfupot_qspdfttjoh2_mtq.SymbolCatalog.CMethodInfoIsDefault).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_tlfmfupot_qspdfttjoh2_mtq.SymbolCatalog.CurrentMethod).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), null, globals).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_tlfmfupot_qspdfttjoh2_mtq.CachedConstants.FalseLiteral)).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))), null, globals).getHead(), ((object)(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)))) {
                defaultValue = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
            }
            else {
                defaultValue = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
            }
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(defaultEnv.defineVariable(defaultSymbol, defaultValue))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_tlfmfupot_qspdfttjoh2_mtq.SymbolCatalog.Modifiers, env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_tlfmfupot_qspdfttjoh2_mtq.SymbolCatalog.Segment).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_tlfmfupot_qspdfttjoh2_mtq.SymbolCatalog.PublicMarker).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), null, globals)))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_tlfmfupot_qspdfttjoh2_mtq.SymbolCatalog.TypeKeyword, env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_tlfmfupot_qspdfttjoh2_mtq.SymbolCatalog.CElemDescKType).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_tlfmfupot_qspdfttjoh2_mtq.SymbolCatalog.CMethodInfoGetRetType).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_tlfmfupot_qspdfttjoh2_mtq.SymbolCatalog.CurrentMethod).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), null, globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), null, globals)))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_tlfmfupot_qspdfttjoh2_mtq.SymbolCatalog.NameKeyword, env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_tlfmfupot_qspdfttjoh2_mtq.SymbolCatalog.CMethodInfoGetName).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_tlfmfupot_qspdfttjoh2_mtq.SymbolCatalog.CurrentMethod).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), null, globals)))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_tlfmfupot_qspdfttjoh2_mtq.SymbolCatalog.Params, env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_tlfmfupot_qspdfttjoh2_mtq.SymbolCatalog.BuildArgs).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_tlfmfupot_qspdfttjoh2_mtq.SymbolCatalog.CurrentMethod).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), null, globals)))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_tlfmfupot_qspdfttjoh2_mtq.SymbolCatalog.LastParam, env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_tlfmfupot_qspdfttjoh2_mtq.SymbolCatalog.GetLastParam).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_tlfmfupot_qspdfttjoh2_mtq.SymbolCatalog.Params).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), null, globals)))).forceAllSolutions();
            // Trimming Params has to come after LastParam is read from the untrimmed list;
            // reversing the two would take the last parameter from the already shortened list.
            env.setVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_tlfmfupot_qspdfttjoh2_mtq.SymbolCatalog.Params, env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_tlfmfupot_qspdfttjoh2_mtq.SymbolCatalog.GetWithoutLastParam).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_tlfmfupot_qspdfttjoh2_mtq.SymbolCatalog.Params).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), null, globals)).forceAllSolutions();
            // Returned unforced, like the SkeletonEvalPropSet call in RunOperandSequence.
            return env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_tlfmfupot_qspdfttjoh2_mtq.SymbolCatalog.SkeletonEvalPropLet).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_tlfmfupot_qspdfttjoh2_mtq.SymbolCatalog.IsRenames).crossCons(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_tlfmfupot_qspdfttjoh2_mtq.SymbolCatalog.IsDefault).crossCons(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_tlfmfupot_qspdfttjoh2_mtq.SymbolCatalog.Modifiers).crossCons(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_tlfmfupot_qspdfttjoh2_mtq.SymbolCatalog.TypeKeyword).crossCons(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_tlfmfupot_qspdfttjoh2_mtq.SymbolCatalog.NameKeyword).crossCons(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_tlfmfupot_qspdfttjoh2_mtq.SymbolCatalog.Params).crossCons(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_tlfmfupot_qspdfttjoh2_mtq.SymbolCatalog.LastParam).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))))))))), null, globals);
        }

        /// <summary>
        /// Matches lists of length 6 and binds IsRenames, IsDefault, Modifiers, TypeKeyword,
        /// NameKeyword and Params positionally. This is the seven-argument layout without
        /// LastParam. Lists of any other length give the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSixArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if ((exp.Length() == 6)) {
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_tlfmfupot_qspdfttjoh2_mtq.SymbolCatalog.IsRenames, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_tlfmfupot_qspdfttjoh2_mtq.SymbolCatalog.IsDefault, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_tlfmfupot_qspdfttjoh2_mtq.SymbolCatalog.Modifiers, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_tlfmfupot_qspdfttjoh2_mtq.SymbolCatalog.TypeKeyword, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_tlfmfupot_qspdfttjoh2_mtq.SymbolCatalog.NameKeyword, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
                // Params is the last slot in this form. RunSixArgumentSequence, UpdateCounters and
                // the Reduce methods never look up LastParam, so nothing here needs it.
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_tlfmfupot_qspdfttjoh2_mtq.SymbolCatalog.Params, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
                return frame;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Processes one property from six bound values. Unlike the seven-argument form, it takes
        /// NewType from TypeKeyword directly and decides the IsPropWithoutLet mark from up to three
        /// PropertiesTable queries. It always marks IsPropWithGet, may replace the type with
        /// AmbiguousScalarMarker for a special default property, and rewrites variant markers in
        /// Params and TypeResult when ProcessingActiveX is set. It ends with a single AddGlobalVar
        /// registration under NameKeyword.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunSixArgumentSequence(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_tlfmfupot_qspdfttjoh2_mtq.SymbolCatalog.NewType, env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_tlfmfupot_qspdfttjoh2_mtq.SymbolCatalog.VerifyWebClassException).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_tlfmfupot_qspdfttjoh2_mtq.SymbolCatalog.CurrentModuleName).crossCons(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_tlfmfupot_qspdfttjoh2_mtq.SymbolCatalog.NameKeyword).crossCons(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_tlfmfupot_qspdfttjoh2_mtq.SymbolCatalog.TypeKeyword).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))))), null, globals)))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_tlfmfupot_qspdfttjoh2_mtq.SymbolCatalog.CompleteName, env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_tlfmfupot_qspdfttjoh2_mtq.SymbolCatalog.StringAppend).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_tlfmfupot_qspdfttjoh2_mtq.SymbolCatalog.CurrentModuleName).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_tlfmfupot_qspdfttjoh2_mtq.CachedConstants.NameSeparator)).crossCons(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_tlfmfupot_qspdfttjoh2_mtq.SymbolCatalog.NameKeyword).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))))), null, globals)))).forceAllSolutions();
            // letMarked asks HashMultiElemIncludes whether PropertiesTable holds IsPropWithLet for
            // CompleteName. The flatmap below extends this into an or over three characteristics.
            // The IsPropWithLet result goes to ReduceTrueBranch (label 2); a FALSE there queries
            // IsVariable and feeds ReduceFalseBranch (label 1); a FALSE there queries
            // IsConstantValue and feeds ReduceCondition (label 0). The first non-FALSE value ends
            // the chain.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable letMarked = env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_tlfmfupot_qspdfttjoh2_mtq.SymbolCatalog.HashMultiElemIncludes).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_tlfmfupot_qspdfttjoh2_mtq.SymbolCatalog.IsPropWithLet).crossCons(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_tlfmfupot_qspdfttjoh2_mtq.SymbolCatalog.CompleteName).crossCons(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_tlfmfupot_qspdfttjoh2_mtq.SymbolCatalog.PropertiesTable).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))))), null, globals);
            // env and globals are packed into a two-slot array, because the callback receives only
            // a label, this array and the stream element. call unpacks slot 0 as Environment and
            // slot 1 as Globals, so the slot order must stay as it is.
            object[] state = new object[2];
            state[0] = env;
            state[1] = globals;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable lacksLet;
            // Example: without IsPropWithLet but with IsVariable recorded, the head is the
            // IsVariable answer rather than FALSE, so lacksLet becomes FALSE. With none of the
            // three recorded, ReduceCondition yields FALSE and lacksLet becomes TRUE. Only the
            // head decides the outcome.
            if (!ReferenceEquals(letMarked.flatmap(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)(this)), 2, state)))).getHead(), ((object)(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)))) {
                lacksLet = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
            }
            else {
                lacksLet = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
            }
            (ReferenceEquals(lacksLet.getHead(), ((object)(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))) ? ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) : env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_tlfmfupot_qspdfttjoh2_mtq.SymbolCatalog.PutPropCharac).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_tlfmfupot_qspdfttjoh2_mtq.SymbolCatalog.PropertiesTable).crossCons(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_tlfmfupot_qspdfttjoh2_mtq.SymbolCatalog.CompleteName).crossCons(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_tlfmfupot_qspdfttjoh2_mtq.SymbolCatalog.IsPropWithoutLet).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))))), null, globals)).forceAllSolutions();
            // The conditional just above adds IsPropWithoutLet only when lacksLet is TRUE and
            // yields nil otherwise. This call then adds IsPropWithGet unconditionally, and the
            // next adds IsPropDefault when IsDefault holds. Each is forced at once, so
            // PropertiesTable holds all of these marks before SkeletonEvalCommonPropertyPart runs.
            env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_tlfmfupot_qspdfttjoh2_mtq.SymbolCatalog.PutPropCharac).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_tlfmfupot_qspdfttjoh2_mtq.SymbolCatalog.PropertiesTable).crossCons(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_tlfmfupot_qspdfttjoh2_mtq.SymbolCatalog.CompleteName).crossCons(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_tlfmfupot_qspdfttjoh2_mtq.SymbolCatalog.IsPropWithGet).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))))), null, globals).forceAllSolutions();
            (ReferenceEquals(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_tlfmfupot_qspdfttjoh2_mtq.SymbolCatalog.IsDefault).getHead(), ((object)(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))) ? ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.evaluator.Globals.TRUE)) : env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_tlfmfupot_qspdfttjoh2_mtq.SymbolCatalog.PutPropCharac).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_tlfmfupot_qspdfttjoh2_mtq.SymbolCatalog.PropertiesTable).crossCons(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_tlfmfupot_qspdfttjoh2_mtq.SymbolCatalog.CompleteName).crossCons(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_tlfmfupot_qspdfttjoh2_mtq.SymbolCatalog.IsPropDefault).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))))), null, globals)).forceAllSolutions();
            // Eight arguments: the seven-argument call's list with SixArgPropertyPart in seventh
            // place and without LastParam at the end.
            env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_tlfmfupot_qspdfttjoh2_mtq.SymbolCatalog.SkeletonEvalCommonPropertyPart).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_tlfmfupot_qspdfttjoh2_mtq.SymbolCatalog.IsRenames).crossCons(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_tlfmfupot_qspdfttjoh2_mtq.SymbolCatalog.NameKeyword).crossCons(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_tlfmfupot_qspdfttjoh2_mtq.SymbolCatalog.NewType).crossCons(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_tlfmfupot_qspdfttjoh2_mtq.SymbolCatalog.CompleteName).crossCons(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_tlfmfupot_qspdfttjoh2_mtq.SymbolCatalog.Modifiers).crossCons(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_tlfmfupot_qspdfttjoh2_mtq.SymbolCatalog.IsDefault).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_tlfmfupot_qspdfttjoh2_mtq.CachedConstants.SixArgPropertyPart)).crossCons(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_tlfmfupot_qspdfttjoh2_mtq.SymbolCatalog.Params).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))))))))), null, globals).forceAllSolutions();
            // TypeResult is NewType unless ambiguousType is true, in which case it becomes the
            // value of AmbiguousScalarMarker(). ambiguousType requires all four conditions:
            // ProcessingActiveX true, NameKeyword equal to SpecialPropertyName, IsDefault true,
            // and NewType equal to the value of VariantMarker().
            Zenletia.Kablok.Runtime.evaluator.environments.Environment typeEnv = env;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom typeSymbol = priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_tlfmfupot_qspdfttjoh2_mtq.SymbolCatalog.TypeResult;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable ambiguousType;
            // The && short-circuits, so the name comparison runs only while ProcessingActiveX is
            // set. The IsDefault and VariantMarker checks follow in the branch.
            if (!ReferenceEquals(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_tlfmfupot_qspdfttjoh2_mtq.SymbolCatalog.ProcessingActiveX).getHead(), ((object)(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))) && !ReferenceEquals(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_tlfmfupot_qspdfttjoh2_mtq.SymbolCatalog.IsEqual).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_tlfmfupot_qspdfttjoh2_mtq.SymbolCatalog.NameKeyword).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_tlfmfupot_qspdfttjoh2_mtq.CachedConstants.SpecialPropertyName)).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))), null, globals).getHead(), ((object)(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)))) {
                // Example: ProcessingActiveX TRUE, a name equal to SpecialPropertyName, IsDefault
                // TRUE and NewType equal to the VariantMarker value give a non-FALSE result, so
                // TypeResult becomes the AmbiguousScalarMarker value. With IsDefault FALSE, the
                // operator returns FALSE without calling IsEqual, and TypeResult stays NewType.
                ambiguousType = ReferenceEquals(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_tlfmfupot_qspdfttjoh2_mtq.SymbolCatalog.IsDefault).getHead(), ((object)(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))) ? ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) : env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_tlfmfupot_qspdfttjoh2_mtq.SymbolCatalog.IsEqual).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_tlfmfupot_qspdfttjoh2_mtq.SymbolCatalog.NewType).crossCons(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_tlfmfupot_qspdfttjoh2_mtq.SymbolCatalog.VariantMarker).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))), null, globals);
            }
            else {
                ambiguousType = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
            }
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(typeEnv.defineVariable(typeSymbol, ReferenceEquals(ambiguousType.getHead(), ((object)(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))) ? env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_tlfmfupot_qspdfttjoh2_mtq.SymbolCatalog.NewType) : env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_tlfmfupot_qspdfttjoh2_mtq.SymbolCatalog.AmbiguousScalarMarker).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)))).forceAllSolutions();
            (ReferenceEquals(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_tlfmfupot_qspdfttjoh2_mtq.SymbolCatalog.ProcessingActiveX).getHead(), ((object)(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))) ? ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) : UpdateCounters(env, globals)).forceAllSolutions();
            // Just before this return, UpdateCounters runs only when ProcessingActiveX is set.
            // Because it can rewrite Params and TypeResult, this registration has to read both
            // afterwards. The single entry uses NameKeyword, FunTypeMarker of (TypeResult,
            // Params), Modifiers, TRUE and PublicMarker(), and its stream is returned unforced.
            return Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_tlfmfupot_qspdfttjoh2_mtq.SymbolCatalog.AddGlobalVar, env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_tlfmfupot_qspdfttjoh2_mtq.SymbolCatalog.SymbolTableMap)).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_tlfmfupot_qspdfttjoh2_mtq.SymbolCatalog.NameKeyword).crossCons(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_tlfmfupot_qspdfttjoh2_mtq.SymbolCatalog.FunTypeMarker).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_tlfmfupot_qspdfttjoh2_mtq.SymbolCatalog.TypeResult).crossCons(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_tlfmfupot_qspdfttjoh2_mtq.SymbolCatalog.Params).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))), null, globals).crossCons(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_tlfmfupot_qspdfttjoh2_mtq.SymbolCatalog.Modifiers).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.evaluator.Globals.TRUE)).crossCons(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_tlfmfupot_qspdfttjoh2_mtq.SymbolCatalog.PublicMarker).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))))))), null, globals);
        }

        /// <summary>
        /// Defines VariantActiveX from a call to VariantMarker(), then applies the SetInActiveXLib
        /// accessor for that value to the one-element list (TRUE). After that, ChangeElement is run
        /// on Params and on TypeResult, each time with a VariantMarker() value and VariantActiveX.
        /// It reads TypeResult, so it must run after TypeResult is defined. Its result is that of
        /// the final setVariable.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable UpdateCounters(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_tlfmfupot_qspdfttjoh2_mtq.SymbolCatalog.VariantActiveX, env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_tlfmfupot_qspdfttjoh2_mtq.SymbolCatalog.VariantMarker).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)))).forceAllSolutions();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable setInActiveXLib = Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_tlfmfupot_qspdfttjoh2_mtq.SymbolCatalog.SetInActiveXLib, env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_tlfmfupot_qspdfttjoh2_mtq.SymbolCatalog.VariantActiveX));
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound trueArgs;
            // TrueArgs is a static cache in CachedConstants. It is built once as the list (TRUE)
            // on first use and then shared by every later call.
            if (((object)(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_tlfmfupot_qspdfttjoh2_mtq.CachedConstants.TrueArgs)) != null) {
                trueArgs = priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_tlfmfupot_qspdfttjoh2_mtq.CachedConstants.TrueArgs;
            }
            else {
                trueArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.evaluator.Globals.TRUE)), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
                priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_tlfmfupot_qspdfttjoh2_mtq.CachedConstants.TrueArgs = trueArgs;
            }
            // Forced before Params is rewritten, so the SetInActiveXLib effect happens ahead of
            // both ChangeElement substitutions.
            setInActiveXLib.apply(trueArgs, null, globals).forceAllSolutions();
            // ChangeElement receives Params, a VariantMarker() value and VariantActiveX, in that
            // order, and Params is overwritten with its result.
            env.setVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_tlfmfupot_qspdfttjoh2_mtq.SymbolCatalog.Params, env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_tlfmfupot_qspdfttjoh2_mtq.SymbolCatalog.ChangeElement).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_tlfmfupot_qspdfttjoh2_mtq.SymbolCatalog.Params).crossCons(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_tlfmfupot_qspdfttjoh2_mtq.SymbolCatalog.VariantMarker).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_tlfmfupot_qspdfttjoh2_mtq.SymbolCatalog.VariantActiveX).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))))), null, globals)).forceAllSolutions();
            // TypeResult goes through the same ChangeElement call. The setVariable result, cast to
            // Flowable, becomes this method's return value, which RunSixArgumentSequence forces.
            return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(env.setVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_tlfmfupot_qspdfttjoh2_mtq.SymbolCatalog.TypeResult, env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_tlfmfupot_qspdfttjoh2_mtq.SymbolCatalog.ChangeElement).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_tlfmfupot_qspdfttjoh2_mtq.SymbolCatalog.TypeResult).crossCons(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_tlfmfupot_qspdfttjoh2_mtq.SymbolCatalog.VariantMarker).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_tlfmfupot_qspdfttjoh2_mtq.SymbolCatalog.VariantActiveX).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))))), null, globals))));
        }

        /// <summary>
        /// Callback for label 2, applied to each value of the IsPropWithLet query. A symbolic value
        /// cannot serve as a truth value and raises UnknownErrorException. A non-FALSE value is
        /// returned as is, which ends the or-chain. A FALSE value starts the IsVariable query on
        /// CompleteName and PropertiesTable, whose values are in turn passed to ReduceFalseBranch
        /// through label 1.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceTrueBranch(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            bool exprTest0 = true;
            // symbolicP is checked first, so the FALSE test below only ever sees non-symbolic
            // values.
            exprTest0 = !arg.symbolicP();
            if (!exprTest0) {
                throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
            }
            exprTest0 = !ReferenceEquals(arg, ((object)(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)));
            if (!exprTest0) {
                // A new state array is built for the next stage, again with env in slot 0 and
                // globals in slot 1, the layout that call unpacks.
                object[] state = new object[2];
                state[0] = env;
                state[1] = globals;
                return env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_tlfmfupot_qspdfttjoh2_mtq.SymbolCatalog.HashMultiElemIncludes).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_tlfmfupot_qspdfttjoh2_mtq.SymbolCatalog.IsVariable).crossCons(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_tlfmfupot_qspdfttjoh2_mtq.SymbolCatalog.CompleteName).crossCons(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_tlfmfupot_qspdfttjoh2_mtq.SymbolCatalog.PropertiesTable).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))))), null, globals).flatmap(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)(this)), 1, state))));
            }
            else {
                // Any non-FALSE value counts as true and is passed through unchanged, so the
                // caller sees the original table answer.
                return arg;
            }
        }

        /// <summary>
        /// Callback for label 1, fed by the IsVariable query. It applies the same symbolic check. A
        /// FALSE value starts the IsConstantValue query and sends its values to ReduceCondition
        /// through label 0, while any other value is returned unchanged.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceFalseBranch(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            bool exprTest0 = true;
            exprTest0 = !arg.symbolicP();
            if (!exprTest0) {
                throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
            }
            exprTest0 = !ReferenceEquals(arg, ((object)(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)));
            if (!exprTest0) {
                object[] state = new object[2];
                state[0] = env;
                state[1] = globals;
                // Label 0 routes each IsConstantValue answer to ReduceCondition, the final stage,
                // which makes no further query.
                return env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_tlfmfupot_qspdfttjoh2_mtq.SymbolCatalog.HashMultiElemIncludes).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_tlfmfupot_qspdfttjoh2_mtq.SymbolCatalog.IsConstantValue).crossCons(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_tlfmfupot_qspdfttjoh2_mtq.SymbolCatalog.CompleteName).crossCons(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_tlfmfupot_qspdfttjoh2_mtq.SymbolCatalog.PropertiesTable).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))))), null, globals).flatmap(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)(this)), 0, state))));
            }
            else {
                return arg;
            }
        }

        /// <summary>
        /// Callback for label 0 and the last step of the chain, fed by the IsConstantValue query.
        /// After the symbolic check, it returns FALSE for FALSE and the value itself otherwise.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceCondition(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            bool exprTest0 = true;
            exprTest0 = !arg.symbolicP();
            if (!exprTest0) {
                throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
            }
            exprTest0 = !ReferenceEquals(arg, ((object)(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)));
            if (!exprTest0) {
                // Returns Globals.FALSE itself, so the reference comparison in
                // RunSixArgumentSequence recognises it and sets lacksLet to TRUE.
                return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE));
            }
            else {
                return arg;
            }
        }

        /// <summary>
        /// Dispatcher for the delayed callbacks created in this class: each GenericInternalFunction
        /// is built with this instance and a label, and the labels are decoded here. Label 2 leads
        /// to ReduceTrueBranch, 1 to ReduceFalseBranch and 0 to ReduceCondition. state must hold an
        /// Environment at index 0 and Globals at index 1, or the casts below throw
        /// InvalidCastException.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            switch (label) {
                case 2:
                    result = ReduceTrueBranch(arg, ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[1])));
                    break;
                case 1:
                    result = ReduceFalseBranch(arg, ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[1])));
                    break;
                case 0:
                    result = ReduceCondition(arg, ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[1])));
                    break;
            }
            return result;
        }

        /// <summary>
        /// Selects which body apply runs. 0 is six arguments; 1 is a single operand leading to
        /// SkeletonEvalPropLet; 2 is seven arguments; 3 is a single operand leading to
        /// SkeletonEvalPropSet. getcopy carries the value over to the copy.
        /// </summary>
        public int closureid = 0;

        /// <summary>
        /// Stores the id and passes env to ClosureAtom. globals is accepted but not kept, which is
        /// why getcopy can pass null.
        /// </summary>
        public SpecialFormClosure2(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : 
                base(env) {
            this.closureid = cid;
        }

        /// <summary>
        /// Runs the body chosen by closureid on args. Each case first tries its Bind method. On
        /// success, the frame's head is cast to Frame and adjoined to the closure's own
        /// environment, and the Run method executes in the result, so its lookups find the freshly
        /// bound values. On failure, exp decides the outcome: the CallXOperator symbol gives the
        /// empty stream, any other SymbolAtom is returned unchanged, and anything else raises
        /// OutOfTheLanguageException.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;
            // Starts as null and keeps the Bind result after the switch, where it is tested again
            // to decide whether the fallback applies.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable candidateBindings = null;
            bool exprTest0;
            switch (this.closureid) {
                case 3:
                    candidateBindings = BindSingleOperand(args, env, globals);
                    // A by-reference test against the single empty-stream instance that every Bind
                    // method returns on failure.
                    exprTest0 = ReferenceEquals(candidateBindings, Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
                    if (!exprTest0) {
                        // env here is the environment the base ClosureAtom received in the
                        // constructor. The Run method runs in the environment adjoin returns after
                        // adding the frame.
                        res = RunOperandSequence(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)(candidateBindings.getHead())))), globals);
                    }
                    break;
                case 2:
                    candidateBindings = BindSevenArguments(args, env, globals);
                    exprTest0 = ReferenceEquals(candidateBindings, Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
                    if (!exprTest0) {
                        res = RunSevenArgumentSequence(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)(candidateBindings.getHead())))), globals);
                    }
                    break;
                case 1:
                    candidateBindings = BindOperand(args, env, globals);
                    exprTest0 = ReferenceEquals(candidateBindings, Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
                    if (!exprTest0) {
                        res = RunSingleOperandSequence(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)(candidateBindings.getHead())))), globals);
                    }
                    break;
                case 0:
                    candidateBindings = BindSixArguments(args, env, globals);
                    exprTest0 = ReferenceEquals(candidateBindings, Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
                    if (!exprTest0) {
                        res = RunSixArgumentSequence(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)(candidateBindings.getHead())))), globals);
                    }
                    break;
            }
            // Enters the fallback only when binding failed, so a result from a Run method is never
            // replaced.
            exprTest0 = !ReferenceEquals(candidateBindings, Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
            if (!exprTest0) {
                // Example: calling id 0 with five arguments and exp equal to CallXOperator gives
                // the empty stream, meaning no result. With exp some other symbol S, S itself is
                // returned.
                exprTest0 = !ReferenceEquals(exp, priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_tlfmfupot_qspdfttjoh2_mtq.SymbolCatalog.CallXOperator);
                if (!exprTest0) {
                    res = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else {
                    exprTest0 = !(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom);
                    if (!exprTest0) {
                        res = exp;
                    }
                    else {
                        // A non-symbol exp with unmatched arguments is reported as outside the
                        // language, and the exception carries exp.
                        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                    }
                }
            }
            return res;
        }

        /// <summary>
        /// Makes a new closure with the same closureid bound to the given environment. globals is
        /// passed as null because the constructor does not store it.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
            return new priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_tlfmfupot_qspdfttjoh2_mtq.SpecialFormClosure2(this.closureid, env, null);
        }
    }
}
