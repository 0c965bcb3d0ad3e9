/*
 * Matches a compound expression whose head is one of twelve keyword symbols, either bare or
 * wrapped as a typed expression, and whose tail holds exactly one operand. It accepts the match
 * only when that operand, passed through the environment's StringToNumber procedure, passes the
 * PPositiveLiteral type test. smatch starts from an empty frame; MatchExpression and MatchCompound
 * test the head through a lazy interleaved chain running from MatchKeyword12 down to
 * MatchKeyword01, and BindSingleVariable then binds the operand to StrValue. Each frame that
 * survives is adjoined to the environment and checked by EvaluateMatch, which reads StrValue back.
 * The steps are linked by numbered labels dispatched in call, so each state array must match the
 * casts in its case.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_DTibsq_wc7_up_dtibsq_usbotgpsnbujpot_mtq
{
    /// <summary>
    /// A Property whose results are lazy streams of frames: an empty stream means no match, and a
    /// Frame returned directly stands for a one-element stream of that frame.
    /// </summary>
    [Serializable]
    public class SpecialFormMatcher : Property{
/// <summary>
/// Checks a candidate frame after the structural match; env must already have the frame adjoined,
/// as case 13 does, so that StrValue resolves.
/// </summary>
public Flowable Evaluate(
    Environment env,
    Globals globals)
{
    return EvaluateMatch(
        env,
        globals);
}

/// <summary>
/// Entry point for the structural part of the match; it only forwards to MatchExpression with the
/// caller's starting frame.
/// </summary>
public Flowable Match(
    Sexp exp,
    Frame cframe,
    Environment env,
    Globals globals)
{
    return MatchExpression(
        exp,
        cframe,
        env,
        globals);
}

/// <summary>
/// Converts the operand bound to StrValue and reports the type test as Globals.TRUE or
/// Globals.FALSE, never as an empty stream.
/// </summary>
public Flowable EvaluateMatch(
    Environment env,
    Globals globals)
{
    // Builds a one-element argument list from the StrValue binding, applies the StringToNumber
    // procedure to it and keeps only the head of the resulting stream; the lookup depends on
    // StrValue having been bound by BindSingleVariable.
    Sexp databasename = env.lookupVariable(TransformationSymbols.StringToNumber).apply(
            env.lookupVariable(TransformationSymbols.StrValue).crossCons(
                Compound.nil),
            null,
            globals).getHead();
    // The type check runs against the empty PairFrame.nil, so any bindings it produces are
    // discarded and only emptiness versus non-emptiness is used.
    Flowable tmp174672 = null;
    if(!((tmp174672 = CheckType(
        databasename,
        PairFrame.nil,
        env,
        globals)
        ) ==
            KStream.theEmptyStream))
    {
        return Globals.TRUE;
    }
    else
    {
        return Globals.FALSE;
    }
}

/// <summary>
/// Returns the given frame unchanged when AMHelper.isType accepts expr as PPositiveLiteral,
/// otherwise the empty stream; it adds no bindings of its own.
/// </summary>
public Flowable CheckType(
    Sexp expr,
    Frame cframe,
    Environment env,
    Globals globals)
{
    if(!AMHelper.isType(
        TransformationSymbols.PPositiveLiteral,
        expr,
        env,
        globals))
    {
        return KStream.theEmptyStream;
    }
    else
    {
        return cframe;
    }
}

/// <summary>
/// Checks the shape of the input before any keyword test; a null from wfeCheckExpression means the
/// expression is rejected with no frames.
/// </summary>
public Flowable MatchExpression(
    Sexp exp,
    Frame cframe,
    Environment env,
    Globals globals)
{
    // The checked expression replaces exp and is cast to Compound, so wfeCheckExpression must only
    // return null or a Compound, or the cast throws.
    if((exp = WfeHelper.wfeCheckExpression(
        exp))
        != null)
    {
        return MatchCompound(
            (Compound)exp,
            cframe,
            env,
            globals);
    }
    else
    {
        return KStream.theEmptyStream;
    }
}

/// <summary>
/// Splits the compound into a head and a tail: the head must match a keyword, and the tail is then
/// checked for arity and bound.
/// </summary>
public Flowable MatchCompound(
    Compound exp,
    Frame cframe,
    Environment env,
    Globals globals)
{
    // The empty list cannot supply a head, so nil yields no frames instead of reading car and cdr.
    if(!(exp ==
        Compound.nil))
    {
        // Each frame produced by the head match goes through label 11 in call, which runs
        // BindSingleVariable on the saved tail. For example, (k s) with k equal to DblValue yields
        // one frame with StrValue bound to s.
        return MatchWithFallback(
            exp.car,
            cframe,
            env,
            globals).
            flatmap(
                new GenericInternalFunction(
                    this,
                    11,
                    new object[]
                    {
                        exp.cdr,
                        env,
                        globals
                    }));
    }
    else
    {
        return KStream.theEmptyStream;
    }
}

/// <summary>
/// Succeeds only for a one-element list: () and (s t) give the empty stream, while (s) returns
/// cframe extended with StrValue bound to s.
/// </summary>
public Flowable BindSingleVariable(
    Compound exp,
    Frame cframe,
    Environment env,
    Globals globals)
{
    // Here exp is the tail after the head; exp.cdr not being nil means at least two operands were
    // supplied.
    if(exp ==
        Compound.nil
        || !(exp.cdr ==
            Compound.nil))
    {
        return KStream.theEmptyStream;
    }
    else
    {
        // addBinding's result is what gets returned, so the new binding reaches later steps only
        // through this returned frame.
        cframe = cframe.addBinding(
            new Binding(
                TransformationSymbols.StrValue,
                (Flowable)exp.car));
        return cframe;
    }
}

/// <summary>
/// Tries every keyword against the head, with MatchKeyword12 run at once and the remaining eleven
/// tests deferred through a promise chain.
/// </summary>
public Flowable MatchWithFallback(
    Sexp exp,
    Frame cframe,
    Environment env,
    Globals globals)
{
    // The starting frame is saved in the promise state so that each deferred keyword test starts
    // from the same frame as the first one.
    Frame locals174653 = cframe;
    Flowable tmp174654 = null;
    tmp174654 = MatchKeyword12(
        exp,
        cframe,
        env,
        globals);
    // interleave mixes the results of the immediate test with those of the deferred chain, so
    // label 10 runs only when a consumer asks for more results than MatchKeyword12 gave.
    return tmp174654.interleave(
        new GenericPromise(
            this,
            10,
            new object[]
            {
                exp,
                locals174653,
                env,
                globals
            }));
}

/// <summary>
/// Last link of the chain, reached through label 0; each MatchKeyword method compares only against
/// its own symbol and returns cframe unchanged on success, binding nothing for the head.
/// </summary>
public Flowable MatchKeyword01(
    Sexp exp,
    Frame cframe,
    Environment env,
    Globals globals)
{
    // The second test accepts a typed expression by comparing its inner expression, so a wrapped
    // keyword matches the same way as a bare one.
    if(!(exp.equalp(
        TransformationSymbols.HexValueKey)
        || exp.typedExpressionp() && exp.getExpression().equalp(
            TransformationSymbols.HexValueKey)))
    {
        return KStream.theEmptyStream;
    }
    else
    {
        return cframe;
    }
}

public Flowable MatchKeyword02(
    Sexp exp,
    Frame cframe,
    Environment env,
    Globals globals)
{
    if(!(exp.equalp(
        TransformationSymbols.OctValueKey)
        || exp.typedExpressionp() && exp.getExpression().equalp(
            TransformationSymbols.OctValueKey)))
    {
        return KStream.theEmptyStream;
    }
    else
    {
        return cframe;
    }
}

public Flowable MatchKeyword03(
    Sexp exp,
    Frame cframe,
    Environment env,
    Globals globals)
{
    if(!(exp.equalp(
        TransformationSymbols.LngValueKey)
        || exp.typedExpressionp() && exp.getExpression().equalp(
            TransformationSymbols.LngValueKey)))
    {
        return KStream.theEmptyStream;
    }
    else
    {
        return cframe;
    }
}

public Flowable MatchKeyword04(
    Sexp exp,
    Frame cframe,
    Environment env,
    Globals globals)
{
    if(!(exp.equalp(
        TransformationSymbols.DecValueKey)
        || exp.typedExpressionp() && exp.getExpression().equalp(
            TransformationSymbols.DecValueKey)))
    {
        return KStream.theEmptyStream;
    }
    else
    {
        return cframe;
    }
}

public Flowable MatchKeyword05(
    Sexp exp,
    Frame cframe,
    Environment env,
    Globals globals)
{
    if(!(exp.equalp(
        TransformationSymbols.SngValueKey)
        || exp.typedExpressionp() && exp.getExpression().equalp(
            TransformationSymbols.SngValueKey)))
    {
        return KStream.theEmptyStream;
    }
    else
    {
        return cframe;
    }
}

public Flowable MatchKeyword06(
    Sexp exp,
    Frame cframe,
    Environment env,
    Globals globals)
{
    if(!(exp.equalp(
        TransformationSymbols.DblValueKey)
        || exp.typedExpressionp() && exp.getExpression().equalp(
            TransformationSymbols.DblValueKey)))
    {
        return KStream.theEmptyStream;
    }
    else
    {
        return cframe;
    }
}

public Flowable MatchKeyword07(
    Sexp exp,
    Frame cframe,
    Environment env,
    Globals globals)
{
    if(!(exp.equalp(
        TransformationSymbols.HexValue)
        || exp.typedExpressionp() && exp.getExpression().equalp(
            TransformationSymbols.HexValue)))
    {
        return KStream.theEmptyStream;
    }
    else
    {
        return cframe;
    }
}

public Flowable MatchKeyword08(
    Sexp exp,
    Frame cframe,
    Environment env,
    Globals globals)
{
    if(!(exp.equalp(
        TransformationSymbols.OctValue)
        || exp.typedExpressionp() && exp.getExpression().equalp(
            TransformationSymbols.OctValue)))
    {
        return KStream.theEmptyStream;
    }
    else
    {
        return cframe;
    }
}

public Flowable MatchKeyword09(
    Sexp exp,
    Frame cframe,
    Environment env,
    Globals globals)
{
    if(!(exp.equalp(
        TransformationSymbols.LngValue)
        || exp.typedExpressionp() && exp.getExpression().equalp(
            TransformationSymbols.LngValue)))
    {
        return KStream.theEmptyStream;
    }
    else
    {
        return cframe;
    }
}

public Flowable MatchKeyword10(
    Sexp exp,
    Frame cframe,
    Environment env,
    Globals globals)
{
    if(!(exp.equalp(
        TransformationSymbols.DecValue)
        || exp.typedExpressionp() && exp.getExpression().equalp(
            TransformationSymbols.DecValue)))
    {
        return KStream.theEmptyStream;
    }
    else
    {
        return cframe;
    }
}

public Flowable MatchKeyword11(
    Sexp exp,
    Frame cframe,
    Environment env,
    Globals globals)
{
    if(!(exp.equalp(
        TransformationSymbols.SngValue)
        || exp.typedExpressionp() && exp.getExpression().equalp(
            TransformationSymbols.SngValue)))
    {
        return KStream.theEmptyStream;
    }
    else
    {
        return cframe;
    }
}

/// <summary>
/// First keyword tested, before any promise is forced; the other eleven follow in descending order
/// through labels 10 to 0.
/// </summary>
public Flowable MatchKeyword12(
    Sexp exp,
    Frame cframe,
    Environment env,
    Globals globals)
{
    if(!(exp.equalp(
        TransformationSymbols.DblValue)
        || exp.typedExpressionp() && exp.getExpression().equalp(
            TransformationSymbols.DblValue)))
    {
        return KStream.theEmptyStream;
    }
    else
    {
        return cframe;
    }
}public override Flowable call(int label, object[] state, Sexp arg)
    {
        Flowable t = null;
        // Continuation dispatcher: label selects the step, state holds the values captured when
        // the promise or function was created, and arg is the current stream element, which is a
        // frame for labels 11 and 13.
        switch (label)
        {
            // Runs after the structural match for each candidate frame; arg is the frame, and
            // state holds the env and globals from smatch.
            case 13:
                
                Flowable tmp174683 = null;
                // Adjoining the frame makes the StrValue binding visible to the StringToNumber
                // call in EvaluateMatch.
                if ((tmp174683 = Evaluate(((Environment)(state[0])).adjoin((Frame)arg), (Globals)(state[1])
                            )) == KStream.theEmptyStream)
                {
                    t = KStream.theEmptyStream;
                    break;
                }
                // A result with several elements is filtered element by element through label 12,
                // with the candidate frame saved as that label's state.
                if (!tmp174683.isSingletonStream())
                {
                    return tmp174683.flatmap(new GenericInternalFunction(this, 12, new object[] { arg }));
                }else
                {
                    // For a single result, anything other than Globals.FALSE keeps the candidate
                    // frame; FALSE drops it.
                    if (!(tmp174683 == Globals.FALSE))
                    {
                        return arg;
                    }else
                    {
                        t = KStream.theEmptyStream;
                        break;
                    }
                }

            // Filter step for a non-singleton evaluation result; FALSE becomes the empty stream.
            case 12:
                
                if (!(arg == Globals.FALSE))
                {
                    // The frame saved in state, not arg, is kept for each element that
                    // is not FALSE.
                    t = (Flowable)(state[0]);

                }
                else
                {
                    return KStream.theEmptyStream;
                }
                break;
            // state is {tail, env, globals} from MatchCompound, and arg is the frame produced by
            // the head match.
            case 11:
                t = BindSingleVariable(((Compound)state[0]), ((Frame)(arg)), ((Environment)state[1]),((Globals)state[2]));
            break;
            // Labels 10 down to 1 each run one keyword test on the saved state and interleave it
            // with a promise for the next lower label, so the state array of four values is passed
            // along unchanged.
            case 10:
                {
                    t = MatchKeyword11(
                (Sexp)(state[0]),
                ((Frame)(state[1])),
                ((Environment)(state[2])),
                ((Globals)(state[3])));
            t = t.interleave(
                new GenericPromise(
                    this,
                    9,
                    new object[]
                    {
                        (Sexp)(state[0]),
                        ((Frame)(state[1])),
                        ((Environment)(state[2])),
                        ((Globals)(state[3]))
                    }));
            break;
            }
            case 9:
                {
                    t = MatchKeyword10(
                (Sexp)(state[0]),
                ((Frame)(state[1])),
                ((Environment)(state[2])),
                ((Globals)(state[3])));
            t = t.interleave(
                new GenericPromise(
                    this,
                    8,
                    new object[]
                    {
                        (Sexp)(state[0]),
                        ((Frame)(state[1])),
                        ((Environment)(state[2])),
                        ((Globals)(state[3]))
                    }));
            break;
            }
            case 8:
                {
                    t = MatchKeyword09(
                (Sexp)(state[0]),
                ((Frame)(state[1])),
                ((Environment)(state[2])),
                ((Globals)(state[3])));
            t = t.interleave(
                new GenericPromise(
                    this,
                    7,
                    new object[]
                    {
                        (Sexp)(state[0]),
                        ((Frame)(state[1])),
                        ((Environment)(state[2])),
                        ((Globals)(state[3]))
                    }));
            break;
            }
            case 7:
                {
                    t = MatchKeyword08(
                (Sexp)(state[0]),
                ((Frame)(state[1])),
                ((Environment)(state[2])),
                ((Globals)(state[3])));
            t = t.interleave(
                new GenericPromise(
                    this,
                    6,
                    new object[]
                    {
                        (Sexp)(state[0]),
                        ((Frame)(state[1])),
                        ((Environment)(state[2])),
                        ((Globals)(state[3]))
                    }));
            break;
            }
            case 6:
                {
                    t = MatchKeyword07(
                (Sexp)(state[0]),
                ((Frame)(state[1])),
                ((Environment)(state[2])),
                ((Globals)(state[3])));
            t = t.interleave(
                new GenericPromise(
                    this,
                    5,
                    new object[]
                    {
                        (Sexp)(state[0]),
                        ((Frame)(state[1])),
                        ((Environment)(state[2])),
                        ((Globals)(state[3]))
                    }));
            break;
            }
            case 5:
                {
                    t = MatchKeyword06(
                (Sexp)(state[0]),
                ((Frame)(state[1])),
                ((Environment)(state[2])),
                ((Globals)(state[3])));
            t = t.interleave(
                new GenericPromise(
                    this,
                    4,
                    new object[]
                    {
                        (Sexp)(state[0]),
                        ((Frame)(state[1])),
                        ((Environment)(state[2])),
                        ((Globals)(state[3]))
                    }));
            break;
            }
            case 4:
                {
                    t = MatchKeyword05(
                (Sexp)(state[0]),
                ((Frame)(state[1])),
                ((Environment)(state[2])),
                ((Globals)(state[3])));
            t = t.interleave(
                new GenericPromise(
                    this,
                    3,
                    new object[]
                    {
                        (Sexp)(state[0]),
                        ((Frame)(state[1])),
                        ((Environment)(state[2])),
                        ((Globals)(state[3]))
                    }));
            break;
            }
            case 3:
                {
                    t = MatchKeyword04(
                (Sexp)(state[0]),
                ((Frame)(state[1])),
                ((Environment)(state[2])),
                ((Globals)(state[3])));
            t = t.interleave(
                new GenericPromise(
                    this,
                    2,
                    new object[]
                    {
                        (Sexp)(state[0]),
                        ((Frame)(state[1])),
                        ((Environment)(state[2])),
                        ((Globals)(state[3]))
                    }));
            break;
            }
            case 2:
                {
                    t = MatchKeyword03(
                (Sexp)(state[0]),
                ((Frame)(state[1])),
                ((Environment)(state[2])),
                ((Globals)(state[3])));
            t = t.interleave(
                new GenericPromise(
                    this,
                    1,
                    new object[]
                    {
                        (Sexp)(state[0]),
                        ((Frame)(state[1])),
                        ((Environment)(state[2])),
                        ((Globals)(state[3]))
                    }));
            break;
            }
            case 1:
                {
                    t = MatchKeyword02(
                (Sexp)(state[0]),
                ((Frame)(state[1])),
                ((Environment)(state[2])),
                ((Globals)(state[3])));
            t = t.interleave(
                new GenericPromise(
                    this,
                    0,
                    new object[]
                    {
                        (Sexp)(state[0]),
                        ((Frame)(state[1])),
                        ((Environment)(state[2])),
                        ((Globals)(state[3]))
                    }));
            break;
            }
            // End of the chain: no further promise is created, so MatchKeyword01 is the last
            // alternative tried.
            case 0:
                t = MatchKeyword01(((Sexp)(state[0])), ((Frame)(state[1])),
                    ((Environment)(state[2])),
                ((Globals)(state[3])));
                break;

        }
        return t;
    }

    /// <summary>
    /// Registers this instance in the environment under PPositiveLiteral, so a lookup of that
    /// symbol finds this matcher.
    /// </summary>
    public SpecialFormMatcher(Environment e, Globals g)
    {
		// The env and globals given here are stored on the instance, while smatch and the match
		// methods use the values passed in on each call.
		env = e; globals = g; type = TransformationSymbols.PPositiveLiteral;
		env.defineVariable(TransformationSymbols.PPositiveLiteral, this);
    }
    /// <summary>
    /// Runs the whole match on exp and returns a stream of the frames that pass both the structural
    /// and the evaluated checks.
    /// </summary>
    public override Flowable smatch(
                            Sexp exp,
                            Environment env,
                            Globals globals)
    {
        Flowable t = null;
        // Matching starts from the empty frame, so each frame produced holds only the StrValue
        // binding from BindSingleVariable.
        Frame locals = PairFrame.nil;
        // Each structurally matched frame goes through label 13 in call, which runs EvaluateMatch
        // and drops frames whose operand fails the type test.
        t = Match(
                exp,
                locals,
                env,
                globals).flatmap(
                    new GenericInternalFunction(
                        this,
                        13,
                        new object[]
                        {
                                        env,
                                        globals
                        }));
        return t;
    }
}
}
