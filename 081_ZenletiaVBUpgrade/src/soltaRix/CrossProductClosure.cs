/*
 * Closure pair for SegmentConstructor, which installs id 0 as ExpressionType and id 1 as ResTo.
 * closureid 1 applies FormGetFieldResult to a list built from Form, the RecordRef segment and
 * FieldName; closureid 0 applies ObjectTypeKey to no arguments. Neither closure takes arguments,
 * so a non-empty argument list falls back on the call expression.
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
	public class CrossProductClosure : ClosureAtom
	{
		public Flowable BuildCrossProduct(Environment env, Globals globals)
		{
			// RecordRef is joined with crossAppend rather than crossCons, unlike Form and
			// FieldName, because SegmentConstructor.MatchSegment binds it to a segment.
			return env.lookupVariable(SymbolCatalog.FormGetFieldResult).apply(env.lookupVariable(SymbolCatalog.Form).crossCons(env.lookupVariable(SymbolCatalog.RecordRef).crossAppend(env.lookupVariable(SymbolCatalog.FieldName).crossCons(Compound.nil))), null, globals);
		}
		public Flowable ApplyToEmpty(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.ObjectTypeKey).apply(Compound.nil, null, globals);
		}
		public int closureid = 0;
		public CrossProductClosure(int cid, Environment env, Globals globals) : base(env)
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
						// The body runs in the closure's environment adjoined with the empty
						// frame's head, since no parameters are bound.
						x = BuildCrossProduct(env.adjoin(fenv.getHead()), globals);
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
			return new CrossProductClosure(closureid, env, null);
		}
	}
}
