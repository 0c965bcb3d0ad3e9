/*
 * Builds an object on VbFixedString and binds it in an environment under a caller-chosen symbol
 * and under RuleSpecialModifier. Unlike a match that accepts only the empty list, this one accepts
 * exactly one argument and binds it to Size. On an environment that is not yet initialized,
 * execbody installs a ValuePrimitivesResTo closure as ResTo, and that closure later reads Size to
 * make its call.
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
	
	
	[Serializable()]public class ValuePrimitives : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor
	{
		/// <summary>
		/// Returns defineVariable's result. The constructor has also bound RuleSpecialModifier, so
		/// the instance is reachable under two names.
		/// </summary>
		static public Zenletia.Kablok.Runtime.evaluator.streams.Flowable define(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return (env.defineVariable(functor, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new ValuePrimitives(env, globals)));
		}
		public override void  execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// ResTo is defined only when env is not yet initialized.
			if (!env.IsInitialized())
			{
				env.defineMethod(ParserSymbols.ResTo, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new ValuePrimitivesResTo(0, env, globals));
			}
		}
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame result = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Accepts only a one-element list, meaning exp is not nil and its cdr is nil. For (7),
			// the result is a frame binding Size to 7. For (), or for a list such as (7 8) whose
			// cdr is not nil, the result is KStream.theEmptyStream.
			if (! (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				result = result.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.Size, exp.car));
				return (result);
			}
			return (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
		}
		
		public ValuePrimitives(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g):base(ParserSymbols.VbFixedString)
		{
			this.env = e;
			this.globals = g;
			this.type = ParserSymbols.RuleSpecialModifier;
			// Runs on every construction, so RuleSpecialModifier in e is rebound to each new
			// instance.
			e.defineVariable(ParserSymbols.RuleSpecialModifier, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) this);
		}
	}
}
