/*
 * Keeps a shared table of parser atoms as public static fields. It has StringAtom fields built
 * once from string literals (bare property and method names, dotted member paths, fully qualified
 * type and enum member names, and a few upper-case or symbol-like words), four IntegerAtom fields
 * holding 3, 2, 1 and 0, and a long run of Compound fields. The class has no methods. The runtime
 * runs each field initializer once when the type is initialized, and every later read of a field
 * returns that same shared object. No field is readonly and the class assigns none of the Compound
 * fields, so each of those stays null until other code stores a Compound in it.
 */
using System;

namespace Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_up_D1_JTTBdujwfDfmm_drarovel
{

	/// <summary>
	/// The attribute applies to instance state, and this class declares only static fields.
	/// Serializing an instance therefore writes none of the atoms or rules, which belong to the
	/// type itself and are shared by every instance and every caller.
	/// </summary>
	[Serializable]
	public class GridMappingTable
	{
		/// <summary>
		/// Each key field below is built by its own static initializer when the type is
		/// initialized, and the initializers run in declaration order. With no static constructor
		/// present, the runtime may do that at any moment before the first static field is read.
		/// The file imports only System, so the atom type is spelled with its full namespace on
		/// every line, and moving or renaming that type means editing each declaration. The fields
		/// are not readonly, so assigning a new atom to one of them changes what every later reader
		/// of that field sees from then on.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ToStringKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ToString");
		/// <summary>
		/// ColKey, ColsKey, ColumnKey and ColumnsKey hold four distinct texts that differ only in
		/// abbreviation and plural ending. Pick the field by its literal, not by a guess from its
		/// name, because each one is a separate string.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ColKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Col");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SelectionStartKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SelectionStart");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SelectionLengthKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SelectionLength");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EditActiveKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("EditActive");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ActiveCellKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ActiveCell");
		/// <summary>
		/// The literal carries a prefix and a tilde before the rest of the name. The class stores
		/// the whole text in one atom and never splits it at the tilde, so the atom's text is the
		/// full string, prefix included, not just the part after it.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TwipsToPixelsYKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VB~TwipsToPixelsY");
		/// <summary>
		/// A fully qualified method path is held here as plain text. The class performs no
		/// reflection or lookup on it, so a misspelt path would go unnoticed in this table and
		/// could only surface where the atom is used.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ConvertToInt32Key = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Convert.ToInt32");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RowHeightKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RowHeight");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RowKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Row");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RecordSelectorsKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RecordSelectors");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PageHeaderStyleKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PageHeaderStyle");
		/// <summary>
		/// Holds the lower-case "name", while NamePropertyKey further down holds "Name". As .NET
		/// strings these two are unequal under the default ordinal, case-sensitive comparison. The
		/// fields are not interchangeable, and merging them would change the text that one of them
		/// carries.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NameKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("name");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ChangeKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Change");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FontHelperKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FontHelper");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PageFooterStyleKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PageFooterStyle");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PrintInfoKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PrintInfo");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LeftKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Left");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom HelpContextIdKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("HelpContextID");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom HeightKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Height");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom HeadLinesKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("HeadLines");
		/// <summary>
		/// This dotted path is kept as a single atom: "HeadingStyle.Font" is not split at the dot.
		/// It therefore stands apart from HeadingStyleKey ("HeadingStyle") and FontKey ("Font"),
		/// even though its text contains both of theirs joined by a dot.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom HeadingStyleFontKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("HeadingStyle.Font");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GroupHeadersKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GroupHeaders");
		/// <summary>
		/// OddRowStyleKey and EvenRowStyleKey hold the bare style names. The dotted forms
		/// "OddRowStyle.BackColor" and "EvenRowStyle.BackColor" appear further down as their own
		/// literals, so changing the text of one field leaves the related dotted or bare form as it
		/// was.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OddRowStyleKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OddRowStyle");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EvenRowStyleKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("EvenRowStyle");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom HeadingStyleKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("HeadingStyle");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ForeColorKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ForeColor");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CaptionStyleKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CaptionStyle");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FontKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Font");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FirstRowKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FirstRow");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DataModeKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DataMode");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ColumnHeadersKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ColumnHeaders");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ColsKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Cols");
		/// <summary>
		/// The text equals CaptionStyleKey's text plus ".HorizontalAlignment", but it is written as
		/// a literal rather than joined from those parts. Editing CaptionStyleKey does not change
		/// this field.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CaptionStyleHorizontalAlignmentKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CaptionStyle.HorizontalAlignment");
		/// <summary>
		/// BorderStyleNoneKey and BorderStyleFixedSingleKey start directly with the namespace. The
		/// two WithSpace fields further down carry the same text after one leading space. Each pair
		/// therefore yields two unequal strings, and both forms must be kept exactly as written.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BorderStyleNoneKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.BorderStyle.None");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BorderStyleFixedSingleKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.BorderStyle.FixedSingle");
		/// <summary>
		/// BorderStyleKey holds the bare property name. BorderStyleEnumKey, further down, holds the
		/// fully qualified enum type name. The None and FixedSingle texts each equal that type name
		/// plus a dot and the member: "System.Windows.Forms.BorderStyle" + ".None" gives
		/// BorderStyleNoneKey's text.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BorderStyleKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BorderStyle");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BookmarkKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Bookmark");
		/// <summary>
		/// A dotted style path and a short name such as "BackColorOdd" sit side by side here, as do
		/// the even-row pair just below. Each is a separate literal, and the class keeps no link
		/// between a path and its neighbour beyond their place in the declaration order.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OddRowStyleBackColorKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OddRowStyle.BackColor");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BackColorOddKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BackColorOdd");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EvenRowStyleBackColorKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("EvenRowStyle.BackColor");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BackColorEvenKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BackColorEven");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BevelColorShadowKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BevelColorShadow");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BevelColorHighlightKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BevelColorHighlight");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BevelColorFrameKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BevelColorFrame");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BevelColorFaceKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BevelColorFace");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ColorConstantsKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ColorConstants");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BackColorKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BackColor");
		/// <summary>
		/// The "Allow" keys are scattered through this run: AllowUpdate, AllowRowSizing,
		/// AllowDelete, AllowColumnSwapping, AllowColumnShrinking, AllowSizing, AllowColumnSizing,
		/// AllowColumnMoving, AllowColMove and AllowAddNew. Each is a distinct literal.
		/// Near-synonyms such as "AllowSizing" and "AllowColumnSizing" are unequal strings, so
		/// choosing the wrong field gives different text.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AllowUpdateKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AllowUpdate");
		/// <summary>
		/// The two row-sizing texts share the prefix "C1.Win.C1TrueDBGrid.RowSizingEnum." and
		/// differ only in the member name after the last dot. No field holds that enum type name on
		/// its own, unlike the alignment and border style enums, which each have a separate
		/// type-name field.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RowSizingNoneKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.RowSizingEnum.None");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RowSizingAllRowsKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.RowSizingEnum.AllRows");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AllowRowSizingKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AllowRowSizing");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AllowDeleteKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AllowDelete");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AllowColumnSwappingKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AllowColumnSwapping");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AllowColumnShrinkingKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AllowColumnShrinking");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AllowSizingKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AllowSizing");
		/// <summary>
		/// The literal mixes lower case, an underscore and a capitalised tail. It is stored
		/// verbatim, and the class attaches no meaning to the underscore or to either part.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IterationDColKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("iteration_DCol");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AllowColumnSizingKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AllowColumnSizing");
		/// <summary>
		/// This is the only literal in the table that contains a hyphen and ends in an exclamation
		/// mark, so it does not follow the property-name pattern of its neighbours. It is still
		/// held as an ordinary StringAtom, built exactly like the others.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MatchCaseOperatorKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("match-case!");
		/// <summary>
		/// The three relocate texts, "ssRelocateAnywhere", "ssRelocateNotAllowed" and
		/// "ssRelocateWithinGroup", are spread across separate declarations rather than grouped.
		/// When changing them, search by their shared prefix so that none is missed.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RelocateAnywhereKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ssRelocateAnywhere");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AllowColumnMovingKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AllowColumnMoving");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RelocateNotAllowedKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ssRelocateNotAllowed");
		/// <summary>
		/// "AllowColMove" and "AllowColumnMoving" are two different literals.
		/// WinTrueDBGridAllowColMoveKey adds a third form: a fully qualified type path whose last
		/// dotted segment equals this field's text.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AllowColMoveKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AllowColMove");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AllowAddNewKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AllowAddNew");
		/// <summary>
		/// A fully qualified type name is held here only as text. The class never resolves it to a
		/// Type, so building this table requires nothing beyond the atom constructor itself.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TrueDBGridTypeKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.C1TrueDBGrid");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RelocateWithinGroupKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ssRelocateWithinGroup");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom WinTrueDBGridAllowColMoveKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.C1WinTrueDBGrid.AllowColMove");
		/// <summary>
		/// This literal begins with a space before the namespace, while AlignHorzFarEnumKey holds
		/// the same text without it. For example, " C1.Win.C1TrueDBGrid.AlignHorzEnum.Far" is one
		/// character longer than "C1.Win.C1TrueDBGrid.AlignHorzEnum.Far". The two strings are
		/// unequal, so trimming this one or merging the fields would change the text this atom
		/// carries.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AlignHorzFarWithSpaceKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(" C1.Win.C1TrueDBGrid.AlignHorzEnum.Far");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AlignHorzNearWithSpaceKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(" C1.Win.C1TrueDBGrid.AlignHorzEnum.Near");
		/// <summary>
		/// The Near and Center fields follow the same pattern as Far. All three WithSpace alignment
		/// texts carry exactly one leading space and no trailing one.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AlignHorzCenterWithSpaceKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(" C1.Win.C1TrueDBGrid.AlignHorzEnum.Center");
		/// <summary>
		/// Holds the alignment enum type name alone. Each alignment member text equals this string
		/// plus a dot and the member, for example "C1.Win.C1TrueDBGrid.AlignHorzEnum" + ".Near".
		/// The class still writes every such text as its own literal instead of building it from
		/// this field.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AlignHorzEnumKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.AlignHorzEnum");
		/// <summary>
		/// This uses the same leading-space form as the alignment WithSpace fields, here for the
		/// None and FixedSingle border style members.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BorderStyleNoneWithSpaceKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(" System.Windows.Forms.BorderStyle.None");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BorderStyleFixedSingleWithSpaceKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(" System.Windows.Forms.BorderStyle.FixedSingle");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BorderStyleEnumKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.BorderStyle");
		/// <summary>
		/// StylesKey ("Styles"), StyleKey ("Style") and StyleTypeKey (a fully qualified type name
		/// ending in ".Style") are three separate texts. The plural and the singular are unequal
		/// strings.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StylesKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Styles");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NamePropertyKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Name");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StyleTypeKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.Style");
		/// <summary>
		/// "styleTemp", like TempVarKey's "tempVar", is in lower camel case, unlike the capitalised
		/// property names around it. The class treats it like any other literal.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StyleTempKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("styleTemp");
		/// <summary>
		/// GridStyleCollectionTypeKey, DisplayColumnTypeKey, DataColumnCollectionTypeKey and
		/// DataColumnTypeKey each hold a fully qualified type name under the same
		/// "C1.Win.C1TrueDBGrid." prefix. They are spread through the table rather than grouped
		/// together.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GridStyleCollectionTypeKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.GridStyleCollection");
		/// <summary>
		/// Method names such as "Clear", "Add", "IndexOf", "RemoveAt" and "Insert" are stored as
		/// bare text, with no parentheses or argument lists. Nothing here checks that any type
		/// actually has such a member.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ClearKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Clear");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ColumnNameKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ColumnName");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AddKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Add");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RebindKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Rebind");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VisibleKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Visible");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IndexOfKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("IndexOf");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RemoveAtKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RemoveAt");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DisplayColumnTypeKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.C1DisplayColumn");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SystemStringTypeKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.String");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetTypeKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetType");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom InsertKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Insert");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TempVarKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("tempVar");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ColumnKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Column");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CountKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Count");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ItemKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Item");
		/// <summary>
		/// "DEFAULTPROPERTIES" is written in all capitals. Default .NET string comparison is
		/// case-sensitive, so it and "DefaultProperties" would be unequal, and the casing must be
		/// kept exactly as written.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DefaultPropertiesKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DEFAULTPROPERTIES");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DataColumnCollectionTypeKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.C1DataColumnCollection");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CellTextKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CellText");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom WidthKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Width");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ValueKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Value");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TextKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Text");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StyleKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Style");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LockedKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Locked");
		/// <summary>
		/// "CaptionAlignment" is the bare property name. The "ssColCapAlign" and
		/// "ssCaptionAlignment" fields that follow hold prefixed member-style names, and some of
		/// them sit directly beside an IntegerAtom field.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CaptionAlignmentKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CaptionAlignment");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ColCapAlignUseColumnAlignmentKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ssColCapAlignUseColumnAlignment");
		/// <summary>
		/// This is the first of four IntegerAtom fields. The L suffix makes 3 a long literal, so
		/// the constructor receives a 64-bit value. The field holds a number atom, not text, and
		/// the class states no link between it and the adjacent string field beyond their position.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom ColCapAlignCenterIndexKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(3L);
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ColCapAlignCenterKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ssColCapAlignCenter");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ColCapAlignRightKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ssColCapAlignRightJustify");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ColCapAlignLeftKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ssColCapAlignLeftJustify");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CaptionKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Caption");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AlignmentKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Alignment");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AlignHorzCenterEnumKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.AlignHorzEnum.Center");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CaptionAlignmentCenterKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ssCaptionAlignmentCenter");
		/// <summary>
		/// Holds 2 as a long. Like each IntegerAtom field, it is its own shared instance, so
		/// reassigning it does not affect CaptionAlignmentRightIndexKey or the other number fields.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom CaptionAlignmentCenterIndexKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(2L);
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AlignHorzFarEnumKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.AlignHorzEnum.Far");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CaptionAlignmentRightKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ssCaptionAlignmentRight");
		/// <summary>
		/// Holds 1, declared right after CaptionAlignmentRightKey. Taken in declaration order, the
		/// four IntegerAtom fields hold 3, 2, 1 and 0.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom CaptionAlignmentRightIndexKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(1L);
		/// <summary>
		/// "Style.HorizontalAlignment", "HeadingStyle.HorizontalAlignment" and
		/// "CaptionStyle.HorizontalAlignment" share the ".HorizontalAlignment" tail after different
		/// prefixes. Each is its own literal, so changing the tail in one leaves the other two as
		/// they are.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StyleHorizontalAlignmentKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Style.HorizontalAlignment");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AlignHorzNearEnumKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.AlignHorzEnum.Near");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom HeadingStyleHorizontalAlignmentKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("HeadingStyle.HorizontalAlignment");
		/// <summary>
		/// "DisplayColumns", "Splits" and "Columns" are property names stored as bare text with no
		/// dotted path, unlike the style paths nearby.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DisplayColumnsKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DisplayColumns");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SplitsKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Splits");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CaptionAlignmentLeftKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ssCaptionAlignmentLeft");
		/// <summary>
		/// Holds 0 as a long and is the last of the four IntegerAtom fields. A new IntegerAtom is
		/// created for it rather than sharing an instance with any other field.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom NoneIndexKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(0L);
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ColumnsKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Columns");
		/// <summary>
		/// "TYPEMAPS", "INHERITANCE" and "ACTIVEXTOINTRINSIC" are all-capital words, like
		/// DefaultPropertiesKey. "_VbControlExtender_Intrinsic", declared among them, starts with
		/// an underscore. All four are stored verbatim, so any change in case or punctuation
		/// changes the atom's text.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TypeMapsKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TYPEMAPS");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbControlExtenderIntrinsicKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("_VbControlExtender_Intrinsic");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom InheritanceKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("INHERITANCE");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DataColumnTypeKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.C1DataColumn");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ActiveXToIntrinsicKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ACTIVEXTOINTRINSIC");
		/// <summary>
		/// A real atom object is created here even though the literal has no characters. Reading
		/// this field therefore gives a non-null reference, unlike the Compound fields that follow.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EmptyKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("");
		/// <summary>
		/// The Compound fields use a type from the compounds namespace rather than the atoms
		/// namespace. Each is explicitly initialised to null, which is also its default. The class
		/// never assigns them, so code that reads one before a Compound is stored gets null, and
		/// any member access on it then throws NullReferenceException.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundRule1900 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundRule1898 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundRule1896 = null;
		/// <summary>
		/// CompoundRule11895 and CompoundRule1895, further down, are two separate fields whose
		/// names differ by one digit. Storing into one of them leaves the other null.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundRule11895 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundRule11869 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundRule11841 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundRule11839 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundRule1774 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundRule11767 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundRule1758 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundRule11753 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundRule1728 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundRule11699 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundRule11691 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundRule11681 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundRule11679 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundRule1670 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundRule1666 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundRule11661 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundRule1656 = null;
		/// <summary>
		/// Each Compound field is its own static slot, shared by all code that uses this type.
		/// Assigning one does not touch any other. Because none is readonly, a later assignment
		/// replaces an earlier one for every reader.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundRule11651 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundRule1646 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundRule11641 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundRule1626 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundRule11605 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundRule1596 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundRule11589 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundRule11587 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundRule1578 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundRule11573 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundRule1568 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundRule11555 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundRule1546 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundRule11545 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundRule11529 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundRule11519 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundRule11517 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundRule11515 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundRule1506 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundRule11497 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundRule1492 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundRule11489 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundRule1478 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundRule11463 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundRule11447 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundRule11429 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundRule1418 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundRule11413 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundRule1408 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundRule11403 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundRule1398 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundRule1392 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundRule11387 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundRule11381 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundRule1366 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundRule11357 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundRule1352 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundRule11347 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundRule11337 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundRule1334 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundRule11333 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundRule11331 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundRule11327 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundRule1316 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundRule1250 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundRule11235 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundRule1228 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundRule1226 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundRule1224 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundRule11185 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundRule11181 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundRule11177 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundRule1172 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundRule1170 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundRule1168 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundRule1130 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundRule11117 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundRule11115 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundRule11113 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundRule1074 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundRule11069 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundRule1064 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundRule1058 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundRule1056 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundRule1054 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundRule11015 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundRule1010 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundRule1004 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundRule1002 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundRule1000 = null;
		/// <summary>
		/// The numeric suffixes are not in sorted order: CompoundRule1000 is followed by
		/// CompoundRule946 and then CompoundRule1945. Find a field by its full name rather than by
		/// its position in the list.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundRule946 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundRule1945 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundRule1939 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundRule934 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundRule928 = null;
		/// <summary>
		/// CompoundRule1897, CompoundRule1895 and CompoundRule1893 sit far from CompoundRule1900,
		/// CompoundRule1898 and CompoundRule1896 near the top of the list, although their suffixes
		/// are neighbouring numbers. All six are independent fields.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundRule1897 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundRule1895 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundRule1893 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundRule854 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundRule844 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundRule818 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundRule816 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundRule814 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundRule812 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundRule810 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundRule1809 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundRule1807 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundRule804 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundRule802 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundRule1799 = null;
		/// <summary>
		/// Every field here is public, so renaming or removing one breaks compilation of any code
		/// that names it. Adding a field breaks nothing that already compiles.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundRule1797 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundRule1795 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundRule1789 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundRule786 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundRule1719 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundRule716 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundRule714 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundRule712 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundRule568 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundRule548 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundRule1539 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundRule1431 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundRule402 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundRule1217 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundRule192 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundRule176 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundRule160 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundRule158 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundRule156 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundRule154 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundRule152 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundRule86 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundRule50 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundRule147 = null;
		/// <summary>
		/// CompoundRule143 is the last field. A field added below it is initialised after all those
		/// above, since static initializers run in declaration order. That order matters only if a
		/// new initializer reads another field of this class.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundRule143 = null;
	}
}
