/*
 * Keeps one shared set of prebuilt parser atoms and compound slots in public static fields, so any
 * code that loads this type reads the same objects instead of building new ones. The string atoms
 * hold dotted names in Microsoft.VisualBasic, VBA and System forms alongside short names and
 * one-letter texts, and the integer and character atoms each hold a single value. All atoms are
 * built by field initializers when the type is initialized; the compound slots start null and only
 * get values from code that assigns them. No field is readonly and there is no instance state, so
 * every reader sees whatever was last stored.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions;

namespace Zenletia.VBUpgrade.SpecialForms
{
    /// <summary>
    /// Binary serialization copies instance fields only, and this class declares none, so
    /// serializing an instance writes no field data, and deserializing one neither restores nor
    /// resets any of the static atoms or slots declared below. The empty parentheses mean the same
    /// as the bare attribute.
    /// </summary>
    [Serializable()]
    public class CachedLists
    {
        #region STATICS
        /// <summary>
        /// Each initializer runs once, in the textual order of the declarations, during type
        /// initialization; with no static constructor the runtime may run them at any time before
        /// the first static field access rather than exactly at first use. After that, every read
        /// of a field returns this same object until some code stores a new one, which the lack of
        /// readonly allows from anywhere.
        /// </summary>
        public static StringAtom TriStateFalse = new StringAtom("Microsoft.VisualBasic.TriState.False");
        /// <summary>
        /// The text is kept exactly as written, full namespace path included; a shorter spelling
        /// such as "TriState.True" is a different string and matches neither this field nor the one
        /// above it.
        /// </summary>
        public static StringAtom TriStateTrue = new StringAtom("Microsoft.VisualBasic.TriState.True");
        /// <summary>
        /// This entry and the next differ in their middle segments, ".AppServer.GetObjectContext"
        /// against ".ObjectContext", so they are separate values under any string comparison and
        /// neither text is a prefix of the other.
        /// </summary>
        public static StringAtom GetObjectContextCreateInstance = new StringAtom("COMSVCSLib.AppServer.GetObjectContext.CreateInstance");
        public static StringAtom ObjectContextCreateInstance = new StringAtom("COMSVCSLib.ObjectContext.CreateInstance");
        /// <summary>
        /// The entries down to Value128 mix a fully qualified name
        /// ("System.Text.Encoding.Unicode.GetByteCount"), a bare one ("LenB") and a partly
        /// qualified one ("Encoding.Default.GetByteCount"); each is an independent atom, and
        /// nothing in this class ties one entry to another.
        /// </summary>
        public static StringAtom UnicodeGetByteCount = new StringAtom("System.Text.Encoding.Unicode.GetByteCount");
        public static StringAtom LenB = new StringAtom("LenB");
        public static StringAtom DefaultEncodingGetByteCount = new StringAtom("Encoding.Default.GetByteCount");
        /// <summary>
        /// The L suffix makes the literal a long, so the constructor argument has type long at
        /// compile time; every IntegerAtom in this class is built the same way.
        /// </summary>
        public static IntegerAtom Value128 = new IntegerAtom(128L);
        public static StringAtom StrConv = new StringAtom("VBA.Strings.StrConv");
        /// <summary>
        /// Prefix case is not uniform: this entry begins "vba." while StrConv above begins "VBA.".
        /// C# string equality is ordinal and case-sensitive, so "vba.Strings.LenB" equals
        /// "VBA.Strings.LenB" only if a consumer compares them while ignoring case.
        /// </summary>
        public static StringAtom LenBLower = new StringAtom("vba.Strings.LenB");
        public static StringAtom VbLen = new StringAtom("Microsoft.VisualBasic.Strings.Len");
        public static StringAtom SizeOfMarshal = new StringAtom("System.Runtime.InteropServices.Marshal.SizeOf");
        public static StringAtom Len = new StringAtom("Len");
        public static StringAtom VbaLen = new StringAtom("VBA.Strings.Len");
        /// <summary>
        /// From here through VbaAtn the entries come in pairs, a Microsoft.VisualBasic or short
        /// name followed by a VBA.Math name, such as "Sqrt" then "VBA.Math.Sqr"; the two halves of
        /// a pair are separate atoms, and the pairing exists only in source order, not in any
        /// structure this class builds.
        /// </summary>
        public static StringAtom VbRnd = new StringAtom("Microsoft.VisualBasic.VBMath.Rnd");
        public static StringAtom VbaRnd = new StringAtom("VBA.Math.Rnd");
        public static StringAtom VbRandomize = new StringAtom("Microsoft.VisualBasic.VBMath.Randomize");
        public static StringAtom VbaRandomize = new StringAtom("VBA.Math.Randomize");
        public static StringAtom Sign = new StringAtom("Sign");
        public static StringAtom VbaSgn = new StringAtom("VBA.Math.Sgn");
        public static StringAtom Sqrt = new StringAtom("Sqrt");
        public static StringAtom VbaSqr = new StringAtom("VBA.Math.Sqr");
        public static StringAtom Log = new StringAtom("Log");
        public static StringAtom VbaLog = new StringAtom("VBA.Math.Log");
        public static StringAtom Exp = new StringAtom("Exp");
        public static StringAtom VbaExp = new StringAtom("VBA.Math.Exp");
        public static StringAtom Tan = new StringAtom("Tan");
        public static StringAtom VbaTan = new StringAtom("VBA.Math.Tan");
        public static StringAtom Sin = new StringAtom("Sin");
        public static StringAtom VbaSin = new StringAtom("VBA.Math.Sin");
        public static StringAtom Cos = new StringAtom("Cos");
        public static StringAtom VbaCos = new StringAtom("VBA.Math.Cos");
        public static StringAtom Atan = new StringAtom("Atan");
        public static StringAtom VbaAtn = new StringAtom("VBA.Math.Atn");
        public static StringAtom ColorFromArgb = new StringAtom("System.Drawing.Color.FromArgb");
        public static StringAtom VbaRgb = new StringAtom("VBA.Information.RGB");
        /// <summary>
        /// The Information entries continue the paired pattern, except VarType, which has three
        /// texts: the Microsoft.VisualBasic path, the bare "VarType" and the VBA path.
        /// </summary>
        public static StringAtom VbIsDate = new StringAtom("Microsoft.VisualBasic.Information.IsDate");
        public static StringAtom VbaIsDate = new StringAtom("VBA.Information.IsDate");
        public static StringAtom VbVarType = new StringAtom("Microsoft.VisualBasic.Information.VarType");
        public static StringAtom VarTypeName = new StringAtom("VarType");
        public static StringAtom VbaVarType = new StringAtom("VBA.Information.VarType");
        public static StringAtom VbErr = new StringAtom("Microsoft.VisualBasic.Information.Err");
        public static StringAtom VbaErr = new StringAtom("VBA.Information.Err");
        public static StringAtom VbErl = new StringAtom("Microsoft.VisualBasic.Information.Erl");
        public static StringAtom VbaErl = new StringAtom("vba.Information.Erl");
        public static StringAtom VbHour = new StringAtom("Microsoft.VisualBasic.DateAndTime.Hour");
        public static StringAtom VbaHour = new StringAtom("VBA.DateTime.Hour");
        /// <summary>
        /// The trailing dollar sign belongs to the text, so "vba.Conversion.Oct$" here and
        /// "VBA.Conversion.Oct" two lines below differ in both case and suffix. The Hex, Format,
        /// Error, Environ, CurDir, Command, ChrW, ChrB and Chr families further down likewise each
        /// have a dollar-suffixed entry and a plain one, and these are always distinct strings.
        /// </summary>
        public static StringAtom VbaOct = new StringAtom("vba.Conversion.Oct$");
        public static IntegerAtom Value8 = new IntegerAtom(8L);
        public static StringAtom ConvertToStringName = new StringAtom("System.Convert.ToString");
        public static StringAtom VbaOctName = new StringAtom("VBA.Conversion.Oct");
        public static StringAtom VbaHex = new StringAtom("vba.Conversion.Hex$");
        /// <summary>
        /// This one-letter text, like "P", "N", "T" and "C" further down, matches a .NET standard
        /// format specifier. Case is significant in these specifiers, for example "X" gives
        /// uppercase hex digits where "x" gives lowercase, and the "d" and "D" entries below are
        /// kept as two separate atoms.
        /// </summary>
        public static StringAtom XFormat = new StringAtom("X");
        public static StringAtom VbaHexName = new StringAtom("VBA.Conversion.Hex");
        public static StringAtom GetObjectName = new StringAtom("GetObject");
        public static StringAtom VbGetObject = new StringAtom("Microsoft.VisualBasic.Interaction.GetObject");
        public static StringAtom GetActiveObjectName = new StringAtom(" System.Runtime.InteropServices.Marshal.GetActiveObject");
        public static StringAtom BindToMonikerName = new StringAtom("System.Runtime.InteropServices.Marshal.BindToMoniker");
        public static StringAtom VbaGetObject = new StringAtom("VBA.Interaction.GetObject");
        public static StringAtom VbGetAttr = new StringAtom("Microsoft.VisualBasic.FileSystem.GetAttr");
        public static StringAtom VbaGetAttr = new StringAtom("vba.FileSystem.GetAttr");
        public static StringAtom GetAllSettingsName = new StringAtom("GetAllSettings");
        public static StringAtom VbGetAllSettings = new StringAtom("Microsoft.VisualBasic.Interaction.GetAllSettings");
        public static StringAtom VbaGetAllSettings = new StringAtom("VBA.Interaction.GetAllSettings");
        public static StringAtom GetSettingRegistryKey = new StringAtom("GetSettingRegistryKey");
        public static StringAtom VbaGetSetting = new StringAtom("VBA.Interaction.GetSetting");
        public static StringAtom VbFv = new StringAtom("Microsoft.VisualBasic.Financial.FV");
        public static StringAtom VbaFv = new StringAtom("VBA.Financial.FV");
        /// <summary>
        /// Bare single-segment names such as this one, VbDateTimeFormat, VbCompareMethod,
        /// VbFileAttribute, VbFirstWeekOfYear, VbDayOfWeek and VbCallType carry no namespace,
        /// unlike the dotted paths such as "Microsoft.VisualBasic.TriState.True"; an atom holding a
        /// bare name never equals one holding a dotted path.
        /// </summary>
        public static StringAtom VbTriStateName = new StringAtom("VbTriState");
        public static StringAtom VbFormatPercent = new StringAtom("Microsoft.VisualBasic.Strings.FormatPercent");
        public static StringAtom PercentFormat = new StringAtom("P");
        public static StringAtom VbaFormatPercent = new StringAtom("VBA.Strings.FormatPercent");
        public static StringAtom VbFormatNumber = new StringAtom("Microsoft.VisualBasic.Strings.FormatNumber");
        public static StringAtom NumberFormat = new StringAtom("N");
        public static StringAtom NumberStylesAny = new StringAtom("System.Globalization.NumberStyles.Any");
        public static StringAtom DoubleParse = new StringAtom("System.Double.Parse");
        public static StringAtom VbaFormatNumber = new StringAtom("VBA.Strings.FormatNumber");
        public static StringAtom VbDateTimeFormatName = new StringAtom("VbDateTimeFormat");
        /// <summary>
        /// The bare "VBA" has no trailing dot and keeps its uppercase; under a case-sensitive check
        /// "vba.Strings.Format".StartsWith("VBA") is false, so it is not a prefix of the lowercase
        /// entries.
        /// </summary>
        public static StringAtom VbaName = new StringAtom("VBA");
        public static StringAtom VbFormatDateTime = new StringAtom("Microsoft.VisualBasic.Strings.FormatDateTime");
        public static StringAtom TimeFormat = new StringAtom("T");
        /// <summary>
        /// "vbLongTime", "vbShortDate", "vbLongDate", "vbGeneralDate", "vbUseDefault" and "vbTrue"
        /// begin with lowercase "vb", while names such as "VbTriState" begin with "Vb"; under an
        /// ordinal comparison a text from one group never matches one from the other.
        /// </summary>
        public static StringAtom VbLongTime = new StringAtom("vbLongTime");
        public static IntegerAtom Value3 = new IntegerAtom(3L);
        /// <summary>
        /// DateFormatD holds "d" as a string atom, while CharD further down holds the same letter
        /// as a character atom; they are separate objects of different atom types.
        /// </summary>
        public static StringAtom DateFormatD = new StringAtom("d");
        public static StringAtom VbShortDate = new StringAtom("vbShortDate");
        public static StringAtom LongDateFormat = new StringAtom("D");
        public static StringAtom VbLongDate = new StringAtom("vbLongDate");
        public static StringAtom VbGeneralDate = new StringAtom("vbGeneralDate");
        public static StringAtom VbaFormatDateTime = new StringAtom("VBA.Strings.FormatDateTime");
        public static StringAtom VbFormatCurrency = new StringAtom("Microsoft.VisualBasic.Strings.FormatCurrency");
        public static StringAtom VbUseDefault = new StringAtom("vbUseDefault");
        public static StringAtom VbTrue = new StringAtom("vbTrue");
        public static StringAtom CurrencyFormat = new StringAtom("C");
        public static StringAtom VbaFormatCurrency = new StringAtom("VBA.Strings.FormatCurrency");
        public static StringAtom VbaFormatDollar = new StringAtom("vba.Strings.Format$");
        public static StringAtom FormatName = new StringAtom("Format");
        public static StringAtom VbaFormat = new StringAtom("vba.Strings.Format");
        public static StringAtom VbFreeFile = new StringAtom("Microsoft.VisualBasic.FileSystem.FreeFile");
        public static StringAtom VbaFreeFile = new StringAtom("vba.FileSystem.FreeFile");
        public static StringAtom MathCeiling = new StringAtom("System.Math.Ceiling");
        public static StringAtom MathFloor = new StringAtom("System.Math.Floor");
        public static StringAtom VbaFix = new StringAtom("VBA.Conversion.Fix");
        public static StringAtom CompareMethodText = new StringAtom("Microsoft.VisualBasic.CompareMethod.Text");
        public static StringAtom VbCompareMethodName = new StringAtom("VbCompareMethod");
        public static StringAtom VbFilter = new StringAtom("Microsoft.VisualBasic.Strings.Filter");
        public static StringAtom VbaFilter = new StringAtom("VBA.Strings.Filter");
        public static StringAtom LengthName = new StringAtom("Length");
        public static StringAtom FileInfoType = new StringAtom("System.IO.FileInfo");
        public static StringAtom VbaFileLen = new StringAtom("vba.FileSystem.FileLen");
        public static StringAtom VbFileDateTime = new StringAtom("Microsoft.VisualBasic.FileSystem.FileDateTime");
        public static StringAtom VbaFileDateTime = new StringAtom("vba.FileSystem.FileDateTime");
        public static StringAtom FileCopyApi = new StringAtom("System.IO.File.Copy");
        public static StringAtom VbFileCopy = new StringAtom("Microsoft.VisualBasic.FileSystem.FileCopy");
        public static StringAtom VbaFileCopy = new StringAtom("vba.FileSystem.FileCopy");
        public static StringAtom VbFileAttr = new StringAtom("Microsoft.VisualBasic.FileSystem.FileAttr");
        public static StringAtom VbaFileAttr = new StringAtom("vba.FileSystem.FileAttr");
        public static StringAtom VbaErrorString = new StringAtom("vba.Conversion.Error$");
        public static StringAtom VbaErrorName = new StringAtom("VBA.Error");
        public static StringAtom ErrorToString = new StringAtom("Microsoft.VisualBasic.Conversion.ErrorToString");
        public static StringAtom VbaError = new StringAtom("VBA.Conversion.Error");
        public static StringAtom VbEof = new StringAtom("Microsoft.VisualBasic.FileSystem.EOF");
        public static StringAtom VbaEof = new StringAtom("vba.FileSystem.EOF");
        public static StringAtom VbaEnviron = new StringAtom("vba.Interaction.Environ$");
        public static StringAtom EnvironByIndex = new StringAtom("GetEnvironmentVariableByIndex");
        public static StringAtom InteractionHelperName = new StringAtom("InteractionHelper");
        public static StringAtom GetEnvironmentVariableApi = new StringAtom("System.Environment.GetEnvironmentVariable");
        public static StringAtom VbaEnvironName = new StringAtom("vba.Interaction.Environ");
        public static StringAtom OpenFormsCount = new StringAtom("System.Windows.Forms.Application.OpenForms.Count");
        public static StringAtom VbaDoEventsName = new StringAtom("VBA.Interaction.DoEvents");
        public static StringAtom ApplicationDoEvents = new StringAtom("System.Windows.Forms.Application.DoEvents");
        public static StringAtom VbaDoEvents = new StringAtom("vba.Interaction.DoEvents");
        public static StringAtom VbFileAttribute = new StringAtom("VbFileAttribute");
        /// <summary>
        /// Texts may contain a space, as in "Process Dir", or be all lowercase, as in "block" on
        /// the next line; like every other entry, each is held as given, and "process dir" or
        /// "Block" would be a different string.
        /// </summary>
        public static StringAtom ProcessDirName = new StringAtom("Process Dir");
        public static StringAtom BlockName = new StringAtom("block");
        public static StringAtom VbDir = new StringAtom("Microsoft.VisualBasic.FileSystem.Dir");
        public static StringAtom VbaDir = new StringAtom("vba.FileSystem.Dir");
        public static IntegerAtom Value2 = new IntegerAtom(2L);
        public static StringAtom VbDdb = new StringAtom("Microsoft.VisualBasic.Financial.DDB");
        public static StringAtom VbaDdb = new StringAtom("vba.Financial.DDB");
        public static StringAtom KeyName = new StringAtom("Key");
        public static StringAtom SectionName = new StringAtom("Section");
        public static StringAtom AppNameName = new StringAtom("AppName");
        public static StringAtom DeleteSettingName = new StringAtom("DeleteSetting");
        public static StringAtom VbDeleteSetting = new StringAtom("Microsoft.VisualBasic.Interaction.DeleteSetting");
        public static StringAtom VbaDeleteSetting = new StringAtom("vba.Interaction.DeleteSetting");
        public static StringAtom VbDay = new StringAtom("Microsoft.VisualBasic.DateAndTime.Day");
        public static StringAtom VbaDay = new StringAtom("VBA.DateTime.Day");
        public static StringAtom VbDateValue = new StringAtom("Microsoft.VisualBasic.DateAndTime.DateValue");
        public static StringAtom VbaDateValue = new StringAtom("vba.DateTime.DateValue");
        public static StringAtom VbDateSerial = new StringAtom("Microsoft.VisualBasic.DateAndTime.DateSerial");
        public static StringAtom VbaDateSerial = new StringAtom("VBA.DateTime.DateSerial");
        public static StringAtom VbDatePart = new StringAtom("Microsoft.VisualBasic.DateAndTime.DatePart");
        public static StringAtom VbaDatePart = new StringAtom("VBA.DateTime.DatePart");
        public static StringAtom VbFirstWeekOfYearName = new StringAtom("VbFirstWeekOfYear");
        public static StringAtom Jan1Name = new StringAtom("Microsoft.VisualBasic.FirstWeekOfYear.Jan1");
        public static StringAtom VbDayOfWeekName = new StringAtom("VbDayOfWeek");
        public static StringAtom SundayName = new StringAtom("Microsoft.VisualBasic.FirstDayOfWeek.Sunday");
        public static StringAtom VbDateDiff = new StringAtom("Microsoft.VisualBasic.DateAndTime.DateDiff");
        public static StringAtom VbaDateDiff = new StringAtom("VBA.DateTime.DateDiff");
        public static StringAtom VbDateAdd = new StringAtom("Microsoft.VisualBasic.DateAndTime.DateAdd");
        public static StringAtom AddMonthsName = new StringAtom("AddMonths");
        /// <summary>
        /// A character atom takes a C# char literal, so it holds exactly one UTF-16 code unit; 'm'
        /// here and 'M' are different values. The character atoms sit between the Add* name atoms,
        /// but each is an independent field and this class keeps no table linking a letter to a
        /// name.
        /// </summary>
        public static CharacterAtom CharM = new CharacterAtom('m');
        public static StringAtom AddSecondsName = new StringAtom("AddSeconds");
        public static CharacterAtom CharS = new CharacterAtom('s');
        public static StringAtom AddMinutesName = new StringAtom("AddMinutes");
        public static StringAtom AddHoursName = new StringAtom("AddHours");
        public static CharacterAtom CharH = new CharacterAtom('h');
        public static StringAtom AddDaysName = new StringAtom("AddDays");
        public static CharacterAtom CharD = new CharacterAtom('d');
        public static StringAtom AddYearsName = new StringAtom("AddYears");
        /// <summary>
        /// A four-letter text such as "yyyy" cannot be a char literal, so it is a string atom,
        /// unlike the single letters around it.
        /// </summary>
        public static StringAtom YyyyFormat = new StringAtom("yyyy");
        public static StringAtom VbaDateAdd = new StringAtom("VBA.DateTime.DateAdd");
        public static StringAtom VbaCVDate = new StringAtom("vba.Conversion.CVDate");
        public static StringAtom CVErrName = new StringAtom("CVErr");
        public static StringAtom VbaCVErr = new StringAtom("vba.Conversion.CVErr");
        public static StringAtom VbaCurDirDollar = new StringAtom("vba.FileSystem.CurDir$");
        public static StringAtom VbCurDir = new StringAtom("Microsoft.VisualBasic.FileSystem.CurDir");
        public static StringAtom VbaCurDir = new StringAtom("vba.FileSystem.CurDir");
        public static StringAtom VbaCreateObject = new StringAtom("VBA.Interaction.CreateObject");
        public static StringAtom VbaCommandDollar = new StringAtom("vba.Interaction.Command$");
        public static StringAtom ToArrayName = new StringAtom("ToArray");
        public static StringAtom SkipName = new StringAtom("Skip");
        /// <summary>
        /// Some names are only partly qualified, like "Environment.GetCommandLineArgs" here or
        /// "string.Join" below, while others carry the full "System." path; each is a separate
        /// text, and nothing here expands one form into the other.
        /// </summary>
        public static StringAtom GetCommandLineArgsName = new StringAtom("Environment.GetCommandLineArgs");
        /// <summary>
        /// Holds one space character, so its text has length 1.
        /// </summary>
        public static StringAtom SpaceString = new StringAtom(" ");
        public static StringAtom StringJoinName = new StringAtom("string.Join");
        public static StringAtom SystemLinqNamespace = new StringAtom("System.Linq");
        public static StringAtom VbaCommand = new StringAtom("vba.Interaction.Command");
        /// <summary>
        /// The short conversion names ("CObj", "CStr", "CSng" and so on) are interleaved with
        /// vba.Conversion paths; the pairing of, say, "CObj" with "vba.Conversion.CVar" is only
        /// adjacency in source, not a link that any field holds.
        /// </summary>
        public static StringAtom CObjName = new StringAtom("CObj");
        public static StringAtom VbaCVar = new StringAtom("vba.Conversion.CVar");
        public static StringAtom CStrName = new StringAtom("CStr");
        public static StringAtom VbaCStr = new StringAtom("vba.Conversion.CStr");
        public static StringAtom CSngName = new StringAtom("CSng");
        public static StringAtom VbaCSng = new StringAtom("vba.Conversion.CSng");
        public static StringAtom CloseName = new StringAtom("Close");
        public static StringAtom VbOleClose = new StringAtom("vb.Ole.Close");
        public static StringAtom VbaCLng = new StringAtom("vba.Conversion.CLng");
        public static StringAtom CShortName = new StringAtom("CShort");
        public static StringAtom VbaCInt = new StringAtom("vba.Conversion.CInt");
        public static StringAtom VbaCDec = new StringAtom("vba.Conversion.CDec");
        public static StringAtom CDblName = new StringAtom("CDbl");
        public static StringAtom VbaCDbl = new StringAtom("vba.Conversion.CDbl");
        public static StringAtom DateFromOADate = new StringAtom("System.DateTime.FromOADate");
        public static StringAtom CDateName = new StringAtom("CDate");
        public static StringAtom VbaCDate = new StringAtom("vba.Conversion.CDate");
        public static StringAtom CDecName = new StringAtom("CDec");
        public static StringAtom VbaCCur = new StringAtom("vba.Conversion.CCur");
        public static StringAtom CBoolName = new StringAtom("CBool");
        public static StringAtom VbaCBool = new StringAtom("vba.Conversion.CBool");
        public static StringAtom CByteName = new StringAtom("CByte");
        public static StringAtom VbaCByte = new StringAtom("vba.Conversion.CByte");
        public static StringAtom VbaChrWDollar = new StringAtom("vba.Strings.ChrW$");
        public static StringAtom ChrWName = new StringAtom("Microsoft.VisualBasic.Strings.ChrW");
        public static StringAtom VbaChrW = new StringAtom("vba.Strings.ChrW");
        public static StringAtom ChrBDollarName = new StringAtom("ChrB$");
        public static StringAtom VbaChrBDollar = new StringAtom("vba.Strings.ChrB$");
        public static StringAtom ChrBName = new StringAtom("ChrB");
        public static StringAtom VbaChrB = new StringAtom("vba.Strings.ChrB");
        public static StringAtom VbaChrDollar = new StringAtom("vba.Strings.Chr$");
        /// <summary>
        /// From here to CharQuote, integer atoms and character atoms alternate; each is a separate
        /// field, and this class holds no table that links a number to the letter beside it.
        /// </summary>
        public static IntegerAtom Value9 = new IntegerAtom(9L);
        public static CharacterAtom CharT = new CharacterAtom('t');
        public static IntegerAtom Value10 = new IntegerAtom(10L);
        public static CharacterAtom CharN = new CharacterAtom('n');
        public static IntegerAtom Value13 = new IntegerAtom(13L);
        public static CharacterAtom CharR = new CharacterAtom('r');
        public static IntegerAtom Value34 = new IntegerAtom(34L);
        /// <summary>
        /// A double quote needs no escape inside a char literal, so '"' is a single character.
        /// </summary>
        public static CharacterAtom CharQuote = new CharacterAtom('"');
        /// <summary>
        /// In a char literal the backslash must be escaped, so '\\' is one character, the backslash
        /// itself, not two.
        /// </summary>
        public static CharacterAtom CharBackslash = new CharacterAtom('\\');
        public static StringAtom ToStringName = new StringAtom("ToString");
        public static StringAtom ChrName = new StringAtom("Microsoft.VisualBasic.Strings.Chr");
        public static StringAtom VbaChr = new StringAtom("vba.Strings.Chr");
        public static StringAtom ChooseName = new StringAtom("Choose");
        public static StringAtom VbChoose = new StringAtom("Microsoft.VisualBasic.Interaction.Choose");
        public static IntegerAtom Value1 = new IntegerAtom(1L);
        public static StringAtom MathRound = new StringAtom("System.Math.Round");
        public static StringAtom VbaChoose = new StringAtom("vba.Interaction.Choose");
        public static StringAtom VbChDrive = new StringAtom("Microsoft.VisualBasic.FileSystem.ChDrive");
        public static StringAtom VbaChDrive = new StringAtom("vba.FileSystem.ChDrive");
        public static StringAtom VbChDir = new StringAtom("Microsoft.VisualBasic.FileSystem.ChDir");
        public static StringAtom VbaChDir = new StringAtom("vba.FileSystem.ChDir");
        public static StringAtom VbCallType = new StringAtom("VbCallType");
        public static StringAtom VbCallByName = new StringAtom("Microsoft.VisualBasic.Interaction.CallByName");
        public static StringAtom VbaCallByName = new StringAtom("vba.Interaction.CallByName");
        public static StringAtom BeepPlay = new StringAtom("System.Media.SystemSounds.Beep.Play");
        public static StringAtom VbaBeep = new StringAtom("vba.Interaction.Beep");
        public static StringAtom VbAscW = new StringAtom("Microsoft.VisualBasic.Strings.AscW");
        public static StringAtom VbaAscW = new StringAtom("VBA.Strings.AscW");
        public static StringAtom AscBName = new StringAtom("AscB");
        public static StringAtom StringsHelperName = new StringAtom("StringsHelper");
        public static StringAtom VbaAscB = new StringAtom("vba.Strings.AscB");
        public static StringAtom WaitName = new StringAtom("wait");
        public static StringAtom AppActivateName = new StringAtom("AppActivate");
        public static StringAtom CIntName = new StringAtom("CInt");
        public static StringAtom VbAppActivate = new StringAtom("Microsoft.VisualBasic.Interaction.AppActivate");
        public static StringAtom VbaAppActivate = new StringAtom("vba.Interaction.AppActivate");
        /// <summary>
        /// Punctuation such as the hyphen and trailing exclamation mark in "match-case!" is part of
        /// the text, so "match-case" without it is a different string.
        /// </summary>
        public static StringAtom MatchCaseName = new StringAtom("match-case!");
        public static StringAtom ArrayName = new StringAtom("Array");
        public static StringAtom VbaArray = new StringAtom("VBA._HiddenModule.Array");
        /// <summary>
        /// Value0 and the other integer atoms are shared objects like the rest; since no field is
        /// readonly, an assignment such as CachedLists.Value0 = new IntegerAtom(5L) changes what
        /// every later reader of Value0 gets until it is reassigned again.
        /// </summary>
        public static IntegerAtom Value0 = new IntegerAtom(0L);
        public static StringAtom VbAsc = new StringAtom("Microsoft.VisualBasic.Strings.Asc");
        public static StringAtom VbaAsc = new StringAtom("vba.Strings.Asc");
        public static StringAtom MathAbs = new StringAtom("System.Math.Abs");
        public static StringAtom VbaMathAbs = new StringAtom("vba.Math.Abs");
        public static StringAtom EmptyString = new StringAtom("");
        /// <summary>
        /// These slots, CompoundSlot1 through CompoundSlot118, start as null; the explicit = null
        /// changes nothing, since a static reference field is null by default. Nothing in this
        /// class fills them, so a reader has to assign a slot first or handle null, or accessing a
        /// member on it throws NullReferenceException.
        /// </summary>
        public static Compound CompoundSlot1 = null;
        public static Compound CompoundSlot2 = null;
        public static Compound CompoundSlot3 = null;
        public static Compound CompoundSlot4 = null;
        public static Compound CompoundSlot5 = null;
        public static Compound CompoundSlot6 = null;
        public static Compound CompoundSlot7 = null;
        public static Compound CompoundSlot8 = null;
        public static Compound CompoundSlot9 = null;
        public static Compound CompoundSlot10 = null;
        public static Compound CompoundSlot11 = null;
        public static Compound CompoundSlot12 = null;
        public static Compound CompoundSlot13 = null;
        public static Compound CompoundSlot14 = null;
        /// <summary>
        /// Each slot is one static reference: storing a Compound replaces any earlier one for every
        /// reader, and the stored value stays until some code overwrites it or sets it back to
        /// null.
        /// </summary>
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
        public static Compound CompoundSlot27 = null;
        public static Compound CompoundSlot28 = null;
        public static Compound CompoundSlot29 = null;
        public static Compound CompoundSlot30 = null;
        public static Compound CompoundSlot31 = null;
        public static Compound CompoundSlot32 = null;
        public static Compound CompoundSlot33 = null;
        public static Compound CompoundSlot34 = null;
        public static Compound CompoundSlot35 = null;
        public static Compound CompoundSlot36 = null;
        public static Compound CompoundSlot37 = null;
        public static Compound CompoundSlot38 = null;
        public static Compound CompoundSlot39 = null;
        public static Compound CompoundSlot40 = null;
        public static Compound CompoundSlot41 = null;
        public static Compound CompoundSlot42 = null;
        public static Compound CompoundSlot43 = null;
        public static Compound CompoundSlot44 = null;
        /// <summary>
        /// The slots are separate fields numbered only in their names, with no array or indexer
        /// over them, so code must name each slot directly; choosing a slot by a computed number
        /// would need reflection.
        /// </summary>
        public static Compound CompoundSlot45 = null;
        public static Compound CompoundSlot46 = null;
        public static Compound CompoundSlot47 = null;
        public static Compound CompoundSlot48 = null;
        public static Compound CompoundSlot49 = null;
        public static Compound CompoundSlot50 = null;
        public static Compound CompoundSlot51 = null;
        public static Compound CompoundSlot52 = null;
        public static Compound CompoundSlot53 = null;
        public static Compound CompoundSlot54 = null;
        public static Compound CompoundSlot55 = null;
        public static Compound CompoundSlot56 = null;
        public static Compound CompoundSlot57 = null;
        public static Compound CompoundSlot58 = null;
        public static Compound CompoundSlot59 = null;
        public static Compound CompoundSlot60 = null;
        public static Compound CompoundSlot61 = null;
        public static Compound CompoundSlot62 = null;
        public static Compound CompoundSlot63 = null;
        public static Compound CompoundSlot64 = null;
        public static Compound CompoundSlot65 = null;
        public static Compound CompoundSlot66 = null;
        public static Compound CompoundSlot67 = null;
        public static Compound CompoundSlot68 = null;
        public static Compound CompoundSlot69 = null;
        public static Compound CompoundSlot70 = null;
        public static Compound CompoundSlot71 = null;
        public static Compound CompoundSlot72 = null;
        public static Compound CompoundSlot73 = null;
        public static Compound CompoundSlot74 = null;
        public static Compound CompoundSlot75 = null;
        public static Compound CompoundSlot76 = null;
        public static Compound CompoundSlot77 = null;
        public static Compound CompoundSlot78 = null;
        public static Compound CompoundSlot79 = null;
        public static Compound CompoundSlot80 = null;
        public static Compound CompoundSlot81 = null;
        public static Compound CompoundSlot82 = null;
        public static Compound CompoundSlot83 = null;
        public static Compound CompoundSlot84 = null;
        /// <summary>
        /// A slot declared as Compound can hold any object whose type is Compound or derives from
        /// it; the field type says nothing about which compound, if any, a given slot should hold.
        /// </summary>
        public static Compound CompoundSlot85 = null;
        public static Compound CompoundSlot86 = null;
        public static Compound CompoundSlot87 = null;
        public static Compound CompoundSlot88 = null;
        public static Compound CompoundSlot89 = null;
        public static Compound CompoundSlot90 = null;
        public static Compound CompoundSlot91 = null;
        public static Compound CompoundSlot92 = null;
        public static Compound CompoundSlot93 = null;
        public static Compound CompoundSlot94 = null;
        public static Compound CompoundSlot95 = null;
        public static Compound CompoundSlot96 = null;
        public static Compound CompoundSlot97 = null;
        public static Compound CompoundSlot98 = null;
        public static Compound CompoundSlot99 = null;
        public static Compound CompoundSlot100 = null;
        public static Compound CompoundSlot101 = null;
        public static Compound CompoundSlot102 = null;
        public static Compound CompoundSlot103 = null;
        public static Compound CompoundSlot104 = null;
        public static Compound CompoundSlot105 = null;
        public static Compound CompoundSlot106 = null;
        public static Compound CompoundSlot107 = null;
        public static Compound CompoundSlot108 = null;
        public static Compound CompoundSlot109 = null;
        public static Compound CompoundSlot110 = null;
        public static Compound CompoundSlot111 = null;
        public static Compound CompoundSlot112 = null;
        public static Compound CompoundSlot113 = null;
        public static Compound CompoundSlot114 = null;
        public static Compound CompoundSlot115 = null;
        public static Compound CompoundSlot116 = null;
        public static Compound CompoundSlot117 = null;
        /// <summary>
        /// CompoundSlot118 is the last slot; the number of slots is fixed by these declarations, so
        /// code that needs one more has to declare another field.
        /// </summary>
        public static Compound CompoundSlot118 = null;
        #endregion
    }
}
