/*
 * Holds a fixed set of shared s-expression values as public static fields of one class that has no
 * methods. There are 164 Compound fields, which start out null, and 124 StringAtom fields, each
 * built once from a string literal. The atom texts name primitive types, System.Type, and 18
 * enums: 16 from C1.Win.C1FlexGrid plus System.Windows.Forms.ScrollBars and
 * System.Drawing.StringTrimming. Each enum has one atom for its qualified name and one atom per
 * listed member. A few bare upper-case words appear as well. Every field is static and writable,
 * so all callers share one copy of each value and may replace it.
 */
namespace Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_WTGmfyUpD1_EbubUzqfTfuujoht_drarovel
{
	/// <summary>
	/// Serialization only covers instance fields, and the class declares none. A serialized xxxxx
	/// therefore carries no data, and none of the static compounds or atoms is written out or
	/// restored with it.
	/// </summary>
	[System.Serializable()]
	public class xxxxx
	{
		/// <summary>
		/// These 164 Compound fields all start out null, and nothing in this class ever assigns
		/// them a node. Until other code stores a value, reading z11453 or any of its siblings
		/// yields null, so callers must handle null before using one as a node. The explicit "=
		/// null" is the same as the default for a reference field, so removing it would not change
		/// any starting value.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11453 = null;
		/// <summary>
		/// The Compound fields alternate between z- and m-prefixed names in no fixed pattern. They
		/// are public and not readonly, so one assignment, such as storing a node in m1442, is seen
		/// by every reader in the process. This class does no locking around such writes.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1442 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11437 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1432 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1424 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1422 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11417 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11409 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1404 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11399 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1396 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1394 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11387 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11385 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1346 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11341 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11337 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1332 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1326 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1324 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1286 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11279 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1274 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11269 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1264 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11259 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1254 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1248 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1246 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1244 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11205 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1200 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11195 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1190 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11185 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1180 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1174 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1172 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1170 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11131 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1126 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11121 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1116 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11111 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1106 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11101 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1096 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11091 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1086 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1080 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1078 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1076 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11037 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1032 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11027 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1022 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11017 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1012 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11007 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1002 = null;
		/// <summary>
		/// A field's position in this list has no effect on its value. No initializer in the class
		/// reads another field, so every compound stays null whatever order these declarations
		/// appear in.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1997 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m992 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1987 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1981 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1979 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1977 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m938 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1933 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m928 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1923 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1917 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1915 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1913 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m874 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m870 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1865 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1863 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1861 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m820 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m812 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1807 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1801 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1799 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1797 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m758 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1753 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1747 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1745 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1743 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m704 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1699 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1693 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1691 = null;
		/// <summary>
		/// Because the class has no static constructor, the runtime may run all of these field
		/// initializers at any point before the first static field is touched. The initializers run
		/// in the order they appear, so every compound is set to null before the first StringAtom
		/// is built.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1689 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m650 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1645 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m640 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m634 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m632 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m630 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1591 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m586 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1581 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m576 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m570 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m568 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m566 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1527 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m522 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1517 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m512 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m506 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m504 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m502 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1463 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m458 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1453 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m448 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m440 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1435 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m430 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m424 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m422 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m420 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1381 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m376 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1371 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1365 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1363 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1361 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m322 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1317 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m312 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1307 = null;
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
		/// <summary>
		/// z143 is the last Compound field. From here on every field is a StringAtom created by its
		/// own initializer. None of those initializers reads a compound, so compounds and atoms do
		/// not depend on each other's order.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z143 = null;
		/// <summary>
		/// Each of the 124 atoms below is built by one constructor call during type initialization,
		/// once per loaded type. If any StringAtom constructor threw, the type initializer would
		/// fail, and every later access to any field of xxxxx would throw
		/// TypeInitializationException. The atoms are not readonly, so a caller that replaces m1452
		/// changes the value every other reader sees.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1452 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("object");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11441 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("string");
		/// <summary>
		/// Lower-case keyword spellings and capitalized type names sit side by side here. "int"
		/// (z11423) and "Integer" (z11421) are separate atoms, so a lookup that compares these
		/// texts treats them as different values. Case is part of the text.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1436 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Single");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11431 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("short");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11423 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("int");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11421 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Integer");
		/// <summary>
		/// Double, DateTime, Decimal and Boolean are written in their capitalized form, alongside
		/// "Single" at m1436 above. No lower-case counterpart of these appears in this class.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1416 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Double");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1408 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DateTime");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11403 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Decimal");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1398 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Boolean");
		/// <summary>
		/// z11395 holds the C# operator word typeof and z11393 the method name GetType. m1384 below
		/// holds the fully qualified class name System.Type. All three are plain text like the
		/// other atoms.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11395 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("typeof");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11393 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetType");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1384 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Type");
		/// <summary>
		/// These three BorderStyleEnum members are kept apart from the rest of their enum. None and
		/// Fixed3D (m188, z1183) and the enum's own name (z1173) are declared much further down. A
		/// search for every BorderStyleEnum atom must cover both places.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11345 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.XpThemes");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1336 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.Light3D");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11331 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.FixedSingle");
		/// <summary>
		/// Unlike every other atom in this stretch, z11285 has no namespace prefix and no dots. It
		/// is a single identifier, so a check that splits a qualified name at its last dot finds
		/// nothing to split here.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11285 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("flexOutlineBarSymbolsLeaf");
		/// <summary>
		/// TreeStyleFlags has six member atoms, followed by z11243 with the enum's own name. Each
		/// member text is the type text plus a dot and the member. For example, z11243's
		/// "C1.Win.C1FlexGrid.TreeStyleFlags" plus ".Symbols" gives m1278. Every enum group below
		/// follows the same rule.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1278 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.TreeStyleFlags.Symbols");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11273 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.TreeStyleFlags.Simple");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1268 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.TreeStyleFlags.None");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11263 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.TreeStyleFlags.CompleteLeaf");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1258 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.TreeStyleFlags.Complete");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11253 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.TreeStyleFlags.SimpleLeaf");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11243 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.TreeStyleFlags");
		/// <summary>
		/// CheckEnum has six member atoms. Three carry a TS prefix (TSUnchecked, TSGrayed,
		/// TSChecked) and three do not (None, Checked, Unchecked). Each spelling is its own atom,
		/// so TSChecked and Checked never compare equal. z11169 holds the bare enum name.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1204 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.CheckEnum.TSUnchecked");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11199 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.CheckEnum.TSGrayed");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1194 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.CheckEnum.TSChecked");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11189 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.CheckEnum.None");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1184 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.CheckEnum.Checked");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11179 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.CheckEnum.Unchecked");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11169 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.CheckEnum");
		/// <summary>
		/// TextAlignEnum has ten member atoms, including GeneralCenter, and z11075 with the enum's
		/// name. Nine names such as RightBottom also appear under ImageAlignEnum below. Because
		/// each text is fully qualified, the two RightBottom atoms stay distinct.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1130 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.TextAlignEnum.RightBottom");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11125 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.TextAlignEnum.LeftBottom");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1120 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.TextAlignEnum.GeneralCenter");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11115 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.TextAlignEnum.CenterBottom");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1110 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.TextAlignEnum.LeftCenter");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11105 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1100 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.TextAlignEnum.RightCenter");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11095 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.TextAlignEnum.RightTop");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1090 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.TextAlignEnum.CenterTop");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11085 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.TextAlignEnum.LeftTop");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11075 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.TextAlignEnum");
		/// <summary>
		/// ImageAlignEnum has eleven member atoms: the nine position names plus Tile and Stretch,
		/// which TextAlignEnum lacks. m976 holds the enum's name.
		/// "C1.Win.C1FlexGrid.ImageAlignEnum.RightBottom" in m1026 and
		/// "C1.Win.C1FlexGrid.TextAlignEnum.RightBottom" in m1130 differ only in the enum segment.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1036 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.ImageAlignEnum.Tile");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11031 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.ImageAlignEnum.Stretch");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1026 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.ImageAlignEnum.RightBottom");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11021 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.ImageAlignEnum.RightCenter");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1016 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.ImageAlignEnum.RightTop");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11011 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.ImageAlignEnum.CenterBottom");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1006 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.ImageAlignEnum.CenterCenter");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11001 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.ImageAlignEnum.CenterTop");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m996 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.ImageAlignEnum.LeftBottom");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1991 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.ImageAlignEnum.LeftCenter");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m986 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.ImageAlignEnum.LeftTop");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m976 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.ImageAlignEnum");
		/// <summary>
		/// AllowFreezingEnum has four member atoms, followed by m912 with the enum's name. Its Both
		/// and None also appear under other enums. The full prefix keeps z1937 apart from z1511
		/// (ScrollBars.Both) and z155 (AllowResizingEnum.Both).
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1937 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.AllowFreezingEnum.Both");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m932 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.AllowFreezingEnum.Rows");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1927 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.AllowFreezingEnum.Columns");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m922 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.AllowFreezingEnum.None");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m912 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.AllowFreezingEnum");
		/// <summary>
		/// TextEffectEnum has three member atoms and m796 with its name. Raised and Inset reappear
		/// under FocusRectEnum, as z1819/m316 and z1811/z1301. Each pair differs only in the enum
		/// segment of the text.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1819 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.TextEffectEnum.Raised");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1811 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.TextEffectEnum.Inset");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m806 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.TextEffectEnum.Flat");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m796 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.TextEffectEnum");
		/// <summary>
		/// KeyActionEnum lists only two members, None and MoveAcross, followed by m742 with the
		/// enum's name. No other KeyActionEnum member has an atom here.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1757 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.KeyActionEnum.None");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m752 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.KeyActionEnum.MoveAcross");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m742 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.KeyActionEnum");
		/// <summary>
		/// SubtotalPositionEnum has two member atoms, BelowData and AboveData, followed by m688
		/// with the enum's name.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1703 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.SubtotalPositionEnum.BelowData");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m698 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.SubtotalPositionEnum.AboveData");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m688 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.SubtotalPositionEnum");
		/// <summary>
		/// ShowButtonsEnum has three member atoms and z1629 with its name. WithFocus also appears
		/// under HighLightEnum at m380, with a different enum segment.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1649 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.ShowButtonsEnum.WithFocus");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m644 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.ShowButtonsEnum.WhenEditing");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1639 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.ShowButtonsEnum.Always");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1629 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.ShowButtonsEnum");
		/// <summary>
		/// SelectionModeEnum has four member atoms (ListBox, Default, Row, Column) followed by
		/// z1565 with the enum's name.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m590 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.SelectionModeEnum.ListBox");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1585 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.SelectionModeEnum.Default");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m580 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.SelectionModeEnum.Row");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1575 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.SelectionModeEnum.Column");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1565 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.SelectionModeEnum");
		/// <summary>
		/// These four member atoms and z1501 belong to System.Windows.Forms.ScrollBars, a Windows
		/// Forms enum, not the C1 namespace. They follow the same type-plus-dot-plus-member rule as
		/// the C1 groups.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m526 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.ScrollBars.Vertical");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1521 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.ScrollBars.None");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m516 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.ScrollBars.Horizontal");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1511 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.ScrollBars.Both");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1501 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.ScrollBars");
		/// <summary>
		/// AllowMergingEnum has the largest member set among the merge-related names here: seven
		/// atoms, from Spill to FixedOnly. z1419 holds the enum's name. Three of the members share
		/// the Restrict prefix but are separate atoms.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m462 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.AllowMergingEnum.Spill");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1457 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.AllowMergingEnum.RestrictRows");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m452 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.AllowMergingEnum.RestrictCols");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1447 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.AllowMergingEnum.RestrictAll");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1439 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.AllowMergingEnum.None");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m434 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.AllowMergingEnum.Free");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1429 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.AllowMergingEnum.FixedOnly");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1419 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.AllowMergingEnum");
		/// <summary>
		/// HighLightEnum has three member atoms (WithFocus, Never, Always) and m360 with its name.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m380 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.HighLightEnum.WithFocus");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1375 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.HighLightEnum.Never");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m370 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.HighLightEnum.Always");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m360 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.HighLightEnum");
		/// <summary>
		/// FocusRectEnum has six member atoms, followed by m286 with the enum's name. Two of them,
		/// Raised and Inset, reuse member names from TextEffectEnum.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1321 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.FocusRectEnum.Solid");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m316 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.FocusRectEnum.Raised");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1311 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.FocusRectEnum.None");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m306 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.FocusRectEnum.Light");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1301 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.FocusRectEnum.Inset");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m296 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.FocusRectEnum.Heavy");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m286 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.FocusRectEnum");
		/// <summary>
		/// System.Drawing.StringTrimming contributes three member atoms (None, EllipsisPath,
		/// EllipsisCharacter) and z1227 with the enum's name. Only these three members have atoms
		/// in this class.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1247 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.StringTrimming.None");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m242 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.StringTrimming.EllipsisPath");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1237 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.StringTrimming.EllipsisCharacter");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1227 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.StringTrimming");
		/// <summary>
		/// These are the remaining BorderStyleEnum atoms, None and Fixed3D, followed by the enum's
		/// name in z1173. Together with XpThemes, Light3D and FixedSingle further up, the enum has
		/// five member atoms. All of them use the longer C1.Win.C1FlexGrid.Util.BaseControls
		/// prefix.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m188 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.None");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1183 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.Fixed3D");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1173 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum");
		/// <summary>
		/// AutoSearchEnum has three member atoms (None, FromTop, FromCursor) followed by m114 with
		/// the enum's name.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m134 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.AutoSearchEnum.None");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1129 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.AutoSearchEnum.FromTop");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m124 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.AutoSearchEnum.FromCursor");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m114 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.AutoSearchEnum");
		/// <summary>
		/// AllowResizingEnum has five member atoms. Unlike the other groups, the atom with the
		/// enum's own name, m42, does not follow them directly. TYPEMAPS,
		/// _VbControlExtender_Intrinsic and INHERITANCE come between.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z175 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.AllowResizingEnum.Rows");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m70 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.AllowResizingEnum.None");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z165 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.AllowResizingEnum.Columns");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m60 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.AllowResizingEnum.BothUniform");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z155 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.AllowResizingEnum.Both");
		/// <summary>
		/// m48, m44 and z141 hold bare upper-case words with no dots, a different form from the
		/// qualified type names around them. They are interleaved with the AllowResizingEnum atoms
		/// but share no text with them.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m48 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TYPEMAPS");
		/// <summary>
		/// m46 holds a single identifier that starts with an underscore and contains no dots. Like
		/// z11285, it cannot be split into a namespace and a member.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m46 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("_VbControlExtender_Intrinsic");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m44 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("INHERITANCE");
		/// <summary>
		/// m42 holds the bare AllowResizingEnum name. It is the type atom for the five member atoms
		/// z175, m70, z165, m60 and z155, each of which is this text plus a dot and a member name.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m42 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.AllowResizingEnum");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z141 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ACTIVEXTOINTRINSIC");
		/// <summary>
		/// m6 is the only atom built from a zero-length literal. Like every other atom, it is
		/// created once during type initialization and can be replaced by any caller.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m6 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("");
	}
}
