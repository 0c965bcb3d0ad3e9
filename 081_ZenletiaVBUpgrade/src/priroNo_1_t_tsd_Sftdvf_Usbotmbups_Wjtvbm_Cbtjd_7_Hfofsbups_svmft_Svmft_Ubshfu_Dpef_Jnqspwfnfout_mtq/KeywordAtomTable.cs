/*
 * Holds a fixed set of prebuilt s-expression atoms (string, character and integer) and Compound
 * slots as public static fields, so that other code can share one instance of each value instead
 * of constructing it again. Static field initializers run once, before the class is first used,
 * and every caller then sees the same objects. The Compound fields start as null and nothing in
 * this class assigns them. Because the fields are neither readonly nor const, any code can replace
 * a shared atom, and that change is seen everywhere.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_svmft_Svmft_Ubshfu_Dpef_Jnqspwfnfout_mtq
{
	/// <summary>
	/// Runtime serializers write instance fields only, and this class declares none. Serializing an
	/// instance therefore carries none of the atoms below.
	/// </summary>
	[Serializable()]
	public class KeywordAtomTable
	{
				
        /// <summary>
        /// Each StringAtom is created once with the exact text shown, including any dots, tildes or
        /// spaces. Code that compares against these values depends on that exact spelling.
        /// </summary>
        public static StringAtom DynamicKeyword = new StringAtom("dynamic");
        public static StringAtom LengthMember = new StringAtom("Length");
        public static StringAtom EndsWithMethod = new StringAtom("EndsWith");
        /// <summary>
        /// These Compound slots start as null and are not filled here. Code that reads one must
        /// handle null until something else has assigned it.
        /// </summary>
        public static Compound CachedCompound1 = null;
        public static StringAtom MathMinName = new StringAtom("Math.Min");
        public static StringAtom SubstringMethod = new StringAtom("Substring");
        public static StringAtom OrdinalComparison = new StringAtom("StringComparison.Ordinal");
        public static Compound CachedCompound2 = null;
        public static StringAtom StartsWithMethod = new StringAtom("StartsWith");
        public static Compound CachedCompound3 = null;
        /// <summary>
        /// The three names below differ only by the "tmp_" prefix and by the casing of the method
        /// name, so two of them are easy to mix up when editing.
        /// </summary>
        public static StringAtom TmpIsInitializingComponent = new StringAtom("tmp_isInitializingComponent");
        public static StringAtom InitializeComponentMethod = new StringAtom("InitializeComponent");
        public static StringAtom IsInitializingComponent = new StringAtom("isInitializingComponent");
        public static Compound CachedCompound4 = null;
        public static Compound CachedCompound5 = null;
        public static StringAtom NewMethod = new StringAtom("New");
        /// <summary>
        /// The "~" inside these four names is part of the atom text as written. The X and Y pairs
        /// differ only in their last letter.
        /// </summary>
        public static StringAtom PixelsToTwipsX = new StringAtom("VB~PixelsToTwipsX");
        public static StringAtom TwipsToPixelsX = new StringAtom("VB~TwipsToPixelsX");
        public static Compound CachedCompound6 = null;
        public static StringAtom PixelsToTwipsY = new StringAtom("VB~PixelsToTwipsY");
        public static StringAtom TwipsToPixelsY = new StringAtom("VB~TwipsToPixelsY");
        public static Compound CachedCompound7 = null;
        public static StringAtom SystemArrayType = new StringAtom("System.Array");
        public static StringAtom CreateArrayInstance = new StringAtom("Array.CreateInstance");
        public static Compound CachedCompound8 = null;
        public static Compound CachedCompound9 = null;
        public static StringAtom ToInt32Method = new StringAtom("ToInt32");
        public static StringAtom IntPtrType = new StringAtom("IntPtr");
        /// <summary>
        /// CharacterAtom values each wrap one character. Case matters, so 't' and 'T' are two
        /// separate atoms.
        /// </summary>
        public static CharacterAtom CharTwo = new CharacterAtom('2');
        public static CharacterAtom CharThree = new CharacterAtom('3');
        public static CharacterAtom CharT = new CharacterAtom('t');
        public static CharacterAtom CharN = new CharacterAtom('n');
        public static CharacterAtom CharI = new CharacterAtom('I');
        public static CharacterAtom CharO = new CharacterAtom('o');
        public static CharacterAtom CharUpperT = new CharacterAtom('T');
        public static CharacterAtom CharDot = new CharacterAtom('.');
        public static StringAtom ClearMethod = new StringAtom("Clear");
        public static Compound CachedCompound10 = null;
        public static StringAtom NumberMember = new StringAtom("Number");
        /// <summary>
        /// Integer atoms are built from long literals (the L suffix). The name of each field
        /// repeats its number, so a renamed constant must keep both in step.
        /// </summary>
        public static IntegerAtom ErrorCode2065 = new IntegerAtom(2065L);
        public static StringAtom PropertyKeyword = new StringAtom("property");
        public static StringAtom ErrObjectMember = new StringAtom("ErrObject");
        public static IntegerAtom ErrorCode2064 = new IntegerAtom(2064L);
        /// <summary>
        /// The stored text is "excep", not a full word. Matching against it compares only these
        /// five characters.
        /// </summary>
        public static StringAtom ExceptionKeyword = new StringAtom("excep");
        public static Compound CachedCompound11 = null;
        public static Compound CachedCompound12 = null;
        public static StringAtom SetSourceMethod = new StringAtom("setSource");
        public static StringAtom GetSourceMethod = new StringAtom("getSource");
        public static Compound CachedCompound13 = null;
        public static StringAtom ErrDescriptionExpression = new StringAtom("Information.Err().Description");
        public static Compound CachedCompound14 = null;
        public static StringAtom MessageMember = new StringAtom("Message");
        public static StringAtom DescriptionMember = new StringAtom("Description");
        public static StringAtom SourceMember = new StringAtom("Source");
        public static StringAtom RaiseMethod = new StringAtom("Raise");
        public static StringAtom ErrExpression = new StringAtom("Information.Err");
        public static StringAtom ToStringMethod = new StringAtom("ToString");
        public static Compound CachedCompound15 = null;
        /// <summary>
        /// The separator is a comma followed by one space. Dropping the space changes the joined
        /// output.
        /// </summary>
        public static StringAtom ListSeparator = new StringAtom(", ");
        public static IntegerAtom ErrorCode438 = new IntegerAtom(438L);
        public static StringAtom MissingMemberExceptionType = new StringAtom("System.MissingMemberException");
        public static IntegerAtom ErrorCode99 = new IntegerAtom(99L);
        public static StringAtom SystemExceptionType = new StringAtom("System.SystemException");
        public static IntegerAtom ErrorCode11 = new IntegerAtom(11L);
        public static StringAtom DivideByZeroExceptionType = new StringAtom("System.DivideByZeroException");
        public static StringAtom ExceptionType = new StringAtom("System.Exception");
        public static StringAtom DirectoryFileAttribute = new StringAtom("FileAttribute.Directory");
        public static StringAtom FileSystemDirExpression = new StringAtom("FileSystem.Dir");
        public static StringAtom DirFunction = new StringAtom("Dir");
        public static Compound CachedCompound16 = null;
        public static StringAtom DirectoryExistsMethod = new StringAtom("System.IO.Directory.Exists");
        /// <summary>
        /// Shared atoms for minus one, one and zero. They are fields, so a reassignment elsewhere
        /// would change every use.
        /// </summary>
        public static IntegerAtom MinusOneValue = new IntegerAtom(-1L);
        public static IntegerAtom OneValue = new IntegerAtom(1L);
        public static IntegerAtom ZeroValue = new IntegerAtom(0L);
        /// <summary>
        /// The message prefix ends with a colon and a space, so text appended right after it reads
        /// as separated.
        /// </summary>
        public static StringAtom ReceivedLiteralMessagePrefix = new StringAtom("get-literal-expressions received: ");
        public static StringAtom MatchCaseMarker = new StringAtom("match-case!");
        public static StringAtom EmptyString = new StringAtom("");
        /// <summary>
        /// The constructor does no work, because all of the state above is static and is set up by
        /// the field initializers.
        /// </summary>
        public KeywordAtomTable()
        {

		}
	}

}
