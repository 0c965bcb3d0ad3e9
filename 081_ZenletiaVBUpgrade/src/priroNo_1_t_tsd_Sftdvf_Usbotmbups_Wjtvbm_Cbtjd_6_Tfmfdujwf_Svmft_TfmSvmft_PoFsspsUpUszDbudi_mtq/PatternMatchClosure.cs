/*
 * Implements four pattern-match-and-rewrite rules in one closure, and closureid picks which rule
 * apply runs. Each rule matches the argument list against an object name, a member name and one
 * further expression. The bindings go into a fresh frame through a chain of small matcher methods.
 * Steps that can yield several frames use flatmap or interleave with numbered continuations that
 * come back in through call. On a match, the rule body runs in the closure's environment adjoined
 * with a matched frame: rules 3 and 2 apply the IsMemberInvocation value, rule 1 yields TRUE and
 * rule 0 yields FALSE. When nothing matches, apply returns an empty stream, returns the symbol it
 * was given, or throws, depending on exp.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_PoFsspsUpUszDbudi_mtq {
    /// <summary>
    /// A serializable closure atom whose behaviour comes from closureid. The label numbers passed
    /// to GenericInternalFunction and GenericPromise in this class must stay in step with the case
    /// numbers in call, or a continuation will run the wrong step.
    /// </summary>
    [System.Serializable]
    public class PatternMatchClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        /// <summary>
        /// Rule 3 head matcher. It accepts a list of exactly three elements, binds ObjectName to
        /// the first and MemberName to the second, and hands the third to MatchExpressionAfterPair.
        /// A shorter or longer list yields theEmptyStream, which apply treats as no match.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLeadingPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Bindings are added onto PairFrame.nil, so the match starts from a frame with no
            // variables. Each addBinding result is assigned back because the frame is extended by
            // returning a new value.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame newFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            bool flag2 = exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            if (flag2 == false) {
                newFrame = newFrame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_PoFsspsUpUszDbudi_mtq.RuleSymbols.ObjectName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)); exp = exp.cdr;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            flag2 = exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            if (flag2 == false) {
                newFrame = newFrame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_PoFsspsUpUszDbudi_mtq.RuleSymbols.MemberName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)); exp = exp.cdr;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // The third element must also be the last. For args (o m x y), exp is (x y) after the
            // two bindings, and its cdr is non-nil, so the match fails. For (o m x), exp is (x)
            // and x goes on to be matched.
            flag2 = exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            if (flag2 == false) {
                return this.MatchExpressionAfterPair(exp.car, newFrame, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchExpressionAfterPair(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // wfeCheckExpression returns null for an expression it rejects, which ends the match.
            // Otherwise its result is cast to Compound and its elements are matched in order.
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp)) != null) {
                return this.MatchCompoundTail((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Matches the first element with MatchWithInterleave, which may yield zero or more frames.
        /// For each such frame it continues with the remaining elements through label 7, that is,
        /// BindSingleArgAndMatchRest. An empty compound yields no frames.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCompoundTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable s = this.MatchWithInterleave(exp.car, cframe, env, globals);
                // The state array order (rest, env, globals) is what case 7 of call reads as
                // state[0], state[1] and state[2]. The frame itself arrives as call's arg.
                return s.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 7, new object[] { exp.cdr, env, globals }));
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Binds Expression to the element right after the keyword, then binds Params to everything
        /// after that. For a rest of (e p1 p2), Expression is e and Params covers (p1 p2). For (e),
        /// Params covers the empty list. An empty rest is no match.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleArgAndMatchRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_PoFsspsUpUszDbudi_mtq.RuleSymbols.Expression, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)); exp = exp.cdr;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // exp has already been advanced past Expression, so the segment starts at the first
            // element after it.
            return this.BindSegmentVariable(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Binds Params to a SegmentAtom that runs from exp up to Compound.nil, so the segment
        /// reaches to the end of the list. The extended frame is returned as a single-result
        /// Flowable, and this step cannot fail.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentVariable(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_PoFsspsUpUszDbudi_mtq.RuleSymbols.Params, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
        /// <summary>
        /// Matches a keyword position against Call or FunCall. The Call test runs at once. The
        /// FunCall test is wrapped in a GenericPromise with label 6, so it is only computed when
        /// interleave asks for it. Results from the two tests are merged into one stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchWithInterleave(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // The incoming frame is saved for the promise's state, so the deferred FunCall test
            // starts from the same frame the Call test received.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame2 = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable flowable = this.MatchAlternateKeyword(exp, cframe, env, globals);
            return flowable.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 6, new object[] { exp, frame2, env, globals }));
        }
        /// <summary>
        /// Succeeds when exp equals FunCall, or when exp is a typed expression whose inner
        /// expression equals FunCall. On success it returns the unchanged frame as its only result
        /// and binds nothing.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeywordSymbol(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp.equalp(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_PoFsspsUpUszDbudi_mtq.RuleSymbols.FunCall)) || (exp.typedExpressionp() && exp.getExpression().equalp(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_PoFsspsUpUszDbudi_mtq.RuleSymbols.FunCall))) {
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// The same test as MatchKeywordSymbol, but for the Call symbol. This is the eager half of
        /// the interleave in MatchWithInterleave.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAlternateKeyword(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp.equalp(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_PoFsspsUpUszDbudi_mtq.RuleSymbols.Call)) || (exp.typedExpressionp() && exp.getExpression().equalp(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_PoFsspsUpUszDbudi_mtq.RuleSymbols.Call))) {
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Rule 3 body. It looks up IsMemberInvocation in env and applies it to the list
        /// (ObjectName MemberName Expression), with each value looked up in env. env is the closure
        /// environment adjoined with a matched frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyWithFourVars(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // crossCons builds the argument list from the right: Expression onto nil, then
            // MemberName, then ObjectName. This gives the order ObjectName, MemberName,
            // Expression. The applied value receives null as its exp.
            return env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_PoFsspsUpUszDbudi_mtq.RuleSymbols.IsMemberInvocation).apply(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_PoFsspsUpUszDbudi_mtq.RuleSymbols.ObjectName).crossCons(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_PoFsspsUpUszDbudi_mtq.RuleSymbols.MemberName).crossCons(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_PoFsspsUpUszDbudi_mtq.RuleSymbols.Expression).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
        }
        /// <summary>
        /// Rule 2 head matcher. It has the same three-element shape and the same ObjectName and
        /// MemberName bindings as MatchLeadingPair. The difference is that the third element must
        /// pass the Dot check in MatchFunctorExpression.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLeadingPairAlt(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame newFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            bool flag2 = exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            if (flag2 == false) {
                newFrame = newFrame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_PoFsspsUpUszDbudi_mtq.RuleSymbols.ObjectName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)); exp = exp.cdr;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            flag2 = exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            if (flag2 == false) {
                newFrame = newFrame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_PoFsspsUpUszDbudi_mtq.RuleSymbols.MemberName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)); exp = exp.cdr;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // As in rule 3, (o m x y) fails here because the third element is not the last.
            flag2 = exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            if (flag2 == false) {
                return this.MatchFunctorExpression(exp.car, newFrame, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Accepts an expression that wfeFunctorCheckExpression approves for the Dot symbol, then
        /// matches the elements after its head. A rejected expression yields no frames.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_PoFsspsUpUszDbudi_mtq.RuleSymbols.Dot)) != null) {
                // cdr drops the head, so MatchTailAfterFunctor sees only the operands.
                return this.MatchTailAfterFunctor(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Matches the first operand with MatchCheckedExpression. For each resulting frame, label 4
        /// requires that exactly one operand remains, and BindSingleSymbol binds it to RightSide.
        /// No operands means no match.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTailAfterFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable s = this.MatchCheckedExpression(exp.car, cframe, env, globals);
                // Label 4 reads state as (remaining operands, env, globals), with the frame
                // arriving as arg.
                return s.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 4, new object[] { exp.cdr, env, globals }));
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Binds RightSide to the only element of exp. A one-element list matches. An empty list,
        /// or one with two or more elements, yields no frames, so the Dot form must have exactly
        /// two operands.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleSymbol(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_PoFsspsUpUszDbudi_mtq.RuleSymbols.RightSide, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Checks the first Dot operand with wfeCheckExpression and matches its elements through
        /// MatchInterleaveTail. A rejected operand yields no frames.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCheckedExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp)) != null) {
                return this.MatchInterleaveTail((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// The operand's first element must be the Call or FunCall keyword, tested by
        /// MatchInterleaveTwo. For each frame, label 3 then requires the rest to be a single
        /// element, which is bound to LeftSide.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchInterleaveTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable s = this.MatchInterleaveTwo(exp.car, cframe, env, globals);
                // Only the elements after the keyword are saved, so BindSingleSymbolAlt sees just
                // the keyword's argument.
                return s.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, new object[] { exp.cdr, env, globals }));
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Binds LeftSide to the sole element after the keyword. As with BindSingleSymbol, only a
        /// one-element rest matches. Keyword forms with zero or several arguments fail.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleSymbolAlt(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_PoFsspsUpUszDbudi_mtq.RuleSymbols.LeftSide, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// The same Call-or-FunCall test as MatchWithInterleave, used by rule 2. Its FunCall half
        /// is deferred through label 2 instead of label 6.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchInterleaveTwo(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame2 = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable flowable = this.MatchAlternateKeywordAlt(exp, cframe, env, globals);
            // The promise state order (exp, frame, env, globals) must match what case 2 of call
            // reads.
            return flowable.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 2, new object[] { exp, frame2, env, globals }));
        }
        /// <summary>
        /// FunCall test for rule 2's deferred branch. It returns the frame unchanged on a match and
        /// binds nothing.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeywordSymbolAlt(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp.equalp(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_PoFsspsUpUszDbudi_mtq.RuleSymbols.FunCall)) || (exp.typedExpressionp() && exp.getExpression().equalp(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_PoFsspsUpUszDbudi_mtq.RuleSymbols.FunCall))) {
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Call test for rule 2's eager branch. It returns the frame unchanged on a match and binds
        /// nothing.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAlternateKeywordAlt(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp.equalp(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_PoFsspsUpUszDbudi_mtq.RuleSymbols.Call)) || (exp.typedExpressionp() && exp.getExpression().equalp(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_PoFsspsUpUszDbudi_mtq.RuleSymbols.Call))) {
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Rule 2 body. It first applies the Dot value from env to (LeftSide RightSide). It then
        /// applies IsMemberInvocation to (ObjectName MemberName dotResult).
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyWithSegmentVars(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // The inner apply is evaluated while the outer argument list is built, so its result,
            // not the Dot form, becomes the third argument. Both applies get null as exp.
            return env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_PoFsspsUpUszDbudi_mtq.RuleSymbols.IsMemberInvocation).apply(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_PoFsspsUpUszDbudi_mtq.RuleSymbols.ObjectName).crossCons(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_PoFsspsUpUszDbudi_mtq.RuleSymbols.MemberName).crossCons(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_PoFsspsUpUszDbudi_mtq.RuleSymbols.Dot).apply(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_PoFsspsUpUszDbudi_mtq.RuleSymbols.LeftSide).crossCons(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_PoFsspsUpUszDbudi_mtq.RuleSymbols.RightSide).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
        }
        /// <summary>
        /// Rule 1 head matcher, with the same shape as the others; the third element goes to
        /// MatchFunctorOnce. ObjectName and MemberName must be bound here before descending,
        /// because MatchSecondEmptyCheck and MatchTailEmptyCheck read them back from the frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLeadingPairWithDepth(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame newFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            bool flag2 = exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            if (flag2 == false) {
                newFrame = newFrame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_PoFsspsUpUszDbudi_mtq.RuleSymbols.ObjectName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)); exp = exp.cdr;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            flag2 = exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            if (flag2 == false) {
                newFrame = newFrame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_PoFsspsUpUszDbudi_mtq.RuleSymbols.MemberName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)); exp = exp.cdr;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            flag2 = exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            if (flag2 == false) {
                return this.MatchFunctorOnce(exp.car, newFrame, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Requires an expression accepted for Dot and matches its operands with MatchTailThree.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorOnce(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_PoFsspsUpUszDbudi_mtq.RuleSymbols.Dot)) != null) {
                return this.MatchTailThree(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// The first operand must be accepted for Id and must hold the bound object name;
        /// MatchFunctorCheckedSecond checks this. For each frame, label 0 then checks the remaining
        /// operands through MatchSingleTailFunctor.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTailThree(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable s = this.MatchFunctorCheckedSecond(exp.car, cframe, env, globals);
                // Label 0 reads state as (remaining operands, env, globals).
                return s.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[] { exp.cdr, env, globals }));
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Requires exactly one remaining operand and checks it through MatchFunctorCheckedTail.
        /// Zero or several remaining operands give no match.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleTailFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                return this.MatchFunctorCheckedTail(exp.car, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Checks the second Dot operand for Id. Its elements after the head go to
        /// MatchTailEmptyCheck.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorCheckedTail(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_PoFsspsUpUszDbudi_mtq.RuleSymbols.Id)) != null) {
                return this.MatchTailEmptyCheck(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Succeeds only when exp is a one-element list whose element equalp the first value bound
        /// to MemberName in cframe. Nothing new is bound, and the frame is returned as is.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTailEmptyCheck(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // With MemberName bound to m, (m) matches, while (n) fails the comparison and (m n)
            // fails the length test.
            if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && (cframe.getBinding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_PoFsspsUpUszDbudi_mtq.RuleSymbols.MemberName).firstValue().equalp(exp.car))) {
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Checks the first Dot operand for Id. Its elements after the head go to
        /// MatchSecondEmptyCheck.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorCheckedSecond(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_PoFsspsUpUszDbudi_mtq.RuleSymbols.Id)) != null) {
                return this.MatchSecondEmptyCheck(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSecondEmptyCheck(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // The same test as MatchTailEmptyCheck, but against ObjectName. Together the two
            // checks make rule 1 match (o m X) only when X's two operands hold o and then m, in
            // that order. Swapped operands fail.
            if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && (cframe.getBinding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_PoFsspsUpUszDbudi_mtq.RuleSymbols.ObjectName).firstValue().equalp(exp.car))) {
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Rule 1 body. It yields Globals.TRUE whatever the environment holds.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAlwaysTrue(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
        }
        /// <summary>
        /// Rule 0 matcher. Any list of exactly three elements matches, binding ObjectName,
        /// MemberName and AnyOtherExpression in that order, and no element is inspected. A list of
        /// two or four elements yields theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchThreeElementList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame newFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (exp.Length() == 3) {
                // Length was checked first, so the three car/cdr steps cannot run past the end of
                // the list.
                newFrame = newFrame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_PoFsspsUpUszDbudi_mtq.RuleSymbols.ObjectName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)); exp = exp.cdr; newFrame = newFrame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_PoFsspsUpUszDbudi_mtq.RuleSymbols.MemberName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)); exp = exp.cdr; newFrame = newFrame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_PoFsspsUpUszDbudi_mtq.RuleSymbols.AnyOtherExpression, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)); exp = exp.cdr;
                return newFrame;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Rule 0 body. It yields Globals.FALSE.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAlwaysFalse(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
        }
        /// <summary>
        /// Continuation dispatcher for the GenericInternalFunction and GenericPromise objects
        /// created in this class. label picks the step and state holds what the creator saved. For
        /// flatmap continuations, arg carries the value produced by the preceding step. An unknown
        /// label returns null.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable r = null;
            switch (label) {
                // Labels 8, 5 and 1 run a rule body for one match. The frame taken from arg's head
                // is adjoined to the closure's env, and the body is evaluated in the result.
                // state[0] is globals.
                case 8:
                    // The adjoined environment is passed through the static
                    // InternalFunction.addjoinresult field and read back on the next line. That
                    // field is shared beyond this instance, so nothing should come between the
                    // write and the read.
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
                    r = this.ApplyWithFourVars(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
                    break;
                // Labels 7, 4, 3 and 0 continue a list match. state is (remaining list, env,
                // globals) and arg is the frame built so far, cast to Frame.
                case 7:
                    r = this.BindSingleArgAndMatchRest((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                // Labels 6 and 2 are the deferred FunCall tests. state holds (expression, frame,
                // env, globals) and arg is not read.
                case 6:
                    r = this.MatchKeywordSymbol((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
                    break;
                case 5:
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
                    r = this.ApplyWithSegmentVars(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
                    break;
                case 4:
                    r = this.BindSingleSymbol((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                case 3:
                    r = this.BindSingleSymbolAlt((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                case 2:
                    r = this.MatchKeywordSymbolAlt((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
                    break;
                case 1:
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
                    r = this.MatchAlwaysTrue(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
                    break;
                case 0:
                    r = this.MatchSingleTailFunctor((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                default:
                    break;
            }
            return r;
        }
        /// <summary>
        /// Selects the rule that apply runs: 3, 2, 1 or 0. getcopy carries it over to copies.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// globals is accepted but not stored; only cid and the environment passed to the base
        /// class are kept.
        /// </summary>
        public PatternMatchClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : 
                base(env) {
            this.closureid = cid;
        }
        /// <summary>
        /// Runs the rule chosen by closureid on args, and exp selects the result mode. When exp is
        /// the CallXOperator symbol, every matching frame is run through the body via flatmap.
        /// Otherwise only the first frame, result.getHead(), is used, and the body's value is
        /// returned directly.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable flowable = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            bool flag;
            switch (this.closureid) {
                case 3:
                    result = this.MatchLeadingPair(args, this.env, globals);
                    flag = result != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    if (flag == true) {
                        // In the single-result mode, any frames after the head are dropped.
                        flag = exp == Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_PoFsspsUpUszDbudi_mtq.RuleSymbols.CallXOperator;
                        if (flag == false) {
                            flowable = this.ApplyWithFourVars(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead()), globals);
                        } else {
                            // Label 8 makes call run ApplyWithFourVars for each frame. Only
                            // globals is saved, because the environment used is the closure's own
                            // env.
                            flowable = result.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 8, new object[] { globals }));
                        }
                    }
                    break;
                // Rule 2 follows the same pattern as rule 3, with ApplyWithSegmentVars as its body
                // and label 5 for the all-frames mode.
                case 2:
                    result = this.MatchLeadingPairAlt(args, this.env, globals);
                    flag = result != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    if (flag == true) {
                        flag = exp == Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_PoFsspsUpUszDbudi_mtq.RuleSymbols.CallXOperator;
                        if (flag == false) {
                            flowable = this.ApplyWithSegmentVars(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead()), globals);
                        } else {
                            flowable = result.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 5, new object[] { globals }));
                        }
                    }
                    break;
                // Rule 1 follows the same pattern, with MatchAlwaysTrue as its body and label 1
                // for the all-frames mode.
                case 1:
                    result = this.MatchLeadingPairWithDepth(args, this.env, globals);
                    flag = result != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    if (flag == true) {
                        flag = exp == Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_PoFsspsUpUszDbudi_mtq.RuleSymbols.CallXOperator;
                        if (flag == false) {
                            flowable = this.MatchAlwaysTrue(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead()), globals);
                        } else {
                            flowable = result.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object[] { globals }));
                        }
                    }
                    break;
                // Rule 0 has no all-frames branch. A match returns FALSE whatever exp is.
                case 0:
                    result = this.MatchThreeElementList(args, this.env, globals);
                    flag = result != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    if (flag == true) {
                        flowable = this.MatchAlwaysFalse(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead()), globals);
                    }
                    break;
                default:
                    break;
            }
            // This block handles no match. For CallXOperator the answer is an empty stream.
            // Otherwise a symbol exp is returned unchanged, and any other exp raises
            // OutOfTheLanguageException. An unknown closureid leaves result null, skips this block
            // and returns null.
            flag = result == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            if (flag == true) {
                flag = exp == Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_PoFsspsUpUszDbudi_mtq.RuleSymbols.CallXOperator;
                if (flag == true) {
                    flowable = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                } else {
                    // Returning the symbol itself passes it through as the rule's value when the
                    // pattern does not apply.
                    flag = exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom;
                    if (flag == true) {
                        flowable = exp;
                    } else {
                        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                    }
                }
            }
            return flowable;
        }
        /// <summary>
        /// A copy keeps only closureid and takes the new env. globals is passed as null, which the
        /// constructor ignores.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
            return new PatternMatchClosure(this.closureid, env, null);
        }
    }
}
