/*
 * Builds one shared set of atoms (strings, single characters and integers) and a block of compound
 * slots that start empty, for the event migration rules to read by field name. Every member is
 * static, so each value exists once per application domain and is built by its initializer, in the
 * order written, before any static field is first read. No method links the fields; each is read
 * on its own, and the only shared state is the fields themselves. None is readonly, so a
 * reassignment is seen by every reader. Each string atom holds its literal exactly, with case and
 * punctuation.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot2_mtq
{
	/// <summary>
	/// Names, characters and numbers used by the event migration rules.
	/// </summary>
	[Serializable]
	public class CachedConstants
	{
		/// <summary>
		/// The constructor is empty and every field is static, so an instance holds no data and
		/// creating one neither builds nor resets any atom. For the same reason the serializable
		/// mark captures nothing from these fields, because runtime serialization of an object
		/// covers instance fields only.
		/// </summary>
		public CachedConstants()
		{
		}

		/// <summary>
		/// The initializer runs once, so reading this field or any other atom field twice returns
		/// the same object rather than a new atom with equal text. Code that needs one shared
		/// instance should read the field and not construct its own atom from the same literal.
		/// </summary>
		public static StringAtom ColScrollRegionEventArgsName = new StringAtom("Infragistics.Win.UltraWinGrid.ColScrollRegionEventArgs");
		public static StringAtom RowScrollRegionEventArgsName = new StringAtom("Infragistics.Win.UltraWinGrid.RowScrollRegionEventArgs");
		public static StringAtom RowScrollRegionHandlerName = new StringAtom("Infragistics.Win.UltraWinGrid.RowScrollRegionEventHandler");
		/// <summary>
		/// These three atoms differ only in their first character. The bare name has 20 characters.
		/// The dot and underscore forms each add one prefix character, giving 21. Changing the bare
		/// text does not change the other two.
		/// </summary>
		public static StringAtom AfterRowRegionScrollName = new StringAtom("AfterRowRegionScroll");
		public static StringAtom AfterRowRegionScrollSuffix = new StringAtom(".AfterRowRegionScroll");
		public static StringAtom AfterRowRegionScrollUnderscore = new StringAtom("_AfterRowRegionScroll");
		/// <summary>
		/// Unlike the underscore form above, this text has a suffix after the event word. It shares
		/// only its leading underscore with that atom, so the two are not interchangeable.
		/// </summary>
		public static StringAtom AfterRegionScrollMethodName = new StringAtom("_AfterRegionScroll_Method");
		public static StringAtom AddMissingEventText = new StringAtom("Add-Missing-Event");
		public static StringAtom DragOverName = new StringAtom("DragOver");
		public static StringAtom DragDropName = new StringAtom("DragDrop");
		public static StringAtom DragAndDropExtensionsName = new StringAtom("DragAndDropExtensions");
		public static StringAtom EffectName = new StringAtom("Effect");
		public static StringAtom StateName = new StringAtom("State");
		public static StringAtom ArgumentName = new StringAtom("Argument");
		public static StringAtom GetSourceName = new StringAtom("GetSource");
		public static StringAtom ControlTypeName = new StringAtom("System.Windows.Forms.Control");
		public static StringAtom DragDropEffectsAllName = new StringAtom("System.Windows.Forms.DragDropEffects.All");
		/// <summary>
		/// The twips-to-pixels atoms come as a Y and X pair, and the reverse pixels-to-twips pair
		/// is declared further down beside the bare "Y" and "X" names. Each keeps the tilde inside
		/// its text exactly as written.
		/// </summary>
		public static StringAtom TwipsToPixelsYName = new StringAtom("VB~TwipsToPixelsY");
		public static StringAtom TwipsToPixelsXName = new StringAtom("VB~TwipsToPixelsX");
		public static StringAtom DataObjectTypeName = new StringAtom("System.Windows.Forms.DataObject");
		public static StringAtom DragEventArgsTypeName = new StringAtom("System.Windows.Forms.DragEventArgs");
		public static StringAtom CursorChangeEventArgsTypeName = new StringAtom("UpgradeHelpers.CWUIControls.CWGraph.CursorChangeEventArgs");
		/// <summary>
		/// The "YPos" and "XPos" names are separate atoms from the bare "Y" and "X" atoms declared
		/// later. Text equal to one will not equal the other.
		/// </summary>
		public static StringAtom YPosName = new StringAtom("YPos");
		public static StringAtom XPosName = new StringAtom("XPos");
		public static StringAtom AnnotationsChangeEventArgsTypeName = new StringAtom("UpgradeHelpers.CWUIControls.CWGraph.AnnotationsChangeEventArgs");
		public static StringAtom XYRangeAnnotationName = new StringAtom("XYRangeAnnotation");
		public static StringAtom BXYRangeAnnotationName = new StringAtom("bXYRangeAnnotation");
		public static StringAtom BTrackingName = new StringAtom("btracking");
		public static StringAtom AnnotationPartName = new StringAtom("AnnotationPart");
		public static StringAtom EventArgsTypeName = new StringAtom("System.Windows.Forms.EventArgs");
		public static StringAtom TextName = new StringAtom("Text");
		public static StringAtom NumericEditTypeName = new StringAtom("NationalInstruments.UI.WindowsForms.NumericEdit");
		/// <summary>
		/// Character atoms wrap a single C# char, and char literals are case-exact. So this 'R' and
		/// the lowercase 'r' declared below hold different values. Across the whole class no
		/// character is wrapped twice, so each letter, the dot and the underscore each have exactly
		/// one field.
		/// </summary>
		public static CharacterAtom CharAtomR = new CharacterAtom('R');
		public static StringAtom KeyAsciiName = new StringAtom("KeyAscii");
		/// <summary>
		/// This key begins with a tilde and uses hyphens, while the "NotFound" keys further down
		/// have neither. Each key must be kept in its exact form, since the atom carries only that
		/// text.
		/// </summary>
		public static StringAtom ComponentNameKey = new StringAtom("~component-name");
		public static StringAtom UnknownComponentNameText = new StringAtom("unknownComponentName");
		/// <summary>
		/// The message ends with a colon and a space. Appending a value such as "Foo" directly
		/// after it gives "...get-comp-name-from-event-handler: Foo" with the separator already in
		/// place.
		/// </summary>
		public static StringAtom UnexpectedEventHandlerMessage = new StringAtom("Unexpected event-handler received at get-comp-name-from-event-handler: ");
		public static StringAtom KeyCharName = new StringAtom("KeyChar");
		public static StringAtom ConvertToInt32Name = new StringAtom("System.Convert.ToInt32");
		/// <summary>
		/// "eventArgs.KeyCode" is the variable name held by EventArgsVarName, then the dot held by
		/// DotSeparator, then the text held by KeyCodeName. It is still its own atom, not built
		/// from those fields.
		/// </summary>
		public static StringAtom EventArgsKeyCodeText = new StringAtom("eventArgs.KeyCode");
		public static CharacterAtom CharAtomK = new CharacterAtom('K');
		public static CharacterAtom CharAtomLowerR = new CharacterAtom('r');
		public static CharacterAtom CharAtomF = new CharacterAtom('F');
		public static CharacterAtom CharAtomLowerW = new CharacterAtom('w');
		public static CharacterAtom CharAtomLowerO = new CharacterAtom('o');
		public static CharacterAtom CharAtomW = new CharacterAtom('W');
		public static CharacterAtom CharAtomLowerM = new CharacterAtom('m');
		public static CharacterAtom CharAtomLowerE = new CharacterAtom('e');
		public static CharacterAtom CharAtomLowerS = new CharacterAtom('s');
		public static CharacterAtom CharAtomLowerY = new CharacterAtom('y');
		public static CharacterAtom CharAtomS = new CharacterAtom('S');
		/// <summary>
		/// This atom holds three characters and starts with a space. The comma separator below
		/// holds two characters, comma then space, and trimming either one would change its length
		/// and text.
		/// </summary>
		public static StringAtom SpaceTildeAText = new StringAtom(" ~A");
		public static StringAtom OnErrorGotoMarker = new StringAtom("[:vb+on-error-goto");
		public static StringAtom HandledName = new StringAtom("Handled");
		public static StringAtom KeyDataName = new StringAtom("KeyData");
		public static StringAtom KeyCodeName = new StringAtom("KeyCode");
		public static StringAtom CommaSpaceSeparator = new StringAtom(", ");
		public static StringAtom DoBeginDragName = new StringAtom("DoBeginDrag");
		public static StringAtom YName = new StringAtom("Y");
		public static StringAtom PixelsToTwipsYName = new StringAtom("VB~PixelsToTwipsY");
		public static StringAtom XName = new StringAtom("X");
		public static StringAtom PixelsToTwipsXName = new StringAtom("VB~PixelsToTwipsX");
		public static StringAtom ModifierKeysName = new StringAtom("System.Windows.Forms.Control.ModifierKeys");
		/// <summary>
		/// Integer atoms are built from long literals, so each holds a 64-bit value. The class has
		/// six of them: zero through four, and one with the value 65536, held in SixtyFiveKInt.
		/// </summary>
		public static IntegerAtom FourInt = new IntegerAtom(4L);
		public static StringAtom ButtonName = new StringAtom("Button");
		/// <summary>
		/// The ".Click" suffix and the "_Click" name differ only in the first character.
		/// "Form1_Click", declared later, is the text "Form1" followed by the "_Click" text.
		/// </summary>
		public static StringAtom ClickSuffix = new StringAtom(".Click");
		public static StringAtom AtSignSuffix = new StringAtom("_@");
		public static StringAtom ClickUnderscoreName = new StringAtom("_Click");
		public static StringAtom UnresolvedEventSubNameKey = new StringAtom("~unresolvedEventSubName");
		public static StringAtom DotUnderscoreSeparator = new StringAtom("._");
		public static StringAtom SelectionChangeCommittedName = new StringAtom("SelectionChangeCommitted");
		public static StringAtom SelectedIndexChangedName = new StringAtom("SelectedIndexChanged");
		public static StringAtom ComboDropDownListName = new StringAtom("vbComboDropDownList");
		public static StringAtom ComboDropDownName = new StringAtom("vbComboDropDown");
		/// <summary>
		/// "_0", "_" and "_Renamed" are plain text fragments. For example, "Index" followed by
		/// "_Renamed" gives "Index_Renamed", the same text held separately in IndexRenamedName.
		/// </summary>
		public static StringAtom ZeroUnderscoreSuffix = new StringAtom("_0");
		public static StringAtom UnderscoreText = new StringAtom("_");
		public static StringAtom RenamedSuffix = new StringAtom("_Renamed");
		public static StringAtom EventHandlerTypeName = new StringAtom("System.EventHandler");
		public static StringAtom ValueChangedName = new StringAtom("ValueChanged");
		public static StringAtom ValueName = new StringAtom("Value");
		public static StringAtom NewScrollValueName = new StringAtom("newScrollValue");
		/// <summary>
		/// "_Change", declared below, equals the underscore text followed by this "Change" text.
		/// Likewise "_Scroll_Renamed" is "_Scroll" followed by "_Renamed".
		/// </summary>
		public static StringAtom ChangeName = new StringAtom("Change");
		public static StringAtom ScrollEventHandlerTypeName = new StringAtom("System.Windows.Forms.ScrollEventHandler");
		public static StringAtom ScrollName = new StringAtom("Scroll");
		public static StringAtom ChangeUnderscoreName = new StringAtom("_Change");
		/// <summary>
		/// These scroll type entries, like the other dotted names here, are held as source text in
		/// a string atom, not as values of the Windows Forms enum. Comparing them to an enum value
		/// requires converting one side.
		/// </summary>
		public static StringAtom EndScrollTypeName = new StringAtom("System.Windows.Forms.ScrollEventType.EndScroll");
		public static StringAtom NewValueName = new StringAtom("NewValue");
		public static StringAtom ScrollRenamedSuffix = new StringAtom("_Scroll_Renamed");
		public static StringAtom ThumbTrackTypeName = new StringAtom("System.Windows.Forms.ScrollEventType.ThumbTrack");
		public static StringAtom TypeName = new StringAtom("Type");
		public static StringAtom ArrayIndexOfName = new StringAtom("System.Array.IndexOf");
		public static StringAtom ScrollEventArgsTypeName = new StringAtom("System.Windows.Forms.ScrollEventArgs");
		public static StringAtom ScrollUnderscoreName = new StringAtom("_Scroll");
		public static StringAtom IndexName = new StringAtom("Index");
		public static StringAtom IndexRenamedName = new StringAtom("Index_Renamed");
		public static IntegerAtom ThreeInt = new IntegerAtom(3L);
		/// <summary>
		/// This text includes the empty parentheses, so it is constructor-call text rather than a
		/// bare type name like the "System.Object" atom.
		/// </summary>
		public static StringAtom ExceptionCtorText = new StringAtom("System.Exception()");
		public static StringAtom ValidatingUnderscoreName = new StringAtom("_Validating");
		public static StringAtom ItemName = new StringAtom("Item");
		public static StringAtom EventArgsName = new StringAtom("EventArgs");
		public static StringAtom ListItemName = new StringAtom("ListItem");
		public static StringAtom MSComctlLibName = new StringAtom("MSComctlLib");
		public static StringAtom ValidatingEventArgsTypeName = new StringAtom("UpgradeHelpers.DB.RDO.RDODataControlHelper.ValidatingEventArgs");
		/// <summary>
		/// "eventArgs.Save", "eventArgs.Action" and "eventArgs.Cancel" are each the event-args
		/// variable name, a dot, and a member word. The matching "~Save" and "~Action" keys instead
		/// put a tilde before the same word.
		/// </summary>
		public static StringAtom EventArgsSaveText = new StringAtom("eventArgs.Save");
		public static StringAtom EventArgsActionText = new StringAtom("eventArgs.Action");
		public static StringAtom SaveKey = new StringAtom("~Save");
		public static StringAtom ActionKey = new StringAtom("~Action");
		public static StringAtom EventArgsVarName = new StringAtom("eventArgs");
		public static StringAtom EventSenderName = new StringAtom("eventSender");
		public static StringAtom ObjectTypeName = new StringAtom("System.Object");
		public static StringAtom EventArgsCancelText = new StringAtom("eventArgs.Cancel");
		public static StringAtom CancelName = new StringAtom("Cancel");
		public static StringAtom LostValidateRulesName = new StringAtom("LostValidateRules");
		/// <summary>
		/// The keyword is lowercase, and the comparisons these atoms take part in are not shown.
		/// The literal must keep its case: "Class" would be a different string.
		/// </summary>
		public static StringAtom ClassKeyword = new StringAtom("class");
		public static CharacterAtom CharAtomLowerG = new CharacterAtom('g');
		public static CharacterAtom CharAtomLowerN = new CharacterAtom('n');
		public static CharacterAtom CharAtomLowerT = new CharacterAtom('t');
		public static CharacterAtom CharAtomLowerD = new CharacterAtom('d');
		public static CharacterAtom CharAtomLowerI = new CharacterAtom('i');
		public static CharacterAtom CharAtomLowerL = new CharacterAtom('l');
		public static CharacterAtom CharAtomLowerA = new CharacterAtom('a');
		public static CharacterAtom CharAtomV = new CharacterAtom('V');
		public static StringAtom Form1ClickName = new StringAtom("Form1_Click");
		public static StringAtom DotSeparator = new StringAtom(".");
		public static StringAtom ReadPropertiesName = new StringAtom("ReadProperties");
		public static StringAtom WritePropertiesName = new StringAtom("WriteProperties");
		/// <summary>
		/// "Form" is also the last four characters of "MDIForm". A test of whether text ends with
		/// the form name would also accept the MDI form name, while an exact comparison separates
		/// the two.
		/// </summary>
		public static StringAtom MdiFormName = new StringAtom("MDIForm");
		public static StringAtom FormName = new StringAtom("Form");
		public static StringAtom UserControlName = new StringAtom("UserControl");
		/// <summary>
		/// These two keys have no tilde prefix, unlike the component-name and unresolved-sub-name
		/// keys above. A lookup with these atoms must use exactly this text.
		/// </summary>
		public static StringAtom NotFoundEventNameKey = new StringAtom("NotFoundEventName");
		public static StringAtom NotFoundComponentNameKey = new StringAtom("NotFoundComponentName");
		public static StringAtom AdodcTypeName = new StringAtom("MSAdodcLib.Adodc");
		public static CharacterAtom CharAtomA = new CharacterAtom('A');
		public static CharacterAtom CharAtomO = new CharacterAtom('O');
		public static CharacterAtom CharAtomD = new CharacterAtom('D');
		public static CharacterAtom CharAtomB = new CharacterAtom('B');
		public static CharacterAtom CharAtomDot = new CharacterAtom('.');
		public static StringAtom ValueChangedUnderscoreName = new StringAtom("_ValueChanged");
		public static StringAtom CellRangeTypeName = new StringAtom("C1.Win.C1FlexGrid.CellRange");
		public static StringAtom RangeEventArgsTypeName = new StringAtom("C1.Win.C1FlexGrid.RangeEventArgs");
		public static IntegerAtom TwoInt = new IntegerAtom(2L);
		/// <summary>
		/// Three distinct event-args texts exist in this class: the bare "EventArgs", the
		/// "System.EventArgs" name here, and the Windows Forms qualified name declared earlier.
		/// None of them equals another as a string.
		/// </summary>
		public static StringAtom VbFormTypeName = new StringAtom("VB.Form");
		public static StringAtom SystemEventArgsTypeName = new StringAtom("System.EventArgs");
		public static StringAtom CellClickEventArgsTypeName = new StringAtom("FarPoint.Win.Spread.CellClickEventArgs");
		/// <summary>
		/// This is the short "MouseButtons.Left" form. The fully qualified form is declared further
		/// down, and the two texts are not equal even though both end in "MouseButtons.Left".
		/// </summary>
		public static StringAtom MouseButtonsLeftText = new StringAtom("MouseButtons.Left");
		public static StringAtom CursorPositionYText = new StringAtom("System.Windows.Forms.Cursor.Position.Y");
		public static StringAtom CursorPositionXText = new StringAtom("System.Windows.Forms.Cursor.Position.X");
		public static StringAtom EditorNotifyEventArgsTypeName = new StringAtom("FarPoint.Win.Spread.EditorNotifyEventArgs");
		public static StringAtom LeaveCellEventArgsTypeName = new StringAtom("UpgradeHelpers.Spread.LeaveCellEventArgs");
		public static StringAtom ColName = new StringAtom("Col");
		public static StringAtom DateRangeEventArgsTypeName = new StringAtom("System.Windows.Forms.DateRangeEventArgs");
		public static StringAtom ParseName = new StringAtom("Parse");
		public static StringAtom ToStringName = new StringAtom("ToString");
		public static StringAtom DateTimeHelperTypeName = new StringAtom("UpgradeHelpers.Helpers.DateTimeHelper");
		public static StringAtom NowName = new StringAtom("Now");
		public static StringAtom DateTimeName = new StringAtom("DateTime");
		public static StringAtom SystemNamespaceName = new StringAtom("System");
		public static StringAtom UpgradeCancelEventArgsTypeName = new StringAtom("UpgradeHelpers.CancelEventArgs");
		public static StringAtom ComponentModelCancelEventArgsTypeName = new StringAtom("System.ComponentModel.CancelEventArgs");
		public static StringAtom ItemCheckEventArgsTypeName = new StringAtom("System.Windows.Forms.ItemCheckEventArgs");
		public static StringAtom InitializeLayoutEventArgsTypeName = new StringAtom("Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs");
		public static StringAtom UltraGridLayoutTypeName = new StringAtom("Infragistics.Win.UltraWinGrid.UltraGridLayout");
		/// <summary>
		/// "component_Layout" is the text "component" followed by the "_Layout" text declared on
		/// the next line. It is still its own atom.
		/// </summary>
		public static StringAtom ComponentLayoutName = new StringAtom("component_Layout");
		public static StringAtom LayoutUnderscoreName = new StringAtom("_Layout");
		public static CharacterAtom CharAtomUnderscore = new CharacterAtom('_');
		public static StringAtom RectangleTypeName = new StringAtom("System.Drawing.Rectangle");
		public static StringAtom BitmapTypeName = new StringAtom("System.Drawing.Bitmap");
		public static StringAtom GraphicsFromImageName = new StringAtom("System.Drawing.Graphics.FromImage");
		public static StringAtom PaintEventArgsTypeName = new StringAtom("System.Windows.Forms.PaintEventArgs");
		public static StringAtom ConvertToCharName = new StringAtom("System.Convert.ToChar");
		public static StringAtom VbChrName = new StringAtom("Microsoft.VisualBasic.Strings.Chr");
		public static StringAtom KeyPressEventArgsTypeName = new StringAtom("System.Windows.Forms.KeyPressEventArgs");
		public static StringAtom KeysTypeName = new StringAtom("System.Windows.Forms.Keys");
		public static IntegerAtom SixtyFiveKInt = new IntegerAtom(65536L);
		public static StringAtom KeyEventArgsTypeName = new StringAtom("System.Windows.Forms.KeyEventArgs");
		/// <summary>
		/// "Keys.Shift" and "Keys.None" are short forms. The fully qualified Keys type name is held
		/// separately, so qualified and short texts do not compare equal.
		/// </summary>
		public static StringAtom KeysShiftText = new StringAtom("Keys.Shift");
		public static IntegerAtom OneInt = new IntegerAtom(1L);
		public static StringAtom KeysNoneText = new StringAtom("Keys.None");
		public static StringAtom KeyCodeConstantsName = new StringAtom("KeyCodeConstants");
		public static StringAtom MouseButtonsNoneText = new StringAtom("System.Windows.Forms.MouseButtons.None");
		public static IntegerAtom ZeroInt = new IntegerAtom(0L);
		public static StringAtom MouseEventArgsTypeName = new StringAtom("System.Windows.Forms.MouseEventArgs");
		public static StringAtom TopName = new StringAtom("Top");
		public static StringAtom HeightName = new StringAtom("Height");
		public static StringAtom LeftName = new StringAtom("Left");
		/// <summary>
		/// The key ends with an exclamation mark and uses a hyphen. Both characters are part of the
		/// stored text.
		/// </summary>
		public static StringAtom MatchCaseKey = new StringAtom("match-case!");
		public static StringAtom MouseButtonConstantsName = new StringAtom("MouseButtonConstants");
		public static StringAtom VbRunName = new StringAtom("VBRUN");
		/// <summary>
		/// The three compatibility constants appear in right, middle, left order. Each is followed
		/// by the Windows Forms text ending in the same button word, so every pair sits on adjacent
		/// lines.
		/// </summary>
		public static StringAtom RightButtonConstantText = new StringAtom("Microsoft.VisualBasic.Compatibility.VB6.MouseButtonConstants.RightButton");
		public static StringAtom MouseButtonsRightText = new StringAtom("System.Windows.Forms.MouseButtons.Right");
		public static StringAtom MiddleButtonConstantText = new StringAtom("Microsoft.VisualBasic.Compatibility.VB6.MouseButtonConstants.MiddleButton");
		public static StringAtom MouseButtonsMiddleText = new StringAtom("System.Windows.Forms.MouseButtons.Middle");
		public static StringAtom LeftButtonConstantText = new StringAtom("Microsoft.VisualBasic.Compatibility.VB6.MouseButtonConstants.LeftButton");
		public static StringAtom MouseButtonsLeftFullText = new StringAtom("System.Windows.Forms.MouseButtons.Left");
		public static StringAtom MouseButtonsTypeName = new StringAtom("System.Windows.Forms.MouseButtons");
		public static StringAtom EmptyText = new StringAtom("");

		/// <summary>
		/// There are 109 compound slots, numbered 001 through 109, all typed as Compound rather
		/// than as atoms. Each starts as null, so code reading a slot must handle null until
		/// something assigns it.
		/// </summary>
		public static Compound CompoundSlot001 = null;
		public static Compound CompoundSlot002 = null;
		public static Compound CompoundSlot003 = null;
		public static Compound CompoundSlot004 = null;
		public static Compound CompoundSlot005 = null;
		public static Compound CompoundSlot006 = null;
		public static Compound CompoundSlot007 = null;
		public static Compound CompoundSlot008 = null;
		public static Compound CompoundSlot009 = null;
		public static Compound CompoundSlot010 = null;
		public static Compound CompoundSlot011 = null;
		public static Compound CompoundSlot012 = null;
		public static Compound CompoundSlot013 = null;
		public static Compound CompoundSlot014 = null;
		public static Compound CompoundSlot015 = null;
		public static Compound CompoundSlot016 = null;
		public static Compound CompoundSlot017 = null;
		public static Compound CompoundSlot018 = null;
		public static Compound CompoundSlot019 = null;
		public static Compound CompoundSlot020 = null;
		public static Compound CompoundSlot021 = null;
		public static Compound CompoundSlot022 = null;
		public static Compound CompoundSlot023 = null;
		public static Compound CompoundSlot024 = null;
		public static Compound CompoundSlot025 = null;
		public static Compound CompoundSlot026 = null;
		public static Compound CompoundSlot027 = null;
		public static Compound CompoundSlot028 = null;
		public static Compound CompoundSlot029 = null;
		public static Compound CompoundSlot030 = null;
		public static Compound CompoundSlot031 = null;
		public static Compound CompoundSlot032 = null;
		public static Compound CompoundSlot033 = null;
		public static Compound CompoundSlot034 = null;
		public static Compound CompoundSlot035 = null;
		public static Compound CompoundSlot036 = null;
		public static Compound CompoundSlot037 = null;
		public static Compound CompoundSlot038 = null;
		public static Compound CompoundSlot039 = null;
		public static Compound CompoundSlot040 = null;
		public static Compound CompoundSlot041 = null;
		public static Compound CompoundSlot042 = null;
		public static Compound CompoundSlot043 = null;
		public static Compound CompoundSlot044 = null;
		public static Compound CompoundSlot045 = null;
		public static Compound CompoundSlot046 = null;
		public static Compound CompoundSlot047 = null;
		public static Compound CompoundSlot048 = null;
		public static Compound CompoundSlot049 = null;
		public static Compound CompoundSlot050 = null;
		public static Compound CompoundSlot051 = null;
		public static Compound CompoundSlot052 = null;
		public static Compound CompoundSlot053 = null;
		public static Compound CompoundSlot054 = null;
		/// <summary>
		/// Nothing in this class assigns a slot after its initializer. Because the slots are
		/// public, static and not readonly, a value written to one stays for the life of the
		/// application domain and is seen by every reader.
		/// </summary>
		public static Compound CompoundSlot055 = null;
		public static Compound CompoundSlot056 = null;
		public static Compound CompoundSlot057 = null;
		public static Compound CompoundSlot058 = null;
		public static Compound CompoundSlot059 = null;
		public static Compound CompoundSlot060 = null;
		public static Compound CompoundSlot061 = null;
		public static Compound CompoundSlot062 = null;
		public static Compound CompoundSlot063 = null;
		public static Compound CompoundSlot064 = null;
		public static Compound CompoundSlot065 = null;
		public static Compound CompoundSlot066 = null;
		public static Compound CompoundSlot067 = null;
		public static Compound CompoundSlot068 = null;
		public static Compound CompoundSlot069 = null;
		public static Compound CompoundSlot070 = null;
		public static Compound CompoundSlot071 = null;
		public static Compound CompoundSlot072 = null;
		public static Compound CompoundSlot073 = null;
		public static Compound CompoundSlot074 = null;
		public static Compound CompoundSlot075 = null;
		public static Compound CompoundSlot076 = null;
		public static Compound CompoundSlot077 = null;
		public static Compound CompoundSlot078 = null;
		public static Compound CompoundSlot079 = null;
		public static Compound CompoundSlot080 = null;
		public static Compound CompoundSlot081 = null;
		public static Compound CompoundSlot082 = null;
		public static Compound CompoundSlot083 = null;
		public static Compound CompoundSlot084 = null;
		public static Compound CompoundSlot085 = null;
		public static Compound CompoundSlot086 = null;
		public static Compound CompoundSlot087 = null;
		public static Compound CompoundSlot088 = null;
		public static Compound CompoundSlot089 = null;
		public static Compound CompoundSlot090 = null;
		public static Compound CompoundSlot091 = null;
		public static Compound CompoundSlot092 = null;
		public static Compound CompoundSlot093 = null;
		public static Compound CompoundSlot094 = null;
		public static Compound CompoundSlot095 = null;
		public static Compound CompoundSlot096 = null;
		public static Compound CompoundSlot097 = null;
		public static Compound CompoundSlot098 = null;
		public static Compound CompoundSlot099 = null;
		public static Compound CompoundSlot100 = null;
		public static Compound CompoundSlot101 = null;
		public static Compound CompoundSlot102 = null;
		public static Compound CompoundSlot103 = null;
		public static Compound CompoundSlot104 = null;
		public static Compound CompoundSlot105 = null;
		public static Compound CompoundSlot106 = null;
		public static Compound CompoundSlot107 = null;
		public static Compound CompoundSlot108 = null;
		/// <summary>
		/// Like every other slot, the last one is set to null explicitly. That matches the default
		/// for a reference field, and the initializer runs during type initialization with all the
		/// other fields.
		/// </summary>
		public static Compound CompoundSlot109 = null;
	}
}
