/*
 * A closure that picks one of four literal two-element argument patterns by closureid and, when
 * the argument list matches it, returns a fixed integer constant. Each Match method walks the list
 * with car/cdr and returns the empty frame PairFrame.nil on success or KStream.theEmptyStream on
 * failure. apply adjoins that frame to env and calls the paired Result method. On a failed match
 * apply falls back on exp: the CallXOperator symbol gives the empty stream, any other symbol is
 * returned, and anything else throws OutOfTheLanguageException.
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
	public class CursorFlow : ClosureAtom
	{
		/// <summary>
		/// Accepts exactly the list (0 3). The pattern holds only literals, so a match binds
		/// nothing and the returned frame stays empty.
		/// </summary>
		public Flowable MatchZeroThree(Compound exp, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Frame f = PairFrame.nil;
			// Length is checked before any car access, so the later steps never run past a shorter
			// list; (0 3 5) also fails here.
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
			if (!(exp.car.equalp(CachedConstants.ThreeInt)))
			{
				return KStream.theEmptyStream;
			}
			;
			exp = exp.cdr;
			return f;
		}
		/// <summary>
		/// Ignores env and globals. For arguments (0 3), apply yields 3.
		/// </summary>
		public Flowable ResultZeroThree(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return CachedConstants.ThreeInt;
		}
		/// <summary>
		/// Same shape as MatchZeroThree with the literals swapped, so it accepts only (3 0).
		/// </summary>
		public Flowable MatchThreeZero(Compound exp, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Frame f = PairFrame.nil;
			if (!(exp.Length() == 2))
			{
				return KStream.theEmptyStream;
			}
			;
			if (!(exp.car.equalp(CachedConstants.ThreeInt)))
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
		public Flowable ResultThreeZero(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return CachedConstants.ZeroInt;
		}
		/// <summary>
		/// Accepts only (2 2); both elements are compared with TwoInt through equalp.
		/// </summary>
		public Flowable MatchTwoTwo(Compound exp, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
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
			if (!(exp.car.equalp(CachedConstants.TwoInt)))
			{
				return KStream.theEmptyStream;
			}
			;
			exp = exp.cdr;
			return f;
		}
		public Flowable ResultTwoTwo(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return CachedConstants.TwoInt;
		}
		public Flowable MatchZeroTwo(Compound exp, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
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
			if (!(exp.car.equalp(CachedConstants.TwoInt)))
			{
				return KStream.theEmptyStream;
			}
			;
			exp = exp.cdr;
			return f;
		}
		public Flowable ResultZeroTwo(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return CachedConstants.TwoInt;
		}
		/// <summary>
		/// Selects the pattern apply tests: 3 → (0 3) gives 3, 2 → (3 0) gives 0, 1 → (2 2) gives
		/// 2, 0 → (0 2) gives 2.
		/// </summary>
		public int closureid = 0;
		public CursorFlow(int cid, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			: base(env)
		{
			closureid = cid;
		}
		/// <summary>
		/// args is tested against the pattern; exp is consulted only after that test fails.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Flowable result = (Flowable) (null);
			Flowable evaluated = (Flowable) (null);
			switch (closureid)
			{
				case 3 :  {
					evaluated = MatchZeroThree(args, env, globals);
					// Compares by reference with the shared empty-stream object, which is how each
					// Match method reports failure.
					if (evaluated != KStream.theEmptyStream) 
					{
						// getHead yields the match's frame, which is always empty here, so the
						// adjoined environment gains no bindings.
						result = ResultZeroThree(env.adjoin((Frame) (evaluated.getHead())), globals);
					}
					break;
				}
				case 2 :  {
					evaluated = MatchThreeZero(args, env, globals);
					if (evaluated != KStream.theEmptyStream) 
					{
						result = ResultThreeZero(env.adjoin((Frame) (evaluated.getHead())), globals);
					}
					break;
				}
				case 1 :  {
					evaluated = MatchTwoTwo(args, env, globals);
					if (evaluated != KStream.theEmptyStream) 
					{
						result = ResultTwoTwo(env.adjoin((Frame) (evaluated.getHead())), globals);
					}
					break;
				}
				case 0 :  {
					evaluated = MatchZeroTwo(args, env, globals);
					if (evaluated != KStream.theEmptyStream) 
					{
						result = ResultZeroTwo(env.adjoin((Frame) (evaluated.getHead())), globals);
					}
					break;
				}
			}
			// Reached after a failed match, for example closureid 1 with arguments (2 3).
			if (evaluated == KStream.theEmptyStream) 
			{
				if ((object) exp == (object) Symbols.CallXOperator)
				{
					result = KStream.theEmptyStream;
				}
				else
					if (exp is SymbolAtom)
					{
						result = exp;
					}
					else
					{
						// Any exp that is neither CallXOperator nor a symbol ends evaluation with
						// this exception.
						throw new OutOfTheLanguageException(exp);
					}
			}
			return result;
		}
		/// <summary>
		/// Rebuilds the closure with the same closureid over the given environment; globals is
		/// passed as null because the constructor does not read it.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new CursorFlow(closureid, env, null);
		}
	}
}
