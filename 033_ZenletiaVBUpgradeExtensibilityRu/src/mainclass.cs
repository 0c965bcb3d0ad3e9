/*
 * Starts the rule program: Main turns the command-line arguments into a runtime list, wraps it in
 * a SegmentAtom and passes it to mainmethod. mainmethod sets up the runtime globals and user
 * environment, or reuses them when already present, then runs EvaluateProgram and defines a fixed
 * series of symbols in that environment, each bound to an m4, z141, m292, m510 or z1619 object
 * built with an index, env and globals. Every definition is forced with forceAllSolutions before
 * the next line runs. Several symbols are defined more than once, so the order of these lines must
 * be kept.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.VBUpgrade.ExtensibilityRules
{
	/// <summary>
	/// globals and env are used here but declared in MainBase, so they persist on the instance
	/// between calls to mainmethod.
	/// </summary>
	[Serializable]
public class mainclass:MainBase
{
/// <summary>
/// arguments is bound only during first setup, so a second call on the same instance keeps the
/// earlier arguments binding and ignores the new one.
/// </summary>
public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable mainmethod(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom arguments)
{
// Setup runs only when both globals and env are null; if either one is already set, the existing
// pair is reused as it stands, even when the other is null.
if(((globals!=null)||(env!=null)))
{}
else
{
globals = new Zenletia.Kablok.Runtime.evaluator.Globals();
// env is read from globals only after reinitializeKablok has returned.
globals.reinitializeKablok();
env = globals.THE_USER_ENVIRONMENT;
// Uses addBinding rather than defineVariable, and only during first setup.
env.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.CommandLineArgumentsSymbol,arguments));
}
// EvaluateProgram has to come first, because it defines EvalDepthFirstSymbol and
// DeffIdentationSymbol ahead of every definition below; its result is forced here before the next
// line runs.
EvaluateProgram(env,globals).forceAllSolutions();
// KeywordClassSymbol is defined twice in a row, with m4 index 3 and then z141 index 0.
env.defineVariable(RuleSymbols.KeywordClassSymbol,new m4(3,env,globals)).forceAllSolutions();
env.defineVariable(RuleSymbols.KeywordClassSymbol,new z141(0,env,globals)).forceAllSolutions();
env.defineVariable(RuleSymbols.CorrectArgTypesSymbol,new z141(1,env,globals)).forceAllSolutions();
env.defineVariable(RuleSymbols.GetGuidSymbol,new z141(2,env,globals)).forceAllSolutions();
env.defineVariable(RuleSymbols.PackageSymbol,new z141(3,env,globals)).forceAllSolutions();
// ClassSymbol is defined four times in this method (m292 index 0, m510 index 3, z1619 index 0),
// and each definition runs after the one before it.
env.defineVariable(RuleSymbols.ClassSymbol,new m292(0,env,globals)).forceAllSolutions();
// Relies on SegmentSymbol being bound before this line: its procedure is applied to the empty list
// with null as the second argument, and the result is stored once here rather than computed again
// on each lookup.
env.defineVariable(RuleSymbols.TransactionAttrsAndClassesSymbol,env.lookupVariable(RuleSymbols.SegmentSymbol).apply(Compound.nil,null,globals)).forceAllSolutions();
env.defineVariable(RuleSymbols.ResetSpecificExtensionsGlobalVarsSymbol,new m292(1,env,globals)).forceAllSolutions();
env.defineVariable(RuleSymbols.VbClassSymbol,new m292(2,env,globals)).forceAllSolutions();
env.defineVariable(RuleSymbols.ClassNeedsRefactorSymbol,new m292(3,env,globals)).forceAllSolutions();
env.defineVariable(RuleSymbols.GetAttrClassSymbol,new m510(0,env,globals)).forceAllSolutions();
env.defineVariable(RuleSymbols.GetRealClassNameSymbol,new m510(1,env,globals)).forceAllSolutions();
env.defineVariable(RuleSymbols.GetAttrValueSymbol,new m510(2,env,globals)).forceAllSolutions();
env.defineVariable(RuleSymbols.ClassSymbol,new m510(3,env,globals)).forceAllSolutions();
env.defineVariable(RuleSymbols.ClassSymbol,new z1619(0,env,globals)).forceAllSolutions();
// Only the Flowable from this last definition is returned; the results of the earlier definitions
// are forced and dropped.
return env.defineVariable(RuleSymbols.ImplementsMarkerSymbol,new z1619(1,env,globals)).forceAllSolutions();
}
/// <summary>
/// Works on the env and globals it is given, not on the instance fields, although mainmethod passes
/// the same pair.
/// </summary>
public Flowable EvaluateProgram(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Globals globals)
{
Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
// DeffIdentationSymbol starts as the shared static EmptyString atom, not as a new copy.
env.defineVariable(RuleSymbols.DeffIdentationSymbol,ComPlusInteropConstants.EmptyString).forceAllSolutions();
Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
// EvalDepthFirstSymbol is defined twice, with m4 indices 0 and 1, the second after the first.
env.defineVariable(RuleSymbols.EvalDepthFirstSymbol,new m4(0,env,globals)).forceAllSolutions();
env.defineVariable(RuleSymbols.EvalDepthFirstSymbol,new m4(1,env,globals)).forceAllSolutions();
Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
// The application of SegmentSymbol's procedure is returned without forcing it; mainmethod forces
// it.
return env.lookupVariable(RuleSymbols.SegmentSymbol).apply(Compound.nil,null,globals);
}
/// <summary>
/// Always returns 0; the Flowable from mainmethod is dropped, so the exit code does not reflect how
/// evaluation went.
/// </summary>
public static int Main(string[] args)
{
Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound UserInput=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
// Each argument is prepended, so the list ends up reversed: the arguments a, b and c give (c b a).
// With no arguments the list stays Compound.nil.
for(int counter=0;(counter<args.Length);counter++)
{
UserInput=new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(args[counter]),UserInput);
}
// Restores command-line order, turning (c b a) back into (a b c) before the list is wrapped in a
// SegmentAtom with an empty second list.
UserInput=UserInput.reverse();
(new mainclass()).mainmethod(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(UserInput,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
return 0;
}
}
}
