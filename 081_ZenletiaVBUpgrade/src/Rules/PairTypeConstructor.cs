/*
 * Defines a type constructor that matches two-element compounds and binds their parts to A and B.
 * Construction registers the instance under VbOperation in the given environment, and Declare also
 * binds it to a functor. execbody fills an environment with three pattern-match methods, a Type
 * variable and the solutions of two properties.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.environments;
using System.Xml.Serialization;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
namespace Zenletia.VBUpgrade.Rules
{
	[Serializable]
	public class PairTypeConstructor : TypeConstructor
	{
		public static Flowable Declare(SymbolAtom functor, Environment env, Globals globals)
		{
			return env.defineVariable(functor, new PairTypeConstructor(env, globals));
		}
		override public void execbody(Environment env, Globals globals)
		{
			// The three methods are added only on the first run, while Type and both properties
			// are set on every call.
			if (!env.IsInitialized())
			{
				env.defineMethod(CommonSymbols.GetStr, new PatternMatchClosure(0, env, globals));
				env.defineMethod(CommonSymbols.ConstExpression, new PatternMatchClosure(1, env, globals));
				env.defineMethod(CommonSymbols.ToRes, new PatternMatchClosure(2, env, globals));
			}
			// Type holds the result of applying the AmpBoolean value to nil with a null second
			// argument.
			env.defineVariable(CommonSymbols.Type, env.lookupVariable(CommonSymbols.AmpBoolean).apply(Compound.nil, null, globals));
			new TypedProperty(env, globals).forceAllSolutions();
			new ValueProperty(env, globals).forceAllSolutions();
		}
		override public Flowable match(Compound exp, Environment env, Globals globals)
		{
			Frame result = PairFrame.nil;
			// For example, (x y) gives a frame with A=x and B=y, while (x) or (x y z) gives the
			// empty stream, so nothing is bound.
			if (exp.Length() == 2)
			{
				result = result.addBinding(new Binding(CommonSymbols.A, exp.car));
				exp = exp.cdr;
				result = result.addBinding(new Binding(CommonSymbols.B, exp.car));
				exp = exp.cdr;
				return result;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public PairTypeConstructor(Environment e, Globals g) : base(CommonSymbols.AmpIs)
		{
			env = e;
			globals = g;
			type = CommonSymbols.VbOperation;
			// This binds VbOperation in e to this instance, so Declare makes it reachable under
			// both that name and its functor.
			e.defineVariable(CommonSymbols.VbOperation, this);
		}
	}
}
