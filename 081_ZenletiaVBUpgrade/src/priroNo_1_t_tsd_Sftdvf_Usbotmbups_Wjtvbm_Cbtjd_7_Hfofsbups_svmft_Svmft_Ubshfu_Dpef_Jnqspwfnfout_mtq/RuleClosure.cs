/*
 * A closure whose closureid picks one of four rewrite rules. apply matches the call's argument
 * list against that rule's pattern, adjoins the resulting binding frame to the closure's
 * environment, and evaluates the rule body there. Patterns are checked by chains of small methods.
 * Each method tests one functor or argument count and passes the frame on, and any step can fail
 * by returning KStream.theEmptyStream. When exp is ParserSymbols.CallXOperator, every match is
 * pursued by flatmapping the stream of frames through call(), which uses an integer label to route
 * each frame to the right continuation; otherwise only the first frame is used. The nested
 * PatternMatcher supplies the list pattern that rule 0 checks.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_svmft_Svmft_Ubshfu_Dpef_Jnqspwfnfout_mtq;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

using System;

/// <summary>
/// Rule ids handled by apply: 3 rewrites a three-argument form into a return of its parenthesized
/// first argument, 2 filters a one-argument initializer, 1 resolves an initializer against a type,
/// and 0 is a predicate over a pattern. Frames returned by the matchers double as one-element
/// results, so callers take getHead() to recover the Frame.
/// </summary>
[System.Serializable]
public class RuleClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
{
    /// <summary>
    /// Pattern for rule 3, first half: binds the first argument to Condition and requires the
    /// second to be PercentSeq(PercentReturn(PercentTrue())). The remaining third argument is
    /// checked later by MatchCallArgs through call() label 1. An empty list, or a list with only
    /// one element, fails with the empty stream.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandBody(
    Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
    Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
    Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        // PairFrame.nil is the starting frame with no bindings; addBinding returns the extended
        // frame, so the result must be reassigned.
        Frame frame = PairFrame.nil;
        
        if (!(ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
        {
            // The first argument is bound without any check, so any expression is accepted as
            // Condition.
            frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.Condition, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
            exp = exp.cdr;
        }
        else
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        
        // After the cdr step this is the list from the second argument on; a one-argument call
        // ends here with no match.
        if (!(ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
        {
            // The second element is matched with the frame that already holds Condition, so every
            // frame that comes out carries that binding forward.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = 
                MatchFifthToken(exp.car, frame, env, globals);
            // The layout must match the casts in call() case 1: state[0] is the rest of the
            // arguments (the third onward), state[1] the environment and state[2] the globals.
            object[] state = { exp.cdr, env, globals };
            // Label 1 sends each matched frame, as arg, to MatchCallArgs with the remaining
            // arguments; flatmap concatenates the results for all frames.
            return matches.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, state));
        }
        else
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
    
    /// <summary>
    /// Requires exactly one remaining argument and matches it as
    /// PercentElse(PercentSeq(PercentReturn(PercentFalse()))). A fourth argument therefore makes
    /// the whole rule fail.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCallArgs(
    Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
    Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
    Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
    Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        // True only for a list of exactly one element: it must be non-nil and its cdr must be nil.
        // For example, (a) passes, while () and (a b) both fail.
        if (!(ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || !(ReferenceEquals(exp.cdr, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))
            return MatchFirstToken(exp.car, cframe, env, globals);
        else
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
    
    /// <summary>
    /// Accepts only an expression headed by PercentElse. A non-null result from
    /// wfeFunctorCheckExpression is treated as a compound whose cdr is that functor's argument
    /// list.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstToken(
    Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,
    Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
    Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
    Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        // exp is reassigned to the checked expression; the cast to Compound relies on a non-null
        // result being a compound.
        if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)ParserSymbols.PercentElse)) != null)
            return MatchSecondArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
        else
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
    
    /// <summary>
    /// The PercentElse form must carry exactly one argument, which must itself match PercentSeq.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSecondArgs(
    Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
    Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
    Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
    Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        // Same single-element test as MatchCallArgs, applied to the argument list of PercentElse.
        if (!(ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || !(ReferenceEquals(exp.cdr, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))
            return MatchSecondToken(exp.car, cframe, env, globals);
        else
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
    
    /// <summary>
    /// Inside PercentElse, the single argument must be headed by PercentSeq.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSecondToken(
    Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,
    Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
    Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
    Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)ParserSymbols.PercentSeq)) != null)
            return MatchThirdArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
        else
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
    
    /// <summary>
    /// The PercentSeq form must carry exactly one argument, which is then tested for PercentReturn.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchThirdArgs(
    Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
    Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
    Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
    Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        if (!(ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || !(ReferenceEquals(exp.cdr, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))
            return MatchThirdToken(exp.car, cframe, env, globals);
        else
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
    
    /// <summary>
    /// Inside PercentSeq, the single argument must be headed by PercentReturn.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchThirdToken(
    Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,
    Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
    Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
    Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)ParserSymbols.PercentReturn)) != null)
            return MatchFourthArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
        else
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
    
    /// <summary>
    /// The PercentReturn form must carry exactly one argument, which must be PercentFalse.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFourthArgs(
    Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
    Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
    Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
    Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        if (!(ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || !(ReferenceEquals(exp.cdr, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))
            return MatchFourthElement(exp.car, cframe, env, globals);
        else
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
    
    /// <summary>
    /// Last functor of the third-argument pattern: PercentFalse, whose argument list is then
    /// required to be empty.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFourthElement(
    Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,
    Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
    Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
    Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)ParserSymbols.PercentFalse)) != null)
            return MatchEndOfList(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
        else
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
    
    /// <summary>
    /// Success needs PercentFalse to have no arguments. The frame is returned unchanged as the
    /// single match, because nothing in this pattern binds a variable.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEndOfList(
    Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
    Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
    Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
    Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        if (ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            return cframe;
        else
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
    
    /// <summary>
    /// Start of the second-argument pattern, PercentSeq(PercentReturn(PercentTrue())). It mirrors
    /// the PercentElse chain but has one fewer wrapper.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFifthToken(
    Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,
    Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
    Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
    Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)ParserSymbols.PercentSeq)) != null)
            return MatchFifthArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
        else
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
    
    /// <summary>
    /// The PercentSeq form must have exactly one argument.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFifthArgs(
    Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
    Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
    Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
    Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        if (!(ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || !(ReferenceEquals(exp.cdr, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))
            return MatchSixthToken(exp.car, cframe, env, globals);
        else
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
    
    /// <summary>
    /// The single argument of PercentSeq must be headed by PercentReturn.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSixthToken(
    Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,
    Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
    Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
    Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)ParserSymbols.PercentReturn)) != null)
            return MatchSixthArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
        else
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
    
    /// <summary>
    /// The PercentReturn form must have exactly one argument.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSixthArgs(
    Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
    Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
    Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
    Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        if (!(ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || !(ReferenceEquals(exp.cdr, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))
            return MatchSeventhElement(exp.car, cframe, env, globals);
        else
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
    
    /// <summary>
    /// The innermost form must be PercentTrue.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSeventhElement(
    Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,
    Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
    Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
    Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)ParserSymbols.PercentTrue)) != null)
            return MatchEndOfArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
        else
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
    
    /// <summary>
    /// PercentTrue must have no arguments; on success the frame holding Condition is returned as
    /// the only match.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEndOfArgs(
    Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
    Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
    Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
    Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        if (ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            return cframe;
        else
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
    
    /// <summary>
    /// Body of rule 3: looks up Condition and builds PercentReturn(PercentParen(Condition)). Each
    /// callee is the function bound to that symbol in env, and each argument list is formed by
    /// crossCons onto Compound.nil. The second apply argument is passed as null in these nested
    /// calls.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildJoinResult(
    Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
    Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        // Evaluation runs inside out: PercentParen is applied first to the Condition value, and
        // its result becomes the one argument to PercentReturn.
        return env.lookupVariable(ParserSymbols.PercentReturn).apply(env.lookupVariable(ParserSymbols.PercentParen).apply(env.lookupVariable(ParserSymbols.Condition)
                                                                                    .crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),
                                                                                    (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(
            (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,
               globals);
    }
    
    /// <summary>
    /// Pattern for rule 2: exactly one argument, bound to InitOpt. Any other count yields the empty
    /// stream.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleArg(
    Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
    Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
    Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        Frame frame = PairFrame.nil;
        
        // Same exactly-one-element test: the list is non-nil and its cdr is nil.
        if (!(ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || !(ReferenceEquals(exp.cdr, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))
        {
            frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.InitOpt, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
            return frame;
        }
        else
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
    
    /// <summary>
    /// Body of rule 2. InitOpt is kept only when IsEmptySegment(InitOpt) yields FALSE and
    /// IsDotnetPositionSensibleExpression(InitOpt) also yields FALSE; otherwise the result is
    /// Segment called with no arguments. For example, if both predicates return FALSE,
    /// keepInitializer becomes TRUE and InitOpt is returned as is.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateConditional(
    Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
    Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable notEmpty;
        // Truth is tested by comparing the head with Globals.FALSE by reference, so any value
        // other than FALSE counts as true. notEmpty is the negation of the IsEmptySegment result.
        if (!ReferenceEquals(env.lookupVariable(ParserSymbols.IsEmptySegment).apply(env.lookupVariable(ParserSymbols.InitOpt).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),
                                                    (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).getHead(), Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
            notEmpty = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
        else
            notEmpty = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
        
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable keepInitializer;
        // The second predicate is evaluated only when notEmpty is true; an empty initializer goes
        // straight to FALSE without calling it.
        if (!ReferenceEquals(notEmpty.getHead(), Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
        {
            if (!ReferenceEquals(env.lookupVariable(ParserSymbols.IsDotnetPositionSensibleExpression).apply(env.lookupVariable(ParserSymbols.InitOpt).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),
                                                      (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).getHead(), Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
                keepInitializer = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
            else
                keepInitializer = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
        }
        else
            keepInitializer = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
        
        // A FALSE keepInitializer yields the result of calling Segment with an empty argument
        // list; a TRUE one yields the bound InitOpt value itself.
        return ReferenceEquals(keepInitializer.getHead(), Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
            ? env.lookupVariable(ParserSymbols.Segment).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,
                                                             (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)
            : env.lookupVariable(ParserSymbols.InitOpt);
    }
    
    /// <summary>
    /// Pattern for rule 1: exactly two arguments, bound in order to InitOpt and Type. Length() is
    /// called on exp directly, so exp is expected to be a list.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTwoArgs(
    Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
    Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
    Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        Frame frame = PairFrame.nil;
        
        // The count check guarantees that both car reads below hit real elements. With three
        // arguments the rule fails instead of ignoring the extra one.
        if (exp.Length() == 2)
        {
            frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.InitOpt, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
            exp = exp.cdr;
            frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.Type, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
            exp = exp.cdr;
            return frame;
        }
        else
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
    
    /// <summary>
    /// Body of rule 1. It first applies the same keep test as EvaluateConditional and returns
    /// InitOpt when that test passes. Otherwise a Type headed by PercentNew yields Segment(). Any
    /// other Type yields Segment(PercentInitValue(ResolveBranch())).
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateIfElse(
    Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
    Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable notEmpty;
        if (!ReferenceEquals(env.lookupVariable(ParserSymbols.IsEmptySegment).apply(env.lookupVariable(ParserSymbols.InitOpt).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),
                                                    (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).getHead(), Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
            notEmpty = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
        else
            notEmpty = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
        
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable keepInitializer;
        if (!ReferenceEquals(notEmpty.getHead(), Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
        {
            if (!ReferenceEquals(env.lookupVariable(ParserSymbols.IsDotnetPositionSensibleExpression).apply(env.lookupVariable(ParserSymbols.InitOpt).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),
                                                      (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).getHead(), Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
                keepInitializer = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
            else
                keepInitializer = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
        }
        else
            keepInitializer = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
        
        // Kept initializers win before Type is looked at at all.
        if (!ReferenceEquals(keepInitializer.getHead(), Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
            return env.lookupVariable(ParserSymbols.InitOpt);
        
        // TestCondition is true when the head of Type is a PercentNew form; in that case the
        // result is an empty-argument Segment call.
        if (!ReferenceEquals(TestCondition(env, globals).getHead(), Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
            return env.lookupVariable(ParserSymbols.Segment).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,
                                                                   (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
        
        if (ReferenceEquals(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.evaluator.Globals.TRUE).getHead(), Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
            return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
        
        // Fallback: ResolveBranch computes a value from Type's default, which is passed through
        // PercentInitValue and then wrapped as the one argument to Segment.
        return env.lookupVariable(ParserSymbols.Segment).apply(env.lookupVariable(ParserSymbols.PercentInitValue).apply(ResolveBranch(env, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),
                                                                                                                     (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)
                                                               .crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
    }
    
    /// <summary>
    /// Returns TRUE when the head of the bound Type matches the PercentNew template, and FALSE
    /// otherwise. It is used as a yes/no test, so the frame built by the match is discarded.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TestCondition(
    Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
    Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        // getHead() unwraps the Type binding to a single expression before matching.
        Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(ParserSymbols.Type).getHead();
        
        Frame frame = PairFrame.nil;
        // The test is reference identity with theEmptyStream, which is how every matcher in this
        // class signals failure.
        if (!(MatchTemplate(exp, frame, env, globals) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
            return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
        else
            return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
    }
    
    /// <summary>
    /// Succeeds for any expression headed by PercentNew, whatever arguments it has, because
    /// MatchTemplateTail cannot fail.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTemplate(
    Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,
    Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
    Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
    Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)ParserSymbols.PercentNew)) != null)
            return MatchTemplateTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
        else
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
    
    /// <summary>
    /// Passes the argument list both as the list to consume and as the segment start.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTemplateTail(
    Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
    Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
    Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
    Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        return MakeSegmentFrame(exp, exp, cframe, env, globals);
    }
    
    /// <summary>
    /// Binds N to a SegmentAtom built from the whole argument list with a nil tail, so every
    /// argument list matches, including an empty one. The iseg parameter is not read.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MakeSegmentFrame(
    Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
    Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,
    Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
    Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
    Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        // The assignment to cframe has no effect beyond the return, because the parameter is
        // local.
        return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.N, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
    }
    
    /// <summary>
    /// Body step for rule 1: calls GetDefaultValue on Type. If the result is a ColonNothing form
    /// with no arguments, the value is PercentNothing called with no arguments. Any other result is
    /// bound to X and returned unchanged.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveBranch(
    Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
    Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        // The default value is reduced to a single expression with getHead() before it is matched.
        Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(ParserSymbols.GetDefaultValue).apply(env.lookupVariable(ParserSymbols.Type).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),
                                                            (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).getHead();
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = null;
        Frame frame = PairFrame.nil;
        
        // Each branch adjoins its match frame to env, so the lookups that follow see the new
        // bindings.
        if (!((matches = MatchOptionalTail(exp, frame, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
        {
            // Adjoining makes the frame's bindings visible to the lookups below; MatchOptionalTail
            // binds nothing, but the frame is adjoined anyway.
            env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matches.getHead());
            return env.lookupVariable(ParserSymbols.PercentNothing).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
        }
        else if (!((matches = BindResult(exp, PairFrame.nil, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
        {
            // BindResult placed the default value under X, so this lookup returns that value.
            env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matches.getHead());
            return env.lookupVariable(ParserSymbols.X);
        }
        else
        {
            // Reached only if both matches report the empty stream; the exception carries
            // KeywordAtomTable.MatchCaseMarker.
            throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)KeywordAtomTable.MatchCaseMarker);
        }
    }
    
    /// <summary>
    /// Binds X to the given expression and returns the extended frame. It accepts every input,
    /// which makes it the catch-all branch in ResolveBranch.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindResult(
    Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr,
    Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
    Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
    Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.X, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)expr));
        return cframe;
    }
    
    /// <summary>
    /// Matches only an expression headed by ColonNothing; its argument list must then be empty.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOptionalTail(
    Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,
    Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
    Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
    Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)ParserSymbols.ColonNothing)) != null)
            return MatchEndOfSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
        else
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
    
    /// <summary>
    /// Requires the ColonNothing form to have no arguments. For example, ColonNothing() matches,
    /// but ColonNothing(a) falls through to BindResult.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEndOfSegment(
    Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
    Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
    Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
    Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        if (ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            return cframe;
        else
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }

    /// <summary>
    /// Pattern for rule 0: exactly one argument, matched by the Sch matcher machinery using a
    /// PatternMatcher over the closure's environment.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPattern(
    Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
    Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
    Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        Frame frame = PairFrame.nil;
        
        if (!(ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || !(ReferenceEquals(exp.cdr, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))
        {
            // The single argument is matched by MatchSchArgs with a one-entry matcher list holding
            // a PatternMatcher. Each resulting frame is then flatmapped through
            // SchMatcherInternalFunction, keyed by ParserSymbols.Sch, with a fresh one-entry
            // matcher list over the same argument.
            return new Zenletia.Kablok.Runtime.matcher.MatchSchArgs().apply(new Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList(new PatternMatcher(env), (Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList)null),
                                                                             exp.car, frame, env, globals).flatmap(new Zenletia.Kablok.Runtime.matcher.SchMatcherInternalFunction(ParserSymbols.Sch,
                                                                                                                                                                                  new Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList((Zenletia.Kablok.Runtime.matcher.SchMatcherFunc)new PatternMatcher(env),
                                                                                                                                                                                                                                           (Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList)null), exp.car, env));
        }
        else
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
    
    /// <summary>
    /// Body of rule 0: the environment is ignored, so a successful match alone decides the TRUE
    /// result.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnTrue(
    Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
    Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
    }

    /// <summary>
    /// Continuation entry used by the GenericInternalFunction objects this class creates. The label
    /// selects which step resumes, and state must have the layout packed for that label. Any other
    /// label returns null.
    /// </summary>
    public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
    {
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
        switch(label)
        {
            // Label 2 comes from rule 3 in CallX mode. The frame from arg.getHead() is adjoined to
            // the closure's own env, and the adjoined environment is kept in the static
            // InternalFunction.addjoinresult before BuildJoinResult runs on it. state[0] holds the
            // globals.
            case 2:
            { Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
                result = BuildJoinResult(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]); break; }
            // Label 1 comes from ExpandBody: arg is a frame that has matched Condition and the
            // second argument, and state holds the rest of the arguments, the environment and the
            // globals, in that order.
            case 1:
            { result = MatchCallArgs((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],
                          (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]); break; }
            // Label 0 comes from rule 0 in CallX mode and follows the same adjoin steps as label
            // 2, but its body is ReturnTrue.
            case 0:
            { Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
                result = ReturnTrue(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]); break; }
        }
        return result;
    }


    /// <summary>
    /// Selects the rule that apply runs. Only 0 to 3 are handled; any other id matches nothing and
    /// leaves ___temp null, so apply then returns null.
    /// </summary>
    public int closureid = 0;

    /// <summary>
    /// The globals argument is not stored, because apply receives globals on every call; env goes
    /// to the base ClosureAtom.
    /// </summary>
    public RuleClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
    {
        closureid = cid;
    }
    
    /// <summary>
    /// args is the call's argument list. exp selects the mode: CallXOperator means every match is
    /// evaluated and returned as a stream. Any other value means only the first match's body is
    /// evaluated, and exp itself becomes the result when no pattern matches and exp is a symbol.
    /// </summary>
    public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(
        Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args,
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp,
                Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable ___temp = null;
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable __TMP_CLOSURE_RETURNVAL__ = null;
        
            // env in this method is the inherited closure environment, since apply has no
            // environment parameter.
            switch(closureid)
                    {
            // Rule 3: ExpandBody matches the three-argument pattern; in the first-match mode only
            // the head frame feeds BuildJoinResult.
            case 3:
                ___temp = ExpandBody(args, env, globals);
                if (!(___temp == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
                {
                    // In the first-match mode only the head frame is used; other frames are
                    // ignored.
                    if (!(ReferenceEquals(exp, ParserSymbols.CallXOperator)))
                        __TMP_CLOSURE_RETURNVAL__ = BuildJoinResult(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)___temp.getHead()), globals);
                    else
                    {
                        // globals is packed as state[0] for call() label 2, which evaluates
                        // BuildJoinResult for each frame.
                        object[] state = { globals };
                        __TMP_CLOSURE_RETURNVAL__ = ___temp.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, state));
                    }
                }
                break;

            // Rule 2 always yields at most one frame, so no CallX branch is needed.
            case 2:
                ___temp = BindSingleArg(args, env, globals);
                if (!(___temp == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
                {
                    __TMP_CLOSURE_RETURNVAL__ = EvaluateConditional(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)___temp.getHead()), globals);
                }
                break;

            // Rule 1 likewise binds a single frame from two arguments and evaluates EvaluateIfElse
            // on it.
            case 1:
                ___temp = BindTwoArgs(args, env, globals);
                if (!(___temp == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
                {
                    __TMP_CLOSURE_RETURNVAL__ = EvaluateIfElse(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)___temp.getHead()), globals);
                }
                break;
            
            // Rule 0: the match is lazy and may yield several frames, so it needs the same two
            // modes as rule 3.
            case 0:
                ___temp = MatchPattern(args, env, globals);
                if (!(___temp == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
                {
                    if (!(ReferenceEquals(exp, ParserSymbols.CallXOperator)))
                        __TMP_CLOSURE_RETURNVAL__ = ReturnTrue(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)___temp.getHead()), globals);
                    else
                    {
                        object[] state = { globals };
                        __TMP_CLOSURE_RETURNVAL__ = ___temp.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, state));
                    }
                }
                break;
        }
        
        
        // This applies only when the pattern itself failed. If it matched but the CallX flatmap
        // produced nothing, ___temp is not the empty stream and that empty flatmap result is
        // returned as it is.
        if (ReferenceEquals(___temp, Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
        {
            // Outside CallX mode a failed match is resolved right here rather than returned as an
            // empty stream.
            if (!(ReferenceEquals(exp, ParserSymbols.CallXOperator)))
            {
                // A symbol is returned unchanged as the value of the unmatched call; any other
                // expression raises OutOfTheLanguageException.
                if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
                    __TMP_CLOSURE_RETURNVAL__ = exp;
                else
                    throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
            }
            else
                __TMP_CLOSURE_RETURNVAL__ = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        return __TMP_CLOSURE_RETURNVAL__;
    }

    /// <summary>
    /// Builds a closure for the same rule over another environment; passing null for globals is
    /// harmless because the constructor discards it.
    /// </summary>
    public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
    {
        return new RuleClosure(closureid, env, null);
    }
    
    /// <summary>
    /// Matcher for rule 0's pattern: a compound whose first element is PercentId or PercentNew,
    /// either plain or as a typed expression, followed by any number of further elements of any
    /// kind. Its steps chain through call() labels in the same way as the outer class.
    /// </summary>
    [Serializable]
    public class PatternMatcher : Zenletia.Kablok.Runtime.matcher.SchMatcherFunc
    {
        private Zenletia.Kablok.Runtime.evaluator.environments.Environment env = null;

        public PatternMatcher(Zenletia.Kablok.Runtime.evaluator.environments.Environment e)
        {
            env = e;
        }
        
        /// <summary>
        /// A non-null result from wfeCheckExpression is treated as a compound list; otherwise the
        /// match fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchExpression(
        Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,
        Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
        Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
        Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp)) != null)
                return MatchPairs((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp, cframe, env, globals);
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        /// <summary>
        /// An empty list fails. Otherwise the first element goes through MatchElement, and each
        /// resulting frame resumes on the tail through call() label 2.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPairs(
        Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
        Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
        Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
        Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!(ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
            {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = MatchElement(exp.car, cframe, env, globals);
                // The layout must match call() case 2: state[0] is the tail, state[1] the
                // environment and state[2] the globals.
                object[] state = { exp.cdr, env, globals };
                return matches.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, state));
            }
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Starts the tail loop, with the tail passed both as the list to consume and as the
        /// segment start.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegment(
        Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
        Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
        Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
        Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return MatchSegmentLoop(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Walks the tail one element at a time. Because MatchIgnoring accepts any element, the
        /// walk always reaches the end. For example, with the tail (a b c), the loop runs three
        /// times and MatchEmptyTail then receives nil, so the frame is returned.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentLoop(
        Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
        Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,
        Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
        Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
        Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe_inloop = cframe;
            
            // An empty tail skips the loop and succeeds at once.
            while (!(ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
            {
                // matches is assigned inside the condition and reused below.
                if (!(ReferenceEquals(matches = MatchIgnoring(exp.car, cframe_inloop, env, globals), Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))
                {
                    exp = exp.cdr;
                    // A single frame is carried forward in place without recursion. Several frames
                    // make the loop branch, resuming once per frame through call() label 1.
                    if (matches.isSingletonStream())
                        cframe_inloop = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)matches.getHead();
                    else
                    {
                        // exp has already moved past the matched element, so each resumed loop
                        // continues from the next element; the layout matches call() case 1.
                        object[] state = { exp, iseg, env, globals };
                        return matches.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, state));
                    }
                }
                else
                    return MatchEmptyTail(exp, cframe, env, globals);
            }
            // MatchEmptyTail returns the frame passed in on entry; MatchIgnoring adds no bindings,
            // so it equals cframe_inloop here.
            return MatchEmptyTail(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Wildcard for tail elements: any expression is accepted and the frame is returned
        /// unchanged.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchIgnoring(
        Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,
        Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
        Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
        Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return cframe;
        }
        
        /// <summary>
        /// Succeeds only once the list has been fully consumed.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEmptyTail(
        Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
        Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
        Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
        Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
                return cframe;
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        /// <summary>
        /// First element alternatives: MatchUnderscoreToken is tried now, and MatchEllipsisToken is
        /// wrapped in a GenericPromise with label 0. interleave combines both result streams.
        /// origframe is saved so that the deferred alternative starts from the same frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchElement(
        Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,
        Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
        Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
        Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame origframe = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = MatchUnderscoreToken(exp, cframe, env, globals);
            object[] state = { exp, origframe, env, globals };
            // The state layout matches call() case 0: the element, the original frame, the
            // environment and the globals.
            return matches.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 0, state));
        }
        
        /// <summary>
        /// Accepts PercentNew itself, or a typed expression whose inner expression is equalp to
        /// PercentNew. The comparison is structural equalp, not reference identity.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEllipsisToken(
        Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,
        Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
        Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
        Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The typedExpressionp() test must come first, because getExpression() is only
            // consulted for typed expressions.
            if (!(exp.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)ParserSymbols.PercentNew) || (exp.typedExpressionp() && exp.getExpression().equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)ParserSymbols.PercentNew))))
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            else
                return cframe;
        }
        
        /// <summary>
        /// Same test as MatchEllipsisToken, but against PercentId; on success the frame is returned
        /// unchanged.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchUnderscoreToken(
        Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,
        Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
        Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
        Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!(exp.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)ParserSymbols.PercentId) || (exp.typedExpressionp() && exp.getExpression().equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)ParserSymbols.PercentId))))
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            else
                return cframe;
        }
        
        /// <summary>
        /// Continuation entry for this matcher. Label 2 resumes after the first element, label 1
        /// resumes the tail loop and label 0 forces the deferred PercentNew alternative. state must
        /// match the arrays packed in MatchPairs, MatchSegmentLoop and MatchElement.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            switch(label)
            {
                // arg is a frame from the first-element match and becomes the starting frame for
                // the tail.
                case 2: { result = MatchSegment((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],
                                             (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]); break; }
                // arg is one of the frames that made the loop branch; exp in state[0] has already
                // moved past the element that produced it.
                case 1: { result = MatchSegmentLoop((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg,
                                       (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]); break; }
                // Here arg is ignored: the promise resumes from the frame saved in state[1], not
                // from a frame produced earlier.
                case 0: { result = MatchEllipsisToken((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2],
                                  (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]); break; }
            }
            return result;
        }

        /// <summary>
        /// Entry point called by the Sch matcher machinery for each expression it checks.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return MatchExpression(exp, cframe, env, globals);
        }
    }
}
