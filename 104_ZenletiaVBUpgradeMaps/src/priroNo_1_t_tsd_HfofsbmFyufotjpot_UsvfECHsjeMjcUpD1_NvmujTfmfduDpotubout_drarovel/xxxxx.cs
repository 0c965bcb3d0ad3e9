/*
 * Builds a fixed set of parser atoms as public static fields of the serializable class xxxxx. The
 * atoms spell out C1.Win.C1TrueDBGrid type, enum and member names, System.Windows.Forms and
 * System.Drawing names, and a few plain words. Each StringAtom and IntegerAtom is created once
 * from a literal. Each Compound field starts out null. The class has no methods, so its only job
 * is to supply these shared objects to code that reads the fields. Because the fields are public,
 * static and not readonly, every reader sees the same object, and a reassignment made anywhere is
 * visible everywhere.
 */
using System;

namespace Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_UsvfECHsjeMjcUpD1_NvmujTfmfduDpotubout_drarovel 
{
	/// <summary>
	/// The empty-argument form [Serializable()] resolves to System.SerializableAttribute through
	/// the using System directive above, so that directive has to stay while the attribute does.
	/// The attribute marks instances of xxxxx as serializable. Serializers that honour it write
	/// instance fields, and every field in this class is static, so a serialized xxxxx instance
	/// carries none of the atoms. After deserializing, code still reads the values from the static
	/// fields, which exist once the type has been initialized.
	/// </summary>
	[Serializable()]
	public class xxxxx 
	{
		/// <summary>
		/// Every Compound field is declared in this one comma-separated statement, and each is
		/// initialized to null. Unlike the atom fields that follow, none of them receives an object
		/// here, and no code in this class assigns one later. A read therefore returns null until
		/// something stores a value, so callers must check before using one. Each field is one slot
		/// per application domain. The class adds no locking or ordering around writes to these
		/// slots.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13395 = null	, z13391 = null	, z13387 = null	, m3382 = null	, m3380 = null	, m3338 = null	, m3330 = null	, z13323 = null	, m3318 = null	, m3312 = null	, m3310 = null	, m3262 = null	, z13257 = null	, m3252 = null	, m3246 = null	, m3244 = null	, z13205 = null	, z13201 = null	, z13197 = null	, z13191 = null	, z13187 = null	, m3182 = null	, m3180 = null	, z13141 = null	, z13137 = null	, z13131 = null	, m3094 = null	, z13081 = null	, m3080 = null	, z13079 = null	, m3078 = null	, z13053 = null	, z13023 = null	, m2996 = null	, z12989 = null	, z12979 = null	, z12971 = null	, z12967 = null	, z12963 = null	, z12959 = null	, z12949 = null	, m2924 = null	, z12921 = null	, z12919 = null	, m2902 = null	, m2896 = null	, m2894 = null	, m2892 = null	, z12853 = null	, z12849 = null	, z12845 = null	, m2840 = null	, z12835 = null	, z12829 = null	, z12789 = null	, z12787 = null	, z12785 = null	, m2746 = null	, m2736 = null	, z12727 = null	, m2722 = null	, m2706 = null	, z12691 = null	, z12687 = null	, m2680 = null	, m2678 = null	, m2676 = null	, z12637 = null	, m2632 = null	, m2626 = null	, z12621 = null	, m2612 = null	, m2610 = null	, m2606 = null	, z12585 = null	, z12583 = null	, z12581 = null	, m2542 = null	, m2538 = null	, m2534 = null	, z12529 = null	, z12527 = null	, m2488 = null	, m2484 = null	, m2480 = null	, m2476 = null	, m2472 = null	, m2468 = null	, m2464 = null	, m2460 = null	, z12455 = null	, z12453 = null	, m2414 = null	, z12331 = null	, z12329 = null	, z12327 = null	, z12323 = null	, z12321 = null	, z12317 = null	, z12247 = null	, m2244 = null	, z12205 = null	, m2202 = null	, m2200 = null	, m2198 = null	, m1784 = null	, m1782 = null	, z11779 = null	, z11773 = null	, z11755 = null	, z11753 = null	, z11739 = null	, m1552 = null	, z11547 = null	, z11527 = null	, z11507 = null	, z11487 = null	, m1462 = null	, m1444 = null	, z11439 = null	, m1434 = null	, z11429 = null	, m1424 = null	, z11419 = null	, m1414 = null	, z11391 = null	, m1386 = null	, z11381 = null	, m1376 = null	, z11371 = null	, m1366 = null	, z11361 = null	, m1356 = null	, m1346 = null	, m1328 = null	, m1310 = null	, z11301 = null	, m1296 = null	, z11291 = null	, m1288 = null	, z11285 = null	, z11275 = null	, m1266 = null	, m1258 = null	, z11253 = null	, z11245 = null	, m1240 = null	, z11235 = null	, z11225 = null	, z11211 = null	, m1202 = null	, z11197 = null	, m1190 = null	, z11149 = null	, m1134 = null	, m1132 = null	, m1130 = null	, m1128 = null	, z11103 = null	, z11091 = null	, m1086 = null	, m1076 = null	, m1066 = null	, m1052 = null	, m1038 = null	, m1024 = null	, m1010 = null	, m996 = null	, m994 = null	, m980 = null	, m958 = null	, m944 = null	, z1935 = null	, z1929 = null	, m910 = null	, z1905 = null	, m896 = null	, z1877 = null	, m872 = null	, z1871 = null	, z1865 = null	, m860 = null	, z1855 = null	, m852 = null	, z1849 = null	, z1839 = null	, m830 = null	, z1825 = null	, m820 = null	, z1815 = null	, m810 = null	, z1805 = null	, m800 = null	, m796 = null	, m792 = null	, m788 = null	, m784 = null	, m780 = null	, z1777 = null	, m774 = null	, m764 = null	, z1755 = null	, z1745 = null	, z1731 = null	, m722 = null	, z1717 = null	, m700 = null	, z1695 = null	, m688 = null	, m682 = null	, z1675 = null	, m672 = null	, m662 = null	, m660 = null	, z1651 = null	, z1641 = null	, z1611 = null	, z1597 = null	, z1583 = null	, m574 = null	, z1569 = null	, m548 = null	, m546 = null	, z1537 = null	, z1531 = null	, m520 = null	, z1481 = null	, m468 = null	, z1463 = null	, m458 = null	, z1441 = null	, z1433 = null	, m428 = null	, z1423 = null	, m412 = null	, m404 = null	, m394 = null	, z1389 = null	, z1379 = null	, m370 = null	, z1363 = null	, m344 = null	, z1335 = null	, z1329 = null	, z1319 = null	, z1311 = null	, z1307 = null	, z1303 = null	, z1291 = null	, m282 = null	, z1277 = null	, m254 = null	, z1245 = null	, z1219 = null	, z1215 = null	, m212 = null	, m192 = null	, m180 = null	, z1175 = null	, z1153 = null	, z1137 = null	, z1135 = null	, z1111 = null	, m106 = null	, z187 = null	, m72 = null	, z167 = null	, m62 = null	, z157 = null	, m50 = null	, z147 = null	, z143 = null	;
		/// <summary>
		/// From here on, each field is built by its own initializer, a constructor call that takes
		/// only a literal. C# runs static initializers in textual order, but since no initializer
		/// reads another field, moving a declaration changes no value. The initializers run once,
		/// when the type is initialized, no later than the first read of a static field of xxxxx.
		/// z13379 holds only the MultiSelectEnum type name; its full member names follow in m854,
		/// z1851 and m848.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13379 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.MultiSelectEnum");
		/// <summary>
		/// z13337, m3322 and z13317 each hold a full System.Windows.Forms.BorderStyle member name,
		/// while z13309 holds only the type name. Each member string is the type name, a dot and
		/// the member: z13309 followed by ".FixedSingle" gives exactly the text of z13337. They are
		/// still separate literals, and none is built from another, so editing the type name in one
		/// string leaves the rest unchanged.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13337 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.BorderStyle.FixedSingle");
		/// <summary>
		/// z13329 sits among the BorderStyle strings but holds a short dbg-prefixed name. The same
		/// form appears in m1176, z11163, m1150, z11135, m1112, z11053, z11039, z11025, z11011,
		/// z1997, z1981 and m966. The class stores these short names and the fully qualified enum
		/// names side by side, and nothing in it ties one short name to one qualified name.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13329 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("dbgTrack3D");
		/// <summary>
		/// Field names mix z and m prefixes in no numeric order, which is why m3322 sits among
		/// z-named fields. Neither the prefix nor the number follows from the string a field holds.
		/// Code that wants a given value has to use the exact field name, and renaming or
		/// renumbering a field breaks every reference to it by name.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m3322 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.BorderStyle.None");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13317 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.BorderStyle.Fixed3D");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13309 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.BorderStyle");
		/// <summary>
		/// z13261, m3256 and z13251 hold three AddNewModeEnum member names, and z13243 holds the
		/// type name they extend. For example, z13243 followed by ".AddNewPending" yields the text
		/// of m3256. The plain word "AddNewMode" is kept apart in m86, with no namespace or type in
		/// front of it.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13261 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.AddNewModeEnum.NoAddNew");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m3256 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.AddNewModeEnum.AddNewPending");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13251 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.AddNewModeEnum.AddNewCurrent");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13243 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.AddNewModeEnum");
		/// <summary>
		/// z13179 holds only the ScrollBarStyleEnum type name. Its members Automatic, Always and
		/// None are stored as full names in z11189, m1148 and z11131. Those three are spread among
		/// the dbg-prefixed short names rather than placed next to the type name, so reading the
		/// file in order does not group them.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13179 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.ScrollBarStyleEnum");
		/// <summary>
		/// m2948 is a two-part dotted path held as one string, not as two atoms. The same form
		/// appears in m582, m596, m610, m640, m730, m744, m1210, m1224, z1519, z1943, z1957 and
		/// m2620. To work with the parts, the text has to be split. Changing either part means
		/// editing the whole literal of every field that contains it.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2948 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Style.BackColor");
		/// <summary>
		/// z12891 names C1TrueDBDropdown in the same namespace as m42's C1TrueDBGrid. Both are
		/// fully qualified, so their text is the same up to the last dot and differs only in the
		/// final type name.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12891 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.C1TrueDBDropdown");
		/// <summary>
		/// m2844 "ColumnIndex" and z12839 "ColumnCount" differ only in their last word. z1369 holds
		/// "ColumnsCount", with an extra s. Each spelling is its own atom, so an exact comparison
		/// against one never matches another.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2844 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ColumnIndex");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12839 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ColumnCount");
		/// <summary>
		/// Several values begin with the same "_PRIDALIN_TrueDBGrid" prefix as the atom further down.
		/// These strings are independent copies, so changing the prefix means editing each one.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2828 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("_PRIDALIN_TrueDBGrid.RowBuffer");
		/// <summary>
		/// z12827 belongs to a group of values written wholly in capitals with no dots:
		/// CLASSNOTSUPPORTED here, DEFAULTPROPERTIES in z12203, TYPEMAPS in m48, INHERITANCE in m44
		/// and ACTIVEXTOINTRINSIC in z141. The class only stores the text exactly as written. It
		/// does not decide whether case matters when these values are compared.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12827 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CLASSNOTSUPPORTED");
		/// <summary>
		/// m2784 holds the full GridStyleCollection type name. z11265 holds the separate plain word
		/// "Styles". The two are separate atoms with unrelated text, so one cannot be derived from
		/// the other.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2784 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.GridStyleCollection");
		/// <summary>
		/// z12745 "Valuevt" begins with the text of z12735 "Value", and m2726 "DisplayValuevt"
		/// begins with that of z12705 "DisplayValue". Each is a separate atom with its own literal.
		/// A prefix test for "Value" would therefore also match "Valuevt", while an exact
		/// comparison would not.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12745 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Valuevt");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12735 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Value");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2726 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DisplayValuevt");
		/// <summary>
		/// z12721 "DisplayValueCLSID" is a third value built on the DisplayValue stem. As with the
		/// vt forms, the suffix is part of one literal, not a second atom, so the stem and the
		/// suffixed name never share storage.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12721 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DisplayValueCLSID");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12705 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DisplayValue");
		/// <summary>
		/// m2686 "_DefaultItem" starts with an underscore, as do z171, m66, z161, m56 and m46 near
		/// the end of the class. The underscore is part of the stored text, so a lookup that drops
		/// it will not match any of these values.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2686 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("_DefaultItem");
		/// <summary>
		/// z12675 "C1.Win.C1TrueDBGrid.ValueItem" and m2580 "C1.Win.C1TrueDBGrid.ValueItems" differ
		/// only by a trailing s. They are distinct strings, so comparing against one never matches
		/// the other.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12675 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.ValueItem");
		/// <summary>
		/// m2636, z12631 and z12625 hold the single words "Validate", "Translate" and "Clear" with
		/// no type qualifier. The class records no owning type for any of them.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2636 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Validate");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12631 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Translate");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12625 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Clear");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2620 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Values.Add");
		/// <summary>
		/// z12611 "PresentationConstants" begins with the text of z12605 "Presentation", the same
		/// stem-plus-suffix pattern as Value and Valuevt. Only exact comparison tells the two
		/// apart.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12611 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PresentationConstants");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12605 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Presentation");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2580 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.ValueItems");
		/// <summary>
		/// m2526 holds only the TabActionEnum type name. Its full member names are in m1290, z11287
		/// and m1284, and the plain word "TabAction" is in m1274. As with the other enums here, the
		/// member strings repeat the type name in full rather than referring to this field.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2526 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.TabActionEnum");
		/// <summary>
		/// m2452 holds only the MarqueeEnum type name. The full member names run from z1799 to
		/// z1773, and the plain word "MarqueeStyle" is in z1763. Each member name is a separate
		/// literal, so renaming the type means editing every one.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2452 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.MarqueeEnum");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12413 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RemoveAt");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2340 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Count");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2330 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DisplayColumns");
		/// <summary>
		/// m2326 is the only value in the class written as a phrase with spaces; every other string
		/// is a single token or dotted name. Like the rest, it is stored verbatim in one
		/// StringAtom, spaces included.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2326 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Getting a DataColumn not from a split");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2322 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Insert");
		/// <summary>
		/// m2316 "tempColumn" begins with a lower-case letter, as do m674 "currentSplit", z1671
		/// "headline", z1539 "name", m1752 "vb" and m314 "match-case!". Each keeps its case exactly
		/// as written, since the StringAtom constructor is passed the literal unchanged.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2316 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("tempColumn");
		/// <summary>
		/// m2246 holds the full C1DataColumn type name, and z12197 holds C1DataColumnCollection.
		/// The collection name is the item name plus the word Collection, but both are full
		/// literals, not built one from the other.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2246 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.C1DataColumn");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12243 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Add");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2204 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Item");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12203 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DEFAULTPROPERTIES");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12197 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.C1DataColumnCollection");
		/// <summary>
		/// m1788 holds the digit 0 as text in a StringAtom, while z1147 holds zero as an
		/// IntegerAtom built from 0L. They are different atom types. Code that treats them as the
		/// same number has to convert one of them first.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1788 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("0");
		/// <summary>
		/// z11783 "GetHicon", z11781 "System.Drawing.Bitmap" and m1778
		/// "System.Windows.Forms.Cursor" sit with the Control, vb, MouseIcon, Cursor,
		/// GetImageFromCursor and ImagesHelper values just below. Of these, only the two type names
		/// are fully qualified; the member and helper names are bare words.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11783 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetHicon");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11781 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.Bitmap");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1778 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.Cursor");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1754 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Control");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1752 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vb");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11743 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MouseIcon");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1738 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Cursor");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11737 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetImageFromCursor");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1736 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ImagesHelper");
		/// <summary>
		/// From z11551 down to z11413, the values are bare grid member names such as Scroll,
		/// RefreshRow, RefetchRow, MoveRelative and PointAt, with no type prefix. Like the other
		/// plain words here, they do not say which type they belong to.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11551 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Scroll");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1546 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RefreshRow");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1526 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RefreshCol");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1506 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RefetchRow");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1486 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MoveRelative");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11461 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CellContaining");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11443 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SplitContaining");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1438 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("HoldFields");
		/// <summary>
		/// z11433 "ClearRegexCellStyle" and m1428 "ClearCellStyle" differ only by the word Regex,
		/// as do z11423 "AddRegexCellStyle" and m1418 "AddCellStyle". Each is its own atom, and
		/// none of them is a prefix of its partner, so even a prefix test keeps them apart.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11433 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ClearRegexCellStyle");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1428 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ClearCellStyle");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11423 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AddRegexCellStyle");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1418 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AddCellStyle");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11413 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PointAt");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11395 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("WrapCellPointer");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1390 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PrintInfos");
		/// <summary>
		/// z11385 "OLEDropMode" and m1380 "OLEDragMode" differ in one word. Both keep the
		/// upper-case OLE, which matters to any case-sensitive comparison.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11385 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OLEDropMode");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1380 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OLEDragMode");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11375 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Layouts");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1370 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ExposeCellMode");
		/// <summary>
		/// z11355 "AnimateWindow" is the stem of m1360 "AnimateWindowClose" and z11365
		/// "AnimateWindowDirection". A prefix test on the stem would match all three values, while
		/// an exact comparison matches only one.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11365 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AnimateWindowDirection");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1360 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AnimateWindowClose");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11355 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AnimateWindow");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11345 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Width");
		/// <summary>
		/// z11327 "VisibleCols" and z11309 "VisibleRows" both extend m1300 "Visible". The same
		/// prefix-versus-exact distinction applies as for the AnimateWindow names.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11327 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VisibleCols");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11309 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VisibleRows");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1300 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Visible");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11295 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpdateData");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1290 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.TabActionEnum.GridNavigation");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11287 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.TabActionEnum.ColumnNavigation");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1284 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.TabActionEnum.ControlNavigation");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1274 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TabAction");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11265 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Styles");
		/// <summary>
		/// Several values share the Split stem: m1252 "Split", z1659 "Splits", z11257
		/// "SplitsCount", m674 "currentSplit", z11443 "SplitContaining" and z1687, which carries
		/// the _PRIDALIN_TrueDBGrid prefix. They differ in plural, case or suffix, so each matches
		/// only itself exactly.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11257 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SplitsCount");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1252 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Split");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1244 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Focus");
		/// <summary>
		/// z11239 "SelectedText", m1234 "SelectionStart" and z11201 "SelectionLength" share the
		/// Select stem but differ between Selected and Selection. A comparison that relies on one
		/// of those spellings will not match the other.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11239 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SelectedText");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1234 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SelectionStart");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1224 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SelectedStyle.ForeColor");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1210 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SelectedStyle.BackColor");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11201 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SelectionLength");
		/// <summary>
		/// m1196 "SelectedStyle" is the plain form. m1210 and m1224 add ".BackColor" and
		/// ".ForeColor" to it inside their own literals, so the three share text without sharing
		/// storage.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1196 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SelectedStyle");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11189 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.ScrollBarStyleEnum.Automatic");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1176 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("dbgAutomatic");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11163 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("dbgBoth");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1150 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("dbgVertical");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1148 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.ScrollBarStyleEnum.Always");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11135 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("dbgHorizontal");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11133 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VScrollBar");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11131 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.ScrollBarStyleEnum.None");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11129 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Style");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11127 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("HScrollBar");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1112 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("dbgNone");
		/// <summary>
		/// m1102 "Scrollbars" and z11099 "ScrollBars" differ only in the case of the second B.
		/// Under ordinal or any other case-sensitive comparison they are unequal, so each matches
		/// only its own spelling.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1102 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Scrollbars");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11099 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ScrollBars");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1090 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RowTop");
		/// <summary>
		/// z11085 is one literal with a tilde between VB and TwipsToPixelsX. The class does not
		/// split on the tilde; it is stored as part of the text like any other character.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11085 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VB~TwipsToPixelsX");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11075 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RowHeight");
		/// <summary>
		/// z11065, z11009 and z1993 hold fully qualified System.Drawing.Color member names, and
		/// z11051 holds a System.Drawing.SystemColors member. They are interleaved with
		/// dbg-prefixed short names and LineStyleEnum member names, and no field links a colour to
		/// any of those.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11065 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.Color.LightGray");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11053 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("dbgLightGrayLine");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11051 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.SystemColors.WindowText");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11039 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("dbgUseForeColor");
		/// <summary>
		/// z11037, z11023, z1995 and z1979 hold the LineStyleEnum members Inset, Raised, Single and
		/// None. No field here holds the bare LineStyleEnum type name, unlike the BorderStyle,
		/// AddNewModeEnum, ScrollBarStyleEnum, TabActionEnum, MarqueeEnum and MultiSelectEnum
		/// groups.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11037 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.LineStyleEnum.Inset");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11025 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("dbgInset");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11023 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.LineStyleEnum.Raised");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11011 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("dbgRaised");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11009 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.Color.DarkGray");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1997 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("dbgDarkGrayLine");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1995 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.LineStyleEnum.Single");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1993 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.Color.Black");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1981 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("dbgBlackLine");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1979 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.LineStyleEnum.None");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m966 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("dbgNoDividers");
		/// <summary>
		/// z1957 "RowDivider.Style" and z1943 "RowDivider.Color" share the RowDivider part inside
		/// two separate literals. Editing that part means changing both strings.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1957 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RowDivider.Style");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1943 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RowDivider.Color");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m934 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RowContaining");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m928 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RowBookmark");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1909 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Row");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m904 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Refresh");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m900 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RecordSelectors");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1895 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Rebind");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m876 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PrintInfosCount");
		/// <summary>
		/// m870 holds the bare prefix. Adding ".TDBGrid" gives the text of z1399, ".Split" gives
		/// z1687, and ".RowBuffer" gives m2828.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m870 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("_PRIDALIN_TrueDBGrid");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1869 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PrintInfo");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m864 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PostMsg");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1859 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OddRowStyle");
		/// <summary>
		/// m854, z1851 and m848 hold the MultiSelectEnum members Extended, Simple and None as full
		/// names. The plain word "MultiSelect" is kept separately in m838.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m854 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.MultiSelectEnum.Extended");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1851 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.MultiSelectEnum.Simple");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m848 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.MultiSelectEnum.None");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m838 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MultiSelect");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1829 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MultipleLines");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m824 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MovePrevious");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1819 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MoveNext");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m814 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MoveLast");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1809 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MoveFirst");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m804 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MaxRows");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1799 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.MarqueeEnum.DottedRowBorder");
		/// <summary>
		/// IntegerAtom is constructed from a long, which is why each literal carries the L suffix.
		/// The integer atoms from here through z1781 hold 7, 6, 5, 4 and 3, interleaved with
		/// MarqueeEnum member names. No field links a number to a name, so position in the file is
		/// not a pairing the code enforces.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom z1797 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(7L);
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1795 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.MarqueeEnum.FloatingEditor");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom z1793 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(6L);
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1791 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.MarqueeEnum.NoMarquee");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom z1789 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(5L);
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1787 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.MarqueeEnum.HighlightRowRaiseCell");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom z1785 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(4L);
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1783 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.MarqueeEnum.HighlightRow");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom z1781 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(3L);
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1779 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.MarqueeEnum.HighlightCell");
		/// <summary>
		/// m776 SolidCellBorder sits in the run of z-named MarqueeEnum members. From z1779 through
		/// z1773, three member names follow one another with no integer atom between them, unlike
		/// the earlier part of the run.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m776 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.MarqueeEnum.SolidCellBorder");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1773 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.MarqueeEnum.DottedCellBorder");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1763 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MarqueeStyle");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m754 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("IsSelected");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m744 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("InactiveStyle.ForeColor");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m730 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("InactiveStyle.BackColor");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1721 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LeftCol");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m716 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("InactiveStyle");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1699 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("hWndEditor");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m694 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("HighLightRowStyle");
		/// <summary>
		/// m690 holds 17, the largest integer atom in the class. Across all fields, the integer
		/// values are -1, 0, 1, 2, 3, 4, 5, 6, 7 and 17, each held in its own IntegerAtom.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom m690 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(17L);
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1687 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("_PRIDALIN_TrueDBGrid.Split");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1681 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ColumnHeaders");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m674 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("currentSplit");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1671 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("headline");
		/// <summary>
		/// z1661 "ColumnCaptionHeight" sits beside the HeadingStyle values, which extend m650
		/// "HeadingStyle" with ".ForeColor", ".Font" and ".BackColor" in m640, m610 and m596. Each
		/// of these is a separate literal.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1661 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ColumnCaptionHeight");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1659 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Splits");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m650 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("HeadingStyle");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m640 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("HeadingStyle.ForeColor");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m610 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("HeadingStyle.Font");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m596 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("HeadingStyle.BackColor");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m582 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Style.ForeColor");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1573 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FooterStyle");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m568 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FootLines");
		/// <summary>
		/// z1547 "IFontDisp" and z1545 "stdole" are stored as two atoms, not as one dotted name.
		/// Joining them with a dot would give "stdole.IFontDisp", which no field here holds, so
		/// code needing the joined form must build it.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1547 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("IFontDisp");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1545 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("stdole");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1539 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("name");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m536 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Change");
		/// <summary>
		/// m530 "FontHelper" and m1736 "ImagesHelper" share the Helper suffix. Both are bare words
		/// with no namespace, unlike the System and C1 names elsewhere.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m530 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FontHelper");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1519 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FooterStyle.Font");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1495 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FetchRowStyles");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m480 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FirstRow");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m472 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ExtendRightColumn");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1467 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("EvenRowStyle");
		/// <summary>
		/// m462 "EOF" and m244 "BOF" are three-letter values in capitals. Each is a separate atom,
		/// and they differ only in their first letter.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m462 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("EOF");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1457 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Enabled");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m440 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("EditorStyle");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m432 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DirectionAfterEnter");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1427 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DestinationRow");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m422 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Delete");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1403 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DataMode");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1399 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("_PRIDALIN_TrueDBGrid.TDBGrid");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1393 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DataChanged");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m388 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DataBindings");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m378 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("EditActive");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1369 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ColumnsCount");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m362 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Columns");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1343 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ColContaining");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1339 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Col");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m334 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ClearFields");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m328 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ClearSelCols");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1323 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CellTipsWidth");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m318 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CellTipsDelay");
		/// <summary>
		/// m314 "match-case!" contains a hyphen and ends with an exclamation mark, unlike the
		/// member and type names around it. Both characters are part of the stored text, so a
		/// comparison against this value must include them.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m314 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("match-case!");
		/// <summary>
		/// m310, m306 and m302 hold the CellTipEnum members Floating, Anchored and NoCellTips. The
		/// integer atoms m308 (2) and m304 (1) follow the first two, and none follows the third. As
		/// in the MarqueeEnum run, no field connects a name to the number beside it.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m310 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.CellTipEnum.Floating");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom m308 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(2L);
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m306 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.CellTipEnum.Anchored");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom m304 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(1L);
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m302 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.CellTipEnum.NoCellTips");
		/// <summary>
		/// m290 "CellTips" is the stem of m318 "CellTipsDelay" and z1323 "CellTipsWidth". A prefix
		/// test on the stem matches all three, while an exact comparison matches one.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m290 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CellTips");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1281 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Caption");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m276 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CaptionStyle");
		/// <summary>
		/// m272 is the only negative integer atom. The literal -1L is already a long, so it is
		/// passed to the IntegerAtom constructor without a cast.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom m272 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(-1L);
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1253 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Bookmark");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m244 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BOF");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m240 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BackColor");
		/// <summary>
		/// z1233 "XArrayDB" and m218 "XArrayCustom" share the XArray prefix. m214 "DataSource" and
		/// z1209 "Array" sit beside them as separate plain words.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1233 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("XArrayDB");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m218 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("XArrayCustom");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m214 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DataSource");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1209 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Array");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1191 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RowCount");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1179 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BorderStyle");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m174 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AlternatingRows");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m170 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AllowUpdate");
		/// <summary>
		/// m152 and m136 hold the RowSizingEnum members None and AllRows. z1147, built from 0L,
		/// sits between them and, like the other integer atoms, is bound to neither name. m134
		/// holds the plain word "AllowRowSizing".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m152 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.RowSizingEnum.None");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom z1147 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(0L);
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m136 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.RowSizingEnum.AllRows");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m134 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AllowRowSizing");
		/// <summary>
		/// m124, m120, z1115, m110 and z1105 all begin with Allow, as do m170 and m134. Each is a
		/// bare property-style word with no type prefix.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m124 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AllowDelete");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m120 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AllowColSelect");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1115 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AllowColMove");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m110 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AllowArrows");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1105 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AllowAddNew");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m86 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AddNewMode");
		/// <summary>
		/// z171, m66, z161 and m56 all begin with an underscore. z171 "_WasPersistedAsPixels" and
		/// m66 "_RowHeight" sit next to z1191 "RowCount" and z11075 "RowHeight", which lack the
		/// underscore, so the two forms never compare equal.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z171 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("_WasPersistedAsPixels");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m66 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("_RowHeight");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z161 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("_PropDict");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m56 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("_LayoutType");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m48 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TYPEMAPS");
		/// <summary>
		/// m46 "_VbControlExtender_Intrinsic" has an underscore both at the start and inside the
		/// name. Both underscores are part of the stored text.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m46 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("_VbControlExtender_Intrinsic");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m44 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("INHERITANCE");
		/// <summary>
		/// m42 holds the full C1TrueDBGrid type name. It shares everything up to the last dot with
		/// z12891's C1TrueDBDropdown and with the other C1.Win.C1TrueDBGrid names in this class.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m42 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.C1TrueDBGrid");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z141 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ACTIVEXTOINTRINSIC");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m6 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("");
	}
}
