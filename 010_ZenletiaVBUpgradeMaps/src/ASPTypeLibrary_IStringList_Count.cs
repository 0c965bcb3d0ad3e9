/*
 * Implements a callable closure that takes exactly one argument, binds it under a fixed name in a
 * new frame stacked on the captured environment, and evaluates a fixed chain of procedure calls
 * looked up in that extended environment. The helper checks the argument count and builds the
 * frame, and apply throws when the helper reports a mismatch.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
namespace Zenletia.VBUpgrade.Maps
{
	[Serializable]
	public class ASPTypeLibrary_IStringList_Count:ClosureAtom
	{
		public ASPTypeLibrary_IStringList_Count(Environment env):base(env)
		{
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment env2 = null;
			Flowable bindings = m4368(args, env2, globals);
			if (bindings == KStream.theEmptyStream)
			{
				throw new Exception("Map out the language");
			}
			env2 = env.adjoin((Frame) bindings.getHead());
			return env2.lookupVariable(xxxx.z14371).apply(env2.lookupVariable(xxxx.z14243).apply(xxxxx.m4372 ?? (xxxxx.m4372 = new Compound(xxxxx.m2264, Compound.nil)), null, globals).crossAppend(Compound.nil), null, globals).apply(env2.lookupVariable(xxxx.m4370).crossCons(Compound.nil), null, globals);
		}
		public Flowable m4368(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			// Exactly one argument means the list is non-empty and its tail is nil; zero arguments
			// or two or more fall through to the empty-stream signal.
			if (!ReferenceEquals(exp, Compound.nil) && ReferenceEquals(exp.cdr, Compound.nil))
			{
				frame = frame.addBinding(new Binding(xxxx.m4370,(Flowable) exp.car));
				return frame;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
	}
}
