/*
 * Holds a fixed pool of shared atoms for the s-expression runtime. String atoms carry identifiers,
 * .NET and VB type names, member names, event-name pieces and message text; character atoms carry
 * single letters; integer atoms carry a few constants; and a block of Compound slots starts empty.
 * Every member is a public static field, so callers read an atom as VbUpgradeNameAtoms.X instead
 * of building a new one at each use, and all readers share the same instance. Each initializer
 * passes a literal to an atom constructor and reads no other field here, so no initializer depends
 * on another.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.VBUpgrade.Closures26
{
	/// <summary>
	/// The serializable mark covers only instance state, and the class declares no instance fields,
	/// so a serialized instance carries none of the static atoms. After deserialization, readers
	/// still see the atoms of their own process.
	/// </summary>
	[Serializable()]
	public class VbUpgradeNameAtoms
	{
		/// <summary>
		/// Instances hold nothing because every member is static; no instance is needed to reach
		/// any atom.
		/// </summary>
		public VbUpgradeNameAtoms()
		{
		}
		/// <summary>
		/// A plain camel-case identifier, unlike the '@'-prefixed control-array names further down.
		/// </summary>
		public static StringAtom ControlArrayIteratorName = new StringAtom("controlArrayIterator");
		public static StringAtom CTypeName = new StringAtom("CType");
		/// <summary>
		/// EventSenderName and EventArgsName give the long handler-parameter pair
		/// 'eventSender'/'eventArgs'. SenderKeyword and ELiteral further down give the short pair
		/// 'sender'/'e', so both conventions are available.
		/// </summary>
		public static StringAtom EventArgsName = new StringAtom("eventArgs");
		/// <summary>
		/// Fully qualified type names are kept whole, namespace included, as one atom, for example
		/// 'System.Windows.Forms.PaintEventArgs', rather than as separate namespace and type atoms.
		/// </summary>
		public static StringAtom PaintEventArgsTypeName = new StringAtom("System.Windows.Forms.PaintEventArgs");
		public static StringAtom EventSenderName = new StringAtom("eventSender");
		public static StringAtom ObjectTypeName = new StringAtom("System.Object");
		public static StringAtom LetKeyword = new StringAtom("let");
		public static StringAtom MainMenuControlName = new StringAtom("@MainMenu");
		public static StringAtom WindowListName = new StringAtom("WindowList");
		public static StringAtom MdiWindowListItemName = new StringAtom("MdiWindowListItem");
		public static StringAtom MainMenuOneName = new StringAtom("MainMenu1");
		/// <summary>
		/// A full enum member path (namespace, enum type and member) held as one atom, while
		/// MergeActionTypeName holds only the bare type name.
		/// </summary>
		public static StringAtom MergeActionRemoveValue = new StringAtom("System.Windows.Forms.MergeAction.Remove");
		public static StringAtom MergeActionTypeName = new StringAtom("MergeAction");
		public static StringAtom MenuName = new StringAtom("Menu");
		/// <summary>
		/// Despite the field name, the text is 'a__', a letter followed by two underscores; match
		/// on the value, not on the name.
		/// </summary>
		public static StringAtom DoubleUnderscorePrefix = new StringAtom("a__");
		/// <summary>
		/// OneValue, ZeroValue and MinusOneValue are the small integer atoms; each is one shared
		/// IntegerAtom instance.
		/// </summary>
		public static IntegerAtom OneValue = new IntegerAtom(1);
		/// <summary>
		/// This atom's 'Unknown--' and UnknownTypeMarker's '--UnKnown--' differ in their dashes and
		/// in the capital K, so a text test for one never matches the other.
		/// </summary>
		public static StringAtom UnknownMarkerName = new StringAtom("Unknown--");
		public static StringAtom UserControlName = new StringAtom("UserControl");
		/// <summary>
		/// These two use a lowercase 'vb.' prefix. VbUserControlName, VbMdiFormTypeName and
		/// VbFormName further down use 'VB.', and the two spellings are separate atoms.
		/// </summary>
		public static StringAtom VbUserControlTypeName = new StringAtom("vb.UserControl");
		public static StringAtom VbFormTypeName = new StringAtom("vb.Form");
		public static StringAtom UnknownTypeMarker = new StringAtom("--UnKnown--");
		public static StringAtom VirtualControlArrayPrefix = new StringAtom("~virtual.@ControlArray.");
		/// <summary>
		/// A CharacterAtom is a different atom type from a one-character StringAtom.
		/// DotChar/DotString and UnderscoreChar/UnderscoreString keep both forms of the same
		/// character.
		/// </summary>
		public static CharacterAtom AtSignChar = new CharacterAtom('@');
		public static CharacterAtom CharC = new CharacterAtom('C');
		public static StringAtom MdiFormName = new StringAtom("MDIForm");
		public static StringAtom TextPropertyName = new StringAtom("Text");
		public static StringAtom InitializeName = new StringAtom("Initialize");
		/// <summary>
		/// The Closed group is '.Closed' as a member-access suffix, '_Closed' as a name ending, the
		/// bare 'Closed', and the handler and args types. In Windows Forms,
		/// ToolStripDropDown.Closed takes a ToolStripDropDownClosedEventHandler with
		/// ToolStripDropDownClosedEventArgs, so these atoms belong together.
		/// </summary>
		public static StringAtom ClosedEventSuffix = new StringAtom(".Closed");
		/// <summary>
		/// Holds a full sentence rather than an identifier. It pairs with ContextMenuMoveComment:
		/// the move text covers the step before the context menu is shown, and this one the step
		/// after.
		/// </summary>
		public static StringAtom ContextMenuRestoreComment = new StringAtom("We are moving the submenus the context menu back to the original menu after displaying");
		public static StringAtom ToolStripDropDownClosedArgsTypeName = new StringAtom("System.Windows.Forms.ToolStripDropDownClosedEventArgs");
		/// <summary>
		/// The Opening group mirrors Closed. A ContextMenuStrip's Opening event uses
		/// CancelEventHandler with CancelEventArgs, whose Cancel property is the member CancelName
		/// names.
		/// </summary>
		public static StringAtom OpeningEventSuffix = new StringAtom(".Opening");
		public static StringAtom CancelName = new StringAtom("Cancel");
		public static StringAtom MenuItemsName = new StringAtom("MenuItems");
		public static StringAtom ItemName = new StringAtom("item");
		public static StringAtom ContextMenuMoveComment = new StringAtom("We are moving the submenus from original menu to the context menu before displaying it");
		public static StringAtom ClearName = new StringAtom("Clear");
		public static StringAtom ListName = new StringAtom("list");
		public static StringAtom CancelEventArgsTypeName = new StringAtom("System.ComponentModel.CancelEventArgs");
		public static StringAtom ELiteral = new StringAtom("e");
		public static StringAtom ObjectKeyword = new StringAtom("object");
		public static StringAtom SenderKeyword = new StringAtom("sender");
		/// <summary>
		/// The same generic list type is written in two syntaxes: C# angle brackets here and the VB
		/// '(Of ...)' form in the next atom. Whichever syntax the output language needs has its own
		/// atom.
		/// </summary>
		public static StringAtom ToolStripItemListTypeName = new StringAtom("System.Collections.Generic.List<System.Windows.Forms.ToolStripItem>");
		public static StringAtom ToolStripItemListVbTypeName = new StringAtom("System.Collections.Generic.List(Of System.Windows.Forms.ToolStripItem)");
		/// <summary>
		/// The text is '_Closed' even though the name says Prefixed. It begins with the underscore,
		/// so it works as a name ending: 'mnuFile' + '_Closed' gives 'mnuFile_Closed'.
		/// </summary>
		public static StringAtom ClosedHandlerPrefixed = new StringAtom("_Closed");
		public static StringAtom ToolStripDropDownClosedHandlerTypeName = new StringAtom("System.Windows.Forms.ToolStripDropDownClosedEventHandler");
		public static StringAtom ClosedName = new StringAtom("Closed");
		/// <summary>
		/// Same shape as ClosedHandlerPrefixed: 'mnuFile' + '_Opening' gives 'mnuFile_Opening'.
		/// </summary>
		public static StringAtom OpeningHandlerPrefixed = new StringAtom("_Opening");
		public static StringAtom CancelEventHandlerTypeName = new StringAtom("System.ComponentModel.CancelEventHandler");
		public static StringAtom OpeningName = new StringAtom("Opening");
		public static IntegerAtom TwentySixValue = new IntegerAtom(26);
		public static IntegerAtom OneFiftyThreeValue = new IntegerAtom(153);
		/// <summary>
		/// Type and property atoms come in pairs. A Windows Forms control's Size property has type
		/// System.Drawing.Size, and its Location property, named further down, has type
		/// System.Drawing.Point.
		/// </summary>
		public static StringAtom SizeTypeName = new StringAtom("System.Drawing.Size");
		public static StringAtom SizeName = new StringAtom("Size");
		public static StringAtom ComponentsName = new StringAtom("components");
		public static StringAtom ContextMenuStripTypeName = new StringAtom("System.Windows.Forms.ContextMenuStrip");
		public static StringAtom HelpSupportComponentTypeName = new StringAtom("UpgradeHelpers.Help.HelpSupportComponent");
		public static IntegerAtom ZeroValue = new IntegerAtom(0);
		public static StringAtom HelpNavigatorIndexValue = new StringAtom("System.Windows.Forms.HelpNavigator.Index");
		/// <summary>
		/// HelpFileName, SetHelpNavigatorMethodName and SetHelpContextIdMethodName all begin with
		/// 'UpgradeSupport.helpSupport.', so changing that root means changing all three atoms
		/// together.
		/// </summary>
		public static StringAtom SetHelpNavigatorMethodName = new StringAtom("UpgradeSupport.helpSupport.SetHelpNavigator");
		public static StringAtom SetHelpContextIdMethodName = new StringAtom("UpgradeSupport.helpSupport.SetHelpContextId");
		public static StringAtom InitializeHelpName = new StringAtom("InitializeHelp");
		public static StringAtom BindControlName = new StringAtom("BindControl");
		public static StringAtom InitializeDataName = new StringAtom("InitializeData");
		public static StringAtom InitializeComponentName = new StringAtom("InitializeComponent");
		/// <summary>
		/// GetExecutingAssemblyName, EntryPointName and DeclaringTypeName name the reflection
		/// members that lead from the running assembly to its entry method and then to the type
		/// declaring that method.
		/// </summary>
		public static StringAtom GetTypeName = new StringAtom("GetType");
		public static StringAtom DeclaringTypeName = new StringAtom("DeclaringType");
		public static StringAtom EntryPointName = new StringAtom("EntryPoint");
		public static StringAtom GetExecutingAssemblyName = new StringAtom("System.Reflection.Assembly.GetExecutingAssembly");
		/// <summary>
		/// Two field-name atoms with the 'm_' prefix. The routine and flag names that follow use
		/// 'MDIForm_Load' for the MDI form and 'Form_Load' for others.
		/// </summary>
		public static StringAtom InitializingDefInstanceFieldName = new StringAtom("m_InitializingDefInstance");
		public static StringAtom Vb6FormDefInstanceFieldName = new StringAtom("m_vb6FormDefInstance");
		public static StringAtom HelpFileName = new StringAtom("UpgradeSupport.helpSupport.HelpFile");
		public static StringAtom NewName = new StringAtom("New");
		public static StringAtom MdiFormLoadName = new StringAtom("MDIForm_Load");
		public static StringAtom FormLoadName = new StringAtom("Form_Load");
		public static StringAtom MustCallFormLoadName = new StringAtom("mustCallFormLoad");
		public static StringAtom SsdbGridTypeName = new StringAtom("SSDataWidgets_B.SSDBGrid");
		public static StringAtom SsSplitterTypeName = new StringAtom("SSSplitter.SSSplitter");
		public static StringAtom UltraWinListBarItemTypeName = new StringAtom("Infragistics.Win.UltraWinListBar.Item");
		public static StringAtom GroupsName = new StringAtom("Groups");
		public static StringAtom UltraWinListBarGroupTypeName = new StringAtom("Infragistics.Win.UltraWinListBar.Group");
		public static StringAtom C1ValueItemTypeName = new StringAtom("C1.Win.C1TrueDBGrid.ValueItem");
		public static StringAtom C1ListDataColumnTypeName = new StringAtom("C1.Win.C1List.C1DataColumn");
		public static StringAtom C1TrueDbGridDataColumnTypeName = new StringAtom("C1.Win.C1TrueDBGrid.C1DataColumn");
		/// <summary>
		/// These two helper type names differ only in their namespace root, so each root form has
		/// its own atom.
		/// </summary>
		public static StringAtom MsrdcHelperTypeName = new StringAtom("UpgradeHelpers.Activex.MSRDCHelper");
		public static StringAtom ZenletiaMsrdcHelperTypeName = new StringAtom("Zenletia.VB6.Activex.MSRDCHelper");
		public static StringAtom ToolStripItemTypeName = new StringAtom("System.Windows.Forms.ToolStripItem");
		public static StringAtom AddRangeName = new StringAtom("AddRange");
		public static StringAtom ToolStripStatusLabelTypeName = new StringAtom("System.Windows.Forms.ToolStripStatusLabel");
		/// <summary>
		/// Each control name appears under both the 'MSComctlLib.' and 'ComctlLib.' roots, and the
		/// ButtonMenu pair also has an 'I'-prefixed interface form. Code that must accept either
		/// root has an atom for each.
		/// </summary>
		public static StringAtom MsComctlButtonMenuTypeName = new StringAtom("MSComctlLib.ButtonMenu");
		public static StringAtom ComctlButtonMenuTypeName = new StringAtom("ComctlLib.ButtonMenu");
		public static StringAtom MsComctlIButtonMenuTypeName = new StringAtom("MSComctlLib.IButtonMenu");
		public static StringAtom ComctlIButtonMenuTypeName = new StringAtom("ComctlLib.IButtonMenu");
		public static StringAtom ToolStripMenuItemTypeName = new StringAtom("System.Windows.Forms.ToolStripMenuItem");
		public static StringAtom ExMenuTypeName = new StringAtom("EXMENULib.ExMenu");
		public static StringAtom MenuStripTypeName = new StringAtom("System.Windows.Forms.MenuStrip");
		/// <summary>
		/// Single letters kept as shared atoms. In the field name, 'Lower' marks a lowercase
		/// letter, so CharLowerW holds 'w' and CharW holds 'W'.
		/// </summary>
		public static CharacterAtom CharY = new CharacterAtom('y');
		public static CharacterAtom CharW = new CharacterAtom('W');
		public static CharacterAtom CharLowerW = new CharacterAtom('w');
		public static CharacterAtom CharF = new CharacterAtom('F');
		public static CharacterAtom CharLowerM = new CharacterAtom('m');
		public static CharacterAtom CharP = new CharacterAtom('P');
		public static StringAtom MsComctlToolBarTypeName = new StringAtom("MSComctlLib.ToolBar");
		public static StringAtom ComctlToolBarTypeName = new StringAtom("ComctlLib.ToolBar");
		/// <summary>
		/// 'ComctlLib.@ToolStripDropDownButton' here and 'ComCtlLib.@ToolStripDropDownButton'
		/// further down differ only in the case of one 'C'. They are separate atoms, and a change
		/// to one should be checked against the other.
		/// </summary>
		public static StringAtom ComctlToolStripDropDownButtonTypeName = new StringAtom("ComctlLib.@ToolStripDropDownButton");
		public static StringAtom TabDlgSsTabTypeName = new StringAtom("TabDlg.SSTab");
		public static StringAtom M4TabStripTypeName = new StringAtom("M4ComCtl.M4TabStrip");
		public static StringAtom MhTabTypeName = new StringAtom("MhtabLib.MhTab");
		public static StringAtom ColumnHeaderTypeName = new StringAtom("System.Windows.Forms.ColumnHeader");
		/// <summary>
		/// A nested type written the C# way, with '.' between TabControl and TabPageCollection;
		/// reflection writes nested types with '+' instead.
		/// </summary>
		public static StringAtom TabPageCollectionTypeName = new StringAtom("System.Windows.Forms.TabControl.TabPageCollection");
		public static StringAtom ImageListTypeName = new StringAtom("System.Windows.Forms.ImageList");
		public static StringAtom ToolStripSeparatorTypeName = new StringAtom("System.Windows.Forms.ToolStripSeparator");
		/// <summary>
		/// The MainMenu/MenuItem pair here and the MenuStrip/ToolStripMenuItem pair above are both
		/// present as separate type atoms.
		/// </summary>
		public static StringAtom MainMenuTypeName = new StringAtom("System.Windows.Forms.MainMenu");
		public static StringAtom MenuItemTypeName = new StringAtom("System.Windows.Forms.MenuItem");
		public static StringAtom TimerTypeName = new StringAtom("System.Windows.Forms.Timer");
		public static StringAtom SsToolTypeName = new StringAtom("ActiveToolBars.SSTool");
		public static StringAtom LabelItemTypeName = new StringAtom("DevComponents.DotNetBar.LabelItem");
		public static StringAtom TextBoxItemTypeName = new StringAtom("DevComponents.DotNetBar.TextBoxItem");
		public static StringAtom ComboBoxItemTypeName = new StringAtom("DevComponents.DotNetBar.ComboBoxItem");
		public static StringAtom CheckBoxItemTypeName = new StringAtom("DevComponents.DotNetBar.CheckBoxItem");
		public static StringAtom ButtonItemTypeName = new StringAtom("DevComponents.DotNetBar.ButtonItem");
		public static StringAtom SsActiveToolBarsTypeName = new StringAtom("ActiveToolBars.SSActiveToolBars");
		public static StringAtom ZzzMarkerName = new StringAtom("ZZZ");
		public static StringAtom DotNetBarBarTypeName = new StringAtom("DevComponents.DotNetBar.Bar");
		/// <summary>
		/// Bare collection-member names such as Add, AddRange, Items, DropDownItems, TabPages,
		/// Columns and Controls are held without any owner prefix.
		/// </summary>
		public static StringAtom AddName = new StringAtom("Add");
		public static StringAtom SsActiveTabPanelTypeName = new StringAtom("ActiveTabs.SSActiveTabPanel");
		public static StringAtom TabPageTypeName = new StringAtom("System.Windows.Forms.TabPage");
		public static StringAtom TabPagesName = new StringAtom("TabPages");
		public static StringAtom SsActiveTabsTypeName = new StringAtom("ActiveTabs.SSActiveTabs");
		public static StringAtom ValuesName = new StringAtom("Values");
		public static StringAtom ValueItemsName = new StringAtom("ValueItems");
		/// <summary>
		/// The numbered grid atoms form a five-by-three table: roots 50, 60, 70, 80 and an OLE DB
		/// 80 variant, each with a check-box column, a column and a grid type name. Adding a
		/// variant means adding all three names.
		/// </summary>
		public static StringAtom TrueDbGrid50CheckBoxColumnTypeName = new StringAtom("TrueDBGrid50.CheckBoxColumn");
		public static StringAtom TrueDbGrid60CheckBoxColumnTypeName = new StringAtom("TrueDBGrid60.CheckBoxColumn");
		public static StringAtom TrueDbGrid70CheckBoxColumnTypeName = new StringAtom("TrueDBGrid70.CheckBoxColumn");
		public static StringAtom TrueDbGrid80CheckBoxColumnTypeName = new StringAtom("TrueDBGrid80.CheckBoxColumn");
		public static StringAtom TrueOleDbGrid80CheckBoxColumnTypeName = new StringAtom("TrueOleDBGrid80.CheckBoxColumn");
		public static StringAtom TrueDbGrid50ColumnTypeName = new StringAtom("TrueDBGrid50.Column");
		public static StringAtom TrueDbGrid60ColumnTypeName = new StringAtom("TrueDBGrid60.Column");
		public static StringAtom TrueDbGrid70ColumnTypeName = new StringAtom("TrueDBGrid70.Column");
		public static StringAtom TrueDbGrid80ColumnTypeName = new StringAtom("TrueDBGrid80.Column");
		public static StringAtom TrueOleDbGrid80ColumnTypeName = new StringAtom("TrueOleDBGrid80.Column");
		public static StringAtom TrueDbGrid50TypeName = new StringAtom("TrueDBGrid50.TDBGrid");
		public static StringAtom TrueDbGrid60TypeName = new StringAtom("TrueDBGrid60.TDBGrid");
		public static StringAtom TrueDbGrid70TypeName = new StringAtom("TrueDBGrid70.TDBGrid");
		public static StringAtom TrueDbGrid80TypeName = new StringAtom("TrueDBGrid80.TDBGrid");
		public static StringAtom TrueOleDbGrid80TypeName = new StringAtom("TrueOleDBGrid80.TDBGrid");
		public static StringAtom M4TabsTypeName = new StringAtom("M4ComCtl.M4Tabs");
		public static StringAtom ComctlTabsTypeName = new StringAtom("ComctlLib.Tabs");
		public static StringAtom MsComctlTabsTypeName = new StringAtom("MSComctlLib.Tabs");
		public static StringAtom ColumnsName = new StringAtom("Columns");
		public static StringAtom ComctlListViewTypeName = new StringAtom("ComctlLib.ListView");
		public static StringAtom MsComctlListViewTypeName = new StringAtom("MSComctlLib.ListView");
		/// <summary>
		/// Note the casing spread across roots: 'ComCtlLib.', 'ComctlLib.', 'MSComCtlLib.' and
		/// 'MSComctlLib.' all appear as distinct texts.
		/// </summary>
		public static StringAtom ComCtlToolStripSeparatorTypeName = new StringAtom("ComCtlLib.@ToolStripSeparator");
		public static StringAtom MsComctlToolStripSeparatorTypeName = new StringAtom("MSComctlLib.@ToolStripSeparator");
		public static StringAtom ComCtlToolStripDropDownButtonTypeName = new StringAtom("ComCtlLib.@ToolStripDropDownButton");
		public static StringAtom MsComctlToolStripDropDownButtonTypeName = new StringAtom("MSComctlLib.@ToolStripDropDownButton");
		public static StringAtom DropDownItemsName = new StringAtom("DropDownItems");
		public static StringAtom M4ButtonTypeName = new StringAtom("M4ComCtl.M4Button");
		public static StringAtom ComCtlButtonTypeName = new StringAtom("ComCtlLib.Button");
		public static StringAtom MsComCtlButtonTypeName = new StringAtom("MSComCtlLib.Button");
		public static StringAtom ItemsName = new StringAtom("Items");
		public static StringAtom M4ToolBarTypeName = new StringAtom("M4ComCtl.M4ToolBar");
		public static StringAtom ComCtlToolBarTypeName = new StringAtom("ComCtlLib.ToolBar");
		public static StringAtom MsComCtlToolBarTypeName = new StringAtom("MSComCtlLib.ToolBar");
		public static StringAtom ComCtlStatusBarTypeName = new StringAtom("ComCtlLib.StatusBar");
		public static StringAtom MsComCtlStatusBarTypeName = new StringAtom("MSComCtlLib.StatusBar");
		public static StringAtom ControlsName = new StringAtom("Controls");
		/// <summary>
		/// 'Me' is VB's reference to the current instance, the counterpart of C# 'this'.
		/// </summary>
		public static StringAtom MeName = new StringAtom("Me");
		public static StringAtom VbUserControlName = new StringAtom("VB.UserControl");
		public static StringAtom VbMdiFormTypeName = new StringAtom("VB.MDIForm");
		public static StringAtom VbFormName = new StringAtom("VB.Form");
		public static StringAtom ToolBarName = new StringAtom("ToolBar");
		public static StringAtom ToolStripTypeName = new StringAtom("System.Windows.Forms.ToolStrip");
		public static StringAtom StatusBarName = new StringAtom("StatusBar");
		/// <summary>
		/// Pairs with LocationName below, the same way SizeTypeName pairs with SizeName.
		/// </summary>
		public static StringAtom PointTypeName = new StringAtom("System.Drawing.Point");
		public static StringAtom LocationName = new StringAtom("Location");
		public static StringAtom StatusStripTypeName = new StringAtom("System.Windows.Forms.StatusStrip");
		public static StringAtom RenamedName = new StringAtom("Renamed");
		public static StringAtom UnderscoreString = new StringAtom("_");
		/// <summary>
		/// Begins with '.', so it follows a name directly: 'MSComctlLib.ListView' + '.Ax' gives
		/// 'MSComctlLib.ListView.Ax'.
		/// </summary>
		public static StringAtom AxSuffix = new StringAtom(".Ax");
		public static CharacterAtom CharX = new CharacterAtom('x');
		/// <summary>
		/// Ends with an underscore, so an appended name joins directly: + 'Form1' gives
		/// 'fTerminateCalled_Form1'. The two '_..._Renamed' atoms below instead start with an
		/// underscore and attach after a name.
		/// </summary>
		public static StringAtom TerminateCalledFlagName = new StringAtom("fTerminateCalled_");
		public static StringAtom TerminateRenamedName = new StringAtom("_Terminate_Renamed");
		public static StringAtom InitializeRenamedName = new StringAtom("_Initialize_Renamed");
		public static StringAtom DefaultName = new StringAtom("default");
		/// <summary>
		/// Spelled as the VB attribute name VB_VarUserMemId.
		/// </summary>
		public static StringAtom VbVarUserMemIdName = new StringAtom("VB_VarUserMemId");
		/// <summary>
		/// 'match-case!', 'item-name' and '~not-resolved-prop' contain '-' or '!', which no VB or
		/// C# identifier can contain, so these texts cannot collide with a real member name.
		/// </summary>
		public static StringAtom MatchCaseMarker = new StringAtom("match-case!");
		public static StringAtom VbVbControlExtenderTypeName = new StringAtom("vb.VbControlExtender");
		/// <summary>
		/// Library-root names such as 'VB', 'VBA', 'VBRUN' and 'stdole' are kept as atoms. 'VB'
		/// here is uppercase, unlike the 'vb.' prefix of the vb.* type atoms.
		/// </summary>
		public static StringAtom VbName = new StringAtom("VB");
		public static StringAtom VbaName = new StringAtom("VBA");
		public static StringAtom VbRunName = new StringAtom("VBRUN");
		public static StringAtom VirtualMarkerName = new StringAtom("~virtual");
		public static StringAtom StdoleName = new StringAtom("stdole");
		public static StringAtom DesignerObjectsName = new StringAtom("DesignerObjects");
		public static StringAtom VbScriptGlobalName = new StringAtom("VBScript_Global");
		/// <summary>
		/// A run of single-letter atoms in no alphabetical order. Find one by field name; for
		/// example, CharLowerD holds 'd' and CharD holds 'D'.
		/// </summary>
		public static CharacterAtom CharN = new CharacterAtom('N');
		public static CharacterAtom TildeChar = new CharacterAtom('~');
		public static CharacterAtom CharI = new CharacterAtom('I');
		public static CharacterAtom CharR = new CharacterAtom('R');
		public static CharacterAtom CharT = new CharacterAtom('T');
		public static CharacterAtom CharU = new CharacterAtom('U');
		public static CharacterAtom CharA = new CharacterAtom('A');
		public static CharacterAtom CharL = new CharacterAtom('L');
		public static CharacterAtom CharLowerD = new CharacterAtom('d');
		public static CharacterAtom CharE = new CharacterAtom('E');
		public static CharacterAtom CharD = new CharacterAtom('D');
		public static CharacterAtom CharLowerG = new CharacterAtom('g');
		public static CharacterAtom CharLowerN = new CharacterAtom('n');
		public static CharacterAtom CharO = new CharacterAtom('O');
		public static CharacterAtom CharLowerJ = new CharacterAtom('j');
		public static CharacterAtom CharLowerE = new CharacterAtom('e');
		public static CharacterAtom CharLowerS = new CharacterAtom('s');
		public static CharacterAtom CharV = new CharacterAtom('V');
		public static CharacterAtom CharB = new CharacterAtom('B');
		public static CharacterAtom CharS = new CharacterAtom('S');
		public static CharacterAtom CharLowerC = new CharacterAtom('c');
		public static CharacterAtom CharLowerR = new CharacterAtom('r');
		public static CharacterAtom CharLowerI = new CharacterAtom('i');
		public static CharacterAtom CharLowerP = new CharacterAtom('p');
		public static CharacterAtom CharLowerT = new CharacterAtom('t');
		public static CharacterAtom CharG = new CharacterAtom('G');
		public static CharacterAtom CharLowerO = new CharacterAtom('o');
		public static CharacterAtom CharLowerB = new CharacterAtom('b');
		public static CharacterAtom CharLowerA = new CharacterAtom('a');
		public static CharacterAtom CharLowerL = new CharacterAtom('l');
		/// <summary>
		/// The text ends with ': ', so expression text appended to it reads as the subject of the
		/// message; UnexpectedIntrinsicMessage below has the same shape.
		/// </summary>
		public static StringAtom UnexpectedVbNativeMessage = new StringAtom("Unexpected expression received in is-vb-native? function: ");
		/// <summary>
		/// The only negative integer atom; with ZeroValue and OneValue it covers -1, 0 and 1.
		/// </summary>
		public static IntegerAtom MinusOneValue = new IntegerAtom(-1);
		public static StringAtom UnexpectedIntrinsicMessage = new StringAtom("Unexpected expression received in is-intrinsic? function: ");
		public static StringAtom NotResolvedPropMarker = new StringAtom("~not-resolved-prop");
		public static StringAtom TildeString = new StringAtom("~");
		/// <summary>
		/// Begins with '.', so it follows a name directly: 'VBA' + '.__Library__' gives
		/// 'VBA.__Library__'.
		/// </summary>
		public static StringAtom LibrarySuffix = new StringAtom(".__Library__");
		public static StringAtom ControlArrayName = new StringAtom("@ControlArray");
		public static CharacterAtom DotChar = new CharacterAtom('.');
		/// <summary>
		/// Holds a hyphenated key rather than an identifier.
		/// </summary>
		public static StringAtom ItemNameKey = new StringAtom("item-name");
		public static StringAtom DotString = new StringAtom(".");
		public static StringAtom VbControlExtenderName = new StringAtom("VBControlExtender");
		public static StringAtom FormName = new StringAtom("Form");
		public static CharacterAtom UnderscoreChar = new CharacterAtom('_');
		public static StringAtom VirtualControlArrayName = new StringAtom("~virtual.@ControlArray");
		/// <summary>
		/// Lowercase 'vb.' base type names, in the same style as VbFormTypeName and
		/// VbUserControlTypeName above.
		/// </summary>
		public static StringAtom VbControlTypeName = new StringAtom("vb.Control");
		public static StringAtom VbComponentTypeName = new StringAtom("vb.Component");
		public static StringAtom EmptyString = new StringAtom("");
		/// <summary>
		/// Sixty-two Compound slots, 01 through 62, all start null, and nothing in this class
		/// assigns them. A reader must treat null as not yet built, and a value stored in a slot is
		/// then shared by every reader in the process.
		/// </summary>
		public static Compound CachedCompound01 = null;
		public static Compound CachedCompound02 = null;
		public static Compound CachedCompound03 = null;
		public static Compound CachedCompound04 = null;
		public static Compound CachedCompound05 = null;
		public static Compound CachedCompound06 = null;
		public static Compound CachedCompound07 = null;
		public static Compound CachedCompound08 = null;
		public static Compound CachedCompound09 = null;
		public static Compound CachedCompound10 = null;
		public static Compound CachedCompound11 = null;
		public static Compound CachedCompound12 = null;
		public static Compound CachedCompound13 = null;
		public static Compound CachedCompound14 = null;
		public static Compound CachedCompound15 = null;
		public static Compound CachedCompound16 = null;
		public static Compound CachedCompound17 = null;
		public static Compound CachedCompound18 = null;
		public static Compound CachedCompound19 = null;
		public static Compound CachedCompound20 = null;
		public static Compound CachedCompound21 = null;
		public static Compound CachedCompound22 = null;
		public static Compound CachedCompound23 = null;
		public static Compound CachedCompound24 = null;
		public static Compound CachedCompound25 = null;
		public static Compound CachedCompound26 = null;
		public static Compound CachedCompound27 = null;
		public static Compound CachedCompound28 = null;
		public static Compound CachedCompound29 = null;
		public static Compound CachedCompound30 = null;
		public static Compound CachedCompound31 = null;
		public static Compound CachedCompound32 = null;
		public static Compound CachedCompound33 = null;
		public static Compound CachedCompound34 = null;
		public static Compound CachedCompound35 = null;
		public static Compound CachedCompound36 = null;
		public static Compound CachedCompound37 = null;
		public static Compound CachedCompound38 = null;
		public static Compound CachedCompound39 = null;
		public static Compound CachedCompound40 = null;
		public static Compound CachedCompound41 = null;
		public static Compound CachedCompound42 = null;
		public static Compound CachedCompound43 = null;
		public static Compound CachedCompound44 = null;
		public static Compound CachedCompound45 = null;
		public static Compound CachedCompound46 = null;
		public static Compound CachedCompound47 = null;
		public static Compound CachedCompound48 = null;
		public static Compound CachedCompound49 = null;
		public static Compound CachedCompound50 = null;
		public static Compound CachedCompound51 = null;
		public static Compound CachedCompound52 = null;
		public static Compound CachedCompound53 = null;
		public static Compound CachedCompound54 = null;
		public static Compound CachedCompound55 = null;
		public static Compound CachedCompound56 = null;
		public static Compound CachedCompound57 = null;
		public static Compound CachedCompound58 = null;
		public static Compound CachedCompound59 = null;
		public static Compound CachedCompound60 = null;
		public static Compound CachedCompound61 = null;
		/// <summary>
		/// The last slot. The slots are separate fields, not an array indexed by number, so adding
		/// a slot means declaring a new field.
		/// </summary>
		public static Compound CachedCompound62 = null;
	}
	
}
