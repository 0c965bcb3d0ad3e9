/*
 * Holds one shared set of S-expression atoms and compound slots in public static fields, so any
 * code that reads a field by name gets the same object on every read. The atoms wrap fixed
 * strings: DevExpress XtraBars and System type names, full enum-value paths, bare member and
 * property names, upper-case marker words, and the integers zero to four as 64-bit values. The
 * BarRule compounds all start as null, and this class gives them no other value. There are no
 * methods. The static field initializers create every atom once, before the type's static fields
 * are first accessed. Because no field is readonly, any code may replace a value afterwards, and
 * that change is seen by all users.
 */
using System;
using sexpr = Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime;
namespace Zenletia.VBUpgrade.Maps.BarMappings2
{
  /// <summary>
  /// The attribute marks instances as serializable. The class declares only static fields, and
  /// standard .NET serialization stores instance fields only, so a serialized instance carries none
  /// of these atoms or compounds. No instance is needed to reach any of them.
  /// </summary>
  [Serializable()]
  public class BarMappings3
  {
  	#region Preconstructed Compounds
	/// <summary>
	/// The BarRule slots run from 001 to 151, with three-digit zero padding, and each starts as
	/// null. They are public, static and not readonly, so a value stored in one is shared by all
	/// code in the application domain. A read made before any store yields null, so callers must
	/// expect null. When adding a slot, keep the padding so the names stay in numeric order, for
	/// example BarRule152 after BarRule151.
	/// </summary>
	public static sexpr::compounds.Compound BarRule001 = null;
	public static sexpr::compounds.Compound BarRule002 = null;
	public static sexpr::compounds.Compound BarRule003 = null;
	public static sexpr::compounds.Compound BarRule004 = null;
	public static sexpr::compounds.Compound BarRule005 = null;
	public static sexpr::compounds.Compound BarRule006 = null;
	public static sexpr::compounds.Compound BarRule007 = null;
	public static sexpr::compounds.Compound BarRule008 = null;
	public static sexpr::compounds.Compound BarRule009 = null;
	public static sexpr::compounds.Compound BarRule010 = null;
	public static sexpr::compounds.Compound BarRule011 = null;
	public static sexpr::compounds.Compound BarRule012 = null;
	public static sexpr::compounds.Compound BarRule013 = null;
	public static sexpr::compounds.Compound BarRule014 = null;
	public static sexpr::compounds.Compound BarRule015 = null;
	public static sexpr::compounds.Compound BarRule016 = null;
	public static sexpr::compounds.Compound BarRule017 = null;
	public static sexpr::compounds.Compound BarRule018 = null;
	public static sexpr::compounds.Compound BarRule019 = null;
	public static sexpr::compounds.Compound BarRule020 = null;
	public static sexpr::compounds.Compound BarRule021 = null;
	public static sexpr::compounds.Compound BarRule022 = null;
	public static sexpr::compounds.Compound BarRule023 = null;
	public static sexpr::compounds.Compound BarRule024 = null;
	public static sexpr::compounds.Compound BarRule025 = null;
	public static sexpr::compounds.Compound BarRule026 = null;
	public static sexpr::compounds.Compound BarRule027 = null;
	public static sexpr::compounds.Compound BarRule028 = null;
	public static sexpr::compounds.Compound BarRule029 = null;
	public static sexpr::compounds.Compound BarRule030 = null;
	public static sexpr::compounds.Compound BarRule031 = null;
	public static sexpr::compounds.Compound BarRule032 = null;
	public static sexpr::compounds.Compound BarRule033 = null;
	public static sexpr::compounds.Compound BarRule034 = null;
	public static sexpr::compounds.Compound BarRule035 = null;
	public static sexpr::compounds.Compound BarRule036 = null;
	public static sexpr::compounds.Compound BarRule037 = null;
	public static sexpr::compounds.Compound BarRule038 = null;
	public static sexpr::compounds.Compound BarRule039 = null;
	public static sexpr::compounds.Compound BarRule040 = null;
	public static sexpr::compounds.Compound BarRule041 = null;
	public static sexpr::compounds.Compound BarRule042 = null;
	public static sexpr::compounds.Compound BarRule043 = null;
	public static sexpr::compounds.Compound BarRule044 = null;
	public static sexpr::compounds.Compound BarRule045 = null;
	public static sexpr::compounds.Compound BarRule046 = null;
	public static sexpr::compounds.Compound BarRule047 = null;
	public static sexpr::compounds.Compound BarRule048 = null;
	public static sexpr::compounds.Compound BarRule049 = null;
	public static sexpr::compounds.Compound BarRule050 = null;
	public static sexpr::compounds.Compound BarRule051 = null;
	public static sexpr::compounds.Compound BarRule052 = null;
	public static sexpr::compounds.Compound BarRule053 = null;
	public static sexpr::compounds.Compound BarRule054 = null;
	public static sexpr::compounds.Compound BarRule055 = null;
	public static sexpr::compounds.Compound BarRule056 = null;
	public static sexpr::compounds.Compound BarRule057 = null;
	public static sexpr::compounds.Compound BarRule058 = null;
	public static sexpr::compounds.Compound BarRule059 = null;
	public static sexpr::compounds.Compound BarRule060 = null;
	public static sexpr::compounds.Compound BarRule061 = null;
	public static sexpr::compounds.Compound BarRule062 = null;
	public static sexpr::compounds.Compound BarRule063 = null;
	public static sexpr::compounds.Compound BarRule064 = null;
	public static sexpr::compounds.Compound BarRule065 = null;
	public static sexpr::compounds.Compound BarRule066 = null;
	public static sexpr::compounds.Compound BarRule067 = null;
	public static sexpr::compounds.Compound BarRule068 = null;
	public static sexpr::compounds.Compound BarRule069 = null;
	public static sexpr::compounds.Compound BarRule070 = null;
	public static sexpr::compounds.Compound BarRule071 = null;
	public static sexpr::compounds.Compound BarRule072 = null;
	public static sexpr::compounds.Compound BarRule073 = null;
	public static sexpr::compounds.Compound BarRule074 = null;
	public static sexpr::compounds.Compound BarRule075 = null;
	public static sexpr::compounds.Compound BarRule076 = null;
	public static sexpr::compounds.Compound BarRule077 = null;
	public static sexpr::compounds.Compound BarRule078 = null;
	public static sexpr::compounds.Compound BarRule079 = null;
	public static sexpr::compounds.Compound BarRule080 = null;
	public static sexpr::compounds.Compound BarRule081 = null;
	public static sexpr::compounds.Compound BarRule082 = null;
	public static sexpr::compounds.Compound BarRule083 = null;
	public static sexpr::compounds.Compound BarRule084 = null;
	public static sexpr::compounds.Compound BarRule085 = null;
	public static sexpr::compounds.Compound BarRule086 = null;
	public static sexpr::compounds.Compound BarRule087 = null;
	public static sexpr::compounds.Compound BarRule088 = null;
	public static sexpr::compounds.Compound BarRule089 = null;
	public static sexpr::compounds.Compound BarRule090 = null;
	public static sexpr::compounds.Compound BarRule091 = null;
	public static sexpr::compounds.Compound BarRule092 = null;
	public static sexpr::compounds.Compound BarRule093 = null;
	public static sexpr::compounds.Compound BarRule094 = null;
	public static sexpr::compounds.Compound BarRule095 = null;
	public static sexpr::compounds.Compound BarRule096 = null;
	public static sexpr::compounds.Compound BarRule097 = null;
	public static sexpr::compounds.Compound BarRule098 = null;
	public static sexpr::compounds.Compound BarRule099 = null;
	public static sexpr::compounds.Compound BarRule100 = null;
	public static sexpr::compounds.Compound BarRule101 = null;
	public static sexpr::compounds.Compound BarRule102 = null;
	public static sexpr::compounds.Compound BarRule103 = null;
	public static sexpr::compounds.Compound BarRule104 = null;
	public static sexpr::compounds.Compound BarRule105 = null;
	public static sexpr::compounds.Compound BarRule106 = null;
	public static sexpr::compounds.Compound BarRule107 = null;
	public static sexpr::compounds.Compound BarRule108 = null;
	public static sexpr::compounds.Compound BarRule109 = null;
	public static sexpr::compounds.Compound BarRule110 = null;
	public static sexpr::compounds.Compound BarRule111 = null;
	public static sexpr::compounds.Compound BarRule112 = null;
	public static sexpr::compounds.Compound BarRule113 = null;
	public static sexpr::compounds.Compound BarRule114 = null;
	public static sexpr::compounds.Compound BarRule115 = null;
	public static sexpr::compounds.Compound BarRule116 = null;
	public static sexpr::compounds.Compound BarRule117 = null;
	public static sexpr::compounds.Compound BarRule118 = null;
	public static sexpr::compounds.Compound BarRule119 = null;
	public static sexpr::compounds.Compound BarRule120 = null;
	public static sexpr::compounds.Compound BarRule121 = null;
	public static sexpr::compounds.Compound BarRule122 = null;
	public static sexpr::compounds.Compound BarRule123 = null;
	public static sexpr::compounds.Compound BarRule124 = null;
	public static sexpr::compounds.Compound BarRule125 = null;
	public static sexpr::compounds.Compound BarRule126 = null;
	public static sexpr::compounds.Compound BarRule127 = null;
	public static sexpr::compounds.Compound BarRule128 = null;
	public static sexpr::compounds.Compound BarRule129 = null;
	public static sexpr::compounds.Compound BarRule130 = null;
	public static sexpr::compounds.Compound BarRule131 = null;
	public static sexpr::compounds.Compound BarRule132 = null;
	public static sexpr::compounds.Compound BarRule133 = null;
	public static sexpr::compounds.Compound BarRule134 = null;
	public static sexpr::compounds.Compound BarRule135 = null;
	public static sexpr::compounds.Compound BarRule136 = null;
	public static sexpr::compounds.Compound BarRule137 = null;
	public static sexpr::compounds.Compound BarRule138 = null;
	public static sexpr::compounds.Compound BarRule139 = null;
	public static sexpr::compounds.Compound BarRule140 = null;
	public static sexpr::compounds.Compound BarRule141 = null;
	public static sexpr::compounds.Compound BarRule142 = null;
	public static sexpr::compounds.Compound BarRule143 = null;
	public static sexpr::compounds.Compound BarRule144 = null;
	public static sexpr::compounds.Compound BarRule145 = null;
	public static sexpr::compounds.Compound BarRule146 = null;
	public static sexpr::compounds.Compound BarRule147 = null;
	public static sexpr::compounds.Compound BarRule148 = null;
	public static sexpr::compounds.Compound BarRule149 = null;
	public static sexpr::compounds.Compound BarRule150 = null;
	/// <summary>
	/// BarRule151 is the last null slot. Every field below it is created with a new atom in its own
	/// initializer, so none of them starts as null.
	/// </summary>
	public static sexpr::compounds.Compound BarRule151 = null;

