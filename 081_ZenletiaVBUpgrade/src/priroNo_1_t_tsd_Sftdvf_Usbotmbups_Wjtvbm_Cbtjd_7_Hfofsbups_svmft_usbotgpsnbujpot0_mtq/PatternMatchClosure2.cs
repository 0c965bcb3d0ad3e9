/*
 * Rewrites an argument list into a new expression using one of four fixed patterns, chosen by
 * closureid in apply. Each pattern is a chain of matcher methods that walk the argument list from
 * an empty PairFrame. Each matcher returns either the frame built so far or
 * KStream.theEmptyStream. Steps over several arguments continue through flatmap with a
 * GenericInternalFunction whose label sends the next frame back into call. Two-way alternatives
 * are merged with interleave and a GenericPromise. Bindings for X, N, Str and Start are added left
 * to right, so a step that compares against Str must run after the step that binds it. A
 * successful frame is adjoined to the closure's environment. The Build methods then look up marker
 * symbols there and apply them to form the result, sharing lazily filled CompoundCache lists and
 * the InternalFunction.addjoinresult field.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_svmft_usbotgpsnbujpot0_mtq {
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.utils;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    
    /// <summary>
    /// A ClosureAtom with four match-and-build behaviours selected by closureid. Its only state is
    /// that id plus the environment held by the base class, which call and apply read as env.
    /// </summary>
    [System.Serializable()]
    public class PatternMatchClosure2 : ClosureAtom {
        /// <summary>
        /// Entry match for closureid 3, starting from an empty PairFrame. The first argument must
        /// be an IdMarker form whose only argument equals CompoundCache.m17628. Case 24 then
        /// requires exactly one more argument, shaped ParamMarker(x, MinusMarker(x, n)), with n
        /// passing the guard in TestMatchFailure. The result is the stream of matching frames; an
        /// empty argument list gives the empty stream.
        /// </summary>
        public Flowable EvaluateHeadThenRest(Compound exp, Environment env, Globals globals) {
            // Every entry method starts from PairFrame.nil, so any binding a later step reads was
            // added by this same match.
            Frame cframe = PairFrame.nil;
            if (exp != Compound.nil) {
                // The remaining arguments, env and globals travel in the state array. For each
                // frame the head match yields, case 24 of call casts state[0] back to Compound and
                // continues with that frame.
                return MatchFunctorForHead(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 24, new object[] { exp.cdr, env, globals }));
            } else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Case 24 continuation: accepts only a one-element remainder. For example, (p) is passed
        /// on as p, while () or (p q) give the empty stream. The element must then be a ParamMarker
        /// form.
        /// </summary>
        public Flowable MatchSingleCompound(Compound exp, Frame cframe, Environment env, Globals globals) {
            // The negated disjunction means "non-empty and the cdr is nil", so the list has
            // exactly one element; the same test recurs in most matchers below.
            if (!((exp == Compound.nil) 
                        || (exp.cdr != Compound.nil))) {
                return MatchFunctorForBinding(exp.car, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Requires a ParamMarker form. wfeFunctorCheckExpression returns null on a mismatch; a
        /// non-null result is cast to Compound so its cdr, the form's argument list, can be
        /// matched.
        /// </summary>
        public Flowable MatchFunctorForBinding(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.ParamMarker)) != null)) {
                return BindFirstAndMatchTail(((Compound)(exp)).cdr, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Binds X to the first ParamMarker argument without inspecting it. It then demands exactly
        /// one more argument, which must be a MinusMarker form. For ParamMarker(a, MinusMarker(a,
        /// m)), this adds X = a and passes MinusMarker(a, m) on.
        /// </summary>
        public Flowable BindFirstAndMatchTail(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((exp != Compound.nil)) {
                // cframe is replaced by the extended frame, and only the matchers called from here
                // receive the X binding.
                cframe = cframe.addBinding(new Binding(SymbolRegistry.X, ((Flowable)(exp.car))));
                exp = exp.cdr;
            } else {
                return KStream.theEmptyStream;
            }
            if (!((exp == Compound.nil) 
                        || (exp.cdr != Compound.nil))) {
                return MatchFunctorForTail(exp.car, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// The second ParamMarker argument must itself be a MinusMarker form; its argument list
        /// goes to MatchTailAgainstFirst.
        /// </summary>
        public Flowable MatchFunctorForTail(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.MinusMarker)) != null)) {
                return MatchTailAgainstFirst(((Compound)(exp)).cdr, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// The MinusMarker form's first argument must be equalp to the value bound to X, which is
        /// why X is bound one step earlier. Exactly one further argument must follow; it is bound
        /// as N and filtered by the guard. Under X = a, MinusMarker(a, m) continues, MinusMarker(b,
        /// m) with b not equalp to a yields nothing, and MinusMarker(a, m, k) also yields nothing.
        /// </summary>
        public Flowable MatchTailAgainstFirst(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (!((exp == Compound.nil) 
                        || !cframe.getBinding(SymbolRegistry.X).firstValue().equalp(exp.car))) {
                exp = exp.cdr;
            } else {
                return KStream.theEmptyStream;
            }
            if (!((exp == Compound.nil) 
                        || (exp.cdr != Compound.nil))) {
                // The frame with N is built first and passed as matchresult, so the guard can read
                // N through the environment extended with that frame.
                return ApplyMatchResult(AddBindingFrame(exp.car, cframe, env, globals), env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Keeps the candidate frame only when the guard from TestMatchFailure is not
        /// Globals.FALSE. An empty guard stream discards the frame. A single-valued guard keeps
        /// matchresult unless that stream is Globals.FALSE itself. A guard with several values is
        /// flatmapped through case 23, which yields matchresult once for each non-FALSE value and
        /// nothing for each FALSE one.
        /// </summary>
        public Flowable ApplyMatchResult(Flowable matchresult, Environment env, Globals globals) {
            // A failed match is passed through as the empty stream without the guard being
            // evaluated; the cast to Frame below needs a real frame.
            if ((matchresult == KStream.theEmptyStream)) {
                return KStream.theEmptyStream;
            } else {
                Flowable pairs = null;
                // Adjoining the frame to env lets the guard resolve N together with the IsNumber
                // and GreaterThan functions from one environment.
                pairs = TestMatchFailure(env.adjoin(((Frame)(matchresult))), globals);
                if ((pairs == KStream.theEmptyStream)) {
                    pairs = KStream.theEmptyStream;
                } else if (pairs.isSingletonStream()) {
                    if ((pairs != Globals.FALSE)) {
                        pairs = matchresult;
                    } else {
                        pairs = KStream.theEmptyStream;
                    }
                } else {
                    // Example: a guard stream holding FALSE and then a non-FALSE value makes case
                    // 23 return the empty stream for the first and matchresult for the second, so
                    // the frame appears once.
                    pairs = pairs.flatmap(new GenericInternalFunction(this, 23, new object[] { matchresult }));
                }
                return pairs;
            }
        }
        
        /// <summary>
        /// Evaluates the guard for closureid 3. It applies the function bound to IsNumber to the
        /// one-element list (N). If the head of that result is Globals.FALSE, the method returns
        /// FALSE and GreaterThan is never called. Otherwise it returns the result of applying the
        /// function bound to GreaterThan to (N, z116575). The ternary therefore runs the comparison
        /// only for values that did not fail the first test.
        /// </summary>
        public Flowable TestMatchFailure(Environment env, Globals globals) {
            return env.lookupVariable(SymbolRegistry.IsNumber).apply(env.lookupVariable(SymbolRegistry.N).crossCons(((Flowable)(Compound.nil))), null, globals).getHead() == 
              Globals.FALSE ? Globals.FALSE : env.lookupVariable(SymbolRegistry.GreaterThan).apply(env.lookupVariable(SymbolRegistry.N).crossCons(CompoundCache.z116575.crossCons(((Flowable)(Compound.nil)))), null, globals);
        }
        
        /// <summary>
        /// Binds N to the last MinusMarker argument and returns the extended frame, which callers
        /// treat as a successful one-frame match. It performs no test itself; filtering happens
        /// afterwards in ApplyMatchResult.
        /// </summary>
        public Flowable AddBindingFrame(Sexp exp, Frame cframe, Environment env, Globals globals) {
            cframe = cframe.addBinding(new Binding(SymbolRegistry.N, ((Flowable)(exp))));
            return cframe;
        }
        
        /// <summary>
        /// Head check for closureid 3: the first argument must be an IdMarker form, whose argument
        /// list goes to MatchNullaryFlag.
        /// </summary>
        public Flowable MatchFunctorForHead(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.IdMarker)) != null)) {
                return MatchNullaryFlag(((Compound)(exp)).cdr, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Succeeds by returning the unchanged frame only when the IdMarker form has exactly one
        /// argument and it is equalp to CompoundCache.m17628. A missing, extra or different
        /// argument gives the empty stream.
        /// </summary>
        public Flowable MatchNullaryFlag(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (!((exp == Compound.nil) 
                        || (exp.cdr != Compound.nil) 
                        || !exp.car.equalp(CompoundCache.m17628))) {
                return cframe;
            } else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Builds the closureid 3 result by applying the function bound to MinusMarker to the list
        /// (X, N), both read from the adjoined environment. A match with X = a and N = m makes the
        /// call receive (a m).
        /// </summary>
        public Flowable ApplyLookupPair(Environment env, Globals globals) {
            return env.lookupVariable(SymbolRegistry.MinusMarker).apply(env.lookupVariable(SymbolRegistry.X).crossCons(env.lookupVariable(SymbolRegistry.N).crossCons(((Flowable)(Compound.nil)))), null, globals);
        }
        
        /// <summary>
        /// Entry match for closureid 2. The first argument must be IdMarker(m17652). Case 21 then
        /// requires exactly one more argument, shaped
        /// ParamMarker(ValInArrayMarker(CallMarker(DotMarker(s, IdMarker(m17622)),
        /// ParamMarker(MinusMarker(DotMarker(s, IdMarker(m17632)), t))), z116575)). Here s is bound
        /// as Str, and t is either m15750 or CallMarker(IdMarker(m17628), ParamMarker(DotMarker(s,
        /// IdMarker(m17632)), m15750)).
        /// </summary>
        public Flowable EvaluateSeqHeadStage(Compound exp, Environment env, Globals globals) {
            Frame cframe = PairFrame.nil;
            if (exp != Compound.nil) {
                return MatchFunctorFirst(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 21, new object[] { exp.cdr, env, globals }));
            } else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Case 21 continuation: the remainder after the IdMarker head must be exactly one element,
        /// matched as a ParamMarker form.
        /// </summary>
        public Flowable MatchSingleOperandStage(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (!((exp == Compound.nil) 
                        || (exp.cdr != Compound.nil))) {
                return MatchFunctorOperand(exp.car, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Unwraps the outer ParamMarker form and hands its argument list to MatchOperandPair.
        /// </summary>
        public Flowable MatchFunctorOperand(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.ParamMarker)) != null)) {
                return MatchOperandPair(((Compound)(exp)).cdr, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// The outer ParamMarker form must hold a single argument, which must be a ValInArrayMarker
        /// form.
        /// </summary>
        public Flowable MatchOperandPair(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (!((exp == Compound.nil) 
                        || (exp.cdr != Compound.nil))) {
                return MatchFunctorOperandPair(exp.car, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Unwraps ValInArrayMarker. Its arguments are matched head first, as a CallMarker form,
        /// and then, through case 20, as a single trailing constant.
        /// </summary>
        public Flowable MatchFunctorOperandPair(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.ValInArrayMarker)) != null)) {
                return EvaluateTripleStage(((Compound)(exp)).cdr, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Matches the CallMarker form in first position. Each resulting frame, now carrying Str,
        /// goes to case 20 with the remaining ValInArrayMarker arguments.
        /// </summary>
        public Flowable EvaluateTripleStage(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((exp != Compound.nil)) {
                return MatchFunctorInitial(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 20, new object[] { exp.cdr, env, globals }));
            } else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Case 20 end check: exactly one argument must follow the CallMarker form and it must
        /// equal z116575. Success returns every binding gathered so far in cframe.
        /// </summary>
        public Flowable MatchFlagAtomTwo(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (!((exp == Compound.nil) 
                        || (exp.cdr != Compound.nil) 
                        || !exp.car.equalp(CompoundCache.z116575))) {
                return cframe;
            } else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// The first ValInArrayMarker argument must be a CallMarker form.
        /// </summary>
        public Flowable MatchFunctorInitial(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.CallMarker)) != null)) {
                return EvaluateSequenceStage(((Compound)(exp)).cdr, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Matches the first CallMarker argument as DotMarker(s, IdMarker(m17622)), which binds
        /// Str. Only then is each frame passed to case 19, because the later DotMarker steps
        /// compare against Str.
        /// </summary>
        public Flowable EvaluateSequenceStage(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((exp != Compound.nil)) {
                return MatchFunctorHead(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 19, new object[] { exp.cdr, env, globals }));
            } else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Case 19 continuation: exactly one argument must follow the first CallMarker argument.
        /// </summary>
        public Flowable EvaluateSingleStage(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (!((exp == Compound.nil) 
                        || (exp.cdr != Compound.nil))) {
                return MatchFunctorSingle(exp.car, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// That argument must be a ParamMarker form.
        /// </summary>
        public Flowable MatchFunctorSingle(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.ParamMarker)) != null)) {
                return MatchSingleSequence(((Compound)(exp)).cdr, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// This inner ParamMarker form takes exactly one argument, unlike the two-argument inner
        /// ParamMarker of closureid 0.
        /// </summary>
        public Flowable MatchSingleSequence(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (!((exp == Compound.nil) 
                        || (exp.cdr != Compound.nil))) {
                return MatchFunctorSequence(exp.car, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// The sole inner ParamMarker argument must be a MinusMarker form.
        /// </summary>
        public Flowable MatchFunctorSequence(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.MinusMarker)) != null)) {
                return EvaluateSequenceTwo(((Compound)(exp)).cdr, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Matches the first MinusMarker argument against DotMarker(s, IdMarker(m17632)), where s
        /// must equal the bound Str. Each frame then goes to case 18 for the final argument.
        /// </summary>
        public Flowable EvaluateSequenceTwo(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((exp != Compound.nil)) {
                return MatchFunctorSuffix(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 18, new object[] { exp.cdr, env, globals }));
            } else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Case 18 continuation: exactly one argument must close the MinusMarker form; it is tried
        /// against two shapes.
        /// </summary>
        public Flowable MatchSingleDispatch(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (!((exp == Compound.nil) 
                        || (exp.cdr != Compound.nil))) {
                return InterleaveWithPromise(exp.car, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Tries both shapes for the last MinusMarker argument. The direct comparison with m15750
        /// runs now. The CallMarker shape is wrapped in a GenericPromise whose label 17 leads to
        /// DelegateSequenceMatch, and the two are merged by interleave. The promise state captures
        /// the same frame, so both branches see identical bindings.
        /// </summary>
        public Flowable InterleaveWithPromise(Sexp exp, Frame cframe, Environment env, Globals globals) {
            Frame frame = cframe;
            Flowable pairs = null;
            pairs = MatchEmptyCheck(exp, cframe, env, globals);
            return pairs.interleave(new GenericPromise(this, 17, new object[] { exp, frame, env, globals }));
        }
        
        /// <summary>
        /// Case 17 target for the deferred branch: matches the saved argument as a CallMarker form.
        /// </summary>
        public Flowable DelegateSequenceMatch(Sexp exp, Frame cframe, Environment env, Globals globals) {
            return MatchFunctorForEmpty(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Eager branch: succeeds with the unchanged frame only when the whole argument is equalp
        /// to m15750; no binding is added.
        /// </summary>
        public Flowable MatchEmptyCheck(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (!exp.equalp(CompoundCache.m15750)) {
                return KStream.theEmptyStream;
            }
            return cframe;
        }
        
        /// <summary>
        /// Deferred branch: the argument must be a CallMarker form.
        /// </summary>
        public Flowable MatchFunctorForEmpty(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.CallMarker)) != null)) {
                return EvaluateEmptyStage(((Compound)(exp)).cdr, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// The deferred CallMarker's first argument must be IdMarker(m17628); each frame then goes
        /// to case 16 with the remaining arguments.
        /// </summary>
        public Flowable EvaluateEmptyStage(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((exp != Compound.nil)) {
                return MatchFunctorPrefix(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 16, new object[] { exp.cdr, env, globals }));
            } else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Case 16: exactly one argument must follow the IdMarker head, and it must be a
        /// ParamMarker form.
        /// </summary>
        public Flowable MatchSingleStage(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (!((exp == Compound.nil) 
                        || (exp.cdr != Compound.nil))) {
                return MatchFunctorStage(exp.car, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Unwraps that ParamMarker form and matches its argument list.
        /// </summary>
        public Flowable MatchFunctorStage(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.ParamMarker)) != null)) {
                return EvaluateStageChain(((Compound)(exp)).cdr, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// The first ParamMarker argument must be DotMarker(s, IdMarker(m17632)), with s equal to
        /// the bound Str. Case 15 then checks what follows.
        /// </summary>
        public Flowable EvaluateStageChain(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((exp != Compound.nil)) {
                return MatchFunctorChain(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 15, new object[] { exp.cdr, env, globals }));
            } else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Case 15: a single remaining argument equal to m15750 closes the nested shape. For
        /// example, ParamMarker(DotMarker(s, IdMarker(m17632)), m15750) passes, while any further
        /// argument fails.
        /// </summary>
        public Flowable MatchFlagAtomThree(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (!((exp == Compound.nil) 
                        || (exp.cdr != Compound.nil) 
                        || !exp.car.equalp(CompoundCache.m15750))) {
                return cframe;
            } else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Requires a DotMarker form inside the nested ParamMarker.
        /// </summary>
        public Flowable MatchFunctorChain(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.DotMarker)) != null)) {
                return MatchBindingChain(((Compound)(exp)).cdr, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Compares rather than binds: the first DotMarker argument must be equalp to the value
        /// already bound to Str. Exactly one more argument must then follow, and it is matched as
        /// an IdMarker form. A DotMarker whose first argument differs from the one bound earlier
        /// yields nothing.
        /// </summary>
        public Flowable MatchBindingChain(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (!((exp == Compound.nil) 
                        || !cframe.getBinding(SymbolRegistry.Str).firstValue().equalp(exp.car))) {
                exp = exp.cdr;
            } else {
                return KStream.theEmptyStream;
            }
            if (!((exp == Compound.nil) 
                        || (exp.cdr != Compound.nil))) {
                return MatchFunctorBinding(exp.car, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// The second DotMarker argument must be an IdMarker form.
        /// </summary>
        public Flowable MatchFunctorBinding(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.IdMarker)) != null)) {
                return MatchFlagAtomFour(((Compound)(exp)).cdr, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// That IdMarker form's only argument must equal m17632.
        /// </summary>
        public Flowable MatchFlagAtomFour(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (!((exp == Compound.nil) 
                        || (exp.cdr != Compound.nil) 
                        || !exp.car.equalp(CompoundCache.m17632))) {
                return cframe;
            } else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// The first argument of the deferred CallMarker form must be an IdMarker form.
        /// </summary>
        public Flowable MatchFunctorPrefix(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.IdMarker)) != null)) {
                return MatchFlagAtomFive(((Compound)(exp)).cdr, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Same test as MatchNullaryFlag: exactly one argument, equalp to m17628.
        /// </summary>
        public Flowable MatchFlagAtomFive(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (!((exp == Compound.nil) 
                        || (exp.cdr != Compound.nil) 
                        || !exp.car.equalp(CompoundCache.m17628))) {
                return cframe;
            } else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// The first MinusMarker argument must be a DotMarker form.
        /// </summary>
        public Flowable MatchFunctorSuffix(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.DotMarker)) != null)) {
                return MatchBindingSuffix(((Compound)(exp)).cdr, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// The DotMarker's first argument must equal the Str value bound earlier by the
        /// CallMarker's DotMarker. Exactly one further argument, an IdMarker form, must follow.
        /// </summary>
        public Flowable MatchBindingSuffix(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (!((exp == Compound.nil) 
                        || !cframe.getBinding(SymbolRegistry.Str).firstValue().equalp(exp.car))) {
                exp = exp.cdr;
            } else {
                return KStream.theEmptyStream;
            }
            if (!((exp == Compound.nil) 
                        || (exp.cdr != Compound.nil))) {
                return MatchFunctorSuffixTwo(exp.car, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Unwraps the IdMarker form that ends this DotMarker.
        /// </summary>
        public Flowable MatchFunctorSuffixTwo(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.IdMarker)) != null)) {
                return MatchFlagAtomSix(((Compound)(exp)).cdr, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Requires its only argument to be m17632.
        /// </summary>
        public Flowable MatchFlagAtomSix(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (!((exp == Compound.nil) 
                        || (exp.cdr != Compound.nil) 
                        || !exp.car.equalp(CompoundCache.m17632))) {
                return cframe;
            } else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// The first CallMarker argument must be a DotMarker form; this is where closureid 2
        /// obtains its Str binding.
        /// </summary>
        public Flowable MatchFunctorHead(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.DotMarker)) != null)) {
                return BindAndMatchRest(((Compound)(exp)).cdr, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Binds Str to the first DotMarker argument, whatever it is. It then requires exactly one
        /// more argument, an IdMarker form. Every later Str comparison in closureid 2 tests against
        /// this value.
        /// </summary>
        public Flowable BindAndMatchRest(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((exp != Compound.nil)) {
                cframe = cframe.addBinding(new Binding(SymbolRegistry.Str, ((Flowable)(exp.car))));
                exp = exp.cdr;
            } else {
                return KStream.theEmptyStream;
            }
            if (!((exp == Compound.nil) 
                        || (exp.cdr != Compound.nil))) {
                return MatchFunctorTail(exp.car, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Unwraps the IdMarker form after the bound value.
        /// </summary>
        public Flowable MatchFunctorTail(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.IdMarker)) != null)) {
                return MatchFlagAtomSeven(((Compound)(exp)).cdr, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Its sole argument must be m17622, so this binding DotMarker carries a different constant
        /// from the compared ones, which use m17632.
        /// </summary>
        public Flowable MatchFlagAtomSeven(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (!((exp == Compound.nil) 
                        || (exp.cdr != Compound.nil) 
                        || !exp.car.equalp(CompoundCache.m17622))) {
                return cframe;
            } else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Head check for closureid 2: the first argument must be an IdMarker form.
        /// </summary>
        public Flowable MatchFunctorFirst(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.IdMarker)) != null)) {
                return MatchFlagAtomEight(((Compound)(exp)).cdr, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Its only argument must equal m17652.
        /// </summary>
        public Flowable MatchFlagAtomEight(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (!((exp == Compound.nil) 
                        || (exp.cdr != Compound.nil) 
                        || !exp.car.equalp(CompoundCache.m17652))) {
                return cframe;
            } else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Builds the closureid 2 result in the adjoined environment. It applies the function bound
        /// to CallMarker to (IdMarker(m17652), ParamMarker(ValInArrayMarker(Str,
        /// MinusMarker(DotMarker(Str, IdMarker(m17632)), m15750)))). Each marker name here stands
        /// for applying the function it is bound to, and Str is the matched value. Whichever
        /// alternative matched the last MinusMarker argument, the built expression always uses
        /// m15750 in that place.
        /// </summary>
        public Flowable BuildCompoundExpression(Environment env, Globals globals) {
            Flowable frameresult = env.lookupVariable(SymbolRegistry.CallMarker);
            Flowable endresult = env.lookupVariable(SymbolRegistry.IdMarker);
            Compound endarg = null;
            // The one-element argument list (m17652) is created on first use and stored in
            // CompoundCache.z117653. BuildTopExpression reads the same field, so both reuse one
            // Compound.
            if ((CompoundCache.z117653 != null)) endarg = CompoundCache.z117653; else {
            endarg = new Compound(((Sexp)(CompoundCache.m17652)), Compound.nil);
            CompoundCache.z117653 = endarg;
            }
            // The IdMarker call runs before the lookups below; its result becomes the first
            // argument of the outer CallMarker call.
            Flowable qconstantarg = endresult.apply(endarg, null, globals);
            Flowable qconstantresult2 = env.lookupVariable(SymbolRegistry.ParamMarker);
            Flowable qconstantresult3 = env.lookupVariable(SymbolRegistry.ValInArrayMarker);
            // Str is looked up twice, here and as qconstantresult7; both read the same adjoined
            // environment and so yield the same matched value.
            Flowable qconstantresult4 = env.lookupVariable(SymbolRegistry.Str);
            Flowable qconstantresult5 = env.lookupVariable(SymbolRegistry.MinusMarker);
            Flowable qconstantresult6 = env.lookupVariable(SymbolRegistry.DotMarker);
            Flowable qconstantresult7 = env.lookupVariable(SymbolRegistry.Str);
            Flowable qconstantresult8 = env.lookupVariable(SymbolRegistry.IdMarker);
            Compound qconstantarg2 = null;
            // A second lazily filled list, (m17632), also shared with BuildLookupExpression.
            if ((CompoundCache.m17690 != null)) qconstantarg2 = CompoundCache.m17690; else {
            qconstantarg2 = new Compound(((Sexp)(CompoundCache.m17632)), Compound.nil);
            CompoundCache.m17690 = qconstantarg2;
            }
            // Read inside out: IdMarker on (m17632), DotMarker on (Str, that), MinusMarker on
            // (that, m15750), ValInArrayMarker on (Str, that), ParamMarker on (that), then
            // CallMarker on (qconstantarg, that). Each crossCons onto Compound.nil builds one
            // argument list.
            return frameresult.apply(qconstantarg.crossCons(qconstantresult2.apply(qconstantresult3.apply(qconstantresult4.crossCons(qconstantresult5.apply(qconstantresult6.apply(qconstantresult7.crossCons(qconstantresult8.apply(qconstantarg2, null, globals).crossCons(((Flowable)(Compound.nil)))), null, globals).crossCons(CompoundCache.m15750.crossCons(((Flowable)(Compound.nil)))), null, globals).crossCons(((Flowable)(Compound.nil)))), null, globals).crossCons(((Flowable)(Compound.nil))), null, globals).crossCons(((Flowable)(Compound.nil)))), null, globals);
        }
        
        /// <summary>
        /// Entry match for closureid 1. The first argument must be an IntMarker form with no
        /// arguments. Case 13 then requires exactly one more argument, shaped
        /// ValInArrayMarker(CallMarker(DotMarker(s, IdMarker(m17622)),
        /// ParamMarker(MinusMarker(DotMarker(s, IdMarker(m17632)), t))), z116575), with s bound as
        /// Str and t taking either shape described for closureid 2. Unlike closureid 2, the
        /// ValInArrayMarker form has no ParamMarker wrapper.
        /// </summary>
        public Flowable EvaluateCompoundHead(Compound exp, Environment env, Globals globals) {
            Frame cframe = PairFrame.nil;
            if (exp != Compound.nil) {
                return MatchFunctorEnd(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 13, new object[] { exp.cdr, env, globals }));
            } else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Case 13: exactly one argument must follow the IntMarker form, and it must be a
        /// ValInArrayMarker form.
        /// </summary>
        public Flowable MatchCompoundHead(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (!((exp == Compound.nil) 
                        || (exp.cdr != Compound.nil))) {
                return MatchFunctorFront(exp.car, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Unwraps ValInArrayMarker and matches its argument list.
        /// </summary>
        public Flowable MatchFunctorFront(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.ValInArrayMarker)) != null)) {
                return EvaluateFrontStage(((Compound)(exp)).cdr, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// The first ValInArrayMarker argument must be a CallMarker form; case 12 then checks for
        /// the trailing constant.
        /// </summary>
        public Flowable EvaluateFrontStage(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((exp != Compound.nil)) {
                return MatchFunctorCore(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 12, new object[] { exp.cdr, env, globals }));
            } else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Case 12: exactly one argument, equal to z116575, must follow the CallMarker form.
        /// </summary>
        public Flowable MatchFlagAtomNine(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (!((exp == Compound.nil) 
                        || (exp.cdr != Compound.nil) 
                        || !exp.car.equalp(CompoundCache.z116575))) {
                return cframe;
            } else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Unwraps the CallMarker form.
        /// </summary>
        public Flowable MatchFunctorCore(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.CallMarker)) != null)) {
                return EvaluateCoreStage(((Compound)(exp)).cdr, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Its first argument, a DotMarker form, binds Str before case 11 handles the remainder.
        /// </summary>
        public Flowable EvaluateCoreStage(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((exp != Compound.nil)) {
                return MatchFunctorTailEight(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 11, new object[] { exp.cdr, env, globals }));
            } else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Case 11: one argument remains after the DotMarker, and it must be a ParamMarker form.
        /// </summary>
        public Flowable MatchCompoundCore(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (!((exp == Compound.nil) 
                        || (exp.cdr != Compound.nil))) {
                return MatchFunctorMiddle(exp.car, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Unwraps that ParamMarker form.
        /// </summary>
        public Flowable MatchFunctorMiddle(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.ParamMarker)) != null)) {
                return EvaluateMiddleStage(((Compound)(exp)).cdr, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// It must hold exactly one argument, which must be a MinusMarker form.
        /// </summary>
        public Flowable EvaluateMiddleStage(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (!((exp == Compound.nil) 
                        || (exp.cdr != Compound.nil))) {
                return MatchFunctorMiddleTwo(exp.car, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Unwraps the MinusMarker form.
        /// </summary>
        public Flowable MatchFunctorMiddleTwo(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.MinusMarker)) != null)) {
                return EvaluateMiddleTwo(((Compound)(exp)).cdr, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// The first MinusMarker argument must be DotMarker(s, IdMarker(m17632)), with s equal to
        /// Str. Case 10 then takes the last argument.
        /// </summary>
        public Flowable EvaluateMiddleTwo(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((exp != Compound.nil)) {
                return MatchFunctorTailSix(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 10, new object[] { exp.cdr, env, globals }));
            } else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Case 10: exactly one argument closes the MinusMarker form, and it is tried against two
        /// shapes.
        /// </summary>
        public Flowable MatchCompoundMiddle(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (!((exp == Compound.nil) 
                        || (exp.cdr != Compound.nil))) {
                return EvaluateMiddleThree(exp.car, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Same two-branch split as InterleaveWithPromise. The m15750 test runs now; the CallMarker
        /// shape runs later through case 9, from the same saved frame.
        /// </summary>
        public Flowable EvaluateMiddleThree(Sexp exp, Frame cframe, Environment env, Globals globals) {
            Frame frame = cframe;
            Flowable pairs = null;
            pairs = MatchFlagAtomTen(exp, cframe, env, globals);
            return pairs.interleave(new GenericPromise(this, 9, new object[] { exp, frame, env, globals }));
        }
        
        /// <summary>
        /// Case 9 target: matches the deferred branch as a CallMarker form.
        /// </summary>
        public Flowable MatchSexpMiddle(Sexp exp, Frame cframe, Environment env, Globals globals) {
            return MatchFunctorMiddleThree(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Eager branch: the argument itself must be equalp to m15750.
        /// </summary>
        public Flowable MatchFlagAtomTen(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (!exp.equalp(CompoundCache.m15750)) {
                return KStream.theEmptyStream;
            }
            return cframe;
        }
        
        /// <summary>
        /// Unwraps the deferred CallMarker form.
        /// </summary>
        public Flowable MatchFunctorMiddleThree(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.CallMarker)) != null)) {
                return EvaluateMiddleFour(((Compound)(exp)).cdr, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Its first argument must be IdMarker(m17628); case 8 handles the rest.
        /// </summary>
        public Flowable EvaluateMiddleFour(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((exp != Compound.nil)) {
                return MatchFunctorTailFive(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 8, new object[] { exp.cdr, env, globals }));
            } else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Case 8: a single ParamMarker argument must follow.
        /// </summary>
        public Flowable MatchCompoundTail(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (!((exp == Compound.nil) 
                        || (exp.cdr != Compound.nil))) {
                return MatchFunctorTailTwo(exp.car, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Unwraps that ParamMarker form.
        /// </summary>
        public Flowable MatchFunctorTailTwo(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.ParamMarker)) != null)) {
                return EvaluateTailStage(((Compound)(exp)).cdr, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Its first argument must be DotMarker(s, IdMarker(m17632)), with s equal to Str; case 7
        /// checks what follows.
        /// </summary>
        public Flowable EvaluateTailStage(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((exp != Compound.nil)) {
                return MatchFunctorTailThree(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 7, new object[] { exp.cdr, env, globals }));
            } else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Case 7: exactly one more argument, equal to m15750.
        /// </summary>
        public Flowable MatchFlagAtomEleven(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (!((exp == Compound.nil) 
                        || (exp.cdr != Compound.nil) 
                        || !exp.car.equalp(CompoundCache.m15750))) {
                return cframe;
            } else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Requires a DotMarker form.
        /// </summary>
        public Flowable MatchFunctorTailThree(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.DotMarker)) != null)) {
                return MatchBindingTail(((Compound)(exp)).cdr, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Tests the DotMarker's first argument against Str and requires a single trailing IdMarker
        /// form; no binding is added here.
        /// </summary>
        public Flowable MatchBindingTail(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (!((exp == Compound.nil) 
                        || !cframe.getBinding(SymbolRegistry.Str).firstValue().equalp(exp.car))) {
                exp = exp.cdr;
            } else {
                return KStream.theEmptyStream;
            }
            if (!((exp == Compound.nil) 
                        || (exp.cdr != Compound.nil))) {
                return MatchFunctorTailFour(exp.car, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Unwraps that IdMarker form.
        /// </summary>
        public Flowable MatchFunctorTailFour(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.IdMarker)) != null)) {
                return MatchFlagAtomTwelve(((Compound)(exp)).cdr, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Its only argument must be m17632.
        /// </summary>
        public Flowable MatchFlagAtomTwelve(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (!((exp == Compound.nil) 
                        || (exp.cdr != Compound.nil) 
                        || !exp.car.equalp(CompoundCache.m17632))) {
                return cframe;
            } else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// The deferred CallMarker's head must be an IdMarker form.
        /// </summary>
        public Flowable MatchFunctorTailFive(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.IdMarker)) != null)) {
                return MatchFlagAtomThirteen(((Compound)(exp)).cdr, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Its only argument must be m17628.
        /// </summary>
        public Flowable MatchFlagAtomThirteen(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (!((exp == Compound.nil) 
                        || (exp.cdr != Compound.nil) 
                        || !exp.car.equalp(CompoundCache.m17628))) {
                return cframe;
            } else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// The first MinusMarker argument must be a DotMarker form.
        /// </summary>
        public Flowable MatchFunctorTailSix(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.DotMarker)) != null)) {
                return MatchBindingTailTwo(((Compound)(exp)).cdr, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Compares the first DotMarker argument with Str's value, then requires exactly one
        /// IdMarker form after it.
        /// </summary>
        public Flowable MatchBindingTailTwo(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (!((exp == Compound.nil) 
                        || !cframe.getBinding(SymbolRegistry.Str).firstValue().equalp(exp.car))) {
                exp = exp.cdr;
            } else {
                return KStream.theEmptyStream;
            }
            if (!((exp == Compound.nil) 
                        || (exp.cdr != Compound.nil))) {
                return MatchFunctorTailSeven(exp.car, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Unwraps that IdMarker form.
        /// </summary>
        public Flowable MatchFunctorTailSeven(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.IdMarker)) != null)) {
                return MatchFlagAtomFourteen(((Compound)(exp)).cdr, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Requires the sole argument m17632.
        /// </summary>
        public Flowable MatchFlagAtomFourteen(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (!((exp == Compound.nil) 
                        || (exp.cdr != Compound.nil) 
                        || !exp.car.equalp(CompoundCache.m17632))) {
                return cframe;
            } else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// The first CallMarker argument must be a DotMarker form; for closureid 1, this is where
        /// Str is bound.
        /// </summary>
        public Flowable MatchFunctorTailEight(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.DotMarker)) != null)) {
                return MatchBindingTailThree(((Compound)(exp)).cdr, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Binds Str to the first DotMarker argument and requires a single IdMarker form after it.
        /// The Str comparisons later in closureid 1 read this value.
        /// </summary>
        public Flowable MatchBindingTailThree(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((exp != Compound.nil)) {
                cframe = cframe.addBinding(new Binding(SymbolRegistry.Str, ((Flowable)(exp.car))));
                exp = exp.cdr;
            } else {
                return KStream.theEmptyStream;
            }
            if (!((exp == Compound.nil) 
                        || (exp.cdr != Compound.nil))) {
                return MatchFunctorTailNine(exp.car, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Unwraps that IdMarker form.
        /// </summary>
        public Flowable MatchFunctorTailNine(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.IdMarker)) != null)) {
                return MatchFlagAtomFifteen(((Compound)(exp)).cdr, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Its sole argument must be m17622.
        /// </summary>
        public Flowable MatchFlagAtomFifteen(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (!((exp == Compound.nil) 
                        || (exp.cdr != Compound.nil) 
                        || !exp.car.equalp(CompoundCache.m17622))) {
                return cframe;
            } else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Head check for closureid 1: the first argument must be an IntMarker form.
        /// </summary>
        public Flowable MatchFunctorEnd(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.IntMarker)) != null)) {
                return MatchNilEnd(((Compound)(exp)).cdr, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Succeeds only when the IntMarker form has no arguments at all; IntMarker(x) yields the
        /// empty stream.
        /// </summary>
        public Flowable MatchNilEnd(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((exp == Compound.nil)) {
                return cframe;
            } else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Builds the closureid 1 result. It applies the function bound to CastMarker to
        /// (IntMarker(), ValInArrayMarker(Str, MinusMarker(DotMarker(Str, IdMarker(m17632)),
        /// m15750))), where IntMarker's function is applied to the empty list. It reuses the
        /// CompoundCache.m17690 list shared with BuildCompoundExpression.
        /// </summary>
        public Flowable BuildLookupExpression(Environment env, Globals globals) {
            Flowable frameresult = env.lookupVariable(SymbolRegistry.CastMarker);
            Flowable constantresult = env.lookupVariable(SymbolRegistry.IntMarker);
            Flowable qconstantresult = env.lookupVariable(SymbolRegistry.ValInArrayMarker);
            Flowable qconstantresult2 = env.lookupVariable(SymbolRegistry.Str);
            Flowable qconstantresult3 = env.lookupVariable(SymbolRegistry.MinusMarker);
            Flowable qconstantresult4 = env.lookupVariable(SymbolRegistry.DotMarker);
            Flowable qconstantresult5 = env.lookupVariable(SymbolRegistry.Str);
            Flowable qconstantresult6 = env.lookupVariable(SymbolRegistry.IdMarker);
            Compound qconstantarg = null;
            // Filled on first use; whichever Build method runs first stores the list, and later
            // calls reuse it.
            if ((CompoundCache.m17690 != null)) qconstantarg = CompoundCache.m17690; else {
            qconstantarg = new Compound(((Sexp)(CompoundCache.m17632)), Compound.nil);
            CompoundCache.m17690 = qconstantarg;
            }
            // Apart from CastMarker at the top, IntMarker() as the first argument and the absence
            // of the ParamMarker wrapper, this nests the same calls as BuildCompoundExpression.
            return frameresult.apply(constantresult.apply(((Compound)(Compound.nil)), null, globals).crossCons(qconstantresult.apply(qconstantresult2.crossCons(qconstantresult3.apply(qconstantresult4.apply(qconstantresult5.crossCons(qconstantresult6.apply(qconstantarg, null, globals).crossCons(((Flowable)(Compound.nil)))), null, globals).crossCons(CompoundCache.m15750.crossCons(((Flowable)(Compound.nil)))), null, globals).crossCons(((Flowable)(Compound.nil)))), null, globals).crossCons(((Flowable)(Compound.nil)))), null, globals);
        }
        
        /// <summary>
        /// Entry match for closureid 0. The first argument must be IdMarker(m17652), as in
        /// closureid 2. Case 5 then requires one argument shaped
        /// ParamMarker(ValInArrayMarker(CallMarker(DotMarker(s, IdMarker(m17622)), ParamMarker(v,
        /// t)), z116575)). Here s is bound as Str, v is bound as Start without any test, and t is
        /// either m15750 or the CallMarker shape.
        /// </summary>
        public Flowable EvaluateTopLevel(Compound exp, Environment env, Globals globals) {
            Frame cframe = PairFrame.nil;
            if (exp != Compound.nil) {
                return MatchFunctorTopFourteen(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 5, new object[] { exp.cdr, env, globals }));
            } else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Case 5: the remainder after the IdMarker head must be a single ParamMarker form.
        /// </summary>
        public Flowable MatchTopCompound(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (!((exp == Compound.nil) 
                        || (exp.cdr != Compound.nil))) {
                return MatchFunctorTop(exp.car, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Unwraps the outer ParamMarker form.
        /// </summary>
        public Flowable MatchFunctorTop(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.ParamMarker)) != null)) {
                return MatchCompoundTop(((Compound)(exp)).cdr, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// That ParamMarker takes exactly one argument, which must be a ValInArrayMarker form.
        /// </summary>
        public Flowable MatchCompoundTop(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (!((exp == Compound.nil) 
                        || (exp.cdr != Compound.nil))) {
                return MatchFunctorTopTwo(exp.car, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Unwraps ValInArrayMarker.
        /// </summary>
        public Flowable MatchFunctorTopTwo(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.ValInArrayMarker)) != null)) {
                return EvaluateTopStage(((Compound)(exp)).cdr, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Its first argument must be a CallMarker form; case 4 then checks for the trailing
        /// z116575.
        /// </summary>
        public Flowable EvaluateTopStage(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((exp != Compound.nil)) {
                return MatchFunctorTopFive(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 4, new object[] { exp.cdr, env, globals }));
            } else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Case 4: exactly one argument, equal to z116575, must follow the CallMarker form.
        /// </summary>
        public Flowable MatchFlagAtomOne(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (!((exp == Compound.nil) 
                        || (exp.cdr != Compound.nil) 
                        || !exp.car.equalp(CompoundCache.z116575))) {
                return cframe;
            } else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Unwraps the CallMarker form.
        /// </summary>
        public Flowable MatchFunctorTopFive(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.CallMarker)) != null)) {
                return EvaluateTopThree(((Compound)(exp)).cdr, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Its first argument, DotMarker(s, IdMarker(m17622)), binds Str; case 3 handles the second
        /// argument.
        /// </summary>
        public Flowable EvaluateTopThree(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((exp != Compound.nil)) {
                return MatchFunctorTopTwelve(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 3, new object[] { exp.cdr, env, globals }));
            } else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Case 3: exactly one more CallMarker argument, which must be a ParamMarker form.
        /// </summary>
        public Flowable MatchCompoundTopTwo(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (!((exp == Compound.nil) 
                        || (exp.cdr != Compound.nil))) {
                return MatchFunctorTopSix(exp.car, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Unwraps that inner ParamMarker form.
        /// </summary>
        public Flowable MatchFunctorTopSix(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.ParamMarker)) != null)) {
                return BindTopMatch(((Compound)(exp)).cdr, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Binds Start to the first inner ParamMarker argument with no check; for example,
        /// ParamMarker(v, m15750) gives Start = v. It then requires exactly one more argument,
        /// which is tried against two shapes.
        /// </summary>
        public Flowable BindTopMatch(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((exp != Compound.nil)) {
                cframe = cframe.addBinding(new Binding(SymbolRegistry.Start, ((Flowable)(exp.car))));
                exp = exp.cdr;
            } else {
                return KStream.theEmptyStream;
            }
            if (!((exp == Compound.nil) 
                        || (exp.cdr != Compound.nil))) {
                return EvaluateTopEight(exp.car, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Two-branch split: the m15750 test runs eagerly, and the CallMarker shape is deferred
        /// through case 2. Both start from the frame that already holds Str and Start.
        /// </summary>
        public Flowable EvaluateTopEight(Sexp exp, Frame cframe, Environment env, Globals globals) {
            Frame frame = cframe;
            Flowable pairs = null;
            pairs = MatchSexpTop(exp, cframe, env, globals);
            return pairs.interleave(new GenericPromise(this, 2, new object[] { exp, frame, env, globals }));
        }
        
        /// <summary>
        /// Case 2 target: matches the deferred branch as a CallMarker form.
        /// </summary>
        public Flowable EvaluateTopFour(Sexp exp, Frame cframe, Environment env, Globals globals) {
            return MatchFunctorTopSeven(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Eager branch: the whole argument must be equalp to m15750.
        /// </summary>
        public Flowable MatchSexpTop(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (!exp.equalp(CompoundCache.m15750)) {
                return KStream.theEmptyStream;
            }
            return cframe;
        }
        
        /// <summary>
        /// Unwraps the deferred CallMarker form.
        /// </summary>
        public Flowable MatchFunctorTopSeven(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.CallMarker)) != null)) {
                return EvaluateTopFive(((Compound)(exp)).cdr, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Its first argument must be IdMarker(m17628); case 1 continues with the rest.
        /// </summary>
        public Flowable EvaluateTopFive(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((exp != Compound.nil)) {
                return MatchFunctorTopEleven(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 1, new object[] { exp.cdr, env, globals }));
            } else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Case 1: exactly one ParamMarker argument must follow.
        /// </summary>
        public Flowable MatchCompoundTopThree(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (!((exp == Compound.nil) 
                        || (exp.cdr != Compound.nil))) {
                return MatchFunctorTopEight(exp.car, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Unwraps that ParamMarker form.
        /// </summary>
        public Flowable MatchFunctorTopEight(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.ParamMarker)) != null)) {
                return EvaluateTopSix(((Compound)(exp)).cdr, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Its first argument must be DotMarker(s, IdMarker(m17632)), with s equal to Str; case 0
        /// checks the last argument.
        /// </summary>
        public Flowable EvaluateTopSix(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((exp != Compound.nil)) {
                return MatchFunctorTopNine(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 0, new object[] { exp.cdr, env, globals }));
            } else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Case 0: exactly one more argument, equal to m15750.
        /// </summary>
        public Flowable MatchFlagAtomSeventeen(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (!((exp == Compound.nil) 
                        || (exp.cdr != Compound.nil) 
                        || !exp.car.equalp(CompoundCache.m15750))) {
                return cframe;
            } else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Requires a DotMarker form.
        /// </summary>
        public Flowable MatchFunctorTopNine(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.DotMarker)) != null)) {
                return MatchBindingTopTwo(((Compound)(exp)).cdr, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Compares its first argument with Str's value, then requires a single IdMarker form.
        /// </summary>
        public Flowable MatchBindingTopTwo(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (!((exp == Compound.nil) 
                        || !cframe.getBinding(SymbolRegistry.Str).firstValue().equalp(exp.car))) {
                exp = exp.cdr;
            } else {
                return KStream.theEmptyStream;
            }
            if (!((exp == Compound.nil) 
                        || (exp.cdr != Compound.nil))) {
                return MatchFunctorTopTen(exp.car, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Unwraps that IdMarker form.
        /// </summary>
        public Flowable MatchFunctorTopTen(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.IdMarker)) != null)) {
                return MatchFlagAtomEighteen(((Compound)(exp)).cdr, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Its sole argument must be m17632.
        /// </summary>
        public Flowable MatchFlagAtomEighteen(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (!((exp == Compound.nil) 
                        || (exp.cdr != Compound.nil) 
                        || !exp.car.equalp(CompoundCache.m17632))) {
                return cframe;
            } else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// The deferred CallMarker's head must be an IdMarker form.
        /// </summary>
        public Flowable MatchFunctorTopEleven(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.IdMarker)) != null)) {
                return MatchFlagAtomNineteen(((Compound)(exp)).cdr, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Its sole argument must be m17628.
        /// </summary>
        public Flowable MatchFlagAtomNineteen(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (!((exp == Compound.nil) 
                        || (exp.cdr != Compound.nil) 
                        || !exp.car.equalp(CompoundCache.m17628))) {
                return cframe;
            } else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// The first CallMarker argument must be a DotMarker form.
        /// </summary>
        public Flowable MatchFunctorTopTwelve(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.DotMarker)) != null)) {
                return MatchBindingTopThree(((Compound)(exp)).cdr, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Binds Str to the first DotMarker argument, then requires a single IdMarker form after
        /// it.
        /// </summary>
        public Flowable MatchBindingTopThree(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((exp != Compound.nil)) {
                cframe = cframe.addBinding(new Binding(SymbolRegistry.Str, ((Flowable)(exp.car))));
                exp = exp.cdr;
            } else {
                return KStream.theEmptyStream;
            }
            if (!((exp == Compound.nil) 
                        || (exp.cdr != Compound.nil))) {
                return MatchFunctorTopThirteen(exp.car, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Unwraps that IdMarker form.
        /// </summary>
        public Flowable MatchFunctorTopThirteen(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.IdMarker)) != null)) {
                return MatchFlagAtomTwenty(((Compound)(exp)).cdr, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Its sole argument must be m17622.
        /// </summary>
        public Flowable MatchFlagAtomTwenty(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (!((exp == Compound.nil) 
                        || (exp.cdr != Compound.nil) 
                        || !exp.car.equalp(CompoundCache.m17622))) {
                return cframe;
            } else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Head check for closureid 0: the first argument must be an IdMarker form.
        /// </summary>
        public Flowable MatchFunctorTopFourteen(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.IdMarker)) != null)) {
                return MatchFlagAtomTwentyOne(((Compound)(exp)).cdr, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Its sole argument must be m17652.
        /// </summary>
        public Flowable MatchFlagAtomTwentyOne(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (!((exp == Compound.nil) 
                        || (exp.cdr != Compound.nil) 
                        || !exp.car.equalp(CompoundCache.m17652))) {
                return cframe;
            } else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Builds the closureid 0 result by applying CallMarker's function to (IdMarker(m17652),
        /// ParamMarker(ValInArrayMarker(Str, Start))). Only Str and Start carry data from the match
        /// into the output.
        /// </summary>
        public Flowable BuildTopExpression(Environment env, Globals globals) {
            Flowable frameresult = env.lookupVariable(SymbolRegistry.CallMarker);
            Flowable endresult = env.lookupVariable(SymbolRegistry.IdMarker);
            Compound endarg = null;
            if ((CompoundCache.z117653 != null)) endarg = CompoundCache.z117653; else {
            endarg = new Compound(((Sexp)(CompoundCache.m17652)), Compound.nil);
            CompoundCache.z117653 = endarg;
            }
            return frameresult.apply(endresult.apply(endarg, null, globals).crossCons(env.lookupVariable(SymbolRegistry.ParamMarker).apply(env.lookupVariable(SymbolRegistry.ValInArrayMarker).apply(env.lookupVariable(SymbolRegistry.Str).crossCons(env.lookupVariable(SymbolRegistry.Start).crossCons(((Flowable)(Compound.nil)))), null, globals).crossCons(((Flowable)(Compound.nil))), null, globals).crossCons(((Flowable)(Compound.nil)))), null, globals);
        }
        
        /// <summary>
        /// Dispatch target for every continuation and promise created in this class. label selects
        /// the step, state holds the values captured when the continuation was created, and arg is
        /// the item the stream delivers: a frame in most cases, a guard value in case 23. Labels
        /// 25, 22, 14 and 6 build a result; the others resume matching.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg) {
            Flowable returnvalue = null;
            switch (label) {
            // Result builder for closureid 3 when apply received CallXOperator. It adjoins
            // arg.getHead() to this closure's env, routing the result through the shared
            // InternalFunction.addjoinresult field before building with it.
            case 25:
            InternalFunction.addjoinresult = env.adjoin(((Frame)(arg.getHead())));
            returnvalue = ApplyLookupPair(InternalFunction.addjoinresult, ((Globals)(state[0])));
            break;
            // Matching continuations such as this one take the next frame from arg and the pending
            // argument list, env and globals from state[0], state[1] and state[2].
            case 24:
            returnvalue = MatchSingleCompound(((Compound)(state[0])), ((Frame)(arg)), ((Environment)(state[1])), ((Globals)(state[2])));
            break;
            // Guard filter from ApplyMatchResult: a non-FALSE guard value yields the saved frame,
            // while FALSE returns the empty stream at once, skipping the shared return.
            case 23:
            if ((arg != Globals.FALSE)) {
            returnvalue = ((Flowable)(state[0]));
            } else {
            return KStream.theEmptyStream;
            }
            break;
            // Result builder for closureid 2; its frame handling matches case 25.
            case 22:
            InternalFunction.addjoinresult = env.adjoin(((Frame)(arg.getHead())));
            returnvalue = BuildCompoundExpression(InternalFunction.addjoinresult, ((Globals)(state[0])));
            break;
            case 21:
            returnvalue = MatchSingleOperandStage(((Compound)(state[0])), ((Frame)(arg)), ((Environment)(state[1])), ((Globals)(state[2])));
            break;
            case 20:
            returnvalue = MatchFlagAtomTwo(((Compound)(state[0])), ((Frame)(arg)), ((Environment)(state[1])), ((Globals)(state[2])));
            break;
            case 19:
            returnvalue = EvaluateSingleStage(((Compound)(state[0])), ((Frame)(arg)), ((Environment)(state[1])), ((Globals)(state[2])));
            break;
            case 18:
            returnvalue = MatchSingleDispatch(((Compound)(state[0])), ((Frame)(arg)), ((Environment)(state[1])), ((Globals)(state[2])));
            break;
            // Promise cases 17, 9 and 2 ignore arg and rebuild the deferred match from the four
            // state slots (exp, frame, env, globals).
            case 17:
            returnvalue = DelegateSequenceMatch(((Sexp)(state[0])), ((Frame)(state[1])), ((Environment)(state[2])), ((Globals)(state[3])));
            break;
            case 16:
            returnvalue = MatchSingleStage(((Compound)(state[0])), ((Frame)(arg)), ((Environment)(state[1])), ((Globals)(state[2])));
            break;
            case 15:
            returnvalue = MatchFlagAtomThree(((Compound)(state[0])), ((Frame)(arg)), ((Environment)(state[1])), ((Globals)(state[2])));
            break;
            // Result builder for closureid 1.
            case 14:
            InternalFunction.addjoinresult = env.adjoin(((Frame)(arg.getHead())));
            returnvalue = BuildLookupExpression(InternalFunction.addjoinresult, ((Globals)(state[0])));
            break;
            case 13:
            returnvalue = MatchCompoundHead(((Compound)(state[0])), ((Frame)(arg)), ((Environment)(state[1])), ((Globals)(state[2])));
            break;
            case 12:
            returnvalue = MatchFlagAtomNine(((Compound)(state[0])), ((Frame)(arg)), ((Environment)(state[1])), ((Globals)(state[2])));
            break;
            case 11:
            returnvalue = MatchCompoundCore(((Compound)(state[0])), ((Frame)(arg)), ((Environment)(state[1])), ((Globals)(state[2])));
            break;
            case 10:
            returnvalue = MatchCompoundMiddle(((Compound)(state[0])), ((Frame)(arg)), ((Environment)(state[1])), ((Globals)(state[2])));
            break;
            case 9:
            returnvalue = MatchSexpMiddle(((Sexp)(state[0])), ((Frame)(state[1])), ((Environment)(state[2])), ((Globals)(state[3])));
            break;
            case 8:
            returnvalue = MatchCompoundTail(((Compound)(state[0])), ((Frame)(arg)), ((Environment)(state[1])), ((Globals)(state[2])));
            break;
            case 7:
            returnvalue = MatchFlagAtomEleven(((Compound)(state[0])), ((Frame)(arg)), ((Environment)(state[1])), ((Globals)(state[2])));
            break;
            // Result builder for closureid 0.
            case 6:
            InternalFunction.addjoinresult = env.adjoin(((Frame)(arg.getHead())));
            returnvalue = BuildTopExpression(InternalFunction.addjoinresult, ((Globals)(state[0])));
            break;
            case 5:
            returnvalue = MatchTopCompound(((Compound)(state[0])), ((Frame)(arg)), ((Environment)(state[1])), ((Globals)(state[2])));
            break;
            case 4:
            returnvalue = MatchFlagAtomOne(((Compound)(state[0])), ((Frame)(arg)), ((Environment)(state[1])), ((Globals)(state[2])));
            break;
            case 3:
            returnvalue = MatchCompoundTopTwo(((Compound)(state[0])), ((Frame)(arg)), ((Environment)(state[1])), ((Globals)(state[2])));
            break;
            case 2:
            returnvalue = EvaluateTopFour(((Sexp)(state[0])), ((Frame)(state[1])), ((Environment)(state[2])), ((Globals)(state[3])));
            break;
            case 1:
            returnvalue = MatchCompoundTopThree(((Compound)(state[0])), ((Frame)(arg)), ((Environment)(state[1])), ((Globals)(state[2])));
            break;
            case 0:
            returnvalue = MatchFlagAtomSeventeen(((Compound)(state[0])), ((Frame)(arg)), ((Environment)(state[1])), ((Globals)(state[2])));
            break;
		}
            // A label with no matching case leaves returnvalue null.
            return returnvalue;
    }
    
    /// <summary>
    /// Selects which of the four patterns apply uses; it is set by the constructor and carried over
    /// by getcopy.
    /// </summary>
    public int closureid = 0;

        /// <summary>
        /// Stores cid as closureid and passes env to the ClosureAtom base, where matching and
        /// building later read it.
        /// </summary>
        public PatternMatchClosure2(int cid, Environment env, Globals globals) : 
                base(env) {
            this.closureid = cid;
        }
        
        /// <summary>
        /// Matches args against the pattern chosen by closureid and returns the built expression.
        /// When exp is not CallXOperator, only the first matching frame, lony.getHead(), is used
        /// and one result is built directly. With CallXOperator, every frame is flatmapped through
        /// a builder case, giving a stream of results.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals) {
            Flowable returnvalue = null;
            Flowable lony = null;
            switch (closureid) {
            case 3:
            lony = EvaluateHeadThenRest(args, env, globals);
            if ((lony != KStream.theEmptyStream)) {
            // exp is compared by reference with the CallXOperator symbol, so only that exact
            // object selects the stream-of-results mode.
            if ((exp != SymbolRegistry.CallXOperator)) {
            returnvalue = ApplyLookupPair(env.adjoin(((Frame)(lony.getHead()))), globals);
            } else {
            returnvalue = lony.flatmap(new GenericInternalFunction(this, 25, new object[] { globals }));
            }
            }
            break;
            case 2:
            lony = EvaluateSeqHeadStage(args, env, globals);
            if ((lony != KStream.theEmptyStream)) {
            if ((exp != SymbolRegistry.CallXOperator)) {
            returnvalue = BuildCompoundExpression(env.adjoin(((Frame)(lony.getHead()))), globals);
            } else {
            returnvalue = lony.flatmap(new GenericInternalFunction(this, 22, new object[] { globals }));
            }
            }
            break;
            case 1:
            lony = EvaluateCompoundHead(args, env, globals);
            if ((lony != KStream.theEmptyStream)) {
            if ((exp != SymbolRegistry.CallXOperator)) {
            returnvalue = BuildLookupExpression(env.adjoin(((Frame)(lony.getHead()))), globals);
            } else {
            returnvalue = lony.flatmap(new GenericInternalFunction(this, 14, new object[] { globals }));
            }
            }
            break;
            case 0:
            lony = EvaluateTopLevel(args, env, globals);
            if ((lony != KStream.theEmptyStream)) {
            if ((exp != SymbolRegistry.CallXOperator)) {
            returnvalue = BuildTopExpression(env.adjoin(((Frame)(lony.getHead()))), globals);
            } else {
            returnvalue = lony.flatmap(new GenericInternalFunction(this, 6, new object[] { globals }));
            }
            }
            break;
            }
            // Fallback when no frame matched: CallXOperator gets the empty stream, a SymbolAtom
            // exp is returned unchanged, and anything else raises OutOfTheLanguageException
            // carrying exp.
            if ((lony == KStream.theEmptyStream)) {
            if ((exp == SymbolRegistry.CallXOperator)) {
            returnvalue = KStream.theEmptyStream;
            } else if ((exp is SymbolAtom)) {
            returnvalue = exp;
            } else {
            throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
            }
            }
            return returnvalue;
        }
        
        /// <summary>
        /// Rebinds the same pattern to another environment. Matching and building read the
        /// environment held by the base class, so the copy resolves marker functions and variables
        /// there.
        /// </summary>
        public override ClosureAtom getcopy(Environment env) {
            return new PatternMatchClosure2(this.closureid, env, null);
        }
    }
}
