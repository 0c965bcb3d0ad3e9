/*
 * Holds shared data as public static fields: Compound fields that start as null and are filled
 * when first needed, and StringAtom constants created at type initialization. The StringAtoms
 * carry setting group names, member names and fully qualified Windows Forms enum names as text.
 * The flexFillSingle closure fills m704 from z1689 and z1703 on its first run and reuses it after
 * that. Every field is writable, so any assignment is seen by all code that reads it.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;

namespace Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_NTGmfyHsjeMjcUpEbubHsjeWjfx_GjmmTuzmfTfuujoht_drarovel {
	
	[System.Serializable()]
	public class xxxxx {
		public xxxxx() {
		}
		
		/// <summary>
		/// Stays null until the flexFillSingle closure first runs apply. After that it holds the
		/// list ("FillStyleSettings" "FillSingle") built from z1689 and z1703. Setting it back to
		/// null makes the next call rebuild the list.
		/// </summary>
		public static Compound m704 = null;
		
		/// <summary>
		/// These fields also start as null, like m704, so code that reads one directly must handle
		/// null until it has been assigned.
		/// </summary>
		public static Compound z1699 = null;
		public static Compound m692 = null;
		public static Compound m690 = null;
		
		public static Compound z1649 = null;
		public static Compound m610 = null;
		public static Compound z1605 = null;
		public static Compound m600 = null;
		public static Compound z1595 = null;
		public static Compound m590 = null;
		public static Compound z1585 = null;
		public static Compound m580 = null;
		public static Compound z1575 = null;
		public static Compound m570 = null;
		public static Compound z1565 = null;
		public static Compound z1559 = null;
		public static Compound z1557 = null;
		public static Compound z1555 = null;
		public static Compound m516 = null;
		public static Compound z1511 = null;
		public static Compound m506 = null;
		public static Compound z1501 = null;
		public static Compound m496 = null;
		public static Compound z1489 = null;
		public static Compound m480 = null;
		public static Compound z1475 = null;
		public static Compound m470 = null;
		public static Compound z1463 = null;
		public static Compound z1461 = null;
		public static Compound m420 = null;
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
		
		/// <summary>
		/// The member name placed second in the m704 list.
		/// </summary>
		public static StringAtom z1703 = new StringAtom("FillSingle");
		/// <summary>
		/// The text of another member name, kept beside FillSingle.
		/// </summary>
		public static StringAtom m698 = new StringAtom("FillRepeat");
		/// <summary>
		/// The group name placed first in the m704 list, ahead of z1703.
		/// </summary>
		public static StringAtom z1689 = new StringAtom("FillStyleSettings");
		public static StringAtom m648 = new StringAtom("mapped");
		/// <summary>
		/// z1609 through m564 hold the ten fully qualified DataGridViewContentAlignment member
		/// names. NotSet comes first, then the right column from bottom to top, then the center
		/// column, then the left column. m554 holds the bare enum type name.
		/// </summary>
		public static StringAtom z1609 = new StringAtom("System.Windows.Forms.DataGridViewContentAlignment.NotSet");
		public static StringAtom m604 = new StringAtom("System.Windows.Forms.DataGridViewContentAlignment.BottomRight");
		public static StringAtom z1599 = new StringAtom("System.Windows.Forms.DataGridViewContentAlignment.MiddleRight");
		public static StringAtom m594 = new StringAtom("System.Windows.Forms.DataGridViewContentAlignment.TopRight");
		public static StringAtom z1589 = new StringAtom("System.Windows.Forms.DataGridViewContentAlignment.BottomCenter");
		public static StringAtom m584 = new StringAtom("System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter");
		public static StringAtom z1579 = new StringAtom("System.Windows.Forms.DataGridViewContentAlignment.TopCenter");
		public static StringAtom m574 = new StringAtom("System.Windows.Forms.DataGridViewContentAlignment.BottomLeft");
		public static StringAtom z1569 = new StringAtom("System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft");
		public static StringAtom m564 = new StringAtom("System.Windows.Forms.DataGridViewContentAlignment.TopLeft");
		public static StringAtom m554 = new StringAtom("System.Windows.Forms.DataGridViewContentAlignment");
		/// <summary>
		/// Sort member names without a prefix, except m494 and z1487, whose text begins with flex.
		/// Any comparison against these strings must use each one exactly as written. m460 holds
		/// the SortSettings group name.
		/// </summary>
		public static StringAtom z1515 = new StringAtom("SortStringDescending");
		public static StringAtom m510 = new StringAtom("SortStringAscending");
		public static StringAtom z1505 = new StringAtom("SortStringNoCaseDescending");
		public static StringAtom m500 = new StringAtom("SortStringNoCaseAscending");
		public static StringAtom z1495 = new StringAtom("SortNumericDescending");
		public static StringAtom m494 = new StringAtom("flexSortNumericDescending");
		public static StringAtom m488 = new StringAtom("SortNumericAscending");
		public static StringAtom z1487 = new StringAtom("flexSortNumericAscending");
		public static StringAtom z1479 = new StringAtom("SortGenericDescending");
		public static StringAtom m474 = new StringAtom("SortGenericAscending");
		public static StringAtom z1469 = new StringAtom("SortNone");
		public static StringAtom m460 = new StringAtom("SortSettings");
		/// <summary>
		/// Three fully qualified DataGridViewSelectionMode members, with the enum type name alone
		/// on z1399.
		/// </summary>
		public static StringAtom z1419 = new StringAtom("System.Windows.Forms.DataGridViewSelectionMode.FullColumnSelect");
		public static StringAtom m414 = new StringAtom("System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect");
		public static StringAtom z1409 = new StringAtom("System.Windows.Forms.DataGridViewSelectionMode.CellSelect");
		public static StringAtom z1399 = new StringAtom("System.Windows.Forms.DataGridViewSelectionMode");
		/// <summary>
		/// The four System.Windows.Forms.ScrollBars members, with the bare enum name on z1335.
		/// </summary>
		public static StringAtom m360 = new StringAtom("System.Windows.Forms.ScrollBars.Both");
		public static StringAtom z1355 = new StringAtom("System.Windows.Forms.ScrollBars.Vertical");
		public static StringAtom m350 = new StringAtom("System.Windows.Forms.ScrollBars.Horizontal");
		public static StringAtom z1345 = new StringAtom("System.Windows.Forms.ScrollBars.None");
		public static StringAtom z1335 = new StringAtom("System.Windows.Forms.ScrollBars");
		/// <summary>
		/// Highlight member names, whose group name is on z1277. That group name spells HighLight
		/// with a capital L, unlike the members, so matching must keep both spellings as they are.
		/// </summary>
		public static StringAtom m296 = new StringAtom("HighlightWithFocus");
		public static StringAtom z1291 = new StringAtom("HighlightAlways");
		public static StringAtom m286 = new StringAtom("HighlightNever");
		public static StringAtom z1277 = new StringAtom("HighLightSettings");
		/// <summary>
		/// Four DataGridViewCellBorderStyle members, with the enum name alone on z1211.
		/// </summary>
		public static StringAtom m236 = new StringAtom("System.Windows.Forms.DataGridViewCellBorderStyle.Raised");
		public static StringAtom z1231 = new StringAtom("System.Windows.Forms.DataGridViewCellBorderStyle.Sunken");
		public static StringAtom m226 = new StringAtom("System.Windows.Forms.DataGridViewCellBorderStyle.Single");
		public static StringAtom z1221 = new StringAtom("System.Windows.Forms.DataGridViewCellBorderStyle.None");
		public static StringAtom z1211 = new StringAtom("System.Windows.Forms.DataGridViewCellBorderStyle");
		/// <summary>
		/// Focus rectangle member names, whose group name is on z1153.
		/// </summary>
		public static StringAtom m172 = new StringAtom("FocusHeavy");
		public static StringAtom z1167 = new StringAtom("FocusLight");
		public static StringAtom m162 = new StringAtom("FocusNone");
		public static StringAtom z1153 = new StringAtom("FocusRectSettings");
		/// <summary>
		/// Three System.Windows.Forms.BorderStyle members. The matching enum name is on m42,
		/// further down beside the upper-case TYPEMAPS, INHERITANCE and ACTIVEXTOINTRINSIC labels.
		/// </summary>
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