  	/// <summary>
  	/// Static initializers run once, in the order they are written. No initializer in this list
  	/// reads another field, so moving declarations around changes only the order of creation, not
  	/// any value.
  	/// </summary>
  	public static sexpr::atoms.StringAtom DefaultTextAtom = new sexpr::atoms.StringAtom("");

	/// <summary>
	/// This field is an all-capital marker word rather than a .NET name, like TypeMapsMarker,
	/// ClassNotSupportedMarker and InheritanceKey. Renaming the field leaves the atom alone, but
	/// editing the string changes the text that every user of the field receives.
	/// </summary>
	public static sexpr::atoms.StringAtom ActiveXToIntrinsicMarker = new sexpr::atoms.StringAtom("ACTIVEXTOINTRINSIC");

	/// <summary>
	/// The value atoms that follow are built from this type name plus a dot and a member name. For
	/// example, "DevExpress.XtraBars.BarItemLinkAlignment" plus ".Left" gives the text of
	/// LeftLinkAlignmentValue. Each value atom stores its whole path as one literal and does not
	/// refer to this field, so a change to the type name must be repeated in every value.
	/// </summary>
	public static sexpr::atoms.StringAtom BarItemLinkAlignmentName = new sexpr::atoms.StringAtom("DevExpress.XtraBars.BarItemLinkAlignment");

