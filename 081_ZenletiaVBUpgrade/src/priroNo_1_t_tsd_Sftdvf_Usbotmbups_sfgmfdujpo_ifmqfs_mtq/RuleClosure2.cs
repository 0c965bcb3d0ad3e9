/*
 * Implements four rule closures as one ClosureAtom, and closureid picks which body apply runs.
 * Each body first matches the argument list into a Frame of bindings, or returns
 * KStream.theEmptyStream when the shape does not fit. apply then adjoins that frame to the
 * captured environment and evaluates the rule body through functions looked up there. Closure 1
 * binds a call's functor and rest, maps closure 2 over the rest to evaluate each element
 * depth-first, and applies the evaluated functor to the results. Closure 3 applies UseRule to a
 * cached statement and then builds a call through ScFunCall, while closure 0 evaluates a single
 * expression against the optimized environment.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_sfgmfdujpo_ifmqfs_mtq {
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.utils;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using ReflectionConstants = Zenletia.VBUpgrade.ReflectionHelper.ReflectionConstants;
    [System.Serializable]
    public class RuleClosure2 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        /// <summary>
        /// Chooses which match-and-body pair apply runs: 0, 1, 2 or 3. DefineClauseResult creates
        /// an id-2 instance over its own environment, and getcopy keeps the id when rebinding to
        /// another environment.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// The globals argument is not stored; only the id and the environment passed to the base
        /// class are kept, which is why getcopy can pass null for it.
        /// </summary>
        public RuleClosure2(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env) {
            closureid = cid;
        }
        /// <summary>
        /// Matches args against the pattern for this closureid and, on a match, evaluates the body
        /// in env extended by the bound frame. Example: closureid 3 with args (a b) binds Obj to a
        /// and Field to b and runs RunMatchRule; with args (a), BindTwoArguments yields the empty
        /// stream and the fallback below decides the result.
        /// </summary>
        public override Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Flowable retval = null;
            Flowable p = null;
            bool b;
            switch (closureid) {
                case 2: // LAMBDA
                    p = BindSingleElement(args, env, globals);
                    b = (p != KStream.theEmptyStream);
                    if (b) {
                        // p carries the bindings as a stream whose head is read back as a Frame
                        // and layered over the captured env before the body runs.
                        retval = ApplyLookupResult(env.adjoin((Frame)(object)p.getHead()), globals);
                    }
                break;
                case 3: // LAMBDA
                    p = BindTwoArguments(args, env, globals);
                    b = (p != KStream.theEmptyStream);
                    if (b) {
                        retval = RunMatchRule(env.adjoin((Frame)(object)p.getHead()), globals);
                    }
                break;
                case 1: // LAMBDA
                    p = BindSingleArgument(args, env, globals);
                    b = (p != KStream.theEmptyStream);
                    if (b) {
                        // When exp is the call operator, every frame produced by ExpandExpression
                        // is processed by a flatmap with label 1, which reaches DefineClauseResult
                        // through call; otherwise only the first frame is used.
                        b = (exp == ReflectionHelperSymbols.CallXOperator);
                        if (!b) {
                            retval = DefineClauseResult(env.adjoin((Frame)(object)p.getHead()), globals);
                        } else {
                            retval = ((Flowable)p).flatmap(new GenericInternalFunction(this, 1, new object[] { globals }));
                        }
                    }
                break;
                case 0: // LAMBDA
                    p = BindHead(args, env, globals);
                    b = (p != KStream.theEmptyStream);
                    if (b) {
                        retval = DefineOptimizedResult(env.adjoin((Frame)(object)p.getHead()), globals);
                    }
                break;
            }
            
            // Applies only when p is the shared empty-stream instance, meaning the argument
            // pattern did not match: the call operator then yields no solutions, a bare symbol is
            // returned as itself, and any other expression raises OutOfTheLanguageException.
            b = (p != KStream.theEmptyStream);
            if (!b) {
                b = (exp != ReflectionHelperSymbols.CallXOperator);
                if (!b) {
                    retval = KStream.theEmptyStream;
                } else {
                    b = !(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom);
                    if (!b) {
                        retval = exp;
                    } else {
                        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                    }
                }
            }
            return retval;        
        }

        /// <summary>
        /// Rebinds the same closure body to another environment; globals is passed as null because
        /// the constructor does not use it.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
            return new RuleClosure2(closureid, env, null);
        }

        /// <summary>
        /// Continuation entry point for the GenericInternalFunction instances built in this class.
        /// label selects the step, and state holds the values captured when that function was
        /// built, in the order they were placed in its object array.
        /// </summary>
        public override Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
            Flowable retval = null;
            switch (label) {
                case 1: // LAMBDA
                    // arg is one frame from the flatmapped stream. The adjoined environment is
                    // written to the static InternalFunction.addjoinresult, which all callers
                    // share, before it is passed on.
                    InternalFunction.addjoinresult = env.adjoin((Frame)(object)arg.getHead());
                retval = DefineClauseResult(InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
                break;
                case 0: // LAMBDA
                    // Label 0 comes from ExpandExpression with state {exp, env, globals}, so arg
                    // is a frame from CheckExpression and exp is the whole original expression.
                    retval = BindExpression((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
                break;
            }
            
            return retval;
        }
        
        /// <summary>
        /// Accepts exactly two arguments, binding the first to Obj and the second to Field; any
        /// other length yields the empty stream.
        /// </summary>
        public Flowable BindTwoArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Frame cframe = PairFrame.nil;
            if (exp.Length() == 2) {
                cframe = cframe.addBinding(new Binding(ReflectionHelperSymbols.Obj, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(ReflectionHelperSymbols.Field, exp.car));
                exp = exp.cdr;
                return cframe;
            } else {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Runs two calls in order. First, UseRule of the value in SelectiveRulesManagerGlobal is
        /// applied to a statement, and all its solutions are forced for their effect. Then
        /// ScFunCall of HelpersGlobal is applied to the list (ReflectionHelperName GetMemberName r
        /// Field), where r is ArrowRes applied to Obj, and that stream is returned.
        /// </summary>
        public Flowable RunMatchRule(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Flowable ruleCall;
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound statement;
            ruleCall = MUtils.the_sexecuting(ReflectionHelperSymbols.UseRule, env.lookupVariable(ReflectionHelperSymbols.SelectiveRulesManagerGlobal));
            // The two-element list (StatementKeyword CastingRulesMessage) is built on first use
            // and kept in the static ReflectionConstants.CachedCompoundH, so later calls from any
            // instance reuse the same compound.
            if (ReflectionConstants.CachedCompoundH != null) {
            statement = ReflectionConstants.CachedCompoundH;
            } else {
                statement = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(ReflectionConstants.StatementKeyword, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(ReflectionConstants.CastingRulesMessage, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
                ReflectionConstants.CachedCompoundH = statement;
            }
            ruleCall.apply(statement, null, globals).forceAllSolutions();
            return MUtils.the_sexecuting(ReflectionHelperSymbols.ScFunCall, env.lookupVariable(ReflectionHelperSymbols.HelpersGlobal)).apply(env.lookupVariable(ReflectionHelperSymbols.ReflectionHelperName).crossCons(ReflectionConstants.GetMemberName.crossCons(env.lookupVariable(ReflectionHelperSymbols.ArrowRes).apply(env.lookupVariable(ReflectionHelperSymbols.Obj).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(ReflectionHelperSymbols.Field).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals);
        }

        /// <summary>
        /// Requires a one-element list, that is, a non-nil Compound whose cdr is nil. Its single
        /// element goes through ExpandExpression starting from an empty frame.
        /// </summary>
        public Flowable BindSingleArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Frame cframe = PairFrame.nil;
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && 
                exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                return ExpandExpression(exp.car, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Checks and destructures exp into frames, then flatmaps each frame through call label 0
        /// so that OriginalStructure is also bound to the full expression.
        /// </summary>
        public Flowable ExpandExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Flowable retval = null;
            retval = CheckExpression(exp, cframe, env, globals);
            return retval.flatmap(new GenericInternalFunction(this, 0, new object[] { exp, env, globals }));
        }

        /// <summary>
        /// Adds OriginalStructure, bound to exp, to a frame that already holds Functor and Rest.
        /// </summary>
        public Flowable BindExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            cframe = cframe.addBinding(new Binding(ReflectionHelperSymbols.OriginalStructure, exp));
            return cframe;
        }
    
        /// <summary>
        /// WfeHelper.wfeCheckExpression returns null to reject the expression, which gives the
        /// empty stream; a non-null result is treated as a Compound and destructured.
        /// </summary>
        public Flowable CheckExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = WfeHelper.wfeCheckExpression(exp)) != null) {
                return BindFirstElement((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Binds Functor to the list head and hands the tail on; an empty list cannot be split and
        /// produces the empty stream. Example: (f a b) binds Functor to f and leaves (a b).
        /// </summary>
        public Flowable BindFirstElement(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                cframe = cframe.addBinding(new Binding(ReflectionHelperSymbols.Functor, exp.car));
                exp = exp.cdr;
            } else {
                return KStream.theEmptyStream;
            }
            return BindSegment(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Wraps the whole tail in a SegmentAtom bound to Rest, so (a b) becomes one Rest value
        /// rather than separate bindings; iseg, env and globals are not consulted.
        /// </summary>
        public Flowable BindSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return cframe = cframe.addBinding(new Binding(ReflectionHelperSymbols.Rest, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }

        /// <summary>
        /// Defines NewRest as MapSegment applied to a new closure 2 and Rest, forcing all solutions
        /// so the variable is set. It then evaluates Functor against the optimized environment,
        /// applies that value to NewRest's elements, and stores the outcome in Result. Example: for
        /// (f a b), a and b pass through closure 2 and f's value is applied to the results.
        /// </summary>
        public Flowable DefineClauseResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            env.defineVariable(ReflectionHelperSymbols.NewRest, env.lookupVariable(ReflectionHelperSymbols.MapSegment).apply(new RuleClosure2(2, env, globals).crossCons(env.lookupVariable(ReflectionHelperSymbols.Rest).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)).forceAllSolutions();
            env.defineVariable(ReflectionHelperSymbols.Result, env.lookupVariable(ReflectionHelperSymbols.Eval).apply(env.lookupVariable(ReflectionHelperSymbols.Functor).crossCons(env.optimize().crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).apply(env.lookupVariable(ReflectionHelperSymbols.NewRest).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)).forceAllSolutions();
            return env.lookupVariable(ReflectionHelperSymbols.Result);
        }

        /// <summary>
        /// Same one-element pattern as BindHead: binds X to the sole argument, and any other shape
        /// gives the empty stream.
        /// </summary>
        public Flowable BindSingleElement(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Frame cframe = PairFrame.nil;
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && 
                exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                cframe = cframe.addBinding(new Binding(ReflectionHelperSymbols.X, exp.car));
                return cframe;
            } else {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Evaluates X through the EvalDepthFirst function found in the environment; this is the
        /// body of the id-2 closure handed to MapSegment in DefineClauseResult.
        /// </summary>
        public Flowable ApplyLookupResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(ReflectionHelperSymbols.EvalDepthFirst).apply(env.lookupVariable(ReflectionHelperSymbols.X).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
        }

        /// <summary>
        /// Accepts exactly one argument and binds it to X; no argument or more than one yields the
        /// empty stream.
        /// </summary>
        public Flowable BindHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Frame cframe = PairFrame.nil;
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && 
                exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                cframe = cframe.addBinding(new Binding(ReflectionHelperSymbols.X, exp.car));
                return cframe;
            } else {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Evaluates X with Eval against env.optimize(), forcing all solutions so that Result is
        /// defined, and returns Result's value.
        /// </summary>
        public Flowable DefineOptimizedResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            env.defineVariable(ReflectionHelperSymbols.Result, env.lookupVariable(ReflectionHelperSymbols.Eval).apply(env.lookupVariable(ReflectionHelperSymbols.X).crossCons(env.optimize().crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)).forceAllSolutions();
            return env.lookupVariable(ReflectionHelperSymbols.Result);
        }
    }
}
