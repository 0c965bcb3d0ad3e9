/*
 * Holds two static lookup tables: one of symbol atoms fetched by name from the runtime symbol
 * table, and one of string atoms plus a block of compound slots. Everything is static and is set
 * up by field initializers when each class is first touched, so no instance needs to exist and the
 * empty constructors do nothing. The fields are public and not readonly, so a value stored by any
 * caller replaces the shared one for every later reader. The compound slots start as null and hold
 * nothing until some caller assigns them.
 */
namespace Zenletia.VBUpgrade.Maps.ListBarTables
{
	using System;
	using Zenletia.Kablok.Runtime.parser;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.VBUpgrade.Maps;

	/// <summary>
	/// Serializable has no visible effect on the symbol data: standard serialization stores
	/// instance fields, and every field here is static, so a serialized instance carries no
	/// symbols.
	/// </summary>
	[Serializable()]
	public class SymbolCache
	{
		/// <summary>
		/// Nothing to initialise per instance; every symbol comes from the static initializers
		/// below, which run no later than the first access to a static member of the class.
		/// </summary>
		public SymbolCache()
		{
		}

		/// <summary>
		/// Each getSymbol call runs during type initialization in declaration order; if the symbol
		/// table throws for one name, the type initializer fails and every later access to the
		/// class throws TypeInitializationException.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MapColorPropSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("map-color-prop");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LogNotUpgradedFuncSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("log-was-not-upgraded-func");

		/// <summary>
		/// The lookup key is the single letter e; renaming the field does not change which symbol
		/// it holds, only editing this string does.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ElementSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("e");

		/// <summary>
		/// The leading colon is part of the name handed to getSymbol, so this is a different lookup
		/// key from a plain constructor name.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ConstructorSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":constructor");

		/// <summary>
		/// The ampersand prefix is likewise part of the key string.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeMarkerSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&type");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EPairSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("epair");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExtendSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("extend");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SegmentSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallXOperatorSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("callxoperator");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OriginalStructureSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("original-structure");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FunctorSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("functor");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RestSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rest");

		/// <summary>
		/// map-segment and segment above are separate keys; each field holds the result of its own
		/// getSymbol call.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MapSegmentSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("map-segment");

		/// <summary>
		/// new-rest is a separate key from rest two fields above.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewRestSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-rest");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom XSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("x");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EvalSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ResultSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("result");

		/// <summary>
		/// eval-depth-first and eval above are looked up independently; sharing a prefix does not
		/// relate them.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EvalDepthFirstSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval-depth-first");

		/// <summary>
		/// The name, including the surrounding asterisks and its spelling, is passed to getSymbol
		/// exactly as written; a different spelling would look up a different symbol.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DeffIdentationSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*deff-identation*");
	}

	/// <summary>
	/// Second table: forty-four Compound slots that start as null, followed by string atoms each
	/// created with new during type initialization. Like SymbolCache it keeps no instance state, so
	/// Serializable records nothing from these static fields.
	/// </summary>
	[Serializable()]
	public class ConstantCache
	{
		/// <summary>
		/// Empty constructor; the static initializers run whether or not any instance is ever
		/// created.
		/// </summary>
		public ConstantCache()
		{
		}

		/// <summary>
		/// CachedCompoundA through CachedCompoundAR all start as null and nothing in this class
		/// assigns them, so a reader has to treat null as not yet built before using a slot.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompoundA = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompoundB = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompoundC = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompoundD = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompoundE = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompoundF = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompoundG = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompoundH = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompoundI = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompoundJ = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompoundK = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompoundL = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompoundM = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompoundN = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompoundO = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompoundP = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompoundQ = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompoundR = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompoundS = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompoundT = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompoundU = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompoundV = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompoundW = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompoundX = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompoundY = null;

		/// <summary>
		/// The letter suffixes continue past Z with AA, AB and so on up to AR, giving 44 slots in
		/// total.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompoundZ = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompoundAA = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompoundAB = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompoundAC = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompoundAD = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompoundAE = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompoundAF = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompoundAG = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompoundAH = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompoundAI = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompoundAJ = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompoundAK = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompoundAL = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompoundAM = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompoundAN = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompoundAO = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompoundAP = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompoundAQ = null;

