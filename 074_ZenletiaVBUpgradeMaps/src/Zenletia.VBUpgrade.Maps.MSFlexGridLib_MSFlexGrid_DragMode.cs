/*
 * Accepts exactly one argument and binds it under xxxx.m968 in a frame adjoined to the closure's
 * environment. It applies the function under xxxx.m1308 to xxxxx.z11381 passed through
 * crossAppend, then applies the returned function to a one-element list holding the argument.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.Maps
{
    [Serializable]
    public class MSFlexGridLib_MSFlexGrid_DragMode : ClosureAtom
    {
        public MSFlexGridLib_MSFlexGrid_DragMode(Environment env) : base(env)
        {
        }
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment environment = null;
            Flowable bindings = matchArguments(args, environment, globals);
            if (bindings == KStream.theEmptyStream)
            {
                // matchArguments signals a wrong argument count with the empty stream, which is
                // turned into an exception here.
                throw new Exception("Map out the language");
            }
            environment = env.adjoin((Frame)bindings.getHead());
            Flowable outer = environment.lookupVariable(xxxx.m1308);
            // Two steps: the first apply yields a function, and the second passes it the argument
            // wrapped as (argument).
            return outer.apply(((Sexp)xxxxx.z11381).crossAppend(Compound.nil), null, globals).apply(environment.lookupVariable(xxxx.m968).crossCons(Compound.nil), null, globals);
        }
        public Flowable matchArguments(Compound exp, Environment env, Globals globals)
        {
            // For (a) the frame binds a; for () or (a b) the empty stream is returned.
            Frame frame = PairFrame.nil; if (!((exp == Compound.nil) || (!(exp.cdr == Compound.nil))))
            {
                frame = frame.addBinding(new Binding(xxxx.m968, exp.car)); return frame;
            }
            return KStream.theEmptyStream;
        }
    }
}
