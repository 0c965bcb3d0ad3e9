using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_PoFsspsUpUszDbudi_mtq
{
/// <summary>
/// Symbols interned for the rules
/// </summary>
[Serializable]
public class RuleSymbols
{

		/// <summary>
		/// The constructor sets nothing because every field is static. Creating an instance never
		/// repeats the symbol lookups. All SymbolTable.getSymbol calls run once per application
		/// domain, as static field initializers, in the order the fields are written. With no
		/// static constructor, the runtime may run them at any point before the first static field
		/// is read, not at a fixed moment. If any lookup throws, the type fails to initialize, and
		/// every later use of any field here throws TypeInitializationException, not only the
		/// symbol that failed. [Serializable] covers instances only, and static fields are never
		/// serialized, so a serialized instance holds no symbol data. After deserialization it
		/// still reads the symbols looked up in the current domain.
		/// </summary>
		public RuleSymbols() {}

	/// <summary>
  /// Symbol '*selective-rules-manager*'
  /// </summary>
  public static SymbolAtom SelectiveRulesManager = SymbolTable.getSymbol("*selective-rules-manager*");
	/// <summary>
  /// Symbol 'register-rule'
  /// </summary>
  public static SymbolAtom RegisterRule = SymbolTable.getSymbol("register-rule");
	/// <summary>
  /// Symbol 'comments2'
  /// </summary>
  public static SymbolAtom Comments2 = SymbolTable.getSymbol("comments2");
	/// <summary>
  /// Symbol ':cc-end-if'
  /// </summary>
  public static SymbolAtom CcEndIf = SymbolTable.getSymbol(":cc-end-if");
	/// <summary>
  /// Symbol 'stats3'
  /// </summary>
  public static SymbolAtom Stats3 = SymbolTable.getSymbol("stats3");
	/// <summary>
  /// Symbol ':cc-else'
  /// </summary>
  public static SymbolAtom CcElse = SymbolTable.getSymbol(":cc-else");
	/// <summary>
  /// Symbol 'comments3'
  /// </summary>
  public static SymbolAtom Comments3 = SymbolTable.getSymbol("comments3");
	/// <summary>
  /// Symbol 'stats2'
  /// </summary>
  public static SymbolAtom Stats2 = SymbolTable.getSymbol("stats2");
	/// <summary>
  /// Symbol 'comments1'
  /// </summary>
  public static SymbolAtom Comments1 = SymbolTable.getSymbol("comments1");
	/// <summary>
  /// Symbol 'if-parts'
  /// </summary>
  public static SymbolAtom IfParts = SymbolTable.getSymbol("if-parts");
	/// <summary>
  /// Symbol ':cc-if'
  /// </summary>
  public static SymbolAtom CcIf = SymbolTable.getSymbol(":cc-if");
	/// <summary>
  /// Symbol 'stats1'
  /// </summary>
  public static SymbolAtom Stats1 = SymbolTable.getSymbol("stats1");
	/// <summary>
  /// Symbol 'ewi'
  /// </summary>
  public static SymbolAtom Ewi = SymbolTable.getSymbol("ewi");
	/// <summary>
  /// Symbol ':error-number-comparation'
  /// </summary>
  public static SymbolAtom ErrorNumberComparation = SymbolTable.getSymbol(":error-number-comparation");
	/// <summary>
  /// Symbol ':upgrade-todo'
  /// </summary>
  public static SymbolAtom UpgradeTodo = SymbolTable.getSymbol(":upgrade-todo");
	/// <summary>
  /// Symbol 'exception-name'
  /// </summary>
  public static SymbolAtom ExceptionName = SymbolTable.getSymbol("exception-name");
	/// <summary>
  /// Symbol ':exception'
  /// </summary>
  public static SymbolAtom ExceptionMarker = SymbolTable.getSymbol(":exception");
	/// <summary>
  /// Symbol 'operator'
  /// </summary>
  public static SymbolAtom Operator = SymbolTable.getSymbol("operator");
	/// <summary>
  /// Symbol 'else-case?'
  /// </summary>
  public static SymbolAtom ElseCasePredicate = SymbolTable.getSymbol("else-case?");
	/// <summary>
  /// Symbol 'else-stats'
  /// </summary>
  public static SymbolAtom ElseStats = SymbolTable.getSymbol("else-stats");
	/// <summary>
  /// Symbol 'stats-for-catch'
  /// </summary>
  public static SymbolAtom StatsForCatch = SymbolTable.getSymbol("stats-for-catch");
	/// <summary>
  /// Symbol 'stats-for-try'
  /// </summary>
  public static SymbolAtom StatsForTry = SymbolTable.getSymbol("stats-for-try");
	/// <summary>
  /// Symbol 'on-error-to-try-catch-cleanup'
  /// </summary>
  public static SymbolAtom OnErrorToTryCatchCleanup = SymbolTable.getSymbol("on-error-to-try-catch-cleanup");
	/// <summary>
  /// Symbol ':cast'
  /// </summary>
  public static SymbolAtom Cast = SymbolTable.getSymbol(":cast");
	/// <summary>
  /// Symbol 'types'
  /// </summary>
  public static SymbolAtom Types = SymbolTable.getSymbol("types");
	/// <summary>
  /// Symbol 'params'
  /// </summary>
  public static SymbolAtom Params = SymbolTable.getSymbol("params");
	/// <summary>
  /// Symbol 'right-side'
  /// </summary>
  public static SymbolAtom RightSide = SymbolTable.getSymbol("right-side");
	/// <summary>
  /// Symbol 'left-side'
  /// </summary>
  public static SymbolAtom LeftSide = SymbolTable.getSymbol("left-side");
	/// <summary>
  /// Symbol 'any-other-expression'
  /// </summary>
  public static SymbolAtom AnyOtherExpression = SymbolTable.getSymbol("any-other-expression");
	/// <summary>
  /// Symbol 'member-name'
  /// </summary>
  public static SymbolAtom MemberName = SymbolTable.getSymbol("member-name");
	/// <summary>
  /// Symbol 'object-name'
  /// </summary>
  public static SymbolAtom ObjectName = SymbolTable.getSymbol("object-name");
	/// <summary>
  /// Symbol 'is-member-invocation'
  /// </summary>
  public static SymbolAtom IsMemberInvocation = SymbolTable.getSymbol("is-member-invocation");
	/// <summary>
  /// Symbol 'dead-code'
  /// </summary>
  public static SymbolAtom DeadCode = SymbolTable.getSymbol("dead-code");
	/// <summary>
  /// Symbol 'code-label'
  /// </summary>
  public static SymbolAtom CodeLabel = SymbolTable.getSymbol("code-label");
	/// <summary>
  /// Symbol 'dead-code2'
  /// </summary>
  public static SymbolAtom DeadCode2 = SymbolTable.getSymbol("dead-code2");
	/// <summary>
  /// Symbol 'finalizer'
  /// </summary>
  public static SymbolAtom Finalizer = SymbolTable.getSymbol("finalizer");
	/// <summary>
  /// Symbol 'error-code'
  /// </summary>
  public static SymbolAtom ErrorCode = SymbolTable.getSymbol("error-code");
	/// <summary>
  /// Symbol 'dead-code1'
  /// </summary>
  public static SymbolAtom DeadCode1 = SymbolTable.getSymbol("dead-code1");
	/// <summary>
  /// Symbol 'code-exit?'
  /// </summary>
  public static SymbolAtom CodeExitPredicate = SymbolTable.getSymbol("code-exit?");
	/// <summary>
  /// Symbol 'code-exit'
  /// </summary>
  public static SymbolAtom CodeExit = SymbolTable.getSymbol("code-exit");
	/// <summary>
  /// Symbol 'set-return-type'
  /// </summary>
  public static SymbolAtom SetReturnType = SymbolTable.getSymbol("set-return-type");
	/// <summary>
  /// Symbol 'exit-fun'
  /// </summary>
  public static SymbolAtom ExitFun = SymbolTable.getSymbol("exit-fun");
	/// <summary>
  /// Symbol 'second-code'
  /// </summary>
  public static SymbolAtom SecondCode = SymbolTable.getSymbol("second-code");
	/// <summary>
  /// Symbol 'first-code'
  /// </summary>
  public static SymbolAtom FirstCode = SymbolTable.getSymbol("first-code");
	/// <summary>
  /// Symbol 'straighten-out-code'
  /// </summary>
  public static SymbolAtom StraightenOutCode = SymbolTable.getSymbol("straighten-out-code");
	/// <summary>
  /// Symbol 'has-goto-or-label?'
  /// </summary>
  public static SymbolAtom HasGotoOrLabel = SymbolTable.getSymbol("has-goto-or-label?");
	/// <summary>
  /// Symbol '*treat-resumes-as-gotos-in-error-handling*'
  /// </summary>
  public static SymbolAtom TreatResumesAsGotos = SymbolTable.getSymbol("*treat-resumes-as-gotos-in-error-handling*");
	/// <summary>
  /// Symbol 'retrylabel'
  /// </summary>
  public static SymbolAtom RetryLabel = SymbolTable.getSymbol("retrylabel");
	/// <summary>
  /// Symbol ':while'
  /// </summary>
  public static SymbolAtom While = SymbolTable.getSymbol(":while");
	/// <summary>
  /// Symbol 'errorlabel'
  /// </summary>
  public static SymbolAtom ErrorLabel = SymbolTable.getSymbol("errorlabel");
	/// <summary>
  /// Symbol 'init-code'
  /// </summary>
  public static SymbolAtom InitCode = SymbolTable.getSymbol("init-code");
	/// <summary>
  /// Symbol 'has-init-code?'
  /// </summary>
  public static SymbolAtom HasInitCode = SymbolTable.getSymbol("has-init-code?");
	/// <summary>
  /// Symbol 'retryflagname'
  /// </summary>
  public static SymbolAtom RetryFlagName = SymbolTable.getSymbol("retryflagname");
	/// <summary>
  /// Symbol 'generate-new-name'
  /// </summary>
  public static SymbolAtom GenerateNewName = SymbolTable.getSymbol("generate-new-name");
	/// <summary>
  /// Symbol 'initflagname'
  /// </summary>
  public static SymbolAtom InitFlagName = SymbolTable.getSymbol("initflagname");
	/// <summary>
  /// Symbol 'name'
  /// </summary>
  public static SymbolAtom Name = SymbolTable.getSymbol("name");
	/// <summary>
  /// Symbol 'remove-variable-declarations-from-init-code'
  /// </summary>
  public static SymbolAtom RemoveVariableDeclarationsFromInitCode = SymbolTable.getSymbol("remove-variable-declarations-from-init-code");
	/// <summary>
  /// Symbol 'label2'
  /// </summary>
  public static SymbolAtom Label2 = SymbolTable.getSymbol("label2");
	/// <summary>
  /// Symbol 'does-catch-code-have-retry?'
  /// </summary>
  public static SymbolAtom DoesCatchCodeHaveRetry = SymbolTable.getSymbol("does-catch-code-have-retry?");
	/// <summary>
  /// Symbol 'defs'
  /// </summary>
  public static SymbolAtom Defs = SymbolTable.getSymbol("defs");
	/// <summary>
  /// Symbol 'get-default-value'
  /// </summary>
  public static SymbolAtom GetDefaultValue = SymbolTable.getSymbol("get-default-value");
	/// <summary>
  /// Symbol 'modifiers'
  /// </summary>
  public static SymbolAtom Modifiers = SymbolTable.getSymbol("modifiers");
	/// <summary>
  /// Symbol ':final-modifier'
  /// </summary>
  public static SymbolAtom FinalModifier = SymbolTable.getSymbol(":final-modifier");
	/// <summary>
  /// Symbol 'segment-includes?'
  /// </summary>
  public static SymbolAtom SegmentIncludes = SymbolTable.getSymbol("segment-includes?");
	/// <summary>
  /// Symbol 'r-expression'
  /// </summary>
  public static SymbolAtom RExpression = SymbolTable.getSymbol("r-expression");
	/// <summary>
  /// Symbol 'init'
  /// </summary>
  public static SymbolAtom Init = SymbolTable.getSymbol("init");
	/// <summary>
  /// Symbol 'r-type'
  /// </summary>
  public static SymbolAtom RType = SymbolTable.getSymbol("r-type");
	/// <summary>
  /// Symbol 'type'
  /// </summary>
  public static SymbolAtom TypeName = SymbolTable.getSymbol("type");
	/// <summary>
  /// Symbol 'd'
  /// </summary>
  public static SymbolAtom D = SymbolTable.getSymbol("d");
	/// <summary>
  /// Symbol 'new-defs'
  /// </summary>
  public static SymbolAtom NewDefs = SymbolTable.getSymbol("new-defs");
	/// <summary>
  /// Symbol 'extract-variable-declarations-from-init-code'
  /// </summary>
  public static SymbolAtom ExtractVariableDeclarationsFromInitCode = SymbolTable.getSymbol("extract-variable-declarations-from-init-code");
	/// <summary>
  /// Symbol ':continue-while'
  /// </summary>
  public static SymbolAtom ContinueWhile = SymbolTable.getSymbol(":continue-while");
	/// <summary>
  /// Symbol 'flag'
  /// </summary>
  public static SymbolAtom Flag = SymbolTable.getSymbol("flag");
	/// <summary>
  /// Symbol 'l'
  /// </summary>
  public static SymbolAtom L = SymbolTable.getSymbol("l");
	/// <summary>
  /// Symbol 'f'
  /// </summary>
  public static SymbolAtom F = SymbolTable.getSymbol("f");
	/// <summary>
  /// Symbol 'replace-resume-with-retry-flag'
  /// </summary>
  public static SymbolAtom ReplaceResumeWithRetryFlag = SymbolTable.getSymbol("replace-resume-with-retry-flag");
	/// <summary>
  /// Symbol 'error-label'
  /// </summary>
  public static SymbolAtom ErrorLabelName = SymbolTable.getSymbol("error-label");
	/// <summary>
  /// Symbol 'finally-stats'
  /// </summary>
  public static SymbolAtom FinallyStats = SymbolTable.getSymbol("finally-stats");
	/// <summary>
  /// Symbol 'catch-stats'
  /// </summary>
  public static SymbolAtom CatchStats = SymbolTable.getSymbol("catch-stats");
	/// <summary>
  /// Symbol 'inner-stats'
  /// </summary>
  public static SymbolAtom InnerStats = SymbolTable.getSymbol("inner-stats");
	/// <summary>
  /// Symbol 'finally-label'
  /// </summary>
  public static SymbolAtom FinallyLabel = SymbolTable.getSymbol("finally-label");
	/// <summary>
  /// Symbol 'pre-stats'
  /// </summary>
  public static SymbolAtom PreStats = SymbolTable.getSymbol("pre-stats");
	/// <summary>
  /// Symbol '*current-sub-name*'
  /// </summary>
  public static SymbolAtom CurrentSubName = SymbolTable.getSymbol("*current-sub-name*");
	/// <summary>
  /// Symbol 'id-name'
  /// </summary>
  public static SymbolAtom IdName = SymbolTable.getSymbol("id-name");
	/// <summary>
  /// Symbol ':exit-property'
  /// </summary>
  public static SymbolAtom ExitProperty = SymbolTable.getSymbol(":exit-property");
	/// <summary>
  /// Symbol 'code-contains-exit-or-return'
  /// </summary>
  public static SymbolAtom CodeContainsExitOrReturn = SymbolTable.getSymbol("code-contains-exit-or-return");
	/// <summary>
  /// Symbol '*on-error-to-try-catch-current-type*'
  /// </summary>
  public static SymbolAtom OnErrorToTryCatchCurrentType = SymbolTable.getSymbol("*on-error-to-try-catch-current-type*");
	/// <summary>
  /// Symbol ':exit-sub'
  /// </summary>
  public static SymbolAtom ExitSub = SymbolTable.getSymbol(":exit-sub");
	/// <summary>
  /// Symbol ':exit-function'
  /// </summary>
  public static SymbolAtom ExitFunction = SymbolTable.getSymbol(":exit-function");
	/// <summary>
  /// Symbol 'replace-goto-exits'
  /// </summary>
  public static SymbolAtom ReplaceGotoExits = SymbolTable.getSymbol("replace-goto-exits");
	/// <summary>
  /// Symbol 's5'
  /// </summary>
  public static SymbolAtom S5 = SymbolTable.getSymbol("s5");
	/// <summary>
  /// Symbol 'sch-label'
  /// </summary>
  public static SymbolAtom SchLabel = SymbolTable.getSymbol("sch-label");
	/// <summary>
  /// Symbol ':='
  /// </summary>
  public static SymbolAtom Assign = SymbolTable.getSymbol(":=");
	/// <summary>
  /// Symbol ':boolean'
  /// </summary>
  public static SymbolAtom BooleanSymbol = SymbolTable.getSymbol(":boolean");
	/// <summary>
  /// Symbol ':def'
  /// </summary>
  public static SymbolAtom Def = SymbolTable.getSymbol(":def");
	/// <summary>
  /// Symbol ':def-list'
  /// </summary>
  public static SymbolAtom DefList = SymbolTable.getSymbol(":def-list");
	/// <summary>
  /// Symbol ':line-if'
  /// </summary>
  public static SymbolAtom LineIf = SymbolTable.getSymbol(":line-if");
	/// <summary>
  /// Symbol 'if-stat'
  /// </summary>
  public static SymbolAtom IfStat = SymbolTable.getSymbol("if-stat");
	/// <summary>
  /// Symbol 'get-new-var-name'
  /// </summary>
  public static SymbolAtom GetNewVarName = SymbolTable.getSymbol("get-new-var-name");
	/// <summary>
  /// Symbol 'string-append'
  /// </summary>
  public static SymbolAtom StringAppend = SymbolTable.getSymbol("string-append");
	/// <summary>
  /// Symbol 'flag-name'
  /// </summary>
  public static SymbolAtom FlagName = SymbolTable.getSymbol("flag-name");
	/// <summary>
  /// Symbol '>'
  /// </summary>
  public static SymbolAtom GreaterThan = SymbolTable.getSymbol(">");
	/// <summary>
  /// Symbol 'any-label'
  /// </summary>
  public static SymbolAtom AnyLabel = SymbolTable.getSymbol("any-label");
	/// <summary>
  /// Symbol 's6'
  /// </summary>
  public static SymbolAtom S6 = SymbolTable.getSymbol("s6");
	/// <summary>
  /// Symbol 'try-rest'
  /// </summary>
  public static SymbolAtom TryRest = SymbolTable.getSymbol("try-rest");
	/// <summary>
  /// Symbol 's4'
  /// </summary>
  public static SymbolAtom S4 = SymbolTable.getSymbol("s4");
	/// <summary>
  /// Symbol 's3'
  /// </summary>
  public static SymbolAtom S3 = SymbolTable.getSymbol("s3");
	/// <summary>
  /// Symbol 'second-label'
  /// </summary>
  public static SymbolAtom SecondLabel = SymbolTable.getSymbol("second-label");
	/// <summary>
  /// Symbol 'first-label'
  /// </summary>
  public static SymbolAtom FirstLabel = SymbolTable.getSymbol("first-label");
	/// <summary>
  /// Symbol 'label'
  /// </summary>
  public static SymbolAtom Label = SymbolTable.getSymbol("label");
	/// <summary>
  /// Symbol 'sch-pre'
  /// </summary>
  public static SymbolAtom SchPre = SymbolTable.getSymbol("sch-pre");
	/// <summary>
  /// Symbol 'try-code2'
  /// </summary>
  public static SymbolAtom TryCode2 = SymbolTable.getSymbol("try-code2");
	/// <summary>
  /// Symbol 'try-code-line'
  /// </summary>
  public static SymbolAtom TryCodeLine = SymbolTable.getSymbol("try-code-line");
	/// <summary>
  /// Symbol 'try-code1'
  /// </summary>
  public static SymbolAtom TryCode1 = SymbolTable.getSymbol("try-code1");
	/// <summary>
  /// Symbol 'block-finalizer'
  /// </summary>
  public static SymbolAtom BlockFinalizer = SymbolTable.getSymbol("block-finalizer");
	/// <summary>
  /// Symbol ':vb+end'
  /// </summary>
  public static SymbolAtom VbEnd = SymbolTable.getSymbol(":vb+end");
	/// <summary>
  /// Symbol 'end-catch'
  /// </summary>
  public static SymbolAtom EndCatch = SymbolTable.getSymbol("end-catch");
	/// <summary>
  /// Symbol 's'
  /// </summary>
  public static SymbolAtom S = SymbolTable.getSymbol("s");
	/// <summary>
  /// Symbol 'split'
  /// </summary>
  public static SymbolAtom Split = SymbolTable.getSymbol("split");
	/// <summary>
  /// Symbol 'split-catch'
  /// </summary>
  public static SymbolAtom SplitCatch = SymbolTable.getSymbol("split-catch");
	/// <summary>
  /// Symbol 'end'
  /// </summary>
  public static SymbolAtom End = SymbolTable.getSymbol("end");
	/// <summary>
  /// Symbol 'f2'
  /// </summary>
  public static SymbolAtom F2 = SymbolTable.getSymbol("f2");
	/// <summary>
  /// Symbol 'ret'
  /// </summary>
  public static SymbolAtom Ret = SymbolTable.getSymbol("ret");
	/// <summary>
  /// Symbol ':return'
  /// </summary>
  public static SymbolAtom Return = SymbolTable.getSymbol(":return");
	/// <summary>
  /// Symbol 'f1'
  /// </summary>
  public static SymbolAtom F1 = SymbolTable.getSymbol("f1");
	/// <summary>
  /// Symbol 'catches'
  /// </summary>
  public static SymbolAtom Catches = SymbolTable.getSymbol("catches");
	/// <summary>
  /// Symbol 'try'
  /// </summary>
  public static SymbolAtom Try = SymbolTable.getSymbol("try");
	/// <summary>
  /// Symbol 'start'
  /// </summary>
  public static SymbolAtom Start = SymbolTable.getSymbol("start");
	/// <summary>
  /// Symbol 'salir'
  /// </summary>
  public static SymbolAtom Salir = SymbolTable.getSymbol("salir");
	/// <summary>
  /// Symbol 'resume-code'
  /// </summary>
  public static SymbolAtom ResumeCode = SymbolTable.getSymbol("resume-code");
	/// <summary>
  /// Symbol 'bag'
  /// </summary>
  public static SymbolAtom Bag = SymbolTable.getSymbol("bag");
	/// <summary>
  /// Symbol 'mod'
  /// </summary>
  public static SymbolAtom Mod = SymbolTable.getSymbol("mod");
	/// <summary>
  /// Symbol ':<>'
  /// </summary>
  public static SymbolAtom LessGreater = SymbolTable.getSymbol(":<>");
	/// <summary>
  /// Symbol 'post-code'
  /// </summary>
  public static SymbolAtom PostCode = SymbolTable.getSymbol("post-code");
	/// <summary>
  /// Symbol 'error-handling-code?'
  /// </summary>
  public static SymbolAtom IsErrorHandlingCode = SymbolTable.getSymbol("error-handling-code?");
	/// <summary>
  /// Symbol 'catch-code'
  /// </summary>
  public static SymbolAtom CatchCode = SymbolTable.getSymbol("catch-code");
	/// <summary>
  /// Symbol 'pre-code'
  /// </summary>
  public static SymbolAtom PreCode = SymbolTable.getSymbol("pre-code");
	/// <summary>
  /// Symbol 'line'
  /// </summary>
  public static SymbolAtom Line = SymbolTable.getSymbol("line");
	/// <summary>
  /// Symbol 'modified-try-code'
  /// </summary>
  public static SymbolAtom ModifiedTryCode = SymbolTable.getSymbol("modified-try-code");
	/// <summary>
  /// Symbol 'r-return-statement-no-value'
  /// </summary>
  public static SymbolAtom RReturnStatementNoValue = SymbolTable.getSymbol("r-return-statement-no-value");
	/// <summary>
  /// Symbol 'rest2'
  /// </summary>
  public static SymbolAtom Rest2 = SymbolTable.getSymbol("rest2");
	/// <summary>
  /// Symbol 'comment-statements'
  /// </summary>
  public static SymbolAtom CommentStatements = SymbolTable.getSymbol("comment-statements");
	/// <summary>
  /// Symbol 'rest1'
  /// </summary>
  public static SymbolAtom Rest1 = SymbolTable.getSymbol("rest1");
	/// <summary>
  /// Symbol ':void'
  /// </summary>
  public static SymbolAtom Void = SymbolTable.getSymbol(":void");
	/// <summary>
  /// Symbol 'mods'
  /// </summary>
  public static SymbolAtom Mods = SymbolTable.getSymbol("mods");
	/// <summary>
  /// Symbol ':vb-sub-decl'
  /// </summary>
  public static SymbolAtom VbSubDecl = SymbolTable.getSymbol(":vb-sub-decl");
	/// <summary>
  /// Symbol 'on-error-to-try-catch'
  /// </summary>
  public static SymbolAtom OnErrorToTryCatch = SymbolTable.getSymbol("on-error-to-try-catch");
	/// <summary>
  /// Symbol 'segment?'
  /// </summary>
  public static SymbolAtom SegmentPredicate = SymbolTable.getSymbol("segment?");
	/// <summary>
  /// Symbol 'segment-length'
  /// </summary>
  public static SymbolAtom SegmentLength = SymbolTable.getSymbol("segment-length");
	/// <summary>
  /// Symbol '>='
  /// </summary>
  public static SymbolAtom GreaterOrEqual = SymbolTable.getSymbol(">=");
	/// <summary>
  /// Symbol ':rem'
  /// </summary>
  public static SymbolAtom Rem = SymbolTable.getSymbol(":rem");
	/// <summary>
  /// Symbol 'logm-deadcode'
  /// </summary>
  public static SymbolAtom LogmDeadcode = SymbolTable.getSymbol("logm-deadcode");
	/// <summary>
  /// Symbol 'log-&amp;-get-ewi'
  /// </summary>
  public static SymbolAtom LogAndGetEwi = SymbolTable.getSymbol("log-&-get-ewi");
	/// <summary>
  /// Symbol 'reason'
  /// </summary>
  public static SymbolAtom Reason = SymbolTable.getSymbol("reason");
	/// <summary>
  /// Symbol 'comment-dead-code'
  /// </summary>
  public static SymbolAtom CommentDeadCode = SymbolTable.getSymbol("comment-dead-code");
	/// <summary>
  /// Symbol 'comments'
  /// </summary>
  public static SymbolAtom Comments = SymbolTable.getSymbol("comments");
	/// <summary>
  /// Symbol ':param'
  /// </summary>
  public static SymbolAtom Param = SymbolTable.getSymbol(":param");
	/// <summary>
  /// Symbol ':constructor'
  /// </summary>
  public static SymbolAtom Constructor = SymbolTable.getSymbol(":constructor");
	/// <summary>
  /// Symbol ':new'
  /// </summary>
  public static SymbolAtom New = SymbolTable.getSymbol(":new");
	/// <summary>
  /// Symbol ':exception-instance'
  /// </summary>
  public static SymbolAtom ExceptionInstance = SymbolTable.getSymbol(":exception-instance");
	/// <summary>
  /// Symbol ':throw'
  /// </summary>
  public static SymbolAtom Throw = SymbolTable.getSymbol(":throw");
	/// <summary>
  /// Symbol 'on-error-label-name'
  /// </summary>
  public static SymbolAtom OnErrorLabelName = SymbolTable.getSymbol("on-error-label-name");
	/// <summary>
  /// Symbol 'change-gotos-in-try-code'
  /// </summary>
  public static SymbolAtom ChangeGotosInTryCode = SymbolTable.getSymbol("change-gotos-in-try-code");
	/// <summary>
  /// Symbol ':blank-line'
  /// </summary>
  public static SymbolAtom BlankLine = SymbolTable.getSymbol(":blank-line");
	/// <summary>
  /// Symbol 'stats'
  /// </summary>
  public static SymbolAtom Stats = SymbolTable.getSymbol("stats");
	/// <summary>
  /// Symbol 'other'
  /// </summary>
  public static SymbolAtom Other = SymbolTable.getSymbol("other");
	/// <summary>
  /// Symbol 'trim-code'
  /// </summary>
  public static SymbolAtom TrimCode = SymbolTable.getSymbol("trim-code");
	/// <summary>
  /// Symbol 'sch2'
  /// </summary>
  public static SymbolAtom Sch2 = SymbolTable.getSymbol("sch2");
	/// <summary>
  /// Symbol 'equal?'
  /// </summary>
  public static SymbolAtom EqualPredicate = SymbolTable.getSymbol("equal?");
	/// <summary>
  /// Symbol 'inner-label2'
  /// </summary>
  public static SymbolAtom InnerLabel2 = SymbolTable.getSymbol("inner-label2");
	/// <summary>
  /// Symbol 'sch1'
  /// </summary>
  public static SymbolAtom Sch1 = SymbolTable.getSymbol("sch1");
	/// <summary>
  /// Symbol 'inner-label1'
  /// </summary>
  public static SymbolAtom InnerLabel1 = SymbolTable.getSymbol("inner-label1");
	/// <summary>
  /// Symbol 'y'
  /// </summary>
  public static SymbolAtom Y = SymbolTable.getSymbol("y");
	/// <summary>
  /// Symbol 'on-error-label'
  /// </summary>
  public static SymbolAtom OnErrorLabel = SymbolTable.getSymbol("on-error-label");
	/// <summary>
  /// Symbol 'try-code'
  /// </summary>
  public static SymbolAtom TryCode = SymbolTable.getSymbol("try-code");
	/// <summary>
  /// Symbol 'is-conflictive-try-block?'
  /// </summary>
  public static SymbolAtom IsConflictiveTryBlock = SymbolTable.getSymbol("is-conflictive-try-block?");
	/// <summary>
  /// Symbol ':nop'
  /// </summary>
  public static SymbolAtom Nop = SymbolTable.getSymbol(":nop");
	/// <summary>
  /// Symbol 'inner-label'
  /// </summary>
  public static SymbolAtom InnerLabel = SymbolTable.getSymbol("inner-label");
	/// <summary>
  /// Symbol 'remove-gotos-to-label'
  /// </summary>
  public static SymbolAtom RemoveGotosToLabel = SymbolTable.getSymbol("remove-gotos-to-label");
	/// <summary>
  /// Symbol 'r-err-clear'
  /// </summary>
  public static SymbolAtom RErrClear = SymbolTable.getSymbol("r-err-clear");
	/// <summary>
  /// Symbol '^'
  /// </summary>
  public static SymbolAtom Caret = SymbolTable.getSymbol("^");
	/// <summary>
  /// Symbol 'remove-err-clear'
  /// </summary>
  public static SymbolAtom RemoveErrClear = SymbolTable.getSymbol("remove-err-clear");
	/// <summary>
  /// Symbol 'sch'
  /// </summary>
  public static SymbolAtom Sch = SymbolTable.getSymbol("sch");
	/// <summary>
  /// Symbol 'code'
  /// </summary>
  public static SymbolAtom Code = SymbolTable.getSymbol("code");
	/// <summary>
  /// Symbol 'label-name'
  /// </summary>
  public static SymbolAtom LabelName = SymbolTable.getSymbol("label-name");
	/// <summary>
  /// Symbol 'references-label?'
  /// </summary>
  public static SymbolAtom ReferencesLabel = SymbolTable.getSymbol("references-label?");
	/// <summary>
  /// Symbol 'r-return-statement'
  /// </summary>
  public static SymbolAtom RReturnStatement = SymbolTable.getSymbol("r-return-statement");
	/// <summary>
  /// Symbol ':seq'
  /// </summary>
  public static SymbolAtom Seq = SymbolTable.getSymbol(":seq");
	/// <summary>
  /// Symbol 'r-comment-statement'
  /// </summary>
  public static SymbolAtom RCommentStatement = SymbolTable.getSymbol("r-comment-statement");
	/// <summary>
  /// Symbol ':if'
  /// </summary>
  public static SymbolAtom If = SymbolTable.getSymbol(":if");
	/// <summary>
  /// Symbol 'condition'
  /// </summary>
  public static SymbolAtom Condition = SymbolTable.getSymbol("condition");
	/// <summary>
  /// Symbol 'epair'
  /// </summary>
  public static SymbolAtom Epair = SymbolTable.getSymbol("epair");
	/// <summary>
  /// Symbol 'r-modifier'
  /// </summary>
  public static SymbolAtom RModifier = SymbolTable.getSymbol("r-modifier");
	/// <summary>
  /// Symbol 'else-contents'
  /// </summary>
  public static SymbolAtom ElseContents = SymbolTable.getSymbol("else-contents");
	/// <summary>
  /// Symbol ':switch'
  /// </summary>
  public static SymbolAtom Switch = SymbolTable.getSymbol(":switch");
	/// <summary>
  /// Symbol 'expression'
  /// </summary>
  public static SymbolAtom Expression = SymbolTable.getSymbol("expression");
	/// <summary>
  /// Symbol 'cases'
  /// </summary>
  public static SymbolAtom Cases = SymbolTable.getSymbol("cases");
	/// <summary>
  /// Symbol ':try'
  /// </summary>
  public static SymbolAtom TryKeyword = SymbolTable.getSymbol(":try");
	/// <summary>
  /// Symbol ':catches'
  /// </summary>
  public static SymbolAtom CatchesKeyword = SymbolTable.getSymbol(":catches");
	/// <summary>
  /// Symbol 'exception-opt'
  /// </summary>
  public static SymbolAtom ExceptionOpt = SymbolTable.getSymbol("exception-opt");
	/// <summary>
  /// Symbol ':finally'
  /// </summary>
  public static SymbolAtom Finally = SymbolTable.getSymbol(":finally");
	/// <summary>
  /// Symbol ':catch'
  /// </summary>
  public static SymbolAtom Catch = SymbolTable.getSymbol(":catch");
	/// <summary>
  /// Symbol ':else'
  /// </summary>
  public static SymbolAtom Else = SymbolTable.getSymbol(":else");
	/// <summary>
  /// Symbol ':case'
  /// </summary>
  public static SymbolAtom Case = SymbolTable.getSymbol(":case");
	/// <summary>
  /// Symbol 'conds'
  /// </summary>
  public static SymbolAtom Conds = SymbolTable.getSymbol("conds");
	/// <summary>
  /// Symbol 'r-block-finalizer-recursive'
  /// </summary>
  public static SymbolAtom RBlockFinalizerRecursive = SymbolTable.getSymbol("r-block-finalizer-recursive");
	/// <summary>
  /// Symbol ':label'
  /// </summary>
  public static SymbolAtom LabelKeyword = SymbolTable.getSymbol(":label");
	/// <summary>
  /// Symbol ':vb+goto'
  /// </summary>
  public static SymbolAtom VbGoto = SymbolTable.getSymbol(":vb+goto");
	/// <summary>
  /// Symbol ':resume-next'
  /// </summary>
  public static SymbolAtom ResumeNext = SymbolTable.getSymbol(":resume-next");
	/// <summary>
  /// Symbol ':resume'
  /// </summary>
  public static SymbolAtom Resume = SymbolTable.getSymbol(":resume");
	/// <summary>
  /// Symbol ':vb+on-error-resume-next'
  /// </summary>
  public static SymbolAtom VbOnErrorResumeNext = SymbolTable.getSymbol(":vb+on-error-resume-next");
	/// <summary>
  /// Symbol ':vb+on-error-goto'
  /// </summary>
  public static SymbolAtom VbOnErrorGoto = SymbolTable.getSymbol(":vb+on-error-goto");
	/// <summary>
  /// Symbol 's1'
  /// </summary>
  public static SymbolAtom S1 = SymbolTable.getSymbol("s1");
	/// <summary>
  /// Symbol 's2'
  /// </summary>
  public static SymbolAtom S2 = SymbolTable.getSymbol("s2");
	/// <summary>
  /// Symbol 'r-try-conflictive-statement'
  /// </summary>
  public static SymbolAtom RTryConflictiveStatement = SymbolTable.getSymbol("r-try-conflictive-statement");
	/// <summary>
  /// Symbol ':call'
  /// </summary>
  public static SymbolAtom Call = SymbolTable.getSymbol(":call");
	/// <summary>
  /// Symbol ':dot'
  /// </summary>
  public static SymbolAtom Dot = SymbolTable.getSymbol(":dot");
	/// <summary>
  /// Symbol ':funcall'
  /// </summary>
  public static SymbolAtom FunCall = SymbolTable.getSymbol(":funcall");
	/// <summary>
  /// Symbol ':id'
  /// </summary>
  public static SymbolAtom Id = SymbolTable.getSymbol(":id");
	/// <summary>
  /// Symbol 'segment'
  /// </summary>
  public static SymbolAtom Segment = SymbolTable.getSymbol("segment");
	/// <summary>
  /// Symbol 'callxoperator'
  /// </summary>
  public static SymbolAtom CallXOperator = SymbolTable.getSymbol("callxoperator");
	/// <summary>
  /// Symbol 'original-structure'
  /// </summary>
  public static SymbolAtom OriginalStructure = SymbolTable.getSymbol("original-structure");
	/// <summary>
  /// Symbol 'functor'
  /// </summary>
  public static SymbolAtom Functor = SymbolTable.getSymbol("functor");
	/// <summary>
  /// Symbol 'rest'
  /// </summary>
  public static SymbolAtom Rest = SymbolTable.getSymbol("rest");
	/// <summary>
  /// Symbol 'map-segment'
  /// </summary>
  public static SymbolAtom MapSegment = SymbolTable.getSymbol("map-segment");
	/// <summary>
  /// Symbol 'new-rest'
  /// </summary>
  public static SymbolAtom NewRest = SymbolTable.getSymbol("new-rest");
	/// <summary>
  /// Symbol 'x'
  /// </summary>
  public static SymbolAtom X = SymbolTable.getSymbol("x");
	/// <summary>
  /// Symbol 'eval'
  /// </summary>
  public static SymbolAtom Eval = SymbolTable.getSymbol("eval");
	/// <summary>
  /// Symbol 'result'
  /// </summary>
  public static SymbolAtom Result = SymbolTable.getSymbol("result");
	/// <summary>
  /// Symbol 'eval-depth-first'
  /// </summary>
  public static SymbolAtom EvalDepthFirst = SymbolTable.getSymbol("eval-depth-first");
	/// <summary>
  /// Symbol '*deff-identation*'
  /// </summary>
  public static SymbolAtom DeffIdentation = SymbolTable.getSymbol("*deff-identation*");
}
}
