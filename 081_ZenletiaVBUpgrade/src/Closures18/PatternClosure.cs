/*
 * Implements four callable rule bodies of a pattern-based evaluator, selected by the closure id
 * given at construction, and each one accepts exactly one argument. apply binds that argument into
 * a fresh frame and evaluates a body in the closure's environment adjoined with that frame. When
 * binding fails, apply returns the empty stream, returns the symbol passed as exp, or throws.
 * Results that may hold several values are continued through GenericInternalFunction objects,
 * which call back into call with a numeric label and captured state, so the labels in call must
 * match those passed where the objects are built. One body memoizes a per-name mapping in
 * MappingCache and computes it with GetAncestorAllSources2 only when the cache has no entry.
 */
namespace Zenletia.VBUpgrade.Closures18
{

/// <summary>
/// A closure whose behaviour is chosen by closureid alone. The environment it evaluates against is
/// the one passed to the base constructor, and getcopy rebinds the same id to a different
/// environment.
/// </summary>
[System.Serializable()]
public class PatternClosure:Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
{
    /// <summary>
    /// Accepts only a one-element argument list. For (X) it returns a frame binding Type to X,
    /// while () or (X Y) yield theEmptyStream, which apply treats as a failed match. The frame is
    /// returned as a Flowable, so callers cast its head back to Frame.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleArgument (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp,
                                                                       Zenletia.Kablok.Runtime.evaluator.environments.Environment  env,
                                                                       Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
        if((exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
        {
            // The result of addBinding is reassigned to cframe, so the returned frame is the one
            // that carries the binding.
            cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MappingSymbols.Type, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
            return cframe;
        }
        else
        {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    }
    /// <summary>
    /// Body for closure id 3. The Type binding made by BindSingleArgument is not read, and the
    /// result is Compound.nil.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnNil (Zenletia.Kablok.Runtime.evaluator.environments.Environment  env,
                                                                       Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
    }
    /// <summary>
    /// Same one-argument check as BindSingleArgument, but it binds the argument to CompleteName,
    /// which EvaluateCondition and ReduceIfTrue read.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleOperand (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp,
                                                                       Zenletia.Kablok.Runtime.evaluator.environments.Environment  env,
                                                                       Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
        if((exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
        {
            cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MappingSymbols.CompleteName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
            return cframe;
        }
        else
        {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    }
    /// <summary>
    /// Body for closure id 2. It asks whether GetTypeMapsAllSources applied to CompleteName gives a
    /// null value and negates the answer, so a non-null result becomes TRUE and a null one becomes
    /// FALSE. The constant then goes through label 3 (ReduceIfTrue), which keeps TRUE and replaces
    /// FALSE with the NotSupportedClasses check.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateCondition (Zenletia.Kablok.Runtime.evaluator.environments.Environment  env,
                                                                       Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable condition;
        // Builds the one-element argument list (CompleteName) with crossCons onto nil, applies
        // GetTypeMapsAllSources, wraps that result in a one-element list and applies
        // NullPredicate. Only the head of the predicate's result is compared, by reference,
        // against Globals.FALSE.
        if( ( ((object)env.lookupVariable((MappingSymbols.NullPredicate)).apply((env.lookupVariable((MappingSymbols.GetTypeMapsAllSources)).apply(env.lookupVariable(((MappingSymbols.CompleteName))).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals)).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals).getHead()) != ((object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) ) ){
            condition = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
        }
        else {
            condition = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
        }
        // call unpacks the state array {env, globals} as state[0] and state[1] for label 3, so its
        // order must stay in step with call.
        return condition.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, new object[] { env, globals } ));
    }
    /// <summary>
    /// Continuation for label 3. A symbolic value cannot be decided and raises
    /// UnknownErrorException. TRUE is returned unchanged. FALSE falls back to asking
    /// SegmentIncludes about CompleteName and NotSupportedClasses, so a type with no maps can still
    /// give a non-FALSE result.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceIfTrue (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  arg,
                                                                        Zenletia.Kablok.Runtime.evaluator.environments.Environment  env,
                                                                        Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        if( arg.symbolicP() ){
            throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
        }
        if( arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ) {
            // NotSupportedClasses is wrapped as the tail list so that SegmentIncludes receives the
            // two arguments (CompleteName NotSupportedClasses).
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable classes=env.lookupVariable(MappingSymbols.NotSupportedClasses).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable included=env.lookupVariable(MappingSymbols.SegmentIncludes).apply(env.lookupVariable(((MappingSymbols.CompleteName))).crossCons(classes), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            // Each value of SegmentIncludes goes through label 2 (ReduceConstantCondition) with
            // the same {env, globals} state.
            return included.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, new object[] { env, globals } ));        }
        return arg;
    }
    /// <summary>
    /// Continuation for label 2. It rejects symbolic values the same way ReduceIfTrue does, then
    /// returns FALSE for FALSE and any other constant as it stands, so in effect it only checks
    /// that the value is constant.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceConstantCondition (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  arg,
                                                                        Zenletia.Kablok.Runtime.evaluator.environments.Environment  env,
                                                                        Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        if( arg.symbolicP() ){
            throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
        }
        if( arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ){ 
            return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
        }
        else{
            return arg;
        };
    }
    /// <summary>
    /// First stage of the body for closure id 1. It accepts one argument, binds it to
    /// TypeCompleteName through AddPatternBinding and hands the frame to ContinueMatch for the
    /// guard. For () or (A B) it returns theEmptyStream without evaluating the guard.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstPattern (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp,
                                                                       Zenletia.Kablok.Runtime.evaluator.environments.Environment  env,
                                                                       Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
        if((exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
        {
            return ContinueMatch(AddPatternBinding(exp.car, cframe, env, globals), env, globals);
        }
        else
        {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    }
    /// <summary>
    /// Filters a binding frame through EvaluateMatchGuard, which is evaluated in env adjoined with
    /// the frame so the guard sees TypeCompleteName. The result is the frame itself when the guard
    /// is not FALSE, and theEmptyStream when the guard is FALSE or empty.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ContinueMatch (Zenletia.Kablok.Runtime.evaluator.streams.Flowable  matchresult,
                                                                       Zenletia.Kablok.Runtime.evaluator.environments.Environment  env,
                                                                       Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable result=null;
        // A failed binding passes straight through, so the guard never runs without a frame to
        // adjoin.
        if( matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream )
        {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        result = null;
        result = EvaluateMatchGuard(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult), globals);
        if( result == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream )
        {
            result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        else
        {
            // A guard result that is a single value is decided directly. A result with several
            // values goes through label 0, which yields matchresult for each non-FALSE value and
            // theEmptyStream for each FALSE. Example: guard values (TRUE FALSE) give the frame
            // once.
            if( result.isSingletonStream() )                 {
                if( result != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ){ 
                    result = matchresult;
                }
                else {
                    result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                };
            }
            else {
                result = result.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[] { matchresult } ));
            };
        }
        return result;
    }
    /// <summary>
    /// Guard for closure id 1. TypeCompleteName must first satisfy StringPredicate; the result is
    /// then GreaterThan applied to its StringLength and the constant AtomTable.m108978. The string
    /// check comes first so that StringLength is only applied to values StringPredicate accepts.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateMatchGuard (Zenletia.Kablok.Runtime.evaluator.environments.Environment  env,
                                                                       Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        if( env.lookupVariable(MappingSymbols.StringPredicate).apply(env.lookupVariable(MappingSymbols.TypeCompleteName).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
            return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
        }
        return env.lookupVariable(MappingSymbols.GreaterThan).apply(env.lookupVariable(MappingSymbols.StringLength).apply(env.lookupVariable(MappingSymbols.TypeCompleteName).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(AtomTable.m108978.crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
    }
    /// <summary>
    /// Extends the given frame with TypeCompleteName bound to exp and returns the extended frame.
    /// env and globals are not used.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddPatternBinding (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  exp,
                                                                       Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe,
                                                                       Zenletia.Kablok.Runtime.evaluator.environments.Environment  env,
                                                                       Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MappingSymbols.TypeCompleteName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp));
        return cframe;
    }
    /// <summary>
    /// Body for closure id 1 after the guard. It looks up the string value of TypeCompleteName in
    /// MappingCache and defines Mapping with the wrapped entry. If that entry is null,
    /// CacheSexpValue computes and stores a value. The final lookup returns whatever Mapping holds
    /// at that point.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable StoreResult (Zenletia.Kablok.Runtime.evaluator.environments.Environment  env,
                                                                        Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        // Mapping is defined in this environment here, and CacheSexpValue later changes that
        // binding with setVariable, so this define has to come first.
        env.defineVariable(MappingSymbols.Mapping, Zenletia.Kablok.Runtime.kni.ImportUtils.wrapSexp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(MappingCache.Get(Zenletia.Kablok.Runtime.kni.ImportUtils.unWrapAsString(env.lookupVariable(MappingSymbols.TypeCompleteName)))))).forceAllSolutions();
        // A head of FALSE from NullPredicate means the cache supplied a non-null mapping, so
        // nothing is recomputed. Any other head sends control to CacheSexpValue.
        if( env.lookupVariable(MappingSymbols.NullPredicate).apply(env.lookupVariable(MappingSymbols.Mapping).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ){ 
            ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.Globals.TRUE).forceAllSolutions();
        }
        else {
            CacheSexpValue(env, globals).forceAllSolutions();
        };
        return env.lookupVariable(MappingSymbols.Mapping);
    }
    /// <summary>
    /// Path taken when the cache has no entry. It sets Mapping to GetAncestorAllSources2 applied to
    /// TypeCompleteName, then stores the unwrapped value in MappingCache under the same name string
    /// StoreResult used for the lookup, so a later call with that name finds it. The value is cast
    /// to Atom, so the result of GetAncestorAllSources2 must unwrap to an Atom.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CacheSexpValue (Zenletia.Kablok.Runtime.evaluator.environments.Environment  env,
                                                                       Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        env.setVariable(MappingSymbols.Mapping, env.lookupVariable(MappingSymbols.GetAncestorAllSources2).apply(env.lookupVariable(((MappingSymbols.TypeCompleteName))).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)).forceAllSolutions();
        return Zenletia.Kablok.Runtime.kni.ImportUtils.wrapSexp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)MappingCache.Put(Zenletia.Kablok.Runtime.kni.ImportUtils.unWrapAsString(env.lookupVariable(MappingSymbols.TypeCompleteName)),(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.Atom)Zenletia.Kablok.Runtime.kni.ImportUtils.unWrapAsObject(env.lookupVariable(MappingSymbols.Mapping))));
    }
    /// <summary>
    /// One-argument binding for closure id 0 with an extra type test: AMHelper.isType must report
    /// the argument as a VbUserType, and the argument is then bound to Type. Any other shape or
    /// type returns theEmptyStream, which sends apply into its fallback.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindMatchArguments (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp,
                                                                        Zenletia.Kablok.Runtime.evaluator.environments.Environment  env,
                                                                        Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
        if( (exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) ){
            if( Zenletia.Kablok.Runtime.matcher.AMHelper.isType(MappingSymbols.VbUserType, exp.car, env, globals) ) {
                cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MappingSymbols.Type, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
            }
            else{
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            };
        }
        else{
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        };
        return cframe;
    }
    /// <summary>
    /// Body for closure id 0. the_sexecuting builds a callable for GetCompleteName over the
    /// SymbolTable value, and that callable is applied to Type. Its result becomes the single
    /// argument of GetAncestorAllSources, whose result is returned.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplySexecuting (Zenletia.Kablok.Runtime.evaluator.environments.Environment  env,
                                                                        Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        return env.lookupVariable(MappingSymbols.GetAncestorAllSources).apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(MappingSymbols.GetCompleteName,env.lookupVariable(MappingSymbols.SymbolTable)).apply(env.lookupVariable(MappingSymbols.Type).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
    }
    //Returns the transformation on the given expression depending on the label
    public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label,
                                                                              object[] state,
                                                                              Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
    {
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable MethodResult = null;
        // The labels here come from the GenericInternalFunction objects built in this class and
        // are not closure ids. Labels 3 and 2 come from the condition chain, 1 from apply for
        // CallXOperator, and 0 from ContinueMatch. Each case reads state in the order it was
        // packed.
        switch (label)
        {
            case 3:
                MethodResult = ReduceIfTrue(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0], (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
                break;
            case 2:
                MethodResult = ReduceConstantCondition(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0], (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
                break;
            case 1:
                // The frame at the head of arg is adjoined to this closure's own env, and the
                // result is kept in the static InternalFunction.addjoinresult before it is passed
                // to StoreResult. For this label, state holds only globals.
                Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
                MethodResult = StoreResult(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
                break;
            case 0:
                // arg is one guard value. A non-FALSE value yields the frame captured by
                // ContinueMatch, and a FALSE value contributes nothing.
                if(arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE )
                    MethodResult=(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
                else
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                break;
        }// End switch
        return MethodResult;
    }// End of function call

    /// <summary>
    /// Selects which of the four bodies apply runs (0 to 3). getcopy carries it over.
    /// </summary>
    public int closureid=0;
    /// <summary>
    /// globals is accepted but not stored; only env reaches the base class.
    /// </summary>
    public PatternClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals globals):base(env)
    {
        closureid = cid;
    }

    /// <summary>
    /// Dispatches on closureid. Each case binds args into a frame and evaluates the matching body
    /// with env adjoined to the frame's head, but only when binding did not return theEmptyStream.
    /// exp is not evaluated; case 1 compares it with CallXOperator, and the fallback after the
    /// switch uses it.
    /// </summary>
    public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        //Declaraciones iniciales
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable MethodResult = null;
        // Holds the binding result. It is checked again after the switch to decide whether the
        // fallback applies.
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable foo2=null;
        

        //Seleccion del metodo correcto
        switch (closureid)
        {
            case 3:
                foo2=(BindSingleArgument(args, env, globals));
            if( foo2 != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ) {
                // getHead takes the frame out of the result of BindSingleArgument; closure id 3
                // then yields nil.
                MethodResult = (ReturnNil((env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)foo2.getHead())), globals));
            }
                break;
            case 2:
                foo2=(BindSingleOperand(args, env, globals));
            if( foo2 != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ) {
                // With CompleteName bound, the condition chain started by EvaluateCondition
                // decides the result.
                MethodResult = (EvaluateCondition((env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)foo2.getHead())), globals));
            }
                break;
            case 1:
                foo2=(MatchFirstPattern(args, env, globals));
            if( foo2 != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ) {
                // Unless exp is CallXOperator, only the head frame is used and StoreResult runs
                // once. With CallXOperator, every frame in foo2 is passed through label 1, which
                // runs StoreResult for each frame.
                if( exp != MappingSymbols.CallXOperator ) {
                    MethodResult = (StoreResult((env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)foo2.getHead())), globals));
                }
                else {
                    MethodResult = foo2.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object[] { globals } ));
                };
            }
                break;
            case 0:
                foo2=(BindMatchArguments(args, env, globals));
            if( foo2 != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ) {
                MethodResult = (ApplySexecuting((env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)foo2.getHead())), globals));
            }
                break;
        }
        //Evaluacion condicional extra
        if (foo2==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
        {
            if(exp==MappingSymbols.CallXOperator)
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            else if(exp is Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
                return exp;
            else
                throw new Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
        }

        return MethodResult;
    }// End of function

    /// <summary>
    /// Returns a new closure with the same closureid bound to the given environment. null is passed
    /// for globals, which the constructor ignores.
    /// </summary>
    public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
    {
        return new PatternClosure(closureid, env, null);
    }// End of function getcopy
}// End of class PatternClosure
}
