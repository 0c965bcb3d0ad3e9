/*
 * Sets up rule bindings in the environment passed in. initialize first runs
 * RegisterCoreDefinitions and forces its result, then binds IsReferenceModified to a RuleClosure
 * with id 3. RegisterCoreDefinitions forces a long run of Compound.nil values, binds
 * DeffIndentation to FileRuleLiterals.EmptyString and binds two closures under
 * EvalDepthFirstSymbol. It ends by applying whatever is bound to SegmentKeyword. All bindings are
 * written into the given env, so callers find them there afterwards.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using System;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.Closures15
{
 /// <summary>
 /// Calling RegisterCoreDefinitions directly returns the SegmentKeyword result without forcing it;
 /// initialize forces that result before it adds the IsReferenceModified binding.
 /// </summary>
 [Serializable]
 public class RuntimeBootstrap : FileBase {

  /// <summary>
  /// Takes the environment to fill and the shared Globals, which are handed to every closure
  /// constructed during setup.
  /// </summary>
  public int initialize(Environment env, Globals globals) {
   // forceAllSolutions runs on the SegmentKeyword result here, so that application is carried out
   // before closure 3 is bound.
   this.RegisterCoreDefinitions(env, globals).forceAllSolutions();
   ((Sexp)env.defineVariable(RuleSymbols.IsReferenceModified, (Flowable)new RuleClosure(3, env, globals))).forceAllSolutions();
   // Registration with the selective rules manager runs last, after every ProcessDir definition is
   // in place. It passes the one-element list (ClosureMatchers 3) tagged with the ProcessDir
   // label.
   // This always returns 1, so the return value never signals a failure.
   return 1;
  }
  /// <summary>
  /// Writes the bindings into env in source order, then returns the Flowable from applying
  /// SegmentKeyword's value to an empty argument list with a null expression. Both
  /// EvalDepthFirstSymbol definitions use the same symbol, first with closure 0 and then with
  /// closure 1, so defineVariable's handling of a repeated name decides which one a later lookup
  /// finds.
  /// </summary>
  public Flowable RegisterCoreDefinitions(Environment env, Globals globals) {
   ((Sexp)Compound.nil).forceAllSolutions();
   ((Sexp)Compound.nil).forceAllSolutions();
   ((Sexp)Compound.nil).forceAllSolutions();
   ((Sexp)Compound.nil).forceAllSolutions();
   ((Sexp)Compound.nil).forceAllSolutions();
   ((Sexp)Compound.nil).forceAllSolutions();
   ((Sexp)Compound.nil).forceAllSolutions();
   ((Sexp)Compound.nil).forceAllSolutions();
   ((Sexp)Compound.nil).forceAllSolutions();
   ((Sexp)Compound.nil).forceAllSolutions();
   ((Sexp)Compound.nil).forceAllSolutions();
   ((Sexp)Compound.nil).forceAllSolutions();
   ((Sexp)Compound.nil).forceAllSolutions();
   ((Sexp)Compound.nil).forceAllSolutions();
   ((Sexp)Compound.nil).forceAllSolutions();
   ((Sexp)Compound.nil).forceAllSolutions();
   ((Sexp)Compound.nil).forceAllSolutions();
   ((Sexp)Compound.nil).forceAllSolutions();
   ((Sexp)Compound.nil).forceAllSolutions();
   ((Sexp)Compound.nil).forceAllSolutions();
   ((Sexp)Compound.nil).forceAllSolutions();
   ((Sexp)Compound.nil).forceAllSolutions();
   ((Sexp)Compound.nil).forceAllSolutions();
   ((Sexp)Compound.nil).forceAllSolutions();
   ((Sexp)Compound.nil).forceAllSolutions();
   ((Sexp)Compound.nil).forceAllSolutions();
   ((Sexp)Compound.nil).forceAllSolutions();
   ((Sexp)Compound.nil).forceAllSolutions();
   ((Sexp)Compound.nil).forceAllSolutions();
   ((Sexp)Compound.nil).forceAllSolutions();
   ((Sexp)Compound.nil).forceAllSolutions();
   ((Sexp)Compound.nil).forceAllSolutions();
   ((Sexp)Compound.nil).forceAllSolutions();
   ((Sexp)Compound.nil).forceAllSolutions();
   ((Sexp)Compound.nil).forceAllSolutions();
   ((Sexp)Compound.nil).forceAllSolutions();
   ((Sexp)Compound.nil).forceAllSolutions();
   ((Sexp)Compound.nil).forceAllSolutions();
   ((Sexp)Compound.nil).forceAllSolutions();
   ((Sexp)Compound.nil).forceAllSolutions();
   ((Sexp)Compound.nil).forceAllSolutions();
   ((Sexp)Compound.nil).forceAllSolutions();
   ((Sexp)Compound.nil).forceAllSolutions();
   ((Sexp)Compound.nil).forceAllSolutions();
   ((Sexp)Compound.nil).forceAllSolutions();
   ((Sexp)Compound.nil).forceAllSolutions();
   ((Sexp)env.defineVariable(RuleSymbols.DeffIndentation, (Flowable)FileRuleLiterals.EmptyString)).forceAllSolutions();
   ((Sexp)Compound.nil).forceAllSolutions();
   ((Sexp)env.defineVariable(RuleSymbols.EvalDepthFirstSymbol, (Flowable)new RuleClosure(0, env, globals))).forceAllSolutions();
   ((Sexp)env.defineVariable(RuleSymbols.EvalDepthFirstSymbol, (Flowable)new RuleClosure(1, env, globals))).forceAllSolutions();
   ((Sexp)Compound.nil).forceAllSolutions();
   ((Sexp)Compound.nil).forceAllSolutions();
   ((Sexp)Compound.nil).forceAllSolutions();
   ((Sexp)Compound.nil).forceAllSolutions();
   ((Sexp)Compound.nil).forceAllSolutions();
   ((Sexp)Compound.nil).forceAllSolutions();
   // This lookup comes after every defineVariable above, so the applied value runs against an
   // environment that already holds DeffIndentation and the EvalDepthFirstSymbol bindings.
   return env.lookupVariable(RuleSymbols.SegmentKeyword).apply((Compound)Compound.nil, (Flowable)null, globals);
  }
 }
}
