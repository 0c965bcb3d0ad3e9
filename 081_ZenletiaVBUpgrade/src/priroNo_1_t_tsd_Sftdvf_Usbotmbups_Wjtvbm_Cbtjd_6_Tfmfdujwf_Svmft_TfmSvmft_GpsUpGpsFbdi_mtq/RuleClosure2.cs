/*
 * Rewrites a For loop that the pattern recognises into a ForEach form, or rejects the rewrite when
 * the loop body rules it out. apply chooses an entry form by closureid. Form 1 takes seven
 * arguments with the code first and passes them to SelectiveRuleForToForeach with the code moved
 * last. Form 0 takes the six descriptors and then the code, pattern-matches the code through the
 * nested PatternMatcherFunc, and sends the resulting frame or frames to DispatchMatchResult.
 * Continuations are numbered labels: each flatmap site passes a GenericInternalFunction with a
 * label and a state array, and call sends each label back to its method, so each state layout must
 * match the casts in call.
 */
using System;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_GpsUpGpsFbdi_mtq
{
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions;

/// <summary>
/// Closure whose env comes from ClosureAtom. Its closureid selects the argument layout that apply
/// accepts.
/// </summary>
[Serializable]
public class RuleClosure2 : ClosureAtom
{
/// <summary>
/// Returns a one-frame binding of all seven arguments, or the empty stream when the count is not
/// exactly seven. Because the length is checked first, none of the car/cdr steps can run past the
/// list.
/// </summary>
public Flowable ParseSevenArguments(Compound exp, Environment env, Globals globals)
{
    Frame cframe = PairFrame.nil;
    if (exp.Length() == 7)
    {
        // In this layout the code comes first, ahead of the six descriptors.
        cframe = cframe.addBinding(new Binding(Symbols.Code, (Flowable) exp.car)); exp = exp.cdr;
        cframe = cframe.addBinding(new Binding(Symbols.Vb6TypeFromArray, (Flowable) exp.car)); exp = exp.cdr;
        cframe = cframe.addBinding(new Binding(Symbols.TypeFromArray, (Flowable) exp.car)); exp = exp.cdr;
        cframe = cframe.addBinding(new Binding(Symbols.Item, (Flowable) exp.car)); exp = exp.cdr;
        cframe = cframe.addBinding(new Binding(Symbols.TheArray, (Flowable) exp.car)); exp = exp.cdr;
        cframe = cframe.addBinding(new Binding(Symbols.ArrayAccess, (Flowable) exp.car)); exp = exp.cdr;
        cframe = cframe.addBinding(new Binding(Symbols.RemovedFirstStat, (Flowable) exp.car)); exp = exp.cdr;
        return cframe;
    }
    // The empty stream is the "no match" signal that apply tests for.
    return KStream.theEmptyStream;
}

/// <summary>
/// Runs in an environment that already holds the seven bindings from ParseSevenArguments.
/// </summary>
public Flowable ApplyBoundArguments(Environment env, Globals globals)
{
    // The flag is reset to FALSE before delegating. forceAllSolutions makes the assignment take
    // effect now rather than lazily.
    env.setVariable(Symbols.DeclRemovedFlag, (Flowable) Globals.FALSE).forceAllSolutions();
    // Rebuilds the argument list as Vb6TypeFromArray, TypeFromArray, Item, TheArray, ArrayAccess,
    // RemovedFirstStat, Code. This is the order ParseSixArguments reads: six descriptors, then the
    // code last.
    return env.lookupVariable(Symbols.SelectiveRuleForToForeach).apply(env.lookupVariable(Symbols.Vb6TypeFromArray).crossCons(env.lookupVariable(Symbols.TypeFromArray).crossCons(env.lookupVariable(Symbols.Item).crossCons(env.lookupVariable(Symbols.TheArray).crossCons(env.lookupVariable(Symbols.ArrayAccess).crossCons(env.lookupVariable(Symbols.RemovedFirstStat).crossCons(env.lookupVariable(Symbols.Code).crossCons((Flowable) Compound.nil))))))), null, globals);
}

/// <summary>
/// Binds six descriptors in order and then requires exactly one element left, the code. Every step
/// checks for nil first, so a short list yields the empty stream instead of failing. It returns the
/// stream of frames produced by matching the code, not a single frame.
/// </summary>
public Flowable ParseSixArguments(Compound exp, Environment env, Globals globals)
{
    Frame cframe = PairFrame.nil;
    if (exp == Compound.nil) return KStream.theEmptyStream;
    cframe = cframe.addBinding(new Binding(Symbols.Vb6TypeFromArray, (Flowable) exp.car)); exp = exp.cdr;
    if (exp == Compound.nil) return KStream.theEmptyStream;
    cframe = cframe.addBinding(new Binding(Symbols.TypeFromArray, (Flowable) exp.car)); exp = exp.cdr;
    if (exp == Compound.nil) return KStream.theEmptyStream;
    cframe = cframe.addBinding(new Binding(Symbols.Item, (Flowable) exp.car)); exp = exp.cdr;
    if (exp == Compound.nil) return KStream.theEmptyStream;
    cframe = cframe.addBinding(new Binding(Symbols.TheArray, (Flowable) exp.car)); exp = exp.cdr;
    if (exp == Compound.nil) return KStream.theEmptyStream;
    cframe = cframe.addBinding(new Binding(Symbols.ArrayAccess, (Flowable) exp.car)); exp = exp.cdr;
    if (exp == Compound.nil) return KStream.theEmptyStream;
    cframe = cframe.addBinding(new Binding(Symbols.RemovedFirstStat, (Flowable) exp.car)); exp = exp.cdr;
    // Rejects both a missing code element and any extra trailing element, so the accepted length
    // is exactly seven.
    if (exp == Compound.nil || exp.cdr != Compound.nil) return KStream.theEmptyStream;
    return MatchWithFirstBinding(exp.car, cframe, env, globals);
}

/// <summary>
/// Adds the Code binding, then continues with label 5 (MatchArguments) for the frame, carrying exp,
/// env and globals in that order.
/// </summary>
public Flowable MatchWithFirstBinding(Sexp exp, Frame cframe, Environment env, Globals globals)
{
    Flowable exp_stream = null;
    cframe = cframe.addBinding(new Binding(Symbols.Code, (Flowable) exp));
    exp_stream = cframe;
    return exp_stream.flatmap(new GenericInternalFunction(this, 5, new object[] { exp, env, globals }));
}

/// <summary>
/// Matches the code against a matcher list holding one PatternMatcherFunc. The follow-on
/// SchMatcherInternalFunction is given Symbols.Sch, the name DispatchMatchResult later reads as the
/// matched code.
/// </summary>
public Flowable MatchArguments(Sexp exp, Frame cframe, Environment env, Globals globals)
{
    return new MatchSchArgs().apply(new SchMatcherFuncList(new PatternMatcherFunc(env), null), exp, cframe, env, globals).flatmap(new SchMatcherInternalFunction(Symbols.Sch, new SchMatcherFuncList(new PatternMatcherFunc(env), null), exp, env));
}

/// <summary>
/// Defines Counter (the resolved loop counter) and VarName (the result of FormatExpression applied
/// to Counter). It then evaluates the guard chain: counter used in the matched code, else a by-ref
/// reference when generating C#, else Item assigned, else ArrayAccess assigned.
/// </summary>
public Flowable DispatchMatchResult(Environment env, Globals globals)
{
    ((Sexp) env.defineVariable(Symbols.Counter, ResolveFrame(env, globals))).forceAllSolutions();
    ((Sexp) env.defineVariable(Symbols.VarName, MUtils.the_sexecuting(Symbols.GetExprRes, env.lookupVariable(Symbols.FormatExpression)).apply(env.lookupVariable(Symbols.Counter).crossCons((Flowable) Compound.nil), null, globals))).forceAllSolutions();
    // A FALSE guard means none of the blocking conditions held. RemoveDeclRule then gets Item and
    // a sequence holding a ForEach over (ForElem Item TypeFromArray) and TheArray, whose body is
    // ChangeArrayItem applied to ArrayAccess, Item and Statement, followed by the NextStatement
    // segment. Any other value sends the original inputs to RestoreFirstStatRule.
    return env.lookupVariable(Symbols.VarUsedInCode).apply(env.lookupVariable(Symbols.VarName).crossCons(env.lookupVariable(Symbols.CaretSymbol).apply(env.lookupVariable(Symbols.Sch).crossCons(env.lookupVariable(Symbols.SeqKeyword).apply((Compound) Compound.nil, null, globals).crossCons((Flowable) Compound.nil)), null, globals).crossCons((Flowable) Compound.nil)), null, globals).flatmap(new GenericInternalFunction(this, 4, new object[] { env, globals })).getHead() == Globals.FALSE
        ? env.lookupVariable(Symbols.RemoveDeclRule).apply(env.lookupVariable(Symbols.Item).crossCons(env.lookupVariable(Symbols.CaretSymbol).apply(env.lookupVariable(Symbols.Sch).crossCons(env.lookupVariable(Symbols.SeqKeyword).apply(env.lookupVariable(Symbols.ForEachKeyword).apply(env.lookupVariable(Symbols.ForElem).apply(env.lookupVariable(Symbols.Item).crossCons(env.lookupVariable(Symbols.TypeFromArray).crossCons((Flowable) Compound.nil)), null, globals).crossCons(env.lookupVariable(Symbols.TheArray).crossCons(env.lookupVariable(Symbols.ChangeArrayItem).apply(env.lookupVariable(Symbols.ArrayAccess).crossCons(env.lookupVariable(Symbols.Item).crossCons(env.lookupVariable(Symbols.Statement).crossCons((Flowable) Compound.nil))), null, globals).crossCons(env.lookupVariable(Symbols.NextStatement).crossAppend((Flowable) Compound.nil)))), null, globals).crossCons((Flowable) Compound.nil), null, globals).crossCons((Flowable) Compound.nil)), null, globals).crossCons((Flowable) Compound.nil)), null, globals)
        : env.lookupVariable(Symbols.RestoreFirstStatRule).apply(env.lookupVariable(Symbols.TypeFromArray).crossCons(env.lookupVariable(Symbols.Item).crossCons(env.lookupVariable(Symbols.TheArray).crossCons(env.lookupVariable(Symbols.RemovedFirstStat).crossCons(env.lookupVariable(Symbols.Code).crossCons((Flowable) Compound.nil))))), null, globals);
}

/// <summary>
/// Label 4, the first link of the guard chain, receiving the VarUsedInCode result. A non-FALSE
/// value ends the chain as true. Otherwise it tests the by-ref condition only when GenerateCsharp
/// is not FALSE, and in either case passes the result on to label 2.
/// </summary>
public Flowable EvaluateGuardedBranch(Sexp arg, Environment env, Globals globals)
{
    // Guards must be concrete. A symbolic value cannot be ordered as true or false, so it raises
    // instead of guessing.
    if (arg.symbolicP())
        throw new UnknownErrorException("Condition not reducible to constant");
    if (arg != Globals.FALSE)
        return arg;
    Flowable branch;
    if (env.lookupVariable(Symbols.GenerateCsharp).getHead() != Globals.FALSE)
        branch = env.lookupVariable(Symbols.ContainsRefInsideByRefParameter).apply(env.lookupVariable(Symbols.ArrayAccess).crossCons(env.lookupVariable(Symbols.Statement).crossCons((Flowable) Compound.nil)), null, globals).flatmap(new GenericInternalFunction(this, 2, new object[] { env, globals }));
    else
        branch = ((Flowable) Globals.FALSE).flatmap(new GenericInternalFunction(this, 2, new object[] { env, globals }));
    // Label 3 re-checks the final value for symbolic content before it reaches
    // DispatchMatchResult.
    return branch.flatmap(new GenericInternalFunction(this, 3, new object[] { env, globals }));
}

/// <summary>
/// Label 2: when the earlier guard is FALSE, asks IsVarAssigned whether Item is assigned in
/// Statement, passing whether Vb6TypeFromArray is a struct. The result goes on to label 1.
/// </summary>
public Flowable EvaluateLeftBranch(Sexp arg, Environment env, Globals globals)
{
    if (arg.symbolicP())
        throw new UnknownErrorException("Condition not reducible to constant");
    if (arg != Globals.FALSE)
        return arg;
    return env.lookupVariable(Symbols.IsVarAssigned).apply(env.lookupVariable(Symbols.IsAStruct).apply(env.lookupVariable(Symbols.Vb6TypeFromArray).crossCons((Flowable) Compound.nil), null, globals).crossCons(env.lookupVariable(Symbols.Item).crossCons(env.lookupVariable(Symbols.Statement).crossCons((Flowable) Compound.nil))), null, globals).flatmap(new GenericInternalFunction(this, 1, new object[] { env, globals }));
}

/// <summary>
/// Label 1: same test as EvaluateLeftBranch, but for ArrayAccess instead of Item. The result goes
/// on to label 0.
/// </summary>
public Flowable EvaluateRightBranch(Sexp arg, Environment env, Globals globals)
{
    if (arg.symbolicP())
        throw new UnknownErrorException("Condition not reducible to constant");
    if (arg != Globals.FALSE)
        return arg;
    return env.lookupVariable(Symbols.IsVarAssigned).apply(env.lookupVariable(Symbols.IsAStruct).apply(env.lookupVariable(Symbols.Vb6TypeFromArray).crossCons((Flowable) Compound.nil), null, globals).crossCons(env.lookupVariable(Symbols.ArrayAccess).crossCons(env.lookupVariable(Symbols.Statement).crossCons((Flowable) Compound.nil))), null, globals).flatmap(new GenericInternalFunction(this, 0, new object[] { env, globals }));
}

/// <summary>
/// Label 0, the end of the chain. For non-symbolic input it returns its argument, so its only
/// effect is the symbolic check.
/// </summary>
public Flowable FalseGuardFirst(Sexp arg, Environment env, Globals globals)
{
    if (arg.symbolicP())
        throw new UnknownErrorException("Condition not reducible to constant");
    if (arg == Globals.FALSE)
        return Globals.FALSE;
    return arg;
}

/// <summary>
/// Label 3. Apart from the symbolic check it returns the argument unchanged, like FalseGuardFirst.
/// </summary>
public Flowable FalseGuardSecond(Sexp arg, Environment env, Globals globals)
{
    if (arg.symbolicP())
        throw new UnknownErrorException("Condition not reducible to constant");
    if (arg == Globals.FALSE)
        return Globals.FALSE;
    return arg;
}

/// <summary>
/// Resolves the loop counter from CountValue. If CountValue is a two-argument ForElem form such as
/// (ForElem x t), the result is x, bound as CcSymbol. Otherwise CountValue itself is returned.
/// </summary>
public Flowable ResolveFrame(Environment env, Globals globals)
{
    Sexp temp_process = env.lookupVariable(Symbols.CountValue).getHead();
    Flowable local_sol = null;
    Frame cframe = PairFrame.nil;
    if ((local_sol = MatchRuleHead(temp_process, cframe, env, globals)) != KStream.theEmptyStream)
    {
        // Adjoins the match frame so the CcSymbol lookup below sees the ForElem form's first
        // argument.
        env = env.adjoin((Frame) (object) local_sol.getHead());
        return env.lookupVariable(Symbols.CcSymbol);
    }
    // No match: adjoins an empty frame and keeps the plain CountValue.
    local_sol = PairFrame.nil;
    env = env.adjoin((Frame) (object) local_sol.getHead());
    return env.lookupVariable(Symbols.CountValue);
}

/// <summary>
/// Accepts only ForElem forms and passes their arguments, without the functor, to
/// BindPairArguments.
/// </summary>
public Flowable MatchRuleHead(Sexp exp, Frame cframe, Environment env, Globals globals)
{
    if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.ForElem)) != null)
        return BindPairArguments(((Compound) (object) exp).cdr, cframe, env, globals);
    return KStream.theEmptyStream;
}

