/*
 * Holds shared lookup values for upgrade mapping. One class exposes symbol atoms fetched from
 * SymbolTable by name. The other exposes Compound slots that start empty, plus string atoms
 * spelling property names, dotted member paths, and fully qualified type and enum-member names for
 * list-bar, image-list and border-style mappings. Every member is a public static field, so
 * callers read it straight from the type without creating an instance, and all callers share one
 * copy. Static initializers run before a class's fields are first read, so SymbolTable must be
 * able to answer getSymbol at that point; no field is readonly, so an assignment made anywhere is
 * seen by every later reader.
 */
namespace Zenletia.VBUpgrade.Maps.LookupTables
{
	using System;
	using Zenletia.Kablok.Runtime.parser;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	
	/// <summary>
	/// Only its static fields matter. The Serializable attribute applies to instances, and since
	/// the class declares no instance fields, a serialized instance carries none of these symbols.
	/// </summary>
	[Serializable()]
	public class SymbolAtomConstants
	{
		
		/// <summary>
		/// Creating an instance does nothing the symbols depend on, because they belong to the type
		/// rather than to any object.
		/// </summary>
		public SymbolAtomConstants()
		{
		}
		
		/// <summary>
		/// Each symbol is fetched once, in declaration order, when the static fields are
		/// initialized. Later reads return that stored atom without calling getSymbol again, so a
		/// change inside SymbolTable after initialization is not reflected here.
		/// </summary>
		public static SymbolAtom ResultArrowSymbol = SymbolTable.getSymbol("->res");
		public static SymbolAtom ValueInArraySymbol = SymbolTable.getSymbol(":valinarray");
		public static SymbolAtom CallSymbol = SymbolTable.getSymbol("&call");
		public static SymbolAtom FunctionSymbol = SymbolTable.getSymbol("f");
		public static SymbolAtom ParamListSymbol = SymbolTable.getSymbol("&param-list");
		public static SymbolAtom IndexSymbol = SymbolTable.getSymbol("index");
		public static SymbolAtom DotSymbol = SymbolTable.getSymbol("&dot");
		public static SymbolAtom YSymbol = SymbolTable.getSymbol("y");
		public static SymbolAtom ExpressionSymbol = SymbolTable.getSymbol("expression");
		public static SymbolAtom ConstructorSymbol = SymbolTable.getSymbol(":constructor");
		public static SymbolAtom TypeSymbol = SymbolTable.getSymbol("&type");
		public static SymbolAtom EpairSymbol = SymbolTable.getSymbol("epair");
		public static SymbolAtom ExtendSymbol = SymbolTable.getSymbol("extend");
		public static SymbolAtom SegmentSymbol = SymbolTable.getSymbol("segment");
		public static SymbolAtom CallXOperatorSymbol = SymbolTable.getSymbol("callxoperator");
		public static SymbolAtom OriginalStructureSymbol = SymbolTable.getSymbol("original-structure");
		public static SymbolAtom FunctorSymbol = SymbolTable.getSymbol("functor");
		public static SymbolAtom RestSymbol = SymbolTable.getSymbol("rest");
		public static SymbolAtom MapSegmentSymbol = SymbolTable.getSymbol("map-segment");
		public static SymbolAtom NewRestSymbol = SymbolTable.getSymbol("new-rest");
		public static SymbolAtom XSymbol = SymbolTable.getSymbol("x");
		public static SymbolAtom EvalSymbol = SymbolTable.getSymbol("eval");
		public static SymbolAtom ResultSymbol = SymbolTable.getSymbol("result");
		public static SymbolAtom EvalDepthFirstSymbol = SymbolTable.getSymbol("eval-depth-first");
		public static SymbolAtom DeffIndentationSymbol = SymbolTable.getSymbol("*deff-identation*");
	}
	
	/// <summary>
	/// Follows the same pattern as SymbolAtomConstants: every member is static, so the Serializable
	/// attribute carries none of these values with an instance.
	/// </summary>
	[Serializable()]
	public class ListBarMappingTables
	{
		
		public ListBarMappingTables()
		{
		}
		
