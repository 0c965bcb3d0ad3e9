/*
 * Implements a single-argument closure for the evaluator. On apply it places the argument under
 * SymbolAtomCatalog.ESymbol in a frame on top of the captured environment. It then calls Segment
 * with a cached one-element list, passes that result to LogWasNotUpgradedFunc, and applies the
 * returned value to the argument. The list is built lazily into a static UpgradeMappingTable
 * field, so all instances share it.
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
	public class SSDataWidgets_B_CSSButton_ButtonLeft : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		public SSDataWidgets_B_CSSButton_ButtonLeft(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : base(env)
		{
		}
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Environment envEvaluated1 = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream1 = CreateLeftArgFrame(args, envEvaluated1, globals);
			// The empty stream signals a wrong argument count, meaning none or two and more. The
			// method throws at once, so no lookup or call happens.
			if (stream1 == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				throw new System.Exception("Map out the language");
			}

			// This has to happen before the lookups below, because the trailing ESymbol lookup
			// finds the argument only through this frame.
			envEvaluated1 = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)stream1.getHead());
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable lookupHead1 = envEvaluated1.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECPquTfu_drarovel.SymbolAtomCatalog.LogWasNotUpgradedFunc);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable lookupHead2 = envEvaluated1.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECPquTfu_drarovel.SymbolAtomCatalog.Segment);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound quote6;
			// Lazy shared cache: the first call wraps UpgradeMappingTable.m4030 in a list closed
			// by Compound.nil and assigns it to z14031, and subsequent calls from any instance
			// reuse it.
			if (Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECPquTfu_drarovel.UpgradeMappingTable.z14031 != null)
				quote6 = Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECPquTfu_drarovel.UpgradeMappingTable.z14031;
			else
			{
				quote6 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECPquTfu_drarovel.UpgradeMappingTable.m4030, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
				Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECPquTfu_drarovel.UpgradeMappingTable.z14031 = quote6;
			}

			// Left-to-right evaluation runs Segment first, then LogWasNotUpgradedFunc on its
			// crossAppend result, then looks up ESymbol. For args (x), the outer apply receives x
			// consed onto nil.
			return lookupHead1.apply(lookupHead2.apply(quote6, null, globals).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).apply(envEvaluated1.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECPquTfu_drarovel.SymbolAtomCatalog.ESymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
			
		}
		/// <summary>
		/// One argument yields a frame binding ESymbol to it. For example, (x) maps ESymbol to x,
		/// while () or (x y) yield KStream.theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CreateLeftArgFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame framew1 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Passes only when exp is non-empty and has nothing after its first element.
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				framew1 = framew1.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECPquTfu_drarovel.SymbolAtomCatalog.ESymbol, exp.car));
				return framew1;
			}

			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
}
