/*
 * Implements an evaluator closure that takes exactly one argument and binds it to
 * SymbolAtomCatalog.ESymbol in a frame above the captured environment. It then makes a curried
 * call. Segment gets a cached one-element list, LogWasNotUpgradedFunc gets what Segment returns,
 * and the resulting function is applied to the argument. The cached list is a static
 * UpgradeMappingTable field shared across instances.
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
	public class SSDataWidgets_B_CSSButton_ButtonRight : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		public SSDataWidgets_B_CSSButton_ButtonRight(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : base(env)
		{
		}
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Environment envEvaluated1 = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream1 = CreateRightArgFrame(args, envEvaluated1, globals);
			// A count of zero arguments, or of more than one, returns the empty stream, and this
			// throws before any lookup or call.
			if (stream1 == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				throw new System.Exception("Map out the language");
			}

			// The argument frame is adjoined first, since the closing ESymbol lookup depends on
			// the binding it holds.
			envEvaluated1 = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)stream1.getHead());
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable lookupHead1 = envEvaluated1.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECPquTfu_drarovel.SymbolAtomCatalog.LogWasNotUpgradedFunc);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable lookupHead2 = envEvaluated1.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECPquTfu_drarovel.SymbolAtomCatalog.Segment);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound quote8;
			// Creates the list once: UpgradeMappingTable.z14035 is wrapped in a list ending in
			// Compound.nil and stored in m4036. Later calls from every instance reuse that stored
			// object.
			if (Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECPquTfu_drarovel.UpgradeMappingTable.m4036 != null)
				quote8 = Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECPquTfu_drarovel.UpgradeMappingTable.m4036;
			else
			{
				quote8 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECPquTfu_drarovel.UpgradeMappingTable.z14035, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
				Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECPquTfu_drarovel.UpgradeMappingTable.m4036 = quote8;
			}

			// Because C# evaluates left to right, Segment is called first, then
			// LogWasNotUpgradedFunc, then ESymbol is looked up. For args (x), the last apply is
			// given x consed onto nil.
			return lookupHead1.apply(lookupHead2.apply(quote8, null, globals).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).apply(envEvaluated1.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECPquTfu_drarovel.SymbolAtomCatalog.ESymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
			
		}
		/// <summary>
		/// For (x), this returns a frame binding ESymbol to x. For () or (x y), it returns
		/// KStream.theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CreateRightArgFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame framew1 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// The negated condition means exp holds exactly one element: it is not nil and its cdr
			// is nil.
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				framew1 = framew1.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECPquTfu_drarovel.SymbolAtomCatalog.ESymbol, exp.car));
				return framew1;
			}

			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
}