	public static sexpr::atoms.StringAtom TypeMapsMarker = new sexpr::atoms.StringAtom("TYPEMAPS");

	public static sexpr::atoms.StringAtom DefaultLinkAlignmentValue = new sexpr::atoms.StringAtom("DevExpress.XtraBars.BarItemLinkAlignment.Default");

	public static sexpr::atoms.StringAtom LeftLinkAlignmentValue = new sexpr::atoms.StringAtom("DevExpress.XtraBars.BarItemLinkAlignment.Left");

	public static sexpr::atoms.StringAtom RightLinkAlignmentValue = new sexpr::atoms.StringAtom("DevExpress.XtraBars.BarItemLinkAlignment.Right");

	/// <summary>
	/// Paint styles follow the same pattern: CaptionInMenu, Caption, Standard and CaptionGlyph are
	/// each the text of BarItemPaintStyleName with a dot and the member name appended.
	/// </summary>
	public static sexpr::atoms.StringAtom BarItemPaintStyleName = new sexpr::atoms.StringAtom("DevExpress.XtraBars.BarItemPaintStyle");

	public static sexpr::atoms.StringAtom CaptionInMenuPaintValue = new sexpr::atoms.StringAtom("DevExpress.XtraBars.BarItemPaintStyle.CaptionInMenu");

