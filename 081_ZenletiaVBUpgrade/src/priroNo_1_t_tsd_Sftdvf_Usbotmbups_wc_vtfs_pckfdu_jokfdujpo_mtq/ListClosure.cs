/*
 * Runs one of four interpreter closures, with closureid choosing which one apply runs. Id 0
 * evaluates its single argument in the captured environment. Id 1 splits a compound argument into
 * functor and rest, then applies the evaluated functor to the mapped rest. Id 2 hands its argument
 * to the EvalDepthFirst value, and id 3 hashes a complete name against the injections table. Each
 * branch first matches the argument list into a fresh frame, adjoins that frame to the captured
 * environment and then evaluates; id 1 matches through CheckStructure, MatchFunctor and BindRest,
 * extends each match through call label 0, and creates id-2 closures to map over the rest.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_wc_vtfs_pckfdu_jokfdujpo_mtq
{
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.exceptions;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.utils;
    
    [System.Serializable()]
    public class ListClosure : ClosureAtom
    {
        
        public Flowable MatchCompleteNameArgs(Compound exp, Environment env, Globals globals)
        {
            System.Boolean breakVar = false;
            Flowable resultVar = null;
            Frame frame = PairFrame.nil;
            // Exactly one argument is accepted: for (n) CompleteName is bound to n, while () or (n
            // m) give the empty stream. MatchDepthFirstArgs and MatchEvalArgs apply the same rule
            // when binding X.
            if (exp == Compound.nil || exp.cdr != Compound.nil)
            {
                resultVar = KStream.theEmptyStream;
                breakVar = true;
            }
            if (!breakVar)
            {
                frame = frame.addBinding(new Binding(SymbolTableAtoms.SymbolUserComponentCompleteName, (Flowable) (exp.car)));
                resultVar = frame;
            }
            return resultVar;
        }
        
        public Flowable EvalGetHash(Environment env, Globals globals)
        {
            // Calls the value bound to GetHash with two arguments, the matched CompleteName and
            // the current VbUserObjectInjectionsTable, and returns that call's result.
            return env.lookupVariable(SymbolTableAtoms.SymbolGetHash).apply(env.lookupVariable(SymbolTableAtoms.SymbolUserComponentCompleteName).crossCons(env.lookupVariable(SymbolTableAtoms.SymbolVbUserObjectInjectionsTable).crossCons(Compound.nil)), null, globals);
        }
        
        public Flowable ExtractParams(Compound exp, Environment env, Globals globals)
        {
            System.Boolean breakVar = false;
            Flowable resultVar = null;
            Frame frame = PairFrame.nil;
            // Same one-argument rule; the single argument is then matched structurally, starting
            // from an empty frame.
            if (exp == Compound.nil || exp.cdr != Compound.nil)
            {
                resultVar = KStream.theEmptyStream;
                breakVar = true;
            }
            if (!breakVar)
            {
                resultVar = MatchOriginalStructure(exp.car, frame, env, globals);
                breakVar = true;
            }
            return resultVar;
        }
        
        public Flowable MatchOriginalStructure(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Flowable fl = null ;
            fl = CheckStructure(exp, cframe, env, globals);
            Flowable matches = (Flowable)fl;
            // Every frame produced by CheckStructure goes to call with label 0, which adds the
            // OriginalStructure binding; the state array order exp, env, globals must match the
            // casts in call.
            return ((Flowable) matches).flatmap(new GenericInternalFunction(this, 0, new System.Object[] { exp, env, globals }));
        }
        
        public Flowable BindOriginalStructure(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // The frame returned by addBinding is the one carried forward as this step's result.
            cframe = cframe.addBinding(new Binding(SymbolTableAtoms.SymbolOriginalStructure, (Flowable) exp));
            return cframe;
        }
        
        public Flowable CheckStructure(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // A null from wfeCheckExpression falls through to the empty stream; otherwise the
            // returned expression is treated as a Compound and matched.
            if ((exp = WfeHelper.wfeCheckExpression(exp)) != null)
            {
                return MatchFunctor(((Compound) exp), cframe, env, globals);
            }
            System.Boolean breakVar = false;
            Flowable resultVar = null;
            if (!breakVar)
            {
                resultVar = KStream.theEmptyStream;
                breakVar = true;
            }
            return resultVar;
        }
        
        public Flowable MatchFunctor(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            System.Boolean breakVar = false;
            Flowable resultVar = null;
            // For (f a b) this binds Functor to f and continues with the tail (a b); an empty
            // compound gives the empty stream instead.
            if (exp != Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(SymbolTableAtoms.SymbolFunctor, (Flowable) exp.car));
                exp = exp.cdr;
            }
            else
            {
                resultVar = KStream.theEmptyStream;
                breakVar = true;
            }
            if (!breakVar)
            {
                resultVar = BindRest(exp, exp, cframe, env, globals);
            }
            return resultVar;
        }
        
        public Flowable BindRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            // Rest is bound to a segment over the whole tail ending at nil, so for (f a b) it
            // covers a and b.
            return cframe = cframe.addBinding(new Binding(SymbolTableAtoms.SymbolRest, (Flowable) (new SegmentAtom(exp, Compound.nil))));
        }
        
        /// <summary>
        /// Reads Rest and Functor from env, so the structure bindings must already be adjoined.
        /// First it defines NewRest as the MapSegment value applied to a new id-2 closure and Rest,
        /// so elements of the segment can reach EvalDepthFirst. Then it evaluates Functor with the
        /// Eval value and the optimized environment and applies that result to NewRest; for (f a b)
        /// this is eval(f) applied to the mapped a and b. Each definition has all its solutions
        /// forced before the next step reads it.
        /// </summary>
        public Flowable EvalStructure(Environment env, Globals globals)
        {
            ((Sexp)env.defineVariable(SymbolTableAtoms.SymbolNewRest, env.lookupVariable(SymbolTableAtoms.SymbolMapSegment).apply(new ListClosure(2, env, globals).crossCons(env.lookupVariable(SymbolTableAtoms.SymbolRest).crossCons(Compound.nil)), null, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolTableAtoms.SymbolResult, env.lookupVariable(SymbolTableAtoms.SymbolEval).apply(env.lookupVariable(SymbolTableAtoms.SymbolFunctor).crossCons(((Sexp)env.optimize()).crossCons(Compound.nil)), null, globals).apply(env.lookupVariable(SymbolTableAtoms.SymbolNewRest).crossAppend(Compound.nil), null, globals))).forceAllSolutions();
            return env.lookupVariable(SymbolTableAtoms.SymbolResult);
        }
        
        public Flowable MatchDepthFirstArgs(Compound exp, Environment env, Globals globals)
        {
            System.Boolean breakVar = false;
            Flowable resultVar = null;
            Frame frame = PairFrame.nil;
            if (exp == Compound.nil || exp.cdr != Compound.nil)
            {
                resultVar = KStream.theEmptyStream;
                breakVar = true;
            }
            if (!breakVar)
            {
                frame = frame.addBinding(new Binding(SymbolTableAtoms.SymbolX, (Flowable) (exp.car)));
                resultVar = frame;
            }
            return resultVar;
        }
        
        public Flowable EvalDepthFirst(Environment env, Globals globals)
        {
            // Applies the value bound to EvalDepthFirst to a one-element list holding the matched
            // X.
            return env.lookupVariable(SymbolTableAtoms.SymbolEvalDepthFirst).apply(env.lookupVariable(SymbolTableAtoms.SymbolX).crossCons(Compound.nil), null, globals);
        }
        
        public Flowable MatchEvalArgs(Compound exp, Environment env, Globals globals)
        {
            System.Boolean breakVar = false;
            Flowable resultVar = null;
            Frame frame = PairFrame.nil;
            if (exp == Compound.nil || exp.cdr != Compound.nil)
            {
                resultVar = KStream.theEmptyStream;
                breakVar = true;
            }
            if (!breakVar)
            {
                frame = frame.addBinding(new Binding(SymbolTableAtoms.SymbolX, (Flowable) (exp.car)));
                resultVar = frame;
            }
            return resultVar;
        }
        
        /// <summary>
        /// Evaluates X with the Eval value and the optimized environment, forces every solution of
        /// that definition, and returns the bound Result.
        /// </summary>
        public Flowable EvalElement(Environment env, Globals globals)
        {
            ((Sexp)env.defineVariable(SymbolTableAtoms.SymbolResult, env.lookupVariable(SymbolTableAtoms.SymbolEval).apply(env.lookupVariable(SymbolTableAtoms.SymbolX).crossCons(((Sexp)env.optimize()).crossCons(Compound.nil)), null, globals))).forceAllSolutions();
            return env.lookupVariable(SymbolTableAtoms.SymbolResult);
        }
        
        /// <summary>
        /// Callback for GenericInternalFunction. Label 0 comes from MatchOriginalStructure, with
        /// state {exp, env, globals} and arg a frame. Label 1 comes from apply's CallXOperator
        /// path, with state {globals} and arg a value whose head is the frame. Any other label
        /// returns null.
        /// </summary>
        public override Flowable call(System.Int32 label, System.Object[] state, Sexp arg)
        {
            Flowable tResultVal = null;
            switch (label) {
                case 1:
                    // The matched frame is adjoined to the captured env, and the resulting
                    // environment is stored in InternalFunction.addjoinresult before EvalStructure
                    // runs on it.
                    InternalFunction.addjoinresult = env.adjoin((Frame)(arg.getHead()));
                    tResultVal = EvalStructure(InternalFunction.addjoinresult, ((Globals)(state[0])));
                    break;
                case 0:
                    tResultVal = BindOriginalStructure(((Sexp)(state[0])), ((Frame)(arg)), ((Environment)(state[1])), ((Globals)(state[2])));
                    break;
            }
            return tResultVal;
        }
        
        /// <summary>
        /// Selects the branch apply takes; the constructor sets it and getcopy passes it on.
        /// </summary>
        public System.Int32 closureid = 0;
        
        /// <summary>
        /// Only env reaches the base class; globals is not stored.
        /// </summary>
        public ListClosure(System.Int32 cid, Environment env, Globals globals):
                base(env)
        {
            this.closureid = cid;
        }
        
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable result = null;
            Flowable argExpressions = null;
            // Each branch matches args first. Only when matching did not yield the empty stream
            // does it adjoin the head frame to the captured env and evaluate.
            if (this.closureid == 2)
            {
                argExpressions = MatchDepthFirstArgs(args, this.env, globals);
                if (argExpressions != KStream.theEmptyStream)
                {
                    result = EvalDepthFirst(((Environment)(env.adjoin((Frame)(argExpressions.getHead())))), globals);
                }
            }
            else
            {
                if (this.closureid == 3)
                {
                    argExpressions = MatchCompleteNameArgs(args, this.env, globals);
                    if (argExpressions != KStream.theEmptyStream)
                    {
                        result = EvalGetHash(((Environment)(env.adjoin((Frame)(argExpressions.getHead())))), globals);
                    }
                }
                else
                {
                    if (this.closureid == 1)
                    {
                        argExpressions = ExtractParams(args, this.env, globals);
                        if (argExpressions != KStream.theEmptyStream)
                        {
                            // Outside CallXOperator only the head match is evaluated.
                            if (exp != SymbolTableAtoms.SymbolCallXOperator)
                            {
                                result = EvalStructure(((Environment)(env.adjoin((Frame)(argExpressions.getHead())))), globals);
                            }
                            else
                            {
                                // Under CallXOperator the whole stream of matches is mapped
                                // through call label 1 and returned at once, so each match is
                                // evaluated.
                                return argExpressions.flatmap(new GenericInternalFunction(this, 1, new System.Object[] { globals }));
                            }
                        }
                    }
                    else
                    {
                        if (this.closureid == 0)
                        {
                            argExpressions = MatchEvalArgs(args, this.env, globals);
                            if (argExpressions != KStream.theEmptyStream)
                            {
                                result = EvalElement(((Environment)(env.adjoin((Frame)(argExpressions.getHead())))), globals);
                            }
                        }
                    }
                }
            }
            // A failed match is resolved by the calling context. Under CallXOperator it becomes
            // the empty stream, a symbol exp is returned as the value, and any other exp raises
            // OutOfTheLanguageException.
            if (argExpressions == KStream.theEmptyStream)
            {
                if (exp == SymbolTableAtoms.SymbolCallXOperator)
                {
                    result = KStream.theEmptyStream;
                }
                else
                {
                    if (exp is SymbolAtom)
                    {
                        result = exp;
                    }
                    else
                    {
                        throw new OutOfTheLanguageException(exp);
                    }
                }
            }
            return result;
        }
        
        public override ClosureAtom getcopy(Environment env)
        {
            // The copy keeps the branch id but captures the given environment; passing null
            // globals has no effect because the constructor does not read that parameter.
            return new ListClosure(this.closureid, env, null);
        }
    }
}
