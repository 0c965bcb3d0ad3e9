/*
 * Registers a type constructor in an environment and matches one-element argument lists against
 * it. DefineAppendConstructor builds the instance, whose constructor has already bound it under
 * RStatement, and then binds it again under the given functor. When the body runs in an
 * uninitialized environment, it installs a TailClosure with id 0 as the ResTo method.
 */
namespace Zenletia.VBUpgrade.soltaRix {
    [global::System.Serializable()]
    public class AppendTypeConstructor : global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor {
        /// <summary>
        /// Returns whatever defineVariable gives back for the functor binding.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineAppendConstructor(global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.defineVariable(functor, new AppendTypeConstructor(env, globals));
            ;
        }
        
        public override void execbody(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // The guard keeps ResTo from being defined a second time once the environment is
            // initialized.
            if ((env.IsInitialized() == false)) {
                env.defineMethod(SymbolCatalog.ResTo, new TailClosure(0, env, globals));
                ;
            }
            ;
        }
        
        public override global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            global::Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Accepts exactly one element: for (x) the frame gets FormWindowPath bound to x and is
            // itself returned, while () or (x y) get the empty stream.
            if ((((exp == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                        || (exp.cdr != global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) 
                        == false)) {
                frame = frame.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.FormWindowPath, exp.car));
                ;
                return frame;
            }
            else {
                return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            ;
        }
        
        public AppendTypeConstructor(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment e, global::Zenletia.Kablok.Runtime.evaluator.Globals g) : 
                base(SymbolCatalog.FormClearEnabledFields) {
            this.env = e;
            this.globals = g;
            this.type = SymbolCatalog.RStatement;
            e.defineVariable(SymbolCatalog.RStatement, this);
            ;
        }
    }
}
