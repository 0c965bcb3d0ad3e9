/*
 * Holds a shared pool of parse-tree pieces as public static fields of one partial class. Some
 * fields are empty Compound slots; the rest are atoms built from text, single characters or long
 * integers. Most of that text names Visual Basic functions, constants and enum members, or the
 * .NET types and members written next to them. Each atom field is filled once by its initializer
 * when the type initializes, and every reader of a field shares that one object. Every field is
 * public, static and not readonly, so an assignment from anywhere in the process replaces the
 * value for all later readers.
 */
using System;

namespace Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel
{

	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

	[Serializable]
	public partial class xxxxx
	{
		/// <summary>
		/// Each Compound slot is explicitly initialized to null, which is also the default for a
		/// static reference field, so the initializer changes nothing. Reading a slot before code
		/// assigns it yields null, and calling a member on that value throws
		/// NullReferenceException. The class's [Serializable] attribute does not reach these slots,
		/// because static fields are not part of an instance's serialized state, and this
		/// declaration has no instance fields.
		/// </summary>
		public static Compound z14197 = null;
		public static Compound z14185 = null;
		public static Compound z14173 = null;
		public static Compound z14161 = null;
		public static Compound z14133 = null;
		public static Compound z14123 = null;
		public static Compound z14121 = null;
		/// <summary>
		/// The m and z prefixes say nothing about field type. Both prefixes occur among the
		/// Compound slots and among the atom fields below, so a field's type has to be read from
		/// its declaration, not inferred from its name.
		/// </summary>
		public static Compound m4110 = null;
		public static Compound z14101 = null;
		public static Compound m4096 = null;
		public static Compound z14083 = null;
		public static Compound m4074 = null;
		public static Compound z14073 = null;
		public static Compound m4068 = null;
		public static Compound z14039 = null;
		public static Compound m4010 = null;
		public static Compound m3940 = null;
		public static Compound m3936 = null;
		public static Compound z13925 = null;
		public static Compound z13923 = null;
		public static Compound z13921 = null;
		public static Compound z13829 = null;
		public static Compound z13827 = null;
		public static Compound z13801 = null;
		public static Compound m3770 = null;
		public static Compound m3744 = null;
		public static Compound z13715 = null;
		public static Compound z13691 = null;
		public static Compound m3620 = null;
		public static Compound z13617 = null;
		public static Compound z13591 = null;
		public static Compound m3564 = null;
		public static Compound z13563 = null;
		public static Compound m3556 = null;
		public static Compound z13553 = null;
		public static Compound z13491 = null;
		public static Compound m3490 = null;
		public static Compound m3468 = null;
		public static Compound m3450 = null;
		public static Compound z13441 = null;
		public static Compound z13437 = null;
		public static Compound m3388 = null;
		public static Compound m3374 = null;
		public static Compound m3372 = null;
		public static Compound z13361 = null;
		public static Compound m3312 = null;
		public static Compound m3206 = null;
		public static Compound m3204 = null;
		public static Compound z13201 = null;
		public static Compound z13145 = null;
		public static Compound m3026 = null;
		public static Compound m3022 = null;
		public static Compound z13017 = null;
		public static Compound m2962 = null;
		public static Compound m2936 = null;
		public static Compound m2896 = null;
		public static Compound z12891 = null;
		public static Compound z12889 = null;
		public static Compound z12871 = null;
		public static Compound z12839 = null;
		public static Compound z12809 = null;
		public static Compound z12807 = null;
		public static Compound z12709 = null;
		public static Compound m2704 = null;
		public static Compound z12665 = null;
		public static Compound m2650 = null;
		public static Compound z12585 = null;
		public static Compound z12581 = null;
		public static Compound z12507 = null;
		public static Compound z12449 = null;
		public static Compound z12445 = null;
		public static Compound z12389 = null;
		public static Compound z12365 = null;
		public static Compound z12341 = null;
		public static Compound m2336 = null;
		public static Compound z12265 = null;
		public static Compound z12263 = null;
		public static Compound m2154 = null;
		public static Compound z12035 = null;
		public static Compound m2016 = null;
		public static Compound m1992 = null;
		public static Compound m1990 = null;
		public static Compound m1940 = null;
		public static Compound m1928 = null;
		public static Compound z11913 = null;
		public static Compound z11911 = null;
		public static Compound m1872 = null;
		public static Compound m1814 = null;
		public static Compound m1788 = null;
		public static Compound m1760 = null;
		public static Compound z11709 = null;
		public static Compound z11683 = null;
		public static Compound m1658 = null;
		public static Compound z11633 = null;
		public static Compound z11607 = null;
		public static Compound z11583 = null;
		public static Compound m1578 = null;
		public static Compound z11539 = null;
		public static Compound m1514 = null;
		public static Compound z11483 = null;
		public static Compound z11481 = null;
		public static Compound m1472 = null;
		public static Compound m1470 = null;
		public static Compound m1440 = null;
		public static Compound m1438 = null;
		public static Compound m1436 = null;
		public static Compound m1408 = null;
		public static Compound m1366 = null;
		public static Compound z11349 = null;
		public static Compound m1290 = null;
		public static Compound z11263 = null;
		public static Compound z11259 = null;
		public static Compound z11233 = null;
		public static Compound z11227 = null;
		public static Compound z11225 = null;
		public static Compound z11223 = null;
		public static Compound m1218 = null;
		public static Compound z11205 = null;
		public static Compound m1138 = null;
		public static Compound z11039 = null;
		public static Compound m1022 = null;
		public static Compound m1020 = null;
		public static Compound m1002 = null;
		public static Compound m1000 = null;
		public static Compound m994 = null;
		public static Compound z1989 = null;
		public static Compound m948 = null;
		public static Compound m920 = null;
		public static Compound z1907 = null;
		public static Compound z1885 = null;
		public static Compound z1853 = null;
		public static Compound z1817 = null;
		public static Compound z1791 = null;
		public static Compound m764 = null;
		public static Compound z1739 = null;
		public static Compound z1715 = null;
		public static Compound m674 = null;
		public static Compound m672 = null;
		public static Compound z1647 = null;
		public static Compound m622 = null;
		public static Compound z1597 = null;
		public static Compound m572 = null;
		public static Compound m544 = null;
		public static Compound z1517 = null;
		public static Compound m512 = null;
		public static Compound z1507 = null;
		public static Compound m502 = null;
		public static Compound z1497 = null;
		public static Compound m492 = null;
		public static Compound z1487 = null;
		public static Compound z1481 = null;
		public static Compound z1479 = null;
		public static Compound m474 = null;
		public static Compound m468 = null;
		public static Compound z1463 = null;
		public static Compound z1457 = null;
		public static Compound z1453 = null;
		public static Compound z1445 = null;
		public static Compound z1439 = null;
		public static Compound z1433 = null;
		public static Compound m428 = null;
		public static Compound z1423 = null;
		public static Compound m418 = null;
		public static Compound z1413 = null;
		public static Compound m408 = null;
		public static Compound z1403 = null;
		public static Compound m398 = null;
		public static Compound z1393 = null;
		public static Compound m388 = null;
		public static Compound z1383 = null;
		public static Compound m378 = null;
		public static Compound z1373 = null;
		public static Compound m368 = null;
		public static Compound z1363 = null;
		public static Compound m358 = null;
		public static Compound z1353 = null;
		public static Compound z1345 = null;
		public static Compound z1337 = null;
		public static Compound m332 = null;
		public static Compound z1327 = null;
		public static Compound m322 = null;
		public static Compound z1317 = null;
		public static Compound m312 = null;
		public static Compound z1307 = null;
		public static Compound m302 = null;
		public static Compound z1297 = null;
		public static Compound m292 = null;
		public static Compound z1287 = null;
		public static Compound m282 = null;
		public static Compound z1277 = null;
		public static Compound m272 = null;
		public static Compound z1267 = null;
		public static Compound m262 = null;
		public static Compound z1261 = null;
		public static Compound m256 = null;
		public static Compound z1251 = null;
		public static Compound m246 = null;
		public static Compound z1241 = null;
		public static Compound m236 = null;
		public static Compound z1231 = null;
		public static Compound m226 = null;
		public static Compound m218 = null;
		public static Compound z1213 = null;
		public static Compound m208 = null;
		public static Compound z1203 = null;
		public static Compound m198 = null;
		public static Compound z1193 = null;
		public static Compound m188 = null;
		public static Compound z1183 = null;
		public static Compound m180 = null;
		public static Compound m172 = null;
		public static Compound z1167 = null;
		public static Compound m162 = null;
		public static Compound z1157 = null;
		public static Compound m152 = null;
		public static Compound z1147 = null;
		public static Compound z1139 = null;
		public static Compound m134 = null;
		public static Compound z1129 = null;
		public static Compound m124 = null;
		public static Compound z1119 = null;
		public static Compound m114 = null;
		public static Compound z1109 = null;
		public static Compound m104 = null;
		public static Compound z199 = null;
		public static Compound m94 = null;
		public static Compound z189 = null;
		public static Compound m84 = null;
		public static Compound z179 = null;
		public static Compound m74 = null;
		public static Compound z169 = null;
		public static Compound m64 = null;
		public static Compound z159 = null;
		public static Compound m54 = null;
		public static Compound z149 = null;
		public static Compound m44 = null;
		public static Compound z139 = null;
		public static Compound m34 = null;
		public static Compound z129 = null;
		public static Compound m24 = null;
		/// <summary>
		/// This is the last Compound slot. Every field after it is an atom created eagerly by its
		/// own initializer, so none of them is null after type initialization unless code later
		/// assigns null to it.
		/// </summary>
		public static Compound z117 = null;

