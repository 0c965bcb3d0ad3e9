/*
 * Holds the fixed symbols and string atoms for the list bar mapping, and a closure that runs that
 * mapping when applied. SymbolAtoms and SexpressionConstants are static holders, filled once by
 * static initialization. ListBar___Library__.apply expects exactly one argument. BuildFrame binds
 * that argument to x in a new frame, and apply adjoins the frame to the captured environment.
 * apply then resolves extend and epair there and calls epair on a cached two-element list. The
 * result goes through crossCons with nil and is passed to extend, and what extend returns is the
 * closure's result.
 */
namespace Zenletia.VBUpgrade.Maps.ListBarSymbols2 
{

   
   /// <summary>
   /// Interned symbol handles, one public static field per name, each fetched through
   /// SymbolTable.getSymbol. The Serializable attribute covers instances only, and standard .NET
   /// serialization does not write static fields, so none of these values travel with a serialized
   /// object.
   /// </summary>
   [System.Serializable()]
	 public class SymbolAtoms 
   {

      /// <summary>
      /// Each field is static but not readonly, so any code can reassign it. The C# static
      /// initializer runs these lookups in declaration order before the class's first static field
      /// is read.
      /// </summary>
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TextSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("text");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DefaultValueSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&default-value");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom KeySymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("key");
      /// <summary>
      /// The colon-prefixed names here and below (:funcall, :id, :dot, :valinarray, :constructor)
      /// are separate symbols from the ampersand-prefixed ones (&amp;call, &amp;dot, &amp;type,
      /// &amp;param-list). Each field holds the exact text given to getSymbol.
      /// </summary>
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FuncallSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":funcall");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IdSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":id");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DotSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":dot");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LogNotUpgradedSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("log-was-not-upgraded");
      /// <summary>
      /// Several fields here are backed by one-letter names: w, f, y, e and x. The field name is
      /// only a C# label, so renaming a field does not change the name looked up; only editing the
      /// string literal does.
      /// </summary>
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom WriteSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("w");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ResultArrowSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("->res");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ValueInArraySymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":valinarray");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&call");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FunctionSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("f");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ParamListSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&param-list");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IndexSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("index");
      /// <summary>
      /// DotRefSymbol uses "&amp;dot", while DotSymbol above uses ":dot". They are two separate
      /// lookups, so code that compares against one field does not compare against the other.
      /// </summary>
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DotRefSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&dot");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ValueSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("y");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExpressionSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("expression");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StandardFieldOptionsSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("standard-field-options");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EndSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("e");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ConstructorSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":constructor");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&type");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PairSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("epair");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExtendSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("extend");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SegmentSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallOperatorSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("callxoperator");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OriginalStructureSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("original-structure");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FunctorSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("functor");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RestSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rest");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MapSegmentSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("map-segment");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewRestSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-rest");
      /// <summary>
      /// apply below does not read this XSymbol; it binds and looks up names through
      /// Zenletia.VBUpgrade.Maps.ExpressionConstants.SymbolNames instead. Changing this field has
      /// no effect on that closure.
      /// </summary>
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom XSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("x");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EvalSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ResultSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("result");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EvalDepthFirstSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval-depth-first");
      /// <summary>
      /// The asterisks and the exact spelling are part of the looked-up text. If the literal is
      /// edited to match the field name, a different symbol is fetched.
      /// </summary>
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DeffIndentationSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*deff-identation*");
   } // class SymbolAtoms


   /// <summary>
   /// Shared s-expression values for the list bar mapping: null compound cache slots, followed by
   /// string atoms for type names, member paths and lookup keys. Like SymbolAtoms, everything is a
   /// mutable public static, so a value assigned at run time is seen by every user of the class in
   /// the same process.
   /// </summary>
   [System.Serializable()]
	 public class SexpressionConstants 
   {

      /// <summary>
      /// The compound slots CompoundSlotA through CompoundSlotBF all start null. apply below shows
      /// the lazy pattern used with its own slot in another holder: test for null, build the
      /// compound, store it back, and reuse it on later calls.
      /// </summary>
      public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlotA = null;
      public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlotB = null;
      public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlotC = null;
      public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlotD = null;
      public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlotE = null;
      public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlotF = null;
      public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlotG = null;
      public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlotH = null;
      public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlotI = null;
      public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlotJ = null;
      public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlotK = null;
      public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlotL = null;
      public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlotM = null;
      public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlotN = null;
      public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlotO = null;
      public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlotP = null;
      public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlotQ = null;
      public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlotR = null;
      public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlotS = null;
      public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlotT = null;
      public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlotU = null;
      public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlotV = null;
      public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlotW = null;
      public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlotX = null;
      public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlotY = null;
      public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlotZ = null;
      public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlotAA = null;
      public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlotAB = null;
      public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlotAC = null;
      public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlotAD = null;
      public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlotAE = null;
      public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlotAF = null;
      public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlotAG = null;
      public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlotAH = null;
      public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlotAI = null;
      public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlotAJ = null;
      public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlotAK = null;
      public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlotAL = null;
      public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlotAM = null;
      public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlotAN = null;
      public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlotAO = null;
      public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlotAP = null;
      public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlotAQ = null;
      public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlotAR = null;
      public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlotAS = null;
      public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlotAT = null;
      public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlotAU = null;
      public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlotAV = null;
      public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlotAW = null;
      public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlotAX = null;
      public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlotAY = null;
      public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlotAZ = null;
      public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlotBA = null;
      public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlotBB = null;
      public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlotBC = null;
      public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlotBD = null;
      public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlotBE = null;
      public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlotBF = null;
      /// <summary>
      /// Each string atom is made with new when the class initializes, so each field holds one
      /// instance shared by all readers. A dotted text such as "Items.Count" is stored as a single
      /// atom, not split into parts.
      /// </summary>
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ItemsCountText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Items.Count");
      /// <summary>
      /// Fully qualified type names are kept as whole strings. They are not resolved to types here,
      /// so the holder needs no reference to the assembly that defines them.
      /// </summary>
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ItemsCollectionTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.UltraWinListBar.ItemsCollection");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TagPropertyName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Tag");
      /// <summary>
      /// Three spellings of the first group's items path are kept as separate atoms: with
      /// parentheses here, with brackets below, and through Item(0) further down. Each holds
      /// different text, so one atom never stands for the others.
      /// </summary>
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FirstGroupItemsPath = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Groups(0).Items");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TagVariantName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TagVariant");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FirstGroupItemsIndexPath = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Groups[0].Items");
      /// <summary>
      /// This path ends in ".Item" with no index, unlike the two nearby forms, which end in
      /// ".Items".
      /// </summary>
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FirstGroupItemsItemPath = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Groups.Item(0).Items.Item");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GroupsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Groups");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GroupName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Group");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ListItemsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ListItems");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ItemTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.UltraWinListBar.Item");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CurrentGroupName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CurrentGroup");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ItemCountName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ItemCount");
      /// <summary>
      /// The three background style members and their enum type name (ImageBackgroundStyleTypeName)
      /// are separate atoms, each with the full qualified text.
      /// </summary>
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TiledBackgroundStyleName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.ImageBackgroundStyle.Tiled");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StretchedBackgroundStyleName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.ImageBackgroundStyle.Stretched");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CenteredBackgroundStyleName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.ImageBackgroundStyle.Centered");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ImageBackgroundStyleTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.ImageBackgroundStyle");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ItemsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Items");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AppearanceBackColorName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Appearance.BackColor");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AppearanceForeColorName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Appearance.ForeColor");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NamePropertyName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Name");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom KeyName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Key");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TextName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Text");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GroupTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.UltraWinListBar.Group");
      /// <summary>
      /// The SmallIcons and LargeIcons member texts are stored apart from their enum type name,
      /// UltraListBarStyleName. The same split is used for the border style members and
      /// BorderStyleTypeName.
      /// </summary>
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SmallIconsStyleName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.UltraWinListBar.Style.SmallIcons");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LargeIconsStyleName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.UltraWinListBar.Style.LargeIcons");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UltraListBarStyleName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.UltraWinListBar.Style");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DefaultBorderStyleName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.UIElementBorderStyle.Default");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RaisedBorderStyleName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.UIElementBorderStyle.Raised");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NoneBorderStyleName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.UIElementBorderStyle.None");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom InsetBorderStyleName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.UIElementBorderStyle.Inset");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BorderStyleTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.UIElementBorderStyle");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CountName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Count");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GroupsCollectionTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.UltraWinListBar.GroupsCollection");
      /// <summary>
      /// The image-list add paths for large and small images are paired with the names IconsLarge
      /// and IconsSmall below. Each path is one dotted atom ending in Images.Add.
      /// </summary>
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LargeImageListAddPath = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LargeImageList.Images.Add");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LargeIconsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("IconsLarge");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PictureDispName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("IPictureDisp");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SmallImageListAddPath = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SmallImageList.Images.Add");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AddName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Add");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SmallIconsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("IconsSmall");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ImagesName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Images");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ImagesCountName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Images.Count");
      /// <summary>
      /// The upper-case texts TYPEMAPS, INHERITANCE and ACTIVEXTOINTRINSIC are kept as atoms of
      /// their own, apart from the type and member names around them.
      /// </summary>
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TypeMapsKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TYPEMAPS");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbControlExtenderIntrinsicName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("_VbControlExtender_Intrinsic");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom InheritanceKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("INHERITANCE");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ImageListTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.ImageList");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ActiveXToIntrinsicKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ACTIVEXTOINTRINSIC");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EmptyStringAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("");
   } // class SexpressionConstants


} // namespace Zenletia.VBUpgrade.Maps.ListBarSymbols2



