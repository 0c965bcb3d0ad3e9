/*
 * Defines symbol and constant tables, plus the map closure for the flex grid selection-mode
 * setting. The two table classes hold interned symbols and literal string atoms created when each
 * type initializes, alongside static Compound slots that start as null. When the closure is
 * applied to a single argument, it binds that argument in a new frame over its captured
 * environment. It then calls one looked-up function three times to build keyed entries and passes
 * the three results as a list to a second looked-up function. Argument lists built inside apply
 * are stored in static fields on first use and reused on later calls.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
namespace Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_NTGmfyHsjeMjcUpEbubHsjeWjfx_TdspmmCbstTfuujoht_drarovel {
	[Serializable]
	public class xxxx { 
		public xxxx() { }
		public static SymbolAtom m344 = SymbolTable.getSymbol(":id");
		public static SymbolAtom z1339 = SymbolTable.getSymbol(":constructor");
		public static SymbolAtom z1337 = SymbolTable.getSymbol("&type");
		public static SymbolAtom m334 = SymbolTable.getSymbol("epair");
		public static SymbolAtom z1333 = SymbolTable.getSymbol("extend");
		public static SymbolAtom z1329 = SymbolTable.getSymbol("segment");
		public static SymbolAtom m328 = SymbolTable.getSymbol("callxoperator");
		public static SymbolAtom z1323 = SymbolTable.getSymbol("original-structure");
		public static SymbolAtom m316 = SymbolTable.getSymbol("functor");
		public static SymbolAtom z1315 = SymbolTable.getSymbol("rest");
		public static SymbolAtom z1311 = SymbolTable.getSymbol("map-segment");
		public static SymbolAtom m310 = SymbolTable.getSymbol("new-rest");
		public static SymbolAtom m306 = SymbolTable.getSymbol("x");
		public static SymbolAtom z1305 = SymbolTable.getSymbol("eval");
		public static SymbolAtom m304 = SymbolTable.getSymbol("result");
		public static SymbolAtom z1301 = SymbolTable.getSymbol("eval-depth-first");
		public static SymbolAtom m300 = SymbolTable.getSymbol("*deff-identation*");
		public static SymbolAtom RD__unnamed_variable_at_1333 = SymbolTable.getSymbol("RD__unnamed_variable_at_1333");
		public static SymbolAtom RD__unnamed_variable_at_1337 = SymbolTable.getSymbol("RD__unnamed_variable_at_1337");
		public static SymbolAtom RD__unnamed_variable_at_1339 = SymbolTable.getSymbol("RD__unnamed_variable_at_1339");
	}

	[Serializable]
	public class xxxxx { 
		public xxxxx() { }
		public static Compound z1361 = null;
		public static Compound m356 = null;
		public static Compound z1351 = null;
		public static Compound m346 = null;
		public static Compound m340 = null;
		public static Compound m338 = null;
		public static Compound m336 = null;
		public static Compound z1297 = null;
		public static Compound m292 = null;
		public static Compound z1287 = null;
		public static Compound m280 = null;
		public static Compound m278 = null;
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
		public static StringAtom m360 = new StringAtom("System.Windows.Forms.ScrollBars.Both");
		public static StringAtom z1355 = new StringAtom("System.Windows.Forms.ScrollBars.Vertical");
		public static StringAtom m350 = new StringAtom("System.Windows.Forms.ScrollBars.Horizontal");
		public static StringAtom z1345 = new StringAtom("System.Windows.Forms.ScrollBars.None");
		public static StringAtom z1335 = new StringAtom("System.Windows.Forms.ScrollBars");
		public static StringAtom m296 = new StringAtom("HighlightWithFocus");
		public static StringAtom z1291 = new StringAtom("HighlightAlways");
		public static StringAtom m286 = new StringAtom("HighlightNever");
		public static StringAtom z1277 = new StringAtom("HighLightSettings");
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
		public static StringAtom RD__unnamed_variable_at_1345 = new StringAtom("RD__unnamed_variable_at_1345");
		public static Compound RD__unnamed_variable_at_1351 = null;
		public static StringAtom RD__unnamed_variable_at_1355 = new StringAtom("RD__unnamed_variable_at_1355");
		public static Compound RD__unnamed_variable_at_1361 = null;
		public static StringAtom RD__unnamed_variable_at_141 = new StringAtom("RD__unnamed_variable_at_141");
		public static StringAtom RD__unnamed_variable_at_1335 = new StringAtom("RD__unnamed_variable_at_1335");
	}
}
namespace Zenletia.VBUpgrade.Maps {
	[Serializable]
	public class MSFlexGridLib_SelectionModeSettings : ClosureAtom {
		public MSFlexGridLib_SelectionModeSettings(Environment env ):base(env) {  }
		
		/// <summary>
		/// The result is outer applied to a list (r1 r2 r3): r1 comes from the m398 function called
		/// with (ACTIVEXTOINTRINSIC z1399), r2 from the same function called with (INHERITANCE v),
		/// where v is the z1401 function's result on (_VbControlExtender_Intrinsic), and r3 from it
		/// called with (TYPEMAPS w), where w is the z1403 function's result on (z1399).
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals) {
			Environment e = null;
			Flowable h = MatchPattern(args, e, globals);
			// MatchPattern yields the empty stream for anything but a one-element list, and that
			// case stops the map with an exception instead of returning a value.
			if (h == KStream.theEmptyStream) throw new Exception("Map out the language");
			// The matched frame is layered onto the captured environment, and every lookup below
			// goes through this combined environment e rather than env.
			e = env.adjoin((Frame)h.getHead());
			Flowable outer = e.lookupVariable(xxxx.z1397);
			Flowable first = e.lookupVariable(xxxx.m398);
			Compound firstArgs;
			
			// The list is built only while the static field is null, so after the first call every
			// call passes the same Compound.
			if(xxxxx.m400 != null)
				firstArgs = xxxxx.m400;
			else
			{
				firstArgs =(new Compound(xxxxx.z141, new Compound(xxxxx.z1399, Compound.nil)));
				xxxxx.m400 = firstArgs;
			}
			
			Flowable firstResult = first.apply(firstArgs, null, globals);
			Flowable second = e.lookupVariable(xxxx.m398);
			StringAtom secondKey = xxxxx.m44;
			Flowable secondInner = e.lookupVariable(xxxx.z1401);
			Compound secondArgs;
			
			if(xxxxx.m402 != null)
				secondArgs = xxxxx.m402;
			else
			{
				secondArgs =(new Compound(xxxxx.m46, Compound.nil));
				xxxxx.m402 = secondArgs;
			}
			
			// The crossCons chain builds a two-element list with the key atom as head and the
			// inner function's result second; the inner call runs before the outer one.
			Flowable secondResult = second.apply(((Sexp)secondKey).crossCons(secondInner.apply(secondArgs, null, globals).crossCons(Compound.nil)) , null, globals);
			// This is the same symbol, m398, as in the first and second calls, so all three
			// entries come from whatever function that symbol is bound to in e.
			Flowable third = e.lookupVariable(xxxx.m398);
			StringAtom thirdKey = xxxxx.m48;
			Flowable thirdInner = e.lookupVariable(xxxx.z1403);
			Compound thirdArgs;
			
			if(xxxxx.m404 != null)
				thirdArgs = xxxxx.m404;
			else
			{
				thirdArgs =(new Compound(xxxxx.z1399, Compound.nil));
				xxxxx.m404 = thirdArgs;
			}
			
			// C# evaluates arguments left to right, so the third entry's inner and outer calls run
			// after firstResult and secondResult exist; the three results are then consed into one
			// list for outer.
			return outer.apply(firstResult.crossCons(secondResult.crossCons(third.apply(((Sexp)thirdKey).crossCons(thirdInner.apply(thirdArgs, null, globals).crossCons(Compound.nil)) , null, globals).crossCons(Compound.nil))) , null, globals);
			
		}
		
		/// <summary>
		/// Succeeds only for a list of exactly one element: for (a) it returns a frame binding m370
		/// to a, while () or (a b) return the empty stream that apply treats as failure.
		/// </summary>
		public Flowable MatchPattern(Compound exp, Environment env, Globals globals) {
			Frame f = PairFrame.nil;
			if(exp != Compound.nil && exp.cdr == Compound.nil) {
				f = f.addBinding(new Binding(xxxx.m370, (Flowable)exp.car));
				return f;
			}
			return KStream.theEmptyStream;
		}
	}
}
