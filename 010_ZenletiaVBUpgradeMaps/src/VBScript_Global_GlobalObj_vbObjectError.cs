/*
 * Implements a one-argument closure that validates arity, binds the sole argument under xxxx.m14
 * in a frame on top of the captured environment, and then applies the value found at xxxx.z115 to
 * a fixed one-element list of z1417. apply depends on bindArguments for both the arity check and
 * the frame. The argument list is created lazily and kept in xxxxx.m418 across calls.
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
public class VBScript_Global_GlobalObj_vbObjectError : ClosureAtom {
    public VBScript_Global_GlobalObj_vbObjectError(Environment env) : base(env) {}

    public override Flowable apply(Compound args, Flowable exp, Globals globals) {
        Environment env = null;
        Flowable result = bindArguments(args, env, globals);
        // Zero or several arguments make bindArguments return theEmptyStream, and the call is
        // aborted with an exception.
        if (result == KStream.theEmptyStream) {
            throw new System.Exception("Map out the language");
        }
        env = this.env.adjoin((Frame)(result.getHead()));
        Flowable mapping = env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z115);
        Compound mappingArgs;
        // When m418 is already set, it is reused. Otherwise the list (z1417) is built here and
        // stored, so it is allocated at most once while the field stays set.
        if (priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.m418 != null) {
            mappingArgs = priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.m418;
        } else {
            mappingArgs = new Compound((Sexp)(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z1417),(Compound)(Compound.nil));
            priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.m418 = mappingArgs;
        }
        return mapping.apply(mappingArgs,null,globals);
    }
    
    public Flowable bindArguments(Compound exp, Environment env, Globals globals) {
        Frame lazyenv = PairFrame.nil;
        // Accepts only one-element lists, such as (x). Both () and (x y) fail this test and return
        // the empty stream instead of a frame.
        if (!(((exp == Compound.nil || exp.cdr != Compound.nil)))) {
            lazyenv = lazyenv.addBinding(new Binding(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m14, (Flowable)(exp.car)));
            return lazyenv;
        } else {
            return KStream.theEmptyStream;
        }
    }
}
}
