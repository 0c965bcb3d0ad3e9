/*
 * Defines one shared set of constants: StringAtom values naming Visual Basic 6 classes, form and
 * control events, and Windows Forms delegate and event-argument types, plus six Compound slots
 * that start empty. Every member is public and static, so all code reads the same instances. None
 * is readonly, so any caller can also replace one, and the change is seen everywhere. The atoms
 * are created in declaration order during type initialization, and none refers to another, so that
 * order carries no dependency. The class has no instance state and no methods.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

namespace Zenletia.VBUpgrade.ClosureRules
{

	/// <summary>
	/// Marking the class serializable adds no data to a serialized instance, because static fields
	/// are not part of an object's serialized state and the class declares no instance fields.
	/// </summary>
	[Serializable()]
	public class VbNameRegistry
	{
		/// <summary>
		/// The two MSComCtl2 entries are library-dot-class names, the same shape as TabDlg.SSTab
		/// and MSBind.BindingCollection further down.
		/// </summary>
		public static StringAtom FlatScrollBarClass = new StringAtom("MSComCtl2.FlatScrollBar");
		public static StringAtom AnimationClass = new StringAtom("MSComCtl2.Animation");
		public static StringAtom FontChangedEvent = new StringAtom("FontChanged");
		public static StringAtom StdFontType = new StringAtom("stdole.StdFont");
		public static StringAtom BindingCollectionClass = new StringAtom("MSBind.BindingCollection");
		/// <summary>
		/// Starts as null, and nothing in this class assigns it, so readers get null unless code
		/// outside the class sets it; the same holds for the other five Compound slots.
		/// </summary>
		public static Compound FirstCompound = null;
		public static StringAtom RepositionEvent = new StringAtom("Reposition");
		/// <summary>
		/// Spelled with a lowercase b, while OleGiveFeedBackAltName uses an uppercase B, so the two
		/// atoms differ whenever names are compared case-sensitively.
		/// </summary>
		public static StringAtom OleGiveFeedbackName = new StringAtom("OLEGiveFeedback");
		public static StringAtom ErrorEvent = new StringAtom("Error");
		public static StringAtom VbDataNamespace = new StringAtom("VB.Data");
		public static StringAtom SelectedIndexChangedEvent = new StringAtom("SelectedIndexChanged");
		public static StringAtom SstabClass = new StringAtom("TabDlg.SSTab");
		/// <summary>
		/// Uses a lowercase vb prefix, as do VbFormClass, VbExtenderControlClass and
		/// VbUserControlClass, while VbDataNamespace uses uppercase VB; a case-sensitive comparison
		/// treats these prefixes as different.
		/// </summary>
		public static StringAtom MdiFormClass = new StringAtom("vb.MDIForm");
		public static StringAtom ClosedEvent = new StringAtom("Closed");
		public static StringAtom UnloadEvent = new StringAtom("Unload");
		public static Compound SecondCompound = null;
		/// <summary>
		/// In Windows Forms the FormClosing event is declared with FormClosingEventHandler, whose
		/// second parameter is FormClosingEventArgs, so these three atoms together spell out one
		/// full handler signature.
		/// </summary>
		public static StringAtom FormClosingEventHandlerType = new StringAtom("System.Windows.Forms.FormClosingEventHandler");
		public static StringAtom FormClosingEventArgsType = new StringAtom("System.Windows.Forms.FormClosingEventArgs");
		public static StringAtom FormClosingEvent = new StringAtom("FormClosing");
		/// <summary>
		/// QueryUnload and Unload are Visual Basic 6 form events; the Windows Forms names kept
		/// beside them are FormClosing and Closed.
		/// </summary>
		public static StringAtom QueryUnloadEvent = new StringAtom("QueryUnload");
		public static StringAtom LoadEvent = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Load");
		public static Compound ThirdCompound = null;
		/// <summary>
		/// LinkNotify, LinkOpen, LinkExecute, LinkError and LinkClose are the Visual Basic 6 DDE
		/// event names.
		/// </summary>
		public static StringAtom LinkNotifyEvent = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LinkNotify");
		public static StringAtom LinkOpenEvent = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LinkOpen");
		public static StringAtom LinkExecuteEvent = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LinkExecute");
		public static StringAtom LinkErrorEvent = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LinkError");
		public static StringAtom LinkCloseEvent = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LinkClose");
		/// <summary>
		/// Windows Forms keeps the name Deactivate but renames Activate to Activated, so this
		/// single atom names an event in both vocabularies while activation needs two atoms.
		/// </summary>
		public static StringAtom DeactivateEvent = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Deactivate");
		public static StringAtom ActivatedEvent = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Activated");
		public static StringAtom ActivateEvent = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Activate");
		public static StringAtom VbFormClass = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vb.Form");
		public static StringAtom ObjectEventName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ObjectEvent");
		public static StringAtom VbExtenderControlClass = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vb.VBExtenderControl");
		/// <summary>
		/// Validating is raised through CancelEventHandler with CancelEventArgs, whose Cancel flag
		/// lets a handler keep focus from moving; Validate is the Visual Basic 6 control event of
		/// that role.
		/// </summary>
		public static StringAtom CancelEventHandlerType = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.ComponentModel.CancelEventHandler");
		public static StringAtom CancelEventArgsType = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.ComponentModel.CancelEventArgs");
		public static StringAtom ValidatingEvent = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Validating");
		public static StringAtom ValidateEvent = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Validate");
		public static StringAtom WritePropertiesName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("WriteProperties");
		public static StringAtom TerminateEvent = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Terminate");
		/// <summary>
		/// Like the other Compound slots, this one is null until assigned elsewhere, so a reader
		/// that dereferences it without a check fails with a NullReferenceException.
		/// </summary>
		public static Compound FourthCompound = null;
		public static StringAtom ShowName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Show");
		public static StringAtom ResizeEvent = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Resize");
		public static StringAtom ReadPropertiesName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ReadProperties");
		/// <summary>
		/// The Windows Forms Paint event uses PaintEventHandler with PaintEventArgs.
		/// </summary>
		public static StringAtom PaintEventHandlerType = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.PaintEventHandler");
		public static StringAtom PaintEventArgsType = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.PaintEventArgs");
		public static StringAtom PaintEvent = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Paint");
		public static StringAtom OleStartDragName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OLEStartDrag");
		public static StringAtom OleSetDataName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OLESetData");
		/// <summary>
		/// Differs from OleGiveFeedbackName only in the case of one letter; merging or renaming
		/// either changes which spelling a case-sensitive match will find.
		/// </summary>
		public static StringAtom OleGiveFeedBackAltName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OLEGiveFeedBack");
		public static StringAtom OleDragOverName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OLEDragOver");
		public static StringAtom OleDragDropName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OLEDragDrop");
		public static StringAtom OleCompleteDragName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OLECompleteDrag");
		public static StringAtom MouseUpEvent = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MouseUp");
		public static StringAtom MouseMoveEvent = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MouseMove");
		/// <summary>
		/// In Windows Forms, MouseDown, MouseMove and MouseUp all share this one delegate and
		/// argument type.
		/// </summary>
		public static StringAtom MouseEventHandlerType = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.MouseEventHandler");
		public static StringAtom MouseEventArgsType = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.MouseEventArgs");
		public static StringAtom MouseDownEvent = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MouseDown");
		public static StringAtom LostFocusEvent = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LostFocus");
		public static StringAtom KeyUpEvent = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("KeyUp");
		/// <summary>
		/// KeyPress uses KeyPressEventHandler with KeyPressEventArgs, while KeyDown and KeyUp share
		/// KeyEventHandler with KeyEventArgs; the two pairs are distinct types and cannot be
		/// swapped.
		/// </summary>
		public static StringAtom KeyPressEventHandlerType = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.KeyPressEventHandler");
		public static StringAtom KeyPressEventArgsType = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.KeyPressEventArgs");
		public static StringAtom KeyPressEvent = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("KeyPress");
		public static StringAtom KeyEventHandlerType = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.KeyEventHandler");
		public static StringAtom KeyEventArgsType = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.KeyEventArgs");
		public static StringAtom KeyDownEvent = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("KeyDown");
		public static Compound FifthCompound = null;
		/// <summary>
		/// InitProperties, ReadProperties, WriteProperties, Initialize and Terminate are Visual
		/// Basic 6 UserControl and class lifecycle events.
		/// </summary>
		public static StringAtom InitPropertiesName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("InitProperties");
		public static Compound SixthCompound = null;
		public static StringAtom InitializeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Initialize");
		public static StringAtom HitTestName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("HitTest");
		public static StringAtom HideName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Hide");
		public static StringAtom GotFocusEvent = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GotFocus");
		public static StringAtom GiveFeedBackEvent = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GiveFeedBack");
		public static StringAtom GetDataMemberName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetDataMember");
		/// <summary>
		/// Leave and Enter are the Windows Forms focus events; EnterFocus and ExitFocus are the
		/// Visual Basic 6 UserControl events kept beside them.
		/// </summary>
		public static StringAtom LeaveEvent = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Leave");
		public static StringAtom ExitFocusName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ExitFocus");
		public static StringAtom EnterEvent = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Enter");
		public static StringAtom EnterFocusName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("EnterFocus");
		public static StringAtom DragOverEvent = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DragOver");
		/// <summary>
		/// DragDrop and DragOver both use DragEventHandler with DragEventArgs in Windows Forms.
		/// </summary>
		public static StringAtom DragEventHandlerType = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.DragEventHandler");
		public static StringAtom DragEventArgsType = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.DragEventArgs");
		/// <summary>
		/// Lowercase object is the C# keyword alias for System.Object, not a qualified type name
		/// like the others.
		/// </summary>
		public static StringAtom ObjectTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("object");
		public static StringAtom DragDropEvent = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DragDrop");
		public static StringAtom DoubleClickEvent = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DoubleClick");
		/// <summary>
		/// DblClick is the Visual Basic 6 spelling; DoubleClick is the Windows Forms event name.
		/// </summary>
		public static StringAtom DblClickEvent = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DblClick");
		/// <summary>
		/// Click and DoubleClick in Windows Forms use the general EventHandler delegate with plain
		/// EventArgs.
		/// </summary>
		public static StringAtom EventHandlerType = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.EventHandler");
		public static StringAtom EventArgsType = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.EventArgs");
		public static StringAtom ClickEvent = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Click");
		/// <summary>
		/// AsyncReadProgress, AsyncReadComplete, AmbientChanged and AccessKeyPress are events of a
		/// Visual Basic 6 UserControl, the class named just below.
		/// </summary>
		public static StringAtom AsyncReadProgressEvent = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AsyncReadProgress");
		public static StringAtom AsyncReadCompleteEvent = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AsyncReadComplete");
		public static StringAtom AmbientChangedEvent = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AmbientChanged");
		public static StringAtom AccessKeyPressEvent = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AccessKeyPress");
		public static StringAtom VbUserControlClass = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vb.UserControl");
		/// <summary>
		/// Like every other atom here, this one is built once during type initialization and the
		/// same instance is shared by every reader.
		/// </summary>
		public static StringAtom EmptyName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("");
	}
}
