/*
 * Implements a one-argument evaluator closure. The argument is bound to SymbolAtomCatalog.ESymbol
 * in a frame atop the captured environment. Segment is called on a cached one-element list,
 * LogWasNotUpgradedFunc is called on Segment's result, and the function that comes back is applied
 * to the argument. The list is created lazily in a static UpgradeMappingTable field, which all
 * instances share.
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
	public class SSDataWidgets_B_CSSButton_ButtonToColLeft : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		public SSDataWidgets_B_CSSButton_ButtonToColLeft(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : base(env)
		{
		}
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Environment envEvaluated1 = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream1 = CreateToColLeftArgFrame(args, envEvaluated1, globals);
			// The empty stream means the argument count was not one, so the call throws here
			// before any lookup or call runs.
			if (stream1 == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				throw new System.Exception("Map out the language");
			}

			// The frame must be adjoined ahead of the lookups, since the final ESymbol lookup sees
			// the argument only through it.
			envEvaluated1 = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)stream1.getHead());
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable lookupHead1 = envEvaluated1.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECPquTfu_drarovel.SymbolAtomCatalog.LogWasNotUpgradedFunc);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable lookupHead2 = envEvaluated1.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECPquTfu_drarovel.SymbolAtomCatalog.Segment);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound quote12;
			// The first call wraps UpgradeMappingTable.z14045 in a list ending in Compound.nil and
			// keeps it in m4046. Every later call, from any instance, reuses that same list.
			if (Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECPquTfu_drarovel.UpgradeMappingTable.m4046 != null)
				quote12 = Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECPquTfu_drarovel.UpgradeMappingTable.m4046;
			else
			{
				quote12 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECPquTfu_drarovel.UpgradeMappingTable.z14045, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
				Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECPquTfu_drarovel.UpgradeMappingTable.m4046 = quote12;
			}

			// Left-to-right evaluation calls Segment first, then LogWasNotUpgradedFunc, then looks
			// up ESymbol. For args (x), the final apply receives x consed onto nil.
			return lookupHead1.apply(lookupHead2.apply(quote12, null, globals).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).apply(envEvaluated1.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECPquTfu_drarovel.SymbolAtomCatalog.ESymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
			
		}
		/// <summary>
		/// Given (x), this returns a frame binding ESymbol to x. Given () or (x y), it returns
		/// KStream.theEmptyStream instead.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CreateToColLeftArgFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame framew1 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// The test passes only for a non-empty exp whose cdr is nil.
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				framew1 = framew1.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECPquTfu_drarovel.SymbolAtomCatalog.ESymbol, exp.car));
				return framew1;
			}

			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
}
