/*
 * Rewrites four shapes of argument list into new expressions by pattern matching, one shape per
 * closure id chosen in the constructor. apply dispatches on that id to a matcher chain. Each link
 * checks one piece of the arguments, may add a named binding to a Frame, and hands on to the next
 * link through flatmap or interleave continuations that re-enter this object through call with a
 * numeric label and a state array. A successful chain yields a stream of frames; apply adjoins a
 * frame to the closure's environment and runs a builder that reads the bindings back with
 * lookupVariable. When nothing matches, apply returns an empty stream, returns the expression it
 * was given, or throws, depending on that second argument.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_TibsfeGjmftCsjehf_mtq {
    /// <summary>
    /// Each instance serves one pattern, selected by closureid. The continuation labels 0 to 11 in
    /// call are shared by all four patterns, so a new continuation needs a fresh label both where
    /// it is created and in the switch of call.
    /// </summary>
    [System.Serializable]
    public class EvaluationClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        /// <summary>
        /// Entry matcher for closure id 3. It starts from the empty PairFrame, matches the first
        /// argument with EvaluateOperatorArgument, then for each resulting frame runs label 10
        /// (BindOperatorFrame) on the remaining arguments. In marker(operands) notation the
        /// accepted list is DotMarker(DotMarker(S, IdAmpMarker(N)), IdAmpMarker(F)) followed by
        /// exactly one more argument K. The bindings are CompleteStruct = the inner DotMarker term,
        /// Struct = S, StructInsideName = N, FieldName = F and MemberKind = K.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateOperatorFirst(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame emptyFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // An empty argument list has nothing to match, so the empty stream goes back and apply
            // takes its fallback path.
            if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                // The state array is {rest of the arguments, env, globals} in that order. Label 10
                // in call reads it as state[0..2] and receives each frame as arg.
                return EvaluateOperatorArgument(exp.car, emptyFrame, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 10, new object[] { exp.cdr, env, globals }));
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Label 10 target and the last step for id 3. It accepts only when exactly one argument
        /// remains, and binds MemberKind to that argument. For args (A K) the rest is (K) and the
        /// match is accepted. For (A K X) the cdr of the rest is not nil, and for (A) the rest is
        /// nil; both fail.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindOperatorFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // The negated disjunction reads as: exp is not nil and exp.cdr is nil, so exactly one
            // element is left. The same idiom recurs in the Bind and Evaluate methods below.
            // Because the nil test comes first, exp.cdr is never read on the empty list.
            if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !((object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.MemberKind, exp.car));
                return cframe;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Requires the first argument to pass wfeFunctorCheckExpression for DotMarker. A non-null
        /// result is treated as a Compound, and its cdr (the operands) goes to EvaluateOperandList.
        /// A null result ends this branch with the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateOperatorArgument(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // exp is reassigned to what the helper returned, so the cast below works on the
            // checked expression rather than the raw argument.
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.DotMarker)) != null) {
                return EvaluateOperandList(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Matches the outer DotMarker term's operands. The first operand goes through
        /// EvaluateOperandPair, and for each frame that produces, the remaining operands go through
        /// label 9 (BindSecondOperand). An empty operand list yields nothing.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateOperandList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                // The state array is {operands after the first, env, globals}, which call label 9
                // unpacks.
                return EvaluateOperandPair(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 9, new object[] { exp.cdr, env, globals }));
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Label 9 target. Exactly one operand must remain after the first, and it goes to
        /// EvaluateSecondOperand with the frame built so far. If no operands or two or more
        /// operands remain, the match is rejected.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSecondOperand(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !((object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                return EvaluateSecondOperand(exp.car, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// The second operand of the outer DotMarker term must pass the IdAmpMarker check. Its
        /// operand list then goes to BindThirdOperand.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSecondOperand(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.IdAmpMarker)) != null) {
                return BindThirdOperand(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Binds FieldName to the single operand of that IdAmpMarker term. An IdAmpMarker term with
        /// zero operands or several operands is rejected.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindThirdOperand(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !((object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.FieldName, exp.car));
                return cframe;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// First matches the inner DotMarker term, then through label 8 binds CompleteStruct to
        /// that same whole term. The unsplit term travels in state[0], while the frame comes from
        /// EvaluateLeadOperand. As a result, CompleteStruct is bound only on frames where the inner
        /// term already matched.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateOperandPair(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return EvaluateLeadOperand(exp, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 8, new object[] { exp, env, globals }));
        }
        
        /// <summary>
        /// Label 8 target. It performs no check and only adds CompleteStruct bound to exp; the
        /// check it relies on was made by EvaluateLeadOperand.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindLiteralOperand(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.CompleteStruct, exp));
            return cframe;
        }
        
        /// <summary>
        /// The inner term must pass the DotMarker check. Its operands go to BindTwoOperands.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateLeadOperand(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.DotMarker)) != null) {
                return BindTwoOperands(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Takes the inner term's operands as exactly two. The first operand is bound to Struct
        /// without inspection. The second operand must be the only element left, and it goes to
        /// EvaluateTrailingOperand. For operands (S T), Struct = S and T is checked next. For (S)
        /// or (S T U), the second test fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTwoOperands(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // First test: at least one operand must be present.
            var flag = (object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            if (!flag) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Struct, exp.car));
                exp = exp.cdr;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // Second test, on the list after Struct: exactly one operand must remain.
            flag = (object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !((object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
            if (!flag) {
                return EvaluateTrailingOperand(exp.car, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// The second inner operand must pass the IdAmpMarker check. Its operands go to
        /// BindTrailingOperand.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateTrailingOperand(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.IdAmpMarker)) != null) {
                return BindTrailingOperand(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Binds StructInsideName to the single operand of that IdAmpMarker term, which completes
        /// the inner DotMarker match.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTrailingOperand(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !((object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.StructInsideName, exp.car));
                return cframe;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Builder for id 3, run in an environment where the frame's bindings are visible. It calls
        /// the value of MakePropName with a three-element list. The first element is TRUE. The
        /// second is the result of applying GetSharedFilesBridgeMemberName to (CompleteStruct
        /// MemberKind). The third is the result of applying StringAppend to (UnderscoreSeparator
        /// FieldName). Each list is built with crossCons ending in Compound.nil, and every apply
        /// here passes null as its exp argument.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildTrueBranchExpression(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(SymbolCatalog.MakePropName).apply(Zenletia.Kablok.Runtime.evaluator.Globals.TRUE.crossCons(env.lookupVariable(SymbolCatalog.GetSharedFilesBridgeMemberName).apply(env.lookupVariable(SymbolCatalog.CompleteStruct).crossCons(env.lookupVariable(SymbolCatalog.MemberKind).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.StringAppend).apply(SharedFilesBridgeStrings.UnderscoreSeparator.crossCons(env.lookupVariable(SymbolCatalog.FieldName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
        }
        
        /// <summary>
        /// Entry matcher for id 2. The first argument must be an IdAmpMarker term with one operand,
        /// which is bound to IdName. Label 6 (EvaluateAlternative) then checks the rest. The
        /// accepted list is IdAmpMarker(X) followed by exactly one argument that equalp matches to
        /// GetPrefix or SetPrefix.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateInitialOperand(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame emptyFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                // The state array is {rest of the arguments, env, globals}, which call label 6
                // unpacks.
                return EvaluateInitialFunctor(exp.car, emptyFrame, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 6, new object[] { exp.cdr, env, globals }));
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Label 6 target. Exactly one argument must remain, and it goes to
        /// EvaluateAlternativePair. For (IdAmpMarker(X) GetPrefix Y) the cdr is not nil, so the
        /// match fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateAlternative(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !((object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                return EvaluateAlternativePair(exp.car, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Tries both accepted tags and merges the outcomes with interleave. GetPrefix is tested at
        /// once; SetPrefix is tested through a GenericPromise with label 5, whose state is {exp,
        /// frame, env, globals}. A frame comes out for whichever tag the argument equals.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateAlternativePair(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            var frame = cframe;
            // Label 5 reads all four values from state and ignores its arg, so this captured frame
            // is the one the SetPrefix test passes through.
            return CheckAlternativeEquals(exp, cframe, env, globals).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 5, new object[] { exp, frame, env, globals }));
        }
        
        /// <summary>
        /// Label 5 target. It returns the frame unchanged when the argument equalp matches
        /// SetPrefix, and the empty stream otherwise. No binding is added, so the frame does not
        /// record which tag matched.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckAlternativeTag(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!exp.equalp(SharedFilesBridgeStrings.SetPrefix)) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            
            return cframe;
        }
        
        /// <summary>
        /// The immediate half of the choice: the frame passes through when the argument equalp
        /// matches GetPrefix.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckAlternativeEquals(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!exp.equalp(SharedFilesBridgeStrings.GetPrefix)) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            
            return cframe;
        }
        
        /// <summary>
        /// The first argument of id 2 must pass the IdAmpMarker check. Its operands go to
        /// BindInitialValue.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateInitialFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.IdAmpMarker)) != null) {
                return BindInitialValue(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Binds IdName to the single operand of that term. A term with zero operands or several
        /// operands is rejected.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindInitialValue(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !((object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.IdName, exp.car));
                return cframe;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Builder for id 2; the result is the value bound to IdName. For args (IdAmpMarker(X)
        /// GetPrefix) this returns X.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable LookupInitialVariable(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(SymbolCatalog.IdName);
        }
        
        /// <summary>
        /// Entry matcher for id 1. The first argument is an IdAmpMarker term whose single operand
        /// is bound to IdName. Label 3 then requires the rest to be exactly one argument equal to
        /// SetArrayName.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFirstBranch(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame emptyFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                // The state array is {rest of the arguments, env, globals}, which call label 3
                // unpacks.
                return EvaluateFirstBranchOperand(exp.car, emptyFrame, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, new object[] { exp.cdr, env, globals }));
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Label 3 target. It accepts only when exactly one argument remains and that argument
        /// equalp matches SetArrayName, and it returns the frame unchanged without adding a
        /// binding. For rest (SetArrayName) the frame passes. For nil, for (Other), or for
        /// (SetArrayName Y), the result is the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnFrameIfEmpty(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // The tests short-circuit from left to right. exp.cdr is read only on a non-nil list,
            // and exp.car is compared only once the list is known to have exactly one element.
            if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || (object)exp.cdr != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp(SharedFilesBridgeStrings.SetArrayName))) {
                return cframe;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// The first argument of id 1 must pass the IdAmpMarker check. Its operands go to
        /// BindFirstBranchValue.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFirstBranchOperand(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.IdAmpMarker)) != null) {
                return BindFirstBranchValue(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Binds IdName to the single operand of that term. A term with zero operands or several
        /// operands is rejected.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstBranchValue(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !((object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.IdName, exp.car));
                return cframe;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Builder for id 1. It calls the value of MakePropName with (TRUE CallSetName
        /// value-of-IdName), passing null as exp.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildFirstBranchExpression(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(SymbolCatalog.MakePropName).apply(Zenletia.Kablok.Runtime.evaluator.Globals.TRUE.crossCons(SharedFilesBridgeStrings.CallSetName.crossCons(env.lookupVariable(SymbolCatalog.IdName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
        }
        
        /// <summary>
        /// Entry matcher for id 0. The first argument is an IdAmpMarker term binding IdName. Label
        /// 1 then requires exactly one more argument equal to CallName or ArrayName.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateCondition(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame emptyFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                // The state array is {rest of the arguments, env, globals}, which call label 1
                // unpacks.
                return EvaluateConditionFunctor(exp.car, emptyFrame, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object[] { exp.cdr, env, globals }));
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Label 1 target. Exactly one argument must remain, and it goes to EvaluateConditionPair.
        /// Extra or missing arguments give the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateConditionOperand(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !((object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                return EvaluateConditionPair(exp.car, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Same choice scheme as EvaluateAlternativePair. CallName is tested now, and ArrayName is
        /// tested through a promise with label 0, whose state is {exp, frame, env, globals}. The
        /// two outcomes are merged by interleave.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateConditionPair(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            var frame = cframe;
            return CheckConditionEquals(exp, cframe, env, globals).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 0, new object[] { exp, frame, env, globals }));
        }
        
        /// <summary>
        /// Label 0 target. The frame passes through unchanged when the argument equalp matches
        /// ArrayName.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckConditionTag(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!exp.equalp(SharedFilesBridgeStrings.ArrayName)) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            
            return cframe;
        }
        
        /// <summary>
        /// The immediate half of the id 0 choice: the frame passes through when the argument equalp
        /// matches CallName.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckConditionEquals(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!exp.equalp(SharedFilesBridgeStrings.CallName)) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            
            return cframe;
        }
        
        /// <summary>
        /// The first argument of id 0 must pass the IdAmpMarker check. Its operands go to
        /// BindConditionValue.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateConditionFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.IdAmpMarker)) != null) {
                return BindConditionValue(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Binds IdName to the single operand of that term. A term with zero operands or several
        /// operands is rejected.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindConditionValue(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !((object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.IdName, exp.car));
                return cframe;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Builder for id 0. It calls MakePropName with (TRUE CallName value-of-IdName). The second
        /// element is CallName whether the matched argument was CallName or ArrayName.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildConditionExpression(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(SymbolCatalog.MakePropName).apply(Zenletia.Kablok.Runtime.evaluator.Globals.TRUE.crossCons(SharedFilesBridgeStrings.CallName.crossCons(env.lookupVariable(SymbolCatalog.IdName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
        }
        
        /// <summary>
        /// Re-entry point for the continuations built with this object, with label selecting the
        /// method. Labels 11, 7, 4 and 2 are the per-frame builders that apply uses in
        /// CallXOperator mode for ids 3, 2, 1 and 0. They adjoin the frame from arg.getHead() to
        /// this closure's env and use state[0] as globals. Labels 5 and 0 are promises that take
        /// exp, frame, env and globals from state[0..3]. Every other label resumes matching, with
        /// arg cast to the current Frame and state holding (rest, env, globals).
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable returnv = null;
            switch (label) {
            case 11:
                // The adjoined environment is stored in the static InternalFunction.addjoinresult
                // and read back on the next line. Because the field is static, its value is shared
                // beyond this instance.
                Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg.getHead());
                returnv = BuildTrueBranchExpression(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
                break;
            case 10:
                returnv = BindOperatorFrame((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                break;
            case 9:
                returnv = BindSecondOperand((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                break;
            case 8:
                returnv = BindLiteralOperand((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                break;
            case 7:
                Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg.getHead());
                returnv = LookupInitialVariable(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
                break;
            case 6:
                returnv = EvaluateAlternative((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                break;
            case 5:
                // Unlike the flatmap labels, the frame here comes from state[1] rather than from
                // arg.
                returnv = CheckAlternativeTag((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
                break;
            case 4:
                Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg.getHead());
                returnv = BuildFirstBranchExpression(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
                break;
            case 3:
                returnv = ReturnFrameIfEmpty((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                break;
            case 2:
                Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg.getHead());
                returnv = BuildConditionExpression(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
                break;
            case 1:
                returnv = EvaluateConditionOperand((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                break;
            case 0:
                returnv = CheckConditionTag((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
                break;
            }
            // A label with no case leaves returnv null.
            return returnv;
        }
        
        /// <summary>
        /// Selects which pattern apply runs: 3, 2, 1 or 0. In the shown code only the constructor
        /// sets it.
        /// </summary>
        public int closureid = 0;
        
        /// <summary>
        /// The globals argument is not stored. The environment goes to ClosureAtom and becomes the
        /// env that apply and call adjoin frames onto.
        /// </summary>
        public EvaluationClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : 
                base(env) {
            this.closureid = cid;
        }
        
        /// <summary>
        /// Matches args against this closure's pattern and builds the result. exp acts as a mode
        /// switch. If exp is the same object as CallXOperator, every matching frame is built
        /// through flatmap, using labels 11, 7, 4 and 2 for ids 3, 2, 1 and 0. Otherwise only the
        /// first frame from getHead is used, and one built value is returned. Example: id 2 with
        /// args (IdAmpMarker(X) SetPrefix) and any other exp gives f one frame with IdName = X, and
        /// the result is X.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable returnv = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable f = null;
            bool flag;
            switch (this.closureid) {
            case 3:
                f = EvaluateOperatorFirst(args, env, globals);
                // A match counts as failed only when f is that very theEmptyStream object, because
                // the test compares references.
                flag = (object)f == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                if (!flag) {
                    flag = (object)exp == (object)SymbolCatalog.CallXOperator;
                    if (!flag) {
                        // Direct mode: only the head frame is used, so any further matches in f
                        // are not built.
                        returnv = BuildTrueBranchExpression(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)f.getHead()), globals);
                    }
                    else {
                        // CallXOperator mode: the state array is {globals}, and label 11 builds
                        // one result per frame of f.
                        returnv = f.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 11, new object[] { globals }));
                    }
                }
                break;
            case 2:
                f = EvaluateInitialOperand(args, env, globals);
                flag = (object)f == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                if (!flag) {
                    flag = (object)exp == (object)SymbolCatalog.CallXOperator;
                    if (!flag) {
                        // Direct mode for id 2: returns what IdName holds in the first frame.
                        returnv = LookupInitialVariable(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)f.getHead()), globals);
                    }
                    else {
                        // CallXOperator mode for id 2: label 7 looks up IdName once per matching
                        // frame.
                        returnv = f.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 7, new object[] { globals }));
                    }
                }
                break;
            case 1:
                f = EvaluateFirstBranch(args, env, globals);
                flag = (object)f == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                if (!flag) {
                    flag = (object)exp == (object)SymbolCatalog.CallXOperator;
                    if (!flag) {
                        returnv = BuildFirstBranchExpression(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)f.getHead()), globals);
                    }
                    else {
                        // CallXOperator mode for id 1: label 4 runs BuildFirstBranchExpression
                        // once per matching frame.
                        returnv = f.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 4, new object[] { globals }));
                    }
                }
                break;
            case 0:
                f = EvaluateCondition(args, env, globals);
                flag = (object)f == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                if (!flag) {
                    flag = (object)exp == (object)SymbolCatalog.CallXOperator;
                    if (!flag) {
                        returnv = BuildConditionExpression(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)f.getHead()), globals);
                    }
                    else {
                        // CallXOperator mode for id 0: label 2 runs BuildConditionExpression once
                        // per matching frame.
                        returnv = f.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, new object[] { globals }));
                    }
                }
                break;
            }
            // Fallback when no frame matched. With CallXOperator the result is the empty stream.
            // Otherwise an exp that is a SymbolAtom is returned unchanged, and any other exp
            // raises OutOfTheLanguageException carrying exp.
            flag = !((object)f == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
            if (!flag) {
                flag = !((object)exp == (object)SymbolCatalog.CallXOperator);
                if (!flag) {
                    returnv = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else {
                    flag = !((object)exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom);
                    if (!flag) {
                        returnv = exp;
                    }
                    else {
                        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                    }
                }
            }
            return returnv;
        }
        
        /// <summary>
        /// Creates a closure with the same pattern id over a different environment. It passes null
        /// for globals, which the constructor does not keep.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
            return new EvaluationClosure(closureid, env, null);
        }
    }
}
