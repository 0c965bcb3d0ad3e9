/*
 * Holds a shared table of named atom values: floats, strings, characters and integers, each
 * created once by a static field initializer, plus a set of Compound slots that start as null. The
 * atoms carry literal text such as fully qualified type names, property names, dotted member
 * paths, separators and single characters, so one instance per value is reachable by field name.
 * Every field is public, static and not readonly, so an assignment to any of them replaces the
 * value for every reader in the application domain. No initializer reads another field, so their
 * textual order carries no dependency.
 */
using System;
using Zenletia.VBUpgrade.ExtensibilityRules;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
namespace Zenletia.VBUpgrade.ExtensibilityRules {
    /// <summary>
    /// The Serializable attribute marks the type, but it declares only static fields, which
    /// instance serialization does not carry, so a serialized instance holds none of these values.
    /// </summary>
    [System.Serializable()]
    public class VsFlexGridRuleAtoms {
        /// <summary>
        /// Empty constructor; creating an instance neither sets nor resets any static field, which
        /// are initialized once when the type is first used.
        /// </summary>
        public VsFlexGridRuleAtoms() { }
        #region FloatAtoms
        /// <summary>
        /// Held as a FloatAtom rather than an IntegerAtom, so the value is 15.0 and not 15; at the
        /// ratio the name gives, 300 twips correspond to 20 pixels.
        /// </summary>
        public static FloatAtom TwipsPerPixel = new FloatAtom(15.0);
        #endregion
        #region StringAtoms
        /// <summary>
        /// The tilde is part of the stored text, so this atom differs from one holding
        /// VB.TwipsToPixelsX or TwipsToPixelsX alone.
        /// </summary>
        public static StringAtom TwipsToPixelsXName = new StringAtom("VB~TwipsToPixelsX");
        public static StringAtom ToInt32MethodName = new StringAtom("System.Convert.ToInt32");
        /// <summary>
        /// The fragments here fit together in order; joining CaptionOpenText, A, ColumnsSeparator,
        /// 2 and BlockCloseText gives {Caption:A,Columns:2;}, with the brace opened in one atom and
        /// closed in another.
        /// </summary>
        public static StringAtom ColumnsSeparator = new StringAtom(",Columns:");
        public static StringAtom CommaSeparator = new StringAtom(",");
        public static StringAtom BlockCloseText = new StringAtom(";}");
        /// <summary>
        /// A CharacterAtom rather than a one-character StringAtom; the same split runs through this
        /// table, where separators like CommaSeparator are strings while symbols and letters such
        /// as TabChar, ZeroChar and the parentheses are characters, so a value's atom kind must be
        /// read from its declaration and not from its length.
        /// </summary>
        public static CharacterAtom DoubleQuoteChar = new CharacterAtom('"');
        public static StringAtom CaptionOpenText = new StringAtom("{Caption:");
        public static StringAtom CellWidthProperty = new StringAtom("CellWidth");
        public static StringAtom ColWidthMaxProperty = new StringAtom("ColWidthMax");
        public static StringAtom ColWidthMinProperty = new StringAtom("ColWidthMin");
        public static StringAtom FrozenColsProperty = new StringAtom("FrozenCols");
        public static StringAtom FixedColsProperty = new StringAtom("FixedCols");
        public static StringAtom ColsProperty = new StringAtom("Cols");
        public static CharacterAtom TabChar = new CharacterAtom('\t');
        public static CharacterAtom LetterBChar = new CharacterAtom('B');
        public static CharacterAtom ZeroChar = new CharacterAtom('0');
        public static CharacterAtom HashChar = new CharacterAtom('#');
        public static CharacterAtom CloseParenChar = new CharacterAtom(')');
        /// <summary>
        /// Lower-case t and upper-case T are separate atoms, LetterTChar and UpperTChar, because
        /// the characters differ.
        /// </summary>
        public static CharacterAtom LetterTChar = new CharacterAtom('t');
        public static CharacterAtom LetterXChar = new CharacterAtom('x');
        public static CharacterAtom LetterEChar = new CharacterAtom('e');
        public static CharacterAtom UpperTChar = new CharacterAtom('T');
        public static CharacterAtom OpenParenChar = new CharacterAtom('(');
        public static StringAtom SetFormatStringName = new StringAtom("setFormatString");
        public static StringAtom VsFlexGridExtensionsName = new StringAtom("VSFlexGridExtensions");
        public static CharacterAtom UnderscoreChar = new CharacterAtom('_');
        /// <summary>
        /// Fully qualified type names are stored as whole dotted strings, one atom per name, so the
        /// namespace is part of the text; OwnerDrawCellEventArgs on its own would be a different
        /// value.
        /// </summary>
        public static StringAtom OwnerDrawCellEventArgsType = new StringAtom("C1.Win.C1FlexGrid.OwnerDrawCellEventArgs");
        public static StringAtom HandledProperty = new StringAtom("Handled");
        /// <summary>
        /// Dotted member paths such as Bounds.Bottom are single atoms, not split on the dot; the
        /// matching BoundsBottomPattern through BoundsLeftPattern compounds share only the name,
        /// since they start as null.
        /// </summary>
        public static StringAtom BoundsBottomPath = new StringAtom("Bounds.Bottom");
        public static StringAtom BoundsRightPath = new StringAtom("Bounds.Right");
        public static StringAtom BoundsTopPath = new StringAtom("Bounds.Top");
        public static StringAtom BoundsLeftPath = new StringAtom("Bounds.Left");
        public static StringAtom GraphicsGetHdcPath = new StringAtom("Graphics.GetHdc");
        public static StringAtom IntPtrTypeName = new StringAtom("System.IntPtr");
        public static StringAtom ToCharMethodName = new StringAtom("System.Convert.ToChar");
        public static StringAtom KeyPressEditEventArgsType = new StringAtom("C1.Win.C1FlexGrid.KeyPressEditEventArgs");
        public static StringAtom KeyCharProperty = new StringAtom("KeyChar");
        public static StringAtom AscWMethodName = new StringAtom("Microsoft.VisualBasic.Strings.AscW");
        /// <summary>
        /// The text is c1 and r1 in lower case with the digit one, matching the member part of
        /// NewRange.c1, NewRange.r1, OldRange.c1 and OldRange.r1 below.
        /// </summary>
        public static StringAtom CellRangeColumnName = new StringAtom("c1");
        public static StringAtom CellRangeRowName = new StringAtom("r1");
        public static StringAtom CellRangeTypeName = new StringAtom("C1.Win.C1FlexGrid.CellRange");
        public static StringAtom NewCellRangeName = new StringAtom("newCellRange");
        public static StringAtom OldCellRangeName = new StringAtom("oldCellRange");
        public static StringAtom RangeEventArgsType = new StringAtom("C1.Win.C1FlexGrid.RangeEventArgs");
        public static StringAtom NewRangeColumnPath = new StringAtom("NewRange.c1");
        public static StringAtom NewRangeRowPath = new StringAtom("NewRange.r1");
        public static StringAtom OldRangeColumnPath = new StringAtom("OldRange.c1");
        public static StringAtom OldRangeRowPath = new StringAtom("OldRange.r1");
        public static StringAtom GetCellCheckMethodName = new StringAtom("GetCellCheck");
        public static StringAtom ValidateEditEventArgsType = new StringAtom("C1.Win.C1FlexGrid.ValidateEditEventArgs");
        public static StringAtom KeyEventArgsType = new StringAtom("System.Windows.Forms.KeyEventArgs");
        /// <summary>
        /// Built from a long literal; 65536 is 0x10000, a single set bit, which equals
        /// System.Windows.Forms.Keys.Shift, the enum member whose full dotted name ShiftKeyPath
        /// holds as text.
        /// </summary>
        public static IntegerAtom ShiftKeyValue = new IntegerAtom(65536L);
        public static StringAtom AltKeyPath = new StringAtom("System.Windows.Forms.Keys.Alt");
        /// <summary>
        /// An integer atom kept apart from the text atom AltKeyPath; nothing in this type ties the
        /// number to that path.
        /// </summary>
        public static IntegerAtom AltKeyValue = new IntegerAtom(4L);
        public static StringAtom CtrlKeyPath = new StringAtom("System.Windows.Forms.Keys.Control");
        public static StringAtom ShiftKeyPath = new StringAtom("System.Windows.Forms.Keys.Shift");
        /// <summary>
        /// The hyphen and trailing exclamation mark are part of the text; like UnresolvedMarker
        /// with its leading tilde, this is a plain StringAtom that gets no special treatment in
        /// this class.
        /// </summary>
        public static StringAtom MatchCaseMarker = new StringAtom("match-case!");
        public static StringAtom KeysTypeName = new StringAtom("System.Windows.Forms.Keys");
        public static StringAtom KeyEditEventArgsType = new StringAtom("C1.Win.C1FlexGrid.KeyEditEventArgs");
        public static StringAtom ShiftProperty = new StringAtom("Shift");
        public static StringAtom KeyCodeProperty = new StringAtom("KeyCode");
        /// <summary>
        /// rowColArgs, beforeMouseDownArgs, mouseArgs, eventSender, eventArgs, args and cancel are
        /// camel-case identifiers stored as text, sitting among PascalCase property names such as
        /// Shift and KeyCode; case is part of each value.
        /// </summary>
        public static StringAtom RowColArgsName = new StringAtom("rowColArgs");
        public static StringAtom MouseButtonsTypeName = new StringAtom("System.Windows.Forms.MouseButtons");
        public static StringAtom MouseEventArgsType = new StringAtom("System.Windows.Forms.MouseEventArgs");
        public static StringAtom BeforeMouseDownArgsName = new StringAtom("beforeMouseDownArgs");
        public static StringAtom MouseArgsName = new StringAtom("mouseArgs");
        public static StringAtom BeforeMouseDownEventArgsType = new StringAtom("C1.Win.C1FlexGrid.BeforeMouseDownEventArgs");
        public static StringAtom YProperty = new StringAtom("Y");
        public static StringAtom XProperty = new StringAtom("X");
        /// <summary>
        /// The short form Keys.Shift and the full form System.Windows.Forms.Keys.Shift in
        /// ShiftKeyPath are distinct atoms, so a comparison against one does not match the other.
        /// </summary>
        public static StringAtom KeysShiftPath = new StringAtom("Keys.Shift");
        public static StringAtom ModifierKeysPath = new StringAtom("System.Windows.Forms.Control.ModifierKeys");
        public static StringAtom ButtonProperty = new StringAtom("Button");
        public static StringAtom CancelName = new StringAtom("cancel");
        public static StringAtom UnresolvedMarker = new StringAtom("~unresolved");
        public static StringAtom ArgsName = new StringAtom("args");
        public static StringAtom SortColEventArgsType = new StringAtom("C1.Win.C1FlexGrid.SortColEventArgs");
        public static StringAtom OrderProperty = new StringAtom("Order");
        /// <summary>
        /// Differs from CancelName only by the capital C, and both are kept as separate atoms for
        /// that reason.
        /// </summary>
        public static StringAtom CancelProperty = new StringAtom("Cancel");
        public static StringAtom IsCollapsedProperty = new StringAtom("IsCollapsed");
        public static StringAtom RowsProperty = new StringAtom("Rows");
        public static StringAtom RowColEventArgsType = new StringAtom("C1.Win.C1FlexGrid.RowColEventArgs");
        public static StringAtom EventSenderName = new StringAtom("eventSender");
        public static StringAtom ObjectTypeName = new StringAtom("System.Object");
        public static StringAtom EventArgsName = new StringAtom("eventArgs");
        public static StringAtom ColProperty = new StringAtom("Col");
        public static StringAtom RowProperty = new StringAtom("Row");
        /// <summary>
        /// The message text, including its leading run of hyphens, is stored verbatim;
        /// ClearWhereMismatchMessage follows the same layout with Where in place of What.
        /// </summary>
        public static StringAtom ClearWhatMismatchMessage = new StringAtom("----------------Didn't match VSFlexGrid_Clear_Rule_What");
        /// <summary>
        /// Each ClearFlags path is a full dotted name and each neighbouring flexClear name is a
        /// plain identifier; the pairs sit side by side here but are independent atoms.
        /// </summary>
        public static StringAtom ClearUserDataFlagPath = new StringAtom("C1.Win.C1FlexGrid.ClearFlags.UserData");
        /// <summary>
        /// Built from an int literal where ShiftKeyValue and AltKeyValue use long literals; both
        /// forms construct an IntegerAtom, so the stored kind is the same.
        /// </summary>
        public static IntegerAtom ClearDataFlagValue = new IntegerAtom(3);
        public static StringAtom FlexClearDataName = new StringAtom("flexClearData");
        public static StringAtom ClearStyleFlagPath = new StringAtom("C1.Win.C1FlexGrid.ClearFlags.Style");
        public static StringAtom FlexClearFormattingName = new StringAtom("flexClearFormatting");
        public static StringAtom ClearContentFlagPath = new StringAtom("C1.Win.C1FlexGrid.ClearFlags.Content");
        public static StringAtom FlexClearTextName = new StringAtom("flexClearText");
        public static StringAtom ClearAllFlagPath = new StringAtom("C1.Win.C1FlexGrid.ClearFlags.All");
        public static StringAtom FlexClearEverythingName = new StringAtom("flexClearEverything");
        public static StringAtom ClearWhatSettingsName = new StringAtom("ClearWhatSettings");
        public static StringAtom ClearWhereMismatchMessage = new StringAtom("----------------Didn't match VSFlexGrid_Clear_Rule_Where");
        public static StringAtom SelectionProperty = new StringAtom("Selection");
        public static IntegerAtom ClearSelectionFlagValue = new IntegerAtom(2);
        public static StringAtom FlexClearSelectionName = new StringAtom("flexClearSelection");
        public static StringAtom ColsCountPath = new StringAtom("Cols.Count");
        public static StringAtom RowsCountPath = new StringAtom("Rows.Count");
        /// <summary>
        /// One shared IntegerAtom for the value 1, with ZeroIntegerValue below doing the same for
        /// 0.
        /// </summary>
        public static IntegerAtom OneIntegerValue = new IntegerAtom(1);
        public static StringAtom FlexClearEverywhereName = new StringAtom("flexClearEverywhere");
        public static StringAtom RightColProperty = new StringAtom("RightCol");
        public static StringAtom TopRowProperty = new StringAtom("TopRow");
        public static StringAtom LeftColProperty = new StringAtom("LeftCol");
        public static StringAtom BottomRowProperty = new StringAtom("BottomRow");
        public static StringAtom GetCellRangeMethodName = new StringAtom("GetCellRange");
        public static IntegerAtom ZeroIntegerValue = new IntegerAtom(0);
        public static StringAtom FlexClearScrollableName = new StringAtom("flexClearScrollable");
        public static StringAtom ClearWhereSettingsName = new StringAtom("ClearWhereSettings");
        public static StringAtom CellsProperty = new StringAtom("Cells");
        /// <summary>
        /// vsFlexGrid begins in lower case, while VsFlexGridExtensionsName holds
        /// VSFlexGridExtensions and VsFlex8LName holds VSFlex8L with upper-case prefixes; these are
        /// distinct text values.
        /// </summary>
        public static StringAtom VsFlexGridName = new StringAtom("vsFlexGrid");
        public static StringAtom VsFlex8LName = new StringAtom("VSFlex8L");
        public static StringAtom BlankTextAtom = new StringAtom("");
        #endregion
        #region Compounds
        /// <summary>
        /// Every Compound slot from here on starts as null and no initializer in this type gives it
        /// a value; reading one before it is assigned yields null, and member access on that result
        /// throws NullReferenceException.
        /// </summary>
        public static Compound ClearWhereGridPattern = null;
        public static Compound ClearWhatGridPattern = null;
        public static Compound CaptionBlockPattern = null;
        public static Compound SetFormatPattern = null;
        public static Compound ColWidthRangePattern = null;
        public static Compound FixedColsPattern = null;
        public static Compound FrozenColsPattern = null;
        public static Compound BoundsBottomPattern = null;
        public static Compound BoundsRightPattern = null;
        public static Compound BoundsTopPattern = null;
        public static Compound BoundsLeftPattern = null;
        public static Compound GetHdcPattern = null;
        public static Compound KeyCharPattern = null;
        public static Compound ClearStylePattern = null;
        public static Compound ClearContentPattern = null;
        public static Compound ClearSelectionPattern = null;
        public static Compound ClearEverythingPattern = null;
        public static Compound ClearTextPattern = null;
        public static Compound CellRangePattern = null;
        public static Compound NewCellRangePattern = null;
        public static Compound OldCellRangePattern = null;
        public static Compound NewRangeColumnPattern = null;
        public static Compound NewRangeRowPattern = null;
        public static Compound OldRangeColumnPattern = null;
        public static Compound OldRangeRowPattern = null;
        public static Compound CellCheckPattern = null;
        public static Compound ValidateEditPattern = null;
        public static Compound ShiftModifierPattern = null;
        public static Compound AltModifierPattern = null;
        public static Compound CtrlModifierPattern = null;
        public static Compound KeyEventArgsPattern = null;
        public static Compound KeyModifierPattern = null;
        public static Compound KeyEditCodePattern = null;
        public static Compound KeyEditShiftPattern = null;
        public static Compound KeyEditArgsPattern = null;
        public static Compound MouseDownArgsPattern = null;
        public static Compound MouseButtonsPattern = null;
        public static Compound MouseArgsPattern = null;
        public static Compound MouseEventPattern = null;
        public static Compound BeforeMouseDownPattern = null;
        public static Compound ModifierKeysPattern = null;
        public static Compound KeysShiftPattern = null;
        public static Compound MouseYPattern = null;
        public static Compound MouseXPattern = null;
        public static Compound MouseButtonPattern = null;
        public static Compound ModifierStatePattern = null;
        public static Compound ArgsCancelPattern = null;
        public static Compound SortColPattern = null;
        public static Compound SortOrderPattern = null;
        public static Compound CancelPattern = null;
        public static Compound CollapsedPattern = null;
        public static Compound RowsPattern = null;
        public static Compound RowColPattern = null;
        public static Compound EventSenderPattern = null;
        /// <summary>
        /// The Clear compounds are named after the flag paths and flexClear atoms above but hold no
        /// reference to them; like every slot in this region they stay null until assigned.
        /// </summary>
        public static Compound ClearWhatMismatchPattern = null;
        public static Compound ClearFlagsPattern = null;
        public static Compound ClearDataPattern = null;
        public static Compound ClearWhatFlagPattern = null;
        public static Compound ClearWherePattern = null;
        public static Compound CellsRangePattern = null;
        public static Compound ClearWhatSettingsPattern = null;
        public static Compound ClearWhereSettingsPattern = null;
        public static Compound RowsCountPattern = null;
        public static Compound ColsCountPattern = null;
        public static Compound RightColPattern = null;
        public static Compound TopRowPattern = null;
        public static Compound LeftColPattern = null;
        public static Compound BottomRowPattern = null;
        public static Compound CellsPattern = null;
        public static Compound VsFlexGridPattern = null;
        /// <summary>
        /// The last slot, like the rest, is public and writable, so one assignment is seen by every
        /// reader of the field.
        /// </summary>
        public static Compound VsFlex8LPattern = null;
        #endregion
    }
}
