/*
 * Runs one of four rewrite rule bodies inside a single closure, with closureid choosing which body
 * apply runs and a hand-written pattern match over the argument list guarding each body. Bodies 2
 * and 3 push and pop a bag on the StatementsStack variable, calling a scope manager and adjusting
 * a depth counter. Body 1 transforms one statement and decides whether to send it out. Body 0
 * finds DefList forms inside a segment and splices their declarations in place. Matchers return a
 * Frame for one solution or KStream.theEmptyStream for none, and multi-step matches chain through
 * flatmap and interleave with numbered continuations that call routes back into this class.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_tubufnfout_mtq {
    /// <summary>
    /// A serializable closure whose behavior is chosen by the closureid value rather than by a
    /// subclass, so one class serves several rule bodies.
    /// </summary>
    [global::System.Serializable()]
    public class RuleClosure : ClosureAtom {
    /// <summary>
    /// Selects the body that apply runs; ids 0 to 3 each have a case there.
    /// </summary>
    public int closureid = 0;
    /// <summary>
    /// Only the environment, passed to the base class, and the id are kept; the globals argument is
    /// not stored, which is why getcopy can pass null.
    /// </summary>
    public RuleClosure(int cid, Environment env, Globals globals) : 
            base(env) {
        closureid = cid;
    }
    /// <summary>
    /// Succeeds with an empty frame only when args is exactly a one-element list whose element
    /// equalp RemoveKeyword; (), (RemoveKeyword x) or (other) all give the empty stream, which
    /// apply treats as no match.
    /// </summary>
    public Flowable MatchSingleToken(Compound exp, Environment env, Globals globals) {
        Frame frame = PairFrame.nil;
        if (!(exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp(SexpressionAtoms.RemoveKeyword))) {
            return frame;
        }
        return KStream.theEmptyStream;
    }
    /// <summary>
    /// Runs the opposite operations to ApplyRewriteRule: RemoveScope on the scope manager,
    /// SegmentRest applied to StatementsStack, and, only while ProcessingSubBody is not FALSE,
    /// SequenceDepthCounter lowered by one through MinusSymbol. It returns TRUE when the counter is
    /// left alone, otherwise the setVariable result.
    /// </summary>
    public Flowable ReduceSequence(Environment env, Globals globals) {
        // forceAllSolutions makes the lazy call run now, for its side effect, before the stack is
        // changed.
        MUtils.the_sexecuting(MigrationSymbols.RemoveScope, env.lookupVariable(MigrationSymbols.ScopeInfoManager)).apply(Compound.nil, null, globals).forceAllSolutions();
        env.setVariable(MigrationSymbols.StatementsStack, env.lookupVariable(MigrationSymbols.SegmentRest).apply(env.lookupVariable(MigrationSymbols.StatementsStack).crossCons(Compound.nil), null, globals)).forceAllSolutions();
        return (env.lookupVariable(MigrationSymbols.ProcessingSubBody).getHead() == Globals.FALSE ? Globals.TRUE : env.setVariable(MigrationSymbols.SequenceDepthCounter, env.lookupVariable(MigrationSymbols.MinusSymbol).apply(env.lookupVariable(MigrationSymbols.SequenceDepthCounter).crossCons(SexpressionAtoms.IntOne.crossCons(Compound.nil)), null, globals)));
    }
    /// <summary>
    /// Same test as MatchSingleToken but against AddKeyword: exactly one argument equal to
    /// AddKeyword yields an empty frame, anything else the empty stream.
    /// </summary>
    public Flowable MatchSingleIdentifier(Compound exp, Environment env, Globals globals) {
        Frame frame = PairFrame.nil;
        if (!(exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp(SexpressionAtoms.AddKeyword))) {
            return frame;
        }
        return KStream.theEmptyStream;
    }
    /// <summary>
    /// Opens a level: it asks the scope manager to add a StatementKeyword scope, pushes a fresh bag
    /// onto StatementsStack and, while ProcessingSubBody is not FALSE, raises SequenceDepthCounter
    /// by one through PlusSymbol.
    /// </summary>
    public Flowable ApplyRewriteRule(Environment env, Globals globals) {
        Flowable addScope = MUtils.the_sexecuting(MigrationSymbols.AddScope, env.lookupVariable(MigrationSymbols.ScopeInfoManager));
        Compound scopeArgs;
        // The one-element argument list (StatementKeyword) is built on first use and cached in the
        // shared CompoundSlot16, so later calls reuse the same Compound.
        if (SexpressionAtoms.CompoundSlot16 != null) {
            scopeArgs = SexpressionAtoms.CompoundSlot16;
        } else {
            scopeArgs = new Compound(SexpressionAtoms.StatementKeyword, Compound.nil);
            SexpressionAtoms.CompoundSlot16 = scopeArgs;
        }
        addScope.apply(scopeArgs, null, globals).forceAllSolutions();
        // Builds Segment(Bag(Segment(), Segment(), KeepStatement value), old stack items...): the
        // new bag goes in front and crossAppend splices the existing stack after it.
        // MatchArgumentList later reads the bag's three items as pre stats, post stats and action.
        env.setVariable(MigrationSymbols.StatementsStack, env.lookupVariable(MigrationSymbols.SegmentSymbol).apply(env.lookupVariable(MigrationSymbols.Bag).apply(env.lookupVariable(MigrationSymbols.SegmentSymbol).apply(Compound.nil, null, globals).crossCons((env.lookupVariable(MigrationSymbols.SegmentSymbol).apply(Compound.nil, null, globals)).crossCons(MUtils.the_sexecuting(MigrationSymbols.KeepStatement, env.lookupVariable(MigrationSymbols.StatementsControl)).crossCons(Compound.nil))), null, globals).crossCons(env.lookupVariable(MigrationSymbols.StatementsStack).crossAppend(Compound.nil)), null, globals)).forceAllSolutions();
        return (env.lookupVariable(MigrationSymbols.ProcessingSubBody).getHead() == Globals.FALSE ? Globals.TRUE : env.setVariable(MigrationSymbols.SequenceDepthCounter, env.lookupVariable(MigrationSymbols.PlusSymbol).apply(env.lookupVariable(MigrationSymbols.SequenceDepthCounter).crossCons(SexpressionAtoms.IntOne.crossCons(Compound.nil)), null, globals)));
    }
    /// <summary>
    /// Accepts exactly one argument and binds it to Stat; an empty list or two or more arguments
    /// give the empty stream.
    /// </summary>
    public Flowable BindSingleArgument(Compound exp, Environment env, Globals globals) {
        Frame frame = PairFrame.nil;
        if (!(exp == Compound.nil || !(exp.cdr == Compound.nil))) {
            frame = frame.addBinding(new Binding(MigrationSymbols.Stat, exp.car));
            return frame;
        }
        return KStream.theEmptyStream;
    }
    /// <summary>
    /// Defines Result as FixStatement(Stat, ResResult(Stat)), then lets MatchArgumentList apply the
    /// top bag of StatementsStack to it. Only after that does the relocation test run, so the test
    /// sees the transformed Result.
    /// </summary>
    public Flowable ExpandDefinition(Environment env, Globals globals) {
        ((Sexp)env.defineVariable(MigrationSymbols.Result, env.lookupVariable(MigrationSymbols.FixStatement).apply(env.lookupVariable(MigrationSymbols.Stat).crossCons(env.lookupVariable(MigrationSymbols.ResResult).apply(env.lookupVariable(MigrationSymbols.Stat).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals))).forceAllSolutions();
        MatchArgumentList(env, globals).forceAllSolutions();
        Flowable relocate;
        // Relocation needs SequenceDepthCounter greater than 1 and InhibitSendDeclarationOut equal
        // to FALSE; in any other case relocate is FALSE without the statement being examined.
        if (env.lookupVariable(MigrationSymbols.GreaterThanSymbol).apply(env.lookupVariable(MigrationSymbols.SequenceDepthCounter).crossCons(SexpressionAtoms.IntOne.crossCons(Compound.nil)), null, globals).getHead() != Globals.FALSE) {
            Flowable allowed = (env.lookupVariable(MigrationSymbols.InhibitSendDeclarationOut).getHead() == Globals.FALSE ? Globals.TRUE : Globals.FALSE);
            if (allowed.getHead() != Globals.FALSE) {
                // Forms a short-circuit or from continuations: CheckIsCompoundType yields TRUE or
                // FALSE, and label 6 (ReduceCondition) keeps TRUE or, on FALSE, falls back to the
                // LineRemKeyword test combined with RelocatingLine. Example: with depth 2, not
                // inhibited, Stat not a VbDeclarationToRelocate, Result a LineRemKeyword form and
                // RelocatingLine TRUE, relocate is TRUE.
                Flowable check = CheckIsCompoundType(env, globals);
                relocate = check.flatmap(new GenericInternalFunction(this, 6, new object[2]{env, globals}));
            } else {
                relocate = Globals.FALSE;
            }
        } else {
            relocate = Globals.FALSE;
        }
        // RelocatingLine records the outcome for the next statement: FinishMatch sets it TRUE and
        // the else branch sets it FALSE, and ReduceCondition reads it.
        if (relocate.getHead() != Globals.FALSE) {
            FinishMatch(env, globals).forceAllSolutions();
        } else {
            env.setVariable(MigrationSymbols.RelocatingLine, Globals.FALSE).forceAllSolutions();
        }
        // Returns Result after any relocation, so a relocated statement comes back as the
        // SendDeclarationOut value.
        return env.lookupVariable(MigrationSymbols.Result);
    }
    /// <summary>
    /// Tests the current Stat value with AMHelper.isType against VbDeclarationToRelocate and maps
    /// the match outcome to TRUE or FALSE.
    /// </summary>
    public Flowable CheckIsCompoundType(Environment env, Globals globals) {
        Sexp expr = env.lookupVariable(MigrationSymbols.Stat).getHead();
        Flowable cflows;
        if ((cflows = MatchTypePattern(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
            return Globals.TRUE;
        }
        return Globals.FALSE;
    }
    /// <summary>
    /// On success the incoming frame is returned unchanged, so the type test adds no bindings.
    /// </summary>
    public Flowable MatchTypePattern(Sexp expr, Frame cframe, Environment env, Globals globals) {
        if (!AMHelper.isType(MigrationSymbols.VbDeclarationToRelocate, expr, env, globals)) {
            return KStream.theEmptyStream;
        }
        return cframe;
    }
    /// <summary>
    /// Continuation for label 6. A symbolic value means the condition did not reduce to a constant
    /// and raises UnknownErrorException. A non-FALSE value passes through. FALSE is replaced by the
    /// second operand: FALSE when Result is not a LineRemKeyword form, otherwise RelocatingLine,
    /// which label 5 then checks.
    /// </summary>
    public Flowable ReduceCondition(Sexp arg, Environment env, Globals globals) {
        if (arg.symbolicP()) {
            throw new UnknownErrorException("Condition not reducible to constant");
        }
        // The comparison is by reference against the Globals.FALSE object.
        if (((object)arg) == ((object)Globals.FALSE)) {
            Flowable relocating = (((object)CheckAllowedCompound(env, globals).getHead()) == ((object)Globals.FALSE) ? Globals.FALSE : env.lookupVariable(MigrationSymbols.RelocatingLine));
            return relocating.flatmap(new GenericInternalFunction(this, 5, new object[2]{env, globals}));
        }
        return arg;
    }
    /// <summary>
    /// Returns TRUE when Result's head is a compound whose functor is LineRemKeyword; the bindings
    /// the matcher makes are discarded.
    /// </summary>
    public Flowable CheckAllowedCompound(Environment env, Globals globals) {
        Sexp expr = env.lookupVariable(MigrationSymbols.Result).getHead();
        Flowable cflows;
        Frame cframe = PairFrame.nil;
        if ((cflows = MatchFunctorSegment(expr, cframe, env, globals)) != KStream.theEmptyStream) {
            return Globals.TRUE;
        }
        return Globals.FALSE;
    }
    /// <summary>
    /// wfeFunctorCheckExpression returns null on a mismatch; otherwise the returned expression is
    /// used as a Compound whose cdr holds the arguments.
    /// </summary>
    public Flowable MatchFunctorSegment(Sexp exp, Frame cframe, Environment env, Globals globals) {
        if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.LineRemKeyword)) != null) {
            return BindWholeSegment(((Compound)exp).cdr, cframe, env, globals);
        }
        return KStream.theEmptyStream;
    }
    public Flowable BindWholeSegment(Compound exp, Frame cframe, Environment env, Globals globals) {
        return BindSegmentBinding(exp, exp, cframe, env, globals);
    }
    /// <summary>
    /// Binds SSymbol to the whole argument list as a segment and never fails, so any LineRemKeyword
    /// form matches whatever its number of arguments.
    /// </summary>
    public Flowable BindSegmentBinding(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
        return (cframe = cframe.addBinding(new Binding(MigrationSymbols.SSymbol, new SegmentAtom(exp, Compound.nil))));
    }
    /// <summary>
    /// Continuation for label 5, the last operand of the or: it makes the same symbolic check,
    /// keeps FALSE as FALSE and returns any other value as is.
    /// </summary>
    public Flowable ReduceConditionFalse(Sexp arg, Environment env, Globals globals) {
        if (arg.symbolicP()) {
            throw new UnknownErrorException("Condition not reducible to constant");
        }
        if (((object)arg) == ((object)Globals.FALSE)) {
            return Globals.FALSE;
        }
        return arg;
    }
    /// <summary>
    /// Replaces Result with SendDeclarationOut(SequenceDepthCounter, Result) on the
    /// StatementsControl object, then sets RelocatingLine TRUE so that a following LineRemKeyword
    /// statement passes the ReduceCondition fallback.
    /// </summary>
    public Flowable FinishMatch(Environment env, Globals globals) {
        env.setVariable(MigrationSymbols.Result, MUtils.the_sexecuting(MigrationSymbols.SendDeclarationOut, env.lookupVariable(MigrationSymbols.StatementsControl)).apply(env.lookupVariable(MigrationSymbols.SequenceDepthCounter).crossCons(env.lookupVariable(MigrationSymbols.Result).crossCons(Compound.nil)), null, globals)).forceAllSolutions();
        return env.setVariable(MigrationSymbols.RelocatingLine, Globals.TRUE);
    }
    /// <summary>
    /// Lets the top bag of StatementsStack act on Result, trying two shapes in order. A bag whose
    /// action is a StatsCustomAction form calls its function directly. Any other three-item bag
    /// goes through MatchTailPatterns. If the stack is not a segment, is empty, or its first item
    /// is neither shape, nil is returned and Result is left as it was.
    /// </summary>
    public Flowable MatchArgumentList(Environment env, Globals globals) {
        Sexp expr = env.lookupVariable(MigrationSymbols.StatementsStack).getHead();
        Flowable cflows;
        Frame cframe = PairFrame.nil;
        if ((cflows = MatchSegmentSequence(expr, cframe, env, globals)) != KStream.theEmptyStream) {
            // Only the first solution's frame is adjoined; later solutions are not tried.
            env = env.adjoin(cflows.getHead());
            // Example: for a top bag (p q (StatsCustomAction f x y)) the call is f(p, q, Result,
            // x, y), with the params segment spliced by crossAppend.
            return env.setVariable(MigrationSymbols.Result, env.lookupVariable(MigrationSymbols.ActionFunction).apply(env.lookupVariable(MigrationSymbols.PreStats).crossCons(env.lookupVariable(MigrationSymbols.PostStats).crossCons(env.lookupVariable(MigrationSymbols.Result).crossCons(env.lookupVariable(MigrationSymbols.ParamsSymbol).crossAppend(Compound.nil)))), null, globals));
        }
        if ((cflows = MatchSegmentAtom(expr, cframe, env, globals)) != KStream.theEmptyStream) {
            env = env.adjoin(cflows.getHead());
            return MatchTailPatterns(env, globals);
        }
        return Compound.nil;
    }
    /// <summary>
    /// Compares ActionSymbol, in this order, with values taken from StatementsControl.
    /// KeepStatement keeps Result, CommentStatement gives RemKeyword(Result), RemoveStatement gives
    /// Nop(), MoveStatementOutInitialize goes to ApplyFallbackRule, and anything else goes to
    /// MatchRestOfSequence, since the final test on TRUE never takes its FALSE branch.
    /// </summary>
    public Flowable MatchTailPatterns(Environment env, Globals globals) {
        env.setVariable(MigrationSymbols.Result, (env.lookupVariable(MigrationSymbols.EqualSymbol).apply(env.lookupVariable(MigrationSymbols.ActionSymbol).crossCons(MUtils.the_sexecuting(MigrationSymbols.KeepStatement, env.lookupVariable(MigrationSymbols.StatementsControl)).crossCons(Compound.nil)), null, globals).getHead() == Globals.FALSE ? (env.lookupVariable(MigrationSymbols.EqualSymbol).apply(env.lookupVariable(MigrationSymbols.ActionSymbol).crossCons(MUtils.the_sexecuting(MigrationSymbols.CommentStatement, env.lookupVariable(MigrationSymbols.StatementsControl)).crossCons(Compound.nil)), null, globals).getHead() == Globals.FALSE ? (env.lookupVariable(MigrationSymbols.EqualSymbol).apply(env.lookupVariable(MigrationSymbols.ActionSymbol).crossCons(MUtils.the_sexecuting(MigrationSymbols.RemoveStatement, env.lookupVariable(MigrationSymbols.StatementsControl)).crossCons(Compound.nil)), null, globals).getHead() == Globals.FALSE ? (env.lookupVariable(MigrationSymbols.EqualSymbol).apply(env.lookupVariable(MigrationSymbols.ActionSymbol).crossCons(MUtils.the_sexecuting(MigrationSymbols.MoveStatementOutInitialize, env.lookupVariable(MigrationSymbols.StatementsControl)).crossCons(Compound.nil)), null, globals).getHead() == Globals.FALSE ? (((Flowable)Globals.TRUE).getHead() == Globals.FALSE ? Globals.FALSE : MatchRestOfSequence(env, globals)) : ApplyFallbackRule(env, globals)) : env.lookupVariable(MigrationSymbols.NopKeyword).apply(Compound.nil, null, globals)) : env.lookupVariable(MigrationSymbols.RemKeyword).apply(env.lookupVariable(MigrationSymbols.Result).crossCons(Compound.nil), null, globals)) : env.lookupVariable(MigrationSymbols.Result))).forceAllSolutions();
        // Then wraps the chosen Result as AddStatsToResult(RemoveRepeatedItems(PreStats items),
        // RemoveRepeatedItems(PostStats items), Result), with the items of each stats value
        // spliced in by crossAppend.
        return env.setVariable(MigrationSymbols.Result, (env.lookupVariable(MigrationSymbols.AddStatsToResult).apply(env.lookupVariable(MigrationSymbols.RemoveRepeatedItems).apply(env.lookupVariable(MigrationSymbols.PreStats).crossAppend(Compound.nil), null, globals).crossCons(env.lookupVariable(MigrationSymbols.RemoveRepeatedItems).apply(env.lookupVariable(MigrationSymbols.PostStats).crossAppend(Compound.nil), null, globals).crossCons(env.lookupVariable(MigrationSymbols.Result).crossCons(Compound.nil))), null, globals)));
    }
    /// <summary>
    /// Hands the current Result to SendOutInitformStats on StatementsControl, forced at once for
    /// its effect, and then replaces the statement with Nop().
    /// </summary>
    public Flowable ApplyFallbackRule(Environment env, Globals globals) {
        MUtils.the_sexecuting(MigrationSymbols.SendOutInitformStats, env.lookupVariable(MigrationSymbols.StatementsControl)).apply(env.lookupVariable(MigrationSymbols.Result).crossCons(Compound.nil), null, globals).forceAllSolutions();
        return env.lookupVariable(MigrationSymbols.NopKeyword).apply(Compound.nil, null, globals);
    }
    /// <summary>
    /// Handles an action of the form (StatsCustomActionStatOnly f params...) by calling f(Result,
    /// params...); unlike the StatsCustomAction case, PreStats and PostStats are not passed. Any
    /// other action goes to EmitResultTail.
    /// </summary>
    public Flowable MatchRestOfSequence(Environment env, Globals globals) {
        Sexp expr = env.lookupVariable(MigrationSymbols.ActionSymbol).getHead();
        Flowable cflows;
        Frame cframe = PairFrame.nil;
        if ((cflows = MatchTailFunctor(expr, cframe, env, globals)) != KStream.theEmptyStream) {
            env = env.adjoin(cflows.getHead());
            return env.lookupVariable(MigrationSymbols.ActionFunction).apply(env.lookupVariable(MigrationSymbols.Result).crossCons(env.lookupVariable(MigrationSymbols.ParamsSymbol).crossAppend(Compound.nil)), null, globals);
        }
        // The fallback adjoins an empty frame, adding no bindings.
        cflows = PairFrame.nil;
        env = env.adjoin(cflows.getHead());
        return EmitResultTail(env, globals);
    }
    /// <summary>
    /// Reports InvalidActionMessage together with the offending action through ReportErrorToConsole
    /// and returns Result unchanged, so an unknown action leaves the statement as it stood before
    /// the stats are added.
    /// </summary>
    public Flowable EmitResultTail(Environment env, Globals globals) {
        env.lookupVariable(MigrationSymbols.ReportErrorToConsole).apply(SexpressionAtoms.InvalidActionMessage.crossCons(env.lookupVariable(MigrationSymbols.ActionSymbol).crossCons(Compound.nil)), null, globals).forceAllSolutions();
        return env.lookupVariable(MigrationSymbols.Result);
    }
    public Flowable MatchTailFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
        // Matches a StatsCustomActionStatOnly form and hands its arguments to BindHeadElement.
        if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.StatsCustomActionStatOnly)) != null) {
            return BindHeadElement(((Compound)exp).cdr, cframe, env, globals);
        }
        return KStream.theEmptyStream;
    }
    /// <summary>
    /// Requires at least one argument: the first becomes ActionFunction and the rest, possibly
    /// empty, becomes a ParamsSymbol segment; no arguments means the empty stream.
    /// </summary>
    public Flowable BindHeadElement(Compound exp, Frame cframe, Environment env, Globals globals) {
        if (exp != Compound.nil) {
            cframe = cframe.addBinding(new Binding(MigrationSymbols.ActionFunction, exp.car));
            exp = exp.cdr;
        } else {
            return KStream.theEmptyStream;
        }
        return BindRestSegment(exp, exp, cframe, env, globals);
    }
    public Flowable BindRestSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
        return (cframe = cframe.addBinding(new Binding(MigrationSymbols.ParamsSymbol, new SegmentAtom(exp, Compound.nil))));
    }
    /// <summary>
    /// Accepts only a SegmentAtom and matches its element list from the front.
    /// </summary>
    public Flowable MatchSegmentAtom(Sexp exp, Frame cframe, Environment env, Globals globals) {
        if (exp is SegmentAtom) {
            return MatchElementsRecursively(((SegmentAtom)exp).segmentValue(), cframe, env, globals);
        }
        return KStream.theEmptyStream;
    }
    /// <summary>
    /// Tests only the first element against a three-item Bag, then label 4 binds the remaining
    /// elements to Rest; later elements are not searched, and an empty list fails.
    /// </summary>
    public Flowable MatchElementsRecursively(Compound exp, Frame cframe, Environment env, Globals globals) {
        if (!(exp == Compound.nil)) {
            Flowable matches = MatchElementFunctor(exp.car, cframe, env, globals);
            return matches.flatmap(new GenericInternalFunction(this, 4, new object[3]{exp.cdr, env, globals}));
        }
        return KStream.theEmptyStream;
    }
    public Flowable MatchSegmentElements(Compound exp, Frame cframe, Environment env, Globals globals) {
        return BindElementsSegment(exp, exp, cframe, env, globals);
    }
    public Flowable BindElementsSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
        return (cframe = cframe.addBinding(new Binding(MigrationSymbols.Rest, new SegmentAtom(exp, Compound.nil))));
    }
    /// <summary>
    /// The element must be a Bag form; its arguments go to the three-item matcher.
    /// </summary>
    public Flowable MatchElementFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
        if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.Bag)) != null) {
            return MatchThreeElementPattern(((Compound)exp).cdr, cframe, env, globals);
        }
        return KStream.theEmptyStream;
    }
    /// <summary>
    /// Requires exactly three items and binds them in order; e.g. (p q a) gives PreStats p,
    /// PostStats q and ActionSymbol a, while (p q) or (p q a b) fail.
    /// </summary>
    public Flowable MatchThreeElementPattern(Compound exp, Frame cframe, Environment env, Globals globals) {
        if (exp.Length() == 3) {
            cframe = cframe.addBinding(new Binding(MigrationSymbols.PreStats, exp.car));
            exp = exp.cdr;
            cframe = cframe.addBinding(new Binding(MigrationSymbols.PostStats, exp.car));
            exp = exp.cdr;
            cframe = cframe.addBinding(new Binding(MigrationSymbols.ActionSymbol, exp.car));
            exp = exp.cdr;
            return cframe;
        }
        return KStream.theEmptyStream;
    }
    /// <summary>
    /// Same shape as MatchSegmentAtom, but the first element must be a bag whose last item is a
    /// StatsCustomAction form; label 3 then binds Rest to the remaining elements.
    /// </summary>
    public Flowable MatchSegmentSequence(Sexp exp, Frame cframe, Environment env, Globals globals) {
        if (exp is SegmentAtom) {
            return MatchSegmentRecursively(((SegmentAtom)exp).segmentValue(), cframe, env, globals);
        }
        return KStream.theEmptyStream;
    }
    public Flowable MatchSegmentRecursively(Compound exp, Frame cframe, Environment env, Globals globals) {
        if (!(exp == Compound.nil)) {
            Flowable matches = MatchSequenceFunctor(exp.car, cframe, env, globals);
            return matches.flatmap(new GenericInternalFunction(this, 3, new object[3]{exp.cdr, env, globals}));
        }
        return KStream.theEmptyStream;
    }
    public Flowable BindSequenceSegment(Compound exp, Frame cframe, Environment env, Globals globals) {
        return BindSequenceAtom(exp, exp, cframe, env, globals);
    }
    public Flowable BindSequenceAtom(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
        return (cframe = cframe.addBinding(new Binding(MigrationSymbols.Rest, new SegmentAtom(exp, Compound.nil))));
    }
    public Flowable MatchSequenceFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
        if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.Bag)) != null) {
            return MatchTwoElementPattern(((Compound)exp).cdr, cframe, env, globals);
        }
        return KStream.theEmptyStream;
    }
    /// <summary>
    /// Walks exactly three items, PreStats, PostStats and then a last item that must match
    /// StatsCustomAction. It returns the empty stream as soon as the list runs short, and also when
    /// a fourth item is present.
    /// </summary>
    public Flowable MatchTwoElementPattern(Compound exp, Frame cframe, Environment env, Globals globals) {
        if (exp == Compound.nil) {
            return KStream.theEmptyStream;
        }
        cframe = cframe.addBinding(new Binding(MigrationSymbols.PreStats, exp.car));
        exp = exp.cdr;
        if (exp == Compound.nil) {
            return KStream.theEmptyStream;
        }
        cframe = cframe.addBinding(new Binding(MigrationSymbols.PostStats, exp.car));
        exp = exp.cdr;
        if (exp == Compound.nil || !(exp.cdr == Compound.nil)) {
            return KStream.theEmptyStream;
        }
        return MatchTailElement(exp.car, cframe, env, globals);
    }
    public Flowable MatchTailElement(Sexp exp, Frame cframe, Environment env, Globals globals) {
        if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.StatsCustomAction)) != null) {
            return MatchRestElements(((Compound)(exp)).cdr, cframe, env, globals);
        }
        return KStream.theEmptyStream;
    }
    /// <summary>
    /// Same rule as BindHeadElement: the first argument goes to ActionFunction and the remainder to
    /// a ParamsSymbol segment; no arguments fail.
    /// </summary>
    public Flowable MatchRestElements(Compound exp, Frame cframe, Environment env, Globals globals) {
        if (exp != Compound.nil) {
            cframe = cframe.addBinding(new Binding(MigrationSymbols.ActionFunction, exp.car));
            exp = exp.cdr;
        } else {
            return KStream.theEmptyStream;
        }
        return BindRestSegmentAtom(exp, exp, cframe, env, globals);
    }
    public Flowable BindRestSegmentAtom(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
        return (cframe = cframe.addBinding(new Binding(MigrationSymbols.ParamsSymbol, new SegmentAtom(exp, Compound.nil))));
    }
    /// <summary>
    /// Entry matcher for body 0: args must hold exactly one item, and that item must be a
    /// SegmentAtom, whose elements are then searched for DefList forms.
    /// </summary>
    public Flowable MatchSingleElementPattern(Compound exp, Environment env, Globals globals) {
        Frame frame = PairFrame.nil;
        if (!(exp == Compound.nil || exp.cdr != Compound.nil)) {
            return MatchSingleSegment(exp.car, frame, env, globals);
        }
        return KStream.theEmptyStream;
    }
    public Flowable MatchSingleSegment(Sexp exp, Frame cframe, Environment env, Globals globals) {
        if (exp is SegmentAtom) {
            return BindSingleSegmentValue(((SegmentAtom)exp).segmentValue(), cframe, env, globals);
        }
        return KStream.theEmptyStream;
    }
    public Flowable BindSingleSegmentValue(Compound exp, Frame cframe, Environment env, Globals globals) {
        return MatchRepeatedElements(exp, exp, cframe, env, globals);
    }
    /// <summary>
    /// Scans exp for an element of the form (DefListKeyword modifiers decls). S1 is a SegmentAtom
    /// from iseg up to the current position, and setEnd moves its end as the scan advances, so the
    /// binding already in cframe grows with it. On a hit, the frame is interleaved with a promise
    /// (label 1) that restarts the scan after the hit from the original frame, yielding later
    /// matches lazily.
    /// </summary>
    public Flowable MatchRepeatedElements(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
        Frame orig = cframe;
        Flowable cflows;
        // Example: for (a (DefList m d) b), a fails and S1 becomes (a); the second element binds
        // Modifiers m, Decls d and S2 (b); the promise then scans (b) with S1 (a (DefList m d))
        // and finds nothing more.
        SegmentAtom spval = new SegmentAtom(iseg, exp);
        cframe = cframe.addBinding(new Binding(MigrationSymbols.S1, spval));
        while (exp != Compound.nil) {
            if ((cflows = MatchNextElement(exp, cframe, env, globals)) != KStream.theEmptyStream) {
                return cflows.interleave(new GenericPromise(this, 1, new object[5]{exp, iseg, orig, env, globals}));
            }
            exp = exp.cdr;
            spval.setEnd(exp);
        }
        // Reached only after every element failed; with exp now nil this returns the empty stream.
        return MatchNextElement(exp, cframe, env, globals);
    }
    /// <summary>
    /// Tests only the element at exp; on success label 0 binds S2 to the elements after it.
    /// </summary>
    public Flowable MatchNextElement(Compound exp, Frame cframe, Environment env, Globals globals) {
        if (!(exp == Compound.nil)) {
            Flowable matches = MatchRepeatedFunctor(exp.car, cframe, env, globals);
            return matches.flatmap(new GenericInternalFunction(this, 0, new object[3]{exp.cdr, env, globals}));
        }
        return KStream.theEmptyStream;
    }
    public Flowable BindElementSegment(Compound exp, Frame cframe, Environment env, Globals globals) {
        return BindRemainderSegment(exp, exp, cframe, env, globals);
    }
    public Flowable BindRemainderSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
        return (cframe = cframe.addBinding(new Binding(MigrationSymbols.S2, new SegmentAtom(exp, Compound.nil))));
    }
    /// <summary>
    /// The element must be a DefListKeyword form; its arguments go to MatchTwoElementBinding.
    /// </summary>
    public Flowable MatchRepeatedFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
        if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.DefListKeyword)) != null) {
            return MatchTwoElementBinding(((Compound)exp).cdr, cframe, env, globals);
        }
        return KStream.theEmptyStream;
    }
    /// <summary>
    /// Requires exactly two items, bound as Modifiers then Decls; (m d) binds both, while (m) or (m
    /// d e) fail.
    /// </summary>
    public Flowable MatchTwoElementBinding(Compound exp, Frame cframe, Environment env, Globals globals) {
        if (exp.Length() == 2) {
            cframe = cframe.addBinding(new Binding(MigrationSymbols.Modifiers, exp.car));
            exp = exp.cdr;
            cframe = cframe.addBinding(new Binding(MigrationSymbols.Decls, exp.car));
            exp = exp.cdr;
            return cframe;
        }
        return KStream.theEmptyStream;
    }
    /// <summary>
    /// Builds Segment(S1..., Decls..., S2...), each part spliced by crossAppend, so the DefList
    /// form is replaced by what Decls holds, and passes that one segment to
    /// ReplaceDeclarationsToExpressions. With S1 (a), Decls holding (x y) and S2 (b), the segment
    /// is built from a, x, y, b.
    /// </summary>
    public Flowable ExpandRuleResult(Environment env, Globals globals) {
        return env.lookupVariable(MigrationSymbols.ReplaceDeclarationsToExpressions).apply(env.lookupVariable(MigrationSymbols.SegmentSymbol).apply(env.lookupVariable(MigrationSymbols.S1).crossAppend(env.lookupVariable(MigrationSymbols.Decls).crossAppend(env.lookupVariable(MigrationSymbols.S2).crossAppend(Compound.nil))), null, globals).crossCons(Compound.nil), null, globals);
    }
    /// <summary>
    /// The labels passed to GenericInternalFunction and GenericPromise in this class land here. The
    /// state array holds the values captured when the continuation was made, and arg holds the
    /// value or frame from the previous step. Labels 6 and 5 form the or chain of ExpandDefinition,
    /// 4 and 3 bind Rest after a bag match, 2 expands one body-0 match, 1 resumes the DefList scan,
    /// and 0 binds S2.
    /// </summary>
    public override Flowable call(int label, object[] state, Sexp arg) {
        Flowable result = null;
        switch (label) {
            case 6: result = ReduceCondition(arg, (Environment)state[0], (Globals)state[1]); break;
            case 5: result = ReduceConditionFalse(arg, (Environment)state[0], (Globals)state[1]); break;
            case 4: result = MatchSegmentElements((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]); break;
            case 3: result = BindSequenceSegment((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]); break;
            case 2: 
                // Label 2 adjoins the match frame to the closure's own env field, not to an
                // environment from state, and routes the result through the shared static
                // InternalFunction.addjoinresult.
                InternalFunction.addjoinresult = env.adjoin(arg.getHead());
                result = ExpandRuleResult(InternalFunction.addjoinresult, (Globals)state[0]);
                break;
            case 1: result = MatchRepeatedElements(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]); break;
            case 0: result = BindElementSegment((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]); break;
        }
        return result;
    }
    /// <summary>
    /// Runs the body chosen by closureid: each case first matches args and, only on a match,
    /// adjoins the first frame to the closure environment and runs the body.
    /// </summary>
    public override Flowable apply(Compound args, Flowable exp, Globals globals) {
        Flowable result = null;
        Flowable h = null;
        switch (closureid) {
            
            case 3: 
                h = MatchSingleToken(args, env, globals);
                if (h != KStream.theEmptyStream) {
                    result = ReduceSequence(env.adjoin(h.getHead()), globals);
                }
                break;
            
            case 2: 
                h = MatchSingleIdentifier(args, env, globals);
                if (h != KStream.theEmptyStream) {
                    result = ApplyRewriteRule(env.adjoin(h.getHead()), globals);
                }
                break;
            
            case 1: 
                h = BindSingleArgument(args, env, globals);
                if (h != KStream.theEmptyStream) {
                    result = ExpandDefinition(env.adjoin(h.getHead()), globals);
                }
                break;
            
            case 0: 
                h = MatchSingleElementPattern(args, env, globals);
                if (h != KStream.theEmptyStream) {
                    // When exp is CallXOperator, every match of the DefList scan is expanded
                    // through label 2 and flatmap combines the results lazily; otherwise only the
                    // first match is expanded.
                    if (exp != MigrationSymbols.CallXOperator) {
                        result = ExpandRuleResult(env.adjoin(h.getHead()), globals);
                    } else {
                        Flowable matches = h;
                        result = matches.flatmap(new GenericInternalFunction(this, 2, new object[1]{globals}));
                    }
                }
                break;
            
        }
        
        // With no match, the outcome depends on exp: CallXOperator gives the empty stream, a
        // SymbolAtom is returned as is, and anything else raises OutOfTheLanguageException.
        if (h == KStream.theEmptyStream) {
            if (exp == MigrationSymbols.CallXOperator) {
                result = KStream.theEmptyStream;
            } else if (exp is SymbolAtom) {
                result = exp;
            } else {
                throw new OutOfTheLanguageException(exp);
            }
        }
        return result;
    }
    /// <summary>
    /// Rebinds the same body, by its closureid, to another environment; globals is passed as null
    /// because the constructor does not keep it.
    /// </summary>
    public override ClosureAtom getcopy(Environment env) {
        return new RuleClosure(closureid, env, null);
    }
}
}
