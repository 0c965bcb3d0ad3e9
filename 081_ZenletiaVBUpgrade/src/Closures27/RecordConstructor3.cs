/*
 * A type constructor that registers itself under m125194 in the environment it is built with. The
 * first time its body runs in an uninitialized environment, it installs two ConditionalClosure2
 * methods (ids 0 and 1). match accepts lists of at least two elements whose second element passes
 * a type check, and binds the first, the second and the remainder.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.utils;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.Closures27
{
	[Serializable()]
	public class RecordConstructor3: TypeConstructor
	{
		/// <summary>
		/// Because the constructor already defines m125194, DefineTypeConstructor leaves the
		/// instance bound under both functor and m125194.
		/// </summary>
		public RecordConstructor3(Environment e, Globals g):base(z1124411.z1125081)
		{
			env = e;
			globals = g;
			type = z1124411.m125194;
			e.defineVariable(z1124411.m125194, this);
		}

		public static Flowable DefineTypeConstructor(SymbolAtom functor, Environment env, Globals globals)
		{
			return env.defineVariable(functor, new RecordConstructor3(env, globals));
		}
		public override void execbody(Environment env, Globals globals)
		{
			// The initialization check keeps the two methods from being defined again on later
			// executions.
			if (!env.IsInitialized())
			{
				env.defineMethod(z1124411.z1124479, new ConditionalClosure2(0, env, globals));
				env.defineMethod(z1124411.z1124515, new ConditionalClosure2(1, env, globals));
			}
		}
		/// <summary>
		/// For (a b c), z1124497 is bound to a, z1125029 to b if b passes the z1125119 type check,
		/// and m124762 to the segment (c). Lists of fewer than two elements, or a failed type
		/// check, give the empty stream. For (a b), the segment is empty.
		/// </summary>
		public  override Flowable match(Compound exp, Environment env, Globals globals)
		{
            Frame cframe = PairFrame.nil;
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(z1124411.z1124497, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
					if(exp != Compound.nil)
					{
						if(!AMHelper.isType(z1124411.z1125119, exp.car, env, globals))
                            return KStream.theEmptyStream;
						cframe = cframe.addBinding(new Binding(z1124411.z1125029, exp.car));
						exp = exp.cdr;
					}
					else
					{
						return KStream.theEmptyStream;
					}
					return this.AddTypeSegmentBinding(exp, exp, cframe, env, globals);
		}
		public Flowable AddTypeSegmentBinding(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(z1124411.m124762, new SegmentAtom(exp, Compound.nil)));
			return cframe;
		}
	}
}
