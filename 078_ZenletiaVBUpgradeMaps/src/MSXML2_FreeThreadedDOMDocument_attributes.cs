/*
 * Defines a one-argument closure that calls the function bound to xxxx.z14317 on a fixed list. It
 * hands that result as the whole argument list to the function bound to xxxx.m4332, then applies
 * whatever comes back to the closure's own argument. matchArguments binds the argument to
 * xxxx.z14331, and the last step reads it back by that symbol, so it arrives unchanged. The fixed
 * list is cached in the static xxxxx.z14333 after the first call.
 */
namespace Zenletia.VBUpgrade.Maps {
    [System.Serializable]
    public class MSXML2_FreeThreadedDOMDocument_attributes : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        public MSXML2_FreeThreadedDOMDocument_attributes(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : base(env) {
        }

        /// <summary>
        /// The exp parameter is not read. Any argument count other than one makes matchArguments
        /// return the empty stream, which becomes a thrown System.Exception.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Environment environment = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable bindings = matchArguments(args, environment, globals);
            if ((object)bindings == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                throw new System.Exception("Map out the language");
            }
            environment = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)bindings.getHead());
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable resultFunction = environment.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_NTYNM2_GsffUisfbefeEPNEpdvnfou_drarovel.xxxx.m4332);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable memberFunction = environment.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_NTYNM2_GsffUisfbefeEPNEpdvnfou_drarovel.xxxx.z14317);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound memberArgs;
            // On the first call this builds the one-element list (xxxxx.m160) and stores it. Every
            // later call and instance then shares that object through the static field.
            if ((object)Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_NTYNM2_GsffUisfbefeEPNEpdvnfou_drarovel.xxxxx.z14333 != null)
                memberArgs = Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_NTYNM2_GsffUisfbefeEPNEpdvnfou_drarovel.xxxxx.z14333;
            else {
                memberArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_NTYNM2_GsffUisfbefeEPNEpdvnfou_drarovel.xxxxx.m160, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_NTYNM2_GsffUisfbefeEPNEpdvnfou_drarovel.xxxxx.z14333 = memberArgs;
            }
            // First memberFunction runs on memberArgs. crossAppend onto nil makes its result the
            // argument list itself rather than one element of it. resultFunction is then called
            // with that list, and the value it returns must itself accept apply. That apply
            // receives a one-element list holding the value bound to z14331, which is the
            // closure's argument.
            return resultFunction.apply(memberFunction.apply(memberArgs, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).apply(environment.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_NTYNM2_GsffUisfbefeEPNEpdvnfou_drarovel.xxxx.z14331).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // True only for exactly one element. For (a), xxxx.z14331 is bound to a; for () or (a
            // b), the empty stream is returned, and apply turns it into an exception.
            if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : !((object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_NTYNM2_GsffUisfbefeEPNEpdvnfou_drarovel.xxxx.z14331, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return frame;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
    }
}
