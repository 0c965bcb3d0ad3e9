/*
 * Holds a fixed table of shared atoms. Most are StringAtom values whose text is a member name, a
 * constant name or a type name, drawn either from the MSComctlLib library or from
 * System.Windows.Forms and System.Drawing, with a few IntegerAtom values and one CharacterAtom.
 * Entries sit roughly in runs by control: slider and progress bar, list view, combo box, tree
 * view, tab strip, image list, then toolbar and its buttons, ending with a few upper-case names
 * and an empty string. Every field is public and static, so each atom is built once when the type
 * initializes and all readers share it. The class has no methods and needs no call order.
 */
namespace Zenletia.VBUpgrade.Maps.ControlUpgrade
{
	using System;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

	/// <summary>
	/// Marks the type for runtime serialization. Every field is static, and static fields are not
	/// part of an object's serialized state, so a serialized instance of this class carries no
	/// data.
	/// </summary>
	[Serializable()]
	public class xxxxx
	{
		/// <summary>
		/// Public parameterless constructor with an empty body. An instance holds no state of its
		/// own, because all members are static; the static fields are reached through the type name
		/// whether or not an instance exists.
		/// </summary>
		public xxxxx()
		{
		}

		/// <summary>
		/// Field initializers below run in textual order during type initialization, before the
		/// first access to any static field. With no static constructor declared, the runtime may
		/// run them earlier than that first access. The fields are not readonly, so assigning a new
		/// atom to one replaces it for every reader in the application domain, and later reads see
		/// the new object rather than the one built here.
		/// </summary>
		public static StringAtom ClearSelName = new StringAtom("ClearSel");
		public static StringAtom TickStyleConstantsName = new StringAtom("TickStyleConstants");
		public static StringAtom TickStyleName = new StringAtom("TickStyle");
		public static StringAtom TextPositionName = new StringAtom("TextPosition");
		public static StringAtom SmallChangeName = new StringAtom("SmallChange");
		public static StringAtom SelStartName = new StringAtom("SelStart");
		public static StringAtom SelLengthName = new StringAtom("SelLength");
		public static StringAtom SelectRangeName = new StringAtom("SelectRange");
		/// <summary>
		/// Enum type names such as this one and TickStyleConstants carry no library prefix, unlike
		/// qualified names such as MSComctlLib.ListFindItemHowConstants further down. The bare and
		/// the qualified forms are separate atoms with different text.
		/// </summary>
		public static StringAtom OrientationConstantsName = new StringAtom("OrientationConstants");
		public static StringAtom LargeChangeName = new StringAtom("LargeChange");
		public static StringAtom TickFrequencyName = new StringAtom("TickFrequency");
		/// <summary>
		/// Holds a fully qualified .NET type name, namespace included, in one atom.
		/// ProgressBarTypeName and the later list view, combo box, tree view and tab control type
		/// names follow the same System.Windows.Forms pattern.
		/// </summary>
		public static StringAtom TrackBarTypeName = new StringAtom("System.Windows.Forms.TrackBar");
		public static StringAtom ValueName = new StringAtom("Value");
		public static StringAtom ScrollingName = new StringAtom("Scrolling");
		public static StringAtom OrientationName = new StringAtom("Orientation");
		public static StringAtom MinimumName = new StringAtom("Minimum");
		public static StringAtom MaximumName = new StringAtom("Maximum");
		public static StringAtom ProgressBarTypeName = new StringAtom("System.Windows.Forms.ProgressBar");
		public static StringAtom SubItemIndexName = new StringAtom("SubItemIndex");
		public static StringAtom PositionName = new StringAtom("Position");
		public static StringAtom ListViewColumnLeftName = new StringAtom("ListViewColumnLeft");
		public static StringAtom IconName = new StringAtom("Icon");
		public static StringAtom TextAlignName = new StringAtom("TextAlign");
		/// <summary>
		/// Source-side type names carry the MSComctlLib prefix in their text. ColumnHeaders
		/// therefore appears here in its qualified form and, at IColumnHeadersName, as an
		/// interface-style name without the prefix.
		/// </summary>
		public static StringAtom ColumnHeadersTypeName = new StringAtom("MSComctlLib.ColumnHeaders");
		public static StringAtom GetListViewSubItemName = new StringAtom("GetListViewSubItem");
		public static StringAtom SubItemsName = new StringAtom("SubItems");
		public static StringAtom SetGhostedName = new StringAtom("SetGhosted");
		public static StringAtom GetGhostedName = new StringAtom("GetGhosted");
		public static StringAtom ListControlExtendersName = new StringAtom("ListControlExtenders");
		/// <summary>
		/// The text keeps its leading underscore, so it is a different string from NewEnum.
		/// </summary>
		public static StringAtom NewEnumName = new StringAtom("_NewEnum");
		public static StringAtom ReportIconName = new StringAtom("ReportIcon");
		/// <summary>
		/// This atom and BoldName differ only by letter case: this one holds lower-case bold, while
		/// BoldName holds Bold. They are separate objects with different text.
		/// </summary>
		public static StringAtom BoldKeyName = new StringAtom("bold");
		public static StringAtom ChangeName = new StringAtom("Change");
		public static StringAtom FontHelperName = new StringAtom("FontHelper");
		public static StringAtom BoldName = new StringAtom("Bold");
		public static StringAtom FontName = new StringAtom("Font");
		public static StringAtom InsertName = new StringAtom("Insert");
		public static StringAtom ListSubItemsName = new StringAtom("ListSubItems");
		public static StringAtom ViewName = new StringAtom("View");
		public static StringAtom TextBackgroundName = new StringAtom("TextBackground");
		/// <summary>
		/// Unlike most entries, the text is a dotted member path, FocusedItem followed by
		/// BeginEdit, stored as one atom rather than two names. SelectedNode.BeginEdit,
		/// TreeView.TopNode and TreeView.Font further down have the same shape.
		/// </summary>
		public static StringAtom FocusedItemBeginEditName = new StringAtom("FocusedItem.BeginEdit");
		public static StringAtom ListSortOrderConstantsName = new StringAtom("ListSortOrderConstants");
		public static StringAtom SortOrderName = new StringAtom("SortOrder");
		public static StringAtom SortKeyName = new StringAtom("SortKey");
		/// <summary>
		/// Holds an instance-style name with a lower-case first letter and a numeric suffix.
		/// ListViewHelperName on the next line holds the type-style name ListViewHelper, so the two
		/// are distinct.
		/// </summary>
		public static StringAtom ListViewHelperInstanceName = new StringAtom("listViewHelper1");
		public static StringAtom ListViewHelperName = new StringAtom("ListViewHelper");
		public static StringAtom ListItemsName = new StringAtom("ListItems");
		public static StringAtom SelectedItemsName = new StringAtom("SelectedItems");
		public static StringAtom FocusedItemName = new StringAtom("FocusedItem");
		public static StringAtom PictureAlignmentName = new StringAtom("PictureAlignment");
		/// <summary>
		/// The text starts with a dot, so it is not a bare identifier like most entries.
		/// ParentMemberName and ImageStreamSuffixName also begin with a dot.
		/// </summary>
		public static StringAtom ImageMemberName = new StringAtom(".Image");
		public static StringAtom BackgroundImageName = new StringAtom("BackgroundImage");
		public static StringAtom ParentMemberName = new StringAtom(".Parent");
		public static StringAtom NumItemsName = new StringAtom("NumItems");
		public static StringAtom SmallImageListName = new StringAtom("SmallImageList");
		public static StringAtom LargeImageListName = new StringAtom("LargeImageList");
		public static StringAtom HoverSelectionName = new StringAtom("HoverSelection");
		public static StringAtom GetItemAtName = new StringAtom("GetItemAt");
		/// <summary>
		/// Holds a full enum member path, with namespace, enum type and member together. The
		/// FontStyle, ToolStripItemImageScaling, ToolStripItemDisplayStyle and TextImageRelation
		/// entries later in the table use the same form.
		/// </summary>
		public static StringAtom ColumnHeaderStyleNoneName = new StringAtom("System.Windows.Forms.ColumnHeaderStyle.None");
		public static StringAtom HeaderStyleName = new StringAtom("HeaderStyle");
		public static StringAtom HideColumnHeadersName = new StringAtom("HideColumnHeaders");
		public static StringAtom TopItemName = new StringAtom("TopItem");
		public static StringAtom FlatScrollBarName = new StringAtom("FlatScrollBar");
		public static StringAtom FindItemWithTextName = new StringAtom("FindItemWithText");
		public static StringAtom FindItemName = new StringAtom("FindItem");
		/// <summary>
		/// lvwPartial and lvwWhole sit next to the qualified ListFindItemHowConstants type name,
		/// and lvwTag, lvwSubItem and lvwText sit next to ListFindItemWhereConstants. Each group of
		/// constant names is placed beside its enum's qualified name.
		/// </summary>
		public static StringAtom LvwPartialName = new StringAtom("lvwPartial");
		public static StringAtom LvwWholeName = new StringAtom("lvwWhole");
		public static StringAtom ListFindItemHowConstantsName = new StringAtom("MSComctlLib.ListFindItemHowConstants");
		/// <summary>
		/// This is an IntegerAtom rather than a StringAtom. The literal 2L is a long, like the
		/// literals the other IntegerAtom entries are built from.
		/// </summary>
		public static IntegerAtom FindItemHowDefaultValue = new IntegerAtom(2L);
		public static StringAtom LvwTagName = new StringAtom("lvwTag");
		public static StringAtom LvwSubItemName = new StringAtom("lvwSubItem");
		public static StringAtom LvwTextName = new StringAtom("lvwText");
		public static StringAtom ListFindItemWhereConstantsName = new StringAtom("MSComctlLib.ListFindItemWhereConstants");
		public static StringAtom ColumnsName = new StringAtom("Columns");
		public static StringAtom ColumnHeaderIconsName = new StringAtom("ColumnHeaderIcons");
		public static StringAtom ColHdrIconsName = new StringAtom("ColHdrIcons");
		public static StringAtom AllowColumnReorderName = new StringAtom("AllowColumnReorder");
		public static StringAtom GridLinesName = new StringAtom("GridLines");
		public static StringAtom ListViewTypeName = new StringAtom("System.Windows.Forms.ListView");
		public static StringAtom IColumnHeaderName = new StringAtom("IColumnHeader");
		public static StringAtom ColumnHeaderTypeName = new StringAtom("System.Windows.Forms.ColumnHeader");
		public static StringAtom RemoveAtName = new StringAtom("RemoveAt");
		public static StringAtom IColumnHeadersName = new StringAtom("IColumnHeaders");
		/// <summary>
		/// The nested type is written with a dot between ListView and ColumnHeaderCollection, which
		/// is the C# source form. Reflection full names join nested types with a plus sign, so this
		/// text is not a reflection type name. Every nested type name in the table follows the same
		/// dotted form, such as ListViewItem.ListViewSubItem, ComboBox.ObjectCollection,
		/// TabControl.TabPageCollection and ImageList.ImageCollection.
		/// </summary>
		public static StringAtom ColumnHeaderCollectionTypeName = new StringAtom("System.Windows.Forms.ListView.ColumnHeaderCollection");
		public static StringAtom IListItemName = new StringAtom("IListItem");
		public static StringAtom ListViewItemTypeName = new StringAtom("System.Windows.Forms.ListViewItem");
		public static StringAtom IListItemsName = new StringAtom("IListItems");
		public static StringAtom ListViewItemCollectionTypeName = new StringAtom("System.Windows.Forms.ListView.ListViewItemCollection");
		public static StringAtom IListSubItemName = new StringAtom("IListSubItem");
		public static StringAtom ListViewSubItemTypeName = new StringAtom("System.Windows.Forms.ListViewItem.ListViewSubItem");
		public static StringAtom IListSubItemsName = new StringAtom("IListSubItems");
		public static StringAtom ListViewSubItemCollectionTypeName = new StringAtom("System.Windows.Forms.ListViewItem.ListViewSubItemCollection");
		public static StringAtom ToStringName = new StringAtom("ToString");
		public static StringAtom SelImageName = new StringAtom("SelImage");
		public static StringAtom ReferenceEqualsName = new StringAtom("ReferenceEquals");
		/// <summary>
		/// Holds lower-case object, the C# keyword form. ObjectName further down holds Object with
		/// a capital letter, and the two are separate atoms.
		/// </summary>
		public static StringAtom ObjectTypeName = new StringAtom("object");
		public static StringAtom IComboItemName = new StringAtom("IComboItem");
		public static StringAtom IComboItemsName = new StringAtom("IComboItems");
		public static StringAtom ComboBoxObjectCollectionTypeName = new StringAtom("System.Windows.Forms.ComboBox.ObjectCollection");
		public static StringAtom SelectedTextName = new StringAtom("SelectedText");
		public static StringAtom SelectionStartName = new StringAtom("SelectionStart");
		public static StringAtom SelectionLengthName = new StringAtom("SelectionLength");
		public static StringAtom SelectedItemName = new StringAtom("SelectedItem");
		public static StringAtom GetHiconName = new StringAtom("GetHicon");
		public static StringAtom BitmapTypeName = new StringAtom("System.Drawing.Bitmap");
		public static StringAtom CursorTypeName = new StringAtom("System.Windows.Forms.Cursor");
		/// <summary>
		/// Holds the two-letter text vb on its own, not a complete identifier. This differs from
		/// the full constant names elsewhere in the table, such as vbBSSolid and vbTransparent.
		/// </summary>
		public static StringAtom VbPrefixName = new StringAtom("vb");
		public static StringAtom GetImageFromCursorName = new StringAtom("GetImageFromCursor");
		public static StringAtom ImagesHelperName = new StringAtom("ImagesHelper");
		public static StringAtom ComboItemsName = new StringAtom("ComboItems");
		public static StringAtom LockedName = new StringAtom("Locked");
		public static StringAtom IndentationName = new StringAtom("Indentation");
		public static StringAtom ComboBoxTypeName = new StringAtom("System.Windows.Forms.ComboBox");
		/// <summary>
		/// Add1 keeps its numeric suffix in the text, so it differs from AddName, which holds plain
		/// Add.
		/// </summary>
		public static StringAtom Add1Name = new StringAtom("Add1");
		public static StringAtom NodesTypeName = new StringAtom("MSComctlLib.Nodes");
		public static StringAtom FindName = new StringAtom("Find");
		public static StringAtom INodesName = new StringAtom("INodes");
		public static StringAtom TreeNodeCollectionTypeName = new StringAtom("System.Windows.Forms.TreeNodeCollection");
		public static StringAtom EnsureVisibleName = new StringAtom("EnsureVisible");
		public static StringAtom CreateDragImageName = new StringAtom("CreateDragImage");
		public static StringAtom IsVisibleName = new StringAtom("IsVisible");
		public static StringAtom SelectedImageIndexName = new StringAtom("SelectedImageIndex");
		public static StringAtom TreeViewName = new StringAtom("TreeView");
		public static StringAtom IsSelectedName = new StringAtom("IsSelected");
		public static StringAtom TreeViewTopNodeName = new StringAtom("TreeView.TopNode");
		public static StringAtom PrevNodeName = new StringAtom("PrevNode");
		public static StringAtom NextNodeName = new StringAtom("NextNode");
		public static StringAtom LastSiblingName = new StringAtom("LastSibling");
		public static StringAtom ImageName = new StringAtom("Image");
		public static StringAtom FullPathName = new StringAtom("FullPath");
		public static StringAtom ForeColorName = new StringAtom("ForeColor");
		public static StringAtom FirstSiblingName = new StringAtom("FirstSibling");
		public static StringAtom ExpandedImageName = new StringAtom("ExpandedImage");
		public static StringAtom ExpandName = new StringAtom("Expand");
		public static StringAtom CollapseName = new StringAtom("Collapse");
		public static StringAtom NodeTypeName = new StringAtom("MSComctlLib.Node");
		public static StringAtom ExpandedName = new StringAtom("Expanded");
		public static StringAtom IsExpandedName = new StringAtom("IsExpanded");
		public static StringAtom GetNodeCountName = new StringAtom("GetNodeCount");
		public static StringAtom FirstNodeName = new StringAtom("FirstNode");
		public static StringAtom CheckedName = new StringAtom("Checked");
		/// <summary>
		/// The text joins a control name and a property with a dot. FontTypeName on the next line
		/// holds the full System.Drawing.Font type name instead.
		/// </summary>
		public static StringAtom TreeViewFontName = new StringAtom("TreeView.Font");
		public static StringAtom FontTypeName = new StringAtom("System.Drawing.Font");
		public static StringAtom NodeFontName = new StringAtom("NodeFont");
		/// <summary>
		/// Regular and Bold are stored as complete System.Drawing.FontStyle member paths.
		/// NodeFontStyleName holds the dotted property path NodeFont.Style.
		/// </summary>
		public static StringAtom FontStyleRegularName = new StringAtom("System.Drawing.FontStyle.Regular");
		public static StringAtom FontStyleBoldName = new StringAtom("System.Drawing.FontStyle.Bold");
		public static StringAtom NodeFontStyleName = new StringAtom("NodeFont.Style");
		public static StringAtom INodeName = new StringAtom("INode");
		public static StringAtom TreeNodeTypeName = new StringAtom("System.Windows.Forms.TreeNode");
		public static StringAtom SelectedNodeBeginEditName = new StringAtom("SelectedNode.BeginEdit");
		public static StringAtom GetNodeAtName = new StringAtom("GetNodeAt");
		public static StringAtom VisibleCountName = new StringAtom("VisibleCount");
		public static StringAtom SortedName = new StringAtom("Sorted");
		public static StringAtom SingleSelName = new StringAtom("SingleSel");
		public static StringAtom ScrollableName = new StringAtom("Scrollable");
		public static StringAtom SelectedNodeName = new StringAtom("SelectedNode");
		public static StringAtom PathSeparatorName = new StringAtom("PathSeparator");
		public static StringAtom OleDragModeName = new StringAtom("OLEDragMode");
		public static StringAtom NodesName = new StringAtom("Nodes");
		public static StringAtom ShowRootLinesName = new StringAtom("ShowRootLines");
		public static StringAtom CausesValidationName = new StringAtom("CausesValidation");
		public static StringAtom LineStyleName = new StringAtom("LineStyle");
		public static StringAtom LabelEditName = new StringAtom("LabelEdit");
		public static StringAtom HotTrackingName = new StringAtom("HotTracking");
		public static StringAtom HideSelectionName = new StringAtom("HideSelection");
		public static StringAtom FullRowSelectName = new StringAtom("FullRowSelect");
		public static StringAtom IndentName = new StringAtom("Indent");
		public static StringAtom DropHighlightName = new StringAtom("DropHighlight");
		public static StringAtom CheckBoxesName = new StringAtom("CheckBoxes");
		/// <summary>
		/// The cc- and vb-prefixed constant names here (ccFixedSingle, ccNone, cc3D, ccFlat,
		/// vbBSSolid, vbTransparent) sit alongside the names Fixed3D and None and the enum type
		/// names BorderStyleConstants and AppearanceConstants.
		/// </summary>
		public static StringAtom CcFixedSingleName = new StringAtom("ccFixedSingle");
		public static StringAtom VbBSSolidName = new StringAtom("vbBSSolid");
		public static StringAtom BorderStyleConstantsName = new StringAtom("BorderStyleConstants");
		public static StringAtom CcNoneName = new StringAtom("ccNone");
		public static StringAtom VbTransparentName = new StringAtom("vbTransparent");
		public static StringAtom Fixed3DName = new StringAtom("Fixed3D");
		public static StringAtom Cc3DName = new StringAtom("cc3D");
		public static StringAtom NoneName = new StringAtom("None");
		/// <summary>
		/// The namespace is split across two atoms. This one holds Windows.Forms with an inner dot,
		/// and SystemNamespaceName holds System alone, so neither holds System.Windows.Forms as a
		/// whole.
		/// </summary>
		public static StringAtom WindowsFormsNamespaceName = new StringAtom("Windows.Forms");
		public static StringAtom SystemNamespaceName = new StringAtom("System");
		public static StringAtom CcFlatName = new StringAtom("ccFlat");
		/// <summary>
		/// MSComctlLib here uses a capital L. MSComctllibName near the end holds the same letters
		/// with a lower-case l, so the two atoms differ only by case.
		/// </summary>
		public static StringAtom MSComctlLibName = new StringAtom("MSComctlLib");
		public static StringAtom AppearanceConstantsName = new StringAtom("AppearanceConstants");
		public static StringAtom TreeViewTypeName = new StringAtom("System.Windows.Forms.TreeView");
		/// <summary>
		/// tmpBool and tmpTab are lower-case, local-variable style names, like tempImage further
		/// down. They differ in form from the property and type names around them.
		/// </summary>
		public static StringAtom TmpBoolName = new StringAtom("tmpBool");
		public static StringAtom SelectedName = new StringAtom("Selected");
		public static StringAtom TmpTabName = new StringAtom("tmpTab");
		public static StringAtom SelectTabName = new StringAtom("SelectTab");
		public static StringAtom ImageVarTypeName = new StringAtom("ImageVarType");
		public static StringAtom TabPageHelperName = new StringAtom("TabPageHelper");
		public static StringAtom SetImageIndexName = new StringAtom("SetImageIndex");
		public static StringAtom ImageListIndexOfKeyName = new StringAtom("ImageList.Images.IndexOfKey");
		public static StringAtom TabControlName = new StringAtom("TabControl");
		public static StringAtom HighLightedName = new StringAtom("HighLighted");
		public static StringAtom ITabName = new StringAtom("ITab");
		public static StringAtom NumTabsName = new StringAtom("NumTabs");
		public static StringAtom ControlDefaultName = new StringAtom("ControlDefault");
		public static StringAtom TabPageTypeName = new StringAtom("System.Windows.Forms.TabPage");
		public static StringAtom MSComctlLibITabsName = new StringAtom("MSComctlLib.ITabs");
		public static StringAtom ITabsName = new StringAtom("ITabs");
		public static StringAtom TabPageCollectionTypeName = new StringAtom("System.Windows.Forms.TabControl.TabPageCollection");
		public static StringAtom OleDropModeName = new StringAtom("OleDropMode");
		public static StringAtom OleDragName = new StringAtom("OleDrag");
		public static StringAtom DeselectAllName = new StringAtom("DeselectAll");
		public static StringAtom TabWidthStyleConstantsName = new StringAtom("TabWidthStyleConstants");
		public static StringAtom SizeModeName = new StringAtom("SizeMode");
		public static StringAtom TabStyleName = new StringAtom("TabStyle");
		public static StringAtom TabsName = new StringAtom("Tabs");
		public static StringAtom TabPagesName = new StringAtom("TabPages");
		public static StringAtom TabMinWidthName = new StringAtom("TabMinWidth");
		public static StringAtom HeigthName = new StringAtom("Heigth");
		public static StringAtom TabStyleConstantsName = new StringAtom("TabStyleConstants");
		public static StringAtom ShowToolTipsName = new StringAtom("ShowToolTips");
		public static StringAtom SeparatorsName = new StringAtom("Separators");
		public static StringAtom TabName = new StringAtom("Tab");
		public static StringAtom SelectedTabName = new StringAtom("SelectedTab");
		public static StringAtom PlacementConstantsName = new StringAtom("PlacementConstants");
		public static StringAtom AlignmentName = new StringAtom("Alignment");
		public static StringAtom MultiSelectName = new StringAtom("MultiSelect");
		public static StringAtom MultilineName = new StringAtom("Multiline");
		public static StringAtom HWndName = new StringAtom("hWnd");
		public static StringAtom HotTrackName = new StringAtom("HotTrack");
		public static StringAtom ClientTopName = new StringAtom("ClientTop");
		public static StringAtom ClientLeftName = new StringAtom("ClientLeft");
		/// <summary>
		/// ClientSize.Width and ClientSize.Height are dotted paths, while ClientSizeName and
		/// SizeName hold the single-member forms.
		/// </summary>
		public static StringAtom ClientSizeWidthName = new StringAtom("ClientSize.Width");
		public static StringAtom SizeName = new StringAtom("Size");
		public static StringAtom ClientSizeName = new StringAtom("ClientSize");
		public static StringAtom ClientSizeHeightName = new StringAtom("ClientSize.Height");
		public static StringAtom TabControlExtensionName = new StringAtom("TabControlExtension");
		public static StringAtom TabControlTypeName = new StringAtom("System.Windows.Forms.TabControl");
		public static StringAtom ExtractIconName = new StringAtom("ExtractIcon");
		public static StringAtom CreateGraphicsName = new StringAtom("CreateGraphics");
		/// <summary>
		/// The text contains a tilde between VB and the member name, so it is not a plain .NET
		/// identifier. TwipsToPixelsYName has the same shape.
		/// </summary>
		public static StringAtom TwipsToPixelsXName = new StringAtom("VB~TwipsToPixelsX");
		public static StringAtom TwipsToPixelsYName = new StringAtom("VB~TwipsToPixelsY");
		public static StringAtom DrawName = new StringAtom("Draw");
		public static StringAtom IImagesMSComctlLibName = new StringAtom("MSComctlLib.IImages");
		public static StringAtom ListImageTypeName = new StringAtom("MSComctlLib.ListImage");
		public static StringAtom IndexOfKeyName = new StringAtom("IndexOfKey");
		public static StringAtom ImageListTypeName = new StringAtom("MSComctlLib.ImageList");
		public static StringAtom IImageName = new StringAtom("IImage");
		public static StringAtom DrawingImageTypeName = new StringAtom("System.Drawing.Image");
		public static StringAtom AddName = new StringAtom("Add");
		public static StringAtom PictureName = new StringAtom("Picture");
		public static StringAtom TempImageName = new StringAtom("tempImage");
		public static StringAtom GetImageItemName = new StringAtom("GetImageItem");
		public static StringAtom ImageListHelperName = new StringAtom("ImageListHelper");
		public static StringAtom IImagesName = new StringAtom("IImages");
		public static StringAtom ImageCollectionTypeName = new StringAtom("System.Windows.Forms.ImageList.ImageCollection");
		/// <summary>
		/// Built from the long literal 16L. This field and the other IntegerAtom fields are the
		/// only numeric entries in the table.
		/// </summary>
		public static IntegerAtom ImageListDefaultSizeValue = new IntegerAtom(16L);
		public static StringAtom DrawingSizeTypeName = new StringAtom("System.Drawing.Size");
		public static StringAtom ImageSizeName = new StringAtom("ImageSize");
		public static StringAtom RefreshName = new StringAtom("Refresh");
		public static StringAtom TransparentColorName = new StringAtom("TransparentColor");
		/// <summary>
		/// Holds a fully qualified static method path (namespace, class and method) as one string.
		/// </summary>
		public static StringAtom ColorToOleName = new StringAtom("System.Drawing.ColorTranslator.ToOle");
		public static StringAtom OverlayName = new StringAtom("Overlay");
		public static StringAtom HImageListName = new StringAtom("hImageList");
		public static StringAtom UseMaskColorName = new StringAtom("UseMaskColor");
		public static StringAtom ObjectName = new StringAtom("Object");
		public static StringAtom ImageListStreamerTypeName = new StringAtom("System.Windows.Forms.ImageListStreamer");
		/// <summary>
		/// Another entry whose text starts with a dot. ImageStreamName a few lines down holds
		/// ImageStream without the dot.
		/// </summary>
		public static StringAtom ImageStreamSuffixName = new StringAtom(".ImageStream");
		/// <summary>
		/// The text contains a hyphen and ends in an exclamation mark, so unlike its neighbours it
		/// cannot be a .NET member or type name.
		/// </summary>
		public static StringAtom MatchCaseName = new StringAtom("match-case!");
		public static StringAtom GetObjectName = new StringAtom("GetObject");
		public static StringAtom ResourcesName = new StringAtom("resources");
		public static StringAtom ImageStreamName = new StringAtom("ImageStream");
		public static StringAtom LocationName = new StringAtom("Location");
		public static StringAtom ImagesName = new StringAtom("Images");
		/// <summary>
		/// The only CharacterAtom in the table. It wraps the single character underscore rather
		/// than a string.
		/// </summary>
		public static CharacterAtom UnderscoreChar = new CharacterAtom('_');
		public static StringAtom SetKeyNameName = new StringAtom("SetKeyName");
		public static StringAtom KeyName = new StringAtom("Key");
		public static StringAtom KeysName = new StringAtom("Keys");
		public static StringAtom ListImagesName = new StringAtom("ListImages");
		public static StringAtom MSComctlLibListImagesName = new StringAtom("MSComctlLib.ListImages");
		public static StringAtom ControlsName = new StringAtom("Controls");
		public static StringAtom BackColorName = new StringAtom("BackColor");
		/// <summary>
		/// Paired with ImageListTypeName, which holds MSComctlLib.ImageList, while this entry holds
		/// System.Windows.Forms.ImageList. The Full suffix is the only difference between the two
		/// field names.
		/// </summary>
		public static StringAtom ImageListTypeNameFull = new StringAtom("System.Windows.Forms.ImageList");
		/// <summary>
		/// ButtonMenus appears three ways: the qualified MSComctlLib.ButtonMenus, the
		/// interface-style IButtonMenus and plain ButtonMenus further down. IButtonMenu likewise
		/// has both a qualified form, MSComctlLib.IButtonMenu, and a bare one.
		/// </summary>
		public static StringAtom MSComctlLibButtonMenusName = new StringAtom("MSComctlLib.ButtonMenus");
		public static StringAtom IButtonMenusName = new StringAtom("IButtonMenus");
		public static StringAtom ParentName = new StringAtom("Parent");
		public static StringAtom IButtonMenuTypeName = new StringAtom("MSComctlLib.IButtonMenu");
		public static StringAtom IndexName = new StringAtom("Index");
		public static StringAtom ControlName = new StringAtom("Control");
		public static StringAtom ToolBarTypeName = new StringAtom("System.Windows.Forms.ToolBar");
		public static StringAtom IButtonMenuName = new StringAtom("IButtonMenu");
		public static StringAtom ToolStripMenuItemTypeName = new StringAtom("System.Windows.Forms.ToolStripMenuItem");
		public static StringAtom ImageScalingNoneName = new StringAtom("System.Windows.Forms.ToolStripItemImageScaling.None");
		public static StringAtom ImageScalingName = new StringAtom("ImageScaling");
		public static StringAtom ImageAndTextDisplayStyleName = new StringAtom("System.Windows.Forms.ToolStripItemDisplayStyle.ImageAndText");
		public static StringAtom DisplayStyleName = new StringAtom("DisplayStyle");
		public static StringAtom ButtonMenuTypeName = new StringAtom("MSComctlLib.ButtonMenu");
		public static StringAtom ButtonMenusName = new StringAtom("ButtonMenus");
		public static StringAtom DropDownItemsName = new StringAtom("DropDownItems");
		public static StringAtom ToolStripSplitButtonTypeName = new StringAtom("System.Windows.Forms.ToolStripSplitButton");
		public static StringAtom WidthName = new StringAtom("Width");
		public static StringAtom CheckStateName = new StringAtom("CheckState");
		public static StringAtom ToolStripButtonTypeName = new StringAtom("System.Windows.Forms.ToolStripButton");
		public static StringAtom CTypeName = new StringAtom("CType");
		public static StringAtom TopName = new StringAtom("Top");
		public static StringAtom ToolTipTextName = new StringAtom("ToolTipText");
		public static StringAtom ImageAboveTextName = new StringAtom("System.Windows.Forms.TextImageRelation.ImageAboveText");
		public static StringAtom TextImageRelationName = new StringAtom("TextImageRelation");
		public static StringAtom MixedStateName = new StringAtom("MixedState");
		public static StringAtom LeftName = new StringAtom("Left");
		public static StringAtom IndexOfName = new StringAtom("IndexOf");
		public static StringAtom OwnerName = new StringAtom("Owner");
		public static StringAtom ImageKeyName = new StringAtom("ImageKey");
		public static StringAtom ImageIndexName = new StringAtom("ImageIndex");
		public static StringAtom HeightName = new StringAtom("Height");
		public static StringAtom EnabledName = new StringAtom("Enabled");
		/// <summary>
		/// Built from the long literal -1L, the only negative value among the IntegerAtom fields.
		/// </summary>
		public static IntegerAtom NoneIndexValue = new IntegerAtom(-1L);
		public static StringAtom MSComctlLibButtonTypeName = new StringAtom("MSComctlLib.Button");
		public static StringAtom DescriptionName = new StringAtom("Description");
		public static StringAtom CheckOnClickName = new StringAtom("CheckOnClick");
		/// <summary>
		/// Holds the leading-underscore form with an _Intrinsic suffix. VbControlExtenderName near
		/// the end holds VbControlExtender alone.
		/// </summary>
		public static StringAtom VbControlExtenderIntrinsicName = new StringAtom("_VbControlExtender_Intrinsic");
		public static StringAtom ToolStripItemTypeName = new StringAtom("System.Windows.Forms.ToolStripItem");
		public static StringAtom TagName = new StringAtom("Tag");
		public static StringAtom CaptionName = new StringAtom("Caption");
		public static StringAtom IButtonName = new StringAtom("IButton");
		public static StringAtom ButtonName = new StringAtom("Button");
		public static StringAtom CountName = new StringAtom("Count");
		public static StringAtom ClearName = new StringAtom("Clear");
		public static StringAtom TextName = new StringAtom("Text");
		public static StringAtom NameName = new StringAtom("Name");
		/// <summary>
		/// MSComctlLib.IButtons and IButtonsName hold the qualified and unqualified forms of one
		/// interface-style name. The first has the prefix in its text and the second does not.
		/// </summary>
		public static StringAtom MSComctlLibIButtonsName = new StringAtom("MSComctlLib.IButtons");
		public static StringAtom ItemName = new StringAtom("Item");
		/// <summary>
		/// DEFAULTPROPERTIES is entirely upper case, as are TYPEMAPS, INHERITANCE and
		/// ACTIVEXTOINTRINSIC further down. None of them has a mixed-case counterpart in the table.
		/// </summary>
		public static StringAtom DefaultPropertiesName = new StringAtom("DEFAULTPROPERTIES");
		public static StringAtom IButtonsName = new StringAtom("IButtons");
		public static StringAtom MSComctllibName = new StringAtom("MSComctllib");
		public static StringAtom ToolStripItemCollectionTypeName = new StringAtom("System.Windows.Forms.ToolStripItemCollection");
		public static StringAtom CanOverflowName = new StringAtom("CanOverflow");
		public static StringAtom VisibleName = new StringAtom("Visible");
		/// <summary>
		/// ZeroValue and OneValue wrap the long literals 0L and 1L. Like every IntegerAtom here,
		/// they are shared instances, so each reader gets the same object.
		/// </summary>
		public static IntegerAtom ZeroValue = new IntegerAtom(0L);
		public static IntegerAtom OneValue = new IntegerAtom(1L);
		public static StringAtom TextAlignmentName = new StringAtom("TextAlignment");
		public static StringAtom StyleName = new StringAtom("Style");
		public static StringAtom ShowItemToolTipsName = new StringAtom("ShowItemToolTips");
		/// <summary>
		/// SaveToolbar and SaveToolBar, and RestoreToolbar and RestoreToolBar, are pairs that
		/// differ only in the case of one letter. Each spelling has its own atom.
		/// </summary>
		public static StringAtom SaveToolbarName = new StringAtom("SaveToolbar");
		public static StringAtom SaveToolBarName = new StringAtom("SaveToolBar");
		public static StringAtom RestoreToolbarName = new StringAtom("RestoreToolbar");
		public static StringAtom RestoreToolBarName = new StringAtom("RestoreToolBar");
		public static StringAtom FindFormName = new StringAtom("FindForm");
		/// <summary>
		/// OLEDropMode here and OleDropMode earlier differ only by case, as do OLEDrag and OleDrag.
		/// OLEDragMode appears only in its upper-case form.
		/// </summary>
		public static StringAtom OleDropModeNameAlt = new StringAtom("OLEDropMode");
		public static StringAtom OleDragAltName = new StringAtom("OLEDrag");
		public static StringAtom NegotiateName = new StringAtom("Negotiate");
		public static StringAtom CursorName = new StringAtom("Cursor");
		public static StringAtom MouseIconName = new StringAtom("MouseIcon");
		public static StringAtom ImageListName = new StringAtom("ImageList");
		/// <summary>
		/// Stores a property name followed by a method name as one dotted path.
		/// </summary>
		public static StringAtom HandleToInt32Name = new StringAtom("Handle.ToInt32");
		public static StringAtom HotImageListName = new StringAtom("HotImageList");
		public static StringAtom HelpFileName = new StringAtom("HelpFile");
		public static StringAtom HelpContextIdName = new StringAtom("HelpContextID");
		public static StringAtom DisabledImageListName = new StringAtom("DisabledImageList");
		public static StringAtom CustomizeName = new StringAtom("Customize");
		public static StringAtom ButtonWidthName = new StringAtom("ButtonWidth");
		public static StringAtom ItemsName = new StringAtom("Items");
		public static StringAtom ButtonHeightName = new StringAtom("ButtonHeight");
		public static StringAtom BorderStyleName = new StringAtom("BorderStyle");
		public static StringAtom AllowCustomizeName = new StringAtom("AllowCustomize");
		public static StringAtom AppearanceName = new StringAtom("Appearance");
		public static StringAtom AboutBoxName = new StringAtom("AboutBox");
		public static StringAtom TypeMapsName = new StringAtom("TYPEMAPS");
		public static StringAtom VbControlExtenderName = new StringAtom("VbControlExtender");
		public static StringAtom InheritanceName = new StringAtom("INHERITANCE");
		public static StringAtom ToolStripTypeName = new StringAtom("System.Windows.Forms.ToolStrip");
		public static StringAtom ActiveXToIntrinsicName = new StringAtom("ACTIVEXTOINTRINSIC");
		/// <summary>
		/// The last field initialized in textual order. Like the others, it is public, static and
		/// not readonly, so a reassignment is seen by every reader.
		/// </summary>
		public static StringAtom EmptyStringValue = new StringAtom("");
	}
}
