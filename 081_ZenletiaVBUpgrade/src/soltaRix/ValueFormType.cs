/*
 * Declares a statement form that takes exactly one argument and binds it to Form.
 * RegisterValueForm defines a new instance under a symbol the caller chooses. The constructor has
 * already bound RStatement to that instance. execbody installs a ValueFormClosure as ResTo while
 * the environment is uninitialized, and that closure reads the Form binding made here.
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
   
    public class ValueFormType:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor{
        
        
        public static Zenletia.Kablok.Runtime.evaluator.streams.Flowable RegisterValueForm(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
            // The constructor's RStatement binding precedes this functor binding; defineVariable's
            // result is passed back to the caller.
            return env.defineVariable(functor, new ValueFormType(env, globals));
        }
        public override void execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
            {
                // Skipped on an initialized environment, so repeated execbody calls do not
                // redefine ResTo.
                if(!env.IsInitialized()){
                    env.defineMethod((SymbolCatalog.ResTo), new ValueFormClosure(0, env, globals));
                }
            }
        }
        
        
        public ValueFormType(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g):base((SymbolCatalog.FormExitForm)) {
            this.env = e;
            this.globals = g;
            this.type = (SymbolCatalog.RStatement);
            // Binds the same RStatement symbol as the other form types in this group, now pointing
            // at this instance.
            e.defineVariable((SymbolCatalog.RStatement), this);
        }
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
            
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = PairFrame.nil;
            // Matches a one-element list only: exp is non-nil and exp.cdr is nil. The nil test
            // guards the cdr read. (f) binds Form to f, while () or (f g) return
            // KStream.theEmptyStream as no match.
            if(!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !(exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))){
                
                frame = frame.addBinding(new Binding((SymbolCatalog.Form), exp.car));
                return (frame);
            }else{
                return KStream.theEmptyStream;
            }
        }
    }
}
