/*
 * Implements a one-argument closure that binds its single argument under xxxx.m14 and layers that
 * frame over the captured environment. It then applies the value of xxxx.z115 to a fixed
 * one-element list of m432 and returns the result directly. bindArguments does the arity check
 * that apply relies on, and the argument list is created once and kept in xxxxx.z1433.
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
public class VBScript_Global_GlobalObj_vbVerticalTab : ClosureAtom {
    public VBScript_Global_GlobalObj_vbVerticalTab(Environment env) : base(env) {}

    public override Flowable apply(Compound args, Flowable exp, Globals globals) {
        Environment env = null;
        Flowable result = bindArguments(args, env, globals);
        // Calls with an argument count other than one come back from bindArguments as
        // theEmptyStream and raise an exception here.
        if (result == KStream.theEmptyStream) {
            throw new System.Exception("Map out the language");
        }
        env = this.env.adjoin((Frame)(result.getHead()));
        Flowable mapping = env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z115);
        Compound mappingArgs;
        // z1433 caches the list. The first call builds (m432) and stores it, and later calls pick
        // up the same Compound while the field stays set.
        if (priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z1433 != null) {
            mappingArgs = priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z1433;
        } else {
            mappingArgs = new Compound((Sexp)(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.m432),(Compound)(Compound.nil));
            priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z1433 = mappingArgs;
        }
        return mapping.apply(mappingArgs,null,globals);
    }
    
    public Flowable bindArguments(Compound exp, Environment env, Globals globals) {
        Frame lazyenv = PairFrame.nil;
        // Passes only when exp holds a single element; for (x), x is bound under m14 in the new
        // frame.
        if (!(((exp == Compound.nil || exp.cdr != Compound.nil)))) {
            lazyenv = lazyenv.addBinding(new Binding(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m14, (Flowable)(exp.car)));
            return lazyenv;
        } else {
            return KStream.theEmptyStream;
        }
    }
}
}