namespace Zenletia.VBUpgrade.Maps 
{
   /// <summary>
   /// A closure atom whose apply runs the list bar mapping in a frame built from its argument list.
   /// The environment passed to the constructor is kept by the ClosureAtom base as env, and apply
   /// extends that captured environment, not the caller's.
   /// </summary>
   [System.Serializable()]
	 public class ListBar___Library__ : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom 
   {
      /// <summary>
      /// Nothing is stored here beyond what the base constructor keeps. The env given here is the
      /// one adjoined to in apply, so the names extend and epair must be reachable from it or from
      /// the new frame.
      /// </summary>
      public ListBar___Library__(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : base(env) 
      {
      }

      /// <summary>
      /// Takes the argument list and returns a Flowable. It returns whatever extend yields, or
      /// throws when the argument list does not have exactly one element. The exp parameter is not
      /// read.
      /// </summary>
      public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
      {
        // Starts null and is handed to BuildFrame before it refers to anything. It is then
        // reassigned to the adjoined environment, which is used for the name lookups.
        Zenletia.Kablok.Runtime.evaluator.environments.Environment extend = null;
         Zenletia.Kablok.Runtime.evaluator.streams.Flowable r0 = BuildFrame(args, extend, globals);
        // The failure check compares by reference against KStream.theEmptyStream, the value
        // BuildFrame returns for a wrong argument count. For example, args = () or (a b) reaches
        // this throw, and args = (a) passes.
        if ((object)r0 == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) throw new System.Exception("Map out the language");
        // The frame is read back from r0 through getHead and cast to Frame, then joined to the
        // captured env. Lookups after this point see the new binding of x along with what the
        // captured env holds.
        extend = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)r0.getHead());
        // Both procedures are resolved in the extended environment, by symbols from
        // ExpressionConstants.SymbolNames. Which procedure is called therefore depends on the
        // bindings in the captured env at the time of the call.
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable f0 = extend.lookupVariable( Zenletia.VBUpgrade.Maps.ExpressionConstants.SymbolNames.ExtendSymbol);
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable f1 = extend.lookupVariable( Zenletia.VBUpgrade.Maps.ExpressionConstants.SymbolNames.EpairSymbol);
        // Cached argument list for epair, shared through a static slot in MappingConstants. It is
        // built only while the slot is null, so after the first call every call reuses the same
        // compound instance.
        Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound l3 = Zenletia.VBUpgrade.Maps.ExpressionConstants.MappingConstants.CompoundSlot01;
        if( (object)l3 == null) { 
          // Builds a proper two-element list: ActiveXToIntrinsicText as the head, then MappedText,
          // ending in Compound.nil. The casts to Sexp and Compound fit each element to the
          // Compound constructor's parameter types.
          l3 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(
              (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp ) Zenletia.VBUpgrade.Maps.ExpressionConstants.MappingConstants.ActiveXToIntrinsicText,
              new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(
                (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.VBUpgrade.Maps.ExpressionConstants.MappingConstants.MappedText, 
                (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil
            ));

          // Storing the list back is what makes the null test above fail on later calls. If the
          // slot is reset to null, the next call simply rebuilds the list.
          Zenletia.VBUpgrade.Maps.ExpressionConstants.MappingConstants.CompoundSlot01 = l3;
        };
        // Calls happen inside out. epair is applied to the cached list with a null expression. Its
        // result goes through crossCons with Compound.nil, and that value is the argument list for
        // extend, applied with a null expression and the same globals.
        return f0.apply( ( f1.apply( l3,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable ) null,globals) ).crossCons( (Zenletia.Kablok.Runtime.evaluator.streams.Flowable ) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable ) null,globals);
      }

