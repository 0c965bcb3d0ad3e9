/*
 * Implements a one-argument closure for the evaluator. Applying it binds the single argument to
 * SymbolAtomCatalog.ESymbol in a new frame over the captured environment, then makes a curried
 * call. The function bound to Segment receives a cached one-element list. Its result goes to the
 * function bound to LogWasNotUpgradedFunc, and whatever that returns is applied to the argument.
 */
namespace Zenletia.VBUpgrade.Maps 
{
	using System;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	
	[Serializable]
	public class SSDataWidgets_B_CSSButton_ButtonBitmapID : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		public SSDataWidgets_B_CSSButton_ButtonBitmapID(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : base(env)
		{
		}
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Environment envEvaluated1 = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream1 = CreateBitmapIdArgFrame(args, envEvaluated1, globals);
			// Zero arguments, or more than one, come back as the shared empty stream, so the call
			// fails here before any lookup runs.
			if (stream1 == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				throw new System.Exception("Map out the language");
			}

			// The frame must be adjoined before the lookups, because the final ESymbol lookup
			// reaches the argument only through it.
			envEvaluated1 = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)stream1.getHead());
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable lookupHead1 = envEvaluated1.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECPquTfu_drarovel.SymbolAtomCatalog.LogWasNotUpgradedFunc);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable lookupHead2 = envEvaluated1.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECPquTfu_drarovel.SymbolAtomCatalog.Segment);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound quote2;
			// The list is built once and then shared. The first call wraps
			// UpgradeMappingTable.m4020 in a list ending in Compound.nil and stores it in z14021,
			// and later calls from any instance reuse that same object.
			if (Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECPquTfu_drarovel.UpgradeMappingTable.z14021 != null)
				quote2 = Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECPquTfu_drarovel.UpgradeMappingTable.z14021;
			else
			{
				quote2 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECPquTfu_drarovel.UpgradeMappingTable.m4020, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
				Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECPquTfu_drarovel.UpgradeMappingTable.z14021 = quote2;
			}

			// C# evaluates this left to right, so Segment runs first, then LogWasNotUpgradedFunc,
			// then the ESymbol lookup. For args (x), the last call receives x consed onto nil.
			return lookupHead1.apply(lookupHead2.apply(quote2, null, globals).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).apply(envEvaluated1.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECPquTfu_drarovel.SymbolAtomCatalog.ESymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
			
		}
		/// <summary>
		/// Checks arity and builds the frame in one step: (x) gives a frame binding ESymbol to x,
		/// while () and (x y) give KStream.theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CreateBitmapIdArgFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame framew1 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// The negated test holds only when exp is non-empty and its cdr is nil, that is, a
			// one-element list.
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				framew1 = framew1.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECPquTfu_drarovel.SymbolAtomCatalog.ESymbol, exp.car));
				return framew1;
			}

			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
}
