/*
 * Holds a shared table of prebuilt s-expression atoms and compound slots, so other code can reuse
 * them instead of building equal atoms again. The static field initializers create every atom
 * once, in declaration order, when the type is first used, and each atom holds a fixed string,
 * integer or character. The texts are event names, member paths, argument names and fully
 * qualified type names from older form controls and their Windows Forms counterparts. Every
 * Compound field starts as null and holds nothing until some code assigns it. All fields are
 * public, static and writable, so an assignment is seen by every user of the table in the process.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot_By_Jousjotjd_mtq
{
	[Serializable()]
	public partial class SymbolAtomTable
	{
		/// <summary>
		/// Every member declared in this part is static, so the empty constructor sets up nothing
		/// and code can reach the table without an instance. The class is marked serializable, but
		/// static fields are not part of an instance's serialized data, so serializing an instance
		/// carries none of these atoms or lists with it.
		/// </summary>
		public SymbolAtomTable()
		{
		}
		/// <summary>
		/// The plain and dot-prefixed forms of the same event name are two separate atoms with
		/// different text. This pair, like .TextChanged, .Click and .AfterSelect further down,
		/// keeps both spellings ready so code can hand out either one without creating a new atom.
		/// </summary>
		public static StringAtom SelectedIndexChangedAtom = new StringAtom("SelectedIndexChanged");
		public static StringAtom DotSelectedIndexChangedAtom = new StringAtom(".SelectedIndexChanged");
		public static StringAtom AreaAtom = new StringAtom("Area");
		public static StringAtom StatusAtom = new StringAtom("Status");
		public static StringAtom ClickPosAtom = new StringAtom("ClickPos");
		/// <summary>
		/// A Compound slot set to null here holds the same value a static reference field has by
		/// default. Reading one before any code assigns it yields null, so a caller must be ready
		/// for that case.
		/// </summary>
		public static Compound ClickPosList = null;
		public static StringAtom SelectedColumnsAtom = new StringAtom("SelectedColumns");
		public static Compound SelectedColumnsList = null;
		public static StringAtom SelectedRowsAtom = new StringAtom("SelectedRows");
		public static Compound SelectedRowsList = null;
		/// <summary>
		/// A fully qualified type name is stored as one string atom with the dots inside its text,
		/// not as a chain of parts. System.Windows.Forms.DataGridView here is a single 33-character
		/// string: 6 for System, 7 for Windows, 5 for Forms, 12 for DataGridView and 3 dots.
		/// </summary>
		public static StringAtom DataGridViewTypeAtom = new StringAtom("System.Windows.Forms.DataGridView");
		public static Compound DataGridViewList = null;
		public static StringAtom SenderAtom = new StringAtom("sender");
		public static StringAtom RowAtom = new StringAtom("Row");
		public static StringAtom PaneAtom = new StringAtom("Pane");
		public static StringAtom DbgGeneralAtom = new StringAtom("dbgGeneral");
		/// <summary>
		/// The general, center, right and left alignment groups each keep short names, such as
		/// dbgGeneral or VbCenter, next to a full enum member path. The table only stores the
		/// texts; nothing in this class links a short name to its path.
		/// </summary>
		public static StringAtom AlignGeneralAtom = new StringAtom("C1.Win.C1TrueDBGrid.AlignHorzEnum.General");
		public static Compound AlignGeneralList = null;
		public static StringAtom VbCenterAtom = new StringAtom("VbCenter");
		public static StringAtom DbgCenterAtom = new StringAtom("dbgCenter");
		public static StringAtom AlignCenterAtom = new StringAtom("C1.Win.C1TrueDBGrid.AlignHorzEnum.Center");
		public static Compound AlignCenterList = null;
		public static StringAtom VbRightJustifyAtom = new StringAtom("VbRightJustify");
		public static StringAtom DbgRightAtom = new StringAtom("dbgRight");
		public static StringAtom AlignFarAtom = new StringAtom("C1.Win.C1TrueDBGrid.AlignHorzEnum.Far");
		public static Compound AlignFarList = null;
		public static StringAtom VbLeftJustifyAtom = new StringAtom("VbLeftJustify");
		public static StringAtom DbgLeftAtom = new StringAtom("dbgLeft");
		public static StringAtom AlignNearAtom = new StringAtom("C1.Win.C1TrueDBGrid.AlignHorzEnum.Near");
		public static Compound AlignNearList = null;
		public static StringAtom GridErrorEventArgsAtom = new StringAtom("C1.Win.C1TrueDBGrid.ErrorEventArgs");
		public static StringAtom ResponseAtom = new StringAtom("Response");
		public static StringAtom DataErrorAtom = new StringAtom("DataError");
		public static Compound GridErrorEventArgsList = null;
		/// <summary>
		/// Its text is a whole phrase with spaces, unlike the identifiers and dotted paths around
		/// it. It is still stored the same way, as one string atom.
		/// </summary>
		public static StringAtom DataErrorNotMigratedAtom = new StringAtom("DataError and Response are not migrated");
		public static Compound DataErrorNotMigratedList = null;
		public static StringAtom GetBandRowAtom = new StringAtom("GetBandRow");
		public static Compound GetBandRowList = null;
		public static StringAtom ResultHintUnknownAtom = new StringAtom("System.ComponentModel.MaskedTextResultHint.Unknown");
		public static Compound ResultHintUnknownList = null;
		public static StringAtom MaskInputRejectedEventArgsAtom = new StringAtom("System.Windows.Forms.MaskInputRejectedEventArgs");
		public static Compound MaskInputRejectedList = null;
		public static StringAtom PositionAtom = new StringAtom("Position");
		public static Compound PositionList = null;
		public static StringAtom DotTextChangedAtom = new StringAtom(".TextChanged");
		public static StringAtom UnboundColumnFetchEventArgsAtom = new StringAtom("C1.Win.C1TrueDBGrid.UnboundColumnFetchEventArgs");
		public static Compound UnboundColumnFetchList = null;
		public static StringAtom ValueAtom = new StringAtom("Value");
		public static StringAtom ColAtom = new StringAtom("Col");
		public static Compound UnboundValueList = null;
		public static StringAtom RowColChangeEventArgsAtom = new StringAtom("C1.Win.C1TrueDBGrid.RowColChangeEventArgs");
		/// <summary>
		/// Atoms and compounds are interleaved in no fixed pattern, so a Compound field's place
		/// next to an atom does not show what it will hold. ValueList, for example, sits between
		/// RowColChangeEventArgsAtom and LastColAtom.
		/// </summary>
		public static Compound ValueList = null;
		public static StringAtom LastColAtom = new StringAtom("LastCol");
		public static Compound RowColChangeList = null;
		public static StringAtom LastRowAtom = new StringAtom("LastRow");
		public static Compound RowColList = null;
		public static StringAtom OldValueAtom = new StringAtom("OldValue");
		public static Compound LastColList = null;
		public static StringAtom BeforeColUpdateEventArgsAtom = new StringAtom("C1.Win.C1TrueDBGrid.BeforeColUpdateEventArgs");
		public static Compound OldValueList = null;
		public static StringAtom KeyCharAtom = new StringAtom("KeyChar");
		public static Compound BeforeColUpdateList = null;
		public static StringAtom AscAtom = new StringAtom("Asc");
		public static Compound KeyCharList = null;
		public static StringAtom ColIndexAtom = new StringAtom("ColIndex");
		public static Compound AscList = null;
		public static Compound ColIndexList = null;
		public static Compound BeforeColEditList = null;
		public static StringAtom BeforeColEditEventArgsAtom = new StringAtom("C1.Win.C1TrueDBGrid.BeforeColEditEventArgs");
		public static StringAtom CellStyleAtom = new StringAtom("CellStyle");
		public static Compound CellStyleList = null;
		public static StringAtom GridStyleAtom = new StringAtom("C1.Win.C1TrueDBGrid.Style");
		public static Compound GridStyleList = null;
		public static StringAtom FetchRowStyleEventArgsAtom = new StringAtom("C1.Win.C1TrueDBGrid.FetchRowStyleEventArgs");
		public static Compound FetchRowStyleList = null;
		public static StringAtom GridCancelEventArgsAtom = new StringAtom("C1.Win.C1TrueDBGrid.CancelEventArgs");
		public static Compound GridCancelList = null;
		public static StringAtom ColEventArgsAtom = new StringAtom("C1.Win.C1TrueDBGrid.ColEventArgs");
		public static Compound ColEventHandlerList = null;
		/// <summary>
		/// A member access path with two dots, eventArgs.Exception.HResult, is kept as one text, in
		/// the same way the type names keep their namespaces.
		/// </summary>
		public static StringAtom ExceptionHResultAtom = new StringAtom("eventArgs.Exception.HResult");
		public static Compound ColEventArgsList = null;
		public static StringAtom EndAtom = new StringAtom("End");
		public static Compound ExceptionHResultList = null;
		public static StringAtom DateTimeTypeAtom = new StringAtom("System.DateTime");
		public static StringAtom DateRangeEventArgsAtom = new StringAtom("System.Windows.Forms.DateRangeEventArgs");
		public static Compound EndList = null;
		public static StringAtom DateChangedAtom = new StringAtom("DateChanged");
		/// <summary>
		/// Go by the initializer rather than the name for the lettered fields: ListItemD holds the
		/// text RadioButton and ListItemE holds Checked.
		/// </summary>
		public static StringAtom ListItemD = new StringAtom("RadioButton");
		public static Compound CachedListD = null;
		public static StringAtom ListItemE = new StringAtom("Checked");
		public static StringAtom CheckBoxAtom = new StringAtom("CheckBox");
		public static Compound CachedListE = null;
		public static Compound DateRangeList = null;
		public static Compound DateTimeList = null;
		public static StringAtom VBFormAtom = new StringAtom("VB.Form");
		public static StringAtom FormActionAtom = new StringAtom("FormAction");
		public static Compound FormActionCheckList = null;
		public static StringAtom FormClosedEventArgsAtom = new StringAtom("System.Windows.Forms.FormClosedEventArgs");
		public static Compound CheckBoxList = null;
		public static StringAtom CancelEventHandlerAtom = new StringAtom("System.ComponentModel.CancelEventHandler");
		public static StringAtom ClosedAtom = new StringAtom("Closed");
		public static Compound FormClosedList = null;
		public static Compound FormActionList = null;
		public static StringAtom ExecuteUnLoadAtom = new StringAtom("ExecuteUnLoad");
		public static StringAtom ToBooleanAtom = new StringAtom("ToBoolean");
		public static StringAtom ConvertAtom = new StringAtom("Convert");
		public static StringAtom IsHidingDialogFormAtom = new StringAtom("IsHidingDialogForm");
		public static Compound ToBooleanList = null;
		public static StringAtom LoadAttributeAtom = new StringAtom("LoadAttribute");
		public static Compound ExecuteUnLoadList = null;
		/// <summary>
		/// Form_Load method and Form_Load event are separate atoms whose texts differ only in the
		/// last word. Both contain a space, so each is a phrase rather than an identifier.
		/// </summary>
		public static StringAtom FormLoadMethodAtom = new StringAtom("Form_Load method");
		public static Compound LoadAttributeList = null;
		public static StringAtom EventHandlerTypeAtom = new StringAtom("System.EventHandler");
		public static StringAtom LoadAtom = new StringAtom("Load");
		public static StringAtom FormLoadEventAtom = new StringAtom("Form_Load event");
		public static Compound FormLoadMethodList = null;
		/// <summary>
		/// These two atoms keep a whole call, parentheses included, inside one string.
		/// SetFormLoadedAtom and IsFormLoadedAtom just below hold only the bare member names, so
		/// the table offers both the full call text and the short name.
		/// </summary>
		public static StringAtom FindFormSetFormLoadedAtom = new StringAtom("FindForm().SetFormLoaded");
		public static StringAtom FindFormIsFormLoadedAtom = new StringAtom("FindForm().IsFormLoaded");
		public static StringAtom VisualControlsAtom = new StringAtom("visualControls");
		public static StringAtom SetFormLoadedAtom = new StringAtom("SetFormLoaded");
		public static StringAtom IsFormLoadedAtom = new StringAtom("IsFormLoaded");
		public static StringAtom FormsHelperAtom = new StringAtom("FormsHelper");
		public static Compound FormLoadEventList = null;
		public static StringAtom MyBaseClosingAtom = new StringAtom("MyBase.Closing");
		public static StringAtom EventArgsCancelAtom = new StringAtom("eventArgs.Cancel");
		public static Compound FormLoadedCheckList = null;
		public static StringAtom FormOwnerClosingAtom = new StringAtom("System.Windows.Forms.CloseReason.FormOwnerClosing");
		/// <summary>
		/// FiveAtom, FourAtom, ThreeAtom, TwoAtom and OneAtom each wrap the number their name
		/// gives, and they are spread through the table rather than kept together. ListItemG and
		/// ListItemF further down hold 0 and -1.
		/// </summary>
		public static IntegerAtom FiveAtom = new IntegerAtom(5);
		public static StringAtom MdiFormClosingAtom = new StringAtom("System.Windows.Forms.CloseReason.MdiFormClosing");
		public static IntegerAtom FourAtom = new IntegerAtom(4);
		public static StringAtom TaskManagerClosingAtom = new StringAtom("System.Windows.Forms.CloseReason.TaskManagerClosing");
		public static IntegerAtom ThreeAtom = new IntegerAtom(3);
		public static StringAtom WindowsShutDownAtom = new StringAtom("System.Windows.Forms.CloseReason.WindowsShutDown");
		/// <summary>
		/// Each close-reason atom carries a full enum member path as text, for example
		/// System.Windows.Forms.CloseReason.UserClosing. CloseReasonTypeAtom holds only the enum
		/// type path, and CloseReasonAtom holds only the bare property name.
		/// </summary>
		public static StringAtom UserClosingAtom = new StringAtom("System.Windows.Forms.CloseReason.UserClosing");
		public static StringAtom FormClosingEventArgsAtom = new StringAtom("System.Windows.Forms.FormClosingEventArgs");
		public static StringAtom CloseReasonAtom = new StringAtom("CloseReason");
		public static StringAtom CloseReasonTypeAtom = new StringAtom("System.Windows.Forms.CloseReason");
		public static Compound MyBaseClosingList = null;
		public static Compound WindowsShutDownList = null;
		public static Compound TaskManagerClosingList = null;
		public static Compound MdiFormClosingList = null;
		public static Compound FormOwnerClosingList = null;
		public static Compound ClosingHandlerList = null;
		public static Compound EventArgsCancelList = null;
		public static Compound UserClosingList = null;
		public static Compound FormClosingEventArgsList = null;
		public static Compound CloseReasonList = null;
		public static Compound CloseReasonTypeList = null;
		/// <summary>
		/// The browser-related atoms from here to UrlAtom pair event argument type names with bare
		/// property names such as StatusText, MaximumProgress and CurrentProgress. Each one is a
		/// separate atom with its own text.
		/// </summary>
		public static StringAtom DocumentTitleAtom = new StringAtom("DocumentTitle");
		public static Compound DocumentTitleList = null;
		public static StringAtom StatusTextAtom = new StringAtom("StatusText");
		public static StringAtom ProgressChangedEventArgsAtom = new StringAtom("System.Windows.Forms.WebBrowserProgressChangedEventArgs");
		public static StringAtom MaximumProgressAtom = new StringAtom("MaximumProgress");
		public static StringAtom CurrentProgressAtom = new StringAtom("CurrentProgress");
		public static Compound CurrentProgressList = null;
		public static Compound MaximumProgressList = null;
		public static Compound ProgressChangedList = null;
		public static StringAtom PpDispAtom = new StringAtom("ppDisp");
		/// <summary>
		/// Older event names are stored with their full dotted path, the type and the event in one
		/// text, so one atom stands for the whole qualified event.
		/// </summary>
		public static StringAtom NewWindow2Atom = new StringAtom("ShDocW.WebBrowser.NewWindow2");
		public static Compound StatusTextChangeList = null;
		public static Compound StatusTextList = null;
		public static StringAtom NavigatedEventArgsAtom = new StringAtom("System.Windows.Forms.WebBrowserNavigatedEventArgs");
		public static StringAtom NavigateComplete2Atom = new StringAtom("ShDocW.WebBrowser.NavigateComplete2");
		public static Compound NavigatedList = null;
		public static StringAtom CancelEventArgsTypeAtom = new StringAtom("System.ComponentModel.CancelEventArgs");
		public static IntegerAtom TwoAtom = new IntegerAtom(2);
		public static StringAtom FileDownloadAtom = new StringAtom("FileDownload");
		public static StringAtom WebBrowserAtom = new StringAtom("WebBrowser");
		public static StringAtom ShDocVwWebBrowserAtom = new StringAtom("SHDocVw.WebBrowser");
		public static Compound FileDownloadList = null;
		public static StringAtom DocumentCompletedEventArgsAtom = new StringAtom("System.Windows.Forms.WebBrowserDocumentCompletedEventArgs");
		public static StringAtom DocumentCompleteAtom = new StringAtom("ShDocW.WebBrowser.DocumentComplete");
		public static Compound DocumentCompletedList = null;
		/// <summary>
		/// Url.OriginalString is kept as a single two-part path text, like eventArgs.Cancel and
		/// MyBase.Closing above.
		/// </summary>
		public static StringAtom UrlOriginalStringAtom = new StringAtom("Url.OriginalString");
		public static StringAtom NavigatingEventArgsAtom = new StringAtom("System.Windows.Forms.WebBrowserNavigatingEventArgs");
		public static StringAtom PDispAtom = new StringAtom("pDisp");
		public static StringAtom BeforeNavigate2Atom = new StringAtom("ShDocW.WebBrowser.BeforeNavigate2");
		public static Compound UrlOriginalStringList = null;
		public static Compound NavigatingList = null;
		public static StringAtom CancelAtom = new StringAtom("Cancel");
		public static StringAtom TargetFrameNameAtom = new StringAtom("TargetFrameName");
		public static StringAtom ToStringAtom = new StringAtom("ToString");
		public static StringAtom UrlAtom = new StringAtom("Url");
		public static Compound UrlList = null;
		public static Compound ToStringList = null;
		public static Compound TargetFrameNameList = null;
		public static Compound CancelList = null;
		public static StringAtom ItemAtom = new StringAtom("Item");
		public static StringAtom DotClickAtom = new StringAtom(".Click");
		public static StringAtom ItemClickAtom = new StringAtom("ItemClick");
		public static Compound CachedListC = null;
		public static StringAtom ComctlListViewAtom = new StringAtom("MSComctlLib.ListView");
		public static StringAtom CheckStateIndeterminateAtom = new StringAtom("System.Windows.Forms.CheckState.Indeterminate");
		public static StringAtom ItemCheckEventArgsAtom = new StringAtom("System.Windows.Forms.ItemCheckEventArgs");
		public static StringAtom ItemsAtom = new StringAtom("Items");
		public static StringAtom ListViewItemTypeAtom = new StringAtom("System.Windows.Forms.ListViewItem");
		public static Compound ListViewItemList = null;
		public static Compound IndeterminateList = null;
		public static Compound ItemsList = null;
		public static Compound ItemCheckList = null;
		public static StringAtom ColumnClickEventArgsAtom = new StringAtom("System.Windows.Forms.ColumnClickEventArgs");
		public static StringAtom ColumnAtom = new StringAtom("Column");
		public static StringAtom ColumnsAtom = new StringAtom("Columns");
		public static StringAtom ColumnHeaderTypeAtom = new StringAtom("System.Windows.Forms.ColumnHeader");
		public static Compound ColumnHeaderList = null;
		public static Compound ColumnsList = null;
		public static Compound ColumnList = null;
		public static Compound ColumnClickList = null;
		public static StringAtom BeforeLabelEditAtom = new StringAtom("BeforeLabelEdit");
		public static StringAtom IndexAtom = new StringAtom("Index");
		public static StringAtom FocusedItemAtom = new StringAtom("FocusedItem");
		public static StringAtom AfterLabelEditAtom = new StringAtom("AfterLabelEdit");
		public static StringAtom LabelEditEventArgsAtom = new StringAtom("System.Windows.Forms.LabelEditEventArgs");
		public static Compound LabelEditList = null;
		public static Compound AfterLabelEditList = null;
		public static Compound FocusedItemList = null;
		public static Compound IndexList = null;
		public static Compound BeforeLabelEditList = null;
		public static StringAtom UnderscoreItemClickAtom = new StringAtom("_ItemClick");
		public static StringAtom SetItemClickMethodAtom = new StringAtom("SetItemClickMethod");
		/// <summary>
		/// UnderscoreAtom is a character atom, not a string atom. It holds the single char '_' and
		/// is a different kind of atom from the text _ItemClick above, even though that text starts
		/// with the same character.
		/// </summary>
		public static CharacterAtom UnderscoreAtom = new CharacterAtom('_');
		public static Compound SetItemClickMethodList = null;
		public static StringAtom SetCorrectEventsBehaviorAtom = new StringAtom("SetCorrectEventsBehavior");
		/// <summary>
		/// listViewHelper1 and ListViewHelper are two atoms whose texts differ in the case of the
		/// first letter and in the trailing digit.
		/// </summary>
		public static StringAtom ListViewHelperInstanceAtom = new StringAtom("listViewHelper1");
		public static StringAtom ListViewHelperAtom = new StringAtom("ListViewHelper");
		public static Compound ListViewHelperList = null;
		public static Compound CorrectEventsCallList = null;
		public static Compound SetCorrectEventsBehaviorList = null;
		public static StringAtom DotAfterSelectAtom = new StringAtom(".AfterSelect");
		public static StringAtom TreeViewEventArgsAtom = new StringAtom("System.Windows.Forms.TreeViewEventArgs");
		public static StringAtom NodeAtom = new StringAtom("Node");
		public static StringAtom TreeNodeTypeAtom = new StringAtom("System.Windows.Forms.TreeNode");
		public static StringAtom SelectedNodeAtom = new StringAtom("SelectedNode");
		public static StringAtom LabelAtom = new StringAtom("Label");
		/// <summary>
		/// ListItemG and ListItemF are integer atoms holding 0 and -1. The parentheses around -1
		/// only group the literal and do not change its value.
		/// </summary>
		public static IntegerAtom ListItemG = new IntegerAtom(0);
		public static IntegerAtom ListItemF = new IntegerAtom((-1));
		public static StringAtom CancelEditAtom = new StringAtom("CancelEdit");
		public static Compound TreeNodeList = null;
		public static Compound NodeList = null;
		public static Compound TreeViewEventArgsList = null;
		public static StringAtom NodeLabelEditEventArgsAtom = new StringAtom("System.Windows.Forms.NodeLabelEditEventArgs");
		public static Compound NodeLabelEditList = null;
		public static Compound SelectedNodeList = null;
		public static Compound CancelEditList = null;
		public static Compound LabelList = null;
		public static StringAtom ToolStripMenuItemTypeAtom = new StringAtom("System.Windows.Forms.ToolStripMenuItem");
		public static Compound ToolStripMenuItemList = null;
		public static StringAtom DropDownOpenedAtom = new StringAtom("DropDownOpened");
		public static StringAtom ButtonClickAtom = new StringAtom("ButtonClick");
		public static StringAtom ButtonAtom = new StringAtom("Button");
		public static StringAtom ToolStripItemTypeAtom = new StringAtom("System.Windows.Forms.ToolStripItem");
		public static Compound ToolStripItemList = null;
		/// <summary>
		/// DotCharAtom holds '.' as a character atom, while DotAtom near the end holds "." as a
		/// one-character string atom. They are different types, so use the one whose kind the
		/// consuming code expects.
		/// </summary>
		public static CharacterAtom DotCharAtom = new CharacterAtom('.');
		/// <summary>
		/// CommaSeparatorAtom holds two characters, a comma followed by a space. Placed between the
		/// three names A, B and C, it gives the seven-character text A, B, C.
		/// </summary>
		public static StringAtom CommaSeparatorAtom = new StringAtom(", ");
		/// <summary>
		/// Its text is 11 characters long, hyphen and exclamation mark included, and it is held
		/// like any other string atom. Nothing in this class interprets it.
		/// </summary>
		public static StringAtom MatchCaseAtom = new StringAtom("match-case!");
		public static StringAtom DoubleClickAtom = new StringAtom("DoubleClick");
		public static StringAtom PanelClickAtom = new StringAtom("PanelClick");
		public static StringAtom ItemClickedAtom = new StringAtom("ItemClicked");
		public static StringAtom ItemClickedEventArgsAtom = new StringAtom("System.Windows.Forms.ToolStripItemClickedEventArgs");
		/// <summary>
		/// ListItemC, ListItemB and ListItemA hold eventArgs, System.EventArgs and System.Object,
		/// the parameter name and the two type names of a standard .NET event handler signature.
		/// NilOperand further down holds the text eventSender.
		/// </summary>
		public static StringAtom ListItemC = new StringAtom("eventArgs");
		public static StringAtom ListItemB = new StringAtom("System.EventArgs");
		public static StringAtom ListItemA = new StringAtom("System.Object");
		public static StringAtom ClickAtom = new StringAtom("Click");
		public static Compound CachedListB = null;
		public static StringAtom PanelAtom = new StringAtom("Panel");
		public static Compound CachedListA = null;
		public static StringAtom CTypeAtom = new StringAtom("CType");
		public static StringAtom ToolStripStatusLabelTypeAtom = new StringAtom("System.Windows.Forms.ToolStripStatusLabel");
		public static Compound ToolStripStatusLabelList = null;
		public static Compound CTypeList = null;
		/// <summary>
		/// The full static method path System.Array.IndexOf is kept as one text rather than as
		/// separate type and method atoms.
		/// </summary>
		public static StringAtom ArrayIndexOfAtom = new StringAtom("System.Array.IndexOf");
		public static StringAtom OwnerAtom = new StringAtom("Owner");
		public static Compound IndexOfList = null;
		public static Compound OwnerList = null;
		public static StringAtom NilOperand = new StringAtom("eventSender");
		public static StringAtom GetIndexAtom = new StringAtom("GetIndex");
		public static IntegerAtom OneAtom = new IntegerAtom(1);
		public static Compound PanelIndexList = null;
		/// <summary>
		/// Two panel-click paths are kept, one beginning with MSComctlLib and one with ComctlLib,
		/// so both prefixes are available as separate atoms.
		/// </summary>
		public static StringAtom ComctlPanelClickPanelAtom = new StringAtom("MSComctlLib.StatusBar.PanelClick.Panel");
		public static StringAtom LegacyComctlPanelClickPanelAtom = new StringAtom("ComctlLib.StatusBar.PanelClick.Panel");
		public static StringAtom StatusBarPanelAtom = new StringAtom("StatusBarPanel");
		public static StringAtom DotAtom = new StringAtom(".");
		public static Compound StatusBarPanelList = null;
		/// <summary>
		/// EmptyStringAtom holds text of length zero. The atom itself is a created object, unlike
		/// the Compound slots, which start as null.
		/// </summary>
		public static StringAtom EmptyStringAtom = new StringAtom("");
	}
}
