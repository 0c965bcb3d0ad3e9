/*
 * A set of closures, chosen by closureid, matches VbSubDecl and VbArg expressions, binds their
 * parts in frames and builds new expressions from those bindings. apply runs the match step for
 * its id. When a frame comes back, apply evaluates the body in env adjoined with the first frame;
 * under CallXOperator it instead flatmaps over every frame through call. call's labels also resume
 * the nested matchers that return lazy streams. Matching reports failure as KStream.theEmptyStream
 * and success as a Frame. Id 2 returns an id 3 closure and id 6 returns an id 7 closure, while id
 * 3 defines ids 4 and 5 under UsesCancel and then calls that name.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot_By_Jousjotjd_mtq {
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.exceptions;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.utils;

    /// <summary>
    /// One class serves every id: closureid picks the match/body pair in apply, and call resumes
    /// suspended matches by label. The labels are shared by all ids, so a new continuation needs a
    /// label that call does not already use.
    /// </summary>
    [System.Serializable]
    public class SpecialFormClosure2 : ClosureAtom {
        /// <summary>
        /// Id 6 match: exactly one argument, bound to NewEventName in a fresh frame. Zero or two or
        /// more arguments fail with the empty stream.
        /// </summary>
        public Flowable BindFirstArgument(Compound exp, Environment env, Globals globals) {
            Frame frame = PairFrame.nil;
            if ((object)exp != (object)Compound.nil && (object)exp.cdr == (object)Compound.nil) {
                frame = frame.addBinding(new Binding(SymbolRegistry.NewEventName, (Flowable)exp.car));
                return frame;
            } else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Returns an id 7 closure over env, which already holds NewEventName, so the two ids
        /// together take the event name and the expression one call at a time.
        /// </summary>
        public Flowable CreateFormClosure(Environment env, Globals globals) {
            return new SpecialFormClosure2(7, env, globals);
        }
        /// <summary>
        /// Id 7 match: exactly one argument, bound to Exp. Any other count fails.
        /// </summary>
        public Flowable BindSecondArgument(Compound exp, Environment env, Globals globals) {
            Frame frame = PairFrame.nil;
            if ((object)exp != (object)Compound.nil && (object)exp.cdr == (object)Compound.nil) {
                frame = frame.addBinding(new Binding(SymbolRegistry.Exp, (Flowable)exp.car));
                return frame;
            } else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Runs with NewEventName and Exp in env, bound by ids 6 and 7 in turn.
        /// </summary>
        public Flowable SelectBranch(Environment env, Globals globals) {
            Flowable nil = (Flowable)Compound.nil;
            // Only the exact Globals.FALSE object counts as off. The default call-event function
            // is curried with the name and RubyCallEventDefaultCorrection, and the result is then
            // applied to Exp.
            if ((object)MUtils.the_sexecuting(SymbolRegistry.IsFeatureOnQ, env.lookupVariable(SymbolRegistry.SwitchableFeatureManager)).apply(env.lookupVariable(SymbolRegistry.SwFeatureLoadToMethod).crossCons(nil), (Flowable)null, globals).getHead() == (object)Globals.FALSE) {
                return env.lookupVariable(SymbolRegistry.DefaultRubyCallEventFun).apply(env.lookupVariable(SymbolRegistry.NewEventName).crossCons(env.lookupVariable(SymbolRegistry.RubyCallEventDefaultCorrection).crossCons(nil)), (Flowable)null, globals).apply(env.lookupVariable(SymbolRegistry.Exp).crossCons(nil), (Flowable)null, globals);
            }
            // Feature on, or any head other than Globals.FALSE: RubyCallEventToWfc, curried with
            // the name alone, is applied to Exp.
            return env.lookupVariable(SymbolRegistry.RubyCallEventToWfc).apply(env.lookupVariable(SymbolRegistry.NewEventName).crossCons(nil), (Flowable)null, globals).apply(env.lookupVariable(SymbolRegistry.Exp).crossCons(nil), (Flowable)null, globals);
        }
        /// <summary>
        /// Id 2 body: returns an id 3 closure over this env.
        /// </summary>
        public Flowable CreateDefinitionClosure(Environment env, Globals globals) {
            return new SpecialFormClosure2(3, env, globals);
        }
        /// <summary>
        /// Id 3 match: exactly one argument, the whole declaration, matched from an empty frame.
        /// </summary>
        public Flowable ParseFirstExpression(Compound exp, Environment env, Globals globals) {
            Frame frame = PairFrame.nil;
            if ((object)exp != (object)Compound.nil && (object)exp.cdr == (object)Compound.nil) {
                return ContinueWithResult(exp.car, frame, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Every frame from the structural match flows through label 7, which adds Allexp bound to
        /// the unchanged declaration, so later steps can still see the original form.
        /// </summary>
        public Flowable ContinueWithResult(Sexp exp, Frame cframe, Environment env, Globals globals) {
            Flowable matches = CheckFunctorAndParse(exp, cframe, env, globals);
            object[] state = new object[] { exp, env, globals };
            return matches.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 7, state));
        }
        public Flowable BindResultValue(Sexp exp, Frame cframe, Environment env, Globals globals) {
            cframe = cframe.addBinding(new Binding(SymbolRegistry.Allexp, (Flowable)exp));
            return cframe;
        }
        /// <summary>
        /// A non-null result from wfeFunctorCheckExpression is taken as a matched VbSubDecl form
        /// whose cdr holds the operands; null means no match.
        /// </summary>
        public Flowable CheckFunctorAndParse(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolRegistry.VbSubDecl)) != null) {
                return BindLeadingOperands(((Compound)(object)exp).cdr, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Binds Modifiers and Type from the first two operands and matches the third as a name
        /// string, failing as soon as an operand is missing. Example: operands (m t "name" a i c)
        /// bind Modifiers=m and Type=t, then split "name"; for each frame of that split, label 6
        /// checks (a i c).
        /// </summary>
        public Flowable BindLeadingOperands(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((object)exp == (object)Compound.nil) {
                return KStream.theEmptyStream;
            }
            cframe = cframe.addBinding(new Binding(SymbolRegistry.Modifiers, (Flowable)exp.car));
            exp = exp.cdr;
            if ((object)exp == (object)Compound.nil) {
                return KStream.theEmptyStream;
            }
            cframe = cframe.addBinding(new Binding(SymbolRegistry.Type, (Flowable)exp.car));
            exp = exp.cdr;
            if ((object)exp == (object)Compound.nil) {
                return KStream.theEmptyStream;
            }
            // The name split may give several frames, so the remaining operands go into state and
            // are checked per frame.
            Flowable subNames = EvaluateSubexpression(exp.car, cframe, env, globals);
            object[] state = new object[] { exp.cdr, env, globals };
            return subNames.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 6, state));
        }
        /// <summary>
        /// Exactly three operands must remain, bound as Args, Imps and Code. Together with the
        /// three before them, id 3 therefore accepts only VbSubDecl forms with six operands.
        /// </summary>
        public Flowable BindThreeParts(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp.Length() == 3) {
                cframe = cframe.addBinding(new Binding(SymbolRegistry.Args, (Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolRegistry.Imps, (Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolRegistry.Code, (Flowable)exp.car));
                return cframe;
            } else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// For each split frame, label 5 binds SubName to the whole string atom, so the name stays
        /// available alongside its two parts.
        /// </summary>
        public Flowable EvaluateSubexpression(Sexp exp, Frame cframe, Environment env, Globals globals) {
            Flowable matches = ConvertStringAtom(exp, cframe, env, globals);
            object[] state = new object[] { exp, env, globals };
            return matches.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 5, state));
        }
        public Flowable BindSingleValue(Sexp exp, Frame cframe, Environment env, Globals globals) {
            cframe = cframe.addBinding(new Binding(SymbolRegistry.SubName, (Flowable)exp));
            return cframe;
        }
        /// <summary>
        /// Only a StringAtom is split. It is turned into a character list so that the segment
        /// matchers below can walk it one element at a time.
        /// </summary>
        public Flowable ConvertStringAtom(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((object)exp is StringAtom) {
                return ProcessSegment(((StringAtom)(object)exp).toCharList(), cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// The search starts with the segment start and the current position both at the first
        /// character.
        /// </summary>
        public Flowable ProcessSegment(Compound exp, Frame cframe, Environment env, Globals globals) {
            return ProcessSegmentLoop(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Looks for a separator after which the rest of the string is a valid event name, and
        /// binds CompName to the characters before that separator. componentName is one mutable
        /// SegmentAtom whose end is moved along with exp, so at a hit it spans from iseg up to the
        /// separator.
        /// </summary>
        public Flowable ProcessSegmentLoop(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            Frame startFrame = cframe;
            // The binding holds this same object, so the setEnd calls below change what CompName
            // refers to.
            SegmentAtom componentName = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(SymbolRegistry.CompName, (Flowable)componentName));
            while ((object)exp != (object)Compound.nil) {
                Flowable rest = SkipKeyword(exp, cframe, env, globals);
                // At the first position that yields frames, those frames are returned interleaved
                // with a label 4 promise. The promise resumes the search one character further
                // from startFrame, so later positions are still tried lazily.
                if ((object)rest != (object)KStream.theEmptyStream) {
                    object[] state = new object[] { exp, iseg, startFrame, env, globals };
                    return rest.interleave((Forzable)new GenericPromise((DelayedCallInterface)this, 4, state));
                }
                exp = exp.cdr;
                // Example with characters x S y S z, where S is the separator: at the first S, the
                // event-name check sees y S z and fails on its S. At the second S it succeeds with
                // CompName = x S y and EventName = z. Only the last separator can therefore match.
                componentName.setEnd(exp);
            }
            // exp is nil here, so this always returns the empty stream: a string without a
            // separator, or an empty string, fails.
            return SkipKeyword(exp, cframe, env, globals);
        }
        /// <summary>
        /// Succeeds only when the current character equals SeparatorChar. Everything after it is
        /// then matched as the event name, with that segment starting just past the separator.
        /// </summary>
        public Flowable SkipKeyword(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((object)exp != (object)Compound.nil && exp.car.equalp((Sexp)SymbolAtomTable.SeparatorChar)) {
                exp = exp.cdr;
            } else {
                return KStream.theEmptyStream;
            }
            return EvaluateExpressionList(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Binds EventName to a segment from iseg whose end follows exp, and requires that no
        /// character up to the end of the list is the separator. A separator as the last character
        /// gives an empty EventName.
        /// </summary>
        public Flowable EvaluateExpressionList(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            Flowable result = null;
            Frame currentFrame = cframe;
            SegmentAtom eventName = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(SymbolRegistry.EventName, (Flowable)eventName));
            while ((object)exp != (object)Compound.nil) {
                // CheckNotEmptyResult inverts MatchKeyword, so a separator character yields the
                // empty stream. FinishIfNil then sees a non-nil exp and fails the whole split.
                if ((object)(result = CheckNotEmptyResult(exp.car, currentFrame, env, globals)) == (object)KStream.theEmptyStream) {
                    return FinishIfNil(exp, cframe, env, globals);
                }
                exp = exp.cdr;
                // A single frame is threaded into the next step in place. A stream with more
                // frames continues per frame through label 3 with the remaining characters.
                if (result.isSingletonStream()) {
                    currentFrame = (Frame)(object)result.getHead();
                } else {
                    object[] state = new object[] { exp, iseg, env, globals };
                    return result.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 3, state));
                }
                eventName.setEnd(exp);
            }
            // Returns cframe, the frame that carries the EventName binding, not currentFrame.
            return FinishIfNil(exp, cframe, env, globals);
        }
        /// <summary>
        /// Returns the frame when exp is not the separator, and the empty stream when it is.
        /// </summary>
        public Flowable CheckNotEmptyResult(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((object)MatchKeyword(exp, cframe, env, globals) != (object)KStream.theEmptyStream) {
                return KStream.theEmptyStream;
            } else return cframe;
        }
        /// <summary>
        /// Success only when every character has been consumed.
        /// </summary>
        public Flowable FinishIfNil(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((object)exp == (object)Compound.nil) {
                return cframe;
            } else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Matches exactly the separator character.
        /// </summary>
        public Flowable MatchKeyword(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (!exp.equalp((Sexp)SymbolAtomTable.SeparatorChar)) {
                return KStream.theEmptyStream;
            } else return cframe;
        }
        /// <summary>
        /// Id 3 body, run with Modifiers, Type, SubName, CompName, EventName, Args, Imps, Code and
        /// Allexp in env. It may wrap Code, rebuilds Allexp from the current bindings, defines
        /// UsesCancel and passes Allexp to a migration function. Code must be updated and forced
        /// before Allexp is rebuilt, because the rebuild reads Code.
        /// </summary>
        public Flowable EvaluateMainBlock(Environment env, Globals globals) {
            Flowable nil = (Flowable)Compound.nil;
            Compound noArgs = (Compound)Compound.nil;
            Flowable codeUpdate;
            // The wrap is considered only when the SwFeatureLoadByHelper check does not return the
            // exact Globals.FALSE object.
            if ((object)MUtils.the_sexecuting(SymbolRegistry.IsFeatureOnQ, env.lookupVariable(SymbolRegistry.SwitchableFeatureManager)).apply(env.lookupVariable(SymbolRegistry.SwFeatureLoadByHelper).crossCons(nil), (Flowable)null, globals).getHead() != (object)Globals.FALSE) {
                Flowable notStartupModule;
                // notStartupModule becomes TRUE when the project's startup module is not EqualQ to
                // CurrentModuleName. Only such modules get the wrapped Code.
                if ((object)env.lookupVariable(SymbolRegistry.EqualQ).apply(env.lookupVariable(SymbolRegistry.QualaraProjectInfoGetStartupModule).apply(env.lookupVariable(SymbolRegistry.GetProject).apply(noArgs, (Flowable)null, globals).crossCons(nil), (Flowable)null, globals).crossCons(env.lookupVariable(SymbolRegistry.CurrentModuleName).crossCons(nil)), (Flowable)null, globals).getHead() != (object)Globals.FALSE) {
                    notStartupModule = Globals.FALSE;
                } else notStartupModule = Globals.TRUE;
                if ((object)notStartupModule.getHead() != (object)Globals.FALSE) {
                    Flowable seq = env.lookupVariable(SymbolRegistry.Seq);
                    Flowable ifForm = env.lookupVariable(SymbolRegistry.If);
                    Flowable conjunction = env.lookupVariable(SymbolRegistry.And);
                    // Helper extension calls on this() with HelperClassName. The second call uses
                    // SecondHelperMember, and the guard at 195 is And(first, Not(second)).
                    Flowable hasFirstMember = MUtils.the_sexecuting(SymbolRegistry.ScExtensionMethodCall, env.lookupVariable(SymbolRegistry.Helpers)).apply(((Sexp)SymbolAtomTable.HelperClassName).crossCons(env.lookupVariable(SymbolRegistry.This).apply(noArgs, (Flowable)null, globals).crossCons(((Sexp)SymbolAtomTable.FirstHelperMember).crossCons(nil))), (Flowable)null, globals);
                    Flowable negation = env.lookupVariable(SymbolRegistry.Not);
                    Flowable hasSecondMember = MUtils.the_sexecuting(SymbolRegistry.ScExtensionMethodCall, env.lookupVariable(SymbolRegistry.Helpers)).apply(((Sexp)SymbolAtomTable.HelperClassName).crossCons(env.lookupVariable(SymbolRegistry.This).apply(noArgs, (Flowable)null, globals).crossCons(((Sexp)SymbolAtomTable.SecondHelperMember).crossCons(nil))), (Flowable)null, globals);
                    Flowable guard = conjunction.apply(hasFirstMember.crossCons(negation.apply(hasSecondMember.crossCons(nil), (Flowable)null, globals).crossCons(nil)), (Flowable)null, globals);
                    Flowable innerSeq = env.lookupVariable(SymbolRegistry.Seq);
                    Flowable code = env.lookupVariable(SymbolRegistry.Code);
                    Flowable innerIf = env.lookupVariable(SymbolRegistry.If);
                    Flowable innerNegation = env.lookupVariable(SymbolRegistry.Not);
                    Flowable funcall = env.lookupVariable(SymbolRegistry.Funcall);
                    Flowable dot = env.lookupVariable(SymbolRegistry.DotKeyword);
                    Flowable firstId = env.lookupVariable(SymbolRegistry.IdKeyword);
                    Compound firstQuoted;
                    // These one-element lists are created on first use, kept in static
                    // SymbolAtomTable fields and reused afterwards. The assign target at 229
                    // shares ThirdQuotedList with the funcall argument.
                    if ((object)SymbolAtomTable.FirstQuotedList != null) firstQuoted = SymbolAtomTable.FirstQuotedList; else {
                        firstQuoted = new Compound((Sexp)SymbolAtomTable.FirstQuotedSymbol, (Compound)Compound.nil);
                        SymbolAtomTable.FirstQuotedList = firstQuoted;
                    }
                    Flowable target = firstId.apply(firstQuoted, (Flowable)null, globals);
                    Flowable secondId = env.lookupVariable(SymbolRegistry.IdKeyword);
                    Compound secondQuoted;
                    if ((object)SymbolAtomTable.SecondQuotedList != null) secondQuoted = SymbolAtomTable.SecondQuotedList; else {
                        secondQuoted = new Compound((Sexp)SymbolAtomTable.SecondQuotedSymbol, (Compound)Compound.nil);
                        SymbolAtomTable.SecondQuotedList = secondQuoted;
                    }
                    Flowable member = dot.apply(target.crossCons(secondId.apply(secondQuoted, (Flowable)null, globals).crossCons(nil)), (Flowable)null, globals);
                    Flowable thirdId = env.lookupVariable(SymbolRegistry.IdKeyword);
                    Compound thirdQuoted;
                    if ((object)SymbolAtomTable.ThirdQuotedList != null) thirdQuoted = SymbolAtomTable.ThirdQuotedList; else {
                        thirdQuoted = new Compound((Sexp)SymbolAtomTable.ThirdQuotedSymbol, (Compound)Compound.nil);
                        SymbolAtomTable.ThirdQuotedList = thirdQuoted;
                    }
                    Flowable memberCall = funcall.apply(member.crossCons(thirdId.apply(thirdQuoted, (Flowable)null, globals).crossCons(nil)), (Flowable)null, globals);
                    Flowable notCalled = innerNegation.apply(memberCall.crossCons(nil), (Flowable)null, globals);
                    Flowable markCall = env.lookupVariable(SymbolRegistry.Seq).apply(MUtils.the_sexecuting(SymbolRegistry.ScExtensionMethodCall, env.lookupVariable(SymbolRegistry.Helpers)).apply(((Sexp)SymbolAtomTable.HelperClassName).crossCons(env.lookupVariable(SymbolRegistry.This).apply(noArgs, (Flowable)null, globals).crossCons(((Sexp)SymbolAtomTable.ThirdHelperMember).crossCons(((Sexp)Globals.TRUE).crossCons(nil)))), (Flowable)null, globals).crossCons(nil), (Flowable)null, globals);
                    // Shape: If(guard, Seq(Code, If(Not(Funcall(Dot(Id(first), Id(second)),
                    // Id(third))), Seq(helper call with ThirdHelperMember and TRUE)))). The
                    // original Code runs inside this guarded block.
                    Flowable guardedBlock = ifForm.apply(guard.crossCons(innerSeq.apply(code.crossCons(innerIf.apply(notCalled.crossCons(markCall.crossCons(nil)), (Flowable)null, globals).crossCons(nil)), (Flowable)null, globals).crossCons(nil)), (Flowable)null, globals);
                    Flowable assign = env.lookupVariable(SymbolRegistry.Assign);
                    Flowable assignId = env.lookupVariable(SymbolRegistry.IdKeyword);
                    Compound assignTarget;
                    if ((object)SymbolAtomTable.ThirdQuotedList != null) assignTarget = SymbolAtomTable.ThirdQuotedList; else {
                        assignTarget = new Compound((Sexp)SymbolAtomTable.ThirdQuotedSymbol, (Compound)Compound.nil);
                        SymbolAtomTable.ThirdQuotedList = assignTarget;
                    }
                    // Code becomes Seq(guardedBlock, Assign(Id(third), AssignedValue)). codeUpdate
                    // is the setVariable stream and is forced below.
                    codeUpdate = env.setVariable(SymbolRegistry.Code, seq.apply(guardedBlock.crossCons(assign.apply(assignId.apply(assignTarget, (Flowable)null, globals).crossCons(((Sexp)SymbolAtomTable.AssignedValue).crossCons(nil)), (Flowable)null, globals).crossCons(nil)), (Flowable)null, globals));
                } else codeUpdate = Globals.TRUE;
            } else codeUpdate = Globals.TRUE;
            // Forcing makes the update to Code happen before Allexp is rebuilt. In the unwrapped
            // paths codeUpdate is just TRUE.
            codeUpdate.forceAllSolutions();
            // Allexp is rebuilt as VbSubDecl(Modifiers, Type, SubName, Args, Imps, Code), so the
            // new Code is used in place of the original body.
            env.setVariable(SymbolRegistry.Allexp, env.lookupVariable(SymbolRegistry.VbSubDecl).apply(env.lookupVariable(SymbolRegistry.Modifiers).crossCons(env.lookupVariable(SymbolRegistry.Type).crossCons(env.lookupVariable(SymbolRegistry.SubName).crossCons(env.lookupVariable(SymbolRegistry.Args).crossCons(env.lookupVariable(SymbolRegistry.Imps).crossCons(env.lookupVariable(SymbolRegistry.Code).crossCons(nil)))))), (Flowable)null, globals)).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolRegistry.UsesCancel, (Flowable)new SpecialFormClosure2(4, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolRegistry.UsesCancel, (Flowable)new SpecialFormClosure2(5, env, globals))).forceAllSolutions();
            // The two definitions above bind UsesCancel first to an id 4 closure and then to an id
            // 5 closure, in that order. keepUnloadEvent is true only when the feature is off and
            // UsesCancel(Args, Code) returns exactly Globals.FALSE. Because exp is null in that
            // call, a failed id 5 match reaches the throw in apply.
            bool keepUnloadEvent = (object)MUtils.the_sexecuting(SymbolRegistry.IsFeatureOnQ, env.lookupVariable(SymbolRegistry.SwitchableFeatureManager)).apply(env.lookupVariable(SymbolRegistry.SwFeatureLoadByHelper).crossCons(nil), (Flowable)null, globals).getHead() == (object)Globals.FALSE
                && (object)env.lookupVariable(SymbolRegistry.UsesCancel).apply(env.lookupVariable(SymbolRegistry.Args).crossCons(env.lookupVariable(SymbolRegistry.Code).crossCons(nil)), (Flowable)null, globals).getHead() == (object)Globals.FALSE;
            // DefaultRubyEventMigrationFun is curried with EventSourceKind, a target kind, a
            // target event and a correction, and the result is applied to Allexp. This branch uses
            // the unload target.
            if (keepUnloadEvent) {
                return env.lookupVariable(SymbolRegistry.DefaultRubyEventMigrationFun).apply(((Sexp)SymbolAtomTable.EventSourceKind).crossCons(((Sexp)SymbolAtomTable.UnloadTargetKind).crossCons(((Sexp)SymbolAtomTable.UnloadTargetEvent).crossCons(env.lookupVariable(SymbolRegistry.RubyEventFormUnloadCorrection).crossCons(nil)))), (Flowable)null, globals).apply(env.lookupVariable(SymbolRegistry.Allexp).crossCons(nil), (Flowable)null, globals);
            }
            // Same call shape, with the closing target, closing event and
            // RubyEventFormUnloadToClosingCorrection.
            return env.lookupVariable(SymbolRegistry.DefaultRubyEventMigrationFun).apply(((Sexp)SymbolAtomTable.EventSourceKind).crossCons(((Sexp)SymbolAtomTable.ClosingTargetKind).crossCons(((Sexp)SymbolAtomTable.ClosingTargetEvent).crossCons(env.lookupVariable(SymbolRegistry.RubyEventFormUnloadToClosingCorrection).crossCons(nil)))), (Flowable)null, globals).apply(env.lookupVariable(SymbolRegistry.Allexp).crossCons(nil), (Flowable)null, globals);
        }
        /// <summary>
        /// Id 5 match: the first argument must be a SegmentAtom holding one VbArg form with three
        /// operands, which binds ByRefQ, Type and CancelName. Each frame then goes to label 1 with
        /// the remaining arguments. Example: (segment of (VbArg r t c), code) binds CancelName=c
        /// and searches code for Id(c).
        /// </summary>
        public Flowable EvaluateArguments(Compound exp, Environment env, Globals globals) {
            Frame frame = PairFrame.nil;
            if ((object)exp != (object)Compound.nil) {
                Flowable segments = UnwrapSegment(exp.car, frame, env, globals);
                object[] state = new object[] { exp.cdr, env, globals };
                // At least one argument is required; nil args fail.
                return segments.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 1, state));
            } else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Exactly one further argument, the code, is allowed.
        /// </summary>
        public Flowable MatchArgumentPatterns(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((object)exp != (object)Compound.nil && (object)exp.cdr == (object)Compound.nil) {
                // The code is passed to the Sch matcher with ExpressionMatcher as its only custom
                // clause. Every frame that comes out counts as a hit, and apply turns a hit into
                // TRUE.
                return new MatchSchArgs().apply(new SchMatcherFuncList((SchMatcherFunc)new SpecialFormClosure2.ExpressionMatcher(env), (SchMatcherFuncList)null), exp.car, cframe, env, globals).flatmap((InternalFunction)new SchMatcherInternalFunction(SymbolRegistry.Sch, new SchMatcherFuncList((SchMatcherFunc)new SpecialFormClosure2.ExpressionMatcher(env), (SchMatcherFuncList)null), exp.car, env));
            } else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// The segment's contents are exposed as a list for the one-element check below.
        /// </summary>
        public Flowable UnwrapSegment(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((object)exp is SegmentAtom) {
                return ParseFirstElement(((Sexp)(SegmentAtom)(object)exp).segmentValue(), cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// The segment must hold exactly one element.
        /// </summary>
        public Flowable ParseFirstElement(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((object)exp != (object)Compound.nil && (object)exp.cdr == (object)Compound.nil) {
                return CheckFunctorSegment(exp.car, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// That element must be a VbArg form.
        /// </summary>
        public Flowable CheckFunctorSegment(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolRegistry.VbArg)) != null) {
                return BindThreeItems(((Compound)(object)exp).cdr, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Exactly three operands, bound in order as ByRefQ, Type and CancelName; any other count
        /// fails.
        /// </summary>
        public Flowable BindThreeItems(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp.Length() == 3) {
                cframe = cframe.addBinding(new Binding(SymbolRegistry.ByRefQ, (Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolRegistry.Type, (Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolRegistry.CancelName, (Flowable)exp.car));
                return cframe;
            } else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Id 5 body: reached only after a match frame exists.
        /// </summary>
        public Flowable ReturnTrue(Environment env, Globals globals) {
            return Globals.TRUE;
        }
        /// <summary>
        /// Id 4 match: exactly two arguments give an empty frame, and any other count fails.
        /// </summary>
        public Flowable ReturnEmptyFrame(Compound exp, Environment env, Globals globals) {
            Frame frame = PairFrame.nil;
            if (exp.Length() == 2) {
                return frame;
            } else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Id 4 body: FALSE for every accepted call.
        /// </summary>
        public Flowable ReturnFalse(Environment env, Globals globals) {
            return Globals.FALSE;
        }
        /// <summary>
        /// Id 1 match: exactly one argument, which must be a VbSubDecl form.
        /// </summary>
        public Flowable ParseHeadForm(Compound exp, Environment env, Globals globals) {
            Frame frame = PairFrame.nil;
            if ((object)exp != (object)Compound.nil && (object)exp.cdr == (object)Compound.nil) {
                return CheckHeadFunctor(exp.car, frame, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }
        public Flowable CheckHeadFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolRegistry.VbSubDecl)) != null) {
                return BindFiveOperands(((Compound)(object)exp).cdr, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Binds the first five operands as Modifiers, Type, Name, Args and Implements, failing if
        /// any is missing. Everything after them becomes the body. Example: (VbSubDecl m t n a i b1
        /// b2) gives BodyQ = (b1 b2); with exactly five operands BodyQ is empty.
        /// </summary>
        public Flowable BindFiveOperands(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((object)exp == (object)Compound.nil) {
                return KStream.theEmptyStream;
            }
            cframe = cframe.addBinding(new Binding(SymbolRegistry.Modifiers, (Flowable)exp.car));
            exp = exp.cdr;
            if ((object)exp == (object)Compound.nil) {
                return KStream.theEmptyStream;
            }
            cframe = cframe.addBinding(new Binding(SymbolRegistry.Type, (Flowable)exp.car));
            exp = exp.cdr;
            if ((object)exp == (object)Compound.nil) {
                return KStream.theEmptyStream;
            }
            cframe = cframe.addBinding(new Binding(SymbolRegistry.Name, (Flowable)exp.car));
            exp = exp.cdr;
            if ((object)exp == (object)Compound.nil) {
                return KStream.theEmptyStream;
            }
            cframe = cframe.addBinding(new Binding(SymbolRegistry.Args, (Flowable)exp.car));
            exp = exp.cdr;
            if ((object)exp == (object)Compound.nil) {
                return KStream.theEmptyStream;
            }
            cframe = cframe.addBinding(new Binding(SymbolRegistry.Implements, (Flowable)exp.car));
            exp = exp.cdr;
            return BindRemainingSegment(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// The segment runs from exp to the end of the list, so it holds the whole remaining tail,
        /// possibly none.
        /// </summary>
        public Flowable BindRemainingSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            return cframe.addBinding(new Binding(SymbolRegistry.BodyQ, (Flowable)new SegmentAtom(exp, (Compound)Compound.nil)));
        }
        /// <summary>
        /// Id 1 body: rebuilds the VbSubDecl with an attribute list put between Args and
        /// Implements. Example: (VbSubDecl m t n a i b1 b2) becomes (VbSubDecl m t n a
        /// (AttributeList (Attribute (ScFieldRef HelperClassName HelperFieldName))) i b1 b2).
        /// </summary>
        public Flowable BuildListExpression(Environment env, Globals globals) {
            Flowable nil = (Flowable)Compound.nil;
            Flowable subDecl = env.lookupVariable(SymbolRegistry.VbSubDecl);
            Flowable modifiers = env.lookupVariable(SymbolRegistry.Modifiers);
            Flowable type = env.lookupVariable(SymbolRegistry.Type);
            Flowable name = env.lookupVariable(SymbolRegistry.Name);
            Flowable arguments = env.lookupVariable(SymbolRegistry.Args);
            Flowable attributeList = env.lookupVariable(SymbolRegistry.AttributeList);
            Flowable attribute = env.lookupVariable(SymbolRegistry.Attribute);
            Flowable fieldRef = MUtils.the_sexecuting(SymbolRegistry.ScFieldRef, env.lookupVariable(SymbolRegistry.Helpers));
            Compound fieldRefArgs;
            // The field-ref argument list is built once, kept in a static and reused.
            if ((object)SymbolAtomTable.HelperFieldRefArgs != null) fieldRefArgs = SymbolAtomTable.HelperFieldRefArgs; else {
                fieldRefArgs = new Compound((Sexp)SymbolAtomTable.HelperClassName, new Compound((Sexp)SymbolAtomTable.HelperFieldName, (Compound)Compound.nil));
                SymbolAtomTable.HelperFieldRefArgs = fieldRefArgs;
            }
            Flowable attributes = attributeList.apply(attribute.apply(fieldRef.apply(fieldRefArgs, (Flowable)null, globals).crossCons(nil), (Flowable)null, globals).crossCons(nil), (Flowable)null, globals);
            // crossAppend splices BodyQ's items in as trailing operands instead of nesting them as
            // one list.
            return subDecl.apply(modifiers.crossCons(type.crossCons(name.crossCons(arguments.crossCons(attributes.crossCons(env.lookupVariable(SymbolRegistry.Implements).crossCons(env.lookupVariable(SymbolRegistry.BodyQ).crossAppend(nil))))))), (Flowable)null, globals);
        }
        /// <summary>
        /// Id 0 match: exactly one argument, bound to Code.
        /// </summary>
        public Flowable BindSingleSymbol(Compound exp, Environment env, Globals globals) {
            Frame frame = PairFrame.nil;
            if ((object)exp != (object)Compound.nil && (object)exp.cdr == (object)Compound.nil) {
                frame = frame.addBinding(new Binding(SymbolRegistry.Code, (Flowable)exp.car));
                return frame;
            } else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Id 0 body: returns its single argument unchanged.
        /// </summary>
        public Flowable LookupSymbolValue(Environment env, Globals globals) {
            return env.lookupVariable(SymbolRegistry.Code);
        }
        /// <summary>
        /// Resumes a suspended match. label picks the continuation and state holds the values
        /// captured when it was created. arg is the current frame, except for labels 8, 2 and 0,
        /// where it is a stream whose head frame is adjoined to this closure's env. Those three
        /// labels keep the adjoined env in the static InternalFunction.addjoinresult and use it at
        /// once.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg) {
            Flowable result = null;
            switch (label) {
            case 8:
                InternalFunction.addjoinresult = env.adjoin((Frame)(object)arg.getHead());
                result = EvaluateMainBlock(InternalFunction.addjoinresult, (Globals)state[0]);
                break;
            case 7:
                result = BindResultValue((Sexp)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
                break;
            case 6:
                result = BindThreeParts((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
                break;
            case 5:
                result = BindSingleValue((Sexp)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
                break;
            case 4:
                // Resumes the split one character past the position of the previous hit, from
                // startFrame without that hit's CompName binding.
                result = ProcessSegmentLoop(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                break;
            case 3:
                result = EvaluateExpressionList((Compound)state[0], (Compound)state[1], (Frame)(object)arg, (Environment)state[2], (Globals)state[3]);
                break;
            case 2:
                InternalFunction.addjoinresult = env.adjoin((Frame)(object)arg.getHead());
                result = ReturnTrue(InternalFunction.addjoinresult, (Globals)state[0]);
                break;
            case 1:
                result = MatchArgumentPatterns((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
                break;
            case 0:
                InternalFunction.addjoinresult = env.adjoin((Frame)(object)arg.getHead());
                result = BuildListExpression(InternalFunction.addjoinresult, (Globals)state[0]);
                break;
            }
            return result;
        }
        /// <summary>
        /// Selects the behaviour in apply; set by the constructor and carried over by getcopy.
        /// </summary>
        public int closureid = 0;
        public SpecialFormClosure2(int cid, Environment env, Globals globals) : base(env) {
            closureid = cid;
        }
        /// <summary>
        /// args is the argument list. exp compared with CallXOperator picks the mode: then every
        /// frame is processed lazily through call; otherwise only the first frame is used. A failed
        /// match is handled after the switch.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals) {
            Flowable result = null;
            Flowable frames = null;
            switch (closureid) {
            case 7:
                frames = BindSecondArgument(args, env, globals);
                // Only the first frame's head is adjoined; the body runs once.
                if ((object)frames != (object)KStream.theEmptyStream) {
                    result = SelectBranch(env.adjoin((Frame)(object)frames.getHead()), globals);
                }
                break;
            case 5:
                frames = EvaluateArguments(args, env, globals);
                if ((object)frames != (object)KStream.theEmptyStream) {
                    // Outside CallXOperator, one match is enough.
                    if ((object)exp != (object)SymbolRegistry.CallXOperator) {
                        result = ReturnTrue(env.adjoin((Frame)(object)frames.getHead()), globals);
                    } else {
                        // Label 2 yields TRUE for each matching frame, so the stream has one TRUE
                        // per hit.
                        result = frames.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 2, new object[] { globals }));
                    }
                }
                break;
            case 4:
                frames = ReturnEmptyFrame(args, env, globals);
                if ((object)frames != (object)KStream.theEmptyStream) {
                    result = ReturnFalse(env.adjoin((Frame)(object)frames.getHead()), globals);
                }
                break;
            case 3:
                frames = ParseFirstExpression(args, env, globals);
                if ((object)frames != (object)KStream.theEmptyStream) {
                    if ((object)exp != (object)SymbolRegistry.CallXOperator) {
                        result = EvaluateMainBlock(env.adjoin((Frame)(object)frames.getHead()), globals);
                    } else {
                        result = frames.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 8, new object[] { globals }));
                    }
                }
                break;
            case 6:
                frames = BindFirstArgument(args, env, globals);
                if ((object)frames != (object)KStream.theEmptyStream) {
                    result = CreateFormClosure(env.adjoin((Frame)(object)frames.getHead()), globals);
                }
                break;
            case 2:
                // Id 2 accepts no arguments; any argument counts as a failed match.
                if ((object)args == (object)Compound.nil) {
                    frames = PairFrame.nil;
                    result = CreateDefinitionClosure(env.adjoin((Frame)(object)frames.getHead()), globals);
                } else {
                    frames = KStream.theEmptyStream;
                }
                break;
            case 1:
                frames = ParseHeadForm(args, env, globals);
                if ((object)frames != (object)KStream.theEmptyStream) {
                    if ((object)exp != (object)SymbolRegistry.CallXOperator) {
                        result = BuildListExpression(env.adjoin((Frame)(object)frames.getHead()), globals);
                    } else {
                        result = frames.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 0, new object[] { globals }));
                    }
                }
                break;
            case 0:
                frames = BindSingleSymbol(args, env, globals);
                if ((object)frames != (object)KStream.theEmptyStream) {
                    result = LookupSymbolValue(env.adjoin((Frame)(object)frames.getHead()), globals);
                }
                break;
            }
            // Failed match: under CallXOperator the result is the empty stream, and a SymbolAtom
            // exp is returned unchanged. Any other exp, null included, throws
            // OutOfTheLanguageException.
            if ((object)frames == (object)KStream.theEmptyStream) {
                if ((object)exp == (object)SymbolRegistry.CallXOperator) {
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
        /// Copies keep the same id over the given env; the constructor does not use globals, so
        /// null is passed.
        /// </summary>
        public override ClosureAtom getcopy(Environment env) {
            return new SpecialFormClosure2(closureid, env, null);
        }
        /// <summary>
        /// Custom Sch clause: matches an Id form whose single operand equals the CancelName bound
        /// in the current frame, and returns that frame unchanged.
        /// </summary>
        [System.Serializable]
        public class ExpressionMatcher : SchMatcherFunc {
            private Environment env = null;
            public ExpressionMatcher(Environment environment) {
                env = environment;
            }
            /// <summary>
            /// A non-null result from wfeFunctorCheckExpression is taken as an IdKeyword form; its
            /// operands are then checked.
            /// </summary>
            public Flowable MatchFunctorExpression(Sexp exp, Frame cframe, Environment env, Globals globals) {
                if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolRegistry.IdKeyword)) != null) {
                    return MatchSingleArgument(((Compound)(object)exp).cdr, cframe, env, globals);
                } else {
                    return KStream.theEmptyStream;
                }
            }
            public Flowable MatchSingleArgument(Compound exp, Frame cframe, Environment env, Globals globals) {
                // CancelName must already be bound in cframe, as BindThreeItems does before the
                // Sch matcher runs. Example: with CancelName=c, Id(c) matches and Id(d) does not.
                if ((object)exp != (object)Compound.nil && (object)exp.cdr == (object)Compound.nil && cframe.getBinding(SymbolRegistry.CancelName).firstValue().equalp(exp.car)) {
                    return cframe;
                } else {
                    return KStream.theEmptyStream;
                }
            }
            /// <summary>
            /// Entry point used by the Sch matcher.
            /// </summary>
            public override Flowable match(Sexp exp, Frame cframe, Environment env, Globals globals) {
                return MatchFunctorExpression(exp, cframe, env, globals);
            }
        }
    }
}
