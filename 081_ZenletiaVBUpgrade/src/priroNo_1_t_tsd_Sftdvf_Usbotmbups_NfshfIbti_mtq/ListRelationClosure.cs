using System;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_NfshfIbti_mtq
{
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
    
    /// <summary>
    /// Three bodies share this class and are selected by closureid; getcopy keeps the id, so a copy
    /// runs the same body in a new environment.
    /// </summary>
    [Serializable()]
    public class ListRelationClosure : ClosureAtom
    {
        
        /// <summary>
        /// Values 0, 1 and 2 each select a branch in apply.
        /// </summary>
        public int closureid = 0;
        
        /// <summary>
        /// Only cid and env are kept; globals is accepted but not stored, which is why getcopy can
        /// pass null.
        /// </summary>
        public ListRelationClosure(int cid, Environment env, Globals globals) : 
                base(env)
        {
            this.closureid = cid;
        }
        
        /// <summary>
        /// Each branch first turns args into a frame flow; only when that flow is not the empty
        /// stream is its head frame adjoined to the captured env and the body run on that extended
        /// environment.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable resultedflow = null;
            Flowable newframeflow = null;
            // Id 2 takes exactly one argument, binds it to XSymbol and evaluates it with
            // EvalDepthFirst; SolveAndStore maps a fresh id 2 closure over the rest elements of a
            // form.
            if ((this.closureid == 2))
            {
                newframeflow = this.BindFirstOnly(args, env, globals);
                if ((!(object.ReferenceEquals(newframeflow, KStream.theEmptyStream) == true)))
                {
                    resultedflow = this.ApplyToRest(env.adjoin(((Frame)(newframeflow.getHead()))), globals);
                }
            }
            else
            {
                if ((this.closureid == 1))
                {
                    // Id 1 yields frames binding FunctorSymbol, Rest and OriginalStructure, or the
                    // empty stream when the argument count is not one or the form fails the check.
                    newframeflow = this.EvaluateHead(args, env, globals);
                    if ((!(object.ReferenceEquals(newframeflow, KStream.theEmptyStream) == true)))
                    {
                        // For an ordinary call only the first frame is used; when exp is
                        // CallXOperator every frame in the flow goes through call with label 1, so
                        // each one gets its own SolveAndStore.
                        if ((object.ReferenceEquals(exp, MergeHashSymbols.CallXOperator) == false))
                        {
                            resultedflow = this.SolveAndStore(env.adjoin(((Frame)(newframeflow.getHead()))), globals);
                        }
                        else
                        {
                            resultedflow = newframeflow.flatmap(new GenericInternalFunction(this, 1, new object[] {
                                        globals}));
                        }
                    }
                }
                else
                {
                    if ((this.closureid == 0))
                    {
                        // Id 0 takes exactly one argument, binds it to XSymbol and evaluates it
                        // against the optimized environment.
                        newframeflow = this.BindFirstArgument(args, env, globals);
                        if ((!(object.ReferenceEquals(newframeflow, KStream.theEmptyStream) == true)))
                        {
                            resultedflow = this.OptimizeAndStore(env.adjoin(((Frame)(newframeflow.getHead()))), globals);
                        }
                    }
                }
            }
            // Reached only when binding rejected args; for example id 0 called with two arguments
            // gets the empty stream from BindFirstArgument, and this block decides the result.
            if ((object.ReferenceEquals(newframeflow, KStream.theEmptyStream) == true))
            {
                if ((object.ReferenceEquals(exp, MergeHashSymbols.CallXOperator) == true))
                {
                    // Recursive Call asleep
                    resultedflow = KStream.theEmptyStream;
                }
                else
                {
                    // A symbol is returned unevaluated as the result.
                    if ((exp is SymbolAtom))
                    {
                        // No clauses was able to solve the predicate, yet the predicate exists
                        resultedflow = exp;
                    }
                    else
                    {
                        throw new OutOfTheLanguageException(exp);
                    }
                }
            }
            return resultedflow;
        }
        
        /// <summary>
        /// Callback used by GenericInternalFunction; the label says which state layout was packed,
        /// so the casts below depend on the arrays built in apply and FlatMapEvaluation.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg)
        {
            Flowable result = null;
            if ((label == 1))
            {
                // Label 1 state is {globals}; arg is a frame flow whose head is adjoined, and the
                // extended environment is also written to the static
                // InternalFunction.addjoinresult before solving.
                InternalFunction.addjoinresult = env.adjoin(((Frame)(arg.getHead())));
                result = this.SolveAndStore(InternalFunction.addjoinresult, ((Globals)(state[0])));
            }
            else
            {
                if ((label == 0))
                {
                    // Label 0 state is {exp, env, globals} in that order, and arg is a single
                    // frame produced by BindHeadAndRest.
                    result = this.BindExpression(((Sexp)(state[0])), ((Frame)(arg)), ((Environment)(state[1])), ((Globals)(state[2])));
                }
            }
            return result;
        }
        
        /// <summary>
        /// The copy keeps the id and takes the given environment; null globals is fine because the
        /// constructor does not keep it.
        /// </summary>
        public override ClosureAtom getcopy(Environment env)
        {
            return new ListRelationClosure(this.closureid, env, null);
        }
        
        /// <summary>
        /// Starts from the empty PairFrame.nil.
        /// </summary>
        public virtual Flowable EvaluateHead(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            // True only when exp is non-nil and its cdr is nil, i.e. exactly one argument: (a)
            // goes on with a, while () or (a b) give the empty stream.
            if ((((object.ReferenceEquals(exp, Compound.nil) == true) 
                        || (object.ReferenceEquals(exp.cdr, Compound.nil) == false)) == false))
            {
                return this.FlatMapEvaluation(exp.car, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Builds frames for exp, then flatmaps each through call with label 0 so every frame also
        /// carries OriginalStructure bound to exp.
        /// </summary>
        public virtual Flowable FlatMapEvaluation(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Flowable argsenvironmentflow = null;
            argsenvironmentflow = this.CheckAndEvaluate(exp, cframe, env, globals);
            return argsenvironmentflow.flatmap(new GenericInternalFunction(this, 0, new object[] {
                            exp, 
                            env, 
                            globals}));
        }
        
        public virtual Flowable BindExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // addBinding returns the extended frame, which is returned as a one-frame flow.
            cframe = cframe.addBinding(new Binding(MergeHashSymbols.OriginalStructure, exp));
            return cframe;
        }
        
        public virtual Flowable CheckAndEvaluate(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // wfeCheckExpression yields null to reject or an expression to use; the returned
            // value, not the original exp, is cast to Compound and split.
            if ((((exp = WfeHelper.wfeCheckExpression(exp)) == null) 
                        == false))
            {
                return this.BindHeadAndRest(((Compound)(exp)), cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        public virtual Flowable BindHeadAndRest(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // For the form (f a b), FunctorSymbol becomes f and exp moves on to (a b); a nil form
            // gives the empty stream.
            if ((object.ReferenceEquals(exp, Compound.nil) == false))
            {
                cframe = cframe.addBinding(new Binding(MergeHashSymbols.FunctorSymbol, exp.car));
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            return this.BindSegment(exp, exp, cframe, env, globals);
        }
        
        public virtual Flowable BindSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            // Rest is bound to a SegmentAtom running from exp to nil, which is the whole remaining
            // argument list, e.g. (a b) for (f a b).
            return cframe = cframe.addBinding(new Binding(MergeHashSymbols.Rest, new SegmentAtom(exp, Compound.nil)));
        }
        
        /// <summary>
        /// Two steps in fixed order: NewRest is MapSegment applied to a fresh id 2 closure and the
        /// Rest segment, evaluating each rest element; then Eval of the functor in the optimized
        /// environment gives a function that is applied to NewRest appended onto nil. The second
        /// step reads NewRest, and each result is forced before the next lookup.
        /// </summary>
        public virtual Flowable SolveAndStore(Environment env, Globals globals)
        {
            ((Sexp)(env.defineVariable(MergeHashSymbols.NewRest, env.lookupVariable(MergeHashSymbols.MapSegment).apply(new ListRelationClosure(2, env, globals).crossCons(env.lookupVariable(MergeHashSymbols.Rest).crossCons(Compound.nil)), null, globals)))).forceAllSolutions();
            ((Sexp)(env.defineVariable(MergeHashSymbols.Result, env.lookupVariable(MergeHashSymbols.Eval).apply(env.lookupVariable(MergeHashSymbols.FunctorSymbol).crossCons(((Sexp)(env.optimize())).crossCons(Compound.nil)), null, globals).apply(env.lookupVariable(MergeHashSymbols.NewRest).crossAppend(Compound.nil), null, globals)))).forceAllSolutions();
            // The answer is read back from the Result variable defined just above.
            return env.lookupVariable(MergeHashSymbols.Result);
        }
        
        /// <summary>
        /// Same one-argument check as EvaluateHead; the single argument is bound to XSymbol.
        /// </summary>
        public virtual Flowable BindFirstOnly(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            if ((((object.ReferenceEquals(exp, Compound.nil) == true) 
                        || (object.ReferenceEquals(exp.cdr, Compound.nil) == false)) == false))
            {
                cframe = cframe.addBinding(new Binding(MergeHashSymbols.XSymbol, exp.car));
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// The flow from EvalDepthFirst is returned directly, without being stored in a variable.
        /// </summary>
        public virtual Flowable ApplyToRest(Environment env, Globals globals)
        {
            return env.lookupVariable(MergeHashSymbols.EvalDepthFirst).apply(env.lookupVariable(MergeHashSymbols.XSymbol).crossCons(Compound.nil), null, globals);
        }
        
        /// <summary>
        /// Same one-argument check; (x) binds XSymbol to x, anything else gives the empty stream.
        /// </summary>
        public virtual Flowable BindFirstArgument(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            if ((((object.ReferenceEquals(exp, Compound.nil) == true) 
                        || (object.ReferenceEquals(exp.cdr, Compound.nil) == false)) == false))
            {
                cframe = cframe.addBinding(new Binding(MergeHashSymbols.XSymbol, exp.car));
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Result is defined as Eval of XSymbol in the optimized environment, forced, then read
        /// back.
        /// </summary>
        public virtual Flowable OptimizeAndStore(Environment env, Globals globals)
        {
            ((Sexp)(env.defineVariable(MergeHashSymbols.Result, env.lookupVariable(MergeHashSymbols.Eval).apply(env.lookupVariable(MergeHashSymbols.XSymbol).crossCons(((Sexp)(env.optimize())).crossCons(Compound.nil)), null, globals)))).forceAllSolutions();
            return env.lookupVariable(MergeHashSymbols.Result);
        }
    }
    
    /// <summary>
    /// Four bodies selected by closureid 0 to 3; getcopy keeps the id for a new environment.
    /// </summary>
    [Serializable()]
    public class ConditionalRelationClosure : ClosureAtom
    {
        
        public int closureid = 0;
        
        public ConditionalRelationClosure(int cid, Environment env, Globals globals) : 
                base(env)
        {
            this.closureid = cid;
        }
        
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable resultedflow = null;
            Flowable newframeflow = null;
            // Id 3 takes no arguments; any argument sets the empty stream and leads to the
            // fallback below.
            if ((this.closureid == 3))
            {
                if ((object.ReferenceEquals(args, Compound.nil) == true))
                {
                    // With no arguments the head of PairFrame.nil is adjoined, so the body runs
                    // with no new bindings.
                    newframeflow = PairFrame.nil;
                    resultedflow = this.RunAndApply(env.adjoin(((Frame)(newframeflow.getHead()))), globals);
                }
                else
                {
                    newframeflow = KStream.theEmptyStream;
                }
            }
            else
            {
                if ((this.closureid == 2))
                {
                    // Id 2 takes exactly one argument, bound to ItemSymbol.
                    newframeflow = this.BindOperand(args, env, globals);
                    if ((!(object.ReferenceEquals(newframeflow, KStream.theEmptyStream) == true)))
                    {
                        resultedflow = this.ApplyOperands(env.adjoin(((Frame)(newframeflow.getHead()))), globals);
                    }
                }
                else
                {
                    if ((this.closureid == 1))
                    {
                        // Id 1 takes exactly two arguments, a key source and an item.
                        newframeflow = this.BindTwoArguments(args, env, globals);
                        if ((!(object.ReferenceEquals(newframeflow, KStream.theEmptyStream) == true)))
                        {
                            resultedflow = this.DefineAndDispatch(env.adjoin(((Frame)(newframeflow.getHead()))), globals);
                        }
                    }
                    else
                    {
                        if ((this.closureid == 0))
                        {
                            // Id 0 takes exactly four arguments and sets up the table and
                            // functions.
                            newframeflow = this.BindFourArguments(args, env, globals);
                            if ((!(object.ReferenceEquals(newframeflow, KStream.theEmptyStream) == true)))
                            {
                                resultedflow = this.AssignResults(env.adjoin(((Frame)(newframeflow.getHead()))), globals);
                            }
                        }
                    }
                }
            }
            // Same fallback as ListRelationClosure.apply for rejected arguments.
            if ((object.ReferenceEquals(newframeflow, KStream.theEmptyStream) == true))
            {
                if ((object.ReferenceEquals(exp, MergeHashSymbols.CallXOperator) == true))
                {
                    // Recursive Call asleep
                    resultedflow = KStream.theEmptyStream;
                }
                else
                {
                    if ((exp is SymbolAtom))
                    {
                        // No clauses was able to solve the predicate, yet the predicate exists
                        resultedflow = exp;
                    }
                    else
                    {
                        throw new OutOfTheLanguageException(exp);
                    }
                }
            }
            return resultedflow;
        }
        
        public override ClosureAtom getcopy(Environment env)
        {
            return new ConditionalRelationClosure(this.closureid, env, null);
        }
        
        /// <summary>
        /// DataSegment is set to HashtableToSegment of InternalStruct and forced, then FinalizeFun
        /// is applied to it; both names come from id 0.
        /// </summary>
        public virtual Flowable RunAndApply(Environment env, Globals globals)
        {
            ((Sexp)(env.defineVariable(MergeHashSymbols.DataSegment, env.lookupVariable(MergeHashSymbols.HashtableToSegment).apply(env.lookupVariable(MergeHashSymbols.InternalStruct).crossCons(Compound.nil), null, globals)))).forceAllSolutions();
            return env.lookupVariable(MergeHashSymbols.FinalizeFun).apply(env.lookupVariable(MergeHashSymbols.DataSegment).crossCons(Compound.nil), null, globals);
        }
        
        /// <summary>
        /// Exactly one argument: (x) binds ItemSymbol to x; () or (x y) give the empty stream.
        /// </summary>
        public virtual Flowable BindOperand(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            if ((((object.ReferenceEquals(exp, Compound.nil) == true) 
                        || (object.ReferenceEquals(exp.cdr, Compound.nil) == false)) == false))
            {
                cframe = cframe.addBinding(new Binding(MergeHashSymbols.ItemSymbol, exp.car));
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// The same item is passed as both arguments, so item 3 gives AddSymbol applied to (3 3).
        /// </summary>
        public virtual Flowable ApplyOperands(Environment env, Globals globals)
        {
            return env.lookupVariable(MergeHashSymbols.AddSymbol).apply(env.lookupVariable(MergeHashSymbols.ItemSymbol).crossCons(env.lookupVariable(MergeHashSymbols.ItemSymbol).crossCons(Compound.nil)), null, globals);
        }
        
        /// <summary>
        /// Exact length check: (k v) binds KeySource to k and ItemSymbol to v; other lengths give
        /// the empty stream.
        /// </summary>
        public virtual Flowable BindTwoArguments(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            if ((exp.Length() == 2))
            {
                cframe = cframe.addBinding(new Binding(MergeHashSymbols.KeySource, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(MergeHashSymbols.ItemSymbol, exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// KeySymbol is GetKeyFun applied to KeySource and is forced before DispatchOnSegment reads
        /// it.
        /// </summary>
        public virtual Flowable DefineAndDispatch(Environment env, Globals globals)
        {
            ((Sexp)(env.defineVariable(MergeHashSymbols.KeySymbol, env.lookupVariable(MergeHashSymbols.GetKeyFun).apply(env.lookupVariable(MergeHashSymbols.KeySource).crossCons(Compound.nil), null, globals)))).forceAllSolutions();
            return this.DispatchOnSegment(env, globals);
        }
        
        /// <summary>
        /// Reads the current entry for the key with GetHash and takes the head of the result.
        /// </summary>
        public virtual Flowable DispatchOnSegment(Environment env, Globals globals)
        {
            Sexp extractedHead = env.lookupVariable(MergeHashSymbols.GetHash).apply(env.lookupVariable(MergeHashSymbols.KeySymbol).crossCons(env.lookupVariable(MergeHashSymbols.InternalStruct).crossCons(Compound.nil)), null, globals).getHead();
            Flowable namedframeflow = null;
            Frame cframe = PairFrame.nil;
            // An existing entry that is a SegmentAtom binds CurrentData to its contents, and
            // PutHash stores MergeFun applied to the item and that data.
            if ((object.ReferenceEquals((namedframeflow = this.ExtractSegment(extractedHead, cframe, env, globals)), KStream.theEmptyStream) == false))
            {
                env = env.adjoin(((Frame)(namedframeflow.getHead())));
                return env.lookupVariable(MergeHashSymbols.PutHash).apply(env.lookupVariable(MergeHashSymbols.KeySymbol).crossCons(env.lookupVariable(MergeHashSymbols.InternalStruct).crossCons(env.lookupVariable(MergeHashSymbols.MergeFun).apply(env.lookupVariable(MergeHashSymbols.ItemSymbol).crossCons(env.lookupVariable(MergeHashSymbols.CurrentData).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil))), null, globals);
            }
            // Any other entry value takes this path: an empty frame is adjoined and PutHash stores
            // SegmentSymbol applied to the item as the new entry.
            namedframeflow = PairFrame.nil;
            env = env.adjoin(((Frame)(namedframeflow.getHead())));
            return env.lookupVariable(MergeHashSymbols.PutHash).apply(env.lookupVariable(MergeHashSymbols.KeySymbol).crossCons(env.lookupVariable(MergeHashSymbols.InternalStruct).crossCons(env.lookupVariable(MergeHashSymbols.SegmentSymbol).apply(env.lookupVariable(MergeHashSymbols.ItemSymbol).crossCons(Compound.nil), null, globals).crossCons(Compound.nil))), null, globals);
        }
        
        /// <summary>
        /// Only a SegmentAtom yields a frame; the empty stream for anything else sends
        /// DispatchOnSegment to the new-entry path.
        /// </summary>
        public virtual Flowable ExtractSegment(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp is SegmentAtom))
            {
                return this.BindSegmentValue(((SegmentAtom)(exp)).segmentValue(), cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// The segment contents are passed as both exp and iseg.
        /// </summary>
        public virtual Flowable BindSegmentValue(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return this.BindSegmentAtom(exp, exp, cframe, env, globals);
        }
        
        public virtual Flowable BindSegmentAtom(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            // CurrentData is bound to a fresh SegmentAtom running from exp to nil; the extended
            // frame is returned as a one-frame flow.
            return cframe = cframe.addBinding(new Binding(MergeHashSymbols.CurrentData, new SegmentAtom(exp, Compound.nil)));
        }
        
        /// <summary>
        /// Argument order is case flag, key function, merge function, finalize function; any other
        /// length gives the empty stream.
        /// </summary>
        public virtual Flowable BindFourArguments(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            if ((exp.Length() == 4))
            {
                cframe = cframe.addBinding(new Binding(MergeHashSymbols.CaseSensitive, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(MergeHashSymbols.GetKeyLambda, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(MergeHashSymbols.MergeLambda, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(MergeHashSymbols.FinalizeLambda, exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// setVariable is used instead of defineVariable, so the values go to existing bindings of
        /// these names rather than into this call's new frame, where ids 1 and 3 could not see
        /// them.
        /// </summary>
        public virtual Flowable AssignResults(Environment env, Globals globals)
        {
            // The check is by reference against Globals.FALSE: passing FALSE makes InternalStruct
            // from MakeHashEqual, any other value from MakeHash, both called with no arguments.
            env.setVariable(MergeHashSymbols.InternalStruct, ((object.ReferenceEquals(env.lookupVariable(MergeHashSymbols.CaseSensitive).getHead(), Globals.FALSE) == true) ? env.lookupVariable(MergeHashSymbols.MakeHashEqual).apply(Compound.nil, null, globals) : env.lookupVariable(MergeHashSymbols.MakeHash).apply(Compound.nil, null, globals))).forceAllSolutions();
            env.setVariable(MergeHashSymbols.GetKeyFun, env.lookupVariable(MergeHashSymbols.GetKeyLambda)).forceAllSolutions();
            env.setVariable(MergeHashSymbols.MergeFun, env.lookupVariable(MergeHashSymbols.MergeLambda)).forceAllSolutions();
            // The flow from the last assignment is returned as the result of id 0.
            return env.setVariable(MergeHashSymbols.FinalizeFun, env.lookupVariable(MergeHashSymbols.FinalizeLambda));
        }
    }
}
