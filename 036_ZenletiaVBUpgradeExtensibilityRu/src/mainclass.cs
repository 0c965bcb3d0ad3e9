/*
 * Turns the process arguments into a Kablok list, then runs a fixed series of setup steps against
 * one shared user environment. Main collects the strings and hands them to mainmethod as a
 * segment. mainmethod creates the Globals and environment once, binds the arguments, runs
 * RunSegmentPipeline, and then defines a series of symbols to FlagFlowable and SymbolBinder
 * instances. It forces each step's solutions before the next step starts.
 */
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.utils;
using Env = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
namespace Zenletia.VBUpgrade.ExtensibilityRules {
[System.Serializable()]
public class mainclass: MainBase {
   /// <summary>
   /// Builds the argument list in command-line order and returns 0 whatever mainmethod yields.
   /// </summary>
   static public int Main(string[] args) {
    Compound list;
    int i;
    list = (Compound)Compound.nil;
    i = 0;
    // Each pass prepends, so the list builds backwards: the args a, b, c become (c b a).
    while (i < args.Length) {
      list = (Compound)(new Compound(new StringAtom(args[i]), list));
      i = i + 1;
    }
    // Reversing turns (c b a) into (a b c); with no arguments the list stays Compound.nil.
    list = list.reverse();
    // The list is wrapped as a SegmentAtom with Compound.nil as its second part, and the Flowable
    // that mainmethod returns is discarded.
    new mainclass().mainmethod(new SegmentAtom(list, Compound.nil));
    return 0;
  }
  public override Flowable mainmethod(SegmentAtom arguments) {
    // globals and env are not declared in this class, so they come from MainBase. Setup runs only
    // while both are null, so a second call on the same instance reuses the environment and keeps
    // the first argument binding.
    if (globals == null && env == null) {
      globals = new Globals();
      globals.reinitializeKablok();
      env = globals.THE_USER_ENVIRONMENT;
      env.addBinding(new Binding(SymbolTableNames.CommandLineArgumentsSymbol, (Flowable)arguments));
    }
    // RunSegmentPipeline runs before the definitions below it, so it cannot rely on them; the
    // SymbolBinder indices 0 to 3 then go to %method, %property, %set-property and
    // change-dims-to-props-with-events, in that order.
    RunSegmentPipeline(env, globals).forceAllSolutions();
    ((Sexp)env.defineVariable(SymbolTableNames.SubDeclMarkerSymbol, (Flowable)new FlagFlowable(3, env, globals))).forceAllSolutions();
    ((Sexp)new StatementSetup(env, globals)).forceAllSolutions();
    ((Sexp)new DefinitionSequence(env, globals)).forceAllSolutions();
    ((Sexp)new RuntimeSetup(env, globals)).forceAllSolutions();
    ((Sexp)env.defineVariable(SymbolTableNames.MethodSymbol, (Flowable)new SymbolBinder(0, env, globals))).forceAllSolutions();
    ((Sexp)env.defineVariable(SymbolTableNames.PropertySymbol, (Flowable)new SymbolBinder(1, env, globals))).forceAllSolutions();
    ((Sexp)env.defineVariable(SymbolTableNames.SetPropertySymbol, (Flowable)new SymbolBinder(2, env, globals))).forceAllSolutions();
    return ((Sexp)env.defineVariable(SymbolTableNames.ChangeDimsToPropsWithEventsSymbol, (Flowable)new SymbolBinder(3, env, globals))).forceAllSolutions();
  }
  /// <summary>
  /// The env and globals parameters shadow the inherited fields, and mainmethod passes those fields
  /// in. The method forces Compound.nil repeatedly, defines *deff-identation* and eval-depth-first,
  /// then applies segment.
  /// </summary>
  public Flowable RunSegmentPipeline(Env env, Globals globals) {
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
    ((Sexp)env.defineVariable(SymbolTableNames.DeffIdentationSymbol, (Flowable)ResourceStrings.EmptyString)).forceAllSolutions();
    ((Sexp)Compound.nil).forceAllSolutions();
    ((Sexp)env.defineVariable(SymbolTableNames.EvalDepthFirstSymbol, (Flowable)new FlagFlowable(0, env, globals))).forceAllSolutions();
    ((Sexp)env.defineVariable(SymbolTableNames.EvalDepthFirstSymbol, (Flowable)new FlagFlowable(1, env, globals))).forceAllSolutions();
    ((Sexp)Compound.nil).forceAllSolutions();
    ((Sexp)Compound.nil).forceAllSolutions();
    ((Sexp)Compound.nil).forceAllSolutions();
    ((Sexp)Compound.nil).forceAllSolutions();
    ((Sexp)Compound.nil).forceAllSolutions();
    ((Sexp)Compound.nil).forceAllSolutions();
    // segment is looked up only at this point and applied to an empty argument list, with null as
    // the middle argument; mainmethod forces the result.
    return env.lookupVariable(SymbolTableNames.SegmentSymbol).apply(Compound.nil, null, globals);
  }
public   mainclass() {
  }
}

}
