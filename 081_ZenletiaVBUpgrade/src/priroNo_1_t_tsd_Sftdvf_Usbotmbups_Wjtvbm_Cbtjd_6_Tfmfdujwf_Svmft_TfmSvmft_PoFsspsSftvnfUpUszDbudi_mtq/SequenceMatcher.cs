/*
 * Defines four pattern matchers over Kablok s-expressions. Each is a Property that binds itself in
 * the environment under a rule symbol when constructed. Each exposes smatch, which starts from the
 * empty PairFrame.nil and returns either that frame as a one-result stream or
 * KStream.theEmptyStream. Three of them test a fixed tree shape one level per method: the functor,
 * then the argument count, then a leaf compared with a RuleStrings constant. SequenceMatcher
 * instead walks a list, and its deferred steps are numbered labels that call decodes.
 * TypeGuardMatcher shares SequenceMatcher's symbol and relies only on a type test of the whole
 * expression.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_PoFsspsSftvnfUpUszDbudi_mtq {
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.utils;

    /// <summary>
    /// Accepts a DotOperatorSymbol form with exactly two arguments. The first must pass the
    /// ErrRefRuleSymbol type test. The second must be an IdSymbol form whose single argument equals
    /// RuleStrings.NumberString.
    /// </summary>
    [System.Serializable]
    public class TypedExpressionMatcher : Property {
        public Flowable MatchTypedPattern(Sexp exp, Frame cframe, Environment env, Globals globals) {
            // A null result from the functor check ends the match. Otherwise the result is treated
            // as a Compound, and its cdr, the argument list, is matched.
            exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.DotOperatorSymbol);
            if ((object)exp == null) {
                return KStream.theEmptyStream;
            }
            return MatchTypeHead(((Compound)exp).cdr, cframe, env, globals);
        }
        public Flowable MatchTypeHead(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (object.ReferenceEquals(exp, Compound.nil)) {
                return KStream.theEmptyStream;
            }
            // ErrRefRuleSymbol is the symbol UntypedExpressionMatcher binds itself to in its
            // constructor.
            if (!AMHelper.isType(RuleSymbols.ErrRefRuleSymbol, exp.car, env, globals)) {
                return KStream.theEmptyStream;
            }
            exp = exp.cdr;
            // After dropping the first argument, exactly one must remain. A nil here means only
            // one argument was given, and a non-nil cdr means three or more.
            if (object.ReferenceEquals(exp, Compound.nil) || !object.ReferenceEquals(exp.cdr, Compound.nil)) {
                return KStream.theEmptyStream;
            }
            return MatchTypedTail(exp.car, cframe, env, globals);
        }
        public Flowable MatchTypedTail(Sexp exp, Frame cframe, Environment env, Globals globals) {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.IdSymbol);
            if ((object)exp == null) {
                return KStream.theEmptyStream;
            }
            return MatchEmptyTypedTail(((Compound)exp).cdr, cframe, env, globals);
        }
        public Flowable MatchEmptyTypedTail(Compound exp, Frame cframe, Environment env, Globals globals) {
            // exp is already the argument list, so (NumberString) succeeds, while an empty list or
            // a list with a second element fails. The frame comes back unchanged because no
            // bindings are made.
            if (!object.ReferenceEquals(exp, Compound.nil) && object.ReferenceEquals(exp.cdr, Compound.nil) && exp.car.equalp(RuleStrings.NumberString)) {
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Construction has the side effect of binding this object in e under ErrNumberRuleSymbol,
        /// so it is reachable through that environment only after it has been created.
        /// </summary>
        public TypedExpressionMatcher(Environment e, Globals g) {
            this.env = e;
            this.globals = g;
            this.type = RuleSymbols.ErrNumberRuleSymbol;
            this.env.defineVariable(RuleSymbols.ErrNumberRuleSymbol, this);
        }
        /// <summary>
        /// Matching starts from the empty PairFrame.nil, and no step adds bindings, so a success
        /// returns that empty frame.
        /// </summary>
        public override Flowable smatch(Sexp exp, Environment env, Globals globals) {
            Frame startFrame = PairFrame.nil;
            return MatchTypedPattern(exp, startFrame, env, globals);
        }
    }
    /// <summary>
    /// Accepts a FunCallSymbol form with one argument, which must itself be an IdSymbol form whose
    /// only argument equals RuleStrings.ErrTypeName.
    /// </summary>
    [System.Serializable]
    public class UntypedExpressionMatcher : Property {
        public Flowable MatchUntypedPattern(Sexp exp, Frame cframe, Environment env, Globals globals) {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.FunCallSymbol);
            if ((object)exp == null) {
                return KStream.theEmptyStream;
            }
            return MatchUntypedHead(((Compound)exp).cdr, cframe, env, globals);
        }
        public Flowable MatchUntypedHead(Compound exp, Frame cframe, Environment env, Globals globals) {
            // Exactly one argument means a non-nil list whose cdr is nil. Zero or two arguments
            // fail.
            if (!object.ReferenceEquals(exp, Compound.nil) && object.ReferenceEquals(exp.cdr, Compound.nil)) {
                return MatchUntypedTail(exp.car, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        public Flowable MatchUntypedTail(Sexp exp, Frame cframe, Environment env, Globals globals) {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.IdSymbol);
            if ((object)exp == null) {
                return KStream.theEmptyStream;
            }
            return MatchEmptyUntypedTail(((Compound)exp).cdr, cframe, env, globals);
        }
        public Flowable MatchEmptyUntypedTail(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (!object.ReferenceEquals(exp, Compound.nil) && object.ReferenceEquals(exp.cdr, Compound.nil) && exp.car.equalp(RuleStrings.ErrTypeName)) {
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        public UntypedExpressionMatcher(Environment e, Globals g) {
            this.env = e;
            this.globals = g;
            // This is the type that TypedExpressionMatcher.MatchTypeHead checks its first argument
            // against.
            this.type = RuleSymbols.ErrRefRuleSymbol;
            this.env.defineVariable(RuleSymbols.ErrRefRuleSymbol, this);
        }
        public override Flowable smatch(Sexp exp, Environment env, Globals globals) {
            Frame startFrame = PairFrame.nil;
            return MatchUntypedPattern(exp, startFrame, env, globals);
        }
    }
    /// <summary>
    /// Accepts a LineRemSymbol form whose single argument equals RuleStrings.CommentOnTemplate, and
    /// binds under AspSpecialTagRuleSymbol.
    /// </summary>
    [System.Serializable]
    public class SingleArgumentMatcher : Property {
        public Flowable MatchSingleArgument(Sexp exp, Frame cframe, Environment env, Globals globals) {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.LineRemSymbol);
            if ((object)exp == null) {
                return KStream.theEmptyStream;
            }
            return MatchSingleTail(((Compound)exp).cdr, cframe, env, globals);
        }
        public Flowable MatchSingleTail(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (!object.ReferenceEquals(exp, Compound.nil) && object.ReferenceEquals(exp.cdr, Compound.nil) && exp.car.equalp(RuleStrings.CommentOnTemplate)) {
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        public SingleArgumentMatcher(Environment e, Globals g) {
            this.env = e;
            this.globals = g;
            this.type = RuleSymbols.AspSpecialTagRuleSymbol;
            this.env.defineVariable(RuleSymbols.AspSpecialTagRuleSymbol, this);
        }
        public override Flowable smatch(Sexp exp, Environment env, Globals globals) {
            Frame startFrame = PairFrame.nil;
            return MatchSingleArgument(exp, startFrame, env, globals);
        }
    }
    /// <summary>
    /// Accepts a non-empty list whose first element is VbOnErrorGotoSymbol,
    /// VbOnErrorResumeNextSymbol or LabelSymbol, either bare or as the inner expression of a typed
    /// expression. Any number of elements of any shape may follow.
    /// </summary>
    [System.Serializable]
    public class SequenceMatcher : Property {
        public Flowable MatchSequence(Sexp exp, Frame cframe, Environment env, Globals globals) {
            // No functor is checked here. Whatever the check returns is treated as a plain
            // Compound list.
            exp = WfeHelper.wfeCheckExpression(exp);
            if ((object)exp == null) {
                return KStream.theEmptyStream;
            }
            return MatchSequenceItems((Compound)exp, cframe, env, globals);
        }
        public Flowable MatchSequenceItems(Compound exp, Frame cframe, Environment env, Globals globals) {
            // An empty list fails, since there is no first element to test against the markers.
            if (object.ReferenceEquals(exp, Compound.nil)) {
                return KStream.theEmptyStream;
            }
            Flowable firstMatches = InterleaveRest(exp.car, cframe, env, globals);
            // State layout for label 3 in call is the rest of the list, env, then globals. The
            // frame arrives as the flatmap argument.
            object[] state = new object[] { exp.cdr, env, globals };
            // flatmap runs MatchSequenceFrom on the rest of the list once for each frame the first
            // element produced.
            return firstMatches.flatmap(new GenericInternalFunction(this, 3, state));
        }
        public Flowable MatchSequenceFrom(Compound exp, Frame cframe, Environment env, Globals globals) {
            return MatchSequenceLoop(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Threads a frame through IdentityFrame element by element. Example: rest (a b) from frame
        /// F gives F for a and F for b; exp then reaches nil and F is returned.
        /// </summary>
        public Flowable MatchSequenceLoop(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            Flowable matches = null;
            Frame frame = cframe;
            while (!object.ReferenceEquals(exp, Compound.nil)) {
                matches = IdentityFrame(exp.car, frame, env, globals);
                // A step yielding the empty stream fails the whole sequence, because exp is still
                // non-nil when passed to ReturnFrameIfEmpty.
                if (object.ReferenceEquals(matches, KStream.theEmptyStream)) {
                    return ReturnFrameIfEmpty(exp, cframe, env, globals);
                }
                // exp advances before the multi-result check, so the label 2 continuation receives
                // only the elements after the current one.
                exp = exp.cdr;
                // A stream with several frames is handed to label 2 through flatmap, so the loop
                // resumes separately for each frame. The state order is rest, iseg, env, globals.
                if (!matches.isSingletonStream()) {
                    object[] state = new object[] { exp, iseg, env, globals };
                    return matches.flatmap(new GenericInternalFunction(this, 2, state));
                }
                // A singleton stream's head becomes the next frame. This keeps the one-result case
                // iterative instead of building flatmap chains.
                frame = (Frame)(object)matches.getHead();
            }
            // exp is nil here, so this returns cframe, the frame the loop was entered with. It
            // equals the running frame because IdentityFrame never changes it.
            return ReturnFrameIfEmpty(exp, cframe, env, globals);
        }
        /// <summary>
        /// Accepts any element and adds no bindings, which is why trailing elements of any shape
        /// are allowed.
        /// </summary>
        public Flowable IdentityFrame(Sexp exp, Frame cframe, Environment env, Globals globals) {
            return cframe;
        }
        public Flowable ReturnFrameIfEmpty(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (object.ReferenceEquals(exp, Compound.nil)) {
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// The VbOnErrorGotoSymbol test runs immediately. A GenericPromise with label 1 supplies
        /// the other two alternatives to interleave. State for labels 1 and 0 is element, starting
        /// frame, env, then globals.
        /// </summary>
        public Flowable InterleaveRest(Sexp exp, Frame cframe, Environment env, Globals globals) {
            Frame startFrame = cframe;
            Flowable markerMatches = MatchMarker(exp, cframe, env, globals);
            object[] state = new object[] { exp, startFrame, env, globals };
            return markerMatches.interleave(new GenericPromise(this, 1, state));
        }
        public Flowable MatchEmptyOrMarker(Sexp exp, Frame cframe, Environment env, Globals globals) {
            // A typed expression whose inner expression is the symbol also matches, so annotated
            // and bare forms are treated alike. The two methods below follow the same rule for
            // their own symbols.
            if (exp.equalp(RuleSymbols.LabelSymbol) || (exp.typedExpressionp() && exp.getExpression().equalp(RuleSymbols.LabelSymbol))) {
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        public Flowable MatchMarkerAlternative(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (exp.equalp(RuleSymbols.VbOnErrorResumeNextSymbol) || (exp.typedExpressionp() && exp.getExpression().equalp(RuleSymbols.VbOnErrorResumeNextSymbol))) {
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        public Flowable MatchMarker(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (exp.equalp(RuleSymbols.VbOnErrorGotoSymbol) || (exp.typedExpressionp() && exp.getExpression().equalp(RuleSymbols.VbOnErrorGotoSymbol))) {
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Each label's casts must follow the state array built where that label was scheduled: 3
        /// in MatchSequenceItems, 2 in MatchSequenceLoop, 1 in InterleaveRest, 0 just below. An
        /// unrecognised label returns null.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg) {
            Flowable result = null;
            switch (label) {
            case 3:
                result = MatchSequenceFrom((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
                break;
            case 2:
                result = MatchSequenceLoop((Compound)state[0], (Compound)state[1], (Frame)(object)arg, (Environment)state[2], (Globals)state[3]);
                break;
            case 1:
                // The VbOnErrorResumeNextSymbol test is interleaved with a second promise for the
                // LabelSymbol test, nesting the three alternatives.
                Flowable alternativeMatches = MatchMarkerAlternative((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
                // A fresh array holds the same four values in the same order that label 0 casts
                // them.
                object[] promiseState = new object[] { state[0], state[1], state[2], state[3] };
                result = alternativeMatches.interleave(new GenericPromise(this, 0, promiseState));
                break;
            case 0:
                result = MatchEmptyOrMarker((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
                break;
            }
            return result;
        }
        public SequenceMatcher(Environment e, Globals g) {
            this.env = e;
            this.globals = g;
            // This is the same symbol TypeGuardMatcher binds under.
            this.type = RuleSymbols.OnErrorResumeNextFinalizerSymbol;
            this.env.defineVariable(RuleSymbols.OnErrorResumeNextFinalizerSymbol, this);
        }
        public override Flowable smatch(Sexp exp, Environment env, Globals globals) {
            Frame startFrame = PairFrame.nil;
            return MatchSequence(exp, startFrame, env, globals);
        }
    }
    /// <summary>
    /// Succeeds with the empty frame exactly when the whole expression passes the
    /// ReturnStatementRuleSymbol type test. It inspects no structure itself.
    /// </summary>
    [System.Serializable]
    public class TypeGuardMatcher : Property {
        public TypeGuardMatcher(Environment e, Globals g) {
            this.env = e;
            this.globals = g;
            // This matcher registers under the same symbol as SequenceMatcher. Both are kept, and
            // whichever is constructed later is tried first.
            this.type = RuleSymbols.OnErrorResumeNextFinalizerSymbol;
            this.env.defineVariable(RuleSymbols.OnErrorResumeNextFinalizerSymbol, this);
        }
        public override Flowable smatch(Sexp exp, Environment env, Globals globals) {
            Frame startFrame = PairFrame.nil;
            if (!AMHelper.isType(RuleSymbols.ReturnStatementRuleSymbol, exp, env, globals)) {
                return KStream.theEmptyStream;
            }
            return startFrame;
        }
    }
}