	public static sexpr::atoms.StringAtom CaptionPaintValue = new sexpr::atoms.StringAtom("DevExpress.XtraBars.BarItemPaintStyle.Caption");

	public static sexpr::atoms.StringAtom StandardPaintValue = new sexpr::atoms.StringAtom("DevExpress.XtraBars.BarItemPaintStyle.Standard");

	public static sexpr::atoms.StringAtom CaptionGlyphPaintValue = new sexpr::atoms.StringAtom("DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph");

	/// <summary>
	/// Six dock-style values follow: Top, Bottom, Left, Right, None and Standalone. Each is spelled
	/// out in full from this type name.
	/// </summary>
	public static sexpr::atoms.StringAtom BarDockStyleName = new sexpr::atoms.StringAtom("DevExpress.XtraBars.BarDockStyle");

	public static sexpr::atoms.StringAtom TopDockStyleValue = new sexpr::atoms.StringAtom("DevExpress.XtraBars.BarDockStyle.Top");

	public static sexpr::atoms.StringAtom BottomDockStyleValue = new sexpr::atoms.StringAtom("DevExpress.XtraBars.BarDockStyle.Bottom");

	public static sexpr::atoms.StringAtom LeftDockStyleValue = new sexpr::atoms.StringAtom("DevExpress.XtraBars.BarDockStyle.Left");

	public static sexpr::atoms.StringAtom RightDockStyleValue = new sexpr::atoms.StringAtom("DevExpress.XtraBars.BarDockStyle.Right");

	public static sexpr::atoms.StringAtom NoneDockStyleValue = new sexpr::atoms.StringAtom("DevExpress.XtraBars.BarDockStyle.None");

	public static sexpr::atoms.StringAtom StandaloneDockStyleValue = new sexpr::atoms.StringAtom("DevExpress.XtraBars.BarDockStyle.Standalone");

	/// <summary>
	/// Four animation values follow: None, Random, Slide and Unfold, built the same way. As in the
	/// other groups, each value is tied to its type atom only by the shared leading text.
	/// </summary>
	public static sexpr::atoms.StringAtom AnimationTypeName = new sexpr::atoms.StringAtom("DevExpress.XtraBars.AnimationType");

	public static sexpr::atoms.StringAtom NoneAnimationValue = new sexpr::atoms.StringAtom("DevExpress.XtraBars.AnimationType.None");

	public static sexpr::atoms.StringAtom RandomAnimationValue = new sexpr::atoms.StringAtom("DevExpress.XtraBars.AnimationType.Random");

	public static sexpr::atoms.StringAtom SlideAnimationValue = new sexpr::atoms.StringAtom("DevExpress.XtraBars.AnimationType.Slide");

	public static sexpr::atoms.StringAtom UnfoldAnimationValue = new sexpr::atoms.StringAtom("DevExpress.XtraBars.AnimationType.Unfold");

	public static sexpr::atoms.StringAtom ClassNotSupportedMarker = new sexpr::atoms.StringAtom("CLASSNOTSUPPORTED");

	public static sexpr::atoms.StringAtom BarsTypeName = new sexpr::atoms.StringAtom("DevExpress.XtraBars.Bars");

	public static sexpr::atoms.StringAtom InheritanceKey = new sexpr::atoms.StringAtom("INHERITANCE");

	public static sexpr::atoms.StringAtom VbControlExtenderIntrinsicName = new sexpr::atoms.StringAtom("_VbControlExtender_Intrinsic");

	/// <summary>
	/// Count and Clear have no type prefix. Neither do Where, EndsWith, First, FirstOrDefault, Add,
	/// Insert, GetObject, ToString and Refresh further down. The atom text alone does not say which
	/// type's member is meant.
	/// </summary>
	public static sexpr::atoms.StringAtom CountName = new sexpr::atoms.StringAtom("Count");

