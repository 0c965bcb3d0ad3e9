/*
 * Runs one of several compiled closure bodies chosen by a numeric id. apply binds the argument
 * list into a new frame, adjoins that frame to the captured environment, and runs the matching
 * body. Each body looks up runtime functions by symbol and applies them. Each binder accepts
 * exactly one argument and signals a mismatch by returning the shared empty stream; apply then
 * turns that into an empty stream, the caller's symbol, or an exception. Id 0 maps a new id-1
 * closure over a bound segment, either directly or, under the call-operator symbol, per frame
 * through call label 0.
 */
using System;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot6_mtq
{
    [Serializable]
    public class StreamClosureAtom : ClosureAtom
    {
        /// <summary>
        /// Id 3's binder. It succeeds only for a one-element list: for (x) it returns a frame
        /// binding MethodBody to x, while for () or (x y) it returns the empty stream, which apply
        /// treats as a mismatch.
        /// </summary>
        public Flowable BindFirstArgument(Compound exp,Environment env,Globals globals)
         {
            Frame cframe = PairFrame.nil;
            bool closurecond = false;
            do{
            closurecond = false;
                // True exactly when exp is non-nil and its tail is nil, that is, when the list has
                // one element; the other binders use the same test.
                closurecond = (!((object.ReferenceEquals(exp, Compound.nil)) || (!((object.ReferenceEquals(exp.cdr, Compound.nil))))));
                if(closurecond)
                {
                    cframe = (cframe.addBinding(new Binding(SymbolCatalog.MethodBody, ((Flowable)exp.car))));
                }
                else
                {
                    return KStream.theEmptyStream;
                }
            }while(false);
            return cframe;
        }

        /// <summary>
        /// Id 3's body returns the value just bound to MethodBody, so the closure yields its single
        /// argument unchanged.
        /// </summary>
        public Flowable LookupFirstArgument(Environment env,Globals globals)
         {
            return env.lookupVariable(SymbolCatalog.MethodBody);
        }

        /// <summary>
        /// Id 2's binder, with the same one-argument rule, binding Condition.
        /// </summary>
        public Flowable BindSecondArgument(Compound exp,Environment env,Globals globals)
         {
            Frame cframe = PairFrame.nil;
            bool closurecond = false;
            do{
            closurecond = false;
                closurecond = (!((object.ReferenceEquals(exp, Compound.nil)) || (!((object.ReferenceEquals(exp.cdr, Compound.nil))))));
                if(closurecond)
                {
                    cframe = (cframe.addBinding(new Binding(SymbolCatalog.Condition, ((Flowable)exp.car))));
                }
                else
                {
                    return KStream.theEmptyStream;
                }
            }while(false);
            return cframe;
        }

        public Flowable ComputeCrossProduct(Environment env,Globals globals)
         {
            // The argument list is built right to left with crossCons. GetDefaultPropsToScalar is
            // applied to (Condition) and BooleanTag to no arguments, and ForceType receives those
            // two results in that order.
            return env.lookupVariable(SymbolCatalog.ForceType).apply(env.lookupVariable(SymbolCatalog.BooleanTag).apply(((Compound)Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.GetDefaultPropsToScalar).apply(env.lookupVariable(SymbolCatalog.Condition).crossCons(((Compound)Compound.nil)), null, globals).crossCons(((Compound)Compound.nil))), null, globals);
        }

        /// <summary>
        /// Id 0's binder. A single argument that is a segment yields a frame binding Exps; a
        /// non-segment or a wrong-length list yields the empty stream.
        /// </summary>
        public Flowable BindArgumentsFrame(Compound exp,Environment env,Globals globals)
         {
            Frame cframe = PairFrame.nil;
            bool closurecond = false;
            do{
            closurecond = false;
                closurecond = (!((object.ReferenceEquals(exp, Compound.nil)) || (!((object.ReferenceEquals(exp.cdr, Compound.nil))))));
                if(closurecond)
                {
                    return BindSegment(exp.car, cframe, env, globals);
                }
                else
                {
                    return KStream.theEmptyStream;
                }
            }while(false);
        }

        public Flowable BindSegment(Sexp exp,Frame cframe,Environment env,Globals globals)
         {
            if(exp is SegmentAtom)
            {
                return BindCompoundSegment(((SegmentAtom)exp).segmentValue(), cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        public Flowable BindCompoundSegment(Compound exp,Frame cframe,Environment env,Globals globals)
         {
            return AddSegmentBinding(exp, exp, cframe, env, globals);
        }

        public Flowable AddSegmentBinding(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
         {
            // Wraps the segment's list in a new SegmentAtom with a nil tail rather than reusing
            // the argument atom, then returns the extended frame.
            return (cframe = (cframe.addBinding(new Binding(SymbolCatalog.Exps, ((Flowable)new SegmentAtom(exp, Compound.nil))))));
        }

        public Flowable EvaluateCondition(Environment env,Globals globals)
         {
            // When IsEmptySegment's result has FALSE as its head, MapSegment applies a new id-1
            // closure, capturing this env, across Exps; any other head yields Segment called with
            // no arguments.
            return (env.lookupVariable(SymbolCatalog.IsEmptySegment).apply(env.lookupVariable(SymbolCatalog.Exps).crossCons(((Compound)Compound.nil)), null, globals).getHead() == Globals.FALSE ? env.lookupVariable(SymbolCatalog.MapSegment).apply(new StreamClosureAtom(1,env,globals).crossCons(env.lookupVariable(SymbolCatalog.Exps).crossCons(((Compound)Compound.nil))), null, globals):env.lookupVariable(SymbolCatalog.Segment).apply(((Compound)Compound.nil), null, globals));
        }

        /// <summary>
        /// Id 1's binder, with the same one-argument rule, binding Exp.
        /// </summary>
        public Flowable BindSingleArgument(Compound exp,Environment env,Globals globals)
         {
            Frame cframe = PairFrame.nil;
            bool closurecond = false;
            do{
            closurecond = false;
                closurecond = (!((object.ReferenceEquals(exp, Compound.nil)) || (!((object.ReferenceEquals(exp.cdr, Compound.nil))))));
                if(closurecond)
                {
                    cframe = (cframe.addBinding(new Binding(SymbolCatalog.Exp, ((Flowable)exp.car))));
                }
                else
                {
                    return KStream.theEmptyStream;
                }
            }while(false);
            return cframe;
        }

        public Flowable ApplyToSingleArgument(Environment env,Globals globals)
         {
            // Id 1's body passes the bound Exp as the only argument to RescueToAmp.
            return env.lookupVariable(SymbolCatalog.RescueToAmp).apply(env.lookupVariable(SymbolCatalog.Exp).crossCons(((Compound)Compound.nil)), null, globals);
        }

        /// <summary>
        /// Callback for the flatmap in apply's id-0 branch, with globals carried in state[0]. Label
        /// 0 evaluates the segment branch in the captured environment extended by each frame; any
        /// other label returns null.
        /// </summary>
        public override Flowable call(int label,Object[] state,Sexp arg)
         {
            Flowable retval=null;
            switch(label){

                case 0:
                    {
                        // The adjoined environment passes through the static
                        // InternalFunction.addjoinresult field, so every call overwrites that
                        // field's value.
                        InternalFunction.addjoinresult = env.adjoin(((Frame)arg.getHead()));
                        retval = EvaluateCondition(InternalFunction.addjoinresult, (Globals)state[0]);
                    }
                    break;
            }
            return retval;
        }

    /// <summary>
    /// Selects which body apply runs; only ids 0 to 3 have bodies.
    /// </summary>
    public int closureid=0;
        public StreamClosureAtom(int cid,Environment env,Globals globals)
            :base(env)
        {
closureid = cid;
        }

        public override Flowable apply(Compound args,Flowable exp,Globals globals)
        {
            Flowable result = null;
            Flowable params_ = null;
            // An id outside 0 to 3 matches no case, which leaves params_ and result null, so apply
            // returns null.
            switch(this.closureid){
            case 1:
                                params_ = BindSingleArgument(args,env,globals);
                if(!(object.ReferenceEquals(params_, Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))){
                    result = ApplyToSingleArgument(env.adjoin(((Frame)params_.getHead())),globals);
                }
                break;
            case 3:
                                params_ = BindFirstArgument(args,env,globals);
                if(!(object.ReferenceEquals(params_, Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))){
                    result = LookupFirstArgument(env.adjoin(((Frame)params_.getHead())),globals);
                }
                break;
            case 2:
                                params_ = BindSecondArgument(args,env,globals);
                if(!(object.ReferenceEquals(params_, Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))){
                    result = ComputeCrossProduct(env.adjoin(((Frame)params_.getHead())),globals);
                }
                break;
            case 0:
                                params_ = BindArgumentsFrame(args,env,globals);
                if(!(object.ReferenceEquals(params_, Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))){
                    // With the call-operator symbol as exp, the frame stream is flat-mapped
                    // through call label 0 instead of being evaluated once directly.
                    if(!(object.ReferenceEquals(exp, SymbolCatalog.CallXOperator))){
                        result = EvaluateCondition(env.adjoin(((Frame)params_.getHead())),globals);
                    }
                    else{
                        result = params_.flatmap(new GenericInternalFunction(this,0,new Object[]{globals}));
                    }
                }
                break;
            }

            // Any binder mismatch arrives here. Under the call operator it yields the empty
            // stream, a symbol exp is returned as is, and any other exp raises
            // OutOfTheLanguageException.
            if(object.ReferenceEquals(params_, Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)){
                if(object.ReferenceEquals(exp, SymbolCatalog.CallXOperator)){
                    result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    return result;
                }
                else{
                    if(exp is SymbolAtom){
                        result = exp;
                        return result;
                    }
                    else
                        throw new OutOfTheLanguageException(exp);
                }
            }
        return result;
        }
        override public ClosureAtom getcopy(Environment env)
        {
            // The copy keeps the id but captures the given environment; null is passed for
            // globals, which the constructor never reads.
            return new StreamClosureAtom(closureid, env, null);
        }
    }
}
