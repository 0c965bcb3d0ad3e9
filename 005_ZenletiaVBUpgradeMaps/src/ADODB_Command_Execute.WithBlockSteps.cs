/*
 * Matches s-expression trees against a fixed pattern through a chain of small matchers. Each
 * matcher takes a piece of the expression, the current binding frame, the environment and the
 * globals. It returns the frame, possibly with new bindings, on success, or the shared empty
 * stream on failure; only a bad Rest binding throws. Functor matchers check the head with
 * WfeHelper and hand the argument list to an Arguments method. List matchers match the car, then
 * flatmap a GenericInternalFunction continuation, picked by an index on this object, over the
 * resulting frames. Y, Rest, Statement and Variable are bound by some matchers and compared with
 * equalp by later ones, so a binding must be made before the test that reads it.
 */
using System;
using Exception = System.Exception;
namespace Zenletia.VBUpgrade.Maps
{
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
public partial class ADODB_Command_Execute:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
{
    /// <summary>
    /// Matches a list whose first element is a with-form, then continues on the rest of the list
    /// through continuation index 43.
    /// </summary>
    public Flowable MatchWithBlockBody(Compound exp, Frame cframe, Environment env, Globals globals)
    {
        if (exp != Compound.nil)
        {
            Flowable rule4438final;
            // flatmap runs the continuation once for each frame MatchDotWith yields, passing
            // exp.cdr, env and globals. If the head fails, the empty stream makes the whole result
            // empty.
            rule4438final = MatchDotWith(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 43, new object[] { exp.cdr, env, globals }));
            return rule4438final;
        }
        else
        {
            // An empty list has no head to test, so it fails instead of matching vacuously.
            return KStream.theEmptyStream;
        }
    }
    
    /// <summary>
    /// Delegates directly, so the remaining statements must equal the segment already bound to
    /// Rest, element for element.
    /// </summary>
    public Flowable MatchRemainingStatements(Compound exp, Frame cframe, Environment env, Globals globals)
    {
        return MatchBoundSegment(exp, cframe, env, globals);
    }
    
    /// <summary>
    /// Succeeds only when exp has exactly the elements of the Rest segment, in order, and nothing
    /// after them.
    /// </summary>
    public Flowable MatchBoundSegment(Compound exp, Frame cframe, Environment env, Globals globals)
    {
        Compound end = null, start = null;
        // Rest must already be bound, for example by BindRestSegment; only its first value is
        // used.
        Sexp segment = cframe.getBinding(ReservedSymbols.Rest).firstValue();
        if (segment is SegmentAtom)
        {
            SegmentAtom segAtom = (SegmentAtom)segment;
            end = segAtom.getEnd();
            start = segAtom.getStart();
        }
        else
        {
            // A Rest value that is not a segment is a matcher setup error, not a failed match, so
            // it throws instead of returning the empty stream.
            throw new Exception("Matcher evaluation error #3055: Invalid binding of segment");
        }
        // Walks the segment from start up to, but not including, end, comparing it with exp
        // element by element.
        while (start != end)
        {
            // Example: for segment (a b) ending at nil, exp (a) runs out on the second step and
            // fails here, while exp (a c) fails on the equalp test.
            if (exp == Compound.nil || !exp.car.equalp(start.car))
            {
                return KStream.theEmptyStream;
            }
            start = start.cdr;
            exp = exp.cdr;
        }
        // After the segment is consumed, exp must also be exhausted; for segment (a b), exp (a b
        // c) passes the loop but fails in MatchEndOfList.
        return MatchEndOfList(exp, cframe, env, globals);
    }
    
    /// <summary>
    /// Accepts only the empty list, which closes a pattern that allows no trailing elements.
    /// </summary>
    public Flowable MatchEndOfList(Compound exp, Frame cframe, Environment env, Globals globals)
    {
        if (exp == Compound.nil)
        {
            return cframe;
        }
        else
        {
            return KStream.theEmptyStream;
        }
    }
    
