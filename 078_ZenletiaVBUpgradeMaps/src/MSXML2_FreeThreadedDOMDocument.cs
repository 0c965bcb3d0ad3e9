/*
 * Defines a closure that accepts exactly one argument, binds it in a fresh frame over its captured
 * environment, and fetches every function it calls from that environment. It makes three calls
 * through the function bound to xxxx.m4322, each with its own argument list. The results go, in
 * order, as one list to the function bound to xxxx.z14321, and that call's result is returned. The
 * fixed argument lists live in static xxxxx fields, built on the first call and reused afterwards.
 */
namespace Zenletia.VBUpgrade.Maps {
    /// <summary>
    /// A closure atom whose behaviour lies wholly in apply. The constructor only passes the
    /// environment to ClosureAtom, and apply reaches it again through the inherited env.
    /// </summary>
    [System.Serializable]
    public class MSXML2_FreeThreadedDOMDocument : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        public MSXML2_FreeThreadedDOMDocument(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : base(env) {
        }

        /// <summary>
        /// Runs one call of the closure. The exp parameter is never read, and args must be a
        /// one-element list, or the call throws before any lookup.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Environment environment = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable bindings = matchArguments(args, environment, globals);
            // matchArguments signals a wrong argument count, such as () or (a b), by returning the
            // shared empty stream. A reference comparison detects it, and a plain System.Exception
            // ends the call.
            if ((object)bindings == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                throw new System.Exception("Map out the language");
            }
            // The argument frame is laid over the captured env, so the lookups below check it
            // first. The double cast throws InvalidCastException if the head of matchArguments'
            // result is not a Frame.
            environment = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)bindings.getHead());
            // Functions are resolved by symbol at call time, not passed in, so whatever an
            // enclosing scope binds to these symbols decides what runs. No call below receives the
            // closure's argument explicitly.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable resultFunction = environment.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_NTYNM2_GsffUisfbefeEPNEpdvnfou_drarovel.xxxx.z14321);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable typeFunction = environment.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_NTYNM2_GsffUisfbefeEPNEpdvnfou_drarovel.xxxx.m4322);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound typeArgs;
            // Lazy static cache: on the first call xxxxx.z14323 is null, so the list is built and
            // stored. Every later call, on any instance, reuses that same Compound.
            if ((object)Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_NTYNM2_GsffUisfbefeEPNEpdvnfou_drarovel.xxxxx.z14323 != null)
                typeArgs = Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_NTYNM2_GsffUisfbefeEPNEpdvnfou_drarovel.xxxxx.z14323;
            else {
                // Each Compound is a car and a cdr, and the inner one ends in nil, so this builds
                // the two-element list (z141 m698).
                typeArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_NTYNM2_GsffUisfbefeEPNEpdvnfou_drarovel.xxxxx.z141, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_NTYNM2_GsffUisfbefeEPNEpdvnfou_drarovel.xxxxx.m698, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
                Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_NTYNM2_GsffUisfbefeEPNEpdvnfou_drarovel.xxxxx.z14323 = typeArgs;
            }
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable typeValue = typeFunction.apply(typeArgs, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable inheritanceFunction = environment.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_NTYNM2_GsffUisfbefeEPNEpdvnfou_drarovel.xxxx.m4322);
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom inheritanceKey = Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_NTYNM2_GsffUisfbefeEPNEpdvnfou_drarovel.xxxxx.m44;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable extenderFunction = environment.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_NTYNM2_GsffUisfbefeEPNEpdvnfou_drarovel.xxxx.m4324);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound extenderArgs;
            if ((object)Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_NTYNM2_GsffUisfbefeEPNEpdvnfou_drarovel.xxxxx.z14325 != null)
                extenderArgs = Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_NTYNM2_GsffUisfbefeEPNEpdvnfou_drarovel.xxxxx.z14325;
            else {
                extenderArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_NTYNM2_GsffUisfbefeEPNEpdvnfou_drarovel.xxxxx.m46, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_NTYNM2_GsffUisfbefeEPNEpdvnfou_drarovel.xxxxx.z14325 = extenderArgs;
            }
            // The extender function runs first on its cached one-element list (m46). Its result r
            // goes in front of nil and inheritanceKey in front of that, so inheritanceFunction
            // receives (m44 r).
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable inheritanceValue = inheritanceFunction.apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)inheritanceKey).crossCons(extenderFunction.apply(extenderArgs, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable typeMapsFunction = environment.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_NTYNM2_GsffUisfbefeEPNEpdvnfou_drarovel.xxxx.m4322);
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom typeMapsKey = Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_NTYNM2_GsffUisfbefeEPNEpdvnfou_drarovel.xxxxx.m48;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable typeMapsArgFunction = environment.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_NTYNM2_GsffUisfbefeEPNEpdvnfou_drarovel.xxxx.m4326);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound typeMapsArgs;
            if ((object)Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_NTYNM2_GsffUisfbefeEPNEpdvnfou_drarovel.xxxxx.z14327 != null)
                typeMapsArgs = Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_NTYNM2_GsffUisfbefeEPNEpdvnfou_drarovel.xxxxx.z14327;
            else {
                typeMapsArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_NTYNM2_GsffUisfbefeEPNEpdvnfou_drarovel.xxxxx.m698, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_NTYNM2_GsffUisfbefeEPNEpdvnfou_drarovel.xxxxx.z14327 = typeMapsArgs;
            }
            // Evaluation is left to right, so the type and inheritance calls have already run.
            // Here typeMapsArgFunction runs on (m698), then the m4322 function runs on (m48
            // thatResult). Only then does resultFunction receive (typeValue inheritanceValue
            // typeMapsValue).
            return resultFunction.apply(typeValue.crossCons(inheritanceValue.crossCons(typeMapsFunction.apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)typeMapsKey).crossCons(typeMapsArgFunction.apply(typeMapsArgs, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // True only when exp is not nil and its cdr is nil, i.e. exactly one element; env and
            // globals are never read. For (a), the frame binding xxxx.m4294 to a is returned. For
            // () or (a b), the empty stream is returned instead.
            if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : !((object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_NTYNM2_GsffUisfbefeEPNEpdvnfou_drarovel.xxxx.m4294, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return frame;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
    }
}
