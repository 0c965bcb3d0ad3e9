/*
 * Closure that takes exactly one argument, binds it on top of its captured environment, and
 * evaluates a nested call. One looked-up function is applied to a fixed argument list, and its
 * result goes to a second looked-up function. The function that comes back is then applied to the
 * original argument. Any other argument count raises an exception before any lookup runs.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.VBUpgrade.Maps{
    [System.Serializable]
    public class ASPTypeLibrary_IRequestClientCertificate_Count : ClosureAtom{
        public ASPTypeLibrary_IRequestClientCertificate_Count(Environment env):base(env){}
        public override Flowable apply(Compound args, Flowable exp, Globals globals){
            Environment env = null;
            // MatchArguments returns either a one-binding frame or the empty stream, and the empty
            // stream is the only failure signal checked here.
            Flowable result, cbody = MatchArguments(args, env, globals);
            if (cbody == KStream.theEmptyStream){
                throw new System.Exception("Map out the language");
            }
            env = this.env.adjoin((Frame)cbody.getHead());
            Flowable countCall = env.lookupVariable(xxxx.z14371);
            Flowable targetLookup = env.lookupVariable(xxxx.z14243);
            // The constant argument list is built on first use, stored in the static field, and
            // reused on every later call.
            Compound targetArgs=(((object)xxxxx.m4384!=null)?(xxxxx.m4384):(xxxxx.m4384=new  Compound(xxxxx.z14383,(Compound)Compound.nil)));
            result = countCall.apply(targetLookup.apply(targetArgs, null, globals).crossAppend( Compound.nil), null, globals).apply(env.lookupVariable(xxxx.m4370).crossCons( Compound.nil), null, globals);
            return result;
        }
        public Flowable MatchArguments(Compound exp, Environment env, Globals globals){
            Frame cframe = PairFrame.nil;
            // Only a one-element list passes: (a) binds a, while () and (a b) both fall to the
            // empty stream.
            if (!(exp == Compound.nil || exp.cdr != Compound.nil))
            {cframe=cframe.addBinding(new Binding(xxxx.m4370,exp.car));return cframe;}
            else{return KStream.theEmptyStream;}
        }
    }
}
