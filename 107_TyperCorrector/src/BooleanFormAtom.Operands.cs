/*
 * Matches type-describing s-expressions against fixed patterns and, from variables in the current
 * environment, chooses which result to pass to the Segment function. Each small matcher takes an
 * expression and a frame. It returns that frame, sometimes with one binding added, when the
 * pattern fits, and KStream.theEmptyStream when it does not. Callers test success by comparing
 * against the empty stream and use only the first frame, taken with getHead.
 * EvaluateConditionalBranches tries a static, a dynamic and a variable pattern in that order,
 * adjoins the first match to the environment, and ends in Segment, EvaluateAndDefine,
 * EvaluateDefaultBranch or an exception. Booleans are Globals.TRUE/FALSE flowables, and any head
 * other than Globals.FALSE counts as true.
 */
namespace TyperCorrector
{
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.exceptions;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.utils;
    using compounds = Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    
    
    public partial class BooleanFormAtom : ClosureAtom
    {
        /// <summary>
        /// Succeeds only when the functor check for AmpTypeDot returns non-null; that form's
        /// argument list is then matched element by element through EvaluateOperandList. Every
        /// other shape gives the empty stream, which callers read as no match.
        /// </summary>
        public Flowable EvaluateOperands(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            
            // The check's result is assigned back to exp, so the Compound cast below applies to
            // the value the check returned; null means the functor did not match.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpTypeDot)) != null)
            {
                return EvaluateOperandList(((compounds.Compound)exp).cdr, cframe, env, globals);
            }

            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Matches a list of operand forms. The first element must satisfy EvaluateFormOperands,
        /// and each frame that yields is fed through flatmap to internal function 18 on this
        /// object, with the rest of the list, env and globals. The nil list gives the empty stream.
        /// </summary>
        public Flowable EvaluateOperandList(compounds.Compound exp, Frame cframe, Environment env, Globals globals)
        {

            if (exp != compounds.Compound.nil)
            {
                // cframe reaches internal function 18 only through the frames EvaluateFormOperands
                // returns; the object array carries just the remaining list, env and globals.
                return EvaluateFormOperands(exp.car, cframe, env, globals).flatmap((InternalFunction)(new GenericInternalFunction(this, 18, new object[] { exp.cdr, env, globals }
                )));
            }
            
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Succeeds only for a list of exactly one element: (x) goes on to EvaluateUnaryForm, while
        /// () and (x y) give the empty stream.
        /// </summary>
        public Flowable EvaluateSingleton(compounds.Compound exp, Frame cframe, Environment env, Globals globals)
        {

            if ((exp != compounds.Compound.nil && exp.cdr == compounds.Compound.nil))
            {
                return EvaluateUnaryForm(exp.car, cframe, env, globals);
            }
            
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Matches an AmpId form whose single argument is equalp to CollectionTypeName; the frame
        /// comes back unchanged, with no binding added.
        /// </summary>
        public Flowable EvaluateUnaryForm(Sexp exp, Frame cframe, Environment env, Globals globals)
        {

            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpId)) != null)
            {
                return BindOperandFrame(((compounds.Compound)exp).cdr, cframe, env, globals);
            }
            
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Returns cframe itself as the success value only when the list has one element and that
        /// element is equalp to CollectionTypeName; any other list gives the empty stream.
        /// </summary>
        public Flowable BindOperandFrame(compounds.Compound exp, Frame cframe, Environment env, Globals globals)
        {

            if ((exp != compounds.Compound.nil && (exp.cdr == compounds.Compound.nil && exp.car.equalp(ComAtomTable.CollectionTypeName))))
            {
                return cframe;
            }
            
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Same shape as EvaluateUnaryForm, but the single AmpId argument must equal
        /// VbaLibraryName; EvaluateOperandList applies it to each list's first element.
        /// </summary>
        public Flowable EvaluateFormOperands(Sexp exp, Frame cframe, Environment env, Globals globals)
        {

            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpId)) != null)
            {
                return ReturnFrameIfNotKeyword(((compounds.Compound)exp).cdr, cframe, env, globals);
            }
            
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Succeeds only for a one-element list equal to VbaLibraryName. A list of VbaLibraryName
        /// followed by a second element fails on the cdr test, and an empty list fails on the nil
        /// test.
        /// </summary>
        public Flowable ReturnFrameIfNotKeyword(compounds.Compound exp, Frame cframe, Environment env, Globals globals)
        {

            if ((exp != compounds.Compound.nil && (exp.cdr == compounds.Compound.nil && exp.car.equalp(ComAtomTable.VbaLibraryName))))
            {
                return cframe;
            }
            
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Matches an AmpType form whose single argument equals VbaCollectionTypeName, returning
        /// the frame unchanged on success.
        /// </summary>
        public Flowable EvaluateBinaryForm(Sexp exp, Frame cframe, Environment env, Globals globals)
        {

            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpType)) != null)
            {
                return ReturnFrameUnlessKeyword(((compounds.Compound)exp).cdr, cframe, env, globals);
            }
            
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Returns the frame only for a one-element list whose element is equalp to
        /// VbaCollectionTypeName.
        /// </summary>
        public Flowable ReturnFrameUnlessKeyword(compounds.Compound exp, Frame cframe, Environment env, Globals globals)
        {

            if ((exp != compounds.Compound.nil && (exp.cdr == compounds.Compound.nil && exp.car.equalp(ComAtomTable.VbaCollectionTypeName))))
            {
                return cframe;
            }
            
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Matches an AmpType form like EvaluateBinaryForm, but the expected single argument here
        /// is CollectionTypeName.
        /// </summary>
        public Flowable EvaluateMarkedForm(Sexp exp, Frame cframe, Environment env, Globals globals)
        {

            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpType)) != null)
            {
                return ReturnFrameUnlessMarker(((compounds.Compound)exp).cdr, cframe, env, globals);
            }
            
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Returns the frame only for a one-element list whose element is equalp to
        /// CollectionTypeName.
        /// </summary>
        public Flowable ReturnFrameUnlessMarker(compounds.Compound exp, Frame cframe, Environment env, Globals globals)
        {

            if ((exp != compounds.Compound.nil && (exp.cdr == compounds.Compound.nil && exp.car.equalp(ComAtomTable.CollectionTypeName))))
            {
                return cframe;
            }
            
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Sets IsATypeChanged to TRUE, then returns the value of Segment applied to the value of
        /// GetTypeCollection.
        /// </summary>
        public Flowable RunQueryLoop(Environment env, Globals globals)
        {

            // The stream returned by setVariable is forced here, before any of the lookups on the
            // next line run.
            env.setVariable(SymbolCatalog.IsATypeChanged, Globals.TRUE).forceAllSolutions();
            // GetTypeCollection gets a two-element list: SymbName's value, then
            // MUtils.theexecuting of the path (Dynamic Obj) with OldType. Its result, wrapped in a
            // one-element list, becomes Segment's argument.
            return env.lookupVariable(SymbolCatalog.Segment).apply(env.lookupVariable(SymbolCatalog.GetTypeCollection).apply(env.lookupVariable(SymbolCatalog.SymbName).crossCons(MUtils.theexecuting(new compounds.Compound(SymbolCatalog.Dynamic, new compounds.Compound(SymbolCatalog.Obj, compounds.Compound.nil)), env.lookupVariable(SymbolCatalog.OldType)).crossCons(compounds.Compound.nil)), null, globals).crossCons(compounds.Compound.nil), null, globals);
        }
        
        /// <summary>
        /// Chooses the Segment call from the AST type of the current symbol. It tries
        /// MatchStaticType, then MatchDynamicType, then BindVariable; only the first pattern that
        /// yields a frame is used. If none match, OutOfTheLanguageException is thrown.
        /// </summary>
        public Flowable EvaluateConditionalBranches(Environment env, Globals globals)
        {
            // GetAstType receives the same two arguments that GetTypeCollection gets in
            // RunQueryLoop; only the head of its result is matched below.
            Sexp typeExpression = env.lookupVariable(SymbolCatalog.GetAstType).apply(env.lookupVariable(SymbolCatalog.SymbName).crossCons(MUtils.theexecuting(new compounds.Compound(SymbolCatalog.Dynamic, new compounds.Compound(SymbolCatalog.Obj, compounds.Compound.nil)), env.lookupVariable(SymbolCatalog.OldType)).crossCons(compounds.Compound.nil)), null, globals).getHead();
            Flowable matchResult = null;
            // Each pattern starts from the empty PairFrame, so only bindings made by that matcher
            // are adjoined to env.
            Frame emptyFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if ((matchResult = MatchStaticType(typeExpression, emptyFrame, env, globals)) != KStream.theEmptyStream)
            {
                // Only the first frame of the match is adjoined; any further solutions are
                // ignored.
                env = env.adjoin((Frame)matchResult.getHead());
                // If IsType is FALSE, Segment is called with no arguments; otherwise it is called
                // with the one-element list holding Type's value.
                return(env.lookupVariable(SymbolCatalog.IsType).getHead() == Globals.FALSE?env.lookupVariable(SymbolCatalog.Segment).apply(compounds.Compound.nil, null, globals):env.lookupVariable(SymbolCatalog.Segment).apply(env.lookupVariable(SymbolCatalog.Type).crossCons(compounds.Compound.nil), null, globals));
            }
            
            else
            {
                Flowable dynamicMatches = MatchDynamicType(typeExpression, emptyFrame, env, globals);
                // Each dynamic-type frame is passed through internal function 6 with env and
                // globals; this branch is taken only if that still leaves a frame.
                if ((matchResult = dynamicMatches.flatmap((InternalFunction)(new GenericInternalFunction(this, 6, new object[] { env, globals }
                )))) != KStream.theEmptyStream)
                {
                    env = env.adjoin((Frame)matchResult.getHead());
                    // When IsLastTypeArray is not FALSE, control goes to EvaluateAndDefine.
                    // Otherwise the same IsType choice as the static branch applies.
                    return(env.lookupVariable(SymbolCatalog.IsLastTypeArray).getHead() == Globals.FALSE?env.lookupVariable(SymbolCatalog.IsType).getHead() == Globals.FALSE?env.lookupVariable(SymbolCatalog.Segment).apply(compounds.Compound.nil, null, globals):env.lookupVariable(SymbolCatalog.Segment).apply(env.lookupVariable(SymbolCatalog.Type).crossCons(compounds.Compound.nil), null, globals):EvaluateAndDefine(env, globals));
                }
                
                else
                {
                    if ((matchResult = BindVariable(typeExpression, emptyFrame, env, globals)) != KStream.theEmptyStream)
                    {
                        env = env.adjoin((Frame)matchResult.getHead());
                        // negation is reused to hold each successive inverted test; every later
                        // variable takes a snapshot of it before it is overwritten.
                        Flowable negation;
                        if (env.lookupVariable(SymbolCatalog.IsType).getHead() != Globals.FALSE)
                        {
                            negation = Globals.FALSE;
                        }
                        
                        else
                        {
                            negation = Globals.TRUE;
                        }
                        
                        // skipToEmpty is true only when IsType is FALSE and CheckNonEmptyFrame is
                        // FALSE. For example, with IsType FALSE, a StaticRetType that is not a
                        // one-argument KeywordBang form gives the no-argument Segment call. One
                        // that is such a form falls through to EvaluateDefaultBranch.
                        Flowable skipToEmpty;
                        if (negation.getHead() != Globals.FALSE)
                        {
                            if (CheckNonEmptyFrame(env, globals).getHead() != Globals.FALSE)
                            {
                                negation = Globals.FALSE;
                            }
                            
                            else
                            {
                                negation = Globals.TRUE;
                            }
                            
                            skipToEmpty = negation;
                        }
                        
                        else
                        {
                            skipToEmpty = Globals.FALSE;
                        }
                        
                        Flowable result;
                        if (skipToEmpty.getHead() != Globals.FALSE)
                        {
                            result = env.lookupVariable(SymbolCatalog.Segment).apply(compounds.Compound.nil, null, globals);
                        }
                        
                        else
                        {
                            // isConvertible is TRUE only when IsType holds, internal function 17
                            // accepts the goal test, and none of the numeric, parent or array
                            // checks below succeed. Every failed step sets it to FALSE.
                            Flowable isConvertible;
                            if (env.lookupVariable(SymbolCatalog.IsType).getHead() != Globals.FALSE)
                            {
                                if (CheckNonEmptyGoal(env, globals).getHead() != Globals.FALSE)
                                {
                                    negation = Globals.FALSE;
                                }
                                
                                else
                                {
                                    negation = Globals.TRUE;
                                }
                                
                                Flowable noGoal = negation;
                                // The inverted CheckNonEmptyGoal result is passed through internal
                                // function 17 with env and globals, and the head of what that
                                // returns decides this step.
                                if (noGoal.flatmap((InternalFunction)(new GenericInternalFunction(this, 17, new object[] { env, globals }
                                ))).getHead() != Globals.FALSE)
                                {
                                    // PerformNumericConversion runs only if CanConvertNumerically
                                    // is not FALSE. Its argument is the value from theexecuting
                                    // with the path (Dynamic Obj Deref) and OldType, called with
                                    // no arguments. noNumericConversion is TRUE when either part
                                    // is FALSE.
                                    if ((((CanConvertNumerically(env, globals)).getHead() == Globals.FALSE?Globals.FALSE:env.lookupVariable(SymbolCatalog.PerformNumericConversion).apply(MUtils.theexecuting(new compounds.Compound(SymbolCatalog.Dynamic, new compounds.Compound(SymbolCatalog.Obj, new compounds.Compound(SymbolCatalog.Deref, compounds.Compound.nil))), env.lookupVariable(SymbolCatalog.OldType)).apply(compounds.Compound.nil, null, globals).crossCons(compounds.Compound.nil), null, globals)).getHead() != Globals.FALSE))
                                    {
                                        negation = Globals.FALSE;
                                    }
                                    
                                    else
                                    {
                                        negation = Globals.TRUE;
                                    }
                                    
                                    Flowable noNumericConversion = negation;
                                    if (noNumericConversion.getHead() != Globals.FALSE)
                                    {
                                        // ParentTypeToSpecific, given SymbName and OldType, runs
                                        // only if CanConvertToParent is not FALSE; as above, the
                                        // step passes when either part is FALSE.
                                        if ((((CanConvertToParent(env, globals)).getHead() == Globals.FALSE?Globals.FALSE:env.lookupVariable(SymbolCatalog.ParentTypeToSpecific).apply(env.lookupVariable(SymbolCatalog.SymbName).crossCons(env.lookupVariable(SymbolCatalog.OldType).crossCons(compounds.Compound.nil)), null, globals)).getHead() != Globals.FALSE))
                                        {
                                            negation = Globals.FALSE;
                                        }
                                        
                                        else
                                        {
                                            negation = Globals.TRUE;
                                        }
                                        
                                        Flowable noParentConversion = negation;
                                        if (noParentConversion.getHead() != Globals.FALSE)
                                        {
                                            // Passes only when IsParentOf, applied to Type and
                                            // OldType, returns FALSE.
                                            if ((env.lookupVariable(SymbolCatalog.IsParentOf).apply(env.lookupVariable(SymbolCatalog.Type).crossCons(env.lookupVariable(SymbolCatalog.OldType).crossCons(compounds.Compound.nil)), null, globals)).getHead() != Globals.FALSE)
                                            {
                                                negation = Globals.FALSE;
                                            }
                                            
                                            else
                                            {
                                                negation = Globals.TRUE;
                                            }
                                            
                                            Flowable notParent = negation;
                                            if (notParent.getHead() != Globals.FALSE)
                                            {
                                                // IsConvertedToSpecificOrInconsistentArray runs only
                                                // if CanConvertArray is not FALSE, and gets
                                                // the_sexecuting results for Static and Dynamic over
                                                // OldType. Its FALSE result, or CanConvertArray's,
                                                // makes isConvertible TRUE.
                                                if ((((CanConvertArray(env, globals)).getHead() == Globals.FALSE?Globals.FALSE:env.lookupVariable(SymbolCatalog.IsConvertedToSpecificOrInconsistentArray).apply(MUtils.the_sexecuting(SymbolCatalog.Static, env.lookupVariable(SymbolCatalog.OldType)).crossCons(MUtils.the_sexecuting(SymbolCatalog.Dynamic, env.lookupVariable(SymbolCatalog.OldType)).crossCons(compounds.Compound.nil)), null, globals)).getHead() != Globals.FALSE))
                                                {
                                                    negation = Globals.FALSE;
                                                }
                                                
                                                else
                                                {
                                                    negation = Globals.TRUE;
                                                }
                                                
                                                isConvertible = negation;
                                            }
                                            
                                            else
                                            {
                                                isConvertible = Globals.FALSE;
                                            }
                                        }
                                        
                                        else
                                        {
                                            isConvertible = Globals.FALSE;
                                        }
                                    }
                                    
                                    else
                                    {
                                        isConvertible = Globals.FALSE;
                                    }
                                }
                                
                                else
                                {
                                    isConvertible = Globals.FALSE;
                                }
                            }
                            
                            else
                            {
                                isConvertible = Globals.FALSE;
                            }
                            
                            // A FALSE isConvertible goes to EvaluateDefaultBranch; otherwise
                            // Segment is called with Type's value.
                            result = (isConvertible.getHead() == Globals.FALSE?EvaluateDefaultBranch(env, globals):env.lookupVariable(SymbolCatalog.Segment).apply(env.lookupVariable(SymbolCatalog.Type).crossCons(compounds.Compound.nil), null, globals));
                        }
                        
                        return result;
                    }
                    
                    else
                    {
                        // Reached only when the static, dynamic and variable patterns all fail to
                        // produce a frame.
                        throw new OutOfTheLanguageException(ComAtomTable.MatchCaseDirective);
                    }
                }
            }
        }
        
        /// <summary>
        /// Returns TRUE when StaticRetType's value is a KeywordBang form with exactly one argument.
        /// The frame with X bound is built but discarded, since only success is reported.
        /// </summary>
        public Flowable CheckNonEmptyFrame(Environment env, Globals globals)
        {
            Sexp staticReturnType = env.lookupVariable(SymbolCatalog.StaticRetType).getHead();
            Flowable matchResult = null;
            Frame emptyFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if ((matchResult = ProbeFrameBinding(staticReturnType, emptyFrame, env, globals)) != KStream.theEmptyStream)
            {
                return Globals.TRUE;
            }
            
            else
            {
                return Globals.FALSE;
            }
        }
        
        /// <summary>
        /// Matches a KeywordBang form and hands its argument list to AddBindingToFrame.
        /// </summary>
        public Flowable ProbeFrameBinding(Sexp exp, Frame cframe, Environment env, Globals globals)
        {

            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.KeywordBang)) != null)
            {
                return AddBindingToFrame(((compounds.Compound)exp).cdr, cframe, env, globals);
            }
            
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// For a one-element list, binds X to that element and returns the resulting frame; any
        /// other length gives the empty stream.
        /// </summary>
        public Flowable AddBindingToFrame(compounds.Compound exp, Frame cframe, Environment env, Globals globals)
        {

            if ((exp != compounds.Compound.nil && exp.cdr == compounds.Compound.nil))
            {
                // The frame returned by addBinding is the one passed on; the frame passed in is
                // not returned from this branch.
                cframe = cframe.addBinding(new Binding(SymbolCatalog.X, exp.car));
                return cframe;
            }
            
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Returns TRUE when InterleaveFrameStream yields anything for Type's value from an empty
        /// frame; no binding from it is kept.
        /// </summary>
        public Flowable CheckNonEmptyGoal(Environment env, Globals globals)
        {
            Sexp typeExpression = env.lookupVariable(SymbolCatalog.Type).getHead();
            Flowable matchResult = null;
            Frame emptyFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if ((matchResult = InterleaveFrameStream(typeExpression, emptyFrame, env, globals)) != KStream.theEmptyStream)
            {
                return Globals.TRUE;
            }
            
            else
            {
                return Globals.FALSE;
            }
        }
        
        /// <summary>
        /// Combines MatchFrameStream's results with promise 16 by interleave. The promise is built
        /// with the expression, the frame as it was passed in, env and globals.
        /// </summary>
        public Flowable InterleaveFrameStream(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // The incoming frame is captured before MatchFrameStream is called, and that captured
            // value is what promise 16 receives.
            Frame originalFrame = cframe;
            Flowable frames = null;
            frames = MatchFrameStream(exp, cframe, env, globals);
            return frames.interleave((Forzable)(new GenericPromise(this, 16, new object[] { exp, originalFrame, env, globals }
            )));
        }
        
        /// <summary>
        /// Forwards all four arguments unchanged to EvaluateForm and returns its result.
        /// </summary>
        public Flowable EvaluateFormDelegate(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return EvaluateForm(exp, cframe, env, globals);
        }
    }
}
