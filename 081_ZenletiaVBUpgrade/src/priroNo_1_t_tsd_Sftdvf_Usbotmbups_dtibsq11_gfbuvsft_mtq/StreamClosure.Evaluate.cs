/*
 * Computes a yes/no answer for a candidate variable name, and supplies the list-matching steps
 * that answer relies on. Evaluate picks the name and stores it as NewVarName. The name must differ
 * from UnderscoreSeparator, fail MatchPattern, appear in S2, either satisfy IsPatternMatch or be
 * absent from Stat, and be absent from S3. The segment methods walk a list and bind a growing
 * SegmentAtom as S1, S2 or S3 in a frame extended with addBinding, and Stat holds the element
 * under examination. Results are streams of frames, where theEmptyStream means no match, and
 * further alternatives are chained through interleave and flatmap with GenericPromise and
 * GenericInternalFunction objects that carry a numeric index and the state needed to continue.
 */
using Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_dtibsq11_gfbuvsft_mtq;
using PatternMatcher = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_fyqsfttjpot1_mtq.PatternMatcher;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_dtibsq11_gfbuvsft_mtq
{
    public partial class StreamClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// Before any check, NewVarName is defined as VarName when the head of the IsScoped binding
        /// is FALSE, and as ScopedName otherwise. forceAllSolutions is then called on what
        /// defineVariable returns. Every later check reads NewVarName back from env, so this
        /// definition has to come first.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable Evaluate(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(ParserSymbols.NewVarName, env.lookupVariable(ParserSymbols.IsScoped).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? env.lookupVariable(ParserSymbols.VarName) : env.lookupVariable(ParserSymbols.ScopedName))).forceAllSolutions();
            // notEqual negates IsEqual applied to the two-element list (NewVarName,
            // UnderscoreSeparator), built with crossCons onto Compound.nil. It is TRUE only when
            // the head of IsEqual's result is FALSE. The same x ? FALSE : TRUE form negates each
            // later check in this method.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable notEqual = env.lookupVariable(ParserSymbols.IsEqual).apply(env.lookupVariable(ParserSymbols.NewVarName).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)UsingDefaultsTable.UnderscoreSeparator).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), default(Zenletia.Kablok.Runtime.evaluator.streams.Flowable), globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
            // The nested conditionals form a chain of ANDs in which any failing step gives FALSE.
            // MatchPattern must give FALSE, and VarUsedInCode(NewVarName, S2) must be non-FALSE.
            // If IsPatternMatch gives FALSE, the name must also not be used in Stat; a non-FALSE
            // IsPatternMatch skips that test. Last, VarUsedInCode(NewVarName, S3) must be FALSE.
            // Example: a name equal to the separator stops at notEqual and returns FALSE without
            // running any matcher.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = notEqual.getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE
                ? ((MatchPattern(env, globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : Zenletia.Kablok.Runtime.evaluator.Globals.TRUE).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE
                    ? (env.lookupVariable(ParserSymbols.VarUsedInCode).apply(env.lookupVariable(ParserSymbols.NewVarName).crossCons(env.lookupVariable(ParserSymbols.S2).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), default(Zenletia.Kablok.Runtime.evaluator.streams.Flowable), globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE
                        ? (((IsPatternMatch(env, globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : Zenletia.Kablok.Runtime.evaluator.Globals.TRUE).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE
                            ? (env.lookupVariable(ParserSymbols.VarUsedInCode).apply(env.lookupVariable(ParserSymbols.NewVarName).crossCons(env.lookupVariable(ParserSymbols.Stat).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), default(Zenletia.Kablok.Runtime.evaluator.streams.Flowable), globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : Zenletia.Kablok.Runtime.evaluator.Globals.TRUE)
                            : Zenletia.Kablok.Runtime.evaluator.Globals.TRUE).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE
                            ? (env.lookupVariable(ParserSymbols.VarUsedInCode).apply(env.lookupVariable(ParserSymbols.NewVarName).crossCons(env.lookupVariable(ParserSymbols.S3).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), default(Zenletia.Kablok.Runtime.evaluator.streams.Flowable), globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : Zenletia.Kablok.Runtime.evaluator.Globals.TRUE)
                            : Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
                        : Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
                    : Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
                : Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
            return result;
        }
        /// <summary>
        /// Returns TRUE when the head of the Stat binding matches under PatternMatcher, and FALSE
        /// otherwise. MatchSchArgs.apply starts from the empty PairFrame, and its stream is
        /// flatmapped through a SchMatcherInternalFunction tagged Sch2 that gets its own new
        /// PatternMatcher list. Only the emptiness of the final stream is tested, so the matched
        /// frames are not kept.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPattern(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp head = env.lookupVariable(ParserSymbols.Stat).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = default(Zenletia.Kablok.Runtime.evaluator.streams.Flowable);
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            return (result = new Zenletia.Kablok.Runtime.matcher.MatchSchArgs().apply(new Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList(new PatternMatcher(env), default(Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList)), head, frame, env, globals).flatmap(new Zenletia.Kablok.Runtime.matcher.SchMatcherInternalFunction(ParserSymbols.Sch2, new Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList(new PatternMatcher(env), default(Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList)), head, env))) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ? Zenletia.Kablok.Runtime.evaluator.Globals.TRUE : Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
        }
        /// <summary>
        /// Returns TRUE when BindExpression2 gives a non-empty result for the head of the Stat
        /// binding, which happens only when that head passes the EqualsKeyword functor check. The
        /// frame that BindExpression2 builds is not kept.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable IsPatternMatch(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp head = env.lookupVariable(ParserSymbols.Stat).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = default(Zenletia.Kablok.Runtime.evaluator.streams.Flowable);
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            return (result = BindExpression2(head, frame, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ? Zenletia.Kablok.Runtime.evaluator.Globals.TRUE : Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindExpression2(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // When wfeFunctorCheckExpression returns default, the result is theEmptyStream.
            // Otherwise the cdr of the value it returned is bound by BindExpressionRest. exp is
            // reassigned before the cast, so the Compound cast applies to the helper's return
            // value, not to the original argument.
            return (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)ParserSymbols.EqualsKeyword)) != default(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) ? (BindExpressionRest(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals)) : Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindExpressionRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return AddSegmentBinding2(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Binds Rest to a SegmentAtom running from exp to Compound.nil, which is the whole list it
        /// was given, and returns the extended frame as the single result; iseg is not read. For
        /// the list (x 1), Rest covers both x and 1.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddSegmentBinding2(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.Rest, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
        /// <summary>
        /// Same shape as BindExpression2, but the check uses SeqKeyword, and the cdr goes to
        /// BindClauseRest, which starts the clause split search with S1 empty.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindClauseList(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)ParserSymbols.SeqKeyword)) != default(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) ? (BindClauseRest(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals)) : Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindClauseRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return ProcessClauseSegments(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Tries splits of the list into a prefix bound as S1 and a remainder handed to
        /// ProcessClauseChain, shortest prefix first. For (a b c), the remainders are (a b c), (b
        /// c), (c) and finally nil, while S1 covers nothing, then (a), (a b) and (a b c).
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessClauseSegments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // startFrame keeps the frame from before S1 is bound, and that frame, not cframe, is
            // what gets packed for the promise below.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame startFrame = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = default(Zenletia.Kablok.Runtime.evaluator.streams.Flowable);
            // A single SegmentAtom is bound once; the loop moves its end with setEnd instead of
            // binding a new segment for each split.
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            // The step advances exp first and then sets the segment end to the new exp, so the
            // prefix grows by one element on each pass.
            for (cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.S1, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)segment)); exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil; exp = exp.cdr, segment.setEnd(exp))
            {
                // The first remainder that yields a non-empty stream ends the loop; splits further
                // along are not evaluated here.
                if ((result = ProcessClauseChain(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream = result;
                    StreamClosure target = this;
                    var args = new object[] { exp, iseg, startFrame, env, globals };
                    // The results found come first, and the promise is interleaved after them. It
                    // is built with index 12 and the current exp, iseg and startFrame, so the
                    // later splits can be produced afterwards from that position.
                    return stream.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(target, 12, args));
                }
            }
            // Reached when no remainder gave a result. exp is nil and S1 spans the whole list, and
            // this last split's result is returned directly, without a promise.
            return ProcessClauseChain(exp, cframe, env, globals);
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessClauseChain(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return EvaluateClauses(exp, cframe, env, globals);
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateClauses(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable clauseResult = default(Zenletia.Kablok.Runtime.evaluator.streams.Flowable);
            // For a non-empty list, the first element goes through EvaluateClause. A non-empty
            // result is flatmapped with index 11, carrying the whole list, and interleaved with
            // the alternative from EvaluateClauseTail. An empty first result, or an empty list,
            // leaves only that alternative. The alternative always receives a new Compound whose
            // car is FALSE and whose cdr is exp, so EvaluateClauseTail binds IsDeclaration to
            // FALSE and splits exp itself.
            return (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil != exp) ? (((clauseResult = EvaluateClause(exp.car, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) ? ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)clauseResult.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 11, new object[] { exp, env, globals })).interleave((Zenletia.Kablok.Runtime.evaluator.streams.Forzable)EvaluateClauseTail(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE, exp), cframe, env, globals))) : EvaluateClauseTail(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE, exp), cframe, env, globals)) : EvaluateClauseTail(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE, exp), cframe, env, globals);
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateClause(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return EvaluateClauseBody(exp, cframe, env, globals);
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateClauseTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Binds IsDeclaration to the car of exp and starts the S2 split search on its cdr. A
            // Compound.nil argument gives theEmptyStream.
            return exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? (ProcessTailSegments(exp.cdr, exp.cdr, cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.IsDeclaration, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)), env, globals)) : Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Same split search as ProcessClauseSegments, except that the prefix is bound as S2, each
        /// remainder goes to EvaluateTail and the promise uses index 10. EvaluateTail gives
        /// theEmptyStream for nil, so the call after the loop returns empty: a split with an empty
        /// remainder never succeeds.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessTailSegments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame startFrame = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = default(Zenletia.Kablok.Runtime.evaluator.streams.Flowable);
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            for (cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.S2, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)segment)); exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil; exp = exp.cdr, segment.setEnd(exp))
            {
                if ((result = EvaluateTail(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream = result;
                    StreamClosure target = this;
                    var args = new object[] { exp, iseg, startFrame, env, globals };
                    return stream.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(target, 10, args));
                }
            }
            return EvaluateTail(exp, cframe, env, globals);
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Binds Stat to the first element of the remainder through BindHead, filters that
            // frame with CheckBranchResult, and flatmaps surviving frames with index 9, carrying
            // the elements after Stat. For S2 = (a) over (a b c), Stat is b and (c) is passed on.
            return exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)CheckBranchResult(BindHead(exp.car, cframe, env, globals), env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 9, new object[] { exp.cdr, env, globals }))) : Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateBranches(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Starts the branch walk with iseg and exp both at the head of the list, so S3 begins
            // empty.
            return ProcessBranchSegments(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Unlike the other split searches, this one does not try each remainder. It walks the list
        /// one element at a time while MatchBranchCondition accepts each element, and it succeeds
        /// only on reaching the end.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessBranchSegments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = default(Zenletia.Kablok.Runtime.evaluator.streams.Flowable);
            // matchFrame starts as the frame without S3, and each element is checked against it. A
            // single result frame can replace it, while the frame finally returned is cframe,
            // which carries S3.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame matchFrame = cframe;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            for (cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.S3, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)segment)); exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil; segment.setEnd(exp))
            {
                // MatchBranchCondition gives a non-empty stream for an element that
                // BranchConditionMatcher does not match.
                if ((result = MatchBranchCondition(exp.car, matchFrame, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    // exp advances here rather than in the for step, so the step only moves the
                    // segment end past the element just accepted.
                    exp = exp.cdr;
                    // A single result frame replaces matchFrame and the loop goes on. Several
                    // results pass the remaining list and iseg to index 8 through flatmap and
                    // leave the loop. An empty result returns ReturnFrameIfEmpty with a non-nil
                    // exp, which is theEmptyStream. For (p q) where only q matches the branch
                    // condition, p is accepted and q ends the search with no result.
                    if (result.isSingletonStream())
                        matchFrame = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead();
                    else
                        return result.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 8, new object[] { exp, iseg, env, globals }));
                }
                else
                    return ReturnFrameIfEmpty(exp, cframe, env, globals);
            }
            // exp is nil here, so cframe comes back with S3 spanning the list. An empty list
            // returns cframe at once, with S3 empty.
            return ReturnFrameIfEmpty(exp, cframe, env, globals);
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBranchCondition(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Inverts the matcher result. A non-empty stream from MatchSchArgs, flatmapped through
            // the SchMatcherInternalFunction tagged Sch, means exp matched BranchConditionMatcher
            // and gives theEmptyStream. No match returns the incoming cframe as the result.
            return new Zenletia.Kablok.Runtime.matcher.MatchSchArgs().apply(new Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList(new BranchConditionMatcher(env), default(Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList)), exp, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.matcher.SchMatcherInternalFunction(ParserSymbols.Sch, new Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList(new BranchConditionMatcher(env), default(Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList)), exp, env)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ? Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream : cframe;
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnFrameIfEmpty(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Treats reaching the end of the list as success: it returns cframe when exp is
            // Compound.nil and theEmptyStream otherwise.
            return exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? cframe : Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckBranchResult(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable guardResult = default(Zenletia.Kablok.Runtime.evaluator.streams.Flowable);
            // An empty matchresult stays empty. Otherwise the frame is adjoined to env, so the
            // guard's lookups see its bindings, including the Stat bound by BindHead. An empty
            // guard drops the frame. A singleton guard keeps matchresult unless the guard is the
            // FALSE object itself, compared by reference. A guard with several results is
            // flatmapped with index 7, carrying matchresult.
            return (matchresult != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) ? ((guardResult = EvaluateGuard(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult), globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ? (guardResult.isSingletonStream() ? ((object)guardResult != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? matchresult : Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) : guardResult.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 7, new object[] { matchresult }))) : Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) : Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateGuard(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Gives FALSE when MatchHeadPattern finds that the Stat head is a
            // NonDiscardableStructure, so CheckBranchResult drops that frame; only other heads
            // reach EvaluateGuardCondition.
            return (MatchHeadPattern(env, globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : Zenletia.Kablok.Runtime.evaluator.Globals.TRUE).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : EvaluateGuardCondition(env, globals);
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The extended frame is returned as a Flowable so CheckBranchResult can compare it
            // with theEmptyStream and then cast it back to Frame.
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.Stat, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp));
            return cframe;
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchHeadPattern(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp head = env.lookupVariable(ParserSymbols.Stat).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = default(Zenletia.Kablok.Runtime.evaluator.streams.Flowable);
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // TRUE when the head of Stat, as looked up in env, passes MatchHeadExpression starting
            // from the empty PairFrame, and FALSE otherwise.
            return (result = MatchHeadExpression(head, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ? Zenletia.Kablok.Runtime.evaluator.Globals.TRUE : Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchHeadExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Accepts expr only when AMHelper.isType reports it as a NonDiscardableStructure in
            // env, returning cframe in that case; any other expression gives theEmptyStream.
            return !Zenletia.Kablok.Runtime.matcher.AMHelper.isType(ParserSymbols.NonDiscardableStructure, expr, env, globals) ?
                Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream : cframe;
        }

    }

}
