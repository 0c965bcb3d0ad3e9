/*
 * Builds two holders of shared Kablok s-expression atoms. SymbolConstants keeps symbols fetched by
 * name from SymbolTable. AtomConstants keeps string and integer literal atoms, plus seven Compound
 * fields that start as null. Every field is public, static and not readonly, so there is one copy
 * per type, and any code that reassigns a field changes what every later reader gets. Each class
 * runs its field initializers once, in declaration order, before its first static field is read,
 * so no instance is needed to use them.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.VBUpgrade.Maps.ControlMappings {
/// <summary>
/// The attribute has no effect on the fields, because serializers write instance state and every
/// field here is static; a serialized instance carries no data.
/// </summary>
[System.Serializable()]
public class SymbolConstants {
/// <summary>
/// Empty constructor. Creating an instance does not trigger or repeat the symbol lookups beyond the
/// one-time static initialization.
/// </summary>
public SymbolConstants() { }
/// <summary>
/// Each initializer calls getSymbol once during type initialization. If any of these calls throws,
/// the runtime wraps the error in a TypeInitializationException, and every later access to any
/// field of this class fails the same way.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ControlReference = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("control-reference");
/// <summary>
/// "&amp;id", "id" (Id) and ":id" (IdKeyword) are three distinct names that differ only by prefix,
/// so picking the wrong field yields a different symbol.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IdReference = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&id");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewControlInstanceReference = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("newcontrolinstancereference");
/// <summary>
/// TextMarkerS, LetterE, LetterF and LetterX each hold a one-letter symbol name; the field name is
/// all that tells them apart from each other.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TextMarkerS = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TooltipText = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("tooltiptext");
/// <summary>
/// The field is named ControlHandle, but the symbol spelling is "controlhwnd". Code that looks the
/// symbol up by text must use the spelling, not the field name.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ControlHandle = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("controlhwnd");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Id = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("id");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Item = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("item");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Expression = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("expression");
/// <summary>
/// Symbol names are passed to getSymbol exactly as written, including hyphens, so "map-color-prop"
/// and a variant spelled another way would be separate symbols.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MapColorProp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("map-color-prop");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LetterE = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("e");
/// <summary>
/// ":=" (Assignment) and "&amp;=" (AmpersandAssign) are different symbols, even though both
/// spellings end in "=".
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Assignment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":=");
/// <summary>
/// ":*" is stored under the name Wildcard. Only the spelling passed to getSymbol is fixed by this
/// code.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Wildcard = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":*");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Delay = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("delay");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpersandCall = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&call");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LetterF = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("f");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ParamList = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&param-list");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom HideTips = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("hidetips");
/// <summary>
/// The colon-prefixed names (":this", ":id", ":dot", ":funcall", ":constructor") form one spelling
/// family, and the ampersand-prefixed names form another. Keep new entries consistent with the
/// family the consuming code expects.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ThisKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":this");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ForceType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("force-type");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IdKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":id");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ResultArrow = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("->res");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DotKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":dot");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FuncallKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":funcall");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpersandAssign = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&=");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Value = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("value");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpersandDot = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&dot");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ShowText = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("showtext");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Instance = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("instance");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpersandString = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&string");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpersandBoolean = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&boolean");
/// <summary>
/// "standard-map" and "standard-no-map" (StandardNoMap) differ by one word. Both are kept side by
/// side so callers can choose either.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StandardMap = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("standard-map");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StandardNoMap = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("standard-no-map");
/// <summary>
/// The spelling begins with two hyphens, "--expr". It is passed unchanged, like every other name
/// here.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DecrementExpr = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("--expr");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ConstructorKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":constructor");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EPair = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("epair");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Extend = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("extend");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Segment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallXOperator = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("callxoperator");
/// <summary>
/// "original-structure" uses the same lowercase, hyphenated style as most other entries.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OriginalStructure = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("original-structure");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Functor = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("functor");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Rest = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rest");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MapSegment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("map-segment");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewRest = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-rest");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LetterX = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("x");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Eval = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Result = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("result");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EvalDepthFirst = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval-depth-first");
/// <summary>
/// The spelling "*deff-identation*" is kept exactly, asterisks included. Correcting it in this
/// initializer would produce a different symbol from the one other code may look up by that text.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DeffIdentation = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*deff-identation*");
}

/// <summary>
/// As with SymbolConstants, this attribute does not cover the static fields.
/// </summary>
[System.Serializable()]
public class AtomConstants {
/// <summary>
/// Empty constructor. All atoms below are created by the static initializer, not per instance.
/// </summary>
public AtomConstants() { }
/// <summary>
/// The seven CompoundSlot fields start as null, and no code in this file assigns them. Any reader
/// must handle null unless something else has stored a Compound first.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlotOne = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlotTwo = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlotThree = null;
/// <summary>
/// Each StringAtom here is created once with new, so every reader shares the same atom object for
/// as long as the field is not reassigned.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SetToolTipName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SetToolTip");
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlotFour = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlotFive = null;
/// <summary>
/// "hWnd" keeps its mixed case exactly as passed to the StringAtom constructor.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom HandleName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("hWnd");
/// <summary>
/// ForeColorName and BackColorName differ only in the first word of their text.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ForeColorName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ForeColor");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BackColorName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BackColor");
/// <summary>
/// Holds the integer 100, built from the long literal 100L, so the atom is created from a 64-bit
/// value.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom DelayMilliseconds = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(100L);
/// <summary>
/// InitialDelayName, HideName, ShowName, ActiveName and the other names are plain text atoms;
/// nothing here ties them to a type or a member.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom InitialDelayName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("InitialDelay");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom HideName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Hide");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ActiveControlName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ActiveControl");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ShowName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Show");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ToolTipTitleName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ToolTipTitle");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TagName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Tag");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ContainerName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Container");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ActiveName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Active");
/// <summary>
/// This slot sits between the string atoms, but like the other CompoundSlot fields it starts as
/// null.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlotSix = null;
/// <summary>
/// "TYPEMAPS" is all uppercase, and it is stored exactly as written.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TypeMapsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TYPEMAPS");
/// <summary>
/// Holds the fully qualified name of the Windows Forms ToolTip type as text. This is only a string;
/// no type is loaded or checked here.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ToolTipTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.ToolTip");
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlotSeven = null;
/// <summary>
/// "ACTIVEXTOINTRINSIC" is another all-uppercase name, stored as written.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ActiveXToIntrinsicName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ACTIVEXTOINTRINSIC");
/// <summary>
/// Holds a StringAtom built from a zero-length string. It is a separate object from any other
/// StringAtom made from the same text elsewhere.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EmptyString = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("");
}
}
