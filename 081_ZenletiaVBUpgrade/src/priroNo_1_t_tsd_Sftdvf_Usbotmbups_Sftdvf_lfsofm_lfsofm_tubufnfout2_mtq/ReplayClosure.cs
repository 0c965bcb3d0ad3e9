/*
 * Combines two zero-argument method bodies in a closure whose closureid selects the one apply
 * runs. Id 1 calls the function bound to SystemGetUserIdResult with the list held in Parametros.
 * Id 0 calls the function bound to ObjectType with no arguments. Each body runs only for an empty
 * argument list, in the captured environment extended by one frame. Non-empty arguments go to a
 * fallback that yields the empty stream for CallXOperator, returns symbols unchanged, and throws
 * otherwise. FunctionGroup45 installs ids 0 and 1 as ExpressionType and ResTo.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_tubufnfout2_mtq {
    using System;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.exceptions;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    
    
    [Serializable()]
    public class ReplayClosure : ClosureAtom {
        
        /// <summary>
        /// Picks the branch in apply. Ids other than 0 and 1 fall through the switch, and apply
        /// then returns null.
        /// </summary>
        public int closureid = 0;
        
        public Flowable ReplayTail(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
            // Builds the argument list by passing the Parametros value through
            // crossAppend(Compound.nil), then applies the SystemGetUserIdResult function to it
            // with a null exp.
            return ((Flowable)(env.lookupVariable(KablokSymbols.SystemGetUserIdResult).apply(((Compound)(env.lookupVariable(KablokSymbols.Parametros).crossAppend(Compound.nil))), null, globals)));
        }
        
        public Flowable ReplayHead(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
            // Calls the ObjectType function on the empty list, with no use of Parametros.
            return ((Flowable)(env.lookupVariable(KablokSymbols.ObjectType).apply(((Compound)(Compound.nil)), null, globals)));
        }
        
        /// <summary>
        /// Only cid is kept. env is handed to the base class, and apply later extends that
        /// environment; globals is not stored.
        /// </summary>
        public ReplayClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) : 
                base(env) {
            this.closureid = cid;
        }
        
        public override Flowable apply(Compound args, Flowable exp, Globals globals) {
            Flowable result = null;
            Flowable tmpvar4 = null;
            bool tmpvar5;
            switch (this.closureid) {
                case  1:
                    // Only an empty argument list is accepted. tmpvar4 carries the outcome to the
                    // fallback test after the switch.
                    tmpvar5 = (args == Compound.nil);
                    if (tmpvar5) {
                        tmpvar4 = PairFrame.nil;
                        // Runs the body in the constructor's environment, adjoined with the frame
                        // taken from the head of PairFrame.nil.
                        result = ReplayTail(env.adjoin(((Frame)(tmpvar4.getHead()))), globals);
                    }
                    else {
                        tmpvar4 = KStream.theEmptyStream;
                    }
                    break;
                case  0:
                    tmpvar5 = (args == Compound.nil);
                    if (tmpvar5) {
                        tmpvar4 = PairFrame.nil;
                        result = ReplayHead(env.adjoin(((Frame)(tmpvar4.getHead()))), globals);
                    }
                    else {
                        tmpvar4 = KStream.theEmptyStream;
                    }
                    break;
            }
            // Applies when args was non-empty. CallXOperator gives the empty stream, any other
            // SymbolAtom is returned as is, and other values raise OutOfTheLanguageException.
            tmpvar5 = (tmpvar4 == KStream.theEmptyStream);
            if (tmpvar5) {
                tmpvar5 = (exp == KablokSymbols.CallXOperator);
                if (tmpvar5) {
                    result = KStream.theEmptyStream;
                }
                else {
                    tmpvar5 = (exp is SymbolAtom);
                    if (tmpvar5) {
                        result = exp;
                    }
                    else {
                        throw new OutOfTheLanguageException(exp);
                    }
                }
            }
            return result;
        }
        
        public override ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
            // A copy has the same closureid but captures the given environment; the null globals
            // goes unused because the constructor drops it.
            return new ReplayClosure(this.closureid, env, null);
        }
    }
}
