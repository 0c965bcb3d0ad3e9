/*
 * Builds a Result value from the item-access expression held in the variable Item, choosing
 * between a MapDot lookup, a Valinarray form built from ArrowRes and fixed indexes, or a Funcall
 * form. apply binds the call's whole argument list as the segment WithoutMapOpt and then runs
 * Evaluate, either directly or, for Callxoperator, once per frame through flatmap. Evaluate gets
 * Result from BuildResult, which first tries MapItem's ordered patterns on Item. When Result has
 * the Valinarray shape, Evaluate then sends SetIsRefParam and SetIsOutParam to it. The Match and
 * Bind methods return a frame on success or KStream.theEmptyStream on failure, and call runs the
 * flatmap continuations by numeric label.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
namespace Zenletia.VBUpgrade.Rules
{
/// <summary>
/// Closure whose behaviour is selected by closureid; apply has a branch only for id 0.
/// </summary>
[System.Serializable]
public class ItemAccessClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
{
    /// <summary>
    /// Starts from the empty PairFrame and binds the entire argument list, whatever its length, as
    /// one segment under WithoutMapOpt. There is no failure branch here. A non-empty segment later
    /// makes MapItem return nil before any mapping pattern is tried.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
        return BindWithoutMapOpt(exp,exp,cframe,env,globals);
    }


    /// <summary>
    /// Wraps exp as a SegmentAtom that runs up to Compound.nil, so the whole remaining list is
    /// bound. The extended frame itself is returned as the single solution. For args (a b),
    /// WithoutMapOpt is bound to the segment a b.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindWithoutMapOpt(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(CommonSymbols.WithoutMapOpt,new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
    }


    /// <summary>
    /// Needs env to already hold WithoutMapOpt, Item, Indexes and the helper functions looked up
    /// below. Each step is forced with forceAllSolutions, so its effects on env are complete before
    /// the next step runs. Temp is defined as nil before BuildResult runs, and BuildResult then
    /// assigns Temp with setVariable from a child environment. The third step evaluates to TRUE
    /// when IsValinarrayResult is FALSE, so SetParamFlags runs only for a Valinarray-shaped Result,
    /// and its value is discarded.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable Evaluate(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(CommonSymbols.Temp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).forceAllSolutions();
        ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(CommonSymbols.Result,BuildResult(env,globals))).forceAllSolutions();
        ((IsValinarrayResult(env,globals).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE?Zenletia.Kablok.Runtime.evaluator.Globals.TRUE:SetParamFlags(env,globals))).forceAllSolutions();
        // Result is looked up again rather than taken from BuildResult's stream, so the caller
        // gets the binding as it stands after SetParamFlags.
        return env.lookupVariable(CommonSymbols.Result);
    }


    /// <summary>
    /// Matches the head of Result against the Valinarray pattern from a fresh empty frame and
    /// reduces the outcome to Globals.TRUE or Globals.FALSE. The Rest binding made by the match is
    /// not kept.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable IsValinarrayResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(CommonSymbols.Result).getHead();
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable str = null;
        Zenletia.Kablok.Runtime.evaluator.environments.Frame pframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
        // Any stream other than theEmptyStream, compared by reference, counts as a match.
        if ((str = MatchValinarray(exp,pframe,env,globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
        {
            return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
        }
        else
        {
            str = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
        }
    }


    /// <summary>
    /// The functor check yields null when exp is not headed by Valinarray, and that case maps to
    /// theEmptyStream. On success, only the arguments after the functor (cdr) are passed on. So
    /// (Valinarray a b) matches, and so does (Valinarray) with no arguments.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchValinarray(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,CommonSymbols.Valinarray)) != (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)null)
        {
            return MatchValinarrayArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
        }
        else
        {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    }


    /// <summary>
    /// Accepts any argument list by binding all of it to Rest, so this step never rejects on shape.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchValinarrayArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        return BindRest(exp,exp,cframe,env,globals);
    }


    /// <summary>
    /// Same segment binding as BindWithoutMapOpt but under Rest. For (Valinarray a b), Rest becomes
    /// the segment a b.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(CommonSymbols.Rest,new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
    }


    /// <summary>
    /// Sends SetIsRefParam to the Result value with IsRefParam as its one argument and forces it to
    /// finish. Only then is SetIsOutParam sent with IsOutParam, so the two updates always happen in
    /// that order. The second call's stream is the method's result.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SetParamFlags(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(CommonSymbols.SetIsRefParam,env.lookupVariable(CommonSymbols.Result)).apply(env.lookupVariable(CommonSymbols.IsRefParam).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).forceAllSolutions();
        return Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(CommonSymbols.SetIsOutParam,env.lookupVariable(CommonSymbols.Result)).apply(env.lookupVariable(CommonSymbols.IsOutParam).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals);
    }


    /// <summary>
    /// Works in a fresh child Environment whose parent is the caller's env. Temp is assigned there
    /// from MapItem, and the choice below is read through that child.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        env = new Zenletia.Kablok.Runtime.evaluator.environments.Environment(env);
        // MapItem is forced completely before Temp is tested, so the IsNull test sees the finished
        // value.
        env.setVariable(CommonSymbols.Temp,MapItem(env,globals)).forceAllSolutions();
        // Three-way choice. If IsNull(Temp) is FALSE, MapItem's value is the result. Otherwise, if
        // Indexes is non-empty, the result is Valinarray(ArrowRes(Item), elements of
        // FixArrayIndexes(Item, GetIdxParam(Indexes...)))). Otherwise it is
        // Funcall(ArrowRes(Item), Indexes...). Example: with Item x and MapItem giving nil,
        // Indexes (1 2) gives Valinarray with ArrowRes(x) followed by FixArrayIndexes(x,
        // GetIdxParam(1, 2)). With Indexes empty, the result is Funcall(ArrowRes(x)) with nothing
        // appended.
        return (env.lookupVariable(CommonSymbols.IsNull).apply(env.lookupVariable(CommonSymbols.Temp).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE?env.lookupVariable(CommonSymbols.Temp):(env.lookupVariable(CommonSymbols.EmptySegment).apply(env.lookupVariable(CommonSymbols.Indexes).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE?env.lookupVariable(CommonSymbols.Valinarray).apply(env.lookupVariable(CommonSymbols.ArrowRes).apply(env.lookupVariable(CommonSymbols.Item).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).crossCons(env.lookupVariable(CommonSymbols.FixArrayIndexes).apply(env.lookupVariable(CommonSymbols.Item).crossCons(env.lookupVariable(CommonSymbols.GetIdxParam).apply(env.lookupVariable(CommonSymbols.Indexes).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals):env.lookupVariable(CommonSymbols.Funcall).apply(env.lookupVariable(CommonSymbols.ArrowRes).apply(env.lookupVariable(CommonSymbols.Item).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).crossCons(env.lookupVariable(CommonSymbols.Indexes).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals)));
    }


    /// <summary>
    /// Tries four patterns on the head of Item in a fixed order, each from the empty frame, and
    /// returns at the first that matches. When none matches, nil is returned, which sends
    /// BuildResult to its fallback construction.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MapItem(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(CommonSymbols.Item).getHead();
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable str = null;
        Zenletia.Kablok.Runtime.evaluator.environments.Frame pframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
        bool temp_bool;
        // MatchAnything always yields the incoming empty frame, so this case depends only on the
        // WithoutMapOpt guard. When apply received any arguments, the guard passes and nil is
        // returned, skipping all mapping.
        temp_bool = (str = FilterWithoutMapOpt(MatchAnything(exp,pframe,env,globals),env,globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        if (temp_bool)
        {
            return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
        }
        // The joker form must be tried before the plain AmpDot form. (AmpDot (AmpJokerDot t e) id)
        // also has two arguments, so MatchAmpDot would otherwise accept it.
        temp_bool = (str = MatchAmpJokerDotPattern(exp,pframe,env,globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        if (temp_bool)
        {
            // Only the first solution frame is adjoined, giving access to Type, Exp and Id, and
            // the result is built from Id rather than Item. Example: (AmpDot (AmpJokerDot T E) m)
            // with Indexes (i) builds Valinarray(ArrowRes(m), elements of FixArrayIndexes(m,
            // GetIdxParam(i))).
            env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)str.getHead());
            return (env.lookupVariable(CommonSymbols.Valinarray).apply(env.lookupVariable(CommonSymbols.ArrowRes).apply(env.lookupVariable(CommonSymbols.Id).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).crossCons(env.lookupVariable(CommonSymbols.FixArrayIndexes).apply(env.lookupVariable(CommonSymbols.Id).crossCons(env.lookupVariable(CommonSymbols.GetIdxParam).apply(env.lookupVariable(CommonSymbols.Indexes).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals));
        }
        temp_bool = (str = MatchAmpDot(exp,pframe,env,globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        if (temp_bool)
        {
            // The adjoined frame holds X and Id for MapDotMember. For example, (AmpDot a b) gives
            // X = a and Id = b.
            env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)str.getHead());
            return MapDotMember(env,globals);
        }
        // The AmpId match is filtered through label 3 of call, which keeps the frame only while
        // CurrentClassDefinition is not null. When it is null, this case fails and control falls
        // through to nil.
        temp_bool = (str = MatchAmpIdPattern(exp,pframe,env,globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,3,new object[] { env, globals }))) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        if (temp_bool)
        {
            env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)str.getHead());
            return MapIdentifier(env,globals);
        }
        str = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
        return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
    }


    /// <summary>
    /// Sends ResetMapDot to MappingTable and forces it to finish. It then sends MapDot with three
    /// arguments: AmpType(CurrentModuleName), Item, and
    /// AmpValinarray(AmpDot(AmpJokerDot(AmpType(CurrentModuleName), AmpMe()), Item), Indexes...).
    /// The whole Item is passed, so the built access expression contains the original AmpId form.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MapIdentifier(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(CommonSymbols.ResetMapDot,env.lookupVariable(CommonSymbols.MappingTable)).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null,globals).forceAllSolutions();
        return Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(CommonSymbols.MapDot,env.lookupVariable(CommonSymbols.MappingTable)).apply(env.lookupVariable(CommonSymbols.AmpType).apply(env.lookupVariable(CommonSymbols.CurrentModuleName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).crossCons(env.lookupVariable(CommonSymbols.Item).crossCons(env.lookupVariable(CommonSymbols.AmpValinarray).apply(env.lookupVariable(CommonSymbols.AmpDot).apply(env.lookupVariable(CommonSymbols.AmpJokerDot).apply(env.lookupVariable(CommonSymbols.AmpType).apply(env.lookupVariable(CommonSymbols.CurrentModuleName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).crossCons(env.lookupVariable(CommonSymbols.AmpMe).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).crossCons(env.lookupVariable(CommonSymbols.Item).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).crossCons(env.lookupVariable(CommonSymbols.Indexes).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),null,globals);
    }


    /// <summary>
    /// Inverts IsNull: TRUE when CurrentClassDefinition is not null, FALSE when it is. Any IsNull
    /// answer other than FALSE is treated as null.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckClassDefinition(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        return env.lookupVariable(CommonSymbols.IsNull).apply(env.lookupVariable(CommonSymbols.CurrentClassDefinition).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE?Zenletia.Kablok.Runtime.evaluator.Globals.FALSE:Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
    }


    /// <summary>
    /// Delegates to MatchAmpId. The class-definition guard is applied afterwards by MapItem through
    /// flatmap, not here.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAmpIdPattern(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        return MatchAmpId(exp,cframe,env,globals);
    }


    /// <summary>
    /// Accepts only expressions headed by AmpId and hands the arguments after the functor to
    /// BindName.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAmpId(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,CommonSymbols.AmpId)) != (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)null)
        {
            return BindName(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
        }
        else
        {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    }


    /// <summary>
    /// Succeeds only for exactly one argument. (AmpId foo) binds Name = foo, while (AmpId) and
    /// (AmpId a b) give theEmptyStream.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindName(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
        {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(CommonSymbols.Name,exp.car));
            return cframe;
        }
        else
        {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    }


    /// <summary>
    /// Sends ResetMapDot to MappingTable and forces it. It then sends MapDot with the type that
    /// SymbolTable's GetType returns for X, followed by Id and Self. Self is not bound by
    /// MatchAmpDot, so it has to come from the enclosing environment.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MapDotMember(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(CommonSymbols.ResetMapDot,env.lookupVariable(CommonSymbols.MappingTable)).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null,globals).forceAllSolutions();
        return Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(CommonSymbols.MapDot,env.lookupVariable(CommonSymbols.MappingTable)).apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(CommonSymbols.GetType,env.lookupVariable(CommonSymbols.SymbolTable)).apply(env.lookupVariable(CommonSymbols.X).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).crossCons(env.lookupVariable(CommonSymbols.Id).crossCons(env.lookupVariable(CommonSymbols.Self).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),null,globals);
    }


    /// <summary>
    /// Accepts expressions headed by AmpDot and requires exactly two arguments via BindXAndId.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAmpDot(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,CommonSymbols.AmpDot)) != (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)null)
        {
            return BindXAndId(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
        }
        else
        {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    }


    /// <summary>
    /// The length must be exactly 2: the first element becomes X and the second becomes Id. (AmpDot
    /// a) and (AmpDot a b c) both yield theEmptyStream.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindXAndId(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        if (exp.Length() == 2)
        {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(CommonSymbols.X,exp.car));
            exp = exp.cdr;
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(CommonSymbols.Id,exp.car));
            exp = exp.cdr;
            return cframe;
        }
        else
        {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    }


    /// <summary>
    /// Same functor check as MatchAmpDot, but the arguments go to the joker matcher, which requires
    /// the first one to be an AmpJokerDot form.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAmpJokerDotPattern(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,CommonSymbols.AmpDot)) != (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)null)
        {
            return MatchAmpJokerDotArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
        }
        else
        {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    }


    /// <summary>
    /// Fails on an empty argument list. Otherwise it matches the first argument against
    /// AmpJokerDot, and each resulting frame continues in call label 1, which binds the remaining
    /// arguments through BindId. Example: (AmpDot (AmpJokerDot T E) m) yields Type = T, Exp = E and
    /// Id = m.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAmpJokerDotArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
        {
            return MatchAmpJokerDot(exp.car,cframe,env,globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,1,new object[] { exp.cdr, env, globals }));
        }
        else
        {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    }


    /// <summary>
    /// Requires exactly one remaining element. (AmpDot (AmpJokerDot T E) m n) fails here because
    /// two elements remain.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindId(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
        {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(CommonSymbols.Id,exp.car));
            return cframe;
        }
        else
        {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    }


    /// <summary>
    /// Accepts expressions headed by AmpJokerDot and passes their arguments to BindTypeAndExp.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAmpJokerDot(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,CommonSymbols.AmpJokerDot)) != (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)null)
        {
            return BindTypeAndExp(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
        }
        else
        {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    }


    /// <summary>
    /// Exactly two arguments are required: the first is bound to Type and the second to Exp. Any
    /// other length yields theEmptyStream.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTypeAndExp(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        if (exp.Length() == 2)
        {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(CommonSymbols.Type,exp.car));
            exp = exp.cdr;
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(CommonSymbols.Exp,exp.car));
            exp = exp.cdr;
            return cframe;
        }
        else
        {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    }


    /// <summary>
    /// Guards a match result with CheckWithoutMapOpt, evaluated in env extended by that match
    /// frame. A single-valued condition keeps or drops matchresult as a whole. A multi-solution
    /// condition is expanded by flatmap, and call label 0 yields matchresult once for each value
    /// that is not FALSE.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FilterWithoutMapOpt(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        if (matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
        {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable cond = null;
        // matchresult is cast straight to Frame, so a succeeding pattern must hand back the frame
        // itself here.
        cond = CheckWithoutMapOpt(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult),globals);
        if (cond == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
        {
            cond = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        else
        {
            if (cond.isSingletonStream())
            {
                if (cond != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
                {
                    cond = matchresult;
                }
                else
                {
                    cond = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
            else
            {
                cond = cond.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,0,new object[] { matchresult }));
            }
        }
        return cond;
    }


    /// <summary>
    /// TRUE when the WithoutMapOpt segment is non-empty, FALSE when EmptySegment reports it empty.
    /// For apply with args (a) this gives TRUE; with no args it gives FALSE.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckWithoutMapOpt(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        return env.lookupVariable(CommonSymbols.EmptySegment).apply(env.lookupVariable(CommonSymbols.WithoutMapOpt).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE?Zenletia.Kablok.Runtime.evaluator.Globals.FALSE:Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
    }


    /// <summary>
    /// Matches any expression without binding anything, returning the incoming frame unchanged.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAnything(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        return cframe;
    }


    /// <summary>
    /// Continuation entry for the GenericInternalFunction objects created in this class. label
    /// selects the step, and state carries the values captured when the function was made. Labels 0
    /// and 2 pass on the stream saved in state[0] when arg is not FALSE. Label 1 binds Id after an
    /// AmpJokerDot match, label 3 applies the class-definition guard, and label 4 evaluates once
    /// per frame for Callxoperator.
    /// </summary>
    public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
    {
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable str = null;
        switch (label)
        {
            case 4:
                // Label 4 adjoins the frame to the closure's own env and stores the result in the
                // static InternalFunction.addjoinresult, which is read back immediately for
                // Evaluate. state[0] holds the globals.
                Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
                str = Evaluate(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult,(Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
                break;
            case 3:
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable cond = null;
                // state[0] is the environment and state[1] the globals captured in MapItem. arg is
                // the frame holding Name from MatchAmpId.
                cond = CheckClassDefinition(((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0]).adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg),(Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
                bool temp_bool = (cond == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
                if (temp_bool)
                {
                    str = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else
                {
                    temp_bool = cond.isSingletonStream();
                    if (temp_bool)
                    {
                        temp_bool = cond != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
                        if (temp_bool)
                        {
                            // A single condition that is not FALSE returns the frame itself, which
                            // MapItem then reads with getHead.
                            return arg;
                        }
                        str = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                    else
                    {
                        // A multi-valued condition is expanded, and label 2 repeats the frame once
                        // for each value that is not FALSE.
                        return cond.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,2,new object[] { arg }));
                    }
                }
                break;
            case 2:
                bool temp_bool2;
                temp_bool2 = arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
                if (temp_bool2)
                {
                    str = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
                }
                else
                {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                break;
            case 1:
                // state[0] is the argument list after the AmpJokerDot form, and state[1] and
                // state[2] are env and globals. arg is the frame already holding Type and Exp.
                str = BindId((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                break;
            case 0:
                bool temp_bool3;
                temp_bool3 = arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
                if (temp_bool3)
                {
                    str = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
                }
                else
                {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                break;
        }
        return str;
    }
    /// <summary>
    /// Chooses the branch taken in apply, and getcopy carries it into the copy.
    /// </summary>
    public int closureid = 0;


    /// <summary>
    /// Stores the closure id; the environment is passed on to the ClosureAtom base.
    /// </summary>
    public ItemAccessClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base (env)
    {
        closureid = cid;
    }

    /// <summary>
    /// Binds the arguments through MatchArguments. For ordinary calls it evaluates once against the
    /// first frame; when exp is Callxoperator it evaluates once per frame through call label 4. If
    /// matching yields theEmptyStream, Callxoperator gets an empty stream, a SymbolAtom exp is
    /// returned unchanged, and any other exp raises OutOfTheLanguageException.
    /// </summary>
    public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable str = null;
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable ne = null;
        switch(closureid)
        {
            case 0:
                ne = MatchArguments(args,env,globals);
                if (ne != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    if (exp != CommonSymbols.Callxoperator)
                    {
                        str = Evaluate(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)ne.getHead()),globals);
                    } else {
                    str = ne.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 4, new object[] { globals }));
                    }
                }
                break;
        }
        if (ne == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
        {
            if (exp == CommonSymbols.Callxoperator)
            {
                str = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else
            {
                if ((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom))
                {
                    str = exp;
                }
                else
                {
                    throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                }
            }
        }
        return str;
    }


    /// <summary>
    /// Rebuilds the closure with the same id over the given environment, passing null for globals.
    /// </summary>
    public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
    {
        return new ItemAccessClosure(closureid, env, null);
    }
}

}
