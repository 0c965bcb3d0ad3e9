/*
 * Sets up a Kablok runtime environment and loads a fixed series of definitions into it, starting
 * either from the console entry point or from a direct call to mainmethod. SymbolCatalog holds
 * SymbolAtom values fetched by name from SymbolTable, and AtomConstants holds string and integer
 * atoms, all as static fields. Main turns the process arguments into an ordered list and hands it
 * to mainmethod. When globals and env are both unset, mainmethod creates Globals, takes the user
 * environment and binds the argument list into it. It then defines eleven flows in a fixed order,
 * forcing each one fully before it builds the next, and returns the result of the last.
 */
namespace Zenletia.VBUpgrade.ExtensibilityRules {
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
/// <summary>
/// Serializable, but every field is static, so a serialized instance carries none of these symbols.
/// The 54 getSymbol calls run as static initializers, in textual order, the first time any member
/// of the type is accessed.
/// </summary>
[System.Serializable]
public class SymbolCatalog {
      /// <summary>
      /// The constructor does nothing; every member is read through the type, so an instance is
      /// never needed.
      /// </summary>
      public SymbolCatalog() {}
      /// <summary>
      /// mainmethod binds the argument list under this symbol, and only on the call that creates
      /// the environment.
      /// </summary>
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CommandLineArgumentsSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*command-line-arguments*");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom WcSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("wc");
      /// <summary>
      /// The field names in this catalog describe each symbol's role; the exact text passed to
      /// getSymbol is the only thing that ties a field to the symbol the runtime sees, so edit that
      /// string with care.
      /// </summary>
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ResultArrowSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("->res");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CastSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":cast");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NonLiteralValueSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("non-literal-value");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PreviousYSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("prev-y");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PreviousXSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("prev-x");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IdKeywordSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":id");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ParamKeywordSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":param");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ConstructorKeywordSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":constructor");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewKeywordSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":new");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsLiteralSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-literal?");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsEnumElementSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-enum-element?");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetEnumMemberValueSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-value-from-enum-member");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LiteralValueSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("literal-value");
      /// <summary>
      /// mainmethod binds this symbol to RegistrationFlow number 1.
      /// </summary>
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CaptionAlignmentSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("cwalignments-to-annotation-caption-alignment");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ParamsSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("params");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PlotsSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("plots");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallMarkerSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&call");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ParamListMarkerSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&param-list");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IndexSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("index");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DotMarkerSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&dot");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolTableSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*symbol-table*");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetTypeSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-type");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsRefToSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-ref-to?");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GraphSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("graph");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GraphAxesSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("graph-axes");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExpressionSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("expression");
      /// <summary>
      /// mainmethod binds this symbol to RegistrationFlow number 0.
      /// </summary>
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetGraphAxesObjectSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-graph-axes-object");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AddImportSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("add-import");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AddProjectReferenceSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("add-project-reference");
      /// <summary>
      /// mainmethod binds this symbol to ClassDefinitionFlow number 3, the one class definition
      /// that does not go under VbObjectMarkerSymbol.
      /// </summary>
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AddNationalInstrumentsReferencesSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("add-national-instruments-references-and-using");
      /// <summary>
      /// The short names in this group are kept exactly as the runtime spells them; renaming a
      /// field is safe, but changing the string passes a different symbol to getSymbol.
      /// </summary>
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SecondRangeSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("r2");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FirstRangeSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("r1");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RangePropSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("range-prop");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RestPropSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rest-prop");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsBitFlagOnSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-bit-flag-on?");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ValueSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("value");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ThirdOptionsSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s3");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SecondOptionsSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s2");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FirstOptionsPropSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("opts1-prop");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FirstOptionsSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s1");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AfterPropsSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("after-props");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BeforePropsSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("before-props");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallXOperatorSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("callxoperator");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RestSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rest");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeDotMarkerSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&type-dot");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IdMarkerSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&id");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeMarkerSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&type");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbPropMarkerSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&vb-prop");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PropertiesSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("properties");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NameSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("name");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("type");
      /// <summary>
      /// This symbol is the name for eight of mainmethod's eleven definitions: object definitions 0
      /// to 3, class definitions 0 to 2 and registration 2, whose result mainmethod returns.
      /// </summary>
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbObjectMarkerSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&vb-object");
}

