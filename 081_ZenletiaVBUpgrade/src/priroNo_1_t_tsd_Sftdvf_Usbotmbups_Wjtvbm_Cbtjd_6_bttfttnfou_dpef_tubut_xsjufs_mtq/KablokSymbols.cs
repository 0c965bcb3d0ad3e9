/*
 * Exposes a fixed collection of parser symbols as public static SymbolAtom fields, each filled by
 * passing its text to the parser symbol table's getSymbol. Apart from an empty constructor, every
 * member is static, so the symbols are read through the type name. The runtime runs the field
 * initializers once, in the order they are written, as part of initializing the type, and this
 * happens before any field is first read. The C# names follow the symbol text only loosely, so the
 * string passed to getSymbol, not the field name, decides which symbol a field holds.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using ParserSymbolTable = Zenletia.Kablok.Runtime.parser.SymbolTable;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_bttfttnfou_dpef_tubut_xsjufs_mtq
{
	/// <summary>
	/// The attribute affects only instance data, and this class declares none, so a serialized
	/// instance carries no symbols. In each process that loads the type, the static fields are
	/// filled by their initializers rather than restored from a stream.
	/// </summary>
	[System.Serializable]
	public class KablokSymbols
	{
		/// <summary>
		/// The constructor sets nothing, so every instance is interchangeable and none is needed to
		/// reach the symbols.
		/// </summary>
		public KablokSymbols()
		{
		}
	
		/// <summary>
		/// Initializers run from top to bottom, so getSymbol is asked for "vb-assessment" first and
		/// "*deff-identation*" last. If any call throws, the whole type initialization fails. Every
		/// later read of any field in this class then raises TypeInitializationException, not just
		/// a read of the failing field.
		/// </summary>
		public static SymbolAtom VbAssessment = ParserSymbolTable.getSymbol("vb-assessment");
		/// <summary>
		/// The lookup text keeps the leading "&gt;&gt;" even though the field name drops it. The
		/// table receives "&gt;&gt;code-stats-writer" in full, and removing the prefix from the
		/// string would request a different name.
		/// </summary>
		public static SymbolAtom CodeStatsWriter = ParserSymbolTable.getSymbol(">>code-stats-writer");
		public static SymbolAtom GetStatName = ParserSymbolTable.getSymbol("getstatname");
		public static SymbolAtom GetSyntaxContext = ParserSymbolTable.getSymbol("getsyntaxcontext");
		public static SymbolAtom GetTargetFunction = ParserSymbolTable.getSymbol("gettargetfunction");
		public static SymbolAtom GetUsage = ParserSymbolTable.getSymbol("getusage");
		public static SymbolAtom Types = ParserSymbolTable.getSymbol("types");
		/// <summary>
		/// Single-letter symbols are named by capitalizing the letter, so "t" becomes T. The same
		/// rule gives O, K, E, C, V, S and X further down.
		/// </summary>
		public static SymbolAtom T = ParserSymbolTable.getSymbol("t");
		public static SymbolAtom Uttype = ParserSymbolTable.getSymbol("uttype");
		/// <summary>
		/// The "&amp;" of "&amp;array" cannot appear in a C# identifier, so the field name drops it
		/// and adds a Ref suffix instead. The string itself keeps the "&amp;" unchanged.
		/// </summary>
		public static SymbolAtom ArrayRef = ParserSymbolTable.getSymbol("&array");
		/// <summary>
		/// Surrounding asterisks belong to the symbol text and are dropped only from the field
		/// name. "*format-expression*" yields FormatExpression, just as "*code-stats*" yields
		/// CodeStats and "*symbol-table*" yields SymbolTable below.
		/// </summary>
		public static SymbolAtom FormatExpression = ParserSymbolTable.getSymbol("*format-expression*");
		public static SymbolAtom GetExpr = ParserSymbolTable.getSymbol("get-expr");
		public static SymbolAtom GetTypeNames = ParserSymbolTable.getSymbol("gettypenames");
		public static SymbolAtom ArrayT = ParserSymbolTable.getSymbol("arrayt");
		public static SymbolAtom FormatArrayType = ParserSymbolTable.getSymbol("formatarraytype");
		public static SymbolAtom GetScope = ParserSymbolTable.getSymbol("getscope");
		public static SymbolAtom GetParameters = ParserSymbolTable.getSymbol("getparameters");
		public static SymbolAtom GetDescription = ParserSymbolTable.getSymbol("getdescription");
		public static SymbolAtom GetSeverity = ParserSymbolTable.getSymbol("getseverity");
		public static SymbolAtom Message = ParserSymbolTable.getSymbol("message");
		/// <summary>
		/// A trailing "?" in the text is written as a P suffix in the field name, so "number?"
		/// becomes NumberP. NullP, EqualP, StringP, SegmentP, SegmentIncludesP, EmptySegmentP and
		/// IsActivexP follow the same rule.
		/// </summary>
		public static SymbolAtom NumberP = ParserSymbolTable.getSymbol("number?");
		/// <summary>
		/// Num holds "num" and is a separate lookup from NumberP and NumberToString, because the
		/// three texts differ.
		/// </summary>
		public static SymbolAtom Num = ParserSymbolTable.getSymbol("num");
		public static SymbolAtom GetGuid = ParserSymbolTable.getSymbol("getguid");
		public static SymbolAtom GetVersion = ParserSymbolTable.getSymbol("getversion");
		public static SymbolAtom GetLibraryName = ParserSymbolTable.getSymbol("getlibraryname");
		public static SymbolAtom GetPath = ParserSymbolTable.getSymbol("getpath");
		/// <summary>
		/// Every field in the run that starts here uses the "logm-" prefix, and each
		/// hyphen-separated word is capitalized and joined, so "logm-default-property" becomes
		/// LogmDefaultProperty. LogmNotNewRulesArrays, declared further down among other symbols,
		/// follows the same pattern.
		/// </summary>
		public static SymbolAtom LogmDefaultProperty = ParserSymbolTable.getSymbol("logm-default-property");
		public static SymbolAtom LogmWcretaininstanceNotSupported = ParserSymbolTable.getSymbol("logm-wcretaininstance-not-supported");
		public static SymbolAtom LogmCancelerrorNotSup = ParserSymbolTable.getSymbol("logm-cancelerror-not-sup");
		public static SymbolAtom LogmCastingToEnum = ParserSymbolTable.getSymbol("logm-casting-to-enum");
		public static SymbolAtom LogmCtrlarrayWrongLength = ParserSymbolTable.getSymbol("logm-ctrlarray-wrong-length");
		public static SymbolAtom LogmWithCommondialog = ParserSymbolTable.getSymbol("logm-with-commondialog");
		public static SymbolAtom LogmImgLstMaxSize = ParserSymbolTable.getSymbol("logm-img-lst-max-size");
		public static SymbolAtom LogmHelpDialogNotSup = ParserSymbolTable.getSymbol("logm-help-dialog-not-sup");
		public static SymbolAtom LogmStatusbarPaneldblclickevent = ParserSymbolTable.getSymbol("logm-statusbar-paneldblclickevent");
		public static SymbolAtom LogmUceventNotSupported = ParserSymbolTable.getSymbol("logm-ucevent-not-supported");
		public static SymbolAtom LogmWcEventNotSupported = ParserSymbolTable.getSymbol("logm-wc-event-not-supported");
		public static SymbolAtom LogmConstantNotUpgraded = ParserSymbolTable.getSymbol("logm-constant-not-upgraded");
		public static SymbolAtom LogmObjNotUpgraded = ParserSymbolTable.getSymbol("logm-obj-not-upgraded");
		public static SymbolAtom LogmControlsNotSupported = ParserSymbolTable.getSymbol("logm-controls-not-supported");
		public static SymbolAtom LogmPropCantUseRuntime = ParserSymbolTable.getSymbol("logm-prop-cant-use-runtime");
		public static SymbolAtom LogmErrorBehaviorDifferent = ParserSymbolTable.getSymbol("logm-error-behavior-different");
		/// <summary>
		/// The field name copies the spelling of its string word for word ("notupgrated" becomes
		/// Notupgrated), which keeps the two matched. Editing only one of them changes either the
		/// C# name that references compile against or the text the table is asked for.
		/// </summary>
		public static SymbolAtom LogmWasNotupgrated = ParserSymbolTable.getSymbol("logm-was-notupgrated");
		public static SymbolAtom LogmNewindexUnsupported = ParserSymbolTable.getSymbol("logm-newindex-unsupported");
		public static SymbolAtom LogmItemdataNotSupportedDesignmode = ParserSymbolTable.getSymbol("logm-itemdata-not-supported-designmode");
		public static SymbolAtom LogmWinformsEventNotSupported = ParserSymbolTable.getSymbol("logm-winforms-event-not-supported");
		public static SymbolAtom LogmScalemodeNotSupported = ParserSymbolTable.getSymbol("logm-scalemode-not-supported");
		public static SymbolAtom LogmEventparamNotupgraded = ParserSymbolTable.getSymbol("logm-eventparam-notupgraded");
		public static SymbolAtom LogmFunctionParameterRemoved = ParserSymbolTable.getSymbol("logm-function-parameter-removed");
		public static SymbolAtom LogmFunctionNotSupported = ParserSymbolTable.getSymbol("logm-function-not-supported");
		public static SymbolAtom LogmComExpressionNotSupported = ParserSymbolTable.getSymbol("logm-com-expression-not-supported");
		public static SymbolAtom LogmAssignmentNotSupported = ParserSymbolTable.getSymbol("logm-assignment-not-supported");
		public static SymbolAtom LogmTypesNotSupported = ParserSymbolTable.getSymbol("logm-types-not-supported");
		public static SymbolAtom LogmNullBehaviorChange = ParserSymbolTable.getSymbol("logm-null-behavior-change");
		public static SymbolAtom LogmStatementDontExists = ParserSymbolTable.getSymbol("logm-statement-dont-exists");
		public static SymbolAtom LogmAnyNotSupported = ParserSymbolTable.getSymbol("logm-any-not-supported");
		public static SymbolAtom LogmGosubWarning = ParserSymbolTable.getSymbol("logm-gosub-warning");
		public static SymbolAtom LogmDeftypeRemoved = ParserSymbolTable.getSymbol("logm-deftype-removed");
		public static SymbolAtom LogmCommondialogArgNotSup = ParserSymbolTable.getSymbol("logm-commondialog-arg-not-sup");
		/// <summary>
		/// LogmDatabindingBehavior1 and LogmDatabindingBehavior differ only by the trailing "1" in
		/// their text, so they are two distinct lookups. Neither initializer reads the other.
		/// </summary>
		public static SymbolAtom LogmDatabindingBehavior1 = ParserSymbolTable.getSymbol("logm-databinding-behavior1");
		public static SymbolAtom LogmDatabindingBehavior = ParserSymbolTable.getSymbol("logm-databinding-behavior");
		public static SymbolAtom LogmCoercePanelToPicturebox = ParserSymbolTable.getSymbol("logm-coerce-panel-to-picturebox");
		public static SymbolAtom LogmPictureboxMigratedToSystemWinformsPanel = ParserSymbolTable.getSymbol("logm-picturebox-migrated-to-system-winforms-panel");
		public static SymbolAtom LogmNotsupportedNontruetype = ParserSymbolTable.getSymbol("logm-notsupported-nontruetype");
		public static SymbolAtom LogmNameAtControlCollections = ParserSymbolTable.getSymbol("logm-name-at-control-collections");
		public static SymbolAtom LogmErrorControlMouseicon = ParserSymbolTable.getSymbol("logm-error-control-mouseicon");
		public static SymbolAtom LogmTimerDifference = ParserSymbolTable.getSymbol("logm-timer-difference");
		public static SymbolAtom LogmEventcallParams = ParserSymbolTable.getSymbol("logm-eventcall-params");
		public static SymbolAtom LogmFixedsizearraysOncomobjects = ParserSymbolTable.getSymbol("logm-fixedsizearrays-oncomobjects");
		public static SymbolAtom LogmMethodMayNeedBeReplaced = ParserSymbolTable.getSymbol("logm-method-may-need-be-replaced");
		public static SymbolAtom LogmRedimVariant = ParserSymbolTable.getSymbol("logm-redim-variant");
		public static SymbolAtom LogmCollectionClassNewenumProp = ParserSymbolTable.getSymbol("logm-collection-class-newenum-prop");
		public static SymbolAtom LogmConstChangedToVar = ParserSymbolTable.getSymbol("logm-const-changed-to-var");
		public static SymbolAtom LogmUdtArgOnDeclare = ParserSymbolTable.getSymbol("logm-udt-arg-on-declare");
		public static SymbolAtom LogmAddressofError = ParserSymbolTable.getSymbol("logm-addressof-error");
		public static SymbolAtom LogmMainFinishesPrjEnd = ParserSymbolTable.getSymbol("logm-main-finishes-prj-end");
		public static SymbolAtom LogmSubMainNotCalled = ParserSymbolTable.getSymbol("logm-sub-main-not-called");
		public static SymbolAtom LogmAttributesInstancingChange = ParserSymbolTable.getSymbol("logm-attributes-instancing-change");
		public static SymbolAtom LogmNothingNotDestroyObject = ParserSymbolTable.getSymbol("logm-nothing-not-destroy-object");
		public static SymbolAtom LogmIsmissing = ParserSymbolTable.getSymbol("logm-ismissing");
		public static SymbolAtom LogmDetectedParamarray = ParserSymbolTable.getSymbol("logm-detected-paramarray");
		public static SymbolAtom LogmEliminateUdtAssignmentUsingLset = ParserSymbolTable.getSymbol("logm-eliminate-udt-assignment-using-lset");
		public static SymbolAtom LogmCommondialogControl = ParserSymbolTable.getSymbol("logm-commondialog-control");
		public static SymbolAtom LogmMmaskValidationerrorParams = ParserSymbolTable.getSymbol("logm-mmask-validationerror-params");
		public static SymbolAtom LogmEventNoFire = ParserSymbolTable.getSymbol("logm-event-no-fire");
		public static SymbolAtom LogmPmeUpgradedDiffnameNewBehavior = ParserSymbolTable.getSymbol("logm-pme-upgraded-diffname-new-behavior");
		public static SymbolAtom LogmUpgradedToUseFunction = ParserSymbolTable.getSymbol("logm-upgraded-to-use-function");
		public static SymbolAtom LogmFunctionUpgradedButDifferentBehavior = ParserSymbolTable.getSymbol("logm-function-upgraded-but-different-behavior");
		public static SymbolAtom LogmFontprintDialogConflict = ParserSymbolTable.getSymbol("logm-fontprint-dialog-conflict");
		public static SymbolAtom LogmOpensaveDialogConflict = ParserSymbolTable.getSymbol("logm-opensave-dialog-conflict");
		public static SymbolAtom LogmChangeStatement = ParserSymbolTable.getSymbol("logm-change-statement");
		public static SymbolAtom LogmTemplateFilesNotUpgraded = ParserSymbolTable.getSymbol("logm-template-files-not-upgraded");
		public static SymbolAtom LogmMissingLicenses = ParserSymbolTable.getSymbol("logm-missing-licenses");
		public static SymbolAtom LogmCompileProject = ParserSymbolTable.getSymbol("logm-compile-project");
		public static SymbolAtom LogmFileInvalidFormat = ParserSymbolTable.getSymbol("logm-file-invalid-format");
		public static SymbolAtom LogmFileNotFound = ParserSymbolTable.getSymbol("logm-file-not-found");
		public static SymbolAtom LogmFileNotSupported = ParserSymbolTable.getSymbol("logm-file-not-supported");
		public static SymbolAtom LogmNotReferencedComponent = ParserSymbolTable.getSymbol("logm-not-referenced-component");
		public static SymbolAtom LogmAxDocument = ParserSymbolTable.getSymbol("logm-ax-document");
		public static SymbolAtom LogmFunReturnsCommondialog = ParserSymbolTable.getSymbol("logm-fun-returns-commondialog");
		public static SymbolAtom LogmFunctionNotResolved = ParserSymbolTable.getSymbol("logm-function-not-resolved");
		public static SymbolAtom LogmUnableConstantUpgradedTo = ParserSymbolTable.getSymbol("logm-unable-constant-upgraded-to");
		public static SymbolAtom LogmCommentLine = ParserSymbolTable.getSymbol("logm-comment-line");
		public static SymbolAtom LogmMdiformAutoshowchildren = ParserSymbolTable.getSymbol("logm-mdiform-autoshowchildren");
		public static SymbolAtom LogmCantResolveControlName = ParserSymbolTable.getSymbol("logm-cant-resolve-control-name");
		public static SymbolAtom LogmCollectionClassEnumeratorLine = ParserSymbolTable.getSymbol("logm-collection-class-enumerator-line");
		public static SymbolAtom LogmBlockSharpDisable = ParserSymbolTable.getSymbol("logm-block-sharp-disable");
		public static SymbolAtom LogmSyntaxParseError = ParserSymbolTable.getSymbol("logm-syntax-parse-error");
		public static SymbolAtom LogmCollectionIndexLowerbChanged = ParserSymbolTable.getSymbol("logm-collection-index-lowerb-changed");
		/// <summary>
		/// Compound predicates keep every hyphenated word, so "segment-includes?" gives
		/// SegmentIncludes plus the P for the question mark.
		/// </summary>
		public static SymbolAtom SegmentIncludesP = ParserSymbolTable.getSymbol("segment-includes?");
		public static SymbolAtom GetFeature = ParserSymbolTable.getSymbol("getfeature");
		public static SymbolAtom IssueExternaldocref = ParserSymbolTable.getSymbol("issue-externaldocref");
		public static SymbolAtom SegmentP = ParserSymbolTable.getSymbol("segment?");
		public static SymbolAtom Inferredtypes = ParserSymbolTable.getSymbol("inferredtypes");
		public static SymbolAtom Detectedtype = ParserSymbolTable.getSymbol("detectedtype");
		public static SymbolAtom Contextdescription = ParserSymbolTable.getSymbol("contextdescription");
		public static SymbolAtom SetLatebindinginfo = ParserSymbolTable.getSymbol("setlatebindinginfo");
		public static SymbolAtom Refexpression = ParserSymbolTable.getSymbol("refexpression");
		public static SymbolAtom SetExtdocrefinfo = ParserSymbolTable.getSymbol("setextdocrefinfo");
		public static SymbolAtom Scopename = ParserSymbolTable.getSymbol("scopename");
		public static SymbolAtom StringP = ParserSymbolTable.getSymbol("string?");
		public static SymbolAtom Affectedobject = ParserSymbolTable.getSymbol("affectedobject");
		public static SymbolAtom Ewiid = ParserSymbolTable.getSymbol("ewiid");
		public static SymbolAtom SetItemInfo = ParserSymbolTable.getSymbol("setiteminfo");
		public static SymbolAtom Paramarrayargumenttype = ParserSymbolTable.getSymbol("paramarrayargumenttype");
		public static SymbolAtom IssueParamarrayargumentdeclarationandusage = ParserSymbolTable.getSymbol("issue-paramarrayargumentdeclarationandusage");
		public static SymbolAtom Nonzerobasearraydeclarationtype = ParserSymbolTable.getSymbol("nonzerobasearraydeclarationtype");
		/// <summary>
		/// SegmentUnique, Segment, MapSegment, SegmentP and EmptySegmentP each pass a different
		/// text. The table is therefore asked for five different names even though they share the
		/// word segment.
		/// </summary>
		public static SymbolAtom SegmentUnique = ParserSymbolTable.getSymbol("segment-unique");
		public static SymbolAtom LogmNotNewRulesArrays = ParserSymbolTable.getSymbol("logm-not-new-rules-arrays");
		public static SymbolAtom Syntaxcontext = ParserSymbolTable.getSymbol("syntaxcontext");
		public static SymbolAtom Invocationsthatuseitasparameter = ParserSymbolTable.getSymbol("invocationsthatuseitasparameter");
		public static SymbolAtom Statstatementtypes = ParserSymbolTable.getSymbol("statstatementtypes");
		public static SymbolAtom Context = ParserSymbolTable.getSymbol("context");
		public static SymbolAtom Statementcounttype = ParserSymbolTable.getSymbol("statementcounttype");
		public static SymbolAtom O = ParserSymbolTable.getSymbol("o");
		public static SymbolAtom GetStats = ParserSymbolTable.getSymbol("getstats");
		public static SymbolAtom Additem = ParserSymbolTable.getSymbol("additem");
		public static SymbolAtom K = ParserSymbolTable.getSymbol("k");
		/// <summary>
		/// An arrow "-&gt;" inside the text becomes To in the field name, so "number-&gt;string"
		/// maps to NumberToString and "complete-name-&gt;dot" to CompleteNameToDot.
		/// </summary>
		public static SymbolAtom NumberToString = ParserSymbolTable.getSymbol("number->string");
		public static SymbolAtom Maphash = ParserSymbolTable.getSymbol("maphash");
		public static SymbolAtom Extractinfo = ParserSymbolTable.getSymbol("extractinfo");
		public static SymbolAtom EmptySegmentP = ParserSymbolTable.getSymbol("empty-segment?");
		public static SymbolAtom Functionnames = ParserSymbolTable.getSymbol("functionnames");
		public static SymbolAtom IsActivexP = ParserSymbolTable.getSymbol("is-activex?");
		public static SymbolAtom GetLeftSide = ParserSymbolTable.getSymbol("get-left-side");
		/// <summary>
		/// This field shares its simple name with the parser's SymbolTable class. Inside this
		/// class, an unqualified SymbolTable refers to this field, which is why every initializer
		/// reaches the parser's table through the ParserSymbolTable alias. The field itself holds
		/// the symbol named "*symbol-table*", not the table.
		/// </summary>
		public static SymbolAtom SymbolTable = ParserSymbolTable.getSymbol("*symbol-table*");
		public static SymbolAtom CompleteNameToDot = ParserSymbolTable.getSymbol("complete-name->dot");
		public static SymbolAtom Leftsideid = ParserSymbolTable.getSymbol("leftsideid");
		public static SymbolAtom Name = ParserSymbolTable.getSymbol("name");
		public static SymbolAtom GetLastLeftSide = ParserSymbolTable.getSymbol("get-last-left-side");
		public static SymbolAtom Libraryname = ParserSymbolTable.getSymbol("libraryname");
		public static SymbolAtom GetDeclarationCategories = ParserSymbolTable.getSymbol("getdeclarationcategories");
		/// <summary>
		/// V2 is declared before V1, so "v2" is looked up before "v1". Each initializer passes only
		/// its own string, so swapping the two would change only the order in which the table is
		/// asked.
		/// </summary>
		public static SymbolAtom V2 = ParserSymbolTable.getSymbol("v2");
		public static SymbolAtom NullP = ParserSymbolTable.getSymbol("null?");
		public static SymbolAtom V1 = ParserSymbolTable.getSymbol("v1");
		public static SymbolAtom Mapfunc = ParserSymbolTable.getSymbol("mapfunc");
		public static SymbolAtom Formatlist = ParserSymbolTable.getSymbol("formatlist");
		public static SymbolAtom Close = ParserSymbolTable.getSymbol("close");
		public static SymbolAtom CloseWriter = ParserSymbolTable.getSymbol("closewriter");
		public static SymbolAtom Resultfile = ParserSymbolTable.getSymbol("resultfile");
		public static SymbolAtom EncodingDefault = ParserSymbolTable.getSymbol("encoding-default");
		public static SymbolAtom Init = ParserSymbolTable.getSymbol("init");
		public static SymbolAtom Arrayelementaccessed = ParserSymbolTable.getSymbol("arrayelementaccessed");
		public static SymbolAtom Usagecategory = ParserSymbolTable.getSymbol("usagecategory");
		public static SymbolAtom Assignmentleftside = ParserSymbolTable.getSymbol("assignmentleftside");
		public static SymbolAtom Elem = ParserSymbolTable.getSymbol("elem");
		public static SymbolAtom Epair = ParserSymbolTable.getSymbol("epair");
		public static SymbolAtom Completearrayaccessed = ParserSymbolTable.getSymbol("completearrayaccessed");
		public static SymbolAtom E = ParserSymbolTable.getSymbol("e");
		/// <summary>
		/// CodeStats holds "*code-stats*", while CodeStatsWriter holds "&gt;&gt;code-stats-writer".
		/// Their texts differ in both prefix and suffix, so they are separate lookups despite the
		/// shared words.
		/// </summary>
		public static SymbolAtom CodeStats = ParserSymbolTable.getSymbol("*code-stats*");
		public static SymbolAtom Assignmentrightside = ParserSymbolTable.getSymbol("assignmentrightside");
		public static SymbolAtom EqualP = ParserSymbolTable.getSymbol("equal?");
		public static SymbolAtom C = ParserSymbolTable.getSymbol("c");
		public static SymbolAtom V = ParserSymbolTable.getSymbol("v");
		public static SymbolAtom Where = ParserSymbolTable.getSymbol("where");
		/// <summary>
		/// Internal capitals are not derived from unhyphenated text: "getsyntaxcontextdesc" becomes
		/// GetSyntaxContextDesc, while "syntaxcontext" becomes Syntaxcontext. The field name cannot
		/// be used to rebuild the string, so check the literal when matching a field to a symbol.
		/// </summary>
		public static SymbolAtom GetSyntaxContextDesc = ParserSymbolTable.getSymbol("getsyntaxcontextdesc");
		public static SymbolAtom S = ParserSymbolTable.getSymbol("s");
		public static SymbolAtom StringAppend = ParserSymbolTable.getSymbol("string-append");
		public static SymbolAtom Format = ParserSymbolTable.getSymbol("format");
		public static SymbolAtom Writeline = ParserSymbolTable.getSymbol("writeline");
		/// <summary>
		/// Issuelatebindinginferredtypes, Issuelatebindingdetectedtype and
		/// Issuelatebindingcontextdescription pass texts distinct from those of Inferredtypes,
		/// Detectedtype and Contextdescription. The prefixed and unprefixed forms are therefore
		/// different names to the table.
		/// </summary>
		public static SymbolAtom Issuelatebindinginferredtypes = ParserSymbolTable.getSymbol("issuelatebindinginferredtypes");
		public static SymbolAtom Issuelatebindingdetectedtype = ParserSymbolTable.getSymbol("issuelatebindingdetectedtype");
		public static SymbolAtom Issuelatebindingcontextdescription = ParserSymbolTable.getSymbol("issuelatebindingcontextdescription");
		public static SymbolAtom Issueaffectedobject = ParserSymbolTable.getSymbol("issueaffectedobject");
		public static SymbolAtom Issueewiid = ParserSymbolTable.getSymbol("issueewiid");
		/// <summary>
		/// The "item"-prefixed fields from Inititeminfo to Itemfeature pass their own strings,
		/// separate from the "get"-prefixed fields such as GetStatName. For example, "itemstatname"
		/// and "getstatname" are different names to the table.
		/// </summary>
		public static SymbolAtom Inititeminfo = ParserSymbolTable.getSymbol("inititeminfo");
		public static SymbolAtom Itemstatname = ParserSymbolTable.getSymbol("itemstatname");
		public static SymbolAtom Itemsyntaxcontext = ParserSymbolTable.getSymbol("itemsyntaxcontext");
		public static SymbolAtom Itemtargetfunction = ParserSymbolTable.getSymbol("itemtargetfunction");
		public static SymbolAtom Itemusage = ParserSymbolTable.getSymbol("itemusage");
		public static SymbolAtom Itemscope = ParserSymbolTable.getSymbol("itemscope");
		public static SymbolAtom Itemparameters = ParserSymbolTable.getSymbol("itemparameters");
		public static SymbolAtom Itemdescription = ParserSymbolTable.getSymbol("itemdescription");
		public static SymbolAtom Itemseverity = ParserSymbolTable.getSymbol("itemseverity");
		public static SymbolAtom Itemguid = ParserSymbolTable.getSymbol("itemguid");
		public static SymbolAtom Itemversion = ParserSymbolTable.getSymbol("itemversion");
		public static SymbolAtom Itemlibraryname = ParserSymbolTable.getSymbol("itemlibraryname");
		public static SymbolAtom Itempath = ParserSymbolTable.getSymbol("itempath");
		public static SymbolAtom Itemfeature = ParserSymbolTable.getSymbol("itemfeature");
		/// <summary>
		/// Outputport, Valuelistseparator and Columnseparator come from single unhyphenated words,
		/// so their field names capitalize only the first letter.
		/// </summary>
		public static SymbolAtom Outputport = ParserSymbolTable.getSymbol("outputport");
		public static SymbolAtom Valuelistseparator = ParserSymbolTable.getSymbol("valuelistseparator");
		public static SymbolAtom Columnseparator = ParserSymbolTable.getSymbol("columnseparator");
		public static SymbolAtom Segment = ParserSymbolTable.getSymbol("segment");
		public static SymbolAtom Callxoperator = ParserSymbolTable.getSymbol("callxoperator");
		/// <summary>
		/// Hyphenated names outside the logm run follow the same join rule: "original-structure"
		/// gives OriginalStructure and "new-rest" gives NewRest.
		/// </summary>
		public static SymbolAtom OriginalStructure = ParserSymbolTable.getSymbol("original-structure");
		public static SymbolAtom Functor = ParserSymbolTable.getSymbol("functor");
		public static SymbolAtom Rest = ParserSymbolTable.getSymbol("rest");
		public static SymbolAtom MapSegment = ParserSymbolTable.getSymbol("map-segment");
		public static SymbolAtom NewRest = ParserSymbolTable.getSymbol("new-rest");
		public static SymbolAtom X = ParserSymbolTable.getSymbol("x");
		public static SymbolAtom Eval = ParserSymbolTable.getSymbol("eval");
		public static SymbolAtom Result = ParserSymbolTable.getSymbol("result");
		/// <summary>
		/// "eval-depth-first" and "eval" are separate strings, so EvalDepthFirst and Eval are
		/// separate lookups.
		/// </summary>
		public static SymbolAtom EvalDepthFirst = ParserSymbolTable.getSymbol("eval-depth-first");
		/// <summary>
		/// This is the last initializer, so any field added after it is looked up after
		/// "*deff-identation*" during type initialization. As with the other asterisk names, the
		/// asterisks must stay in the string.
		/// </summary>
		public static SymbolAtom DeffIdentation = ParserSymbolTable.getSymbol("*deff-identation*");
	}
}
