/*
 * Pattern-matching rewrite rules over s-expression argument lists, with closureid choosing one of
 * five rules in apply. Each rule first matches its arguments into a Frame of bindings keyed by
 * MigrationSymbols. A failed match yields KStream.theEmptyStream, and a successful one yields a
 * frame or a stream of frames. The rule then builds its result by adjoining that frame to the
 * closure's environment and applying functions looked up there. Where a match step can produce
 * several frames, the rest of the match is deferred through GenericInternalFunction or
 * GenericPromise objects that carry a label and a state array, and those labels map to the cases
 * in call. Rule 2 creates a fresh rule-3 closure and hands it to the MapSegment function.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator;
using System;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_tubufnfout_mtq{[Serializable]
public class DispatchClosure : ClosureAtom{
/// <summary>
/// Stores the rule selector and passes env to the base class; that inherited env is what apply and
/// the label 11, 7 and 3 continuations adjoin match frames to. globals is not kept.
/// </summary>
public 
    DispatchClosure
(int cid ,Environment env,   Globals globals)
    : base(env)
{

closureid = cid;
}
/// <summary>
/// Rule 4's argument match. The first element binds PreStats, the second binds PostStats and must
/// pass ResolveMatchResult, and what remains must be exactly one IfKeyword form, checked per
/// surviving frame through label 10. Empty or one-element lists fail. Example: (p q (if m c t))
/// gives PreStats=p and PostStats=q, then continues with ((if m c t)).
/// </summary>
public Flowable EvaluateBindingSequence(Compound exp ,Environment env,   Globals globals)
{
    Frame bindings = PairFrame.nil;
    if(exp != Compound.nil)
    {

bindings = bindings.addBinding(new Binding(MigrationSymbols.PreStats, ((Flowable)exp.car)));
exp = exp.cdr;    }
    else
        return KStream.theEmptyStream;
    if(exp != Compound.nil)
    {
        {
// BindFirstElement adds PostStats, and ResolveMatchResult drops the frame unless the predicate
// holds, so the flatmap runs only on frames that passed.
var pf = (Flowable)(ResolveMatchResult(BindFirstElement(exp.car, bindings, env, globals), env, globals));
return pf.flatmap(new GenericInternalFunction(this, 10, new object[] { exp.cdr, env, globals }));}
    }
    else
        return KStream.theEmptyStream;
}
/// <summary>
/// Exactly one element must remain; any extra argument after the if-form rejects the rule.
/// </summary>
public Flowable EvaluateSingleItem(Compound exp, Frame cframe ,Environment env,   Globals globals)
{
    if(exp != Compound.nil && exp.cdr == Compound.nil)
        return MatchFunctorArguments(exp.car, cframe, env, globals);
    else
        return KStream.theEmptyStream;
}
public Flowable MatchFunctorArguments(Sexp exp, Frame cframe ,Environment env,  Globals globals)
{
    // A null result here counts as no match; otherwise the cdr, i.e. the form's operands, is
    // matched.
    exp = WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.IfKeyword);
    if(exp != null)
        return EvaluateArgumentList(((Compound)exp).cdr, cframe, env, globals);
    else
        return KStream.theEmptyStream;
}
/// <summary>
/// Passing exp twice makes the modifier segment start at the first operand.
/// </summary>
public Flowable EvaluateArgumentList( Compound exp,   Frame cframe, Environment env,  Globals globals)
{
    return MatchSegmentPattern( exp,exp, cframe, env, globals);
}
/// <summary>
/// Binds ModSymbol to a SegmentAtom covering the leading operands that pass CheckSymbolType, then
/// requires exactly two operands after it. The atom starts with its end equal to its start (empty),
/// and setEnd moves the end past each accepted operand. Example: (m1 m2 c t) with m1 and m2 of the
/// RModifier type gives ModSymbol over m1 m2, Expr=c, StThen=t.
/// </summary>
public Flowable MatchSegmentPattern(Compound exp, Compound iseg,  Frame cframe,  Environment env,   Globals globals)
{
    Flowable matchresult = null;
    var cframe_prev = cframe;
    var segatom = new SegmentAtom(iseg, exp);
    // The ModSymbol binding is added once, before scanning; this frame is the one
    // MatchTwoElementPattern later extends.
    cframe = cframe.addBinding(new Binding(MigrationSymbols.ModSymbol, ((Flowable)segatom)));
    while(exp != Compound.nil)
    {
        // The first operand that fails the type check ends the segment, and the remainder goes
        // straight to the two-element test.
        if((matchresult = CheckSymbolType(exp.car, cframe_prev, env, globals)) != KStream.theEmptyStream)
        {
            exp = exp.cdr;
            if(matchresult.isSingletonStream())
            {
                cframe_prev = (Frame)matchresult.getHead();
            }
            else
            {
                // With several frames from the check, scanning continues per frame through label
                // 9, which re-enters with the remaining operands and the same iseg, so the new
                // segment still starts at iseg and ends at the current position.
                return matchresult.flatmap(new GenericInternalFunction(this, 9, new object[] { exp, iseg, env, globals }));
            }
        }
        else
        {
            return MatchTwoElementPattern(exp, cframe, env, globals);
        }
segatom.setEnd(exp);    }
    // Reached when every operand passed the check, leaving the empty list for the two-element
    // test.
    return MatchTwoElementPattern(exp, cframe, env, globals);
}
/// <summary>
/// Adds no binding: returns the frame unchanged when AMHelper.isType reports exp as RModifier, else
/// the empty stream.
/// </summary>
public Flowable CheckSymbolType(Sexp exp, Frame cframe, Environment env,   Globals globals)
{
    if(AMHelper.isType(MigrationSymbols.RModifier, exp, env, globals) == false)
        return KStream.theEmptyStream;
    else
        return cframe;
}
/// <summary>
/// Exactly two remaining operands are bound to Expr then StThen; a third operand makes rule 4 fail,
/// while rule 2's MatchTwoPairs accepts it.
/// </summary>
public Flowable MatchTwoElementPattern( Compound exp,   Frame cframe, Environment env,  Globals globals)
{
    if(exp.Length() == 2)
    {

cframe = cframe.addBinding(new Binding(MigrationSymbols.Expr, ((Flowable)exp.car)));
exp = exp.cdr;
cframe = cframe.addBinding(new Binding(MigrationSymbols.StThen, ((Flowable)exp.car)));
exp = exp.cdr;return cframe;
    }
    else
        return KStream.theEmptyStream;
}
/// <summary>
/// Filters a match by ApplyPredicate evaluated with the match frame adjoined. An empty predicate
/// result or Globals.FALSE drops the match, another single value keeps matchresult unchanged, and a
/// multi-valued result goes through label 8, which keeps matchresult once per non-FALSE value.
/// </summary>
public Flowable ResolveMatchResult(Flowable matchresult, Environment env, Globals globals)
{
    if(matchresult == KStream.theEmptyStream)
    {
return KStream.theEmptyStream;
    }
    Flowable torf = null;
    {
        // The predicate reads PostStats, which only exists in matchresult, so the frame must be
        // adjoined first; the cast assumes matchresult is a single frame.
        torf = ApplyPredicate(env.adjoin((Frame)matchresult), globals);
        if(torf == KStream.theEmptyStream)
        {
            torf = KStream.theEmptyStream;
        }
        else
        {
            if(torf.isSingletonStream())
            {
                if(torf != Globals.FALSE)
                {
                    torf = matchresult;
                }
                else
                {
                    torf = KStream.theEmptyStream;
                }
            }
            else
            {
                torf = torf.flatmap(new GenericInternalFunction(this, 8, new object[] { matchresult }));
            }
        }
    }
    return torf;
}
public Flowable ApplyPredicate(Environment env,   Globals globals)
{
    // Applies the EmptySegment function to a one-element list holding PostStats and inverts its
    // first value: anything but FALSE gives FALSE, FALSE gives TRUE. So the rule proceeds only
    // when that function returns FALSE for PostStats.
    return ((env.lookupVariable(MigrationSymbols.EmptySegment).apply(env.lookupVariable(MigrationSymbols.PostStats).crossCons(Compound.nil), null, globals).getHead() != Globals.FALSE)) ? (Globals.FALSE) : (Globals.TRUE);
}
/// <summary>
/// Never fails; returns the frame extended with PostStats.
/// </summary>
public Flowable BindFirstElement(Sexp exp,  Frame cframe,   Environment env,   Globals globals)
{
    cframe = cframe.addBinding(new Binding(MigrationSymbols.PostStats, ((Flowable)exp)));
    return cframe;
}
/// <summary>
/// Rule 4's output is ReduceSeq applied to PreStats spliced before one IfKeyword form. That form's
/// operands are the ModSymbol segment spliced, Expr, SeqKeyword(PostStats spliced, StThen), and
/// SeqKeyword(PostStats spliced), so PostStats appears in both branches. Example: Pre=p, Post=q,
/// mods m, Expr c, StThen t gives ReduceSeq(p…, If(m…, c, Seq(q…, t), Seq(q…))).
/// </summary>
public Flowable BuildExpansion( Environment env,   Globals globals)
{
    return env.lookupVariable(MigrationSymbols.ReduceSeq).apply(env.lookupVariable(MigrationSymbols.PreStats).crossAppend(env.lookupVariable(MigrationSymbols.IfKeyword).apply(env.lookupVariable(MigrationSymbols.ModSymbol).crossAppend(env.lookupVariable(MigrationSymbols.Expr).crossCons(env.lookupVariable(MigrationSymbols.SeqKeyword).apply(env.lookupVariable(MigrationSymbols.PostStats).crossAppend(env.lookupVariable(MigrationSymbols.StThen).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(MigrationSymbols.SeqKeyword).apply(env.lookupVariable(MigrationSymbols.PostStats).crossAppend(Compound.nil), null, globals).crossCons(Compound.nil)))), null, globals).crossCons(Compound.nil)), null, globals);
}
/// <summary>
/// Rule 2's argument match: it has the same front half as rule 4 but is filtered by
/// ResolveFrameMatch, and label 6 hands the last element to a matcher that also accepts operands
/// after the then part.
/// </summary>
public Flowable EvaluatePatternPair(Compound exp,  Environment env,   Globals globals)
{
    Frame bindings = PairFrame.nil;
    if(exp != Compound.nil)
    {

bindings = bindings.addBinding(new Binding(MigrationSymbols.PreStats, ((Flowable)exp.car)));
exp = exp.cdr;    }
    else
        return KStream.theEmptyStream;
    if(exp != Compound.nil)
    {
        {
var pf = (Flowable)(ResolveFrameMatch(BindElement(exp.car, bindings, env, globals), env, globals));
return pf.flatmap(new GenericInternalFunction(this, 6, new object[] { exp.cdr, env, globals }));}
    }
    else
        return KStream.theEmptyStream;
}
/// <summary>
/// Exactly one element must remain after PreStats and PostStats.
/// </summary>
public Flowable EvaluateSingleOperand(Compound exp, Frame cframe ,Environment env,   Globals globals)
{
    if(exp != Compound.nil && exp.cdr == Compound.nil)
        return MatchOperandFunctor(exp.car, cframe, env, globals);
    else
        return KStream.theEmptyStream;
}
public Flowable MatchOperandFunctor(Sexp exp, Frame cframe ,Environment env,  Globals globals)
{
    // A null result means the element is not an IfKeyword form; otherwise its operands are
    // matched.
    exp = WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.IfKeyword);
    if(exp != null)
        return MatchRestSegment(((Compound)exp).cdr, cframe, env, globals);
    else
        return KStream.theEmptyStream;
}
public Flowable MatchRestSegment( Compound exp,   Frame cframe, Environment env,  Globals globals)
{
    return MatchSegmentLoop( exp,exp, cframe, env, globals);
}
/// <summary>
/// Works the same as MatchSegmentPattern for modifiers, but resumes through label 5 and finishes in
/// MatchTwoPairs, which allows extra operands.
/// </summary>
public Flowable MatchSegmentLoop(Compound exp, Compound iseg,  Frame cframe,  Environment env,   Globals globals)
{
    Flowable matchresult = null;
    var cframe_prev = cframe;
    var segatom = new SegmentAtom(iseg, exp);
    cframe = cframe.addBinding(new Binding(MigrationSymbols.ModSymbol, ((Flowable)segatom)));
    while(exp != Compound.nil)
    {
        if((matchresult = CheckElementType(exp.car, cframe_prev, env, globals)) != KStream.theEmptyStream)
        {
            exp = exp.cdr;
            if(matchresult.isSingletonStream())
            {
                cframe_prev = (Frame)matchresult.getHead();
            }
            else
            {
                return matchresult.flatmap(new GenericInternalFunction(this, 5, new object[] { exp, iseg, env, globals }));
            }
        }
        else
        {
            return MatchTwoPairs(exp, cframe, env, globals);
        }
segatom.setEnd(exp);    }
    return MatchTwoPairs(exp, cframe, env, globals);
}
public Flowable CheckElementType(Sexp exp, Frame cframe, Environment env,   Globals globals)
{
    if(AMHelper.isType(MigrationSymbols.RModifier, exp, env, globals) == false)
        return KStream.theEmptyStream;
    else
        return cframe;
}
/// <summary>
/// Needs at least two operands after the modifiers: binds Expr and StThen, then binds ElseIfPairs
/// to everything left, which may be empty. Example: (c t e1 e2) gives Expr=c, StThen=t and
/// ElseIfPairs covering e1 e2; (c) fails.
/// </summary>
public Flowable MatchTwoPairs( Compound exp,   Frame cframe, Environment env,  Globals globals)
{
    if(exp != Compound.nil)
    {

cframe = cframe.addBinding(new Binding(MigrationSymbols.Expr, ((Flowable)exp.car)));
exp = exp.cdr;    }
    else
        return KStream.theEmptyStream;
    if(exp != Compound.nil)
    {

cframe = cframe.addBinding(new Binding(MigrationSymbols.StThen, ((Flowable)exp.car)));
exp = exp.cdr;    }
    else
        return KStream.theEmptyStream;
    return BindRemainderSegment(exp, exp, cframe, env, globals);
}
public Flowable BindRemainderSegment(Compound exp, Compound iseg,  Frame cframe,  Environment env,   Globals globals)
{
 // The segment runs from exp to Compound.nil, i.e. the whole remainder, so this never fails.
 return cframe = cframe.addBinding(new Binding(MigrationSymbols.ElseIfPairs, ((Flowable)new SegmentAtom(exp, Compound.nil))));
}
/// <summary>
/// Applies the same filter as ResolveMatchResult, with label 4 handling a multi-valued predicate.
/// </summary>
public Flowable ResolveFrameMatch(Flowable matchresult, Environment env, Globals globals)
{
    if(matchresult == KStream.theEmptyStream)
    {
return KStream.theEmptyStream;
    }
    Flowable torf = null;
    {
        torf = TestPredicateIsFalse(env.adjoin((Frame)matchresult), globals);
        if(torf == KStream.theEmptyStream)
        {
            torf = KStream.theEmptyStream;
        }
        else
        {
            if(torf.isSingletonStream())
            {
                if(torf != Globals.FALSE)
                {
                    torf = matchresult;
                }
                else
                {
                    torf = KStream.theEmptyStream;
                }
            }
            else
            {
                torf = torf.flatmap(new GenericInternalFunction(this, 4, new object[] { matchresult }));
            }
        }
    }
    return torf;
}
public Flowable TestPredicateIsFalse(Environment env,   Globals globals)
{
    // Returns TRUE only when the EmptySegment function gives FALSE for PostStats.
    return ((env.lookupVariable(MigrationSymbols.EmptySegment).apply(env.lookupVariable(MigrationSymbols.PostStats).crossCons(Compound.nil), null, globals).getHead() != Globals.FALSE)) ? (Globals.FALSE) : (Globals.TRUE);
}
public Flowable BindElement(Sexp exp,  Frame cframe,   Environment env,   Globals globals)
{
    cframe = cframe.addBinding(new Binding(MigrationSymbols.PostStats, ((Flowable)exp)));
    return cframe;
}
/// <summary>
/// Builds rule 2's output like BuildExpansion, except the if-form has one SeqKeyword(PostStats
/// spliced, StThen) operand. After it comes the spliced result of applying MapSegment to (new
/// rule-3 closure, ElseIfPairs). The new closure receives env, which already holds this match's
/// bindings, so rule 3 can read PostStats. Example: operands (c t e1) give If(mods…, c, Seq(post…,
/// t), MapSegment result for e1…).
/// </summary>
public Flowable BuildRewriteResult( Environment env,   Globals globals)
{
    return env.lookupVariable(MigrationSymbols.ReduceSeq).apply(env.lookupVariable(MigrationSymbols.PreStats).crossAppend(env.lookupVariable(MigrationSymbols.IfKeyword).apply(env.lookupVariable(MigrationSymbols.ModSymbol).crossAppend(env.lookupVariable(MigrationSymbols.Expr).crossCons(env.lookupVariable(MigrationSymbols.SeqKeyword).apply(env.lookupVariable(MigrationSymbols.PostStats).crossAppend(env.lookupVariable(MigrationSymbols.StThen).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(MigrationSymbols.MapSegment).apply(new DispatchClosure(3, env, globals).crossCons(env.lookupVariable(MigrationSymbols.ElseIfPairs).crossCons(Compound.nil)), null, globals).crossAppend(Compound.nil)))), null, globals).crossCons(Compound.nil)), null, globals);
}
/// <summary>
/// Rule 3 accepts exactly one argument, bound to StSymbol; any other count yields the empty stream
/// and apply's fallback.
/// </summary>
public Flowable MatchSingleVariable(Compound exp,  Environment env,   Globals globals)
{
    Frame bindings = PairFrame.nil;
    if(exp != Compound.nil && exp.cdr == Compound.nil)
    {

bindings = bindings.addBinding(new Binding(MigrationSymbols.StSymbol, ((Flowable)exp.car)));
    }
    else
        return KStream.theEmptyStream;
    return bindings;
}
public Flowable ExpandTemplate( Environment env,   Globals globals)
{
    return ExpandRuleTemplate( env, globals);
}
/// <summary>
/// Rewrites the element bound to StSymbol. An EPair form with exactly two operands becomes
/// EPair(CSymbol, Seq(PostStats spliced, AStSymbol)), adding PostStats to that pair's body. Any
/// other element is bound whole to AStSymbol and becomes Seq(PostStats spliced, element). PostStats
/// comes from the environment this closure was built with.
/// </summary>
public Flowable ExpandRuleTemplate(Environment env, Globals globals)
{
    Sexp vexpr = env.lookupVariable(MigrationSymbols.StSymbol).getHead();
    Flowable torf = null;
    Frame bindings = PairFrame.nil;
    if((torf = MatchRuleFunctor(vexpr, bindings, env, globals)) != KStream.theEmptyStream)
    {
        // Only the first frame from MatchRuleFunctor is used.
        env = env.adjoin((Frame)torf.getHead());
        return env.lookupVariable(MigrationSymbols.EPair).apply(env.lookupVariable(MigrationSymbols.CSymbol).crossCons(env.lookupVariable(MigrationSymbols.SeqKeyword).apply(env.lookupVariable(MigrationSymbols.PostStats).crossAppend(env.lookupVariable(MigrationSymbols.AStSymbol).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals);
    }
    else
    {
        if((torf = BindRightHandSide(vexpr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
        {
            env = env.adjoin((Frame)torf.getHead());
            return env.lookupVariable(MigrationSymbols.SeqKeyword).apply(env.lookupVariable(MigrationSymbols.PostStats).crossAppend(env.lookupVariable(MigrationSymbols.AStSymbol).crossCons(Compound.nil)), null, globals);
        }
        else
        {
            throw new OutOfTheLanguageException(SexpressionAtoms.MatchCaseKeyword);
        }
    }
}
/// <summary>
/// Always succeeds, which makes it the catch-all case after the EPair test.
/// </summary>
public Flowable BindRightHandSide(Sexp expr,  Frame cframe,  Environment env,   Globals globals)
{
    cframe = cframe.addBinding(new Binding(MigrationSymbols.AStSymbol, ((Flowable)expr)));
    return cframe;
}
public Flowable MatchRuleFunctor(Sexp exp, Frame cframe, Environment env,  Globals globals)
{
    // A null result means exp is not an EPair form.
    exp = WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.EPair);
    if(exp != null)
        return MatchRuleArguments(((Compound)exp).cdr, cframe, env, globals);
    else
        return KStream.theEmptyStream;
}
/// <summary>
/// Exactly two operands, bound to CSymbol then AStSymbol; other counts fail.
/// </summary>
public Flowable MatchRuleArguments( Compound exp,   Frame cframe, Environment env,  Globals globals)
{
    if(exp.Length() == 2)
    {

cframe = cframe.addBinding(new Binding(MigrationSymbols.CSymbol, ((Flowable)exp.car)));
exp = exp.cdr;
cframe = cframe.addBinding(new Binding(MigrationSymbols.AStSymbol, ((Flowable)exp.car)));
exp = exp.cdr;return cframe;
    }
    else
        return KStream.theEmptyStream;
}
/// <summary>
/// Rule 1 needs exactly three arguments, bound in order to PreStats, PostStats and Result.
/// </summary>
public Flowable MatchThreeElementRule( Compound exp,   Environment env,   Globals globals)
{
    Frame bindings = PairFrame.nil;
    if(exp.Length() == 3)
    {

bindings = bindings.addBinding(new Binding(MigrationSymbols.PreStats, ((Flowable)exp.car)));
exp = exp.cdr;
bindings = bindings.addBinding(new Binding(MigrationSymbols.PostStats, ((Flowable)exp.car)));
exp = exp.cdr;
bindings = bindings.addBinding(new Binding(MigrationSymbols.Result, ((Flowable)exp.car)));
exp = exp.cdr;return bindings;
    }
    else
        return KStream.theEmptyStream;
}
public Flowable BuildThreeElementResult(Environment env, Globals globals)
{
    // Result goes between the two groups: ReduceSeq(PreStats spliced, Result, PostStats spliced).
    // Example: args (p q r) give ReduceSeq(p…, r, q…).
    return env.lookupVariable(MigrationSymbols.ReduceSeq).apply(env.lookupVariable(MigrationSymbols.PreStats).crossAppend(env.lookupVariable(MigrationSymbols.Result).crossCons(env.lookupVariable(MigrationSymbols.PostStats).crossAppend(Compound.nil))), null, globals);
}
/// <summary>
/// Rule 0's argument match. The first argument must be a CallExplicit form with one operand, and
/// the rest, via label 2, must be a single VbCallExplicitKeyword form; an empty list fails.
/// </summary>
public Flowable EvaluateArgumentSequence(Compound exp, Environment env, Globals globals)
{
    Frame bindings = PairFrame.nil;
    if(exp != Compound.nil)
    {
        {
var pf = (Flowable)(MatchFunctorGuard(exp.car, bindings, env, globals));
return pf.flatmap(new GenericInternalFunction(this, 2, new object[] { exp.cdr, env, globals }));}
    }
    else
        return KStream.theEmptyStream;
}
/// <summary>
/// Exactly one element must remain after the CallExplicit form.
/// </summary>
public Flowable EvaluateSingleArgument(Compound exp, Frame cframe ,Environment env,   Globals globals)
{
    if(exp != Compound.nil && exp.cdr == Compound.nil)
        return MatchArgumentFunctor(exp.car, cframe, env, globals);
    else
        return KStream.theEmptyStream;
}
public Flowable MatchArgumentFunctor(Sexp exp, Frame cframe ,Environment env,  Globals globals)
{
    // A null result means the element is not a VbCallExplicitKeyword form.
    exp = WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.VbCallExplicitKeyword);
    if(exp != null)
        return MatchSingleArgumentPair(((Compound)exp).cdr, cframe, env, globals);
    else
        return KStream.theEmptyStream;
}
/// <summary>
/// A negative test: the single operand is bound to Expr only when CheckArgumentExpression finds no
/// match. An operand that is a list headed by CallKeyword or FuncallKeyword therefore rejects the
/// rule, as does a form with zero or several operands.
/// </summary>
public Flowable MatchSingleArgumentPair( Compound exp,   Frame cframe, Environment env,  Globals globals)
{
    if(exp != Compound.nil && exp.cdr == Compound.nil)
    {
if(CheckArgumentExpression(exp.car, cframe, env, globals) == KStream.theEmptyStream)        cframe = cframe.addBinding(new Binding(MigrationSymbols.Expr, ((Flowable)exp.car)));
        else
return KStream.theEmptyStream;    }
    else
        return KStream.theEmptyStream;
    return cframe;
}
public Flowable CheckArgumentExpression(Sexp exp, Frame cframe ,Environment env,  Globals globals)
{
    // A null result counts as no match; otherwise the value is matched as a list.
    exp = WfeHelper.wfeCheckExpression(exp);
    if(exp != null)
        return EvaluateArgumentPairs(((Compound)exp), cframe, env, globals);
    else
        return KStream.theEmptyStream;
}
/// <summary>
/// Matches when the list is non-empty and its head passes InterleaveArgument; label 1 then binds
/// Rest. Only emptiness of the result is used by the caller.
/// </summary>
public Flowable EvaluateArgumentPairs( Compound exp,   Frame cframe, Environment env,  Globals globals)
{
    if(exp != Compound.nil)
    {
        {
var pf = (Flowable)(InterleaveArgument(exp.car, cframe, env, globals));
return pf.flatmap(new GenericInternalFunction(this, 1, new object[] { exp.cdr, env, globals }));}
    }
    else
        return KStream.theEmptyStream;
}
public Flowable EvaluateSegmentArguments(Compound exp, Frame cframe, Environment env, Globals globals)
{
    return BindArgumentSegment(exp,exp, cframe, env, globals);
}
public Flowable BindArgumentSegment(Compound exp, Compound iseg,  Frame cframe,  Environment env,   Globals globals)
{
 return cframe = cframe.addBinding(new Binding(MigrationSymbols.Rest, ((Flowable)new SegmentAtom(exp, Compound.nil))));
}
/// <summary>
/// Tries two alternatives for the head. The CallKeyword test runs now, while the FuncallKeyword
/// test waits in a promise with label 0 and is interleaved, so the result is non-empty if either
/// keyword matches; a keeps the frame for that promise.
/// </summary>
public Flowable InterleaveArgument(Sexp exp, Frame cframe,   Environment env,   Globals globals)
{
    var a = cframe;
    Flowable b = null;
    b = MatchKeywordTwo(exp, cframe, env, globals);
    return b.interleave(new GenericPromise(this, 0, new object[] { exp, a, env, globals }));
}
public Flowable MatchKeywordOne(Sexp exp, Frame cframe, Environment env,  Globals globals)
{
    // Matches exp equal to FuncallKeyword, or a typed expression whose inner expression equals it;
    // the frame is returned unchanged.
    if(exp.equalp(MigrationSymbols.FuncallKeyword) == false && (exp.typedExpressionp() == false || exp.getExpression().equalp(MigrationSymbols.FuncallKeyword) == false))
        return KStream.theEmptyStream;
    else
        return cframe;
}
public Flowable MatchKeywordTwo(Sexp exp, Frame cframe, Environment env, Globals globals)
{
    // Same test as MatchKeywordOne, for CallKeyword.
    if(exp.equalp(MigrationSymbols.CallKeyword) == false && (exp.typedExpressionp() == false || exp.getExpression().equalp(MigrationSymbols.CallKeyword) == false))
        return KStream.theEmptyStream;
    else
        return cframe;
}
public Flowable MatchFunctorGuard(Sexp exp, Frame cframe, Environment env,  Globals globals)
{
    // A null result means the first argument is not a CallExplicit form.
    exp = WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.CallExplicit);
    if(exp != null)
        return MatchGuardArgument(((Compound)exp).cdr, cframe, env, globals);
    else
        return KStream.theEmptyStream;
}
/// <summary>
/// Exactly one operand, bound to SourceCallExpression.
/// </summary>
public Flowable MatchGuardArgument(Compound exp, Frame cframe, Environment env, Globals globals)
{
    if(exp != Compound.nil && exp.cdr == Compound.nil)
{    cframe = cframe.addBinding(new Binding(MigrationSymbols.SourceCallExpression, ((Flowable)exp.car)));
    return cframe;
}
    else
        return KStream.theEmptyStream;
}
public Flowable BuildGuardResult(Environment env, Globals globals)
{
    // Rule 0's output is FixStatement applied to (SourceCallExpression, Expr).
    return env.lookupVariable(MigrationSymbols.FixStatement).apply(env.lookupVariable(MigrationSymbols.SourceCallExpression).crossCons(env.lookupVariable(MigrationSymbols.Expr).crossCons(Compound.nil)), null, globals);
}
/// <summary>
/// Continuation dispatcher: each label matches one GenericInternalFunction or GenericPromise built
/// in this class, with state laid out as at that site. arg is the frame being flatmapped, or the
/// predicate value for labels 8 and 4. Labels 11, 7 and 3 finish rules 4, 2 and 0; 10, 6 and 2
/// resume after the leading arguments; 9 and 5 resume segment scans; 1 binds Rest; 0 is the
/// FuncallKeyword alternative.
/// </summary>
public override Flowable call(int label, Object[] state, Sexp arg)
{
    Flowable rslt = null;
    switch(label)
    {
        case 11 :
            // Adjoins the frame to this closure's env, passing through the shared static
            // InternalFunction.addjoinresult before the rewrite is built.
            InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
            rslt = BuildExpansion(InternalFunction.addjoinresult, ((Globals)state[0]));
            break;
        case 10 :
            rslt = EvaluateSingleItem(((Compound)state[0]), ((Frame)arg), ((Environment)state[1]), ((Globals)state[2]));
            break;
        case 9 :
            rslt = MatchSegmentPattern(((Compound)state[0]), ((Compound)state[1]), ((Frame)arg), ((Environment)state[2]), ((Globals)state[3]));
            break;
        case 8 :
            // Keeps the stored match frame only for a non-FALSE predicate value.
            if(arg != Globals.FALSE)
            {

rslt = ((Flowable)state[0]);
            }
            else
                return KStream.theEmptyStream;
            break;
        case 7 :
            InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
            rslt = BuildRewriteResult(InternalFunction.addjoinresult, ((Globals)state[0]));
            break;
        case 6 :
            rslt = EvaluateSingleOperand(((Compound)state[0]), ((Frame)arg), ((Environment)state[1]), ((Globals)state[2]));
            break;
        case 5 :
            rslt = MatchSegmentLoop(((Compound)state[0]), ((Compound)state[1]), ((Frame)arg), ((Environment)state[2]), ((Globals)state[3]));
            break;
        case 4 :
            if(arg != Globals.FALSE)
            {

rslt = ((Flowable)state[0]);
            }
            else
                return KStream.theEmptyStream;
            break;
        case 3 :
            InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
            rslt = BuildGuardResult(InternalFunction.addjoinresult, ((Globals)state[0]));
            break;
        case 2 :
            rslt = EvaluateSingleArgument(((Compound)state[0]), ((Frame)arg), ((Environment)state[1]), ((Globals)state[2]));
            break;
        case 1 :
            rslt = EvaluateSegmentArguments(((Compound)state[0]), ((Frame)arg), ((Environment)state[1]), ((Globals)state[2]));
            break;
        case 0 :
            rslt = MatchKeywordOne(((Sexp)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3]));
            break;
    }
    return rslt;
}
/// <summary>
/// Runs the rule chosen by closureid on args. When exp is CallXOperator, every matching frame is
/// rewritten through flatmap (labels 11, 7, 3) and the result is a stream; otherwise only the first
/// frame is rewritten. Rules 3 and 1 always use just the first frame.
/// </summary>
public override Flowable apply(Compound args, Flowable exp,   Globals globals)
{
    Flowable rslt = null;
    Flowable pfrslt = null;
    switch(closureid)
    {
        case 3 :
            pfrslt = MatchSingleVariable(args, env, globals);
            if(pfrslt != KStream.theEmptyStream)
            {
                rslt = ExpandTemplate(env.adjoin((Frame)pfrslt.getHead()), globals);
            }
            break;
        case 4 :
            pfrslt = EvaluateBindingSequence(args, env, globals);
            if(pfrslt != KStream.theEmptyStream)
            {
                if(exp != MigrationSymbols.CallXOperator)
                {
                    rslt = BuildExpansion(env.adjoin((Frame)pfrslt.getHead()), globals);
                }
                else
                {
                    rslt = pfrslt.flatmap(new GenericInternalFunction(this, 11, new object[] { globals }));
                }
            }
            break;
        case 2 :
            pfrslt = EvaluatePatternPair(args, env, globals);
            if(pfrslt != KStream.theEmptyStream)
            {
                if(exp != MigrationSymbols.CallXOperator)
                {
                    rslt = BuildRewriteResult(env.adjoin((Frame)pfrslt.getHead()), globals);
                }
                else
                {
                    rslt = pfrslt.flatmap(new GenericInternalFunction(this, 7, new object[] { globals }));
                }
            }
            break;
        case 1 :
            pfrslt = MatchThreeElementRule(args, env, globals);
            if(pfrslt != KStream.theEmptyStream)
            {
                rslt = BuildThreeElementResult(env.adjoin((Frame)pfrslt.getHead()), globals);
            }
            break;
        case 0 :
            pfrslt = EvaluateArgumentSequence(args, env, globals);
            if(pfrslt != KStream.theEmptyStream)
            {
                if(exp != MigrationSymbols.CallXOperator)
                {
                    rslt = BuildGuardResult(env.adjoin((Frame)pfrslt.getHead()), globals);
                }
                else
                {
                    rslt = pfrslt.flatmap(new GenericInternalFunction(this, 3, new object[] { globals }));
                }
            }
            break;
    }
    // On no match, CallXOperator callers get the empty stream, a SymbolAtom exp is itself the
    // result, and any other exp raises OutOfTheLanguageException carrying exp.
    if(pfrslt == KStream.theEmptyStream)
    {
        if(exp == MigrationSymbols.CallXOperator)
        {
            rslt = KStream.theEmptyStream;
        }
        else
        {
            if(exp is SymbolAtom)
            {
                rslt = exp;
            }
            else
            {
                throw new OutOfTheLanguageException(exp);
            }
        }
    }
    return rslt;
}
/// <summary>
/// Rebinds the same rule to another environment; globals is null because the constructor ignores
/// it.
/// </summary>
public override ClosureAtom getcopy(Environment env)
{
    return new DispatchClosure(this.closureid, env, null);
}
/// <summary>
/// Rule selector read by apply, which handles 0 to 4; BuildRewriteResult creates closures with 3.
/// </summary>
public int closureid = 0;
}
}
