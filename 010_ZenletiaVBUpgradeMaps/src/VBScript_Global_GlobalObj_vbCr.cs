/*
 * Implements a one-argument closure that checks arity, extends its captured environment with an
 * empty frame, and returns a stream made by flatmapping the value of xxxx.m446 through an
 * ifinternalfunction. bindArguments accepts exactly one argument and binds nothing. ifmethod holds
 * the two labelled bodies, 1 and 2, which are the numbers apply passes to that function object.
 * The argument lists for the inner calls are built on first use and kept in fields on xxxxx for
 * reuse.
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
public class VBScript_Global_GlobalObj_vbCr : ClosureAtom {
    public VBScript_Global_GlobalObj_vbCr(Environment env) : base(env) {}

    public override Flowable apply(Compound args, Flowable exp, Globals globals) {
        Environment env = null;
        // The env argument is still null at this point. bindArguments returns either a Frame or
        // KStream.theEmptyStream, which marks a failed match.
        Flowable result = bindArguments(args, env, globals);
        // Calls with no arguments or with two or more, such as () or (a b), end here; only a
        // one-element list like (a) passes.
        if (result == KStream.theEmptyStream) {
            throw new System.Exception("Map out the language");
        }
        // The head of the bindArguments result is cast to Frame and layered onto the environment
        // captured at construction, so the label bodies resolve names through it.
        env = this.env.adjoin((Frame)(result.getHead()));
        // The values 2 and 1 given to ifinternalfunction are the two labels ifmethod switches on.
        // env and globals go along with them so those bodies run against the extended environment.
        return env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m446).flatmap((InternalFunction)(new ifinternalfunction(2,1,this,env,globals)));
    }
    
    /// <summary>
    /// Succeeds only when exp is non-nil and its cdr is nil, so exactly one element. That element
    /// is accepted but never bound to a name.
    /// </summary>
    public Flowable bindArguments(Compound exp, Environment env, Globals globals) {
        Frame lazyenv = PairFrame.nil;
        if (!(((exp == Compound.nil || exp.cdr != Compound.nil)))) {
            return lazyenv;
        } else {
            return KStream.theEmptyStream;
        }
    }
    
    /// <summary>
    /// Any label other than 1 or 2 falls through the switch and returns null.
    /// </summary>
    public override Flowable ifmethod(int label, Environment env, Globals globals) {
            Flowable __tempresult__ = null;
            switch(label) {
                case 1:
                    Flowable outer = env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z1437);
                    Flowable inner = env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z115);
                    Compound innerArgs;
                    // The one-element list (m438) is built once and stored in z1439. Later calls
                    // reuse that same Compound while the field stays set.
                    if (priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z1439 != null) {
                        innerArgs = priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z1439;
                    } else {
                        innerArgs = new Compound((Sexp)(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.m438),(Compound)(Compound.nil));
                        priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z1439 = innerArgs;
                    }
                    // inner is called with that list, and its result is crossCons-ed in front of a
                    // list holding m440. outer is then applied to the combined argument list.
                    __tempresult__ = (outer.apply(inner.apply(innerArgs,null,globals).crossCons(((Sexp)(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.m440)).crossCons((Flowable)(Compound.nil))),null,globals));
                    break;
                case 2:
                    Flowable wrapper = env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z1441);
                    Flowable mapping = env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m442);
                    Compound mappingArgs;
                    // The same build-once caching applies here to the two-element list (z1443
                    // m444), which is kept in z1445.
                    if (priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z1445 != null) {
                        mappingArgs = priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z1445;
                    } else {
                        mappingArgs = new Compound((Sexp)(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z1443),new Compound((Sexp)(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.m444),(Compound)(Compound.nil)));
                        priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z1445 = mappingArgs;
                    }
                    // The result of mapping is wrapped as a one-item argument list by crossCons
                    // onto nil before wrapper is applied to it.
                    __tempresult__ = (wrapper.apply(mapping.apply(mappingArgs,null,globals).crossCons((Flowable)(Compound.nil)),null,globals));
                    break;
            }
            return __tempresult__;
        }
}
}
