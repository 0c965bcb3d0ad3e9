/*
 * Two closures map a grid selection-mode setting to its Windows Forms equivalent: one yields the
 * full-row value and the other the full-column value. When either closure is applied, it checks
 * that it got exactly one argument and binds that argument to the symbol x in a new frame on top
 * of its captured environment. It then looks up whatever is bound to :id and applies it to a
 * one-element list holding the target string. That list is built on first use and kept in a static
 * field of xxxxx, so later calls reuse it.
 */
namespace Zenletia.VBUpgrade.Maps
{
using System;

using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
namespace priroNo_1_t_tsd_HfofsbmFyufotjpot_NTGmfyHsjeMjcUpEbubHsjeWjfx_TfmfdujpoNpefTfuujoht_drarovel
{
	/// <summary>
	/// Interned symbols shared by the closures below, fetched once from SymbolTable when the class
	/// is first used. The code shown here reads only m408 (:id) and m370 (x); no other code in this
	/// document reads the remaining symbols.
	/// </summary>
	[Serializable]
	public class xxxx
	{
		public static SymbolAtom m408 = SymbolTable.getSymbol (":id");
		public static SymbolAtom z1403 = SymbolTable.getSymbol (":constructor");
		public static SymbolAtom z1401 = SymbolTable.getSymbol ("&type");
		public static SymbolAtom m398 = SymbolTable.getSymbol ("epair");
		public static SymbolAtom z1397 = SymbolTable.getSymbol ("extend");
		public static SymbolAtom z1393 = SymbolTable.getSymbol ("segment");
		public static SymbolAtom m392 = SymbolTable.getSymbol ("callxoperator");
		public static SymbolAtom z1387 = SymbolTable.getSymbol ("original-structure");
		public static SymbolAtom m380 = SymbolTable.getSymbol ("functor");
		public static SymbolAtom z1379 = SymbolTable.getSymbol ("rest");
		public static SymbolAtom z1375 = SymbolTable.getSymbol ("map-segment");
		public static SymbolAtom m374 = SymbolTable.getSymbol ("new-rest");
		public static SymbolAtom m370 = SymbolTable.getSymbol ("x");
		public static SymbolAtom z1369 = SymbolTable.getSymbol ("eval");
		public static SymbolAtom m368 = SymbolTable.getSymbol ("result");
		public static SymbolAtom z1365 = SymbolTable.getSymbol ("eval-depth-first");
		public static SymbolAtom m364 = SymbolTable.getSymbol ("*deff-identation*");
	}
	/// <summary>
	/// Shared constants for the closures. The Compound fields start as null and act as caches that
	/// are filled on first use. The StringAtom fields hold fully qualified Windows Forms type and
	/// member names, plus a few plain setting names.
	/// </summary>
	[Serializable]
	public class xxxxx
	{
		/// <summary>
		/// m420 caches the argument list for the column-selection closure, built from z1419.
		/// </summary>
		public static Compound m420 = null;
		/// <summary>
		/// z1415 caches the argument list for the row-selection closure, built from m414.
		/// </summary>
		public static Compound z1415 = null;
		public static Compound m410 = null;
		public static Compound m404 = null;
		public static Compound m402 = null;
		public static Compound m400 = null;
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
		public static StringAtom z1419 = new StringAtom ("System.Windows.Forms.DataGridViewSelectionMode.FullColumnSelect");
		public static StringAtom m414 = new StringAtom ("System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect");
		public static StringAtom z1409 = new StringAtom ("System.Windows.Forms.DataGridViewSelectionMode.CellSelect");
		public static StringAtom z1399 = new StringAtom ("System.Windows.Forms.DataGridViewSelectionMode");
		public static StringAtom m360 = new StringAtom ("System.Windows.Forms.ScrollBars.Both");
		public static StringAtom z1355 = new StringAtom ("System.Windows.Forms.ScrollBars.Vertical");
		public static StringAtom m350 = new StringAtom ("System.Windows.Forms.ScrollBars.Horizontal");
		public static StringAtom z1345 = new StringAtom ("System.Windows.Forms.ScrollBars.None");
		public static StringAtom z1335 = new StringAtom ("System.Windows.Forms.ScrollBars");
		public static StringAtom m296 = new StringAtom ("HighlightWithFocus");
		public static StringAtom z1291 = new StringAtom ("HighlightAlways");
		public static StringAtom m286 = new StringAtom ("HighlightNever");
		public static StringAtom z1277 = new StringAtom ("HighLightSettings");
		public static StringAtom m236 = new StringAtom ("System.Windows.Forms.DataGridViewCellBorderStyle.Raised");
		public static StringAtom z1231 = new StringAtom ("System.Windows.Forms.DataGridViewCellBorderStyle.Sunken");
		public static StringAtom m226 = new StringAtom ("System.Windows.Forms.DataGridViewCellBorderStyle.Single");
		public static StringAtom z1221 = new StringAtom ("System.Windows.Forms.DataGridViewCellBorderStyle.None");
		public static StringAtom z1211 = new StringAtom ("System.Windows.Forms.DataGridViewCellBorderStyle");
		public static StringAtom m172 = new StringAtom ("FocusHeavy");
		public static StringAtom z1167 = new StringAtom ("FocusLight");
		public static StringAtom m162 = new StringAtom ("FocusNone");
		public static StringAtom z1153 = new StringAtom ("FocusRectSettings");
		public static StringAtom m108 = new StringAtom ("System.Windows.Forms.BorderStyle.None");
		public static StringAtom m60 = new StringAtom ("System.Windows.Forms.BorderStyle.Fixed3D");
		public static StringAtom z155 = new StringAtom ("System.Windows.Forms.BorderStyle.FixedSingle");
		public static StringAtom m48 = new StringAtom ("TYPEMAPS");
		public static StringAtom m46 = new StringAtom ("_VbControlExtender_Intrinsic");
		public static StringAtom m44 = new StringAtom ("INHERITANCE");
		public static StringAtom m42 = new StringAtom ("System.Windows.Forms.BorderStyle");
		public static StringAtom z141 = new StringAtom ("ACTIVEXTOINTRINSIC");
		public static StringAtom m6 = new StringAtom ("");
	}
}

