/*
 * Keeps a shared pool of s-expression atoms and a set of compound slots for name mapping, reached
 * as one static table. The static initializers build the atom fields the first time the type is
 * used. Each atom wraps a fixed string, integer or character, so every reader gets the same
 * instances. The Compound fields CompoundMap1 through CompoundMap260 have no initializer and stay
 * null until other code stores a value, so that code must run before any reader dereferences them.
 * Nothing in this class reads or combines its own fields.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Compound = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound;

namespace Zenletia.VBUpgrade.Maps.SymbolTables2
{
	/// <summary>
	/// Serialization covers instance state only. Static fields are not part of a serialized object,
	/// and this class declares no instance fields, so a serialized instance carries none of the
	/// values in this table.
	/// </summary>
	[Serializable]
	public class TreeViewMappings
	{
    /// <summary>
    /// The empty public constructor allows instances, but no member needs one. Every field is
    /// static and is reached through the type name, and creating an object neither resets nor
    /// copies any field.
    /// </summary>
    public TreeViewMappings() 
    {   
    }
		/// <summary>
		/// Each atom field is public, static and not readonly, so any code can replace the
		/// instance, and every reader in the same application domain then sees the new one. The
		/// constructor argument is the field's whole content, and no initializer reads another
		/// field, so the order of these declarations does not change any value.
		/// </summary>
		public static StringAtom TabControlExtensionText = new StringAtom("TabControlExtension");

		/// <summary>
		/// Texts that start with System.Windows.Forms are fully qualified Windows Forms type names
		/// in the dotted form a source file would use, and their field names end in TypeText.
		/// </summary>
		public static StringAtom TabControlTypeText = new StringAtom("System.Windows.Forms.TabControl");

		public static StringAtom AddOneText = new StringAtom("Add1");

		/// <summary>
		/// MSComctlLib-qualified type names sit beside bare member names such as Find,
		/// EnsureVisible and Expand, and the table stores the qualified type text and the member
		/// text as separate atoms.
		/// </summary>
		public static StringAtom MSComctlLibNodesText = new StringAtom("MSComctlLib.Nodes");

		public static StringAtom FindText = new StringAtom("Find");

		/// <summary>
		/// INodes and INode are kept apart from MSComctlLib.Nodes and MSComctlLib.Node, and each
		/// spelling is its own atom with its own text.
		/// </summary>
		public static StringAtom INodesText = new StringAtom("INodes");

		public static StringAtom TreeNodeCollectionTypeText = new StringAtom("System.Windows.Forms.TreeNodeCollection");

		public static StringAtom EnsureVisibleText = new StringAtom("EnsureVisible");

		public static StringAtom CreateDragImageText = new StringAtom("CreateDragImage");

		public static StringAtom IsVisibleText = new StringAtom("IsVisible");

		public static StringAtom SelectedImageIndexText = new StringAtom("SelectedImageIndex");

		public static StringAtom TreeViewText = new StringAtom("TreeView");

		public static StringAtom IsSelectedText = new StringAtom("IsSelected");

		/// <summary>
		/// Some texts hold a dotted member path, such as TreeView.TopNode or NodeFont.Style,
		/// instead of a single name. The dot is inside the string, so each of these is one atom,
		/// not a pair.
		/// </summary>
		public static StringAtom TreeViewTopNodeText = new StringAtom("TreeView.TopNode");

		public static StringAtom PrevNodeText = new StringAtom("PrevNode");

		public static StringAtom NextNodeText = new StringAtom("NextNode");

		public static StringAtom LastSiblingText = new StringAtom("LastSibling");

		public static StringAtom ImageText = new StringAtom("Image");

		public static StringAtom FullPathText = new StringAtom("FullPath");

		public static StringAtom ForeColorText = new StringAtom("ForeColor");

		public static StringAtom FirstSiblingText = new StringAtom("FirstSibling");

		public static StringAtom ExpandedImageText = new StringAtom("ExpandedImage");

		public static StringAtom ExpandText = new StringAtom("Expand");

		public static StringAtom CollapseText = new StringAtom("Collapse");

		public static StringAtom MSComctlLibNodeText = new StringAtom("MSComctlLib.Node");

		public static StringAtom ExpandedText = new StringAtom("Expanded");

		public static StringAtom IsExpandedText = new StringAtom("IsExpanded");

		public static StringAtom GetNodeCountText = new StringAtom("GetNodeCount");

		public static StringAtom FirstNodeText = new StringAtom("FirstNode");

		public static StringAtom CheckedText = new StringAtom("Checked");

		public static StringAtom TreeViewFontText = new StringAtom("TreeView.Font");

		public static StringAtom SystemDrawingFontText = new StringAtom("System.Drawing.Font");

		public static StringAtom NodeFontText = new StringAtom("NodeFont");

		/// <summary>
		/// The FontStyle texts are full enum member paths from System.Drawing, Regular here and
		/// Bold next, written out down to the member name.
		/// </summary>
		public static StringAtom FontStyleRegularText = new StringAtom("System.Drawing.FontStyle.Regular");

		public static StringAtom FontStyleBoldText = new StringAtom("System.Drawing.FontStyle.Bold");

		public static StringAtom NodeFontStyleText = new StringAtom("NodeFont.Style");

		public static StringAtom INodeText = new StringAtom("INode");

		public static StringAtom TreeNodeTypeText = new StringAtom("System.Windows.Forms.TreeNode");

		/// <summary>
		/// SelectedNode.BeginEdit joins a property name and a method name in a single string atom.
		/// </summary>
		public static StringAtom SelectedNodeBeginEditText = new StringAtom("SelectedNode.BeginEdit");

		public static StringAtom GetNodeAtText = new StringAtom("GetNodeAt");

		/// <summary>
		/// The tree view texts from here through CheckBoxes are bare property names with no owning
		/// type prefix.
		/// </summary>
		public static StringAtom VisibleCountText = new StringAtom("VisibleCount");

		public static StringAtom SortedText = new StringAtom("Sorted");

		public static StringAtom SingleSelText = new StringAtom("SingleSel");

		public static StringAtom SelectedNodeText = new StringAtom("SelectedNode");

		public static StringAtom ScrollableText = new StringAtom("Scrollable");

		public static StringAtom PathSeparatorText = new StringAtom("PathSeparator");

		public static StringAtom OLEDragModeText = new StringAtom("OLEDragMode");

		public static StringAtom NodesText = new StringAtom("Nodes");

		public static StringAtom ShowRootLinesText = new StringAtom("ShowRootLines");

		public static StringAtom CausesValidationText = new StringAtom("CausesValidation");

		public static StringAtom LineStyleText = new StringAtom("LineStyle");

		public static StringAtom LabelEditText = new StringAtom("LabelEdit");

		public static StringAtom IndentText = new StringAtom("Indent");

		public static StringAtom HotTrackingText = new StringAtom("HotTracking");

		public static StringAtom HideSelectionText = new StringAtom("HideSelection");

		public static StringAtom FullRowSelectText = new StringAtom("FullRowSelect");

		public static StringAtom DropHighlightText = new StringAtom("DropHighlight");

		public static StringAtom CheckBoxesText = new StringAtom("CheckBoxes");

		/// <summary>
		/// Border and appearance constant names follow: cc- and vb-prefixed names next to the
		/// Windows Forms member names Fixed3D and None. Each one is stored as plain text, not as a
		/// number.
		/// </summary>
		public static StringAtom ccFixedSingleText = new StringAtom("ccFixedSingle");

		public static StringAtom vbBSSolidText = new StringAtom("vbBSSolid");

		public static StringAtom BorderStyleConstantsText = new StringAtom("BorderStyleConstants");

		public static StringAtom ccNoneText = new StringAtom("ccNone");

		public static StringAtom vbTransparentText = new StringAtom("vbTransparent");

		public static StringAtom Fixed3DText = new StringAtom("Fixed3D");

		public static StringAtom cc3DText = new StringAtom("cc3D");

		public static StringAtom NoneText = new StringAtom("None");

		/// <summary>
		/// Windows.Forms and System are namespace pieces. Joined with a dot they would read
		/// System.Windows.Forms, but this table stores only the separate pieces.
		/// </summary>
		public static StringAtom WindowsFormsText = new StringAtom("Windows.Forms");

		public static StringAtom SystemNamespaceText = new StringAtom("System");

		public static StringAtom MSComctlLibText = new StringAtom("MSComctlLib");

		public static StringAtom AppearanceConstantsText = new StringAtom("AppearanceConstants");

		public static StringAtom ccFlatText = new StringAtom("ccFlat");

		/// <summary>
		/// TreeViewTypeText writes out the System.Windows.Forms prefix in full instead of building
		/// it from WindowsFormsText and SystemNamespaceText, so replacing either of those atoms
		/// leaves this text unchanged.
		/// </summary>
		public static StringAtom TreeViewTypeText = new StringAtom("System.Windows.Forms.TreeView");

		/// <summary>
		/// tmpBool and tmpTab, and tempImage further down, begin with a lowercase letter, and that
		/// letter case is kept as part of each atom's text.
		/// </summary>
		public static StringAtom TmpBoolText = new StringAtom("tmpBool");

		public static StringAtom TmpTabText = new StringAtom("tmpTab");

		public static StringAtom SelectTabText = new StringAtom("SelectTab");

		public static StringAtom SelectedText = new StringAtom("Selected");

		public static StringAtom ImageVarTypeText = new StringAtom("ImageVarType");

		public static StringAtom SetImageIndexText = new StringAtom("SetImageIndex");

		public static StringAtom TabPageHelperText = new StringAtom("TabPageHelper");

		/// <summary>
		/// ImageList.Images.IndexOfKey is a three-part member path stored as one string. IndexOfKey
		/// also appears alone further down as a separate atom.
		/// </summary>
		public static StringAtom ImageListImagesIndexOfKeyText = new StringAtom("ImageList.Images.IndexOfKey");

		public static StringAtom TabControlText = new StringAtom("TabControl");

		public static StringAtom HighLightedText = new StringAtom("HighLighted");

		public static StringAtom ITabText = new StringAtom("ITab");

		public static StringAtom NumTabsText = new StringAtom("NumTabs");

		public static StringAtom ControlDefaultText = new StringAtom("ControlDefault");

		public static StringAtom TabPageTypeText = new StringAtom("System.Windows.Forms.TabPage");

		public static StringAtom MSComctlLibITabsText = new StringAtom("MSComctlLib.ITabs");

		public static StringAtom ITabsText = new StringAtom("ITabs");

		/// <summary>
		/// TabControl.TabPageCollection is a nested type, so its full name places the outer class
		/// between the namespace and the collection name.
		/// </summary>
		public static StringAtom TabPageCollectionTypeText = new StringAtom("System.Windows.Forms.TabControl.TabPageCollection");

		/// <summary>
		/// OleDropMode and OleDrag here differ in letter case from OLEDropMode and OLEDrag further
		/// down and from OLEDragMode above, and each spelling is a separate atom.
		/// </summary>
		public static StringAtom OleDropModeText = new StringAtom("OleDropMode");

		public static StringAtom OleDragText = new StringAtom("OleDrag");

		public static StringAtom DeselectAllText = new StringAtom("DeselectAll");

		public static StringAtom TabWidthStyleConstantsText = new StringAtom("TabWidthStyleConstants");

		public static StringAtom SizeModeText = new StringAtom("SizeMode");

		public static StringAtom TabStyleText = new StringAtom("TabStyle");

		public static StringAtom TabsText = new StringAtom("Tabs");

		public static StringAtom TabPagesText = new StringAtom("TabPages");

		public static StringAtom TabMinWidthText = new StringAtom("TabMinWidth");

		public static StringAtom HeigthText = new StringAtom("Heigth");

		public static StringAtom TabStyleConstantsText = new StringAtom("TabStyleConstants");

		public static StringAtom ShowToolTipsText = new StringAtom("ShowToolTips");

		public static StringAtom SeparatorsText = new StringAtom("Separators");

		public static StringAtom TabText = new StringAtom("Tab");

		public static StringAtom SelectedTabText = new StringAtom("SelectedTab");

		public static StringAtom PlacementConstantsText = new StringAtom("PlacementConstants");

		public static StringAtom AlignmentText = new StringAtom("Alignment");

		public static StringAtom MultiSelectText = new StringAtom("MultiSelect");

		public static StringAtom MultilineText = new StringAtom("Multiline");

		/// <summary>
		/// hWnd starts with a lowercase letter, unlike the property names around it, and its case
		/// is kept exactly as written.
		/// </summary>
		public static StringAtom HWndText = new StringAtom("hWnd");

		public static StringAtom HotTrackText = new StringAtom("HotTrack");

		public static StringAtom ClientTopText = new StringAtom("ClientTop");

		public static StringAtom ClientLeftText = new StringAtom("ClientLeft");

		/// <summary>
		/// ClientSize.Width and ClientSize.Height are dotted paths, while ClientSize and Size are
		/// plain names, and both forms are kept as separate atoms.
		/// </summary>
		public static StringAtom ClientSizeWidthText = new StringAtom("ClientSize.Width");

		public static StringAtom SizeText = new StringAtom("Size");

		public static StringAtom ClientSizeText = new StringAtom("ClientSize");

		public static StringAtom ClientSizeHeightText = new StringAtom("ClientSize.Height");

		public static StringAtom ExtractIconText = new StringAtom("ExtractIcon");

		public static StringAtom CreateGraphicsText = new StringAtom("CreateGraphics");

		/// <summary>
		/// The TwipsToPixels texts have a tilde between VB and the function name, and the tilde is
		/// stored verbatim as part of the string.
		/// </summary>
		public static StringAtom TwipsToPixelsXText = new StringAtom("VB~TwipsToPixelsX");

		public static StringAtom TwipsToPixelsYText = new StringAtom("VB~TwipsToPixelsY");

		public static StringAtom DrawText = new StringAtom("Draw");

		public static StringAtom MSComctlLibIImagesText = new StringAtom("MSComctlLib.IImages");

		public static StringAtom MSComctlLibListImageText = new StringAtom("MSComctlLib.ListImage");

		public static StringAtom IndexOfKeyText = new StringAtom("IndexOfKey");

		public static StringAtom MSComctlLibImageListText = new StringAtom("MSComctlLib.ImageList");

		public static StringAtom IImageText = new StringAtom("IImage");

		public static StringAtom SystemDrawingImageText = new StringAtom("System.Drawing.Image");

		public static StringAtom AddText = new StringAtom("Add");

		public static StringAtom PictureText = new StringAtom("Picture");

		public static StringAtom TempImageText = new StringAtom("tempImage");

		public static StringAtom GetImageItemText = new StringAtom("GetImageItem");

		public static StringAtom ImageListHelperText = new StringAtom("ImageListHelper");

		public static StringAtom IImagesText = new StringAtom("IImages");

		/// <summary>
		/// SixteenValue is an IntegerAtom, not a string. Its constructor gets the long literal 16L,
		/// so the stored number is the 64-bit value 16. Like the string atoms it is public, static
		/// and writable, so reassigning it affects every reader.
		/// </summary>
		public static IntegerAtom SixteenValue = new IntegerAtom(16L);

		public static StringAtom ImageCollectionTypeText = new StringAtom("System.Windows.Forms.ImageList.ImageCollection");

		public static StringAtom SystemDrawingSizeText = new StringAtom("System.Drawing.Size");

		public static StringAtom ImageSizeText = new StringAtom("ImageSize");

		public static StringAtom RefreshText = new StringAtom("Refresh");

		public static StringAtom TransparentColorText = new StringAtom("TransparentColor");

		/// <summary>
		/// ColorTranslator.ToOle is a fully qualified static method path, held as a string atom in
		/// the same way as the type names.
		/// </summary>
		public static StringAtom ColorTranslatorToOleText = new StringAtom("System.Drawing.ColorTranslator.ToOle");

		public static StringAtom OverlayText = new StringAtom("Overlay");

		public static StringAtom HImageListText = new StringAtom("hImageList");

		public static StringAtom UseMaskColorText = new StringAtom("UseMaskColor");

		public static StringAtom ObjectText = new StringAtom("Object");

		public static StringAtom ImageListStreamerTypeText = new StringAtom("System.Windows.Forms.ImageListStreamer");

		/// <summary>
		/// This text begins with a dot, so appending it to another name yields a member path. For
		/// example, a name Image1 followed by this text reads Image1.ImageStream. ImageStreamText
		/// below holds the same word without the dot.
		/// </summary>
		public static StringAtom ImageStreamSuffixText = new StringAtom(".ImageStream");

		/// <summary>
		/// This text contains a hyphen and ends with an exclamation mark, and it is stored exactly
		/// as written, punctuation included.
		/// </summary>
		public static StringAtom MatchCaseText = new StringAtom("match-case!");

		public static StringAtom GetObjectText = new StringAtom("GetObject");

		public static StringAtom ResourcesText = new StringAtom("resources");

		public static StringAtom ImageStreamText = new StringAtom("ImageStream");

		public static StringAtom LocationText = new StringAtom("Location");

		public static StringAtom ImagesText = new StringAtom("Images");

		/// <summary>
		/// UnderscoreChar is a CharacterAtom holding one underscore, not a one-character
		/// StringAtom, so its atom type differs from the string atoms around it.
		/// </summary>
		public static CharacterAtom UnderscoreChar = new CharacterAtom('_');

		public static StringAtom SetKeyNameText = new StringAtom("SetKeyName");

		public static StringAtom KeyText = new StringAtom("Key");

		public static StringAtom KeysText = new StringAtom("Keys");

		public static StringAtom ListImagesText = new StringAtom("ListImages");

		public static StringAtom MSComctlLibListImagesText = new StringAtom("MSComctlLib.ListImages");

		public static StringAtom ControlsText = new StringAtom("Controls");

		public static StringAtom BackColorText = new StringAtom("BackColor");

		/// <summary>
		/// ImageListTypeText is declared after the image-list member texts instead of with them.
		/// Declaration order has no effect here because no initializer reads another field.
		/// </summary>
		public static StringAtom ImageListTypeText = new StringAtom("System.Windows.Forms.ImageList");

		/// <summary>
		/// The toolbar and button-menu texts start here. They mix MSComctlLib-qualified names, bare
		/// member names, and Windows Forms ToolBar and ToolStrip type names.
		/// </summary>
		public static StringAtom MSComctlLibButtonMenusText = new StringAtom("MSComctlLib.ButtonMenus");

		public static StringAtom IButtonMenusText = new StringAtom("IButtonMenus");

		public static StringAtom ParentText = new StringAtom("Parent");

		public static StringAtom MSComctlLibIButtonMenuText = new StringAtom("MSComctlLib.IButtonMenu");

		public static StringAtom IndexText = new StringAtom("Index");

		public static StringAtom ControlText = new StringAtom("Control");

		public static StringAtom ToolBarTypeText = new StringAtom("System.Windows.Forms.ToolBar");

		public static StringAtom IButtonMenuText = new StringAtom("IButtonMenu");

		public static StringAtom ToolStripMenuItemTypeText = new StringAtom("System.Windows.Forms.ToolStripMenuItem");

		/// <summary>
		/// ToolStripItemImageScaling.None and ToolStripItemDisplayStyle.ImageAndText are full enum
		/// member paths. ImageScaling and DisplayStyle, next to them, are the bare property names.
		/// </summary>
		public static StringAtom ImageScalingNoneText = new StringAtom("System.Windows.Forms.ToolStripItemImageScaling.None");

		public static StringAtom ImageScalingText = new StringAtom("ImageScaling");

		public static StringAtom ImageAndTextDisplayStyleText = new StringAtom("System.Windows.Forms.ToolStripItemDisplayStyle.ImageAndText");

		public static StringAtom DisplayStyleText = new StringAtom("DisplayStyle");

		public static StringAtom MSComctlLibButtonMenuText = new StringAtom("MSComctlLib.ButtonMenu");

		public static StringAtom ButtonMenusText = new StringAtom("ButtonMenus");

		public static StringAtom DropDownItemsText = new StringAtom("DropDownItems");

		public static StringAtom ToolStripSplitButtonTypeText = new StringAtom("System.Windows.Forms.ToolStripSplitButton");

		public static StringAtom WidthText = new StringAtom("Width");

		public static StringAtom CheckStateText = new StringAtom("CheckState");

		public static StringAtom ToolStripButtonTypeText = new StringAtom("System.Windows.Forms.ToolStripButton");

		public static StringAtom CTypeText = new StringAtom("CType");

		public static StringAtom TopText = new StringAtom("Top");

		public static StringAtom ToolTipTextText = new StringAtom("ToolTipText");

		/// <summary>
		/// TextImageRelation.ImageAboveText is another full enum member path, stored beside the
		/// bare TextImageRelation property name.
		/// </summary>
		public static StringAtom ImageAboveTextText = new StringAtom("System.Windows.Forms.TextImageRelation.ImageAboveText");

		public static StringAtom TextImageRelationText = new StringAtom("TextImageRelation");

		public static StringAtom MixedStateText = new StringAtom("MixedState");

		public static StringAtom LeftText = new StringAtom("Left");

		public static StringAtom IndexOfText = new StringAtom("IndexOf");

		public static StringAtom OwnerText = new StringAtom("Owner");

		public static StringAtom ImageKeyText = new StringAtom("ImageKey");

		public static StringAtom ImageIndexText = new StringAtom("ImageIndex");

		public static StringAtom HeightText = new StringAtom("Height");

		public static StringAtom EnabledText = new StringAtom("Enabled");

		/// <summary>
		/// NegativeOneValue holds -1 as a long, and ZeroValue and OneValue further down hold 0 and
		/// 1. With SixteenValue, these four are the only integer atoms in this class.
		/// </summary>
		public static IntegerAtom NegativeOneValue = new IntegerAtom(-1L);

		public static StringAtom MSComctlLibButtonText = new StringAtom("MSComctlLib.Button");

		public static StringAtom DescriptionText = new StringAtom("Description");

		public static StringAtom CheckOnClickText = new StringAtom("CheckOnClick");

		/// <summary>
		/// This text begins with an underscore and has one between its two words, while
		/// VbControlExtenderText near the end holds VbControlExtender alone, without any
		/// underscore.
		/// </summary>
		public static StringAtom VbControlExtenderIntrinsicText = new StringAtom("_VbControlExtender_Intrinsic");

		/// <summary>
		/// ToolStripItem, ToolStripButton, ToolStripSplitButton and ToolStripMenuItem each have
		/// their own type-name atom in this group.
		/// </summary>
		public static StringAtom ToolStripItemTypeText = new StringAtom("System.Windows.Forms.ToolStripItem");

		public static StringAtom TagText = new StringAtom("Tag");

		public static StringAtom CaptionText = new StringAtom("Caption");

		public static StringAtom IButtonText = new StringAtom("IButton");

		public static StringAtom ButtonText = new StringAtom("Button");

		public static StringAtom CountText = new StringAtom("Count");

		public static StringAtom ClearText = new StringAtom("Clear");

		public static StringAtom TextText = new StringAtom("Text");

		public static StringAtom NameText = new StringAtom("Name");

		public static StringAtom MSComctlLibIButtonsText = new StringAtom("MSComctlLib.IButtons");

		public static StringAtom ItemText = new StringAtom("Item");

		/// <summary>
		/// DEFAULTPROPERTIES, TYPEMAPS, INHERITANCE and ACTIVEXTOINTRINSIC are all upper case,
		/// unlike the mixed-case member names around them, and their case is kept as written.
		/// </summary>
		public static StringAtom DefaultPropertiesText = new StringAtom("DEFAULTPROPERTIES");

		public static StringAtom IButtonsText = new StringAtom("IButtons");

		/// <summary>
		/// MSComctllib differs from MSComctlLib only in the case of one letter, and both spellings
		/// are kept as separate atoms.
		/// </summary>
		public static StringAtom MSComctllibText = new StringAtom("MSComctllib");

		public static StringAtom ToolStripItemCollectionTypeText = new StringAtom("System.Windows.Forms.ToolStripItemCollection");

		public static StringAtom CanOverflowText = new StringAtom("CanOverflow");

		public static StringAtom VisibleText = new StringAtom("Visible");

		public static IntegerAtom ZeroValue = new IntegerAtom(0L);

		public static IntegerAtom OneValue = new IntegerAtom(1L);

		public static StringAtom TextAlignmentText = new StringAtom("TextAlignment");

		public static StringAtom StyleText = new StringAtom("Style");

		public static StringAtom ShowItemToolTipsText = new StringAtom("ShowItemToolTips");

		/// <summary>
		/// SaveToolbar and SaveToolBar, and RestoreToolbar and RestoreToolBar, are separate atoms
		/// whose texts differ only in letter case.
		/// </summary>
		public static StringAtom SaveToolbarText = new StringAtom("SaveToolbar");

		public static StringAtom SaveToolBarText = new StringAtom("SaveToolBar");

		public static StringAtom RestoreToolbarText = new StringAtom("RestoreToolbar");

		public static StringAtom RestoreToolBarText = new StringAtom("RestoreToolBar");

		public static StringAtom FindFormText = new StringAtom("FindForm");

		public static StringAtom OLEDropModeText = new StringAtom("OLEDropMode");

		public static StringAtom OLEDragText = new StringAtom("OLEDrag");

		public static StringAtom NegotiateText = new StringAtom("Negotiate");

		public static StringAtom CursorText = new StringAtom("Cursor");

		public static StringAtom MouseIconText = new StringAtom("MouseIcon");

		public static StringAtom ImageListText = new StringAtom("ImageList");

		/// <summary>
		/// Handle.ToInt32 places a property name and a method name in one dotted string.
		/// </summary>
		public static StringAtom HandleToInt32Text = new StringAtom("Handle.ToInt32");

		public static StringAtom HotImageListText = new StringAtom("HotImageList");

		public static StringAtom HelpFileText = new StringAtom("HelpFile");

		public static StringAtom HelpContextIDText = new StringAtom("HelpContextID");

		public static StringAtom DisabledImageListText = new StringAtom("DisabledImageList");

		public static StringAtom CustomizeText = new StringAtom("Customize");

		public static StringAtom ButtonWidthText = new StringAtom("ButtonWidth");

		public static StringAtom ItemsText = new StringAtom("Items");

		public static StringAtom ButtonHeightText = new StringAtom("ButtonHeight");

		public static StringAtom BorderStyleText = new StringAtom("BorderStyle");

		public static StringAtom AllowCustomizeText = new StringAtom("AllowCustomize");

		public static StringAtom AppearanceText = new StringAtom("Appearance");

		public static StringAtom AboutBoxText = new StringAtom("AboutBox");

		public static StringAtom TypeMapsText = new StringAtom("TYPEMAPS");

		public static StringAtom VbControlExtenderText = new StringAtom("VbControlExtender");

		public static StringAtom InheritanceText = new StringAtom("INHERITANCE");

		/// <summary>
		/// ToolStripTypeText and ToolBarTypeText are two distinct Windows Forms type names, and
		/// both are kept.
		/// </summary>
		public static StringAtom ToolStripTypeText = new StringAtom("System.Windows.Forms.ToolStrip");

		public static StringAtom ActiveXToIntrinsicText = new StringAtom("ACTIVEXTOINTRINSIC");

		public static StringAtom EmptyText = new StringAtom("");

    /// <summary>
    /// The CompoundMap fields have no initializer, so each is null from type initialization until
    /// other code assigns it, and this class itself never stores anything in them. Any reader has
    /// to run after that assignment, or it gets null.
    /// </summary>
    public static Compound CompoundMap1;

    public static Compound CompoundMap2;

    public static Compound CompoundMap3;
    /// <summary>
    /// Like the atoms, these slots are public, static and writable. One assignment is seen by every
    /// user in the same application domain, and a later assignment replaces the earlier value for
    /// all of them.
    /// </summary>
    public static Compound CompoundMap4;

    public static Compound CompoundMap5;

    public static Compound CompoundMap6;

    public static Compound CompoundMap7;

    public static Compound CompoundMap8;

    public static Compound CompoundMap9;
    public static Compound CompoundMap10;

    public static Compound CompoundMap11;

    public static Compound CompoundMap12;
    public static Compound CompoundMap13;

    public static Compound CompoundMap14;

    public static Compound CompoundMap15;

    public static Compound CompoundMap16;

    public static Compound CompoundMap17;

    public static Compound CompoundMap18;

    public static Compound CompoundMap19;

    public static Compound CompoundMap20;

    public static Compound CompoundMap21;

    public static Compound CompoundMap22;

    public static Compound CompoundMap23;

    public static Compound CompoundMap24;

    public static Compound CompoundMap25;

    public static Compound CompoundMap26;

    public static Compound CompoundMap27;

    public static Compound CompoundMap28;

    public static Compound CompoundMap29;

    public static Compound CompoundMap30;

    public static Compound CompoundMap31;

    public static Compound CompoundMap32;

    public static Compound CompoundMap33;

    public static Compound CompoundMap34;

    public static Compound CompoundMap35;

    public static Compound CompoundMap36;

    public static Compound CompoundMap37;

    public static Compound CompoundMap38;

    public static Compound CompoundMap39;

    public static Compound CompoundMap40;

    public static Compound CompoundMap41;

    public static Compound CompoundMap42;

    public static Compound CompoundMap43;

    public static Compound CompoundMap44;

    public static Compound CompoundMap45;

    public static Compound CompoundMap46;

    public static Compound CompoundMap47;

    public static Compound CompoundMap48;

    public static Compound CompoundMap49;

    public static Compound CompoundMap50;

    public static Compound CompoundMap51;

    public static Compound CompoundMap52;

    public static Compound CompoundMap53;

    public static Compound CompoundMap54;

    public static Compound CompoundMap55;

    public static Compound CompoundMap56;

    public static Compound CompoundMap57;

    public static Compound CompoundMap58;

    public static Compound CompoundMap59;

    public static Compound CompoundMap60;

    public static Compound CompoundMap61;

    public static Compound CompoundMap62;

    public static Compound CompoundMap63;

    public static Compound CompoundMap64;

    public static Compound CompoundMap65;

    public static Compound CompoundMap66;

    public static Compound CompoundMap67;

    public static Compound CompoundMap68;

    public static Compound CompoundMap69;

    public static Compound CompoundMap70;

    public static Compound CompoundMap71;

    public static Compound CompoundMap72;

    public static Compound CompoundMap73;

    public static Compound CompoundMap74;

    public static Compound CompoundMap75;

    public static Compound CompoundMap76;

    public static Compound CompoundMap77;

    public static Compound CompoundMap78;

    public static Compound CompoundMap79;

    public static Compound CompoundMap80;

    public static Compound CompoundMap81;

    public static Compound CompoundMap82;

    public static Compound CompoundMap83;

    public static Compound CompoundMap84;
    public static Compound CompoundMap85;
    public static Compound CompoundMap86;
    public static Compound CompoundMap87;
    public static Compound CompoundMap88;

    public static Compound CompoundMap89;

    public static Compound CompoundMap90;
    public static Compound CompoundMap91;
    public static Compound CompoundMap92;
    public static Compound CompoundMap93;
    public static Compound CompoundMap94;
    public static Compound CompoundMap95;
    public static Compound CompoundMap96;
    public static Compound CompoundMap97;
    public static Compound CompoundMap98;

    public static Compound CompoundMap99;

    public static Compound CompoundMap100;

    public static Compound CompoundMap101;

    public static Compound CompoundMap102;

    public static Compound CompoundMap103;

    public static Compound CompoundMap104;

    public static Compound CompoundMap105;

    public static Compound CompoundMap106;

    public static Compound CompoundMap107;

    public static Compound CompoundMap108;

    public static Compound CompoundMap109;
    public static Compound CompoundMap110;
    public static Compound CompoundMap111;

    public static Compound CompoundMap112;

    public static Compound CompoundMap113;

    public static Compound CompoundMap114;

    public static Compound CompoundMap115;

    public static Compound CompoundMap116;

    public static Compound CompoundMap117;

    public static Compound CompoundMap118;

    public static Compound CompoundMap119;

    public static Compound CompoundMap120;

    public static Compound CompoundMap121;
    public static Compound CompoundMap122;
    public static Compound CompoundMap123;

    public static Compound CompoundMap124;

    public static Compound CompoundMap125;

    public static Compound CompoundMap126;

    public static Compound CompoundMap127;

    public static Compound CompoundMap128;

    public static Compound CompoundMap129;

    public static Compound CompoundMap130;

    public static Compound CompoundMap131;

    public static Compound CompoundMap132;

    public static Compound CompoundMap133;

    public static Compound CompoundMap134;

    public static Compound CompoundMap135;
    public static Compound CompoundMap136;
    public static Compound CompoundMap137;
    public static Compound CompoundMap138;
    public static Compound CompoundMap139;
    public static Compound CompoundMap140;
    public static Compound CompoundMap141;
    public static Compound CompoundMap142;

    public static Compound CompoundMap143;

    public static Compound CompoundMap144;

    public static Compound CompoundMap145;

    /// <summary>
    /// Static slots live outside any instance, so constructing a TreeViewMappings object leaves
    /// them as they are, and a stored value stays until it is reassigned.
    /// </summary>
    public static Compound CompoundMap146;

    public static Compound CompoundMap147;
    public static Compound CompoundMap148;
    public static Compound CompoundMap149;
    public static Compound CompoundMap150;
    public static Compound CompoundMap151;
    public static Compound CompoundMap152;
    public static Compound CompoundMap153;
    public static Compound CompoundMap154;
    public static Compound CompoundMap155;
    public static Compound CompoundMap156;

    public static Compound CompoundMap157;

    public static Compound CompoundMap158;
    public static Compound CompoundMap159;

    public static Compound CompoundMap160;

    public static Compound CompoundMap161;

    public static Compound CompoundMap162;

    public static Compound CompoundMap163;

    public static Compound CompoundMap164;

    public static Compound CompoundMap165;

    public static Compound CompoundMap166;

    public static Compound CompoundMap167;

    public static Compound CompoundMap168;

    public static Compound CompoundMap169;

    public static Compound CompoundMap170;

    public static Compound CompoundMap171;

    public static Compound CompoundMap172;

    public static Compound CompoundMap173;

    public static Compound CompoundMap174;

    public static Compound CompoundMap175;

    public static Compound CompoundMap176;

    public static Compound CompoundMap177;

    public static Compound CompoundMap178;

    public static Compound CompoundMap179;

    public static Compound CompoundMap180;

    public static Compound CompoundMap181;

    public static Compound CompoundMap182;
    public static Compound CompoundMap183;
    public static Compound CompoundMap184;
    public static Compound CompoundMap185;
    public static Compound CompoundMap186;
    public static Compound CompoundMap187;
    public static Compound CompoundMap188;

    public static Compound CompoundMap189;
    public static Compound CompoundMap190;
    public static Compound CompoundMap191;
    public static Compound CompoundMap192;
    public static Compound CompoundMap193;
    public static Compound CompoundMap194;
    public static Compound CompoundMap195;

    public static Compound CompoundMap196;

    public static Compound CompoundMap197;

    public static Compound CompoundMap198;

    public static Compound CompoundMap199;

    public static Compound CompoundMap200;
    public static Compound CompoundMap201;

    public static Compound CompoundMap202;
    public static Compound CompoundMap203;
    public static Compound CompoundMap204;
    public static Compound CompoundMap205;
    public static Compound CompoundMap206;

    public static Compound CompoundMap207;
    public static Compound CompoundMap208;
    public static Compound CompoundMap209;

    public static Compound CompoundMap210;

    public static Compound CompoundMap211;
    public static Compound CompoundMap212;
    public static Compound CompoundMap213;
    public static Compound CompoundMap214;
    public static Compound CompoundMap215;
    public static Compound CompoundMap216;
    public static Compound CompoundMap217;

    public static Compound CompoundMap218;
    public static Compound CompoundMap219;
    public static Compound CompoundMap220;
    public static Compound CompoundMap221;
    public static Compound CompoundMap222;
    public static Compound CompoundMap223;
    public static Compound CompoundMap224;

    public static Compound CompoundMap225;

    public static Compound CompoundMap226;
    public static Compound CompoundMap227;

    public static Compound CompoundMap228;

    public static Compound CompoundMap229;
    public static Compound CompoundMap230;

    public static Compound CompoundMap231;

    public static Compound CompoundMap232;

    public static Compound CompoundMap233;

    public static Compound CompoundMap234;

    public static Compound CompoundMap235;

    public static Compound CompoundMap236;

    public static Compound CompoundMap237;

    public static Compound CompoundMap238;
    public static Compound CompoundMap239;

    public static Compound CompoundMap240;

    public static Compound CompoundMap241;

    public static Compound CompoundMap242;

    public static Compound CompoundMap243;

    public static Compound CompoundMap244;

    public static Compound CompoundMap245;

    public static Compound CompoundMap246;

    public static Compound CompoundMap247;

    public static Compound CompoundMap248;

    public static Compound CompoundMap249;

    public static Compound CompoundMap250;

    public static Compound CompoundMap251;

    public static Compound CompoundMap252;

    public static Compound CompoundMap253;

    public static Compound CompoundMap254;

    public static Compound CompoundMap255;
    public static Compound CompoundMap256;
    public static Compound CompoundMap257;
    public static Compound CompoundMap258;
    public static Compound CompoundMap259;
    /// <summary>
    /// CompoundMap260 is the last slot, and the sequence runs without gaps from CompoundMap1.
    /// </summary>
    public static Compound CompoundMap260;
    
	}
}
