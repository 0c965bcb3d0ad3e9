/*
 * Holds shared, pre-built atoms for the Kablok s-expression runtime, so rule code can compare
 * against and emit fixed symbols, strings, characters and integers without building them again.
 * SymbolTableAtoms fetches each symbol by name from SymbolTable once, when that class is first
 * used. SpreadConversionAtoms builds literal string, integer and character atoms directly. Both
 * classes hold only public static fields that can be written, so any caller can read or replace
 * them. Neither class refers to the other.
 */
using System;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
namespace Zenletia.VBUpgrade.ExtensibilityRules
{
	/// <summary>
	/// Static field initializers run in textual order the first time the class is touched, so every
	/// getSymbol call below happens then, not at program start. The Serializable attribute has no
	/// effect on these members, because static fields are not part of an instance's serialized
	/// state.
	/// </summary>
	[Serializable()]
  public class SymbolTableAtoms
  {
    /// <summary>
    /// Names wrapped in asterisks, like this one and the ones near the end of the class, are passed
    /// to getSymbol exactly as written, so the asterisks are part of the name looked up.
    /// </summary>
    public static SymbolAtom CommandLineArgumentsSymbol = SymbolTable.getSymbol("*command-line-arguments*");
    /// <summary>
    /// This field and ChangeMadeFlagSymbol are looked up under different spellings, one hyphenated
    /// and one not. Code must use the field whose spelling matches the one its rules use.
    /// </summary>
    public static SymbolAtom ChangeMadeSymbol = SymbolTable.getSymbol("change-made");
    public static SymbolAtom RubyCallEventEditModeCorrectionSymbol = SymbolTable.getSymbol("rubycalleventeditmodeevent-correction");
    public static SymbolAtom CompNameSymbol = SymbolTable.getSymbol("comp-name");
    public static SymbolAtom HandlesNameSymbol = SymbolTable.getSymbol("handles-name");
    public static SymbolAtom ImpsSymbol = SymbolTable.getSymbol("imps");
    public static SymbolAtom MethodNameSymbol = SymbolTable.getSymbol("method-name");
    public static SymbolAtom TypeSymbol = SymbolTable.getSymbol("type");
    public static SymbolAtom ModifiersSymbol = SymbolTable.getSymbol("modifiers");
    /// <summary>
    /// Names beginning with a colon are separate lookups from their bare counterparts, so
    /// ":vb-sub-decl" and "vb-sub-decl" would be two different getSymbol calls.
    /// </summary>
    public static SymbolAtom VbSubDeclKeywordSymbol = SymbolTable.getSymbol(":vb-sub-decl");
    public static SymbolAtom ChangeRubyEventParamsToWfcEventsSymbol = SymbolTable.getSymbol("changerubyeventparamstowfcevents");
    public static SymbolAtom RubyEventCorrectionEditModeEventSymbol = SymbolTable.getSymbol("rubyeventcorrection-editmodeevent");
    public static SymbolAtom EventParamNameSymbol = SymbolTable.getSymbol("eventparamname");
    public static SymbolAtom BodySymbol = SymbolTable.getSymbol("body");
    public static SymbolAtom SeqKeywordSymbol = SymbolTable.getSymbol(":seq");
    public static SymbolAtom BooleanKeywordSymbol = SymbolTable.getSymbol(":boolean");
    public static SymbolAtom IdKeywordSymbol = SymbolTable.getSymbol(":id");
    public static SymbolAtom DotKeywordSymbol = SymbolTable.getSymbol(":dot");
    public static SymbolAtom IntegerKeywordSymbol = SymbolTable.getSymbol(":integer");
    public static SymbolAtom DefKeywordSymbol = SymbolTable.getSymbol(":def");
    public static SymbolAtom VarsSymbol = SymbolTable.getSymbol("vars");
    public static SymbolAtom ChangeMadeFlagSymbol = SymbolTable.getSymbol("changemade");
    /// <summary>
    /// The numbered fields come in parallel families: controltype1 to controltype4 and f1 to f4
    /// here, and further down props1 to props4, prop-name1/2, value1/2 and rest1/2. Each number is
    /// its own name, so adding a fifth member to a family needs a new field.
    /// </summary>
    public static SymbolAtom ControlType4Symbol = SymbolTable.getSymbol("controltype4");
    public static SymbolAtom F4Symbol = SymbolTable.getSymbol("f4");
    public static SymbolAtom ModeSymbol = SymbolTable.getSymbol("mode");
    public static SymbolAtom ControlType3Symbol = SymbolTable.getSymbol("controltype3");
    public static SymbolAtom F3Symbol = SymbolTable.getSymbol("f3");
    public static SymbolAtom ControlType2Symbol = SymbolTable.getSymbol("controltype2");
    public static SymbolAtom F2Symbol = SymbolTable.getSymbol("f2");
    public static SymbolAtom VbArgKeywordSymbol = SymbolTable.getSymbol(":vb-arg");
    public static SymbolAtom ControlType1Symbol = SymbolTable.getSymbol("controltype1");
    public static SymbolAtom F1Symbol = SymbolTable.getSymbol("f1");
    public static SymbolAtom ArgsSymbol = SymbolTable.getSymbol("args");
    public static SymbolAtom RubyEventCorrectionParameterCorrectionSymbol = SymbolTable.getSymbol("rubyeventcorrection-editmodeevent-parametercorrection");
    public static SymbolAtom ChangeCallEventParamsSymbol = SymbolTable.getSymbol("change-calleventparams");
    public static SymbolAtom EventNameSymbol = SymbolTable.getSymbol("event-name");
    public static SymbolAtom FuncallKeywordSymbol = SymbolTable.getSymbol(":funcall");
    public static SymbolAtom CallKeywordSymbol = SymbolTable.getSymbol(":call");
    public static SymbolAtom ExpSpreadSymbol = SymbolTable.getSymbol("exp-spread");
    public static SymbolAtom ParamKeywordSymbol = SymbolTable.getSymbol(":param");
    public static SymbolAtom ConstructorKeywordSymbol = SymbolTable.getSymbol(":constructor");
    public static SymbolAtom NewKeywordSymbol = SymbolTable.getSymbol(":new");
    public static SymbolAtom SpreadViewArgSymbol = SymbolTable.getSymbol("spread-view-arg");
    public static SymbolAtom EventArgsSymbol = SymbolTable.getSymbol("event-args");
    public static SymbolAtom SpreadEventChangeCallEventCorrectionSymbol = SymbolTable.getSymbol("spreadeventchange-callevent-correction");
    /// <summary>
    /// Several names end in a question mark, and the mark is part of the name passed to getSymbol.
    /// These fields therefore match only the exact string, mark included.
    /// </summary>
    public static SymbolAtom StringPredicateSymbol = SymbolTable.getSymbol("string?");
    public static SymbolAtom PropName2Symbol = SymbolTable.getSymbol("prop-name2");
    public static SymbolAtom Value2Symbol = SymbolTable.getSymbol("value2");
    public static SymbolAtom Value1Symbol = SymbolTable.getSymbol("value1");
    public static SymbolAtom PropName1Symbol = SymbolTable.getSymbol("prop-name1");
    public static SymbolAtom RowSymbol = SymbolTable.getSymbol("row");
    public static SymbolAtom Col1Symbol = SymbolTable.getSymbol("col1");
    public static SymbolAtom StringAppendSymbol = SymbolTable.getSymbol("string-append");
    public static SymbolAtom GetHashSymbol = SymbolTable.getSymbol("gethash");
    public static SymbolAtom NullPredicateSymbol = SymbolTable.getSymbol("null?");
    public static SymbolAtom NonGeneralizableVaspreadPropsSymbol = SymbolTable.getSymbol("non-generalizable-vaspread-props");
    public static SymbolAtom CurrentPropNameSymbol = SymbolTable.getSymbol("current-prop-name");
    public static SymbolAtom ValueSymbol = SymbolTable.getSymbol("value");
    public static SymbolAtom Props4Symbol = SymbolTable.getSymbol("props4");
    public static SymbolAtom Props3Symbol = SymbolTable.getSymbol("props3");
    public static SymbolAtom Props1Symbol = SymbolTable.getSymbol("props1");
    /// <summary>
    /// Names with a leading ampersand are distinct from the same words without it. &amp;type,
    /// &amp;vb-prop, &amp;id and &amp;type-dot each get their own lookup, separate from type,
    /// vb-prop or id.
    /// </summary>
    public static SymbolAtom AmpersandTypeSymbol = SymbolTable.getSymbol("&type");
    public static SymbolAtom PutHashSymbol = SymbolTable.getSymbol("puthash");
    public static SymbolAtom ColSymbol = SymbolTable.getSymbol("col");
    public static SymbolAtom StringSymbol = SymbolTable.getSymbol("string");
    public static SymbolAtom NewColSymbol = SymbolTable.getSymbol("new-col");
    public static SymbolAtom Props2Symbol = SymbolTable.getSymbol("props2");
    public static SymbolAtom SegmentFirstSymbol = SymbolTable.getSymbol("segment-first");
    public static SymbolAtom NewValueSymbol = SymbolTable.getSymbol("new-value");
    public static SymbolAtom FilterExtractedDesignControlPropertyValuesSymbol = SymbolTable.getSymbol("filter-extracted-design-control-property-values");
    public static SymbolAtom ResetExtractedDesignControlHelperVariablesSymbol = SymbolTable.getSymbol("reset-extracted-design-control-helper-variables");
    public static SymbolAtom MakeHashEqualSymbol = SymbolTable.getSymbol("makehash-equal");
    public static SymbolAtom GeneralizedPropsListSymbol = SymbolTable.getSymbol("generalized-props-list");
    public static SymbolAtom NameSymbol = SymbolTable.getSymbol("name");
    public static SymbolAtom VbPropSymbol = SymbolTable.getSymbol("vb-prop");
    public static SymbolAtom ExtractVbPropValueSymbol = SymbolTable.getSymbol("extract-vbprop-value");
    public static SymbolAtom VbPropsSymbol = SymbolTable.getSymbol("vb-props");
    public static SymbolAtom Rest2Symbol = SymbolTable.getSymbol("rest2");
    public static SymbolAtom EqualPredicateSymbol = SymbolTable.getSymbol("equal?");
    public static SymbolAtom PropValue1Symbol = SymbolTable.getSymbol("prop-value1");
    public static SymbolAtom AmpersandVbPropSymbol = SymbolTable.getSymbol("&vb-prop");
    public static SymbolAtom PropValueSymbol = SymbolTable.getSymbol("prop-value");
    public static SymbolAtom Rest1Symbol = SymbolTable.getSymbol("rest1");
    public static SymbolAtom StringContainsPredicateSymbol = SymbolTable.getSymbol("string-contains?");
    public static SymbolAtom PropNameSymbol = SymbolTable.getSymbol("prop-name");
    public static SymbolAtom PropsSymbol = SymbolTable.getSymbol("props");
    public static SymbolAtom CheckVbPropValueSymbol = SymbolTable.getSymbol("check-vb-prop-value");
    public static SymbolAtom AmpersandIdSymbol = SymbolTable.getSymbol("&id");
    public static SymbolAtom AmpersandTypeDotSymbol = SymbolTable.getSymbol("&type-dot");
    public static SymbolAtom EpairSymbol = SymbolTable.getSymbol("epair");
    public static SymbolAtom LibraryTypeMemberCorrectionsSymbol = SymbolTable.getSymbol("*library-type-member-corrections*");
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
    /// The spelling "identation" is kept as written. Changing it here would look up a different
    /// symbol from any rule text that uses the current spelling.
    /// </summary>
    public static SymbolAtom DeffIdentationSymbol = SymbolTable.getSymbol("*deff-identation*");
  }
	/// <summary>
	/// Unlike the class above, these fields are built with constructors rather than fetched from a
	/// table. Each is a new object, created once at type initialization and shared by every reader
	/// afterward.
	/// </summary>
	[Serializable()]
  public class SpreadConversionAtoms
  {
    /// <summary>
    /// These string atoms hold fully qualified .NET type names and member or parameter names as
    /// plain text. Any matching or emission against them depends on exact, case-sensitive spelling.
    /// </summary>
    public static StringAtom EditModeEventArgsTypeName = new StringAtom("UpgradeHelpers.Spread.EditModeEventArgs");
    public static StringAtom EventSenderName = new StringAtom("eventSender");
    public static StringAtom ObjectTypeName = new StringAtom("System.Object");
    public static StringAtom ChangeMadeName = new StringAtom("ChangeMade");
    public static StringAtom ModeName = new StringAtom("Mode");
    public static StringAtom ColName = new StringAtom("Col");
    public static StringAtom RowName = new StringAtom("Row");
    public static StringAtom EventArgsName = new StringAtom("eventArgs");
    /// <summary>
    /// ZeroInteger wraps the number zero as an IntegerAtom. It is distinct from DigitZeroChar
    /// further down, which is a CharacterAtom holding the character '0', so code comparing atoms
    /// must use the one of the matching kind.
    /// </summary>
    public static IntegerAtom ZeroInteger = new IntegerAtom(0L);
    public static StringAtom ChangeEventArgsTypeName = new StringAtom("FarPoint.Win.Spread.ChangeEventArgs");
    public static StringAtom SpreadViewTypeName = new StringAtom("FarPoint.Win.Spread.SpreadView");
    /// <summary>
    /// Each character atom wraps one char. Ten are defined here: the digits '1' and '0', the
    /// bracket and comma punctuation, the letters s, l, e and C, and the underscore.
    /// </summary>
    public static CharacterAtom DigitOneChar = new CharacterAtom('1');
    public static CharacterAtom CloseBracketChar = new CharacterAtom(']');
    public static CharacterAtom CommaChar = new CharacterAtom(',');
    public static CharacterAtom DigitZeroChar = new CharacterAtom('0');
    public static CharacterAtom OpenBracketChar = new CharacterAtom('[');
    public static CharacterAtom LowerSChar = new CharacterAtom('s');
    public static CharacterAtom LowerLChar = new CharacterAtom('l');
    public static CharacterAtom LowerEChar = new CharacterAtom('e');
    public static CharacterAtom UpperCChar = new CharacterAtom('C');
    public static CharacterAtom UnderscoreChar = new CharacterAtom('_');
    public static StringAtom ValueName = new StringAtom("Value");
    public static StringAtom TextName = new StringAtom("Text");
    /// <summary>
    /// OpenZeroCommaString holds '[', '0' and ',' as one string atom, the same sequence as
    /// OpenBracketChar, DigitZeroChar and CommaChar above taken together. The string form and the
    /// character forms are separate objects of different atom types.
    /// </summary>
    public static StringAtom OpenZeroCommaString = new StringAtom("[0,");
    public static StringAtom CellsName = new StringAtom("Cells");
    public static StringAtom VaSpreadName = new StringAtom("vaSpread");
    public static StringAtom FpSpreadName = new StringAtom("FPSpread");
    public static StringAtom EmptyText = new StringAtom("");
    /// <summary>
    /// The twelve Compound fields start as null, and nothing in this class assigns them. Any reader
    /// gets null until other code stores a compound here, so every use must either follow an
    /// assignment or check for null before dereferencing.
    /// </summary>
    public static Compound PendingCompound1 = null;
    public static Compound PendingCompound2 = null;
    public static Compound PendingCompound3 = null;
    public static Compound PendingCompound4 = null;
    public static Compound PendingCompound5 = null;
    public static Compound PendingCompound6 = null;
    public static Compound PendingCompound7 = null;
    public static Compound PendingCompound8 = null;
    public static Compound PendingCompound9 = null;
    public static Compound PendingCompound10 = null;
    public static Compound PendingCompound11 = null;
    public static Compound PendingCompound12 = null;
  }
}
