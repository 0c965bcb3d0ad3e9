/*
 * Implements a Kablok closure that takes exactly one argument and returns the result of applying a
 * combining function to three entries. apply first calls BuildArgumentStream, which puts the
 * single argument into a new frame. It then adjoins that frame to the closure's environment and
 * looks up every function through the extended environment. The argument list for each entry is
 * built on the first call, stored in a static field on xxxxx and reused after that. The three
 * entries go to the function bound under xxxx.z139 as one list, in the order activeXEntry,
 * inheritanceEntry, typeMapsEntry.
 */
namespace Zenletia.VBUpgrade.Maps {
    [System.Serializable]
    public class MSDBGrid_Columns : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        /// <summary>
        /// The environment is handed to ClosureAtom and is read back as env in apply, where each
        /// call adjoins a fresh argument frame to it without changing it.
        /// </summary>
        public MSDBGrid_Columns(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : base(env) {
        }
        /// <summary>
        /// Builds activeXEntry, inheritanceEntry and typeMapsEntry in that order. Each entry comes
        /// from applying a looked-up function to a label or cached argument list, and the three are
        /// then passed together to the combining function. Every inner apply gets a null exp and
        /// the same globals.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Still null when passed to BuildArgumentStream, which never reads its env parameter;
            // the variable gets a real value only after the argument check succeeds.
            Zenletia.Kablok.Runtime.evaluator.environments.Environment environment = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable bindings = BuildArgumentStream(args, environment, globals);
            // A reference comparison against the shared empty-stream sentinel, which
            // BuildArgumentStream returns for any argument count other than one. For example, args
            // () or (a b) end here with an exception and nothing else is evaluated.
            if ((object) bindings == (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                throw new System.Exception("Map out the language");
            }
            // The head of the returned stream is cast to a Frame and adjoined to env. All lookups
            // below go through this extended environment, so the argument binding is visible to
            // them.
            environment = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) bindings.getHead());
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable combine = environment.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_NTECHsjeMjcUpEbubHsjeWjfx_Dpmvnot_drarovel.xxxx.z139);
            // The same xxxx.m40 lookup is repeated for makeInheritanceEntry and makeTypeMapsEntry.
            // All three resolve through the same environment.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable makeActiveXEntry = environment.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_NTECHsjeMjcUpEbubHsjeWjfx_Dpmvnot_drarovel.xxxx.m40);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound activeXArgs;
            // The argument list is built only while the static field is null and is stored on
            // first use, so later calls pass the very same Compound instance to makeActiveXEntry.
            if ((object) Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_NTECHsjeMjcUpEbubHsjeWjfx_Dpmvnot_drarovel.xxxxx.z143 != null) activeXArgs = Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_NTECHsjeMjcUpEbubHsjeWjfx_Dpmvnot_drarovel.xxxxx.z143; else {
                // A two-element list, (z141 m42), closed by Compound.nil.
                activeXArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_NTECHsjeMjcUpEbubHsjeWjfx_Dpmvnot_drarovel.xxxxx.z141, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_NTECHsjeMjcUpEbubHsjeWjfx_Dpmvnot_drarovel.xxxxx.m42, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
                Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_NTECHsjeMjcUpEbubHsjeWjfx_Dpmvnot_drarovel.xxxxx.z143 = activeXArgs;
            }
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable activeXEntry = makeActiveXEntry.apply(activeXArgs, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable makeInheritanceEntry = environment.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_NTECHsjeMjcUpEbubHsjeWjfx_Dpmvnot_drarovel.xxxx.m40);
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom inheritanceLabel = Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_NTECHsjeMjcUpEbubHsjeWjfx_Dpmvnot_drarovel.xxxxx.m44;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable extenderFunction = environment.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_NTECHsjeMjcUpEbubHsjeWjfx_Dpmvnot_drarovel.xxxx.z145);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound extenderArgs;
            // The extender argument list has one element, (m46), and is cached in xxxxx.z147 in
            // the same null-check-then-store way.
            if ((object) Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_NTECHsjeMjcUpEbubHsjeWjfx_Dpmvnot_drarovel.xxxxx.z147 != null) extenderArgs = Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_NTECHsjeMjcUpEbubHsjeWjfx_Dpmvnot_drarovel.xxxxx.z147; else {
                extenderArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_NTECHsjeMjcUpEbubHsjeWjfx_Dpmvnot_drarovel.xxxxx.m46, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_NTECHsjeMjcUpEbubHsjeWjfx_Dpmvnot_drarovel.xxxxx.z147 = extenderArgs;
            }
            // extenderFunction runs first. Its result follows inheritanceLabel in a two-element
            // list, (label result), which is then passed to makeInheritanceEntry.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable inheritanceEntry = makeInheritanceEntry.apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) inheritanceLabel).crossCons(extenderFunction.apply(extenderArgs, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable makeTypeMapsEntry = environment.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_NTECHsjeMjcUpEbubHsjeWjfx_Dpmvnot_drarovel.xxxx.m40);
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom typeMapsLabel = Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_NTECHsjeMjcUpEbubHsjeWjfx_Dpmvnot_drarovel.xxxxx.m48;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable typeMapsFunction = environment.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_NTECHsjeMjcUpEbubHsjeWjfx_Dpmvnot_drarovel.xxxx.z149);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound typeMapsArgs;
            // One element, (m42), which is the same atom used as the second item of activeXArgs.
            // It is cached in xxxxx.m50.
            if ((object) Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_NTECHsjeMjcUpEbubHsjeWjfx_Dpmvnot_drarovel.xxxxx.m50 != null) typeMapsArgs = Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_NTECHsjeMjcUpEbubHsjeWjfx_Dpmvnot_drarovel.xxxxx.m50; else {
                typeMapsArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_NTECHsjeMjcUpEbubHsjeWjfx_Dpmvnot_drarovel.xxxxx.m42, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_NTECHsjeMjcUpEbubHsjeWjfx_Dpmvnot_drarovel.xxxxx.m50 = typeMapsArgs;
            }
            // The typemaps entry is built inside this expression, so typeMapsFunction runs last.
            // The crossCons chain ends in Compound.nil and hands combine the three entries as one
            // list.
            return combine.apply(activeXEntry.crossCons(inheritanceEntry.crossCons(makeTypeMapsEntry.apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) typeMapsLabel).crossCons(typeMapsFunction.apply(typeMapsArgs, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
        }
        /// <summary>
        /// Turns the raw argument list into a frame only when it holds exactly one item. Otherwise
        /// it returns the empty-stream sentinel that apply checks for.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildArgumentStream(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // The double negation reduces to: exp is not nil and exp.cdr is nil. For example, (x)
            // gets bound, while () fails on the first test and (x y) fails on the second.
            if (!((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : !((object) exp.cdr == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                // Starts from the empty PairFrame and binds the lone argument, exp.car, under
                // xxxx.m12. The frame itself is returned as the Flowable.
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_NTECHsjeMjcUpEbubHsjeWjfx_Dpmvnot_drarovel.xxxx.m12, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
                return frame;
            } else {
                // The shared sentinel is returned rather than a new empty stream, because apply
                // tests for it by reference.
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
    }
}
