/*
 * Holds a fixed pool of prebuilt character, string and integer atoms, plus twenty-six compound
 * slots, all as public static fields, so other code can reuse one shared instance of each value
 * instead of building a new atom every time. The atoms are created once, when the type is first
 * initialized, and the static field initializers run in the order they are written here. Nothing
 * in this class reads or writes the fields after that. The compound slots start out null and
 * change only if other code assigns them. Because every field is public and writable, replacing
 * one changes what every later reader sees.
 */
using System;using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_svmft_usbotgpsnbujpot0_mtq {
    /// <summary>
    /// A set of shared atoms and compounds.
    /// </summary>
    [Serializable()]
    public partial class CompoundCache
    {
        /// <summary>
        /// Each character atom wraps a single char, and case matters, so this lowercase 's' and
        /// UpperSChar further down are separate atoms.
        /// </summary>
        public static CharacterAtom LowerSChar = new CharacterAtom('s');
        public static CharacterAtom UpperUChar = new CharacterAtom('U');
        public static CharacterAtom UpperFChar = new CharacterAtom('F');
        public static CharacterAtom UpperEChar = new CharacterAtom('E');
        public static CharacterAtom UnderscoreChar = new CharacterAtom('_');
        public static CharacterAtom UpperGChar = new CharacterAtom('G');
        public static CharacterAtom UpperRChar = new CharacterAtom('R');
        public static CharacterAtom UpperAChar = new CharacterAtom('A');
        public static CharacterAtom UpperTChar = new CharacterAtom('T');
        public static CharacterAtom UpperIChar = new CharacterAtom('I');
        public static CharacterAtom UpperOChar = new CharacterAtom('O');
        public static CharacterAtom UpperNChar = new CharacterAtom('N');
        /// <summary>
        /// A character atom for a lone apostrophe, which differs in type from ApostropheString
        /// below even though that field holds the same text.
        /// </summary>
        public static CharacterAtom ApostropheChar = new CharacterAtom('\'');
        /// <summary>
        /// Each string atom keeps its text exactly as written, dots and case included, so
        /// "Convert.ToInt16" below is one atom and not two names joined later.
        /// </summary>
        public static StringAtom CTypeString = new StringAtom("CType");
        public static StringAtom ConvertToInt16String = new StringAtom("Convert.ToInt16");
        public static StringAtom ConvertToUInt16String = new StringAtom("Convert.ToUInt16");
        public static StringAtom ConvertToUInt32String = new StringAtom("Convert.ToUInt32");
        public static StringAtom CIntString = new StringAtom("CInt");
        /// <summary>
        /// The long literal 2147483647 is the same number as Int32.MaxValue, the largest 32-bit
        /// signed integer.
        /// </summary>
        public static IntegerAtom IntMaxValue = new IntegerAtom(2147483647L);
        /// <summary>
        /// The message text ends in a colon and a space, so anything appended straight after it
        /// reads as a separate word.
        /// </summary>
        public static StringAtom UnexpectedStructureMessage = new StringAtom("Unexpected structure received in make-%structure-public: ");
        public static StringAtom ColorTranslatorFromOleString = new StringAtom("ColorTranslator.FromOLE");
        public static StringAtom ColorTranslatorToOleString = new StringAtom("ColorTranslator.ToOLE");
        /// <summary>
        /// The C# literal "\\'" yields two characters, a backslash followed by an apostrophe, while
        /// ApostropheString on the next line holds only the apostrophe.
        /// </summary>
        public static StringAtom EscapedApostropheString = new StringAtom("\\'");
        public static StringAtom ApostropheString = new StringAtom("'");
        public static StringAtom ConvertToInt32String = new StringAtom("Convert.ToInt32");
        public static StringAtom LengthString = new StringAtom("Length");
        public static StringAtom MathMinString = new StringAtom("Math.Min");
        public static StringAtom SubstringString = new StringAtom("Substring");
        /// <summary>
        /// The fully qualified type name is kept as one string atom with its dots, not split into
        /// namespace parts.
        /// </summary>
        public static StringAtom UserControlTypeString = new StringAtom("System.Windows.Forms.UserControl");
        public static StringAtom ParentString = new StringAtom("Parent");
        public static StringAtom IUnknownString = new StringAtom("IUnknown");
        public static StringAtom IEnumVariantString = new StringAtom("IEnumVARIANT");
        public static StringAtom UnderscoreIDispatchString = new StringAtom("_IDispatch");
        public static StringAtom IDispatchString = new StringAtom("IDispatch");
        public static StringAtom StdoleString = new StringAtom("stdole");
        public static StringAtom LetString = new StringAtom("let");
        public static StringAtom CouldNotLoadAssemblyMessage = new StringAtom("Could not load assembly");
        /// <summary>
        /// The text starts with a dot, so appending it to a name such as "Form1" gives
        /// "Form1.mainclass".
        /// </summary>
        public static StringAtom MainClassSuffixString = new StringAtom(".mainclass");
        /// <summary>
        /// MinusOne, and Zero and One further down, are integer atoms built from long literals,
        /// like every other integer field here.
        /// </summary>
        public static IntegerAtom MinusOne = new IntegerAtom(-1L);
        public static StringAtom DefInstanceString = new StringAtom("DefInstance");
        public static StringAtom ControlsString = new StringAtom("Controls");
        public static CharacterAtom LowerNChar = new CharacterAtom('n');
        public static StringAtom ControlString = new StringAtom("Control");
        public static CharacterAtom UpperSChar = new CharacterAtom('S');
        public static CharacterAtom LowerCChar = new CharacterAtom('c');
        public static CharacterAtom LowerIChar = new CharacterAtom('i');
        public static CharacterAtom LowerPChar = new CharacterAtom('p');
        public static CharacterAtom UpperCChar = new CharacterAtom('C');
        public static CharacterAtom LowerOChar = new CharacterAtom('o');
        public static CharacterAtom LowerDChar = new CharacterAtom('d');
        public static CharacterAtom LowerEChar = new CharacterAtom('e');
        public static CharacterAtom ColonChar = new CharacterAtom(':');
        public static CharacterAtom GreaterThanChar = new CharacterAtom('>');
        public static CharacterAtom LessThanChar = new CharacterAtom('<');
        public static CharacterAtom DollarChar = new CharacterAtom('$');
        public static CharacterAtom AtChar = new CharacterAtom('@');
        public static CharacterAtom UpperHChar = new CharacterAtom('H');
        public static CharacterAtom LowerTChar = new CharacterAtom('t');
        public static CharacterAtom LowerMChar = new CharacterAtom('m');
        public static CharacterAtom LowerLChar = new CharacterAtom('l');
        public static CharacterAtom HashChar = new CharacterAtom('#');
        public static CharacterAtom UpperMChar = new CharacterAtom('M');
        public static CharacterAtom LowerAChar = new CharacterAtom('a');
        public static CharacterAtom LowerRChar = new CharacterAtom('r');
        public static CharacterAtom LowerKChar = new CharacterAtom('k');
        public static IntegerAtom Zero = new IntegerAtom(0L);
        public static StringAtom BrowsableString = new StringAtom("Browsable");
        public static StringAtom InitializeComponentString = new StringAtom("InitializeComponent");
        public static IntegerAtom One = new IntegerAtom(1L);
        /// <summary>
        /// The text begins with an underscore, so appending it to "Widget" gives "Widget_NET".
        /// </summary>
        public static StringAtom NetSuffixString = new StringAtom("_NET");
        public static StringAtom ProgIdString = new StringAtom("ProgId");
        public static StringAtom InteropServicesString = new StringAtom("InteropServices");
        public static StringAtom RuntimeString = new StringAtom("Runtime");
        public static StringAtom SystemString = new StringAtom("System");
        public static StringAtom DotString = new StringAtom(".");
        public static StringAtom UnderscoreString = new StringAtom("_");
        /// <summary>
        /// The dotted call name stays a single string atom, so "GC.SuppressFinalize" is never split
        /// into a type part and a method part.
        /// </summary>
        public static StringAtom GCSuppressFinalizeString = new StringAtom("GC.SuppressFinalize");
        public static StringAtom DisposingString = new StringAtom("disposing");
        public static StringAtom DisposeString = new StringAtom("Dispose");
        public static StringAtom IDisposableString = new StringAtom("IDisposable");
        /// <summary>
        /// This text is ClassTerminateString with "_Renamed" added at the end.
        /// ClassInitializeRenamedString and ClassInitializeString below are paired the same way.
        /// </summary>
        public static StringAtom ClassTerminateRenamedString = new StringAtom("Class_Terminate_Renamed");
        public static StringAtom ClassTerminateString = new StringAtom("Class_Terminate");
        public static CharacterAtom TildeChar = new CharacterAtom('~');
        public static StringAtom MatchCaseString = new StringAtom("match-case!");
        public static StringAtom NewString = new StringAtom("New");
        public static StringAtom ClassInitializeRenamedString = new StringAtom("Class_Initialize_Renamed");
        public static StringAtom ClassInitializeString = new StringAtom("Class_Initialize");
        public static IntegerAtom Value1047 = new IntegerAtom(1047L);
        /// <summary>
        /// A string atom of length zero. Like every field here, it is created once and shared.
        /// </summary>
        public static StringAtom EmptyString = new StringAtom("");
        /// <summary>
        /// The twenty-six compound slots, CachedCompound01 through CachedCompound26, are
        /// initialized to null and nothing in this class fills them, so any reader must check for
        /// null before using one. Because they are static, a value stored in any slot is seen by
        /// all code that uses this type.
        /// </summary>
        public static Compound CachedCompound01 = null;
        public static Compound CachedCompound02 = null;
        public static Compound CachedCompound03 = null;
        public static Compound CachedCompound04 = null;
        public static Compound CachedCompound05 = null;
        public static Compound CachedCompound06 = null;
        public static Compound CachedCompound07 = null;
        public static Compound CachedCompound08 = null;
        public static Compound CachedCompound09 = null;
        public static Compound CachedCompound10 = null;
        public static Compound CachedCompound11 = null;
        public static Compound CachedCompound12 = null;
        public static Compound CachedCompound13 = null;
        public static Compound CachedCompound14 = null;
        public static Compound CachedCompound15 = null;
        public static Compound CachedCompound16 = null;
        public static Compound CachedCompound17 = null;
        public static Compound CachedCompound18 = null;
        public static Compound CachedCompound19 = null;
        public static Compound CachedCompound20 = null;
        public static Compound CachedCompound21 = null;
        public static Compound CachedCompound22 = null;
        public static Compound CachedCompound23 = null;
        public static Compound CachedCompound24 = null;
        public static Compound CachedCompound25 = null;
        /// <summary>
        /// This is the last slot. The [Serializable] attribute on the class does not cover static
        /// fields, so serializing an instance of CompoundCache stores none of these atoms or
        /// compounds.
        /// </summary>
        public static Compound CachedCompound26 = null;
    }
}
