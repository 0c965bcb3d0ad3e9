/*
 * Applies the procedure found under Symbols.z115 to a one-item constant list. Before that,
 * BindArgs confirms that exactly one argument was passed and binds it in a frame adjoined to the
 * closure's environment. Zero or several arguments throw before any lookup happens.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Symbols = Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx;
using Constants = Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx;
namespace Zenletia.VBUpgrade.Maps {
[System.Serializable()]
public class VBScript_Global_VbMsgBoxResult_vbCancel:ClosureAtom
{
    public VBScript_Global_VbMsgBoxResult_vbCancel(Environment env):base(env){}
    public override Flowable apply(Compound args, Flowable exp, Globals globals)
    {
        Environment env =null;
        Flowable flowable = BindArgs(args, env, globals);
        if(flowable==KStream.theEmptyStream)
        {
            throw new Exception("Map out the language");
        }
        env = this.env.adjoin((Frame)flowable.getHead());
       Flowable target  = env.lookupVariable(Symbols.z115);
       // The one-item list is created on the first call and kept in the static Constants.z1193
       // field, so later calls reuse it.
       Compound targetArgs  = Constants.z1193 ?? (Constants.z1193 = new Compound((Sexp)Constants.m192, (Compound)Compound.nil));
       return target.apply(targetArgs, null, globals);
    }
    public Flowable BindArgs(Compound exp, Environment env, Globals globals)
    {
        Frame frame = PairFrame.nil;
        // (x) yields a frame binding x. () or (x y) yields the empty stream, which apply turns
        // into an exception.
        if (exp != Compound.nil && exp.cdr == Compound.nil)
        {
            frame = frame.addBinding(new Binding(Symbols.m14, (Flowable)exp.car));
            return frame;
        }
        return KStream.theEmptyStream;
    }
         }
}
