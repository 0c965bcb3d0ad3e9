/*
 * Accepts one argument, binds it to xxxx.z193 in a frame over the closure's environment, and
 * returns what comes of calling xxxx.z175 on a cached list, passing that result to xxxx.m94, and
 * applying the returned function to the bound argument.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using VB = Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
namespace Zenletia.VBUpgrade.Maps
{
	[Serializable()]
	public class MSDataGridLib_Column_Value : ClosureAtom
	{
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment lenv2 = null;
			Flowable evaluir2;
			evaluir2 = matchSingleArgument(args, lenv2, globals);
			// Any argument count other than one leaves matchSingleArgument with the empty stream,
			// and this check throws.
			if (evaluir2 == KStream.theEmptyStream)
			{
				throw new System.Exception("Map out the language");
			}
			lenv2 = env.adjoin(((Frame) evaluir2.getHead()));
			// The one-item list holding xxxxx.m848 is stored in xxxxx.z1849 on the first call and
			// reused afterwards. The last apply receives a list with only the value bound to
			// xxxx.z193.
			return (Flowable) lenv2.lookupVariable(xxxx.m94).apply(lenv2.lookupVariable(xxxx.z175).apply((Compound) (((xxxxx.z1849 != null) ? xxxxx.z1849 : (xxxxx.z1849 = new Compound((Sexp) xxxxx.m848, (Compound) Compound.nil)))), (Flowable) null, globals).crossAppend((Flowable) Compound.nil), (Flowable) null, globals).apply((Flowable) lenv2.lookupVariable(xxxx.z193).crossCons((Flowable) Compound.nil), (Flowable) null, globals);
		}
		public MSDataGridLib_Column_Value(Environment env) : base(env)
		{
		}
		public Flowable matchSingleArgument(Compound exp, Environment env, Globals globals)
		{
			Frame ret2;
			Frame cod1;
			// Example: (v) yields a frame binding xxxx.z193 to v; () and (v w) return the empty
			// stream.
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				ret2 = PairFrame.nil;
				ret2 = ret2.addBinding(new Binding(xxxx.z193, (Flowable) exp.car));
				cod1 = ret2;
				return cod1;
			}
			return KStream.theEmptyStream;
		}
	}
}