		/// <summary>
		/// Sixty-seven Compound slots, UnsetCompound01 through UnsetCompound67, all start as null.
		/// A reader that gets one before something assigns it receives null, so dereferencing code
		/// must run after the assignment or check for null first.
		/// </summary>
		public static Compound UnsetCompound01 = null;
		public static Compound UnsetCompound02 = null;
		public static Compound UnsetCompound03 = null;
		public static Compound UnsetCompound04 = null;
		public static Compound UnsetCompound05 = null;
		public static Compound UnsetCompound06 = null;
		public static Compound UnsetCompound07 = null;
		public static Compound UnsetCompound08 = null;
		public static Compound UnsetCompound09 = null;
		public static Compound UnsetCompound10 = null;
		public static Compound UnsetCompound11 = null;
		public static Compound UnsetCompound12 = null;
		public static Compound UnsetCompound13 = null;
		public static Compound UnsetCompound14 = null;
		public static Compound UnsetCompound15 = null;
		public static Compound UnsetCompound16 = null;
		public static Compound UnsetCompound17 = null;
		public static Compound UnsetCompound18 = null;
		public static Compound UnsetCompound19 = null;
		public static Compound UnsetCompound20 = null;
		public static Compound UnsetCompound21 = null;
		public static Compound UnsetCompound22 = null;
		public static Compound UnsetCompound23 = null;
		public static Compound UnsetCompound24 = null;
		public static Compound UnsetCompound25 = null;
		public static Compound UnsetCompound26 = null;
		public static Compound UnsetCompound27 = null;
		public static Compound UnsetCompound28 = null;
		public static Compound UnsetCompound29 = null;
		public static Compound UnsetCompound30 = null;
		public static Compound UnsetCompound31 = null;
		public static Compound UnsetCompound32 = null;
		public static Compound UnsetCompound33 = null;
		public static Compound UnsetCompound34 = null;
		public static Compound UnsetCompound35 = null;
		public static Compound UnsetCompound36 = null;
		public static Compound UnsetCompound37 = null;
		public static Compound UnsetCompound38 = null;
		public static Compound UnsetCompound39 = null;
		public static Compound UnsetCompound40 = null;
		public static Compound UnsetCompound41 = null;
		public static Compound UnsetCompound42 = null;
		public static Compound UnsetCompound43 = null;
		public static Compound UnsetCompound44 = null;
		public static Compound UnsetCompound45 = null;
		public static Compound UnsetCompound46 = null;
		public static Compound UnsetCompound47 = null;
		public static Compound UnsetCompound48 = null;
		public static Compound UnsetCompound49 = null;
		public static Compound UnsetCompound50 = null;
		public static Compound UnsetCompound51 = null;
		public static Compound UnsetCompound52 = null;
		public static Compound UnsetCompound53 = null;
		public static Compound UnsetCompound54 = null;
		public static Compound UnsetCompound55 = null;
		public static Compound UnsetCompound56 = null;
		public static Compound UnsetCompound57 = null;
		public static Compound UnsetCompound58 = null;
		public static Compound UnsetCompound59 = null;
		public static Compound UnsetCompound60 = null;
		public static Compound UnsetCompound61 = null;
		public static Compound UnsetCompound62 = null;
		public static Compound UnsetCompound63 = null;
		public static Compound UnsetCompound64 = null;
		public static Compound UnsetCompound65 = null;
		public static Compound UnsetCompound66 = null;
		public static Compound UnsetCompound67 = null;
		/// <summary>
		/// From here to the end of the class, each field wraps a fixed string in a StringAtom
		/// created with new at type initialization. Each field therefore holds its own atom object,
		/// distinct from any other atom with the same text.
		/// </summary>
		public static StringAtom SmallImageIndexKey = new StringAtom("SmallImageIndex");
		public static StringAtom LargeImageIndexKey = new StringAtom("LargeImageIndex");
		public static StringAtom IndexKey = new StringAtom("Index");
		/// <summary>
		/// Dotted values such as this one name a member reached through another member, here Count
		/// on Items, unlike single-name keys such as IndexKey or TagKey.
		/// </summary>
		public static StringAtom ItemsCountPath = new StringAtom("Items.Count");
		public static StringAtom ItemsCollectionTypeName = new StringAtom("Infragistics.Win.UltraWinListBar.ItemsCollection");
		public static StringAtom TagKey = new StringAtom("Tag");
		/// <summary>
		/// This field, FirstGroupItemsIndexerPath and FirstGroupItemsMethodPath spell access to the
		/// first group's Items in three ways: with a parenthesized index, with a bracketed index,
		/// and with explicit Item calls. The method form ends at Item with no argument.
		/// </summary>
		public static StringAtom FirstGroupItemsPath = new StringAtom("Groups(0).Items");
		public static StringAtom TagVariantKey = new StringAtom("TagVariant");
		public static StringAtom FirstGroupItemsIndexerPath = new StringAtom("Groups[0].Items");
		public static StringAtom FirstGroupItemsMethodPath = new StringAtom("Groups.Item(0).Items.Item");
		public static StringAtom GroupsKey = new StringAtom("Groups");
		public static StringAtom GroupKey = new StringAtom("Group");
		public static StringAtom ListItemsKey = new StringAtom("ListItems");
		public static StringAtom ListBarItemTypeName = new StringAtom("Infragistics.Win.UltraWinListBar.Item");
		public static StringAtom CurrentGroupKey = new StringAtom("CurrentGroup");
		public static StringAtom ItemCountKey = new StringAtom("ItemCount");
		/// <summary>
		/// The three background-style values are fully qualified enum members, each equal to
		/// ImageBackgroundStyleTypeName followed by a dot and one member name; for example, the
		/// type-name string plus ".Tiled" gives this field.
		/// </summary>
		public static StringAtom TiledBackgroundStyleName = new StringAtom("Infragistics.Win.ImageBackgroundStyle.Tiled");
		public static StringAtom StretchedBackgroundStyleName = new StringAtom("Infragistics.Win.ImageBackgroundStyle.Stretched");
		public static StringAtom CenteredBackgroundStyleName = new StringAtom("Infragistics.Win.ImageBackgroundStyle.Centered");
		public static StringAtom ImageBackgroundStyleTypeName = new StringAtom("Infragistics.Win.ImageBackgroundStyle");
		public static StringAtom ItemsKey = new StringAtom("Items");
		public static StringAtom AppearanceBackColorPath = new StringAtom("Appearance.BackColor");
		public static StringAtom AppearanceForeColorPath = new StringAtom("Appearance.ForeColor");
		public static StringAtom NameKey = new StringAtom("Name");
		public static StringAtom LookupKey = new StringAtom("Key");
		public static StringAtom TextKey = new StringAtom("Text");
		public static StringAtom ListBarGroupTypeName = new StringAtom("Infragistics.Win.UltraWinListBar.Group");
		/// <summary>
		/// SmallIconsStyleName and LargeIconsStyleName each extend ListBarStyleTypeName by one
		/// dotted member name, the same pattern the background and border styles follow.
		/// </summary>
		public static StringAtom SmallIconsStyleName = new StringAtom("Infragistics.Win.UltraWinListBar.Style.SmallIcons");
		public static StringAtom LargeIconsStyleName = new StringAtom("Infragistics.Win.UltraWinListBar.Style.LargeIcons");
		public static StringAtom ListBarStyleTypeName = new StringAtom("Infragistics.Win.UltraWinListBar.Style");
		/// <summary>
		/// Default, Raised, None and Inset each extend BorderStyleTypeName by a single dotted
		/// segment, so changing the type-name string means changing all four member strings to
		/// match.
		/// </summary>
		public static StringAtom DefaultBorderStyleName = new StringAtom("Infragistics.Win.UIElementBorderStyle.Default");
		public static StringAtom RaisedBorderStyleName = new StringAtom("Infragistics.Win.UIElementBorderStyle.Raised");
		public static StringAtom NoneBorderStyleName = new StringAtom("Infragistics.Win.UIElementBorderStyle.None");
		public static StringAtom InsetBorderStyleName = new StringAtom("Infragistics.Win.UIElementBorderStyle.Inset");
		public static StringAtom BorderStyleTypeName = new StringAtom("Infragistics.Win.UIElementBorderStyle");
		public static StringAtom CountKey = new StringAtom("Count");
		public static StringAtom GroupsCollectionTypeName = new StringAtom("Infragistics.Win.UltraWinListBar.GroupsCollection");
		/// <summary>
		/// LargeImageListAddMethodPath and SmallImageListAddMethodPath differ only in their first
		/// segment. Both end in the Images.Add tail, whose parts ImagesKey and AddKey also name on
		/// their own.
		/// </summary>
		public static StringAtom LargeImageListAddMethodPath = new StringAtom("LargeImageList.Images.Add");
		public static StringAtom IconsLargeKey = new StringAtom("IconsLarge");
		public static StringAtom PictureDispTypeName = new StringAtom("IPictureDisp");
		public static StringAtom SmallImageListAddMethodPath = new StringAtom("SmallImageList.Images.Add");
		public static StringAtom AddKey = new StringAtom("Add");
		public static StringAtom IconsSmallKey = new StringAtom("IconsSmall");
		public static StringAtom ImagesKey = new StringAtom("Images");
		public static StringAtom ImagesCountPath = new StringAtom("Images.Count");
		/// <summary>
		/// TypeMapsKey, InheritanceKey and ActiveXToIntrinsicKey are the only all-uppercase values
		/// in this class, which sets them apart from the mixed-case member names and type names
		/// around them.
		/// </summary>
		public static StringAtom TypeMapsKey = new StringAtom("TYPEMAPS");
		public static StringAtom VbControlExtenderIntrinsicName = new StringAtom("_VbControlExtender_Intrinsic");
		public static StringAtom InheritanceKey = new StringAtom("INHERITANCE");
		public static StringAtom ImageListTypeName = new StringAtom("System.Windows.Forms.ImageList");
		public static StringAtom ActiveXToIntrinsicKey = new StringAtom("ACTIVEXTOINTRINSIC");
		public static StringAtom EmptyTextAtom = new StringAtom("");
	}
}
