/*
 * Implements four pattern-matching special forms for VB upgrade rules, with closureid choosing
 * which one apply runs. Each form first matches its argument list against a fixed shape and
 * returns either a Frame of bindings or KStream.theEmptyStream. On a match, apply either runs the
 * form's body at once on the closure's env adjoined with that frame, or, when exp is
 * SymbolCatalog.CallXOperator, flatmaps the match through GenericInternalFunction objects that
 * come back through call with a numeric label. Forms 3 and 0 answer FALSE, form 1 asks
 * MissingMemberInClassP about a bound reference, and form 2 resolves an item's class type and
 * decides TRUE or FALSE through chained type tests. With no match, apply returns the symbol
 * itself, an empty stream, or throws OutOfTheLanguageException.
 */
namespace Zenletia.VBUpgrade.Evaluation2
{
    /// <summary>
    /// One class serves four forms: closureid is fixed at construction and copied by getcopy, and
    /// the labels given to GenericInternalFunction and GenericPromise route deferred steps back
    /// into call.
    /// </summary>
    [System.Serializable()]
    public class SpecialFormClosure3 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// Matcher for form 3. The argument list must hold exactly one element, which goes on to
        /// EvaluateAfterFunctor; for example, a list of two forms fails here and yields
        /// theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFirstForm(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Matching starts from the empty PairFrame.nil, so the resulting frame holds only what
            // this form binds.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // The negated test reads as: the list is not nil and its cdr is nil, that is, exactly
            // one element.
            if (!((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp == (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp.cdr == (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
            {
                return EvaluateAfterFunctor(exp.car, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// The element must be headed by SymbolCatalog.AmpDot. A null result from
        /// wfeFunctorCheckExpression means no match; a non-null result is treated as a compound
        /// whose cdr holds the arguments after the functor.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateAfterFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolCatalog.AmpDot)) != (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)null)
            {
                return BindTypedPair(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Requires exactly two arguments after AmpDot. The first must pass AMHelper.isType against
        /// Vb6RefToCurrentProject in env, and only the second is bound, as Id. For example,
        /// arguments [p, n] with p of that type give a frame with Id = n, while [p] or [p, n, m]
        /// fail the length test and give theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTypedPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp.Length() == 2)
            {
                if (!Zenletia.Kablok.Runtime.matcher.AMHelper.isType(SymbolCatalog.Vb6RefToCurrentProject, exp.car, env, globals))
                {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else
                {
                    // Steps past the first argument, which is type-checked but not bound.
                    exp = exp.cdr;
                    // Id is bound to the second argument as given, cast to Flowable, without
                    // evaluating it.
                    cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Id, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                    exp = exp.cdr;
                    // The frame itself is returned as the Flowable result; apply reads it back
                    // with getHead and adjoins it to env.
                    return cframe;
                }
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Body of form 3. It ignores the bindings in the adjoined env and yields Globals.FALSE, so
        /// a matched form 3 evaluates to FALSE on either of apply's paths.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnFalse(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
        }
        /// <summary>
        /// Matcher for form 2, with the same one-element rule as EvaluateFirstForm; the element
        /// goes on to EvaluateBindingsAfterFunctor.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateBindingsForm(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp == (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp.cdr == (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
            {
                return EvaluateBindingsAfterFunctor(exp.car, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Like EvaluateAfterFunctor, this accepts only an element headed by AmpDot and passes its
        /// arguments to BindPairArguments.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateBindingsAfterFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolCatalog.AmpDot)) != (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)null)
            {
                return BindPairArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Requires exactly two arguments and binds both without any type check: the first as Item,
        /// the second as Id. For example, arguments [x, y] give a frame with Item = x and Id = y.
        /// ForceSolutionsAndBranch reads these two names from env after apply adjoins the frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPairArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Item, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Id, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Body of form 2; env must already hold Item and Id. First it defines ClassType as
        /// GetInnerType applied to the result of the GlobalSymbolTable's GetType for Item. Next it
        /// defines TypeCompleteName: the empty string atom when HasAnyMatch finds that ClassType is
        /// not a VbUserType, otherwise GetCompleteName of ClassType. Each definition is forced with
        /// forceAllSolutions before the next statement runs. Later statements read ClassType, so
        /// this order must be kept.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ForceSolutionsAndBranch(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolCatalog.ClassType, env.lookupVariable(SymbolCatalog.GetInnerType).apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.GetType, env.lookupVariable(SymbolCatalog.GlobalSymbolTable)).apply(env.lookupVariable(SymbolCatalog.Item).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolCatalog.TypeCompleteName, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)HasAnyMatch(env, globals).getHead() == (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? WellKnownAtoms.EmptyStringAtom : Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.GetCompleteName, env.lookupVariable(SymbolCatalog.GlobalSymbolTable)).apply(env.lookupVariable(SymbolCatalog.ClassType).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals))).forceAllSolutions();
            // Any head other than FALSE from IsReflectionHelperActiveP counts as active. When
            // inactive, the form yields FALSE. When active, HasAnySolution's TRUE or FALSE goes
            // through label 4 into ConditionalBranch, together with env and globals.
            return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(SymbolCatalog.IsReflectionHelperActiveP).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).getHead() != (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)HasAnySolution(env, globals)).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 4, env, globals)) : Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
        }
        /// <summary>
        /// Tries ClassType against the alternatives in InterleaveSolutions, starting from an empty
        /// frame, and turns the outcome into Globals.TRUE or Globals.FALSE.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable HasAnySolution(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(SymbolCatalog.ClassType).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable fmatch = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Only a reference comparison with KStream.theEmptyStream decides the outcome; the
            // frames of a non-empty stream are not read.
            if (!((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(fmatch = InterleaveSolutions(exp, cframe, env, globals)) == (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
            {
                return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
            }
            else
            {
                fmatch = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
            }
        }
        /// <summary>
        /// Tries ClassType against three shapes combined with interleave. The first is a compound
        /// headed by AmpObject; the promise with label 3 adds AmpVariant, and label 2 inside that
        /// adds AmpUnresolvedType. Each shape accepts only the functor, with no further elements.
        /// priorpframe keeps the starting frame, so every alternative begins from the same
        /// bindings.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveSolutions(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame priorpframe = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable fmatch = null;
            // The AmpObject alternative is evaluated here directly; the other two are reached only
            // through call.
            fmatch = EvaluateFirstFunctor(exp, cframe, env, globals);
            // Label 3 receives exp, the starting frame, env and globals in state, in that order.
            return fmatch.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 3, exp, priorpframe, env, globals));
        }
        /// <summary>
        /// Third alternative, reached from call label 2: matches a bare AmpUnresolvedType.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSolutions(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return EvaluateSolutionsFunctor(exp, cframe, env, globals);
        }
        /// <summary>
        /// Second alternative, reached from call label 3: matches a bare AmpVariant.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSolutionsChain(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return EvaluateSecondFunctor(exp, cframe, env, globals);
        }
        /// <summary>
        /// Accepts exp only when it is headed by AmpUnresolvedType; ReturnFrameIfNil then requires
        /// that nothing follows the functor.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSolutionsFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolCatalog.AmpUnresolvedType)) != (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)null)
            {
                return ReturnFrameIfNil(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Succeeds with the frame unchanged only when the argument list after the functor is
        /// empty. A compound holding just the functor passes; one carrying any argument gives
        /// theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnFrameIfNil(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp == (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// The same check for the AmpVariant functor, finished by ReturnFrameIfEmpty.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSecondFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolCatalog.AmpVariant)) != (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)null)
            {
                return ReturnFrameIfEmpty(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Same rule as ReturnFrameIfNil: no arguments may follow the functor, and no bindings are
        /// added.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnFrameIfEmpty(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp == (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// First alternative of InterleaveSolutions: a compound whose functor is AmpObject, with
        /// nothing after it.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFirstFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolCatalog.AmpObject)) != (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)null)
            {
                return ReturnFrameIfEmptyList(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Again succeeds only on an empty argument list, and passes cframe through unchanged.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnFrameIfEmptyList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp == (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// arg is the TRUE or FALSE from HasAnySolution. A symbolic arg means the condition cannot
        /// be reduced, so it throws UnknownErrorException. Any value other than FALSE is returned
        /// as is, and form 2 yields that value.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ConditionalBranch(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (arg.symbolicP())
            {
                throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
            }
            // For FALSE, condition starts as FALSE and is recomputed only when three gates pass:
            // IsDesignMode's head is FALSE, HasSolution finds ClassType is a VbUserType, and the
            // Id and Item pair is not the user-control case. condition then becomes TRUE only when
            // Id is not defined in any class of the dot-reduced ClassType. Example: outside design
            // mode, with a user type whose classes lack Id, the result is TRUE.
            if ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)arg == (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
            {
                // Inverts IsDesignMode: any head other than FALSE gives FALSE, and FALSE gives
                // TRUE.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable notDesignMode = env.lookupVariable(SymbolCatalog.IsDesignMode).getHead() != (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable condition = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
                // The && short-circuits, so HasSolution is only evaluated when not in design mode.
                if (notDesignMode.getHead() != (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE && HasSolution(env, globals).getHead() != (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
                {
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable equalP = env.lookupVariable(SymbolCatalog.EqualP);
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable id = env.lookupVariable(SymbolCatalog.Id);
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable ampId = env.lookupVariable(SymbolCatalog.AmpId);
                    // The one-element list holding AtUserControlAtom is built once and cached in
                    // the shared WellKnownAtoms.CompoundSlot09, so later calls reuse the same
                    // compound.
                    Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound userControlArgs = WellKnownAtoms.CompoundSlot09;
                    if ((object)userControlArgs == null)
                    {
                        userControlArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)WellKnownAtoms.AtUserControlAtom, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                        WellKnownAtoms.CompoundSlot09 = userControlArgs;
                    }
                    // isUserControl stays FALSE unless EqualP finds Id equal to what AmpId returns
                    // for the cached list. Only then is IsAUserControlP consulted on Item, and its
                    // result decides. The crossCons chains build the argument list for each apply.
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable isUserControl = equalP.apply(id.crossCons(ampId.apply(userControlArgs, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).getHead() == (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(SymbolCatalog.IsAUserControlP).apply(env.lookupVariable(SymbolCatalog.Item).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
                    // TRUE only when the head of isUserControl is FALSE.
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable notUserControl = isUserControl.getHead() != (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
                    if (notUserControl.getHead() != (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
                    {
                        // ClassType first goes through ReduceTypeDots. The GlobalSymbolTable's
                        // IsDefinedInAnyClassP is then asked about that reduced type and Id. A
                        // non-FALSE answer sets condition to FALSE, and FALSE sets it to TRUE.
                        condition = Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.IsDefinedInAnyClassP, env.lookupVariable(SymbolCatalog.GlobalSymbolTable)).apply(env.lookupVariable(SymbolCatalog.ReduceTypeDots).apply(env.lookupVariable(SymbolCatalog.ClassType).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(SymbolCatalog.Id).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).getHead() != (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
                    }
                }
                // The computed condition is not returned directly. It goes through label 1 into
                // ReduceConstantCondition, which rejects symbolic values.
                return condition.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, env, globals));
            }
            else
            {
                // Non-FALSE input passes straight through without any of the checks above.
                return arg;
            }
        }
        /// <summary>
        /// Turns the VbUserType test on ClassType into Globals.TRUE or Globals.FALSE.
        /// ConditionalBranch uses it as a gate before examining Id.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable HasSolution(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(SymbolCatalog.ClassType).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable fmatch = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(fmatch = CheckTypeMatch(exp, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) == (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
            {
                return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
            }
            else
            {
                fmatch = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
            }
        }
        /// <summary>
        /// Succeeds with cframe unchanged when AMHelper.isType finds expr to be a VbUserType in
        /// env; otherwise gives theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckTypeMatch(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!Zenletia.Kablok.Runtime.matcher.AMHelper.isType(SymbolCatalog.VbUserType, expr, env, globals))
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else
                return cframe;
        }
        /// <summary>
        /// Last step of ConditionalBranch's stream, through label 1. A symbolic argument throws
        /// UnknownErrorException, FALSE stays FALSE, and any other value, such as TRUE, is returned
        /// unchanged.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceConstantCondition(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (arg.symbolicP())
            {
                throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
            }
            if ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)arg == (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
            {
                return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
            }
            else
            {
                return arg;
            }
        }
        /// <summary>
        /// The same VbUserType test as HasSolution, using its own matcher CheckTypeMatchAgain.
        /// ForceSolutionsAndBranch uses it to choose between the empty string atom and
        /// GetCompleteName for TypeCompleteName.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable HasAnyMatch(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(SymbolCatalog.ClassType).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable fmatch = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(fmatch = CheckTypeMatchAgain(exp, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) == (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
            {
                return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
            }
            else
            {
                fmatch = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
            }
        }
        /// <summary>
        /// Same rule as CheckTypeMatch: a VbUserType in env passes the frame through; anything else
        /// gives theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckTypeMatchAgain(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!Zenletia.Kablok.Runtime.matcher.AMHelper.isType(SymbolCatalog.VbUserType, expr, env, globals))
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else
                return cframe;
        }
        /// <summary>
        /// Matcher for form 1: a one-element argument list whose element goes on to
        /// EvaluateLetBindings.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateLetForm(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp == (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp.cdr == (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
            {
                return EvaluateLetBindings(exp.car, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// The element must be headed by SymbolCatalog.AmpCall; its arguments after the functor go
        /// on to BindLetVariable.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateLetBindings(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolCatalog.AmpCall)) != (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)null)
            {
                return BindLetVariable(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Needs at least one argument after AmpCall. The first is bound as Ref and the rest are
        /// passed on, so an AmpCall with no arguments gives theEmptyStream. Example: arguments [r,
        /// a, b] bind Ref = r and pass [a, b] on.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindLetVariable(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp == (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Ref, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return BindRestSegment(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Binds Rest to a SegmentAtom over exp that ends at nil, covering all remaining arguments;
        /// [a, b] becomes a segment of a and b. A nil tail is still bound, so Rest is always
        /// present after a successful match.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRestSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Rest, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
        /// <summary>
        /// Body of form 1. The result is whatever MissingMemberInClassP returns for the Ref bound
        /// by the match; Rest is not read here.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyLetBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(SymbolCatalog.MissingMemberInClassP).apply(env.lookupVariable(SymbolCatalog.Ref).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
        }
        /// <summary>
        /// Matcher for form 0. It accepts any single argument without looking inside it, binds
        /// nothing and returns the empty PairFrame.nil. Zero, two or more arguments give
        /// theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnEmptyFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp == (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp.cdr == (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
            {
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Body of form 0: always Globals.FALSE.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnFalseResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
        }
        /// <summary>
        /// Entry point for deferred steps. Each label matches one given when a
        /// GenericInternalFunction or GenericPromise was built here, and the casts expect state to
        /// hold the values given after the label, in order. Labels 6, 5 and 0 take a matched frame
        /// as arg, adjoin its head to the closure's env and run the body of form 3, 2 or 1. Labels
        /// 4 and 1 take a reduced condition, and labels 3 and 2 ignore arg and resume the type
        /// alternatives. Any other label gives null.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
        {
            switch (label)
            {
                case 6:
                    // The adjoined env is held in the static InternalFunction.addjoinresult, and
                    // the next line passes that stored value to the body.
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
                    return ReturnFalse(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
                case 5:
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
                    return ForceSolutionsAndBranch(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
                case 4:
                    return ConditionalBranch(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0], (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
                case 3:
                    // Runs the AmpVariant alternative and interleaves it with a promise for label
                    // 2, the AmpUnresolvedType alternative. Both reuse the same expression,
                    // starting frame, env and globals.
                    return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)EvaluateSolutionsChain((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3])).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 2, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]));
                case 2:
                    return EvaluateSolutions((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
                case 1:
                    return ReduceConstantCondition((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0], (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
                case 0:
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
                    return ApplyLetBody(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
                default:
                    return null;
            }
        }
        /// <summary>
        /// Selects the form that apply evaluates: 3, 2, 1 or 0. Any other value matches no case.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// globals is accepted but not kept: env goes to the base class and cid goes to closureid.
        /// </summary>
        public SpecialFormClosure3(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
        {
            closureid = cid;
        }
        /// <summary>
        /// Dispatches on closureid, and fmatch holds the chosen matcher's result. When it is not
        /// theEmptyStream and exp is not CallXOperator, the body runs at once on env adjoined with
        /// fmatch's head. With CallXOperator, fmatch is flatmapped through a label instead, so the
        /// body runs once per frame of the stream. Form 0 has only the direct path.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable retval = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable fmatch = null;
            switch (closureid)
            {
                case 3:
                    if ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(fmatch = EvaluateFirstForm(args, env, globals)) != (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        // exp is compared by reference against SymbolCatalog.CallXOperator.
                        if ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp != (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)SymbolCatalog.CallXOperator)
                        {
                            retval = ReturnFalse(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)fmatch.getHead()), (Zenletia.Kablok.Runtime.evaluator.Globals)globals);
                        }
                        else
                        {
                            // Label 6 makes call adjoin each frame of fmatch and run ReturnFalse.
                            retval = fmatch.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 6, globals));
                        }
                    }
                    break;
                case 2:
                    if ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(fmatch = EvaluateBindingsForm(args, env, globals)) != (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        if ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp != (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)SymbolCatalog.CallXOperator)
                        {
                            // Direct path: env adjoined with the Item and Id frame.
                            retval = ForceSolutionsAndBranch(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)fmatch.getHead()), (Zenletia.Kablok.Runtime.evaluator.Globals)globals);
                        }
                        else
                        {
                            // Label 5 sends each frame to ForceSolutionsAndBranch through call.
                            retval = fmatch.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 5, globals));
                        }
                    }
                    break;
                case 1:
                    if ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(fmatch = EvaluateLetForm(args, env, globals)) != (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        if ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp != (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)SymbolCatalog.CallXOperator)
                        {
                            // Direct path: MissingMemberInClassP runs with the Ref from the frame.
                            retval = ApplyLetBody(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)fmatch.getHead()), (Zenletia.Kablok.Runtime.evaluator.Globals)globals);
                        }
                        else
                        {
                            // Label 0 sends each frame to ApplyLetBody through call.
                            retval = fmatch.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, globals));
                        }
                    }
                    break;
                case 0:
                    if ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(fmatch = ReturnEmptyFrame(args, env, globals)) != (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        // This case has no CallXOperator branch, so form 0 returns FALSE on a
                        // match either way.
                        retval = ReturnFalseResult(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)fmatch.getHead()), (Zenletia.Kablok.Runtime.evaluator.Globals)globals);
                    }
                    break;
                default: break;
            }
            // No match. A CallXOperator call returns the empty stream, a SymbolAtom in exp is
            // returned unevaluated, and any other exp throws OutOfTheLanguageException. If
            // closureid is outside 0–3, fmatch stays null, this block is skipped and null is
            // returned.
            if ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)fmatch == (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                if ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp == (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)SymbolCatalog.CallXOperator)
                {
                    retval = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else
                {
                    // Example: a bare SymbolAtom passed as exp comes back as the result itself.
                    if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
                    {
                        retval = exp;
                    }
                    else
                    {
                        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                    }
                }
            }
            return retval;
        }
        /// <summary>
        /// Creates a new closure with the same closureid over the given env; globals is passed as
        /// null because the constructor does not use it.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
        {
            return new SpecialFormClosure3(closureid, env, null);
        }
    }
}
