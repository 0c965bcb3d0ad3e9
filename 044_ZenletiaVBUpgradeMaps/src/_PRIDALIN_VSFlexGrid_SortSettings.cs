/*
 * Defines a one-argument function object for the Kablok evaluator that builds and evaluates a
 * nested call. apply first asks m1762 to bind the single argument in a new frame. An empty-stream
 * result means the argument count was wrong, and apply then throws. Otherwise it extends the
 * captured environment with that frame, fills three shared static lists in xxxxx the first time
 * they are needed, and passes them through functions looked up in that environment.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;


namespace Zenletia.VBUpgrade.Maps
{
	[System.Serializable()]
	public class _PRIDALIN_VSFlexGrid_SortSettings:ClosureAtom
	{
		public _PRIDALIN_VSFlexGrid_SortSettings(Environment env):base(env)
		{
		}
		
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment env = null;
            // The local env is still null here, and m1762 does not read its env parameter.
            Flowable tempVar = m1762(args, env, globals);
            if (tempVar == KStream.theEmptyStream)
            {
                throw new System.Exception("Map out the language");
            }
            // Lookups below go through this extended environment, so the bound argument can shadow
            // names in the captured one.
            env = this.env.adjoin((Frame) tempVar.getHead());
            // Each list is built on the first call and kept in a static field, so later calls on
            // any instance reuse the same object.
            if (xxxxx.z11767 == null)
            {
                xxxxx.z11767 = new Compound(xxxxx.z141, new Compound(xxxxx.m1766, Compound.nil));
            }
            if (xxxxx.z11769 == null)
            {
                xxxxx.z11769 = new Compound(xxxxx.m46, Compound.nil);
            }
            if (xxxxx.z11771 == null)
            {
                xxxxx.z11771 = new Compound(xxxxx.m1766, Compound.nil);
            }
			// Applies xxxx.z11765 three times, to (z141 m1766), to m44 crossCons'd with the result
			// of m1768 on (m46), and to m48 crossCons'd with the result of m1770 on (m1766). The
			// three results are chained with crossCons, ending in Compound.nil, and that chain is
			// passed to xxxx.m1764.
			return env.lookupVariable(xxxx.m1764).apply(env.lookupVariable(xxxx.z11765).apply(xxxxx.z11767, null, globals).crossCons(env.lookupVariable(xxxx.z11765).apply(((Sexp)xxxxx.m44).crossCons(env.lookupVariable(xxxx.m1768).apply(xxxxx.z11769, null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(xxxx.z11765).apply(((Sexp)xxxxx.m48).crossCons(env.lookupVariable(xxxx.m1770).apply(xxxxx.z11771, null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil))), null, globals);
		}


        /// <summary>
        /// With args (a) this returns a frame binding xxxx.z11737 to a; with nil or (a b) it
        /// returns KStream.theEmptyStream.
        /// </summary>
        public Flowable m1762(Compound exp, Environment env, Globals globals)
        {
            Frame newFrame = PairFrame.nil;
            if ((exp != Compound.nil && exp.cdr == Compound.nil))
            {
                newFrame = newFrame.addBinding
                    (new Binding(xxxx.z11737, (Flowable)exp.car));
                return newFrame;
            }
            return KStream.theEmptyStream;
        }
    }
}
