/*
 * Holds a set of shared s-expression values: string atoms that spell out fully qualified enum type
 * names and member names for a grid library, Windows Forms `ScrollBars` and
 * `System.Drawing.StringTrimming`, plus a few upper-case word atoms, alongside a block of empty
 * `Compound` slots. Every member is public, static and not readonly, so all users of the class
 * share, and can replace, the same instances. The static initializer runs the field initializers
 * in declaration order the first time the class is touched. That builds each `StringAtom` and sets
 * each `Compound` to null. The class has no methods and no instance state, so it does nothing but
 * hold these values.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_WTGmfyUpD1_UfyuTuzmfTfuujoht_drarovel
{

	/// <summary>
	/// Standard .NET serialization writes only instance fields, and this class declares none, so a
	/// serialized instance carries none of the atoms or compounds below.
	/// </summary>
	[Serializable]
	public class xxxxx
	{
		/// <summary>
		/// Every `Compound` slot from here down to `z143` starts as null, and nothing in this class
		/// assigns one. Reading any of them before some assignment yields null, so a caller that
		/// dereferences one directly would throw `NullReferenceException`.
		/// </summary>
		public static Compound m820 = null;
		public static Compound m812 = null;
		public static Compound z1807 = null;
		public static Compound z1801 = null;
		public static Compound z1799 = null;
		public static Compound z1797 = null;
		public static Compound m758 = null;
		public static Compound z1753 = null;
		public static Compound z1747 = null;
		public static Compound z1745 = null;
		public static Compound z1743 = null;
		public static Compound m704 = null;
		public static Compound z1699 = null;
		public static Compound z1693 = null;
		public static Compound z1691 = null;
		public static Compound z1689 = null;
		public static Compound m650 = null;
		public static Compound z1645 = null;
		public static Compound m640 = null;
		public static Compound m634 = null;
		public static Compound m632 = null;
		public static Compound m630 = null;
		public static Compound z1591 = null;
		public static Compound m586 = null;
		public static Compound z1581 = null;
		public static Compound m576 = null;
		public static Compound m570 = null;
		public static Compound m568 = null;
		public static Compound m566 = null;
		public static Compound z1527 = null;
		public static Compound m522 = null;
		public static Compound z1517 = null;
		public static Compound m512 = null;
		public static Compound m506 = null;
		public static Compound m504 = null;
		public static Compound m502 = null;
		public static Compound z1463 = null;
		public static Compound m458 = null;
		public static Compound z1453 = null;
		public static Compound m448 = null;
		public static Compound m440 = null;
		public static Compound z1435 = null;
		public static Compound m430 = null;
		public static Compound m424 = null;
		public static Compound m422 = null;
		public static Compound m420 = null;
		public static Compound z1381 = null;
		public static Compound m376 = null;
		public static Compound z1371 = null;
		public static Compound z1365 = null;
		public static Compound z1363 = null;
		public static Compound z1361 = null;
		public static Compound m322 = null;
		public static Compound z1317 = null;
		public static Compound m312 = null;
		public static Compound z1307 = null;
		public static Compound m302 = null;
		public static Compound z1297 = null;
		public static Compound z1291 = null;
		public static Compound z1289 = null;
		public static Compound z1287 = null;
		public static Compound m248 = null;
		public static Compound z1243 = null;
		public static Compound m238 = null;
		public static Compound m232 = null;
		public static Compound m230 = null;
		public static Compound m228 = null;
		public static Compound z1189 = null;
		public static Compound m184 = null;
		public static Compound m178 = null;
		public static Compound m176 = null;
		public static Compound m174 = null;
		public static Compound z1135 = null;
		public static Compound m130 = null;
		public static Compound z1125 = null;
		public static Compound z1119 = null;
		public static Compound z1117 = null;
		public static Compound z1115 = null;
		public static Compound m76 = null;
		public static Compound z171 = null;
		public static Compound m66 = null;
		public static Compound z161 = null;
		public static Compound m56 = null;
		public static Compound m50 = null;
		public static Compound z147 = null;
		public static Compound z143 = null;
		/// <summary>
		/// Each `StringAtom` wraps one dotted name as written. The grid enum names come in groups,
		/// each holding member names such as `TextEffectEnum.Raised`, `Inset` and `Flat` next to
		/// the bare type name `TextEffectEnum`.
		/// </summary>
		public static StringAtom z1819 = new StringAtom("C1.Win.C1FlexGrid.TextEffectEnum.Raised");
		public static StringAtom z1811 = new StringAtom("C1.Win.C1FlexGrid.TextEffectEnum.Inset");
		public static StringAtom m806 = new StringAtom("C1.Win.C1FlexGrid.TextEffectEnum.Flat");
		public static StringAtom m796 = new StringAtom("C1.Win.C1FlexGrid.TextEffectEnum");
		/// <summary>
		/// Two members of `KeyActionEnum` are present here, `None` and `MoveAcross`, followed by
		/// the bare type name atom.
		/// </summary>
		public static StringAtom z1757 = new StringAtom("C1.Win.C1FlexGrid.KeyActionEnum.None");
		public static StringAtom m752 = new StringAtom("C1.Win.C1FlexGrid.KeyActionEnum.MoveAcross");
		public static StringAtom m742 = new StringAtom("C1.Win.C1FlexGrid.KeyActionEnum");
		/// <summary>
		/// `SubtotalPositionEnum` has two members here, `BelowData` and `AboveData`, with its type
		/// name atom last.
		/// </summary>
		public static StringAtom z1703 = new StringAtom("C1.Win.C1FlexGrid.SubtotalPositionEnum.BelowData");
		public static StringAtom m698 = new StringAtom("C1.Win.C1FlexGrid.SubtotalPositionEnum.AboveData");
		public static StringAtom m688 = new StringAtom("C1.Win.C1FlexGrid.SubtotalPositionEnum");
		/// <summary>
		/// `ShowButtonsEnum` has three members here, `WithFocus`, `WhenEditing` and `Always`,
		/// followed by the type name on `z1629`.
		/// </summary>
		public static StringAtom z1649 = new StringAtom("C1.Win.C1FlexGrid.ShowButtonsEnum.WithFocus");
		public static StringAtom m644 = new StringAtom("C1.Win.C1FlexGrid.ShowButtonsEnum.WhenEditing");
		public static StringAtom z1639 = new StringAtom("C1.Win.C1FlexGrid.ShowButtonsEnum.Always");
		public static StringAtom z1629 = new StringAtom("C1.Win.C1FlexGrid.ShowButtonsEnum");
		/// <summary>
		/// `SelectionModeEnum` has four members here, `ListBox`, `Default`, `Row` and `Column`,
		/// followed by the bare type name atom.
		/// </summary>
		public static StringAtom m590 = new StringAtom("C1.Win.C1FlexGrid.SelectionModeEnum.ListBox");
		public static StringAtom z1585 = new StringAtom("C1.Win.C1FlexGrid.SelectionModeEnum.Default");
		public static StringAtom m580 = new StringAtom("C1.Win.C1FlexGrid.SelectionModeEnum.Row");
		public static StringAtom z1575 = new StringAtom("C1.Win.C1FlexGrid.SelectionModeEnum.Column");
		public static StringAtom z1565 = new StringAtom("C1.Win.C1FlexGrid.SelectionModeEnum");
		/// <summary>
		/// These four members, `Vertical`, `None`, `Horizontal` and `Both`, are the whole of the
		/// Windows Forms `ScrollBars` enum, and the group ends with its type name.
		/// </summary>
		public static StringAtom m526 = new StringAtom("System.Windows.Forms.ScrollBars.Vertical");
		public static StringAtom z1521 = new StringAtom("System.Windows.Forms.ScrollBars.None");
		public static StringAtom m516 = new StringAtom("System.Windows.Forms.ScrollBars.Horizontal");
		public static StringAtom z1511 = new StringAtom("System.Windows.Forms.ScrollBars.Both");
		public static StringAtom z1501 = new StringAtom("System.Windows.Forms.ScrollBars");
		/// <summary>
		/// `AllowMergingEnum` is the largest group: seven member atoms, `Spill` through
		/// `FixedOnly`, then the type name on `z1419`.
		/// </summary>
		public static StringAtom m462 = new StringAtom("C1.Win.C1FlexGrid.AllowMergingEnum.Spill");
		public static StringAtom z1457 = new StringAtom("C1.Win.C1FlexGrid.AllowMergingEnum.RestrictRows");
		public static StringAtom m452 = new StringAtom("C1.Win.C1FlexGrid.AllowMergingEnum.RestrictCols");
		public static StringAtom z1447 = new StringAtom("C1.Win.C1FlexGrid.AllowMergingEnum.RestrictAll");
		public static StringAtom z1439 = new StringAtom("C1.Win.C1FlexGrid.AllowMergingEnum.None");
		public static StringAtom m434 = new StringAtom("C1.Win.C1FlexGrid.AllowMergingEnum.Free");
		public static StringAtom z1429 = new StringAtom("C1.Win.C1FlexGrid.AllowMergingEnum.FixedOnly");
		public static StringAtom z1419 = new StringAtom("C1.Win.C1FlexGrid.AllowMergingEnum");
		/// <summary>
		/// `HighLightEnum` has three members here, `WithFocus`, `Never` and `Always`, followed by
		/// the type name atom.
		/// </summary>
		public static StringAtom m380 = new StringAtom("C1.Win.C1FlexGrid.HighLightEnum.WithFocus");
		public static StringAtom z1375 = new StringAtom("C1.Win.C1FlexGrid.HighLightEnum.Never");
		public static StringAtom m370 = new StringAtom("C1.Win.C1FlexGrid.HighLightEnum.Always");
		public static StringAtom m360 = new StringAtom("C1.Win.C1FlexGrid.HighLightEnum");
		/// <summary>
		/// `FocusRectEnum` has six members, `Solid`, `Raised`, `None`, `Light`, `Inset` and
		/// `Heavy`, with the type name atom last.
		/// </summary>
		public static StringAtom z1321 = new StringAtom("C1.Win.C1FlexGrid.FocusRectEnum.Solid");
		public static StringAtom m316 = new StringAtom("C1.Win.C1FlexGrid.FocusRectEnum.Raised");
		public static StringAtom z1311 = new StringAtom("C1.Win.C1FlexGrid.FocusRectEnum.None");
		public static StringAtom m306 = new StringAtom("C1.Win.C1FlexGrid.FocusRectEnum.Light");
		public static StringAtom z1301 = new StringAtom("C1.Win.C1FlexGrid.FocusRectEnum.Inset");
		public static StringAtom m296 = new StringAtom("C1.Win.C1FlexGrid.FocusRectEnum.Heavy");
		public static StringAtom m286 = new StringAtom("C1.Win.C1FlexGrid.FocusRectEnum");
		/// <summary>
		/// Only `None`, `EllipsisPath` and `EllipsisCharacter` of `System.Drawing.StringTrimming`
		/// have atoms here. Other members of that enum, such as `Word` or `Character`, have no atom
		/// in this class.
		/// </summary>
		public static StringAtom z1247 = new StringAtom("System.Drawing.StringTrimming.None");
		public static StringAtom m242 = new StringAtom("System.Drawing.StringTrimming.EllipsisPath");
		public static StringAtom z1237 = new StringAtom("System.Drawing.StringTrimming.EllipsisCharacter");
		public static StringAtom z1227 = new StringAtom("System.Drawing.StringTrimming");
		/// <summary>
		/// This enum lives in a deeper `Util.BaseControls` namespace than the other grid enums. The
		/// full prefix is kept in each atom, so only a comparison against that exact text will
		/// match.
		/// </summary>
		public static StringAtom m188 = new StringAtom("C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.None");
		public static StringAtom z1183 = new StringAtom("C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.Fixed3D");
		public static StringAtom z1173 = new StringAtom("C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum");
		/// <summary>
		/// `AutoSearchEnum` has three members here, `None`, `FromTop` and `FromCursor`, followed by
		/// the type name on `m114`.
		/// </summary>
		public static StringAtom m134 = new StringAtom("C1.Win.C1FlexGrid.AutoSearchEnum.None");
		public static StringAtom z1129 = new StringAtom("C1.Win.C1FlexGrid.AutoSearchEnum.FromTop");
		public static StringAtom m124 = new StringAtom("C1.Win.C1FlexGrid.AutoSearchEnum.FromCursor");
		public static StringAtom m114 = new StringAtom("C1.Win.C1FlexGrid.AutoSearchEnum");
		/// <summary>
		/// These five `AllowResizingEnum` member atoms end without their type name. That atom is
		/// `m42`, declared a few lines further down among the word atoms.
		/// </summary>
		public static StringAtom z175 = new StringAtom("C1.Win.C1FlexGrid.AllowResizingEnum.Rows");
		public static StringAtom m70 = new StringAtom("C1.Win.C1FlexGrid.AllowResizingEnum.None");
		public static StringAtom z165 = new StringAtom("C1.Win.C1FlexGrid.AllowResizingEnum.Columns");
		public static StringAtom m60 = new StringAtom("C1.Win.C1FlexGrid.AllowResizingEnum.BothUniform");
		public static StringAtom z155 = new StringAtom("C1.Win.C1FlexGrid.AllowResizingEnum.Both");
		/// <summary>
		/// `TYPEMAPS`, `INHERITANCE`, `ACTIVEXTOINTRINSIC` and `_VbControlExtender_Intrinsic` are
		/// single words, not dotted type paths. They are kept as they are written and matched as
		/// exact text, with no case change.
		/// </summary>
		public static StringAtom m48 = new StringAtom("TYPEMAPS");
		public static StringAtom m46 = new StringAtom("_VbControlExtender_Intrinsic");
		public static StringAtom m44 = new StringAtom("INHERITANCE");
		/// <summary>
		/// Type name atom for the `AllowResizingEnum` members declared from `z175` to `z155`.
		/// Moving it or renaming it changes only this field, not the member atoms.
		/// </summary>
		public static StringAtom m42 = new StringAtom("C1.Win.C1FlexGrid.AllowResizingEnum");
		public static StringAtom z141 = new StringAtom("ACTIVEXTOINTRINSIC");
		public static StringAtom m6 = new StringAtom("");
	}
}
