/*
 * Holds shared S-expression constants for control mappings. They are string atoms for mapping
 * keywords, fully qualified enum type and member names, and member and property names such as
 * Count, Add or Where, plus two integer atoms. Each atom is created once when the type is
 * initialized and shared by every reader, because the fields are public static and not readonly.
 * The Compound fields start as null; a caller can fill one with the ?? pattern that
 * ActiveBar2Library_Bands uses on its own cache class and then read it on later calls.
 */
using System;
using System.Runtime.CompilerServices;
namespace Zenletia.VBUpgrade.Maps.ControlMappings
{
    /// <summary>
    /// Serialization has no effect on these values: every field is static, and static fields are
    /// not part of an instance's serialized state. Readers reach the fields through the type name,
    /// not through an instance.
    /// </summary>
    [Serializable]
    public class SexpConstants
	{
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EmptyName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("");
		/// <summary>
		/// The upper-case keyword atoms (ACTIVEXTOINTRINSIC, TYPEMAPS and, below, CLASSNOTSUPPORTED
		/// and INHERITANCE) differ in case from the member-name atoms. Each is one shared instance,
		/// so reassigning one of these public fields changes it for every later reader.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ActiveXToIntrinsicName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ACTIVEXTOINTRINSIC");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TypeMapsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TYPEMAPS");
		/// <summary>
		/// This line holds the enum's type name and the next three hold its Default, Left and Right
		/// members. Each member string is the type string plus a dot and the member name, for
		/// example the type string followed by ".Left".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LinkAlignmentTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DevExpress.XtraBars.BarItemLinkAlignment");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LinkAlignmentDefaultName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DevExpress.XtraBars.BarItemLinkAlignment.Default");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LinkAlignmentLeftName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DevExpress.XtraBars.BarItemLinkAlignment.Left");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LinkAlignmentRightName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DevExpress.XtraBars.BarItemLinkAlignment.Right");
		/// <summary>
		/// Paint-style group: the type name, then four members (CaptionInMenu, Caption, Standard,
		/// CaptionGlyph), each spelled as the full type string followed by a dot and the member.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PaintStyleTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DevExpress.XtraBars.BarItemPaintStyle");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PaintStyleCaptionInMenuName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DevExpress.XtraBars.BarItemPaintStyle.CaptionInMenu");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PaintStyleCaptionName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DevExpress.XtraBars.BarItemPaintStyle.Caption");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PaintStyleStandardName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DevExpress.XtraBars.BarItemPaintStyle.Standard");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PaintStyleCaptionGlyphName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph");
		/// <summary>
		/// Dock-style group: the type name and six members, Top, Bottom, Left, Right, None and
		/// Standalone. DockStyleName further down holds only the bare property name DockStyle, not
		/// this type name.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DockStyleTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DevExpress.XtraBars.BarDockStyle");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DockStyleTopName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DevExpress.XtraBars.BarDockStyle.Top");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DockStyleBottomName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DevExpress.XtraBars.BarDockStyle.Bottom");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DockStyleLeftName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DevExpress.XtraBars.BarDockStyle.Left");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DockStyleRightName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DevExpress.XtraBars.BarDockStyle.Right");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DockStyleNoneName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DevExpress.XtraBars.BarDockStyle.None");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DockStyleStandaloneName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DevExpress.XtraBars.BarDockStyle.Standalone");
		/// <summary>
		/// Animation group: the type name plus None, Random, Slide and Unfold. The strings are
		/// plain data in atoms, and nothing in this class resolves them to real types.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AnimationTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DevExpress.XtraBars.AnimationType");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AnimationNoneName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DevExpress.XtraBars.AnimationType.None");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AnimationRandomName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DevExpress.XtraBars.AnimationType.Random");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AnimationSlideName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DevExpress.XtraBars.AnimationType.Slide");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AnimationUnfoldName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DevExpress.XtraBars.AnimationType.Unfold");
		/// <summary>
		/// CLASSNOTSUPPORTED is an upper-case keyword like ACTIVEXTOINTRINSIC, unlike the dotted
		/// type names around it.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ClassNotSupportedName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CLASSNOTSUPPORTED");
		/// <summary>
		/// XtraBarsBarsName and XtraBarsBarTypeName further down differ only by the trailing s
		/// (Bars against Bar), so the two atoms hold different type names.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom XtraBarsBarsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DevExpress.XtraBars.Bars");
		/// <summary>
		/// INHERITANCE matches the keyword style of the ACTIVEXTOINTRINSIC and TYPEMAPS atoms above
		/// rather than the dotted type names.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom InheritanceName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("INHERITANCE");
		/// <summary>
		/// The value keeps its leading underscore and mixed case exactly as written, unlike the
		/// upper-case keywords.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbControlExtenderIntrinsicName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("_VbControlExtender_Intrinsic");
		/// <summary>
		/// Count and Clear are member names stored as plain text; the atom carries only the string,
		/// not a link to any method.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CountName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Count");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ClearName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Clear");
		/// <summary>
		/// A namespace name kept as an atom next to the member names Where, First and EndsWith
		/// below; like them, it is text only.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SystemLinqNamespaceName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Linq");
		/// <summary>
		/// BarLowerName is the lower-case text "bar", while XtraBarsBarTypeName spells Bar with a
		/// capital and a namespace, so they are separate atoms with different text.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BarLowerName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("bar");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom WhereName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Where");
		/// <summary>
		/// BarName and Bands are single identifiers. A dotted path would need one atom per segment,
		/// since none of these atoms contains a dot.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BarNameName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BarName");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EndsWithName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("EndsWith");
		/// <summary>
		/// A one-character atom holding just an underscore, separate from the underscore that
		/// begins VbControlExtenderIntrinsicName.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UnderscoreName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("_");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FirstName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("First");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BandsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Bands");
		/// <summary>
		/// Add sits beside XtraBarsBarTypeName in the list but is an unrelated member name.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AddName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Add");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom XtraBarsBarTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DevExpress.XtraBars.Bar");
		/// <summary>
		/// Property names for bar layout: OptionsBar, UseWholeRow and DockCol here, then
		/// AllowQuickCustomization, DockStyle, DockingAreaTypes, Offset and DockRow below. Each
		/// atom is one identifier, so a nested path such as OptionsBar then UseWholeRow takes two
		/// atoms.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OptionsBarName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OptionsBar");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UseWholeRowName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UseWholeRow");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DockColName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DockCol");
		/// <summary>
		/// IntegerAtom built from the long literal 0L; OneInteger below uses 1L the same way. These
		/// two are the only atoms in the class that do not hold a string.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom ZeroInteger = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(0L);
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AllowQuickCustomizationName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AllowQuickCustomization");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DockStyleName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DockStyle");
		/// <summary>
		/// DockingAreaTypes is a plain property name here and is not tied to the dock-style enum
		/// names above.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DockingAreaTypesName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DockingAreaTypes");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OffsetName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Offset");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DockRowName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DockRow");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom OneInteger = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(1L);
		/// <summary>
		/// More member names follow: DropDownControl, Tag, ItemLinks, Tools, Visible, Caption,
		/// picture, Location, Refresh and Size, each as its own shared atom.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DropDownControlName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DropDownControl");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TagName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Tag");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ItemLinksName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ItemLinks");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ToolsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Tools");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VisibleName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Visible");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CaptionName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Caption");
		/// <summary>
		/// PictureName's text is lower-case "picture" while its neighbours start with a capital;
		/// the atom holds exactly that text.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PictureName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("picture");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LocationName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Location");
		/// <summary>
		/// Refresh names a member to call, while Location and Size around it name properties; the
		/// atoms themselves do not record which kind each one is.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RefreshName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Refresh");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SizeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Size");
		/// <summary>
		/// Each Compound slot starts as null. Static initializers run once, in textual order, so
		/// the out-of-sequence numbering (50, 51, 49, 47, ...) makes no difference: every slot gets
		/// the same null. The pattern slot ?? (slot = new Compound(...)) builds the list on the
		/// first call and returns the stored one afterwards.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedTypeMap50 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedTypeMap51 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedTypeMap49 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedTypeMap47 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedTypeMap48 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedTypeMap45 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedTypeMap46 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedTypeMap43 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedTypeMap44 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedTypeMap41 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedTypeMap42 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedTypeMap40 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedTypeMap39 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedTypeMap38 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedTypeMap37 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedTypeMap36 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedTypeMap35 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedTypeMap34 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedTypeMap33 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedTypeMap32 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedTypeMap31 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedTypeMap30 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedTypeMap29 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedTypeMap28 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedTypeMap27 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedTypeMap26 = null;
		/// <summary>
		/// ActiveXIntrinsicMapCompound, BarNameMapCompound and BandsMapCompound sit among the
		/// numbered slots and also start as null; readers find them by name, not by position.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ActiveXIntrinsicMapCompound = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarNameMapCompound = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BandsMapCompound = null;
		/// <summary>
		/// Numbering continues downward from 25 to 07, followed by the pairs 05/06, 03/04 and
		/// 01/02, and no slot is numbered 00; nothing here depends on that order.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedTypeMap25 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedTypeMap24 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedTypeMap23 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedTypeMap22 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedTypeMap21 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedTypeMap20 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedTypeMap19 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedTypeMap18 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedTypeMap17 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedTypeMap16 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedTypeMap15 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedTypeMap14 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedTypeMap13 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedTypeMap12 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedTypeMap11 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedTypeMap10 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedTypeMap09 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedTypeMap08 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedTypeMap07 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedTypeMap05 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedTypeMap06 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedTypeMap03 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedTypeMap04 = null;
		/// <summary>
		/// A filled slot is shared by all callers. Because the fields are not readonly, assigning a
		/// new Compound replaces it for every later reader, and a slot that is still null gets
		/// built by the next ?? check.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedTypeMap01 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedTypeMap02 = null;
	}
}
