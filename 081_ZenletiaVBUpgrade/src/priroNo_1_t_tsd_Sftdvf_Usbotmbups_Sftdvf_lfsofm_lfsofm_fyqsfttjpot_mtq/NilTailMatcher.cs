/*
 * Four pattern matchers test s-expressions against fixed shapes and report success as a frame of
 * variable bindings, or failure as the shared KStream.theEmptyStream. Each smatch starts from the
 * empty PairFrame.nil and calls a chain of helpers, each of which checks one layer of list
 * structure. A Frame is itself a Flowable, so one successful frame is returned directly as the
 * single result. When a step yields a stream, SequenceMatcher and ConditionalMatcher continue by
 * wrapping their own call method in a GenericInternalFunction, using a label and a state array to
 * pass along what the next step needs. Each constructor defines its matcher in the given
 * environment.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_fyqsfttjpot_mtq
{
using System;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator;

/// <summary>
/// Succeeds only on a form headed by NothingKeyword with no arguments, and binds nothing. For
/// example, (Nothing) yields the empty frame, while (Nothing x) fails.
/// </summary>
[System.SerializableAttribute()]
public class NilTailMatcher : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.Property
{
    /// <summary>
    /// wfeFunctorCheckExpression returns null unless exp is a form headed by the given keyword. A
    /// non-null result is then treated as a Compound, so the cast that reads cdr relies on that
    /// check.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorTail(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        if (null != (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ExpressionSymbols.NothingKeyword)))
        {
            return MatchNilTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
        }
        else
        {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    }

    /// <summary>
    /// The check is a reference comparison with Compound.nil, so only an argument list that is
    /// exactly the empty list passes. On success cframe is returned unchanged as the one result.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNilTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
        {
            return cframe;
        }
        else
        {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    }

    /// <summary>
    /// Stores e and g in the inherited fields, sets type, and defines this matcher in e under
    /// RConstantExpression. All four constructors in this namespace use that same symbol.
    /// </summary>
    public NilTailMatcher(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g)
    {
        this.env = e;
        this.globals = g;
        this.type = ExpressionSymbols.RConstantExpression;
        this.env.defineVariable(ExpressionSymbols.RConstantExpression, this);
    }

    /// <summary>
    /// The search starts from the empty frame, so a successful result holds only the bindings this
    /// matcher adds, and here it adds none.
    /// </summary>
    public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable smatch(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
        Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
        result = MatchFunctorTail(exp, cframe, env, globals);
        return result;
    }
}

/// <summary>
/// Does no structural walk. It passes exp to AMHelper.isType with RLiteralExpression and, on
/// success, returns the empty frame with no bindings.
/// </summary>
[System.SerializableAttribute()]
public class TypeCheckMatcher : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.Property
{
    public TypeCheckMatcher(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g)
    {
        this.env = e;
        this.globals = g;
        this.type = ExpressionSymbols.RConstantExpression;
        this.env.defineVariable(ExpressionSymbols.RConstantExpression, this);
    }

    public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable smatch(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
        Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
        // A failed type test returns the empty stream rather than null, which matches the failure
        // value the other matchers use.
        if (!Zenletia.Kablok.Runtime.matcher.AMHelper.isType(ExpressionSymbols.RLiteralExpression, exp, env, globals))
        {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        result = cframe;
        return result;
    }
}

/// <summary>
/// Matches the shape (Funcall (Id Default) X) and binds TypeRef to X. For example, (Funcall (Id
/// Default) Foo) gives one frame with TypeRef bound to Foo. Both (Funcall (Id Default)) and
/// (Funcall (Id Default) A B) fail.
/// </summary>
[System.SerializableAttribute()]
public class SequenceMatcher : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.Property
{
    /// <summary>
    /// The head must be FuncallKeyword, and the rest of the form, its cdr, becomes the argument
    /// list checked by MatchSequenceTail.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSequenceFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        if (null != (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ExpressionSymbols.FuncallKeyword)))
        {
            return MatchSequenceTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
        }
        else
        {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    }

    /// <summary>
    /// An empty argument list fails at once. Otherwise the first argument is matched by
    /// MatchSequenceHead, and flatmap feeds each resulting frame into call with label 0. The
    /// remaining arguments, env and globals are packed in that order, and call unpacks them by
    /// index.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSequenceTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
        {
            return MatchSequenceHead(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[] {exp.cdr, env, globals}));
        }
        else
        {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    }

    /// <summary>
    /// The remaining arguments must be exactly one element. addBinding's result is assigned back to
    /// cframe and returned, so it is that result, holding TypeRef bound to the element, that
    /// becomes the match.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSequenceElement(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
        {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ExpressionSymbols.TypeRef, exp.car));
            return cframe;
        }
        else
        {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    }

    /// <summary>
    /// The first argument must itself be a form headed by IdKeyword. Its own argument list is then
    /// passed to MatchSequenceEnd.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSequenceHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        if (null != (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ExpressionSymbols.IdKeyword)))
        {
            return MatchSequenceEnd(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
        }
        else
        {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    }

    /// <summary>
    /// The inner form must carry exactly one item, and that item must satisfy equalp against
    /// DefaultKeyword. The end of the list is still tested by reference against Compound.nil.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSequenceEnd(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(AtomConstants.DefaultKeyword))
        {
            return cframe;
        }
        else
        {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    }

    /// <summary>
    /// Continuation entry used by the GenericInternalFunction built in MatchSequenceTail. arg is
    /// the frame produced by MatchSequenceHead, and the state layout must stay in step with the
    /// array built there. Only label 0 is handled; any other label leaves result null.
    /// </summary>
    public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
    {
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
        switch (label)
        {
             case 0:
            {
                result = BindSequenceElement(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)((object[])state)[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)((object[])state)[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals)((object[])state)[2]));
                break;
             }
        }
        return result;
    }

    /// <summary>
    /// Same registration as the other matchers: the instance is defined in e under
    /// RConstantExpression.
    /// </summary>
    public SequenceMatcher(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g)
    {
        this.env = e;
        this.globals = g;
        this.type = ExpressionSymbols.RConstantExpression;
        this.env.defineVariable(ExpressionSymbols.RConstantExpression, this);
    }

    /// <summary>
    /// Starts from the empty frame, so the only binding in a successful result is TypeRef.
    /// </summary>
    public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable smatch(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
        Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
        result = MatchSequenceFunctor(exp, cframe, env, globals);
        return result;
    }
}

/// <summary>
/// Matches (Id X) and binds IdName to X. The frame is kept only if the function bound to
/// StartsWithP, given VisualBasicConstantsPrefix and X, returns something other than Globals.FALSE.
/// </summary>
[System.SerializableAttribute()]
public class ConditionalMatcher : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.Property
{
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchConditionFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        // The head keyword here is IdKeyword, the same one SequenceMatcher expects for its inner
        // form.
        if (null != (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ExpressionSymbols.IdKeyword)))
        {
            return MatchConditionTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
        }
        else
        {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    }

    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchConditionTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        // The form must have exactly one argument. Binding always succeeds, so a form of this
        // shape always reaches the condition test.
        if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
        {
            return ApplyMatchResult(BindConditionExpression(exp.car, cframe, env, globals), env, globals);
        }
        else
        {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    }

    /// <summary>
    /// matchresult is the frame from BindConditionExpression. adjoin extends env with it, so the
    /// lookup of IdName inside ApplyConditionTest sees the bound value.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyMatchResult(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        // An empty input returns before the cast to Frame, so only a real frame is adjoined.
        if (matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
        {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable ret = null;
        ret = ApplyConditionTest(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult)), globals);
        if (ret == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
        {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        // When the test yields several values, each one goes through call with label 0. Each
        // non-FALSE value reproduces matchresult, and each FALSE value contributes nothing.
        if (!ret.isSingletonStream())
        {
            return ret.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[] {matchresult}));
        }
        // A single value is compared by reference with Globals.FALSE. Any other object, of
        // whatever kind, counts as a pass and returns the bound frame.
        if (ret != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
        {
            return matchresult;
        }
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }

    /// <summary>
    /// Looks up the StartsWithP function and applies it to a two-element list built with crossCons
    /// onto nil. VisualBasicConstantsPrefix comes first, then the current value of IdName, and null
    /// is passed as the second argument to apply.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyConditionTest(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        return env.lookupVariable(ExpressionSymbols.StartsWithP).apply(AtomConstants.VisualBasicConstantsPrefix.crossCons(env.lookupVariable(ExpressionSymbols.IdName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
    }

    /// <summary>
    /// Cannot fail: it returns a new frame holding IdName bound to exp.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindConditionExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ExpressionSymbols.IdName, exp));
        return cframe;
    }

    /// <summary>
    /// Label 0 continues the multi-value branch of ApplyMatchResult. state[0] is the saved frame,
    /// and arg is one value produced by the condition test.
    /// </summary>
    public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
    {
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
        switch (label)
        {
             case 0:
            {
                if (arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
                {
                    result = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)((object[])state)[0]);
                    break;
                }
                else
                {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
             }
        }
        return result;
    }

    /// <summary>
    /// Same registration as the other matchers: the instance is defined in e under
    /// RConstantExpression.
    /// </summary>
    public ConditionalMatcher(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g)
    {
        this.env = e;
        this.globals = g;
        this.type = ExpressionSymbols.RConstantExpression;
        this.env.defineVariable(ExpressionSymbols.RConstantExpression, this);
    }

    /// <summary>
    /// Starts from the empty frame, so a successful result holds only the IdName binding.
    /// </summary>
    public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable smatch(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
        Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
        result = MatchConditionFunctor(exp, cframe, env, globals);
        return result;
    }

}

}
