/*
 * Implements a family of evaluator closures selected by closureid, each expecting exactly one
 * argument and binding it into a fresh frame before extending the closure's environment with that
 * frame. Id 0 evaluates its argument with Eval. Id 1 splits a checked compound into Functor and
 * Rest, evaluates the Rest through an id-2 closure, and applies the evaluated functor to the
 * results. Id 2 evaluates one expression with EvalDepthFirst, and id 3 runs a fixed series of save
 * relations against a target directory. apply dispatches on closureid and handles binding failure
 * according to exp, while call resumes the id-1 path through flatmap callbacks labelled 0 and 1.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_qsf_qspdfttjoh_jogp_mtq {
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
    using System;
    
    
    [Serializable()]
    public class QueryClosure : ClosureAtom {
        
        /// <summary>
        /// Selects which bind and compute pair apply runs; ids 0 to 3 are handled, and getcopy
        /// carries the id over to copies.
        /// </summary>
        public int closureid = 0;
        
        /// <summary>
        /// globals is not kept; env goes to the base class and is later read as the inherited env
        /// by apply and call.
        /// </summary>
        public QueryClosure(int cid, Environment env, Globals globals) : 
                base(env) {
            closureid = cid;
        }
        
        /// <summary>
        /// Succeeds only for a one-element argument list: for (d) the result is a frame binding
        /// TargetDir to d, while () or (d e) give the empty stream, which apply treats as a binding
        /// failure.
        /// </summary>
        public Flowable BindSingleArgument(Compound exp, Environment env, Globals globals) {
            Frame cframe = PairFrame.nil;
            if (((((object)(exp)) != ((object)(Compound.nil))) 
                        && (((object)(exp.cdr)) == ((object)(Compound.nil))))) {
                cframe = cframe.addBinding(new Binding(Symbols.TargetDir, ((Flowable)(exp.car))));
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Runs nineteen save relations in a fixed order, forcing each to all its solutions before
        /// the next starts so their effects happen eagerly. Fifteen take TargetDir as their single
        /// argument and four take SolutionPreprocessPath, which is not bound here and must already
        /// be visible through env. The solutions are discarded and nil is returned.
        /// </summary>
        public Flowable ForceAllRelations(Environment env, Globals globals) {
            env.lookupVariable(Symbols.SaveInterfacesInfo).apply(env.lookupVariable(Symbols.TargetDir).crossCons(((Flowable)(Compound.nil))), null, globals).forceAllSolutions();
            env.lookupVariable(Symbols.SavePublicClasses).apply(env.lookupVariable(Symbols.TargetDir).crossCons(((Flowable)(Compound.nil))), null, globals).forceAllSolutions();
            env.lookupVariable(Symbols.SaveConstantsInfo).apply(env.lookupVariable(Symbols.TargetDir).crossCons(((Flowable)(Compound.nil))), null, globals).forceAllSolutions();
            env.lookupVariable(Symbols.SaveArgumentsInfo).apply(env.lookupVariable(Symbols.TargetDir).crossCons(((Flowable)(Compound.nil))), null, globals).forceAllSolutions();
            env.lookupVariable(Symbols.SaveMappingsInfo).apply(env.lookupVariable(Symbols.TargetDir).crossCons(((Flowable)(Compound.nil))), null, globals).forceAllSolutions();
            env.lookupVariable(Symbols.SaveTypingInfo).apply(env.lookupVariable(Symbols.TargetDir).crossCons(((Flowable)(Compound.nil))), null, globals).forceAllSolutions();
            env.lookupVariable(Symbols.SaveSharedFilesInfo).apply(env.lookupVariable(Symbols.TargetDir).crossCons(((Flowable)(Compound.nil))), null, globals).forceAllSolutions();
            env.lookupVariable(Symbols.SaveEnumsQualificationInfo).apply(env.lookupVariable(Symbols.TargetDir).crossCons(((Flowable)(Compound.nil))), null, globals).forceAllSolutions();
            env.lookupVariable(Symbols.SaveComponentServerInfo).apply(env.lookupVariable(Symbols.TargetDir).crossCons(((Flowable)(Compound.nil))), null, globals).forceAllSolutions();
            env.lookupVariable(Symbols.SaveDuplicatedTypesInfo).apply(env.lookupVariable(Symbols.TargetDir).crossCons(((Flowable)(Compound.nil))), null, globals).forceAllSolutions();
            env.lookupVariable(Symbols.SaveNativeVarRenamings).apply(env.lookupVariable(Symbols.SolutionPreprocessPath).crossCons(((Flowable)(Compound.nil))), null, globals).forceAllSolutions();
            env.lookupVariable(Symbols.SaveSharedFilesBridgeData).apply(env.lookupVariable(Symbols.SolutionPreprocessPath).crossCons(((Flowable)(Compound.nil))), null, globals).forceAllSolutions();
            env.lookupVariable(Symbols.SaveArrayDimensionInfo).apply(env.lookupVariable(Symbols.SolutionPreprocessPath).crossCons(((Flowable)(Compound.nil))), null, globals).forceAllSolutions();
            env.lookupVariable(Symbols.SaveControlArrayInfo).apply(env.lookupVariable(Symbols.SolutionPreprocessPath).crossCons(((Flowable)(Compound.nil))), null, globals).forceAllSolutions();
            env.lookupVariable(Symbols.SaveIndexersInfo).apply(env.lookupVariable(Symbols.TargetDir).crossCons(((Flowable)(Compound.nil))), null, globals).forceAllSolutions();
            env.lookupVariable(Symbols.SaveTypeCorrectorInfo).apply(env.lookupVariable(Symbols.TargetDir).crossCons(((Flowable)(Compound.nil))), null, globals).forceAllSolutions();
            env.lookupVariable(Symbols.SaveUcPropertiesMapsInfo).apply(env.lookupVariable(Symbols.TargetDir).crossCons(((Flowable)(Compound.nil))), null, globals).forceAllSolutions();
            env.lookupVariable(Symbols.SaveProjectBinary).apply(env.lookupVariable(Symbols.TargetDir).crossCons(((Flowable)(Compound.nil))), null, globals).forceAllSolutions();
            env.lookupVariable(Symbols.SaveUserDefinedEvents).apply(env.lookupVariable(Symbols.TargetDir).crossCons(((Flowable)(Compound.nil))), null, globals).forceAllSolutions();
            return Compound.nil;
        }
        
        /// <summary>
        /// Accepts exactly one argument and expands it from an empty frame; for ((f a b)) it
        /// expands (f a b), and any other argument count gives the empty stream.
        /// </summary>
        public Flowable EvaluateHeadArgument(Compound exp, Environment env, Globals globals) {
            Frame cframe = PairFrame.nil;
            if (((((object)(exp)) != ((object)(Compound.nil))) 
                        && (((object)(exp.cdr)) == ((object)(Compound.nil))))) {
                return ExpandSolutions(exp.car, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// CheckCompound yields either one frame holding Functor and Rest or the empty stream;
        /// flatmap then hands each frame to call with label 0, which adds OriginalStructure to it.
        /// </summary>
        public Flowable ExpandSolutions(Sexp exp, Frame cframe, Environment env, Globals globals) {
            Flowable ans = null;
            ans = CheckCompound(exp, cframe, env, globals);
            // The slot order must match the casts in the label 0 case of call: expression,
            // environment, globals.
            object[] state = new object[3];
            state[0] = exp;
            state[1] = env;
            state[2] = globals;
            return ans.flatmap(((InternalFunction)(new GenericInternalFunction(((DelayedCallInterface)(this)), 0, state))));
        }
        
        /// <summary>
        /// Records the whole unsplit expression under OriginalStructure, and the frame returned by
        /// addBinding is what gets passed on.
        /// </summary>
        public Flowable BindExpression(Sexp exp, Frame cframe, Environment env, Globals globals) {
            cframe = cframe.addBinding(new Binding(Symbols.OriginalStructure, ((Flowable)(exp))));
            return cframe;
        }
        
        /// <summary>
        /// wfeCheckExpression returns null to reject the expression; otherwise its result is
        /// treated as a Compound and split, so a rejected expression yields the empty stream.
        /// </summary>
        public Flowable CheckCompound(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (((exp = WfeHelper.wfeCheckExpression(exp)) != null)) {
                return BindFirstAndRest(((Compound)(exp)), cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Binds Functor to the head and passes the tail on; for (f a b) Functor is f and the tail
        /// is (a b), while nil gives the empty stream.
        /// </summary>
        public Flowable BindFirstAndRest(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((((object)(exp)) != ((object)(Compound.nil)))) {
                cframe = cframe.addBinding(new Binding(Symbols.Functor, ((Flowable)(exp.car))));
                exp = exp.cdr;
            }
            else {
                return KStream.theEmptyStream;
            }
            return BindSegment(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Wraps the remaining arguments in a SegmentAtom bound to Rest, so the tail (a b) is bound
        /// as one Rest value rather than element by element.
        /// </summary>
        public Flowable BindSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            return cframe = cframe.addBinding(new Binding(Symbols.Rest, ((Flowable)(new SegmentAtom(exp, ((Compound)(Compound.nil)))))));
        }
        
        /// <summary>
        /// Two forced steps in order. First, NewRest is MapSegment applied to a new id-2 closure
        /// and Rest. Then Eval evaluates Functor against the current environment in optimized form,
        /// and its result is applied to NewRest as the argument list. Forcing each defineVariable
        /// result means Result holds finished values before it is looked up.
        /// </summary>
        public Flowable ComputeJoinResult(Environment env, Globals globals) {
            ((Sexp)(env.defineVariable(Symbols.NewRest, env.lookupVariable(Symbols.MapSegment).apply(new QueryClosure(2, env, globals).crossCons(env.lookupVariable(Symbols.Rest).crossCons(((Flowable)(Compound.nil)))), null, globals)))).forceAllSolutions();
            ((Sexp)(env.defineVariable(Symbols.Result, env.lookupVariable(Symbols.Eval).apply(env.lookupVariable(Symbols.Functor).crossCons(((Sexp)(env.optimize())).crossCons(((Flowable)(Compound.nil)))), null, globals).apply(env.lookupVariable(Symbols.NewRest).crossAppend(((Flowable)(Compound.nil))), null, globals)))).forceAllSolutions();
            return env.lookupVariable(Symbols.Result);
        }
        
        /// <summary>
        /// Same single-argument check as the other binders, binding ExprSymbol; this is the entry
        /// of the id-2 instance that ComputeJoinResult passes to MapSegment.
        /// </summary>
        public Flowable BindQueryArgument(Compound exp, Environment env, Globals globals) {
            Frame cframe = PairFrame.nil;
            if (((((object)(exp)) != ((object)(Compound.nil))) 
                        && (((object)(exp.cdr)) == ((object)(Compound.nil))))) {
                cframe = cframe.addBinding(new Binding(Symbols.ExprSymbol, ((Flowable)(exp.car))));
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Evaluates the bound expression with EvalDepthFirst and returns its stream unforced,
        /// unlike ComputeSingleResult.
        /// </summary>
        public Flowable ApplyRelation(Environment env, Globals globals) {
            return env.lookupVariable(Symbols.EvalDepthFirst).apply(env.lookupVariable(Symbols.ExprSymbol).crossCons(((Flowable)(Compound.nil))), null, globals);
        }
        
        /// <summary>
        /// For (x) ExprSymbol is bound to x; any other shape gives the empty stream, exactly as in
        /// BindQueryArgument.
        /// </summary>
        public Flowable BindOperand(Compound exp, Environment env, Globals globals) {
            Frame cframe = PairFrame.nil;
            if (((((object)(exp)) != ((object)(Compound.nil))) 
                        && (((object)(exp.cdr)) == ((object)(Compound.nil))))) {
                cframe = cframe.addBinding(new Binding(Symbols.ExprSymbol, ((Flowable)(exp.car))));
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Evaluates ExprSymbol with Eval against the optimized environment, forcing every solution
        /// into Result before returning it.
        /// </summary>
        public Flowable ComputeSingleResult(Environment env, Globals globals) {
            ((Sexp)(env.defineVariable(Symbols.Result, env.lookupVariable(Symbols.Eval).apply(env.lookupVariable(Symbols.ExprSymbol).crossCons(((Sexp)(env.optimize())).crossCons(((Flowable)(Compound.nil)))), null, globals)))).forceAllSolutions();
            return env.lookupVariable(Symbols.Result);
        }
        
        /// <summary>
        /// Callback target for flatmap: label 0 comes from ExpandSolutions with state holding exp,
        /// env and globals, and label 1 comes from the id-1 path of apply with state holding only
        /// globals.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg) {
            Flowable ret = null;
            switch (label) {
                case 1:
                    // Label 1 extends the closure's own env, not one taken from state, with the
                    // frame at the head of arg, and keeps it in the static
                    // InternalFunction.addjoinresult before computing the join.
                    InternalFunction.addjoinresult = env.adjoin(((Frame)(((object)(arg.getHead())))));
                    ret = ComputeJoinResult(InternalFunction.addjoinresult, ((Globals)(state[0])));
                    break;
                case 0:
                    // arg here is the frame produced by CheckCompound, so OriginalStructure is
                    // added on top of Functor and Rest.
                    ret = BindExpression(((Sexp)(state[0])), ((Frame)(((object)(arg)))), ((Environment)(state[1])), ((Globals)(state[2])));
                    break;
            }
            return ret;
        }
        
        /// <summary>
        /// exp doubles as a mode marker: when it is CallxOperator, binding failures yield the empty
        /// stream and id-1 results go through flatmap instead of being computed directly.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals) {
            Flowable ret = null;
            Flowable bindings = null;
            switch (closureid) {
                // Each case first binds args; a non-empty binding lets the matching compute step
                // run in env extended with the first frame.
                case 2:
                    bindings = BindQueryArgument(args, env, globals);
                    if ((((object)(bindings)) != ((object)(KStream.theEmptyStream)))) {
                        ret = ApplyRelation(env.adjoin(((Frame)(((object)(bindings.getHead()))))), globals);
                    }
                    break;
                case 3:
                    bindings = BindSingleArgument(args, env, globals);
                    if ((((object)(bindings)) != ((object)(KStream.theEmptyStream)))) {
                        ret = ForceAllRelations(env.adjoin(((Frame)(((object)(bindings.getHead()))))), globals);
                    }
                    break;
                case 1:
                    bindings = EvaluateHeadArgument(args, env, globals);
                    if ((((object)(bindings)) != ((object)(KStream.theEmptyStream)))) {
                        // Outside CallxOperator mode only the first expanded frame is used and
                        // computed eagerly; in that mode every frame is joined through label 1 of
                        // call via flatmap.
                        if ((((object)(exp)) != ((object)(Symbols.CallxOperator)))) {
                            ret = ComputeJoinResult(env.adjoin(((Frame)(((object)(bindings.getHead()))))), globals);
                        }
                        else {
                            object[] state = new object[1];
                            state[0] = globals;
                            ret = bindings.flatmap(((InternalFunction)(new GenericInternalFunction(((DelayedCallInterface)(this)), 1, state))));
                        }
                    }
                    break;
                case 0:
                    bindings = BindOperand(args, env, globals);
                    if ((((object)(bindings)) != ((object)(KStream.theEmptyStream)))) {
                        ret = ComputeSingleResult(env.adjoin(((Frame)(((object)(bindings.getHead()))))), globals);
                    }
                    break;
            }
            // On binding failure, CallxOperator mode gives the empty stream; otherwise a symbol
            // exp is returned as it is, and anything else is rejected with
            // OutOfTheLanguageException.
            if ((((object)(bindings)) == ((object)(KStream.theEmptyStream)))) {
                if ((((object)(exp)) == ((object)(Symbols.CallxOperator)))) {
                    ret = KStream.theEmptyStream;
                }
                else {
                    if ((exp is SymbolAtom)) {
                        ret = exp;
                    }
                    else {
                        throw new OutOfTheLanguageException(exp);
                    }
                }
            }
            return ret;
        }
        
        /// <summary>
        /// Keeps closureid but takes the new env; globals is passed as null since the constructor
        /// ignores it.
        /// </summary>
        public override ClosureAtom getcopy(Environment env) {
            return new QueryClosure(closureid, env, null);
        }
    }
}
