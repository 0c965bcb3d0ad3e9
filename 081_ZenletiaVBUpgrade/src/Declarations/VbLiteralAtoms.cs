/*
 * Holds a fixed set of parser atoms (string, integer and character) as public static fields, so
 * other code can compare against or emit the same values without building new atoms. The static
 * initializers create every field when the class is first used, in the order written, and all
 * callers then share those single instances. None of the fields is readonly, so an assignment
 * anywhere replaces the value for every later reader in the process. The Compound fields at the
 * end start out null and hold a value only once other code stores one.
 */
namespace Zenletia.VBUpgrade.Declarations
{
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

/// <summary>
/// Only instance fields are serialized, and this class declares none. A serialized instance
/// therefore carries none of the values below; they come from the initializers in whichever process
/// loads the type.
/// </summary>
[Serializable]
public class VbLiteralAtoms
{
	/// <summary>
	/// The constructor does nothing: every member is static, so no instance is needed to reach any
	/// of them.
	/// </summary>
	public VbLiteralAtoms()
	{
	}

	/// <summary>
	/// Each field holds one shared atom object. Any comparison by reference against these fields
	/// matches only this very instance, not a fresh atom with the same text.
	/// </summary>
	static public StringAtom SetKeyword = new StringAtom("Set");
	static public StringAtom GetKeyword = new StringAtom("Get");
	static public StringAtom ErrObjectName = new StringAtom("ErrObject");
	
	static public StringAtom DimNewMarker = new StringAtom("dim-new");
	static public StringAtom ReDimKeyword = new StringAtom("ReDim");
	/// <summary>
	/// The trailing space is part of the atom's text, so joined text already has the gap before
	/// whatever follows. Trimming it would run the words together.
	/// </summary>
	static public StringAtom PreserveKeyword = new StringAtom("Preserve ");
	
	// Arrays Constants
	static public StringAtom DimKeyword = new StringAtom("Dim");
	static public IntegerAtom ArrayRankFlag = new IntegerAtom(32);
	static public StringAtom InitializeArrayName = new StringAtom("InitializeArray");
	static public StringAtom ArraysHelperName = new StringAtom("ArraysHelper");
	static public StringAtom SystemArrayName = new StringAtom("System.Array");
	/// <summary>
	/// As with the Preserve keyword, the trailing space here belongs to the text itself, and so do
	/// the spaces on both sides of the next atom.
	/// </summary>
	static public StringAtom NewKeyword = new StringAtom("New ");
	static public StringAtom AsKeyword = new StringAtom(" As ");
	static public StringAtom UnknownName = new StringAtom("Unknown");
	static public StringAtom CloseParenAtom = new StringAtom(")");
	static public StringAtom OpenParenAtom = new StringAtom("(");
	static public StringAtom CommaAtom = new StringAtom(",");
	static public IntegerAtom TwoValue = new IntegerAtom(2);
	static public IntegerAtom MinusOneValue = new IntegerAtom(-1);
	static public StringAtom DimArrayMarker = new StringAtom("dim-array");
	static public IntegerAtom OneValue = new IntegerAtom(1);
	/// <summary>
	/// Character atoms keep their case as written: these two are lowercase, while the next one is
	/// uppercase 'O'.
	/// </summary>
	static public CharacterAtom LetterN = new CharacterAtom('n');
	static public CharacterAtom LetterP = new CharacterAtom('p');
	static public CharacterAtom LetterO = new CharacterAtom('O');
	
	// ControlArrays constants
	static public StringAtom VirtualOpenFileDialogName = new StringAtom("~virtual.@OpenFileDialog");
	/// <summary>
	/// The '@' prefix is part of the stored text, as in several dialog names below, so any exact
	/// text match against these names has to include it.
	/// </summary>
	static public StringAtom ControlArrayName = new StringAtom("@ControlArray");

	
	// CommonDialog DLL Classes
	static public StringAtom MsComDlgName = new StringAtom("MSComDlg");
	static public StringAtom CommonDialogName = new StringAtom("CommonDialog");
	static public StringAtom PrintDialogName = new StringAtom("@PrintDialog");
	static public StringAtom ColorDialogName = new StringAtom("@ColorDialog");
	static public StringAtom FontDialogName = new StringAtom("@FontDialog");
	static public StringAtom SaveFileDialogName = new StringAtom("@SaveFileDialog");
	static public StringAtom OpenFileDialogName = new StringAtom("@OpenFileDialog");
	
	// CommonDialog Methods
	static public StringAtom PrintName = new StringAtom("Print");
	static public StringAtom ColorName = new StringAtom("Color");
	static public StringAtom SaveName = new StringAtom("Save");
	static public StringAtom OpenName = new StringAtom("Open");
	
	// Other
	static public StringAtom DotAtom = new StringAtom(".");
	
