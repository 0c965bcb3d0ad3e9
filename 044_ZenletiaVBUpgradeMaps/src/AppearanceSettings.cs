/*
 * Three closures, each called by the Kablok runtime with exactly one argument, bind that argument
 * to AppearanceSymbols.z11295 in a new frame and adjoin that frame to the closure's captured
 * environment. Each then evaluates a fixed call in the extended environment. The flexFlat and
 * flex3DLight closures apply the value looked up for AppearanceSymbols.m1330 to a one-element list
 * holding a constant atom. The base closure nests several lookups into one call. Constant argument
 * lists are built on first use and kept in static fields of AppearanceMapCache, so later calls
 * reuse the same Compound instances.
 */
using System;

using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.Maps {
			using Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_WTGmfyUpD1_BqqfbsbodfTfuujoht_drarovel;

	[System.Serializable]
	public class _PRIDALIN_VSFlexGrid_AppearanceSettings : ClosureAtom {
		public _PRIDALIN_VSFlexGrid_AppearanceSettings(Environment env) : base(env) {}
		/// <summary>
		/// Evaluates m1322 applied to two results: z11323 applied to (z141 z1173), and z11323
		/// applied to (m48 together with the result of z11325 applied to (z1173)). z11323 is looked
		/// up once for each place it is applied.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals) {
			Environment environment = null;
			Flowable frames = BuildAppearanceFrame(args, environment, globals);
			// A wrong argument count yields the empty stream instead of a frame, so the call fails
			// here before any lookup runs.
			if (frames == KStream.theEmptyStream) {
				throw new Exception("Map out the language");
			}
			// The new frame is placed in front of the closure's captured env, so the z11295
			// binding is visible together with everything env already binds.
			environment = env.adjoin((Frame) frames.getHead());
			Flowable result9 = environment.lookupVariable(AppearanceSymbols.m1322);
			Flowable result10 = environment.lookupVariable(AppearanceSymbols.z11323);
			Compound result11;
			// The first call builds the two-element list (z141 z1173) and stores it, and later
			// calls reuse that instance.
			if (AppearanceMapCache.m1324 != null) result11 = AppearanceMapCache.m1324;
			else {
				result11 = new Compound((Sexp) AppearanceMapCache.z141, new Compound((Sexp) AppearanceMapCache.z1173, (Compound) Compound.nil));
				AppearanceMapCache.m1324 = result11;
			}
			Flowable result12 = result10.apply(result11, null, globals);
			Flowable result13 = environment.lookupVariable(AppearanceSymbols.z11323);
			StringAtom result14 = AppearanceMapCache.m48;
			Flowable result15 = environment.lookupVariable(AppearanceSymbols.z11325);
			Compound result16;
			if (AppearanceMapCache.m1326 != null) result16 = AppearanceMapCache.m1326;
			else {
				result16 = new Compound((Sexp) AppearanceMapCache.z1173, (Compound) Compound.nil);
				AppearanceMapCache.m1326 = result16;
			}
			// The argument lists are built with crossCons onto Compound.nil. The apply of result15
			// runs first, then result13, and result9 is applied last to the list that starts with
			// result12.
			return result9.apply(result12.crossCons(result13.apply(((Sexp) result14).crossCons(result15.apply(result16, null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals);
		}
		/// <summary>
		/// Accepts only a list of exactly one element. For args (v) it returns a frame binding
		/// z11295 to v, and for () or (v w) it returns KStream.theEmptyStream.
		/// </summary>
		public Flowable BuildAppearanceFrame(Compound exp, Environment env, Globals globals) {
			Frame frame = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil) {
				frame = frame.addBinding(new Binding(AppearanceSymbols.z11295, (Flowable) exp.car));
				return frame;
			}else{
				return KStream.theEmptyStream;}
		}
	}
	[System.Serializable]
	public class _PRIDALIN_VSFlexGrid_AppearanceSettings_flexFlat : ClosureAtom {
		public _PRIDALIN_VSFlexGrid_AppearanceSettings_flexFlat(Environment env) : base(env) {}
		/// <summary>
		/// Uses the same one-argument check as the base closure, then applies m1330 to the cached
		/// list (z11331).
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals) {
			Environment environment = null;
			Flowable frames = BuildFlatFrame(args, environment, globals);
			if (frames == KStream.theEmptyStream) {
				throw new Exception("Map out the language");
			}
			environment = env.adjoin((Frame) frames.getHead());
			Flowable result17 = environment.lookupVariable(AppearanceSymbols.m1330);
			Compound result18;
			if (AppearanceMapCache.m1332 != null) result18 = AppearanceMapCache.m1332;
			else {
				result18 = new Compound((Sexp) AppearanceMapCache.z11331, (Compound) Compound.nil);
				AppearanceMapCache.m1332 = result18;
			}
			return result17.apply(result18, null, globals);
		}
		public Flowable BuildFlatFrame(Compound exp, Environment env, Globals globals) {
			Frame frame = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil) {
				frame = frame.addBinding(new Binding(AppearanceSymbols.z11295, (Flowable) exp.car));
				return frame;
			}else{
				return KStream.theEmptyStream;}
		}
	}
	[System.Serializable]
	public class _PRIDALIN_VSFlexGrid_AppearanceSettings_flex3DLight : ClosureAtom {
		public _PRIDALIN_VSFlexGrid_AppearanceSettings_flex3DLight(Environment env) : base(env) {}
		/// <summary>
		/// Differs from flexFlat only in the constant passed to m1330, which is cached in z11337 as
		/// the list (m1336).
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals) {
			Environment environment = null;
			Flowable frames = Build3DLightFrame(args, environment, globals);
			if (frames == KStream.theEmptyStream) {
				throw new Exception("Map out the language");
			}
			environment = env.adjoin((Frame) frames.getHead());
			Flowable result19 = environment.lookupVariable(AppearanceSymbols.m1330);
			Compound result20;
			if (AppearanceMapCache.z11337 != null) result20 = AppearanceMapCache.z11337;
			else {
				result20 = new Compound((Sexp) AppearanceMapCache.m1336, (Compound) Compound.nil);
				AppearanceMapCache.z11337 = result20;
			}
			return result19.apply(result20, null, globals);
		}
		public Flowable Build3DLightFrame(Compound exp, Environment env, Globals globals) {
			Frame frame = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil) {
				frame = frame.addBinding(new Binding(AppearanceSymbols.z11295, (Flowable) exp.car));
				return frame;
			}else{
				return KStream.theEmptyStream;}
		}
	}
}
