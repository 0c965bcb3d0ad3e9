/*
 * Binds rule symbols in the given environment to values and closures and registers two rules with
 * a manager object, forcing each evaluation at once. initialize drives a fixed sequence:
 * BuildRootQuery and its forced result, a startup goal, then definitions and registrations.
 * Everything works through the env and globals passed in.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.symbols;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_EfgbvmuQspqfsuzSvmft_mtq {

[System.Serializable]
public class ScriptLoader : FileBase {
	public ScriptLoader() : base() { }

/// <summary>
/// If any forced step throws, the steps after it do not run and 1 is not returned.
/// </summary>
public int initialize(Environment env, Globals globals)
    {
        // BuildRootQuery only builds the segment call; forcing it here is what evaluates it.
        BuildRootQuery(env, globals).forceAllSolutions();
        ((Sexp)new StartupGoal(env, globals)).forceAllSolutions();
        // The same symbol is defined eight times in a row with different values; each definition
        // is forced before the next starts.
        DefineAndForce(env, RuleSymbols.DefaultPropertyRuleHelperSymbol, (Flowable)new ValueStream(3, env, globals));
        DefineAndForce(env, RuleSymbols.DefaultPropertyRuleHelperSymbol, (Flowable)new RuleClosure(0, env, globals));
        DefineAndForce(env, RuleSymbols.DefaultPropertyRuleHelperSymbol, (Flowable)new RuleClosure(2, env, globals));
        DefineAndForce(env, RuleSymbols.DefaultPropertyRuleHelperSymbol, (Flowable)new RuleClosure(3, env, globals));
        DefineAndForce(env, RuleSymbols.DefaultPropertyRuleHelperSymbol, (Flowable)new RuleClosure2(0, env, globals));
        DefineAndForce(env, RuleSymbols.DefaultPropertyRuleHelperSymbol, (Flowable)new RuleClosure2(1, env, globals));
        DefineAndForce(env, RuleSymbols.DefaultPropertyRuleHelperSymbol, (Flowable)new RuleClosure2(2, env, globals));
        DefineAndForce(env, RuleSymbols.DefaultPropertyRuleHelperSymbol, (Flowable)new RuleClosure2(3, env, globals));
        // Looks up the rules manager, fetches its register method and applies it to the two-item
        // list (message, closure) built with crossCons and ending in nil, with null as the second
        // argument, then forces the result.
        MUtils.the_sexecuting(RuleSymbols.RegisterRuleSymbol, env.lookupVariable(RuleSymbols.SelectiveRulesManagerSymbol))
            .apply(((Sexp)RuleStrings.UseHelperMessage).crossCons(((Sexp)new StreamJoinClosure(0, env, globals)).crossCons((Flowable)Compound.nil)), (Flowable)null, globals)
            .forceAllSolutions();
        DefineAndForce(env, RuleSymbols.AddAttributeToClassSymbol, (Flowable)new StreamJoinClosure(1, env, globals));
        DefineAndForce(env, RuleSymbols.AddAttributeToClassSymbol, (Flowable)new StreamJoinClosure(2, env, globals));
        DefineAndForce(env, RuleSymbols.DefaultPropertyRuleSymbol, (Flowable)new StreamJoinClosure(3, env, globals));
        DefineAndForce(env, RuleSymbols.DefaultPropertyRuleSymbol, (Flowable)new ClauseStream(0, env, globals));
        DefineAndForce(env, RuleSymbols.DefaultPropertyRuleSymbol, (Flowable)new ClauseStream(1, env, globals));
        // Same registration pattern, pairing the default-member message with ClauseStream 2.
        MUtils.the_sexecuting(RuleSymbols.RegisterRuleSymbol, env.lookupVariable(RuleSymbols.SelectiveRulesManagerSymbol))
            .apply(((Sexp)RuleStrings.AddDefaultMemberAttributeMessage).crossCons(((Sexp)new ClauseStream(2, env, globals)).crossCons((Flowable)Compound.nil)), (Flowable)null, globals)
            .forceAllSolutions();
        return 1;
    }

    public Flowable BuildRootQuery(Environment env, Globals globals)
    {
        // Each ForceNil call only evaluates nil the given number of times and binds nothing.
        ForceNil(46);
        DefineAndForce(env, RuleSymbols.DeffIndentationSymbol, (Flowable)RuleStrings.EmptyText);
        ForceNil(1);
        DefineAndForce(env, RuleSymbols.EvalDepthFirstSymbol, (Flowable)new ValueStream(0, env, globals));
        DefineAndForce(env, RuleSymbols.EvalDepthFirstSymbol, (Flowable)new ValueStream(1, env, globals));
        ForceNil(6);
        // Returns the unforced result of applying the function bound to SegmentSymbol to an empty
        // list; the caller must force it.
        return env.lookupVariable(RuleSymbols.SegmentSymbol).apply((Compound)Compound.nil, (Flowable)null, globals);
    }

    /// <summary>
    /// Forcing the returned expression makes the definition run before the caller continues.
    /// </summary>
    private static void DefineAndForce(Environment env, Symbol name, Flowable value)
    {
        ((Sexp)env.defineVariable(name, value)).forceAllSolutions();
    }

    private static void ForceNil(int count)
    {
        // A count of zero or less runs no iterations.
        for (int i = 0; i < count; i++)
        {
            ((Sexp)Compound.nil).forceAllSolutions();
        }
    }

} }
