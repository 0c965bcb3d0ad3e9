/*
 * A closure with two zero-argument behaviours chosen by closureid: id 1 calls the function bound
 * to NopSymbol with no arguments, and id 0 returns SerializedPropertyTable.EmptyName. apply
 * accepts only an empty argument list and extends env with the empty frame PairFrame.nil before
 * evaluating. Any other argument list falls back as in the other closures: the empty stream under
 * CallXOperatorSymbol, the symbol itself for a SymbolAtom exp, else OutOfTheLanguageException.
 */
#pragma warning disable 1591
namespace Zenletia.VBUpgrade.ClosureAtoms2 {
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
    
    
    [System.Serializable()]
    public class NopCallClosure : ClosureAtom {
        
        public Flowable EvalNopCall(Environment env, Globals globals) {
            return env.lookupVariable(SymbolCatalog.NopSymbol).apply(Compound.nil, null, globals);
        }
        
        public Flowable EvalEmptyName(Environment env, Globals globals) {
            return SerializedPropertyTable.EmptyName;
        }
        public int closureid = 0;
        
        public NopCallClosure(int cid, Environment env, Globals globals) : 
                base(env) {
            this.closureid = cid;
        }
        
        public override Flowable apply(Compound args, Flowable exp, Globals globals) {
            Flowable result = null;
            Flowable arg2 = null;
            if ((closureid==1)) {
                // The double negation reduces to args == Compound.nil, so (x) or any non-empty
                // list fails.
                if ((!(args==Compound.nil))==false) {
                    arg2 = PairFrame.nil;
                    result = EvalNopCall(env.adjoin(((Frame)(arg2.getHead()))), globals);
                }
                else {
                    arg2 = KStream.theEmptyStream;
                }
            }
            else {
                if ((closureid==0)) {
                    if ((!(args==Compound.nil))==false) {
                        arg2 = PairFrame.nil;
                        result = EvalEmptyName(env.adjoin(((Frame)(arg2.getHead()))), globals);
                    }
                    else {
                        arg2 = KStream.theEmptyStream;
                    }
                }
            }
            // A closureid other than 0 or 1 leaves arg2 and result null, so apply returns null
            // without reaching this fallback.
            if ((arg2==KStream.theEmptyStream)) {
                if ((exp==SymbolCatalog.CallXOperatorSymbol)) {
                    result = KStream.theEmptyStream;
                }
                else {
                    if ((exp is SymbolAtom)) {
                        result = exp;
                    }
                    else {
                        throw new OutOfTheLanguageException(exp);
                    }
                }
            }
            return result;
        }
        
        /// Closures copies
        public override ClosureAtom getcopy(Environment env) {
            // The copy keeps closureid and binds to the given env.
            return new NopCallClosure(this.closureid, env, null);
        }
    }
}
#pragma warning restore 1591