	public static sexpr::atoms.StringAtom ClearName = new sexpr::atoms.StringAtom("Clear");

	/// <summary>
	/// The namespace is held as one dotted string, the same way the type names in this class are
	/// held whole rather than split into parts.
	/// </summary>
	public static sexpr::atoms.StringAtom SystemLinqNamespace = new sexpr::atoms.StringAtom("System.Linq");

	/// <summary>
	/// The lower-case spelling is part of the text, as with PictureKey, ResourcesKey and
	/// ItemLinkKey. Changing the case changes the atom's text.
	/// </summary>
	public static sexpr::atoms.StringAtom BarKey = new sexpr::atoms.StringAtom("bar");

	public static sexpr::atoms.StringAtom WhereName = new sexpr::atoms.StringAtom("Where");

	public static sexpr::atoms.StringAtom BarNameKey = new sexpr::atoms.StringAtom("BarName");

	public static sexpr::atoms.StringAtom EndsWithName = new sexpr::atoms.StringAtom("EndsWith");

	public static sexpr::atoms.StringAtom UnderscoreKey = new sexpr::atoms.StringAtom("_");

	public static sexpr::atoms.StringAtom FirstName = new sexpr::atoms.StringAtom("First");

	public static sexpr::atoms.StringAtom BandsKey = new sexpr::atoms.StringAtom("Bands");

	public static sexpr::atoms.StringAtom AddName = new sexpr::atoms.StringAtom("Add");

	/// <summary>
	/// "DevExpress.XtraBars.Bar" differs from BarsTypeName ("DevExpress.XtraBars.Bars") by only one
	/// trailing letter. They are separate atoms and are easy to confuse when editing.
	/// </summary>
	public static sexpr::atoms.StringAtom BarTypeName = new sexpr::atoms.StringAtom("DevExpress.XtraBars.Bar");

	public static sexpr::atoms.StringAtom OptionsBarKey = new sexpr::atoms.StringAtom("OptionsBar");

	public static sexpr::atoms.StringAtom UseWholeRowKey = new sexpr::atoms.StringAtom("UseWholeRow");

	public static sexpr::atoms.StringAtom DockColKey = new sexpr::atoms.StringAtom("DockCol");

	/// <summary>
	/// The L suffix makes the argument a long, so the atom is built from a 64-bit value. IntegerOne
	/// through IntegerFour use 1L, 2L, 3L and 4L the same way, and each of them is a single shared
	/// object.
	/// </summary>
	public static sexpr::atoms.IntegerAtom IntegerZero = new sexpr::atoms.IntegerAtom(0L);

	public static sexpr::atoms.StringAtom AllowQuickCustomizationKey = new sexpr::atoms.StringAtom("AllowQuickCustomization");

	public static sexpr::atoms.StringAtom DockStyleKey = new sexpr::atoms.StringAtom("DockStyle");

	/// <summary>
	/// DockingAreaTypesName has no namespace prefix, and neither do ToolAlignmentTypesName and
	/// ToolStylesKey below. The atom text is only the bare name, unlike the DevExpress type names.
	/// </summary>
	public static sexpr::atoms.StringAtom DockingAreaTypesName = new sexpr::atoms.StringAtom("DockingAreaTypes");

	public static sexpr::atoms.StringAtom OffsetKey = new sexpr::atoms.StringAtom("Offset");

	public static sexpr::atoms.StringAtom DockRowKey = new sexpr::atoms.StringAtom("DockRow");

	public static sexpr::atoms.IntegerAtom IntegerOne = new sexpr::atoms.IntegerAtom(1L);

	public static sexpr::atoms.StringAtom DropDownControlKey = new sexpr::atoms.StringAtom("DropDownControl");

	public static sexpr::atoms.StringAtom TagKey = new sexpr::atoms.StringAtom("Tag");

	public static sexpr::atoms.StringAtom ItemLinksKey = new sexpr::atoms.StringAtom("ItemLinks");

	public static sexpr::atoms.StringAtom ToolsKey = new sexpr::atoms.StringAtom("Tools");

	public static sexpr::atoms.StringAtom VisibleKey = new sexpr::atoms.StringAtom("Visible");

	public static sexpr::atoms.StringAtom CaptionKey = new sexpr::atoms.StringAtom("Caption");

