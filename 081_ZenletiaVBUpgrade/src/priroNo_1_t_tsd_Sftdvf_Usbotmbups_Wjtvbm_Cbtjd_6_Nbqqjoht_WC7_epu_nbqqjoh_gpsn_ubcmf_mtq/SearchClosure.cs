/*
 * Implements four pattern-matching rules over one parsed expression, and the closureid passed to
 * apply picks which rule runs. Each rule binds its single argument as Expression and tries its
 * patterns in a fixed order. It then builds an output expression from callables looked up in the
 * environment. Matchers return either a frame of bindings or KStream.theEmptyStream, and
 * multi-stage patterns continue through flatmap with GenericInternalFunction, which calls back
 * into call with a numeric label. The first matching frame is adjoined to the environment so
 * builders can read X, Y, Z, Expr, LeftSide and Else; lazily filled FormSymbols slots cache small
 * argument lists.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_gpsn_ubcmf_mtq {
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.exceptions;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.utils;
    
    [System.SerializableAttribute()]
    public class SearchClosure : ClosureAtom {
        
        /// <summary>
        /// Entry binding for closureid 3. It succeeds only when args has exactly one element, so
        /// (e) binds Expression to e, while () or (a b) give the empty stream and apply takes its
        /// fallback path.
        /// </summary>
        public Flowable BindSingleArgument(Compound exp, Environment env, Globals globals) {
            Frame cframe = PairFrame.nil;
            if (exp != Compound.nil && exp.cdr == Compound.nil) {
                cframe = cframe.addBinding(new Binding(SymbolRegistry.Expression, ((Flowable)(exp.car))));
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        
        public Flowable SolveFirstGoal(Environment env, Globals globals) {
            return SolveGoal(env, globals);
        }
        
        /// <summary>
        /// Rule for closureid 3, trying (DotRef X Y) and then (AssignRef (DotRef X Y) Z). After
        /// either match, CurrentProjectUsesHelp is consulted; when it yields FALSE,
        /// LogWasNotUpgraded receives (HelpContextIdSymbol Expr) in place of a rebuilt form.
        /// </summary>
        public Flowable SolveGoal(Environment env, Globals globals) {
            Sexp argexps = env.lookupVariable(SymbolRegistry.Expression).getHead();
            Flowable bound = null;
            Frame emptyFrame = PairFrame.nil;
            // Each pattern starts from an empty frame, so bindings from a failed attempt do not
            // carry into the next one.
            if ((bound = ApplyFirstFilter(argexps, emptyFrame, env, globals)) != KStream.theEmptyStream) {
                // Only the head of the match stream is used; adjoining that frame makes X, Y and
                // Expr visible to the lookups below.
                env = env.adjoin(((Frame)(bound.getHead())));
                // The head is compared to Globals.FALSE by reference, so any other result, not
                // just a true value, leads to BuildAppendGoal.
                return ((env.lookupVariable(SymbolRegistry.CurrentProjectUsesHelp).apply(Compound.nil, null, globals).getHead() == Globals.FALSE) ? env.lookupVariable(SymbolRegistry.LogWasNotUpgraded).apply((FormSymbols.HelpContextIdSymbol.crossCons(env.lookupVariable(SymbolRegistry.Expr).crossCons(Compound.nil))), null, globals) : BuildAppendGoal(env, globals));
            }
            // Reached when the functor is not DotRef or the operand count is not two; an AssignRef
            // form whose target is a DotRef pair matches here.
            if ((bound = MatchThenBind(argexps, emptyFrame, env, globals)) != KStream.theEmptyStream) {
                env = env.adjoin(((Frame)(bound.getHead())));
                return ((env.lookupVariable(SymbolRegistry.CurrentProjectUsesHelp).apply(Compound.nil, null, globals).getHead() == Globals.FALSE) ? env.lookupVariable(SymbolRegistry.LogWasNotUpgraded).apply((FormSymbols.HelpContextIdSymbol.crossCons(env.lookupVariable(SymbolRegistry.Expr).crossCons(Compound.nil))), null, globals) : BuildAppendResult(env, globals));
            }
            // When neither pattern matches the result is Compound.nil, not the empty stream, so
            // apply's fallback does not run for this case.
            return Compound.nil;
        }
        
        /// <summary>
        /// Output for the assignment pattern: builds CallKeyword applied to
        /// (IdKeyword(HelpSupportSetContextId), ArrowRes(X), ArrowRes(Z)), a call carrying both the
        /// converted target and the converted value.
        /// </summary>
        public Flowable BuildAppendResult(Environment env, Globals globals) {
            // forceAllSolutions makes AddHelpSupport run to completion now, before the output is
            // built; its returned value is discarded.
            env.lookupVariable(SymbolRegistry.AddHelpSupport).apply(Compound.nil, null, globals).forceAllSolutions();
            Flowable callKeyword = env.lookupVariable(SymbolRegistry.CallKeyword);
            Flowable idKeyword = env.lookupVariable(SymbolRegistry.IdKeyword);
            // CompoundSlot086 holds the one-element list (HelpSupportSetContextId); it is built on
            // first use and stored so later calls reuse the same list.
            Compound methodArgs = FormSymbols.CompoundSlot086;
            if (methodArgs == null) {
                methodArgs = new Compound(((Sexp)(FormSymbols.HelpSupportSetContextId)), Compound.nil);
                FormSymbols.CompoundSlot086 = methodArgs;
            }
            // crossCons builds the argument list from the right: ArrowRes(Z) onto nil, ArrowRes(X)
            // onto that, then the id form, giving three arguments in that order.
            return callKeyword.apply(idKeyword.apply(methodArgs, null, globals).crossCons(env.lookupVariable(SymbolRegistry.ArrowRes).apply(env.lookupVariable(SymbolRegistry.X).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolRegistry.ArrowRes).apply(env.lookupVariable(SymbolRegistry.Z).crossCons(Compound.nil), null, globals).crossCons(Compound.nil))), null, globals);
        }
        
        /// <summary>
        /// Matches (AssignRef (DotRef X Y) Z), then continuation label 5 adds Expr for each frame
        /// that survives.
        /// </summary>
        public Flowable MatchThenBind(Sexp exp, Frame cframe, Environment env, Globals globals) {
            Flowable matched = CheckFunctorThenWalk(exp, cframe, env, globals);
            // The original exp goes into the state array because label 5 binds the whole form, not
            // the remainder the matchers consumed.
            return matched.flatmap(new GenericInternalFunction(this, 5, new object[] { exp, env, globals }));
        }
        
        /// <summary>
        /// Continuation step 5. It has no failing path and only extends the frame it receives.
        /// </summary>
        public Flowable AddExpressionBinding(Sexp exp, Frame cframe, Environment env, Globals globals) {
            cframe = cframe.addBinding(new Binding(SymbolRegistry.Expr, ((Flowable)(exp))));
            return cframe;
        }
        
        /// <summary>
        /// A null result from wfeFunctorCheckExpression is treated as no match. Otherwise the
        /// expression is cast to Compound, and its cdr is walked as the argument list.
        /// </summary>
        public Flowable CheckFunctorThenWalk(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.AssignRef)) != null) {
                return WalkArguments(((Compound)(exp)).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// The first argument must match (DotRef X Y). The arguments after it go to BindSingleItem
        /// through label 4, and an empty argument list fails.
        /// </summary>
        public Flowable WalkArguments(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil) {
                Flowable matched = CheckSecondFunctor(exp.car, cframe, env, globals);
                return matched.flatmap(new GenericInternalFunction(this, 4, new object[] { exp.cdr, env, globals }));
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Continuation step 4: exactly one argument must remain after the target, and it becomes
        /// Z. For example, (AssignRef (DotRef a b) v) binds Z to v, while zero or two remaining
        /// arguments fail.
        /// </summary>
        public Flowable BindSingleItem(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil && exp.cdr == Compound.nil) {
                cframe = cframe.addBinding(new Binding(SymbolRegistry.Z, ((Flowable)(exp.car))));
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// The assignment target itself must be a DotRef form.
        /// </summary>
        public Flowable CheckSecondFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.DotRef)) != null) {
                return BindPairArguments(((Compound)(exp)).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Binds X and Y to the two operands in order. Any other length fails, so (DotRef a) and
        /// (DotRef a b c) do not match.
        /// </summary>
        public Flowable BindPairArguments(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp.Length() == 2) {
                cframe = cframe.addBinding(new Binding(SymbolRegistry.X, ((Flowable)(exp.car))));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolRegistry.Y, ((Flowable)(exp.car))));
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Output for the plain DotRef pattern: after forcing AddHelpSupport, builds CallKeyword
        /// applied to (IdKeyword(HelpSupportGetContextId), ArrowRes(X)). Unlike BuildAppendResult,
        /// it passes no value argument.
        /// </summary>
        public Flowable BuildAppendGoal(Environment env, Globals globals) {
            env.lookupVariable(SymbolRegistry.AddHelpSupport).apply(Compound.nil, null, globals).forceAllSolutions();
            Flowable callKeyword = env.lookupVariable(SymbolRegistry.CallKeyword);
            Flowable idKeyword = env.lookupVariable(SymbolRegistry.IdKeyword);
            // Slot 087 is a cache separate from slot 086 because it holds a different symbol.
            Compound methodArgs = FormSymbols.CompoundSlot087;
            if (methodArgs == null) {
                methodArgs = new Compound(((Sexp)(FormSymbols.HelpSupportGetContextId)), Compound.nil);
                FormSymbols.CompoundSlot087 = methodArgs;
            }
            return callKeyword.apply(idKeyword.apply(methodArgs, null, globals).crossCons(env.lookupVariable(SymbolRegistry.ArrowRes).apply(env.lookupVariable(SymbolRegistry.X).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);
        }
        
        /// <summary>
        /// First SolveGoal pattern: (DotRef X Y), with continuation label 3 adding Expr bound to
        /// the full expression.
        /// </summary>
        public Flowable ApplyFirstFilter(Sexp exp, Frame cframe, Environment env, Globals globals) {
            Flowable matched = CheckFirstFunctor(exp, cframe, env, globals);
            return matched.flatmap(new GenericInternalFunction(this, 3, new object[] { exp, env, globals }));
        }
        
        /// <summary>
        /// Continuation step 3. Its effect is the same as AddExpressionBinding, but it is reached
        /// from the DotRef pattern.
        /// </summary>
        public Flowable BindExpressionFrame(Sexp exp, Frame cframe, Environment env, Globals globals) {
            cframe = cframe.addBinding(new Binding(SymbolRegistry.Expr, ((Flowable)(exp))));
            return cframe;
        }
        
        public Flowable CheckFirstFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.DotRef)) != null) {
                return BindPairFrame(((Compound)(exp)).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Same two-operand rule as BindPairArguments: exactly two operands, bound to X and Y in
        /// order.
        /// </summary>
        public Flowable BindPairFrame(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp.Length() == 2) {
                cframe = cframe.addBinding(new Binding(SymbolRegistry.X, ((Flowable)(exp.car))));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolRegistry.Y, ((Flowable)(exp.car))));
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Entry binding for closureid 2, with the same exactly-one-element rule as
        /// BindSingleArgument.
        /// </summary>
        public Flowable BindFirstSingle(Compound exp, Environment env, Globals globals) {
            Frame cframe = PairFrame.nil;
            if (exp != Compound.nil && exp.cdr == Compound.nil) {
                cframe = cframe.addBinding(new Binding(SymbolRegistry.Expression, ((Flowable)(exp.car))));
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        
        public Flowable SolveNext(Environment env, Globals globals) {
            return SolveGoalBranch(env, globals);
        }
        
        /// <summary>
        /// Rule for closureid 2, with the same two patterns as SolveGoal but no help check. (DotRef
        /// X Y) becomes DotKeyword(ArrowRes(X), IdKeyword(BorderStyleSymbol)). (AssignRef (DotRef X
        /// Y) Z) becomes AssignKeyword of that member access with GetBorderStyle(Z) as the value.
        /// In both, the matched Y is replaced by the fixed BorderStyle identifier.
        /// </summary>
        public Flowable SolveGoalBranch(Environment env, Globals globals) {
            Sexp argexps = env.lookupVariable(SymbolRegistry.Expression).getHead();
            Flowable bound = null;
            Frame emptyFrame = PairFrame.nil;
            // The DotRef check runs first; an AssignRef expression fails it at the functor and
            // falls through to the second pattern.
            if ((bound = CheckCallFunctor(argexps, emptyFrame, env, globals)) != KStream.theEmptyStream) {
                env = env.adjoin(((Frame)(bound.getHead())));
                Flowable dotKeyword = env.lookupVariable(SymbolRegistry.DotKeyword);
                Flowable target = env.lookupVariable(SymbolRegistry.ArrowRes).apply(env.lookupVariable(SymbolRegistry.X).crossCons(Compound.nil), null, globals);
                Flowable idKeyword = env.lookupVariable(SymbolRegistry.IdKeyword);
                // Both branches share CompoundSlot088 and build the same (BorderStyleSymbol) list,
                // so whichever runs first fills the slot for the other.
                Compound propertyArgs = FormSymbols.CompoundSlot088;
                if (propertyArgs == null) {
                    propertyArgs = new Compound(((Sexp)(FormSymbols.BorderStyleSymbol)), Compound.nil);
                    FormSymbols.CompoundSlot088 = propertyArgs;
                }
                return dotKeyword.apply(target.crossCons(idKeyword.apply(propertyArgs, null, globals).crossCons(Compound.nil)), null, globals);
            }
            // This AssignRef path adds no Expr binding, and the output built here does not read
            // Expr.
            if ((bound = CheckGoalFunctor(argexps, emptyFrame, env, globals)) != KStream.theEmptyStream) {
                env = env.adjoin(((Frame)(bound.getHead())));
                Flowable assignKeyword = env.lookupVariable(SymbolRegistry.AssignKeyword);
                Flowable dotKeyword = env.lookupVariable(SymbolRegistry.DotKeyword);
                Flowable target = env.lookupVariable(SymbolRegistry.ArrowRes).apply(env.lookupVariable(SymbolRegistry.X).crossCons(Compound.nil), null, globals);
                Flowable idKeyword = env.lookupVariable(SymbolRegistry.IdKeyword);
                Compound propertyArgs = FormSymbols.CompoundSlot088;
                if (propertyArgs == null) {
                    propertyArgs = new Compound(((Sexp)(FormSymbols.BorderStyleSymbol)), Compound.nil);
                    FormSymbols.CompoundSlot088 = propertyArgs;
                }
                // The member access is built first, then GetBorderStyle is applied to Z, and both
                // become the two arguments of AssignKeyword.
                return assignKeyword.apply(dotKeyword.apply(target.crossCons(idKeyword.apply(propertyArgs, null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolRegistry.GetBorderStyle).apply(env.lookupVariable(SymbolRegistry.Z).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);
            }
            // No match yields Compound.nil rather than the empty stream.
            return Compound.nil;
        }
        
        /// <summary>
        /// AssignRef matcher for SolveGoalBranch, continuing through WalkGoalArguments and label 2.
        /// </summary>
        public Flowable CheckGoalFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.AssignRef)) != null) {
                return WalkGoalArguments(((Compound)(exp)).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// The first argument must be (DotRef X Y); the remaining arguments go to BindSingleGoal
        /// through label 2.
        /// </summary>
        public Flowable WalkGoalArguments(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil) {
                Flowable matched = CheckPairFunctor(exp.car, cframe, env, globals);
                return matched.flatmap(new GenericInternalFunction(this, 2, new object[] { exp.cdr, env, globals }));
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Continuation step 2: exactly one argument must remain after the target, and it is bound
        /// to Z.
        /// </summary>
        public Flowable BindSingleGoal(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil && exp.cdr == Compound.nil) {
                cframe = cframe.addBinding(new Binding(SymbolRegistry.Z, ((Flowable)(exp.car))));
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        
        public Flowable CheckPairFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.DotRef)) != null) {
                return BindGoalPair(((Compound)(exp)).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Exactly two operands, bound to X and Y; any other count fails.
        /// </summary>
        public Flowable BindGoalPair(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp.Length() == 2) {
                cframe = cframe.addBinding(new Binding(SymbolRegistry.X, ((Flowable)(exp.car))));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolRegistry.Y, ((Flowable)(exp.car))));
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        
        public Flowable CheckCallFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.DotRef)) != null) {
                return BindCallPair(((Compound)(exp)).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Exactly two operands, bound to X and Y; any other count fails.
        /// </summary>
        public Flowable BindCallPair(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp.Length() == 2) {
                cframe = cframe.addBinding(new Binding(SymbolRegistry.X, ((Flowable)(exp.car))));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolRegistry.Y, ((Flowable)(exp.car))));
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Entry binding for closureid 1, with the same exactly-one-element rule.
        /// </summary>
        public Flowable BindSingleCall(Compound exp, Environment env, Globals globals) {
            Frame cframe = PairFrame.nil;
            if (exp != Compound.nil && exp.cdr == Compound.nil) {
                cframe = cframe.addBinding(new Binding(SymbolRegistry.Expression, ((Flowable)(exp.car))));
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        
        public Flowable SolveAlternative(Environment env, Globals globals) {
            return SolveAlternativeBranch(env, globals);
        }
        
        /// <summary>
        /// Rule for closureid 1, tried in order: (DotRef L (IdRef Controls)); then a Call whose
        /// first argument is that form and whose second is an empty (ParamList), with any later
        /// arguments captured as segment R; then any expression at all, bound as Else. The first
        /// two produce the same container-helper call on LeftSide.
        /// </summary>
        public Flowable SolveAlternativeBranch(Environment env, Globals globals) {
            Sexp argexps = env.lookupVariable(SymbolRegistry.Expression).getHead();
            Flowable bound = null;
            Frame emptyFrame = PairFrame.nil;
            if ((bound = CheckFirstAlternative(argexps, emptyFrame, env, globals)) != KStream.theEmptyStream) {
                env = env.adjoin(((Frame)(bound.getHead())));
                // SolveTailAlternative logs a message and builds the helper call from LeftSide.
                return SolveTailAlternative(env, globals);
            }
            // A Call form fails the DotRef functor check above, so it is only considered here.
            if ((bound = CheckOrFunctor(argexps, emptyFrame, env, globals)) != KStream.theEmptyStream) {
                env = env.adjoin(((Frame)(bound.getHead())));
                return SolveOrTail(env, globals);
            }
            // BindOrFrame has no failing path, so this branch acts as the fallback for every
            // expression the first two patterns reject.
            if ((bound = BindOrFrame(argexps, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
                env = env.adjoin(((Frame)(bound.getHead())));
                Flowable fieldOptions = env.lookupVariable(SymbolRegistry.StandardFieldOptions);
                // CompoundSlot090 is also filled by SolveLastAlternativeBranch with the same
                // (ControlsSymbol) list.
                Compound optionArgs = FormSymbols.CompoundSlot090;
                if (optionArgs == null) {
                    optionArgs = new Compound(((Sexp)(FormSymbols.ControlsSymbol)), Compound.nil);
                    FormSymbols.CompoundSlot090 = optionArgs;
                }
                // StandardFieldOptions is applied to (ControlsSymbol), and the callable it returns
                // is then applied to (Else). An unmatched expression e therefore ends up as that
                // callable applied to (e).
                return fieldOptions.apply(optionArgs, null, globals).apply(env.lookupVariable(SymbolRegistry.Else).crossCons(Compound.nil), null, globals);
            }
            return Compound.nil;
        }
        
        /// <summary>
        /// Binds Else to the whole expression and returns the frame every time. It is called
        /// directly, not as a flatmap continuation.
        /// </summary>
        public Flowable BindOrFrame(Sexp expr, Frame cframe, Environment env, Globals globals) {
            cframe = cframe.addBinding(new Binding(SymbolRegistry.Else, ((Flowable)(expr))));
            return cframe;
        }
        
        /// <summary>
        /// Logs through LogEwi with (LogmErrorBehaviorDifferent, ControlsCollectionName,
        /// ControlsItem), forced so it runs before the result is built. It then applies the
        /// ScMethodCall callable obtained with Helpers to (ContainerHelperSymbol, ControlsSymbol,
        /// ArrowRes(LeftSide)).
        /// </summary>
        public Flowable SolveOrTail(Environment env, Globals globals) {
            env.lookupVariable(SymbolRegistry.LogEwi).apply(env.lookupVariable(SymbolRegistry.LogmErrorBehaviorDifferent).crossCons(FormSymbols.ControlsCollectionName.crossCons(FormSymbols.ControlsItem.crossCons(Compound.nil))), null, globals).forceAllSolutions();
            return MUtils.the_sexecuting(SymbolRegistry.ScMethodCall, env.lookupVariable(SymbolRegistry.Helpers)).apply(FormSymbols.ContainerHelperSymbol.crossCons(FormSymbols.ControlsSymbol.crossCons(env.lookupVariable(SymbolRegistry.ArrowRes).apply(env.lookupVariable(SymbolRegistry.LeftSide).crossCons(Compound.nil), null, globals).crossCons(Compound.nil))), null, globals);
        }
        
        /// <summary>
        /// Matches a Call form; its arguments are walked in two continuation stages, labels 1 and
        /// 0.
        /// </summary>
        public Flowable CheckOrFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.Call)) != null) {
                return WalkOrArguments(((Compound)(exp)).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// The first Call argument must be (DotRef LeftSide (IdRef Controls)); the rest continue at
        /// label 1 in WalkSegmentArgs.
        /// </summary>
        public Flowable WalkOrArguments(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil) {
                Flowable matched = CheckSegmentFunctor(exp.car, cframe, env, globals);
                return matched.flatmap(new GenericInternalFunction(this, 1, new object[] { exp.cdr, env, globals }));
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Continuation step 1: the next argument must be an empty ParamList, and everything after
        /// it goes to BindSegmentAll through label 0. An empty remainder fails here, so the Call
        /// needs at least two arguments.
        /// </summary>
        public Flowable WalkSegmentArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil) {
                Flowable matched = CheckOrArgument(exp.car, cframe, env, globals);
                return matched.flatmap(new GenericInternalFunction(this, 0, new object[] { exp.cdr, env, globals }));
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Continuation step 0 has no failing path; whatever arguments remain, including none, are
        /// captured together.
        /// </summary>
        public Flowable BindSegmentAll(Compound exp, Frame cframe, Environment env, Globals globals) {
            return BindSegmentAtom(exp, exp, cframe, env, globals);
        }
        
        public Flowable BindSegmentAtom(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            // R is bound to a SegmentAtom over the remaining list. For example, (Call target
            // (ParamList) a b) binds R to the segment a b.
            cframe = cframe.addBinding(new Binding(SymbolRegistry.R, ((Flowable)(new SegmentAtom(exp, Compound.nil)))));
            return cframe;
        }
        
        /// <summary>
        /// Requires functor ParamList, and ReturnFrameIfNil then requires it to have no arguments:
        /// (ParamList) matches, (ParamList p) does not.
        /// </summary>
        public Flowable CheckOrArgument(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.ParamList)) != null) {
                return ReturnFrameIfNil(((Compound)(exp)).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        
        public Flowable ReturnFrameIfNil(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp == Compound.nil) {
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        
        public Flowable CheckSegmentFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.DotRef)) != null) {
                return BindSegmentPair(((Compound)(exp)).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Binds LeftSide to the first operand, then requires exactly one more operand and checks
        /// it with CheckSegmentPairFunctor. A DotRef with zero, one or three operands fails.
        /// </summary>
        public Flowable BindSegmentPair(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp == Compound.nil) {
                return KStream.theEmptyStream;
            }
            // LeftSide is bound before the length check; on failure the extended frame is dropped
            // along with the empty-stream result.
            cframe = cframe.addBinding(new Binding(SymbolRegistry.LeftSide, ((Flowable)(exp.car))));
            exp = exp.cdr;
            if (exp == Compound.nil || exp.cdr != Compound.nil) {
                return KStream.theEmptyStream;
            }
            return CheckSegmentPairFunctor(exp.car, cframe, env, globals);
        }
        
        public Flowable CheckSegmentPairFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.IdRef)) != null) {
                return ReturnFrameIfSingleMatch(((Compound)(exp)).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Matches only when the IdRef has exactly one argument that is equalp to ControlsSymbol,
        /// as in (IdRef Controls).
        /// </summary>
        public Flowable ReturnFrameIfSingleMatch(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp(FormSymbols.ControlsSymbol)) {
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Same body as SolveOrTail: the forced LogEwi call records its message even though its
        /// result is discarded.
        /// </summary>
        public Flowable SolveTailAlternative(Environment env, Globals globals) {
            env.lookupVariable(SymbolRegistry.LogEwi).apply(env.lookupVariable(SymbolRegistry.LogmErrorBehaviorDifferent).crossCons(FormSymbols.ControlsCollectionName.crossCons(FormSymbols.ControlsItem.crossCons(Compound.nil))), null, globals).forceAllSolutions();
            return MUtils.the_sexecuting(SymbolRegistry.ScMethodCall, env.lookupVariable(SymbolRegistry.Helpers)).apply(FormSymbols.ContainerHelperSymbol.crossCons(FormSymbols.ControlsSymbol.crossCons(env.lookupVariable(SymbolRegistry.ArrowRes).apply(env.lookupVariable(SymbolRegistry.LeftSide).crossCons(Compound.nil), null, globals).crossCons(Compound.nil))), null, globals);
        }
        
        public Flowable CheckFirstAlternative(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.DotRef)) != null) {
                return BindAlternativePair(((Compound)(exp)).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Same shape as BindSegmentPair: LeftSide gets the first operand, and exactly one more
        /// operand must follow.
        /// </summary>
        public Flowable BindAlternativePair(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp == Compound.nil) {
                return KStream.theEmptyStream;
            }
            cframe = cframe.addBinding(new Binding(SymbolRegistry.LeftSide, ((Flowable)(exp.car))));
            exp = exp.cdr;
            if (exp == Compound.nil || exp.cdr != Compound.nil) {
                return KStream.theEmptyStream;
            }
            return CheckAlternativeFunctor(exp.car, cframe, env, globals);
        }
        
        public Flowable CheckAlternativeFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.IdRef)) != null) {
                return BindAlternativeRest(((Compound)(exp)).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Accepts only a single argument equalp to ControlsSymbol.
        /// </summary>
        public Flowable BindAlternativeRest(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp(FormSymbols.ControlsSymbol)) {
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Entry binding for closureid 0, with the same exactly-one-element rule.
        /// </summary>
        public Flowable BindAlternativeSingle(Compound exp, Environment env, Globals globals) {
            Frame cframe = PairFrame.nil;
            if (exp != Compound.nil && exp.cdr == Compound.nil) {
                cframe = cframe.addBinding(new Binding(SymbolRegistry.Expression, ((Flowable)(exp.car))));
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        
        public Flowable SolveLastAlternative(Environment env, Globals globals) {
            return SolveLastAlternativeBranch(env, globals);
        }
        
        /// <summary>
        /// Rule for closureid 0 with one pattern, (DotRef X (IdRef Count)). It rebuilds the access
        /// with a Controls step inserted, DotRef(DotRef(X, IdRef(Controls)), IdRef(Count)), and
        /// wraps the whole result in ArrowRes. So x.Count turns into ArrowRes applied to
        /// x.Controls.Count, and X itself is not passed through ArrowRes.
        /// </summary>
        public Flowable SolveLastAlternativeBranch(Environment env, Globals globals) {
            Sexp argexps = env.lookupVariable(SymbolRegistry.Expression).getHead();
            Flowable bound = null;
            Frame emptyFrame = PairFrame.nil;
            if ((bound = CheckLastFunctor(argexps, emptyFrame, env, globals)) != KStream.theEmptyStream) {
                env = env.adjoin(((Frame)(bound.getHead())));
                Flowable arrowRes = env.lookupVariable(SymbolRegistry.ArrowRes);
                // DotRef and IdRef are looked up as environment variables here, so the output uses
                // whatever those names are bound to. outerDot and innerDot are the same lookup,
                // used at two nesting levels.
                Flowable outerDot = env.lookupVariable(SymbolRegistry.DotRef);
                Flowable innerDot = env.lookupVariable(SymbolRegistry.DotRef);
                Flowable target = env.lookupVariable(SymbolRegistry.X);
                Flowable controlsId = env.lookupVariable(SymbolRegistry.IdRef);
                Compound controlsArgs = FormSymbols.CompoundSlot090;
                if (controlsArgs == null) {
                    controlsArgs = new Compound(((Sexp)(FormSymbols.ControlsSymbol)), Compound.nil);
                    FormSymbols.CompoundSlot090 = controlsArgs;
                }
                Flowable controlsRef = innerDot.apply(target.crossCons(controlsId.apply(controlsArgs, null, globals).crossCons(Compound.nil)), null, globals);
                Flowable countId = env.lookupVariable(SymbolRegistry.IdRef);
                // CompoundSlot089 caches (CountSymbol) on first use, alongside slot 090 for
                // (ControlsSymbol).
                Compound countArgs = FormSymbols.CompoundSlot089;
                if (countArgs == null) {
                    countArgs = new Compound(((Sexp)(FormSymbols.CountSymbol)), Compound.nil);
                    FormSymbols.CompoundSlot089 = countArgs;
                }
                return arrowRes.apply(outerDot.apply(controlsRef.crossCons(countId.apply(countArgs, null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals);
            }
            // No match yields Compound.nil rather than the empty stream.
            return Compound.nil;
        }
        
        public Flowable CheckLastFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.DotRef)) != null) {
                return BindLastPair(((Compound)(exp)).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// X gets the first operand; exactly one more operand must follow, and it must be (IdRef
        /// Count).
        /// </summary>
        public Flowable BindLastPair(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp == Compound.nil) {
                return KStream.theEmptyStream;
            }
            cframe = cframe.addBinding(new Binding(SymbolRegistry.X, ((Flowable)(exp.car))));
            exp = exp.cdr;
            if (exp == Compound.nil || exp.cdr != Compound.nil) {
                return KStream.theEmptyStream;
            }
            return CheckLastSubFunctor(exp.car, cframe, env, globals);
        }
        
        public Flowable CheckLastSubFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.IdRef)) != null) {
                return BindLastSingle(((Compound)(exp)).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        
        public Flowable BindLastSingle(Compound exp, Frame cframe, Environment env, Globals globals) {
            // Accepts only a single argument equalp to CountSymbol.
            if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp(FormSymbols.CountSymbol)) {
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Continuation dispatcher for GenericInternalFunction. The label fixed at each flatmap
        /// site selects the step, state holds (expression, environment, globals) in that order, and
        /// arg is a frame from the previous matcher.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg) {
            Flowable _retVal = null;
            switch (label) {
                case 5: 
                    // Labels 5 and 3 receive the whole original expression in state[0]; labels 4,
                    // 2, 1 and 0 receive the unconsumed argument list.
                    _retVal = AddExpressionBinding(((Sexp)(state[0])), ((Frame)(arg)), ((Environment)(state[1])), ((Globals)(state[2])));
                    break;
                case 4: 
                    _retVal = BindSingleItem(((Compound)(state[0])), ((Frame)(arg)), ((Environment)(state[1])), ((Globals)(state[2])));
                    break;
                case 3: 
                    _retVal = BindExpressionFrame(((Sexp)(state[0])), ((Frame)(arg)), ((Environment)(state[1])), ((Globals)(state[2])));
                    break;
                case 2: 
                    _retVal = BindSingleGoal(((Compound)(state[0])), ((Frame)(arg)), ((Environment)(state[1])), ((Globals)(state[2])));
                    break;
                case 1: 
                    _retVal = WalkSegmentArgs(((Compound)(state[0])), ((Frame)(arg)), ((Environment)(state[1])), ((Globals)(state[2])));
                    break;
                case 0: 
                    _retVal = BindSegmentAll(((Compound)(state[0])), ((Frame)(arg)), ((Environment)(state[1])), ((Globals)(state[2])));
                    break;
            }
            return _retVal;
        }
        
        /// <summary>
        /// Selects the rule apply runs: 3 runs SolveGoal, 2 SolveGoalBranch, 1
        /// SolveAlternativeBranch and 0 SolveLastAlternativeBranch.
        /// </summary>
        public int closureid = 0;
        
        /// <summary>
        /// Only cid is kept in this class. The environment goes to the ClosureAtom base, and
        /// getcopy passes null for globals.
        /// </summary>
        public SearchClosure(int cid, Environment env, Globals globals) : 
                base(env) {
            this.closureid = cid;
        }
        
        /// <summary>
        /// Binds the single argument as Expression and runs the selected rule in the environment
        /// extended with that frame. The fallback below depends only on this binding step, not on
        /// whether the rule's patterns matched.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals) {
            Flowable result = null;
            Flowable bound = null;
            switch (closureid) {
                case 3: 
                    bound = BindSingleArgument(args, env, globals);
                    if (bound != KStream.theEmptyStream) {
                        result = SolveFirstGoal(env.adjoin(((Frame)(bound.getHead()))), globals);
                    }
                    break;
                case 2: 
                    bound = BindFirstSingle(args, env, globals);
                    if (bound != KStream.theEmptyStream) {
                        result = SolveNext(env.adjoin(((Frame)(bound.getHead()))), globals);
                    }
                    break;
                case 1: 
                    bound = BindSingleCall(args, env, globals);
                    if (bound != KStream.theEmptyStream) {
                        result = SolveAlternative(env.adjoin(((Frame)(bound.getHead()))), globals);
                    }
                    break;
                case 0: 
                    bound = BindAlternativeSingle(args, env, globals);
                    if (bound != KStream.theEmptyStream) {
                        result = SolveLastAlternative(env.adjoin(((Frame)(bound.getHead()))), globals);
                    }
                    break;
            }
            // Reached only when args does not have exactly one element. A rule whose patterns all
            // fail returns Compound.nil with bound non-empty, so it never gets here.
            if (bound == KStream.theEmptyStream) {
                // CallXOperator is compared by reference and tested before the SymbolAtom check.
                // Other symbols are returned unchanged, and anything else raises
                // OutOfTheLanguageException.
                if (exp == SymbolRegistry.CallXOperator) {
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
        /// Creates a closure with the same closureid over another environment, so the same rule can
        /// run under different bindings.
        /// </summary>
        public override ClosureAtom getcopy(Environment env) {
            return new SearchClosure(closureid, env, null);
        }
    }
}