		/// <summary>
		/// AR is the last slot; no array or index backs these fields, so a further slot has to be
		/// declared here by name.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompoundAR = null;

		/// <summary>
		/// Each StringAtom below is a separate object built with new at type initialization; two
		/// atoms with equal text would still be distinct instances, so the field, not the text,
		/// identifies the shared object.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CurrentGroupAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CurrentGroup");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ItemCountAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ItemCount");

		/// <summary>
		/// Tiled, Stretched and Centered each consist of the text of ImageBackgroundStyleAtom
		/// below, a dot and the member name, for example that type text followed by .Tiled.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ImageBackgroundTiledAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.ImageBackgroundStyle.Tiled");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ImageBackgroundStretchedAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.ImageBackgroundStyle.Stretched");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ImageBackgroundCenteredAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.ImageBackgroundStyle.Centered");

		/// <summary>
		/// Its text is exactly the common prefix of the three atoms above, without the trailing
		/// dot.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ImageBackgroundStyleAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.ImageBackgroundStyle");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ItemsAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Items");

		/// <summary>
		/// Dotted text such as Appearance.BackColor is stored as one string atom; nothing here
		/// splits it into parts.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AppearanceBackColorAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Appearance.BackColor");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AppearanceForeColorAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Appearance.ForeColor");

		/// <summary>
		/// Name, Key and Text are plain single-word property names with no namespace prefix, unlike
		/// the type names further down.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Name");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom KeyAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Key");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TextAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Text");

		/// <summary>
		/// Group and GroupsCollection further down share the namespace prefix but are separate
		/// atoms.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ListBarGroupAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.UltraWinListBar.Group");

		/// <summary>
		/// SmallIcons and LargeIcons each extend the text of ListBarStyleAtom, the field after
		/// them, with a dot and the member name.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ListBarSmallIconsStyleAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.UltraWinListBar.Style.SmallIcons");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ListBarLargeIconsStyleAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.UltraWinListBar.Style.LargeIcons");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ListBarStyleAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.UltraWinListBar.Style");

		/// <summary>
		/// The four border-style member atoms, Default, Raised, None and Inset, all begin with the
		/// text of BorderStyleTypeAtom followed by a dot.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BorderStyleDefaultAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.UIElementBorderStyle.Default");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BorderStyleRaisedAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.UIElementBorderStyle.Raised");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BorderStyleNoneAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.UIElementBorderStyle.None");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BorderStyleInsetAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.UIElementBorderStyle.Inset");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BorderStyleTypeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.UIElementBorderStyle");

		/// <summary>
		/// Count is the final segment of Images.Count further down, but the two are independent
		/// atoms.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CountAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Count");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ListBarGroupsCollectionAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.UltraWinListBar.GroupsCollection");

		/// <summary>
		/// Large and small variants come in pairs: LargeImageList.Images.Add pairs with
		/// SmallImageList.Images.Add, and IconsLarge with IconsSmall.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LargeImageListAddAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LargeImageList.Images.Add");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IconsLargeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("IconsLarge");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IPictureDispAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("IPictureDisp");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SmallImageListAddAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SmallImageList.Images.Add");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AddAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Add");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IconsSmallAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("IconsSmall");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ImagesAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Images");

		/// <summary>
		/// The text is that of ImagesAtom with .Count appended.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ImagesCountAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Images.Count");

		/// <summary>
		/// TYPEMAPS, INHERITANCE and ACTIVEXTOINTRINSIC are stored in upper case exactly as written
		/// here.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TypeMapsAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TYPEMAPS");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbControlExtenderIntrinsicAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("_VbControlExtender_Intrinsic");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom InheritanceAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("INHERITANCE");

		/// <summary>
		/// A plain framework type name, System.Windows.Forms.ImageList, with no member suffix.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ImageListTypeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.ImageList");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ActiveXToIntrinsicAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ACTIVEXTOINTRINSIC");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EmptyStringAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("");
	}
}
