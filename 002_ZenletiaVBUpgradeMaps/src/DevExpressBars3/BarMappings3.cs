/*
 * Declares one shared table of s-expression atoms plus 157 rule slots, all as public static fields
 * of a class with no behaviour. The rule slots, BarMappingRule001 through BarMappingRule157, are
 * Compound fields that start as null, and nothing in this class assigns them. Every other field
 * wraps a single literal in a new StringAtom or IntegerAtom when the type's static fields are
 * initialized. Many of these literals are DevExpress XtraBars or System type and member names.
 * Because no field is readonly, every reader in the process sees the same atom objects, and an
 * assignment made anywhere replaces the value for all of them. A reader must not assume a rule
 * slot is set.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.VBUpgrade.Maps.DevExpressBars3
{
    /// <summary>
    /// The attribute has little effect here because the class has no instance fields. Static fields
    /// are not part of an instance's serialized state, so serializing an instance records none of
    /// the atoms or rule slots.
    /// </summary>
    [System.Serializable]
    public class BarMappings3
    {
        /// <summary>
        /// The constructor does no work. The atoms are built by type initialization, not by
        /// creating an instance, so every member can be reached through the type name without
        /// constructing one.
        /// </summary>
        public BarMappings3()
        {
        }

        /// <summary>
        /// Each rule slot starts as null, and this class never writes to any of them. Code that
        /// reads a slot before something elsewhere assigns it gets null and must handle that case.
        /// The suffix is zero-padded to three digits, so sorting the names as text matches numeric
        /// order: BarMappingRule009 sorts before BarMappingRule010, whereas unpadded names would
        /// put Rule9 after Rule10.
        /// </summary>
        public static Compound BarMappingRule001 = null;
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
        /// <summary>
        /// The slots are separate named fields, not an array. A loop over them needs reflection or
        /// an explicit list of the fields, and each slot is independent of the others.
        /// </summary>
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
        /// <summary>
        /// From BarMappingRule100 on, the suffix uses all three digits, so the padding scheme
        /// covers at most 999 slots before the names would stop sorting numerically as text.
        /// </summary>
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
        /// <summary>
        /// This is the last rule slot. Nothing in the class records how many slots exist, so the
        /// count of 157 is carried only by these names. A new slot needs a new field here.
        /// </summary>
        public static Compound BarMappingRule157 = null;

        /// <summary>
        /// The atom fields start here. Their initializers run in declaration order during type
        /// initialization, but no initializer reads another field, so reordering them changes no
        /// value. Unlike StatusBarTypeName and MenuBarTypeName further down, this type-like literal
        /// has no "DevExpress.XtraBars." prefix.
        /// </summary>
        public static StringAtom PopupBandTypeName = new StringAtom("fakeType_PopupBand");
        public static StringAtom AllowDrawArrowName = new StringAtom("AllowDrawArrow");
        public static StringAtom ActAsDropDownName = new StringAtom("ActAsDropDown");
        /// <summary>
        /// This literal is a full enum member path ending in ".DropDown". No atom holds the bare
        /// BarButtonStyle type name, while ButtonStyleName next to it holds only the unqualified
        /// "ButtonStyle".
        /// </summary>
        public static StringAtom DropDownButtonStyleName = new StringAtom("DevExpress.XtraBars.BarButtonStyle.DropDown");
        public static StringAtom ButtonStyleName = new StringAtom("ButtonStyle");
        public static StringAtom BarButtonItemTypeName = new StringAtom("DevExpress.XtraBars.BarButtonItem");
        public static StringAtom StdPictureName = new StringAtom("StdPicture");
        public static StringAtom TopName = new StringAtom("Top");
        public static StringAtom TextName = new StringAtom("Text");
        public static StringAtom LeftName = new StringAtom("Left");
        public static StringAtom CaptionPositionName = new StringAtom("CaptionPosition");
        /// <summary>
        /// The hyphen and trailing exclamation mark are part of the atom's text. No other literal
        /// in the class has this form.
        /// </summary>
        public static StringAtom MatchCaseName = new StringAtom("match-case!");
        /// <summary>
        /// The two visibility literals share the prefix "DevExpress.XtraBars.BarItemVisibility."
        /// and differ only in the final member name. Unlike the dock-style, animation, paint-style
        /// and alignment groups below, there is no atom for the enum type name alone.
        /// </summary>
        public static StringAtom NeverVisibilityName = new StringAtom("DevExpress.XtraBars.BarItemVisibility.Never");
        public static StringAtom AlwaysVisibilityName = new StringAtom("DevExpress.XtraBars.BarItemVisibility.Always");
        public static StringAtom VisibilityName = new StringAtom("Visibility");
        public static StringAtom ToolTipTextName = new StringAtom("ToolTipText");
        /// <summary>
        /// SuperToolTipTypeName holds a full type name. SuperToolTipFieldName holds a name with a
        /// leading underscore, and SuperTipName holds the plain "SuperTip". These are three
        /// separate atoms with no link between them beyond their names.
        /// </summary>
        public static StringAtom SuperToolTipTypeName = new StringAtom("DevExpress.Utils.SuperToolTip");
        public static StringAtom SuperToolTipFieldName = new StringAtom("_SuperToolTip");
        public static StringAtom ItemsName = new StringAtom("Items");
        public static StringAtom ToStringName = new StringAtom("ToString");
        public static StringAtom SuperTipName = new StringAtom("SuperTip");
        public static StringAtom ToolStylesName = new StringAtom("ToolStyles");
        /// <summary>
        /// The "ddS" literals and the ToolStyleValue integers are interleaved in the order 4, 3, 2
        /// after CheckedIconText, IconText and Icon. Only their position links each integer to a
        /// name; nothing in this file ties them together. TextLabelName and StandardStyleName have
        /// no integer declared beside them.
        /// </summary>
        public static StringAtom CheckedIconTextName = new StringAtom("ddSCheckedIconText");
        /// <summary>
        /// The integer atoms are built from long literals such as 4L. ToolStyleValue2 through
        /// ToolStyleValue4, IntegerValueOne and IntegerValueZero are the only five non-string atoms
        /// here, and together they cover the values 0 to 4.
        /// </summary>
        public static IntegerAtom ToolStyleValue4 = new IntegerAtom(4L);
        public static StringAtom IconTextName = new StringAtom("ddSIconText");
        public static IntegerAtom ToolStyleValue3 = new IntegerAtom(3L);
        public static StringAtom IconName = new StringAtom("ddSIcon");
        public static IntegerAtom ToolStyleValue2 = new IntegerAtom(2L);
        public static StringAtom TextLabelName = new StringAtom("ddSText");
        public static StringAtom StandardStyleName = new StringAtom("ddSStandard");
        public static StringAtom PaintStyleName = new StringAtom("PaintStyle");
        /// <summary>
        /// FirstOrDefaultName, FirstName, WhereName and CountName hold the names of System.Linq
        /// Enumerable methods as plain text. SystemLinqName below holds the namespace name itself.
        /// None of these atoms carries a reference to the methods.
        /// </summary>
        public static StringAtom FirstOrDefaultName = new StringAtom("FirstOrDefault");
        /// <summary>
        /// BarShortcutTypeName holds a full type name, while ItemShortcutName holds an unqualified
        /// member name. The two are kept as separate atoms.
        /// </summary>
        public static StringAtom BarShortcutTypeName = new StringAtom("DevExpress.XtraBars.BarShortcut");
        public static StringAtom ItemShortcutName = new StringAtom("ItemShortcut");
        public static StringAtom DefaultDatabaseName = new StringAtom("DefaultDatabase");
        public static StringAtom GlyphName = new StringAtom("Glyph");
        public static StringAtom IdName = new StringAtom("Id");
        public static StringAtom WidthName = new StringAtom("Width");
        /// <summary>
        /// SizeTypeName, GuidTypeName and ImageTypeName hold fully qualified System type names.
        /// WidthName, HeightName and the other neighbouring atoms hold bare member names.
        /// </summary>
        public static StringAtom SizeTypeName = new StringAtom("System.Drawing.Size");
        public static StringAtom HeightName = new StringAtom("Height");
        public static StringAtom EnabledName = new StringAtom("Enabled");
        public static StringAtom DescriptionName = new StringAtom("Description");
        public static StringAtom GuidTypeName = new StringAtom("System.Guid");
        public static StringAtom CategoryGuidName = new StringAtom("CategoryGuid");
        public static StringAtom CategoriesName = new StringAtom("Categories");
        public static StringAtom CategoryName = new StringAtom("Category");
        public static StringAtom ToolAlignmentTypesName = new StringAtom("ToolAlignmentTypes");
        public static StringAtom AlignmentName = new StringAtom("Alignment");
        public static StringAtom ImageTypeName = new StringAtom("System.Drawing.Image");
        /// <summary>
        /// GetObjectName and the lowercase ResourcesName are separate atoms. The lowercase spelling
        /// of "resources" is part of its value, and changing the case changes the atom's text.
        /// CTypeName holds the name of the Visual Basic conversion operator as text.
        /// </summary>
        public static StringAtom GetObjectName = new StringAtom("GetObject");
        public static StringAtom ResourcesName = new StringAtom("resources");
        public static StringAtom CTypeName = new StringAtom("CType");
        public static StringAtom ImageName = new StringAtom("Image");
        public static StringAtom ImageOptionsName = new StringAtom("ImageOptions");
        public static StringAtom BarItemTypeName = new StringAtom("DevExpress.XtraBars.BarItem");
        /// <summary>
        /// This atom holds the dotted path "Item.Name" as a single string. It is distinct from
        /// ItemName ("Item") and NameName ("Name"); joining those two atoms is not the same value
        /// as this one.
        /// </summary>
        public static StringAtom ItemNameProperty = new StringAtom("Item.Name");
        public static StringAtom ItemLinkName = new StringAtom("itemLink");
        public static StringAtom ItemName = new StringAtom("Item");
        public static StringAtom InsertName = new StringAtom("Insert");
        /// <summary>
        /// This holds the full collection type name. ItemLinksName and InsertName hold the
        /// unqualified member names next to it.
        /// </summary>
        public static StringAtom BarItemLinkCollectionTypeName = new StringAtom("DevExpress.XtraBars.BarItemLinkCollection");
        public static StringAtom DockLineName = new StringAtom("DockLine");
        public static StringAtom DockingOffsetName = new StringAtom("DockingOffset");
        public static StringAtom DockingAreaName = new StringAtom("DockingArea");
        public static StringAtom TagVariantName = new StringAtom("TagVariant");
        public static StringAtom ManagerName = new StringAtom("Manager");
        public static StringAtom MenuCaptionName = new StringAtom("MenuCaption");
        public static StringAtom NameName = new StringAtom("Name");
        public static StringAtom ShowCaptionName = new StringAtom("ShowCaption");
        public static StringAtom PopupMenuTypeName = new StringAtom("DevExpress.XtraBars.PopupMenu");
        /// <summary>
        /// DockAreaBottomName ("ddDABottom"), CanDockBottomValueName (a BarCanDockStyle member) and
        /// DockBottomName (a BarDockStyle member, further down) are three different bottom-related
        /// literals. CanDockBottomValueName and DockBottomName differ only by the "Can" in the enum
        /// type name.
        /// </summary>
        public static StringAtom DockAreaBottomName = new StringAtom("ddDABottom");
        public static StringAtom CanDockBottomValueName = new StringAtom("DevExpress.XtraBars.BarCanDockStyle.Bottom");
        public static StringAtom CanDockStyleName = new StringAtom("CanDockStyle");
        public static StringAtom DrawDragBorderName = new StringAtom("DrawDragBorder");
        /// <summary>
        /// StatusBarTypeName and MenuBarTypeName carry the "DevExpress.XtraBars." prefix before a
        /// "fakeType_" name. PopupBandTypeName above uses the same kind of name without the prefix.
        /// </summary>
        public static StringAtom StatusBarTypeName = new StringAtom("DevExpress.XtraBars.fakeType_StatusBar");
        public static StringAtom DisplayMoreToolsButtonName = new StringAtom("DisplayMoreToolsButton");
        public static StringAtom MenuBarTypeName = new StringAtom("DevExpress.XtraBars.fakeType_MenuBar");
        public static StringAtom SizeName = new StringAtom("Size");
        public static StringAtom RefreshName = new StringAtom("Refresh");
        public static StringAtom PictureName = new StringAtom("picture");
        public static StringAtom LocationName = new StringAtom("Location");
        public static StringAtom CaptionName = new StringAtom("Caption");
        public static StringAtom VisibleName = new StringAtom("Visible");
        public static StringAtom ToolsName = new StringAtom("Tools");
        public static StringAtom ItemLinksName = new StringAtom("ItemLinks");
        public static StringAtom TagName = new StringAtom("Tag");
        public static StringAtom DropDownControlName = new StringAtom("DropDownControl");
        /// <summary>
        /// IntegerValueOne and IntegerValueZero are named for their values, while the other three
        /// integer atoms are named ToolStyleValue. The names do not change what the atoms hold.
        /// </summary>
        public static IntegerAtom IntegerValueOne = new IntegerAtom(1L);
        public static StringAtom DockRowName = new StringAtom("DockRow");
        public static StringAtom OffsetName = new StringAtom("Offset");
        public static StringAtom DockingAreaTypesName = new StringAtom("DockingAreaTypes");
        public static StringAtom DockStyleName = new StringAtom("DockStyle");
        public static StringAtom AllowQuickCustomizationName = new StringAtom("AllowQuickCustomization");
        public static IntegerAtom IntegerValueZero = new IntegerAtom(0L);
        public static StringAtom DockColName = new StringAtom("DockCol");
        public static StringAtom UseWholeRowName = new StringAtom("UseWholeRow");
        public static StringAtom OptionsBarName = new StringAtom("OptionsBar");
        public static StringAtom BarTypeName = new StringAtom("DevExpress.XtraBars.Bar");
        public static StringAtom AddName = new StringAtom("Add");
        public static StringAtom BandsName = new StringAtom("Bands");
        public static StringAtom FirstName = new StringAtom("First");
        /// <summary>
        /// UnderscoreName holds a single underscore character. VbControlExtenderIntrinsicName and
        /// SuperToolTipFieldName include that character at the start of longer names, but they are
        /// separate literals, not built from this atom.
        /// </summary>
        public static StringAtom UnderscoreName = new StringAtom("_");
        public static StringAtom EndsWithName = new StringAtom("EndsWith");
        public static StringAtom BarNameName = new StringAtom("BarName");
        public static StringAtom WhereName = new StringAtom("Where");
        /// <summary>
        /// The lowercase "bar" is a separate atom from BarNameName and BarTypeName. Its case is
        /// part of its value.
        /// </summary>
        public static StringAtom BarLowercaseName = new StringAtom("bar");
        public static StringAtom SystemLinqName = new StringAtom("System.Linq");
        public static StringAtom ClearName = new StringAtom("Clear");
        public static StringAtom CountName = new StringAtom("Count");
        public static StringAtom VbControlExtenderIntrinsicName = new StringAtom("_VbControlExtender_Intrinsic");
        /// <summary>
        /// InheritanceName, ClassNotSupportedName, TypeMapsName and ActiveXToIntrinsicName are the
        /// only all-uppercase literals in the class, set apart from the mixed-case member names.
        /// </summary>
        public static StringAtom InheritanceName = new StringAtom("INHERITANCE");
        public static StringAtom BarsTypeName = new StringAtom("DevExpress.XtraBars.Bars");
        public static StringAtom ClassNotSupportedName = new StringAtom("CLASSNOTSUPPORTED");
        /// <summary>
        /// Each animation member literal is AnimationTypeName's text followed by a dot and the
        /// member. For example, "DevExpress.XtraBars.AnimationType" plus ".Unfold" gives
        /// AnimationTypeUnfoldName. Each string is stored whole rather than built from
        /// AnimationTypeName.
        /// </summary>
        public static StringAtom AnimationTypeUnfoldName = new StringAtom("DevExpress.XtraBars.AnimationType.Unfold");
        public static StringAtom AnimationTypeSlideName = new StringAtom("DevExpress.XtraBars.AnimationType.Slide");
        public static StringAtom AnimationTypeRandomName = new StringAtom("DevExpress.XtraBars.AnimationType.Random");
        public static StringAtom AnimationTypeNoneName = new StringAtom("DevExpress.XtraBars.AnimationType.None");
        public static StringAtom AnimationTypeName = new StringAtom("DevExpress.XtraBars.AnimationType");
        /// <summary>
        /// The dock-style group follows the same pattern. BarDockStyleName plus ".Top" gives
        /// DockTopName, and the group covers Top, Bottom, Left, Right, None and Standalone. Editing
        /// the type-name atom does not update the member atoms, because each holds its own complete
        /// string.
        /// </summary>
        public static StringAtom BarDockStyleStandaloneName = new StringAtom("DevExpress.XtraBars.BarDockStyle.Standalone");
        public static StringAtom BarDockStyleNoneName = new StringAtom("DevExpress.XtraBars.BarDockStyle.None");
        public static StringAtom DockRightName = new StringAtom("DevExpress.XtraBars.BarDockStyle.Right");
        public static StringAtom DockLeftName = new StringAtom("DevExpress.XtraBars.BarDockStyle.Left");
        public static StringAtom DockBottomName = new StringAtom("DevExpress.XtraBars.BarDockStyle.Bottom");
        public static StringAtom DockTopName = new StringAtom("DevExpress.XtraBars.BarDockStyle.Top");
        public static StringAtom BarDockStyleName = new StringAtom("DevExpress.XtraBars.BarDockStyle");
        /// <summary>
        /// The paint-style literals are BarItemPaintStyleName's text plus ".CaptionGlyph",
        /// ".Standard", ".Caption" or ".CaptionInMenu". As with the other groups, each member
        /// string is stored in full.
        /// </summary>
        public static StringAtom CaptionGlyphName = new StringAtom("DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph");
        public static StringAtom StandardPaintName = new StringAtom("DevExpress.XtraBars.BarItemPaintStyle.Standard");
        public static StringAtom CaptionPaintName = new StringAtom("DevExpress.XtraBars.BarItemPaintStyle.Caption");
        public static StringAtom CaptionInMenuName = new StringAtom("DevExpress.XtraBars.BarItemPaintStyle.CaptionInMenu");
        public static StringAtom BarItemPaintStyleName = new StringAtom("DevExpress.XtraBars.BarItemPaintStyle");
        /// <summary>
        /// The link-alignment members are Right, Left and Default, each prefixed with the
        /// BarItemLinkAlignment type path. TypeMapsName is declared between these members and their
        /// type-name atom, but it does not belong to the group.
        /// </summary>
        public static StringAtom LinkAlignmentRightName = new StringAtom("DevExpress.XtraBars.BarItemLinkAlignment.Right");
        public static StringAtom LinkAlignmentLeftName = new StringAtom("DevExpress.XtraBars.BarItemLinkAlignment.Left");
        public static StringAtom LinkAlignmentDefaultName = new StringAtom("DevExpress.XtraBars.BarItemLinkAlignment.Default");
        public static StringAtom TypeMapsName = new StringAtom("TYPEMAPS");
        public static StringAtom BarItemLinkAlignmentName = new StringAtom("DevExpress.XtraBars.BarItemLinkAlignment");
        public static StringAtom ActiveXToIntrinsicName = new StringAtom("ACTIVEXTOINTRINSIC");
        /// <summary>
        /// Like every atom above, this field is set once by its initializer and never reassigned
        /// within this class. Because it is a public static field that is not readonly, code
        /// elsewhere can still replace it.
        /// </summary>
        public static StringAtom EmptyStringName = new StringAtom("");
    }
}
