/*
 * Wraps two zero-argument bodies in one closure type, and closureid picks which one apply runs. Id
 * 1 calls the function bound to BinstringToNumberResult with the list held in Parametros. Id 0
 * calls the function bound to ObjectType with no arguments. Both run in the captured environment,
 * extended by one frame. A call that carries arguments goes to a fallback: it returns the empty
 * stream for CallXOperator, hands a symbol back unchanged, or throws. FunctionGroup47 installs ids
 * 0 and 1 as the ExpressionType and ResTo methods.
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
    public class ApplyClosure : ClosureAtom {
        
        /// <summary>
        /// Selects the body that apply runs. Only 0 and 1 have cases; any other value skips the
        /// switch and leaves both result and tmpvar4 null.
        /// </summary>
        public int closureid = 0;
        
        public Flowable ApplyWithEmptyArgs(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
            // Looks up Parametros in the extended environment and turns it into the Compound
            // argument list with crossAppend(Compound.nil). It then calls the function bound to
            // BinstringToNumberResult, passing null as exp.
            return ((Flowable)(env.lookupVariable(KablokSymbols.BinstringToNumberResult).apply(((Compound)(env.lookupVariable(KablokSymbols.Parametros).crossAppend(Compound.nil))), null, globals)));
        }
        
        public Flowable ApplyDefault(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
            // Calls the function bound to ObjectType with the empty list, so this body ignores any
            // parameters in scope.
            return ((Flowable)(env.lookupVariable(KablokSymbols.ObjectType).apply(((Compound)(Compound.nil)), null, globals)));
        }
        
        /// <summary>
        /// Only cid is stored here; env goes to the base class, and globals is accepted but not
        /// kept.
        /// </summary>
        public ApplyClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) : 
                base(env) {
            this.closureid = cid;
        }
        
        public override Flowable apply(Compound args, Flowable exp, Globals globals) {
            Flowable result = null;
            Flowable tmpvar4 = null;
            bool tmpvar5;
            switch (this.closureid) {
                case  1:
                    // Only an empty argument list matches. tmpvar4 records the outcome so the
                    // check after the switch can tell a match from a mismatch.
                    tmpvar5 = (args == Compound.nil);
                    if (tmpvar5) {
                        tmpvar4 = PairFrame.nil;
                        // Extends the constructor's environment with the frame taken from the head
                        // of PairFrame.nil before the body runs.
                        result = ApplyWithEmptyArgs(env.adjoin(((Frame)(tmpvar4.getHead()))), globals);
                    }
                    else {
                        tmpvar4 = KStream.theEmptyStream;
                    }
                    break;
                case  0:
                    tmpvar5 = (args == Compound.nil);
                    if (tmpvar5) {
                        tmpvar4 = PairFrame.nil;
                        result = ApplyDefault(env.adjoin(((Frame)(tmpvar4.getHead()))), globals);
                    }
                    else {
                        tmpvar4 = KStream.theEmptyStream;
                    }
                    break;
            }
            // True only when args was non-empty. In that case CallXOperator yields the empty
            // stream, any other SymbolAtom is returned as the result, and anything else raises
            // OutOfTheLanguageException.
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
            // Copies keep closureid but bind to the given environment; the null globals has no
            // effect because the constructor does not store it.
            return new ApplyClosure(this.closureid, env, null);
        }
    }
}
