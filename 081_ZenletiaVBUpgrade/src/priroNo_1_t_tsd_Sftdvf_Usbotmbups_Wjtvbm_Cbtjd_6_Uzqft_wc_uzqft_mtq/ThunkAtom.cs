/*
 * Wraps a no-argument call of whatever IntegerQKeyword is bound to as a closure. apply runs it for
 * id 0 when the argument list is empty, and otherwise falls back like the other closures here.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_uzqft_mtq
{
	[Serializable()]
	public class ThunkAtom : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		public int closureid = 0;
		public ThunkAtom(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
		{
			closureid = cid;
		}
		/// <summary>
		/// Looks up IntegerQKeyword in the extended environment and applies it to the empty list
		/// with no expression, returning its result unchanged.
		/// </summary>
		public Flowable InvokeThunkVariable(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.IntegerQKeyword).apply((Compound) Compound.nil, null, globals);
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable a = null;
			Flowable b = null;
			int c = closureid;
			if (c == 0)
			{
				if (args == Compound.nil)
				{
					b = PairFrame.nil;
					a = InvokeThunkVariable(env.adjoin((Frame) b.getHead()), globals);
				}
				else
				{
					b = KStream.theEmptyStream;
				}
			}
			// A non-empty argument list marks a failed match: exp equal to Callxoperator gives the
			// empty stream, any other symbol is returned itself, and anything else throws
			// OutOfTheLanguageException. An id other than 0 returns null.
			if (b ==  KStream.theEmptyStream)
			{
				if (exp == SymbolCatalog.Callxoperator)
				{
					a = KStream.theEmptyStream;
				}
				else
				{
					if (exp is SymbolAtom)
					{
						a = exp;
					}
					else
					{
						throw new OutOfTheLanguageException(exp);
					}
				}
			}
			return a;
		}
		public override ClosureAtom getcopy(Environment env)
		{
			return new ThunkAtom(closureid, env, null);
		}
	}
}
