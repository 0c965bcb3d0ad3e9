/*
 * Closure that takes exactly one argument and builds a five-element argument list for a single
 * looked-up collection function. All five elements are produced by calls to the same looked-up
 * function. The first, second and fifth calls use fixed cached argument lists. The third and
 * fourth each pass a string atom paired with the result of a further lookup call. A wrong argument
 * count throws before anything is looked up.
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
    public class ASPTypeLibrary_IRequestClientCertificate : ClosureAtom{
        public ASPTypeLibrary_IRequestClientCertificate(Environment env):base(env){}
        public override Flowable apply(Compound args, Flowable exp, Globals globals){
            Environment env = null;
            // MatchArguments returns a one-binding frame on success and the empty stream
            // otherwise, and only the empty stream is treated as failure.
            Flowable result, cbody = MatchArguments(args, env, globals);
            if (cbody == KStream.theEmptyStream){
                throw new System.Exception("Map out the language");
            }
            env = this.env.adjoin((Frame)cbody.getHead());
            Flowable collectionCall = env.lookupVariable(xxxx.m4248);
            Flowable firstLookup = env.lookupVariable(xxxx.z14249);
            // Each argument list is created on first use and kept in a static field, so later
            // calls reuse the same Compound instead of rebuilding it.
            Compound firstArgs=(((object)xxxxx.m4252!=null)?(xxxxx.m4252):(xxxxx.m4252=new  Compound(xxxxx.m4250,new  Compound(xxxxx.z14251,(Compound)Compound.nil))));
            Flowable first = firstLookup.apply(firstArgs, null, globals);
            Flowable secondLookup = env.lookupVariable(xxxx.z14249);
            Compound secondArgs=(((object)xxxxx.z14785!=null)?(xxxxx.z14785):(xxxxx.z14785=new  Compound(xxxxx.m178,new  Compound(xxxxx.m4784,(Compound)Compound.nil))));
            Flowable second = secondLookup.apply(secondArgs, null, globals);
            Flowable thirdLookup = env.lookupVariable(xxxx.z14249);
            StringAtom thirdName = xxxxx.z14255;
            Flowable thirdValueLookup = env.lookupVariable(xxxx.m4256);
            Compound thirdValueArgs=(((object)xxxxx.m4258!=null)?(xxxxx.m4258):(xxxxx.m4258=new  Compound(xxxxx.z14257,(Compound)Compound.nil)));
            // The third element comes from a two-item list: the string atom followed by the value
            // computed through thirdValueLookup.
            Flowable third = thirdLookup.apply(((Sexp)thirdName).crossCons(thirdValueLookup.apply(thirdValueArgs, null, globals).crossCons( Compound.nil)), null, globals);
            Flowable fourthLookup = env.lookupVariable(xxxx.z14249);
            StringAtom fourthName = xxxxx.z1181;
            Flowable fourthValueLookup = env.lookupVariable(xxxx.m4378);
            Compound fourthValueArgs=(((object)xxxxx.m4786!=null)?(xxxxx.m4786):(xxxxx.m4786=new  Compound(xxxxx.m4784,(Compound)Compound.nil)));
            Flowable fourth = fourthLookup.apply(((Sexp)fourthName).crossCons(fourthValueLookup.apply(fourthValueArgs, null, globals).crossCons( Compound.nil)), null, globals);
            Flowable fifthLookup = env.lookupVariable(xxxx.z14249);
            Compound fifthArgs=(((object)xxxxx.z14261!=null)?(xxxxx.z14261):(xxxxx.z14261=new  Compound(xxxxx.m4260,new  Compound(xxxxx.z11067,(Compound)Compound.nil))));
            // crossCons nests the five results right to left into the list first, second, third,
            // fourth, fifth, ending in nil. That list is what the collection function receives.
            result = collectionCall.apply(first.crossCons(second.crossCons(third.crossCons(fourth.crossCons(fifthLookup.apply(fifthArgs, null, globals).crossCons( Compound.nil))))), null, globals);
            return result;
        }
        public Flowable MatchArguments(Compound exp, Environment env, Globals globals){
            Frame cframe = PairFrame.nil;
            // The condition holds only for a one-element list. For example, (x) binds x, while ()
            // or (x y) return the empty stream and make apply throw.
            if (!(exp == Compound.nil || exp.cdr != Compound.nil))
            {cframe=cframe.addBinding(new Binding(xxxx.z14247,exp.car));return cframe;}
            else{return KStream.theEmptyStream;}
        }
    }
}
