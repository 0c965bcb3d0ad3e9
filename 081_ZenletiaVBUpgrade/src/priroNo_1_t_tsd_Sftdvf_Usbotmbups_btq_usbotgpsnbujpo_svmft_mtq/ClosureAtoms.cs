/*
 * Two closure atom types, GoalClosureAtom and RuleClosureAtom, share one layout, and a numeric
 * closureid picks which of four bind-and-run pairs apply executes. Each BindFrame method accepts
 * an argument list of exactly one element and binds it to SymbolCatalog.XSymbol in a fresh frame;
 * otherwise it returns KStream.theEmptyStream. The matching RunGoal method runs in the closure's
 * captured environment adjoined with that frame. It first calls the EwiLog value on a list built
 * from the UndeclaredConstantLog value and two MigrationConstants values, then returns the result
 * of calling the IdKeyword value on a one-element list cached in a static MigrationConstants
 * field. When binding fails, apply decides the result from its exp argument. The two types differ
 * only in the constants each pair reads and caches.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_btq_usbotgpsnbujpo_svmft_mtq {
    /// <summary>
    /// Marked serializable; closureid is the only field this class adds to the base closure state.
    /// </summary>
    [System.Serializable()]
    public class GoalClosureAtom : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        
        /// <summary>
        /// Builds the parameter frame for closureid 3. For args (a) the frame binds XSymbol to a.
        /// For () or (a b) the method returns theEmptyStream, which apply treats as a failed match
        /// and sends to its fallback.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFrame3(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals 
                        globals) {
            // Starts from the empty pair frame. The result of addBinding is assigned back, so the
            // frame returned by addBinding is what reaches the caller.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame goalsn42 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // The test passes only when exp is not Compound.nil and its cdr is Compound.nil, which
            // means exactly one argument. An empty list or a longer list falls to the else branch.
            if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                // The single argument is cast to Flowable to serve as the binding's value. The
                // frame is then returned as a Flowable so apply can compare it against
                // theEmptyStream.
                goalsn42 = goalsn42.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.XSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                return goalsn42;
            }
            else {
                // apply checks for this exact object by reference, so returning any other kind of
                // empty value would be taken as a successful bind.
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Runs the body for closureid 3. Here env is the captured environment adjoined with
        /// BindFrame3's frame, as passed in by apply. Two calls happen in order: the EwiLog call,
        /// whose result is forced and dropped, then the IdKeyword call, whose stream is returned.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunGoal3(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // The argument list nests crossCons calls from the UndeclaredConstantLog value,
            // through m245908 and m245464, down to Compound.nil. forceAllSolutions is called on
            // the EwiLog result before it is discarded, so this step runs to completion before
            // IdKeyword is looked up.
            env.lookupVariable(SymbolCatalog.EwiLog).apply(env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons((MigrationConstants.m245908).crossCons((MigrationConstants.m245464).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), null, globals).forceAllSolutions();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmp1_124;
            // IdKeyword is resolved in the adjoined environment passed in, not in the closure's
            // bare captured environment.
            tmp1_124 = env.lookupVariable(SymbolCatalog.IdKeyword);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound tmp1_147;
            // The one-element list holding z1245909 is built on first use and stored in
            // MigrationConstants.m245910. Later calls reuse that same Compound object; a null
            // field is the only sign that it has not been built yet.
            if ((MigrationConstants.m245910 != null))
                tmp1_147 = MigrationConstants.m245910;
            else {
                tmp1_147 = (new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((MigrationConstants.z1245909), (((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))));
                MigrationConstants.m245910 = tmp1_147;
            }
            // null is passed as the expression argument. The returned stream becomes the value of
            // the whole closure call for closureid 3.
            return tmp1_124.apply(tmp1_147, null, globals);
        }

        /// <summary>
        /// Same one-argument check as BindFrame3, used for closureid 2. For args (x) it yields a
        /// frame binding XSymbol to x; for any other length it yields theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFrame2(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals 
                        globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame goalsn43 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // True only for a list with a car and an empty cdr. Compound.nil itself is rejected
            // before its cdr is read.
            if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                goalsn43 = goalsn43.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.XSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                return goalsn43;
            }
            else {
                // Failure marker compared by reference in apply.
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Body for closureid 2. It follows the same two-step order as RunGoal3, but uses z1245899
        /// in the EwiLog list and the cached list stored in z1245901.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunGoal2(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // The EwiLog call's list here carries z1245899 and m245464 after the
            // UndeclaredConstantLog value. Its result is forced fully and then discarded.
            env.lookupVariable(SymbolCatalog.EwiLog).apply(env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons((MigrationConstants.z1245899).crossCons((MigrationConstants.m245464).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), null, globals).forceAllSolutions();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmp71_62;
            tmp71_62 = env.lookupVariable(SymbolCatalog.IdKeyword);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound tmp71_85;
            // Lazy cache: z1245901 holds the list (m245900) after the first call builds it, and
            // every later call reuses it.
            if ((MigrationConstants.z1245901 != null))
                tmp71_85 = MigrationConstants.z1245901;
            else {
                tmp71_85 = (new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((MigrationConstants.m245900), (((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))));
                MigrationConstants.z1245901 = tmp71_85;
            }
            // The IdKeyword call's stream is the closure's result.
            return tmp71_62.apply(tmp71_85, null, globals);
        }

        /// <summary>
        /// Parameter frame for closureid 1. It follows the exactly-one-argument rule; otherwise it
        /// returns theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFrame1(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals 
                        globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame goalsn44 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // A one-element list passes. Compound.nil or any list whose cdr is not nil fails.
            if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                goalsn44 = goalsn44.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.XSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                return goalsn44;
            }
            else {
                // Reference-compared failure marker that triggers apply's fallback.
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Body for closureid 1. It uses m245892 in the EwiLog list, and the IdKeyword argument
        /// list is cached in m245894.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunGoal1(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Forced and discarded, so only the effects of the EwiLog call matter here.
            env.lookupVariable(SymbolCatalog.EwiLog).apply(env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons((MigrationConstants.m245892).crossCons((MigrationConstants.m245464).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), null, globals).forceAllSolutions();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmp139_130;
            tmp139_130 = env.lookupVariable(SymbolCatalog.IdKeyword);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound tmp139_153;
            // m245894 is filled from z1245893 on the first call and reused on later ones.
            if ((MigrationConstants.m245894 != null))
                tmp139_153 = MigrationConstants.m245894;
            else {
                tmp139_153 = (new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((MigrationConstants.z1245893), (((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))));
                MigrationConstants.m245894 = tmp139_153;
            }
            // Returns the IdKeyword call's result as this closure's value.
            return tmp139_130.apply(tmp139_153, null, globals);
        }

        /// <summary>
        /// Parameter frame for closureid 0. It uses the same single-argument test and the same
        /// XSymbol binding as the other BindFrame methods.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFrame0(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals 
                        globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame goalsn45 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // For args (a b c) the cdr is (b c), which is not nil, so this branch is skipped and
            // theEmptyStream is returned.
            if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                goalsn45 = goalsn45.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.XSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                return goalsn45;
            }
            else {
                // Same failure marker as the other BindFrame methods.
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Body for closureid 0. It uses z1245885 in the EwiLog list, and the IdKeyword argument
        /// list is cached in z1245887.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunGoal0(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // The EwiLog call is made and forced before IdKeyword is looked up; this order is kept
            // across all four RunGoal methods.
            env.lookupVariable(SymbolCatalog.EwiLog).apply(env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons((MigrationConstants.z1245885).crossCons((MigrationConstants.m245464).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), null, globals).forceAllSolutions();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmp207_198;
            tmp207_198 = env.lookupVariable(SymbolCatalog.IdKeyword);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound tmp207_221;
            // z1245887 is built from m245886 on first use and reused afterwards.
            if ((MigrationConstants.z1245887 != null))
                tmp207_221 = MigrationConstants.z1245887;
            else {
                tmp207_221 = (new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((MigrationConstants.m245886), (((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))));
                MigrationConstants.z1245887 = tmp207_221;
            }
            // The stream from this call is the closure's result.
            return tmp207_198.apply(tmp207_221, null, globals);
        }

        /// <summary>
        /// Chooses which BindFrame/RunGoal pair apply runs, and only 0 to 3 match a case. The field
        /// is public and writable, so changing it after construction changes the behavior of later
        /// calls.
        /// </summary>
        public int closureid = 0;
        
        /// <summary>
        /// env is handed to the base ClosureAtom. It is then available as the env field that apply
        /// binds against and adjoins to.
        /// </summary>
        public GoalClosureAtom(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : 
                base(env) {
            closureid = cid;
        }
        
        /// <summary>
        /// Entry point with the argument list args and a fallback expression exp. The do/while (0
        /// != 0) body runs exactly once and leaves through the return. Example: with closureid 2
        /// and args (a), XSymbol is bound to a and RunGoal2's stream is returned; with args (a b)
        /// binding fails and exp decides the result.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable results = null;
            bool test;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable goals = null;
            do {
                // A closureid outside 0 to 3 matches no case and leaves goals null. Because null
                // is not theEmptyStream, the fallback below is skipped and null is returned.
                switch (closureid) {
                    case 3:
                        goals = BindFrame3(args, env, globals);
                        test = goals == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                        if (!(test)) {
                            // The head of the bound frame is cast to Frame and adjoined onto the
                            // captured env. RunGoal3 therefore runs with XSymbol bound above the
                            // closure's own bindings.
                            results = RunGoal3(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(goals.getHead()))), globals);
                        }

                        break;
                    case 2:
                        goals = BindFrame2(args, env, globals);
                        test = goals == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                        if (!(test)) {
                            results = RunGoal2(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(goals.getHead()))), globals);
                        }

                        break;
                    case 1:
                        goals = BindFrame1(args, env, globals);
                        test = goals == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                        if (!(test)) {
                            results = RunGoal1(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(goals.getHead()))), globals);
                        }

                        break;
                    case 0:
                        goals = BindFrame0(args, env, globals);
                        test = goals == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                        if (!(test)) {
                            results = RunGoal0(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(goals.getHead()))), globals);
                        }

                        break;
                }
                // Recomputed after the switch, so a failed binding from any case is handled in
                // this one place.
                test = goals == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                if (test) {
                    // Reference comparison: only the exact CallXOperatorSymbol object makes a
                    // failed call yield the empty stream.
                    test = exp == SymbolCatalog.CallXOperatorSymbol;
                    if (test) {
                        results = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                    else {
                        // Any other symbol atom is returned unchanged, so a failed match with a
                        // symbol expression evaluates to that symbol.
                        test = exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom;
                        if (test) {
                            results = exp;
                        }
                        else {
                            // Any exp that is not a symbol atom, including null, ends in
                            // OutOfTheLanguageException carrying exp.
                            throw (new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp));
                        }
                    }
                }

                // Holds either the chosen RunGoal result or the fallback value set above.
                return results;
            }
            while (0 != 0);
        }

        /// <summary>
        /// Makes a fresh closure with the same closureid over the given environment. The
        /// constructor forwards only env to the base, so the null passed for globals has no effect
        /// on the copy.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
            return new GoalClosureAtom(closureid, env, null);
        }
    }
    
    /// <summary>
    /// Serializable like GoalClosureAtom; closureid is again the only field added here.
    /// </summary>
    [System.Serializable()]
    public class RuleClosureAtom : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        
        /// <summary>
        /// Parameter frame for closureid 3 of this type. A single-element args list binds XSymbol
        /// to its car; any other shape returns theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFrame3(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals 
                        globals) {
            // Empty starting frame. Assigning addBinding's return value back keeps the new
            // binding.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame goalsn46 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Exactly one argument passes: exp is not nil and exp.cdr is nil.
            if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                goalsn46 = goalsn46.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.XSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                return goalsn46;
            }
            else {
                // The sentinel that apply's fallback checks by reference.
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Body for closureid 3. It logs through EwiLog with m245878, then calls IdKeyword with the
        /// list cached in m245880.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunGoal3(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Forced and dropped, so this call finishes before the IdKeyword step.
            env.lookupVariable(SymbolCatalog.EwiLog).apply(env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons((MigrationConstants.m245878).crossCons((MigrationConstants.m245464).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), null, globals).forceAllSolutions();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmp280_271;
            tmp280_271 = env.lookupVariable(SymbolCatalog.IdKeyword);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound tmp280_294;
            // m245880 is built from z1245879 once, then shared by every later call.
            if ((MigrationConstants.m245880 != null))
                tmp280_294 = MigrationConstants.m245880;
            else {
                tmp280_294 = (new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((MigrationConstants.z1245879), (((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))));
                MigrationConstants.m245880 = tmp280_294;
            }
            // The returned stream is this closure's result for closureid 3.
            return tmp280_271.apply(tmp280_294, null, globals);
        }

        /// <summary>
        /// Parameter frame for closureid 2. It uses the same exactly-one-argument rule.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFrame2(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals 
                        globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame goalsn47 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Example: for (q) the car q becomes the value of XSymbol; for () the test fails at
            // once on Compound.nil.
            if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                goalsn47 = goalsn47.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.XSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                return goalsn47;
            }
            else {
                // Failure sentinel for apply.
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Body for closureid 2. It uses z1245869 in the EwiLog list, and the IdKeyword argument
        /// list is cached in z1245871.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunGoal2(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // The EwiLog call's result is forced fully and discarded.
            env.lookupVariable(SymbolCatalog.EwiLog).apply(env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons((MigrationConstants.z1245869).crossCons((MigrationConstants.m245464).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), null, globals).forceAllSolutions();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmp348_339;
            tmp348_339 = env.lookupVariable(SymbolCatalog.IdKeyword);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound tmp348_362;
            // z1245871 is filled from m245870 on first use.
            if ((MigrationConstants.z1245871 != null))
                tmp348_362 = MigrationConstants.z1245871;
            else {
                tmp348_362 = (new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((MigrationConstants.m245870), (((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))));
                MigrationConstants.z1245871 = tmp348_362;
            }
            // The IdKeyword call's result is returned.
            return tmp348_339.apply(tmp348_362, null, globals);
        }

        /// <summary>
        /// Parameter frame for closureid 1. It follows the same single-argument rule as the other
        /// BindFrame methods.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFrame1(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals 
                        globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame goalsn48 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Lists of length other than one fall through to theEmptyStream.
            if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                goalsn48 = goalsn48.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.XSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                return goalsn48;
            }
            else {
                // Sentinel compared by reference in apply.
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Body for closureid 1. It uses m245862 in the EwiLog list, and the IdKeyword argument
        /// list is cached in m245864.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunGoal1(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Runs and forces the EwiLog call before the IdKeyword lookup.
            env.lookupVariable(SymbolCatalog.EwiLog).apply(env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons((MigrationConstants.m245862).crossCons((MigrationConstants.m245464).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), null, globals).forceAllSolutions();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmp416_407;
            tmp416_407 = env.lookupVariable(SymbolCatalog.IdKeyword);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound tmp416_430;
            // m245864 is built from z1245863 on the first call and reused on later ones.
            if ((MigrationConstants.m245864 != null))
                tmp416_430 = MigrationConstants.m245864;
            else {
                tmp416_430 = (new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((MigrationConstants.z1245863), (((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))));
                MigrationConstants.m245864 = tmp416_430;
            }
            // Result of the closure for closureid 1.
            return tmp416_407.apply(tmp416_430, null, globals);
        }

        /// <summary>
        /// Parameter frame for closureid 0. Exactly one argument is bound to XSymbol.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFrame0(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals 
                        globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame goalsn49 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // The cdr must be nil, so a two-element list such as (a b) is rejected.
            if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                goalsn49 = goalsn49.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.XSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                return goalsn49;
            }
            else {
                // Signals a failed bind to apply.
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Body for closureid 0. It uses z1245855 in the EwiLog list, and the IdKeyword argument
        /// list is cached in z1245857.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunGoal0(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // The EwiLog call is forced and then discarded.
            env.lookupVariable(SymbolCatalog.EwiLog).apply(env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons((MigrationConstants.z1245855).crossCons((MigrationConstants.m245464).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), null, globals).forceAllSolutions();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmp484_475;
            tmp484_475 = env.lookupVariable(SymbolCatalog.IdKeyword);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound tmp484_498;
            // z1245857 is created from m245856 once and reused.
            if ((MigrationConstants.z1245857 != null))
                tmp484_498 = MigrationConstants.z1245857;
            else {
                tmp484_498 = (new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((MigrationConstants.m245856), (((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))));
                MigrationConstants.z1245857 = tmp484_498;
            }
            // Returned as the closure's result.
            return tmp484_475.apply(tmp484_498, null, globals);
        }

        /// <summary>
        /// Selects the pair apply runs; values other than 0 to 3 match no case.
        /// </summary>
        public int closureid = 0;
        
        /// <summary>
        /// Forwards env to the base ClosureAtom, where apply reads it as env.
        /// </summary>
        public RuleClosureAtom(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : 
                base(env) {
            closureid = cid;
        }
        
        /// <summary>
        /// Same dispatch as GoalClosureAtom.apply, but over this type's own BindFrame and RunGoal
        /// methods. The single-pass do/while returns inside its body.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable results = null;
            bool test;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable goals = null;
            do {
                // An unmatched closureid leaves goals null. The fallback is then skipped and null
                // is returned.
                switch (closureid) {
                    case 3:
                        goals = BindFrame3(args, env, globals);
                        test = goals == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                        if (!(test)) {
                            // The bound frame's head is adjoined onto the captured environment
                            // before RunGoal3 runs.
                            results = RunGoal3(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(goals.getHead()))), globals);
                        }

                        break;
                    case 2:
                        goals = BindFrame2(args, env, globals);
                        test = goals == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                        if (!(test)) {
                            results = RunGoal2(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(goals.getHead()))), globals);
                        }

                        break;
                    case 1:
                        goals = BindFrame1(args, env, globals);
                        test = goals == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                        if (!(test)) {
                            results = RunGoal1(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(goals.getHead()))), globals);
                        }

                        break;
                    case 0:
                        goals = BindFrame0(args, env, globals);
                        test = goals == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                        if (!(test)) {
                            results = RunGoal0(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(goals.getHead()))), globals);
                        }

                        break;
                }
                // A single check after the switch handles a failed binding from any case.
                test = goals == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                if (test) {
                    // Only the exact CallXOperatorSymbol object gives the empty stream.
                    test = exp == SymbolCatalog.CallXOperatorSymbol;
                    if (test) {
                        results = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                    else {
                        // A symbol atom is passed through as the result.
                        test = exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom;
                        if (test) {
                            results = exp;
                        }
                        else {
                            // Any exp that is not a symbol atom, null included, raises
                            // OutOfTheLanguageException.
                            throw (new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp));
                        }
                    }
                }

                // Either the RunGoal stream or the fallback value.
                return results;
            }
            while (0 != 0);
        }

        /// <summary>
        /// Copies the closure with the same closureid onto a new environment. The null globals is
        /// not forwarded to the base.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
            return new RuleClosureAtom(closureid, env, null);
        }
    }
}
