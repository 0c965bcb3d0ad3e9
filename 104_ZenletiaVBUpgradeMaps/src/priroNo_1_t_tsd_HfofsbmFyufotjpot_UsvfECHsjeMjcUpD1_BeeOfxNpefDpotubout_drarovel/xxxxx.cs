/*
 * Keeps a fixed set of s-expression atoms and compound slots as public static fields of one class,
 * with no methods and no instance state. String atoms carry type names, member names, dotted
 * property paths, full enum-member paths and a few upper-case words. Integer atoms carry small
 * whole numbers, and every Compound field starts as null. All fields are created once, when the
 * type initializes, and each is a single shared instance seen by every caller. None is readonly,
 * so any code can replace an atom or fill a Compound slot, and that change is then visible
 * everywhere.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using System;
namespace Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_UsvfECHsjeMjcUpD1_BeeOfxNpefDpotubout_drarovel
{
	/// <summary>
	/// The attribute marks the class for runtime serialization, but such serializers write instance
	/// fields only, and the class declares none. A serialized instance therefore carries none of
	/// these atoms; the static values are rebuilt by the type initializer in each process instead.
	/// </summary>
	[Serializable]
	public class xxxxx
	{
		/// <summary>
		/// Static initializers run once, in the order written, when the type is first used. No
		/// initializer here reads another field, so moving a declaration changes no value. The
		/// verbatim literal keeps its text exactly as written, with no escape processing.
		/// </summary>
		public static StringAtom z13261 = new StringAtom(@"C1.Win.C1TrueDBGrid.AddNewModeEnum.NoAddNew");
		/// <summary>
		/// This slot is null at start, and the class never assigns it. Code that dereferences it
		/// before something stores a Compound throws NullReferenceException, so reads need a null
		/// check or a known order of assignment first.
		/// </summary>
		public static Compound m3262 = null;
		public static StringAtom m3256 = new StringAtom(@"C1.Win.C1TrueDBGrid.AddNewModeEnum.AddNewPending");
		public static Compound z13257 = null;
		public static StringAtom z13251 = new StringAtom(@"C1.Win.C1TrueDBGrid.AddNewModeEnum.AddNewCurrent");
		public static Compound m3252 = null;
		/// <summary>
		/// The type-name string here is the shared prefix of the three member strings above it.
		/// Those members are held as full literal paths rather than built at run time; for example,
		/// the NoAddNew entry is this text followed by ".NoAddNew". Renaming the type means editing
		/// all four literals by hand.
		/// </summary>
		public static StringAtom z13243 = new StringAtom(@"C1.Win.C1TrueDBGrid.AddNewModeEnum");
		public static Compound m3246 = null;
		public static Compound m3244 = null;
		public static Compound z13205 = null;
		public static Compound z13201 = null;
		public static Compound z13197 = null;
		public static Compound z13191 = null;
		/// <summary>
		/// Follows the same pattern as the other enum type names: its Automatic, Always and None
		/// members appear further down as separate full-path atoms. The type name and the member
		/// paths must therefore be kept in step manually.
		/// </summary>
		public static StringAtom z13179 = new StringAtom(@"C1.Win.C1TrueDBGrid.ScrollBarStyleEnum");
		public static Compound z13187 = null;
		public static Compound m3182 = null;
		/// <summary>
		/// A dotted property path is held as a single atom, and nothing in this class splits it at
		/// the dot. Here "Style.BackColor" and the plain "Style" atom are two unrelated strings.
		/// </summary>
		public static StringAtom m2948 = new StringAtom(@"Style.BackColor");
		public static Compound m3180 = null;
		public static Compound z13141 = null;
		/// <summary>
		/// The dropdown type name is its own literal. It shares its namespace text with the grid
		/// type name near the end of the class, but neither is derived from the other.
		/// </summary>
		public static StringAtom z12891 = new StringAtom(@"C1.Win.C1TrueDBGrid.C1TrueDBDropdown");
		public static Compound z13137 = null;
		public static Compound z13131 = null;
		public static Compound m3094 = null;
		public static StringAtom m2844 = new StringAtom(@"ColumnIndex");
		public static Compound z13081 = null;
		public static StringAtom z12839 = new StringAtom(@"ColumnCount");
		public static Compound m3080 = null;
		public static Compound z13079 = null;
		public static Compound m3078 = null;
		public static Compound z13053 = null;
		public static Compound z13023 = null;
		public static Compound m2996 = null;
		/// <summary>
		/// The type names with the _PRIDALIN_TrueDBGrid prefix are kept apart from the C1.Win names, so
		/// the two families of strings can be told apart by prefix.
		/// </summary>
		public static StringAtom m2828 = new StringAtom(@"_PRIDALIN_TrueDBGrid.RowBuffer");
		public static Compound z12989 = null;
		/// <summary>
		/// Upper-case words such as this one, DEFAULTPROPERTIES, TYPEMAPS, INHERITANCE and
		/// ACTIVEXTOINTRINSIC are plain string atoms of the same type as the member names. Only
		/// their text tells them apart.
		/// </summary>
		public static StringAtom z12827 = new StringAtom(@"CLASSNOTSUPPORTED");
		public static Compound z12979 = null;
		public static Compound z12971 = null;
		public static Compound z12967 = null;
		public static Compound z12963 = null;
		public static Compound z12959 = null;
		public static StringAtom m2784 = new StringAtom(@"C1.Win.C1TrueDBGrid.GridStyleCollection");
		public static Compound z12949 = null;
		public static Compound m2924 = null;
		/// <summary>
		/// "Valuevt" and "Value" are separate atoms with separate instances. Neither is derived
		/// from the other, so editing one leaves the other unchanged.
		/// </summary>
		public static StringAtom z12745 = new StringAtom(@"Valuevt");
		public static Compound z12921 = null;
		public static StringAtom z12735 = new StringAtom(@"Value");
		public static Compound z12919 = null;
		public static Compound m2902 = null;
		/// <summary>
		/// The three DisplayValue strings in this area (plain, with "vt" and with "CLSID") are each
		/// spelled out in full rather than composed from a shared root. A change to the root must
		/// be made in all three.
		/// </summary>
		public static StringAtom m2726 = new StringAtom(@"DisplayValuevt");
		public static Compound m2896 = null;
		public static StringAtom z12721 = new StringAtom(@"DisplayValueCLSID");
		public static Compound m2894 = null;
		public static Compound m2892 = null;
		public static StringAtom z12705 = new StringAtom(@"DisplayValue");
		public static Compound z12853 = null;
		public static Compound z12849 = null;
		public static Compound z12845 = null;
		/// <summary>
		/// The leading underscore is part of the atom's text, so any lookup that matches on text
		/// must include it.
		/// </summary>
		public static StringAtom m2686 = new StringAtom(@"_DefaultItem");
		public static Compound m2840 = null;
		public static StringAtom z12675 = new StringAtom(@"C1.Win.C1TrueDBGrid.ValueItem");
		public static Compound z12835 = null;
		public static Compound z12829 = null;
		public static Compound z12789 = null;
		public static Compound z12787 = null;
		public static Compound z12785 = null;
		public static StringAtom m2636 = new StringAtom(@"Validate");
		public static Compound m2746 = null;
		public static Compound m2736 = null;
		public static StringAtom z12631 = new StringAtom(@"Translate");
		public static Compound z12727 = null;
		public static StringAtom z12625 = new StringAtom(@"Clear");
		public static Compound m2722 = null;
		public static Compound m2706 = null;
		/// <summary>
		/// Like the style paths, "Values.Add" joins a member name and a method name in one string
		/// and keeps them whole.
		/// </summary>
		public static StringAtom m2620 = new StringAtom(@"Values.Add");
		public static Compound z12691 = null;
		public static StringAtom z12611 = new StringAtom(@"PresentationConstants");
		public static Compound z12687 = null;
		public static StringAtom z12605 = new StringAtom(@"Presentation");
		public static Compound m2680 = null;
		public static Compound m2678 = null;
		public static Compound m2676 = null;
		/// <summary>
		/// "ValueItems" and the singular "ValueItem" type name differ only by a trailing "s". They
		/// are separate literals, and neither is built from the other.
		/// </summary>
		public static StringAtom m2580 = new StringAtom(@"C1.Win.C1TrueDBGrid.ValueItems");
		public static Compound z12637 = null;
		public static Compound m2632 = null;
		public static Compound m2626 = null;
		public static Compound z12621 = null;
		public static Compound m2612 = null;
		public static Compound m2610 = null;
		public static Compound m2606 = null;
		/// <summary>
		/// This TabAction type name is the prefix of the three member paths held further down.
		/// Those are written out in full, so a typo in one does not show in the others.
		/// </summary>
		public static StringAtom m2526 = new StringAtom(@"C1.Win.C1TrueDBGrid.TabActionEnum");
		public static Compound z12585 = null;
		public static StringAtom m2452 = new StringAtom(@"C1.Win.C1TrueDBGrid.MarqueeEnum");
		public static Compound z12583 = null;
		public static Compound z12581 = null;
		public static StringAtom z12413 = new StringAtom(@"RemoveAt");
		public static Compound m2542 = null;
		public static StringAtom m2340 = new StringAtom(@"Count");
		public static Compound m2538 = null;
		public static StringAtom m2330 = new StringAtom(@"DisplayColumns");
		public static Compound m2534 = null;
		public static Compound z12529 = null;
		/// <summary>
		/// This is the only string atom in the class whose text contains spaces. It holds a whole
		/// phrase but is stored exactly like every name.
		/// </summary>
		public static StringAtom m2326 = new StringAtom(@"Getting a DataColumn not from a split");
		public static Compound z12527 = null;
		public static StringAtom m2322 = new StringAtom(@"Insert");
		public static Compound m2488 = null;
		public static StringAtom m2316 = new StringAtom(@"tempColumn");
		public static Compound m2484 = null;
		public static StringAtom m2246 = new StringAtom(@"C1.Win.C1TrueDBGrid.C1DataColumn");
		public static Compound m2480 = null;
		public static StringAtom z12243 = new StringAtom(@"Add");
		public static Compound m2476 = null;
		public static StringAtom m2204 = new StringAtom(@"Item");
		public static Compound m2472 = null;
		public static StringAtom z12203 = new StringAtom(@"DEFAULTPROPERTIES");
		public static Compound m2468 = null;
		public static StringAtom z12197 = new StringAtom(@"C1.Win.C1TrueDBGrid.C1DataColumnCollection");
		public static Compound m2464 = null;
		/// <summary>
		/// This holds the character "0" as a string atom. The integer zero is a separate
		/// IntegerAtom near the end of the class, so the two are objects of different types even
		/// though their values print alike.
		/// </summary>
		public static StringAtom m1788 = new StringAtom(@"0");
		public static Compound m2460 = null;
		public static StringAtom z11783 = new StringAtom(@"GetHicon");
		public static Compound z12455 = null;
		/// <summary>
		/// Platform type names such as this one, and the Cursor type below, are text only. The file
		/// imports no drawing or forms namespace, so nothing here loads or depends on those
		/// assemblies.
		/// </summary>
		public static StringAtom z11781 = new StringAtom(@"System.Drawing.Bitmap");
		public static Compound z12453 = null;
		public static StringAtom m1778 = new StringAtom(@"System.Windows.Forms.Cursor");
		public static Compound m2414 = null;
		public static StringAtom m1754 = new StringAtom(@"Control");
		public static Compound z12331 = null;
		/// <summary>
		/// The lower-case "vb" sits beside "Control", but nothing in this class links the two
		/// atoms.
		/// </summary>
		public static StringAtom m1752 = new StringAtom(@"vb");
		public static Compound z12329 = null;
		public static StringAtom z11743 = new StringAtom(@"MouseIcon");
		public static Compound z12327 = null;
		public static StringAtom m1738 = new StringAtom(@"Cursor");
		public static Compound z12323 = null;
		public static StringAtom z11737 = new StringAtom(@"GetImageFromCursor");
		public static Compound z12321 = null;
		public static StringAtom m1736 = new StringAtom(@"ImagesHelper");
		public static Compound z12317 = null;
		/// <summary>
		/// Method names such as Scroll and the Refresh and Move names nearby are bare member names
		/// with no owning type attached. Any pairing with a type happens outside these fields.
		/// </summary>
		public static StringAtom z11551 = new StringAtom(@"Scroll");
		public static Compound z12247 = null;
		public static StringAtom m1546 = new StringAtom(@"RefreshRow");
		public static Compound m2244 = null;
		public static StringAtom m1526 = new StringAtom(@"RefreshCol");
		public static Compound z12205 = null;
		public static StringAtom m1506 = new StringAtom(@"RefetchRow");
		public static Compound m2202 = null;
		public static StringAtom m1486 = new StringAtom(@"MoveRelative");
		public static Compound m2200 = null;
		public static StringAtom z11461 = new StringAtom(@"CellContaining");
		public static Compound m2198 = null;
		public static StringAtom z11443 = new StringAtom(@"SplitContaining");
		public static Compound m1784 = null;
		public static StringAtom m1438 = new StringAtom(@"HoldFields");
		public static Compound m1782 = null;
		public static StringAtom z11433 = new StringAtom(@"ClearRegexCellStyle");
		public static Compound z11779 = null;
		public static StringAtom m1428 = new StringAtom(@"ClearCellStyle");
		public static Compound z11773 = null;
		public static StringAtom z11423 = new StringAtom(@"AddRegexCellStyle");
		public static Compound z11755 = null;
		public static StringAtom m1418 = new StringAtom(@"AddCellStyle");
		public static Compound z11753 = null;
		public static StringAtom z11413 = new StringAtom(@"PointAt");
		public static Compound z11739 = null;
		public static StringAtom z11395 = new StringAtom(@"WrapCellPointer");
		public static Compound m1552 = null;
		public static StringAtom m1390 = new StringAtom(@"PrintInfos");
		public static Compound z11547 = null;
		public static StringAtom z11385 = new StringAtom(@"OLEDropMode");
		public static Compound z11527 = null;
		public static StringAtom m1380 = new StringAtom(@"OLEDragMode");
		public static Compound z11507 = null;
		public static StringAtom z11375 = new StringAtom(@"Layouts");
		public static Compound z11487 = null;
		public static StringAtom m1370 = new StringAtom(@"ExposeCellMode");
		public static Compound m1462 = null;
		public static StringAtom z11365 = new StringAtom(@"AnimateWindowDirection");
		public static Compound m1444 = null;
		public static StringAtom m1360 = new StringAtom(@"AnimateWindowClose");
		public static Compound z11439 = null;
		public static StringAtom z11355 = new StringAtom(@"AnimateWindow");
		public static Compound m1434 = null;
		public static StringAtom z11345 = new StringAtom(@"Width");
		public static Compound z11429 = null;
		public static StringAtom z11327 = new StringAtom(@"VisibleCols");
		public static Compound m1424 = null;
		public static StringAtom z11309 = new StringAtom(@"VisibleRows");
		public static Compound z11419 = null;
		public static StringAtom m1300 = new StringAtom(@"Visible");
		public static Compound m1414 = null;
		public static StringAtom z11295 = new StringAtom(@"UpdateData");
		public static Compound z11391 = null;
		/// <summary>
		/// The three TabAction member paths here begin with the type name held earlier. Each is a
		/// complete literal, so all four must be edited together if the type name changes.
		/// </summary>
		public static StringAtom m1290 = new StringAtom(@"C1.Win.C1TrueDBGrid.TabActionEnum.GridNavigation");
		public static Compound m1386 = null;
		public static StringAtom z11287 = new StringAtom(@"C1.Win.C1TrueDBGrid.TabActionEnum.ColumnNavigation");
		public static Compound z11381 = null;
		public static StringAtom m1284 = new StringAtom(@"C1.Win.C1TrueDBGrid.TabActionEnum.ControlNavigation");
		public static Compound m1376 = null;
		public static StringAtom m1274 = new StringAtom(@"TabAction");
		public static Compound z11371 = null;
		public static StringAtom z11265 = new StringAtom(@"Styles");
		public static Compound m1366 = null;
		public static StringAtom z11257 = new StringAtom(@"SplitsCount");
		public static Compound z11361 = null;
		public static StringAtom m1252 = new StringAtom(@"Split");
		public static Compound m1356 = null;
		public static StringAtom m1244 = new StringAtom(@"Focus");
		public static Compound m1346 = null;
		public static StringAtom z11239 = new StringAtom(@"SelectedText");
		public static Compound m1328 = null;
		public static StringAtom m1234 = new StringAtom(@"SelectionStart");
		public static Compound m1310 = null;
		public static StringAtom m1224 = new StringAtom(@"SelectedStyle.ForeColor");
		public static Compound z11301 = null;
		public static StringAtom m1210 = new StringAtom(@"SelectedStyle.BackColor");
		public static Compound m1296 = null;
		public static StringAtom z11201 = new StringAtom(@"SelectionLength");
		public static Compound z11291 = null;
		public static StringAtom m1196 = new StringAtom(@"SelectedStyle");
		public static Compound m1288 = null;
		public static StringAtom z11189 = new StringAtom(@"C1.Win.C1TrueDBGrid.ScrollBarStyleEnum.Automatic");
		public static Compound z11285 = null;
		/// <summary>
		/// Short "dbg" names such as this one sit alongside full enum paths like the scroll-bar
		/// members. Each is its own literal, and this class stores no table that pairs a short name
		/// with a path.
		/// </summary>
		public static StringAtom m1176 = new StringAtom(@"dbgAutomatic");
		public static Compound z11275 = null;
		public static StringAtom z11163 = new StringAtom(@"dbgBoth");
		public static Compound m1266 = null;
		public static StringAtom m1150 = new StringAtom(@"dbgVertical");
		public static Compound m1258 = null;
		public static StringAtom m1148 = new StringAtom(@"C1.Win.C1TrueDBGrid.ScrollBarStyleEnum.Always");
		public static Compound z11253 = null;
		public static StringAtom z11135 = new StringAtom(@"dbgHorizontal");
		public static Compound z11245 = null;
		public static StringAtom z11133 = new StringAtom(@"VScrollBar");
		public static Compound m1240 = null;
		public static StringAtom z11131 = new StringAtom(@"C1.Win.C1TrueDBGrid.ScrollBarStyleEnum.None");
		public static Compound z11235 = null;
		public static StringAtom z11129 = new StringAtom(@"Style");
		public static Compound z11225 = null;
		public static StringAtom z11127 = new StringAtom(@"HScrollBar");
		public static Compound z11211 = null;
		public static StringAtom m1112 = new StringAtom(@"dbgNone");
		public static Compound m1202 = null;
		/// <summary>
		/// "Scrollbars" and "ScrollBars" differ only in the case of one letter. Under the default
		/// ordinal string comparison in .NET they are different strings, and here they are two
		/// separate atoms.
		/// </summary>
		public static StringAtom m1102 = new StringAtom(@"Scrollbars");
		public static Compound z11197 = null;
		public static StringAtom z11099 = new StringAtom(@"ScrollBars");
		public static Compound m1190 = null;
		public static StringAtom m1090 = new StringAtom(@"RowTop");
		public static Compound z11149 = null;
		/// <summary>
		/// The tilde is an ordinary character in a verbatim literal and is stored as written.
		/// "VB~TwipsToPixelsX" is one atom, not two names.
		/// </summary>
		public static StringAtom z11085 = new StringAtom(@"VB~TwipsToPixelsX");
		public static Compound m1134 = null;
		public static StringAtom z11075 = new StringAtom(@"RowHeight");
		public static Compound m1132 = null;
		/// <summary>
		/// Color names like this one are held as dotted text paths. No color value is created and
		/// no drawing type is touched.
		/// </summary>
		public static StringAtom z11065 = new StringAtom(@"System.Drawing.Color.LightGray");
		public static Compound m1130 = null;
		public static StringAtom z11053 = new StringAtom(@"dbgLightGrayLine");
		public static Compound m1128 = null;
		public static StringAtom z11051 = new StringAtom(@"System.Drawing.SystemColors.WindowText");
		public static Compound z11103 = null;
		public static StringAtom z11039 = new StringAtom(@"dbgUseForeColor");
		public static Compound z11091 = null;
		public static StringAtom z11037 = new StringAtom(@"C1.Win.C1TrueDBGrid.LineStyleEnum.Inset");
		public static Compound m1086 = null;
		public static StringAtom z11025 = new StringAtom(@"dbgInset");
		public static Compound m1076 = null;
		public static StringAtom z11023 = new StringAtom(@"C1.Win.C1TrueDBGrid.LineStyleEnum.Raised");
		public static Compound m1066 = null;
		public static StringAtom z11011 = new StringAtom(@"dbgRaised");
		public static Compound m1052 = null;
		public static StringAtom z11009 = new StringAtom(@"System.Drawing.Color.DarkGray");
		public static Compound m1038 = null;
		public static StringAtom z1997 = new StringAtom(@"dbgDarkGrayLine");
		public static Compound m1024 = null;
		public static StringAtom z1995 = new StringAtom(@"C1.Win.C1TrueDBGrid.LineStyleEnum.Single");
		public static Compound m1010 = null;
		public static StringAtom z1993 = new StringAtom(@"System.Drawing.Color.Black");
		public static Compound m996 = null;
		public static StringAtom z1981 = new StringAtom(@"dbgBlackLine");
		public static Compound m994 = null;
		public static StringAtom z1979 = new StringAtom(@"C1.Win.C1TrueDBGrid.LineStyleEnum.None");
		public static Compound m980 = null;
		public static StringAtom m966 = new StringAtom(@"dbgNoDividers");
		public static Compound m958 = null;
		/// <summary>
		/// The two divider paths share the "RowDivider" prefix but are stored in full, like the
		/// other dotted paths.
		/// </summary>
		public static StringAtom z1957 = new StringAtom(@"RowDivider.Style");
		public static Compound m944 = null;
		public static StringAtom z1943 = new StringAtom(@"RowDivider.Color");
		public static Compound z1935 = null;
		public static StringAtom m934 = new StringAtom(@"RowContaining");
		public static Compound z1929 = null;
		public static StringAtom m928 = new StringAtom(@"RowBookmark");
		public static Compound m910 = null;
		public static StringAtom z1909 = new StringAtom(@"Row");
		public static Compound z1905 = null;
		public static StringAtom m904 = new StringAtom(@"Refresh");
		public static Compound m896 = null;
		public static StringAtom m900 = new StringAtom(@"RecordSelectors");
		public static Compound z1877 = null;
		public static StringAtom z1895 = new StringAtom(@"Rebind");
		public static Compound m872 = null;
		public static StringAtom m876 = new StringAtom(@"PrintInfosCount");
		public static Compound z1871 = null;
		public static StringAtom m870 = new StringAtom(@"_PRIDALIN_TrueDBGrid");
		public static Compound z1865 = null;
		public static StringAtom z1869 = new StringAtom(@"PrintInfo");
		public static Compound m860 = null;
		public static StringAtom m864 = new StringAtom(@"PostMsg");
		public static Compound z1855 = null;
		public static StringAtom z1859 = new StringAtom(@"OddRowStyle");
		public static Compound m852 = null;
		/// <summary>
		/// The MultiSelect member paths Extended, Simple and None are stored as full paths. Unlike
		/// the marquee and cell-tip members, no integer atoms sit between them.
		/// </summary>
		public static StringAtom m854 = new StringAtom(@"C1.Win.C1TrueDBGrid.MultiSelectEnum.Extended");
		public static Compound z1849 = null;
		public static StringAtom z1851 = new StringAtom(@"C1.Win.C1TrueDBGrid.MultiSelectEnum.Simple");
		public static Compound z1839 = null;
		public static StringAtom m848 = new StringAtom(@"C1.Win.C1TrueDBGrid.MultiSelectEnum.None");
		public static Compound m830 = null;
		public static StringAtom m838 = new StringAtom(@"MultiSelect");
		public static Compound z1825 = null;
		public static StringAtom z1829 = new StringAtom(@"MultipleLines");
		public static Compound m820 = null;
		public static StringAtom m824 = new StringAtom(@"MovePrevious");
		public static Compound z1815 = null;
		public static StringAtom z1819 = new StringAtom(@"MoveNext");
		public static Compound m810 = null;
		public static StringAtom m814 = new StringAtom(@"MoveLast");
		public static Compound z1805 = null;
		public static StringAtom z1809 = new StringAtom(@"MoveFirst");
		public static Compound m800 = null;
		public static StringAtom m804 = new StringAtom(@"MaxRows");
		public static Compound m796 = null;
		public static StringAtom z1799 = new StringAtom(@"C1.Win.C1TrueDBGrid.MarqueeEnum.DottedRowBorder");
		public static Compound m792 = null;
		/// <summary>
		/// IntegerAtom takes a long, so each integer literal in this class carries the L suffix;
		/// the values run from -1 to 17, far inside that range. The integers 7 down to 3 are
		/// interleaved with marquee member strings, but field order alone creates no link between
		/// an integer and a string.
		/// </summary>
		public static IntegerAtom z1797 = new IntegerAtom(7L);
		public static Compound m788 = null;
		public static StringAtom z1795 = new StringAtom(@"C1.Win.C1TrueDBGrid.MarqueeEnum.FloatingEditor");
		public static Compound m784 = null;
		public static IntegerAtom z1793 = new IntegerAtom(6L);
		public static Compound m780 = null;
		public static StringAtom z1791 = new StringAtom(@"C1.Win.C1TrueDBGrid.MarqueeEnum.NoMarquee");
		public static Compound z1777 = null;
		public static IntegerAtom z1789 = new IntegerAtom(5L);
		public static Compound m774 = null;
		public static StringAtom z1787 = new StringAtom(@"C1.Win.C1TrueDBGrid.MarqueeEnum.HighlightRowRaiseCell");
		public static Compound m764 = null;
		public static IntegerAtom z1785 = new IntegerAtom(4L);
		public static Compound z1755 = null;
		public static StringAtom z1783 = new StringAtom(@"C1.Win.C1TrueDBGrid.MarqueeEnum.HighlightRow");
		public static Compound z1745 = null;
		public static IntegerAtom z1781 = new IntegerAtom(3L);
		public static Compound z1731 = null;
		public static StringAtom z1779 = new StringAtom(@"C1.Win.C1TrueDBGrid.MarqueeEnum.HighlightCell");
		public static Compound m722 = null;
		public static StringAtom m776 = new StringAtom(@"C1.Win.C1TrueDBGrid.MarqueeEnum.SolidCellBorder");
		public static Compound z1717 = null;
		public static StringAtom z1773 = new StringAtom(@"C1.Win.C1TrueDBGrid.MarqueeEnum.DottedCellBorder");
		public static Compound m700 = null;
		public static StringAtom z1763 = new StringAtom(@"MarqueeStyle");
		public static Compound z1695 = null;
		public static StringAtom m754 = new StringAtom(@"IsSelected");
		public static Compound m688 = null;
		public static StringAtom m744 = new StringAtom(@"InactiveStyle.ForeColor");
		public static Compound m682 = null;
		public static StringAtom m730 = new StringAtom(@"InactiveStyle.BackColor");
		public static Compound z1675 = null;
		public static StringAtom z1721 = new StringAtom(@"LeftCol");
		public static Compound m672 = null;
		public static StringAtom m716 = new StringAtom(@"InactiveStyle");
		public static Compound m662 = null;
		public static StringAtom z1699 = new StringAtom(@"hWndEditor");
		public static Compound m660 = null;
		public static StringAtom m694 = new StringAtom(@"HighLightRowStyle");
		public static Compound z1651 = null;
		/// <summary>
		/// The value 17 is the largest integer atom in the class. Like the others, it is one shared
		/// instance held in a writable field.
		/// </summary>
		public static IntegerAtom m690 = new IntegerAtom(17L);
		public static Compound z1641 = null;
		public static StringAtom z1687 = new StringAtom(@"_PRIDALIN_TrueDBGrid.Split");
		public static Compound z1611 = null;
		public static StringAtom z1681 = new StringAtom(@"ColumnHeaders");
		public static Compound z1597 = null;
		public static StringAtom m674 = new StringAtom(@"currentSplit");
		public static Compound z1583 = null;
		public static StringAtom z1671 = new StringAtom(@"headline");
		public static Compound m574 = null;
		public static StringAtom z1661 = new StringAtom(@"ColumnCaptionHeight");
		public static Compound z1569 = null;
		public static StringAtom z1659 = new StringAtom(@"Splits");
		public static Compound m548 = null;
		/// <summary>
		/// HeadingStyle appears both on its own and as the start of three dotted paths (ForeColor,
		/// Font, BackColor). Each of the four is a separate literal.
		/// </summary>
		public static StringAtom m650 = new StringAtom(@"HeadingStyle");
		public static Compound m546 = null;
		public static StringAtom m640 = new StringAtom(@"HeadingStyle.ForeColor");
		public static Compound z1537 = null;
		public static StringAtom m610 = new StringAtom(@"HeadingStyle.Font");
		public static Compound z1531 = null;
		public static StringAtom m596 = new StringAtom(@"HeadingStyle.BackColor");
		public static Compound m520 = null;
		public static StringAtom m582 = new StringAtom(@"Style.ForeColor");
		public static Compound z1481 = null;
		public static StringAtom z1573 = new StringAtom(@"FooterStyle");
		public static Compound m468 = null;
		public static StringAtom m568 = new StringAtom(@"FootLines");
		public static Compound z1463 = null;
		/// <summary>
		/// "IFontDisp" and "stdole" are held as two atoms, and no combined string of the two exists
		/// in this class.
		/// </summary>
		public static StringAtom z1547 = new StringAtom(@"IFontDisp");
		public static Compound m458 = null;
		public static StringAtom z1545 = new StringAtom(@"stdole");
		public static Compound z1441 = null;
		public static StringAtom z1539 = new StringAtom(@"name");
		public static Compound z1433 = null;
		public static StringAtom m536 = new StringAtom(@"Change");
		public static Compound m428 = null;
		public static StringAtom m530 = new StringAtom(@"FontHelper");
		public static Compound z1423 = null;
		public static StringAtom z1519 = new StringAtom(@"FooterStyle.Font");
		public static Compound m412 = null;
		public static StringAtom z1495 = new StringAtom(@"FetchRowStyles");
		public static Compound m404 = null;
		public static StringAtom m480 = new StringAtom(@"FirstRow");
		public static Compound m394 = null;
		public static StringAtom m472 = new StringAtom(@"ExtendRightColumn");
		public static Compound z1389 = null;
		public static StringAtom z1467 = new StringAtom(@"EvenRowStyle");
		public static Compound z1379 = null;
		public static StringAtom m462 = new StringAtom(@"EOF");
		public static Compound m370 = null;
		public static StringAtom z1457 = new StringAtom(@"Enabled");
		public static Compound z1363 = null;
		public static StringAtom m440 = new StringAtom(@"EditorStyle");
		public static Compound m344 = null;
		public static StringAtom m432 = new StringAtom(@"DirectionAfterEnter");
		public static Compound z1335 = null;
		public static StringAtom z1427 = new StringAtom(@"DestinationRow");
		public static Compound z1329 = null;
		public static StringAtom m422 = new StringAtom(@"Delete");
		public static Compound z1319 = null;
		public static StringAtom z1403 = new StringAtom(@"DataMode");
		public static Compound z1311 = null;
		public static StringAtom z1399 = new StringAtom(@"_PRIDALIN_TrueDBGrid.TDBGrid");
		public static Compound z1307 = null;
		public static StringAtom z1393 = new StringAtom(@"DataChanged");
		public static Compound z1303 = null;
		public static StringAtom m388 = new StringAtom(@"DataBindings");
		public static Compound z1291 = null;
		public static StringAtom m378 = new StringAtom(@"EditActive");
		public static Compound m282 = null;
		public static StringAtom z1369 = new StringAtom(@"ColumnsCount");
		public static Compound z1277 = null;
		public static StringAtom m362 = new StringAtom(@"Columns");
		public static Compound m254 = null;
		public static StringAtom z1343 = new StringAtom(@"ColContaining");
		public static Compound z1245 = null;
		public static StringAtom z1339 = new StringAtom(@"Col");
		public static Compound z1219 = null;
		public static StringAtom m334 = new StringAtom(@"ClearFields");
		public static Compound z1215 = null;
		public static StringAtom m328 = new StringAtom(@"ClearSelCols");
		public static Compound m212 = null;
		public static StringAtom z1323 = new StringAtom(@"CellTipsWidth");
		public static Compound m192 = null;
		public static StringAtom m318 = new StringAtom(@"CellTipsDelay");
		public static Compound m180 = null;
		/// <summary>
		/// The hyphen and exclamation mark are kept literally by the verbatim string. This is the
		/// only string atom ending in "!".
		/// </summary>
		public static StringAtom m314 = new StringAtom(@"match-case!");
		public static Compound z1175 = null;
		public static StringAtom m310 = new StringAtom(@"C1.Win.C1TrueDBGrid.CellTipEnum.Floating");
		public static Compound z1153 = null;
		/// <summary>
		/// The values 2 and 1 sit beside the Floating and Anchored member strings, with NoCellTips
		/// after them. As with the marquee values, placement alone ties nothing together.
		/// </summary>
		public static IntegerAtom m308 = new IntegerAtom(2L);
		public static Compound z1137 = null;
		public static StringAtom m306 = new StringAtom(@"C1.Win.C1TrueDBGrid.CellTipEnum.Anchored");
		public static Compound z1135 = null;
		public static IntegerAtom m304 = new IntegerAtom(1L);
		public static Compound z1111 = null;
		public static StringAtom m302 = new StringAtom(@"C1.Win.C1TrueDBGrid.CellTipEnum.NoCellTips");
		public static Compound m106 = null;
		public static StringAtom m290 = new StringAtom(@"CellTips");
		public static Compound z187 = null;
		public static StringAtom z1281 = new StringAtom(@"Caption");
		public static Compound m72 = null;
		public static StringAtom m276 = new StringAtom(@"CaptionStyle");
		public static Compound z167 = null;
		/// <summary>
		/// This is the only negative integer atom. The literal is a negated long constant, so the
		/// atom holds exactly -1.
		/// </summary>
		public static IntegerAtom m272 = new IntegerAtom(-1L);
		public static Compound m62 = null;
		public static StringAtom z1253 = new StringAtom(@"Bookmark");
		public static Compound z157 = null;
		public static StringAtom m244 = new StringAtom(@"BOF");
		public static Compound m50 = null;
		public static StringAtom m240 = new StringAtom(@"BackColor");
		public static Compound z147 = null;
		public static StringAtom z1233 = new StringAtom(@"XArrayDB");
		public static Compound z143 = null;
		/// <summary>
		/// From here to the end of the class, every field is an atom built at initialization. The
		/// last Compound slot is the one just above this line.
		/// </summary>
		public static StringAtom m218 = new StringAtom(@"XArrayCustom");
		public static StringAtom m214 = new StringAtom(@"DataSource");
		public static StringAtom z1209 = new StringAtom(@"Array");
		public static StringAtom z1191 = new StringAtom(@"RowCount");
		public static StringAtom z1179 = new StringAtom(@"BorderStyle");
		public static StringAtom m174 = new StringAtom(@"AlternatingRows");
		public static StringAtom m170 = new StringAtom(@"AllowUpdate");
		public static StringAtom m152 = new StringAtom(@"C1.Win.C1TrueDBGrid.RowSizingEnum.None");
		/// <summary>
		/// This is the integer zero, distinct from the string "0" held earlier. It sits between the
		/// two RowSizing member paths.
		/// </summary>
		public static IntegerAtom z1147 = new IntegerAtom(0L);
		public static StringAtom m136 = new StringAtom(@"C1.Win.C1TrueDBGrid.RowSizingEnum.AllRows");
		public static StringAtom m134 = new StringAtom(@"AllowRowSizing");
		public static StringAtom m124 = new StringAtom(@"AllowDelete");
		public static StringAtom m120 = new StringAtom(@"AllowColSelect");
		public static StringAtom z1115 = new StringAtom(@"AllowColMove");
		public static StringAtom m110 = new StringAtom(@"AllowArrows");
		public static StringAtom z1105 = new StringAtom(@"AllowAddNew");
		public static StringAtom m86 = new StringAtom(@"AddNewMode");
		/// <summary>
		/// These underscore-prefixed names keep the underscore in their text, like _DefaultItem
		/// above.
		/// </summary>
		public static StringAtom z171 = new StringAtom(@"_WasPersistedAsPixels");
		public static StringAtom m66 = new StringAtom(@"_RowHeight");
		public static StringAtom z161 = new StringAtom(@"_PropDict");
		public static StringAtom m56 = new StringAtom(@"_LayoutType");
		public static StringAtom m48 = new StringAtom(@"TYPEMAPS");
		public static StringAtom m46 = new StringAtom(@"_VbControlExtender_Intrinsic");
		public static StringAtom m44 = new StringAtom(@"INHERITANCE");
		/// <summary>
		/// Everything before the last dot in this string is the same namespace prefix that the
		/// other grid type and enum paths begin with. Each copy of that prefix is a separate
		/// literal.
		/// </summary>
		public static StringAtom m42 = new StringAtom(@"C1.Win.C1TrueDBGrid.C1TrueDBGrid");
		public static StringAtom z141 = new StringAtom(@"ACTIVEXTOINTRINSIC");
		public static StringAtom m6 = new StringAtom(@"");
	}
}