/// <summary>
/// Exactly two arguments are required. The first becomes CcSymbol and the second TrueSymbol. Any
/// other count returns the empty stream.
/// </summary>
public Flowable BindPairArguments(Compound exp, Frame cframe, Environment env, Globals globals)
{
    if (exp.Length() == 2)
    {
        cframe = cframe.addBinding(new Binding(Symbols.CcSymbol, (Flowable) exp.car)); exp = exp.cdr;
        cframe = cframe.addBinding(new Binding(Symbols.TrueSymbol, (Flowable) exp.car)); exp = exp.cdr;
        return cframe;
    }
    return KStream.theEmptyStream;
}

/// <summary>
/// Continuation dispatcher for this closure. Each label's state casts mirror the object array built
/// at the matching flatmap site.
/// </summary>
public override Flowable call(int label, Object[] state, Sexp arg)
{
    Flowable cframe = null;
    switch (label)
    {
    // Label 6 adjoins the frame to the closure's own env, not a per-call one, and stores it in
    // InternalFunction.addjoinresult before dispatching. Only globals travels in state.
    case 6: InternalFunction.addjoinresult = env.adjoin((Frame) (object) arg.getHead()); cframe = DispatchMatchResult(InternalFunction.addjoinresult, (Globals) state[0]); break;
    case 5: cframe = MatchArguments((Sexp) state[0], (Frame) (object) arg, (Environment) state[1], (Globals) state[2]); break;
    case 4: cframe = EvaluateGuardedBranch(arg, (Environment) state[0], (Globals) state[1]); break;
    case 3: cframe = FalseGuardSecond(arg, (Environment) state[0], (Globals) state[1]); break;
    case 2: cframe = EvaluateLeftBranch(arg, (Environment) state[0], (Globals) state[1]); break;
    case 1: cframe = EvaluateRightBranch(arg, (Environment) state[0], (Globals) state[1]); break;
    case 0: cframe = FalseGuardFirst(arg, (Environment) state[0], (Globals) state[1]); break;
    }
    return cframe;
}

