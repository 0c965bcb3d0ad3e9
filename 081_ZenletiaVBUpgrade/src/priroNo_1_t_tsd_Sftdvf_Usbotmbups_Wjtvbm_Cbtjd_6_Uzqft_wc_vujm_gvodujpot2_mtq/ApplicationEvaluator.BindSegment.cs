/*
 * Implements the matching and expansion steps of an evaluator over s-expressions. Predicates take
 * apart call, id and parameter-list forms into frames of bindings. Short-circuit reducers handle
 * symbolic conditions, and expansions read and define variables in an Environment. Matchers take a
 * Frame and return either the extended frame or KStream.theEmptyStream when nothing matches.
 * ExpandMatch adjoins the first matching frame to the environment before reading the bound names.
 * Several steps pass their remaining work through flatmap to GenericInternalFunction continuations
 * chosen by number.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot2_mtq;
public partial class ApplicationEvaluator : ClosureAtom
{
    /// <summary>
    /// Binds Params to a segment covering the whole argument list, passing exp as both the list and
    /// the start of the segment.
    /// </summary>
    public Flowable BindSegment(Compound exp, Frame cframe, Environment env, Globals globals)
    {
        return BindSegmentFrom(exp, exp, cframe, env, globals);
    }
    public Flowable BindSegmentFrom(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
    {
        // The extended frame is itself the returned Flowable, so a successful bind is a one-frame
        // result rather than the empty stream.
        return cframe = cframe.addBinding(new Binding(SymbolAtoms.Params, new SegmentAtom(exp, Compound.nil)));
    }
    /// <summary>
    /// Short-circuit disjunction over an already evaluated condition. A non-symbolic argument
    /// throws, any value other than Globals.FALSE is returned as is, and only FALSE goes on to
    /// evaluate the right operand.
    /// </summary>
    public Flowable ReduceOr(Sexp arg, Environment env, Globals globals)
    {
        if (!arg.symbolicP())
        {
            throw new UnknownErrorException("Condition not reducible to constant");
        }
        if (arg == Globals.FALSE)
        {
            // The right operand applies IsActivexcontrolarrayElementRef to a one-element list
            // holding NewValue, and continuation 18 receives its result.
            return env.lookupVariable(SymbolAtoms.IsActivexcontrolarrayElementRef).apply(env.lookupVariable(SymbolAtoms.NewValue).crossCons(Compound.nil), null, globals).flatmap(new GenericInternalFunction(this, 18, env, globals));
        }
        return arg;
    }
    /// <summary>
    /// A FALSE operand becomes the result of the whole conjunction, and any other symbolic value
    /// passes through unchanged; non-symbolic input throws as in the disjunctions.
    /// </summary>
    public Flowable ReduceAndConstant(Sexp arg, Environment env, Globals globals)
    {
        if (!arg.symbolicP())
        {
            throw new UnknownErrorException("Condition not reducible to constant");
        }
        if (arg == Globals.FALSE)
        {
            return Globals.FALSE;
        }
        return arg;
    }
    public Flowable ReduceCondOr(Sexp arg, Environment env, Globals globals)
    {
        if (!arg.symbolicP())
        {
            throw new UnknownErrorException("Condition not reducible to constant");
        }
        if (arg == Globals.FALSE)
        {
            // The right operand resolves NewValueRef's complete name through the SymbolTable,
            // fetches its default property from all sources, tests that for null, and hands the
            // test to continuation 16.
            return env.lookupVariable(SymbolAtoms.IsNull).apply(env.lookupVariable(SymbolAtoms.GetDefaultPropAllSources).apply(MUtils.the_sexecuting(SymbolAtoms.GetCompleteName, env.lookupVariable(SymbolAtoms.SymbolTable)).apply(env.lookupVariable(SymbolAtoms.NewValueRef).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).flatmap(new GenericInternalFunction(this, 16, env, globals));
        }
        return arg;
    }
    /// <summary>
    /// Same rule as ReduceAndConstant: FALSE yields FALSE, any other symbolic value is returned,
    /// and a non-symbolic value throws.
    /// </summary>
    public Flowable ReduceAnd(Sexp arg, Environment env, Globals globals)
    {
        if (!arg.symbolicP())
        {
            throw new UnknownErrorException("Condition not reducible to constant");
        }
        if (arg == Globals.FALSE)
        {
            return Globals.FALSE;
        }
        return arg;
    }
    public Flowable ExpandAssertion(Environment env, Globals globals)
    {
        // ResultantValue becomes a call form whose target is NewValue dotted with the id form of
        // IdArguments, and whose parameter list is empty. Constants.IdArguments is built on first
        // use as the one-element list (IdArgument) and reused afterwards. Forcing makes the
        // assignment happen before the test below.
        env.setVariable(SymbolAtoms.ResultantValue, env.lookupVariable(SymbolAtoms.CallMarker).apply(env.lookupVariable(SymbolAtoms.DotMarker).apply(env.lookupVariable(SymbolAtoms.NewValue).crossCons(env.lookupVariable(SymbolAtoms.IdMarker).apply(Constants.IdArguments == null ? Constants.IdArguments = new Compound(Constants.IdArgument, Compound.nil) : Constants.IdArguments, null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolAtoms.ParamListMarker).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals)).forceAllSolutions();
        // When IsActivex(NewVar) yields FALSE, the result is simply TRUE. Otherwise NewVar goes
        // through StandardAxMapping together with field options derived from the right side of
        // NewVar's formatted expression.
        return env.lookupVariable(SymbolAtoms.IsActivex).apply(env.lookupVariable(SymbolAtoms.NewVar).crossCons(Compound.nil), null, globals).getHead() == Globals.FALSE ? Globals.TRUE : env.lookupVariable(SymbolAtoms.StandardAxMapping).apply(env.lookupVariable(SymbolAtoms.NewVar).crossCons(env.lookupVariable(SymbolAtoms.StandardFieldOptions).apply(env.lookupVariable(SymbolAtoms.GetRightSide).apply(MUtils.the_sexecuting(SymbolAtoms.GetExpr, env.lookupVariable(SymbolAtoms.FormatExpression)).apply(env.lookupVariable(SymbolAtoms.NewVar).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);
    }
    public Flowable ExpandMatch(Environment env, Globals globals)
    {
        // Only the head of NewValue is matched; the fallback below returns the whole NewValue.
        var arg = env.lookupVariable(SymbolAtoms.NewValue).getHead();
        Flowable flowableTmp;
        Frame frame = PairFrame.nil;
        // Matching starts from an empty frame. A non-empty result means the head is a call whose
        // first argument is an id form, and its first frame carries the Name binding.
        if ((flowableTmp = MatchHead(arg, frame, env, globals)) != KStream.theEmptyStream)
        {
            env = env.adjoin((Frame)flowableTmp.getHead());
            // The call is replaced by the id form of the bound Name. For example, a call whose
            // first argument is (IdMarker foo) yields IdMarker applied to (foo).
            return env.lookupVariable(SymbolAtoms.IdMarker).apply(env.lookupVariable(SymbolAtoms.Name).crossCons(Compound.nil), null, globals);
        }
        else
        {
            // With no match, an empty frame is adjoined, so lookups see the same bindings as
            // before.
            flowableTmp = PairFrame.nil;
            env = env.adjoin((Frame)flowableTmp.getHead());
            return env.lookupVariable(SymbolAtoms.NewValue);
        }
    }
    public Flowable MatchHead(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
        Sexp sexpTmp;
        // A non-null result is treated as a compound whose cdr holds the arguments of the
        // CallMarker form.
        if ((sexpTmp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolAtoms.CallMarker)) != null)
        {
            return MatchEach(((Compound)sexpTmp).cdr, cframe, env, globals);
        }
        else
        {
            return KStream.theEmptyStream;
        }
    }
    public Flowable MatchEach(Compound exp, Frame cframe, Environment env, Globals globals)
    {
        if (exp != Compound.nil)
        {
            // The first argument must match as an id form. Each frame it yields goes, together
            // with the remaining arguments, to continuation 15. An empty argument list matches
            // nothing.
            return MatchFirst(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 15, exp.cdr, env, globals));
        }
        else
        {
            return KStream.theEmptyStream;
        }
    }
    public Flowable MatchSingle(Compound exp, Frame cframe, Environment env, Globals globals)
    {
        // Accepts exactly one element: (x) matches, while nil and (x y) give the empty stream.
        if (!(exp == Compound.nil || exp.cdr != Compound.nil))
        {
            return MatchOne(exp.car, cframe, env, globals);
        }
        else
        {
            return KStream.theEmptyStream;
        }
    }
    public Flowable MatchOne(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
        Sexp sexpTmp;
        if ((sexpTmp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolAtoms.ParamListMarker)) != null)
        {
            // The parameter-list form's arguments, in any number including none, become one
            // segment.
            return BindArguments(((Compound)sexpTmp).cdr, cframe, env, globals);
        }
        else
        {
            return KStream.theEmptyStream;
        }
    }
    public Flowable BindArguments(Compound exp, Frame cframe, Environment env, Globals globals)
    {
        return AddSegmentBinding(exp, exp, cframe, env, globals);
    }
    public Flowable AddSegmentBinding(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
    {
        // SSymbol is bound to a segment running from the start of exp to nil, which is the full
        // argument list.
        return cframe = cframe.addBinding(new Binding(SymbolAtoms.SSymbol, new SegmentAtom(exp, Compound.nil)));
    }
    public Flowable MatchFirst(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
        Sexp sexpTmp;
        if ((sexpTmp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolAtoms.IdMarker)) != null)
        {
            return BindSingle(((Compound)sexpTmp).cdr, cframe, env, globals);
        }
        else
        {
            return KStream.theEmptyStream;
        }
    }
    public Flowable BindSingle(Compound exp, Frame cframe, Environment env, Globals globals)
    {
        // Uses the same one-element rule as MatchSingle: the sole argument of the id form is bound
        // to Name, so (IdMarker foo) binds Name to foo.
        if (!(exp == Compound.nil || exp.cdr != Compound.nil))
        {
            cframe = cframe.addBinding(new Binding(SymbolAtoms.Name, exp.car));
            return cframe;
        }
        else
        {
            return KStream.theEmptyStream;
        }
    }
    public Flowable BindTriple(Compound exp, Environment env, Globals globals)
    {
        Frame cframe = PairFrame.nil;
        // Only three-element lists bind. For example, (f (a b) v) binds Functor to f, Params to (a
        // b) and NewValue to v, reading each value from car before stepping to cdr. Any other
        // length gives the empty stream.
        if (exp.Length() == 3)
        {
            cframe = cframe.addBinding(new Binding(SymbolAtoms.Functor, exp.car));
            exp = exp.cdr;
            cframe = cframe.addBinding(new Binding(SymbolAtoms.Params, exp.car));
            exp = exp.cdr;
            cframe = cframe.addBinding(new Binding(SymbolAtoms.NewValue, exp.car));
            exp = exp.cdr;
            return cframe;
        }
        else
        {
            return KStream.theEmptyStream;
        }
    }
    public Flowable ExpandDefine(Environment env, Globals globals)
    {
        // Steps run in order and each is forced, because each later step reads variables the one
        // before defined. First PrepareDefine runs. Then FunctorCompleteName is defined from
        // Functor through the SymbolTable. Then Mapping is fetched for that name from all sources
        // with AvoidCountsFlow, and FromUser is set to the negation of
        // IsToActivexVerifyingInterface(Functor).
        PrepareDefine(env, globals).forceAllSolutions();
        ((Sexp)env.defineVariable(SymbolAtoms.FunctorCompleteName, MUtils.the_sexecuting(SymbolAtoms.GetCompleteName, env.lookupVariable(SymbolAtoms.SymbolTable)).apply(env.lookupVariable(SymbolAtoms.Functor).crossCons(Compound.nil), null, globals))).forceAllSolutions();
        ((Sexp)env.defineVariable(SymbolAtoms.Mapping, env.lookupVariable(SymbolAtoms.GetMapAllSources).apply(env.lookupVariable(SymbolAtoms.FunctorCompleteName).crossCons(env.lookupVariable(SymbolAtoms.AvoidCountsFlow).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals))).forceAllSolutions();
        ((Sexp)env.defineVariable(SymbolAtoms.Res, (env.lookupVariable(SymbolAtoms.IsNull).apply(env.lookupVariable(SymbolAtoms.Mapping).crossCons(Compound.nil), null, globals).getHead() != Globals.FALSE ? Globals.FALSE : Globals.TRUE).getHead() == Globals.FALSE ? Compound.nil : env.lookupVariable(SymbolAtoms.Mapping).apply(env.lookupVariable(SymbolAtoms.EqualsMarker).apply(env.lookupVariable(SymbolAtoms.CallMarker).apply(env.lookupVariable(SymbolAtoms.Functor).crossCons(env.lookupVariable(SymbolAtoms.ParamListMarker).apply(env.lookupVariable(SymbolAtoms.Params).crossAppend(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolAtoms.NewValue).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals))).forceAllSolutions();
        ((Sexp)env.defineVariable(SymbolAtoms.FromUser, env.lookupVariable(SymbolAtoms.IsToActivexVerifyingInterface).apply(env.lookupVariable(SymbolAtoms.Functor).crossCons(Compound.nil), null, globals).getHead() != Globals.FALSE ? Globals.FALSE : Globals.TRUE)).forceAllSolutions();
        ((env.lookupVariable(SymbolAtoms.IsNull).apply(env.lookupVariable(SymbolAtoms.Res).crossCons(Compound.nil), null, globals).getHead() == Globals.FALSE) ? Globals.TRUE : ApplyResult(env, globals)).forceAllSolutions();
        // Res is nil when IsNull reports the Mapping as null. Otherwise Res is the Mapping applied
        // to an equation between the rebuilt call and NewValue; the rebuilt call is Functor with
        // Params spliced into its parameter list. ApplyResult runs only when IsNull(Res) does not
        // yield FALSE.
        return env.lookupVariable(SymbolAtoms.Res);
    }
}