	public static sexpr::atoms.StringAtom LocationKey = new sexpr::atoms.StringAtom("Location");

	public static sexpr::atoms.StringAtom PictureKey = new sexpr::atoms.StringAtom("picture");

	public static sexpr::atoms.StringAtom RefreshName = new sexpr::atoms.StringAtom("Refresh");

	public static sexpr::atoms.StringAtom SizeKey = new sexpr::atoms.StringAtom("Size");

	/// <summary>
	/// MenuBarFakeType and StatusBarFakeType share the DevExpress.XtraBars prefix with the other
	/// type names but end in a fakeType_ segment. PopupBandFakeType, the last field, has that
	/// segment with no namespace prefix at all.
	/// </summary>
	public static sexpr::atoms.StringAtom MenuBarFakeType = new sexpr::atoms.StringAtom("DevExpress.XtraBars.fakeType_MenuBar");

	public static sexpr::atoms.StringAtom DisplayMoreToolsButtonKey = new sexpr::atoms.StringAtom("DisplayMoreToolsButton");

	public static sexpr::atoms.StringAtom StatusBarFakeType = new sexpr::atoms.StringAtom("DevExpress.XtraBars.fakeType_StatusBar");

	public static sexpr::atoms.StringAtom DrawDragBorderKey = new sexpr::atoms.StringAtom("DrawDragBorder");

	public static sexpr::atoms.StringAtom CanDockStyleKey = new sexpr::atoms.StringAtom("CanDockStyle");

	/// <summary>
	/// This value path names BarCanDockStyle, and the class declares no separate type-name atom for
	/// it. The visibility values and the drop-down button style likewise carry their type only
	/// inside the full path.
	/// </summary>
	public static sexpr::atoms.StringAtom CanDockBottomValue = new sexpr::atoms.StringAtom("DevExpress.XtraBars.BarCanDockStyle.Bottom");

	/// <summary>
	/// "ddDABottom" and the "ddS..." style atoms below keep their prefixes exactly as written. Each
	/// one is a separate literal and is not derived from any other field.
	/// </summary>
	public static sexpr::atoms.StringAtom DockAreaBottomKey = new sexpr::atoms.StringAtom("ddDABottom");

	public static sexpr::atoms.StringAtom PopupMenuTypeName = new sexpr::atoms.StringAtom("DevExpress.XtraBars.PopupMenu");

	public static sexpr::atoms.StringAtom ShowCaptionKey = new sexpr::atoms.StringAtom("ShowCaption");

	public static sexpr::atoms.StringAtom NameKey = new sexpr::atoms.StringAtom("Name");

	public static sexpr::atoms.StringAtom MenuCaptionKey = new sexpr::atoms.StringAtom("MenuCaption");

	public static sexpr::atoms.StringAtom ManagerKey = new sexpr::atoms.StringAtom("Manager");

	public static sexpr::atoms.StringAtom TagVariantKey = new sexpr::atoms.StringAtom("TagVariant");

	public static sexpr::atoms.StringAtom DockingAreaKey = new sexpr::atoms.StringAtom("DockingArea");

	public static sexpr::atoms.StringAtom DockingOffsetKey = new sexpr::atoms.StringAtom("DockingOffset");

	public static sexpr::atoms.StringAtom DockLineKey = new sexpr::atoms.StringAtom("DockLine");

	/// <summary>
	/// This full type name is held whole in one string, like the other DevExpress names, and is not
	/// built from a namespace atom.
	/// </summary>
	public static sexpr::atoms.StringAtom BarItemLinkCollectionTypeName = new sexpr::atoms.StringAtom("DevExpress.XtraBars.BarItemLinkCollection");

	public static sexpr::atoms.StringAtom InsertName = new sexpr::atoms.StringAtom("Insert");

	public static sexpr::atoms.StringAtom ItemKey = new sexpr::atoms.StringAtom("Item");

	public static sexpr::atoms.StringAtom ItemLinkKey = new sexpr::atoms.StringAtom("itemLink");

	/// <summary>
	/// "Item.Name" is one atom whose text contains a dot; it is not a pair made from ItemKey and
	/// NameKey. Code that needs the two parts separately must use those fields instead.
	/// </summary>
	public static sexpr::atoms.StringAtom ItemNameKey = new sexpr::atoms.StringAtom("Item.Name");

