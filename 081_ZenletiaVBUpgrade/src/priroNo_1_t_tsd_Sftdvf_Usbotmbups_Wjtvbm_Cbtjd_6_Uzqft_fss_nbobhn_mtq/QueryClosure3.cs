/*
 * Runs one of four closures chosen by closureid. Three of them match an argument list whose first
 * element is an Epair form with two operands, bind those operands and the remaining arguments (as
 * Params), then run a body. The fourth binds X to a single argument. A direct call runs the body
 * on the first matched frame. A CallXOperator caller gets a flatmap over every frame, through
 * GenericInternalFunction objects that re-enter call with a label. ExecuteQuery records
 * statistics, rewrites Params element by element through a closure with id 2, and then emits an
 * upgrade entry unless design mode is on.
 */
using Zenletia.Kablok.Runtime.evaluator.streams;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_fss_nbobhn_mtq {
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.exceptions;
    using Zenletia.Kablok.Runtime.utils;
    [System.Serializable()]
    public class QueryClosure3 : ClosureAtom {
        /// <summary>
        /// Matcher for closure id 3. The first element's two Epair operands become Num and Msg in a
        /// fresh frame, and label 4 then adds the remaining arguments as Params; an empty argument
        /// list yields the empty stream without matching.
        /// </summary>
        public Flowable ConjoinSequence(Compound exp, Environment env, Globals globals) {
            Frame cframe = PairFrame.nil;
            if ((exp != Compound.nil)) {
                // State for label 4 is {remaining arguments, env, globals}, matching the casts in
                // call case 4.
                return MatchFunctorArgs(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 4, new object[] {
                            exp.cdr,
                            env,
                            globals}));
            }
            else {
                return KStream.theEmptyStream;
            }
        }

        public Flowable BindArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
            return BindArgsSegment(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// The segment runs from exp to Compound.nil, so Params covers every remaining argument,
        /// e.g. remaining (p q) gives Params over p and q; the extended frame itself is returned as
        /// the result.
        /// </summary>
        public Flowable BindArgsSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            return cframe = cframe.addBinding(new Binding(SymbolCatalog.Params, new SegmentAtom(exp, Compound.nil)));
        }

        public Flowable MatchFunctorArgs(Sexp exp, Frame cframe, Environment env, Globals globals) {
            // A null check result means the element is not an Epair form, so the match fails;
            // otherwise the result is cast to Compound and its cdr, the operand list, is bound.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.Epair)) != null) {
                return BindPairArgs(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }

        public Flowable BindPairArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
            // Exactly two operands are required, so one or three fail the match; the first becomes
            // Num and the second Msg.
            if ((exp.Length() == 2)) {
                cframe = cframe.addBinding(new Binding(SymbolCatalog.Num, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolCatalog.Msg, exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Body of closure id 3. head inverts the test: it is FALSE whenever
        /// InhibitSecondaryEffects holds any non-FALSE value, and then only Nop is applied.
        /// </summary>
        public Flowable RunBranch(Environment env, Globals globals) {
            Flowable head;
            if ((env.lookupVariable(SymbolCatalog.InhibitSecondaryEffects).getHead() != Globals.FALSE)) {
                head = Globals.FALSE;
            }
            else {
                head = Globals.TRUE;
            }
            if ((head.getHead() == Globals.FALSE)) {
                return env.lookupVariable(SymbolCatalog.Nop).apply(Compound.nil, null, globals);
            }
            else {
                // Passes DoMakeTodo, Num and Msg, consed one by one, with Params joined through
                // crossAppend, to PrepareSpecialEwi.
                return env.lookupVariable(SymbolCatalog.PrepareSpecialEwi).apply(env.lookupVariable(SymbolCatalog.DoMakeTodo).crossCons(env.lookupVariable(SymbolCatalog.Num).crossCons(env.lookupVariable(SymbolCatalog.Msg).crossCons(env.lookupVariable(SymbolCatalog.Params).crossAppend(Compound.nil)))), null, globals);
            }
        }

        /// <summary>
        /// Matcher for closure id 1, shaped like ConjoinSequence, but continuing through label 2
        /// and BindSubgoalPair.
        /// </summary>
        public Flowable ConjoinSubgoals(Compound exp, Environment env, Globals globals) {
            Frame cframe = PairFrame.nil;
            if ((exp != Compound.nil)) {
                return MatchSubgoalArgs(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 2, new object[] {
                            exp.cdr,
                            env,
                            globals}));
            }
            else {
                return KStream.theEmptyStream;
            }
        }

        public Flowable BindSubgoalArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
            return BindSubgoalSegment(exp, exp, cframe, env, globals);
        }

        public Flowable BindSubgoalSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            return cframe = cframe.addBinding(new Binding(SymbolCatalog.Params, new SegmentAtom(exp, Compound.nil)));
        }

        public Flowable MatchSubgoalArgs(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.Epair)) != null) {
                return BindSubgoalPair(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }

        public Flowable BindSubgoalPair(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((exp.Length() == 2)) {
                cframe = cframe.addBinding(new Binding(SymbolCatalog.Num, exp.car));
                exp = exp.cdr;
                // The second operand is bound as MessageKeyword, not Msg, because ExecuteQuery and
                // ProveBranches read MessageKeyword.
                cframe = cframe.addBinding(new Binding(SymbolCatalog.MessageKeyword, exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else {
                return KStream.theEmptyStream;
            }
        }

        public Flowable ExecuteQuery(Environment env, Globals globals) {
            Flowable result;
            // When SupportTypingAssessment returns FALSE, no statistics are recorded and result is
            // just TRUE.
            if ((env.lookupVariable(SymbolCatalog.SupportTypingAssessment).apply(Compound.nil, null, globals).getHead() != Globals.FALSE)) {
                Flowable head;
                // Rebuilds an Epair value from Num and MessageKeyword and compares it with
                // LogmCollectionIndexLowerBChanged; head is FALSE when they are equal.
                if ((env.lookupVariable(SymbolCatalog.IsEqualPredicate).apply(env.lookupVariable(SymbolCatalog.LogmCollectionIndexLowerBChanged).crossCons(env.lookupVariable(SymbolCatalog.Epair).apply(env.lookupVariable(SymbolCatalog.Num).crossCons(env.lookupVariable(SymbolCatalog.MessageKeyword).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).getHead() != Globals.FALSE)) {
                    head = Globals.FALSE;
                }
                else {
                    head = Globals.TRUE;
                }
                if ((head.getHead() == Globals.FALSE)) {
                    // On equality, applies CodeStats' AddElementDeclarationStats to four
                    // arguments: the first element of Params, an empty list, CodeStats'
                    // NonZeroBaseArrayDeclarationType, and a reserved atom.
                    result = MUtils.the_sexecuting(SymbolCatalog.AddElementDeclarationStats, env.lookupVariable(SymbolCatalog.CodeStats)).apply(env.lookupVariable(SymbolCatalog.SegmentFirst).apply(env.lookupVariable(SymbolCatalog.Params).crossCons(Compound.nil), null, globals).crossCons(Compound.nil.crossCons(MUtils.the_sexecuting(SymbolCatalog.NonZeroBaseArrayDeclarationType, env.lookupVariable(SymbolCatalog.CodeStats)).crossCons(ReservedAtoms.z1143735.crossCons(Compound.nil)))), null, globals);
                }
                else {
                    // Any other Epair value records item information instead.
                    result = ProveBranches(env, globals);
                }
            }
            else {
                result = Globals.TRUE;
            }
            // Forced here so the statistics side effects finish before Params is replaced on the
            // next line.
            result.forceAllSolutions();
            // Replaces Params with MapSegment over a new id-2 closure sharing this env, so each
            // element passes through ExtractSingleArg and ApplyCollected; the setVariable result
            // is forced as well.
            env.setVariable(SymbolCatalog.Params, env.lookupVariable(SymbolCatalog.MapSegment).apply(new QueryClosure3(2, env, globals).crossCons(env.lookupVariable(SymbolCatalog.Params).crossCons(Compound.nil)), null, globals)).forceAllSolutions();
            // UpgradeTodoKeyword gets Num followed by the rewritten Params only when IsDesignMode
            // is exactly FALSE; any other value runs Nop.
            if ((env.lookupVariable(SymbolCatalog.IsDesignMode).getHead() == Globals.FALSE)) {
                return env.lookupVariable(SymbolCatalog.UpgradeTodoKeyword).apply(env.lookupVariable(SymbolCatalog.Num).crossCons(env.lookupVariable(SymbolCatalog.Params).crossAppend(Compound.nil)), null, globals);
            }
            else {
                return env.lookupVariable(SymbolCatalog.Nop).apply(Compound.nil, null, globals);
            }
        }

        /// <summary>
        /// Matcher for closure id 2: only a one-element list matches, binding that element to X; an
        /// empty list or two or more elements give the empty stream.
        /// </summary>
        public Flowable ExtractSingleArg(Compound exp, Environment env, Globals globals) {
            Frame cframe = PairFrame.nil;
            if (((exp != Compound.nil) && (exp.cdr == Compound.nil))) {
                cframe = cframe.addBinding(new Binding(SymbolCatalog.X, exp.car));
                return cframe;
            }
            else {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Applies RemoveCharFromString to a reserved atom and X; ExecuteQuery's MapSegment calls
        /// this once per Params element.
        /// </summary>
        public Flowable ApplyCollected(Environment env, Globals globals) {
            return env.lookupVariable(SymbolCatalog.RemoveCharFromString).apply(ReservedAtoms.z1143983.crossCons(env.lookupVariable(SymbolCatalog.X).crossCons(Compound.nil)), null, globals);
        }

        /// <summary>
        /// The Epair value and object name are applied before the name test, so those calls run up
        /// front; only SetItemInfo consumes them.
        /// </summary>
        public Flowable ProveBranches(Environment env, Globals globals) {
            Flowable setItemInfo = MUtils.the_sexecuting(SymbolCatalog.SetItemInfo, env.lookupVariable(SymbolCatalog.CodeStatsWriter));
            Flowable pair = env.lookupVariable(SymbolCatalog.Epair).apply(env.lookupVariable(SymbolCatalog.Num).crossCons(env.lookupVariable(SymbolCatalog.MessageKeyword).crossCons(Compound.nil)), null, globals);
            Flowable objectName = env.lookupVariable(SymbolCatalog.RsGetObjectName).apply(Compound.nil, null, globals);
            Flowable stringAppend = env.lookupVariable(SymbolCatalog.StringAppend);
            Flowable moduleName = env.lookupVariable(SymbolCatalog.CurrentModuleName);
            Flowable head;
            // head is FALSE when CurrentSubName equals the reserved atom z1143735.
            if ((env.lookupVariable(SymbolCatalog.IsEqualPredicate).apply(env.lookupVariable(SymbolCatalog.CurrentSubName).crossCons(ReservedAtoms.z1143735.crossCons(Compound.nil)), null, globals).getHead() != Globals.FALSE)) {
                head = Globals.FALSE;
            }
            else {
                head = Globals.TRUE;
            }
            // Third argument is CurrentModuleName joined with a suffix. That suffix is z1143735
            // itself when the sub name matched it, otherwise another reserved atom joined with
            // CurrentSubName. Solutions are forced so the info is set before AddItem runs.
            setItemInfo.apply(pair.crossCons(objectName.crossCons(stringAppend.apply(moduleName.crossCons((head.getHead() == Globals.FALSE ? ReservedAtoms.z1143735 : env.lookupVariable(SymbolCatalog.StringAppend).apply(ReservedAtoms.z1144055.crossCons(env.lookupVariable(SymbolCatalog.CurrentSubName).crossCons(Compound.nil)), null, globals)).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil))), null, globals).forceAllSolutions();
            return MUtils.the_sexecuting(SymbolCatalog.AddItem, env.lookupVariable(SymbolCatalog.CodeStatsWriter)).apply(Compound.nil, null, globals);
        }

        /// <summary>
        /// Matcher for closure id 0, shaped like ConjoinSequence, but continuing through label 0
        /// and BindTermPair.
        /// </summary>
        public Flowable ConjoinTerms(Compound exp, Environment env, Globals globals) {
            Frame cframe = PairFrame.nil;
            if ((exp != Compound.nil)) {
                return MatchTermArgs(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 0, new object[] {
                            exp.cdr,
                            env,
                            globals}));
            }
            else {
                return KStream.theEmptyStream;
            }
        }

        public Flowable BindTermArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
            return BindTermSegment(exp, exp, cframe, env, globals);
        }

        public Flowable BindTermSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            return cframe = cframe.addBinding(new Binding(SymbolCatalog.Params, new SegmentAtom(exp, Compound.nil)));
        }

        public Flowable MatchTermArgs(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.Epair)) != null) {
                return BindTermPair(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }

        public Flowable BindTermPair(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((exp.Length() == 2)) {
                cframe = cframe.addBinding(new Binding(SymbolCatalog.Num, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolCatalog.Msg, exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Body of closure id 0. Unlike RunBranch, it has no InhibitSecondaryEffects guard and
        /// always passes DoDisplayLog, Num, Msg and Params to PrepareSpecialEwi.
        /// </summary>
        public Flowable FinishTerm(Environment env, Globals globals) {
            return env.lookupVariable(SymbolCatalog.PrepareSpecialEwi).apply(env.lookupVariable(SymbolCatalog.DoDisplayLog).crossCons(env.lookupVariable(SymbolCatalog.Num).crossCons(env.lookupVariable(SymbolCatalog.Msg).crossCons(env.lookupVariable(SymbolCatalog.Params).crossAppend(Compound.nil)))), null, globals);
        }

        /// <summary>
        /// Set by the constructor and kept by getcopy; apply handles 0 to 3, and any other value
        /// leaves its result null.
        /// </summary>
        public int closureid = 0;

        /// <summary>
        /// globals is accepted but not stored; only env reaches the base ClosureAtom.
        /// </summary>
        public QueryClosure3(int cid, Environment env, Globals globals) : 
                base(env) {
            closureid = cid;
        }

        /// <summary>
        /// Continuation entry for GenericInternalFunction. Labels 4, 2 and 0 take state {rest, env,
        /// globals} and a Frame, and return it extended with Params. Labels 5, 3 and 1 take state
        /// {globals}, adjoin arg's head frame to this closure's env and run the body. Any other
        /// label returns null.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg) {
            Flowable __ret = (Flowable)(null);
            switch ((label)) {
                case 4:
                    return BindArgs(((Compound)(state[0])), (Frame)(arg), ((Environment)(state[1])), ((Globals)(state[2])));
                case 5:
                    // The adjoined environment goes through the static
                    // InternalFunction.addjoinresult, which each of these cases overwrites before
                    // use.
                    InternalFunction.addjoinresult = env.adjoin(((Frame)(arg.getHead())));
                    return RunBranch(InternalFunction.addjoinresult, ((Globals)(state[0])));
                case 2:
                    return BindSubgoalArgs(((Compound)(state[0])), (Frame)(arg), ((Environment)(state[1])), ((Globals)(state[2])));
                case 3:
                    InternalFunction.addjoinresult = env.adjoin(((Frame)(arg.getHead())));
                    return ExecuteQuery(InternalFunction.addjoinresult, ((Globals)(state[0])));
                case 0:
                    return BindTermArgs(((Compound)(state[0])), (Frame)(arg), ((Environment)(state[1])), ((Globals)(state[2])));
                case 1:
                    InternalFunction.addjoinresult = env.adjoin(((Frame)(arg.getHead())));
                    return FinishTerm(InternalFunction.addjoinresult, ((Globals)(state[0])));
            }
            return __ret;
        }

        /// <summary>
        /// exp identifies the caller. For example, closure id 0 with args ((Epair n m) p q) yields
        /// a frame with Num=n, Msg=m and Params over (p q); a direct call runs FinishTerm once,
        /// while a CallXOperator caller gets FinishTerm per frame.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals) {
            Flowable __ret = (Flowable)(null);
            Flowable value = null;
            switch (closureid) {
                case 2:
                    value = ExtractSingleArg(args, env, globals);
                    if ((value != KStream.theEmptyStream)) {
                        __ret = ApplyCollected(env.adjoin(((Frame)(value.getHead()))), globals);
                    }
                    break;
                case 3:
                    value = ConjoinSequence(args, env, globals);
                    if ((value != KStream.theEmptyStream)) {
                        // A direct call reads only the first frame through getHead; any further
                        // frames are not used.
                        if ((exp != SymbolCatalog.CallXOperator)) {
                            __ret = RunBranch(env.adjoin(((Frame)(value.getHead()))), globals);
                        }
                        else {
                            __ret = value.flatmap(new GenericInternalFunction(this, 5, new object[] {
                                        globals}));
                        }
                    }
                    break;
                case 1:
                    value = ConjoinSubgoals(args, env, globals);
                    if ((value != KStream.theEmptyStream)) {
                        if ((exp != SymbolCatalog.CallXOperator)) {
                            __ret = ExecuteQuery(env.adjoin(((Frame)(value.getHead()))), globals);
                        }
                        else {
                            __ret = value.flatmap(new GenericInternalFunction(this, 3, new object[] {
                                        globals}));
                        }
                    }
                    break;
                case 0:
                    value = ConjoinTerms(args, env, globals);
                    if ((value != KStream.theEmptyStream)) {
                        if ((exp != SymbolCatalog.CallXOperator)) {
                            __ret = FinishTerm(env.adjoin(((Frame)(value.getHead()))), globals);
                        }
                        else {
                            __ret = value.flatmap(new GenericInternalFunction(this, 1, new object[] {
                                        globals}));
                        }
                    }
                    break;
            }
            // When the matcher returned theEmptyStream, a CallXOperator caller gets the empty
            // stream, a symbol caller gets the symbol back, and any other caller raises
            // OutOfTheLanguageException.
            if ((value == KStream.theEmptyStream)) {
                if ((exp == SymbolCatalog.CallXOperator)) {
                    __ret = KStream.theEmptyStream;
                }
                else {
                    if ((exp is SymbolAtom)) {
                        __ret = exp;
                    }
                    else {
                        throw new OutOfTheLanguageException(exp);
                    }
                }
            }
            return __ret;
        }

        /// <summary>
        /// The copy keeps closureid but binds to the given env; globals is null, which the
        /// constructor ignores.
        /// </summary>
        public override ClosureAtom getcopy(Environment env) {
            return new QueryClosure3(this.closureid, env, null);
        }
    }
}
