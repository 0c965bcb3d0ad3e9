/*
 * Implements a closure that takes exactly one argument and binds it to the symbol x in a new frame
 * on top of its own environment. It then looks up *helpers* there and passes that value with
 * sc+field-ref to MUtils.the_sexecuting. The result is applied to the list ("FillStyleSettings"
 * "FillSingle"), which is built once and shared by every instance through a static field of xxxxx.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.Maps {
	
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification="Machine generated code")]
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification="Machine generated code")]
	[System.Serializable()]
	public class MSFlexGridLib_FillStyleSettings_flexFillSingle:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
		
		public MSFlexGridLib_FillStyleSettings_flexFillSingle(Zenletia.Kablok.Runtime.evaluator.environments.Environment env):base(env) {
		}
		
		 /// <summary>
		 /// If there is any argument count other than one, z1701 returns the empty stream and apply
		 /// throws before any lookup happens. The exp parameter is not read.
		 /// </summary>
		 public override Flowable apply(Compound args, Flowable exp, Globals globals) {
			 Environment environment = null;
			 Flowable flo = z1701(args, environment, globals);
			 if (flo == KStream.theEmptyStream) { throw new Exception("Map out the language"); };
			 environment = env.adjoin((Frame)flo.getHead());
			 // The ?? builds the two-string list only while xxxxx.m704 is null, then stores it
			 // there, so every later call reuses the same Compound.
			 return Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_NTGmfyHsjeMjcUpEbubHsjeWjfx_GjmmTuzmfTfuujoht_drarovel.xxxx.z1697, environment.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_NTGmfyHsjeMjcUpEbubHsjeWjfx_GjmmTuzmfTfuujoht_drarovel.xxxx.m688)).apply((Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_NTGmfyHsjeMjcUpEbubHsjeWjfx_GjmmTuzmfTfuujoht_drarovel.xxxxx.m704 ?? (Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_NTGmfyHsjeMjcUpEbubHsjeWjfx_GjmmTuzmfTfuujoht_drarovel.xxxxx.m704 = new Compound(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_NTGmfyHsjeMjcUpEbubHsjeWjfx_GjmmTuzmfTfuujoht_drarovel.xxxxx.z1689, new Compound(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_NTGmfyHsjeMjcUpEbubHsjeWjfx_GjmmTuzmfTfuujoht_drarovel.xxxxx.z1703, Compound.nil)))), null, globals);
		}
		
		/// <summary>
		/// Returns a Frame with one binding when exp is a one-element list, and otherwise
		/// KStream.theEmptyStream as the no-match signal. For example, (42) binds x to 42, while ()
		/// and (1 2) both give the empty stream.
		/// </summary>
		public Flowable z1701(Compound exp, Environment env, Globals globals) {
			Frame frame = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil) {
				frame = frame.addBinding(new Binding(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_NTGmfyHsjeMjcUpEbubHsjeWjfx_GjmmTuzmfTfuujoht_drarovel.xxxx.m658, exp.car));
				return (frame);
			}
			return KStream.theEmptyStream;
		}
	}
}
