/*
 * Holds one shared table of prebuilt atoms (strings, integers and characters) that Visual Basic
 * upgrade code can compare against or emit, so callers reuse a single instance of each constant
 * instead of building new atoms. Every field is created by its static initializer when the class
 * is first used, and all callers then share that same object. The fields are public, static and
 * not readonly, so assigning any of them changes the value for every later reader. The class runs
 * no logic of its own.
 */
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
namespace Zenletia.VBUpgrade.TypeUtilFunctions
{
	/// <summary>
	/// Serializable carries no data here: every field is static, and serialization copies only
	/// instance fields, so a serialized instance holds none of these atoms.
	/// </summary>
	[System.Serializable]
	public class KnownNameAtoms
	{
		/// <summary>
		/// This is a separate atom from ValuePropertyName because the two spellings differ in case
		/// ("value" and "Value").
		/// </summary>
		public static StringAtom ValueKey = new StringAtom("value");

		public static StringAtom ValuePropertyName = new StringAtom("Value");

		public static StringAtom RedimPreserveName = new StringAtom("RedimPreserve");

		public static StringAtom ArraysHelperName = new StringAtom("ArraysHelper");

		/// <summary>
		/// The dotted name is stored whole as one string. DateTimeFromOADateName works the same
		/// way, even though DateTimeName, "." and FromOADateName joined also give
		/// "DateTime.FromOADate".
		/// </summary>
		public static StringAtom ArrayResizeName = new StringAtom("Array.Resize");

		/// <summary>
		/// Each clipboard format name from here through DibFormatName is followed by an integer
		/// atom that pairs with it. Bitmap, Text and Rtf have no matching id atom.
		/// </summary>
		public static StringAtom PaletteFormatName = new StringAtom("System.Windows.Forms.DataFormats.Palette");

		public static IntegerAtom PaletteFormatId = new IntegerAtom(9);

		public static StringAtom MetafilePictFormatName = new StringAtom("System.Windows.Forms.DataFormats.MetafilePict");

		public static IntegerAtom MetafilePictFormatId = new IntegerAtom(3);

		public static StringAtom EnhancedMetafileFormatName = new StringAtom("System.Windows.Forms.DataFormats.EnhancedMetafile");

		public static IntegerAtom EnhancedMetafileFormatId = new IntegerAtom(14);

		public static StringAtom DibFormatName = new StringAtom("System.Windows.Forms.DataFormats.Dib");

		public static IntegerAtom DibFormatId = new IntegerAtom(8);

		public static StringAtom BitmapFormatName = new StringAtom("System.Windows.Forms.DataFormats.Bitmap");

		public static StringAtom TextFormatName = new StringAtom("System.Windows.Forms.DataFormats.Text");

		public static StringAtom RtfFormatName = new StringAtom("System.Windows.Forms.DataFormats.Rtf");

		/// <summary>
		/// Unlike the format ids above, this value is negative and has no matching name atom.
		/// </summary>
		public static IntegerAtom OleFormatCode = new IntegerAtom(-16639);

		/// <summary>
		/// This is a message text held as an atom, not a name to match against.
		/// </summary>
		public static StringAtom InvalidExpressionResultMessage = new StringAtom("Invalid result obtained in get-expression-without-secondary-effects");

		public static StringAtom AuxiliaryVariableName = new StringAtom("auxVar");

		/// <summary>
		/// Len is kept in two qualified spellings, and LBound and UBound in three each, all as
		/// separate atoms. A lookup for one spelling does not match the others.
		/// </summary>
		public static StringAtom VbScriptLenName = new StringAtom("VBScript_Global.GlobalObj.Len");

		public static StringAtom VbaLenName = new StringAtom("VBA.Strings.Len");

		public static StringAtom VbScriptLBoundName = new StringAtom("VBScript_Global.GlobalObj.LBound");

		public static StringAtom ControlArrayLBoundName = new StringAtom("~virtual.@ControlArray.LBound");

		public static StringAtom GlobalLBoundName = new StringAtom("~virtual.~global.LBound");

		public static StringAtom VbScriptUBoundName = new StringAtom("VBScript_Global.GlobalObj.UBound");

		public static StringAtom ControlArrayUBoundName = new StringAtom("~virtual.@ControlArray.UBound");

		public static StringAtom GlobalUBoundName = new StringAtom("~virtual.~global.UBound");

		public static StringAtom ClipboardName = new StringAtom("VB.Global.Clipboard");

		/// <summary>
		/// This is a marker string, not an identifier of the converted program.
		/// </summary>
		public static StringAtom RemoveWhenUnusedMarker = new StringAtom("NewIndex-Remove-When-Not-Used");

		public static StringAtom SubKeyword = new StringAtom("sub");

		public static StringAtom GeneratedVarsName = new StringAtom("Generated Vars");

		public static StringAtom BlockKeyword = new StringAtom("block");

		public static StringAtom InhibitedMarker = new StringAtom("~inhibited~");

