/*
 * Implements a compiled set of pattern-matching rules as one closure type: closureid picks the
 * rule body that apply runs, and call resumes the lazy continuations those bodies schedule. Each
 * matcher either returns a frame with new bindings or KStream.theEmptyStream to signal failure.
 * Callers then adjoin the head frame onto the captured environment before running the body. Rule 3
 * checks for a DotRef of an identifier and an IdRef of SelCountName. It then scans the value
 * GetHash returns for a tagged MultiSelectName/ZeroValue pair and builds one of two result
 * expressions. Rule 1 splits a goal into functor and rest, maps an id-2 closure over the rest and
 * applies the evaluated functor to the results.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_2_mtq {
    /// <summary>
    /// Each instance is one closure. closureid is fixed at construction and kept by getcopy, and
    /// the environment passed to the base constructor is the one that every body and continuation
    /// adjoins frames onto.
    /// </summary>
    [System.Serializable]
    public class QueryClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        /// <summary>
        /// Argument matcher for closure id 3: accepts exactly one argument and binds it to
        /// Expression in a fresh frame. For args (e) the result is a frame {Expression: e}; for ()
        /// or (e f) it is the empty stream, which apply treats as no match.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Fails when the list is empty or has a second element, so only a one-element list
            // reaches the binding.
            if (!((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || (object) exp.cdr != (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.Expression, exp.car as Zenletia.Kablok.Runtime.evaluator.streams.Flowable));
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Body of closure id 3 once Expression is bound; it only delegates to EvaluateWithHead.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable Evaluate(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return EvaluateWithHead(env, globals);
        }

        /// <summary>
        /// Matches the bound Expression against the DotRef pattern. On success the extended
        /// environment carries Id and work continues in ResolveGoal. Otherwise the rule yields
        /// Compound.nil rather than the empty stream, so apply returns nil as a real value instead
        /// of taking its no-match path.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateWithHead(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Only the first value of the Expression binding is matched; later values in its
            // stream are not looked at.
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(UpgradeSymbols.Expression).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmpres = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Matching starts from an empty frame, so the only bindings added are those made by
            // MatchGoalExpression (Id).
            if (!((tmpres = MatchGoalExpression(exp, cframe, env, globals)) == (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                // The DotRef match returns a single frame or the empty stream, so taking the head
                // loses no alternative.
                env = env.adjoin(tmpres.getHead() as Zenletia.Kablok.Runtime.evaluator.environments.Frame);
                return ResolveGoal(env, globals);
            } else {
                tmpres = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            }
        }

        /// <summary>
        /// Looks up a value through GetHash, keyed by the identifier's result variable and
        /// ListboxPreprocessTable, and branches on whether that value is a segment containing a
        /// tagged MultiSelectName/ZeroValue pair. When it is, the result is what
        /// LogWasNotUpgradedMsg returns for SelCountName, DotRef(Id, IdRef(SelCountName)) and a
        /// fresh id-4 closure. Otherwise the result is DotOp(ResArrow(Id),
        /// DotOp(IdOp(SelectedItemsName), IdOp(CountName))).
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveGoal(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // GetResultVariable yields either the argument inside an IdRef-shaped Id or
            // PlaceholderAtom, so GetHash receives one of those as its first argument. Only the
            // first value of its result is examined.
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(UpgradeSymbols.GetHash).apply(GetResultVariable(env, globals).crossCons(env.lookupVariable(UpgradeSymbols.ListboxPreprocessTable).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil as Zenletia.Kablok.Runtime.evaluator.streams.Flowable)), null, globals).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmpres = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // MatchSegment fails at once unless the looked-up value is a SegmentAtom. Otherwise it
            // yields a lazy stream with one frame per matching element, and only the first frame
            // is used here.
            if (!((tmpres = MatchSegment(exp, cframe, env, globals)) == (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                env = env.adjoin(tmpres.getHead() as Zenletia.Kablok.Runtime.evaluator.environments.Frame);
                // The operators come from the adjoined environment, which now also holds the
                // Before and After bindings from the segment match; this branch reads neither of
                // them.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable ContextOperator = env.lookupVariable(UpgradeSymbols.LogWasNotUpgradedMsg);
                Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OperationParams = VbMemberAtoms.SelCountName;
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable OperatorFrom = env.lookupVariable(UpgradeSymbols.DotRef);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable OperatorNames = env.lookupVariable(UpgradeSymbols.Id);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable ListOperations = env.lookupVariable(UpgradeSymbols.IdRef);
                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundexpColl_1;
                // Builds the one-element argument list (SelCountName) on first use and caches it
                // in CompoundSlot105. Later calls, including ExpandQueryClause, reuse the same
                // Compound instance instead of allocating a new one.
                if ((object) VbMemberAtoms.CompoundSlot105 != null) CompoundexpColl_1 = VbMemberAtoms.CompoundSlot105;
                else {
                    CompoundexpColl_1 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VbMemberAtoms.SelCountName as Zenletia.Kablok.Runtime.parser.sexpressions.Sexp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil as Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound);
                    VbMemberAtoms.CompoundSlot105 = CompoundexpColl_1;
                }
                // Innermost first: IdRef is applied to (SelCountName), DotRef to (Id, that
                // result), and LogWasNotUpgradedMsg to (SelCountName, the DotRef result, a new
                // id-4 closure). That closure captures this env, so a later call with no arguments
                // builds DotOp(ResArrow(Id), IdOp(SelCountName)) from the same Id binding.
                return ContextOperator.apply(OperationParams.crossCons(OperatorFrom.apply(OperatorNames.crossCons(ListOperations.apply(CompoundexpColl_1, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil as Zenletia.Kablok.Runtime.evaluator.streams.Flowable)), null, globals).crossCons(new QueryClosure(4, env, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil as Zenletia.Kablok.Runtime.evaluator.streams.Flowable))), null, globals);
            } else {
                tmpres = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                // On a failed segment match the environment is extended with the nil frame
                // instead, so no segment bindings are added.
                env = env.adjoin(tmpres.getHead() as Zenletia.Kablok.Runtime.evaluator.environments.Frame);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable Cons_1 = env.lookupVariable(UpgradeSymbols.DotOp);
                // ResArrow applied to the current Id value; this is the left operand of the outer
                // DotOp.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParamsList = env.lookupVariable(UpgradeSymbols.ResArrow).apply(env.lookupVariable(UpgradeSymbols.Id).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil as Zenletia.Kablok.Runtime.evaluator.streams.Flowable), null, globals);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable Cons_2 = env.lookupVariable(UpgradeSymbols.DotOp);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable Parametersof = env.lookupVariable(UpgradeSymbols.IdOp);
                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundParameterOperator;
                // Same lazy caching as above, with CompoundSlot104 holding (SelectedItemsName) and
                // CompoundSlot110 holding (CountName).
                if ((object) VbMemberAtoms.CompoundSlot104 != null) CompoundParameterOperator = VbMemberAtoms.CompoundSlot104;
                else {
                    CompoundParameterOperator = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VbMemberAtoms.SelectedItemsName as Zenletia.Kablok.Runtime.parser.sexpressions.Sexp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil as Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound);
                    VbMemberAtoms.CompoundSlot104 = CompoundParameterOperator;
                }
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParametersRelated = Parametersof.apply(CompoundParameterOperator, null, globals);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable Append_2 = env.lookupVariable(UpgradeSymbols.IdOp);
                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundListParams;
                if ((object) VbMemberAtoms.CompoundSlot110 != null) CompoundListParams = VbMemberAtoms.CompoundSlot110;
                else {
                    CompoundListParams = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VbMemberAtoms.CountName as Zenletia.Kablok.Runtime.parser.sexpressions.Sexp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil as Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound);
                    VbMemberAtoms.CompoundSlot110 = CompoundListParams;
                }
                // Produces DotOp(ResArrow(Id), DotOp(IdOp(SelectedItemsName), IdOp(CountName))).
                // Cons_1 and Cons_2 are separate lookups of the same DotOp symbol.
                return Cons_1.apply(ParamsList.crossCons(Cons_2.apply(ParametersRelated.crossCons(Append_2.apply(CompoundListParams, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil as Zenletia.Kablok.Runtime.evaluator.streams.Flowable)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil as Zenletia.Kablok.Runtime.evaluator.streams.Flowable)), null, globals);
            }
        }

        /// <summary>
        /// Body of closure id 4: builds DotOp(ResArrow(Id), IdOp(SelCountName)) from the Id bound
        /// in the captured environment. It shares the cached (SelCountName) list in CompoundSlot105
        /// with ResolveGoal.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandQueryClause(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable Cons_1 = env.lookupVariable(UpgradeSymbols.DotOp);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParamsList = env.lookupVariable(UpgradeSymbols.ResArrow).apply(env.lookupVariable(UpgradeSymbols.Id).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil as Zenletia.Kablok.Runtime.evaluator.streams.Flowable), null, globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable Cons_2 = env.lookupVariable(UpgradeSymbols.IdOp);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundParameterOperator;
            if ((object) VbMemberAtoms.CompoundSlot105 != null) CompoundParameterOperator = VbMemberAtoms.CompoundSlot105;
            else {
                CompoundParameterOperator = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VbMemberAtoms.SelCountName as Zenletia.Kablok.Runtime.parser.sexpressions.Sexp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil as Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound);
                VbMemberAtoms.CompoundSlot105 = CompoundParameterOperator;
            }
            return Cons_1.apply(ParamsList.crossCons(Cons_2.apply(CompoundParameterOperator, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil as Zenletia.Kablok.Runtime.evaluator.streams.Flowable)), null, globals);
        }

        /// <summary>
        /// Only a SegmentAtom can match. Its segment value is the list scanned for a tagged pair;
        /// any other expression yields the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegment(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) {
                return SegmentFrames((exp as Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom).segmentValue(), cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Starts the scan with the segment serving as both the current position and the segment
        /// start, so the first Before binding is empty.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SegmentFrames(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return InterleaveSegmentResults(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Lazily finds each element, from the current position onward, that MatchTaggedExpression
        /// accepts. For each match it yields a frame with Before bound to the preceding elements
        /// (from iseg) and After bound to the following ones. The first match is returned at once,
        /// interleaved with a label-3 promise that resumes at the next element. Example over (a b
        /// c) where only b matches: a fails and Before grows to (a); b matches with Before=(a),
        /// After=(c); the promise later scans (c) with Before=(a b).
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveSegmentResults(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // prevframe keeps the caller's frame without this call's Before binding, so the
            // resumed search starts from it and binds its own Before.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame prevframe = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmpres = null;
            // tmpseg spans from iseg to the current position. It is bound first and then extended
            // with setEnd as the loop advances, so the Before value in cframe tracks the elements
            // skipped so far.
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom tmpseg = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.Before, tmpseg));
            while (!((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                // The flag is true when the current element gives no frames, meaning the scan
                // should move on.
                bool ContinueFlag = (tmpres = EvaluateHeadThenRest(exp, cframe, env, globals)) == (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                // On a match, scanning stops and this position's frames come first. The promise
                // captures exp rather than exp.cdr because call label 3 takes the cdr when the
                // promise is forced.
                if (!ContinueFlag)
                    return tmpres.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 3, exp, iseg, prevframe, env, globals));
                exp = exp.cdr;
                // Extends the Before segment to end at the new position, so it now covers the
                // element just rejected.
                tmpseg.setEnd(exp);
            }
            // exp is nil here, so this returns the empty stream: no element matched.
            return EvaluateHeadThenRest(exp, cframe, env, globals);
        }

        /// <summary>
        /// Matches the element at the head of exp and, for each resulting frame, binds After to the
        /// remaining elements through continuation label 2. An empty exp yields the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateHeadThenRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                return MatchTaggedExpression(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, exp.cdr, env, globals));
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Continuation body for label 2; it receives the frame produced by a successful element
        /// match.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentVariable(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return AppendSegmentBinding(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Binds After to a segment running from exp to the end of the list. For remaining elements
        /// (c d) After covers (c d); for nil it is an empty segment.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AppendSegmentBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.After, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil as Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)));
        }

        /// <summary>
        /// Accepts only an expression that WfeHelper recognises for the EPair functor. The returned
        /// compound's cdr, its argument list, is checked by MatchTaggedPair.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTaggedExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.EPair)) != null) {
                return MatchTaggedPair((exp as Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTaggedPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Exactly two arguments are required; any other length fails before any element is
            // compared.
            bool ContinueFlag = !(exp.Length() == 2);
            if (!ContinueFlag) {
                // The first argument must equal MultiSelectName under equalp, and the second must
                // equal ZeroValue. For example, (MultiSelectName ZeroValue) succeeds, while
                // (MultiSelectName x) fails at the second check.
                ContinueFlag = exp.car.equalp(VbMemberAtoms.MultiSelectName);
                if (!ContinueFlag) {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                } else {
                    exp = exp.cdr;
                    ContinueFlag = exp.car.equalp(VbMemberAtoms.ZeroValue);
                    if (!ContinueFlag) {
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    } else {
                        exp = exp.cdr;
                        // Success adds no bindings: the incoming frame is returned as it was, so
                        // only Before and After differ between matches.
                        return cframe;
                    }
                }
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Returns the single argument of the value bound to Id when that value has the IdRef
        /// functor form, reading it back through SymbolX. Any other shape of Id gives
        /// PlaceholderAtom. For Id = (IdRef n) the result is n.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable GetResultVariable(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(UpgradeSymbols.Id).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmpres = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!((tmpres = MatchFunctorExpression(exp, cframe, env, globals)) == (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                env = env.adjoin(tmpres.getHead() as Zenletia.Kablok.Runtime.evaluator.environments.Frame);
                return env.lookupVariable(UpgradeSymbols.SymbolX);
            } else {
                tmpres = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                return VbMemberAtoms.PlaceholderAtom;
            }
        }

        /// <summary>
        /// Accepts an expression recognised for the IdRef functor and hands its argument list to
        /// BindSingleResult. That method binds SymbolX only when there is exactly one argument.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.IdRef)) != null) {
                return BindSingleResult((exp as Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleResult(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || (object) exp.cdr != (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.SymbolX, exp.car as Zenletia.Kablok.Runtime.evaluator.streams.Flowable));
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// First step of rule 3's pattern: the expression must be recognised for the DotRef
        /// functor, and its argument list goes to BindGoalArguments.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchGoalExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.DotRef)) != null) {
                return BindGoalArguments((exp as Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Requires exactly two arguments. It binds Id to the first, then checks that the second
        /// has the IdRef form with the single argument SelCountName. Example: (x (IdRef
        /// SelCountName)) gives {Id: x}, while (x) or (x y z) gives the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindGoalArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            bool ContinueFlag = (object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            if (!ContinueFlag) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.Id, exp.car as Zenletia.Kablok.Runtime.evaluator.streams.Flowable));
                exp = exp.cdr;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // Fails when nothing, or more than one element, follows the first argument.
            ContinueFlag = (object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || (object) exp.cdr != (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            if (!ContinueFlag) {
                return MatchGoalTail(exp.car, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Checks that the second DotRef argument has the IdRef functor form; its own arguments go
        /// to CheckEmptyTail.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchGoalTail(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.IdRef)) != null) {
                return CheckEmptyTail((exp as Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Succeeds, returning the frame unchanged, only when the argument list is exactly
        /// (SelCountName) under equalp. Empty, longer or different lists fail.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckEmptyTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || (object) exp.cdr != (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp(VbMemberAtoms.SelCountName))) {
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Argument matcher for closure id 1: accepts exactly one argument, the goal, and matches
        /// it starting from an empty frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSingleGoal(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || (object) exp.cdr != (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                return EvaluateGoalFlat(exp.car, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Splits the goal into Functor and Rest through CheckGoalExpression. Then, through
        /// continuation label 0, each resulting frame gains an OriginalStructure binding.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateGoalFlat(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmpres = null;
            tmpres = CheckGoalExpression(exp, cframe, env, globals);
            // The continuation captures exp as passed in, so label 0 binds OriginalStructure to
            // the goal itself rather than to the value WfeHelper returned.
            return tmpres.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, exp, env, globals));
        }

        /// <summary>
        /// Continuation body for label 0: records the goal being evaluated as OriginalStructure in
        /// the match frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindCurrentExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.OriginalStructure, exp as Zenletia.Kablok.Runtime.evaluator.streams.Flowable));
            return cframe;
        }

        /// <summary>
        /// Accepts any expression that WfeHelper.wfeCheckExpression recognises and treats the
        /// returned value as a compound whose car is the functor.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckGoalExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp)) != null) {
                return BindGoalSegment(exp as Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Binds Functor to the first element and Rest to a segment of the remaining ones; an empty
        /// compound fails. For (f a b) the frame is {Functor: f, Rest: (a b)}; for (f) Rest is an
        /// empty segment.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindGoalSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.Functor, exp.car as Zenletia.Kablok.Runtime.evaluator.streams.Flowable));
                exp = exp.cdr;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return AppendGoalSegment(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Rest is a SegmentAtom from exp to the end of the list, so DefineQueryResults can pass
        /// the arguments on as a segment.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AppendGoalSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.Rest, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil as Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)));
        }

        /// <summary>
        /// Evaluates a split goal in two steps. First, NewRest is defined as MapSegment applied to
        /// an id-2 closure (whose body sends its argument to EvalDepthFirst) and to Rest. Then
        /// Functor is evaluated by Eval in the optimized environment, and the result is applied to
        /// NewRest. crossAppend splices NewRest in as the argument list rather than nesting it as
        /// one argument. forceAllSolutions is called on each definition before the next step reads
        /// it. For goal (f a b), Result is f's value applied to NewRest built from (a b).
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineQueryResults(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            (env.defineVariable(UpgradeSymbols.NewRest, env.lookupVariable(UpgradeSymbols.MapSegment).apply(new QueryClosure(2, env, globals).crossCons(env.lookupVariable(UpgradeSymbols.Rest).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil as Zenletia.Kablok.Runtime.evaluator.streams.Flowable)), null, globals))).forceAllSolutions();
            (env.defineVariable(UpgradeSymbols.Result, env.lookupVariable(UpgradeSymbols.Eval).apply(env.lookupVariable(UpgradeSymbols.Functor).crossCons(env.optimize().crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil as Zenletia.Kablok.Runtime.evaluator.streams.Flowable)), null, globals).apply(env.lookupVariable(UpgradeSymbols.NewRest).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil as Zenletia.Kablok.Runtime.evaluator.streams.Flowable), null, globals))).forceAllSolutions();
            // The return value is read back from the environment, so it is the stream bound to
            // Result, not the value of defineVariable.
            return env.lookupVariable(UpgradeSymbols.Result);
        }

        /// <summary>
        /// Argument matcher for closure id 2: binds SymbolX to the sole argument; zero or several
        /// arguments fail.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || (object) exp.cdr != (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.SymbolX, exp.car as Zenletia.Kablok.Runtime.evaluator.streams.Flowable));
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Body of closure id 2, the closure that DefineQueryResults hands to MapSegment: applies
        /// EvalDepthFirst to the bound argument.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyNamedQuery(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(UpgradeSymbols.EvalDepthFirst).apply(env.lookupVariable(UpgradeSymbols.SymbolX).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil as Zenletia.Kablok.Runtime.evaluator.streams.Flowable), null, globals);
        }

        /// <summary>
        /// Argument matcher for closure id 0, the same shape as BindFirstArgument: exactly one
        /// argument, bound to SymbolX.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstArgumentOnly(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || (object) exp.cdr != (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.SymbolX, exp.car as Zenletia.Kablok.Runtime.evaluator.streams.Flowable));
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Body of closure id 0: evaluates the bound argument with Eval in the optimized
        /// environment, defines Result to that value after forcing its solutions, and returns the
        /// Result binding.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineOptimizedQuery(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            (env.defineVariable(UpgradeSymbols.Result, env.lookupVariable(UpgradeSymbols.Eval).apply(env.lookupVariable(UpgradeSymbols.SymbolX).crossCons(env.optimize().crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil as Zenletia.Kablok.Runtime.evaluator.streams.Flowable)), null, globals))).forceAllSolutions();
            return env.lookupVariable(UpgradeSymbols.Result);
        }

        /// <summary>
        /// Selects the rule body in apply and is the value getcopy reproduces. Ids 0 to 4 have
        /// bodies; with any other value, apply returns null.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// env becomes the captured environment that every body and continuation of this closure
        /// extends.
        /// </summary>
        public QueryClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals): base(env) {
            closureid = cid;
        }

        /// <summary>
        /// Resumes continuations scheduled by this class. state holds, in constructor order, the
        /// values captured when the GenericPromise or GenericInternalFunction was built, and arg is
        /// the frame flowing through a flatmap. Labels 3 and 2 come from the segment scan, label 1
        /// from rule 1 with CallXOperator, and label 0 from EvaluateGoalFlat.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable retVal_0 = null;
            switch (label) {
            // Label 3 resumes the segment scan one element past the stored match position, using
            // the frame from before that scan's Before binding.
            case 3: retVal_0 = InterleaveSegmentResults((state[0] as Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound).cdr, (state[1] as Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound), (state[2] as Zenletia.Kablok.Runtime.evaluator.environments.Frame), (state[3] as Zenletia.Kablok.Runtime.evaluator.environments.Environment), (state[4] as Zenletia.Kablok.Runtime.evaluator.Globals)); break;
            // Label 2 binds After to the elements following the matched one, in the frame the
            // match produced.
            case 2: retVal_0 = BindSegmentVariable((state[0] as Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound), arg as Zenletia.Kablok.Runtime.evaluator.environments.Frame, (state[1] as Zenletia.Kablok.Runtime.evaluator.environments.Environment), (state[2] as Zenletia.Kablok.Runtime.evaluator.Globals)); break;
            case 1: 
            // Label 1 adjoins each frame onto the captured environment and stores the result in
            // the static InternalFunction.addjoinresult before evaluating the goal in it.
            Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(arg.getHead() as Zenletia.Kablok.Runtime.evaluator.environments.Frame);
            retVal_0 = DefineQueryResults(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (state[0] as Zenletia.Kablok.Runtime.evaluator.Globals)); break;
            // Label 0 binds OriginalStructure in the frame produced by CheckGoalExpression.
            case 0: retVal_0 = BindCurrentExpression((state[0] as Zenletia.Kablok.Runtime.parser.sexpressions.Sexp), arg as Zenletia.Kablok.Runtime.evaluator.environments.Frame, (state[1] as Zenletia.Kablok.Runtime.evaluator.environments.Environment), (state[2] as Zenletia.Kablok.Runtime.evaluator.Globals)); break;
            }
            return retVal_0;
        }

        /// <summary>
        /// Runs the rule body chosen by closureid. Each case first matches args into a frame, then
        /// adjoins it to the captured environment and evaluates. exp is used only when no frame
        /// matched, and in case 1 to choose between evaluating every frame or only the first. When
        /// no frame matched, CallXOperator gives the empty stream, a symbol exp is returned as it
        /// is, and any other exp raises OutOfTheLanguageException.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable retVal_0 = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmpres = null;
            bool ContinueFlag;
            switch (closureid) {
            // Id 4 takes no arguments: an empty args list runs ExpandQueryClause, and any argument
            // counts as a failed match.
            case 4: 
            ContinueFlag = !((object) args == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
            if (!ContinueFlag) {
                tmpres = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                retVal_0 = ExpandQueryClause(env.adjoin(tmpres.getHead() as Zenletia.Kablok.Runtime.evaluator.environments.Frame), globals);
            } else {
                tmpres = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            break;
            // Id 2: one argument, passed through EvalDepthFirst.
            case 2: 
            tmpres = BindFirstArgument(args, env, globals);
            ContinueFlag = (tmpres == (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
            if (!ContinueFlag) {
                retVal_0 = ApplyNamedQuery(env.adjoin(tmpres.getHead() as Zenletia.Kablok.Runtime.evaluator.environments.Frame), globals);
            }
            break;
            // Id 3: one argument bound to Expression, then the DotRef and segment logic in
            // Evaluate.
            case 3: 
            tmpres = BindSingleArgument(args, env, globals);
            ContinueFlag = (tmpres == (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
            if (!ContinueFlag) {
                retVal_0 = Evaluate(env.adjoin(tmpres.getHead() as Zenletia.Kablok.Runtime.evaluator.environments.Frame), globals);
            }
            break;
            // Id 1: one goal argument, split into Functor and Rest.
            case 1: 
            tmpres = EvaluateSingleGoal(args, env, globals);
            ContinueFlag = (tmpres == (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
            if (!ContinueFlag) {
                // With the CallXOperator marker, each match frame is evaluated lazily through
                // continuation label 1. Otherwise only the first frame is used, and it is
                // evaluated immediately.
                ContinueFlag = !((object) exp == (object) UpgradeSymbols.CallXOperator);
                if (!ContinueFlag) {
                    retVal_0 = tmpres.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, globals));
                } else {
                    retVal_0 = DefineQueryResults(env.adjoin(tmpres.getHead() as Zenletia.Kablok.Runtime.evaluator.environments.Frame), globals);
                }
            }
            break;
            // Id 0: one argument, evaluated with Eval in the optimized environment.
            case 0: 
            tmpres = BindFirstArgumentOnly(args, env, globals);
            ContinueFlag = (tmpres == (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
            if (!ContinueFlag) {
                retVal_0 = DefineOptimizedQuery(env.adjoin(tmpres.getHead() as Zenletia.Kablok.Runtime.evaluator.environments.Frame), globals);
            }
            break;
            }
            // This failure check tests tmpres, not retVal_0, so a body that ran keeps its result
            // even when that result is nil or empty.
            ContinueFlag = !(tmpres == (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
            if (!ContinueFlag) {
                ContinueFlag = !((object) exp == (object) UpgradeSymbols.CallXOperator);
                if (!ContinueFlag) {
                    retVal_0 = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                } else {
                    // Only a non-null SymbolAtom exp is returned unchanged.
                    ContinueFlag = !(exp as Zenletia.Kablok.Runtime.parser.sexpressions.Sexp != null && exp as Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom != null);
                    if (!ContinueFlag) {
                        retVal_0 = exp as Zenletia.Kablok.Runtime.parser.sexpressions.Sexp;
                    } else {
                        // Any other caller expression, including null, is reported as outside the
                        // language.
                        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp as Zenletia.Kablok.Runtime.parser.sexpressions.Sexp);
                    }
                }
            }
            return retVal_0;
        }

        /// <summary>
        /// A copy keeps the rule selection but captures the given environment. globals is passed as
        /// null, which the constructor does not store.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
            return new QueryClosure(this.closureid, env, null);
        }
    }
}
