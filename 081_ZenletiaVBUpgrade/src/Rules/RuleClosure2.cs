/*
 * Implements a rule closure whose closureid, fixed at construction and kept by getcopy, picks
 * which of four rule bodies apply runs. Each body first matches the call arguments into a Frame
 * and adjoins it onto the captured environment. It then builds its result by looking up rule
 * functions by symbol and applying them. Pattern helpers return either a Frame on a match or
 * KStream.theEmptyStream on no match, and callers adjoin the head of a match. Steps resumed from
 * streams go through GenericInternalFunction or GenericPromise with a label and a state array,
 * which call unpacks into the matching method, so labels and array layouts must agree on both
 * sides.
 */
namespace Zenletia.VBUpgrade.Rules {
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.exceptions;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.utils;
    using System;
    using System.Diagnostics.CodeAnalysis;
    using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

    [Serializable()]
    public class RuleClosure2 : ClosureAtom {

        /// <summary>
        /// Selects the rule body in apply: 0 looks up and reshapes a type, 1 returns an empty
        /// segment, 2 rebuilds a call from its arguments, 3 builds formatted output.
        /// </summary>
        public int closureid = 0;

        /// <summary>
        /// The globals argument is not stored; only the id and the captured environment are kept.
        /// </summary>
        public RuleClosure2(int cid, Environment env, Globals globals)
            : base(env) {
            this.closureid = cid;
        }

        /// <summary>
        /// Bodies 0, 1 and 3 take no arguments and match only when args is nil; body 2 needs at
        /// least one. On no match, the result depends on exp: the Callxoperator marker yields the
        /// empty stream, a symbol is returned unchanged, and anything else throws
        /// OutOfTheLanguageException.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals) {
            Flowable output = null;
            Flowable internalOutput = null;
            switch (closureid) {
                case 0:
                    if (args == Compound.nil) {
                        // An empty PairFrame stands for a successful match with no bindings, so
                        // the body still runs in a fresh scope adjoined onto env.
                        internalOutput = PairFrame.nil;
                        output = EvaluateWithEnv(env.adjoin((Frame)internalOutput.getHead()), globals);
                    } else
                        internalOutput = KStream.theEmptyStream;
                    break;
                case 1:
                    if (args == Compound.nil) {
                        internalOutput = PairFrame.nil;
                        output = EmptyResult(env.adjoin((Frame)internalOutput.getHead()), globals);
                    } else
                        internalOutput = KStream.theEmptyStream;
                    break;
                case 2:
                    internalOutput = BindHead(args, this.env, globals);
                    // A Frame here means args had a head. A plain call runs the rule once on that
                    // frame, while under Callxoperator the match is flat-mapped so that call label
                    // 2 runs the rule for each frame.
                    if (internalOutput != KStream.theEmptyStream)
                        if (exp != CommonSymbols.Callxoperator)
                            output = RunAndCollect(env.adjoin((Frame)internalOutput.getHead()), globals);
                        else {
                            Flowable stream = internalOutput;
                            RuleClosure2 target = this;
                            int label = 2;
                            // Layout read back by call label 2: state[0] is globals.
                            object[] state = { globals };
                            output = stream.flatmap(new GenericInternalFunction(target, label, state));
                        }
                    break;
                case 3:
                    if (args == Compound.nil) {
                        internalOutput = PairFrame.nil;
                        output = EvaluateBody(env.adjoin((Frame)internalOutput.getHead()), globals);
                    } else
                        internalOutput = KStream.theEmptyStream;
                    break;
            }
            if (internalOutput == KStream.theEmptyStream)
                if (exp == CommonSymbols.Callxoperator)
                    output = KStream.theEmptyStream;
                else if (exp is SymbolAtom)
                    output = exp;
                else {
                    throw new OutOfTheLanguageException(exp);
                }
            return output;
        }

