/*
 * Holds shared constant atoms for the ActiveBar mapping code. SymbolConstants keeps symbol atoms
 * looked up by name, and ActiveBarConstantCache keeps string atoms naming .NET types, members and
 * enum values, plus public static Compound slots that start empty. Every member is static and set
 * by field initialisers when its class is first initialised, so all callers read the same objects.
 * No method here reads or changes them, and the Compound slots are left for other code to assign.
 */
namespace Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BdujwfCbsMjcsbszUpEfwFyqsftt_Cboet_drarovel {
	using System;

	using VBUpgrade;
	using Microsoft.VisualBasic;
	using Zenletia.Kablok.Runtime.parser;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.environments;

	/// <summary>
	/// Each field keeps the atom SymbolTable.getSymbol returns for its text. The atom is fetched
	/// once during type initialisation, so callers pass the same atom instead of repeating the
	/// lookup by string.
	/// </summary>
	[Serializable] public class SymbolConstants {
	public SymbolConstants() {
	}
	/// <summary>
	/// The text passed to getSymbol decides which symbol comes back, so :new and a bare new are
	/// separate lookups; keep every spelling exactly as written, prefixes included.
	/// </summary>
	public static SymbolAtom NewSymbol = SymbolTable.getSymbol(":new");
	public static SymbolAtom StatementOptSymbol = SymbolTable.getSymbol("statement-opt");
	public static SymbolAtom Param1Symbol = SymbolTable.getSymbol("param1");
	public static SymbolAtom ComponentSymbol = SymbolTable.getSymbol("component");
	/// <summary>
	/// Names starting with an ampersand, like &amp;id, &amp;string, &amp;call and &amp;type, are
	/// distinct from the colon-prefixed ones, so &amp;id and :id are two separate lookups.
	/// </summary>
	public static SymbolAtom IdMarkerSymbol = SymbolTable.getSymbol("&id");
	/// <summary>
	/// A trailing question mark follows the Lisp habit of naming predicates, as in null? and
	/// is-vb-string-expression?.
	/// </summary>
	public static SymbolAtom NullPredicateSymbol = SymbolTable.getSymbol("null?");
	public static SymbolAtom IsVbStringExpressionSymbol = SymbolTable.getSymbol("is-vb-string-expression?");
	public static SymbolAtom StringMarkerSymbol = SymbolTable.getSymbol("&string");
	public static SymbolAtom ForceTypeSymbol = SymbolTable.getSymbol("force-type");
	public static SymbolAtom PlusOperatorSymbol = SymbolTable.getSymbol(":+");
	public static SymbolAtom ParamSymbol = SymbolTable.getSymbol(":param");
	public static SymbolAtom ArrowSymbol = SymbolTable.getSymbol(":=>");
	public static SymbolAtom DotSymbol = SymbolTable.getSymbol(":dot");
	public static SymbolAtom FuncallSymbol = SymbolTable.getSymbol(":funcall");
	public static SymbolAtom GetNewVarNameSymbol = SymbolTable.getSymbol("get-new-var-name");
	public static SymbolAtom ParamVarRefSymbol = SymbolTable.getSymbol("param-var-ref");
	public static SymbolAtom AddImportSymbol = SymbolTable.getSymbol("add-import");
	public static SymbolAtom ResultArrowSymbol = SymbolTable.getSymbol("->res");
	public static SymbolAtom ValInArraySymbol = SymbolTable.getSymbol(":valinarray");
	public static SymbolAtom IdSymbol = SymbolTable.getSymbol(":id");
	/// <summary>
	/// Asterisks around a name are the Lisp convention for a global variable; this one and
	/// *deff-identation* at the end keep that form and spelling.
	/// </summary>
	public static SymbolAtom CurrentPopupBandNamesSymbol = SymbolTable.getSymbol("*current-activebar-popup-band-names*");
	public static SymbolAtom GetHashSymbol = SymbolTable.getSymbol("gethash");
	public static SymbolAtom PopupBandNameSymbol = SymbolTable.getSymbol("popup-band-name");
	public static SymbolAtom CallMarkerSymbol = SymbolTable.getSymbol("&call");
	public static SymbolAtom ParamListMarkerSymbol = SymbolTable.getSymbol("&param-list");
	public static SymbolAtom KeySymbol = SymbolTable.getSymbol("key");
	public static SymbolAtom DotMarkerSymbol = SymbolTable.getSymbol("&dot");
	public static SymbolAtom MemberNameSymbol = SymbolTable.getSymbol("member-name");
	public static SymbolAtom InstanceSymbol = SymbolTable.getSymbol("instance");
	public static SymbolAtom ExpressionSymbol = SymbolTable.getSymbol("expression");
	public static SymbolAtom StandardFunOptionsSymbol = SymbolTable.getSymbol("standard-fun-options");
	public static SymbolAtom IntegerMarkerSymbol = SymbolTable.getSymbol("&integer");
	public static SymbolAtom StandardFieldOptionsSymbol = SymbolTable.getSymbol("standard-field-options");
	public static SymbolAtom SingleLetterESymbol = SymbolTable.getSymbol("e");
	public static SymbolAtom ConstructorSymbol = SymbolTable.getSymbol(":constructor");
	public static SymbolAtom TypeMarkerSymbol = SymbolTable.getSymbol("&type");
	public static SymbolAtom EPairSymbol = SymbolTable.getSymbol("epair");
	public static SymbolAtom ExtendSymbol = SymbolTable.getSymbol("extend");
	public static SymbolAtom TypeSymbol = SymbolTable.getSymbol("type");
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
	public static SymbolAtom DeffIdentationSymbol = SymbolTable.getSymbol("*deff-identation*");
	}
	/// <summary>
	/// String atoms here are built directly with new StringAtom rather than fetched from a table,
	/// so each field is its own object, created once at type initialisation.
	/// </summary>
	[Serializable] public class ActiveBarConstantCache {
	public ActiveBarConstantCache() {
	}
	/// <summary>
	/// Fully qualified type names are stored as plain text, so nothing here loads or checks the
	/// DevExpress.XtraBars assembly; a misspelt name only shows up where the text is used.
	/// </summary>
	public static StringAtom BarTypeName = new StringAtom("DevExpress.XtraBars.Bar");
	/// <summary>
	/// CachedCompoundNN slots start as null, and nothing in this class assigns them. Because they
	/// are public and static, a value stored in one is seen by every later reader in the process,
	/// and readers have to allow for null until then.
	/// </summary>
	public static Compound CachedCompound01 = null;
	/// <summary>
	/// Member and property names such as Add, Bands, First, EndsWith, Where and Count are bare
	/// identifiers without a type prefix, unlike the type names around them.
	/// </summary>
	public static StringAtom AddMethodName = new StringAtom("Add");
	public static StringAtom BandsPropertyName = new StringAtom("Bands");
	public static Compound CachedCompound02 = null;
	public static StringAtom FirstMethodName = new StringAtom("First");
	public static StringAtom UnderscoreString = new StringAtom("_");
	public static StringAtom EndsWithMethodName = new StringAtom("EndsWith");
	public static StringAtom BarNamePropertyName = new StringAtom("BarName");
	public static StringAtom WhereMethodName = new StringAtom("Where");
	public static StringAtom BarVariableName = new StringAtom("bar");
	/// <summary>
	/// The namespace name is kept next to method names such as Where and First, which share names
	/// with extension methods that C# resolves only when System.Linq is imported.
	/// </summary>
	public static StringAtom SystemLinqNamespaceName = new StringAtom("System.Linq");
	public static Compound CachedCompound03 = null;
	public static Compound CachedCompound04 = null;
	public static Compound CachedCompound05 = null;
	public static Compound CachedCompound06 = null;
	public static Compound CachedCompound07 = null;
	public static Compound CachedCompound08 = null;
	public static StringAtom ClearMethodName = new StringAtom("Clear");
	public static StringAtom CountPropertyName = new StringAtom("Count");
	public static StringAtom VbControlExtenderIntrinsicName = new StringAtom("_VbControlExtender_Intrinsic");
	/// <summary>
	/// All-caps texts such as INHERITANCE, CLASSNOTSUPPORTED, TYPEMAPS and ACTIVEXTOINTRINSIC are
	/// kept exactly as written and, unlike the .NET names, contain no dots.
	/// </summary>
	public static StringAtom InheritanceName = new StringAtom("INHERITANCE");
	public static StringAtom BarsTypeName = new StringAtom("DevExpress.XtraBars.Bars");
	public static Compound CachedCompound10 = null;
	public static Compound CachedCompound11 = null;
	public static Compound CachedCompound12 = null;
	public static StringAtom ClassNotSupportedName = new StringAtom("CLASSNOTSUPPORTED");
	/// <summary>
	/// Slot numbers do not follow declaration order, since CachedCompound09 sits after 12, so find
	/// a slot by its name rather than its position.
	/// </summary>
	public static Compound CachedCompound09 = null;
	/// <summary>
	/// Each enum member is spelled out in full with its type name. The enum's own type name is kept
	/// in a separate field: here AnimationTypeName covers Unfold, Slide, Random and None.
	/// </summary>
	public static StringAtom AnimationUnfoldName = new StringAtom("DevExpress.XtraBars.AnimationType.Unfold");
	public static Compound CachedCompound13 = null;
	public static StringAtom AnimationSlideName = new StringAtom("DevExpress.XtraBars.AnimationType.Slide");
	public static StringAtom AnimationRandomName = new StringAtom("DevExpress.XtraBars.AnimationType.Random");
	public static Compound CachedCompound14 = null;
	public static Compound CachedCompound15 = null;
	public static StringAtom AnimationNoneName = new StringAtom("DevExpress.XtraBars.AnimationType.None");
	public static Compound CachedCompound16 = null;
	public static StringAtom AnimationTypeName = new StringAtom("DevExpress.XtraBars.AnimationType");
	public static Compound CachedCompound17 = null;
	/// <summary>
	/// BarDockStyle follows the same pattern, with six members (Standalone, None, Right, Left,
	/// Bottom and Top) and BarDockStyleTypeName holding the enum type.
	/// </summary>
	public static StringAtom DockStyleStandaloneName = new StringAtom("DevExpress.XtraBars.BarDockStyle.Standalone");
	public static Compound CachedCompound18 = null;
	public static StringAtom DockStyleNoneName = new StringAtom("DevExpress.XtraBars.BarDockStyle.None");
	public static StringAtom DockStyleRightName = new StringAtom("DevExpress.XtraBars.BarDockStyle.Right");
	public static Compound CachedCompound19 = null;
	public static StringAtom DockStyleLeftName = new StringAtom("DevExpress.XtraBars.BarDockStyle.Left");
	public static StringAtom DockStyleBottomName = new StringAtom("DevExpress.XtraBars.BarDockStyle.Bottom");
	public static Compound CachedCompound20 = null;
	public static StringAtom DockStyleTopName = new StringAtom("DevExpress.XtraBars.BarDockStyle.Top");
	public static StringAtom BarDockStyleTypeName = new StringAtom("DevExpress.XtraBars.BarDockStyle");
	public static Compound CachedCompound21 = null;
	/// <summary>
	/// BarItemPaintStyle has four members here, CaptionGlyph, Standard, Caption and CaptionInMenu,
	/// with the type name in BarItemPaintStyleTypeName.
	/// </summary>
	public static StringAtom PaintStyleCaptionGlyphName = new StringAtom("DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph");
	public static StringAtom PaintStyleStandardName = new StringAtom("DevExpress.XtraBars.BarItemPaintStyle.Standard");
	public static Compound CachedCompound22 = null;
	public static StringAtom PaintStyleCaptionName = new StringAtom("DevExpress.XtraBars.BarItemPaintStyle.Caption");
	public static StringAtom PaintStyleCaptionInMenuName = new StringAtom("DevExpress.XtraBars.BarItemPaintStyle.CaptionInMenu");
	public static Compound CachedCompound23 = null;
	public static StringAtom BarItemPaintStyleTypeName = new StringAtom("DevExpress.XtraBars.BarItemPaintStyle");
	public static Compound CachedCompound24 = null;
	/// <summary>
	/// BarItemLinkAlignment lists Right, Left and Default, and BarItemLinkAlignmentTypeName names
	/// the type itself.
	/// </summary>
	public static StringAtom LinkAlignmentRightName = new StringAtom("DevExpress.XtraBars.BarItemLinkAlignment.Right");
	public static StringAtom LinkAlignmentLeftName = new StringAtom("DevExpress.XtraBars.BarItemLinkAlignment.Left");
	public static Compound CachedCompound25 = null;
	public static StringAtom LinkAlignmentDefaultName = new StringAtom("DevExpress.XtraBars.BarItemLinkAlignment.Default");
	public static Compound CachedCompound26 = null;
	public static StringAtom TypeMapsName = new StringAtom("TYPEMAPS");
	public static StringAtom BarItemLinkAlignmentTypeName = new StringAtom("DevExpress.XtraBars.BarItemLinkAlignment");
	public static Compound CachedCompound27 = null;
	public static StringAtom ActiveXToIntrinsicName = new StringAtom("ACTIVEXTOINTRINSIC");
	public static Compound CachedCompound28 = null;
	public static StringAtom PlaceholderStringAtom = new StringAtom("");
	/// <summary>
	/// The last ten slots, 29 through 38, have no string atoms between them and, like the rest,
	/// start as null.
	/// </summary>
	public static Compound CachedCompound29 = null;
	public static Compound CachedCompound30 = null;
	public static Compound CachedCompound31 = null;
	public static Compound CachedCompound32 = null;
	public static Compound CachedCompound33 = null;
	public static Compound CachedCompound34 = null;
	public static Compound CachedCompound35 = null;
	public static Compound CachedCompound36 = null;
	public static Compound CachedCompound37 = null;
	public static Compound CachedCompound38 = null;
	}
} // end of namespace Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BdujwfCbsMjcsbszUpEfwFyqsftt_Cboet_drarovel
