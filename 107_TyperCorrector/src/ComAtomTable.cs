/*
 * Holds one shared set of prebuilt s-expression atoms (strings, single characters and integers)
 * plus fifteen compound slots, all as public static fields that other code reads by name. The
 * static initializer creates them once per application domain, in declaration order, the first
 * time the class is touched. Many string atoms spell out the text of others joined by a dot, but
 * each is its own literal, so changing one leaves its related atoms unchanged. None of the fields
 * is readonly, so an assignment anywhere changes what every reader sees from then on.
 */
using System; 
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace TyperCorrector
{ [Serializable] public class ComAtomTable 
        { 
         /// <summary>
         /// Six pairs follow, each a short name and the same name under "ASPTypeLibrary.", for
         /// example "Request" and "ASPTypeLibrary.Request".
         /// </summary>
         public static StringAtom ApplicationProgId = new StringAtom("Application"); 
         public static StringAtom ApplicationTypeName = new StringAtom("ASPTypeLibrary.Application"); 
         public static StringAtom RequestProgId = new StringAtom("Request"); 
         public static StringAtom RequestTypeName = new StringAtom("ASPTypeLibrary.Request"); 
         public static StringAtom ResponseProgId = new StringAtom("Response"); 
         public static StringAtom ResponseTypeName = new StringAtom("ASPTypeLibrary.Response"); 
         public static StringAtom ScriptingContextProgId = new StringAtom("ScriptingContext"); 
         public static StringAtom ScriptingContextTypeName = new StringAtom("ASPTypeLibrary.ScriptingContext"); 
         public static StringAtom ServerProgId = new StringAtom("Server"); 
         public static StringAtom ServerTypeName = new StringAtom("ASPTypeLibrary.Server"); 
         public static StringAtom SessionProgId = new StringAtom("Session"); 
         public static StringAtom SessionTypeName = new StringAtom("ASPTypeLibrary.Session"); 
         /// <summary>
         /// The text, including the double space after the colon, is only here, so code comparing
         /// against it should use this field rather than retyped text.
         /// </summary>
         public static StringAtom ErrorCodeNotFoundMessage = new StringAtom("Typer:  Error code not found."); 
         /// <summary>
         /// VirtualControlArrayName is this text, a dot and ControlArrayName, and
         /// VirtualControlArrayPrefix adds one more dot; all three are separate literals to edit
         /// together.
         /// </summary>
         public static StringAtom VirtualMarker = new StringAtom("~virtual"); 
         public static IntegerAtom FourValue = new IntegerAtom(4); 
         public static IntegerAtom ThreeValue = new IntegerAtom(3); 
         public static StringAtom IntegerTypeName = new StringAtom("Integer"); 
         public static StringAtom ShortTypeName = new StringAtom("Short"); 
         /// <summary>
         /// This is EventsMarker with a trailing dot, so "~events.X" starts with both, while
         /// "~events" itself starts only with EventsMarker.
         /// </summary>
         public static StringAtom EventsPrefix = new StringAtom("~events."); 
         /// <summary>
         /// CharCaret holds the same symbol as a CharacterAtom; the two are different atom classes
         /// with the same text.
         /// </summary>
         public static StringAtom CaretSymbol = new StringAtom("^"); 
         public static StringAtom GetPrefix = new StringAtom("Get"); 
         public static StringAtom SetPrefix = new StringAtom("Set"); 
         public static StringAtom LetPrefix = new StringAtom("Let"); 
         public static StringAtom VariantTypeName = new StringAtom("Variant"); 
         /// <summary>
         /// Single-character atoms are spread over this table; upper and lower case letters are
         /// separate fields, such as CharLowerL and CharUpperL, or CharUpperP and CharLowerP.
         /// </summary>
         public static CharacterAtom CharLowerU = new CharacterAtom('u'); 
         public static CharacterAtom CharUpperC = new CharacterAtom('C'); 
         public static CharacterAtom CharLowerL = new CharacterAtom('l'); 
         public static CharacterAtom CharUpperA = new CharacterAtom('A'); 
         public static CharacterAtom CharLowerY = new CharacterAtom('y'); 
         /// <summary>
         /// All three attribute names begin with '@', the character also held by CharAt.
         /// </summary>
         public static StringAtom ControlTypeAttribute = new StringAtom("@control_type"); 
         public static StringAtom KeyTypeAttribute = new StringAtom("@key_type"); 
         public static StringAtom ElementTypeAttribute = new StringAtom("@element_type"); 
         public static StringAtom ColorConstantsName = new StringAtom("ColorConstants"); 
         public static StringAtom OleColorTypeName = new StringAtom("stdole.OLE_COLOR"); 
         public static StringAtom MousePointerConstantsName = new StringAtom("MousePointerConstants"); 
         public static StringAtom VirtualControlArrayName = new StringAtom("~virtual.@ControlArray"); 
         /// <summary>
         /// SingleTMarker and SingleCMarker are one-letter StringAtoms, separate from the
         /// CharacterAtom CharLowerT holding the same letter.
         /// </summary>
         public static StringAtom SingleTMarker = new StringAtom("t"); 
         public static StringAtom SingleCMarker = new StringAtom("c"); 
         /// <summary>
         /// Integer atoms for -1 through 4 are scattered across the table rather than kept in
         /// order, so look them up by name, not by position.
         /// </summary>
         public static IntegerAtom TwoValue = new IntegerAtom(2); 
         public static IntegerAtom MinusOneValue = new IntegerAtom(-1); 
         public static IntegerAtom ZeroValue = new IntegerAtom(0); 
         /// <summary>
         /// Both error prefixes end with a space and AstSuffixMarker begins with one, so text
         /// joined onto them stays separated by a single space.
         /// </summary>
         public static StringAtom SkeletonErrorPrefix = new StringAtom(">>>Error correctSkeleton "); 
         public static StringAtom AstErrorPrefix = new StringAtom(">>>Error correctAst "); 
         public static StringAtom AstSuffixMarker = new StringAtom(" ~A"); 
         public static StringAtom UntranslatedStatementError = new StringAtom(">>>Error Untranslated Statement "); 
         public static StringAtom EventsMarker = new StringAtom("~events"); 
         /// <summary>
         /// The ".ast" and ".astx" extensions differ only by the final x, so a name ending in
         /// ".astx" does not end in ".ast".
         /// </summary>
         public static StringAtom SkeletonExtension = new StringAtom(".skeleton"); 
         public static StringAtom AstxExtension = new StringAtom(".astx"); 
         public static StringAtom AstExtension = new StringAtom(".ast"); 
         public static StringAtom MatchCaseDirective = new StringAtom("match-case!"); 
         public static StringAtom VirtualControlArrayPrefix = new StringAtom("~virtual.@ControlArray."); 
         public static StringAtom ControlArrayName = new StringAtom("@ControlArray"); 
         public static StringAtom VbaLibraryName = new StringAtom("VBA"); 
         public static StringAtom CollectionTypeName = new StringAtom("Collection"); 
         public static StringAtom LibrariesPrefix = new StringAtom("~.Libraries."); 
         /// <summary>
         /// This is VbaLibraryName, DotSeparator and CollectionTypeName spelled out as one literal.
         /// </summary>
         public static StringAtom VbaCollectionTypeName = new StringAtom("VBA.Collection"); 
         public static IntegerAtom OneValue = new IntegerAtom(1); 
         public static StringAtom DotSeparator = new StringAtom("."); 
         public static CharacterAtom CharAt = new CharacterAtom('@'); 
         public static CharacterAtom CharUpperP = new CharacterAtom('P'); 
         public static CharacterAtom CharLowerO = new CharacterAtom('o'); 
         public static CharacterAtom CharLowerP = new CharacterAtom('p'); 
         public static CharacterAtom CharUnderscore = new CharacterAtom('_'); 
         public static CharacterAtom CharUpperS = new CharacterAtom('S'); 
         public static CharacterAtom CharUpperG = new CharacterAtom('G'); 
         public static CharacterAtom CharLowerV = new CharacterAtom('v'); 
         public static CharacterAtom CharLowerN = new CharacterAtom('n'); 
         public static CharacterAtom CharLowerT = new CharacterAtom('t'); 
         public static CharacterAtom CharCaret = new CharacterAtom('^'); 
         public static CharacterAtom CharTilde = new CharacterAtom('~'); 
         public static CharacterAtom CharUpperL = new CharacterAtom('L'); 
         public static CharacterAtom CharLowerB = new CharacterAtom('b'); 
         public static CharacterAtom CharLowerA = new CharacterAtom('a'); 
         public static CharacterAtom CharLowerR = new CharacterAtom('r'); 
         public static CharacterAtom CharLowerI = new CharacterAtom('i'); 
         public static CharacterAtom CharLowerE = new CharacterAtom('e'); 
         public static CharacterAtom CharLowerS = new CharacterAtom('s'); 
         public static CharacterAtom CharDot = new CharacterAtom('.'); 
         /// <summary>
         /// Each "VB." name is VbNamespace, a dot and the short name that follows it, for MDIForm,
         /// Form and Control alike.
         /// </summary>
         public static StringAtom VbMdiFormTypeName = new StringAtom("VB.MDIForm"); 
         public static StringAtom MdiFormTypeName = new StringAtom("MDIForm"); 
         public static StringAtom VbFormTypeName = new StringAtom("VB.Form"); 
         public static StringAtom FormTypeName = new StringAtom("Form"); 
         public static StringAtom VbNamespace = new StringAtom("VB"); 
         public static StringAtom VbControlTypeName = new StringAtom("VB.Control"); 
         public static StringAtom ControlTypeName = new StringAtom("Control"); 
         public static IntegerAtom ThresholdValue = new IntegerAtom(350); 
         public static StringAtom EmptyString = new StringAtom(""); 
         /// <summary>
         /// Fifteen compound slots start as null and nothing in this class assigns them, so any
         /// reader must allow for null until other code stores a compound in a slot.
         /// </summary>
         public static Compound CompoundCache01 = null;
         public static Compound CompoundCache02 = null;
         public static Compound CompoundCache03 = null;
         public static Compound CompoundCache04 = null;
         public static Compound CompoundCache05 = null;
         public static Compound CompoundCache06 = null;
         public static Compound CompoundCache07 = null;
         public static Compound CompoundCache08 = null;
         public static Compound CompoundCache09 = null;
         public static Compound CompoundCache10 = null;
         public static Compound CompoundCache11 = null;
         public static Compound CompoundCache12 = null;
         public static Compound CompoundCache13 = null;
         public static Compound CompoundCache14 = null;
         public static Compound CompoundCache15 = null;
        } 
}
