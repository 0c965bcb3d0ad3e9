/*
 * Holds a fixed set of shared s-expression atoms (single characters, strings and integers) plus
 * twenty-six Compound slots, all as public static fields that other code reads when it builds or
 * matches parsed trees. The atoms are created once, by the static field initializers in the order
 * they are written, before the type is first used. Because no field is readonly, assigning any of
 * them replaces the value for every later reader across the whole program. The instance
 * constructor adds nothing, so the only state is these class-level fields.
 */
using System;

using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.VBUpgrade {
public partial class KnownSymbols
{
	/// <summary>
	/// The constructor is empty because every member is static. Creating an instance still causes
	/// the static initializers to run first if they have not run yet, but the instance carries no
	/// state of its own.
	/// </summary>
	public KnownSymbols()
	{
	}
	/// <summary>
	/// Each character atom is built once when the class initializes, so every reader of a field
	/// gets the same object rather than a fresh atom per use. No initializer here reads another
	/// field, so reordering these lines does not change any value.
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom UpperVChar = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('V');
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom UpperBChar = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('B');
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom UpperAChar = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('A');
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom LowerAChar = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('a');
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom DotChar = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('.');
	/// <summary>
	/// The CompoundSlot fields start as null and this file never assigns them. Reading one before
	/// some other code has stored a Compound yields null, so any use needs either a null check or a
	/// guarantee that the assignment already happened.
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot01 = null;
	public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot02 = null;
	public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot03 = null;
	public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot04 = null;
	public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot05 = null;
	/// <summary>
	/// The dotted type name is kept whole in one string atom, dots included, and is not split into
	/// parts.
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CommonDialogTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MSComDlg.CommonDialog");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PrintMethodName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Print");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PrintDialogName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("@PrintDialog");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ColorMethodName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Color");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ColorDialogName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("@ColorDialog");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FontName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Font");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FontDialogName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("@FontDialog");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SaveMethodName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Save");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SaveFileDialogName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("@SaveFileDialog");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OpenMethodName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Open");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OpenFileDialogName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("@OpenFileDialog");
	/// <summary>
	/// The keyword is lowercase and hyphenated, so it is a different string from any of the
	/// capitalized names around it.
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DimArrayKeyword = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("dim-array");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RuntimeObjectsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DERuntimeObjects");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbNamespaceName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VB");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom WebClassLibraryName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("WebClassLibrary");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom WebClassName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("WebClass");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MdiFormName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MDIForm");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FormName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Form");
	/// <summary>
	/// These six slots follow the same rule as the earlier ones: each is null until something
	/// outside this file assigns it.
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot06 = null;
	public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot07 = null;
	public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot08 = null;
	public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot09 = null;
	public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot10 = null;
	public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot11 = null;
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DataEnvironmentName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DataEnvironment");
	/// <summary>
	/// The prefix is the name at 47 with a trailing underscore added. A starts-with test using it
	/// therefore matches "DataEnvironment_Main" but not the bare "DataEnvironment", which only the
	/// field above matches exactly.
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DataEnvironmentPrefix = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DataEnvironment_");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UserControlName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UserControl");
	/// <summary>
	/// The nine character atoms U, s, e, C, n, t, r, o and l are exactly the distinct letters of
	/// "UserControl" on the line above. The letters e, r and o repeat in that word, yet each has
	/// only one atom here.
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom UpperUChar = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('U');
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom LowerSChar = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('s');
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom LowerEChar = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('e');
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom UpperCChar = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('C');
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom LowerNChar = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('n');
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom LowerTChar = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('t');
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom LowerRChar = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('r');
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom LowerOChar = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('o');
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom LowerLChar = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('l');
	/// <summary>
	/// "init" is lowercase and "InitStruct" is capitalized; both are kept as separate string atoms.
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom InitKeyword = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("init");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom InitStructName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("InitStruct");
	/// <summary>
	/// These three slots start null, like every other CompoundSlot field.
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot12 = null;
	public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot13 = null;
	public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot14 = null;
	/// <summary>
	/// The short keyword and the all-caps structure name are stored exactly as written, underscores
	/// and letter case included.
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UserDefinedTypeKeyword = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UDT");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TimeZoneInformationName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TIME_ZONE_INFORMATION");
	/// <summary>
	/// These three names are kept with their own casing: "index" and "cloneArray" start lowercase,
	/// while "InitializeArray" starts uppercase.
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IndexName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("index");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CloneArrayName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("cloneArray");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom InitializeArrayName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("InitializeArray");
	/// <summary>
	/// These three slots start null, like every other CompoundSlot field.
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot15 = null;
	public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot16 = null;
	public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot17 = null;
	/// <summary>
	/// This atom holds the text of a qualified member path. It is not an empty value itself; that
	/// is EmptyString at the end of the class.
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StringEmptyReference = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.String.Empty");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot18 = null;
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ArrayCopyReference = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Array.Copy");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Net7Marker = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NET_7");
	/// <summary>
	/// CreateInstanceName and CreateInstanceSuffix differ only by the leading dot. Joining "Foo"
	/// with the suffix gives "Foo.CreateInstance", while the bare name gives only "CreateInstance".
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CloneMethodName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Clone");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CreateInstanceName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CreateInstance");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ResultName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("result");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CreateInstanceSuffix = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".CreateInstance");
	/// <summary>
	/// These five slots start null, like every other CompoundSlot field.
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot19 = null;
	public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot20 = null;
	public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot21 = null;
	public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot22 = null;
	public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot23 = null;
	/// <summary>
	/// "GetLength" and the one-letter "i" are plain string atoms. Nothing in this class ties them
	/// together.
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetLengthName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetLength");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IndexVariableName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("i");
	/// <summary>
	/// The two message atoms differ only in the kind of fixed-size item they describe, array or
	/// string. Their text, including the capitalized "NON", is stored verbatim.
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FixedArrayNonConstantMessage = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Initializing fixed-size-array with NON constant-value");
	/// <summary>
	/// This slot starts null, like every other CompoundSlot field.
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot24 = null;
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FixedStringNonConstantMessage = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Initializing fixed-length-string with NON constant-value");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CopyStringToCharArrayName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CopyStringToCharArray");
	/// <summary>
	/// This slot starts null, like every other CompoundSlot field.
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot25 = null;
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CharArrayToStringName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CharArrayToString");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ArraysHelperName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ArraysHelper");
	/// <summary>
	/// The angle brackets are part of the stored text, so a comparison against this atom must
	/// include them.
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DeleteDeclMarker = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("<delete-decl>");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ColorConstantsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VBRUN.ColorConstants");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SystemColorConstantsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VBRUN.SystemColorConstants");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ColorFromOleReference = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.ColorTranslator.FromOle");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MousePointerConstantsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VBRUN.MousePointerConstants");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EnumKeyword = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Enum");
	/// <summary>
	/// This slot starts null, like every other CompoundSlot field.
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot26 = null;
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom UnderscoreChar = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('_');
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EnumLowerKeyword = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("enum");
	/// <summary>
	/// The integer atoms are built from long literals such as 1L, so each one holds a 64-bit value.
	/// The three fields cover 1, 0 and -1.
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom OneValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(1L);
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom ZeroValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(0L);
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom MinusOneValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(-1L);
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DotSeparator = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".");
	/// <summary>
	/// The suffix is appended text; for example, "Form" followed by this atom gives "Form_Renamed".
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RenamedSuffix = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("_Renamed");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UnderscoreSeparator = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("_");
	/// <summary>
	/// The trailing exclamation mark is part of the stored flag text.
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MatchCaseFlag = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("match-case!");
	/// <summary>
	/// As with the other qualified references, the whole dotted path is a single string atom.
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ConvertToInt32Reference = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Convert.ToInt32");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EmptyString = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("");
}
}
