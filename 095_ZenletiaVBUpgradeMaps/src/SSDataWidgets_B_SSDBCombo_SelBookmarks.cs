/*
 * This closure accepts exactly one argument and passes it through a curried call chain. apply
 * binds the argument to EAtom through BindFirstArgument and layers that frame over the closure
 * environment. It then applies the Segment function to a cached one-item argument list and passes
 * that result to the StandardFieldOptions function. Finally it applies the function that comes
 * back to the value bound to EAtom. A call with zero or several arguments throws before any lookup
 * happens.
 */
namespace Zenletia.VBUpgrade.Maps
{
	[System.Serializable]
	public class SSDataWidgets_B_SSDBCombo_SelBookmarks : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		public SSDataWidgets_B_SSDBCombo_SelBookmarks(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : base(env)
		{

		}


		 
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Environment localEnv = null;
			// For example, args (x) yields a frame binding EAtom to x, while args () or (x y)
			// yield the empty stream.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable match = BindFirstArgument(args, localEnv, globals);
			if (match == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
			  // Any argument count other than one ends the call here with this exception.
			  throw new System.Exception("Map out the language");
			}
			// The frame's head is layered over the closure env so that EAtom resolves to the
			// argument in the lookups below.
			localEnv = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)match.getHead());
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable optionsFun = localEnv.lookupVariable((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.Atom)Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.SymbolAtoms.StandardFieldOptions);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable segmentFun = localEnv.lookupVariable((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.Atom)Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.SymbolAtoms.Segment);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound cargs;
			// The argument list for Segment is built once from CompoundCache.m1160 and stored in
			// CompoundCache.z11161, so later calls reuse that same list object. Because it is
			// reached through the type, every instance shares it.
			if (Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.CompoundCache.z11161 != null) cargs = Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.CompoundCache.z11161;
			else
			{
			  cargs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.CompoundCache.m1160, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
			  Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.CompoundCache.z11161 = cargs;
			}
			// Segment is applied to cargs, and its result is appended to nil to form the arguments
			// for StandardFieldOptions. The function that call returns is then applied to a
			// one-item list holding the EAtom value.
			return optionsFun.apply(segmentFun.apply(cargs, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).apply(localEnv.lookupVariable((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.Atom)Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.SymbolAtoms.EAtom).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
		}
		/// <summary>
		/// Returns a new frame with EAtom bound to the sole element of exp, or the empty stream
		/// when exp is nil or has a second element.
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
