/*
 * Implements a one-argument closure: bindArguments requires exactly one argument and binds it
 * under xxxx.m14. apply adjoins the resulting frame to the environment captured at construction,
 * looks up xxxx.z115 in it, and applies that value to a constant list of m412. The list is created
 * on the first call and kept in xxxxx.z1413 for later calls.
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
public class VBScript_Global_GlobalObj_vbShortTime : ClosureAtom {
    public VBScript_Global_GlobalObj_vbShortTime(Environment env) : base(env) {}

    public override Flowable apply(Compound args, Flowable exp, Globals globals) {
        Environment env = null;
        Flowable result = bindArguments(args, env, globals);
        // Reached whenever the argument count is not exactly one, because bindArguments then
        // returns KStream.theEmptyStream.
        if (result == KStream.theEmptyStream) {
            throw new System.Exception("Map out the language");
        }
        env = this.env.adjoin((Frame)(result.getHead()));
        Flowable mapping = env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z115);
        Compound mappingArgs;
        // This is a build-once cache: the list (m412) is created only while z1413 is null and then
        // stored there for reuse.
        if (priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z1413 != null) {
            mappingArgs = priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z1413;
        } else {
            mappingArgs = new Compound((Sexp)(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.m412),(Compound)(Compound.nil));
            priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z1413 = mappingArgs;
        }
        return mapping.apply(mappingArgs,null,globals);
    }
    
    public Flowable bindArguments(Compound exp, Environment env, Globals globals) {
        Frame lazyenv = PairFrame.nil;
        // Exactly one argument is required. A nil exp or a non-nil cdr, meaning zero or two or
        // more arguments, falls to the else branch.
        if (!(((exp == Compound.nil || exp.cdr != Compound.nil)))) {
            lazyenv = lazyenv.addBinding(new Binding(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m14, (Flowable)(exp.car)));
            return lazyenv;
        } else {
            return KStream.theEmptyStream;
        }
    }
}
}
