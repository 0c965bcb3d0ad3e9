/*
 * Holds a fixed pool of s-expression atoms and compound slots as public static fields of one
 * serializable class. The text values are Windows Forms DataGridView member names, Windows Forms
 * and System.Drawing enum members and type names, and type and member names of a grid library
 * marked by a fixed prefix. Each StringAtom and IntegerAtom is built once from a literal when the
 * type initializes. Each Compound starts as null, and this class never assigns one. The only
 * method is an empty constructor, so callers read the fields through the type name and share one
 * instance per field. No field is readonly, so reassigning one changes it for every reader.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
namespace Zenletia.VBUpgrade.Maps
{
	/// <summary>
	/// The type is marked serializable, but runtime serialization covers only instance fields and
	/// every field here is static. A serialized instance therefore carries no values, and after
	/// deserializing, the fields hold whatever the current process already has.
	/// </summary>
	[Serializable]
   public class xxxxx
   {
		/// <summary>
		/// Builds an instance with no state of its own. It neither sets nor resets any static
		/// field, so creating instances has no effect on the shared atoms or compound slots below.
		/// </summary>
		public xxxxx()
		{
		}
		
		/// <summary>
		/// Every Compound field begins as null and this class never gives one a value, so a reader
		/// must either assign it first or handle null. The declared order of these fields has no
		/// effect, because no initializer reads another field.
		/// </summary>
		public static Compound z13327 = null;
		/// <summary>
		/// Each StringAtom is created once with its literal text before any static field of the
		/// type is first read. That same instance is then handed to every reader of the field, so
		/// two readers see one object rather than two equal copies.
		/// </summary>
		public static StringAtom m3326 = new StringAtom("SortItems");
		public static Compound m3310 = null;
		public static StringAtom z13309 = new StringAtom("AnnotatePicture");
		public static Compound z13293 = null;
		public static StringAtom m3292 = new StringAtom("CycleOnClick");
		public static Compound m3276 = null;
		public static StringAtom m3248 = new StringAtom("RadioBoxes");
		/// <summary>
		/// IntegerAtom fields are shared single instances like the string atoms. The class holds
		/// exactly four of them, with the values 0, 1, 2 and 4, each built once and never changed
		/// by this class.
		/// </summary>
		public static IntegerAtom z13245 = new IntegerAtom(2);
		public static Compound z13249 = null;
		public static StringAtom z13213 = new StringAtom("Width");
		public static StringAtom z13195 = new StringAtom("DisplayValues");
		public static StringAtom z13193 = new StringAtom("CType");
		public static StringAtom z13151 = new StringAtom("System.Convert.ToString");
		public static StringAtom m3102 = new StringAtom("NumberFormat");
		public static StringAtom m3094 = new StringAtom("True/False");
		public static StringAtom m3088 = new StringAtom("Percent");
		public static StringAtom m3082 = new StringAtom("Standard");
		public static StringAtom m3076 = new StringAtom("Currency");
		public static StringAtom m3072 = new StringAtom("GeneralNumber");
		/// <summary>
		/// General Number differs from GeneralNumber above only by the space. Each atom keeps its
		/// literal exactly, so the two are distinct values and both spellings are available to
		/// callers.
		/// </summary>
		public static StringAtom z13067 = new StringAtom("General Number");
		public static StringAtom m3062 = new StringAtom("Format");
		public static Compound m3214 = null;
		public static StringAtom m3060 = new StringAtom("DefaultCellStyle");
		public static Compound m3196 = null;
		/// <summary>
		/// The leading dot is part of the text, so this atom and Left below are distinct values
		/// even though they differ by one character.
		/// </summary>
		public static StringAtom z13047 = new StringAtom(".Left");
		public static StringAtom z13033 = new StringAtom("Left");
		public static StringAtom z13031 = new StringAtom("GetColumnDisplayRectangle");
		public static StringAtom z13029 = new StringAtom("DataGridView");
		public static Compound m3194 = null;
		/// <summary>
		/// A three-part path is stored as a single atom here, so it is a separate value from the
		/// plain Font atom further down.
		/// </summary>
		public static StringAtom z13017 = new StringAtom("HeaderCell.Style.Font");
		public static Compound m3152 = null;
		public static StringAtom m3008 = new StringAtom("FetchStyle");
		public static StringAtom z13003 = new StringAtom("DividerStyle");
		public static Compound m3138 = null;
		public static StringAtom z12993 = new StringAtom("DropDownList");
		public static Compound m3134 = null;
		public static StringAtom z12979 = new StringAtom("DropDownGrid");
		public static StringAtom m2970 = new StringAtom("DividerColor");
		public static Compound z13133 = null;
		public static StringAtom z12965 = new StringAtom("CellTemplate.DefaultNewRowValue");
		public static StringAtom m2956 = new StringAtom("HeaderText");
		public static Compound z13063 = null;
		public static StringAtom m2946 = new StringAtom("ButtonImage");
		public static StringAtom m2936 = new StringAtom("ButtonHeader");
		public static StringAtom z12931 = new StringAtom("ButtonAlways");
		public static StringAtom m2926 = new StringAtom("Button");
		public static Compound z13061 = null;
		/// <summary>
		/// Fill below and NotSet here are two fully qualified DataGridViewAutoSizeColumnMode
		/// members, followed by the property name AutoSizeMode. They are only two of that
		/// enumeration's members, so no atom here names its other modes.
		/// </summary>
		public static StringAtom z12915 = new StringAtom("System.Windows.Forms.DataGridViewAutoSizeColumnMode.NotSet");
		public static StringAtom z12901 = new StringAtom("nada");
		public static StringAtom z12899 = new StringAtom("System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill");
		public static StringAtom z12897 = new StringAtom("AutoSizeMode");
		public static Compound m3048 = null;
		public static StringAtom m2866 = new StringAtom("Resizable");
		public static StringAtom z12861 = new StringAtom("AllowFocus");
		public static StringAtom z12855 = new StringAtom("DefaultCellStyle.Alignment");
		public static Compound m3034 = null;
		/// <summary>
		/// DataGridViewExtendedCheckBoxColumn is an unqualified name with no namespace in its text.
		/// DataGridViewExtendedColumn and DataGridViewDropDown further down are the same.
		/// </summary>
		public static StringAtom m2848 = new StringAtom("DataGridViewExtendedCheckBoxColumn");
		public static Compound m3032 = null;
		public static StringAtom m2800 = new StringAtom("mapped");
		public static Compound m3030 = null;
		/// <summary>
		/// Type names with the "_PRIDALIN_TrueDBGrid." prefix name members of the legacy grid library.
		/// Each must match that library's type name text exactly for the lookup to hit.
		/// </summary>
		public static StringAtom z12761 = new StringAtom("_PRIDALIN_TrueDBGrid.DataObject");
		/// <summary>
		/// Several prefixed names here have a bare counterpart further down: PrintInfo, PrintInfos,
		/// Layouts, Splits, Styles and SelBookmarks. The prefixed and bare texts are separate atoms
		/// and are not equal as text.
		/// </summary>
		public static StringAtom z12753 = new StringAtom("_PRIDALIN_TrueDBGrid.PrintInfo");
		public static StringAtom m2748 = new StringAtom("_PRIDALIN_TrueDBGrid.Layouts");
		public static StringAtom z12743 = new StringAtom("_PRIDALIN_TrueDBGrid.PrintInfos");
		public static Compound m3018 = null;
		public static StringAtom z12723 = new StringAtom("_PRIDALIN_TrueDBGrid.SelBookmarks");
		public static StringAtom z12715 = new StringAtom("_PRIDALIN_TrueDBGrid.Split");
		public static StringAtom m2710 = new StringAtom("_PRIDALIN_TrueDBGrid.Splits");
		public static StringAtom z12705 = new StringAtom("_PRIDALIN_TrueDBGrid.Styles");
		public static StringAtom m2700 = new StringAtom("_PRIDALIN_TrueDBGrid.PresentationConstants");
		public static StringAtom z12695 = new StringAtom("_PRIDALIN_TrueDBGrid.ForegroundPicturePositionConstants");
		public static StringAtom m2690 = new StringAtom("_PRIDALIN_TrueDBGrid.DataModeConstants");
		/// <summary>
		/// CLASSNOTSUPPORTED keeps its exact capitals in the atom, so a case-sensitive comparison
		/// against a differently cased word will not match it.
		/// </summary>
		public static StringAtom z12689 = new StringAtom("CLASSNOTSUPPORTED");
		public static Compound z13013 = null;
		/// <summary>
		/// These are three of the nine System.Drawing.ContentAlignment members, all in the Middle
		/// row, followed by the enumeration's own type name. No Top or Bottom alignment has an atom
		/// in this class.
		/// </summary>
		public static StringAtom z12607 = new StringAtom("System.Drawing.ContentAlignment.MiddleCenter");
		public static StringAtom m2602 = new StringAtom("System.Drawing.ContentAlignment.MiddleRight");
		public static StringAtom z12597 = new StringAtom("System.Drawing.ContentAlignment.MiddleLeft");
		public static StringAtom m2584 = new StringAtom("System.Drawing.ContentAlignment");
		public static Compound z13009 = null;
		public static StringAtom z12541 = new StringAtom("SelectedRows");
		public static StringAtom m2536 = new StringAtom("AllRows");
		public static StringAtom z12527 = new StringAtom("RowSelectorConstants");
		public static Compound m3004 = null;
		public static StringAtom m2486 = new StringAtom("Reset");
		/// <summary>
		/// Fully qualified DataGridViewTriState.False and True sit next to WrapMode. The
		/// enumeration's third member, NotSet, has no atom here.
		/// </summary>
		public static StringAtom m2478 = new StringAtom("System.Windows.Forms.DataGridViewTriState.False");
		public static StringAtom z12475 = new StringAtom("System.Windows.Forms.DataGridViewTriState.True");
		public static StringAtom m2462 = new StringAtom("WrapMode");
		public static Compound m2994 = null;
		public static StringAtom m2440 = new StringAtom("TransparentForegroundPicture");
		public static StringAtom z12435 = new StringAtom("Parent");
		public static StringAtom m2430 = new StringAtom("Name");
		public static StringAtom z12425 = new StringAtom("Locked");
		public static StringAtom m2420 = new StringAtom("ForegroundPicturePosition");
		public static StringAtom z12415 = new StringAtom("ForegroundPicture");
		public static StringAtom z12407 = new StringAtom("Font");
		public static StringAtom m2394 = new StringAtom("BackgroundPictureDrawMode");
		public static StringAtom z12389 = new StringAtom("BackgroundPicture");
		public static StringAtom z12379 = new StringAtom("Alignment");
		public static Compound m2980 = null;
		/// <summary>
		/// The prefix on its own, with no member part. Under an exact text comparison it matches
		/// none of the prefixed names, and none of them match it.
		/// </summary>
		public static StringAtom z12327 = new StringAtom("_PRIDALIN_TrueDBGrid");
		public static StringAtom z12323 = new StringAtom("System.Windows.Forms.DataGridViewCellStyle");
		public static Compound z12971 = null;
		/// <summary>
		/// All three members of System.Windows.Forms.BorderStyle have an atom here: FixedSingle,
		/// None and Fixed3D. dbgTrack3D sits between them and the enumeration type name comes
		/// after. dbgTrack3D is the only one of these without a namespace.
		/// </summary>
		public static StringAtom z12199 = new StringAtom("System.Windows.Forms.BorderStyle.FixedSingle");
		public static StringAtom z12191 = new StringAtom("dbgTrack3D");
		public static StringAtom m2184 = new StringAtom("System.Windows.Forms.BorderStyle.None");
		public static StringAtom z12179 = new StringAtom("System.Windows.Forms.BorderStyle.Fixed3D");
		public static StringAtom z12171 = new StringAtom("System.Windows.Forms.BorderStyle");
		/// <summary>
		/// nomap, nada and mapped are lowercase words kept exactly as written. This class attaches
		/// no meaning to them beyond their text.
		/// </summary>
		public static StringAtom z12129 = new StringAtom("nomap");
		public static Compound m2966 = null;
		/// <summary>
		/// All four System.Windows.Forms.ScrollBars members are present, Both, Vertical, Horizontal
		/// and None, followed by the enumeration type name. The same layout of members first, then
		/// type name, appears for BorderStyle and ContentAlignment above.
		/// </summary>
		public static StringAtom z12087 = new StringAtom("System.Windows.Forms.ScrollBars.Both");
		public static StringAtom m2082 = new StringAtom("System.Windows.Forms.ScrollBars.Vertical");
		public static StringAtom z12077 = new StringAtom("System.Windows.Forms.ScrollBars.Horizontal");
		public static StringAtom m2072 = new StringAtom("System.Windows.Forms.ScrollBars.None");
		public static StringAtom m2062 = new StringAtom("System.Windows.Forms.ScrollBars");
		public static StringAtom z12023 = new StringAtom("DataField");
		public static Compound z12961 = null;
		public static Compound z12957 = null;
		public static Compound z12947 = null;
		public static Compound z12937 = null;
		public static Compound m2932 = null;
		public static StringAtom z12013 = new StringAtom("DataGridViewDropDown");
		public static StringAtom m1958 = new StringAtom("FormattedValue");
		public static StringAtom m1942 = new StringAtom("ColumnName");
		public static StringAtom m1934 = new StringAtom("RowCount");
		public static Compound z12927 = null;
		public static StringAtom m1914 = new StringAtom("ColumnIndex");
		public static Compound m2922 = null;
		/// <summary>
		/// Some Windows Forms type names carry the full namespace, like this one,
		/// DataGridViewColumnCollection and DataGridViewCellStyle. Others such as
		/// DataGridViewExtendedColumn carry none. The two groups are not interchangeable under
		/// exact text comparison.
		/// </summary>
		public static StringAtom z11853 = new StringAtom("System.Windows.Forms.DataGridViewRow");
		public static StringAtom m1814 = new StringAtom("VerticalAlignment");
		public static Compound m2916 = null;
		public static StringAtom z11775 = new StringAtom("Value");
		public static StringAtom m1770 = new StringAtom("Key");
		public static StringAtom m1760 = new StringAtom("DisplayValue");
		public static Compound m2902 = null;
		public static StringAtom z11719 = new StringAtom("Validate");
		/// <summary>
		/// Like .Left above, the dotted .Translate and the plain Translate below are two distinct
		/// atoms.
		/// </summary>
		public static StringAtom m1714 = new StringAtom(".Translate");
		public static StringAtom z11697 = new StringAtom("Translate");
		public static Compound m2900 = null;
		public static StringAtom m1638 = new StringAtom("Clear");
		public static StringAtom z11629 = new StringAtom("Add");
		public static StringAtom m1598 = new StringAtom("ValueCollection");
		public static StringAtom z11557 = new StringAtom("RemoveAt");
		public static StringAtom z11551 = new StringAtom("Insert");
		/// <summary>
		/// This text spells the grid name with a lowercase b and without the underscore prefix, so
		/// it is distinct from every prefixed grid name in this class.
		/// </summary>
		public static StringAtom m1542 = new StringAtom("TrueDbGrid.Columns.Add");
		public static StringAtom z11539 = new StringAtom("DataGridViewExtendedColumn");
		public static StringAtom m1536 = new StringAtom("newColumn");
		public static StringAtom m1518 = new StringAtom("Count");
		public static StringAtom z11473 = new StringAtom("Item");
		public static StringAtom m1472 = new StringAtom("DEFAULTPROPERTIES");
		public static StringAtom m1466 = new StringAtom("System.Windows.Forms.DataGridViewColumnCollection");
		public static Compound m2898 = null;
		/// <summary>
		/// These seven unqualified event argument type names are kept as plain text. Two more,
		/// DataGridViewCellValueCancelEventArgs and AfterUpdateEventArgs, are declared further down
		/// among the compound slots.
		/// </summary>
		public static StringAtom z11381 = new StringAtom("UnboundGetRelativeBookmarkEventArgs");
		public static StringAtom m1232 = new StringAtom("OnAddNewEventArgs");
		public static StringAtom z1963 = new StringAtom("ClassicWriteEventArgs");
		public static StringAtom m950 = new StringAtom("ClassicReadEventArgs");
		public static StringAtom z1937 = new StringAtom("ClassicDeleteEventArgs");
		public static StringAtom m924 = new StringAtom("ClassicAddEventArgs");
		public static StringAtom z1893 = new StringAtom("BeforeUpdateEventArgs");
		/// <summary>
		/// Another run of Compound slots, all null when the type initializes. Their declaration
		/// order does not matter because no initializer reads another field.
		/// </summary>
		public static Compound z12867 = null;
		public static Compound m2862 = null;
		public static Compound m2856 = null;
		public static Compound z12849 = null;
		public static Compound z12843 = null;
		public static Compound z12841 = null;
		public static Compound z12801 = null;
		public static Compound m2762 = null;
		public static Compound m2754 = null;
		public static Compound z12749 = null;
		public static Compound m2744 = null;
		public static Compound m2724 = null;
		public static Compound m2716 = null;
		public static Compound z12711 = null;
		public static Compound m2706 = null;
		public static Compound z12701 = null;
		public static Compound m2696 = null;
		public static Compound z12691 = null;
		public static Compound m2664 = null;
		public static Compound z12663 = null;
		public static Compound z12661 = null;
		public static Compound m2608 = null;
		public static Compound z12603 = null;
		public static Compound m2598 = null;
		public static Compound z12589 = null;
		public static Compound z12587 = null;
		public static Compound z12585 = null;
		public static Compound m2546 = null;
		public static Compound m2542 = null;
		public static Compound z12537 = null;
		public static Compound m2530 = null;
		public static Compound m2528 = null;
		public static Compound z12487 = null;
		public static Compound z12479 = null;
		public static Compound m2476 = null;
		public static Compound z12463 = null;
		public static Compound z12449 = null;
		public static Compound z12445 = null;
		public static Compound z12441 = null;
		public static Compound m2436 = null;
		public static Compound z12431 = null;
		public static Compound m2426 = null;
		public static Compound z12421 = null;
		public static Compound m2416 = null;
		public static Compound m2408 = null;
		public static Compound z12395 = null;
		public static Compound m2390 = null;
		public static Compound m2380 = null;
		public static Compound z12373 = null;
		public static Compound z12371 = null;
		public static Compound z12369 = null;
		public static Compound z12331 = null;
		public static Compound z12329 = null;
		public static Compound m2328 = null;
		public static Compound m2324 = null;
		public static Compound z12285 = null;
		public static Compound m2284 = null;
		public static Compound m2282 = null;
		public static Compound m2244 = null;
		public static Compound z12243 = null;
		public static Compound z12241 = null;
		public static Compound m2200 = null;
		public static Compound m2192 = null;
		public static Compound z12185 = null;
		public static Compound m2180 = null;
		public static Compound m2174 = null;
		public static Compound m2172 = null;
		public static Compound z12133 = null;
		public static Compound m2132 = null;
		public static Compound m2130 = null;
		public static Compound m2088 = null;
		public static Compound z12083 = null;
		public static Compound m2078 = null;
		public static Compound z12073 = null;
		public static Compound z12067 = null;
		public static Compound z12065 = null;
		public static Compound z12063 = null;
		public static Compound m2024 = null;
		public static Compound m2016 = null;
		public static Compound m2014 = null;
		public static Compound z11973 = null;
		public static Compound z11959 = null;
		public static Compound z11943 = null;
		public static Compound z11915 = null;
		public static Compound z11935 = null;
		/// <summary>
		/// These two event argument names sit among the compound slots but behave like every other
		/// StringAtom: each is created once with its literal before first use.
		/// </summary>
		public static StringAtom z1849 = new StringAtom("DataGridViewCellValueCancelEventArgs");
		public static StringAtom m826 = new StringAtom("AfterUpdateEventArgs");
		public static Compound z11895 = null;
		public static Compound m1894 = null;
		public static Compound m1858 = null;
		public static Compound m1856 = null;
		public static Compound m1854 = null;
		public static StringAtom m768 = new StringAtom("PointAt");
		public static StringAtom z1763 = new StringAtom("UpdateCurrentRow");
		public static StringAtom m758 = new StringAtom("Focus");
		/// <summary>
		/// The tilde is part of the literal. This atom and VB~TwipsToPixelsX further down differ
		/// only in the last letter.
		/// </summary>
		public static StringAtom z1753 = new StringAtom("VB~TwipsToPixelsY");
		public static StringAtom z1751 = new StringAtom("RowContaining");
		public static StringAtom z1735 = new StringAtom("RowBookmark");
		public static StringAtom m716 = new StringAtom("ReOpen");
		public static StringAtom z1691 = new StringAtom("RefreshRow");
		public static StringAtom z1679 = new StringAtom("RefreshCurrentRow");
		public static StringAtom z1657 = new StringAtom("Refresh");
		public static StringAtom m648 = new StringAtom("RefetchRow");
		public static StringAtom z1635 = new StringAtom("RefetchCurrentRow");
		public static StringAtom z1613 = new StringAtom("ReBind");
		public static StringAtom m608 = new StringAtom("MovePrevious");
		public static StringAtom z1603 = new StringAtom("MoveNext");
		public static StringAtom m598 = new StringAtom("MoveLast");
		public static StringAtom z1593 = new StringAtom("MoveFirst");
		public static StringAtom m588 = new StringAtom("MarqueeStyle");
		public static StringAtom z1583 = new StringAtom("GetBookmark");
		public static StringAtom z1577 = new StringAtom("ExportToFile");
		public static StringAtom z1567 = new StringAtom("DeleteCurrentRow");
		public static StringAtom z1551 = new StringAtom("Close");
		public static StringAtom m526 = new StringAtom("ClearFields");
		public static StringAtom z1521 = new StringAtom("Layouts");
		public static StringAtom m516 = new StringAtom("PrintInfo");
		public static StringAtom z1511 = new StringAtom("PrintInfos");
		public static StringAtom m506 = new StringAtom("Visible");
		/// <summary>
		/// Dotted paths such as CurrentCell.Value, CurrentRow.Index and RowTemplate.Height are
		/// stored as one atom each, not split at the dots, so the whole path is a single value.
		/// </summary>
		public static StringAtom z1501 = new StringAtom("CurrentCell.Value");
		public static StringAtom m496 = new StringAtom("TabIndex");
		public static StringAtom z1491 = new StringAtom("Styles");
		public static StringAtom m486 = new StringAtom("Splits");
		public static StringAtom z1475 = new StringAtom("SelText");
		public static StringAtom z1459 = new StringAtom("SelStart");
		public static StringAtom z1443 = new StringAtom("SelLength");
		public static StringAtom m414 = new StringAtom("ForeColor");
		public static StringAtom m400 = new StringAtom("BackColor");
		public static StringAtom m398 = new StringAtom("Style");
		public static IntegerAtom z1397 = new IntegerAtom(1);
		public static StringAtom z1395 = new StringAtom("SelectedCells");
		public static StringAtom m386 = new StringAtom("SelBookmarks");
		public static StringAtom z1381 = new StringAtom("ScrollBars");
		public static StringAtom m376 = new StringAtom("RowSubDividerColor");
		public static StringAtom z1371 = new StringAtom("RowDividerColor");
		public static StringAtom m366 = new StringAtom("DeadAreaBackColor");
		public static StringAtom z1361 = new StringAtom("DataBindings");
		public static StringAtom m356 = new StringAtom("VB~TwipsToPixelsX");
		public static StringAtom m342 = new StringAtom("RecordSelectors");
		public static StringAtom z1337 = new StringAtom("Rows");
		public static StringAtom m330 = new StringAtom("CurrentRow.Index");
		public static StringAtom m320 = new StringAtom("FindForm");
		public static StringAtom m310 = new StringAtom("Index");
		public static StringAtom m306 = new StringAtom("match-case!");
		public static IntegerAtom z1299 = new IntegerAtom(0);
		public static StringAtom m286 = new StringAtom("RowTemplate.Height");
		public static StringAtom m284 = new StringAtom("ColumnHeadersHeight");
		public static IntegerAtom m276 = new IntegerAtom(4);
		public static StringAtom m264 = new StringAtom("ColumnHeadersDefaultCellStyle.ForeColor");
		public static StringAtom z1249 = new StringAtom("ColumnHeadersDefaultCellStyle.Font");
		public static StringAtom z1239 = new StringAtom("EnableHeadersVisualStyles");
		public static StringAtom z1229 = new StringAtom("ColumnHeadersDefaultCellStyle.BackColor");
		public static Compound z11815 = null;
		public static StringAtom m220 = new StringAtom("DefaultCellStyle.ForeColor");
		public static StringAtom z1215 = new StringAtom("Enabled");
		/// <summary>
		/// This prefixed name ends in TDBGrid. With the bare prefix above and DataGridViewTrueDB
		/// further down, it is one of several distinct texts in this class that name the grid.
		/// </summary>
		public static StringAtom z1211 = new StringAtom("_PRIDALIN_TrueDBGrid.TDBGrid");
		public static StringAtom z1205 = new StringAtom("ColumnHeadersVisible");
		public static StringAtom m200 = new StringAtom("Columns");
		public static StringAtom z1193 = new StringAtom("Cells");
		public static StringAtom m190 = new StringAtom("CurrentCell");
		public static StringAtom m188 = new StringAtom("CurrentRow");
		public static StringAtom z1175 = new StringAtom("CurrentCell.ColumnIndex");
		public static StringAtom m166 = new StringAtom("ColumnHeadersDefaultCellStyle");
		public static Compound m1776 = null;
		public static StringAtom z1161 = new StringAtom("Bookmark");
		public static StringAtom z1155 = new StringAtom("DefaultCellStyle.BackColor");
		public static StringAtom z1147 = new StringAtom("XArrayDBObject.XArrayDB");
		public static StringAtom m146 = new StringAtom("XArrayObject.XArray");
		/// <summary>
		/// This fully qualified System.Windows.Forms.BindingSource and bindingSource below it
		/// differ in namespace and in the case of the first letter. They are therefore separate
		/// atoms under exact comparison.
		/// </summary>
		public static StringAtom z1137 = new StringAtom("System.Windows.Forms.BindingSource");
		public static StringAtom m136 = new StringAtom("bindingSource");
		public static StringAtom z1121 = new StringAtom("XArrayCustom");
		public static StringAtom z1117 = new StringAtom("DataSource");
		public static StringAtom z1109 = new StringAtom("Array");
		public static Compound z11771 = null;
		public static Compound z11763 = null;
		public static Compound z11761 = null;
		public static Compound m1720 = null;
		public static Compound z11715 = null;
		public static Compound m1698 = null;
		public static Compound m1696 = null;
		public static Compound m1658 = null;
		public static Compound m1654 = null;
		public static Compound z11639 = null;
		public static Compound m1630 = null;
		public static Compound z11601 = null;
		public static Compound z11599 = null;
		public static Compound m1558 = null;
		public static Compound m1552 = null;
		public static Compound m1540 = null;
		public static Compound m1474 = null;
		public static Compound z11471 = null;
		public static Compound z11469 = null;
		public static Compound z11467 = null;
		public static Compound m1382 = null;
		public static Compound z11233 = null;
		/// <summary>
		/// RowsCount differs from RowCount above by one letter, and both are present as separate
		/// atoms.
		/// </summary>
		public static StringAtom m96 = new StringAtom("RowsCount");
		public static StringAtom m92 = new StringAtom("ReadOnly");
		public static StringAtom m88 = new StringAtom("AllowUserToResizeRows");
		public static StringAtom m84 = new StringAtom("AllowRowSelection");
		public static StringAtom m80 = new StringAtom("AllowUserToDeleteRows");
		public static StringAtom z175 = new StringAtom("AllowUserToOrderColumns");
		public static StringAtom m70 = new StringAtom("AllowUserToAddRows");
		public static StringAtom z165 = new StringAtom("AlternatingRows");
		public static StringAtom z157 = new StringAtom("BorderStyle");
		/// <summary>
		/// TYPEMAPS, INHERITANCE and ACTIVEXTOINTRINSIC sit next to DataGridViewTrueDB and
		/// _VbControlExtender_Intrinsic. Each keeps its exact case, and this class builds no
		/// structure linking these atoms.
		/// </summary>
		public static StringAtom m50 = new StringAtom("TYPEMAPS");
		public static StringAtom m48 = new StringAtom("_VbControlExtender_Intrinsic");
		public static StringAtom m46 = new StringAtom("INHERITANCE");
		public static StringAtom m44 = new StringAtom("DataGridViewTrueDB");
		public static StringAtom z141 = new StringAtom("ACTIVEXTOINTRINSIC");
		public static StringAtom m6 = new StringAtom("");
		/// <summary>
		/// The final run of Compound slots. Like the others, each starts null and this class never
		/// assigns one, so every read returns null until something sets the field.
		/// </summary>
		public static Compound z1951 = null;
		public static Compound m964 = null;
		public static Compound z1925 = null;
		public static Compound m938 = null;
		public static Compound z1827 = null;
		public static Compound z1769 = null;
		public static Compound m894 = null;
		public static Compound m850 = null;
		public static Compound m764 = null;
		public static Compound z1759 = null;
		public static Compound m680 = null;
		public static Compound z1717 = null;
		public static Compound m754 = null;
		public static Compound m752 = null;
		public static Compound m736 = null;
		public static Compound z1609 = null;
		public static Compound m658 = null;
		public static Compound m636 = null;
		public static Compound m614 = null;
		public static Compound z1589 = null;
		public static Compound m604 = null;
		public static Compound z1599 = null;
		public static Compound z1579 = null;
		public static Compound m594 = null;
		public static Compound m584 = null;
		public static Compound m568 = null;
		public static Compound m552 = null;
		public static Compound z1527 = null;
		public static Compound z1517 = null;
		public static Compound m522 = null;
		public static Compound z1507 = null;
		public static Compound m512 = null;
		public static Compound z1497 = null;
		public static Compound m502 = null;
		public static Compound z1487 = null;
		public static Compound m492 = null;
		public static Compound m476 = null;
		public static Compound m460 = null;
		public static Compound m444 = null;
		public static Compound z1415 = null;
		public static Compound z1401 = null;
		public static Compound z1399 = null;
		public static Compound m396 = null;
		public static Compound z1387 = null;
		public static Compound m382 = null;
		public static Compound z1377 = null;
		public static Compound m372 = null;
		public static Compound z1367 = null;
		public static Compound m362 = null;
		public static Compound z1357 = null;
		public static Compound z1343 = null;
		public static Compound m338 = null;
		public static Compound z1331 = null;
		public static Compound z1321 = null;
		public static Compound z1311 = null;
		public static Compound z1287 = null;
		public static Compound z1285 = null;
		public static Compound z1265 = null;
		public static Compound m250 = null;
		public static Compound m240 = null;
		public static Compound m230 = null;
		public static Compound z1221 = null;
		public static Compound m216 = null;
		public static Compound m206 = null;
		public static Compound z1201 = null;
		public static Compound m194 = null;
		public static Compound z1191 = null;
		public static Compound z1189 = null;
		public static Compound m176 = null;
		public static Compound z1167 = null;
		public static Compound m162 = null;
		public static Compound m156 = null;
		public static Compound m138 = null;
		public static Compound m122 = null;
		public static Compound m118 = null;
		public static Compound z1115 = null;
		public static Compound z197 = null;
		public static Compound z171 = null;
		public static Compound m66 = null;
		public static Compound m58 = null;
		public static Compound z149 = null;
		public static Compound z145 = null;
   }
}
