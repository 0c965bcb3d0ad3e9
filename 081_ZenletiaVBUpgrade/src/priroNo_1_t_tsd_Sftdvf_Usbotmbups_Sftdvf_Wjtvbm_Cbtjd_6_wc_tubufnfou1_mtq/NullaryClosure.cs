/*
 * Serves the two no-argument methods set up by NilMatchConstructor. Id 0 returns the End keyword
 * atom. Id 1 looks up VbEndArrow in the closure's environment and applies it to the empty list.
 * apply runs a body only when args is the empty list and otherwise answers from exp. getcopy
 * produces the same behaviour bound to a different environment.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using VbSyntaxSymbols = Zenletia.VBUpgrade.VbRescueTranslator.VbSyntaxSymbols;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_Wjtvbm_Cbtjd_6_wc_tubufnfou1_mtq 
{
	[Serializable]
	public class NullaryClosure: ClosureAtom
	{
		/// <summary>
		/// 0 selects ReturnConstant and 1 selects ResolveNullary; any other value makes apply
		/// return null.
		/// </summary>
		public int closureid = 0;
		public NullaryClosure(int cid, Environment env, Globals globals):
			base(env)
		{
			closureid = cid;
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			Flowable frame = null; 
			var flag = false;
			switch(closureid)
			{
				case 1:
					{
						// For example, args () runs the body, while (x) leaves frame as the empty
						// stream.
						flag = !(args == Compound.nil);
						if (!flag)
						{
							frame = PairFrame.nil;
							result = ResolveNullary(env.adjoin((Frame) frame.getHead()), globals);
						}
						else
						{
							frame = KStream.theEmptyStream;
						}
						break;
					}
				case 0:
					{
						flag = !(args == Compound.nil);
						if (!flag)
						{
							frame = PairFrame.nil;
							result = ReturnConstant(env.adjoin((Frame) frame.getHead()), globals);
						}
						else
						{
							frame = KStream.theEmptyStream;
						}
						break;
					}
			}
			flag = !(frame == KStream.theEmptyStream);
			if (!flag)
			{
				// When the arguments did not match, CallXOperator yields no results, a plain
				// symbol is returned as is, and other expressions throw.
				flag = !(exp == VbSyntaxSymbols.CallXOperator);
				if (!flag)
				{
					result = KStream.theEmptyStream;
				}
				else
				{
					flag = !(exp is SymbolAtom);
					if (!flag)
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
			return new NullaryClosure(this.closureid, env, null);
		}
		public Flowable ResolveNullary(Environment env, Globals globals)
		{
			// Passes no arguments, and null for exp, to the function found under VbEndArrow.
			return env.lookupVariable(VbSyntaxSymbols.VbEndArrow).apply(Compound.nil, null, globals);
		}
		public Flowable ReturnConstant(Environment env, Globals globals)
		{
			return VisualBasicKeywordAtoms.EndAtom;
		}
	}
}