	public static sexpr::atoms.StringAtom BarItemTypeName = new sexpr::atoms.StringAtom("DevExpress.XtraBars.BarItem");

	public static sexpr::atoms.StringAtom ImageOptionsKey = new sexpr::atoms.StringAtom("ImageOptions");

	public static sexpr::atoms.StringAtom ImageKey = new sexpr::atoms.StringAtom("Image");

	/// <summary>
	/// CType is kept as a bare name, with no namespace and no dot.
	/// </summary>
	public static sexpr::atoms.StringAtom CTypeName = new sexpr::atoms.StringAtom("CType");

	public static sexpr::atoms.StringAtom ResourcesKey = new sexpr::atoms.StringAtom("resources");

	public static sexpr::atoms.StringAtom GetObjectName = new sexpr::atoms.StringAtom("GetObject");

	/// <summary>
	/// System.Drawing.Image, System.Guid and System.Drawing.Size are the System types in this list.
	/// Each is held as its full namespace-qualified name.
	/// </summary>
	public static sexpr::atoms.StringAtom ImageTypeName = new sexpr::atoms.StringAtom("System.Drawing.Image");

	public static sexpr::atoms.StringAtom AlignmentKey = new sexpr::atoms.StringAtom("Alignment");

	public static sexpr::atoms.StringAtom ToolAlignmentTypesName = new sexpr::atoms.StringAtom("ToolAlignmentTypes");

	public static sexpr::atoms.StringAtom CategoryKey = new sexpr::atoms.StringAtom("Category");

	public static sexpr::atoms.StringAtom CategoriesKey = new sexpr::atoms.StringAtom("Categories");

	public static sexpr::atoms.StringAtom CategoryGuidKey = new sexpr::atoms.StringAtom("CategoryGuid");

	public static sexpr::atoms.StringAtom GuidTypeName = new sexpr::atoms.StringAtom("System.Guid");

	public static sexpr::atoms.StringAtom DescriptionKey = new sexpr::atoms.StringAtom("Description");

	public static sexpr::atoms.StringAtom EnabledKey = new sexpr::atoms.StringAtom("Enabled");

	public static sexpr::atoms.StringAtom HeightKey = new sexpr::atoms.StringAtom("Height");

	public static sexpr::atoms.StringAtom SizeTypeName = new sexpr::atoms.StringAtom("System.Drawing.Size");

	public static sexpr::atoms.StringAtom WidthKey = new sexpr::atoms.StringAtom("Width");

	public static sexpr::atoms.StringAtom IdKey = new sexpr::atoms.StringAtom("Id");

	public static sexpr::atoms.StringAtom GlyphKey = new sexpr::atoms.StringAtom("Glyph");

	public static sexpr::atoms.StringAtom DefaultDatabaseKey = new sexpr::atoms.StringAtom("DefaultDatabase");

	public static sexpr::atoms.StringAtom ItemShortcutKey = new sexpr::atoms.StringAtom("ItemShortcut");

	public static sexpr::atoms.StringAtom BarShortcutTypeName = new sexpr::atoms.StringAtom("DevExpress.XtraBars.BarShortcut");

	/// <summary>
	/// FirstOrDefault sits beside First as a separate atom. Their texts differ only by the
	/// OrDefault suffix.
	/// </summary>
	public static sexpr::atoms.StringAtom FirstOrDefaultName = new sexpr::atoms.StringAtom("FirstOrDefault");

	public static sexpr::atoms.StringAtom PaintStyleKey = new sexpr::atoms.StringAtom("PaintStyle");

	/// <summary>
	/// The five ddS style keys (Standard, Text, Icon, IconText, CheckedIconText) are declared with
	/// IntegerTwo, IntegerThree and IntegerFour between them. The atoms are independent of each
	/// other; the order of declaration decides only the order in which they are created.
	/// </summary>
	public static sexpr::atoms.StringAtom StandardStyleKey = new sexpr::atoms.StringAtom("ddSStandard");

	public static sexpr::atoms.StringAtom TextStyleKey = new sexpr::atoms.StringAtom("ddSText");

	public static sexpr::atoms.IntegerAtom IntegerTwo = new sexpr::atoms.IntegerAtom(2L);

	public static sexpr::atoms.StringAtom IconKey = new sexpr::atoms.StringAtom("ddSIcon");

	public static sexpr::atoms.IntegerAtom IntegerThree = new sexpr::atoms.IntegerAtom(3L);

