/*
 * Implements a rule body for the Kablok runtime as one closure class, where closureid picks one of
 * three entry points in apply. With id 1, the first argument is bound as the ActiveX flag and the
 * remaining arguments as an element segment. InitializeBindings then creates five empty segments,
 * runs an id-2 closure once per element index through IterN, and passes the five segments to
 * DivideForm2. Each id-2 run fetches one element, and MatchClauses tests it against type checks in
 * a fixed order, consing the element (or a generated error statement) onto the segment for the
 * first check that matches. Id 0 matches a VbProp form and passes its name and
 * ActiveXCommonProperties to SegmentIncludes. Deferred steps re-enter through call, keyed by small
 * integer labels that must agree between the code that creates them and the switch in call.
 */
namespace Zenletia.VBUpgrade.ClosureAtoms2 {
    [System.Serializable]
    public class RuleClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        /// <summary>
        /// Builds the argument frame for closureid 1. The first argument goes to ToActiveX, and
        /// every remaining argument goes into Elements as a segment. An empty argument list yields
        /// theEmptyStream, which apply treats as a failed binding. A single argument gives an empty
        /// Elements segment. apply reads the frame back through getHead.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                // The first argument is bound as given, with no evaluation or type check.
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.ToActiveXSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                // Advance past the consumed argument so only the tail reaches BindRestSegment.
                exp = exp.cdr;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // exp is passed twice; BindRestSegment never reads its iseg parameter.
            return BindRestSegment(exp, exp, frame, env, globals);
        }
        /// <summary>
        /// Binds Elements to a SegmentAtom covering exp up to Compound.nil and returns the extended
        /// frame. It never fails, so an empty tail gives an empty segment. Example: args (t a b)
        /// reach here as (a b), and Elements becomes the segment a b.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRestSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.ElementsSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
        /// <summary>
        /// Main body of closureid 1, run in an environment that already holds ToActiveX and
        /// Elements. It first defines Props, Objects, Attrs, Decls and Opts, each as the result of
        /// calling Segment with no arguments, forcing each definition in turn. The accumulators
        /// must exist before the per-element loop, because MatchClauses updates them with
        /// setVariable rather than defining them. DivideForm2 runs only after the loop, so it sees
        /// the final segment contents.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InitializeBindings(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolCatalog.PropsSymbol, env.lookupVariable(SymbolCatalog.SegmentSymbol).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolCatalog.ObjectsSymbol, env.lookupVariable(SymbolCatalog.SegmentSymbol).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolCatalog.AttrsSymbol, env.lookupVariable(SymbolCatalog.SegmentSymbol).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolCatalog.DeclsSymbol, env.lookupVariable(SymbolCatalog.SegmentSymbol).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolCatalog.OptsSymbol, env.lookupVariable(SymbolCatalog.SegmentSymbol).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals))).forceAllSolutions();
            // notEmpty becomes TRUE when Elements has elements and FALSE when EmptySegment reports
            // it empty. The statement after this test does nothing for an empty Elements.
            // Otherwise it calls IterN with SegmentLength(Elements) and a new id-2 RuleClosure
            // built on this env, so each index is handed to BindSingleArgument and then Run.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable notEmpty;
            // Elements is wrapped as a one-element argument list (crossCons onto nil). Only the
            // head of EmptySegment's result is compared, by reference, with Globals.FALSE, so any
            // non-FALSE head counts as empty.
            if ((object)env.lookupVariable(SymbolCatalog.EmptySegmentSymbol).apply(env.lookupVariable(SymbolCatalog.ElementsSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).getHead() != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
                // The segment is empty, so notEmpty is FALSE and the iteration is skipped.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable falseResult = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
                notEmpty = falseResult;
            } else notEmpty = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
            ((object)notEmpty.getHead() == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.TRUE : env.lookupVariable(SymbolCatalog.IterNSymbol).apply(env.lookupVariable(SymbolCatalog.SegmentLengthSymbol).apply(env.lookupVariable(SymbolCatalog.ElementsSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(new RuleClosure(2, env, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)).forceAllSolutions();
            // Passes the five accumulated segments in the order Props, Objects, Attrs, Decls,
            // Opts; DivideForm2's result is the result of the whole id-1 call.
            return env.lookupVariable(SymbolCatalog.DivideForm2Symbol).apply(env.lookupVariable(SymbolCatalog.PropsSymbol).crossCons(env.lookupVariable(SymbolCatalog.ObjectsSymbol).crossCons(env.lookupVariable(SymbolCatalog.AttrsSymbol).crossCons(env.lookupVariable(SymbolCatalog.DeclsSymbol).crossCons(env.lookupVariable(SymbolCatalog.OptsSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
        }
        /// <summary>
        /// Builds the frame for closureid 2. It accepts exactly one argument and binds it to Index.
        /// No arguments, or two or more, yield theEmptyStream, and apply then runs nothing.
        /// Example: args (3) give a frame with Index bound to 3.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Read through the negations: proceed only when exp is non-empty and exp.cdr is nil,
            // i.e. a list of length one.
            if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : !((object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.IndexSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return frame;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Entry for closureid 2 after its Index frame has been adjoined; it only forwards to
        /// RunWithBindings.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable Run(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return RunWithBindings(env, globals);
        }
        /// <summary>
        /// Defines Elem as SegmentRef(Index, Elements) in the per-index environment, then routes it
        /// with MatchClauses. MatchClauses is run for its updates to the accumulator segments, and
        /// its result is discarded; this method always returns Compound.nil.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunWithBindings(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolCatalog.ElemSymbol, env.lookupVariable(SymbolCatalog.SegmentRefSymbol).apply(env.lookupVariable(SymbolCatalog.IndexSymbol).crossCons(env.lookupVariable(SymbolCatalog.ElementsSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals))).forceAllSolutions();
            // Forcing the returned stream makes any deferred branch in MatchClauses, such as the
            // flatmap in the Props case, run before Run returns.
            MatchClauses(env, globals).forceAllSolutions();
            return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
        }
        /// <summary>
        /// Classifies Elem by trying six matchers in a fixed order and acting on the first whose
        /// result is not theEmptyStream. Class implementation or declaration goes to Decls. A
        /// compilation error component produces an error statement via ContinueAfterMatch. An
        /// option goes to Opts. A property or Pretranslated form goes to Props, subject to the
        /// ActiveX condition. A ruby object goes to Objects, and an attribute to Attrs. Reordering
        /// the tests changes where an element that passes several type checks ends up.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchClauses(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Only the head of Elem is inspected; each matcher gets this Sexp and an empty
            // starting frame.
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp element = env.lookupVariable(SymbolCatalog.ElemSymbol).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame emptyFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Result streams are compared by reference with KStream.theEmptyStream; any other
            // stream counts as a match, and its head is the frame to adjoin.
            bool noMatch = (object)(result = InterleaveFirstMatch(element, emptyFrame, env, globals)) == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            if (!noMatch) {
                // Adjoining makes the matcher's bindings visible. Both alternatives here return
                // the frame they were given, so nothing new is bound.
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)result.getHead());
                // Prepends Elem to Decls: ConsSegment receives (Elem Decls), and its result
                // becomes the new value of Decls.
                return env.setVariable(SymbolCatalog.DeclsSymbol, env.lookupVariable(SymbolCatalog.ConsSegmentSymbol).apply(env.lookupVariable(SymbolCatalog.ElemSymbol).crossCons(env.lookupVariable(SymbolCatalog.DeclsSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals));
            } else {
                // Compilation error components are not stored themselves; ContinueAfterMatch
                // builds a replacement statement for Decls.
                noMatch = (object)(result = MatchSimpleForm(element, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                if (!noMatch) {
                    env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)result.getHead());
                    return ContinueAfterMatch(env, globals);
                } else {
                    // VbOption elements are prepended to Opts.
                    noMatch = (object)(result = MatchFormFour(element, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    if (!noMatch) {
                        env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)result.getHead());
                        return env.setVariable(SymbolCatalog.OptsSymbol, env.lookupVariable(SymbolCatalog.ConsSegmentSymbol).apply(env.lookupVariable(SymbolCatalog.ElemSymbol).crossCons(env.lookupVariable(SymbolCatalog.OptsSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals));
                    } else {
                        // Property candidates: MatchTypeOne accepts a VbProperty, and the
                        // interleaved promise also tries a Pretranslated functor form, which binds
                        // Rest.
                        noMatch = (object)(result = InterleaveWithPromise(element, emptyFrame, env, globals)) == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                        if (!noMatch) {
                            env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)result.getHead());
                            Zenletia.Kablok.Runtime.evaluator.streams.Flowable falseResult, notToActiveX;
                            // notToActiveX is the negation of ToActiveX: FALSE when ToActiveX
                            // holds any non-FALSE value, TRUE otherwise.
                            if ((object)env.lookupVariable(SymbolCatalog.ToActiveXSymbol).getHead() != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
                                falseResult = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
                                notToActiveX = falseResult;
                            } else notToActiveX = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
                            // Label 4 makes call run ReduceConditionTrue on each value of
                            // notToActiveX. State slots 0 and 1 must stay env and globals, because
                            // that case reads them in this order.
                            RuleClosure self = this;
                            int label = 4;
                            object[] state = new object[2];
                            state[0] = env;
                            state[1] = globals;
                            // Elem joins Props unless the reduced condition's head is FALSE, in
                            // which case TRUE is returned and nothing changes. Trace: ToActiveX
                            // FALSE gives notToActiveX TRUE, which ReduceConditionTrue returns
                            // unchanged, so the property is kept. ToActiveX TRUE gives FALSE, so
                            // IsActiveXCommonProperty(Elem) decides.
                            return (object)notToActiveX.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)self, label, state)).getHead() == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.TRUE : env.setVariable(SymbolCatalog.PropsSymbol, env.lookupVariable(SymbolCatalog.ConsSegmentSymbol).apply(env.lookupVariable(SymbolCatalog.ElemSymbol).crossCons(env.lookupVariable(SymbolCatalog.PropsSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals));
                        } else {
                            // RubyObject elements are prepended to Objects.
                            noMatch = (object)(result = MatchFormTwo(element, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                            if (!noMatch) {
                                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)result.getHead());
                                return env.setVariable(SymbolCatalog.ObjectsSymbol, env.lookupVariable(SymbolCatalog.ConsSegmentSymbol).apply(env.lookupVariable(SymbolCatalog.ElemSymbol).crossCons(env.lookupVariable(SymbolCatalog.ObjectsSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals));
                            } else {
                                // VbAttribute elements are prepended to Attrs; this is the last
                                // test.
                                noMatch = (object)(result = MatchFormThree(element, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                                if (!noMatch) {
                                    env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)result.getHead());
                                    return env.setVariable(SymbolCatalog.AttrsSymbol, env.lookupVariable(SymbolCatalog.ConsSegmentSymbol).apply(env.lookupVariable(SymbolCatalog.ElemSymbol).crossCons(env.lookupVariable(SymbolCatalog.AttrsSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals));
                                } else {
                                    // No matcher accepted Elem, so it is left out of every
                                    // segment.
                                    result = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                                    return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
                                }
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// The type-only matchers all have this shape and bind nothing. They return the caller's
        /// frame unchanged when AMHelper.isType accepts expr for the given type symbol, and
        /// theEmptyStream otherwise. This one tests VbAttribute.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFormThree(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!Zenletia.Kablok.Runtime.matcher.AMHelper.isType(SymbolCatalog.VbAttributeSymbol, expr, env, globals)) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            } else return cframe;
        }
        /// <summary>
        /// Same shape as MatchFormThree, testing RubyObject.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFormTwo(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!Zenletia.Kablok.Runtime.matcher.AMHelper.isType(SymbolCatalog.RubyObjectSymbol, expr, env, globals)) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            } else return cframe;
        }
        /// <summary>
        /// Continuation for label 4, called on each value of notToActiveX. A symbolic condition
        /// cannot be decided here and raises UnknownErrorException. Any non-FALSE value passes
        /// through as it is. FALSE is not final, because the condition is an or: it then asks
        /// IsActiveXCommonProperty about Elem and reduces that result through label 3.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceConditionTrue(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            bool check = !arg.symbolicP();
            if (!check) {
                throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
            }
            // Identity comparison with Globals.FALSE; every other constant counts as true.
            check = !((object)arg == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE);
            if (!check) {
                // env is the environment adjoined in MatchClauses, so Elem here is the element
                // currently being classified.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream = env.lookupVariable(SymbolCatalog.IsActiveXCommonPropertySymbol).apply(env.lookupVariable(SymbolCatalog.ElemSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
                RuleClosure self = this;
                // Label 3 routes each result to ReduceConditionFalse with the same env and
                // globals.
                int label = 3;
                object[] state = new object[2];
                state[0] = env;
                state[1] = globals;
                return stream.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)self, label, state));
            } else {
                return arg;
            }
        }
        /// <summary>
        /// Continuation for label 3 and the last step of the condition. A symbolic value raises
        /// UnknownErrorException, FALSE stays FALSE, and any other value is returned as it is, so
        /// MatchClauses sees a non-FALSE head and adds Elem to Props.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceConditionFalse(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            bool check = !arg.symbolicP();
            if (!check) {
                throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
            }
            check = !((object)arg == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE);
            if (!check) {
                return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
            } else {
                return arg;
            }
        }
        /// <summary>
        /// Combines two alternative matches for a property candidate: the VbProperty type check
        /// now, and MatchExpressionRoot later through a GenericPromise with label 2. The original
        /// exp and starting frame are saved so the deferred match starts from the same input, not
        /// from anything the first match produced.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveWithPromise(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame savedFrame = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            result = MatchTypeOne(exp, cframe, env, globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream = result;
            RuleClosure self = this;
            int label = 2;
            // call case 2 reads slots 0 to 3 as exp, frame, env and globals, so this order must be
            // kept.
            object[] state = new object[4];
            state[0] = exp;
            state[1] = savedFrame;
            state[2] = env;
            state[3] = globals;
            return stream.interleave((Zenletia.Kablok.Runtime.evaluator.streams.Forzable)new Zenletia.Kablok.Runtime.utils.GenericPromise((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)self, label, state));
        }
        /// <summary>
        /// Label 2 target; the deferred alternative is the Pretranslated functor match.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchExpressionRoot(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return MatchWfeFunctor(exp, cframe, env, globals);
        }
        /// <summary>
        /// Accepts a VbProperty without binding anything.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTypeOne(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!Zenletia.Kablok.Runtime.matcher.AMHelper.isType(SymbolCatalog.VbPropertySymbol, exp, env, globals)) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            } else return cframe;
        }
        /// <summary>
        /// A non-null result of wfeFunctorCheckExpression is used as a compound with functor
        /// Pretranslated. Its cdr, the argument list, is then bound whole as Rest, so any number of
        /// arguments, including none, matches.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchWfeFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolCatalog.PretranslatedSymbol)) != null) {
                return BindFunctorTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Forwards the argument list as both exp and iseg; BindFunctorSegment uses only exp.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFunctorTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return BindFunctorSegment(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Binds Rest to a SegmentAtom over all of exp up to nil; this cannot fail.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFunctorSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.RestSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
        /// <summary>
        /// Accepts a VbOption without binding anything.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFormFour(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!Zenletia.Kablok.Runtime.matcher.AMHelper.isType(SymbolCatalog.VbOptionSymbol, expr, env, globals)) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            } else return cframe;
        }
        /// <summary>
        /// Handles a compilation error component in place of storing it. It logs
        /// LogmSyntaxParseError through DisplayLog and picks an error number with ResolveTarget. It
        /// then defines CompErrorStat as Seq applied to UpgradeTodo(ErrorNum) and a Rem of the
        /// formatted expression of Elem. The definitions must come before the final setVariable,
        /// which reads CompErrorStat from env.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ContinueAfterMatch(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            env.lookupVariable(SymbolCatalog.DisplayLogSymbol).apply(env.lookupVariable(SymbolCatalog.LogmSyntaxParseErrorSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolCatalog.ErrorNumSymbol, ResolveTarget(env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolCatalog.CompErrorStatSymbol, env.lookupVariable(SymbolCatalog.SeqSymbol).apply(env.lookupVariable(SymbolCatalog.UpgradeTodoSymbol).apply(env.lookupVariable(SymbolCatalog.ErrorNumSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(SymbolCatalog.RemSymbol).apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.GetExprSymbol, env.lookupVariable(SymbolCatalog.FormatExpressionSymbol)).apply(env.lookupVariable(SymbolCatalog.ElemSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals))).forceAllSolutions();
            // Decls receives CompErrorStat; Elem itself is added to no segment.
            return env.setVariable(SymbolCatalog.DeclsSymbol, env.lookupVariable(SymbolCatalog.ConsSegmentSymbol).apply(env.lookupVariable(SymbolCatalog.CompErrorStatSymbol).crossCons(env.lookupVariable(SymbolCatalog.DeclsSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals));
        }
        /// <summary>
        /// Reads the value of LogmSyntaxParseError and, if it is an Epair form with exactly two
        /// arguments, returns the first (bound as Num). In every other case it returns
        /// SerializedPropertyTable.HelpContextIdNumber. Example: a two-argument Epair yields its
        /// first argument, while a three-argument one falls back.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveTarget(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp element = env.lookupVariable(SymbolCatalog.LogmSyntaxParseErrorSymbol).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame emptyFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!((object)(result = MatchTargetFunctor(element, emptyFrame, env, globals)) == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                // Adjoining makes Num and Other visible; only Num is read.
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)result.getHead());
                return env.lookupVariable(SymbolCatalog.NumSymbol);
            } else {
                result = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                // No Epair match, so the fixed HelpContextIdNumber value is the error number.
                return SerializedPropertyTable.HelpContextIdNumber;
            }
        }
        /// <summary>
        /// Same functor check as MatchWfeFunctor, but for Epair; the argument list goes to
        /// BindTargetPair.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTargetFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolCatalog.EpairSymbol)) != null) {
                return BindTargetPair(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Binds Num to the first and Other to the second of exactly two arguments; any other
        /// length returns theEmptyStream. The trailing exp = exp.cdr leaves exp at nil, and exp is
        /// not read afterwards.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTargetPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp.Length() == 2) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.NumSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.OtherSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Accepts a VbCompilationErrorComp without binding anything.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSimpleForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!Zenletia.Kablok.Runtime.matcher.AMHelper.isType(SymbolCatalog.VbCompilationErrorCompSymbol, expr, env, globals)) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            } else return cframe;
        }
        /// <summary>
        /// First alternative set in MatchClauses: ClassImplementation is checked now, and
        /// VbDeclaration later through a GenericPromise with label 1. Both leave the frame
        /// unchanged, so either one sends Elem to Decls. state holds exp, the starting frame, env
        /// and globals in the order call case 1 reads them.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveFirstMatch(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame savedFrame = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            result = MatchFirstForm(exp, cframe, env, globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream = result;
            RuleClosure self = this;
            int label = 1;
            object[] state = new object[4];
            state[0] = exp;
            state[1] = savedFrame;
            state[2] = env;
            state[3] = globals;
            return stream.interleave((Zenletia.Kablok.Runtime.evaluator.streams.Forzable)new Zenletia.Kablok.Runtime.utils.GenericPromise((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)self, label, state));
        }
        /// <summary>
        /// Label 1 target: accepts a VbDeclaration.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLeadForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!Zenletia.Kablok.Runtime.matcher.AMHelper.isType(SymbolCatalog.VbDeclarationSymbol, exp, env, globals)) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            } else return cframe;
        }
        /// <summary>
        /// Accepts a ClassImplementation.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!Zenletia.Kablok.Runtime.matcher.AMHelper.isType(SymbolCatalog.ClassImplementationSymbol, exp, env, globals)) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            } else return cframe;
        }
        /// <summary>
        /// Builds the frame for closureid 0. It takes exactly one argument and matches it as a
        /// VbProp form, binding Name and Rest. An empty or longer argument list, or a non-VbProp
        /// argument, yields theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessFirstClause(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Same length-one test as BindSingleArgument: exp is non-empty and its cdr is nil.
            if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : !((object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                return ExtractFunctorArguments(exp.car, frame, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// VbProp functor test; on success only the arguments after the functor are passed on.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExtractFunctorArguments(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolCatalog.VbPropSymbol)) != null) {
                return BindOperandAndRest(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Binds the first argument of the VbProp form as Name and the remainder as Rest. A VbProp
        /// form with no arguments yields theEmptyStream. Example: arguments (x y z) bind Name to x
        /// and Rest to the segment y z.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindOperandAndRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.NameSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // exp has been advanced, so Rest starts after Name.
            return BindRemainingSegment(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Rest covers exp through nil; this never fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRemainingSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.RestSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
        /// <summary>
        /// Body of closureid 0: returns SegmentIncludes applied to (Name ActiveXCommonProperties),
        /// in that argument order, without forcing the result.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnDefaultValue(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(SymbolCatalog.SegmentIncludesSymbol).apply(env.lookupVariable(SymbolCatalog.NameSymbol).crossCons(env.lookupVariable(SymbolCatalog.ActiveXCommonPropertiesSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
        }
        /// <summary>
        /// Re-entry point for the GenericInternalFunction and GenericPromise objects created in
        /// this class; label selects the step, and state holds the values captured when the object
        /// was created. Labels 1 and 2 rerun a second matcher from the saved exp and frame. Labels
        /// 3 and 4 reduce a condition value given as arg. Labels 0 and 5 adjoin the frame given as
        /// arg and run the closureid 0 or 1 body. An unlisted label returns null.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            switch (label) {
            case 5:
                // The frame in arg is adjoined to the closure's own env. The result passes through
                // the static field InternalFunction.addjoinresult, which every case 0 or 5 call
                // overwrites, so it is read on the next line.
                Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg.getHead());
                // For labels 0 and 5, state has one slot, globals.
                result = InitializeBindings(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
                break;
            case 4:
                // state is (env, globals), as built in MatchClauses.
                result = ReduceConditionTrue(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0], (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
                break;
            case 3:
                // state is (env, globals), as built in ReduceConditionTrue.
                result = ReduceConditionFalse(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0], (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
                break;
            case 2:
                // state is (exp, frame, env, globals), as built in InterleaveWithPromise.
                result = MatchExpressionRoot((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
                break;
            case 1:
                // state is (exp, frame, env, globals), as built in InterleaveFirstMatch.
                result = MatchLeadForm((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
                break;
            case 0:
                Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg.getHead());
                result = ReturnDefaultValue(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
                break;
            }
            return result;
        }
        /// <summary>
        /// Selects the body apply runs: 0 for the VbProp name test, 1 for element partitioning, 2
        /// for the per-index step. getcopy carries it over.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// globals is not kept: only the environment goes to the base class, and cid is stored.
        /// </summary>
        public RuleClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env) {
            closureid = cid;
        }
        /// <summary>
        /// Entry point when the closure is called. It builds a frame from args for the body chosen
        /// by closureid and, on success, runs that body in env extended with the frame. When exp is
        /// CallXOperatorSymbol, ids 0 and 1 instead flatmap the body over the bindings stream with
        /// label 0 or 5, while id 2 always runs directly. If no frame was built, the outcome
        /// depends on exp: theEmptyStream for CallX, exp itself for any other symbol atom, and
        /// OutOfTheLanguageException otherwise.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable bindings = null;
            bool flag;
            object[] state;
            switch (closureid) {
            case 2:
                // Uses the closure's own env; the id-2 closure is built in InitializeBindings, so
                // this env holds Elements and the accumulator segments.
                bindings = BindSingleArgument(args, env, globals);
                flag = (object)bindings == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                if (!flag) {
                    // Only the first frame is used, and Run always yields Compound.nil.
                    result = Run(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)bindings.getHead()), globals);
                }
                break;
            case 1:
                bindings = BindFirstArgument(args, env, globals);
                flag = (object)bindings == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                if (!flag) {
                    // CallX selects the streaming path below.
                    flag = (object)exp == (object)SymbolCatalog.CallXOperatorSymbol;
                    if (!flag) {
                        // Direct path: the body runs once, on the first frame.
                        result = InitializeBindings(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)bindings.getHead()), globals);
                    } else {
                        Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream = bindings;
                        RuleClosure self = this;
                        // Label 5 in call adjoins each frame and runs InitializeBindings; globals
                        // goes in state slot 0.
                        int label = 5;
                        state = new object[1];
                        state[0] = globals;
                        result = stream.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)self, label, state));
                    }
                }
                break;
            case 0:
                bindings = ProcessFirstClause(args, env, globals);
                flag = (object)bindings == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                if (!flag) {
                    flag = (object)exp == (object)SymbolCatalog.CallXOperatorSymbol;
                    if (!flag) {
                        result = ReturnDefaultValue(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)bindings.getHead()), globals);
                    } else {
                        Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream = bindings;
                        RuleClosure self = this;
                        // Label 0 in call adjoins each frame and runs ReturnDefaultValue.
                        int label = 0;
                        state = new object[1];
                        state[0] = globals;
                        result = stream.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)self, label, state));
                    }
                }
                break;
            }
            // Failure handling runs after the switch for every closureid, using the bindings from
            // the chosen case.
            flag = !((object)bindings == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
            if (!flag) {
                flag = !((object)exp == (object)SymbolCatalog.CallXOperatorSymbol);
                if (!flag) {
                    result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                } else {
                    // Non-CallX failure: a symbol atom exp is returned as the result, and anything
                    // else raises OutOfTheLanguageException with exp.
                    flag = !((object)exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom);
                    if (!flag) {
                        result = exp;
                    } else {
                        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// Makes the same rule over another environment; the constructor does not store globals, so
        /// passing null changes nothing here.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
            return new RuleClosure(closureid, env, null);
        }
    }
}
