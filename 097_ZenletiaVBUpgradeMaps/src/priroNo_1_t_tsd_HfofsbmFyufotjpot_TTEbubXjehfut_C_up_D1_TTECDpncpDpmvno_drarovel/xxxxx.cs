/*
 * Keeps a fixed vocabulary of parse atoms and a set of Compound slots as public static fields of
 * one class that has no methods of its own. The string atoms wrap member names, dotted property
 * paths, fully qualified grid, list and Windows Forms type and enum names, and a few upper-case
 * keys. The integer atoms wrap -1 and the values 0 through 3. The atom fields get their values
 * from initializers when the type is initialized, while the Compound fields are only declared
 * here. Code elsewhere reaches both groups through the type name and shares them.
 */
namespace Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_up_D1_TTECDpncpDpmvno_drarovel {
    #pragma warning disable 0169, 0219
	/// <summary>
	/// Marks the type for runtime serialization. Serializers of that kind write instance fields
	/// only, and every field here is static. A serialized instance therefore carries none of these
	/// atoms or compounds, and deserializing one restores nothing into them.
	/// </summary>
	[System.Serializable]
	public class xxxxx {
        /// <summary>
        /// Initializers run top to bottom in declaration order as one type initializer. A later
        /// initializer could read an earlier atom, but one that read a later field would still see
        /// null. None of these fields is readonly, so storing a new atom in one replaces it for
        /// every reader for the rest of the process. This class takes no lock around such writes.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TopAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Top");
		/// <summary>
		/// If any constructor call in these initializers throws, the whole type initializer fails.
		/// The first access then raises TypeInitializationException, and later accesses in the same
		/// application domain raise it again. A bad argument to one atom therefore makes every
		/// field of the class unreachable, the Compound fields included.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom HasHeadBackColorAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("HasHeadBackColor");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FieldLenAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FieldLen");
		/// <summary>
		/// Text is held exactly as written, so case, dots and spaces all count wherever an atom's
		/// string is compared. DataType and FieldLen are single words with no owner or path in
		/// front of them.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DataTypeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DataType");
        /// <summary>
        /// This atom and C1DataColumnAtom further down both end in the short type name
        /// C1DataColumn, but under two different namespaces: C1List here and C1TrueDBGrid there.
        /// The field names differ only by the word Type, so pick between them by the full string
        /// they hold, not by the short name.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom C1DataColumnTypeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1List.C1DataColumn");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TagAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Tag");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TabIndexAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TabIndex");
        /// <summary>
        /// ClearItems, Focus, ListCount and MaxDropDownItems are bare member names. None of these
        /// strings carries an owner type or a dotted path.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ClearItemsAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ClearItems");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FocusAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Focus");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ListCountAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ListCount");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MaxDropDownItemsAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MaxDropDownItems");
		/// <summary>
		/// The only negative integer atom. The other integer atoms hold 3, 2, 1 and 0. The value is
		/// passed to the IntegerAtom constructor as a literal int, so editing it changes the one
		/// shared instance that every reader of this field receives.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom MinusOneAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(-1);
		/// <summary>
		/// FindStringExact, Enabled and DroppedDown follow the same bare-name pattern as the list
		/// members above. Each is its own atom instance, even where two fields might hold equal
		/// text.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FindStringExactAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FindStringExact");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EnabledAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Enabled");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DroppedDownAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DroppedDown");
        /// <summary>
        /// A dotted path made of OddRowStyle and ForeColor, each of which also has its own atom
        /// further down (OddRowStyleAtom, ForeColorAtom). The path is one literal string, not built
        /// from those two atoms, so editing either piece leaves this text unchanged.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OddRowForeColorAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OddRowStyle.ForeColor");
        /// <summary>
        /// Same shape as OddRowForeColorAtom with EvenRowStyle as the first segment. The two
        /// strings differ only in that word, so swapping the field names would flip odd and even
        /// without any compile error.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EvenRowForeColorAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("EvenRowStyle.ForeColor");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom InsertItemAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("InsertItem");
        /// <summary>
        /// Add and AddItem, Insert and InsertItem, and Clear and ClearItems each exist as separate
        /// atoms. Under an exact comparison the shorter name never matches the longer one, so each
        /// pair needs its own field.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AddItemAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AddItem");
        /// <summary>
        /// A fully qualified type name in the same C1List namespace as C1DataColumnTypeAtom. Like
        /// every type-name atom here, it is plain text and not resolved to a Type object by this
        /// class.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom C1ComboTypeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1List.C1Combo");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ToStringAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ToString");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ColAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Col");
        /// <summary>
        /// SelectionStart and SelectionLength share the Selection prefix but are separate strings.
        /// A prefix match on Selection would hit both of them.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SelectionStartAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SelectionStart");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SelectionLengthAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SelectionLength");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EditActiveAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("EditActive");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ActiveCellAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ActiveCell");
        /// <summary>
        /// The tilde between VB and TwipsToPixelsY means this text is neither a valid .NET
        /// identifier nor a dotted member path. It cannot be confused with any other atom here, and
        /// any match on it has to use the whole string, tilde included.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TwipsToPixelsYAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VB~TwipsToPixelsY");
        /// <summary>
        /// Written as a full dotted method path, System.Convert.ToInt32, whereas ToStringAtom holds
        /// a bare method name. Both forms sit side by side in this class, so each string has to
        /// stay in the exact form its reader expects.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ToInt32Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Convert.ToInt32");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RowHeightAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RowHeight");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RowAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Row");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RecordSelectorsAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RecordSelectors");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PageHeaderStyleAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PageHeaderStyle");
        /// <summary>
        /// Lower-case name, while NameAtom further down holds Name with a capital N. Under an
        /// ordinal, case-sensitive comparison these are two different keys, and neither can stand
        /// in for the other.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NameLowerAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("name");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ChangeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Change");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FontHelperAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FontHelper");
        /// <summary>
        /// PageFooterStyle and PrintInfo sit next to PageHeaderStyle a few fields up. Each is a
        /// single bare segment with no dot.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PageFooterStyleAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PageFooterStyle");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PrintInfoAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PrintInfo");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LeftAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Left");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom HelpContextIdAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("HelpContextID");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom HeightAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Height");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom HeadLinesAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("HeadLines");
        /// <summary>
        /// A dotted path whose two segments, HeadingStyle and Font, also exist as standalone atoms
        /// (HeadingStyleAtom, FontAtom). As with the row-colour paths, the joined string is a
        /// separate literal.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom HeadingStyleFontAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("HeadingStyle.Font");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GroupHeadersAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GroupHeaders");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OddRowStyleAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OddRowStyle");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EvenRowStyleAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("EvenRowStyle");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom HeadingStyleAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("HeadingStyle");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ForeColorAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ForeColor");
        /// <summary>
        /// CaptionStyle alone. CaptionHorizontalAlignmentAtom holds this same word followed by a
        /// dot and HorizontalAlignment.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CaptionStyleAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CaptionStyle");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FontAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Font");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FirstRowAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FirstRow");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DataModeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DataMode");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ColumnHeadersAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ColumnHeaders");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ColsAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Cols");
        /// <summary>
        /// Its last segment, HorizontalAlignment, recurs in StyleHorizontalAlignmentAtom and
        /// HeadingStyleHorizontalAlignmentAtom. The three strings differ only in the style path
        /// before that segment.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CaptionHorizontalAlignmentAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CaptionStyle.HorizontalAlignment");
        /// <summary>
        /// These two hold full enum member names with no leading space. BorderStyleNoneSpacedAtom
        /// and BorderStyleFixedSingleSpacedAtom hold the same text after one leading space. The
        /// pairs are different strings, so a lookup made with one will not find an entry keyed by
        /// the other.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BorderStyleNoneAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.BorderStyle.None");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BorderStyleFixedSingleAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.BorderStyle.FixedSingle");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BorderStyleAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BorderStyle");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BookmarkAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Bookmark");
        /// <summary>
        /// Each BackColor path is declared directly above a one-word atom, BackColorOdd and
        /// BackColorEven. Nothing in this class links a path to the word beside it; they are only
        /// placed next to each other.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OddRowBackColorAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OddRowStyle.BackColor");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BackColorOddAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BackColorOdd");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EvenRowBackColorAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("EvenRowStyle.BackColor");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BackColorEvenAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BackColorEven");
        /// <summary>
        /// The four BevelColor atoms, like the other bare names, carry no owner or type prefix.
        /// They differ only in their last word: Shadow, Highlight, Frame and Face.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BevelColorShadowAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BevelColorShadow");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BevelColorHighlightAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BevelColorHighlight");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BevelColorFrameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BevelColorFrame");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BevelColorFaceAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BevelColorFace");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ColorConstantsAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ColorConstants");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BackColorAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BackColor");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AllowUpdateAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AllowUpdate");
        /// <summary>
        /// Two members of RowSizingEnum, written as complete dotted names with no leading space.
        /// This matches the unspaced AlignHorzEnum and BorderStyle atoms but not their spaced
        /// twins.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RowSizingNoneAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.RowSizingEnum.None");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RowSizingAllRowsAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.RowSizingEnum.AllRows");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AllowRowSizingAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AllowRowSizing");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AllowDeleteAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AllowDelete");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AllowColumnSwappingAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AllowColumnSwapping");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AllowColumnShrinkingAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AllowColumnShrinking");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AllowSizingAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AllowSizing");
        /// <summary>
        /// iteration_DCol mixes lower case with an underscore, unlike the Pascal-case member names
        /// around it. The class gives it no other spelling, so its text must stay exact.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IterationDColAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("iteration_DCol");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AllowColumnSizingAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AllowColumnSizing");
        /// <summary>
        /// match-case! holds a hyphen and a trailing exclamation mark, characters no .NET
        /// identifier can contain. It therefore cannot equal any of the member, type or enum names
        /// elsewhere in this class.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MatchCaseAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("match-case!");
        /// <summary>
        /// ssRelocateAnywhere, ssRelocateNotAllowed and ssRelocateWithinGroup are spread among the
        /// Allow atoms rather than declared together. Searching for the ssRelocate prefix finds all
        /// three.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RelocateAnywhereAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ssRelocateAnywhere");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AllowColumnMovingAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AllowColumnMoving");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RelocateNotAllowedAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ssRelocateNotAllowed");
        /// <summary>
        /// AllowColMove appears bare here and again as the last segment of the long dotted path in
        /// WinTrueDbGridAllowColMoveAtom. They are two separate strings: one is not built from the
        /// other, and they never compare equal.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AllowColMoveAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AllowColMove");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AllowAddNewAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AllowAddNew");
        /// <summary>
        /// The grid's fully qualified type name. The namespace part of this string also opens the
        /// style, column, collection and enum type names further down.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TrueDbGridTypeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.C1TrueDBGrid");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RelocateWithinGroupAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ssRelocateWithinGroup");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom WinTrueDbGridAllowColMoveAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.C1WinTrueDBGrid.AllowColMove");
        /// <summary>
        /// These three strings begin with a space before C1. The unspaced forms sit lower down in
        /// AlignHorzCenterEnumAtom, AlignHorzFarEnumAtom and AlignHorzNearEnumAtom. Trimming makes
        /// the pairs equal, but a plain comparison does not, so keep the spaced and unspaced fields
        /// apart when choosing one.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AlignHorzFarAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(" C1.Win.C1TrueDBGrid.AlignHorzEnum.Far");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AlignHorzNearAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(" C1.Win.C1TrueDBGrid.AlignHorzEnum.Near");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AlignHorzCenterAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(" C1.Win.C1TrueDBGrid.AlignHorzEnum.Center");
        /// <summary>
        /// The enum type name alone, without a member. Appending a dot and a member name gives each
        /// member atom's text: "C1.Win.C1TrueDBGrid.AlignHorzEnum" plus ".Near" equals
        /// AlignHorzNearEnumAtom's string, and putting one space in front gives AlignHorzNearAtom's
        /// string.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AlignHorzEnumAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.AlignHorzEnum");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BorderStyleNoneSpacedAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(" System.Windows.Forms.BorderStyle.None");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BorderStyleFixedSingleSpacedAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(" System.Windows.Forms.BorderStyle.FixedSingle");
        /// <summary>
        /// The same rule holds for this type name. "System.Windows.Forms.BorderStyle" plus ".None"
        /// equals BorderStyleNoneAtom's text, and one leading space more gives
        /// BorderStyleNoneSpacedAtom's text.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BorderStyleTypeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.BorderStyle");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StylesAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Styles");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Name");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StyleTypeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.Style");
        /// <summary>
        /// styleTemp starts in lower case, as tempVar does below, unlike the Pascal-case member
        /// names around it. The case is part of the text.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StyleTempAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("styleTemp");
        /// <summary>
        /// GridStyleCollection, Style and C1DisplayColumn are type names under the same grid
        /// namespace as the grid itself. Each is held as one full dotted string.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GridStyleCollectionAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.GridStyleCollection");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ClearAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Clear");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ColumnNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ColumnName");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AddAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Add");
        /// <summary>
        /// Rebind, Visible, IndexOf and RemoveAt are bare member names of the same kind as Clear
        /// and Add above. Their order in the class has no effect beyond initialization order.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RebindAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Rebind");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VisibleAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Visible");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IndexOfAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("IndexOf");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RemoveAtAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RemoveAt");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DisplayColumnTypeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.C1DisplayColumn");
        /// <summary>
        /// System.String is the only type-name atom from the System namespace that names a type,
        /// not an enum.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StringTypeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.String");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetTypeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetType");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom InsertAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Insert");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TempVarAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("tempVar");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ColumnAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Column");
        /// <summary>
        /// Count and ListCount are different strings. Count is not a suffix match for ListCount
        /// under exact comparison, so each needs its own field.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CountAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Count");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ItemAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Item");
        /// <summary>
        /// DEFAULTPROPERTIES is one of four all-upper-case atoms, with TYPEMAPS, INHERITANCE and
        /// ACTIVEXTOINTRINSIC. Their case alone sets them apart from every member name in this
        /// class.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DefaultPropertiesAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DEFAULTPROPERTIES");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DataColumnCollectionTypeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.C1DataColumnCollection");
        /// <summary>
        /// CellText, Width, Value, Text, Style and Locked are bare one-word names. Text and
        /// CellText differ by a prefix, and Style differs from StyleAtom's neighbours only by the
        /// missing path.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CellTextAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CellText");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom WidthAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Width");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ValueAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Value");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TextAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Text");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StyleAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Style");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LockedAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Locked");
        /// <summary>
        /// CaptionAlignment is a bare name. The ss-prefixed atoms that follow are separate
        /// caption-alignment strings of their own.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CaptionAlignmentAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CaptionAlignment");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ColCapAlignUseColumnAlignmentAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ssColCapAlignUseColumnAlignment");
        /// <summary>
        /// Integer atoms holding 3, 2, 1 and 0 appear in that descending order, each directly after
        /// an ss-prefixed caption-alignment name. This class sets only the declaration order;
        /// nothing here ties a number to a name.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom CenterAlignValueAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(3);
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ColCapAlignCenterAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ssColCapAlignCenter");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ColCapAlignRightAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ssColCapAlignRightJustify");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ColCapAlignLeftAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ssColCapAlignLeftJustify");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CaptionAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Caption");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AlignmentAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Alignment");
        /// <summary>
        /// Unspaced enum member name, the twin of AlignHorzCenterAtom without its leading blank.
        /// The Far and Near pairs below follow the same pattern.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AlignHorzCenterEnumAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.AlignHorzEnum.Center");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CaptionAlignmentCenterAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ssCaptionAlignmentCenter");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom TwoValueAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(2);
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AlignHorzFarEnumAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.AlignHorzEnum.Far");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CaptionAlignmentRightAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ssCaptionAlignmentRight");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom OneValueAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(1);
        /// <summary>
        /// Style.HorizontalAlignment differs from HeadingStyleHorizontalAlignmentAtom only by the
        /// missing Heading prefix. A suffix search on Style.HorizontalAlignment would match both
        /// strings.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StyleHorizontalAlignmentAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Style.HorizontalAlignment");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AlignHorzNearEnumAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.AlignHorzEnum.Near");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom HeadingStyleHorizontalAlignmentAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("HeadingStyle.HorizontalAlignment");
        /// <summary>
        /// DisplayColumns and Splits are bare plural names. DisplayColumns differs from the type
        /// name in DisplayColumnTypeAtom by case, plurality and the missing C1 prefix and
        /// namespace.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DisplayColumnsAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DisplayColumns");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SplitsAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Splits");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CaptionAlignmentLeftAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ssCaptionAlignmentLeft");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom ZeroValueAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(0);
        /// <summary>
        /// Columns, Column, ColumnName and DisplayColumns are four distinct strings. Columns and
        /// Column differ by one letter, so picking the wrong field silently changes the key.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ColumnsAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Columns");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TypeMapsAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TYPEMAPS");
        /// <summary>
        /// _VbControlExtender_Intrinsic begins with an underscore and joins its words with another
        /// one, a form found nowhere else among these atoms.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbControlExtenderIntrinsicAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("_VbControlExtender_Intrinsic");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom InheritanceAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("INHERITANCE");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom C1DataColumnAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.C1DataColumn");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ActiveXToIntrinsicAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ACTIVEXTOINTRINSIC");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EmptyStringAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("");
        /// <summary>
        /// The Compound fields have no initializer, so each starts as null, the default for a
        /// reference type, and stays null until some code stores a Compound in it. Reading a member
        /// or calling a method through one before then throws NullReferenceException. The fields
        /// are static and not readonly, so one assignment is seen by every user of the class.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap2376;
        /// <summary>
        /// The number in each Compound name is part of the identifier only. Nothing in this class
        /// orders, parses or looks up fields by it, and the declarations are not sorted by that
        /// number.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap12351;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap2332;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap12323;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap12319;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap12315;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap2310;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap12305;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap2300;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap12291;
        /// <summary>
        /// CompoundMap12285, CompoundMap12283 and CompoundMap12281 differ only in one digit. All of
        /// them share one type, so mixing two of them up reads or writes the wrong slot without a
        /// compile error.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap12285;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap12283;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap12281;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap12157;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap2156;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap12143;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap12135;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap2116;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap12115;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap2088;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap12071;
        /// <summary>
        /// The four fields from CompoundMap2056 down to CompoundMap2044 form a run whose numbers
        /// fall by four each time. The pattern means nothing to the code, and each field is
        /// independent.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap2056;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap2052;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap2048;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap2044;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap12033;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap2026;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap2012;
        /// <summary>
        /// CompoundMap11985, CompoundMap11983 and CompoundMap11981 are three separate slots.
        /// Assigning one leaves the others null.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap11985;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap11983;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap11981;
        /// <summary>
        /// CompoundMap1896 here and CompoundMap1897 further down are separate fields whose names
        /// differ by one digit, as are CompoundMap11895 and CompoundMap1895. Each holds its own
        /// reference.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap1900;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap1898;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap1896;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap11895;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap11869;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap11841;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap11839;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap1774;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap11767;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap1758;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap11753;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap1728;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap11699;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap11691;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap11681;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap11679;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap1670;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap1666;
		/// <summary>
		/// Tab or space indentation on these declarations has no effect. Every Compound field has
		/// the same modifiers and type.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap11661;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap1656;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap11651;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap1646;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap11641;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap1626;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap11605;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap1596;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap11589;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap11587;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap1578;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap11573;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap1568;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap11555;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap1546;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap11545;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap11529;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap11519;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap11517;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap11515;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap1506;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap11497;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap1492;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap11489;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap1478;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap11463;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap11447;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap11429;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap1418;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap11413;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap1408;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap11403;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap1398;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap1392;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap11387;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap11381;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap1366;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap11357;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap1352;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap11347;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap11337;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap1334;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap11333;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap11331;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap11327;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap1316;
        /// <summary>
        /// CompoundMap1228, CompoundMap1226 and CompoundMap1224 lie close to CompoundMap1217
        /// further down in number, but they are unrelated declarations. Only exact names matter.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap1250;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap11235;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap1228;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap1226;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap1224;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap11185;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap11181;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap11177;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap1172;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap1170;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap1168;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap1130;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap11117;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap11115;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap11113;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap1074;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap11069;
		/// <summary>
		/// The run from CompoundMap1064 down to CompoundMap1000 holds nine fields. Nothing in this
		/// class treats them as a group or iterates over them.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap1064;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap1058;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap1056;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap1054;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap11015;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap1010;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap1004;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap1002;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap1000;
		/// <summary>
		/// CompoundMap946 is followed by CompoundMap1945 and CompoundMap1939. Like CompoundMap934
		/// and CompoundMap928, these names differ from one another only in a leading digit or a
		/// last digit.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap946;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap1945;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap1939;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap934;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap928;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap1897;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap1895;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap1893;
		/// <summary>
		/// From CompoundMap854 down to CompoundMap786, names with three and four digits alternate,
		/// for example CompoundMap810 beside CompoundMap1809. A search for a short number can match
		/// inside a longer name.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap854;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap844;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap818;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap816;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap814;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap812;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap810;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap1809;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap1807;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap804;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap802;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap1799;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap1797;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap1795;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap1789;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap786;
        /// <summary>
        /// CompoundMap1719 sits directly above CompoundMap716, CompoundMap714 and CompoundMap712. A
        /// prefix search for CompoundMap71 would return all four.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap1719;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap716;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap714;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap712;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap568;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap548;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap1539;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap1431;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap402;
		/// <summary>
		/// CompoundMap1217 and CompoundMap192 through CompoundMap143 close the list. Adding a new
		/// Compound field here leaves the atom initializers untouched, because Compound fields
		/// carry no initializer and do not join the type initializer.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap1217;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap192;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap176;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap160;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap158;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap156;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap154;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap152;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap86;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap50;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap147;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap143;
		#pragma warning restore 0169, 0219
	}
}
