/*
 * Implements four pattern-matching rules. closureid picks one, and each rule takes a type value
 * and one expression, then returns either TRUE or a result from the function bound to
 * IsTypeUsedInDecl. apply matches the argument list with hand-written matchers that bind segment
 * variables (S1, S2, S3, Arr, Elements, Args, Functor) into Frames and yield a stream of candidate
 * frames. Each segment search returns its first success interleaved with a GenericPromise that
 * resumes at the next position. Steps that run later are stored as GenericInternalFunction or
 * GenericPromise objects holding a label and an object[] state, and call dispatches them back by
 * label. Rule bodies run in the closure's environment extended with a matched frame.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_svmft_usbotgpsnbujpot0_mtq
{
    /// <summary>
    /// A closure value whose apply runs one of the four rules and whose call resumes their
    /// suspended steps; its own state is closureid plus the env passed to the base class.
    /// </summary>
    [Serializable]
    public class RuleClosure5 : ClosureAtom
    {
        /// <summary>
        /// Selects the rule apply runs (0 to 3); getcopy carries it over to copies.
        /// </summary>
        public int closureid = 0;

        /// <summary>
        /// globals is accepted but not stored, which is why getcopy can pass null.
        /// </summary>
        public RuleClosure5(int cid, Environment env, Globals globals)
            : base(env)
        {
            closureid = cid;
        }

        /// <summary>
        /// Resumes a suspended step. label picks the step, and state holds the values captured when
        /// the GenericInternalFunction or GenericPromise was built, in the order of that object[]
        /// literal, so these casts must stay in step with the creation sites. For function labels
        /// arg is the stream element being processed, a frame or a value; promise labels (19, 14,
        /// 12, 11, 9, 5, 2) use only state.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg)
        {
            Flowable retval = null;
            switch (label)
            {
                // Closure 3 under CallXOperator: each matched frame extends the closure's own env,
                // and the body yields TRUE.
                case 20:
                {
                    // addjoinresult is a static field on InternalFunction, so its value is read
                    // straight away on the next line and must not be relied on later.
                    InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					retval = ReturnTrue(InternalFunction.addjoinresult,(Globals) state[ 0 ]);
                    break;
                }

                case 19:
                {
                    // Promise from MatchSegmentRun: restarts the search one item past the position
                    // that last matched, using the frame from before S1 was bound, so the
                    // restarted call binds a fresh S1.
                    retval = MatchSegmentRun(((Compound) state[ 0 ]).cdr,(Compound) state[ 1 ],(Frame) state[ 2 ],(Environment) state[ 3 ],(Globals) state[ 4 ]);
                    break;
                }

                case 18:
                {
                    // Runs after the label 17 guard: binds S2 to the items after the matched one,
                    // which state[0] holds.
                    retval = BindSegmentFrame((Compound) state[ 0 ],(Frame) arg,(Environment) state[ 1 ],(Globals) state[ 2 ]);
                    break;
                }

                case 17:
                {
					Flowable test = null;
                    // Guard for closure 3: evaluates BuildFirstCrossCons in the captured env
                    // extended with the candidate frame, and keeps the frame only if that outcome
                    // is not FALSE; an empty outcome drops it.
                    test = BuildFirstCrossCons(((Environment) state[ 0 ]).adjoin((Frame) arg),(Globals) state[ 1 ]);
                    if (test == KStream.theEmptyStream) 
                    {
                        {
                            retval = KStream.theEmptyStream;
                        }
                    }
                    else 
                    {
                        // A single result is compared directly with FALSE; any other value lets
                        // the frame itself through as the surviving candidate.
                        if (test.isSingletonStream())
                        {
                            if (test == Globals.FALSE) 
                            {
                                {
                                    retval = KStream.theEmptyStream;
                                }
                            }
                            else 
                            {
                                return arg;
                            }
                        }
                        else
                        {
                            // Several results: label 16 re-emits the frame for each non-FALSE one,
                            // so one frame can appear more than once downstream.
                            return test.flatmap(new GenericInternalFunction(this, 16, new object[] {arg}));
                        }
                    }
                    break;
                }

                case 16:
                {
                    // state[0] is the candidate frame and arg is one value from the guard; FALSE
                    // drops the frame.
                    if (arg != Globals.FALSE) 
                    {
                        {
                            retval = (Flowable) state[ 0 ];
                        }
                    }
                    else 
                    {
                        return KStream.theEmptyStream;
                    }
                    break;
                }

                case 15:
                {
                    // Closure 2 under CallXOperator: the body runs once per matched frame and
                    // yields TRUE.
                    InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					retval = ReturnTrueEnv(InternalFunction.addjoinresult,(Globals) state[ 0 ]);
                    break;
                }

                case 14:
                {
                    // Promise from MatchTailSegmentRun: resumes the search one item further with a
                    // fresh S1.
                    retval = MatchTailSegmentRun(((Compound) state[ 0 ]).cdr,(Compound) state[ 1 ],(Frame) state[ 2 ],(Environment) state[ 3 ],(Globals) state[ 4 ]);
                    break;
                }

                case 13:
                {
                    // Binds S2 to the items after the element accepted by MatchTailPairList.
                    retval = MatchTailBindStart((Compound) state[ 0 ],(Frame) arg,(Environment) state[ 1 ],(Globals) state[ 2 ]);
                    break;
                }

                case 12:
                {
                    // Second alternative from MatchHeadRun: tries the same item as an ArrayMarker
                    // functor, using the frame as it was before the first alternative.
                    retval = MatchHead((Sexp) state[ 0 ],(Frame) state[ 1 ],(Environment) state[ 2 ],(Globals) state[ 3 ]);
                    break;
                }

                case 11:
                {
                    // Promise from MatchHeadSegmentRun: resumes with Arr one item longer.
                    retval = MatchHeadSegmentRun(((Compound) state[ 0 ]).cdr,(Compound) state[ 1 ],(Frame) state[ 2 ],(Environment) state[ 3 ],(Globals) state[ 4 ]);
                    break;
                }

                case 10:
                {
                    InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					// Closure 1 under CallXOperator: BuildArgCrossCons runs once per matched
					// frame.
					retval = BuildArgCrossCons(InternalFunction.addjoinresult,(Globals) state[ 0 ]);
                    break;
                }

                case 9:
                {
                    // Promise from MatchArgSegmentRun: resumes the search one item further with a
                    // fresh S1.
                    retval = MatchArgSegmentRun(((Compound) state[ 0 ]).cdr,(Compound) state[ 1 ],(Frame) state[ 2 ],(Environment) state[ 3 ],(Globals) state[ 4 ]);
                    break;
                }

                case 8:
                {
                    // Binds S2 to the items after the ArgsMarker item.
                    retval = MatchArgSegmentStart((Compound) state[ 0 ],(Frame) arg,(Environment) state[ 1 ],(Globals) state[ 2 ]);
                    break;
                }

                case 7:
                {
                    InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					// Closure 0 under CallXOperator: BuildHeadCrossCons runs once per matched
					// frame.
					retval = BuildHeadCrossCons(InternalFunction.addjoinresult,(Globals) state[ 0 ]);
                    break;
                }

                case 6:
                {
                    // After the head has matched, matches the remaining items of the expression;
                    // state[0] is that remainder.
                    retval = MatchArgTailStart((Compound) state[ 0 ],(Frame) arg,(Environment) state[ 1 ],(Globals) state[ 2 ]);
                    break;
                }

                case 5:
                {
                    // Promise from MatchArgTailRun: resumes the search one item further with a
                    // fresh S1.
                    retval = MatchArgTailRun(((Compound) state[ 0 ]).cdr,(Compound) state[ 1 ],(Frame) state[ 2 ],(Environment) state[ 3 ],(Globals) state[ 4 ]);
                    break;
                }

                case 4:
                {
                    // Binds S3 to the items after the VariableMarker item.
                    retval = MatchArgTailEnd((Compound) state[ 0 ],(Frame) arg,(Environment) state[ 1 ],(Globals) state[ 2 ]);
                    break;
                }

                case 3:
                {
                    // Records the head expression held in state[0] as Functor.
                    retval = AddSymbolBinding((Sexp) state[ 0 ],(Frame) arg,(Environment) state[ 1 ],(Globals) state[ 2 ]);
                    break;
                }

                case 2:
                {
                    // Second alternative for the head: accepts ArgsMarker where the first
                    // alternative accepted VariableListMarker.
                    retval = CheckSymbolEq((Sexp) state[ 0 ],(Frame) state[ 1 ],(Environment) state[ 2 ],(Globals) state[ 3 ]);
                    break;
                }

                case 1:
                {
                    // Closure 0: judges each value returned by the first IsTypeUsedInDecl call.
                    retval = ConditionalReduce((Sexp) arg,(Environment) state[ 0 ],(Globals) state[ 1 ]);
                    break;
                }

                case 0:
                {
                    // Closure 0: judges each value returned by the retry made without the matched
                    // element.
                    retval = ConditionalConst((Sexp) arg,(Environment) state[ 0 ],(Globals) state[ 1 ]);
                    break;
                }
            }

            return retval;
        }

        /// <summary>
        /// Runs the rule chosen by closureid against args. exp sets the mode. With CallXOperator,
        /// every matched frame is fed to the body and a stream comes back. With any other exp, only
        /// the first matched frame is used and a single result is returned. When nothing matches,
        /// CallXOperator gives the empty stream, a SymbolAtom exp is returned unchanged, and any
        /// other exp raises OutOfTheLanguageException.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable retval = null;
            Flowable result = null;
            switch (closureid)
            {
                case 3:
                {
                    // Closure 3: a (type, VariableListMarker item inside a StructureMarker
                    // functor) match, guarded by IsTypeUsedInDecl.
                    result = MatchSingleArg(args,env,globals);
                    if (result != KStream.theEmptyStream) 
                    {
                        if (exp != SymbolRegistry.CallXOperator) 
                        {
                            {
                                // result.getHead() takes only the first frame found; any later
                                // matches in the stream are not used in this mode.
                                retval = ReturnTrue(env.adjoin((Frame) result.getHead()),globals);
                            }
                        }
                        else 
                        {
							retval = result.flatmap(new GenericInternalFunction(this, 20, new object[] {globals}));
                        }
                    }
                    break;
                }

                case 2:
                {
                    // Closure 2: TRUE when the type, or an ArrayMarker functor ending in it,
                    // appears among the expression's items.
                    result = MatchTwoArgs(args,env,globals);
                    if (result != KStream.theEmptyStream) 
                    {
                        if (exp != SymbolRegistry.CallXOperator) 
                        {
                            {
                                retval = ReturnTrueEnv(env.adjoin((Frame) result.getHead()),globals);
                            }
                        }
                        else 
                        {
							retval = result.flatmap(new GenericInternalFunction(this, 15, new object[] {globals}));
                        }
                    }
                    break;
                }

                case 1:
                {
                    // Closure 1: an ArgsMarker item inside a MethodMarker functor, answered by
                    // IsTypeUsedInDecl.
                    result = MatchArgPair(args,env,globals);
                    if (result != KStream.theEmptyStream) 
                    {
                        if (exp != SymbolRegistry.CallXOperator) 
                        {
                            {
                                retval = BuildArgCrossCons(env.adjoin((Frame) result.getHead()),globals);
                            }
                        }
                        else 
                        {
							retval = result.flatmap(new GenericInternalFunction(this, 10, new object[] {globals}));
                        }
                    }
                    break;
                }

                case 0:
                {
                    // Closure 0: a VariableListMarker or ArgsMarker head with a VariableMarker
                    // item, answered by IsTypeUsedInDecl with one retry.
                    result = MatchArgTwo(args,env,globals);
                    if (result != KStream.theEmptyStream) 
                    {
                        if (exp != SymbolRegistry.CallXOperator) 
                        {
                            {
                                retval = BuildHeadCrossCons(env.adjoin((Frame) result.getHead()),globals);
                            }
                        }
                        else 
                        {
							retval = result.flatmap(new GenericInternalFunction(this, 7, new object[] {globals}));
                        }
                    }
                    break;
                }
            }

            // The comparison is by reference with the shared empty-stream instance, as everywhere
            // in this class.
            if (result == KStream.theEmptyStream) 
            {
                if (exp == SymbolRegistry.CallXOperator) 
                {
                    {
                        retval = KStream.theEmptyStream;
                    }
                }
                else if (exp is SymbolAtom)
                {
                    {
                        retval = exp;
                    }
                }
                else
                {
                    throw new OutOfTheLanguageException(exp);
                }
            }

            return retval;
        }

        /// <summary>
        /// Copies the rule into another environment while keeping closureid; globals is not needed
        /// because the constructor ignores it.
        /// </summary>
        public override ClosureAtom getcopy(Environment env)
        {
            return new RuleClosure5(closureid, env, null);
        }

        /// <summary>
        /// Pattern for closure 3: args must hold exactly two items, with the first bound to TypeKey
        /// and the second handed to MatchFunctor. For example, (T x) continues with x, while (),
        /// (T) and (T x y) give the empty stream.
        /// </summary>
        public Flowable MatchSingleArg(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            if (exp != Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(SymbolRegistry.TypeKey, (Flowable) exp.car));
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }

            // Rejects lists that end right after the type or that carry more than one further
            // item.
            if (exp == Compound.nil || exp.cdr != Compound.nil)
            {
                return KStream.theEmptyStream;
            }

            return MatchFunctor(exp.car, cframe, env, globals);
        }

        public Flowable MatchFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // wfeFunctorCheckExpression returns null when exp fails its check against
            // StructureMarker; otherwise its result is used as a Compound whose cdr, the items
            // after the head, is searched.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.StructureMarker)) != null)
            {
                return MatchFunctorRest(((Compound) exp).cdr, cframe, env, globals);
            }

            return KStream.theEmptyStream;
        }

        public Flowable MatchFunctorRest(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return MatchSegmentRun(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Finds each position where MatchPairList succeeds and binds S1 to the items before it.
        /// Example with items (a b c) where only b matches: S1 starts empty and a fails. The end
        /// then moves to (b c), making S1 = (a), and b matches. That result comes back interleaved
        /// with a promise that resumes at (c) with S1 = (a b).
        /// </summary>
        public Flowable MatchSegmentRun(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame sframe = cframe;
            Flowable result = null;
            SegmentAtom segment = new SegmentAtom(iseg, exp);
            // S1 is bound once to this SegmentAtom, and setEnd below moves its end, so the frame
            // sees the segment as it currently stands.
            cframe = cframe.addBinding(new Binding(SymbolRegistry.S1, (Flowable) segment));
            while (exp != Compound.nil)
            {
                if ((result = MatchPairList(exp, cframe, env, globals)) != KStream.theEmptyStream)
                {
					// Returning here instead of looping means this SegmentAtom is not moved after
					// frames holding it have been produced. The promise carries sframe, the frame
					// before S1 was bound, so the resumed call binds its own S1.
					return result.interleave(new GenericPromise(this, 19, new object[] {exp, iseg, sframe, env, globals}));
                }

                exp = exp.cdr;
                segment.setEnd(exp);
            }

            // With no items left, MatchPairList receives nil and returns the empty stream, so a
            // match always needs an item after S1.
            return MatchPairList(exp, cframe, env, globals);
        }

        /// <summary>
        /// Matches the item at exp.car, filters the resulting frames through the label 17 guard,
        /// then binds S2 to the items after it through label 18.
        /// </summary>
        public Flowable MatchPairList(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
				Flowable matches = MatchItem(exp.car, cframe, env, globals);
                Flowable filtered = matches.flatmap(new GenericInternalFunction(this, 17, new object[] {env, globals}));
                {
					return filtered.flatmap(new GenericInternalFunction(this, 18, new object[] {exp.cdr, env, globals}));
                }
            }

            return KStream.theEmptyStream;
        }

        public Flowable BindSegmentFrame(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindSegmentFrameAt(exp, exp, cframe, env, globals);
        }

        public Flowable BindSegmentFrameAt(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            // S2 spans from exp to the end of the list, because the segment's end is nil.
            return cframe = cframe.addBinding(new Binding(SymbolRegistry.S2, new SegmentAtom((Compound) exp, (Compound) Compound.nil)));
        }

        public Flowable BuildFirstCrossCons(Environment env, Globals globals)
        {
            // Calls the function bound to IsTypeUsedInDecl with a two-item argument list. The
            // first item is the TypeKey value; the second is the VariableListMarker value applied
            // to the Elements items. The trailing Compound.nil ends each list that crossCons and
            // crossAppend assemble.
            return env.lookupVariable(SymbolRegistry.IsTypeUsedInDecl).apply(env.lookupVariable(SymbolRegistry.TypeKey).crossCons(env.lookupVariable(SymbolRegistry.VariableListMarker).apply(env.lookupVariable(SymbolRegistry.Elements).crossAppend((Flowable) Compound.nil), null, globals).crossCons((Flowable) Compound.nil)), null, globals);
        }

        public Flowable MatchItem(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return MatchFunctorItem(exp, cframe, env, globals);
        }

        public Flowable MatchFunctorItem(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // The item must pass the functor check against VariableListMarker; its items after the
            // head are then bound whole to Elements.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.VariableListMarker)) != null)
            {
                return MatchFunctorItemRest(((Compound) exp).cdr, cframe, env, globals);
            }

            return KStream.theEmptyStream;
        }

        public Flowable MatchFunctorItemRest(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindItemFrame(exp, exp, cframe, env, globals);
        }

        public Flowable BindItemFrame(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            // Elements spans every item of the matched functor, from exp to nil.
            return cframe = cframe.addBinding(new Binding(SymbolRegistry.Elements, new SegmentAtom((Compound) exp, (Compound) Compound.nil)));
        }

        /// <summary>
        /// Body of closure 3: env and globals are not consulted, because the match and its guard
        /// have already decided the answer.
        /// </summary>
        public Flowable ReturnTrue(Environment env, Globals globals)
        {
            return Globals.TRUE;
        }

        /// <summary>
        /// Same two-item shape check as MatchSingleArg, but for closure 2, with the second item
        /// passed to MatchExpression.
        /// </summary>
        public Flowable MatchTwoArgs(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            if (exp != Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(SymbolRegistry.TypeKey, (Flowable) exp.car));
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }

            if (exp == Compound.nil || exp.cdr != Compound.nil)
            {
                return KStream.theEmptyStream;
            }

            return MatchExpression(exp.car, cframe, env, globals);
        }

        public Flowable MatchExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // wfeCheckExpression takes no marker; a non-null result is treated as a Compound list.
            if ((exp = WfeHelper.wfeCheckExpression(exp)) != null)
            {
                return MatchTail((Compound) exp, cframe, env, globals);
            }

            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Drops the first item of the list, its head, and searches the rest; an empty list gives
        /// no match.
        /// </summary>
        public Flowable MatchTail(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }

            return MatchTailSegmentRun(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Segment search like MatchSegmentRun: S1 holds the items before the one MatchTailPairList
        /// accepts, and the search resumes through label 14.
        /// </summary>
        public Flowable MatchTailSegmentRun(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame sframe = cframe;
            Flowable result = null;
            SegmentAtom segment = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(SymbolRegistry.S1, (Flowable) segment));
            while (exp != Compound.nil)
            {
                if ((result = MatchTailPairList(exp, cframe, env, globals)) != KStream.theEmptyStream)
                {
					return result.interleave(new GenericPromise(this, 14, new object[] {exp, iseg, sframe, env, globals}));
                }

                exp = exp.cdr;
                segment.setEnd(exp);
            }

            return MatchTailPairList(exp, cframe, env, globals);
        }

        public Flowable MatchTailPairList(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
				// MatchHeadRun can accept the item in two ways; every frame it yields then gets S2
				// bound to the items after it through label 13.
				Flowable matches = MatchHeadRun(exp.car, cframe, env, globals);
                {
					return matches.flatmap(new GenericInternalFunction(this, 13, new object[] {exp.cdr, env, globals}));
                }
            }

            return KStream.theEmptyStream;
        }

        public Flowable MatchTailBindStart(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindTailSegmentFrame(exp, exp, cframe, env, globals);
        }

        public Flowable BindTailSegmentFrame(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(SymbolRegistry.S2, new SegmentAtom((Compound) exp, (Compound) Compound.nil)));
        }

        /// <summary>
        /// Offers two alternatives for one item: CheckFirstValue now, and MatchHead later through
        /// label 12 on the same item and the unchanged frame. interleave merges the two streams.
        /// </summary>
        public Flowable MatchHeadRun(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Frame sframe = cframe;
            Flowable binding = null;
            binding = CheckFirstValue(exp, cframe, env, globals);
            {
				return binding.interleave(new GenericPromise(this, 12, new object[] {exp, sframe, env, globals}));
            }
        }

        public Flowable MatchHead(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return MatchFunctorHead(exp, cframe, env, globals);
        }

        public Flowable CheckFirstValue(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // Accepts the item when it is equalp to the first value bound to TypeKey, and returns
            // the frame itself as the result.
            if (!cframe.getBinding(SymbolRegistry.TypeKey).firstValue().equalp(exp))
            {
                return KStream.theEmptyStream;
            }

            return cframe;
        }

        public Flowable MatchFunctorHead(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // The item must pass the functor check against ArrayMarker; its items after the head
            // are then searched by MatchHeadSegmentRun.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.ArrayMarker)) != null)
            {
                return MatchHeadRest(((Compound) exp).cdr, cframe, env, globals);
            }

            return KStream.theEmptyStream;
        }

        public Flowable MatchHeadRest(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return MatchHeadSegmentRun(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Binds Arr to the items before the position MatchHeadPair accepts, and only the last item
        /// can be accepted there. Example: with items (x y T) and TypeKey T, x and y fail and Arr
        /// grows to (x y), then T matches. The label 11 promise later resumes on nil and yields
        /// nothing more.
        /// </summary>
        public Flowable MatchHeadSegmentRun(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame sframe = cframe;
			Flowable matches = null;
            Flowable result = null;
            SegmentAtom segment = new SegmentAtom(iseg, exp);
            // Arr plays the role S1 plays in the other segment searches.
            cframe = cframe.addBinding(new Binding(SymbolRegistry.Arr, (Flowable) segment));
            while (exp != Compound.nil)
            {
                if ((result = MatchHeadPair(exp, cframe, env, globals)) != KStream.theEmptyStream)
                {
					return result.interleave(new GenericPromise(this, 11, new object[] {exp, iseg, sframe, env, globals}));
                }

                exp = exp.cdr;
                segment.setEnd(exp);
            }

            // Reached with exp equal to nil, where MatchHeadPair fails its first test, so this
            // ends in the empty stream.
            if ((matches = MatchHeadPair(exp, cframe, env, globals)) != KStream.theEmptyStream)
            {
                return matches;
            }

            return KStream.theEmptyStream;
        }

        public Flowable MatchHeadPair(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Succeeds only when exp has exactly one item and that item is equalp to TypeKey's
            // first value.
            if (!(exp == Compound.nil || exp.cdr != Compound.nil || !cframe.getBinding(SymbolRegistry.TypeKey).firstValue().equalp(exp.car)))
            {
                return cframe;
            }

            return KStream.theEmptyStream;
        }

        public Flowable ReturnTrueEnv(Environment env, Globals globals)
        {
            return Globals.TRUE;
        }

        /// <summary>
        /// Same two-item shape check for closure 1; the second item goes to MatchArgFunctor.
        /// </summary>
        public Flowable MatchArgPair(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            if (exp != Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(SymbolRegistry.TypeKey, (Flowable) exp.car));
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }

            if (exp == Compound.nil || exp.cdr != Compound.nil)
            {
                return KStream.theEmptyStream;
            }

            return MatchArgFunctor(exp.car, cframe, env, globals);
        }

        public Flowable MatchArgFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // The expression must pass the functor check against MethodMarker; its items after the
            // head are then searched.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.MethodMarker)) != null)
            {
                return MatchArgFunctorRest(((Compound) exp).cdr, cframe, env, globals);
            }

            return KStream.theEmptyStream;
        }

        public Flowable MatchArgFunctorRest(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return MatchArgSegmentRun(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Segment search like MatchSegmentRun: S1 holds the items before an ArgsMarker item, and
        /// the search resumes through label 9.
        /// </summary>
        public Flowable MatchArgSegmentRun(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame sframe = cframe;
            Flowable result = null;
            SegmentAtom segment = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(SymbolRegistry.S1, (Flowable) segment));
            while (exp != Compound.nil)
            {
                if ((result = MatchArgPairList(exp, cframe, env, globals)) != KStream.theEmptyStream)
                {
					return result.interleave(new GenericPromise(this, 9, new object[] {exp, iseg, sframe, env, globals}));
                }

                exp = exp.cdr;
                segment.setEnd(exp);
            }

            return MatchArgPairList(exp, cframe, env, globals);
        }

        public Flowable MatchArgPairList(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
				// The item must be an ArgsMarker functor; every frame it yields then gets S2 bound
				// to the items after it through label 8.
				Flowable matches = MatchArgItem(exp.car, cframe, env, globals);
                {
					return matches.flatmap(new GenericInternalFunction(this, 8, new object[] {exp.cdr, env, globals}));
                }
            }

            return KStream.theEmptyStream;
        }

        public Flowable MatchArgSegmentStart(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindArgSegmentFrame(exp, exp, cframe, env, globals);
        }

        public Flowable BindArgSegmentFrame(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(SymbolRegistry.S2, new SegmentAtom((Compound) exp, (Compound) Compound.nil)));
        }

        public Flowable MatchArgItem(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // The item must pass the functor check against ArgsMarker; its items after the head
            // are bound whole to Args.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.ArgsMarker)) != null)
            {
                return MatchArgItemRest(((Compound) exp).cdr, cframe, env, globals);
            }

            return KStream.theEmptyStream;
        }

        public Flowable MatchArgItemRest(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindArgItemFrame(exp, exp, cframe, env, globals);
        }

        public Flowable BindArgItemFrame(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(SymbolRegistry.Args, new SegmentAtom((Compound) exp, (Compound) Compound.nil)));
        }

        public Flowable BuildArgCrossCons(Environment env, Globals globals)
        {
            // Body of closure 1: calls IsTypeUsedInDecl with the TypeKey value and with the
            // ArgsMarker value applied to the Args items. It returns that call's result rather
            // than TRUE.
            return env.lookupVariable(SymbolRegistry.IsTypeUsedInDecl).apply(env.lookupVariable(SymbolRegistry.TypeKey).crossCons(env.lookupVariable(SymbolRegistry.ArgsMarker).apply(env.lookupVariable(SymbolRegistry.Args).crossAppend((Flowable) Compound.nil), null, globals).crossCons((Flowable) Compound.nil)), null, globals);
        }

        /// <summary>
        /// Same two-item shape check for closure 0; the second item goes to MatchArgExpression.
        /// </summary>
        public Flowable MatchArgTwo(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            if (exp != Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(SymbolRegistry.TypeKey, (Flowable) exp.car));
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }

            if (exp == Compound.nil || exp.cdr != Compound.nil)
            {
                return KStream.theEmptyStream;
            }

            return MatchArgExpression(exp.car, cframe, env, globals);
        }

        public Flowable MatchArgExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeCheckExpression(exp)) != null)
            {
                return MatchArgPairs((Compound) exp, cframe, env, globals);
            }

            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Unlike MatchTail, the head exp.car is matched here by MatchSegmentHead; the remaining
        /// items then go to MatchArgTailStart through label 6.
        /// </summary>
        public Flowable MatchArgPairs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
				Flowable matches = MatchSegmentHead(exp.car, cframe, env, globals);
                {
					return matches.flatmap(new GenericInternalFunction(this, 6, new object[] {exp.cdr, env, globals}));
                }
            }

            return KStream.theEmptyStream;
        }

        public Flowable MatchArgTailStart(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return MatchArgTailRun(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Segment search like MatchSegmentRun over the items after the head: S1 holds those before
        /// a VariableMarker item, and the search resumes through label 5.
        /// </summary>
        public Flowable MatchArgTailRun(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame sframe = cframe;
            Flowable result = null;
            SegmentAtom segment = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(SymbolRegistry.S1, (Flowable) segment));
            while (exp != Compound.nil)
            {
                if ((result = MatchArgTailPairs(exp, cframe, env, globals)) != KStream.theEmptyStream)
                {
					return result.interleave(new GenericPromise(this, 5, new object[] {exp, iseg, sframe, env, globals}));
                }

                exp = exp.cdr;
                segment.setEnd(exp);
            }

            return MatchArgTailPairs(exp, cframe, env, globals);
        }

        public Flowable MatchArgTailPairs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
				Flowable matches = MatchArgTailItem(exp.car, cframe, env, globals);
                {
					// Every frame for the VariableMarker item gets S3 bound to the items after it
					// through label 4.
					return matches.flatmap(new GenericInternalFunction(this, 4, new object[] {exp.cdr, env, globals}));
                }
            }

            return KStream.theEmptyStream;
        }

        public Flowable MatchArgTailEnd(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindArgTailFrame(exp, exp, cframe, env, globals);
        }

        public Flowable BindArgTailFrame(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(SymbolRegistry.S3, new SegmentAtom((Compound) exp, (Compound) Compound.nil)));
        }

        public Flowable MatchArgTailItem(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // The item must pass the functor check against VariableMarker; its own items are bound
            // to S2.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.VariableMarker)) != null)
            {
                return MatchArgTailItemRest(((Compound) exp).cdr, cframe, env, globals);
            }

            return KStream.theEmptyStream;
        }

        public Flowable MatchArgTailItemRest(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindArgTailItemFrame(exp, exp, cframe, env, globals);
        }

        public Flowable BindArgTailItemFrame(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            // In this rule S2 names the VariableMarker item's own items, whereas the other rules
            // use S2 for the items after a match.
            return cframe = cframe.addBinding(new Binding(SymbolRegistry.S2, new SegmentAtom((Compound) exp, (Compound) Compound.nil)));
        }

        public Flowable MatchSegmentHead(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            {
				// Accepts the head in either of two ways through MatchHeadInterleave, then records
				// the head itself as Functor through label 3, so that ConditionalReduce can
				// rebuild a call with the same head.
				return MatchHeadInterleave(exp, cframe, env, globals).flatmap(new GenericInternalFunction(this, 3, new object[] {exp, env, globals}));
            }
        }

        public Flowable AddSymbolBinding(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // Functor is bound to the head exactly as written, including any typed-expression
            // wrapper.
            cframe = cframe.addBinding(new Binding(SymbolRegistry.Functor, (Flowable) exp));
            return cframe;
        }

        public Flowable MatchHeadInterleave(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Frame sframe = cframe;
            Flowable binding = null;
            binding = CheckSymbolEqTail(exp, cframe, env, globals);
            {
				// The first alternative accepts a VariableListMarker head and the second, through
				// label 2, an ArgsMarker head; both pass the frame on unchanged.
				return binding.interleave(new GenericPromise(this, 2, new object[] {exp, sframe, env, globals}));
            }
        }

        public Flowable CheckSymbolEq(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // Accepts the bare symbol or a typed expression whose inner expression equals it; &&
            // binds tighter than ||, so the typed case needs both of its tests.
            if (!(exp.equalp(SymbolRegistry.ArgsMarker) || exp.typedExpressionp() && exp.getExpression().equalp(SymbolRegistry.ArgsMarker)))
            {
                return KStream.theEmptyStream;
            }

            return cframe;
        }

        public Flowable CheckSymbolEqTail(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!(exp.equalp(SymbolRegistry.VariableListMarker) || exp.typedExpressionp() && exp.getExpression().equalp(SymbolRegistry.VariableListMarker)))
            {
                return KStream.theEmptyStream;
            }

            return cframe;
        }

        public Flowable BuildHeadCrossCons(Environment env, Globals globals)
        {
            {
				// Body of closure 0: calls IsTypeUsedInDecl with the TypeKey value and with the
				// VariableMarker value applied to S2, the matched element's items. Each result
				// then goes to ConditionalReduce through label 1.
				return env.lookupVariable(SymbolRegistry.IsTypeUsedInDecl).apply(env.lookupVariable(SymbolRegistry.TypeKey).crossCons(env.lookupVariable(SymbolRegistry.VariableMarker).apply(env.lookupVariable(SymbolRegistry.S2).crossAppend((Flowable) Compound.nil), null, globals).crossCons((Flowable) Compound.nil)), null, globals).flatmap(new GenericInternalFunction(this, 1, new object[] {env, globals}));
            }
        }

        /// <summary>
        /// Judges each result of the first call. A symbolic value raises an error, any non-FALSE
        /// value is the answer, and FALSE triggers a retry without the matched element. Example:
        /// items (a (VariableMarker b) c) give S1 = (a), S2 = (b) and S3 = (c). If the check on b
        /// returns FALSE, IsTypeUsedInDecl is called on the Functor value applied to (a c).
        /// </summary>
        public Flowable ConditionalReduce(Sexp arg, Environment env, Globals globals)
        {
            if (arg.symbolicP())
            {
                {
                    throw new UnknownErrorException("Condition not reducible to constant");
                }
            }

            if (arg == Globals.FALSE)
            {
                {
					Flowable matches = null;
                    // Appending S1 before S3 rebuilds the original items in order with the matched
                    // VariableMarker element left out.
                    matches = env.lookupVariable(SymbolRegistry.IsTypeUsedInDecl).apply(env.lookupVariable(SymbolRegistry.TypeKey).crossCons(env.lookupVariable(SymbolRegistry.Functor).apply(env.lookupVariable(SymbolRegistry.S1).crossAppend(env.lookupVariable(SymbolRegistry.S3).crossAppend((Flowable) Compound.nil)), null, globals).crossCons((Flowable) Compound.nil)), null, globals);
                    {
						return matches.flatmap(new GenericInternalFunction(this, 0, new object[] {env, globals}));
                    }
                }
            }
            else
            {
                {
                    // Any other constant is the answer as it stands, whether or not it is TRUE.
                    return arg;
                }
            }
        }

        /// <summary>
        /// Final step of closure 0: the retried result must also reduce to a constant, and no
        /// further retry follows. FALSE and every other constant are returned as they are.
        /// </summary>
        public Flowable ConditionalConst(Sexp arg, Environment env, Globals globals)
        {
            if (arg.symbolicP())
            {
                {
                    throw new UnknownErrorException("Condition not reducible to constant");
                }
            }

            if (arg == Globals.FALSE)
            {
                {
                    return Globals.FALSE;
                }
            }
            else
            {
                {
                    return arg;
                }
            }
        }
    }
}
