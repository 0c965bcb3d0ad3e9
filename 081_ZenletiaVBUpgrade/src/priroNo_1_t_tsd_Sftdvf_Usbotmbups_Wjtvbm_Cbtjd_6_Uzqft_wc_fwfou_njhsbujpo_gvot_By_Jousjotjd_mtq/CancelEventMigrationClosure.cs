/*
 * Pattern-matches s-expression forms and builds rewritten forms from them, using one closure whose
 * apply picks one of four rules by closureid. Ids 3 and 1 take a single call form with a
 * CallKeyword or Funcall head, pull out its function reference and argument segment, and pass the
 * original and a newly built NewKeyword form to ChangeCalleventparams. Ids 2 and 0 take a
 * seven-slot VbSubDecl form, check the shape of its argument list, and rebuild the declaration
 * with a fixed two-entry argument list and a body wrapped in definitions and a Try form. Matchers
 * return a binding frame or KStream.theEmptyStream, and deferred steps come back through call by
 * label with an object[] state.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot_By_Jousjotjd_mtq {
    /// <summary>
    /// Serializable instances of this one class stand for four different closures: the integer
    /// closureid, set at construction and carried over by getcopy, decides in apply which matcher
    /// and builder run. Most matcher methods return either a Frame with new bindings or
    /// KStream.theEmptyStream, and callers compare by reference against theEmptyStream to detect
    /// failure.
    /// </summary>
    [System.Serializable]
    public class CancelEventMigrationClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        /// <summary>
        /// Entry matcher for closureid 3. It accepts an argument list of exactly one element and
        /// returns a fresh frame binding Exp to that element. The frame starts from PairFrame.nil,
        /// so it carries no outer bindings, and the caller adjoins it onto env. On zero arguments,
        /// or on two or more, it returns KStream.theEmptyStream, which apply turns into its
        /// no-match handling.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleOperand(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // The ternary reads as: fail if exp is nil, otherwise fail if exp.cdr is not nil. For
            // (a) the cdr is nil, so the binding is made. For () or (a b) the else branch returns
            // the empty stream.
            if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : !((object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.Exp, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return frame;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Runs after MatchSingleOperand's frame has been adjoined, so Exp is visible in env. It
        /// first defines NewParam in env from SolveFirstCandidate, then applies the
        /// ChangeCalleventparams closure to the two-element list (Exp NewParam). The define has to
        /// come first because the return expression looks NewParam up in the same env.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunSingleStage(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolRegistry.NewParam, SolveFirstCandidate(env, globals))).forceAllSolutions();
            // crossCons builds the argument list back to front from the nil tail: NewParam is
            // consed onto nil, then Exp onto that, giving (Exp NewParam). null is passed as
            // apply's second argument. In this class's own apply, that argument only matters when
            // no rule matches.
            return env.lookupVariable(SymbolRegistry.ChangeCalleventparams).apply(env.lookupVariable(SymbolRegistry.Exp).crossCons(env.lookupVariable(SymbolRegistry.NewParam).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
        }
        /// <summary>
        /// Computes the value stored as NewParam in the closureid 3 path. It takes the head of Exp
        /// and, starting from an empty frame, tries to match it as a CallKeyword form or a Funcall
        /// form through InterleaveWithRest. On success it adjoins the first matching frame, which
        /// binds FunctionRef and Params, and continues in SolveNextCandidate. On failure it returns
        /// a fallback NewKeyword form built only from Constructor and an empty ParamKeyword.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SolveFirstCandidate(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp head = env.lookupVariable(SymbolRegistry.Exp).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // The assignment inside the condition keeps the match stream in result. Only its head,
            // the first solution, is read below, so later solutions of the interleaved stream are
            // not used by this method.
            if (!((object)(result = InterleaveWithRest(head, frame, env, globals)) == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                // The stream's head is cast back to Frame and adjoined, so SolveNextCandidate can
                // look up FunctionRef and Params by name.
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)result.getHead());
                return SolveNextCandidate(env, globals);
            } else {
                // Fallback path. Adjoining PairFrame.nil adds no bindings, so the lookups below
                // see only names from the enclosing env, and the form built here does not depend
                // on Exp at all.
                result = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)result.getHead());
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable newKeyword = env.lookupVariable(SymbolRegistry.NewKeyword);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable constructor = env.lookupVariable(SymbolRegistry.Constructor);
                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound constructorArgs;
                // Constructor's argument list is a one-element Compound holding
                // SymbolAtomTable.z1149943. It is created on first use and stored in the static
                // SymbolAtomTable.m149944. Every later call in this class then reuses that same
                // object instead of allocating a new list.
                if ((object)SymbolAtomTable.m149944 != null) constructorArgs = SymbolAtomTable.m149944; else {
                    constructorArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolAtomTable.z1149943, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                    SymbolAtomTable.m149944 = constructorArgs;
                }
                // Result shape: NewKeyword applied to (Constructor(args) ParamKeyword()), where
                // ParamKeyword is applied to the empty list. C# evaluates the inner apply calls
                // first, so their results become the elements of NewKeyword's argument list.
                return newKeyword.apply(constructor.apply(constructorArgs, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(SymbolRegistry.ParamKeyword).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            }
        }
        /// <summary>
        /// Second step of the closureid 3 chain, reached only after FunctionRef and Params are in
        /// env. It requires Params to be a SegmentAtom whose list has exactly one element, binds
        /// CancelValue to that element, and hands off to SolveFinalCandidate. Any other Params
        /// shape, for example a call with zero or two arguments, falls back to the same
        /// NewKeyword/Constructor/ParamKeyword form as SolveFirstCandidate.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SolveNextCandidate(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp head = env.lookupVariable(SymbolRegistry.Params).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Params was bound by AddSegmentBinding or AddKeywordSegmentBinding as a SegmentAtom.
            // MatchSegmentFrame checks for exactly that type before unwrapping it.
            if (!((object)(result = MatchSegmentFrame(head, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)result.getHead());
                return SolveFinalCandidate(env, globals);
            } else {
                // Fallback when Params does not hold exactly one item. As in SolveFirstCandidate's
                // fallback, an empty frame is adjoined and the form is built without reading
                // FunctionRef or Params.
                result = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)result.getHead());
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable newKeyword = env.lookupVariable(SymbolRegistry.NewKeyword);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable constructor = env.lookupVariable(SymbolRegistry.Constructor);
                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound constructorArgs;
                if ((object)SymbolAtomTable.m149944 != null) constructorArgs = SymbolAtomTable.m149944; else {
                    constructorArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolAtomTable.z1149943, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                    SymbolAtomTable.m149944 = constructorArgs;
                }
                return newKeyword.apply(constructor.apply(constructorArgs, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(SymbolRegistry.ParamKeyword).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            }
        }
        /// <summary>
        /// Builds the successful NewParam value for closureid 3. It first defines TmpComponentName
        /// as GetComponentId applied to FunctionRef. It then returns NewKeyword(Constructor(args)
        /// ParamKeyword(DotKeyword(componentRef IdKeyword(idArgs)))). Here componentRef is
        /// AddIndexToComponentIfNeeded applied to IdKeyword(TmpComponentName). SolveDefinitionFinal
        /// builds a similar form but without that wrapper.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SolveFinalCandidate(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolRegistry.TmpComponentName, env.lookupVariable(SymbolRegistry.GetComponentId).apply(env.lookupVariable(SymbolRegistry.FunctionRef).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals))).forceAllSolutions();
            // TmpComponentName has to be defined before this point, because componentRef below
            // looks it up in the same env.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable newKeyword = env.lookupVariable(SymbolRegistry.NewKeyword);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable constructor = env.lookupVariable(SymbolRegistry.Constructor);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound constructorArgs;
            if ((object)SymbolAtomTable.m149944 != null) constructorArgs = SymbolAtomTable.m149944; else {
                constructorArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolAtomTable.z1149943, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                SymbolAtomTable.m149944 = constructorArgs;
            }
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable constructed = constructor.apply(constructorArgs, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable paramKeyword = env.lookupVariable(SymbolRegistry.ParamKeyword);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable dotKeyword = env.lookupVariable(SymbolRegistry.DotKeyword);
            // Evaluated inside out: IdKeyword wraps TmpComponentName in a one-element list, and
            // AddIndexToComponentIfNeeded receives that IdKeyword form as its single argument.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable componentRef = env.lookupVariable(SymbolRegistry.AddIndexToComponentIfNeeded).apply(env.lookupVariable(SymbolRegistry.IdKeyword).apply(env.lookupVariable(SymbolRegistry.TmpComponentName).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable idKeyword = env.lookupVariable(SymbolRegistry.IdKeyword);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound idArgs;
            // Second cached argument list: a one-element Compound of SymbolAtomTable.z1150005,
            // kept in the static m150006. It is the IdKeyword argument for the right-hand side of
            // the DotKeyword form, and SolveDefinitionFinal reuses the same cached object.
            if ((object)SymbolAtomTable.m150006 != null) idArgs = SymbolAtomTable.m150006; else {
                idArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolAtomTable.z1150005, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                SymbolAtomTable.m150006 = idArgs;
            }
            // Nesting from the inside out: DotKeyword gets (componentRef IdKeyword(idArgs)),
            // ParamKeyword gets that single DotKeyword form, and NewKeyword gets (constructed
            // ParamKeyword-form). The list order comes from the crossCons chain, not from the
            // order in which the locals above were computed.
            return newKeyword.apply(constructed.crossCons(paramKeyword.apply(dotKeyword.apply(componentRef.crossCons(idKeyword.apply(idArgs, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
        }
        /// <summary>
        /// Accepts only a SegmentAtom. Anything else, such as a plain Compound or a symbol, gives
        /// the empty stream. The segment's list goes to MatchPairBinding together with the incoming
        /// frame, and the frame it returns is passed back as the result.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentFrame(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable matched;
            bool notMatched = !((object)expr is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom);
            if (!notMatched) {
                matched = MatchPairBinding(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)(object)expr).segmentValue(), cframe, env, globals);
                // Despite its name, notMatched is true here when MatchPairBinding succeeded. The
                // early return below is therefore taken only on failure.
                notMatched = !((object)matched == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
                if (!notMatched) {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                // matched is a Frame whenever it is not the empty stream, because MatchPairBinding
                // returns either cframe with a new binding or theEmptyStream.
                cframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)matched;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return cframe;
        }
        /// <summary>
        /// Binds CancelValue to the only element of a one-element list, adding it to the frame
        /// passed in rather than to a fresh one. For (x) it returns cframe plus CancelValue = x.
        /// For () or (x y) it returns the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPairBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : !((object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.CancelValue, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Tries two alternative patterns on the same expression and merges their results into one
        /// stream with interleave. The CallKeyword alternative is matched at once through
        /// MatchKeywordForm. The Funcall alternative is packed into a GenericPromise with label 7,
        /// which call routes to ExpandRestPattern with the saved state. Because that second
        /// alternative receives startFrame, it does not see any bindings the first alternative
        /// added.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveWithRest(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Saved before matching, so the deferred alternative starts from the same frame as the
            // immediate one.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame startFrame = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = null;
            matches = MatchKeywordForm(exp, cframe, env, globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream = matches;
            CancelEventMigrationClosure closure = this;
            int label = 7;
            // This state layout must stay in step with case 7 of call, which casts state[0] to
            // Sexp, state[1] to Frame, state[2] to Environment and state[3] to Globals.
            object[] state = new object[4];
            state[0] = exp;
            state[1] = startFrame;
            state[2] = env;
            state[3] = globals;
            // The promise is created with this closure as its DelayedCallInterface, so forcing it
            // calls back into this object's call method with label 7 and the array above.
            return stream.interleave((Zenletia.Kablok.Runtime.evaluator.streams.Forzable)new Zenletia.Kablok.Runtime.utils.GenericPromise((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)closure, label, state));
        }
        /// <summary>
        /// Called from case 7 of call with the expression and frame saved by InterleaveWithRest. It
        /// forwards them unchanged to MatchNestedForm.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandRestPattern(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return MatchNestedForm(exp, cframe, env, globals);
        }
        /// <summary>
        /// Checks through WfeHelper.wfeFunctorCheckExpression that exp has Funcall as its functor.
        /// A non-null result is cast to Compound, and its cdr, the argument list after the functor,
        /// goes to MatchRemainingSegments. A null result means the functor did not match, and the
        /// empty stream is returned.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNestedForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolRegistry.Funcall)) != null) {
                return MatchRemainingSegments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Needs at least one argument. It binds FunctionRef to the first argument and passes the
        /// rest on: for (f a b), FunctionRef = f and the segment is (a b). With no arguments at all
        /// it fails with the empty stream. Any number of remaining arguments, including zero, is
        /// accepted here.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRemainingSegments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.FunctionRef, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // The rest list is passed as both exp and iseg. AddSegmentBinding builds its
            // SegmentAtom from exp.
            return AddSegmentBinding(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Binds Params to a SegmentAtom over the remaining arguments, with a nil tail, and returns
        /// the frame. MatchSegmentFrame and MatchDefinitionSegment test for this wrapper with an
        /// is-check, so binding the bare list instead would make those later stages return the
        /// empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddSegmentBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.Params, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
        /// <summary>
        /// The immediate alternative of InterleaveWithRest. It has the same shape as
        /// MatchNestedForm, but the functor must be CallKeyword. Both alternatives bind the same
        /// two names, FunctionRef and Params, so the later stages read them without knowing which
        /// call form matched.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeywordForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolRegistry.CallKeyword)) != null) {
                return MatchKeywordArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Mirror of MatchRemainingSegments for the CallKeyword branch: at least one argument is
        /// required, and the first is bound to FunctionRef. For (f), the Params segment holds the
        /// empty list.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeywordArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.FunctionRef, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return AddKeywordSegmentBinding(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Same SegmentAtom wrapping as AddSegmentBinding, written out separately for the
        /// CallKeyword branch. Changing one without the other would make the two call shapes bind
        /// Params differently.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddKeywordSegmentBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.Params, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
        /// <summary>
        /// Entry matcher for closureid 2. The argument list must have exactly one element, and that
        /// element must be a VbSubDecl form with seven slots. The frame starts empty, and the
        /// result is a frame of seven bindings or the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessFirstClause(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : !((object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                return MatchClauseHead(exp.car, frame, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Strips the VbSubDecl functor through wfeFunctorCheckExpression and passes the slots
        /// after it to BindSevenSlots. A form with any other functor fails with the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchClauseHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolRegistry.VbSubDecl)) != null) {
                return BindSevenSlots(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Binds the seven slots in a fixed order: Modifiers, Type, MethodName, Args, Imps, Body,
        /// HandlesName. BuildResultFrame rebuilds VbSubDecl in this same order, replacing only Args
        /// (with NewArgsDecls) and Body (with NewBody), so the two orders have to stay aligned.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSevenSlots(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Exactly seven slots are required. A list of six or eight slots returns the empty
            // stream before any binding is made.
            if (exp.Length() == 7) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.Modifiers, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.Type, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.MethodName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.Args, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.Imps, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.Body, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                // The last exp = exp.cdr leaves exp at the end of the list and does not affect the
                // returned frame.
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.HandlesName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Builds the rewritten declaration for closureid 2, with the seven slot bindings already
        /// in env. It defines EventArgsName, then NewArgsDecls as a Segment of two VbArg forms,
        /// then NewBody from BuildNestedResult. It returns a new VbSubDecl that keeps Modifiers,
        /// Type, MethodName, Imps and HandlesName as matched. The order of the defines matters,
        /// because BuildNestedResult and the second VbArg both read EventArgsName.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildResultFrame(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolRegistry.EventArgsName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)SymbolAtomTable.ListItemC)).forceAllSolutions();
            Zenletia.Kablok.Runtime.evaluator.environments.Environment environment = env;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom argsName = SymbolRegistry.NewArgsDecls;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable segment = env.lookupVariable(SymbolRegistry.Segment);
            // First new parameter: VbArg applied to (FALSE Object() NilOperand), where Object is
            // applied to the empty list.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable firstArg = env.lookupVariable(SymbolRegistry.VbArg).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE).crossCons(env.lookupVariable(SymbolRegistry.Object).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolAtomTable.NilOperand).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable vbArg = env.lookupVariable(SymbolRegistry.VbArg);
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.BooleanAtom falseAtom = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable constructor = env.lookupVariable(SymbolRegistry.Constructor);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound constructorArgs;
            // The second new parameter is built in the define that follows: VbArg applied to
            // (FALSE Constructor(args) EventArgsName), reusing the cached m149944 list. Segment
            // then receives (firstArg secondArg), and that result is stored as NewArgsDecls.
            if ((object)SymbolAtomTable.m149944 != null) constructorArgs = SymbolAtomTable.m149944; else {
                constructorArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolAtomTable.z1149943, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                SymbolAtomTable.m149944 = constructorArgs;
            }
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)environment.defineVariable(argsName, segment.apply(firstArg.crossCons(vbArg.apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)falseAtom).crossCons(constructor.apply(constructorArgs, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(SymbolRegistry.EventArgsName).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolRegistry.NewBody, BuildNestedResult(env, globals))).forceAllSolutions();
            // VbSubDecl is applied to the seven values in slot order. NewArgsDecls and NewBody
            // come from the defines above, and the other five come straight from the matched
            // frame.
            return env.lookupVariable(SymbolRegistry.VbSubDecl).apply(env.lookupVariable(SymbolRegistry.Modifiers).crossCons(env.lookupVariable(SymbolRegistry.Type).crossCons(env.lookupVariable(SymbolRegistry.MethodName).crossCons(env.lookupVariable(SymbolRegistry.NewArgsDecls).crossCons(env.lookupVariable(SymbolRegistry.Imps).crossCons(env.lookupVariable(SymbolRegistry.NewBody).crossCons(env.lookupVariable(SymbolRegistry.HandlesName).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
        }
        /// <summary>
        /// Produces NewBody for closureid 2. It checks that the old Args is a segment holding
        /// exactly one VbArg of shape (F1 Integer() name), binding CancelNameText to that name. On
        /// a match it wraps the old body in a Seq that first defines CancelNameText from a
        /// Conditional, then runs the body inside a Try whose Finally assigns to a DotKeyword form
        /// on EventArgsName. With no match it returns Body unchanged.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildNestedResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp head = env.lookupVariable(SymbolRegistry.Args).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Only the first match frame is used. It is adjoined so CancelNameText is visible to
            // the builders below.
            if (!((object)(result = MatchSegmentExpression(head, frame, env, globals)) == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)result.getHead());
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable seq = env.lookupVariable(SymbolRegistry.Seq);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable def = env.lookupVariable(SymbolRegistry.Def);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable cancelName = env.lookupVariable(SymbolRegistry.CancelNameText);
                // Integer applied to the empty list yields a type form of the same shape
                // MatchTailForm accepts: Integer with no arguments.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable integerType = env.lookupVariable(SymbolRegistry.Integer).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable conditional = env.lookupVariable(SymbolRegistry.Conditional);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable dot = env.lookupVariable(SymbolRegistry.DotKeyword);
                // argsId reads EventArgsName, so BuildResultFrame must define it before calling
                // this method.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable argsId = env.lookupVariable(SymbolRegistry.IdKeyword).apply(env.lookupVariable(SymbolRegistry.EventArgsName).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable idKeyword = env.lookupVariable(SymbolRegistry.IdKeyword);
                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound idArgs;
                // Third cached list: a one-element Compound of SymbolAtomTable.z1149967, kept in
                // m149968. The Conditional's DotKeyword and the Finally's Assign target both use
                // this same object.
                if ((object)SymbolAtomTable.m149968 != null) idArgs = SymbolAtomTable.m149968; else {
                    idArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolAtomTable.z1149967, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                    SymbolAtomTable.m149968 = idArgs;
                }
                // cancelDef is Def applied to (CancelNameText Integer()
                // Conditional(DotKeyword(argsId IdKeyword(idArgs)) ListItemF ListItemG)). The new
                // variable's value is given by a Conditional whose first argument is the
                // DotKeyword form and whose second and third arguments are two fixed items from
                // SymbolAtomTable.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable cancelDef = def.apply(cancelName.crossCons(integerType.crossCons(conditional.apply(dot.apply(argsId.crossCons(idKeyword.apply(idArgs, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolAtomTable.ListItemF).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolAtomTable.ListItemG).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable tryKeyword = env.lookupVariable(SymbolRegistry.Try);
                // crossAppend onto nil is used instead of crossCons, so the items of the old Body
                // become Seq's own arguments rather than one nested list.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable body = env.lookupVariable(SymbolRegistry.Seq).apply(env.lookupVariable(SymbolRegistry.Body).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable catches = env.lookupVariable(SymbolRegistry.Catches);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable finallyKeyword = env.lookupVariable(SymbolRegistry.Finally);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable seqInner = env.lookupVariable(SymbolRegistry.Seq);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable assign = env.lookupVariable(SymbolRegistry.Assign);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable dotInner = env.lookupVariable(SymbolRegistry.DotKeyword);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable argsIdInner = env.lookupVariable(SymbolRegistry.IdKeyword).apply(env.lookupVariable(SymbolRegistry.EventArgsName).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable idInner = env.lookupVariable(SymbolRegistry.IdKeyword);
                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound idArgsInner;
                if ((object)SymbolAtomTable.m149968 != null) idArgsInner = SymbolAtomTable.m149968; else {
                    idArgsInner = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolAtomTable.z1149967, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                    SymbolAtomTable.m149968 = idArgsInner;
                }
                // Final shape: Seq(cancelDef Try(body
                // Catches(Finally(Seq(Assign(DotKeyword(argsIdInner IdKeyword(idArgsInner))
                // NotEqual(IdKeyword(CancelNameText) ListItemG))))))). Try takes two arguments,
                // the body and one Catches form. The Assign writes the NotEqual comparison of the
                // new variable against ListItemG to the same DotKeyword target that the
                // Conditional reads.
                return seq.apply(cancelDef.crossCons(tryKeyword.apply(body.crossCons(catches.apply(finallyKeyword.apply(seqInner.apply(assign.apply(dotInner.apply(argsIdInner.crossCons(idInner.apply(idArgsInner, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(SymbolRegistry.NotEqual).apply(env.lookupVariable(SymbolRegistry.IdKeyword).apply(env.lookupVariable(SymbolRegistry.CancelNameText).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolAtomTable.ListItemG).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            } else {
                // No single Integer-typed VbArg was found. Body comes back as bound, without the
                // Seq and Try wrapping, and the rewritten declaration then differs from the input
                // only in its argument list.
                result = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)result.getHead());
                return env.lookupVariable(SymbolRegistry.Body);
            }
        }
        /// <summary>
        /// Requires the Args slot to be a SegmentAtom and unwraps its list. An Args value that is
        /// not a segment fails here.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) {
                return MatchFirstSegmentItem(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)(object)exp).segmentValue(), cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// The argument list must hold exactly one element. For example, (v) passes v on, while ()
        /// and (v w) fail with the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstSegmentItem(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : !((object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                return MatchRestForm(exp.car, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// The single element must be a VbArg form. Its fields after the functor go to
        /// ContinueWithRemaining.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRestForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolRegistry.VbArg)) != null) {
                return ContinueWithRemaining(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Walks the VbArg fields in order. F1 takes the first field, the second must match
        /// MatchTailForm (an Integer form with no arguments), and the rest goes through flatmap
        /// with label 5 to BindCancelNameFrame. For VbArg(x Integer() n), the frame gets F1 = x and
        /// then CancelNameText = n. A VbArg with fewer than two fields fails before the flatmap.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ContinueWithRemaining(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            bool isEmpty = (object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            if (!isEmpty) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.F1, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            isEmpty = (object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            if (!isEmpty) {
                // flatmap hands each frame produced by MatchTailForm to call as arg, with label 5
                // selecting BindCancelNameFrame. The frame built so far, holding F1, reaches the
                // next step this way rather than through state.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = MatchTailForm(exp.car, cframe, env, globals);
                CancelEventMigrationClosure closure = this;
                int label = 5;
                object[] state = new object[3];
                // The state layout for labels 5, 2, 1 and 0 is (remaining fields, env, globals).
                // call casts state[0] to Compound and takes the frame from arg, so the frame is
                // not stored here.
                state[0] = exp.cdr;
                state[1] = env;
                state[2] = globals;
                return matches.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)closure, label, state));
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Final VbArg field check for the one-parameter shape. Exactly one field may remain after
        /// Integer(), and it is bound as CancelNameText. A VbArg with four fields, such as (x
        /// Integer() n d), fails here.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindCancelNameFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : !((object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.CancelNameText, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Accepts only a form whose functor is Integer. Its own arguments then go to
        /// CompleteEmptyMatch.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTailForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolRegistry.Integer)) != null) {
                return CompleteEmptyMatch(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Succeeds only on an empty argument list, so Integer() matches but Integer with any
        /// argument does not. No binding is added; the frame passes through as received.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CompleteEmptyMatch(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Entry matcher for closureid 1, the same shape as MatchSingleOperand: one argument is
        /// bound as Exp in a fresh frame, and anything else gives the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDefinitionHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : !((object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.Exp, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return frame;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Same two steps as RunSingleStage: define NewParam, then apply ChangeCalleventparams to
        /// (Exp NewParam). Here NewParam comes from SolveDefinitionCandidate, whose chain expects
        /// two call arguments instead of one.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunDefinitionStage(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolRegistry.NewParam, SolveDefinitionCandidate(env, globals))).forceAllSolutions();
            return env.lookupVariable(SymbolRegistry.ChangeCalleventparams).apply(env.lookupVariable(SymbolRegistry.Exp).crossCons(env.lookupVariable(SymbolRegistry.NewParam).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
        }
        /// <summary>
        /// First step of the closureid 1 chain. It matches the head of Exp as a CallKeyword or
        /// Funcall form via InterleaveDefinitionChoices, then continues in SolveDefinitionNext with
        /// FunctionRef and Params bound. Without a match it returns the same fallback NewKeyword
        /// form as SolveFirstCandidate, reusing the cached m149944 list.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SolveDefinitionCandidate(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp head = env.lookupVariable(SymbolRegistry.Exp).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!((object)(result = InterleaveDefinitionChoices(head, frame, env, globals)) == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)result.getHead());
                return SolveDefinitionNext(env, globals);
            } else {
                // Fallback path: an empty frame is adjoined, and the result uses only NewKeyword,
                // Constructor and ParamKeyword from the enclosing env.
                result = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)result.getHead());
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable newKeyword = env.lookupVariable(SymbolRegistry.NewKeyword);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable constructor = env.lookupVariable(SymbolRegistry.Constructor);
                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound constructorArgs;
                if ((object)SymbolAtomTable.m149944 != null) constructorArgs = SymbolAtomTable.m149944; else {
                    constructorArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolAtomTable.z1149943, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                    SymbolAtomTable.m149944 = constructorArgs;
                }
                return newKeyword.apply(constructor.apply(constructorArgs, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(SymbolRegistry.ParamKeyword).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            }
        }
        /// <summary>
        /// Requires Params to be a segment of exactly two items, binding CancelValue and
        /// NewlabelValue, before SolveDefinitionFinal runs. For a call with one argument, or with
        /// three, it builds the fallback form instead.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SolveDefinitionNext(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp head = env.lookupVariable(SymbolRegistry.Params).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!((object)(result = MatchDefinitionSegment(head, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)result.getHead());
                return SolveDefinitionFinal(env, globals);
            } else {
                result = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)result.getHead());
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable newKeyword = env.lookupVariable(SymbolRegistry.NewKeyword);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable constructor = env.lookupVariable(SymbolRegistry.Constructor);
                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound constructorArgs;
                if ((object)SymbolAtomTable.m149944 != null) constructorArgs = SymbolAtomTable.m149944; else {
                    constructorArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolAtomTable.z1149943, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                    SymbolAtomTable.m149944 = constructorArgs;
                }
                return newKeyword.apply(constructor.apply(constructorArgs, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(SymbolRegistry.ParamKeyword).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            }
        }
        /// <summary>
        /// Builds NewParam for closureid 1. It defines TmpComponentName from
        /// GetComponentId(FunctionRef) and returns NewKeyword(Constructor(args)
        /// ParamKeyword(DotKeyword(IdKeyword(TmpComponentName) IdKeyword(idArgs)) NewlabelValue)).
        /// Unlike SolveFinalCandidate, the component reference is not passed through
        /// AddIndexToComponentIfNeeded. ParamKeyword also receives the second call argument,
        /// NewlabelValue, as an extra element.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SolveDefinitionFinal(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolRegistry.TmpComponentName, env.lookupVariable(SymbolRegistry.GetComponentId).apply(env.lookupVariable(SymbolRegistry.FunctionRef).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals))).forceAllSolutions();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable newKeyword = env.lookupVariable(SymbolRegistry.NewKeyword);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable constructor = env.lookupVariable(SymbolRegistry.Constructor);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound constructorArgs;
            if ((object)SymbolAtomTable.m149944 != null) constructorArgs = SymbolAtomTable.m149944; else {
                constructorArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolAtomTable.z1149943, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                SymbolAtomTable.m149944 = constructorArgs;
            }
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable constructed = constructor.apply(constructorArgs, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable paramKeyword = env.lookupVariable(SymbolRegistry.ParamKeyword);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable dotKeyword = env.lookupVariable(SymbolRegistry.DotKeyword);
            // componentRef here is the bare IdKeyword form around TmpComponentName, which
            // TmpComponentName's define above makes available.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable componentRef = env.lookupVariable(SymbolRegistry.IdKeyword).apply(env.lookupVariable(SymbolRegistry.TmpComponentName).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable idKeyword = env.lookupVariable(SymbolRegistry.IdKeyword);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound idArgs;
            if ((object)SymbolAtomTable.m150006 != null) idArgs = SymbolAtomTable.m150006; else {
                idArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolAtomTable.z1150005, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                SymbolAtomTable.m150006 = idArgs;
            }
            // NewlabelValue is consed after the DotKeyword form, so ParamKeyword receives a
            // two-element list: the DotKeyword form first, then the bound value.
            return newKeyword.apply(constructed.crossCons(paramKeyword.apply(dotKeyword.apply(componentRef.crossCons(idKeyword.apply(idArgs, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(SymbolRegistry.NewlabelValue).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
        }
        /// <summary>
        /// Same SegmentAtom check and inverted notMatched flag as MatchSegmentFrame. It delegates
        /// to MatchTwoElementForm, so this path needs two items in Params instead of one.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDefinitionSegment(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable matched;
            bool notMatched = !((object)expr is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom);
            if (!notMatched) {
                matched = MatchTwoElementForm(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)(object)expr).segmentValue(), cframe, env, globals);
                notMatched = !((object)matched == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
                if (!notMatched) {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                cframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)matched;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return cframe;
        }
        /// <summary>
        /// Binds CancelValue to the first item and NewlabelValue to the second, onto the frame
        /// passed in.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTwoElementForm(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // The length must be exactly 2. For example, (a b) gives CancelValue = a and
            // NewlabelValue = b, while (a) or (a b c) return the empty stream with no binding
            // made.
            if (exp.Length() == 2) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.CancelValue, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.NewlabelValue, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Counterpart of InterleaveWithRest for closureid 1. CallKeyword is matched at once by
        /// MatchDefinitionKeyword, and the Funcall alternative is deferred in a GenericPromise with
        /// label 4, which call routes to ExpandDefinitionRest. Both alternatives start from
        /// startFrame, so neither sees the other's bindings.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveDefinitionChoices(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame startFrame = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = null;
            matches = MatchDefinitionKeyword(exp, cframe, env, globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream = matches;
            CancelEventMigrationClosure closure = this;
            int label = 4;
            // Same four-slot state layout as label 7 (expression, start frame, env, globals),
            // matching the casts in case 4 of call.
            object[] state = new object[4];
            state[0] = exp;
            state[1] = startFrame;
            state[2] = env;
            state[3] = globals;
            return stream.interleave((Zenletia.Kablok.Runtime.evaluator.streams.Forzable)new Zenletia.Kablok.Runtime.utils.GenericPromise((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)closure, label, state));
        }
        /// <summary>
        /// Target of label 4 in call. It forwards the saved expression and start frame to
        /// MatchDefinitionNestedForm.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandDefinitionRest(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return MatchDefinitionNestedForm(exp, cframe, env, globals);
        }
        /// <summary>
        /// Funcall functor check for the definition path. The arguments after the functor go to
        /// MatchDefinitionSegments.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDefinitionNestedForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolRegistry.Funcall)) != null) {
                return MatchDefinitionSegments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Needs at least one argument. The first becomes FunctionRef, and the rest, possibly
        /// empty, becomes the Params segment.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDefinitionSegments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.FunctionRef, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return AddDefinitionSegment(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Wraps the rest in a SegmentAtom with a nil tail, so the is-check in
        /// MatchDefinitionSegment succeeds.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddDefinitionSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.Params, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
        /// <summary>
        /// CallKeyword functor check for the definition path, run eagerly by
        /// InterleaveDefinitionChoices.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDefinitionKeyword(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolRegistry.CallKeyword)) != null) {
                return MatchDefinitionArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Binds the same names as MatchDefinitionSegments, FunctionRef from the first argument and
        /// Params from the rest, so both call forms give SolveDefinitionNext the same bindings.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDefinitionArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.FunctionRef, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return AddDefinitionKeywordSegment(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Wraps the remaining arguments as the Params SegmentAtom, exactly as AddDefinitionSegment
        /// does.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddDefinitionKeywordSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.Params, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
        /// <summary>
        /// Entry matcher for closureid 0, the same shape as ProcessFirstClause: exactly one
        /// argument, which must be a seven-slot VbSubDecl.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessDefinitionClause(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : !((object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                return MatchDefinitionClauseHead(exp.car, frame, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// VbSubDecl functor check. The slots after the functor go to BindSevenDefinitionSlots.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDefinitionClauseHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolRegistry.VbSubDecl)) != null) {
                return BindSevenDefinitionSlots(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Binds the same seven names in the same order as BindSevenSlots. RunAssertionStage
        /// rebuilds VbSubDecl from them in that order.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSevenDefinitionSlots(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Exactly seven slots are required; any other count gives the empty stream and then
            // apply's no-match handling.
            if (exp.Length() == 7) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.Modifiers, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.Type, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.MethodName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.Args, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.Imps, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.Body, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.HandlesName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Builds the rewritten declaration for closureid 0. The argument list is built exactly as
        /// in BuildResultFrame: EventArgsName is set to ListItemC and NewArgsDecls is a Segment of
        /// two VbArg forms. Only NewBody differs, coming from BuildAssertionResult. The returned
        /// VbSubDecl keeps the other five matched slots.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunAssertionStage(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolRegistry.EventArgsName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)SymbolAtomTable.ListItemC)).forceAllSolutions();
            Zenletia.Kablok.Runtime.evaluator.environments.Environment environment = env;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom argsName = SymbolRegistry.NewArgsDecls;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable segment = env.lookupVariable(SymbolRegistry.Segment);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable firstArg = env.lookupVariable(SymbolRegistry.VbArg).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE).crossCons(env.lookupVariable(SymbolRegistry.Object).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolAtomTable.NilOperand).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable vbArg = env.lookupVariable(SymbolRegistry.VbArg);
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.BooleanAtom falseAtom = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
            // As in BuildResultFrame, the second new VbArg is (FALSE Constructor(args)
            // EventArgsName), with args taken from the cached m149944 list.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable constructor = env.lookupVariable(SymbolRegistry.Constructor);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound constructorArgs;
            if ((object)SymbolAtomTable.m149944 != null) constructorArgs = SymbolAtomTable.m149944; else {
                constructorArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolAtomTable.z1149943, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                SymbolAtomTable.m149944 = constructorArgs;
            }
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)environment.defineVariable(argsName, segment.apply(firstArg.crossCons(vbArg.apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)falseAtom).crossCons(constructor.apply(constructorArgs, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(SymbolRegistry.EventArgsName).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolRegistry.NewBody, BuildAssertionResult(env, globals))).forceAllSolutions();
            // Same seven-value VbSubDecl rebuild as in BuildResultFrame. NewArgsDecls and NewBody
            // have to be defined above before these lookups run.
            return env.lookupVariable(SymbolRegistry.VbSubDecl).apply(env.lookupVariable(SymbolRegistry.Modifiers).crossCons(env.lookupVariable(SymbolRegistry.Type).crossCons(env.lookupVariable(SymbolRegistry.MethodName).crossCons(env.lookupVariable(SymbolRegistry.NewArgsDecls).crossCons(env.lookupVariable(SymbolRegistry.Imps).crossCons(env.lookupVariable(SymbolRegistry.NewBody).crossCons(env.lookupVariable(SymbolRegistry.HandlesName).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
        }
        /// <summary>
        /// Produces NewBody for closureid 0. The old Args must be a segment of exactly two VbArg
        /// forms: (F1 Integer() CancelNameText) followed by (F2 String() NewStringName). On a match
        /// the body is wrapped as in BuildNestedResult, with one extra Def for NewStringName placed
        /// between cancelDef and the Try. Otherwise Body is returned unchanged.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildAssertionResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp head = env.lookupVariable(SymbolRegistry.Args).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Only the first frame of the match stream is used. After the two flatmap steps it
            // holds F1, CancelNameText, F2 and NewStringName together.
            if (!((object)(result = MatchAssertionSegment(head, frame, env, globals)) == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)result.getHead());
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable seq = env.lookupVariable(SymbolRegistry.Seq);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable def = env.lookupVariable(SymbolRegistry.Def);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable cancelName = env.lookupVariable(SymbolRegistry.CancelNameText);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable integerType = env.lookupVariable(SymbolRegistry.Integer).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable conditional = env.lookupVariable(SymbolRegistry.Conditional);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable dot = env.lookupVariable(SymbolRegistry.DotKeyword);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable argsId = env.lookupVariable(SymbolRegistry.IdKeyword).apply(env.lookupVariable(SymbolRegistry.EventArgsName).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable idKeyword = env.lookupVariable(SymbolRegistry.IdKeyword);
                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound idArgs;
                if ((object)SymbolAtomTable.m149968 != null) idArgs = SymbolAtomTable.m149968; else {
                    idArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolAtomTable.z1149967, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                    SymbolAtomTable.m149968 = idArgs;
                }
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable cancelDef = def.apply(cancelName.crossCons(integerType.crossCons(conditional.apply(dot.apply(argsId.crossCons(idKeyword.apply(idArgs, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolAtomTable.ListItemF).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolAtomTable.ListItemG).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable stringDefKeyword = env.lookupVariable(SymbolRegistry.Def);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable newStringName = env.lookupVariable(SymbolRegistry.NewStringName);
                // The String type form is StringKeyword applied to the empty list, the same shape
                // MatchAssertionTail requires in the second parameter.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable stringType = env.lookupVariable(SymbolRegistry.StringKeyword).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable stringDot = env.lookupVariable(SymbolRegistry.DotKeyword);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable stringArgsId = env.lookupVariable(SymbolRegistry.IdKeyword).apply(env.lookupVariable(SymbolRegistry.EventArgsName).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable stringIdKeyword = env.lookupVariable(SymbolRegistry.IdKeyword);
                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound stringIdArgs;
                // Fourth cached list: a one-element Compound of SymbolAtomTable.z1149971, kept in
                // m149972 and used for the IdKeyword inside stringDef.
                if ((object)SymbolAtomTable.m149972 != null) stringIdArgs = SymbolAtomTable.m149972; else {
                    stringIdArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolAtomTable.z1149971, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                    SymbolAtomTable.m149972 = stringIdArgs;
                }
                // stringDef is Def applied to (NewStringName String() DotKeyword(stringArgsId
                // IdKeyword(stringIdArgs))). The string variable is initialised directly from a
                // DotKeyword form on EventArgsName, with no Conditional.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable stringDef = stringDefKeyword.apply(newStringName.crossCons(stringType.crossCons(stringDot.apply(stringArgsId.crossCons(stringIdKeyword.apply(stringIdArgs, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable tryKeyword = env.lookupVariable(SymbolRegistry.Try);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable body = env.lookupVariable(SymbolRegistry.Seq).apply(env.lookupVariable(SymbolRegistry.Body).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable catches = env.lookupVariable(SymbolRegistry.Catches);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable finallyKeyword = env.lookupVariable(SymbolRegistry.Finally);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable seqInner = env.lookupVariable(SymbolRegistry.Seq);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable assign = env.lookupVariable(SymbolRegistry.Assign);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable dotInner = env.lookupVariable(SymbolRegistry.DotKeyword);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable argsIdInner = env.lookupVariable(SymbolRegistry.IdKeyword).apply(env.lookupVariable(SymbolRegistry.EventArgsName).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable idInner = env.lookupVariable(SymbolRegistry.IdKeyword);
                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound idArgsInner;
                if ((object)SymbolAtomTable.m149968 != null) idArgsInner = SymbolAtomTable.m149968; else {
                    idArgsInner = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolAtomTable.z1149967, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                    SymbolAtomTable.m149968 = idArgsInner;
                }
                // Final shape: Seq(cancelDef stringDef Try(...)), with the Try part identical to
                // BuildNestedResult's. Both definitions therefore come before the wrapped body,
                // and the Finally assignment still compares only CancelNameText against ListItemG.
                return seq.apply(cancelDef.crossCons(stringDef.crossCons(tryKeyword.apply(body.crossCons(catches.apply(finallyKeyword.apply(seqInner.apply(assign.apply(dotInner.apply(argsIdInner.crossCons(idInner.apply(idArgsInner, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(SymbolRegistry.NotEqual).apply(env.lookupVariable(SymbolRegistry.IdKeyword).apply(env.lookupVariable(SymbolRegistry.CancelNameText).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolAtomTable.ListItemG).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            } else {
                // The argument list does not have the two-VbArg shape. Body comes back unchanged,
                // while RunAssertionStage still replaces the argument list.
                result = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)result.getHead());
                return env.lookupVariable(SymbolRegistry.Body);
            }
        }
        /// <summary>
        /// Args must be a SegmentAtom. Its list goes to MatchAssertionItems.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAssertionSegment(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) {
                return MatchAssertionItems(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)(object)exp).segmentValue(), cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Matches the first parameter with MatchAssertionNested, then uses flatmap with label 2 to
        /// hand the remaining parameters and each resulting frame to ProcessAssertionClause. An
        /// empty list fails at once. Because ProcessAssertionClause demands exactly one remaining
        /// item, the whole list must be two items long: (p q) passes, but (p) and (p q r) do not.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAssertionItems(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = MatchAssertionNested(exp.car, cframe, env, globals);
                CancelEventMigrationClosure closure = this;
                // Label 2 routes to ProcessAssertionClause in call. state[0] is the list of
                // parameters after the first.
                int label = 2;
                object[] state = new object[3];
                state[0] = exp.cdr;
                state[1] = env;
                state[2] = globals;
                return matches.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)closure, label, state));
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Reached through label 2 with cframe already holding F1 and CancelNameText. It requires
        /// exactly one remaining parameter, which must be a VbArg form.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessAssertionClause(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : !((object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                return MatchAssertionHead(exp.car, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// VbArg functor check on the second parameter. Its fields go to MatchAssertionArguments.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAssertionHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolRegistry.VbArg)) != null) {
                return MatchAssertionArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Binds F2 to the first field, requires the second field to be String() via
        /// MatchAssertionTail, and sends the remaining fields through flatmap with label 1 to
        /// BindAssertionValue. A VbArg with fewer than two fields fails before the flatmap.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAssertionArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            bool isEmpty = (object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            if (!isEmpty) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.F2, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            isEmpty = (object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            if (!isEmpty) {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = MatchAssertionTail(exp.car, cframe, env, globals);
                CancelEventMigrationClosure closure = this;
                int label = 1;
                object[] state = new object[3];
                state[0] = exp.cdr;
                state[1] = env;
                state[2] = globals;
                return matches.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)closure, label, state));
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Exactly one field may remain after String(), and it is bound as NewStringName. For
        /// VbArg(y String() s) this adds NewStringName = s; a trailing extra field fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindAssertionValue(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : !((object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.NewStringName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// The functor must be StringKeyword. Its arguments must then be empty, which
        /// CompleteAssertionMatch checks.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAssertionTail(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolRegistry.StringKeyword)) != null) {
                return CompleteAssertionMatch(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Passes the frame through only when the String form has no arguments; no binding is
        /// added.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CompleteAssertionMatch(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// The first parameter of the two-parameter shape must be a VbArg. Its fields go to
        /// MatchAssertionRemaining.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAssertionNested(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolRegistry.VbArg)) != null) {
                return MatchAssertionRemaining(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Binds F1, requires Integer() in the second field via MatchAssertionOperator, and sends
        /// the remaining fields through flatmap with label 0 to BindAssertionFrame, which binds
        /// CancelNameText. This is the same field shape that ContinueWithRemaining checks on the
        /// one-parameter path.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAssertionRemaining(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            bool isEmpty = (object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            if (!isEmpty) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.F1, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            isEmpty = (object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            if (!isEmpty) {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = MatchAssertionOperator(exp.car, cframe, env, globals);
                CancelEventMigrationClosure closure = this;
                int label = 0;
                object[] state = new object[3];
                state[0] = exp.cdr;
                state[1] = env;
                state[2] = globals;
                return matches.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)closure, label, state));
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Exactly one field may be left after Integer(), and it is bound as CancelNameText.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindAssertionFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : !((object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.CancelNameText, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// The functor must be Integer. Its arguments then go to CompleteAssertionOperator.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAssertionOperator(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolRegistry.Integer)) != null) {
                return CompleteAssertionOperator(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Succeeds only for Integer with no arguments, and adds no binding.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CompleteAssertionOperator(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Continuation dispatcher for the GenericPromise and GenericInternalFunction objects this
        /// class creates with itself as the DelayedCallInterface. label selects the continuation,
        /// and state holds the values saved when the continuation was created. arg is the value
        /// handed in by the stream; the promise labels 7 and 4 ignore it. Each label must agree
        /// with its creation site and with the casts here, otherwise a cast fails at run time. An
        /// unknown label returns null.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            switch (label) {
            case 7:
                // Label 7 from InterleaveWithRest: runs the deferred Funcall alternative with the
                // saved expression and start frame.
                result = ExpandRestPattern((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
                break;
            case 6:
                // Labels 6 and 3 adjoin arg's head onto the closure's own env field, since their
                // state holds only globals. The new environment goes through the static
                // InternalFunction.addjoinresult, so that field ends up holding the last
                // environment built by either label.
                Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg.getHead());
                // Label 6 from apply's closureid 2 branch: builds the rewritten declaration for
                // one matched frame.
                result = BuildResultFrame(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
                break;
            case 5:
                // Label 5 from ContinueWithRemaining: arg is the frame after Integer() matched,
                // and state[0] holds the remaining VbArg fields.
                result = BindCancelNameFrame((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                break;
            case 4:
                // Label 4 from InterleaveDefinitionChoices: the deferred Funcall alternative of
                // the closureid 1 path.
                result = ExpandDefinitionRest((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
                break;
            case 3:
                Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg.getHead());
                // Label 3 from apply's closureid 0 branch: builds the two-parameter rewrite for
                // one matched frame.
                result = RunAssertionStage(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
                break;
            case 2:
                // Label 2 from MatchAssertionItems: arg holds the first parameter's bindings, and
                // state[0] holds the remaining parameters.
                result = ProcessAssertionClause((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                break;
            case 1:
                // Label 1 from MatchAssertionArguments: binds NewStringName from the fields after
                // String().
                result = BindAssertionValue((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                break;
            case 0:
                // Label 0 from MatchAssertionRemaining: binds CancelNameText from the fields after
                // Integer().
                result = BindAssertionFrame((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                break;
            }
            return result;
        }
        /// <summary>
        /// Selects the rule that apply runs: 3 and 1 rewrite a call expression, 2 and 0 rewrite a
        /// VbSubDecl, and any other value matches no case.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// globals is accepted but not stored. Only cid and the environment passed to the base
        /// constructor are kept, so getcopy can pass null for globals without changing behaviour.
        /// </summary>
        public CancelEventMigrationClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env) {
            closureid = cid;
        }
        /// <summary>
        /// Runs the rule chosen by closureid on args. exp is not the expression being matched but a
        /// mode value. When it is SymbolRegistry.CallXOperator, the sub-declaration rules return a
        /// stream over their match frames, and a failed match yields the empty stream. Otherwise
        /// the first frame is used directly. On a failed match with any other exp, a SymbolAtom is
        /// returned as the result, and any other value, null included, raises
        /// OutOfTheLanguageException.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable bindings = null;
            bool flag;
            object[] state;
            switch (closureid) {
            // Call-expression rule with one operand: binds Exp, then produces the
            // ChangeCalleventparams form. The CallXOperator mode is not consulted on success here.
            case 3:
                bindings = MatchSingleOperand(args, env, globals);
                flag = (object)bindings == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                if (!flag) {
                    result = RunSingleStage(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)bindings.getHead()), globals);
                }
                break;
            // Sub-declaration rule for a one-parameter argument list, using label 6 as its flatmap
            // continuation.
            case 2:
                bindings = ProcessFirstClause(args, env, globals);
                flag = (object)bindings == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                if (!flag) {
                    // flag is reused and now means exp is CallXOperator. Without it, only the head
                    // frame is used; with it, each frame goes through label 6.
                    flag = (object)exp == (object)SymbolRegistry.CallXOperator;
                    if (!flag) {
                        result = BuildResultFrame(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)bindings.getHead()), globals);
                    } else {
                        Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = bindings;
                        CancelEventMigrationClosure closure = this;
                        int label = 6;
                        state = new object[1];
                        state[0] = globals;
                        result = matches.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)closure, label, state));
                    }
                }
                break;
            // Call-expression rule whose chain expects two call arguments; on success the
            // CallXOperator mode is likewise not consulted.
            case 1:
                bindings = MatchDefinitionHead(args, env, globals);
                flag = (object)bindings == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                if (!flag) {
                    result = RunDefinitionStage(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)bindings.getHead()), globals);
                }
                break;
            // Sub-declaration rule for a two-parameter argument list, using label 3 as its flatmap
            // continuation.
            case 0:
                bindings = ProcessDefinitionClause(args, env, globals);
                flag = (object)bindings == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                if (!flag) {
                    flag = (object)exp == (object)SymbolRegistry.CallXOperator;
                    if (!flag) {
                        result = RunAssertionStage(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)bindings.getHead()), globals);
                    } else {
                        Zenletia.Kablok.Runtime.evaluator.streams.Flowable candidates = bindings;
                        CancelEventMigrationClosure owner = this;
                        int nextLabel = 3;
                        state = new object[1];
                        state[0] = globals;
                        result = candidates.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)owner, nextLabel, state));
                    }
                }
                break;
            }
            // Shared no-match handling after the switch. It runs only when the matcher returned
            // theEmptyStream. An unknown closureid leaves bindings null, which skips this block,
            // so apply returns null.
            flag = !((object)bindings == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
            if (!flag) {
                // Example: closureid 3 applied to (a b) fails MatchSingleOperand. With exp =
                // CallXOperator the result is theEmptyStream; with exp a SymbolAtom s, the result
                // is s itself.
                flag = !((object)exp == (object)SymbolRegistry.CallXOperator);
                if (!flag) {
                    result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                } else {
                    // A symbol passed as exp becomes the whole result when the rule does not
                    // match.
                    flag = !((object)exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom);
                    if (!flag) {
                        result = exp;
                    } else {
                        // exp is neither the stream mode nor a symbol, so the unmatched input is
                        // reported through OutOfTheLanguageException.
                        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// Returns a new closure with the same closureid bound to the given env, so the copy runs
        /// the same rule against another environment. globals is passed as null because the
        /// constructor does not keep it.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
            return new CancelEventMigrationClosure(closureid, env, null);
        }
    }
}