/// <summary>
/// Selects the argument layout in apply: 1 for seven arguments with the code first, 0 for six
/// descriptors followed by the code.
/// </summary>
public int closureid = 0;
/// <summary>
/// The constructor keeps only cid and env. The globals argument is not stored.
/// </summary>
public RuleClosure2(int cid, Environment env, Globals globals) : base(env)
{closureid = cid;}

/// <summary>
/// Parses args according to closureid, then runs the rule in an environment extended with the
/// resulting bindings. exp is the calling form. It decides the outcome when parsing fails and
/// whether all matches or only the first are used.
/// </summary>
public override Flowable apply(Compound args, Flowable exp, Globals globals)
{
    Flowable result = null;
    Flowable parameters = null;
    switch (closureid)
    {
    case 1:
        parameters = ParseSevenArguments(args, env, globals);
        if (parameters != KStream.theEmptyStream)
            result = ApplyBoundArguments(env.adjoin((Frame) (object) parameters.getHead()), globals);
        break;
    case 0:
        parameters = ParseSixArguments(args, env, globals);
        if (parameters != KStream.theEmptyStream)
        {
            // Outside a CallXOperator call only the head frame is dispatched. Under CallXOperator
            // every matching frame is dispatched through label 6.
            if (exp != Symbols.CallXOperator)
                result = DispatchMatchResult(env.adjoin((Frame) (object) parameters.getHead()), globals);
            else
                result = parameters.flatmap(new GenericInternalFunction(this, 6, new object[] { globals }));
        }
        break;
    }
    // Failed parse: under CallXOperator the result is no solutions, a symbol exp is returned as
    // is, and any other form raises OutOfTheLanguageException.
    if (parameters == KStream.theEmptyStream)
    {
        if (exp == Symbols.CallXOperator)
            result = KStream.theEmptyStream;
        else if (exp is SymbolAtom)
            result = exp;
        else
            throw new OutOfTheLanguageException(exp);
    }
    return result;
}

