/*
 * Provides a fixed set of public static symbol atoms. Each one comes from a single call to
 * SymbolTable.getSymbol with a string literal, made while the class is initialized. Callers can
 * read a field here instead of repeating getSymbol with the same spelling, so each lookup string
 * appears in one place. The fields share no state with each other apart from the symbol table they
 * are read from. The only ordering is the top-to-bottom order in which C# runs the field
 * initializers.
 */
namespace Zenletia.VBUpgrade.ClosureRules2 
{ 
		/// <summary>
		/// Lets runtime formatters serialize instances. The class declares no instance fields, so a
		/// serialized instance carries no data. Static fields are never part of the serialized
		/// form, because formatters write instance state only.
		/// </summary>
		[System.Serializable()]
		public class SymbolRegistry
		{
		  /// <summary>
		  /// Public and empty, so code that needs an instance, such as a serializer or a
		  /// reflection-based creator, can build one. The constructor reads none of the static
		  /// fields.
		  /// </summary>
		  public SymbolRegistry(){}
		  /// <summary>
		  /// Each initializer passes its literal to getSymbol once, in textual order from here to
		  /// the last field. If any call throws, the runtime wraps the error in a
		  /// TypeInitializationException. Every later access to any field of this class then fails
		  /// the same way for the life of the application domain, so one bad entry makes all the
		  /// fields unusable.
		  /// </summary>
		  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RectangularShapeElementTypeSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb-shape-element-rectangular-type");
		  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OvalShapeElementTypeSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb-shape-element-oval-type");
		  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ControlArrayInfoRestSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("control-array-info-rest");
		  /// <summary>
		  /// The ampersand is part of the name passed to getSymbol, here and in RubyObjectSymbol,
		  /// VbPropSymbol, DotTypeSymbol, BooleanTypeSymbol, TypeTypeSymbol, IntegerTypeSymbol and
		  /// IdTypeSymbol. Changing a literal changes which atom its field holds. Renaming a field
		  /// changes nothing that getSymbol sees.
		  /// </summary>
		  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeDotSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&type-dot");
		  /// <summary>
		  /// The trailing question mark is part of the name, here and in IsPrefixStringSymbol,
		  /// IsEqualSymbol and IsStringSymbol, while the field names leave it out. When tracing a
		  /// symbol by its spelling, match on the literal rather than the field name.
		  /// </summary>
		  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsShapeControlArrayPresentSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-a-shape-control-array-present?");
		  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CheckOvalControlArrayConsistencySymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("check-for-consistency-in-elements-of-the-control-array-oval");
		  /// <summary>
		  /// s0, s1 and s2 are held by ScratchSlot0Symbol, ScratchSlot1Symbol and
		  /// ScratchSlot2Symbol. These fields are not declared together, and s2 is declared before
		  /// s1, so their place in this list gives no order for them.
		  /// </summary>
		  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ScratchSlot0Symbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s0");
		  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RectangleShapesSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rectangle-shapes");
		  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SchemeSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sch");
		  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ControlArrayNameSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("control-array-name");
		  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsPrefixStringSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-prefix-string?");
		  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CheckRectangleControlArrayConsistencySymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("check-for-consistency-in-elements-of-the-control-array-rectangle");
		  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RubyObjectSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&ruby-object");
		  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ShapeControlNameSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("shape-control-name");
		  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ShapeControlProps1Symbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("shape-control-props1");
		  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ShapeControlProps2Symbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("shape-control-props2");
		  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbPropSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&vb-prop");
		  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FlagsSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("flags");
		  /// <summary>
		  /// The operator spellings *, &gt;, = and, further down, := and -&gt;res are passed to
		  /// getSymbol as names in the same way as words. The compiler checks the field names that
		  /// refer to them but never the strings, so a mistyped operator literal still compiles.
		  /// </summary>
		  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MultiplySymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*");
		  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RoundSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("round");
		  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GreaterThanSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(">");
		  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MinorValueSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("minor-value");
		  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MajorValueSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("major-value");
		  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NameSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("name");
		  /// <summary>
		  /// The leading colon stays in the name passed to getSymbol, here and in NewKeywordSymbol,
		  /// ParamKeywordSymbol, IntegerKeywordSymbol, CastKeywordSymbol, AssignKeywordSymbol,
		  /// DotKeywordSymbol, FuncallKeywordSymbol, IdKeywordSymbol and ConstructorKeywordSymbol.
		  /// For example, IdKeywordSymbol (":id") and IdTypeSymbol ("&amp;id") differ only in their
		  /// first character and are looked up as two separate names.
		  /// </summary>
		  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ThisKeywordSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":this");
		  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ValuesSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("values");
		  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GenerateCornerRadiusValueSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("generate-cornerradius-value");
		  /// <summary>
		  /// TopValueSymbol, LeftValueSymbol, HeightValueSymbol and WidthValueSymbol hold four
		  /// literals with the same -value ending; MinorValueSymbol, MajorValueSymbol and
		  /// RedValueSymbol share it too. ValueSymbol ("value") and ValuesSymbol ("values") differ
		  /// by one letter, so check the exact literal before swapping one field for another.
		  /// </summary>
		  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TopValueSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("top-value");
		  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LeftValueSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("left-value");
		  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewKeywordSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":new");
		  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ParamKeywordSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":param");
		  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom HeightValueSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("height-value");
		  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom WidthValueSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("width-value");
		  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ShapeInstanceReferenceSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("the-shape-instance-reference");
		  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PropIdSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("prop-id");
		  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EpairSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("epair");
		  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetAssignPropNumericValueSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-assign-prop-numeric-value");
		  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ScratchSlot2Symbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s2");
		  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ScratchSlot1Symbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s1");
		  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ShapeReferenceSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("the-shape-reference");
		  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PropsSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("props");
		  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FixSpecialShapeSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("powerpacks-fix-special-shape");
		  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IntegerKeywordSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":integer");
		  /// <summary>
		  /// The surrounding asterisks are part of the name, here and in HelpersSymbol,
		  /// GlobalShapeMapSymbol and DeffIndentationSymbol. Dropping them would look up a
		  /// different name, and the compiler would not notice.
		  /// </summary>
		  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsDesignModeSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*is-design-mode*");
		  /// <summary>
		  /// MapHorizontalTwipsSymbol, MapVerticalTwipsSymbol, EvalTwipsToPixelsSymbol and
		  /// TwipsToPixelsSymbol hold four distinct literals. evaltwipstopixels and twipstopixels
		  /// differ only by the eval prefix, and a mistyped literal still compiles, so edits to
		  /// these strings need care.
		  /// </summary>
		  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MapHorizontalTwipsSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("map-horizontal-twips");
		  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MapVerticalTwipsSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("map-vertical-twips");
		  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EvalTwipsToPixelsSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("evaltwipstopixels");
		  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CastKeywordSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":cast");
		  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AssignKeywordSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":=");
		  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EqualsSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("=");
		  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TwipsToPixelsSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("twipstopixels");
		  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ZCoordSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z");
		  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AxisXSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("axis-x");
		  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsEqualSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("equal?");
		  /// <summary>
		  /// The shared prefix is inside the string, here and in FixSpecialShapeSymbol,
		  /// MapDotCoordPropertySymbol, NoMapIntegerPropertySymbol, NoMapBooleanPropertySymbol,
		  /// NoMapPropertySymbol and MappingTypesSymbol. The field names omit it, so a field name
		  /// alone is not enough to rebuild the looked-up name.
		  /// </summary>
		  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MapDotCoordFuncallPropertySymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("powerpacks-map-dotcoordfuncallproperty");
		  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AxisSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("axis");
		  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetScaleModeSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-scalemode");
		  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CoordPixelSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("coord-pixel");
		  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DotKeywordSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":dot");
		  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom YCoordSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("y");
		  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DotTypeSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&dot");
		  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CoordConvSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("coord-conv");
		  /// <summary>
		  /// -&gt;res is not a valid C# identifier, so ResultArrowSymbol is the compile-checked
		  /// name for it. ResultSymbol holds the separate plain name result, and the two fields are
		  /// not interchangeable.
		  /// </summary>
		  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ResultArrowSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("->res");
		  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PropNameSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("propname");
		  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringAppendSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("string-append");
		  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom HelpersSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*helpers*");
		  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ScFieldRefSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sc+field-ref");
		  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FuncallKeywordSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":funcall");
		  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MapDotCoordPropertySymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("powerpacks-map-dotcoordproperty");
		  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NoMapIntegerPropertySymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("powerpacks-nomapintegerproperty");
		  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BooleanTypeSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&boolean");
		  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NoMapBooleanPropertySymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("powerpacks-nomapbooleanproperty");
		  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PropTypeSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("proptype");
		  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LogNotUpgradedFuncSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("log-was-not-upgraded-func");
		  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PropertyExpSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("propertyexp");
		  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ProTypePSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("protypep");
		  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PropertyNameSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("propertyname");
		  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StandardFieldOptionsSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("standard-field-options");
		  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NoMapPropertySymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("powerpacks-nomapproperty");
		  /// <summary>
		  /// BackStyleConstantsMapSymbol, BorderStyleConstantsMapSymbol and
		  /// FillStyleConstantsMapSymbol are spread through the list rather than kept together. A
		  /// field's position changes only the point in the top-to-bottom run at which its
		  /// getSymbol call is made.
		  /// </summary>
		  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BackStyleConstantsMapSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("backstyleconstants-to-powerpacksbackstyle");
		  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeTypeSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&type");
		  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BorderStyleConstantsMapSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("borderstyleconstants-to-powerpacksboderstyle");
		  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IntegerTypeSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&integer");
		  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ForceTypeSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("force-type");
		  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IdKeywordSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":id");
		  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IdTypeSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&id");
		  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ValueSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("value");
		  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ReduceConstExpSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("reduce-const-exp");
		  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RedValueSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("red-value");
		  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FillStyleConstantsMapSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("fillstyleconstants-to-powerpacksfillstyle");
		  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GlobalShapeMapSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*global-shape-to-powerpacks*");
		  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PackTypeNameSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("powerpacktypename");
		  /// <summary>
		  /// AddNamespaceToCutSymbol and AddProjectReferenceSymbol are public and not readonly,
		  /// like every field here. Any assignment to one of them replaces that atom for every
		  /// later reader in the same application domain.
		  /// </summary>
		  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AddNamespaceToCutSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("add-namespace-to-cut");
		  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AddProjectReferenceSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("add-project-reference");
		  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsStringSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("string?");
		  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ConstructorKeywordSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":constructor");
		  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OptionalTypeSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("optionaltype");
		  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MappingTypesSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("powerpacks-mapping-types");
		  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SegmentSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment");
		  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallXOperatorSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("callxoperator");
		  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OriginalStructureSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("original-structure");
		  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FunctorSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("functor");
		  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RestSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rest");
		  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MapSegmentSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("map-segment");
		  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewRestSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-rest");
		  /// <summary>
		  /// XCoordSymbol, YCoordSymbol and ZCoordSymbol hold the one-letter names x, y and z but
		  /// are declared far apart. Search for them by field name, because a one-letter literal
		  /// also appears inside many other literals in this list.
		  /// </summary>
		  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom XCoordSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("x");
		  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EvalSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval");
		  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ResultSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("result");
		  /// <summary>
		  /// EvalDepthFirstSymbol and EvalSymbol hold two separate names even though one literal
		  /// begins with the other. getSymbol receives the whole string, so the shorter name is not
		  /// a part of the longer one.
		  /// </summary>
		  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EvalDepthFirstSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval-depth-first");
		  /// <summary>
		  /// This is the last initializer, so it runs after all the others. An initializer that
		  /// read another field of this class would see null if that field were declared below it,
		  /// because initializers run strictly top to bottom. Keep any new field that depends on
		  /// another field below the field it reads.
		  /// </summary>
		  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DeffIndentationSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*deff-identation*");
		}
} 
