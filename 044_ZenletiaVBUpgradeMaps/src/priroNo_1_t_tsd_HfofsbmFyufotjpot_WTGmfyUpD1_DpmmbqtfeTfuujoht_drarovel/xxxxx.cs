/*
 * Builds a fixed table of shared, prebuilt s-expression values. It holds a long run of Compound
 * slots that start as null, followed by StringAtom and IntegerAtom constants created once when the
 * type initializes. The string atoms spell out the fully qualified names of C1FlexGrid enums and
 * their members, Windows Forms cursors and scroll bars, and System.Drawing trimming modes. They
 * also hold type keywords, a few upper-case labels and diagnostic texts. Every field is public,
 * static and not readonly, so any code in the application domain can read an atom or replace any
 * slot, and every other user sees the change. The class has no methods; it only stores values.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_WTGmfyUpD1_DpmmbqtfeTfuujoht_drarovel {
	using System;

	/// <summary>
	/// The attribute applies to instances, but the class declares only static fields, and static
	/// fields are not part of an instance's serialized state. Serializing an xxxxx therefore
	/// carries none of the atoms or Compound slots. Deserializing one leaves the static values
	/// exactly as they already are in the running process.
	/// </summary>
	[Serializable]
	public class xxxxx {
		/// <summary>
		/// Starts the block of Compound slots, each explicitly null at type initialization, which
		/// is the same as the default value. Nothing in this class fills them, so readers must
		/// treat any slot as possibly null until some caller has assigned it; dereferencing one
		/// before that throws NullReferenceException. An assignment replaces the value for every
		/// user in the application domain. This class takes no lock around these writes, so code
		/// that fills slots from several threads must order those writes itself.
		/// </summary>
		public static Compound m1978 = null;
		public static Compound z11975 = null;
		public static Compound m1936 = null;
		public static Compound z11931 = null;
		public static Compound m1926 = null;
		public static Compound z11921 = null;
		public static Compound z11915 = null;
		public static Compound z11913 = null;
		public static Compound z11859 = null;
		public static Compound z11857 = null;
		public static Compound z11855 = null;
		public static Compound z11807 = null;
		public static Compound m1796 = null;
		public static Compound z11791 = null;
		public static Compound z11789 = null;
		public static Compound m1782 = null;
		public static Compound z11777 = null;
		public static Compound z11771 = null;
		public static Compound z11769 = null;
		public static Compound z11767 = null;
		public static Compound m1710 = null;
		public static Compound z11703 = null;
		public static Compound z11695 = null;
		public static Compound m1690 = null;
		public static Compound z11685 = null;
		public static Compound m1680 = null;
		public static Compound z11675 = null;
		public static Compound m1670 = null;
		public static Compound z11665 = null;
		public static Compound m1660 = null;
		public static Compound z11655 = null;
		public static Compound m1650 = null;
		public static Compound z11645 = null;
		public static Compound m1640 = null;
		public static Compound z11635 = null;
		public static Compound z11629 = null;
		public static Compound z11627 = null;
		public static Compound z11625 = null;
		public static Compound m1586 = null;
		public static Compound m1576 = null;
		public static Compound z11509 = null;
		public static Compound z11507 = null;
		public static Compound z11453 = null;
		public static Compound m1442 = null;
		public static Compound z11437 = null;
		public static Compound m1432 = null;
		public static Compound m1424 = null;
		public static Compound m1422 = null;
		public static Compound z11417 = null;
		public static Compound z11409 = null;
		public static Compound m1404 = null;
		public static Compound z11399 = null;
		public static Compound m1396 = null;
		public static Compound m1394 = null;
		public static Compound z11387 = null;
		public static Compound z11385 = null;
		public static Compound m1346 = null;
		public static Compound z11341 = null;
		public static Compound z11337 = null;
		public static Compound m1332 = null;
		public static Compound m1326 = null;
		public static Compound m1324 = null;
		public static Compound m1286 = null;
		public static Compound z11279 = null;
		public static Compound m1274 = null;
		public static Compound z11269 = null;
		public static Compound m1264 = null;
		public static Compound z11259 = null;
		public static Compound m1254 = null;
		public static Compound m1248 = null;
		public static Compound m1246 = null;
		public static Compound m1244 = null;
		public static Compound z11205 = null;
		public static Compound m1200 = null;
		public static Compound z11195 = null;
		public static Compound m1190 = null;
		public static Compound z11185 = null;
		public static Compound m1180 = null;
		public static Compound m1174 = null;
		public static Compound m1172 = null;
		public static Compound m1170 = null;
		public static Compound z11131 = null;
		public static Compound m1126 = null;
		public static Compound z11121 = null;
		public static Compound m1116 = null;
		public static Compound z11111 = null;
		public static Compound m1106 = null;
		public static Compound z11101 = null;
		public static Compound m1096 = null;
		public static Compound z11091 = null;
		public static Compound m1086 = null;
		public static Compound m1080 = null;
		public static Compound m1078 = null;
		public static Compound m1076 = null;
		public static Compound z11037 = null;
		public static Compound m1032 = null;
		public static Compound z11027 = null;
		public static Compound m1022 = null;
		public static Compound z11017 = null;
		public static Compound m1012 = null;
		public static Compound z11007 = null;
		public static Compound m1002 = null;
		public static Compound z1997 = null;
		public static Compound m992 = null;
		public static Compound z1987 = null;
		public static Compound z1981 = null;
		public static Compound z1979 = null;
		public static Compound z1977 = null;
		public static Compound m938 = null;
		public static Compound z1933 = null;
		public static Compound m928 = null;
		public static Compound z1923 = null;
		public static Compound z1917 = null;
		public static Compound z1915 = null;
		public static Compound z1913 = null;
		public static Compound m874 = null;
		public static Compound m870 = null;
		public static Compound z1865 = null;
		public static Compound z1863 = null;
		public static Compound z1861 = null;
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
		/// <summary>
		/// Last of the Compound slots; from the next line on, every field is given a real object by
		/// its initializer.
		/// </summary>
		public static Compound z143 = null;
		/// <summary>
		/// Begins the constant atoms. Each initializer calls new, so every field holds its own
		/// StringAtom or IntegerAtom object, created once per application domain and then shared by
		/// all readers. Because the fields are not readonly, reassigning one changes what every
		/// later read returns, while code that already copied the old reference keeps the old
		/// object.
		/// </summary>
		public static StringAtom z11977 = new StringAtom("VbControlExtender");
		/// <summary>
		/// Lowercase "boolean" is a different text from the capitalised "Boolean" atom at m1398, so
		/// a case-sensitive comparison treats the two as unrelated values.
		/// </summary>
		public static StringAtom m1974 = new StringAtom("boolean");
		/// <summary>
		/// Most groups below follow the pattern that starts here. Each member atom's text is the
		/// enum's qualified type text plus a dot and the member name, and the bare type text comes
		/// after its members. For example, the type text at m1912 followed by ".All" gives exactly
		/// the text at m1920.
		/// </summary>
		public static StringAtom z11935 = new StringAtom("C1.Win.C1FlexGrid.ClearFlags.UserData");
		public static StringAtom m1930 = new StringAtom("C1.Win.C1FlexGrid.ClearFlags.Style");
		public static StringAtom z11925 = new StringAtom("C1.Win.C1FlexGrid.ClearFlags.Content");
		public static StringAtom m1920 = new StringAtom("C1.Win.C1FlexGrid.ClearFlags.All");
		public static StringAtom m1912 = new StringAtom("C1.Win.C1FlexGrid.ClearFlags");
		/// <summary>
		/// These texts are short member names with no namespace, unlike the fully qualified
		/// C1FlexGrid texts around them. A lookup keyed on exact text must use this unqualified
		/// form to match them.
		/// </summary>
		public static StringAtom m1874 = new StringAtom("ClearWhereSettings.flexClearSelection");
		public static StringAtom m1870 = new StringAtom("ClearWhereSettings.flexClearEverywhere");
		public static StringAtom z11865 = new StringAtom("ClearWhereSettings.flexClearScrollable");
		/// <summary>
		/// CellRange stands alone as a type name; no member atoms built from it are declared around
		/// it.
		/// </summary>
		public static StringAtom m1854 = new StringAtom("C1.Win.C1FlexGrid.CellRange");
		/// <summary>
		/// SortFlags members are listed in no name order, and the group ends with the type text at
		/// m1766, following the same pattern as ClearFlags.
		/// </summary>
		public static StringAtom m1806 = new StringAtom("C1.Win.C1FlexGrid.SortFlags.IgnoreCase");
		public static StringAtom z11795 = new StringAtom("C1.Win.C1FlexGrid.SortFlags.Descending");
		public static StringAtom m1790 = new StringAtom("C1.Win.C1FlexGrid.SortFlags.AsDisplayed");
		public static StringAtom m1788 = new StringAtom("C1.Win.C1FlexGrid.SortFlags.Ascending");
		public static StringAtom z11781 = new StringAtom("C1.Win.C1FlexGrid.SortFlags.UseColSort");
		public static StringAtom m1776 = new StringAtom("C1.Win.C1FlexGrid.SortFlags.None");
		public static StringAtom m1766 = new StringAtom("C1.Win.C1FlexGrid.SortFlags");
		/// <summary>
		/// System.Windows.Forms.Cursors.Default appears twice, here and at m1634. The two new calls
		/// yield two distinct objects with equal text, so a comparison by reference tells them
		/// apart, whatever equality StringAtom itself defines.
		/// </summary>
		public static StringAtom z11709 = new StringAtom("System.Windows.Forms.Cursors.Default");
		public static StringAtom m1702 = new StringAtom("System.Windows.Forms.Cursors.Hand");
		public static StringAtom m1694 = new StringAtom("System.Windows.Forms.Cursors.Help");
		public static StringAtom z11689 = new StringAtom("System.Windows.Forms.Cursors.No");
		public static StringAtom m1684 = new StringAtom("System.Windows.Forms.Cursors.WaitCursor");
		public static StringAtom z11679 = new StringAtom("System.Windows.Forms.Cursors.UpArrow");
		public static StringAtom m1674 = new StringAtom("System.Windows.Forms.Cursors.SizeWE");
		public static StringAtom z11669 = new StringAtom("System.Windows.Forms.Cursors.SizeNWSE");
		public static StringAtom m1664 = new StringAtom("System.Windows.Forms.Cursors.SizeNS");
		public static StringAtom z11659 = new StringAtom("System.Windows.Forms.Cursors.SizeNESW");
		public static StringAtom m1654 = new StringAtom("System.Windows.Forms.Cursors.SizeAll");
		public static StringAtom z11649 = new StringAtom("System.Windows.Forms.Cursors.IBeam");
		public static StringAtom m1644 = new StringAtom("System.Windows.Forms.Cursors.Cross");
		public static StringAtom z11639 = new StringAtom("System.Windows.Forms.Cursors.Arrow");
		public static StringAtom m1634 = new StringAtom("System.Windows.Forms.Cursors.Default");
		/// <summary>
		/// Singular Cursor names the Windows Forms Cursor type, while every atom above it names a
		/// static property of the plural Cursors class, so the group does not end with its own type
		/// text the way the C1FlexGrid groups do.
		/// </summary>
		public static StringAtom m1624 = new StringAtom("System.Windows.Forms.Cursor");
		/// <summary>
		/// This group breaks the enum pattern. The unqualified names flexMCTrimNoCase, flexMCNoCase
		/// and flexMCExact sit among comparer type names, two integer atoms, two diagnostic texts
		/// and the bare MergeCompareSettings name.
		/// </summary>
		public static StringAtom z11585 = new StringAtom("flexMCTrimNoCase");
		/// <summary>
		/// Both diagnostic texts begin with a run of dashes and state that a rule did not match for
		/// a named setting. They are stored as ordinary atoms, so they are values like any other
		/// here; this class never prints them.
		/// </summary>
		public static StringAtom z11579 = new StringAtom("--------------Rule didn't match _PRIDALIN_VSFlexGrid.MergeCompareSettings.flexMCNoCase");
		/// <summary>
		/// CaseInsensitiveComparer, like the IComparer interface named at m1506, lives in
		/// System.Collections, and CaseInsensitiveComparer implements IComparer.
		/// </summary>
		public static StringAtom z11575 = new StringAtom("System.Collections.CaseInsensitiveComparer");
		public static StringAtom m1554 = new StringAtom("flexMCNoCase");
		/// <summary>
		/// The L suffix makes 1L and the 0L at m1516 64-bit long literals, so the IntegerAtom
		/// constructor receives a long rather than an int.
		/// </summary>
		public static IntegerAtom z11553 = new IntegerAtom(1L);
		public static StringAtom z11547 = new StringAtom("--------------Rule didn't match _PRIDALIN_VSFlexGrid.MergeCompareSettings.flexMCExact");
		public static StringAtom z11525 = new StringAtom("MergeCompareSettings");
		public static StringAtom z11517 = new StringAtom("flexMCExact");
		public static IntegerAtom m1516 = new IntegerAtom(0L);
		public static StringAtom m1506 = new StringAtom("System.Collections.IComparer");
		/// <summary>
		/// The type keyword texts mix C# spellings such as object, string, short and int with
		/// capitalised ones such as Single, Integer, Double, DateTime, Decimal and Boolean. Each is
		/// a separate atom, so int and Integer are two distinct texts.
		/// </summary>
		public static StringAtom m1452 = new StringAtom("object");
		public static StringAtom z11441 = new StringAtom("string");
		public static StringAtom m1436 = new StringAtom("Single");
		public static StringAtom z11431 = new StringAtom("short");
		public static StringAtom z11423 = new StringAtom("int");
		public static StringAtom z11421 = new StringAtom("Integer");
		public static StringAtom m1416 = new StringAtom("Double");
		public static StringAtom m1408 = new StringAtom("DateTime");
		public static StringAtom z11403 = new StringAtom("Decimal");
		public static StringAtom m1398 = new StringAtom("Boolean");
		/// <summary>
		/// typeof is the C# operator and GetType is the instance method every .NET object inherits
		/// from System.Object; both yield a System.Type, whose qualified name is the atom declared
		/// right after them.
		/// </summary>
		public static StringAtom z11395 = new StringAtom("typeof");
		public static StringAtom z11393 = new StringAtom("GetType");
		public static StringAtom m1384 = new StringAtom("System.Type");
		/// <summary>
		/// Only three BorderStyleEnum members are declared here. The other two members and the type
		/// text sit further down at z1183, m188 and z1173, so a search for every BorderStyleEnum
		/// text has to cover both places.
		/// </summary>
		public static StringAtom z11345 = new StringAtom("C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.XpThemes");
		public static StringAtom m1336 = new StringAtom("C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.Light3D");
		public static StringAtom z11331 = new StringAtom("C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.FixedSingle");
		/// <summary>
		/// flexOutlineBarSymbolsLeaf is another unqualified name with the flex prefix, placed just
		/// before the TreeStyleFlags group.
		/// </summary>
		public static StringAtom z11285 = new StringAtom("flexOutlineBarSymbolsLeaf");
		/// <summary>
		/// TreeStyleFlags members are listed in no name order; the type text at z11243 closes the
		/// group.
		/// </summary>
		public static StringAtom m1278 = new StringAtom("C1.Win.C1FlexGrid.TreeStyleFlags.Symbols");
		public static StringAtom z11273 = new StringAtom("C1.Win.C1FlexGrid.TreeStyleFlags.Simple");
		public static StringAtom m1268 = new StringAtom("C1.Win.C1FlexGrid.TreeStyleFlags.None");
		public static StringAtom z11263 = new StringAtom("C1.Win.C1FlexGrid.TreeStyleFlags.CompleteLeaf");
		public static StringAtom m1258 = new StringAtom("C1.Win.C1FlexGrid.TreeStyleFlags.Complete");
		public static StringAtom z11253 = new StringAtom("C1.Win.C1FlexGrid.TreeStyleFlags.SimpleLeaf");
		public static StringAtom z11243 = new StringAtom("C1.Win.C1FlexGrid.TreeStyleFlags");
		/// <summary>
		/// CheckEnum mixes TS-prefixed members with plain Checked, Unchecked and None, each a
		/// separate text; the group closes with the type text at z11169.
		/// </summary>
		public static StringAtom m1204 = new StringAtom("C1.Win.C1FlexGrid.CheckEnum.TSUnchecked");
		public static StringAtom z11199 = new StringAtom("C1.Win.C1FlexGrid.CheckEnum.TSGrayed");
		public static StringAtom m1194 = new StringAtom("C1.Win.C1FlexGrid.CheckEnum.TSChecked");
		public static StringAtom z11189 = new StringAtom("C1.Win.C1FlexGrid.CheckEnum.None");
		public static StringAtom m1184 = new StringAtom("C1.Win.C1FlexGrid.CheckEnum.Checked");
		public static StringAtom z11179 = new StringAtom("C1.Win.C1FlexGrid.CheckEnum.Unchecked");
		public static StringAtom z11169 = new StringAtom("C1.Win.C1FlexGrid.CheckEnum");
		/// <summary>
		/// Ten TextAlignEnum member texts, GeneralCenter among them, come before the type text at
		/// z11075.
		/// </summary>
		public static StringAtom m1130 = new StringAtom("C1.Win.C1FlexGrid.TextAlignEnum.RightBottom");
		public static StringAtom z11125 = new StringAtom("C1.Win.C1FlexGrid.TextAlignEnum.LeftBottom");
		public static StringAtom m1120 = new StringAtom("C1.Win.C1FlexGrid.TextAlignEnum.GeneralCenter");
		public static StringAtom z11115 = new StringAtom("C1.Win.C1FlexGrid.TextAlignEnum.CenterBottom");
		public static StringAtom m1110 = new StringAtom("C1.Win.C1FlexGrid.TextAlignEnum.LeftCenter");
		public static StringAtom z11105 = new StringAtom("C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter");
		public static StringAtom m1100 = new StringAtom("C1.Win.C1FlexGrid.TextAlignEnum.RightCenter");
		public static StringAtom z11095 = new StringAtom("C1.Win.C1FlexGrid.TextAlignEnum.RightTop");
		public static StringAtom m1090 = new StringAtom("C1.Win.C1FlexGrid.TextAlignEnum.CenterTop");
		public static StringAtom z11085 = new StringAtom("C1.Win.C1FlexGrid.TextAlignEnum.LeftTop");
		public static StringAtom z11075 = new StringAtom("C1.Win.C1FlexGrid.TextAlignEnum");
		/// <summary>
		/// Besides the nine left, center and right positions, ImageAlignEnum has Tile and Stretch
		/// here, eleven member texts in all, before the type text at m976.
		/// </summary>
		public static StringAtom m1036 = new StringAtom("C1.Win.C1FlexGrid.ImageAlignEnum.Tile");
		public static StringAtom z11031 = new StringAtom("C1.Win.C1FlexGrid.ImageAlignEnum.Stretch");
		public static StringAtom m1026 = new StringAtom("C1.Win.C1FlexGrid.ImageAlignEnum.RightBottom");
		public static StringAtom z11021 = new StringAtom("C1.Win.C1FlexGrid.ImageAlignEnum.RightCenter");
		public static StringAtom m1016 = new StringAtom("C1.Win.C1FlexGrid.ImageAlignEnum.RightTop");
		public static StringAtom z11011 = new StringAtom("C1.Win.C1FlexGrid.ImageAlignEnum.CenterBottom");
		public static StringAtom m1006 = new StringAtom("C1.Win.C1FlexGrid.ImageAlignEnum.CenterCenter");
		public static StringAtom z11001 = new StringAtom("C1.Win.C1FlexGrid.ImageAlignEnum.CenterTop");
		public static StringAtom m996 = new StringAtom("C1.Win.C1FlexGrid.ImageAlignEnum.LeftBottom");
		public static StringAtom z1991 = new StringAtom("C1.Win.C1FlexGrid.ImageAlignEnum.LeftCenter");
		public static StringAtom m986 = new StringAtom("C1.Win.C1FlexGrid.ImageAlignEnum.LeftTop");
		public static StringAtom m976 = new StringAtom("C1.Win.C1FlexGrid.ImageAlignEnum");
		/// <summary>
		/// AllowFreezingEnum has four members, Both, Rows, Columns and None, followed by its type
		/// text at m912.
		/// </summary>
		public static StringAtom z1937 = new StringAtom("C1.Win.C1FlexGrid.AllowFreezingEnum.Both");
		public static StringAtom m932 = new StringAtom("C1.Win.C1FlexGrid.AllowFreezingEnum.Rows");
		public static StringAtom z1927 = new StringAtom("C1.Win.C1FlexGrid.AllowFreezingEnum.Columns");
		public static StringAtom m922 = new StringAtom("C1.Win.C1FlexGrid.AllowFreezingEnum.None");
		public static StringAtom m912 = new StringAtom("C1.Win.C1FlexGrid.AllowFreezingEnum");
		/// <summary>
		/// TextEffectEnum lists Raised, Inset and Flat before its type text at m796.
		/// </summary>
		public static StringAtom z1819 = new StringAtom("C1.Win.C1FlexGrid.TextEffectEnum.Raised");
		public static StringAtom z1811 = new StringAtom("C1.Win.C1FlexGrid.TextEffectEnum.Inset");
		public static StringAtom m806 = new StringAtom("C1.Win.C1FlexGrid.TextEffectEnum.Flat");
		public static StringAtom m796 = new StringAtom("C1.Win.C1FlexGrid.TextEffectEnum");
		/// <summary>
		/// KeyActionEnum has just two member texts here, None and MoveAcross, followed by its type
		/// text.
		/// </summary>
		public static StringAtom z1757 = new StringAtom("C1.Win.C1FlexGrid.KeyActionEnum.None");
		public static StringAtom m752 = new StringAtom("C1.Win.C1FlexGrid.KeyActionEnum.MoveAcross");
		public static StringAtom m742 = new StringAtom("C1.Win.C1FlexGrid.KeyActionEnum");
		/// <summary>
		/// SubtotalPositionEnum has BelowData and AboveData, followed by its type text at m688.
		/// </summary>
		public static StringAtom z1703 = new StringAtom("C1.Win.C1FlexGrid.SubtotalPositionEnum.BelowData");
		public static StringAtom m698 = new StringAtom("C1.Win.C1FlexGrid.SubtotalPositionEnum.AboveData");
		public static StringAtom m688 = new StringAtom("C1.Win.C1FlexGrid.SubtotalPositionEnum");
		/// <summary>
		/// ShowButtonsEnum lists WithFocus, WhenEditing and Always, and its type text z1629 follows
		/// the members.
		/// </summary>
		public static StringAtom z1649 = new StringAtom("C1.Win.C1FlexGrid.ShowButtonsEnum.WithFocus");
		public static StringAtom m644 = new StringAtom("C1.Win.C1FlexGrid.ShowButtonsEnum.WhenEditing");
		public static StringAtom z1639 = new StringAtom("C1.Win.C1FlexGrid.ShowButtonsEnum.Always");
		public static StringAtom z1629 = new StringAtom("C1.Win.C1FlexGrid.ShowButtonsEnum");
		/// <summary>
		/// SelectionModeEnum lists ListBox, Default, Row and Column before its type text at z1565.
		/// </summary>
		public static StringAtom m590 = new StringAtom("C1.Win.C1FlexGrid.SelectionModeEnum.ListBox");
		public static StringAtom z1585 = new StringAtom("C1.Win.C1FlexGrid.SelectionModeEnum.Default");
		public static StringAtom m580 = new StringAtom("C1.Win.C1FlexGrid.SelectionModeEnum.Row");
		public static StringAtom z1575 = new StringAtom("C1.Win.C1FlexGrid.SelectionModeEnum.Column");
		public static StringAtom z1565 = new StringAtom("C1.Win.C1FlexGrid.SelectionModeEnum");
		/// <summary>
		/// These are Windows Forms ScrollBars texts, not C1FlexGrid ones. Vertical, None,
		/// Horizontal and Both come first, and the type text z1501 closes the group.
		/// </summary>
		public static StringAtom m526 = new StringAtom("System.Windows.Forms.ScrollBars.Vertical");
		public static StringAtom z1521 = new StringAtom("System.Windows.Forms.ScrollBars.None");
		public static StringAtom m516 = new StringAtom("System.Windows.Forms.ScrollBars.Horizontal");
		public static StringAtom z1511 = new StringAtom("System.Windows.Forms.ScrollBars.Both");
		public static StringAtom z1501 = new StringAtom("System.Windows.Forms.ScrollBars");
		/// <summary>
		/// AllowMergingEnum has seven member texts, from Spill to FixedOnly, before its type text
		/// at z1419.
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
		/// HighLightEnum lists WithFocus, Never and Always, followed by the type text at m360.
		/// </summary>
		public static StringAtom m380 = new StringAtom("C1.Win.C1FlexGrid.HighLightEnum.WithFocus");
		public static StringAtom z1375 = new StringAtom("C1.Win.C1FlexGrid.HighLightEnum.Never");
		public static StringAtom m370 = new StringAtom("C1.Win.C1FlexGrid.HighLightEnum.Always");
		public static StringAtom m360 = new StringAtom("C1.Win.C1FlexGrid.HighLightEnum");
		/// <summary>
		/// FocusRectEnum has six member texts, Solid, Raised, None, Light, Inset and Heavy, closed
		/// by the type text at m286.
		/// </summary>
		public static StringAtom z1321 = new StringAtom("C1.Win.C1FlexGrid.FocusRectEnum.Solid");
		public static StringAtom m316 = new StringAtom("C1.Win.C1FlexGrid.FocusRectEnum.Raised");
		public static StringAtom z1311 = new StringAtom("C1.Win.C1FlexGrid.FocusRectEnum.None");
		public static StringAtom m306 = new StringAtom("C1.Win.C1FlexGrid.FocusRectEnum.Light");
		public static StringAtom z1301 = new StringAtom("C1.Win.C1FlexGrid.FocusRectEnum.Inset");
		public static StringAtom m296 = new StringAtom("C1.Win.C1FlexGrid.FocusRectEnum.Heavy");
		public static StringAtom m286 = new StringAtom("C1.Win.C1FlexGrid.FocusRectEnum");
		/// <summary>
		/// StringTrimming is a System.Drawing enum; only None, EllipsisPath and EllipsisCharacter
		/// have atoms here, followed by the type text at z1227.
		/// </summary>
		public static StringAtom z1247 = new StringAtom("System.Drawing.StringTrimming.None");
		public static StringAtom m242 = new StringAtom("System.Drawing.StringTrimming.EllipsisPath");
		public static StringAtom z1237 = new StringAtom("System.Drawing.StringTrimming.EllipsisCharacter");
		public static StringAtom z1227 = new StringAtom("System.Drawing.StringTrimming");
		/// <summary>
		/// These two BorderStyleEnum members and the type text after them complete the group whose
		/// other three members sit at z11345, m1336 and z11331.
		/// </summary>
		public static StringAtom m188 = new StringAtom("C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.None");
		public static StringAtom z1183 = new StringAtom("C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.Fixed3D");
		public static StringAtom z1173 = new StringAtom("C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum");
		/// <summary>
		/// AutoSearchEnum lists None, FromTop and FromCursor, closed by its type text at m114.
		/// </summary>
		public static StringAtom m134 = new StringAtom("C1.Win.C1FlexGrid.AutoSearchEnum.None");
		public static StringAtom z1129 = new StringAtom("C1.Win.C1FlexGrid.AutoSearchEnum.FromTop");
		public static StringAtom m124 = new StringAtom("C1.Win.C1FlexGrid.AutoSearchEnum.FromCursor");
		public static StringAtom m114 = new StringAtom("C1.Win.C1FlexGrid.AutoSearchEnum");
		/// <summary>
		/// The AllowResizingEnum member texts run to z155, but the type text is not right after
		/// them; it sits at m42, after the upper-case labels.
		/// </summary>
		public static StringAtom z175 = new StringAtom("C1.Win.C1FlexGrid.AllowResizingEnum.Rows");
		public static StringAtom m70 = new StringAtom("C1.Win.C1FlexGrid.AllowResizingEnum.None");
		public static StringAtom z165 = new StringAtom("C1.Win.C1FlexGrid.AllowResizingEnum.Columns");
		public static StringAtom m60 = new StringAtom("C1.Win.C1FlexGrid.AllowResizingEnum.BothUniform");
		public static StringAtom z155 = new StringAtom("C1.Win.C1FlexGrid.AllowResizingEnum.Both");
		/// <summary>
		/// TYPEMAPS, INHERITANCE and ACTIVEXTOINTRINSIC are plain upper-case texts stored like any
		/// other atom. They are interleaved with _VbControlExtender_Intrinsic and the
		/// AllowResizingEnum type text, so declaration order here does not group them.
		/// </summary>
		public static StringAtom m48 = new StringAtom("TYPEMAPS");
		/// <summary>
		/// The text is the VbControlExtender text from z11977 with a leading underscore and an
		/// _Intrinsic suffix added, which makes it a separate value that exact matching never
		/// confuses with the shorter one.
		/// </summary>
		public static StringAtom m46 = new StringAtom("_VbControlExtender_Intrinsic");
		public static StringAtom m44 = new StringAtom("INHERITANCE");
		public static StringAtom m42 = new StringAtom("C1.Win.C1FlexGrid.AllowResizingEnum");
		public static StringAtom z141 = new StringAtom("ACTIVEXTOINTRINSIC");
		public static StringAtom m6 = new StringAtom("");
	}
}
