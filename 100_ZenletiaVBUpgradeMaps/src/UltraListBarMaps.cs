/*
 * Holds the shared constants for list-bar controls: 105 Compound rule slots and a set of
 * StringAtom and IntegerAtom values. The string atoms name properties, member paths, fully
 * qualified type and enum member names, and a few option and table keys for the control, its
 * groups, items, image lists and appearance settings. Every member is a public static field that
 * is not readonly, so all callers read the same objects and any caller can replace one for
 * everyone. The class holds data only and runs no logic beyond building the atoms.
 */
namespace Zenletia.VBUpgrade.Maps
{
	using System;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	
	/// <summary>
	/// [Serializable] covers instance fields, and this class declares only static ones. A
	/// serialized instance therefore carries none of these rules or atoms; each process builds its
	/// own set when the type initializes.
	/// </summary>
	[Serializable]
	public class UltraListBarMaps
	{
		/// <summary>
		/// The rule slots ListBarRule01 through ListBarRule105 all start as null, and nothing in
		/// this class assigns them, so a reader must allow for null until some caller stores a
		/// Compound. Names are two-digit up to 99 and three-digit after, so an ordinal sort puts
		/// ListBarRule100 right after ListBarRule10, before ListBarRule11.
		/// </summary>
		public static Compound ListBarRule01 = null;
		public static Compound ListBarRule02 = null;
		public static Compound ListBarRule03 = null;
		public static Compound ListBarRule04 = null;
		public static Compound ListBarRule05 = null;
		public static Compound ListBarRule06 = null;
		public static Compound ListBarRule07 = null;
		public static Compound ListBarRule08 = null;
		public static Compound ListBarRule09 = null;
		public static Compound ListBarRule10 = null;
		public static Compound ListBarRule11 = null;
		public static Compound ListBarRule12 = null;
		public static Compound ListBarRule13 = null;
		public static Compound ListBarRule14 = null;
		public static Compound ListBarRule15 = null;
		public static Compound ListBarRule16 = null;
		public static Compound ListBarRule17 = null;
		public static Compound ListBarRule18 = null;
		public static Compound ListBarRule19 = null;
		public static Compound ListBarRule20 = null;
		public static Compound ListBarRule21 = null;
		public static Compound ListBarRule22 = null;
		public static Compound ListBarRule23 = null;
		public static Compound ListBarRule24 = null;
		public static Compound ListBarRule25 = null;
		public static Compound ListBarRule26 = null;
		public static Compound ListBarRule27 = null;
		public static Compound ListBarRule28 = null;
		public static Compound ListBarRule29 = null;
		public static Compound ListBarRule30 = null;
		public static Compound ListBarRule31 = null;
		public static Compound ListBarRule32 = null;
		public static Compound ListBarRule33 = null;
		public static Compound ListBarRule34 = null;
		public static Compound ListBarRule35 = null;
		public static Compound ListBarRule36 = null;
		public static Compound ListBarRule37 = null;
		public static Compound ListBarRule38 = null;
		public static Compound ListBarRule39 = null;
		public static Compound ListBarRule40 = null;
		public static Compound ListBarRule41 = null;
		public static Compound ListBarRule42 = null;
		public static Compound ListBarRule43 = null;
		public static Compound ListBarRule44 = null;
		public static Compound ListBarRule45 = null;
		public static Compound ListBarRule46 = null;
		public static Compound ListBarRule47 = null;
		public static Compound ListBarRule48 = null;
		public static Compound ListBarRule49 = null;
		public static Compound ListBarRule50 = null;
		public static Compound ListBarRule51 = null;
		public static Compound ListBarRule52 = null;
		public static Compound ListBarRule53 = null;
		public static Compound ListBarRule54 = null;
		public static Compound ListBarRule55 = null;
		public static Compound ListBarRule56 = null;
		public static Compound ListBarRule57 = null;
		public static Compound ListBarRule58 = null;
		public static Compound ListBarRule59 = null;
		public static Compound ListBarRule60 = null;
		public static Compound ListBarRule61 = null;
		public static Compound ListBarRule62 = null;
		public static Compound ListBarRule63 = null;
		public static Compound ListBarRule64 = null;
		public static Compound ListBarRule65 = null;
		public static Compound ListBarRule66 = null;
		public static Compound ListBarRule67 = null;
		public static Compound ListBarRule68 = null;
		public static Compound ListBarRule69 = null;
		public static Compound ListBarRule70 = null;
		public static Compound ListBarRule71 = null;
		public static Compound ListBarRule72 = null;
		public static Compound ListBarRule73 = null;
		public static Compound ListBarRule74 = null;
		public static Compound ListBarRule75 = null;
		public static Compound ListBarRule76 = null;
		public static Compound ListBarRule77 = null;
		public static Compound ListBarRule78 = null;
		public static Compound ListBarRule79 = null;
		public static Compound ListBarRule80 = null;
		public static Compound ListBarRule81 = null;
		public static Compound ListBarRule82 = null;
		public static Compound ListBarRule83 = null;
		public static Compound ListBarRule84 = null;
		public static Compound ListBarRule85 = null;
		public static Compound ListBarRule86 = null;
		public static Compound ListBarRule87 = null;
		public static Compound ListBarRule88 = null;
		public static Compound ListBarRule89 = null;
		public static Compound ListBarRule90 = null;
		public static Compound ListBarRule91 = null;
		public static Compound ListBarRule92 = null;
		public static Compound ListBarRule93 = null;
		public static Compound ListBarRule94 = null;
		public static Compound ListBarRule95 = null;
		public static Compound ListBarRule96 = null;
		public static Compound ListBarRule97 = null;
		public static Compound ListBarRule98 = null;
		public static Compound ListBarRule99 = null;
		public static Compound ListBarRule100 = null;
		public static Compound ListBarRule101 = null;
		public static Compound ListBarRule102 = null;
		public static Compound ListBarRule103 = null;
		public static Compound ListBarRule104 = null;
		public static Compound ListBarRule105 = null;
		
