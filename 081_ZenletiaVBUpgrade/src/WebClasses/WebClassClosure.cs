/*
 * Evaluates web class expressions through three bodies chosen by closureid. Id 0 evaluates its
 * single argument in the current environment, and id 2 runs eval-depth-first on its single
 * argument. Id 1 checks a structure with WfeHelper and splits it into functor and rest. It then
 * maps an id 2 closure over the rest with map-segment and applies the evaluated functor to those
 * results. Matching builds frames that bind WebClassSymbols names, apply adjoins a frame to the
 * closure environment, and the Eval helpers read the bindings back. call resumes the stream steps
 * queued through GenericInternalFunction labels.
 */
using System;

using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.exceptions;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.WebClasses
{
    [Serializable()]
    public class WebClassClosure:ClosureAtom{
        /// <summary>
        /// Picks the apply branch: 0 evaluates x, 1 matches a structure, and 2 evaluates
        /// depth-first.
        /// </summary>
        public int closureid = 0;
        public WebClassClosure(int cid, Environment env, Globals globals):base(env){
            closureid = cid;
        }
        public override Flowable apply(Compound args, Flowable exp, Globals globals){
            Flowable vresult = null;
            Flowable _result = null;
            switch(closureid){
                case 2:
                    _result = MatchMapArgument(args, env, globals);
                    if (_result != KStream.theEmptyStream)
                        vresult = EvalDepthFirst(env.adjoin(((Frame) _result.getHead())),globals);
                    break;
                case 1:
                    _result = MatchSingleStructure(args, env, globals);
                    // Under callxoperator, every matched frame is evaluated through call label 1
                    // by flatmap. Otherwise only the first frame is used.
                    if (_result != KStream.theEmptyStream)
                        if((exp == WebClassSymbols.CallXOperator))
                            vresult = ((Flowable) _result).flatmap(new GenericInternalFunction(this, 1, globals));
                        else
                            vresult = EvalWithMappedRest(env.adjoin(((Frame) _result.getHead())),globals);
                    break;
                case 0:
                    _result = MatchEvalArgument(args, env, globals);
                    if (_result != KStream.theEmptyStream)
                        vresult = EvalWithEnvironment(env.adjoin(((Frame) _result.getHead())),globals);
                    break;
                }
            // Same fallback as ResToClosure, reached for example when ids 0 or 2 get () or two
            // arguments.
            if(_result == KStream.theEmptyStream)
              if((exp == WebClassSymbols.CallXOperator))
                  vresult = KStream.theEmptyStream;
              else
                  if((exp is SymbolAtom))
                      vresult = exp;
                    else throw new OutOfTheLanguageException(exp);
            return vresult;
        }
        /// <summary>
        /// Continuation entry for GenericInternalFunction, where state holds the values given when
        /// the function was created. Label 1 evaluates with the frame adjoined and also stores that
        /// environment in InternalFunction.addjoinresult. Label 0 adds original-structure to a
        /// frame from the checked match.
        /// </summary>
        public override Flowable call(int label,Object[] state, Sexp arg){
            Flowable result = null;
            switch(label){
                case 1:
                    result =  EvalWithMappedRest(InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead()),(Globals)state[0]);
                    break;
                case 0:
                    result =  BindOriginalStructure((Sexp)state[0], (Frame) arg, (Environment)state[1],(Globals)state[2]);
                    break;
                }
            return result;
        }
        public override ClosureAtom getcopy(Environment env){ return new WebClassClosure(closureid,env,null);}
        /// <summary>
        /// Accepts exactly one argument: (s) goes on to MatchStructure, while () and (s t) give the
        /// empty stream.
        /// </summary>
        public Flowable MatchSingleStructure(Compound exp, Environment env ,Globals globals){
            Frame cframe = PairFrame.nil;
            if((exp != Compound.nil)&&(exp.cdr == Compound.nil))
                return MatchStructure(exp.car, cframe, env, globals); 
             return KStream.theEmptyStream;
            }   
        /// <summary>
        /// Each frame from the checked match is extended by call label 0, with exp, env and globals
        /// as its state.
        /// </summary>
        public Flowable MatchStructure(Sexp exp, Frame cframe, Environment env ,Globals globals){
            Flowable vresult = null;
            vresult = MatchCheckedExpression(exp, cframe, env, globals); 
            return vresult.flatmap( new GenericInternalFunction(this,0, exp,env,globals));
            }   
        /// <summary>
        /// exp is the argument as received, before wfeCheckExpression. MatchCheckedExpression
        /// reassigns only its own parameter, so original-structure keeps the unchecked form.
        /// </summary>
        public Flowable BindOriginalStructure(Sexp exp, Frame cframe, Environment env ,Globals globals){
            cframe = cframe.addBinding(new Binding(WebClassSymbols.OriginalStructure, exp));
            return cframe;
            }   
        /// <summary>
        /// A null from wfeCheckExpression means no match. A non-null result is cast to Compound
        /// before the functor is split off.
        /// </summary>
        public Flowable MatchCheckedExpression(Sexp exp, Frame cframe, Environment env ,Globals globals){
            if((exp = WfeHelper.wfeCheckExpression(exp)) != null)
                return MatchFunctor((Compound)exp, cframe, env, globals); 
             return KStream.theEmptyStream;
            }   
        /// <summary>
        /// For (f a b), functor is bound to f and rest to the segment (a b). An empty list fails.
        /// </summary>
        public Flowable MatchFunctor(Compound exp, Frame cframe, Environment env ,Globals globals){
            if((exp != Compound.nil))
                { cframe = cframe.addBinding(new Binding(WebClassSymbols.Functor, exp.car)); exp = exp.cdr; }
            else return KStream.theEmptyStream;
            return MatchRestSegment(exp,exp,cframe, env, globals);
            }   
        public Flowable MatchRestSegment(Compound exp, Compound iseg, Frame cframe, Environment env ,Globals globals){
            return cframe = cframe.addBinding(new Binding(WebClassSymbols.Rest, (Flowable)new SegmentAtom(exp, Compound.nil)))           ;
            }   
        /// <summary>
        /// new-rest must be defined before the second statement reads it. The first statement maps
        /// a fresh id 2 closure over rest. The second evaluates functor with the optimized
        /// environment, applies that to the new-rest items and stores the outcome in result.
        /// </summary>
        public Flowable EvalWithMappedRest(Environment env ,Globals globals){
            ((Sexp)env.defineVariable(WebClassSymbols.NewRest, env.lookupVariable(WebClassSymbols.MapSegment).apply(new WebClassClosure(2, env, globals).crossCons(env.lookupVariable(WebClassSymbols.Rest).crossCons(Compound.nil)), null, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(WebClassSymbols.Result, env.lookupVariable(WebClassSymbols.Eval).apply(env.lookupVariable(WebClassSymbols.Functor).crossCons(((Sexp)env.optimize()).crossCons(Compound.nil)), null, globals).apply(env.lookupVariable(WebClassSymbols.NewRest).crossAppend(Compound.nil), null, globals))).forceAllSolutions();
            return env.lookupVariable(WebClassSymbols.Result);
            }   
        /// <summary>
        /// Same single-argument rule as MatchEvalArgument, binding x.
        /// </summary>
        public Flowable MatchMapArgument(Compound exp, Environment env ,Globals globals){
            Frame cframe = PairFrame.nil;
            if((exp != Compound.nil)&&(exp.cdr == Compound.nil))
            { cframe = cframe.addBinding(new Binding(WebClassSymbols.X, exp.car)); return cframe; }
             return KStream.theEmptyStream;
            }   
        public Flowable EvalDepthFirst(Environment env ,Globals globals){
            return env.lookupVariable(WebClassSymbols.EvalDepthFirst).apply(env.lookupVariable(WebClassSymbols.X).crossCons(Compound.nil), null, globals);
            }   
        public Flowable MatchEvalArgument(Compound exp, Environment env ,Globals globals){
            Frame cframe = PairFrame.nil;
            if((exp != Compound.nil)&&(exp.cdr == Compound.nil))
            { cframe = cframe.addBinding(new Binding(WebClassSymbols.X, exp.car)); return cframe; }
             return KStream.theEmptyStream;
            }   
        /// <summary>
        /// Passes x and the optimized environment to eval, and stores the outcome in result before
        /// reading it back.
        /// </summary>
        public Flowable EvalWithEnvironment(Environment env ,Globals globals){
            ((Sexp)env.defineVariable(WebClassSymbols.Result, env.lookupVariable(WebClassSymbols.Eval).apply(env.lookupVariable(WebClassSymbols.X).crossCons(((Sexp)env.optimize()).crossCons(Compound.nil)), null, globals))).forceAllSolutions();
            return env.lookupVariable(WebClassSymbols.Result);
            }   
    }//end of class
}
