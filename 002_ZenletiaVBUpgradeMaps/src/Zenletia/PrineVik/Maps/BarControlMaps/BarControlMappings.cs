/*
 * Keeps a shared pool of S-expression values in public static fields. There are 200 Compound
 * slots, numbered 049 through 248, and each starts as null. After them come 152 StringAtom and 5
 * IntegerAtom constants, created once when the type is initialized. Most of the string atoms hold
 * DevExpress and System type names, property and method names, enum member paths, or a few
 * upper-case marker words, so code that builds or inspects expressions can share one instance per
 * spelling. No Compound slot is given a value here, and no field is readonly, so any assignment to
 * a field changes what every reader of it sees.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.PrineVik.Maps;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.PrineVik.Maps.BarControlMaps
{
	/// <summary>
	/// The Serializable attribute lets instances pass through .NET serialization. Every field is
	/// static, though, and instance serialization does not carry static fields, so a serialized
	/// instance holds no data; the shared values exist once per loaded type, not per object.
	/// </summary>
	[Serializable()]
	public class BarControlMappings
	{
		/// <summary>
		/// The constructor does nothing, and no member needs an instance because every field is
		/// static. At or before the first access to any static field, the runtime runs the field
		/// initializers below in declaration order, which creates every atom in one go.
		/// </summary>
		public BarControlMappings()
		{}
		/// <summary>
		/// The Compound slots run from 049 to 248, which gives 248 − 49 + 1 = 200 fields. The
		/// number exists only inside each name, so there is no array or index to loop over. Code
		/// reaches a slot by its exact field name, and renaming or renumbering a slot breaks every
		/// reference to it by name.
		/// </summary>
		public static Compound MapCompound049 = null;
		public static Compound MapCompound050 = null;
		public static Compound MapCompound051 = null;
		public static Compound MapCompound052 = null;
		public static Compound MapCompound053 = null;
		public static Compound MapCompound054 = null;
		public static Compound MapCompound055 = null;
		public static Compound MapCompound056 = null;
		public static Compound MapCompound057 = null;
		public static Compound MapCompound058 = null;
		public static Compound MapCompound059 = null;
		public static Compound MapCompound060 = null;
		public static Compound MapCompound061 = null;
		public static Compound MapCompound062 = null;
		public static Compound MapCompound063 = null;
		public static Compound MapCompound064 = null;
		public static Compound MapCompound065 = null;
		public static Compound MapCompound066 = null;
		public static Compound MapCompound067 = null;
		public static Compound MapCompound068 = null;
		public static Compound MapCompound069 = null;
		public static Compound MapCompound070 = null;
		public static Compound MapCompound071 = null;
		public static Compound MapCompound072 = null;
		public static Compound MapCompound073 = null;
		public static Compound MapCompound074 = null;
		public static Compound MapCompound075 = null;
		public static Compound MapCompound076 = null;
		public static Compound MapCompound077 = null;
		public static Compound MapCompound078 = null;
		public static Compound MapCompound079 = null;
		public static Compound MapCompound080 = null;
		public static Compound MapCompound081 = null;
		public static Compound MapCompound082 = null;
		public static Compound MapCompound083 = null;
		public static Compound MapCompound084 = null;
		public static Compound MapCompound085 = null;
		public static Compound MapCompound086 = null;
		public static Compound MapCompound087 = null;
		public static Compound MapCompound088 = null;
		public static Compound MapCompound089 = null;
		public static Compound MapCompound090 = null;
		public static Compound MapCompound091 = null;
		public static Compound MapCompound092 = null;
		public static Compound MapCompound093 = null;
		public static Compound MapCompound094 = null;
		public static Compound MapCompound095 = null;
		public static Compound MapCompound096 = null;
		public static Compound MapCompound097 = null;
		public static Compound MapCompound098 = null;
		public static Compound MapCompound099 = null;
		public static Compound MapCompound100 = null;
		public static Compound MapCompound101 = null;
		public static Compound MapCompound102 = null;
		public static Compound MapCompound103 = null;
		public static Compound MapCompound104 = null;
		public static Compound MapCompound105 = null;
		public static Compound MapCompound106 = null;
		public static Compound MapCompound107 = null;
		public static Compound MapCompound108 = null;
		public static Compound MapCompound109 = null;
		public static Compound MapCompound110 = null;
		public static Compound MapCompound111 = null;
		public static Compound MapCompound112 = null;
		public static Compound MapCompound113 = null;
		public static Compound MapCompound114 = null;
		public static Compound MapCompound115 = null;
		public static Compound MapCompound116 = null;
		public static Compound MapCompound117 = null;
		public static Compound MapCompound118 = null;
		public static Compound MapCompound119 = null;
		public static Compound MapCompound120 = null;
		public static Compound MapCompound121 = null;
		public static Compound MapCompound122 = null;
		public static Compound MapCompound123 = null;
		public static Compound MapCompound124 = null;
		public static Compound MapCompound125 = null;
		public static Compound MapCompound126 = null;
		public static Compound MapCompound127 = null;
		public static Compound MapCompound128 = null;
		public static Compound MapCompound129 = null;
		public static Compound MapCompound130 = null;
		public static Compound MapCompound131 = null;
		public static Compound MapCompound132 = null;
		public static Compound MapCompound133 = null;
		public static Compound MapCompound134 = null;
		public static Compound MapCompound135 = null;
		public static Compound MapCompound136 = null;
		public static Compound MapCompound137 = null;
		public static Compound MapCompound138 = null;
		public static Compound MapCompound139 = null;
		public static Compound MapCompound140 = null;
		public static Compound MapCompound141 = null;
		public static Compound MapCompound142 = null;
		public static Compound MapCompound143 = null;
		public static Compound MapCompound144 = null;
		public static Compound MapCompound145 = null;
		public static Compound MapCompound146 = null;
		public static Compound MapCompound147 = null;
		public static Compound MapCompound148 = null;
		public static Compound MapCompound149 = null;
		/// <summary>
		/// Each slot has an explicit null initializer, which is also the default value of a static
		/// reference field. Dropping an initializer would leave the starting value unchanged, and
		/// reading any slot returns null unless some code has stored a Compound in it.
		/// </summary>
		public static Compound MapCompound150 = null;
		public static Compound MapCompound151 = null;
		public static Compound MapCompound152 = null;
		public static Compound MapCompound153 = null;
		public static Compound MapCompound154 = null;
		public static Compound MapCompound155 = null;
		public static Compound MapCompound156 = null;
		public static Compound MapCompound157 = null;
		public static Compound MapCompound158 = null;
		public static Compound MapCompound159 = null;
		public static Compound MapCompound160 = null;
		public static Compound MapCompound161 = null;
		public static Compound MapCompound162 = null;
		public static Compound MapCompound163 = null;
		public static Compound MapCompound164 = null;
		public static Compound MapCompound165 = null;
		public static Compound MapCompound166 = null;
		public static Compound MapCompound167 = null;
		public static Compound MapCompound168 = null;
		public static Compound MapCompound169 = null;
		public static Compound MapCompound170 = null;
		public static Compound MapCompound171 = null;
		public static Compound MapCompound172 = null;
		public static Compound MapCompound173 = null;
		public static Compound MapCompound174 = null;
		public static Compound MapCompound175 = null;
		public static Compound MapCompound176 = null;
		public static Compound MapCompound177 = null;
		public static Compound MapCompound178 = null;
		public static Compound MapCompound179 = null;
		public static Compound MapCompound180 = null;
		public static Compound MapCompound181 = null;
		public static Compound MapCompound182 = null;
		public static Compound MapCompound183 = null;
		public static Compound MapCompound184 = null;
		public static Compound MapCompound185 = null;
		public static Compound MapCompound186 = null;
		public static Compound MapCompound187 = null;
		public static Compound MapCompound188 = null;
		public static Compound MapCompound189 = null;
		public static Compound MapCompound190 = null;
		public static Compound MapCompound191 = null;
		public static Compound MapCompound192 = null;
		public static Compound MapCompound193 = null;
		public static Compound MapCompound194 = null;
		public static Compound MapCompound195 = null;
		public static Compound MapCompound196 = null;
		public static Compound MapCompound197 = null;
		public static Compound MapCompound198 = null;
		public static Compound MapCompound199 = null;
		public static Compound MapCompound200 = null;
		public static Compound MapCompound201 = null;
		public static Compound MapCompound202 = null;
		public static Compound MapCompound203 = null;
		public static Compound MapCompound204 = null;
		public static Compound MapCompound205 = null;
		public static Compound MapCompound206 = null;
		public static Compound MapCompound207 = null;
		public static Compound MapCompound208 = null;
		public static Compound MapCompound209 = null;
		public static Compound MapCompound210 = null;
		public static Compound MapCompound211 = null;
		public static Compound MapCompound212 = null;
		public static Compound MapCompound213 = null;
		public static Compound MapCompound214 = null;
		public static Compound MapCompound215 = null;
		public static Compound MapCompound216 = null;
		public static Compound MapCompound217 = null;
		public static Compound MapCompound218 = null;
		public static Compound MapCompound219 = null;
		public static Compound MapCompound220 = null;
		public static Compound MapCompound221 = null;
		public static Compound MapCompound222 = null;
		public static Compound MapCompound223 = null;
		public static Compound MapCompound224 = null;
		public static Compound MapCompound225 = null;
		public static Compound MapCompound226 = null;
		public static Compound MapCompound227 = null;
		public static Compound MapCompound228 = null;
		public static Compound MapCompound229 = null;
		public static Compound MapCompound230 = null;
		public static Compound MapCompound231 = null;
		public static Compound MapCompound232 = null;
		public static Compound MapCompound233 = null;
		public static Compound MapCompound234 = null;
		public static Compound MapCompound235 = null;
		public static Compound MapCompound236 = null;
		public static Compound MapCompound237 = null;
		public static Compound MapCompound238 = null;
		public static Compound MapCompound239 = null;
		public static Compound MapCompound240 = null;
		public static Compound MapCompound241 = null;
		public static Compound MapCompound242 = null;
		public static Compound MapCompound243 = null;
		public static Compound MapCompound244 = null;
		public static Compound MapCompound245 = null;
		public static Compound MapCompound246 = null;
		public static Compound MapCompound247 = null;
		/// <summary>
		/// MapCompound248 ends the numbered range. Unlike these null slots, every atom field from
		/// here on gets a new object with a fixed literal or integer during type initialization.
		/// </summary>
		public static Compound MapCompound248 = null;
		/// <summary>
		/// Spelling, case and namespace qualification vary from atom to atom. For example, this one
		/// holds lower-case "boolean", while SystemGuidTypeName holds the fully qualified
		/// "System.Guid". Code comparing text against these atoms has to match each literal exactly
		/// as written.
		/// </summary>
		public static StringAtom BooleanTypeName = /* satom */new StringAtom("boolean");
		public static StringAtom ValueName = /* satom */new StringAtom("Value");
		/// <summary>
		/// EmptyStringName is not an empty string. Its text is the 19-character qualified member
		/// name "System.String.Empty" (6 + 1 + 6 + 1 + 5 characters). The atom built from an empty
		/// literal is EmptyName, at the end of the list.
		/// </summary>
		public static StringAtom EmptyStringName = /* satom */new StringAtom("System.String.Empty");
		public static StringAtom IsExistName = /* satom */new StringAtom("IsExist");
		public static StringAtom NewIndexName = /* satom */new StringAtom("NewIndex");
		public static StringAtom ComboName = /* satom */new StringAtom("Combo");
		public static StringAtom ButtonPredefinesName = /* satom */new StringAtom("ButtonPredefines");
		public static StringAtom ControlsName = /* satom */new StringAtom("Controls");
		public static StringAtom XtraEditorsName = /* satom */new StringAtom("XtraEditors");
		public static StringAtom DevExpressName = /* satom */new StringAtom("DevExpress");
		/// <summary>
		/// A full DevExpress type name like this one is stored as a single dotted string. The
		/// segments "DevExpress", "XtraEditors" and "Controls" also have atoms of their own just
		/// above, so a caller picks the whole-name field or a one-segment field depending on which
		/// text it needs.
		/// </summary>
		public static StringAtom EditorButtonTypeName = /* satom */new StringAtom("DevExpress.XtraEditors.Controls.EditorButton");
		public static StringAtom AddRangeName = /* satom */new StringAtom("AddRange");
		public static StringAtom ButtonsName = /* satom */new StringAtom("Buttons");
		public static StringAtom RepositoryItemComboBoxTypeName = /* satom */new StringAtom("DevExpress.XtraEditors.Repository.RepositoryItemComboBox");
		/// <summary>
		/// SeparatorToolTypeName, StatusBarTypeName and MenuBarTypeName put a "fakeType_" segment
		/// after the DevExpress.XtraBars namespace, and PopupBandTypeName holds
		/// "fakeType_PopupBand" with no namespace at all. Anything that compares against these must
		/// use the text exactly as it appears here.
		/// </summary>
		public static StringAtom SeparatorToolTypeName = /* satom */new StringAtom("DevExpress.XtraBars.fakeType_SeparatorTool");
		public static StringAtom BarStaticItemTypeName = /* satom */new StringAtom("DevExpress.XtraBars.BarStaticItem");
		public static StringAtom EditName = /* satom */new StringAtom("Edit");
		public static StringAtom AutoHeightName = /* satom */new StringAtom("AutoHeight");
		public static StringAtom RepositoryItemTextEditTypeName = /* satom */new StringAtom("DevExpress.XtraEditors.Repository.RepositoryItemTextEdit");
		/// <summary>
		/// Both this atom and SuperToolTipPrefixName start with an underscore followed by the short
		/// type name. In each case the fully qualified type-name atom is declared on the line just
		/// before it.
		/// </summary>
		public static StringAtom RepositoryItemTextEditPrefixName = /* satom */new StringAtom("_RepositoryItemTextEdit");
		public static StringAtom BarEditItemTypeName = /* satom */new StringAtom("DevExpress.XtraBars.BarEditItem");
		public static StringAtom PopupBandTypeName = /* satom */new StringAtom("fakeType_PopupBand");
		public static StringAtom AllowDrawArrowName = /* satom */new StringAtom("AllowDrawArrow");
		public static StringAtom ActAsDropDownName = /* satom */new StringAtom("ActAsDropDown");
		/// <summary>
		/// DropDownButtonStyleName holds a full enum member path, while ButtonStyleName holds only
		/// the bare property name "ButtonStyle". The same split between a qualified enum value and
		/// a bare property name recurs for Visibility, PaintStyle, DockStyle and Alignment.
		/// </summary>
		public static StringAtom DropDownButtonStyleName = /* satom */new StringAtom("DevExpress.XtraBars.BarButtonStyle.DropDown");
		public static StringAtom ButtonStyleName = /* satom */new StringAtom("ButtonStyle");
		public static StringAtom BarButtonItemTypeName = /* satom */new StringAtom("DevExpress.XtraBars.BarButtonItem");
		public static StringAtom StdPictureName = /* satom */new StringAtom("StdPicture");
		public static StringAtom TopName = /* satom */new StringAtom("Top");
		public static StringAtom TextName = /* satom */new StringAtom("Text");
		public static StringAtom LeftName = /* satom */new StringAtom("Left");
		public static StringAtom CaptionPositionName = /* satom */new StringAtom("CaptionPosition");
		/// <summary>
		/// MatchCaseName holds "match-case!", which contains a hyphen and an exclamation mark and
		/// so, unlike most atoms here, is not a valid .NET identifier. It still sits in the same
		/// shared pool as the type and property names.
		/// </summary>
		public static StringAtom MatchCaseName = /* satom */new StringAtom("match-case!");
		/// <summary>
		/// Only the Never and Always members of BarItemVisibility have atoms in this class. A new
		/// visibility value needs a new field before any code can refer to it through this pool.
		/// </summary>
		public static StringAtom ItemVisibilityNeverName = /* satom */new StringAtom("DevExpress.XtraBars.BarItemVisibility.Never");
		public static StringAtom ItemVisibilityAlwaysName = /* satom */new StringAtom("DevExpress.XtraBars.BarItemVisibility.Always");
		public static StringAtom VisibilityName = /* satom */new StringAtom("Visibility");
		public static StringAtom ToolTipTextName = /* satom */new StringAtom("ToolTipText");
		public static StringAtom SuperToolTipTypeName = /* satom */new StringAtom("DevExpress.Utils.SuperToolTip");
		public static StringAtom SuperToolTipPrefixName = /* satom */new StringAtom("_SuperToolTip");
		public static StringAtom ItemsName = /* satom */new StringAtom("Items");
		public static StringAtom ToStringName = /* satom */new StringAtom("ToString");
		public static StringAtom SuperTipName = /* satom */new StringAtom("SuperTip");
		public static StringAtom ToolStylesName = /* satom */new StringAtom("ToolStyles");
		/// <summary>
		/// The "dd"-prefixed atoms ("ddSCheckedIconText", "ddSIconText", "ddSIcon", "ddSText",
		/// "ddSStandard", and "ddDABottom" further down) are bare names with no namespace.
		/// FourValue, ThreeValue and TwoValue are declared right after the first three, but nothing
		/// in this class ties an integer to a name beyond that position.
		/// </summary>
		public static StringAtom CheckedIconTextName = /* satom */new StringAtom("ddSCheckedIconText");
		/// <summary>
		/// FourValue, ThreeValue, TwoValue, OneValue and ZeroValue are the only IntegerAtom fields,
		/// one shared instance for each of the numbers 0 through 4. They are scattered through the
		/// list instead of grouped, so find them by field name rather than by position.
		/// </summary>
		public static IntegerAtom FourValue = /* iatom */new IntegerAtom(4);
		public static StringAtom IconTextName = /* satom */new StringAtom("ddSIconText");
		public static IntegerAtom ThreeValue = /* iatom */new IntegerAtom(3);
		public static StringAtom IconName = /* satom */new StringAtom("ddSIcon");
		public static IntegerAtom TwoValue = /* iatom */new IntegerAtom(2);
		public static StringAtom TextPropertyName = /* satom */new StringAtom("ddSText");
		public static StringAtom StandardName = /* satom */new StringAtom("ddSStandard");
		public static StringAtom PaintStyleName = /* satom */new StringAtom("PaintStyle");
		public static StringAtom FirstOrDefaultName = /* satom */new StringAtom("FirstOrDefault");
		public static StringAtom BarShortcutTypeName = /* satom */new StringAtom("DevExpress.XtraBars.BarShortcut");
		public static StringAtom ItemShortcutName = /* satom */new StringAtom("ItemShortcut");
		public static StringAtom DefaultDatabaseName = /* satom */new StringAtom("DefaultDatabase");
		public static StringAtom GlyphName = /* satom */new StringAtom("Glyph");
		public static StringAtom IdName = /* satom */new StringAtom("Id");
		public static StringAtom WidthName = /* satom */new StringAtom("Width");
		/// <summary>
		/// SystemDrawingSizeTypeName, together with SystemGuidTypeName and
		/// SystemDrawingImageTypeName below, holds a fully qualified System type name in the same
		/// pool as the DevExpress names. Each is one atom with no separate atom per namespace
		/// segment.
		/// </summary>
		public static StringAtom SystemDrawingSizeTypeName = /* satom */new StringAtom("System.Drawing.Size");
		public static StringAtom HeightName = /* satom */new StringAtom("Height");
		public static StringAtom EnabledName = /* satom */new StringAtom("Enabled");
		public static StringAtom DescriptionName = /* satom */new StringAtom("Description");
		public static StringAtom SystemGuidTypeName = /* satom */new StringAtom("System.Guid");
		public static StringAtom CategoryGuidName = /* satom */new StringAtom("CategoryGuid");
		public static StringAtom CategoriesName = /* satom */new StringAtom("Categories");
		public static StringAtom CategoryName = /* satom */new StringAtom("Category");
		public static StringAtom ToolAlignmentTypesName = /* satom */new StringAtom("ToolAlignmentTypes");
		public static StringAtom AlignmentName = /* satom */new StringAtom("Alignment");
		public static StringAtom SystemDrawingImageTypeName = /* satom */new StringAtom("System.Drawing.Image");
		/// <summary>
		/// "GetObject", "resources" and "CType" are names kept as plain text. "resources" is the
		/// only one of the three in lower case, so a lookup that cares about case has to match it
		/// that way.
		/// </summary>
		public static StringAtom GetObjectName = /* satom */new StringAtom("GetObject");
		public static StringAtom ResourcesName = /* satom */new StringAtom("resources");
		public static StringAtom CTypeName = /* satom */new StringAtom("CType");
		public static StringAtom ImageName = /* satom */new StringAtom("Image");
		public static StringAtom ImageOptionsName = /* satom */new StringAtom("ImageOptions");
		public static StringAtom BarItemTypeName = /* satom */new StringAtom("DevExpress.XtraBars.BarItem");
		/// <summary>
		/// ItemNameProperty holds the dotted text "Item.Name" as one string. ItemName holds just
		/// "Item" and NameName just "Name", and these are separate instances, so code that needs
		/// the two-part path as one atom must use this field rather than the two single-word ones.
		/// </summary>
		public static StringAtom ItemNameProperty = /* satom */new StringAtom("Item.Name");
		public static StringAtom ItemLinkName = /* satom */new StringAtom("itemLink");
		public static StringAtom ItemName = /* satom */new StringAtom("Item");
		public static StringAtom InsertName = /* satom */new StringAtom("Insert");
		public static StringAtom BarItemLinkCollectionTypeName = /* satom */new StringAtom("DevExpress.XtraBars.BarItemLinkCollection");
		public static StringAtom DockLineName = /* satom */new StringAtom("DockLine");
		public static StringAtom DockingOffsetName = /* satom */new StringAtom("DockingOffset");
		public static StringAtom DockingAreaName = /* satom */new StringAtom("DockingArea");
		public static StringAtom TagVariantName = /* satom */new StringAtom("TagVariant");
		public static StringAtom ManagerName = /* satom */new StringAtom("Manager");
		public static StringAtom MenuCaptionName = /* satom */new StringAtom("MenuCaption");
		public static StringAtom NameName = /* satom */new StringAtom("Name");
		public static StringAtom ShowCaptionName = /* satom */new StringAtom("ShowCaption");
		public static StringAtom PopupMenuTypeName = /* satom */new StringAtom("DevExpress.XtraBars.PopupMenu");
		/// <summary>
		/// DockBottomName ("ddDABottom"), BarCanDockStyleBottomName
		/// ("DevExpress.XtraBars.BarCanDockStyle.Bottom") and BottomDockStyleName
		/// ("DevExpress.XtraBars.BarDockStyle.Bottom") all end in Bottom but hold three different
		/// strings. One cannot stand in for another wherever the exact text matters.
		/// </summary>
		public static StringAtom DockBottomName = /* satom */new StringAtom("ddDABottom");
		public static StringAtom BarCanDockStyleBottomName = /* satom */new StringAtom("DevExpress.XtraBars.BarCanDockStyle.Bottom");
		public static StringAtom CanDockStyleName = /* satom */new StringAtom("CanDockStyle");
		public static StringAtom DrawDragBorderName = /* satom */new StringAtom("DrawDragBorder");
		public static StringAtom StatusBarTypeName = /* satom */new StringAtom("DevExpress.XtraBars.fakeType_StatusBar");
		public static StringAtom DisplayMoreToolsButtonName = /* satom */new StringAtom("DisplayMoreToolsButton");
		public static StringAtom MenuBarTypeName = /* satom */new StringAtom("DevExpress.XtraBars.fakeType_MenuBar");
		public static StringAtom SizeName = /* satom */new StringAtom("Size");
		public static StringAtom RefreshName = /* satom */new StringAtom("Refresh");
		/// <summary>
		/// PictureName holds lower-case "picture", StdPictureName holds "StdPicture" and ImageName
		/// holds "Image". Each is its own atom, so swapping one for another changes the text a
		/// consumer receives.
		/// </summary>
		public static StringAtom PictureName = /* satom */new StringAtom("picture");
		public static StringAtom LocationName = /* satom */new StringAtom("Location");
		public static StringAtom CaptionName = /* satom */new StringAtom("Caption");
		public static StringAtom VisibleName = /* satom */new StringAtom("Visible");
		public static StringAtom ToolsName = /* satom */new StringAtom("Tools");
		public static StringAtom ItemLinksName = /* satom */new StringAtom("ItemLinks");
		public static StringAtom TagName = /* satom */new StringAtom("Tag");
		public static StringAtom DropDownControlName = /* satom */new StringAtom("DropDownControl");
		public static IntegerAtom OneValue = /* iatom */new IntegerAtom(1);
		public static StringAtom DockRowName = /* satom */new StringAtom("DockRow");
		public static StringAtom OffsetName = /* satom */new StringAtom("Offset");
		public static StringAtom DockingAreaTypesName = /* satom */new StringAtom("DockingAreaTypes");
		public static StringAtom DockStyleName = /* satom */new StringAtom("DockStyle");
		public static StringAtom AllowQuickCustomizationName = /* satom */new StringAtom("AllowQuickCustomization");
		public static IntegerAtom ZeroValue = /* iatom */new IntegerAtom(0);
		public static StringAtom DockColName = /* satom */new StringAtom("DockCol");
		public static StringAtom UseWholeRowName = /* satom */new StringAtom("UseWholeRow");
		public static StringAtom OptionsBarName = /* satom */new StringAtom("OptionsBar");
		public static StringAtom BarTypeName = /* satom */new StringAtom("DevExpress.XtraBars.Bar");
		public static StringAtom AddName = /* satom */new StringAtom("Add");
		public static StringAtom BandsName = /* satom */new StringAtom("Bands");
		public static StringAtom FirstName = /* satom */new StringAtom("First");
		/// <summary>
		/// UnderscoreName holds the single character "_". EndsWithName, WhereName, FirstName,
		/// FirstOrDefaultName and SystemLinqNamespaceName, declared nearby, hold method and
		/// namespace names as plain text only, and nothing in this class calls those methods.
		/// </summary>
		public static StringAtom UnderscoreName = /* satom */new StringAtom("_");
		public static StringAtom EndsWithName = /* satom */new StringAtom("EndsWith");
		/// <summary>
		/// The field names here don't follow a single pattern. BarNameName holds "BarName", while
		/// BarName holds only lower-case "bar", so check the literal before reusing a field for its
		/// name alone.
		/// </summary>
		public static StringAtom BarNameName = /* satom */new StringAtom("BarName");
		public static StringAtom WhereName = /* satom */new StringAtom("Where");
		public static StringAtom BarName = /* satom */new StringAtom("bar");
		public static StringAtom SystemLinqNamespaceName = /* satom */new StringAtom("System.Linq");
		public static StringAtom ClearName = /* satom */new StringAtom("Clear");
		public static StringAtom CountName = /* satom */new StringAtom("Count");
		/// <summary>
		/// VbControlExtenderIntrinsicName starts with an underscore, like the two prefix atoms
		/// earlier in the list. Its text stays mixed case, unlike the all-upper-case marker atoms
		/// that follow it.
		/// </summary>
		public static StringAtom VbControlExtenderIntrinsicName = /* satom */new StringAtom("_VbControlExtender_Intrinsic");
		/// <summary>
		/// "INHERITANCE", "CLASSNOTSUPPORTED", and, further down, "TYPEMAPS" and
		/// "ACTIVEXTOINTRINSIC" are the only all-upper-case strings in the pool. Each is a separate
		/// instance, and this class gives them no meaning beyond their text.
		/// </summary>
		public static StringAtom InheritanceName = /* satom */new StringAtom("INHERITANCE");
		public static StringAtom BarsTypeName = /* satom */new StringAtom("DevExpress.XtraBars.Bars");
		public static StringAtom ClassNotSupportedName = /* satom */new StringAtom("CLASSNOTSUPPORTED");
		/// <summary>
		/// The enum atoms come in runs, each with its qualified enum type name. There are four
		/// AnimationType members followed by AnimationTypeName, and six BarDockStyle members
		/// followed by BarDockStyleTypeName. Next come four BarItemPaintStyle members followed by
		/// BarItemPaintStyleTypeName, then three BarItemLinkAlignment members, with TypeMapsName
		/// between them and BarItemLinkAlignmentTypeName.
		/// </summary>
		public static StringAtom UnfoldAnimationName = /* satom */new StringAtom("DevExpress.XtraBars.AnimationType.Unfold");
		public static StringAtom SlideAnimationName = /* satom */new StringAtom("DevExpress.XtraBars.AnimationType.Slide");
		public static StringAtom RandomAnimationName = /* satom */new StringAtom("DevExpress.XtraBars.AnimationType.Random");
		public static StringAtom NoneAnimationName = /* satom */new StringAtom("DevExpress.XtraBars.AnimationType.None");
		public static StringAtom AnimationTypeName = /* satom */new StringAtom("DevExpress.XtraBars.AnimationType");
		/// <summary>
		/// The BarDockStyle run covers Standalone, None, Right, Left, Bottom and Top. Each member
		/// is a distinct atom holding the full dotted path, not just the member name.
		/// </summary>
		public static StringAtom StandaloneDockStyleName = /* satom */new StringAtom("DevExpress.XtraBars.BarDockStyle.Standalone");
		public static StringAtom NoneDockStyleName = /* satom */new StringAtom("DevExpress.XtraBars.BarDockStyle.None");
		public static StringAtom RightDockStyleName = /* satom */new StringAtom("DevExpress.XtraBars.BarDockStyle.Right");
		public static StringAtom LeftDockStyleName = /* satom */new StringAtom("DevExpress.XtraBars.BarDockStyle.Left");
		public static StringAtom BottomDockStyleName = /* satom */new StringAtom("DevExpress.XtraBars.BarDockStyle.Bottom");
		public static StringAtom TopDockStyleName = /* satom */new StringAtom("DevExpress.XtraBars.BarDockStyle.Top");
		public static StringAtom BarDockStyleTypeName = /* satom */new StringAtom("DevExpress.XtraBars.BarDockStyle");
		/// <summary>
		/// The paint style atoms cover CaptionGlyph, Standard, Caption and CaptionInMenu.
		/// StandardName ("ddSStandard"), declared earlier, is a different string and does not equal
		/// StandardPaintStyleName.
		/// </summary>
		public static StringAtom CaptionGlyphPaintStyleName = /* satom */new StringAtom("DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph");
		public static StringAtom StandardPaintStyleName = /* satom */new StringAtom("DevExpress.XtraBars.BarItemPaintStyle.Standard");
		public static StringAtom CaptionPaintStyleName = /* satom */new StringAtom("DevExpress.XtraBars.BarItemPaintStyle.Caption");
		public static StringAtom CaptionInMenuPaintStyleName = /* satom */new StringAtom("DevExpress.XtraBars.BarItemPaintStyle.CaptionInMenu");
		public static StringAtom BarItemPaintStyleTypeName = /* satom */new StringAtom("DevExpress.XtraBars.BarItemPaintStyle");
		/// <summary>
		/// The alignment atoms cover Right, Left and Default, each as a full path under
		/// DevExpress.XtraBars.BarItemLinkAlignment. BarItemLinkAlignmentTypeName holds that type
		/// path without a member.
		/// </summary>
		public static StringAtom RightAlignmentName = /* satom */new StringAtom("DevExpress.XtraBars.BarItemLinkAlignment.Right");
		public static StringAtom LeftAlignmentName = /* satom */new StringAtom("DevExpress.XtraBars.BarItemLinkAlignment.Left");
		public static StringAtom DefaultAlignmentName = /* satom */new StringAtom("DevExpress.XtraBars.BarItemLinkAlignment.Default");
		public static StringAtom TypeMapsName = /* satom */new StringAtom("TYPEMAPS");
		public static StringAtom BarItemLinkAlignmentTypeName = /* satom */new StringAtom("DevExpress.XtraBars.BarItemLinkAlignment");
		public static StringAtom ActiveXToIntrinsicName = /* satom */new StringAtom("ACTIVEXTOINTRINSIC");
		/// <summary>
		/// EmptyName is created from an empty literal. It is a different atom from EmptyStringName,
		/// whose text is the qualified member name shown near the top of the list.
		/// </summary>
		public static StringAtom EmptyName = /* satom */new StringAtom("");
	}
}
