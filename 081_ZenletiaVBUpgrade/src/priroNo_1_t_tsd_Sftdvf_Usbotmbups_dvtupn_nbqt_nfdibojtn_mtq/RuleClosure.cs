/*
 * Maps a one-element argument list holding a short, int, long or single type atom to the result of
 * the matching keyword closure, called with no arguments. Each instance tries only the form chosen
 * by closureid. A match yields an empty frame that is adjoined to the closure environment before
 * the keyword lookup. Failure is the shared empty stream, compared by reference, and falls back to
 * the empty stream under CallXOperator, to a symbol exp itself, or to OutOfTheLanguageException.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_dvtupn_nbqt_nfdibojtn_mtq
{
	[System.Serializable()]
	public class RuleClosure:ClosureAtom
	{
		/// <summary>
		/// Succeeds with an empty frame only for a list of exactly one element equal to the
		/// single-type atom; an empty list, extra elements or another atom give the empty stream.
		/// </summary>
		public Flowable MatchFormThree(Compound exp,Environment env,Globals globals)
		{
			Frame frame = PairFrame.nil;
			if (! (ReferenceEquals(exp, Compound.nil) || ! ReferenceEquals(exp.cdr, Compound.nil) || !exp.car.equalp(SyntaxAtoms.SingleTypeAtom)))
			{
				return frame;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable EvaluateFormThree(Environment env,Globals globals)
		{
			// The keyword closure receives no arguments and a null exp.
			return env.lookupVariable(CustomMappingSymbols.SingleKeyword).apply(Compound.nil,null,globals);
		}

		/// <summary>
		/// Same test as MatchFormThree, against the long-type atom.
		/// </summary>
		public Flowable MatchFormTwo(Compound exp,Environment env,Globals globals)
		{
			Frame frame = PairFrame.nil;
			if (! (ReferenceEquals(exp, Compound.nil) || ! ReferenceEquals(exp.cdr, Compound.nil) || !exp.car.equalp(SyntaxAtoms.LongTypeAtom)))
			{
				return frame;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable EvaluateFormTwo(Environment env,Globals globals)
		{
			return env.lookupVariable(CustomMappingSymbols.LongKeyword).apply(Compound.nil,null,globals);
		}

		/// <summary>
		/// Same test, against the int-type atom.
		/// </summary>
		public Flowable MatchFormOne(Compound exp,Environment env,Globals globals)
		{
			Frame frame = PairFrame.nil;
			if (! (ReferenceEquals(exp, Compound.nil) || ! ReferenceEquals(exp.cdr, Compound.nil) || !exp.car.equalp(SyntaxAtoms.IntTypeAtom)))
			{
				return frame;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable EvaluateFormOne(Environment env,Globals globals)
		{
			return env.lookupVariable(CustomMappingSymbols.IntegerKeyword).apply(Compound.nil,null,globals);
		}

		/// <summary>
		/// Same test, against the short-type atom.
		/// </summary>
		public Flowable MatchFormZero(Compound exp,Environment env,Globals globals)
		{
			Frame frame = PairFrame.nil;
			if (! (ReferenceEquals(exp, Compound.nil) || ! ReferenceEquals(exp.cdr, Compound.nil) || !exp.car.equalp(SyntaxAtoms.ShortTypeAtom)))
			{
				return frame;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable EvaluateFormZero(Environment env,Globals globals)
		{
			return env.lookupVariable(CustomMappingSymbols.ShortKeyword).apply(Compound.nil,null,globals);
		}

		public int closureid = 0;

		public RuleClosure(int cid, Environment env, Globals globals) : base(env)
		{
			closureid = cid;
		}

		public override Flowable apply(Compound args,Flowable exp,Globals globals)
		{
			Flowable result = null;
			Flowable result1 = null;
			// Id 3 is single, 2 long, 1 int and 0 short; any other id matches no case, leaves
			// result1 null and returns null.
			switch (closureid)
			{
				case 3: 
					result1 = MatchFormThree(args, env, globals);
					if (!ReferenceEquals(result1, KStream.theEmptyStream))
					{
						result = EvaluateFormThree(env.adjoin((Frame) result1.getHead()), globals);
					}
					break;
				case 2: 
					result1 = MatchFormTwo(args, env, globals);
					if (!ReferenceEquals(result1, KStream.theEmptyStream))
					{
						result = EvaluateFormTwo(env.adjoin((Frame) result1.getHead()), globals);
					}
					break;
				case 1: 
					result1 = MatchFormOne(args, env, globals);
					if (!ReferenceEquals(result1, KStream.theEmptyStream))
					{
						result = EvaluateFormOne(env.adjoin((Frame) result1.getHead()), globals);
					}
					break;
				case 0: 
					result1 = MatchFormZero(args, env, globals);
					if (!ReferenceEquals(result1, KStream.theEmptyStream))
					{
						result = EvaluateFormZero(env.adjoin((Frame) result1.getHead()), globals);
					}
					break;
			}
			// Only a failed match reaches here: under CallXOperator the caller gets the empty
			// stream, a symbol exp is returned as is, and anything else throws.
			if (ReferenceEquals(result1, KStream.theEmptyStream))
			{
				if (ReferenceEquals(exp, CustomMappingSymbols.CallXOperator))
				{
					result = KStream.theEmptyStream;
				}
				else
				{
					if (exp is SymbolAtom)
					{
						result = exp;
					}
					else
					{
						throw new OutOfTheLanguageException(exp);
					}
				}
			}
			return result;
		}

		public override ClosureAtom getcopy(Environment env)
		{
			// The copy keeps closureid and takes the new environment; globals is null because the
			// constructor never stores it.
			return new RuleClosure(closureid, env, null);
		}
	}
}
