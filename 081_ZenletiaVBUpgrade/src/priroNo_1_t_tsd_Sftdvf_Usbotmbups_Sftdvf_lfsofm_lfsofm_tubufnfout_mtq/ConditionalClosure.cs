/*
 * Defines a closure whose no-argument call assembles a catch clause. It reads IsExcep, builds the
 * Segment result with or without CatchException, appends the CatchStatement, and applies
 * CatchTarget to that list. A call with arguments goes through the same exp fallback as the other
 * closures: the empty stream, the symbol itself, or an exception.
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
	public class ConditionalClosure:ClosureAtom
	{
		public int closureid=0;
		public Flowable Body(Environment env,Globals globals)
		{
			{
				// The head of IsExcep is compared by reference with Globals.FALSE. When it is
				// FALSE, Segment is applied to no arguments; otherwise Segment gets a one-element
				// list holding CatchException. Either result has a one-element CatchStatement list
				// appended to it before CatchTarget is applied.
				var InlineAssignHelper = env.lookupVariable(ParserSymbols.CatchTarget).apply(((object)env.lookupVariable(ParserSymbols.IsExcep).getHead() == (object)Globals.FALSE?env.lookupVariable(ParserSymbols.Segment).apply(Compound.nil,(Flowable)null,globals):env.lookupVariable(ParserSymbols.Segment).apply(env.lookupVariable(ParserSymbols.CatchException).crossCons(Compound.nil),(Flowable)null,globals)).crossAppend(env.lookupVariable(ParserSymbols.CatchStatement).crossCons(Compound.nil)),(Flowable)null,globals);
				return InlineAssignHelper;
			}
		}
		public ConditionalClosure(int cid,Environment env,Globals globals)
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
			return new ConditionalClosure(closureid,env,null);
		}
	}
}
