/*
 * This closure accepts a single argument and sends it through the LogWasNotUpgradedFunc function
 * after that function is configured with a Segment result. apply uses BindFirstArgument to bind
 * the argument to EAtom, adjoins the frame to the closure environment, and looks up both functions
 * there. It then calls Segment on a lazily cached argument list and passes the result to
 * LogWasNotUpgradedFunc. The function that returns is applied to the EAtom value. A wrong argument
 * count throws before any lookup.
 */
namespace Zenletia.VBUpgrade.Maps
{
	[System.Serializable]
	public class SSDataWidgets_B_SSDBCombo_UseExtractRowCount : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		public SSDataWidgets_B_SSDBCombo_UseExtractRowCount(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : base(env)
		{

		}

 
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Environment localEnv = null;
			// For example, a one-element args list such as (v) gives a frame binding EAtom to v,
			// and an empty list or one of two or more elements gives the empty stream.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable match = BindFirstArgument(args, localEnv, globals);
			if (match == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
			  // This exception is reached whenever the argument count is not exactly one.
			  throw new System.Exception("Map out the language");
			}
			// EAtom must resolve to the argument in the lookups below, so the frame is adjoined
			// before any of them.
			localEnv = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)match.getHead());
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable logFun = localEnv.lookupVariable((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.Atom)Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.SymbolAtoms.LogWasNotUpgradedFunc);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable segmentFun = localEnv.lookupVariable((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.Atom)Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.SymbolAtoms.Segment);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound cargs;
			// The first call builds a one-item list around CompoundCache.z11165 and stores it in
			// CompoundCache.m1166. Later calls, from any instance, reuse that stored list instead
			// of allocating.
			if (Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.CompoundCache.m1166 != null) cargs = Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.CompoundCache.m1166;
			else
			{
			  cargs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.CompoundCache.z11165, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
			  Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.CompoundCache.m1166 = cargs;
			}
			// The Segment result, appended to nil, is passed to LogWasNotUpgradedFunc. Whatever
			// that call returns is itself applied to a one-item list holding the EAtom value.
			return logFun.apply(segmentFun.apply(cargs, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).apply(localEnv.lookupVariable((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.Atom)Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.SymbolAtoms.EAtom).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
		}
		/// <summary>
		/// Binds EAtom to the only element of exp in a fresh frame, and returns the empty stream
		/// unless exp has exactly one element.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame returnframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				returnframe = returnframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.Atom)Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.SymbolAtoms.EAtom, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				return returnframe;
			}
			else
			{
			  return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
	}
}