/// <summary>
/// Passing null for globals loses nothing, because the constructor does not keep it.
/// </summary>
public override ClosureAtom getcopy(Environment env)
{return new RuleClosure2(closureid, env, null);}

/// <summary>
/// Recognises the form (For (ForControl (Assign CountValue Start) End increments...) Statement
/// rest...). Each increment must have type IncrementOneStatement, and the match is kept only when
/// ForeachInfo of the whole form equals the Segment built from the four array descriptors.
/// </summary>
[Serializable]
public class PatternMatcherFunc : SchMatcherFunc
{
/// <summary>
/// Stored at construction. The methods below use the env passed to each call.
/// </summary>
private Environment env = null;
public PatternMatcherFunc(Environment e)
{env = e;}

/// <summary>
/// Structural match first, then label 4 adds ConvertedFor and applies the equality check to each
/// resulting frame.
/// </summary>
public Flowable MatchExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
{
    Flowable match = null;
    match = MatchWfeExpression(exp, cframe, env, globals);
    return match.flatmap(new GenericInternalFunction(this, 4, new object[] { exp, env, globals }));
}

public Flowable MatchAndFinish(Sexp exp, Frame cframe, Environment env, Globals globals)
{return FinishMatch(BindMatchedSegment(exp, cframe, env, globals), env, globals);}

/// <summary>
/// For a single result, a non-FALSE value keeps the frame and FALSE drops it. For several results,
/// label 3 keeps the frame once per non-FALSE value.
/// </summary>
public Flowable FinishMatch(Flowable matchresult, Environment env, Globals globals)
{
    Flowable result = null;
    if (matchresult == KStream.theEmptyStream)
        return KStream.theEmptyStream;
    result = EvaluateMatchRule(env.adjoin((Frame) (object) matchresult), globals);
    if (result == KStream.theEmptyStream)
        result = KStream.theEmptyStream;
    else if (result.isSingletonStream())
        result = result != Globals.FALSE ? matchresult : KStream.theEmptyStream;
    else
        result = result.flatmap(new GenericInternalFunction(this, 3, new object[] { matchresult }));
    return result;
}

/// <summary>
/// Compares the executed ForeachInfo of ConvertedFor with Segment(TypeFromArray, Item, TheArray,
/// ArrayAccess), using names bound by the caller's environment.
/// </summary>
public Flowable EvaluateMatchRule(Environment env, Globals globals)
{
    return env.lookupVariable(Symbols.EqualP).apply(MUtils.the_sexecuting(Symbols.ForeachInfo, env.lookupVariable(Symbols.ConvertedFor)).crossCons(env.lookupVariable(Symbols.Segment).apply(env.lookupVariable(Symbols.TypeFromArray).crossCons(env.lookupVariable(Symbols.Item).crossCons(env.lookupVariable(Symbols.TheArray).crossCons(env.lookupVariable(Symbols.ArrayAccess).crossCons((Flowable) Compound.nil)))), null, globals).crossCons((Flowable) Compound.nil)), null, globals);
}

/// <summary>
/// Binds the whole For form, so the equality check works on the original expression.
/// </summary>
public Flowable BindMatchedSegment(Sexp exp, Frame cframe, Environment env, Globals globals)
{
    cframe = cframe.addBinding(new Binding(Symbols.ConvertedFor, (Flowable) exp));
    return cframe;
}

/// <summary>
/// Accepts only For forms. The argument list without the functor goes to MatchArgumentList.
/// </summary>
public Flowable MatchWfeExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
{
    if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.ForKeyword)) != null)
        return MatchArgumentList(((Compound) (object) exp).cdr, cframe, env, globals);
    return KStream.theEmptyStream;
}

