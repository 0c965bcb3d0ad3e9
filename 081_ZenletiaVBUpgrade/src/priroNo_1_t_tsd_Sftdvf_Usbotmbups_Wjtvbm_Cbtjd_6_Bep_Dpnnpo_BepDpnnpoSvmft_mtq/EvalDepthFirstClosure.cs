/*
 * Implements one closure type whose closureid picks among four one-argument behaviours. Id 0
 * evaluates its argument with Eval in the optimized environment, 1 splits a call form into functor
 * and rest and evaluates it, 2 passes its argument to EvalDepthFirst, and 3 yields nil. apply runs
 * the matching Match*Args method, which returns either a frame of bindings or theEmptyStream, then
 * runs the body in env adjoined with that frame. The call path runs MatchCallArgs,
 * MatchCallPattern, MatchWellFormed, MatchFunctor and MatchRest, and call label 0 adds
 * OriginalStructure through flatmap. EvalCall then builds an id-2 closure over the Rest segment,
 * and a failed match falls back on apply's exp argument.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Bep_Dpnnpo_BepDpnnpoSvmft_mtq {
    [System.Serializable]
    public class EvalDepthFirstClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        /// <summary>
        /// Accepts only a one-element argument list: a non-nil exp whose cdr is nil. It then
        /// returns an empty frame with no bindings. Nil, or two or more arguments, gives
        /// theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchIgnoredArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                return cframe;
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// The body for id 3 ignores env and always returns Compound.nil.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable IgnoredBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
        }

        /// <summary>
        /// Uses the same one-argument check as MatchIgnoredArgs, but the single argument (exp.car)
        /// is matched further as a call form. For example, args ((f a b)) passes (f a b) on, while
        /// args (x y) gives theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCallArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                return MatchCallPattern(exp.car, cframe, env, globals);
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Each frame produced by MatchWellFormed is extended through call label 0 with
        /// OriginalStructure. That binding holds exp exactly as passed in here, not the form
        /// returned by the well-formedness check.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCallPattern(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable matched;
            matched = MatchWellFormed(exp, cframe, env, globals);
            // The state array order must match call case 0: the expression, then the environment,
            // then globals.
            return matched.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[] { exp, env, globals }));
        }

        /// <summary>
        /// Adds the OriginalStructure binding to a frame that already holds Functor and Rest. The
        /// extended frame is returned as the stream value.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindOriginalStructure(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.OriginalStructure, exp));
            return cframe;
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchWellFormed(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // The checked form replaces exp and must be a Compound for the cast below. A null
            // result means the form is rejected and gives theEmptyStream.
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp)) != null) {
                return MatchFunctor((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp, cframe, env, globals);
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Binds Functor to the head of the form and hands the tail to MatchRest. For (f a b),
        /// Functor is f and the tail is (a b). A nil form fails with theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Functor, exp.car));
                exp = exp.cdr;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return MatchRest((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp, cframe, env, globals);
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Binds Rest to a SegmentAtom running from exp to nil, which covers the whole tail.
            // For (f a b) the segment covers a and b, and for (f) it is empty.
            return (cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Rest, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
        }

        /// <summary>
        /// Runs in env adjoined with the Functor/Rest frame. First it applies MapSegment to a fresh
        /// id-2 closure over this env together with Rest, and stores the outcome as NewRest. Next
        /// it applies Eval to Functor and the optimized env. The value obtained is then applied to
        /// NewRest appended to nil, and that outcome is stored as Result. forceAllSolutions is
        /// called after each define, so NewRest is bound before the second step looks it up.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalCall(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(Symbols.NewRest, env.lookupVariable(Symbols.MapSegment).apply(new EvalDepthFirstClosure((int) 2, env, globals).crossCons(env.lookupVariable(Symbols.Rest).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(Symbols.Result, env.lookupVariable(Symbols.Eval).apply(env.lookupVariable(Symbols.Functor).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.optimize()).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).apply(env.lookupVariable(Symbols.NewRest).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals))).forceAllSolutions();
            return env.lookupVariable(Symbols.Result);
        }

        /// <summary>
        /// Matches one argument and binds it as VariableX. Any other count gives theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDepthFirstArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.VariableX, exp.car));
                return cframe;
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Applies whatever EvalDepthFirst names in env to the single VariableX argument. No result
        /// is stored in the environment.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalDepthFirstBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(Symbols.EvalDepthFirst).apply(env.lookupVariable(Symbols.VariableX).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
        }

        /// <summary>
        /// Same one-argument match as MatchDepthFirstArgs. It binds VariableX for EvalBody.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEvalArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.VariableX, exp.car));
                return cframe;
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Evaluates VariableX with Eval against the optimized environment. The answer is stored as
        /// Result, forced, then looked up and returned.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(Symbols.Result, env.lookupVariable(Symbols.Eval).apply(env.lookupVariable(Symbols.VariableX).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.optimize()).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals))).forceAllSolutions();
            return env.lookupVariable(Symbols.Result);
        }

        /// <summary>
        /// Continuation entry used by GenericInternalFunction inside flatmap, where label is the
        /// number given when the function was built. Any other label returns null.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            switch (label) {
                case (int) 1:
                    // The adjoined environment goes through the static
                    // InternalFunction.addjoinresult, so it is shared by every closure using that
                    // field. It is only read right away by EvalCall.
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead());
                    result = EvalCall(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[(int) 0]);
                    break;
                case (int) 0:
                    // Here arg is the matched frame itself. The expression, environment and
                    // globals come from the state array built in MatchCallPattern.
                    result = BindOriginalStructure((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[(int) 0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[(int) 1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[(int) 2]);
                    break;
            }
            return result;
        }
        
        /// <summary>
        /// Selects the behaviour in apply and is kept by getcopy. An id outside 0 to 3 leaves input
        /// null, so apply returns null.
        /// </summary>
        public int closureid = ((int) 0);
        /// <summary>
        /// Only env reaches the base ClosureAtom; apply reads it as env.
        /// </summary>
        public EvalDepthFirstClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env) {
            this.closureid = cid;
        }

        /// <summary>
        /// For every id: match the arguments, and if a frame came back, run the body in env
        /// adjoined with the frame's head. The fallback after the switch covers a failed match.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable input = null;
            bool equalempty = false;
            switch (this.closureid) {
                case (int) 2:
                    input = MatchDepthFirstArgs(args, env, globals);
                    equalempty = input == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    if (!equalempty) {
                        result = EvalDepthFirstBody(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) input.getHead()), globals);
                    }
                    break;
                case (int) 3:
                    input = MatchIgnoredArgs(args, env, globals);
                    equalempty = input == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    if (!equalempty) {
                        result = IgnoredBody(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) input.getHead()), globals);
                    }
                    break;
                case (int) 1:
                    input = MatchCallArgs(args, env, globals);
                    equalempty = input == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    if (!equalempty) {
                        // When exp is the CallXOperator symbol, evaluation goes through flatmap
                        // and label 1 over the matched stream. Any other exp runs EvalCall at once
                        // on the first frame.
                        equalempty = exp == Symbols.CallXOperator;
                        if (!equalempty) {
                            result = EvalCall(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) input.getHead()), globals);
                        }else {
                            result = input.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object[] { globals }));
                        }
                    }
                    break;
                case (int) 0:
                    input = MatchEvalArgs(args, env, globals);
                    equalempty = input == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    if (!equalempty) {
                        result = EvalBody(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) input.getHead()), globals);
                    }
                    break;
            }
            // Runs only after a failed match. If exp is CallXOperator the result is
            // theEmptyStream, so the call form simply yields nothing.
            equalempty = input == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            if (equalempty) {
                equalempty = exp == Symbols.CallXOperator;
                if (equalempty) {
                    result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }else {
                    // Otherwise a symbol exp is returned unchanged as the result.
                    equalempty = exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom;
                    if (equalempty) {
                        result = exp;
                    }else {
                        // Any other exp, for example a compound, ends evaluation with
                        // OutOfTheLanguageException carrying that exp.
                        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Makes a closure with the same closureid bound to the given env. Globals is passed as
        /// null, since the constructor only forwards env.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
            return new EvalDepthFirstClosure(this.closureid, env, (Zenletia.Kablok.Runtime.evaluator.Globals) null);
        }
    }
}
