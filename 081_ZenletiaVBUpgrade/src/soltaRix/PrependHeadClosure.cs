/*
 * Closures installed by HeadConstructor. closureid 1 applies the FormFieldTouchedResult value to a
 * one-item list holding Field, and closureid 0 applies BooleanKey to no arguments. Both accept
 * only an empty argument list. Otherwise apply returns the empty stream for a CallxOperator call,
 * returns the expression itself for a symbol, or throws OutOfTheLanguageException.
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
	public class PrependHeadClosure : ClosureAtom
	{
		public Flowable PrependHead(Environment env, Globals globals)
		{
			// Field is the value that HeadConstructor.match bound from the sole element of the
			// matched list.
			return env.lookupVariable(SymbolCatalog.FormFieldTouchedResult).apply(env.lookupVariable(SymbolCatalog.Field).crossCons(Compound.nil), null, globals);
		}
		public Flowable ApplyToEmpty(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.BooleanKey).apply(Compound.nil, null, globals);
		}
		public int closureid = 0;
		public PrependHeadClosure(int cid, Environment env, Globals globals) : base(env)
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
					if (args == Compound.nil)
					{
						fenv = PairFrame.nil;
						x = PrependHead(env.adjoin(fenv.getHead()), globals);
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
				// A CallxOperator call gets the empty stream, so the failed application yields no
				// results rather than a value.
				if (exp == SymbolCatalog.CallxOperator)
				{
					x = KStream.theEmptyStream;
				}
				else if (exp is SymbolAtom)
				{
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
			// Only closureid is carried over; the constructor doesn't store globals, so null is
			// passed.
			return new PrependHeadClosure(closureid, env, null);
		}
	}
}
