/*
 * Implements four built-in procedures in one closure class, chosen by closureid. Each checks its
 * argument list, binds it into a frame, and evaluates in the closure's environment extended with
 * that frame. Id 0 evaluates one expression against the optimized environment, id 2 runs
 * EvalDepthFirst on one expression, and id 3 accepts one argument and yields FALSE. Id 1 splits a
 * checked compound into functor and rest, evaluates the rest through MapSegment with an id 2
 * closure, then applies the evaluated functor to the results. Under CallXOperatorSymbol, id 1 runs
 * for every matching frame through flatmap and call; otherwise it uses only the first frame.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_fyqsfttjpot2_mtq
{
    [System.Serializable]
    public class QueryClosure4 : ClosureAtom
    {
        /// <summary>
        /// Selects the branch of apply and is kept by getcopy. Ids outside 0 to 3 match no case.
        /// </summary>
        public int closureid = 0;
        public QueryClosure4(int cid,Environment env,Globals globals) : base(env) {
            this.closureid = cid;
        }
        public override Flowable apply(Compound args,Flowable exp,Globals globals) {
            Flowable retval = null;
            Flowable res = null;
            bool condition;    
            // Every branch first builds res, which is a frame on success or KStream.theEmptyStream
            // when the arguments do not fit. retval is computed only from a non-empty res.
            switch(this.closureid) {
                case 2:
                    res = BindFirstArgument(args,env,globals);
                    condition = (res==KStream.theEmptyStream);
                    if ( !condition ) {
                        retval = LookupSolutions(env.adjoin((Frame)res.getHead()),globals); 
                    }  
                    break;
                case 3:
                    res = BindHeadFrame(args,env,globals);
                    condition = (res==KStream.theEmptyStream);
                    if ( !condition ) {
                        retval = ReturnFalse(env.adjoin((Frame)res.getHead()),globals); 
                    }  
                    break;
                // For args ((f a b)) the frames bind Functor to f, Rest to the segment (a b), and
                // OriginalStructure to (f a b).
                case 1:
                    res = ProcessFirstArgument(args,env,globals);
                    condition = (res==KStream.theEmptyStream);
                    if ( !condition ) {
                        // With CallXOperatorSymbol, every frame in res runs through call label 1
                        // and the results are flattened. Otherwise getHead takes only the first
                        // frame.
                        condition = (exp==ReservedSymbols.CallXOperatorSymbol);
                        if ( !condition ) {
                            retval = RunQuery(env.adjoin((Frame)res.getHead()),globals); 
                        } else {
                            Flowable solutions = (Flowable)res        ;
                            QueryClosure4 target = this;
                            Int32 label = 1;
                            retval = solutions.flatmap(new GenericInternalFunction(target, label, new Object[] {globals}));
                        }   
                    }  
                    break;
                case 0:
                    res = BindFirstArgumentFrame(args,env,globals);
                    condition = (res==KStream.theEmptyStream);
                    if ( !condition ) {
                        retval = RunSimpleQuery(env.adjoin((Frame)res.getHead()),globals); 
                    }  
                    break; default: break;}
            // Fallback for an argument mismatch: under CallXOperatorSymbol it means no solutions,
            // a symbol exp is returned unchanged as the value, and any other exp raises
            // OutOfTheLanguageException.
            condition = (res==KStream.theEmptyStream);
            if ( condition ) {
                condition = (exp==ReservedSymbols.CallXOperatorSymbol);
                if ( condition ) {
                    retval = KStream.theEmptyStream; 
                } else {
                    condition = (exp is SymbolAtom);
                    if ( condition ) {
                        retval = exp; 
                    }    else   {
                         throw new OutOfTheLanguageException(exp);
                    }     
                }  
            }   
            return retval;
        }
        /// <summary>
        /// Uses the same one-element check as BindFirstArgument. Id 3 relies on it, and its result
        /// is always FALSE whatever X holds.
        /// </summary>
        public Flowable BindHeadFrame(Compound exp,Environment env,Globals globals) {
            Frame cframe = PairFrame.nil;
            if ( exp==Compound.nil || exp.cdr!=Compound.nil  ) {
                return KStream.theEmptyStream;
            }
            cframe = cframe.addBinding(new Binding(ReservedSymbols.XSymbol,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
            return cframe;
        }
        public Flowable ReturnFalse(Environment env,Globals globals) {
            return Globals.FALSE;
        }
        public Flowable ProcessFirstArgument(Compound exp,Environment env,Globals globals) {
            Frame cframe = PairFrame.nil;
            if ( exp==Compound.nil || exp.cdr!=Compound.nil  ) {
                return KStream.theEmptyStream;
            }
            // cframe is still empty at this point; FlatMapSolutions adds the Functor, Rest and
            // OriginalStructure bindings.
            return FlatMapSolutions(exp.car,cframe,env,globals);
        }
        /// <summary>
        /// The check yields either one frame or the empty stream. flatmap with label 0 sends each
        /// frame through BindFrame, so the frame also records the argument expression.
        /// </summary>
        public Flowable FlatMapSolutions(Sexp exp,Frame cframe,Environment env,Globals globals) {
            Flowable eval = null;
            eval = CheckExpression(exp,cframe,env,globals);
            Flowable solutions = (Flowable)eval         ;
            QueryClosure4 target = this;
            Int32 label = 0;
            return solutions.flatmap(new GenericInternalFunction(target, label, new Object[] {exp, env, globals}));
        }
        public Flowable BindFrame(Sexp exp,Frame cframe,Environment env,Globals globals) {
            cframe = cframe.addBinding(new Binding(ReservedSymbols.OriginalStructureSymbol,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp)));
            return cframe;
        }
        /// <summary>
        /// wfeCheckExpression may return a different expression, and that returned value is what
        /// gets bound. A null result rejects the argument, and a non-null result is cast to
        /// Compound.
        /// </summary>
        public Flowable CheckExpression(Sexp exp,Frame cframe,Environment env,Globals globals) {
            if ( (exp=WfeHelper.wfeCheckExpression(exp))!= null  ) {
                return BindArguments((Compound)exp,cframe,env,globals); 
            }    else   {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// An empty compound has no functor and fails. Otherwise car becomes Functor and cdr is
        /// passed on as the rest.
        /// </summary>
        public Flowable BindArguments(Compound exp,Frame cframe,Environment env,Globals globals) {
            if ( exp!=Compound.nil  ) {
                cframe = cframe.addBinding(new Binding(ReservedSymbols.FunctorSymbol,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
                exp = exp.cdr; 
            }    else   {
                return KStream.theEmptyStream;
            }     
            return BindSegmentAtom(exp,exp,cframe,env,globals);
        }
        /// <summary>
        /// The whole remainder is captured as one SegmentAtom under RestSymbol, so this step never
        /// fails, even when the remainder is empty.
        /// </summary>
        public Flowable BindSegmentAtom(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals) {
            return cframe = cframe.addBinding(new Binding(ReservedSymbols.RestSymbol,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new SegmentAtom(exp,Compound.nil))));
        }
        /// <summary>
        /// Needs Functor and Rest in env, as bound by the id 1 frames, and needs MapSegment and
        /// Eval to be reachable from env. First it defines NewRest as MapSegment applied to a new
        /// id 2 closure and the Rest value. Then Eval is applied to Functor and the optimized
        /// environment, and the value it returns is applied to NewRest appended to nil. The outcome
        /// is defined as ResultSymbol and read back, so NewRest must exist before the second
        /// statement reads it.
        /// </summary>
        public Flowable RunQuery(Environment env,Globals globals) {
            ((Sexp)env.defineVariable(ReservedSymbols.NewRestSymbol,env.lookupVariable(ReservedSymbols.MapSegmentSymbol).apply(new QueryClosure4(2,env,globals).crossCons(env.lookupVariable(ReservedSymbols.RestSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Compound.nil)),null,globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(ReservedSymbols.ResultSymbol,env.lookupVariable(ReservedSymbols.EvalSymbol).apply(env.lookupVariable(ReservedSymbols.FunctorSymbol).crossCons(((Sexp)env.optimize()).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Compound.nil)),null,globals).apply(env.lookupVariable(ReservedSymbols.NewRestSymbol).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Compound.nil),null,globals))).forceAllSolutions();
            return env.lookupVariable(ReservedSymbols.ResultSymbol);
        }
        public Flowable BindFirstArgument(Compound exp,Environment env,Globals globals) {
            Frame cframe = PairFrame.nil;
            if ( exp==Compound.nil || exp.cdr!=Compound.nil  ) {
                return KStream.theEmptyStream;
            }
            cframe = cframe.addBinding(new Binding(ReservedSymbols.XSymbol,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
            return cframe;
        }
        /// <summary>
        /// Applies EvalDepthFirst to a one-element list holding the value bound to X.
        /// </summary>
        public Flowable LookupSolutions(Environment env,Globals globals) {
            return env.lookupVariable(ReservedSymbols.EvalDepthFirstSymbol).apply(env.lookupVariable(ReservedSymbols.XSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Compound.nil),null,globals);
        }
        public Flowable BindFirstArgumentFrame(Compound exp,Environment env,Globals globals) {
            Frame cframe = PairFrame.nil;
            if ( exp==Compound.nil || exp.cdr!=Compound.nil  ) {
                return KStream.theEmptyStream;
            }
            cframe = cframe.addBinding(new Binding(ReservedSymbols.XSymbol,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
            return cframe;
        }
        /// <summary>
        /// Binds ResultSymbol to Eval applied to X and the optimized environment, calls
        /// forceAllSolutions on what defineVariable returns, and reads ResultSymbol back as the
        /// value.
        /// </summary>
        public Flowable RunSimpleQuery(Environment env,Globals globals) {
            ((Sexp)env.defineVariable(ReservedSymbols.ResultSymbol,env.lookupVariable(ReservedSymbols.EvalSymbol).apply(env.lookupVariable(ReservedSymbols.XSymbol).crossCons(((Sexp)env.optimize()).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Compound.nil)),null,globals))).forceAllSolutions();
            return env.lookupVariable(ReservedSymbols.ResultSymbol);
        }
        /// <summary>
        /// Continuation entry point for GenericInternalFunction. Label 1 comes from apply's
        /// CallXOperatorSymbol branch with state {globals}, and label 0 comes from FlatMapSolutions
        /// with state {exp, env, globals}.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label,Object[] state,Sexp arg) {
            Flowable retval = null;
            switch(label) {
                case 1:
                    // The adjoined environment is stored in the static
                    // InternalFunction.addjoinresult, which every closure writing it shares, and
                    // RunQuery then receives it from there.
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead()); 
                    retval = RunQuery(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult,(Globals)state[0]);
                    break;
                case 0:
                    retval = BindFrame((Sexp)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
                    break; default: break;}
            return retval;
        }
        /// <summary>
        /// The copy keeps closureid but is bound to the given environment. It passes null for
        /// globals, which the constructor never stores.
        /// </summary>
        public override ClosureAtom getcopy(Environment env) {
            return new QueryClosure4(closureid,env,null);
        }
        }
}
