/*
 * Looks up the symbol atoms named by the error-handling rules, passing each one's text to
 * SymbolTable.getSymbol once, when the type is initialized. Fields are initialized in declaration
 * order, but none reads another, so their order carries no meaning. The text passed is the lookup
 * key, so editing it, even to fix spelling, requests a different name. If any lookup throws, the
 * type fails to initialize, and every later access to RuleSymbols raises
 * TypeInitializationException.
 */
using System;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_PoFsspsSftvnfUpUszDbudi_mtq
{
	/// <summary>
	/// The class has no instance fields, so serializing an instance records nothing; the static
	/// atoms stay outside serialized data.
	/// </summary>
	[Serializable]
	public class RuleSymbols
	{
		/// <summary>
		/// Creating an instance sets nothing up; every member is static and read through the type
		/// name.
		/// </summary>
		public RuleSymbols()
		{
		}

		/// <summary>
		/// Fields are public static and not readonly, so any code can replace an atom, and every
		/// later reader then sees the replacement instead of the looked-up value.
		/// </summary>
		public static SymbolAtom UseRuleSymbol = SymbolTable.getSymbol("use-rule");
		public static SymbolAtom TryCatchConflictSymbol = SymbolTable.getSymbol("trycatch-conflicts-with-onerrorgoto");
		public static SymbolAtom LogTryCatchUnsupportedSymbol = SymbolTable.getSymbol("logm-trycatch-not-supported-with-onerrorgoto");
		public static SymbolAtom AddEwiToTryCatchSymbol = SymbolTable.getSymbol("add-ewi-to-try-catch");
		/// <summary>
		/// Several texts begin with a colon, such as ":rem", ":catch" and ":try"; the colon is part
		/// of the text passed, so dropping it asks the table for a different name.
		/// </summary>
		public static SymbolAtom RemSymbol = SymbolTable.getSymbol(":rem");
		public static SymbolAtom ContentsSymbol = SymbolTable.getSymbol("contents");
		public static SymbolAtom RestoreTryCatchSymbol = SymbolTable.getSymbol("restore-try-catch");
		/// <summary>
		/// VoidStatements1Symbol, VoidStatements2Symbol and VoidStatements3Symbol differ only in
		/// the trailing digit of their text, and they are declared out of numeric order; match each
		/// field by its digit, not its position.
		/// </summary>
		public static SymbolAtom VoidStatements3Symbol = SymbolTable.getSymbol("void-statements3");
		public static SymbolAtom ErrorHandlingCodeSymbol = SymbolTable.getSymbol("error-handling-code");
		public static SymbolAtom FinalizerSymbol = SymbolTable.getSymbol("finalizer");
		/// <summary>
		/// Keys beginning with "r-", like this one and MultilineStatementRuleSymbol, carry the
		/// prefix in the text, while the field names mark it with a RuleSymbol suffix instead.
		/// </summary>
		public static SymbolAtom AspSpecialTagRuleSymbol = SymbolTable.getSymbol("r-asp-special-tag");
		public static SymbolAtom MultilineStatementRuleSymbol = SymbolTable.getSymbol("r-multiline-statement");
		public static SymbolAtom OnErrorResumeNextFinalizerSymbol = SymbolTable.getSymbol("vb-on-error-resume-next-block-finalizer");
		public static SymbolAtom CommentStatementRuleSymbol = SymbolTable.getSymbol("r-comment-statement");
		public static SymbolAtom VoidStatements2Symbol = SymbolTable.getSymbol("void-statements2");
		public static SymbolAtom AspSpecialTagsSymbol = SymbolTable.getSymbol("asp-special-tags");
		public static SymbolAtom StatementSymbol = SymbolTable.getSymbol("statement");
		public static SymbolAtom VoidStatements1Symbol = SymbolTable.getSymbol("void-statements1");
		public static SymbolAtom LabSymbol = SymbolTable.getSymbol("lab");
		public static SymbolAtom ExitFunctionSymbol = SymbolTable.getSymbol(":exit-function");
		public static SymbolAtom ExitSubSymbol = SymbolTable.getSymbol(":exit-sub");
		/// <summary>
		/// The field name does not echo its text: TrueSymbol looks up the single letter "t", so
		/// search for the quoted text when tracing its use.
		/// </summary>
		public static SymbolAtom TrueSymbol = SymbolTable.getSymbol("t");
		/// <summary>
		/// Sub2Symbol is declared well before Sub1Symbol; the two texts "sub2" and "sub1" differ
		/// only in the digit.
		/// </summary>
		public static SymbolAtom Sub2Symbol = SymbolTable.getSymbol("sub2");
		public static SymbolAtom GotoLabSymbol = SymbolTable.getSymbol("goto-lab");
		public static SymbolAtom ConstructorSymbol = SymbolTable.getSymbol(":constructor");
		public static SymbolAtom ExceptionSymbol = SymbolTable.getSymbol(":exception");
		public static SymbolAtom CatchSymbol = SymbolTable.getSymbol(":catch");
		public static SymbolAtom CatchesSymbol = SymbolTable.getSymbol(":catches");
		/// <summary>
		/// Step1Symbol, Step2Symbol and Step3Symbol look up "s1", "s2" and "s3"; the key uses the
		/// letter s, not the word Step, and s3 is declared before s2.
		/// </summary>
		public static SymbolAtom Step1Symbol = SymbolTable.getSymbol("s1");
		public static SymbolAtom Sub1Symbol = SymbolTable.getSymbol("sub1");
		public static SymbolAtom VbSubDeclSymbol = SymbolTable.getSymbol(":vb-sub-decl");
		public static SymbolAtom SchSubSymbol = SymbolTable.getSymbol("sch-sub");
		public static SymbolAtom NewCatchSymbol = SymbolTable.getSymbol("new-catch");
		public static SymbolAtom NewTrySymbol = SymbolTable.getSymbol("new-try");
		public static SymbolAtom NewVarDeclSymbol = SymbolTable.getSymbol("new-var-decl");
		public static SymbolAtom ResumeVarDeclSymbol = SymbolTable.getSymbol("resume-var-decl");
		public static SymbolAtom GenerateNotSupportedStatementSymbol = SymbolTable.getSymbol("generate-not-supported-statement-res");
		/// <summary>
		/// The trailing question mark is part of the key, and the same holds for "eq?", "null?" and
		/// "changed?" further down.
		/// </summary>
		public static SymbolAtom GotoZeroSymbol = SymbolTable.getSymbol("goto-zero?");
		public static SymbolAtom Step3Symbol = SymbolTable.getSymbol("s3");
		public static SymbolAtom Step2Symbol = SymbolTable.getSymbol("s2");
		public static SymbolAtom ExceptionNameSymbol = SymbolTable.getSymbol("exception-name");
		public static SymbolAtom OnErrorToTryCatchSymbol = SymbolTable.getSymbol("on-error-to-try-catch");
		public static SymbolAtom OtherSymbol = SymbolTable.getSymbol("other");
		public static SymbolAtom OnErrorToTryCatchExtendedSymbol = SymbolTable.getSymbol("on-error-to-try-catch-extended");
		/// <summary>
		/// Two texts start with an ampersand, "&amp;dot-with" and "&amp;dot". Because "&amp;dot"
		/// differs from ":dot", which DotOperatorSymbol looks up, swapping these fields changes
		/// which name is requested.
		/// </summary>
		public static SymbolAtom DotWithSymbol = SymbolTable.getSymbol("&dot-with");
		public static SymbolAtom VarSymbol = SymbolTable.getSymbol("var");
		public static SymbolAtom ObjectSymbol = SymbolTable.getSymbol("object");
		public static SymbolAtom DotSymbol = SymbolTable.getSymbol("&dot");
		public static SymbolAtom AddEwiToOnErrorElementsSymbol = SymbolTable.getSymbol("add-ewi-to-on-error-elements");
		/// <summary>
		/// BooleanSymbol asks for ":boolean", and BooleanTypeSymbol, declared later, asks for
		/// "&amp;boolean"; only the leading character tells the two keys apart.
		/// </summary>
		public static SymbolAtom BooleanSymbol = SymbolTable.getSymbol(":boolean");
		public static SymbolAtom DefSymbol = SymbolTable.getSymbol(":def");
		public static SymbolAtom ExceptionInstanceSymbol = SymbolTable.getSymbol(":exception-instance");
		public static SymbolAtom ThrowSymbol = SymbolTable.getSymbol(":throw");
		public static SymbolAtom NotSymbol = SymbolTable.getSymbol(":not");
		public static SymbolAtom IfSymbol = SymbolTable.getSymbol(":if");
		public static SymbolAtom NewCatchBlockSymbol = SymbolTable.getSymbol("new-catch-block");
		public static SymbolAtom NewTryBlockSymbol = SymbolTable.getSymbol("new-try-block");
		public static SymbolAtom BooleanTypeSymbol = SymbolTable.getSymbol("&boolean");
		public static SymbolAtom GetNewVarNameSymbol = SymbolTable.getSymbol("get-new-var-name");
		public static SymbolAtom NewVarNameSymbol = SymbolTable.getSymbol("new-var-name");
		public static SymbolAtom ExceptionIdSymbol = SymbolTable.getSymbol("exception-id");
		public static SymbolAtom CatchBlockSymbol = SymbolTable.getSymbol("catch-block");
		public static SymbolAtom TryBlockSymbol = SymbolTable.getSymbol("try-block");
		public static SymbolAtom BagSymbol = SymbolTable.getSymbol("bag");
		public static SymbolAtom OnErrorResumeNextTryBlocksSymbol = SymbolTable.getSymbol("on-error-resume-next-try-blocks-conversion");
		/// <summary>
		/// Operator-like keys such as ":=", ":&gt;", ":&lt;&gt;" and "^" are passed to the table as
		/// plain text, exactly as written.
		/// </summary>
		public static SymbolAtom AssignSymbol = SymbolTable.getSymbol(":=");
		public static SymbolAtom LogErrorHandlingNonEquivalentSymbol = SymbolTable.getSymbol("logm-error-handling-stat-to-non-equivalent-pattern");
		public static SymbolAtom LogAndGetEwiSymbol = SymbolTable.getSymbol("log-&-get-ewi");
		public static SymbolAtom ResumeVarRefSymbol = SymbolTable.getSymbol("resume-var-ref");
		public static SymbolAtom ChangeOnErrorResumeNextSymbol = SymbolTable.getSymbol("change-onerrorresumenext-to-assignresumetotrue");
		public static SymbolAtom UpgradeTodoSymbol = SymbolTable.getSymbol(":upgrade-todo");
		public static SymbolAtom AnySymbol = SymbolTable.getSymbol("any");
		public static SymbolAtom NopSymbol = SymbolTable.getSymbol(":nop");
		public static SymbolAtom SchSymbol = SymbolTable.getSymbol("sch");
		public static SymbolAtom CaretSymbol = SymbolTable.getSymbol("^");
		public static SymbolAtom EwiSymbol = SymbolTable.getSymbol("ewi");
		public static SymbolAtom RemoveLogSymbol = SymbolTable.getSymbol("remove-log");
		public static SymbolAtom RemoveErrUpgradeTodoSymbol = SymbolTable.getSymbol("remove-errupgradetodo");
		public static SymbolAtom ParenSymbol = SymbolTable.getSymbol(":paren");
		public static SymbolAtom ErrNonZeroRuleSymbol = SymbolTable.getSymbol("r-err-non-zero");
		/// <summary>
		/// Leave the spelling "comparation" as it stands, because changing it changes the name
		/// requested from the table.
		/// </summary>
		public static SymbolAtom ErrorNumberComparationSymbol = SymbolTable.getSymbol(":error-number-comparation");
		public static SymbolAtom ErrNumberSymbol = SymbolTable.getSymbol("err-number");
		public static SymbolAtom GreaterSymbol = SymbolTable.getSymbol(":>");
		public static SymbolAtom NotEqualSymbol = SymbolTable.getSymbol(":<>");
		public static SymbolAtom ErrNumberRuleSymbol = SymbolTable.getSymbol("r-err-number");
		public static SymbolAtom CallSymbol = SymbolTable.getSymbol(":call");
		public static SymbolAtom DotOperatorSymbol = SymbolTable.getSymbol(":dot");
		public static SymbolAtom ErrRefRuleSymbol = SymbolTable.getSymbol("r-err-ref");
		public static SymbolAtom FunCallSymbol = SymbolTable.getSymbol(":funcall");
		public static SymbolAtom IdSymbol = SymbolTable.getSymbol(":id");
		public static SymbolAtom LineRemSymbol = SymbolTable.getSymbol(":line-rem");
		public static SymbolAtom LabelSymbol = SymbolTable.getSymbol(":label");
		/// <summary>
		/// This text and the next both contain a plus sign after "vb", which is part of the key.
		/// </summary>
		public static SymbolAtom VbOnErrorResumeNextSymbol = SymbolTable.getSymbol(":vb+on-error-resume-next");
		public static SymbolAtom VbOnErrorGotoSymbol = SymbolTable.getSymbol(":vb+on-error-goto");
		public static SymbolAtom ReturnStatementRuleSymbol = SymbolTable.getSymbol("r-return-statement");
		/// <summary>
		/// Names wrapped in asterisks, here and in GenerateCsharpSymbol and DeffIdentationSymbol,
		/// include the asterisks in the key.
		/// </summary>
		public static SymbolAtom SelectiveRulesManagerSymbol = SymbolTable.getSymbol("*selective-rules-manager*");
		public static SymbolAtom RegisterRuleSymbol = SymbolTable.getSymbol("register-rule");
		/// <summary>
		/// Sch2Symbol is declared before Sch1Symbol, and SchSymbol and SchSubSymbol hold the
		/// unnumbered "sch" and "sch-sub"; pick a field by its text, since declaration order does
		/// not follow the numbering.
		/// </summary>
		public static SymbolAtom Sch2Symbol = SymbolTable.getSymbol("sch2");
		public static SymbolAtom Sch1Symbol = SymbolTable.getSymbol("sch1");
		public static SymbolAtom TrySymbol = SymbolTable.getSymbol(":try");
		public static SymbolAtom CodeSymbol = SymbolTable.getSymbol("code");
		public static SymbolAtom GenerateCsharpSymbol = SymbolTable.getSymbol("*generate-csharp*");
		public static SymbolAtom ErrorHandlingWithoutEwiRuleSymbol = SymbolTable.getSymbol("r-error-handling-statement-without-ewi");
		public static SymbolAtom StatSymbol = SymbolTable.getSymbol("stat");
		public static SymbolAtom GenerateEwiSymbol = SymbolTable.getSymbol("generate-ewi");
		public static SymbolAtom SeqSymbol = SymbolTable.getSymbol(":seq");
		public static SymbolAtom EqSymbol = SymbolTable.getSymbol("eq?");
		public static SymbolAtom ResSymbol = SymbolTable.getSymbol("res");
		public static SymbolAtom ChangedSymbol = SymbolTable.getSymbol("changed?");
		public static SymbolAtom SchReplaceTempFunctionSymbol = SymbolTable.getSymbol("sch-replace-temp-function");
		public static SymbolAtom OldStructSymbol = SymbolTable.getSymbol("old-struct");
		public static SymbolAtom NullPredicateSymbol = SymbolTable.getSymbol("null?");
		public static SymbolAtom NewElementsSymbol = SymbolTable.getSymbol("new-elements");
		public static SymbolAtom NewStructSymbol = SymbolTable.getSymbol("new-struct");
		public static SymbolAtom EvalNewStructSymbol = SymbolTable.getSymbol("eval-new-struct");
		public static SymbolAtom BlockSymbol = SymbolTable.getSymbol("block");
		public static SymbolAtom CommentRemainingSymbol = SymbolTable.getSymbol("comment-remaining-error-handling-statements");
		public static SymbolAtom SegmentSymbol = SymbolTable.getSymbol("segment");
		public static SymbolAtom CallXOperatorSymbol = SymbolTable.getSymbol("callxoperator");
		public static SymbolAtom OriginalStructureSymbol = SymbolTable.getSymbol("original-structure");
		public static SymbolAtom FunctorSymbol = SymbolTable.getSymbol("functor");
		public static SymbolAtom RestSymbol = SymbolTable.getSymbol("rest");
		public static SymbolAtom MapSegmentSymbol = SymbolTable.getSymbol("map-segment");
		public static SymbolAtom NewRestSymbol = SymbolTable.getSymbol("new-rest");
		public static SymbolAtom XSymbol = SymbolTable.getSymbol("x");
		public static SymbolAtom EvalSymbol = SymbolTable.getSymbol("eval");
		public static SymbolAtom ResultSymbol = SymbolTable.getSymbol("result");
		public static SymbolAtom EvalDepthFirstSymbol = SymbolTable.getSymbol("eval-depth-first");
		/// <summary>
		/// The key is spelled "deff-identation" between asterisks; keep it as it is, since a
		/// corrected spelling asks for another name.
		/// </summary>
		public static SymbolAtom DeffIdentationSymbol = SymbolTable.getSymbol("*deff-identation*");
	}
}
