/*
 * A closure that, for closureid 0, takes exactly three arguments, binds them in a fresh frame over
 * its captured environment and calls the function bound to SwitchKey with a list built from them.
 * When the arity is wrong, the expression passed in decides the outcome: the fail marker yields
 * the empty stream, a symbol is returned as is, and anything else raises
 * OutOfTheLanguageException.
 */
using System;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_efdmbsbujpot3_mtq
{
	using Binding = Zenletia.Kablok.Runtime.evaluator.environments.Binding;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using Frame = Zenletia.Kablok.Runtime.evaluator.environments.Frame;
	using PairFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame;
	using OutOfTheLanguageException = Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException;
	using ClosureAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom;
	using SymbolAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom;
	using Sexp = Zenletia.Kablok.Runtime.parser.sexpressions.Sexp;
	using Compound = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound;
	using Flowable = Zenletia.Kablok.Runtime.evaluator.streams.Flowable;
	using Globals = Zenletia.Kablok.Runtime.evaluator.Globals;
	using KStream = Zenletia.Kablok.Runtime.evaluator.streams.KStream;

	[Serializable]
	public class BindingFormClosure:ClosureAtom
	{
		public BindingFormClosure(int cid, Environment env, Globals globals):base(env)
		{
			closureid = cid;
		}

		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{

			Flowable result = null;
			Flowable stream = null;
			// Only closureid 0 has a case; for any other id, stream stays null, neither branch
			// below runs and null is returned.
			switch(closureid)
			{
				case 0:
					stream = ParseBindings(args, env, globals);
					if (!(stream == KStream.theEmptyStream))
					{
						result = BuildResult(env.adjoin((Frame) stream.getHead()), globals);
					}
					break;
			}
			if (stream == KStream.theEmptyStream)
			{
				if (exp == SymbolCatalog.FailMarker)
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
	

		public  Flowable ParseBindings(Compound exp, Environment env, Globals globals)
		{
			Frame result = PairFrame.nil;
			// For (a b c), the frame binds FirstArgKey to a, SecondArgKey to b and ThirdArgKey to
			// c; any other length gives the empty stream.
			if (exp.Length() == 3)
			{
				result  = result.addBinding(new Binding(SymbolCatalog.FirstArgKey, exp.car));
				exp = exp.cdr;
				result  = result.addBinding(new Binding(SymbolCatalog.SecondArgKey, exp.car));
				exp = exp.cdr;
				result  = result.addBinding(new Binding(SymbolCatalog.ThirdArgKey, exp.car));
				exp = exp.cdr;
				return result;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public  Flowable BuildResult(Environment env, Globals globals)
		{
			// The list passed is the first argument, the second argument, the result of calling
			// the ResultKey function with no arguments, the third argument, and ZeroValue, joined
			// with crossCons.
			return env.lookupVariable(SymbolCatalog.SwitchKey).apply(env.lookupVariable(SymbolCatalog.FirstArgKey).crossCons(env.lookupVariable(SymbolCatalog.SecondArgKey).crossCons(((Flowable) env.lookupVariable(SymbolCatalog.ResultKey)).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolCatalog.ThirdArgKey).crossCons(((Sexp) KnownSymbols.ZeroValue).crossCons(Compound.nil))))), null, globals);
		}
		
		public int closureid = 0;

		/// <summary>
		/// The copy keeps closureid but is bound to the given environment.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new BindingFormClosure(closureid, env, null);
		}
	}
}
