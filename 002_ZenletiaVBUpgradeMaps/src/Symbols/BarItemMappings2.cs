/*
 * Holds a shared table of symbol constants: 186 rule slots typed Compound and a long list of
 * StringAtom and IntegerAtom values, each built from a literal string or number. The class does no
 * work of its own. Other code reads or assigns these public static fields directly by name. Every
 * rule slot starts as null and nothing in the class fills it, so a caller must treat any slot as
 * possibly empty until something assigns it. The static field initializers create the atoms in
 * declaration order, no later than the first read of any static field. Because the fields are
 * static and not readonly, every user shares them and any code can replace them.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.VBUpgrade.Maps.Symbols
{
	/// <summary>
	/// The attribute only marks instances for serialization, and serializers of that kind write
	/// instance fields. This class declares none, so a serialized instance carries none of the
	/// rules or atoms below. Static state stays with the running process and is rebuilt from the
	/// initializers when the type is loaded again.
	/// </summary>
	[System.Serializable]
	public class BarItemMappings2
	{
		/// <summary>
		/// The constructor is empty. An instance exists only to satisfy code that needs an object
		/// or a public parameterless constructor. All data lives in static fields, so every
		/// instance sees the same values, and creating one changes nothing.
		/// </summary>
		public BarItemMappings2()
		{
		}

		/// <summary>
		/// Begins a contiguous run of 186 rule slots, numbered 001 through 186 with no gaps or
		/// repeats. Each slot is public, static and writable, and is initialized to null. Reading a
		/// slot before something stores a Compound in it yields null, so any dereference without a
		/// check throws a NullReferenceException.
		/// </summary>
		public static Compound BarMappingRule001 = null;
		/// <summary>
		/// Each slot is an independent field rather than an array element. Code that wants to walk
		/// the rules in order must name each field or use reflection. Reflection returns them as
		/// separate FieldInfo entries, and their order is not guaranteed to match the numbering.
		/// </summary>
		public static Compound BarMappingRule002 = null;
		public static Compound BarMappingRule003 = null;
		public static Compound BarMappingRule004 = null;
		public static Compound BarMappingRule005 = null;
		public static Compound BarMappingRule006 = null;
		public static Compound BarMappingRule007 = null;
		public static Compound BarMappingRule008 = null;
		public static Compound BarMappingRule009 = null;
		public static Compound BarMappingRule010 = null;
		public static Compound BarMappingRule011 = null;
		public static Compound BarMappingRule012 = null;
		public static Compound BarMappingRule013 = null;
		public static Compound BarMappingRule014 = null;
		public static Compound BarMappingRule015 = null;
		public static Compound BarMappingRule016 = null;
		public static Compound BarMappingRule017 = null;
		public static Compound BarMappingRule018 = null;
		public static Compound BarMappingRule019 = null;
		public static Compound BarMappingRule020 = null;
		public static Compound BarMappingRule021 = null;
		public static Compound BarMappingRule022 = null;
		public static Compound BarMappingRule023 = null;
		public static Compound BarMappingRule024 = null;
		public static Compound BarMappingRule025 = null;
		public static Compound BarMappingRule026 = null;
		public static Compound BarMappingRule027 = null;
		public static Compound BarMappingRule028 = null;
		public static Compound BarMappingRule029 = null;
		public static Compound BarMappingRule030 = null;
		public static Compound BarMappingRule031 = null;
		public static Compound BarMappingRule032 = null;
		public static Compound BarMappingRule033 = null;
		public static Compound BarMappingRule034 = null;
		public static Compound BarMappingRule035 = null;
		public static Compound BarMappingRule036 = null;
		public static Compound BarMappingRule037 = null;
		public static Compound BarMappingRule038 = null;
		public static Compound BarMappingRule039 = null;
		public static Compound BarMappingRule040 = null;
		public static Compound BarMappingRule041 = null;
		public static Compound BarMappingRule042 = null;
		public static Compound BarMappingRule043 = null;
		public static Compound BarMappingRule044 = null;
		public static Compound BarMappingRule045 = null;
		public static Compound BarMappingRule046 = null;
		public static Compound BarMappingRule047 = null;
		public static Compound BarMappingRule048 = null;
		public static Compound BarMappingRule049 = null;
		public static Compound BarMappingRule050 = null;
		public static Compound BarMappingRule051 = null;
		public static Compound BarMappingRule052 = null;
		public static Compound BarMappingRule053 = null;
		public static Compound BarMappingRule054 = null;
		public static Compound BarMappingRule055 = null;
		public static Compound BarMappingRule056 = null;
		public static Compound BarMappingRule057 = null;
		public static Compound BarMappingRule058 = null;
		public static Compound BarMappingRule059 = null;
		public static Compound BarMappingRule060 = null;
		public static Compound BarMappingRule061 = null;
		public static Compound BarMappingRule062 = null;
		public static Compound BarMappingRule063 = null;
		public static Compound BarMappingRule064 = null;
		public static Compound BarMappingRule065 = null;
		public static Compound BarMappingRule066 = null;
		public static Compound BarMappingRule067 = null;
		public static Compound BarMappingRule068 = null;
		public static Compound BarMappingRule069 = null;
		public static Compound BarMappingRule070 = null;
		public static Compound BarMappingRule071 = null;
		public static Compound BarMappingRule072 = null;
		public static Compound BarMappingRule073 = null;
		public static Compound BarMappingRule074 = null;
		public static Compound BarMappingRule075 = null;
		public static Compound BarMappingRule076 = null;
		public static Compound BarMappingRule077 = null;
		public static Compound BarMappingRule078 = null;
		public static Compound BarMappingRule079 = null;
		public static Compound BarMappingRule080 = null;
		public static Compound BarMappingRule081 = null;
		public static Compound BarMappingRule082 = null;
		public static Compound BarMappingRule083 = null;
		public static Compound BarMappingRule084 = null;
		public static Compound BarMappingRule085 = null;
		public static Compound BarMappingRule086 = null;
		public static Compound BarMappingRule087 = null;
		public static Compound BarMappingRule088 = null;
		public static Compound BarMappingRule089 = null;
		public static Compound BarMappingRule090 = null;
		public static Compound BarMappingRule091 = null;
		public static Compound BarMappingRule092 = null;
		public static Compound BarMappingRule093 = null;
		public static Compound BarMappingRule094 = null;
		public static Compound BarMappingRule095 = null;
		public static Compound BarMappingRule096 = null;
		public static Compound BarMappingRule097 = null;
		public static Compound BarMappingRule098 = null;
		public static Compound BarMappingRule099 = null;
		public static Compound BarMappingRule100 = null;
		public static Compound BarMappingRule101 = null;
		public static Compound BarMappingRule102 = null;
		public static Compound BarMappingRule103 = null;
		public static Compound BarMappingRule104 = null;
		public static Compound BarMappingRule105 = null;
		public static Compound BarMappingRule106 = null;
		public static Compound BarMappingRule107 = null;
		public static Compound BarMappingRule108 = null;
		public static Compound BarMappingRule109 = null;
		public static Compound BarMappingRule110 = null;
		public static Compound BarMappingRule111 = null;
		public static Compound BarMappingRule112 = null;
		public static Compound BarMappingRule113 = null;
		public static Compound BarMappingRule114 = null;
		public static Compound BarMappingRule115 = null;
		public static Compound BarMappingRule116 = null;
		public static Compound BarMappingRule117 = null;
		public static Compound BarMappingRule118 = null;
		public static Compound BarMappingRule119 = null;
		public static Compound BarMappingRule120 = null;
		public static Compound BarMappingRule121 = null;
		public static Compound BarMappingRule122 = null;
		public static Compound BarMappingRule123 = null;
		public static Compound BarMappingRule124 = null;
		public static Compound BarMappingRule125 = null;
		public static Compound BarMappingRule126 = null;
		public static Compound BarMappingRule127 = null;
		public static Compound BarMappingRule128 = null;
		public static Compound BarMappingRule129 = null;
		public static Compound BarMappingRule130 = null;
		public static Compound BarMappingRule131 = null;
		public static Compound BarMappingRule132 = null;
		public static Compound BarMappingRule133 = null;
		public static Compound BarMappingRule134 = null;
		public static Compound BarMappingRule135 = null;
		public static Compound BarMappingRule136 = null;
		public static Compound BarMappingRule137 = null;
		public static Compound BarMappingRule138 = null;
		public static Compound BarMappingRule139 = null;
		public static Compound BarMappingRule140 = null;
		public static Compound BarMappingRule141 = null;
		public static Compound BarMappingRule142 = null;
		public static Compound BarMappingRule143 = null;
		public static Compound BarMappingRule144 = null;
		public static Compound BarMappingRule145 = null;
		public static Compound BarMappingRule146 = null;
		public static Compound BarMappingRule147 = null;
		public static Compound BarMappingRule148 = null;
		public static Compound BarMappingRule149 = null;
		public static Compound BarMappingRule150 = null;
		public static Compound BarMappingRule151 = null;
		public static Compound BarMappingRule152 = null;
		public static Compound BarMappingRule153 = null;
		public static Compound BarMappingRule154 = null;
		public static Compound BarMappingRule155 = null;
		public static Compound BarMappingRule156 = null;
		public static Compound BarMappingRule157 = null;
		public static Compound BarMappingRule158 = null;
		public static Compound BarMappingRule159 = null;
		public static Compound BarMappingRule160 = null;
		public static Compound BarMappingRule161 = null;
		public static Compound BarMappingRule162 = null;
		public static Compound BarMappingRule163 = null;
		public static Compound BarMappingRule164 = null;
		public static Compound BarMappingRule165 = null;
		public static Compound BarMappingRule166 = null;
		public static Compound BarMappingRule167 = null;
		public static Compound BarMappingRule168 = null;
		public static Compound BarMappingRule169 = null;
		public static Compound BarMappingRule170 = null;
		public static Compound BarMappingRule171 = null;
		public static Compound BarMappingRule172 = null;
		public static Compound BarMappingRule173 = null;
		public static Compound BarMappingRule174 = null;
		public static Compound BarMappingRule175 = null;
		public static Compound BarMappingRule176 = null;
		public static Compound BarMappingRule177 = null;
		public static Compound BarMappingRule178 = null;
		public static Compound BarMappingRule179 = null;
		public static Compound BarMappingRule180 = null;
		public static Compound BarMappingRule181 = null;
		public static Compound BarMappingRule182 = null;
		public static Compound BarMappingRule183 = null;
		public static Compound BarMappingRule184 = null;
		public static Compound BarMappingRule185 = null;
		/// <summary>
		/// Last rule slot. Counting from 001 to 186 gives the full set. Adding a slot means adding
		/// another field here, since no collection or count in the class tracks how many rules
		/// exist.
		/// </summary>
		public static Compound BarMappingRule186 = null;

		/// <summary>
		/// Starts the atom constants. Each field gets its own StringAtom or IntegerAtom, created
		/// once by its initializer and then shared by every reader. The fields are not readonly, so
		/// assigning a new atom to one of them changes what all later readers see.
		/// </summary>
		public static StringAtom NewIndexKey = new StringAtom("NewIndex");
		public static StringAtom ComboKey = new StringAtom("Combo");
		public static StringAtom ButtonPredefinesKey = new StringAtom("ButtonPredefines");
		public static StringAtom ControlsKey = new StringAtom("Controls");
		public static StringAtom XtraEditorsKey = new StringAtom("XtraEditors");
		public static StringAtom DevExpressKey = new StringAtom("DevExpress");
		/// <summary>
		/// Some atoms hold fully qualified, dot-separated type names, such as this one, while
		/// others hold a single identifier. The atom stores the whole dotted text as one string;
		/// nothing here splits it into namespace and type.
		/// </summary>
		public static StringAtom EditorButtonTypeName = new StringAtom("DevExpress.XtraEditors.Controls.EditorButton");
		public static StringAtom AddRangeKey = new StringAtom("AddRange");
		public static StringAtom ButtonsKey = new StringAtom("Buttons");
		public static StringAtom RepositoryComboBoxTypeName = new StringAtom("DevExpress.XtraEditors.Repository.RepositoryItemComboBox");
		/// <summary>
		/// The text contains the prefix fakeType_ inside a namespace-qualified name. The code
		/// stores it verbatim like any other string, so any special handling of that prefix would
		/// have to happen wherever the atom is read.
		/// </summary>
		public static StringAtom SeparatorToolTypeName = new StringAtom("DevExpress.XtraBars.fakeType_SeparatorTool");
		public static StringAtom BarStaticItemTypeName = new StringAtom("DevExpress.XtraBars.BarStaticItem");
		public static StringAtom EditKey = new StringAtom("Edit");
		public static StringAtom AutoHeightKey = new StringAtom("AutoHeight");
		public static StringAtom RepositoryTextEditTypeName = new StringAtom("DevExpress.XtraEditors.Repository.RepositoryItemTextEdit");
		/// <summary>
		/// This value begins with an underscore and repeats the short name of the type in the line
		/// above. The two are separate atoms with different text, so a comparison on string content
		/// treats them as unequal.
		/// </summary>
		public static StringAtom RepositoryTextEditAlias = new StringAtom("_RepositoryItemTextEdit");
		public static StringAtom BarEditItemTypeName = new StringAtom("DevExpress.XtraBars.BarEditItem");
		/// <summary>
		/// Unlike the other fakeType_ names, this string has no namespace prefix. Code that
		/// compares it against a qualified name must match this exact text, not a dotted form.
		/// </summary>
		public static StringAtom PopupBandTypeName = new StringAtom("fakeType_PopupBand");
		public static StringAtom AllowDrawArrowKey = new StringAtom("AllowDrawArrow");
		public static StringAtom ActAsDropDownKey = new StringAtom("ActAsDropDown");
		/// <summary>
		/// Holds a type name plus a member as one dotted string. The same pattern repeats below for
		/// visibility, dock style, paint style, alignment and animation values. Each value sits in
		/// its own atom rather than being combined with its type atom at run time.
		/// </summary>
		public static StringAtom DropDownButtonStyleName = new StringAtom("DevExpress.XtraBars.BarButtonStyle.DropDown");
		public static StringAtom ButtonStyleKey = new StringAtom("ButtonStyle");
		public static StringAtom BarButtonItemTypeName = new StringAtom("DevExpress.XtraBars.BarButtonItem");
		public static StringAtom StdPictureKey = new StringAtom("StdPicture");
		public static StringAtom TopKey = new StringAtom("Top");
		public static StringAtom TextKey = new StringAtom("Text");
		public static StringAtom LeftKey = new StringAtom("Left");
		public static StringAtom CaptionPositionKey = new StringAtom("CaptionPosition");
		/// <summary>
		/// The text ends in an exclamation mark and uses a hyphen, so it does not follow the
		/// identifier pattern of its neighbours. It is stored verbatim.
		/// </summary>
		public static StringAtom MatchCaseKey = new StringAtom("match-case!");
		public static StringAtom VisibilityNeverName = new StringAtom("DevExpress.XtraBars.BarItemVisibility.Never");
		public static StringAtom VisibilityAlwaysName = new StringAtom("DevExpress.XtraBars.BarItemVisibility.Always");
		public static StringAtom VisibilityKey = new StringAtom("Visibility");
		public static StringAtom ToolTipTextKey = new StringAtom("ToolTipText");
		public static StringAtom SuperToolTipTypeName = new StringAtom("DevExpress.Utils.SuperToolTip");
		public static StringAtom SuperToolTipAlias = new StringAtom("_SuperToolTip");
		public static StringAtom ItemsKey = new StringAtom("Items");
		public static StringAtom ToStringKey = new StringAtom("ToString");
		public static StringAtom SuperTipKey = new StringAtom("SuperTip");
		public static StringAtom ToolStylesKey = new StringAtom("ToolStyles");
		public static StringAtom CheckedIconTextKey = new StringAtom("ddSCheckedIconText");
		/// <summary>
		/// Starts the integer atoms. Each IntegerAtom is built from a long literal: 4 here, then 3
		/// and 2 below. The class attaches no rule linking a number to any string atom. Any pairing
		/// depends only on how readers use the fields.
		/// </summary>
		public static IntegerAtom CheckedIconTextValue = new IntegerAtom(4L);
		public static StringAtom IconTextKey = new StringAtom("ddSIconText");
		/// <summary>
		/// Holds the long value 3, a separate object from the atoms for 4 and 2. Changing the
		/// literal here changes it for every reader that uses this field.
		/// </summary>
		public static IntegerAtom IconValue = new IntegerAtom(3L);
		public static StringAtom IconKey = new StringAtom("ddSIcon");
		/// <summary>
		/// Holds the long value 2. With the atoms for 4, 3, 1 and 0 declared elsewhere, the class
		/// defines five integer atoms in all.
		/// </summary>
		public static IntegerAtom IconStyleValue = new IntegerAtom(2L);
		public static StringAtom TextStyleKey = new StringAtom("ddSText");
		public static StringAtom StandardStyleKey = new StringAtom("ddSStandard");
		public static StringAtom PaintStyleKey = new StringAtom("PaintStyle");
		/// <summary>
		/// The text matches the name of the FirstOrDefault extension method from System.Linq. Other
		/// entries below likewise match First, Where, EndsWith, Clear, Count, Add, Insert and
		/// ToString. The atoms hold only the names as text and do not refer to the methods
		/// themselves.
		/// </summary>
		public static StringAtom FirstOrDefaultKey = new StringAtom("FirstOrDefault");
		public static StringAtom BarShortcutTypeName = new StringAtom("DevExpress.XtraBars.BarShortcut");
		public static StringAtom ItemShortcutKey = new StringAtom("ItemShortcut");
		public static StringAtom DefaultDatabaseKey = new StringAtom("DefaultDatabase");
		public static StringAtom GlyphKey = new StringAtom("Glyph");
		public static StringAtom IdKey = new StringAtom("Id");
		public static StringAtom WidthKey = new StringAtom("Width");
		/// <summary>
		/// The string matches the fully qualified name of the System.Drawing.Size structure. The
		/// guid, image and similar entries follow the same form, so they can be compared with fully
		/// qualified .NET type names.
		/// </summary>
		public static StringAtom SizeTypeName = new StringAtom("System.Drawing.Size");
		public static StringAtom HeightKey = new StringAtom("Height");
		public static StringAtom EnabledKey = new StringAtom("Enabled");
		public static StringAtom DescriptionKey = new StringAtom("Description");
		/// <summary>
		/// The string matches the name System.Guid as text only. No Guid value is created or parsed
		/// here.
		/// </summary>
		public static StringAtom GuidTypeName = new StringAtom("System.Guid");
		public static StringAtom CategoryGuidKey = new StringAtom("CategoryGuid");
		public static StringAtom CategoriesKey = new StringAtom("Categories");
		public static StringAtom CategoryKey = new StringAtom("Category");
		public static StringAtom ToolAlignmentTypesKey = new StringAtom("ToolAlignmentTypes");
		public static StringAtom AlignmentKey = new StringAtom("Alignment");
		public static StringAtom ImageTypeName = new StringAtom("System.Drawing.Image");
		public static StringAtom GetObjectKey = new StringAtom("GetObject");
		public static StringAtom ResourcesKey = new StringAtom("resources");
		/// <summary>
		/// The text matches the Visual Basic conversion keyword CType. It is kept as a plain string
		/// like the .NET member names around it.
		/// </summary>
		public static StringAtom CTypeKey = new StringAtom("CType");
		public static StringAtom ImageKey = new StringAtom("Image");
		public static StringAtom ImageOptionsKey = new StringAtom("ImageOptions");
		public static StringAtom BarItemTypeName = new StringAtom("DevExpress.XtraBars.BarItem");
		/// <summary>
		/// The text holds a dot inside a member path, "Item.Name". It stays one atom, unlike the
		/// separate atom for "Item" further down.
		/// </summary>
		public static StringAtom ItemNameKey = new StringAtom("Item.Name");
		public static StringAtom ItemLinkKey = new StringAtom("itemLink");
		public static StringAtom ItemKey = new StringAtom("Item");
		public static StringAtom InsertKey = new StringAtom("Insert");
		public static StringAtom BarItemLinkCollectionTypeName = new StringAtom("DevExpress.XtraBars.BarItemLinkCollection");
		public static StringAtom DockLineKey = new StringAtom("DockLine");
		public static StringAtom DockingOffsetKey = new StringAtom("DockingOffset");
		public static StringAtom DockingAreaKey = new StringAtom("DockingArea");
		public static StringAtom TagVariantKey = new StringAtom("TagVariant");
		public static StringAtom ManagerKey = new StringAtom("Manager");
		public static StringAtom MenuCaptionKey = new StringAtom("MenuCaption");
		public static StringAtom NameKey = new StringAtom("Name");
		public static StringAtom ShowCaptionKey = new StringAtom("ShowCaption");
		public static StringAtom PopupMenuTypeName = new StringAtom("DevExpress.XtraBars.PopupMenu");
		public static StringAtom DockAreaBottomKey = new StringAtom("ddDABottom");
		public static StringAtom CanDockBottomName = new StringAtom("DevExpress.XtraBars.BarCanDockStyle.Bottom");
		public static StringAtom CanDockStyleKey = new StringAtom("CanDockStyle");
		public static StringAtom DrawDragBorderKey = new StringAtom("DrawDragBorder");
		public static StringAtom StatusBarTypeName = new StringAtom("DevExpress.XtraBars.fakeType_StatusBar");
		public static StringAtom DisplayMoreToolsButtonKey = new StringAtom("DisplayMoreToolsButton");
		public static StringAtom MenuBarTypeName = new StringAtom("DevExpress.XtraBars.fakeType_MenuBar");
		public static StringAtom SizeKey = new StringAtom("Size");
		public static StringAtom RefreshKey = new StringAtom("Refresh");
		public static StringAtom PictureKey = new StringAtom("picture");
		public static StringAtom LocationKey = new StringAtom("Location");
		public static StringAtom CaptionKey = new StringAtom("Caption");
		public static StringAtom VisibleKey = new StringAtom("Visible");
		public static StringAtom ToolsKey = new StringAtom("Tools");
		public static StringAtom ItemLinksKey = new StringAtom("ItemLinks");
		public static StringAtom TagKey = new StringAtom("Tag");
		public static StringAtom DropDownControlKey = new StringAtom("DropDownControl");
		/// <summary>
		/// Holds the long value 1, declared in the middle of the string atoms rather than with the
		/// other numbers. Declaration order only affects when its initializer runs relative to its
		/// neighbours, and all of them run before the first static field read.
		/// </summary>
		public static IntegerAtom SingleValue = new IntegerAtom(1L);
		public static StringAtom DockRowKey = new StringAtom("DockRow");
		public static StringAtom OffsetKey = new StringAtom("Offset");
		public static StringAtom DockingAreaTypesKey = new StringAtom("DockingAreaTypes");
		public static StringAtom DockStyleKey = new StringAtom("DockStyle");
		public static StringAtom AllowQuickCustomizationKey = new StringAtom("AllowQuickCustomization");
		/// <summary>
		/// Holds the long value 0. It is an IntegerAtom, not a null reference, so readers can use
		/// it wherever an atom is expected.
		/// </summary>
		public static IntegerAtom ZeroValue = new IntegerAtom(0L);
		public static StringAtom DockColKey = new StringAtom("DockCol");
		public static StringAtom UseWholeRowKey = new StringAtom("UseWholeRow");
		public static StringAtom OptionsBarKey = new StringAtom("OptionsBar");
		public static StringAtom BarTypeName = new StringAtom("DevExpress.XtraBars.Bar");
		public static StringAtom AddKey = new StringAtom("Add");
		public static StringAtom BandsKey = new StringAtom("Bands");
		public static StringAtom FirstKey = new StringAtom("First");
		/// <summary>
		/// Contains the single character underscore. It is a one-character string, distinct from
		/// the empty-string atom at the end of the class.
		/// </summary>
		public static StringAtom UnderscoreKey = new StringAtom("_");
		public static StringAtom EndsWithKey = new StringAtom("EndsWith");
		public static StringAtom BarNameKey = new StringAtom("BarName");
		public static StringAtom WhereKey = new StringAtom("Where");
		/// <summary>
		/// Lowercase "bar" is different text from the "Bar"-prefixed names elsewhere. A
		/// case-sensitive comparison treats them as distinct.
		/// </summary>
		public static StringAtom BarKey = new StringAtom("bar");
		/// <summary>
		/// Holds a namespace name, not a type or member name. It is the only entry in the
		/// System.Linq namespace itself rather than a member of it.
		/// </summary>
		public static StringAtom LinqNamespaceName = new StringAtom("System.Linq");
		public static StringAtom ClearKey = new StringAtom("Clear");
		public static StringAtom CountKey = new StringAtom("Count");
		/// <summary>
		/// The text starts with an underscore and ends in _Intrinsic. Like the other
		/// underscore-prefixed entries, it is kept exactly as written.
		/// </summary>
		public static StringAtom VbControlExtenderKey = new StringAtom("_VbControlExtender_Intrinsic");
		/// <summary>
		/// Starts a group of all-uppercase strings, together with CLASSNOTSUPPORTED, TYPEMAPS and
		/// ACTIVEXTOINTRINSIC below. Case is kept exactly, so these never equal mixed-case text
		/// under an ordinal comparison.
		/// </summary>
		public static StringAtom InheritanceKey = new StringAtom("INHERITANCE");
		public static StringAtom BarsTypeName = new StringAtom("DevExpress.XtraBars.Bars");
		public static StringAtom ClassNotSupportedKey = new StringAtom("CLASSNOTSUPPORTED");
		public static StringAtom UnfoldAnimationName = new StringAtom("DevExpress.XtraBars.AnimationType.Unfold");
		public static StringAtom SlideAnimationName = new StringAtom("DevExpress.XtraBars.AnimationType.Slide");
		public static StringAtom RandomAnimationName = new StringAtom("DevExpress.XtraBars.AnimationType.Random");
		public static StringAtom NoneAnimationName = new StringAtom("DevExpress.XtraBars.AnimationType.None");
		/// <summary>
		/// The four atoms above each hold one dotted value under this type name: Unfold, Slide,
		/// Random and None. This atom holds the bare type name, with no member suffix.
		/// </summary>
		public static StringAtom AnimationTypeName = new StringAtom("DevExpress.XtraBars.AnimationType");
		public static StringAtom StandaloneDockStyleName = new StringAtom("DevExpress.XtraBars.BarDockStyle.Standalone");
		public static StringAtom NoneDockStyleName = new StringAtom("DevExpress.XtraBars.BarDockStyle.None");
		public static StringAtom RightDockStyleName = new StringAtom("DevExpress.XtraBars.BarDockStyle.Right");
		public static StringAtom LeftDockStyleName = new StringAtom("DevExpress.XtraBars.BarDockStyle.Left");
		public static StringAtom BottomDockStyleName = new StringAtom("DevExpress.XtraBars.BarDockStyle.Bottom");
		public static StringAtom TopDockStyleName = new StringAtom("DevExpress.XtraBars.BarDockStyle.Top");
		/// <summary>
		/// Closes the same pattern for dock styles. Six value atoms precede it, for Standalone,
		/// None, Right, Left, Bottom and Top, each spelled out in full rather than derived from
		/// this atom.
		/// </summary>
		public static StringAtom BarDockStyleTypeName = new StringAtom("DevExpress.XtraBars.BarDockStyle");
		public static StringAtom CaptionGlyphStyleName = new StringAtom("DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph");
		public static StringAtom StandardPaintStyleName = new StringAtom("DevExpress.XtraBars.BarItemPaintStyle.Standard");
		public static StringAtom CaptionPaintStyleName = new StringAtom("DevExpress.XtraBars.BarItemPaintStyle.Caption");
		public static StringAtom CaptionInMenuPaintStyleName = new StringAtom("DevExpress.XtraBars.BarItemPaintStyle.CaptionInMenu");
		/// <summary>
		/// The four paint style values above share this type name as their prefix: CaptionGlyph,
		/// Standard, Caption and CaptionInMenu. Each is a complete separate string.
		/// </summary>
		public static StringAtom PaintStyleTypeName = new StringAtom("DevExpress.XtraBars.BarItemPaintStyle");
		public static StringAtom RightLinkAlignmentName = new StringAtom("DevExpress.XtraBars.BarItemLinkAlignment.Right");
		public static StringAtom LeftLinkAlignmentName = new StringAtom("DevExpress.XtraBars.BarItemLinkAlignment.Left");
		public static StringAtom DefaultLinkAlignmentName = new StringAtom("DevExpress.XtraBars.BarItemLinkAlignment.Default");
		/// <summary>
		/// Declared between the alignment values and their type name atom. Field order here has no
		/// effect on lookups, only on the order the initializers run.
		/// </summary>
		public static StringAtom TypeMapsKey = new StringAtom("TYPEMAPS");
		public static StringAtom LinkAlignmentTypeName = new StringAtom("DevExpress.XtraBars.BarItemLinkAlignment");
		/// <summary>
		/// Another all-uppercase atom. It sits with TYPEMAPS and the other uppercase entries in
		/// spelling, but shares nothing with them in code.
		/// </summary>
		public static StringAtom ActiveXToIntrinsicKey = new StringAtom("ACTIVEXTOINTRINSIC");
		/// <summary>
		/// Holds a string of length zero. It is still a real StringAtom object, not null, so code
		/// that reads this field gets an atom instance.
		/// </summary>
		public static StringAtom EmptyKey = new StringAtom("");
	}
}
