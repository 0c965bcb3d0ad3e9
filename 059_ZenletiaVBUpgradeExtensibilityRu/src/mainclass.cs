using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.VBUpgrade.ExtensibilityRules {
/// <summary>
/// Entry point the rules loader runs: it binds the closures of GoSubClosure under the names its
/// bodies serve (0 and 1 eval-depth-first, 3 get-gosub-function-name; 2 is the argument step
/// that closure 1 maps over the rest).
/// </summary>
[Serializable]
public class mainclass : MainBase {
  public override Flowable mainmethod(SegmentAtom arguments) {
    // A fresh environment is built only when the caller supplied neither globals nor env.
    if (globals == null && env == null) {
      globals = new Globals();
      globals.reinitializeKablok();
      env = globals.THE_USER_ENVIRONMENT;
      env.addBinding(new Binding(CommonSymbols.CommandLineArgs, arguments));
    }
    EvaluateProgram(env, globals).forceAllSolutions();
    return env.defineVariable(CommonSymbols.GetGosubFunctionName, new GoSubClosure(3, env, globals)).forceAllSolutions();
  }
  /// <summary>
  /// The shared definitions: indentation starts empty, then eval-depth-first is defined by
  /// closure 0 and again by closure 1.
  /// </summary>
  public Flowable EvaluateProgram(Environment env, Globals globals) {
    env.defineVariable(CommonSymbols.DeffIdentationSymbol, StringConstants.EmptyString).forceAllSolutions();
    env.defineVariable(CommonSymbols.EvalDepthFirst, new GoSubClosure(0, env, globals)).forceAllSolutions();
    env.defineVariable(CommonSymbols.EvalDepthFirst, new GoSubClosure(1, env, globals)).forceAllSolutions();
    return env.lookupVariable(CommonSymbols.SegmentSymbol).apply(Compound.nil, null, globals);
  }
  public static int Main(string[] args) {
    Compound argumentList = Compound.nil;
    for (int index = 0; index < args.Length; index++) {
      argumentList = new Compound(new StringAtom(args[index]), argumentList);
    }
    argumentList = argumentList.reverse();
    new mainclass().mainmethod(new SegmentAtom(argumentList, Compound.nil));
    return 0;
  }
}
}
