/*
 * Holds process-wide shared values as public static fields on one class, with no methods of its
 * own. The Compound fields all start as null and are only storage slots that outside code can read
 * and assign. The StringAtom and IntegerAtom fields are each built once, when the type's static
 * fields are first initialized, from literal text or long values: member names, fully qualified
 * DevExpress type and enum names, and a few odd tokens. All fields are public and not readonly, so
 * any writer changes what every later reader sees, and the class adds no locking around them.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser;


namespace Zenletia.VBUpgrade.Maps.DevExpressBars
{
	
	/// <summary>
	/// Serializable only affects instances, and the binary formatters write instance fields, never
	/// static ones. This class declares no instance fields, so a serialized instance carries none
	/// of the cached compounds or atoms below. The class is not static and gets the implicit public
	/// parameterless constructor, but an instance gives access to nothing that the type name alone
	/// does not.
	/// </summary>
	[Serializable()]
	public class BarMappingCache
	{
		
		/// <summary>
		/// These 192 Compound fields, running down to CachedCompound143, all start as null. Nothing
		/// in this class assigns them afterwards, so each stays null until code outside the class
		/// stores a value, and a reader must treat null as "not yet set". The numeric suffixes are
		/// not in sorted order and there is no lookup from number to field, so each slot is reached
		/// only by its exact name.
		/// </summary>
		static public Compound CachedCompound11971 = null;
		static public Compound CachedCompound11969 = null;
		static public Compound CachedCompound11967 = null;
		static public Compound CachedCompound1948 = null;
		static public Compound CachedCompound1946 = null;
		static public Compound CachedCompound1944 = null;
		/// <summary>
		/// CachedCompound1904 and CachedCompound904 further down are distinct fields whose names
		/// differ only by a leading digit. Writing one never affects the other, so a change must
		/// use the exact spelling.
		/// </summary>
		static public Compound CachedCompound1904 = null;
		/// <summary>
		/// CachedCompound11887 here, CachedCompound1886 below and CachedCompound1887 later in the
		/// list are three separate slots with near-identical names. Match the digits exactly when
		/// reading or assigning.
		/// </summary>
		static public Compound CachedCompound11887 = null;
		static public Compound CachedCompound1886 = null;
		/// <summary>
		/// CachedCompound11861 and the later CachedCompound1861 are also separate fields. Assigning
		/// one leaves the other null.
		/// </summary>
		static public Compound CachedCompound11861 = null;
		static public Compound CachedCompound1856 = null;
		static public Compound CachedCompound1844 = null;
		static public Compound CachedCompound11843 = null;
		static public Compound CachedCompound11841 = null;
		static public Compound CachedCompound11839 = null;
		static public Compound CachedCompound11837 = null;
		static public Compound CachedCompound11835 = null;
		static public Compound CachedCompound11833 = null;
		static public Compound CachedCompound11829 = null;
		static public Compound CachedCompound1824 = null;
		static public Compound CachedCompound1822 = null;
		static public Compound CachedCompound11807 = null;
		static public Compound CachedCompound11805 = null;
		static public Compound CachedCompound11803 = null;
		static public Compound CachedCompound11763 = null;
		static public Compound CachedCompound11761 = null;
		static public Compound CachedCompound1714 = null;
		static public Compound CachedCompound1712 = null;
		static public Compound CachedCompound1672 = null;
		static public Compound CachedCompound11669 = null;
		static public Compound CachedCompound11667 = null;
		static public Compound CachedCompound11647 = null;
		static public Compound CachedCompound11645 = null;
		static public Compound CachedCompound11599 = null;
		static public Compound CachedCompound11597 = null;
		static public Compound CachedCompound11555 = null;
		static public Compound CachedCompound11535 = null;
		static public Compound CachedCompound11523 = null;
		static public Compound CachedCompound1522 = null;
		static public Compound CachedCompound11509 = null;
		static public Compound CachedCompound11507 = null;
		static public Compound CachedCompound1466 = null;
		static public Compound CachedCompound11457 = null;
		static public Compound CachedCompound11455 = null;
		static public Compound CachedCompound11453 = null;
		static public Compound CachedCompound11451 = null;
		static public Compound CachedCompound1434 = null;
		static public Compound CachedCompound1412 = null;
		static public Compound CachedCompound1410 = null;
		static public Compound CachedCompound1370 = null;
		static public Compound CachedCompound11329 = null;
		static public Compound CachedCompound1324 = null;
		static public Compound CachedCompound11319 = null;
		static public Compound CachedCompound11315 = null;
		static public Compound CachedCompound1310 = null;
		static public Compound CachedCompound1288 = null;
		static public Compound CachedCompound11285 = null;
		static public Compound CachedCompound1274 = null;
		static public Compound CachedCompound1256 = null;
		static public Compound CachedCompound11255 = null;
		static public Compound CachedCompound1254 = null;
		static public Compound CachedCompound1242 = null;
		static public Compound CachedCompound1240 = null;
		static public Compound CachedCompound11227 = null;
		static public Compound CachedCompound11225 = null;
		static public Compound CachedCompound11221 = null;
		static public Compound CachedCompound11217 = null;
		static public Compound CachedCompound11213 = null;
		static public Compound CachedCompound1210 = null;
		static public Compound CachedCompound11197 = null;
		static public Compound CachedCompound1188 = null;
		static public Compound CachedCompound11185 = null;
		static public Compound CachedCompound1168 = null;
		static public Compound CachedCompound1162 = null;
		static public Compound CachedCompound11119 = null;
		static public Compound CachedCompound1104 = null;
		static public Compound CachedCompound1102 = null;
		static public Compound CachedCompound11095 = null;
		static public Compound CachedCompound11093 = null;
		static public Compound CachedCompound11073 = null;
		static public Compound CachedCompound1070 = null;
		static public Compound CachedCompound11065 = null;
		static public Compound CachedCompound11063 = null;
		static public Compound CachedCompound11049 = null;
		static public Compound CachedCompound1034 = null;
		static public Compound CachedCompound1022 = null;
		static public Compound CachedCompound1010 = null;
		static public Compound CachedCompound1008 = null;
		static public Compound CachedCompound1006 = null;
		static public Compound CachedCompound1004 = null;
		static public Compound CachedCompound1993 = null;
		static public Compound CachedCompound1991 = null;
		static public Compound CachedCompound1969 = null;
		static public Compound CachedCompound1967 = null;
		static public Compound CachedCompound1965 = null;
		static public Compound CachedCompound1925 = null;
		/// <summary>
		/// Unrelated to CachedCompound1904 above despite the shared digits. It starts null like the
		/// rest.
		/// </summary>
		static public Compound CachedCompound904 = null;
		static public Compound CachedCompound1901 = null;
		static public Compound CachedCompound900 = null;
		static public Compound CachedCompound896 = null;
		static public Compound CachedCompound894 = null;
		static public Compound CachedCompound890 = null;
		static public Compound CachedCompound1887 = null;
		static public Compound CachedCompound1861 = null;
		static public Compound CachedCompound1857 = null;
		static public Compound CachedCompound1845 = null;
		static public Compound CachedCompound1843 = null;
		static public Compound CachedCompound1841 = null;
		static public Compound CachedCompound1801 = null;
		static public Compound CachedCompound762 = null;
		static public Compound CachedCompound758 = null;
		static public Compound CachedCompound1753 = null;
		static public Compound CachedCompound748 = null;
		static public Compound CachedCompound1743 = null;
		static public Compound CachedCompound1739 = null;
		static public Compound CachedCompound1717 = null;
		static public Compound CachedCompound1703 = null;
		static public Compound CachedCompound1701 = null;
		static public Compound CachedCompound1661 = null;
		static public Compound CachedCompound648 = null;
		static public Compound CachedCompound626 = null;
		static public Compound CachedCompound1625 = null;
		static public Compound CachedCompound622 = null;
		static public Compound CachedCompound1621 = null;
		static public Compound CachedCompound1619 = null;
		static public Compound CachedCompound1617 = null;
		static public Compound CachedCompound616 = null;
		static public Compound CachedCompound614 = null;
		static public Compound CachedCompound1613 = null;
		static public Compound CachedCompound602 = null;
		static public Compound CachedCompound600 = null;
		static public Compound CachedCompound560 = null;
		static public Compound CachedCompound548 = null;
		static public Compound CachedCompound1547 = null;
		static public Compound CachedCompound546 = null;
		static public Compound CachedCompound1545 = null;
		static public Compound CachedCompound534 = null;
		static public Compound CachedCompound532 = null;
		static public Compound CachedCompound492 = null;
		static public Compound CachedCompound1487 = null;
		static public Compound CachedCompound482 = null;
		static public Compound CachedCompound1477 = null;
		static public Compound CachedCompound472 = null;
		static public Compound CachedCompound1455 = null;
		static public Compound CachedCompound424 = null;
		static public Compound CachedCompound408 = null;
		static public Compound CachedCompound398 = null;
		static public Compound CachedCompound380 = null;
		static public Compound CachedCompound366 = null;
		static public Compound CachedCompound364 = null;
		static public Compound CachedCompound362 = null;
		static public Compound CachedCompound350 = null;
		static public Compound CachedCompound348 = null;
		static public Compound CachedCompound346 = null;
		static public Compound CachedCompound1307 = null;
		static public Compound CachedCompound304 = null;
		static public Compound CachedCompound274 = null;
		static public Compound CachedCompound268 = null;
		static public Compound CachedCompound266 = null;
		static public Compound CachedCompound262 = null;
		static public Compound CachedCompound258 = null;
		static public Compound CachedCompound254 = null;
		static public Compound CachedCompound224 = null;
		static public Compound CachedCompound1211 = null;
		static public Compound CachedCompound1209 = null;
		static public Compound CachedCompound1205 = null;
		static public Compound CachedCompound1159 = null;
		static public Compound CachedCompound1153 = null;
		static public Compound CachedCompound148 = null;
		static public Compound CachedCompound1143 = null;
		static public Compound CachedCompound138 = null;
		static public Compound CachedCompound1133 = null;
		static public Compound CachedCompound132 = null;
		static public Compound CachedCompound1127 = null;
		static public Compound CachedCompound122 = null;
		static public Compound CachedCompound1117 = null;
		static public Compound CachedCompound112 = null;
		static public Compound CachedCompound1107 = null;
		static public Compound CachedCompound102 = null;
		static public Compound CachedCompound197 = null;
		static public Compound CachedCompound96 = null;
		static public Compound CachedCompound88 = null;
		static public Compound CachedCompound183 = null;
		static public Compound CachedCompound78 = null;
		static public Compound CachedCompound173 = null;
		static public Compound CachedCompound68 = null;
		static public Compound CachedCompound167 = null;
		static public Compound CachedCompound62 = null;
		static public Compound CachedCompound157 = null;
		static public Compound CachedCompound52 = null;
		static public Compound CachedCompound46 = null;
		/// <summary>
		/// Last of the Compound slots. The atom fields start here and, unlike the slots, are all
		/// built during static initialization.
		/// </summary>
		static public Compound CachedCompound143 = null;
		/// <summary>
		/// From here on each field holds one atom built by a static initializer. Because the class
		/// has no explicit static constructor, the runtime may run these initializers any time
		/// before the first static field access, in the order they are written. If any StringAtom
		/// or IntegerAtom constructor throws, every later access to this type's statics fails with
		/// TypeInitializationException for the rest of the AppDomain. Each atom object is shared by
		/// every reader, and because the fields are not readonly, reassigning one affects every
		/// later user.
		/// </summary>
		static public StringAtom ValueText = new StringAtom("Value");
		/// <summary>
		/// Holds the source text of the expression System.String.Empty, not an empty string. It is
		/// a separate object from BlankText at the end of the class, and the two are not
		/// interchangeable.
		/// </summary>
		static public StringAtom EmptyStringText = new StringAtom("System.String.Empty");
		static public StringAtom IsExistText = new StringAtom("IsExist");
		static public StringAtom NewIndexText = new StringAtom("NewIndex");
		static public StringAtom ComboText = new StringAtom("Combo");
		static public StringAtom ButtonPredefinesText = new StringAtom("ButtonPredefines");
		static public StringAtom ControlsText = new StringAtom("Controls");
		static public StringAtom XtraEditorsText = new StringAtom("XtraEditors");
		static public StringAtom DevExpressNamespaceText = new StringAtom("DevExpress");
		/// <summary>
		/// The DevExpress names in this class are plain string literals, not type references. The
		/// compiler does not check them and no DevExpress assembly is needed to build this file, so
		/// a misspelling only shows up where the text is later used.
		/// </summary>
		static public StringAtom EditorButtonTypeName = new StringAtom("DevExpress.XtraEditors.Controls.EditorButton");
		static public StringAtom AddRangeText = new StringAtom("AddRange");
		static public StringAtom ButtonsText = new StringAtom("Buttons");
		static public StringAtom RepositoryComboBoxTypeName = new StringAtom("DevExpress.XtraEditors.Repository.RepositoryItemComboBox");
		/// <summary>
		/// The fakeType_ part is written into the literal exactly as shown. It is not a real member
		/// of the namespace prefix, so any code that compares this text needs this spelling.
		/// </summary>
		static public StringAtom SeparatorToolTypeName = new StringAtom("DevExpress.XtraBars.fakeType_SeparatorTool");
		static public StringAtom BarStaticItemTypeName = new StringAtom("DevExpress.XtraBars.BarStaticItem");
		static public StringAtom EditText = new StringAtom("Edit");
		static public StringAtom AutoHeightText = new StringAtom("AutoHeight");
		static public StringAtom RepositoryTextEditTypeName = new StringAtom("DevExpress.XtraEditors.Repository.RepositoryItemTextEdit");
		/// <summary>
		/// The alias text starts with an underscore, unlike RepositoryTextEditTypeName above, which
		/// holds the full type name. These are two separate atoms, and renaming one does not change
		/// the other.
		/// </summary>
		static public StringAtom RepositoryTextEditAliasName = new StringAtom("_RepositoryItemTextEdit");
		static public StringAtom BarEditItemTypeName = new StringAtom("DevExpress.XtraBars.BarEditItem");
		/// <summary>
		/// Unlike SeparatorToolTypeName, StatusBarTypeName and MenuBarTypeName, this fakeType_ name
		/// has no DevExpress.XtraBars prefix.
		/// </summary>
		static public StringAtom PopupBandTypeName = new StringAtom("fakeType_PopupBand");
		static public StringAtom AllowDrawArrowText = new StringAtom("AllowDrawArrow");
		static public StringAtom ActAsDropDownText = new StringAtom("ActAsDropDown");
		static public StringAtom DropDownButtonStyleName = new StringAtom("DevExpress.XtraBars.BarButtonStyle.DropDown");
		static public StringAtom ButtonStyleText = new StringAtom("ButtonStyle");
		static public StringAtom BarButtonItemTypeName = new StringAtom("DevExpress.XtraBars.BarButtonItem");
		static public StringAtom StdPictureText = new StringAtom("StdPicture");
		static public StringAtom TopText = new StringAtom("Top");
		static public StringAtom TextText = new StringAtom("Text");
		static public StringAtom LeftText = new StringAtom("Left");
		static public StringAtom CaptionPositionText = new StringAtom("CaptionPosition");
		/// <summary>
		/// The exclamation mark and hyphen are part of the stored text, so a lookup that compares
		/// text must match "match-case!" exactly.
		/// </summary>
		static public StringAtom MatchCaseText = new StringAtom("match-case!");
		/// <summary>
		/// Each of the two visibility names is its enum type path,
		/// DevExpress.XtraBars.BarItemVisibility, plus a member. There is no separate atom for the
		/// type path itself, unlike the enum groups near the end of the class.
		/// </summary>
		static public StringAtom VisibilityNeverName = new StringAtom("DevExpress.XtraBars.BarItemVisibility.Never");
		static public StringAtom VisibilityAlwaysName = new StringAtom("DevExpress.XtraBars.BarItemVisibility.Always");
		static public StringAtom VisibilityText = new StringAtom("Visibility");
		static public StringAtom ToolTipTextText = new StringAtom("ToolTipText");
		static public StringAtom SuperToolTipTypeName = new StringAtom("DevExpress.Utils.SuperToolTip");
		/// <summary>
		/// Alias counterpart of SuperToolTipTypeName above, following the same leading-underscore
		/// pattern as RepositoryTextEditAliasName.
		/// </summary>
		static public StringAtom SuperToolTipAliasName = new StringAtom("_SuperToolTip");
		static public StringAtom ItemsText = new StringAtom("Items");
		static public StringAtom ToStringText = new StringAtom("ToString");
		static public StringAtom SuperTipText = new StringAtom("SuperTip");
		static public StringAtom ToolStylesText = new StringAtom("ToolStyles");
		/// <summary>
		/// The ddS text keys and integer atoms below are declared in adjacent pairs:
		/// CheckedIconTextKey next to 4, IconTextKey next to 3 and IconKey next to 2. TextKey has
		/// no integer atom declared next to it. The pairing exists only in the source order, and
		/// nothing here links a key to its value.
		/// </summary>
		static public StringAtom CheckedIconTextKey = new StringAtom("ddSCheckedIconText");
		/// <summary>
		/// The L suffix makes the literal a long (Int64), so this calls the IntegerAtom constructor
		/// that takes a long.
		/// </summary>
		static public IntegerAtom CheckedIconTextValue = new IntegerAtom(4L);
		static public StringAtom IconTextKey = new StringAtom("ddSIconText");
		static public IntegerAtom IconTextValue = new IntegerAtom(3L);
		static public StringAtom IconKey = new StringAtom("ddSIcon");
		static public IntegerAtom IconValue = new IntegerAtom(2L);
		/// <summary>
		/// TextKey is the only ddS key in this run without an adjacent IntegerAtom.
		/// StandardStyleText follows it as another ddS-prefixed atom, also with no value.
		/// </summary>
		static public StringAtom TextKey = new StringAtom("ddSText");
		static public StringAtom StandardStyleText = new StringAtom("ddSStandard");
		/// <summary>
		/// PaintStyle is kept as member text. The full enum names for BarItemPaintStyle are
		/// declared separately near the end of the class.
		/// </summary>
		static public StringAtom PaintStyleText = new StringAtom("PaintStyle");
		/// <summary>
		/// Like WhereText, FirstText, CountText and SystemLinqNamespaceText further down, this
		/// holds the LINQ member name as text only. Nothing here imports or calls System.Linq.
		/// </summary>
		static public StringAtom FirstOrDefaultText = new StringAtom("FirstOrDefault");
		static public StringAtom BarShortcutTypeName = new StringAtom("DevExpress.XtraBars.BarShortcut");
		static public StringAtom ItemShortcutText = new StringAtom("ItemShortcut");
		static public StringAtom DefaultDatabaseText = new StringAtom("DefaultDatabase");
		static public StringAtom GlyphText = new StringAtom("Glyph");
		static public StringAtom IdText = new StringAtom("Id");
		static public StringAtom WidthText = new StringAtom("Width");
		/// <summary>
		/// Type names from System.Drawing and System are stored as text in the same way as the
		/// DevExpress ones, with no reference to those types.
		/// </summary>
		static public StringAtom SystemDrawingSizeTypeName = new StringAtom("System.Drawing.Size");
		static public StringAtom HeightText = new StringAtom("Height");
		static public StringAtom EnabledText = new StringAtom("Enabled");
		static public StringAtom DescriptionText = new StringAtom("Description");
		static public StringAtom GuidTypeName = new StringAtom("System.Guid");
		static public StringAtom CategoryGuidText = new StringAtom("CategoryGuid");
		static public StringAtom CategoriesText = new StringAtom("Categories");
		static public StringAtom CategoryText = new StringAtom("Category");
		static public StringAtom ToolAlignmentTypesText = new StringAtom("ToolAlignmentTypes");
		static public StringAtom AlignmentText = new StringAtom("Alignment");
		static public StringAtom SystemDrawingImageTypeName = new StringAtom("System.Drawing.Image");
		static public StringAtom GetObjectText = new StringAtom("GetObject");
		/// <summary>
		/// Stored in lower case, as are PictureText, ItemLinkText and BarText. Any case-sensitive
		/// comparison depends on this exact casing.
		/// </summary>
		static public StringAtom ResourcesText = new StringAtom("resources");
		static public StringAtom CTypeText = new StringAtom("CType");
		static public StringAtom ImageText = new StringAtom("Image");
		static public StringAtom ImageOptionsText = new StringAtom("ImageOptions");
		static public StringAtom BarItemTypeName = new StringAtom("DevExpress.XtraBars.BarItem");
		/// <summary>
		/// A single atom whose text is a dotted two-part path, "Item.Name". It is distinct from
		/// ItemText and NameText, which hold the parts on their own.
		/// </summary>
		static public StringAtom ItemNameText = new StringAtom("Item.Name");
		static public StringAtom ItemLinkText = new StringAtom("itemLink");
		static public StringAtom ItemText = new StringAtom("Item");
		static public StringAtom InsertText = new StringAtom("Insert");
		static public StringAtom BarItemLinkCollectionTypeName = new StringAtom("DevExpress.XtraBars.BarItemLinkCollection");
		static public StringAtom DockLineText = new StringAtom("DockLine");
		static public StringAtom DockingOffsetText = new StringAtom("DockingOffset");
		static public StringAtom DockingAreaText = new StringAtom("DockingArea");
		static public StringAtom TagVariantText = new StringAtom("TagVariant");
		static public StringAtom ManagerText = new StringAtom("Manager");
		static public StringAtom MenuCaptionText = new StringAtom("MenuCaption");
		static public StringAtom NameText = new StringAtom("Name");
		static public StringAtom ShowCaptionText = new StringAtom("ShowCaption");
		static public StringAtom PopupMenuTypeName = new StringAtom("DevExpress.XtraBars.PopupMenu");
		/// <summary>
		/// The ddDA-prefixed text sits beside the DevExpress enum name CanDockStyleBottomName that
		/// follows it. The two are separate atoms, and nothing here connects them.
		/// </summary>
		static public StringAtom DockAreaBottomName = new StringAtom("ddDABottom");
		static public StringAtom CanDockStyleBottomName = new StringAtom("DevExpress.XtraBars.BarCanDockStyle.Bottom");
		static public StringAtom CanDockStyleText = new StringAtom("CanDockStyle");
		static public StringAtom DrawDragBorderText = new StringAtom("DrawDragBorder");
		/// <summary>
		/// Another fakeType_ name, with the DevExpress.XtraBars prefix like SeparatorToolTypeName.
		/// </summary>
		static public StringAtom StatusBarTypeName = new StringAtom("DevExpress.XtraBars.fakeType_StatusBar");
		static public StringAtom DisplayMoreToolsButtonText = new StringAtom("DisplayMoreToolsButton");
		static public StringAtom MenuBarTypeName = new StringAtom("DevExpress.XtraBars.fakeType_MenuBar");
		static public StringAtom SizeText = new StringAtom("Size");
		static public StringAtom RefreshText = new StringAtom("Refresh");
		static public StringAtom PictureText = new StringAtom("picture");
		static public StringAtom LocationText = new StringAtom("Location");
		static public StringAtom CaptionText = new StringAtom("Caption");
		static public StringAtom VisibleText = new StringAtom("Visible");
		static public StringAtom ToolsText = new StringAtom("Tools");
		static public StringAtom ItemLinksText = new StringAtom("ItemLinks");
		static public StringAtom TagText = new StringAtom("Tag");
		static public StringAtom DropDownControlText = new StringAtom("DropDownControl");
		/// <summary>
		/// Built from the long literal 1L. ZeroValue below is built the same way from 0L. They are
		/// shared objects, so reassigning either field changes the value every reader sees.
		/// </summary>
		static public IntegerAtom OneValue = new IntegerAtom(1L);
		static public StringAtom DockRowText = new StringAtom("DockRow");
		static public StringAtom OffsetText = new StringAtom("Offset");
		static public StringAtom DockingAreaTypesText = new StringAtom("DockingAreaTypes");
		static public StringAtom DockStyleText = new StringAtom("DockStyle");
		static public StringAtom AllowQuickCustomizationText = new StringAtom("AllowQuickCustomization");
		/// <summary>
		/// Sits between DockRow/DockStyle text and DockCol/UseWholeRow text in declaration order.
		/// That order implies no link between the atoms.
		/// </summary>
		static public IntegerAtom ZeroValue = new IntegerAtom(0L);
		static public StringAtom DockColText = new StringAtom("DockCol");
		static public StringAtom UseWholeRowText = new StringAtom("UseWholeRow");
		static public StringAtom OptionsBarText = new StringAtom("OptionsBar");
		static public StringAtom BarTypeName = new StringAtom("DevExpress.XtraBars.Bar");
		static public StringAtom AddText = new StringAtom("Add");
		static public StringAtom BandsText = new StringAtom("Bands");
		static public StringAtom FirstText = new StringAtom("First");
		/// <summary>
		/// A one-character atom holding an underscore. Its text matches the first character of the
		/// _RepositoryItemTextEdit, _SuperToolTip and _VbControlExtender_Intrinsic atoms.
		/// </summary>
		static public StringAtom UnderscoreText = new StringAtom("_");
		static public StringAtom EndsWithText = new StringAtom("EndsWith");
		static public StringAtom BarNameText = new StringAtom("BarName");
		static public StringAtom WhereText = new StringAtom("Where");
		static public StringAtom BarText = new StringAtom("bar");
		static public StringAtom SystemLinqNamespaceText = new StringAtom("System.Linq");
		static public StringAtom ClearText = new StringAtom("Clear");
		static public StringAtom CountText = new StringAtom("Count");
		/// <summary>
		/// Starts with an underscore and holds a second underscore in the middle. The text is
		/// stored exactly as written.
		/// </summary>
		static public StringAtom VbControlExtenderIntrinsicText = new StringAtom("_VbControlExtender_Intrinsic");
		/// <summary>
		/// Stored in upper case, like ClassNotSupportedText, TypeMapsText and
		/// ActiveXToIntrinsicText below. Case-sensitive comparisons depend on this exact spelling.
		/// </summary>
		static public StringAtom InheritanceText = new StringAtom("INHERITANCE");
		/// <summary>
		/// Plural Bars, unlike BarTypeName earlier. These are two separate names and are not
		/// interchangeable.
		/// </summary>
		static public StringAtom BarsTypeName = new StringAtom("DevExpress.XtraBars.Bars");
		static public StringAtom ClassNotSupportedText = new StringAtom("CLASSNOTSUPPORTED");
		/// <summary>
		/// Each enum group from here down lists its member names first and then the bare enum type
		/// name. Every member string is the type string plus a dot and the member. For example,
		/// "DevExpress.XtraBars.AnimationType" followed by ".Unfold" gives AnimationUnfoldName. The
		/// member strings are independent literals, so changing a type name string does not update
		/// its members.
		/// </summary>
		static public StringAtom AnimationUnfoldName = new StringAtom("DevExpress.XtraBars.AnimationType.Unfold");
		static public StringAtom AnimationSlideName = new StringAtom("DevExpress.XtraBars.AnimationType.Slide");
		static public StringAtom AnimationRandomName = new StringAtom("DevExpress.XtraBars.AnimationType.Random");
		static public StringAtom AnimationNoneName = new StringAtom("DevExpress.XtraBars.AnimationType.None");
		/// <summary>
		/// Type name for the four AnimationType member atoms just above. It equals each of them
		/// with the final dot and member removed.
		/// </summary>
		static public StringAtom AnimationTypeName = new StringAtom("DevExpress.XtraBars.AnimationType");
		/// <summary>
		/// Six BarDockStyle members: Standalone, None, Right, Left, Bottom and Top. For example,
		/// BarDockStyleTypeName followed by ".Top" gives the text in BarDockStyleTopName.
		/// </summary>
		static public StringAtom BarDockStyleStandaloneName = new StringAtom("DevExpress.XtraBars.BarDockStyle.Standalone");
		static public StringAtom BarDockStyleNoneName = new StringAtom("DevExpress.XtraBars.BarDockStyle.None");
		static public StringAtom BarDockStyleRightName = new StringAtom("DevExpress.XtraBars.BarDockStyle.Right");
		static public StringAtom BarDockStyleLeftName = new StringAtom("DevExpress.XtraBars.BarDockStyle.Left");
		static public StringAtom BarDockStyleBottomName = new StringAtom("DevExpress.XtraBars.BarDockStyle.Bottom");
		static public StringAtom BarDockStyleTopName = new StringAtom("DevExpress.XtraBars.BarDockStyle.Top");
		static public StringAtom BarDockStyleTypeName = new StringAtom("DevExpress.XtraBars.BarDockStyle");
		/// <summary>
		/// Four BarItemPaintStyle members follow the same prefix rule, and the type name comes
		/// after them. These are separate from StandardStyleText and PaintStyleText above, which
		/// hold the short forms only.
		/// </summary>
		static public StringAtom PaintStyleCaptionGlyphName = new StringAtom("DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph");
		static public StringAtom PaintStyleStandardName = new StringAtom("DevExpress.XtraBars.BarItemPaintStyle.Standard");
		static public StringAtom PaintStyleCaptionName = new StringAtom("DevExpress.XtraBars.BarItemPaintStyle.Caption");
		static public StringAtom PaintStyleCaptionInMenuName = new StringAtom("DevExpress.XtraBars.BarItemPaintStyle.CaptionInMenu");
		static public StringAtom BarItemPaintStyleTypeName = new StringAtom("DevExpress.XtraBars.BarItemPaintStyle");
		/// <summary>
		/// Three BarItemLinkAlignment members. TypeMapsText sits between them and their type name,
		/// BarItemLinkAlignmentTypeName. That placement breaks the member-then-type pattern but
		/// does not affect any value.
		/// </summary>
		static public StringAtom LinkAlignmentRightName = new StringAtom("DevExpress.XtraBars.BarItemLinkAlignment.Right");
		static public StringAtom LinkAlignmentLeftName = new StringAtom("DevExpress.XtraBars.BarItemLinkAlignment.Left");
		static public StringAtom LinkAlignmentDefaultName = new StringAtom("DevExpress.XtraBars.BarItemLinkAlignment.Default");
		/// <summary>
		/// An upper-case literal placed inside the BarItemLinkAlignment group. It has no relation
		/// to that enum's text.
		/// </summary>
		static public StringAtom TypeMapsText = new StringAtom("TYPEMAPS");
		static public StringAtom BarItemLinkAlignmentTypeName = new StringAtom("DevExpress.XtraBars.BarItemLinkAlignment");
		/// <summary>
		/// Another upper-case token, spelled as a single word with no separators.
		/// </summary>
		static public StringAtom ActiveXToIntrinsicText = new StringAtom("ACTIVEXTOINTRINSIC");
		static public StringAtom BlankText = new StringAtom("");
	}
}
