/*
 * Holds a fixed set of s-expression atoms in public static fields, so other code can refer to one
 * shared StringAtom, CharacterAtom or IntegerAtom object by field name instead of building a new
 * atom each time. Each atom is created once, when the type is initialized, from a string, char or
 * long literal. No initializer reads another field, so their textual order does not affect any
 * value. The Compound fields start out null and this class never assigns them. No field is
 * readonly, so an assignment to any of them changes what every later reader of the table sees.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
namespace Zenletia.VBUpgrade.PatternMatching3 {
/// <summary>
/// The attribute marks the class serializable, but every field is static and .NET serialization
/// writes only instance fields. A serialized instance therefore carries none of these atoms, and
/// after deserialization code still reads the static values held by the running process.
/// </summary>
[Serializable]
public class SexpressionAtomTable {
	/// <summary>
	/// The constructor does nothing and an instance adds no state. Every member is reached through
	/// the type name, e.g. SexpressionAtomTable.VbaName, whether or not an instance has ever been
	/// created.
	/// </summary>
	public SexpressionAtomTable() {
	}
	/// <summary>
	/// Each field holds one atom object built from a literal at type initialization. Because the
	/// fields are public and not readonly, assigning a new StringAtom to VbaName, for example,
	/// replaces the shared object for every reader from then on; atoms already copied elsewhere
	/// keep the old object.
	/// </summary>
	public static StringAtom ErrObjectName = new StringAtom("ErrObject");
	public static StringAtom VbaName = new StringAtom("VBA");
	public static StringAtom DtPickerName = new StringAtom("DTPicker");
	public static StringAtom CheckedName = new StringAtom("Checked");
	/// <summary>
	/// The text "3" is held as a StringAtom, a different atom class from Integer3 further down,
	/// which is built from the long 3. The two are separate objects of different types even though
	/// their values print alike.
	/// </summary>
	public static StringAtom ThreeText = new StringAtom("3");
	/// <summary>
	/// Value3885 and Value5000 hold digit text as string atoms, not IntegerAtom values; the field
	/// name only repeats the digits of the literal.
	/// </summary>
	public static StringAtom Value3885 = new StringAtom("3885");
	/// <summary>
	/// A one-character string is still a StringAtom here, not a CharacterAtom; the table keeps
	/// single characters as CharacterAtom fields such as CharDot and CharPipe, so pick the class
	/// that matches what is being compared.
	/// </summary>
	public static StringAtom CaretText = new StringAtom("^");
	public static StringAtom Value5000 = new StringAtom("5000");
	public static StringAtom TabSizeModeName = new StringAtom("TabSizeMode");
	public static StringAtom TabsPerRowName = new StringAtom("TabsPerRow");
	public static StringAtom TabHeightName = new StringAtom("TabHeight");
	public static StringAtom M4ComCtlName = new StringAtom("M4ComCtl");
	public static StringAtom M4TabName = new StringAtom("M4Tab");
	public static StringAtom TabDlgName = new StringAtom("TabDlg");
	public static StringAtom SSTabName = new StringAtom("SSTab");
	public static StringAtom TabOrientationName = new StringAtom("TabOrientation");
	public static StringAtom MenuName = new StringAtom("Menu");
	public static StringAtom NameName = new StringAtom("Name");
	public static StringAtom CollectionName = new StringAtom("Collection");
	/// <summary>
	/// The UnsetCompound fields are typed Compound and initialized to null, so reading one yields
	/// null unless a value has been assigned to it. The numbers in their names are labels, not
	/// positions: 26 is declared before 25, 69 after 74, and none is numbered 0.
	/// </summary>
	public static Compound UnsetCompound01 = null;
	public static Compound UnsetCompound02 = null;
	public static Compound UnsetCompound03 = null;
	public static Compound UnsetCompound04 = null;
	/// <summary>
	/// This message is kept as an atom so it can sit in an s-expression like any other string; the
	/// '&amp;' and '-' in it are literal characters of the text.
	/// </summary>
	public static StringAtom InvalidTypeDotMessage = new StringAtom("Invalid &type-dot functor");
	public static Compound UnsetCompound05 = null;
	public static Compound UnsetCompound06 = null;
	public static Compound UnsetCompound07 = null;
	public static StringAtom AllowPromptName = new StringAtom("AllowPrompt");
	public static StringAtom MaskedBoxName = new StringAtom("MaskedBox");
	public static StringAtom MSMaskName = new StringAtom("MSMask");
	public static StringAtom RichTextBoxName = new StringAtom("RichTextBox");
	public static Compound UnsetCompound08 = null;
	/// <summary>
	/// Each CharacterAtom wraps one char. The letter in the field name does not give its case:
	/// CharK is 'K', but CharB holds lowercase 'b' while CharB2 holds 'B', and CharG holds 'G'
	/// while CharG2 holds 'g'. Check the literal, not the name, before reusing one.
	/// </summary>
	public static CharacterAtom CharK = new CharacterAtom('K');
	public static StringAtom KeyName = new StringAtom("Key");
	public static StringAtom Mh3dlblLibName = new StringAtom("Mh3dlblLib");
	public static StringAtom Mh3dLabelName = new StringAtom("Mh3dLabel");
	/// <summary>
	/// The fully qualified name of a System.Windows.Forms enum member is held as plain text in one
	/// string atom. Its dots are characters inside the text, not separators the table splits or
	/// resolves.
	/// </summary>
	public static StringAtom FixedSingleBorderName = new StringAtom("System.Windows.Forms.BorderStyle.FixedSingle");
	public static Compound UnsetCompound09 = null;
	public static StringAtom SSSplitterName = new StringAtom("SSSplitter");
	public static Compound UnsetCompound10 = null;
	public static StringAtom SplitterBarAppearanceName = new StringAtom("SplitterBarAppearance");
	public static StringAtom FontSubName = new StringAtom("FontSub");
	public static Compound UnsetCompound11 = null;
	public static StringAtom SSIndexTabName = new StringAtom("SSIndexTab");
	public static StringAtom CTabName = new StringAtom("CTab");
	public static Compound UnsetCompound12 = null;
	public static StringAtom SSDesignerWidgetsTabsName = new StringAtom("SSDesignerWidgetsTabs");
	public static Compound UnsetCompound13 = null;
	/// <summary>
	/// Letter case again: CharT is 'T' while CharT2 is 't', and CharN is 'N' while CharN2, declared
	/// later, is 'n'.
	/// </summary>
	public static CharacterAtom CharT = new CharacterAtom('T');
	public static CharacterAtom CharB = new CharacterAtom('b');
	public static CharacterAtom CharN = new CharacterAtom('N');
	public static StringAtom SSListBarName = new StringAtom("SSListBar");
	public static StringAtom SSGroupName = new StringAtom("SSGroup");
	public static CharacterAtom CharG = new CharacterAtom('G');
	public static Compound UnsetCompound14 = null;
	public static StringAtom LargeImageListName = new StringAtom("LargeImageList");
	/// <summary>
	/// The text is "LargeimageList_", with a lowercase 'i' and a trailing underscore, so it differs
	/// from LargeImageListName in more than the suffix, and a case-sensitive string comparison of
	/// the two fails. SmallImageListUnderscoreName follows the same pattern.
	/// </summary>
	public static StringAtom LargeImageListUnderscoreName = new StringAtom("LargeimageList_");
	public static CharacterAtom CharG2 = new CharacterAtom('g');
	public static StringAtom SmallImageListName = new StringAtom("SmallImageList");
	/// <summary>
	/// The text names a System.Windows.Forms type. It is only text; no Type object is loaded or
	/// checked when the atom is created.
	/// </summary>
	public static StringAtom ImageListTypeName = new StringAtom("System.Windows.Forms.ImageList");
	public static Compound UnsetCompound15 = null;
	public static StringAtom SmallImageListUnderscoreName = new StringAtom("SmallimageList_");
	public static StringAtom SSListItemName = new StringAtom("SSListItem");
	public static CharacterAtom CharL = new CharacterAtom('L');
	public static Compound UnsetCompound16 = null;
	public static StringAtom SSDateComboName = new StringAtom("SSDateCombo");
	/// <summary>
	/// The date pattern is text with two-letter day, month and year fields separated by slashes. It
	/// is stored as a string atom and nothing here parses or validates it as a format.
	/// </summary>
	public static StringAtom DateFormatText = new StringAtom("DD/MM/YY");
	public static StringAtom FormatName = new StringAtom("Format");
	public static Compound UnsetCompound17 = null;
	public static StringAtom SSYearName = new StringAtom("SSYear");
	public static StringAtom OrientationName = new StringAtom("Orientation");
	public static StringAtom NumberOfMonthsName = new StringAtom("NumberOfMonths");
	public static StringAtom SSMonthName = new StringAtom("SSMonth");
	/// <summary>
	/// The text ends in "_A", which the field name leaves out, so matching on the name's spelling
	/// alone would miss the suffix.
	/// </summary>
	public static StringAtom SSCalendarWidgetsName = new StringAtom("SSCalendarWidgets_A");
	/// <summary>
	/// A System.Drawing type name is kept as text, like the other dotted CLR names in this table
	/// (System.Double, System.Int64, System.Decimal, System.Drawing.Font).
	/// </summary>
	public static StringAtom SizeTypeName = new StringAtom("System.Drawing.Size");
	public static StringAtom CalendarDimensionsName = new StringAtom("CalendarDimensions");
	public static CharacterAtom CharEquals = new CharacterAtom('=');
	public static Compound UnsetCompound18 = null;
	public static Compound UnsetCompound19 = null;
	public static Compound UnsetCompound20 = null;
	public static CharacterAtom CharD = new CharacterAtom('D');
	public static CharacterAtom CharB2 = new CharacterAtom('B');
	public static CharacterAtom CharC = new CharacterAtom('c');
	public static CharacterAtom CharY = new CharacterAtom('y');
	public static CharacterAtom CharD2 = new CharacterAtom('d');
	public static CharacterAtom CharS = new CharacterAtom('S');
	public static CharacterAtom CharP = new CharacterAtom('p');
	public static CharacterAtom CharP2 = new CharacterAtom('P');
	public static CharacterAtom CharR = new CharacterAtom('r');
	public static CharacterAtom CharI = new CharacterAtom('i');
	public static CharacterAtom CharF = new CharacterAtom('f');
	public static StringAtom TDBDropDownName = new StringAtom("TDBDropDown");
	public static StringAtom TDBGridName = new StringAtom("TDBGrid");
	public static StringAtom DummyVisualColumnName = new StringAtom("DummyVisualColumn");
	public static Compound UnsetCompound21 = null;
	/// <summary>
	/// Integer atoms are built from long literals (4L), so every value in this table, from 0 up to
	/// 512, is passed as a 64-bit integer.
	/// </summary>
	public static IntegerAtom Integer4 = new IntegerAtom(4L);
	public static StringAtom CheckBoxColumnName = new StringAtom("CheckBoxColumn");
	public static Compound UnsetCompound22 = null;
	public static StringAtom VlistStyleName = new StringAtom("_VlistStyle");
	public static StringAtom SortedComboName = new StringAtom("SortedCombo");
	public static StringAtom AnnotatePictureName = new StringAtom("AnnotatePicture");
	public static StringAtom CycleOnClickName = new StringAtom("CycleOnClick");
	public static StringAtom TranslateName = new StringAtom("Translate");
	public static StringAtom PresentationName = new StringAtom("Presentation");
	/// <summary>
	/// Integer16 to Integer512 are 2^4, 2^5, 2^6, 2^7 and 2^9, so each has exactly one bit set and
	/// no two share a bit.
	/// </summary>
	public static IntegerAtom Integer16 = new IntegerAtom(16L);
	public static IntegerAtom Integer32 = new IntegerAtom(32L);
	public static IntegerAtom Integer64 = new IntegerAtom(64L);
	public static IntegerAtom Integer128 = new IntegerAtom(128L);
	public static IntegerAtom Integer512 = new IntegerAtom(512L);
	/// <summary>
	/// CharC2 is uppercase 'C', while CharC above is 'c'; CharO is lowercase 'o'.
	/// </summary>
	public static CharacterAtom CharC2 = new CharacterAtom('C');
	public static CharacterAtom CharO = new CharacterAtom('o');
	public static CharacterAtom CharN2 = new CharacterAtom('n');
	/// <summary>
	/// The string "." here and CharDot further down hold the same character in two different atom
	/// classes. They are separate objects, so use the one whose class matches the atom being
	/// compared or built.
	/// </summary>
	public static StringAtom DotText = new StringAtom(".");
	public static Compound UnsetCompound23 = null;
	public static StringAtom ValueItemName = new StringAtom("ValueItem");
	/// <summary>
	/// In this run CharI2 is uppercase 'I', while CharI is 'i'; CharT2 is 't' and CharS2 is 's',
	/// the reverse of CharT 'T' and CharS 'S'.
	/// </summary>
	public static CharacterAtom CharV = new CharacterAtom('V');
	public static CharacterAtom CharA = new CharacterAtom('a');
	public static CharacterAtom CharL2 = new CharacterAtom('l');
	public static CharacterAtom CharU = new CharacterAtom('u');
	public static CharacterAtom CharI2 = new CharacterAtom('I');
	public static CharacterAtom CharT2 = new CharacterAtom('t');
	public static CharacterAtom CharE = new CharacterAtom('e');
	public static CharacterAtom CharM = new CharacterAtom('m');
	public static CharacterAtom CharS2 = new CharacterAtom('s');
	/// <summary>
	/// Eight grid names come in pairs for each of the suffixes 50, 60, 70 and 80, one plain and one
	/// with "Ole" inserted. Each text is its own atom, and no single atom stands for more than one
	/// of them.
	/// </summary>
	public static StringAtom TrueDBGrid50Name = new StringAtom("TrueDBGrid50");
	public static StringAtom TrueOleDBGrid50Name = new StringAtom("TrueOleDBGrid50");
	public static StringAtom TrueDBGrid60Name = new StringAtom("TrueDBGrid60");
	public static StringAtom TrueOleDBGrid60Name = new StringAtom("TrueOleDBGrid60");
	public static StringAtom TrueDBGrid70Name = new StringAtom("TrueDBGrid70");
	public static StringAtom TrueOleDBGrid70Name = new StringAtom("TrueOleDBGrid70");
	public static StringAtom TrueDBGrid80Name = new StringAtom("TrueDBGrid80");
	public static StringAtom TrueOleDBGrid80Name = new StringAtom("TrueOleDBGrid80");
	public static StringAtom ArrayName = new StringAtom("Array");
	public static Compound UnsetCompound24 = null;
	public static CharacterAtom CharDot = new CharacterAtom('.');
	/// <summary>
	/// The parenthesis characters are separate CharacterAtom objects; the closing one is declared
	/// before the opening one, which has no effect because the initializers are independent.
	/// </summary>
	public static CharacterAtom CharCloseParen = new CharacterAtom(')');
	public static CharacterAtom CharOpenParen = new CharacterAtom('(');
	public static StringAtom WrapTextName = new StringAtom("WrapText");
	public static StringAtom MarqueeStyleName = new StringAtom("MarqueeStyle");
	public static StringAtom LockedName = new StringAtom("Locked");
	public static StringAtom FetchRowStyleName = new StringAtom("FetchRowStyle");
	public static StringAtom ExtendRightColumnName = new StringAtom("ExtendRightColumn");
	public static StringAtom AlternatingRowStyleName = new StringAtom("AlternatingRowStyle");
	public static StringAtom AllowRowSizingName = new StringAtom("AllowRowSizing");
	public static StringAtom AllowColSelectName = new StringAtom("AllowColSelect");
	public static StringAtom MergeName = new StringAtom("Merge");
	public static StringAtom ButtonTextName = new StringAtom("ButtonText");
	public static StringAtom ButtonAlwaysName = new StringAtom("ButtonAlways");
	public static StringAtom ButtonName = new StringAtom("Button");
	public static Compound UnsetCompound26 = null;
	public static Compound UnsetCompound25 = null;
	public static StringAtom AllowSizingName = new StringAtom("AllowSizing");
	public static StringAtom AllowFocusName = new StringAtom("AllowFocus");
	public static StringAtom AutoDropDownName = new StringAtom("AutoDropDown");
	public static StringAtom AutoCompletionName = new StringAtom("AutoCompletion");
	public static Compound UnsetCompound27 = null;
	public static StringAtom SplitName = new StringAtom("Split");
	public static StringAtom ColumnName = new StringAtom("Column");
	public static Compound UnsetCompound28 = null;
	public static StringAtom SplitCountName = new StringAtom("SplitCount");
	public static StringAtom ColumnCountName = new StringAtom("ColumnCount");
	public static Compound UnsetCompound29 = null;
	public static StringAtom DataGridName = new StringAtom("DataGrid");
	public static StringAtom MSDataGridLibName = new StringAtom("MSDataGridLib");
	public static Compound UnsetCompound30 = null;
	public static StringAtom MaxSelectionCountName = new StringAtom("MaxSelectionCount");
	public static StringAtom DayName = new StringAtom("Day");
	public static StringAtom MonthName = new StringAtom("Month");
	public static StringAtom YearName = new StringAtom("Year");
	public static StringAtom CalendarName = new StringAtom("Calendar");
	public static StringAtom MSACALName = new StringAtom("MSACAL");
	public static StringAtom SelectionStartName = new StringAtom("SelectionStart");
	public static StringAtom WebBrowserProgId = new StringAtom("SHDocVw.WebBrowser");
	/// <summary>
	/// The text ends with the same characters as DummyVisualColumnName, after a dotted prefix. The
	/// two atoms are unrelated objects, so editing one literal does not change the other.
	/// </summary>
	public static StringAtom DummyVisualColumnPath = new StringAtom("_PRIDALIN_TrueDBGrid.DummyVisualColumn");
	/// <summary>
	/// Names starting with '@' keep it as the first character of the text. BorderStyleAtName
	/// differs from BorderStyleName only by that prefix, and ListBox1AtName differs from
	/// ListBox1Name the same way.
	/// </summary>
	public static StringAtom BorderStyleAtName = new StringAtom("@BorderStyle");
	public static Compound UnsetCompound31 = null;
	public static StringAtom UpDownName = new StringAtom("UpDown");
	public static StringAtom MSComCtl2Name = new StringAtom("MSComCtl2");
	/// <summary>
	/// A colour value is written in VB hex-literal text form, with an "&amp;H" prefix and a
	/// trailing '&amp;'. It is stored as a string and not converted to a number here; ColorGrayText
	/// uses the same form.
	/// </summary>
	public static StringAtom ColorBlueText = new StringAtom("&H000000FF&");
	public static StringAtom ImageIndexName = new StringAtom("ImageIndex");
	public static StringAtom TabName = new StringAtom("Tab");
	public static StringAtom ImageName = new StringAtom("Image");
	public static StringAtom StatusBarName = new StringAtom("StatusBar");
	public static StringAtom ComctlLibName = new StringAtom("ComctlLib");
	public static StringAtom MSComctlLibName = new StringAtom("MSComctlLib");
	public static StringAtom IntervalName = new StringAtom("Interval");
	public static StringAtom TimerName = new StringAtom("Timer");
	public static Compound UnsetCompound32 = null;
	public static StringAtom PasswordCharName = new StringAtom("PasswordChar");
	public static IntegerAtom Integer45 = new IntegerAtom(45L);
	public static StringAtom ListBox1AtName = new StringAtom("@ListBox1");
	public static Compound UnsetCompound33 = null;
	public static Compound UnsetCompound34 = null;
	public static Compound UnsetCompound35 = null;
	public static StringAtom TextAlignName = new StringAtom("TextAlign");
	public static StringAtom UseVisualStyleBackColorName = new StringAtom("UseVisualStyleBackColor");
	public static Compound UnsetCompound36 = null;
	public static StringAtom TextImageRelationName = new StringAtom("TextImageRelation");
	public static Compound UnsetCompound37 = null;
	public static StringAtom MSFormsName = new StringAtom("MSForms");
	public static StringAtom ColorGrayText = new StringAtom("&H8000000F&");
	public static Compound UnsetCompound38 = null;
	public static CharacterAtom CharPipe = new CharacterAtom('|');
	/// <summary>
	/// The space character is a CharacterAtom of its own, distinct from any string containing a
	/// space, such as MicrosoftSansSerifText.
	/// </summary>
	public static CharacterAtom CharSpace = new CharacterAtom(' ');
	public static StringAtom CaptionName = new StringAtom("Caption");
	public static StringAtom VideoSoftIndexTabName = new StringAtom("VideoSoftIndexTab");
	public static StringAtom TextName = new StringAtom("Text");
	public static CharacterAtom CharUnderscore = new CharacterAtom('_');
	/// <summary>
	/// The text starts with two underscores, unlike VideoSoftIndexTabName. A one-underscore
	/// spelling would not equal it.
	/// </summary>
	public static StringAtom VideoSoftIndexTabPageName = new StringAtom("__VideoSoftIndexTabPage");
	public static StringAtom VsOcxLibName = new StringAtom("VsOcxLib");
	public static Compound UnsetCompound39 = null;
	public static Compound UnsetCompound40 = null;
	public static StringAtom SitmEditName = new StringAtom("sitmEdit");
	/// <summary>
	/// The entries ending in Edit alternate with dotted enum-member texts ending in LongTime,
	/// Integer, ShortDate and Currency, and with CLR type names. All of them are plain string
	/// atoms, so their dots are not interpreted.
	/// </summary>
	public static StringAtom LongTimeFormatName = new StringAtom("C1.Win.C1Input.FormatTypeEnum.LongTime");
	public static Compound UnsetCompound41 = null;
	public static StringAtom SidbEditName = new StringAtom("sidbEdit");
	public static StringAtom DoubleTypeName = new StringAtom("System.Double");
	public static Compound UnsetCompound42 = null;
	public static StringAtom Int64TypeName = new StringAtom("System.Int64");
	public static Compound UnsetCompound43 = null;
	public static StringAtom SilgEditName = new StringAtom("silgEdit");
	public static StringAtom IntegerFormatName = new StringAtom("C1.Win.C1Input.FormatTypeEnum.Integer");
	public static Compound UnsetCompound44 = null;
	public static StringAtom SidtEditName = new StringAtom("sidtEdit");
	public static StringAtom ShortDateFormatName = new StringAtom("C1.Win.C1Input.FormatTypeEnum.ShortDate");
	public static Compound UnsetCompound45 = null;
	public static StringAtom DecimalTypeName = new StringAtom("System.Decimal");
	/// <summary>
	/// Names beginning with '~' (DataTypeTag, FormatTypeTag, VisibleButtonsTag and VirtualTag)
	/// include the tilde in the text, so "~DataType" and "DataType" are different strings.
	/// </summary>
	public static StringAtom DataTypeTag = new StringAtom("~DataType");
	public static Compound UnsetCompound46 = null;
	public static StringAtom SicrEditName = new StringAtom("sicrEdit");
	public static StringAtom CurrencyFormatName = new StringAtom("C1.Win.C1Input.FormatTypeEnum.Currency");
	public static StringAtom FormatTypeTag = new StringAtom("~FormatType");
	public static Compound UnsetCompound47 = null;
	public static StringAtom SitxEditName = new StringAtom("sitxEdit");
	public static StringAtom CSTextLibCtlName = new StringAtom("CSTextLibCtl");
	public static StringAtom DropDownNoneFlagName = new StringAtom("C1.Win.C1Input.DropDownControlButtonFlags.None");
	public static StringAtom VisibleButtonsTag = new StringAtom("~VisibleButtons");
	public static Compound UnsetCompound48 = null;
	/// <summary>
	/// The casing of these texts is exact: "FontUnderLine" has a capital L and "FontStrikeThru" is
	/// spelled as shown. Any case-sensitive match has to use the same spelling.
	/// </summary>
	public static StringAtom FontUnderLineName = new StringAtom("FontUnderLine");
	public static StringAtom FontStrikeThruName = new StringAtom("FontStrikeThru");
	public static StringAtom FontSizeName = new StringAtom("FontSize");
	public static StringAtom FontNameName = new StringAtom("FontName");
	public static StringAtom FontItalicName = new StringAtom("FontItalic");
	public static StringAtom FontBoldName = new StringAtom("FontBold");
	public static StringAtom CausesValidationName = new StringAtom("CausesValidation");
	public static StringAtom HideSelectionName = new StringAtom("HideSelection");
	public static StringAtom MultilineName = new StringAtom("Multiline");
	public static StringAtom ReadOnlyName = new StringAtom("ReadOnly");
	public static StringAtom TabStopName = new StringAtom("TabStop");
	public static IntegerAtom Integer1 = new IntegerAtom(1L);
	public static StringAtom TextBoxName = new StringAtom("TextBox");
	public static Compound UnsetCompound49 = null;
	public static StringAtom WordWrapName = new StringAtom("WordWrap");
	public static StringAtom ScrollBarsName = new StringAtom("ScrollBars");
	public static Compound UnsetCompound50 = null;
	public static StringAtom TextBoxxTag = new StringAtom("@TextBoxx");
	public static StringAtom HeightName = new StringAtom("Height");
	public static StringAtom WidthName = new StringAtom("Width");
	public static StringAtom TopName = new StringAtom("Top");
	public static StringAtom LeftName = new StringAtom("Left");
	/// <summary>
	/// The coordinate names are declared Y2, X2, Y1, X1. The order has no effect, since each is an
	/// independent literal.
	/// </summary>
	public static StringAtom Y2Name = new StringAtom("Y2");
	public static StringAtom X2Name = new StringAtom("X2");
	public static StringAtom Y1Name = new StringAtom("Y1");
	public static StringAtom X1Name = new StringAtom("X1");
	public static StringAtom LineXTag = new StringAtom("@LineX");
	public static StringAtom LineName = new StringAtom("Line");
	public static StringAtom ShapeX3Tag = new StringAtom("@ShapeX3");
	public static StringAtom ShapeX2Tag = new StringAtom("@ShapeX2");
	public static StringAtom ShapeX1Tag = new StringAtom("@ShapeX1");
	public static StringAtom ShapeName = new StringAtom("Shape");
	public static Compound UnsetCompound51 = null;
	public static StringAtom OptionButtonName = new StringAtom("OptionButton");
	public static StringAtom CommandButtonName = new StringAtom("CommandButton");
	public static StringAtom AutoSizeName = new StringAtom("AutoSize");
	public static StringAtom EnabledName = new StringAtom("Enabled");
	public static StringAtom UseMnemonicName = new StringAtom("UseMnemonic");
	public static StringAtom VisibleName = new StringAtom("Visible");
	public static StringAtom BackStyleName = new StringAtom("BackStyle");
	public static StringAtom BackColorName = new StringAtom("BackColor");
	public static StringAtom DataFormatName = new StringAtom("DataFormat");
	public static StringAtom ImageListName = new StringAtom("ImageList");
	public static StringAtom UseImageListName = new StringAtom("UseImageList");
	public static StringAtom SSActiveTreeViewName = new StringAtom("SSActiveTreeView");
	public static StringAtom SSTreeName = new StringAtom("SSTree");
	public static StringAtom LineStyleName = new StringAtom("LineStyle");
	public static Compound UnsetCompound52 = null;
	public static StringAtom QueryTypeName = new StringAtom("QueryType");
	public static StringAtom RecordSourceName = new StringAtom("RecordSource");
	public static StringAtom SQLName = new StringAtom("SQL");
	public static StringAtom RecordsetTypeName = new StringAtom("RecordsetType");
	public static StringAtom ResultsetTypeName = new StringAtom("ResultsetType");
	public static StringAtom MSRDCName = new StringAtom("MSRDC");
	public static Compound UnsetCompound53 = null;
	public static StringAtom ListBox2Name = new StringAtom("ListBox2");
	public static StringAtom ListBox1Name = new StringAtom("ListBox1");
	public static StringAtom WLComboName = new StringAtom("WLCombo");
	public static StringAtom ItemDataName = new StringAtom("ItemData");
	public static StringAtom ListName = new StringAtom("List");
	public static Compound UnsetCompound54 = null;
	public static StringAtom WLCommandName = new StringAtom("WLCommand");
	public static StringAtom StyleName = new StringAtom("Style");
	public static Compound UnsetCompound55 = null;
	public static StringAtom WLTextName = new StringAtom("WLText");
	public static StringAtom BorderStyleName = new StringAtom("BorderStyle");
	public static Compound UnsetCompound56 = null;
	public static StringAtom WLCheckName = new StringAtom("WLCheck");
	public static StringAtom ValmeRiaName = new StringAtom("ValmeRia");
	public static StringAtom WLOptionName = new StringAtom("WLOption");
	public static StringAtom AlignmentName = new StringAtom("Alignment");
	public static Compound UnsetCompound57 = null;
	public static StringAtom ThreedName = new StringAtom("Threed");
	public static StringAtom SSPanelName = new StringAtom("SSPanel");
	public static IntegerAtom Integer2 = new IntegerAtom(2L);
	public static StringAtom BevelOuterName = new StringAtom("BevelOuter");
	public static Compound UnsetCompound58 = null;
	public static StringAtom InsertableObjectTag = new StringAtom("@InsertableObject");
	public static StringAtom VirtualTag = new StringAtom("~virtual");
	public static StringAtom LabelName = new StringAtom("Label");
	public static StringAtom VBName = new StringAtom("VB");
	public static StringAtom ArrayElementsName = new StringAtom("ArrayElements");
	public static Compound UnsetCompound59 = null;
	public static Compound UnsetCompound60 = null;
	/// <summary>
	/// The text of TabDlgSSTabName equals TabDlgName, '.', and SSTabName joined, and M4TabStripName
	/// begins with M4ComCtlName's text. They are separate literals, so editing a part does not
	/// update the joined atom.
	/// </summary>
	public static StringAtom TabDlgSSTabName = new StringAtom("TabDlg.SSTab");
	public static StringAtom M4TabStripName = new StringAtom("M4ComCtl.M4TabStrip");
	public static Compound UnsetCompound61 = null;
	public static StringAtom CommonDialogName = new StringAtom("CommonDialog");
	public static StringAtom MSComDlgName = new StringAtom("MSComDlg");
	public static Compound UnsetCompound62 = null;
	public static StringAtom AddName = new StringAtom("Add");
	public static StringAtom ShortName = new StringAtom("Short");
	public static StringAtom CTypeName = new StringAtom("CType");
	public static Compound UnsetCompound63 = null;
	/// <summary>
	/// "_@" and "_" are string atoms. CharUnderscore holds the same single character as a
	/// CharacterAtom, a different class and object from UnderscoreName.
	/// </summary>
	public static StringAtom UnderscoreAtName = new StringAtom("_@");
	public static Compound UnsetCompound64 = null;
	public static StringAtom SetIndexName = new StringAtom("SetIndex");
	public static Compound UnsetCompound65 = null;
	public static Compound UnsetCompound66 = null;
	/// <summary>
	/// The text includes the hyphen and the trailing '!' as literal characters.
	/// </summary>
	public static StringAtom MatchCaseText = new StringAtom("match-case!");
	public static StringAtom ControlArrayTag = new StringAtom("@ControlArray");
	public static CharacterAtom CharOpenBracket = new CharacterAtom('[');
	public static CharacterAtom CharCloseBracket = new CharacterAtom(']');
	public static StringAtom UnderscoreName = new StringAtom("_");
	public static StringAtom PropertyPageName = new StringAtom("PropertyPage");
	public static Compound UnsetCompound67 = null;
	public static StringAtom UserControlName = new StringAtom("UserControl");
	public static Compound UnsetCompound68 = null;
	public static IntegerAtom Integer0 = new IntegerAtom(0L);
	public static StringAtom CByteName = new StringAtom("CByte");
	/// <summary>
	/// These font-related texts are all strings. "8.25" in particular is decimal text, not an
	/// IntegerAtom or any numeric atom, and the GraphicsUnit and FontStyle entries are member paths
	/// held as text.
	/// </summary>
	public static StringAtom PointUnitText = new StringAtom("System.Drawing.GraphicsUnit.Point");
	public static Compound UnsetCompound70 = null;
	public static StringAtom RegularFontStyleText = new StringAtom("System.Drawing.FontStyle.Regular");
	public static Compound UnsetCompound71 = null;
	public static StringAtom FontSizeText825 = new StringAtom("8.25");
	public static Compound UnsetCompound72 = null;
	public static StringAtom MicrosoftSansSerifText = new StringAtom("Microsoft Sans Serif");
	public static StringAtom FontTypeText = new StringAtom("System.Drawing.Font");
	public static Compound UnsetCompound73 = null;
	public static Compound UnsetCompound74 = null;
	/// <summary>
	/// FontName2 holds "Font", while FontNameName holds "FontName". The 2 only keeps the field name
	/// from clashing with FontNameName.
	/// </summary>
	public static StringAtom FontName2 = new StringAtom("Font");
	public static Compound UnsetCompound69 = null;
	public static StringAtom CancelName = new StringAtom("Cancel");
	public static StringAtom FormUnloadName = new StringAtom("Form_Unload");
	public static StringAtom StartUpPositionName = new StringAtom("StartUpPosition");
	public static IntegerAtom Integer3 = new IntegerAtom(3L);
	/// <summary>
	/// "VB.Form" matches VBName, '.', and FormName joined as text, but it is its own atom.
	/// VbLowerName holds lowercase "vb", which a case-sensitive comparison treats as different from
	/// VBName.
	/// </summary>
	public static StringAtom VBFormName = new StringAtom("VB.Form");
	public static StringAtom VbLowerName = new StringAtom("vb");
	public static Compound UnsetCompound75 = null;
	public static StringAtom FormName = new StringAtom("Form");
	public static Compound UnsetCompound76 = null;
	/// <summary>
	/// "stylesets(0)" is one atom that includes the parentheses and the digit. It is not split into
	/// a name, CharOpenParen, Integer0 and CharCloseParen.
	/// </summary>
	public static StringAtom StylesetsZeroText = new StringAtom("stylesets(0)");
	public static StringAtom EmptyText = new StringAtom("");
}
}
