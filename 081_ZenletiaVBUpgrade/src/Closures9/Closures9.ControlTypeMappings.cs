/*
 * Holds a flat table of shared string atoms naming VB control types, ValmeRia control types,
 * Windows Forms and System event handler and argument types, and event names in both VB and
 * Windows Forms spelling. Nothing here looks names up or maps one to another; callers read the
 * public static fields directly. Each atom is built once, when the type is first initialized, and
 * every reader of a given field gets that same object. No initializer reads another field, so the
 * order of the declarations does not affect their values.
 */
using System;

namespace Zenletia.VBUpgrade.Closures9 {
	/// <summary>
	/// The attribute marks the class as serializable, but the class has no instance fields, so a
	/// serialized instance carries no data; the static atoms are never part of it.
	/// </summary>
	[Serializable]
	public class ControlTypeMappings {
		/// <summary>
		/// The explicit parameterless constructor does nothing, and an instance has no state of its
		/// own. All useful members are static, so code can read them without ever creating an
		/// instance.
		/// </summary>
		public ControlTypeMappings() {}
		/// <summary>
		/// The text uses C# source syntax for a closed generic type, with angle brackets around the
		/// type argument and a nested member name after it. It does not use the
		/// backtick-and-square-bracket form that reflection uses for generic type names.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DataControlValidatingEventHandler = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "UpgradeHelpers.DB.Controls.DataControlHelper<UpgradeHelpers.DB.RDO.RDORecordSetHelper>.ValidatingEventHandler" );
		/// <summary>
		/// The text repeats the same segment on both sides of the dot, and is kept exactly as
		/// written. Other fields in this class must not be assumed to share its casing or layout.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MsrdcControl = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "MSRDC.MSRDC" );
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FontChangedEvent = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "FontChanged" );
		/// <summary>
		/// The stdole prefix sets this name apart from the lowercase vb names and the ValmeRia
		/// names. It is one of the few entries here that carries neither of those two prefixes.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StdFontType = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "stdole.StdFont" );
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbControlExtender = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "vb.VbControlExtender" );
		/// <summary>
		/// The file stores both event spellings side by side, such as Tick here and the vb.Timer
		/// type below. They are separate atoms, and nothing in this class links one to the other.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TickEvent = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "Tick" );
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TimerControl = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "Timer" );
		/// <summary>
		/// The text is the vb prefix plus the control name, and it differs from the bare Timer atom
		/// just above. A comparison against one of them will not match the other.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbTimer = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "vb.Timer" );
		/// <summary>
		/// The ValmeRia names use that prefix followed by the control name. The vb names below use
		/// the vb prefix.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom WLVScrollControl = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "ValmeRia.WLVScroll" );
		/// <summary>
		/// The ValmeRia horizontal and vertical scroll names differ only in the letter after WL,
		/// and the vb scroll bar names differ the same way. Swapping either pair gives the opposite
		/// orientation with no error raised.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom WLHScrollControl = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "ValmeRia.WLHScroll" );
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbVScrollBar = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "vb.VScrollBar" );
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbHScrollBar = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "vb.HScrollBar" );
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom WLTextControl = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "ValmeRia.WLText" );
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbTextBox = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "vb.TextBox" );
		/// <summary>
		/// The class holds event names as bare member text with no type prefix, such as Resize.
		/// That keeps them clearly apart from the dotted control and handler type names around
		/// them.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ResizeEvent = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "Resize" );
		/// <summary>
		/// The handler type and the argument type below form a pair. In Windows Forms the Paint
		/// event is declared with PaintEventHandler, and that delegate receives a PaintEventArgs as
		/// its second parameter.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PaintEventHandlerType = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "System.Windows.Forms.PaintEventHandler" );
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PaintEventArgsType = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "System.Windows.Forms.PaintEventArgs" );
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PaintEvent = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "Paint" );
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbPictureBox = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "vb.PictureBox" );
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom WLOptionControl = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "ValmeRia.WLOption" );
		/// <summary>
		/// CheckedChanged sits between the ValmeRia option name and the vb option button name. Its
		/// position groups it with them, but no code here ties them together.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CheckedChangedEvent = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "CheckedChanged" );
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbOptionButton = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "vb.OptionButton" );
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbMenu = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "vb.Menu" );
		/// <summary>
		/// The ListBox2 control name comes before ListBox1 in the file. The class keeps no order
		/// among its fields, so readers must pick the field they need by name and never by
		/// position.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom WLListBox2Control = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "ValmeRia.ListBox2" );
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom WLListBox1Control = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "ValmeRia.ListBox1" );
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ItemCheckEventHandlerType = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "System.Windows.Forms.ItemCheckEventHandler" );
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ItemCheckEventArgsType = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "System.Windows.Forms.ItemCheckEventArgs" );
		/// <summary>
		/// ItemCheck has its own handler and argument type atoms just above it. In Windows Forms,
		/// ItemCheckEventHandler passes an ItemCheckEventArgs that reports the index of the item
		/// and its new check value.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ItemCheckEvent = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "ItemCheck" );
		/// <summary>
		/// This virtual name and the ValmeRia.ListBox2 name below are two separate atoms with
		/// different text, so one cannot stand in for the other where text is compared.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ListBox2VirtualName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "~virtual.@ListBox2" );
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbListBox = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "vb.ListBox" );
		/// <summary>
		/// The five Link event names below share a prefix and differ only in the suffix. Each one
		/// is its own atom with no Windows Forms spelling next to it.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LinkNotifyEvent = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "LinkNotify" );
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LinkOpenEvent = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "LinkOpen" );
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LinkExecuteEvent = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "LinkExecute" );
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LinkErrorEvent = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "LinkError" );
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LinkCloseEvent = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "LinkClose" );
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbLabel = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "vb.Label" );
		/// <summary>
		/// This text starts with uppercase VB, while every other vb control name in the class
		/// starts with lowercase vb. Any comparison that respects case treats the two prefixes as
		/// different text.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbFrame = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "VB.Frame" );
		/// <summary>
		/// FrameX2 is declared before FrameX1, the same order used for the ListBox pair above. Each
		/// of them pairs with a virtual name declared just below.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FrameX2Control = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "ValmeRia.FrameX2" );
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FrameX1Control = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "ValmeRia.FrameX1" );
		/// <summary>
		/// These virtual names follow the same pattern as the ListBox2 one and stay distinct from
		/// the ValmeRia.FrameX1 and FrameX2 control names.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FrameX2VirtualName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "~virtual.@FrameX2" );
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FrameX1VirtualName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "~virtual.@FrameX1" );
		/// <summary>
		/// PatternChange and the PathChange atom below differ in just a few letters. Picking the
		/// wrong field still compiles, so check the name against the event you mean.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PatternChangeEvent = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "PatternChange" );
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbFileListBox = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "vb.FileListBox" );
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbDriveListBox = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "vb.DriveListBox" );
		/// <summary>
		/// SelectedIndexChanged sits between the drive list name and PathChange. No code in this
		/// class decides which control raises it.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SelectedIndexChangedEvent = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "SelectedIndexChanged" );
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PathChangeEvent = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "PathChange" );
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbDirListBox = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "vb.DirListBox" );
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom WLCheckControl = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "ValmeRia.WLCheck" );
		/// <summary>
		/// CheckStateChanged and the CheckedChanged atom above are different texts. The class does
		/// not merge them, so choose the one that matches the control being handled.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CheckStateChangedEvent = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "CheckStateChanged" );
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbCheckBox = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "vb.CheckBox" );
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom WLComboControl = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "ValmeRia.WLCombo" );
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ScrollEvent = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "Scroll" );
		/// <summary>
		/// The Scroll, DropDown, TextChanged and Change names are grouped between the ValmeRia
		/// combo name and the vb combo box name. Change and TextChanged are kept as two separate
		/// atoms.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DropDownEvent = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "DropDown" );
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TextChangedEvent = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "TextChanged" );
		/// <summary>
		/// Change is the VB-style spelling and TextChanged above is the Windows Forms one. Nothing
		/// in this class converts one into the other.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ChangeEvent = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "Change" );
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbComboBox = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "vb.ComboBox" );
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom WLCommandControl = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "ValmeRia.WLCommand" );
		/// <summary>
		/// In the System.ComponentModel namespace, CancelEventHandler receives a CancelEventArgs
		/// whose Cancel flag lets a handler stop the action. Windows Forms declares its Validating
		/// event with this delegate.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CancelEventHandlerType = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "System.ComponentModel.CancelEventHandler" );
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CancelEventArgsType = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "System.ComponentModel.CancelEventArgs" );
		/// <summary>
		/// Validating and the Validate atom below are separate names. The class does not say which
		/// of them belongs to VB and which to Windows Forms.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ValidatingEvent = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "Validating" );
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ValidateEvent = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "Validate" );
		/// <summary>
		/// The OLE drag names use uppercase OLE and differ from the plain DragOver and DragDrop
		/// atoms further down. A search for DragOver will not match OLEDragOver when the whole text
		/// is compared.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OleStartDragEvent = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "OLEStartDrag" );
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OleSetDataEvent = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "OLESetData" );
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OleGiveFeedBackEvent = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "OLEGiveFeedBack" );
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OleDragOverEvent = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "OLEDragOver" );
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OleDragDropEvent = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "OLEDragDrop" );
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OleCompleteDragEvent = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "OLECompleteDrag" );
		/// <summary>
		/// MouseUp, MouseMove and MouseDown share the single MouseEventHandler and MouseEventArgs
		/// pair below. In Windows Forms, all three events are declared with that delegate.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MouseUpEvent = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "MouseUp" );
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MouseMoveEvent = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "MouseMove" );
		/// <summary>
		/// The class has just one mouse handler atom and no copy for each event. Change this field
		/// and every mouse event that uses it changes with it.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MouseEventHandlerType = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "System.Windows.Forms.MouseEventHandler" );
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MouseEventArgsType = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "System.Windows.Forms.MouseEventArgs" );
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MouseDownEvent = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "MouseDown" );
		/// <summary>
		/// DragOver and DragDrop share the DragEventHandler and DragEventArgs atoms that follow.
		/// Windows Forms declares both events with that delegate type.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DragOverEvent = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "DragOver" );
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DragEventHandlerType = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "System.Windows.Forms.DragEventHandler" );
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DragEventArgsType = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "System.Windows.Forms.DragEventArgs" );
		/// <summary>
		/// The text is the C# keyword alias for System.Object, not the full type name. In Windows
		/// Forms event delegates, the first parameter, the sender, has this type.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ObjectTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "object" );
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DragDropEvent = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "DragDrop" );
		/// <summary>
		/// KeyUp has no handler atom of its own. In Windows Forms, KeyUp and KeyDown both use
		/// KeyEventHandler with KeyEventArgs, while KeyPress uses a separate KeyPressEventHandler
		/// and KeyPressEventArgs pair.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom KeyUpEvent = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "KeyUp" );
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom KeyPressEventHandlerType = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "System.Windows.Forms.KeyPressEventHandler" );
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom KeyPressEventArgsType = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "System.Windows.Forms.KeyPressEventArgs" );
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom KeyPressEvent = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "KeyPress" );
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom KeyEventHandlerType = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "System.Windows.Forms.KeyEventHandler" );
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom KeyEventArgsType = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "System.Windows.Forms.KeyEventArgs" );
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom KeyDownEvent = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "KeyDown" );
		/// <summary>
		/// Leave and LostFocus, and Enter and GotFocus below them, are kept as four separate names.
		/// The class does not link any pair.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LeaveEvent = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "Leave" );
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LostFocusEvent = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "LostFocus" );
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EnterEvent = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "Enter" );
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GotFocusEvent = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "GotFocus" );
		/// <summary>
		/// DataChanged is bare event text like the other event atoms. Nothing here ties it to a
		/// control or a handler type.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DataChangedEvent = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "DataChanged" );
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DoubleClickEvent = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "DoubleClick" );
		/// <summary>
		/// DblClick and the DoubleClick atom above are both kept, one in VB spelling and one in
		/// Windows Forms spelling. Callers must pick whichever spelling matches what they compare
		/// against.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DblClickEvent = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "DblClick" );
		/// <summary>
		/// These are the full System.EventHandler and System.EventArgs type names. Events in
		/// Windows Forms that carry no extra data, such as Click, use this delegate and argument
		/// type.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EventHandlerType = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "System.EventHandler" );
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EventArgsType = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "System.EventArgs" );
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ClickEvent = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "Click" );
		/// <summary>
		/// vb.Control is written with the lowercase vb prefix. It is not the same text as the
		/// uppercase VB.Frame entry above.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbControl = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "vb.Control" );
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EmptyPlaceholder = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "" );
	}
}
