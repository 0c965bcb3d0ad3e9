/*
 * Holds one shared instance of each S-expression atom: mostly StringAtom values carrying event
 * names, Windows Forms and ComponentModel type names and Visual Basic keyword text, plus a single
 * IntegerAtom and a single CharacterAtom. Every member is a public static field with an
 * initializer, so each atom is built once per application domain when the class is initialized and
 * is then read through the class name, with no instance needed. None of the fields is readonly, so
 * an assignment anywhere replaces the value for every later reader. The forty-five Compound fields
 * start as null and get no value here.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_svcz_vtfsdpouspmpckfdu1_mtq
{
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

    /// <summary>
    ///  Creates a class object that contain all S-Expressions information.
    /// </summary>
    [System.Serializable]
    public class CachedConstants
    {
        /// <summary>
        /// The Serializable mark on the class does not reach these values: serialization writes
        /// instance fields, and every field here is static, so a serialized instance carries none
        /// of them.
        /// </summary>
        public static StringAtom TypeFullName = new StringAtom("System.Type");
        public static StringAtom GetControlInstanceTypeName = new StringAtom("GetControlInstanceType");
        public static StringAtom ArgsName = new StringAtom("Args");
        public static StringAtom EventParamName = new StringAtom("e");
        public static StringAtom SenderName = new StringAtom("sender");
        public static StringAtom HandleName = new StringAtom("Handle");
        public static StringAtom EventHandlerName = new StringAtom("EventHandler");
        /// <summary>
        /// DotSeparator and DotChar further down hold the same period, one as a string atom and one
        /// as a character atom. Joining the text of IExtenderProviderName, this period and
        /// CanExtendName gives "IExtenderProvider.CanExtend", the same text that
        /// ExtenderCanExtendName stores whole.
        /// </summary>
        public static StringAtom DotSeparator = new StringAtom(".");
        /// <summary>
        /// Holds the Visual Basic AddressOf keyword, a space and the same text as HandleName in one
        /// atom, so its tail matches HandleName exactly.
        /// </summary>
        public static StringAtom AddressOfHandleText = new StringAtom("AddressOf Handle");
        /// <summary>
        /// The text starts with a lowercase letter, so a case-sensitive comparison against
        /// "AddHandler" would not match it.
        /// </summary>
        public static StringAtom AddHandlerName = new StringAtom("addHandler");
        public static StringAtom EventName = new StringAtom("Event");
        public static StringAtom CtlName = new StringAtom("ctl");
        public static StringAtom HookUpControlEventsName = new StringAtom("HookUpControlEvents");
        public static StringAtom BaseGetItemName = new StringAtom("BaseGetItem");
        /// <summary>
        /// CType is Visual Basic keyword text, kept as an atom like the member names around it.
        /// </summary>
        public static StringAtom CTypeName = new StringAtom("CType");
        public static StringAtom ItemName = new StringAtom("Item");
        /// <summary>
        /// Several names come in pairs where one adds a "Base" prefix to the other: BaseResetIndex
        /// and ResetIndex, BaseShouldSerializeIndex and ShouldSerializeIndex, BaseSetIndex and
        /// SetIndex, BaseGetIndex and GetIndex, and BaseCanExtend and CanExtend. Changing one text
        /// of a pair leaves the other as it was.
        /// </summary>
        public static StringAtom BaseResetIndexName = new StringAtom("BaseResetIndex");
        public static StringAtom ResetIndexName = new StringAtom("ResetIndex");
        public static StringAtom BaseShouldSerializeIndexName = new StringAtom("BaseShouldSerializeIndex");
        public static StringAtom ShouldSerializeIndexName = new StringAtom("ShouldSerializeIndex");
        public static StringAtom BaseSetIndexName = new StringAtom("BaseSetIndex");
        public static StringAtom SetIndexName = new StringAtom("SetIndex");
        public static StringAtom BaseGetIndexName = new StringAtom("BaseGetIndex");
        /// <summary>
        /// The stored text is the single letter "o", not the word in the field name.
        /// </summary>
        public static StringAtom ObjectName = new StringAtom("o");
        public static StringAtom GetIndexName = new StringAtom("GetIndex");
        public static StringAtom BaseCanExtendName = new StringAtom("BaseCanExtend");
        /// <summary>
        /// Stores the interface name, a period and the member name as one string. This is the same
        /// text that IExtenderProviderName, DotSeparator and CanExtendName give when joined.
        /// </summary>
        public static StringAtom ExtenderCanExtendName = new StringAtom("IExtenderProvider.CanExtend");
        public static StringAtom TargetName = new StringAtom("Target");
        public static StringAtom CanExtendName = new StringAtom("CanExtend");
        public static StringAtom HandlerName = new StringAtom("Handler");
        /// <summary>
        /// CloseBracket is declared before OpenBracket. Wrapping "SystemColorsChanged" in
        /// OpenBracket and CloseBracket gives exactly the text of SystemColorsChangedAttribute on
        /// the next line.
        /// </summary>
        public static StringAtom CloseBracket = new StringAtom("]");
        public static StringAtom OpenBracket = new StringAtom("[");
        /// <summary>
        /// Both bracketed names are stored whole, brackets included, so they do not equal the plain
        /// event-name text without the brackets.
        /// </summary>
        public static StringAtom SystemColorsChangedAttribute = new StringAtom("[SystemColorsChanged]");
        public static StringAtom MouseHoverAttribute = new StringAtom("[MouseHover]");
        public static StringAtom IContainerName = new StringAtom("IContainer");
        public static StringAtom ContainerName = new StringAtom("Container");
        public static StringAtom NewName = new StringAtom("New");
        public static StringAtom IExtenderProviderName = new StringAtom("IExtenderProvider");
        public static StringAtom BaseControlArrayName = new StringAtom("BaseControlArray");
        public static StringAtom ArrayName = new StringAtom("Array");
        public static StringAtom TypeofKeyword = new StringAtom("typeof");
        public static StringAtom GetTypeName = new StringAtom("GetType");
        public static StringAtom IndexName = new StringAtom("Index");
        public static StringAtom ProvidePropertyName = new StringAtom("ProvideProperty");
        /// <summary>
        /// The two namespace atoms form the start of the full type names below:
        /// ComponentModelNamespace, a period and "CancelEventHandler" give
        /// CancelEventHandlerTypeName.
        /// </summary>
        public static StringAtom ComponentModelNamespace = new StringAtom("System.ComponentModel");
        public static StringAtom WindowsFormsNamespace = new StringAtom("System.Windows.Forms");
        /// <summary>
        /// OneValue is the only IntegerAtom in the class and holds the number 1 rather than text.
        /// </summary>
        public static IntegerAtom OneValue = new IntegerAtom(1);
        public static StringAtom MatchCaseKeyword = new StringAtom("match-case!");
        public static StringAtom OLEGiveFeedbackName = new StringAtom("OLEGiveFeedback");
        public static StringAtom UserEventArgsName = new StringAtom("UserEventArgs");
        public static StringAtom EventArgsName = new StringAtom("EventArgs");
        /// <summary>
        /// DotChar is the only CharacterAtom; it holds the same period that DotSeparator holds as a
        /// string.
        /// </summary>
        public static CharacterAtom DotChar = new CharacterAtom('.');
        /// <summary>
        /// Full type names come in handler and argument pairs: Cancel, Paint, Mouse, KeyPress, Key
        /// and Drag here, and the plain System.EventHandler with System.EventArgs further down.
        /// Each handler name ends in "EventHandler" and its partner ends in "EventArgs".
        /// </summary>
        public static StringAtom CancelEventHandlerTypeName = new StringAtom("System.ComponentModel.CancelEventHandler");
        public static StringAtom CancelEventArgsTypeName = new StringAtom("System.ComponentModel.CancelEventArgs");
        public static StringAtom ValidatingName = new StringAtom("Validating");
        public static StringAtom ValidateName = new StringAtom("Validate");
        public static StringAtom WritePropertiesName = new StringAtom("WriteProperties");
        public static StringAtom TerminateName = new StringAtom("Terminate");
        public static StringAtom ShowName = new StringAtom("Show");
        public static StringAtom ResizeName = new StringAtom("Resize");
        public static StringAtom ReadPropertiesName = new StringAtom("ReadProperties");
        public static StringAtom PaintEventHandlerTypeName = new StringAtom("System.Windows.Forms.PaintEventHandler");
        public static StringAtom PaintEventArgsTypeName = new StringAtom("System.Windows.Forms.PaintEventArgs");
        public static StringAtom PaintName = new StringAtom("Paint");
        public static StringAtom OLEStartDragName = new StringAtom("OLEStartDrag");
        public static StringAtom OLESetDataName = new StringAtom("OLESetData");
        /// <summary>
        /// This text differs from OLEGiveFeedbackName only in the case of the letter B, so both
        /// spellings exist as separate atoms and a case-sensitive comparison tells them apart.
        /// </summary>
        public static StringAtom OLEGiveFeedBackAlternate = new StringAtom("OLEGiveFeedBack");
        public static StringAtom OLEDragOverName = new StringAtom("OLEDragOver");
        public static StringAtom OLEDragDropName = new StringAtom("OLEDragDrop");
        public static StringAtom OLECompleteDragName = new StringAtom("OLECompleteDrag");
        /// <summary>
        /// The event names here are single words with no namespace, unlike the full type names
        /// placed among them.
        /// </summary>
        public static StringAtom MouseUpName = new StringAtom("MouseUp");
        public static StringAtom MouseMoveName = new StringAtom("MouseMove");
        public static StringAtom MouseEventHandlerTypeName = new StringAtom("System.Windows.Forms.MouseEventHandler");
        public static StringAtom MouseEventArgsTypeName = new StringAtom("System.Windows.Forms.MouseEventArgs");
        public static StringAtom MouseDownName = new StringAtom("MouseDown");
        public static StringAtom LostFocusName = new StringAtom("LostFocus");
        public static StringAtom KeyUpName = new StringAtom("KeyUp");
        public static StringAtom KeyPressEventHandlerTypeName = new StringAtom("System.Windows.Forms.KeyPressEventHandler");
        public static StringAtom KeyPressEventArgsTypeName = new StringAtom("System.Windows.Forms.KeyPressEventArgs");
        public static StringAtom KeyPressName = new StringAtom("KeyPress");
        public static StringAtom KeyEventHandlerTypeName = new StringAtom("System.Windows.Forms.KeyEventHandler");
        public static StringAtom KeyEventArgsTypeName = new StringAtom("System.Windows.Forms.KeyEventArgs");
        public static StringAtom KeyDownName = new StringAtom("KeyDown");
        public static StringAtom InitPropertiesName = new StringAtom("InitProperties");
        public static StringAtom InitializeName = new StringAtom("Initialize");
        public static StringAtom HitTestName = new StringAtom("HitTest");
        public static StringAtom HideName = new StringAtom("Hide");
        public static StringAtom GotFocusName = new StringAtom("GotFocus");
        /// <summary>
        /// GiveFeedBack keeps the capital B, matching the spelling in OLEGiveFeedBackAlternate
        /// rather than OLEGiveFeedbackName.
        /// </summary>
        public static StringAtom GiveFeedBackName = new StringAtom("GiveFeedBack");
        public static StringAtom GetDataMemberName = new StringAtom("GetDataMember");
        public static StringAtom LeaveName = new StringAtom("Leave");
        public static StringAtom ExitFocusName = new StringAtom("ExitFocus");
        public static StringAtom EnterName = new StringAtom("Enter");
        public static StringAtom EnterFocusName = new StringAtom("EnterFocus");
        public static StringAtom DragOverName = new StringAtom("DragOver");
        public static StringAtom DragEventHandlerTypeName = new StringAtom("System.Windows.Forms.DragEventHandler");
        public static StringAtom DragEventArgsTypeName = new StringAtom("System.Windows.Forms.DragEventArgs");
        public static StringAtom DragDropName = new StringAtom("DragDrop");
        /// <summary>
        /// This text begins with a space before "System.EventHandler", so it is not equal to
        /// EventHandlerTypeName even though the rest of the characters match.
        /// </summary>
        public static StringAtom LeadingSpaceEventHandlerName = new StringAtom(" System.EventHandler");
        public static StringAtom DoubleClickName = new StringAtom("DoubleClick");
        /// <summary>
        /// DoubleClick and DblClick are kept as two distinct texts. Code matching either spelling
        /// needs its own atom.
        /// </summary>
        public static StringAtom DblClickName = new StringAtom("DblClick");
        /// <summary>
        /// EventHandlerTypeName and EventArgsTypeName form the pair for events with no specialized
        /// argument type. They share the "System." prefix with TypeFullName.
        /// </summary>
        public static StringAtom EventHandlerTypeName = new StringAtom("System.EventHandler");
        public static StringAtom EventArgsTypeName = new StringAtom("System.EventArgs");
        public static StringAtom ClickName = new StringAtom("Click");
        /// <summary>
        /// The AsyncRead, AmbientChanged and AccessKeyPress names are plain event names with no
        /// matching handler or argument type name in this class.
        /// </summary>
        public static StringAtom AsyncReadProgressName = new StringAtom("AsyncReadProgress");
        public static StringAtom AsyncReadCompleteName = new StringAtom("AsyncReadComplete");
        public static StringAtom AmbientChangedName = new StringAtom("AmbientChanged");
        public static StringAtom AccessKeyPressName = new StringAtom("AccessKeyPress");
        public static StringAtom EmptyName = new StringAtom("");
        /// <summary>
        /// Each ReservedCompoundSlot field is a Compound reference that starts as null. Any code
        /// that reads one before something assigns it gets null, so it has to check before use.
        /// </summary>
        public static Compound ReservedCompoundSlot01 = null;
        public static Compound ReservedCompoundSlot02 = null;
        public static Compound ReservedCompoundSlot03 = null;
        public static Compound ReservedCompoundSlot04 = null;
        public static Compound ReservedCompoundSlot05 = null;
        public static Compound ReservedCompoundSlot06 = null;
        public static Compound ReservedCompoundSlot07 = null;
        public static Compound ReservedCompoundSlot08 = null;
        public static Compound ReservedCompoundSlot09 = null;
        public static Compound ReservedCompoundSlot10 = null;
        public static Compound ReservedCompoundSlot11 = null;
        public static Compound ReservedCompoundSlot12 = null;
        public static Compound ReservedCompoundSlot13 = null;
        public static Compound ReservedCompoundSlot14 = null;
        public static Compound ReservedCompoundSlot15 = null;
        public static Compound ReservedCompoundSlot16 = null;
        public static Compound ReservedCompoundSlot17 = null;
        public static Compound ReservedCompoundSlot18 = null;
        public static Compound ReservedCompoundSlot19 = null;
        public static Compound ReservedCompoundSlot20 = null;
        public static Compound ReservedCompoundSlot21 = null;
        public static Compound ReservedCompoundSlot22 = null;
        public static Compound ReservedCompoundSlot23 = null;
        /// <summary>
        /// Reading past the end of the numbered slots is not possible: the slots run from 01 to 45,
        /// each a separate field rather than an element of an array.
        /// </summary>
        public static Compound ReservedCompoundSlot24 = null;
        public static Compound ReservedCompoundSlot25 = null;
        public static Compound ReservedCompoundSlot26 = null;
        public static Compound ReservedCompoundSlot27 = null;
        public static Compound ReservedCompoundSlot28 = null;
        public static Compound ReservedCompoundSlot29 = null;
        public static Compound ReservedCompoundSlot30 = null;
        public static Compound ReservedCompoundSlot31 = null;
        public static Compound ReservedCompoundSlot32 = null;
        public static Compound ReservedCompoundSlot33 = null;
        public static Compound ReservedCompoundSlot34 = null;
        public static Compound ReservedCompoundSlot35 = null;
        public static Compound ReservedCompoundSlot36 = null;
        public static Compound ReservedCompoundSlot37 = null;
        public static Compound ReservedCompoundSlot38 = null;
        public static Compound ReservedCompoundSlot39 = null;
        public static Compound ReservedCompoundSlot40 = null;
        public static Compound ReservedCompoundSlot41 = null;
        public static Compound ReservedCompoundSlot42 = null;
        public static Compound ReservedCompoundSlot43 = null;
        public static Compound ReservedCompoundSlot44 = null;
        public static Compound ReservedCompoundSlot45 = null;
    }
}
