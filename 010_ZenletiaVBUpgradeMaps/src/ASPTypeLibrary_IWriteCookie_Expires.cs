/*
 * Wraps one call in the Kablok evaluator as a closure taking a single argument. apply uses
 * bindArguments to check for exactly one argument, then adjoins a frame binding it to the captured
 * environment. One looked-up function gets a cached one-element list, and a second gets that
 * result. Whatever the second returns is applied to a one-element list holding the bound argument.
 */
namespace Zenletia.VBUpgrade.Maps
{
    using Zenletia.Kablok.Runtime;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using System;
    
    
    [Serializable()]
    public class ASPTypeLibrary_IWriteCookie_Expires : ClosureAtom
    {
        
        public ASPTypeLibrary_IWriteCookie_Expires(Environment env) : 
                base(env)
        {
        }
        
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment nenv = null;
            // A wrong argument count comes back as the shared empty-stream object rather than a
            // Frame, which is why a reference test is enough here.
            Flowable bnds = this.bindArguments(args, nenv, globals);
            if ((bnds == KStream.theEmptyStream))
            {
                throw new Exception("Map out the language");
            }
            nenv = this.env.adjoin(((Frame)(bnds.getHead())));
            // xxxxx.m4538 is filled once on first use and then reused, so each later call passes
            // the same Compound.
            return nenv.lookupVariable(xxxx.z14371).apply(((Flowable)(nenv.lookupVariable(xxxx.z14243).apply(((Compound)(((xxxxx.m4538 != null) 
                                    ? xxxxx.m4538 : (xxxxx.m4538 = new Compound(((Sexp)(xxxxx.z14537)), ((Compound)(Compound.nil))))))), ((Flowable)(null)), globals).crossAppend(((Flowable)(Compound.nil))))), 
                    ((Flowable)(null)), globals).apply(((Flowable)(nenv.lookupVariable(xxxx.m4370).crossCons(((Flowable)(Compound.nil))))), ((Flowable)(null)), globals);
        }
        
        public Flowable bindArguments(Compound exp, Environment env, Globals globals)
        {
            Frame frame = PairFrame.nil;
            // The list must be non-empty and have a nil cdr: (x) binds x, while () and (x y) both
            // fall through to the empty stream.
            if ((((exp == Compound.nil) || (exp.cdr != Compound.nil)) == false))
            {
                frame = frame.addBinding(new Binding(xxxx.m4370, ((Flowable)(exp.car))));
                return frame;
            }
            return KStream.theEmptyStream;
        }
    }
}
