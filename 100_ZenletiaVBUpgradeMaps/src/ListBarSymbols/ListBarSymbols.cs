/*
 * Holds the shared constants that the list-bar map closures read: symbol atoms in SymbolNames and
 * string atoms in PropertyPaths. Each field is static and set by its initializer when its class is
 * first touched, so closures such as ListBar_ISSListItem_ForeColor read ready-made atoms instead
 * of building them on every call. Symbols serve as variable names in environment lookups, while
 * string atoms are passed as plain data, as ForeColor does with the Appearance.ForeColor path. The
 * fields are public and not readonly, so any code can reassign them after initialization.
 */
namespace Zenletia.VBUpgrade.Maps.ListBarSymbols
{
	using System;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.parser;
	
	/// <summary>
	/// Groups the symbol atoms keyed by their printed names. A closure reaches a bound value by
	/// passing one of these to lookupVariable on an environment, as ForeColor does with
	/// MapColorProp and ArgumentSymbol.
	/// </summary>
	[Serializable()]
	public class SymbolNames
	{
		/// <summary>
		/// The constructor does nothing because all state is static; no instance is needed to read
		/// any field.
		/// </summary>
		public SymbolNames() {}
		/// <summary>
		/// Names the variable that ForeColor looks up and calls twice in a row. The first call gets
		/// a list built from a property path string, and the second gets a list holding the mapped
		/// argument.
		/// </summary>
		public static SymbolAtom MapColorProp = SymbolTable.getSymbol("map-color-prop");
		/// <summary>
		/// The symbol e is the single parameter name. BindArgument in ForeColor binds it to the
		/// sole argument, and apply reads it back from the adjoined frame, so changing it here
		/// changes both ends at once.
		/// </summary>
		public static SymbolAtom ArgumentSymbol = SymbolTable.getSymbol("e");
		/// <summary>
		/// Each field holds whatever getSymbol returns for its exact string, punctuation included.
		/// So :funcall, :=, &amp;= and the ampersand names are kept as written.
		/// </summary>
		public static SymbolAtom FuncallKeyword = SymbolTable.getSymbol(":funcall");
		public static SymbolAtom AssignKeyword = SymbolTable.getSymbol(":=");
		public static SymbolAtom AndAssignSymbol = SymbolTable.getSymbol("&=");
		public static SymbolAtom ZSymbol = SymbolTable.getSymbol("z");
		public static SymbolAtom GenerateCSharpFlag = SymbolTable.getSymbol("*generate-csharp*");
		public static SymbolAtom IdKeyword = SymbolTable.getSymbol(":id");
		public static SymbolAtom ResultArrowSymbol = SymbolTable.getSymbol("->res");
		public static SymbolAtom ValInArrayKeyword = SymbolTable.getSymbol(":valinarray");
		public static SymbolAtom DotKeyword = SymbolTable.getSymbol(":dot");
		public static SymbolAtom LogmDefaultIndexPosition = SymbolTable.getSymbol("logm-default-index-position");
		public static SymbolAtom LogEwiSymbol = SymbolTable.getSymbol("log-ewi");
		public static SymbolAtom AmpCallSymbol = SymbolTable.getSymbol("&call");
		public static SymbolAtom ParamListSymbol = SymbolTable.getSymbol("&param-list");
		public static SymbolAtom IndexSymbol = SymbolTable.getSymbol("index");
		public static SymbolAtom StSymbol = SymbolTable.getSymbol("st");
		public static SymbolAtom YSymbol = SymbolTable.getSymbol("y");
		public static SymbolAtom AmpDotSymbol = SymbolTable.getSymbol("&dot");
		public static SymbolAtom AmpIdSymbol = SymbolTable.getSymbol("&id");
		public static SymbolAtom ExpressionSymbol = SymbolTable.getSymbol("expression");
		public static SymbolAtom ConstructorKeyword = SymbolTable.getSymbol(":constructor");
		public static SymbolAtom AmpTypeSymbol = SymbolTable.getSymbol("&type");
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
		/// <summary>
		/// Static initializers run in text order and finish before any field is read from outside,
		/// so every symbol in this class is set by then.
		/// </summary>
		public static SymbolAtom DeffIdentationFlag = SymbolTable.getSymbol("*deff-identation*");
	}
	
	
	/// <summary>
	/// Holds Compound slots and StringAtom constants. The strings are member paths, type names and
	/// enumeration member names that map closures take as data rather than look up as variables.
	/// </summary>
	[Serializable()]
	public class PropertyPaths
	{
		public PropertyPaths() {}
		/// <summary>
		/// Every Compound slot begins as null and stays null until some code assigns it. Check a
		/// slot for null before calling members on it.
		/// </summary>
		public static Compound CompoundSlot01 = null;
		public static Compound CompoundSlot02 = null;
		public static Compound CompoundSlot03 = null;
		public static Compound CompoundSlot04 = null;
		public static Compound CompoundSlot05 = null;
		public static Compound CompoundSlot06 = null;
		public static Compound CompoundSlot07 = null;
		public static Compound CompoundSlot08 = null;
		public static Compound CompoundSlot09 = null;
		public static Compound CompoundSlot10 = null;
		public static Compound CompoundSlot11 = null;
		public static Compound CompoundSlot12 = null;
		public static Compound CompoundSlot13 = null;
		public static Compound CompoundSlot14 = null;
		public static Compound CompoundSlot15 = null;
		public static Compound CompoundSlot16 = null;
		public static Compound CompoundSlot17 = null;
		public static Compound CompoundSlot18 = null;
		public static Compound CompoundSlot19 = null;
		public static Compound CompoundSlot20 = null;
		public static Compound CompoundSlot21 = null;
		public static Compound CompoundSlot22 = null;
		public static Compound CompoundSlot23 = null;
		public static Compound CompoundSlot24 = null;
		public static Compound CompoundSlot25 = null;
		public static Compound CompoundSlot26 = null;
		public static Compound CompoundSlot27 = null;
		public static Compound CompoundSlot28 = null;
		public static Compound CompoundSlot29 = null;
		public static Compound CompoundSlot30 = null;
		public static Compound CompoundSlot31 = null;
		public static Compound CompoundSlot32 = null;
		public static Compound CompoundSlot33 = null;
		public static Compound CompoundSlot34 = null;
		public static Compound CompoundSlot35 = null;
		public static Compound CompoundSlot36 = null;
		public static Compound CompoundSlot37 = null;
		public static Compound CompoundSlot38 = null;
		public static Compound CompoundSlot39 = null;
		public static Compound CompoundSlot40 = null;
		public static Compound CompoundSlot41 = null;
		public static Compound CompoundSlot42 = null;
		public static Compound CompoundSlot43 = null;
		public static Compound CompoundSlot44 = null;
		public static Compound CompoundSlot45 = null;
		public static Compound CompoundSlot46 = null;
		public static Compound CompoundSlot47 = null;
		public static Compound CompoundSlot48 = null;
		public static Compound CompoundSlot49 = null;
		public static Compound CompoundSlot50 = null;
		public static Compound CompoundSlot51 = null;
		public static Compound CompoundSlot52 = null;
		public static Compound CompoundSlot53 = null;
		/// <summary>
		/// The StringAtom constants start here. Each is created once by its initializer and shared
		/// by every closure that reads the field.
		/// </summary>
		public static StringAtom TagPropertyName = new StringAtom("Tag");
		/// <summary>
		/// The groups-then-items path appears in three spellings: parentheses here, brackets in
		/// GroupsIndexedItemsPath, and Item(0) calls in GroupsItemMethodPath. Each field holds its
		/// text exactly as written.
		/// </summary>
		public static StringAtom GroupsItemsPath = new StringAtom("Groups(0).Items");
		public static StringAtom TagVariantName = new StringAtom("TagVariant");
		public static StringAtom GroupsIndexedItemsPath = new StringAtom("Groups[0].Items");
		public static StringAtom GroupsItemMethodPath = new StringAtom("Groups.Item(0).Items.Item");
		public static StringAtom GroupsName = new StringAtom("Groups");
		public static StringAtom GroupName = new StringAtom("Group");
		public static StringAtom ListItemsName = new StringAtom("ListItems");
		/// <summary>
		/// Fully qualified type names like this one keep their whole namespace. Short member names
		/// such as Items, Count or Name carry none.
		/// </summary>
		public static StringAtom ItemTypeName = new StringAtom("Infragistics.Win.UltraWinListBar.Item");
		public static StringAtom CurrentGroupName = new StringAtom("CurrentGroup");
		public static StringAtom ItemCountName = new StringAtom("ItemCount");
		/// <summary>
		/// Enumeration members come in sets, each followed by a constant for its type name. The
		/// three image styles end with ImageBackgroundStyleTypeName, the two list-bar styles with
		/// ListBarStyleTypeName, and the four border styles with BorderStyleTypeName.
		/// </summary>
		public static StringAtom TiledImageStyleName = new StringAtom("Infragistics.Win.ImageBackgroundStyle.Tiled");
		public static StringAtom StretchedImageStyleName = new StringAtom("Infragistics.Win.ImageBackgroundStyle.Stretched");
		public static StringAtom CenteredImageStyleName = new StringAtom("Infragistics.Win.ImageBackgroundStyle.Centered");
		public static StringAtom ImageBackgroundStyleTypeName = new StringAtom("Infragistics.Win.ImageBackgroundStyle");
		public static StringAtom ItemsName = new StringAtom("Items");
		public static StringAtom AppearanceBackColorPath = new StringAtom("Appearance.BackColor");
		public static StringAtom AppearanceForeColorPath = new StringAtom("Appearance.ForeColor");
		public static StringAtom NameProperty = new StringAtom("Name");
		public static StringAtom KeyProperty = new StringAtom("Key");
		public static StringAtom TextProperty = new StringAtom("Text");
		public static StringAtom GroupTypeName = new StringAtom("Infragistics.Win.UltraWinListBar.Group");
		public static StringAtom SmallIconsStyleName = new StringAtom("Infragistics.Win.UltraWinListBar.Style.SmallIcons");
		public static StringAtom LargeIconsStyleName = new StringAtom("Infragistics.Win.UltraWinListBar.Style.LargeIcons");
		public static StringAtom ListBarStyleTypeName = new StringAtom("Infragistics.Win.UltraWinListBar.Style");
		public static StringAtom DefaultBorderStyleName = new StringAtom("Infragistics.Win.UIElementBorderStyle.Default");
		public static StringAtom RaisedBorderStyleName = new StringAtom("Infragistics.Win.UIElementBorderStyle.Raised");
		public static StringAtom NoneBorderStyleName = new StringAtom("Infragistics.Win.UIElementBorderStyle.None");
		public static StringAtom InsetBorderStyleName = new StringAtom("Infragistics.Win.UIElementBorderStyle.Inset");
		public static StringAtom BorderStyleTypeName = new StringAtom("Infragistics.Win.UIElementBorderStyle");
		public static StringAtom CountName = new StringAtom("Count");
		public static StringAtom GroupsCollectionTypeName = new StringAtom("Infragistics.Win.UltraWinListBar.GroupsCollection");
		/// <summary>
		/// The large and small image-list Add paths pair by name with IconsLarge and IconsSmall.
		/// Each path is a single string with its dots, not a list of segments.
		/// </summary>
		public static StringAtom LargeImageListAddPath = new StringAtom("LargeImageList.Images.Add");
		public static StringAtom IconsLargeName = new StringAtom("IconsLarge");
		public static StringAtom PictureDispName = new StringAtom("IPictureDisp");
		public static StringAtom SmallImageListAddPath = new StringAtom("SmallImageList.Images.Add");
		public static StringAtom AddName = new StringAtom("Add");
		public static StringAtom IconsSmallName = new StringAtom("IconsSmall");
		public static StringAtom ImagesName = new StringAtom("Images");
		public static StringAtom ImagesCountPath = new StringAtom("Images.Count");
		/// <summary>
		/// The upper-case names TYPEMAPS, INHERITANCE and ACTIVEXTOINTRINSIC keep their exact
		/// casing, since each atom holds its text as written.
		/// </summary>
		public static StringAtom TypeMapsName = new StringAtom("TYPEMAPS");
		public static StringAtom VbControlExtenderIntrinsicName = new StringAtom("_VbControlExtender_Intrinsic");
		public static StringAtom InheritanceName = new StringAtom("INHERITANCE");
		public static StringAtom ImageListTypeName = new StringAtom("System.Windows.Forms.ImageList");
		public static StringAtom ActiveXToIntrinsicName = new StringAtom("ACTIVEXTOINTRINSIC");
		public static StringAtom PlaceholderText = new StringAtom("");
	}
}