    public Flowable MatchDotWith(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
        // A null result means exp failed the functor check for this symbol; otherwise it is a
        // compound whose cdr holds the arguments.
        if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ReservedSymbols.AmpDotWith)) != null)
        {
            return MatchDotWithArguments(((Compound)exp).cdr, cframe, env, globals);
        }
        else
        {
            return KStream.theEmptyStream;
        }
    }
    
    public Flowable MatchDotWithArguments(Compound exp, Frame cframe, Environment env, Globals globals)
    {
        // Succeeds only when there is exactly one argument and it is equalp to the first value
        // bound to Y, so Y must be bound earlier, as BindTarget does.
        if (!(exp == Compound.nil || exp.cdr != Compound.nil || !cframe.getBinding(ReservedSymbols.Y).firstValue().equalp(exp.car)))
        {
            return cframe;
        }
        else
        {
            return KStream.theEmptyStream;
        }
    }
    
    public Flowable MatchCall(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
        if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ReservedSymbols.AmpCall)) != null)
        {
            return MatchCallArguments(((Compound)exp).cdr, cframe, env, globals);
        }
        else
        {
            return KStream.theEmptyStream;
        }
    }
    
    /// <summary>
    /// Matches the call's arguments: the first must be a dot-form, and the rest go to continuation
    /// index 42.
    /// </summary>
    public Flowable MatchCallArguments(Compound exp, Frame cframe, Environment env, Globals globals)
    {
        if (exp != Compound.nil)
        {
            Flowable rule4431final;
            // Each frame produced by MatchDot is fed with the remaining arguments to the
            // continuation. An empty argument list fails before any continuation runs.
            rule4431final = MatchDot(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 42, new object[] { exp.cdr, env, globals }));
            return rule4431final;
        }
        else
        {
            return KStream.theEmptyStream;
        }
    }
    
    /// <summary>
    /// Binds the whole remaining list as the Rest segment, so that MatchBoundSegment can later
    /// require an identical list.
    /// </summary>
    public Flowable BindRestSegment(Compound exp, Frame cframe, Environment env, Globals globals)
    {
        return BindSegment(exp, exp, cframe, env, globals);
    }
    
    public Flowable BindSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
    {
        // The segment runs from exp to nil and so covers every remaining element. The extended
        // frame is the single success result.
        return cframe = cframe.addBinding(new Binding(ReservedSymbols.Rest, new SegmentAtom(exp, Compound.nil)));
    }
    
    public Flowable MatchDot(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
        if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ReservedSymbols.AmpDot)) != null)
        {
            return MatchDotArguments(((Compound)exp).cdr, cframe, env, globals);
        }
        else
        {
            return KStream.theEmptyStream;
        }
    }
    
    /// <summary>
    /// The first argument of a dot-form must be a joker form; the rest are passed to continuation
    /// index 41.
    /// </summary>
    public Flowable MatchDotArguments(Compound exp, Frame cframe, Environment env, Globals globals)
    {
        if (exp != Compound.nil)
        {
            Flowable rule4434final;
            rule4434final = MatchWithJoker(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 41, new object[] { exp.cdr, env, globals }));
            return rule4434final;
        }
        else
        {
            return KStream.theEmptyStream;
        }
    }
    
    public Flowable BindTarget(Compound exp, Frame cframe, Environment env, Globals globals)
    {
        // The pattern !(exp == nil || exp.cdr != nil) means the list has exactly one element; the
        // same test recurs below.
        if (!(exp == Compound.nil || exp.cdr != Compound.nil))
        {
            // Records the single element as Y, which MatchDotWithArguments later compares by
            // equalp.
            cframe = cframe.addBinding(new Binding(ReservedSymbols.Y, exp.car));
            return cframe;
        }
        else
        {
            return KStream.theEmptyStream;
        }
    }
    
    public Flowable MatchWithJoker(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
        if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ReservedSymbols.AmpWithJoker)) != null)
        {
            return MatchWithJokerArguments(((Compound)exp).cdr, cframe, env, globals);
        }
        else
        {
            return KStream.theEmptyStream;
        }
    }
    
    public Flowable MatchWithJokerArguments(Compound exp, Frame cframe, Environment env, Globals globals)
    {
        // A joker accepts any single argument and records no binding; zero or two or more
        // arguments fail.
        if (!(exp == Compound.nil || exp.cdr != Compound.nil))
        {
            return cframe;
        }
        else
        {
            return KStream.theEmptyStream;
        }
    }
    
    public Flowable MatchCallPair(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
        if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ReservedSymbols.EPair)) != null)
        {
            return MatchCallPairArguments(((Compound)exp).cdr, cframe, env, globals);
        }
        else
        {
            return KStream.theEmptyStream;
        }
    }
    
    /// <summary>
    /// Matches the pair's first element as a call statement, then passes the rest to continuation
    /// index 40.
    /// </summary>
    public Flowable MatchCallPairArguments(Compound exp, Frame cframe, Environment env, Globals globals)
    {
        if (exp != Compound.nil)
        {
            Flowable rule4446final;
            rule4446final = MatchStatementCall(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 40, new object[] { exp.cdr, env, globals }));
            return rule4446final;
        }
        else
        {
            return KStream.theEmptyStream;
        }
    }
    
    /// <summary>
    /// Requires exactly one remaining element, which must be an assign-form.
    /// </summary>
    public Flowable MatchAssignTail(Compound exp, Frame cframe, Environment env, Globals globals)
    {
        if (!(exp == Compound.nil || exp.cdr != Compound.nil))
        {
            return MatchAssign(exp.car, cframe, env, globals);
        }
        else
        {
            return KStream.theEmptyStream;
        }
    }
    
    public Flowable MatchAssign(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
        if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ReservedSymbols.AmpAssign)) != null)
        {
            return MatchAssignArguments(((Compound)exp).cdr, cframe, env, globals);
        }
        else
        {
            return KStream.theEmptyStream;
        }
    }
    
    public Flowable MatchAssignArguments(Compound exp, Frame cframe, Environment env, Globals globals)
    {
        // An assign-form must have exactly two arguments: the target, then the assigned value.
        if (exp.Length() == 2)
        {
            // The target is bound as Variable before the value is checked, so it reaches the
            // caller only if the check passes.
            cframe = cframe.addBinding(new Binding(ReservedSymbols.Variable, exp.car));
            exp = exp.cdr;
            // The assigned value must equal the Statement bound earlier. Example: with Statement
            // bound to s, the arguments (v s) match and bind Variable to v, while (v t) fails.
            if (!cframe.getBinding(ReservedSymbols.Statement).firstValue().equalp(exp.car))
            {
                return KStream.theEmptyStream;
            }
            exp = exp.cdr;
            return cframe;
        }
        else
        {
            return KStream.theEmptyStream;
        }
    }
    
    public Flowable MatchStatementCall(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
        if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ReservedSymbols.AmpCall)) != null)
        {
            return MatchStatementCallArguments(((Compound)exp).cdr, cframe, env, globals);
        }
        else
        {
            return KStream.theEmptyStream;
        }
    }
    
    /// <summary>
    /// Binds the call's first argument as Statement, then requires exactly one more argument, which
    /// must be a parameter list.
    /// </summary>
    public Flowable MatchStatementCallArguments(Compound exp, Frame cframe, Environment env, Globals globals)
    {
        if (exp != Compound.nil)
        {
            cframe = cframe.addBinding(new Binding(ReservedSymbols.Statement, exp.car));
            exp = exp.cdr;
        }
        else
        {
            return KStream.theEmptyStream;
        }
        if (!(exp == Compound.nil || exp.cdr != Compound.nil))
        {
            // Because MatchEmptyParamList accepts only nil, the call matches only when its
            // parameter list holds no parameters.
            return MatchParamList(exp.car, cframe, env, globals);
        }
        else
        {
            return KStream.theEmptyStream;
        }
    }
    
    public Flowable MatchParamList(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
        if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ReservedSymbols.AmpParamList)) != null)
        {
            return MatchEmptyParamList(((Compound)exp).cdr, cframe, env, globals);
        }
        else
        {
            return KStream.theEmptyStream;
        }
    }
    
    public Flowable MatchEmptyParamList(Compound exp, Frame cframe, Environment env, Globals globals)
    {
        if (exp == Compound.nil)
        {
            return cframe;
        }
        else
        {
            return KStream.theEmptyStream;
        }
    }
    
    public Flowable MatchStatementAssignPair(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
        if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ReservedSymbols.EPair)) != null)
        {
            return MatchStatementAssignPairArguments(((Compound)exp).cdr, cframe, env, globals);
        }
        else
        {
            return KStream.theEmptyStream;
        }
    }
    
    /// <summary>
    /// Binds the pair's first element as Statement, then requires exactly one more element: an
    /// assign-form whose value repeats that statement.
    /// </summary>
    public Flowable MatchStatementAssignPairArguments(Compound exp, Frame cframe, Environment env, Globals globals)
    {
        if (exp != Compound.nil)
        {
            cframe = cframe.addBinding(new Binding(ReservedSymbols.Statement, exp.car));
            exp = exp.cdr;
        }
        else
        {
            return KStream.theEmptyStream;
        }
        // For a pair (s x), x must be an assign-form (v s). Extra elements after x, or no x at
        // all, fail.
        if (!(exp == Compound.nil || exp.cdr != Compound.nil))
        {
            return MatchStatementAssign(exp.car, cframe, env, globals);
        }
        else
        {
            return KStream.theEmptyStream;
        }
    }
    
    public Flowable MatchStatementAssign(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
        if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ReservedSymbols.AmpAssign)) != null)
        {
            return MatchStatementAssignArguments(((Compound)exp).cdr, cframe, env, globals);
        }
        else
        {
            return KStream.theEmptyStream;
        }
    }
    
    /// <summary>
    /// Behaves like MatchAssignArguments: two arguments, Variable bound to the first, and the
    /// second equalp to the bound Statement.
    /// </summary>
    public Flowable MatchStatementAssignArguments(Compound exp, Frame cframe, Environment env, Globals globals)
    {
        if (exp.Length() == 2)
        {
            cframe = cframe.addBinding(new Binding(ReservedSymbols.Variable, exp.car));
            exp = exp.cdr;
            if (!cframe.getBinding(ReservedSymbols.Statement).firstValue().equalp(exp.car))
            {
                return KStream.theEmptyStream;
            }
            exp = exp.cdr;
            return cframe;
        }
        else
        {
            return KStream.theEmptyStream;
        }
    }
    
    public Flowable MatchSetPair(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
        if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ReservedSymbols.EPair)) != null)
        {
            return MatchSetPairArguments(((Compound)exp).cdr, cframe, env, globals);
        }
        else
        {
            return KStream.theEmptyStream;
        }
    }
    
    public Flowable MatchSetPairArguments(Compound exp, Frame cframe, Environment env, Globals globals)
    {
        if (exp != Compound.nil)
        {
            Flowable rule4464final;
            // The pair's first element is matched by z12899, and each resulting frame continues on
            // the rest through continuation index 39.
            rule4464final = z12899(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 39, new object[] { exp.cdr, env, globals }));
            return rule4464final;
        }
        else
        {
            return KStream.theEmptyStream;
        }
    }
    
    /// <summary>
    /// Requires exactly one remaining element, which must be a set-form.
    /// </summary>
    public Flowable MatchSetTail(Compound exp, Frame cframe, Environment env, Globals globals)
    {
        if (!(exp == Compound.nil || exp.cdr != Compound.nil))
        {
            return MatchSet(exp.car, cframe, env, globals);
        }
        else
        {
            return KStream.theEmptyStream;
        }
    }
    
    public Flowable MatchSet(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
        if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ReservedSymbols.AmpSet)) != null)
        {
            // The set-form's argument list is handed to m2900 unchanged.
            return m2900(((Compound)exp).cdr, cframe, env, globals);
        }
        else
        {
            return KStream.theEmptyStream;
        }
    }
}
}
