/*
 * Implements a ClosureAtom whose apply runs one of four bodies, chosen by closureid. Each body
 * first matches its argument list against a fixed shape, building a fresh PairFrame, and on
 * success runs in the captured environment adjoined with that frame. Body 1 does the most: it
 * binds a name, requires an expression headed by SymbolAndArray, binds its first argument to
 * SymbolType and tries every prefix/suffix split of the rest; the suffix must be a run of
 * SymbolAndRedim goals that share one argument, and DefineRuleQuery builds the result for each
 * split. When a stream may hold more than one solution, the method stores its position as a label
 * plus a state array in a GenericPromise or GenericInternalFunction, and call resumes the matching
 * method from that label. A failed match yields KStream.theEmptyStream, which apply turns into the
 * empty stream, the unevaluated symbol, or an OutOfTheLanguageException.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_dtibsq_svmft_mtq {
[global::System.Serializable]
public class QueryClosure3 : global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
    /// <summary>
    /// Argument matcher for closure id 3. It accepts exactly one argument and binds nothing, so a
    /// match gives the empty PairFrame.nil. For example, (a) gives PairFrame.nil, while () or (a b)
    /// give the empty stream.
    /// </summary>
    public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReadNoArguments(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        global::Zenletia.Kablok.Runtime.evaluator.environments.Frame result = global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
        // True only when exp is non-nil and its cdr is nil, that is, a list of exactly one
        // element.
        if (!(exp == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !(exp.cdr == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
            return result;
        }
        return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
    /// <summary>
    /// Body of closure id 3. It calls the function bound to SymbolDimensionValue with an empty
    /// argument list and passes a default caller expression.
    /// </summary>
    public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyEmptyGoal(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        return env.lookupVariable(global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_dtibsq_svmft_mtq.SymbolCatalog.SymbolDimensionValue).apply(((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), default(global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable), globals);
    }
    /// <summary>
    /// Argument matcher for closure id 1. It expects exactly two arguments: the first is bound to
    /// SymbolCompleteName, and the second is handed to ConjoinFunctorArgs together with that frame.
    /// The result may therefore be a stream of several frames, not just one.
    /// </summary>
    public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleArgument(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        global::Zenletia.Kablok.Runtime.evaluator.environments.Frame result = global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
        // An empty argument list fails at once, before anything is bound.
        bool test = exp == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
        if (!test) {
            result = result.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_dtibsq_svmft_mtq.SymbolCatalog.SymbolCompleteName, (global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
            exp = exp.cdr;
        }
        else {
            return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        // After the first element has been consumed, exactly one element must remain. For example,
        // (n form) continues, while (n) or (n form extra) fail.
        test = exp == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !(exp.cdr == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
        if (!test) {
            return ConjoinFunctorArgs((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp.car, result, env, globals);
        }
        else {
            return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    }
    /// <summary>
    /// Accepts exp only if WfeHelper.wfeFunctorCheckExpression returns non-null for it with head
    /// SymbolAndArray. In that case the checked value is treated as a Compound whose cdr holds the
    /// functor's arguments. Any other shape gives the empty stream.
    /// </summary>
    public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable ConjoinFunctorArgs(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        if ((exp = global::Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_dtibsq_svmft_mtq.SymbolCatalog.SymbolAndArray)) != null) {
            return BindFirstAndSequence(((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
        }
        else {
            return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    }
    /// <summary>
    /// Binds the first functor argument to SymbolType in cframe, then passes the remaining
    /// arguments to InterleaveSegments. That list serves both as the start of the segment and as
    /// the first suffix to try. A functor with no arguments fails.
    /// </summary>
    public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstAndSequence(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        if (!(exp == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
            cframe = cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_dtibsq_svmft_mtq.SymbolCatalog.SymbolType, (global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
            exp = exp.cdr;
        }
        else {
            return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        // Passing exp twice starts the split with an empty prefix: the segment runs from exp to
        // exp.
        return InterleaveSegments(exp, exp, cframe, env, globals);
    }
    /// <summary>
    /// Tries each split of the list at iseg into a prefix and a suffix. The prefix is bound to
    /// SymbolIndexes as a SegmentAtom running from iseg up to exp, and the suffix exp must satisfy
    /// EvaluateSequence. For the list (a b), the splits are tried in order: prefix () with suffix
    /// (a b), prefix (a) with suffix (b), and prefix (a b) with suffix (). The first split that
    /// gives solutions is returned at once, interleaved with a promise that resumes with the later
    /// splits.
    /// </summary>
    public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveSegments(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        // Keeps the frame from before the SymbolIndexes binding, so a resumed call can add its own
        // segment binding to a clean frame.
        global::Zenletia.Kablok.Runtime.evaluator.environments.Frame subFrame = cframe;
        global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = default(global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable);
        // This atom stays bound in cframe while the loop runs; setEnd below moves its end forward,
        // so the SymbolIndexes binding seen by each EvaluateSequence call covers the prefix
        // consumed so far.
        global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segAtom = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
        cframe = cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_dtibsq_svmft_mtq.SymbolCatalog.SymbolIndexes, (global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)segAtom));
        while ((exp != global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
            // A split with no solutions is skipped, and the loop moves one element further. The
            // first split with solutions leaves the loop through the return below.
            if (!((result = EvaluateSequence(exp, cframe, env, globals)) == global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmpResult = result;
                global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_dtibsq_svmft_mtq.QueryClosure3 closureRef = this;
                int label = 1;
                // Saves what call label 1 needs to resume at exp.cdr: the current suffix, the
                // segment start, the frame without a segment binding, and the environment and
                // globals.
                object[] state = new object[] {
                    exp,
                    iseg,
                    subFrame,
                    env,
                    globals};
                // interleave mixes these solutions with those of the later splits produced by the
                // promise. The resumed call builds its own SegmentAtom, so its setEnd calls leave
                // unchanged the atom bound in frames already produced.
                return tmpResult.interleave(new global::Zenletia.Kablok.Runtime.utils.GenericPromise(closureRef, label, state));
            }
            exp = exp.cdr;
            // Extends the prefix by one element to match the shortened suffix.
            segAtom.setEnd(exp);
        }
        // Reached only once every non-empty suffix has failed. This last attempt puts the whole
        // list in the prefix and leaves the suffix empty.
        return EvaluateSequence(exp, cframe, env, globals);
    }
    /// <summary>
    /// Starts EvaluateConjunction with its segment start and its current position both at exp.
    /// </summary>
    public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSequence(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        return EvaluateConjunction(exp, exp, cframe, env, globals);
    }
    /// <summary>
    /// Evaluates every element of exp in order as a goal. Each goal runs on the frame produced by
    /// the goal before it, which is subFrame. The segment from iseg to the current position is
    /// bound to SymbolRedimQ in cframe. As long as each goal gives exactly one frame, the loop
    /// continues in place. Once a goal gives several frames, the remaining goals are run for each
    /// frame through flatmap and call label 0. If a goal gives no frames, the whole conjunction
    /// fails.
    /// </summary>
    public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateConjunction(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = default(global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable);
        global::Zenletia.Kablok.Runtime.evaluator.environments.Frame subFrame = cframe;
        global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segAtom = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
        cframe = cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_dtibsq_svmft_mtq.SymbolCatalog.SymbolRedimQ, (global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)segAtom));
        while ((exp != global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
            if (!((result = EvaluateGoal((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp.car, subFrame, env, globals)) == global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                exp = exp.cdr;
                // A single solution needs no stream plumbing: its head frame becomes the input
                // frame for the next goal.
                if (result.isSingletonStream()) {
                    subFrame = ((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead());
                }
                else {
                    global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmpResult = result;
                    global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_dtibsq_svmft_mtq.QueryClosure3 closureRef = this;
                    int label = 0;
                    // Here exp has already moved past the goal just evaluated, so label 0 carries
                    // on from the next goal. call passes each solution frame in as the new cframe.
                    object[] state = new object[] {
                        exp,
                        iseg,
                        env,
                        globals};
                    return tmpResult.flatmap(new global::Zenletia.Kablok.Runtime.utils.GenericInternalFunction(closureRef, label, state));
                }
            }
            else {
                // Here exp is still non-nil, so FinishConjunction yields the empty stream.
                return FinishConjunction(exp, cframe, env, globals);
            }
            // Moves the end of the SymbolRedimQ segment past the goal that just succeeded.
            segAtom.setEnd(exp);
        }
        return FinishConjunction(exp, cframe, env, globals);
    }
    /// <summary>
    /// Every element of a conjunction is evaluated as a functor goal. No other kind of goal is
    /// handled here.
    /// </summary>
    public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateGoal(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        return EvaluateFunctorGoal(exp, cframe, env, globals);
    }
    /// <summary>
    /// Succeeds, returning cframe as a one-frame result, only if every element was consumed, that
    /// is, when exp is nil. Any leftover element gives the empty stream.
    /// </summary>
    public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable FinishConjunction(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        if ((exp == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
            return cframe;
        }
        else {
            return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    }
    /// <summary>
    /// A goal matches only if WfeHelper accepts it with head SymbolAndRedim. Its argument list then
    /// goes to MatchOrBindArgument.
    /// </summary>
    public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFunctorGoal(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        if ((exp = global::Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_dtibsq_svmft_mtq.SymbolCatalog.SymbolAndRedim)) != null) {
            return MatchOrBindArgument(((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
        }
        else {
            return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    }
    /// <summary>
    /// Requires exactly one argument. If SymbolP already has a value in cframe, that value's
    /// firstValue must be equalp to the argument, otherwise the goal fails. If SymbolP has no
    /// value, the argument is bound to it. So across one conjunction, every SymbolAndRedim goal
    /// must carry the same value, matched by equalp.
    /// </summary>
    public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOrBindArgument(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        bool test = exp == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !(exp.cdr == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
        if (!test) {
            // An unbound SymbolP shows up as getValue returning the default Flowable.
            test = cframe.getValue(global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_dtibsq_svmft_mtq.SymbolCatalog.SymbolP) != default(global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable);
            if (test) {
                test = cframe.getBinding(global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_dtibsq_svmft_mtq.SymbolCatalog.SymbolP).firstValue().equalp(exp.car) == false;
                if (test) {
                    return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                exp = exp.cdr;
            }
            else {
                cframe = cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_dtibsq_svmft_mtq.SymbolCatalog.SymbolP, (global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
            }
            // On success, returns the frame itself, which may have gained a binding. A Frame is
            // used here directly as a Flowable result.
            return cframe;
        }
        else {
            return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    }
    /// <summary>
    /// Body of closure id 1. It first defines SymbolOriginalDimensions in env. If the function
    /// bound to SymbolEmptySegmentQ returns FALSE for the SymbolIndexes segment, the definition is
    /// that segment. In every other case it is the result of the function bound to
    /// SymbolGetArrayDimensions applied to SymbolCompleteName. forceAllSolutions is then called on
    /// the value that defineVariable returns.
    /// </summary>
    public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineRuleQuery(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        ((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_dtibsq_svmft_mtq.SymbolCatalog.SymbolOriginalDimensions, env.lookupVariable(global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_dtibsq_svmft_mtq.SymbolCatalog.SymbolEmptySegmentQ).apply(env.lookupVariable(global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_dtibsq_svmft_mtq.SymbolCatalog.SymbolIndexes).crossCons(((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), default(global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable), globals).getHead() == (object)global::Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? env.lookupVariable(global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_dtibsq_svmft_mtq.SymbolCatalog.SymbolIndexes) : env.lookupVariable(global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_dtibsq_svmft_mtq.SymbolCatalog.SymbolGetArrayDimensions).apply(env.lookupVariable(global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_dtibsq_svmft_mtq.SymbolCatalog.SymbolCompleteName).crossCons(((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), default(global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable), globals))).forceAllSolutions();
        // Builds the result by calling the function bound to SymbolAndArray on a list made of
        // SymbolType's value, then the output of SymbolMapSegment, then the elements of
        // SymbolRedimQ. SymbolMapSegment is given a new closure of id 2 and the dimensions just
        // defined. Because closure 2 answers MinusOneAtom for any single argument, every value it
        // is applied to yields MinusOneAtom.
        return env.lookupVariable(global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_dtibsq_svmft_mtq.SymbolCatalog.SymbolAndArray).apply(env.lookupVariable(global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_dtibsq_svmft_mtq.SymbolCatalog.SymbolType).crossCons(env.lookupVariable(global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_dtibsq_svmft_mtq.SymbolCatalog.SymbolMapSegment).apply(new global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_dtibsq_svmft_mtq.QueryClosure3(2, env, globals).crossCons(env.lookupVariable(global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_dtibsq_svmft_mtq.SymbolCatalog.SymbolOriginalDimensions).crossCons(((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), default(global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable), globals).crossAppend(env.lookupVariable(global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_dtibsq_svmft_mtq.SymbolCatalog.SymbolRedimQ).crossAppend(((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), default(global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable), globals);
    }
    /// <summary>
    /// Argument matcher for closure id 2. It takes exactly one argument and binds it to SymbolX.
    /// Any other count gives the empty stream.
    /// </summary>
    public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleValue(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        global::Zenletia.Kablok.Runtime.evaluator.environments.Frame result = global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
        if ((!(exp == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && (exp.cdr == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
            result = result.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_dtibsq_svmft_mtq.SymbolCatalog.SymbolX, (global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
            return result;
        }
        else {
            return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    }
    /// <summary>
    /// Body of closure id 2. It ignores the SymbolX binding and the environment and always returns
    /// AtomLiterals.MinusOneAtom.
    /// </summary>
    public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable GetRootFrame(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        return global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_dtibsq_svmft_mtq.AtomLiterals.MinusOneAtom;
    }
    /// <summary>
    /// Argument matcher for closure id 0. It requires exactly two elements, by Length, skips the
    /// first and binds the second to SymbolType. For example, (a b) gives a frame in which
    /// SymbolType is b.
    /// </summary>
    public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTwoArgumentForm(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        global::Zenletia.Kablok.Runtime.evaluator.environments.Frame result = global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
        if (exp.Length() == 2) {
            exp = exp.cdr;
            result = result.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_dtibsq_svmft_mtq.SymbolCatalog.SymbolType, (global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
            exp = exp.cdr;
            return result;
        }
        else {
            return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    }
    /// <summary>
    /// Body of closure id 0. It returns the value bound to SymbolType, which is the second argument
    /// matched by BindTwoArgumentForm.
    /// </summary>
    public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable LookupBoundValue(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        return env.lookupVariable(global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_dtibsq_svmft_mtq.SymbolCatalog.SymbolType);
    }
    /// <summary>
    /// Resumes a computation that was suspended into a promise or internal function. label names
    /// where to resume, state holds the saved locals in the order they were packed, and arg is the
    /// stream element or frame supplied by the stream operation. An unknown label returns the
    /// default Flowable.
    /// </summary>
    public override global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
        global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = default(global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable);
        switch (label) {
            case 2:
            // Label 2 comes from apply's flatmap for closure 1. The head frame of each solution is
            // adjoined to this closure's captured env and stored in the static
            // InternalFunction.addjoinresult, which is then used as DefineRuleQuery's environment.
            // state[0] holds only the globals.
            global::Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
            result = DefineRuleQuery(global::Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (global::Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
            break;
            case 1:
            // Label 1 continues InterleaveSegments at the next suffix. The saved frame in state[2]
            // has no SymbolIndexes binding, so the resumed call adds a fresh segment of its own.
            result = InterleaveSegments(((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (global::Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (global::Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
            break;
            case 0:
            // Label 0 continues EvaluateConjunction after a goal that gave several frames. arg is
            // one of those frames and becomes the frame for the remaining goals, whose list is in
            // state[0].
            result = EvaluateConjunction((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (global::Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (global::Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
            break;
            default:
            break;
        }
        return result;
    }
    /// <summary>
    /// Selects which of the four bodies apply runs. 0 returns its second argument, 1 is the
    /// SymbolAndArray rule, 2 always yields MinusOneAtom, and 3 calls the function bound to
    /// SymbolDimensionValue.
    /// </summary>
    public int closureid = 0;
    /// <summary>
    /// The globals argument is not stored. Only env is captured, through the ClosureAtom base
    /// constructor.
    /// </summary>
    public QueryClosure3(int cid, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) : 
            base(env) {
        this.closureid = cid;
    }
    /// <summary>
    /// Matches args with the matcher for closureid. If the match succeeds, the matched frame is
    /// adjoined to the captured env and the body is run. The second parameter, exp, is the calling
    /// form and decides what happens when the match fails, and for closure 1 also how the matched
    /// frames are used.
    /// </summary>
    public override global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = default(global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable);
        global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable resultOfArgs = default(global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable);
        switch (this.closureid) {
            case 2:
            resultOfArgs = BindSingleValue(args, env, globals);
            if (!(resultOfArgs == global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                // Matchers 0, 2 and 3 produce at most one frame, so using only getHead loses no
                // solutions.
                result = GetRootFrame(env.adjoin((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)resultOfArgs.getHead()), globals);
            }
            break;
            case 3:
            resultOfArgs = ReadNoArguments(args, env, globals);
            if (!(resultOfArgs == global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                result = ApplyEmptyGoal(env.adjoin((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)resultOfArgs.getHead()), globals);
            }
            break;
            case 1:
            resultOfArgs = BindSingleArgument(args, env, globals);
            if (!(resultOfArgs == global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                // Unless the call comes through SymbolCallXOperator, only the first frame from
                // BindSingleArgument is used. That frame comes from the first split that succeeds.
                if ((exp != global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_dtibsq_svmft_mtq.SymbolCatalog.SymbolCallXOperator)) {
                    result = DefineRuleQuery(env.adjoin((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)resultOfArgs.getHead()), globals);
                }
                else {
                    global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmpResult = resultOfArgs;
                    global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_dtibsq_svmft_mtq.QueryClosure3 closureRef = this;
                    int label = 2;
                    // Under SymbolCallXOperator, every frame the matcher's stream produces is run
                    // through DefineRuleQuery using flatmap and call label 2. The only state
                    // carried is the globals.
                    object[] state = new object[] {
                        globals};
                    result = tmpResult.flatmap(new global::Zenletia.Kablok.Runtime.utils.GenericInternalFunction(closureRef, label, state));
                }
            }
            break;
            case 0:
            resultOfArgs = BindTwoArgumentForm(args, env, globals);
            if (!(resultOfArgs == global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                result = LookupBoundValue(env.adjoin((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)resultOfArgs.getHead()), globals);
            }
            break;
            default:
            break;
        }
        // Failure handling applies only when the matcher returned the empty stream. For a
        // closureid outside 0 to 3, resultOfArgs keeps its default value, so this branch is
        // skipped.
        if ((resultOfArgs == global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
            if ((exp == global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_dtibsq_svmft_mtq.SymbolCatalog.SymbolCallXOperator)) {
                result = global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else {
                // A failed match from an ordinary call hands back a symbol caller unevaluated. Any
                // other kind of caller counts as outside the language and raises the exception.
                if ((exp is global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)) {
                    result = exp;
                }
                else {
                    throw new global::Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                }
            }
        }
        return result;
    }
    /// <summary>
    /// The copy keeps closureid but captures the given env. A default Globals is passed in, which
    /// is allowed because the constructor ignores that argument.
    /// </summary>
    public override global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
        return new global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_dtibsq_svmft_mtq.QueryClosure3(this.closureid, env, default(global::Zenletia.Kablok.Runtime.evaluator.Globals));
    }
}
}
