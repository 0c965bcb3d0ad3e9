/*
 * Provides the two method bodies that ListSyntaxConstructor installs, selected by closureid. Id 0
 * returns the ToType binding; id 1 rebuilds an expression from Expr, FromType and ToType through
 * CastArrowKeyword. Both read those variables from the environment captured at construction,
 * opened over an empty frame because neither takes arguments. A non-empty argument list falls
 * through to the shared mismatch handling.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_fyqsfttjpot_mtq
{
	[Serializable]
	public class SegmentMapClosure : ClosureAtom
	{
		public Flowable ExpandSegments(Environment env, Globals globals)
		{
			// Expr goes through ParenKeyword only when NumberP holds and Expr is less than zero,
			// so -3 is wrapped while 3 or a non-number passes as is. CastArrowKeyword then
			// receives that value, the elements of FromType and finally ToType; for Expr 5,
			// segment (a b) and ToType c the list is (5 a b c).
			return env.lookupVariable(ExpressionSymbols.CastArrowKeyword).apply((((((env.lookupVariable(ExpressionSymbols.NumberP).apply(env.lookupVariable(ExpressionSymbols.Expr).crossCons(Compound.nil), null, globals).getHead()) == Globals.FALSE) ? Globals.FALSE : env.lookupVariable(ExpressionSymbols.LessThanSymbol).apply(env.lookupVariable(ExpressionSymbols.Expr).crossCons(((Sexp)AtomConstants.Zero).crossCons(Compound.nil)), null, globals)).getHead() == Globals.FALSE) ? env.lookupVariable(ExpressionSymbols.Expr) : env.lookupVariable(ExpressionSymbols.ParenKeyword).apply(env.lookupVariable(ExpressionSymbols.Expr).crossCons(Compound.nil), null, globals)).crossCons(env.lookupVariable(ExpressionSymbols.FromType).crossAppend(env.lookupVariable(ExpressionSymbols.ToType).crossCons(Compound.nil))), null, globals);
		}

		public Flowable LookupResult(Environment env, Globals globals)
		{
			return env.lookupVariable(ExpressionSymbols.ToType);
		}

		public int closureid = 0;

		public SegmentMapClosure(int cid, Environment env, Globals globals) : base(env)
		{
			this.closureid = cid;
		}

		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			Flowable flowable = null;
			switch (closureid)
			{
			// Id 1 serves as the ResTo body and id 0 as the ExpressionType body in
			// ListSyntaxConstructor.
			case 1:
				if (args == Compound.nil)
				{
					flowable = new Frame[]
					{
						PairFrame.nil
					}[0];
					result = ExpandSegments(env.adjoin((Frame)flowable.getHead()), globals);
				}
				else
				{
					flowable = KStream.theEmptyStream;
				}
				break;
			case 0:
				if (args == Compound.nil)
				{
					flowable = new Frame[]
					{
						PairFrame.nil
					}[0];
					result = LookupResult(env.adjoin((Frame)flowable.getHead()), globals);
				}
				else
				{
					flowable = KStream.theEmptyStream;
				}
				break;
			}
			// On a mismatch, a CallXOperator caller gets the empty stream, a symbol comes back
			// unchanged, and any other expression raises OutOfTheLanguageException.
			if (flowable == KStream.theEmptyStream)
			{
				if (exp == ExpressionSymbols.CallXOperator)
				{
					result = KStream.theEmptyStream;
				}
				else if (exp is SymbolAtom)
				{
					result = exp;
				}
				else
				{
					throw new OutOfTheLanguageException(exp);
				}
			}
			return result;
		}

		public override ClosureAtom getcopy(Environment env)
		{
			// Keeping the id makes the copy run the same body against the new environment; the
			// constructor ignores globals.
			return new SegmentMapClosure(this.closureid, env, null);
		}
	}
}
