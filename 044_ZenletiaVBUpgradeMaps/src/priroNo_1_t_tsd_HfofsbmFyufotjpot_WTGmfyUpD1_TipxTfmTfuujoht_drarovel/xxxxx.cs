/*
 * Holds shared constants for the evaluator as static fields. The StringAtom fields are set once
 * when the type is initialized. Each Compound field starts as null for callers to fill. All
 * members are static and public, so every caller reads and can overwrite the same values. An
 * instance carries no state.
 */
using System;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_WTGmfyUpD1_TipxTfmTfuujoht_drarovel;

namespace Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_WTGmfyUpD1_TipxTfmTfuujoht_drarovel
{
	[System.Serializable()]
	public class xxxxx
	{
		/// <summary>
		/// The constructor does nothing, and instances add nothing because every field is static.
		/// </summary>
		public xxxxx()
		{
		}
		
		public static StringAtom m6 = new StringAtom("");
		/// <summary>
		/// These four atoms are not enum names; z141, m44, m46 and m48 are the ones the
		/// SortSettings closure places in its argument lists.
		/// </summary>
		public static StringAtom z141 = new StringAtom("ACTIVEXTOINTRINSIC");
		/// <summary>
		/// From here, each enum type name comes first, followed by its fully qualified member
		/// names, for example the type at m42 and then Both through Rows.
		/// </summary>
		public static StringAtom m42 = new StringAtom("C1.Win.C1FlexGrid.AllowResizingEnum");
		public static StringAtom m44 = new StringAtom("INHERITANCE");
		public static StringAtom m46 = new StringAtom("_VbControlExtender_Intrinsic");
		public static StringAtom m48 = new StringAtom("TYPEMAPS");
		public static StringAtom z155 = new StringAtom("C1.Win.C1FlexGrid.AllowResizingEnum.Both");
		public static StringAtom m60 = new StringAtom("C1.Win.C1FlexGrid.AllowResizingEnum.BothUniform");
		public static StringAtom z165 = new StringAtom("C1.Win.C1FlexGrid.AllowResizingEnum.Columns");
		public static StringAtom m70 = new StringAtom("C1.Win.C1FlexGrid.AllowResizingEnum.None");
		public static StringAtom z175 = new StringAtom("C1.Win.C1FlexGrid.AllowResizingEnum.Rows");
		/// <summary>
		/// These atoms list the type name and three member names, FromCursor, FromTop and None.
		/// </summary>
		public static StringAtom m114 = new StringAtom("C1.Win.C1FlexGrid.AutoSearchEnum");
		public static StringAtom m124 = new StringAtom("C1.Win.C1FlexGrid.AutoSearchEnum.FromCursor");
		public static StringAtom z1129 = new StringAtom("C1.Win.C1FlexGrid.AutoSearchEnum.FromTop");
		public static StringAtom m134 = new StringAtom("C1.Win.C1FlexGrid.AutoSearchEnum.None");
		/// <summary>
		/// The type name here is nested under Util.BaseControls, and its member names carry that
		/// same prefix.
		/// </summary>
		public static StringAtom z1173 = new StringAtom("C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum");
		public static StringAtom z1183 = new StringAtom("C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.Fixed3D");
		public static StringAtom m188 = new StringAtom("C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.None");
		/// <summary>
		/// This group names the .NET System.Drawing.StringTrimming type and three of its values.
		/// </summary>
		public static StringAtom z1227 = new StringAtom("System.Drawing.StringTrimming");
		public static StringAtom z1237 = new StringAtom("System.Drawing.StringTrimming.EllipsisCharacter");
		public static StringAtom m242 = new StringAtom("System.Drawing.StringTrimming.EllipsisPath");
		public static StringAtom z1247 = new StringAtom("System.Drawing.StringTrimming.None");
		/// <summary>
		/// This group has six members after the type name, the largest group in this file.
		/// </summary>
		public static StringAtom m286 = new StringAtom("C1.Win.C1FlexGrid.FocusRectEnum");
		public static StringAtom m296 = new StringAtom("C1.Win.C1FlexGrid.FocusRectEnum.Heavy");
		public static StringAtom z1301 = new StringAtom("C1.Win.C1FlexGrid.FocusRectEnum.Inset");
		public static StringAtom m306 = new StringAtom("C1.Win.C1FlexGrid.FocusRectEnum.Light");
		public static StringAtom z1311 = new StringAtom("C1.Win.C1FlexGrid.FocusRectEnum.None");
		public static StringAtom m316 = new StringAtom("C1.Win.C1FlexGrid.FocusRectEnum.Raised");
		public static StringAtom z1321 = new StringAtom("C1.Win.C1FlexGrid.FocusRectEnum.Solid");
		/// <summary>
		/// The last group lists the type name and the members Always, Never and WithFocus.
		/// </summary>
		public static StringAtom m360 = new StringAtom("C1.Win.C1FlexGrid.HighLightEnum");
		public static StringAtom m370 = new StringAtom("C1.Win.C1FlexGrid.HighLightEnum.Always");
		public static StringAtom z1375 = new StringAtom("C1.Win.C1FlexGrid.HighLightEnum.Never");
		public static StringAtom m380 = new StringAtom("C1.Win.C1FlexGrid.HighLightEnum.WithFocus");
		/// <summary>
		/// The Compound slots stay null until some caller assigns them. Code that reads one must
		/// test it for null first, as the closures do before building their lists.
		/// </summary>
		public static Compound z143 = null;
		public static Compound z147 = null;
		public static Compound m50 = null;
		public static Compound m56 = null;
		public static Compound z161 = null;
		public static Compound m66 = null;
		public static Compound z171 = null;
		public static Compound m76 = null;
		public static Compound z1115 = null;
		public static Compound z1117 = null;
		public static Compound z1119 = null;
		public static Compound z1125 = null;
		public static Compound m130 = null;
		public static Compound z1135 = null;
		public static Compound m174 = null;
		public static Compound m176 = null;
		public static Compound m178 = null;
		public static Compound m184 = null;
		public static Compound z1189 = null;
		public static Compound m228 = null;
		public static Compound m230 = null;
		public static Compound m232 = null;
		public static Compound m238 = null;
		public static Compound z1243 = null;
		public static Compound m248 = null;
		public static Compound z1287 = null;
		public static Compound z1289 = null;
		public static Compound z1291 = null;
		public static Compound z1297 = null;
		public static Compound m302 = null;
		public static Compound z1307 = null;
		public static Compound m312 = null;
		public static Compound z1317 = null;
		public static Compound m322 = null;
		public static Compound z1361 = null;
		public static Compound z1363 = null;
		public static Compound z1365 = null;
		public static Compound z1371 = null;
		public static Compound m376 = null;
		public static Compound z1381 = null;
	}
}
