/*
 * Implements four pattern-matching rules as one serializable closure, and closureid picks which
 * one apply runs: 0 for a typed argument, 1 for an AmpParamList form, 2 for a VbPrimitiveType
 * value, and 3 for an AmpStaticCall form that may be wrapped in AmpNew. Each rule's Match methods
 * turn the argument list into a stream of frames, one per way the pattern fits, binding names such
 * as X, Item, Id, P, Params and Rest. apply then evaluates the rule's Eval body in the closure
 * environment adjoined with a frame: only the first frame normally, or every frame when exp is
 * SymbolCatalog.CallXOperator. Deferred alternatives and per-frame steps are held in
 * GenericPromise and GenericInternalFunction objects that carry a numeric label and a state array,
 * and call dispatches on that label back into the right method. Labels and state slot orders must
 * therefore stay in step between the method that creates a continuation and the call case that
 * reads it.
 */
namespace Zenletia.VBUpgrade.Evaluation2 {
    [System.Serializable]
    public class RuleClosure8 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        /// <summary>
        /// Entry matcher for rule 3: it accepts only a one-element argument list and matches that
        /// element starting from the empty PairFrame. Any frames produced therefore hold only the
        /// bindings the static-call patterns add.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchStaticCallArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // The condition is true only when args is non-nil and its cdr is nil. For args (e), e
            // is matched; for () or (e f), the empty stream is returned without looking at the
            // elements.
            if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : !((object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                return MatchNewOrStaticCall(exp.car, frame, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Produces frames from two alternatives, the AmpNew form and the bare AmpStaticCall form,
        /// merged with interleave. The state array saves exp, the starting frame, env and globals
        /// in the order call case 8 reads them back, so the deferred branch starts from the same
        /// frame as the first one.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNewOrStaticCall(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame startFrame = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = null;
            // The AmpNew branch is built at once and becomes the left side of the interleave.
            matches = MatchNew(exp, cframe, env, globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream = matches;
            RuleClosure8 closure = this;
            int label = 8;
            object[] state = new object[4];
            state[0] = exp;
            state[1] = startFrame;
            state[2] = env;
            state[3] = globals;
            // The promise holds this closure with label 8, so forcing it dispatches back into
            // call, which runs MatchStaticCallAlternative.
            return stream.interleave((Zenletia.Kablok.Runtime.evaluator.streams.Forzable)new Zenletia.Kablok.Runtime.utils.GenericPromise((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)closure, label, state));
        }
        /// <summary>
        /// Entry point for the deferred branch, used by call case 8; it forwards its arguments
        /// unchanged to MatchStaticCall.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchStaticCallAlternative(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return MatchStaticCall(exp, cframe, env, globals);
        }
        /// <summary>
        /// wfeFunctorCheckExpression gives null when exp fails the check against AmpStaticCall, and
        /// the rule then yields the empty stream. Otherwise the result is treated as a Compound,
        /// and its cdr, the operands after the functor, goes to the binder.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchStaticCall(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolCatalog.AmpStaticCall)) != null) {
                return BindStaticCallParts(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Binds Item to the first operand and Id to the second, and requires exactly two operands.
        /// Example: operands (a b) have Length 2, giving Item=a and Id=b; operands (a) or (a b c)
        /// give the empty stream. The frame returned by each addBinding is kept in cframe so that
        /// the second binding builds on the first.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindStaticCallParts(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp.Length() == 2) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Item, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Id, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                // The frame itself is returned as the one-result stream. apply reads it back with
                // getHead, and flatmap continuations receive it as arg and cast it to Frame.
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Recognises a form that passes the AmpNew functor check and hands the operands after the
        /// functor to MatchNewArgs; any other shape gives the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNew(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolCatalog.AmpNew)) != null) {
                return MatchNewArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// The first operand after AmpNew must itself be a two-operand AmpStaticCall form, and
        /// every later operand is bound to Rest. An empty operand list fails at once. Example:
        /// (AmpNew (AmpStaticCall a b) c d) binds Item=a, Id=b, and binds Rest to the segment (c
        /// d).
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNewArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = MatchNewStaticCall(exp.car, cframe, env, globals);
                RuleClosure8 closure = this;
                int label = 7;
                object[] state = new object[3];
                // state[0] is the tail after the static-call operand; call case 7 passes it to
                // BindNewRest together with each matched frame.
                state[0] = exp.cdr;
                state[1] = env;
                state[2] = globals;
                // flatmap applies the label 7 continuation to each frame from the static-call
                // match, so Rest is added to every one of those frames.
                return matches.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)closure, label, state));
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Passes the tail twice, as both the segment start and iseg, to the segment binder.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindNewRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return BindNewRestSegment(exp, exp, cframe, env, globals);
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindNewRestSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Binds Rest to a SegmentAtom that runs from exp up to Compound.nil, which is the
            // whole remaining list. There is no length check, so (AmpNew (AmpStaticCall a b)) with
            // no further operands still yields a frame, with Rest spanning an empty tail.
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Rest, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
        /// <summary>
        /// Applies the same AmpStaticCall check as MatchStaticCall, but to the operand nested
        /// inside an AmpNew form.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNewStaticCall(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolCatalog.AmpStaticCall)) != null) {
                return BindNewStaticCallParts(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Binds Item and Id exactly as BindStaticCallParts does, so both branches of
        /// MatchNewOrStaticCall give EvalStaticCallType the same variables. A change to one binder
        /// needs the same change in the other.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindNewStaticCallParts(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp.Length() == 2) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Item, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Id, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Body of rule 3, run in an environment that holds a matched frame. It applies the AmpDot
        /// function to the two-element list (Item Id), built with crossCons onto nil, and then
        /// applies GetType to a one-element list holding that result. Rest, which only the AmpNew
        /// branch binds, is not read here.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalStaticCallType(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(SymbolCatalog.GetType).apply(env.lookupVariable(SymbolCatalog.AmpDot).apply(env.lookupVariable(SymbolCatalog.Item).crossCons(env.lookupVariable(SymbolCatalog.Id).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
        }
        /// <summary>
        /// Rule 2 accepts a one-element argument list whose element passes AMHelper.isType for
        /// VbPrimitiveType. No variable is bound, so success returns the untouched empty PairFrame.
        /// Example: args (t), with t of that type, yield PairFrame.nil; args (t u) fail at the
        /// length test before isType is called.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPrimitiveTypeArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // flag is true for an empty list or for one with more than one element, and the else
            // branch then returns the empty stream.
            bool flag = (object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !((object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
            if (!flag) {
                // flag is reused to hold the result of the type test.
                flag = Zenletia.Kablok.Runtime.matcher.AMHelper.isType(SymbolCatalog.VbPrimitiveType, exp.car, env, globals);
                if (!flag) {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                } else return frame;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Body of rule 2: it ignores env and globals and yields Compound.nil as the value.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalPrimitiveType(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
        }
        /// <summary>
        /// Rule 1 also takes exactly one argument. Its element must be an AmpParamList form,
        /// matched from an empty frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchParamListArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : !((object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                return MatchParamList(exp.car, frame, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// After the AmpParamList check, the operands that follow the functor go to BindParamList;
        /// other shapes give the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchParamList(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolCatalog.AmpParamList)) != null) {
                return BindParamList(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Delegates to the segment binder, passing the operand list as both the segment start and
        /// iseg.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindParamList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return BindParamListSegment(exp, exp, cframe, env, globals);
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindParamListSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Binds P to a SegmentAtom over all operands up to Compound.nil, with no count check.
            // (AmpParamList) with no operands still produces a frame with P spanning an empty
            // list, and (AmpParamList a b c) binds P to the segment (a b c).
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.P, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
        /// <summary>
        /// Body of rule 1: it returns Compound.nil whatever P is bound to.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalParamList(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
        }
        /// <summary>
        /// Rule 0 needs at least one argument. The first argument is matched as a typed value that
        /// binds X. Each frame then goes through the TypedP guard (label 3), and frames that pass
        /// get Params bound to the remaining arguments (label 4). The guard runs before Params
        /// exists, so EvalTypedGuard can rely only on X. Example: args (v a b) with v accepted bind
        /// X=v and Params to (a b); args () give the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTypedArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = MatchTypedX(exp.car, frame, env, globals);
                RuleClosure8 guardClosure = this;
                int guardLabel = 3;
                // The guard state holds env and globals in the order call case 3 reads them.
                object[] state = new object[2];
                state[0] = env;
                state[1] = globals;
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable guarded = matches.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)guardClosure, guardLabel, state));
                RuleClosure8 restClosure = this;
                int restLabel = 4;
                // A fresh array holds the tail, env and globals in the slot order call case 4
                // expects.
                state = new object[3];
                state[0] = exp.cdr;
                state[1] = env;
                state[2] = globals;
                // The second flatmap runs over the guarded stream, so Params is added only to
                // frames that passed the guard.
                return guarded.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)restClosure, restLabel, state));
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindParams(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Forwards to the segment binder, passing the tail twice.
            return BindParamsSegment(exp, exp, cframe, env, globals);
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindParamsSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Binds Params to a SegmentAtom over the whole tail. An empty tail still yields a
            // frame, so a single-argument call gets Params spanning an empty list.
            // ComputeAndSetType later splices that segment into GetType's argument list.
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Params, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalTypedGuard(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Applies the function bound to TypedP to the one-element list (X) in the
            // frame-extended environment. Call case 3 reads the resulting stream as the guard's
            // verdict.
            return env.lookupVariable(SymbolCatalog.TypedP).apply(env.lookupVariable(SymbolCatalog.X).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTypedX(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Matches the first argument of rule 0 by forwarding to MatchExpressionOrAlternatives.
            return MatchExpressionOrAlternatives(exp, cframe, env, globals);
        }
        /// <summary>
        /// Tries three type tests on the same exp. VbExpression is tried at once, and the VbType
        /// and VbParam tests are deferred through labels 1 and 0. Each test binds X to exp, so a
        /// value that passes several tests yields one frame per passing test, and the guard and
        /// body later run once per frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchExpressionOrAlternatives(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame startFrame = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = null;
            matches = MatchVbExpression(exp, cframe, env, globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream = matches;
            RuleClosure8 closure = this;
            int label = 1;
            object[] state = new object[4];
            state[0] = exp;
            state[1] = startFrame;
            state[2] = env;
            state[3] = globals;
            // Label 1 defers the VbType test, and that test in turn defers VbParam, so the three
            // checks form nested interleaves.
            return stream.interleave((Zenletia.Kablok.Runtime.evaluator.streams.Forzable)new Zenletia.Kablok.Runtime.utils.GenericPromise((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)closure, label, state));
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchVbParam(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Binds X to exp only when AMHelper.isType accepts it as VbParam; otherwise the empty
            // stream is returned. The extended frame doubles as the one-result stream.
            if (Zenletia.Kablok.Runtime.matcher.AMHelper.isType(SymbolCatalog.VbParam, exp, env, globals)) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.X, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp));
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return cframe;
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchVbType(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Same shape as MatchVbParam but with the VbType test; it is reached only through call
            // case 1.
            if (Zenletia.Kablok.Runtime.matcher.AMHelper.isType(SymbolCatalog.VbType, exp, env, globals)) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.X, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp));
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return cframe;
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchVbExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Same shape with the VbExpression test; this is the eager branch of
            // MatchExpressionOrAlternatives.
            if (Zenletia.Kablok.Runtime.matcher.AMHelper.isType(SymbolCatalog.VbExpression, exp, env, globals)) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.X, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp));
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return cframe;
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalTyped(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Body of rule 0. It runs the_sexecuting with TypeSymbol on X and passes that value,
            // together with WellKnownAtoms.MinusOneAtom, to the EqP function. When EqP's first
            // result is Globals.FALSE, the TypeSymbol value is returned from a second
            // the_sexecuting call. When the values compare equal, ComputeAndSetType computes,
            // stores and returns a new type.
            return (object)env.lookupVariable(SymbolCatalog.EqP).apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.TypeSymbol, env.lookupVariable(SymbolCatalog.X)).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)WellKnownAtoms.MinusOneAtom).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).getHead() == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.TypeSymbol, env.lookupVariable(SymbolCatalog.X)) : ComputeAndSetType(env, globals);
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ComputeAndSetType(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolCatalog.NewType, Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.GetType, env.lookupVariable(SymbolCatalog.X)).apply(env.lookupVariable(SymbolCatalog.Params).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals))).forceAllSolutions();
            // Applies FixArrayTypeDimensions to (X NewType) and passes the result as the single
            // argument of the_sexecuting(SetType, X). forceAllSolutions makes this happen
            // immediately, and the returned stream is discarded.
            Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.SetType, env.lookupVariable(SymbolCatalog.X)).apply(env.lookupVariable(SymbolCatalog.FixArrayTypeDimensions).apply(env.lookupVariable(SymbolCatalog.X).crossCons(env.lookupVariable(SymbolCatalog.NewType).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).forceAllSolutions();
            // Returns NewType as bound in env, not the value that FixArrayTypeDimensions produced.
            return env.lookupVariable(SymbolCatalog.NewType);
        }
        /// <summary>
        /// Continuation dispatcher for every GenericPromise and GenericInternalFunction made in
        /// this class. label picks the step, and state holds what the creator saved, in the
        /// creator's order. arg is the value handed to a flatmap continuation: a matched frame, or
        /// a single guard value for label 2. Promise labels 8, 1 and 0 ignore arg.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable guard;
            bool flag;
            object[] nextState;
            switch (label) {
            // Per-frame body of rule 3 when every solution is wanted. The frame is adjoined to the
            // closure's own env field, since state holds only globals.
            case 9:
                // The adjoined environment passes through the static
                // InternalFunction.addjoinresult field and is read back on the next line, so the
                // two lines must stay together.
                Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg.getHead());
                result = EvalStaticCallType(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
                break;
            // Deferred AmpStaticCall branch of MatchNewOrStaticCall; the four state slots are exp,
            // the starting frame, env and globals.
            case 8:
                result = MatchStaticCallAlternative((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
                break;
            // Per-frame step of MatchNewArgs: arg is a frame that already holds Item and Id, and
            // Rest is added from the saved tail.
            case 7:
                result = BindNewRest((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                break;
            // Per-frame body of rule 1 under CallXOperator, built the same way as case 9.
            case 6:
                Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg.getHead());
                result = EvalParamList(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
                break;
            // Per-frame body of rule 0 under CallXOperator, so the typed evaluation can run once
            // for each frame.
            case 5:
                Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg.getHead());
                result = EvalTyped(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
                break;
            // Last step of MatchTypedArgs: it adds Params to a frame that has passed the guard.
            case 4:
                result = BindParams((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                break;
            // Guard step of MatchTypedArgs. The frame is adjoined to the env saved in state, and
            // TypedP is run on X. An empty result drops the frame. A singleton result keeps the
            // frame unless it is Globals.FALSE. A longer stream is flatmapped through case 2, so
            // the frame is emitted once for each non-FALSE value. Example: three guard values, one
            // of them FALSE, yield the frame twice.
            case 3:
                guard = null;
                guard = EvalTypedGuard(((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0]).adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg), (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
                // Identity test against theEmptyStream: no guard value at all means the frame is
                // dropped.
                flag = !((object)guard == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
                if (!flag) {
                    result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                } else {
                    flag = !guard.isSingletonStream();
                    if (!flag) {
                        // For a singleton, the stream object itself is compared with
                        // Globals.FALSE.
                        flag = (object)guard == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
                        if (!flag) {
                            // The guard passed, and the frame itself is returned as the one-result
                            // stream.
                            return arg;
                        }
                        result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    } else {
                        Zenletia.Kablok.Runtime.evaluator.streams.Flowable guardStream = guard;
                        RuleClosure8 guardClosure = this;
                        int guardLabel = 2;
                        nextState = new object[1];
                        // The frame is saved so that case 2 can return it for each guard value.
                        nextState[0] = arg;
                        return guardStream.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)guardClosure, guardLabel, nextState));
                    }
                }
                break;
            // Filters on one guard value: FALSE drops the frame, anything else passes the saved
            // frame on.
            case 2:
                flag = (object)arg == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
                if (!flag) {
                    result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
                } else {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                break;
            // Deferred VbType branch of MatchExpressionOrAlternatives. It interleaves its own
            // result with a further deferred VbParam test under label 0, using the same four state
            // values.
            case 1:
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable typeMatches = MatchVbType((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
                RuleClosure8 paramClosure = this;
                int paramLabel = 0;
                nextState = new object[4];
                // The four values go into a new array in the same slot order that case 0 expects.
                nextState[0] = (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0];
                nextState[1] = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1];
                nextState[2] = (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2];
                nextState[3] = (Zenletia.Kablok.Runtime.evaluator.Globals)state[3];
                result = typeMatches.interleave((Zenletia.Kablok.Runtime.evaluator.streams.Forzable)new Zenletia.Kablok.Runtime.utils.GenericPromise((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)paramClosure, paramLabel, nextState));
                break;
            // Last alternative: the VbParam test, with nothing further deferred.
            case 0:
                result = MatchVbParam((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
                break;
            }
            return result;
        }
        /// <summary>
        /// Selects the rule that apply runs: 3 for static call, 2 for primitive type, 1 for param
        /// list, 0 for typed. getcopy carries it over to the copy.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// Keeps only the environment, through the base constructor, and the rule id. globals is
        /// not stored, which is why getcopy can pass null.
        /// </summary>
        public RuleClosure8(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env) {
            closureid = cid;
        }
        /// <summary>
        /// Runs the rule chosen by closureid on args, with exp acting as a mode flag. Under
        /// SymbolCatalog.CallXOperator, rules 3, 1 and 0 flatmap their body over every matching
        /// frame; otherwise only the first frame's body runs. Rule 2 always uses its single frame.
        /// When nothing matches, CallXOperator gives the empty stream, a SymbolAtom exp is returned
        /// as is, and any other exp raises OutOfTheLanguageException.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable bindings = null;
            bool flag;
            object[] callState;
            switch (closureid) {
            case 3:
                // Matching runs against the closure's env field, not against an environment passed
                // by the caller.
                bindings = MatchStaticCallArgs(args, env, globals);
                flag = (object)bindings == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                if (!flag) {
                    flag = (object)exp == (object)SymbolCatalog.CallXOperator;
                    if (!flag) {
                        // getHead takes the first frame only; further frames from the interleaved
                        // alternatives are never evaluated on this path.
                        result = EvalStaticCallType(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)bindings.getHead()), globals);
                    } else {
                        Zenletia.Kablok.Runtime.evaluator.streams.Flowable staticCallStream = bindings;
                        RuleClosure8 staticCallClosure = this;
                        int staticCallLabel = 9;
                        callState = new object[1];
                        callState[0] = globals;
                        // Label 9 runs EvalStaticCallType per frame. Only globals is saved,
                        // because case 9 reads env from the closure's field.
                        result = staticCallStream.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)staticCallClosure, staticCallLabel, callState));
                    }
                }
                break;
            case 2:
                bindings = MatchPrimitiveTypeArgs(args, env, globals);
                flag = (object)bindings == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                if (!flag) {
                    // There is no CallXOperator check here: the body runs once on the single frame
                    // that MatchPrimitiveTypeArgs can produce.
                    result = EvalPrimitiveType(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)bindings.getHead()), globals);
                }
                break;
            case 1:
                bindings = MatchParamListArgs(args, env, globals);
                flag = (object)bindings == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                if (!flag) {
                    flag = (object)exp == (object)SymbolCatalog.CallXOperator;
                    if (!flag) {
                        result = EvalParamList(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)bindings.getHead()), globals);
                    } else {
                        Zenletia.Kablok.Runtime.evaluator.streams.Flowable paramListStream = bindings;
                        RuleClosure8 paramListClosure = this;
                        int paramListLabel = 6;
                        callState = new object[1];
                        callState[0] = globals;
                        // Label 6 runs EvalParamList for every frame.
                        result = paramListStream.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)paramListClosure, paramListLabel, callState));
                    }
                }
                break;
            case 0:
                bindings = MatchTypedArgs(args, env, globals);
                flag = (object)bindings == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                if (!flag) {
                    flag = (object)exp == (object)SymbolCatalog.CallXOperator;
                    if (!flag) {
                        // First frame only: X is whichever type alternative the interleave
                        // produced first.
                        result = EvalTyped(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)bindings.getHead()), globals);
                    } else {
                        Zenletia.Kablok.Runtime.evaluator.streams.Flowable typedStream = bindings;
                        RuleClosure8 typedClosure = this;
                        int typedLabel = 5;
                        callState = new object[1];
                        callState[0] = globals;
                        // Label 5 runs EvalTyped per frame, so ComputeAndSetType may run more than
                        // once for one call.
                        result = typedStream.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)typedClosure, typedLabel, callState));
                    }
                }
                break;
            }
            // Fallback for a failed match, checked after the switch so that it covers every rule.
            // The switch leaves result unset in that case, and this block decides it.
            flag = !((object)bindings == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
            if (!flag) {
                // Under CallXOperator a failed match means no solutions rather than an error.
                flag = !((object)exp == (object)SymbolCatalog.CallXOperator);
                if (!flag) {
                    result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                } else {
                    flag = !((object)exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom);
                    if (!flag) {
                        // A symbol passed as exp becomes the value unchanged.
                        result = exp;
                    } else {
                        // Any other exp is rejected as lying outside what these rules accept.
                        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// Builds a fresh closure with the same rule id over the given environment; globals is
        /// passed as null because the constructor does not keep it.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
            return new RuleClosure8(closureid, env, null);
        }
    }
}
