/*
 * Matches argument lists against fixed shapes and builds calls from them. Each instance has a
 * `closureid` (0–3) that picks one of four behaviours in `apply`. Each behaviour first matches the
 * arguments into a frame of named bindings. If that works, it evaluates a call in the closure's
 * environment extended with that frame. Some steps return lazy streams of frames and finish later
 * through `GenericPromise` or `GenericInternalFunction`, which call back into `call` with an
 * integer label and a state array. Each state array's layout must match the casts in the `call`
 * case for its label. Closure 1 is created by closure 0 and handed to `MapSegment`.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot_mtq {
    /// <summary>
    /// `call` handles labels 0 to 4: 0 binds Id, 1 builds the non-definition call, 2 matches the
    /// typed dot, 3 binds Ref2 and Id, and 4 builds the optimized application. `apply` handles
    /// closure ids 0 to 3. A frame is returned directly as a stream of frames, and
    /// `KStream.theEmptyStream` means "no match". Every match failure is detected by reference
    /// comparison with that object.
    /// </summary>
    [System.Serializable]
    public class QueryClosure2 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        /// <summary>
        /// Needs exactly three arguments. The first is bound to Functor and the second to Ref1. The
        /// third must pass `wfeCheckExpression` and then have the form keyword, x, y, where the
        /// keyword is DotSymbol or TypeDotSymbol. For example, args (f r (. a b)) bind Functor=f,
        /// Ref1=r, Ref2=a and Id=b. The result is a stream of the finished frames, or the empty
        /// stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildFrameAndEvaluate(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Frames are extended by reassignment because `addBinding`'s return value is what
            // carries the new binding. The search starts from the empty `PairFrame.nil`.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // The end of the argument list is found by reference comparison with `Compound.nil`.
            // Running out before the Functor slot is filled fails the match.
            bool failed = (object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            if (!failed) {
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Functor, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
            } else {
                // Every early exit returns the shared empty stream. This is the exact object
                // `apply` compares against to decide the match failed.
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            failed = (object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            if (!failed) {
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Ref1, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // The third element must exist and must be the last one. So two arguments fail, and
            // four arguments also fail.
            failed = (object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !((object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
            if (!failed) {
                return CheckAndEvaluateExpression(exp.car, frame, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// `wfeCheckExpression` returns null to reject the expression. Otherwise it returns the
        /// form that is used from here on, and that form is treated as a list.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckAndEvaluateExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp)) != null) {
                return ApplyToRemainingExpressions((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Splits the checked list into a head and a tail. The head must be one of the two dot
        /// keywords. The tail is handed, through label 3, to `ExtendFrameWithTwoBindings` for every
        /// frame the head match produces. An empty list gives no frames.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyToRemainingExpressions(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                // Yields the current frame, unchanged, for each way the head matches a dot
                // keyword. Otherwise it yields nothing.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable headStream = InterleaveWithPromise(exp.car, cframe, env, globals);
                QueryClosure2 flatmapclosure = this;
                // Label 3 makes `call` run `ExtendFrameWithTwoBindings`. State slots 0–2 must stay
                // tail, env, globals, in that order.
                int flatmaplabel = 3;
                object[] flatmapstate = new object[3];
                flatmapstate[0] = exp.cdr;
                flatmapstate[1] = env;
                flatmapstate[2] = globals;
                return headStream.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)flatmapclosure, flatmaplabel, flatmapstate));
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Receives a frame from the keyword match as `cframe`, and `exp` is the list after the
        /// keyword. It needs exactly two elements, bound as Ref2 then Id. For example, (a b) gives
        /// Ref2=a, Id=b, while (a) or (a b c) gives the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExtendFrameWithTwoBindings(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp.Length() == 2) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Ref2, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Id, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Tries both keyword forms against the same expression. `MatchFirstKeyword` runs now.
        /// `MatchSecondKeyword` is wrapped in a promise (label 2) and is only run when the
        /// interleaved stream reaches it.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveWithPromise(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // The frame is captured before any matching, so the delayed second alternative starts
            // from the same bindings as the first.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame savedFrame = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable matched = null;
            matched = MatchFirstKeyword(exp, cframe, env, globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable firstStream = matched;
            QueryClosure2 promiseClosure = this;
            int promiseLabel = 2;
            // Slot order exp, frame, env, globals matches the casts in `call` case 2.
            object[] promiseState = new object[4];
            promiseState[0] = exp;
            promiseState[1] = savedFrame;
            promiseState[2] = env;
            promiseState[3] = globals;
            return firstStream.interleave((Zenletia.Kablok.Runtime.evaluator.streams.Forzable)new Zenletia.Kablok.Runtime.utils.GenericPromise((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)promiseClosure, promiseLabel, promiseState));
        }
        /// <summary>
        /// Succeeds, returning the frame unchanged, when `exp` is TypeDotSymbol itself or a typed
        /// expression whose inner expression equals TypeDotSymbol. Anything else gives the empty
        /// stream. No binding is added.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSecondKeyword(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!(exp.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Symbols.TypeDotSymbol) ? true : exp.typedExpressionp() && exp.getExpression().equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Symbols.TypeDotSymbol))) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return cframe;
        }
        /// <summary>
        /// Same test as `MatchSecondKeyword`, but for DotSymbol: it matches either the bare symbol
        /// or a typed expression wrapping it.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstKeyword(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!(exp.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Symbols.DotSymbol) ? true : exp.typedExpressionp() && exp.getExpression().equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Symbols.DotSymbol))) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return cframe;
        }
        /// <summary>
        /// Evaluates the Functor in an optimized copy of `env` via Eval. The resulting function is
        /// applied to two arguments: the result of ComposeDots on (Functor Ref1 Ref2), and Id. So
        /// for Functor=f, Ref1=r, Ref2=a, Id=b it applies (eval f env') to ((ComposeDots f r a) b).
        /// All four names must be bound in `env`.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildOptimizedApplication(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(Symbols.Eval).apply(env.lookupVariable(Symbols.Functor).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.optimize()).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).apply(env.lookupVariable(Symbols.ComposeDots).apply(env.lookupVariable(Symbols.Functor).crossCons(env.lookupVariable(Symbols.Ref1).crossCons(env.lookupVariable(Symbols.Ref2).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(Symbols.Id).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
        }
        /// <summary>
        /// Needs exactly three arguments: Functor, then Ref, then a third expression passed to
        /// `DispatchFunctorBody`. Length checks work the same way as in `BuildFrameAndEvaluate`.
        /// Any other count gives the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTwoAndDispatch(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            bool failed = (object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            if (!failed) {
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Functor, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            failed = (object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            if (!failed) {
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Ref, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            failed = (object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !((object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
            if (!failed) {
                // The third argument is not yet checked here. `DispatchFunctorBody` tests its
                // shape and binds from it.
                return DispatchFunctorBody(exp.car, frame, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// First checks that the expression is an IdSymbol functor form with exactly one argument,
        /// which is bound to Name2. Then label 0 adds Id to each resulting frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DispatchFunctorBody(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable checkedStream = null;
            checkedStream = CheckFunctorAndBind(exp, cframe, env, globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable frameStream = checkedStream;
            QueryClosure2 flatmapclosure = this;
            int flatmaplabel = 0;
            object[] flatmapstate = new object[3];
            // Slot 0 holds the original third argument, not the form returned by
            // `wfeFunctorCheckExpression`. So Id is bound to the whole expression, while Name2
            // holds only its single argument.
            flatmapstate[0] = exp;
            flatmapstate[1] = env;
            flatmapstate[2] = globals;
            return frameStream.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)flatmapclosure, flatmaplabel, flatmapstate));
        }
        /// <summary>
        /// Runs once per frame from `CheckFunctorAndBind`. `exp` here is the unchecked third
        /// argument saved in the state array.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddSingleBinding(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Id, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp));
            return cframe;
        }
        /// <summary>
        /// A null from `wfeFunctorCheckExpression` rejects the expression. Otherwise the returned
        /// form is a list whose head is dropped, leaving the argument list for
        /// `BindSingleArgument`.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckFunctorAndBind(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Symbols.IdSymbol)) != null) {
                return BindSingleArgument(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Needs exactly one remaining element: a non-empty list with nothing after its first
        /// element. For example, (x) binds Name2=x, while () or (x y) gives the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : !((object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Name2, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Evaluates Functor in an optimized copy of `env` through Eval. The result is applied to
        /// (Ref Id), so the call takes two arguments. Ref and Id must both be bound in `env`.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildNonDefinitionCall(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(Symbols.Eval).apply(env.lookupVariable(Symbols.Functor).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.optimize()).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).apply(env.lookupVariable(Symbols.Ref).crossCons(env.lookupVariable(Symbols.Id).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
        }
        /// <summary>
        /// Needs exactly two arguments, bound as FunctionRef then Exps. Any other length gives the
        /// empty stream, so `apply` never reaches `DefineLocalBindings`.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CreateLetFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (exp.Length() == 2) {
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.FunctionRef, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Exps, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                return frame;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Defines six variables in `env` by looking FunctionRef up through SymbolTable and related
        /// functions. Each statement forces all solutions of its result. The order matters: Native
        /// and HasMap read CompleteName, so CompleteName must be defined first. Then Exps may be
        /// rewritten, and its final value is returned.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineLocalBindings(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.ArgsDefinition, Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(Symbols.GetArgumentsInfo, env.lookupVariable(Symbols.SymbolTable)).apply(env.lookupVariable(Symbols.FunctionRef).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.CompleteName, Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(Symbols.GetCompleteName, env.lookupVariable(Symbols.SymbolTable)).apply(env.lookupVariable(Symbols.FunctionRef).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.ElementType, Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(Symbols.GetType, env.lookupVariable(Symbols.SymbolTable)).apply(env.lookupVariable(Symbols.FunctionRef).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.Native, env.lookupVariable(Symbols.IsVbNative).apply(env.lookupVariable(Symbols.CompleteName).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.HasMap, env.lookupVariable(Symbols.GetIfHasMap).apply(env.lookupVariable(Symbols.CompleteName).crossCons(env.lookupVariable(Symbols.FunctionRef).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.ActivexFlag, env.lookupVariable(Symbols.IsToActivex).apply(env.lookupVariable(Symbols.FunctionRef).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals))).forceAllSolutions();
            // notNull is TRUE only when IsNull on ArgsDefinition yields FALSE as its first
            // solution. Any other first result, including TRUE, makes notNull FALSE.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable notNull;
            // The test compares the head by reference with `Globals.FALSE`.
            if ((object)env.lookupVariable(Symbols.IsNull).apply(env.lookupVariable(Symbols.ArgsDefinition).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).getHead() != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable falseValue = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
                notNull = falseValue;
            } else notNull = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
            ((object)((object)notNull.getHead() == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : env.lookupVariable(Symbols.Equal).apply(env.lookupVariable(Symbols.SegmentLength).apply(env.lookupVariable(Symbols.ArgsDefinition).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(Symbols.SegmentLength).apply(env.lookupVariable(Symbols.Exps).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)).getHead() == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.TRUE : env.setVariable(Symbols.Exps, env.lookupVariable(Symbols.MapSegment).apply(new QueryClosure2(1, env, globals).crossCons(env.lookupVariable(Symbols.ArgsDefinition).crossCons(env.lookupVariable(Symbols.Exps).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals))).forceAllSolutions();
            // The statement above maps Exps only when notNull holds and SegmentLength of
            // ArgsDefinition equals SegmentLength of Exps. In that case it stores the result of
            // MapSegment applied to closure 1, ArgsDefinition and Exps. For example, two
            // definitions with three expressions leave Exps as it was, and this returns the
            // unchanged list.
            return env.lookupVariable(Symbols.Exps);
        }
        /// <summary>
        /// Closure 1's matcher. It needs exactly two arguments, bound as ArgDef then Expr, which is
        /// the two-argument form `MapSegment` is given to apply. Any other length gives the empty
        /// stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CreatePairFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (exp.Length() == 2) {
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.ArgDef, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Expr, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                return frame;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Calls FixOptionalDefaultValue with five arguments in this order: CompleteName, ArgDef,
        /// Expr, Native, ActivexFlag. Native, ActivexFlag and CompleteName come from the `env` that
        /// closure 0 defined them in when it created this closure.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InvokeCombinedSearch(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(Symbols.FixOptionalDefaultValue).apply(env.lookupVariable(Symbols.CompleteName).crossCons(env.lookupVariable(Symbols.ArgDef).crossCons(env.lookupVariable(Symbols.Expr).crossCons(env.lookupVariable(Symbols.Native).crossCons(env.lookupVariable(Symbols.ActivexFlag).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
        }
        /// <summary>
        /// Entry point for delayed work. `label` picks the step, and `state` holds what the
        /// creating site stored. In the flatmap cases, `arg` is the frame currently being
        /// processed. The promise (label 2) ignores `arg`. An unknown label returns null.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            switch (label) {
            case (4):
                // `addjoinresult` is a static field on `InternalFunction`. It is written and read
                // back straight away, so its value is that of the most recent write. `env` is the
                // closure's own environment, extended with the frame.
                Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg.getHead());
                result = BuildOptimizedApplication(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
                break;
            case (3):
                // `arg` is a frame from the keyword match, used as the frame that gets extended.
                // The state slots must match the layout built in `ApplyToRemainingExpressions`.
                result = ExtendFrameWithTwoBindings((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                break;
            case (2):
                // Runs the delayed second alternative on the frame saved before the first match.
                // `arg` is not used.
                result = MatchSecondKeyword((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
                break;
            case (1):
                Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg.getHead());
                // Same as label 4, but it builds the Ref/Id call used by closure id 2.
                result = BuildNonDefinitionCall(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
                break;
            case (0):
                // State layout: the unchecked expression, env, globals. It is filled in
                // `DispatchFunctorBody`.
                result = AddSingleBinding((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                break;
            }
            return result;
        }

        /// <summary>
        /// Selects the behaviour of `apply` and is carried over by `getcopy`. Id 1 is the only one
        /// this file creates, and it does so in `DefineLocalBindings`.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// The environment goes to the base class and becomes the `env` used throughout. The
        /// `globals` argument is not stored.
        /// </summary>
        public QueryClosure2(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env) {
            closureid = cid;
        }

        /// <summary>
        /// `args` is the argument list to match. `exp` is compared with CallXOperator to choose
        /// between streaming all matches and using only the first. After the switch, a failed match
        /// is resolved using `exp`.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable frames = null;
            bool flag;
            object[] flatmapstate;
            switch (closureid) {
            // Closure 1 (argument definition, expression) needs no streaming. Its single frame is
            // adjoined and the default-value fix is returned.
            case (1):
                frames = CreatePairFrame(args, env, globals);
                flag = (object)frames == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                if (!flag) {
                    result = InvokeCombinedSearch(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)frames.getHead()), globals);
                }
                break;
            case (3):
                // A non-empty stream means at least one frame matched all three arguments.
                frames = BuildFrameAndEvaluate(args, env, globals);
                flag = (object)frames == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                if (!flag) {
                    // Without CallXOperator, only the first matching frame is used. With it, every
                    // matching frame produces a call through label 4.
                    flag = (object)exp == (object)Symbols.CallXOperator;
                    if (!flag) {
                        result = BuildOptimizedApplication(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)frames.getHead()), globals);
                    } else {
                        Zenletia.Kablok.Runtime.evaluator.streams.Flowable lambdaFrames = frames;
                        QueryClosure2 lambdaClosure = this;
                        int lambdaLabel = 4;
                        // The callback needs only globals. The environment comes from the closure
                        // itself at call time.
                        flatmapstate = new object[1];
                        flatmapstate[0] = globals;
                        result = lambdaFrames.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)lambdaClosure, lambdaLabel, flatmapstate));
                    }
                }
                break;
            case (2):
                // Closure 2 works like closure 3 but matches (Functor Ref functor-form). Its
                // success path ends in `BuildNonDefinitionCall`, with label 1 used for the
                // streaming path.
                frames = BindTwoAndDispatch(args, env, globals);
                flag = (object)frames == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                if (!flag) {
                    flag = (object)exp == (object)Symbols.CallXOperator;
                    if (!flag) {
                        // Only the first frame is used. Any further matches are not consulted.
                        result = BuildNonDefinitionCall(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)frames.getHead()), globals);
                    } else {
                        Zenletia.Kablok.Runtime.evaluator.streams.Flowable defineFrames = frames;
                        QueryClosure2 defineClosure = this;
                        int defineLabel = 1;
                        flatmapstate = new object[1];
                        flatmapstate[0] = globals;
                        result = defineFrames.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)defineClosure, defineLabel, flatmapstate));
                    }
                }
                break;
            case (0):
                // Closure 0 matches (FunctionRef Exps). When it matches, `DefineLocalBindings`
                // runs in an environment extended with that frame, so its variable definitions go
                // there.
                frames = CreateLetFrame(args, env, globals);
                flag = (object)frames == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                if (!flag) {
                    result = DefineLocalBindings(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)frames.getHead()), globals);
                }
                break;
            }

            // Failure handling runs only when the matcher returned the empty stream. Success paths
            // skip this block and keep their `result`.
            flag = !((object)frames == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
            if (!flag) {
                flag = !((object)exp == (object)Symbols.CallXOperator);
                if (!flag) {
                    // With CallXOperator, a failed match just produces no solutions.
                    result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                } else {
                    flag = !((object)exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom);
                    if (!flag) {
                        // Otherwise, if `exp` is a symbol it is returned as the result in place of
                        // the call.
                        result = exp;
                    } else {
                        // A failed match with anything other than CallXOperator or a symbol raises
                        // `OutOfTheLanguageException` carrying `exp`.
                        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Builds a new closure with the same id bound to the given environment. Passing null for
        /// globals is harmless because the constructor ignores it.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
            return new QueryClosure2(this.closureid, env, null);
        }
    }
}
