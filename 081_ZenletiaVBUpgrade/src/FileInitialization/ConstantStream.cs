/*
 * Rewrites argument lists by pattern matching. apply picks one of four match-and-build rule
 * variants by closureid, matches the arguments into a frame of symbol bindings, and builds a new
 * expression from variables looked up in the environment extended with that frame. Matching is a
 * chain of small methods; each checks one level of nesting and either returns
 * KStream.theEmptyStream or passes the frame on. Where several matches are possible, steps are
 * chained through flatmap and interleave with GenericInternalFunction and GenericPromise objects
 * that re-enter call with a numeric label and a state array. When nothing matches, apply returns
 * the empty stream or the symbol itself, or throws, depending on exp.
 */
namespace Zenletia.VBUpgrade.FileInitialization {
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.exceptions;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.utils;
    
    /// <summary>
    /// A closure whose behaviour is fixed by closureid and by the environment captured in the base
    /// class. Each variant has a MatchArgsN entry point and a BuildN builder, and variants 0 to 2
    /// also have continuation labels in call.
    /// </summary>
    [System.Serializable()] public class ConstantStream : ClosureAtom {
        /// <summary>
        /// Selects the rule variant in apply. Only values 0 to 3 have a case, and getcopy carries
        /// it over to the copy.
        /// </summary>
        public int closureid = 0;
        
        /// <summary>
        /// The globals argument is not stored; every method that needs globals receives it as a
        /// parameter instead.
        /// </summary>
        public ConstantStream(int cid, Environment env, Globals globals) : base(env) {
            closureid = cid;
        }
        
        /// <summary>
        /// Resumes a suspended step of a match or build. The label names the method, and state
        /// holds what the step captured when it was suspended. Flatmap continuations get the next
        /// frame in arg and {remaining list, env, globals} in state. Scan promises (labels 12, 7
        /// and 4) ignore arg and restart their scan one list position later from the saved frame. A
        /// label without a case returns null.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg) {
            Flowable result = null;
            switch (label) {
                case 14: 
                    // Used by the flatmap in apply when exp is m255402: the head of the frame in
                    // arg extends the captured environment. That environment goes through the
                    // static InternalFunction.addjoinresult and is then handed to the builder.
                    // Labels 13 and 5 do the same for Build1 and Build0.
                    InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
                    result = Build2(InternalFunction.addjoinresult, ((Globals) state[0]));
                    break;
                case 13: 
                    InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
                    result = Build1(InternalFunction.addjoinresult, ((Globals) state[0]));
                    break;
                case 12: 
                    // Restarts the prefix scan at the element after the one where the previous
                    // match was found. It keeps the original iseg and the frame saved before the
                    // prefix binding, so the prefix is rebound fresh. Label 4 does the same for
                    // variant 0.
                    result = ScanPrefix1(((Compound) state[0]).cdr, ((Compound) state[1]), ((Frame) state[2]), ((Environment) state[3]), ((Globals) state[4]));
                    break;
                case 11: 
                    // After the first block element of variant 1 matched, the frame goes on to
                    // match the following element. state[0] is the list after that block.
                    result = MatchSecondItem1(((Compound) state[0]), ((Frame) arg), ((Environment) state[1]), ((Globals) state[2]));
                    break;
                case 10: 
                    result = MatchRest1(((Compound) state[0]), ((Frame) arg), ((Environment) state[1]), ((Globals) state[2]));
                    break;
                case 9: 
                    result = MatchSecondBody1(((Compound) state[0]), ((Frame) arg), ((Environment) state[1]), ((Globals) state[2]));
                    break;
                case 8: 
                    result = MatchFirstBody1(((Compound) state[0]), ((Frame) arg), ((Environment) state[1]), ((Globals) state[2]));
                    break;
                case 7: 
                    // Restarts the scan over the first branch body one element later, mirroring
                    // label 12 for the inner pair search.
                    result = ScanFirstBody1(((Compound) state[0]).cdr, ((Compound) state[1]), ((Frame) state[2]), ((Environment) state[3]), ((Globals) state[4]));
                    break;
                case 6: 
                    result = MatchFirstTail1(((Compound) state[0]), ((Frame) arg), ((Environment) state[1]), ((Globals) state[2]));
                    break;
                case 5: 
                    InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
                    result = Build0(InternalFunction.addjoinresult, ((Globals) state[0]));
                    break;
                case 4: 
                    result = ScanPrefix0(((Compound) state[0]).cdr, ((Compound) state[1]), ((Frame) state[2]), ((Environment) state[3]), ((Globals) state[4]));
                    break;
                case 3: 
                    result = MatchSecondItem0(((Compound) state[0]), ((Frame) arg), ((Environment) state[1]), ((Globals) state[2]));
                    break;
                case 2: 
                    result = MatchRest0(((Compound) state[0]), ((Frame) arg), ((Environment) state[1]), ((Globals) state[2]));
                    break;
                case 1: 
                    result = MatchSecondBody0(((Compound) state[0]), ((Frame) arg), ((Environment) state[1]), ((Globals) state[2]));
                    break;
                case 0: 
                    result = MatchFirstBody0(((Compound) state[0]), ((Frame) arg), ((Environment) state[1]), ((Globals) state[2]));
                    break;
            }
            return result;
        }
        
