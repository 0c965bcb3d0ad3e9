namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot2_mtq{
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.utils;
    using Zenletia.Kablok.Runtime.exceptions;
    
    public partial class ApplicationEvaluator: ClosureAtom
    {
        
        /// <summary>
        /// Runs after an earlier test in the chain. A FALSE argument moves on to the fun-type test,
        /// and any other constant result ends the chain as is.
        /// </summary>
        public Flowable ContinueWithFunTypeTest(Sexp arg, Environment env, Globals globals)
        {
            // A symbolic value cannot be checked against FALSE, so the chain stops with an
            // exception rather than guessing a branch.
            if (arg.symbolicP())
            {
                throw new UnknownErrorException("Condition not reducible to constant");
            }
            // The check compares references against the shared FALSE atom. Any other non-symbolic
            // value, not only Globals.TRUE, counts as success.
            if ((arg==Globals.FALSE))
            {
                // The TRUE or FALSE from the fun-type test goes on to internal function 32 along
                // with env and globals.
                return (IsReferenceFunType(env,globals)).flatmap(new GenericInternalFunction(this,32,new object[] { env,globals}));
            }
            else
            {
                return arg;
            }
        }
        
        public Flowable IsReferenceFunType(Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            // Asks the symbol table, through its GetTypeSymbol operation, for the type of the
            // value bound to Reference, passed as a one-element argument list. Only the first
            // solution is kept.
            Sexp test = ((MUtils.the_sexecuting(SymbolAtoms.GetTypeSymbol, env.lookupVariable(SymbolAtoms.SymbolTable))).apply((env.lookupVariable(SymbolAtoms.Reference)).crossCons(Compound.nil), null, globals)).getHead();
            Flowable solns = null;
            Frame cframe = PairFrame.nil;
            // Only whether any match exists matters here. The frames themselves are discarded and
            // the answer becomes TRUE or FALSE.
            if (((solns = MatchFunType(test,cframe,env,globals)) != KStream.theEmptyStream))
            {
                return Globals.TRUE;
            }
            else
            {
                solns = PairFrame.nil;
                return Globals.FALSE;
            }
            
        }
        
        /// <summary>
        /// Succeeds only for a compound whose functor is FunTypeMarker. Any other shape gives the
        /// empty stream.
        /// </summary>
        public Flowable MatchFunType(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (SymbolAtoms.FunTypeMarker))) != null)
            {
                // Drops the marker itself, so that only the argument list is matched.
                return MatchFunTypeArguments(((Compound)(exp)).cdr,cframe,env,globals);                
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable MatchFunTypeArguments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // The list is passed twice, once as the part to match and once as the whole segment.
            return BindFunTypeRest(exp,exp,cframe,env,globals);            
        }
        
        public Flowable BindFunTypeRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            // Binds Rest to a segment made of the whole argument list, which always matches. For
            // example, (FunTypeMarker a b) gives Rest = the segment a b. The extended frame is the
            // single solution.
            return cframe = cframe.addBinding(new Binding(SymbolAtoms.Rest,new SegmentAtom(exp, Compound.nil)));
            
        }
        /// <summary>
        /// Closes a chain. A FALSE argument returns FALSE and any other constant returns unchanged,
        /// so a non-symbolic argument always comes back as itself.
        /// </summary>
        public Flowable ReturnFunTypeResult(Sexp arg, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            if (arg.symbolicP())
            {
                throw new UnknownErrorException("Condition not reducible to constant");
            }
            if ((arg==Globals.FALSE))
            {
                return Globals.FALSE;
            }
            else
            {
                return arg;
            }
        }
        /// <summary>
        /// Builds a call from the current reference with an empty parameter list and stores it in
        /// the Call variable. It then asks whether that call is a property-to-sub case.
        /// </summary>
        public Flowable EvaluatePropertyToSubCall(Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            ((Sexp)(env.defineVariable(SymbolAtoms.Call, (env.lookupVariable(SymbolAtoms.CallMarker)).apply((env.lookupVariable(SymbolAtoms.Reference)).crossCons(((env.lookupVariable(SymbolAtoms.ParamListMarker)).apply(Compound.nil, null, globals)).crossCons(Compound.nil)), null, globals)))).forceAllSolutions();
            if ((((MUtils.the_sexecuting(SymbolAtoms.IsPropertyToSub, env.lookupVariable(SymbolAtoms.Call))).apply(Compound.nil, null, globals)).getHead() != Globals.FALSE))
            {
                // The call qualifies, so the next question is whether the reference is from user
                // code. That answer goes on to internal function 31.
                return ((env.lookupVariable(SymbolAtoms.IsFromUser)).apply((env.lookupVariable(SymbolAtoms.Reference)).crossCons(Compound.nil), null, globals)).flatmap(new GenericInternalFunction(this,31,new object[] { env,globals}));
            }
            else
            {
                return Globals.FALSE;
            }
            
        }
        /// <summary>
        /// Same chain step as the fun-type one. Here a FALSE result sends Reference to the
        /// IsToActivex test instead.
        /// </summary>
        public Flowable ContinueWithReferenceActivexTest(Sexp arg, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            if (arg.symbolicP())
            {
                throw new UnknownErrorException("Condition not reducible to constant");
            }
            if ((arg==Globals.FALSE))
            {
                // Applies IsToActivex to Reference and passes the result on to internal function
                // 30.
                return ((env.lookupVariable(SymbolAtoms.IsToActivex)).apply((env.lookupVariable(SymbolAtoms.Reference)).crossCons(Compound.nil), null, globals)).flatmap(new GenericInternalFunction(this,30,new object[] { env,globals}));
            }
            else
            {
                return arg;
            }
        }
        public Flowable ReturnReferenceActivexResult(Sexp arg, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            if (arg.symbolicP())
            {
                throw new UnknownErrorException("Condition not reducible to constant");
            }
            if ((arg==Globals.FALSE))
            {
                return Globals.FALSE;
            }
            else
            {
                return arg;
            }
        }
        
        /// <summary>
        /// Matches a dot compound first. Each resulting frame, together with the original
        /// expression, is then handed to internal function 29.
        /// </summary>
        public Flowable MatchReferenceExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Flowable solns = null;
            solns = MatchDotCompound(exp,cframe,env,globals);
            return solns.flatmap(new GenericInternalFunction(this,29,new object[] { exp,env,globals}));
        }
        
        public Flowable BindReference(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // Binds the whole matched expression, not just a part of it, under Reference.
            cframe = cframe.addBinding(new Binding(SymbolAtoms.Reference,exp));
            return cframe;
        }
        public Flowable MatchDotCompound(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // A non-null result is treated as a compound. Anything else cannot be a dot
            // expression.
            if ((exp = WfeHelper.wfeCheckExpression(exp)) != null)
            {
                return MatchDotHead(((Compound)(exp)), cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        public Flowable MatchDotHead(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // An empty compound has no operator to match, so there are no solutions.
            if ((exp != Compound.nil))
            {
                // Matches the head as a dot operator. Each frame that results is continued by
                // internal function 28 with the remaining elements.
                return (MatchDotOperator(exp.car,cframe,env,globals)).flatmap(new GenericInternalFunction(this,28,new object[] { exp.cdr,env,globals}));
            }
            else
            {
                return KStream.theEmptyStream;
            }
            
        }
        public Flowable MatchTail(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return MatchTailElements(exp,exp,cframe,env,globals);
        }
        /// <summary>
        /// Walks the elements and threads the frame forward while each step has exactly one
        /// solution. When a step has several solutions, the rest of the work moves into a flatmap.
        /// </summary>
        public Flowable MatchTailElements(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Flowable soln1 = null;
            Frame cfram2 = cframe;
            while ((exp != Compound.nil))
            {
                // An empty result stops the loop early. CheckTailEnd then sees elements that are
                // left over and fails.
                if (((soln1 = MatchAnyElement(exp.car,cfram2,env,globals)) != KStream.theEmptyStream))
                {
                    exp = exp.cdr;
                    if (soln1.isSingletonStream())
                    {
                        cfram2 = ((Frame)(soln1.getHead()));
                    }
                    else
                    {
                        // Several frames cannot be threaded through one variable, so internal
                        // function 27 carries on from the remaining elements and the original
                        // segment for each frame.
                        return (soln1).flatmap(new GenericInternalFunction(this,27,new object[] { exp,iseg,env,globals}));
                    }
                    
                }
                else
                {
                    break;
                }
                
            }
            
            return CheckTailEnd(exp,cframe,env,globals);
        }
        public Flowable MatchAnyElement(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // Accepts any element and adds no bindings.
            return cframe;
        }
        public Flowable CheckTailEnd(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Succeeds only when every element was consumed.
            if ((exp == Compound.nil))
            {
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }            
        }
        public Flowable MatchDotOperator(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Frame cframe2 = cframe;
            Flowable rightFS = null;
            // Interleaves two alternatives: the dot-marker match now, and a promise for internal
            // function 26 that is computed lazily. Solutions from both can therefore arrive in
            // alternating order.
            return (rightFS = MatchDotMarker(exp,cframe,env,globals)).interleave(new GenericPromise(this,26,new object[] { exp,cframe2,env,globals}));
        }
        public Flowable MatchIdMarker(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // Matches the bare IdMarker symbol or a typed expression wrapping it. A match adds no
            // bindings.
            if (!(exp.equalp((SymbolAtoms.IdMarker)) ? true : exp.typedExpressionp() && exp.getExpression().equalp((SymbolAtoms.IdMarker))))
            {
                return KStream.theEmptyStream;    
            }
            return cframe;
        }
        public Flowable MatchDotWithMarker(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // Same test as the IdMarker one, but for DotWithMarker.
            if (!(exp.equalp((SymbolAtoms.DotWithMarker)) ? true : exp.typedExpressionp() && exp.getExpression().equalp((SymbolAtoms.DotWithMarker))))
            {
                return KStream.theEmptyStream;    
            }
            return cframe;
        }
        
        public Flowable MatchDotMarker(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // Same test as the IdMarker one, but for DotMarker.
            if (!(exp.equalp((SymbolAtoms.DotMarker)) ? true : exp.typedExpressionp() && exp.getExpression().equalp((SymbolAtoms.DotMarker))))
            {
                return KStream.theEmptyStream;    
            }
            return cframe;
        }
        /// <summary>
        /// Returns TRUE only when three checks line up: the call in Call is a property-to-sub, the
        /// result chained after the user-code test on Functor is not FALSE, and the Functor's
        /// module is not an unsupported type. Every other combination gives FALSE.
        /// </summary>
        public Flowable IsSupportedUserCall(Environment env, Globals globals)
        {
            if ((((MUtils.the_sexecuting(SymbolAtoms.IsPropertyToSub, env.lookupVariable(SymbolAtoms.Call))).apply(Compound.nil, null, globals)).getHead() != Globals.FALSE))
            {
                // Only the head of the chained result stream is compared with FALSE.
                if ((((env.lookupVariable(SymbolAtoms.IsFromUser)).apply((env.lookupVariable(SymbolAtoms.Functor)).crossCons(Compound.nil), null, globals)).flatmap(new GenericInternalFunction(this,22,new object[] { env,globals})).getHead() != Globals.FALSE))
                {
                    // Looks up the Functor's module through the symbol table and asks
                    // IsNotSupportedType about it. A non-FALSE answer rejects the call.
                    if ((((env.lookupVariable(SymbolAtoms.IsNotSupportedType)).apply(((MUtils.the_sexecuting(SymbolAtoms.GetModule, env.lookupVariable(SymbolAtoms.SymbolTable))).apply((env.lookupVariable(SymbolAtoms.Functor)).crossCons(Compound.nil), null, globals)).crossCons(Compound.nil), null, globals)).getHead() != Globals.FALSE))
                    {
                        return Globals.FALSE;
                    }
                    else
                    {
                        return Globals.TRUE;
                    }
                    
                }
                else
                {
                    return Globals.FALSE;
                }
                
            }
            else
            {
                return Globals.FALSE;
            }
            
        }
        public Flowable MatchCall(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return MatchAndBindCall(exp,cframe,env,globals);
        }
        public Flowable ContinueWithFunctorActivexTest(Sexp arg, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            if (arg.symbolicP())
            {
                throw new UnknownErrorException("Condition not reducible to constant");
            }
            if ((arg==Globals.FALSE))
            {
                // Applies IsToActivex to Functor, mirroring the reference version, and passes the
                // result on to internal function 21.
                return ((env.lookupVariable(SymbolAtoms.IsToActivex)).apply((env.lookupVariable(SymbolAtoms.Functor)).crossCons(Compound.nil), null, globals)).flatmap(new GenericInternalFunction(this,21,new object[] { env,globals}));
            }
            else
            {
                return arg;
            }
        }
        public Flowable ReturnFunctorActivexResult(Sexp arg, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            if (arg.symbolicP())
            {
                throw new UnknownErrorException("Condition not reducible to constant");
            }
            if ((arg==Globals.FALSE))
            {
                return Globals.FALSE;
            }
            else
            {
                return arg;
            }
        }
        public Flowable MatchAndBindCall(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Flowable solns = null;
            solns = MatchCallCompound(exp,cframe,env,globals);
            // Each frame from the structural match, along with the whole call expression, goes to
            // internal function 20.
            return solns.flatmap(new GenericInternalFunction(this,20,new object[] { exp,env,globals}));
        }
        public Flowable BindCall(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // Binds the complete call expression under Call.
            cframe = cframe.addBinding(new Binding(SymbolAtoms.Call,exp));
            return cframe;
        }
        public Flowable MatchCallCompound(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // Requires a compound headed by CallMarker. The marker is stripped before its
            // arguments are examined.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (SymbolAtoms.CallMarker))) != null)
            {
                return MatchCallArguments(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
            
        }
        public Flowable MatchCallArguments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // The first argument is bound as Functor. A call with no arguments cannot match.
            if ((exp != Compound.nil))
            {
                cframe = cframe.addBinding(new Binding(SymbolAtoms.Functor,exp.car));
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            
            // Exactly one element must remain after the functor. For example, (CallMarker f
            // (ParamListMarker a)) continues, while (CallMarker f) and (CallMarker f x y) give the
            // empty stream.
            if (!((exp == Compound.nil) || (exp.cdr != Compound.nil)))
            {
                return MatchParamList(exp.car,cframe,env,globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }            
        }
        public Flowable MatchParamList(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // The remaining element must be headed by ParamListMarker. Its arguments, without the
            // marker, go to BindSegment.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (SymbolAtoms.ParamListMarker))) != null)
            {
                return BindSegment(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
            
        }
    }
}
