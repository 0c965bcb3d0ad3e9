/*
 * Rewrites one Kablok expression into a new call expression. It matches the expression against a
 * few shapes, then applies functions looked up in the environment. apply picks one of four entry
 * paths by closureid, and each path first binds its lone argument as Expression. Match methods
 * then check the head and return a Frame on success or KStream.theEmptyStream on failure.
 * Alternative shapes are tried by interleaving a first match with a GenericPromise, and list tails
 * are walked by flatmapping a GenericInternalFunction; both come back into this object through
 * call, which dispatches on an integer label. The closureid 2 path also defines ArgType, and may
 * reassign it, before choosing among typed branches, so its steps must run in order.
 */
namespace Zenletia.VBUpgrade.Closures11 {
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.exceptions;
    using Zenletia.Kablok.Runtime.utils;
    using Zenletia.Kablok.Runtime.matcher;
        
    /// <summary>
    /// Closure that holds the environment given to its ClosureAtom base plus a closureid selecting
    /// its behavior; closureid is a plain public field, so it is serialized along with the object.
    /// </summary>
    [System.Serializable()]
    public class StreamClosure2 : ClosureAtom {
        /// <summary>
        /// Entry binding for closureid 3. It accepts an argument list of exactly one element and
        /// returns a fresh frame binding Expression to it. For (e) this gives a frame with
        /// Expression = e. For () or (e f) the test fails, and the empty stream tells apply that no
        /// binding was made.
        /// </summary>
        public Flowable BindSingleOperand(Compound exp, Environment env, Globals globals) {
            // Starts from the empty frame, so the returned frame holds only the Expression
            // binding.
            Frame _ = PairFrame.nil;
            // Passes only when the list is non-empty and its tail is nil, that is, when it has
            // exactly one element.
            if (!(((exp) == (Compound.nil)) || ((exp.cdr) != (Compound.nil)))) {
                _ = _.addBinding(new Binding(KeywordSymbols.Expression, ((Flowable)(exp.car))));
                return _;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        
        /// <summary>
        /// Thin entry for closureid 3; apply calls it with the environment already extended by the
        /// Expression frame.
        /// </summary>
        public Flowable EvaluateWithEnvironment(Environment env, Globals globals) {
            return EvaluateMainBody(env, globals);
        }
        
        
        public Flowable EvaluateMainBody(Environment env, Globals globals) {
            // Expression was bound by BindSingleOperand; getHead takes its value as the Sexp to be
            // matched.
            Sexp head = env.lookupVariable(KeywordSymbols.Expression).getHead();
            Flowable _0 = null;
            Frame frame = PairFrame.nil;
            // Matches against an empty frame. When the combined stream is not empty, only its
            // first frame is adjoined, so whichever shape the interleave yields first decides
            // which Args binding is used.
            if (!(((_0 = InterleavePromiseFirst(head, frame, env, globals)) == (KStream.theEmptyStream)))) {
                env = env.adjoin(((Frame)(_0.getHead())));
                // Applies the environment's Funcall to a list built with crossCons: Id applied to
                // the cached IsErrorCompound, then ToRes applied to the one-element list holding
                // Args. The compound is created on first use and stored back into
                // VisualBasicAliasTable, so later calls reuse the same object.
                return env.lookupVariable(KeywordSymbols.FuncallKeyword).apply(env.lookupVariable(KeywordSymbols.IdKeyword).apply(((VisualBasicAliasTable.IsErrorCompound != null) ? VisualBasicAliasTable.IsErrorCompound : (VisualBasicAliasTable.IsErrorCompound = new Compound(((Sexp)(VisualBasicAliasTable.VbIsErrorFunctionName)), ((Compound)(Compound.nil))))), (Flowable)null, globals).crossCons(env.lookupVariable(KeywordSymbols.ToRes).apply(env.lookupVariable(KeywordSymbols.Args).crossCons(((Flowable)(Compound.nil))), (Flowable)null, globals).crossCons(((Flowable)(Compound.nil)))), (Flowable)null, globals);
            }
            else {
                _0 = PairFrame.nil;
                // No shape matched, so this path yields Compound.nil instead of a rewritten
                // expression.
                return Compound.nil;
            }
        }
        
        
        /// <summary>
        /// Produces frames for both accepted shapes of the Expression head. The direct
        /// ParamListType form comes from MatchFunctorArgs now, and the CallType form comes later
        /// through label 15. initialFrame keeps the incoming frame so the deferred alternative
        /// starts from the same point as the first.
        /// </summary>
        public Flowable InterleavePromiseFirst(Sexp exp, Frame cframe, Environment env, Globals globals) {
            Frame initialFrame = cframe;
            Flowable _1 = null;
            // First alternative: a ParamListType form with a single operand, bound as Args.
            _1 = MatchFunctorArgs(exp, cframe, env, globals);
            Flowable _0 = _1;
            StreamClosure2 target = this;
            int label = 15;
            // Slot order (exp, initial frame, env, globals) must agree with the casts in call case
            // 15.
            object[] state = new object[4];
            state[0] = exp;
            state[1] = initialFrame;
            state[2] = env;
            state[3] = globals;
            // The promise carries label 15 and the saved state; call dispatches it to
            // ResumeInterleavePromise.
            return _0.interleave(((Forzable)(new GenericPromise(target, label, state))));
        }
        
        
        /// <summary>
        /// Deferred half of InterleavePromiseFirst, reached through call case 15.
        /// </summary>
        public Flowable ResumeInterleavePromise(Sexp exp, Frame cframe, Environment env, Globals globals) {
            return MatchFunctorThenRest(exp, cframe, env, globals);
        }
        
        
        /// <summary>
        /// Accepts a CallType form. wfeFunctorCheckExpression yields null on a mismatch; otherwise
        /// the cdr of its result is treated as the operand list.
        /// </summary>
        public Flowable MatchFunctorThenRest(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (!(((exp = WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp)(KeywordSymbols.CallType)))) == null))) {
                return FlatMapOverArgs(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        
        /// <summary>
        /// Requires at least two operands. The first is skipped without inspection, the second must
        /// pass MatchFunctorBody, and any further operands go to SequenceExpressions for each frame
        /// that match produces. For operands (f (ParamListType a) x y), f is skipped, a becomes
        /// Args and (x y) is walked. For (f) or (), the empty stream comes back.
        /// </summary>
        public Flowable FlatMapOverArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
            {
                // An empty operand list fails at once; otherwise the first operand is dropped.
                bool tmp0_ = (exp) == (Compound.nil);
                tmp0_ = !(tmp0_);
                if (tmp0_) {
                    exp = exp.cdr;
                } else {
                    return KStream.theEmptyStream;
                }
            }
            if (!(((exp) == (Compound.nil)))) {
                // The second operand decides the Args binding; a failed match gives the empty
                // stream, which flatmap passes on.
                Flowable matches = MatchFunctorBody(exp.car, cframe, env, globals);
                StreamClosure2 target = this;
                int label = 14;
                object[] state = new object[3];
                // Stores the rest of the list, env and globals but not the frame, because call
                // case 14 receives each matched frame as its arg.
                state[0] = exp.cdr;
                state[1] = env;
                state[2] = globals;
                // Each frame from matches is fed through call case 14 to SequenceExpressions with
                // the remaining operands.
                return matches.flatmap(((InternalFunction)(new GenericInternalFunction(target, label, state))));
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        
        /// <summary>
        /// Starts SequenceExpressionLoop with the same list as both the cursor and iseg.
        /// </summary>
        public Flowable SequenceExpressions(Compound exp, Frame cframe, Environment env, Globals globals) {
            return SequenceExpressionLoop(exp, exp, cframe, env, globals);
        }
        
        
        /// <summary>
        /// Walks the remaining operands and accepts each one, because ReturnCurrentFrame hands back
        /// the frame it is given. While results are singletons the loop advances in place. A
        /// non-singleton result is continued per frame through label 13 with the rest of the list.
        /// </summary>
        public Flowable SequenceExpressionLoop(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            Flowable _0 = null;
            Frame current = cframe;
            while (!(((exp) == (Compound.nil)))) {
                // A result equal to the empty stream ends the walk early; ReturnFrameIfNil then
                // gives the empty stream because the list is not yet exhausted.
                if (!(((_0 = ReturnCurrentFrame(exp.car, current, env, globals)) == (KStream.theEmptyStream)))) {
                    exp = exp.cdr;
                    // Singleton results are unwrapped and carried to the next element without
                    // building a continuation.
                    if (_0.isSingletonStream()) {
                        current = ((Frame)(_0.getHead()));
                    }
                    else {
                        // exp already points past the accepted element, so the continuation
                        // resumes at the next one; iseg is passed through unchanged.
                        Flowable pending = _0;
                        StreamClosure2 target = this;
                        int label = 13;
                        object[] state = new object[4];
                        state[0] = exp;
                        state[1] = iseg;
                        state[2] = env;
                        state[3] = globals;
                        return pending.flatmap(((InternalFunction)(new GenericInternalFunction(target, label, state))));
                    }
                } else {
                    return ReturnFrameIfNil(exp, cframe, env, globals);
                }
            }
            ;
            // The loop exits only with exp nil, so ReturnFrameIfNil returns cframe, the frame this
            // call started with.
            return ReturnFrameIfNil(exp, cframe, env, globals);
        }
        
        
        /// <summary>
        /// Accepts any element and returns the frame unchanged.
        /// </summary>
        public Flowable ReturnCurrentFrame(Sexp exp, Frame cframe, Environment env, Globals globals) {
            return cframe;
        }
        
        
        /// <summary>
        /// Succeeds only on an exhausted list, returning cframe; any leftover tail yields the empty
        /// stream.
        /// </summary>
        public Flowable ReturnFrameIfNil(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (((exp) == (Compound.nil))) {
                return cframe;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        
        /// <summary>
        /// Second-operand check of the CallType shape: a ParamListType form whose single operand
        /// becomes Args.
        /// </summary>
        public Flowable MatchFunctorBody(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (!(((exp = WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp)(KeywordSymbols.ParamListType)))) == null))) {
                return BindLastOperand(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        
        /// <summary>
        /// Uses the same one-element rule as BindSingleOperand, but extends the frame being built
        /// instead of starting a new one. For operands (a) the frame gains Args = a.
        /// </summary>
        public Flowable BindLastOperand(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (!(((exp) == (Compound.nil)) || ((exp.cdr) != (Compound.nil)))) {
                cframe = cframe.addBinding(new Binding(KeywordSymbols.Args, ((Flowable)(exp.car))));
                return cframe;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        
        /// <summary>
        /// Direct ParamListType shape for closureid 3; its one operand is bound to Args through
        /// BindOperandSlot.
        /// </summary>
        public Flowable MatchFunctorArgs(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (!(((exp = WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp)(KeywordSymbols.ParamListType)))) == null))) {
                return BindOperandSlot(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        
        /// <summary>
        /// Exactly one operand is required, and it is added to cframe as Args; zero or two operands
        /// give the empty stream.
        /// </summary>
        public Flowable BindOperandSlot(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (!(((exp) == (Compound.nil)) || ((exp.cdr) != (Compound.nil)))) {
                cframe = cframe.addBinding(new Binding(KeywordSymbols.Args, ((Flowable)(exp.car))));
                return cframe;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        
        /// <summary>
        /// Entry binding for closureid 2, with the same exactly-one-element rule as
        /// BindSingleOperand.
        /// </summary>
        public Flowable BindSingleOperandFromEnv(Compound exp, Environment env, Globals globals) {
            Frame _ = PairFrame.nil;
            if (!(((exp) == (Compound.nil)) || ((exp.cdr) != (Compound.nil)))) {
                _ = _.addBinding(new Binding(KeywordSymbols.Expression, ((Flowable)(exp.car))));
                return _;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        
        /// <summary>
        /// Thin entry for closureid 2, called by apply after the Expression frame is adjoined.
        /// </summary>
        public Flowable EvaluateNextFromEnv(Environment env, Globals globals) {
            return EvaluateNextBody(env, globals);
        }
        
        
        /// <summary>
        /// Requires the Expression head to be a ParamListType form with one operand, bound as
        /// Param, and then runs DefineAndSolve in the extended environment. Any other shape gives
        /// Compound.nil.
        /// </summary>
        public Flowable EvaluateNextBody(Environment env, Globals globals) {
            Sexp head = env.lookupVariable(KeywordSymbols.Expression).getHead();
            Flowable _0 = null;
            Frame frame = PairFrame.nil;
            // Only the first frame of the match result is adjoined to env.
            if (!(((_0 = MatchDefineFunctor(head, frame, env, globals)) == (KStream.theEmptyStream)))) {
                env = env.adjoin(((Frame)(_0.getHead())));
                return DefineAndSolve(env, globals);
            }
            else {
                _0 = PairFrame.nil;
                return Compound.nil;
            }
        }
        
        
        /// <summary>
        /// Runs three steps for their effect on env before choosing a branch, each forced with
        /// forceAllSolutions and its value discarded. It defines ArgType from the symbol table's
        /// GetType applied to Param, lets AssignVariableBranch replace ArgType for some shapes, and
        /// applies LogDifferentBehaviorEwi to the cached IsEmptyCompound list. The order matters:
        /// AssignVariableBranch reads ArgType, and EvaluateMultiBranch reads whatever value it
        /// leaves.
        /// </summary>
        public Flowable DefineAndSolve(Environment env, Globals globals) {
            ((Sexp)(env.defineVariable(KeywordSymbols.ArgType, MUtils.the_sexecuting(KeywordSymbols.GetType, env.lookupVariable(KeywordSymbols.SymbolTable)).apply(env.lookupVariable(KeywordSymbols.Param).crossCons(((Flowable)(Compound.nil))), (Flowable)null, globals)))).forceAllSolutions();
            // Must follow the defineVariable of ArgType above, since it looks ArgType up and may
            // set it again.
            AssignVariableBranch(env, globals).forceAllSolutions();
            Flowable logWarning = env.lookupVariable(KeywordSymbols.LogDifferentBehaviorEwi);
            // The two-element list of IsEmptyName and ComparisonPhrase is built once and cached in
            // VisualBasicAliasTable.IsEmptyCompound.
            logWarning.apply(((VisualBasicAliasTable.IsEmptyCompound != null) ? VisualBasicAliasTable.IsEmptyCompound : (VisualBasicAliasTable.IsEmptyCompound = new Compound(((Sexp)(VisualBasicAliasTable.IsEmptyName)), new Compound(((Sexp)(VisualBasicAliasTable.ComparisonPhrase)), ((Compound)(Compound.nil)))))), (Flowable)null, globals).forceAllSolutions();
            // Its result is the value returned by the whole closureid 2 path.
            return EvaluateMultiBranch(env, globals);
        }
        
        
        /// <summary>
        /// Picks the rewrite by testing the ArgType value in a fixed order, and the first match
        /// wins: VbNumericType, VbBooleanType, VbDateType, the StringType shapes, the VariantType
        /// and object shapes, then a fallback. Each branch applies Funcall, or VbIs for the
        /// fallback, to arguments built around ToRes or ForceToScalar of Param. Param must
        /// therefore already be bound, as EvaluateNextBody ensures.
        /// </summary>
        public Flowable EvaluateMultiBranch(Environment env, Globals globals) {
            // ArgType here is the value left by DefineAndSolve, possibly replaced in
            // AssignVariableBranch.
            Sexp head = env.lookupVariable(KeywordSymbols.ArgType).getHead();
            Flowable _0 = null;
            Frame frame = PairFrame.nil;
            // The type checks return the frame they are given, here PairFrame.nil, so adjoining it
            // adds no bindings.
            if (!(((_0 = CheckTypeFirst(head, PairFrame.nil, env, globals)) == (KStream.theEmptyStream)))) {
                env = env.adjoin(((Frame)(_0.getHead())));
                // Numeric case: Funcall gets two arguments, the Dot of ToRes(Param) with
                // Id(EqualsCompound), and VisualBasicAliasTable.ZeroValue.
                return env.lookupVariable(KeywordSymbols.FuncallKeyword).apply(env.lookupVariable(KeywordSymbols.DotKeyword).apply(env.lookupVariable(KeywordSymbols.ToRes).apply(env.lookupVariable(KeywordSymbols.Param).crossCons(((Flowable)(Compound.nil))), (Flowable)null, globals).crossCons(env.lookupVariable(KeywordSymbols.IdKeyword).apply(((VisualBasicAliasTable.EqualsCompound != null) ? VisualBasicAliasTable.EqualsCompound : (VisualBasicAliasTable.EqualsCompound = new Compound(((Sexp)(VisualBasicAliasTable.EqualsName)), ((Compound)(Compound.nil))))), (Flowable)null, globals).crossCons(((Flowable)(Compound.nil)))), (Flowable)null, globals).crossCons(((Sexp)(VisualBasicAliasTable.ZeroValue)).crossCons(((Flowable)(Compound.nil)))), (Flowable)null, globals);
            }
            else if (!(((_0 = CheckTypeBranch(head, PairFrame.nil, env, globals)) == (KStream.theEmptyStream)))) {
                env = env.adjoin(((Frame)(_0.getHead())));
                // Boolean case: the same Dot of ToRes(Param) with Id(EqualsCompound), but compared
                // against Globals.FALSE instead of ZeroValue.
                return env.lookupVariable(KeywordSymbols.FuncallKeyword).apply(env.lookupVariable(KeywordSymbols.DotKeyword).apply(env.lookupVariable(KeywordSymbols.ToRes).apply(env.lookupVariable(KeywordSymbols.Param).crossCons(((Flowable)(Compound.nil))), (Flowable)null, globals).crossCons(env.lookupVariable(KeywordSymbols.IdKeyword).apply(((VisualBasicAliasTable.EqualsCompound != null) ? VisualBasicAliasTable.EqualsCompound : (VisualBasicAliasTable.EqualsCompound = new Compound(((Sexp)(VisualBasicAliasTable.EqualsName)), ((Compound)(Compound.nil))))), (Flowable)null, globals).crossCons(((Flowable)(Compound.nil)))), (Flowable)null, globals).crossCons(((Sexp)(Globals.FALSE)).crossCons(((Flowable)(Compound.nil)))), (Flowable)null, globals);
            }
            else if (!(((_0 = CheckNotTypeBranch(head, PairFrame.nil, env, globals)) == (KStream.theEmptyStream)))) {
                env = env.adjoin(((Frame)(_0.getHead())));
                // Date case: the second Funcall argument is itself a Funcall of
                // Dot(Id(DateTimeCompound), Id(FromOADateCompound)) applied to ZeroValue, so the
                // comparison target is built as a nested call expression.
                return env.lookupVariable(KeywordSymbols.FuncallKeyword).apply(env.lookupVariable(KeywordSymbols.DotKeyword).apply(env.lookupVariable(KeywordSymbols.ToRes).apply(env.lookupVariable(KeywordSymbols.Param).crossCons(((Flowable)(Compound.nil))), (Flowable)null, globals).crossCons(env.lookupVariable(KeywordSymbols.IdKeyword).apply(((VisualBasicAliasTable.EqualsCompound != null) ? VisualBasicAliasTable.EqualsCompound : (VisualBasicAliasTable.EqualsCompound = new Compound(((Sexp)(VisualBasicAliasTable.EqualsName)), ((Compound)(Compound.nil))))), (Flowable)null, globals).crossCons(((Flowable)(Compound.nil)))), (Flowable)null, globals).crossCons(env.lookupVariable(KeywordSymbols.FuncallKeyword).apply(env.lookupVariable(KeywordSymbols.DotKeyword).apply(env.lookupVariable(KeywordSymbols.IdKeyword).apply(((VisualBasicAliasTable.DateTimeCompound != null) ? VisualBasicAliasTable.DateTimeCompound : (VisualBasicAliasTable.DateTimeCompound = new Compound(((Sexp)(VisualBasicAliasTable.DateTimeName)), ((Compound)(Compound.nil))))), (Flowable)null, globals).crossCons(env.lookupVariable(KeywordSymbols.IdKeyword).apply(((VisualBasicAliasTable.FromOADateCompound != null) ? VisualBasicAliasTable.FromOADateCompound : (VisualBasicAliasTable.FromOADateCompound = new Compound(((Sexp)(VisualBasicAliasTable.FromOADateName)), ((Compound)(Compound.nil))))), (Flowable)null, globals).crossCons(((Flowable)(Compound.nil)))), (Flowable)null, globals).crossCons(((Sexp)(VisualBasicAliasTable.ZeroValue)).crossCons(((Flowable)(Compound.nil)))), (Flowable)null, globals).crossCons(((Flowable)(Compound.nil)))), (Flowable)null, globals);
            }
            else if (!(((_0 = InterleaveSegmentPromise(head, frame, env, globals)) == (KStream.theEmptyStream)))) {
                env = env.adjoin(((Frame)(_0.getHead())));
                // String case: Funcall of Dot(Id(StringCompound), Id(IsNullOrEmptyCompound)).
                // ForceToScalar(Param) is added through crossAppend, where the other branches use
                // crossCons.
                return env.lookupVariable(KeywordSymbols.FuncallKeyword).apply(env.lookupVariable(KeywordSymbols.DotKeyword).apply(env.lookupVariable(KeywordSymbols.IdKeyword).apply(((VisualBasicAliasTable.StringCompound != null) ? VisualBasicAliasTable.StringCompound : (VisualBasicAliasTable.StringCompound = new Compound(((Sexp)(VisualBasicAliasTable.StringName)), ((Compound)(Compound.nil))))), (Flowable)null, globals).crossCons(env.lookupVariable(KeywordSymbols.IdKeyword).apply(((VisualBasicAliasTable.IsNullOrEmptyCompound != null) ? VisualBasicAliasTable.IsNullOrEmptyCompound : (VisualBasicAliasTable.IsNullOrEmptyCompound = new Compound(((Sexp)(VisualBasicAliasTable.IsNullOrEmptyName)), ((Compound)(Compound.nil))))), (Flowable)null, globals).crossCons(((Flowable)(Compound.nil)))), (Flowable)null, globals).crossCons(env.lookupVariable(KeywordSymbols.ForceToScalar).apply(env.lookupVariable(KeywordSymbols.Param).crossCons(((Flowable)(Compound.nil))), (Flowable)null, globals).crossAppend(((Flowable)(Compound.nil)))), (Flowable)null, globals);
            }
            else if (!(((_0 = InterleaveBranchPromise(head, frame, env, globals)) == (KStream.theEmptyStream)))) {
                env = env.adjoin(((Frame)(_0.getHead())));
                // Variant or object case: Funcall of Dot(Id(ObjectCompound), Id(EqualsCompound))
                // with two arguments, ToRes(Param) and Nothing applied to an empty list.
                return env.lookupVariable(KeywordSymbols.FuncallKeyword).apply(env.lookupVariable(KeywordSymbols.DotKeyword).apply(env.lookupVariable(KeywordSymbols.IdKeyword).apply(((VisualBasicAliasTable.ObjectCompound != null) ? VisualBasicAliasTable.ObjectCompound : (VisualBasicAliasTable.ObjectCompound = new Compound(((Sexp)(VisualBasicAliasTable.ObjectName)), ((Compound)(Compound.nil))))), (Flowable)null, globals).crossCons(env.lookupVariable(KeywordSymbols.IdKeyword).apply(((VisualBasicAliasTable.EqualsCompound != null) ? VisualBasicAliasTable.EqualsCompound : (VisualBasicAliasTable.EqualsCompound = new Compound(((Sexp)(VisualBasicAliasTable.EqualsName)), ((Compound)(Compound.nil))))), (Flowable)null, globals).crossCons(((Flowable)(Compound.nil)))), (Flowable)null, globals).crossCons(env.lookupVariable(KeywordSymbols.ToRes).apply(env.lookupVariable(KeywordSymbols.Param).crossCons(((Flowable)(Compound.nil))), (Flowable)null, globals).crossCons(env.lookupVariable(KeywordSymbols.NothingKeyword).apply(((Compound)(Compound.nil)), (Flowable)null, globals).crossCons(((Flowable)(Compound.nil))))), (Flowable)null, globals);
            }
            else {
                _0 = PairFrame.nil;
                env = env.adjoin(((Frame)(_0.getHead())));
                // No test matched, so the result applies VbIs instead of Funcall to ToRes(Param)
                // and Nothing().
                return env.lookupVariable(KeywordSymbols.VbIsKeyword).apply(env.lookupVariable(KeywordSymbols.ToRes).apply(env.lookupVariable(KeywordSymbols.Param).crossCons(((Flowable)(Compound.nil))), (Flowable)null, globals).crossCons(env.lookupVariable(KeywordSymbols.NothingKeyword).apply(((Compound)(Compound.nil)), (Flowable)null, globals).crossCons(((Flowable)(Compound.nil)))), (Flowable)null, globals);
            }
        }
        
        
        /// <summary>
        /// Covers three shapes of the ArgType value. VariantType is matched now through
        /// MatchBranchSegment. Through label 12 comes the ObjectType shape, which is itself
        /// interleaved with the ObjType shape via label 11. All three start from the frame kept in
        /// initialFrame.
        /// </summary>
        public Flowable InterleaveBranchPromise(Sexp exp, Frame cframe, Environment env, Globals globals) {
            Frame initialFrame = cframe;
            Flowable _1 = null;
            _1 = MatchBranchSegment(exp, cframe, env, globals);
            Flowable _0 = _1;
            StreamClosure2 target = this;
            int label = 12;
            object[] state = new object[4];
            state[0] = exp;
            state[1] = initialFrame;
            state[2] = env;
            state[3] = globals;
            return _0.interleave(((Forzable)(new GenericPromise(target, label, state))));
        }
        
        
        /// <summary>
        /// Third alternative of InterleaveBranchPromise, reached through call case 11.
        /// </summary>
        public Flowable ResumeBranchPromise(Sexp exp, Frame cframe, Environment env, Globals globals) {
            return MatchBranchFunctor(exp, cframe, env, globals);
        }
        
        
        /// <summary>
        /// Second alternative, reached through call case 12, which then chains label 11 onto it.
        /// </summary>
        public Flowable ResumeBranchSequence(Sexp exp, Frame cframe, Environment env, Globals globals) {
            return MatchBranchTail(exp, cframe, env, globals);
        }
        
        
        /// <summary>
        /// ObjType form with no operands at all; ReturnFrameIfEmpty rejects any operand.
        /// </summary>
        public Flowable MatchBranchFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (!(((exp = WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp)(KeywordSymbols.ObjType)))) == null))) {
                return ReturnFrameIfEmpty(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        
        /// <summary>
        /// Accepts only an empty operand list and returns cframe unchanged.
        /// </summary>
        public Flowable ReturnFrameIfEmpty(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (((exp) == (Compound.nil))) {
                return cframe;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        
        /// <summary>
        /// ObjectType form with no operands.
        /// </summary>
        public Flowable MatchBranchTail(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (!(((exp = WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp)(KeywordSymbols.ObjectType)))) == null))) {
                return ReturnFrameOrEmpty(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        
        public Flowable ReturnFrameOrEmpty(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (((exp) == (Compound.nil))) {
                return cframe;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        
        /// <summary>
        /// VariantType form with any number of operands, including none; the operands are bound as
        /// a segment.
        /// </summary>
        public Flowable MatchBranchSegment(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (!(((exp = WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp)(KeywordSymbols.VariantType)))) == null))) {
                return BindBranchSegment(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        
        public Flowable BindBranchSegment(Compound exp, Frame cframe, Environment env, Globals globals) {
            return BindSegmentAtom(exp, exp, cframe, env, globals);
        }
        
        
        /// <summary>
        /// Binds Options to a SegmentAtom over the whole operand list. There is no rejection path
        /// here, so any VariantType head passes this step.
        /// </summary>
        public Flowable BindSegmentAtom(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            return cframe = cframe.addBinding(new Binding(KeywordSymbols.Options, ((Flowable)(new SegmentAtom(exp, ((Compound)(Compound.nil)))))));
        }
        
        
        /// <summary>
        /// Covers two StringType-related shapes. One is a bare StringType form with no operands.
        /// The other, through label 10, is a FunTypeType form whose first operand is such a bare
        /// StringType form.
        /// </summary>
        public Flowable InterleaveSegmentPromise(Sexp exp, Frame cframe, Environment env, Globals globals) {
            Frame initialFrame = cframe;
            Flowable _1 = null;
            _1 = MatchSegmentHead(exp, cframe, env, globals);
            Flowable _0 = _1;
            StreamClosure2 target = this;
            int label = 10;
            object[] state = new object[4];
            state[0] = exp;
            state[1] = initialFrame;
            state[2] = env;
            state[3] = globals;
            return _0.interleave(((Forzable)(new GenericPromise(target, label, state))));
        }
        
        
        /// <summary>
        /// Deferred half of InterleaveSegmentPromise, reached through call case 10.
        /// </summary>
        public Flowable ResumeSegmentPromise(Sexp exp, Frame cframe, Environment env, Globals globals) {
            return MatchSegmentFunctor(exp, cframe, env, globals);
        }
        
        
        /// <summary>
        /// FunTypeType form; its operands go to FlatMapSegmentArgs.
        /// </summary>
        public Flowable MatchSegmentFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (!(((exp = WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp)(KeywordSymbols.FunTypeType)))) == null))) {
                return FlatMapSegmentArgs(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        
        /// <summary>
        /// Unlike FlatMapOverArgs, nothing is skipped. The first operand must be a bare StringType
        /// form, and the rest are walked by SequenceSegments via label 9. For operands
        /// ((StringType) x) the match succeeds; for () it fails.
        /// </summary>
        public Flowable FlatMapSegmentArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (!(((exp) == (Compound.nil)))) {
                Flowable matches = MatchSegmentBody(exp.car, cframe, env, globals);
                StreamClosure2 target = this;
                int label = 9;
                object[] state = new object[3];
                state[0] = exp.cdr;
                state[1] = env;
                state[2] = globals;
                return matches.flatmap(((InternalFunction)(new GenericInternalFunction(target, label, state))));
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        
        public Flowable SequenceSegments(Compound exp, Frame cframe, Environment env, Globals globals) {
            return SequenceSegmentLoop(exp, exp, cframe, env, globals);
        }
        
        
        /// <summary>
        /// Same walk as SequenceExpressionLoop: every element is accepted and the frame is returned
        /// once the list is exhausted. Non-singleton results continue through label 8.
        /// </summary>
        public Flowable SequenceSegmentLoop(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            Flowable _0 = null;
            Frame current = cframe;
            while (!(((exp) == (Compound.nil)))) {
                if (!(((_0 = ReturnSegmentFrame(exp.car, current, env, globals)) == (KStream.theEmptyStream)))) {
                    exp = exp.cdr;
                    if (_0.isSingletonStream()) {
                        current = ((Frame)(_0.getHead()));
                    }
                    else {
                        Flowable pending = _0;
                        StreamClosure2 target = this;
                        int label = 8;
                        object[] state = new object[4];
                        state[0] = exp;
                        state[1] = iseg;
                        state[2] = env;
                        state[3] = globals;
                        return pending.flatmap(((InternalFunction)(new GenericInternalFunction(target, label, state))));
                    }
                } else {
                    return ReturnSegmentFrameIfNil(exp, cframe, env, globals);
                }
            }
            ;
            return ReturnSegmentFrameIfNil(exp, cframe, env, globals);
        }
        
        
        public Flowable ReturnSegmentFrame(Sexp exp, Frame cframe, Environment env, Globals globals) {
            return cframe;
        }
        
        
        public Flowable ReturnSegmentFrameIfNil(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (((exp) == (Compound.nil))) {
                return cframe;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        
        /// <summary>
        /// Operand check for the FunTypeType shape: a StringType form with no operands of its own.
        /// </summary>
        public Flowable MatchSegmentBody(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (!(((exp = WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp)(KeywordSymbols.StringType)))) == null))) {
                return ReturnSegmentEnd(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        
        public Flowable ReturnSegmentEnd(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (((exp) == (Compound.nil))) {
                return cframe;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        
        /// <summary>
        /// Direct StringType shape; any operand makes it fail.
        /// </summary>
        public Flowable MatchSegmentHead(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (!(((exp = WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp)(KeywordSymbols.StringType)))) == null))) {
                return ReturnSegmentHead(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        
        public Flowable ReturnSegmentHead(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (((exp) == (Compound.nil))) {
                return cframe;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        
        /// <summary>
        /// Returns cframe unchanged when AMHelper.isType reports the expression as VbDateType;
        /// otherwise returns the empty stream, so EvaluateMultiBranch moves on to the next test.
        /// </summary>
        public Flowable CheckNotTypeBranch(Sexp expr, Frame cframe, Environment env, Globals globals) {
            if (!AMHelper.isType(KeywordSymbols.VbDateType, expr, env, globals)) {
                return KStream.theEmptyStream;
            }
            else {
                return cframe;
            }
        }
        
        
        /// <summary>
        /// Same test against VbBooleanType; EvaluateMultiBranch runs it second.
        /// </summary>
        public Flowable CheckTypeBranch(Sexp expr, Frame cframe, Environment env, Globals globals) {
            if (!AMHelper.isType(KeywordSymbols.VbBooleanType, expr, env, globals)) {
                return KStream.theEmptyStream;
            }
            else {
                return cframe;
            }
        }
        
        
        /// <summary>
        /// Same test against VbNumericType; EvaluateMultiBranch runs this check first.
        /// </summary>
        public Flowable CheckTypeFirst(Sexp expr, Frame cframe, Environment env, Globals globals) {
            if (!AMHelper.isType(KeywordSymbols.VbNumericType, expr, env, globals)) {
                return KStream.theEmptyStream;
            }
            else {
                return cframe;
            }
        }
        
        
        /// <summary>
        /// May replace ArgType before branching. A FunTypeType head with at least one operand sets
        /// ArgType to its first operand, bound as T. A TypeType head with one operand, or a
        /// TypeDotType head with any operands, goes through ForceAssignmentEvaluation. Any other
        /// head leaves ArgType alone and returns Compound.nil, which DefineAndSolve discards.
        /// </summary>
        public Flowable AssignVariableBranch(Environment env, Globals globals) {
            Sexp head = env.lookupVariable(KeywordSymbols.ArgType).getHead();
            Flowable _0 = null;
            Frame frame = PairFrame.nil;
            // Tried before the TypeType and TypeDotType shapes, so a head that matches here never
            // reaches ForceAssignmentEvaluation.
            if (!(((_0 = MatchSetFunctor(head, frame, env, globals)) == (KStream.theEmptyStream)))) {
                env = env.adjoin(((Frame)(_0.getHead())));
                // T was bound by BindSetTarget in the adjoined frame. For a head (FunTypeType a b
                // c), ArgType becomes a.
                return env.setVariable(KeywordSymbols.ArgType, env.lookupVariable(KeywordSymbols.T));
            }
            else if (!(((_0 = InterleaveAssignmentArgs(head, frame, env, globals)) == (KStream.theEmptyStream)))) {
                env = env.adjoin(((Frame)(_0.getHead())));
                return ForceAssignmentEvaluation(env, globals);
            }
            else {
                _0 = PairFrame.nil;
                return Compound.nil;
            }
        }
        
        
        /// <summary>
        /// Looks up a default property for the current ArgType and may re-type through it.
        /// DefaultProperty is defined from GetDefaultPropAllSources, applied to the complete name
        /// that the symbol table's GetCompleteName gives for ArgType.
        /// </summary>
        public Flowable ForceAssignmentEvaluation(Environment env, Globals globals) {
            ((Sexp)(env.defineVariable(KeywordSymbols.DefaultProperty, env.lookupVariable(KeywordSymbols.GetDefaultPropAllSources).apply(MUtils.the_sexecuting(KeywordSymbols.GetCompleteName, env.lookupVariable(KeywordSymbols.SymbolTable)).apply(env.lookupVariable(KeywordSymbols.ArgType).crossCons(((Flowable)(Compound.nil))), (Flowable)null, globals).crossCons(((Flowable)(Compound.nil))), (Flowable)null, globals)))).forceAllSolutions();
            Flowable result;
            // Inverts the NullQuery answer: a non-FALSE head gives result FALSE, and a FALSE head
            // gives result TRUE.
            if ((env.lookupVariable(KeywordSymbols.NullQuery).apply(env.lookupVariable(KeywordSymbols.DefaultProperty).crossCons(((Flowable)(Compound.nil))), (Flowable)null, globals).getHead() != (Globals.FALSE))) {
                Flowable falseValue = Globals.FALSE;
                result = falseValue;
            } else result = Globals.TRUE;
            // If NullQuery(DefaultProperty) returns FALSE, result is TRUE, and ArgType is set to
            // GetType of DotType(Param, IdType(DefaultProperty)). If NullQuery returns anything
            // else, result is FALSE, and Globals.TRUE is returned with ArgType left as it was.
            return ((result.getHead() == (Globals.FALSE))) ? Globals.TRUE : env.setVariable(KeywordSymbols.ArgType, MUtils.the_sexecuting(KeywordSymbols.GetType, env.lookupVariable(KeywordSymbols.SymbolTable)).apply(env.lookupVariable(KeywordSymbols.DotType).apply(env.lookupVariable(KeywordSymbols.Param).crossCons(env.lookupVariable(KeywordSymbols.IdType).apply(env.lookupVariable(KeywordSymbols.DefaultProperty).crossCons(((Flowable)(Compound.nil))), (Flowable)null, globals).crossCons(((Flowable)(Compound.nil)))), (Flowable)null, globals).crossCons(((Flowable)(Compound.nil))), (Flowable)null, globals));
        }
        
        
        /// <summary>
        /// Tries the TypeType shape first through MatchAssignmentArgs and defers the TypeDotType
        /// shape through label 7; both start from initialFrame.
        /// </summary>
        public Flowable InterleaveAssignmentArgs(Sexp exp, Frame cframe, Environment env, Globals globals) {
            Frame initialFrame = cframe;
            Flowable _1 = null;
            _1 = MatchAssignmentArgs(exp, cframe, env, globals);
            Flowable _0 = _1;
            StreamClosure2 target = this;
            int label = 7;
            object[] state = new object[4];
            state[0] = exp;
            state[1] = initialFrame;
            state[2] = env;
            state[3] = globals;
            return _0.interleave(((Forzable)(new GenericPromise(target, label, state))));
        }
        
        
        /// <summary>
        /// Deferred half of InterleaveAssignmentArgs, reached through call case 7.
        /// </summary>
        public Flowable MatchAssignmentWrapper(Sexp exp, Frame cframe, Environment env, Globals globals) {
            return MatchAssignmentTarget(exp, cframe, env, globals);
        }
        
        
        /// <summary>
        /// TypeDotType form with any operands; they are only walked, not bound.
        /// </summary>
        public Flowable MatchAssignmentTarget(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (!(((exp = WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp)(KeywordSymbols.TypeDotType)))) == null))) {
                return StartAssignmentSequence(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        
        public Flowable StartAssignmentSequence(Compound exp, Frame cframe, Environment env, Globals globals) {
            return SequenceAssignments(exp, exp, cframe, env, globals);
        }
        
        
        /// <summary>
        /// Accepts every element, like the other sequence loops; non-singleton results continue
        /// through label 6 with the remaining list.
        /// </summary>
        public Flowable SequenceAssignments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            Flowable _0 = null;
            Frame current = cframe;
            while (!(((exp) == (Compound.nil)))) {
                if (!(((_0 = ReturnAssignFrame(exp.car, current, env, globals)) == (KStream.theEmptyStream)))) {
                    exp = exp.cdr;
                    if (_0.isSingletonStream()) {
                        current = ((Frame)(_0.getHead()));
                    }
                    else {
                        Flowable pending = _0;
                        StreamClosure2 target = this;
                        int label = 6;
                        object[] state = new object[4];
                        state[0] = exp;
                        state[1] = iseg;
                        state[2] = env;
                        state[3] = globals;
                        return pending.flatmap(((InternalFunction)(new GenericInternalFunction(target, label, state))));
                    }
                } else {
                    return ReturnAssignEnd(exp, cframe, env, globals);
                }
            }
            ;
            return ReturnAssignEnd(exp, cframe, env, globals);
        }
        
        
        public Flowable ReturnAssignFrame(Sexp exp, Frame cframe, Environment env, Globals globals) {
            return cframe;
        }
        
        
        /// <summary>
        /// Returns cframe only when the list is exhausted.
        /// </summary>
        public Flowable ReturnAssignEnd(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (((exp) == (Compound.nil))) {
                return cframe;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        
        /// <summary>
        /// TypeType form whose single operand is checked but not bound.
        /// </summary>
        public Flowable MatchAssignmentArgs(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (!(((exp = WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp)(KeywordSymbols.TypeType)))) == null))) {
                return CheckSingleAssignArg(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        
        /// <summary>
        /// Requires exactly one operand and returns cframe without adding a binding.
        /// </summary>
        public Flowable CheckSingleAssignArg(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (!(((exp) == (Compound.nil)) || ((exp.cdr) != (Compound.nil)))) {
                return cframe;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        
        /// <summary>
        /// FunTypeType form with at least one operand; T and Rest are bound from its operands.
        /// </summary>
        public Flowable MatchSetFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (!(((exp = WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp)(KeywordSymbols.FunTypeType)))) == null))) {
                return BindSetTarget(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        
        /// <summary>
        /// Binds T to the first operand, then binds the remaining tail as Rest; an empty operand
        /// list fails. For (a b c), T = a and Rest wraps (b c).
        /// </summary>
        public Flowable BindSetTarget(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (!(((exp) == (Compound.nil)))) {
                cframe = cframe.addBinding(new Binding(KeywordSymbols.T, ((Flowable)(exp.car))));
                exp = exp.cdr;
            }
            else {
                return KStream.theEmptyStream;
            }
            return BindSegmentRest(exp, exp, cframe, env, globals);
        }
        
        
        /// <summary>
        /// The tail, even when it is nil, is wrapped in a SegmentAtom and added; there is no
        /// failing case here.
        /// </summary>
        public Flowable BindSegmentRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            return cframe = cframe.addBinding(new Binding(KeywordSymbols.Rest, ((Flowable)(new SegmentAtom(exp, ((Compound)(Compound.nil)))))));
        }
        
        
        /// <summary>
        /// Shape used by EvaluateNextBody: a ParamListType form with exactly one operand, bound as
        /// Param.
        /// </summary>
        public Flowable MatchDefineFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (!(((exp = WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp)(KeywordSymbols.ParamListType)))) == null))) {
                return BindDefineTarget(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        
        /// <summary>
        /// For (x), Param = x. For (x y), the match fails and EvaluateNextBody returns
        /// Compound.nil.
        /// </summary>
        public Flowable BindDefineTarget(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (!(((exp) == (Compound.nil)) || ((exp.cdr) != (Compound.nil)))) {
                cframe = cframe.addBinding(new Binding(KeywordSymbols.Param, ((Flowable)(exp.car))));
                return cframe;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        
        /// <summary>
        /// Entry binding for closureid 1, with the same exactly-one-element rule as the other entry
        /// bindings.
        /// </summary>
        public Flowable BindSingleOperandAlt(Compound exp, Environment env, Globals globals) {
            Frame _ = PairFrame.nil;
            if (!(((exp) == (Compound.nil)) || ((exp.cdr) != (Compound.nil)))) {
                _ = _.addBinding(new Binding(KeywordSymbols.Expression, ((Flowable)(exp.car))));
                return _;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        
        /// <summary>
        /// Thin entry for closureid 1, called by apply with the Expression frame adjoined.
        /// </summary>
        public Flowable EvaluateDefineWrapper(Environment env, Globals globals) {
            return EvaluateDefineBody(env, globals);
        }
        
        
        /// <summary>
        /// Binds Exp from either the ParamListType shape or the CallType shape. It then returns
        /// Funcall of Id(IsArrayCompound) and ToRes(GetDefaultPropsToScalar(Exp)); no match yields
        /// Compound.nil.
        /// </summary>
        public Flowable EvaluateDefineBody(Environment env, Globals globals) {
            Sexp head = env.lookupVariable(KeywordSymbols.Expression).getHead();
            Flowable _0 = null;
            Frame frame = PairFrame.nil;
            if (!(((_0 = InterleaveDefineArgs(head, frame, env, globals)) == (KStream.theEmptyStream)))) {
                env = env.adjoin(((Frame)(_0.getHead())));
                // The IsArrayCompound list is created on first use and cached in
                // VisualBasicAliasTable.
                return env.lookupVariable(KeywordSymbols.FuncallKeyword).apply(env.lookupVariable(KeywordSymbols.IdKeyword).apply(((VisualBasicAliasTable.IsArrayCompound != null) ? VisualBasicAliasTable.IsArrayCompound : (VisualBasicAliasTable.IsArrayCompound = new Compound(((Sexp)(VisualBasicAliasTable.VbIsArrayFunctionName)), ((Compound)(Compound.nil))))), (Flowable)null, globals).crossCons(env.lookupVariable(KeywordSymbols.ToRes).apply(env.lookupVariable(KeywordSymbols.GetDefaultPropsToScalar).apply(env.lookupVariable(KeywordSymbols.Exp).crossCons(((Flowable)(Compound.nil))), (Flowable)null, globals).crossCons(((Flowable)(Compound.nil))), (Flowable)null, globals).crossCons(((Flowable)(Compound.nil)))), (Flowable)null, globals);
            }
            else {
                _0 = PairFrame.nil;
                return Compound.nil;
            }
        }
        
        
        /// <summary>
        /// Matches the direct ParamListType shape now via MatchDefineHead and the CallType shape
        /// later via label 5; both start from initialFrame.
        /// </summary>
        public Flowable InterleaveDefineArgs(Sexp exp, Frame cframe, Environment env, Globals globals) {
            Frame initialFrame = cframe;
            Flowable _1 = null;
            _1 = MatchDefineHead(exp, cframe, env, globals);
            Flowable _0 = _1;
            StreamClosure2 target = this;
            int label = 5;
            object[] state = new object[4];
            state[0] = exp;
            state[1] = initialFrame;
            state[2] = env;
            state[3] = globals;
            return _0.interleave(((Forzable)(new GenericPromise(target, label, state))));
        }
        
        
        /// <summary>
        /// Deferred half of InterleaveDefineArgs, reached through call case 5.
        /// </summary>
        public Flowable ResumeDefineWrapper(Sexp exp, Frame cframe, Environment env, Globals globals) {
            return MatchDefineArgs(exp, cframe, env, globals);
        }
        
        
        /// <summary>
        /// CallType form; its operands go to ReturnDefineTail.
        /// </summary>
        public Flowable MatchDefineArgs(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (!(((exp = WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp)(KeywordSymbols.CallType)))) == null))) {
                return ReturnDefineTail(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        
        /// <summary>
        /// Same layout as FlatMapOverArgs. It skips the first operand, matches the second with
        /// MatchDefineTarget to bind Exp, and walks the rest through SequenceDefineArgs via label
        /// 4. Fewer than two operands give the empty stream.
        /// </summary>
        public Flowable ReturnDefineTail(Compound exp, Frame cframe, Environment env, Globals globals) {
            {
                bool tmp0_ = (exp) == (Compound.nil);
                tmp0_ = !(tmp0_);
                if (tmp0_) {
                    exp = exp.cdr;
                } else {
                    return KStream.theEmptyStream;
                }
            }
            if (!(((exp) == (Compound.nil)))) {
                Flowable matches = MatchDefineTarget(exp.car, cframe, env, globals);
                StreamClosure2 target = this;
                int label = 4;
                object[] state = new object[3];
                state[0] = exp.cdr;
                state[1] = env;
                state[2] = globals;
                return matches.flatmap(((InternalFunction)(new GenericInternalFunction(target, label, state))));
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        
        public Flowable SequenceDefineArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
            return SequenceDefineLoop(exp, exp, cframe, env, globals);
        }
        
        
        /// <summary>
        /// Accepts every remaining element; non-singleton results continue through label 3.
        /// </summary>
        public Flowable SequenceDefineLoop(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            Flowable _0 = null;
            Frame current = cframe;
            while (!(((exp) == (Compound.nil)))) {
                if (!(((_0 = ReturnDefineFrame(exp.car, current, env, globals)) == (KStream.theEmptyStream)))) {
                    exp = exp.cdr;
                    if (_0.isSingletonStream()) {
                        current = ((Frame)(_0.getHead()));
                    }
                    else {
                        Flowable pending = _0;
                        StreamClosure2 target = this;
                        int label = 3;
                        object[] state = new object[4];
                        state[0] = exp;
                        state[1] = iseg;
                        state[2] = env;
                        state[3] = globals;
                        return pending.flatmap(((InternalFunction)(new GenericInternalFunction(target, label, state))));
                    }
                } else {
                    return ReturnDefineFrameIfNil(exp, cframe, env, globals);
                }
            }
            ;
            return ReturnDefineFrameIfNil(exp, cframe, env, globals);
        }
        
        
        public Flowable ReturnDefineFrame(Sexp exp, Frame cframe, Environment env, Globals globals) {
            return cframe;
        }
        
        
        public Flowable ReturnDefineFrameIfNil(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (((exp) == (Compound.nil))) {
                return cframe;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        
        /// <summary>
        /// ParamListType form whose one operand becomes Exp.
        /// </summary>
        public Flowable MatchDefineTarget(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (!(((exp = WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp)(KeywordSymbols.ParamListType)))) == null))) {
                return BindDefineName(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        
        public Flowable BindDefineName(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (!(((exp) == (Compound.nil)) || ((exp.cdr) != (Compound.nil)))) {
                cframe = cframe.addBinding(new Binding(KeywordSymbols.Exp, ((Flowable)(exp.car))));
                return cframe;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        
        /// <summary>
        /// Direct shape for closureid 1: a ParamListType form whose one operand becomes Exp.
        /// </summary>
        public Flowable MatchDefineHead(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (!(((exp = WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp)(KeywordSymbols.ParamListType)))) == null))) {
                return BindDefineHead(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        
        public Flowable BindDefineHead(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (!(((exp) == (Compound.nil)) || ((exp.cdr) != (Compound.nil)))) {
                cframe = cframe.addBinding(new Binding(KeywordSymbols.Exp, ((Flowable)(exp.car))));
                return cframe;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        
        /// <summary>
        /// Entry binding for closureid 0: exactly one element, bound as Expression.
        /// </summary>
        public Flowable BindSingleOperandDefine(Compound exp, Environment env, Globals globals) {
            Frame _ = PairFrame.nil;
            if (!(((exp) == (Compound.nil)) || ((exp.cdr) != (Compound.nil)))) {
                _ = _.addBinding(new Binding(KeywordSymbols.Expression, ((Flowable)(exp.car))));
                return _;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        
        /// <summary>
        /// Thin entry for closureid 0, called by apply with the Expression frame adjoined.
        /// </summary>
        public Flowable EvaluateFunctionWrapper(Environment env, Globals globals) {
            return EvaluateFunctionBody(env, globals);
        }
        
        
        /// <summary>
        /// Binds Num and Guess from a ParamListType head or a CallType head, then builds the
        /// Funcall below; no match gives Compound.nil.
        /// </summary>
        public Flowable EvaluateFunctionBody(Environment env, Globals globals) {
            Sexp head = env.lookupVariable(KeywordSymbols.Expression).getHead();
            Flowable _0 = null;
            Frame frame = PairFrame.nil;
            if (!(((_0 = InterleaveFunctionArgs(head, frame, env, globals)) == (KStream.theEmptyStream)))) {
                env = env.adjoin(((Frame)(_0.getHead())));
                // Funcall gets Id(IrrCompound), followed by ToRes of MakeParamByref(Num,
                // AmpArray(DoubleType()), FALSE). The ForceTypes(DoubleType(), Guess) result is
                // added through crossAppend. Guess holds the SegmentAtom of the operands after
                // Num.
                return env.lookupVariable(KeywordSymbols.FuncallKeyword).apply(env.lookupVariable(KeywordSymbols.IdKeyword).apply(((VisualBasicAliasTable.IrrCompound != null) ? VisualBasicAliasTable.IrrCompound : (VisualBasicAliasTable.IrrCompound = new Compound(((Sexp)(VisualBasicAliasTable.VbIrrFunctionName)), ((Compound)(Compound.nil))))), (Flowable)null, globals).crossCons(env.lookupVariable(KeywordSymbols.ToRes).apply(env.lookupVariable(KeywordSymbols.MakeParamByref).apply(env.lookupVariable(KeywordSymbols.Num).crossCons(env.lookupVariable(KeywordSymbols.AmpArray).apply(env.lookupVariable(KeywordSymbols.DoubleType).apply(((Compound)(Compound.nil)), (Flowable)null, globals).crossCons(((Flowable)(Compound.nil))), (Flowable)null, globals).crossCons(((Sexp)(Globals.FALSE)).crossCons(((Flowable)(Compound.nil))))), (Flowable)null, globals).crossCons(((Flowable)(Compound.nil))), (Flowable)null, globals).crossCons(env.lookupVariable(KeywordSymbols.ForceTypes).apply(env.lookupVariable(KeywordSymbols.DoubleType).apply(((Compound)(Compound.nil)), (Flowable)null, globals).crossCons(env.lookupVariable(KeywordSymbols.Guess).crossCons(((Flowable)(Compound.nil)))), (Flowable)null, globals).crossAppend(((Flowable)(Compound.nil))))), (Flowable)null, globals);
            }
            else {
                _0 = PairFrame.nil;
                return Compound.nil;
            }
        }
        
        
        /// <summary>
        /// Matches the ParamListType shape now via MatchFunctionHead and the CallType shape via
        /// label 2; both start from initialFrame.
        /// </summary>
        public Flowable InterleaveFunctionArgs(Sexp exp, Frame cframe, Environment env, Globals globals) {
            Frame initialFrame = cframe;
            Flowable _1 = null;
            _1 = MatchFunctionHead(exp, cframe, env, globals);
            Flowable _0 = _1;
            StreamClosure2 target = this;
            int label = 2;
            object[] state = new object[4];
            state[0] = exp;
            state[1] = initialFrame;
            state[2] = env;
            state[3] = globals;
            return _0.interleave(((Forzable)(new GenericPromise(target, label, state))));
        }
        
        
        /// <summary>
        /// Deferred half of InterleaveFunctionArgs, reached through call case 2.
        /// </summary>
        public Flowable ResumeFunctionPromise(Sexp exp, Frame cframe, Environment env, Globals globals) {
            return MatchFunctionFunctor(exp, cframe, env, globals);
        }
        
        
        /// <summary>
        /// CallType form whose operands go to FlatMapFunctionArgs.
        /// </summary>
        public Flowable MatchFunctionFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (!(((exp = WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp)(KeywordSymbols.CallType)))) == null))) {
                return FlatMapFunctionArgs(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        
        /// <summary>
        /// Skips the first operand, requires a second that MatchFunctionBody accepts, then walks
        /// the rest through label 1. For (f (ParamListType n g1 g2) z), f is skipped, Num = n,
        /// Guess wraps (g1 g2), and z is walked.
        /// </summary>
        public Flowable FlatMapFunctionArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
            {
                bool tmp1_ = (exp) == (Compound.nil);
                tmp1_ = !(tmp1_);
                if (tmp1_) {
                    exp = exp.cdr;
                } else {
                    return KStream.theEmptyStream;
                }
            }
            if (!(((exp) == (Compound.nil)))) {
                Flowable matches = MatchFunctionBody(exp.car, cframe, env, globals);
                StreamClosure2 target = this;
                int label = 1;
                object[] state = new object[3];
                state[0] = exp.cdr;
                state[1] = env;
                state[2] = globals;
                return matches.flatmap(((InternalFunction)(new GenericInternalFunction(target, label, state))));
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        
        public Flowable SequenceFunctionArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
            return SequenceFunctionLoop(exp, exp, cframe, env, globals);
        }
        
        
        /// <summary>
        /// Accepts every remaining element; non-singleton results continue through label 0.
        /// </summary>
        public Flowable SequenceFunctionLoop(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            Flowable _0 = null;
            Frame current = cframe;
            while (!(((exp) == (Compound.nil)))) {
                if (!(((_0 = ReturnFunctionFrame(exp.car, current, env, globals)) == (KStream.theEmptyStream)))) {
                    exp = exp.cdr;
                    if (_0.isSingletonStream()) {
                        current = ((Frame)(_0.getHead()));
                    }
                    else {
                        Flowable pending = _0;
                        StreamClosure2 target = this;
                        int label = 0;
                        object[] state = new object[4];
                        state[0] = exp;
                        state[1] = iseg;
                        state[2] = env;
                        state[3] = globals;
                        return pending.flatmap(((InternalFunction)(new GenericInternalFunction(target, label, state))));
                    }
                } else {
                    return ReturnFunctionFrameIfNil(exp, cframe, env, globals);
                }
            }
            ;
            return ReturnFunctionFrameIfNil(exp, cframe, env, globals);
        }
        
        
        public Flowable ReturnFunctionFrame(Sexp exp, Frame cframe, Environment env, Globals globals) {
            return cframe;
        }
        
        
        public Flowable ReturnFunctionFrameIfNil(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (((exp) == (Compound.nil))) {
                return cframe;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        
        /// <summary>
        /// ParamListType form with at least one operand, which feeds Num and Guess.
        /// </summary>
        public Flowable MatchFunctionBody(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (!(((exp = WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp)(KeywordSymbols.ParamListType)))) == null))) {
                return BindFunctionName(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        
        /// <summary>
        /// The first operand becomes Num and the rest go to BindFunctionRest; an empty list fails.
        /// </summary>
        public Flowable BindFunctionName(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (!(((exp) == (Compound.nil)))) {
                cframe = cframe.addBinding(new Binding(KeywordSymbols.Num, ((Flowable)(exp.car))));
                exp = exp.cdr;
            }
            else {
                return KStream.theEmptyStream;
            }
            return BindFunctionRest(exp, exp, cframe, env, globals);
        }
        
        
        /// <summary>
        /// Wraps the tail, even an empty one, as Guess; there is no failing case.
        /// </summary>
        public Flowable BindFunctionRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            return cframe = cframe.addBinding(new Binding(KeywordSymbols.Guess, ((Flowable)(new SegmentAtom(exp, ((Compound)(Compound.nil)))))));
        }
        
        
        /// <summary>
        /// Direct shape for closureid 0: a ParamListType form with at least one operand.
        /// </summary>
        public Flowable MatchFunctionHead(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (!(((exp = WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp)(KeywordSymbols.ParamListType)))) == null))) {
                return BindFunctionParams(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        
        /// <summary>
        /// Same split as BindFunctionName: Num is the first operand and Guess wraps the rest. For
        /// (n), Guess wraps an empty list.
        /// </summary>
        public Flowable BindFunctionParams(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (!(((exp) == (Compound.nil)))) {
                cframe = cframe.addBinding(new Binding(KeywordSymbols.Num, ((Flowable)(exp.car))));
                exp = exp.cdr;
            }
            else {
                return KStream.theEmptyStream;
            }
            return BindFunctionSegment(exp, exp, cframe, env, globals);
        }
        
        
        public Flowable BindFunctionSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            return cframe = cframe.addBinding(new Binding(KeywordSymbols.Guess, ((Flowable)(new SegmentAtom(exp, ((Compound)(Compound.nil)))))));
        }
        
        
        /// <summary>
        /// Re-entry point for every GenericPromise and GenericInternalFunction built in this class;
        /// each label from 0 to 15 maps to one continuation. Promise labels (15, 12, 11, 10, 7, 5,
        /// 2) read the frame from state[1]. Flatmap labels read the frame from arg, with state
        /// holding the list tail, plus iseg for the loop labels. The slot order in each case must
        /// match the array built where that label is created.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg) {
            Flowable _0 = null;
            switch (label) {
                case 15:
                    _0 = ResumeInterleavePromise(((Sexp)(state[0])), ((Frame)(state[1])), ((Environment)(state[2])), ((Globals)(state[3])));
                    break;
                case 14:
                    // state holds the operands after the matched one; each frame from the flatmap
                    // arrives as arg.
                    _0 = SequenceExpressions(((Compound)(state[0])), ((Frame)(arg)), ((Environment)(state[1])), ((Globals)(state[2])));
                    break;
                case 13:
                    _0 = SequenceExpressionLoop(((Compound)(state[0])), ((Compound)(state[1])), ((Frame)(arg)), ((Environment)(state[2])), ((Globals)(state[3])));
                    break;
                case 12:
                    // Runs the ObjectType match and interleaves it with a new label 11 promise
                    // built from the same state values, which makes the ObjType shape the third
                    // alternative.
                    _0 = ResumeBranchSequence(((Sexp)(state[0])), ((Frame)(state[1])), ((Environment)(state[2])), ((Globals)(state[3]))).interleave(((Forzable)(new GenericPromise(this, 11, new object[] {((Sexp)(state[0])), ((Frame)(state[1])), ((Environment)(state[2])), ((Globals)(state[3]))}))));
                    break;
                case 11:
                    _0 = ResumeBranchPromise(((Sexp)(state[0])), ((Frame)(state[1])), ((Environment)(state[2])), ((Globals)(state[3])));
                    break;
                case 10:
                    _0 = ResumeSegmentPromise(((Sexp)(state[0])), ((Frame)(state[1])), ((Environment)(state[2])), ((Globals)(state[3])));
                    break;
                case 9:
                    _0 = SequenceSegments(((Compound)(state[0])), ((Frame)(arg)), ((Environment)(state[1])), ((Globals)(state[2])));
                    break;
                case 8:
                    _0 = SequenceSegmentLoop(((Compound)(state[0])), ((Compound)(state[1])), ((Frame)(arg)), ((Environment)(state[2])), ((Globals)(state[3])));
                    break;
                case 7:
                    _0 = MatchAssignmentWrapper(((Sexp)(state[0])), ((Frame)(state[1])), ((Environment)(state[2])), ((Globals)(state[3])));
                    break;
                case 6:
                    _0 = SequenceAssignments(((Compound)(state[0])), ((Compound)(state[1])), ((Frame)(arg)), ((Environment)(state[2])), ((Globals)(state[3])));
                    break;
                case 5:
                    _0 = ResumeDefineWrapper(((Sexp)(state[0])), ((Frame)(state[1])), ((Environment)(state[2])), ((Globals)(state[3])));
                    break;
                case 4:
                    _0 = SequenceDefineArgs(((Compound)(state[0])), ((Frame)(arg)), ((Environment)(state[1])), ((Globals)(state[2])));
                    break;
                case 3:
                    _0 = SequenceDefineLoop(((Compound)(state[0])), ((Compound)(state[1])), ((Frame)(arg)), ((Environment)(state[2])), ((Globals)(state[3])));
                    break;
                case 2:
                    _0 = ResumeFunctionPromise(((Sexp)(state[0])), ((Frame)(state[1])), ((Environment)(state[2])), ((Globals)(state[3])));
                    break;
                case 1:
                    _0 = SequenceFunctionArgs(((Compound)(state[0])), ((Frame)(arg)), ((Environment)(state[1])), ((Globals)(state[2])));
                    break;
                case 0:
                    _0 = SequenceFunctionLoop(((Compound)(state[0])), ((Compound)(state[1])), ((Frame)(arg)), ((Environment)(state[2])), ((Globals)(state[3])));
                    break;
            }
            // A label outside 0 to 15 matches no case, and null is returned.
            return _0;
        }
        /// <summary>
        /// Selects which of the four entry paths apply runs; the constructor sets it and getcopy
        /// carries it over.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// globals is accepted but not stored: only env goes to the base, and cid goes to
        /// closureid.
        /// </summary>
        public StreamClosure2(int cid, Environment env, Globals globals) : 
                base(env) {
            closureid = cid;
        }
        
        /// <summary>
        /// Binds the single argument for the path chosen by closureid and runs that path in env
        /// extended with the resulting frame. When binding fails because args is not exactly one
        /// element long, the fallback below decides the result from exp.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals) {
            Flowable _0 = null;
            Flowable _ = null;
            // Each case evaluates in env adjoined with the first frame of its binding result, and
            // only when that result is not the empty stream.
            switch (closureid) {
                case 3:
                    _ = BindSingleOperand(args, env, globals);
                    if (!(((_) == (KStream.theEmptyStream)))) {
                        _0 = EvaluateWithEnvironment(env.adjoin(((Frame)(_.getHead()))), globals);
                    }
                    break;
                case 2:
                    _ = BindSingleOperandFromEnv(args, env, globals);
                    if (!(((_) == (KStream.theEmptyStream)))) {
                        _0 = EvaluateNextFromEnv(env.adjoin(((Frame)(_.getHead()))), globals);
                    }
                    break;
                case 1:
                    _ = BindSingleOperandAlt(args, env, globals);
                    if (!(((_) == (KStream.theEmptyStream)))) {
                        _0 = EvaluateDefineWrapper(env.adjoin(((Frame)(_.getHead()))), globals);
                    }
                    break;
                case 0:
                    _ = BindSingleOperandDefine(args, env, globals);
                    if (!(((_) == (KStream.theEmptyStream)))) {
                        _0 = EvaluateFunctionWrapper(env.adjoin(((Frame)(_.getHead()))), globals);
                    }
                    break;
            }
            // Runs only when a case produced the empty stream. For a closureid outside 0 to 3, _
            // stays null, this test is false, and null is returned.
            if (((_) == (KStream.theEmptyStream))) {
                // When exp is CallXOperator, the result is the empty stream.
                if (((exp) == (KeywordSymbols.CallXOperator))) {
                    _0 = KStream.theEmptyStream;
                }
                else {
                    // A symbol exp is returned unchanged as the result.
                    if ((exp is SymbolAtom)) {
                        _0 = exp;
                    }
                    else {
                        // Any other exp raises OutOfTheLanguageException carrying exp.
                        throw new OutOfTheLanguageException(exp);
                    }
                }
            }
            return _0;
        }
        
        /// <summary>
        /// Makes a closure with the same closureid bound to another environment; passing null for
        /// globals has no effect, since the constructor ignores it.
        /// </summary>
        public override ClosureAtom getcopy(Environment env) {
            return new StreamClosure2(closureid, env, null);
        }
    }
}