	public static sexpr::atoms.StringAtom IconTextKey = new sexpr::atoms.StringAtom("ddSIconText");

	public static sexpr::atoms.IntegerAtom IntegerFour = new sexpr::atoms.IntegerAtom(4L);

	public static sexpr::atoms.StringAtom CheckedIconTextKey = new sexpr::atoms.StringAtom("ddSCheckedIconText");

	public static sexpr::atoms.StringAtom ToolStylesKey = new sexpr::atoms.StringAtom("ToolStyles");

	public static sexpr::atoms.StringAtom SuperTipKey = new sexpr::atoms.StringAtom("SuperTip");

	public static sexpr::atoms.StringAtom ToStringKey = new sexpr::atoms.StringAtom("ToString");

	public static sexpr::atoms.StringAtom ItemsKey = new sexpr::atoms.StringAtom("Items");

	/// <summary>
	/// "_SuperToolTip", SuperTipKey and SuperToolTipTypeName are three atoms with three different
	/// texts, so keep them distinct when editing.
	/// </summary>
	public static sexpr::atoms.StringAtom SuperToolTipFieldKey = new sexpr::atoms.StringAtom("_SuperToolTip");

	public static sexpr::atoms.StringAtom SuperToolTipTypeName = new sexpr::atoms.StringAtom("DevExpress.Utils.SuperToolTip");

	public static sexpr::atoms.StringAtom ToolTipTextKey = new sexpr::atoms.StringAtom("ToolTipText");

	public static sexpr::atoms.StringAtom VisibilityKey = new sexpr::atoms.StringAtom("Visibility");

	/// <summary>
	/// Always and Never are the only BarItemVisibility values declared here, and each holds the
	/// full path.
	/// </summary>
	public static sexpr::atoms.StringAtom VisibilityAlwaysValue = new sexpr::atoms.StringAtom("DevExpress.XtraBars.BarItemVisibility.Always");

	public static sexpr::atoms.StringAtom VisibilityNeverValue = new sexpr::atoms.StringAtom("DevExpress.XtraBars.BarItemVisibility.Never");

	/// <summary>
	/// This is the only atom whose text is lower-case words joined by a hyphen and ending in an
	/// exclamation mark. All of those characters belong to the text.
	/// </summary>
	public static sexpr::atoms.StringAtom MatchCaseMarker = new sexpr::atoms.StringAtom("match-case!");

	public static sexpr::atoms.StringAtom CaptionPositionKey = new sexpr::atoms.StringAtom("CaptionPosition");

	/// <summary>
	/// "Left" here is a bare word. It is distinct from LeftLinkAlignmentValue and
	/// LeftDockStyleValue, whose texts contain Left only as the last path segment.
	/// </summary>
	public static sexpr::atoms.StringAtom LeftKey = new sexpr::atoms.StringAtom("Left");

	public static sexpr::atoms.StringAtom TextKey = new sexpr::atoms.StringAtom("Text");

	public static sexpr::atoms.StringAtom TopKey = new sexpr::atoms.StringAtom("Top");

	public static sexpr::atoms.StringAtom StdPictureKey = new sexpr::atoms.StringAtom("StdPicture");

	public static sexpr::atoms.StringAtom BarButtonItemTypeName = new sexpr::atoms.StringAtom("DevExpress.XtraBars.BarButtonItem");

	public static sexpr::atoms.StringAtom ButtonStyleKey = new sexpr::atoms.StringAtom("ButtonStyle");

	/// <summary>
	/// This is the only BarButtonStyle value in the class, and it holds the full path from
	/// namespace to member.
	/// </summary>
	public static sexpr::atoms.StringAtom DropDownButtonStyleName = new sexpr::atoms.StringAtom("DevExpress.XtraBars.BarButtonStyle.DropDown");

	public static sexpr::atoms.StringAtom ActAsDropDownKey = new sexpr::atoms.StringAtom("ActAsDropDown");

	public static sexpr::atoms.StringAtom AllowDrawArrowKey = new sexpr::atoms.StringAtom("AllowDrawArrow");

	/// <summary>
	/// As the last initializer, this atom is created after every other field in the class.
	/// </summary>
	public static sexpr::atoms.StringAtom PopupBandFakeType = new sexpr::atoms.StringAtom("fakeType_PopupBand");
	#endregion
}
}