	/// <summary>
	/// Closure that captures an environment at construction and, when applied, returns the :id
	/// value applied to the row-selection string.
	/// </summary>
	[Serializable]
	public class MSFlexGridLib_SelectionModeSettings_flexSelectionByRow : ClosureAtom
	{
		public MSFlexGridLib_SelectionModeSettings_flexSelectionByRow (Environment env) : base (env)
		{
		}

		/// <summary>
		/// The exp parameter is not consulted; only args and globals affect the result.
		/// </summary>
		public override Flowable apply (Compound args, Flowable exp, Globals globals)
		{
			Environment _env = null;
			// m412 checks the argument shape. A list of exactly one element yields a frame, and
			// any other shape yields the empty-stream sentinel.
			Flowable __keyword_params = m412(args, _env, globals);
			// A call with zero arguments or with two or more arguments reaches this branch and
			// throws, so nothing is looked up or applied.
			if (__keyword_params == KStream.theEmptyStream)
				throw new Exception ("Map out the language");
			// The new frame is layered over the captured env, so x resolves to the argument while
			// every other name still resolves through env.
			_env = env.adjoin ((Frame)__keyword_params.getHead ());
			// Only x is bound in the new frame, so :id must already be bound in the captured
			// environment chain for this lookup to succeed.
			Flowable exps = _env.lookupVariable (priroNo_1_t_tsd_HfofsbmFyufotjpot_NTGmfyHsjeMjcUpEbubHsjeWjfx_TfmfdujpoNpefTfuujoht_drarovel.xxxx.m408);
			// The ?? expression builds the one-element list (m414) on the first call, stores it in
			// z1415 and returns it. Later calls find it non-null and reuse the same Compound
			// instance.
			Compound ___L1413__3 = priroNo_1_t_tsd_HfofsbmFyufotjpot_NTGmfyHsjeMjcUpEbubHsjeWjfx_TfmfdujpoNpefTfuujoht_drarovel.xxxxx.z1415 ?? (priroNo_1_t_tsd_HfofsbmFyufotjpot_NTGmfyHsjeMjcUpEbubHsjeWjfx_TfmfdujpoNpefTfuujoht_drarovel.xxxxx.z1415 = new Compound (priroNo_1_t_tsd_HfofsbmFyufotjpot_NTGmfyHsjeMjcUpEbubHsjeWjfx_TfmfdujpoNpefTfuujoht_drarovel.xxxxx.m414, Compound.nil));
			// The exp argument of the inner call is null; the closure's result is whatever the :id
			// value returns for this list.
			return exps.apply (___L1413__3, null, globals);
		}