		/// <summary>
		/// TwoInteger is an integer atom, while DigitTwoChar is a character atom holding '2'. They
		/// are different atom kinds and are not interchangeable.
		/// </summary>
		public static IntegerAtom TwoInteger = new IntegerAtom(2);

		/// <summary>
		/// The digit characters run from '9' down to '0', one atom per digit.
		/// </summary>
		public static CharacterAtom DigitNineChar = new CharacterAtom('9');

		public static CharacterAtom DigitEightChar = new CharacterAtom('8');

		public static CharacterAtom DigitSevenChar = new CharacterAtom('7');

		public static CharacterAtom DigitSixChar = new CharacterAtom('6');

		public static CharacterAtom DigitFiveChar = new CharacterAtom('5');

		public static CharacterAtom DigitFourChar = new CharacterAtom('4');

		public static CharacterAtom DigitThreeChar = new CharacterAtom('3');

		public static CharacterAtom DigitTwoChar = new CharacterAtom('2');

		public static CharacterAtom DigitOneChar = new CharacterAtom('1');

		public static CharacterAtom DigitZeroChar = new CharacterAtom('0');

		public static StringAtom FromOADateName = new StringAtom("FromOADate");

		public static StringAtom DateTimeName = new StringAtom("DateTime");

		public static StringAtom DateTimeFromOADateName = new StringAtom("DateTime.FromOADate");

		public static StringAtom AdoLongPtrName = new StringAtom("ADO_LONGPTR");

		public static StringAtom IntPtrZeroName = new StringAtom("System.IntPtr.Zero");

		public static StringAtom DefaultKeyword = new StringAtom("default");

		public static StringAtom ImageTypeName = new StringAtom("System.Drawing.Image");

		public static StringAtom OleHandleTypeName = new StringAtom("stdole.OLE_HANDLE");

		public static StringAtom AmbiguousScalarTypeName = new StringAtom("VBA._AmbiguosScalar");

		public static StringAtom OleColorTypeName = new StringAtom("stdole.OLE_COLOR");

		public static StringAtom SystemColorConstantsName = new StringAtom("VBRUN.SystemColorConstants");

		public static StringAtom BlackColorName = new StringAtom("System.Drawing.Color.Black");

		public static StringAtom ColorConstantsName = new StringAtom("VBRUN.ColorConstants");

		public static StringAtom IPictureTypeName = new StringAtom("stdole.IPicture");

		public static StringAtom IPictureDispTypeName = new StringAtom("stdole.IPictureDisp");

		public static StringAtom StdPictureTypeName = new StringAtom("stdole.StdPicture");

		public static StringAtom PictureTypeName = new StringAtom("stdole.Picture");

		public static StringAtom ObjectTypeName = new StringAtom("Object");

		public static StringAtom MainName = new StringAtom("Main");

		public static StringAtom SubMainName = new StringAtom("Sub Main");

		public static StringAtom FormBaseTypeName = new StringAtom("vb.Form");

		/// <summary>
		/// The bracket pair is stored as strings, so it can be concatenated directly with other
		/// string atoms.
		/// </summary>
		public static StringAtom ClosingBracket = new StringAtom("]");

		public static StringAtom OpeningBracket = new StringAtom("[");

		/// <summary>
		/// These are uppercase letter atoms. The lowercase 'o', 'b', 'a' and 'l' further down are
		/// distinct atoms, so 'O' and 'o' stay separate.
		/// </summary>
		public static CharacterAtom LetterA = new CharacterAtom('A');

		public static CharacterAtom LetterR = new CharacterAtom('R');

		public static CharacterAtom LetterU = new CharacterAtom('U');

		public static CharacterAtom LetterN = new CharacterAtom('N');

		public static CharacterAtom LetterS = new CharacterAtom('S');

		public static CharacterAtom LetterT = new CharacterAtom('T');

		public static CharacterAtom LetterD = new CharacterAtom('D');

		public static CharacterAtom LetterO = new CharacterAtom('O');

		public static CharacterAtom LetterL = new CharacterAtom('L');

		public static CharacterAtom LetterE = new CharacterAtom('E');

		/// <summary>
		/// The leading '@' is part of the string, as it is in the "~virtual.@ControlArray" bound
		/// names above.
		/// </summary>
		public static StringAtom ControlArrayMarker = new StringAtom("@ControlArray");

		public static StringAtom MdiFormName = new StringAtom("MDIForm");

		public static StringAtom VbMdiFormName = new StringAtom("VB.MDIForm");

		public static StringAtom SetKeyword = new StringAtom("set");

		public static StringAtom GetKeyword = new StringAtom("get");

		/// <summary>
		/// This suffix is appended to a base name, so "x" gives "x_MemberVariable".
		/// </summary>
		public static StringAtom MemberVariableSuffix = new StringAtom("_MemberVariable");

		/// <summary>
		/// This underscore is a string atom. UnderscoreChar below holds the same symbol as a
		/// character atom.
		/// </summary>
		public static StringAtom UnderscoreString = new StringAtom("_");

		public static StringAtom EnumKeyword = new StringAtom("enum");

