/*
 * Maps two MSFlexGrid grid-line settings onto DataGridView cell border style names, as closures
 * the Kablok evaluator can call. Each closure's apply first runs its match method, which accepts
 * only a one-element argument list and binds that element to the symbol x in a new frame; any
 * other shape makes apply throw. apply then adjoins that frame to the closure's environment, looks
 * up the value of the :id symbol, and calls it with a one-element list holding a border style
 * string. That list lives in a static field of xxxxx, built on the first call and reused after.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
namespace Zenletia.VBUpgrade {
	
	namespace Maps {
		
		namespace priroNo_1_t_tsd_HfofsbmFyufotjpot_NTGmfyHsjeMjcUpEbubHsjeWjfx_HsjeMjofTfuujoht_drarovel {
			/// <summary>
			/// Symbols are fetched from SymbolTable once, when the class is first used; the
			/// closures below read m220 (:id) and m182 (x).
			/// </summary>
			[Serializable]
			public class xxxx {
				public xxxx() {
				}
				public static SymbolAtom m220 = SymbolTable.getSymbol(":id");
				public static SymbolAtom z1215 = SymbolTable.getSymbol(":constructor");
				public static SymbolAtom z1213 = SymbolTable.getSymbol("&type");
				public static SymbolAtom m210 = SymbolTable.getSymbol("epair");
				public static SymbolAtom z1209 = SymbolTable.getSymbol("extend");
				public static SymbolAtom z1205 = SymbolTable.getSymbol("segment");
				public static SymbolAtom m204 = SymbolTable.getSymbol("callxoperator");
				public static SymbolAtom z1199 = SymbolTable.getSymbol("original-structure");
				public static SymbolAtom m192 = SymbolTable.getSymbol("functor");
				public static SymbolAtom z1191 = SymbolTable.getSymbol("rest");
				public static SymbolAtom z1187 = SymbolTable.getSymbol("map-segment");
				public static SymbolAtom m186 = SymbolTable.getSymbol("new-rest");
				public static SymbolAtom m182 = SymbolTable.getSymbol("x");
				public static SymbolAtom z1181 = SymbolTable.getSymbol("eval");
				public static SymbolAtom m180 = SymbolTable.getSymbol("result");
				public static SymbolAtom z1177 = SymbolTable.getSymbol("eval-depth-first");
				public static SymbolAtom m176 = SymbolTable.getSymbol("*deff-identation*");
			}
			/// <summary>
			/// Compound fields start as null and are filled on demand by the closures (m232 and
			/// z1237); the StringAtom fields are created once when the class is first used.
			/// </summary>
			[Serializable]
			public class xxxxx {
				public xxxxx() {
				}
				public static Compound z1237 = null;
				public static Compound m232 = null;
				public static Compound z1227 = null;
				public static Compound m222 = null;
				public static Compound m216 = null;
				public static Compound m214 = null;
				public static Compound m212 = null;
				public static Compound z1173 = null;
				public static Compound m168 = null;
				public static Compound z1163 = null;
				public static Compound m156 = null;
				public static Compound m154 = null;
				public static Compound z1113 = null;
				public static Compound z1109 = null;
				public static Compound z1103 = null;
				public static Compound z1101 = null;
				public static Compound z199 = null;
				public static Compound z161 = null;
				public static Compound m56 = null;
				public static Compound m50 = null;
				public static Compound z147 = null;
				public static Compound z143 = null;
				public static StringAtom m236 = new StringAtom("System.Windows.Forms.DataGridViewCellBorderStyle.Raised");
				public static StringAtom z1231 = new StringAtom("System.Windows.Forms.DataGridViewCellBorderStyle.Sunken");
				public static StringAtom m226 = new StringAtom("System.Windows.Forms.DataGridViewCellBorderStyle.Single");
				public static StringAtom z1221 = new StringAtom("System.Windows.Forms.DataGridViewCellBorderStyle.None");
				public static StringAtom z1211 = new StringAtom("System.Windows.Forms.DataGridViewCellBorderStyle");
				public static StringAtom m172 = new StringAtom("FocusHeavy");
				public static StringAtom z1167 = new StringAtom("FocusLight");
				public static StringAtom m162 = new StringAtom("FocusNone");
				public static StringAtom z1153 = new StringAtom("FocusRectSettings");
				public static StringAtom m108 = new StringAtom("System.Windows.Forms.BorderStyle.None");
				public static StringAtom m60 = new StringAtom("System.Windows.Forms.BorderStyle.Fixed3D");
				public static StringAtom z155 = new StringAtom("System.Windows.Forms.BorderStyle.FixedSingle");
				public static StringAtom m48 = new StringAtom("TYPEMAPS");
				public static StringAtom m46 = new StringAtom("_VbControlExtender_Intrinsic");
				public static StringAtom m44 = new StringAtom("INHERITANCE");
				public static StringAtom m42 = new StringAtom("System.Windows.Forms.BorderStyle");
				public static StringAtom z141 = new StringAtom("ACTIVEXTOINTRINSIC");
				public static StringAtom m6 = new StringAtom("");
			}
		}
		[Serializable]
		public class MSFlexGridLib_GridLineSettings_flexGridInset : ClosureAtom {
			public MSFlexGridLib_GridLineSettings_flexGridInset(Environment env) : base(env) {
			}
			/// <summary>
			/// z1229 does not read its env parameter, so passing the still-null extendedEnv is
			/// harmless.
			/// </summary>
			public override Flowable apply(Compound args, Flowable exp, Globals globals) {
				Environment extendedEnv = null;
				Flowable matchResult = z1229(args, extendedEnv, globals);
				// An empty stream means the arguments were not a one-element list, for example ()
				// or (a b); both end in this exception.
				if (matchResult == KStream.theEmptyStream) {
					throw new Exception("Map out the language");
				}
				// The new frame binds only x, so the :id lookup below has to resolve through the
				// captured env.
				extendedEnv = env.adjoin((Frame)matchResult.getHead());
				Flowable metodoarguments = extendedEnv.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_NTGmfyHsjeMjcUpEbubHsjeWjfx_HsjeMjofTfuujoht_drarovel.xxxx.m220);
				Compound arguments;
				// On the first call m232 is null, so the list
				// ("System.Windows.Forms.DataGridViewCellBorderStyle.Sunken") is built and stored;
				// every later call passes that same Compound instance.
				if (priroNo_1_t_tsd_HfofsbmFyufotjpot_NTGmfyHsjeMjcUpEbubHsjeWjfx_HsjeMjofTfuujoht_drarovel.xxxxx.m232 != null)
					arguments = priroNo_1_t_tsd_HfofsbmFyufotjpot_NTGmfyHsjeMjcUpEbubHsjeWjfx_HsjeMjofTfuujoht_drarovel.xxxxx.m232;
				else {
					arguments = new Compound(priroNo_1_t_tsd_HfofsbmFyufotjpot_NTGmfyHsjeMjcUpEbubHsjeWjfx_HsjeMjofTfuujoht_drarovel.xxxxx.z1231, (Compound)Compound.nil);
					priroNo_1_t_tsd_HfofsbmFyufotjpot_NTGmfyHsjeMjcUpEbubHsjeWjfx_HsjeMjofTfuujoht_drarovel.xxxxx.m232 = arguments;
				}
				// The function found under :id receives the cached list with a null exp, and its
				// result is returned unchanged.
				return metodoarguments.apply(arguments, null, globals);
			}
			/// <summary>
			/// Returns a Frame binding x to the sole argument when exp is a one-element list,
			/// otherwise KStream.theEmptyStream; the empty then-branch covers both failing shapes,
			/// nil and a list whose cdr is not nil.
			/// </summary>
			public Flowable z1229(Compound exp, Environment env, Globals globals) {
				Frame frame = PairFrame.nil;
				if (exp == Compound.nil || exp.cdr != Compound.nil) {
				}
				else {
					// exp.car is the single argument; the binding is added to the empty
					// PairFrame.nil, giving a frame with x as its only name.
					frame = frame.addBinding(new Binding(priroNo_1_t_tsd_HfofsbmFyufotjpot_NTGmfyHsjeMjcUpEbubHsjeWjfx_HsjeMjofTfuujoht_drarovel.xxxx.m182, (Flowable)exp.car));
					return frame;
				}
				return KStream.theEmptyStream;
			}
		}
		[Serializable]
		public class MSFlexGridLib_GridLineSettings_flexGridRaised : ClosureAtom {
			public MSFlexGridLib_GridLineSettings_flexGridRaised(Environment env) : base(env) {
			}
			public override Flowable apply(Compound args, Flowable exp, Globals globals) {
				Environment extendedEnv = null;
				Flowable matchResult = m234(args, extendedEnv, globals);
				if (matchResult == KStream.theEmptyStream) {
					// Raised when m234 rejects the arguments, that is for an empty list or one
					// with two or more elements.
					throw new Exception("Map out the language");
				}
				extendedEnv = env.adjoin((Frame)matchResult.getHead());
				Flowable metodoarguments = extendedEnv.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_NTGmfyHsjeMjcUpEbubHsjeWjfx_HsjeMjofTfuujoht_drarovel.xxxx.m220);
				Compound arguments;
				// z1237 is filled on the first call with
				// ("System.Windows.Forms.DataGridViewCellBorderStyle.Raised") and reused by every
				// later call.
				if (priroNo_1_t_tsd_HfofsbmFyufotjpot_NTGmfyHsjeMjcUpEbubHsjeWjfx_HsjeMjofTfuujoht_drarovel.xxxxx.z1237 != null)
					arguments = priroNo_1_t_tsd_HfofsbmFyufotjpot_NTGmfyHsjeMjcUpEbubHsjeWjfx_HsjeMjofTfuujoht_drarovel.xxxxx.z1237;
				else {
					arguments = new Compound(priroNo_1_t_tsd_HfofsbmFyufotjpot_NTGmfyHsjeMjcUpEbubHsjeWjfx_HsjeMjofTfuujoht_drarovel.xxxxx.m236, (Compound)Compound.nil);
					priroNo_1_t_tsd_HfofsbmFyufotjpot_NTGmfyHsjeMjcUpEbubHsjeWjfx_HsjeMjofTfuujoht_drarovel.xxxxx.z1237 = arguments;
				}
				// As in the Inset closure, the function bound to :id gets the cached one-element
				// list and a null exp.
				return metodoarguments.apply(arguments, null, globals);
			}
			/// <summary>
			/// Same test as z1229: a frame binding x to the sole element for a one-element list,
			/// else the empty stream that makes apply throw.
			/// </summary>
			public Flowable m234(Compound exp, Environment env, Globals globals) {
				Frame frame = PairFrame.nil;
				if (exp == Compound.nil || exp.cdr != Compound.nil) {
				}
				else {
					frame = frame.addBinding(new Binding(priroNo_1_t_tsd_HfofsbmFyufotjpot_NTGmfyHsjeMjcUpEbubHsjeWjfx_HsjeMjofTfuujoht_drarovel.xxxx.m182, (Flowable)exp.car));
					return frame;
				}
				return KStream.theEmptyStream;
			}
		}
	}
}
