#pragma warning disable 108
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_njtd_gvodujpot_mtq
{
    /// <summary>
    /// Runtime serialization of a type marked Serializable covers instance fields only. This class
    /// declares none, so a serialized instance carries none of the static values below.
    /// </summary>
    [global::System.Serializable]
    public class UpgradeConstants
    {
        /// <summary>
        /// The constructor does nothing. Every member is static, so an instance holds no state, and
        /// the fields are reached through the class name rather than through an object.
        /// </summary>
        public UpgradeConstants() { }

        /// <summary>
        /// Each string is wrapped once here as a StringAtom, and the text inside is kept exactly as
        /// written, including the leading "@- " here and the "&gt;&gt;&gt;" prefixes further down.
        /// </summary>
        public static StringAtom StubImageHeader = new StringAtom("@- VBUC image global-interfaces-fill-shared-types");
        /// <summary>
        /// These are verbatim strings, so the backslashes are literal characters.
        /// StubProjectFilePath below begins with this same folder text and then adds the project
        /// file name.
        /// </summary>
        public static StringAtom StubFolderPath = new StringAtom(@"\UpgradeStubs\");
        public static StringAtom SolutionFileKey = new StringAtom("SolutionFile");
        /// <summary>
        /// This and the next two messages share the "&gt;&gt;&gt;" prefix and differ only in what
        /// failed: merging enums, merging classes or loading stub files.
        /// </summary>
        public static StringAtom EnumMergeErrorMessage = new StringAtom(">>>Error Merging Stub enums");
        public static StringAtom ClassMergeErrorMessage = new StringAtom(">>>Error Merging Stub classes");
        public static StringAtom StubLoadErrorMessage = new StringAtom(">>>Error Loading Stub files");
        public static StringAtom StubProjectFilePath = new StringAtom(@"\UpgradeStubs\UpgradeStubs.pv");
        public static StringAtom NoneKeyword = new StringAtom("None");
        public static StringAtom LetKeyword = new StringAtom("let");
        /// <summary>
        /// These two bounds equal the limits of a 32-bit signed int (2147483647 and -2147483648),
        /// but they are passed to IntegerAtom as long literals, as the L suffix shows.
        /// </summary>
        public static IntegerAtom MaxIntegerValue = new IntegerAtom(2147483647L);
        public static IntegerAtom MinIntegerValue = new IntegerAtom(-2147483648L);
        public static StringAtom VbObjectAttribute = new StringAtom("VB_Object");
        public static StringAtom NullKeyword = new StringAtom("null");
        public static StringAtom NothingKeyword = new StringAtom("Nothing");
        public static StringAtom VbControlExtenderTypeName = new StringAtom("VB.VBControlExtender");
        public static StringAtom ArgPrefix = new StringAtom("_Arg");
        /// <summary>
        /// Single characters are wrapped as CharacterAtom, a separate atom type from StringAtom.
        /// DotSeparator and DotCharacter further down hold the same character both ways.
        /// </summary>
        public static CharacterAtom DollarChar = new CharacterAtom('$');
        public static StringAtom UpgradeStubsSuffix = new StringAtom(".UpgradeStubs");
        public static CharacterAtom TildeChar = new CharacterAtom('~');
        /// <summary>
        /// Each letter gets its own field and its own atom instance, created once at class
        /// initialization and shared by every reader afterwards.
        /// </summary>
        public static CharacterAtom CharLowerV = new CharacterAtom('v');
        public static CharacterAtom CharLowerI = new CharacterAtom('i');
        public static CharacterAtom CharLowerR = new CharacterAtom('r');
        public static CharacterAtom CharLowerT = new CharacterAtom('t');
        public static CharacterAtom CharLowerU = new CharacterAtom('u');
        public static CharacterAtom CharLowerA = new CharacterAtom('a');
        public static CharacterAtom CharLowerL = new CharacterAtom('l');
        public static CharacterAtom AtChar = new CharacterAtom('@');
        public static CharacterAtom UnderscoreChar = new CharacterAtom('_');
        public static CharacterAtom CharUpperB = new CharacterAtom('B');
        public static CharacterAtom CharUpperV = new CharacterAtom('V');
        public static StringAtom AmbiguousScalarSuffix = new StringAtom("_AmbiguosScalar");
        /// <summary>
        /// "Object" and "object" differ only in letter case and are stored as two separate atoms.
        /// The same holds for the three control names spelled with vb, VB and Vb further down.
        /// </summary>
        public static StringAtom ObjectTypeName = new StringAtom("Object");
        public static StringAtom ObjectKeyword = new StringAtom("object");
        /// <summary>
        /// Attribute names come in families: a base name plus variants with an X, x or number
        /// suffix, for example VB_Shape with VB_ShapeX1 to VB_ShapeX3. Each variant is its own
        /// atom, and every spelling is stored exactly as written.
        /// </summary>
        public static StringAtom VbDataXAttribute = new StringAtom("VB_DataX");
        public static StringAtom VbDataAttribute = new StringAtom("VB_Data");
        public static StringAtom VbOptionButtonXAttribute = new StringAtom("VB_OptionButtonX");
        public static StringAtom VbOptionButtonAttribute = new StringAtom("VB_OptionButton");
        public static StringAtom VbCheckBoxXAttribute = new StringAtom("VB_CheckBoxx");
        public static StringAtom VbCheckBoxAttribute = new StringAtom("VB_CheckBox");
        public static StringAtom VbTextBoxXAttribute = new StringAtom("VB_TextBoxx");
        public static StringAtom VbTextBoxAttribute = new StringAtom("VB_TextBox");
        public static StringAtom VbShapeX3Attribute = new StringAtom("VB_ShapeX3");
        public static StringAtom VbShapeX2Attribute = new StringAtom("VB_ShapeX2");
        public static StringAtom VbShapeX1Attribute = new StringAtom("VB_ShapeX1");
        public static StringAtom VbShapeAttribute = new StringAtom("VB_Shape");
        public static StringAtom VbListBox2Attribute = new StringAtom("VB_ListBox2");
        public static StringAtom VbListBox1Attribute = new StringAtom("VB_ListBox1");
        public static StringAtom VbListBoxAttribute = new StringAtom("VB_ListBox");
        public static StringAtom VbLineXAttribute = new StringAtom("VB_Linex");
        public static StringAtom VbLineAttribute = new StringAtom("VB_Line");
        public static StringAtom VbFrameX2Attribute = new StringAtom("VB_FrameX2");
        public static StringAtom VbFrameX1Attribute = new StringAtom("VB_FrameX1");
        public static StringAtom VbFrameAttribute = new StringAtom("VB_Frame");
        public static StringAtom VbPictureBox1Attribute = new StringAtom("VB_PictureBox1");
        public static StringAtom VbPictureBoxAttribute = new StringAtom("VB_PictureBox");
        public static StringAtom VbControlExtenderAttribute = new StringAtom("VB_VBControlExtender");
        public static StringAtom VbControlAttribute = new StringAtom("VB_Control");
        public static StringAtom IndexName = new StringAtom("index");
        public static StringAtom GetEnumeratorSuffix = new StringAtom(".GetEnumerator");
        public static StringAtom EnumeratorTypeName = new StringAtom("System.Collections.IEnumerator");
        public static StringAtom GetEnumeratorName = new StringAtom("GetEnumerator");
        public static StringAtom InterfacePrefix = new StringAtom(".I");
        public static StringAtom WinFormsControlTypeName = new StringAtom("System.Windows.Forms.Control");
        public static StringAtom TypeNameKey = new StringAtom("TypeName");
        /// <summary>
        /// Three spellings of the control name exist: "vb.Control" here, "VB.Control" next and
        /// "Vb.Control" at VbControlMixedName. Whether callers treat them as equal depends on how
        /// they compare text; the atoms themselves don't decide that.
        /// </summary>
        public static StringAtom VbControlLowerName = new StringAtom("vb.Control");
        public static StringAtom VbControlTypeName = new StringAtom("VB.Control");
        public static StringAtom VbComponentName = new StringAtom("vb.Component");
        public static StringAtom ExtensionAttributeTypeName = new StringAtom("System.Runtime.CompilerServices.Extension");
        public static StringAtom InstanceKeyword = new StringAtom("instance");
        /// <summary>
        /// This holds the twelve-character text String.Empty, which is a name, not an empty value.
        /// </summary>
        public static StringAtom EmptyStringText = new StringAtom("String.Empty");
        public static StringAtom MousePointerConstantsName = new StringAtom("MousePointerConstants");
        public static StringAtom TabDlgMousePointerConstantsName = new StringAtom("TabDlg.MousePointerConstants");
        public static StringAtom DefaultKeyword = new StringAtom("default");
        /// <summary>
        /// This is the string form of the dot. DotCharacter near the end holds the same character
        /// as a CharacterAtom.
        /// </summary>
        public static StringAtom DotSeparator = new StringAtom(".");
        public static StringAtom EnumName = new StringAtom("Enum");
        public static StringAtom UpgradeStubsName = new StringAtom("UpgradeStubs");
        public static StringAtom VbControlMixedName = new StringAtom("Vb.Control");
        public static StringAtom SetKeyword = new StringAtom("set");
        public static StringAtom MatchCaseKeyword = new StringAtom("match-case!");
        public static StringAtom GetKeyword = new StringAtom("get");
        /// <summary>
        /// The small integers -1, 0 and 1 are spread through the list: NegativeOneInteger here, and
        /// ZeroInteger and OneInteger below. Each is created once and shared.
        /// </summary>
        public static IntegerAtom NegativeOneInteger = new IntegerAtom(-1L);
        public static StringAtom VbaDateTimeName = new StringAtom("VBA_DateTime");
        public static StringAtom VbGlobalAttribute = new StringAtom("VB_Global");
        public static StringAtom AppName = new StringAtom("App");
        public static StringAtom GlobalName = new StringAtom("Global");
        public static StringAtom VbName = new StringAtom("VB");
        public static StringAtom NotifyNotUpgradedElementName = new StringAtom("NotifyNotUpgradedElement");
        public static StringAtom NotUpgradedHelperName = new StringAtom("NotUpgradedHelper");
        public static StringAtom RdoErrorsName = new StringAtom("RDO_rdoErrors");
        /// <summary>
        /// This contains the same "~A" text that TildeAFormat holds on its own, placed after the
        /// word Percentage.
        /// </summary>
        public static StringAtom PercentageProgressFormat = new StringAtom("Percentage ~A");
        public static StringAtom UpgradeCancelledMessage = new StringAtom("Upgrade cancelled");
        public static IntegerAtom ZeroInteger = new IntegerAtom(0L);
        public static StringAtom UnderscoreAtSuffix = new StringAtom("_@");
        public static IntegerAtom OneInteger = new IntegerAtom(1L);
        public static StringAtom TextRtfSuffix = new StringAtom(".TextRTF");
        public static StringAtom GetStringName = new StringAtom("GetString");
        public static StringAtom ResourcesName = new StringAtom("resources");
        public static StringAtom RtfName = new StringAtom("Rtf");
        public static StringAtom ConvertToUInt32Name = new StringAtom("System.Convert.ToUInt32");
        public static StringAtom TildeAFormat = new StringAtom("~A");
        public static CharacterAtom DotCharacter = new CharacterAtom('.');
        /// <summary>
        /// This is the last of the atoms. Like the rest, it is a public static field that any code
        /// can reassign.
        /// </summary>
        public static StringAtom EmptyString = new StringAtom("");

        /// <summary>
        /// The 26 compound slots all start as null, and nothing in this class assigns them, so a
        /// reader gets null unless other code stores a Compound. Because the slots are static and
        /// writable, any value stored is seen by every reader.
        /// </summary>
        public static Compound CompoundSlot01 = null;
        public static Compound CompoundSlot02 = null;
        public static Compound CompoundSlot03 = null;
        public static Compound CompoundSlot04 = null;
        public static Compound CompoundSlot05 = null;
        public static Compound CompoundSlot06 = null;
        public static Compound CompoundSlot07 = null;
        public static Compound CompoundSlot08 = null;
        public static Compound CompoundSlot09 = null;
        public static Compound CompoundSlot10 = null;
        public static Compound CompoundSlot11 = null;
        public static Compound CompoundSlot12 = null;
        public static Compound CompoundSlot13 = null;
        public static Compound CompoundSlot14 = null;
        public static Compound CompoundSlot15 = null;
        public static Compound CompoundSlot16 = null;
        public static Compound CompoundSlot17 = null;
        public static Compound CompoundSlot18 = null;
        public static Compound CompoundSlot19 = null;
        public static Compound CompoundSlot20 = null;
        public static Compound CompoundSlot21 = null;
        public static Compound CompoundSlot22 = null;
        public static Compound CompoundSlot23 = null;
        public static Compound CompoundSlot24 = null;
        public static Compound CompoundSlot25 = null;
        public static Compound CompoundSlot26 = null;

    }

}

#pragma warning restore 108