		public static IntegerAtom HundredValue = new IntegerAtom(100);

		public static IntegerAtom ZeroValue = new IntegerAtom(0);

		public static StringAtom DefInstanceName = new StringAtom("DefInstance");

		public static StringAtom UserControlMarker = new StringAtom("@UserControl");

		public static StringAtom MeKeyword = new StringAtom("Me");

		public static StringAtom ExpressionPlaceholder = new StringAtom("<expression>");

		/// <summary>
		/// The trailing ": " lets a detail be appended directly, so "Unexpected expression in
		/// 'get-expr': " plus "x" reads "...: x".
		/// </summary>
		public static StringAtom UnexpectedExpressionMessage = new StringAtom("Unexpected expression in 'get-expr': ");

		public static StringAtom EllipsisPlaceholder = new StringAtom("(...)");

		/// <summary>
		/// The operator texts carry a space on each side, so "a", PlusOperatorText and "1" joined
		/// give "a + 1".
		/// </summary>
		public static StringAtom MinusOperatorText = new StringAtom(" - ");

		public static StringAtom PlusOperatorText = new StringAtom(" + ");

		public static StringAtom MultiplyOperatorText = new StringAtom(" * ");

		public static IntegerAtom OneValue = new IntegerAtom(1);

		public static StringAtom FalseName = new StringAtom("False");

		public static StringAtom TrueName = new StringAtom("True");

		public static StringAtom ClosingParenthesis = new StringAtom(")");

		/// <summary>
		/// The separator includes a trailing space. OpeningParenthesis, "a", CommaSeparator, "b"
		/// and ClosingParenthesis joined give "(a, b)".
		/// </summary>
		public static StringAtom CommaSeparator = new StringAtom(", ");

		public static StringAtom OpeningParenthesis = new StringAtom("(");

		public static CharacterAtom UnderscoreChar = new CharacterAtom('_');

		/// <summary>
		/// This suffix follows a base name, so "Form1" gives "Form1_definst".
		/// </summary>
		public static StringAtom DefaultInstanceSuffix = new StringAtom("_definst");

		public static StringAtom DefaultInstanceKeyword = new StringAtom("DefaultInstance");

		/// <summary>
		/// The prefix already ends in a dot, so a member name is appended directly, with no
		/// separator between them.
		/// </summary>
		public static StringAtom UpgradeSupportPrefix = new StringAtom("UpgradeSupport.");

		public static CharacterAtom LetterV = new CharacterAtom('V');

		public static CharacterAtom LetterB = new CharacterAtom('B');

		public static CharacterAtom LetterG = new CharacterAtom('G');

		public static CharacterAtom LetterLowerO = new CharacterAtom('o');

		public static CharacterAtom LetterLowerB = new CharacterAtom('b');

		public static CharacterAtom LetterLowerA = new CharacterAtom('a');

		public static CharacterAtom LetterLowerL = new CharacterAtom('l');

		/// <summary>
		/// DotChar is a character atom, and DotString below holds the same symbol as a string atom.
		/// </summary>
		public static CharacterAtom DotChar = new CharacterAtom('.');

		public static CharacterAtom SpaceChar = new CharacterAtom(' ');

		/// <summary>
		/// Space and tab are separate atoms, so checking for whitespace means testing each one.
		/// </summary>
		public static CharacterAtom TabChar = new CharacterAtom('\t');

		public static StringAtom MatchCaseMarker = new StringAtom("match-case!");

		/// <summary>
		/// Like OleFormatCode, this shows that IntegerAtom accepts negative values.
		/// </summary>
		public static IntegerAtom MinusOneValue = new IntegerAtom(-1);

		public static StringAtom DotString = new StringAtom(".");

		public static StringAtom EmptyString = new StringAtom("");

		/// <summary>
		/// The compound fields start as null. Any reader must handle null until one of them is
		/// assigned, and since the fields are static, that assignment is then seen by every user.
		/// </summary>
		public static Compound ReservedCompound01 = null;

		public static Compound ReservedCompound02 = null;

		public static Compound ReservedCompound03 = null;

		public static Compound ReservedCompound04 = null;

		public static Compound ReservedCompound05 = null;

		public static Compound ReservedCompound06 = null;

		public static Compound ReservedCompound07 = null;

		public static Compound ReservedCompound08 = null;

		public static Compound ReservedCompound09 = null;

		public static Compound ReservedCompound10 = null;

		public static Compound ReservedCompound11 = null;

		public static Compound ReservedCompound12 = null;

		public static Compound ReservedCompound13 = null;

		public static Compound ReservedCompound14 = null;

		public static Compound ReservedCompound15 = null;

		public static Compound ReservedCompound16 = null;

		public static Compound ReservedCompound17 = null;

		public static Compound ReservedCompound18 = null;

		public static Compound ReservedCompound19 = null;

		public static Compound ReservedCompound20 = null;

		public static Compound ReservedCompound21 = null;

		public static Compound ReservedCompound22 = null;
	}
}
