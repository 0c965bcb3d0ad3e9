/*
 * Binds a set of rule closures to named variables in a Kablok Environment and then registers one
 * titled entry with the selective rules manager; the symbol names point at rewriting VB goto-based
 * error handling into try, catch and finally forms. QuerySymbols holds the SymbolAtoms that serve
 * as variable names and pattern keys, and Constants holds the StringAtoms and Compound fields used
 * alongside them. Both are static and shared by every caller. initialize works through a fixed
 * order: it forces two sequence forms, then each defineVariable binding, and last the
 * register-rule call. Each step is forced to completion before the next begins.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_HpupUpUszDbudi_mtq {
// Declaration of Symbols class
[Serializable] public partial class QuerySymbols {
	/// <summary>
	/// Every field here is a static SymbolAtom that gets its name from SymbolTable.getSymbol once,
	/// when the type initializer runs. The class is partial, so other declarations of QuerySymbols
	/// in the same namespace add fields to this same type.
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbLabelGoto = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb-label-goto");
	/// <summary>
	/// initialize looks this name up in the environment to get the rule manager object. A binding
	/// for it has to exist in env before initialize reaches its last call.
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SelectiveRulesManager = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*selective-rules-manager*");
	/// <summary>
	/// Passed to MUtils.the_sexecuting together with the manager's value to pick the operation that
	/// receives the title and closure list.
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RegisterRule = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("register-rule");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom S6 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s6");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom S5 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s5");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Label2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("label2");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Label1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("label1");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbSubDeclKey = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb-sub-decl");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsNull = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("null?");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MapSegment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("map-segment");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExceptionKey = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":exception");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ErrorBlocks = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("error-blocks");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NotErrorCode = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("not-error-code");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ReducedCode = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("reduced-code");
	/// <summary>
	/// initialize binds this name four times in a row, to RuleClosure indexes 0, 1, 2 and 3 in that
	/// order. Those are the last bindings before the rule is registered.
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GotoToTryCatch2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("goto-to-try-catch2");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FinallyLabel = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("finally-label");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CreateFinallyBlock = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("create-finally-block");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RemoveFinallyLabel = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("remove-finally-label");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CatchBlock = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("catch-block");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FixBranchingOnFinally = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("fix-branching-on-finally");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom If0 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("if0");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom If1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("if1");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewCatchesBlock = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-catches-block");
	/// <summary>
	/// initialize binds this to SyntaxRuleClosure2 index 3, the only closure attached to this name.
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SimplifyErrorHandling = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("simplify-error-handling");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Block = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("block");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ElseBlock = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("else-block");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IfThen = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("if-then");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IfCond = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("if-cond");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IfKey = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":if");
	/// <summary>
	/// initialize binds this twice, to SyntaxRuleClosure2 indexes 1 and 2.
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TransformIfToElse = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("transform-if-to-else");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom C0 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("c0");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom C1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("c1");
	/// <summary>
	/// initialize binds this to SyntaxRulesClosure index 3 and then to SyntaxRuleClosure2 index 0.
	/// It is the one name whose two bindings come from different closure classes.
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ChangeOnErrorToTryBlock = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("change-onerror-to-try-block");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Finally = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("finally");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Error = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("error");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Sch2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sch2");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EqualsKey = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":==");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IdKey = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":id");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringAppend = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("string-append");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ParamKey = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":param");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ConstructorKey = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":constructor");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewKey = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":new");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExceptionInstanceKey = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":exception-instance");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ThrowKey = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":throw");
	/// <summary>
	/// initialize binds this twice, to SyntaxRulesClosure indexes 1 and 2.
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ChangeGotoToErrorBlock = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("change-goto-to-error-block");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CatchStmt = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("catch-stmt");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CatchesBlock = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("catches-block");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FinallyKey = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":finally");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FinallyBlock = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("finally-block");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NopKey = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":nop");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Caret = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("^");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CatchError = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("catch-error");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CatchKey = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":catch");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CatchesKey = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":catches");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TryStmt = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("try-stmt");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TryKey = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":try");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Seq0 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("seq0");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SubBlock = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sub-block");
	/// <summary>
	/// initialize binds this three times: to SyntaxRuleClosure 2 and 3, then to SyntaxRulesClosure
	/// 0. That is the only name with three consecutive bindings.
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RemoveGotoToFinally = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("remove-goto-to-finally");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Sch = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sch");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom S3 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s3");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExitLabel = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("exit-label");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom S4 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s4");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallXOperator = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("callxoperator");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RCommentStatement = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("r-comment-statement");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbExitLabel = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb-exit-label");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom S2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s2");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RemKey = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":rem");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SeqKey = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":seq");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Blocks = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("blocks");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AppendSegment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("append-segment");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Exit = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("exit");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Segment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Y = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("y");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ConsSegment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("cons-segment");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ListStar = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("list*");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom S0 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s0");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom S1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s1");
	/// <summary>
	/// initialize neither binds nor looks up the colon-prefixed symbols such as this one. It only
	/// declares them as shared atoms.
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbOnErrorGotoKey = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb+on-error-goto");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Label = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("label");
	/// <summary>
	/// initialize binds this first among the rule names, to SyntaxRuleClosure indexes 0 and 1.
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RemoveErrorBlocks = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("remove-error-blocks");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom X = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("x");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Fail = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("fail");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetErrorGotoBlock = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-error-goto-block");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LabelKey = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":label");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbGotoKey = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb+goto");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ReturnKey = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":return");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExitSubKey = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":exit-sub");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExitFunctionKey = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":exit-function");
}
// End of Symbols Class
// Declaration of Strings class
[Serializable] public partial class Constants {
	/// <summary>
	/// initialize puts this title at the head of the two-element list it hands to register-rule.
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GotoToTryCatchTitle = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Goto To Try Catch");
	/// <summary>
	/// The text ends in a space, so anything appended directly after it is separated from the word
	/// by that one space.
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UnnecessaryGotoText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Unnecesary goto ");
	/// <summary>
	/// MessagePrefixText and MessageText below both begin with this same one-letter name followed
	/// by a dot. A change to the name here does not carry over into those two strings.
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ExceptionVariableName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("e");
	/// <summary>
	/// Initialized to null rather than to Compound.nil, so it stays null until some code assigns
	/// it. Code that reads it gets a null reference, not an empty list.
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound EmptyCompound = null;
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MatchCaseText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("match-case!");
	/// <summary>
	/// Identical to MessageText with an equals sign added at the end.
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MessagePrefixText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("e.Message=");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MessageText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("e.Message");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EmptyText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("");
	/// <summary>
	/// Like EmptyCompound, this starts as null rather than Compound.nil.
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound EmptyParameters = null;
	/// <summary>
	/// Holds the fully qualified .NET base exception type name as a StringAtom.
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SystemExceptionText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Exception");
}
// End of Strings Class
[Serializable] public class SimplifyErrorHandlingLoader : FileBase {
	/// <summary>
	/// Creates a SequenceForm and an InterleavedSequenceForm and forces them, without binding
	/// either to a name. It then makes sixteen defineVariable calls. SyntaxRuleClosure,
	/// SyntaxRulesClosure, SyntaxRuleClosure2 and RuleClosure are each created with indexes 0 to 3
	/// and the same env and globals, in that class order. Every result is cast to Sexp and
	/// forceAllSolutions is called on it, so each binding is fully evaluated before the next
	/// statement runs. Several names are bound more than once in a row, and that order is kept
	/// exactly. No step catches exceptions, so a failure in any forced call leaves the bindings
	/// made so far in place.
	/// </summary>
	public int initialize(Environment env, Globals globals) {
		((Sexp)new SequenceForm(env, globals)).forceAllSolutions();
		((Sexp)new InterleavedSequenceForm(env, globals)).forceAllSolutions();
		((Sexp)env.defineVariable(QuerySymbols.RemoveErrorBlocks, (Flowable)new SyntaxRuleClosure(0, env, globals))).forceAllSolutions();
		((Sexp)env.defineVariable(QuerySymbols.RemoveErrorBlocks, (Flowable)new SyntaxRuleClosure(1, env, globals))).forceAllSolutions();
		((Sexp)env.defineVariable(QuerySymbols.RemoveGotoToFinally, (Flowable)new SyntaxRuleClosure(2, env, globals))).forceAllSolutions();
		((Sexp)env.defineVariable(QuerySymbols.RemoveGotoToFinally, (Flowable)new SyntaxRuleClosure(3, env, globals))).forceAllSolutions();
		((Sexp)env.defineVariable(QuerySymbols.RemoveGotoToFinally, (Flowable)new SyntaxRulesClosure(0, env, globals))).forceAllSolutions();
		((Sexp)env.defineVariable(QuerySymbols.ChangeGotoToErrorBlock, (Flowable)new SyntaxRulesClosure(1, env, globals))).forceAllSolutions();
		((Sexp)env.defineVariable(QuerySymbols.ChangeGotoToErrorBlock, (Flowable)new SyntaxRulesClosure(2, env, globals))).forceAllSolutions();
		((Sexp)env.defineVariable(QuerySymbols.ChangeOnErrorToTryBlock, (Flowable)new SyntaxRulesClosure(3, env, globals))).forceAllSolutions();
		((Sexp)env.defineVariable(QuerySymbols.ChangeOnErrorToTryBlock, (Flowable)new SyntaxRuleClosure2(0, env, globals))).forceAllSolutions();
		((Sexp)env.defineVariable(QuerySymbols.TransformIfToElse, (Flowable)new SyntaxRuleClosure2(1, env, globals))).forceAllSolutions();
		((Sexp)env.defineVariable(QuerySymbols.TransformIfToElse, (Flowable)new SyntaxRuleClosure2(2, env, globals))).forceAllSolutions();
		((Sexp)env.defineVariable(QuerySymbols.SimplifyErrorHandling, (Flowable)new SyntaxRuleClosure2(3, env, globals))).forceAllSolutions();
		((Sexp)env.defineVariable(QuerySymbols.GotoToTryCatch2, (Flowable)new RuleClosure(0, env, globals))).forceAllSolutions();
		((Sexp)env.defineVariable(QuerySymbols.GotoToTryCatch2, (Flowable)new RuleClosure(1, env, globals))).forceAllSolutions();
		((Sexp)env.defineVariable(QuerySymbols.GotoToTryCatch2, (Flowable)new RuleClosure(2, env, globals))).forceAllSolutions();
		((Sexp)env.defineVariable(QuerySymbols.GotoToTryCatch2, (Flowable)new RuleClosure(3, env, globals))).forceAllSolutions();
		// the_sexecuting receives register-rule and the manager's current value, and its result is
		// applied to a list built from the right. AmbClosure 0 is consed onto Compound.nil, then
		// the title onto that, giving a two-element list of the title string and the closure. The
		// second apply argument is null. This call comes after all sixteen bindings, so every rule
		// name is already defined in env when register-rule runs, and forceAllSolutions completes
		// it before the method returns.
		MUtils.the_sexecuting(QuerySymbols.RegisterRule, env.lookupVariable(QuerySymbols.SelectiveRulesManager)).apply(((Sexp)Constants.GotoToTryCatchTitle).crossCons(((Sexp)new AmbClosure(0, env, globals)).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).forceAllSolutions();
		// Returns the constant 1 whenever the method finishes. A failing step ends the method by
		// exception, not by another return value.
		return 1;
	}
}
}//End of namespace
