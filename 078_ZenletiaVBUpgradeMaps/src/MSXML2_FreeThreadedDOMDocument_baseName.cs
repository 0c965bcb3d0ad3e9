/*
 * Defines a one-argument closure with the same shape as MSXML2_FreeThreadedDOMDocument_attributes.
 * It calls the function bound to xxxx.z14317 on a fixed list, and passes that result as the
 * arguments of the function bound to xxxx.m4332. It then applies the returned value to the
 * closure's argument. Only the cached list differs: it is built from xxxxx.z1165 and kept in
 * xxxxx.z14337. Since every function is found by symbol, the outcome depends on what enclosing
 * scopes bind to those symbols.
 */
namespace Zenletia.VBUpgrade.Maps {
    [System.Serializable]
    public class MSXML2_FreeThreadedDOMDocument_baseName : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        public MSXML2_FreeThreadedDOMDocument_baseName(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : base(env) {
        }

        /// <summary>
        /// The exp parameter is ignored, and args must hold exactly one element.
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
            // A null field means no call has run yet. The one-element list (xxxxx.z1165) is then
            // built once and reused by every later call.
            if ((object)Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_NTYNM2_GsffUisfbefeEPNEpdvnfou_drarovel.xxxxx.z14337 != null)
                memberArgs = Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_NTYNM2_GsffUisfbefeEPNEpdvnfou_drarovel.xxxxx.z14337;
            else {
                memberArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_NTYNM2_GsffUisfbefeEPNEpdvnfou_drarovel.xxxxx.z1165, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_NTYNM2_GsffUisfbefeEPNEpdvnfou_drarovel.xxxxx.z14337 = memberArgs;
            }
            // The order is: memberFunction on memberArgs, then resultFunction with that result as
            // its full argument list via crossAppend onto nil. Last, the value resultFunction
            // returns is applied to the one-element list holding the closure's argument.
            return resultFunction.apply(memberFunction.apply(memberArgs, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).apply(environment.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_NTYNM2_GsffUisfbefeEPNEpdvnfou_drarovel.xxxx.z14331).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // For (a), the frame binds xxxx.z14331 to a. Both () and (a b) yield the empty stream.
            if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : !((object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_NTYNM2_GsffUisfbefeEPNEpdvnfou_drarovel.xxxx.z14331, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return frame;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
    }
}
