/*
 * Matches generated expressions and strings with hand-unrolled matchers, where each step returns a
 * stream of binding frames. The empty stream means failure, and a frame cast to Flowable stands as
 * a single result. RunQuery builds a call from functions bound in the environment, checks that it
 * has the shape Funcall(Dot(This(), ...)), and returns the NewName binding on success or the
 * NameSymbol value otherwise. QueryPredicate matches an Epair built from Result and NameSymbol,
 * then asks the InterfacesManager value whether FinishQuery should rebuild Result as a property
 * declaration. A separate chain splits a string at an underscore into an ImplementsAbstractClass
 * segment and an ImplementsMethodName segment, the names QueryPredicate reads; AssertFacts and
 * FinishQuery write variables with setVariable, so the order of their steps decides what each
 * later read sees.
 */
namespace Zenletia.VBUpgrade.Closures25 {
    public partial class ConditionalAtom : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// Builds one expression and matches it from an empty frame. Only the first frame of a
        /// successful match is used, so any further matches are ignored.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunQuery(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Calls the functions bound to ArrowRes, DotMarker, MeMarker and IdMarker, so the
            // value nests as ArrowRes(DotMarker(MeMarker(), IdMarker(name))), where name is the
            // current NameSymbol value. getHead keeps only the first produced expression.
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp csf1 = env.lookupVariable(SymbolRegistry.ArrowRes)
                  .apply(env.lookupVariable(SymbolRegistry.DotMarker)
                  .apply(env.lookupVariable(SymbolRegistry.MeMarker)
                  .apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null), globals)
                  .crossCons(env.lookupVariable(SymbolRegistry.IdMarker)
                  .apply(env.lookupVariable(SymbolRegistry.NameSymbol)
                  .crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null), globals)
                  .crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null), globals)
                  .crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null), globals).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable qstream = null;
            // The match starts from the empty frame, so a successful result holds only bindings
            // the matchers add, such as NewName.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame newForAssign10 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

            // The assignment inside the test keeps the match stream for the branch. The comparison
            // is by reference against the shared empty-stream instance, so a failing matcher must
            // return KStream.theEmptyStream itself.
            if ((((qstream = MatchFunctorBody(csf1, newForAssign10, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))
            {
                // The first result frame is layered onto env so that the lookup below can find
                // NewName as bound by the match.
                env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (qstream.getHead())));
                return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (env.lookupVariable(SymbolRegistry.NewName)));
            }
            else
            {
                // On failure env is extended with the empty frame, which adds no bindings.
                // NameSymbol therefore resolves as in the caller's environment and is returned as
                // the fallback.
                qstream = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil));
                env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (qstream.getHead())));
                return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (env.lookupVariable(SymbolRegistry.NameSymbol)));
            }
        }

        /// <summary>
        /// Accepts only a Funcall form and hands its argument list to ProcessRest; anything else
        /// yields the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorBody(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // A non-null result of the functor check is treated as a compound whose cdr is the
            // argument list; null means exp is not a Funcall form.
            if (((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (SymbolRegistry.Funcall)))) != null))
            {
                return ProcessRest(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (exp)).cdr, cframe, env, globals);
            }
            else
            {
                return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream));
            }
        }
        
        /// <summary>
        /// Requires exactly one argument. For (x) it passes x on; for () or (x y) it fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The negated test reads "exp is non-empty and exp.cdr is nil", that is, a one-element
            // list. The same shape test recurs in ProcessSingle, AddSingleBinding and
            // ProcessSingleAtom.
            if (!((((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))
            {
                return ProcessFunctorArg(exp.car, cframe, env, globals);
            }
            else
            {
                return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream));
            }
        }

        /// <summary>
        /// Matches the single Funcall argument against the Dot functor and passes Dot's arguments
        /// to ProcessConjunction.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessFunctorArg(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (SymbolRegistry.Dot)))) != null))
            {
                return ProcessConjunction(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (exp)).cdr, cframe, env, globals);
            }
            else
            {
                return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream));
            }
        }

        /// <summary>
        /// Matches a non-empty sequence whose first item must be a This form with no arguments.
        /// Each frame that produces is fed to internal function 46 together with the remaining
        /// items, env and globals; an empty list fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessConjunction(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
            {
                // flatmap combines the streams produced for each frame of the first match. If that
                // match is the empty stream, internal function 46 is never reached.
                return MatchFirstFunctor(exp.car, cframe, env, globals)
                .flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 46, new object[] {
                            exp.cdr,
                            env,
                            globals}));
            }
            else
            {
                return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream));
            }
        }

        /// <summary>
        /// Accepts a one-element list whose item is an Id form with exactly one argument, as in
        /// (Id(x)); x ends up bound to NewName in the returned frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessSingle(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!((((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))
            {
                return MatchSingleFunctor(exp.car, cframe, env, globals);
            }
            else
            {
                return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream));
            }
        }

        /// <summary>
        /// Checks for the Id functor and passes its argument list on to AddSingleBinding.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (SymbolRegistry.Id)))) != null))
            {
                return AddSingleBinding(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (exp)).cdr, cframe, env, globals);
            }
            else
            {
                return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream));
            }
        }

        /// <summary>
        /// Binds NewName to the sole argument; zero or several arguments fail with the empty
        /// stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddSingleBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!((((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))
            {
                // addBinding yields the frame used from here on, and that frame is returned
                // directly as a one-result stream; reassigning the parameter leaves the caller's
                // variable untouched.
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.NewName, exp.car));
                return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (cframe));
            }
            else
            {
                return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream));
            }
        }

        /// <summary>
        /// Accepts only a This form and sends its arguments to ReturnFrameIfEmpty, so This()
        /// matches and This(x) does not.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (SymbolRegistry.This)))) != null))
            {
                return ReturnFrameIfEmpty(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (exp)).cdr, cframe, env, globals);
            }
            else
            {
                return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream));
            }
        }

        /// <summary>
        /// Succeeds with the incoming frame unchanged when there are no arguments, adding no
        /// bindings.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnFrameIfEmpty(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
            {
                return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (cframe));
            }
            else
            {
                return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream));
            }
        }

        /// <summary>
        /// Folds the pending items in CurrentArgsEwis into Result, then resets CurrentArgsEwis to
        /// the result of an argument-less Segment call.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AssertFacts(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // RemoveRepeatedItems receives the items of CurrentArgsEwis as its arguments. Its
            // result's items, followed by the old Result as one more argument, go to Seq, whose
            // value becomes the new Result. forceAllSolutions evaluates it now, and this read of
            // CurrentArgsEwis must precede the reset below or the items would be lost.
            env.setVariable(SymbolRegistry.Result, env.lookupVariable(SymbolRegistry.Seq).apply(env.lookupVariable(SymbolRegistry.RemoveRepeatedItems).apply(env.lookupVariable(SymbolRegistry.CurrentArgsEwis).crossAppend(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null), globals)
                  .crossAppend(env.lookupVariable(SymbolRegistry.Result).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null), globals)).forceAllSolutions();
            // The method's result is whatever setVariable returns after rebinding CurrentArgsEwis.
            return env.setVariable(SymbolRegistry.CurrentArgsEwis, env.lookupVariable(SymbolRegistry.Segment).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null), globals));
        }

        /// <summary>
        /// Matches Epair(Result, NameSymbol). On a match it returns TRUE unless every interface
        /// check below passes, in which case FinishQuery's result is returned; with no match it
        /// returns the empty list.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable QueryPredicate(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Builds the pair by calling the function bound to Epair with Result and NameSymbol;
            // getHead keeps the first produced value.
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp csf1 = env.lookupVariable(SymbolRegistry.Epair)
                  .apply(env.lookupVariable(SymbolRegistry.Result)
                  .crossCons(env.lookupVariable(SymbolRegistry.NameSymbol)
                  .crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null), globals).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable qstream = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame newForAssign11 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

            // Same first-frame handling as RunQuery: the frame from MatchHeadExpression is
            // adjoined so that any ImplementsAbstractClass and ImplementsMethodName bindings it
            // carries are visible to the lookups below.
            if ((((qstream = MatchHeadExpression(csf1, newForAssign11, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))
            {
                env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (qstream.getHead())));
                // The checks run in order and stop at the first FALSE. GenerateCsharp must not be
                // FALSE, and ImplementsAClass on the InterfacesManager value must accept the name.
                // GenerateExplicitInterfaceDecls must accept the module name and the two segments
                // converted by StringType, and IsInterfaceImplementedByClass on the class segment
                // gives the final answer. If that combined value's head is FALSE, TRUE is
                // returned; otherwise FinishQuery runs, so it runs only when all four calls return
                // something other than FALSE.
                return (((((env.lookupVariable(SymbolRegistry.GenerateCsharp).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) && (Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolRegistry.ImplementsAClass, env.lookupVariable(SymbolRegistry.InterfacesManager)).apply(env.lookupVariable(SymbolRegistry.NameSymbol)
                  .crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null), globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) ? ((Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolRegistry.GenerateExplicitInterfaceDecls, env.lookupVariable(SymbolRegistry.InterfacesManager)).apply(env.lookupVariable(SymbolRegistry.CurrentModuleName)
                  .crossCons(env.lookupVariable(SymbolRegistry.StringType).apply(env.lookupVariable(SymbolRegistry.ImplementsAbstractClass)
                  .crossAppend(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null), globals)
                  .crossCons(env.lookupVariable(SymbolRegistry.StringType).apply(env.lookupVariable(SymbolRegistry.ImplementsMethodName)
                  .crossAppend(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null), globals)
                  .crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null), globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) ? Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolRegistry.IsInterfaceImplementedByClass, env.lookupVariable(SymbolRegistry.InterfacesManager)).apply(env.lookupVariable(SymbolRegistry.StringType)
                  .apply(env.lookupVariable(SymbolRegistry.ImplementsAbstractClass)
                  .crossAppend(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null), globals)
                  .crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null), globals) : ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))) : ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) ? ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.evaluator.Globals.TRUE)) : ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (FinishQuery(env, globals))));
            }
            else
            {
                qstream = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil));
                // No match returns Compound.nil, whereas the matched path yields TRUE or
                // FinishQuery's result.
                return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
            }
        }
        
        /// <summary>
        /// Rebuilds Result as a property declaration, then applies
        /// SetIsThisAInheritClassImplementation from that Result to (TRUE). The steps run in this
        /// order because each reads variables the previous one wrote.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FinishQuery(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // HName is set first, from GenerateExplicitInterfaceName on the InterfacesManager
            // value applied to Implements, because the VbSubDecl call below reads it.
            env.setVariable(SymbolRegistry.HName, Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolRegistry.GenerateExplicitInterfaceName, env.lookupVariable(SymbolRegistry.InterfacesManager)).apply(env.lookupVariable(SymbolRegistry.Implements)
                  .crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null), globals)).forceAllSolutions();
            // Result becomes VbProperty applied to an empty Segment() and to a VbSubDecl of HMods,
            // HType, HName and the items of HRest, followed by Implements, GetProp, SetProp and
            // LetProp in that order. forceAllSolutions evaluates it before Result is read again.
            env.setVariable(SymbolRegistry.Result, env.lookupVariable(SymbolRegistry.VbProperty).apply(env.lookupVariable(SymbolRegistry.Segment)
                  .apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null), globals)
                  .crossCons(env.lookupVariable(SymbolRegistry.VbSubDecl).apply(env.lookupVariable(SymbolRegistry.HMods)
                  .crossCons(env.lookupVariable(SymbolRegistry.HType)
                  .crossCons(env.lookupVariable(SymbolRegistry.HName)
                  .crossCons(env.lookupVariable(SymbolRegistry.HRest)
                  .crossAppend(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null), globals)
                  .crossCons(env.lookupVariable(SymbolRegistry.Implements)
                  .crossCons(env.lookupVariable(SymbolRegistry.GetProp)
                  .crossCons(env.lookupVariable(SymbolRegistry.SetProp)
                  .crossCons(env.lookupVariable(SymbolRegistry.LetProp)
                  .crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null), globals)).forceAllSolutions();
            
            // The one-item argument list (TRUE) is built on first use and kept in
            // InteropAtoms.CachedCompound5, so every later call shares the same object and would
            // see any change made to it.
            if(InteropAtoms.CachedCompound5 == null)
            {
                InteropAtoms.CachedCompound5 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (Zenletia.Kablok.Runtime.evaluator.Globals.TRUE)), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
            }

            // Resolves SetIsThisAInheritClassImplementation against the new Result and applies it
            // to (TRUE); its value is returned.
            return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolRegistry.SetIsThisAInheritClassImplementation, env.lookupVariable(SymbolRegistry.Result)).apply(InteropAtoms.CachedCompound5, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null), globals)));
        }
        
        /// <summary>
        /// Accepts only an Epair form and sends its argument list to ProcessHeadTail.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchHeadExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (SymbolRegistry.Epair)))) != null))
            {
                return ProcessHeadTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (exp)).cdr, cframe, env, globals);
            }
            else
            {
                return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream));
            }
        }
        
        /// <summary>
        /// Matches the first Epair argument with EvaluateBodyForm and feeds each resulting frame,
        /// with the remaining arguments, env and globals, to internal function 45; an empty
        /// argument list fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessHeadTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
            {
                return EvaluateBodyForm(exp.car, cframe, env, globals)
                .flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 45, new object[] {
                            exp.cdr,
                            env,
                            globals}));
            }
            else
            {
                return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream));
            }
        }

        /// <summary>
        /// Requires exactly one item and matches that item as a string.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessSingleAtom(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!((((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))
            {
                return MatchStringAtom(exp.car, cframe, env, globals);
            }
            else
            {
                return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream));
            }
        }

        /// <summary>
        /// Only a StringAtom matches; any other expression fails. Its characters are passed on as a
        /// list.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchStringAtom(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)))
            {
                return ProcessStringChars(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom) (exp)).toCharList(), cframe, env, globals);
            }
            else
            {
                return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream));
            }
        }

        /// <summary>
        /// Starts the split search with the character list as both the scan position and the start
        /// of the class segment.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessStringChars(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return ProcessSegment(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Looks for an underscore that splits the characters. The characters before it become the
        /// ImplementsAbstractClass segment, and the rest must pass SkipHeaderAtom and
        /// ProcessSegmentTail. For "A_B_C", the split after "A" fails because the tail "B_C" holds
        /// an underscore, so the loop moves on and the split after "A_B" succeeds with tail "C";
        /// "Foo_" gives "Foo" and an empty tail.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The frame as given, without the ImplementsAbstractClass binding, is kept so that the
            // deferred continuation receives it.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame save_cframe = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;
            // The segment starts empty, with start and end both at iseg. The same SegmentAtom
            // object is bound in the frame and widened in place by setEnd, so the binding tracks
            // the current split point.
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom sarb = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.ImplementsAbstractClass, sarb));
            
            // Each pass tries a split at the current character; on failure that character joins
            // the class segment and the scan advances.
            while (((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
            {
                if (!((((res = SkipHeaderAtom(exp, cframe, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))))
                {
                    // On the first successful split, the frames found are returned interleaved
                    // with promise 44. The promise carries the current position, the segment start
                    // and the saved frame, so further results are produced only when asked for.
                    return res.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 44, new object[] {
                                exp,
                                iseg,
                                save_cframe,
                                env,
                                globals}));
                }
                else
                {
                    // No split at this character, so it becomes part of the class segment.
                    exp = exp.cdr;
                }
                
                // Widens the bound segment to end at the new position; for "Foo_Bar" it covers
                // "Foo" when the scan reaches the underscore.
                sarb.setEnd(exp);
            }
            
            // Reached only once the list is exhausted. SkipHeaderAtom fails on nil, so this
            // returns the empty stream, which is the result for a character list with no
            // underscore or with no characters.
            return SkipHeaderAtom(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Succeeds only when the current character is an underscore: it skips that one character
        /// and matches the rest as the method-name tail; nil or any other character fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SkipHeaderAtom(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // equalp compares the character with InteropAtoms.UnderscoreChar; the nil test comes
            // first, so car is never read from an empty list.
            if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || !((exp.car.equalp(InteropAtoms.UnderscoreChar)))))
            {
                exp = exp.cdr;
            }
            else
            {
                return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream));
            }
            
            return ProcessSegmentTail(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Binds ImplementsMethodName to everything after the underscore and accepts it only if no
        /// remaining character is an underscore; the whole tail, even if empty, becomes the
        /// segment.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessSegmentTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable cf = null;
            // save_cf is the frame MatchStep checks and the one handed on when a step's result is
            // not a single frame. It never holds the ImplementsMethodName binding, whereas the
            // success result cframe does.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame save_cf = cframe;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom sarb = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            // As in ProcessSegment, the SegmentAtom starts empty at the tail's first character and
            // is widened in place below.
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.ImplementsMethodName, sarb));

            while (((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
            {
                // MatchStep returns save_cf for an ordinary character and the empty stream for an
                // underscore.
                if (!((((cf = MatchStep(exp.car, save_cf, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))))
                {
                    exp = exp.cdr;
                    // A single-frame result is absorbed and the loop goes on with that frame.
                    // Otherwise each frame goes to internal function 43 with the position after
                    // this character, the segment start, env and globals.
                    if (!((!(cf.isSingletonStream()))))
                    {
                        save_cf = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (cf.getHead()));
                    }
                    else
                    {
                        return cf.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 43, new object[] {
                                    exp,
                                    iseg,
                                    env,
                                    globals}));
                    }
                }
                else
                {
                    // An underscore in the tail ends the match; exp is not nil here, so
                    // ReturnFrameIfNil yields the empty stream. A tail of "B_C", for example,
                    // fails at its underscore.
                    return ReturnFrameIfNil(exp, cframe, env, globals);
                }
                
                // Extends the method-name segment to the new position, so after "Bar" it spans all
                // three characters.
                sarb.setEnd(exp);
            }
            
            // Once the whole tail is consumed, exp is nil and the frame holding both segment
            // bindings is returned.
            return ReturnFrameIfNil(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Inverts MatchConstantAtom: it succeeds with cframe when the character is not an
        /// underscore and fails when it is.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchStep(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!((((MatchConstantAtom(exp, cframe, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))))
            {
                return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream));
            }
            else
            {
                return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (cframe));
            }
        }

        /// <summary>
        /// Succeeds with cframe only when the list has been consumed down to nil.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnFrameIfNil(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
            {
                return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (cframe));
            }
            else
            {
                return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream));
            }
        }

        /// <summary>
        /// Succeeds with cframe when exp equals InteropAtoms.UnderscoreChar by equalp and fails
        /// otherwise; exp must be non-null because equalp is called on it.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchConstantAtom(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!((exp.equalp(InteropAtoms.UnderscoreChar))))
            {
                return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream));
            }
            else
            {
                return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (cframe));
            }
        }
    }
}
