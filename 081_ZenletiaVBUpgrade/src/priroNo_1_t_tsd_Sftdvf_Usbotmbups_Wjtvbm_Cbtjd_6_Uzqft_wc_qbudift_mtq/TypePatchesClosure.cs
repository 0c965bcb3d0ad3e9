/*
 * Implements five compiled rule bodies, selected by closureid. Each one matches its argument list
 * against nested functor patterns. It then evaluates a result in the closure's environment,
 * extended with the bindings the match produced. Matching is split into small helper methods, each
 * of which returns the frame built so far or KStream.theEmptyStream. Where a step can yield
 * several frames, the remaining steps are queued as GenericInternalFunction continuations, and
 * their integer label sends call() back into this class with captured state. Closure 1 builds
 * closures 2 and 3 and hands them to the TryCatch variable. The static caches on OfficeSymbolTable
 * and the static InternalFunction.addjoinresult field are shared across all instances.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_qbudift_mtq
{

[System.Serializable]
public class TypePatchesClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
{
    /// <summary>
    /// Matcher for closure 4. It succeeds only for exactly two arguments. The first is bound to
    /// Symbols.X, and the second must be an IdRef form whose sole argument equals
    /// OfficeSymbolTable.ItemName. Frames that pass this match are then filtered through
    /// continuation label 8, which keeps a frame only when ApplyUnlessFalse does not give FALSE.
    /// For example, (a, IdRef(ItemName)) yields the frame {X=a} if the guard holds, while (a) or
    /// (a, b, c) yields the empty stream.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindAndEvalFirst( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
        if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
        { 
            // The first argument is bound as given, without evaluation; the cast relies on each
            // argument already being a Flowable.
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding( Symbols.X, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
            exp = exp.cdr;
        }
        else
        {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        // Negated test: the match continues only when exactly one argument is left after X,
        // meaning the rest is non-nil and its cdr is nil.
        if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
        {
            // state carries env and globals, so that label 8 can evaluate the guard in env
            // extended by each candidate frame.
            return EvalExpression(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 8, new object[] {env, globals}));
        }
        else
        {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    }
    /// <summary>
    /// Guard used by label 8, evaluated in an environment that can see X. If the head of
    /// GeneratingRescue is FALSE, it short-circuits to FALSE without applying anything. Otherwise
    /// it returns the stream produced by applying IsMsdbgridColumn to the one-element list (X).
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyUnlessFalse( Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        return env.lookupVariable( Symbols.GeneratingRescue).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : env.lookupVariable( Symbols.IsMsdbgridColumn).apply( env.lookupVariable( Symbols.X).crossCons( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
    }
    /// <summary>
    /// Forwarding step between BindAndEvalFirst and the IdRef check; it adds no bindings.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalExpression( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        return EvalFunctorBody(exp, cframe, env, globals);
    }
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalFunctorBody( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        // A non-null result from wfeFunctorCheckExpression is treated as a Compound headed by
        // IdRef, so the cdr below is the functor's argument list.
        if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.IdRef)) != null)
        {
            return ReturnFrameIfUnary(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
        }
        else
        {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    }
    /// <summary>
    /// Last step of closure 4's structural match. It passes cframe through unchanged when the IdRef
    /// form has exactly one argument equal to OfficeSymbolTable.ItemName, compared with equalp.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnFrameIfUnary( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        // Read as: not (no arguments, or more than one argument, or the single argument differs).
        // So IdRef(ItemName) matches, while IdRef() and IdRef(ItemName, z) do not.
        if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp(OfficeSymbolTable.ItemName)))
        {
            return cframe;
        }
        else
        {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    }
    /// <summary>
    /// Result of closure 4: the value bound to X, that is the first argument as passed in, once the
    /// guard has accepted its frame.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable LookupFirstParameter( Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        return env.lookupVariable( Symbols.X);
    }
    /// <summary>
    /// Matcher for closure 1. It accepts exactly one argument and binds it to X in a fresh frame.
    /// Zero, two or more arguments give the empty stream, which makes apply use its fallback.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleParameter( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    { 
        Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
        if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
        {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding( Symbols.X, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
            return cframe;
        }
        else
        {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    }
    /// <summary>
    /// Body of closure 1. The steps run in order, and each is forced with forceAllSolutions so its
    /// effects take place before the next one starts.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineAndRunSequence( Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        // Defines Val as the result of EqualP on two values. The first is the complete name of X's
        // type, got through GetTypeAtom and then GetCompleteNameSafe, both invoked on
        // SymbolTableRoot via MUtils.the_sexecuting. The second is
        // OfficeSymbolTable.MsdbGridColumnName. Val is computed before the TryCatch call below, so
        // it reflects X's type as it stood before closure 2 runs.
        env.defineVariable( Symbols.Val, env.lookupVariable( Symbols.EqualP).apply( Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(Symbols.GetCompleteNameSafe, env.lookupVariable( Symbols.SymbolTableRoot)).apply( Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(Symbols.GetTypeAtom, env.lookupVariable( Symbols.SymbolTableRoot)).apply( env.lookupVariable( Symbols.X).crossCons( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(OfficeSymbolTable.MsdbGridColumnName.crossCons( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)).forceAllSolutions();
        // Builds closures 2 and 3 over the current env, which already holds X and Val, and passes
        // them to the TryCatch variable as a two-element list, closure 2 first. Closure 2 applies
        // SetType on X to (MinusOneName); closure 3 takes two arguments and yields the nil list.
        env.lookupVariable( Symbols.TryCatch).apply( new TypePatchesClosure(2,  env,  globals).crossCons( new TypePatchesClosure(3,  env,  globals).crossCons( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).forceAllSolutions();
        // The returned value is Val as defined above, not the result of the TryCatch call.
        return env.lookupVariable( Symbols.Val);
    }
    /// <summary>
    /// Matcher for closure 3. It requires Length() to be exactly 2, then binds the first element to
    /// ExceptionMessage and the second to StackTrace, in that order.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTwoParameters( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    { 
        Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
        // Length() is checked first, so both car reads below always find an element.
        if (exp.Length() == 2)
        { 
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding( Symbols.ExceptionMessage, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
            exp = exp.cdr;
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding( Symbols.StackTrace, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
            exp = exp.cdr;
            return cframe;
        }
        else
        {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    }
    /// <summary>
    /// Body of closure 3: it ignores its bindings and yields the nil Compound.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnNilList( Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
    }
    /// <summary>
    /// Body of closure 2. It looks up the SetType member on X through MUtils.the_sexecuting and
    /// applies it to the one-element list (MinusOneName).
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyCachedArgs( Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    { 
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable  exp = Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(Symbols.SetType, env.lookupVariable( Symbols.X));
        // The argument list is built once, on the first call, and stored in the static
        // OfficeSymbolTable.CompoundCache05; later calls from any instance reuse that same
        // Compound.
        return exp.apply(OfficeSymbolTable.CompoundCache05 = OfficeSymbolTable.CompoundCache05 == null ? OfficeSymbolTable.CompoundCache05 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(OfficeSymbolTable.MinusOneName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) : OfficeSymbolTable.CompoundCache05, null, globals);
    }
    /// <summary>
    /// Matcher for closure 0, first argument. It must be a TypeDot form whose arguments are
    /// IdRef(ExcelName) followed by IdRef(WorksheetName). Each frame that matches continues through
    /// label 5 with the remaining arguments. An empty argument list gives the empty stream.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalFirstThenFlatmap( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    { 
        Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
        if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
        {
            // state carries the rest of args, plus env and globals; label 5 passes them to
            // EvalSingleOperand together with the matched frame.
            return EvalHeadFunctor(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 5, new object[] {exp.cdr, env, globals}));
        }
        else
        {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    }
    /// <summary>
    /// Second stage of closure 0: exactly one argument must remain after the TypeDot form. That
    /// argument is bound whole and matched by WrapCurrentFrame. Each resulting frame is then
    /// filtered by label 4, which runs the type check in EvalDisjunction.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalSingleOperand( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
        {
            return EvalSequenceHead(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 4, new object[] {env, globals}));
        }
        else
        {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    }
    /// <summary>
    /// Called from label 4 with env extended by a candidate frame. It forwards to EvalDisjunction,
    /// whose TRUE or FALSE decides whether the frame survives.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunFrameSequence( Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        return EvalDisjunction(env, globals);
    }
    /// <summary>
    /// Forwarding step that starts the match of closure 0's second argument.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalSequenceHead( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        return WrapCurrentFrame(exp, cframe, env, globals);
    }
    /// <summary>
    /// Type check for closure 0. It gets the type of the expression bound to Expr from GetTypeAtom
    /// on SymbolTableRoot, then tests it against TypeDot(IdRef(ExcelName), IdRef(WorksheetsName)).
    /// A match gives Globals.TRUE and no match gives Globals.FALSE, so this method never returns
    /// the empty stream.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalDisjunction( Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    { 
        // Only the head of the stream returned by GetTypeAtom is matched; any further answers are
        // not looked at.
        Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  exp = Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(Symbols.GetTypeAtom, env.lookupVariable( Symbols.SymbolTableRoot)).apply( env.lookupVariable( Symbols.Expr).crossCons( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead();
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable  result_frame = null;
        Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
        // The match stream is only compared with theEmptyStream by reference; the frames it holds
        // are not kept.
        if ((result_frame = EvalOperandList(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
        {
            return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
        }
        else
        { 
            result_frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
        }
    }
    /// <summary>
    /// Checks that exp is a TypeDot form and hands its argument list to EvalRestOfArgs.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalOperandList( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.TypeDot)) != null)
        {
            return EvalRestOfArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
        }
        else
        {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    }
    /// <summary>
    /// Requires at least one argument. The first must be IdRef(ExcelName); then, for each frame,
    /// label 2 checks that the rest is exactly IdRef(WorksheetsName).
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalRestOfArgs( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
        {
            return EvalFunctorOperand(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, new object[] {exp.cdr, env, globals}));
        }
        else
        {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    }
    /// <summary>
    /// Requires exactly one argument to be left. It is called from label 2 with the rest of the
    /// TypeDot arguments.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalUnaryOperand( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        // Empty or longer lists fail here, so both TypeDot(IdRef(ExcelName)) and
        // TypeDot(IdRef(ExcelName), IdRef(WorksheetsName), z) are rejected.
        if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
        {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        else
        {
            return EvalOperandFunctor(exp.car, cframe, env, globals);
        }
    }
    /// <summary>
    /// Checks the IdRef functor on the second TypeDot argument in EvalDisjunction's match.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalOperandFunctor( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.IdRef)) != null)
        {
            return CheckNoArgsThenFrame(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
        }
        else
        {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    }
    /// <summary>
    /// Accepts only a single argument equal to OfficeSymbolTable.WorksheetsName. On success the
    /// frame is returned unchanged, since this pattern binds nothing.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckNoArgsThenFrame( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp(OfficeSymbolTable.WorksheetsName)))
        {
            return cframe;
        }
        else
        {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    }
    /// <summary>
    /// Checks the IdRef functor on the first TypeDot argument in EvalDisjunction's match.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalFunctorOperand( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.IdRef)) != null)
        {
            return CheckTrailingArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
        }
        else
        {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    }
    /// <summary>
    /// Accepts only a single argument equal to OfficeSymbolTable.ExcelName. CheckFirstArgs applies
    /// the same test to closure 0's first argument.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckTrailingArgs( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp(OfficeSymbolTable.ExcelName)))
        {
            return cframe;
        }
        else
        {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    }
    /// <summary>
    /// Binds WholeExpr to the whole remaining argument before it is taken apart, so that
    /// ApplyEvalSequence can later read it unchanged. The match then continues via label 1.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable WrapCurrentFrame( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    { 
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable  result_frame = null;
        cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding( Symbols.WholeExpr, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp));
        result_frame = cframe;
        // The frame itself is flatmapped, so label 1 receives as arg the frame extended with
        // WholeExpr.
        return result_frame.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object[] {exp, env, globals}));
    }
    /// <summary>
    /// Forwarding step from label 1 into the CallRef check.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalOperandChain( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        return EvalBodyFunctor(exp, cframe, env, globals);
    }
    /// <summary>
    /// Requires the second argument of closure 0 to be a CallRef form.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalBodyFunctor( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.CallRef)) != null)
        {
            return AddBodyBindingAndEval(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
        }
        else
        {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    }
    /// <summary>
    /// Binds Expr to the first CallRef argument, then requires exactly one more argument, which
    /// must be a ParamListRef form. For example, CallRef(e, ParamListRef(p, q)) yields Expr=e and
    /// Params bound over (p, q). CallRef(e) and CallRef(e, f, g) both fail.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddBodyBindingAndEval( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
        { 
            // Expr is the value that EvalDisjunction later passes to GetTypeAtom.
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding( Symbols.Expr, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
            exp = exp.cdr;
        }
        else
        {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
        {
            return EvalTailExpression(exp.car, cframe, env, globals);
        }
        else
        {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    }
    /// <summary>
    /// Requires the form after Expr to be headed by ParamListRef; its arguments become Params.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalTailExpression( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.ParamListRef)) != null)
        {
            return EvalSegmentArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
        }
        else
        {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    }
    /// <summary>
    /// Passes exp twice; BindSegmentAtom uses only the first of these parameters.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalSegmentArgs( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        return BindSegmentAtom(exp, exp, cframe, env, globals);
    }
    /// <summary>
    /// Binds Params to a SegmentAtom over the whole argument list, so any number of parameters is
    /// accepted, including none. The result is the extended frame.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentAtom( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding( Symbols.Params, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom( exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
    }
    /// <summary>
    /// Requires closure 0's first argument to be a TypeDot form.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalHeadFunctor( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.TypeDot)) != null)
        {
            return EvalHeadArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
        }
        else
        {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    }
    /// <summary>
    /// Requires at least one TypeDot argument. The first must be IdRef(ExcelName); label 0 then
    /// checks the rest, for each frame, through EvalCompoundTail.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalHeadArgs( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
        {
            return EvalFirstFunctor(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[] {exp.cdr, env, globals}));
        }
        else
        {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    }
    /// <summary>
    /// Requires exactly one argument after IdRef(ExcelName) in the TypeDot form.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalCompoundTail( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
        {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        else
        {
            return EvalSymbolFunctor(exp.car, cframe, env, globals);
        }
    }
    /// <summary>
    /// IdRef check on the second TypeDot argument of closure 0's first parameter.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalSymbolFunctor( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.IdRef)) != null)
        {
            return CheckSymbolArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
        }
        else
        {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    }
    /// <summary>
    /// Accepts a single argument equal to OfficeSymbolTable.WorksheetName. EvalDisjunction's type
    /// check compares against WorksheetsName instead, so the two patterns use different constants.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckSymbolArgs( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp(OfficeSymbolTable.WorksheetName)))
        {
            return cframe;
        }
        else
        {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    }
    /// <summary>
    /// IdRef check on the first TypeDot argument of closure 0's first parameter.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalFirstFunctor( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.IdRef)) != null)
        {
            return CheckFirstArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
        }
        else
        {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    }
    /// <summary>
    /// Accepts a single argument equal to OfficeSymbolTable.ExcelName; anything else gives the
    /// empty stream.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckFirstArgs( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp(OfficeSymbolTable.ExcelName)))
        {
            return cframe;
        }
        else
        {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    }
    /// <summary>
    /// Body of closure 0. It applies ArrowRes to (WholeExpr) and Constructor to
    /// (InteropExcelWorksheetName), then applies Cast to those two results in that order. Its
    /// result is what apply returns for that closure.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyEvalSequence( Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        // The Constructor argument list is built once into the static
        // OfficeSymbolTable.CompoundCache33 and reused after that.
        return env.lookupVariable( Symbols.Cast).apply( env.lookupVariable( Symbols.ArrowRes).apply( env.lookupVariable( Symbols.WholeExpr).crossCons( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons( env.lookupVariable( Symbols.Constructor).apply(OfficeSymbolTable.CompoundCache33 =  OfficeSymbolTable.CompoundCache33 == null ? OfficeSymbolTable.CompoundCache33 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(OfficeSymbolTable.InteropExcelWorksheetName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) : OfficeSymbolTable.CompoundCache33,  null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
    }
    /// <summary>
    /// Continuation dispatcher. Each GenericInternalFunction created with this closure comes back
    /// here with its label, the state array captured at creation, and the current answer as arg.
    /// Labels 0, 1, 2 and 5 resume a structural match with arg as the frame. Labels 4 and 8
    /// evaluate a guard, 3 and 7 filter the guard's answers, and 6 and 9 run a body for each frame.
    /// </summary>
    public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call( int label,  object[] state,  Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
    {
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
        switch (label)
        {
           // Per-frame body for closure 4 when exp is CallXOperator: it returns X from the
           // closure's own env, extended with the head of the frame.
           case 9:
                // The extended environment passes through the static
                // InternalFunction.addjoinresult field before it is used, so that field is shared
                // by every continuation that writes it.
                Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead());
                result = LookupFirstParameter(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
                break;
           case 8:
                // evaluate conjunctions
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable atom_arg = null;
                // The guard runs in the env captured in state[0], extended with the candidate
                // frame, not in this closure's own env field.
                atom_arg = ApplyUnlessFalse( ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0]).adjoin( (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg),
                                   (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
                if (atom_arg == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else if (atom_arg.isSingletonStream())
                {
                    // A singleton answer is compared with Globals.FALSE by reference; any other
                    // value accepts the frame.
                    if (atom_arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
                    {
                        return arg;
                    }
                    result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else
                {
                    // A stream with several answers is flatmapped into label 7, which checks each
                    // answer on its own against FALSE.
                    return atom_arg.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 7, new object[] {arg}));
                }
                break; 
           // Per-answer check for label 8. A non-FALSE answer returns the frame captured in
           // state[0], and FALSE drops the answer.
           case 7:
                // Comparison is by reference with Globals.FALSE, so only that exact object rejects
                // the answer.
                if (arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
                {
                    result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
                }
                else
                {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                } 
                break;
           // Per-frame body for closure 0 when exp is CallXOperator. It does the same work as the
           // head-only path in apply, but runs once for each frame.
           case 6:
                Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead());
                result = ApplyEvalSequence(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
                break;
           // Resumes closure 0 after its first argument has matched: state[0] is the remaining
           // argument list and arg is the frame built so far.
           case 5:
                result = EvalSingleOperand( (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                break;
           // Same filtering as label 8, with EvalDisjunction's TRUE or FALSE as the guard; the
           // atom_arg variable from that case is reused here.
           case 4:
                atom_arg = null;
                atom_arg = RunFrameSequence( ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0]).adjoin( (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg),
                                   (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
                if (atom_arg == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else if (atom_arg.isSingletonStream())
                {
                    if (atom_arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
                    {
                        return arg;
                    }
                    result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else
                {
                    return atom_arg.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, new object[] {arg}));
                }
                break; 
           // Per-answer check for label 4: keeps the frame captured in state[0] unless the answer
           // is FALSE.
           case 3:
                if (arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
                {
                    result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
                }
                else
                {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                } 
                break;
           // Resumes EvalDisjunction's match after IdRef(ExcelName); state[0] holds the remaining
           // TypeDot arguments.
           case 2:
                result = EvalUnaryOperand( (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                break;
           // Resumes after WrapCurrentFrame: state[0] is the argument being matched, which arg now
           // binds as WholeExpr.
           case 1:
                result = EvalOperandChain( (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                break;
           // Resumes the match of closure 0's first argument; state[0] holds the TypeDot arguments
           // after IdRef(ExcelName).
           case 0:
                result = EvalCompoundTail( (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                break;
        }
    // A label outside 0 to 9 leaves result null.
    return result;
    }
    /// <summary>
    /// Selects which of the five rules apply runs, from 0 to 4; the copy made by getcopy keeps the
    /// same value.
    /// </summary>
    public int closureid=0;
    /// <summary>
    /// Constructor for the ClosureAtom
    /// </summary>
    public TypePatchesClosure( int cid,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals) : base( env)
    {
        // Only the id is stored here: env goes to the ClosureAtom base, and globals is not kept.
        closureid = cid;
    }
    /// <summary>
    /// Applies this procedure.
    /// </summary>
    public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        // v1 holds the match result. If it is theEmptyStream after the switch, control passes to
        // the fallback at the end.
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable  v1 = null;
        switch (closureid)
        {
            // Closure 3: its two arguments are bound to ExceptionMessage and StackTrace, and the
            // result is the nil list.
            case 3:
                v1 = BindTwoParameters(args, env, globals);
                if (v1 != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    result = ReturnNilList(env.adjoin( (Zenletia.Kablok.Runtime.evaluator.environments.Frame) v1.getHead()), globals);
                } 
                break;
            // Closure 2 takes no arguments; any argument makes v1 empty and triggers the fallback.
            case 2:
            if (args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            { 
            // PairFrame.nil serves as the match result, so ApplyCachedArgs runs in env extended
            // with an empty frame.
            v1 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
               result = ApplyCachedArgs(env.adjoin( (Zenletia.Kablok.Runtime.evaluator.environments.Frame) v1.getHead()), globals);
               }
               else
               { 
            v1 = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; 
                }
                break;
            // Closure 4: structural match plus guard, then X as the result.
            case 4:
                v1 = BindAndEvalFirst(args, env, globals);
                if (v1 != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    // For any other exp only the first matching frame is used; with CallXOperator,
                    // label 9 is mapped over every frame.
                    if (exp != Symbols.CallXOperator)
                    {
                        result = LookupFirstParameter(env.adjoin( (Zenletia.Kablok.Runtime.evaluator.environments.Frame) v1.getHead()), globals);
                    }
                    else
                    {
                        result = v1.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 9, new object[] {globals}));
                    }
                } 
                break;
            // Closure 1: a single argument, then DefineAndRunSequence.
            case 1:
                v1 = BindSingleParameter(args, env, globals);
                if (v1 != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    // BindSingleParameter returns one frame, and its head supplies the X binding.
                    result = DefineAndRunSequence(env.adjoin( (Zenletia.Kablok.Runtime.evaluator.environments.Frame) v1.getHead()), globals);
                } 
                break;
            // Closure 0: full match of the TypeDot and CallRef arguments, including the type
            // check, then ApplyEvalSequence.
            case 0:
                v1 = EvalFirstThenFlatmap(args, env, globals);
                if (v1 != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    // As in closure 4, CallXOperator maps the body over every frame through label
                    // 6; any other exp uses only the head frame.
                    if (exp != Symbols.CallXOperator)
                    {
                        result = ApplyEvalSequence(env.adjoin( (Zenletia.Kablok.Runtime.evaluator.environments.Frame) v1.getHead()), globals);
                    }
                    else
                    {
                        result = v1.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 6, new object[] {globals}));
                    }
                } 
                break;
        }
        // Fallback when no rule matched. With exp equal to CallXOperator, the caller gets the
        // empty stream. A SymbolAtom exp is returned as it is, and any other exp raises
        // OutOfTheLanguageException carrying exp.
        if (v1 == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
        {
            if (exp == Symbols.CallXOperator)
            {
                result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
            {
                result = exp;
            }
            else
            {
                throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
            }
        }
        return result;
    }
    /// <summary>
    /// Returns a copy of this closure in the given environment.
    /// </summary>
    public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
    {
        // The copy keeps closureid and takes the new env. globals is null here, which has no
        // effect because the constructor ignores it.
        return new TypePatchesClosure(closureid, env, null);
    }
}; //TypePatchesClosure
};
