/*
 * Holds a fixed set of s-expression values as public static fields of one class: Compound slots
 * that start as null, string atoms carrying dotted type and member names, keywords and message
 * texts, and two integer atoms. The class has no methods, so other code reads or writes every
 * field directly by name. The values belong to the type rather than to an instance, so they are
 * shared by all callers in the process. Static field initializers run in the order written when
 * the type is first initialized, so every atom exists before any field can be read. Each Compound
 * field stays null until some code assigns it.
 */
using System;

namespace Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_WTGmfyUpD1_Mjcsbsz_drarovel
{
	using compounds = Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using atoms = Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	/// <summary>
	/// The attribute applies to instances of the type, but every member below is static. The values
	/// therefore belong to the type itself and are shared process-wide rather than carried by any
	/// one object.
	/// </summary>
	[Serializable]
	public class xxxxx
	{
		/// <summary>
		/// Each Compound field is declared with an explicit null, and nothing in this class builds
		/// a compound. Code reading one of these slots must handle null until an assignment has
		/// happened. The fields are public and not readonly, so any code can replace a value at any
		/// time and every later reader sees the replacement. There is no locking around reads or
		/// writes, so concurrent writers are not ordered by anything here.
		/// </summary>
		static public compounds.Compound z12131 = null;
		static public compounds.Compound m2092 = null;
		static public compounds.Compound z12087 = null;
		static public compounds.Compound m2082 = null;
		static public compounds.Compound z12077 = null;
		static public compounds.Compound m2072 = null;
		static public compounds.Compound z12067 = null;
		static public compounds.Compound m2062 = null;
		static public compounds.Compound z12057 = null;
		static public compounds.Compound m2052 = null;
		static public compounds.Compound z12047 = null;
		static public compounds.Compound m2042 = null;
		static public compounds.Compound z12037 = null;
		static public compounds.Compound z12031 = null;
		static public compounds.Compound z12029 = null;
		static public compounds.Compound z12027 = null;
		static public compounds.Compound m1978 = null;
		static public compounds.Compound z11975 = null;
		static public compounds.Compound m1936 = null;
		static public compounds.Compound z11931 = null;
		static public compounds.Compound m1926 = null;
		static public compounds.Compound z11921 = null;
		static public compounds.Compound z11915 = null;
		static public compounds.Compound z11913 = null;
		static public compounds.Compound z11859 = null;
		static public compounds.Compound z11857 = null;
		static public compounds.Compound z11855 = null;
		static public compounds.Compound z11807 = null;
		static public compounds.Compound m1796 = null;
		static public compounds.Compound z11791 = null;
		static public compounds.Compound z11789 = null;
		static public compounds.Compound m1782 = null;
		static public compounds.Compound z11777 = null;
		static public compounds.Compound z11771 = null;
		static public compounds.Compound z11769 = null;
		static public compounds.Compound z11767 = null;
		static public compounds.Compound m1710 = null;
		static public compounds.Compound z11703 = null;
		static public compounds.Compound z11695 = null;
		static public compounds.Compound m1690 = null;
		static public compounds.Compound z11685 = null;
		static public compounds.Compound m1680 = null;
		static public compounds.Compound z11675 = null;
		static public compounds.Compound m1670 = null;
		static public compounds.Compound z11665 = null;
		static public compounds.Compound m1660 = null;
		static public compounds.Compound z11655 = null;
		static public compounds.Compound m1650 = null;
		static public compounds.Compound z11645 = null;
		static public compounds.Compound m1640 = null;
		static public compounds.Compound z11635 = null;
		static public compounds.Compound z11629 = null;
		static public compounds.Compound z11627 = null;
		static public compounds.Compound z11625 = null;
		static public compounds.Compound m1586 = null;
		static public compounds.Compound m1576 = null;
		static public compounds.Compound z11509 = null;
		static public compounds.Compound z11507 = null;
		static public compounds.Compound z11453 = null;
		static public compounds.Compound m1442 = null;
		static public compounds.Compound z11437 = null;
		static public compounds.Compound m1432 = null;
		static public compounds.Compound m1424 = null;
		static public compounds.Compound m1422 = null;
		static public compounds.Compound z11417 = null;
		static public compounds.Compound z11409 = null;
		static public compounds.Compound m1404 = null;
		static public compounds.Compound z11399 = null;
		static public compounds.Compound m1396 = null;
		static public compounds.Compound m1394 = null;
		static public compounds.Compound z11387 = null;
		static public compounds.Compound z11385 = null;
		static public compounds.Compound m1346 = null;
		static public compounds.Compound z11341 = null;
		static public compounds.Compound z11337 = null;
		static public compounds.Compound m1332 = null;
		static public compounds.Compound m1326 = null;
		static public compounds.Compound m1324 = null;
		static public compounds.Compound m1286 = null;
		static public compounds.Compound z11279 = null;
		static public compounds.Compound m1274 = null;
		static public compounds.Compound z11269 = null;
		static public compounds.Compound m1264 = null;
		static public compounds.Compound z11259 = null;
		static public compounds.Compound m1254 = null;
		static public compounds.Compound m1248 = null;
		static public compounds.Compound m1246 = null;
		static public compounds.Compound m1244 = null;
		static public compounds.Compound z11205 = null;
		static public compounds.Compound m1200 = null;
		static public compounds.Compound z11195 = null;
		static public compounds.Compound m1190 = null;
		static public compounds.Compound z11185 = null;
		static public compounds.Compound m1180 = null;
		static public compounds.Compound m1174 = null;
		static public compounds.Compound m1172 = null;
		static public compounds.Compound m1170 = null;
		static public compounds.Compound z11131 = null;
		static public compounds.Compound m1126 = null;
		static public compounds.Compound z11121 = null;
		static public compounds.Compound m1116 = null;
		static public compounds.Compound z11111 = null;
		static public compounds.Compound m1106 = null;
		static public compounds.Compound z11101 = null;
		static public compounds.Compound m1096 = null;
		static public compounds.Compound z11091 = null;
		static public compounds.Compound m1086 = null;
		static public compounds.Compound m1080 = null;
		static public compounds.Compound m1078 = null;
		static public compounds.Compound m1076 = null;
		static public compounds.Compound z11037 = null;
		static public compounds.Compound m1032 = null;
		static public compounds.Compound z11027 = null;
		static public compounds.Compound m1022 = null;
		static public compounds.Compound z11017 = null;
		static public compounds.Compound m1012 = null;
		static public compounds.Compound z11007 = null;
		static public compounds.Compound m1002 = null;
		static public compounds.Compound z1997 = null;
		static public compounds.Compound m992 = null;
		static public compounds.Compound z1987 = null;
		static public compounds.Compound z1981 = null;
		static public compounds.Compound z1979 = null;
		static public compounds.Compound z1977 = null;
		static public compounds.Compound m938 = null;
		static public compounds.Compound z1933 = null;
		static public compounds.Compound m928 = null;
		static public compounds.Compound z1923 = null;
		static public compounds.Compound z1917 = null;
		static public compounds.Compound z1915 = null;
		static public compounds.Compound z1913 = null;
		static public compounds.Compound m874 = null;
		static public compounds.Compound m870 = null;
		static public compounds.Compound z1865 = null;
		static public compounds.Compound z1863 = null;
		static public compounds.Compound z1861 = null;
		static public compounds.Compound m820 = null;
		static public compounds.Compound m812 = null;
		static public compounds.Compound z1807 = null;
		static public compounds.Compound z1801 = null;
		static public compounds.Compound z1799 = null;
		static public compounds.Compound z1797 = null;
		static public compounds.Compound m758 = null;
		static public compounds.Compound z1753 = null;
		static public compounds.Compound z1747 = null;
		static public compounds.Compound z1745 = null;
		static public compounds.Compound z1743 = null;
		static public compounds.Compound m704 = null;
		static public compounds.Compound z1699 = null;
		static public compounds.Compound z1693 = null;
		static public compounds.Compound z1691 = null;
		static public compounds.Compound z1689 = null;
		static public compounds.Compound m650 = null;
		static public compounds.Compound z1645 = null;
		static public compounds.Compound m640 = null;
		static public compounds.Compound m634 = null;
		static public compounds.Compound m632 = null;
		static public compounds.Compound m630 = null;
		static public compounds.Compound z1591 = null;
		static public compounds.Compound m586 = null;
		static public compounds.Compound z1581 = null;
		static public compounds.Compound m576 = null;
		static public compounds.Compound m570 = null;
		static public compounds.Compound m568 = null;
		static public compounds.Compound m566 = null;
		static public compounds.Compound z1527 = null;
		static public compounds.Compound m522 = null;
		static public compounds.Compound z1517 = null;
		static public compounds.Compound m512 = null;
		static public compounds.Compound m506 = null;
		static public compounds.Compound m504 = null;
		static public compounds.Compound m502 = null;
		static public compounds.Compound z1463 = null;
		static public compounds.Compound m458 = null;
		static public compounds.Compound z1453 = null;
		static public compounds.Compound m448 = null;
		static public compounds.Compound m440 = null;
		static public compounds.Compound z1435 = null;
		static public compounds.Compound m430 = null;
		static public compounds.Compound m424 = null;
		static public compounds.Compound m422 = null;
		static public compounds.Compound m420 = null;
		static public compounds.Compound z1381 = null;
		static public compounds.Compound m376 = null;
		static public compounds.Compound z1371 = null;
		static public compounds.Compound z1365 = null;
		static public compounds.Compound z1363 = null;
		static public compounds.Compound z1361 = null;
		static public compounds.Compound m322 = null;
		static public compounds.Compound z1317 = null;
		static public compounds.Compound m312 = null;
		static public compounds.Compound z1307 = null;
		static public compounds.Compound m302 = null;
		static public compounds.Compound z1297 = null;
		static public compounds.Compound z1291 = null;
		static public compounds.Compound z1289 = null;
		static public compounds.Compound z1287 = null;
		static public compounds.Compound m248 = null;
		static public compounds.Compound z1243 = null;
		static public compounds.Compound m238 = null;
		static public compounds.Compound m232 = null;
		static public compounds.Compound m230 = null;
		static public compounds.Compound m228 = null;
		static public compounds.Compound z1189 = null;
		static public compounds.Compound m184 = null;
		static public compounds.Compound m178 = null;
		static public compounds.Compound m176 = null;
		static public compounds.Compound m174 = null;
		static public compounds.Compound z1135 = null;
		static public compounds.Compound m130 = null;
		static public compounds.Compound z1125 = null;
		static public compounds.Compound z1119 = null;
		static public compounds.Compound z1117 = null;
		static public compounds.Compound z1115 = null;
		static public compounds.Compound m76 = null;
		static public compounds.Compound z171 = null;
		static public compounds.Compound m66 = null;
		static public compounds.Compound z161 = null;
		static public compounds.Compound m56 = null;
		static public compounds.Compound m50 = null;
		static public compounds.Compound z147 = null;
		/// <summary>
		/// This is the last Compound slot. The order of these declarations has no effect on
		/// behaviour, because each initializer is the same null constant; order only matters for
		/// the atom initializers that follow, which construct objects.
		/// </summary>
		static public compounds.Compound z143 = null;