     /// <summary>
     /// Binds the single element of exp to x in a fresh pair frame, or returns
     /// KStream.theEmptyStream when exp is empty or has more than one element. The result is typed
     /// as Flowable so that either outcome fits one return type, and apply tells them apart by
     /// reference.
     /// </summary>
     public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
     {
       // Starts from the shared empty pair frame. addBinding's return value is assigned back, so
       // the code depends on that return value and not on res changing in place.
       Zenletia.Kablok.Runtime.evaluator.environments.Frame res = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

       // Exactly one element means exp is not nil and its cdr is nil. Trace for exp = (a): exp is
       // not nil and cdr is nil, so the binding is added. For exp = (a b), the cdr is (b), so the
       // empty stream is returned.
       if ( 
          (object) exp != (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil &&
          (object) exp.cdr == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil 
          )
       {
         // The argument is bound as it is, under the name x: car is cast to Flowable and is not
         // evaluated here. The argument therefore reaches the mapping as the value held in the
         // list.
         res = res.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding(
           Zenletia.VBUpgrade.Maps.ExpressionConstants.SymbolNames.XSymbol,
           (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car ));
         // Returns the frame holding one binding. apply relies on this result not being the empty
         // stream, so it goes on to adjoin the frame.
         return res;
       }
       else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
     }
   } // class ListBar___Library__
} // namespace Zenletia.VBUpgrade.Maps