		/// <summary>
		/// The atom initializers run in textual order as part of static initialization, and each
		/// one allocates one new atom. Two fields that hold equal text are still two separate
		/// objects, so code that compares atoms by reference rather than by content will tell them
		/// apart.
		/// </summary>
		public static StringAtom m4196 = new StringAtom("ScriptEngineBuildVersion");
		public static StringAtom m4184 = new StringAtom("ScriptEngineMinorVersion");
		public static StringAtom m4172 = new StringAtom("ScriptEngineMajorVersion");
		/// <summary>
		/// These are four separate atoms. The text ScriptEngine is a prefix of the three longer
		/// texts above it, so a prefix test on the text would match all four, while an exact
		/// comparison matches only this one.
		/// </summary>
		public static StringAtom m4160 = new StringAtom("ScriptEngine");
		public static StringAtom m4132 = new StringAtom("Source");
		public static StringAtom m4122 = new StringAtom("Clear");
		public static StringAtom m4120 = new StringAtom("Err");
		public static StringAtom z14109 = new StringAtom("Number");
		public static StringAtom m4100 = new StringAtom("HelpFile");
		public static StringAtom z14095 = new StringAtom("HelpContext");
		public static StringAtom m4082 = new StringAtom("Description");
		public static StringAtom m4072 = new StringAtom("ErrObj");
		/// <summary>
		/// The whole dotted path is stored as one string, not split into namespace, type and
		/// member. Any code that needs the last segment alone, here Err, has to split the text
		/// itself.
		/// </summary>
		public static StringAtom z14067 = new StringAtom("Microsoft.VisualBasic.Information.Err");
		public static StringAtom m4060 = new StringAtom("Y");
		public static StringAtom z14051 = new StringAtom("ColorDepth");
		public static StringAtom m4046 = new StringAtom("Size");
		public static StringAtom z14045 = new StringAtom("LoadPicture");
		public static StringAtom m4038 = new StringAtom("System.Drawing.Image.FromFile");
		public static StringAtom z14009 = new StringAtom("Array");
		/// <summary>
		/// The text of z13939 ends with a space and the text of z13935 begins with one. Those
		/// spaces are part of each atom's value, so z13939 and m3922 differ by exactly that one
		/// trailing character under an ordinal string comparison.
		/// </summary>
		public static StringAtom z13939 = new StringAtom("Microsoft.VisualBasic.Interaction.GetObject ");
		public static StringAtom z13935 = new StringAtom(" System.Runtime.InteropServices.Marshal.GetActiveObject");
		/// <summary>
		/// This atom holds the twelve-character identifier text String.Empty, not an empty string.
		/// The same holds for z1467 further down, whose text is the longer name
		/// System.String.Empty.
		/// </summary>
		public static StringAtom m3924 = new StringAtom("String.Empty");
		public static StringAtom m3922 = new StringAtom("Microsoft.VisualBasic.Interaction.GetObject");
		public static StringAtom m3920 = new StringAtom("System.Runtime.InteropServices.Marshal.BindToMoniker");
		public static StringAtom m3828 = new StringAtom("Microsoft.VisualBasic.Interaction.InputBox");
		public static StringAtom m3826 = new StringAtom("InputBox");
		public static StringAtom m3800 = new StringAtom("Microsoft.VisualBasic.Strings.ChrW");
		public static StringAtom z13769 = new StringAtom("Microsoft.VisualBasic.Strings.AscW");
		/// <summary>
		/// The L suffix makes the literal a long. Every IntegerAtom initializer in this class
		/// passes a long literal in this way, so these atoms carry 64-bit signed values even when
		/// the number is small.
		/// </summary>
		public static IntegerAtom m3746 = new IntegerAtom(34L);
		public static StringAtom m3714 = new StringAtom("System.Convert.ToInt32");
		public static StringAtom m3690 = new StringAtom("ChrB");
		public static StringAtom m3676 = new StringAtom("Chr");
		/// <summary>
		/// These atoms hold the names of constants as text, not the characters those constants
		/// stand for. For example, z13639 is the nine-letter text vbNewLine, not a line break.
		/// </summary>
		public static StringAtom z13639 = new StringAtom("vbNewLine");
		public static StringAtom m3636 = new StringAtom("vbNullString");
		public static StringAtom z13633 = new StringAtom("vbTab");
		public static StringAtom m3630 = new StringAtom("vbCr");
		public static StringAtom z13627 = new StringAtom("vbCrLf");
		public static StringAtom m3624 = new StringAtom("vbNullChar");
		/// <summary>
		/// The value is the negative long -1L. IntegerAtom receives it signed, so this value must
		/// not be handled as an unsigned count.
		/// </summary>
		public static IntegerAtom z13621 = new IntegerAtom(-1L);
		public static StringAtom z13619 = new StringAtom("Microsoft.VisualBasic.Strings.Split");
		/// <summary>
		/// The parentheses are part of the text, so this atom holds the six characters Char().
		/// </summary>
		public static StringAtom m3616 = new StringAtom("Char()");
		public static StringAtom m3590 = new StringAtom("Split");
		public static StringAtom m3562 = new StringAtom("VBA");
		public static StringAtom z13555 = new StringAtom("VBScript_Global.GlobalObj.InStr");
		public static StringAtom m3552 = new StringAtom("Microsoft.VisualBasic.Strings.InStr");
		public static StringAtom z13489 = new StringAtom("IndexOf");
		/// <summary>
		/// A char literal needs the backslash escape for an apostrophe, so this CharacterAtom holds
		/// a single apostrophe character. Compare m2810 below, which holds the same character as a
		/// one-character string.
		/// </summary>
		public static CharacterAtom z13477 = new CharacterAtom('\'');
		public static StringAtom z13467 = new StringAtom("InStrSpecialMap");
		public static StringAtom m3466 = new StringAtom("statement");
		public static StringAtom z13449 = new StringAtom("Microsoft.VisualBasic.DateAndTime.MonthName");
		/// <summary>
		/// The text joins a static property and a method into one dotted chain. Splitting m3440 on
		/// dots gives five parts: System, Globalization, DateTimeFormatInfo, CurrentInfo and
		/// GetMonthName.
		/// </summary>
		public static StringAtom m3440 = new StringAtom("System.Globalization.DateTimeFormatInfo.CurrentInfo.GetMonthName");
		public static StringAtom m3436 = new StringAtom("System.Globalization.DateTimeFormatInfo.CurrentInfo.GetAbbreviatedMonthName");
		public static StringAtom z13387 = new StringAtom("System.Globalization.DateTimeFormatInfo.CurrentInfo.GetDayName");
		public static StringAtom z13373 = new StringAtom("System.DayOfWeek");
		public static StringAtom z13371 = new StringAtom("System.Globalization.DateTimeFormatInfo.CurrentInfo.GetAbbreviatedDayName");
		public static StringAtom m3360 = new StringAtom("Microsoft.VisualBasic.DateAndTime.WeekdayName");
		public static StringAtom z13311 = new StringAtom("Microsoft.VisualBasic.Strings.FormatDateTime");
		public static StringAtom z13297 = new StringAtom("T");
		public static StringAtom m3288 = new StringAtom("vbLongTime");
		public static IntegerAtom z13287 = new IntegerAtom(3L);
		/// <summary>
		/// These atoms are case-sensitive as stored. m3282 holds lowercase d and m3268 holds
		/// uppercase D, so they are distinct texts, and folding case anywhere they are compared
		/// would merge them.
		/// </summary>
		public static StringAtom m3282 = new StringAtom("d");
		public static StringAtom z13273 = new StringAtom("vbShortDate");
		public static StringAtom m3268 = new StringAtom("D");
		public static StringAtom z13259 = new StringAtom("vbLongDate");
		public static StringAtom z13215 = new StringAtom("vbGeneralDate");
		public static StringAtom z13205 = new StringAtom("VbTriState");
		public static StringAtom z13203 = new StringAtom("VBScript_Global");
		public static StringAtom m3200 = new StringAtom("Microsoft.VisualBasic.Strings.FormatPercent");
		/// <summary>
		/// The single letters here and at m3006, z13063, m792, z13297 and m4060 are StringAtoms,
		/// not CharacterAtoms. Their atom type differs from a CharacterAtom holding the same
		/// letter, even though the text is one character long.
		/// </summary>
		public static StringAtom m3186 = new StringAtom("P");
		public static StringAtom m3144 = new StringAtom("Microsoft.VisualBasic.Strings.FormatCurrency");
		public static StringAtom z13093 = new StringAtom("vbUseDefault");
		public static StringAtom m3090 = new StringAtom("vbTrue");
		public static IntegerAtom m3064 = new IntegerAtom(2L);
		public static StringAtom z13063 = new StringAtom("C");
		public static StringAtom z13025 = new StringAtom("VBScript_Global.GlobalObj.FormatNumber");
		public static StringAtom z13021 = new StringAtom("Microsoft.VisualBasic.Strings.FormatNumber");
		public static StringAtom m3006 = new StringAtom("N");
		public static StringAtom z12961 = new StringAtom("Microsoft.VisualBasic.Strings.InStrRev");
		public static StringAtom z12935 = new StringAtom("LastIndexOf");
		public static StringAtom z12895 = new StringAtom("ToCharArray");
		public static StringAtom m2890 = new StringAtom("System.Array.Reverse");
		public static StringAtom m2888 = new StringAtom("stringArray");
		public static StringAtom m2870 = new StringAtom("Microsoft.VisualBasic.Strings.Replace");
		public static StringAtom m2838 = new StringAtom("Substring");
		/// <summary>
		/// The string literal needs no escape for an apostrophe, so m2810 is one character long.
		/// </summary>
		public static StringAtom m2810 = new StringAtom("'");
		/// <summary>
		/// In C#, the escape \\ yields one backslash, so m2808 holds two characters: a backslash
		/// followed by an apostrophe.
		/// </summary>
		public static StringAtom m2808 = new StringAtom("\\'");
		public static StringAtom m2806 = new StringAtom("Replace");
		/// <summary>
		/// Inside a char literal a double quote needs no escape, so this CharacterAtom holds one
		/// double-quote character.
		/// </summary>
		public static CharacterAtom m2722 = new CharacterAtom('"');
		public static StringAtom m2708 = new StringAtom("Concat");
		public static StringAtom z12705 = new StringAtom("");
		public static StringAtom z12703 = new StringAtom("Join");
		public static StringAtom m2664 = new StringAtom("VbCompareMethod");
		public static StringAtom z12649 = new StringAtom("Microsoft.VisualBasic.Strings.Filter");
		public static StringAtom m2584 = new StringAtom(" ");
		/// <summary>
		/// Both the qualified text System.String and the bare text String (z11019) exist as
		/// separate atoms. They are not interchangeable under text comparison, because one carries
		/// the namespace and the other does not.
		/// </summary>
		public static StringAtom m2580 = new StringAtom("System.String");
		public static StringAtom m2518 = new StringAtom("VBA.Strings.UCase");
		public static StringAtom m2506 = new StringAtom("TrimEnd");
		public static StringAtom z12459 = new StringAtom("VBScript_Global.GlobalObj.LTrim");
		public static StringAtom m2448 = new StringAtom("TrimStart");
		public static StringAtom m2444 = new StringAtom("Trim");
		public static StringAtom z12399 = new StringAtom("VBScript_Global.GlobalObj.RTrim");
		public static StringAtom m2388 = new StringAtom("ToUpper");
		public static StringAtom m2364 = new StringAtom("ToLower");
		public static StringAtom m2340 = new StringAtom("Microsoft.VisualBasic.Strings.StrComp");
		public static StringAtom z12335 = new StringAtom("Compare");
		public static StringAtom z12275 = new StringAtom("vbBinaryCompare");
		public static StringAtom m2272 = new StringAtom("vbTextCompare");
		public static StringAtom m2264 = new StringAtom("Length");
		public static StringAtom m2262 = new StringAtom("Microsoft.VisualBasic.Strings.Len");
		public static StringAtom z12153 = new StringAtom("GetUpperBound");
		public static IntegerAtom z12043 = new IntegerAtom(1L);
		public static StringAtom m2034 = new StringAtom("GetLowerBound");
		public static StringAtom z12015 = new StringAtom("Microsoft.VisualBasic.DateAndTime.DateDiff");
		public static StringAtom z11991 = new StringAtom("Name");
		public static StringAtom z11989 = new StringAtom("GetType");
		public static StringAtom z11967 = new StringAtom("VBA.Collection");
		/// <summary>
		/// Each control type name gets its own atom, with its dotted prefix and letter case exactly
		/// as written. An ordinal comparison against these texts is therefore case-sensitive in the
		/// prefix as well as in the control name.
		/// </summary>
		public static StringAtom m1966 = new StringAtom("VB.FileListBox");
		public static StringAtom z11965 = new StringAtom("VB.DirListBox");
		public static StringAtom m1964 = new StringAtom("VB.DriveListBox");
		public static StringAtom z11963 = new StringAtom("VB.Timer");
		public static StringAtom m1962 = new StringAtom("VB.VScrollBar");
		public static StringAtom z11961 = new StringAtom("VB.HScrollBar");
		public static StringAtom m1960 = new StringAtom("VB.ListBox");
		public static StringAtom z11959 = new StringAtom("VB.ComboBox");
		public static StringAtom m1958 = new StringAtom("VB.CheckBox");
		public static StringAtom z11957 = new StringAtom("VB.TextBox");
		public static StringAtom m1956 = new StringAtom("vb.Label");
		public static StringAtom z11955 = new StringAtom("vb.PictureBox");
		public static StringAtom m1954 = new StringAtom("VB.UserControl");
		public static StringAtom z11953 = new StringAtom("VB.Form");
		public static StringAtom z11939 = new StringAtom("TypeName");
		public static StringAtom z11927 = new StringAtom("VbFirstWeekOfYear");
		/// <summary>
		/// This qualified text and z163, which holds the bare FirstWeekOfYear.Jan1, are different
		/// strings. An exact comparison of one against the other fails even though they share the
		/// same last two segments.
		/// </summary>
		public static StringAtom m1912 = new StringAtom("Microsoft.VisualBasic.FirstWeekOfYear.Jan1");
		public static StringAtom m1910 = new StringAtom("Microsoft.VisualBasic.DateAndTime.DatePart");
		public static StringAtom z11871 = new StringAtom("Microsoft.VisualBasic.DateAndTime.DateAdd");
		public static StringAtom z11851 = new StringAtom("AddSeconds");
		public static CharacterAtom m1848 = new CharacterAtom('s');
		public static StringAtom z11843 = new StringAtom("AddMinutes");
		public static StringAtom m1836 = new StringAtom("AddHours");
		public static CharacterAtom z11833 = new CharacterAtom('h');
		public static StringAtom m1828 = new StringAtom("AddDays");
		/// <summary>
		/// The letter d also appears as the StringAtom m3282. Here it is a CharacterAtom, so the
		/// two atoms differ in type although their content is the same letter.
		/// </summary>
		public static CharacterAtom z11825 = new CharacterAtom('d');
		public static StringAtom m1820 = new StringAtom("AddMonths");
		public static CharacterAtom m1816 = new CharacterAtom('m');
		public static StringAtom z11813 = new StringAtom("AddYears");
		/// <summary>
		/// The four-letter interval text yyyy cannot be held in a single char, which is why it is a
		/// StringAtom while the one-letter codes around it are CharacterAtoms.
		/// </summary>
		public static StringAtom z11795 = new StringAtom("yyyy");
		public static StringAtom z11787 = new StringAtom("Microsoft.VisualBasic.DateAndTime.TimeSerial");
		public static StringAtom z11759 = new StringAtom("Microsoft.VisualBasic.DateAndTime.DateSerial");
		public static StringAtom m1708 = new StringAtom("System.DateTime.Parse");
		public static StringAtom m1682 = new StringAtom("Second");
		public static StringAtom z11657 = new StringAtom("Minute");
		public static StringAtom m1632 = new StringAtom("Hour");
		public static StringAtom m1606 = new StringAtom("Year");
		public static StringAtom m1582 = new StringAtom("VbDayOfWeek");
		public static StringAtom z11577 = new StringAtom("Microsoft.VisualBasic.DateAndTime.Weekday");
		public static StringAtom m1538 = new StringAtom("Month");
		public static StringAtom z11513 = new StringAtom("Day");
		public static StringAtom m1482 = new StringAtom("System.DateTime.Today");
		public static StringAtom m1480 = new StringAtom("Today");
		public static StringAtom z11479 = new StringAtom("Date");
		/// <summary>
		/// This holds a member chain, a property followed by a property of its result, as one
		/// string. It has no leading type name, unlike z11469 just below it, which holds the full
		/// System.DateTime.Now.
		/// </summary>
		public static StringAtom z11471 = new StringAtom("TimeOfDay.TotalSeconds");
		public static StringAtom z11469 = new StringAtom("System.DateTime.Now");
		/// <summary>
		/// Round, Math and System are stored as separate short atoms, and the math function names
		/// further down carry no prefix. By contrast, m1348 holds the full path System.Math.Abs as
		/// one string, so both the pieced and the whole form of such names exist in this pool.
		/// </summary>
		public static StringAtom z11439 = new StringAtom("Round");
		public static StringAtom z11437 = new StringAtom("Math");
		public static StringAtom z11435 = new StringAtom("System");
		public static StringAtom z11407 = new StringAtom("Microsoft.VisualBasic.VBMath.Rnd");
		public static StringAtom z11365 = new StringAtom("Microsoft.VisualBasic.VBMath.Randomize");
		public static StringAtom m1348 = new StringAtom("System.Math.Abs");
		public static StringAtom m1324 = new StringAtom("Sign");
		public static StringAtom m1320 = new StringAtom("Sqrt");
		public static StringAtom m1316 = new StringAtom("Log");
		public static StringAtom m1312 = new StringAtom("Exp");
		public static StringAtom m1308 = new StringAtom("Tan");
		public static StringAtom m1304 = new StringAtom("Sin");
		public static StringAtom m1300 = new StringAtom("Cos");
		public static StringAtom m1296 = new StringAtom("Atan");
		public static StringAtom z11289 = new StringAtom("System.Drawing.Color.FromArgb");
		public static StringAtom m1262 = new StringAtom("IsObject");
		public static StringAtom m1258 = new StringAtom("Microsoft.VisualBasic.Information.IsReference");
		public static StringAtom m1232 = new StringAtom("Microsoft.VisualBasic.Information.IsNumeric");
		public static StringAtom m1226 = new StringAtom("System.Globalization.CultureInfo.CurrentCulture.NumberFormat");
		public static StringAtom m1224 = new StringAtom("System.Globalization.NumberStyles.Number");
		public static StringAtom m1222 = new StringAtom("System.Double.TryParse");
		public static StringAtom z11217 = new StringAtom("dbNumericTemp");
		public static StringAtom m1204 = new StringAtom("Microsoft.VisualBasic.Information.IsArray");
		public static StringAtom z11165 = new StringAtom("ADODB.Recordset");
		public static StringAtom m1164 = new StringAtom("ADOR.Recordset");
		public static StringAtom z11151 = new StringAtom("match-case!");
		public static StringAtom z11137 = new StringAtom("IsNull");
		public static StringAtom z11083 = new StringAtom("Value");
		public static StringAtom z11067 = new StringAtom("Item");
		public static StringAtom z11061 = new StringAtom("Fields");
		public static StringAtom m1054 = new StringAtom("System.Convert.IsDBNull");
		public static StringAtom m1038 = new StringAtom("Object");
		public static StringAtom z11021 = new StringAtom("IsNullOrEmpty");
		public static StringAtom z11019 = new StringAtom("String");
		public static StringAtom z11001 = new StringAtom("FromOADate");
		public static StringAtom z1999 = new StringAtom("DateTime");
		public static StringAtom z1993 = new StringAtom("Equals");
		public static StringAtom m988 = new StringAtom("a comparison");
		public static StringAtom z1987 = new StringAtom("IsEmpty");
		public static StringAtom z1947 = new StringAtom("Microsoft.VisualBasic.Information.IsDate");
		public static StringAtom z1919 = new StringAtom("Microsoft.VisualBasic.Information.VarType");
		public static StringAtom m906 = new StringAtom("VarType");
		public static StringAtom m884 = new StringAtom("System.Math.Ceiling");
		public static StringAtom m852 = new StringAtom("System.Math.Floor");
		public static IntegerAtom m818 = new IntegerAtom(8L);
		public static StringAtom m816 = new StringAtom("System.Convert.ToString");
		public static StringAtom m792 = new StringAtom("X");
		public static StringAtom m790 = new StringAtom("ToString");
		public static StringAtom z1763 = new StringAtom("CStr");
		public static StringAtom m738 = new StringAtom("CSng");
		public static StringAtom m714 = new StringAtom("CDbl");
		/// <summary>
		/// The full text System.DateTime.FromOADate exists here alongside the separate pieces
		/// z1999, DateTime, and z11001, FromOADate. These are distinct atoms with distinct text.
		/// </summary>
		public static StringAtom z1673 = new StringAtom("System.DateTime.FromOADate");
		public static StringAtom z1671 = new StringAtom("CDate");
		public static StringAtom m646 = new StringAtom("CByte");
		public static StringAtom z1621 = new StringAtom("CBool");
		public static StringAtom m596 = new StringAtom("CInt");
		public static StringAtom z1571 = new StringAtom("CShort");
		public static StringAtom z1543 = new StringAtom("CDec");
		/// <summary>
		/// Each color is a full dotted path in its own atom, and there is one field per color name.
		/// Adding a color here means adding a field; it does not extend any of the existing texts.
		/// </summary>
		public static StringAtom m516 = new StringAtom("System.Drawing.Color.Yellow");
		public static StringAtom z1511 = new StringAtom("System.Drawing.Color.White");
		public static StringAtom m506 = new StringAtom("System.Drawing.Color.Red");
		public static StringAtom z1501 = new StringAtom("System.Drawing.Color.Magenta");
		public static StringAtom m496 = new StringAtom("System.Drawing.Color.Lime");
		public static StringAtom z1491 = new StringAtom("System.Drawing.Color.Cyan");
		public static StringAtom m486 = new StringAtom("System.Drawing.Color.Blue");
		public static StringAtom m480 = new StringAtom("System.Drawing.Color.Black");
		public static StringAtom m478 = new StringAtom("System.Drawing.ColorTranslator.ToOle");
		public static CharacterAtom z1473 = new CharacterAtom('t');
		public static IntegerAtom m472 = new IntegerAtom(9L);
		public static StringAtom z1467 = new StringAtom("System.String.Empty");
		/// <summary>
		/// The CharacterAtom m462 holds the digit character 0, while z1461 on the next line is an
		/// IntegerAtom with value zero. These are different atom types and do not share a
		/// representation.
		/// </summary>
		public static CharacterAtom m462 = new CharacterAtom('0');
		public static IntegerAtom z1461 = new IntegerAtom(0L);
		public static CharacterAtom m452 = new CharacterAtom('n');
		public static IntegerAtom z1451 = new IntegerAtom(10L);
		public static CharacterAtom m444 = new CharacterAtom('r');
		/// <summary>
		/// The escape \\ in a char literal yields exactly one backslash character.
		/// </summary>
		public static CharacterAtom z1443 = new CharacterAtom('\\');
		public static IntegerAtom m440 = new IntegerAtom(13L);
		/// <summary>
		/// This fully qualified Chr text is separate from the bare m3676 Chr and from m3800 ChrW.
		/// An exact comparison distinguishes all three.
		/// </summary>
		public static StringAtom m438 = new StringAtom("Microsoft.VisualBasic.Strings.Chr");
		public static StringAtom m432 = new StringAtom("Microsoft.VisualBasic.Constants.vbVerticalTab");
		public static StringAtom z1427 = new StringAtom("Microsoft.VisualBasic.Constants.vbLf");
		public static StringAtom m422 = new StringAtom("Microsoft.VisualBasic.Constants.vbFormFeed");
		public static StringAtom z1417 = new StringAtom("Microsoft.VisualBasic.Constants.vbObjectError");
		/// <summary>
		/// These texts carry only the enum type and member, with no namespace. That differs from
		/// the Microsoft.VisualBasic-qualified texts used for several other enums in this list.
		/// </summary>
		public static StringAtom m412 = new StringAtom("DateFormat.ShortTime");
		public static StringAtom z1407 = new StringAtom("DateFormat.LongTime");
		public static StringAtom m402 = new StringAtom("DateFormat.ShortDate");
		public static StringAtom z1397 = new StringAtom("DateFormat.LongDate");
		public static StringAtom m392 = new StringAtom("DateFormat.GeneralDate");
		public static StringAtom z1387 = new StringAtom("Microsoft.VisualBasic.CompareMethod.Text");
		public static StringAtom m382 = new StringAtom("DatabaseCompare");
		public static StringAtom z1377 = new StringAtom("Microsoft.VisualBasic.CompareMethod.Binary");
		/// <summary>
		/// TriState members appear twice: here without a namespace, and at m276, z1271 and m266
		/// with the Microsoft.VisualBasic prefix. Each spelling is its own atom, so a change to one
		/// does not carry over to the other.
		/// </summary>
		public static StringAtom m372 = new StringAtom("TriState.UseDefault");
		public static StringAtom z1367 = new StringAtom("TriState.True");
		public static StringAtom m362 = new StringAtom("TriState.False");
		public static StringAtom z1357 = new StringAtom("VariantType.Array");
		public static StringAtom m352 = new StringAtom("VariantType.Byte");
		public static StringAtom m344 = new StringAtom("VariantType.DataObject");
		public static StringAtom m336 = new StringAtom("VariantType.Boolean");
		public static StringAtom z1331 = new StringAtom("VariantType.Error");
		public static StringAtom m326 = new StringAtom("VariantType.Object");
		public static StringAtom z1321 = new StringAtom("VariantType.String");
		public static StringAtom m316 = new StringAtom("VariantType.Date");
		public static StringAtom z1311 = new StringAtom("VariantType.Decimal");
		public static StringAtom m306 = new StringAtom("VariantType.Double");
		public static StringAtom z1301 = new StringAtom("VariantType.Single");
		public static StringAtom m296 = new StringAtom("VariantType.Integer");
		public static StringAtom z1291 = new StringAtom("VariantType.Short");
		public static StringAtom m286 = new StringAtom("VariantType.Null");
		public static StringAtom z1281 = new StringAtom("VariantType.Empty");
		public static StringAtom m276 = new StringAtom("Microsoft.VisualBasic.TriState.UseDefault");
		public static StringAtom z1271 = new StringAtom("Microsoft.VisualBasic.TriState.True");
		public static StringAtom m266 = new StringAtom("Microsoft.VisualBasic.TriState.False");
		public static StringAtom m260 = new StringAtom("Microsoft.VisualBasic.TriState");
		/// <summary>
		/// The seven FirstDayOfWeek members carry the Microsoft.VisualBasic prefix here. A second
		/// set with the prefix System appears near the end of the class, and the two sets are
		/// distinct texts.
		/// </summary>
		public static StringAtom z1255 = new StringAtom("Microsoft.VisualBasic.FirstDayOfWeek.Saturday");
		public static StringAtom m250 = new StringAtom("Microsoft.VisualBasic.FirstDayOfWeek.Friday");
		public static StringAtom z1245 = new StringAtom("Microsoft.VisualBasic.FirstDayOfWeek.Thursday");
		public static StringAtom m240 = new StringAtom("Microsoft.VisualBasic.FirstDayOfWeek.Wednesday");
		public static StringAtom z1235 = new StringAtom("Microsoft.VisualBasic.FirstDayOfWeek.Tuesday");
		public static StringAtom m230 = new StringAtom("Microsoft.VisualBasic.FirstDayOfWeek.Monday");
		public static StringAtom z1225 = new StringAtom("Microsoft.VisualBasic.FirstDayOfWeek.Sunday");
		/// <summary>
		/// Each DialogResult member is stored with its full System.Windows.Forms path. The bare
		/// type path is held separately in z1179.
		/// </summary>
		public static StringAtom z1217 = new StringAtom("System.Windows.Forms.DialogResult.No");
		public static StringAtom m212 = new StringAtom("System.Windows.Forms.DialogResult.Yes");
		public static StringAtom z1207 = new StringAtom("System.Windows.Forms.DialogResult.Ignore");
		public static StringAtom m202 = new StringAtom("System.Windows.Forms.DialogResult.Retry");
		public static StringAtom z1197 = new StringAtom("System.Windows.Forms.DialogResult.Abort");
		public static StringAtom m192 = new StringAtom("System.Windows.Forms.DialogResult.Cancel");
		public static StringAtom z1187 = new StringAtom("System.Windows.Forms.DialogResult.OK");
		public static StringAtom z1181 = new StringAtom("TYPEMAPS");
		public static StringAtom z1179 = new StringAtom("System.Windows.Forms.DialogResult");
		public static StringAtom m178 = new StringAtom("ACTIVEXTOINTRINSIC");
		/// <summary>
		/// The MsgBoxStyle texts carry the enum type name but no namespace. Each one is a separate
		/// atom, one per member.
		/// </summary>
		public static StringAtom z1171 = new StringAtom("MsgBoxStyle.MsgBoxRtlReading");
		public static StringAtom m166 = new StringAtom("MsgBoxStyle.MsgBoxRight");
		public static StringAtom z1161 = new StringAtom("MsgBoxStyle.MsgBoxSetForeground");
		public static StringAtom m156 = new StringAtom("MsgBoxStyle.MsgBoxHelp");
		public static StringAtom z1151 = new StringAtom("MsgBoxStyle.SystemModal");
		public static StringAtom m146 = new StringAtom("MsgBoxStyle.ApplicationModal");
		public static StringAtom m138 = new StringAtom("MsgBoxStyle.DefaultButton3");
		public static StringAtom z1133 = new StringAtom("MsgBoxStyle.DefaultButton2");
		public static StringAtom m128 = new StringAtom("MsgBoxStyle.DefaultButton1");
		public static StringAtom z1123 = new StringAtom("MsgBoxStyle.Information");
		public static StringAtom m118 = new StringAtom("MsgBoxStyle.Exclamation");
		public static StringAtom z1113 = new StringAtom("MsgBoxStyle.Question");
		public static StringAtom m108 = new StringAtom("MsgBoxStyle.Critical");
		public static StringAtom z1103 = new StringAtom("MsgBoxStyle.RetryCancel");
		public static StringAtom m98 = new StringAtom("MsgBoxStyle.YesNo");
		public static StringAtom z193 = new StringAtom("MsgBoxStyle.YesNoCancel");
		public static StringAtom m88 = new StringAtom("MsgBoxStyle.AbortRetryIgnore");
		public static StringAtom z183 = new StringAtom("MsgBoxStyle.OKCancel");
		public static StringAtom m78 = new StringAtom("MsgBoxStyle.OKOnly");
		/// <summary>
		/// These FirstWeekOfYear texts are unqualified, unlike m1912, which holds the same Jan1
		/// member with the Microsoft.VisualBasic prefix.
		/// </summary>
		public static StringAtom z173 = new StringAtom("FirstWeekOfYear.FirstFullWeek");
		public static StringAtom m68 = new StringAtom("FirstWeekOfYear.FirstFourDays");
		public static StringAtom z163 = new StringAtom("FirstWeekOfYear.Jan1");
		/// <summary>
		/// This second set of FirstDayOfWeek texts uses the System prefix. These atoms are distinct
		/// from the Microsoft.VisualBasic-prefixed set above, even where the member names match.
		/// </summary>
		public static StringAtom m58 = new StringAtom("System.FirstDayOfWeek.Saturday");
		public static StringAtom z153 = new StringAtom("System.FirstDayOfWeek.Friday");
		public static StringAtom m48 = new StringAtom("System.FirstDayOfWeek.Thursday");
		public static StringAtom z143 = new StringAtom("System.FirstDayOfWeek.Wednesday");
		public static StringAtom m38 = new StringAtom("System.FirstDayOfWeek.Tuesday");
		public static StringAtom z133 = new StringAtom("System.FirstDayOfWeek.Monday");
		public static StringAtom m28 = new StringAtom("System.FirstDayOfWeek.Sunday");
		public static StringAtom z123 = new StringAtom("vbUseSystemDayOfWeek");
		/// <summary>
		/// This is the final field in the class. FirstWeekOfYear.System is stored unqualified,
		/// matching the three FirstWeekOfYear texts just above it.
		/// </summary>
		public static StringAtom m16 = new StringAtom("FirstWeekOfYear.System");
	}
}
