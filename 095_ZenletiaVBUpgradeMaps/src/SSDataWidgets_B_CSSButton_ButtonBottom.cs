/*
 * Implements a one-argument evaluator closure that binds its argument to SymbolAtomCatalog.ESymbol
 * in a frame over the captured environment. It then chains two looked-up functions. Segment is
 * called on a cached one-element list, LogWasNotUpgradedFunc is called on that result, and the
 * function this yields is applied to the bound argument. The cached list sits in a static
 * UpgradeMappingTable field shared by every instance.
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
	public class SSDataWidgets_B_CSSButton_ButtonBottom : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		public SSDataWidgets_B_CSSButton_ButtonBottom(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : base(env)
		{
		}
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Environment envEvaluated1 = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream1 = CreateBottomArgFrame(args, envEvaluated1, globals);
			// Any argument count other than one makes CreateBottomArgFrame return the empty
			// stream, and the call throws here before anything is looked up or invoked.
			if (stream1 == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				throw new System.Exception("Map out the language");
			}

			// Adjoining must precede the lookups, since the ESymbol value used at the end exists
			// only in this new frame.
			envEvaluated1 = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)stream1.getHead());
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable lookupHead1 = envEvaluated1.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECPquTfu_drarovel.SymbolAtomCatalog.LogWasNotUpgradedFunc);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable lookupHead2 = envEvaluated1.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECPquTfu_drarovel.SymbolAtomCatalog.Segment);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound quote4;
			// The list is created on first use and cached. UpgradeMappingTable.z14025 is wrapped
			// in a list terminated by Compound.nil and kept in m4026, and every later call reuses
			// that instance.
			if (Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECPquTfu_drarovel.UpgradeMappingTable.m4026 != null)
				quote4 = Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECPquTfu_drarovel.UpgradeMappingTable.m4026;
			else
			{
				quote4 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECPquTfu_drarovel.UpgradeMappingTable.z14025, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
				Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECPquTfu_drarovel.UpgradeMappingTable.m4026 = quote4;
			}

			// Order of evaluation: the Segment call and its crossAppend with nil come first, then
			// the call to LogWasNotUpgradedFunc, then the ESymbol lookup consed onto nil. With
			// args (x), the final apply gets a list holding x.
			return lookupHead1.apply(lookupHead2.apply(quote4, null, globals).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).apply(envEvaluated1.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECPquTfu_drarovel.SymbolAtomCatalog.ESymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
			
		}
		/// <summary>
		/// Returns a frame binding ESymbol to the sole argument for (x), and KStream.theEmptyStream
		/// for () or (x y).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CreateBottomArgFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame framew1 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// True only for a non-empty list whose cdr is nil.
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				framew1 = framew1.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECPquTfu_drarovel.SymbolAtomCatalog.ESymbol, exp.car));
				return framew1;
			}

			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
}
