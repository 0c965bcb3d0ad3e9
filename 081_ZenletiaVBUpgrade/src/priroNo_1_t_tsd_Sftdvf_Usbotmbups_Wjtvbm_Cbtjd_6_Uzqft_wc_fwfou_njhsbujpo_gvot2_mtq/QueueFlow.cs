/*
 * A closure of the same form, holding four further literal patterns: closureid chooses one, the
 * argument list must equal it element by element, and a match returns a fixed integer. Each Match
 * method reports success with the empty PairFrame.nil and failure with KStream.theEmptyStream.
 * apply adjoins the frame to env before calling the Result method. When no match occurs, the exp
 * argument decides the outcome: the CallXOperator symbol yields the empty stream, another symbol
 * is returned unchanged, and any other value throws OutOfTheLanguageException.
 */
using System;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot2_mtq
{
	[Serializable()]
	public class QueueFlow : ClosureAtom
	{
		/// <summary>
		/// Accepts only (2 0); a list of any other length is rejected before its elements are read.
		/// </summary>
		public Flowable MatchTwoZero(Compound exp, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Frame f = PairFrame.nil;
			if (!(exp.Length() == 2))
			{
				return KStream.theEmptyStream;
			}
			;
			if (!(exp.car.equalp(CachedConstants.TwoInt)))
			{
				return KStream.theEmptyStream;
			}
			;
			exp = exp.cdr;
			if (!(exp.car.equalp(CachedConstants.ZeroInt)))
			{
				return KStream.theEmptyStream;
			}
			;
			exp = exp.cdr;
			return f;
		}
		/// <summary>
		/// The constant is fixed, so for arguments (2 0) apply yields 2.
		/// </summary>
		public Flowable ResultTwoZero(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return CachedConstants.TwoInt;
		}
		/// <summary>
		/// Accepts only (1 1), comparing each element with OneInt through equalp.
		/// </summary>
		public Flowable MatchOneOne(Compound exp, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Frame f = PairFrame.nil;
			if (!(exp.Length() == 2))
			{
				return KStream.theEmptyStream;
			}
			;
			if (!(exp.car.equalp(CachedConstants.OneInt)))
			{
				return KStream.theEmptyStream;
			}
			;
			exp = exp.cdr;
			if (!(exp.car.equalp(CachedConstants.OneInt)))
			{
				return KStream.theEmptyStream;
			}
			;
			exp = exp.cdr;
			return f;
		}
		public Flowable ResultOneOne(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return CachedConstants.OneInt;
		}
		/// <summary>
		/// Accepts only (1 0); for instance, (0 1) fails at the first comparison.
		/// </summary>
		public Flowable MatchOneZero(Compound exp, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Frame f = PairFrame.nil;
			if (!(exp.Length() == 2))
			{
				return KStream.theEmptyStream;
			}
			;
			if (!(exp.car.equalp(CachedConstants.OneInt)))
			{
				return KStream.theEmptyStream;
			}
			;
			exp = exp.cdr;
			if (!(exp.car.equalp(CachedConstants.ZeroInt)))
			{
				return KStream.theEmptyStream;
			}
			;
			exp = exp.cdr;
			return f;
		}
		public Flowable ResultOneZero(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return CachedConstants.OneInt;
		}
		/// <summary>
		/// Accepts only (0 1). It returns the same result as the (1 0) and (1 1) patterns.
		/// </summary>
		public Flowable MatchZeroOne(Compound exp, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Frame f = PairFrame.nil;
			if (!(exp.Length() == 2))
			{
				return KStream.theEmptyStream;
			}
			;
			if (!(exp.car.equalp(CachedConstants.ZeroInt)))
			{
				return KStream.theEmptyStream;
			}
			;
			exp = exp.cdr;
			if (!(exp.car.equalp(CachedConstants.OneInt)))
			{
				return KStream.theEmptyStream;
			}
			;
			exp = exp.cdr;
			return f;
		}
		public Flowable ResultZeroOne(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return CachedConstants.OneInt;
		}
		/// <summary>
		/// Maps to patterns as follows: 3 → (2 0) gives 2, 2 → (1 1) gives 1, 1 → (1 0) gives 1, 0
		/// → (0 1) gives 1.
		/// </summary>
		public int closureid = 0;
		public QueueFlow(int cid, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			: base(env)
		{
			closureid = cid;
		}
		/// <summary>
		/// Tests args against the one pattern chosen by closureid, with no attempt at the others;
		/// exp matters only on failure.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Flowable result = (Flowable) (null);
			Flowable evaluated = (Flowable) (null);
			switch (closureid)
			{
				case 3 :  {
					evaluated = MatchTwoZero(args, env, globals);
					if (evaluated != KStream.theEmptyStream) 
					{
						// The Result method receives env extended with the empty match frame and
						// does not read it.
						result = ResultTwoZero(env.adjoin((Frame) (evaluated.getHead())), globals);
					}
					break;
				}
				case 2 :  {
					evaluated = MatchOneOne(args, env, globals);
					if (evaluated != KStream.theEmptyStream) 
					{
						result = ResultOneOne(env.adjoin((Frame) (evaluated.getHead())), globals);
					}
					break;
				}
				case 1 :  {
					evaluated = MatchOneZero(args, env, globals);
					if (evaluated != KStream.theEmptyStream) 
					{
						result = ResultOneZero(env.adjoin((Frame) (evaluated.getHead())), globals);
					}
					break;
				}
				case 0 :  {
					evaluated = MatchZeroOne(args, env, globals);
					if (evaluated != KStream.theEmptyStream) 
					{
						result = ResultZeroOne(env.adjoin((Frame) (evaluated.getHead())), globals);
					}
					break;
				}
			}
			// This holds when the chosen pattern failed, for example closureid 3 with arguments (0
			// 2).
			if (evaluated == KStream.theEmptyStream) 
			{
				// Reference comparison, so only that exact symbol object produces the empty
				// stream.
				if ((object) exp == (object) Symbols.CallXOperator)
				{
					result = KStream.theEmptyStream;
				}
				else
					if (exp is SymbolAtom)
					{
						// Other symbols are returned as the result without evaluation.
						result = exp;
					}
					else
					{
						throw new OutOfTheLanguageException(exp);
					}
			}
			return result;
		}
		/// <summary>
		/// Gives a new closure with the same closureid bound to env; passing null for globals is
		/// harmless because the constructor ignores it.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new QueueFlow(closureid, env, null);
		}
	}
}
