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
	public class ConditionalConstructor : TypeConstructor
	{
		public static Flowable Install(SymbolAtom functor, Environment env, Globals globals)
		{
			return env.defineVariable(functor, new ConditionalConstructor(env, globals));
		}
		public override void execbody(Environment env, Globals globals)
		{
			// Because of this guard, calling execbody on an initialized environment leaves its
			// methods as they are.
			if (!env.IsInitialized())
			{
				env.defineMethod(SymbolCatalog.ExpressionType, new TripleArgTailClosure(0, env, globals));
				env.defineMethod(SymbolCatalog.ResTo, new TripleArgTailClosure(1, env, globals));
			}
		}
		public override Flowable match(Compound exp, Environment env, Globals globals)
		{
			Frame nframe = PairFrame.nil;
			// Any other length gives the empty stream, which means no match; for (g 1 2) the frame
			// binds Grid=g, I=1 and J=2.
			if (exp.Length() == 3)
			{
				nframe = nframe.addBinding(new Binding(SymbolCatalog.Grid, exp.car));
				exp = (Compound) exp.cdr;
				nframe = nframe.addBinding(new Binding(SymbolCatalog.I, exp.car));
				exp = (Compound) exp.cdr;
				nframe = nframe.addBinding(new Binding(SymbolCatalog.J, exp.car));
				exp = (Compound) exp.cdr;
				return nframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public ConditionalConstructor(Environment e, Globals g) : base(SymbolCatalog.FormGridCell)
		{
			env = e;
			globals = g;
			type = SymbolCatalog.RObjectExpression;
			e.defineVariable(SymbolCatalog.RObjectExpression, this);
		}
	}
}
