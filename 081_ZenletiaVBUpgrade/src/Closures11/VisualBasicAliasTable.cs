/*
 * Holds a process-wide table of prebuilt s-expression atoms that name Visual Basic and VBA library
 * members alongside .NET members, helper names, keys and a few small constants. Each public static
 * field wraps one fixed string, integer or character in a StringAtom, IntegerAtom or
 * CharacterAtom, so callers can reuse one shared instance instead of building a new atom each
 * time. Most string atoms come in small groups naming one routine in several spellings: a
 * Microsoft.VisualBasic qualified name, a VBA or vba qualified name, a bare short name, or a .NET
 * member or helper class name. A second block declares Compound fields that all start as null and
 * are never assigned inside this class. Every field is static and writable, and the class keeps no
 * instance state.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using System;


namespace Zenletia.VBUpgrade.Closures11
{
	/// <summary>
	/// Serialization covers instance fields only, and the class declares none, so a serialized
	/// instance carries no data; the static atoms and compounds stay behind in the process that
	/// built them.
	/// </summary>
	[Serializable]
	public class VisualBasicAliasTable
	{
		/// <summary>
		/// Does nothing, and no member needs an instance, because every field is static and is
		/// reached through the type name.
		/// </summary>
		public VisualBasicAliasTable()
		{
		}
		/// <summary>
		/// Financial routines appear in pairs, the Microsoft.VisualBasic.Financial name first and
		/// then the VBA.Financial or vba.Financial name. The prefix casing is stored exactly as
		/// written, so some pairs use VBA and others vba.
		/// </summary>
		public static StringAtom VbPvFunctionName = new StringAtom("Microsoft.VisualBasic.Financial.PV");
		public static StringAtom VbaPvName = new StringAtom("VBA.Financial.PV");
		public static StringAtom VbPpmtFunctionName = new StringAtom("Microsoft.VisualBasic.Financial.PPmt");
		public static StringAtom VbaPpmtName = new StringAtom("VBA.Financial.PPmt");
		public static StringAtom VbPmtFunctionName = new StringAtom("Microsoft.VisualBasic.Financial.Pmt");
		public static StringAtom VbaPmtName = new StringAtom("VBA.Financial.Pmt");
		/// <summary>
		/// Partition has three spellings: the bare short name, the
		/// Microsoft.VisualBasic.Interaction name and the lowercase vba.Interaction name.
		/// </summary>
		public static StringAtom PartitionShortName = new StringAtom("Partition");
		public static StringAtom VbPartitionFunctionName = new StringAtom("Microsoft.VisualBasic.Interaction.Partition");
		public static StringAtom VbaPartitionFunctionName = new StringAtom("vba.Interaction.Partition");
		public static StringAtom VbNpvFunctionName = new StringAtom("Microsoft.VisualBasic.Financial.NPV");
		public static StringAtom VbaNpvName = new StringAtom("vba.Financial.NPV");
		public static StringAtom VbNperFunctionName = new StringAtom("Microsoft.VisualBasic.Financial.NPer");
		public static StringAtom VbaNperName = new StringAtom("VBA.Financial.NPer");
		/// <summary>
		/// Pairs the .NET property path System.DateTime.Now with the VBA.DateTime.Now spelling of
		/// the same member.
		/// </summary>
		public static StringAtom SystemDateTimeNowName = new StringAtom("System.DateTime.Now");
		public static StringAtom VbaDateTimeNowName = new StringAtom("VBA.DateTime.Now");
		/// <summary>
		/// Name, Month, Minute, X, Y, Size and similar single words are kept as their own atoms
		/// because they appear both as short member names and as keys.
		/// </summary>
		public static StringAtom NameKey = new StringAtom("Name");
		/// <summary>
		/// Groups the .NET DialogResult type name with the VbMsgBoxStyle enum name and the MsgBox
		/// function names that follow.
		/// </summary>
		public static StringAtom DialogResultTypeName = new StringAtom("System.Windows.Forms.DialogResult");
		public static StringAtom VbMsgBoxStyleName = new StringAtom("VbMsgBoxStyle");
		public static StringAtom VbMsgBoxFunctionName = new StringAtom("Microsoft.VisualBasic.Interaction.MsgBox");
		/// <summary>
		/// These two keys are lowercase, unlike most atoms here, and are stored with exactly that
		/// casing.
		/// </summary>
		public static StringAtom ContextKey = new StringAtom("context");
		public static StringAtom HelpFileKey = new StringAtom("helpfile");
		public static StringAtom MsgBoxShortName = new StringAtom("MsgBox");
		public static StringAtom VbaMsgBoxFunctionName = new StringAtom("vba.Interaction.MsgBox");
		public static StringAtom VbMonthNameFunctionName = new StringAtom("Microsoft.VisualBasic.DateAndTime.MonthName");
		/// <summary>
		/// Two separate .NET paths are kept for month names, one for the full name and one for the
		/// abbreviated name, each reached through DateTimeFormatInfo.CurrentInfo.
		/// </summary>
		public static StringAtom DateTimeFormatGetMonthName = new StringAtom("System.Globalization.DateTimeFormatInfo.CurrentInfo.GetMonthName");
		public static StringAtom DateTimeFormatGetAbbreviatedMonthName = new StringAtom("System.Globalization.DateTimeFormatInfo.CurrentInfo.GetAbbreviatedMonthName");
		public static StringAtom VbaMonthNameFunctionName = new StringAtom("VBA.Strings.MonthName");
		public static StringAtom MonthKey = new StringAtom("Month");
		public static StringAtom VbaMonthFunctionName = new StringAtom("VBA.DateTime.Month");
		public static StringAtom VbMkDirFunctionName = new StringAtom("Microsoft.VisualBasic.FileSystem.MkDir");
		public static StringAtom VbaMkDirFunctionName = new StringAtom("vba.FileSystem.MkDir");
		public static StringAtom VbMirrFunctionName = new StringAtom("Microsoft.VisualBasic.Financial.MIRR");
		public static StringAtom VbaMirrFunctionName = new StringAtom("vba.Financial.MIRR");
		public static StringAtom MinuteKey = new StringAtom("Minute");
		public static StringAtom VbaMinuteFunctionName = new StringAtom("VBA.DateTime.Minute");
		/// <summary>
		/// MidB has a second short name, MidBAssignment, kept apart from the plain MidB spelling
		/// and from the vba.Strings.MidB name.
		/// </summary>
		public static StringAtom MidBShortName = new StringAtom("MidB");
		public static StringAtom MidBAssignmentName = new StringAtom("MidBAssignment");
		public static StringAtom VbaMidBFunctionName = new StringAtom("vba.Strings.MidB");
		public static StringAtom MidShortName = new StringAtom("Mid");
		public static StringAtom VbMidFunctionName = new StringAtom("Microsoft.VisualBasic.Strings.Mid");
		public static StringAtom VbaMidFunctionName = new StringAtom("VBA.Strings.Mid");
		/// <summary>
		/// The dollar-suffixed VBA name is a separate atom from the plain VBA.Strings.LTrim name
		/// further down, so each spelling has its own shared instance.
		/// </summary>
		public static StringAtom VbaLTrimDollarName = new StringAtom("vba.Strings.LTrim$");
		/// <summary>
		/// TrimStart and Trim are bare .NET method names, without a type prefix, unlike the
		/// qualified VBA names next to them.
		/// </summary>
		public static StringAtom TrimStartName = new StringAtom("TrimStart");
		public static StringAtom TrimName = new StringAtom("Trim");
		public static StringAtom VbaRTrimFunctionName = new StringAtom("VBA.Strings.RTrim");
		public static StringAtom VbaLTrimFunctionName = new StringAtom("VBA.Strings.LTrim");
		public static StringAtom VbLocFunctionName = new StringAtom("Microsoft.VisualBasic.FileSystem.Loc");
		public static StringAtom VbaLocFunctionName = new StringAtom("vba.FileSystem.Loc");
		public static StringAtom VbLofFunctionName = new StringAtom("Microsoft.VisualBasic.FileSystem.LOF");
		public static StringAtom VbaLofFunctionName = new StringAtom("vba.FileSystem.LOF");
		/// <summary>
		/// Clipboard and Printers each pair a bare short name with a vb.Global qualified name;
		/// Printers also names a PrinterHelper.
		/// </summary>
		public static StringAtom ClipboardShortName = new StringAtom("Clipboard");
		public static StringAtom VbGlobalClipboardName = new StringAtom("vb.Global.Clipboard");
		public static StringAtom PrintersShortName = new StringAtom("Printers");
		public static StringAtom PrinterHelperName = new StringAtom("PrinterHelper");
		public static StringAtom VbGlobalPrintersName = new StringAtom("vb.Global.Printers");
		public static StringAtom StrKey = new StringAtom("str");
		/// <summary>
		/// Both ResourceManager names start with a dot and have no type before it, so they hold
		/// only the trailing member path.
		/// </summary>
		public static StringAtom ResourceManagerGetStringName = new StringAtom(".ResourceManager.GetString");
		public static StringAtom VbGlobalLoadResStringName = new StringAtom("vb.Global.LoadResString");
		/// <summary>
		/// Holds the integer 2 as a shared IntegerAtom; nothing in this class uses it.
		/// </summary>
		public static IntegerAtom TwoValue = new IntegerAtom(2L);
		/// <summary>
		/// File extensions are stored without a leading dot.
		/// </summary>
		public static StringAtom IconExtension = new StringAtom("ico");
		public static StringAtom CursorExtension = new StringAtom("cur");
		public static StringAtom BitmapExtension = new StringAtom("bmp");
		public static StringAtom ResourceManagerGetObjectName = new StringAtom(".ResourceManager.GetObject");
		public static StringAtom VbGlobalLoadResPictureName = new StringAtom("vb.Global.LoadResPicture");
		/// <summary>
		/// LoadResData has a qualified name under the VB6 compatibility support namespace in
		/// addition to the vb.Global spelling on the next line.
		/// </summary>
		public static StringAtom Vb6SupportLoadResDataName = new StringAtom("Microsoft.VisualBasic.Compatibility.VB6.Support.LoadResData");
		public static StringAtom VbGlobalLoadResDataName = new StringAtom("vb.Global.LoadResData");
		public static StringAtom SystemDrawingImageFromFileName = new StringAtom("System.Drawing.Image.FromFile");
		public static StringAtom YKey = new StringAtom("Y");
		public static StringAtom XKey = new StringAtom("X");
		public static StringAtom ColorDepthKey = new StringAtom("ColorDepth");
		public static StringAtom SizeKey = new StringAtom("Size");
		public static StringAtom LoadPictureShortName = new StringAtom("LoadPicture");
		public static StringAtom VbGlobalLoadPictureName = new StringAtom("vb.Global.LoadPicture");
		/// <summary>
		/// ExecuteLoad and FormsHelper give a method name and a helper class name as two separate
		/// atoms rather than one dotted path.
		/// </summary>
		public static StringAtom ExecuteLoadName = new StringAtom("ExecuteLoad");
		public static StringAtom FormsHelperName = new StringAtom("FormsHelper");
		/// <summary>
		/// This spelling starts with uppercase VB and differs from VbGlobalLoadFunctionName only in
		/// the casing of that prefix; both are kept as separate atoms.
		/// </summary>
		public static StringAtom VbGlobalLoadName = new StringAtom("VB.Global.Load");
		public static StringAtom LoadControlName = new StringAtom("LoadControl");
		public static StringAtom ControlArrayHelperName = new StringAtom("ControlArrayHelper");
		public static StringAtom ControlShortName = new StringAtom("Control");
		/// <summary>
		/// Starts with a tilde, so it cannot collide with a Visual Basic identifier of the same
		/// letters.
		/// </summary>
		public static StringAtom ControlArrayMarkerName = new StringAtom("~ctrl-array");
		public static StringAtom LoadShortName = new StringAtom("Load");
		/// <summary>
		/// The leading at sign sets this atom apart from the plain Control short name above.
		/// </summary>
		public static StringAtom ControlArrayAtName = new StringAtom("@ControlArray");
		public static StringAtom VbGlobalLoadFunctionName = new StringAtom("vb.Global.Load");
		/// <summary>
		/// LeftB has both a dollar-suffixed and a plain spelling, each with its own short and
		/// vba.Strings atom.
		/// </summary>
		public static StringAtom LeftBDollarName = new StringAtom("LeftB$");
		public static StringAtom VbaLeftBDollarName = new StringAtom("vba.Strings.LeftB$");
		public static StringAtom LeftBShortName = new StringAtom("LeftB");
		public static StringAtom VbaLeftBFunctionName = new StringAtom("vba.Strings.LeftB");
		public static StringAtom LeftShortName = new StringAtom("Left");
		public static StringAtom VbLeftFunctionName = new StringAtom("Microsoft.VisualBasic.Strings.Left");
		public static StringAtom VbaLeftFunctionName = new StringAtom("VBA.Strings.Left");
		public static StringAtom VbaLCaseDollarName = new StringAtom("vba.Strings.LCase$");
		public static StringAtom ToLowerName = new StringAtom("ToLower");
		public static StringAtom VbaLCaseFunctionName = new StringAtom("vba.Strings.LCase");
		/// <summary>
		/// GetLowerBound, ToArray, Cast and the System.Linq namespace name are .NET member and
		/// namespace names grouped with the collection members Values, Items and Keys.
		/// </summary>
		public static StringAtom GetLowerBoundName = new StringAtom("GetLowerBound");
		public static StringAtom ToArrayName = new StringAtom("ToArray");
		public static StringAtom CastName = new StringAtom("Cast");
		public static StringAtom SystemLinqNamespaceName = new StringAtom("System.Linq");
		public static StringAtom ValuesName = new StringAtom("Values");
		/// <summary>
		/// A COM ProgID written as a type name, stored like any other string atom.
		/// </summary>
		public static StringAtom ScriptingDictionaryName = new StringAtom("Scripting.Dictionary");
		public static StringAtom ItemsName = new StringAtom("Items");
		public static StringAtom KeysName = new StringAtom("Keys");
		/// <summary>
		/// Uses the same tilde-prefixed form as the control array marker, here with two tilde
		/// segments before LBound.
		/// </summary>
		public static StringAtom VirtualGlobalLBoundName = new StringAtom("~virtual.~global.LBound");
		public static StringAtom VbKillFunctionName = new StringAtom("Microsoft.VisualBasic.FileSystem.Kill");
		public static StringAtom VbaKillFunctionName = new StringAtom("vba.FileSystem.Kill");
		/// <summary>
		/// Holds a string of one space.
		/// </summary>
		public static StringAtom SpaceSeparator = new StringAtom(" ");
		/// <summary>
		/// Join and Concat are bare .NET method names; System is stored on its own as a namespace
		/// name.
		/// </summary>
		public static StringAtom JoinName = new StringAtom("Join");
		public static StringAtom ConcatName = new StringAtom("Concat");
		public static StringAtom SystemNamespaceName = new StringAtom("System");
		public static StringAtom VbaJoinFunctionName = new StringAtom("VBA.Strings.Join");
		public static StringAtom IsObjectName = new StringAtom("IsObject");
		public static StringAtom VbIsReferenceFunctionName = new StringAtom("Microsoft.VisualBasic.Information.IsReference");
		public static StringAtom VbaIsObjectFunctionName = new StringAtom("VBA.Information.IsObject");
		public static StringAtom VbIsNumericFunctionName = new StringAtom("Microsoft.VisualBasic.Information.IsNumeric");
		public static StringAtom VbaIsNumericFunctionName = new StringAtom("VBA.Information.IsNumeric");
		/// <summary>
		/// Two recordset type names from different ADO libraries are both stored, so either
		/// spelling has an atom.
		/// </summary>
		public static StringAtom AdodbRecordsetTypeName = new StringAtom("ADODB.Recordset");
		public static StringAtom AdorRecordsetTypeName = new StringAtom("ADOR.Recordset");
		/// <summary>
		/// HasValue, IsNull, Value, Item and Fields are bare member names kept next to the IsNull
		/// function names.
		/// </summary>
		public static StringAtom HasValueName = new StringAtom("HasValue");
		public static StringAtom IsNullName = new StringAtom("IsNull");
		public static StringAtom ValueName = new StringAtom("Value");
		public static StringAtom ItemName = new StringAtom("Item");
		public static StringAtom FieldsName = new StringAtom("Fields");
		/// <summary>
		/// Pairs the .NET IsDBNull path with the vba.Information.IsNull name on the next line.
		/// </summary>
		public static StringAtom SystemConvertIsDbNullName = new StringAtom("System.Convert.IsDBNull");
		public static StringAtom VbaIsNullFunctionName = new StringAtom("vba.Information.IsNull");
		public static StringAtom VbaIsMissingFunctionName = new StringAtom("vba.Information.IsMissing");
		public static StringAtom VbIsErrorFunctionName = new StringAtom("Microsoft.VisualBasic.Information.IsError");
		public static StringAtom VbaIsErrorFunctionName = new StringAtom("VBA.Information.IsError");
		/// <summary>
		/// Object, String, DateTime and the methods IsNullOrEmpty, FromOADate and Equals are
		/// unqualified names, stored without any namespace.
		/// </summary>
		public static StringAtom ObjectName = new StringAtom("Object");
		public static StringAtom IsNullOrEmptyName = new StringAtom("IsNullOrEmpty");
		public static StringAtom StringName = new StringAtom("String");
		public static StringAtom FromOADateName = new StringAtom("FromOADate");
		public static StringAtom DateTimeName = new StringAtom("DateTime");
		public static StringAtom EqualsName = new StringAtom("Equals");
		/// <summary>
		/// Holds a short English phrase rather than an identifier.
		/// </summary>
		public static StringAtom ComparisonPhrase = new StringAtom("a comparison");
		public static StringAtom IsEmptyName = new StringAtom("IsEmpty");
		public static StringAtom VbaIsEmptyFunctionName = new StringAtom("VBA.Information.IsEmpty");
		public static StringAtom VbIsArrayFunctionName = new StringAtom("Microsoft.VisualBasic.Information.IsArray");
		public static StringAtom VbaIsArrayFunctionName = new StringAtom("VBA.Information.IsArray");
		public static StringAtom VbIrrFunctionName = new StringAtom("Microsoft.VisualBasic.Financial.IRR");
		public static StringAtom VbaIrrFunctionName = new StringAtom("vba.Financial.IRR");
		public static StringAtom VbIpmtFunctionName = new StringAtom("Microsoft.VisualBasic.Financial.IPmt");
		public static StringAtom VbaIpmtFunctionName = new StringAtom("VBA.Financial.IPmt");
		/// <summary>
		/// Pairs the .NET Math.Floor path with the vba.Conversion.Int name.
		/// </summary>
		public static StringAtom SystemMathFloorName = new StringAtom("System.Math.Floor");
		public static StringAtom VbaConversionIntName = new StringAtom("vba.Conversion.Int");
		public static StringAtom LastIndexOfName = new StringAtom("LastIndexOf");
		public static StringAtom InStrRevShortName = new StringAtom("InStrRev");
		/// <summary>
		/// Both compare-method enum members are stored fully qualified under VBA.VbCompareMethod;
		/// the bare member names appear again further down.
		/// </summary>
		public static StringAtom VbaVbTextCompareName = new StringAtom("VBA.VbCompareMethod.vbTextCompare");
		public static StringAtom VbaVbBinaryCompareName = new StringAtom("VBA.VbCompareMethod.vbBinaryCompare");
		/// <summary>
		/// Holds the integer minus one as a shared IntegerAtom; nothing in this class uses it.
		/// </summary>
		public static IntegerAtom MinusOneValue = new IntegerAtom(-1L);
		public static StringAtom VbaInStrRevFunctionName = new StringAtom("VBA.Strings.InStrRev");
		/// <summary>
		/// InStrB has a Strings-qualified name, a bare short name, a helper class name and a
		/// vba.Strings name, each a separate atom.
		/// </summary>
		public static StringAtom StringsInStrBName = new StringAtom("Strings.InStrB");
		public static StringAtom CompareMethodName = new StringAtom("CompareMethod");
		public static StringAtom InStrBShortName = new StringAtom("InStrB");
		public static StringAtom StringsHelperName = new StringAtom("StringsHelper");
		public static StringAtom VbaInStrBFunctionName = new StringAtom("vba.Strings.InStrB");
		/// <summary>
		/// The VBCompareMethod type name is spelled with a capital B, unlike the VbCompareMethod
		/// inside the qualified names above.
		/// </summary>
		public static StringAtom VbCompareMethodTypeName = new StringAtom("VBCompareMethod");
		public static StringAtom VbaName = new StringAtom("VBA");
		public static StringAtom VbInStrFunctionName = new StringAtom("Microsoft.VisualBasic.Strings.InStr");
		/// <summary>
		/// A fully qualified member of System.StringComparison, stored as one dotted string atom.
		/// </summary>
		public static StringAtom CurrentCultureIgnoreCaseName = new StringAtom("System.StringComparison.CurrentCultureIgnoreCase");
		public static StringAtom VbBinaryCompareMemberName = new StringAtom("vbBinaryCompare");
		public static StringAtom VbTextCompareMemberName = new StringAtom("vbTextCompare");
		/// <summary>
		/// Zero and one are shared IntegerAtoms; the neighbouring quote and backslash entries are
		/// CharacterAtoms, not one-character strings.
		/// </summary>
		public static IntegerAtom ZeroValue = new IntegerAtom(0L);
		public static CharacterAtom DoubleQuoteChar = new CharacterAtom('"');
		public static IntegerAtom OneValue = new IntegerAtom(1L);
		/// <summary>
		/// The C# escape yields a single backslash character.
		/// </summary>
		public static CharacterAtom BackslashChar = new CharacterAtom('\\');
		public static StringAtom IndexOfName = new StringAtom("IndexOf");
		public static CharacterAtom SingleQuoteChar = new CharacterAtom('\'');
		public static StringAtom InStrSpecialMapName = new StringAtom("InStrSpecialMap");
		public static StringAtom StatementKey = new StringAtom("statement");
		public static StringAtom VbaInStrFunctionName = new StringAtom("VBA.Strings.InStr");
		/// <summary>
		/// Ends in an exclamation mark, so it cannot be mistaken for a Visual Basic identifier.
		/// </summary>
		public static StringAtom MatchCaseKey = new StringAtom("match-case!");
		/// <summary>
		/// The tilde inside these names sets them apart from ordinary dotted member paths.
		/// </summary>
		public static StringAtom TwipsToPixelsYName = new StringAtom("VB~TwipsToPixelsY");
		public static StringAtom TwipsToPixelsXName = new StringAtom("VB~TwipsToPixelsX");
		public static StringAtom InputBoxName = new StringAtom("InputBox");
		public static StringAtom InputBoxHelperName = new StringAtom("InputBoxHelper");
		public static StringAtom VbaInputBoxFunctionName = new StringAtom("VBA.Interaction.InputBox");
		/// <summary>
		/// Holds a full warning sentence that names vba.Interaction.IIf; that same name is also
		/// stored on its own on the next line.
		/// </summary>
		public static StringAtom InputBoxIifWarningMessage = new StringAtom("The mapping for vba.Interaction.IIf was invoked.  Using the &iif type instead.");
		public static StringAtom VbaIifFunctionName = new StringAtom("vba.Interaction.IIf");
		/// <summary>
		/// The InputB and Input spellings under vba._HiddenModule each come with and without a
		/// dollar suffix, giving four separate atoms.
		/// </summary>
		public static StringAtom InputBDollarName = new StringAtom("InputB$");
		public static StringAtom VbaHiddenInputBDollarName = new StringAtom("vba._HiddenModule.InputB$");
		public static StringAtom InputBShortName = new StringAtom("InputB");
		public static StringAtom VbaHiddenInputBName = new StringAtom("vba._HiddenModule.InputB");
		public static StringAtom VbaHiddenInputDollarName = new StringAtom("vba._HiddenModule.Input$");
		/// <summary>
		/// Pairs the Microsoft.VisualBasic.FileSystem InputString name with the hidden-module Input
		/// spellings around it.
		/// </summary>
		public static StringAtom VbInputStringFunctionName = new StringAtom("Microsoft.VisualBasic.FileSystem.InputString");
		public static StringAtom VbaHiddenInputName = new StringAtom("vba._HiddenModule.Input");
		/// <summary>
		/// The short name and the vba.Information name for IMEStatus are separate atoms.
		/// </summary>
		public static StringAtom IMEStatusName = new StringAtom("IMEStatus");
		public static StringAtom VbaIMEStatusFunctionName = new StringAtom("vba.Information.IMEStatus");
		public static StringAtom EmptyStringValue = new StringAtom("");
		/// <summary>
		/// Every Compound field in this block starts as null and nothing in this class assigns one,
		/// so reading any of them before other code sets it yields null.
		/// </summary>
		public static Compound PvCompound = null;
		public static Compound PpmtCompound = null;
		public static Compound PmtCompound = null;
		public static Compound PartitionCompound = null;
		public static Compound NpvCompound = null;
		public static Compound NperCompound = null;
		/// <summary>
		/// Nper has two slots, this one and NperCompound, each starting as null.
		/// </summary>
		public static Compound NperVbaCompound = null;
		public static Compound DateTimeNowCompound = null;
		public static Compound NameCompound = null;
		public static Compound DialogResultCompound = null;
		public static Compound MsgBoxStyleCompound = null;
		public static Compound MsgBoxCompound = null;
		/// <summary>
		/// MsgBox has two compound slots, this one for the context variant and MsgBoxCompound for
		/// the plain one.
		/// </summary>
		public static Compound MsgBoxContextCompound = null;
		public static Compound MonthNameCompound = null;
		/// <summary>
		/// Month names have separate slots for the full and the abbreviated forms, matching the two
		/// DateTimeFormatInfo paths above.
		/// </summary>
		public static Compound MonthNameAbbrCompound = null;
		public static Compound MonthCompound = null;
		public static Compound MkDirCompound = null;
		public static Compound MirrCompound = null;
		public static Compound MinuteCompound = null;
		public static Compound MidBCompound = null;
		public static Compound MidCompound = null;
		public static Compound LTrimCompound = null;
		public static Compound RTrimCompound = null;
		public static Compound LocCompound = null;
		public static Compound ClipboardCompound = null;
		public static Compound LofCompound = null;
		public static Compound LoadResCompound = null;
		public static Compound PrintersCompound = null;
		public static Compound LoadPictureCompound = null;
		public static Compound LoadControlCompound = null;
		public static Compound ControlArrayCompound = null;
		public static Compound LoadCompound = null;
		public static Compound LeftBCompound = null;
		public static Compound LeftCompound = null;
		public static Compound LCaseCompound = null;
		public static Compound GetLowerBoundCompound = null;
		public static Compound ToArrayCompound = null;
		public static Compound CastCompound = null;
		/// <summary>
		/// LBound, GetLowerBound, ToArray and Cast each have their own slot, as their names do
		/// above.
		/// </summary>
		public static Compound LBoundCompound = null;
		public static Compound KillCompound = null;
		public static Compound JoinCompound = null;
		public static Compound ConcatCompound = null;
		public static Compound IsObjectCompound = null;
		public static Compound IsReferenceCompound = null;
		public static Compound HasValueCompound = null;
		public static Compound IsNullCompound = null;
		public static Compound IsErrorCompound = null;
		public static Compound ObjectCompound = null;
		public static Compound IsNullOrEmptyCompound = null;
		public static Compound StringCompound = null;
		public static Compound FromOADateCompound = null;
		public static Compound DateTimeCompound = null;
		public static Compound EqualsCompound = null;
		public static Compound IsEmptyCompound = null;
		public static Compound IsArrayCompound = null;
		public static Compound IrrCompound = null;
		public static Compound IpmtCompound = null;
		public static Compound FloorCompound = null;
		public static Compound LastIndexOfCompound = null;
		public static Compound IntCompound = null;
		/// <summary>
		/// Each compound slot is a static field that is not readonly, so any assignment replaces it
		/// for every reader in the process.
		/// </summary>
		public static Compound InStrBCompound = null;
		public static Compound CompareMethodCompound = null;
		public static Compound InStrCompound = null;
		public static Compound CurrentCultureCompound = null;
		public static Compound DoubleQuoteCompound = null;
		public static Compound BackslashCompound = null;
		/// <summary>
		/// Like every slot here, InStrSpecialMap starts as null.
		/// </summary>
		public static Compound InStrSpecialMapCompound = null;
		public static Compound MatchCaseCompound = null;
		public static Compound TwipsYCompound = null;
		public static Compound InputBoxCompound = null;
		public static Compound IifCompound = null;
		public static Compound InputBCompound = null;
		public static Compound InputCompound = null;
		/// <summary>
		/// IMEStatus closes the block of compound slots and, like the rest, starts as null.
		/// </summary>
		public static Compound IMEStatusCompound = null;
	}
}
