/*
 * Provides a fixed table of parse-tree atoms, one public static field per literal, plus 168 static
 * Compound slots that start out null. Beyond an empty constructor the class has no logic, so other
 * code uses it only as shared storage and reads it by field name. The string atoms hold fully
 * qualified type names, bare member names, enum member paths and a few marker keywords, while the
 * integer atoms hold the values 0 through 4. Every field is built by its initializer when the type
 * is first initialized, so all readers share the same atom objects. Nothing here fills the
 * Compound slots, so whatever stores Compounds in them must do so before any reader relies on
 * them.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.VBUpgrade.Maps.BarItems {
    /// <summary>
    /// The attribute opts the type into runtime serialization, which writes instance fields only.
    /// Every field declared here is static, so a serialized instance carries no data and none of
    /// the atoms or slots below travel with it.
    /// </summary>
    [System.Serializable()]
    public class BarItemMappings2 {

        /// <summary>
        /// The constructor is empty and an instance holds no state. The static fields can be read
        /// without creating an instance, and creating one neither rebuilds nor resets them, because
        /// static initializers run once per type and not once per object.
        /// </summary>
        public BarItemMappings2() {
        }

#pragma warning disable 414, 3021
        public static Compound CompoundSlot001 = null;
        public static Compound CompoundSlot002 = null;
        public static Compound CompoundSlot003 = null;
        public static Compound CompoundSlot004 = null;
        public static Compound CompoundSlot005 = null;
        public static Compound CompoundSlot006 = null;
        public static Compound CompoundSlot007 = null;
        public static Compound CompoundSlot008 = null;
        public static Compound CompoundSlot009 = null;
        public static Compound CompoundSlot010 = null;
        public static Compound CompoundSlot011 = null;
        public static Compound CompoundSlot012 = null;
        public static Compound CompoundSlot013 = null;
        public static Compound CompoundSlot014 = null;
        public static Compound CompoundSlot015 = null;
        public static Compound CompoundSlot016 = null;
        public static Compound CompoundSlot017 = null;
        public static Compound CompoundSlot018 = null;
        public static Compound CompoundSlot019 = null;
        public static Compound CompoundSlot020 = null;
        public static Compound CompoundSlot021 = null;
        public static Compound CompoundSlot022 = null;
        public static Compound CompoundSlot023 = null;
        public static Compound CompoundSlot024 = null;
        public static Compound CompoundSlot025 = null;
        public static Compound CompoundSlot026 = null;
        public static Compound CompoundSlot027 = null;
        public static Compound CompoundSlot028 = null;
        public static Compound CompoundSlot029 = null;
        public static Compound CompoundSlot030 = null;
        public static Compound CompoundSlot031 = null;
        public static Compound CompoundSlot032 = null;
        public static Compound CompoundSlot033 = null;
        public static Compound CompoundSlot034 = null;
        public static Compound CompoundSlot035 = null;
        public static Compound CompoundSlot036 = null;
        public static Compound CompoundSlot037 = null;
        public static Compound CompoundSlot038 = null;
        public static Compound CompoundSlot039 = null;
        public static Compound CompoundSlot040 = null;
        public static Compound CompoundSlot041 = null;
        public static Compound CompoundSlot042 = null;
        public static Compound CompoundSlot043 = null;
        public static Compound CompoundSlot044 = null;
        public static Compound CompoundSlot045 = null;
        public static Compound CompoundSlot046 = null;
        public static Compound CompoundSlot047 = null;
        public static Compound CompoundSlot048 = null;
        public static Compound CompoundSlot049 = null;
        public static Compound CompoundSlot050 = null;
        public static Compound CompoundSlot051 = null;
        public static Compound CompoundSlot052 = null;
        public static Compound CompoundSlot053 = null;
        public static Compound CompoundSlot054 = null;
        public static Compound CompoundSlot055 = null;
        public static Compound CompoundSlot056 = null;
        public static Compound CompoundSlot057 = null;
        public static Compound CompoundSlot058 = null;
        public static Compound CompoundSlot059 = null;
        public static Compound CompoundSlot060 = null;
        public static Compound CompoundSlot061 = null;
        public static Compound CompoundSlot062 = null;
        public static Compound CompoundSlot063 = null;
        public static Compound CompoundSlot064 = null;
        public static Compound CompoundSlot065 = null;
        public static Compound CompoundSlot066 = null;
        public static Compound CompoundSlot067 = null;
        public static Compound CompoundSlot068 = null;
        public static Compound CompoundSlot069 = null;
        public static Compound CompoundSlot070 = null;
        public static Compound CompoundSlot071 = null;
        public static Compound CompoundSlot072 = null;
        public static Compound CompoundSlot073 = null;
        public static Compound CompoundSlot074 = null;
        public static Compound CompoundSlot075 = null;
        public static Compound CompoundSlot076 = null;
        public static Compound CompoundSlot077 = null;
        public static Compound CompoundSlot078 = null;
        public static Compound CompoundSlot079 = null;
        public static Compound CompoundSlot080 = null;
        public static Compound CompoundSlot081 = null;
        public static Compound CompoundSlot082 = null;
        public static Compound CompoundSlot083 = null;
        public static Compound CompoundSlot084 = null;
        public static Compound CompoundSlot085 = null;
        public static Compound CompoundSlot086 = null;
        public static Compound CompoundSlot087 = null;
        public static Compound CompoundSlot088 = null;
        public static Compound CompoundSlot089 = null;
        public static Compound CompoundSlot090 = null;
        public static Compound CompoundSlot091 = null;
        public static Compound CompoundSlot092 = null;
        public static Compound CompoundSlot093 = null;
        public static Compound CompoundSlot094 = null;
        public static Compound CompoundSlot095 = null;
        public static Compound CompoundSlot096 = null;
        public static Compound CompoundSlot097 = null;
        public static Compound CompoundSlot098 = null;
        public static Compound CompoundSlot099 = null;
        public static Compound CompoundSlot100 = null;
        public static Compound CompoundSlot101 = null;
        public static Compound CompoundSlot102 = null;
        public static Compound CompoundSlot103 = null;
        public static Compound CompoundSlot104 = null;
        public static Compound CompoundSlot105 = null;
        public static Compound CompoundSlot106 = null;
        public static Compound CompoundSlot107 = null;
        public static Compound CompoundSlot108 = null;
        public static Compound CompoundSlot109 = null;
        public static Compound CompoundSlot110 = null;
        public static Compound CompoundSlot111 = null;
        public static Compound CompoundSlot112 = null;
        public static Compound CompoundSlot113 = null;
        public static Compound CompoundSlot114 = null;
        public static Compound CompoundSlot115 = null;
        public static Compound CompoundSlot116 = null;
        public static Compound CompoundSlot117 = null;
        public static Compound CompoundSlot118 = null;
        public static Compound CompoundSlot119 = null;
        public static Compound CompoundSlot120 = null;
        public static Compound CompoundSlot121 = null;
        public static Compound CompoundSlot122 = null;
        public static Compound CompoundSlot123 = null;
        public static Compound CompoundSlot124 = null;
        public static Compound CompoundSlot125 = null;
        public static Compound CompoundSlot126 = null;
        public static Compound CompoundSlot127 = null;
        public static Compound CompoundSlot128 = null;
        public static Compound CompoundSlot129 = null;
        public static Compound CompoundSlot130 = null;
        public static Compound CompoundSlot131 = null;
        public static Compound CompoundSlot132 = null;
        public static Compound CompoundSlot133 = null;
        public static Compound CompoundSlot134 = null;
        public static Compound CompoundSlot135 = null;
        public static Compound CompoundSlot136 = null;
        public static Compound CompoundSlot137 = null;
        public static Compound CompoundSlot138 = null;
        public static Compound CompoundSlot139 = null;
        public static Compound CompoundSlot140 = null;
        public static Compound CompoundSlot141 = null;
        public static Compound CompoundSlot142 = null;
        public static Compound CompoundSlot143 = null;
        public static Compound CompoundSlot144 = null;
        public static Compound CompoundSlot145 = null;
        public static Compound CompoundSlot146 = null;
        public static Compound CompoundSlot147 = null;
        public static Compound CompoundSlot148 = null;
        public static Compound CompoundSlot149 = null;
        public static Compound CompoundSlot150 = null;
        public static Compound CompoundSlot151 = null;
        public static Compound CompoundSlot152 = null;
        public static Compound CompoundSlot153 = null;
        public static Compound CompoundSlot154 = null;
        public static Compound CompoundSlot155 = null;
        public static Compound CompoundSlot156 = null;
        public static Compound CompoundSlot157 = null;
        public static Compound CompoundSlot158 = null;
        public static Compound CompoundSlot159 = null;
        public static Compound CompoundSlot160 = null;
        public static Compound CompoundSlot161 = null;
        public static Compound CompoundSlot162 = null;
        public static Compound CompoundSlot163 = null;
        public static Compound CompoundSlot164 = null;
        public static Compound CompoundSlot165 = null;
        public static Compound CompoundSlot166 = null;
        public static Compound CompoundSlot167 = null;
        /// <summary>
        /// Slot names use a zero-padded three-digit index that runs without gaps from 001 to 168.
        /// Slot 7 is therefore CompoundSlot007 and the last is CompoundSlot168, so a name built
        /// from an index must pad it to three digits.
        /// </summary>
        public static Compound CompoundSlot168 = null;
        /// <summary>
        /// From here on each field wraps one literal in a new atom when the type initializes. The
        /// atom is then shared by reference. Because the fields are not readonly, assigning another
        /// atom to one of them changes what every later reader gets.
        /// </summary>
        public static StringAtom SeparatorToolTypeName = new StringAtom("DevExpress.XtraBars.fakeType_SeparatorTool");
        public static StringAtom BarStaticItemTypeName = new StringAtom("DevExpress.XtraBars.BarStaticItem");
        public static StringAtom EditKeyword = new StringAtom("Edit");
        public static StringAtom AutoHeightProperty = new StringAtom("AutoHeight");
        public static StringAtom TextEditRepositoryTypeName = new StringAtom("DevExpress.XtraEditors.Repository.RepositoryItemTextEdit");
        /// <summary>
        /// The two alias atoms begin with an underscore, which keeps their text distinct from the
        /// fully qualified type names beside them. A case-sensitive comparison against one kind
        /// never matches the other, so the underscore must stay if the literal is changed.
        /// </summary>
        public static StringAtom TextEditRepositoryAlias = new StringAtom("_RepositoryItemTextEdit");
        public static StringAtom BarEditItemTypeName = new StringAtom("DevExpress.XtraBars.BarEditItem");
        public static StringAtom PopupBandFakeTypeName = new StringAtom("fakeType_PopupBand");
        public static StringAtom AllowDrawArrowProperty = new StringAtom("AllowDrawArrow");
        public static StringAtom ActAsDropDownProperty = new StringAtom("ActAsDropDown");
        /// <summary>
        /// Value atoms such as this one hold a complete dotted path ending in the enum member, here
        /// ending in ".DropDown". Property atoms such as ButtonStyleProperty below hold only the
        /// bare name "ButtonStyle" with no dots. Code that builds an assignment from them must
        /// therefore combine a property atom with a value atom.
        /// </summary>
        public static StringAtom DropDownButtonStyleValue = new StringAtom("DevExpress.XtraBars.BarButtonStyle.DropDown");
        public static StringAtom ButtonStyleProperty = new StringAtom("ButtonStyle");
        public static StringAtom BarButtonItemTypeName = new StringAtom("DevExpress.XtraBars.BarButtonItem");
        public static StringAtom StdPictureTypeName = new StringAtom("StdPicture");
        public static StringAtom TopProperty = new StringAtom("Top");
        public static StringAtom TextProperty = new StringAtom("Text");
        public static StringAtom LeftProperty = new StringAtom("Left");
        public static StringAtom CaptionPositionProperty = new StringAtom("CaptionPosition");
        public static StringAtom MatchCaseMarker = new StringAtom("match-case!");
        /// <summary>
        /// The two visibility values share one prefix and differ only in their last segment, Never
        /// against Always. VisibilityProperty supplies the property name they go with.
        /// </summary>
        public static StringAtom NeverVisibilityValue = new StringAtom("DevExpress.XtraBars.BarItemVisibility.Never");
        public static StringAtom AlwaysVisibilityValue = new StringAtom("DevExpress.XtraBars.BarItemVisibility.Always");
        public static StringAtom VisibilityProperty = new StringAtom("Visibility");
        public static StringAtom ToolTipTextProperty = new StringAtom("ToolTipText");
        public static StringAtom SuperToolTipTypeName = new StringAtom("DevExpress.Utils.SuperToolTip");
        public static StringAtom SuperToolTipAlias = new StringAtom("_SuperToolTip");
        public static StringAtom ItemsProperty = new StringAtom("Items");
        /// <summary>
        /// ToStringMethodName, like the other MethodName atoms, holds only the method's identifier.
        /// It carries no receiver, arguments or parentheses, so the call shape is left to whoever
        /// builds a call from it.
        /// </summary>
        public static StringAtom ToStringMethodName = new StringAtom("ToString");
        public static StringAtom SuperTipProperty = new StringAtom("SuperTip");
        public static StringAtom ToolStylesProperty = new StringAtom("ToolStyles");
        public static StringAtom CheckedIconTextStyleName = new StringAtom("ddSCheckedIconText");
        /// <summary>
        /// The integer atoms 4, 3 and 2 sit between the style-name atoms. Declaration order is the
        /// only thing that places them together, and no code here links a code to a name, so any
        /// pairing lives in the code that reads these fields. ddSStandard, further down, has no
        /// integer atom next to it.
        /// </summary>
        public static IntegerAtom CheckedIconTextStyleCode = new IntegerAtom((long)0x4);
        public static StringAtom IconTextStyleName = new StringAtom("ddSIconText");
        public static IntegerAtom IconStyleCode = new IntegerAtom((long)0x3);
        public static StringAtom IconStyleName = new StringAtom("ddSIcon");
        public static IntegerAtom TextStyleCode = new IntegerAtom((long)0x2);
        public static StringAtom TextStyleName = new StringAtom("ddSText");
        public static StringAtom StandardStyleName = new StringAtom("ddSStandard");
        public static StringAtom PaintStyleProperty = new StringAtom("PaintStyle");
        /// <summary>
        /// FirstOrDefault, First, Where and EndsWith are the names of well-known base-library
        /// methods: the first three are on Enumerable in System.Linq and the last is on string. The
        /// atoms keep only the names, so overload choice and argument count are decided by whatever
        /// builds calls from them.
        /// </summary>
        public static StringAtom FirstOrDefaultMethodName = new StringAtom("FirstOrDefault");
        public static StringAtom BarShortcutTypeName = new StringAtom("DevExpress.XtraBars.BarShortcut");
        public static StringAtom ItemShortcutProperty = new StringAtom("ItemShortcut");
        public static StringAtom DefaultDatabaseProperty = new StringAtom("DefaultDatabase");
        public static StringAtom GlyphProperty = new StringAtom("Glyph");
        public static StringAtom IdProperty = new StringAtom("Id");
        public static StringAtom WidthProperty = new StringAtom("Width");
        /// <summary>
        /// System.Drawing.Size, System.Guid and System.Drawing.Image are platform type names
        /// written in full. Their fully qualified text resolves without any using directive in the
        /// code they end up in.
        /// </summary>
        public static StringAtom SizeTypeName = new StringAtom("System.Drawing.Size");
        public static StringAtom HeightProperty = new StringAtom("Height");
        public static StringAtom EnabledProperty = new StringAtom("Enabled");
        public static StringAtom DescriptionProperty = new StringAtom("Description");
        public static StringAtom GuidTypeName = new StringAtom("System.Guid");
        public static StringAtom CategoryGuidProperty = new StringAtom("CategoryGuid");
        public static StringAtom CategoriesProperty = new StringAtom("Categories");
        public static StringAtom CategoryProperty = new StringAtom("Category");
        public static StringAtom ToolAlignmentTypesName = new StringAtom("ToolAlignmentTypes");
        public static StringAtom AlignmentProperty = new StringAtom("Alignment");
        public static StringAtom ImageTypeName = new StringAtom("System.Drawing.Image");
        /// <summary>
        /// GetObject is the name of ResourceManager's lookup method, ResourcesName holds the plain
        /// identifier "resources", and CTypeMethodName holds the name of the Visual Basic
        /// conversion operator. Each is a separate atom, so code that writes an image load has to
        /// combine these three pieces itself.
        /// </summary>
        public static StringAtom GetObjectMethodName = new StringAtom("GetObject");
        public static StringAtom ResourcesName = new StringAtom("resources");
        public static StringAtom CTypeMethodName = new StringAtom("CType");
        public static StringAtom ImageProperty = new StringAtom("Image");
        public static StringAtom ImageOptionsProperty = new StringAtom("ImageOptions");
        public static StringAtom BarItemTypeName = new StringAtom("DevExpress.XtraBars.BarItem");
        /// <summary>
        /// ItemNamePath keeps the dotted member path "Item.Name" as one atom, unlike ItemProperty
        /// and NameProperty, which hold each segment alone. Splitting it on the dot gives the two
        /// parts "Item" and "Name", which match the texts of those two single-segment atoms.
        /// </summary>
        public static StringAtom ItemNamePath = new StringAtom("Item.Name");
        public static StringAtom ItemLinkName = new StringAtom("itemLink");
        public static StringAtom ItemProperty = new StringAtom("Item");
        public static StringAtom InsertMethodName = new StringAtom("Insert");
        public static StringAtom BarItemLinkCollectionTypeName = new StringAtom("DevExpress.XtraBars.BarItemLinkCollection");
        public static StringAtom DockLineProperty = new StringAtom("DockLine");
        public static StringAtom DockingOffsetProperty = new StringAtom("DockingOffset");
        public static StringAtom DockingAreaProperty = new StringAtom("DockingArea");
        public static StringAtom TagVariantProperty = new StringAtom("TagVariant");
        public static StringAtom ManagerProperty = new StringAtom("Manager");
        public static StringAtom MenuCaptionProperty = new StringAtom("MenuCaption");
        public static StringAtom NameProperty = new StringAtom("Name");
        public static StringAtom ShowCaptionProperty = new StringAtom("ShowCaption");
        public static StringAtom PopupMenuTypeName = new StringAtom("DevExpress.XtraBars.PopupMenu");
        public static StringAtom DockAreaBottomName = new StringAtom("ddDABottom");
        public static StringAtom CanDockBottomValue = new StringAtom("DevExpress.XtraBars.BarCanDockStyle.Bottom");
        public static StringAtom CanDockStyleProperty = new StringAtom("CanDockStyle");
        public static StringAtom DrawDragBorderProperty = new StringAtom("DrawDragBorder");
        public static StringAtom StatusBarFakeTypeName = new StringAtom("DevExpress.XtraBars.fakeType_StatusBar");
        public static StringAtom DisplayMoreToolsButtonProperty = new StringAtom("DisplayMoreToolsButton");
        public static StringAtom MenuBarFakeTypeName = new StringAtom("DevExpress.XtraBars.fakeType_MenuBar");
        public static StringAtom SizeProperty = new StringAtom("Size");
        public static StringAtom RefreshMethodName = new StringAtom("Refresh");
        public static StringAtom PictureName = new StringAtom("picture");
        public static StringAtom LocationProperty = new StringAtom("Location");
        public static StringAtom CaptionProperty = new StringAtom("Caption");
        public static StringAtom VisibleProperty = new StringAtom("Visible");
        public static StringAtom ToolsProperty = new StringAtom("Tools");
        public static StringAtom ItemLinksProperty = new StringAtom("ItemLinks");
        public static StringAtom TagProperty = new StringAtom("Tag");
        public static StringAtom DropDownControlProperty = new StringAtom("DropDownControl");
        /// <summary>
        /// IntegerAtom is built from a long, so each hex literal is cast. 0x1 gives the integer 1,
        /// and ZeroIntegerValue below holds 0 the same way.
        /// </summary>
        public static IntegerAtom UnitIntegerValue = new IntegerAtom((long)0x1);
        public static StringAtom DockRowProperty = new StringAtom("DockRow");
        public static StringAtom OffsetProperty = new StringAtom("Offset");
        public static StringAtom DockingAreaTypesName = new StringAtom("DockingAreaTypes");
        public static StringAtom DockStyleProperty = new StringAtom("DockStyle");
        public static StringAtom AllowQuickCustomizationProperty = new StringAtom("AllowQuickCustomization");
        /// <summary>
        /// ZeroIntegerValue and UnitIntegerValue are the only integer atoms outside the style-code
        /// group. Together with that group they cover the range 0 to 4 with no repeated value.
        /// </summary>
        public static IntegerAtom ZeroIntegerValue = new IntegerAtom((long)0x0);
        public static StringAtom DockColProperty = new StringAtom("DockCol");
        public static StringAtom UseWholeRowProperty = new StringAtom("UseWholeRow");
        public static StringAtom OptionsBarProperty = new StringAtom("OptionsBar");
        public static StringAtom BarTypeName = new StringAtom("DevExpress.XtraBars.Bar");
        public static StringAtom AddMethodName = new StringAtom("Add");
        public static StringAtom BandsProperty = new StringAtom("Bands");
        public static StringAtom FirstMethodName = new StringAtom("First");
        /// <summary>
        /// UnderscoreName holds one underscore character. It is kept apart from the
        /// underscore-prefixed alias atoms above, which contain it only as their first character.
        /// </summary>
        public static StringAtom UnderscoreName = new StringAtom("_");
        public static StringAtom EndsWithMethodName = new StringAtom("EndsWith");
        public static StringAtom BarNameProperty = new StringAtom("BarName");
        public static StringAtom WhereMethodName = new StringAtom("Where");
        public static StringAtom BarIdentifierName = new StringAtom("bar");
        /// <summary>
        /// LinqNamespaceName holds the namespace text "System.Linq" by itself, with no using
        /// keyword or separator. Code that emits an import or qualifies the Linq method names above
        /// must add that syntax itself.
        /// </summary>
        public static StringAtom LinqNamespaceName = new StringAtom("System.Linq");
        public static StringAtom ClearMethodName = new StringAtom("Clear");
        public static StringAtom CountProperty = new StringAtom("Count");
        public static StringAtom VbControlExtenderAlias = new StringAtom("_VbControlExtender_Intrinsic");
        /// <summary>
        /// INHERITANCE, CLASSNOTSUPPORTED, TYPEMAPS and ACTIVEXTOINTRINSIC are all upper case and
        /// have no separators, unlike the mixed-case member names in this table. Any case-sensitive
        /// comparison against them has to keep this exact spelling, and so does "match-case!" with
        /// its trailing mark.
        /// </summary>
        public static StringAtom InheritanceKeyword = new StringAtom("INHERITANCE");
        public static StringAtom BarsTypeName = new StringAtom("DevExpress.XtraBars.Bars");
        public static StringAtom ClassNotSupportedMarker = new StringAtom("CLASSNOTSUPPORTED");
        /// <summary>
        /// Each animation value below equals AnimationTypeName's text followed by a dot and the
        /// member name. UnfoldAnimationValue, for example, is that type name plus ".Unfold", so
        /// renaming the type atom would also mean changing all four value atoms to match.
        /// </summary>
        public static StringAtom UnfoldAnimationValue = new StringAtom("DevExpress.XtraBars.AnimationType.Unfold");
        public static StringAtom SlideAnimationValue = new StringAtom("DevExpress.XtraBars.AnimationType.Slide");
        public static StringAtom RandomAnimationValue = new StringAtom("DevExpress.XtraBars.AnimationType.Random");
        public static StringAtom NoneAnimationValue = new StringAtom("DevExpress.XtraBars.AnimationType.None");
        public static StringAtom AnimationTypeName = new StringAtom("DevExpress.XtraBars.AnimationType");
        /// <summary>
        /// The six dock-style values follow the same rule. Each one is BarDockStyleTypeName's text
        /// plus one member segment, and TopDockStyleValue is the type text plus ".Top". The type
        /// atom is declared after its members, which has no effect because no initializer here
        /// reads another field.
        /// </summary>
        public static StringAtom StandaloneDockStyleValue = new StringAtom("DevExpress.XtraBars.BarDockStyle.Standalone");
        public static StringAtom NoneDockStyleValue = new StringAtom("DevExpress.XtraBars.BarDockStyle.None");
        public static StringAtom RightDockStyleValue = new StringAtom("DevExpress.XtraBars.BarDockStyle.Right");
        public static StringAtom LeftDockStyleValue = new StringAtom("DevExpress.XtraBars.BarDockStyle.Left");
        public static StringAtom BottomDockStyleValue = new StringAtom("DevExpress.XtraBars.BarDockStyle.Bottom");
        public static StringAtom TopDockStyleValue = new StringAtom("DevExpress.XtraBars.BarDockStyle.Top");
        public static StringAtom BarDockStyleTypeName = new StringAtom("DevExpress.XtraBars.BarDockStyle");
        /// <summary>
        /// The four paint-style values each extend BarItemPaintStyleTypeName's text by one segment:
        /// CaptionGlyph, Standard, Caption or CaptionInMenu. PaintStyleProperty, declared earlier,
        /// holds the matching bare property name.
        /// </summary>
        public static StringAtom CaptionGlyphPaintValue = new StringAtom("DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph");
        public static StringAtom StandardPaintStyleValue = new StringAtom("DevExpress.XtraBars.BarItemPaintStyle.Standard");
        public static StringAtom CaptionPaintStyleValue = new StringAtom("DevExpress.XtraBars.BarItemPaintStyle.Caption");
        public static StringAtom CaptionInMenuPaintStyleValue = new StringAtom("DevExpress.XtraBars.BarItemPaintStyle.CaptionInMenu");
        public static StringAtom BarItemPaintStyleTypeName = new StringAtom("DevExpress.XtraBars.BarItemPaintStyle");
        /// <summary>
        /// The link-alignment values likewise extend BarItemLinkAlignmentTypeName's text with
        /// Right, Left or Default. TypeMapsKeyword is declared among them, but position in the list
        /// has no effect, because each initializer stands alone.
        /// </summary>
        public static StringAtom RightLinkAlignmentValue = new StringAtom("DevExpress.XtraBars.BarItemLinkAlignment.Right");
        public static StringAtom LeftLinkAlignmentValue = new StringAtom("DevExpress.XtraBars.BarItemLinkAlignment.Left");
        public static StringAtom DefaultLinkAlignmentValue = new StringAtom("DevExpress.XtraBars.BarItemLinkAlignment.Default");
        public static StringAtom TypeMapsKeyword = new StringAtom("TYPEMAPS");
        public static StringAtom BarItemLinkAlignmentTypeName = new StringAtom("DevExpress.XtraBars.BarItemLinkAlignment");
        public static StringAtom ActiveXIntrinsicKeyword = new StringAtom("ACTIVEXTOINTRINSIC");
        public static StringAtom EmptyStringAtom = new StringAtom("");
#pragma warning restore 414, 3021
    }
}
