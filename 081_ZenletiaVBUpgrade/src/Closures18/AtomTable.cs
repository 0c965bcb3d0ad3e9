/*
 * Holds a single static table of prebuilt atoms (string, character and integer) plus fourteen
 * compound slots, so other code can reuse one shared object for each constant instead of building
 * a new one at every use. Every field is public, static and not readonly, so the values are shared
 * by the whole process and any code that can see this class may reassign them. Creating an
 * instance adds no state, because the table lives entirely in the static fields. The
 * [Serializable] attribute applies to instances only, and static fields are not part of instance
 * serialization, so serializing an AtomTable carries none of these values.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
namespace Zenletia.VBUpgrade.Closures18 {
[Serializable()]public partial class AtomTable
{
/// <summary>
/// The constructor does nothing, since no field belongs to an instance; an AtomTable object is only
/// a handle to the shared static values.
/// </summary>
public AtomTable()
{
}
/// <summary>
/// Static initializers run once, before the class is first used, so each atom below is a single
/// object shared by every caller rather than a fresh allocation per use.
/// </summary>
public static StringAtom OleColorName = new StringAtom("OLE_COLOR");
public static StringAtom ActiveXToIntrinsicKey = new StringAtom("ACTIVEXTOINTRINSIC");
public static StringAtom TypeMapsKey = new StringAtom("TYPEMAPS");
/// <summary>
/// Single-character atoms are held as CharacterAtom rather than one-character StringAtom values, so
/// code that wants a character gets that type directly.
/// </summary>
public static CharacterAtom TildeChar = new CharacterAtom('~');
public static CharacterAtom LowerVChar = new CharacterAtom('v');
public static CharacterAtom LowerUChar = new CharacterAtom('u');
public static CharacterAtom AtChar = new CharacterAtom('@');
public static CharacterAtom UpperAChar = new CharacterAtom('A');
public static CharacterAtom LowerAChar = new CharacterAtom('a');
public static CharacterAtom LowerYChar = new CharacterAtom('y');
/// <summary>
/// This spelling, the one just below and VbControlExtenderLowerCase differ only in letter case;
/// each is a separate atom, so picking one fixes the exact text used.
/// </summary>
public static StringAtom VbControlExtenderMixedCase = new StringAtom("vb.VbControlExtender");
public static StringAtom VbControlExtenderQualified = new StringAtom("vb.VBControlExtender");
public static StringAtom PaintName = new StringAtom("Paint");
public static StringAtom ClickName = new StringAtom("Click");
/// <summary>
/// The leading space is part of the stored text and stays there whenever this atom is joined with
/// other text.
/// </summary>
public static StringAtom EventDeclMapContext = new StringAtom(" GetEventDeclMap - GetExternalEventDeclMap");
/// <summary>
/// The trailing colon and space separate this prefix from any text placed directly after it.
/// </summary>
public static StringAtom ErrorApplyingMapFor = new StringAtom("Error applying map for: ");
public static StringAtom ErrorMappingEventDecl = new StringAtom("Error mapping event decl");
public static StringAtom EventKeyword = new StringAtom("Event");
public static StringAtom ErrorMappingEventCall = new StringAtom("Error mapping event call");
public static CharacterAtom LowerMChar = new CharacterAtom('m');
public static CharacterAtom LowerCChar = new CharacterAtom('c');
public static CharacterAtom UpperLChar = new CharacterAtom('L');
public static CharacterAtom LowerIChar = new CharacterAtom('i');
public static CharacterAtom LowerBChar = new CharacterAtom('b');
public static StringAtom MSComctlLibPrefix = new StringAtom("MSComctlLib.");
public static StringAtom VbUserControlLower = new StringAtom("vb.UserControl");
public static StringAtom MissingMapOfElement = new StringAtom("Missing map of some element of ");
public static StringAtom VBControlExtenderName = new StringAtom("VBControlExtender");
public static StringAtom UserControlName = new StringAtom("UserControl");
public static StringAtom VBUserControlQualified = new StringAtom("VB.UserControl");
public static StringAtom VBFormQualified = new StringAtom("VB.Form");
/// <summary>
/// The integer atoms cover the values minus one, one and zero.
/// </summary>
public static IntegerAtom MinusOne = new IntegerAtom(-1);
public static IntegerAtom One = new IntegerAtom(1);
public static IntegerAtom Zero = new IntegerAtom(0);
public static StringAtom UnresolvedObjectTypeName = new StringAtom("Unresolved Object Type Name");
public static StringAtom ErrorExtractedVbType = new StringAtom(">>>Error Extracted-Vb-Type ");
public static StringAtom UnresolvedMarker = new StringAtom("UnResolved");
public static StringAtom ControlArrayMarker = new StringAtom("@ControlArray");
public static CharacterAtom UnderscoreChar = new CharacterAtom('_');
public static StringAtom WidthName = new StringAtom("Width");
public static StringAtom HeightName = new StringAtom("Height");
public static StringAtom TopName = new StringAtom("Top");
public static StringAtom LeftName = new StringAtom("Left");
public static StringAtom VbControlExtenderLowerCase = new StringAtom("vbControlextender");
public static StringAtom MainName = new StringAtom("Main");
public static StringAtom DollarSuffix = new StringAtom("$");
public static StringAtom PropertiesKey = new StringAtom("properties");
public static StringAtom SetPropertyLabel = new StringAtom("Set property");
public static StringAtom FunctionKeyword = new StringAtom("Function");
public static StringAtom SubKeyword = new StringAtom("Sub");
/// <summary>
/// This suffix and WarningPrefix below both keep their surrounding spaces, so the pieces stay
/// spaced apart when their text is joined.
/// </summary>
public static StringAtom TypeInformationWarningSuffix = new StringAtom(" mapping contains type information");
public static StringAtom WarningPrefix = new StringAtom(" *** Warning: ");
public static StringAtom PrintersName = new StringAtom("Printers");
public static StringAtom PrinterName = new StringAtom("Printer");
public static StringAtom PrinterHelperName = new StringAtom("PrinterHelper");
/// <summary>
/// DotString and UnderscoreString hold the same symbols as DotChar and UnderscoreChar, but as
/// string atoms instead of character atoms.
/// </summary>
public static StringAtom DotString = new StringAtom(".");
public static StringAtom UnderscoreString = new StringAtom("_");
public static StringAtom SetKeyword = new StringAtom("Set");
public static CharacterAtom LowerSChar = new CharacterAtom('s');
public static CharacterAtom LowerLChar = new CharacterAtom('l');
public static CharacterAtom LowerRChar = new CharacterAtom('r');
public static CharacterAtom LowerTChar = new CharacterAtom('t');
public static CharacterAtom LowerNChar = new CharacterAtom('n');
public static CharacterAtom LowerOChar = new CharacterAtom('o');
public static CharacterAtom UpperCChar = new CharacterAtom('C');
public static CharacterAtom DotChar = new CharacterAtom('.');
public static StringAtom VBControlQualified = new StringAtom("VB.Control");
public static StringAtom GetKeyword = new StringAtom("Get");
public static StringAtom ControlHelperName = new StringAtom("ControlHelper");
public static StringAtom GetAccessorSuffix = new StringAtom(".get");
public static StringAtom SetAccessor = new StringAtom("set");
public static StringAtom GetAccessor = new StringAtom("get");
public static StringAtom MatchCaseOperator = new StringAtom("match-case!");
public static StringAtom ConvertToStringName = new StringAtom("System.Convert.ToString");
public static StringAtom TagName = new StringAtom("Tag");
public static StringAtom FormatDirective = new StringAtom("~A");
/// <summary>
/// Starts with a closing parenthesis, which matches the open parenthesis that
/// ExceptionApplyingMapping below ends with.
/// </summary>
public static StringAtom ForExpressionText = new StringAtom(") for expression: ");
public static StringAtom ExceptionApplyingMapping = new StringAtom("Exception Applying Mapping: (");
public static StringAtom EmptyString = new StringAtom("");
/// <summary>
/// The compound slots start as null, and nothing here assigns them, so any code that reads one must
/// handle null until it has been set. Because they are shared statics, an assignment made by one
/// caller is seen by all others.
/// </summary>
public static Compound CachedCompound1 = null;
public static Compound CachedCompound2 = null;
public static Compound CachedCompound3 = null;
public static Compound CachedCompound4 = null;
public static Compound CachedCompound5 = null;
public static Compound CachedCompound6 = null;
public static Compound CachedCompound7 = null;
public static Compound CachedCompound8 = null;
public static Compound CachedCompound9 = null;
public static Compound CachedCompound10 = null;
public static Compound CachedCompound11 = null;
public static Compound CachedCompound12 = null;
public static Compound CachedCompound13 = null;
public static Compound CachedCompound14 = null;
}
}
