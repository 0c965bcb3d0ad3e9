/*
 * Declares a statement form that takes exactly two arguments and binds them, in order, to Window
 * and InputMark. RegisterChainForm defines a new instance under a symbol the caller chooses. The
 * constructor first binds RStatement to the same instance. execbody installs a
 * TwoArgumentChainClosure as ResTo while the environment is uninitialized, and that closure passes
 * the two bindings on in the same order.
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
   
    public class TwoArgumentChainFormType:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor{
        
        
        public static Zenletia.Kablok.Runtime.evaluator.streams.Flowable RegisterChainForm(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
            // The constructor's RStatement binding is made first, then this functor binding; the
            // result of defineVariable is returned.
            return env.defineVariable(functor, new TwoArgumentChainFormType(env, globals));
        }
        public override void execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
            {
                // Keeps ResTo from being defined again when execbody runs on an environment that
                // is already initialized.
                if(!env.IsInitialized()){
                    env.defineMethod((SymbolCatalog.ResTo), new TwoArgumentChainClosure(0, env, globals));
                }
            }
        }
        
        
        public TwoArgumentChainFormType(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g):base((SymbolCatalog.FormExecuteMenu)) {
            this.env = e;
            this.globals = g;
            this.type = (SymbolCatalog.RStatement);
            // The same RStatement symbol is bound here as in the other form types, now pointing at
            // this instance.
            e.defineVariable((SymbolCatalog.RStatement), this);
        }
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
            
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = PairFrame.nil;
            // Accepts lists of exactly two elements only. For example, (w m) binds Window to w and
            // InputMark to m, while (w) or (w m x) return KStream.theEmptyStream as the no-match
            // signal.
            if((exp.Length() == 2)){
                
                // addBinding returns the extended frame, so each result is assigned back to frame
                // before the next binding is added.
                frame = frame.addBinding(new Binding((SymbolCatalog.Window), exp.car));
                exp = exp.cdr;
                frame = frame.addBinding(new Binding((SymbolCatalog.InputMark), exp.car));
                exp = exp.cdr;
                return (frame);
            }else{
                return KStream.theEmptyStream;
            }
        }
    }
}
