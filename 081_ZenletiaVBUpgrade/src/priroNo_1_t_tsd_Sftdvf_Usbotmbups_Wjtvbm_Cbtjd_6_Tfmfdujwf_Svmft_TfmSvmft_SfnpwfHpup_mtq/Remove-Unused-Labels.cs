/*
 * Sets up a goto-cleanup rule set inside an interpreter environment. Shared string and integer
 * atoms are held as static fields, and an initializer binds a series of closures to symbols and
 * then registers three named rules. The steps run in a fixed order: base variables first, ending
 * with a call through the value bound to z1166315, then GotoLabelRule and KeywordProperty, then
 * the closure bindings, then the rule registrations. Each step's Flowable has forceAllSolutions
 * called on it before the next step is built. The two helper methods return their last Flowable
 * unforced and leave the forcing to initialize.
 */
using System;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_SfnpwfHpup_mtq
{
/// <summary>
/// Static fields are not written by .NET serialization, so marking this class serializable carries
/// none of the atoms below. They are shared process-wide and, being neither readonly nor const, any
/// code can reassign them.
/// </summary>
[System.Serializable]
public class GotoRuleAtoms
{
/// <summary>
/// This atom and the two on the next lines are the first element of the two-item lists that
/// initialize passes to the rule-registration call, each paired with a closure. Changing the text
/// changes the name the rule is registered under.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RemoveGotoInIfRule = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Remove Goto In If");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GotoToDoWhileRule = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Goto to Do While True");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RemoveUnusedLabelsRule = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Remove Unused Labels");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LetKeywordAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("let");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UnexpectedStructureMessage = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Unexpected structure in remove-unused-labels:");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom DefaultLabelIdAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(215L);
/// <summary>
/// Bound to z1166285 in DefineBaseVariables.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EmptyStringAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("");
/// <summary>
/// Holds a null reference, which is distinct from the Compound.nil object that the code below uses
/// to end lists and calls forceAllSolutions on. Calling a method through this field would throw
/// NullReferenceException.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound NilCompound = null;
public GotoRuleAtoms()
{
}
}
[System.Serializable]
public class GotoCleanupRules : Zenletia.Kablok.Runtime.utils.FileBase
{
/// <summary>
/// Runs the whole setup against env and returns 1 once every step has been forced. The constant
/// result carries no status, so failures surface only as exceptions from the calls inside.
/// </summary>
public int initialize(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
// DefineBaseVariables must come first, and its returned Flowable is forced here rather than inside
// the helper.
DefineBaseVariables(env,globals).forceAllSolutions();
(new GotoLabelRule(env,globals)).forceAllSolutions();
(new KeywordProperty(env,globals)).forceAllSolutions();
// The same symbol z1166345 is bound eight times in a row: QueryClosure 3, then QueryClosure2 0 to
// 3, then RuleMatchClosure 0 to 2. Closures of one type differ only in their first constructor
// argument.
env.defineVariable(RuleSymbols.z1166345, new QueryClosure(3,env,globals)).forceAllSolutions();
env.defineVariable(RuleSymbols.z1166345, new QueryClosure2(0,env,globals)).forceAllSolutions();
env.defineVariable(RuleSymbols.z1166345, new QueryClosure2(1,env,globals)).forceAllSolutions();
env.defineVariable(RuleSymbols.z1166345, new QueryClosure2(2,env,globals)).forceAllSolutions();
env.defineVariable(RuleSymbols.z1166345, new QueryClosure2(3,env,globals)).forceAllSolutions();
env.defineVariable(RuleSymbols.z1166345, new RuleMatchClosure(0,env,globals)).forceAllSolutions();
env.defineVariable(RuleSymbols.z1166345, new RuleMatchClosure(1,env,globals)).forceAllSolutions();
env.defineVariable(RuleSymbols.z1166345, new RuleMatchClosure(2,env,globals)).forceAllSolutions();
// The symbol switches here. z1166527 gets RuleMatchClosure 3 and BranchStream 0 to 2, so
// RuleMatchClosure and BranchStream each move to a new symbol at index 3 rather than staying
// grouped by type.
env.defineVariable(RuleSymbols.z1166527, new RuleMatchClosure(3,env,globals)).forceAllSolutions();
env.defineVariable(RuleSymbols.z1166527, new BranchStream(0,env,globals)).forceAllSolutions();
env.defineVariable(RuleSymbols.z1166527, new BranchStream(1,env,globals)).forceAllSolutions();
env.defineVariable(RuleSymbols.z1166527, new BranchStream(2,env,globals)).forceAllSolutions();
env.defineVariable(RuleSymbols.m166590, new BranchStream(3,env,globals)).forceAllSolutions();
env.defineVariable(RuleSymbols.m166590, new RuleClosure(0,env,globals)).forceAllSolutions();
env.defineVariable(RuleSymbols.m166590, new RuleClosure(1,env,globals)).forceAllSolutions();
// Forces the Flowable that DefineRuleVariables returns, which is the binding of RuleClosure(3).
// RuleClosure(2) was already forced inside the helper.
DefineRuleVariables(env,globals).forceAllSolutions();
// RuleClosure2 indexes 0 and 1 are bound to m166604. Indexes 2 and 3 are bound to no symbol and go
// straight into the rule registrations below.
env.defineVariable(RuleSymbols.m166604, new RuleClosure2(0,env,globals)).forceAllSolutions();
env.defineVariable(RuleSymbols.m166604, new RuleClosure2(1,env,globals)).forceAllSolutions();
// Looks up z1167035, passes it with m167034 to MUtils.the_sexecuting, and applies the result to
// the list built by crossCons. RemoveUnusedLabelsRule consed onto (RuleClosure2(2) . nil) gives a
// two-item list of rule name and closure. The second apply argument is null, not env.
Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(RuleSymbols.m167034, env.lookupVariable(RuleSymbols.z1167035)).apply(GotoRuleAtoms.RemoveUnusedLabelsRule.crossCons(new RuleClosure2(2,env,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).forceAllSolutions();
// Same pattern with the do-while rule name and RuleClosure2(3). The lookup of z1167035 is repeated
// for each registration rather than cached.
Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(RuleSymbols.m167034, env.lookupVariable(RuleSymbols.z1167035)).apply(GotoRuleAtoms.GotoToDoWhileRule.crossCons(new RuleClosure2(3,env,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).forceAllSolutions();
// The third registration pairs the goto-in-if rule name with GotoClosure(0), the only GotoClosure
// created here.
Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(RuleSymbols.m167034, env.lookupVariable(RuleSymbols.z1167035)).apply(GotoRuleAtoms.RemoveGotoInIfRule.crossCons(new GotoClosure(0,env,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).forceAllSolutions();
return 1;
}
/// <summary>
/// Binds RuleClosure 2 and 3 under m166590. It forces the first binding itself and returns the
/// second unforced, so the caller decides when it runs.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineRuleVariables(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
(env.defineVariable(RuleSymbols.m166590, new RuleClosure(2,env,globals))).forceAllSolutions();
return env.defineVariable(RuleSymbols.m166590, new RuleClosure(3,env,globals));
}
public GotoCleanupRules()
{
}
/// <summary>
/// Binds the base symbols and ends by invoking whatever is bound to z1166315, with Compound.nil as
/// the argument list and a null second argument. This method never binds z1166315, so that symbol
/// must already be defined in env before initialize is called.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineBaseVariables(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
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
// z1166285 gets the shared static EmptyStringAtom instance, not a fresh atom, so every environment
// set up here refers to the same object.
env.defineVariable(RuleSymbols.z1166285, GotoRuleAtoms.EmptyStringAtom).forceAllSolutions();
Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
// QueryClosure 0 and 1 both go under z1166287. QueryClosure 3 is bound later in initialize, under
// z1166345.
env.defineVariable(RuleSymbols.z1166287, new QueryClosure(0,env,globals)).forceAllSolutions();
env.defineVariable(RuleSymbols.z1166287, new QueryClosure(1,env,globals)).forceAllSolutions();
Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
// Returned unforced. initialize forces it on its first step, so the call through z1166315 is
// forced only after both QueryClosure bindings above have been forced.
return env.lookupVariable(RuleSymbols.z1166315).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null,globals);
}
}
}
