/*
 * Implements three small built-in procedures selected by closureid, matching how
 * ProcedureTypeConstructor.execbody registers ids 0, 1 and 2 under ChangeSymbol, GetStrSymbol and
 * ResToSymbol. Ids 1 and 2 accept only an empty argument list: id 1 returns
 * AtomConstants.EmptyString, and id 2 returns the result of applying Seq to nil. Id 0 binds all
 * its arguments as one segment and returns the value of SelfSymbol. Arguments that do not fit fall
 * back the same way as in QueryClosure4.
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
    public class SegmentClosure : ClosureAtom
    {
        /// <summary>
        /// Chosen at construction and carried over by getcopy.
        /// </summary>
        public int closureid = 0;
        public SegmentClosure(int cid,Environment env,Globals globals) : base(env) {
            this.closureid = cid;
        }
        public override Flowable apply(Compound args,Flowable exp,Globals globals) {
            Flowable retval = null;
            Flowable res = null;
            bool condition;    
            switch(this.closureid) {
                // Ids 1 and 2 use the empty PairFrame.nil as their frame, so they add no bindings.
                // Any argument makes res the empty stream and sends control to the fallback below.
                case 2:
                    condition = (args == Compound.nil);
                    if ( condition ) {
                        res = PairFrame.nil;
                        retval = RunDefaultProcedure(env.adjoin((Frame)res.getHead()),globals); 
                    }  else   {
                         res = KStream.theEmptyStream;
                    }  
                    break;
                case 1:
                    condition = (args == Compound.nil);
                    if ( condition ) {
                        res = PairFrame.nil;
                        retval = ReturnConstant(env.adjoin((Frame)res.getHead()),globals); 
                    }  else   {
                         res = KStream.theEmptyStream;
                    }  
                    break;
                // StartSegmentMatch always returns a frame, so id 0 never reaches the fallback.
                // Under CallXOperatorSymbol each frame goes through call label 0; otherwise only
                // the first frame is used.
                case 0:
                    res = StartSegmentMatch(args,env,globals);
                    condition = (res==KStream.theEmptyStream);
                    if ( !condition ) {
                        condition = (exp==ReservedSymbols.CallXOperatorSymbol);
                        if ( !condition ) {
                            retval = LookupResult(env.adjoin((Frame)res.getHead()),globals); 
                        } else {
                            Flowable solutions = (Flowable)res        ;
                            SegmentClosure target = this;
                            Int32 label = 0;
                            retval = solutions.flatmap(new GenericInternalFunction(target, label, new Object[] {globals}));
                        }   
                    }  
                    break; default: break;}
            // An empty res returns the empty stream under CallXOperatorSymbol and returns exp
            // itself when it is a symbol. Any other exp throws OutOfTheLanguageException.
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
        public Flowable RunDefaultProcedure(Environment env,Globals globals) {
            return env.lookupVariable(ReservedSymbols.SeqSymbol).apply((Compound)Compound.nil,null,globals);
        }
        public Flowable ReturnConstant(Environment env,Globals globals) {
            return AtomConstants.EmptyString;
        }
        public Flowable StartSegmentMatch(Compound exp,Environment env,Globals globals) {
            Frame cframe = PairFrame.nil;
            return BindSegmentFrame(exp,exp,cframe,env,globals);
        }
        /// <summary>
        /// For args (a b) this binds ResSymbol to the segment (a b). For no args it binds an empty
        /// segment, so it cannot fail.
        /// </summary>
        public Flowable BindSegmentFrame(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals) {
            return cframe = cframe.addBinding(new Binding(ReservedSymbols.ResSymbol,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new SegmentAtom(exp,Compound.nil))));
        }
        /// <summary>
        /// Returns the value of SelfSymbol as seen from the adjoined environment, which for id 0
        /// also holds the ResSymbol binding.
        /// </summary>
        public Flowable LookupResult(Environment env,Globals globals) {
            return env.lookupVariable(ReservedSymbols.SelfSymbol);
        }
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label,Object[] state,Sexp arg) {
            Flowable retval = null;
            switch(label) {
                case 0:
                    // As in QueryClosure4.call, the adjoined environment goes into the shared
                    // static addjoinresult before LookupResult reads through it.
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead()); 
                    retval = LookupResult(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult,(Globals)state[0]);
                    break; default: break;}
            return retval;
        }
        /// <summary>
        /// The copy keeps the id and binds to the given environment. The null globals argument is
        /// never stored by the constructor.
        /// </summary>
        public override ClosureAtom getcopy(Environment env) {
            return new SegmentClosure(closureid,env,null);
        }
        }
}
