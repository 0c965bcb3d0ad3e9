/*
 * Holds a shared table of ready-made s-expression atoms and compound slots that other code reads
 * through static fields instead of building the same values again. StringAtom fields carry
 * identifiers, type names, dotted qualified paths and message texts. IntegerAtom fields carry the
 * numbers 2, 1, 0 and -1, and CharacterAtom fields carry single characters. The Compound fields
 * start out null, so code that reads them depends on their being assigned first. All fields are
 * public, static and writable, so every reader shares the same instances, and any assignment
 * changes the value seen everywhere.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot1_mtq
{
[System.Serializable()]
public partial class Literals 
{
/// <summary>
/// The constructor does nothing, and every member declared here is static, so an instance carries
/// none of these values; they are reached through the type name. Because they are static, the
/// Serializable attribute on the class puts none of them into an instance's serialized state.
/// </summary>
public Literals(){}
/// <summary>
/// Static initializers run in the order written when the type is first initialized, so every atom
/// exists before any field of the class is first read. No initializer here refers to another field,
/// so the order of declarations does not change any value.
/// </summary>
public static StringAtom IsInitializingComponentName = new StringAtom("isInitializingComponent");
/// <summary>
/// Same text as the atom above with a 'tmp_' prefix. The two are separate atoms, so code that needs
/// both names must use both fields.
/// </summary>
public static StringAtom TmpIsInitializingComponentName = new StringAtom("tmp_isInitializingComponent");
/// <summary>
/// Built from the long literal 2L. Every IntegerAtom in this class takes a long value; the other
/// three are IntegerOne (1), IntegerZero (0) and IntegerMinusOne (-1).
/// </summary>
public static IntegerAtom IntegerTwo = new IntegerAtom(2L);
public static StringAtom ItemQueryDataName = new StringAtom("ItemQueryData");
public static StringAtom SiblingIndexName = new StringAtom("SiblingIndex");
public static StringAtom ItemIndexName = new StringAtom("ItemIndex");
/// <summary>
/// VScroll and HScroll are separate atoms whose text differs only in the first letter, and
/// ScrollPos, ScrollCode and ScrollEventType follow as separate atoms too. Changing one of them
/// leaves the others untouched.
/// </summary>
public static StringAtom VScrollName = new StringAtom("VScroll");
public static StringAtom HScrollName = new StringAtom("HScroll");
public static StringAtom ScrollPosName = new StringAtom("ScrollPos");
public static StringAtom ScrollCodeName = new StringAtom("ScrollCode");
public static StringAtom ScrollEventTypeName = new StringAtom("ScrollEventType");
/// <summary>
/// Holds the lowercase C# keyword text 'bool', not a full .NET type name. ObjectTypeName further
/// down follows the same pattern with 'object', while SystemObjectTypeName holds the full
/// 'System.Object'.
/// </summary>
public static StringAtom BoolTypeName = new StringAtom("bool");
public static StringAtom GridCellDblClickName = new StringAtom("GridCellDblClick");
public static StringAtom GridCellClickName = new StringAtom("GridCellClick");
public static StringAtom ButtonName = new StringAtom("Button");
public static StringAtom MouseButtonsName = new StringAtom("MouseButtons");
public static StringAtom ColName = new StringAtom("Col");
public static StringAtom RowName = new StringAtom("Row");
/// <summary>
/// The dot sits inside a single atom, so this is one StringAtom value 'Grid.get_Cells' and not two
/// names. Code that splits it on '.' gets 'Grid' and 'get_Cells'.
/// </summary>
public static StringAtom GridGetCellsName = new StringAtom("Grid.get_Cells");
/// <summary>
/// A fully qualified type name with three dot-separated segments, stored as one atom rather than as
/// its parts.
/// </summary>
public static StringAtom TListGridCellTypeName = new StringAtom("BTIS.TList.TListGridCell");
public static StringAtom DragOverName = new StringAtom("DragOver");
public static StringAtom KeyStateName = new StringAtom("KeyState");
public static StringAtom DragDropName = new StringAtom("DragDrop");
/// <summary>
/// These hold uppercase one-character strings. LowerYName and LowerXName further down hold 'y' and
/// 'x' as separate atoms, and all four are StringAtoms rather than CharacterAtoms.
/// </summary>
public static StringAtom UpperYName = new StringAtom("Y");
public static StringAtom UpperXName = new StringAtom("X");
public static StringAtom ControlName = new StringAtom("Control");
public static StringAtom RollbackScrollingName = new StringAtom("RollbackScrolling");
/// <summary>
/// Like the qualified names at CancelEventArgsTypeName and DataGridViewTrueDBTypeName below, this
/// keeps its namespace inside the one string. Its short form appears separately only for names that
/// have their own atom, such as ScrollName.
/// </summary>
public static StringAtom ScrollEventArgsTypeName = new StringAtom("System.ComponentModel.ScrollEventArgs");
public static StringAtom TryCastName = new StringAtom("TryCast");
public static StringAtom CancelEventArgsTypeName = new StringAtom("UpgradeHelpers.CancelEventArgs");
public static StringAtom SaveScrollStateName = new StringAtom("SaveScrollState");
public static StringAtom GetScrollParentName = new StringAtom("getScrollParent");
public static StringAtom DataGridViewTrueDBTypeName = new StringAtom("UpgradeHelpers.DataGridViewTrueDB");
public static StringAtom DgvtdbName = new StringAtom("dgvtdb");
public static StringAtom ScrollName = new StringAtom("Scroll");
/// <summary>
/// Single characters stored as CharacterAtom, a different atom type from a one-character
/// StringAtom, so code that needs a character atom must use these fields. Further groups of single
/// characters follow at CharUpperH, CharLowerS to CharLowerH, CharUpperA to CharUpperB, CharUpperR,
/// CharLowerD to CharLowerR and CharLowerT to CharLowerE.
/// </summary>
public static CharacterAtom CharLowerO = new CharacterAtom('o');
public static CharacterAtom CharUpperC = new CharacterAtom('C');
public static CharacterAtom CharUpperU = new CharacterAtom('U');
public static StringAtom ValidateName = new StringAtom("Validate");
/// <summary>
/// Lowercase text ending in a dot; VbUserControlPrefix further down holds the same letters in mixed
/// case as a separate atom. Because each ends with '.', appending a member name yields a dotted
/// path directly, e.g. 'vb.usercontrol.' followed by 'Name' gives 'vb.usercontrol.Name'.
/// </summary>
public static StringAtom VbUserControlLowerPrefix = new StringAtom("vb.usercontrol.");
public static StringAtom RenamesName = new StringAtom("RENAMES");
public static StringAtom DefInstanceName = new StringAtom("DefInstance");
public static CharacterAtom CharUpperH = new CharacterAtom('H');
/// <summary>
/// The type names from here through TrueOleDBGrid80TypeName each pack a library segment and a type
/// segment into one atom, split by a single dot.
/// </summary>
public static StringAtom MSDataGridTypeName = new StringAtom("MSDataGridLib.DataGrid");
public static StringAtom FPUSpreadADOTypeName = new StringAtom("FPUSpreadADO.fpSpread");
public static StringAtom FPSpreadADOTypeName = new StringAtom("FPSpreadADO.fpSpread");
public static StringAtom VaSpreadTypeName = new StringAtom("FPSpread.vaSpread");
public static StringAtom FpComboTypeName = new StringAtom("LpLib.fpCombo");
/// <summary>
/// Unlike the dotted type names around it, this value uses '/' as its separator. It is one atom,
/// and nothing here splits it.
/// </summary>
public static StringAtom ListProNativePath = new StringAtom("Others/ListPro/ListPro_Native");
/// <summary>
/// The five type names on these lines all share the same last segment and differ only in their
/// first segment. They are separate atoms, so code that must recognise all five has to check each
/// one.
/// </summary>
public static StringAtom TrueDBGrid50TypeName = new StringAtom("TrueDBGrid50.TDBGrid");
public static StringAtom TrueDBGrid60TypeName = new StringAtom("TrueDBGrid60.TDBGrid");
public static StringAtom TrueDBGrid70TypeName = new StringAtom("TrueDBGrid70.TDBGrid");
public static StringAtom TrueDBGrid80TypeName = new StringAtom("TrueDBGrid80.TDBGrid");
public static StringAtom TrueOleDBGrid80TypeName = new StringAtom("TrueOleDBGrid80.TDBGrid");
/// <summary>
/// Comma and space stored as CharacterAtoms. They are distinct from any string atom with the same
/// text.
/// </summary>
public static CharacterAtom CharComma = new CharacterAtom(',');
public static CharacterAtom CharSpace = new CharacterAtom(' ');
/// <summary>
/// Full name of the .NET delegate type System.EventHandler, whose signature takes an object sender
/// and an EventArgs. EventHandlerName below holds the short form without the namespace, and
/// SystemEventArgsTypeName further down holds 'System.EventArgs'.
/// </summary>
public static StringAtom SystemEventHandlerTypeName = new StringAtom("System.EventHandler");
public static StringAtom FormName = new StringAtom("Form");
public static StringAtom MDIFormName = new StringAtom("MDIForm");
public static CharacterAtom CharLowerS = new CharacterAtom('s');
public static CharacterAtom CharLowerG = new CharacterAtom('g');
public static CharacterAtom CharLowerL = new CharacterAtom('l');
public static CharacterAtom CharLowerH = new CharacterAtom('h');
public static StringAtom ObjectTypeName = new StringAtom("object");
/// <summary>
/// The text ends with a colon and a space, so whatever is appended reads as the rest of the
/// message. For example, adding 'X' gives a message ending in 'result: X'.
/// </summary>
public static StringAtom CodeCorrectionErrorMessage = new StringAtom("Could not apply code correction function to event handler result: ");
public static StringAtom EventHandlerName = new StringAtom("EventHandler");
public static StringAtom VbUserControlTypeName = new StringAtom("VB.UserControl");
/// <summary>
/// 'Sender' here and 'e' on the next line form one naming pair. EventSenderName and
/// EventArgsVariableName further down hold 'eventSender' and 'eventArgs'. The four are distinct
/// atoms, so choosing one pair over the other changes the names used.
/// </summary>
public static StringAtom SenderName = new StringAtom("Sender");
public static StringAtom EventArgsParameterName = new StringAtom("e");
/// <summary>
/// Second IntegerAtom, built from 1L. Like every atom here, it is shared by all readers.
/// </summary>
public static IntegerAtom IntegerOne = new IntegerAtom(1L);
public static StringAtom EventArgsName = new StringAtom("EventArgs");
public static StringAtom MatchCaseName = new StringAtom("match-case!");
public static StringAtom HandlerName = new StringAtom("Handler");
public static StringAtom AdodcTypeName = new StringAtom("MSAdodcLib.Adodc");
public static CharacterAtom CharUpperA = new CharacterAtom('A');
public static CharacterAtom CharUpperO = new CharacterAtom('O');
public static CharacterAtom CharUpperD = new CharacterAtom('D');
public static CharacterAtom CharUpperB = new CharacterAtom('B');
/// <summary>
/// Pairs with EventArgsVariableName ('eventArgs') below. Both are camelCase, unlike 'Sender' and
/// 'e' above.
/// </summary>
public static StringAtom EventSenderName = new StringAtom("eventSender");
public static StringAtom SystemObjectTypeName = new StringAtom("System.Object");
/// <summary>
/// Same text as EventArgsVariableName on the next line plus a trailing dot, so a member name can
/// follow directly. For example, 'eventArgs.' followed by 'Cancel' gives 'eventArgs.Cancel'.
/// </summary>
public static StringAtom EventArgsPrefix = new StringAtom("eventArgs.");
public static StringAtom EventArgsVariableName = new StringAtom("eventArgs");
public static StringAtom ValueName = new StringAtom("Value");
/// <summary>
/// From here through MaskEdBoxKeyDownKeyCodeKey, most atoms are dotted paths held as single
/// strings, set among short names whose text matches a path's last segment apart from letter case.
/// For example, PercentName holds 'percent' and the key after it ends in '.Percent'. Each key has a
/// matching Compound field further down, named with 'Pair' in place of 'Key'.
/// </summary>
public static StringAtom TrueDBGrid60CellFormattingBookmarkKey = new StringAtom("TrueDBGrid60.TDBGrid.CellFormatting.Bookmark");
public static StringAtom CancelName = new StringAtom("Cancel");
/// <summary>
/// Ends in '.cancel' in lowercase, while CancelName on the line above holds 'Cancel' and
/// CancelLowerName further down holds 'cancel'. The cases differ, so these are distinct strings.
/// </summary>
public static StringAtom TrueDBGrid70ScrollCancelKey = new StringAtom("TrueDBGrid70.TDBGrid.Scroll.cancel");
/// <summary>
/// The four keys on these lines and at WinHookKeyDownHookKeyCodeKey share their first two segments
/// and end in '.keyCode'. They differ only in the third segment.
/// </summary>
public static StringAtom WinHookKeyUpHookLLKeyCodeKey = new StringAtom("DWSHK80Lib.WinHook.KeyUpHookLL.keyCode");
public static StringAtom WinHookKeyUpHookKeyCodeKey = new StringAtom("DWSHK80Lib.WinHook.KeyUpHook.keyCode");
public static StringAtom WinHookKeyDownHookLLKeyCodeKey = new StringAtom("DWSHK80Lib.WinHook.KeyDownHookLL.keyCode");
/// <summary>
/// Holds 'keycode' in all lowercase, while the nearby keys end in '.keyCode' and KeyCodeName
/// further down holds 'keyCode'. The three spellings are separate atoms and match each other only
/// if compared without regard to case.
/// </summary>
public static StringAtom KeycodeLowerName = new StringAtom("keycode");
public static StringAtom WinHookKeyDownHookKeyCodeKey = new StringAtom("DWSHK80Lib.WinHook.KeyDownHook.keyCode");
public static StringAtom StateName = new StringAtom("state");
/// <summary>
/// The last segment 'State' matches StateName ('state') on the line above apart from the first
/// letter's case.
/// </summary>
public static StringAtom InetStateChangedStateKey = new StringAtom("InetCtlsObjects.Inet.StateChanged.State");
public static StringAtom HeightName = new StringAtom("height");
/// <summary>
/// The four keys on the odd lines from here through ImgEditSelectionRectDrawnLeftKey share their
/// first three segments and differ only in the last one. Each follows a short name atom.
/// </summary>
public static StringAtom ImgEditSelectionRectDrawnHeightKey = new StringAtom("ImgeditLibCtl.ImgEdit.SelectionRectDrawn.Height");
public static StringAtom WidthName = new StringAtom("weidth");
public static StringAtom ImgEditSelectionRectDrawnWidthKey = new StringAtom("ImgeditLibCtl.ImgEdit.SelectionRectDrawn.Width");
public static StringAtom TopName = new StringAtom("top");
public static StringAtom ImgEditSelectionRectDrawnTopKey = new StringAtom("ImgeditLibCtl.ImgEdit.SelectionRectDrawn.Top");
public static StringAtom LeftName = new StringAtom("left");
public static StringAtom ImgEditSelectionRectDrawnLeftKey = new StringAtom("ImgeditLibCtl.ImgEdit.SelectionRectDrawn.Left");
/// <summary>
/// This key has no short name atom next to it. Its last segment 'KeyCode' differs in case from
/// KeyCodeName ('keyCode').
/// </summary>
public static StringAtom VCF1KeyUpKeyCodeKey = new StringAtom("VCIF1Lib.VCF1Events.KeyUp.KeyCode");
public static StringAtom PercentName = new StringAtom("percent");
public static StringAtom FtpClientProgressPercentKey = new StringAtom("FtpClientCtrl.FtpClient.Progress.Percent");
public static StringAtom SourceFileName = new StringAtom("sourceFile");
/// <summary>
/// The six keys from here through CAPPdfErrorDisplayKey share their first three segments. The lines
/// alternate short name then key, so each key directly follows the name whose text its last segment
/// echoes.
/// </summary>
public static StringAtom CAPPdfErrorSourceFileKey = new StringAtom("CAPPdfCtl4.CAPPdf3.Error.SourceFile");
public static StringAtom ReRaiseName = new StringAtom("reRaise");
public static StringAtom CAPPdfErrorReRaiseKey = new StringAtom("CAPPdfCtl4.CAPPdf3.Error.ReRaise");
public static StringAtom LineNoName = new StringAtom("lineNo");
public static StringAtom CAPPdfErrorLineNoKey = new StringAtom("CAPPdfCtl4.CAPPdf3.Error.LineNo");
public static StringAtom ErrNumName = new StringAtom("errNum");
public static StringAtom CAPPdfErrorErrNumKey = new StringAtom("CAPPdfCtl4.CAPPdf3.Error.ErrNum");
public static StringAtom ErrMsgName = new StringAtom("errMsg");
public static StringAtom CAPPdfErrorErrMsgKey = new StringAtom("CAPPdfCtl4.CAPPdf3.Error.ErrMsg");
public static StringAtom DisplayName = new StringAtom("display");
public static StringAtom CAPPdfErrorDisplayKey = new StringAtom("CAPPdfCtl4.CAPPdf3.Error.Display");
public static StringAtom DateClickedName = new StringAtom("dateClicked");
public static StringAtom MonthViewDateClickDateClickedKey = new StringAtom("MSComCtl2.MonthView.DateClick.DateClicked");
public static StringAtom MenuNumberName = new StringAtom("menuNumber");
/// <summary>
/// The two keys here and at VerticalMenuMenuItemClickMenuItemKey share their first three segments.
/// Each follows a short name atom.
/// </summary>
public static StringAtom VerticalMenuMenuItemClickMenuNumberKey = new StringAtom("VertMenu.VerticalMenu.MenuItemClick.MenuNumber");
public static StringAtom MenuItemName = new StringAtom("menuItem");
public static StringAtom VerticalMenuMenuItemClickMenuItemKey = new StringAtom("VertMenu.VerticalMenu.MenuItemClick.MenuItem");
public static StringAtom NumberName = new StringAtom("number");
/// <summary>
/// The two keys here and at WinsockErrorDescriptionKey share their first three segments. NumberName
/// and DescriptionName hold the matching lowercase-first names.
/// </summary>
public static StringAtom WinsockErrorNumberKey = new StringAtom("MSWinsockLib.Winsock.Error.Number");
public static StringAtom DescriptionName = new StringAtom("description");
public static StringAtom WinsockErrorDescriptionKey = new StringAtom("MSWinsockLib.Winsock.Error.Description");
/// <summary>
/// Both keys on these lines end in '.KeyPress.KeyAscii' and differ only in the second segment. The
/// short name KeyAsciiName is declared much further down, which changes nothing because no
/// initializer here reads another field.
/// </summary>
public static StringAtom CSLongKeyPressKeyAsciiKey = new StringAtom("CSTextLib.CSLong.KeyPress.KeyAscii");
public static StringAtom CSDoubleKeyPressKeyAsciiKey = new StringAtom("CSTextLib.CSDouble.KeyPress.KeyAscii");
public static StringAtom ServerMsgName = new StringAtom("serverMsg");
public static StringAtom SqlocxctServerMessageServerMsgKey = new StringAtom("SqlocxctLib.Sqlocxct.ServerMessage.ServerMsg");
public static StringAtom ClientMsgName = new StringAtom("clientMsg");
public static StringAtom SqlocxctClientMessageClientMsgKey = new StringAtom("SqlocxctLib.Sqlocxct.ClientMessage.ClientMsg");
/// <summary>
/// The keys from here through TrueDBGrid80KeyUpKeyCodeKey share their first two segments and are
/// not in alphabetical order.
/// </summary>
public static StringAtom TrueDBGrid80KeyUpShiftKey = new StringAtom("TrueDBGrid80.TrueDBGrid.KeyUp.Shift");
public static StringAtom TrueDBGrid80FetchCellStyleColKey = new StringAtom("TrueDBGrid80.TrueDBGrid.FetchCellStyle.Col");
public static StringAtom TrueDBGrid80FetchCellStyleCellStyleKey = new StringAtom("TrueDBGrid80.TrueDBGrid.FetchCellStyle.CellStyle");
/// <summary>
/// Differs from BookmarkName further down only by its leading space. An exact string comparison
/// therefore treats ' bookmark' and 'bookmark' as different values.
/// </summary>
public static StringAtom SpacedBookmarkName = new StringAtom(" bookmark");
public static StringAtom TrueDBGrid80FetchCellStyleBookmarkKey = new StringAtom("TrueDBGrid80.TrueDBGrid.FetchCellStyle.Bookmark");
public static StringAtom TrueDBGrid80KeyUpKeyCodeKey = new StringAtom("TrueDBGrid80.TrueDBGrid.KeyUp.KeyCode");
public static StringAtom RowStyleName = new StringAtom("rowStyle");
/// <summary>
/// The five keys from here through TrueDBGrid50FetchCellStyleBookmarkKey share their first two
/// segments. They split into a two-key group and a three-key group by their third segment.
/// </summary>
public static StringAtom TrueDBGrid50FetchRowStyleRowStyleKey = new StringAtom("TrueDBGrid50.TrueDBGrid.FetchRowStyle.RowStyle");
public static StringAtom TrueDBGrid50FetchRowStyleBookmarkKey = new StringAtom("TrueDBGrid50.TrueDBGrid.FetchRowStyle.Bookmark");
public static StringAtom TrueDBGrid50FetchCellStyleColKey = new StringAtom("TrueDBGrid50.TrueDBGrid.FetchCellStyle.Col");
public static StringAtom CellStyleName = new StringAtom("cellStyle");
public static StringAtom TrueDBGrid50FetchCellStyleCellStyleKey = new StringAtom("TrueDBGrid50.TrueDBGrid.FetchCellStyle.CellStyle");
public static StringAtom BookmarkName = new StringAtom("bookmark");
public static StringAtom TrueDBGrid50FetchCellStyleBookmarkKey = new StringAtom("TrueDBGrid50.TrueDBGrid.FetchCellStyle.Bookmark");
/// <summary>
/// 'value' in lowercase is a separate atom from ValueName ('Value') declared earlier, and it
/// matches the last segment of the key below only apart from case.
/// </summary>
public static StringAtom ValueLowerName = new StringAtom("value");
public static StringAtom SSCheckClickValueKey = new StringAtom("Threed.SSCheck.Click.Value");
/// <summary>
/// The third segment here is 'KeyPressEvent' rather than the 'KeyPress' used by the other KeyAscii
/// keys. This is a distinct string that none of them will equal.
/// </summary>
public static StringAtom DBComboKeyPressKeyAsciiKey = new StringAtom("MSDBCtls.DBCombo.KeyPressEvent.KeyAscii");
public static StringAtom DBComboKeyDownKeyCodeKey = new StringAtom("MSDBCtls.DBCombo.KeyDown.KeyCode");
public static StringAtom AreaName = new StringAtom("area");
public static StringAtom DBComboClickAreaKey = new StringAtom("MSDBCtls.DBCombo.Click.Area");
public static StringAtom ColIndexName = new StringAtom("colIndex");
public static StringAtom DataGridHeadClickColIndexKey = new StringAtom("MSDataGridLib.DataGrid.HeadClick.ColIndex");
public static StringAtom DataComboKeyPressKeyAsciiKey = new StringAtom("MSDataListLib.DataCombo.KeyPress.KeyAscii");
/// <summary>
/// Keys on these lines and in the block that follows can share everything after their first
/// segment. The ColumnClick keys at ComctlListViewColumnClickColumnHeaderKey and
/// MSComctlListViewColumnClickColumnHeaderKey are an example. They are still different strings,
/// each with its own atom and Pair slot.
/// </summary>
public static StringAtom ComctlTreeViewMouseDownYKey = new StringAtom("ComctlLib.TreeView.MouseDown.Y");
public static StringAtom ComctlTreeViewMouseDownXKey = new StringAtom("ComctlLib.TreeView.MouseDown.X");
public static StringAtom ComctlTreeViewNodeClickNodeKey = new StringAtom("ComctlLib.TreeView.NodeClick.Node");
public static StringAtom ComctlToolbarButtonClickButtonKey = new StringAtom("ComctlLib.Toolbar.ButtonClick.Button");
public static StringAtom ComctlListViewItemClickItemKey = new StringAtom("ComctlLib.ListView.ItemClick.Item");
public static StringAtom ComctlListViewColumnClickColumnHeaderKey = new StringAtom("ComctlLib.ListView.ColumnClick.ColumnHeader");
public static StringAtom ButtonMenuName = new StringAtom("buttonMenu");
/// <summary>
/// The keys from here through MSComctlTreeViewExpandNodeKey share their first segment and mix
/// several second segments. The short names ButtonMenuName, PanelName, ItemName, ColumnHeaderName
/// and NodeName are placed next to them.
/// </summary>
public static StringAtom MSComctlToolbarButtonMenuClickButtonMenuKey = new StringAtom("MSComctlLib.Toolbar.ButtonMenuClick.ButtonMenu");
public static StringAtom MSComctlToolbarButtonClickButtonKey = new StringAtom("MSComctlLib.Toolbar.ButtonClick.Button");
public static StringAtom PanelName = new StringAtom("panel");
public static StringAtom MSComctlStatusBarPanelDblClickPanelKey = new StringAtom("MSComctlLib.StatusBar.PanelDblClick.Panel");
public static StringAtom MSComctlListViewItemClickItemKey = new StringAtom("MSComctlLib.ListView.ItemClick.Item");
public static StringAtom ItemName = new StringAtom("item");
public static StringAtom MSComctlListViewItemCheckItemKey = new StringAtom("MSComctlLib.ListView.ItemCheck.Item");
public static StringAtom ColumnHeaderName = new StringAtom("columnHeader");
public static StringAtom MSComctlListViewColumnClickColumnHeaderKey = new StringAtom("MSComctlLib.ListView.ColumnClick.ColumnHeader");
/// <summary>
/// The two BeforeLabelEdit keys here and at MSComctlTreeViewBeforeLabelEditCancelKey share their
/// last two segments and differ in the second segment.
/// </summary>
public static StringAtom MSComctlListViewBeforeLabelEditCancelKey = new StringAtom("MSComctlLib.ListView.BeforeLabelEdit.Cancel");
public static StringAtom MSComctlTreeViewCollapseNodeKey = new StringAtom("MSComctlLib.TreeView.Collapse.Node");
public static StringAtom MSComctlTreeViewBeforeLabelEditCancelKey = new StringAtom("MSComctlLib.TreeView.BeforeLabelEdit.Cancel");
public static StringAtom MSComctlTreeViewNodeCheckNodeKey = new StringAtom("MSComctlLib.TreeView.NodeCheck.Node");
public static StringAtom MSComctlTreeViewNodeClickNodeKey = new StringAtom("MSComctlLib.TreeView.NodeClick.Node");
public static StringAtom NodeName = new StringAtom("node");
public static StringAtom MSComctlTreeViewExpandNodeKey = new StringAtom("MSComctlLib.TreeView.Expand.Node");
/// <summary>
/// The eleven keys from here through FPUSpreadChangeColKey share their first two segments. Their
/// last two segments name a position such as 'LeaveCell.Row' or 'Change.Col'.
/// </summary>
public static StringAtom FPUSpreadMouseDownButtonKey = new StringAtom("FPUSpreadADO.fpSpread.MouseDown.Button");
public static StringAtom FPUSpreadLeaveCellRowKey = new StringAtom("FPUSpreadADO.fpSpread.LeaveCell.Row");
public static StringAtom FPUSpreadLeaveCellNewRowKey = new StringAtom("FPUSpreadADO.fpSpread.LeaveCell.NewRow");
public static StringAtom FPUSpreadLeaveCellCancelKey = new StringAtom("FPUSpreadADO.fpSpread.LeaveCell.Cancel");
public static StringAtom FPUSpreadKeyUpShiftKey = new StringAtom("FPUSpreadADO.fpSpread.KeyUp.Shift");
public static StringAtom FPUSpreadKeyUpKeyCodeKey = new StringAtom("FPUSpreadADO.fpSpread.KeyUp.KeyCode");
public static StringAtom FPUSpreadKeyPressKeyAsciiKey = new StringAtom("FPUSpreadADO.fpSpread.KeyPress.KeyAscii");
public static StringAtom FPUSpreadDblClickRowKey = new StringAtom("FPUSpreadADO.fpSpread.DblClick.Row");
public static StringAtom FPUSpreadDblClickColKey = new StringAtom("FPUSpreadADO.fpSpread.DblClick.Col");
public static StringAtom FPUSpreadChangeRowKey = new StringAtom("FPUSpreadADO.fpSpread.Change.Row");
public static StringAtom FPUSpreadChangeColKey = new StringAtom("FPUSpreadADO.fpSpread.Change.Col");
/// <summary>
/// These eleven keys repeat the block just above in the same order with the same last three
/// segments. Only the first segment differs, so they are distinct atoms with their own Pair slots.
/// </summary>
public static StringAtom FPSpreadADOMouseDownButtonKey = new StringAtom("FPSpreadADO.fpSpread.MouseDown.Button");
public static StringAtom FPSpreadADOLeaveCellRowKey = new StringAtom("FPSpreadADO.fpSpread.LeaveCell.Row");
public static StringAtom FPSpreadADOLeaveCellNewRowKey = new StringAtom("FPSpreadADO.fpSpread.LeaveCell.NewRow");
public static StringAtom FPSpreadADOLeaveCellCancelKey = new StringAtom("FPSpreadADO.fpSpread.LeaveCell.Cancel");
public static StringAtom FPSpreadADOKeyUpShiftKey = new StringAtom("FPSpreadADO.fpSpread.KeyUp.Shift");
public static StringAtom FPSpreadADOKeyUpKeyCodeKey = new StringAtom("FPSpreadADO.fpSpread.KeyUp.KeyCode");
public static StringAtom FPSpreadADOKeyPressKeyAsciiKey = new StringAtom("FPSpreadADO.fpSpread.KeyPress.KeyAscii");
public static StringAtom FPSpreadADODblClickRowKey = new StringAtom("FPSpreadADO.fpSpread.DblClick.Row");
public static StringAtom FPSpreadADODblClickColKey = new StringAtom("FPSpreadADO.fpSpread.DblClick.Col");
public static StringAtom FPSpreadADOChangeRowKey = new StringAtom("FPSpreadADO.fpSpread.Change.Row");
public static StringAtom FPSpreadADOChangeColKey = new StringAtom("FPSpreadADO.fpSpread.Change.Col");
/// <summary>
/// The vaSpread keys from here through VaSpreadBlockSelectedBlockColKey share their first two
/// segments. Short lowercase names such as 'y', 'x', 'button', 'row' and 'col' are placed among
/// them.
/// </summary>
public static StringAtom VaSpreadMouseUpYKey = new StringAtom("FPSpread.vaSpread.MouseUp.Y");
public static StringAtom VaSpreadMouseUpXKey = new StringAtom("FPSpread.vaSpread.MouseUp.X");
public static StringAtom VaSpreadMouseUpButtonKey = new StringAtom("FPSpread.vaSpread.MouseUp.Button");
/// <summary>
/// Lowercase 'y' is a separate atom from UpperYName ('Y') near the top. LowerXName on the next
/// lines pairs with UpperXName in the same way.
/// </summary>
public static StringAtom LowerYName = new StringAtom("y");
public static StringAtom VaSpreadMouseDownYKey = new StringAtom("FPSpread.vaSpread.MouseDown.Y");
public static StringAtom LowerXName = new StringAtom("x");
public static StringAtom VaSpreadMouseDownXKey = new StringAtom("FPSpread.vaSpread.MouseDown.X");
public static StringAtom ButtonLowerName = new StringAtom("button");
public static StringAtom VaSpreadMouseDownButtonKey = new StringAtom("FPSpread.vaSpread.MouseDown.Button");
public static StringAtom VaSpreadRightClickRowKey = new StringAtom("FPSpread.vaSpread.RightClick.Row");
public static StringAtom VaSpreadRightClickColKey = new StringAtom("FPSpread.vaSpread.RightClick.Col");
/// <summary>
/// The only key with the third segment 'LeaveRow'. Its short name 'rowWasLast' sits on the line
/// above.
/// </summary>
public static StringAtom RowWasLastName = new StringAtom("rowWasLast");
public static StringAtom VaSpreadLeaveRowRowWasLastKey = new StringAtom("FPSpread.vaSpread.LeaveRow.RowWasLast");
public static StringAtom NewColName = new StringAtom("newCol");
public static StringAtom VaSpreadLeaveCellNewColKey = new StringAtom("FPSpread.vaSpread.LeaveCell.NewCol");
public static StringAtom VaSpreadLeaveCellRowKey = new StringAtom("FPSpread.vaSpread.LeaveCell.Row");
public static StringAtom NewRowName = new StringAtom("newRow");
public static StringAtom VaSpreadLeaveCellNewRowKey = new StringAtom("FPSpread.vaSpread.LeaveCell.NewRow");
public static StringAtom VaSpreadLeaveCellColKey = new StringAtom("FPSpread.vaSpread.LeaveCell.Col");
/// <summary>
/// 'cancel' in lowercase, a separate atom from CancelName ('Cancel'). Among the keys,
/// TrueDBGrid70ScrollCancelKey ends in '.cancel', while the LeaveCell keys end in '.Cancel'.
/// </summary>
public static StringAtom CancelLowerName = new StringAtom("cancel");
public static StringAtom VaSpreadLeaveCellCancelKey = new StringAtom("FPSpread.vaSpread.LeaveCell.Cancel");
public static StringAtom VaSpreadKeyUpShiftKey = new StringAtom("FPSpread.vaSpread.KeyUp.Shift");
public static StringAtom VaSpreadKeyUpKeyCodeKey = new StringAtom("FPSpread.vaSpread.KeyUp.KeyCode");
public static StringAtom VaSpreadKeyPressKeyAsciiKey = new StringAtom("FPSpread.vaSpread.KeyPress.KeyAscii");
public static StringAtom VaSpreadKeyDownShiftKey = new StringAtom("FPSpread.vaSpread.KeyDown.Shift");
public static StringAtom VaSpreadKeyDownKeyCodeKey = new StringAtom("FPSpread.vaSpread.KeyDown.KeyCode");
public static StringAtom VaSpreadEditModeColKey = new StringAtom("FPSpread.vaSpread.EditMode.Col");
public static StringAtom VaSpreadDblClickRowKey = new StringAtom("FPSpread.vaSpread.DblClick.Row");
public static StringAtom VaSpreadDblClickColKey = new StringAtom("FPSpread.vaSpread.DblClick.Col");
public static StringAtom VaSpreadClickRowKey = new StringAtom("FPSpread.vaSpread.Click.Row");
public static StringAtom VaSpreadClickColKey = new StringAtom("FPSpread.vaSpread.Click.Col");
public static StringAtom VaSpreadChangeRowKey = new StringAtom("FPSpread.vaSpread.Change.Row");
public static StringAtom VaSpreadChangeColKey = new StringAtom("FPSpread.vaSpread.Change.Col");
/// <summary>
/// RowLowerName ('row') and ColLowerName ('col') are separate atoms from RowName ('Row') and
/// ColName ('Col') near the top.
/// </summary>
public static StringAtom RowLowerName = new StringAtom("row");
public static StringAtom VaSpreadButtonClickedRowKey = new StringAtom("FPSpread.vaSpread.ButtonClicked.Row");
public static StringAtom ColLowerName = new StringAtom("col");
public static StringAtom VaSpreadButtonClickedColKey = new StringAtom("FPSpread.vaSpread.ButtonClicked.Col");
public static StringAtom ButtonDownName = new StringAtom("buttonDown");
public static StringAtom VaSpreadButtonClickedButtonDownKey = new StringAtom("FPSpread.vaSpread.ButtonClicked.ButtonDown");
/// <summary>
/// 'blockRow2' and 'blockRow' share a prefix but are separate atoms. A prefix test for 'blockRow'
/// would also accept 'blockRow2'.
/// </summary>
public static StringAtom BlockRow2Name = new StringAtom("blockRow2");
public static StringAtom VaSpreadBlockSelectedBlockRow2Key = new StringAtom("FPSpread.vaSpread.BlockSelected.BlockRow2");
public static StringAtom BlockRowName = new StringAtom("blockRow");
public static StringAtom VaSpreadBlockSelectedBlockRowKey = new StringAtom("FPSpread.vaSpread.BlockSelected.BlockRow");
public static StringAtom BlockColName = new StringAtom("blockCol");
public static StringAtom VaSpreadBlockSelectedBlockColKey = new StringAtom("FPSpread.vaSpread.BlockSelected.BlockCol");
public static StringAtom CmpName = new StringAtom("cmp");
/// <summary>
/// The three Compare keys here share their first three segments. The short names 'cmp', 'row2' and
/// 'row1' sit just before them.
/// </summary>
public static StringAtom FlexGridCompareCmpKey = new StringAtom("MSFlexGridLib.MSFlexGrid.Compare.Cmp");
public static StringAtom Row2Name = new StringAtom("row2");
public static StringAtom FlexGridCompareRow2Key = new StringAtom("MSFlexGridLib.MSFlexGrid.Compare.Row2");
public static StringAtom Row1Name = new StringAtom("row1");
public static StringAtom FlexGridCompareRow1Key = new StringAtom("MSFlexGridLib.MSFlexGrid.Compare.Row1");
public static StringAtom FlexGridKeyPressKeyAsciiKey = new StringAtom("MSFlexGridLib.MSFlexGrid.KeyPress.KeyAscii");
/// <summary>
/// The MaskEdBox keys from here through MaskEdBoxKeyDownKeyCodeKey share their first two segments
/// and end with the key region. The short names 'shift', 'keyAscii' and 'keyCode' sit just before
/// the keys they echo.
/// </summary>
public static StringAtom ShiftName = new StringAtom("shift");
public static StringAtom MaskEdBoxKeyUpShiftKey = new StringAtom("MSMask.MaskEdBox.KeyUp.Shift");
public static StringAtom MaskEdBoxKeyUpKeyCodeKey = new StringAtom("MSMask.MaskEdBox.KeyUp.KeyCode");
public static StringAtom KeyAsciiName = new StringAtom("keyAscii");
public static StringAtom MaskEdBoxKeyPressKeyAsciiKey = new StringAtom("MSMask.MaskEdBox.KeyPress.KeyAscii");
public static StringAtom KeyCodeName = new StringAtom("keyCode");
public static StringAtom MaskEdBoxKeyDownKeyCodeKey = new StringAtom("MSMask.MaskEdBox.KeyDown.KeyCode");
/// <summary>
/// A dot as a CharacterAtom. DotName further down holds the same text as a StringAtom, and the two
/// are different atom types.
/// </summary>
public static CharacterAtom CharDot = new CharacterAtom('.');
/// <summary>
/// Mixed-case counterpart of VbUserControlLowerPrefix. It ends in a dot, so 'vb.UserControl.'
/// followed by 'Name' gives 'vb.UserControl.Name'.
/// </summary>
public static StringAtom VbUserControlPrefix = new StringAtom("vb.UserControl.");
/// <summary>
/// Begins with an underscore, so appending it to a name keeps a separator, e.g. 'Name' followed by
/// '_Renamed' gives 'Name_Renamed'.
/// </summary>
public static StringAtom RenamedSuffix = new StringAtom("_Renamed");
public static StringAtom MyBaseName = new StringAtom("MyBase");
public static CharacterAtom CharUpperR = new CharacterAtom('R');
/// <summary>
/// Two characters, an underscore then '@'. It is a different atom from UnderscoreName ('_') and
/// from CharUnderscore.
/// </summary>
public static StringAtom UnderscoreAtName = new StringAtom("_@");
public static CharacterAtom CharLowerD = new CharacterAtom('d');
public static CharacterAtom CharLowerM = new CharacterAtom('m');
public static CharacterAtom CharLowerA = new CharacterAtom('a');
public static CharacterAtom CharLowerR = new CharacterAtom('r');
/// <summary>
/// Opening and closing square brackets stored as CharacterAtoms. They are the only bracket
/// characters held in this class.
/// </summary>
public static CharacterAtom CharOpenBracket = new CharacterAtom('[');
public static CharacterAtom CharCloseBracket = new CharacterAtom(']');
public static StringAtom UserControlName = new StringAtom("UserControl");
/// <summary>
/// '_' and '.' as StringAtoms, parallel to CharUnderscore and CharDot, which hold the same
/// characters as CharacterAtoms.
/// </summary>
public static StringAtom UnderscoreName = new StringAtom("_");
public static StringAtom DotName = new StringAtom(".");
/// <summary>
/// Two-letter string with an uppercase first letter, so adding it before 'Name' gives 'AxName'.
/// </summary>
public static StringAtom AxPrefix = new StringAtom("Ax");
/// <summary>
/// Begins with '@'. The only other atom here that contains '@' is UnderscoreAtName.
/// </summary>
public static StringAtom ControlArrayName = new StringAtom("@ControlArray");
public static StringAtom SystemEventArgsTypeName = new StringAtom("System.EventArgs");
/// <summary>
/// Starts with '&gt;&gt;&gt;' and ends with a space, so appended text follows after one space, e.g.
/// adding 'X' gives a message ending in 'Name X'.
/// </summary>
public static StringAtom GuessEventArgsNameErrorMessage = new StringAtom(">>>Error GuessActiveXEventArgsName ");
public static CharacterAtom CharLowerT = new CharacterAtom('t');
public static CharacterAtom CharLowerN = new CharacterAtom('n');
public static CharacterAtom CharLowerV = new CharacterAtom('v');
public static CharacterAtom CharLowerE = new CharacterAtom('e');
public static CharacterAtom CharUnderscore = new CharacterAtom('_');
/// <summary>
/// Zero and minus one complete the four integer atoms, all built from long literals.
/// </summary>
public static IntegerAtom IntegerZero = new IntegerAtom(0L);
public static IntegerAtom IntegerMinusOne = new IntegerAtom(-1L);
public static StringAtom VBControlExtenderTypeName = new StringAtom("vb.VBControlExtender");
public static StringAtom EventName = new StringAtom("Event");
public static StringAtom EmptyString = new StringAtom("");
/// <summary>
/// Every Compound field from here to the end is explicitly set to null, which is also the default
/// for a static reference field. Nothing in these declarations assigns them, so reading one before
/// it is assigned yields null, and calling a member on it throws NullReferenceException.
/// </summary>
public static Compound IsInitializingComponentExpression = null;
/// <summary>
/// Two separate slots whose names come from the IntegerTwo atom. Assigning one leaves the other
/// null.
/// </summary>
public static Compound IntegerTwoNestedExpression = null;
public static Compound IntegerTwoExpression = null;
public static Compound ItemQueryDataExpression = null;
public static Compound SiblingIndexExpression = null;
public static Compound ItemIndexExpression = null;
public static Compound VScrollExpression = null;
public static Compound HScrollExpression = null;
public static Compound ScrollPosExpression = null;
public static Compound ScrollCodeExpression = null;
public static Compound ScrollEventTypeExpression = null;
public static Compound BoolTypeExpression = null;
public static Compound GridCellDblClickExpression = null;
public static Compound GridCellClickExpression = null;
public static Compound ButtonExpression = null;
public static Compound MouseButtonsExpression = null;
public static Compound ColExpression = null;
public static Compound RowExpression = null;
public static Compound GridGetCellsExpression = null;
public static Compound TListGridCellExpression = null;
public static Compound DragOverExpression = null;
public static Compound KeyStateExpression = null;
public static Compound DragDropExpression = null;
public static Compound UpperYExpression = null;
public static Compound UpperXExpression = null;
public static Compound ControlExpression = null;
public static Compound RollbackScrollingExpression = null;
/// <summary>
/// The Nested and plain slots for ScrollEventArgs and TryCast on these lines, and the Outer, Nested
/// and plain slots for GetScrollParent below, are independent fields. Each stays null until it is
/// assigned on its own.
/// </summary>
public static Compound ScrollEventArgsNestedExpression = null;
public static Compound ScrollEventArgsTypeExpression = null;
public static Compound TryCastNestedExpression = null;
public static Compound TryCastExpression = null;
public static Compound CancelEventArgsTypeExpression = null;
public static Compound SaveScrollStateExpression = null;
public static Compound GetScrollParentOuterExpression = null;
public static Compound GetScrollParentNestedExpression = null;
public static Compound GetScrollParentExpression = null;
public static Compound DataGridViewTrueDBTypeExpression = null;
/// <summary>
/// Three independent slots with Outer, Nested and plain suffixes. Like the rest, each starts null
/// and none is derived from another.
/// </summary>
public static Compound UserControlCharsOuterExpression = null;
public static Compound UserControlCharsNestedExpression = null;
public static Compound UserControlCharsExpression = null;
public static Compound ListProNativeExpression = null;
/// <summary>
/// Slots whose names come from SenderName, EventArgsParameterName, SystemObjectTypeName and
/// EventArgsVariableName. They do not hold those atoms; they start as null Compound references.
/// </summary>
public static Compound SenderExpression = null;
public static Compound EventArgsParameterExpression = null;
public static Compound SystemObjectTypeExpression = null;
public static Compound EventArgsVariableExpression = null;
/// <summary>
/// The Pair fields from here through MaskEdBoxKeyDownKeyCodePair take their names from the Key
/// atoms above, with 'Key' replaced by 'Pair', and follow the same order. Each starts null, so a
/// key has no Pair value until something assigns it.
/// </summary>
public static Compound TrueDBGrid60CellFormattingBookmarkPair = null;
public static Compound TrueDBGrid70ScrollCancelPair = null;
public static Compound WinHookKeyUpHookLLKeyCodePair = null;
public static Compound WinHookKeyUpHookKeyCodePair = null;
public static Compound WinHookKeyDownHookLLKeyCodePair = null;
public static Compound WinHookKeyDownHookKeyCodePair = null;
public static Compound InetStateChangedStatePair = null;
public static Compound ImgEditSelectionRectDrawnHeightPair = null;
public static Compound ImgEditSelectionRectDrawnWidthPair = null;
public static Compound ImgEditSelectionRectDrawnTopPair = null;
public static Compound ImgEditSelectionRectDrawnLeftPair = null;
public static Compound VCF1KeyUpKeyCodePair = null;
public static Compound FtpClientProgressPercentPair = null;
public static Compound CAPPdfErrorSourceFilePair = null;
public static Compound CAPPdfErrorReRaisePair = null;
public static Compound CAPPdfErrorLineNoPair = null;
public static Compound CAPPdfErrorErrNumPair = null;
public static Compound CAPPdfErrorErrMsgPair = null;
public static Compound CAPPdfErrorDisplayPair = null;
public static Compound MonthViewDateClickDateClickedPair = null;
public static Compound VerticalMenuMenuItemClickMenuNumberPair = null;
public static Compound VerticalMenuMenuItemClickMenuItemPair = null;
public static Compound WinsockErrorNumberPair = null;
public static Compound WinsockErrorDescriptionPair = null;
public static Compound CSLongKeyPressKeyAsciiPair = null;
public static Compound CSDoubleKeyPressKeyAsciiPair = null;
public static Compound SqlocxctServerMessageServerMsgPair = null;
public static Compound SqlocxctClientMessageClientMsgPair = null;
/// <summary>
/// The TrueDBGrid80 Pair slots keep the same order as their keys, with the two KeyUp entries placed
/// around the three FetchCellStyle entries.
/// </summary>
public static Compound TrueDBGrid80KeyUpShiftPair = null;
public static Compound TrueDBGrid80FetchCellStyleColPair = null;
public static Compound TrueDBGrid80FetchCellStyleCellStylePair = null;
public static Compound TrueDBGrid80FetchCellStyleBookmarkPair = null;
public static Compound TrueDBGrid80KeyUpKeyCodePair = null;
public static Compound TrueDBGrid50FetchRowStyleRowStylePair = null;
public static Compound TrueDBGrid50FetchRowStyleBookmarkPair = null;
public static Compound TrueDBGrid50FetchCellStyleColPair = null;
public static Compound TrueDBGrid50FetchCellStyleCellStylePair = null;
public static Compound TrueDBGrid50FetchCellStyleBookmarkPair = null;
public static Compound SSCheckClickValuePair = null;
public static Compound DBComboKeyPressKeyAsciiPair = null;
public static Compound DBComboKeyDownKeyCodePair = null;
public static Compound DBComboClickAreaPair = null;
public static Compound DataGridHeadClickColIndexPair = null;
public static Compound DataComboKeyPressKeyAsciiPair = null;
public static Compound ComctlTreeViewMouseDownYPair = null;
public static Compound ComctlTreeViewMouseDownXPair = null;
public static Compound ComctlTreeViewNodeClickNodePair = null;
public static Compound ComctlToolbarButtonClickButtonPair = null;
public static Compound ComctlListViewItemClickItemPair = null;
public static Compound ComctlListViewColumnClickColumnHeaderPair = null;
public static Compound MSComctlToolbarButtonMenuClickButtonMenuPair = null;
public static Compound MSComctlToolbarButtonClickButtonPair = null;
public static Compound MSComctlStatusBarPanelDblClickPanelPair = null;
public static Compound MSComctlListViewItemClickItemPair = null;
public static Compound MSComctlListViewItemCheckItemPair = null;
public static Compound MSComctlListViewColumnClickColumnHeaderPair = null;
public static Compound MSComctlListViewBeforeLabelEditCancelPair = null;
public static Compound MSComctlTreeViewCollapseNodePair = null;
public static Compound MSComctlTreeViewBeforeLabelEditCancelPair = null;
public static Compound MSComctlTreeViewNodeCheckNodePair = null;
public static Compound MSComctlTreeViewNodeClickNodePair = null;
public static Compound MSComctlTreeViewExpandNodePair = null;
/// <summary>
/// The two blocks of eleven Pair slots starting here and at FPSpreadADOMouseDownButtonPair mirror
/// the two eleven-key blocks above, in the same order.
/// </summary>
public static Compound FPUSpreadMouseDownButtonPair = null;
public static Compound FPUSpreadLeaveCellRowPair = null;
public static Compound FPUSpreadLeaveCellNewRowPair = null;
public static Compound FPUSpreadLeaveCellCancelPair = null;
public static Compound FPUSpreadKeyUpShiftPair = null;
public static Compound FPUSpreadKeyUpKeyCodePair = null;
public static Compound FPUSpreadKeyPressKeyAsciiPair = null;
public static Compound FPUSpreadDblClickRowPair = null;
public static Compound FPUSpreadDblClickColPair = null;
public static Compound FPUSpreadChangeRowPair = null;
public static Compound FPUSpreadChangeColPair = null;
public static Compound FPSpreadADOMouseDownButtonPair = null;
public static Compound FPSpreadADOLeaveCellRowPair = null;
public static Compound FPSpreadADOLeaveCellNewRowPair = null;
public static Compound FPSpreadADOLeaveCellCancelPair = null;
public static Compound FPSpreadADOKeyUpShiftPair = null;
public static Compound FPSpreadADOKeyUpKeyCodePair = null;
public static Compound FPSpreadADOKeyPressKeyAsciiPair = null;
public static Compound FPSpreadADODblClickRowPair = null;
public static Compound FPSpreadADODblClickColPair = null;
public static Compound FPSpreadADOChangeRowPair = null;
public static Compound FPSpreadADOChangeColPair = null;
/// <summary>
/// The vaSpread Pair slots from here through VaSpreadBlockSelectedBlockColPair keep the key order,
/// starting with the MouseUp trio and ending with the BlockSelected trio.
/// </summary>
public static Compound VaSpreadMouseUpYPair = null;
public static Compound VaSpreadMouseUpXPair = null;
public static Compound VaSpreadMouseUpButtonPair = null;
public static Compound VaSpreadMouseDownYPair = null;
public static Compound VaSpreadMouseDownXPair = null;
public static Compound VaSpreadMouseDownButtonPair = null;
public static Compound VaSpreadRightClickRowPair = null;
public static Compound VaSpreadRightClickColPair = null;
public static Compound VaSpreadLeaveRowRowWasLastPair = null;
public static Compound VaSpreadLeaveCellNewColPair = null;
public static Compound VaSpreadLeaveCellRowPair = null;
public static Compound VaSpreadLeaveCellNewRowPair = null;
public static Compound VaSpreadLeaveCellColPair = null;
public static Compound VaSpreadLeaveCellCancelPair = null;
public static Compound VaSpreadKeyUpShiftPair = null;
public static Compound VaSpreadKeyUpKeyCodePair = null;
public static Compound VaSpreadKeyPressKeyAsciiPair = null;
public static Compound VaSpreadKeyDownShiftPair = null;
public static Compound VaSpreadKeyDownKeyCodePair = null;
public static Compound VaSpreadEditModeColPair = null;
public static Compound VaSpreadDblClickRowPair = null;
public static Compound VaSpreadDblClickColPair = null;
public static Compound VaSpreadClickRowPair = null;
public static Compound VaSpreadClickColPair = null;
public static Compound VaSpreadChangeRowPair = null;
public static Compound VaSpreadChangeColPair = null;
public static Compound VaSpreadButtonClickedRowPair = null;
public static Compound VaSpreadButtonClickedColPair = null;
public static Compound VaSpreadButtonClickedButtonDownPair = null;
public static Compound VaSpreadBlockSelectedBlockRow2Pair = null;
public static Compound VaSpreadBlockSelectedBlockRowPair = null;
public static Compound VaSpreadBlockSelectedBlockColPair = null;
/// <summary>
/// The three Compare slots, the KeyPress slot and the four MaskEdBox slots close the Pair list in
/// the same order as their keys.
/// </summary>
public static Compound FlexGridCompareCmpPair = null;
public static Compound FlexGridCompareRow2Pair = null;
public static Compound FlexGridCompareRow1Pair = null;
public static Compound FlexGridKeyPressKeyAsciiPair = null;
public static Compound MaskEdBoxKeyUpShiftPair = null;
public static Compound MaskEdBoxKeyUpKeyCodePair = null;
public static Compound MaskEdBoxKeyPressKeyAsciiPair = null;
public static Compound MaskEdBoxKeyDownKeyCodePair = null;
/// <summary>
/// The last slot, whose name comes from the UserControlName atom, is null until assigned, like
/// every other Compound field here.
/// </summary>
public static Compound UserControlExpression = null;
}}
