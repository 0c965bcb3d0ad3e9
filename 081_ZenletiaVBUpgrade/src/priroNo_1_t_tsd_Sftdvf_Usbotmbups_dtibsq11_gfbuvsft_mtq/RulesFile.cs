/*
 * Fills an evaluator environment with rule bindings. initialize runs DefineHeader first, then
 * binds a long series of ParserSymbols keys to closure and stream objects, each built from a small
 * index together with the shared env and globals. Every call's result is forced with
 * forceAllSolutions straight away, so bindings are made strictly in source order. Several keys are
 * bound more than once in a row, so the order of these statements is part of the behaviour.
 * Segment is read from env and applied rather than defined here, so it must already be bound.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_dtibsq11_gfbuvsft_mtq {
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
/// <summary>
/// Holds no fields; all state lives in the env and globals passed to each method, so the same
/// instance can populate different environments.
/// </summary>
[System.Serializable()]
public class RulesFile : Zenletia.Kablok.Runtime.utils.FileBase {

    /// <summary>
    /// Runs the whole sequence once against env. The only return path yields the constant 1, so the
    /// result says nothing beyond the fact that the calls completed.
    /// </summary>
    public int initialize(Environment env,Globals globals) {
        // DefineHeader comes first so its indentation binding and its two EvalDepthFirst entries
        // exist before any rule below. The Segment result it returns is forced here.
        DefineHeader(env, globals).forceAllSolutions();
        // The keyword symbol is bound to itself first. The two RuleClosure3 entries below bind the
        // same key again, so this line stays ahead of them.
        env.defineVariable(ParserSymbols.InterpolateKeyword, ParserSymbols.InterpolateKeyword).forceAllSolutions();
        env.defineVariable(ParserSymbols.CanInterpolateStrings, new RuleClosure2(3, env, globals)).forceAllSolutions();
        // RuleClosure3 indices 0 to 3 are spread over ConcatKeyword, InterpolateKeyword twice,
        // then VariableList.
        env.defineVariable(ParserSymbols.ConcatKeyword, new RuleClosure3(0, env, globals)).forceAllSolutions();
        env.defineVariable(ParserSymbols.InterpolateKeyword, new RuleClosure3(1, env, globals)).forceAllSolutions();
        env.defineVariable(ParserSymbols.InterpolateKeyword, new RuleClosure3(2, env, globals)).forceAllSolutions();
        env.defineVariable(ParserSymbols.VariableList, new RuleClosure3(3, env, globals)).forceAllSolutions();
        // These three objects take env and globals directly instead of going through
        // defineVariable. They are forced here, after the interpolation and variable-list bindings
        // and before the discard rules.
        new ListSetup(env, globals).forceAllSolutions();
        new StringSetup(env, globals).forceAllSolutions();
        new ExpressionTypeProperty(env, globals).forceAllSolutions();
        env.defineVariable(ParserSymbols.EqualVariableNames, new RuleClosure(0, env, globals)).forceAllSolutions();
        // BannedVariables gets the result of applying the Segment binding to Compound.nil with a
        // null second argument. The lookup result is applied without a check, so Segment must be
        // bound by this point.
        env.defineVariable(ParserSymbols.BannedVariables, env.lookupVariable(ParserSymbols.Segment).apply(Compound.nil, null, globals)).forceAllSolutions();
        // DiscardTry is bound five times in a row: RuleClosure 1 to 3, then QueryClosure 0 and 1.
        // RuleClosure 0 went to EqualVariableNames just above.
        env.defineVariable(ParserSymbols.DiscardTry, new RuleClosure(1, env, globals)).forceAllSolutions();
        env.defineVariable(ParserSymbols.DiscardTry, new RuleClosure(2, env, globals)).forceAllSolutions();
        env.defineVariable(ParserSymbols.DiscardTry, new RuleClosure(3, env, globals)).forceAllSolutions();
        env.defineVariable(ParserSymbols.DiscardTry, new QueryClosure(0, env, globals)).forceAllSolutions();
        env.defineVariable(ParserSymbols.DiscardTry, new QueryClosure(1, env, globals)).forceAllSolutions();
        env.defineVariable(ParserSymbols.DiscardAssigns, new QueryClosure(2, env, globals)).forceAllSolutions();
        env.defineVariable(ParserSymbols.DiscardAssigns, new QueryClosure(3, env, globals)).forceAllSolutions();
        // MatchClosure 0 to 3 alternate over three keys. DiscardVariables takes both index 1 and
        // index 3, around IsValidInitValue.
        env.defineVariable(ParserSymbols.CanDiscard, new MatchClosure(0, env, globals)).forceAllSolutions();
        env.defineVariable(ParserSymbols.DiscardVariables, new MatchClosure(1, env, globals)).forceAllSolutions();
        env.defineVariable(ParserSymbols.IsValidInitValue, new MatchClosure(2, env, globals)).forceAllSolutions();
        env.defineVariable(ParserSymbols.DiscardVariables, new MatchClosure(3, env, globals)).forceAllSolutions();
        // SelectCase takes NumberStream 0 to 2. Index 3 goes to GlobalUsingsEnabled after the
        // usings list.
        env.defineVariable(ParserSymbols.SelectCase, new NumberStream(0, env, globals)).forceAllSolutions();
        env.defineVariable(ParserSymbols.SelectCase, new NumberStream(1, env, globals)).forceAllSolutions();
        env.defineVariable(ParserSymbols.SelectCase, new NumberStream(2, env, globals)).forceAllSolutions();
        // The usings list is built as nested Compound pairs ending in Compound.nil, six namespace
        // entries long. It is cached in UsingsCompoundSlot1 on first use, so later runs reuse the
        // same object instead of rebuilding it. Like BannedVariables, it is passed through
        // Segment.
        env.defineVariable(ParserSymbols.ImplicitGlobalUsings, env.lookupVariable(ParserSymbols.Segment).apply(((UsingDefaultsTable.UsingsCompoundSlot1 != null) ?UsingDefaultsTable.UsingsCompoundSlot1:(UsingDefaultsTable.UsingsCompoundSlot1 = new Compound(UsingDefaultsTable.SystemNamespace, new Compound(UsingDefaultsTable.SystemCollectionsGenericNamespace, new Compound(UsingDefaultsTable.SystemIoNamespace, new Compound(UsingDefaultsTable.SystemLinqNamespace, new Compound(UsingDefaultsTable.SystemThreadingNamespace, new Compound(UsingDefaultsTable.SystemThreadingTasksNamespace, Compound.nil)))))))), null, globals)).forceAllSolutions();
        env.defineVariable(ParserSymbols.GlobalUsingsEnabled, new NumberStream(3, env, globals)).forceAllSolutions();
        // FilterGlobalUsings collects QueryClosure2 0 to 3 plus LogicClosure 0, five bindings in
        // all.
        env.defineVariable(ParserSymbols.FilterGlobalUsings, new QueryClosure2(0, env, globals)).forceAllSolutions();
        env.defineVariable(ParserSymbols.FilterGlobalUsings, new QueryClosure2(1, env, globals)).forceAllSolutions();
        env.defineVariable(ParserSymbols.FilterGlobalUsings, new QueryClosure2(2, env, globals)).forceAllSolutions();
        env.defineVariable(ParserSymbols.FilterGlobalUsings, new QueryClosure2(3, env, globals)).forceAllSolutions();
        env.defineVariable(ParserSymbols.FilterGlobalUsings, new LogicClosure(0, env, globals)).forceAllSolutions();
        // From here, each key takes the remaining indices of one class and then the first of the
        // next. ExtractGlobalUsingsToList gets LogicClosure 2 and 3 and StreamClosure2 0.
        // ExtractGlobalUsings gets StreamClosure2 1 to 3 and PatternMatchClosure 0.
        env.defineVariable(ParserSymbols.SaveGlobalUsingsFile, new LogicClosure(1, env, globals)).forceAllSolutions();
        env.defineVariable(ParserSymbols.ExtractGlobalUsingsToList, new LogicClosure(2, env, globals)).forceAllSolutions();
        env.defineVariable(ParserSymbols.ExtractGlobalUsingsToList, new LogicClosure(3, env, globals)).forceAllSolutions();
        env.defineVariable(ParserSymbols.ExtractGlobalUsingsToList, new StreamClosure2(0, env, globals)).forceAllSolutions();
        env.defineVariable(ParserSymbols.ExtractGlobalUsings, new StreamClosure2(1, env, globals)).forceAllSolutions();
        env.defineVariable(ParserSymbols.ExtractGlobalUsings, new StreamClosure2(2, env, globals)).forceAllSolutions();
        env.defineVariable(ParserSymbols.ExtractGlobalUsings, new StreamClosure2(3, env, globals)).forceAllSolutions();
        env.defineVariable(ParserSymbols.ExtractGlobalUsings, new PatternMatchClosure(0, env, globals)).forceAllSolutions();
        // ConvertToExpressionBodiedMember takes PatternMatchClosure 1 to 3 and MacroStream 0.
        // Property gets MacroStream 1 alone.
        env.defineVariable(ParserSymbols.ConvertToExpressionBodiedMember, new PatternMatchClosure(1, env, globals)).forceAllSolutions();
        env.defineVariable(ParserSymbols.ConvertToExpressionBodiedMember, new PatternMatchClosure(2, env, globals)).forceAllSolutions();
        env.defineVariable(ParserSymbols.ConvertToExpressionBodiedMember, new PatternMatchClosure(3, env, globals)).forceAllSolutions();
        env.defineVariable(ParserSymbols.ConvertToExpressionBodiedMember, new MacroStream(0, env, globals)).forceAllSolutions();
        env.defineVariable(ParserSymbols.Property, new MacroStream(1, env, globals)).forceAllSolutions();
        // CreateNewSeq is the last key and is bound four times: MacroStream 2 and 3, then
        // PatternMatchClosure2 0 and 1.
        env.defineVariable(ParserSymbols.CreateNewSeq, new MacroStream(2, env, globals)).forceAllSolutions();
        env.defineVariable(ParserSymbols.CreateNewSeq, new MacroStream(3, env, globals)).forceAllSolutions();
        env.defineVariable(ParserSymbols.CreateNewSeq, new PatternMatchClosure2(0, env, globals)).forceAllSolutions();
        env.defineVariable(ParserSymbols.CreateNewSeq, new PatternMatchClosure2(1, env, globals)).forceAllSolutions();
        return 1;
    }

    /// <summary>
    /// Defines the header bindings and returns Segment applied to Compound.nil without forcing it.
    /// initialize does the forcing.
    /// </summary>
    public Flowable DefineHeader(Environment env,Globals globals) {
        // Each of these statements forces Compound.nil and defines no variable. They sit in fixed
        // positions around the three real definitions.
        Compound.nil.forceAllSolutions();
        Compound.nil.forceAllSolutions();
        Compound.nil.forceAllSolutions();
        Compound.nil.forceAllSolutions();
        Compound.nil.forceAllSolutions();
        Compound.nil.forceAllSolutions();
        Compound.nil.forceAllSolutions();
        Compound.nil.forceAllSolutions();
        Compound.nil.forceAllSolutions();
        Compound.nil.forceAllSolutions();
        Compound.nil.forceAllSolutions();
        Compound.nil.forceAllSolutions();
        Compound.nil.forceAllSolutions();
        Compound.nil.forceAllSolutions();
        Compound.nil.forceAllSolutions();
        Compound.nil.forceAllSolutions();
        Compound.nil.forceAllSolutions();
        Compound.nil.forceAllSolutions();
        Compound.nil.forceAllSolutions();
        Compound.nil.forceAllSolutions();
        Compound.nil.forceAllSolutions();
        Compound.nil.forceAllSolutions();
        Compound.nil.forceAllSolutions();
        Compound.nil.forceAllSolutions();
        Compound.nil.forceAllSolutions();
        Compound.nil.forceAllSolutions();
        Compound.nil.forceAllSolutions();
        Compound.nil.forceAllSolutions();
        Compound.nil.forceAllSolutions();
        Compound.nil.forceAllSolutions();
        Compound.nil.forceAllSolutions();
        Compound.nil.forceAllSolutions();
        Compound.nil.forceAllSolutions();
        Compound.nil.forceAllSolutions();
        Compound.nil.forceAllSolutions();
        Compound.nil.forceAllSolutions();
        Compound.nil.forceAllSolutions();
        Compound.nil.forceAllSolutions();
        Compound.nil.forceAllSolutions();
        Compound.nil.forceAllSolutions();
        Compound.nil.forceAllSolutions();
        Compound.nil.forceAllSolutions();
        Compound.nil.forceAllSolutions();
        Compound.nil.forceAllSolutions();
        Compound.nil.forceAllSolutions();
        Compound.nil.forceAllSolutions();
        // The indentation key is bound to the shared UsingDefaultsTable.EmptyString field rather
        // than to a newly built value.
        env.defineVariable(ParserSymbols.DeffIdentation, UsingDefaultsTable.EmptyString).forceAllSolutions();
        Compound.nil.forceAllSolutions();
        // EvalDepthFirst is bound twice, with RuleClosure2 0 and then 1. initialize later uses
        // RuleClosure2 3 for CanInterpolateStrings.
        env.defineVariable(ParserSymbols.EvalDepthFirst, new RuleClosure2(0, env, globals)).forceAllSolutions();
        env.defineVariable(ParserSymbols.EvalDepthFirst, new RuleClosure2(1, env, globals)).forceAllSolutions();
        Compound.nil.forceAllSolutions();
        Compound.nil.forceAllSolutions();
        Compound.nil.forceAllSolutions();
        Compound.nil.forceAllSolutions();
        Compound.nil.forceAllSolutions();
        Compound.nil.forceAllSolutions();
        // Segment is looked up at call time, so it must be bound in env before DefineHeader runs.
        // The same lookup is repeated in initialize for BannedVariables and the usings list.
        return env.lookupVariable(ParserSymbols.Segment).apply(Compound.nil, null, globals);
    }
}
}
