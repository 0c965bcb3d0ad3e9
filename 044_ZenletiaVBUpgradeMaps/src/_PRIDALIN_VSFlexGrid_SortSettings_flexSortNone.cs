/*
 * Defines a one-argument function object that forwards a fixed one-element list to a function
 * found in its environment. z11773 binds the single argument in a new frame, or returns the empty
 * stream if the argument count is wrong, and apply then throws. The list held in xxxxx.z11777 is
 * shared static state, built on the first call.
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
	public class _PRIDALIN_VSFlexGrid_SortSettings_flexSortNone:ClosureAtom
	{
		public _PRIDALIN_VSFlexGrid_SortSettings_flexSortNone(Environment env):base(env)
		{
		}
		
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment env = null;
            Flowable tempVar = z11773(args, env, globals);
            if (tempVar == KStream.theEmptyStream)
            {
                throw new System.Exception("Map out the language");
            }
            // The lookup below must see this frame layered over the captured environment.
            env = this.env.adjoin((Frame) tempVar.getHead());
            // The list (m1776) is built once and reused by every later call.
            if (xxxxx.z11777 == null)
            {
                xxxxx.z11777 = new Compound(xxxxx.m1776, Compound.nil);
            }
			// The argument bound under xxxx.z11737 is not passed on directly; only the fixed list
			// is.
			return env.lookupVariable(xxxx.z11775).apply(xxxxx.z11777, null, globals);
		}


        /// <summary>
        /// The argument must have exactly one element: (a) binds xxxx.z11737 to a, while nil or (a
        /// b c) gives the empty stream.
        /// </summary>
        public Flowable z11773(Compound exp, Environment env, Globals globals)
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
