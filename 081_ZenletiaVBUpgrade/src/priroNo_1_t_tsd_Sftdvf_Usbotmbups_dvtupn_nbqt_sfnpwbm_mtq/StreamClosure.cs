/*
 * Implements a closure whose closureid picks one of four match-then-evaluate behaviours when apply
 * receives an argument list. Each behaviour first matches args against a shape. A match builds a
 * Frame of bindings, and a miss returns KStream.theEmptyStream. On a match, a body runs in env
 * adjoined with that frame and looks up or defines variables such as Result. When exp is
 * CallXOperatorSymbol, every matching frame is processed lazily through flatmap or interleave;
 * otherwise only the first frame is used. Deferred steps are packed with a label and a state
 * array, and the runtime later resumes them through call, which dispatches on that label.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_dvtupn_nbqt_sfnpwbm_mtq {
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.exceptions;
    using Zenletia.Kablok.Runtime.utils;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    [System.Serializable()]
    public class StreamClosure : ClosureAtom {
        /// <summary>
        /// Selects the branch of apply. Values 0 to 3 are handled; any other value leaves tmp null,
        /// so apply returns null without throwing.
        /// </summary>
        public int closureid = 0;
        
        /// <summary>
        /// Only env is passed on to ClosureAtom; cid becomes closureid and globals is not stored.
        /// </summary>
        public StreamClosure(int cid, Environment env, Globals globals) : 
                base(env) {
            closureid = cid;
        }
        
        /// <summary>
        /// Match for closureid 3: the list's last element binds X, and the elements before it form
        /// the segment bound to EwiNumberOptSymbol. Matching starts from an empty frame.
        /// </summary>
        public Flowable EvaluateBody(Compound exp, Environment env, Globals globals) {
            Frame cframe = PairFrame.nil;
            return EvaluateSegments(exp, exp, cframe, env, globals);
        }
        
        public Flowable EvaluateSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            Frame old = cframe;
            Flowable tmp = null;
            SegmentAtom seg = new SegmentAtom(iseg, exp);
            // The segment object is created once here and then moved forward in place by setEnd as
            // elements are skipped.
            cframe = cframe.addBinding(new Binding(SymbolNames.EwiNumberOptSymbol, seg));
            // Example with (a b c): (a b c) and (b c) fail EvaluateLast, so exp advances to (c)
            // and the segment end follows it. (c) then binds X to c. An empty list skips the loop
            // and fails.
            for (; (exp != Compound.nil); ) {
                if (((tmp = EvaluateLast(exp, cframe, env, globals)) != KStream.theEmptyStream)) {
                    Flowable flowable = tmp;
                    StreamClosure closure = this;
                    int label = 2;
                    object[] state = new object[5];
                    state[0] = exp;
                    state[1] = iseg;
                    state[2] = old;
                    state[3] = env;
                    state[4] = globals;
                    // Emits the matched frame now and defers the rest of the search to label 2.
                    // State keeps old, so the resumed call rebuilds from the frame as it was
                    // before the segment binding was added.
                    return flowable.interleave(new GenericPromise(((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)(closure)), label, state));
                }
                exp = exp.cdr;
                seg.setEnd(exp);
            }
            // Reached when exp is nil, either at once for an empty list or when resuming after the
            // last element, so this yields the empty stream.
            return EvaluateLast(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Succeeds only for a one-element list, binding X to that element on top of cframe. A list
        /// of any other length gives the empty stream.
        /// </summary>
        public Flowable EvaluateLast(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (((exp != Compound.nil)
                        && (exp.cdr == Compound.nil))) {
                cframe = cframe.addBinding(new Binding(SymbolNames.XSymbol, exp.car));
                return cframe;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Body for closureid 3: the result is the value bound to X, which is the list's last
        /// element.
        /// </summary>
        public Flowable ResolveTarget(Environment env, Globals globals) {
            return env.lookupVariable(SymbolNames.XSymbol);
        }
        
        /// <summary>
        /// Closureid 1 matches only a one-element list and then destructures that single element as
        /// a call form.
        /// </summary>
        public Flowable EvaluateHead(Compound exp, Environment env, Globals globals) {
            Frame cframe = PairFrame.nil;
            if (((exp != Compound.nil)
                        && (exp.cdr == Compound.nil))) {
                return EvaluateAndFlatten(exp.car, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Label 0 in call extends each frame from the functor/rest match with
        /// OriginalStructureSymbol bound to the whole element exp.
        /// </summary>
        public Flowable EvaluateAndFlatten(Sexp exp, Frame cframe, Environment env, Globals globals) {
            Flowable tmp = null;
            tmp = EvaluateChecked(exp, cframe, env, globals);
            Flowable flowable = tmp;
            StreamClosure closure = this;
            int label = 0;
            object[] state = new object[3];
            state[0] = exp;
            state[1] = env;
            state[2] = globals;
            return flowable.flatmap(new GenericInternalFunction(((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)(closure)), label, state));
        }
        
        public Flowable BindExpression(Sexp exp, Frame cframe, Environment env, Globals globals) {
            cframe = cframe.addBinding(new Binding(SymbolNames.OriginalStructureSymbol, exp));
            return cframe;
        }
        
        public Flowable EvaluateChecked(Sexp exp, Frame cframe, Environment env, Globals globals) {
            // A null result from wfeCheckExpression counts as a match failure. A non-null result
            // is cast to Compound without a further type test.
            if (((exp = WfeHelper.wfeCheckExpression(exp)) != null)) {
                return EvaluateCompound(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)), cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable EvaluateCompound(Compound exp, Frame cframe, Environment env, Globals globals) {
            // An empty compound has no functor, so it fails the match.
            if ((exp != Compound.nil)) {
                cframe = cframe.addBinding(new Binding(SymbolNames.FunctorSymbol, exp.car));
                exp = exp.cdr;
            }
            else {
                return KStream.theEmptyStream;
            }
            return BindSegment(exp, exp, cframe, env, globals);
        }
        
        public Flowable BindSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            // Binds RestSymbol to a segment over all arguments after the functor, ending at nil.
            // For (f a b), Functor is f and Rest spans a b.
            return cframe = cframe.addBinding(new Binding(SymbolNames.RestSymbol, new SegmentAtom(exp, Compound.nil)));
        }
        
        /// <summary>
        /// Body for closureid 1. It maps a fresh closureid-2 closure over the Rest segment with
        /// MapSegmentSymbol's procedure, so each argument goes through EvalDepthFirstSymbol's
        /// procedure, and stores the mapped list as NewRest. It then applies EvalSymbol's procedure
        /// to the functor and env.optimize(), applies what that returns to NewRest, and stores the
        /// answer as Result. forceAllSolutions runs each definition eagerly before the next lookup
        /// needs it.
        /// </summary>
        public Flowable DefineExpander(Environment env, Globals globals) {
            ((Sexp)(env.defineVariable(SymbolNames.NewRestSymbol, env.lookupVariable(SymbolNames.MapSegmentSymbol).apply(new StreamClosure(2, env, globals).crossCons(env.lookupVariable(SymbolNames.RestSymbol).crossCons(Compound.nil)), null, globals)))).forceAllSolutions();
            ((Sexp)(env.defineVariable(SymbolNames.ResultSymbol, env.lookupVariable(SymbolNames.EvalSymbol).apply(env.lookupVariable(SymbolNames.FunctorSymbol).crossCons(((Sexp)(env.optimize())).crossCons(Compound.nil)), null, globals).apply(env.lookupVariable(SymbolNames.NewRestSymbol).crossAppend(Compound.nil), null, globals)))).forceAllSolutions();
            return env.lookupVariable(SymbolNames.ResultSymbol);
        }
        
        /// <summary>
        /// Closureid 2 uses the same one-element match as EvaluateLast, but starts from an empty
        /// frame.
        /// </summary>
        public Flowable EvaluateFirstBinding(Compound exp, Environment env, Globals globals) {
            Frame cframe = PairFrame.nil;
            if (((exp != Compound.nil)
                        && (exp.cdr == Compound.nil))) {
                cframe = cframe.addBinding(new Binding(SymbolNames.XSymbol, exp.car));
                return cframe;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable ApplyFirstArgs(Environment env, Globals globals) {
            // Body for closureid 2: calls the procedure bound to EvalDepthFirstSymbol with the
            // single argument X.
            return env.lookupVariable(SymbolNames.EvalDepthFirstSymbol).apply(env.lookupVariable(SymbolNames.XSymbol).crossCons(Compound.nil), null, globals);
        }
        
        public Flowable EvaluateFirstArg(Compound exp, Environment env, Globals globals) {
            Frame cframe = PairFrame.nil;
            if (((exp != Compound.nil)
                        && (exp.cdr == Compound.nil))) {
                cframe = cframe.addBinding(new Binding(SymbolNames.XSymbol, exp.car));
                return cframe;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Body for closureid 0: evaluates X with EvalSymbol's procedure against env.optimize(),
        /// defines the answer as Result and returns that lookup.
        /// </summary>
        public Flowable DefineOptimizedProcedure(Environment env, Globals globals) {
            ((Sexp)(env.defineVariable(SymbolNames.ResultSymbol, env.lookupVariable(SymbolNames.EvalSymbol).apply(env.lookupVariable(SymbolNames.XSymbol).crossCons(((Sexp)(env.optimize())).crossCons(Compound.nil)), null, globals)))).forceAllSolutions();
            return env.lookupVariable(SymbolNames.ResultSymbol);
        }
        
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Compound args, Flowable exp, Globals globals) {
            Flowable result = null;
            Flowable tmp = null;
            // Every branch first matches args. A tmp other than the empty stream means the match
            // succeeded, and the branch's body then runs in env adjoined with a frame.
            switch (closureid) {
                case 2:
                    tmp = EvaluateFirstBinding(args, env, globals);
                    if ((tmp != KStream.theEmptyStream)) {
                        // Only the first matching frame, taken with getHead, is used in this
                        // branch.
                        result = ApplyFirstArgs(env.adjoin(((Frame)(tmp.getHead()))), globals);
                    }
                    break;
                case 3:
                    tmp = EvaluateBody(args, env, globals);
                    if ((tmp != KStream.theEmptyStream)) {
                        // Without CallXOperatorSymbol only the first frame is used. With it, every
                        // frame is processed lazily through label 3 in call.
                        if ((exp != SymbolNames.CallXOperatorSymbol)) {
                            result = ResolveTarget(env.adjoin(((Frame)(tmp.getHead()))), globals);
                        }
                        else {
                            Flowable flowable = tmp;
                            StreamClosure closure = this;
                            int label = 3;
                            object[] state = new object[1];
                            state[0] = globals;
                            result = flowable.flatmap(new GenericInternalFunction(((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)(closure)), label, state));
                        }
                    }
                    break;
                case 1:
                    tmp = EvaluateHead(args, env, globals);
                    if ((tmp != KStream.theEmptyStream)) {
                        // Same split as closureid 3: the first frame goes straight to
                        // DefineExpander, or every frame goes through label 1.
                        if ((exp != SymbolNames.CallXOperatorSymbol)) {
                            result = DefineExpander(env.adjoin(((Frame)(tmp.getHead()))), globals);
                        }
                        else {
                            Flowable flowable = tmp;
                            StreamClosure closure = this;
                            int label = 1;
                            object[] state = new object[1];
                            state[0] = globals;
                            result = flowable.flatmap(new GenericInternalFunction(((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)(closure)), label, state));
                        }
                    }
                    break;
                case 0:
                    tmp = EvaluateFirstArg(args, env, globals);
                    if ((tmp != KStream.theEmptyStream)) {
                        result = DefineOptimizedProcedure(env.adjoin(((Frame)(tmp.getHead()))), globals);
                    }
                    break;
            }
            // Match failure. Under CallXOperatorSymbol this yields no solutions. Otherwise a
            // SymbolAtom exp is returned unchanged as the value, and anything else raises
            // OutOfTheLanguageException.
            if ((tmp == KStream.theEmptyStream)) {
                if ((exp == SymbolNames.CallXOperatorSymbol)) {
                    result = KStream.theEmptyStream;
                }
                else {
                    if ((exp is SymbolAtom)) {
                        result = exp;
                    }
                    else {
                        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                    }
                }
            }
            return result;
        }
        
        /// <summary>
        /// The copy keeps closureid but is bound to the given env. Globals is passed as null, which
        /// the constructor does not keep.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
            return new StreamClosure(closureid, env, null);
        }
        
        /// <summary>
        /// Resumes deferred steps. The label and state come from the code that created the promise
        /// or internal function, so state indices must match that packing.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg) {
            Flowable result = null;
            switch (label) {
                case 0:
                    result = BindExpression(((Sexp)(state[0])), ((Frame)(arg)), ((Environment)(state[1])), ((Globals)(state[2])));
                    break;
                case 1:
                    // Labels 1 and 3 adjoin the frame to the closure's own env field rather than
                    // an env from state. The result goes into the static
                    // InternalFunction.addjoinresult before it is used.
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((Frame)(arg.getHead())));
                    result = DefineExpander(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Globals)(state[0])));
                    break;
                case 2:
                    // Continues the segment search one element further, starting again from the
                    // frame saved as old.
                    result = EvaluateSegments(((Compound)(state[0])).cdr, ((Compound)(state[1])), ((Frame)(state[2])), ((Environment)(state[3])), ((Globals)(state[4])));
                    break;
                case 3:
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((Frame)(arg.getHead())));
                    result = ResolveTarget(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Globals)(state[0])));
                    break;
            }
            return result;
        }
    }
}