		/// <summary>
		/// m2130 holds the lowercase word "mapped" as an atom. It is the first initializer that
		/// constructs an object, so it is the first atom created when the type initializes.
		/// </summary>
		static public atoms.StringAtom m2130 = new atoms.StringAtom("mapped");
		static public atoms.StringAtom z12091 = new atoms.StringAtom("C1.Win.C1FlexGrid.AggregateEnum.VarPop");
		static public atoms.StringAtom m2086 = new atoms.StringAtom("C1.Win.C1FlexGrid.AggregateEnum.StdPop");
		static public atoms.StringAtom z12081 = new atoms.StringAtom("C1.Win.C1FlexGrid.AggregateEnum.Var");
		static public atoms.StringAtom m2076 = new atoms.StringAtom("C1.Win.C1FlexGrid.AggregateEnum.Std");
		static public atoms.StringAtom z12071 = new atoms.StringAtom("C1.Win.C1FlexGrid.AggregateEnum.Min");
		static public atoms.StringAtom m2066 = new atoms.StringAtom("C1.Win.C1FlexGrid.AggregateEnum.Max");
		static public atoms.StringAtom z12061 = new atoms.StringAtom("C1.Win.C1FlexGrid.AggregateEnum.Average");
		static public atoms.StringAtom m2056 = new atoms.StringAtom("C1.Win.C1FlexGrid.AggregateEnum.Count");
		static public atoms.StringAtom z12051 = new atoms.StringAtom("C1.Win.C1FlexGrid.AggregateEnum.Percent");
		static public atoms.StringAtom m2046 = new atoms.StringAtom("C1.Win.C1FlexGrid.AggregateEnum.Sum");
		static public atoms.StringAtom z12041 = new atoms.StringAtom("C1.Win.C1FlexGrid.AggregateEnum.Clear");
		static public atoms.StringAtom m2036 = new atoms.StringAtom("C1.Win.C1FlexGrid.AggregateEnum.None");
		/// <summary>
		/// This is the enumeration's own name with no member suffix, and the twelve entries above
		/// share it as their prefix. For example, removing ".Sum" from the text of m2046 leaves
		/// exactly this string.
		/// </summary>
		static public atoms.StringAtom m2026 = new atoms.StringAtom("C1.Win.C1FlexGrid.AggregateEnum");
		static public atoms.StringAtom z11977 = new atoms.StringAtom("VbControlExtender");
		static public atoms.StringAtom m1974 = new atoms.StringAtom("boolean");
		static public atoms.StringAtom z11935 = new atoms.StringAtom("C1.Win.C1FlexGrid.ClearFlags.UserData");
		static public atoms.StringAtom m1930 = new atoms.StringAtom("C1.Win.C1FlexGrid.ClearFlags.Style");
		static public atoms.StringAtom z11925 = new atoms.StringAtom("C1.Win.C1FlexGrid.ClearFlags.Content");
		static public atoms.StringAtom m1920 = new atoms.StringAtom("C1.Win.C1FlexGrid.ClearFlags.All");
		static public atoms.StringAtom m1912 = new atoms.StringAtom("C1.Win.C1FlexGrid.ClearFlags");
		/// <summary>
		/// These three texts use an unqualified "ClearWhereSettings." prefix with "flex" member
		/// names, a different naming style from the qualified clear-flag entries just above.
		/// Nothing in this class links the two groups.
		/// </summary>
		static public atoms.StringAtom m1874 = new atoms.StringAtom("ClearWhereSettings.flexClearSelection");
		static public atoms.StringAtom m1870 = new atoms.StringAtom("ClearWhereSettings.flexClearEverywhere");
		static public atoms.StringAtom z11865 = new atoms.StringAtom("ClearWhereSettings.flexClearScrollable");
		/// <summary>
		/// This is a single qualified type name for a cell range, with no member atoms beside it.
		/// </summary>
		static public atoms.StringAtom m1854 = new atoms.StringAtom("C1.Win.C1FlexGrid.CellRange");
		static public atoms.StringAtom m1806 = new atoms.StringAtom("C1.Win.C1FlexGrid.SortFlags.IgnoreCase");
		static public atoms.StringAtom z11795 = new atoms.StringAtom("C1.Win.C1FlexGrid.SortFlags.Descending");
		static public atoms.StringAtom m1790 = new atoms.StringAtom("C1.Win.C1FlexGrid.SortFlags.AsDisplayed");
		static public atoms.StringAtom m1788 = new atoms.StringAtom("C1.Win.C1FlexGrid.SortFlags.Ascending");
		static public atoms.StringAtom z11781 = new atoms.StringAtom("C1.Win.C1FlexGrid.SortFlags.UseColSort");
		static public atoms.StringAtom m1776 = new atoms.StringAtom("C1.Win.C1FlexGrid.SortFlags.None");
		static public atoms.StringAtom m1766 = new atoms.StringAtom("C1.Win.C1FlexGrid.SortFlags");
		static public atoms.StringAtom z11709 = new atoms.StringAtom("System.Windows.Forms.Cursors.Default");
		static public atoms.StringAtom m1702 = new atoms.StringAtom("System.Windows.Forms.Cursors.Hand");
		static public atoms.StringAtom m1694 = new atoms.StringAtom("System.Windows.Forms.Cursors.Help");
		static public atoms.StringAtom z11689 = new atoms.StringAtom("System.Windows.Forms.Cursors.No");
		static public atoms.StringAtom m1684 = new atoms.StringAtom("System.Windows.Forms.Cursors.WaitCursor");
		static public atoms.StringAtom z11679 = new atoms.StringAtom("System.Windows.Forms.Cursors.UpArrow");
		static public atoms.StringAtom m1674 = new atoms.StringAtom("System.Windows.Forms.Cursors.SizeWE");
		static public atoms.StringAtom z11669 = new atoms.StringAtom("System.Windows.Forms.Cursors.SizeNWSE");
		static public atoms.StringAtom m1664 = new atoms.StringAtom("System.Windows.Forms.Cursors.SizeNS");
		static public atoms.StringAtom z11659 = new atoms.StringAtom("System.Windows.Forms.Cursors.SizeNESW");
		static public atoms.StringAtom m1654 = new atoms.StringAtom("System.Windows.Forms.Cursors.SizeAll");
		static public atoms.StringAtom z11649 = new atoms.StringAtom("System.Windows.Forms.Cursors.IBeam");
		static public atoms.StringAtom m1644 = new atoms.StringAtom("System.Windows.Forms.Cursors.Cross");
		static public atoms.StringAtom z11639 = new atoms.StringAtom("System.Windows.Forms.Cursors.Arrow");
		static public atoms.StringAtom m1634 = new atoms.StringAtom("System.Windows.Forms.Cursors.Default");
		/// <summary>
		/// The singular "Cursor" is the platform type of the values the Cursors class exposes. The
		/// entries above instead name members of the plural Cursors class, so the two prefixes
		/// differ by one letter.
		/// </summary>
		static public atoms.StringAtom m1624 = new atoms.StringAtom("System.Windows.Forms.Cursor");
		/// <summary>
		/// The merge-compare entries start here. They include the short setting names
		/// flexMCTrimNoCase, flexMCNoCase and flexMCExact, the plain word "MergeCompareSettings"
		/// and two comparer type names. Two diagnostic texts and the only two integer atoms in the
		/// class are interleaved with them.
		/// </summary>
		static public atoms.StringAtom z11585 = new atoms.StringAtom("flexMCTrimNoCase");
		/// <summary>
		/// This diagnostic text is a row of dashes followed by a sentence saying a rule did not
		/// match a merge-compare setting. The backslash before the apostrophe is a C# escape, so
		/// the stored string holds a plain apostrophe.
		/// </summary>
		static public atoms.StringAtom z11579 = new atoms.StringAtom("--------------Rule didn\'t match _PRIDALIN_VSFlexGrid.MergeCompareSettings.flexMCNoCase");
		static public atoms.StringAtom z11575 = new atoms.StringAtom("System.Collections.CaseInsensitiveComparer");
		static public atoms.StringAtom m1554 = new atoms.StringAtom("flexMCNoCase");
		static public atoms.IntegerAtom z11553 = new atoms.IntegerAtom(1);
		/// <summary>
		/// This second diagnostic text has the same dashed layout as z11579. It ends with the
		/// flexMCExact setting instead of flexMCNoCase, so only its last word differs.
		/// </summary>
		static public atoms.StringAtom z11547 = new atoms.StringAtom("--------------Rule didn\'t match _PRIDALIN_VSFlexGrid.MergeCompareSettings.flexMCExact");
		/// <summary>
		/// "MergeCompareSettings" is declared between the flexMCNoCase and flexMCExact names.
		/// Unlike the dotted groups, its bare name does not come after all of its related member
		/// names.
		/// </summary>
		static public atoms.StringAtom z11525 = new atoms.StringAtom("MergeCompareSettings");
		static public atoms.StringAtom z11517 = new atoms.StringAtom("flexMCExact");
		/// <summary>
		/// m1516 holds the integer 0, paired with the 1 held by z11553. These two IntegerAtom
		/// fields are the only non-string atoms in the class.
		/// </summary>
		static public atoms.IntegerAtom m1516 = new atoms.IntegerAtom(0);
		static public atoms.StringAtom m1506 = new atoms.StringAtom("System.Collections.IComparer");
		/// <summary>
		/// A block of type keywords begins here: object, string, Single, short, int, Integer,
		/// Double, DateTime, Decimal and Boolean. Both "int" and "Integer" appear; they are the C#
		/// and Visual Basic spellings of the same 32-bit integer type but are stored as different
		/// texts. The list mixes lowercase C# keywords with capitalized Visual Basic and .NET
		/// names.
		/// </summary>
		static public atoms.StringAtom m1452 = new atoms.StringAtom("object");
		static public atoms.StringAtom z11441 = new atoms.StringAtom("string");
		static public atoms.StringAtom m1436 = new atoms.StringAtom("Single");
		static public atoms.StringAtom z11431 = new atoms.StringAtom("short");
		static public atoms.StringAtom z11423 = new atoms.StringAtom("int");
		static public atoms.StringAtom z11421 = new atoms.StringAtom("Integer");
		static public atoms.StringAtom m1416 = new atoms.StringAtom("Double");
		static public atoms.StringAtom m1408 = new atoms.StringAtom("DateTime");
		static public atoms.StringAtom z11403 = new atoms.StringAtom("Decimal");
		static public atoms.StringAtom m1398 = new atoms.StringAtom("Boolean");
		/// <summary>
		/// "typeof" is the C# operator and "GetType" the Visual Basic operator (also an Object
		/// method name). Both yield a System.Type, whose full name is held in m1384 two lines
		/// below.
		/// </summary>
		static public atoms.StringAtom z11395 = new atoms.StringAtom("typeof");
		static public atoms.StringAtom z11393 = new atoms.StringAtom("GetType");
		static public atoms.StringAtom m1384 = new atoms.StringAtom("System.Type");
		static public atoms.StringAtom z11345 = new atoms.StringAtom("C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.XpThemes");
		static public atoms.StringAtom m1336 = new atoms.StringAtom("C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.Light3D");
		static public atoms.StringAtom z11331 = new atoms.StringAtom("C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.FixedSingle");
		static public atoms.StringAtom z11285 = new atoms.StringAtom("flexOutlineBarSymbolsLeaf");
		static public atoms.StringAtom m1278 = new atoms.StringAtom("C1.Win.C1FlexGrid.TreeStyleFlags.Symbols");
		static public atoms.StringAtom z11273 = new atoms.StringAtom("C1.Win.C1FlexGrid.TreeStyleFlags.Simple");
		static public atoms.StringAtom m1268 = new atoms.StringAtom("C1.Win.C1FlexGrid.TreeStyleFlags.None");
		static public atoms.StringAtom z11263 = new atoms.StringAtom("C1.Win.C1FlexGrid.TreeStyleFlags.CompleteLeaf");
		static public atoms.StringAtom m1258 = new atoms.StringAtom("C1.Win.C1FlexGrid.TreeStyleFlags.Complete");
		static public atoms.StringAtom z11253 = new atoms.StringAtom("C1.Win.C1FlexGrid.TreeStyleFlags.SimpleLeaf");
		static public atoms.StringAtom z11243 = new atoms.StringAtom("C1.Win.C1FlexGrid.TreeStyleFlags");
		static public atoms.StringAtom m1204 = new atoms.StringAtom("C1.Win.C1FlexGrid.CheckEnum.TSUnchecked");
		static public atoms.StringAtom z11199 = new atoms.StringAtom("C1.Win.C1FlexGrid.CheckEnum.TSGrayed");
		static public atoms.StringAtom m1194 = new atoms.StringAtom("C1.Win.C1FlexGrid.CheckEnum.TSChecked");
		static public atoms.StringAtom z11189 = new atoms.StringAtom("C1.Win.C1FlexGrid.CheckEnum.None");
		static public atoms.StringAtom m1184 = new atoms.StringAtom("C1.Win.C1FlexGrid.CheckEnum.Checked");
		static public atoms.StringAtom z11179 = new atoms.StringAtom("C1.Win.C1FlexGrid.CheckEnum.Unchecked");
		static public atoms.StringAtom z11169 = new atoms.StringAtom("C1.Win.C1FlexGrid.CheckEnum");
		static public atoms.StringAtom m1130 = new atoms.StringAtom("C1.Win.C1FlexGrid.TextAlignEnum.RightBottom");
		static public atoms.StringAtom z11125 = new atoms.StringAtom("C1.Win.C1FlexGrid.TextAlignEnum.LeftBottom");
		static public atoms.StringAtom m1120 = new atoms.StringAtom("C1.Win.C1FlexGrid.TextAlignEnum.GeneralCenter");
		static public atoms.StringAtom z11115 = new atoms.StringAtom("C1.Win.C1FlexGrid.TextAlignEnum.CenterBottom");
		static public atoms.StringAtom m1110 = new atoms.StringAtom("C1.Win.C1FlexGrid.TextAlignEnum.LeftCenter");
		static public atoms.StringAtom z11105 = new atoms.StringAtom("C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter");
		static public atoms.StringAtom m1100 = new atoms.StringAtom("C1.Win.C1FlexGrid.TextAlignEnum.RightCenter");
		static public atoms.StringAtom z11095 = new atoms.StringAtom("C1.Win.C1FlexGrid.TextAlignEnum.RightTop");
		static public atoms.StringAtom m1090 = new atoms.StringAtom("C1.Win.C1FlexGrid.TextAlignEnum.CenterTop");
		static public atoms.StringAtom z11085 = new atoms.StringAtom("C1.Win.C1FlexGrid.TextAlignEnum.LeftTop");
		static public atoms.StringAtom z11075 = new atoms.StringAtom("C1.Win.C1FlexGrid.TextAlignEnum");
		static public atoms.StringAtom m1036 = new atoms.StringAtom("C1.Win.C1FlexGrid.ImageAlignEnum.Tile");
		static public atoms.StringAtom z11031 = new atoms.StringAtom("C1.Win.C1FlexGrid.ImageAlignEnum.Stretch");
		static public atoms.StringAtom m1026 = new atoms.StringAtom("C1.Win.C1FlexGrid.ImageAlignEnum.RightBottom");
		static public atoms.StringAtom z11021 = new atoms.StringAtom("C1.Win.C1FlexGrid.ImageAlignEnum.RightCenter");
		static public atoms.StringAtom m1016 = new atoms.StringAtom("C1.Win.C1FlexGrid.ImageAlignEnum.RightTop");
		static public atoms.StringAtom z11011 = new atoms.StringAtom("C1.Win.C1FlexGrid.ImageAlignEnum.CenterBottom");
		static public atoms.StringAtom m1006 = new atoms.StringAtom("C1.Win.C1FlexGrid.ImageAlignEnum.CenterCenter");
		static public atoms.StringAtom z11001 = new atoms.StringAtom("C1.Win.C1FlexGrid.ImageAlignEnum.CenterTop");
		static public atoms.StringAtom m996 = new atoms.StringAtom("C1.Win.C1FlexGrid.ImageAlignEnum.LeftBottom");
		static public atoms.StringAtom z1991 = new atoms.StringAtom("C1.Win.C1FlexGrid.ImageAlignEnum.LeftCenter");
		static public atoms.StringAtom m986 = new atoms.StringAtom("C1.Win.C1FlexGrid.ImageAlignEnum.LeftTop");
		static public atoms.StringAtom m976 = new atoms.StringAtom("C1.Win.C1FlexGrid.ImageAlignEnum");
		static public atoms.StringAtom z1937 = new atoms.StringAtom("C1.Win.C1FlexGrid.AllowFreezingEnum.Both");
		static public atoms.StringAtom m932 = new atoms.StringAtom("C1.Win.C1FlexGrid.AllowFreezingEnum.Rows");
		static public atoms.StringAtom z1927 = new atoms.StringAtom("C1.Win.C1FlexGrid.AllowFreezingEnum.Columns");
		static public atoms.StringAtom m922 = new atoms.StringAtom("C1.Win.C1FlexGrid.AllowFreezingEnum.None");
		static public atoms.StringAtom m912 = new atoms.StringAtom("C1.Win.C1FlexGrid.AllowFreezingEnum");
		static public atoms.StringAtom z1819 = new atoms.StringAtom("C1.Win.C1FlexGrid.TextEffectEnum.Raised");
		static public atoms.StringAtom z1811 = new atoms.StringAtom("C1.Win.C1FlexGrid.TextEffectEnum.Inset");
		static public atoms.StringAtom m806 = new atoms.StringAtom("C1.Win.C1FlexGrid.TextEffectEnum.Flat");
		static public atoms.StringAtom m796 = new atoms.StringAtom("C1.Win.C1FlexGrid.TextEffectEnum");
		static public atoms.StringAtom z1757 = new atoms.StringAtom("C1.Win.C1FlexGrid.KeyActionEnum.None");
		static public atoms.StringAtom m752 = new atoms.StringAtom("C1.Win.C1FlexGrid.KeyActionEnum.MoveAcross");
		static public atoms.StringAtom m742 = new atoms.StringAtom("C1.Win.C1FlexGrid.KeyActionEnum");
		static public atoms.StringAtom z1703 = new atoms.StringAtom("C1.Win.C1FlexGrid.SubtotalPositionEnum.BelowData");
		static public atoms.StringAtom m698 = new atoms.StringAtom("C1.Win.C1FlexGrid.SubtotalPositionEnum.AboveData");
		static public atoms.StringAtom m688 = new atoms.StringAtom("C1.Win.C1FlexGrid.SubtotalPositionEnum");
		static public atoms.StringAtom z1649 = new atoms.StringAtom("C1.Win.C1FlexGrid.ShowButtonsEnum.WithFocus");
		static public atoms.StringAtom m644 = new atoms.StringAtom("C1.Win.C1FlexGrid.ShowButtonsEnum.WhenEditing");
		static public atoms.StringAtom z1639 = new atoms.StringAtom("C1.Win.C1FlexGrid.ShowButtonsEnum.Always");
		static public atoms.StringAtom z1629 = new atoms.StringAtom("C1.Win.C1FlexGrid.ShowButtonsEnum");
		static public atoms.StringAtom m590 = new atoms.StringAtom("C1.Win.C1FlexGrid.SelectionModeEnum.ListBox");
		static public atoms.StringAtom z1585 = new atoms.StringAtom("C1.Win.C1FlexGrid.SelectionModeEnum.Default");
		static public atoms.StringAtom m580 = new atoms.StringAtom("C1.Win.C1FlexGrid.SelectionModeEnum.Row");
		static public atoms.StringAtom z1575 = new atoms.StringAtom("C1.Win.C1FlexGrid.SelectionModeEnum.Column");
		static public atoms.StringAtom z1565 = new atoms.StringAtom("C1.Win.C1FlexGrid.SelectionModeEnum");
		static public atoms.StringAtom m526 = new atoms.StringAtom("System.Windows.Forms.ScrollBars.Vertical");
		static public atoms.StringAtom z1521 = new atoms.StringAtom("System.Windows.Forms.ScrollBars.None");
		static public atoms.StringAtom m516 = new atoms.StringAtom("System.Windows.Forms.ScrollBars.Horizontal");
		static public atoms.StringAtom z1511 = new atoms.StringAtom("System.Windows.Forms.ScrollBars.Both");
		static public atoms.StringAtom z1501 = new atoms.StringAtom("System.Windows.Forms.ScrollBars");
		static public atoms.StringAtom m462 = new atoms.StringAtom("C1.Win.C1FlexGrid.AllowMergingEnum.Spill");
		static public atoms.StringAtom z1457 = new atoms.StringAtom("C1.Win.C1FlexGrid.AllowMergingEnum.RestrictRows");
		static public atoms.StringAtom m452 = new atoms.StringAtom("C1.Win.C1FlexGrid.AllowMergingEnum.RestrictCols");
		static public atoms.StringAtom z1447 = new atoms.StringAtom("C1.Win.C1FlexGrid.AllowMergingEnum.RestrictAll");
		static public atoms.StringAtom z1439 = new atoms.StringAtom("C1.Win.C1FlexGrid.AllowMergingEnum.None");
		static public atoms.StringAtom m434 = new atoms.StringAtom("C1.Win.C1FlexGrid.AllowMergingEnum.Free");
		static public atoms.StringAtom z1429 = new atoms.StringAtom("C1.Win.C1FlexGrid.AllowMergingEnum.FixedOnly");
		static public atoms.StringAtom z1419 = new atoms.StringAtom("C1.Win.C1FlexGrid.AllowMergingEnum");
		static public atoms.StringAtom m380 = new atoms.StringAtom("C1.Win.C1FlexGrid.HighLightEnum.WithFocus");
		static public atoms.StringAtom z1375 = new atoms.StringAtom("C1.Win.C1FlexGrid.HighLightEnum.Never");
		static public atoms.StringAtom m370 = new atoms.StringAtom("C1.Win.C1FlexGrid.HighLightEnum.Always");
		static public atoms.StringAtom m360 = new atoms.StringAtom("C1.Win.C1FlexGrid.HighLightEnum");
		static public atoms.StringAtom z1321 = new atoms.StringAtom("C1.Win.C1FlexGrid.FocusRectEnum.Solid");
		static public atoms.StringAtom m316 = new atoms.StringAtom("C1.Win.C1FlexGrid.FocusRectEnum.Raised");
		static public atoms.StringAtom z1311 = new atoms.StringAtom("C1.Win.C1FlexGrid.FocusRectEnum.None");
		static public atoms.StringAtom m306 = new atoms.StringAtom("C1.Win.C1FlexGrid.FocusRectEnum.Light");
		static public atoms.StringAtom z1301 = new atoms.StringAtom("C1.Win.C1FlexGrid.FocusRectEnum.Inset");
		static public atoms.StringAtom m296 = new atoms.StringAtom("C1.Win.C1FlexGrid.FocusRectEnum.Heavy");
		static public atoms.StringAtom m286 = new atoms.StringAtom("C1.Win.C1FlexGrid.FocusRectEnum");
		static public atoms.StringAtom z1247 = new atoms.StringAtom("System.Drawing.StringTrimming.None");
		static public atoms.StringAtom m242 = new atoms.StringAtom("System.Drawing.StringTrimming.EllipsisPath");
		static public atoms.StringAtom z1237 = new atoms.StringAtom("System.Drawing.StringTrimming.EllipsisCharacter");
		static public atoms.StringAtom z1227 = new atoms.StringAtom("System.Drawing.StringTrimming");
		static public atoms.StringAtom m188 = new atoms.StringAtom("C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.None");
		static public atoms.StringAtom z1183 = new atoms.StringAtom("C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.Fixed3D");
		static public atoms.StringAtom z1173 = new atoms.StringAtom("C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum");
		static public atoms.StringAtom m134 = new atoms.StringAtom("C1.Win.C1FlexGrid.AutoSearchEnum.None");
		static public atoms.StringAtom z1129 = new atoms.StringAtom("C1.Win.C1FlexGrid.AutoSearchEnum.FromTop");
		static public atoms.StringAtom m124 = new atoms.StringAtom("C1.Win.C1FlexGrid.AutoSearchEnum.FromCursor");
		static public atoms.StringAtom m114 = new atoms.StringAtom("C1.Win.C1FlexGrid.AutoSearchEnum");
		static public atoms.StringAtom z175 = new atoms.StringAtom("C1.Win.C1FlexGrid.AllowResizingEnum.Rows");
		static public atoms.StringAtom m70 = new atoms.StringAtom("C1.Win.C1FlexGrid.AllowResizingEnum.None");
		static public atoms.StringAtom z165 = new atoms.StringAtom("C1.Win.C1FlexGrid.AllowResizingEnum.Columns");
		static public atoms.StringAtom m60 = new atoms.StringAtom("C1.Win.C1FlexGrid.AllowResizingEnum.BothUniform");
		static public atoms.StringAtom z155 = new atoms.StringAtom("C1.Win.C1FlexGrid.AllowResizingEnum.Both");
		static public atoms.StringAtom m48 = new atoms.StringAtom("TYPEMAPS");
		static public atoms.StringAtom m46 = new atoms.StringAtom("_VbControlExtender_Intrinsic");
		static public atoms.StringAtom m44 = new atoms.StringAtom("INHERITANCE");
		static public atoms.StringAtom m42 = new atoms.StringAtom("C1.Win.C1FlexGrid.AllowResizingEnum");
		static public atoms.StringAtom z141 = new atoms.StringAtom("ACTIVEXTOINTRINSIC");
		/// <summary>
		/// m6 holds an atom built from an empty string. It is the last initializer, so it is the
		/// final object created when the type initializes.
		/// </summary>
		static public atoms.StringAtom m6 = new atoms.StringAtom("");
	}
}
