/*
 * Implements a rewrite rule as a closure whose closureid selects one of two behaviours in apply.
 * With id 0 the arguments are matched as a source functor, a Call or FunCall expression and a full
 * invocation. The resulting bindings are adjoined to the closure environment, and TransformBody
 * decomposes both functors into event references and maps the call through MapCallEvent. With id 1
 * two arguments are bound and handed straight to MapCallEvent. Each matching step returns a frame
 * on success or the empty stream on failure, and later steps are chained through flatmap or
 * interleave using a numeric label and a state array that call dispatches back to the right
 * method.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.matcher;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_svcz_fwfout1_mtq
{
    [Serializable]
    public class RuleClosure : ClosureAtom
    {
        /// <summary>
        /// Stores only the id and the environment. The globals argument is not kept, and getcopy
        /// passes null for it.
        /// </summary>
        public RuleClosure(int cid, Environment env, Globals globals) : base(env) { closureid = cid; }
        /// <summary>
        /// apply handles ids 0 and 1.
        /// </summary>
        public int closureid = 0;

        // Binds the two arguments: the source functor and the full invocation.
        public Flowable BindFunctorAndInvocation(Compound exp, Environment env, Globals globals)
        {
            Frame invocationframe = PairFrame.nil;
            // Requires exactly two arguments. For (f inv), Vb6Functor is bound to f and
            // ResFullInvocation to inv. One or three arguments give the empty stream.
            if (exp.Length()==2)
            {
                invocationframe = invocationframe.addBinding(new Binding(LispSymbols.Vb6Functor, (Flowable)exp.car));
                exp=exp.cdr;
                invocationframe=invocationframe.addBinding(new Binding(LispSymbols.ResFullInvocation,(Flowable)exp.car));
                exp=exp.cdr;
                return invocationframe;
            }
            else
                return KStream.theEmptyStream;
        }
    
        public Flowable MapFunctorEvent(Environment env, Globals globals)
        {
            // Expects an environment already adjoined with the frame from
            // BindFunctorAndInvocation. It applies MapCallEvent to the list (functor, invocation,
            // invocation), so the invocation is passed twice.
            return env.lookupVariable(LispSymbols.MapCallEvent).apply(env.lookupVariable(LispSymbols.Vb6Functor).crossCons(env.lookupVariable(LispSymbols.ResFullInvocation).crossCons(env.lookupVariable(LispSymbols.ResFullInvocation).crossCons((Flowable)Compound.nil))),null,globals);
        }

        // Binds the source functor, then matches the call expression that follows it.
        public Flowable BindArguments(Compound exp, Environment env, Globals globals)
        {
            // Together with BindFullInvocation, this expects exactly (functor callexp invocation).
            // An empty argument list fails at once.
            Frame cframe = PairFrame.nil;
            if (exp!=Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(LispSymbols.Vb6Functor, (Flowable)exp.car));
                exp=exp.cdr;
            }
            else
                return KStream.theEmptyStream;
            
            if (exp!=Compound.nil)
            {
                // Each frame produced by matching the call expression is extended with the full
                // invocation.
                Flowable matches = MatchCallExpression(exp.car,cframe,env,globals);
                RuleClosure self = this;
                int label=3;
                // The state holds the tail after the call expression, so label 3 can bind the full
                // invocation for every frame.
                object[] state = {((Compound)(exp.cdr)),env,globals};
                return matches.flatmap(new GenericInternalFunction(self,label,state));
            }
            else
                return KStream.theEmptyStream;
        }
    
        public Flowable BindFullInvocation(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Accepts only a one-element list. (inv) binds ResFullInvocation, while () or (inv
            // extra) give the empty stream.
            if (!(exp==Compound.nil||!(exp.cdr==Compound.nil)))
            {
                cframe = cframe.addBinding(new Binding(LispSymbols.ResFullInvocation, (Flowable)exp.car));
                return cframe;
            }
            else
                return KStream.theEmptyStream;
        }
        
        public Flowable MatchCallExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // A null result from the check means the expression is rejected. Otherwise the result
            // is cast to Compound, so the check must yield a list.
            Sexp checkedExp=WfeHelper.wfeCheckExpression((Sexp)exp);
            if(checkedExp!=null)
            {
                Compound exp0 = (Compound)checkedExp;
                return MatchCallElements(exp0, cframe, env, globals);
            }
            else
                return KStream.theEmptyStream;
        }
    
        public Flowable MatchCallElements(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!(exp==Compound.nil))
            {
                // The head is matched first, and the rest of the call list is carried in the state
                // so that label 2 binds the functor and parameters for each head match.
                Flowable matches = MatchCallHead((Sexp)exp.car,cframe,env,globals);
                RuleClosure self = this;
                int label=2;
                object[] state = {((Compound)(exp.cdr)),env,globals};
                return matches.flatmap(new GenericInternalFunction(self,label,state));
            }
            else
                return KStream.theEmptyStream;
        }
        
        public Flowable BindResFunctor(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp!=Compound.nil)
            {
                // The element right after the Call or FunCall head becomes the target functor. A
                // call list holding only the head fails here.
                cframe = cframe.addBinding(new Binding(LispSymbols.ResFunctor, (Flowable)exp.car));
                exp=exp.cdr;
            }
            else
                return KStream.theEmptyStream;
            return BindResParams((Compound)exp,(Compound)exp,cframe,env,globals);
        }
    
        // Binds the remaining elements as a segment of parameters.
        public Flowable BindResParams(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            // Wraps the rest of the list as a segment ending at nil. For example, (Call g a b)
            // gives ResFunctor g and ResParams (a b). An empty rest still matches as an empty
            // segment.
            return cframe = cframe.addBinding(new Binding(LispSymbols.ResParams, (Flowable)new SegmentAtom(exp,Compound.nil)));
        }
    
        // The head may be either a Call or a FunCall operator.
        public Flowable MatchCallHead(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Frame jointframe = cframe;
            Flowable callMatches =null;
            // The Call alternative is tested eagerly, while the FunCall alternative is deferred in
            // a GenericPromise under label 1. Interleave then merges both solution streams.
            callMatches=MatchCall(exp,cframe,env,globals);
            Flowable lp1 =callMatches;
            RuleClosure self = this;
            int label=1;
            // Keeps the original frame, so the FunCall test sees the bindings as they were before
            // the Call test.
            object[] state = {exp,jointframe,env,globals};
            Flowable result = lp1.interleave(new GenericPromise(self,label,state));
            return result;
        }

        public Flowable MatchFunCall(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // Matches the bare FunCall symbol or a typed expression wrapping it. On success the
            // unchanged frame is the single solution.
            if (!(exp.equalp(LispSymbols.FunCall) || exp.typedExpressionp()&&exp.getExpression().equalp(LispSymbols.FunCall)))
                return KStream.theEmptyStream;
            else
                return cframe;
        }
       
        public Flowable MatchCall(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // Same test as MatchFunCall, but for the Call symbol.
            if (!(exp.equalp(LispSymbols.Call)||exp.typedExpressionp()&&exp.getExpression().equalp(LispSymbols.Call)))
                return KStream.theEmptyStream;
            else
                return cframe;
        }
   
        public Flowable Transform(Environment env, Globals globals)
        {
            return TransformBody(env, globals);
        }

        // Decomposes both event references and maps the call, or reports the failure.
        public Flowable TransformBody(Environment env, Globals globals)
        {
            // DecomposeEventReference is applied separately to the source functor and the target
            // functor, and EPair combines the two results. getHead keeps only the first solution.
            Sexp operatorexp=env.lookupVariable(LispSymbols.EPair).apply(env.lookupVariable(LispSymbols.DecomposeEventReference).apply(env.lookupVariable(LispSymbols.Vb6Functor).crossCons((Flowable)Compound.nil),null,globals).crossCons(env.lookupVariable(LispSymbols.DecomposeEventReference).apply(env.lookupVariable(LispSymbols.ResFunctor).crossCons((Flowable)Compound.nil),null,globals).crossCons((Flowable)Compound.nil)),null,globals).getHead();
            Flowable sols=null;
            Frame cframe=PairFrame.nil;
            // Succeeds only when the pair has the EPair functor and both halves are three-element
            // Bag forms.
            if (((sols = 
                      DestructureEventPair(operatorexp,cframe,env,globals)) != KStream.theEmptyStream))
            {
            
                // Only the first destructuring solution is adjoined.
                env = env.adjoin((Frame) sols.getHead());

            // MapCallEvent receives the target event name, the target component name, the full
            // invocation and the source instance, in that order.
            return env.lookupVariable(LispSymbols.MapCallEvent).apply(env.lookupVariable(LispSymbols.ResEventName).crossCons(env.lookupVariable(LispSymbols.ResCompName).crossCons(env.lookupVariable(LispSymbols.ResFullInvocation).crossCons(env.lookupVariable(LispSymbols.Vb6Instance).crossCons((Flowable)Compound.nil)))),null,globals);
        }
            else
            {
                sols=PairFrame.nil;
                env = env.adjoin((Frame) sols.getHead());
                // On a failed decomposition the error is reported and the invocation is returned
                // unchanged.
                return ReportDecomposeError(env, globals);
            }
        }

        public Flowable ReportDecomposeError(Environment env, Globals globals)
        {
            // forceAllSolutions makes the reporting stream run to the end, so the message is
            // emitted even though its result is discarded.
            env.lookupVariable(LispSymbols.ReportErrorToConsole).apply(((Sexp)MigrationAtoms.DecomposeEventReferenceError).crossCons(env.lookupVariable(LispSymbols.ResFullInvocation).crossCons((Flowable)Compound.nil)),null,globals).forceAllSolutions();
            return env.lookupVariable(LispSymbols.ResFullInvocation);
        }
        
        public Flowable DestructureEventPair(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // Confirms the EPair functor, then passes on the elements that follow it.
            Sexp checkedExp=WfeHelper.wfeFunctorCheckExpression((Sexp)exp,(Sexp)LispSymbols.EPair);
            if(checkedExp!=null)
            {
                Compound exp0 = (Compound)checkedExp;
                return DestructurePairElements(exp0.cdr, cframe, env, globals);
            }
            else
                return KStream.theEmptyStream;
        }
    
        public Flowable DestructurePairElements(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!(exp==Compound.nil))
            {
                // The first element is destructured as the source bag. The remaining list goes
                // through label 0 to DestructureSecond for each frame.
                Flowable matches = DestructureVb6Bag((Sexp)exp.car,cframe,env,globals);
                RuleClosure self = this;
                int label=0;
                object[] state = {((Compound)(exp.cdr)),env,globals};
                return matches.flatmap(new GenericInternalFunction(self,label,state));
            }
            else
                return KStream.theEmptyStream;
        }
   
        public Flowable DestructureSecond(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // The target bag must be the last element. (b) passes, while () or (b extra) give the
            // empty stream.
            if (!(exp==Compound.nil||!(exp.cdr==Compound.nil)))
            {
                return DestructureResBag((Sexp)exp.car,cframe,env,globals);
            }
            else
                return KStream.theEmptyStream;
        }

        public Flowable DestructureResBag(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // Requires the Bag functor before binding the target fields.
            Sexp checkedExp=WfeHelper.wfeFunctorCheckExpression((Sexp)exp,(Sexp)LispSymbols.Bag);
            if(checkedExp!=null)
            {
                Compound exp0 = (Compound)checkedExp;
                return BindResBag(exp0.cdr, cframe, env, globals);
            }
            else
                return KStream.theEmptyStream;
        }

        // Binds instance, component name and event name of the target reference.
        public Flowable BindResBag(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Requires exactly three fields. For (Bag i c e), i binds ResInstance, c binds
            // ResCompName and e binds ResEventName.
            if (exp.Length()==3)
            {
                cframe=cframe.addBinding(new Binding(LispSymbols.ResInstance, (Flowable)exp.car));
                exp=exp.cdr;
                cframe=cframe.addBinding(new Binding(LispSymbols.ResCompName, (Flowable)exp.car));
                exp=exp.cdr;
                cframe = cframe.addBinding(new Binding(LispSymbols.ResEventName, (Flowable)exp.car));
                exp=exp.cdr;
                return cframe;
            }
            else
                return KStream.theEmptyStream;
        }
   
        public Flowable DestructureVb6Bag(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // Requires the Bag functor before binding the source fields.
            Sexp checkedExp=WfeHelper.wfeFunctorCheckExpression((Sexp)exp,(Sexp)LispSymbols.Bag);
            if(checkedExp!=null)
            {
                Compound exp0 = (Compound)checkedExp;
                return BindVb6Bag(exp0.cdr, cframe, env, globals);
            }
            else
                return KStream.theEmptyStream;
        }
        
        // Binds instance, component name and event name of the source reference.
        public Flowable BindVb6Bag(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Requires exactly three fields. For (Bag i c e), i binds Vb6Instance, c binds
            // Vb6CompName and e binds Vb6EventName.
            if (exp.Length()==3)
            {
                cframe=cframe.addBinding(new Binding(LispSymbols.Vb6Instance, (Flowable)exp.car));
                exp=exp.cdr;
                cframe=cframe.addBinding(new Binding(LispSymbols.Vb6CompName, (Flowable)exp.car));
                exp=exp.cdr;
                cframe = cframe.addBinding(new Binding(LispSymbols.Vb6EventName, (Flowable)exp.car));
                exp=exp.cdr;
                return cframe;
            }
            else
                return KStream.theEmptyStream;
        }
   
        /// <summary>
        /// Continuation entry point. The label chooses the next step and the state array supplies
        /// the values captured when that step was scheduled. arg is the current solution frame.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg)
        {
            Flowable result;
            switch (label)
                {
                 case 4:
                    // Adjoins each solution frame to the closure's own environment. The result is
                    // also stored in the static InternalFunction.addjoinresult, which each label-4
                    // call overwrites.
                    InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
                    result = Transform(InternalFunction.addjoinresult,(Globals)state[0]);
                    break;
                case 3:
                    result = BindFullInvocation((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
                    break;
                case 2:
                    result = BindResFunctor((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
                    break;
                case 1:
                    // The deferred FunCall test uses only its state and ignores arg.
                    result = MatchFunCall((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]);
                    break;
                case 0:
                    result = DestructureSecond((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
                    break;
                // A label with no case yields null.
                default: result = null;break;
                }
            return result;
        }

        /// <summary>
        /// Makes a copy with the same id bound to another environment.
        /// </summary>
        public override ClosureAtom getcopy(Environment env) { return new RuleClosure(closureid, env,null); }
    
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable result = null;
            Flowable frames = null;
            // When closureid is neither 0 nor 1, frames and result stay null.
            switch (closureid)
            {
                case 1:
                    frames = BindFunctorAndInvocation(args, env, globals);
                    if (frames != KStream.theEmptyStream)
                    {
                        // Only the first binding frame is used.
                        result = MapFunctorEvent(env.adjoin((Frame) frames.getHead()), globals);
                    }
                    break;
                case 0:
                    frames = BindArguments(args, env, globals);
                    if (frames != KStream.theEmptyStream)
                    {
                        // Unless the call comes through CallXOperator, only the first match is
                        // transformed. Through CallXOperator, every match is transformed via label
                        // 4.
                        if (exp != LispSymbols.CallXOperator)
                            result = Transform(env.adjoin((Frame) frames.getHead()), globals);
                        else
                        {
                            Flowable matches = frames;
                            RuleClosure self = this;
                            int label=4;
                            object[] state = {globals};
                            result = matches.flatmap(new GenericInternalFunction(self,label,state));
                        }
                    }
                    break;
            }
            // On a failed match, a normal call gets the empty stream. A CallXOperator call gets
            // the symbol itself back when it is a SymbolAtom, and otherwise raises
            // OutOfTheLanguageException.
            if (frames==KStream.theEmptyStream)
            {
              if(exp!=LispSymbols.CallXOperator)
                  result= KStream.theEmptyStream;
              else
              {
                  if(exp is SymbolAtom)
                      result=exp;
                  else
                      throw new OutOfTheLanguageException(exp);
              }
            }
          
            return result;
        }
    }
}
