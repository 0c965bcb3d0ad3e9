/*
 * Builds a type constructor keyed by PrivateModifier and defines it under RuleModifier from the
 * constructor and under the functor given to Define. In an environment that is not yet
 * initialized, execbody binds ResTo to a PrivateModifierClosure with id 0. match returns the nil
 * frame for the empty compound and the empty stream for all others.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_pckfdu_pckfdu_efdmbsbujpot1_mtq
{
	[Serializable()]
	public class LetPrimitives : TypeConstructor
	{
		public static Flowable Define(SymbolAtom functor, Environment env, Globals globals)
		{
			return env.defineVariable(functor, new LetPrimitives(env,globals));
		}
		
		public override void execbody(Environment env, Globals globals)
		{
			if (!env.IsInitialized())
			{
				// The closure captures this env, and its apply later extends that env when it is
				// called with nil arguments.
				env.defineMethod(ParserSymbols.ResTo, new PrivateModifierClosure(0, env, globals));
			}
		}
		
		public override Flowable match(Compound exp, Environment env, Globals globals)
		{
			Frame result = PairFrame.nil;
			if (exp == Compound.nil)
				return result;
			else
				return KStream.theEmptyStream;
		}
		
		public LetPrimitives(Environment e, Globals g) : base(ParserSymbols.PrivateModifier)
		{
			this.env = e;
			this.globals = g;
			this.type = ParserSymbols.RuleModifier;
			// Every construction defines RuleModifier in e as a side effect, even when the
			// instance is never passed to Define.
			e.defineVariable(ParserSymbols.RuleModifier, this);
		}
		
	}


}
