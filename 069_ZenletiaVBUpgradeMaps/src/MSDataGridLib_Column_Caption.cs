/*
 * Takes exactly one argument, binds it to xxxx.z193 in a new frame over the closure's environment,
 * and returns the result of three chained calls made through functions looked up there.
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
	public class MSDataGridLib_Column_Caption : ClosureAtom
	{
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment lenv2 = null;
			Flowable evaluir2;
			evaluir2 = matchSingleArgument(args, lenv2, globals);
			// The empty stream is matchSingleArgument's no-match result, so an empty list or a
			// list of two or more items throws here.
			if (evaluir2 == KStream.theEmptyStream)
			{
				throw new System.Exception("Map out the language");
			}
			lenv2 = env.adjoin(((Frame) evaluir2.getHead()));
			// xxxx.z175 is applied to a one-item list holding xxxxx.z1853, which is built into
			// xxxxx.m854 on first use and reused after that. xxxx.m94 is applied to that result,
			// and what it returns is applied to a list holding the bound argument.
			return (Flowable) lenv2.lookupVariable(xxxx.m94).apply(lenv2.lookupVariable(xxxx.z175).apply((Compound) (((xxxxx.m854 != null) ? xxxxx.m854 : (xxxxx.m854 = new Compound((Sexp) xxxxx.z1853, (Compound) Compound.nil)))), (Flowable) null, globals).crossAppend((Flowable) Compound.nil), (Flowable) null, globals).apply((Flowable) lenv2.lookupVariable(xxxx.z193).crossCons((Flowable) Compound.nil), (Flowable) null, globals);
		}
		public MSDataGridLib_Column_Caption(Environment env) : base(env)
		{
		}
		public Flowable matchSingleArgument(Compound exp, Environment env, Globals globals)
		{
			Frame ret2;
			Frame cod1;
			// For example, (a) gives a frame binding xxxx.z193 to a, while () and (a b) fall
			// through to the empty stream.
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
