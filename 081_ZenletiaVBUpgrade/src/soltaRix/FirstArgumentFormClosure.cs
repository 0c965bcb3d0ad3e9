/*
 * Runs the body of a one-argument statement form. When applied with an empty argument list, it
 * calls the value bound to FormHideAllMenuOptionsResult with a one-element list holding the Window
 * value, the symbol that FirstArgumentFormType.match binds. A call with arguments is rejected, and
 * the expression is then either handed back or turned into an exception.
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
   
    public class FirstArgumentFormClosure:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom{
        
        /// <summary>
        /// Picks the branch in apply's switch; only id 0 has a case, and getcopy carries the id
        /// into each copy.
        /// </summary>
        public int closureid = 0;
        public FirstArgumentFormClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals):base(env) {
            this.closureid = cid;
        }
        /// <summary>
        /// front_args records the outcome of the argument check: PairFrame.nil when the call was
        /// accepted, KStream.theEmptyStream when it was rejected.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals){ 
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable fstream = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable front_args = null;
            switch (closureid) {
                case 0: if (args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                front_args = PairFrame.nil;
                // The body runs in this closure's environment extended by an empty frame, because
                // the form takes no parameters of its own.
                fstream = EvaluateFirstArgBody(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)front_args.getHead()), globals);
                } else { front_args = KStream.theEmptyStream; } break;
            }
            // Rejected calls only: fstream is still null here and is set by one of the three
            // branches below.
            if (front_args == KStream.theEmptyStream) {            
                // Tested before the SymbolAtom case, so CallxOperator yields the empty stream
                // instead of being returned as a symbol.
                if (exp == SymbolCatalog.CallxOperator){
                    
                    fstream = KStream.theEmptyStream;
                }else{ if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom){
                    
                    
                    fstream = exp;
                }else{
                    
                    
                    // For a rejected call whose exp is neither CallxOperator nor a symbol atom,
                    // apply throws instead of returning a value.
                    throw new OutOfTheLanguageException(exp);                    
                    }}
            }
            
            return fstream;
            
        }
        
        
        /// <summary>
        /// The constructor keeps only the id and the environment, so passing null for globals here
        /// loses nothing.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env){
            return new FirstArgumentFormClosure(closureid, env, null);
        }
        
        /// <summary>
        /// crossCons onto Compound.nil builds the one-element list (Window). The inner call gets
        /// null for exp, and the result of that call becomes the result of apply.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFirstArgBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
            return
            env.lookupVariable((SymbolCatalog.FormHideAllMenuOptionsResult)).apply(env.lookupVariable((SymbolCatalog.Window)).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)
            ;
        }
    }
}