/// <summary>
/// Serializable like SymbolCatalog, and likewise holds only static fields, so an instance carries
/// no state. Each atom is created once, when the type is initialized, and code that reads a field
/// shares that single atom.
/// </summary>
[System.Serializable]
public class AtomConstants {
      /// <summary>
      /// The constructor does nothing; all constants are read through the type.
      /// </summary>
      public AtomConstants() {}
      /// <summary>
      /// A string atom for a control key; this one ends in _29, while FirstControlKeyName and
      /// SecondControlKeyName below end in _1.
      /// </summary>
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ControlSlotKeyA = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("C[0]_29");
      /// <summary>
      /// The short control type name; CwGraphQualifiedName below holds the same name qualified by
      /// its library.
      /// </summary>
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CwGraphName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("CWGraph");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CaptionColorName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("CaptionColor");
      /// <summary>
      /// Kept as the atom's text exactly as it stands; code that matches on this text depends on
      /// every character.
      /// </summary>
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PropertiesNoteText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("estas son las propiedades");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MatchCaseText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("match-case!");
      /// <summary>
      /// The BoundsAlignment names come in pairs with an IntegerAtom declared right after each:
      /// BottomCenter 8, BottomRight 7, BottomLeft 6, TopCenter 5, TopRight 4, TopLeft 3,
      /// MiddleCenter 2, MiddleRight 1.
      /// </summary>
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BottomCenterAlignmentName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("NationalInstruments.UI.BoundsAlignment.BottomCenter");
      /// <summary>
      /// Every IntegerAtom here is built from a long literal with the L suffix, so it matches the
      /// long argument that the IntegerAtom constructor takes.
      /// </summary>
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom BottomCenterAlignmentValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom (8L);
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BottomRightAlignmentName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("NationalInstruments.UI.BoundsAlignment.BottomRight");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom BottomRightAlignmentValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom (7L);
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BottomLeftAlignmentName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("NationalInstruments.UI.BoundsAlignment.BottomLeft");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom BottomLeftAlignmentValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom (6L);
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TopCenterAlignmentName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("NationalInstruments.UI.BoundsAlignment.TopCenter");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom TopCenterAlignmentValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom (5L);
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TopRightAlignmentName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("NationalInstruments.UI.BoundsAlignment.TopRight");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom TopRightAlignmentValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom (4L);
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TopLeftAlignmentName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("NationalInstruments.UI.BoundsAlignment.TopLeft");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom TopLeftAlignmentValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom (3L);
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MiddleCenterAlignmentName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("NationalInstruments.UI.BoundsAlignment.MiddleCenter");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom MiddleCenterAlignmentValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom (2L);
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MiddleRightAlignmentName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("NationalInstruments.UI.BoundsAlignment.MiddleRight");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom MiddleRightAlignmentValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom (1L);
      /// <summary>
      /// MiddleLeft has no value field of its own right after it. The next integer,
      /// DefaultAlignmentValue, is 0 and comes only after the caption alignment type name.
      /// </summary>
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MiddleLeftAlignmentName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("NationalInstruments.UI.BoundsAlignment.MiddleLeft");
      /// <summary>
      /// A fully qualified type name kept as a string atom, not as a .NET Type. It sits beside the
      /// alignment constants and the symbol that mainmethod binds to RegistrationFlow 1.
      /// </summary>
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AnnotationCaptionAlignmentTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("NationalInstruments.UI.AnnotationCaptionAlignment");
      /// <summary>
      /// At 0, this completes the run of integers that counts down from 8 through the alignment
      /// pairs above.
      /// </summary>
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom DefaultAlignmentValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom (0L);
      /// <summary>
      /// Bare member names, Ticks, YAxis, XAxis, Item and Axes, held as string atoms with no
      /// qualifier.
      /// </summary>
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TicksName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("Ticks");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom YAxisName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("YAxis");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom XAxisName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("XAxis");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ItemName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("Item");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AxesName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("Axes");
      /// <summary>
      /// The library-qualified form of CwGraphName, built by joining CwUiControlsLibName, a dot and
      /// the short name.
      /// </summary>
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CwGraphQualifiedName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("CWUIControlsLib.CWGraph");
      /// <summary>
      /// The namespace names from here to CommonNamespaceName are plain strings; nothing in these
      /// fields checks that the namespaces exist.
      /// </summary>
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UpgradeHelpersNamespaceName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("UpgradeHelpers.CWUIControls");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AnalysisEnterpriseNamespaceName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("NationalInstruments.Analysis.Enterprise");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Styles3DNamespaceName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("NationalInstruments.UI.Styles3D");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom WindowsFormsNamespaceName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("NationalInstruments.UI.WindowsForms");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NationalInstrumentsUiNamespaceName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("NationalInstruments.UI");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CommonNamespaceName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("NationalInstruments.Common");
      /// <summary>
      /// The property names from here to OptionsPropertyName, like the other *_1 names below, carry
      /// an _1 suffix as part of the string itself.
      /// </summary>
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RangeMaxPropertyName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("RangeMax_Val_1");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RangeMinPropertyName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("RangeMin_Val_1");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OptionsPropertyName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("opts_1");
      /// <summary>
      /// Kept exactly as written; it is the only integer in this class that does not belong to the
      /// alignment run from 0 to 8.
      /// </summary>
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom BitFlagValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom (65536L);
      /// <summary>
      /// A second control key name; apart from the leading index it has the same _1 suffix as
      /// FirstControlKeyName.
      /// </summary>
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SecondControlKeyName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("C[1]_1");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ForeColorTextName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("ForeColorText");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FirstControlKeyName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("C[0]_1");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BackColorTextName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("BackColorText");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TextAlignmentPropertyName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("TextAlignment_1");
      /// <summary>
      /// Text "1" held as a StringAtom, so it is a different kind of atom from any IntegerAtom,
      /// even one whose value is 1.
      /// </summary>
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OneText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("1");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BorderStylePropertyName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("BorderStyle_1");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CwUiControlsLibName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("CWUIControlsLib");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CwNumEditName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("CWNumEdit");
      /// <summary>
      /// Text "0" held as a StringAtom, in the same way as OneText.
      /// </summary>
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ZeroText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("0");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ButtonPositionPropertyName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("ButtonPosition_1");
      /// <summary>
      /// The compound fields from here to CompoundSlotS all start as null and are never given a
      /// value in this class, so any code that reads one must handle null until something assigns
      /// it.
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

}
/// <summary>
/// Overrides mainmethod from MainBase, whose globals and env fields it uses, and adds a static Main
/// for console launch. Serializable, though it declares no instance fields of its own.
/// </summary>
[System.Serializable]
public class mainclass : Zenletia.Kablok.Runtime.utils.MainBase {
/// <summary>
/// The setup block runs only while both globals and env are null. The eleven definitions that
/// follow then run in a fixed order: four ObjectDefinitionFlow, four ClassDefinitionFlow and three
/// RegistrationFlow. Each flow is built with an index and the shared env and globals, bound through
/// defineVariable, cast to Sexp and forced with forceAllSolutions before the next is built, so each
/// definition's work is done by the time the next starts. If defineVariable returns something that
/// is not a Sexp, the cast throws InvalidCastException and the remaining definitions are skipped.
/// </summary>
public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable mainmethod(
Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom arguments){
// True only when globals and env are both null, as on the first call to a new instance. Once
// either is set, this whole block is skipped on every later call.
if (!(globals!=null||env!=null)){globals = new Zenletia.Kablok.Runtime.evaluator.Globals();
// Called on the new Globals before THE_USER_ENVIRONMENT is read, so the environment taken on the
// next line is the one set up by this call.
globals.reinitializeKablok();
// From here on, env is the user environment of this Globals, and every definition below goes into
// it.
env = globals.THE_USER_ENVIRONMENT;
// The argument list is bound here only. A later call with different arguments reuses the existing
// env, and this binding is not made again for those arguments.
env.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.CommandLineArgumentsSymbol,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) arguments));
}
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolCatalog.VbObjectMarkerSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (new ObjectDefinitionFlow(0,env, globals)))).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolCatalog.VbObjectMarkerSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (new ObjectDefinitionFlow(1,env, globals)))).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolCatalog.VbObjectMarkerSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (new ObjectDefinitionFlow(2,env, globals)))).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolCatalog.VbObjectMarkerSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (new ObjectDefinitionFlow(3,env, globals)))).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolCatalog.VbObjectMarkerSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (new ClassDefinitionFlow(0,env, globals)))).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolCatalog.VbObjectMarkerSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (new ClassDefinitionFlow(1,env, globals)))).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolCatalog.VbObjectMarkerSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (new ClassDefinitionFlow(2,env, globals)))).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolCatalog.AddNationalInstrumentsReferencesSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (new ClassDefinitionFlow(3,env, globals)))).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolCatalog.GetGraphAxesObjectSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (new RegistrationFlow(0,env, globals)))).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolCatalog.CaptionAlignmentSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (new RegistrationFlow(1,env, globals)))).forceAllSolutions();
// Unlike the ten definitions before it, this one's forced result is returned to the caller; Main
// calls this method but does not use the value it returns.
return((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolCatalog.VbObjectMarkerSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (new RegistrationFlow(2,env, globals)))).forceAllSolutions();
}public static int Main (string[] args) {
// Starts from the empty list, so with no arguments the loop never runs and nil is what is passed
// on.
Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound temp = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
// Walks the arguments from first to last, so each new cell goes in front of the ones added before
// it.
for (int i = 0;i<args.Length;
++i) {
// Prepends a StringAtom holding the argument; for args "a", "b", the list is (a) after the first
// pass and (b a) after the second.
temp = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound
(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(args[i]),temp);
}
// Reversing restores the argument order: (b a) becomes (a b), which matches args.
temp = temp.reverse();
// Builds a fresh mainclass, so its globals and env start unset and mainmethod runs its full setup;
// the argument list goes into a SegmentAtom together with nil.
new mainclass().mainmethod(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(temp,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
// Returns 0 whenever mainmethod comes back normally; an exception from it leaves Main without
// reaching this line.
return 0;
}
}
}
