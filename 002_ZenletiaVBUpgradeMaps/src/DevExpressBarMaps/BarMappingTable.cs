/*
 * Holds a shared set of pre-built s-expression values: 74 compound slots that start empty and a
 * collection of string and integer atoms. The atoms spell property names, method names and fully
 * qualified enum members. Every member is public and static, so all callers in the process share
 * one copy. The atoms are created when the type is first initialized, in the order they are
 * written, and none of them is rebuilt afterwards.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.VBUpgrade.Maps.DevExpressBarMaps {
  /// <summary>
  /// Since the class declares no instance fields, serializing an instance records none of the
  /// values below. Static fields are not part of an object's serialized state.
  /// </summary>
  [Serializable]
  public class BarMappingTable {
    /// <summary>
    /// All 74 group slots are explicitly initialized to null. Reading one before something assigns
    /// it returns null. They are neither readonly nor const, so any assignment replaces the value
    /// for every reader in the process.
    /// </summary>
    public static Compound BarRuleGroup01 = null;
    public static Compound BarRuleGroup02 = null;
    public static Compound BarRuleGroup03 = null;
    public static Compound BarRuleGroup04 = null;
    public static Compound BarRuleGroup05 = null;
    public static Compound BarRuleGroup06 = null;
    public static Compound BarRuleGroup07 = null;
    public static Compound BarRuleGroup08 = null;
    public static Compound BarRuleGroup09 = null;
    public static Compound BarRuleGroup10 = null;
    public static Compound BarRuleGroup11 = null;
    public static Compound BarRuleGroup12 = null;
    public static Compound BarRuleGroup13 = null;
    public static Compound BarRuleGroup14 = null;
    public static Compound BarRuleGroup15 = null;
    public static Compound BarRuleGroup16 = null;
    public static Compound BarRuleGroup17 = null;
    public static Compound BarRuleGroup18 = null;
    public static Compound BarRuleGroup19 = null;
    public static Compound BarRuleGroup20 = null;
    public static Compound BarRuleGroup21 = null;
    public static Compound BarRuleGroup22 = null;
    public static Compound BarRuleGroup23 = null;
    public static Compound BarRuleGroup24 = null;
    public static Compound BarRuleGroup25 = null;
    public static Compound BarRuleGroup26 = null;
    public static Compound BarRuleGroup27 = null;
    public static Compound BarRuleGroup28 = null;
    public static Compound BarRuleGroup29 = null;
    public static Compound BarRuleGroup30 = null;
    public static Compound BarRuleGroup31 = null;
    public static Compound BarRuleGroup32 = null;
    public static Compound BarRuleGroup33 = null;
    public static Compound BarRuleGroup34 = null;
    public static Compound BarRuleGroup35 = null;
    public static Compound BarRuleGroup36 = null;
    public static Compound BarRuleGroup37 = null;
    public static Compound BarRuleGroup38 = null;
    public static Compound BarRuleGroup39 = null;
    public static Compound BarRuleGroup40 = null;
    public static Compound BarRuleGroup41 = null;
    public static Compound BarRuleGroup42 = null;
    public static Compound BarRuleGroup43 = null;
    public static Compound BarRuleGroup44 = null;
    public static Compound BarRuleGroup45 = null;
    public static Compound BarRuleGroup46 = null;
    public static Compound BarRuleGroup47 = null;
    public static Compound BarRuleGroup48 = null;
    public static Compound BarRuleGroup49 = null;
    public static Compound BarRuleGroup50 = null;
    public static Compound BarRuleGroup51 = null;
    public static Compound BarRuleGroup52 = null;
    public static Compound BarRuleGroup53 = null;
    public static Compound BarRuleGroup54 = null;
    public static Compound BarRuleGroup55 = null;
    public static Compound BarRuleGroup56 = null;
    public static Compound BarRuleGroup57 = null;
    public static Compound BarRuleGroup58 = null;
    public static Compound BarRuleGroup59 = null;
    public static Compound BarRuleGroup60 = null;
    public static Compound BarRuleGroup61 = null;
    public static Compound BarRuleGroup62 = null;
    public static Compound BarRuleGroup63 = null;
    public static Compound BarRuleGroup64 = null;
    public static Compound BarRuleGroup65 = null;
    public static Compound BarRuleGroup66 = null;
    public static Compound BarRuleGroup67 = null;
    public static Compound BarRuleGroup68 = null;
    public static Compound BarRuleGroup69 = null;
    public static Compound BarRuleGroup70 = null;
    public static Compound BarRuleGroup71 = null;
    public static Compound BarRuleGroup72 = null;
    public static Compound BarRuleGroup73 = null;
    public static Compound BarRuleGroup74 = null;
    /// <summary>
    /// None of the atom fields below is readonly either, so reassigning one changes what every
    /// later reader gets.
    /// </summary>
    public static StringAtom DockAreaBottomKey = new StringAtom("ddDABottom");
    /// <summary>
    /// This is a single full member string for a can-dock style. Unlike the enum groups further
    /// down, no matching bare type-name atom is declared alongside it.
    /// </summary>
    public static StringAtom CanDockBottomValue = new StringAtom("DevExpress.XtraBars.BarCanDockStyle.Bottom");
    public static StringAtom CanDockStyleName = new StringAtom("CanDockStyle");
    public static StringAtom DrawDragBorderName = new StringAtom("DrawDragBorder");
    /// <summary>
    /// Both this and MenuBarTypeName at 89 use the "fakeType_" prefix inside the XtraBars namespace
    /// string, exactly as written.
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
    /// Shared IntegerAtom instance holding 1, built once at type initialization. Code that compares
    /// atoms by reference will see the same object on every read.
    /// </summary>
    public static IntegerAtom DefaultOneValue = new IntegerAtom(1);
    public static StringAtom DockRowName = new StringAtom("DockRow");
    public static StringAtom OffsetName = new StringAtom("Offset");
    public static StringAtom DockingAreaTypesName = new StringAtom("DockingAreaTypes");
    public static StringAtom DockStyleName = new StringAtom("DockStyle");
    public static StringAtom AllowQuickCustomizationName = new StringAtom("AllowQuickCustomization");
    /// <summary>
    /// Shared IntegerAtom instance holding 0. Like DefaultOneValue, it is a single object reused
    /// wherever the field is read.
    /// </summary>
    public static IntegerAtom ZeroValue = new IntegerAtom(0);
    public static StringAtom DockColName = new StringAtom("DockCol");
    public static StringAtom UseWholeRowName = new StringAtom("UseWholeRow");
    public static StringAtom OptionsBarName = new StringAtom("OptionsBar");
    /// <summary>
    /// This is the bare bar type string. BarsTypeName at 124 differs only by a trailing "s", so the
    /// two names must not be swapped.
    /// </summary>
    public static StringAtom BarTypeName = new StringAtom("DevExpress.XtraBars.Bar");
    public static StringAtom AddName = new StringAtom("Add");
    public static StringAtom BandsName = new StringAtom("Bands");
    /// <summary>
    /// "First", "Where" and "EndsWith", together with the "System.Linq" string at 119, spell
    /// standard .NET method and namespace names as plain text. Here they are only atoms, not calls.
    /// </summary>
    public static StringAtom FirstName = new StringAtom("First");
    /// <summary>
    /// This is a one-character "_" separator atom. It is distinct from EmptyString at 149, which
    /// holds a zero-length string.
    /// </summary>
    public static StringAtom UnderscoreSeparator = new StringAtom("_");
    public static StringAtom EndsWithName = new StringAtom("EndsWith");
    public static StringAtom BarNameKey = new StringAtom("BarName");
    public static StringAtom WhereName = new StringAtom("Where");
    public static StringAtom BarLowerName = new StringAtom("bar");
    public static StringAtom SystemLinqNamespace = new StringAtom("System.Linq");
    public static StringAtom ClearName = new StringAtom("Clear");
    public static StringAtom CountName = new StringAtom("Count");
    /// <summary>
    /// The leading underscore is part of the stored text, so any lookup must match the full string
    /// exactly.
    /// </summary>
    public static StringAtom VbControlExtenderIntrinsicName = new StringAtom("_VbControlExtender_Intrinsic");
    /// <summary>
    /// This and the other all-caps atoms (CLASSNOTSUPPORTED, TYPEMAPS, ACTIVEXTOINTRINSIC) are
    /// stored in upper case. Comparisons against them therefore depend on matching that casing.
    /// </summary>
    public static StringAtom InheritanceName = new StringAtom("INHERITANCE");
    public static StringAtom BarsTypeName = new StringAtom("DevExpress.XtraBars.Bars");
    public static StringAtom ClassNotSupportedName = new StringAtom("CLASSNOTSUPPORTED");
    /// <summary>
    /// The four animation member strings each equal AnimationTypeName at 130 plus "." and a member
    /// name. For example, "DevExpress.XtraBars.AnimationType" + ".Unfold" gives this field's text.
    /// </summary>
    public static StringAtom AnimationUnfoldName = new StringAtom("DevExpress.XtraBars.AnimationType.Unfold");
    public static StringAtom AnimationSlideName = new StringAtom("DevExpress.XtraBars.AnimationType.Slide");
    public static StringAtom AnimationRandomName = new StringAtom("DevExpress.XtraBars.AnimationType.Random");
    public static StringAtom AnimationNoneName = new StringAtom("DevExpress.XtraBars.AnimationType.None");
    public static StringAtom AnimationTypeName = new StringAtom("DevExpress.XtraBars.AnimationType");
    /// <summary>
    /// The six dock-style member strings follow the same pattern: BarDockStyleName at 137 + "." +
    /// member. For example, appending ".Standalone" yields this value.
    /// </summary>
    public static StringAtom DockStyleStandaloneName = new StringAtom("DevExpress.XtraBars.BarDockStyle.Standalone");
    public static StringAtom DockStyleNoneName = new StringAtom("DevExpress.XtraBars.BarDockStyle.None");
    public static StringAtom DockStyleRightName = new StringAtom("DevExpress.XtraBars.BarDockStyle.Right");
    public static StringAtom DockStyleLeftName = new StringAtom("DevExpress.XtraBars.BarDockStyle.Left");
    public static StringAtom DockStyleBottomName = new StringAtom("DevExpress.XtraBars.BarDockStyle.Bottom");
    public static StringAtom DockStyleTopName = new StringAtom("DevExpress.XtraBars.BarDockStyle.Top");
    public static StringAtom BarDockStyleName = new StringAtom("DevExpress.XtraBars.BarDockStyle");
    /// <summary>
    /// The four paint-style member strings are BarItemPaintStyleName at 142 followed by "." and a
    /// member. For example, "…BarItemPaintStyle" + ".CaptionGlyph" gives this field.
    /// </summary>
    public static StringAtom PaintStyleCaptionGlyphName = new StringAtom("DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph");
    public static StringAtom PaintStyleStandardName = new StringAtom("DevExpress.XtraBars.BarItemPaintStyle.Standard");
    public static StringAtom PaintStyleCaptionName = new StringAtom("DevExpress.XtraBars.BarItemPaintStyle.Caption");
    public static StringAtom PaintStyleCaptionInMenuName = new StringAtom("DevExpress.XtraBars.BarItemPaintStyle.CaptionInMenu");
    public static StringAtom BarItemPaintStyleName = new StringAtom("DevExpress.XtraBars.BarItemPaintStyle");
    /// <summary>
    /// The three link-alignment member strings extend BarItemLinkAlignmentName at 147 with "." and
    /// a member, such as ".Right". TypeMapsName sits between the members and their type name, but
    /// it is not part of that pattern.
    /// </summary>
    public static StringAtom LinkAlignmentRightName = new StringAtom("DevExpress.XtraBars.BarItemLinkAlignment.Right");
    public static StringAtom LinkAlignmentLeftName = new StringAtom("DevExpress.XtraBars.BarItemLinkAlignment.Left");
    public static StringAtom LinkAlignmentDefaultName = new StringAtom("DevExpress.XtraBars.BarItemLinkAlignment.Default");
    public static StringAtom TypeMapsName = new StringAtom("TYPEMAPS");
    public static StringAtom BarItemLinkAlignmentName = new StringAtom("DevExpress.XtraBars.BarItemLinkAlignment");
    /// <summary>
    /// This is an upper-case string atom like InheritanceName and ClassNotSupportedName. It is
    /// compared by its exact text wherever it is used.
    /// </summary>
    public static StringAtom ActiveXToIntrinsicName = new StringAtom("ACTIVEXTOINTRINSIC");
    public static StringAtom EmptyString = new StringAtom("");
  }
}