/// <summary>
/// The first For argument must be the ForControl form. Label 2 then matches the remaining For
/// arguments as the body.
/// </summary>
public Flowable MatchArgumentList(Compound exp, Frame cframe, Environment env, Globals globals)
{
    if (exp != Compound.nil)
        return MatchSingleExpression(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 2, new object[] { exp.cdr, env, globals }));
    return KStream.theEmptyStream;
}

/// <summary>
/// Needs at least one body element: the first becomes Statement and the rest go to NextStatement.
/// </summary>
public Flowable MatchHeadAndRest(Compound exp, Frame cframe, Environment env, Globals globals)
{
    if (exp == Compound.nil)
        return KStream.theEmptyStream;
    cframe = cframe.addBinding(new Binding(Symbols.Statement, (Flowable) exp.car)); exp = exp.cdr;
    return BindRestSegment(exp, exp, cframe, env, globals);
}

/// <summary>
/// NextStatement covers everything from exp to the end of the list, possibly nothing. The iseg
/// argument is not read.
/// </summary>
public Flowable BindRestSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
{return cframe = cframe.addBinding(new Binding(Symbols.NextStatement, (Flowable) new SegmentAtom(exp, (Compound) Compound.nil)));}

/// <summary>
/// Accepts only ForControl forms and matches their arguments as a sequence.
/// </summary>
public Flowable MatchSingleExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
{
    if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.ForControl)) != null)
        return MatchExpressionSequence(((Compound) (object) exp).cdr, cframe, env, globals);
    return KStream.theEmptyStream;
}

