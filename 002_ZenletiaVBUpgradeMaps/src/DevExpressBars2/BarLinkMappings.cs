/*
 * Holds one shared set of s-expression building blocks in public static fields, for mapping code
 * to read instead of creating its own atoms. Ninety-seven Compound slots named BarPattern01 to
 * BarPattern97 start as null, and nothing in this class fills them. The rest are StringAtom and
 * IntegerAtom constants built from literals once, when the type is first initialized. Their texts
 * are property and method names, fully qualified XtraBars type and enum member names, and a few
 * upper-case markers. None of the fields is readonly, so code that assigns one changes it for
 * every reader in the process.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.VBUpgrade.Maps.DevExpressBars2 {
  /// <summary>
  /// The attribute covers instances only, and static fields are not part of an instance, so
  /// serializing an object of this class carries none of the atoms or patterns below.
  /// </summary>
  [Serializable]
	public class BarLinkMappings {
    	/// <summary>
    	/// Every member is static, so an instance holds no state, and creating one has no effect on
    	/// the shared fields.
    	/// </summary>
    	public BarLinkMappings() {}
		
        /// <summary>
        /// Each pattern slot is null until some other code assigns it, so a reader must either run
        /// after that assignment or handle null. Because the slots are public and not readonly, a
        /// later assignment silently replaces the value for every user.
        /// </summary>
        public static Compound BarPattern01 = null;
        public static Compound BarPattern02 = null;
        public static Compound BarPattern03 = null;
        public static Compound BarPattern04 = null;
        public static Compound BarPattern05 = null;
        public static Compound BarPattern06 = null;
        public static Compound BarPattern07 = null;
        public static Compound BarPattern08 = null;
        public static Compound BarPattern09 = null;
        public static Compound BarPattern10 = null;
        public static Compound BarPattern11 = null;
        public static Compound BarPattern12 = null;
        public static Compound BarPattern13 = null;
        public static Compound BarPattern14 = null;
        public static Compound BarPattern15 = null;
        public static Compound BarPattern16 = null;
        public static Compound BarPattern17 = null;
        public static Compound BarPattern18 = null;
        public static Compound BarPattern19 = null;
        public static Compound BarPattern20 = null;
        public static Compound BarPattern21 = null;
        public static Compound BarPattern22 = null;
        public static Compound BarPattern23 = null;
        public static Compound BarPattern24 = null;
        public static Compound BarPattern25 = null;
        public static Compound BarPattern26 = null;
        public static Compound BarPattern27 = null;
        public static Compound BarPattern28 = null;
        public static Compound BarPattern29 = null;
        public static Compound BarPattern30 = null;
        public static Compound BarPattern31 = null;
        public static Compound BarPattern32 = null;
        public static Compound BarPattern33 = null;
        public static Compound BarPattern34 = null;
        public static Compound BarPattern35 = null;
        public static Compound BarPattern36 = null;
        public static Compound BarPattern37 = null;
        public static Compound BarPattern38 = null;
        public static Compound BarPattern39 = null;
        public static Compound BarPattern40 = null;
        public static Compound BarPattern41 = null;
        public static Compound BarPattern42 = null;
        public static Compound BarPattern43 = null;
        public static Compound BarPattern44 = null;
        public static Compound BarPattern45 = null;
        public static Compound BarPattern46 = null;
        public static Compound BarPattern47 = null;
        public static Compound BarPattern48 = null;
        public static Compound BarPattern49 = null;
        public static Compound BarPattern50 = null;
        public static Compound BarPattern51 = null;
        public static Compound BarPattern52 = null;
        public static Compound BarPattern53 = null;
        public static Compound BarPattern54 = null;
        public static Compound BarPattern55 = null;
        public static Compound BarPattern56 = null;
        public static Compound BarPattern57 = null;
        public static Compound BarPattern58 = null;
        public static Compound BarPattern59 = null;
        public static Compound BarPattern60 = null;
        public static Compound BarPattern61 = null;
        public static Compound BarPattern62 = null;
        public static Compound BarPattern63 = null;
        public static Compound BarPattern64 = null;
        public static Compound BarPattern65 = null;
        public static Compound BarPattern66 = null;
        public static Compound BarPattern67 = null;
        public static Compound BarPattern68 = null;
        public static Compound BarPattern69 = null;
        public static Compound BarPattern70 = null;
        public static Compound BarPattern71 = null;
        public static Compound BarPattern72 = null;
        public static Compound BarPattern73 = null;
        public static Compound BarPattern74 = null;
        public static Compound BarPattern75 = null;
        public static Compound BarPattern76 = null;
        public static Compound BarPattern77 = null;
        public static Compound BarPattern78 = null;
        public static Compound BarPattern79 = null;
        public static Compound BarPattern80 = null;
        public static Compound BarPattern81 = null;
        public static Compound BarPattern82 = null;
        public static Compound BarPattern83 = null;
        public static Compound BarPattern84 = null;
        public static Compound BarPattern85 = null;
        public static Compound BarPattern86 = null;
        public static Compound BarPattern87 = null;
        public static Compound BarPattern88 = null;

        /// <summary>
        /// The numbered series continues without a gap from BarPattern89 through BarPattern97,
        /// giving 97 pattern slots in all.
        /// </summary>
        public static Compound BarPattern89 = null;
        public static Compound BarPattern90 = null;
        public static Compound BarPattern91 = null;
        public static Compound BarPattern92 = null;
        public static Compound BarPattern93 = null;
        public static Compound BarPattern94 = null;
        public static Compound BarPattern95 = null;
        public static Compound BarPattern96 = null;
        public static Compound BarPattern97 = null;
        /// <summary>
        /// The text "Item.Name" is kept as one atom, dot included, so it is a different value from
        /// ItemKey ("Item") and NameProperty ("Name") and is not built by joining them.
        /// </summary>
        public static StringAtom ItemNameKey = new StringAtom("Item.Name");
        public static StringAtom ItemLinkKey = new StringAtom("itemLink");
        public static StringAtom ItemKey = new StringAtom("Item");
        public static StringAtom InsertMethodName = new StringAtom("Insert");
        /// <summary>
        /// Type atoms hold the full namespace-qualified name, for example
        /// "DevExpress.XtraBars.BarItemLinkCollection", not the short class name.
        /// </summary>
        public static StringAtom ItemLinkCollectionType = new StringAtom("DevExpress.XtraBars.BarItemLinkCollection");
        public static StringAtom DockLineProperty = new StringAtom("DockLine");
        public static StringAtom DockingOffsetProperty = new StringAtom("DockingOffset");
        public static StringAtom DockingAreaProperty = new StringAtom("DockingArea");
        /// <summary>
        /// TagVariantName and TagProperty are separate atoms with different texts ("TagVariant" and
        /// "Tag").
        /// </summary>
        public static StringAtom TagVariantName = new StringAtom("TagVariant");
        public static StringAtom ManagerProperty = new StringAtom("Manager");
        public static StringAtom MenuCaptionProperty = new StringAtom("MenuCaption");
        public static StringAtom NameProperty = new StringAtom("Name");
        public static StringAtom ShowCaptionProperty = new StringAtom("ShowCaption");
        public static StringAtom PopupMenuType = new StringAtom("DevExpress.XtraBars.PopupMenu");
        /// <summary>
        /// This value is not namespace-qualified like CanDockStyleBottomType on the next line, so
        /// the two bottom-docking atoms cannot stand in for each other in a text comparison.
        /// </summary>
        public static StringAtom DockAreaBottomValue = new StringAtom("ddDABottom");
        public static StringAtom CanDockStyleBottomType = new StringAtom("DevExpress.XtraBars.BarCanDockStyle.Bottom");
        public static StringAtom CanDockStyleProperty = new StringAtom("CanDockStyle");
        public static StringAtom DrawDragBorderProperty = new StringAtom("DrawDragBorder");
        /// <summary>
        /// StatusBarFakeType and MenuBarFakeType share the "DevExpress.XtraBars.fakeType_" prefix
        /// and differ only in the suffix after it.
        /// </summary>
        public static StringAtom StatusBarFakeType = new StringAtom("DevExpress.XtraBars.fakeType_StatusBar");
        public static StringAtom DisplayMoreToolsButtonProperty = new StringAtom("DisplayMoreToolsButton");
        public static StringAtom MenuBarFakeType = new StringAtom("DevExpress.XtraBars.fakeType_MenuBar");
        public static StringAtom SizeProperty = new StringAtom("Size");
        public static StringAtom RefreshMethodName = new StringAtom("Refresh");
        /// <summary>
        /// Unlike the other property atoms, this text starts with a lower-case letter ("picture").
        /// </summary>
        public static StringAtom PictureProperty = new StringAtom("picture");
        public static StringAtom LocationProperty = new StringAtom("Location");
        public static StringAtom CaptionProperty = new StringAtom("Caption");
        public static StringAtom VisibleProperty = new StringAtom("Visible");
        public static StringAtom ToolsProperty = new StringAtom("Tools");
        public static StringAtom ItemLinksProperty = new StringAtom("ItemLinks");
        public static StringAtom TagProperty = new StringAtom("Tag");
        public static StringAtom DropDownControlProperty = new StringAtom("DropDownControl");

        /// <summary>
        /// The integer atoms (OneValue here and ZeroValue below) are IntegerAtom rather than
        /// StringAtom, so they hold the numbers 1 and 0, not the strings "1" and "0".
        /// </summary>
        public static IntegerAtom OneValue = new IntegerAtom(1);

        public static StringAtom DockRowProperty = new StringAtom("DockRow");
        public static StringAtom OffsetProperty = new StringAtom("Offset");
        public static StringAtom DockingAreaTypesProperty = new StringAtom("DockingAreaTypes");
        public static StringAtom DockStyleProperty = new StringAtom("DockStyle");
        public static StringAtom AllowQuickCustomizationProperty = new StringAtom("AllowQuickCustomization");

        /// <summary>
        /// The number literals are placed between the string atoms, but every initializer in this
        /// class is a constructor call on a literal and none reads another field, so their order
        /// can change without changing any value.
        /// </summary>
        public static IntegerAtom ZeroValue = new IntegerAtom(0);

        public static StringAtom DockColProperty = new StringAtom("DockCol");
        public static StringAtom UseWholeRowProperty = new StringAtom("UseWholeRow");
        public static StringAtom OptionsBarProperty = new StringAtom("OptionsBar");
        public static StringAtom BarType = new StringAtom("DevExpress.XtraBars.Bar");
        public static StringAtom AddMethodName = new StringAtom("Add");
        public static StringAtom BandsProperty = new StringAtom("Bands");
        public static StringAtom FirstProperty = new StringAtom("First");
        /// <summary>
        /// The underscore, EndsWith, Where, BarName, bar and System.Linq atoms together cover the
        /// names needed for a LINQ Where filter that tests whether a name ends with "_". Each atom
        /// holds only its own name.
        /// </summary>
        public static StringAtom UnderscoreValue = new StringAtom("_");
        public static StringAtom EndsWithMethodName = new StringAtom("EndsWith");
        public static StringAtom BarNameProperty = new StringAtom("BarName");
        public static StringAtom WhereMethodName = new StringAtom("Where");
        public static StringAtom BarKey = new StringAtom("bar");
        public static StringAtom SystemLinqNamespace = new StringAtom("System.Linq");
        public static StringAtom ClearMethodName = new StringAtom("Clear");
        public static StringAtom CountProperty = new StringAtom("Count");
        /// <summary>
        /// The text starts with an underscore, so a suffix test against UnderscoreValue would see
        /// "_" only at its end, which this value does not have.
        /// </summary>
        public static StringAtom VbControlExtenderIntrinsicValue = new StringAtom("_VbControlExtender_Intrinsic");
        /// <summary>
        /// INHERITANCE, CLASSNOTSUPPORTED, TYPEMAPS and ACTIVEXTOINTRINSIC are all-capital markers
        /// rather than qualified names. They are spread through the list rather than grouped
        /// together.
        /// </summary>
        public static StringAtom InheritanceValue = new StringAtom("INHERITANCE");
        public static StringAtom BarsType = new StringAtom("DevExpress.XtraBars.Bars");
        
        public static StringAtom ClassNotSupportedValue = new StringAtom("CLASSNOTSUPPORTED");
        /// <summary>
        /// Each enum member atom from here on is its type atom's text plus a dot and the member
        /// name. For example, BarDockStyleType "DevExpress.XtraBars.BarDockStyle" plus ".Top" gives
        /// BarDockStyleTopValue. The texts are stored whole rather than joined at run time, so
        /// changing a type atom does not update its member atoms.
        /// </summary>
        public static StringAtom AnimationTypeUnfoldValue = new StringAtom("DevExpress.XtraBars.AnimationType.Unfold");
        public static StringAtom AnimationTypeSlideValue = new StringAtom("DevExpress.XtraBars.AnimationType.Slide");
        public static StringAtom AnimationTypeRandomValue = new StringAtom("DevExpress.XtraBars.AnimationType.Random");
        public static StringAtom AnimationTypeNoneValue = new StringAtom("DevExpress.XtraBars.AnimationType.None");
        /// <summary>
        /// AnimationTypeType is the shared prefix of the four animation member atoms above it:
        /// Unfold, Slide, Random and None.
        /// </summary>
        public static StringAtom AnimationTypeType = new StringAtom("DevExpress.XtraBars.AnimationType");
        public static StringAtom BarDockStyleStandaloneValue = new StringAtom("DevExpress.XtraBars.BarDockStyle.Standalone");
        public static StringAtom BarDockStyleNoneValue = new StringAtom("DevExpress.XtraBars.BarDockStyle.None");
        public static StringAtom BarDockStyleRightValue = new StringAtom("DevExpress.XtraBars.BarDockStyle.Right");
        public static StringAtom BarDockStyleLeftValue = new StringAtom("DevExpress.XtraBars.BarDockStyle.Left");
        public static StringAtom BarDockStyleBottomValue = new StringAtom("DevExpress.XtraBars.BarDockStyle.Bottom");
        public static StringAtom BarDockStyleTopValue = new StringAtom("DevExpress.XtraBars.BarDockStyle.Top");
        /// <summary>
        /// The six BarDockStyle member atoms above this one (Standalone, None, Right, Left, Bottom
        /// and Top) all begin with this text.
        /// </summary>
        public static StringAtom BarDockStyleType = new StringAtom("DevExpress.XtraBars.BarDockStyle");
        public static StringAtom BarItemPaintStyleCaptionGlyphValue = new StringAtom("DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph");
        public static StringAtom BarItemPaintStyleStandardValue = new StringAtom("DevExpress.XtraBars.BarItemPaintStyle.Standard");
        public static StringAtom BarItemPaintStyleCaptionValue = new StringAtom("DevExpress.XtraBars.BarItemPaintStyle.Caption");
        public static StringAtom BarItemPaintStyleCaptionInMenuValue = new StringAtom("DevExpress.XtraBars.BarItemPaintStyle.CaptionInMenu");
        /// <summary>
        /// The four paint style members above (CaptionGlyph, Standard, Caption and CaptionInMenu)
        /// carry this type text as their prefix.
        /// </summary>
        public static StringAtom BarItemPaintStyleType = new StringAtom("DevExpress.XtraBars.BarItemPaintStyle");
        public static StringAtom BarItemLinkAlignmentRightValue = new StringAtom("DevExpress.XtraBars.BarItemLinkAlignment.Right");
        public static StringAtom BarItemLinkAlignmentLeftValue = new StringAtom("DevExpress.XtraBars.BarItemLinkAlignment.Left");
        public static StringAtom BarItemLinkAlignmentDefaultValue = new StringAtom("DevExpress.XtraBars.BarItemLinkAlignment.Default");
        /// <summary>
        /// TypeMapsKey sits between the BarItemLinkAlignment member atoms and their type atom, so
        /// the alignment group is not contiguous in the list.
        /// </summary>
        public static StringAtom TypeMapsKey = new StringAtom("TYPEMAPS");
        /// <summary>
        /// Left, Right and Default are the three alignment member atoms that use this text as their
        /// prefix.
        /// </summary>
        public static StringAtom BarItemLinkAlignmentType = new StringAtom("DevExpress.XtraBars.BarItemLinkAlignment");
        public static StringAtom ActiveXToIntrinsicKey = new StringAtom("ACTIVEXTOINTRINSIC");
        /// <summary>
        /// Holds a zero-length string, so unlike the pattern slots it is a real atom object rather
        /// than null.
        /// </summary>
        public static StringAtom EmptyValue = new StringAtom("");
	}
}
