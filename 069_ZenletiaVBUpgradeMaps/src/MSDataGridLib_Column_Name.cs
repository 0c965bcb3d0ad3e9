/*
 * Requires a one-item argument list, binds its item to xxxx.z193 over the closure's environment,
 * and returns the result of three chained calls. Unlike its sibling maps, the outer function here
 * is looked up under xxxx.z1151.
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
	public class MSDataGridLib_Column_Name : ClosureAtom
	{
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment lenv2 = null;
			Flowable evaluir2;
			evaluir2 = matchSingleArgument(args, lenv2, globals);
			// The empty stream is the no-match signal from matchSingleArgument, so a call with
			// zero or several arguments throws here.
			if (evaluir2 == KStream.theEmptyStream)
			{
				throw new System.Exception("Map out the language");
			}
			lenv2 = env.adjoin(((Frame) evaluir2.getHead()));
			// xxxx.z175 gets a one-item list of xxxxx.m838, cached in xxxxx.z1839 after the first
			// call. xxxx.z1151 is applied to that result, and what it returns is applied to a list
			// holding the bound argument.
			return (Flowable) lenv2.lookupVariable(xxxx.z1151).apply(lenv2.lookupVariable(xxxx.z175).apply((Compound) (((xxxxx.z1839 != null) ? xxxxx.z1839 : (xxxxx.z1839 = new Compound((Sexp) xxxxx.m838, (Compound) Compound.nil)))), (Flowable) null, globals).crossAppend((Flowable) Compound.nil), (Flowable) null, globals).apply((Flowable) lenv2.lookupVariable(xxxx.z193).crossCons((Flowable) Compound.nil), (Flowable) null, globals);
		}
		public MSDataGridLib_Column_Name(Environment env) : base(env)
		{
		}
		public Flowable matchSingleArgument(Compound exp, Environment env, Globals globals)
		{
			Frame ret2;
			Frame cod1;
			// Example: (n) binds xxxx.z193 to n; () and (n m) return the empty stream.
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
