/*
 * Defines a closure that, when called with no arguments, appends nil to the Parametros value and
 * applies ExitTarget to the result, with lookups done in the environment extended by a fresh
 * frame. A call carrying arguments returns the empty stream for the CallXOperator symbol, returns
 * any other symbol unchanged, and throws OutOfTheLanguageException for everything else.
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
	public class ListClosure:ClosureAtom
	{
		public int closureid=0;
		public Flowable Body(Environment env,Globals globals)
		{
			{
				var InlineAssignHelper = env.lookupVariable(ParserSymbols.ExitTarget).apply(env.lookupVariable(ParserSymbols.Parametros).crossAppend(Compound.nil),(Flowable)null,globals);
				return InlineAssignHelper;
			}
		}
		public ListClosure(int cid,Environment env,Globals globals)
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
				// Only a reference-equal Compound.nil counts as no arguments. The body then runs
				// in env adjoined with the head of PairFrame.nil, cast to Frame.
				if ((object)args == (object)Compound.nil)
				{
					f=PairFrame.nil;
					return Body(env.adjoin((Frame)f.getHead()),globals);
				}
				else
				{
					f=KStream.theEmptyStream;
				}
				break;
			}
			if (f == KStream.theEmptyStream)
			{
				if (exp == ParserSymbols.CallXOperator)
				{
					return KStream.theEmptyStream;
				}
				if (exp is SymbolAtom)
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
			return new ListClosure(closureid,env,null);
		}
	}
}
