/*
 * Binds a fixed series of matcher and rule objects to symbol names in a Kablok evaluator
 * environment, then registers one more object with a rules manager read from that environment. The
 * initialize method does all the work. It defines a comparison constructor variable first, then
 * calls defineVariable once per object, building each object from a small index, the environment
 * and the globals, and forcing each result before the next statement runs. The last step looks the
 * rules manager up rather than defining it, so it expects that binding to exist already. The #line
 * hidden directive hides these lines from the debugger.
 */
#line hidden
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using System;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_Fss_OvncfsUpFydfqujpo_mtq
{
  /// <summary>
  /// Serializable, so .NET serialization also needs every field reachable from a FileBase instance
  /// to be serializable.
  /// </summary>
  [Serializable()]
  public class EnvironmentInitializer: FileBase
  {
    /// <summary>
    /// The same env and globals go into every object created below, so all the new bindings share
    /// one context; the method does not check either argument for null.
    /// </summary>
    public   int  initialize( Environment  env,  Globals  globals)
      {
        // Each class below is built with index 0 through 3, and the index tells instances of the
        // same class apart; PatternClosure uses only 0 here and 1 in the final step. Several
        // symbols, such as MapErrNumberToExceptionSymbol, get several definitions in a row, so
        // reordering these statements changes the order in which each symbol receives its values.
        ComparisonConstructor.DefineConstructorVariable( ErrNumberSymbols.ErrorNumberComparationKeywordSymbol, env, globals).forceAllSolutions();
        ((Sexp)env.defineVariable( ErrNumberSymbols.ReferencesErrNumberSymbol,  (( Flowable ) new MatchingClosureAtom(0, env, globals)))).forceAllSolutions();
        ((Sexp)env.defineVariable( ErrNumberSymbols.ReferencesErrNumberSymbol,  (( Flowable ) new MatchingClosureAtom(1, env, globals)))).forceAllSolutions();
        ((Sexp)env.defineVariable( ErrNumberSymbols.GenerateNewExceptionSymbol,  (( Flowable ) new MatchingClosureAtom(2, env, globals)))).forceAllSolutions();
        ((Sexp)env.defineVariable( ErrNumberSymbols.MapErrNumberToExceptionSymbol,  (( Flowable ) new MatchingClosureAtom(3, env, globals)))).forceAllSolutions();
        ((Sexp)env.defineVariable( ErrNumberSymbols.MapErrNumberToExceptionSymbol,  (( Flowable ) new ListPatternAtom(0, env, globals)))).forceAllSolutions();
        ((Sexp)env.defineVariable( ErrNumberSymbols.MapErrNumberToExceptionSymbol,  (( Flowable ) new ListPatternAtom(1, env, globals)))).forceAllSolutions();
        ((Sexp)env.defineVariable( ErrNumberSymbols.MapErrNumberToExceptionSymbol,  (( Flowable ) new ListPatternAtom(2, env, globals)))).forceAllSolutions();
        ((Sexp)env.defineVariable( ErrNumberSymbols.MapErrNumberToExceptionSymbol,  (( Flowable ) new ListPatternAtom(3, env, globals)))).forceAllSolutions();
        ((Sexp)env.defineVariable( ErrNumberSymbols.MapErrNumberToExceptionSymbol,  (( Flowable ) new TripleFlowable(0, env, globals)))).forceAllSolutions();
        ((Sexp)env.defineVariable( ErrNumberSymbols.MapErrNumberToExceptionSymbol,  (( Flowable ) new TripleFlowable(1, env, globals)))).forceAllSolutions();
        ((Sexp)env.defineVariable( ErrNumberSymbols.GenerateNewErrNumberComparationSymbol,  (( Flowable ) new TripleFlowable(2, env, globals)))).forceAllSolutions();
        ((Sexp)env.defineVariable( ErrNumberSymbols.ChangeErrNumberComparationSymbol,  (( Flowable ) new TripleFlowable(3, env, globals)))).forceAllSolutions();
        ((Sexp)env.defineVariable( ErrNumberSymbols.ChangeErrNumberComparationSymbol,  (( Flowable ) new RuleClosure(0, env, globals)))).forceAllSolutions();
        ((Sexp)env.defineVariable( ErrNumberSymbols.ChangeErrNumberComparationSymbol,  (( Flowable ) new RuleClosure(1, env, globals)))).forceAllSolutions();
        ((Sexp)env.defineVariable( ErrNumberSymbols.ChangeErrNumberComparationSymbol,  (( Flowable ) new RuleClosure(2, env, globals)))).forceAllSolutions();
        ((Sexp)env.defineVariable( ErrNumberSymbols.ChangeComparationElseifSymbol,  (( Flowable ) new RuleClosure(3, env, globals)))).forceAllSolutions();
        ((Sexp)env.defineVariable( ErrNumberSymbols.ChangeComparationElseifSymbol,  (( Flowable ) new SegmentMatchClosure(0, env, globals)))).forceAllSolutions();
        ((Sexp)env.defineVariable( ErrNumberSymbols.ChangeComparationElseifsSymbol,  (( Flowable ) new SegmentMatchClosure(1, env, globals)))).forceAllSolutions();
        ((Sexp)env.defineVariable( ErrNumberSymbols.ConvertComparationCodeSymbol,  (( Flowable ) new SegmentMatchClosure(2, env, globals)))).forceAllSolutions();
        ((Sexp)env.defineVariable( ErrNumberSymbols.ConvertComparationCodeSymbol,  (( Flowable ) new SegmentMatchClosure(3, env, globals)))).forceAllSolutions();
        ((Sexp)env.defineVariable( ErrNumberSymbols.ConvertComparationCodeSymbol,  (( Flowable ) new ChoiceFlowable(0, env, globals)))).forceAllSolutions();
        ((Sexp)env.defineVariable( ErrNumberSymbols.ConvertComparationCodeSymbol,  (( Flowable ) new ChoiceFlowable(1, env, globals)))).forceAllSolutions();
        ((Sexp)env.defineVariable( ErrNumberSymbols.ErrNumberToExceptionHandlingSymbol,  (( Flowable ) new ChoiceFlowable(2, env, globals)))).forceAllSolutions();
        ((Sexp)env.defineVariable( ErrNumberSymbols.ErrNumberToExceptionHandlingSymbol,  (( Flowable ) new ChoiceFlowable(3, env, globals)))).forceAllSolutions();
        ((Sexp)env.defineVariable( ErrNumberSymbols.ErrNumberToExceptionHandlingSymbol,  (( Flowable ) new PatternClosure(0, env, globals)))).forceAllSolutions();
        // Conses the handling-title constant onto a fresh PatternClosure(1) that ends in
        // Compound.nil, giving a two-element list. It then applies the register-rule operation for
        // the selective rules manager to that list, with null as the second argument, and forces
        // the result. Unlike the objects above, this closure is not bound to any symbol.
        MUtils.the_sexecuting( ErrNumberSymbols.RegisterRuleSymbol,  env.lookupVariable( ErrNumberSymbols.SelectiveRulesManagerSymbol)).apply(((Sexp)MessageConstants.ComparationToHandlingTitle).crossCons(((Sexp)new  PatternClosure( 1, env, globals)).crossCons( (( Flowable ) Compound.nil))),  (( Flowable )null), globals).forceAllSolutions();
        // Returns 1 on every path that reaches it, so the value says nothing about how the
        // definitions above went.
        return 1;
      } //end of method initialize
  //end of function initialize
  } //end of class EnvironmentInitializer
} //end of namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_Fss_OvncfsUpFydfqujpo_mtq
