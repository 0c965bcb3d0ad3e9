/*
 * Binds an object built on ShadowsModifier in an environment, under a caller-chosen symbol and
 * under RuleModifier. Its match accepts only the empty list. execbody, on an environment that is
 * not yet initialized, defines ResTo as an OrPrimitivesResTo closure, and that closure does the
 * work when applied.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_pckfdu_pckfdu_efdmbsbujpot1_mtq
{
	using System;
	
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.exceptions;
	using Zenletia.Kablok.Runtime.evaluator;
	using real = System.Double;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using integer = System.Int64;
	
	
	[Serializable()]public class OrPrimitives : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor
	{
		/// <summary>
		/// Gives back defineVariable's return value. Together with the constructor's RuleModifier
		/// binding, the instance ends up under two names.
		/// </summary>
		static public Zenletia.Kablok.Runtime.evaluator.streams.Flowable define(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return (env.defineVariable(functor, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new OrPrimitives(env, globals)));
		}
		public override void  execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// No ResTo is defined when env already reports that it is initialized.
			if (!env.IsInitialized())
			{
				env.defineMethod(ParserSymbols.ResTo, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new OrPrimitivesResTo(0, env, globals));
			}
		}
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Compound.nil gives PairFrame.nil with no bindings. A list like (a) gives
			// KStream.theEmptyStream.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame result = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return (result);
			}
			return (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
		}
		
		public OrPrimitives(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g):base(ParserSymbols.ShadowsModifier)
		{
			this.env = e;
			this.globals = g;
			this.type = ParserSymbols.RuleModifier;
			// Each instance constructed rebinds RuleModifier in e to itself, whether or not define
			// created it.
			e.defineVariable(ParserSymbols.RuleModifier, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) this);
		}
	}
}
