/*
 * Defines two closures of the same shape. Each takes exactly one argument, binds it to a fixed
 * name in a one-binding frame adjoined to the captured environment, and evaluates a fixed
 * expression built from procedures looked up there. The Count closure applies one procedure's
 * result to the bound value, while the dictionary closure builds a list of several sub-results and
 * passes it to a single procedure. When the helper reports a wrong argument count, apply raises an
 * exception.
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
	public class ASPTypeLibrary_IVariantDictionary:ClosureAtom
	{
		public ASPTypeLibrary_IVariantDictionary(Environment env):base(env)
		{
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment env2 = null;
			Flowable bindings = m4374(args, env2, globals);
			if (bindings == KStream.theEmptyStream)
			{
				throw new Exception("Map out the language");
			}
			env2 = env.adjoin((Frame) bindings.getHead());
			// Each ?? assignment builds a constant argument list once and stores it in a field of
			// xxxxx, so later calls reuse the same Compound. The third and fourth lists are
			// rebuilt on every call because they contain a nested call result. The outer procedure
			// receives a five-element list, and each element is the result of applying the z14249
			// procedure.
			return env2.lookupVariable(xxxx.m4248).apply(env2.lookupVariable(xxxx.z14249).apply(xxxxx.m4252 ?? (xxxxx.m4252 = new Compound(xxxxx.m4250, new Compound(xxxxx.z14251, Compound.nil))), null, globals).crossCons(env2.lookupVariable(xxxx.z14249).apply(xxxxx.z14377 ?? (xxxxx.z14377 = new Compound(xxxxx.m178, new Compound(xxxxx.m4376, Compound.nil))), null, globals).crossCons(env2.lookupVariable(xxxx.z14249).apply(((Sexp) xxxxx.z14255).crossCons(env2.lookupVariable(xxxx.m4256).apply(xxxxx.m4258 ?? (xxxxx.m4258 = new Compound(xxxxx.z14257, Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env2.lookupVariable(xxxx.z14249).apply(((Sexp) xxxxx.z1181).crossCons(env2.lookupVariable(xxxx.m4378).apply(xxxxx.z14379 ?? (xxxxx.z14379 = new Compound(xxxxx.m4376, Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env2.lookupVariable(xxxx.z14249).apply(xxxxx.z14261 ?? (xxxxx.z14261 = new Compound(xxxxx.m4260, new Compound(xxxxx.z11067, Compound.nil))), null, globals).crossCons(Compound.nil))))), null, globals);
		}
		public Flowable m4374(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			if (!ReferenceEquals(exp, Compound.nil) && ReferenceEquals(exp.cdr, Compound.nil))
			{
				frame = frame.addBinding(new Binding(xxxx.z14247,(Flowable) exp.car));
				return frame;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
	}
	[Serializable]
	public class ASPTypeLibrary_IVariantDictionary_Count:ClosureAtom
	{
		public ASPTypeLibrary_IVariantDictionary_Count(Environment env):base(env)
		{
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment env2 = null;
			Flowable bindings = z14381(args, env2, globals);
			if (bindings == KStream.theEmptyStream)
			{
				throw new Exception("Map out the language");
			}
			env2 = env.adjoin((Frame) bindings.getHead());
			// This is a two-step call: the z14371 procedure is applied to a list derived from one
			// z14243 call, and the procedure it returns is then applied to a one-element list
			// holding the bound argument.
			return env2.lookupVariable(xxxx.z14371).apply(env2.lookupVariable(xxxx.z14243).apply(xxxxx.m4384 ?? (xxxxx.m4384 = new Compound(xxxxx.z14383, Compound.nil)), null, globals).crossAppend(Compound.nil), null, globals).apply(env2.lookupVariable(xxxx.m4370).crossCons(Compound.nil), null, globals);
		}
		public Flowable z14381(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			// A non-empty list whose tail is nil holds exactly one argument; any other count
			// returns the empty stream, which apply turns into an exception.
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
