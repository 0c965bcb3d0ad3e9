/*
 * Type constructor for forms taking exactly three arguments. match binds the three arguments in
 * order to three symbols, and execbody installs GoalClosure methods while the environment is not
 * yet initialized. RegisterThreeArgForm binds the constructor under a caller-given functor, while
 * the constructor also binds itself under Symbols.m125194.
 */
namespace Zenletia.VBUpgrade.Closures27 {
    [System.Serializable]
    public class ThreeArgFormConstructor : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor {

        public static Zenletia.Kablok.Runtime.evaluator.streams.Flowable RegisterThreeArgForm(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.defineVariable(functor, new ThreeArgFormConstructor(env, globals));
        }
        public override void execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!env.IsInitialized()) {
                // Runs only for an uninitialized env. The closures are told apart by their integer
                // ids 0, 1 and 2.
                env.defineMethod(Symbols.z1124479, new GoalClosure(0, env, globals));
                env.defineMethod(Symbols.z1124515, new GoalClosure(1, env, globals));
                env.defineMethod(Symbols.z1124515, new GoalClosure(2, env, globals));
            }
        }
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame aFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Example: (a b c) gives a frame binding Symbols.z1124509 to a, Symbols.m124510 to b
            // and Symbols.z1124511 to c. Any other length gives the empty stream, meaning no
            // match.
            if (exp.Length() == 3) {
                aFrame = aFrame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.z1124509, exp.car));
                exp = exp.cdr;
                aFrame = aFrame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.m124510, exp.car));
                exp = exp.cdr;
                aFrame = aFrame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.z1124511, exp.car));
                exp = exp.cdr;
                return aFrame;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Passes Symbols.z1124443 to the base constructor, and as a side effect defines
        /// Symbols.m125194 in e as this instance.
        /// </summary>
        public ThreeArgFormConstructor(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g) : base(Symbols.z1124443) {
            env = e;
            globals = g;
            type = Symbols.m125194;
            e.defineVariable(Symbols.m125194, this);
        }
    }
}
