/*
 * Runs one of six rule bodies chosen by closureid in apply. Ids 4, 2, 1 and 0 take one argument,
 * match it against a nested functor shape, bind its parts in fresh frames and return an expression
 * built by applying functions looked up in the environment. Ids 5 and 3 take no arguments and are
 * built inside the id 4 and id 2 results. Steps that may yield several frames continue through
 * flatmap or lazy promises, which re-enter call with an integer label naming the step to resume.
 * Bodies 4, 2 and 1 also test a bound value against a few WebClassNames atoms to pick their
 * output.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
namespace Zenletia.VBUpgrade.Closures8
{
/// <summary>
/// Each instance keeps only its closureid and the environment handed to the base constructor. Every
/// matching step builds new frames and adjoins them to env rather than changing shared state. The
/// only state shared between instances is the set of lazily created one-element lists on
/// WebClassNames.
/// </summary>
[System.Serializable]
public class RuleClosure2 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
{
/// <summary>
/// Arity check for closure id 4. On success it returns a new frame binding z1237703 to the single
/// argument; on any other argument count it returns KStream.theEmptyStream, which apply treats as a
/// mismatch and hands to its fallback.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CreateFirstOperandFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
    Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
    // The negated test reads "exp is not empty and its cdr is empty", so it passes for exactly one
    // element. For example, (x) binds z1237703 = x, while () and (x y) both give the empty stream.
    if (!((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
    {
        cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.z1237703, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
        return cframe;
    }
    else
    {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
}
/// <summary>
/// Entry point for closure id 4 once the argument is bound; it forwards to EvaluateFirstGoal with
/// the same environment and globals.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateAlternative(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
    return EvaluateFirstGoal(env, globals);
}
/// <summary>
/// Matches the bound argument against the shape m237780( z1237707(a, b), z1237775(c...), d... )
/// through MatchFunctorHead. On success, the first matching frame is adjoined and
/// EvaluateRecursiveGoal builds the result. On failure Compound.nil is returned, so apply yields an
/// empty list instead of reaching its own mismatch handling.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFirstGoal(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
    Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = null;
    // getHead takes the first value bound to z1237703, which CreateFirstOperandFrame placed there
    // from the argument list.
    exp = ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.lookupVariable(SymbolRegistry.z1237703).getHead());
    Zenletia.Kablok.Runtime.evaluator.streams.Flowable h = null;
    Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
    // Only the head frame of the match stream is used. Any further frame the stream might hold is
    // never read.
    if (!((h = MatchFunctorHead(exp, cframe, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
    {
        // The adjoined frame carries m237670 = a, m237704 = b, the m237772 segment and the
        // z1237777 segment; every later step reads these through env.
        env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)h.getHead());
        return EvaluateRecursiveGoal(env, globals);
    }
    else
    {
        h = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
        return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
    }
}
/// <summary>
/// Applies the function bound to m238414 to the one-element list (a), where a is the value of
/// m237670. Each result is bound to m238326 before EvaluateNestedGoal runs, so the nested step sees
/// the result under that name.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateRecursiveGoal(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
    // crossCons with Compound.nil wraps the results so that the head of evaled is a list.
    // BindHeadOperand requires that list to hold exactly one element.
    Zenletia.Kablok.Runtime.evaluator.streams.Flowable evaled = env.lookupVariable(SymbolRegistry.m238414).apply(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(SymbolRegistry.m237670).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
    Zenletia.Kablok.Runtime.evaluator.streams.Flowable environments = BindHeadOperand((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)evaled.getHead(), env, globals);
    // An empty binding means the head result did not have the one-element shape. This is reported
    // as an OutOfTheLanguageException carrying LetAtom, not as a failed match returning nil.
    if (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream == environments)
    {
        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException((Flowable)WebClassNames.LetAtom);
    }
    // With a single result the nested goal runs directly on the adjoined env. Otherwise flatmap
    // feeds every element to call with label 19, which repeats the BindHeadOperand binding for
    // that element and runs the nested goal once per result.
    if (evaled.isSingletonStream())
    {
        // The binding of m238326 must be adjoined before EvaluateNestedGoal, because
        // EvaluateNestedClause reads it with lookupVariable.
        return EvaluateNestedGoal(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)environments.getHead()), globals);
    }
    else
    {
        Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction func = new GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this, 19, new object[]{env, globals});
        return evaled.flatmap(func);
    }
}
/// <summary>
/// Pass-through to EvaluateNestedClause. Label 19 in call re-enters here once for each result when
/// m238414 produced several.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateNestedGoal(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
    Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;
    res = EvaluateNestedClause(env, globals);
    return res;
}
/// <summary>
/// Chooses the id 4 output by the value bound to m238326. If that value equals
/// ApplicationStaticObjectsAtom, VariantDictionaryApplicationStaticObjectsAtom,
/// SessionStaticObjectsAtom or VariantDictionarySessionStaticObjectsAtom, it returns the m237724
/// application built below. Any other value is bound to z1238411, and the method returns the same
/// expression that closure id 5 builds.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateNestedClause(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
    Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = null;
    exp = ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.lookupVariable(SymbolRegistry.m238326).getHead());
    Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
    Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
    // InterleaveWithPromise yields the unchanged cframe on a match, so adjoining its head adds
    // PairFrame.nil and no new names. The test serves only as a membership check over the four
    // atoms.
    if (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream != (result = InterleaveWithPromise(exp, cframe, env, globals)))
    {
        env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead());
        // Passes m237724 the list (RemoveAllAtom, X, Y, MinusOneAtom, EmptyStringAtom, closure). X
        // is m237780 applied to z1237707(a, b), then z1237775 applied to the m237772 segment, then
        // the z1237777 segment, with segments passed through crossAppend. Y is z1238427 applied to
        // m238428 of the m238326 value. The new RuleClosure2 with id 5 captures this env, so its
        // deferred body can still read a and the m237772 segment.
        return env.lookupVariable(SymbolRegistry.m237724).apply(WebClassNames.RemoveAllAtom.crossCons(env.lookupVariable(SymbolRegistry.m237780).apply(env.lookupVariable(SymbolRegistry.z1237707).apply(env.lookupVariable(SymbolRegistry.m237670).crossCons(env.lookupVariable(SymbolRegistry.m237704).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolRegistry.z1237775).apply(env.lookupVariable(SymbolRegistry.m237772).crossAppend(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolRegistry.z1237777).crossAppend(Compound.nil))), null, globals).crossCons(env.lookupVariable(SymbolRegistry.z1238427).apply(env.lookupVariable(SymbolRegistry.m238428).apply(env.lookupVariable(SymbolRegistry.m238326).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(WebClassNames.MinusOneAtom.crossCons(WebClassNames.EmptyStringAtom.crossCons(new RuleClosure2(5, env, globals).crossCons(Compound.nil)))))), null, globals);
    }
    else if (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream != (result = AddExpressionBinding(exp, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)))
    {
        // AddExpressionBinding returns the frame built by addBinding, so this branch is the
        // fallback for any value matching none of the four atoms.
        env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead());
        // UnsetCompound05, the one-element list (RemoveAllAtom), is a static shared by every
        // instance and by BuildPairedOperands. It is created by the first call that finds it null
        // and reused afterwards.
        if (WebClassNames.UnsetCompound05 == null)
        {
            WebClassNames.UnsetCompound05 = new Compound(WebClassNames.RemoveAllAtom, Compound.nil);
        }
        // Returns z1237781 applied to two results. The first is m237708 applied to z1237709(a) and
        // m237710(RemoveAllAtom); the second is z1237709 applied to the spliced m237772 segment.
        // This is the same expression as BuildPairedOperands, so the fallback equals what the id 5
        // closure yields for the same bindings.
        return env.lookupVariable(SymbolRegistry.z1237781).apply(env.lookupVariable(SymbolRegistry.m237708).apply(env.lookupVariable(SymbolRegistry.z1237709).apply(env.lookupVariable(SymbolRegistry.m237670).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolRegistry.m237710).apply(WebClassNames.UnsetCompound05, null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolRegistry.z1237709).apply(env.lookupVariable(SymbolRegistry.m237772).crossCons(Compound.nil), null, globals).crossAppend(Compound.nil)), null, globals);
    }
    else
    {
        // Reached only when both alternatives return the empty stream; the exception carries
        // MatchCaseAtom.
        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException((Flowable)WebClassNames.MatchCaseAtom);
    }
}
/// <summary>
/// Catch-all alternative: it runs no test and returns cframe extended with z1238411 bound to the
/// whole value expr.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddExpressionBinding(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
    cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.z1238411, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)expr));
    return cframe;
}
/// <summary>
/// Body of closure id 5, which apply runs only for an empty argument list. It reads a (m237670) and
/// the m237772 segment from the captured environment, so it depends on being created after those
/// bindings were adjoined.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildPairedOperands(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
    if (WebClassNames.UnsetCompound05 == null)
    {
        WebClassNames.UnsetCompound05 = new Compound(WebClassNames.RemoveAllAtom, Compound.nil);
    }
    return env.lookupVariable(SymbolRegistry.z1237781).apply(env.lookupVariable(SymbolRegistry.m237708).apply(env.lookupVariable(SymbolRegistry.z1237709).apply(env.lookupVariable(SymbolRegistry.m237670).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolRegistry.m237710).apply(WebClassNames.UnsetCompound05, null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolRegistry.z1237709).apply(env.lookupVariable(SymbolRegistry.m237772).crossCons(Compound.nil), null, globals).crossAppend(Compound.nil)), null, globals);
}
/// <summary>
/// Tests exp against four atoms. MatchKeywordFourth runs at once, and a GenericPromise with label
/// 18 defers the rest; call then chains MatchKeywordThird, MatchKeywordSecond (label 17) and
/// MatchKeywordFirst (label 16) the same way. Every matcher returns either the empty stream or the
/// unchanged cframe, so the interleaved stream holds cframe when exp equals any of the four atoms.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveWithPromise(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
    // ic keeps the starting frame so the deferred matchers test against the same frame the eager
    // one received.
    Zenletia.Kablok.Runtime.evaluator.environments.Frame ic = cframe;
    Zenletia.Kablok.Runtime.evaluator.streams.Flowable f1 = MatchKeywordFourth(exp, cframe, env, globals);
    Zenletia.Kablok.Runtime.evaluator.streams.Forzable f2 = new GenericPromise((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this, 18, new object[]{exp, ic, env, globals});
    // f2 runs only when interleave needs elements beyond those of f1. So when MatchKeywordFourth
    // already matches, the promised tests may never execute.
    return f1.interleave(f2);
}
/// <summary>
/// Last alternative of the id 4 chain, reached through label 16. It succeeds with cframe unchanged
/// when exp is equalp to VariantDictionarySessionStaticObjectsAtom, and otherwise returns the empty
/// stream.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeywordFirst(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
    if (!exp.equalp(WebClassNames.VariantDictionarySessionStaticObjectsAtom))
    {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
    return cframe;
}
/// <summary>
/// Third alternative of the id 4 chain, reached through label 17: it matches
/// SessionStaticObjectsAtom and adds no bindings.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeywordSecond(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
    if (!exp.equalp(WebClassNames.SessionStaticObjectsAtom))
    {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
    return cframe;
}
/// <summary>
/// Second alternative of the id 4 chain, reached through label 18: it matches
/// VariantDictionaryApplicationStaticObjectsAtom.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeywordThird(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
    if (!exp.equalp(WebClassNames.VariantDictionaryApplicationStaticObjectsAtom))
    {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
    return cframe;
}
/// <summary>
/// First alternative of the id 4 chain, tested eagerly by InterleaveWithPromise: it matches
/// ApplicationStaticObjectsAtom.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeywordFourth(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
    if (!exp.equalp(WebClassNames.ApplicationStaticObjectsAtom))
    {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
    return cframe;
}
/// <summary>
/// Binds m238326 to the sole element of a one-element list, following the same rule as
/// CreateFirstOperandFrame. Any other list yields the empty stream, which EvaluateRecursiveGoal
/// turns into an exception. Label 19 also calls this once per result.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindHeadOperand(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
    Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
    if (!((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
    {
        cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.m238326, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
        return cframe;
    }
    else
    {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
}
/// <summary>
/// wfeFunctorCheckExpression returns null when exp fails the check against m237780, and null
/// becomes the empty stream. On success the result is cast to Compound, and its operands (the cdr)
/// go to FlatmapTailOperands, which matches them left to right.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
    exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolRegistry.m237780);
    if (exp != null)
    {
        return FlatmapTailOperands(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
    }
    else
    {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
}
/// <summary>
/// Matches the first operand as a z1237707 pair, then flatmaps each resulting frame through label
/// 15. That label hands the remaining operands and the frame to FlatmapTailGoals. An empty operand
/// list fails, so the pair must be present.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FlatmapTailOperands(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
    if ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
    {
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable evaled = MatchPairFunctor(exp.car, cframe, env, globals);
        // state captures exp.cdr, env and globals; the frame arrives later as arg, once for each
        // frame of the first match.
        Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction func = new GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this, 15, new object[]{exp.cdr, env, globals});
        return evaled.flatmap(func);
    }
    else
    {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
}
/// <summary>
/// Second step of the id 4 operand match. The next operand must be a z1237775 form whose own
/// operands are bound as a segment. Each frame then flows through label 14 to BindSegmentOperands
/// with the operands still left. If nothing follows the pair, the match fails.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FlatmapTailGoals(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
    if ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
    {
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable aux = MatchSegmentFunctor(exp.car, cframe, env, globals);
        Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction func = new GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this, 14, new object[]{exp.cdr, env, globals});
        return aux.flatmap(func);
    }
    else
    {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
}
/// <summary>
/// Binds whatever operands remain, possibly none, by forwarding exp as both the list and iseg.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentOperands(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
    return BindSegmentWithTail(exp, exp, cframe, env, globals);
}
/// <summary>
/// Wraps exp in a SegmentAtom that runs from exp to Compound.nil and binds it to z1237777. It
/// cannot fail, so trailing operands never reject a match. For example, remaining operands (d e)
/// give a segment spanning d and e, and none give a segment over the empty list.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentWithTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
    return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.z1237777, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
}
/// <summary>
/// Requires the operand to pass the z1237775 functor check. Its own operands are then bound as a
/// segment by BindSegmentClauses.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
    exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolRegistry.z1237775);
    if (exp != null)
    {
        return BindSegmentClauses(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
    }
    else
    {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
}
/// <summary>
/// Forwards to BindSegmentAtom with exp as both the list and iseg.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentClauses(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
    return BindSegmentAtom(exp, exp, cframe, env, globals);
}
/// <summary>
/// Binds all operands of the z1237775 form, any number including zero, as one SegmentAtom to
/// m237772; it never returns the empty stream.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentAtom(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
    return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.m237772, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
}
/// <summary>
/// First-operand check for id 4: the operand must pass the z1237707 functor check and then carry
/// exactly two operands.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPairFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
    exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolRegistry.z1237707);
    if (exp != null)
    {
        return BindPairOperands(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
    }
    else
    {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
}
/// <summary>
/// Accepts only a list of length two. For (p q) it binds m237670 = p and m237704 = q; for (p) or (p
/// q r) it returns the empty stream, which leaves the flatmap in FlatmapTailOperands no frame to
/// continue with.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPairOperands(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
    if (exp.Length() == 2)
    {
        cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.m237670, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
        exp = exp.cdr;
        cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.m237704, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
        exp = exp.cdr;
        return cframe;
    }
    else
    {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
}
/// <summary>
/// Arity check for closure id 2, using the same rule as CreateFirstOperandFrame: exactly one
/// argument, bound to z1237703.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
    Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
    if (!((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
    {
        cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.z1237703, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
        return cframe;
    }
    else
    {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
}
/// <summary>
/// Entry point for closure id 2; it forwards to EvaluateDirectClause.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateDirectGoal(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
    return EvaluateDirectClause(env, globals);
}
/// <summary>
/// Matches the argument against m237780( z1237707(a, b), z1237775(c), d... ) through
/// MatchFunctorAlt. Unlike the id 4 shape, the z1237775 form must hold exactly one operand, bound
/// to z1238477, and the trailing operands are bound to m237934. A failed match returns
/// Compound.nil.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateDirectClause(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
    Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = null;
    exp = ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.lookupVariable(SymbolRegistry.z1237703).getHead());
    Zenletia.Kablok.Runtime.evaluator.streams.Flowable h = null;
    Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
    if (!((h = MatchFunctorAlt(exp, cframe, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
    {
        env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)h.getHead());
        // The adjoined frame supplies m237670, m237704, z1238477 and m237934 to EvaluateAssertion
        // and everything it calls.
        return EvaluateAssertion(env, globals);
    }
    else
    {
        h = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
        return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
    }
}
/// <summary>
/// Uses the same binding step as EvaluateRecursiveGoal. Results of m238414 applied to (a) are bound
/// to m238326, directly for a single result or per element through label 13. A head of the wrong
/// shape raises OutOfTheLanguageException with LetAtom.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateAssertion(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
    Zenletia.Kablok.Runtime.evaluator.streams.Flowable evaled = env.lookupVariable(SymbolRegistry.m238414).apply(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(SymbolRegistry.m237670).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
    Zenletia.Kablok.Runtime.evaluator.streams.Flowable environments = BindHeadOperandAlt((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)evaled.getHead(), env, globals);
    if (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream == environments)
    {
        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException((Flowable)WebClassNames.LetAtom);
    }
    if (evaled.isSingletonStream())
    {
        // The single-result path skips flatmap and continues with the adjoined m238326 binding.
        return EvaluateAssertionTail(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)environments.getHead()), globals);
    }
    else
    {
        Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction func = new GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this, 13, new object[]{env, globals});
        return evaled.flatmap(func);
    }
}
/// <summary>
/// Pass-through to EvaluateAssertionClauses; label 13 re-enters here once per result.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateAssertionTail(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
    Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;
    res = EvaluateAssertionClauses(env, globals);
    return res;
}
/// <summary>
/// Makes a three-way choice on the m238326 value for closure id 2. Any of the four static-objects
/// atoms yields the m237724 expression. SessionContentsAtom or VariantDictionarySessionContentsAtom
/// runs ForceAllSolutionsTail. Any other value is bound to z1238411 and runs
/// ForceAllSolutionsBranch.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateAssertionClauses(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
    Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = null;
    exp = ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.lookupVariable(SymbolRegistry.m238326).getHead());
    Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
    Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
    // InterleaveDisjunction tests the same four atoms as the id 4 chain, with the second and third
    // swapped. Every matcher returns the unchanged cframe, so the order does not change which
    // branch is taken.
    if (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream != (result = InterleaveDisjunction(exp, cframe, env, globals)))
    {
        env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead());
        // Has the same layout as the id 4 expression and differs in four places: the first
        // argument is KeyAtom, z1237775 gets the single z1238477 value instead of a segment, the
        // trailing segment is m237934, and the deferred closure has id 3.
        return env.lookupVariable(SymbolRegistry.m237724).apply(WebClassNames.KeyAtom.crossCons(env.lookupVariable(SymbolRegistry.m237780).apply(env.lookupVariable(SymbolRegistry.z1237707).apply(env.lookupVariable(SymbolRegistry.m237670).crossCons(env.lookupVariable(SymbolRegistry.m237704).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolRegistry.z1237775).apply(env.lookupVariable(SymbolRegistry.z1238477).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolRegistry.m237934).crossAppend(Compound.nil))), null, globals).crossCons(env.lookupVariable(SymbolRegistry.z1238427).apply(env.lookupVariable(SymbolRegistry.m238428).apply(env.lookupVariable(SymbolRegistry.m238326).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(WebClassNames.MinusOneAtom.crossCons(WebClassNames.EmptyStringAtom.crossCons(new RuleClosure2(3, env, globals).crossCons(Compound.nil)))))), null, globals);
    }
    else if (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream != (result = InterleaveSecondary(exp, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)))
    {
        // The secondary match adds no names, so ForceAllSolutionsTail reads the same bindings that
        // the id 2 match produced.
        env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead());
        return ForceAllSolutionsTail(env, globals);
    }
    else if (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream != (result = AddTailBinding(exp, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)))
    {
        // AddTailBinding returns an extended frame with no test, which makes this the path for
        // values outside all six atoms.
        env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead());
        return ForceAllSolutionsBranch(env, globals);
    }
    else
    {
        // Reached only if AddTailBinding returned the empty stream; the exception carries
        // MatchCaseAtom.
        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException((Flowable)WebClassNames.MatchCaseAtom);
    }
}
/// <summary>
/// Runs three calls for their effects, forcing every solution of each and discarding the values.
/// The calls are m237730 on z1238427 of m238428 of the m238326 value, then m237880 on (z1238429,
/// KeyAtom), then m237730 on (EmptyStringAtom). Only after these finish is the returned expression
/// built, so their effects always come first.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ForceAllSolutionsBranch(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
    env.lookupVariable(SymbolRegistry.m237730).apply(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(SymbolRegistry.z1238427).apply(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(SymbolRegistry.m238428).apply(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(SymbolRegistry.m238326).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).forceAllSolutions();
    env.lookupVariable(SymbolRegistry.m237880).apply(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(SymbolRegistry.z1238429).crossCons(WebClassNames.KeyAtom.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).forceAllSolutions();
    // UnsetCompound51 holds the one-element list (EmptyStringAtom). It is shared with
    // ForceAllSolutionsTail, EvaluateNegatedRest and EvaluateGuardTail and is built once.
    if (WebClassNames.UnsetCompound51 == null)
    {
        WebClassNames.UnsetCompound51 = new Compound(WebClassNames.EmptyStringAtom, Compound.nil);
    }
    ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(SymbolRegistry.m237730).apply(WebClassNames.UnsetCompound51, null, globals)).forceAllSolutions();
    if (WebClassNames.UnsetCompound09 == null)
    {
        WebClassNames.UnsetCompound09 = new Compound(WebClassNames.GetKeyAtom, Compound.nil);
    }
    // Returns z1237781 applied to m237708(z1237709(a), m237710(GetKeyAtom)) and to z1237709 of the
    // z1238477 value.
    return env.lookupVariable(SymbolRegistry.z1237781).apply(env.lookupVariable(SymbolRegistry.m237708).apply(env.lookupVariable(SymbolRegistry.z1237709).apply(env.lookupVariable(SymbolRegistry.m237670).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolRegistry.m237710).apply(WebClassNames.UnsetCompound09, null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolRegistry.z1237709).apply(env.lookupVariable(SymbolRegistry.z1238477).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);
}
/// <summary>
/// Catch-all for EvaluateAssertionClauses: it binds z1238411 to expr in cframe and returns the
/// frame without any test.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddTailBinding(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
    cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.z1238411, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)expr));
    return cframe;
}
/// <summary>
/// Forces the same three calls as ForceAllSolutionsBranch, in the same order; only the returned
/// expression differs.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ForceAllSolutionsTail(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
    env.lookupVariable(SymbolRegistry.m237730).apply(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(SymbolRegistry.z1238427).apply(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(SymbolRegistry.m238428).apply(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(SymbolRegistry.m238326).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).forceAllSolutions();
    env.lookupVariable(SymbolRegistry.m237880).apply(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(SymbolRegistry.z1238429).crossCons(WebClassNames.KeyAtom.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).forceAllSolutions();
    if (WebClassNames.UnsetCompound51 == null)
    {
        WebClassNames.UnsetCompound51 = new Compound(WebClassNames.EmptyStringAtom, Compound.nil);
    }
    ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(SymbolRegistry.m237730).apply(WebClassNames.UnsetCompound51, null, globals)).forceAllSolutions();
    // UnsetCompound07 holds (KeysAtom) and UnsetCompound06 holds (GetAtom); each is built on first
    // use and then reused by every instance.
    if (WebClassNames.UnsetCompound07 == null)
    {
        WebClassNames.UnsetCompound07 = new Compound(WebClassNames.KeysAtom, Compound.nil);
    }
    if (WebClassNames.UnsetCompound06 == null)
    {
        WebClassNames.UnsetCompound06 = new Compound(WebClassNames.GetAtom, Compound.nil);
    }
    // Nests two m237708 steps. The first combines z1237709(a) with m237710(KeysAtom), and the
    // second combines that result with m237710(GetAtom). z1237781 is applied to this and to
    // z1237709 of the z1238477 value. ForceAllSolutionsBranch uses a single step with GetKeyAtom
    // instead.
    return env.lookupVariable(SymbolRegistry.z1237781).apply(env.lookupVariable(SymbolRegistry.m237708).apply(env.lookupVariable(SymbolRegistry.m237708).apply(env.lookupVariable(SymbolRegistry.z1237709).apply(env.lookupVariable(SymbolRegistry.m237670).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolRegistry.m237710).apply(WebClassNames.UnsetCompound07, null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolRegistry.m237710).apply(WebClassNames.UnsetCompound06, null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolRegistry.z1237709).apply(env.lookupVariable(SymbolRegistry.z1238477).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);
}
/// <summary>
/// Two-atom test: MatchKeywordSixth checks SessionContentsAtom at once, and label 12 defers
/// MatchKeywordFifth for VariantDictionarySessionContentsAtom.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveSecondary(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
    Zenletia.Kablok.Runtime.evaluator.environments.Frame ic = cframe;
    Zenletia.Kablok.Runtime.evaluator.streams.Flowable f1 = MatchKeywordSixth(exp, cframe, env, globals);
    Zenletia.Kablok.Runtime.evaluator.streams.Forzable f2 = new GenericPromise((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this, 12, new object[]{exp, ic, env, globals});
    return f1.interleave(f2);
}
/// <summary>
/// Deferred alternative of InterleaveSecondary, reached through label 12; on a match it returns
/// cframe unchanged.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeywordFifth(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
    if (!exp.equalp(WebClassNames.VariantDictionarySessionContentsAtom))
    {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
    return cframe;
}
/// <summary>
/// Eager alternative of InterleaveSecondary; on a match it returns cframe unchanged.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeywordSixth(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
    if (!exp.equalp(WebClassNames.SessionContentsAtom))
    {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
    return cframe;
}
/// <summary>
/// Body of closure id 3, which is created inside the id 2 expression and which apply runs only with
/// no arguments. It reads a and the z1238477 value from the captured environment. It returns
/// z1237781 applied to m237708(z1237709(a), m237710(KeyAtom)) and to z1237709 of that value.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildDisjunctiveGoal(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
    // UnsetCompound08 is the shared one-element list (KeyAtom), built on first use.
    if (WebClassNames.UnsetCompound08 == null)
    {
        WebClassNames.UnsetCompound08 = new Compound(WebClassNames.KeyAtom, Compound.nil);
    }
    return env.lookupVariable(SymbolRegistry.z1237781).apply(env.lookupVariable(SymbolRegistry.m237708).apply(env.lookupVariable(SymbolRegistry.z1237709).apply(env.lookupVariable(SymbolRegistry.m237670).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolRegistry.m237710).apply(WebClassNames.UnsetCompound08, null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolRegistry.z1237709).apply(env.lookupVariable(SymbolRegistry.z1238477).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);
}
/// <summary>
/// Four-atom chain for closure id 2. MatchKeywordTenth runs at once, then labels 11, 10 and 9 defer
/// MatchKeywordNinth, MatchKeywordEighth and MatchKeywordSeventh; each label pairs its own test
/// with a promise for the next.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveDisjunction(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
    Zenletia.Kablok.Runtime.evaluator.environments.Frame ic = cframe;
    Zenletia.Kablok.Runtime.evaluator.streams.Flowable f1 = MatchKeywordTenth(exp, cframe, env, globals);
    Zenletia.Kablok.Runtime.evaluator.streams.Forzable f2 = new GenericPromise((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this, 11, new object[]{exp, ic, env, globals});
    return f1.interleave(f2);
}
/// <summary>
/// Last alternative of the id 2 chain, reached through label 9: it matches
/// VariantDictionarySessionStaticObjectsAtom.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeywordSeventh(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
    if (!exp.equalp(WebClassNames.VariantDictionarySessionStaticObjectsAtom))
    {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
    return cframe;
}
/// <summary>
/// Third alternative of the id 2 chain, reached through label 10: it matches
/// VariantDictionaryApplicationStaticObjectsAtom.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeywordEighth(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
    if (!exp.equalp(WebClassNames.VariantDictionaryApplicationStaticObjectsAtom))
    {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
    return cframe;
}
/// <summary>
/// Second alternative of the id 2 chain, reached through label 11: it matches
/// SessionStaticObjectsAtom.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeywordNinth(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
    if (!exp.equalp(WebClassNames.SessionStaticObjectsAtom))
    {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
    return cframe;
}
/// <summary>
/// First, eager alternative of the id 2 chain: it matches ApplicationStaticObjectsAtom.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeywordTenth(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
    if (!exp.equalp(WebClassNames.ApplicationStaticObjectsAtom))
    {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
    return cframe;
}
/// <summary>
/// One-element check that binds m238326 for EvaluateAssertion and for label 13; any other list
/// length yields the empty stream.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindHeadOperandAlt(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
    Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
    if (!((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
    {
        cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.m238326, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
        return cframe;
    }
    else
    {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
}
/// <summary>
/// Functor check on m237780 for closure id 2. On success its operands go to FlatmapAltClauses; null
/// from the check becomes the empty stream.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorAlt(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
    exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolRegistry.m237780);
    if (exp != null)
    {
        return FlatmapAltClauses(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
    }
    else
    {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
}
/// <summary>
/// Matches the first operand as a z1237707 pair and flatmaps each frame through label 8 into
/// FlatmapGoalTail with the remaining operands. An empty operand list fails.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FlatmapAltClauses(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
    if ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
    {
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable evaled = MatchPairFunctorAlt(exp.car, cframe, env, globals);
        Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction func = new GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this, 8, new object[]{exp.cdr, env, globals});
        return evaled.flatmap(func);
    }
    else
    {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
}
/// <summary>
/// Matches the next operand as a z1237775 form holding one value. Label 7 then binds whatever
/// operands remain through BindSegmentAlt. If nothing follows the pair, the match fails.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FlatmapGoalTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
    if ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
    {
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable evaled = MatchSegmentFunctorAlt(exp.car, cframe, env, globals);
        Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction func = new GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this, 7, new object[]{exp.cdr, env, globals});
        return evaled.flatmap(func);
    }
    else
    {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
}
/// <summary>
/// Forwards to BindSegmentAltAtom with exp as both the list and iseg.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentAlt(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
    return BindSegmentAltAtom(exp, exp, cframe, env, globals);
}
/// <summary>
/// Binds the remaining operands, possibly none, as a SegmentAtom from exp to Compound.nil under
/// m237934; it never fails.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentAltAtom(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
    return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.m237934, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
}
/// <summary>
/// Requires a z1237775 form. Unlike MatchSegmentFunctor, it passes the operands to BindAltSingle,
/// which insists on exactly one.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentFunctorAlt(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
    exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolRegistry.z1237775);
    if (exp != null)
    {
        return BindAltSingle(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
    }
    else
    {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
}
/// <summary>
/// For (c) it binds z1238477 = c. For () or (c e) it returns the empty stream, which drops that
/// frame from the id 2 match.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindAltSingle(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
    if (!((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
    {
        cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.z1238477, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
        return cframe;
    }
    else
    {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
}
/// <summary>
/// z1237707 functor check for the first id 2 operand; its operands must number exactly two.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPairFunctorAlt(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
    exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolRegistry.z1237707);
    if (exp != null)
    {
        return BindPairOperandsAlt(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
    }
    else
    {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
}
/// <summary>
/// Follows the same two-operand rule as BindPairOperands: m237670 gets the first operand and
/// m237704 the second, and any other length fails.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPairOperandsAlt(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
    if (exp.Length() == 2)
    {
        cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.m237670, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
        exp = exp.cdr;
        cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.m237704, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
        exp = exp.cdr;
        return cframe;
    }
    else
    {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
}
/// <summary>
/// Arity check for closure id 1: exactly one argument, bound to z1237703.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindHeadAlt(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
    Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
    if (!((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
    {
        cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.z1237703, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
        return cframe;
    }
    else
    {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
}
/// <summary>
/// Entry point for closure id 1; it forwards to EvaluateNegatedClause.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateNegatedGoal(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
    return EvaluateNegatedClause(env, globals);
}
/// <summary>
/// Matches the argument against z1237719( m237780( z1237707(a, b), z1237775(c) ), e ) through
/// MatchNegatedFunctor. This binds a to m237670, b to m237704, c to m237876 and e to z1238281. On
/// success EvaluateNegatedBody builds the result; otherwise Compound.nil is returned.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateNegatedClause(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
    Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = null;
    exp = ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.lookupVariable(SymbolRegistry.z1237703).getHead());
    Zenletia.Kablok.Runtime.evaluator.streams.Flowable h = null;
    Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
    if (!((h = MatchNegatedFunctor(exp, cframe, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
    {
        env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)h.getHead());
        return EvaluateNegatedBody(env, globals);
    }
    else
    {
        h = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
        return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
    }
}
/// <summary>
/// Forces ForceNegatedSolutions first for its effects and discards its values. It then returns
/// m237882 applied to z1237781(m237708(z1237709(a), m237710(ItemAtom)), z1237709(c)) and to
/// z1237709(e). The returned expression reads only names bound by the match, not m238326.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateNegatedBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
    ForceNegatedSolutions(env, globals).forceAllSolutions();
    if (WebClassNames.UnsetCompound13 == null)
    {
        // UnsetCompound13 is the shared one-element list (ItemAtom), built on first use.
        WebClassNames.UnsetCompound13 = new Compound(WebClassNames.ItemAtom, Compound.nil);
    }
    return env.lookupVariable(SymbolRegistry.m237882).apply(env.lookupVariable(SymbolRegistry.z1237781).apply(env.lookupVariable(SymbolRegistry.m237708).apply(env.lookupVariable(SymbolRegistry.z1237709).apply(env.lookupVariable(SymbolRegistry.m237670).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolRegistry.m237710).apply(WebClassNames.UnsetCompound13, null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolRegistry.z1237709).apply(env.lookupVariable(SymbolRegistry.m237876).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolRegistry.z1237709).apply(env.lookupVariable(SymbolRegistry.z1238281).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);
}
/// <summary>
/// Binding step of the same form as EvaluateRecursiveGoal. Results of m238414 on (a) are bound to
/// m238326 and passed to EvaluateNegatedTail, directly or per element through label 6. Its caller
/// forces the returned stream, so every result is processed before the result expression is built.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ForceNegatedSolutions(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
    Zenletia.Kablok.Runtime.evaluator.streams.Flowable evaled = env.lookupVariable(SymbolRegistry.m238414).apply(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(SymbolRegistry.m237670).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
    Zenletia.Kablok.Runtime.evaluator.streams.Flowable environments = BindNegatedHead((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)evaled.getHead(), env, globals);
    if (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream == environments)
    {
        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException((Flowable)WebClassNames.LetAtom);
    }
    if (evaled.isSingletonStream())
    {
        return EvaluateNegatedTail(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)environments.getHead()), globals);
    }
    else
    {
        Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction func = new GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this, 6, new object[]{env, globals});
        return evaled.flatmap(func);
    }
}
/// <summary>
/// Pass-through to EvaluateNegatedAlt; label 6 re-enters here once per result.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateNegatedTail(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
    Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;
    res = EvaluateNegatedAlt(env, globals);
    return res;
}
/// <summary>
/// If the m238326 value equals ApplicationContentsAtom, VariantDictionaryApplicationContentsAtom,
/// SessionContentsAtom or VariantDictionarySessionContentsAtom, nothing runs and Compound.nil is
/// returned. Any other value is bound to z1238411, and EvaluateNegatedRest performs its calls.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateNegatedAlt(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
    Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = null;
    exp = ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.lookupVariable(SymbolRegistry.m238326).getHead());
    Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
    Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
    if (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream != (result = InterleaveNegated(exp, cframe, env, globals)))
    {
        // The match frame is not adjoined here because nothing on this path reads the environment
        // afterwards.
        return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
    }
    else if (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream != (result = AddNegatedBinding(exp, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)))
    {
        // AddNegatedBinding returns an extended frame with no test, so this is the path for every
        // value outside the four atoms.
        env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead());
        return EvaluateNegatedRest(env, globals);
    }
    else
    {
        // Reached only if AddNegatedBinding returned the empty stream; the exception carries
        // MatchCaseAtom.
        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException((Flowable)WebClassNames.MatchCaseAtom);
    }
}
/// <summary>
/// Forces m237730 on z1238427 of m238428 of the m238326 value, then m237880 on (z1237881,
/// ItemAtom). Unlike the other forced sequences, the second call uses z1237881 with ItemAtom
/// instead of z1238429 with KeyAtom. The third call is returned unforced, and the forceAllSolutions
/// in EvaluateNegatedBody forces it.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateNegatedRest(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
    env.lookupVariable(SymbolRegistry.m237730).apply(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(SymbolRegistry.z1238427).apply(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(SymbolRegistry.m238428).apply(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(SymbolRegistry.m238326).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).forceAllSolutions();
    env.lookupVariable(SymbolRegistry.m237880).apply(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(SymbolRegistry.z1237881).crossCons(WebClassNames.ItemAtom.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).forceAllSolutions();
    if (WebClassNames.UnsetCompound51 == null)
    {
        WebClassNames.UnsetCompound51 = new Compound(WebClassNames.EmptyStringAtom, Compound.nil);
    }
    return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(SymbolRegistry.m237730).apply(WebClassNames.UnsetCompound51, null, globals));
}
/// <summary>
/// Catch-all for EvaluateNegatedAlt: it binds z1238411 to expr in cframe with no test.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddNegatedBinding(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
    cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.z1238411, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)expr));
    return cframe;
}
/// <summary>
/// Four-atom chain for closure id 1. MatchKeywordFourteenth runs at once, then labels 5, 4 and 3
/// defer MatchKeywordThirteenth, MatchKeywordTwelfth and MatchKeywordEleventh.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveNegated(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
    Zenletia.Kablok.Runtime.evaluator.environments.Frame ic = cframe;
    Zenletia.Kablok.Runtime.evaluator.streams.Flowable f1 = MatchKeywordFourteenth(exp, cframe, env, globals);
    Zenletia.Kablok.Runtime.evaluator.streams.Forzable f2 = new GenericPromise((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this, 5, new object[]{exp, ic, env, globals});
    return f1.interleave(f2);
}
/// <summary>
/// Last alternative of the id 1 chain, reached through label 3: it matches
/// VariantDictionarySessionContentsAtom.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeywordEleventh(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
    if (!exp.equalp(WebClassNames.VariantDictionarySessionContentsAtom))
    {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
    return cframe;
}
/// <summary>
/// Third alternative of the id 1 chain, reached through label 4: it matches SessionContentsAtom.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeywordTwelfth(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
    if (!exp.equalp(WebClassNames.SessionContentsAtom))
    {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
    return cframe;
}
/// <summary>
/// Second alternative of the id 1 chain, reached through label 5: it matches
/// VariantDictionaryApplicationContentsAtom.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeywordThirteenth(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
    if (!exp.equalp(WebClassNames.VariantDictionaryApplicationContentsAtom))
    {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
    return cframe;
}
/// <summary>
/// First, eager alternative of the id 1 chain: it matches ApplicationContentsAtom.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeywordFourteenth(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
    if (!exp.equalp(WebClassNames.ApplicationContentsAtom))
    {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
    return cframe;
}
/// <summary>
/// One-element check that binds m238326 for ForceNegatedSolutions and for label 6.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindNegatedHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
    Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
    if (!((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
    {
        cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.m238326, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
        return cframe;
    }
    else
    {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
}
/// <summary>
/// Outer check of the id 1 shape: the argument must pass the z1237719 functor check, and its
/// operands go to FlatmapNegatedClauses.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNegatedFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
    exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolRegistry.z1237719);
    if (exp != null)
    {
        return FlatmapNegatedClauses(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
    }
    else
    {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
}
/// <summary>
/// Matches the first z1237719 operand as an m237780 form. Each frame then flows through label 2,
/// which requires exactly one further operand and binds it to z1238281.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FlatmapNegatedClauses(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
    if ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
    {
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable evaled = MatchNegatedOperand(exp.car, cframe, env, globals);
        Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction func = new GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this, 2, new object[]{exp.cdr, env, globals});
        return evaled.flatmap(func);
    }
    else
    {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
}
/// <summary>
/// For (e) it binds z1238281 = e. No remaining operand, or more than one, fails that frame.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindNegatedSingle(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
    if (!((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
    {
        cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.z1238281, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
        return cframe;
    }
    else
    {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
}
/// <summary>
/// The inner operand must pass the m237780 check; its operands go to FlatmapNegatedOperands.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNegatedOperand(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
    exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolRegistry.m237780);
    if (exp != null)
    {
        return FlatmapNegatedOperands(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
    }
    else
    {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
}
/// <summary>
/// Matches a z1237707 pair first, then label 1 hands the remaining operands and each frame to
/// BindNegatedFirst.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FlatmapNegatedOperands(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
    if ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
    {
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable evaled = MatchNegatedFunctorThree(exp.car, cframe, env, globals);
        Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction func = new GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this, 1, new object[]{exp.cdr, env, globals});
        return evaled.flatmap(func);
    }
    else
    {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
}
/// <summary>
/// Requires exactly one remaining operand and matches it as a z1237775 form. Unlike the id 4 and id
/// 2 shapes, no trailing operands are allowed after it.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindNegatedFirst(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
    if (!((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
    {
        return MatchNegatedFunctorTwo(exp.car, cframe, env, globals);
    }
    else
    {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
}
/// <summary>
/// z1237775 functor check; its single operand is bound by BindNegatedTarget.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNegatedFunctorTwo(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
    exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolRegistry.z1237775);
    if (exp != null)
    {
        return BindNegatedTarget(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
    }
    else
    {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
}
/// <summary>
/// For (c) it binds m237876 = c; any other length fails.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindNegatedTarget(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
    if (!((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
    {
        cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.m237876, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
        return cframe;
    }
    else
    {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
}
/// <summary>
/// z1237707 functor check for the pair inside the m237780 form.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNegatedFunctorThree(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
    exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolRegistry.z1237707);
    if (exp != null)
    {
        return BindNegatedPair(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
    }
    else
    {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
}
/// <summary>
/// Binds m237670 and m237704 from a two-element list; any other length fails.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindNegatedPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
    if (exp.Length() == 2)
    {
        cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.m237670, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
        exp = exp.cdr;
        cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.m237704, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
        exp = exp.cdr;
        return cframe;
    }
    else
    {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
}
/// <summary>
/// Arity check for closure id 0: exactly one argument, bound to z1237703.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindNegatedHeadAlt(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
    Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
    if (!((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
    {
        cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.z1237703, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
        return cframe;
    }
    else
    {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
}
/// <summary>
/// Entry point for closure id 0; it forwards to EvaluateGuardClause.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateGuardGoal(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
    return EvaluateGuardClause(env, globals);
}
/// <summary>
/// Matches the argument itself as z1237707(a, b), with no enclosing m237780 form, binding m237670 =
/// a and m237704 = b. Failure returns Compound.nil.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateGuardClause(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
    Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = null;
    exp = ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.lookupVariable(SymbolRegistry.z1237703).getHead());
    Zenletia.Kablok.Runtime.evaluator.streams.Flowable h = null;
    Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
    if (!((h = MatchGuardFunctor(exp, cframe, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
    {
        env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)h.getHead());
        return EvaluateGuardBody(env, globals);
    }
    else
    {
        h = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
        return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
    }
}
/// <summary>
/// Binds each result of m238414 on (a) to m238326 and continues in EvaluateGuardTail, directly or
/// per element via label 0. A head of the wrong shape throws with LetAtom.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateGuardBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
    Zenletia.Kablok.Runtime.evaluator.streams.Flowable evaled = env.lookupVariable(SymbolRegistry.m238414).apply(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(SymbolRegistry.m237670).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
    Zenletia.Kablok.Runtime.evaluator.streams.Flowable environments = BindGuardHead((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)evaled.getHead(), env, globals);
    if (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream == environments)
    {
        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException((Flowable)WebClassNames.LetAtom);
    }
    if (evaled.isSingletonStream())
    {
        return EvaluateGuardTail(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)environments.getHead()), globals);
    }
    else
    {
        Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction func = new GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this, 0, new object[]{env, globals});
        return evaled.flatmap(func);
    }
}
/// <summary>
/// Forces the same three calls as ForceAllSolutionsBranch in the same order, then returns m237708
/// applied to z1237709(a) and m237710(GetKeyAtom). Unlike ForceAllSolutionsBranch, the result is
/// not wrapped in a z1237781 call and reads no z1238477, which closure id 0 never binds.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateGuardTail(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
    Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;
    env.lookupVariable(SymbolRegistry.m237730).apply(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(SymbolRegistry.z1238427).apply(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(SymbolRegistry.m238428).apply(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(SymbolRegistry.m238326).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).forceAllSolutions();
    env.lookupVariable(SymbolRegistry.m237880).apply(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(SymbolRegistry.z1238429).crossCons(WebClassNames.KeyAtom.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).forceAllSolutions();
    if (WebClassNames.UnsetCompound51 == null)
    {
        WebClassNames.UnsetCompound51 = new Compound(WebClassNames.EmptyStringAtom, Compound.nil);
    }
    ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(SymbolRegistry.m237730).apply(WebClassNames.UnsetCompound51, null, globals)).forceAllSolutions();
    if (WebClassNames.UnsetCompound09 == null)
    {
        WebClassNames.UnsetCompound09 = new Compound(WebClassNames.GetKeyAtom, Compound.nil);
    }
    res = env.lookupVariable(SymbolRegistry.m237708).apply(env.lookupVariable(SymbolRegistry.z1237709).apply(env.lookupVariable(SymbolRegistry.m237670).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolRegistry.m237710).apply(WebClassNames.UnsetCompound09, null, globals).crossCons(Compound.nil)), null, globals);
    return res;
}
/// <summary>
/// One-element check that binds m238326 for EvaluateGuardBody and for label 0.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindGuardHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
    Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
    if (!((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
    {
        cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.m238326, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
        return cframe;
    }
    else
    {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
}
/// <summary>
/// z1237707 functor check applied directly to the bound argument; null becomes the empty stream.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchGuardFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
    exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolRegistry.z1237707);
    if (exp != null)
    {
        return BindGuardPair(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
    }
    else
    {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
}
/// <summary>
/// Two-operand rule: (p q) binds m237670 = p and m237704 = q, and any other length fails.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindGuardPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
    if (exp.Length() == 2)
    {
        cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.m237670, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
        exp = exp.cdr;
        cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.m237704, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
        exp = exp.cdr;
        return cframe;
    }
    else
    {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
}
/// <summary>
/// Resumes a deferred step by label. Flatmap labels receive one stream element as arg: a Frame for
/// 15, 14, 8, 7, 2 and 1, or a wrapped result list for 19, 13, 6 and 0. Promise labels 18 to 16,
/// 12, 11 to 9 and 5 to 3 read only state. Each case casts state in the layout built where its
/// label is created: {exp, frame, env, globals} for promises, {remaining operands, env, globals}
/// for operand steps, and {env, globals} for binding steps.
/// </summary>
public override Flowable call(int label, object[] state, Sexp arg)
{
    Flowable result = null;

    switch (label)
    {

        // Per-result continuation of EvaluateRecursiveGoal: arg is one wrapped result, bound to
        // m238326 before the nested goal runs.
        case 19: 
            result = EvaluateNestedGoal(((Environment) state[0]).adjoin((Frame) BindHeadOperand((Compound) arg, (Environment) state[0], (Globals) state[1]).getHead()), (Globals) state[1]);
            break;
        // Promise steps 18 and 17 each test one atom and chain a promise for the next label; the
        // chain ends at 16 with a plain test.
        case 18: 
            Flowable aux109 = MatchKeywordThird((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
            Forzable fauxrc109 = (Forzable) new Zenletia.Kablok.Runtime.utils.GenericPromise((DelayedCallInterface) this, 17, new object[]{((Sexp) state[0]), ((Frame) state[1]), ((Environment) state[2]), ((Globals) state[3])});
            result = aux109.interleave(fauxrc109);
            break;
        case 17: 
            Flowable aux110 = MatchKeywordSecond((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
            Forzable fauxrc110 = (Forzable) new Zenletia.Kablok.Runtime.utils.GenericPromise((DelayedCallInterface) this, 16, new object[]{((Sexp) state[0]), ((Frame) state[1]), ((Environment) state[2]), ((Globals) state[3])});
            result = aux110.interleave(fauxrc110);
            break;
        case 16: 
            result = MatchKeywordFirst((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
            break;
        // Operand steps of the id 4 shape: arg is a frame from the previous match, and state[0]
        // holds the operands still unmatched.
        case 15: 
            result = FlatmapTailGoals((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
            break;
        case 14: 
            result = BindSegmentOperands((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
            break;
        // Per-result continuation of EvaluateAssertion.
        case 13: 
            result = EvaluateAssertionTail(((Environment) state[0]).adjoin((Frame) BindHeadOperandAlt((Compound) arg, (Environment) state[0], (Globals) state[1]).getHead()), (Globals) state[1]);
            break;
        // Only deferred alternative of InterleaveSecondary, so it ends that chain without another
        // promise.
        case 12: 
            result = MatchKeywordFifth((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
            break;
        // Chain for InterleaveDisjunction: 11 and 10 test and defer, and 9 ends it.
        case 11: 
            Flowable aux111 = MatchKeywordNinth((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
            Forzable fauxrc111 = (Forzable) new Zenletia.Kablok.Runtime.utils.GenericPromise((DelayedCallInterface) this, 10, new object[]{((Sexp) state[0]), ((Frame) state[1]), ((Environment) state[2]), ((Globals) state[3])});
            result = aux111.interleave(fauxrc111);
            break;
        case 10: 
            Flowable aux112 = MatchKeywordEighth((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
            Forzable fauxrc112 = (Forzable) new Zenletia.Kablok.Runtime.utils.GenericPromise((DelayedCallInterface) this, 9, new object[]{((Sexp) state[0]), ((Frame) state[1]), ((Environment) state[2]), ((Globals) state[3])});
            result = aux112.interleave(fauxrc112);
            break;
        case 9: 
            result = MatchKeywordSeventh((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
            break;
        // Operand steps of the id 2 shape, following the same pattern as 15 and 14.
        case 8: 
            result = FlatmapGoalTail((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
            break;
        case 7: 
            result = BindSegmentAlt((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
            break;
        // Per-result continuation of ForceNegatedSolutions.
        case 6: 
            result = EvaluateNegatedTail(((Environment) state[0]).adjoin((Frame) BindNegatedHead((Compound) arg, (Environment) state[0], (Globals) state[1]).getHead()), (Globals) state[1]);
            break;
        // Chain for InterleaveNegated: 5 and 4 test and defer, and 3 ends it.
        case 5: 
            Flowable aux113 = MatchKeywordThirteenth((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
            Forzable fauxrc113 = (Forzable) new Zenletia.Kablok.Runtime.utils.GenericPromise((DelayedCallInterface) this, 4, new object[]{((Sexp) state[0]), ((Frame) state[1]), ((Environment) state[2]), ((Globals) state[3])});
            result = aux113.interleave(fauxrc113);
            break;
        case 4: 
            Flowable aux114 = MatchKeywordTwelfth((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
            Forzable fauxrc114 = (Forzable) new Zenletia.Kablok.Runtime.utils.GenericPromise((DelayedCallInterface) this, 3, new object[]{((Sexp) state[0]), ((Frame) state[1]), ((Environment) state[2]), ((Globals) state[3])});
            result = aux114.interleave(fauxrc114);
            break;
        case 3: 
            result = MatchKeywordEleventh((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
            break;
        // Operand steps of the id 1 shape: 2 binds the trailing z1237719 operand, and 1 matches
        // the z1237775 form after the pair.
        case 2: 
            result = BindNegatedSingle((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
            break;
        case 1: 
            result = BindNegatedFirst((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
            break;
        // Per-result continuation of EvaluateGuardBody.
        case 0: 
            result = EvaluateGuardTail(((Environment) state[0]).adjoin((Frame) BindGuardHead((Compound) arg, (Environment) state[0], (Globals) state[1]).getHead()), (Globals) state[1]);
            break;

    }
    // Labels not listed above leave result null.
    return result;
}
/// <summary>
/// Selects the body that apply runs; it is set by the constructor and carried over by getcopy.
/// </summary>
public int closureid = 0;
/// <summary>
/// Only env reaches the base ClosureAtom. globals is accepted but not stored, so apply relies on
/// the globals passed to each call.
/// </summary>
public RuleClosure2(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
{
    closureid = cid;
}
/// <summary>
/// First binds the arguments by the arity rule of the current id. Ids 5 and 3 need an empty list;
/// ids 4, 2, 1 and 0 need exactly one argument. On success res comes from that id's body. On a
/// mismatch h is KStream.theEmptyStream, and the check below decides the result from exp.
/// </summary>
public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
    Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;
    Zenletia.Kablok.Runtime.evaluator.streams.Flowable h = null;
    switch (closureid)
    {
        // Nullary bodies created inside the id 4 and id 2 expressions; cases 5 and 3 differ only
        // in which body they call.
        case 5: 
            if (args == Compound.nil)
            {
                h = PairFrame.nil;
                // The body runs over the captured env with the head of PairFrame.nil adjoined, so
                // no argument bindings are added.
                res = BuildPairedOperands(env.adjoin((Frame) h.getHead()), globals);
            }
            else
            {
                h = KStream.theEmptyStream;
            }
            break;
        case 3: 
            if (args == Compound.nil)
            {
                h = PairFrame.nil;
                res = BuildDisjunctiveGoal(env.adjoin((Frame) h.getHead()), globals);
            }
            else
            {
                h = KStream.theEmptyStream;
            }
            break;
        // Unary bodies: each helper both checks arity and builds the frame that holds the argument
        // under z1237703.
        case 4: 
            h = CreateFirstOperandFrame(args, env, globals);
            if (h != KStream.theEmptyStream)
            {
                res = EvaluateAlternative(env.adjoin((Frame) h.getHead()), globals);
            }
            break;
        case 2: 
            h = BindSingleBinding(args, env, globals);
            if (h != KStream.theEmptyStream)
            {
                res = EvaluateDirectGoal(env.adjoin((Frame) h.getHead()), globals);
            }
            break;
        case 1: 
            h = BindHeadAlt(args, env, globals);
            if (h != KStream.theEmptyStream)
            {
                res = EvaluateNegatedGoal(env.adjoin((Frame) h.getHead()), globals);
            }
            break;
        case 0: 
            h = BindNegatedHeadAlt(args, env, globals);
            if (h != KStream.theEmptyStream)
            {
                res = EvaluateGuardGoal(env.adjoin((Frame) h.getHead()), globals);
            }
            break;
    }
    // Mismatch handling: if exp is the m237692 symbol the result is the empty stream, any other
    // SymbolAtom is returned as the result itself, and anything else raises
    // OutOfTheLanguageException carrying exp. For example, closure id 4 called with two arguments
    // and a SymbolAtom exp other than m237692 returns that symbol.
    if (h == KStream.theEmptyStream)
    {
        if (exp == SymbolRegistry.m237692)
            res = KStream.theEmptyStream;
        else if (exp is SymbolAtom)
            res = exp;
        else
            throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
    }
    return res;
}
/// <summary>
/// Builds a new closure with the same id over the given env. Passing null for globals loses
/// nothing, because the constructor does not keep it.
/// </summary>
public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
{
    return new RuleClosure2(closureid, env,null);
}  
}
}
