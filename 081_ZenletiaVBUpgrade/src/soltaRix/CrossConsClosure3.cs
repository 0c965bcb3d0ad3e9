/*
 * A parameterless closure: applied with no arguments, it looks up FormSetInputFontResult and
 * applies it to an argument list built from the FormWindowPath and Font values. When the arguments
 * don't fit, apply falls back on the call expression.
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
	public class CrossConsClosure3 : ClosureAtom
	{
		public Flowable ApplyCrossCons(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.FormSetInputFontResult).apply(env.lookupVariable(SymbolCatalog.FormWindowPath).crossCons(env.lookupVariable(SymbolCatalog.Font).crossCons(Compound.nil)), null, globals);
		}
		public int closureid = 0;
		public CrossConsClosure3(int cid, Environment env, Globals globals) : base(env)
		{
			closureid = cid;
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable x = null;
			Flowable fenv = null;
			switch (closureid)
			{
				case 0:
					// Only an empty argument list matches; any argument sets fenv to the empty
					// stream, so the fallback below runs.
					if (args == Compound.nil)
					{
						fenv = PairFrame.nil;
						x = ApplyCrossCons(env.adjoin(fenv.getHead()), globals);
					}
					else
					{
						fenv = KStream.theEmptyStream;
					}
					break;
			}
			// When the match fails, a CallxOperator call gives the empty stream and a symbol is
			// returned unchanged. Anything else is outside the language and throws.
			if (fenv == KStream.theEmptyStream)
			{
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
			return new CrossConsClosure3(closureid, env, null);
		}
	}
}