/// <summary>
/// The first ForControl argument must be (Assign CountValue Start). Label 1 then matches the rest.
/// </summary>
public Flowable MatchExpressionSequence(Compound exp, Frame cframe, Environment env, Globals globals)
{
    if (exp != Compound.nil)
        return MatchWfeOperand(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 1, new object[] { exp.cdr, env, globals }));
    return KStream.theEmptyStream;
}

/// <summary>
/// The element after the assignment is bound as End. All later elements form the increment segment.
/// </summary>
public Flowable MatchFirstPattern(Compound exp, Frame cframe, Environment env, Globals globals)
{
    if (exp == Compound.nil)
        return KStream.theEmptyStream;
    cframe = cframe.addBinding(new Binding(Symbols.End, (Flowable) exp.car)); exp = exp.cdr;
    return MatchSegmentSequence(exp, exp, cframe, env, globals);
}

/// <summary>
/// Binds IncrementOption to a segment that starts empty at iseg and is extended one element at a
/// time. Matching succeeds only if every remaining element is an IncrementOneStatement, so zero
/// increments is accepted and a bad element fails the whole match.
/// </summary>
public Flowable MatchSegmentSequence(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
{
    Flowable env_stream = null;
    Frame cexp = cframe;
    SegmentAtom seg = new SegmentAtom(iseg, exp);
    cframe = cframe.addBinding(new Binding(Symbols.IncrementOption, (Flowable) seg));
    // cexp carries the frame returned by the type check, while cframe is the frame holding the
    // IncrementOption binding that gets returned.
    while (exp != Compound.nil)
    {
        if ((env_stream = MatchesAtomType(exp.car, cexp, env, globals)) == KStream.theEmptyStream)
            return ReturnIfEmpty(exp, cframe, env, globals);
        exp = exp.cdr;
        if (!env_stream.isSingletonStream())
            return env_stream.flatmap(new GenericInternalFunction(this, 0, new object[] { exp, iseg, env, globals }));
        cexp = (Frame) (object) env_stream.getHead();
        // Extends the bound segment to cover the element just accepted. For example, after two
        // accepted elements it spans those two.
        seg.setEnd(exp);
    }
    return ReturnIfEmpty(exp, cframe, env, globals);
}

/// <summary>
/// Type test only: on success the incoming frame is returned unchanged.
/// </summary>
public Flowable MatchesAtomType(Sexp exp, Frame cframe, Environment env, Globals globals)
{
    if (!AMHelper.isType(Symbols.IncrementOneStatement, exp, env, globals))
        return KStream.theEmptyStream;
    return cframe;
}

/// <summary>
/// Success only when the scan reached the end of the list. Stopping early means an element failed
/// the test.
/// </summary>
public Flowable ReturnIfEmpty(Compound exp, Frame cframe, Environment env, Globals globals)
{
    if (exp == Compound.nil)
        return cframe;
    return KStream.theEmptyStream;
}

/// <summary>
/// Accepts only Assign forms and binds their two arguments.
/// </summary>
public Flowable MatchWfeOperand(Sexp exp, Frame cframe, Environment env, Globals globals)
{
    if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.AssignKeyword)) != null)
        return BindTwoSymbols(((Compound) (object) exp).cdr, cframe, env, globals);
    return KStream.theEmptyStream;
}

