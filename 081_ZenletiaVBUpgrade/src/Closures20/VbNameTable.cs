/*
 * Holds a shared pool of s-expression atoms: string atoms for type names, member names, keywords
 * and message texts, character atoms for single letters, digits and punctuation, and a few integer
 * atoms. Every field is public static and none is readonly, so all readers share one instance of
 * each atom, and any code that reassigns a field changes it for every later reader. The string,
 * character and integer atoms are built by field initializers when the type is initialized. The
 * Compound fields have no initializer and stay null until some code assigns them. The class has no
 * methods, so the only order rule is that a Compound slot must be assigned before it is read.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.VBUpgrade.Closures20
{
	/// <summary>
	/// Serializing an instance carries no data, because serialization covers instance fields only
	/// and every field here is static.
	/// </summary>
	[Serializable]
	public class VbNameTable
	{
		/// <summary>
		/// Each CompoundSlot field starts as null, because no initializer sets it. The numbers do
		/// not follow file order (03, 02, 01 come first, and 36 precedes 35), so find a slot by its
		/// name, not by its position.
		/// </summary>
		public static Compound CompoundSlot03;

		public static Compound CompoundSlot02;

		public static Compound CompoundSlot01;

		/// <summary>
		/// Each StringAtom wraps exactly the literal shown. Lowercase keyword texts such as
		/// "dynamic", "var", "unchecked", "enum" and "array" are separate atoms from capitalized
		/// ones such as "Me" and "CType".
		/// </summary>
		public static StringAtom DynamicKeyword = new StringAtom("dynamic");

		/// <summary>
		/// Its uppercase, hyphenated text differs in form from every dotted type name in this
		/// table.
		/// </summary>
		public static StringAtom InvalidFunctorRef = new StringAtom("INVALID-FUNCTOR-REF");

		/// <summary>
		/// Holds the dotted form "Type.Missing" as one atom, not split into "Type" and "Missing".
		/// </summary>
		public static StringAtom TypeMissing = new StringAtom("Type.Missing");

		public static Compound CompoundSlot04;

		/// <summary>
		/// The full type name and the short event-args name are kept as separate atoms, so text
		/// matched against one will not match the other.
		/// </summary>
		public static StringAtom MouseButtonsType = new StringAtom("System.Windows.Forms.MouseButtons");

		public static StringAtom MouseEventArgsName = new StringAtom("MouseEventArgs");

		public static Compound CompoundSlot05;

		public static StringAtom KeyPressEventArgsName = new StringAtom("KeyPressEventArgs");

		public static Compound CompoundSlot06;

		public static StringAtom KeyPressEvent = new StringAtom("KeyPress");

		public static Compound CompoundSlot07;

		public static StringAtom KeysType = new StringAtom("System.Windows.Forms.Keys");

		public static Compound CompoundSlot08;

		public static StringAtom KeyEventArgsName = new StringAtom("KeyEventArgs");

		public static Compound CompoundSlot09;

		public static StringAtom KeyUpEvent = new StringAtom("KeyUp");

		public static StringAtom KeyDownEvent = new StringAtom("KeyDown");

		/// <summary>
		/// The text ends with a space, while AssignBackErrorMessage ends with a colon and no space.
		/// Text appended to each therefore comes out spaced differently.
		/// </summary>
		public static StringAtom TypeMismatchMessage = new StringAtom("Types do not match arguments in function ");

		public static Compound CompoundSlot10;

		public static StringAtom TempRefParamName = new StringAtom("tempRefParam");

		public static StringAtom StatementWord = new StringAtom("statement");

		public static StringAtom AssignBackErrorMessage = new StringAtom("Could not assign back to parameter in statement:");

		public static Compound CompoundSlot11;

		public static StringAtom TempPtrParamName = new StringAtom("tempPtrParam");

		public static StringAtom MeKeyword = new StringAtom("Me");

		public static StringAtom ErrorWord = new StringAtom("Error");

		public static StringAtom GetPrimitiveValueName = new StringAtom("GetPrimitiveValue");

		public static StringAtom ConvertToCharName = new StringAtom("System.Convert.ToChar");

		public static StringAtom ConvertToStringName = new StringAtom("System.Convert.ToString");

		public static StringAtom ConvertToDateTimeName = new StringAtom("System.Convert.ToDateTime");

		public static StringAtom ConvertToDoubleName = new StringAtom("System.Convert.ToDouble");

		public static StringAtom ConvertToSingleName = new StringAtom("System.Convert.ToSingle");

		public static StringAtom ConvertToDecimalName = new StringAtom("System.Convert.ToDecimal");

		public static StringAtom ConvertToUInt16Name = new StringAtom("System.Convert.ToUInt16");

		public static StringAtom ConvertToInt16Name = new StringAtom("System.Convert.ToInt16");

		public static StringAtom ConvertToBooleanName = new StringAtom("System.Convert.ToBoolean");

		public static StringAtom ConvertToByteName = new StringAtom("System.Convert.ToByte");

		public static StringAtom FontType = new StringAtom("System.Drawing.Font");

		public static Compound CompoundSlot12;

		public static StringAtom CTypeKeyword = new StringAtom("CType");

		public static Compound CompoundSlot13;

		public static StringAtom UnderlineName = new StringAtom("Underline");

		public static Compound CompoundSlot14;

		/// <summary>
		/// Strikeout and Strikethrough are two separate atoms with different text, so each must be
		/// matched on its own.
		/// </summary>
		public static StringAtom StrikeoutName = new StringAtom("Strikeout");

		public static Compound CompoundSlot15;

		public static StringAtom StrikethroughName = new StringAtom("Strikethrough");

		public static Compound CompoundSlot16;

		public static StringAtom ItalicName = new StringAtom("Italic");

		public static Compound CompoundSlot17;

		public static StringAtom FontStyleType = new StringAtom("System.Drawing.FontStyle");

		public static Compound CompoundSlot18;

		public static StringAtom BoldName = new StringAtom("Bold");

		public static Compound CompoundSlot19;

		public static StringAtom SizeName = new StringAtom("Size");

		public static Compound CompoundSlot20;

		public static StringAtom ToSingleWord = new StringAtom("ToSingle");

		public static Compound CompoundSlot21;

		/// <summary>
		/// ConvertType holds only the type part, "System.Convert". Its text plus "." plus
		/// ToSingleWord gives "System.Convert.ToSingle", the same text as ConvertToSingleName, but
		/// the two are still different atom instances.
		/// </summary>
		public static StringAtom ConvertType = new StringAtom("System.Convert");

		public static Compound CompoundSlot22;

		public static StringAtom NameWord = new StringAtom("Name");

		public static Compound CompoundSlot23;

		public static StringAtom FontFamilyType = new StringAtom("System.Drawing.FontFamily");

		public static Compound CompoundSlot24;

		public static StringAtom VarKeyword = new StringAtom("var");

		public static Compound CompoundSlot25;

		public static StringAtom TempFontName = new StringAtom("tempFont");

		public static Compound CompoundSlot26;

		public static StringAtom TlbImpName = new StringAtom("tlbimp");

		public static Compound CompoundSlot27;

		/// <summary>
		/// ZeroText, OneText, TwoText and ThreeText are string atoms holding digit text. They are a
		/// different atom kind from IntegerZero, IntegerOne, IntegerTwo and IntegerThree, which
		/// hold long values.
		/// </summary>
		public static StringAtom ZeroText = new StringAtom("0");

		/// <summary>
		/// The braces are part of the stored text, so a match must include them.
		/// </summary>
		public static StringAtom StdOleGuidText = new StringAtom("{00020430-0000-0000-C000-000000000046}");

		public static StringAtom StdoleName = new StringAtom("stdole");

		public static StringAtom StdoleStdFontName = new StringAtom("stdole.StdFont");

		public static StringAtom StdoleFontName = new StringAtom("stdole.Font");

		public static Compound CompoundSlot28;

		public static Compound CompoundSlot29;

		public static StringAtom ControlArrayName = new StringAtom("@ControlArray");

		public static StringAtom ZOrderConstantsName = new StringAtom("vbrun.ZOrderConstants");

		public static StringAtom ShiftConstantsName = new StringAtom("vbrun.ShiftConstants");

		public static StringAtom ForceTypeErrorMessage = new StringAtom("Unexpected expression received in force-type");

		public static StringAtom ColorTranslatorToOleName = new StringAtom("ColorTranslator.ToOle");

		public static Compound CompoundSlot30;

		public static CharacterAtom CharUpperS = new CharacterAtom('S');

		public static CharacterAtom CharLowerY = new CharacterAtom('y');

		public static CharacterAtom CharLowerT = new CharacterAtom('t');

		public static CharacterAtom CharLowerE = new CharacterAtom('e');

		public static CharacterAtom CharLowerM = new CharacterAtom('m');

		public static CharacterAtom CharLowerA = new CharacterAtom('a');

		public static CharacterAtom CharLowerW = new CharacterAtom('w');

		public static CharacterAtom CharLowerN = new CharacterAtom('n');

		public static CharacterAtom CharLowerG = new CharacterAtom('g');

		public static CharacterAtom CharLowerL = new CharacterAtom('l');

		public static StringAtom ColorFromArgbName = new StringAtom("Color.FromArgb");

		public static Compound CompoundSlot31;

		public static StringAtom MouseUpEvent = new StringAtom("MouseUp");

		public static StringAtom MouseMoveEvent = new StringAtom("MouseMove");

		public static StringAtom MouseDownEvent = new StringAtom("MouseDown");

		public static CharacterAtom CharUnderscore = new CharacterAtom('_');

		public static StringAtom VbaInformationRgbName = new StringAtom("VBA.Information.RGB");

		public static StringAtom VbaInformationQBColorName = new StringAtom("VBA.Information.QBColor");

		public static StringAtom VbaConversionCVarName = new StringAtom("VBA.Conversion.CVar");

		public static CharacterAtom CharLowerS = new CharacterAtom('s');

		public static CharacterAtom CharZero = new CharacterAtom('0');

		/// <summary>
		/// The value is passed as the long literal 8L. IntegerTwo, IntegerThree, IntegerZero,
		/// IntegerOne and IntegerMinusOne are built the same way.
		/// </summary>
		public static IntegerAtom IntegerEight = new IntegerAtom(8L);

		/// <summary>
		/// Uppercase A through F sit together with digits 0, 8 and 9. Other digits and lowercase a
		/// through f are either absent or defined elsewhere in the table.
		/// </summary>
		public static CharacterAtom CharUpperF = new CharacterAtom('F');

		public static CharacterAtom CharUpperE = new CharacterAtom('E');

		public static CharacterAtom CharUpperD = new CharacterAtom('D');

		public static CharacterAtom CharUpperC = new CharacterAtom('C');

		public static CharacterAtom CharUpperB = new CharacterAtom('B');

		public static CharacterAtom CharUpperA = new CharacterAtom('A');

		public static CharacterAtom CharNine = new CharacterAtom('9');

		public static CharacterAtom CharEight = new CharacterAtom('8');

		public static Compound CompoundSlot32;

		public static StringAtom UncheckedKeyword = new StringAtom("unchecked");

		public static CharacterAtom CharDot = new CharacterAtom('.');

		public static StringAtom GetVB6ShortValueName = new StringAtom("GetVB6ShortValue");

		/// <summary>
		/// GetVB6MouseButtonName and GetVB6ShortValueName hold bare method names with no type
		/// prefix. MouseButtonsHelperName holds the type name separately.
		/// </summary>
		public static StringAtom GetVB6MouseButtonName = new StringAtom("GetVB6MouseButton");

		public static StringAtom MouseButtonsHelperName = new StringAtom("MouseButtonsHelper");

		public static StringAtom VbrunMouseButtonConstantsName = new StringAtom("VBRUN.MouseButtonConstants");

		/// <summary>
		/// Each of the four member names below is this enum name plus "." plus the member. For
		/// example, "UpgradeHelpers.Gui.Controls.ComboBoxHelper.ColumnWidthScaleConstants" + "." +
		/// "ColumnWidthScaleTwips" gives the text of ColumnWidthScaleTwipsName.
		/// </summary>
		public static StringAtom ColumnWidthScaleConstantsName = new StringAtom("UpgradeHelpers.Gui.Controls.ComboBoxHelper.ColumnWidthScaleConstants");

		public static Compound CompoundSlot33;

		public static Compound CompoundSlot34;

		public static StringAtom ColumnWidthScaleTwipsName = new StringAtom("UpgradeHelpers.Gui.Controls.ComboBoxHelper.ColumnWidthScaleConstants.ColumnWidthScaleTwips");

		public static StringAtom ColumnWidthScalePixelsName = new StringAtom("UpgradeHelpers.Gui.Controls.ComboBoxHelper.ColumnWidthScaleConstants.ColumnWidthScalePixels");

		public static StringAtom OneText = new StringAtom("1");

		public static StringAtom ColumnWidthScaleAvgCharWidthName = new StringAtom("UpgradeHelpers.Gui.Controls.ComboBoxHelper.ColumnWidthScaleConstants.ColumnWidthScaleAvgCharWidth");

		public static StringAtom TwoText = new StringAtom("2");

		public static IntegerAtom IntegerTwo = new IntegerAtom(2L);

		public static StringAtom ColumnWidthScaleMaxCharWidthName = new StringAtom("UpgradeHelpers.Gui.Controls.ComboBoxHelper.ColumnWidthScaleConstants.ColumnWidthScaleMaxCharWidth");

		public static StringAtom ThreeText = new StringAtom("3");

		public static IntegerAtom IntegerThree = new IntegerAtom(3L);

		/// <summary>
		/// The escape '\'' stores one apostrophe, and '\\' on the next field stores one backslash.
		/// </summary>
		public static CharacterAtom CharQuote = new CharacterAtom('\'');

		public static CharacterAtom CharBackslash = new CharacterAtom('\\');

		public static StringAtom ValueName = new StringAtom("Value");

		/// <summary>
		/// The short "Excel.Range" and the fully qualified interop name are kept as two atoms, so
		/// both spellings can be recognized.
		/// </summary>
		public static StringAtom ExcelRangeName = new StringAtom("Excel.Range");

		public static StringAtom ExcelInteropRangeName = new StringAtom("Microsoft.Office.Interop.Excel.Range");

		public static Compound CompoundSlot36;

		public static Compound CompoundSlot35;

		/// <summary>
		/// Holds the qualified text "VBA.Constants.vbNullString", not an empty string.
		/// </summary>
		public static StringAtom NullStringConstantName = new StringAtom("VBA.Constants.vbNullString");

		public static StringAtom IntPtrType = new StringAtom("System.IntPtr");

		public static Compound CompoundSlot37;

		/// <summary>
		/// IntPtrType text followed by ".Zero" gives this field's text.
		/// </summary>
		public static StringAtom IntPtrZeroName = new StringAtom("System.IntPtr.Zero");

		public static Compound CompoundSlot38;

		public static StringAtom TmpPtrName = new StringAtom("tmpPtr");

		public static StringAtom HandleWord = new StringAtom("handle");

		public static Compound CompoundSlot40;

		public static Compound CompoundSlot39;

		public static StringAtom GetFixedLengthStringName = new StringAtom("GetFixedLengthString");

		/// <summary>
		/// The two atoms differ only by the trailing "()", so text that matches one never matches
		/// the other.
		/// </summary>
		public static StringAtom ByteArrayToStringName = new StringAtom("ByteArrayToString");

		public static StringAtom ByteArrayToStringCallName = new StringAtom("ByteArrayToString()");

		public static StringAtom StringsHelperName = new StringAtom("StringsHelper");

		public static Compound CompoundSlot41;

		public static StringAtom DateTimeHelperName = new StringAtom("DateTimeHelper");

		public static Compound CompoundSlot42;

		public static StringAtom ConvertToUInt32Name = new StringAtom("System.Convert.ToUInt32");

		public static StringAtom DrawingColorTranslatorToOleName = new StringAtom("System.Drawing.ColorTranslator.ToOle");

		public static StringAtom DrawingColorTranslatorFromOleName = new StringAtom("System.Drawing.ColorTranslator.FromOle");

		public static Compound CompoundSlot43;

		public static StringAtom ArrayKeyword = new StringAtom("array");

		public static StringAtom VbMenuName = new StringAtom("Vb.Menu");

		public static StringAtom ToolStripMenuItemType = new StringAtom("System.Windows.Forms.ToolStripMenuItem");

		public static Compound CompoundSlot44;

		/// <summary>
		/// The leading '~' sets this text apart from the dotted names in the table.
		/// </summary>
		public static StringAtom UnresolvedMarker = new StringAtom("~unresolved");

		public static StringAtom QBColorName = new StringAtom("QBColor");

		/// <summary>
		/// The text ends with a dot so a member name can follow directly. For example,
		/// "System.Drawing.Color." + "Red" gives "System.Drawing.Color.Red".
		/// </summary>
		public static StringAtom DrawingColorPrefix = new StringAtom("System.Drawing.Color.");

		public static StringAtom ResourceManagerGetObjectName = new StringAtom("My.Resources.ResourceManager.GetObject");

		public static StringAtom MyResourcesName = new StringAtom("My.Resources");

		public static StringAtom DrawingImageType = new StringAtom("System.Drawing.Image");

		public static Compound CompoundSlot45;

		/// <summary>
		/// The extensions are stored lowercase and without a leading dot: "bmp", "cur" and "ico".
		/// </summary>
		public static StringAtom BmpExtension = new StringAtom("bmp");

		public static StringAtom DrawingIconType = new StringAtom("System.Drawing.Icon");

		public static Compound CompoundSlot46;

		public static StringAtom CurExtension = new StringAtom("cur");

		public static StringAtom IcoExtension = new StringAtom("ico");

		public static CharacterAtom CharLowerU = new CharacterAtom('u');

		public static CharacterAtom CharLowerR = new CharacterAtom('r');

		public static CharacterAtom CharLowerI = new CharacterAtom('i');

		public static CharacterAtom CharLowerC = new CharacterAtom('c');

		public static CharacterAtom CharLowerO = new CharacterAtom('o');

		public static StringAtom ResourceManagerSuffix = new StringAtom(".ResourceManager.GetObject");

		public static StringAtom GetCursorValueForcedToIntegerName = new StringAtom("GetCursorValueForcedToInteger");

		public static Compound CompoundSlot47;

		/// <summary>
		/// VbrunName + "." + MousePointerConstantsName gives this text,
		/// "VBRUN.MousePointerConstants". All three are kept as separate atoms.
		/// </summary>
		public static StringAtom VbrunMousePointerConstantsName = new StringAtom("VBRUN.MousePointerConstants");

		public static StringAtom GetValueForcedToCursorName = new StringAtom("GetValueForcedToCursor");

		public static Compound CompoundSlot48;

		public static StringAtom ReflectionHelperName = new StringAtom("ReflectionHelper");

		public static StringAtom MousePointerConstantsName = new StringAtom("MousePointerConstants");

		public static StringAtom VbrunName = new StringAtom("VBRUN");

		public static Compound CompoundSlot50;

		public static StringAtom PictureBoxName = new StringAtom("PictureBox");

		public static StringAtom ImageWord = new StringAtom("Image");

		public static Compound CompoundSlot49;

		public static StringAtom IPictureDispToIconName = new StringAtom("IPictureDispToIcon");

		public static StringAtom ImagesWord = new StringAtom("Images");

		public static StringAtom IPictureDispName = new StringAtom("IPictureDisp");

		public static StringAtom StdPictureName = new StringAtom("StdPicture");

		/// <summary>
		/// The method name is stored in fully qualified form as a single atom.
		/// </summary>
		public static StringAtom ImageToIPictureDispName = new StringAtom("Microsoft.VisualBasic.Compatibility.VB6.Support.ImageToIPictureDisp");

		public static Compound CompoundSlot51;

		public static StringAtom PictureIconName = new StringAtom("PictureIcon");

		public static StringAtom PictureWord = new StringAtom("Picture");

		public static Compound CompoundSlot52;

		public static StringAtom ToBitmapName = new StringAtom("ToBitmap");

		public static StringAtom ConvertToInt32Name = new StringAtom("System.Convert.ToInt32");

		public static Compound CompoundSlot53;

		public static CharacterAtom CharDash = new CharacterAtom('-');

		public static StringAtom ControlWord = new StringAtom("Control");

		public static StringAtom ToStringName = new StringAtom("ToString");

		public static StringAtom DrawingSizeType = new StringAtom("System.Drawing.Size");

		public static Compound CompoundSlot54;

		public static StringAtom EnumKeyword = new StringAtom("enum");

		public static Compound CompoundSlot55;

		public static StringAtom CObjName = new StringAtom("CObj");

		public static StringAtom ChrWName = new StringAtom("ChrW");

		public static Compound CompoundSlot56;

		public static StringAtom ValName = new StringAtom("Val");

		public static IntegerAtom IntegerZero = new IntegerAtom(0L);

		public static IntegerAtom IntegerOne = new IntegerAtom(1L);

		/// <summary>
		/// This is the only negative integer atom. It is stored as -1L.
		/// </summary>
		public static IntegerAtom IntegerMinusOne = new IntegerAtom(-1L);

		public static StringAtom Case1Text = new StringAtom("case1");

		public static StringAtom Case2Text = new StringAtom("case2");

		public static Compound CompoundSlot57;

		public static Compound CompoundSlot58;

		public static Compound CompoundSlot59;

		public static StringAtom DotText = new StringAtom(".");

		public static StringAtom OleColorName = new StringAtom("OLE_COLOR");

		/// <summary>
		/// The trailing '!' is part of the stored text.
		/// </summary>
		public static StringAtom MatchCaseFlag = new StringAtom("match-case!");

		public static StringAtom StdolePictureName = new StringAtom("stdole.StdPicture");

		public static StringAtom StdoleIPictureDispName = new StringAtom("stdole.IPictureDisp");

		public static StringAtom StdolePictureIconName = new StringAtom("stdole.PictureIcon");

		public static StringAtom StdolePictureTypeName = new StringAtom("stdole.Picture");

		public static StringAtom MsFormsOleColorName = new StringAtom("MSForms.OLE_COLOR");

		public static StringAtom StdTypeOleColorName = new StringAtom("StdType.OLE_COLOR");

		public static StringAtom StdoleOleColorName = new StringAtom("stdole.OLE_COLOR");

		/// <summary>
		/// VBRUN.SystemColorConstants and VBRUN.ColorConstants are separate names. Neither contains
		/// the other as a prefix followed by a dot.
		/// </summary>
		public static StringAtom SystemColorConstantsName = new StringAtom("VBRUN.SystemColorConstants");

		public static StringAtom ColorConstantsName = new StringAtom("VBRUN.ColorConstants");

		public static StringAtom EmptyText = new StringAtom("");
	}
}
