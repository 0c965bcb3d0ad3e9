/*
 * Defines a closure that, when called with no arguments, applies the FinallyTarget value to a
 * one-element list holding the CatchStatement value. Both are looked up in the environment
 * extended by a fresh frame.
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
	public class CallClosure:ClosureAtom
	{
		public int closureid=0;
		public Flowable Body(Environment env,Globals globals)
		{
			{
				var InlineAssignHelper = env.lookupVariable(ParserSymbols.FinallyTarget).apply(env.lookupVariable(ParserSymbols.CatchStatement).crossCons(Compound.nil),(Flowable)null,globals);
				return InlineAssignHelper;
			}
		}
		public CallClosure(int cid,Environment env,Globals globals)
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
				// This is an identity check against Compound.nil, so only an empty argument list
				// reaches the body. Any argument, even a single one, sets f to the empty stream
				// and passes control to the exp check below.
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
				// When arguments were given, a CallXOperator exp gives the empty stream, any other
				// symbol comes back unchanged, and every other expression raises
				// OutOfTheLanguageException.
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
			return new CallClosure(closureid,env,null);
		}
	}
}