		/// <summary>
		/// The method builds the parameter frame for a single positional parameter. For example, an
		/// args list (a) gives a frame with x bound to a, while () or (a b) gives theEmptyStream.
		/// </summary>
		public Flowable m412(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			// exp.cdr equal to Compound.nil means the list has exactly one element. The first test
			// keeps an empty list from being treated as a match.
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				frame = frame.addBinding (new Binding (priroNo_1_t_tsd_HfofsbmFyufotjpot_NTGmfyHsjeMjcUpEbubHsjeWjfx_TfmfdujpoNpefTfuujoht_drarovel.xxxx.m370, (Flowable)exp.car));
				return frame;
			}
			// Returning the empty stream, rather than a frame, is the signal that apply checks
			// before it adjoins anything.
			return KStream.theEmptyStream;
		}
	}

	/// <summary>
	/// This closure is the column counterpart of the row closure above. Its argument check and
	/// lookup are the same, and only the cached list and the string differ.
	/// </summary>
	[Serializable]
	public class MSFlexGridLib_SelectionModeSettings_flexSelectionByColumn : ClosureAtom
	{
		public MSFlexGridLib_SelectionModeSettings_flexSelectionByColumn (Environment env) : base (env)
		{
		}

		public override Flowable apply (Compound args, Flowable exp, Globals globals)
		{
			Environment _env = null;
			// Like m412, z1417 gives a frame only for exactly one argument, and apply throws
			// otherwise.
			Flowable __keyword_params = z1417(args, _env, globals);
			if (__keyword_params == KStream.theEmptyStream)
				throw new Exception ("Map out the language");
			_env = env.adjoin ((Frame)__keyword_params.getHead ());
			Flowable exps = _env.lookupVariable (priroNo_1_t_tsd_HfofsbmFyufotjpot_NTGmfyHsjeMjcUpEbubHsjeWjfx_TfmfdujpoNpefTfuujoht_drarovel.xxxx.m408);
			// The list is lazily cached in m420 with the FullColumnSelect string (z1419), so it is
			// built once and then shared by every call.
			Compound ___L1418__13 = priroNo_1_t_tsd_HfofsbmFyufotjpot_NTGmfyHsjeMjcUpEbubHsjeWjfx_TfmfdujpoNpefTfuujoht_drarovel.xxxxx.m420 ?? (priroNo_1_t_tsd_HfofsbmFyufotjpot_NTGmfyHsjeMjcUpEbubHsjeWjfx_TfmfdujpoNpefTfuujoht_drarovel.xxxxx.m420 = new Compound (priroNo_1_t_tsd_HfofsbmFyufotjpot_NTGmfyHsjeMjcUpEbubHsjeWjfx_TfmfdujpoNpefTfuujoht_drarovel.xxxxx.z1419, Compound.nil));
			return exps.apply (___L1418__13, null, globals);
		}

		/// <summary>
		/// This is the same single-parameter frame builder as m412: a one-element list binds x to
		/// its element, and any other length gives theEmptyStream.
		/// </summary>
		public Flowable z1417(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				frame = frame.addBinding (new Binding (priroNo_1_t_tsd_HfofsbmFyufotjpot_NTGmfyHsjeMjcUpEbubHsjeWjfx_TfmfdujpoNpefTfuujoht_drarovel.xxxx.m370, (Flowable)exp.car));
				return frame;
			}
			return KStream.theEmptyStream;
		}
	}
}
