/*
 * Holds a flat set of shared atom values: strings, single characters, integers and floats wrapped
 * in the Kablok runtime's StringAtom, CharacterAtom, IntegerAtom and FloatAtom types, plus
 * Compound fields that start out null. Every field is public, static and not readonly, so each
 * initializer runs once during the class's static initialization, and the resulting atom is shared
 * by reference among all code that reads the field. Reassigning a field changes it for every later
 * reader. The strings cover progress messages, file extensions, settings keys, rule names,
 * qualified VB member names and log banners. The class declares no methods and only supplies
 * values.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
namespace Zenletia.VBUpgrade
{

	public  partial class MigrationConstants
	{
		/// <summary>
		/// Each atom is created once at static-initialization time. Code that copied a reference to
		/// it keeps that instance even if the field is later reassigned, because only the field
		/// changes, not the object it pointed to.
		/// </summary>
		public static StringAtom OcxStateGenerationCompleteText=new StringAtom("OcxState Generation Complete");
		public static StringAtom GeneratingOcxStatesText=new StringAtom("Generating OcxStates");
		public static IntegerAtom IntegerFour=new IntegerAtom(4);
		/// <summary>
		/// This extension begins with the same four characters as the .ast extension below. A
		/// substring or prefix test for .ast therefore also matches it, while an ordinal suffix
		/// test on "name.astxx" for .ast returns false.
		/// </summary>
		public static StringAtom AstxxExtension=new StringAtom(".astxx");
		public static StringAtom TildePercentMarker=new StringAtom("~%");
		public static StringAtom BasExtension=new StringAtom(".bas");
		/// <summary>
		/// After escaping, the text is three characters: a quote, a space and a quote. For example,
		/// joining a and b with it gives a" "b.
		/// </summary>
		public static StringAtom SpaceQuoteSeparator=new StringAtom("\" \"");
		public static StringAtom QuoteCharacterText=new StringAtom("\"");
		/// <summary>
		/// The newline and carriage return are separate character atoms. A Windows line ending is
		/// the pair carriage return then newline, so handling one of them leaves the other in the
		/// text.
		/// </summary>
		public static CharacterAtom NewlineCharacter=new CharacterAtom('\n');
		public static CharacterAtom CarriageReturnCharacter=new CharacterAtom('\r');
		/// <summary>
		/// This Compound slot and the others like it hold null until some code assigns them. A read
		/// before that assignment yields null.
		/// </summary>
		public static Compound CompoundSlot01=null;
		public static StringAtom DoneText=new StringAtom("Done");
		public static StringAtom StExtension=new StringAtom(".st");
		public static StringAtom SavingExtraFilesText=new StringAtom("Saving Extra Files");
		public static StringAtom UpgradeSupportText=new StringAtom("UpgradeSupport");
		public static Compound CompoundSlot02=null;
		public static StringAtom ProjectInfoXmlExtension=new StringAtom(".ProjectInfo.xml");
		public static StringAtom ProjectNameKey=new StringAtom("ProjectName");
		public static StringAtom UpgradingText=new StringAtom("Upgrading");
		public static Compound CompoundSlot03=null;
		public static StringAtom EnablingProjectInfoMessage=new StringAtom("Enabling ProjectInfo.xml Generation...");
		public static StringAtom TrialKeyPartSizeKey=new StringAtom("TrialKeyPartSize");
		public static StringAtom KablokStageTrialKeyPartKey=new StringAtom("KablokStageTrialKeyPart");
		public static StringAtom KablokStageTrialKeyFactorKey=new StringAtom("KablokStageTrialKeyFactor");
		public static StringAtom TrialKeySeedKey=new StringAtom("TrialKeySeed");
		public static StringAtom AstExtension=new StringAtom(".ast");
		public static StringAtom PreProcessingText=new StringAtom("PreProcessing");
		public static StringAtom VbaReportCsvFileName=new StringAtom("VBAReport.csv");
		public static Compound CompoundSlot04=null;
		public static StringAtom ErrorTypingFilePrefix=new StringAtom(">>>Error Typing File ");
		public static Compound CompoundSlot05=null;
		public static StringAtom UnknownTypingErrorMessage=new StringAtom("There was an unknown error while executing the typing phase.");
		public static StringAtom LoadRenamingsInfoPrefix=new StringAtom(">>>load-renamings-info ");
		public static StringAtom InitializingText=new StringAtom("Initializing");
		public static StringAtom OutputDirKey=new StringAtom("OutputDir");
		/// <summary>
		/// After escaping, the text begins with a single backslash. Appending it to a directory
		/// without a trailing separator, such as C:\out, gives C:\out\VBCOMPANION_ASSESS.txt.
		/// </summary>
		public static StringAtom AssessReportFileSuffix=new StringAtom("\\VBCOMPANION_ASSESS.txt");
		public static Compound CompoundSlot06=null;
		public static Compound CompoundSlot07=null;
		public static StringAtom VisualStudio2022Version=new StringAtom("VisualStudio2022");
		public static StringAtom VisualStudio2019Version=new StringAtom("VisualStudio2019");
		public static StringAtom VisualStudio2017Version=new StringAtom("VisualStudio2017");
		public static StringAtom HelpersIntegrationModeKey=new StringAtom("HelpersIntegrationMode");
		public static StringAtom NetFrameworkVersionKey=new StringAtom("NETFrameworkVersion");
		public static StringAtom VsVersionKey=new StringAtom("VsVersion");
		/// <summary>
		/// "True" here, "TRUE" and "FALSE" further down differ in letter case. An ordinal
		/// comparison treats "True" and "TRUE" as different strings, while a case-insensitive one
		/// treats them as equal.
		/// </summary>
		public static StringAtom TrueText=new StringAtom("True");
		public static StringAtom StopAfterAstFlag=new StringAtom("STOP_AFTER_AST");
		public static StringAtom AstGeneratedExitMessage=new StringAtom("AST Files generated .... exiting migration tool");
		public static Compound CompoundSlot08=null;
		public static Compound CompoundSlot09=null;
		/// <summary>
		/// Each of these is a separate single-character atom.
		/// </summary>
		public static CharacterAtom UnderscoreCharacter=new CharacterAtom('_');
		public static CharacterAtom RCharacter=new CharacterAtom('r');
		public static CharacterAtom OCharacter=new CharacterAtom('o');
		public static CharacterAtom JCharacter=new CharacterAtom('j');
		public static CharacterAtom ECharacter=new CharacterAtom('e');
		public static CharacterAtom CCharacter=new CharacterAtom('c');
		public static StringAtom HelpFileKey=new StringAtom("HelpFile");
		public static StringAtom SolutionFileKey=new StringAtom("SolutionFile");
		public static StringAtom GenerateCsKey=new StringAtom("GenerateCS");
		public static StringAtom LocalTypingKey=new StringAtom("LocalTyping");
		/// <summary>
		/// The escaped quotes and backslash become literal characters in the banner. "[TEMP DIR]"
		/// is plain bracketed text and is not expanded by this field.
		/// </summary>
		public static StringAtom ReviewLogFileBanner=new StringAtom("*** Please Review Log File \"[TEMP DIR]\\VBUC_exceptions.log\" ***");
		public static Compound CompoundSlot10=null;
		public static StringAtom ExceptionsNoteBanner=new StringAtom("*** Note: Migration Process Experienced Exceptions             ***");
		public static Compound CompoundSlot11=null;
		public static StringAtom BannerSeparatorLine=new StringAtom("******************************************************************");
		public static Compound CompoundSlot12=null;
		public static StringAtom HelpSupportClassName=new StringAtom("HelpSupportClass");
		public static StringAtom HelpSupportMemberName=new StringAtom("helpSupport");
		public static Compound CompoundSlot13=null;
		public static StringAtom MemberFieldPrefix=new StringAtom("m_");
		public static StringAtom ControlArrayPrefix=new StringAtom("@ControlArray");
		public static StringAtom StatisticsText=new StringAtom("Statistics");
		public static StringAtom CommentErrorHandlingRuleName=new StringAtom("Comment Remaining Error Handling Statements");
		public static Compound CompoundSlot14=null;
		public static StringAtom OnErrorToTryCatchRuleName=new StringAtom("On Error To Try Catch Rule");
		public static Compound CompoundSlot15=null;
		public static StringAtom RemoveUnusedLabelsRuleName=new StringAtom("Remove Unused Labels");
		public static StringAtom VarInForEachRuleName=new StringAtom("VarInForEach");
		public static Compound CompoundSlot16=null;
		public static StringAtom RemoveNothingAssignmentsRuleName=new StringAtom("Remove Assignments To Nothing At the End");
		public static StringAtom IsMissingFinalKey=new StringAtom("IsMissingFinal");
		public static StringAtom IsMissingKey=new StringAtom("IsMissing");
		public static Compound CompoundSlot17=null;
		public static Compound CompoundSlot18=null;
		/// <summary>
		/// The leading backslash after escaping plays the same role as in the assessment report
		/// suffix above.
		/// </summary>
		public static StringAtom ListPlsFileSuffix=new StringAtom("\\list.pls");
		/// <summary>
		/// These are dotted, fully qualified VB member names. "VBA.Conversion.Error$" and
		/// "VBA.Conversion.Error" are distinct strings, so an exact match on one does not match the
		/// other.
		/// </summary>
		public static StringAtom ControlWidthPropertyName=new StringAtom("VB.Control.Width");
		public static StringAtom HiddenModuleWidthPropertyName=new StringAtom("VBA._HiddenModule.Width");
		public static StringAtom FormWidthPropertyName=new StringAtom("VB.Form.Width");
		public static StringAtom ConversionErrorDollarName=new StringAtom("VBA.Conversion.Error$");
		public static StringAtom ConversionErrorName=new StringAtom("VBA.Conversion.Error");
		public static StringAtom ConversionValName=new StringAtom("VBA.Conversion.Val");
		public static CharacterAtom DoubleQuoteCharacter=new CharacterAtom('"');
		/// <summary>
		/// These are double literals. 0.1, 0.2 and 0.3 have no exact binary representation, so in
		/// double arithmetic 0.1 + 0.2 is not exactly equal to 0.3.
		/// </summary>
		public static FloatAtom PointNineFloat=new FloatAtom(0.9);
		public static FloatAtom PointThreeFloat=new FloatAtom(0.3);
		public static FloatAtom PointTwoFloat=new FloatAtom(0.2);
		public static IntegerAtom FifteenInteger=new IntegerAtom(15);
		public static FloatAtom PointOneFloat=new FloatAtom(0.1);
		public static IntegerAtom TwelveInteger=new IntegerAtom(12);
		public static IntegerAtom OneInteger=new IntegerAtom(1);
		public static StringAtom SessionKey=new StringAtom("Session");
		public static Compound CompoundSlot19=null;
		public static StringAtom SharedFilesBridgeName=new StringAtom("SharedFilesBridge");
		public static StringAtom XText=new StringAtom("x");
		public static StringAtom FalseText=new StringAtom("FALSE");
		public static StringAtom NoTyperFlag=new StringAtom("NoTyper");
		public static StringAtom MicrosoftCSharpName=new StringAtom("Microsoft.CSharp");
		public static StringAtom UnderscoreText=new StringAtom("_");
		public static IntegerAtom HundredInteger=new IntegerAtom(100);
		public static StringAtom DotText=new StringAtom(".");
		public static StringAtom ErrorTranslatingFilePrefix=new StringAtom(">>>Error Translating File ");
		public static IntegerAtom ElevenInteger=new IntegerAtom(11);
		public static IntegerAtom TenInteger=new IntegerAtom(10);
		public static IntegerAtom NineInteger=new IntegerAtom(9);
		public static IntegerAtom EightInteger=new IntegerAtom(8);
		public static StringAtom ResExtension=new StringAtom(".res");
		public static IntegerAtom SevenInteger=new IntegerAtom(7);
		public static IntegerAtom SixInteger=new IntegerAtom(6);
		public static StringAtom EllipsisText=new StringAtom("...");
		/// <summary>
		/// The two page-code extensions share the ".aspx." prefix and differ only in their final
		/// segment.
		/// </summary>
		public static StringAtom AspxVbExtension=new StringAtom(".aspx.vb");
		public static StringAtom AspxCsExtension=new StringAtom(".aspx.cs");
		public static CharacterAtom VCharacter=new CharacterAtom('v');
		public static CharacterAtom PCharacter=new CharacterAtom('p');
		public static StringAtom PvresExtension=new StringAtom(".pvres");
		public static CharacterAtom TCharacter=new CharacterAtom('t');
		public static CharacterAtom SCharacter=new CharacterAtom('s');
		public static CharacterAtom ACharacter=new CharacterAtom('a');
		public static CharacterAtom DotCharacter=new CharacterAtom('.');
		public static CharacterAtom XCharacter=new CharacterAtom('x');
		public static StringAtom LoadingFileText=new StringAtom("LoadingFile");
		public static Compound CompoundSlot20=null;
		public static StringAtom UpperTrueText=new StringAtom("TRUE");
		public static StringAtom AnalyzeVbaKey=new StringAtom("AnalyzeVBA");
		public static StringAtom PvdesExtension=new StringAtom(".pvdes");
		/// <summary>
		/// The capital X makes ".resX" differ from ".res" under ordinal comparison. ".res" is also
		/// a prefix of it, and of ".resx" in any letter case.
		/// </summary>
		public static StringAtom ResXExtension=new StringAtom(".resX");
		public static StringAtom BackslashText=new StringAtom("\\");
		public static StringAtom WcpvExtension=new StringAtom(".wcpv");
		/// <summary>
		/// ".pv" is a prefix of ".pvres" and ".pvdes". A test that checks only the start of the
		/// extension matches all three.
		/// </summary>
		public static StringAtom PvExtension=new StringAtom(".pv");
		/// <summary>
		/// After escaping, this is one backslash character. BackslashText above holds the same
		/// single character as a string atom.
		/// </summary>
		public static CharacterAtom BackslashCharacter=new CharacterAtom('\\');
		/// <summary>
		/// The text has two identical segments joined by a colon. TyperCorrectorTypeName and
		/// TyperTypeName at the end use the same shape.
		/// </summary>
		public static StringAtom PreprocessTypeName=new StringAtom("Preprocess:Preprocess");
		public static StringAtom LetText=new StringAtom("let");
		public static StringAtom CouldNotLoadAssemblyMessage=new StringAtom("Could not load assembly");
		public static Compound CompoundSlot21=null;
		/// <summary>
		/// The leading dot is part of the stored text.
		/// </summary>
		public static StringAtom MainClassKey=new StringAtom(".mainclass");
		public static StringAtom UserText=new StringAtom("USER");
		public static StringAtom LibraryText=new StringAtom("LIBRARY");
		public static Compound CompoundSlot22=null;
		public static StringAtom SkeletonExtension=new StringAtom(".skeleton");
		public static StringAtom UserControlTypeName=new StringAtom("VB.UserControl");
		public static Compound CompoundSlot23=null;
		public static StringAtom ErrorLoadingSkeletonPrefix=new StringAtom(">>>Error Loading Skeleton ");
		public static IntegerAtom ZeroInteger=new IntegerAtom(0);
		public static StringAtom EventsMarker=new StringAtom("~events");
		public static StringAtom EmptyText=new StringAtom("");
		public static Compound CompoundSlot24=null;
		/// <summary>
		/// The trailing exclamation mark is part of the text, so "match-case" without it is a
		/// different string.
		/// </summary>
		public static StringAtom MatchCaseFlag=new StringAtom("match-case!");
		/// <summary>
		/// After escaping, the text is two characters: a colon and a backslash. In a path such as
		/// C:\out it occurs at index 1, right after the drive letter.
		/// </summary>
		public static StringAtom DriveSeparatorText=new StringAtom(":\\");
		public static Compound CompoundSlot25=null;
		/// <summary>
		/// Like PreprocessTypeName, these use the colon-joined form. The text before the colon and
		/// the text after it are the same word.
		/// </summary>
		public static StringAtom TyperCorrectorTypeName=new StringAtom("TyperCorrector:TyperCorrector");
		public static StringAtom TyperTypeName=new StringAtom("Typer:Typer");

	}

}
