/*
 * Closures installed by SingleItemConstructor. closureid 1 applies FormGetCurrentGridResult to a
 * one-item list holding FormName, and closureid 0 applies ObjectTypeKey to no arguments. Neither
 * takes parameters, so only an empty argument list runs the body; any other list leads to the
 * fallback on the call expression.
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
	public class SingletonListClosure : ClosureAtom
	{
		public Flowable WrapInSingletonList(Environment env, Globals globals)
		{
			// FormName is the element that SingleItemConstructor.match bound, and crossCons onto
			// nil turns it into the argument list.
			return env.lookupVariable(SymbolCatalog.FormGetCurrentGridResult).apply(env.lookupVariable(SymbolCatalog.FormName).crossCons(Compound.nil), null, globals);
		}
		public Flowable ApplyToEmpty(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.ObjectTypeKey).apply(Compound.nil, null, globals);
		}
		public int closureid = 0;
		public SingletonListClosure(int cid, Environment env, Globals globals) : base(env)
		{
			closureid = cid;
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable x = null;
			Flowable fenv = null;
			switch (closureid)
			{
				case 1:
					// A non-empty argument list sets fenv to the empty stream, which signals the
					// mismatch handled below.
					if (args == Compound.nil)
					{
						fenv = PairFrame.nil;
						x = WrapInSingletonList(env.adjoin(fenv.getHead()), globals);
					}
					else
					{
						fenv = KStream.theEmptyStream;
					}
					break;
				case 0:
					if (args == Compound.nil)
					{
						fenv = PairFrame.nil;
						x = ApplyToEmpty(env.adjoin(fenv.getHead()), globals);
					}
					else
					{
						fenv = KStream.theEmptyStream;
					}
					break;
			}
			if (fenv == KStream.theEmptyStream)
			{
				if (exp == SymbolCatalog.CallxOperator)
				{
					x = KStream.theEmptyStream;
				}
				else if (exp is SymbolAtom)
				{
					// A symbol in call position is returned unchanged as the result.
					x = exp;
				}
				else
				{
					throw new OutOfTheLanguageException(exp);
				}
			}
			return x;
		}
		public override ClosureAtom getcopy(Environment env)
		{
			// The copy keeps closureid but takes the new environment, so its bodies look up
			// variables in that environment.
			return new SingletonListClosure(closureid, env, null);
		}
	}
}
