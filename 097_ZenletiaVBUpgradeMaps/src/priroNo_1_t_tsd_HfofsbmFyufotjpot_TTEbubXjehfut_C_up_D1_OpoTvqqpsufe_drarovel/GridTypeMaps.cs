/*
 * Holds a fixed vocabulary of prebuilt s-expression atoms as public static fields, plus 179
 * Compound slots: string atoms carrying type names, property and method names, dotted member
 * paths, enum member texts and a few upper-case words, and integer atoms for 0, 1, 2, 3 and -1.
 * The class has no methods and no instance state. Everything is reached through the class name and
 * created once, when the type's static field initializers run in the order written. The string and
 * integer atoms are built from literals at that point. Every Compound slot starts as null and
 * stays null until some code outside this class assigns it.
 */
namespace Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_up_D1_OpoTvqqpsufe_drarovel
{
	using System;

	/// <summary>
	/// The attribute marks instances for runtime serialization, but serialization only carries
	/// instance fields and every field here is static. A serialized GridTypeMaps therefore holds no
	/// atoms and no Compound slots, and a deserialized instance sees whatever the static fields
	/// hold in the process that reads it.
	/// </summary>
	[Serializable]
	public class GridTypeMaps{
		/// <summary>
		/// The constructor does nothing and no field belongs to an instance. Any number of
		/// instances can be created, and all of them reach the same shared atoms that
		/// GridTypeMaps.FieldName already gives without one.
		/// </summary>
		public GridTypeMaps(){}
		/// <summary>
		/// Static initializers run once per application domain, top to bottom in the order written
		/// here, before the first access to any static field of the class. There is no static
		/// constructor, so the runtime may run them earlier than that first access. Code must not
		/// assume any atom is built at some particular earlier moment.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EmptyStringValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("");
		/// <summary>
		/// Every field is public and static and none is readonly. Any code can point a field at a
		/// different atom, and after that all readers in the process get the replacement rather
		/// than the atom built here.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ActiveXToIntrinsicName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ACTIVEXTOINTRINSIC");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom C1TrueDBDataColumnType = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.C1DataColumn");
		/// <summary>
		/// InheritanceName, ActiveXToIntrinsicName, TypeMapsName, DefaultPropertiesName and
		/// ClassNotSupportedMarker all hold words written entirely in upper case. The atoms keep
		/// the exact characters given. Text that differs only in case, such as "Inheritance", is a
		/// different string under ordinal comparison unless the reader folds case itself.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom InheritanceName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("INHERITANCE");
		/// <summary>
		/// The leading underscore and the mixed case belong to the stored text. Trimming the
		/// underscore gives a different string that no longer equals this atom's text.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbControlExtenderIntrinsicName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("_VbControlExtender_Intrinsic");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TypeMapsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TYPEMAPS");
		/// <summary>
		/// ColumnsProperty, ColumnProperty, ColsProperty and ColProperty hold four different texts
		/// that share the prefix "Col". A prefix test on "Col" accepts all four, and
		/// ColumnNameProperty as well, so only a whole-string comparison tells them apart.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ColumnsProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Columns");
		/// <summary>
		/// ZeroValue is an IntegerAtom, not a StringAtom, so it carries the number 0 rather than
		/// the character "0". OneValue, TwoValue, ThreeValue and MinusOneValue are built the same
		/// way from integer literals.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom ZeroValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(0);
		/// <summary>
		/// Integer atoms sit next to the caption alignment texts: ZeroValue before the Left text,
		/// OneValue (23) before the Right text (24), and TwoValue (26) before the Center text (27).
		/// This class only declares them in that order and pairs nothing itself.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CaptionAlignmentLeftValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ssCaptionAlignmentLeft");
		/// <summary>
		/// SplitsProperty and DisplayColumnsProperty hold single property names with no dots,
		/// unlike the path atoms that follow.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SplitsProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Splits");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DisplayColumnsProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DisplayColumns");
		/// <summary>
		/// The text is a dotted two-segment path. Splitting it on '.' gives "HeadingStyle" and
		/// "HorizontalAlignment", and HeadingStyleProperty (113) holds the first segment on its
		/// own.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom HeadingHorizontalAlignmentPath = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("HeadingStyle.HorizontalAlignment");
		/// <summary>
		/// This path has no leading space. AlignHorzNearValue (71) holds the same characters with
		/// one space in front, so it is one character longer. The two texts are unequal under
		/// ordinal comparison, and both atoms must be kept.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AlignHorzEnumNearPath = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.AlignHorzEnum.Near");
		/// <summary>
		/// A suffix test for "Style.HorizontalAlignment" also matches
		/// HeadingHorizontalAlignmentPath and CaptionHorizontalAlignmentPath. For example,
		/// "HeadingStyle.HorizontalAlignment" ends with exactly these 25 characters. Only a
		/// whole-string comparison tells the three apart.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StyleHorizontalAlignmentPath = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Style.HorizontalAlignment");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom OneValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(1);
		/// <summary>
		/// CaptionAlignmentRightValue shares the "ssCaptionAlignment" prefix with the Left and
		/// Center texts. Removing that 18-character prefix leaves "Left", "Right" and "Center".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CaptionAlignmentRightValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ssCaptionAlignmentRight");
		/// <summary>
		/// AlignHorzEnumFarPath equals AlignHorzEnumType (68) followed by ".Far", with no leading
		/// space. AlignHorzFarValue (70) is the same text with a space in front.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AlignHorzEnumFarPath = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.AlignHorzEnum.Far");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom TwoValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(2);
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CaptionAlignmentCenterValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ssCaptionAlignmentCenter");
		/// <summary>
		/// AlignHorzEnumCenterPath equals AlignHorzEnumType (68) plus ".Center". Putting a single
		/// space before it gives exactly AlignHorzCenterValue (69).
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AlignHorzEnumCenterPath = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.AlignHorzEnum.Center");
		/// <summary>
		/// CaptionAlignmentProperty (36) is the concatenation of CaptionProperty and
		/// AlignmentProperty in that order: "Caption" (7 characters) plus "Alignment" (9) makes
		/// "CaptionAlignment" (16). The three remain separate atoms with distinct texts.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AlignmentProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Alignment");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CaptionProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Caption");
		/// <summary>
		/// The four column caption alignment texts share the prefix "ssColCapAlign". Removing it
		/// leaves "LeftJustify", "RightJustify", "Center" and "UseColumnAlignment", so only Left
		/// and Right carry the "Justify" suffix.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ColCapAlignLeftValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ssColCapAlignLeftJustify");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ColCapAlignRightValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ssColCapAlignRightJustify");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ColCapAlignCenterValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ssColCapAlignCenter");
		/// <summary>
		/// ThreeValue is declared just before ColCapAlignUseColumnValue, the same placement
		/// ZeroValue, OneValue and TwoValue have before the caption alignment texts. The three
		/// other ssColCapAlign texts above have no integer atom next to them.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom ThreeValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(3);
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ColCapAlignUseColumnValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ssColCapAlignUseColumnAlignment");
		/// <summary>
		/// CaptionAlignmentProperty contains both AlignmentProperty and CaptionProperty as
		/// substrings. A substring test on either shorter text also matches this one.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CaptionAlignmentProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CaptionAlignment");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LockedProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Locked");
		/// <summary>
		/// "Style" is also the second segment of StyleHorizontalAlignmentPath and the ending of
		/// HeadingStyle, CaptionStyle, EvenRowStyle, OddRowStyle, PageHeaderStyle and
		/// PageFooterStyle. Only whole-string equality picks out this atom alone.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StyleProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Style");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TextProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Text");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ValueProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Value");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom WidthProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Width");
		/// <summary>
		/// CellTextProperty ends with the text of TextProperty. A suffix or substring test for
		/// "Text" matches both, while exact comparison separates them.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CellTextProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CellText");
		/// <summary>
		/// This collection type name and C1ListColumnCollectionType (159) differ only in the
		/// namespace segment before the last dot. Both end in "C1DataColumnCollection", so a lookup
		/// by the last segment alone cannot tell them apart. The same holds for
		/// C1TrueDBDataColumnType and C1ListDataColumnType.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom C1TrueDBColumnCollectionType = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.C1DataColumnCollection");
		/// <summary>
		/// DefaultPropertiesName is another all-upper-case word, like TypeMapsName and
		/// InheritanceName. Its stored characters have no space or underscore between the two
		/// words.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DefaultPropertiesName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DEFAULTPROPERTIES");
		/// <summary>
		/// ItemProperty supplies the "Item" that also ends AddItemMethod and InsertItemMethod.
		/// "Add" + "Item" gives "AddItem" and "Insert" + "Item" gives "InsertItem", yet each is a
		/// separate atom here.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ItemProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Item");
		/// <summary>
		/// CountProperty's text is the ending of ListCountProperty (149), so a suffix test for
		/// "Count" matches both.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CountProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Count");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ColumnProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Column");
		/// <summary>
		/// TempVarName, StyleTempName and IterationDColName hold identifier-shaped texts in mixed
		/// case, one with an underscore. This class stores them as plain strings and does not check
		/// them for uniqueness or against any other name.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TempVarName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("tempVar");
		/// <summary>
		/// InsertMethod, RemoveAtMethod, IndexOfMethod, RebindMethod, AddMethod and ClearMethod
		/// hold bare member names with no receiver, argument list or parentheses. Anything that
		/// builds a call from them has to supply those parts itself.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom InsertMethod = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Insert");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom C1DisplayColumnType = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.C1DisplayColumn");
		/// <summary>
		/// GetTypeMethod holds only the member name. The parentheses are not part of the text.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetTypeMethod = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetType");
		/// <summary>
		/// SystemStringType matches the FullName the .NET type system reports for string, which is
		/// "System.String". It includes the namespace, unlike the bare FontHelperType and
		/// ColorConstantsType.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SystemStringType = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.String");
		/// <summary>
		/// RemoveAtMethod and IndexOfMethod keep their capital letters mid-word. Exact comparison
		/// with "removeat" or "Indexof" fails.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RemoveAtMethod = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RemoveAt");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IndexOfMethod = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("IndexOf");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VisibleProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Visible");
		/// <summary>
		/// RebindMethod is a bare method name like the others in this group, stored with the casing
		/// shown.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RebindMethod = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Rebind");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AddMethod = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Add");
		/// <summary>
		/// ColumnNameProperty begins with the text of ColumnProperty. A prefix test for "Column"
		/// accepts both, and ColumnHeadersProperty as well.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ColumnNameProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ColumnName");
		/// <summary>
		/// ClearItemsMethod (151) is ClearMethod's text followed by "Items". "Clear" (5 characters)
		/// plus "Items" (5) gives the 10-character "ClearItems", so a prefix test for "Clear"
		/// matches both.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ClearMethod = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Clear");
		/// <summary>
		/// GridStyleCollectionType is a full dotted type name. Its last segment,
		/// "GridStyleCollection", ends in "Collection" like the two column collection type atoms.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GridStyleCollectionType = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.GridStyleCollection");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StyleTempName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("styleTemp");
		/// <summary>
		/// C1StyleType ends with ".Style", so its last segment equals StyleProperty's text. A
		/// lookup keyed on the last segment would confuse the type name with the property name.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom C1StyleType = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.Style");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NameProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Name");
		/// <summary>
		/// StylesProperty differs from StyleProperty only by a trailing "s". The two are unequal
		/// under exact comparison, but a prefix test for "Style" matches both.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StylesProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Styles");
		/// <summary>
		/// BorderStyleType holds the framework enum's full name. Appending ".FixedSingle" or
		/// ".None" gives exactly BorderStyleFixedSingleName (103) and BorderStyleNoneName (104).
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BorderStyleType = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.BorderStyle");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LeadingSpaceBorderStyleFixedSingle = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(" System.Windows.Forms.BorderStyle.FixedSingle");
		/// <summary>
		/// LeadingSpaceBorderStyleNone is likewise " " plus BorderStyleNoneName's text. The space
		/// is the only difference between the two atoms.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LeadingSpaceBorderStyleNone = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(" System.Windows.Forms.BorderStyle.None");
		/// <summary>
		/// AlignHorzEnumType is the common prefix of the six alignment atoms below and above. Its
		/// text followed by ".Near", ".Far" or ".Center" gives the space-less path atoms (21, 25,
		/// 28), and a leading space in front gives the Value atoms (69 to 71).
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AlignHorzEnumType = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.AlignHorzEnum");
		/// <summary>
		/// As with the border-style pair, the first character of this text is a space.
		/// AlignHorzCenterValue and AlignHorzEnumCenterPath are never equal as strings.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AlignHorzCenterValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(" C1.Win.C1TrueDBGrid.AlignHorzEnum.Center");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AlignHorzFarValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(" C1.Win.C1TrueDBGrid.AlignHorzEnum.Far");
		/// <summary>
		/// AlignHorzNearValue is the last of three space-prefixed alignment texts. Each one equals
		/// " " + AlignHorzEnumType + "." + member name.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AlignHorzNearValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(" C1.Win.C1TrueDBGrid.AlignHorzEnum.Near");
		/// <summary>
		/// The text is a dotted type path followed by one more segment naming the property. The
		/// last segment matches AllowColMoveProperty (76), so a last-segment lookup would match
		/// both atoms.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom C1WinTrueDBGridAllowColMovePath = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.C1WinTrueDBGrid.AllowColMove");
		/// <summary>
		/// RelocateWithinGroupValue, RelocateNotAllowedValue (77) and RelocateAnywhereValue (79)
		/// share the prefix "ssRelocate". Removing its 10 characters leaves "WithinGroup",
		/// "NotAllowed" and "Anywhere".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RelocateWithinGroupValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ssRelocateWithinGroup");
		/// <summary>
		/// The type name repeats "C1TrueDBGrid" as both its next-to-last and last segment.
		/// Splitting on '.' gives that word twice.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom C1TrueDBGridType = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.C1TrueDBGrid");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AllowAddNewProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AllowAddNew");
		/// <summary>
		/// AllowColMoveProperty and AllowColumnMovingProperty (78) are different texts.
		/// "AllowColMove" is 12 characters and "AllowColumnMoving" is 17, and neither is a prefix
		/// of the other.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AllowColMoveProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AllowColMove");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RelocateNotAllowedValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ssRelocateNotAllowed");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AllowColumnMovingProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AllowColumnMoving");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RelocateAnywhereValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ssRelocateAnywhere");
		/// <summary>
		/// MatchCaseName is the one text here that is all lower case and contains a hyphen and an
		/// exclamation mark. The punctuation is part of the stored string and is not added or
		/// stripped by this class.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MatchCaseName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("match-case!");
		/// <summary>
		/// AllowColumnSizingProperty and AllowSizingProperty (83) are distinct texts, and neither
		/// contains the other as a substring. A search for one never finds the other.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AllowColumnSizingProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AllowColumnSizing");
		/// <summary>
		/// IterationDColName mixes an underscore with upper and lower case. The exact characters
		/// "iteration_DCol" are what the atom holds.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IterationDColName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("iteration_DCol");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AllowSizingProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AllowSizing");
		/// <summary>
		/// AllowColumnShrinkingProperty and AllowColumnSwappingProperty (85) share the 13-character
		/// prefix "AllowColumnS". Only a whole-string comparison distinguishes them.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AllowColumnShrinkingProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AllowColumnShrinking");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AllowColumnSwappingProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AllowColumnSwapping");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AllowDeleteProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AllowDelete");
		/// <summary>
		/// AllowRowSizingProperty sits next to the two RowSizingEnum member paths that follow.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AllowRowSizingProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AllowRowSizing");
		/// <summary>
		/// RowSizingAllRowsMember and RowSizingNoneMember are full enum member paths with no
		/// leading space, unlike the space-prefixed alignment and border-style atoms above.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RowSizingAllRowsMember = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.RowSizingEnum.AllRows");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RowSizingNoneMember = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.RowSizingEnum.None");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AllowUpdateProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AllowUpdate");
		/// <summary>
		/// BackColorProperty's text is the last segment of EvenRowBackColorPath and
		/// OddRowBackColorPath and the start of BackColorEvenProperty and BackColorOddProperty.
		/// Exact comparison is what keeps these five atoms apart.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BackColorProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BackColor");
		/// <summary>
		/// ColorConstantsType is a bare name with no namespace, unlike the dotted type names
		/// elsewhere in the class. FontHelperType (124) is also bare.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ColorConstantsType = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ColorConstants");
		/// <summary>
		/// The four bevel color texts share the 10-character prefix "BevelColor", followed by
		/// "Face", "Frame", "Highlight" and "Shadow".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BevelColorFaceProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BevelColorFace");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BevelColorFrameProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BevelColorFrame");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BevelColorHighlightProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BevelColorHighlight");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BevelColorShadowProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BevelColorShadow");
		/// <summary>
		/// The dotted path names the row style first and the color second, while
		/// BackColorEvenProperty (98) puts the color first and the row parity last.
		/// "EvenRowStyle.BackColor" and "BackColorEven" share "BackColor" but are otherwise ordered
		/// differently.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EvenRowBackColorPath = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("EvenRowStyle.BackColor");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BackColorEvenProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BackColorEven");
		/// <summary>
		/// OddRowBackColorPath and BackColorOddProperty (100) follow the same pattern as the Even
		/// pair: "OddRowStyle.BackColor" against "BackColorOdd".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OddRowBackColorPath = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OddRowStyle.BackColor");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BackColorOddProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BackColorOdd");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BookmarkProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Bookmark");
		/// <summary>
		/// BorderStyleProperty's text equals the last segment of BorderStyleType (65). A
		/// last-segment lookup cannot tell the property name from the enum type name.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BorderStyleProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BorderStyle");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BorderStyleFixedSingleName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.BorderStyle.FixedSingle");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BorderStyleNoneName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.BorderStyle.None");
		/// <summary>
		/// CaptionHorizontalAlignmentPath equals CaptionStyleProperty (111) + "." +
		/// "HorizontalAlignment". It ends with the same 25 characters as
		/// StyleHorizontalAlignmentPath.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CaptionHorizontalAlignmentPath = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CaptionStyle.HorizontalAlignment");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ColsProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Cols");
		/// <summary>
		/// ColumnHeadersProperty and GroupHeadersProperty (116) both end in "Headers".
		/// ColumnHeadersProperty also begins with ColumnProperty's text.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ColumnHeadersProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ColumnHeaders");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DataModeProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DataMode");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FirstRowProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FirstRow");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FontProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Font");
		/// <summary>
		/// CaptionStyleProperty, HeadingStyleProperty, EvenRowStyleProperty and OddRowStyleProperty
		/// hold the first segments of the dotted paths elsewhere in the class. For example,
		/// "HeadingStyle" + ".Font" gives HeadingStyleFontPath (117).
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CaptionStyleProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CaptionStyle");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ForeColorProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ForeColor");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom HeadingStyleProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("HeadingStyle");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EvenRowStyleProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("EvenRowStyle");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OddRowStyleProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OddRowStyle");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GroupHeadersProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GroupHeaders");
		/// <summary>
		/// HeadingStyleFontPath is HeadingStyleProperty's text, a dot and FontProperty's text. That
		/// makes 12 + 1 + 4 = 17 characters.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom HeadingStyleFontPath = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("HeadingStyle.Font");
		/// <summary>
		/// HeadLinesProperty has a capital L in the middle. Under ordinal comparison "Headlines"
		/// does not equal this atom.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom HeadLinesProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("HeadLines");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom HeightProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Height");
		/// <summary>
		/// The stored text ends in upper-case "ID", while the field name uses "Id". Comparisons use
		/// the text "HelpContextID".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom HelpContextIdProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("HelpContextID");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LeftProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Left");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PrintInfoProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PrintInfo");
		/// <summary>
		/// PageFooterStyleProperty and PageHeaderStyleProperty (127) differ only in "Footer"
		/// against "Header". Both end in "Style".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PageFooterStyleProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PageFooterStyle");
		/// <summary>
		/// FontHelperType is a bare name with no namespace. It begins with FontProperty's text, so
		/// a prefix test for "Font" matches both.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FontHelperType = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FontHelper");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ChangeEventName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Change");
		/// <summary>
		/// NameAttributeValue holds lower-case "name". NameProperty (63) holds "Name", so the two
		/// match only under a case-insensitive comparison.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NameAttributeValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("name");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PageHeaderStyleProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PageHeaderStyle");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RecordSelectorsProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RecordSelectors");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RowProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Row");
		/// <summary>
		/// RowHeightProperty begins with RowProperty's text "Row". A prefix test for "Row" also
		/// matches RowHeightProperty, RowSizingAllRowsMember does not match because it starts with
		/// the namespace, and RecordSelectorsProperty does not match.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RowHeightProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RowHeight");
		/// <summary>
		/// The text is the fully qualified name of the framework's Convert.ToInt32 method,
		/// including the namespace and class. It is not the bare method name.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ConvertToInt32Name = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Convert.ToInt32");
		/// <summary>
		/// The tilde belongs to the stored text. This class does not split or interpret it.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TwipsToPixelsYHelper = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VB~TwipsToPixelsY");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ActiveCellProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ActiveCell");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EditActiveProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("EditActive");
		/// <summary>
		/// SelectionLengthProperty and SelectionStartProperty share the 9-character prefix
		/// "Selection". Only their endings "Length" and "Start" differ.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SelectionLengthProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SelectionLength");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SelectionStartProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SelectionStart");
		/// <summary>
		/// ColProperty holds the shortest of the "Col" texts. It is a prefix of ColsProperty,
		/// ColumnProperty, ColumnsProperty, ColumnNameProperty and ColumnHeadersProperty, so an
		/// exact comparison is the only way to match it alone.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ColProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Col");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ToStringMethod = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ToString");
		/// <summary>
		/// C1ComboType lives under the list namespace segment, as do C1ListDataColumnType and
		/// C1ListColumnCollectionType. The grid-side type atoms use the grid namespace segment
		/// instead.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom C1ComboType = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1List.C1Combo");
		/// <summary>
		/// AddItemMethod is AddMethod's text plus ItemProperty's: "Add" (3 characters) + "Item" (4)
		/// = "AddItem" (7). A prefix test for "Add" matches both AddMethod and AddItemMethod.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AddItemMethod = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AddItem");
		/// <summary>
		/// InsertItemMethod is InsertMethod's text followed by "Item", so a prefix test for
		/// "Insert" cannot tell the two apart.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom InsertItemMethod = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("InsertItem");
		/// <summary>
		/// EvenRowForeColorPath and OddRowForeColorPath (143) mirror the BackColor paths at 97 and
		/// 99, with "ForeColor" in place of "BackColor" as the last segment.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EvenRowForeColorPath = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("EvenRowStyle.ForeColor");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OddRowForeColorPath = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OddRowStyle.ForeColor");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DroppedDownProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DroppedDown");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EnabledProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Enabled");
		/// <summary>
		/// FindStringExactMethod is a bare method name. The word "Exact" is part of the name, not a
		/// comparison mode set by this class.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FindStringExactMethod = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FindStringExact");
		/// <summary>
		/// MinusOneValue is the only negative integer atom in the class.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom MinusOneValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(-1);
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MaxDropDownItemsProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MaxDropDownItems");
		/// <summary>
		/// ListCountProperty ends with CountProperty's text. "List" (4 characters) + "Count" (5)
		/// gives the 9-character "ListCount".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ListCountProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ListCount");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FocusMethod = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Focus");
		/// <summary>
		/// ClearItemsMethod extends ClearMethod's text, just as AddItemMethod and InsertItemMethod
		/// extend AddMethod and InsertMethod.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ClearItemsMethod = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ClearItems");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TabIndexProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TabIndex");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TagProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Tag");
		/// <summary>
		/// C1ListDataColumnType matches C1TrueDBDataColumnType (11) except for the namespace
		/// segment. Both end in ".C1DataColumn".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom C1ListDataColumnType = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1List.C1DataColumn");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DataTypeProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DataType");
		/// <summary>
		/// The stored text is "FieldLen", eight characters, even though the field is named
		/// FieldLengthProperty. Comparisons against "FieldLength" fail.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FieldLengthProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FieldLen");
		/// <summary>
		/// HasHeadBackColorProperty contains BackColorProperty's text as its last nine characters.
		/// A suffix test for "BackColor" matches it as well as BackColorProperty.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom HasHeadBackColorProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("HasHeadBackColor");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TopProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Top");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom C1ListColumnCollectionType = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1List.C1DataColumnCollection");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DataColumnTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DataColumn");
		/// <summary>
		/// LegacyWidgetAssemblyName's text is the prefix, up to the first dot, of
		/// BevelColorSchemeTypeName and BevelTypeTypeName. Each of those equals this text + "." +
		/// its own last segment.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LegacyWidgetAssemblyName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SSDataWidgets_B");
		/// <summary>
		/// ClassNotSupportedMarker is one of the all-upper-case words, written with no separator
		/// between the words.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ClassNotSupportedMarker = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CLASSNOTSUPPORTED");
		/// <summary>
		/// BevelColorSchemeTypeName and BevelTypeTypeName (164) share the prefix up to
		/// "Constants_Bevel". After that they differ only in "ColorScheme" against "Type".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BevelColorSchemeTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SSDataWidgets_B.Constants_BevelColorScheme");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BevelTypeTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SSDataWidgets_B.Constants_BevelType");
		/// <summary>
		/// The 179 Compound slots run from GridMap179 down to GridMap001, and each one is
		/// explicitly initialized to null. That is the same as the default value for a reference
		/// type, so their order of declaration has no effect. Reading a slot before something
		/// assigns it yields null, and calling a member through it throws NullReferenceException.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMap179 = null;
		/// <summary>
		/// Like the atom fields, every slot is public, static and not readonly. Whatever reference
		/// is stored last is what all readers in the process see.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMap178 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMap177 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMap176 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMap175 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMap174 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMap173 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMap172 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMap171 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMap170 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMap169 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMap168 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMap167 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMap166 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMap165 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMap164 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMap163 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMap162 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMap161 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMap160 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMap159 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMap158 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMap157 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMap156 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMap155 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMap154 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMap153 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMap152 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMap151 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMap150 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMap149 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMap148 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMap147 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMap146 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMap145 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMap144 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMap143 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMap142 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMap141 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMap140 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMap139 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMap138 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMap137 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMap136 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMap135 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMap134 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMap133 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMap132 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMap131 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMap130 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMap129 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMap128 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMap127 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMap126 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMap125 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMap124 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMap123 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMap122 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMap121 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMap120 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMap119 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMap118 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMap117 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMap116 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMap115 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMap114 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMap113 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMap112 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMap111 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMap110 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMap109 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMap108 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMap107 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMap106 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMap105 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMap104 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMap103 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMap102 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMap101 = null;
		/// <summary>
		/// The three-digit, zero-padded numbers keep every slot name exactly ten characters long.
		/// Ordinal string order then matches numeric order, so "GridMap099" sorts before
		/// "GridMap100" because '0' precedes '1' in the eighth position.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMap100 = null;
		/// <summary>
		/// From GridMap099 downward the names carry a leading zero. Code that builds a slot name
		/// from a number must pad it to three digits: 99 becomes "099", and "GridMap99" names no
		/// field.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMap099 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMap098 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMap097 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMap096 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMap095 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMap094 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMap093 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMap092 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMap091 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMap090 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMap089 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMap088 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMap087 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMap086 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMap085 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMap084 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMap083 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMap082 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMap081 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMap080 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMap079 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMap078 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMap077 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMap076 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMap075 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMap074 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMap073 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMap072 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMap071 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMap070 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMap069 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMap068 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMap067 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMap066 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMap065 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMap064 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMap063 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMap062 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMap061 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMap060 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMap059 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMap058 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMap057 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMap056 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMap055 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMap054 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMap053 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMap052 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMap051 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMap050 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMap049 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMap048 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMap047 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMap046 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMap045 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMap044 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMap043 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMap042 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMap041 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMap040 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMap039 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMap038 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMap037 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMap036 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMap035 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMap034 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMap033 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMap032 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMap031 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMap030 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMap029 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMap028 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMap027 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMap026 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMap025 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMap024 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMap023 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMap022 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMap021 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMap020 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMap019 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMap018 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMap017 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMap016 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMap015 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMap014 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMap013 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMap012 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMap011 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMap010 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMap009 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMap008 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMap007 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMap006 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMap005 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMap004 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMap003 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMap002 = null;
		/// <summary>
		/// GridMap001 is the last and lowest-numbered slot, and no GridMap000 exists. If slot names
		/// are derived from a zero-based counter, counter value 0 corresponds to GridMap001 and 178
		/// to GridMap179.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMap001 = null;
	}
}
