/*
 * Declares a statement form that takes exactly one argument and binds it to Form.
 * RegisterFormVariable defines a new instance under a symbol the caller chooses. Construction
 * itself also binds RStatement to the instance in that environment. execbody installs a
 * NullaryClosureProcedure with id 0 as the ResTo method, but only while the environment is
 * uninitialized.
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
   
    public class SingleArgumentFormType:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor{
        
        
        public static Zenletia.Kablok.Runtime.evaluator.streams.Flowable RegisterFormVariable(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
            // The instance is fully constructed, including its RStatement binding, before this
            // functor binding is made; defineVariable's result is returned.
            return env.defineVariable(functor, new SingleArgumentFormType(env, globals));
        }
        public override void execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
            {
                // Once the environment is initialized, execbody does nothing, so ResTo is not
                // redefined by repeated calls.
                if(!env.IsInitialized()){
                    env.defineMethod((SymbolCatalog.ResTo), new NullaryClosureProcedure(0, env, globals));
                }
            }
        }
        
        
        public SingleArgumentFormType(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g):base((SymbolCatalog.FormMovePreviousField)) {
            this.env = e;
            this.globals = g;
            this.type = (SymbolCatalog.RStatement);
            // This constructor defines the same RStatement symbol as the other form types here,
            // pointing it at this instance.
            e.defineVariable((SymbolCatalog.RStatement), this);
        }
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
            
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = PairFrame.nil;
            // Matches only when exp holds exactly one element: non-nil, with a nil cdr. The order
            // of the tests keeps exp.cdr from being read on an empty list. (f) binds Form to f,
            // while () and (f g) both return KStream.theEmptyStream, which callers take as no
            // match.
            if(!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !(exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))){
                
                frame = frame.addBinding(new Binding((SymbolCatalog.Form), exp.car));
                return (frame);
            }else{
                return KStream.theEmptyStream;
            }
        }
    }
}
