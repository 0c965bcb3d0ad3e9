/*
 * Rewrites an expression by pattern matching. A RuleClosure accepts an argument list only if it
 * has exactly one element. Ids 0, 1 and 3 match that element with PairMatcher, TailSegmentMatcher
 * or SegmentMatcher, and for a match build a new expression from the bound variables. The matchers
 * return streams of frames, and each frame is adjoined to the closure's environment before a Build
 * method reads the variables back with lookupVariable. Segment variables hold SegmentAtom slices
 * of the input list and are joined with crossAppend, while single values are joined with
 * crossCons. Id 2, created by BuildDefineExpansion, post-processes one bound value.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_BqqmzTqfdjbmNbqSvmft_mtq {
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.utils;
    using Zenletia.Kablok.Runtime.evaluator;
    /// <summary>
    /// The env used by apply and call is the one passed to the ClosureAtom base constructor.
    /// Matching and the choice between the first frame and all frames happen in apply. call is the
    /// re-entry point for the GenericInternalFunction objects that apply flatmaps over a match
    /// stream when every frame is wanted.
    /// </summary>
    [System.SerializableAttribute()]
    public class RuleClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        
        /// <summary>
        /// Used by closure id 3. Returns the empty stream unless args holds exactly one element.
        /// Otherwise it runs SegmentMatcher over that element, starting from an empty frame, and
        /// returns the resulting stream of frames.
        /// </summary>
        public Flowable ExpandCaseRule(Compound exp, Environment env, Globals globals) {
            Frame frame = PairFrame.nil;
            // Accepts exactly one argument. () fails the first test, (a b) fails the second, and
            // (a) passes with exp.car as the expression to match.
            if (((exp == Compound.nil) 
                        || (exp.cdr != Compound.nil))) {
                return KStream.theEmptyStream;
            }
            else {
                // MatchSchArgs first applies the one-entry matcher list to exp.car. Each resulting
                // frame is then flatmapped through a SchMatcherInternalFunction built from the
                // same matcher list and exp.car under m193712, so the result holds the frames that
                // survive both stages. Each stage gets its own SegmentMatcher capturing env.
                return new MatchSchArgs().apply(new SchMatcherFuncList(new RuleClosure.SegmentMatcher(env), (SchMatcherFuncList)null), exp.car, frame, env, globals).flatmap(new SchMatcherInternalFunction(SchemeSymbols.m193712, new SchMatcherFuncList(new RuleClosure.SegmentMatcher(env), (SchMatcherFuncList)null), exp.car, env));
            }
        }
        
        /// <summary>
        /// Builds the output for closure id 3 from a SegmentMatcher frame. From the inside out:
        /// m193816 is applied to m193876 followed by the elements of m193818. z1193711 is applied
        /// to m193832 and that result. z1193779 is applied to the elements of m193780, that result,
        /// then the elements of z1193785. z1193711 is applied to m193712 and that, and m193772 gets
        /// the final value as its one argument. Every name is resolved with lookupVariable in env.
        /// </summary>
        public Flowable BuildExpansion(Environment env, Globals globals) {
            // The innermost applies run first, since each result is needed to build the argument
            // list of the call around it. Segment-bound names are joined with crossAppend and
            // single-valued ones with crossCons.
            return env.lookupVariable(SchemeSymbols.m193772).apply(
                env.lookupVariable(SchemeSymbols.z1193711).apply(
                    env.lookupVariable(SchemeSymbols.m193712).crossCons(
                        env.lookupVariable(SchemeSymbols.z1193779).apply(
                            env.lookupVariable(SchemeSymbols.m193780).crossAppend(
                                env.lookupVariable(SchemeSymbols.z1193711).apply(
                                    env.lookupVariable(SchemeSymbols.m193832).crossCons(
                                        env.lookupVariable(SchemeSymbols.m193816).apply(
                                            env.lookupVariable(SchemeSymbols.m193876).crossCons(env.lookupVariable(SchemeSymbols.m193818).crossAppend(Compound.nil)),
                                            default(Flowable), globals).crossCons(Compound.nil)),
                                    default(Flowable), globals).crossCons(env.lookupVariable(SchemeSymbols.z1193785).crossAppend(Compound.nil))),
                            default(Flowable), globals).crossCons(Compound.nil)),
                    default(Flowable), globals).crossCons(Compound.nil),
                default(Flowable), globals);
        }
        
        /// <summary>
        /// Used by closure id 1. It has the same one-argument check and two-stage match as
        /// ExpandCaseRule but uses TailSegmentMatcher, so successful frames carry the bindings
        /// BuildDefineExpansion reads.
        /// </summary>
        public Flowable MatchSecondPattern(Compound exp, Environment env, Globals globals) {
            Frame frame = PairFrame.nil;
            if (((exp == Compound.nil) 
                        || (exp.cdr != Compound.nil))) {
                return KStream.theEmptyStream;
            }
            else {
                // Each stage gets its own TailSegmentMatcher, both capturing env.
                return new MatchSchArgs().apply(new SchMatcherFuncList(new RuleClosure.TailSegmentMatcher(env), (SchMatcherFuncList)null), exp.car, frame, env, globals).flatmap(new SchMatcherInternalFunction(SchemeSymbols.m193712, new SchMatcherFuncList(new RuleClosure.TailSegmentMatcher(env), (SchMatcherFuncList)null), exp.car, env));
            }
        }
        
        /// <summary>
        /// Builds the output for closure id 1 in two steps. First it defines m193808 in env as
        /// z1193809 applied to two items: m193810 applied to z1193811, and
        /// ListBoxSymbols.UnderscoreNewIndexAtom. forceAllSolutions drives that stream, so the
        /// definition exists before the lookups of m193808 below. Then it assembles the result
        /// expression, which refers to m193808 twice and contains a new RuleClosure with id 2
        /// capturing this same env, m193808 included.
        /// </summary>
        public Flowable BuildDefineExpansion(Environment env, Globals globals) {
            ((Sexp)(env.defineVariable(SchemeSymbols.m193808,
                env.lookupVariable(SchemeSymbols.z1193809).apply(
                    env.lookupVariable(SchemeSymbols.m193810).apply(env.lookupVariable(SchemeSymbols.z1193811).crossCons(Compound.nil), default(Flowable), globals)
                        .crossCons(((Sexp)ListBoxSymbols.UnderscoreNewIndexAtom).crossCons(Compound.nil)),
                    default(Flowable), globals)))).forceAllSolutions();
            // The innermost part is m193816 applied to z1193817 and the elements of m193818.
            // m193814 gets m193808, z1193815() and that value, and z1193813 gets m193702() and
            // m193702 of that result. The arguments to z1193779 are the elements of m193780, the
            // z1193813 result, and the elements of what m193684 returns for the id-2 closure and
            // z1193831. After those come z1193711 applied to m193832 and z1193717(m193808), then
            // the elements of z1193785. The outer m193712, z1193711 and m193772 wrapping matches
            // BuildExpansion.
            return env.lookupVariable(SchemeSymbols.m193772).apply(
                env.lookupVariable(SchemeSymbols.z1193711).apply(
                    env.lookupVariable(SchemeSymbols.m193712).crossCons(
                        env.lookupVariable(SchemeSymbols.z1193779).apply(
                            env.lookupVariable(SchemeSymbols.m193780).crossAppend(
                                env.lookupVariable(SchemeSymbols.z1193813).apply(
                                    env.lookupVariable(SchemeSymbols.m193702).apply(Compound.nil, default(Flowable), globals).crossCons(
                                        env.lookupVariable(SchemeSymbols.m193702).apply(
                                            env.lookupVariable(SchemeSymbols.m193814).apply(
                                                env.lookupVariable(SchemeSymbols.m193808).crossCons(
                                                    env.lookupVariable(SchemeSymbols.z1193815).apply(Compound.nil, default(Flowable), globals).crossCons(
                                                        env.lookupVariable(SchemeSymbols.m193816).apply(
                                                            env.lookupVariable(SchemeSymbols.z1193817).crossCons(env.lookupVariable(SchemeSymbols.m193818).crossAppend(Compound.nil)),
                                                            default(Flowable), globals).crossCons(Compound.nil))),
                                                default(Flowable), globals).crossCons(Compound.nil),
                                            default(Flowable), globals).crossCons(Compound.nil)),
                                    default(Flowable), globals).crossCons(
                                        env.lookupVariable(SchemeSymbols.m193684).apply(
                                            new RuleClosure(2, env, globals).crossCons(env.lookupVariable(SchemeSymbols.z1193831).crossCons(Compound.nil)),
                                            default(Flowable), globals).crossAppend(
                                                env.lookupVariable(SchemeSymbols.z1193711).apply(
                                                    env.lookupVariable(SchemeSymbols.m193832).crossCons(
                                                        env.lookupVariable(SchemeSymbols.z1193717).apply(env.lookupVariable(SchemeSymbols.m193808).crossCons(Compound.nil), default(Flowable), globals).crossCons(Compound.nil)),
                                                    default(Flowable), globals).crossCons(env.lookupVariable(SchemeSymbols.z1193785).crossAppend(Compound.nil))))),
                            default(Flowable), globals).crossCons(Compound.nil)),
                    default(Flowable), globals).crossCons(Compound.nil),
                default(Flowable), globals);
        }
        
        /// <summary>
        /// Used by closure id 2. With exactly one argument it returns a new frame binding m193822
        /// to that argument; otherwise it returns the empty stream. A Frame is itself a Flowable,
        /// so it is returned directly, and apply takes getHead of it as the frame to adjoin.
        /// </summary>
        public Flowable BindPatternVariable(Compound exp, Environment env, Globals globals) {
            Frame frame = PairFrame.nil;
            if (((exp == Compound.nil) 
                        || (exp.cdr != Compound.nil))) {
                return KStream.theEmptyStream;
            }
            else {
                frame = frame.addBinding(new Binding(SchemeSymbols.m193822, exp.car));
                return frame;
            }
        }
        
        /// <summary>
        /// Entry for closure id 2 once apply has adjoined the frame that binds m193822. It only
        /// delegates to ExpandBoundBody.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandAndBind(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return this.ExpandBoundBody(env, globals);
        }
        
        /// <summary>
        /// Takes getHead of the value bound to m193822 and tests whether it is an m193816 form with
        /// at least one argument. If so, the split parts are adjoined and m193828 is applied to
        /// z1193717(m193808) and the m193822 value. If not, the m193822 value is returned
        /// unchanged. m193808 is looked up here, so it must be reachable from env;
        /// BuildDefineExpansion defines it in the environment it gives to the id-2 closure it
        /// creates.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandBoundBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp head = default(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable solutions = default(Zenletia.Kablok.Runtime.evaluator.streams.Flowable);
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cartFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            head = ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.lookupVariable(SchemeSymbols.m193822).getHead()));
            // Matching starts from the empty PairFrame.nil, so a successful result carries only
            // the z1193825 and m193824 bindings added by MatchBodyFrame.
            solutions = this.MatchWrappedExpression(head, cartFrame, env, globals);
            // theEmptyStream is compared by reference. Any other stream counts as a match, and
            // only its first frame is used.
            if ((solutions != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                // Adjoining the first frame makes z1193825 and m193824 visible to the lookups
                // below, on top of the env that already binds m193822.
                env = ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(solutions.getHead())))));
                return env.lookupVariable(SchemeSymbols.m193828).apply(
                    env.lookupVariable(SchemeSymbols.z1193717).apply(env.lookupVariable(SchemeSymbols.m193808).crossCons(Compound.nil), default(Flowable), globals)
                        .crossCons(env.lookupVariable(SchemeSymbols.m193822).crossCons(Compound.nil)),
                    default(Flowable), globals);
            }
            else {
                // No match: PairFrame.nil takes the place of the stream, its head is adjoined, and
                // the m193822 value is read back in that environment and handed back as it was.
                solutions = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                env = ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(solutions.getHead())))));
                return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(env.lookupVariable(SchemeSymbols.m193822)));
            }
        }
        
        /// <summary>
        /// Succeeds only for a form whose functor is m193816. wfeFunctorCheckExpression gives a
        /// Compound whose cdr is treated as the argument list, or null for anything else, and that
        /// list goes to MatchBodyFrame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchWrappedExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp tmp;
            tmp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SchemeSymbols.m193816);
            if (tmp != null) {
                return this.MatchBodyFrame(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)tmp).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Splits an argument list into its first element and the rest. For (m193816 a b c) it
        /// receives (a b c), binds z1193825 to a, and binds m193824 to the segment (b c). An empty
        /// list fails, so the form needs at least one argument; with a single argument, m193824
        /// gets a segment that starts and ends at Compound.nil.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBodyFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                cframe = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SchemeSymbols.z1193825, exp.car))));
                exp = exp.cdr;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return this.BindSegmentBody(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Binds m193824 to a SegmentAtom that runs from exp to the end of the list, with
        /// Compound.nil as its end. iseg is the same list and is not stored.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SchemeSymbols.m193824, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))));
        }
        
        /// <summary>
        /// Used by closure id 0: the same one-argument check and two-stage match as ExpandCaseRule,
        /// with PairMatcher supplying the bindings that BuildSimpleExpansion reads.
        /// </summary>
        public Flowable MatchHeadArgs(Compound exp, Environment env, Globals globals) {
            Frame frame = PairFrame.nil;
            if (((exp == Compound.nil) 
                        || (exp.cdr != Compound.nil))) {
                return KStream.theEmptyStream;
            }
            else {
                // Each stage gets its own PairMatcher capturing env.
                return new MatchSchArgs().apply(new SchMatcherFuncList(new RuleClosure.PairMatcher(env), (SchMatcherFuncList)null), exp.car, frame, env, globals).flatmap(new SchMatcherInternalFunction(SchemeSymbols.m193712, new SchMatcherFuncList(new RuleClosure.PairMatcher(env), (SchMatcherFuncList)null), exp.car, env));
            }
        }
        
        /// <summary>
        /// Builds the output for closure id 0 from a PairMatcher frame. z1193781 is applied to
        /// m193782, z1193783 and m193784. z1193779 is applied to the elements of m193780, that
        /// result, then the elements of z1193785, and z1193711 gets m193712 and that value. Unlike
        /// the other two Build methods, there is no outer m193772 call. PairMatcher does not bind
        /// m193782 itself, so it has to be found through env.
        /// </summary>
        public Flowable BuildSimpleExpansion(Environment env, Globals globals) {
            return env.lookupVariable(SchemeSymbols.z1193711).apply(
                env.lookupVariable(SchemeSymbols.m193712).crossCons(
                    env.lookupVariable(SchemeSymbols.z1193779).apply(
                        env.lookupVariable(SchemeSymbols.m193780).crossAppend(
                            env.lookupVariable(SchemeSymbols.z1193781).apply(
                                env.lookupVariable(SchemeSymbols.m193782).crossCons(env.lookupVariable(SchemeSymbols.z1193783).crossCons(env.lookupVariable(SchemeSymbols.m193784).crossCons(Compound.nil))),
                                default(Flowable), globals).crossCons(env.lookupVariable(SchemeSymbols.z1193785).crossAppend(Compound.nil))),
                        default(Flowable), globals).crossCons(Compound.nil)),
                default(Flowable), globals);
        }
        
        /// <summary>
        /// Re-entry for the GenericInternalFunction objects created in apply. Labels 0 and 1 come
        /// from closure ids 0 and 1, and label 2 from closure id 3. state[0] is the Globals saved
        /// then, and arg is one frame of the match stream. Its head is adjoined to the closure's
        /// env before the matching Build method runs, so each frame is expanded on its own.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg) {
            Flowable result = default(Flowable);
            switch (label) {
                case 2:
                    // addjoinresult is a static field on InternalFunction. The adjoined
                    // environment is written there and read straight back as the Build argument.
                    InternalFunction.addjoinresult = env.adjoin(((Frame)(arg.getHead())));
                    result = this.BuildExpansion(InternalFunction.addjoinresult, ((Globals)(state[0])));
                    break;
                case 1:
                    InternalFunction.addjoinresult = env.adjoin(((Frame)(arg.getHead())));
                    result = this.BuildDefineExpansion(InternalFunction.addjoinresult, ((Globals)(state[0])));
                    break;
                case 0:
                    InternalFunction.addjoinresult = env.adjoin(((Frame)(arg.getHead())));
                    result = this.BuildSimpleExpansion(InternalFunction.addjoinresult, ((Globals)(state[0])));
                    break;
            }
            return result;
        }
        
        /// <summary>
        /// Selects the behaviour in apply and is carried over by getcopy. Values 0, 1, 2 and 3 are
        /// handled, and any other value matches none of apply's cases.
        /// </summary>
        public int closureid = 0;
        
        /// <summary>
        /// Keeps cid and passes env to the ClosureAtom base, where the inherited env used by apply
        /// and call lives. globals is not kept, which is why getcopy can pass null.
        /// </summary>
        public RuleClosure(int cid, Environment env, Globals globals) : base(env) {
            this.closureid = cid;
        }
        
        /// <summary>
        /// exp serves as a mode flag. When it is SchemeSymbols.z1193701, every matching frame is
        /// expanded by flatmapping call over the stream; otherwise only the first frame is
        /// expanded. After the switch, frames is checked against theEmptyStream by reference to
        /// handle a failed match.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals) {
            Flowable result = default(Flowable);
            Flowable frames = default(Flowable);
            switch (this.closureid) {
                case 2:
                    // Closure id 2 has no matcher and no mode switch. With exactly one argument,
                    // it expands from its single frame whatever exp is.
                    frames = this.BindPatternVariable(args, env, globals);
                    if ((frames != KStream.theEmptyStream)) {
                        result = this.ExpandAndBind(env.adjoin(((Frame)(frames.getHead()))), globals);
                    }
                    break;
                case 3:
                    frames = this.ExpandCaseRule(args, env, globals);
                    if ((frames != KStream.theEmptyStream)) {
                        // Any exp other than z1193701, null included, takes the first-frame path.
                        if ((exp != SchemeSymbols.z1193701)) {
                            result = this.BuildExpansion(env.adjoin(((Frame)(frames.getHead()))), globals);
                        }
                        else {
                            // The GenericInternalFunction carries label 2 and globals. For each
                            // frame, call adjoins it and runs BuildExpansion, and flatmap joins
                            // the results into one stream.
                            result = frames.flatmap(new GenericInternalFunction(this, 2, globals));
                        }
                    }
                    break;
                case 1:
                    frames = this.MatchSecondPattern(args, env, globals);
                    if ((frames != KStream.theEmptyStream)) {
                        if ((exp != SchemeSymbols.z1193701)) {
                            result = this.BuildDefineExpansion(env.adjoin(((Frame)(frames.getHead()))), globals);
                        }
                        else {
                            result = frames.flatmap(new GenericInternalFunction(this, 1, globals));
                        }
                    }
                    break;
                case 0:
                    frames = this.MatchHeadArgs(args, env, globals);
                    if ((frames != KStream.theEmptyStream)) {
                        if ((exp != SchemeSymbols.z1193701)) {
                            result = this.BuildSimpleExpansion(env.adjoin(((Frame)(frames.getHead()))), globals);
                        }
                        else {
                            result = frames.flatmap(new GenericInternalFunction(this, 0, globals));
                        }
                    }
                    break;
            }
            // Handles a failed match, whether from wrong arity or a pattern that did not fit. In
            // all-frames mode the result is the empty stream. Otherwise a SymbolAtom exp is
            // returned as the result, and any other exp, null included, raises
            // OutOfTheLanguageException. Example: id 0 applied to (x y) with exp a SymbolAtom s
            // returns s.
            if ((frames == KStream.theEmptyStream)) {
                if ((exp == SchemeSymbols.z1193701)) {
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
        /// Makes a closure of the same kind bound to a different environment. Only closureid
        /// carries over, and globals is passed as null because the constructor does not keep it.
        /// </summary>
        public override ClosureAtom getcopy(Environment env) {
            return new RuleClosure(this.closureid, env, null);
        }
        
        /// <summary>
        /// Matches a z1193851 form with exactly two arguments and ties its first argument to
        /// z1193817. If the frame has no z1193817 yet, it binds it; if it has one, the two must be
        /// equalp or the match fails. The second argument is never inspected and nothing else is
        /// bound. SegmentMatcher uses it for the item after the m193794 form.
        /// </summary>
        [System.SerializableAttribute()]
        public class RepeatedVariableMatcher : Zenletia.Kablok.Runtime.matcher.SchMatcherFunc {
            
            /// <summary>
            /// Set by the constructor. match and the helper methods work with their own env
            /// parameter instead.
            /// </summary>
            private Zenletia.Kablok.Runtime.evaluator.environments.Environment env = null;
            
            public RepeatedVariableMatcher(Zenletia.Kablok.Runtime.evaluator.environments.Environment e) {
                this.env = e;
            }
            
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRepeatedInput(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                Zenletia.Kablok.Runtime.parser.sexpressions.Sexp tmp;
                tmp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SchemeSymbols.z1193851);
                if (tmp != null) {
                    return this.BindRepeatedValue(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)tmp).cdr, cframe, env, globals);
                }
                else {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
            
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRepeatedValue(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                // For (z1193851 v w) with z1193817 already bound to v, the frame comes back
                // unchanged. With z1193817 bound to some u that is not equalp to v, the result is
                // the empty stream. One- or three-argument forms fail the length test.
                if ((exp.Length() == 2)) {
                    // getValue returning default (null) is taken to mean that z1193817 has no
                    // binding in this frame.
                    if ((((Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe).getValue(SchemeSymbols.z1193817) == default(Zenletia.Kablok.Runtime.evaluator.streams.Flowable))) {
                        cframe = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SchemeSymbols.z1193817, exp.car))));
                    }
                    else {
                        if ((!cframe.getBinding(SchemeSymbols.z1193817).firstValue().equalp(exp.car))) {
                            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                        }
                    }
                    exp = exp.cdr;
                    exp = exp.cdr;
                    return cframe;
                }
                else {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
            
            public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                return this.MatchRepeatedInput(exp, cframe, env, globals);
            }
        }
        
        /// <summary>
        /// Matches a z1193779 form whose arguments read, in order: a prefix segment m193780; an
        /// (m193816 first . rest) item, binding m193876 to first, m193818 to rest, and z1193817 as
        /// in MatchElementPattern; an (m193794 a b) item with exactly two arguments; an item taken
        /// by RepeatedVariableMatcher through MatchSchArgs under m193832; and the remaining tail as
        /// segment z1193785. Alternatives come from GenericPromise and GenericInternalFunction
        /// objects that re-enter call with a label.
        /// </summary>
        [System.SerializableAttribute()]
        public class SegmentMatcher : Zenletia.Kablok.Runtime.matcher.SchMatcherFunc {
            
            private Zenletia.Kablok.Runtime.evaluator.environments.Environment env = null;
            
            public SegmentMatcher(Zenletia.Kablok.Runtime.evaluator.environments.Environment e) {
                this.env = e;
            }
            
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentInput(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                Zenletia.Kablok.Runtime.parser.sexpressions.Sexp tmp;
                tmp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SchemeSymbols.z1193779);
                if (tmp != null) {
                    return this.MatchSegmentArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)tmp).cdr, cframe, env, globals);
                }
                else {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
            
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                return this.MatchSegmentTail(exp, exp, cframe, env, globals);
            }
            
            /// <summary>
            /// Scans for where the prefix segment m193780 ends. seg starts empty (start iseg, end
            /// exp) and is bound in cframe, and at each position the rest of the pattern is tried
            /// from exp. On the first success, that stream is interleaved with a label-6
            /// GenericPromise that restarts the scan one element later. Example: for arguments (p q
            /// r) where only q starts a match, p fails, seg grows to (p), and q succeeds.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                Zenletia.Kablok.Runtime.evaluator.environments.Frame oldFrame = cframe;
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmp = default(Zenletia.Kablok.Runtime.evaluator.streams.Flowable);
                // seg is bound once and then extended with setEnd, so the binding in cframe
                // follows each extension. Extension happens only after a failure, and a resumed
                // scan builds its own SegmentAtom, so frames already produced keep their segment.
                Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom seg = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
                cframe = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SchemeSymbols.m193780, seg))));
                for (; (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil); ) {
                    tmp = this.MatchSegmentElement(exp, cframe, env, globals);
                    if ((tmp != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                        // oldFrame, the frame before m193780 was bound, goes into the promise. The
                        // resumed call therefore starts from the frame it was first given and
                        // binds m193780 afresh.
                        return tmp.interleave(new GenericPromise(this, 6, exp, iseg, oldFrame, env, globals));
                    }
                    else {
                        exp = exp.cdr;
                        seg.setEnd(exp);
                    }
                }
                // exp is nil here, so this call returns the empty stream. A prefix covering the
                // whole list leaves no item for the rest of the pattern.
                return this.MatchSegmentElement(exp, cframe, env, globals);
            }
            
            /// <summary>
            /// Requires an item at exp. It matches exp.car with MatchSuffixFirst, then continues
            /// each resulting frame through label 5 on exp.cdr, so consecutive pattern items are
            /// matched against consecutive list items.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentElement(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                    return this.MatchSuffixFirst(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 5, exp.cdr, env, globals));
                }
                else {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
            
            /// <summary>
            /// Second item: it must be a two-argument m193794 form. Label 4 then moves on to the
            /// item after it.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                    return this.MatchSuffixInput(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 4, exp.cdr, env, globals));
                }
                else {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
            
            /// <summary>
            /// Third item: it is matched through MatchSchArgs with a RepeatedVariableMatcher, and
            /// each frame is flatmapped through SchMatcherInternalFunction under m193832. Label 3
            /// then binds what is left of the list as z1193785. Each stage gets its own
            /// RepeatedVariableMatcher.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                    return new MatchSchArgs().apply(new SchMatcherFuncList(new RuleClosure.RepeatedVariableMatcher(env), (SchMatcherFuncList)null), exp.car, cframe, env, globals).flatmap(new SchMatcherInternalFunction(SchemeSymbols.m193832, new SchMatcherFuncList(new RuleClosure.RepeatedVariableMatcher(env), (SchMatcherFuncList)null), exp.car, env)).flatmap(new GenericInternalFunction(this, 3, exp.cdr, env, globals));
                }
                else {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
            
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentSuffix(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                return this.BindSegmentSuffix(exp, exp, cframe, env, globals);
            }
            
            /// <summary>
            /// Binds z1193785 to the segment from exp to the end of the list. When exp is nil, the
            /// segment starts and ends at Compound.nil, so nothing has to follow the matched items.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentSuffix(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                return ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SchemeSymbols.z1193785, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))));
            }
            
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSuffixInput(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                Zenletia.Kablok.Runtime.parser.sexpressions.Sexp tmp;
                tmp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SchemeSymbols.m193794);
                if (tmp != null) {
                    return this.MatchSuffixLength(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)tmp).cdr, cframe, env, globals);
                }
                else {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
            
            /// <summary>
            /// Checks only that the m193794 form has exactly two arguments. Neither argument is
            /// bound or compared, and the frame is returned unchanged.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSuffixLength(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                if ((exp.Length() == 2)) {
                    exp = exp.cdr;
                    exp = exp.cdr;
                    return cframe;
                }
                else {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
            
            /// <summary>
            /// First item: it must be an m193816 form, and its argument list goes to
            /// MatchSuffixRest.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSuffixFirst(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                Zenletia.Kablok.Runtime.parser.sexpressions.Sexp tmp;
                tmp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SchemeSymbols.m193816);
                if (tmp != null) {
                    return this.MatchSuffixRest(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)tmp).cdr, cframe, env, globals);
                }
                else {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
            
            /// <summary>
            /// Needs at least one argument. The first is matched by MatchFirstElement, then label 2
            /// binds the remaining arguments as segment m193818. For (m193816 x y z), x is matched
            /// and m193818 becomes (y z).
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSuffixRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                    return this.MatchFirstElement(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 2, exp.cdr, env, globals));
                }
                else {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
            
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentPattern(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                return this.BindSegmentAtom(exp, exp, cframe, env, globals);
            }
            
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentAtom(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                return ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SchemeSymbols.m193818, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))));
            }
            
            /// <summary>
            /// Runs MatchElementPattern on the whole first argument. Label 1 then binds m193876 to
            /// that same argument in each resulting frame.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstElement(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = default(Zenletia.Kablok.Runtime.evaluator.streams.Flowable);
                result = this.MatchElementPattern(exp, cframe, env, globals);
                return result.flatmap(new GenericInternalFunction(this, 1, exp, env, globals));
            }
            
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindVariableFrame(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                cframe = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SchemeSymbols.m193876, exp))));
                return cframe;
            }
            
            /// <summary>
            /// Yields one or two frames for a single argument. If exp is an m193886 form with one
            /// argument, z1193817 is bound to that argument. Interleaved with that, the label-0
            /// promise binds z1193817 to exp itself, starting again from oldFrame. For (m193886 v),
            /// the frames bind z1193817 to v and to (m193886 v); for a plain symbol s, only
            /// z1193817 = s is produced.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchElementPattern(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                Zenletia.Kablok.Runtime.evaluator.environments.Frame oldFrame = cframe;
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = default(Zenletia.Kablok.Runtime.evaluator.streams.Flowable);
                result = this.MatchElementInput(exp, cframe, env, globals);
                return result.interleave(new GenericPromise(this, 0, exp, oldFrame, env, globals));
            }
            
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleVariable(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                cframe = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SchemeSymbols.z1193817, exp))));
                return cframe;
            }
            
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchElementInput(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                Zenletia.Kablok.Runtime.parser.sexpressions.Sexp tmp;
                tmp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SchemeSymbols.m193886);
                if (tmp != null) {
                    return this.BindElementValue(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)tmp).cdr, cframe, env, globals);
                }
                else {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
            
            /// <summary>
            /// Exactly one argument is required, and it becomes z1193817; () or two or more
            /// arguments fail.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindElementValue(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                if (((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                            || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else {
                    cframe = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SchemeSymbols.z1193817, exp.car))));
                    return cframe;
                }
            }
            
            /// <summary>
            /// Dispatch table for the continuation objects built above. Labels 6 and 0 come from
            /// GenericPromise and take their frame from state; 6 restarts MatchSegmentTail at
            /// state[0].cdr with the saved iseg and oldFrame. Labels 5 to 1 come from flatmap and
            /// receive the current frame as arg, with state[0] holding the list or expression saved
            /// when the continuation was created.
            /// </summary>
            public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = default(Zenletia.Kablok.Runtime.evaluator.streams.Flowable);
                switch (label) {
                    case 6:
                        result = this.MatchSegmentTail(((Compound)(state[0])).cdr, ((Compound)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[3])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[4])));
                        break;
                    case 5:
                        result = this.MatchSegmentRest(((Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                        break;
                    case 4:
                        result = this.MatchSegmentHead(((Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                        break;
                    case 3:
                        result = this.MatchSegmentSuffix(((Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                        break;
                    case 2:
                        result = this.MatchSegmentPattern(((Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                        break;
                    case 1:
                        result = this.BindVariableFrame(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                        break;
                    case 0:
                        // Promise state is (exp, oldFrame, env, globals), so the frame comes from
                        // state[1] and arg is ignored.
                        result = this.BindSingleVariable(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[3])));
                        break;
                }
                return result;
            }
            
            public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                return this.MatchSegmentInput(exp, cframe, env, globals);
            }
        }
        
        /// <summary>
        /// Like RepeatedVariableMatcher but stricter. z1193817 must already be bound in the frame,
        /// and a form (z1193851 v w) matches only when v is equalp to that binding's first value.
        /// TailSegmentMatcher uses it after MatchTailBody has bound z1193817.
        /// </summary>
        [System.SerializableAttribute()]
        public class BoundVariableMatcher : Zenletia.Kablok.Runtime.matcher.SchMatcherFunc {
            
            private Zenletia.Kablok.Runtime.evaluator.environments.Environment env = null;
            
            public BoundVariableMatcher(Zenletia.Kablok.Runtime.evaluator.environments.Environment e) {
                this.env = e;
            }
            
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBoundInput(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                Zenletia.Kablok.Runtime.parser.sexpressions.Sexp tmp;
                tmp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SchemeSymbols.z1193851);
                if (tmp != null) {
                    return this.MatchBoundArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)tmp).cdr, cframe, env, globals);
                }
                else {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
            
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBoundArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                if ((exp.Length() == 2)) {
                    // getBinding is dereferenced directly, so this matcher depends on z1193817
                    // having been bound earlier in the frame it receives.
                    if ((cframe.getBinding(SchemeSymbols.z1193817).firstValue().equalp(exp.car) != true)) {
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                    exp = exp.cdr;
                    exp = exp.cdr;
                    return cframe;
                }
                else {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
            
            public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                return this.MatchBoundInput(exp, cframe, env, globals);
            }
        }
        
        /// <summary>
        /// Matches a z1193779 form whose arguments read, in order: a prefix segment m193780; an
        /// (m193816 first . rest) item binding z1193817 to first and m193818 to rest; a second
        /// segment z1193831 of any length; an (m193794 a b) item binding z1193811 to b; an item
        /// matched by BoundVariableMatcher through MatchSchArgs under m193832; and the tail
        /// z1193785. Both segments are found by scans that resume through GenericPromise with
        /// labels 4 and 2.
        /// </summary>
        [System.SerializableAttribute()]
        public class TailSegmentMatcher : Zenletia.Kablok.Runtime.matcher.SchMatcherFunc {
            
            private Zenletia.Kablok.Runtime.evaluator.environments.Environment env = null;
            
            public TailSegmentMatcher(Zenletia.Kablok.Runtime.evaluator.environments.Environment e) {
                this.env = e;
            }
            
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTailInput(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                Zenletia.Kablok.Runtime.parser.sexpressions.Sexp tmp;
                tmp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SchemeSymbols.z1193779);
                if (tmp != null) {
                    return this.MatchTailArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)tmp).cdr, cframe, env, globals);
                }
                else {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
            
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTailArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                return this.MatchTailSequence(exp, exp, cframe, env, globals);
            }
            
            /// <summary>
            /// Same scan as SegmentMatcher.MatchSegmentTail, for m193780. A success is interleaved
            /// with a label-4 promise that resumes one element later from oldFrame, and after the
            /// loop exp is nil, so the final call yields the empty stream.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTailSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                Zenletia.Kablok.Runtime.evaluator.environments.Frame oldFrame = cframe;
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmp = default(Zenletia.Kablok.Runtime.evaluator.streams.Flowable);
                Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom seg = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
                cframe = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SchemeSymbols.m193780, seg))));
                for (; (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil); ) {
                    tmp = this.MatchTailElement(exp, cframe, env, globals);
                    if ((tmp != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                        return tmp.interleave(new GenericPromise(this, 4, exp, iseg, oldFrame, env, globals));
                    }
                    else {
                        exp = exp.cdr;
                        seg.setEnd(exp);
                    }
                }
                return this.MatchTailElement(exp, cframe, env, globals);
            }
            
            /// <summary>
            /// Matches the m193816 item at exp, then label 3 starts the inner scan for z1193831 on
            /// exp.cdr.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTailElement(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                    return this.MatchTailOperand(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 3, exp.cdr, env, globals));
                }
                else {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
            
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTailStart(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                return this.MatchTailEnd(exp, exp, cframe, env, globals);
            }
            
            /// <summary>
            /// Inner scan for z1193831, the items between the m193816 item and the m193794 item. It
            /// runs once for each frame from the outer scan. Example: for arguments (f b c g h),
            /// with f the m193816 item and g the m193794 item, z1193831 is tried as () and as (b),
            /// which fail, then as (b c), where g is the next item.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTailEnd(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                Zenletia.Kablok.Runtime.evaluator.environments.Frame oldFrame = cframe;
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmp = default(Zenletia.Kablok.Runtime.evaluator.streams.Flowable);
                Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom seg = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
                cframe = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SchemeSymbols.z1193831, seg))));
                for (; (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil); ) {
                    tmp = this.MatchTailRest(exp, cframe, env, globals);
                    if ((tmp != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                        return tmp.interleave(new GenericPromise(this, 2, exp, iseg, oldFrame, env, globals));
                    }
                    else {
                        exp = exp.cdr;
                        seg.setEnd(exp);
                    }
                }
                return this.MatchTailRest(exp, cframe, env, globals);
            }
            
            /// <summary>
            /// Matches the m193794 item at exp, then label 1 goes on to the item after it.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTailRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                    return this.MatchTailFirst(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 1, exp.cdr, env, globals));
                }
                else {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
            
            /// <summary>
            /// The item after the m193794 form goes through MatchSchArgs with a
            /// BoundVariableMatcher and is flatmapped through SchMatcherInternalFunction under
            /// m193832. Label 0 then binds the remainder as z1193785.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTailPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                    return new MatchSchArgs().apply(new SchMatcherFuncList(new RuleClosure.BoundVariableMatcher(env), (SchMatcherFuncList)null), exp.car, cframe, env, globals).flatmap(new SchMatcherInternalFunction(SchemeSymbols.m193832, new SchMatcherFuncList(new RuleClosure.BoundVariableMatcher(env), (SchMatcherFuncList)null), exp.car, env)).flatmap(new GenericInternalFunction(this, 0, exp.cdr, env, globals));
                }
                else {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
            
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTailSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                return this.BindTailVariable(exp, exp, cframe, env, globals);
            }
            
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTailVariable(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                return ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SchemeSymbols.z1193785, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))));
            }
            
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTailFirst(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                Zenletia.Kablok.Runtime.parser.sexpressions.Sexp tmp;
                tmp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SchemeSymbols.m193794);
                if (tmp != null) {
                    return this.BindPairValue(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)tmp).cdr, cframe, env, globals);
                }
                else {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
            
            /// <summary>
            /// For (m193794 a b), binds z1193811 to b, the second argument; a is skipped. Any other
            /// argument count fails.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPairValue(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                if ((exp.Length() == 2)) {
                    exp = exp.cdr;
                    cframe = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SchemeSymbols.z1193811, exp.car))));
                    exp = exp.cdr;
                    return cframe;
                }
                else {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
            
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTailOperand(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                Zenletia.Kablok.Runtime.parser.sexpressions.Sexp tmp;
                tmp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SchemeSymbols.m193816);
                if (tmp != null) {
                    return this.MatchTailBody(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)tmp).cdr, cframe, env, globals);
                }
                else {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
            
            /// <summary>
            /// Needs at least one argument. z1193817 is bound to the first, which
            /// BoundVariableMatcher later compares against, and the rest becomes segment m193818.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTailBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                    cframe = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SchemeSymbols.z1193817, exp.car))));
                    exp = exp.cdr;
                }
                else {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                return this.BindTailAtom(exp, exp, cframe, env, globals);
            }
            
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTailAtom(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                return ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SchemeSymbols.m193818, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))));
            }
            
            /// <summary>
            /// Labels 4 and 2 come from promises and restart MatchTailSequence or MatchTailEnd at
            /// state[0].cdr with the saved iseg and oldFrame. Labels 3, 1 and 0 come from flatmap
            /// and take the current frame as arg.
            /// </summary>
            public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = default(Zenletia.Kablok.Runtime.evaluator.streams.Flowable);
                switch (label) {
                    case 4:
                        result = this.MatchTailSequence(((Compound)(state[0])).cdr, ((Compound)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[3])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[4])));
                        break;
                    case 3:
                        result = this.MatchTailStart(((Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                        break;
                    case 2:
                        result = this.MatchTailEnd(((Compound)(state[0])).cdr, ((Compound)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[3])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[4])));
                        break;
                    case 1:
                        result = this.MatchTailPair(((Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                        break;
                    case 0:
                        result = this.BindTailSegment(((Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                        break;
                }
                return result;
            }
            
            public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                return this.MatchTailInput(exp, cframe, env, globals);
            }
        }
        
        /// <summary>
        /// Matches a z1193779 form whose arguments are a prefix segment m193780, then one (m193794
        /// a b) item with exactly two arguments binding z1193783 to a and m193784 to b, then the
        /// rest as segment z1193785. These are the bindings BuildSimpleExpansion reads.
        /// </summary>
        [System.SerializableAttribute()]
        public class PairMatcher : Zenletia.Kablok.Runtime.matcher.SchMatcherFunc {
            
            private Zenletia.Kablok.Runtime.evaluator.environments.Environment env = null;
            
            public PairMatcher(Zenletia.Kablok.Runtime.evaluator.environments.Environment e) {
                this.env = e;
            }
            
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPairInput(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                Zenletia.Kablok.Runtime.parser.sexpressions.Sexp tmp;
                tmp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SchemeSymbols.z1193779);
                if (tmp != null) {
                    return this.MatchPairArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)tmp).cdr, cframe, env, globals);
                }
                else {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
            
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPairArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                return this.MatchPairSequence(exp, exp, cframe, env, globals);
            }
            
            /// <summary>
            /// Scans for the end of m193780 as in the other matchers, and the label-1 promise
            /// resumes from the next element with oldFrame. Example: for (p (m193794 a b) q) where
            /// p is not an m193794 form, seg grows to (p) and the second item matches, giving
            /// z1193783 = a, m193784 = b and z1193785 = (q).
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPairSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                Zenletia.Kablok.Runtime.evaluator.environments.Frame oldFrame = cframe;
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmp = default(Zenletia.Kablok.Runtime.evaluator.streams.Flowable);
                Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom seg = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
                cframe = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SchemeSymbols.m193780, seg))));
                for (; (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil); ) {
                    tmp = this.MatchPairElement(exp, cframe, env, globals);
                    if ((tmp != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                        return tmp.interleave(new GenericPromise(this, 1, exp, iseg, oldFrame, env, globals));
                    }
                    else {
                        exp = exp.cdr;
                        seg.setEnd(exp);
                    }
                }
                return this.MatchPairElement(exp, cframe, env, globals);
            }
            
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPairElement(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                    return this.MatchPairOperand(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 0, exp.cdr, env, globals));
                }
                else {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
            
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPairStart(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                return this.BindPairSegment(exp, exp, cframe, env, globals);
            }
            
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPairSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                return ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SchemeSymbols.z1193785, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))));
            }
            
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPairOperand(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                Zenletia.Kablok.Runtime.parser.sexpressions.Sexp tmp;
                tmp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SchemeSymbols.m193794);
                if (tmp != null) {
                    return this.BindPairItems(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)tmp).cdr, cframe, env, globals);
                }
                else {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
            
            /// <summary>
            /// Exactly two arguments: the first becomes z1193783 and the second m193784. (m193794
            /// a) and (m193794 a b c) fail.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPairItems(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                if ((exp.Length() == 2)) {
                    cframe = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SchemeSymbols.z1193783, exp.car))));
                    exp = exp.cdr;
                    cframe = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SchemeSymbols.m193784, exp.car))));
                    exp = exp.cdr;
                    return cframe;
                }
                else {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
            
            /// <summary>
            /// Label 1 is the promise that restarts MatchPairSequence at state[0].cdr. Label 0 is
            /// the flatmap continuation that binds the remainder after the m193794 item as
            /// z1193785.
            /// </summary>
            public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = default(Zenletia.Kablok.Runtime.evaluator.streams.Flowable);
                switch (label) {
                    case 1:
                        result = this.MatchPairSequence(((Compound)(state[0])).cdr, ((Compound)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[3])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[4])));
                        break;
                    case 0:
                        result = this.MatchPairStart(((Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                        break;
                }
                return result;
            }
            
            public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                return this.MatchPairInput(exp, cframe, env, globals);
            }
        }
    }
}
