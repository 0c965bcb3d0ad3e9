/*
 * Implements one closure type whose closureid picks one of five rewrite rules, each applied to a
 * call's argument list. apply first checks the argument shape with a binder that returns a fresh
 * frame or theEmptyStream, adjoins that frame to the captured environment and runs the matching
 * body. Rules 0, 1 and 2 then match the bound value as a DotRef form with exactly two operands
 * and, on success, build a replacement tree from the operators bound to DotOp, IdOp and FuncallOp.
 * Rule 3 logs through a looked-up function and passes a new rule-4 closure along. One-element
 * argument lists are cached in static VbMemberAtoms slots, and some slots are shared between
 * rules.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_2_mtq {
    [System.Serializable]
    public class ExpressionRuleClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        /// <summary>
        /// Rule 3's argument check succeeds only for a list of exactly one element and returns a
        /// new frame that binds Exp to it. Any other list returns theEmptyStream, which apply
        /// treats as a shape mismatch. The three binders below repeat the same test but bind
        /// Expression instead.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // True only when exp is not nil and its cdr is nil. Traced: (a) gives true; nil gives
            // false through the first branch; (a b) gives false because its cdr is not nil.
            if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : !((object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.Exp, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return frame;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Rule 3's body applies the function bound to LogWasNotUpgradedMsg to a three-element
        /// list: the FontCountName atom, the value bound to Exp, and a new rule-4 closure over this
        /// same environment. That closure captures env, so it still sees the Exp binding when it is
        /// later applied with no arguments.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSingleArgumentBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(UpgradeSymbols.LogWasNotUpgradedMsg).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbMemberAtoms.FontCountName).crossCons(env.lookupVariable(UpgradeSymbols.Exp).crossCons(new ExpressionRuleClosure(4, env, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
        }

        /// <summary>
        /// Rule 4's body runs only when apply gets an empty argument list. It applies ResArrow to a
        /// two-element list: the Exp value and the result of calling WithoutMap with no arguments.
        /// Exp must already be bound in the captured environment, as it is when
        /// EvaluateSingleArgumentBody made this closure.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateEmptyArgumentBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(UpgradeSymbols.ResArrow).apply(env.lookupVariable(UpgradeSymbols.Exp).crossCons(env.lookupVariable(UpgradeSymbols.WithoutMap).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
        }

        /// <summary>
        /// Rule 2's argument check uses the same one-element test as BindSingleArgument but binds
        /// Expression. Nil or a list of two or more gives theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindHeadArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : !((object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.Expression, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return frame;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Rule 2's entry after argument binding. It only forwards to MatchAndEvaluateBody.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DispatchMatchedBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return MatchAndEvaluateBody(env, globals);
        }

        /// <summary>
        /// Rule 2's body takes the head of the Expression value and matches it as a two-operand
        /// DotRef form. On success it returns a FuncallOp application of the PixelsToTwipsYName
        /// identifier to a right-nested dot chain over SystemNamespaceName,
        /// WindowsFormsNamespaceName, ScreenName, PrimaryScreenName, BoundsName and HeightName.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAndEvaluateBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp target = env.lookupVariable(UpgradeSymbols.Expression).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable match = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame emptyFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // A failed match is signalled by the exact theEmptyStream object, so the test is a
            // reference comparison. Any other result carries the bindings frame as its head.
            if (!((object)(match = MatchWfeFunctorHead(target, emptyFrame, env, globals)) == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                // Adjoining the match frame puts SymbolX and SymbolY in scope for every lookup
                // that follows in this body.
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)match.getHead());
                // Operators are looked up in env for each node, so the tree is built from whatever
                // DotOp, IdOp and FuncallOp are bound to at call time.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable funcallOp = env.lookupVariable(UpgradeSymbols.FuncallOp);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable pixelsIdOp = env.lookupVariable(UpgradeSymbols.IdOp);
                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound pixelsArgs;
                // Builds the one-element argument list on first use and stores it in a static
                // slot, so later calls reuse the same Compound. Every block below follows this
                // pattern with its own slot. Slots 097 and 098 are also filled by
                // EvaluateConditionalBranches, so either method may create them first.
                if ((object)VbMemberAtoms.CompoundSlot057 != null) pixelsArgs = VbMemberAtoms.CompoundSlot057; else {
                    pixelsArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbMemberAtoms.PixelsToTwipsYName, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                    VbMemberAtoms.CompoundSlot057 = pixelsArgs;
                }
                // Each identifier node comes from applying IdOp to its one-element list, with a
                // null exp argument.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable pixelsToTwips = pixelsIdOp.apply(pixelsArgs, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable systemDot = env.lookupVariable(UpgradeSymbols.DotOp);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable systemIdOp = env.lookupVariable(UpgradeSymbols.IdOp);
                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound systemArgs;
                if ((object)VbMemberAtoms.CompoundSlot098 != null) systemArgs = VbMemberAtoms.CompoundSlot098; else {
                    systemArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbMemberAtoms.SystemNamespaceName, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                    VbMemberAtoms.CompoundSlot098 = systemArgs;
                }
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable systemName = systemIdOp.apply(systemArgs, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable formsDot = env.lookupVariable(UpgradeSymbols.DotOp);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable formsIdOp = env.lookupVariable(UpgradeSymbols.IdOp);
                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound formsArgs;
                if ((object)VbMemberAtoms.CompoundSlot097 != null) formsArgs = VbMemberAtoms.CompoundSlot097; else {
                    formsArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbMemberAtoms.WindowsFormsNamespaceName, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                    VbMemberAtoms.CompoundSlot097 = formsArgs;
                }
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable formsName = formsIdOp.apply(formsArgs, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable screenDot = env.lookupVariable(UpgradeSymbols.DotOp);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable screenIdOp = env.lookupVariable(UpgradeSymbols.IdOp);
                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound screenArgs;
                if ((object)VbMemberAtoms.CompoundSlot056 != null) screenArgs = VbMemberAtoms.CompoundSlot056; else {
                    screenArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbMemberAtoms.ScreenName, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                    VbMemberAtoms.CompoundSlot056 = screenArgs;
                }
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable screenName = screenIdOp.apply(screenArgs, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable primaryDot = env.lookupVariable(UpgradeSymbols.DotOp);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable primaryIdOp = env.lookupVariable(UpgradeSymbols.IdOp);
                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound primaryArgs;
                if ((object)VbMemberAtoms.CompoundSlot055 != null) primaryArgs = VbMemberAtoms.CompoundSlot055; else {
                    primaryArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbMemberAtoms.PrimaryScreenName, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                    VbMemberAtoms.CompoundSlot055 = primaryArgs;
                }
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable primaryScreen = primaryIdOp.apply(primaryArgs, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable boundsDot = env.lookupVariable(UpgradeSymbols.DotOp);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable boundsIdOp = env.lookupVariable(UpgradeSymbols.IdOp);
                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound boundsArgs;
                if ((object)VbMemberAtoms.CompoundSlot054 != null) boundsArgs = VbMemberAtoms.CompoundSlot054; else {
                    boundsArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbMemberAtoms.BoundsName, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                    VbMemberAtoms.CompoundSlot054 = boundsArgs;
                }
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable bounds = boundsIdOp.apply(boundsArgs, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable heightIdOp = env.lookupVariable(UpgradeSymbols.IdOp);
                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound heightArgs;
                if ((object)VbMemberAtoms.CompoundSlot053 != null) heightArgs = VbMemberAtoms.CompoundSlot053; else {
                    heightArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbMemberAtoms.HeightName, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                    VbMemberAtoms.CompoundSlot053 = heightArgs;
                }
                // Evaluation runs from the innermost call outward. dot(BoundsName, HeightName) is
                // built first. It is then wrapped in turn by the PrimaryScreenName, ScreenName,
                // WindowsFormsNamespaceName and SystemNamespaceName nodes, each time as the second
                // element of a two-element list. The finished chain is passed together with the
                // PixelsToTwipsYName identifier to FuncallOp.
                return funcallOp.apply(pixelsToTwips.crossCons(systemDot.apply(systemName.crossCons(formsDot.apply(formsName.crossCons(screenDot.apply(screenName.crossCons(primaryDot.apply(primaryScreen.crossCons(boundsDot.apply(bounds.crossCons(heightIdOp.apply(heightArgs, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            } else {
                match = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                // A non-matching expression returns Compound.nil, not theEmptyStream. apply
                // therefore does not fall back to its symbol or exception handling here, because
                // the binding step already succeeded.
                return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            }
        }

        /// <summary>
        /// Tests exp against the DotRef functor through WfeHelper. A non-null result is treated as
        /// a Compound whose cdr holds the operands, which BindTwoArguments then checks. A null
        /// result means no match and gives theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchWfeFunctorHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)UpgradeSymbols.DotRef)) != null) {
                return BindTwoArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// When there are exactly two operands, binds SymbolX to the first and SymbolY to the
        /// second on top of cframe. Any other count, such as zero or three, returns theEmptyStream.
        /// For operands (a b) the returned frame holds SymbolX = a and SymbolY = b.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTwoArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp.Length() == 2) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.SymbolX, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.SymbolY, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Rule 1's argument check is identical to BindHeadArgument: one argument binds Expression,
        /// and any other list gives theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTailArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : !((object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.Expression, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return frame;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Rule 1's entry after argument binding. It only forwards to MatchAndEvaluateTail.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DispatchTailBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return MatchAndEvaluateTail(env, globals);
        }

        /// <summary>
        /// Rule 1's body uses the same two-operand DotRef match as rule 2. On success the
        /// replacement comes from EvaluateConditionalBranches; on failure it returns Compound.nil.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAndEvaluateTail(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp target = env.lookupVariable(UpgradeSymbols.Expression).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable match = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame emptyFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!((object)(match = MatchWfeFunctorTail(target, emptyFrame, env, globals)) == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)match.getHead());
                return EvaluateConditionalBranches(env, globals);
            } else {
                match = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            }
        }

        /// <summary>
        /// Emits a log entry, then builds one of two replacement trees depending on the
        /// CurrentFormIsMdiChild value. Any head value other than the exact Globals.FALSE object
        /// selects the first branch.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateConditionalBranches(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Applies LogEwi to the LogErrorBehaviorDifferent value and the ActiveFormName atom.
            // It then forces all solutions of the returned stream so the logging runs here, before
            // either tree is built. The forced result is discarded.
            env.lookupVariable(UpgradeSymbols.LogEwi).apply(env.lookupVariable(UpgradeSymbols.LogErrorBehaviorDifferent).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbMemberAtoms.ActiveFormName).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).forceAllSolutions();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result;
            // CurrentFormIsMdiChild is read as a plain variable, not called, and its head is
            // compared by reference to Globals.FALSE.
            if ((object)env.lookupVariable(UpgradeSymbols.CurrentFormIsMdiChild).getHead() != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable mdiDot = env.lookupVariable(UpgradeSymbols.DotOp);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable mdiIdOp = env.lookupVariable(UpgradeSymbols.IdOp);
                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound mdiParentArgs;
                if ((object)VbMemberAtoms.CompoundSlot058 != null) mdiParentArgs = VbMemberAtoms.CompoundSlot058; else {
                    mdiParentArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbMemberAtoms.MdiParentName, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                    VbMemberAtoms.CompoundSlot058 = mdiParentArgs;
                }
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable mdiParent = mdiIdOp.apply(mdiParentArgs, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable childIdOp = env.lookupVariable(UpgradeSymbols.IdOp);
                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound activeChildArgs;
                if ((object)VbMemberAtoms.CompoundSlot090 != null) activeChildArgs = VbMemberAtoms.CompoundSlot090; else {
                    activeChildArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbMemberAtoms.ActiveMdiChildName, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                    VbMemberAtoms.CompoundSlot090 = activeChildArgs;
                }
                // The result is a single dot node with MdiParentName on the left and
                // ActiveMdiChildName on the right.
                result = mdiDot.apply(mdiParent.crossCons(childIdOp.apply(activeChildArgs, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            } else {
                // Otherwise builds a three-level dot chain over SystemNamespaceName,
                // WindowsFormsNamespaceName, FormName and ActiveFormName. It reuses slots 098 and
                // 097, which MatchAndEvaluateBody shares.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable systemDot = env.lookupVariable(UpgradeSymbols.DotOp);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable systemIdOp = env.lookupVariable(UpgradeSymbols.IdOp);
                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound systemArgs;
                if ((object)VbMemberAtoms.CompoundSlot098 != null) systemArgs = VbMemberAtoms.CompoundSlot098; else {
                    systemArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbMemberAtoms.SystemNamespaceName, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                    VbMemberAtoms.CompoundSlot098 = systemArgs;
                }
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable systemName = systemIdOp.apply(systemArgs, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable formsDot = env.lookupVariable(UpgradeSymbols.DotOp);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable formsIdOp = env.lookupVariable(UpgradeSymbols.IdOp);
                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound formsArgs;
                if ((object)VbMemberAtoms.CompoundSlot097 != null) formsArgs = VbMemberAtoms.CompoundSlot097; else {
                    formsArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbMemberAtoms.WindowsFormsNamespaceName, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                    VbMemberAtoms.CompoundSlot097 = formsArgs;
                }
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable formsName = formsIdOp.apply(formsArgs, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable formDot = env.lookupVariable(UpgradeSymbols.DotOp);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable formIdOp = env.lookupVariable(UpgradeSymbols.IdOp);
                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound formArgs;
                if ((object)VbMemberAtoms.CompoundSlot060 != null) formArgs = VbMemberAtoms.CompoundSlot060; else {
                    formArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbMemberAtoms.FormName, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                    VbMemberAtoms.CompoundSlot060 = formArgs;
                }
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable formName = formIdOp.apply(formArgs, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable activeFormIdOp = env.lookupVariable(UpgradeSymbols.IdOp);
                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound activeFormArgs;
                if ((object)VbMemberAtoms.CompoundSlot059 != null) activeFormArgs = VbMemberAtoms.CompoundSlot059; else {
                    activeFormArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbMemberAtoms.ActiveFormName, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                    VbMemberAtoms.CompoundSlot059 = activeFormArgs;
                }
                // Evaluation runs innermost first: dot(FormName, ActiveFormName) is built, then
                // wrapped by the WindowsFormsNamespaceName node, then by the SystemNamespaceName
                // node.
                result = systemDot.apply(systemName.crossCons(formsDot.apply(formsName.crossCons(formDot.apply(formName.crossCons(activeFormIdOp.apply(activeFormArgs, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            }
            return result;
        }

        /// <summary>
        /// Same DotRef test as MatchWfeFunctorHead, passing the operands to BindTailPairArguments.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchWfeFunctorTail(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)UpgradeSymbols.DotRef)) != null) {
                return BindTailPairArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Same two-operand binding as BindTwoArguments: SymbolX and SymbolY for exactly two
        /// operands, theEmptyStream for any other count.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTailPairArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp.Length() == 2) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.SymbolX, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.SymbolY, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Rule 0's argument check uses the same one-element test and binds Expression.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindLeadArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : !((object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.Expression, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return frame;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Rule 0's entry after argument binding. It only forwards to MatchAndEvaluateLead.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DispatchLeadBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return MatchAndEvaluateLead(env, globals);
        }

        /// <summary>
        /// Rule 0's body matches through MapOverSolutions, which also binds Expr to the whole
        /// matched expression. The result of calling CurrentMigrationToNetPlatform then picks which
        /// replacement to return.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAndEvaluateLead(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp target = env.lookupVariable(UpgradeSymbols.Expression).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable match = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame emptyFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // As in the other rules, success means any result other than the exact theEmptyStream
            // object. The head of that result is taken as the frame to adjoin.
            if (!((object)(match = MapOverSolutions(target, emptyFrame, env, globals)) == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)match.getHead());
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable result;
                // Unlike CurrentFormIsMdiChild, this value is called with an empty argument list,
                // and the head of the call's result is compared to Globals.FALSE.
                if ((object)env.lookupVariable(UpgradeSymbols.CurrentMigrationToNetPlatform).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).getHead() != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable selector = env.lookupVariable(UpgradeSymbols.LogWasNotUpgradedFunc);
                    Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound controlArgs;
                    if ((object)VbMemberAtoms.CompoundSlot061 != null) controlArgs = VbMemberAtoms.CompoundSlot061; else {
                        controlArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbMemberAtoms.ActiveControlName, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                        VbMemberAtoms.CompoundSlot061 = controlArgs;
                    }
                    // Two applications happen in sequence. LogWasNotUpgradedFunc is applied to the
                    // ActiveControlName list, and the value it returns is then applied to a
                    // one-element list holding Expr, the whole matched expression.
                    result = selector.apply(controlArgs, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).apply(env.lookupVariable(UpgradeSymbols.Expr).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
                } else {
                    // Otherwise returns a FuncallOp application whose only argument is the
                    // GetActiveControlValue identifier node.
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable funcallOp = env.lookupVariable(UpgradeSymbols.FuncallOp);
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable idOp = env.lookupVariable(UpgradeSymbols.IdOp);
                    Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound valueArgs;
                    if ((object)VbMemberAtoms.CompoundSlot062 != null) valueArgs = VbMemberAtoms.CompoundSlot062; else {
                        valueArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbMemberAtoms.GetActiveControlValue, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                        VbMemberAtoms.CompoundSlot062 = valueArgs;
                    }
                    result = funcallOp.apply(idOp.apply(valueArgs, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
                }
                return result;
            } else {
                match = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                // No match returns Compound.nil, so apply's mismatch fallback is not reached.
                return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            }
        }

        /// <summary>
        /// Matches exp as a two-operand DotRef form, then uses flatmap to extend each resulting
        /// frame with an Expr binding. The flatmap callback is a GenericInternalFunction that calls
        /// back into call on this object with label 0. exp, env and globals travel in the state
        /// array rather than as captured variables.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MapOverSolutions(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = null;
            matches = MatchWfeFunctorLead(exp, cframe, env, globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream = matches;
            ExpressionRuleClosure self = this;
            int label = 0;
            // call reads the state array in a fixed layout: index 0 holds exp as received here
            // (the whole expression, not its operands), index 1 the environment, index 2 the
            // globals. Changing this order means changing the casts in call.
            object[] state = new object[3];
            state[0] = exp;
            state[1] = env;
            state[2] = globals;
            return stream.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)self, label, state));
        }

        /// <summary>
        /// Flatmap step for label 0. It adds a binding of Expr to the whole expression on top of
        /// the frame from the match and returns that frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRawExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.Expr, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp));
            return cframe;
        }

        /// <summary>
        /// Same DotRef test as the other two matchers, passing the operands to
        /// BindLeadPairArguments.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchWfeFunctorLead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)UpgradeSymbols.DotRef)) != null) {
                return BindLeadPairArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Binds SymbolX and SymbolY for exactly two operands and returns theEmptyStream for any
        /// other count, as in BindTwoArguments.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindLeadPairArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp.Length() == 2) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.SymbolX, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.SymbolY, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Callback entry used by GenericInternalFunction. Label 0 is the only label created in
        /// this class, by MapOverSolutions. For label 0 it casts state back to expression,
        /// environment and globals and treats arg as the frame from the match. Any other label
        /// returns null.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            int selector = label;
            if (selector != 0) {}
            else {
            result = BindRawExpression((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
            }
            return result;
        }
        /// <summary>
        /// Selects which case of apply runs, from 0 through 4. getcopy carries it over to the copy.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// Stores cid and passes env to the ClosureAtom base. The globals argument is accepted but
        /// not stored.
        /// </summary>
        public ExpressionRuleClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env) {
            closureid = cid;
        }
        /// <summary>
        /// Runs the rule chosen by closureid. The binder checks args and returns a frame or
        /// theEmptyStream. On success, that frame is adjoined to the env inherited from ClosureAtom
        /// before the body runs. On a mismatch, the result depends on exp: the CallXOperator object
        /// gives theEmptyStream, a SymbolAtom is returned unchanged, and anything else throws
        /// OutOfTheLanguageException.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable bindings = null;
            bool flag;
            // For a closureid outside 0 to 4 no case runs, so bindings stays null. null is not
            // theEmptyStream, so the fallback is skipped and apply returns null.
            switch (closureid) {
            case 4 :
                // Rule 4 accepts only an empty list, the reverse of the other rules, and uses an
                // empty PairFrame as its bindings.
                flag = !((object)args == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                if (!flag) {
                    bindings = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                    // Adjoining the empty frame leaves the body with only the captured
                    // environment's bindings, which include Exp when rule 3 created this closure.
                    result = EvaluateEmptyArgumentBody(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)bindings.getHead()), globals);
                }
                else {
                    // Any non-empty list is marked as a mismatch so the fallback below handles it.
                    bindings = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                break;
            
            case 3 :
                bindings = BindSingleArgument(args, env, globals);
                flag = (object)bindings == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                if (!flag) {
                    // Exp is now bound to the single argument for the logging body.
                    result = EvaluateSingleArgumentBody(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)bindings.getHead()), globals);
                }
                break;
            
            case 2 :
                bindings = BindHeadArgument(args, env, globals);
                flag = (object)bindings == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                if (!flag) {
                    result = DispatchMatchedBody(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)bindings.getHead()), globals);
                }
                break;
            
            case 1 :
                bindings = BindTailArgument(args, env, globals);
                flag = (object)bindings == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                if (!flag) {
                    result = DispatchTailBody(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)bindings.getHead()), globals);
                }
                break;
            
            case 0 :
                bindings = BindLeadArgument(args, env, globals);
                flag = (object)bindings == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                if (!flag) {
                    result = DispatchLeadBody(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)bindings.getHead()), globals);
                }
                break;
            
            }
            // This fallback runs only when the chosen binder rejected args. A body that returned
            // Compound.nil still counts as bound and skips it.
            flag = !((object)bindings == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
            if (!flag) {
                // exp is compared by reference to CallXOperator, so only that exact object yields
                // the empty stream.
                flag = !((object)exp == (object)UpgradeSymbols.CallXOperator);
                if (!flag) {
                    result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else {
                    // A symbol passed as exp is returned unchanged as the result.
                    flag = !((object)exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom);
                    if (!flag) {
                        result = exp;
                    }
                    else {
                        // Reached on a mismatch when exp is neither CallXOperator nor a
                        // SymbolAtom.
                        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// Returns a closure for the same rule over the given environment. globals is passed as
        /// null, which the constructor does not store.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
            return new ExpressionRuleClosure(closureid, env, null);
        }
    }
}
