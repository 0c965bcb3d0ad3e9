/*
 * Declares the symbol and literal atoms for a grid-control mapping library, and a closure that
 * runs that library when it is applied. SymbolAtoms holds symbols fetched from the Kablok
 * SymbolTable. GridMetadataConstants holds string and integer atoms that name C1TrueDBGrid types,
 * members, method names and ss-prefixed alignment values, along with Compound slots that start as
 * null. The closure SSDataWidgets_B___Library__ accepts exactly one argument and binds it in a new
 * frame on top of its captured environment. It then calls two functions looked up through that
 * environment, extends the first one's result with crossCons against nil, and passes that into the
 * second.
 */
namespace Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_up_D1_JTTTuzmfTfut_drarovel {
    [System.Serializable()]
    public partial class SymbolAtoms
    {
	/// <summary>
	/// Each field is set once, by SymbolTable.getSymbol with the given name text, when the class is
	/// first used. Later reads take the stored SymbolAtom and do no table lookup. Names that begin
	/// with a colon or an ampersand are separate texts, so ":dot-with" here and "&amp;dot-with" on
	/// the next line are two distinct getSymbol calls held in two fields.
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DotWithKeywordSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":dot-with");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DotWithParamSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&dot-with");
	/// <summary>
	/// The arrow is part of the text passed to getSymbol, so "-&gt;res" and "style-&gt;" further
	/// down are looked up as whole strings, with no split around the arrow.
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ResultArrowSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("->res");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FuncallKeywordSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":funcall");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringParamSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&string");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ForceTypeSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("force-type");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DotKeywordSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":dot");
	/// <summary>
	/// The text here is the two characters colon and equals sign, passed as written; it lives in
	/// the same table as the word-like keyword names around it.
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AssignKeywordSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":=");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewKeywordSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":new");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DefKeywordSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":def");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SeqKeywordSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":seq");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IdKeywordSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":id");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StyleArrowSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("style->");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GenerateNewNameSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("generate-new-name");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StyleSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("style");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallParamSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&call");
	/// <summary>
	/// This holds the symbol spelled f. XSymbol and YSymbol further down follow the same pattern,
	/// each as its own field with its own getSymbol call.
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("f");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ParamListParamSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&param-list");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NameSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("name");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom YSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("y");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DotParamSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&dot");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StylesSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("styles");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GridSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("grid");
	/// <summary>
	/// The plain names here, such as "expression", "grid" and "styles", are fetched the same way as
	/// the colon and ampersand forms. Nothing in this class gives one kind priority over another.
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExpressionSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("expression");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ConstructorKeywordSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":constructor");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeParamSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&type");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EpairSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("epair");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExtendSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("extend");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SegmentSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallxOperatorSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("callxoperator");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OriginalStructureSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("original-structure");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FunctorSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("functor");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RestSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rest");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MapSegmentSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("map-segment");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewRestSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-rest");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom XSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("x");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EvalSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ResultSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("result");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EvalDepthFirstSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval-depth-first");
	/// <summary>
	/// The string is passed exactly as written, surrounding asterisks and spelling included. A
	/// lookup under any other spelling would be a different getSymbol call.
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DeffIdentationSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*deff-identation*");
    }

    [System.Serializable()]
    public partial class GridMetadataConstants
    {
	/// <summary>
	/// Unlike the symbols above, each of these fields gets a new StringAtom built by its
	/// constructor from a literal. The literals hold property names, method names and fully
	/// qualified C1TrueDBGrid type names as plain text.
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StylesProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Styles");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NameProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Name");
	/// <summary>
	/// Type names are kept fully qualified in one string. For example, "C1.Win.C1TrueDBGrid.Style"
	/// is a single atom, not a namespace plus a short name.
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StyleType = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.Style");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StyleTempName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("styleTemp");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GridStyleCollectionType = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.GridStyleCollection");
	/// <summary>
	/// Compound slots are declared null and carry only a number. The apply method below fills a
	/// slot of this kind in TrueDBGridTypeMappings with a ?? assignment on first use, where a null
	/// slot means its list has not yet been built.
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot136 = null;
	public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot137 = null;
	public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot138 = null;
	public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot139 = null;
	public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot140 = null;
	public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot141 = null;
	public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot142 = null;
	public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot143 = null;
	public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot144 = null;
	/// <summary>
	/// Method names such as Clear, Add, Rebind, IndexOf, RemoveAt, Insert and GetType are stored as
	/// bare text with no parameter list, just like the property names around them.
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ClearName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Clear");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot145 = null;
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ColumnNameProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ColumnName");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AddName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Add");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot146 = null;
	public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot147 = null;
	public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot148 = null;
	public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot149 = null;
	public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot150 = null;
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RebindMethod = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Rebind");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VisibleProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Visible");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IndexOfMethod = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("IndexOf");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RemoveAtMethod = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RemoveAt");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot151 = null;
	public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot152 = null;
	/// <summary>
	/// C1DisplayColumn and, further down, C1DataColumn and C1DataColumnCollection are separate
	/// fully qualified names. Each is its own atom even though they share the same namespace
	/// prefix.
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom C1DisplayColumnType = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.C1DisplayColumn");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot153 = null;
	public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot154 = null;
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StringTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.String");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetTypeMethod = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetType");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom InsertMethod = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Insert");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot155 = null;
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TempVarName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("tempVar");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot156 = null;
	public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot157 = null;
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ColumnProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Column");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot158 = null;
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CountProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Count");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot159 = null;
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ItemProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Item");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot160 = null;
	/// <summary>
	/// Names in upper case, such as DEFAULTPROPERTIES here and TYPEMAPS, INHERITANCE and
	/// ACTIVEXTOINTRINSIC below, are stored as StringAtoms just like the mixed-case property names.
	/// Nothing in this class treats their case specially.
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DefaultPropertiesName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DEFAULTPROPERTIES");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom C1TrueDBGridDataColumnCollectionType = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.C1DataColumnCollection");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot161 = null;
	public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot162 = null;
	public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot163 = null;
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CellTextProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CellText");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom WidthProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Width");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ValueProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Value");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TextProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Text");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot164 = null;
	public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot165 = null;
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StyleProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Style");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot166 = null;
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LockedProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Locked");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot167 = null;
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CaptionAlignmentProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CaptionAlignment");
	/// <summary>
	/// The ss-prefixed values, such as ssColCapAlignUseColumnAlignment and the ssCaptionAlignment
	/// forms, are stored as string atoms. They are separate from the C1 enum paths further down.
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UseColumnAlignmentValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ssColCapAlignUseColumnAlignment");
	/// <summary>
	/// This holds an IntegerAtom built from 3. CaptionAlignmentCenterCode, AlignmentCodeOne and
	/// ZeroCode below are built the same way from 2, 1 and 0. In this class each number is tied to
	/// its neighbouring strings only by the field name.
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom CaptionAlignCenterCode = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(3);
	public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot168 = null;
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CaptionAlignCenterValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ssColCapAlignCenter");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CaptionAlignRightJustifyValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ssColCapAlignRightJustify");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CaptionAlignLeftJustifyValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ssColCapAlignLeftJustify");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CaptionProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Caption");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AlignmentProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Alignment");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot169 = null;
	/// <summary>
	/// Enum member paths are kept as one dotted string. The whole text
	/// C1.Win.C1TrueDBGrid.AlignHorzEnum.Center is a single atom, and the Far and Near forms below
	/// are stored the same way.
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AlignHorzCenterPath = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.AlignHorzEnum.Center");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CaptionAlignmentCenterValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ssCaptionAlignmentCenter");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom CaptionAlignmentCenterCode = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(2);
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AlignHorzFarPath = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.AlignHorzEnum.Far");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CaptionAlignmentRightValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ssCaptionAlignmentRight");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom AlignmentCodeOne = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(1);
	/// <summary>
	/// Member chains such as Style.HorizontalAlignment, and HeadingStyle.HorizontalAlignment below,
	/// are likewise stored as one dotted string each, not as a list of separate names.
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StyleHorizontalAlignmentPath = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Style.HorizontalAlignment");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AlignHorzNearPath = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.AlignHorzEnum.Near");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom HeadingStyleHorizontalAlignmentPath = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("HeadingStyle.HorizontalAlignment");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DisplayColumnsProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DisplayColumns");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SplitsProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Splits");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CaptionAlignmentLeftValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ssCaptionAlignmentLeft");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom ZeroCode = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(0);
	public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot170 = null;
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ColumnsProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Columns");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot171 = null;
	/// <summary>
	/// This TYPEMAPS atom, and the ACTIVEXTOINTRINSIC atom below, belong to this class only. The
	/// apply method reads a field named ActiveXToIntrinsicName from TrueDBGridTypeMappings, which
	/// is a separate field in another class.
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TypeMapsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TYPEMAPS");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbControlExtenderIntrinsicName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("_VbControlExtender_Intrinsic");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom InheritanceName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("INHERITANCE");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom C1TrueDBGridDataColumnType = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.C1DataColumn");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ActiveXToIntrinsicName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ACTIVEXTOINTRINSIC");
	/// <summary>
	/// The slot numbers here are declared out of numeric order. C# runs static field initializers
	/// in textual order, but every one of these is null, so the order does not change any value.
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot180 = null;
	public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot179 = null;
	public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot176 = null;
	public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot175 = null;
	public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot174 = null;
	public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot173 = null;
	public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot172 = null;
	public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot178 = null;
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EmptyStringAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot177 = null;
    }
}
namespace Zenletia.VBUpgrade.Maps {
    /// <summary>
    /// This closure atom turns a one-element argument list into a frame, layers that frame on the
    /// environment captured at construction, and then calls two functions found there. It can be
    /// serialized because of the Serializable attribute.
    /// </summary>
    [System.Serializable()]
    public class SSDataWidgets_B___Library__ : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// The environment is only handed to ClosureAtom. apply later reads it back as this.env and
        /// extends it, so the functions z12595 and m2596 are looked up from an environment built on
        /// the one passed here.
        /// </summary>
        public SSDataWidgets_B___Library__(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : 
                base(env) {
        }
        /// <summary>
        /// args is the call's argument list. The exp parameter is not read in this method. The
        /// return value is whatever the function looked up as z12595 returns when given the
        /// transformed list.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // new_env stays null until binding has succeeded. BindArguments does not read its env
            // parameter, so the null passed next never reaches an environment call.
            Zenletia.Kablok.Runtime.evaluator.environments.Environment new_env = null;
            // BindArguments returns either a frame holding the single argument or the shared empty
            // stream. The next check tells the two apart.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = this.BindArguments(args, new_env, globals);
            // The comparison is against the single KStream.theEmptyStream instance, which
            // BindArguments returns when args is nil or has more than one element. For example,
            // args of (a b) leads here.
            if (result == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                // On a bad argument count, the call ends with a plain System.Exception. Neither
                // function is looked up or applied.
                throw new System.Exception("Map out the language");
            }
            // The head of the binding result is cast through object to Frame and passed to adjoin
            // on the captured environment. Both lookups on the next line go through the returned
            // new_env, not through this.env directly.
            new_env = this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)result.getHead());
            // This first builds the list (ActiveXToIntrinsicName MappedMarker) from
            // TrueDBGridTypeMappings as Compound(a, Compound(b, nil)), which is a two-element
            // list. The list is stored in CompoundSlot1 on the first call and reused afterwards,
            // so every later call passes the same Compound object. m2596 is applied to that list
            // with a null exp. Its result is combined with Compound.nil by crossCons. z12595 is
            // then applied to that combined value, again with a null exp, and its result is
            // returned.
            return new_env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_up_D1_Mjcsbsz_drarovel.LookupKeys.z12595).apply(new_env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_up_D1_Mjcsbsz_drarovel.LookupKeys.m2596).apply(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_up_D1_Mjcsbsz_drarovel.TrueDBGridTypeMappings.CompoundSlot1 ?? (Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_up_D1_Mjcsbsz_drarovel.TrueDBGridTypeMappings.CompoundSlot1 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_up_D1_Mjcsbsz_drarovel.TrueDBGridTypeMappings.ActiveXToIntrinsicName, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_up_D1_Mjcsbsz_drarovel.TrueDBGridTypeMappings.MappedMarker, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
        }
	/// <summary>
	/// The method accepts exactly one argument. For a list of one element, say (a), it returns a
	/// frame binding LookupKeys.m2568 to a. For nil, or for a list with two or more elements, it
	/// returns KStream.theEmptyStream. The env parameter is never read.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // The frame starts as PairFrame.nil, so the only binding it can end up with is the one
            // added below.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame result_env = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                // The nil test comes first, so exp.cdr is read only for a non-empty list. A cdr
                // equal to Compound.nil then means the list has exactly one element.
                if (exp != (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                    // addBinding's return value is stored back into result_env, so the frame that
                    // is returned is the one that holds the binding. The bound value is exp.car
                    // cast to Flowable.
                    result_env = result_env.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_up_D1_Mjcsbsz_drarovel.LookupKeys.m2568, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                    return result_env;
                } else {
                    // Both the empty list and any list longer than one element end here. apply
                    // turns this value into an exception.
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
	}
    }
}