        /// <summary>
        /// Label 0 comes from FlatMapElements with state {remaining args, env, globals} and arg as
        /// the frame. Label 1 comes from InterleaveWith with state {expression, frame, env,
        /// globals}, and arg is ignored. Label 2 comes from apply with state {globals} and arg as
        /// the matched frame.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg) {
            Flowable output = null;
            switch (label) {
                case 0:
                    output = CheckEmptyOrFrame((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 1:
                    output = DispatchMatch((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
                    break;
                case 2:
                    // Uses the closure's own env rather than one from state, so each frame from
                    // the stream is adjoined onto the captured environment.
                    Environment addjoinresult = env.adjoin((Frame)arg.getHead());
                    output = RunAndCollect(addjoinresult, (Globals)state[0]);
                    break;
            }
            return output;
        }

        /// <summary>
        /// The copy keeps the rule body but rebinds it to env; globals is passed as null because
        /// the constructor ignores it.
        /// </summary>
        public override ClosureAtom getcopy(Environment env) {
            return new RuleClosure2(this.closureid, env, (Globals)null);
        }

        /// <summary>
        /// Body 3 calls AlignBlock with Jprint of Item as the first argument and the result of
        /// Parenthesis as the remaining arguments. Parenthesis receives WithSeparator applied to a
        /// constant atom followed by the elements of Jprint of Indexes. Each crossAppend with nil
        /// splices a result in as a list tail instead of adding it as one element.
        /// </summary>
        public Flowable EvaluateBody(Environment env, Globals globals) {
            return env.lookupVariable(CommonSymbols.AlignBlock).apply(env.lookupVariable(CommonSymbols.Jprint).apply(env.lookupVariable(CommonSymbols.Item).crossCons(
                (Flowable) Compound.nil), null, globals).crossCons(
                env.lookupVariable(CommonSymbols.Parenthesis).apply(env.lookupVariable(CommonSymbols.WithSeparator).apply(
                ((Sexp) AtomConstants.z168793).crossCons(
                        env.lookupVariable(CommonSymbols.Jprint).apply(env.lookupVariable(CommonSymbols.Indexes).crossCons(
                        (Flowable) Compound.nil), null, globals).crossAppend(
                                (Flowable) Compound.nil)
                    ), null, globals).crossCons( (Flowable) Compound.nil), null, globals).crossAppend((Flowable) Compound.nil)),
                            null, globals);
        }

        /// <summary>
        /// Matches one head element followed by any rest: for args (a b c) it binds Idx to a and
        /// Rest to the segment (b c), and for a single argument Rest is an empty segment. Nil args
        /// give the empty stream, which apply treats as no match.
        /// </summary>
        public Flowable BindHead(Compound exp, Environment env, Globals globals) {
            Frame cframe = PairFrame.nil ;
            if (exp != Compound.nil) {
                cframe = cframe.addBinding(new Binding(CommonSymbols.Idx, (Flowable) exp.car));
                exp = exp.cdr;
            } else {
                return KStream.theEmptyStream;
            }
            return BindSegment(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Cannot fail: any remaining list, including nil, becomes the Rest segment, and the
        /// extended frame itself is returned as the match result.
        /// </summary>
        public Flowable BindSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            return cframe = cframe.addBinding(new Binding(CommonSymbols.Rest, (Flowable) new SegmentAtom(exp, Compound.nil)));
        }

        /// <summary>
        /// Body 2 first sets Ind to Add of Ind and a constant, and forceAllSolutions evaluates that
        /// at once, so later lookups of Ind in this environment see the new value. The result is
        /// ConsSegment applied to the head resolved by ResolveAndAdjoin and to GetIdxParam called
        /// with the elements of Rest.
        /// </summary>
        public Flowable RunAndCollect(Environment env, Globals globals) {
            env.setVariable(CommonSymbols.Ind, env.lookupVariable(CommonSymbols.Add).apply(env.lookupVariable(CommonSymbols.Ind).crossCons(((Sexp) AtomConstants.z168771).crossCons( (Flowable) Compound.nil)
                ), null, globals)).forceAllSolutions();
            return env.lookupVariable(CommonSymbols.ConsSegment).apply(ResolveAndAdjoin(env, globals).crossCons(env.lookupVariable(CommonSymbols.GetIdxParam).apply(env.lookupVariable(CommonSymbols.Rest).crossAppend(
                (Flowable) Compound.nil), null, globals).crossCons(
                        (Flowable) Compound.nil)),
                        null, globals);
        }

        /// <summary>
        /// Unwraps the bound head. If Idx is an AmpParen expression such as (AmpParen x y), Exp is
        /// bound to (x y) and ForceType receives AmpLong() followed by x and y; otherwise ForceType
        /// receives AmpLong() and Idx itself.
        /// </summary>
        public Flowable ResolveAndAdjoin(Environment env, Globals globals) {
            Sexp exp = env.lookupVariable(CommonSymbols.Idx).getHead();
            Flowable aFlow = null;
            Frame cframe = PairFrame.nil;
            aFlow = MatchFunctorBody(exp, cframe, env, globals);
            if (aFlow != KStream.theEmptyStream) {
                env = env.adjoin((Frame)aFlow.getHead());
                return env.lookupVariable(CommonSymbols.ForceType).apply(env.lookupVariable(CommonSymbols.AmpLong).apply((Compound) Compound.nil, null, globals).crossCons(env.lookupVariable(CommonSymbols.Exp).crossAppend((Flowable) Compound.nil )), null, globals);
            } else {
                // The fallback adjoins an empty frame, so both branches evaluate one scope deeper
                // than the incoming env.
                aFlow = PairFrame.nil;
                env = env.adjoin((Frame)aFlow.getHead());
                return env.lookupVariable(CommonSymbols.ForceType).apply(env.lookupVariable(CommonSymbols.AmpLong).apply((Compound) Compound.nil, null, globals).crossCons(env.lookupVariable(CommonSymbols.Idx).crossCons((Flowable) Compound.nil )), null, globals);
            }
        }

        public Flowable MatchFunctorBody(Sexp exp, Frame cframe, Environment env, Globals globals) {
            // A non-null result is treated as a compound headed by AmpParen, whose cdr is its
            // argument list.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, CommonSymbols.AmpParen)) != null) {
                return EvaluateTail(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        public Flowable EvaluateTail(Compound exp, Frame cframe, Environment env, Globals globals) {
            return BindTailSegment(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Binds Exp to all the arguments as one segment, so an AmpParen with no arguments still
        /// matches with an empty segment.
        /// </summary>
        public Flowable BindTailSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            return cframe = cframe.addBinding(new Binding(CommonSymbols.Exp, (Flowable) new SegmentAtom(exp, Compound.nil)));
        }

        /// <summary>
        /// Body 1 applies Segment to no arguments.
        /// </summary>
        public Flowable EmptyResult(Environment env, Globals globals) {
            return env.lookupVariable(CommonSymbols.Segment).apply(Compound.nil, null, globals);
        }

        public Flowable EvaluateWithEnv(Environment env, Globals globals) {
            return EvaluateSexecuting(env, globals);
        }

        /// <summary>
        /// Body 0 gets a type expression by running GetType on Item through the_sexecuting with the
        /// SymbolTable value, then matches it. On a match the result is Type alone when
        /// EmptySegment of Indexes yields FALSE, and otherwise AmpArray applied to Type and the
        /// Idxs elements. With no match, AmpVariant is called with no arguments. For example,
        /// (AmpArray T i j) binds Type to T and Idxs to (i j).
        /// </summary>
        public Flowable EvaluateSexecuting(Environment env, Globals globals) {
            Sexp exp = MUtils.the_sexecuting(CommonSymbols.GetType, env.lookupVariable(CommonSymbols.SymbolTable)).apply(env.lookupVariable(CommonSymbols.Item).crossCons((Flowable) Compound.nil), null, globals).getHead();
            Flowable aFlow = null;
            Frame cframe = PairFrame.nil;
            aFlow = InterleaveWith(exp, cframe, env, globals);
            if (aFlow != KStream.theEmptyStream) {
                env = env.adjoin((Frame)aFlow.getHead());
                return env.lookupVariable(CommonSymbols.EmptySegment).apply(env.lookupVariable(CommonSymbols.Indexes).crossCons((Flowable) Compound.nil), null, globals).getHead() == Globals.FALSE ? env.lookupVariable(CommonSymbols.Type) : env.lookupVariable(CommonSymbols.AmpArray).apply(env.lookupVariable(CommonSymbols.Type).crossCons(env.lookupVariable(CommonSymbols.Idxs).crossAppend( (Flowable) Compound.nil)), null, globals);
            } else {
                aFlow = PairFrame.nil;
                env = env.adjoin((Frame)aFlow.getHead());
                return env.lookupVariable(CommonSymbols.AmpVariant).apply(Compound.nil, null, globals);
            }
        }

        /// <summary>
        /// Tries two patterns: the direct AmpArray form now, and the AmpFunType form deferred
        /// through a GenericPromise that call resumes as label 1 from the same starting frame.
        /// Interleaving merges both match streams, and EvaluateSexecuting uses only the head of the
        /// merged stream.
        /// </summary>
        public Flowable InterleaveWith(Sexp exp, Frame cframe, Environment env, Globals globals) {
            Frame addjoinresult = cframe;
            Flowable f1 = null;
            f1 = MatchAndBindNext(exp, cframe, env, globals);
            Flowable stream = f1;
            RuleClosure2 target = this;
            int label = 1;
            object[] state = new object[] { exp, addjoinresult, env, globals };
            return stream.interleave(new GenericPromise(target, label, state));
        }

        public Flowable DispatchMatch(Sexp exp, Frame cframe, Environment env, Globals globals) {
            return MatchFunctor(exp, cframe, env, globals);
        }

        public Flowable MatchFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, CommonSymbols.AmpFunType)) != null) {
                return FlatMapElements(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// The first argument must be an AmpArray form, which binds Type and Idxs, and each frame
        /// from that match goes through call label 0 to check what follows. With no arguments there
        /// is no match.
        /// </summary>
        public Flowable FlatMapElements(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil) {
                Flowable internalFunctionResult = MatchOperand(exp.car, cframe, env, globals);
                RuleClosure2 target = this;
                int label = 0;
                object[] state = new object[]{exp.cdr, env, globals};
                return internalFunctionResult.flatmap(new GenericInternalFunction(target, label, state));
            } else {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Keeps the frame only when exactly one argument remains and it is an empty SegmentAtom.
        /// Nil, two or more elements, or a non-empty or non-segment element give the empty stream.
        /// For example, (AmpFunType (AmpArray T i) s) matches when s is an empty segment.
        /// </summary>
        public Flowable CheckEmptyOrFrame(Compound exp, Frame cframe, Environment env, Globals globals) {
            bool s = exp == Compound.nil || exp.cdr != Compound.nil;
            if ( s == false) {
                s = exp.car is SegmentAtom && ((SegmentAtom) exp.car).isEmpty();
                if ( s == false) {
                    return KStream.theEmptyStream;
                }
            } else {
                return KStream.theEmptyStream;
            }
            return cframe;
        }

        /// <summary>
        /// Requires an AmpArray form with at least one argument: (AmpArray T) binds Type to T and
        /// Idxs to an empty segment, while (AmpArray) fails in BindNextValue.
        /// </summary>
        public Flowable MatchOperand(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, CommonSymbols.AmpArray)) != null) {
                return BindNextValue(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        public Flowable BindNextValue(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil) {
                cframe = cframe.addBinding(new Binding(CommonSymbols.Type, (Flowable) exp.car));
                exp = exp.cdr;
            } else {
                return KStream.theEmptyStream;
            }
            return BindRestSegment(exp, exp, cframe, env, globals);
        }

        public Flowable BindRestSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            return cframe = cframe.addBinding(new Binding(CommonSymbols.Idxs, (Flowable) new SegmentAtom(exp, Compound.nil)));
        }

        /// <summary>
        /// Same pattern as MatchOperand, used for the direct match in InterleaveWith: Type is the
        /// first argument and Idxs is the segment of the rest.
        /// </summary>
        public Flowable MatchAndBindNext(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, CommonSymbols.AmpArray)) != null) {
                return BindValueAndRest(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        public Flowable BindValueAndRest(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil) {
                cframe = cframe.addBinding(new Binding(CommonSymbols.Type, (Flowable) exp.car));
                exp = exp.cdr;
            } else {
                return KStream.theEmptyStream;
            }
            return BindRemainder(exp, exp, cframe, env, globals);
        }

        public Flowable BindRemainder(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            return cframe = cframe.addBinding(new Binding(CommonSymbols.Idxs, (Flowable) new SegmentAtom(exp, Compound.nil)));
        }
    }
}
