/*
 * Defines a closure that, when called with no arguments, builds a try construct. It applies the
 * TryTarget value to a list made of the TryStatement value followed by the result of applying
 * Catches to the CatchGroup segment. A call with arguments falls back to a check of exp: the
 * CallXOperator symbol yields the empty stream, another symbol is returned as is, and anything
 * else throws.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_tubufnfout_mtq
{
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.exceptions;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.utils;
	using Zenletia.Kablok.Runtime.matcher;
	[System.Serializable]
	public class AppendClosure3:ClosureAtom
	{
		public int closureid=0;
		public Flowable Body(Environment env,Globals globals)
		{
			{
				// The steps run inside out: CatchGroup is appended onto nil and passed to Catches
				// first, that result is consed after TryStatement, and the whole list then goes to
				// TryTarget.
				var InlineAssignHelper = env.lookupVariable(ParserSymbols.TryTarget).apply(env.lookupVariable(ParserSymbols.TryStatement).crossCons(env.lookupVariable(ParserSymbols.Catches).apply(env.lookupVariable(ParserSymbols.CatchGroup).crossAppend(Compound.nil),(Flowable)null,globals).crossCons(Compound.nil)),(Flowable)null,globals);
				return InlineAssignHelper;
			}
		}
		public AppendClosure3(int cid,Environment env,Globals globals)
			:base(env)
		{
			closureid = cid;
		}
		public override Flowable apply(Compound args,Flowable exp,Globals globals)
		{
			Flowable returnResult=null;
			Flowable f=null;
			switch ((int)closureid)
			{
				case 0:
				if ((object)args == (object)Compound.nil)
				{
					f = PairFrame.nil;
					return Body(env.adjoin((Frame)f.getHead()), globals);
				}
				else
				{
					f = KStream.theEmptyStream;
				}
				break;
			}
			if (f == KStream.theEmptyStream)
			{
				if (exp == ParserSymbols.CallXOperator)
				{
					return KStream.theEmptyStream;
				}
				else if (exp is SymbolAtom)
				{
					return exp;
				}
				else
				{
					throw new OutOfTheLanguageException(exp);
				}
			}
			return returnResult;
		}
		public override ClosureAtom getcopy(Environment env)
		{
			return new AppendClosure3(closureid, env, null);
		}
	}
}