/// <summary>
/// Exactly two arguments: the loop variable as CountValue and the initial value as Start.
/// </summary>
public Flowable BindTwoSymbols(Compound exp, Frame cframe, Environment env, Globals globals)
{
    if (exp.Length() == 2)
    {
        cframe = cframe.addBinding(new Binding(Symbols.CountValue, (Flowable) exp.car)); exp = exp.cdr;
        cframe = cframe.addBinding(new Binding(Symbols.Start, (Flowable) exp.car)); exp = exp.cdr;
        return cframe;
    }
    return KStream.theEmptyStream;
}

/// <summary>
/// Continuation dispatcher for the matcher. The state casts mirror the arrays built at the flatmap
/// sites in this class.
/// </summary>
public override Flowable call(int label, Object[] state, Sexp arg)
{
    Flowable match = null;
    switch (label)
    {
    case 4: match = MatchAndFinish((Sexp) state[0], (Frame) (object) arg, (Environment) state[1], (Globals) state[2]); break;
    // Label 3: a FALSE equality result yields no solution. Otherwise the saved match frame from
    // state is returned.
    case 3:
        if (arg == Globals.FALSE)
            return KStream.theEmptyStream;
        match = (Flowable) state[0];
        break;
    case 2: match = MatchHeadAndRest((Compound) state[0], (Frame) (object) arg, (Environment) state[1], (Globals) state[2]); break;
    case 1: match = MatchFirstPattern((Compound) state[0], (Frame) (object) arg, (Environment) state[1], (Globals) state[2]); break;
    case 0: match = MatchSegmentSequence((Compound) state[0], (Compound) state[1], (Frame) (object) arg, (Environment) state[2], (Globals) state[3]); break;
    }
    return match;
}

/// <summary>
/// Entry point used by the Sch matching machinery.
/// </summary>
public override Flowable match(Sexp exp, Frame cframe, Environment env, Globals globals)
{return MatchExpression(exp, cframe, env, globals);}
}
}
}
