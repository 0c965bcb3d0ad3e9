/*
 * Checks that exactly one argument was passed, binds it to xxxx.z193 in a frame adjoined to the
 * closure's environment, then calls xxxx.z175 on a cached list, passes that result to xxxx.m94,
 * and applies what comes back to the bound argument.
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
	public class MSDataGridLib_Column_DataField : ClosureAtom
	{
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment lenv2 = null;
			Flowable evaluir2;
			evaluir2 = matchSingleArgument(args, lenv2, globals);
			// matchSingleArgument returns the empty stream for any list that does not hold exactly
			// one item, so such calls throw instead of binding anything.
			if (evaluir2 == KStream.theEmptyStream)
			{
				throw new System.Exception("Map out the language");
			}
			lenv2 = env.adjoin(((Frame) evaluir2.getHead()));
			// xxxxx.m834 is filled with a one-item list of xxxxx.z1833 on the first call and
			// reused afterwards. The final call's argument list contains only the value bound to
			// xxxx.z193.
			return (Flowable) lenv2.lookupVariable(xxxx.m94).apply(lenv2.lookupVariable(xxxx.z175).apply((Compound) (((xxxxx.m834 != null) ? xxxxx.m834 : (xxxxx.m834 = new Compound((Sexp) xxxxx.z1833, (Compound) Compound.nil)))), (Flowable) null, globals).crossAppend((Flowable) Compound.nil), (Flowable) null, globals).apply((Flowable) lenv2.lookupVariable(xxxx.z193).crossCons((Flowable) Compound.nil), (Flowable) null, globals);
		}
		public MSDataGridLib_Column_DataField(Environment env) : base(env)
		{
		}
		public Flowable matchSingleArgument(Compound exp, Environment env, Globals globals)
		{
			Frame ret2;
			Frame cod1;
			// A list (v) binds xxxx.z193 to v; () and (v w) both fail this test.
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
