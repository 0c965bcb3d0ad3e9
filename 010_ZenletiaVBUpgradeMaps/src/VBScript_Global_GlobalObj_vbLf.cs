/*
 * Implements a one-argument closure: bindArguments enforces a single argument and binds it under
 * xxxx.m14. apply layers that frame onto the captured environment, looks up xxxx.z115 there and
 * returns the result of applying it to a one-element list of z1427. The list is built once and
 * cached in xxxxx.m428, so the lookup and call are the only per-call work after the first.
 */
using System;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.VBUpgrade.Maps {
[Serializable]
public class VBScript_Global_GlobalObj_vbLf : ClosureAtom {
    public VBScript_Global_GlobalObj_vbLf(Environment env) : base(env) {}

    public override Flowable apply(Compound args, Flowable exp, Globals globals) {
        Environment env = null;
        Flowable result = bindArguments(args, env, globals);
        // Empty argument lists and lists with two or more elements reach this point, because
        // bindArguments signals them with theEmptyStream.
        if (result == KStream.theEmptyStream) {
            throw new System.Exception("Map out the language");
        }
        env = this.env.adjoin((Frame)(result.getHead()));
        Flowable mapping = env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z115);
        Compound mappingArgs;
        // m428 holds the cached list. When it is null, the list (z1427) is built and saved so that
        // later calls skip the allocation.
        if (priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.m428 != null) {
            mappingArgs = priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.m428;
        } else {
            mappingArgs = new Compound((Sexp)(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z1427),(Compound)(Compound.nil));
            priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.m428 = mappingArgs;
        }
        return mapping.apply(mappingArgs,null,globals);
    }
    
    public Flowable bindArguments(Compound exp, Environment env, Globals globals) {
        Frame lazyenv = PairFrame.nil;
        // The condition passes only for a list like (x): exp is not nil and there is no second
        // element. x is then bound under m14.
        if (!(((exp == Compound.nil || exp.cdr != Compound.nil)))) {
            lazyenv = lazyenv.addBinding(new Binding(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m14, (Flowable)(exp.car)));
            return lazyenv;
        } else {
            return KStream.theEmptyStream;
        }
    }
}
}
