/*
 * Holds shared constant atoms for mapping rules. They include fully qualified WinForms enum type
 * and member names for BorderStyle, DataGridViewCellBorderStyle, ScrollBars,
 * DataGridViewSelectionMode and DataGridViewContentAlignment, setting and choice names for focus,
 * highlight and sort options, and the keys ACTIVEXTOINTRINSIC, INHERITANCE and TYPEMAPS. Every
 * member is public static. The StringAtoms are created by field initializers before the first
 * static field access, and the Compound fields start as null. Nothing in the class reads or writes
 * them, so any stored list comes from outside code, and one assignment is seen by every user of
 * the type.
 */
using System;



using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;


using sexpressions=Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_NTGmfyHsjeMjcUpEbubHsjeWjfx_BmjhonfouTfuujoht_drarovel
{
/// <summary>
/// [Serializable] covers instance fields only, and the class declares none. A serialized instance
/// therefore carries no data, and the static atoms are not part of it.
/// </summary>
[Serializable()]
public class xxxxx 
{
   /// <summary>
   /// The constructor does nothing. Every member is static and can be reached without an instance.
   /// </summary>
   public xxxxx()
   {}




		public static sexpressions.atoms.StringAtom m6 = new sexpressions.atoms.StringAtom("");
		/// <summary>
		/// BorderStyle group: the type name followed by its members FixedSingle, Fixed3D and None.
		/// Each atom holds the full dotted path, so the type name is a prefix of every member
		/// string.
		/// </summary>
		public static sexpressions.atoms.StringAtom m42 = new sexpressions.atoms.StringAtom("System.Windows.Forms.BorderStyle");
		public static sexpressions.atoms.StringAtom z155 = new sexpressions.atoms.StringAtom("System.Windows.Forms.BorderStyle.FixedSingle");
		public static sexpressions.atoms.StringAtom m60 = new sexpressions.atoms.StringAtom("System.Windows.Forms.BorderStyle.Fixed3D");
		public static sexpressions.atoms.StringAtom m108 = new sexpressions.atoms.StringAtom("System.Windows.Forms.BorderStyle.None");
		/// <summary>
		/// Key atoms are held as upper-case text (ACTIVEXTOINTRINSIC, INHERITANCE, TYPEMAPS), next
		/// to _VbControlExtender_Intrinsic with its leading underscore. Any change of case or
		/// spelling gives a different atom text.
		/// </summary>
		public static sexpressions.atoms.StringAtom z141 = new sexpressions.atoms.StringAtom("ACTIVEXTOINTRINSIC");
		public static sexpressions.atoms.StringAtom m44 = new sexpressions.atoms.StringAtom("INHERITANCE");
		public static sexpressions.atoms.StringAtom m46 = new sexpressions.atoms.StringAtom("_VbControlExtender_Intrinsic");
		public static sexpressions.atoms.StringAtom m48 = new sexpressions.atoms.StringAtom("TYPEMAPS");
		/// <summary>
		/// These Compound slots start as null, and a reader must treat null as not built yet.
		/// Because the fields are public static, a value stored by any caller replaces null for all
		/// callers.
		/// </summary>
		public static sexpressions.compounds.Compound m50 = null;
		public static sexpressions.compounds.Compound z143 = null;
		public static sexpressions.compounds.Compound z147 = null;
		public static sexpressions.compounds.Compound z161 = null;
		public static sexpressions.compounds.Compound m56 = null;
		public static sexpressions.compounds.Compound z199 = null;
		public static sexpressions.compounds.Compound m168 = null;
		/// <summary>
		/// Focus group: FocusRectSettings names the setting, and FocusNone, FocusLight and
		/// FocusHeavy are its choices. The declaration order differs from that reading, which has
		/// no effect because each atom is an independent field.
		/// </summary>
		public static sexpressions.atoms.StringAtom z1167 = new sexpressions.atoms.StringAtom("FocusLight");
		public static sexpressions.atoms.StringAtom m172 = new sexpressions.atoms.StringAtom("FocusHeavy");
		public static sexpressions.atoms.StringAtom z1153 = new sexpressions.atoms.StringAtom("FocusRectSettings");
		public static sexpressions.atoms.StringAtom m162 = new sexpressions.atoms.StringAtom("FocusNone");
		public static sexpressions.compounds.Compound m156 = null;
		public static sexpressions.compounds.Compound m154 = null;
		public static sexpressions.compounds.Compound z1113 = null;
		public static sexpressions.compounds.Compound z1163 = null;
		public static sexpressions.compounds.Compound z1173 = null;
		public static sexpressions.compounds.Compound z1109 = null;
		public static sexpressions.compounds.Compound z1103 = null;
		public static sexpressions.compounds.Compound m212 = null;
		public static sexpressions.compounds.Compound z1101 = null;
		public static sexpressions.compounds.Compound m216 = null;
		public static sexpressions.compounds.Compound m214 = null;
		public static sexpressions.compounds.Compound z1227 = null;
		public static sexpressions.compounds.Compound m222 = null;
		/// <summary>
		/// DataGridViewCellBorderStyle group, interleaved with Compound slots. It holds the type
		/// name and the members None, Single, Raised and Sunken, each as a full dotted path.
		/// </summary>
		public static sexpressions.atoms.StringAtom z1221 = new sexpressions.atoms.StringAtom("System.Windows.Forms.DataGridViewCellBorderStyle.None");
		public static sexpressions.compounds.Compound m232 = null;
		public static sexpressions.atoms.StringAtom z1211 = new sexpressions.atoms.StringAtom("System.Windows.Forms.DataGridViewCellBorderStyle");
		public static sexpressions.atoms.StringAtom m226 = new sexpressions.atoms.StringAtom("System.Windows.Forms.DataGridViewCellBorderStyle.Single");
		public static sexpressions.atoms.StringAtom m236 = new sexpressions.atoms.StringAtom("System.Windows.Forms.DataGridViewCellBorderStyle.Raised");
		public static sexpressions.compounds.Compound z1237 = null;
		public static sexpressions.atoms.StringAtom z1231 = new sexpressions.atoms.StringAtom("System.Windows.Forms.DataGridViewCellBorderStyle.Sunken");
		public static sexpressions.compounds.Compound m278 = null;
		public static sexpressions.compounds.Compound m280 = null;
		/// <summary>
		/// Highlight group: HighLightSettings spells Light with a capital L, while the members
		/// HighlightNever, HighlightWithFocus and HighlightAlways do not. The atoms keep that text
		/// exactly as written, so the two spellings are distinct values.
		/// </summary>
		public static sexpressions.atoms.StringAtom z1277 = new sexpressions.atoms.StringAtom("HighLightSettings");
		public static sexpressions.atoms.StringAtom m286 = new sexpressions.atoms.StringAtom("HighlightNever");
		public static sexpressions.atoms.StringAtom m296 = new sexpressions.atoms.StringAtom("HighlightWithFocus");
		public static sexpressions.atoms.StringAtom z1291 = new sexpressions.atoms.StringAtom("HighlightAlways");
		public static sexpressions.compounds.Compound m292 = null;
		public static sexpressions.compounds.Compound z1287 = null;
		public static sexpressions.compounds.Compound z1297 = null;
		public static sexpressions.compounds.Compound m336 = null;
		public static sexpressions.compounds.Compound m338 = null;
		public static sexpressions.compounds.Compound m340 = null;
		/// <summary>
		/// ScrollBars group: the type name plus None, Horizontal, Vertical and Both, each as a full
		/// dotted path.
		/// </summary>
		public static sexpressions.atoms.StringAtom z1335 = new sexpressions.atoms.StringAtom("System.Windows.Forms.ScrollBars");
		public static sexpressions.atoms.StringAtom z1345 = new sexpressions.atoms.StringAtom("System.Windows.Forms.ScrollBars.None");
		public static sexpressions.atoms.StringAtom m350 = new sexpressions.atoms.StringAtom("System.Windows.Forms.ScrollBars.Horizontal");
		public static sexpressions.atoms.StringAtom z1355 = new sexpressions.atoms.StringAtom("System.Windows.Forms.ScrollBars.Vertical");
		public static sexpressions.atoms.StringAtom m360 = new sexpressions.atoms.StringAtom("System.Windows.Forms.ScrollBars.Both");
		public static sexpressions.compounds.Compound m346 = null;
		public static sexpressions.compounds.Compound z1351 = null;
		public static sexpressions.compounds.Compound m356 = null;
		public static sexpressions.compounds.Compound z1361 = null;
		public static sexpressions.compounds.Compound m400 = null;
		public static sexpressions.compounds.Compound m402 = null;
		public static sexpressions.compounds.Compound m404 = null;
		public static sexpressions.compounds.Compound m410 = null;
		/// <summary>
		/// DataGridViewSelectionMode group: CellSelect, FullRowSelect and FullColumnSelect after
		/// the type name.
		/// </summary>
		public static sexpressions.atoms.StringAtom z1399 = new sexpressions.atoms.StringAtom("System.Windows.Forms.DataGridViewSelectionMode");
		public static sexpressions.atoms.StringAtom z1409 = new sexpressions.atoms.StringAtom("System.Windows.Forms.DataGridViewSelectionMode.CellSelect");
		public static sexpressions.atoms.StringAtom m414 = new sexpressions.atoms.StringAtom("System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect");
		public static sexpressions.atoms.StringAtom z1419 = new sexpressions.atoms.StringAtom("System.Windows.Forms.DataGridViewSelectionMode.FullColumnSelect");
		public static sexpressions.compounds.Compound m420 = null;
		public static sexpressions.compounds.Compound z1415 = null;
		public static sexpressions.compounds.Compound z1461 = null;
		public static sexpressions.compounds.Compound z1463 = null;
		public static sexpressions.compounds.Compound m470 = null;
		public static sexpressions.compounds.Compound z1475 = null;
		public static sexpressions.compounds.Compound m480 = null;
		/// <summary>
		/// Sort group: SortSettings plus generic, numeric, string and case-insensitive string
		/// orders in ascending and descending pairs. The numeric pair also appears with a flex
		/// prefix (flexSortNumericAscending, flexSortNumericDescending) as separate atoms. Text
		/// that matches one spelling therefore does not match the other.
		/// </summary>
		public static sexpressions.atoms.StringAtom m460 = new sexpressions.atoms.StringAtom("SortSettings");
		public static sexpressions.atoms.StringAtom z1469 = new sexpressions.atoms.StringAtom("SortNone");
		public static sexpressions.atoms.StringAtom m474 = new sexpressions.atoms.StringAtom("SortGenericAscending");
		public static sexpressions.atoms.StringAtom z1479 = new sexpressions.atoms.StringAtom("SortGenericDescending");
		public static sexpressions.atoms.StringAtom m488 = new sexpressions.atoms.StringAtom("SortNumericAscending");
		public static sexpressions.atoms.StringAtom z1487 = new sexpressions.atoms.StringAtom("flexSortNumericAscending");
		public static sexpressions.atoms.StringAtom m494 = new sexpressions.atoms.StringAtom("flexSortNumericDescending");
		public static sexpressions.atoms.StringAtom z1495 = new sexpressions.atoms.StringAtom("SortNumericDescending");
		public static sexpressions.compounds.Compound z1489 = null;
		public static sexpressions.compounds.Compound m496 = null;
		/// <summary>
		/// The case-sensitive SortString pair comes first and the SortStringNoCase pair second,
		/// followed by four more null Compound slots.
		/// </summary>
		public static sexpressions.atoms.StringAtom m510 = new sexpressions.atoms.StringAtom("SortStringAscending");
		public static sexpressions.atoms.StringAtom z1515 = new sexpressions.atoms.StringAtom("SortStringDescending");
		public static sexpressions.atoms.StringAtom m500 = new sexpressions.atoms.StringAtom("SortStringNoCaseAscending");
		public static sexpressions.atoms.StringAtom z1505 = new sexpressions.atoms.StringAtom("SortStringNoCaseDescending");
		public static sexpressions.compounds.Compound z1501 = null;
		public static sexpressions.compounds.Compound m506 = null;
		public static sexpressions.compounds.Compound z1511 = null;
		public static sexpressions.compounds.Compound m516 = null;
		/// <summary>
		/// DataGridViewContentAlignment group: the type name, then nine positions, then NotSet. The
		/// positions are listed a column at a time: Left, Center and Right, each running Top,
		/// Middle, Bottom.
		/// </summary>
		public static sexpressions.atoms.StringAtom m554 = new sexpressions.atoms.StringAtom("System.Windows.Forms.DataGridViewContentAlignment");
		public static sexpressions.atoms.StringAtom m564 = new sexpressions.atoms.StringAtom("System.Windows.Forms.DataGridViewContentAlignment.TopLeft");
		public static sexpressions.atoms.StringAtom z1569 = new sexpressions.atoms.StringAtom("System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft");
		public static sexpressions.atoms.StringAtom m574 = new sexpressions.atoms.StringAtom("System.Windows.Forms.DataGridViewContentAlignment.BottomLeft");
		public static sexpressions.atoms.StringAtom z1579 = new sexpressions.atoms.StringAtom("System.Windows.Forms.DataGridViewContentAlignment.TopCenter");
		public static sexpressions.atoms.StringAtom m584 = new sexpressions.atoms.StringAtom("System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter");
		public static sexpressions.atoms.StringAtom z1589 = new sexpressions.atoms.StringAtom("System.Windows.Forms.DataGridViewContentAlignment.BottomCenter");
		public static sexpressions.atoms.StringAtom m594 = new sexpressions.atoms.StringAtom("System.Windows.Forms.DataGridViewContentAlignment.TopRight");
		public static sexpressions.atoms.StringAtom z1599 = new sexpressions.atoms.StringAtom("System.Windows.Forms.DataGridViewContentAlignment.MiddleRight");
		public static sexpressions.atoms.StringAtom m604 = new sexpressions.atoms.StringAtom("System.Windows.Forms.DataGridViewContentAlignment.BottomRight");
		public static sexpressions.atoms.StringAtom z1609 = new sexpressions.atoms.StringAtom("System.Windows.Forms.DataGridViewContentAlignment.NotSet");
		/// <summary>
		/// Thirteen null Compound slots close the class. As with the others, nothing in this class
		/// fills them.
		/// </summary>
		public static sexpressions.compounds.Compound z1555 = null;
		public static sexpressions.compounds.Compound z1557 = null;
		public static sexpressions.compounds.Compound z1559 = null;
		public static sexpressions.compounds.Compound m570 = null;
		public static sexpressions.compounds.Compound z1565 = null;
		public static sexpressions.compounds.Compound z1575 = null;
		public static sexpressions.compounds.Compound m580 = null;
		public static sexpressions.compounds.Compound z1585 = null;
		public static sexpressions.compounds.Compound m590 = null;
		public static sexpressions.compounds.Compound z1595 = null;
		public static sexpressions.compounds.Compound m600 = null;
		public static sexpressions.compounds.Compound z1605 = null;
		public static sexpressions.compounds.Compound m610 = null;
	



}

}
