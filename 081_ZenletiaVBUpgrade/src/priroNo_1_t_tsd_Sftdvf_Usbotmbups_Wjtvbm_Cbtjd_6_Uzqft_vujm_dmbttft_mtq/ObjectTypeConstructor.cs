/*
 * Registers an object type constructor in an environment and, when its body runs, fills that
 * environment with method closures and then defines z165205. The constructor binds itself under
 * m66388, and DefineTypeConstructor also binds it under the given functor. match accepts an
 * argument list of exactly one element and binds that element to m65204. execbody later reads the
 * head of m65204 to choose which of two zero-argument calls supplies z165205. ProcedureClosure's
 * id-0 path passes z165205 on.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_vujm_dmbttft_mtq
{
	[Serializable]
	public class ObjectTypeConstructor : TypeConstructor
	{

		public static Flowable DefineTypeConstructor(SymbolAtom functor, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			return env.defineVariable(functor, new ObjectTypeConstructor(env, globals));
		}

		public override void execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			// The closures are registered only on the first run for an environment; later runs go
			// straight to the z165205 definition. Each closure class is registered four times,
			// with ids 0 to 3, and the id selects which behaviour that closure's apply runs.
			if (!env.IsInitialized())
			{
				env.defineMethod(Symbols.m65208, new ProcedureClosure(0, env, globals));
				env.defineMethod(Symbols.z165213, new ProcedureClosure(1, env, globals));
				env.defineMethod(Symbols.z165213, new ProcedureClosure(2, env, globals));
				env.defineMethod(Symbols.z165213, new ProcedureClosure(3, env, globals));
				env.defineMethod(Symbols.z165213, new ConditionalClosure(0, env, globals));
				env.defineMethod(Symbols.m65270, new ConditionalClosure(1, env, globals));
				env.defineMethod(Symbols.m65270, new ConditionalClosure(2, env, globals));
				env.defineMethod(Symbols.m65270, new ConditionalClosure(3, env, globals));
				env.defineMethod(Symbols.z165301, new QueryClosure(0, env, globals));
				env.defineMethod(Symbols.m65306, new QueryClosure(1, env, globals));
				env.defineMethod(Symbols.m65306, new QueryClosure(2, env, globals));
				env.defineMethod(Symbols.m65306, new QueryClosure(3, env, globals));
				env.defineMethod(Symbols.m65306, new StreamClosure(0, env, globals));
				env.defineMethod(Symbols.z165357, new StreamClosure(1, env, globals));
				env.defineMethod(Symbols.z165357, new StreamClosure(2, env, globals));
				env.defineMethod(Symbols.z165357, new StreamClosure(3, env, globals));
				env.defineMethod(Symbols.z165407, new SequenceClosure(0, env, globals));
				env.defineMethod(Symbols.z165413, new SequenceClosure(1, env, globals));
				env.defineMethod(Symbols.z165419, new SequenceClosure(2, env, globals));
				env.defineMethod(Symbols.z165431, new SequenceClosure(3, env, globals));
				env.defineMethod(Symbols.z165461, new QueryClosure2(0, env, globals));
				env.defineMethod(Symbols.z165471, new QueryClosure2(1, env, globals));
				env.defineMethod(Symbols.z165475, new QueryClosure2(2, env, globals));
				env.defineMethod(Symbols.m65516, new QueryClosure2(3, env, globals));
			}
			// If the head of m65204's value is Globals.FALSE, z165205 becomes the result of
			// applying m65206's value to an empty list; otherwise it becomes the result of
			// applying z165207's value. The test compares references, so only that exact FALSE
			// object selects the first branch.
			env.defineVariable(Symbols.z165205, ((object) env.lookupVariable(Symbols.m65204).getHead() == (object) Globals.FALSE)?env.lookupVariable(Symbols.m65206).apply(Compound.nil, null, globals): env.lookupVariable(Symbols.z165207).apply(Compound.nil, null, globals));
		}

		public override Flowable match(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			// Succeeds only for exactly one element: (x) yields a frame binding m65204 to x, while
			// () and (x y) yield the empty stream.
			if (!((object) exp == (object) Compound.nil || ((object) exp.cdr != (object) Compound.nil)))
			{
				frame = frame.addBinding(new Binding(Symbols.m65204, (Flowable)exp.car));
				return frame;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public ObjectTypeConstructor(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Globals g)
			: base(Symbols.m65550)
		{
			env = e;
			globals = g;
			type = Symbols.m66388;
			e.defineVariable(Symbols.m66388,this);
		}
	}

}
