/*
 * Sets up a rule set in a Kablok runtime environment. SymbolNames and RuleMessages hold static
 * symbol and string atoms, built once when each class is first initialized and shared by every
 * caller in this namespace. CleaningRulesInitializer.initialize first creates three matcher
 * objects. It then binds a series of numbered closures to four symbols in the given environment.
 * Last, it calls register-rule on the value bound to *selective-rules-manager* to register one
 * titled rule, after all the bindings are made.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
  namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_BttjhoOvmm_mtq{
    /// <summary>
    /// Holds one static SymbolAtom per name the rules refer to, each fetched from
    /// SymbolTable.getSymbol during type initialization. Every use of a field reads that same
    /// stored atom. Being static, these fields are not part of an instance's state when the
    /// standard .NET serializer handles a [Serializable] object, and the empty constructor has
    /// nothing to set.
    /// </summary>
    [Serializable()]
    public class SymbolNames {
      public SymbolNames(){
      }
/// <summary>
/// initialize reads *selective-rules-manager* from the environment but never defines it, so the
/// environment passed in must already bind it.
/// </summary>
public static SymbolAtom SelectiveRulesManagerSymbol = SymbolTable.getSymbol("*selective-rules-manager*");
public static SymbolAtom RegisterRuleSymbol = SymbolTable.getSymbol("register-rule");
public static SymbolAtom MemberNameSymbol = SymbolTable.getSymbol("m-name");
public static SymbolAtom TypeSymbol = SymbolTable.getSymbol("type");
public static SymbolAtom ModifiersSymbol = SymbolTable.getSymbol("modifiers");
public static SymbolAtom FinallySymbol = SymbolTable.getSymbol(":finally");
public static SymbolAtom NullPredicateSymbol = SymbolTable.getSymbol("null?");
public static SymbolAtom VarUsedInCodeSymbol = SymbolTable.getSymbol("var-used-in-code?");
public static SymbolAtom VarNameSymbol = SymbolTable.getSymbol("var-name");
public static SymbolAtom SubCodeSymbol = SymbolTable.getSymbol("sub-code");
public static SymbolAtom Catches1Symbol = SymbolTable.getSymbol("catches1");
public static SymbolAtom Catch2Symbol = SymbolTable.getSymbol("catch2");
public static SymbolAtom AfterStatementSymbol = SymbolTable.getSymbol("after-statement");
public static SymbolAtom PreviousStatementSymbol = SymbolTable.getSymbol("previous-statement");
public static SymbolAtom Catch1Symbol = SymbolTable.getSymbol("catch1");
public static SymbolAtom CatchKeywordSymbol = SymbolTable.getSymbol(":catch");
public static SymbolAtom Catches0Symbol = SymbolTable.getSymbol("catches0");
public static SymbolAtom CatchesKeywordSymbol = SymbolTable.getSymbol(":catches");
public static SymbolAtom Try0Symbol = SymbolTable.getSymbol("try0");
public static SymbolAtom TryKeywordSymbol = SymbolTable.getSymbol(":try");
public static SymbolAtom Comment2Symbol = SymbolTable.getSymbol("comment2");
public static SymbolAtom Comment1Symbol = SymbolTable.getSymbol("comment1");
public static SymbolAtom XSymbol = SymbolTable.getSymbol("x");
public static SymbolAtom StatsSymbol = SymbolTable.getSymbol("stats");
public static SymbolAtom GetCleaningStatementSymbol = SymbolTable.getSymbol("get-cleaning-statement");
public static SymbolAtom CommentStatementsSymbol = SymbolTable.getSymbol("comment-statements");
public static SymbolAtom RestSymbol = SymbolTable.getSymbol("rest");
public static SymbolAtom NameSymbol = SymbolTable.getSymbol("name");
/// <summary>
/// initialize binds get-cleaning-statement-name seven times: PatternMatchClosure 1 to 3, then
/// PatternClosure2 0 to 3.
/// </summary>
public static SymbolAtom GetCleaningStatementNameSymbol = SymbolTable.getSymbol("get-cleaning-statement-name");
public static SymbolAtom ExitSubfuncStatementRuleSymbol = SymbolTable.getSymbol("r-exit-subfunc-statement");
public static SymbolAtom S2Symbol = SymbolTable.getSymbol("s2");
public static SymbolAtom ExitStatSymbol = SymbolTable.getSymbol("exit-stat");
public static SymbolAtom StatSymbol = SymbolTable.getSymbol("stat");
public static SymbolAtom RescueCommentsSymbol = SymbolTable.getSymbol("rescuecomments");
public static SymbolAtom S1Symbol = SymbolTable.getSymbol("s1");
public static SymbolAtom Sub1Symbol = SymbolTable.getSymbol("sub1");
public static SymbolAtom VbSubDeclKeywordSymbol = SymbolTable.getSymbol(":vb-sub-decl");
public static SymbolAtom BlockSymbol = SymbolTable.getSymbol("block");
/// <summary>
/// initialize binds remove-assignments-to-nothing-at-the-end six times: SegmentClosure 3,
/// PatternMatchClosure 0, RuleClosure 2 and 3, and PatternClosure 0 and 1.
/// </summary>
public static SymbolAtom RemoveAssignmentsToNothingSymbol = SymbolTable.getSymbol("remove-assignments-to-nothing-at-the-end");
public static SymbolAtom CallXOperatorSymbol = SymbolTable.getSymbol("callxoperator");
public static SymbolAtom UpgradeTodoKeywordSymbol = SymbolTable.getSymbol(":upgrade-todo");
public static SymbolAtom LastStatSymbol = SymbolTable.getSymbol("last-stat");
public static SymbolAtom BodySymbol = SymbolTable.getSymbol("body");
public static SymbolAtom SegmentSymbol = SymbolTable.getSymbol("segment");
public static SymbolAtom StatementEwisSymbol = SymbolTable.getSymbol("statement-ewis");
public static SymbolAtom TheEwiSymbol = SymbolTable.getSymbol("the-ewi");
public static SymbolAtom RemoveLogSymbol = SymbolTable.getSymbol("remove-log");
public static SymbolAtom MapSegmentSymbol = SymbolTable.getSymbol("map-segment");
public static SymbolAtom ElseSymbol = SymbolTable.getSymbol("else");
/// <summary>
/// initialize binds remove-ewis-of-nothing only to SegmentClosure 0 and 1, and rescuecomments only
/// to RuleClosure 0 and 1.
/// </summary>
public static SymbolAtom RemoveEwisOfNothingSymbol = SymbolTable.getSymbol("remove-ewis-of-nothing");
public static SymbolAtom ReturnKeywordSymbol = SymbolTable.getSymbol(":return");
public static SymbolAtom ExitFunctionKeywordSymbol = SymbolTable.getSymbol(":exit-function");
public static SymbolAtom ExitSubKeywordSymbol = SymbolTable.getSymbol(":exit-sub");
public static SymbolAtom GlobalVarCleaningStatementRuleSymbol = SymbolTable.getSymbol("r-global-var-cleaning-statement");
public static SymbolAtom IfKeywordSymbol = SymbolTable.getSymbol(":if");
public static SymbolAtom ModSymbol = SymbolTable.getSymbol("mod");
public static SymbolAtom ConditionSymbol = SymbolTable.getSymbol("condition");
public static SymbolAtom SeqKeywordSymbol = SymbolTable.getSymbol(":seq");
public static SymbolAtom LocalVarCleaningStatementRuleSymbol = SymbolTable.getSymbol("r-local-var-cleaning-statement");
public static SymbolAtom CommentStatementRuleSymbol = SymbolTable.getSymbol("r-comment-statement");
public static SymbolAtom ModifierRuleSymbol = SymbolTable.getSymbol("r-modifier");
public static SymbolAtom AssignKeywordSymbol = SymbolTable.getSymbol(":=");
public static SymbolAtom NothingKeywordSymbol = SymbolTable.getSymbol(":nothing");
public static SymbolAtom IdKeywordSymbol = SymbolTable.getSymbol(":id");
public static SymbolAtom SymbolTableSymbol = SymbolTable.getSymbol("*symbol-table*");
public static SymbolAtom IsLocalVarSymbol = SymbolTable.getSymbol("is-local-var?");
public static SymbolAtom AmpersandIdSymbol = SymbolTable.getSymbol("&id");
public static SymbolAtom IsCurrentSubParamSymbol = SymbolTable.getSymbol("is-current-sub-param?");
public static SymbolAtom IdNameSymbol = SymbolTable.getSymbol("id-name");
    }
    /// <summary>
    /// Holds static StringAtom values, each built with new StringAtom once at type initialization.
    /// Only RemoveAssignmentsToNothingTitle is read in this file, as the first element of the
    /// register-rule argument list.
    /// </summary>
    [Serializable()]
    public class RuleMessages {
      public RuleMessages(){
      }
public static StringAtom RemoveAssignmentsToNothingTitle = new StringAtom("Remove Assignments To Nothing At the End");
public static StringAtom ControlTerminateName = new StringAtom("Control_Terminate");
public static StringAtom FormTerminateName = new StringAtom("Form_Terminate");
public static StringAtom ClassTerminateName = new StringAtom("Class_Terminate");
    }
    /// <summary>
    /// Derives from FileBase and exposes a single entry point that takes the environment to
    /// populate and the shared Globals. Every object it creates receives both of these.
    /// </summary>
    [Serializable()]
    public class CleaningRulesInitializer: FileBase {
      /// <summary>
      /// Each statement casts its result to Sexp and calls forceAllSolutions, and the statements
      /// run strictly in the order written. The three matchers are built first with the same env
      /// and globals, and their results are forced but not stored. Next come 17 defineVariable
      /// calls over four symbols. Several of them pass the same symbol, so which binding remains
      /// depends on defineVariable and on this order. Reordering these lines can change what each
      /// symbol ends up bound to.
      /// </summary>
      public int initialize(Environment env, Globals globals){
        ((Sexp)(new SegmentMatchProperty(env, globals))).forceAllSolutions();
        ((Sexp)(new SequenceMatcher(env, globals))).forceAllSolutions();
        ((Sexp)(new InterleaveMatcher(env, globals))).forceAllSolutions();
        ((Sexp)(env.defineVariable(SymbolNames.RemoveEwisOfNothingSymbol, new SegmentClosure(0, env, globals)))).forceAllSolutions();
        ((Sexp)(env.defineVariable(SymbolNames.RemoveEwisOfNothingSymbol, new SegmentClosure(1, env, globals)))).forceAllSolutions();
        ((Sexp)(env.defineVariable(SymbolNames.RemoveAssignmentsToNothingSymbol, new SegmentClosure(3, env, globals)))).forceAllSolutions();
        ((Sexp)(env.defineVariable(SymbolNames.RemoveAssignmentsToNothingSymbol, new PatternMatchClosure(0, env, globals)))).forceAllSolutions();
        ((Sexp)(env.defineVariable(SymbolNames.GetCleaningStatementNameSymbol, new PatternMatchClosure(1, env, globals)))).forceAllSolutions();
        ((Sexp)(env.defineVariable(SymbolNames.GetCleaningStatementNameSymbol, new PatternMatchClosure(2, env, globals)))).forceAllSolutions();
        ((Sexp)(env.defineVariable(SymbolNames.GetCleaningStatementNameSymbol, new PatternMatchClosure(3, env, globals)))).forceAllSolutions();
        ((Sexp)(env.defineVariable(SymbolNames.GetCleaningStatementNameSymbol, new PatternClosure2(0, env, globals)))).forceAllSolutions();
        ((Sexp)(env.defineVariable(SymbolNames.GetCleaningStatementNameSymbol, new PatternClosure2(1, env, globals)))).forceAllSolutions();
        ((Sexp)(env.defineVariable(SymbolNames.GetCleaningStatementNameSymbol, new PatternClosure2(2, env, globals)))).forceAllSolutions();
        ((Sexp)(env.defineVariable(SymbolNames.GetCleaningStatementNameSymbol, new PatternClosure2(3, env, globals)))).forceAllSolutions();
        ((Sexp)(env.defineVariable(SymbolNames.RescueCommentsSymbol, new RuleClosure(0, env, globals)))).forceAllSolutions();
        ((Sexp)(env.defineVariable(SymbolNames.RescueCommentsSymbol, new RuleClosure(1, env, globals)))).forceAllSolutions();
        ((Sexp)(env.defineVariable(SymbolNames.RemoveAssignmentsToNothingSymbol, new RuleClosure(2, env, globals)))).forceAllSolutions();
        ((Sexp)(env.defineVariable(SymbolNames.RemoveAssignmentsToNothingSymbol, new RuleClosure(3, env, globals)))).forceAllSolutions();
        ((Sexp)(env.defineVariable(SymbolNames.RemoveAssignmentsToNothingSymbol, new PatternClosure(0, env, globals)))).forceAllSolutions();
        ((Sexp)(env.defineVariable(SymbolNames.RemoveAssignmentsToNothingSymbol, new PatternClosure(1, env, globals)))).forceAllSolutions();
        // Looks up *selective-rules-manager* in env and passes the register-rule symbol and that
        // value to MUtils.the_sexecuting. It calls apply on the result, with null as the second
        // argument and the same globals. The argument list is built with crossCons onto
        // Compound.nil, title first and a new PatternClosure 2 second, e.g. ("Remove Assignments
        // To Nothing At the End" <PatternClosure 2>). Its result is forced like the bindings
        // above.
        MUtils.the_sexecuting(SymbolNames.RegisterRuleSymbol, env.lookupVariable(SymbolNames.SelectiveRulesManagerSymbol)).apply(((Sexp)RuleMessages.RemoveAssignmentsToNothingTitle).crossCons(((Sexp)(new PatternClosure(2, env, globals))).crossCons(Compound.nil)), null, globals).forceAllSolutions();
        // The result is always 1 once every call above has returned. No path here returns another
        // value, so callers cannot use it to tell which rules were bound.
        return 1;
      }
    }
  }
