/*
 * Runs a one-argument closure: z1281 checks that exactly one argument was passed and binds it in a
 * frame, and apply extends the environment given at construction with that frame, looks up
 * Symbols.m84 there and calls it with a fixed one-item literal list.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Symbols = Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Gjmf_drarovel.xxxx;
using Literals = Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Gjmf_drarovel.xxxxx;

namespace Zenletia.VBUpgrade.Maps {
[Serializable()]
public class Scripting_FileAttribute_Compressed: ClosureAtom {
  public Scripting_FileAttribute_Compressed(Environment env) : base(env)
  {}

  override public Flowable apply(Compound args, Flowable exp, Globals globals) {
    Environment args_env = null;
    Flowable            ars1   = z1281(args,args_env,globals);
    // Any other argument count, such as () or (a b), ends here with an exception.
    if (ars1 == KStream.theEmptyStream) { throw new Exception("Map out the language" ); }
    args_env = env.adjoin(ars1.getHead());
    Flowable cargandoFunction = args_env.lookupVariable(Symbols.m84);
    // The list holding Literals.z1283 is built on the first call and kept in Literals.m284, so
    // later calls reuse that same list.
    return cargandoFunction.apply((Literals.m284 != null) ? Literals.m284 : (Literals.m284 = new Compound(Literals.z1283, Compound.nil)),null, globals);
  }

  public Flowable z1281(Compound exp,Environment env,Globals globals) {
    Frame argsFrame = PairFrame.nil;
    // Only a list of length one matches: for (a), car is a and cdr is nil, so Symbols.m12 is bound
    // to a.
    if (exp != Compound.nil && exp.cdr == Compound.nil) {
      argsFrame = argsFrame.addBinding(new Binding(Symbols.m12,exp.car));
      return argsFrame;
    } else {
      return KStream.theEmptyStream;
    }
  }

}
}
