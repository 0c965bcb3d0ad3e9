/*
 * Holds RuleClosure's state and its two entry points. apply picks one of four rules by closureid
 * and matches the argument list with that rule's Bind or Match method. It then adjoins the
 * resulting frame to the closure environment and evaluates the rule's body. call resumes suspended
 * work by label when a match yields several frames or offers later solutions lazily. getcopy
 * rebuilds the closure with the same rule on another environment.
 */
using System;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.kni;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;


namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_tvqqpsu_dmbtt_nbobhfs_mtq
{
[Serializable]
public partial class RuleClosure : ClosureAtom
{
    /// <summary>
    /// In apply, 0 selects MatchTwoElements, 1 MatchFirstElement, 2 BindSingleArgument and 3
    /// BindExpressionPair.
    /// </summary>
    public int closureid = 0;
    /// <summary>
    /// Only env is kept, by the base class; the Globals argument is not stored.
    /// </summary>
    public RuleClosure(int cid, Environment env, Globals globals) 
            : base(env)
    {
        closureid = cid;
    }


    /// <summary>
    /// Dispatches the GenericPromise and GenericInternalFunction objects created in this class. The
    /// label picks the method, and the state array must have the layout built where that label was
    /// created. For labels 0, 1 and 3, arg is the frame to resume with.
    /// </summary>
    public override Flowable call(int label, Object[] state, Sexp arg)
    {
        Flowable result = null;
        switch(label)
        {
            // Label 5 resumes MatchSegmentPattern one element past the saved split point, with the
            // saved original frame, to look for a later literal.
            case 5:
            {
                result = MatchSegmentPattern((Compound)((Compound)((Object[])state)[0]).cdr,
                                  ((Compound)((Object[])state)[1]),
                                  ((Frame)((Object[])state)[2]),
                                  ((Environment)((Object[])state)[3]),
                                  ((Globals)((Object[])state)[4]));
            }
            break;
            case 4:
            {
            // Labels 4 and 2 adjoin the head of arg to this closure's env, not a saved
            // environment, and pass it through the static InternalFunction.addjoinresult field
            // before evaluating the rule body.
            InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                result = EvaluateMatchedSetup(InternalFunction.addjoinresult,
                                  ((Globals)((Object[])state)[0]));
            }
            break;
            case 3:
            {
                result = MatchRepeatedElements(((Compound)((Object[])state)[0]),
                                 ((Compound)((Object[])state)[1]),
                                 ((Frame)arg),
                                 ((Environment)((Object[])state)[2]),
                                 ((Globals)((Object[])state)[3]));
            }
            break;
            case 2:
            {
            InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                result = ExpandRuleBody(InternalFunction.addjoinresult,
                                 ((Globals)((Object[])state)[0]));
            }
            break;
            case 1:
            {
                result = MatchSequence(((Compound)((Object[])state)[0]),
                                  ((Compound)((Object[])state)[1]),
                                  ((Frame)arg),
                                  ((Environment)((Object[])state)[2]),
                                  ((Globals)((Object[])state)[3]));
            }
            break;
            case 0:
            {
                result = MatchElements(((Compound)((Object[])state)[0]),
                                  ((Compound)((Object[])state)[1]),
                                  ((Frame)arg),
                                  ((Environment)((Object[])state)[2]),
                                  ((Globals)((Object[])state)[3]));
            }
            break;
        }
        return result;
    }


    /// <summary>
    /// Runs the rule chosen by closureid. On a match, the frame is adjoined to env and the body
    /// evaluated. When exp is CallXOperatorSymbol, rules 0 and 1 instead flatmap over all
    /// solutions, so each frame is evaluated through call.
    /// </summary>
    public override Flowable apply(Compound args,
                                   Flowable exp,
                                   Globals globals)
    {
        Flowable result = null;
        Flowable solution = null;

        bool t0002;
        switch(closureid)
        {
            case 3:
            {
                solution = BindExpressionPair(args, env, globals);

                t0002 = solution != KStream.theEmptyStream;
                if(t0002)
                {
                    result = ApplyCrossCons(
                               env.adjoin((Frame)solution.getHead()),
                               globals);
                }
            }
            break;
            case 2:
            {
                solution = BindSingleArgument(args, env, globals);

                t0002 = solution != KStream.theEmptyStream;
                if(t0002)
                {
                    result = DefineGlobalsAndRun(
                               env.adjoin((Frame)solution.getHead()),
                               globals);
                }
            }
            break;
            case 1:
            {
                solution = MatchFirstElement(args, env, globals);

                t0002 = solution != KStream.theEmptyStream;
                if(t0002)
                {
                    // For any exp other than CallXOperatorSymbol, only the first frame is
                    // evaluated, directly.
                    t0002 = exp != CompilerSymbols.CallXOperatorSymbol;
                    if(t0002)
                    {
                        result = EvaluateMatchedSetup(env.adjoin((Frame)solution.getHead()),
                                          globals);
                    }
                    else
                    {
                        result = solution.flatmap(
                                   (InternalFunction)new GenericInternalFunction(
                                                           this,
                                                           4,
                                                           new Object[] {
                                                               globals
                                                           }));
                    }
                }
            }
            break;
            case 0:
            {
                solution = MatchTwoElements(args, env, globals);

                t0002 = solution != KStream.theEmptyStream;
                if(t0002)
                {
                    t0002 = exp != CompilerSymbols.CallXOperatorSymbol;
                    if(t0002)
                    {
                        result = ExpandRuleBody(env.adjoin((Frame)solution.getHead()),
                                         globals);
                    }
                    else
                    {
                        result = solution.flatmap(
                                   (InternalFunction)new GenericInternalFunction(
                                                           this,
                                                           2,
                                                           new Object[] {
                                                               globals
                                                           }));
                    }
                }
            }
            break;
        }

        // On no match, CallXOperatorSymbol gives the empty stream; otherwise a symbol exp is
        // returned as the result, and anything else raises OutOfTheLanguageException carrying exp.
        t0002 = solution == KStream.theEmptyStream;
        if(t0002)
        {
            t0002 = exp == CompilerSymbols.CallXOperatorSymbol;
            if(t0002)
            {
                result = KStream.theEmptyStream;
            }
            else
            {
                t0002 = exp is SymbolAtom;
                if(t0002)
                {
                    result = exp;
                }
                else
                {
                    throw new OutOfTheLanguageException(
                              (Flowable)exp);
                }
            }
        }
        return (result);
    }


    /// <summary>
    /// Keeps the same rule id on the new environment; the constructor does not read the null passed
    /// for Globals.
    /// </summary>
    public override ClosureAtom getcopy(Environment env)
    {

        return new RuleClosure(closureid, env, null);
    }
}
}
