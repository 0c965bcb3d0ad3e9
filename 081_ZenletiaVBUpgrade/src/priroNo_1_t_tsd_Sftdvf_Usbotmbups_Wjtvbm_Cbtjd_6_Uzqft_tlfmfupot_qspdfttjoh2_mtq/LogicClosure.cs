/*
 * Runs a closure whose behaviour is picked by closureid. In each numbered case it first matches
 * the call's argument list against a one-argument pattern, building a new frame. Only on a match
 * does it adjoin that frame to the closure's environment and run the matching body. Case 0
 * evaluates its argument in the optimized environment, and case 2 passes it to EvalDepthFirst.
 * Case 3 collects type details from a skeleton and hands them to SkeletonEvalClass, and case 1
 * splits a compound into a functor and a rest segment, rewrites each rest element with a new
 * case-2 closure and applies the evaluated functor to the results. Lazy steps are wrapped in
 * GenericInternalFunction objects that come back through call by label, and when matching fails,
 * apply's second argument decides the fallback result.
 */
using System;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_tlfmfupot_qspdfttjoh2_mtq
{
    [Serializable]
    public class LogicClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// Matches an argument list holding one element and binds Skeleton to it in a fresh frame,
        /// returned as a one-item stream. For (s) the frame holds Skeleton = s; for (s t) the cdr
        /// is not nil, so theEmptyStream signals no match.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSkeletonArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Skeleton, exp.car));
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Runs with env already extended by the Skeleton frame. It defines six derived variables
        /// in that environment and then calls SkeletonEvalClass with them.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalSkeletonClassBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Environment targetEnv = env;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom isGlobalSymbol = SymbolCatalog.IsGlobal;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable isGlobalValue;
            // IsEqual compares the result of VbTypeInfoIsGlobal on the skeleton with
            // CachedConstants.GlobalValue. When they are equal (head not FALSE), IsGlobal is set
            // to FALSE; otherwise it is set to TRUE.
            if (env.lookupVariable(SymbolCatalog.IsEqual).apply(env.lookupVariable(SymbolCatalog.VbTypeInfoIsGlobal).apply(env.lookupVariable(SymbolCatalog.Skeleton).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(CachedConstants.GlobalValue.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
            {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable falseValue = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
                isGlobalValue = falseValue;
            }
            else
                isGlobalValue = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
            // Each defineVariable result is forced at once, because later lines look these names
            // up from env and need the bindings already in place.
            targetEnv.defineVariable(isGlobalSymbol, isGlobalValue).forceAllSolutions();
            // ClassName, IsRenames, IsParent and OriginalName each come from applying one
            // VbTypeInfo accessor to the Skeleton value as a one-element argument list.
            env.defineVariable(SymbolCatalog.ClassName, env.lookupVariable(SymbolCatalog.VbTypeInfoGetName).apply(env.lookupVariable(SymbolCatalog.Skeleton).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)).forceAllSolutions();
            env.defineVariable(SymbolCatalog.IsRenames, env.lookupVariable(SymbolCatalog.VbTypeInfoGetRename).apply(env.lookupVariable(SymbolCatalog.Skeleton).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)).forceAllSolutions();
            env.defineVariable(SymbolCatalog.IsParent, env.lookupVariable(SymbolCatalog.VbTypeInfoGetExtends).apply(env.lookupVariable(SymbolCatalog.Skeleton).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)).forceAllSolutions();
            env.defineVariable(SymbolCatalog.OriginalName, env.lookupVariable(SymbolCatalog.VbTypeInfoGetOriginalName).apply(env.lookupVariable(SymbolCatalog.Skeleton).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)).forceAllSolutions();
            // The skeleton's events are read first and then passed through BuildInterfaceInfo, so
            // IsEventInterface holds the built interface info rather than the raw events.
            env.defineVariable(SymbolCatalog.IsEventInterface, env.lookupVariable(SymbolCatalog.BuildInterfaceInfo).apply(env.lookupVariable(SymbolCatalog.VbTypeInfoGetEvents).apply(env.lookupVariable(SymbolCatalog.Skeleton).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)).forceAllSolutions();
            // Arguments go to SkeletonEvalClass in this order: IsGlobal, ClassName, IsParent,
            // IsRenames, IsEventInterface, OriginalName, Skeleton. This differs from the order the
            // variables were defined in above, so a change to either list must keep this call
            // order.
            return env.lookupVariable(SymbolCatalog.SkeletonEvalClass).apply(env.lookupVariable(SymbolCatalog.IsGlobal).crossCons(env.lookupVariable(SymbolCatalog.ClassName).crossCons(env.lookupVariable(SymbolCatalog.IsParent).crossCons(env.lookupVariable(SymbolCatalog.IsRenames).crossCons(env.lookupVariable(SymbolCatalog.IsEventInterface).crossCons(env.lookupVariable(SymbolCatalog.OriginalName).crossCons(env.lookupVariable(SymbolCatalog.Skeleton).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))))), null, globals);
        }
        /// <summary>
        /// Accepts a one-element argument list like the other matchers, but passes its element on
        /// to MatchFunctorPattern with an empty frame instead of binding it directly.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return MatchFunctorPattern(exp.car, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Produces the stream of frames from CheckFunctorExpression, then adds an
        /// OriginalStructure binding to each frame through call label 0. The exp stored in the
        /// state array is the argument as received, not the value wfeCheckExpression returned.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorPattern(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable matched = null;
            matched = CheckFunctorExpression(exp, cframe, env, globals);
            return matched
                       .flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0,
                                                                                                new object[] { exp, env,
                                                                                              globals }));
        }
        /// <summary>
        /// Reached from call label 0 with one frame from the stream. It binds OriginalStructure to
        /// the functor expression and returns the extended frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindOriginalStructure(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.OriginalStructure, exp));
            return cframe;
        }
        /// <summary>
        /// The assignment inside the condition replaces exp with what wfeCheckExpression returns. A
        /// null result means the expression is rejected and yields theEmptyStream; otherwise the
        /// result is cast to Compound.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckFunctorExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp)) != null)
            {
                return MatchFunctorCompound((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// For (f x y) it binds Functor = f and moves exp to (x y). An empty compound has no
        /// functor, so it yields no match.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorCompound(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Functor, exp.car));
                exp = ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp.cdr));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // exp is passed twice; BindRestSegment reads only its first argument.
            return BindRestSegment(exp, exp, cframe, env, globals);
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRestSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The whole remaining list is wrapped in a SegmentAtom ending in nil and bound to
            // Rest, so (x y) becomes one segment value. The extended frame is the result.
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Rest, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
        /// <summary>
        /// Expects Functor and Rest to be bound in env, as made by the case-1 match.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalFunctorBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // MapSegment applies a new case-2 closure over this env to the Rest segment, so each
            // rest element is passed to EvalDepthFirst, and the result is stored as NewRest.
            env.defineVariable(SymbolCatalog.NewRest, env.lookupVariable(SymbolCatalog.MapSegment).apply(new LogicClosure(2, env, globals).
                                               crossCons(env.lookupVariable(SymbolCatalog.Rest).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)).forceAllSolutions();
            // Functor is evaluated in the optimized environment, and the value is then applied to
            // NewRest appended to nil. For (f x y), f's value receives the depth-first results for
            // x and y.
            env.defineVariable(SymbolCatalog.Result, env.lookupVariable(SymbolCatalog.Eval).apply(env.lookupVariable(SymbolCatalog.Functor).crossCons(env.optimize().crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).apply(env.lookupVariable(SymbolCatalog.NewRest).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)).forceAllSolutions();
            return env.lookupVariable(SymbolCatalog.Result);
        }
        /// <summary>
        /// Same single-element check as MatchSkeletonArgument, but binds XSymbol, which
        /// EvalDepthFirstBody reads.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDepthFirstArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.XSymbol, exp.car));
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Passes the XSymbol value, as a one-element list, straight to EvalDepthFirst and returns
        /// its stream unchanged.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalDepthFirstBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.lookupVariable(SymbolCatalog.EvalDepthFirst).apply(env.lookupVariable(SymbolCatalog.XSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
        }
        /// <summary>
        /// Same single-element check, binding XSymbol for EvalSymbolBody.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEvalArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.XSymbol, exp.car));
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalSymbolBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The XSymbol value is evaluated against the optimized environment, and the result is
            // defined as Result before being looked up and returned.
            env.defineVariable(SymbolCatalog.Result, env.lookupVariable(SymbolCatalog.Eval).apply(env.lookupVariable(SymbolCatalog.XSymbol).crossCons(env.optimize().crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)).forceAllSolutions();
            return env.lookupVariable(SymbolCatalog.Result);
        }

        /// <summary>
        /// Selects the branch of apply; getcopy carries it over, so copies behave the same.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// globals is not stored here, so a caller may pass null, as getcopy does.
        /// </summary>
        public LogicClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
            : base(env)
        {
            closureid = cid;
        }
        /// <summary>
        /// args is the call's argument list, and exp acts as a mode flag and fallback value. When
        /// it is CallXOperator, failed matches give theEmptyStream and case 1 stays lazy; any other
        /// value is the fallback if no match occurs.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable ifresult = null;
            // Any closureid other than 0 to 3 leaves ifresult null, so no branch or fallback runs
            // and null is returned.
            switch (closureid)
            {
                // Each case reads only the first frame of the match stream via getHead before
                // running its body.
                case 2:
                    ifresult = MatchDepthFirstArgument(args, env, globals);
                    if (!(ifresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
                    {
                        result = EvalDepthFirstBody(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(ifresult.getHead())), globals);
                    }
                    break;
                case 3:
                    ifresult = MatchSkeletonArgument(args, env, globals);
                    if (!(ifresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
                    {
                        result = EvalSkeletonClassBody(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(ifresult.getHead())), globals);
                    }
                    break;
                // Case 1's match stream has already passed through the flatmap that adds
                // OriginalStructure.
                case 1:
                    ifresult = MatchFunctorArgument(args, env, globals);
                    if (!(ifresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
                    {
                        // Outside CallXOperator mode, only the first matched frame is used and the
                        // body runs now.
                        if (!(exp == SymbolCatalog.CallXOperator))
                        {
                            result = EvalFunctorBody(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(ifresult.getHead())), globals);
                        }
                        else
                        {
                            // In CallXOperator mode the body is deferred: each frame of the stream
                            // is handed to call label 1, which adjoins it and runs
                            // EvalFunctorBody.
                            result = ifresult.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1,
                                                                                                                 new object[] { globals }));
                        }
                    }
                    break;
                case 0:
                    ifresult = MatchEvalArgument(args, env, globals);
                    if (!(ifresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
                    {
                        result = EvalSymbolBody(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(ifresult.getHead())), globals);
                    }
                    break;
            }
            // This fallback runs only after a failed match; a successful branch keeps its result.
            if (ifresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                // A symbol exp is returned as the result itself, so an unmatched call yields that
                // symbol.
                if (!(exp == SymbolCatalog.CallXOperator))
                {
                    if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
                    {
                        result = exp;
                    }
                    else
                    {
                        // Any exp that is neither CallXOperator nor a symbol raises
                        // OutOfTheLanguageException carrying that exp.
                        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                    }
                }
                else
                {
                    result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
            return result;
        }

        /// <summary>
        /// Continuation entry for the GenericInternalFunction objects made in this class. The label
        /// picks the step, and state holds the values captured when that object was built.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            switch (label)
            {
                case 1:
                    // The adjoined environment is first stored in the shared static
                    // InternalFunction.addjoinresult and then read back from there. Label 1's
                    // state holds only globals.
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead()));
                    result = EvalFunctorBody(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)(state[0]));
                    break;
                case 0:
                    // State slots for label 0 are, in order, the original expression, the
                    // environment and globals, as packed by MatchFunctorPattern; arg is the frame
                    // being extended.
                    result = BindOriginalStructure((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0]), (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1]), (Zenletia.Kablok.Runtime.evaluator.Globals)(state[2]));
                    break;
            }
            return result;
        }
        /// <summary>
        /// The copy keeps closureid but binds to the given env; passing null for globals is
        /// harmless because the constructor ignores that argument.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
        {
            return new LogicClosure(closureid,
                                                    env, null);
        }
    }
}
