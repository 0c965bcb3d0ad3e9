/*
 * Implements a closure that takes exactly one argument, binds it in a new frame over its captured
 * environment, and returns the result of calling a looked-up function on a three-element list.
 * Each element is the result of calling the function bound to xxxx.z1741, and the literal argument
 * lists are built once and kept in static fields.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.VBUpgrade.Maps {
    
    [System.Serializable()]
    public class MSFlexGridLib_MousePointerSettings:ClosureAtom {
        public MSFlexGridLib_MousePointerSettings(Environment env):base(env) {
        }
        public override Flowable apply(Compound args, Flowable exp, Globals globals) {
            Environment callEnv = null;
            Flowable vars = m738(args, callEnv, globals);
            if (vars == KStream.theEmptyStream) {
                throw new System.Exception("Map out the language");
            } else {
                callEnv = env.adjoin((Frame) vars.getHead());
            }
            // Each `field != null ? field : field = new Compound(...)` builds its list on the
            // first call and reuses it on later calls; the outer call gets the list (A B C), where
            // A, B and C are the three z1741 results in that order.
            return callEnv.lookupVariable(xxxx.m740).apply(callEnv.lookupVariable(xxxx.z1741).apply((xxxxx.z1743 != null ? xxxxx.z1743 : xxxxx.z1743 = new Compound((Sexp) xxxxx.z141, new Compound((Sexp) xxxxx.m742, (Compound) Compound.nil))), (Flowable) null, globals).crossCons(callEnv.lookupVariable(xxxx.z1741).apply(((Sexp) xxxxx.m44).crossCons(callEnv.lookupVariable(xxxx.m744).apply((xxxxx.z1745 != null ? xxxxx.z1745 : xxxxx.z1745 = new Compound((Sexp) xxxxx.m46, (Compound) Compound.nil)), (Flowable) null, globals).crossCons((Flowable) Compound.nil)), (Flowable) null, globals).crossCons(callEnv.lookupVariable(xxxx.z1741).apply(((Sexp) xxxxx.m48).crossCons(callEnv.lookupVariable(xxxx.m746).apply((xxxxx.z1747 != null ? xxxxx.z1747 : xxxxx.z1747 = new Compound((Sexp) xxxxx.m742, (Compound) Compound.nil)), (Flowable) null, globals).crossCons((Flowable) Compound.nil)), (Flowable) null, globals).crossCons((Flowable) Compound.nil))), (Flowable) null, globals);
        }
        public Flowable m738(Compound exp, Environment env, Globals globals) {
            Frame resultFrame = PairFrame.nil;
            // Holds only for a one-element list: (x) binds x, while () or (x y) yield the empty
            // stream and apply throws.
            if (exp != Compound.nil && exp.cdr == Compound.nil) {
                resultFrame = resultFrame.addBinding(new Binding(xxxx.z1713, (Flowable) exp.car));
                return resultFrame;
            } else {
                return KStream.theEmptyStream;
            }
        }
    }
}
