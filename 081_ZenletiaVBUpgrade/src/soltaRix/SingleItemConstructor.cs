/*
 * Registers a type constructor of type RObjectExpression whose match accepts only one-element
 * lists and binds that element to FormName. Install binds the functor to a new instance. execbody
 * adds SingletonListClosure 0 as ExpressionType and 1 as ResTo, but only while the environment is
 * uninitialized.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.utils;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
namespace Zenletia.VBUpgrade.soltaRix
{
	[Serializable()]
	public class SingleItemConstructor : TypeConstructor
	{
		public static Flowable Install(SymbolAtom functor, Environment env, Globals globals)
		{
			return env.defineVariable(functor, new SingleItemConstructor(env, globals));
		}
		public override void execbody(Environment env, Globals globals)
		{
			if (!env.IsInitialized())
			{
				env.defineMethod(SymbolCatalog.ExpressionType, new SingletonListClosure(0, env, globals));
				env.defineMethod(SymbolCatalog.ResTo, new SingletonListClosure(1, env, globals));
			}
		}
		public override Flowable match(Compound exp, Environment env, Globals globals)
		{
			Frame nframe = PairFrame.nil;
			// This holds when exp is non-empty with a nil tail: (f) binds FormName=f, while () or
			// (f g) gives the empty stream, meaning no match.
			if ((exp == Compound.nil || exp.cdr != Compound.nil) == false)
			{
				nframe = nframe.addBinding(new Binding(SymbolCatalog.FormName, exp.car));
				return nframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public SingleItemConstructor(Environment e, Globals g) : base(SymbolCatalog.FormGetCurrentGrid)
		{
			env = e;
			globals = g;
			type = SymbolCatalog.RObjectExpression;
			// The instance is also bound to RObjectExpression in the given environment.
			e.defineVariable(SymbolCatalog.RObjectExpression, this);
		}
	}
}
