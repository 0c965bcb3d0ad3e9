/*
 * Maps a one-argument call onto a field-options form for MaxDropDownItems. apply binds the single
 * argument to EMarkerSymbol over the closure's environment. It then feeds a one-element list
 * holding MaxDropDownItems through SegmentSymbol and StandardFieldOptionsSymbol. The resulting
 * function is applied to a list holding the bound argument.
 */
using System;
using System.Runtime.CompilerServices;

using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.Maps {
	[Serializable]
	public class SSDataWidgets_B_SSDBDropDown_MaxDropDownItems : ClosureAtom {
		public SSDataWidgets_B_SSDBDropDown_MaxDropDownItems(Environment env) : base(env) {
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals) {
			Environment env = null;
			Flowable cframe = this.BindFirstArgument(args, env, globals);
			// When BindFirstArgument returns the empty stream because the argument count is not
			// one, a plain Exception is thrown.
			if (cframe == KStream.theEmptyStream) {
				throw new Exception("Map out the language");
			}
			// this.env is used as the parent because the local env is still null here.
			env = this.env.adjoin((Frame) cframe.getHead());
			// GridMappingCompound15 is created lazily on the first call and cached in
			// UltraGridSexpressionLibrary for later calls.
			return env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECEspqEpxo_drarovel.SymbolCatalog.StandardFieldOptionsSymbol).apply(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECEspqEpxo_drarovel.SymbolCatalog.SegmentSymbol).apply((priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECEspqEpxo_drarovel.UltraGridSexpressionLibrary.GridMappingCompound15 != null) ? priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECEspqEpxo_drarovel.UltraGridSexpressionLibrary.GridMappingCompound15 : (priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECEspqEpxo_drarovel.UltraGridSexpressionLibrary.GridMappingCompound15 = new Compound(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECEspqEpxo_drarovel.UltraGridSexpressionLibrary.MaxDropDownItems, Compound.nil)), (Flowable) null, globals).crossAppend(Compound.nil), (Flowable) null, globals).apply(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECEspqEpxo_drarovel.SymbolCatalog.EMarkerSymbol).crossCons(Compound.nil), (Flowable) null, globals);
		}
		public Flowable BindFirstArgument(Compound exp, Environment env, Globals globals) {
			Frame cframe = PairFrame.nil;
			// Only a single-element list matches: (x) binds EMarkerSymbol to x, while () or (x y)
			// yields theEmptyStream.
			if (exp != Compound.nil && exp.cdr == Compound.nil) {
				cframe = cframe.addBinding(new Binding(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECEspqEpxo_drarovel.SymbolCatalog.EMarkerSymbol, exp.car));
				return cframe;
			} else {
				return KStream.theEmptyStream;
			}
		}
	}
}
