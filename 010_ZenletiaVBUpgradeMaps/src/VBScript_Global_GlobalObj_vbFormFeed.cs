/*
 * Implements a one-argument closure: bindArguments checks that exactly one argument was given and
 * binds it under xxxx.m14 in a new frame. apply layers that frame onto the captured environment,
 * looks up xxxx.z115 there and applies it to a constant one-element list, returning the result
 * unchanged. That list is built on the first call and kept in xxxxx.z1423.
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
public class VBScript_Global_GlobalObj_vbFormFeed : ClosureAtom {
    public VBScript_Global_GlobalObj_vbFormFeed(Environment env) : base(env) {}

    public override Flowable apply(Compound args, Flowable exp, Globals globals) {
        Environment env = null;
        Flowable result = bindArguments(args, env, globals);
        // bindArguments returns KStream.theEmptyStream for zero arguments or for more than one,
        // and that marker is turned into an exception here.
        if (result == KStream.theEmptyStream) {
            throw new System.Exception("Map out the language");
        }
        env = this.env.adjoin((Frame)(result.getHead()));
        Flowable mapping = env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z115);
        Compound mappingArgs;
        // The first call builds the list (m422) and stores it in z1423. Later calls reuse it while
        // the field stays set.
        if (priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z1423 != null) {
            mappingArgs = priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z1423;
        } else {
            mappingArgs = new Compound((Sexp)(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.m422),(Compound)(Compound.nil));
            priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z1423 = mappingArgs;
        }
        return mapping.apply(mappingArgs,null,globals);
    }
    
    public Flowable bindArguments(Compound exp, Environment env, Globals globals) {
        Frame lazyenv = PairFrame.nil;
        // This is true only for exactly one argument: for (x), exp is non-nil and exp.cdr is nil,
        // so x is bound under m14.
        if (!(((exp == Compound.nil || exp.cdr != Compound.nil)))) {
            lazyenv = lazyenv.addBinding(new Binding(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m14, (Flowable)(exp.car)));
            return lazyenv;
        } else {
            return KStream.theEmptyStream;
        }
    }
}
}
