/*
 * Holds a shared table of prebuilt s-expression atoms and a set of compound fields. The atoms are
 * string atoms for comparison symbols, Visual Basic statement words, multi-word phrases and fully
 * qualified type or member names, plus three integer atoms. Every field is public, static and not
 * readonly, so all code reads one shared copy, and a value any caller stores replaces it for every
 * later reader. Field initializers build the atoms when the type is initialized, which happens no
 * later than the first access to a static field, so they can be read without any setup call. The
 * twenty-four CompoundSlot fields are initialized to null and nothing in this class assigns them,
 * so a reader must either know that other code has stored a compound there or check for null.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_gmpx_dpouspm_tubut_mtq {
    using System;
    using System.Collections;
    using System.Runtime.InteropServices;


    /// <summary>
    /// The attribute covers only instance state, and the class has none. Serialization writes
    /// instance fields, not static ones, so serializing an instance records none of these atoms or
    /// slots, and deserializing one restores none of them.
    /// </summary>
    [Serializable()]
    public class VisualBasicTokens {
        /// <summary>
        /// The constructor does nothing. Every member is static, so no instance is needed to reach
        /// a field, and creating one neither resets nor copies the shared values.
        /// </summary>
        public VisualBasicTokens() {
        }
        /// <summary>
        /// The comparison symbols here and through AmpNotEqualAtom come in pairs. Each plain symbol
        /// has a twin whose text is the same symbol with a leading ampersand, for example "&gt;"
        /// with "&amp;&gt;" and "&lt;&gt;" with "&amp;&lt;&gt;". The twin of EqualAtom is
        /// AmpEqualAtom, declared after the message atom below.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GreaterThanAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(">");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AmpGreaterThanAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("&>");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LessThanAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("<");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AmpLessThanAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("&<");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GreaterOrEqualAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(">=");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AmpGreaterOrEqualAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("&>=");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LessOrEqualAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("<=");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AmpLessOrEqualAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("&<=");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NotEqualAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("<>");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AmpNotEqualAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("&<>");
        /// <summary>
        /// The text is two equal signs. It is therefore a different string from a single "=" and
        /// from "&amp;==", so an exact comparison against either of those will not match this atom.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EqualAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("==");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NetFiveAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NET_5");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SharedFilesBridgeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SharedFilesBridge");
        /// <summary>
        /// This short form and VbaTypeNameAtom, whose text is "VBA.Information.TypeName", are
        /// separate atoms. An exact comparison against one does not match the other.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TypeNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TypeName");
        /// <summary>
        /// The slots are numbered 01 to 24 with none missing, but they are scattered among the
        /// atoms and not declared in numeric order: 21 comes before 20, and 23 before 22. Find a
        /// slot by its name, not by its position in the file.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot01 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot02 = null;
        /// <summary>
        /// The message text ends in a colon and a space, so a name appended to it follows directly
        /// after the colon. The atom holds only that fixed prefix; any name is added elsewhere.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom InvalidOperationNameMessageAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("switch-conditions-to-if-condition expr received an invalid operation name: ");
        /// <summary>
        /// This is the ampersand twin of EqualAtom. Its text is "&amp;==", with two equal signs
        /// after the ampersand.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AmpEqualAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("&==");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SwitchVarAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("switchVar");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SelectCaseAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Select Case");
        /// <summary>
        /// Its text "Default" is capitalized, while DefaultKeywordAtom holds lowercase "default". A
        /// case-sensitive comparison tells the two apart; a case-insensitive one does not.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DefaultCaseAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Default");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MsComctlLibAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MSComctlLib");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom KeyAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Key");
        /// <summary>
        /// "Case" and "If" are single words. "Select Case" above and the error-handling phrases
        /// below keep their inner spaces as part of the value.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CaseAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Case");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot03 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IfAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("If");
        /// <summary>
        /// "Resume" is a prefix of "Resume Next", and "Resume Next" is a suffix of "On Error Resume
        /// Next". A test by prefix, suffix or containment can therefore match more than one of
        /// these three atoms, while an exact comparison matches only one.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ResumeNextAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Resume Next");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ResumeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Resume");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OnErrorResumeNextAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("On Error Resume Next");
        /// <summary>
        /// This value and OnErrorToTryCatchAtom are capitalized multi-word phrases, not single
        /// keywords. Their spaces and capitals are part of the text, so a comparison must reproduce
        /// them exactly.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CommentErrorHandlingAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Comment Remaining Error Handling Statements");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OnErrorToTryCatchAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("On Error To Try Catch Rule");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot04 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot05 = null;
        /// <summary>
        /// This "0" is a string atom. It is distinct from ZeroIntegerAtom further down, which wraps
        /// the long value 0, so the two are atoms of different types even though they print alike.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ZeroStringAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("0");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot06 = null;
        /// <summary>
        /// The text spells the last word "Goto", with a lowercase t. The phrases "Remove Goto In
        /// If" and "Goto to Do While True" that follow use the same spelling.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OnErrorGotoAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("On Error Goto");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RemoveGotoInIfAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Remove Goto In If");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GotoToDoWhileAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Goto to Do While True");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BlockAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("block");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GotoAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Goto");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot07 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot08 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ReturnAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Return");
        /// <summary>
        /// Three spellings of the same statement are kept as separate atoms: "Go Sub" with a space,
        /// "GoSub" and "Gosub". They differ in spacing and case, so any exact comparison treats
        /// each as its own value.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GoSubSpacedAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Go Sub");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GoSubAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GoSub");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GosubLowerAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Gosub");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot09 = null;
        /// <summary>
        /// "Stop" stands alone, while each exit form below is held as one atom whose text includes
        /// the space, such as "Exit Sub" and "Exit For". A single atom therefore covers the whole
        /// two-word statement.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StopAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Stop");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ExitSubAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Exit Sub");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot10 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ExitFunctionAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Exit Function");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot11 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ExitDoAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Exit Do");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ExitForAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Exit For");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot12 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot13 = null;
        /// <summary>
        /// The value is the fully qualified member name, namespace path included. The short name
        /// alone would not equal this text.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IsNothingNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.VisualBasic.Information.IsNothing");
        /// <summary>
        /// The three request names share the prefix "ASPTypeLibrary.Request." and differ only in
        /// the last member. The cookie interface atoms further down share the shorter prefix
        /// "ASPTypeLibrary.I".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RequestServerVariablesAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ASPTypeLibrary.Request.ServerVariables");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RequestQueryStringAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ASPTypeLibrary.Request.QueryString");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RequestFormAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ASPTypeLibrary.Request.Form");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LengthAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Length");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ControlArrayAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("@ControlArray");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot14 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ControlArrayIteratorAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("controlArrayIterator");
        /// <summary>
        /// The text is the single letter "i".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IndexVariableAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("i");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot15 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot16 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot17 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DefaultKeywordAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("default");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CTypeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CType");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IteratorAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Iterator");
        /// <summary>
        /// The L suffix makes the argument a long literal. This atom and the two at the end holding
        /// 0 and 1 are the only integer atoms in the class; every other atom here is a string atom.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom NegativeOneAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(-1L);
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ControlAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Control");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbaCollectionAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VBA.Collection");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot18 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot19 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ValuesAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Values");
        /// <summary>
        /// "VB.Form" and "VB.MDIForm" are separate qualified names. A check against one of them
        /// does not cover the other.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbFormAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VB.Form");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbMdiFormAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VB.MDIForm");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ParentAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Parent");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot21 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ControlsAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Controls");
        /// <summary>
        /// This is plain text, not a type reference. The file's using directive for
        /// System.Collections has no effect on it, so the full name is spelled out.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EnumerableTypeNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Collections.IEnumerable");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot20 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot23 = null;
        /// <summary>
        /// The write and read interfaces are held as two separate names. Code that must cover both
        /// has to compare against each atom.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom WriteCookieInterfaceAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ASPTypeLibrary.IWriteCookie");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ReadCookieInterfaceAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ASPTypeLibrary.IReadCookie");
        /// <summary>
        /// "For Each" keeps its inner space, unlike VarInForEachAtom and ForToForEachAtom, which
        /// are joined single words.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ForEachAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("For Each");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot22 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StepAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Step");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VarInForEachAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VarInForEach");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EndAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("End");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StartAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Start");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LenAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Len");
        /// <summary>
        /// These are joined words with no spaces, unlike the spaced multi-word phrases earlier in
        /// the class.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ForToForEachAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ForToForEach");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NotUsedVariableAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NotUsedVariable");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot24 = null;
        /// <summary>
        /// "_item" and "item" differ only by the leading underscore, so they compare as different
        /// strings.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UnderscoreItemAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("_item");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ItemAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("item");
        /// <summary>
        /// "UBound" and "LBound" are separate atoms, as are "Len" and "Length" above. A shorter
        /// name that is a prefix of a longer one still does not equal it.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UBoundAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UBound");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LBoundAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LBound");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VarInForAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VarInFor");
        /// <summary>
        /// The text is lowercase "sub". It is not the same string as the "Sub" inside the "Exit
        /// Sub" atom.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SubAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("sub");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MidAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Mid");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VarAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Var");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TempForAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("tempFor");
        /// <summary>
        /// Together with NegativeOneAtom, these give integer atoms for -1, 0 and 1, each built from
        /// a long literal.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom ZeroIntegerAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(0L);
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom OneIntegerAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(1L);
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UsingAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Using");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DoAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Do");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UntilAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Until");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom WhileAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("While");
        /// <summary>
        /// The text is lowercase and hyphenated and ends in an exclamation mark, all of which are
        /// part of the value.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MatchCaseAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("match-case!");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbaTypeNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VBA.Information.TypeName");
        /// <summary>
        /// The leading tilde and the lowercase u are part of the text. This atom therefore differs
        /// from TypedAtom, "Typed", in both its prefix and its case.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UnresolvedTypedAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("~unresolvedTyped");
        /// <summary>
        /// Lowercase "var" here and capitalized "Var" in VarAtom are distinct values under a
        /// case-sensitive comparison.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VarKeywordAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("var");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TypedAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Typed");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BlankPlaceholderAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("");
    }
}
