/*
 * Holds the symbols and literal constants for mapping a grid control's settings onto Windows Forms
 * names. xxxx keeps symbols fetched from SymbolTable. xxxxx keeps string atoms for the setting
 * group names and their values, the .NET enum type and member names they pair with, and mapping
 * tag strings. It also holds list fields that start out null. Nothing here runs except field
 * initializers, which C# completes before either class is first used.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser;
using Environment=Zenletia.Kablok.Runtime.evaluator.environments.Environment;
namespace Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_NTGmfyHsjeMjcUpEbubHsjeWjfx_IjhiMjhiuTfuujoht_drarovel{
	/// <summary>
	/// Uses the same symbol names as the xxxx holder in MSFlexGridLib.cs, such as x, extend and
	/// epair, but under different field names, so code must refer to these fields rather than that
	/// class.
	/// </summary>
	[Serializable]
	public class xxxx{
		public static SymbolAtom z1285 = SymbolTable.getSymbol("sc+field-ref");
		public static SymbolAtom z1281 = SymbolTable.getSymbol(":constructor");
		public static SymbolAtom z1279 = SymbolTable.getSymbol("&type");
		public static SymbolAtom m276 = SymbolTable.getSymbol("*helpers*");
		public static SymbolAtom z1275 = SymbolTable.getSymbol("sc+class-ref-str");
		public static SymbolAtom m274 = SymbolTable.getSymbol("epair");
		public static SymbolAtom z1273 = SymbolTable.getSymbol("extend");
		public static SymbolAtom z1269 = SymbolTable.getSymbol("segment");
		public static SymbolAtom m268 = SymbolTable.getSymbol("callxoperator");
		public static SymbolAtom z1263 = SymbolTable.getSymbol("original-structure");
		public static SymbolAtom m256 = SymbolTable.getSymbol("functor");
		public static SymbolAtom z1255 = SymbolTable.getSymbol("rest");
		public static SymbolAtom z1251 = SymbolTable.getSymbol("map-segment");
		public static SymbolAtom m250 = SymbolTable.getSymbol("new-rest");
		public static SymbolAtom m246 = SymbolTable.getSymbol("x");
		public static SymbolAtom z1245 = SymbolTable.getSymbol("eval");
		public static SymbolAtom m244 = SymbolTable.getSymbol("result");
		public static SymbolAtom z1241 = SymbolTable.getSymbol("eval-depth-first");
		public static SymbolAtom m240 = SymbolTable.getSymbol("*deff-identation*");
	}
	/// <summary>
	/// Each string atom is created once, as a shared static instance, when the class is
	/// initialized; each list field is left null.
	/// </summary>
	[Serializable]
	public class xxxxx{
		/// <summary>
		/// Compound fields start null. A reader has to test for null, then build and store the
		/// list, the same pattern apply in MSFlexGridLib.cs uses for z1649.
		/// </summary>
		public static Compound z1297 = (Compound)(null);
		/// <summary>
		/// The three highlight values; their group name is the HighLightSettings atom in z1277
		/// below.
		/// </summary>
		public static StringAtom m296 = (StringAtom)(new StringAtom("HighlightWithFocus"));
		public static StringAtom z1291 = (StringAtom)(new StringAtom("HighlightAlways"));
		public static StringAtom m286 = (StringAtom)(new StringAtom("HighlightNever"));
		public static Compound m292 = (Compound)(null);
		public static Compound z1287 = (Compound)(null);
		public static Compound m280 = (Compound)(null);
		public static Compound m278 = (Compound)(null);
		public static StringAtom z1277 = (StringAtom)(new StringAtom("HighLightSettings"));
		/// <summary>
		/// Fully qualified DataGridViewCellBorderStyle members None, Single, Sunken and Raised.
		/// They are held as strings, so loading this class needs no reference to the Windows Forms
		/// assembly.
		/// </summary>
		public static StringAtom m236 = (StringAtom)(new StringAtom("System.Windows.Forms.DataGridViewCellBorderStyle.Raised"));
		public static StringAtom z1231 = (StringAtom)(new StringAtom("System.Windows.Forms.DataGridViewCellBorderStyle.Sunken"));
		public static StringAtom m226 = (StringAtom)(new StringAtom("System.Windows.Forms.DataGridViewCellBorderStyle.Single"));
		public static StringAtom z1221 = (StringAtom)(new StringAtom("System.Windows.Forms.DataGridViewCellBorderStyle.None"));
		/// <summary>
		/// The enum type name on its own, next to the qualified members listed above.
		/// </summary>
		public static StringAtom z1211 = (StringAtom)(new StringAtom("System.Windows.Forms.DataGridViewCellBorderStyle"));
		public static Compound z1237 = (Compound)(null);
		public static Compound m232 = (Compound)(null);
		public static Compound m222 = (Compound)(null);
		public static Compound m216 = (Compound)(null);
		public static Compound m214 = (Compound)(null);
		public static Compound m212 = (Compound)(null);
		/// <summary>
		/// Focus rectangle values; their group name is the FocusRectSettings atom in z1153 further
		/// down.
		/// </summary>
		public static StringAtom m172 = (StringAtom)(new StringAtom("FocusHeavy"));
		public static StringAtom z1167 = (StringAtom)(new StringAtom("FocusLight"));
		public static StringAtom m162 = (StringAtom)(new StringAtom("FocusNone"));
		/// <summary>
		/// Windows Forms BorderStyle members None, Fixed3D and FixedSingle; their enum type name is
		/// stored separately in m42.
		/// </summary>
		public static StringAtom m108 = (StringAtom)(new StringAtom("System.Windows.Forms.BorderStyle.None"));
		public static StringAtom m60 = (StringAtom)(new StringAtom("System.Windows.Forms.BorderStyle.Fixed3D"));
		public static StringAtom z155 = (StringAtom)(new StringAtom("System.Windows.Forms.BorderStyle.FixedSingle"));
		public static Compound z1227 = (Compound)(null);
		public static Compound m168 = (Compound)(null);
		public static Compound m156 = (Compound)(null);
		public static Compound m154 = (Compound)(null);
		public static StringAtom z1153 = (StringAtom)(new StringAtom("FocusRectSettings"));
		public static Compound z1173 = (Compound)(null);
		public static Compound z1163 = (Compound)(null);
		public static Compound z1113 = (Compound)(null);
		public static Compound z1109 = (Compound)(null);
		public static Compound z1103 = (Compound)(null);
		public static Compound z1101 = (Compound)(null);
		public static Compound z199 = (Compound)(null);
		public static Compound z161 = (Compound)(null);
		public static Compound m56 = (Compound)(null);
		public static Compound m50 = (Compound)(null);
		public static Compound z147 = (Compound)(null);
		public static Compound z143 = (Compound)(null);
		/// <summary>
		/// Tag strings TYPEMAPS, INHERITANCE and ACTIVEXTOINTRINSIC, alongside the
		/// _VbControlExtender_Intrinsic name, kept as string atoms like the setting values.
		/// </summary>
		public static StringAtom m48 = (StringAtom)(new StringAtom("TYPEMAPS"));
		public static StringAtom m46 = (StringAtom)(new StringAtom("_VbControlExtender_Intrinsic"));
		public static StringAtom m44 = (StringAtom)(new StringAtom("INHERITANCE"));
		public static StringAtom m42 = (StringAtom)(new StringAtom("System.Windows.Forms.BorderStyle"));
		public static StringAtom z141 = (StringAtom)(new StringAtom("ACTIVEXTOINTRINSIC"));
		public static StringAtom m6 = (StringAtom)(new StringAtom(""));
	}
}
