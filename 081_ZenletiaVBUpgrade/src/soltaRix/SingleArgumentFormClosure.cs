/*
 * Executes the body of the one-argument form that SingleArgumentAliasType registers. When applied
 * with no arguments, it calls the value bound to FormMoveNextFieldResult with the list (Form). A
 * call with arguments is rejected: if exp is CallxOperator the result is the empty stream, if exp
 * is another symbol atom it is returned, and anything else raises OutOfTheLanguageException.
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
   
    public class SingleArgumentFormClosure:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom{
        
        /// <summary>
        /// Selects the case in apply; only 0 is handled, and getcopy copies the id into each new
        /// closure.
        /// </summary>
        public int closureid = 0;
        public SingleArgumentFormClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals):base(env) {
            this.closureid = cid;
        }
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals){ 
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable fstream = null;
            // Stays PairFrame.nil for an accepted call and becomes KStream.theEmptyStream for a
            // rejected one; that difference decides whether the fallback block below runs.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable front_args = null;
            switch (closureid) {
                case 0: if (args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                front_args = PairFrame.nil;
                // The empty frame extends this closure's environment without new bindings, so Form
                // is looked up through the existing chain.
                fstream = EvaluateFormBody(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)front_args.getHead()), globals);
                } else { front_args = KStream.theEmptyStream; } break;
            }
            if (front_args == KStream.theEmptyStream) {            
                // Checked ahead of the SymbolAtom test, so CallxOperator gives the empty stream
                // and is never returned as itself.
                if (exp == SymbolCatalog.CallxOperator){
                    
                    fstream = KStream.theEmptyStream;
                }else{ if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom){
                    
                    
                    fstream = exp;
                }else{
                    
                    
                    // Reached only for a rejected call with an exp that is neither CallxOperator
                    // nor a symbol atom.
                    throw new OutOfTheLanguageException(exp);                    
                    }}
            }
            
            return fstream;
            
        }
        
        
        /// <summary>
        /// Globals are not stored by the constructor, so null is passed and the copy differs only
        /// in its environment.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env){
            return new SingleArgumentFormClosure(closureid, env, null);
        }
        
        /// <summary>
        /// The argument list has one element, the Form value, consed onto Compound.nil; null is
        /// passed as exp, and the inner result is returned as is.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFormBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
            return
            env.lookupVariable((SymbolCatalog.FormMoveNextFieldResult)).apply(env.lookupVariable((SymbolCatalog.Form)).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)
            ;
        }
    }
}
