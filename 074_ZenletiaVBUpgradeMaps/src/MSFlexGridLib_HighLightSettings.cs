/*
 * Four closures, one for the whole setting and one for each of its three named values, that a
 * Kablok evaluator invokes with an argument list. Each apply first runs its own pattern matcher,
 * which accepts only a list of exactly one argument and binds that argument to MapSymbols.m246 in
 * a fresh frame. On a failed match apply throws. Otherwise the frame is adjoined to the closure's
 * captured environment, and the result is built by looking up symbols in that extended environment
 * and applying what they hold. Argument lists made only of atoms are cached in static MapAtoms
 * fields on first use and then reused.
 */
using System;

using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using MapSymbols = Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_NTGmfyHsjeMjcUpEbubHsjeWjfx_IjhiMjhiuTfuujoht_drarovel.xxxx;
using MapAtoms = Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_NTGmfyHsjeMjcUpEbubHsjeWjfx_IjhiMjhiuTfuujoht_drarovel.xxxxx;

namespace Zenletia.VBUpgrade.Maps
{
	/// <summary>
	/// The closure for the setting as a whole; it combines three looked-up results into one list
	/// and hands that list to the function bound to MapSymbols.z1273.
	/// </summary>
	[Serializable()]
	public class MSFlexGridLib_HighLightSettings: ClosureAtom {
		public MSFlexGridLib_HighLightSettings(Environment env) : base(env) {}
		/// <summary>
		/// g_env starts as null and is what the matcher receives; the real environment exists only
		/// after the matched frame is adjoined to env.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals){
			Environment g_env = null;
			Flowable objz1271 = z1271 (args, g_env, globals);
			// The empty stream is the matcher's failure value, so any call with zero arguments or
			// with two or more ends here.
			if (objz1271 == KStream.theEmptyStream) {
				throw new Exception ("Map out the language");
			}
			// z1273 is applied to a three-element list, and each element comes from m274 applied
			// to a pair: (z141, value of z1275 on the m278 list), (m44, z1279 on the m280 list)
			// and (m48, z1281 on a one-element list holding the z1275 value again). m278 is built
			// on its first use and reused for the third pair.
			g_env = env.adjoin ((Frame)objz1271.getHead ());return g_env.lookupVariable(MapSymbols.z1273).apply(g_env.lookupVariable(MapSymbols.m274).apply(((Sexp)MapAtoms.z141).crossCons(MUtils.the_sexecuting(MapSymbols.z1275,g_env.lookupVariable(MapSymbols.m276)).apply(MapAtoms.m278 ?? (MapAtoms.m278 = new Compound(MapAtoms.z1277, Compound.nil)),null,globals).crossCons(Compound.nil)),null,globals).crossCons(g_env.lookupVariable(MapSymbols.m274).apply(((Sexp)MapAtoms.m44).crossCons(g_env.lookupVariable(MapSymbols.z1279).apply(MapAtoms.m280 ?? (MapAtoms.m280 = new Compound(MapAtoms.m46, Compound.nil)),null,globals).crossCons(Compound.nil)),null,globals).crossCons(g_env.lookupVariable(MapSymbols.m274).apply(((Sexp)MapAtoms.m48).crossCons(g_env.lookupVariable(MapSymbols.z1281).apply(MUtils.the_sexecuting(MapSymbols.z1275,g_env.lookupVariable(MapSymbols.m276)).apply(MapAtoms.m278 ?? (MapAtoms.m278 = new Compound(MapAtoms.z1277, Compound.nil)),null,globals).crossCons(Compound.nil),null,globals).crossCons(Compound.nil)),null,globals).crossCons(Compound.nil))),null,globals);
		}
		public Flowable z1271(Compound  exp,Environment env,Globals globals){
			// Accepts only a non-nil list whose cdr is nil. For example, a single-argument list
			// binds m246 to that argument, while an empty list or a list of two arguments returns
			// the empty stream.
			Frame nbds = PairFrame.nil;if (!((exp == Compound.nil) || (exp.cdr != Compound.nil))){nbds = nbds.addBinding(new Binding (MapSymbols.m246,exp.car));return nbds;}else{return KStream.theEmptyStream;}
		}
	}

	/// <summary>
	/// Differs from the other two value closures only in the second atom of the cached argument
	/// list, which here is m286.
	/// </summary>
	[Serializable()]
	public class MSFlexGridLib_HighLightSettings_flexHighlightNever: ClosureAtom {
		public MSFlexGridLib_HighLightSettings_flexHighlightNever(Environment env) : base(env) {}
		public override Flowable apply(Compound args, Flowable exp, Globals globals){
			Environment g_env = null;
			Flowable objz1283 = z1283 (args, g_env, globals);
			if (objz1283 == KStream.theEmptyStream) {
				throw new Exception ("Map out the language");
			}
			// Calls the function that the_sexecuting returns for z1285 and the value bound to
			// m276, passing the two-atom list (z1277, m286), which is cached in z1287.
			g_env = env.adjoin ((Frame)objz1283.getHead ());return MUtils.the_sexecuting(MapSymbols.z1285,g_env.lookupVariable(MapSymbols.m276)).apply(MapAtoms.z1287 ?? (MapAtoms.z1287 = new Compound(MapAtoms.z1277, new Compound(MapAtoms.m286, Compound.nil))),null,globals);
		}
		public Flowable z1283(Compound  exp,Environment env,Globals globals){
			Frame nbds = PairFrame.nil;if (!((exp == Compound.nil) || (exp.cdr != Compound.nil))){nbds = nbds.addBinding(new Binding (MapSymbols.m246,exp.car));return nbds;}else{return KStream.theEmptyStream;}
		}
	}

	/// <summary>
	/// Same flow as the sibling value closures, but with z1291 as the second atom of the cached
	/// list.
	/// </summary>
	[Serializable()]
	public class MSFlexGridLib_HighLightSettings_flexHighlightAlways: ClosureAtom {
		public MSFlexGridLib_HighLightSettings_flexHighlightAlways(Environment env) : base(env) {}
		public override Flowable apply(Compound args, Flowable exp, Globals globals){
			Environment g_env = null;
			Flowable objz1289 = z1289 (args, g_env, globals);
			if (objz1289 == KStream.theEmptyStream) {
				throw new Exception ("Map out the language");
			}
			// The list (z1277, z1291) is cached in m292 on the first call.
			g_env = env.adjoin ((Frame)objz1289.getHead ());return MUtils.the_sexecuting(MapSymbols.z1285,g_env.lookupVariable(MapSymbols.m276)).apply(MapAtoms.m292 ?? (MapAtoms.m292 = new Compound(MapAtoms.z1277, new Compound(MapAtoms.z1291, Compound.nil))),null,globals);
		}
		public Flowable z1289(Compound  exp,Environment env,Globals globals){
			Frame nbds = PairFrame.nil;if (!((exp == Compound.nil) || (exp.cdr != Compound.nil))){nbds = nbds.addBinding(new Binding (MapSymbols.m246,exp.car));return nbds;}else{return KStream.theEmptyStream;}
		}
	}

	/// <summary>
	/// Same flow again, with m296 as the second atom of the argument list.
	/// </summary>
	[Serializable()]
	public class MSFlexGridLib_HighLightSettings_flexHighlightWithFocus: ClosureAtom {
		public MSFlexGridLib_HighLightSettings_flexHighlightWithFocus(Environment env) : base(env) {}
		public override Flowable apply(Compound args, Flowable exp, Globals globals){
			Environment g_env = null;
			Flowable objz294 = m294 (args, g_env, globals);
			if (objz294 == KStream.theEmptyStream) {
				throw new Exception ("Map out the language");
			}
			// The list (z1277, m296) is cached in z1297 on the first call.
			g_env = env.adjoin ((Frame)objz294.getHead ());return MUtils.the_sexecuting(MapSymbols.z1285,g_env.lookupVariable(MapSymbols.m276)).apply(MapAtoms.z1297 ?? (MapAtoms.z1297 = new Compound(MapAtoms.z1277, new Compound(MapAtoms.m296, Compound.nil))),null,globals);
		}
		/// <summary>
		/// This has the same one-argument rule as the other matchers, and it also binds the
		/// argument to m246.
		/// </summary>
		public Flowable m294(Compound  exp,Environment env,Globals globals){
			Frame nbds = PairFrame.nil;if (!((exp == Compound.nil) || (exp.cdr != Compound.nil))){nbds = nbds.addBinding(new Binding (MapSymbols.m246,exp.car));return nbds;}else{return KStream.theEmptyStream;}
		}
	}
}