		/// <summary>
		/// The atoms below are built once, in the order written, when the type initializes. None of
		/// them reads another field, so reordering them changes no value.
		/// </summary>
		public static StringAtom TagIndexKey = new StringAtom("TagIndex");
		/// <summary>
		/// The style key pairs with AppearanceImageBackgroundKey further down and with the Tiled,
		/// Stretched and Centered member names whose shared enum type name is
		/// ImageBackgroundStyleTypeName.
		/// </summary>
		public static StringAtom AppearanceImageBackgroundStyleKey = new StringAtom("Appearance.ImageBackgroundStyle");
		/// <summary>
		/// The next five atoms are kept apart so a rule can combine them as it needs: the type name
		/// System.Drawing.Image, the suffix .PictureBackground with its leading dot, the method
		/// name GetObject, the word resources and the function name CType.
		/// </summary>
		public static StringAtom SystemDrawingImageTypeName = new StringAtom("System.Drawing.Image");
		public static StringAtom PictureBackgroundSuffix = new StringAtom(".PictureBackground");
		public static StringAtom GetObjectMethodName = new StringAtom("GetObject");
		public static StringAtom ResourcesWord = new StringAtom("resources");
		public static StringAtom CTypeFunctionName = new StringAtom("CType");
		public static StringAtom AppearanceImageBackgroundKey = new StringAtom("Appearance.ImageBackground");
		/// <summary>
		/// This holds a full interface name, while PictureDispTypeName further down holds the short
		/// name IPictureDisp with no namespace.
		/// </summary>
		public static StringAtom PictureDispToImageInterfaceName = new StringAtom("Microsoft.VisualBasic.Compatibility.VB6.Support.IPictureDispToImage");
		/// <summary>
		/// SmallImageList and LargeImageList are the plain property keys; the Add paths further
		/// down extend them to LargeImageList.Images.Add and SmallImageList.Images.Add.
		/// </summary>
		public static StringAtom SmallImageListKey = new StringAtom("SmallImageList");
		public static StringAtom LargeImageListKey = new StringAtom("LargeImageList");
		public static StringAtom IconSmallCountKey = new StringAtom("IconSmallCount");
		public static StringAtom GroupCountKey = new StringAtom("GroupCount");
		public static StringAtom DefaultStyleKey = new StringAtom("DefaultStyle");
		public static StringAtom SelectedKey = new StringAtom("Selected");
		public static StringAtom SSListBarKey = new StringAtom("SSListBar");
		public static StringAtom SelectedGroupKey = new StringAtom("SelectedGroup");
		public static StringAtom HeaderAppearanceForeColorKey = new StringAtom("HeaderAppearance.ForeColor");
		public static StringAtom HeaderAppearanceBackColorKey = new StringAtom("HeaderAppearance.BackColor");
		/// <summary>
		/// This is the only option-style atom: lower case with a trailing exclamation mark, unlike
		/// the property keys around it.
		/// </summary>
		public static StringAtom MatchCaseOption = new StringAtom("match-case!");
		/// <summary>
		/// The integer atoms hold 64-bit values 3, 2, 1 and 0, declared from the highest down. Each
		/// is a single shared instance.
		/// </summary>
		public static IntegerAtom ThreeAtom = new IntegerAtom(3L);
		public static IntegerAtom TwoAtom = new IntegerAtom(2L);
		public static IntegerAtom OneAtom = new IntegerAtom(1L);
		public static IntegerAtom ZeroAtom = new IntegerAtom(0L);
		/// <summary>
		/// BorderStyleKey is the property key whose values are the four UIElementBorderStyle member
		/// names further down.
		/// </summary>
		public static StringAtom BorderStyleKey = new StringAtom("BorderStyle");
		public static StringAtom ItemAppearanceForeColorKey = new StringAtom("ItemAppearance.ForeColor");
		public static StringAtom HeaderAppearanceFontDataKey = new StringAtom("HeaderAppearance.FontData");
		/// <summary>
		/// This and ItemsCollectionTypeName, ListBarItemTypeName, ListBarGroupTypeName and
		/// GroupsCollectionTypeName share one namespace prefix written out in each string, so a
		/// change of that namespace means editing every one of them.
		/// </summary>
		public static StringAtom UltraListBarTypeName = new StringAtom("Infragistics.Win.UltraWinListBar.UltraListBar");
		/// <summary>
		/// Unlike the other keys this one is all lower case, so it matches only lower-case text.
		/// </summary>
		public static StringAtom MappedFlagKey = new StringAtom("mapped");
		public static StringAtom SmallImageIndexKey = new StringAtom("SmallImageIndex");
		public static StringAtom LargeImageIndexKey = new StringAtom("LargeImageIndex");
		/// <summary>
		/// IndexKey, ItemsCountKey, CountKey and ItemCountKey are separate spellings of index and
		/// count properties and are not interchangeable.
		/// </summary>
		public static StringAtom IndexKey = new StringAtom("Index");
		public static StringAtom ItemsCountKey = new StringAtom("Items.Count");
		public static StringAtom ItemsCollectionTypeName = new StringAtom("Infragistics.Win.UltraWinListBar.ItemsCollection");
		/// <summary>
		/// TagKey, TagVariantKey and TagIndexKey are three distinct keys.
		/// </summary>
		public static StringAtom TagKey = new StringAtom("Tag");
		/// <summary>
		/// Three spellings of the first group's item collection follow: with parentheses, with
		/// brackets and with Item calls. Only FirstGroupItemsItemPath ends in .Item. The index 0 is
		/// literal text in each string and is not read from ZeroAtom.
		/// </summary>
		public static StringAtom FirstGroupItemsPathKey = new StringAtom("Groups(0).Items");
		public static StringAtom TagVariantKey = new StringAtom("TagVariant");
		public static StringAtom FirstGroupItemsIndexerPath = new StringAtom("Groups[0].Items");
		public static StringAtom FirstGroupItemsItemPath = new StringAtom("Groups.Item(0).Items.Item");
		public static StringAtom GroupsKey = new StringAtom("Groups");
		public static StringAtom GroupKey = new StringAtom("Group");
		public static StringAtom ListItemsKey = new StringAtom("ListItems");
		public static StringAtom ListBarItemTypeName = new StringAtom("Infragistics.Win.UltraWinListBar.Item");
		public static StringAtom CurrentGroupKey = new StringAtom("CurrentGroup");
		public static StringAtom ItemCountKey = new StringAtom("ItemCount");
		/// <summary>
		/// Each ImageBackgroundStyle member is written fully qualified;
		/// ImageBackgroundStyleTypeName equals each of them with the final dot and member name
		/// removed.
		/// </summary>
		public static StringAtom TiledStyleName = new StringAtom("Infragistics.Win.ImageBackgroundStyle.Tiled");
		public static StringAtom StretchedStyleName = new StringAtom("Infragistics.Win.ImageBackgroundStyle.Stretched");
		public static StringAtom CenteredStyleName = new StringAtom("Infragistics.Win.ImageBackgroundStyle.Centered");
		public static StringAtom ImageBackgroundStyleTypeName = new StringAtom("Infragistics.Win.ImageBackgroundStyle");
		public static StringAtom ItemsKey = new StringAtom("Items");
		public static StringAtom AppearanceBackColorKey = new StringAtom("Appearance.BackColor");
		public static StringAtom AppearanceForeColorKey = new StringAtom("Appearance.ForeColor");
		public static StringAtom NameKey = new StringAtom("Name");
		public static StringAtom KeyProperty = new StringAtom("Key");
		public static StringAtom TextKey = new StringAtom("Text");
		public static StringAtom ListBarGroupTypeName = new StringAtom("Infragistics.Win.UltraWinListBar.Group");
		/// <summary>
		/// Only two Style members, SmallIcons and LargeIcons, are named here; ListBarStyleTypeName
		/// is their common type name.
		/// </summary>
		public static StringAtom SmallIconsStyleName = new StringAtom("Infragistics.Win.UltraWinListBar.Style.SmallIcons");
		public static StringAtom LargeIconsStyleName = new StringAtom("Infragistics.Win.UltraWinListBar.Style.LargeIcons");
		public static StringAtom ListBarStyleTypeName = new StringAtom("Infragistics.Win.UltraWinListBar.Style");
		/// <summary>
		/// The four UIElementBorderStyle members are Default, Raised, None and Inset, each fully
		/// qualified, followed by the bare type name.
		/// </summary>
		public static StringAtom DefaultBorderStyleName = new StringAtom("Infragistics.Win.UIElementBorderStyle.Default");
		public static StringAtom RaisedBorderStyleName = new StringAtom("Infragistics.Win.UIElementBorderStyle.Raised");
		public static StringAtom NoneBorderStyleName = new StringAtom("Infragistics.Win.UIElementBorderStyle.None");
		public static StringAtom InsetBorderStyleName = new StringAtom("Infragistics.Win.UIElementBorderStyle.Inset");
		public static StringAtom UIElementBorderStyleTypeName = new StringAtom("Infragistics.Win.UIElementBorderStyle");
		public static StringAtom CountKey = new StringAtom("Count");
		public static StringAtom GroupsCollectionTypeName = new StringAtom("Infragistics.Win.UltraWinListBar.GroupsCollection");
		/// <summary>
		/// LargeImageListAddPath and SmallImageListAddPath are complete member paths, while
		/// AddMethodName, ImagesKey and ImagesCountKey hold the same parts on their own.
		/// IconsLargeKey and IconsSmallKey are the matching source keys.
		/// </summary>
		public static StringAtom LargeImageListAddPath = new StringAtom("LargeImageList.Images.Add");
		public static StringAtom IconsLargeKey = new StringAtom("IconsLarge");
		public static StringAtom PictureDispTypeName = new StringAtom("IPictureDisp");
		public static StringAtom SmallImageListAddPath = new StringAtom("SmallImageList.Images.Add");
		public static StringAtom AddMethodName = new StringAtom("Add");
		public static StringAtom IconsSmallKey = new StringAtom("IconsSmall");
		public static StringAtom ImagesKey = new StringAtom("Images");
		public static StringAtom ImagesCountKey = new StringAtom("Images.Count");
		/// <summary>
		/// TYPEMAPS, INHERITANCE and ACTIVEXTOINTRINSIC are the only upper-case keys;
		/// _VbControlExtender_Intrinsic sits between them. ImageListTypeName is the only
		/// System.Windows.Forms type named here.
		/// </summary>
		public static StringAtom TypeMapsKey = new StringAtom("TYPEMAPS");
		public static StringAtom VbControlExtenderIntrinsicKey = new StringAtom("_VbControlExtender_Intrinsic");
		public static StringAtom InheritanceKey = new StringAtom("INHERITANCE");
		public static StringAtom ImageListTypeName = new StringAtom("System.Windows.Forms.ImageList");
		public static StringAtom ActiveXToIntrinsicKey = new StringAtom("ACTIVEXTOINTRINSIC");
		public static StringAtom FallbackAtom = new StringAtom("");
	}
}
