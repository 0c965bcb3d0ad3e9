/*
 * Registers a type constructor in an environment and matches single-element argument lists against
 * it. DefineConsConstructor builds the instance, which binds itself under RStatement while being
 * constructed, and then binds it under the given functor too. On an uninitialized environment the
 * body defines ResTo as a CrossConsClosure with id 0, which later reads FormWindowPath.
 */
namespace Zenletia.VBUpgrade.soltaRix {
    [global::System.Serializable()]
    public class ConsTypeConstructor : global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor {
        /// <summary>
        /// Returns the result of binding the functor; the RStatement binding already happened
        /// inside the constructor.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineConsConstructor(global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.defineVariable(functor, new ConsTypeConstructor(env, globals));
            ;
        }
        
        public override void execbody(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Skipping this on an initialized environment stops ResTo being replaced on every run
            // of the body.
            if ((env.IsInitialized() == false)) {
                env.defineMethod(SymbolCatalog.ResTo, new CrossConsClosure(0, env, globals));
                ;
            }
            ;
        }
        
        public override global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            global::Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Only a list of exactly one item matches: (x) yields a frame with FormWindowPath
            // bound to x, while an empty or longer list yields the empty stream.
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
        
        public ConsTypeConstructor(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment e, global::Zenletia.Kablok.Runtime.evaluator.Globals g) : 
                base(SymbolCatalog.FormClearFields) {
            this.env = e;
            this.globals = g;
            this.type = SymbolCatalog.RStatement;
            e.defineVariable(SymbolCatalog.RStatement, this);
            ;
        }
    }
}
