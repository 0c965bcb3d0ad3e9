/*
 * Defines a type constructor registered under RCatchStatement that matches an expression list of
 * exactly one element of type RStatement and binds that element to CatchStatement. Its execbody
 * installs a CallClosure as the ResTo method when the environment reports that it is not
 * initialized, so a matched value resolves through FinallyTarget.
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
	public class OneArgTypeConstructor:TypeConstructor
	{
		public static Flowable Define(SymbolAtom functor,Environment env,Globals globals)
		{
			{
				var InlineAssignHelper = env.defineVariable(functor,(Flowable)new OneArgTypeConstructor(env,globals));
				return InlineAssignHelper;
			}
		}
		public override void execbody(Environment env,Globals globals)
		{
			if (!env.IsInitialized())
			{
				env.defineMethod(ParserSymbols.ResTo,(Flowable)new CallClosure(0,env,globals));
			}
		}
		public override Flowable match(Compound exp,Environment env,Globals globals)
		{
			Frame cframe=PairFrame.nil;
			// Rejects nil and any list whose cdr is not nil, so only one-element lists go on. For
			// example, (s) passes, while () and (s t) give the empty stream.
			if ((object)exp == (object)Compound.nil || !((object)exp.cdr == (object)Compound.nil))
			{
				return KStream.theEmptyStream;
			}
			if (!AMHelper.isType(ParserSymbols.RStatement,exp.car,env,globals))
			{
				return KStream.theEmptyStream;
			}
			cframe=cframe.addBinding(new Binding(ParserSymbols.CatchStatement,(Flowable)exp.car));
			return cframe;
		}
		public OneArgTypeConstructor(Environment e,Globals g)
			:base(ParserSymbols.Finally)
		{
			env = e;
			globals = g;
			type = ParserSymbols.RCatchStatement;
			e.defineVariable(ParserSymbols.RCatchStatement,(Flowable)this);
		}
	}
}
