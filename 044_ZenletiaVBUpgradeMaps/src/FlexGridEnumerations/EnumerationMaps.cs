/*
 * Holds a fixed set of s-expression atoms and empty expression slots as public static fields on
 * one class, so any code can reach them without an instance. Most atoms are string leaves holding
 * fully qualified enumeration member names, each group followed by an atom holding only the
 * enclosing type name. Other atoms hold cursor, scroll-bar and text-trimming names from the
 * platform libraries, type keywords, merge-compare setting names, two integer leaves and a few
 * uppercase keywords. The 195 Compound fields start as null and nothing in this class assigns
 * them, so every reader must handle null until other code sets a slot.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.VBUpgrade.Maps.FlexGridEnumerations
{
    /// <summary>
    /// The class declares no instance fields, and serialization does not write static fields, so a
    /// serialized instance carries no data; all the atoms below stay with the running process and
    /// are rebuilt by the static initializers on load.
    /// </summary>
    [System.Serializable()]
    public class EnumerationMaps
    {
        /// <summary>
        /// Creating an instance gives access to nothing extra, since every member below is static;
        /// the constructor sets up no state and exists only so the type can be instantiated.
        /// </summary>
        public EnumerationMaps()
        {
        }

        /// <summary>
        /// The Compound slots are numbered 001 to 195 with no gaps, one per line, 195 in all. The
        /// explicit null matches the default value, so each slot is null until some other code
        /// writes to it. The fields are static and not readonly: a value written through one
        /// reference is seen by every later reader in the process, and any writer can replace it
        /// again.
        /// </summary>
        public static Compound Expression001 = null;
        public static Compound Expression002 = null;
        public static Compound Expression003 = null;
        public static Compound Expression004 = null;
        public static Compound Expression005 = null;
        public static Compound Expression006 = null;
        public static Compound Expression007 = null;
        public static Compound Expression008 = null;
        public static Compound Expression009 = null;
        public static Compound Expression010 = null;
        public static Compound Expression011 = null;
        public static Compound Expression012 = null;
        public static Compound Expression013 = null;
        public static Compound Expression014 = null;
        public static Compound Expression015 = null;
        public static Compound Expression016 = null;
        public static Compound Expression017 = null;
        public static Compound Expression018 = null;
        public static Compound Expression019 = null;
        public static Compound Expression020 = null;
        public static Compound Expression021 = null;
        public static Compound Expression022 = null;
        public static Compound Expression023 = null;
        public static Compound Expression024 = null;
        public static Compound Expression025 = null;
        public static Compound Expression026 = null;
        public static Compound Expression027 = null;
        public static Compound Expression028 = null;
        public static Compound Expression029 = null;
        public static Compound Expression030 = null;
        public static Compound Expression031 = null;
        public static Compound Expression032 = null;
        public static Compound Expression033 = null;
        public static Compound Expression034 = null;
        public static Compound Expression035 = null;
        public static Compound Expression036 = null;
        public static Compound Expression037 = null;
        public static Compound Expression038 = null;
        public static Compound Expression039 = null;
        public static Compound Expression040 = null;
        public static Compound Expression041 = null;
        public static Compound Expression042 = null;
        public static Compound Expression043 = null;
        public static Compound Expression044 = null;
        public static Compound Expression045 = null;
        public static Compound Expression046 = null;
        public static Compound Expression047 = null;
        public static Compound Expression048 = null;
        public static Compound Expression049 = null;
        public static Compound Expression050 = null;
        public static Compound Expression051 = null;
        public static Compound Expression052 = null;
        public static Compound Expression053 = null;
        public static Compound Expression054 = null;
        public static Compound Expression055 = null;
        public static Compound Expression056 = null;
        public static Compound Expression057 = null;
        public static Compound Expression058 = null;
        public static Compound Expression059 = null;
        public static Compound Expression060 = null;
        public static Compound Expression061 = null;
        public static Compound Expression062 = null;
        public static Compound Expression063 = null;
        public static Compound Expression064 = null;
        public static Compound Expression065 = null;
        public static Compound Expression066 = null;
        public static Compound Expression067 = null;
        public static Compound Expression068 = null;
        public static Compound Expression069 = null;
        public static Compound Expression070 = null;
        public static Compound Expression071 = null;
        public static Compound Expression072 = null;
        public static Compound Expression073 = null;
        public static Compound Expression074 = null;
        public static Compound Expression075 = null;
        public static Compound Expression076 = null;
        public static Compound Expression077 = null;
        public static Compound Expression078 = null;
        public static Compound Expression079 = null;
        public static Compound Expression080 = null;
        public static Compound Expression081 = null;
        public static Compound Expression082 = null;
        public static Compound Expression083 = null;
        public static Compound Expression084 = null;
        public static Compound Expression085 = null;
        public static Compound Expression086 = null;
        public static Compound Expression087 = null;
        public static Compound Expression088 = null;
        public static Compound Expression089 = null;
        public static Compound Expression090 = null;
        public static Compound Expression091 = null;
        public static Compound Expression092 = null;
        public static Compound Expression093 = null;
        public static Compound Expression094 = null;
        public static Compound Expression095 = null;
        public static Compound Expression096 = null;
        public static Compound Expression097 = null;
        public static Compound Expression098 = null;
        public static Compound Expression099 = null;
        /// <summary>
        /// The names are zero-padded to three digits, so Expression100 follows Expression099 in
        /// both declaration order and plain text order, and a new slot would continue as
        /// Expression196.
        /// </summary>
        public static Compound Expression100 = null;
        public static Compound Expression101 = null;
        public static Compound Expression102 = null;
        public static Compound Expression103 = null;
        public static Compound Expression104 = null;
        public static Compound Expression105 = null;
        public static Compound Expression106 = null;
        public static Compound Expression107 = null;
        public static Compound Expression108 = null;
        public static Compound Expression109 = null;
        public static Compound Expression110 = null;
        public static Compound Expression111 = null;
        public static Compound Expression112 = null;
        public static Compound Expression113 = null;
        public static Compound Expression114 = null;
        public static Compound Expression115 = null;
        public static Compound Expression116 = null;
        public static Compound Expression117 = null;
        public static Compound Expression118 = null;
        public static Compound Expression119 = null;
        public static Compound Expression120 = null;
        public static Compound Expression121 = null;
        public static Compound Expression122 = null;
        public static Compound Expression123 = null;
        public static Compound Expression124 = null;
        public static Compound Expression125 = null;
        public static Compound Expression126 = null;
        public static Compound Expression127 = null;
        public static Compound Expression128 = null;
        public static Compound Expression129 = null;
        public static Compound Expression130 = null;
        public static Compound Expression131 = null;
        public static Compound Expression132 = null;
        public static Compound Expression133 = null;
        public static Compound Expression134 = null;
        public static Compound Expression135 = null;
        public static Compound Expression136 = null;
        public static Compound Expression137 = null;
        public static Compound Expression138 = null;
        public static Compound Expression139 = null;
        public static Compound Expression140 = null;
        public static Compound Expression141 = null;
        public static Compound Expression142 = null;
        public static Compound Expression143 = null;
        public static Compound Expression144 = null;
        public static Compound Expression145 = null;
        public static Compound Expression146 = null;
        public static Compound Expression147 = null;
        public static Compound Expression148 = null;
        public static Compound Expression149 = null;
        public static Compound Expression150 = null;
        public static Compound Expression151 = null;
        public static Compound Expression152 = null;
        public static Compound Expression153 = null;
        public static Compound Expression154 = null;
        public static Compound Expression155 = null;
        public static Compound Expression156 = null;
        public static Compound Expression157 = null;
        public static Compound Expression158 = null;
        public static Compound Expression159 = null;
        public static Compound Expression160 = null;
        public static Compound Expression161 = null;
        public static Compound Expression162 = null;
        public static Compound Expression163 = null;
        public static Compound Expression164 = null;
        public static Compound Expression165 = null;
        public static Compound Expression166 = null;
        public static Compound Expression167 = null;
        public static Compound Expression168 = null;
        public static Compound Expression169 = null;
        public static Compound Expression170 = null;
        public static Compound Expression171 = null;
        public static Compound Expression172 = null;
        public static Compound Expression173 = null;
        public static Compound Expression174 = null;
        public static Compound Expression175 = null;
        public static Compound Expression176 = null;
        public static Compound Expression177 = null;
        public static Compound Expression178 = null;
        public static Compound Expression179 = null;
        public static Compound Expression180 = null;
        public static Compound Expression181 = null;
        public static Compound Expression182 = null;
        public static Compound Expression183 = null;
        public static Compound Expression184 = null;
        public static Compound Expression185 = null;
        public static Compound Expression186 = null;
        public static Compound Expression187 = null;
        public static Compound Expression188 = null;
        public static Compound Expression189 = null;
        public static Compound Expression190 = null;
        public static Compound Expression191 = null;
        public static Compound Expression192 = null;
        public static Compound Expression193 = null;
        public static Compound Expression194 = null;
        /// <summary>
        /// Expression195 is the last slot; the string atoms that follow are built by their
        /// initializers when the class's static fields are first initialized, unlike these slots,
        /// which stay null.
        /// </summary>
        public static Compound Expression195 = null;

        /// <summary>
        /// Static field initializers run in textual order, but no atom here reads another field, so
        /// reordering these lines changes no value. Each atom is built once and shared, so code
        /// that compares by reference sees the same object on every access.
        /// </summary>
        public static StringAtom SortFlagsIgnoreCase = new StringAtom("C1.Win.C1FlexGrid.SortFlags.IgnoreCase");
        public static StringAtom SortFlagsDescending = new StringAtom("C1.Win.C1FlexGrid.SortFlags.Descending");
        public static StringAtom SortFlagsAsDisplayed = new StringAtom("C1.Win.C1FlexGrid.SortFlags.AsDisplayed");
        public static StringAtom SortFlagsAscending = new StringAtom("C1.Win.C1FlexGrid.SortFlags.Ascending");
        public static StringAtom SortFlagsUseColSort = new StringAtom("C1.Win.C1FlexGrid.SortFlags.UseColSort");
        public static StringAtom SortFlagsNone = new StringAtom("C1.Win.C1FlexGrid.SortFlags.None");
        /// <summary>
        /// Each enumeration group ends with an atom holding the type name alone, which is the
        /// member text with its last dot segment removed, e.g.
        /// "C1.Win.C1FlexGrid.SortFlags.Ascending" drops ".Ascending" to give
        /// "C1.Win.C1FlexGrid.SortFlags".
        /// </summary>
        public static StringAtom SortFlagsType = new StringAtom("C1.Win.C1FlexGrid.SortFlags");
        /// <summary>
        /// This atom names the cursor in the System.Windows namespace rather than
        /// System.Windows.Forms; it is the only cursor atom here outside the forms namespace, so it
        /// does not belong to the cursor group closed by CursorType.
        /// </summary>
        public static StringAtom WpfCursorDefault = new StringAtom("System.Windows.Cursors.Default");
        /// <summary>
        /// The cursor atoms name static properties of the forms Cursors class, listed one per
        /// cursor with no enumeration type atom; CursorType below names the Cursor class instead.
        /// </summary>
        public static StringAtom CursorHand = new StringAtom("System.Windows.Forms.Cursors.Hand");
        public static StringAtom CursorHelp = new StringAtom("System.Windows.Forms.Cursors.Help");
        public static StringAtom CursorNo = new StringAtom("System.Windows.Forms.Cursors.No");
        /// <summary>
        /// The field name is shorter than the member it holds: its text ends in WaitCursor, the
        /// property name on the forms Cursors class.
        /// </summary>
        public static StringAtom CursorWait = new StringAtom("System.Windows.Forms.Cursors.WaitCursor");
        public static StringAtom CursorUpArrow = new StringAtom("System.Windows.Forms.Cursors.UpArrow");
        /// <summary>
        /// The field name orders the letters EW, but its text holds Cursors.SizeWE; search by text,
        /// not by field name, when looking for uses of this member.
        /// </summary>
        public static StringAtom CursorSizeEW = new StringAtom("System.Windows.Forms.Cursors.SizeWE");
        public static StringAtom CursorSizeNWSE = new StringAtom("System.Windows.Forms.Cursors.SizeNWSE");
        public static StringAtom CursorSizeNS = new StringAtom("System.Windows.Forms.Cursors.SizeNS");
        public static StringAtom CursorSizeNESW = new StringAtom("System.Windows.Forms.Cursors.SizeNESW");
        public static StringAtom CursorSizeAll = new StringAtom("System.Windows.Forms.Cursors.SizeAll");
        public static StringAtom CursorIBeam = new StringAtom("System.Windows.Forms.Cursors.IBeam");
        public static StringAtom CursorCross = new StringAtom("System.Windows.Forms.Cursors.Cross");
        public static StringAtom CursorArrow = new StringAtom("System.Windows.Forms.Cursors.Arrow");
        public static StringAtom CursorDefault = new StringAtom("System.Windows.Forms.Cursors.Default");
        /// <summary>
        /// This text is the singular Cursor class, which differs from the Cursors prefix of the
        /// atoms above by one letter; a lookup that strips the last segment of a member atom gets
        /// Cursors, not this value.
        /// </summary>
        public static StringAtom CursorType = new StringAtom("System.Windows.Forms.Cursor");
        /// <summary>
        /// The three merge-compare names here and below are bare member names with no namespace or
        /// type prefix, unlike the enumeration atoms, so they match only unqualified text.
        /// </summary>
        public static StringAtom MergeCompareTrimNoCaseName = new StringAtom("flexMCTrimNoCase");
        /// <summary>
        /// The message starts with a run of dashes followed by a sentence naming the flexMCNoCase
        /// setting, so it pairs with MergeCompareNoCaseName and can be told apart from the
        /// exact-match message by its final word.
        /// </summary>
        public static StringAtom NoCaseRuleMismatchMessage = new StringAtom("--------------Rule didn't match _PRIDALIN_VSFlexGrid.MergeCompareSettings.flexMCNoCase");
        /// <summary>
        /// Names the case-insensitive comparer class in the System.Collections namespace, which
        /// implements IComparer; together with ComparerInterfaceType it gives both the concrete
        /// class and the interface as text.
        /// </summary>
        public static StringAtom CaseInsensitiveComparerType = new StringAtom("System.Collections.CaseInsensitiveComparer");
        public static StringAtom MergeCompareNoCaseName = new StringAtom("flexMCNoCase");
        /// <summary>
        /// The constructor gets a long literal, so the value is held as 1L; IntegerZero below holds
        /// 0L in the same way. These are the only non-string atoms in the class.
        /// </summary>
        public static IntegerAtom IntegerOne = new IntegerAtom(1L);
        /// <summary>
        /// Same layout as the no-case message above, ending in flexMCExact instead, so the two
        /// messages differ only in their last segment.
        /// </summary>
        public static StringAtom ExactRuleMismatchMessage = new StringAtom("--------------Rule didn't match _PRIDALIN_VSFlexGrid.MergeCompareSettings.flexMCExact");
        /// <summary>
        /// Holds the bare name of the settings type whose members flexMCExact, flexMCNoCase and
        /// flexMCTrimNoCase appear in the other merge-compare atoms and messages.
        /// </summary>
        public static StringAtom MergeCompareSettingsName = new StringAtom("MergeCompareSettings");
        public static StringAtom MergeCompareExactName = new StringAtom("flexMCExact");
        /// <summary>
        /// Shared like IntegerOne; because the field is not readonly, assigning another atom here
        /// would change what every later reader of IntegerZero gets.
        /// </summary>
        public static IntegerAtom IntegerZero = new IntegerAtom(0L);
        /// <summary>
        /// The interface text has no generic arguments, naming the non-generic IComparer from
        /// System.Collections, the same namespace as CaseInsensitiveComparer.
        /// </summary>
        public static StringAtom ComparerInterfaceType = new StringAtom("System.Collections.IComparer");
        /// <summary>
        /// The lowercase atoms here (object, string, short, int) are C# keywords, while the
        /// capitalized ones that follow are type names such as Single, Double, DateTime, Decimal
        /// and Boolean; comparisons on these texts are only as case-sensitive as the code that
        /// reads them.
        /// </summary>
        public static StringAtom ObjectKeyword = new StringAtom("object");
        public static StringAtom StringKeyword = new StringAtom("string");
        public static StringAtom SingleTypeName = new StringAtom("Single");
        public static StringAtom ShortKeyword = new StringAtom("short");
        public static StringAtom IntKeyword = new StringAtom("int");
        /// <summary>
        /// Integer is not a C# keyword or a System type name, unlike the neighbouring capitalized
        /// atoms, so it matches only text that uses that exact word.
        /// </summary>
        public static StringAtom IntegerTypeName = new StringAtom("Integer");
        public static StringAtom DoubleTypeName = new StringAtom("Double");
        public static StringAtom DateTimeTypeName = new StringAtom("DateTime");
        public static StringAtom DecimalTypeName = new StringAtom("Decimal");
        public static StringAtom BooleanTypeName = new StringAtom("Boolean");
        /// <summary>
        /// The typeof, GetType and System.Type atoms give the C# operator, the method every object
        /// inherits, and the class both return, as three separate texts.
        /// </summary>
        public static StringAtom TypeOfKeyword = new StringAtom("typeof");
        public static StringAtom GetTypeMethodName = new StringAtom("GetType");
        public static StringAtom SystemTypeName = new StringAtom("System.Type");
        /// <summary>
        /// Border style members are split into two runs: XpThemes, Light3D and FixedSingle here,
        /// and None and Fixed3D further down, where BorderStyleEnumType closes the group. All five
        /// share the Util.BaseControls namespace rather than the grid's own.
        /// </summary>
        public static StringAtom BorderStyleXpThemes = new StringAtom("C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.XpThemes");
        public static StringAtom BorderStyleLight3D = new StringAtom("C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.Light3D");
        public static StringAtom BorderStyleFixedSingle = new StringAtom("C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.FixedSingle");
        /// <summary>
        /// This is a bare member name with no namespace, like the merge-compare names, and it sits
        /// beside the tree style atoms but carries no type prefix of its own.
        /// </summary>
        public static StringAtom OutlineBarSymbolsLeafName = new StringAtom("flexOutlineBarSymbolsLeaf");
        /// <summary>
        /// Six tree style members, in no alphabetical order, followed by TreeStyleFlagsType; the
        /// type name ends in Flags, not Enum, like SortFlags above.
        /// </summary>
        public static StringAtom TreeStyleSymbols = new StringAtom("C1.Win.C1FlexGrid.TreeStyleFlags.Symbols");
        public static StringAtom TreeStyleSimple = new StringAtom("C1.Win.C1FlexGrid.TreeStyleFlags.Simple");
        public static StringAtom TreeStyleNone = new StringAtom("C1.Win.C1FlexGrid.TreeStyleFlags.None");
        public static StringAtom TreeStyleCompleteLeaf = new StringAtom("C1.Win.C1FlexGrid.TreeStyleFlags.CompleteLeaf");
        public static StringAtom TreeStyleComplete = new StringAtom("C1.Win.C1FlexGrid.TreeStyleFlags.Complete");
        public static StringAtom TreeStyleSimpleLeaf = new StringAtom("C1.Win.C1FlexGrid.TreeStyleFlags.SimpleLeaf");
        public static StringAtom TreeStyleFlagsType = new StringAtom("C1.Win.C1FlexGrid.TreeStyleFlags");
        /// <summary>
        /// Check members come in two sets, three with a TS prefix and three without, all sharing
        /// the CheckEnum type atom that ends the group.
        /// </summary>
        public static StringAtom CheckTSUnchecked = new StringAtom("C1.Win.C1FlexGrid.CheckEnum.TSUnchecked");
        public static StringAtom CheckTSGrayed = new StringAtom("C1.Win.C1FlexGrid.CheckEnum.TSGrayed");
        public static StringAtom CheckTSChecked = new StringAtom("C1.Win.C1FlexGrid.CheckEnum.TSChecked");
        public static StringAtom CheckNone = new StringAtom("C1.Win.C1FlexGrid.CheckEnum.None");
        public static StringAtom CheckChecked = new StringAtom("C1.Win.C1FlexGrid.CheckEnum.Checked");
        public static StringAtom CheckUnchecked = new StringAtom("C1.Win.C1FlexGrid.CheckEnum.Unchecked");
        public static StringAtom CheckEnumType = new StringAtom("C1.Win.C1FlexGrid.CheckEnum");
        /// <summary>
        /// Ten text alignment members, combining Left, Center, Right or General with Top, Center or
        /// Bottom; only GeneralCenter uses General, so no other General combination is available
        /// here.
        /// </summary>
        public static StringAtom TextAlignRightBottom = new StringAtom("C1.Win.C1FlexGrid.TextAlignEnum.RightBottom");
        public static StringAtom TextAlignLeftBottom = new StringAtom("C1.Win.C1FlexGrid.TextAlignEnum.LeftBottom");
        /// <summary>
        /// The only alignment member starting with General, placed among the others rather than at
        /// an end of the group.
        /// </summary>
        public static StringAtom TextAlignGeneralCenter = new StringAtom("C1.Win.C1FlexGrid.TextAlignEnum.GeneralCenter");
        public static StringAtom TextAlignCenterBottom = new StringAtom("C1.Win.C1FlexGrid.TextAlignEnum.CenterBottom");
        public static StringAtom TextAlignLeftCenter = new StringAtom("C1.Win.C1FlexGrid.TextAlignEnum.LeftCenter");
        public static StringAtom TextAlignCenterCenter = new StringAtom("C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter");
        public static StringAtom TextAlignRightCenter = new StringAtom("C1.Win.C1FlexGrid.TextAlignEnum.RightCenter");
        public static StringAtom TextAlignRightTop = new StringAtom("C1.Win.C1FlexGrid.TextAlignEnum.RightTop");
        public static StringAtom TextAlignCenterTop = new StringAtom("C1.Win.C1FlexGrid.TextAlignEnum.CenterTop");
        public static StringAtom TextAlignLeftTop = new StringAtom("C1.Win.C1FlexGrid.TextAlignEnum.LeftTop");
        public static StringAtom TextAlignEnumType = new StringAtom("C1.Win.C1FlexGrid.TextAlignEnum");
        /// <summary>
        /// Eleven image alignment members: the nine position combinations of Left, Center and Right
        /// with Top, Center and Bottom, plus Tile and Stretch, which have no position part.
        /// </summary>
        public static StringAtom ImageAlignTile = new StringAtom("C1.Win.C1FlexGrid.ImageAlignEnum.Tile");
        public static StringAtom ImageAlignStretch = new StringAtom("C1.Win.C1FlexGrid.ImageAlignEnum.Stretch");
        public static StringAtom ImageAlignRightBottom = new StringAtom("C1.Win.C1FlexGrid.ImageAlignEnum.RightBottom");
        public static StringAtom ImageAlignRightCenter = new StringAtom("C1.Win.C1FlexGrid.ImageAlignEnum.RightCenter");
        public static StringAtom ImageAlignRightTop = new StringAtom("C1.Win.C1FlexGrid.ImageAlignEnum.RightTop");
        public static StringAtom ImageAlignCenterBottom = new StringAtom("C1.Win.C1FlexGrid.ImageAlignEnum.CenterBottom");
        public static StringAtom ImageAlignCenterCenter = new StringAtom("C1.Win.C1FlexGrid.ImageAlignEnum.CenterCenter");
        public static StringAtom ImageAlignCenterTop = new StringAtom("C1.Win.C1FlexGrid.ImageAlignEnum.CenterTop");
        public static StringAtom ImageAlignLeftBottom = new StringAtom("C1.Win.C1FlexGrid.ImageAlignEnum.LeftBottom");
        public static StringAtom ImageAlignLeftCenter = new StringAtom("C1.Win.C1FlexGrid.ImageAlignEnum.LeftCenter");
        public static StringAtom ImageAlignLeftTop = new StringAtom("C1.Win.C1FlexGrid.ImageAlignEnum.LeftTop");
        public static StringAtom ImageAlignEnumType = new StringAtom("C1.Win.C1FlexGrid.ImageAlignEnum");
        /// <summary>
        /// Four freezing members covering none, rows, columns and both, closed by
        /// AllowFreezingEnumType.
        /// </summary>
        public static StringAtom AllowFreezingBoth = new StringAtom("C1.Win.C1FlexGrid.AllowFreezingEnum.Both");
        public static StringAtom AllowFreezingRows = new StringAtom("C1.Win.C1FlexGrid.AllowFreezingEnum.Rows");
        public static StringAtom AllowFreezingColumns = new StringAtom("C1.Win.C1FlexGrid.AllowFreezingEnum.Columns");
        public static StringAtom AllowFreezingNone = new StringAtom("C1.Win.C1FlexGrid.AllowFreezingEnum.None");
        public static StringAtom AllowFreezingEnumType = new StringAtom("C1.Win.C1FlexGrid.AllowFreezingEnum");
        /// <summary>
        /// Three text effect members, Raised, Inset and Flat, closed by TextEffectEnumType.
        /// </summary>
        public static StringAtom TextEffectRaised = new StringAtom("C1.Win.C1FlexGrid.TextEffectEnum.Raised");
        public static StringAtom TextEffectInset = new StringAtom("C1.Win.C1FlexGrid.TextEffectEnum.Inset");
        public static StringAtom TextEffectFlat = new StringAtom("C1.Win.C1FlexGrid.TextEffectEnum.Flat");
        public static StringAtom TextEffectEnumType = new StringAtom("C1.Win.C1FlexGrid.TextEffectEnum");
        /// <summary>
        /// Only two key action members appear, None and MoveAcross, so any other member of that
        /// enumeration has no atom in this class.
        /// </summary>
        public static StringAtom KeyActionNone = new StringAtom("C1.Win.C1FlexGrid.KeyActionEnum.None");
        public static StringAtom KeyActionMoveAcross = new StringAtom("C1.Win.C1FlexGrid.KeyActionEnum.MoveAcross");
        public static StringAtom KeyActionEnumType = new StringAtom("C1.Win.C1FlexGrid.KeyActionEnum");
        /// <summary>
        /// Two subtotal positions, below and above the data, closed by SubtotalPositionEnumType.
        /// </summary>
        public static StringAtom SubtotalPositionBelowData = new StringAtom("C1.Win.C1FlexGrid.SubtotalPositionEnum.BelowData");
        public static StringAtom SubtotalPositionAboveData = new StringAtom("C1.Win.C1FlexGrid.SubtotalPositionEnum.AboveData");
        public static StringAtom SubtotalPositionEnumType = new StringAtom("C1.Win.C1FlexGrid.SubtotalPositionEnum");
        /// <summary>
        /// Three button display members, WithFocus, WhenEditing and Always, closed by
        /// ShowButtonsEnumType.
        /// </summary>
        public static StringAtom ShowButtonsWithFocus = new StringAtom("C1.Win.C1FlexGrid.ShowButtonsEnum.WithFocus");
        public static StringAtom ShowButtonsWhenEditing = new StringAtom("C1.Win.C1FlexGrid.ShowButtonsEnum.WhenEditing");
        public static StringAtom ShowButtonsAlways = new StringAtom("C1.Win.C1FlexGrid.ShowButtonsEnum.Always");
        public static StringAtom ShowButtonsEnumType = new StringAtom("C1.Win.C1FlexGrid.ShowButtonsEnum");
        /// <summary>
        /// Four selection modes, ListBox, Default, Row and Column, closed by SelectionModeEnumType.
        /// </summary>
        public static StringAtom SelectionModeListBox = new StringAtom("C1.Win.C1FlexGrid.SelectionModeEnum.ListBox");
        public static StringAtom SelectionModeDefault = new StringAtom("C1.Win.C1FlexGrid.SelectionModeEnum.Default");
        public static StringAtom SelectionModeRow = new StringAtom("C1.Win.C1FlexGrid.SelectionModeEnum.Row");
        public static StringAtom SelectionModeColumn = new StringAtom("C1.Win.C1FlexGrid.SelectionModeEnum.Column");
        public static StringAtom SelectionModeEnumType = new StringAtom("C1.Win.C1FlexGrid.SelectionModeEnum");
        /// <summary>
        /// The scroll-bar atoms come from the forms library rather than the grid, with four members
        /// and ScrollBarsType naming the enumeration itself.
        /// </summary>
        public static StringAtom ScrollBarsVertical = new StringAtom("System.Windows.Forms.ScrollBars.Vertical");
        public static StringAtom ScrollBarsNone = new StringAtom("System.Windows.Forms.ScrollBars.None");
        public static StringAtom ScrollBarsHorizontal = new StringAtom("System.Windows.Forms.ScrollBars.Horizontal");
        public static StringAtom ScrollBarsBoth = new StringAtom("System.Windows.Forms.ScrollBars.Both");
        public static StringAtom ScrollBarsType = new StringAtom("System.Windows.Forms.ScrollBars");
        /// <summary>
        /// Seven merging members, including three Restrict variants, closed by
        /// AllowMergingEnumType.
        /// </summary>
        public static StringAtom AllowMergingSpill = new StringAtom("C1.Win.C1FlexGrid.AllowMergingEnum.Spill");
        public static StringAtom AllowMergingRestrictRows = new StringAtom("C1.Win.C1FlexGrid.AllowMergingEnum.RestrictRows");
        public static StringAtom AllowMergingRestrictCols = new StringAtom("C1.Win.C1FlexGrid.AllowMergingEnum.RestrictCols");
        public static StringAtom AllowMergingRestrictAll = new StringAtom("C1.Win.C1FlexGrid.AllowMergingEnum.RestrictAll");
        public static StringAtom AllowMergingNone = new StringAtom("C1.Win.C1FlexGrid.AllowMergingEnum.None");
        public static StringAtom AllowMergingFree = new StringAtom("C1.Win.C1FlexGrid.AllowMergingEnum.Free");
        public static StringAtom AllowMergingFixedOnly = new StringAtom("C1.Win.C1FlexGrid.AllowMergingEnum.FixedOnly");
        public static StringAtom AllowMergingEnumType = new StringAtom("C1.Win.C1FlexGrid.AllowMergingEnum");
        /// <summary>
        /// Three highlight members, WithFocus, Never and Always, closed by HighLightEnumType; the
        /// type name capitalizes the L in HighLight.
        /// </summary>
        public static StringAtom HighLightWithFocus = new StringAtom("C1.Win.C1FlexGrid.HighLightEnum.WithFocus");
        public static StringAtom HighLightNever = new StringAtom("C1.Win.C1FlexGrid.HighLightEnum.Never");
        public static StringAtom HighLightAlways = new StringAtom("C1.Win.C1FlexGrid.HighLightEnum.Always");
        public static StringAtom HighLightEnumType = new StringAtom("C1.Win.C1FlexGrid.HighLightEnum");
        /// <summary>
        /// Six focus rectangle styles, closed by FocusRectEnumType.
        /// </summary>
        public static StringAtom FocusRectSolid = new StringAtom("C1.Win.C1FlexGrid.FocusRectEnum.Solid");
        public static StringAtom FocusRectRaised = new StringAtom("C1.Win.C1FlexGrid.FocusRectEnum.Raised");
        public static StringAtom FocusRectNone = new StringAtom("C1.Win.C1FlexGrid.FocusRectEnum.None");
        public static StringAtom FocusRectLight = new StringAtom("C1.Win.C1FlexGrid.FocusRectEnum.Light");
        public static StringAtom FocusRectInset = new StringAtom("C1.Win.C1FlexGrid.FocusRectEnum.Inset");
        public static StringAtom FocusRectHeavy = new StringAtom("C1.Win.C1FlexGrid.FocusRectEnum.Heavy");
        public static StringAtom FocusRectEnumType = new StringAtom("C1.Win.C1FlexGrid.FocusRectEnum");
        /// <summary>
        /// Three text trimming members from System.Drawing, closed by StringTrimmingType; the atoms
        /// hold only these three members.
        /// </summary>
        public static StringAtom StringTrimmingNone = new StringAtom("System.Drawing.StringTrimming.None");
        public static StringAtom StringTrimmingEllipsisPath = new StringAtom("System.Drawing.StringTrimming.EllipsisPath");
        public static StringAtom StringTrimmingEllipsisCharacter = new StringAtom("System.Drawing.StringTrimming.EllipsisCharacter");
        public static StringAtom StringTrimmingType = new StringAtom("System.Drawing.StringTrimming");
        /// <summary>
        /// Second run of border style members; BorderStyleEnumType two lines down closes both this
        /// run and the earlier XpThemes, Light3D and FixedSingle atoms.
        /// </summary>
        public static StringAtom BorderStyleNone = new StringAtom("C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.None");
        public static StringAtom BorderStyleFixed3D = new StringAtom("C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.Fixed3D");
        public static StringAtom BorderStyleEnumType = new StringAtom("C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum");
        /// <summary>
        /// Three search members, None, FromTop and FromCursor, closed by AutoSearchEnumType.
        /// </summary>
        public static StringAtom AutoSearchNone = new StringAtom("C1.Win.C1FlexGrid.AutoSearchEnum.None");
        public static StringAtom AutoSearchFromTop = new StringAtom("C1.Win.C1FlexGrid.AutoSearchEnum.FromTop");
        public static StringAtom AutoSearchFromCursor = new StringAtom("C1.Win.C1FlexGrid.AutoSearchEnum.FromCursor");
        public static StringAtom AutoSearchEnumType = new StringAtom("C1.Win.C1FlexGrid.AutoSearchEnum");
        /// <summary>
        /// Five resizing members; unlike the other groups, the type atom for these does not follow
        /// at once but comes after the keyword atoms below.
        /// </summary>
        public static StringAtom AllowResizingRows = new StringAtom("C1.Win.C1FlexGrid.AllowResizingEnum.Rows");
        public static StringAtom AllowResizingNone = new StringAtom("C1.Win.C1FlexGrid.AllowResizingEnum.None");
        public static StringAtom AllowResizingColumns = new StringAtom("C1.Win.C1FlexGrid.AllowResizingEnum.Columns");
        public static StringAtom AllowResizingBothUniform = new StringAtom("C1.Win.C1FlexGrid.AllowResizingEnum.BothUniform");
        public static StringAtom AllowResizingBoth = new StringAtom("C1.Win.C1FlexGrid.AllowResizingEnum.Both");
        /// <summary>
        /// TYPEMAPS, INHERITANCE and ACTIVEXTOINTRINSIC are all uppercase with no dots, so they
        /// cannot collide with any of the qualified names above.
        /// </summary>
        public static StringAtom TypeMapsKeyword = new StringAtom("TYPEMAPS");
        /// <summary>
        /// A bare identifier starting with an underscore, with no namespace; it is stored exactly
        /// as written, including the underscores.
        /// </summary>
        public static StringAtom ControlExtenderIntrinsicName = new StringAtom("_VbControlExtender_Intrinsic");
        public static StringAtom InheritanceKeyword = new StringAtom("INHERITANCE");
        /// <summary>
        /// Closes the AllowResizing group begun above, despite the two keyword atoms placed between
        /// the members and this type name.
        /// </summary>
        public static StringAtom AllowResizingEnumType = new StringAtom("C1.Win.C1FlexGrid.AllowResizingEnum");
        public static StringAtom ActiveXToIntrinsicKeyword = new StringAtom("ACTIVEXTOINTRINSIC");
        /// <summary>
        /// The last atom in the class; it holds a string with no characters, unlike every other
        /// string atom here.
        /// </summary>
        public static StringAtom EmptyText = new StringAtom("");
    }
}
