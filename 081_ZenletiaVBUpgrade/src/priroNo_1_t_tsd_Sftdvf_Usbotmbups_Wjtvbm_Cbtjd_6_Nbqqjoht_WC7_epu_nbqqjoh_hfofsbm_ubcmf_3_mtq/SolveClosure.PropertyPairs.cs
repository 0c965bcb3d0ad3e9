/*
 * Provides a pattern-matching closure that recognises nested functor shapes in s-expressions,
 * binds their parts into frames, and rewrites a matched property read or property assignment into
 * a new call expression. Each matcher pairs a functor check with a binder; the binder adds
 * bindings to a frame and returns it, or returns KStream.theEmptyStream when the shape does not
 * fit. Multi-argument patterns are matched left to right: the first argument's frame stream is
 * flatmapped into a GenericInternalFunction whose label and state array are later dispatched
 * through call. The apply method uses closureid to choose which argument pattern and body to run,
 * and it falls back to a symbol or an exception when nothing matches. For closureid 0,
 * RewriteCurrentY reads the bound target from the adjoined environment and tries the read shape
 * before the assignment shape.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_3_mtq {
    using System;
    using Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_3_mtq;
    
    
    public partial class SolveClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        
        /// <summary>
        /// Selects the branch that apply runs. It is fixed at construction and carried over by
        /// getcopy, so a copy behaves like the original over a new environment.
        /// </summary>
        public int closureid = 0;
        
        /// <summary>
        /// The globals argument is not stored. Only env is kept, through the base constructor, and
        /// apply later uses it as the environment to adjoin frames onto.
        /// </summary>
        public SolveClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : 
                base(env) {
            this.closureid = cid;
        }
        
        /// <summary>
        /// Succeeds only when exp is a compound headed by functor m229284; its cdr, the argument
        /// list, is passed on. Any other shape yields the empty stream rather than null.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchGoalFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // A non-null result from wfeFunctorCheckExpression is treated as the matched Compound,
            // so the cast on the next line relies on that contract.
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.m229284)) != null) {
                return MatchGoalArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        /// <summary>
        /// An empty argument list fails outright. Otherwise the first argument must match the first
        /// pair shape, and each frame it yields is continued with the remaining arguments.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchGoalArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                // State order must stay rest-of-list, env, globals, because call label 1 casts
                // state[0], state[1] and state[2] in exactly that order and takes the frame from
                // arg.
                return MatchFirstPairFunctor(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object[] {
                                exp.cdr, 
                                env, 
                                globals}));
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Requires exactly one element left. For (m229284 P Q), after P the rest is (Q), which
        /// passes. For (m229284 P Q R), the rest (Q R) has a non-nil cdr and fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLastPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                        && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                // The cframe here is the frame produced by the first pair match, passed in through
                // call, so the second pair's bindings accumulate on top of the first pair's.
                return MatchSecondPairFunctor(exp.car, cframe, env, globals);
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Uses the same functor, m229090, as MatchFirstPairFunctor. The two differ only in which
        /// symbols their binders use, so the pair's position in the goal decides the names its
        /// parts receive.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSecondPairFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.m229090)) != null) {
                return BindSecondPair(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Needs exactly two arguments. For (m229090 a b), it binds m229278 to a and z1229279 to b.
        /// One argument or three arguments give the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSecondPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp.Length() == 2)) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.m229278, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.z1229279, exp.car));
                exp = exp.cdr;
                // The extended frame is itself returned as the Flowable result. Callers detect
                // success by comparing the result against theEmptyStream, not against null.
                return cframe;
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        /// <summary>
        /// This is the first-position counterpart of MatchSecondPairFunctor. It checks functor
        /// m229090 and hands the argument list to BindFirstPair.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstPairFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.m229090)) != null) {
                return BindFirstPair(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        /// <summary>
        /// For (m229090 a b), this binds m229086 to a and z1229087 to b onto the incoming frame.
        /// Any argument count other than two fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp.Length() == 2)) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.m229086, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.z1229087, exp.car));
                exp = exp.cdr;
                return cframe;
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Matches functor z1228417, the same head that MatchReadProperty and MatchAssignedProperty
        /// check, and delegates to BindPropertyPair.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPropertyFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.z1228417)) != null) {
                return BindPropertyPair(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Binds the same two symbols, z1228365 and m228414, as BindReadProperty and
        /// BindAssignedProperty. Downstream lookups of z1228365 therefore work whichever of these
        /// matched.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPropertyPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp.Length() == 2)) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.z1228365, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.m228414, exp.car));
                exp = exp.cdr;
                return cframe;
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Pattern for closureid 0. The argument list must hold exactly one element, which is bound
        /// to z1228431. An empty list or a list of two or more elements fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTarget(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Starts from an empty frame because apply supplies no caller frame. The binding is
            // later adjoined onto the closure's own environment.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                        && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.z1228431, exp.car));
                return cframe;
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Body for closureid 0, run once BindTarget has placed the target under z1228431 in env.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateTarget(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return RewriteCurrentY(env, globals);
        }
        
        /// <summary>
        /// Reads the target from z1228431 and tries two shapes in order. If it is a z1228417 pair,
        /// it emits a GetCurrentYName call. If it is an m228438 assignment, it emits a
        /// SetCurrentYName call. Otherwise it returns the empty compound.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RewriteCurrentY(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // getHead takes the first value bound to z1228431. That is the single argument
            // BindTarget captured.
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(SymbolRegistry.z1228431).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // resultorig is true when the match failed. The match result is kept in result so its
            // first frame can be adjoined.
            bool resultorig = ((bool)(((result = MatchReadProperty(exp, cframe, env, globals))) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream));
            {
                if (!resultorig) {
                    // Adjoining the matched frame makes z1228365 and m228414 visible to the
                    // lookupVariable calls that build the output.
                    env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(result.getHead())));
                    // The chained crossCons calls build the list (ControlHelperTypeName
                    // GetCurrentYName X), where X is the function bound to z1228401 applied to a
                    // one-element list holding z1228365's value. The list is passed to the
                    // executor found by the_sexecuting from m229162 and z1228561.
                    return Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolRegistry.m229162, env.lookupVariable(SymbolRegistry.z1228561)).apply(VbPropertyNames.ControlHelperTypeName.crossCons(VbPropertyNames.GetCurrentYName.crossCons(env.lookupVariable(SymbolRegistry.z1228401).apply(env.lookupVariable(SymbolRegistry.z1228365).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
                }
                else {
                    // The assignment shape is tried only after the read shape fails. Because the
                    // two shapes have different head functors, at most one of them can match a
                    // given target.
                    resultorig = ((bool)(((result = MatchAssignment(exp, cframe, env, globals))) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream));
                    if (!resultorig) {
                        env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(result.getHead())));
                        // Builds (ControlHelperTypeName SetCurrentYName X Y), with X as in the
                        // read branch. Y is m228476 applied to two elements: m228402 applied to
                        // (TwipsToPixelsYName), and z1228501 applied to the result of z1229163 on
                        // an empty list together with the value bound to z1228567.
                        // ReservedCompound49 is created on first use and reused afterwards.
                        return Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolRegistry.m229162, env.lookupVariable(SymbolRegistry.z1228561)).apply(VbPropertyNames.ControlHelperTypeName.crossCons(VbPropertyNames.SetCurrentYName.crossCons(env.lookupVariable(SymbolRegistry.z1228401).apply(env.lookupVariable(SymbolRegistry.z1228365).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolRegistry.m228476).apply(env.lookupVariable(SymbolRegistry.m228402).apply((VbPropertyNames.ReservedCompound49 ?? (VbPropertyNames.ReservedCompound49 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VbPropertyNames.TwipsToPixelsYName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(env.lookupVariable(SymbolRegistry.z1228501).apply(env.lookupVariable(SymbolRegistry.z1229163).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolRegistry.z1228567).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals);
                    }
                    else {
                        // Neither shape matched. The empty compound is returned instead of
                        // theEmptyStream, so apply treats this as a produced result and not as a
                        // failed match.
                        result = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                        return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
                    }
                }
            }
        }
        
        /// <summary>
        /// Matches the assignment head m228438. Its arguments are then split into the assigned
        /// property, which comes first, and the value, which must be the only remaining element.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAssignment(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.m228438)) != null) {
                return MatchAssignmentArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        /// <summary>
        /// An empty argument list fails. Otherwise each frame from matching the property is
        /// continued, through call label 0, into BindAssignedValue with the remaining arguments.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAssignmentArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                // The state array must stay rest, env, globals to agree with the casts in call
                // case 0.
                return MatchAssignedProperty(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[] {
                                exp.cdr, 
                                env, 
                                globals}));
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Binds the single remaining argument to z1228567 on top of the property frame. For
        /// (m228438 P V), the rest (V) binds z1228567 to V, while (m228438 P) or (m228438 P V W)
        /// fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindAssignedValue(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                        && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.z1228567, exp.car));
                return cframe;
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Matches the property argument inside an assignment with the same z1228417 head used for
        /// reads.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAssignedProperty(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.z1228417)) != null) {
                return BindAssignedProperty(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        /// <summary>
        /// For (z1228417 a b), this binds z1228365 to a and m228414 to b. The rewrite later looks
        /// up z1228365 when it builds X for SetCurrentYName.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindAssignedProperty(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp.Length() == 2)) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.z1228365, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.m228414, exp.car));
                exp = exp.cdr;
                return cframe;
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Matches a bare z1228417 pair as the read form of the target. It is checked before the
        /// assignment form in RewriteCurrentY.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchReadProperty(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.z1228417)) != null) {
                return BindReadProperty(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        /// <summary>
        /// This has the same two-argument rule and the same bindings as BindAssignedProperty. A
        /// length other than two yields the empty stream, so RewriteCurrentY moves on to the
        /// assignment shape.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindReadProperty(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp.Length() == 2)) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.z1228365, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.m228414, exp.car));
                exp = exp.cdr;
                return cframe;
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Dispatches continuations created by flatmap. The label picks the method, state carries
        /// the values captured at creation, and arg is the frame produced so far. Cases that take a
        /// Compound expect state as rest, env, globals, while cases 5, 6, 10 and 11 expect env,
        /// globals and an Sexp in arg.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            switch (label) {
                case 12:
                    result = AddSecondBinding(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                    break;
                case 11:
                    result = z1229375(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[1])));
                    break;
                case 10:
                    result = m229376(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[1])));
                    break;
                case 9:
                    result = z1229349(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                    break;
                case 8:
                    result = m229352(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                    break;
                case 7:
                    result = z1229353(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                    break;
                case 6:
                    result = ReduceConditionDeferred(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[1])));
                    break;
                case 5:
                    result = ReduceConditionConstant(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[1])));
                    break;
                case 4:
                    result = ConjunctionGoals(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                    break;
                case 3:
                    result = BindSegmentFrame(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                    break;
                case 2:
                    result = EvaluateDisjunct(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                    break;
                case 1:
                    // Label 1 continues a goal match. The frame from the first pair arrives in arg
                    // and the remaining arguments arrive in state[0].
                    result = MatchLastPair(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                    break;
                case 0:
                    // Label 0 continues an assignment match by binding the assigned value onto the
                    // frame from the property match.
                    result = BindAssignedValue(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                    break;
            }
            return result;
        }
        
        /// <summary>
        /// Matches args against the pattern chosen by closureid and, on success, runs the matching
        /// body against the closure's own env extended with the first matched frame. The exp
        /// parameter is used only when no pattern matched.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable frames = null;
            switch (this.closureid) {
                case 4:
                    // Case 4 accepts only an empty argument list and runs its body with an empty
                    // frame adjoined. Any arguments at all count as a failed match.
                    if ((args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                        frames = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                        result = BuildCombination(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(frames.getHead()))), globals);
                    }
                    else {
                        frames = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                    break;
                case 2:
                    frames = BindTailOperand(args, env, globals);
                    if ((frames != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                        result = AppendOperands(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(frames.getHead()))), globals);
                    }
                    break;
                case 3:
                    frames = BindOperand(args, env, globals);
                    if ((frames != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                        result = EvaluateHead(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(frames.getHead()))), globals);
                    }
                    break;
                case 1:
                    frames = BindHeadOperand(args, env, globals);
                    if ((frames != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                        result = ForwardEvaluation(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(frames.getHead()))), globals);
                    }
                    break;
                case 0:
                    // Case 0 binds the single argument and then rewrites it through EvaluateTarget
                    // and RewriteCurrentY.
                    frames = BindTarget(args, env, globals);
                    if ((frames != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                        result = EvaluateTarget(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(frames.getHead()))), globals);
                    }
                    break;
            }
            // A failed match does not return directly. The outcome depends on exp.
            if ((frames == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                // When exp is the symbol z1228387, failure is reported as the empty stream.
                if ((exp == SymbolRegistry.z1228387)) {
                    result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else {
                    // Any other symbol is returned unchanged as the result.
                    if ((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)) {
                        result = exp;
                    }
                    else {
                        // Any non-symbol exp at this point makes the call an error, and the
                        // exception carries exp.
                        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                    }
                }
            }
            return result;
        }
        
        /// <summary>
        /// Keeps closureid and replaces only the environment. Passing null globals is harmless
        /// because the constructor does not store that argument.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
            return new SolveClosure(this.closureid, env, null);
        }
    }
}
