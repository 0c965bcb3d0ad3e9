/*
 * Registers a type constructor of type RLogicExpression whose match accepts only one-element lists
 * and binds that element to Field. Install binds the functor to a new instance. execbody attaches
 * PrependHeadClosure 0 as ExpressionType and 1 as ResTo while the environment is not initialized.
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
	public class HeadConstructor : TypeConstructor
	{
		public static Flowable Install(SymbolAtom functor, Environment env, Globals globals)
		{
			return env.defineVariable(functor, new HeadConstructor(env, globals));
		}
		public override void execbody(Environment env, Globals globals)
		{
			if (!env.IsInitialized())
			{
				env.defineMethod(SymbolCatalog.ExpressionType, new PrependHeadClosure(0, env, globals));
				env.defineMethod(SymbolCatalog.ResTo, new PrependHeadClosure(1, env, globals));
			}
		}
		public override Flowable match(Compound exp, Environment env, Globals globals)
		{
			Frame nframe = PairFrame.nil;
			// This is true only when exp is non-empty and its tail is nil: (x) binds Field=x,
			// while () and (x y) give the empty stream.
			if ((exp == Compound.nil || exp.cdr != Compound.nil) == false)
			{
				nframe = nframe.addBinding(new Binding(SymbolCatalog.Field, exp.car));
				return nframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public HeadConstructor(Environment e, Globals g) : base(SymbolCatalog.FormFieldTouched)
		{
			env = e;
			globals = g;
			type = SymbolCatalog.RLogicExpression;
			// The constructor also binds RLogicExpression to this instance in the given
			// environment.
			e.defineVariable(SymbolCatalog.RLogicExpression, this);
		}
	}
}