        /// <summary>
        /// Matches args with the variant's MatchArgs method. On success it builds from a frame in
        /// the environment extended by that frame. For variants 0 to 2, when exp is m255402 every
        /// frame in the match stream is built through a flatmap continuation, so all rewrites are
        /// produced. Otherwise only the head frame is used. Variant 3 always builds from the head.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals) {
            Flowable result = null;
            Flowable frames = null;
            switch (closureid) {
                case 3: 
                    frames = MatchArgs3(args, env, globals);
                    if (!(frames == KStream.theEmptyStream)) {
                        result = Build3(env.adjoin((Frame) frames.getHead()), globals);
                    }
                    break;
                case 2: 
                    frames = MatchArgs2(args, env, globals);
                    if (!(frames == KStream.theEmptyStream)) {
                        // The m255402 case keeps the whole lazy stream of results; any other exp
                        // builds once from the first match.
                        if (exp == RuleSymbols.m255402) 
                            result = frames.flatmap(new GenericInternalFunction(this, 14, new object[] {
                                        globals}));
                        else 
                            result = Build2(env.adjoin((Frame) frames.getHead()), globals);
                    }
                    break;
                case 1: 
                    frames = MatchArgs1(args, env, globals);
                    if (!(frames == KStream.theEmptyStream)) {
                        if (exp == RuleSymbols.m255402) 
                            result = frames.flatmap(new GenericInternalFunction(this, 13, new object[] {
                                        globals}));
                        else 
                            result = Build1(env.adjoin((Frame) frames.getHead()), globals);
                    }
                    break;
                case 0: 
                    frames = MatchArgs0(args, env, globals);
                    if (!(frames == KStream.theEmptyStream)) {
                        if (exp == RuleSymbols.m255402) 
                            result = frames.flatmap(new GenericInternalFunction(this, 5, new object[] {
                                        globals}));
                        else 
                            result = Build0(env.adjoin((Frame) frames.getHead()), globals);
                    }
                    break;
            }
            // check for failed or error evaluation		
            if (frames == KStream.theEmptyStream) {
                // Fallback when matching failed. With m255402 the caller gets an empty result
                // stream. A symbol exp is returned as it is. Any other exp raises
                // OutOfTheLanguageException.
                if (exp == RuleSymbols.m255402) 
                    result = KStream.theEmptyStream;
                else if (exp is SymbolAtom) 
                    result = exp;
                else 
                    throw new OutOfTheLanguageException(exp);
            }
            return result;
        }
        
        /// <summary>
        /// Same variant bound to another environment; null for globals is harmless because the
        /// constructor ignores it.
        /// </summary>
        public override ClosureAtom getcopy(Environment env) {
            return new ConstantStream(closureid, env, null);
        }
        
        /// <summary>
        /// Accepts exactly two arguments and binds them in order. For args (a b), m255408 = a and
        /// z1255411 = b. Any other length gives the empty stream.
        /// </summary>
        public Flowable MatchArgs3(Compound exp, Environment env, Globals globals) {
            Frame cframe = PairFrame.nil;
            if (exp.Length() == 2) {
                cframe = cframe.addBinding(new Binding(RuleSymbols.m255408, ((Flowable) exp.car)));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(RuleSymbols.z1255411, ((Flowable) exp.car)));
                exp = exp.cdr;
                return cframe;
            } else 
                return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Applies the value of m255404 to the two matched values in swapped order. For args (a b)
        /// the argument list is (b a), because z1255411 is consed in front of m255408.
        /// </summary>
        public Flowable Build3(Environment env, Globals globals) {
            return env.lookupVariable(RuleSymbols.m255404).apply(env.lookupVariable(RuleSymbols.z1255411).crossCons(env.lookupVariable(RuleSymbols.m255408).crossCons(((Flowable) Compound.nil))), ((Flowable) null), globals);
        }
        
        /// <summary>
        /// Needs at least one argument, bound to z1255411, followed by exactly one more element,
        /// which must be an m255520 call. An empty list, or one with zero or two or more elements
        /// after the first, fails.
        /// </summary>
        public Flowable MatchArgs2(Compound exp, Environment env, Globals globals) {
            Frame cframe = PairFrame.nil;
            if (!(exp == Compound.nil)) {
                cframe = cframe.addBinding(new Binding(RuleSymbols.z1255411, ((Flowable) exp.car)));
                exp = exp.cdr;
            } else 
                return KStream.theEmptyStream;
            if (!(exp == Compound.nil) && (exp.cdr == Compound.nil)) {
                return MatchCall2(exp.car, cframe, env, globals);
            } else 
                return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// The element is treated as a Compound only after the functor check succeeds. Its cdr is
        /// the call's own argument list.
        /// </summary>
        public Flowable MatchCall2(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.m255520) != null) {
                return MatchCallArgs2(((Compound) exp).cdr, cframe, env, globals);
            } else 
                return KStream.theEmptyStream;
        }
        
        public Flowable MatchCallArgs2(Compound exp, Frame cframe, Environment env, Globals globals) {
            return BindCallArgs2(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Binds every argument of the inner call, from exp to the end, as one segment under
        /// z1255521. This step cannot fail.
        /// </summary>
        public Flowable BindCallArgs2(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            return cframe = cframe.addBinding(new Binding(RuleSymbols.z1255521, new SegmentAtom(exp, Compound.nil)));
        }
        
        /// <summary>
        /// Rebuilds as m255520 around a call to m255404 on (z1255411, z1255521). The result of that
        /// inner application is passed through crossAppend onto an empty list to form m255520's
        /// argument list.
        /// </summary>
        public Flowable Build2(Environment env, Globals globals) {
            return env.lookupVariable(RuleSymbols.m255520).apply(env.lookupVariable(RuleSymbols.m255404).apply(env.lookupVariable(RuleSymbols.z1255411).crossCons(env.lookupVariable(RuleSymbols.z1255521).crossCons(((Flowable) Compound.nil))), ((Flowable) null), globals).crossAppend(((Flowable) Compound.nil)), ((Flowable) null), globals);
        }
        
        /// <summary>
        /// Same outer shape as MatchArgs2. Here the element after the first argument must be a
        /// SegmentAtom, whose items are searched by ScanPrefix1.
        /// </summary>
        public Flowable MatchArgs1(Compound exp, Environment env, Globals globals) {
            Frame cframe = PairFrame.nil;
            if (!(exp == Compound.nil)) {
                cframe = cframe.addBinding(new Binding(RuleSymbols.z1255411, ((Flowable) exp.car)));
                exp = exp.cdr;
            } else 
                return KStream.theEmptyStream;
            if (!(exp == Compound.nil) && (exp.cdr == Compound.nil)) {
                return MatchSegment1(exp.car, cframe, env, globals);
            } else 
                return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Anything that is not a SegmentAtom, including a plain list, gives the empty stream.
        /// </summary>
        public Flowable MatchSegment1(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (exp is SegmentAtom) {
                return MatchSegmentItems1(((SegmentAtom) exp).segmentValue(), cframe, env, globals);
            } else 
                return KStream.theEmptyStream;
        }
        
        public Flowable MatchSegmentItems1(Compound exp, Frame cframe, Environment env, Globals globals) {
            return ScanPrefix1(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Searches the items for the first position where two consecutive matching block elements
        /// start, binding the items skipped so far as a prefix segment. For items (p q r) with a
        /// match starting at q, z1255413 covers (p) and matching continues on (q r). Later starting
        /// positions are produced by the promise.
        /// </summary>
        public Flowable ScanPrefix1(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            Frame oframe = cframe;
            Flowable frames = null;
            // The segment runs from iseg up to exp, so it starts empty. The same object is bound
            // in cframe, which is why moving its end below also changes the bound prefix.
            SegmentAtom segment = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(RuleSymbols.z1255413, segment));
            while (!(exp == Compound.nil)) {
                frames = MatchFirstItem1(exp, cframe, env, globals);
                if (!(frames == KStream.theEmptyStream)) {
                    // Keeps the matches found here and defers the search from the next position
                    // into a promise. The promise gets oframe rather than cframe so that it binds
                    // its own new segment instead of stacking a second prefix binding on the
                    // shared, mutated one.
                    return frames.interleave(new GenericPromise(this, 12, new object[] {
                                exp,
                                iseg,
                                oframe,
                                env,
                                globals}));
                }
                exp = exp.cdr;
                segment.setEnd(exp);
            }
            // Reached only when exp is nil, so this returns the empty stream: no position matched.
            return MatchFirstItem1(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Matches the head element as a first block, then continues each resulting frame with
        /// label 11 on the elements after it.
        /// </summary>
        public Flowable MatchFirstItem1(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (!(exp == Compound.nil)) {
                return MatchFirstBlock1(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 11, new object[] {
                            exp.cdr,
                            env,
                            globals}));
            } else 
                return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// The element right after the first block must match the second block shape. Each frame
        /// then goes to label 10 to bind whatever follows.
        /// </summary>
        public Flowable MatchSecondItem1(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (!(exp == Compound.nil)) {
                return MatchSecondBlock1(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 10, new object[] {
                            exp.cdr,
                            env,
                            globals}));
            } else 
                return KStream.theEmptyStream;
        }
        
        public Flowable MatchRest1(Compound exp, Frame cframe, Environment env, Globals globals) {
            return BindRest1(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Binds all remaining items after the second block, possibly none, as segment m255424.
        /// This always succeeds.
        /// </summary>
        public Flowable BindRest1(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            return cframe = cframe.addBinding(new Binding(RuleSymbols.m255424, new SegmentAtom(exp, Compound.nil)));
        }
        
        /// <summary>
        /// The second block has the same outer form as the first: an m255414 element whose first
        /// argument equals the z1255411 value bound from the rule's first argument.
        /// </summary>
        public Flowable MatchSecondBlock1(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.m255414) != null) {
                return MatchSecondBlockArgs1(((Compound) exp).cdr, cframe, env, globals);
            } else 
                return KStream.theEmptyStream;
        }
        
        public Flowable MatchSecondBlockArgs1(Compound exp, Frame cframe, Environment env, Globals globals) {
            // Fails on an empty argument list, or when the first argument is not equalp to the
            // first value of the z1255411 binding.
            if (!((exp == Compound.nil) || !(cframe.getBinding(RuleSymbols.z1255411).firstValue().equalp(exp.car)))) {
                exp = exp.cdr;
            } else 
                return KStream.theEmptyStream;
            // Exactly one argument must remain after the matched value, and it must be a z1255415
            // branch.
            if (!((exp == Compound.nil) || (exp.cdr != Compound.nil))) {
                return MatchSecondBranch1(exp.car, cframe, env, globals);
            } else 
                return KStream.theEmptyStream;
        }
        
        public Flowable MatchSecondBranch1(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.z1255415) != null) {
                return MatchSecondBranchArgs1(((Compound) exp).cdr, cframe, env, globals);
            } else 
                return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// The branch needs at least one argument. The first must be the m255416 test, and the rest
        /// go to label 9 as the branch body.
        /// </summary>
        public Flowable MatchSecondBranchArgs1(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (!(exp == Compound.nil)) {
                return MatchSecondTest1(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 9, new object[] {
                            exp.cdr,
                            env,
                            globals}));
            } else 
                return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// The second branch body must be a single element; zero or several elements fail.
        /// </summary>
        public Flowable MatchSecondBody1(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (!((exp == Compound.nil) || (exp.cdr != Compound.nil))) {
                return MatchSecondPair1(exp.car, cframe, env, globals);
            } else 
                return KStream.theEmptyStream;
        }
        
        public Flowable MatchSecondPair1(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.z1255421) != null) {
                return MatchSecondPairArgs1(((Compound) exp).cdr, cframe, env, globals);
            } else 
                return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Needs exactly two arguments. The first must equal the m255422 value bound by the first
        /// block's pair, so both blocks refer to the same key. The second is bound as z1255467.
        /// </summary>
        public Flowable MatchSecondPairArgs1(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp.Length() == 2) {
                if (!(cframe.getBinding(RuleSymbols.m255422).firstValue().equalp(exp.car))) {
                    return KStream.theEmptyStream;
                } else {
                    exp = exp.cdr;
                    cframe = cframe.addBinding(new Binding(RuleSymbols.z1255467, ((Flowable) exp.car)));
                    exp = exp.cdr;
                    return cframe;
                }
            } else 
                return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// The test element must pass the functor check for m255416 before its arguments are
        /// inspected.
        /// </summary>
        public Flowable MatchSecondTest1(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.m255416) != null) {
                return MatchSecondTestArgs1(((Compound) exp).cdr, cframe, env, globals);
            } else 
                return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Same rule as the first test: the first argument repeats the z1255411 value, then exactly
        /// one z1255417 element follows.
        /// </summary>
        public Flowable MatchSecondTestArgs1(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (!((exp == Compound.nil) || !(cframe.getBinding(RuleSymbols.z1255411).firstValue().equalp(exp.car)))) {
                exp = exp.cdr;
            } else 
                return KStream.theEmptyStream;
            if (!((exp == Compound.nil) || (exp.cdr != Compound.nil))) {
                return MatchSecondConstant1(exp.car, cframe, env, globals);
            } else 
                return KStream.theEmptyStream;
        }
        
        public Flowable MatchSecondConstant1(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.z1255417) != null) {
                return MatchSecondConstantArgs1(((Compound) exp).cdr, cframe, env, globals);
            } else 
                return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Succeeds only for exactly one argument that is equalp to RuleStrings.m255418. It returns
        /// the frame unchanged, because no new bindings are made here.
        /// </summary>
        public Flowable MatchSecondConstantArgs1(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (!((exp == Compound.nil) || !(exp.cdr == Compound.nil) || !(exp.car.equalp(((Sexp) RuleStrings.m255418))))) {
                return cframe;
            } else 
                return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// The first block's element must be m255414. Its nested test and branch checks are the
        /// same as the second block's, but its body is scanned for a pair anywhere inside.
        /// </summary>
        public Flowable MatchFirstBlock1(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.m255414) != null) {
                return MatchFirstBlockArgs1(((Compound) exp).cdr, cframe, env, globals);
            } else 
                return KStream.theEmptyStream;
        }
        
        public Flowable MatchFirstBlockArgs1(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (!((exp == Compound.nil) || !(cframe.getBinding(RuleSymbols.z1255411).firstValue().equalp(exp.car)))) {
                exp = exp.cdr;
            } else 
                return KStream.theEmptyStream;
            if (!((exp == Compound.nil) || (exp.cdr != Compound.nil))) {
                return MatchFirstBranch1(exp.car, cframe, env, globals);
            } else 
                return KStream.theEmptyStream;
        }
        
        public Flowable MatchFirstBranch1(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.z1255415) != null) {
                return MatchFirstBranchArgs1(((Compound) exp).cdr, cframe, env, globals);
            } else 
                return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// The first argument of the branch is matched as the test. The remaining arguments
        /// continue at label 8 as the body to scan.
        /// </summary>
        public Flowable MatchFirstBranchArgs1(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (!(exp == Compound.nil)) {
                return MatchFirstTest1(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 8, new object[] {
                            exp.cdr,
                            env,
                            globals}));
            } else 
                return KStream.theEmptyStream;
        }
        
        public Flowable MatchFirstBody1(Compound exp, Frame cframe, Environment env, Globals globals) {
            return ScanFirstBody1(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Works like ScanPrefix1 over the branch body. Elements before the chosen z1255421 pair
        /// are bound as segment m255464, and label 7 resumes the scan after each position where a
        /// pair matched.
        /// </summary>
        public Flowable ScanFirstBody1(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            Frame oframe = cframe;
            Flowable frames = null;
            SegmentAtom segment = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(RuleSymbols.m255464, segment));
            while (!(exp == Compound.nil)) {
                frames = MatchFirstPairItem1(exp, cframe, env, globals);
                if (!(frames == KStream.theEmptyStream)) {
                    return frames.interleave(new GenericPromise(this, 7, new object[] {
                                exp,
                                iseg,
                                oframe,
                                env,
                                globals}));
                }
                exp = exp.cdr;
                segment.setEnd(exp);
            }
            return MatchFirstPairItem1(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Matches a z1255421 pair at the current position. Elements after it go to label 6 to be
        /// bound as the tail.
        /// </summary>
        public Flowable MatchFirstPairItem1(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (!(exp == Compound.nil)) {
                return MatchFirstPair1(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 6, new object[] {
                            exp.cdr,
                            env,
                            globals}));
            } else 
                return KStream.theEmptyStream;
        }
        
        public Flowable MatchFirstTail1(Compound exp, Frame cframe, Environment env, Globals globals) {
            return BindFirstTail1(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Binds all body elements after the chosen pair as segment m255466, so the body is split
        /// into m255464, the pair and m255466.
        /// </summary>
        public Flowable BindFirstTail1(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            return cframe = cframe.addBinding(new Binding(RuleSymbols.m255466, new SegmentAtom(exp, Compound.nil)));
        }
        
        public Flowable MatchFirstPair1(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.z1255421) != null) {
                return MatchFirstPairArgs1(((Compound) exp).cdr, cframe, env, globals);
            } else 
                return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Exactly two arguments: the key is bound as m255422, which the second block's pair must
        /// later equal, and the value as z1255465.
        /// </summary>
        public Flowable MatchFirstPairArgs1(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp.Length() == 2) {
                cframe = cframe.addBinding(new Binding(RuleSymbols.m255422, ((Flowable) exp.car)));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(RuleSymbols.z1255465, ((Flowable) exp.car)));
                exp = exp.cdr;
                return cframe;
            } else 
                return KStream.theEmptyStream;
        }
        
        public Flowable MatchFirstTest1(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.m255416) != null) {
                return MatchFirstTestArgs1(((Compound) exp).cdr, cframe, env, globals);
            } else 
                return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// The test's first argument has to be equalp to the value bound for z1255411 when
        /// MatchArgs1 ran.
        /// </summary>
        public Flowable MatchFirstTestArgs1(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (!((exp == Compound.nil) || !(cframe.getBinding(RuleSymbols.z1255411).firstValue().equalp(exp.car)))) {
                exp = exp.cdr;
            } else 
                return KStream.theEmptyStream;
            if (!((exp == Compound.nil) || (exp.cdr != Compound.nil))) {
                return MatchFirstConstant1(exp.car, cframe, env, globals);
            } else 
                return KStream.theEmptyStream;
        }
        
        public Flowable MatchFirstConstant1(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.z1255417) != null) {
                return MatchFirstConstantArgs1(((Compound) exp).cdr, cframe, env, globals);
            } else 
                return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Same single-argument check against RuleStrings.m255418 as the second block's constant.
        /// </summary>
        public Flowable MatchFirstConstantArgs1(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (!((exp == Compound.nil) || !(exp.cdr == Compound.nil) || !(exp.car.equalp(((Sexp) RuleStrings.m255418))))) {
                return cframe;
            } else 
                return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Rebuilds the first block unchanged from its bindings. It then follows that block with an
        /// m255404 call on z1255411 and a z1255403 list holding the second block and the remaining
        /// items. The prefix segment is spliced in front, and the whole list is applied to the
        /// z1255403 value.
        /// </summary>
        public Flowable Build1(Environment env, Globals globals) {
            Flowable nil = env.lookupVariable(RuleSymbols.z1255403);
            Flowable consVar = env.lookupVariable(RuleSymbols.z1255413);
            Flowable letVar = env.lookupVariable(RuleSymbols.m255414);
            Flowable xVar = env.lookupVariable(RuleSymbols.z1255411);
            Flowable ifVar = env.lookupVariable(RuleSymbols.z1255415);
            Flowable lambdaVar = env.lookupVariable(RuleSymbols.m255416);
            Flowable xVar2 = env.lookupVariable(RuleSymbols.z1255411);
            Flowable falseVar = env.lookupVariable(RuleSymbols.z1255417);
            Compound falseCom;
            // The one-element list holding RuleStrings.m255418 is created on first use and cached
            // in the static RuleStrings.z1255419. Every later build in the program reuses the same
            // instance.
            if (RuleStrings.z1255419 != null) {
                falseCom = RuleStrings.z1255419;
            } else {
                falseCom = new Compound(RuleStrings.m255418, Compound.nil);
                RuleStrings.z1255419 = falseCom;
            }
            Flowable falseExp = falseVar.apply(falseCom, ((Flowable) null), globals);
            // Reassembles the first block as m255414 on z1255411 with a z1255415 branch. The
            // branch holds the rebuilt m255416 test, the m255464 segment spliced by crossAppend,
            // the z1255421 pair (m255422, z1255465) and then the m255466 segment.
            Flowable letExp = letVar.apply(xVar.crossCons(ifVar.apply(lambdaVar.apply(xVar2.crossCons(falseExp.crossCons(((Flowable) Compound.nil))), ((Flowable) null), globals).crossCons(env.lookupVariable(RuleSymbols.m255464).crossAppend(env.lookupVariable(RuleSymbols.z1255421).apply(env.lookupVariable(RuleSymbols.m255422).crossCons(env.lookupVariable(RuleSymbols.z1255465).crossCons(((Flowable) Compound.nil))), ((Flowable) null), globals).crossCons(env.lookupVariable(RuleSymbols.m255466).crossAppend(((Flowable) Compound.nil))))), ((Flowable) null), globals).crossCons(((Flowable) Compound.nil))), ((Flowable) null), globals);
            Flowable callVar = env.lookupVariable(RuleSymbols.m255404);
            Flowable xVar3 = env.lookupVariable(RuleSymbols.z1255411);
            Flowable nil2 = env.lookupVariable(RuleSymbols.z1255403);
            Flowable consVar2 = env.lookupVariable(RuleSymbols.m255414);
            Flowable xVar4 = env.lookupVariable(RuleSymbols.z1255411);
            Flowable ifVar2 = env.lookupVariable(RuleSymbols.z1255415);
            Flowable lambdaVar2 = env.lookupVariable(RuleSymbols.m255416);
            Flowable xVar5 = env.lookupVariable(RuleSymbols.z1255411);
            Flowable falseVar2 = env.lookupVariable(RuleSymbols.z1255417);
            Compound falseCom2;
            if (RuleStrings.z1255419 != null) {
                falseCom2 = RuleStrings.z1255419;
            } else {
                falseCom2 = new Compound(RuleStrings.m255418, Compound.nil);
                RuleStrings.z1255419 = falseCom2;
            }
            // Inside the m255404 call, the second block is rebuilt with its single pair (m255422,
            // z1255467) and followed by the m255424 segment. The call's result is passed through
            // crossAppend onto an empty list and placed after letExp. That list is appended to the
            // prefix segment z1255413.
            return nil.apply(consVar.crossAppend(letExp.crossCons(callVar.apply(xVar3.crossCons(nil2.apply(consVar2.apply(xVar4.crossCons(ifVar2.apply(lambdaVar2.apply(xVar5.crossCons(falseVar2.apply(falseCom2, ((Flowable) null), globals).crossCons(((Flowable) Compound.nil))), ((Flowable) null), globals).crossCons(env.lookupVariable(RuleSymbols.z1255421).apply(env.lookupVariable(RuleSymbols.m255422).crossCons(env.lookupVariable(RuleSymbols.z1255467).crossCons(((Flowable) Compound.nil))), ((Flowable) null), globals).crossCons(((Flowable) Compound.nil))), ((Flowable) null), globals).crossCons(((Flowable) Compound.nil))), ((Flowable) null), globals).crossCons(env.lookupVariable(RuleSymbols.m255424).crossAppend(((Flowable) Compound.nil))), ((Flowable) null), globals).crossCons(((Flowable) Compound.nil))), ((Flowable) null), globals).crossAppend(((Flowable) Compound.nil)))), ((Flowable) null), globals);
        }
        
        /// <summary>
        /// Same argument shape as MatchArgs1. Variant 0 differs in the block bodies it accepts and
        /// in what it builds.
        /// </summary>
        public Flowable MatchArgs0(Compound exp, Environment env, Globals globals) {
            Frame cframe = PairFrame.nil;
            if (!(exp == Compound.nil)) {
                cframe = cframe.addBinding(new Binding(RuleSymbols.z1255411, ((Flowable) exp.car)));
                exp = exp.cdr;
            } else 
                return KStream.theEmptyStream;
            if (!(exp == Compound.nil) && (exp.cdr == Compound.nil)) {
                return MatchSegment0(exp.car, cframe, env, globals);
            } else 
                return KStream.theEmptyStream;
        }
        
        public Flowable MatchSegment0(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (exp is SegmentAtom) {
                return MatchSegmentItems0(((SegmentAtom) exp).segmentValue(), cframe, env, globals);
            } else 
                return KStream.theEmptyStream;
        }
        
        public Flowable MatchSegmentItems0(Compound exp, Frame cframe, Environment env, Globals globals) {
            return ScanPrefix0(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Prefix scan for variant 0, identical in mechanism to ScanPrefix1 but continuing through
        /// labels 4 and 3.
        /// </summary>
        public Flowable ScanPrefix0(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            Frame oframe = cframe;
            Flowable frames = null;
            SegmentAtom segment = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(RuleSymbols.z1255413, segment));
            while (!(exp == Compound.nil)) {
                frames = MatchFirstItem0(exp, cframe, env, globals);
                if (!(frames == KStream.theEmptyStream)) {
                    return frames.interleave(new GenericPromise(this, 4, new object[] {
                                exp,
                                iseg,
                                oframe,
                                env,
                                globals}));
                }
                exp = exp.cdr;
                segment.setEnd(exp);
            }
            return MatchFirstItem0(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// The head element must be a first block of variant 0. Frames continue at label 3 with the
        /// elements after it.
        /// </summary>
        public Flowable MatchFirstItem0(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (!(exp == Compound.nil)) {
                return MatchFirstBlock0(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 3, new object[] {
                            exp.cdr,
                            env,
                            globals}));
            } else 
                return KStream.theEmptyStream;
        }
        
        public Flowable MatchSecondItem0(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (!(exp == Compound.nil)) {
                return MatchSecondBlock0(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 2, new object[] {
                            exp.cdr,
                            env,
                            globals}));
            } else 
                return KStream.theEmptyStream;
        }
        
        public Flowable MatchRest0(Compound exp, Frame cframe, Environment env, Globals globals) {
            return BindRest0(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Binds every item after the second block, possibly none, as segment m255424.
        /// </summary>
        public Flowable BindRest0(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            return cframe = cframe.addBinding(new Binding(RuleSymbols.m255424, new SegmentAtom(exp, Compound.nil)));
        }
        
        public Flowable MatchSecondBlock0(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.m255414) != null) {
                return MatchSecondBlockArgs0(((Compound) exp).cdr, cframe, env, globals);
            } else 
                return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Written without the outer negation used elsewhere, but it accepts the same cases: a
        /// non-empty list whose first item equals the z1255411 value.
        /// </summary>
        public Flowable MatchSecondBlockArgs0(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (!(exp == Compound.nil) && (cframe.getBinding(RuleSymbols.z1255411).firstValue().equalp(exp.car))) {
                exp = exp.cdr;
            } else 
                return KStream.theEmptyStream;
            if (!(exp == Compound.nil) && (exp.cdr == Compound.nil)) {
                return MatchSecondBranch0(exp.car, cframe, env, globals);
            } else 
                return KStream.theEmptyStream;
        }
        
        public Flowable MatchSecondBranch0(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.z1255415) != null) {
                return MatchSecondBranchArgs0(((Compound) exp).cdr, cframe, env, globals);
            } else 
                return KStream.theEmptyStream;
        }
        
        public Flowable MatchSecondBranchArgs0(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (!(exp == Compound.nil)) {
                return MatchSecondTest0(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 1, new object[] {
                            exp.cdr,
                            env,
                            globals}));
            } else 
                return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// The second block's body must be exactly one element, a z1255421 pair.
        /// </summary>
        public Flowable MatchSecondBody0(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (!((exp == Compound.nil) || (exp.cdr != Compound.nil))) {
                return MatchSecondPair0(exp.car, cframe, env, globals);
            } else 
                return KStream.theEmptyStream;
        }
        
        public Flowable MatchSecondPair0(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.z1255421) != null) {
                return MatchSecondPairArgs0(((Compound) exp).cdr, cframe, env, globals);
            } else 
                return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Unlike variant 1, neither argument is compared with an earlier binding. The pair's key
        /// and value are bound fresh as m255422 and z1255423.
        /// </summary>
        public Flowable MatchSecondPairArgs0(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp.Length() == 2) {
                cframe = cframe.addBinding(new Binding(RuleSymbols.m255422, ((Flowable) exp.car)));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(RuleSymbols.z1255423, ((Flowable) exp.car)));
                exp = exp.cdr;
                return cframe;
            } else 
                return KStream.theEmptyStream;
        }
        
        public Flowable MatchSecondTest0(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.m255416) != null) {
                return MatchSecondTestArgs0(((Compound) exp).cdr, cframe, env, globals);
            } else 
                return KStream.theEmptyStream;
        }
        
        public Flowable MatchSecondTestArgs0(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (!((exp == Compound.nil) || !(cframe.getBinding(RuleSymbols.z1255411).firstValue().equalp(exp.car)))) {
                exp = exp.cdr;
            } else 
                return KStream.theEmptyStream;
            if (!((exp == Compound.nil) || (exp.cdr != Compound.nil))) {
                return MatchSecondConstant0(exp.car, cframe, env, globals);
            } else 
                return KStream.theEmptyStream;
        }
        
        public Flowable MatchSecondConstant0(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.z1255417) != null) {
                return MatchSecondConstantArgs0(((Compound) exp).cdr, cframe, env, globals);
            } else 
                return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Accepts only a single argument equalp to RuleStrings.m255418.
        /// </summary>
        public Flowable MatchSecondConstantArgs0(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (!((exp == Compound.nil) || !(exp.cdr == Compound.nil) || !(exp.car.equalp(((Sexp) RuleStrings.m255418))))) {
                return cframe;
            } else 
                return KStream.theEmptyStream;
        }
        
        public Flowable MatchFirstBlock0(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.m255414) != null) {
                return MatchFirstBlockArgs0(((Compound) exp).cdr, cframe, env, globals);
            } else 
                return KStream.theEmptyStream;
        }
        
        public Flowable MatchFirstBlockArgs0(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (!((exp == Compound.nil) || !(cframe.getBinding(RuleSymbols.z1255411).firstValue().equalp(exp.car)))) {
                exp = exp.cdr;
            } else 
                return KStream.theEmptyStream;
            if (!((exp == Compound.nil) || (exp.cdr != Compound.nil))) {
                return MatchFirstBranch0(exp.car, cframe, env, globals);
            } else 
                return KStream.theEmptyStream;
        }
        
        public Flowable MatchFirstBranch0(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.z1255415) != null) {
                return MatchFirstBranchArgs0(((Compound) exp).cdr, cframe, env, globals);
            } else 
                return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// The test comes first. The remaining branch arguments go to label 0, which binds them
        /// whole instead of scanning them.
        /// </summary>
        public Flowable MatchFirstBranchArgs0(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (!(exp == Compound.nil)) {
                return MatchFirstTest0(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 0, new object[] {
                            exp.cdr,
                            env,
                            globals}));
            } else 
                return KStream.theEmptyStream;
        }
        
        public Flowable MatchFirstBody0(Compound exp, Frame cframe, Environment env, Globals globals) {
            return BindFirstBody0(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Binds the entire first branch body as segment m255420. The match at this level cannot
        /// fail.
        /// </summary>
        public Flowable BindFirstBody0(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            return cframe = cframe.addBinding(new Binding(RuleSymbols.m255420, new SegmentAtom(exp, Compound.nil)));
        }
        
        public Flowable MatchFirstTest0(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.m255416) != null) {
                return MatchFirstTestArgs0(((Compound) exp).cdr, cframe, env, globals);
            } else 
                return KStream.theEmptyStream;
        }
        
        public Flowable MatchFirstTestArgs0(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (!((exp == Compound.nil) || !(cframe.getBinding(RuleSymbols.z1255411).firstValue().equalp(exp.car)))) {
                exp = exp.cdr;
            } else 
                return KStream.theEmptyStream;
            if (!((exp == Compound.nil) || (exp.cdr != Compound.nil))) {
                return MatchFirstConstant0(exp.car, cframe, env, globals);
            } else 
                return KStream.theEmptyStream;
        }
        
        public Flowable MatchFirstConstant0(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.z1255417) != null) {
                return MatchFirstConstantArgs0(((Compound) exp).cdr, cframe, env, globals);
            } else 
                return KStream.theEmptyStream;
        }
        
        public Flowable MatchFirstConstantArgs0(Compound exp, Frame cframe, Environment env, Globals globals) {
            // Same acceptance rule as MatchSecondConstantArgs0, written with != instead of a
            // negated ==.
            if (!((exp == Compound.nil) || (exp.cdr != Compound.nil) || !(exp.car.equalp(((Sexp) RuleStrings.m255418))))) {
                return cframe;
            } else 
                return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Merges the two blocks into one: a single m255414 block whose branch holds the test, the
        /// first block's body m255420 and then the second block's pair. The prefix and the
        /// remaining items are kept around it inside a z1255403 list.
        /// </summary>
        public Flowable Build0(Environment env, Globals globals) {
            Flowable callVar = env.lookupVariable(RuleSymbols.m255404);
            Flowable xVar = env.lookupVariable(RuleSymbols.z1255411);
            Flowable nil = env.lookupVariable(RuleSymbols.z1255403);
            Flowable consVar = env.lookupVariable(RuleSymbols.z1255413);
            Flowable letVar = env.lookupVariable(RuleSymbols.m255414);
            Flowable xVar2 = env.lookupVariable(RuleSymbols.z1255411);
            Flowable ifVar = env.lookupVariable(RuleSymbols.z1255415);
            Flowable lambdaVar = env.lookupVariable(RuleSymbols.m255416);
            Flowable xVar3 = env.lookupVariable(RuleSymbols.z1255411);
            Flowable falseVar = env.lookupVariable(RuleSymbols.z1255417);
            Compound falseCom;
            if (RuleStrings.z1255419 != null) {
                falseCom = RuleStrings.z1255419;
            } else {
                falseCom = new Compound(RuleStrings.m255418, Compound.nil);
                RuleStrings.z1255419 = falseCom;
            }
            // The result is m255404 applied to (z1255411, z1255403(prefix, merged block,
            // m255424...)). Both segments are spliced with crossAppend, and the merged block is a
            // single element.
            return callVar.apply(xVar.crossCons(nil.apply(consVar.crossAppend(letVar.apply(xVar2.crossCons(ifVar.apply(lambdaVar.apply(xVar3.crossCons(falseVar.apply(falseCom, ((Flowable) null), globals).crossCons(((Flowable) Compound.nil))), ((Flowable) null), globals).crossCons(env.lookupVariable(RuleSymbols.m255420).crossAppend(env.lookupVariable(RuleSymbols.z1255421).apply(env.lookupVariable(RuleSymbols.m255422).crossCons(env.lookupVariable(RuleSymbols.z1255423).crossCons(((Flowable) Compound.nil))), ((Flowable) null), globals).crossCons(((Flowable) Compound.nil)))), ((Flowable) null), globals).crossCons(((Flowable) Compound.nil))), ((Flowable) null), globals).crossCons(env.lookupVariable(RuleSymbols.m255424).crossAppend(((Flowable) Compound.nil)))), ((Flowable) null), globals).crossCons(((Flowable) Compound.nil))), ((Flowable) null), globals);
        }
    }
}
