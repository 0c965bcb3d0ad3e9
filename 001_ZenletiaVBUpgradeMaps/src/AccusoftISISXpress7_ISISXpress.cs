/*
 * Defines a serializable closure that accepts exactly one argument and binds it in a new frame
 * over its captured environment. It then runs one looked-up procedure for its side effect. Finally
 * it returns what another looked-up procedure gives back when called on a three-element list built
 * from further calls.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;

namespace Zenletia.VBUpgrade.Maps
{

	[System.Serializable]
	public class AccusoftISISXpress7_ISISXpress : ClosureAtom
	{
		public

		AccusoftISISXpress7_ISISXpress(Environment env):base(env)
		{
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment local = null;
			Flowable f = m426(args, local, globals);
			// m426 returns the empty stream for zero arguments or for two or more, so any count
			// other than one throws here.
			if ((f) == (KStream.theEmptyStream))
			{
				throw new System.Exception("Map out the language");
			}
			// The new frame extends env, the environment captured at construction, not the
			// caller's, and a fresh local is made on every call.
			local = env.adjoin((Frame) f.getHead());
			// Argument lists are stored in static fields the first time they are built and reused
			// on later calls; the result of this call is discarded.
			local.lookupVariable(xxxx.m428).apply((xxxxx.m430 != null)?xxxxx.m430:(xxxxx.m430 = new Compound((Sexp) (xxxxx.z1429), (Compound) (Compound.nil)))
			, null, globals);
			// Passes z1431 the list (r1 r2 r3), where r1 is m432 applied to (m44 z1433), r2 is
			// m432 applied to z147 consed onto z1435's result, and r3 is m432 applied to z151
			// consed onto z1437's result.
			return local.lookupVariable(xxxx.z1431).apply(local.lookupVariable(xxxx.m432).apply((xxxxx.m434 != null)?xxxxx.m434:(xxxxx.m434 = new Compound((Sexp) xxxxx.m44, new Compound((Sexp) (xxxxx.z1433), (Compound) (Compound.nil))))
			, null, globals).crossCons(local.lookupVariable(xxxx.m432).apply(((Sexp) xxxxx.z147).crossCons(local.lookupVariable(xxxx.z1435).apply((xxxxx.m436 != null)?xxxxx.m436:(xxxxx.m436 = new Compound((Sexp) (xxxxx.z149), (Compound) (Compound.nil)))
			, null, globals).crossCons((Flowable) (Compound.nil))), null, globals).crossCons(local.lookupVariable(xxxx.m432).apply(((Sexp) xxxxx.z151).crossCons(local.lookupVariable(xxxx.z1437).apply((xxxxx.m438 != null)?xxxxx.m438:(xxxxx.m438 = new Compound((Sexp) (xxxxx.z1433), (Compound) (Compound.nil)))
			, null, globals).crossCons((Flowable) (Compound.nil))), null, globals).crossCons((Flowable) (Compound.nil)))), null, globals);
		}
		/// <summary>
		/// The env parameter is ignored. For (a) it returns a frame binding xxxx.z1401 to a; for ()
		/// or (a b) it returns the empty stream.
		/// </summary>
		public Flowable m426(Compound exp, Environment env, Globals globals)
		{
			Frame bindings = PairFrame.nil;
			if ((exp != Compound.nil) && (exp.cdr == Compound.nil))
			{
				bindings = bindings.addBinding(new Binding(xxxx.z1401, (Flowable) (exp.car)));
				return bindings;
			}
			return KStream.theEmptyStream;
		}
	}
}
