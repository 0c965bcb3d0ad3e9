/*
 * Rewrites a Visual Basic For Each over a group into a target loop form, working on lazily
 * evaluated streams and reading its inputs (element symbol, group symbol, symbol table, statement)
 * from an Environment. The closure's apply picks one of four zero-argument entry points by
 * closureid: a guard on the group's user type, a rewrite of the group expression, the main For
 * Each conversion, and an array lookup used inside a generated loop body. The main conversion
 * defines a long chain of environment variables in a fixed order, each later step reading earlier
 * ones, and ends by returning Result. Pattern helpers return either KStream.theEmptyStream for no
 * match or a Frame of bindings, and leave remaining alternatives in GenericPromise or
 * GenericInternalFunction objects whose numeric labels are resolved in call. Several helpers fill
 * a static VisualBasicTokens.CompoundSlot field on first use and reuse that one argument list
 * afterwards.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;

using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_gmpx_dpouspm_tubut_mtq {
    
    
    /// <summary>
    /// Closure atom for these rules; an instance carries only the environment kept by the base
    /// class and a closureid that selects the entry point in apply. Because getcopy rebuilds an
    /// instance from closureid alone, that id and the environment are the whole state a copy keeps.
    /// </summary>
    [System.Serializable()]
    public class RuleClosure2 : ClosureAtom {

        /// <summary>
        /// Main For Each conversion, reached through closureid 2. It may first update the element's
        /// character type, then defines NewElement, NewGroup, ElementType, GrpType and
        /// ElementTypeChanged, refines ElementType, builds the loop into Result, registers a rule
        /// describing the rewrite, and for ASP wraps Result in a Nothing check. The order matters:
        /// DefineRecursiveLoop and BuildNestedDefinition read NewElement, NewGroup and ElementType,
        /// and BindSecondPattern reads Result, so none of them can move above the definitions they
        /// depend on.
        /// </summary>
        public Flowable RunGuardedSequence(Environment env, Globals globals) {
            Flowable characterTypeUpdate;
            // The update runs only when three tests pass in turn: the element is an (IdMarker
            // name) form with one argument, GetModule of the element in the symbol table equals
            // VisualBasicTokens.NegativeOneAtom, and EvaluateAlternatives gives a non-false value
            // for the group. The inner ternary short-circuits, so EvaluateAlternatives is not
            // evaluated when the module test is false, and the && skips both tests when the
            // element is not an id form.
            if (CheckEmptyDecision(env, globals).getHead() != Globals.FALSE
                && (env.lookupVariable(VbSymbolAtoms.IsEqual).apply(
                        MUtils.the_sexecuting(VbSymbolAtoms.GetModule, env.lookupVariable(VbSymbolAtoms.SymbolTable)).apply(env.lookupVariable(VbSymbolAtoms.ElementSymbol).crossCons(Compound.nil), null, globals)
                            .crossCons(VisualBasicTokens.NegativeOneAtom.crossCons(Compound.nil)), null, globals).getHead() == Globals.FALSE
                    ? Globals.FALSE
                    : EvaluateAlternatives(env, globals)).getHead() != Globals.FALSE) {
                // SetCharacterType is sent to the element with a single argument: the result of
                // applying TypeMarker to the one-item list holding ControlAtom.
                Flowable setCharacterType = MUtils.the_sexecuting(VbSymbolAtoms.SetCharacterType, env.lookupVariable(VbSymbolAtoms.ElementSymbol));
                Flowable typeMarker = env.lookupVariable(VbSymbolAtoms.TypeMarker);
                Compound controlArgs;
                // Lazy static cache: the first call builds the one-element list and stores it in
                // CompoundSlot20, and later calls reuse that same Compound. The (object) cast
                // makes the null test a plain reference comparison, whatever equality operators
                // Compound may define.
                if ((object)VisualBasicTokens.CompoundSlot20 != null) {
                    controlArgs = VisualBasicTokens.CompoundSlot20;
                } else {
                    controlArgs = new Compound(VisualBasicTokens.ControlAtom, Compound.nil);
                    VisualBasicTokens.CompoundSlot20 = controlArgs;
                }
                characterTypeUpdate = setCharacterType.apply(typeMarker.apply(controlArgs, null, globals).crossCons(Compound.nil), null, globals);
            } else {
                // With no update the result is nil, so the force below still has a Flowable to
                // work on.
                characterTypeUpdate = Compound.nil;
            }
            // Forcing every solution makes the lazy update run now, before NewElement and the
            // later definitions read the element's state.
            characterTypeUpdate.forceAllSolutions();

            ((Sexp)env.defineVariable(VbSymbolAtoms.NewElement, env.lookupVariable(VbSymbolAtoms.ToResArrow).apply(env.lookupVariable(VbSymbolAtoms.ElementSymbol).crossCons(Compound.nil), null, globals))).forceAllSolutions();
            // CurrentForeachGroupTypeName is set to the complete name of the group's symbol-table
            // type just before ConvertCollection builds NewGroup and reset to nil just after, so
            // the name is present only around that one call.
            env.setVariable(VbSymbolAtoms.CurrentForeachGroupTypeName,
                MUtils.the_sexecuting(VbSymbolAtoms.GetCompleteName, env.lookupVariable(VbSymbolAtoms.SymbolTable)).apply(
                    MUtils.the_sexecuting(VbSymbolAtoms.GetType, env.lookupVariable(VbSymbolAtoms.SymbolTable)).apply(env.lookupVariable(VbSymbolAtoms.GroupSymbol).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals)).forceAllSolutions();
            ((Sexp)env.defineVariable(VbSymbolAtoms.NewGroup, env.lookupVariable(VbSymbolAtoms.ConvertCollection).apply(Compound.nil, null, globals))).forceAllSolutions();
            // Any step placed between the set and this reset would also run with the group type
            // name present.
            env.setVariable(VbSymbolAtoms.CurrentForeachGroupTypeName, Compound.nil).forceAllSolutions();
            ((Sexp)env.defineVariable(VbSymbolAtoms.ElementType, MUtils.the_sexecuting(VbSymbolAtoms.GetType, env.lookupVariable(VbSymbolAtoms.SymbolTable)).apply(env.lookupVariable(VbSymbolAtoms.ElementSymbol).crossCons(Compound.nil), null, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(VbSymbolAtoms.GrpType, env.lookupVariable(VbSymbolAtoms.GetInnerType).apply(
                MUtils.the_sexecuting(VbSymbolAtoms.GetType, env.lookupVariable(VbSymbolAtoms.SymbolTable)).apply(env.lookupVariable(VbSymbolAtoms.GroupSymbol).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(VbSymbolAtoms.ElementTypeChanged, Globals.FALSE)).forceAllSolutions();

            // resolveElementType is TRUE only when ElementType equals the Variant marker and
            // GrpType does not have the ParamArrayMarker functor. Example: a Variant element over
            // a group whose type lacks that functor gives TRUE, so HandleBranchConditional
            // recomputes ElementType; the same element over a ParamArray-marked group gives FALSE
            // and ElementType stays Variant.
            Flowable resolveElementType;
            if (env.lookupVariable(VbSymbolAtoms.IsEqual).apply(env.lookupVariable(VbSymbolAtoms.ElementType).crossCons(env.lookupVariable(VbSymbolAtoms.VariantMarker).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals).getHead() != Globals.FALSE) {
                // CheckNotFalseDecision returns TRUE for a ParamArrayMarker group type, so its
                // answer is inverted here.
                if (CheckNotFalseDecision(env, globals).getHead() != Globals.FALSE) {
                    resolveElementType = Globals.FALSE;
                } else {
                    resolveElementType = Globals.TRUE;
                }
            } else {
                // A non-Variant element keeps its declared type and HandleBranchConditional is
                // skipped.
                resolveElementType = Globals.FALSE;
            }
            (resolveElementType.getHead() == Globals.FALSE ? Globals.TRUE : HandleBranchConditional(env, globals)).forceAllSolutions();

            // ElementType may now differ from the element's symbol-table type, since
            // HandleBranchConditional can replace it. When it differs, IteratorTypeIsDifferent is
            // TRUE and a pair of element and ElementType is put in front of CurrentForeachElements
            // before Result is built, then removed with SegmentRest right after, so the pair is
            // present only while the loop is converted.
            Flowable typeIsDifferent;
            if (env.lookupVariable(VbSymbolAtoms.IsEqual).apply(env.lookupVariable(VbSymbolAtoms.ElementType).crossCons(
                    MUtils.the_sexecuting(VbSymbolAtoms.GetType, env.lookupVariable(VbSymbolAtoms.SymbolTable)).apply(env.lookupVariable(VbSymbolAtoms.ElementSymbol).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).getHead() != Globals.FALSE) {
                // Equal types give FALSE: the element already carries the type the loop will use,
                // and CurrentForeachElements is left alone.
                typeIsDifferent = Globals.FALSE;
            } else {
                typeIsDifferent = Globals.TRUE;
            }
            ((Sexp)env.defineVariable(VbSymbolAtoms.IteratorTypeIsDifferent, typeIsDifferent)).forceAllSolutions();

            (env.lookupVariable(VbSymbolAtoms.IteratorTypeIsDifferent).getHead() == Globals.FALSE
                ? Globals.TRUE
                : env.setVariable(VbSymbolAtoms.CurrentForeachElements, env.lookupVariable(VbSymbolAtoms.SegmentSymbol).apply(
                    env.lookupVariable(VbSymbolAtoms.Epair).apply(env.lookupVariable(VbSymbolAtoms.ElementSymbol).crossCons(env.lookupVariable(VbSymbolAtoms.ElementType).crossCons(Compound.nil)), null, globals)
                        .crossCons(env.lookupVariable(VbSymbolAtoms.CurrentForeachElements).crossAppend(Compound.nil)), null, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(VbSymbolAtoms.Result,
                env.lookupVariable(VbSymbolAtoms.IsControlArray).apply(env.lookupVariable(VbSymbolAtoms.GroupSymbol).crossCons(Compound.nil), null, globals).getHead() == Globals.FALSE
                    ? DefineRecursiveLoop(env, globals)
                    : BuildNestedDefinition(env, globals))).forceAllSolutions();
            (env.lookupVariable(VbSymbolAtoms.IteratorTypeIsDifferent).getHead() == Globals.FALSE
                ? Globals.TRUE
                : env.setVariable(VbSymbolAtoms.CurrentForeachElements, env.lookupVariable(VbSymbolAtoms.SegmentRest).apply(env.lookupVariable(VbSymbolAtoms.CurrentForeachElements).crossCons(Compound.nil), null, globals))).forceAllSolutions();
            ((env.lookupVariable(VbSymbolAtoms.ElementTypeChanged).getHead() == Globals.FALSE ? Globals.FALSE : CheckHeadMatch(env, globals)).getHead() == Globals.FALSE
                ? Globals.TRUE
                : ExecuteEvalStep(env, globals)).forceAllSolutions();

            // Before this, Result was chosen by IsControlArray on the group (BuildNestedDefinition
            // for a control array, DefineRecursiveLoop otherwise), and when ElementTypeChanged is
            // TRUE and the element is an id form, ExecuteEvalStep re-declared it as Variant.
            // UseRule is then sent to SelectiveRulesManager with a seven-item list: SubAtom,
            // VarInForEachAtom, the element's string, its complete name, NewElement, ElementType
            // and NewGroup.
            MUtils.the_sexecuting(VbSymbolAtoms.UseRule, env.lookupVariable(VbSymbolAtoms.SelectiveRulesManager)).apply(
                VisualBasicTokens.SubAtom.crossCons(
                    VisualBasicTokens.VarInForEachAtom.crossCons(
                        MUtils.the_sexecuting(VbSymbolAtoms.GetStr, env.lookupVariable(VbSymbolAtoms.ElementSymbol)).apply(Compound.nil, null, globals).crossCons(
                            MUtils.the_sexecuting(VbSymbolAtoms.GetCompleteName, env.lookupVariable(VbSymbolAtoms.SymbolTable)).apply(env.lookupVariable(VbSymbolAtoms.ElementSymbol).crossCons(Compound.nil), null, globals).crossCons(
                                env.lookupVariable(VbSymbolAtoms.NewElement).crossCons(
                                    env.lookupVariable(VbSymbolAtoms.ElementType).crossCons(
                                        env.lookupVariable(VbSymbolAtoms.NewGroup).crossCons(Compound.nil))))))), null, globals).forceAllSolutions();
            (env.lookupVariable(VbSymbolAtoms.Asp).apply(Compound.nil, null, globals).getHead() == Globals.FALSE
                ? Globals.TRUE
                : BindSecondPattern(env, globals)).forceAllSolutions();
            // When Asp() is non-false, BindSecondPattern may have replaced Result, so the value is
            // read back from the environment instead of being kept in a local.
            return env.lookupVariable(VbSymbolAtoms.Result);
        }

        /// <summary>
        /// Wraps Result in If(Not(IsNothing(NewGroup)), Seq(Result)) when the group's dotted
        /// complete name equals RequestFormAtom, RequestQueryStringAtom or
        /// RequestServerVariablesAtom. It is reached only when Asp() is non-false. On no match it
        /// returns nil and Result is left as it was; on a match it returns what setVariable gives
        /// back, which the caller only forces.
        /// </summary>
        public Flowable BindSecondPattern(Environment env, Globals globals) {
            Sexp target = env.lookupVariable(VbSymbolAtoms.GetDotCompleteName).apply(env.lookupVariable(VbSymbolAtoms.GroupSymbol).crossCons(Compound.nil), null, globals).getHead();
            // MatchWithPromise yields a stream of frames and only its head is used, so any one of
            // the three literals is enough.
            Flowable frames = MatchWithPromise(target, PairFrame.nil, env, globals);
            if (frames != KStream.theEmptyStream) {
                // The frame holds no bindings because the alternatives are literal comparisons;
                // adjoining it keeps the same lookup path as the other matchers.
                env = env.adjoin((Frame)frames.getHead());
                Flowable ifOperator = env.lookupVariable(VbSymbolAtoms.IfOperator);
                Flowable notOperator = env.lookupVariable(VbSymbolAtoms.NotOperator);
                Flowable funcallOperator = env.lookupVariable(VbSymbolAtoms.FuncallOperator);
                Flowable idOperator = env.lookupVariable(VbSymbolAtoms.IdOperator);
                Compound isNothingArgs;
                // Same lazy cache as elsewhere, here holding the IsNothingNameAtom argument list
                // in CompoundSlot14.
                if ((object)VisualBasicTokens.CompoundSlot14 != null) {
                    isNothingArgs = VisualBasicTokens.CompoundSlot14;
                } else {
                    isNothingArgs = new Compound(VisualBasicTokens.IsNothingNameAtom, Compound.nil);
                    VisualBasicTokens.CompoundSlot14 = isNothingArgs;
                }
                // Nested form built here:
                // IfOperator(NotOperator(FuncallOperator(IdOperator(IsNothingName), NewGroup)),
                // SeqOperator(Result)), so the old Result becomes the single statement of the
                // guarded sequence.
                return env.setVariable(VbSymbolAtoms.Result, ifOperator.apply(
                    notOperator.apply(
                        funcallOperator.apply(idOperator.apply(isNothingArgs, null, globals).crossCons(env.lookupVariable(VbSymbolAtoms.NewGroup).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals)
                    .crossCons(env.lookupVariable(VbSymbolAtoms.SeqOperator).apply(env.lookupVariable(VbSymbolAtoms.Result).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals));
            } else {
                // nil means no wrapping; the caller forces it and Result is unchanged.
                return Compound.nil;
            }
        }

        /// <summary>
        /// Tries RequestFormAtom eagerly and chains the rest lazily: the promise with label 22 runs
        /// MatchFirstTerm for RequestQueryStringAtom, which queues MatchTerminatorCase for
        /// RequestServerVariablesAtom under label 21. Interleaving merges the results, so a caller
        /// that only reads the head stops at the first frame found. startFrame is captured so every
        /// later alternative starts from the same frame as the first.
        /// </summary>
        public Flowable MatchWithPromise(Sexp exp, Frame cframe, Environment env, Globals globals) {
            Frame startFrame = cframe;
            Flowable matched = MatchOpeningKeyword(exp, cframe, env, globals);
            return matched.interleave(new GenericPromise(this, 22, new object[] { exp, startFrame, env, globals }));
        }

        /// <summary>
        /// Literal match: returns cframe itself as a one-solution stream when exp equals
        /// RequestServerVariablesAtom, otherwise the empty stream; no binding is added.
        /// </summary>
        public Flowable MatchTerminatorCase(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (!exp.equalp(VisualBasicTokens.RequestServerVariablesAtom)) {
                return KStream.theEmptyStream;
            }
            return cframe;
        }

        /// <summary>
        /// Literal match against RequestQueryStringAtom, same rules as MatchTerminatorCase.
        /// </summary>
        public Flowable MatchFirstTerm(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (!exp.equalp(VisualBasicTokens.RequestQueryStringAtom)) {
                return KStream.theEmptyStream;
            }
            return cframe;
        }

        /// <summary>
        /// Literal match against RequestFormAtom, the alternative tried first by MatchWithPromise.
        /// </summary>
        public Flowable MatchOpeningKeyword(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (!exp.equalp(VisualBasicTokens.RequestFormAtom)) {
                return KStream.theEmptyStream;
            }
            return cframe;
        }

        /// <summary>
        /// TRUE when the element is (IdMarker x) with exactly one argument. The binding for x is
        /// made but then dropped; only whether the stream is empty matters.
        /// </summary>
        public Flowable CheckHeadMatch(Environment env, Globals globals) {
            Sexp target = env.lookupVariable(VbSymbolAtoms.ElementSymbol).getHead();
            if (MatchFunctorFrame(target, PairFrame.nil, env, globals) != KStream.theEmptyStream) {
                return Globals.TRUE;
            }
            return Globals.FALSE;
        }

        /// <summary>
        /// wfeFunctorCheckExpression returns non-null when exp has the IdMarker functor, and its
        /// cdr is then the argument list passed on; any other shape fails with the empty stream.
        /// </summary>
        public Flowable MatchFunctorFrame(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, VbSymbolAtoms.IdMarker)) != null) {
                return MatchArgumentList(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Accepts an argument list of exactly one item and binds it to NameSymbol. Example: (x)
        /// binds x, while nil or (x y) give the empty stream.
        /// </summary>
        public Flowable MatchArgumentList(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil && exp.cdr == Compound.nil) {
                cframe = cframe.addBinding(new Binding(VbSymbolAtoms.NameSymbol, exp.car));
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Runs after the loop is built when ElementTypeChanged is TRUE and the element is an id
        /// form. It removes the element's IdName from the local scope and declares it again with
        /// the Variant marker's type; since HandleBranchConditional only runs for a Variant
        /// element, this puts back the type that ForceTrueBranch replaced for the conversion.
        /// </summary>
        public Flowable ExecuteEvalStep(Environment env, Globals globals) {
            MUtils.the_sexecuting(VbSymbolAtoms.RemoveVarFromLocalScope, env.lookupVariable(VbSymbolAtoms.SymbolTable)).apply(
                MUtils.the_sexecuting(VbSymbolAtoms.IdName, env.lookupVariable(VbSymbolAtoms.ElementSymbol)).crossCons(Compound.nil), null, globals).forceAllSolutions();
            return MUtils.the_sexecuting(VbSymbolAtoms.NotifyDeclaredVar, env.lookupVariable(VbSymbolAtoms.SymbolTable)).apply(
                MUtils.the_sexecuting(VbSymbolAtoms.IdName, env.lookupVariable(VbSymbolAtoms.ElementSymbol)).crossCons(
                    env.lookupVariable(VbSymbolAtoms.VariantMarker).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals);
        }

        /// <summary>
        /// Control-array branch: builds a counted For loop instead of a For Each. It declares a
        /// fresh Integer counter and a fresh temporary typed by ResolveBindingOrError, rewrites
        /// StatementName with the temporary in place of the element, and returns For(control, body)
        /// from Ret. Example: a NewGroup whose length is 3 gives a counter running from 0 to 3 - 1
        /// = 2 in steps of 1, and each step skips slots whose value Is Nothing.
        /// </summary>
        public Flowable BuildNestedDefinition(Environment env, Globals globals) {
            // GenerateNewName receives IndexVariableAtom as a one-item list and returns the
            // counter's new name, which is then declared in the symbol table with the Integer
            // marker's type.
            Flowable generateCounterName = env.lookupVariable(VbSymbolAtoms.GenerateNewName);
            Compound indexArgs;
            if ((object)VisualBasicTokens.CompoundSlot17 != null) {
                indexArgs = VisualBasicTokens.CompoundSlot17;
            } else {
                // Lazy cache of the IndexVariableAtom list in CompoundSlot17.
                indexArgs = new Compound(VisualBasicTokens.IndexVariableAtom, Compound.nil);
                VisualBasicTokens.CompoundSlot17 = indexArgs;
            }
            ((Sexp)env.defineVariable(VbSymbolAtoms.Counter, generateCounterName.apply(indexArgs, null, globals))).forceAllSolutions();
            MUtils.the_sexecuting(VbSymbolAtoms.NotifyDeclaredVar, env.lookupVariable(VbSymbolAtoms.SymbolTable)).apply(
                env.lookupVariable(VbSymbolAtoms.Counter).crossCons(env.lookupVariable(VbSymbolAtoms.IntegerMarker).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals).forceAllSolutions();

            // A second fresh name, from ControlArrayIteratorAtom, becomes TempElement; it is
            // declared with GroupType before ReplaceControlArrayVar substitutes it for the element
            // in StatementName.
            Flowable generateElementName = env.lookupVariable(VbSymbolAtoms.GenerateNewName);
            Compound iteratorArgs;
            if ((object)VisualBasicTokens.CompoundSlot16 != null) {
                iteratorArgs = VisualBasicTokens.CompoundSlot16;
            } else {
                // Lazy cache of the ControlArrayIteratorAtom list in CompoundSlot16.
                iteratorArgs = new Compound(VisualBasicTokens.ControlArrayIteratorAtom, Compound.nil);
                VisualBasicTokens.CompoundSlot16 = iteratorArgs;
            }
            ((Sexp)env.defineVariable(VbSymbolAtoms.TempElement, generateElementName.apply(iteratorArgs, null, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(VbSymbolAtoms.GroupType, ResolveBindingOrError(env, globals))).forceAllSolutions();
            MUtils.the_sexecuting(VbSymbolAtoms.NotifyDeclaredVar, env.lookupVariable(VbSymbolAtoms.SymbolTable)).apply(
                env.lookupVariable(VbSymbolAtoms.TempElement).crossCons(env.lookupVariable(VbSymbolAtoms.GroupType).crossCons(Compound.nil)), null, globals).forceAllSolutions();
            ((Sexp)env.defineVariable(VbSymbolAtoms.TempStatement, env.lookupVariable(VbSymbolAtoms.ReplaceControlArrayVar).apply(
                env.lookupVariable(VbSymbolAtoms.ElementSymbol).crossCons(env.lookupVariable(VbSymbolAtoms.TempElement).crossCons(env.lookupVariable(VbSymbolAtoms.StatementName).crossCons(Compound.nil))), null, globals))).forceAllSolutions();

            // These locals gather the parts of the For control: counter id, lower bound
            // ZeroIntegerAtom, upper bound NewGroup.length minus OneIntegerAtom, and step
            // OneIntegerAtom.
            Flowable forOperator = env.lookupVariable(VbSymbolAtoms.ForOperator);
            Flowable createForControl = env.lookupVariable(VbSymbolAtoms.CreateForControl);
            Flowable counterId = env.lookupVariable(VbSymbolAtoms.IdOperator).apply(env.lookupVariable(VbSymbolAtoms.Counter).crossCons(Compound.nil), null, globals);
            IntegerAtom lowerBound = VisualBasicTokens.ZeroIntegerAtom;
            Flowable minusOperator = env.lookupVariable(VbSymbolAtoms.MinusOperator);
            Flowable dotOperator = env.lookupVariable(VbSymbolAtoms.DotOperator);
            Flowable newGroup = env.lookupVariable(VbSymbolAtoms.NewGroup);
            Flowable idOperator = env.lookupVariable(VbSymbolAtoms.IdOperator);
            Compound lengthArgs;
            if ((object)VisualBasicTokens.CompoundSlot15 != null) {
                lengthArgs = VisualBasicTokens.CompoundSlot15;
            } else {
                // Lazy cache of the LengthAtom list in CompoundSlot15, used for the Dot access
                // NewGroup.length.
                lengthArgs = new Compound(VisualBasicTokens.LengthAtom, Compound.nil);
                VisualBasicTokens.CompoundSlot15 = lengthArgs;
            }
            // CreateForControl receives four items in order: the counter id, 0, MinusOperator
            // applied to (NewGroup.length, 1), and 1 as the step.
            Flowable forControl = createForControl.apply(
                counterId.crossCons(
                    lowerBound.crossCons(
                        minusOperator.apply(
                            dotOperator.apply(newGroup.crossCons(idOperator.apply(lengthArgs, null, globals).crossCons(Compound.nil)), null, globals)
                                .crossCons(VisualBasicTokens.OneIntegerAtom.crossCons(Compound.nil)), null, globals)
                        .crossCons(VisualBasicTokens.OneIntegerAtom.crossCons(Compound.nil)))), null, globals);
            // The body is a Seq holding one If: when ValInArray(NewGroup, counter) Is not Nothing,
            // ChangeElemRef runs with the temporary's id, a new closure with closureid 3, and
            // ToResArrow of the first item of TempStatement. The closure captures this env, so
            // when applied it reaches ApplyLookupCall and builds ValInArray(NewGroup, counter)
            // from the same Counter and NewGroup defined above.
            Flowable loopBody = env.lookupVariable(VbSymbolAtoms.SeqOperator).apply(
                env.lookupVariable(VbSymbolAtoms.IfOperator).apply(
                    env.lookupVariable(VbSymbolAtoms.NotOperator).apply(
                        env.lookupVariable(VbSymbolAtoms.VbIsOperator).apply(
                            env.lookupVariable(VbSymbolAtoms.ValInArrayOperator).apply(
                                env.lookupVariable(VbSymbolAtoms.NewGroup).crossCons(
                                    env.lookupVariable(VbSymbolAtoms.IdOperator).apply(env.lookupVariable(VbSymbolAtoms.Counter).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals)
                            .crossCons(env.lookupVariable(VbSymbolAtoms.NothingOperator).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals)
                        .crossCons(Compound.nil), null, globals)
                    .crossCons(
                        env.lookupVariable(VbSymbolAtoms.ChangeElemRef).apply(
                            env.lookupVariable(VbSymbolAtoms.IdOperator).apply(env.lookupVariable(VbSymbolAtoms.TempElement).crossCons(Compound.nil), null, globals).crossCons(
                                new RuleClosure2(3, env, globals).crossCons(
                                    env.lookupVariable(VbSymbolAtoms.ToResArrow).apply(
                                        env.lookupVariable(VbSymbolAtoms.SegmentFirst).apply(env.lookupVariable(VbSymbolAtoms.TempStatement).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals)
                                    .crossCons(Compound.nil))), null, globals)
                        .crossAppend(Compound.nil)), null, globals)
                .crossCons(Compound.nil), null, globals);
            ((Sexp)env.defineVariable(VbSymbolAtoms.Ret, forOperator.apply(forControl.crossCons(loopBody.crossCons(Compound.nil)), null, globals))).forceAllSolutions();
            // Scope removal of TempElement happens only after Ret holds the whole loop, so the
            // temporary stays declared while the body is built.
            MUtils.the_sexecuting(VbSymbolAtoms.RemoveVarFromLocalScope, env.lookupVariable(VbSymbolAtoms.SymbolTable)).apply(env.lookupVariable(VbSymbolAtoms.TempElement).crossCons(Compound.nil), null, globals).forceAllSolutions();
            MUtils.the_sexecuting(VbSymbolAtoms.RemoveVarFromLocalScope, env.lookupVariable(VbSymbolAtoms.SymbolTable)).apply(env.lookupVariable(VbSymbolAtoms.TempElement).crossCons(Compound.nil), null, globals).forceAllSolutions();
            return env.lookupVariable(VbSymbolAtoms.Ret);
        }

        /// <summary>
        /// closureid 3 entry: builds ValInArray applied to NewGroup and the id of Counter, both
        /// read from the captured environment when the closure is applied.
        /// </summary>
        public Flowable ApplyLookupCall(Environment env, Globals globals) {
            return env.lookupVariable(VbSymbolAtoms.ValInArrayOperator).apply(
                env.lookupVariable(VbSymbolAtoms.NewGroup).crossCons(
                    env.lookupVariable(VbSymbolAtoms.IdOperator).apply(env.lookupVariable(VbSymbolAtoms.Counter).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);
        }

        /// <summary>
        /// Chooses GroupType for the temporary in BuildNestedDefinition. If the group's
        /// symbol-table type is (TypeMarker ControlArrayAtom t), the result is t via ArrayType;
        /// otherwise BindFallbackName binds the whole type to XSymbol and that type comes back
        /// unchanged. Example: (TypeMarker ControlArrayAtom T) yields T, and any other type yields
        /// itself.
        /// </summary>
        public Flowable ResolveBindingOrError(Environment env, Globals globals) {
            Sexp target = MUtils.the_sexecuting(VbSymbolAtoms.GetType, env.lookupVariable(VbSymbolAtoms.SymbolTable)).apply(env.lookupVariable(VbSymbolAtoms.GroupSymbol).crossCons(Compound.nil), null, globals).getHead();
            Flowable frames;
            if ((frames = MatchDefineForm(target, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
                env = env.adjoin((Frame)frames.getHead());
                return env.lookupVariable(VbSymbolAtoms.ArrayType);
            }
            if ((frames = BindFallbackName(target, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
                env = env.adjoin((Frame)frames.getHead());
                return env.lookupVariable(VbSymbolAtoms.XSymbol);
            }
            throw new OutOfTheLanguageException(VisualBasicTokens.MatchCaseAtom);
        }

        /// <summary>
        /// Binds expr unconditionally, so this alternative accepts any input.
        /// </summary>
        public Flowable BindFallbackName(Sexp expr, Frame cframe, Environment env, Globals globals) {
            cframe = cframe.addBinding(new Binding(VbSymbolAtoms.XSymbol, expr));
            return cframe;
        }

        /// <summary>
        /// Requires the TypeMarker functor and hands its arguments to MatchTwoElementBinding.
        /// </summary>
        public Flowable MatchDefineForm(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, VbSymbolAtoms.TypeMarker)) != null) {
                return MatchTwoElementBinding(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        public Flowable MatchTwoElementBinding(Compound exp, Frame cframe, Environment env, Globals globals) {
            // Requires exactly two arguments with ControlArrayAtom first, and binds the second to
            // ArrayType. A one- or three-argument type fails.
            if (exp.Length() == 2 && exp.car.equalp(VisualBasicTokens.ControlArrayAtom)) {
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(VbSymbolAtoms.ArrayType, exp.car));
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Plain branch: returns ForEach(ForElem(iterator, type), NewGroup, Seq(initialization,
        /// converted statements)). The iterator is typed like ElementType and named by
        /// GetNewVarName from the right side of the element's complete name with IteratorAtom
        /// appended. The body first assigns the iterator to the old element, and ExpandSegmentTail
        /// places a cleanup assignment into the converted statements.
        /// </summary>
        public Flowable DefineRecursiveLoop(Environment env, Globals globals) {
            ((Sexp)env.defineVariable(VbSymbolAtoms.NewIteratorVarType, env.lookupVariable(VbSymbolAtoms.ElementType))).forceAllSolutions();
            ((Sexp)env.defineVariable(VbSymbolAtoms.NewIteratorVarName, env.lookupVariable(VbSymbolAtoms.GetNewVarName).apply(
                env.lookupVariable(VbSymbolAtoms.StringAppend).apply(
                    env.lookupVariable(VbSymbolAtoms.GetRightSide).apply(
                        MUtils.the_sexecuting(VbSymbolAtoms.GetCompleteNameSafe, env.lookupVariable(VbSymbolAtoms.SymbolTable)).apply(env.lookupVariable(VbSymbolAtoms.ElementSymbol).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals)
                    .crossCons(VisualBasicTokens.IteratorAtom.crossCons(Compound.nil)), null, globals)
                .crossCons(env.lookupVariable(VbSymbolAtoms.NewIteratorVarType).crossCons(Compound.nil)), null, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(VbSymbolAtoms.NewIteratorVar, env.lookupVariable(VbSymbolAtoms.IdMarker).apply(env.lookupVariable(VbSymbolAtoms.NewIteratorVarName).crossCons(Compound.nil), null, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(VbSymbolAtoms.NewIteratorVarDeclaration, env.lookupVariable(VbSymbolAtoms.DimListMarker).apply(
                env.lookupVariable(VbSymbolAtoms.DimMarker).apply(
                    env.lookupVariable(VbSymbolAtoms.NewIteratorVarType).crossCons(env.lookupVariable(VbSymbolAtoms.NewIteratorVarName).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(VbSymbolAtoms.NewIteratorVarDeclarationDot, env.lookupVariable(VbSymbolAtoms.ToResArrow).apply(env.lookupVariable(VbSymbolAtoms.NewIteratorVarDeclaration).crossCons(Compound.nil), null, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(VbSymbolAtoms.NewIteratorVarDot, env.lookupVariable(VbSymbolAtoms.ToResArrow).apply(env.lookupVariable(VbSymbolAtoms.NewIteratorVar).crossCons(Compound.nil), null, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(VbSymbolAtoms.OldIteratorVarInitialization, env.lookupVariable(VbSymbolAtoms.AssignOperator).apply(
                env.lookupVariable(VbSymbolAtoms.NewElement).crossCons(env.lookupVariable(VbSymbolAtoms.NewIteratorVarDot).crossCons(Compound.nil)), null, globals))).forceAllSolutions();

            Flowable cleanup;
            // The cleanup assigns NewElement a blank value of the iterator type: with
            // GenerateCSharp non-false it is a call of DefaultKeywordAtom on the type, otherwise a
            // call of CTypeAtom on Nothing and the type. In both cases the type is
            // NewIteratorVarType converted by ToResArrow.
            if (env.lookupVariable(VbSymbolAtoms.GenerateCSharp).getHead() != Globals.FALSE) {
                Flowable assignOperator = env.lookupVariable(VbSymbolAtoms.AssignOperator);
                Flowable newElement = env.lookupVariable(VbSymbolAtoms.NewElement);
                Flowable funcallOperator = env.lookupVariable(VbSymbolAtoms.FuncallOperator);
                Flowable idOperator = env.lookupVariable(VbSymbolAtoms.IdOperator);
                Compound defaultArgs;
                // Lazy cache of the DefaultKeywordAtom list in CompoundSlot18.
                if ((object)VisualBasicTokens.CompoundSlot18 != null) {
                    defaultArgs = VisualBasicTokens.CompoundSlot18;
                } else {
                    defaultArgs = new Compound(VisualBasicTokens.DefaultKeywordAtom, Compound.nil);
                    VisualBasicTokens.CompoundSlot18 = defaultArgs;
                }
                cleanup = assignOperator.apply(newElement.crossCons(
                    funcallOperator.apply(idOperator.apply(defaultArgs, null, globals).crossCons(
                        env.lookupVariable(VbSymbolAtoms.ToResArrow).apply(env.lookupVariable(VbSymbolAtoms.NewIteratorVarType).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals)
                    .crossCons(Compound.nil)), null, globals);
            } else {
                Flowable assignOperator = env.lookupVariable(VbSymbolAtoms.AssignOperator);
                Flowable newElement = env.lookupVariable(VbSymbolAtoms.NewElement);
                Flowable funcallOperator = env.lookupVariable(VbSymbolAtoms.FuncallOperator);
                Flowable idOperator = env.lookupVariable(VbSymbolAtoms.IdOperator);
                Compound ctypeArgs;
                // Lazy cache of the CTypeAtom list in CompoundSlot19.
                if ((object)VisualBasicTokens.CompoundSlot19 != null) {
                    ctypeArgs = VisualBasicTokens.CompoundSlot19;
                } else {
                    ctypeArgs = new Compound(VisualBasicTokens.CTypeAtom, Compound.nil);
                    VisualBasicTokens.CompoundSlot19 = ctypeArgs;
                }
                cleanup = assignOperator.apply(newElement.crossCons(
                    funcallOperator.apply(idOperator.apply(ctypeArgs, null, globals).crossCons(
                        env.lookupVariable(VbSymbolAtoms.NothingOperator).apply(Compound.nil, null, globals).crossCons(
                            env.lookupVariable(VbSymbolAtoms.ToResArrow).apply(env.lookupVariable(VbSymbolAtoms.NewIteratorVarType).crossCons(Compound.nil), null, globals).crossCons(Compound.nil))), null, globals)
                    .crossCons(Compound.nil)), null, globals);
            }
            ((Sexp)env.defineVariable(VbSymbolAtoms.OldIteratorVarClean, cleanup)).forceAllSolutions();
            // The redirect comes after OldIteratorVarInitialization and OldIteratorVarClean were
            // built from the old NewElement; moving it earlier would make both of them assign to
            // the iterator itself, and everything built after it sees the iterator.
            env.setVariable(VbSymbolAtoms.NewElement, env.lookupVariable(VbSymbolAtoms.NewIteratorVarDot)).forceAllSolutions();
            ((Sexp)env.defineVariable(VbSymbolAtoms.StatementToConvert, BuildSequenceFrame(env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(VbSymbolAtoms.StatementsConverted, ExpandSegmentTail(env, globals))).forceAllSolutions();
            // The arguments are ForElem(iterator, type), then NewGroup, then a Seq whose first
            // statement is the initialization and whose remaining items come from
            // StatementsConverted spliced in by crossAppend.
            return env.lookupVariable(VbSymbolAtoms.ForEachOperator).apply(
                env.lookupVariable(VbSymbolAtoms.ForElemOperator).apply(
                    env.lookupVariable(VbSymbolAtoms.NewIteratorVarDot).crossCons(
                        env.lookupVariable(VbSymbolAtoms.ToResArrow).apply(env.lookupVariable(VbSymbolAtoms.NewIteratorVarType).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals)
                .crossCons(env.lookupVariable(VbSymbolAtoms.NewGroup).crossCons(
                    env.lookupVariable(VbSymbolAtoms.SeqOperator).apply(
                        env.lookupVariable(VbSymbolAtoms.OldIteratorVarInitialization).crossCons(env.lookupVariable(VbSymbolAtoms.StatementsConverted).crossAppend(Compound.nil)), null, globals)
                    .crossCons(Compound.nil))), null, globals);
        }

        /// <summary>
        /// Places OldIteratorVarClean in the converted statements by trying four shapes of
        /// ToResArrow(StatementToConvert) in order, with S1 and S2 naming the prefixes the matchers
        /// bind. A segment ending in Seq(..., ExitFor()) gets the cleanup just before the ExitFor;
        /// a segment ending in another Seq gets it as that Seq's last item; any other segment gets
        /// it as its last item; anything else becomes a segment of that value followed by the
        /// cleanup. Example: (a Seq(b ExitFor())) becomes (a Seq(b clean ExitFor())).
        /// </summary>
        public Flowable ExpandSegmentTail(Environment env, Globals globals) {
            Sexp target = env.lookupVariable(VbSymbolAtoms.ToResArrow).apply(env.lookupVariable(VbSymbolAtoms.StatementToConvert).crossCons(Compound.nil), null, globals).getHead();
            Frame emptyFrame = PairFrame.nil;
            Flowable frames;
            // The first match wins; each later pattern is more general and would also accept the
            // earlier shapes.
            if ((frames = MatchSegmentHead(target, emptyFrame, env, globals)) != KStream.theEmptyStream) {
                env = env.adjoin((Frame)frames.getHead());
                // The trailing ExitFor is rebuilt from ExitForOperator with no arguments; only S1
                // and S2 are taken from the match.
                return env.lookupVariable(VbSymbolAtoms.SegmentSymbol).apply(
                    env.lookupVariable(VbSymbolAtoms.S1).crossAppend(
                        env.lookupVariable(VbSymbolAtoms.SeqOperator).apply(
                            env.lookupVariable(VbSymbolAtoms.S2).crossAppend(
                                env.lookupVariable(VbSymbolAtoms.OldIteratorVarClean).crossCons(
                                    env.lookupVariable(VbSymbolAtoms.ExitForOperator).apply(Compound.nil, null, globals).crossCons(Compound.nil))), null, globals)
                        .crossCons(Compound.nil)), null, globals);
            }
            if ((frames = MatchSegmentForm(target, emptyFrame, env, globals)) != KStream.theEmptyStream) {
                env = env.adjoin((Frame)frames.getHead());
                return env.lookupVariable(VbSymbolAtoms.SegmentSymbol).apply(
                    env.lookupVariable(VbSymbolAtoms.S1).crossAppend(
                        env.lookupVariable(VbSymbolAtoms.SeqOperator).apply(
                            env.lookupVariable(VbSymbolAtoms.S2).crossAppend(env.lookupVariable(VbSymbolAtoms.OldIteratorVarClean).crossCons(Compound.nil)), null, globals)
                        .crossCons(Compound.nil)), null, globals);
            }
            if ((frames = MatchSegmentExpr(target, emptyFrame, env, globals)) != KStream.theEmptyStream) {
                env = env.adjoin((Frame)frames.getHead());
                return env.lookupVariable(VbSymbolAtoms.SegmentSymbol).apply(
                    env.lookupVariable(VbSymbolAtoms.S1).crossAppend(env.lookupVariable(VbSymbolAtoms.OldIteratorVarClean).crossCons(Compound.nil)), null, globals);
            }
            if ((frames = BindSegmentName(target, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
                env = env.adjoin((Frame)frames.getHead());
                return env.lookupVariable(VbSymbolAtoms.SegmentSymbol).apply(
                    env.lookupVariable(VbSymbolAtoms.Anything).crossCons(env.lookupVariable(VbSymbolAtoms.OldIteratorVarClean).crossCons(Compound.nil)), null, globals);
            }
            throw new OutOfTheLanguageException(VisualBasicTokens.MatchCaseAtom);
        }

        /// <summary>
        /// Accepts anything, binding the whole value to Anything.
        /// </summary>
        public Flowable BindSegmentName(Sexp expr, Frame cframe, Environment env, Globals globals) {
            cframe = cframe.addBinding(new Binding(VbSymbolAtoms.Anything, expr));
            return cframe;
        }

        /// <summary>
        /// Any SegmentAtom matches; its value is bound to S1 as a SegmentAtom running to nil, which
        /// covers the whole list.
        /// </summary>
        public Flowable MatchSegmentExpr(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (exp is SegmentAtom) {
                return MatchSegmentBody(((SegmentAtom)exp).segmentValue(), cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        public Flowable MatchSegmentBody(Compound exp, Frame cframe, Environment env, Globals globals) {
            return AddSegmentBinding(exp, exp, cframe, env, globals);
        }

        public Flowable AddSegmentBinding(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            cframe = cframe.addBinding(new Binding(VbSymbolAtoms.S1, new SegmentAtom(exp, Compound.nil)));
            return cframe;
        }

        /// <summary>
        /// Matches a SegmentAtom whose items end in one SeqOperator form; the items before it are
        /// bound to S1 and the Seq's arguments to S2.
        /// </summary>
        public Flowable MatchSegmentForm(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (exp is SegmentAtom) {
                return ProcessSegmentBody(((SegmentAtom)exp).segmentValue(), cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        public Flowable ProcessSegmentBody(Compound exp, Frame cframe, Environment env, Globals globals) {
            return CollectSegmentItems(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Scans split points of the list: S1 is bound to a SegmentAtom from iseg up to exp, and
        /// ProcessSegmentItem accepts only a remainder of exactly one item, so only the last split
        /// can succeed. On a hit the rest of the search is left in a promise with label 20, which
        /// resumes from exp.cdr with startFrame. Example: for (a b Seq(c)), exp goes through (a b
        /// Seq(c)), (b Seq(c)) and (Seq(c)); the last succeeds with S1 = (a b).
        /// </summary>
        public Flowable CollectSegmentItems(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            Frame startFrame = cframe;
            Flowable matched;
            SegmentAtom segment = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(VbSymbolAtoms.S1, segment));
            while (exp != Compound.nil) {
                if ((matched = ProcessSegmentItem(exp, cframe, env, globals)) != KStream.theEmptyStream) {
                    return matched.interleave(new GenericPromise(this, 20, new object[] { exp, iseg, startFrame, env, globals }));
                }
                exp = exp.cdr;
                // setEnd changes the SegmentAtom already bound in cframe, so the S1 binding grows
                // by one item without building a new frame.
                segment.setEnd(exp);
            }
            // After the loop exp is nil, which ProcessSegmentItem rejects, so an empty list or a
            // list without a final Seq yields the empty stream.
            return ProcessSegmentItem(exp, cframe, env, globals);
        }

        /// <summary>
        /// The remainder must be exactly one item, and that item must be a SeqOperator form.
        /// </summary>
        public Flowable ProcessSegmentItem(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil && exp.cdr == Compound.nil) {
                return MatchSegmentSeqFunctor(exp.car, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        public Flowable MatchSegmentSeqFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, VbSymbolAtoms.SeqOperator)) != null) {
                return MatchSegmentSeqBody(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        public Flowable MatchSegmentSeqBody(Compound exp, Frame cframe, Environment env, Globals globals) {
            return AddSegmentTail(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Binds S2 to the Seq's whole argument list as a SegmentAtom ending at nil.
        /// </summary>
        public Flowable AddSegmentTail(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            cframe = cframe.addBinding(new Binding(VbSymbolAtoms.S2, new SegmentAtom(exp, Compound.nil)));
            return cframe;
        }

        /// <summary>
        /// Matches a SegmentAtom whose last item is a Seq whose own last item is an argument-free
        /// ExitFor; S1 gets the items before the Seq and S2 the Seq's items before the ExitFor.
        /// </summary>
        public Flowable MatchSegmentHead(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (exp is SegmentAtom) {
                return MatchSegmentListHead(((SegmentAtom)exp).segmentValue(), cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        public Flowable MatchSegmentListHead(Compound exp, Frame cframe, Environment env, Globals globals) {
            return CollectSegmentTail(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Same split scan as CollectSegmentItems, binding S1, with label 19 for the pending
        /// splits.
        /// </summary>
        public Flowable CollectSegmentTail(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            Frame startFrame = cframe;
            Flowable matched;
            SegmentAtom segment = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(VbSymbolAtoms.S1, segment));
            while (exp != Compound.nil) {
                if ((matched = ProcessTailItem(exp, cframe, env, globals)) != KStream.theEmptyStream) {
                    return matched.interleave(new GenericPromise(this, 19, new object[] { exp, iseg, startFrame, env, globals }));
                }
                exp = exp.cdr;
                segment.setEnd(exp);
            }
            return ProcessTailItem(exp, cframe, env, globals);
        }

        public Flowable ProcessTailItem(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil && exp.cdr == Compound.nil) {
                return MatchTailFunctor(exp.car, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        public Flowable MatchTailFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, VbSymbolAtoms.SeqOperator)) != null) {
                return MatchTailPair(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        public Flowable MatchTailPair(Compound exp, Frame cframe, Environment env, Globals globals) {
            return CollectAlternatives(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Same scan inside the Seq's arguments, binding S2, with label 18; the one remaining item
        /// must be ExitFor with no arguments. Example: Seq(x y ExitFor()) binds S2 = (x y).
        /// </summary>
        public Flowable CollectAlternatives(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            Frame startFrame = cframe;
            Flowable matched;
            SegmentAtom segment = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(VbSymbolAtoms.S2, segment));
            while (exp != Compound.nil) {
                if ((matched = ProcessAlternativeItem(exp, cframe, env, globals)) != KStream.theEmptyStream) {
                    return matched.interleave(new GenericPromise(this, 18, new object[] { exp, iseg, startFrame, env, globals }));
                }
                exp = exp.cdr;
                segment.setEnd(exp);
            }
            return ProcessAlternativeItem(exp, cframe, env, globals);
        }

        public Flowable ProcessAlternativeItem(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil && exp.cdr == Compound.nil) {
                return MatchAlternativeFunctor(exp.car, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        public Flowable MatchAlternativeFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, VbSymbolAtoms.ExitForOperator)) != null) {
                return CheckAlternativeEnd(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        public Flowable CheckAlternativeEnd(Compound exp, Frame cframe, Environment env, Globals globals) {
            // An ExitFor that carries any argument fails here.
            if (exp == Compound.nil) {
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Builds StatementToConvert from StatementName. When StatementName is a segment whose last
        /// item is a VbIdentifier, the result is a segment of Stats (the items before it) followed
        /// by a Rem of that identifier's complete name from GetCompleteNameSafe; otherwise
        /// StatementName is returned unchanged. Example: (s1 s2 x) with x an identifier gives a
        /// segment of Stats, covering s1 s2, and Rem of x's name.
        /// </summary>
        public Flowable BuildSequenceFrame(Environment env, Globals globals) {
            Sexp target = env.lookupVariable(VbSymbolAtoms.StatementName).getHead();
            Flowable frames;
            if ((frames = MatchSequenceCheck(target, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
                env = env.adjoin((Frame)frames.getHead());
                return env.lookupVariable(VbSymbolAtoms.SegmentSymbol).apply(
                    env.lookupVariable(VbSymbolAtoms.Stats).crossCons(
                        env.lookupVariable(VbSymbolAtoms.RemMarker).apply(
                            MUtils.the_sexecuting(VbSymbolAtoms.GetCompleteNameSafe, env.lookupVariable(VbSymbolAtoms.SymbolTable)).apply(env.lookupVariable(VbSymbolAtoms.Ident).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals)
                        .crossCons(Compound.nil)), null, globals);
            } else {
                // No match: adjoining the head of PairFrame.nil adds no bindings, and
                // StatementName comes back as it was.
                frames = PairFrame.nil;
                env = env.adjoin((Frame)frames.getHead());
                return env.lookupVariable(VbSymbolAtoms.StatementName);
            }
        }

        public Flowable MatchSequenceCheck(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (exp is SegmentAtom) {
                return MatchSequenceSegment(((SegmentAtom)exp).segmentValue(), cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        public Flowable MatchSequenceSegment(Compound exp, Frame cframe, Environment env, Globals globals) {
            return CollectSequenceItems(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Split scan binding Stats, with label 17 for pending splits; the single remaining item is
        /// handed to AddSequenceItem.
        /// </summary>
        public Flowable CollectSequenceItems(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            Frame startFrame = cframe;
            Flowable matched;
            SegmentAtom segment = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(VbSymbolAtoms.Stats, segment));
            while (exp != Compound.nil) {
                if ((matched = AddSequenceItem(exp, cframe, env, globals)) != KStream.theEmptyStream) {
                    return matched.interleave(new GenericPromise(this, 17, new object[] { exp, iseg, startFrame, env, globals }));
                }
                exp = exp.cdr;
                segment.setEnd(exp);
            }
            return AddSequenceItem(exp, cframe, env, globals);
        }

        public Flowable AddSequenceItem(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil && exp.cdr == Compound.nil) {
                // The last item must pass AMHelper.isType for VbIdentifier and is bound to Ident;
                // any other item fails the match.
                if (AMHelper.isType(VbSymbolAtoms.VbIdentifier, exp.car, env, globals)) {
                    cframe = cframe.addBinding(new Binding(VbSymbolAtoms.Ident, exp.car));
                    return cframe;
                }
                return KStream.theEmptyStream;
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// TRUE when GrpType has the ParamArrayMarker functor, with any arguments;
        /// RunGuardedSequence inverts this, so such groups keep a Variant element type.
        /// </summary>
        public Flowable CheckNotFalseDecision(Environment env, Globals globals) {
            Sexp target = env.lookupVariable(VbSymbolAtoms.GrpType).getHead();
            if (MatchNegation(target, PairFrame.nil, env, globals) != KStream.theEmptyStream) {
                return Globals.TRUE;
            }
            return Globals.FALSE;
        }

        public Flowable MatchNegation(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, VbSymbolAtoms.ParamArrayMarker)) != null) {
                return MatchNegationBody(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        public Flowable MatchNegationBody(Compound exp, Frame cframe, Environment env, Globals globals) {
            return AddNegationBinding(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Any argument list matches and is bound to SSymbol as a whole segment; the caller only
        /// checks for a non-empty stream.
        /// </summary>
        public Flowable AddNegationBinding(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            cframe = cframe.addBinding(new Binding(VbSymbolAtoms.SSymbol, new SegmentAtom(exp, Compound.nil)));
            return cframe;
        }

        /// <summary>
        /// Recomputes ElementType for a Variant element from the group's type, through TempType.
        /// When GrpType's complete name equals VbaCollectionAtom, TempType is InnerCollectionType
        /// of ReduceTypeDots(GrpType); otherwise HandleFlatMapBranch derives it. If TempType is
        /// then non-null and the element is an id form, ForceTrueBranch re-declares the element
        /// with it. The last step copies TempType into ElementType even when it is null.
        /// </summary>
        public Flowable HandleBranchConditional(Environment env, Globals globals) {
            ((Sexp)env.defineVariable(VbSymbolAtoms.TempType, Compound.nil)).forceAllSolutions();
            (env.lookupVariable(VbSymbolAtoms.IsEqual).apply(
                    MUtils.the_sexecuting(VbSymbolAtoms.GetCompleteName, env.lookupVariable(VbSymbolAtoms.SymbolTable)).apply(env.lookupVariable(VbSymbolAtoms.GrpType).crossCons(Compound.nil), null, globals)
                        .crossCons(VisualBasicTokens.VbaCollectionAtom.crossCons(Compound.nil)), null, globals).getHead() == Globals.FALSE
                ? HandleFlatMapBranch(env, globals)
                : env.setVariable(VbSymbolAtoms.TempType, MUtils.the_sexecuting(VbSymbolAtoms.InnerCollectionType,
                    env.lookupVariable(VbSymbolAtoms.ReduceTypeDots).apply(env.lookupVariable(VbSymbolAtoms.GrpType).crossCons(Compound.nil), null, globals)))).forceAllSolutions();
            Flowable hasTempType;
            // hasTempType is the inverse of IsNull(TempType).
            if (env.lookupVariable(VbSymbolAtoms.IsNull).apply(env.lookupVariable(VbSymbolAtoms.TempType).crossCons(Compound.nil), null, globals).getHead() != Globals.FALSE) {
                hasTempType = Globals.FALSE;
            } else {
                hasTempType = Globals.TRUE;
            }
            ((hasTempType.getHead() == Globals.FALSE ? Globals.FALSE : CheckTruthyPair(env, globals)).getHead() == Globals.FALSE
                ? Globals.TRUE
                : ForceTrueBranch(env, globals)).forceAllSolutions();
            return env.setVariable(VbSymbolAtoms.ElementType, env.lookupVariable(VbSymbolAtoms.TempType));
        }

        /// <summary>
        /// Same id-form test as CheckHeadMatch, used here before the element is re-declared.
        /// </summary>
        public Flowable CheckTruthyPair(Environment env, Globals globals) {
            Sexp target = env.lookupVariable(VbSymbolAtoms.ElementSymbol).getHead();
            if (MatchTruthyFunctor(target, PairFrame.nil, env, globals) != KStream.theEmptyStream) {
                return Globals.TRUE;
            }
            return Globals.FALSE;
        }

        public Flowable MatchTruthyFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, VbSymbolAtoms.IdMarker)) != null) {
                return AddTruthyBinding(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        public Flowable AddTruthyBinding(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil && exp.cdr == Compound.nil) {
                cframe = cframe.addBinding(new Binding(VbSymbolAtoms.NameSymbol, exp.car));
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Sets ElementTypeChanged so RunGuardedSequence later calls ExecuteEvalStep, then replaces
        /// the element's local-scope declaration with one using TempType.
        /// </summary>
        public Flowable ForceTrueBranch(Environment env, Globals globals) {
            env.setVariable(VbSymbolAtoms.ElementTypeChanged, Globals.TRUE).forceAllSolutions();
            MUtils.the_sexecuting(VbSymbolAtoms.RemoveVarFromLocalScope, env.lookupVariable(VbSymbolAtoms.SymbolTable)).apply(
                MUtils.the_sexecuting(VbSymbolAtoms.IdName, env.lookupVariable(VbSymbolAtoms.ElementSymbol)).crossCons(Compound.nil), null, globals).forceAllSolutions();
            return MUtils.the_sexecuting(VbSymbolAtoms.NotifyDeclaredVar, env.lookupVariable(VbSymbolAtoms.SymbolTable)).apply(
                MUtils.the_sexecuting(VbSymbolAtoms.IdName, env.lookupVariable(VbSymbolAtoms.ElementSymbol)).crossCons(env.lookupVariable(VbSymbolAtoms.TempType).crossCons(Compound.nil)), null, globals);
        }

        /// <summary>
        /// TempType is the inner type of the type of GetDefaultPropsToScalar(group). The test after
        /// it is an OR over lazy values: GrpType equals TempType, checked through label 16, else
        /// GrpType equals ReduceTypeDots(TempType), checked through label 15. If either holds,
        /// HandleNegatedCondition may replace TempType; if neither, TRUE is returned and TempType
        /// stays as derived.
        /// </summary>
        public Flowable HandleFlatMapBranch(Environment env, Globals globals) {
            env.setVariable(VbSymbolAtoms.TempType, env.lookupVariable(VbSymbolAtoms.GetInnerType).apply(
                MUtils.the_sexecuting(VbSymbolAtoms.GetType, env.lookupVariable(VbSymbolAtoms.SymbolTable)).apply(
                    env.lookupVariable(VbSymbolAtoms.GetDefaultPropsToScalar).apply(env.lookupVariable(VbSymbolAtoms.GroupSymbol).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals)
                .crossCons(Compound.nil), null, globals)).forceAllSolutions();
            Flowable sameType = env.lookupVariable(VbSymbolAtoms.IsEqual).apply(env.lookupVariable(VbSymbolAtoms.GrpType).crossCons(env.lookupVariable(VbSymbolAtoms.TempType).crossCons(Compound.nil)), null, globals);
            // flatmap feeds each value of the equality stream to call with label 16, and only the
            // head of the result is inspected.
            return sameType.flatmap(new GenericInternalFunction(this, 16, new object[] { env, globals })).getHead() == Globals.FALSE
                ? Globals.TRUE
                : HandleNegatedCondition(env, globals);
        }

        /// <summary>
        /// First reducer of the OR: a symbolic value cannot be decided and raises
        /// UnknownErrorException; FALSE moves on to the second comparison through label 15; any
        /// other value is the answer, so the second comparison is never built.
        /// </summary>
        public Flowable ReduceConditionToConstant(Sexp arg, Environment env, Globals globals) {
            if (arg.symbolicP()) {
                throw new UnknownErrorException("Condition not reducible to constant");
            }
            if (arg == Globals.FALSE) {
                Flowable sameType = env.lookupVariable(VbSymbolAtoms.IsEqual).apply(env.lookupVariable(VbSymbolAtoms.GrpType).crossCons(
                    env.lookupVariable(VbSymbolAtoms.ReduceTypeDots).apply(env.lookupVariable(VbSymbolAtoms.TempType).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);
                return sameType.flatmap(new GenericInternalFunction(this, 15, new object[] { env, globals }));
            } else {
                return arg;
            }
        }

        /// <summary>
        /// Last step of the OR: only rejects symbolic values; FALSE and any other value pass
        /// through unchanged.
        /// </summary>
        public Flowable ReduceConditionFalse(Sexp arg, Environment env, Globals globals) {
            if (arg.symbolicP()) {
                throw new UnknownErrorException("Condition not reducible to constant");
            }
            if (arg == Globals.FALSE) {
                return Globals.FALSE;
            } else {
                return arg;
            }
        }

        /// <summary>
        /// Asks GetDefaultPropForCall about (GrpType, group, TRUE). A null answer sets TempType to
        /// the Variant marker; otherwise HandleSecondCondition compares the answer's type with
        /// TempType.
        /// </summary>
        public Flowable HandleNegatedCondition(Environment env, Globals globals) {
            ((Sexp)env.defineVariable(VbSymbolAtoms.DefaultPropForCallResult, env.lookupVariable(VbSymbolAtoms.GetDefaultPropForCall).apply(
                env.lookupVariable(VbSymbolAtoms.GrpType).crossCons(env.lookupVariable(VbSymbolAtoms.GroupSymbol).crossCons(Globals.TRUE.crossCons(Compound.nil))), null, globals))).forceAllSolutions();
            Flowable hasDefaultProp;
            if (env.lookupVariable(VbSymbolAtoms.IsNull).apply(env.lookupVariable(VbSymbolAtoms.DefaultPropForCallResult).crossCons(Compound.nil), null, globals).getHead() != Globals.FALSE) {
                hasDefaultProp = Globals.FALSE;
            } else {
                hasDefaultProp = Globals.TRUE;
            }
            return hasDefaultProp.getHead() == Globals.FALSE
                ? env.setVariable(VbSymbolAtoms.TempType, env.lookupVariable(VbSymbolAtoms.VariantMarker).apply(Compound.nil, null, globals))
                : HandleSecondCondition(env, globals);
        }

        /// <summary>
        /// NewTempType is GetOnlyType of the default-property result; TempType is replaced only
        /// when the two differ, and TRUE is returned when they are equal.
        /// </summary>
        public Flowable HandleSecondCondition(Environment env, Globals globals) {
            ((Sexp)env.defineVariable(VbSymbolAtoms.NewTempType, env.lookupVariable(VbSymbolAtoms.GetOnlyType).apply(env.lookupVariable(VbSymbolAtoms.DefaultPropForCallResult).crossCons(Compound.nil), null, globals))).forceAllSolutions();
            Flowable typeDiffers;
            if (env.lookupVariable(VbSymbolAtoms.IsEqual).apply(env.lookupVariable(VbSymbolAtoms.NewTempType).crossCons(env.lookupVariable(VbSymbolAtoms.TempType).crossCons(Compound.nil)), null, globals).getHead() != Globals.FALSE) {
                typeDiffers = Globals.FALSE;
            } else {
                typeDiffers = Globals.TRUE;
            }
            return typeDiffers.getHead() == Globals.FALSE
                ? Globals.TRUE
                : env.setVariable(VbSymbolAtoms.TempType, env.lookupVariable(VbSymbolAtoms.NewTempType));
        }

        /// <summary>
        /// Id-form test used as the first guard of the character-type update in RunGuardedSequence.
        /// </summary>
        public Flowable CheckEmptyDecision(Environment env, Globals globals) {
            Sexp target = env.lookupVariable(VbSymbolAtoms.ElementSymbol).getHead();
            if (MatchEmptyFunctor(target, PairFrame.nil, env, globals) != KStream.theEmptyStream) {
                return Globals.TRUE;
            }
            return Globals.FALSE;
        }

        public Flowable MatchEmptyFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, VbSymbolAtoms.IdMarker)) != null) {
                return AddEmptyBinding(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        public Flowable AddEmptyBinding(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil && exp.cdr == Compound.nil) {
                cframe = cframe.addBinding(new Binding(VbSymbolAtoms.NameSymbol, exp.car));
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Decides from the group's shape whether the character-type update runs. Shapes are tried
        /// in order: obj.PropName as a DotMarker form; the same inside a CallMarker with an empty
        /// ParamListMarker; a bare id equal to ControlsAtom, answered by IsMigratingAForm; any
        /// other bare id, bound to FormSymbol. For the first two, obj must descend from VbForm or
        /// VbMdiForm and PropName must equal ControlsAtom; for the last, the id must be such a
        /// descendant. Anything else gives FALSE.
        /// </summary>
        public Flowable EvaluateAlternatives(Environment env, Globals globals) {
            Sexp target = env.lookupVariable(VbSymbolAtoms.GroupSymbol).getHead();
            Frame emptyFrame = PairFrame.nil;
            Flowable frames;
            if ((frames = MatchHeadFunctorAlt(target, emptyFrame, env, globals)) != KStream.theEmptyStream) {
                env = env.adjoin((Frame)frames.getHead());
                // OR over lazy answers: IsAncestor(VbForm, Obj) first, then on FALSE
                // IsAncestor(VbMdiForm, Obj) through labels 8 and 7; a non-false result still
                // needs PropName to equal ControlsAtom.
                Flowable isForm = env.lookupVariable(VbSymbolAtoms.IsAncestor).apply(VisualBasicTokens.VbFormAtom.crossCons(env.lookupVariable(VbSymbolAtoms.Obj).crossCons(Compound.nil)), null, globals);
                return isForm.flatmap(new GenericInternalFunction(this, 8, new object[] { env, globals })).getHead() == Globals.FALSE
                    ? Globals.FALSE
                    : env.lookupVariable(VbSymbolAtoms.IsEqual).apply(env.lookupVariable(VbSymbolAtoms.PropName).crossCons(VisualBasicTokens.ControlsAtom.crossCons(Compound.nil)), null, globals);
            }
            if ((frames = MatchHeadForm(target, emptyFrame, env, globals)) != KStream.theEmptyStream) {
                env = env.adjoin((Frame)frames.getHead());
                Flowable isForm = env.lookupVariable(VbSymbolAtoms.IsAncestor).apply(VisualBasicTokens.VbFormAtom.crossCons(env.lookupVariable(VbSymbolAtoms.Obj).crossCons(Compound.nil)), null, globals);
                // Same form test as the first alternative, routed through labels 11 and 10.
                return isForm.flatmap(new GenericInternalFunction(this, 11, new object[] { env, globals })).getHead() == Globals.FALSE
                    ? Globals.FALSE
                    : env.lookupVariable(VbSymbolAtoms.IsEqual).apply(env.lookupVariable(VbSymbolAtoms.PropName).crossCons(VisualBasicTokens.ControlsAtom.crossCons(Compound.nil)), null, globals);
            }
            // Tried before MatchLeadingForm because a bare (IdMarker ControlsAtom) would also fit
            // that general id pattern.
            if ((frames = MatchAlternativeForm(target, emptyFrame, env, globals)) != KStream.theEmptyStream) {
                env = env.adjoin((Frame)frames.getHead());
                return env.lookupVariable(VbSymbolAtoms.IsMigratingAForm);
            }
            if ((frames = MatchLeadingForm(target, emptyFrame, env, globals)) != KStream.theEmptyStream) {
                env = env.adjoin((Frame)frames.getHead());
                // The id itself is tested with IsAncestor for VbForm, and through labels 14 and 13
                // for VbMdiForm when that answer is FALSE.
                Flowable isForm = env.lookupVariable(VbSymbolAtoms.IsAncestor).apply(VisualBasicTokens.VbFormAtom.crossCons(env.lookupVariable(VbSymbolAtoms.FormSymbol).crossCons(Compound.nil)), null, globals);
                return isForm.flatmap(new GenericInternalFunction(this, 14, new object[] { env, globals }));
            }
            return Globals.FALSE;
        }

        /// <summary>
        /// FALSE from the VbForm test moves on to the VbMdiForm test on FormSymbol through label
        /// 13; a symbolic value raises, and any other value is the answer.
        /// </summary>
        public Flowable ReduceNonFalseCondition(Sexp arg, Environment env, Globals globals) {
            if (arg.symbolicP()) {
                throw new UnknownErrorException("Condition not reducible to constant");
            }
            if (arg == Globals.FALSE) {
                Flowable isMdiForm = env.lookupVariable(VbSymbolAtoms.IsAncestor).apply(VisualBasicTokens.VbMdiFormAtom.crossCons(env.lookupVariable(VbSymbolAtoms.FormSymbol).crossCons(Compound.nil)), null, globals);
                return isMdiForm.flatmap(new GenericInternalFunction(this, 13, new object[] { env, globals }));
            } else {
                return arg;
            }
        }

        public Flowable ReduceFalseCondition(Sexp arg, Environment env, Globals globals) {
            if (arg.symbolicP()) {
                throw new UnknownErrorException("Condition not reducible to constant");
            }
            if (arg == Globals.FALSE) {
                return Globals.FALSE;
            } else {
                return arg;
            }
        }

        /// <summary>
        /// Two-step match: MatchLeadingFunctor checks (IdMarker name), then flatmap with label 12
        /// calls AddFormBinding on each resulting frame to bind the whole exp to FormSymbol.
        /// </summary>
        public Flowable MatchLeadingForm(Sexp exp, Frame cframe, Environment env, Globals globals) {
            Flowable matched = MatchLeadingFunctor(exp, cframe, env, globals);
            return matched.flatmap(new GenericInternalFunction(this, 12, new object[] { exp, env, globals }));
        }

        public Flowable AddFormBinding(Sexp exp, Frame cframe, Environment env, Globals globals) {
            cframe = cframe.addBinding(new Binding(VbSymbolAtoms.FormSymbol, exp));
            return cframe;
        }

        public Flowable MatchLeadingFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, VbSymbolAtoms.IdMarker)) != null) {
                return CollectLeadingForm(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Exactly one argument, bound to NameSymbol; more or none fails.
        /// </summary>
        public Flowable CollectLeadingForm(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil && exp.cdr == Compound.nil) {
                cframe = cframe.addBinding(new Binding(VbSymbolAtoms.NameSymbol, exp.car));
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        public Flowable MatchAlternativeForm(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, VbSymbolAtoms.IdMarker)) != null) {
                return CheckSingleSymbol(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        public Flowable CheckSingleSymbol(Compound exp, Frame cframe, Environment env, Globals globals) {
            // Matches only (IdMarker ControlsAtom), with that single argument.
            if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp(VisualBasicTokens.ControlsAtom)) {
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// FALSE from the VbForm test moves on to IsAncestor(VbMdiForm, Obj) through label 10;
        /// other values are the answer.
        /// </summary>
        public Flowable ReduceBranchSymbol(Sexp arg, Environment env, Globals globals) {
            if (arg.symbolicP()) {
                throw new UnknownErrorException("Condition not reducible to constant");
            }
            if (arg == Globals.FALSE) {
                Flowable isMdiForm = env.lookupVariable(VbSymbolAtoms.IsAncestor).apply(VisualBasicTokens.VbMdiFormAtom.crossCons(env.lookupVariable(VbSymbolAtoms.Obj).crossCons(Compound.nil)), null, globals);
                return isMdiForm.flatmap(new GenericInternalFunction(this, 10, new object[] { env, globals }));
            } else {
                return arg;
            }
        }

        public Flowable ReduceBranchFalse(Sexp arg, Environment env, Globals globals) {
            if (arg.symbolicP()) {
                throw new UnknownErrorException("Condition not reducible to constant");
            }
            if (arg == Globals.FALSE) {
                return Globals.FALSE;
            } else {
                return arg;
            }
        }

        /// <summary>
        /// Matches (CallMarker (DotMarker obj (IdMarker prop)) (ParamListMarker)); the first
        /// argument goes to MatchHeadFunctor, and flatmap with label 9 checks the rest through
        /// CheckHeadItemsEmpty for each resulting frame.
        /// </summary>
        public Flowable MatchHeadForm(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, VbSymbolAtoms.CallMarker)) != null) {
                return CollectHeadItems(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        public Flowable CollectHeadItems(Compound exp, Frame cframe, Environment env, Globals globals) {
            // An empty argument list fails at once; exp.cdr is kept in the state so the remainder
            // is checked against the frame produced for the head.
            if (exp != Compound.nil) {
                Flowable matched = MatchHeadFunctor(exp.car, cframe, env, globals);
                return matched.flatmap(new GenericInternalFunction(this, 9, new object[] { exp.cdr, env, globals }));
            }
            return KStream.theEmptyStream;
        }

        public Flowable CheckHeadItemsEmpty(Compound exp, Frame cframe, Environment env, Globals globals) {
            // The remainder must be exactly one ParamListMarker form with no arguments, so a call
            // that passes arguments fails.
            if (exp != Compound.nil && exp.cdr == Compound.nil) {
                return MatchHeadPair(exp.car, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        public Flowable MatchHeadPair(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, VbSymbolAtoms.ParamListMarker)) != null) {
                return CheckEmptyTail(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        public Flowable CheckEmptyTail(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp == Compound.nil) {
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        public Flowable MatchHeadFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, VbSymbolAtoms.DotMarker)) != null) {
                return CollectSingleHead(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Binds Obj to the first argument, then requires exactly one more, an (IdMarker prop)
        /// form. Example: (DotMarker f (IdMarker Controls)) binds Obj = f and PropName = Controls;
        /// (DotMarker f) fails.
        /// </summary>
        public Flowable CollectSingleHead(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp == Compound.nil) {
                return KStream.theEmptyStream;
            }
            cframe = cframe.addBinding(new Binding(VbSymbolAtoms.Obj, exp.car));
            exp = exp.cdr;
            if (exp != Compound.nil && exp.cdr == Compound.nil) {
                return MatchSecondFunctor(exp.car, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        public Flowable MatchSecondFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, VbSymbolAtoms.IdMarker)) != null) {
                return BindHeadSymbol(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        public Flowable BindHeadSymbol(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil && exp.cdr == Compound.nil) {
                cframe = cframe.addBinding(new Binding(VbSymbolAtoms.PropName, exp.car));
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// FALSE from the VbForm test moves on to IsAncestor(VbMdiForm, Obj) through label 7; other
        /// values are the answer.
        /// </summary>
        public Flowable ReduceSecondCondition(Sexp arg, Environment env, Globals globals) {
            if (arg.symbolicP()) {
                throw new UnknownErrorException("Condition not reducible to constant");
            }
            if (arg == Globals.FALSE) {
                Flowable isMdiForm = env.lookupVariable(VbSymbolAtoms.IsAncestor).apply(VisualBasicTokens.VbMdiFormAtom.crossCons(env.lookupVariable(VbSymbolAtoms.Obj).crossCons(Compound.nil)), null, globals);
                return isMdiForm.flatmap(new GenericInternalFunction(this, 7, new object[] { env, globals }));
            } else {
                return arg;
            }
        }

        public Flowable ReduceSecondFalse(Sexp arg, Environment env, Globals globals) {
            if (arg.symbolicP()) {
                throw new UnknownErrorException("Condition not reducible to constant");
            }
            if (arg == Globals.FALSE) {
                return Globals.FALSE;
            } else {
                return arg;
            }
        }

        /// <summary>
        /// Same shape and bindings as MatchHeadFunctor, serving the first alternative of
        /// EvaluateAlternatives.
        /// </summary>
        public Flowable MatchHeadFunctorAlt(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, VbSymbolAtoms.DotMarker)) != null) {
                return CollectHeadAlt(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        public Flowable CollectHeadAlt(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp == Compound.nil) {
                return KStream.theEmptyStream;
            }
            cframe = cframe.addBinding(new Binding(VbSymbolAtoms.Obj, exp.car));
            exp = exp.cdr;
            if (exp != Compound.nil && exp.cdr == Compound.nil) {
                return MatchBindingFunctor(exp.car, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        public Flowable MatchBindingFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, VbSymbolAtoms.IdMarker)) != null) {
                return BindHeadAlt(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        public Flowable BindHeadAlt(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil && exp.cdr == Compound.nil) {
                cframe = cframe.addBinding(new Binding(VbSymbolAtoms.PropName, exp.car));
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// closureid 1 entry: rewrites the group expression. If IsAspSpecialCase holds, or the
        /// group's inner type is named VbaCollectionAtom and SwFeatureCollectionToNative is on, the
        /// result is ToResArrow(group).Values. Otherwise, if the group descends from VbForm or
        /// VbMdiForm, or its dotted left side is ActiveX and TGroup ends in (IdOperator
        /// ParentAtom), the result is ToResArrow of group.Controls. Otherwise a group whose inner
        /// type passes VbTypeToObject goes through BuildRuleBinding, and any other group is
        /// ToResArrow(group).
        /// </summary>
        public Flowable EvaluateTailPattern(Environment env, Globals globals) {
            Flowable aspSpecialCase = env.lookupVariable(VbSymbolAtoms.IsAspSpecialCase).apply(Compound.nil, null, globals);
            Flowable result;
            // Label 6 routes each value to ReduceThirdCondition, which on FALSE tries the
            // collection-and-feature test.
            if (aspSpecialCase.flatmap(new GenericInternalFunction(this, 6, new object[] { env, globals })).getHead() != Globals.FALSE) {
                Flowable dotOperator = env.lookupVariable(VbSymbolAtoms.DotOperator);
                Flowable group = env.lookupVariable(VbSymbolAtoms.ToResArrow).apply(env.lookupVariable(VbSymbolAtoms.GroupSymbol).crossCons(Compound.nil), null, globals);
                Flowable idOperator = env.lookupVariable(VbSymbolAtoms.IdOperator);
                Compound valuesArgs;
                if ((object)VisualBasicTokens.CompoundSlot21 != null) {
                    valuesArgs = VisualBasicTokens.CompoundSlot21;
                } else {
                    valuesArgs = new Compound(VisualBasicTokens.ValuesAtom, Compound.nil);
                    VisualBasicTokens.CompoundSlot21 = valuesArgs;
                }
                // ToResArrow is applied to the group before the Dot here, while the form branch
                // applies it to the whole DotMarker form.
                result = dotOperator.apply(group.crossCons(idOperator.apply(valuesArgs, null, globals).crossCons(Compound.nil)), null, globals);
            } else {
                Flowable isForm = env.lookupVariable(VbSymbolAtoms.IsAncestor).apply(VisualBasicTokens.VbFormAtom.crossCons(env.lookupVariable(VbSymbolAtoms.GroupSymbol).crossCons(Compound.nil)), null, globals);
                // The form test chains three levels: VbForm, then VbMdiForm through label 4, then
                // the ActiveX parent test through label 3, ending in label 2.
                if (isForm.flatmap(new GenericInternalFunction(this, 4, new object[] { env, globals })).getHead() != Globals.FALSE) {
                    Flowable toResArrow = env.lookupVariable(VbSymbolAtoms.ToResArrow);
                    Flowable dotMarker = env.lookupVariable(VbSymbolAtoms.DotMarker);
                    Flowable group = env.lookupVariable(VbSymbolAtoms.GroupSymbol);
                    Flowable idMarker = env.lookupVariable(VbSymbolAtoms.IdMarker);
                    Compound controlsArgs;
                    if ((object)VisualBasicTokens.CompoundSlot22 != null) {
                        controlsArgs = VisualBasicTokens.CompoundSlot22;
                    } else {
                        controlsArgs = new Compound(VisualBasicTokens.ControlsAtom, Compound.nil);
                        VisualBasicTokens.CompoundSlot22 = controlsArgs;
                    }
                    result = toResArrow.apply(dotMarker.apply(group.crossCons(idMarker.apply(controlsArgs, null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals);
                } else {
                    // CheckAtomMembership decides between the cast built by BuildRuleBinding and
                    // the plain converted group.
                    result = CheckAtomMembership(env, globals).getHead() == Globals.FALSE
                        ? env.lookupVariable(VbSymbolAtoms.ToResArrow).apply(env.lookupVariable(VbSymbolAtoms.GroupSymbol).crossCons(Compound.nil), null, globals)
                        : BuildRuleBinding(env, globals);
                }
            }
            return result;
        }

        /// <summary>
        /// On FALSE from IsAspSpecialCase, computes an AND: the complete name of the inner type of
        /// the group's type must equal VbaCollectionAtom, and only then is IsFeatureOn asked about
        /// SwFeatureCollectionToNative. The combined answer passes through ReduceThirdFalse via
        /// label 5.
        /// </summary>
        public Flowable ReduceThirdCondition(Sexp arg, Environment env, Globals globals) {
            if (arg.symbolicP()) {
                throw new UnknownErrorException("Condition not reducible to constant");
            }
            if (arg == Globals.FALSE) {
                Flowable isCollection = env.lookupVariable(VbSymbolAtoms.IsEqual).apply(
                        MUtils.the_sexecuting(VbSymbolAtoms.GetCompleteName, env.lookupVariable(VbSymbolAtoms.SymbolTable)).apply(
                            env.lookupVariable(VbSymbolAtoms.GetInnerType).apply(
                                MUtils.the_sexecuting(VbSymbolAtoms.GetType, env.lookupVariable(VbSymbolAtoms.SymbolTable)).apply(env.lookupVariable(VbSymbolAtoms.GroupSymbol).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals)
                            .crossCons(Compound.nil), null, globals)
                        .crossCons(VisualBasicTokens.VbaCollectionAtom.crossCons(Compound.nil)), null, globals).getHead() == Globals.FALSE
                    ? Globals.FALSE
                    : MUtils.the_sexecuting(VbSymbolAtoms.IsFeatureOn, env.lookupVariable(VbSymbolAtoms.SwitchableFeatureManager)).apply(env.lookupVariable(VbSymbolAtoms.SwFeatureCollectionToNative).crossCons(Compound.nil), null, globals);
                return isCollection.flatmap(new GenericInternalFunction(this, 5, new object[] { env, globals }));
            } else {
                return arg;
            }
        }

        public Flowable ReduceThirdFalse(Sexp arg, Environment env, Globals globals) {
            if (arg.symbolicP()) {
                throw new UnknownErrorException("Condition not reducible to constant");
            }
            if (arg == Globals.FALSE) {
                return Globals.FALSE;
            } else {
                return arg;
            }
        }

        public Flowable ReduceFourthCondition(Sexp arg, Environment env, Globals globals) {
            if (arg.symbolicP()) {
                throw new UnknownErrorException("Condition not reducible to constant");
            }
            // FALSE from the VbForm test moves on to IsAncestor(VbMdiForm, group) through label 3.
            if (arg == Globals.FALSE) {
                Flowable isMdiForm = env.lookupVariable(VbSymbolAtoms.IsAncestor).apply(VisualBasicTokens.VbMdiFormAtom.crossCons(env.lookupVariable(VbSymbolAtoms.GroupSymbol).crossCons(Compound.nil)), null, globals);
                return isMdiForm.flatmap(new GenericInternalFunction(this, 3, new object[] { env, globals }));
            } else {
                return arg;
            }
        }

        public Flowable ReduceFifthCondition(Sexp arg, Environment env, Globals globals) {
            if (arg.symbolicP()) {
                throw new UnknownErrorException("Condition not reducible to constant");
            }
            // On FALSE, IsActivex is applied to the items of GetDotLeftSide(group), spliced in by
            // crossAppend, and only a non-false answer leads to CheckAlternativeTruth; the
            // combined value goes through label 2 to ReducePairedFalse.
            if (arg == Globals.FALSE) {
                Flowable isParentOfActivex = env.lookupVariable(VbSymbolAtoms.IsActivex).apply(
                        env.lookupVariable(VbSymbolAtoms.GetDotLeftSide).apply(env.lookupVariable(VbSymbolAtoms.GroupSymbol).crossCons(Compound.nil), null, globals).crossAppend(Compound.nil), null, globals).getHead() == Globals.FALSE
                    ? Globals.FALSE
                    : CheckAlternativeTruth(env, globals);
                return isParentOfActivex.flatmap(new GenericInternalFunction(this, 2, new object[] { env, globals }));
            } else {
                return arg;
            }
        }

        /// <summary>
        /// TRUE when TGroup is a DotOperator form whose last argument is (IdOperator ParentAtom);
        /// the items before it are bound to SSymbol and dropped.
        /// </summary>
        public Flowable CheckAlternativeTruth(Environment env, Globals globals) {
            Sexp target = env.lookupVariable(VbSymbolAtoms.TGroup).getHead();
            if (MatchPairedFunctor(target, PairFrame.nil, env, globals) != KStream.theEmptyStream) {
                return Globals.TRUE;
            }
            return Globals.FALSE;
        }

        public Flowable MatchPairedFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, VbSymbolAtoms.DotOperator)) != null) {
                return CollectPairedItems(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        public Flowable CollectPairedItems(Compound exp, Frame cframe, Environment env, Globals globals) {
            return CollectPairedSegment(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Split scan as in CollectSegmentItems, binding SSymbol, with label 1 for pending splits.
        /// Example: (DotOperator a b (IdOperator ParentAtom)) binds SSymbol = (a b) on the last
        /// split.
        /// </summary>
        public Flowable CollectPairedSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            Frame startFrame = cframe;
            Flowable matched;
            SegmentAtom segment = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(VbSymbolAtoms.SSymbol, segment));
            while (exp != Compound.nil) {
                if ((matched = ProcessPairedItem(exp, cframe, env, globals)) != KStream.theEmptyStream) {
                    return matched.interleave(new GenericPromise(this, 1, new object[] { exp, iseg, startFrame, env, globals }));
                }
                exp = exp.cdr;
                segment.setEnd(exp);
            }
            return ProcessPairedItem(exp, cframe, env, globals);
        }

        public Flowable ProcessPairedItem(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil && exp.cdr == Compound.nil) {
                return MatchPairedFunctorItem(exp.car, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        public Flowable MatchPairedFunctorItem(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, VbSymbolAtoms.IdOperator)) != null) {
                return CheckPairedDelimiter(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        public Flowable CheckPairedDelimiter(Compound exp, Frame cframe, Environment env, Globals globals) {
            // Accepts only the single argument ParentAtom.
            if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp(VisualBasicTokens.ParentAtom)) {
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        public Flowable ReducePairedFalse(Sexp arg, Environment env, Globals globals) {
            if (arg.symbolicP()) {
                throw new UnknownErrorException("Condition not reducible to constant");
            }
            if (arg == Globals.FALSE) {
                return Globals.FALSE;
            } else {
                return arg;
            }
        }

        /// <summary>
        /// Applies GetInnerType to the group's symbol-table type and tests the result with
        /// AMHelper.isType for VbTypeToObject.
        /// </summary>
        public Flowable CheckAtomMembership(Environment env, Globals globals) {
            Sexp target = env.lookupVariable(VbSymbolAtoms.GetInnerType).apply(
                MUtils.the_sexecuting(VbSymbolAtoms.GetType, env.lookupVariable(VbSymbolAtoms.SymbolTable)).apply(env.lookupVariable(VbSymbolAtoms.GroupSymbol).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).getHead();
            if (MatchAtomType(target, PairFrame.nil, env, globals) != KStream.theEmptyStream) {
                return Globals.TRUE;
            }
            return Globals.FALSE;
        }

        public Flowable MatchAtomType(Sexp expr, Frame cframe, Environment env, Globals globals) {
            if (!AMHelper.isType(VbSymbolAtoms.VbTypeToObject, expr, env, globals)) {
                return KStream.theEmptyStream;
            }
            return cframe;
        }

        /// <summary>
        /// Builds ResGroup as ApplyReflectionHelperUseCasting over a Cast of ToResArrow(group) to a
        /// constructor of EnumerableTypeNameAtom. AvoidCutNamespaces is saved in
        /// TmpAvoidCutNamespaces, set to TRUE while the pieces are built, and restored afterwards,
        /// so TRUE is seen only by the calls in between.
        /// </summary>
        public Flowable BuildRuleBinding(Environment env, Globals globals) {
            ((Sexp)env.defineVariable(VbSymbolAtoms.TmpAvoidCutNamespaces, env.lookupVariable(VbSymbolAtoms.AvoidCutNamespaces))).forceAllSolutions();
            env.setVariable(VbSymbolAtoms.AvoidCutNamespaces, Globals.TRUE).forceAllSolutions();
            Flowable useCasting = env.lookupVariable(VbSymbolAtoms.ApplyReflectionHelperUseCasting);
            Flowable castOperator = env.lookupVariable(VbSymbolAtoms.CastOperator);
            // ToResArrow is applied to the group after the flag is set, so this conversion runs
            // with AvoidCutNamespaces TRUE.
            Flowable group = env.lookupVariable(VbSymbolAtoms.ToResArrow).apply(env.lookupVariable(VbSymbolAtoms.GroupSymbol).crossCons(Compound.nil), null, globals);
            Flowable constructorOperator = env.lookupVariable(VbSymbolAtoms.ConstructorOperator);
            Compound enumerableArgs;
            if ((object)VisualBasicTokens.CompoundSlot23 != null) {
                enumerableArgs = VisualBasicTokens.CompoundSlot23;
            } else {
                // Lazy cache of the EnumerableTypeNameAtom list in CompoundSlot23.
                enumerableArgs = new Compound(VisualBasicTokens.EnumerableTypeNameAtom, Compound.nil);
                VisualBasicTokens.CompoundSlot23 = enumerableArgs;
            }
            ((Sexp)env.defineVariable(VbSymbolAtoms.ResGroup, useCasting.apply(
                castOperator.apply(group.crossCons(constructorOperator.apply(enumerableArgs, null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals))).forceAllSolutions();
            // The restore comes after ResGroup has been forced, so its evaluation finishes under
            // TRUE.
            env.setVariable(VbSymbolAtoms.AvoidCutNamespaces, env.lookupVariable(VbSymbolAtoms.TmpAvoidCutNamespaces)).forceAllSolutions();
            return env.lookupVariable(VbSymbolAtoms.ResGroup);
        }

        /// <summary>
        /// closureid 0 entry: TRUE only when Asp() is non-false, the group's inner type is a user
        /// type, and that type's complete name is ReadCookieInterfaceAtom or
        /// WriteCookieInterfaceAtom. Each test is skipped once an earlier one is false.
        /// </summary>
        public Flowable ApplyFirstGuard(Environment env, Globals globals) {
            return env.lookupVariable(VbSymbolAtoms.Asp).apply(Compound.nil, null, globals).getHead() == Globals.FALSE
                ? Globals.FALSE
                : ApplySecondGuard(env, globals);
        }

        public Flowable ApplySecondGuard(Environment env, Globals globals) {
            // GroupType is defined in a new Environment built on env, so the definition lands
            // there rather than in the environment passed in.
            env = new Environment(env);
            ((Sexp)env.defineVariable(VbSymbolAtoms.GroupType, env.lookupVariable(VbSymbolAtoms.GetInnerType).apply(
                MUtils.the_sexecuting(VbSymbolAtoms.GetType, env.lookupVariable(VbSymbolAtoms.SymbolTable)).apply(env.lookupVariable(VbSymbolAtoms.GroupSymbol).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals))).forceAllSolutions();
            return env.lookupVariable(VbSymbolAtoms.IsUserType).apply(env.lookupVariable(VbSymbolAtoms.GroupType).crossCons(Compound.nil), null, globals).getHead() == Globals.FALSE
                ? Globals.FALSE
                : CheckDefinedCondition(env, globals);
        }

        /// <summary>
        /// Matches the complete name against ReadCookieInterfaceAtom first and
        /// WriteCookieInterfaceAtom through the promise with label 0.
        /// </summary>
        public Flowable CheckDefinedCondition(Environment env, Globals globals) {
            Sexp target = MUtils.the_sexecuting(VbSymbolAtoms.GetCompleteName, env.lookupVariable(VbSymbolAtoms.SymbolTable)).apply(env.lookupVariable(VbSymbolAtoms.GroupType).crossCons(Compound.nil), null, globals).getHead();
            if (MatchDefinedForm(target, PairFrame.nil, env, globals) != KStream.theEmptyStream) {
                return Globals.TRUE;
            }
            return Globals.FALSE;
        }

        public Flowable MatchDefinedForm(Sexp exp, Frame cframe, Environment env, Globals globals) {
            Frame startFrame = cframe;
            Flowable matched = MatchEndMarker(exp, cframe, env, globals);
            // startFrame is kept so the second alternative, run by the promise, starts from the
            // same frame as the first.
            return matched.interleave(new GenericPromise(this, 0, new object[] { exp, startFrame, env, globals }));
        }

        public Flowable MatchStartMarker(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (!exp.equalp(VisualBasicTokens.WriteCookieInterfaceAtom)) {
                return KStream.theEmptyStream;
            }
            return cframe;
        }

        public Flowable MatchEndMarker(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (!exp.equalp(VisualBasicTokens.ReadCookieInterfaceAtom)) {
                return KStream.theEmptyStream;
            }
            return cframe;
        }

        /// <summary>
        /// Resumes work left by promises and flatmap functions, keyed by label. Labels 1, 17, 18,
        /// 19 and 20 restart a split scan from the cdr of the saved position with the saved start
        /// frame; 22, 21 and 0 run the next literal alternative; 9 and 12 receive a matched Frame
        /// in arg and continue matching from it; the others pass the value in arg to a condition
        /// reducer with the saved env and globals. A label not listed leaves callReturn null.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg) {
            Flowable callReturn = null;
            switch (label) {
                // Queued by MatchWithPromise: tries RequestQueryStringAtom now and queues
                // RequestServerVariablesAtom under label 21, both from the same saved frame.
                case 22:
                    {
                        Flowable firstTerm = this.MatchFirstTerm((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
                        callReturn = firstTerm.interleave(new GenericPromise(this, 21, new object[] {state[0], state[1], state[2], state[3]}));
                        break;
                    }
                case 21:
                    {
                        callReturn = this.MatchTerminatorCase((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
                        break;
                    }
                case 20:
                    {
                        // state[0] is the position of the last hit, so resuming at its cdr skips
                        // the split already reported.
                        callReturn = this.CollectSegmentItems(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                        break;
                    }
                case 19:
                    {
                        callReturn = this.CollectSegmentTail(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                        break;
                    }
                case 18:
                    {
                        callReturn = this.CollectAlternatives(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                        break;
                    }
                case 17:
                    {
                        callReturn = this.CollectSequenceItems(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                        break;
                    }
                case 16:
                    {
                        callReturn = this.ReduceConditionToConstant(arg, (Environment)state[0], (Globals)state[1]);
                        break;
                    }
                case 15:
                    {
                        callReturn = this.ReduceConditionFalse(arg, (Environment)state[0], (Globals)state[1]);
                        break;
                    }
                case 14:
                    {
                        callReturn = this.ReduceNonFalseCondition(arg, (Environment)state[0], (Globals)state[1]);
                        break;
                    }
                case 13:
                    {
                        callReturn = this.ReduceFalseCondition(arg, (Environment)state[0], (Globals)state[1]);
                        break;
                    }
                case 12:
                    {
                        // arg is the frame from MatchLeadingFunctor, and state[0] is the whole
                        // (IdMarker name) form to bind to FormSymbol.
                        callReturn = this.AddFormBinding((Sexp)state[0], ((Frame)(arg)), (Environment)state[1], (Globals)state[2]);
                        break;
                    }
                case 11:
                    {
                        callReturn = this.ReduceBranchSymbol(arg, (Environment)state[0], (Globals)state[1]);
                        break;
                    }
                case 10:
                    {
                        callReturn = this.ReduceBranchFalse(arg, (Environment)state[0], (Globals)state[1]);
                        break;
                    }
                case 9:
                    {
                        callReturn = this.CheckHeadItemsEmpty((Compound)state[0], ((Frame)(arg)), (Environment)state[1], (Globals)state[2]);
                        break;
                    }
                case 8:
                    {
                        callReturn = this.ReduceSecondCondition(arg, (Environment)state[0], (Globals)state[1]);
                        break;
                    }
                case 7:
                    {
                        callReturn = this.ReduceSecondFalse(arg, (Environment)state[0], (Globals)state[1]);
                        break;
                    }
                case 6:
                    {
                        callReturn = this.ReduceThirdCondition(arg, (Environment)state[0], (Globals)state[1]);
                        break;
                    }
                case 5:
                    {
                        callReturn = this.ReduceThirdFalse(arg, (Environment)state[0], (Globals)state[1]);
                        break;
                    }
                case 4:
                    {
                        callReturn = this.ReduceFourthCondition(arg, (Environment)state[0], (Globals)state[1]);
                        break;
                    }
                case 3:
                    {
                        callReturn = this.ReduceFifthCondition(arg, (Environment)state[0], (Globals)state[1]);
                        break;
                    }
                case 2:
                    {
                        callReturn = this.ReducePairedFalse(arg, (Environment)state[0], (Globals)state[1]);
                        break;
                    }
                case 1:
                    {
                        callReturn = this.CollectPairedSegment(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                        break;
                    }
                case 0:
                    {
                        callReturn = this.MatchStartMarker((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
                        break;
                    }
            }
            return callReturn;
        }

        /// <summary>
        /// Selects the entry point in apply: 0 ApplyFirstGuard, 1 EvaluateTailPattern, 2
        /// RunGuardedSequence, 3 ApplyLookupCall. getcopy carries it over to the copy.
        /// </summary>
        public int closureid = 0;

        /// <summary>
        /// globals is accepted but not stored; env goes to the base class and cid is kept in
        /// closureid.
        /// </summary>
        public RuleClosure2(int cid, Environment env, Globals globals) : 
                base(env) {
            closureid = cid;
        }
        /// <summary>
        /// Each entry takes no arguments: with args nil it runs in this.env adjoined with the empty
        /// PairFrame.nil. Any other args mark the call as failed, and exp then decides:
        /// CallXOperator gives the empty stream, another SymbolAtom is returned as is, and any
        /// other exp raises OutOfTheLanguageException. Example: a closureid 3 instance applied to
        /// nil returns ValInArray(NewGroup, Counter) built from its captured env.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals) {
            Flowable result = null;
            Flowable ext = null;
            switch (this.closureid) {
                case 3:
                    {
                        #region args
                        // ext records whether the argument pattern matched; PairFrame.nil is the
                        // success value and theEmptyStream the failure value checked after the
                        // switch.
                        if((args== Compound.nil)){
                            ext = PairFrame.nil;
                            result = this.ApplyLookupCall(this.env.adjoin((Frame)ext.getHead()), globals);
                        }
                        else{
                        ext=KStream.theEmptyStream;
                        }
                        #endregion args
                        break;
                    }
                case 2:
                    {
                        #region args
                        if((args== Compound.nil)){
                            ext = PairFrame.nil;
                            result = this.RunGuardedSequence(this.env.adjoin((Frame)ext.getHead()), globals);
                        }
                        else{
                        ext=KStream.theEmptyStream;
                        }
                        #endregion args
                        break;
                    }
                case 1:
                    {
                        #region args
                        if((args== Compound.nil)){
                            ext = PairFrame.nil;
                            result = this.EvaluateTailPattern(this.env.adjoin((Frame)ext.getHead()), globals);
                        }
                        else{
                        ext=KStream.theEmptyStream;
                        }
                        #endregion args
                        break;
                    }
                case 0:
                    {
                        #region args
                        if((args== Compound.nil)){
                            ext = PairFrame.nil;
                            result = this.ApplyFirstGuard(this.env.adjoin((Frame)ext.getHead()), globals);
                        }
                        else{
                        ext=KStream.theEmptyStream;
                        }
                        #endregion args
                        break;
                    }
            }
            if ((ext == KStream.theEmptyStream)) {
                // CallXOperator as exp asks for plain failure; a symbol exp is handed back
                // unchanged as the result.
                if ((exp==VbSymbolAtoms.CallXOperator)) {
                    result = KStream.theEmptyStream;
                }
                else if ((exp is SymbolAtom)) {
                    result = exp;
                }
                else {
                    throw new OutOfTheLanguageException(exp);
                }
            }
            return result;
        }
        /// <summary>
        /// Copies keep closureid but bind to the given env; globals is passed as null, which the
        /// constructor does not use.
        /// </summary>
        public override ClosureAtom getcopy(Environment env){
            RuleClosure2 copy = new RuleClosure2(closureid, env, null);
            return copy;
        }
    }
}
