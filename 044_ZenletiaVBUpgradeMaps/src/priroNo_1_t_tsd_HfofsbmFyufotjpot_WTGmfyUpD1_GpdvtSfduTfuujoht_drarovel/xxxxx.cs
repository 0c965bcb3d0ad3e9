/*
 * Holds the static symbols, string atoms and cached argument lists that the focus-rectangle
 * closures read. xxxx gets symbol atoms through SymbolTable.getSymbol. Of these, z1295 (:id) names
 * the function each closure looks up and calls, and z1257 (x) is the parameter each closure binds
 * its one argument to. xxxxx holds string atoms for enum type and member names, plus Compound
 * fields that start null. Each closure fills its own Compound field on its first call and reuses
 * it afterwards. Every member is static, so all callers share one copy instead of each instance
 * having its own.
 */
using System;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_WTGmfyUpD1_GpdvtSfduTfuujoht_drarovel;
namespace Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_WTGmfyUpD1_GpdvtSfduTfuujoht_drarovel
{
	/// <summary>
	/// The constructor is empty and every member is static, so no instance is ever needed to reach
	/// these symbols. The Serializable attribute does not carry static fields into serialized data.
	/// </summary>
	[Serializable()]
	public class xxxx
	{
		public xxxx()  {}
		/// <summary>
		/// Static initializers run before any of these fields is first read, so callers see a
		/// symbol atom rather than null. Each focus-rectangle closure resolves this :id symbol in
		/// its extended environment and applies whatever is bound to it.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1295 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol((System.Object)(":id"));
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m290 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol((System.Object)(":constructor"));
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m288 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol((System.Object)("&type"));
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1285 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol((System.Object)("epair"));
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m284 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol((System.Object)("extend"));
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m280 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol((System.Object)("segment"));
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1279 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol((System.Object)("callxoperator"));
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m274 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol((System.Object)("original-structure"));
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1267 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol((System.Object)("functor"));
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m266 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol((System.Object)("rest"));
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m262 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol((System.Object)("map-segment"));
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1261 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol((System.Object)("new-rest"));
		/// <summary>
		/// Each closure's binder method binds its single argument to this symbol. That makes the
		/// argument visible as x in the environment where :id is looked up.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1257 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol((System.Object)("x"));
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m256 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol((System.Object)("eval"));
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1255 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol((System.Object)("result"));
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m252 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol((System.Object)("eval-depth-first"));
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1251 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol((System.Object)("*deff-identation*"));
	};
}
namespace Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_WTGmfyUpD1_GpdvtSfduTfuujoht_drarovel
{
	/// <summary>
	/// Holds string atoms and lazily filled argument lists. These fields are public, static and
	/// assignable, so any code that replaces one changes what every later call sees.
	/// </summary>
	[Serializable()]
	public class xxxxx
	{
		public xxxxx()  {}
		/// <summary>
		/// Cached argument list for the Solid closure. It stays null until that closure's first
		/// apply, which stores a one-item Compound holding z1321; every later call reuses it.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m322 = null;
		/// <summary>
		/// Cached argument list for the Raised closure, filled on its first call with a one-item
		/// Compound holding m316 and reused afterwards.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1317 = null;
		/// <summary>
		/// Cached argument list for the Light closure, filled on its first call with a one-item
		/// Compound holding m306 and reused afterwards.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1307 = null;
		/// <summary>
		/// Cached argument list for the None closure, filled on its first call with a one-item
		/// Compound holding z1311 and reused afterwards.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m312 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m302 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1297 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1291 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1289 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1287 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m248 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1243 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m238 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m232 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m230 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m228 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1189 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m184 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m178 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m176 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m174 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1135 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m130 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1125 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1119 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1117 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1115 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m76 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z171 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m66 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z161 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m56 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m50 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z147 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z143 = null;
		/// <summary>
		/// Solid member name, wrapped by the Solid closure into its cached list. The atom is
		/// created once when the type initializes, so every call passes this same atom.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1321 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.FocusRectEnum.Solid");
		/// <summary>
		/// Raised member name, created once and placed by the Raised closure into z1317 on its
		/// first call.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m316 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.FocusRectEnum.Raised");
		/// <summary>
		/// None member name, created once and placed by the None closure into m312 on its first
		/// call.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1311 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.FocusRectEnum.None");
		/// <summary>
		/// Light member name, created once and placed by the Light closure into z1307 on its first
		/// call.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m306 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.FocusRectEnum.Light");
		/// <summary>
		/// Inset and Heavy, with the bare enum type name at m286, follow the same pattern as the
		/// four names above: the full type name, then a dot and the member name.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1301 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.FocusRectEnum.Inset");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m296 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.FocusRectEnum.Heavy");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m286 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.FocusRectEnum");
		/// <summary>
		/// Names for System.Drawing.StringTrimming and some of its members, written in the same
		/// full-type-name-dot-member form as the focus-rectangle entries.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1247 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.StringTrimming.None");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m242 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.StringTrimming.EllipsisPath");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1237 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.StringTrimming.EllipsisCharacter");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1227 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.StringTrimming");
		/// <summary>
		/// Border-style, auto-search and allow-resizing enum names follow, each group giving
		/// members first and the bare type name after them.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m188 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.None");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1183 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.Fixed3D");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1173 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m134 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.AutoSearchEnum.None");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1129 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.AutoSearchEnum.FromTop");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m124 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.AutoSearchEnum.FromCursor");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m114 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.AutoSearchEnum");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z175 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.AllowResizingEnum.Rows");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m70 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.AllowResizingEnum.None");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z165 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.AllowResizingEnum.Columns");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m60 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.AllowResizingEnum.BothUniform");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z155 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.AllowResizingEnum.Both");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m48 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TYPEMAPS");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m46 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("_VbControlExtender_Intrinsic");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m44 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("INHERITANCE");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m42 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.AllowResizingEnum");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z141 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ACTIVEXTOINTRINSIC");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m6 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("");
	};
}
