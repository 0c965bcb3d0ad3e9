/*
 * Implements a closure whose behaviour is chosen by closureid. Ids 3 and 1 match their single
 * argument with a nested matcher, then evaluate a fixed combination of environment procedures in
 * an environment extended by the match frame. Ids 2 and 0 bind the single argument to
 * InitValueResult and read it back. When exp is CallxOperator, the matcher branches map over every
 * frame through GenericInternalFunction, which calls back into call with label 1 or 0. When no
 * frame results, apply returns an empty stream, returns a symbol exp unchanged, or throws.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_wcff_tqfdjbm_svmft_mtq {

    [System.Serializable]
    public class ListPatternClosure : ClosureAtom {

        /// <summary>
        /// Selects the branch in apply. Only 0 to 3 have a case, and any other value makes apply
        /// return null.
        /// </summary>
        public int closureid = 0;

        /// <summary>
        /// The globals argument is not stored, so getcopy can pass null for it.
        /// </summary>
        public ListPatternClosure(int cid, Environment env, Globals globals) : base(env) {
            closureid = cid;
        }

        /// <summary>
        /// True only for a one-element list. For example, (a) gives true, while nil and (a b) give
        /// false.
        /// </summary>
        private static bool IsSingleElement(Compound exp) {
            return !ReferenceEquals(exp, Compound.nil) && ReferenceEquals(exp.cdr, Compound.nil);
        }

        /// <summary>
        /// Used for id 3. For a one-element list, it matches that element with MatchSchArgs and
        /// SingleArgMatcher, starting from an empty frame. The resulting frames are then flatmapped
        /// through a SchMatcherInternalFunction built from the same matcher and element. Any other
        /// list length yields the empty stream, which apply treats as no match.
        /// </summary>
        public Flowable MatchArguments(Compound exp, Environment env, Globals globals) {
            Frame frame = PairFrame.nil;
            if (IsSingleElement(exp)) {
                return new MatchSchArgs().apply(new SchMatcherFuncList(new SingleArgMatcher(env), null), exp.car, frame, env, globals)
                    .flatmap(new SchMatcherInternalFunction(SymbolCatalog.Sch, new SchMatcherFuncList(new SingleArgMatcher(env), null), exp.car, env));
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Calls the BaseKeyword procedure with no arguments and crossCons the result onto nil. It
        /// then crossCons the Sch value in front, and applies Caret to that argument list. The env
        /// passed in must already contain the match frame.
        /// </summary>
        public Flowable BuildCombinations(Environment env, Globals globals) {
            return env.lookupVariable(SymbolCatalog.Caret).apply(
                env.lookupVariable(SymbolCatalog.Sch).crossCons(
                    env.lookupVariable(SymbolCatalog.BaseKeyword).apply((Compound)Compound.nil, (Flowable)null, globals).crossCons((Flowable)Compound.nil)),
                (Flowable)null, globals);
        }

        /// <summary>
        /// Used for id 2. For args (x), this returns a fresh frame binding InitValueResult to x.
        /// LookupFirstArgument reads that binding once apply has adjoined the frame.
        /// </summary>
        public Flowable BindFirstArgument(Compound exp, Environment env, Globals globals) {
            Frame frame = PairFrame.nil;
            if (IsSingleElement(exp)) {
                frame = frame.addBinding(new Binding(SymbolCatalog.InitValueResult, (Flowable)exp.car));
                return frame;
            }
            return KStream.theEmptyStream;
        }

        public Flowable LookupFirstArgument(Environment env, Globals globals) {
            return env.lookupVariable(SymbolCatalog.InitValueResult);
        }

        /// <summary>
        /// Same as MatchArguments but with PairArgMatcher, and used for id 1.
        /// </summary>
        public Flowable MatchSingleArgument(Compound exp, Environment env, Globals globals) {
            Frame frame = PairFrame.nil;
            if (IsSingleElement(exp)) {
                return new MatchSchArgs().apply(new SchMatcherFuncList(new PairArgMatcher(env), null), exp.car, frame, env, globals)
                    .flatmap(new SchMatcherInternalFunction(SymbolCatalog.Sch, new SchMatcherFuncList(new PairArgMatcher(env), null), exp.car, env));
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Same shape as BuildCombinations, but calls AmpMe with no arguments in place of
        /// BaseKeyword.
        /// </summary>
        public Flowable BuildSecondCombinations(Environment env, Globals globals) {
            return env.lookupVariable(SymbolCatalog.Caret).apply(
                env.lookupVariable(SymbolCatalog.Sch).crossCons(
                    env.lookupVariable(SymbolCatalog.AmpMe).apply((Compound)Compound.nil, (Flowable)null, globals).crossCons((Flowable)Compound.nil)),
                (Flowable)null, globals);
        }

        /// <summary>
        /// Same binding as BindFirstArgument, used for id 0.
        /// </summary>
        public Flowable BindSecondArgument(Compound exp, Environment env, Globals globals) {
            Frame frame = PairFrame.nil;
            if (IsSingleElement(exp)) {
                frame = frame.addBinding(new Binding(SymbolCatalog.InitValueResult, (Flowable)exp.car));
                return frame;
            }
            return KStream.theEmptyStream;
        }

        public Flowable LookupSecondArgument(Environment env, Globals globals) {
            return env.lookupVariable(SymbolCatalog.InitValueResult);
        }

        /// <summary>
        /// Continuation for the CallxOperator path: label 1 belongs to id 3 and label 0 to id 1.
        /// state[0] is the Globals captured in apply, and arg's head is the frame to adjoin. Any
        /// other label returns null.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg) {
            Flowable result = null;
            switch (label) {
            case 1:
                // The adjoined environment is written to the static
                // InternalFunction.addjoinresult, so every call overwrites this shared value.
                InternalFunction.addjoinresult = env.adjoin((Frame)(object)arg.getHead());
                result = BuildCombinations(InternalFunction.addjoinresult, (Globals)state[0]);
                break;
            case 0:
                InternalFunction.addjoinresult = env.adjoin((Frame)(object)arg.getHead());
                result = BuildSecondCombinations(InternalFunction.addjoinresult, (Globals)state[0]);
                break;
            }
            return result;
        }

        /// <summary>
        /// Dispatches on closureid. For the two matcher branches, exp decides whether only the
        /// first frame is used or every frame is processed.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals) {
            Flowable result = null;
            Flowable frames = null;
            switch (closureid) {
            case 3:
                frames = MatchArguments(args, env, globals);
                if (!ReferenceEquals(frames, KStream.theEmptyStream)) {
                    // Without CallxOperator, only the head frame of the match stream is used. With
                    // it, the stream is flatmapped so that call runs once per frame.
                    if (!ReferenceEquals(exp, SymbolCatalog.CallxOperator)) {
                        result = BuildCombinations(env.adjoin((Frame)(object)frames.getHead()), globals);
                    } else {
                        result = frames.flatmap(new GenericInternalFunction((DelayedCallInterface)this, 1, new object[] { globals }));
                    }
                }
                break;
            case 2:
                frames = BindFirstArgument(args, env, globals);
                if (!ReferenceEquals(frames, KStream.theEmptyStream)) {
                    // Reads the value just bound, so apply returns the single argument itself.
                    result = LookupFirstArgument(env.adjoin((Frame)(object)frames.getHead()), globals);
                }
                break;
            case 1:
                frames = MatchSingleArgument(args, env, globals);
                if (!ReferenceEquals(frames, KStream.theEmptyStream)) {
                    if (!ReferenceEquals(exp, SymbolCatalog.CallxOperator)) {
                        result = BuildSecondCombinations(env.adjoin((Frame)(object)frames.getHead()), globals);
                    } else {
                        result = frames.flatmap(new GenericInternalFunction((DelayedCallInterface)this, 0, new object[] { globals }));
                    }
                }
                break;
            case 0:
                frames = BindSecondArgument(args, env, globals);
                if (!ReferenceEquals(frames, KStream.theEmptyStream)) {
                    result = LookupSecondArgument(env.adjoin((Frame)(object)frames.getHead()), globals);
                }
                break;
            }
            // Handles an argument list that did not match. A CallxOperator request gets an empty
            // stream, and a symbol exp is returned as the result. Any other exp raises
            // OutOfTheLanguageException.
            if (ReferenceEquals(frames, KStream.theEmptyStream)) {
                if (ReferenceEquals(exp, SymbolCatalog.CallxOperator)) {
                    result = KStream.theEmptyStream;
                } else if (exp is SymbolAtom) {
                    result = exp;
                } else {
                    throw new OutOfTheLanguageException(exp);
                }
            }
            return result;
        }

        /// <summary>
        /// Keeps the same closureid and swaps in the given environment.
        /// </summary>
        public override ClosureAtom getcopy(Environment env) {
            return new ListPatternClosure(closureid, env, null);
        }

        [System.Serializable]
        public class SingleArgMatcher : SchMatcherFunc {

            private Environment env = null;

            public SingleArgMatcher(Environment e) {
                env = e;
            }

            /// <summary>
            /// A non-null result from wfeFunctorCheckExpression is treated as a compound, and its
            /// cdr holds the arguments. A null result means the functor differs, and an empty
            /// stream is returned.
            /// </summary>
            public Flowable MatchFunctorArgument(Sexp exp, Frame cframe, Environment env, Globals globals) {
                exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolCatalog.ThisKeyword);
                if ((object)exp != null) {
                    return MatchEmptyTail(((Compound)(object)exp).cdr, cframe, env, globals);
                }
                return KStream.theEmptyStream;
            }

            public Flowable MatchEmptyTail(Compound exp, Frame cframe, Environment env, Globals globals) {
                // Any argument after the functor makes the match fail.
                if (ReferenceEquals(exp, Compound.nil)) {
                    return cframe;
                }
                return KStream.theEmptyStream;
            }

            public override Flowable match(Sexp exp, Frame cframe, Environment env, Globals globals) {
                return MatchFunctorArgument(exp, cframe, env, globals);
            }
        }

        [System.Serializable]
        public class PairArgMatcher : SchMatcherFunc {

            private Environment env = null;

            public PairArgMatcher(Environment e) {
                env = e;
            }

            public Flowable MatchPairArguments(Sexp exp, Frame cframe, Environment env, Globals globals) {
                exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolCatalog.AmpId);
                if ((object)exp != null) {
                    return MatchPairTail(((Compound)(object)exp).cdr, cframe, env, globals);
                }
                return KStream.theEmptyStream;
            }

            /// <summary>
            /// For example, (AmpId k) passes k on to MatchPairCar, while (AmpId) or (AmpId k j)
            /// fail.
            /// </summary>
            public Flowable MatchPairTail(Compound exp, Frame cframe, Environment env, Globals globals) {
                if (!ReferenceEquals(exp, Compound.nil) && ReferenceEquals(exp.cdr, Compound.nil)) {
                    return MatchPairCar(exp.car, cframe, env, globals);
                }
                return KStream.theEmptyStream;
            }

            /// <summary>
            /// The UserControlAtom check runs at once. The UserControlAnnotationAtom check is
            /// deferred through a GenericPromise that is interleaved with it. The result therefore
            /// holds one copy of the frame for each keyword the argument equals.
            /// </summary>
            public Flowable MatchPairCar(Sexp exp, Frame cframe, Environment env, Globals globals) {
                Frame startFrame = cframe;
                Flowable first = MatchKeywordTwo(exp, cframe, env, globals);
                // The order of the state array must match the casts in call: the expression, then
                // the frame, then the environment, then the globals.
                object[] state = new object[] { exp, startFrame, env, globals };
                return first.interleave((Forzable)new GenericPromise((DelayedCallInterface)this, 0, state));
            }

            public Flowable MatchKeywordOne(Sexp exp, Frame cframe, Environment env, Globals globals) {
                if (!exp.equalp((Sexp)KeywordAtoms.UserControlAnnotationAtom)) {
                    return KStream.theEmptyStream;
                }
                return cframe;
            }

            public Flowable MatchKeywordTwo(Sexp exp, Frame cframe, Environment env, Globals globals) {
                if (!exp.equalp((Sexp)KeywordAtoms.UserControlAtom)) {
                    return KStream.theEmptyStream;
                }
                return cframe;
            }

            /// <summary>
            /// Only label 0 is used. It runs the deferred UserControlAnnotationAtom check, and
            /// other labels return null.
            /// </summary>
            public override Flowable call(int label, object[] state, Sexp arg) {
                Flowable result = null;
                if (label == 0) {
                    result = MatchKeywordOne((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
                }
                return result;
            }

            public override Flowable match(Sexp exp, Frame cframe, Environment env, Globals globals) {
                return MatchPairArguments(exp, cframe, env, globals);
            }
        }
    }
}