	/// <summary>
	/// This lowercase atom is a separate object from DimKeyword. The two texts differ in case, so a
	/// case-sensitive match against one does not match the other.
	/// </summary>
	static public StringAtom DimLowerName = new StringAtom("dim");
	static public StringAtom UnderscoreAtom = new StringAtom("_");
	/// <summary>
	/// The suffix already begins with an underscore, so appending it to a name needs no separate
	/// UnderscoreAtom.
	/// </summary>
	static public StringAtom RenamedSuffix = new StringAtom("_Renamed");
	static public StringAtom MatchCaseFlag = new StringAtom("match-case!");
	/// <summary>
	/// The message ends with a colon and a space, so a value appended after it reads as a separate
	/// item.
	/// </summary>
	static public StringAtom InvalidInitValueMessage = new StringAtom("Invalid Init Value Result: ");
	static public CharacterAtom LetterS = new CharacterAtom('s');
	static public CharacterAtom LetterE = new CharacterAtom('e');
	static public CharacterAtom LetterT = new CharacterAtom('t');
	static public CharacterAtom UnderscoreChar = new CharacterAtom('_');
	static public IntegerAtom ZeroValue = new IntegerAtom(0);
	
	// Tdb constants
	static public StringAtom CaptionName = new StringAtom("Caption");
	static public StringAtom TdbTimeControlName = new StringAtom("TDBTime6.TDBTime");
	static public StringAtom TdbDateControlName = new StringAtom("TDBDate6.TDBDate");
	
	static public StringAtom ColumnsName = new StringAtom("Columns");
	static public StringAtom SplitsName = new StringAtom("Splits");
	static public StringAtom StylesName = new StringAtom("Styles");
	static public StringAtom WrapTextName = new StringAtom("WrapText");
	static public StringAtom BackColorName = new StringAtom("BackColor");
	static public StringAtom ForeColorName = new StringAtom("ForeColor");
	static public StringAtom AlignmentName = new StringAtom("Alignment");
	static public StringAtom HeadForeColorName = new StringAtom("HeadForeColor");
	static public StringAtom HeadBackColorName = new StringAtom("HeadBackColor");
	static public StringAtom HeadFontName = new StringAtom("HeadFont");
	static public StringAtom HeadAlignmentName = new StringAtom("HeadAlignment");
	static public StringAtom FooterFontName = new StringAtom("FooterFont");
	static public StringAtom FooterForeColorName = new StringAtom("FooterForeColor");
	static public StringAtom FooterBackColorName = new StringAtom("FooterBackColor");
	static public StringAtom FooterAlignmentName = new StringAtom("FooterAlignment");
	static public StringAtom EditForeColorName = new StringAtom("EditForeColor");
	static public StringAtom EditBackColorName = new StringAtom("EditBackColor");
	
	static public StringAtom PridalinGridStylesName = new StringAtom("_PRIDALIN_TrueDBGrid.Styles");
	static public StringAtom PridalinGridColumnName = new StringAtom("_PRIDALIN_TrueDBGrid.Column");
	static public StringAtom PridalinGridColumnsName = new StringAtom("_PRIDALIN_TrueDBGrid.Columns");
	static public StringAtom PridalinGridSplitName = new StringAtom("_PRIDALIN_TrueDBGrid.Split");
	static public StringAtom PridalinGridSplitsName = new StringAtom("_PRIDALIN_TrueDBGrid.Splits");
	static public StringAtom PridalinGridControlName = new StringAtom("_PRIDALIN_TrueDBGrid.TDBGrid");
	
	static public StringAtom FontUnderlineName = new StringAtom("FontUnderline");
	static public StringAtom FontStrikethruName = new StringAtom("FontStrikethru");
	static public StringAtom FontSizeName = new StringAtom("FontSize");
	static public StringAtom FontFaceName = new StringAtom("FontName");
	static public StringAtom FontItalicName = new StringAtom("FontItalic");
	static public StringAtom FontBoldName = new StringAtom("FontBold");
	
	static public StringAtom FontName = new StringAtom("Font");
	static public StringAtom PropertyNameLiteral = new StringAtom("Name");
	static public StringAtom WindowHandleName = new StringAtom("hWnd");
	static public StringAtom EmptyString = new StringAtom("");
	

	/// <summary>
	/// These Compound fields are null once the type initializer finishes. Any reader gets null
	/// until other code assigns a value, and because the fields are static, that assignment is seen
	/// by all code in the process.
	/// </summary>
	static public Compound NullCompound01 = null;

	static public Compound NullCompound02 = null;

	static public Compound NullCompound03 = null;

	static public Compound NullCompound04 = null;

	static public Compound NullCompound05 = null;

	static public Compound NullCompound06 = null;

	static public Compound NullCompound07 = null;

	static public Compound NullCompound08 = null;

	static public Compound NullCompound09 = null;

	static public Compound NullCompound10 = null;

	static public Compound NullCompound11 = null;
}
}
