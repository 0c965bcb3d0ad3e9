/*
 * Rewrites matched argument lists into new expressions through a closure whose closureid selects
 * one of four rules: an indexed value read, a member call routed to an invoke helper, a member
 * call inside a With block, and a params-array constructor. Each rule first matches its arguments
 * against a marker-shaped pattern, giving a Frame of bindings or the empty stream. It then
 * evaluates a Build method in the closure environment extended by that frame. Multi-step matches
 * chain through flatmap with GenericInternalFunction continuations, which re-enter call with a
 * numeric label and a captured state array.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_sfgmfdujpo_ifmqfs_mtq {
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using ReflectionConstants = Zenletia.VBUpgrade.ReflectionHelper.ReflectionConstants;

/// <summary>
/// A closure atom whose apply behaviour is picked by closureid; getcopy keeps that id, so a copy
/// applies the same rule.
/// </summary>
[Serializable]
public class ReflectionInvokeStream : ClosureAtom
{
    /// <summary>
    /// Selects the rule in apply: 0 indexed value, 1 member call, 2 With-member invoke, 3 params
    /// array.
    /// </summary>
    public int closureid = 0;
    /// <summary>
    /// The globals argument is not stored; only the environment reaches the base closure, and
    /// globals arrive later through apply.
    /// </summary>
    public ReflectionInvokeStream(int cid, Environment env, Globals globals) : base(env)
    {
        closureid = cid;
    }

    /// <summary>
    /// Rule 3 pattern. It succeeds only for a one-element argument list, binding that element to
    /// Params and returning the frame itself as the single match. Zero or two or more arguments
    /// give the empty stream.
    /// </summary>
    public Flowable MatchParamsArrayArgs(Compound exp, Environment env, Globals globals)
    {
        Frame cframe = PairFrame.nil;
        if (exp != Compound.nil && exp.cdr == Compound.nil)
        {
            cframe = cframe.addBinding(new Binding(ReflectionHelperSymbols.Params, (Flowable)exp.car));
            return cframe;
        }
        return KStream.theEmptyStream;
    }

    /// <summary>
    /// Builds a new object array from Params. The global RemoveNamedParameters flag is saved in a
    /// temporary variable, set to TRUE while Params is evaluated through ArrowRes, and then
    /// restored. The evaluation therefore sees the flag set, while later code sees it unchanged.
    /// Each step is forced with forceAllSolutions so the definitions and assignments happen in this
    /// order.
    /// </summary>
    public Flowable BuildParamsArray(Environment env, Globals globals)
    {
        ((Sexp)env.defineVariable(ReflectionHelperSymbols.TmpRemoveNamedParameters, env.lookupVariable(ReflectionHelperSymbols.RemoveNamedParametersGlobal))).forceAllSolutions();
        // Must run after the save above and before ParamsResult is computed, or the evaluation
        // would see the old flag.
        env.setVariable(ReflectionHelperSymbols.RemoveNamedParametersGlobal, (Flowable)Globals.TRUE).forceAllSolutions();
        ((Sexp)env.defineVariable(ReflectionHelperSymbols.ParamsResult, env.lookupVariable(ReflectionHelperSymbols.ArrowRes).apply(env.lookupVariable(ReflectionHelperSymbols.Params).crossCons((Flowable)Compound.nil), null, globals))).forceAllSolutions();
        // Puts back the saved value; without this the flag would stay TRUE for later rewrites.
        env.setVariable(ReflectionHelperSymbols.RemoveNamedParametersGlobal, env.lookupVariable(ReflectionHelperSymbols.TmpRemoveNamedParameters)).forceAllSolutions();
        // Produces New(Array(Dimensions(), Object()), Curly(...)); crossAppend splices the
        // elements of ParamsResult into the Curly arguments instead of nesting them as one list.
        return env.lookupVariable(ReflectionHelperSymbols.NewKeyword).apply(env.lookupVariable(ReflectionHelperSymbols.ArrayKeyword).apply(env.lookupVariable(ReflectionHelperSymbols.DimensionsKeyword).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(ReflectionHelperSymbols.ObjectKeyword).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(ReflectionHelperSymbols.CurlyKeyword).apply(env.lookupVariable(ReflectionHelperSymbols.ParamsResult).crossAppend(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);
    }

    /// <summary>
    /// Rule 2 pattern, args shaped as (member params). The first element must be a DotWithMarker
    /// form. Label 7 then keeps the match only while the With expression stack is not empty, and
    /// label 8 binds the single remaining element to Params.
    /// </summary>
    public Flowable MatchWithInvokeArgs(Compound exp, Environment env, Globals globals)
    {
        Frame cframe = PairFrame.nil;
        if (exp != Compound.nil)
            return MatchWithMember(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 7, new object[] { env, globals })).flatmap(new GenericInternalFunction(this, 8, new object[] { exp.cdr, env, globals }));
        return KStream.theEmptyStream;
    }
    /// <summary>
    /// Label 8 continuation: the tail after the member must hold exactly one element, which becomes
    /// Params in the frame built so far.
    /// </summary>
    public Flowable BindWithInvokeParams(Compound exp, Frame cframe, Environment env, Globals globals)
    {
        if (exp != Compound.nil && exp.cdr == Compound.nil)
        {
            cframe = cframe.addBinding(new Binding(ReflectionHelperSymbols.Params, (Flowable)exp.car));
            return cframe;
        }
        return KStream.theEmptyStream;
    }
    /// <summary>
    /// Returns FALSE when IsEmptySegment reports the With expression stack as empty (any head other
    /// than FALSE) and TRUE otherwise. Label 7 uses this to drop matches that have no enclosing
    /// With value.
    /// </summary>
    public Flowable WithStackNotEmptyGuard(Environment env, Globals globals)
    {
        Flowable inlineres = null;
        if (env.lookupVariable(ReflectionHelperSymbols.IsEmptySegment).apply(env.lookupVariable(ReflectionHelperSymbols.WithExpressionStackGlobal).crossCons((Flowable)Compound.nil), null, globals).getHead() != Globals.FALSE)
        {
            Flowable FALSE = Globals.FALSE;
            inlineres = FALSE;
        }
        else
        {
            inlineres = Globals.TRUE;
        }

        return inlineres;
    }
    /// <summary>
    /// Delegates to MatchDotWithFunctor, the only form accepted in the member position.
    /// </summary>
    public Flowable MatchWithMember(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
        return MatchDotWithFunctor(exp, cframe, env, globals);
    }
    public Flowable MatchDotWithFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
        // A non-null result from the helper is treated as a compound whose cdr holds the marker's
        // operands; null means the functor did not match.
        if ((exp = (Sexp)WfeHelper.wfeFunctorCheckExpression((Sexp)exp, (Sexp)ReflectionHelperSymbols.DotWithMarker)) != null)
        {
            return BindWithMemberId(((Compound)exp).cdr, cframe, env, globals);
        }
        return KStream.theEmptyStream;
    }
    /// <summary>
    /// The DotWithMarker form must carry exactly one operand, which is bound to Id. For example,
    /// (DotWithMarker x) binds Id to x, while (DotWithMarker) and (DotWithMarker x y) both fail.
    /// </summary>
    public Flowable BindWithMemberId(Compound exp, Frame cframe, Environment env, Globals globals)
    {
        if (exp != Compound.nil && exp.cdr == Compound.nil)
        {
            cframe = cframe.addBinding(new Binding(ReflectionHelperSymbols.Id, (Flowable)exp.car));
            return cframe;
        }
        return KStream.theEmptyStream;
    }

    /// <summary>
    /// Emits ScInvokeFromReflection(DotMarker(first element of the With stack, Id), Params), so the
    /// member is taken from the object currently at the front of the With expression stack.
    /// </summary>
    public Flowable BuildWithInvoke(Environment env, Globals globals)
    {
        return env.lookupVariable(ReflectionHelperSymbols.ScInvokeFromReflection).apply(env.lookupVariable(ReflectionHelperSymbols.DotMarker).apply(env.lookupVariable(ReflectionHelperSymbols.GetFirstElementFromWithExpressionStack).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(ReflectionHelperSymbols.Id).crossCons((Flowable)Compound.nil)), null, globals).crossCons(env.lookupVariable(ReflectionHelperSymbols.Params).crossCons((Flowable)Compound.nil)), null, globals);
    }

    /// <summary>
    /// Rule 1 pattern, args shaped as (target params). Label 3 records the whole target as
    /// FunctionName once its Dot form matches. Label 4 then binds the single remaining element to
    /// Params.
    /// </summary>
    public Flowable MatchMemberCallArgs(Compound exp, Environment env, Globals globals)
    {
        Frame cframe = PairFrame.nil;
        if (exp != Compound.nil)
            return MatchMemberCallTarget(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 4, new object[] { exp.cdr, env, globals }));
        return KStream.theEmptyStream;
    }
    public Flowable BindMemberCallParams(Compound exp, Frame cframe, Environment env, Globals globals)
    {
        if (exp != Compound.nil && exp.cdr == Compound.nil)
        {
            cframe = cframe.addBinding(new Binding(ReflectionHelperSymbols.Params, (Flowable)exp.car));
            return cframe;
        }
        return KStream.theEmptyStream;
    }
    /// <summary>
    /// The original exp is captured in the state array so that label 3 binds the untouched target
    /// expression, not the operand tail that the Dot matcher walks.
    /// </summary>
    public Flowable MatchMemberCallTarget(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
        Flowable inlineres = null;
        inlineres = MatchMemberCallDot(exp, cframe, env, globals);
        return inlineres.flatmap(new GenericInternalFunction(this, 3, new object[] { exp, env, globals }));
    }
    /// <summary>
    /// Binds with no shape check of its own; it runs only after MatchMemberCallDot has accepted
    /// exp.
    /// </summary>
    public Flowable BindFunctionName(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
        cframe = cframe.addBinding(new Binding(ReflectionHelperSymbols.FunctionName, (Flowable)exp));
        return cframe;
    }
    public Flowable MatchMemberCallDot(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
        if ((exp = (Sexp)WfeHelper.wfeFunctorCheckExpression((Sexp)exp, (Sexp)ReflectionHelperSymbols.DotMarker)) != null)
        {
            return BindMemberCallDotParts(((Compound)exp).cdr, cframe, env, globals);
        }
        return KStream.theEmptyStream;
    }
    /// <summary>
    /// Dot operands must be exactly (obj (IdMarker fun)). The first operand goes to Obj, and the
    /// second must be the last element and an IdMarker form. For example, (o (IdMarker f)) binds
    /// Obj=o and Fun=f, while (o) or (o x y) give the empty stream.
    /// </summary>
    public Flowable BindMemberCallDotParts(Compound exp, Frame cframe, Environment env, Globals globals)
    {
        bool cond = (exp == Compound.nil);
        if (!(cond))
        {
            cframe = cframe.addBinding(new Binding(ReflectionHelperSymbols.Obj, (Flowable)exp.car));
            exp = exp.cdr;
        }
        else
        return KStream.theEmptyStream;
        // Fails when Obj was the only operand or when more than one element follows it.
        cond = (exp == Compound.nil || exp.cdr != Compound.nil);
        if (!(cond))
            return MatchMemberCallId(exp.car, cframe, env, globals);
        else
        return KStream.theEmptyStream;
    }
    public Flowable MatchMemberCallId(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
        if ((exp = (Sexp)WfeHelper.wfeFunctorCheckExpression((Sexp)exp, (Sexp)ReflectionHelperSymbols.IdMarker)) != null)
        {
            return BindMemberCallFun(((Compound)exp).cdr, cframe, env, globals);
        }
        return KStream.theEmptyStream;
    }
    /// <summary>
    /// The IdMarker form must carry exactly one operand, which is bound to Fun.
    /// </summary>
    public Flowable BindMemberCallFun(Compound exp, Frame cframe, Environment env, Globals globals)
    {
        if (exp != Compound.nil && exp.cdr == Compound.nil)
        {
            cframe = cframe.addBinding(new Binding(ReflectionHelperSymbols.Fun, (Flowable)exp.car));
            return cframe;
        }
        return KStream.theEmptyStream;
    }

    /// <summary>
    /// Emits a ScFunCall on the HelpersGlobal value with these arguments: ReflectionHelperName,
    /// InvokeName, ArrowRes(Obj), Fun, ScUpgradeParams(Params), and then the named parameters from
    /// ScAddNamedParamsForInvoke spliced in. Two steps run first for their effects, and both are
    /// forced before the call is built. The first is ArrowRes on the whole FunctionName expression.
    /// The second is UseRule with a statement naming the casting rules.
    /// </summary>
    public Flowable BuildMemberCallInvoke(Environment env, Globals globals)
    {
        env.lookupVariable(ReflectionHelperSymbols.ArrowRes).apply(env.lookupVariable(ReflectionHelperSymbols.FunctionName).crossCons((Flowable)Compound.nil), null, globals).forceAllSolutions();
        Flowable useRule = MUtils.the_sexecuting(ReflectionHelperSymbols.UseRule, env.lookupVariable(ReflectionHelperSymbols.SelectiveRulesManagerGlobal));
        // The argument compound is built once and kept in a static field of ReflectionConstants,
        // so every instance and every later call reuses the same object.
        if (ReflectionConstants.CachedCompoundH == null)
            ReflectionConstants.CachedCompoundH = new Compound(ReflectionConstants.StatementKeyword, new Compound(ReflectionConstants.CastingRulesMessage, (Compound)Compound.nil));
        useRule.apply(ReflectionConstants.CachedCompoundH, null, globals).forceAllSolutions();
        return MUtils.the_sexecuting(ReflectionHelperSymbols.ScFunCall, env.lookupVariable(ReflectionHelperSymbols.HelpersGlobal)).apply(env.lookupVariable(ReflectionHelperSymbols.ReflectionHelperName).crossCons(((Sexp)ReflectionConstants.InvokeName).crossCons(env.lookupVariable(ReflectionHelperSymbols.ArrowRes).apply(env.lookupVariable(ReflectionHelperSymbols.Obj).crossCons((Flowable)Compound.nil), null, globals).crossCons(env.lookupVariable(ReflectionHelperSymbols.Fun).crossCons(env.lookupVariable(ReflectionHelperSymbols.ScUpgradeParams).apply(env.lookupVariable(ReflectionHelperSymbols.Params).crossCons((Flowable)Compound.nil), null, globals).crossCons(env.lookupVariable(ReflectionHelperSymbols.ScAddNamedParamsForInvoke).apply(env.lookupVariable(ReflectionHelperSymbols.Params).crossCons((Flowable)Compound.nil), null, globals).crossAppend(Compound.nil)))))), null, globals);
    }

    /// <summary>
    /// Rule 0 pattern, args shaped as (callform param2). The callform must be a CallMarker form
    /// whose operands are a Dot form followed by a ParamList form. Label 1 then binds the single
    /// element after callform to Param2.
    /// </summary>
    public Flowable MatchIndexedCallArgs(Compound exp, Environment env, Globals globals)
    {
        Frame cframe = PairFrame.nil;
        if (exp != Compound.nil)
            return MatchCallFunctor(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 1, new object[] { exp.cdr, env, globals }));
        return KStream.theEmptyStream;
    }
    /// <summary>
    /// Label 1 continuation: exactly one element may follow the call form, and it becomes Param2.
    /// </summary>
    public Flowable BindSecondParam(Compound exp, Frame cframe, Environment env, Globals globals)
    {
        if (exp != Compound.nil && exp.cdr == Compound.nil)
        {
            cframe = cframe.addBinding(new Binding(ReflectionHelperSymbols.Param2, (Flowable)exp.car));
            return cframe;
        }
        return KStream.theEmptyStream;
    }
    /// <summary>
    /// A non-null result means a CallMarker form; its operand tail goes to MatchCallParts.
    /// </summary>
    public Flowable MatchCallFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
        if ((exp = (Sexp)WfeHelper.wfeFunctorCheckExpression((Sexp)exp, (Sexp)ReflectionHelperSymbols.CallMarker)) != null)
        {
            return MatchCallParts(((Compound)exp).cdr, cframe, env, globals);
        }
        return KStream.theEmptyStream;
    }
    /// <summary>
    /// Matches the Dot form first; label 0 then passes the remaining operands, together with the
    /// frame that match produced, to MatchParamList.
    /// </summary>
    public Flowable MatchCallParts(Compound exp, Frame cframe, Environment env, Globals globals)
    {
        if (exp != Compound.nil)
            return MatchCallDot(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 0, new object[] { exp.cdr, env, globals }));
        return KStream.theEmptyStream;
    }
    /// <summary>
    /// After the Dot form exactly one operand must remain, and it must be a ParamList form.
    /// </summary>
    public Flowable MatchParamList(Compound exp, Frame cframe, Environment env, Globals globals)
    {
        if (exp != Compound.nil && exp.cdr == Compound.nil)
            return MatchParamListFunctor(exp.car, cframe, env, globals);
        return KStream.theEmptyStream;
    }
    public Flowable MatchParamListFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
        if ((exp = (Sexp)WfeHelper.wfeFunctorCheckExpression((Sexp)exp, (Sexp)ReflectionHelperSymbols.ParamListMarker)) != null)
        {
            return BindFirstParam(((Compound)exp).cdr, cframe, env, globals);
        }
        return KStream.theEmptyStream;
    }
    /// <summary>
    /// The ParamList form must carry exactly one operand, which is bound to Param.
    /// </summary>
    public Flowable BindFirstParam(Compound exp, Frame cframe, Environment env, Globals globals)
    {
        if (exp != Compound.nil && exp.cdr == Compound.nil)
        {
            cframe = cframe.addBinding(new Binding(ReflectionHelperSymbols.Param, (Flowable)exp.car));
            return cframe;
        }
        return KStream.theEmptyStream;
    }
    public Flowable MatchCallDot(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
        if ((exp = (Sexp)WfeHelper.wfeFunctorCheckExpression((Sexp)exp, (Sexp)ReflectionHelperSymbols.DotMarker)) != null)
        {
            return BindCallObjAndItem(((Compound)exp).cdr, cframe, env, globals);
        }
        return KStream.theEmptyStream;
    }
    /// <summary>
    /// Uses Length instead of nil checks. Exactly two operands are required: (a b) binds Obj=a and
    /// Item=b, while (a) or (a b c) fail.
    /// </summary>
    public Flowable BindCallObjAndItem(Compound exp, Frame cframe, Environment env, Globals globals)
    {
        if (exp.Length() == 2)
        {
            cframe = cframe.addBinding(new Binding(ReflectionHelperSymbols.Obj, (Flowable)exp.car));
            exp = exp.cdr;
            cframe = cframe.addBinding(new Binding(ReflectionHelperSymbols.Item, (Flowable)exp.car));
            exp = exp.cdr;
            return cframe;
        }
        return KStream.theEmptyStream;
    }

    /// <summary>
    /// Emits ValInArray(ValInArray(Cast(ArrowRes(Obj), Constructor(Dynamic)), ...ArrowRes(Param)),
    /// ...ArrowRes(Param2)). The evaluated object is wrapped in Cast and then indexed first by the
    /// results of Param and then by those of Param2, each spliced in by crossAppend.
    /// </summary>
    public Flowable BuildIndexedValue(Environment env, Globals globals)
    {
        Flowable inlineres = null;
        Flowable inlineres2 = null;
        Flowable inlineres3 = null;
        inlineres = env.lookupVariable(ReflectionHelperSymbols.ValInArrayKeyword);
        inlineres2 = env.lookupVariable(ReflectionHelperSymbols.ValInArrayKeyword);
        inlineres3 = env.lookupVariable(ReflectionHelperSymbols.CastKeyword);
        Flowable inlineres4 = null;
        inlineres4 = env.lookupVariable(ReflectionHelperSymbols.ArrowRes).apply(env.lookupVariable(ReflectionHelperSymbols.Obj).crossCons((Flowable)Compound.nil), null, globals);
        Flowable inlineres5 = null;
        inlineres5 = env.lookupVariable(ReflectionHelperSymbols.ConstructorKeyword);
        // Built once and kept in a static field shared across instances.
        if (ReflectionConstants.CachedCompoundG == null)
            ReflectionConstants.CachedCompoundG = new Compound(ReflectionConstants.DynamicKeyword, (Compound)Compound.nil);
        return inlineres.apply(inlineres2.apply(inlineres3.apply(inlineres4.crossCons(inlineres5.apply(ReflectionConstants.CachedCompoundG, null, globals).crossCons((Flowable)Compound.nil)), null, globals).crossCons(env.lookupVariable(ReflectionHelperSymbols.ArrowRes).apply(env.lookupVariable(ReflectionHelperSymbols.Param).crossCons((Flowable)Compound.nil), null, globals).crossAppend(Compound.nil)), null, globals).crossCons(env.lookupVariable(ReflectionHelperSymbols.ArrowRes).apply(env.lookupVariable(ReflectionHelperSymbols.Param2).crossCons((Flowable)Compound.nil), null, globals).crossAppend(Compound.nil)), null, globals);
    }

    /// <summary>
    /// Continuation dispatcher for GenericInternalFunction: the label selects the step, and state
    /// holds what that step captured, usually the remaining args, the environment and globals.
    /// Labels 0, 1, 3, 4 and 8 extend a match with more bindings. Labels 7 and 6 filter With
    /// matches. Labels 2, 5 and 9 run a Build method for one match.
    /// </summary>
    public override Flowable call(int label, object[] state, Sexp arg)
    {
        Flowable inlineres = null;
        Flowable inlineres2 = null;
        bool inlineres5;
        switch (label)
        {
            case 9:
                // Labels 9, 5 and 2 extend this closure's own env rather than a captured one, and
                // store the result in the static InternalFunction.addjoinresult before reading it
                // back; the head of arg is the frame of one match.
                InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                inlineres = BuildWithInvoke(InternalFunction.addjoinresult, (Globals)state[0]);
                break;
            case 8:
                inlineres = BindWithInvokeParams((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                break;
            case 7:
                inlineres2 = null;
                inlineres2 = WithStackNotEmptyGuard(((Environment)state[0]).adjoin((Frame)arg), (Globals)state[1]);
                // An empty guard result drops this match.
                inlineres5 = (inlineres2 == KStream.theEmptyStream);
                if (inlineres5)
                {
                    inlineres = KStream.theEmptyStream;
                }
                else
                {
                    // A single guard value is tested directly: any value other than FALSE keeps
                    // the frame arg, and FALSE drops it. A guard with several values goes to label
                    // 6 once per value.
                    inlineres5 = inlineres2.isSingletonStream();
                    if (inlineres5)
                    {
                        inlineres5 = (inlineres2 == Globals.FALSE);
                        if (!inlineres5)
                        {
                            return arg;
                        }
                        inlineres = KStream.theEmptyStream;
                    }
                    else
                    {
                        return inlineres2.flatmap(new GenericInternalFunction(this, 6, new object[] { arg }));
                    }
                }
                break;
            case 6:
                // Label 6: each guard value other than FALSE yields the captured frame once, so a
                // frame appears once per such value; FALSE yields nothing.
                inlineres5 = (arg == Globals.FALSE);
                if (!inlineres5)
                {
                    inlineres = (Flowable)state[0];
                }
                else
                {
                    return KStream.theEmptyStream;
                }
                break;
            case 5:
                InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                inlineres = BuildMemberCallInvoke(InternalFunction.addjoinresult, (Globals)state[0]);
                break;
            case 4:
                inlineres = BindMemberCallParams((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                break;
            case 3:
                inlineres = BindFunctionName((Sexp)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                break;
            case 2:
                InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                inlineres = BuildIndexedValue(InternalFunction.addjoinresult, (Globals)state[0]);
                break;
            case 1:
                inlineres = BindSecondParam((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                break;
            case 0:
                inlineres = MatchParamList((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                break;
        }
        return inlineres;
    }

    /// <summary>
    /// Runs the rule chosen by closureid on args. The exp argument decides how matches are used. If
    /// exp is CallXOperator, every match frame is built through a flatmap continuation. Otherwise
    /// only the first frame is used, directly.
    /// </summary>
    public override Flowable apply(Compound args, Flowable exp, Globals globals)
    {
        Flowable inlineres = null;
        Flowable inlineres2 = null;
        bool inlineres5;
        switch (closureid)
        {
            case 3:
                inlineres2 = MatchParamsArrayArgs(args, env, globals);
                inlineres5 = (inlineres2 == KStream.theEmptyStream);
                if (!inlineres5)
                {
                    // Rule 3 has no CallXOperator branch; the head frame is used whatever exp is.
                    inlineres = BuildParamsArray(env.adjoin((Frame)inlineres2.getHead()), globals);
                }
                break;
            case 2:
                inlineres2 = MatchWithInvokeArgs(args, env, globals);
                inlineres5 = (inlineres2 == KStream.theEmptyStream);
                if (!inlineres5)
                {
                    inlineres5 = (exp == ReflectionHelperSymbols.CallXOperator);
                    if (!inlineres5)
                    {
                        inlineres = BuildWithInvoke(env.adjoin((Frame)inlineres2.getHead()), globals);
                    }
                    else
                    {
                        inlineres = inlineres2.flatmap(new GenericInternalFunction(this, 9, new object[] { globals }));
                    }
                }
                break;
            case 1:
                inlineres2 = MatchMemberCallArgs(args, env, globals);
                inlineres5 = (inlineres2 == KStream.theEmptyStream);
                if (!inlineres5)
                {
                    inlineres5 = (exp == ReflectionHelperSymbols.CallXOperator);
                    if (!inlineres5)
                    {
                        inlineres = BuildMemberCallInvoke(env.adjoin((Frame)inlineres2.getHead()), globals);
                    }
                    else
                    {
                        inlineres = inlineres2.flatmap(new GenericInternalFunction(this, 5, new object[] { globals }));
                    }
                }
                break;
            case 0:
                inlineres2 = MatchIndexedCallArgs(args, env, globals);
                inlineres5 = (inlineres2 == KStream.theEmptyStream);
                if (!inlineres5)
                {
                    inlineres5 = (exp == ReflectionHelperSymbols.CallXOperator);
                    if (!inlineres5)
                    {
                        inlineres = BuildIndexedValue(env.adjoin((Frame)inlineres2.getHead()), globals);
                    }
                    else
                    {
                        inlineres = inlineres2.flatmap(new GenericInternalFunction(this, 2, new object[] { globals }));
                    }
                }
                break;
        }
        // On no match, the result depends on exp. Under CallXOperator it is the empty stream. A
        // SymbolAtom exp is returned as it is. Any other exp raises OutOfTheLanguageException. For
        // example, a failed rule 0 with exp a SymbolAtom s returns s.
        inlineres5 = (inlineres2 == KStream.theEmptyStream);
        if (inlineres5)
        {
            inlineres5 = (exp == ReflectionHelperSymbols.CallXOperator);
            if (inlineres5)
            {
                inlineres = KStream.theEmptyStream;
            }
            else
            {
                inlineres5 = (exp is SymbolAtom);
                if (inlineres5)
                {
                    inlineres = exp;
                }
                else
                {
                    throw new OutOfTheLanguageException(exp);
                }
            }
        }
        return inlineres;
    }

    /// <summary>
    /// The copy keeps closureid and takes the new environment; globals are passed as null because
    /// the constructor does not keep them.
    /// </summary>
    public override ClosureAtom getcopy(Environment env)
    {
        return new ReflectionInvokeStream(closureid, env, null);
    }

} // end class ReflectionInvokeStream

} // end namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_sfgmfdujpo_ifmqfs_mtq
