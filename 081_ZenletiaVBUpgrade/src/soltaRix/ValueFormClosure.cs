/*
 * Runs the body of a one-argument statement form. When applied with no arguments, it calls the
 * value bound to FormExitFormResult with the one-element list (Form), where Form is the symbol
 * that ValueFormType.match binds. A call that passes arguments is rejected: CallxOperator gives
 * the empty stream, another symbol atom is returned, and anything else raises
 * OutOfTheLanguageException.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.exceptions;
namespace Zenletia.VBUpgrade.soltaRix{
    [System.Serializable()]
   
    public class ValueFormClosure:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom{
        
        /// <summary>
        /// Selects apply's switch case; only 0 is handled, and getcopy keeps the id.
        /// </summary>
        public int closureid = 0;
        public ValueFormClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals):base(env) {
            this.closureid = cid;
        }
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals){ 
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable fstream = null;
            // PairFrame.nil for an accepted call and KStream.theEmptyStream for a rejected one;
            // the fallback block below runs only in the second case.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable front_args = null;
            switch (closureid) {
                case 0: if (args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                front_args = PairFrame.nil;
                // An empty frame is adjoined because the form binds no parameters of its own, and
                // Form is then found through the closure's environment.
                fstream = EvaluateValueBody(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)front_args.getHead()), globals);
                } else { front_args = KStream.theEmptyStream; } break;
            }
            if (front_args == KStream.theEmptyStream) {            
                // Tested before the SymbolAtom case, so CallxOperator always takes this branch.
                if (exp == SymbolCatalog.CallxOperator){
                    
                    fstream = KStream.theEmptyStream;
                }else{ if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom){
                    
                    
                    // On a rejected call, a symbol atom exp becomes the result.
                    fstream = exp;
                }else{
                    
                    
                    // Any other exp on a rejected call raises an exception instead of returning.
                    throw new OutOfTheLanguageException(exp);                    
                    }}
            }
            
            return fstream;
            
        }
        
        
        /// <summary>
        /// Only the id and the environment are kept by the constructor, so null globals are enough
        /// for the copy.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env){
            return new ValueFormClosure(closureid, env, null);
        }
        
        /// <summary>
        /// The list passed holds one element, the Form value, consed onto Compound.nil; exp is
        /// passed as null, and the inner result is returned directly.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateValueBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
            return
            env.lookupVariable((SymbolCatalog.FormExitFormResult)).apply(env.lookupVariable((SymbolCatalog.Form)).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)
            ;
        }
    }
}
