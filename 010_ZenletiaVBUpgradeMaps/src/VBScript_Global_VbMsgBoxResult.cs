/*
 * Calls procedures looked up in the closure's environment, after one argument has been bound in a
 * new frame. The procedure under Symbols.z1177 runs twice: once on a cached two-item constant
 * list, and once on a string constant plus the result of the procedure under Symbols.m182. The
 * outer procedure then receives both results. BindArgs must run first, because apply throws unless
 * it returns a frame.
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
public class VBScript_Global_VbMsgBoxResult:ClosureAtom
{
    public VBScript_Global_VbMsgBoxResult(Environment env):base(env){}
    public override Flowable apply(Compound args, Flowable exp, Globals globals)
    {
        Environment env =null;
        Flowable flowable = BindArgs(args, env, globals);
        if(flowable==KStream.theEmptyStream)
        {
            throw new Exception("Map out the language");
        }
        // The new frame sits in front of the captured environment, so the lookups below find the
        // bound argument first and otherwise fall back to the closure's own bindings.
        env = this.env.adjoin((Frame)flowable.getHead());
       Flowable outer  = env.lookupVariable(Symbols.m176);
       Flowable first  = env.lookupVariable(Symbols.z1177);
       // The list is built on the first call and stored in a static Constants field, so every
       // later call reuses the same list.
       Compound firstArgs  = Constants.m180 ?? (Constants.m180 = new Compound((Sexp)Constants.m178, new Compound((Sexp)Constants.z1179, (Compound)Compound.nil)));
       Flowable firstResult  = first.apply(firstArgs, null, globals);
       Flowable second  = env.lookupVariable(Symbols.z1177);
       StringAtom text  = Constants.z1181;
       Flowable third  = env.lookupVariable(Symbols.m182);
       Compound thirdArgs  = Constants.z1183 ?? (Constants.z1183 = new Compound((Sexp)Constants.z1179, (Compound)Compound.nil));
       // crossCons prepends, so this builds the two-item list (text, third's result), with third
       // applied before second.
       var secondArgs  = ((Sexp)text).crossCons(third.apply(thirdArgs, null, globals).crossCons((Flowable)Compound.nil));
       Flowable secondResult  = second.apply(secondArgs, null, globals);
       // The results are ordered first, then second, matching the order in which they were
       // computed.
       var outerArgs  = firstResult.crossCons(secondResult.crossCons((Flowable)Compound.nil));
       return outer.apply(outerArgs, null, globals);
    }
    public Flowable BindArgs(Compound exp, Environment env, Globals globals)
    {
        Frame frame = PairFrame.nil;
        // This accepts exactly one argument. A list (x) binds x, while () or (x y) returns the
        // empty stream, which makes apply throw.
        if (exp != Compound.nil && exp.cdr == Compound.nil)
        {
            frame = frame.addBinding(new Binding(Symbols.m14, (Flowable)exp.car));
            return frame;
        }
        return KStream.theEmptyStream;
    }
         }
}
