/*
 * Rewrites the head of the value bound to OldTypeCompleteNameSymbol into an expression built by
 * applying the functions bound to DotSymbol, IdPercentSymbol and ThisSymbol. Evaluate tries a
 * fixed series of matchers in order and takes the first result that is not the empty stream. It
 * adjoins that result's first frame to the environment, then returns the Dot function applied to
 * the arguments chosen for that branch. The keyword branch chains MatchKeyword, which compares
 * against one type-name atom, into ExpandMatches, which keeps the match only when NegateResult
 * lets it through. Argument compounds are built lazily into static cached fields of
 * VbUpgradeNameAtoms, and several branches share the same field.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator.streams;

namespace Zenletia.VBUpgrade.Closures26
{
	public partial class MatchClosure2 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		#region Interface methods -------------------------

/// <summary>
/// Dispatches on exp through the matcher chain. Order matters because the first non-empty result
/// wins, so moving a branch changes the output for a value that several matchers accept. When no
/// matcher succeeds, the final else builds a Controls form from This and the ObjectNameSymbol
/// value, which differs from the first branch's MeName/ControlsName form.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable Evaluate(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
    // Only the head of the bound value is inspected, and every matcher below receives this same
    // exp.
    Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(WellKnownSymbols.OldTypeCompleteNameSymbol).getHead();
    // Holds each matcher's result in turn. It is assigned inside each condition so the winning
    // branch can take its first frame without calling the matcher again.
    Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult = null;
    // Every matcher starts from the empty PairFrame. MatchKeyword hands this frame back unchanged
    // on success, so the keyword branch adds no bindings of its own.
    Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
    // The (Object) casts make this a reference check against the single empty-stream instance
    // rather than a call to any overloaded equality. Any other result, however small, counts as a
    // match and stops the chain.
    if ((Object)(matchresult = EvaluateChainFirst(exp, cframe, env, globals)) != (Object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
    {
        // Adjoins the first frame of the match so that the variables it bound are visible to every
        // lookup that follows, including the lookups of DotSymbol and IdPercentSymbol themselves.
        env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult.getHead());
        // Each cached compound is created on first use and stored in a static field of
        // VbUpgradeNameAtoms. Later evaluations reuse the same one-element list instead of
        // allocating a new one.
        if ((Object)VbUpgradeNameAtoms.CachedCompound59 == null)
        {
            VbUpgradeNameAtoms.CachedCompound59 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VbUpgradeNameAtoms.MeName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
        }
        // CachedCompound58 is also filled by the fallback branch at the end, and whichever branch
        // runs first creates it.
        if ((Object)VbUpgradeNameAtoms.CachedCompound58 == null)
        {
            VbUpgradeNameAtoms.CachedCompound58 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VbUpgradeNameAtoms.ControlsName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
        }
        // The result is Dot applied to two values: IdPercent of the MeName list and IdPercent of
        // the ControlsName list. The nested crossCons calls ending in Compound.nil join them into
        // Dot's argument list. Every apply here passes null as its second argument.
        return env.lookupVariable(WellKnownSymbols.DotSymbol).apply(
            env.lookupVariable(WellKnownSymbols.IdPercentSymbol).apply(VbUpgradeNameAtoms.CachedCompound59, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)
            .crossCons(
                env.lookupVariable(WellKnownSymbols.IdPercentSymbol).apply(VbUpgradeNameAtoms.CachedCompound58, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)
                .crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),
            (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
    }
    else if ((Object)(matchresult = EvaluateChainSecond(exp, cframe, env, globals)) != (Object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
    {
        // Adjoins the frame the same way as the first branch. This must happen before the lookups
        // below, or they would not see this match's bindings.
        env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult.getHead());
        if ((Object)VbUpgradeNameAtoms.CachedCompound57 == null)
        {
            VbUpgradeNameAtoms.CachedCompound57 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VbUpgradeNameAtoms.ItemsName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
        }
        // Builds a nested form. The inner Dot takes This called with an empty list and IdPercent
        // of the ObjectNameSymbol value, and the outer Dot pairs that with IdPercent of the
        // ItemsName list. The ObjectName argument is looked up on every call because it depends on
        // the adjoined environment, so it is not cached.
        return env.lookupVariable(WellKnownSymbols.DotSymbol).apply(
            env.lookupVariable(WellKnownSymbols.DotSymbol).apply(
                env.lookupVariable(WellKnownSymbols.ThisSymbol).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)
                .crossCons(
                    env.lookupVariable(WellKnownSymbols.IdPercentSymbol).apply(env.lookupVariable(WellKnownSymbols.ObjectNameSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)
                    .crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),
                (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)
            .crossCons(
                env.lookupVariable(WellKnownSymbols.IdPercentSymbol).apply(VbUpgradeNameAtoms.CachedCompound57, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)
                .crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),
            (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
    }
    else if ((Object)(matchresult = EvaluateChainSeven(exp, cframe, env, globals)) != (Object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
    {
        // EvaluateChainSeven and EvaluateChainTen in the next branch produce the same
        // DropDownItemsName output, so a change to that output must be made in both.
        env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult.getHead());
        // CachedCompound56 is shared with the EvaluateChainTen branch.
        if ((Object)VbUpgradeNameAtoms.CachedCompound56 == null)
        {
            VbUpgradeNameAtoms.CachedCompound56 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VbUpgradeNameAtoms.DropDownItemsName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
        }
        return env.lookupVariable(WellKnownSymbols.DotSymbol).apply(
            env.lookupVariable(WellKnownSymbols.DotSymbol).apply(
                env.lookupVariable(WellKnownSymbols.ThisSymbol).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)
                .crossCons(
                    env.lookupVariable(WellKnownSymbols.IdPercentSymbol).apply(env.lookupVariable(WellKnownSymbols.ObjectNameSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)
                    .crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),
                (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)
            .crossCons(
                env.lookupVariable(WellKnownSymbols.IdPercentSymbol).apply(VbUpgradeNameAtoms.CachedCompound56, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)
                .crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),
            (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
    }
    else if ((Object)(matchresult = EvaluateChainTen(exp, cframe, env, globals)) != (Object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
    {
        // Same frame step and same output as the EvaluateChainSeven branch. It is reached only
        // when EvaluateChainSeven returned the empty stream.
        env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult.getHead());
        if ((Object)VbUpgradeNameAtoms.CachedCompound56 == null)
        {
            VbUpgradeNameAtoms.CachedCompound56 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VbUpgradeNameAtoms.DropDownItemsName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
        }
        return env.lookupVariable(WellKnownSymbols.DotSymbol).apply(
            env.lookupVariable(WellKnownSymbols.DotSymbol).apply(
                env.lookupVariable(WellKnownSymbols.ThisSymbol).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)
                .crossCons(
                    env.lookupVariable(WellKnownSymbols.IdPercentSymbol).apply(env.lookupVariable(WellKnownSymbols.ObjectNameSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)
                    .crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),
                (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)
            .crossCons(
                env.lookupVariable(WellKnownSymbols.IdPercentSymbol).apply(VbUpgradeNameAtoms.CachedCompound56, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)
                .crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),
            (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
    }
    else if ((Object)(matchresult = EvaluateChainEleven(exp, cframe, env, globals)) != (Object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
    {
        // Produces the Columns form, which the EvaluateChainEntry branch also produces through the
        // shared CachedCompound55.
        env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult.getHead());
        if ((Object)VbUpgradeNameAtoms.CachedCompound55 == null)
        {
            VbUpgradeNameAtoms.CachedCompound55 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VbUpgradeNameAtoms.ColumnsName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
        }
        return env.lookupVariable(WellKnownSymbols.DotSymbol).apply(
            env.lookupVariable(WellKnownSymbols.DotSymbol).apply(
                env.lookupVariable(WellKnownSymbols.ThisSymbol).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)
                .crossCons(
                    env.lookupVariable(WellKnownSymbols.IdPercentSymbol).apply(env.lookupVariable(WellKnownSymbols.ObjectNameSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)
                    .crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),
                (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)
            .crossCons(
                env.lookupVariable(WellKnownSymbols.IdPercentSymbol).apply(VbUpgradeNameAtoms.CachedCompound55, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)
                .crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),
            (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
    }
    else if ((Object)(matchresult = EvaluateChainThirteen(exp, cframe, env, globals)) != (Object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
    {
        // Needs no cached compound. The output is only the inner Dot of This and IdPercent of the
        // ObjectNameSymbol value, with no trailing member name.
        env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult.getHead());
        return env.lookupVariable(WellKnownSymbols.DotSymbol).apply(
            env.lookupVariable(WellKnownSymbols.ThisSymbol).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)
            .crossCons(
                env.lookupVariable(WellKnownSymbols.IdPercentSymbol).apply(env.lookupVariable(WellKnownSymbols.ObjectNameSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)
                .crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),
            (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
    }
    else if ((Object)(matchresult = EvaluateChainEntry(exp, cframe, env, globals).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 21, new Object[] {env, globals}))) != (Object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
    {
        // Here the matcher's stream first goes through flatmap with GenericInternalFunction number
        // 21, which carries env and globals, and the frame comes from the head of the mapped
        // stream. If the mapped stream is empty, the branch is skipped even though
        // EvaluateChainEntry itself matched.
        env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult.getHead());
        // CachedCompound55 may already exist from the EvaluateChainEleven branch, and the null
        // check keeps one shared instance.
        if ((Object)VbUpgradeNameAtoms.CachedCompound55 == null)
        {
            VbUpgradeNameAtoms.CachedCompound55 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VbUpgradeNameAtoms.ColumnsName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
        }
        return env.lookupVariable(WellKnownSymbols.DotSymbol).apply(
            env.lookupVariable(WellKnownSymbols.DotSymbol).apply(
                env.lookupVariable(WellKnownSymbols.ThisSymbol).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)
                .crossCons(
                    env.lookupVariable(WellKnownSymbols.IdPercentSymbol).apply(env.lookupVariable(WellKnownSymbols.ObjectNameSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)
                    .crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),
                (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)
            .crossCons(
                env.lookupVariable(WellKnownSymbols.IdPercentSymbol).apply(VbUpgradeNameAtoms.CachedCompound55, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)
                .crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),
            (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
    }
    else if ((Object)(matchresult = EvaluateChainThirtyEntry(exp, cframe, env, globals).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 34, new Object[] {env, globals}))) != (Object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
    {
        // Works like the EvaluateChainEntry branch, but the stream from EvaluateChainThirtyEntry
        // is flatmapped with GenericInternalFunction number 34 before its head frame is adjoined.
        env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult.getHead());
        // Two compounds are needed here, one for ValueItemsName and one for ValuesName, and each
        // is cached on its own.
        if ((Object)VbUpgradeNameAtoms.CachedCompound54 == null)
        {
            VbUpgradeNameAtoms.CachedCompound54 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VbUpgradeNameAtoms.ValueItemsName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
        }
        if ((Object)VbUpgradeNameAtoms.CachedCompound53 == null)
        {
            VbUpgradeNameAtoms.CachedCompound53 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VbUpgradeNameAtoms.ValuesName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
        }
        // The second argument of the outer Dot is itself a Dot of the IdPercent results for
        // ValueItemsName and ValuesName. This gives three levels of Dot instead of the two in the
        // other member branches.
        return env.lookupVariable(WellKnownSymbols.DotSymbol).apply(
            env.lookupVariable(WellKnownSymbols.DotSymbol).apply(
                env.lookupVariable(WellKnownSymbols.ThisSymbol).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)
                .crossCons(
                    env.lookupVariable(WellKnownSymbols.IdPercentSymbol).apply(env.lookupVariable(WellKnownSymbols.ObjectNameSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)
                    .crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),
                (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)
            .crossCons(
                env.lookupVariable(WellKnownSymbols.DotSymbol).apply(
                    env.lookupVariable(WellKnownSymbols.IdPercentSymbol).apply(VbUpgradeNameAtoms.CachedCompound54, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)
                    .crossCons(
                        env.lookupVariable(WellKnownSymbols.IdPercentSymbol).apply(VbUpgradeNameAtoms.CachedCompound53, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)
                        .crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),
                    (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)
                .crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),
            (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
    }
    else if ((Object)(matchresult = ExpandMatches(MatchKeyword(exp, cframe, env, globals), env, globals)) != (Object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
    {
        // ExpandMatches receives MatchKeyword's result and returns empty when the type name
        // differs or when NegateResult yields FALSE. In that case a matching type name still falls
        // through to the fallback branch.
        env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult.getHead());
        // CachedCompound52 is used only by this branch.
        if ((Object)VbUpgradeNameAtoms.CachedCompound52 == null)
        {
            VbUpgradeNameAtoms.CachedCompound52 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VbUpgradeNameAtoms.TabPagesName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
        }
        // Uses the same nested form as the Items branch, with the TabPagesName list as the final
        // member.
        return env.lookupVariable(WellKnownSymbols.DotSymbol).apply(
            env.lookupVariable(WellKnownSymbols.DotSymbol).apply(
                env.lookupVariable(WellKnownSymbols.ThisSymbol).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)
                .crossCons(
                    env.lookupVariable(WellKnownSymbols.IdPercentSymbol).apply(env.lookupVariable(WellKnownSymbols.ObjectNameSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)
                    .crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),
                (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)
            .crossCons(
                env.lookupVariable(WellKnownSymbols.IdPercentSymbol).apply(VbUpgradeNameAtoms.CachedCompound52, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)
                .crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),
            (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
    }
    else
    {
        // Fallback when every matcher returned the empty stream. It treats PairFrame.nil as the
        // match result and adjoins its head exactly as the matched branches do, so the lookups
        // below run in an environment of the same shape.
        matchresult = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
        env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult.getHead());
        // Shares CachedCompound58 with the first branch, so either branch may be the one that
        // creates it.
        if ((Object)VbUpgradeNameAtoms.CachedCompound58 == null)
        {
            VbUpgradeNameAtoms.CachedCompound58 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VbUpgradeNameAtoms.ControlsName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
        }
        // Builds the nested This/ObjectName form with ControlsName as the final member, unlike the
        // first branch, which pairs MeName with ControlsName directly.
        return env.lookupVariable(WellKnownSymbols.DotSymbol).apply(
            env.lookupVariable(WellKnownSymbols.DotSymbol).apply(
                env.lookupVariable(WellKnownSymbols.ThisSymbol).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)
                .crossCons(
                    env.lookupVariable(WellKnownSymbols.IdPercentSymbol).apply(env.lookupVariable(WellKnownSymbols.ObjectNameSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)
                    .crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),
                (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)
            .crossCons(
                env.lookupVariable(WellKnownSymbols.IdPercentSymbol).apply(VbUpgradeNameAtoms.CachedCompound58, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)
                .crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),
            (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
    }
}
/// <summary>
/// Filters a match stream through the guard in NegateResult, with the guard run in an environment
/// that includes the match. It returns either the empty stream, the untouched match, or a
/// flatmapped stream when the guard yields more than one value.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandMatches(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
    // An empty input returns at once, so NegateResult and its lookups run only after MatchKeyword
    // has succeeded.
    if ((Object)matchresult == (Object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
    {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
    Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
    // The whole match is cast to Frame and adjoined, so the guard's lookups see the match
    // bindings. An empty guard result drops the match.
    if ((Object)(result = NegateResult(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult), globals)) == (Object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
    {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
    else
    {
        // A singleton result is treated as a yes/no decision. Globals.FALSE rejects the match; any
        // other single value keeps the original matchresult rather than the guard's own value.
        if (result.isSingletonStream())
        {
            // Compares by reference against the shared FALSE instance, so only that exact object
            // rejects the match.
            if ((Object)result == (Object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
            {
                // Rejection turns into the empty stream, which Evaluate reads as no match and
                // moves on to the fallback.
                result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else
            {
                // Acceptance returns matchresult, so Evaluate adjoins MatchKeyword's frame, not
                // the guard's TRUE value.
                result = matchresult;
            }
        }
        else
        {
            // A guard result with several elements is flatmapped with GenericInternalFunction
            // number 35, which carries matchresult as its one captured value.
            result = result.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 35, new Object[] {matchresult}));
        }
        return result;
    }
}
/// <summary>
/// Inverts the predicate bound to IsToActiveXSymbol, applied to a one-element list holding the
/// OldTypeSymbol value. Traced: the predicate's head is TRUE, so this returns FALSE, and
/// ExpandMatches turns that into the empty stream. If the head is FALSE, this returns TRUE and the
/// match is kept.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable NegateResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
    // Only the head of the predicate's result is checked, by reference against Globals.FALSE. Any
    // other head, not only TRUE, counts as true and blocks the match.
    if ((env.lookupVariable(WellKnownSymbols.IsToActiveXSymbol).apply(env.lookupVariable(WellKnownSymbols.OldTypeSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).getHead() != (Object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
    {
        // Returning FALSE here is what makes the keyword branch fail for types the predicate
        // accepts.
        return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
    }
    else
    {
        // Returning TRUE lets ExpandMatches keep the original match.
        return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
    }
}
/// <summary>
/// Succeeds only when exp is equalp to the SsActiveTabsTypeName atom. It does no destructuring and
/// adds no bindings.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeyword(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
    if (!exp.equalp(VbUpgradeNameAtoms.SsActiveTabsTypeName))
    {
        // The empty stream signals no match, and ExpandMatches passes it straight through without
        // running the guard.
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
    // Returns the caller's frame unchanged as the match result. Evaluate passes PairFrame.nil, so
    // a successful keyword match carries no new bindings.
    return cframe;
}

		#endregion
	}
}
